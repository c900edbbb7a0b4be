/*
 * Mirrors DamageLeftWing for the right wing, sharing DamageBody's static HitCount and AlreadyHit.
 * The first qualifying contact damages this wing. Later ones damage the left wing while HitCount
 * is 1, then destroy the plane at 2. Outside stealth, a tank contact destroys it at once.
 */
using UnityEngine;
using System.Collections;

public class DamageRightWing : MonoBehaviour {

	/// <summary>
	/// Becomes true when RightWingHit finishes, and Start resets it for each scene load.
	/// </summary>
	[System.NonSerialized] public static bool RightHitTwice;
	Transform                ThePlayer;
	GameObject               RightWingImpact;  
	DamageBody               DamageBodyRef;
	DamageLeftWing           DamageLeftWingRef;
	ParticleSystem           RightSparks;
	ParticleSystem           RightWingOnFire;
	
	
	public virtual void Awake()
	{
		
		RightWingImpact    = GameObject.Find("RightWingImpact");
		ThePlayer          = GameObject.FindWithTag ("ThePlayer").transform;
		DamageBodyRef      = GameObject.Find("DamageBody").GetComponent(typeof (DamageBody)) as DamageBody;
		DamageLeftWingRef = GameObject.Find("DamageLeftWing").GetComponent(typeof (DamageLeftWing)) as DamageLeftWing;
		RightSparks        = GameObject.Find ("SparksHitRight").GetComponent (typeof(ParticleSystem)) as ParticleSystem;
		RightWingOnFire    = GameObject.Find ("RightWingOnFire").GetComponent (typeof(ParticleSystem)) as ParticleSystem; 
		
	}
	
	public virtual void Start()
	{  
		RightHitTwice = false;
	}
	
	public virtual void OnTriggerEnter (Collider other)
		
	{ 
		if (other.gameObject.tag == "Buildings") {WingImpact();} 

		if (other.gameObject.tag == "Tankaboom" && PlaneController.IsStealth == false) { 
			StartCoroutine(DamageBodyRef.DestroyAirPlane()); 
		} 

		// Obstacles, vehicles and fire lines harm this wing only when the plane is neither in
		// stealth nor being fixed by a hydrant.
		if (PlaneController.IsStealth == false && FireHydrant.HydrantFixPlane == false) 
		{
			if (other.gameObject.tag == "Obstacles") {WingImpact();}
			if (other.gameObject.tag == "Vehicule")  {WingImpact();} 
			if (other.gameObject.tag == "FireLine")  {WingImpact();}
		}
	}
	
	public virtual void WingImpact()
	{ 
		

		if (RightHitTwice == false && DamageBody.AlreadyHit == false) 
		{
			StartCoroutine (RightWingHit());
			StartCoroutine(WaitHitAgain());
		}
		
		else if (RightHitTwice && DamageBody.AlreadyHit == false)
		{ 
			// If the right wing went first, HitCount goes from 1 to 2 when this hits the left
			// wing, and the next contact calls DestroyAirPlane.
			if (DamageBody.HitCount == 1) 
			{ 
				StartCoroutine (DamageLeftWingRef.LeftWingHit());
				StartCoroutine(WaitHitAgain());
			}
			
			else if (DamageBody.HitCount == 2) 
			{StartCoroutine(DamageBodyRef.DestroyAirPlane()); }
			
		}
		
	}
	
	public virtual IEnumerator RightWingHit()
	{
		
		DamageBody.HitCount +=1; 
		print (DamageBody.HitCount);
		RightSparks.Play (); 
		// A sound that is already playing is not restarted, so close hits do not cut it off.
		if (!RightWingImpact.audio.isPlaying) RightWingImpact.audio.Play ();
		yield return new WaitForSeconds(0.2f); 
		GameObject.Find ("RightTrail").renderer.enabled = false;
		RightWingOnFire.Play ();
		RightHitTwice = true; 
		
		
	} 
	
	
	
	/// <summary>
	/// Opens the shared one-second window during which neither wing takes damage and DamageBody
	/// ignores fire lines.
	/// </summary>
	public virtual IEnumerator WaitHitAgain() 
	{ 
		DamageBody.AlreadyHit = true;
		yield return new WaitForSeconds( 1.0f ); 
		DamageBody.AlreadyHit = false;
		
	}
	
	
	
	public virtual void Main(){}
}
