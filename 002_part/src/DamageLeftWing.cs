/*
 * Applies damage when the left wing's trigger meets scenery, sharing static state with DamageBody
 * and DamageRightWing. The first contact damages this wing. After that, a contact damages the
 * right wing, and a contact once both wings are down destroys the plane through DamageBody. Each
 * wing hit starts a one-second cooldown through the shared AlreadyHit flag.
 */
using UnityEngine;
using System.Collections;

public class DamageLeftWing : MonoBehaviour {

	/// <summary>
	/// Becomes true when LeftWingHit finishes, and Start resets it on each scene load.
	/// </summary>
	[System.NonSerialized] public static bool LeftHitTwice;
	Transform                ThePlayer;
	GameObject               LeftWingImpact;  
	DamageBody               DamageBodyRef;
	DamageRightWing          DamageRightWingRef;
	ParticleSystem           LeftSparks;
	ParticleSystem           LeftWingOnFire;
	
	public virtual void Awake()
	{
		LeftWingImpact     = GameObject.Find("LeftWingImpact");
		ThePlayer          = GameObject.FindWithTag ("ThePlayer").transform;
		DamageBodyRef      = GameObject.Find("DamageBody").GetComponent(typeof (DamageBody)) as DamageBody;
		DamageRightWingRef = GameObject.Find("DamageRightWing").GetComponent(typeof (DamageRightWing)) as DamageRightWing;
		LeftSparks         = GameObject.Find ("SparksHitLeft").GetComponent (typeof(ParticleSystem)) as ParticleSystem; 
		LeftWingOnFire     = GameObject.Find ("LeftWingOnFire").GetComponent (typeof(ParticleSystem)) as ParticleSystem; 
 	}

	public virtual void Start()
	{ 
		LeftHitTwice = false;
	} 

	public virtual void OnTriggerEnter (Collider other)

	{ 

		// A building contact counts even in stealth or during a hydrant fix. A tank contact skips
		// the wing stages and destroys the plane at once.
		if (other.gameObject.tag == "Buildings") {WingImpact();} 

		if (other.gameObject.tag == "Tankaboom" && PlaneController.IsStealth == false) { 
			StartCoroutine(DamageBodyRef.DestroyAirPlane()); 
		} 

		if (PlaneController.IsStealth == false  && FireHydrant.HydrantFixPlane == false) 
		{
			if (other.gameObject.tag == "Obstacles") {WingImpact();}
			if (other.gameObject.tag == "Vehicule")  {WingImpact();}
			if (other.gameObject.tag == "FireLine")  {WingImpact();}
		}
	}

	public virtual void WingImpact()
	{ 

		if (LeftHitTwice == false && DamageBody.AlreadyHit == false) 
		{
			StartCoroutine (LeftWingHit());
			StartCoroutine(WaitHitAgain());
		}
		
		else if (LeftHitTwice && DamageBody.AlreadyHit == false)
		{ 
			// Trace: the first left hit takes HitCount from 0 to 1. A later contact at 1 damages
			// the right wing, giving 2, and the next contact destroys the plane. Any other count
			// does nothing.
			if (DamageBody.HitCount == 1) 
			{ 
				StartCoroutine (DamageRightWingRef.RightWingHit());
				StartCoroutine(WaitHitAgain());
			}
			
			else if (DamageBody.HitCount == 2) 
			{StartCoroutine(DamageBodyRef.DestroyAirPlane()); }
			
		}

}

	public virtual IEnumerator LeftWingHit()
	{
	
		DamageBody.HitCount +=1;
		print (DamageBody.HitCount);
		LeftSparks.Play (); 
		if (!LeftWingImpact.audio.isPlaying) LeftWingImpact.audio.Play ();
		yield return new WaitForSeconds(0.2f); 
		GameObject.Find ("LeftTrail").renderer.enabled = false;
		LeftWingOnFire.Play ();
		// This flag is set only after the 0.2-second delay. Meanwhile AlreadyHit, which
		// WaitHitAgain sets at once, blocks repeat hits.
		LeftHitTwice = true;


	} 


	
	public virtual IEnumerator WaitHitAgain() 
	{ 
		DamageBody.AlreadyHit = true;
		yield return new WaitForSeconds( 1.0f ); 
		DamageBody.AlreadyHit = false;

	}



	public virtual void Main(){}
}
