/*
 * Drives one skill-tree button that raises a Dexterity upgrade. A click selects the skill and
 * fills the shared description panel. If the skill was already selected, the click tries to spend
 * one unspent point to raise it one rank, up to 5/5. The rank is kept in two places: the
 * "DexterityText" label and the static SkillPoints.Dexterity multiplier, and SetStart rebuilds the
 * label from the multiplier at scene start. A refused click either flashes a timed warning box or
 * opens a purchase prompt through BringTheMoney, and every UI element is reached by
 * GameObject.Find on a fixed name.
 */
using UnityEngine;
using System.Collections;

public class Dexterity : MonoBehaviour {
	
	
	public void Start(){SetStart();}

public void OnMouseDown(){
	
	// The coroutine runs synchronously up to its first yield, so its contour check sees the state
	// from before SelectDexterity turns the contour on; the first click only selects the skill,
	// and a later click spends a point.
	StartCoroutine(AllocatePoint());
	SelectDexterity();
	DimGui();
	
	//dim the guiTexture
	Color tempColor = guiTexture.color;
	tempColor.a = 0.5f;
	guiTexture.color = tempColor;
}

public void DimGui(){
	// Every object tagged UnselectedGui fades to quarter opacity, while the clicked button itself
	// is set to half opacity in OnMouseDown.
	foreach(GameObject go in GameObject.FindGameObjectsWithTag("UnselectedGui")){
		Color dimColor = go.guiTexture.color;
		dimColor.a = 0.25f;
		go.guiTexture.color = dimColor;
		}
}

public void SelectDexterity(){
	foreach(GameObject go in GameObject.FindGameObjectsWithTag("Contour"))
  	go.guiTexture.enabled = false;
	// All contours are hidden first, so afterwards only this skill's outline is lit.
	GameObject.Find("DexterityContour").guiTexture.enabled = true;
	GameObject.Find("MoveName").guiText.text = "Dexterity";
	GameObject.Find("Description").guiText.text = "Modification to the engine allows you to roll faster \nsideways.Very useful before engaging a curve.";
	GameObject.Find("Controls").guiText.text = "5% faster each point";
	
	//Display Requirements:
	GameObject.Find("Requirements").guiText.enabled = true;
	GameObject.Find("Requirements").guiText.text = "Requires 5 points in Basics.";
	// The requirement text is red below 5 Basics points and green at 5 or more, the same threshold
	// AllocatePoint checks.
	if (SkillPoints.PointsInBasic<5){
		GameObject.Find("Requirements").guiText.material.color = Color.red;
	}else{
		GameObject.Find("Requirements").guiText.material.color = Color.green;
	}
	
}

public IEnumerator AllocatePoint(){
	
	if(GameObject.Find("DexterityContour").guiTexture.enabled){
		if( GameObject.Find("DexterityText").guiText.text != "5/5"){//check to make sure we don't move past 5/5
		// Both conditions must hold, at least one unspent point and at least 5 points in Basics;
		// otherwise a branch below reports the refusal.
		if(SkillPoints.UnspentPoints >0 && SkillPoints.PointsInBasic >=5){
			
			SkillPoints.UnspentPoints --; 
			GameObject.Find("SkillPointSFX").audio.Play();
			// The checks run from 4/5 down to 0/5 so that a click advances exactly one rank. In
			// ascending order, 0/5 would become 1/5, then match the next test, and climb to 5/5 in
			// one pass. Each rank adds 0.05 to the multiplier, so 2/5 gives 1.1.
			if(GameObject.Find("DexterityText").guiText.text == "4/5") {GameObject.Find("DexterityText").guiText.text = "5/5"; SkillPoints.Dexterity = 1.25f;}
			if(GameObject.Find("DexterityText").guiText.text == "3/5") {GameObject.Find("DexterityText").guiText.text = "4/5"; SkillPoints.Dexterity = 1.2f;} 
			if(GameObject.Find("DexterityText").guiText.text == "2/5") {GameObject.Find("DexterityText").guiText.text = "3/5"; SkillPoints.Dexterity = 1.15f;}
			if(GameObject.Find("DexterityText").guiText.text == "1/5") {GameObject.Find("DexterityText").guiText.text = "2/5"; SkillPoints.Dexterity = 1.1f;}
			if(GameObject.Find("DexterityText").guiText.text == "0/5") {GameObject.Find("DexterityText").guiText.text = "1/5"; SkillPoints.Dexterity = 1.05f;}
			
			// The spent point is tallied under PointsInTechnical, not under PointsInBasic, which
			// gates this skill.
			SkillPoints.PointsInTechnical ++;
		}
		else
		if(Splash.RemoveInApps == true){
		
			// With RemoveInApps true, every refusal uses the timed warning box, and the message
			// depends on whether any points remain.
			if(SkillPoints.UnspentPoints > 0){
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="You need 5 points in Basics.";
			}else{
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="Not enough Skill Points.";
			}
			
			
			GameObject.Find("DimBackGround").guiTexture.enabled=true;
			GameObject.Find("WarningBox").guiTexture.enabled=true;
			GameObject.Find("BoxText").guiText.enabled=true;
			// The warning stays up for 1.5 seconds, then the same three elements are hidden again.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("DimBackGround").guiTexture.enabled=false;
			GameObject.Find("WarningBox").guiTexture.enabled=false;
			GameObject.Find("BoxText").guiText.enabled=false;
			}
			else if(SkillPoints.UnspentPoints > 0){
				// With RemoveInApps false, a missing Basics requirement still gets the timed
				// warning, but having no points at all falls through to the purchase prompt in
				// BringTheMoney.
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="You need 5 points in Basics.";
				
				GameObject.Find("DimBackGround").guiTexture.enabled=true;
				GameObject.Find("WarningBox").guiTexture.enabled=true;
				GameObject.Find("BoxText").guiText.enabled=true;
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("DimBackGround").guiTexture.enabled=false;
				GameObject.Find("WarningBox").guiTexture.enabled=false;
				GameObject.Find("BoxText").guiText.enabled=false;}
				else
				BringTheMoney();
		}
		}
		
	}


	public void SetStart(){
		// Restores the label from the saved multiplier; the equality tests work because
		// AllocatePoint stores these same float literals.
		if(SkillPoints.Dexterity == 1.05f)
			GameObject.Find("DexterityText").guiText.text = "1/5";
		if(SkillPoints.Dexterity == 1.1f)
			GameObject.Find("DexterityText").guiText.text = "2/5";
		if(SkillPoints.Dexterity == 1.15f)
			GameObject.Find("DexterityText").guiText.text = "3/5";
		if(SkillPoints.Dexterity == 1.2f)
			GameObject.Find("DexterityText").guiText.text = "4/5";
		if(SkillPoints.Dexterity == 1.25f)
			GameObject.Find("DexterityText").guiText.text = "5/5";
			
		// If no rank matched, the label keeps its scene default; when that default is 0/5, the
		// multiplier is reset to 1, the value with no bonus.
		if(GameObject.Find("DexterityText").guiText.text == "0/5")
			SkillPoints.Dexterity = 1;
		
	}



/// <summary>
/// Opens the buy-points confirmation: it sets the title and body text, shows the buy button at half
/// opacity and the cancel button at a quarter, and enables the dimmed background.
/// </summary>
public void BringTheMoney(){

			GameObject.Find("AccessDenied").audio.Play();
			//Display Confirm Screen
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
			GameObject.Find("UpgradeAircraft").guiText.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			
			//Display BUY Button
			GameObject.Find("MoneyBuy").guiTexture.enabled = true;
			Color tempColor1 = GameObject.Find("MoneyBuy").guiTexture.color;
			tempColor1.a = 0.5f;
			GameObject.Find("MoneyBuy").guiTexture.color = tempColor1;
			
			//turn on CANCEL button
			GameObject.Find("Cancel").guiTexture.enabled = true;
			Color tempColor2 = GameObject.Find("Cancel").guiTexture.color;
			tempColor2.a = 0.25f;
			GameObject.Find("Cancel").guiTexture.color = tempColor2;
			
			//dim the background
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
		}
}
