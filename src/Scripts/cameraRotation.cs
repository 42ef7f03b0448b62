/*
 * Each LateUpdate clamps pitch into [min, max], turns the camera to target's rotation tilted that
 * many degrees about x, and sets it distance units back along that rotation's -z from the target.
 */
using UnityEngine;

[System.Serializable]
public class cameraRotation : MonoBehaviour {
	
	public Transform target;
	public float distance = 10;
	public float pitch = 20;
	public float min = 10;
	public float max = 30;

	public virtual void LateUpdate (){
		pitch = Mathf.Clamp(pitch, min, max);
		Quaternion rotation = target.rotation * Quaternion.Euler(pitch, 0, 0);
		transform.rotation = rotation;
		transform.position = target.position + rotation * new Vector3(0, 0, -distance);
	}
}
