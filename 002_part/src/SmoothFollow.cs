/*
 * A camera that trails the player and marks the nearest missile target on screen. Start picks the
 * follow target by PlaneController.WorldControls. Update searches for FocusOnTarget each frame,
 * and OnGUI draws TargetTexture over it. LateUpdate damps yaw and height behind the target while
 * its rigidbody is kinematic. In world-controls mode it also lifts the camera off the ground and
 * creeps toward a non-kinematic target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

private bool	  FixCamUnderGround;	
private Transform target;
public	 float    distance = 10.0f;
public	 float    heightDamping = 2.0f;
public	 float    rotationDamping = 3.0f;
public 	 Texture  TargetTexture;

private 	 Transform FocusOnTarget;
/// <summary>
/// Static, so every SmoothFollow shares one height offset that other code can change.
/// </summary>
public static float height = 5.0f;
	// Use this for initialization
	public void Start () {
		
		
		
		if(PlaneController.WorldControls == true)
		target = GameObject.Find("FollowThePlayer").transform;
		else
		target = GameObject.FindWithTag("ThePlayer").transform;

		FixCamUnderGround= false;
		
		
		}
	
	public void OnGUI()
	{
		
		if ( FocusOnTarget != null ) {

		Vector3 ScreenPos	= camera.WorldToScreenPoint( FocusOnTarget.position) ;
		// Screen coordinates start at the bottom and GUI coordinates at the top, so y is flipped.
		ScreenPos.y 		= Screen.height - ScreenPos.y;
		
		if (PauseMenuController.IsPauseMenu==false)
		GUI.DrawTexture(new Rect(ScreenPos.x-25,ScreenPos.y-25,50,50),TargetTexture);
		}
		
		}
		
	public Transform FindNearestTarget (float maxAngle, float maxDistance)
    {
		GameObject closest = null;
		// Each unit direction's dot product is compared with this cosine. For 15°, pickAngle is
		// about 0.966, so targets further than 15° off the forward axis fail.
		float pickAngle = Mathf.Cos((maxAngle) * Mathf.Deg2Rad);
		float distSqr = maxDistance * maxDistance;

 
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("MissileTarget")) 
		{
			Vector3 diff = go.transform.position - transform.position;

			
			// For cones under 90° a target behind the camera is dropped before any distance work.
			if(maxAngle < 90.0f)
			if(Vector3.Dot(diff, transform.forward) <= 0)
               continue;		

			float curDistance = diff.sqrMagnitude;
 
			if(curDistance >= distSqr)
               continue;
 
			float dot = Vector3.Dot(diff.normalized, transform.forward);
 
			if(dot <= pickAngle)
               continue;
 
			
			
			
			// Shrinking distSqr to each accepted target means later ones pass only if nearer, so
			// the closest target in the cone wins. No match returns null.
			distSqr = curDistance;
			closest = go;

		}
 

				if ( closest == null )
				return null;
		
		
		return closest.transform;
   }
		
	
	// Update is called once per frame
	public void Update () {
		
		
		// World-controls mode searches a 15° cone out to 1500 units; otherwise it searches a 30°
		// cone out to 500 units.
		if(PlaneController.WorldControls == true)
		FocusOnTarget = FindNearestTarget(15, 1500);
		else
		FocusOnTarget = FindNearestTarget(30, 500);


	}
	
	
	public void LateUpdate () {
		// Unity's overloaded test also treats a destroyed target as absent.
		if ( !target )
            return;
		// Once the target's rigidbody is non-kinematic, the damped follow stops.
		if ( target.rigidbody.isKinematic ) {

        // Calculate the current rotation angles
			float wantedRotationAngle = target.eulerAngles.y ;
			float wantedHeight = target.position.y + height;
		
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
		
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Only the damped yaw is used, so the camera sits distance units behind the target on
			// a level plane whatever the target's pitch.
			transform.position -= currentRotation * Vector3.forward * distance;
		
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
			// Always look at the target
			transform.LookAt (target);
		
		
		}
		
		if(PlaneController.WorldControls)
		{
			CamUnderGround();
			StopCamToClose();
		}
		

	
	}
	
	
	
	public void StopCamToClose()
	{
	
		// Uses target without a null check; it is reached only from LateUpdate after that check.
		Vector3 diff = transform.position - target.position;
	
	if(target.rigidbody.isKinematic==false)
	{
	  	
				transform.LookAt (target);
				
				// Beyond 30 units the camera, now facing the target, moves toward it at 5 units
				// per second.
				if(diff.magnitude > 30)
			transform.Translate( Vector3.forward * Time.deltaTime * 5 )	;
        }
        }
	
	
	public void CamUnderGround()
	{
		int  layerMask = 1 << 9;	
	       RaycastHit hit;

if( Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 180, layerMask)){

}			
		


		// A miss leaves hit.distance at 0, so no layer-9 ground within 180 units below counts like
		// ground nearer than 4. Both lift the camera by 2 units per second.
		if(hit.distance < 4 || hit.distance==0)
		FixCamUnderGround=true;
		else
		FixCamUnderGround=false;
		
		if(FixCamUnderGround)
		transform.Translate( Vector3.up * Time.deltaTime * 2 )	;		
		}
}
