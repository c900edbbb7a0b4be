/*
 * While the player is outside this trigger, Update turns the player toward this object each frame
 * to steer them back. Each exit also shows a warning dialog for 4 seconds; re-entering stops the
 * turning.
 */
using UnityEngine;
using System.Collections;

public class Perimeter : MonoBehaviour
{
	private GameObject ThePlayer;
	private bool Outside;

	public virtual void Start()
	{
		Outside = false;
		ThePlayer = GameObject.FindWithTag("ThePlayer");
		
	}
	
	public virtual void Update()
	{
		if(Outside == true)
		{
			Vector3 targetPosition = transform.position; 
			// Slerp by deltaTime covers about a sixtieth of the remaining angle per frame at 60
			// fps, so the turn eases in.
			Quaternion rotation = Quaternion.LookRotation(targetPosition - ThePlayer.transform.position, Vector3.up);
			ThePlayer.transform.rotation = Quaternion.Slerp(ThePlayer.transform.rotation, rotation, Time.deltaTime);
		}
	}
	
	public virtual void OnTriggerExit( Collider other  )
	{
		if(other.gameObject.tag == "ThePlayer")
		{
			Outside = true;
			// A new exit restarts the warning, so an earlier one can't hide the dialog early.
			StopCoroutine("General");
			StartCoroutine("General");
		}
	}

	public virtual void OnTriggerEnter( Collider other  )
	{
		if(other.gameObject.tag == "ThePlayer")
		{
			Outside = false;
		}
	}
	
	/// <summary>
	/// The three GUI objects are found by name; WaitForSeconds uses scaled time, so slow motion
	/// keeps the dialog up longer.
	/// </summary>
	public virtual IEnumerator General()
	{
		GameObject.Find("General").guiTexture.enabled = true;
		GameObject.Find("BoxBack").guiTexture.enabled = true;
		GameObject.Find("Dialog").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		GameObject.Find("General").guiTexture.enabled = false;
		GameObject.Find("BoxBack").guiTexture.enabled = false;
		GameObject.Find("Dialog").guiText.enabled = false;
	}
}
