/*
 * Runs the Barrel Roll tile of a skill screen. A click selects the tile, shows its name,
 * description, controls and requirement, and may spend a skill point to unlock the move. Point
 * counts and unlock flags are static fields on SkillPoints, and platform and in-app flags come
 * from Splash. UI objects are reached through GameObject.Find by fixed names and by tags, so each
 * named object must exist in the scene. AllocatePoint is a coroutine so a refusal message can stay
 * on screen for 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Rolling : MonoBehaviour
{
	public virtual void  Start ()
	{
		SetStart ();
	}
	
	public virtual void  OnMouseDown ()
	{
		// StartCoroutine runs AllocatePoint right away, up to its first yield. That happens before
		// SelectRolling enables RollingContour, so a click on an unselected tile only selects it,
		// and a second click spends the point.
		StartCoroutine (AllocatePoint ());
		SelectRolling ();
		DimGui ();
		
		// This runs after DimGui, so if this tile is itself tagged UnselectedGui, its alpha ends
		// at 0.5 rather than 0.25.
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
	
	public virtual void  SelectRolling ()
	{
		GameObject[] ContourGui = GameObject.FindGameObjectsWithTag ("Contour");
		for (int index = 0; index < ContourGui.Length; index++) {
			ContourGui [index].guiTexture.enabled = false;
		}
		
		GameObject.Find ("RollingContour").guiTexture.enabled = true;
		
		//Info Being displayed
		GameObject.Find ("MoveName").guiText.text = "Barrel Roll";
		GameObject.Find ("Description").guiText.text = "With this maneuver you will be able to quickly dodge \nsideways, while rolling your lateral speed goes up.";
		Tutorial ();
		
		GameObject.Find ("Requirements").guiText.enabled = true;
		GameObject.Find ("Requirements").guiText.text = "Requires 5 points in Basics.";
		// The colour only signals the requirement, and AllocatePoint checks it again. With 4
		// points in Basics the text is red, and with 5 it is green.
		if (SkillPoints.PointsInBasic < 5)
			GameObject.Find ("Requirements").guiText.material.color = Color.red;
		else
			GameObject.Find ("Requirements").guiText.material.color = Color.green;
		
		
	}
	
	public virtual IEnumerator AllocatePoint ()
	{
	
		// Once UnlockRolling is set, further clicks do nothing here, because the move has a single
		// level shown as 1/1.
		if (GameObject.Find ("RollingContour").guiTexture.enabled == true && !SkillPoints.UnlockRolling) {
			if (SkillPoints.UnspentPoints > 0 && SkillPoints.PointsInBasic >= 5) {
				SkillPoints.UnspentPoints--;
				// The spent point is credited to PointsInTechnical, so TotalSkillPoints stays the
				// same while UnspentPoints drops by one.
				SkillPoints.PointsInTechnical++;
			
				SkillPoints.UnlockRolling = true;
				GameObject.Find ("RollingText").guiText.text = "1/1";
				GameObject.Find ("SkillPointSFX").audio.Play ();
			} else if (Splash.RemoveInApps == true) {
				if (SkillPoints.UnspentPoints > 0) {
					GameObject.Find ("AccessDenied").audio.Play ();
					GameObject.Find ("BoxText").guiText.text = "You need 5 points in Basics.";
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
				GameObject.Find ("BoxText").guiText.text = "You need 5 points in Basics.";
				GameObject.Find ("DimBackGround").guiTexture.enabled = true;
				GameObject.Find ("WarningBox").guiTexture.enabled = true;
				GameObject.Find ("BoxText").guiText.enabled = true;
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("DimBackGround").guiTexture.enabled = false;
				GameObject.Find ("WarningBox").guiTexture.enabled = false;
				GameObject.Find ("BoxText").guiText.enabled = false;
			}else{
			// This is reached only when there are no unspent points and RemoveInApps is false.
			BringTheMoney ();
			}
		}
	}
	
	public virtual void  Tutorial ()
	{
		// The checks are independent, so the last matching flag wins. If no flag is true, Controls
		// keeps its previous text.
		if (Splash.IsDesktop == true)
			GameObject.Find ("Controls").guiText.text = "Keyboard Controls: \nDouble click on the left or right mouse button \nwhile going left or right to perform.\n\nControllers:\nPress L2 and R2 to perform, Or L1 and R1 Twice.";
		if (Splash.IsMobile == true)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nSlide your finger left or right on the screen.\n\nJoystick Controls:\nSlide your finger left or right on the screen.\n\nControllers:\nPress L2 and R2 to perform, Or L1 and R1 Twice.";
		if (Splash.IsConsole == true) {
			if (Splash.IsPlaystation == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress L1 or R1 Twice.";
			if (Splash.IsNintendo == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress L or R Twice.";
			if (Splash.IsXBox == true)
				GameObject.Find ("Controls").guiText.text = "Controls: \nPress LT and RT to perform, Or LB and RB Twice.";
		}
	}
	
	public virtual void  SetStart ()
	{
		// This restores the 1/1 label at scene start, because the static unlock flag keeps its
		// value across scene loads.
		if (SkillPoints.UnlockRolling == true)
			GameObject.Find ("RollingText").guiText.text = "1/1";
	}
	
	public virtual void  BringTheMoney ()
	{
	
		// Opens the buy-points prompt with MoneyBuy at 0.5 alpha and Cancel at 0.25 alpha. Unlike
		// the warning box, this prompt is not hidden again here.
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
