/*
 * Checks MouseLook and BasicCoverUserSetup by driving them by hand. The static constructor sets
 * the two stick axes once. Look sends Start and then a chosen number of Updates to a fresh camera.
 * AssertRotation compares the resulting rotation with the one built from the expected yaw and
 * pitch.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	static ComponentTests()
	{
		Environment.SetEnvironmentVariable("PS3RightAnalogX", "20");
		Environment.SetEnvironmentVariable("PS3RightAnalogY", "4");
	}

	private static Quaternion Look(MouseLook.RotationAxes axes, int frames)
	{
		GameObject camera = new GameObject();
		camera.AddComponent<MouseLook>().axes = axes;
		camera.SendMessage("Start");
		// deltaTime * slerpValue is 1, so each frame reaches its target.
		Time.deltaTime = 0.2f;
		for(int frame = 0; frame < frames; frame++)
		{
			camera.SendMessage("Update");
		}
		return camera.GetComponent<Transform>().localRotation;
	}

	/// <summary>
	/// Pitch about -right is applied first and yaw about up second; the components are compared as
	/// they stand, so the result must match in sign as well.
	/// </summary>
	private static void AssertRotation(float yaw, float pitch, Quaternion actual)
	{
		Quaternion expected = Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(pitch, -Vector3.right);
		float error = MathF.Abs(expected.x - actual.x) + MathF.Abs(expected.y - actual.y) + MathF.Abs(expected.z - actual.z) + MathF.Abs(expected.w - actual.w);
		Assert.True(error < 1e-5f, actual.ToString());
	}

	[Fact]
	public void MouseLookStartFreezesTheRigidbodyAndRunsWithoutOne()
	{
		GameObject camera = new GameObject();
		camera.AddComponent<Rigidbody>();
		camera.AddComponent<MouseLook>();
		camera.SendMessage("Start");
		Assert.True(camera.GetComponent<Rigidbody>().freezeRotation);
		new GameObject().AddComponent<MouseLook>().gameObject.SendMessage("Start");
	}

	// The stick gives 20 and 4 at a sensitivity of 0.5: 10 degrees of yaw and 2 of pitch a frame.
	[Theory]
	[InlineData(MouseLook.RotationAxes.MouseX, 10, 0)]
	[InlineData(MouseLook.RotationAxes.MouseY, 0, 2)]
	[InlineData(MouseLook.RotationAxes.MouseXAndY, 10, 2)]
	public void MouseLookTurnsAboutTheAxesOfItsMode(MouseLook.RotationAxes axes, float yaw, float pitch)
	{
		AssertRotation(yaw, pitch, Look(axes, 1));
	}

	[Fact]
	public void MouseLookKeepsThePitchWithinItsLimits()
	{
		// Three frames give 30 degrees of yaw but only 5 of pitch rather than 6, and ten frames of
		// pitch alone still end at 5, so the expected limit is 5.
		AssertRotation(30, 5, Look(MouseLook.RotationAxes.MouseXAndY, 3));
		AssertRotation(0, 5, Look(MouseLook.RotationAxes.MouseY, 10));
	}

	/// <summary>
	/// 400 loses one turn to give 40, and -400 gains one to give -40, both inside ±360; 10 needs no
	/// wrapping and is clamped to 5.
	/// </summary>
	[Theory]
	[InlineData(400, -360, 360, 40)]
	[InlineData(-400, -360, 360, -40)]
	[InlineData(10, -5, 5, 5)]
	public void ClampAngleWrapsOneTurnThenClamps(float angle, float min, float max, float expected)
	{
		Assert.Equal(expected, MouseLook.ClampAngle(angle, min, max));
	}

	[Fact]
	public void BasicCoverUserSetupAddsACoverUserAndStartCopiesItsValues()
	{
		GameObject soldier = new GameObject();
		BasicCoverUserSetup setup = soldier.AddComponent<BasicCoverUserSetup>();
		CoverUser coverUser = soldier.GetComponent<CoverUser>();
		FieldInfo[] fields = typeof(CoverUser).GetFields();
		Assert.Equal(13, fields.Length);
		float value = 1;
		foreach(FieldInfo field in fields.Where(field => field.FieldType == typeof(float)))
		{
			// Each float field gets its own value (1, 2, 3 and so on), so a value copied into the
			// wrong field is caught; the bool field is not set here.
			typeof(BasicCoverUserSetup).GetField(field.Name).SetValue(setup, value++);
		}
		soldier.SendMessage("Start");
		foreach(FieldInfo field in fields)
		{
			Assert.Equal(typeof(BasicCoverUserSetup).GetField(field.Name).GetValue(setup), field.GetValue(coverUser));
		}
	}
}
