/*
 * Draws an error string as a red-backed GUILayout text field.
 */
using UnityEngine;

namespace Irrelevant.Assets.CoverSystem.CoverSystem.Helper
{
	public static class EditorGUIHelper
	{
		public static void DrawGUIErrorMessage(string error)
		{
			Color previousGUIContentColour = GUI.contentColor;
			Color previousGUIBackGroundColour = GUI.backgroundColor;
			GUI.contentColor = Color.white;
			GUI.backgroundColor = Color.red;
			GUILayout.TextField(error);
			// Both colours are put back so GUI drawn after this call is not tinted.
			GUI.contentColor = previousGUIContentColour;
			GUI.backgroundColor = previousGUIBackGroundColour;
		}
	}

}
