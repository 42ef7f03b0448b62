/*
 * Rotates this object about local y from its start rotation by the wheel's normalized turn times
 * 360 degrees.
 */
using UnityEngine;

[System.Serializable]
public class cabSteering : MonoBehaviour {
	
	public TouchSteering wheelDegree;
	private Quaternion origRotation;

	public virtual void Start (){
		origRotation = transform.localRotation;
	}

	public virtual void Update (){
		transform.localRotation = origRotation * Quaternion.Euler(0,wheelDegree.normalizedTurn * 360,0);
		
	}
}
