/*
 * Each physics step, sets a trailer wheel mesh to its collider's rotation and steer angle and
 * advances its spin by rpm times 6 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class trailerWheelAlignment : MonoBehaviour {
	
	public WheelCollider CorrespondingCollider;
	private float rotationValue = 0.0f;
	private int wheelRotation = 0;
	
	public virtual void FixedUpdate (){
			transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(rotationValue,CorrespondingCollider.steerAngle,wheelRotation);
			rotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
		
	}
}
