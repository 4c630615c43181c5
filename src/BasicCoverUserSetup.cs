/*
 * Copies Inspector-set movement, rotation and pop values onto the required CoverUser component of
 * the same object, so a cover user not driven by input can be tuned from one place.
 * RequireComponent keeps GetComponent in Start from returning null.
 */
using UnityEngine;

[AddComponentMenu("Cover System/Non-Input Cover User/Basic Setup")]
[RequireComponent(typeof(CoverUser))]
public class BasicCoverUserSetup : MonoBehaviour 
{
	public bool AdvancedPopDistanceMode;
	public float ExitDistance;
	public float ExitRotationTime;
	public float GenericPopDistance;
	public float LeftPopDistance;
	/// <summary>
	/// Defaults to true; every other field starts at zero unless set in the Inspector, and zero is
	/// copied as is.
	/// </summary>
	public bool MovePlayerOnPop = true;
	public float MoveToDistance;
	public float MoveToSpeed;
	public float MovementSpeed;
	public float RightPopDistance;
	public float RotationTime;
	public float ZMovementWhenPoppedSideways;
	public float PopSidewaysActionTime;
	public float PopUpActionTime;

	/// <summary>
	/// Runs once, so edits made to these fields after Start are not passed on to the CoverUser.
	/// </summary>
	private void Start () 
	{
		CoverUser coverUser = GetComponent<CoverUser>();
		
		coverUser.MoveToDistance = this.MoveToDistance;
		coverUser.MoveToSpeed = this.MoveToSpeed;
		coverUser.ExitDistance = this.ExitDistance;
		coverUser.ExitRotationTime = this.ExitRotationTime;
		coverUser.MovementSpeed = this.MovementSpeed;
		coverUser.RotationTime = this.RotationTime;
		coverUser.PopSidewaysActionTime = this.PopSidewaysActionTime;
		coverUser.PopUpActionTime = this.PopUpActionTime;

		coverUser.RightPopDistance = this.RightPopDistance;
		coverUser.LeftPopDistance = this.LeftPopDistance;
		coverUser.GenericPopDistance = this.GenericPopDistance;
		coverUser.ZMovementWhenPoppedSideways = this.ZMovementWhenPoppedSideways;
		coverUser.MovePlayerOnPop = this.MovePlayerOnPop;
	}
}
