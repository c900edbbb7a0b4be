/*
 * A pickup that, when touched by a PlaneBodyColliders collider, removes itself, plays the Buy
 * sound and adds 15000 to mission earnings.
 */
using UnityEngine;

[System.Serializable]
public class ExtraMoney : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if( other.gameObject.tag == "PlaneBodyColliders" )
		{
			Destroy( gameObject); // destroy myself
			GameObject.Find("Buy").audio.Play(); // extra money sfx
			Earnings.MissionEarnings += 15000;
		}
	}
}
