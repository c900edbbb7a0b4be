/*
 * Reloads the scene whose index is in the static RetryLevel when tapped on mobile or clicked on
 * desktop or console; Start hides the button once the stage is completed.
 */
using UnityEngine;

[System.Serializable]
public class RetryButton : MonoBehaviour
{
	[System.NonSerialized]
	public static int RetryLevel;
	
	public virtual void Start ()
	{
		if (LevelProgressButton.isStageCompleted == true)
			guiTexture.enabled = false;
	}
	
	public virtual void Update () 
	{
		if(Splash.IsMobile == true)
		{
			foreach (Touch touch in Input.touches) 
			{
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					Retry();
				}
			}
		}
	}
	
	public virtual void OnMouseUp()
	{
		if(Splash.IsDesktop == true || Splash.IsConsole == true)
			Retry();
	}
		
	public virtual void Retry()
	{
		// Refused until both the XP and earnings tallies have drained to 0.
		if(PlayerProgress.PendingXP == 0 && Earnings.MissionEarnings == 0)
		{
			GameObject.Find("Loading").guiText.enabled = true;
			Application.LoadLevel(RetryLevel);
		}
	}
}
