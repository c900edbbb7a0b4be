/*
 * Pushes a kinematic player down at one unit per second while they stay in this trigger, keeping
 * them below the top. The static PlayerInTopZone flag is cleared 0.2 s after the player leaves.
 */
using UnityEngine;
using System.Collections;


public class TopHeight : MonoBehaviour
{
	public static bool PlayerInTopZone;
	private GameObject ThePlayer;
	
	public virtual void Start()
	{
		PlayerInTopZone = false;
		ThePlayer = GameObject.FindWithTag("ThePlayer");
	}

	public virtual void OnTriggerStay( Collider other  )
	{
		if(other.gameObject.tag == "ThePlayer")
		{
			PlayerInTopZone = true;
		}
	}

	public virtual void Update()
	{
		if((ThePlayer.rigidbody.isKinematic == true) && (PlayerInTopZone == true))
		{
			ThePlayer.transform.Translate(Vector3.down * Time.deltaTime);
		}
	}
	
	public virtual IEnumerator OnTriggerExit( Collider other  )
	{
		if(other.gameObject.tag == "ThePlayer")
		{
			// The delay keeps the push running briefly after exit, and Unity runs this handler as
			// a coroutine.
			yield return new WaitForSeconds(0.2f);
			PlayerInTopZone = false;
		}
	}
}
