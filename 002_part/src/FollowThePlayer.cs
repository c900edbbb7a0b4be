using UnityEngine;

/// <summary>
/// Camera rig that turns on the horizontal plane toward the player and then snaps onto the player's
/// position.
/// </summary>
public class FollowThePlayer : MonoBehaviour
{
	private GameObject ThePlayer;
	private Transform target;
	
	public virtual void Start()
	{
		ThePlayer = GameObject.FindWithTag("ThePlayer");
		target = ThePlayer.transform;	
	}
	
	public virtual void LateUpdate( )
	{
		// Turns to look at the player and follows them around
		// -------------------------------------------------
		Vector3 thePlayerPosition = target.position;
		// Levelling the target height keeps the rotation a pure yaw, with no pitch.
		thePlayerPosition.y = transform.position.y;
		
		// Don't rotate when already at the player's position
		Vector3 delta = thePlayerPosition - transform.position;
		// LookRotation with a zero vector is undefined, so rotation is skipped when already level
		// with the player.
		if(delta.magnitude > 0){
			Quaternion rotation = Quaternion.LookRotation(thePlayerPosition - transform.position, Vector3.up);
			// Time.deltaTime as the Slerp factor gives a lag that eases in rather than a fixed
			// turn rate.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);
		}
		transform.position = ThePlayer.transform.position;
		// -------------------------------------------------		
	}
}
