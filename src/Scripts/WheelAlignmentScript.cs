/*
 * Each physics step, sets a wheel mesh to its WheelCollider's rotation and steer angle plus a
 * spin, and flips the three colliders named in Start by 180 degrees about z.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentScript : MonoBehaviour {
	
	public WheelCollider CorrespondingCollider;
	private float RotationValue = 0.0f;
	private int wheelRotation = 0;
	
	public virtual void Start (){
		if(CorrespondingCollider.name=="Frc" || CorrespondingCollider.name=="Rrc" || CorrespondingCollider.name=="Rr2c")
			wheelRotation = 180;	
	}
	
	public virtual void FixedUpdate (){
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,wheelRotation);
		// rpm times 6 converts revolutions per minute to degrees per second.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
	}
}
