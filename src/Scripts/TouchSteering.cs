/*
 * Turns touch drags on this wheel object into vehicle steering. About thirty times a second, while
 * a touch hits the object, the change in its angle around the centre is scaled by a saved speed
 * and summed within ±MAX_ROTATION; without a hit the sum decays toward zero. The sum reaches the
 * vehicle scaled to -1..1 and turns the wheel about z.
 */
using UnityEngine;

[System.Serializable]
public class TouchSteering : MonoBehaviour {
	
	public Camera camToUse;
	public DriveScript vehicleScript;
	
	private float firstAngle;
	
	private float previousAngle;
	private float angleSum;
	public float normalizedTurn = 0;
	
	public int MAX_ROTATION = 360;
	private Transform myTransform;
	
	private float ONE_UPON_MAX_ROTATION;
	
	public TouchSteering(){
		// With MAX_ROTATION at 360 this is 1/360, so full lock maps to ±1.
		ONE_UPON_MAX_ROTATION	=	1/(float)MAX_ROTATION;
	}

	private float steeringSpeed;
	private float steeringReturn;

	public virtual void Start (){
		myTransform = transform;
		InvokeRepeating( "RotateWheelIfTouched", 0.1f, 0.033333333f);
		// Saved speed 50 gives factor 1; saved return 20 keeps 80% of the angle each tick.
		steeringSpeed = PlayerPrefs.GetFloat("steeringSpeedValue")/50;
		steeringReturn = 1-(PlayerPrefs.GetFloat("steeringReturnValue")/100);
	}

	public virtual void RotateWheelIfTouched (){
		float temAngle;
		RaycastHit hit;
		
		TouchInfos touchInfos = isGameObjectTouched(this.name);
		if(touchInfos.isTouched){
			hit = touchInfos.hitInfo;
			
			if(Vector3.Distance(hit.point,myTransform.position)<=0.02f)
				return;
				
			// A zero firstAngle marks a new touch, whose first hit only records the start angle.
			if(firstAngle == 0){
				firstAngle = ((Mathf.Atan2((hit.point.x-myTransform.position.x),(hit.point.y-myTransform.position.y))) * Mathf.Rad2Deg);
				previousAngle = (360+firstAngle)%360;
			}else{
				temAngle = ((Mathf.Atan2((hit.point.x-myTransform.position.x),(hit.point.y-myTransform.position.y))) * Mathf.Rad2Deg);
				temAngle = (360+temAngle)%360;
				
				// A jump over 300 degrees means the touch crossed 0/360: from 350 to 10 the raw
				// -340 becomes +20.
				if(Mathf.Abs(temAngle-previousAngle)<=300){
					angleSum	+=	(temAngle-previousAngle)*steeringSpeed;
				}else if((temAngle-previousAngle)>=0)
					angleSum += ((temAngle-previousAngle-360)*steeringSpeed);
				else
					angleSum	+=	((360+temAngle-previousAngle)*steeringSpeed);
					
				angleSum = Mathf.Clamp(angleSum,-MAX_ROTATION,MAX_ROTATION);

				previousAngle = temAngle;
			}
		}else{
			firstAngle = 0;
			previousAngle = 0;
			angleSum *= steeringReturn;
			if(Mathf.Abs(angleSum)<1)
				angleSum = 0;
		}
		normalizedTurn = angleSum*ONE_UPON_MAX_ROTATION;
		vehicleScript.steeringInput = normalizedTurn;
		myTransform.eulerAngles =	 new Vector3(0,0,-angleSum);
	}
	
	public virtual TouchInfos isGameObjectTouched ( string objName ){
		foreach(Touch touch in Input.touches) {
			Vector2 position = touch.position;
			Ray ray = camToUse.ScreenPointToRay(position);	
			RaycastHit hit = new RaycastHit();
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.collider.gameObject.name==objName){
					return new TouchInfos(true, hit, touch);
				}
			}
		}
		return new TouchInfos(false);
	}

	 
	public virtual bool checkTouch ( Vector2 position ){
	
	  foreach(Touch touch in Input.touches){
		Ray ray = camToUse.ScreenPointToRay(position);	
		RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				return true;
			 }
		}
		return false;
	}

}	
