/*
 * Wrecks an enemy vehicle when the player's plane (unless PlaneController.IsStealth) or a missile
 * enters its trigger, then hands the vehicle to physics. DestroyVehicules picks the wreck effects
 * by exact object name, and every branch that runs uses SetFire to start the child Fire particles.
 * Start must have found the ThePlayer object before a plane hit, because its forward direction
 * sets the push.
 */
using UnityEngine;
using System.Collections;

public class EnemyPhysics : MonoBehaviour {

private Transform ThePlayer;
// Use this for initialization
public void Start (){
	
	ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		
	
	}


		/// <summary>
		/// Both branches run the same steps: effects, wait for the end of the frame, make Collider1
		/// and Collider2 solid and switch the rigidbody to non-kinematic. Only the push differs.
		/// </summary>
		public IEnumerator OnTriggerEnter(Collider other)
	{	
	
	
	
 		if(other.gameObject.tag == "PlaneBodyColliders" && !PlaneController.IsStealth )
		{
		
		DestroyVehicules();
		
		yield return new WaitForEndOfFrame();
		
		transform.Find("Collider1").collider.isTrigger = false;
		transform.Find("Collider2").collider.isTrigger = false;
		rigidbody.isKinematic = false;
		
		var ThePlayerRelativeFront = ThePlayer.transform.TransformDirection(Vector3.forward);
		// The vehicle is pushed along the player's forward direction with force 50.
		rigidbody.AddForce(ThePlayerRelativeFront*50);
		
		}
		
		
		
		
		if(other.gameObject.tag == "Missile")
		{
		
		
		DestroyVehicules();
		
		yield return new WaitForEndOfFrame();
		
		transform.Find("Collider1").collider.isTrigger = false;
		transform.Find("Collider2").collider.isTrigger = false;
		rigidbody.isKinematic = false;
		
		
		// The blast point is the vehicle's own position, so the upwards modifier of 3 lowers it
		// and the push lifts the vehicle.
		rigidbody.AddExplosionForce(300, transform.position, 5, 3);
		
		
		}
		

   
	} 
    



/// <summary>
/// Names are compared exactly, so an object matching none of them gets no effects.
/// </summary>
public void DestroyVehicules()
{





if(gameObject.name=="Van(Clone)")
{
	
	SetFire();
	// The Radar child is optional and is removed only if present.
	if(transform.Find("Radar") != null)
	Destroy(transform.Find("Radar").gameObject);
	
	}
	
	
if(gameObject.name=="WreckCar(Clone)")
{
	SetFire();
	if(transform.Find("Radar") != null)
	Destroy(transform.Find("Radar").gameObject);
}
	
	
if(gameObject.name=="Transporter(Clone)")
{
	SetFire();	
	if(transform.Find("Radar") != null)
	Destroy(transform.Find("Radar").gameObject);
}	
	
	
if(gameObject.name=="GasTruck(Clone)")
{

	SetFire();
	if(transform.Find("Radar") != null)
	Destroy(transform.Find("Radar").gameObject);
}
	
	
if(gameObject.name=="ArmyTruck(Clone)")
{
	
	SetFire();
	transform.Find("ArmyTruckSFX").audio.mute=true;

}
	
	
if(gameObject.name=="Tank(Clone)")
{
	// The Laser renderer doubles as a guard: it is destroyed on the first wreck, so later hits
	// skip this branch.
	if(transform.Find("Canon/Laser").GetComponent(typeof (Renderer))) //check if the object has a component of the specified class
	{
	Destroy(transform.Find("Canon/Laser").GetComponent(typeof (Renderer)));
	Destroy(transform.Find("Canon/Laser").GetComponent(typeof (Collider)));
	SetFire();
	transform.Find("TankSFX").audio.mute=true;
	}
	


	
}			


if(gameObject.name=="TransportCopter")
{
	
transform.Find("PropellerBack").renderer.enabled = false;
transform.Find("PropellerFront").renderer.enabled = false;
transform.Find("GoGoCopter").audio.mute=true;

SetFire();	



rigidbody.AddForce(Vector3.down*500);

}

// Requiring Turret, which this branch destroys, keeps a second hit from repeating the effects.
if(gameObject.name=="TruckAnim" && transform.Find("Turret") != null)
{
	
	
	animation.Stop();
	Destroy(transform.Find("Turret").gameObject);
		
	 ParticleSystem source = null;
         source = (ParticleSystem)transform.Find("TireDust").GetComponent(typeof (ParticleSystem));
         source.Stop();
	
	SetFire();
	transform.Find("TruckSFX").audio.mute=true;
	}
	
	
	
	// The Armored_Vehicule turret is looked up under the parent, as a sibling rather than a child.
	if(gameObject.name=="Armored_Vehicule" && transform.parent.Find("Turret") != null)
{
	
	Destroy(transform.parent.Find("Turret").gameObject);
		
	
	SetFire();
	transform.Find("Armored_VehiculeSFX").audio.mute=true;
	}


// ShootingLeft, destroyed below, acts as the once-only guard here.
if(gameObject.name=="Enemy_Migg29(Clone)" && transform.Find("ShootingLeft") != null)
{
	
	SetFire();
	transform.Find("Migg29SFX").audio.mute=true;
		
	Destroy(transform.Find("ShootingLeft").gameObject);
	Destroy(transform.Find("ShootingRight").gameObject);
}		
	
}
	

/// <summary>
/// Expects a child named Fire with a ParticleSystem. Without it, Find returns null and the call
/// throws.
/// </summary>
public void SetFire()
{

ParticleSystem source = null;
         source = (ParticleSystem)transform.Find("Fire").GetComponent(typeof (ParticleSystem));
         source.Play();


}

}
