/*
 * Drives a clickable skill-tree icon that shows the Eagle Eye skill and spends a skill point to
 * unlock it. A click runs AllocatePoint first, then SelectEagleEye and DimGui. The purchase check
 * therefore sees the contour state left by the previous click: the first click only highlights the
 * skill, and a second click while it is still highlighted tries to unlock it. Point counts and
 * unlock flags are static fields of SkillPoints shared with the other skill icons, and Splash
 * flags pick the control text and the kind of shortfall message.
 */
using UnityEngine;

[System.Serializable]
 public class EagleEye : MonoBehaviour {

	public virtual void Start (){				
		// Restores the "1/1" label when the skill was unlocked earlier.
		SetStart ();
	}

	public virtual void OnMouseDown(){
		// StartCoroutine runs AllocatePoint up to its first yield right away, so its contour check
		// happens before SelectEagleEye below enables that contour.
		StartCoroutine (AllocatePoint ());
		SelectEagleEye ();
		DimGui ();
		
		// The clicked icon ends at half opacity; if it also carries the UnselectedGui tag, this
		// later write overrides the 0.25 set by DimGui.
		Color newCol = guiTexture.color;
		newCol.a = .5f;
		guiTexture.color = newCol;
	}

	public virtual void DimGui ()
	{
		// Every UnselectedGui-tagged object keeps its RGB and gets alpha 0.25.
		for(int count = 0; count < GameObject.FindGameObjectsWithTag("UnselectedGui").Length; count ++) {
			Color newCol = GameObject.FindGameObjectsWithTag("UnselectedGui") [count].guiTexture.color;
			newCol.a = .25f;
			GameObject.FindGameObjectsWithTag("UnselectedGui") [count].guiTexture.color = newCol;
		}
	}

	public virtual void SelectEagleEye ()
	{
		// Hides every contour so only this skill's contour shows; AllocatePoint reads that contour
		// as the sign this skill is selected.
		for(int count = 0; count < GameObject.FindGameObjectsWithTag("Contour").Length; count ++) {
			GameObject.FindGameObjectsWithTag("Contour") [count].guiTexture.enabled = false;
		}
		GameObject.Find("EagleEyeContour").guiTexture.enabled = true;
		GameObject.Find("MoveName").guiText.text = "Eagle Eye";
		GameObject.Find("Description").guiText.text = "Your heart beat will decrease allowing you to slow " +
													  "\ndown time for a while.";
		Tutorial ();
		GameObject.Find ("Requirements").guiText.enabled = true;
		GameObject.Find ("Requirements").guiText.text = "Requires 5 points in Expert.";
		// Red below 5 Expert points and green at 5 or more, the same threshold AllocatePoint uses.
		if (SkillPoints.PointsInExpert < 5)
			GameObject.Find ("Requirements").guiText.material.color = Color.red;
		else
			GameObject.Find ("Requirements").guiText.material.color = Color.green;
	}

	public virtual System.Collections.IEnumerator AllocatePoint(){
		// Does nothing unless this skill is highlighted and still locked, so clicking an unlocked
		// skill never spends again.
		if (GameObject.Find ("EagleEyeContour").guiTexture.enabled == true && SkillPoints.UnlockEagleEye == false){
			// Needs both a spare point and at least 5 Expert points; the spent point is added to
			// PointsInElite.
			if (SkillPoints.UnspentPoints > 0 && SkillPoints.PointsInExpert >= 5) {
				SkillPoints.UnspentPoints --;
				SkillPoints.PointsInElite ++;
				SkillPoints.UnlockEagleEye = true;
				GameObject.Find("EagleEyeText").guiText.text = "1/1";
				GameObject.Find("SkillPointSFX").audio.Play();
			}
			else if (Splash.RemoveInApps == true){
				if (SkillPoints.UnspentPoints > 0){
					GameObject.Find ("AccessDenied").audio.Play ();
					GameObject.Find ("BoxText").guiText.text = "You need 5 points in Expert.";
				}
				else{
					GameObject.Find ("AccessDenied").audio.Play ();
					GameObject.Find ("BoxText").guiText.text = "Not enough Skill Points.";
				}
				GameObject.Find ("DimBackGround").guiTexture.enabled = true;
				GameObject.Find ("WarningBox").guiTexture.enabled = true;
				GameObject.Find ("BoxText").guiText.enabled = true;
				// Pauses 1.5 seconds with the warning shown, then hides it; the click handler has
				// already returned by then.
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("DimBackGround").guiTexture.enabled = false;
				GameObject.Find ("WarningBox").guiTexture.enabled = false;
				GameObject.Find ("BoxText").guiText.enabled = false;
			}
			else if (SkillPoints.UnspentPoints > 0){
				GameObject.Find ("AccessDenied").audio.Play ();
				GameObject.Find ("BoxText").guiText.text = "You need 5 points in Expert.";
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
		// Flags are checked in turn, so if several are true the last match sets the text; if none
		// are true the text stays unchanged.
		if (Splash.IsDesktop == true)
			GameObject.Find ("Controls").guiText.text = "Keyboard Controls: \nPress the E key to perform.\n\n" +
														"Controllers:\n" +
														"Press triangle to perform.";
		if (Splash.IsMobile == true)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nTap the new icon on screen to perform.\n\n" +
														"Joystick Controls:\n" +
														"Tap the new icon on screen to perform.\n\n" +
														"Controllers:\n" +
														"Press triangle to perform.";
		if (Splash.IsConsole == true){
			if (Splash.IsPlaystation == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress triangle to perform.";
			if (Splash.IsNintendo == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress the X button to perform.";
			if (Splash.IsXBox == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress the Y button to perform.";
		}
	}

	public virtual void SetStart ()
	{		
		if(SkillPoints.UnlockEagleEye == true)
			GameObject.Find("EagleEyeText").guiText.text = "1/1";		
	}

	public virtual void BringTheMoney ()
	{
		GameObject.Find ("AccessDenied").audio.Play();
		// Opens the buy-points dialog, which this method leaves open.
		GameObject.Find ("UpgradeConfirmation").guiTexture.enabled = true;
		GameObject.Find ("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find ("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find ("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. " +
			"\n\nWould you like to buy some?";
		GameObject.Find ("BuyUpgradeFor").guiText.enabled = true;
		GameObject.Find ("MoneyBuy").guiTexture.enabled = true;
		// newCol is copied from MoneyBuy and reused, so Cancel gets MoneyBuy's RGB at alpha 0.25.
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
