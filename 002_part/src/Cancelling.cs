/*
 * Hides the shared upgrade confirmation overlay when this object is clicked. It switches off the
 * panel, its texts, both weapons' buy buttons, the store and cancel buttons, and the dimmed
 * background, finding each by scene object name.
 */
using UnityEngine;

public class Cancelling : MonoBehaviour 
{
	public void OnMouseDown () {RemoveConfirmationScreen();}
	
	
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
