/*
 * Opens the in-app money store when clicked. It hides the confirmation overlay, shows every object
 * tagged InApps at quarter alpha and the InAppsBox panel, and sets the 1MDollars item to half
 * alpha.
 */
using UnityEngine;

public class PurchaseMoney : MonoBehaviour 
{
	public void OnMouseDown () {BringTheStore();}
	
	
	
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
	
	
	public void BringTheStore()
	{
		RemoveConfirmationScreen();
		
		foreach (GameObject InApp in GameObject.FindGameObjectsWithTag("InApps"))
		{
			InApp.guiTexture.enabled = true;
			
			// Only alpha changes and the other colour channels are kept; with no tagged objects
			// the loop does nothing.
			Color InAppColor = InApp.guiTexture.color;
			InAppColor.a = 0.25f;
			InApp.guiTexture.color = InAppColor;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = true;
		
		// This runs after the loop, so 1MDollars ends at 0.5 even if it also carries the InApps
		// tag.
		Color NewColor = GameObject.Find("1MDollars").guiTexture.color;
		NewColor.a = 0.5f;
		GameObject.Find("1MDollars").guiTexture.color = NewColor;
	}
}
