/*
 * Runs the missile upgrade button. Every frame it turns a shared static level (1 to 4) into an
 * upgrade cost, a MaxCapacity value, capacity and level labels, and progress bar and marker sizes.
 * A click first hides the confirmation overlay. It then either buys the next level out of
 * Earnings.TotalEarnings or starts a coroutine for a short balance that shows a timed message box
 * or a money-store prompt. The prompt branch depends on the console controls reference that Start
 * caches.
 */
using UnityEngine;
using System.Collections;

public class MissileBuy : MonoBehaviour 
{
	/// <summary>
	/// Static and shared by all instances. Branches exist only for 1 to 4, and each Upgrade call
	/// moves it up by exactly one.
	/// </summary>
	[System.NonSerialized]public static int MissileLevel = 1;
	/// <summary>
	/// Holds 0 until the first Update sets it from the level.
	/// </summary>
	[System.NonSerialized]public static int UpgradeMissileCost;
	[System.NonSerialized]public static float MaxCapacity = 2;
	WeaponsUpgradesConsoleControls ConsoleControlsRef;
	
	
	
	public void Start () 
	{
		// Needed by BringTheMoney's prompt branch. Find returns null when no object has this name,
		// and this line then throws.
		ConsoleControlsRef = (WeaponsUpgradesConsoleControls)GameObject.Find("WeaponsUpgradesConsoleControls").GetComponent(typeof(WeaponsUpgradesConsoleControls));
	}	
	public void Update () {MissileLevels();}
	public void OnMouseDown () {BuyMissileUpgrade();}
	
	
	
	public void BuyMissileUpgrade()
	{
		RemoveConfirmationScreen();
	
	
		// At level 4 the cost is 0, so a non-negative balance reaches Upgrade, which only plays
		// the sound because no branch matches.
		if (Earnings.TotalEarnings >= UpgradeMissileCost) 
		{Upgrade();}
		
		else 
		{StartCoroutine(BringTheMoney());}
	}
	

	public void MissileLevels()
	{		
		// This precedes the branches that set the cost, so the text shows the value from the
		// previous frame.
		GameObject.Find("MissileCost").guiText.text = "$" + UpgradeMissileCost.ToString("N0");
	
		
	
		if (MissileLevel == 1) 
		{
			UpgradeMissileCost = 215000;
			MaxCapacity = 2;
			// The label shows the next level's MaxCapacity: 2 here reads X4, 4 reads X6 and 6
			// reads X10, and the top level shows a dash.
			GameObject.Find("MaxCapacity").guiText.text = "Max Capacity  X4";
			GameObject.Find("MissileLevels").guiText.text = "Level 1";
			
			// At 1024 px screen width the bar is about 112 px here and grows by about 32 px per
			// level, up to 208.
			float MissileBarWidth = Screen.width/9.142f;
			Rect MissileTexture = GameObject.Find("MissileBar").guiTexture.pixelInset;
			MissileTexture.width = MissileBarWidth;
			GameObject.Find("MissileBar").guiTexture.pixelInset = MissileTexture;
			
			float MissileUpgradeLinePos = Screen.width/3.6501f;
			Rect MissileUpgradeLineTexture = GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset;
			MissileUpgradeLineTexture.x = MissileUpgradeLinePos;
			GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset = MissileUpgradeLineTexture;
		}
		
		if (MissileLevel == 2) 
		{
			UpgradeMissileCost = 420350;
			MaxCapacity = 4;
			GameObject.Find("MaxCapacity").guiText.text = "Max Capacity  X6";
			GameObject.Find("MissileLevels").guiText.text = "Level 2";
			
			float MissileBarWidth = Screen.width/7.111f;
			Rect MissileTexture = GameObject.Find("MissileBar").guiTexture.pixelInset;
			MissileTexture.width = MissileBarWidth;
			GameObject.Find("MissileBar").guiTexture.pixelInset = MissileTexture;
			
			float MissileUpgradeLinePos = Screen.width/3.2764f;
			Rect MissileUpgradeLineTexture = GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset;
			MissileUpgradeLineTexture.x = MissileUpgradeLinePos;
			GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset = MissileUpgradeLineTexture;
		}
		
		if (MissileLevel == 3) 
		{
			UpgradeMissileCost = 750250;
			MaxCapacity = 6;
			GameObject.Find("MaxCapacity").guiText.text = "Max Capacity  X10";
			GameObject.Find("MissileLevels").guiText.text = "Level 3";
			
			float MissileBarWidth = Screen.width/5.818f;
			Rect MissileTexture = GameObject.Find("MissileBar").guiTexture.pixelInset;
			MissileTexture.width = MissileBarWidth;
			GameObject.Find("MissileBar").guiTexture.pixelInset = MissileTexture;
					
			// Levels 3 and 4 share this divisor, so the marker stops moving at level 3 (about
			// 344.5 px at 1024 wide).
			float MissileUpgradeLinePos = Screen.width/2.9721f;
			Rect MissileUpgradeLineTexture = GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset;
			MissileUpgradeLineTexture.x = MissileUpgradeLinePos;
			GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset = MissileUpgradeLineTexture;
		}
		
		if (MissileLevel == 4) 
		{
			UpgradeMissileCost = 0;
			MaxCapacity = 10;
			GameObject.Find("MaxCapacity").guiText.text = "Max Capacity  -";
			GameObject.Find("MissileLevels").guiText.text = "Max Level";
			
			float MissileBarWidth = Screen.width/4.923f;
			Rect MissileTexture = GameObject.Find("MissileBar").guiTexture.pixelInset;
			MissileTexture.width = MissileBarWidth;
			GameObject.Find("MissileBar").guiTexture.pixelInset = MissileTexture;
			
			float MissileUpgradeLinePos = Screen.width/2.9721f;
			Rect MissileUpgradeLineTexture = GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset;
			MissileUpgradeLineTexture.x = MissileUpgradeLinePos;
			GameObject.Find("MissileUpgradeLine").guiTexture.pixelInset = MissileUpgradeLineTexture;
		}
	}
	
	public void Upgrade()
	{
		GameObject.Find("Buy").audio.Play();
	
		// Descending order keeps each purchase to one step; checked upward, level 1 would cascade
		// to 4 in one call. The deducted amount is still the old level's cost. For example,
		// 500,000 at level 1 leaves 285,000 and level 2.
		if (MissileLevel == 3)
		{
			MissileLevel = 4;
			GameObject.Find("MissileLevels").guiText.text = "Max Level";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeMissileCost;
		}
		
		if (MissileLevel == 2)
		{
			MissileLevel = 3;
			GameObject.Find("MissileLevels").guiText.text = "Level 3";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeMissileCost;
		}
		
		if (MissileLevel == 1)
		{
			MissileLevel = 2;
			GameObject.Find("MissileLevels").guiText.text = "Level 2";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeMissileCost;
		}
	}
	
	public IEnumerator BringTheMoney()
	{
		// When true, only a 1.5 second message box appears and then hides itself.
		if (Splash.RemoveInApps == true)
		{
			GameObject.Find("AccessDenied").audio.Play();
	
			GameObject.Find("BoxText").guiText.text = "Not enough money.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("BoxText").guiText.enabled = true;
			
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			
			yield return new WaitForSeconds (1.5f);
			
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("BoxText").guiText.enabled = false;
			
			GameObject.Find("DimBackGround").guiTexture.enabled = false;
		}
		
		else
		{
			GameObject.Find("AccessDenied").audio.Play();
			
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("UpgradeMissile").guiText.text = "Not enough money";
			GameObject.Find("UpgradeMissile").guiText.enabled = true;
			// Turns the confirmation panel into an offer to buy money; its buttons are
			// PurchaseMoney and Cancel.
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this upgrade. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("PurchaseMoney").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			
			ConsoleControlsRef.DimGui();
			ConsoleControlsRef.DimComfirmation();
			
			ConsoleControlsRef.SetStart();
			
			// The bar is set to half alpha while the prompt is open.
			Color NewColor = GameObject.Find("MissileBar").guiTexture.color;
			NewColor.a = 0.5f;
			GameObject.Find("MissileBar").guiTexture.color = NewColor;
		}
	}
	
	/// <summary>
	/// Clears the whole shared overlay, both weapons' buy buttons included.
	/// </summary>
	public void RemoveConfirmationScreen()
	{
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
		GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
		GameObject.Find("Cancel").guiTexture.enabled = false;
		GameObject.Find("GatlingGunBuy").guiTexture.enabled = false;
		GameObject.Find("MissileBuy").guiTexture.enabled = false;
		GameObject.Find("PurchaseMoney").guiTexture.enabled = false;
		GameObject.Find("UpgradeCost").guiText.enabled = false;
		GameObject.Find("UpgradeMissile").guiText.enabled = false;
		
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
	}
		
}
