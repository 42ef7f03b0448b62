/*
 * When this trigger first meets a Trailer-tagged collider, couples the trailer with a
 * CharacterJoint and prepares the scene for towing. It removes the support object, makes the
 * trailer body non-kinematic so the joint can move it, plays the clip, moves midPoint back 4 units
 * and sets the camera's distance and limits. isAttached stops it running again.
 */
using UnityEngine;


[System.Serializable]
public class attachTrailer : MonoBehaviour {
	
	private CharacterJoint trailerJoint;
	public Transform trailerModel;
	public bool isAttached = false;
	public GameObject support;
	public GameObject attachPointTrailer;
	public GameObject midPoint;
	public GameObject truckMain;
	public GameObject mainCam;


	public virtual void OnTriggerEnter ( Collider other   ){
		if((other.tag=="Trailer")&&(isAttached==false)){
			isAttached=true;
			Destroy (support);
			trailerModel.GetComponent<Rigidbody>().isKinematic=false;
			trailerJoint = gameObject.AddComponent<CharacterJoint>();
			trailerJoint.connectedBody = trailerModel.GetComponent<Rigidbody>();
			trailerJoint.connectedAnchor = attachPointTrailer.transform.position ;
			// Swing limits of 177 degrees let the trailer pivot almost freely.
			SoftJointLimit dSwing1 = trailerJoint.swing1Limit;
			dSwing1.limit = 177;
			trailerJoint.swing1Limit = dSwing1;
			SoftJointLimit dSwing2 = trailerJoint.swing2Limit;
			dSwing2.limit = 177;
			trailerJoint.swing2Limit = dSwing2;
			GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1.0f);
			Vector3 midPos = midPoint.transform.localPosition;
			midPos.z -= 4; //ENTFERNUNG ANHAENGER
			midPoint.transform.localPosition = midPos;
			mainCam.GetComponent<cameraRotation>().distance = 13;
			mainCam.GetComponent<cameraRotation>().min = 15;
			mainCam.GetComponent<cameraRotation>().max = 15;
		}

		
	}
}
