/*
 * Extension helpers that inspect or remove iTween components on a GameObject and test for any
 * MonoBehaviour type.
 */
using UnityEngine;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper.Values;
using Irrelevant.Assets.CoverSystem.CoverSystem.Helper;

public static class GameObjectExtensions 
{
	public static void CleariTweens(this GameObject gameObject)
	{
		iTween[] tweens = gameObject.GetComponents<iTween>();
		foreach(iTween tween in tweens)
		{
			// Unity's Destroy takes effect at the end of the frame, so iTweenActive can still
			// return true later in this frame.
			GameObject.Destroy(tween);
		}
	}
	
	public static bool iTweenActive(this GameObject gameObject)
	{
		return gameObject.GetComponent<iTween> () != null;
	}
	
	/// <summary>
	/// This is true only when more than one tween is attached.
	/// </summary>
	public static bool MultipleiTweensActive(this GameObject gameObject)
	{
		iTween[] tweens = gameObject.GetComponents<iTween>();
		return tweens.Length > 1;
	}

	/// <summary>
	/// Limited to MonoBehaviour types, so it cannot test for built-in components such as Rigidbody.
	/// </summary>
	public static bool Has<T>(this GameObject gameObject) where T : MonoBehaviour
	{
		return gameObject.GetComponent<T>() != null;
	}
}
