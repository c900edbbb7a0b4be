/*
 * Drives the Half Flip skill icon with the same click flow as EagleEye but with no prerequisite.
 * AllocatePoint runs before SelectHalfFlip, so the first click highlights the skill and a later
 * click while it is highlighted spends one point into PointsInBasic. Start also fills in the
 * control text and hides the requirement line, so the skill's controls show before any click. A
 * shortage of points shows either a 1.5-second warning or the buy-points dialog, depending on
 * Splash.RemoveInApps.
 */
using UnityEngine;

[System.Serializable]
 public class HalfFlip : MonoBehaviour {

	public virtual void Start (){			
		SetStart ();
		Tutorial();
		// Half Flip has no prerequisite, so the requirement line is hidden here and again on
		// selection.
		GameObject.Find ("Requirements").guiText.enabled = false;
	}

	public virtual void OnMouseDown(){
		// The coroutine's contour check runs synchronously before SelectHalfFlip enables the
		// contour, so a first click only selects.
		StartCoroutine (AllocatePoint ());
		SelectHalfFlip ();
		DimGui ();
		
		Color newCol = guiTexture.color;
		newCol.a = .5f;
		guiTexture.color = newCol;
	}

	public virtual void DimGui ()
	{
		// Sets alpha 0.25 on each UnselectedGui-tagged object, keeping its RGB.
		for(int count = 0; count < GameObject.FindGameObjectsWithTag("UnselectedGui").Length; count ++) {
				Color newCol = GameObject.FindGameObjectsWithTag("UnselectedGui") [count].guiTexture.color;
				newCol.a = .25f;
				GameObject.FindGameObjectsWithTag("UnselectedGui") [count].guiTexture.color = newCol;
		}
	}

	public virtual void SelectHalfFlip ()
	{
		for(int count = 0; count < GameObject.FindGameObjectsWithTag("Contour").Length; count ++) {
			// Hides every contour so only this one stays visible for AllocatePoint to test.
			GameObject.FindGameObjectsWithTag("Contour") [count].guiTexture.enabled = false;
		}
		GameObject.Find("HalfFlipContour").guiTexture.enabled = true;
		GameObject.Find("MoveName").guiText.text = "Half Flip";
		GameObject.Find("Description").guiText.text = "This new skill allows you to protect the wings during a " +
													  "\ncurve or avoid obstacles by placing the aircraft vertically.";
		Tutorial ();
		GameObject.Find ("Requirements").guiText.enabled = false;
	}

	public virtual System.Collections.IEnumerator AllocatePoint(){
		// Runs only while this skill is highlighted and still locked.
		if (GameObject.Find ("HalfFlipContour").guiTexture.enabled == true && SkillPoints.UnlockHalfFlip == false){
			// Any one unspent point unlocks it; for example, 1 unspent point becomes 0 and
			// PointsInBasic rises by one.
			if (SkillPoints.UnspentPoints > 0) {
				SkillPoints.UnspentPoints --;
				SkillPoints.PointsInBasic ++;
				SkillPoints.UnlockHalfFlip = true;
				GameObject.Find("HalfFlipText").guiText.text = "1/1";
				GameObject.Find("SkillPointSFX").audio.Play();
			}
			else if (Splash.RemoveInApps == true) {
				GameObject.Find ("AccessDenied").audio.Play ();
				GameObject.Find ("BoxText").guiText.text = "Not enough Skill Points.";
				GameObject.Find ("DimBackGround").guiTexture.enabled = true;
				GameObject.Find ("WarningBox").guiTexture.enabled = true;
				GameObject.Find ("BoxText").guiText.enabled = true;
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("DimBackGround").guiTexture.enabled = false;
				GameObject.Find ("WarningBox").guiTexture.enabled = false;
				GameObject.Find ("BoxText").guiText.enabled = false;
			}	
			else
				BringTheMoney ();
		}
	}

	public virtual void Tutorial ()
	{
		// A later matching flag overwrites text set by an earlier one.
		if (Splash.IsDesktop == true)
			GameObject.Find ("Controls").guiText.text = "Keyboard Controls: \nHold the left or right mouse button to perform.\n\n" +
														"Controllers:\n" +
														"Hold L1 or R1 to perform.";
		if (Splash.IsMobile == true)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nHold the left or right side of the screen to perform.\n\n" +
														"Joystick Controls:\n" +
														"Hold left or right, with the right joystick.\n\n" +
														"Controllers:\n" +
														"Hold L1 or R1 to perform.";
		if (Splash.IsConsole == true){
			if (Splash.IsPlaystation == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nHold L1 or R1 to perform.";
			if (Splash.IsNintendo == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nHold L or R to perform.";
			if (Splash.IsXBox == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nHold LB or RB to perform.";
		}
	}

	public virtual void SetStart ()
	{		
		// Only restores the label; a locked skill keeps the scene's text.
		if(SkillPoints.UnlockHalfFlip == true)
			GameObject.Find("HalfFlipText").guiText.text = "1/1";		
	}

	public virtual void BringTheMoney ()
	{
		GameObject.Find ("AccessDenied").audio.Play();
		GameObject.Find ("UpgradeConfirmation").guiTexture.enabled = true;
		GameObject.Find ("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find ("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find ("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. " +
			"\n\nWould you like to buy some?";
		GameObject.Find ("BuyUpgradeFor").guiText.enabled = true;
		GameObject.Find ("MoneyBuy").guiTexture.enabled = true;
		// Because newCol is reused, Cancel receives MoneyBuy's colour with alpha 0.25.
		Color newCol = GameObject.Find ("MoneyBuy").guiTexture.color;
		newCol.a = .5f;
		GameObject.Find ("MoneyBuy").guiTexture.color = newCol;
		GameObject.Find ("Cancel").guiTexture.enabled = true;
		newCol.a = .25f;
		GameObject.Find ("Cancel").guiTexture.color = newCol;
		GameObject.Find ("DimBackGround").guiTexture.enabled = true;
	}

	public virtual void Main ()
	{
	}
}
