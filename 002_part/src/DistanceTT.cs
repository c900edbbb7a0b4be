/*
 * Shows a target distance on this object's GUIText. The distance is picked once at start from the
 * static LenghtOfArray, then counted down each frame while the intro is over, the plane is
 * kinematic and the pause menu is closed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DistanceTT : MonoBehaviour
{
	private GameObject ThePlayer;
	[System.NonSerialized]
	public static int DistanceToTarget;
	[System.NonSerialized]
	public static int LenghtOfArray;
	[System.NonSerialized]
	public static int NextStop;
	
	public IEnumerator Start()
	{
		ThePlayer = GameObject.FindWithTag("ThePlayer");
		yield return new WaitForEndOfFrame();
		int RandomNumb = Random.Range (100, 999);
		// Int Random.Range excludes its max, so with LenghtOfArray 3 and a roll of 450 the target
		// is 3450.
		DistanceToTarget = LenghtOfArray * 1000 + RandomNumb;
		NextStop = DistanceToTarget;
		guiText.text = "Tgt - " + DistanceToTarget;
	}
	
	public void Update()
	{
		if (!PlaneController.Intro && ThePlayer.rigidbody.isKinematic && !PauseMenuController.IsPauseMenu)
		{
			guiText.text = "Tgt - " + DistanceToTarget;
			if (DistanceToTarget <= 0)
			{
				DistanceToTarget = 0;
			}
			else
			{
				if (PlaneController.Ending)
				{
					DistanceToTarget = (int)Mathf.MoveTowards(DistanceToTarget, 0, Time.deltaTime * (PlaneController.RegularSpeed * 50));
				}
				if (DistanceToTarget > 0)
				{
					DistanceToTarget = (int)Mathf.MoveTowards(DistanceToTarget, NextStop, Time.deltaTime * (PlaneController.RegularSpeed * 2.1f));
				}
			}
		}
	}
	
	public void Main()
	{
	}
}
