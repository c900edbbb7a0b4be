/*
 * Knocks an obstacle over when the plane body enters this trigger while not in stealth. The
 * parent's two colliders become solid and its rigidbody dynamic. It is pushed along the player's
 * facing, then destroyed after 8 seconds. A radio tower's RedLight child is freed the same way and
 * detached.
 */
using UnityEngine;

public class Obstacles : MonoBehaviour
{

	private Transform ThePlayer;
	
	public virtual void Start()
	{
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
	}

	
	public virtual void OnTriggerEnter( Collider other  )
	{
		if((other.gameObject.tag == "PlaneBodyColliders") && (PlaneController.IsStealth == false))
		{
			transform.parent.transform.Find("Collider1").collider.isTrigger = false;
			transform.parent.transform.Find("Collider2").collider.isTrigger = false;
			transform.parent.rigidbody.isKinematic = false;					
			
	     	Vector3 force;
	 		// TransformDirection gives the player's forward as a unit world vector, so the push
	 		// has a strength of 50.
	 		force = ThePlayer.TransformDirection(Vector3.forward); 
			
    		transform.parent.rigidbody.AddForce(force * 50);		
			Destroy(transform.parent.gameObject,8);
			
			
			// Check if it is a radio tower
			if(transform.parent.transform.Find("RedLight"))
			{
				transform.parent.transform.Find("RedLight/Collider1").collider.isTrigger = false;
				transform.parent.transform.Find("RedLight/Collider2").collider.isTrigger = false;
				transform.parent.transform.Find("RedLight").rigidbody.isKinematic = false;					
				// Once detached, the light falls on its own body and is not removed by the
				// parent's timed Destroy.
				transform.parent.transform.Find("RedLight").transform.parent = null;
			}

		}
	}
}
