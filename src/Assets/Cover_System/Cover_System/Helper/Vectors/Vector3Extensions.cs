/*
 * Direction and distance helpers for Vector3, each in a full 3D form and an XZ form that ignores
 * height.
 */
using UnityEngine;

namespace Assets.Cover_System.Cover_System.Helper.Vectors
{
	public static class Vector3Extensions
	{
		public static Vector3 DirectionFrom(this Vector3 originalVector, Vector3 targetVector)
		{
			return (targetVector - originalVector).normalized;
		}

		/// <summary>
		/// The direction is normalized before y is dropped, so any height difference shortens the
		/// result: from (0,0,0) to (1,1,0) gives (0.707,0,0), not (1,0,0).
		/// </summary>
		public static Vector3 DirectionFromXZ(this Vector3 originalVector, Vector3 targetVector)
		{
			Vector3 suggestedVector = (targetVector - originalVector).normalized;
			return new Vector3(suggestedVector.x,0, suggestedVector.z);
		}

		public static float DistanceFrom(this Vector3 originalVector, Vector3 targetVector)
		{
			return Vector3.Distance(originalVector, targetVector);
		}

		public static float DistanceFromXZ(this Vector3 originalVector, Vector3 targetVector)
		{
			Vector2 originalXZ = new Vector2(originalVector.x, originalVector.z);
			Vector2 targetXZ = new Vector2(targetVector.x, targetVector.z);
			return Vector2.Distance(originalXZ, targetXZ);
		}
	}

}
