/*
 * On start, sets the playback speed of the first child's boomAnim animation to speed.
 */
using UnityEngine;

[System.Serializable]
public class gateHandler : MonoBehaviour {
	
	public float speed = 1.0f;
	private GameObject boomAnimObj;
    public virtual void Start (){
		boomAnimObj = this.transform.GetChild(0).gameObject;
		boomAnimObj.GetComponent<Animation>()["boomAnim"].speed=speed;
	}
}
