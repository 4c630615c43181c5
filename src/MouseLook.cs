/*
 * Rotates this object from the right analog stick axes, around up, around right, or both, relative
 * to its rotation at Start. Each frame the stick input is added to running angles, which are
 * clamped and eased toward with Slerp.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour 
{
	public enum RotationAxes 
	{
		MouseXAndY = 0, MouseX = 1, MouseY = 2
	}
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 0.5F;
	public float sensitivityY = 0.5F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -5F;
	public float maximumY = 5F;

	public float slerpValue = 5f;
	private float rotationX = 0F;
	private float rotationY = 0F;

	private Quaternion originalRotation;

	private void Update() 
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			// Both-axes mode reads raw input, while the single-axis modes read Unity's smoothed
			// GetAxis.
			rotationX += Input.GetAxisRaw("PS3RightAnalogX") * sensitivityX;
			rotationY += Input.GetAxisRaw("PS3RightAnalogY") * sensitivityY;
			Debug.Log("RotationX " + rotationX + "RotationY " + rotationY);
			
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			rotationY = ClampAngle (rotationY, minimumY, maximumY);
			
			Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			// Turning rotationY about -right is the same rotation as turning -rotationY about
			// right in the Y-only branch.
			Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, -Vector3.right);

			// The blend factor is frame-rate based: at 60 fps, 0.0167 × 5 ≈ 0.083, so each frame
			// covers about 8% of the remaining angle.
			transform.localRotation = Quaternion.Slerp(transform.localRotation, originalRotation * xQuaternion * yQuaternion, Time.deltaTime * slerpValue);
		}
		else if (axes == RotationAxes.MouseX)
		{
			rotationX += Input.GetAxis("PS3RightAnalogX") * sensitivityX;
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			
			Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, originalRotation * xQuaternion , Time.deltaTime * slerpValue);
		}
		else
		{
			rotationY += Input.GetAxis("PS3RightAnalogY") * sensitivityY;
			rotationY = ClampAngle (rotationY, minimumY, maximumY);
			
			Quaternion yQuaternion = Quaternion.AngleAxis (-rotationY, Vector3.right);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, originalRotation * yQuaternion , Time.deltaTime * slerpValue);
		}
	}
	
	private void Start () 
	{
		// Keeps physics from rotating the body against the stick-driven rotation.
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
		// Every target in Update is relative to this rotation; Start runs before the first Update,
		// so it is set before use.
		originalRotation = transform.localRotation;
	}
	
	/// <summary>
	/// Wraps the angle by at most one 360° turn, then clamps to the range: with the Y limits, 370
	/// becomes 10 and then 5.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max) 
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
}
