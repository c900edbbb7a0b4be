/*
 * Runs the skill-tree button for the stealth-time upgrade. Its rank is kept in the static
 * SkillPoints.StealthTime multiplier, from 1 at 0/5 to 2 at 5/5 in steps of 0.2, and shown as text
 * on StealthTimeText; Start maps the stored multiplier back to that text. A click first tries to
 * spend a point, then marks this option selected by enabling its contour, fills the description
 * panel and dims the other buttons. Spending needs the option already selected, an unspent point
 * and 5 points in Technical; otherwise a timed warning box or a buy-points prompt appears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StealthTime : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start () {
		SetStart();
	}

	public virtual void OnMouseDown()
	{
		// AllocatePoint runs synchronously up to its first yield, before SelectStealthTime enables
		// the contour. So a click on an unselected option only selects it, and a second click
		// spends the point.
		StartCoroutine(AllocatePoint());		
		SelectStealthTime();
		DimGui();
		Color color = guiTexture.color;
		color.a = .5f;
		// Set after DimGui, so this button ends at 0.5 alpha even if it carries the UnselectedGui
		// tag.
		guiTexture.color = color;
	}
	
	public virtual void DimGui()
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag("UnselectedGui");
		foreach(GameObject g in gos)
		{
			Color color = g.guiTexture.color;
			color.a = .25f;
			g.guiTexture.color = color;
		}
	}

	public virtual void SelectStealthTime()
	{
		GameObject[] go = GameObject.FindGameObjectsWithTag("Contour");
		foreach(GameObject c in go)
		{
			// Hides every contour first, so only this option's outline stays shown.
			c.guiTexture.enabled = false;
		}
		
		GameObject.Find("StealthTimeContour").guiTexture.enabled = true;
		GameObject.Find("MoveName").guiText.text = "Stealth Time";
		GameObject.Find("Description").guiText.text = "Upgrades to the stealth system will grant you extra time \nwhile furtive.";
		GameObject.Find("Controls").guiText.text = "Stealth time extended 20% with each point.";
		GameObject.Find ("Requirements").guiText.enabled = true;
		GameObject.Find ("Requirements").guiText.text = "Requires 5 points in Technical.";
		
		// The red or green colour shows whether the Technical requirement is met.
		if(SkillPoints.PointsInTechnical < 5)
			GameObject.Find("Requirements").guiText.material.color = Color.red;
		else
			GameObject.Find("Requirements").guiText.material.color = Color.green;	
	}
	
	public virtual IEnumerator AllocatePoint()
	{

		bool IsSelected = true;
		
		// IsSelected is always true, so this tests that the contour is shown and the rank is not
		// yet maxed.
		if(GameObject.Find("StealthTimeContour").guiTexture.enabled == IsSelected && GameObject.Find("StealthTimeText").guiText.text != "5/5")
			{
				if(SkillPoints.UnspentPoints > 0 && SkillPoints.PointsInTechnical >= 5)
				{
					SkillPoints.UnspentPoints--;
					++SkillPoints.PointsInExpert;			
			
					GameObject.Find("SkillPointSFX").audio.Play();
			
					// Ranks are checked from 4/5 downward, so no text just written is matched
					// again. Starting at 2/5, the 2/5 check writes 3/5 and 1.6, and the 1/5 and
					// 0/5 checks then miss, so one click advances exactly one rank.
					if(GameObject.Find("StealthTimeText").guiText.text == "4/5")
					{
						GameObject.Find("StealthTimeText").guiText.text = "5/5";
						SkillPoints.StealthTime = 2;
					}
					if(GameObject.Find("StealthTimeText").guiText.text == "3/5")
					{
						GameObject.Find("StealthTimeText").guiText.text = "4/5";
						SkillPoints.StealthTime = 1.8f;
					}
					if(GameObject.Find("StealthTimeText").guiText.text == "2/5")
					{
						GameObject.Find("StealthTimeText").guiText.text = "3/5";
						SkillPoints.StealthTime = 1.6f;
					}
					if(GameObject.Find("StealthTimeText").guiText.text == "1/5")
					{
						GameObject.Find("StealthTimeText").guiText.text = "2/5";
						SkillPoints.StealthTime = 1.4f;
					}
					if(GameObject.Find("StealthTimeText").guiText.text == "0/5")
					{
						GameObject.Find("StealthTimeText").guiText.text = "1/5";
						SkillPoints.StealthTime = 1.2f;
					}
				
				}
			
					
				else if(Splash.RemoveInApps == IsSelected)
				{
					// Reached when a requirement fails and Splash.RemoveInApps is set. The message
					// names what is missing, and the box shows for 1.5 seconds without offering a
					// purchase.
					if(SkillPoints.UnspentPoints > 0)
					{
						GameObject.Find("AccessDenied").audio.Play();
						GameObject.Find("BoxText").guiText.text = "You need 5 points in Technical.";
					}
					else
					{
						GameObject.Find("AccessDenied").audio.Play();
						GameObject.Find("BoxText").guiText.text = "Not enough Skill Points.";
					}
			
					GameObject.Find("DimBackGround").guiTexture.enabled = true;
					GameObject.Find("WarningBox").guiTexture.enabled = true;
					GameObject.Find("BoxText").guiText.enabled = true;
					yield return new WaitForSeconds(1.5f);
				
					GameObject.Find("DimBackGround").guiTexture.enabled = false;
					GameObject.Find("WarningBox").guiTexture.enabled = false;
					GameObject.Find("BoxText").guiText.enabled = false;
				}
				else
				{
					// Here, a lack of Technical points shows the same timed warning, while having
					// no unspent points opens the purchase prompt instead.
					if(SkillPoints.UnspentPoints > 0)
					{
						GameObject.Find("AccessDenied").audio.Play();
						GameObject.Find("BoxText").guiText.text = "You need 5 points in Technical.";
				
						GameObject.Find("DimBackGround").guiTexture.enabled = true;
						GameObject.Find("WarningBox").guiTexture.enabled = true;
						GameObject.Find("BoxText").guiText.enabled = true;
						yield return new WaitForSeconds(1.5f);
					
						GameObject.Find("DimBackGround").guiTexture.enabled = false;
						GameObject.Find("WarningBox").guiTexture.enabled = false;
						GameObject.Find("BoxText").guiText.enabled = false;
					}
					else
					{
						BringTheMoney();
					}	
				}
		}
	}
	
	public virtual void SetStart()
	{
		// Exact float comparisons map each stored multiplier to its rank text; a value that
		// matches none leaves the text as it is.
		if(SkillPoints.StealthTime == 1.2f)
		GameObject.Find("StealthTimeText").guiText.text = "1/5";
		if(SkillPoints.StealthTime == 1.4f)
		GameObject.Find("StealthTimeText").guiText.text = "2/5";
		if(SkillPoints.StealthTime == 1.6f)
		GameObject.Find("StealthTimeText").guiText.text = "3/5";
		if(SkillPoints.StealthTime == 1.8f)
		GameObject.Find("StealthTimeText").guiText.text = "4/5";
		if(SkillPoints.StealthTime == 2)
		GameObject.Find("StealthTimeText").guiText.text = "5/5";
		
		// If the rank text still reads 0/5, the multiplier is reset to its base of 1.
		if(GameObject.Find("StealthTimeText").guiText.text == "0/5")
			SkillPoints.StealthTime = 1;
		
	}
	
	public virtual void BringTheMoney()
	{
		// Opens the buy-points prompt and leaves it open, with MoneyBuy at 0.5 alpha and Cancel at
		// 0.25 alpha over a dimmed background.
		GameObject.Find("AccessDenied").audio.Play();
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
		
		GameObject.Find("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
		GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
		
		GameObject.Find("MoneyBuy").guiTexture.enabled = true;
		Color moneyBuyColor = GameObject.Find("MoneyBuy").guiTexture.color;
		moneyBuyColor.a = .5f;
		GameObject.Find("MoneyBuy").guiTexture.color = moneyBuyColor;
		GameObject.Find("Cancel").guiTexture.enabled = true;
		Color cancelColor = GameObject.Find("Cancel").guiTexture.color;
		cancelColor.a = .25f;
		GameObject.Find("Cancel").guiTexture.color = cancelColor;	
		GameObject.Find("DimBackGround").guiTexture.enabled = true;
	}
}
