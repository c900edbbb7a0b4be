/*
 * Drives the Eagle Eye Time skill button in the same way as Dexterity. It is gated on 5 Expert
 * points, its rank is kept in both the "EagleEyeTimeText" label and SkillPoints.EagleEyeTime, and
 * each rank adds 0.2 to that multiplier. The first click selects the skill, and a later click
 * spends a point or shows a warning or purchase prompt.
 */
using UnityEngine;
using System.Collections;

public class EagleEyeTime : MonoBehaviour {
	
	
	public void Start(){SetStart();}

public void OnMouseDown(){
	
	// AllocatePoint reads the contour state before SelectEagleEyeTime enables it. A point is spent
	// only when this skill was already selected by an earlier click.
	StartCoroutine(AllocatePoint());
	SelectEagleEyeTime();
	DimGui();
	
	//dim the guiTexture
	Color tempColor = guiTexture.color;
	tempColor.a = 0.5f;
	guiTexture.color = tempColor;
}

public void DimGui(){
	// Every UnselectedGui object drops to 0.25 alpha, leaving the clicked button, set to 0.5 in
	// OnMouseDown, visibly brighter.
	foreach(GameObject go in GameObject.FindGameObjectsWithTag("UnselectedGui")){
		Color dimColor = go.guiTexture.color;
		dimColor.a = 0.25f;
		go.guiTexture.color = dimColor;
		}
}

public void SelectEagleEyeTime(){
	// Clearing every Contour-tagged outline before enabling this one keeps a single skill
	// highlighted.
	foreach(GameObject go in GameObject.FindGameObjectsWithTag("Contour"))
  	go.guiTexture.enabled = false;
	
	GameObject.Find("EagleEyeTimeContour").guiTexture.enabled = true;
	GameObject.Find("MoveName").guiText.text = "Eagle Eye Time";
	GameObject.Find("Description").guiText.text = "This skill will allow you to enter a meditative state and \nslow down your heart rate even more.";
	GameObject.Find("Controls").guiText.text = "Eagle Eye time extended 20% with each point.";
	
	//Display Requirements:
	GameObject.Find("Requirements").guiText.enabled = true;
	GameObject.Find("Requirements").guiText.text = "Requires 5 points in Expert.";
	// The colour mirrors the gate in AllocatePoint: red below 5 Expert points, green at 5 or more.
	if (SkillPoints.PointsInExpert<5){
		GameObject.Find("Requirements").guiText.material.color = Color.red;
	}else{
		GameObject.Find("Requirements").guiText.material.color = Color.green;
	}
	
}

public IEnumerator AllocatePoint(){
	
	if(GameObject.Find("EagleEyeTimeContour").guiTexture.enabled){
		if( GameObject.Find("EagleEyeTimeText").guiText.text != "5/5"){//check to make sure we don't move past 5/5
		// A point is spent only when one is unspent and Expert holds at least 5 points.
		if(SkillPoints.UnspentPoints >0 && SkillPoints.PointsInExpert >=5){
			
			SkillPoints.UnspentPoints --; 
			GameObject.Find("SkillPointSFX").audio.Play();
			// The descending order from 4/5 to 0/5 keeps each click to one step, because a rank
			// written by one test is never seen by a later one. For example, 1/5 becomes 2/5 and
			// sets 1.4; 4/5 becomes 5/5 and sets 2.
			if(GameObject.Find("EagleEyeTimeText").guiText.text == "4/5") {GameObject.Find("EagleEyeTimeText").guiText.text = "5/5"; SkillPoints.EagleEyeTime = 2;}
			if(GameObject.Find("EagleEyeTimeText").guiText.text == "3/5") {GameObject.Find("EagleEyeTimeText").guiText.text = "4/5"; SkillPoints.EagleEyeTime = 1.8f;} 
			if(GameObject.Find("EagleEyeTimeText").guiText.text == "2/5") {GameObject.Find("EagleEyeTimeText").guiText.text = "3/5"; SkillPoints.EagleEyeTime = 1.6f;}
			if(GameObject.Find("EagleEyeTimeText").guiText.text == "1/5") {GameObject.Find("EagleEyeTimeText").guiText.text = "2/5"; SkillPoints.EagleEyeTime = 1.4f;}
			if(GameObject.Find("EagleEyeTimeText").guiText.text == "0/5") {GameObject.Find("EagleEyeTimeText").guiText.text = "1/5"; SkillPoints.EagleEyeTime = 1.2f;}
			
			// The point counts toward PointsInElite, not toward PointsInExpert, the tally that
			// gates this skill.
			SkillPoints.PointsInElite ++;
		}
		else
		if(Splash.RemoveInApps == true){
		
			// When RemoveInApps is true, both refusal causes share the 1.5-second warning box, and
			// only the message differs.
			if(SkillPoints.UnspentPoints > 0){
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="You need 5 points in Expert.";
			}else{
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="Not enough Skill Points.";
			}
			
			
			GameObject.Find("DimBackGround").guiTexture.enabled=true;
			GameObject.Find("WarningBox").guiTexture.enabled=true;
			GameObject.Find("BoxText").guiText.enabled=true;
			// Yielding here lets the box stay visible for 1.5 seconds before the three elements
			// are disabled again.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("DimBackGround").guiTexture.enabled=false;
			GameObject.Find("WarningBox").guiTexture.enabled=false;
			GameObject.Find("BoxText").guiText.enabled=false;
			}
			else if(SkillPoints.UnspentPoints > 0){
				// This branch runs only with RemoveInApps false and points still available, so the
				// refusal must come from the Expert requirement; with no points left, control goes
				// to BringTheMoney instead.
				GameObject.Find("AccessDenied").audio.Play();
				GameObject.Find("BoxText").guiText.text="You need 5 points in Expert.";
				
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
		// Maps each stored multiplier back to its label; exact float equality works because these
		// are the same literals AllocatePoint assigns.
		if(SkillPoints.EagleEyeTime == 1.2f)
			GameObject.Find("EagleEyeTimeText").guiText.text = "1/5";
		if(SkillPoints.EagleEyeTime == 1.4f)
			GameObject.Find("EagleEyeTimeText").guiText.text = "2/5";
		if(SkillPoints.EagleEyeTime == 1.6f)
			GameObject.Find("EagleEyeTimeText").guiText.text = "3/5";
		if(SkillPoints.EagleEyeTime == 1.8f)
			GameObject.Find("EagleEyeTimeText").guiText.text = "4/5";
		if(SkillPoints.EagleEyeTime == 2)
			GameObject.Find("EagleEyeTimeText").guiText.text = "5/5";
			
		// A label still reading 0/5 means no saved rank matched, so the multiplier is set to 1,
		// the neutral value.
		if(GameObject.Find("EagleEyeTimeText").guiText.text == "0/5")
			SkillPoints.EagleEyeTime = 1;
		
	}



public void BringTheMoney(){

			// Plays the denied sound and builds the buy-points dialog: the confirmation panel and
			// texts, the buy button at 0.5 alpha, the cancel button at 0.25 alpha, and the dimmed
			// background.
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
