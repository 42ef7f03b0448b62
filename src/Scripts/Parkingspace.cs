/*
 * Counts ParkingTrigger colliders inside this trigger, and each time one enters, reports the level
 * as done to the GUI controller.
 */
using UnityEngine;

[System.Serializable]
public class Parkingspace : MonoBehaviour {
	
	private int parkingTriggerCount = 0;
	public string nextLevelName;
	public controlScript controllerGui;

	public virtual void OnTriggerEnter(Collider coll){

		if(coll.tag=="ParkingTrigger"){
			parkingTriggerCount++;
			if(parkingTriggerCount > 0){
				controllerGui.fireDone();
			}
		}
	}

	public virtual void OnTriggerExit ( Collider  coll    ){
		if(coll.tag=="ParkingTrigger"){
			parkingTriggerCount--;
		}
		
	}
	
}
