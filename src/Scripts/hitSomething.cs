/*
 * Fails the level, removing the GUI buttons first, when this body collides with anything not
 * tagged noHit, cargo or Obstacle.
 */
using UnityEngine;

[System.Serializable]
public class hitSomething : MonoBehaviour {
	
	public controlScript guiController;

	public virtual void OnCollisionEnter ( UnityEngine.Collision  collision  ){
		
		if(collision.gameObject.tag=="noHit" || collision.gameObject.tag=="cargo" || collision.gameObject.tag=="Obstacle" ){
			return;
		}
		
		guiController.destroyButtons();
		guiController.fireFailed();
		
	}
}
