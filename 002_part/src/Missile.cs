using UnityEngine;


/// <summary>
/// Missile that flies forward, speeds up and turns to face the nearest target in front of it when
/// launched.
/// </summary>
public class Missile : MonoBehaviour {

	public     GameObject  Explosion3;    
	public     GameObject  Explosion4;
	public     GameObject  ExplosionMulti;
	Transform              ThePlayer;
	float                  _velocity;
	int                    RandomExplosion;
	Transform              Target;

	public virtual void Start()
	{
 		ThePlayer            = GameObject.FindWithTag ("ThePlayer").transform;
 		// Starts at the plane's speed so it does not drop behind at launch.
 		_velocity            = PlaneController.RegularSpeed;
		
		//world controls ON
		if (PlaneController.WorldControls) 
		{
			// World controls give a narrow 15 degree cone reaching 1500 units and a ten second
			// life.
			this.Target = FindNearestTarget(15, 1500);
			Destroy(gameObject, 10);
		}
		else 
		{  
			// Otherwise a wider 30 degree cone that only reaches 500 units, and the missile lives
			// five seconds.
			this.Target = FindNearestTarget(30, 500);
			Destroy(gameObject, 5);
		}
	}

	public virtual void Update() 
	{
		if (this.Target == null)
		{
			// Speeds up by 100 units per second until it reaches three times the plane's speed.
			_velocity = Mathf.MoveTowards(_velocity, PlaneController.RegularSpeed * 3, Time.deltaTime * 100);
			transform.Translate(Vector3.forward * Time.deltaTime * _velocity);
 		}
		
		else
		{
			_velocity            = Mathf.MoveTowards(_velocity, PlaneController.RegularSpeed * 3, Time.deltaTime * 100);
			transform.Translate(Vector3.forward * Time.deltaTime * _velocity);	
			
			// The target is chosen only once in Start; if it is destroyed, Unity's null check
			// sends the missile straight ahead.
			Vector3 Relative     = this.Target.position - transform.position; 	//relative vector from this GameObject to another.
			Quaternion Direction = Quaternion.LookRotation (Relative);  			//generate the direction that the missile must face to look at Target.
			transform.rotation   = Direction;   									//set this missile to look at Target.
		}
	}
	
	
	public virtual Transform FindNearestTarget(float maxAngle, float maxDistance)

	{
		// It will look for the nearest "MissileTarget" gameobject in a cone pointing forward with the angle given as maxAngle.

		GameObject returnObject = null;
		// For 15 degrees the cosine is about 0.966, so the target must sit almost dead ahead.
		float cosAngle = Mathf.Cos(maxAngle * Mathf.Deg2Rad);  // calculate cosAngle based on this formula: cos(x degrees * Mathf.Deg2Rad)
		float maxDistanceSqr = maxDistance * maxDistance;  // the max distance SQUARED! we will be comparing square distances from now on.

		// The search limit shrinks to each match, so the nearest target in the cone wins.
		foreach(GameObject TheTarget in GameObject.FindGameObjectsWithTag ("MissileTarget")) 
			{
			
				Vector3 directionToTarget = TheTarget.transform.position - transform.position; 
							// calculate the direction from our current position towards the object
				if (maxAngle >= 90 || Vector3.Dot (directionToTarget, transform.forward) > 0) 
					{ // if the target is in front of our point of view, or the maxAngle given is at least 90 degrees:
	
							float distanceToTargetSqr = directionToTarget.sqrMagnitude; // lets call our magnitude, square magnitude instead
							if (distanceToTargetSqr < maxDistanceSqr && Vector3.Dot (directionToTarget.normalized, transform.forward) > cosAngle) 
							{ 
										// if the target is within our nozzle and within maxDistance, that is; if the angle between our forward and the target is less than maxAngle
							maxDistanceSqr = distanceToTargetSqr;
							returnObject = TheTarget;	
							}		
					}
			}
		return returnObject==null?null:returnObject.transform; // if returnObject is null, return null, otherwise return returnObject.transform 
	
	}

	public virtual void OnTriggerEnter (Collider other)

	{ 
		if (other.gameObject.tag == "Buildings") {
			// The integer upper bound is exclusive, giving 1, 2 or 3, so one of three explosions
			// always plays.
			RandomExplosion = Random.Range(1,4);
			if (RandomExplosion==1) Instantiate (Explosion3, transform.position, transform.rotation); 
			if (RandomExplosion==2) Instantiate (Explosion4, transform.position, transform.rotation);  
			if (RandomExplosion==3) Instantiate (ExplosionMulti, transform.position, transform.rotation); 
			Destroy(gameObject);
		} 
		
		if (other.gameObject.tag == "Vehicule") { 
			RandomExplosion = Random.Range(1,4);
			if (RandomExplosion==1) Instantiate (Explosion3, transform.position, transform.rotation); 
			if (RandomExplosion==2) Instantiate (Explosion4, transform.position, transform.rotation);  
			if (RandomExplosion==3) Instantiate (ExplosionMulti, transform.position, transform.rotation); 
			// The struck vehicle's target marker goes, so no later missile locks on the wreck.
			if (other.transform.root.Find("MissileTarget") != null) Destroy(other.transform.root.Find("MissileTarget").gameObject);
			if (other.transform.root.Find("TruckAnim/MissileTarget") != null) Destroy(other.transform.root.Find("TruckAnim/MissileTarget").gameObject);
			Destroy(gameObject);  
		} 
		
	}
	public virtual void Main(){}
}
