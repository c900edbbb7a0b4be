/*
 * A pickup that, when touched by a PlaneBodyColliders collider, removes itself, plays a level-up
 * sound and adds 15000 pending XP.
 */
using UnityEngine;

[System.Serializable]
public class ExtraXP : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if( other.gameObject.tag == "PlaneBodyColliders" )
		{
			Destroy( gameObject); // destroy myself
			GameObject.Find("LevelUpSFX").audio.Play();
			PlayerProgress.PendingXP += 15000;
		}
	}
}
