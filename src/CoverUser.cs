/*
 * Holds a cover user's tuning values as plain public fields with no behaviour of their own;
 * BasicCoverUserSetup's Start fills them in.
 */
using UnityEngine;

public class CoverUser : MonoBehaviour 
{
	public float ExitDistance;
	public float ExitRotationTime;
	public float GenericPopDistance;
	public float LeftPopDistance;
	public bool MovePlayerOnPop;
	public float MoveToDistance;
	public float MoveToSpeed;
	public float MovementSpeed;
	public float RightPopDistance;
	public float RotationTime;
	public float ZMovementWhenPoppedSideways;
	public float PopSidewaysActionTime;
	public float PopUpActionTime;
}
