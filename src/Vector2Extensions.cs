/*
 * Projects a Vector3 onto the XZ plane as a Vector2, with z becoming y.
 */
using UnityEngine;

public static class Vector2Extensions 
{
	public static Vector2 Vector3_XZ(Vector3 vector)
	{
		return new Vector2(vector.x, vector.z);
	}
}
