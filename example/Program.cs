// Does the engine's part: makes the game objects, adds the components, sends Start, then Update.
using System;
using System.Reflection;
using Assets.CoverSystem.CoverSystem.Helper;
using Assets.Cover_System.Cover_System.Helper.Vectors;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper.Values;
using UnityEngine;

// Builds a camera carrying a Rigidbody and MouseLook and a soldier carrying BasicCoverUserSetup
// with three tuning values, and runs three camera frames. Afterwards it prints the frozen-rotation
// flag, every public field of the soldier's CoverUser, and what the vector, value, logging, GUI
// and iTween helpers give on fixed inputs.
GameObject camera = new GameObject();
camera.AddComponent<Rigidbody>();
camera.AddComponent<MouseLook>();
GameObject soldier = new GameObject();
// The CoverUser read further down is never added by hand; the tests expect it to come with this
// component.
BasicCoverUserSetup setup = soldier.AddComponent<BasicCoverUserSetup>();
setup.MovementSpeed = 3.5f;
setup.RightPopDistance = 0.8f;
setup.PopUpActionTime = 0.25f;

// Start must come before any Update, since the soldier's Start is what copies these three values
// into its CoverUser.
camera.SendMessage("Start");
soldier.SendMessage("Start");
for(int frame = 1; frame <= 3; frame++)
{
	// There is no clock, so each frame's step is set here; without the axis environment variables,
	// Input reads 0.
	Time.deltaTime = 0.1f;
	camera.SendMessage("Update");
	Console.WriteLine("Frame " + frame + ", camera rotation: " + camera.GetComponent<Transform>().localRotation);
}

Console.WriteLine("Camera rigidbody freezeRotation: " + camera.GetComponent<Rigidbody>().freezeRotation);
CoverUser coverUser = soldier.GetComponent<CoverUser>();
foreach(FieldInfo field in typeof(CoverUser).GetFields())
{
	Console.WriteLine("CoverUser." + field.Name + ": " + field.GetValue(coverUser));
}

Vector3 origin = new Vector3(0, 0, 0);
Vector3 target = new Vector3(3, 10, 4);
Console.WriteLine("Vector3_XZ of " + target + ": " + Vector2Extensions.Vector3_XZ(target));
Console.WriteLine("DirectionFrom: " + origin.DirectionFrom(target) + ", DirectionFromXZ: " + origin.DirectionFromXZ(target));
// From (0,0,0) to (3,10,4), 9 + 100 + 16 = 125 gives about 11.18 in space, and 9 + 16 = 25 gives 5
// on the ground.
Console.WriteLine("DistanceFrom: " + origin.DistanceFrom(target) + ", DistanceFromXZ: " + origin.DistanceFromXZ(target));
float value = -3;
ValuesHelper.EnsureNotBelowZero(ref value);
Console.WriteLine("EnsureNotBelowZero(-3): " + value);
bool errorLogged = false;
DebugHelper.LogErrorOnce("No cover in range", ref errorLogged);
DebugHelper.LogErrorOnce("No cover in range", ref errorLogged);
EditorGUIHelper.DrawGUIErrorMessage("Cover user has no cover");
Console.WriteLine("Camera Has<MouseLook>: " + camera.Has<MouseLook>());
// With one tween, iTweenActive is true and MultipleiTweensActive false; CleariTweens then removes
// it at once.
soldier.AddComponent<iTween>();
Console.WriteLine("iTweenActive: " + soldier.iTweenActive() + ", MultipleiTweensActive: " + soldier.MultipleiTweensActive());
soldier.CleariTweens();
Console.WriteLine("After CleariTweens, iTweenActive: " + soldier.iTweenActive());
