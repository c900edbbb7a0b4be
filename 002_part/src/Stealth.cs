/*
 * Runs the Stealth tile of a skill screen. A click selects the tile, shows its description,
 * controls and the Technical requirement, and may spend a skill point to unlock the move. It reads
 * and changes the static counters and UnlockStealth flag on SkillPoints, and reads platform and
 * in-app flags from Splash. UI objects are found by fixed names and tags, so each must exist in
 * the scene. AllocatePoint is a coroutine so a refusal message can stay visible for 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Stealth : MonoBehaviour
{
	public virtual void  Start ()
	{
		SetStart ();
	}
	
	public virtual void  OnMouseDown ()
	{
		// StartCoroutine runs AllocatePoint immediately, before SelectStealth enables
		// StealthContour. The first click on an unselected tile therefore only selects it, and a
		// second click attempts the unlock.
		StartCoroutine (AllocatePoint ());
		SelectStealth ();
		DimGui ();
		
		// This runs after DimGui, so this tile ends at 0.5 alpha even if it also carries the
		// UnselectedGui tag.
		Color Color = guiTexture.color;
		Color.a = 0.5f;
		guiTexture.color = Color;
	}
	
	public virtual void  DimGui ()
	{
		GameObject[] UnselectedGui = GameObject.FindGameObjectsWithTag ("UnselectedGui");
		for (int DimDown = 0; DimDown < UnselectedGui.Length; DimDown++) {
			Color Color = UnselectedGui [DimDown].guiTexture.color;
			Color.a = 0.25f;
			UnselectedGui [DimDown].guiTexture.color = Color;
		}
	}
	
	public virtual void  SelectStealth ()
	{
		// Every Contour-tagged outline is hidden first, so only one tile looks selected.
		GameObject[] ContourGui = GameObject.FindGameObjectsWithTag ("Contour");
		for (int index = 0; index < ContourGui.Length; index++) {
			ContourGui [index].guiTexture.enabled = false;
		}
		
		GameObject.Find ("StealthContour").guiTexture.enabled = true;
		
		//Info Being displayed
		GameObject.Find ("MoveName").guiText.text = "Stealth";
		GameObject.Find ("Description").guiText.text = "This new generation stealth system allows you to pass \nthrough objects and enemies for a short period of time.";
		Tutorial ();
		
		GameObject.Find ("Requirements").guiText.enabled = true;
		GameObject.Find ("Requirements").guiText.text = "Requires 5 points in Technical.";
		// The colour is only a hint, and AllocatePoint repeats the check. With 4 Technical points
		// the text is red, and with 5 it is green.
		if (SkillPoints.PointsInTechnical < 5)
			GameObject.Find ("Requirements").guiText.material.color = Color.red;
		else
			GameObject.Find ("Requirements").guiText.material.color = Color.green;
	}
	
	public virtual IEnumerator AllocatePoint ()
	{
	
		// Once UnlockStealth is true, clicks no longer change anything here.
		if (GameObject.Find ("StealthContour").guiTexture.enabled == true && !SkillPoints.UnlockStealth) {
			if (SkillPoints.UnspentPoints > 0 && SkillPoints.PointsInTechnical >= 5) {
				SkillPoints.UnspentPoints--;
				// The spent point is credited to PointsInExpert. The total is unchanged while
				// UnspentPoints drops by one.
				SkillPoints.PointsInExpert++;
			
				SkillPoints.UnlockStealth = true;
				GameObject.Find ("StealthText").guiText.text = "1/1";
				GameObject.Find ("SkillPointSFX").audio.Play ();
			} else if (Splash.RemoveInApps == true) {
				if (SkillPoints.UnspentPoints > 0) {
					GameObject.Find ("AccessDenied").audio.Play ();
					GameObject.Find ("BoxText").guiText.text = "You need 5 points in Technical.";
				} else {
					GameObject.Find ("AccessDenied").audio.Play ();
					GameObject.Find ("BoxText").guiText.text = "Not enough Skill Points.";
				}
				GameObject.Find ("DimBackGround").guiTexture.enabled = true;
				GameObject.Find ("WarningBox").guiTexture.enabled = true;
				GameObject.Find ("BoxText").guiText.enabled = true;
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("DimBackGround").guiTexture.enabled = false;
				GameObject.Find ("WarningBox").guiTexture.enabled = false;
				GameObject.Find ("BoxText").guiText.enabled = false;
			} else if (SkillPoints.UnspentPoints > 0) {
				GameObject.Find ("AccessDenied").audio.Play ();
				GameObject.Find ("BoxText").guiText.text = "You need 5 points in Technical.";
				GameObject.Find ("DimBackGround").guiTexture.enabled = true;
				GameObject.Find ("WarningBox").guiTexture.enabled = true;
				GameObject.Find ("BoxText").guiText.enabled = true;
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("DimBackGround").guiTexture.enabled = false;
				GameObject.Find ("WarningBox").guiTexture.enabled = false;
				GameObject.Find ("BoxText").guiText.enabled = false;
			}else{
			// This is reached only with zero unspent points and RemoveInApps false.
			BringTheMoney ();
			}
		}
	}
	
	public virtual void  Tutorial ()
	{
		// The last matching platform flag decides the text. Every console gets the same DPAD Right
		// instruction.
		if (Splash.IsDesktop == true)
			GameObject.Find ("Controls").guiText.text = "Keyboard Controls: \nPress the Q key to perform.\n\nControllers:\nPress the DPAD Right to perform.";
		if (Splash.IsMobile == true)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nTap the new icon on screen to perform.\n\nJoystick Controls:\nTap the new icon on screen to perform.\n\nControllers:\nPress the DPAD Right to perform.";
		if (Splash.IsConsole == true) {
			if (Splash.IsPlaystation == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress the DPAD Right to perform.";
			if (Splash.IsNintendo == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress the DPAD Right to perform.";
			if (Splash.IsXBox == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress the DPAD Right to perform.";
		}
	}
	
	public virtual void  SetStart ()
	{
		// This restores the 1/1 label when the scene starts, because the static flag keeps its
		// value across scene loads.
		if (SkillPoints.UnlockStealth == true)
			GameObject.Find ("StealthText").guiText.text = "1/1";
	}
	
	public virtual void  BringTheMoney ()
	{
	
		// Shows the prompt offering to buy skill points. The prompt stays up, because nothing here
		// schedules hiding it.
		GameObject.Find ("AccessDenied").audio.Play ();
		GameObject.Find ("UpgradeConfirmation").guiTexture.enabled = true;
		GameObject.Find ("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find ("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find ("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
		GameObject.Find ("BuyUpgradeFor").guiText.enabled = true;
		GameObject.Find ("MoneyBuy").guiTexture.enabled = true;
		Color Color = GameObject.Find ("MoneyBuy").guiTexture.color;
		Color.a = 0.5f;
		GameObject.Find ("MoneyBuy").guiTexture.color = Color;
		GameObject.Find ("Cancel").guiTexture.enabled = true;
		Color Color2 = GameObject.Find ("Cancel").guiTexture.color;
		Color2.a = 0.25f;
		GameObject.Find ("Cancel").guiTexture.color = Color2;
		GameObject.Find ("DimBackGround").guiTexture.enabled = true;
	}
	
	public virtual void  Main ()
	{
	}
}
