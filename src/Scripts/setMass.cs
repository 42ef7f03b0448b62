/*
 * Moves the Rigidbody's centre of mass to the marker's local position.
 */
using UnityEngine;
[System.Serializable]
public class setMass : MonoBehaviour {
	
	public Transform centerOfMass;

	public virtual void Start (){
		GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
	}
}
