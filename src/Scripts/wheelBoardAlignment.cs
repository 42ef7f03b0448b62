/*
 * Each physics step, copies its WheelCollider's rotation and steer angle onto this object;
 * RotationValue stays zero, so it never spins.
 */
using UnityEngine;

[System.Serializable]
public class wheelBoardAlignment : MonoBehaviour {
	
	public WheelCollider CorrespondingCollider;
	private float RotationValue = 0.0f;
	private int wheelRotation = 0;
	
	public virtual void FixedUpdate (){
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,wheelRotation);
	}
}
