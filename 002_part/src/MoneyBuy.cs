/*
 * Switches from the upgrade confirmation screen to the in-app purchase store when this object is
 * clicked. Confirmation elements are hidden by name, then every object tagged "InApps" is shown at
 * reduced opacity.
 */
using System;
using UnityEngine;

[Serializable]
public class MoneyBuy : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		BringTheStore();
	}

	public virtual void RemoveConfirmationScreen()
	{
		// Each named object must exist and carry the accessed component, or the lookup throws
		// before later elements are hidden.
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
		GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
		GameObject.Find("AirCraftBuy").guiTexture.enabled = false;
		GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
		GameObject.Find("Cancel").guiTexture.enabled = false;
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
		GameObject.Find("HandlingBuy").guiTexture.enabled = false;
		GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
		GameObject.Find("UpgradeAircraft").guiText.enabled = false;
		GameObject.Find("UpgradeCost").guiText.enabled = false;
		GameObject.Find("MoneyBuy").guiTexture.enabled = false;
	}

	public virtual void BringTheStore()
	{
		// Hiding runs first, including this button's own "MoneyBuy" texture.
		RemoveConfirmationScreen();
		GameObject[] InApps = GameObject.FindGameObjectsWithTag("InApps");
		for (int i = 0; i < InApps.Length; i++)
		{
			InApps[i].guiTexture.enabled = true;
			// Color is a struct, so it is copied, edited and assigned back.
			Color c = InApps[i].guiTexture.color;
			c.a = 0.25f;
			InApps[i].guiTexture.color = c;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = true;
		// Alpha 0.5 overrides the loop's 0.25 if "1MDollars" is also tagged.
		Color oneMillionColor = GameObject.Find("1MDollars").guiTexture.color;
		oneMillionColor.a = 0.5f;
		GameObject.Find("1MDollars").guiTexture.color = oneMillionColor;
	}

	public virtual void Main()
	{
	}
}
