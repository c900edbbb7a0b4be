/*
 * Runs the gatling gun upgrade button. Each frame it maps a shared static level (1 to 4) to an
 * upgrade cost, a fire rate, a label and the sizes of a progress bar and marker. A click hides the
 * confirmation overlay. If the balance covers the cost, it advances the level and deducts the cost
 * from Earnings.TotalEarnings; otherwise it starts a not-enough-money coroutine. That coroutine
 * either flashes a short message box or opens a prompt leading to the money store, using the
 * console controls cached in Start.
 */
using UnityEngine;
using System.Collections;

public class GatlingGunBuy : MonoBehaviour 
{
	/// <summary>
	/// Static, so every instance shares one level. Only the values 1 to 4 match a branch below, and
	/// Upgrade raises it one step per purchase.
	/// </summary>
	[System.NonSerialized]public static int GatlingGunLevel = 1;
	/// <summary>
	/// Stays 0 until the first Update sets it from the level.
	/// </summary>
	[System.NonSerialized]public static int UpgradeGatlingGunCost;
	[System.NonSerialized]public static float FireRate = 6;
	WeaponsUpgradesConsoleControls ConsoleControlsRef;
	
	
	
	public void Start () 
	{
		// Cached once because the prompt branch of BringTheMoney calls into it. If no object has
		// this name, Find returns null and this line throws.
		ConsoleControlsRef = (WeaponsUpgradesConsoleControls)GameObject.Find("WeaponsUpgradesConsoleControls").GetComponent(typeof(WeaponsUpgradesConsoleControls));
	}	
	public void Update () {GatlingGunLevels();}
	public void OnMouseDown () {BuyGatlingGunUpgrade();}
	
	
	
	public void BuyGatlingGunUpgrade()
	{
		RemoveConfirmationScreen();
		
		// At Max Level the cost is 0, so any non-negative balance takes the Upgrade path. Upgrade
		// then matches no level branch and only plays the sound.
		if (Earnings.TotalEarnings >= UpgradeGatlingGunCost) 
		{Upgrade();}
		
		else 
		{StartCoroutine(BringTheMoney());}
	}
	

	public void GatlingGunLevels()
	{
		// This runs before the branches below set the cost, so the label shows the previous call's
		// value and lags one frame behind an upgrade.
		GameObject.Find("GatlingGunCost").guiText.text = "$" + UpgradeGatlingGunCost.ToString("N0");
		
		
		
		
		if (GatlingGunLevel == 1) 
		{
			UpgradeGatlingGunCost = 155000;
			FireRate = 6;
			GameObject.Find("GatlingGunLevels").guiText.text = "Level 1";
			
			// The bar width scales with screen width. At 1024 px the four levels give about 112,
			// 144, 176 and 208 px.
			float GatlingGunBarWidth = Screen.width/9.142f;
			Rect GatlingGunTexture = GameObject.Find("GatlingGunBar").guiTexture.pixelInset;
			GatlingGunTexture.width = GatlingGunBarWidth;
			GameObject.Find("GatlingGunBar").guiTexture.pixelInset = GatlingGunTexture;
			
			// At 1024 px the marker's x is about 280.5 here, 312.5 at level 2, and 344.5 at both
			// levels 3 and 4.
			float GatlingGunUpgradeLinePos = Screen.width/3.6501f;
			Rect GatlingGunUpgradeLineTexture = GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset;
			GatlingGunUpgradeLineTexture.x = GatlingGunUpgradeLinePos;
			GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset = GatlingGunUpgradeLineTexture;
		}
		
		if (GatlingGunLevel == 2) 
		{
			UpgradeGatlingGunCost = 345350;
			FireRate = 5;
			GameObject.Find("GatlingGunLevels").guiText.text = "Level 2";
			
			float GatlingGunBarWidth = Screen.width/7.111f;
			Rect GatlingGunTexture = GameObject.Find("GatlingGunBar").guiTexture.pixelInset;
			GatlingGunTexture.width = GatlingGunBarWidth;
			GameObject.Find("GatlingGunBar").guiTexture.pixelInset = GatlingGunTexture;
			
			float GatlingGunUpgradeLinePos = Screen.width/3.2764f;
			Rect GatlingGunUpgradeLineTexture = GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset;
			GatlingGunUpgradeLineTexture.x = GatlingGunUpgradeLinePos;
			GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset = GatlingGunUpgradeLineTexture;
		}
		
		if (GatlingGunLevel == 3) 
		{
			UpgradeGatlingGunCost = 620050;
			FireRate = 4;
			GameObject.Find("GatlingGunLevels").guiText.text = "Level 3";
			
			float GatlingGunBarWidth = Screen.width/5.818f;
			Rect GatlingGunTexture = GameObject.Find("GatlingGunBar").guiTexture.pixelInset;
			GatlingGunTexture.width = GatlingGunBarWidth;
			GameObject.Find("GatlingGunBar").guiTexture.pixelInset = GatlingGunTexture;
					
			float GatlingGunUpgradeLinePos = Screen.width/2.9721f;
			Rect GatlingGunUpgradeLineTexture = GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset;
			GatlingGunUpgradeLineTexture.x = GatlingGunUpgradeLinePos;
			GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset = GatlingGunUpgradeLineTexture;
		}
		
		if (GatlingGunLevel == 4) 
		{
			UpgradeGatlingGunCost = 0;
			FireRate = 3;
			GameObject.Find("GatlingGunLevels").guiText.text = "Max Level";
			
			float GatlingGunBarWidth = Screen.width/4.923f;
			Rect GatlingGunTexture = GameObject.Find("GatlingGunBar").guiTexture.pixelInset;
			GatlingGunTexture.width = GatlingGunBarWidth;
			GameObject.Find("GatlingGunBar").guiTexture.pixelInset = GatlingGunTexture;
			
			float GatlingGunUpgradeLinePos = Screen.width/2.9721f;
			Rect GatlingGunUpgradeLineTexture = GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset;
			GatlingGunUpgradeLineTexture.x = GatlingGunUpgradeLinePos;
			GameObject.Find("GatlingGunUpgradeLine").guiTexture.pixelInset = GatlingGunUpgradeLineTexture;
		}
	}
	
	public void Upgrade()
	{
		GameObject.Find("Buy").audio.Play();
	
		// Levels are tested from 3 down to 1, so each call raises the level once; in ascending
		// order a level-1 purchase would fall through to 4. Each branch deducts the cost still set
		// for the old level. For example, 200,000 at level 1 leaves 45,000 and level 2, and the
		// next Update sets the cost to 345,350.
		if (GatlingGunLevel == 3)
		{
			GatlingGunLevel = 4;
			GameObject.Find("GatlingGunLevels").guiText.text = "Max Level";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeGatlingGunCost;
		}
		
		if (GatlingGunLevel == 2)
		{
			GatlingGunLevel = 3;
			GameObject.Find("GatlingGunLevels").guiText.text = "Level 3";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeGatlingGunCost;
		}
		
		if (GatlingGunLevel == 1)
		{
			GatlingGunLevel = 2;
			GameObject.Find("GatlingGunLevels").guiText.text = "Level 2";
			
			Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeGatlingGunCost;
		}
	}	
	
	public IEnumerator BringTheMoney()
	{
		// When true, a message box shows for 1.5 seconds and is hidden again, with no store
		// prompt.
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
			// Reuses the confirmation panel's text objects to offer buying money, with
			// PurchaseMoney and Cancel as the buttons.
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this upgrade. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("PurchaseMoney").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
	
	
			ConsoleControlsRef.DimGui();
			ConsoleControlsRef.DimComfirmation();
			
			ConsoleControlsRef.SetStart();
			
			// The bar is set to half alpha while the prompt is open.
			Color NewColor = GameObject.Find("GatlingGunBar").guiTexture.color;
			NewColor.a = 0.5f;
			GameObject.Find("GatlingGunBar").guiTexture.color = NewColor;		
		}
	}
	
	/// <summary>
	/// Hides every element of the shared overlay, including both weapons' buy buttons, whichever
	/// one opened it.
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
