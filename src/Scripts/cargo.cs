/*
 * Fails the level after removing the GUI buttons when the cargo hits anything not tagged noHit or
 * Truck.
 */
using UnityEngine;

[System.Serializable]
public class cargo : MonoBehaviour {
	
	public controlScript guiController;

	public virtual void OnCollisionEnter ( UnityEngine.Collision  collision  ){
		
		if(collision.gameObject.tag=="noHit" || collision.gameObject.tag=="Truck" ){
			return;
		}
		
		guiController.destroyButtons();
		guiController.fireFailed();
		
	}
}
