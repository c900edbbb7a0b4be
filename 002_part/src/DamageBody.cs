/*
 * Crashes the player's plane. A building contact starts DestroyAirPlane at any time; vehicle and
 * tank contacts start it only outside stealth. Both wing scripts also start it. The static
 * HitCount and AlreadyHit are shared with DamageLeftWing and DamageRightWing. DestroyAirPlane
 * turns the plane into a physics body, plays timed explosions, swaps in the wreck, pays XP and
 * money, and then loads scene 5. Awake looks up each named scene object once, so those objects
 * must exist and be active when it runs.
 */
using UnityEngine;
using System.Collections;

public class DamageBody : MonoBehaviour {


	/// <summary>
	/// These explosion prefabs are spawned at this object by DestroyAirPlane: Explosion1 three
	/// times, then Explosion2 and Explosion3 once each.
	/// </summary>
	public Transform         Explosion1;
	public Transform         Explosion2; 
	public Transform         Explosion3;
	ParticleSystem           LeftWingOnFire;
	ParticleSystem           RightWingOnFire;
	ParticleSystem           OverAllFire;
	GameObject               LeftWingImpact;
	Transform                ThePlayer;
	Transform                WreckedAirPlane;
	Transform                AirPlane;
	/// <summary>
	/// Counts the damage taken this run. Each wing hit adds one, and the destroying call adds one
	/// more.
	/// </summary>
	[System.NonSerialized] public static int HitCount;
	/// <summary>
	/// Stays true during a wing's one-second cooldown, which blocks further wing damage and the
	/// FireLine kill.
	/// </summary>
	[System.NonSerialized] public static bool AlreadyHit;

	public virtual void Awake()
	{

		//need to set to zero if player crashes into building and then restarts
		HitCount =0; 
		AlreadyHit = false;

		RightWingOnFire  = GameObject.Find ("RightWingOnFire").GetComponent (typeof(ParticleSystem)) as ParticleSystem;
		LeftWingOnFire   = GameObject.Find ("LeftWingOnFire").GetComponent (typeof(ParticleSystem)) as ParticleSystem;
		OverAllFire      = GameObject.Find ("OverAllFire").GetComponent (typeof(ParticleSystem)) as ParticleSystem;
		LeftWingImpact   = GameObject.Find("LeftWingImpact");
		ThePlayer        = GameObject.FindWithTag ("ThePlayer").transform;
		WreckedAirPlane  = GameObject.Find("WreckedAirPlane").transform;
		AirPlane         = GameObject.FindWithTag("AirPlane").transform;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.tag == "Buildings") { 
			StartCoroutine(DestroyAirPlane()); 
		}
 
		if (other.gameObject.tag == "Vehicule" && PlaneController.IsStealth == false) { 
			StartCoroutine(DestroyAirPlane());
		} 

		if (other.gameObject.tag == "Tankaboom" && PlaneController.IsStealth == false) { 
			StartCoroutine(DestroyAirPlane());
		}
   
		// A fire line destroys the plane here only when both wings are down (HitCount 2) and no
		// cooldown is running; the wing scripts handle earlier contacts.
		if (other.gameObject.tag == "FireLine" && PlaneController.IsStealth == false && FireHydrant.HydrantFixPlane == false && AlreadyHit == false && HitCount == 2) { 
			StartCoroutine(DestroyAirPlane());
		} 
		
	}

	/// <summary>
	/// Runs once per crash: a call that finds the plane already down (no longer kinematic) ends at
	/// once, so several triggers in one frame add one hit.
	/// </summary>
	public virtual IEnumerator DestroyAirPlane()
	{ 
		if (ThePlayer.rigidbody.isKinematic == false) yield break;

		// The destroying contact counts too, so after two wing hits HitCount becomes 3.
		HitCount +=1;
		print(HitCount); 

		ThePlayer.audio.Stop();
		LeftWingImpact.audio.Play();

		// Clearing isKinematic here is what stops any later call at the check above.
		AirPlanePhysics ();
		//nitro flames are stopped right at the end of coroutine, allows to make one big explosion at the end
		OverAllFire.Play ();

		// Explosions come at 0.5, 0.6, 0.7, 1.0 and 1.2 seconds. The wreck appears with the third
		// one.
		yield return new WaitForSeconds( 0.5f ); 
		Instantiate (Explosion1, transform.position, transform.rotation);

		yield return new WaitForSeconds( 0.1f ); 
		StopAllParticles (); 
		Instantiate (Explosion1, transform.position, transform.rotation);

		yield return new WaitForSeconds( 0.1f ); 
		Instantiate (Explosion1, transform.position, transform.rotation);
		ReplaceAirPlane ();

		yield return new WaitForSeconds( 0.3f ); 
		Instantiate (Explosion2, transform.position, transform.rotation);

		yield return new WaitForSeconds( 0.2f ); 
		Instantiate (Explosion3, transform.position, transform.rotation);
		
		StopAllParticles ();
		XPGained(); 
		MoneyEarned();
  
		yield return new WaitForSeconds( 5f ); 

		Time.timeScale = 1;

		Application.LoadLevel (5);

	}

	public virtual void AirPlanePhysics()

	{
		// Gives the plane to physics and makes the three damage colliders solid, so the wreck
		// falls and hits the scenery.
		ThePlayer.rigidbody.isKinematic = false;
		ThePlayer.collider.enabled = false;


		//a bit of wind is left so that the remains go far
		GameObject.Find ("DamageLeftWing").collider.isTrigger = false;
		GameObject.Find ("DamageRightWing").collider.isTrigger = false;
		GameObject.Find ("DamageBody").collider.isTrigger = false;
		// The force is scaled by deltaTime: at 0.02 s it is 4000 along the plane's forward axis.
		ThePlayer.rigidbody.AddRelativeForce (Vector3.forward * Time.deltaTime * 200000);

	}

	public virtual void StopAllParticles()	
	{ 
		//tubes off
		GameObject[] TrailsAllOff   = GameObject.FindGameObjectsWithTag("Trails");
		// Trail and stealth effects are only hidden. Reactor and glow objects are destroyed, so
		// the second call finds none of them left.
		for (int i =0; i<TrailsAllOff.Length; i++) { TrailsAllOff[i].renderer.enabled = false;} 
		
		//stealth off
		GameObject[] StealthAllOff = GameObject.FindGameObjectsWithTag("StealthElectric");
		for (int i =0; i<StealthAllOff.Length; i++) {  StealthAllOff[i].renderer.enabled = false;} 
		
		//nitro off
		GameObject[] NitroAllOff   = GameObject.FindGameObjectsWithTag("Reactor");
		for (int i =0; i<NitroAllOff.Length; i++) { Destroy(NitroAllOff[i]);} 
		
		//glow off
		GameObject[] GlowAllOff    = GameObject.FindGameObjectsWithTag("Glow");
		for (int i =0; i<GlowAllOff.Length; i++) {  Destroy(GlowAllOff[i]);} 
 		
		LeftWingOnFire.Stop();
		RightWingOnFire.Stop();

	}

	public virtual void ReplaceAirPlane()

	{

		WreckedAirPlane.renderer.enabled = true;
		WreckedAirPlane.transform.Find("A_Point light").light.enabled = true;

		AirPlane.renderer.enabled = false;
	}


	public virtual void XPGained()

	{
		// Integer Range excludes its upper bound, so this adds 30000 to 35999 XP; the money step
		// below adds 17000 to 21999.
		int RandomAdded = Random.Range(30000,36000);
		PlayerProgress.PendingXP += RandomAdded;
	}

	public virtual void MoneyEarned()

	{
		int RandomAdded = Random.Range(17000,22000);
		Earnings.MissionEarnings+=RandomAdded;
	}

	public virtual void Main(){}
}
