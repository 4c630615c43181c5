/*
 * Checks the vector, value, logging, GUI and iTween helpers against small worked inputs. Whatever
 * the stubs print is caught by ConsoleOutput, which swaps Console.Out around one action and
 * returns the text written.
 */
using System;
using System.IO;
using Assets.CoverSystem.CoverSystem.Helper;
using Assets.Cover_System.Cover_System.Helper.Vectors;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper.Values;
using UnityEngine;
using Xunit;

// The tests swap the console and set GUI colours and environment variables, which are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HelperTests
{
	private static readonly Vector3 origin = new Vector3(0, 0, 0);
	private static readonly Vector3 target = new Vector3(3, 10, 4);

	private static string ConsoleOutput(Action action)
	{
		TextWriter previous = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(previous);
		return output.ToString();
	}

	[Fact]
	public void Vector3_XZDropsTheHeight()
	{
		Assert.Equal(new Vector2(1, 2), Vector2Extensions.Vector3_XZ(new Vector3(1, 5, 2)));
	}

	[Fact]
	public void DirectionFromIsUnitAndDirectionFromXZDropsItsHeight()
	{
		Vector3 up = new Vector3(0, 3, 4);
		Assert.Equal(new Vector3(0, 0.6f, 0.8f), origin.DirectionFrom(up));
		// The y of the unit vector is zeroed without rescaling, so the ground direction (0, 0,
		// 0.8) is shorter than 1.
		Assert.Equal(new Vector3(0, 0, 0.8f), origin.DirectionFromXZ(up));
	}

	[Fact]
	public void DistanceFromMeasuresInSpaceAndDistanceFromXZOnTheGround()
	{
		// From (0,0,0) to (3,10,4), 9 + 100 + 16 = 125 in space, and 9 + 16 = 25, so 5, on the
		// ground; each is checked to five decimals.
		Assert.Equal(MathF.Sqrt(125), origin.DistanceFrom(target), 5);
		Assert.Equal(5, origin.DistanceFromXZ(target), 5);
	}

	[Theory]
	[InlineData(-3, 0)]
	[InlineData(2, 2)]
	public void EnsureNotBelowZeroClampsNegativesToZero(float value, float expected)
	{
		ValuesHelper.EnsureNotBelowZero(ref value);
		Assert.Equal(expected, value);
	}

	[Fact]
	public void LogErrorOnceWarnsOnlyWhileTheFlagIsUnset()
	{
		bool logged = false;
		string output = ConsoleOutput(() =>
		{
			DebugHelper.LogErrorOnce("No cover", ref logged);
			DebugHelper.LogErrorOnce("No cover", ref logged);
		});
		// Only the first call writes, and it goes through LogWarning, as the prefix shows; the
		// flag it sets keeps a later call silent too.
		Assert.Equal("Warning: No cover" + Environment.NewLine, output);
		Assert.Equal("", ConsoleOutput(() => DebugHelper.LogErrorOnce("No cover", ref logged)));
	}

	[Fact]
	public void DrawGUIErrorMessageDrawsWhiteOnRedAndRestoresTheColours()
	{
		// The colours start as red on white, so both the helper's white on red and the restoring
		// of these exact values can be told apart from the defaults.
		GUI.contentColor = Color.red;
		GUI.backgroundColor = Color.white;
		string output = ConsoleOutput(() => EditorGUIHelper.DrawGUIErrorMessage("No cover"));
		Assert.Contains("No cover (" + Color.white + " on " + Color.red + ")", output);
		Assert.Equal(Color.red, GUI.contentColor);
		Assert.Equal(Color.white, GUI.backgroundColor);
	}

	[Fact]
	public void iTweenHelpersCountAndClearTweens()
	{
		GameObject gameObject = new GameObject();
		Assert.False(gameObject.Has<iTween>());
		Assert.False(gameObject.iTweenActive());
		gameObject.AddComponent<iTween>();
		Assert.True(gameObject.Has<iTween>());
		Assert.True(gameObject.iTweenActive());
		Assert.False(gameObject.MultipleiTweensActive());
		gameObject.AddComponent<iTween>();
		Assert.True(gameObject.MultipleiTweensActive());
		// Destroy removes at once here, so the check right after it finds no tween left.
		gameObject.CleariTweens();
		Assert.Empty(gameObject.GetComponents<iTween>());
	}
}
