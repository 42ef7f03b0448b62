/*
 * Each physics step gives both front wheel colliders the same steer angle, steeringInput times
 * maxSteerAngle, so an input of 0.25 gives 7.5 degrees.
 */
using UnityEngine;

[System.Serializable]
public class DriveScript : MonoBehaviour {
	
	public float steeringInput;
	public float maxSteerAngle = 30;
	public WheelCollider wheelFl;
	public WheelCollider wheelFr;

	public virtual void FixedUpdate (){
		wheelFl.steerAngle = steeringInput * maxSteerAngle;
		wheelFr.steerAngle = steeringInput * maxSteerAngle;
	}
}
