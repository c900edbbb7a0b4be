/*
 * Repairs the player's plane when a plane collider leaves this trigger while the player's
 * rigidbody is kinematic. It plays a splash and raises the static HydrantFixPlane flag for 1.3
 * seconds. It then clears the wing hit flags and the body hit count, stops both wing fire effects
 * and shows the wing trails again. Start finds all these objects by name or tag, so they must
 * exist in the scene.
 */
using UnityEngine;
using System.Collections;

public class FireHydrant : MonoBehaviour
{
	private ParticleSystem LeftWingOnFire;
	private ParticleSystem RightWingOnFire;
	public static bool HydrantFixPlane = false;
	private Transform ThePlayer;
	private GameObject WaterSplash;
	
	public virtual void Start()
	{
		HydrantFixPlane = false;
		RightWingOnFire = (ParticleSystem) GameObject.Find("RightWingOnFire").GetComponent(typeof(ParticleSystem));
		LeftWingOnFire = (ParticleSystem) GameObject.Find("LeftWingOnFire").GetComponent(typeof(ParticleSystem));
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		WaterSplash = GameObject.Find("WaterSplash");
	}

	public virtual IEnumerator OnTriggerExit( Collider other  )
	{
	    if(((other.gameObject.tag == "PlaneBodyColliders") || (other.gameObject.tag == "PlaneWingsColliders")) && (ThePlayer.rigidbody.isKinematic == true))
	    {
			WaterSplash.audio.Play();
	    	HydrantFixPlane = true;
	    	// Unity runs this IEnumerator handler as a coroutine; other scripts can read
	    	// HydrantFixPlane during this wait.
	    	yield return new WaitForSeconds(1.3f);
			DamageLeftWing.LeftHitTwice = false;
			DamageRightWing.RightHitTwice = false;
			DamageBody.HitCount = 0;
			LeftWingOnFire.Stop();
			GameObject.Find("LeftTrail").renderer.enabled = true;
			RightWingOnFire.Stop();
			GameObject.Find("RightTrail").renderer.enabled = true;
			HydrantFixPlane = false;
			DamageLeftWing.LeftHitTwice = false;
			DamageRightWing.RightHitTwice = false;
			
	    }

	}
}
