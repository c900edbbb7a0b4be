/*
 * Drains the static PendingXP counter by 1111 per frame while it grows a GUITexture experience
 * bar. Each time the bar reaches full width, it resets to zero and the level goes up. A level-up
 * may grant a skill point and sets the rank title at fixed levels. It also starts a coroutine that
 * plays the level-up, skill-point and new-title effects in turn. Static fields keep the level,
 * title and bar width across scene loads, and Start restores the labels and the bar from them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerProgress : MonoBehaviour
{
	[System.NonSerialized]
	public static int PlayerLevel = 1;
	[System.NonSerialized]
	public static int PendingXP;
	[System.NonSerialized]
	public static float XPBarWidth;
	[System.NonSerialized]
	public static string CurrentTitle = "Second Lieutenant";
	// Whether the last level up granted a skill point, for DingAnimations.
	bool NewSkillPoint;

	public virtual void Start ()
	{
		GameObject.Find("Level").guiText.text = PlayerLevel.ToString();
		GameObject.Find ("Title").guiText.text = CurrentTitle;
		
		GameObject.Find ("SkillPointsText").guiText.text = SkillPoints.UnspentPoints.ToString ();
		
		Rect inset = guiTexture.pixelInset;
		inset.width = XPBarWidth;
		guiTexture.pixelInset = inset;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(PendingXP > 0)
		{
			PendingXP -= 1111;
	
			// Full width is Screen.width/2.4, and each frame adds 1/400 of it, so a level takes
			// 400 frames. At 960 pixels the bar is 400 wide and grows by 1 per frame, which drains
			// up to 400 × 1111 = 444,400 XP per level.
			float Adjust = Screen.width/2.4f/400;
			Rect inset = guiTexture.pixelInset;
			inset.width += Adjust;
			guiTexture.pixelInset = inset;
			GameObject.Find ("ExperiencePointsText").guiText.text = PendingXP.ToString("N0");
			
			if(guiTexture.pixelInset.width >= Screen.width/2.4f)
			{
				Rect resetInset = guiTexture.pixelInset;
				resetInset.width = 0;
				guiTexture.pixelInset = resetInset;
				
				++PlayerLevel;
				GameObject.Find("Level").guiText.text = PlayerLevel.ToString();
				
				// A point is granted only while the total is below 24; the total is then rebuilt
				// from the unspent points plus the four category counts.
				NewSkillPoint = SkillPoints.TotalSkillPoints < 24;
				if(NewSkillPoint)
				{
					SkillPoints.UnspentPoints++;
					SkillPoints.TotalSkillPoints = SkillPoints.UnspentPoints + SkillPoints.PointsInBasic + SkillPoints.PointsInTechnical 
					+ SkillPoints.PointsInExpert + SkillPoints.PointsInElite;
					GameObject.Find ("SkillPointsText").guiText.text = SkillPoints.UnspentPoints.ToString ();
				}
				
				LeaderBoardAndAchievements();
				SetAirForceRanks();	
				StartCoroutine(DingAnimations());
				
				
			}
		}
		
		// The last step usually overshoots below zero, so the counter is clamped and shown as 0.
		if(PendingXP < 0)
		{
			PendingXP = 0;
			GameObject.Find ("ExperiencePointsText").guiText.text = PendingXP.ToString("N0");
			
			// The Scoreboard sound is shared with the earnings tally, so it stops only if that
			// counter is also below 1200, within one step of finishing.
			if(Earnings.MissionEarnings < 1200)
				GameObject.Find ("Scoreboard").audio.Stop();
		}
		
		// Saved every frame so that Start can restore a partly filled bar after a scene load.
		XPBarWidth = guiTexture.pixelInset.width;
	}
	
	public virtual IEnumerator DingAnimations()
	{
		GameObject.Find("LevelUp").animation.Play();
		GameObject.Find("LevelUpSFX").audio.Play();
		// Each effect gets 2 seconds before the next one starts.
		yield return new WaitForSeconds (2);
		
		// The new-point animation plays only when a point was actually granted.
		if(NewSkillPoint)
		{
			GameObject.Find("NewSkillPoint").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
			yield return new WaitForSeconds (2);
		}
		
		PlayRanks();
	}
	
	/// <summary>
	/// Plays the title effect at the same levels where SetAirForceRanks changes the title.
	/// </summary>
	public virtual void PlayRanks()
	{
		if(PlayerLevel == 5)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 10)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 15)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 20)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 25)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 30)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 40)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 50)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
		if(PlayerLevel == 60)
		{
			GameObject.Find("NewTitle").animation.Play();
			GameObject.Find("LevelUpSFX").audio.Play();
		}
	}
	
	/// <summary>
	/// Runs at level-up, before the animations, so the label and CurrentTitle change at once;
	/// levels between the thresholds keep the previous title.
	/// </summary>
	public virtual void SetAirForceRanks()
	{
		if(PlayerLevel == 5)
			{
				GameObject.Find("Title").guiText.text = "First Lieutenant";
				CurrentTitle = "First Lieutenant";
			}
			if(PlayerLevel == 10)
			{
				GameObject.Find("Title").guiText.text = "Captain";
				CurrentTitle = "Captain";
			}
			if(PlayerLevel == 15)
			{
				GameObject.Find("Title").guiText.text = "Major";
				CurrentTitle = "Major";
			}
			if(PlayerLevel == 20)
			{
				GameObject.Find("Title").guiText.text = "Lieutenant Colonel";
				CurrentTitle = "Lieutenant Colonel";
			}
			if(PlayerLevel == 25)
			{
				GameObject.Find("Title").guiText.text = "Colonel";
				CurrentTitle = "Colonel";
			}
			if(PlayerLevel == 30)
			{
				GameObject.Find("Title").guiText.text = "Brigadier General";
				CurrentTitle = "Brigadier General";
			}
			if(PlayerLevel == 40)
			{
				GameObject.Find("Title").guiText.text = "Major General";
				CurrentTitle = "Major General";
			}
			if(PlayerLevel == 50)
			{
				GameObject.Find("Title").guiText.text = "Lieutenant General";
				CurrentTitle = "Lieutenant General";
			}
			if(PlayerLevel == 60)
			{
				GameObject.Find("Title").guiText.text = "General Air Force Chief of Staff";
				CurrentTitle = "General Air Force Chief of Staff";
			}
	}
	
	public virtual void LeaderBoardAndAchievements()
	{
	}
}
