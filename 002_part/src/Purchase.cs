/*
 * Acts as the buy button beside the aircraft price. It is visible exactly when the AirCraftsCost
 * label is, and a click opens the same aircraft purchase confirmation that clicking the price
 * opens, priced from the static AirCraftsCost.AirCraftPrice.
 */
using System;
using UnityEngine;

[Serializable]
public class Purchase : MonoBehaviour
{
    public virtual void Update()
    {
        bool a = true;
        // This copies another component's flag every frame. Unity does not fix the order of Update
        // calls between objects, so the button can trail the label by one frame.
        if ((GameObject.Find("AirCraftsCost").guiText).enabled == a)
            (this.guiTexture).enabled = true;
        else
            (this.guiTexture).enabled = false;
    }
    public virtual void OnMouseDown()
    {
        // The gate and fade match the price label's click handler: Cancel drops to quarter opacity
        // and AirCraftBuy to half.
        if (InstPlayer.SelectedPlane <= InstPlayer.TotalPlanesNoInApps)
        {
            ShowConfirmationScreen();
            Color color = GameObject.Find("Cancel").guiTexture.color;
            color.a = 0.25f;
            GameObject.Find("Cancel").guiTexture.color = color;
            color = GameObject.Find("AirCraftBuy").guiTexture.color;
            color.a = 0.5f;
            GameObject.Find("AirCraftBuy").guiTexture.color = color;
        }
    }
    public virtual void ShowConfirmationScreen()
    {
        if (GameObject.Find("HandlingLevels").guiText.text != "Max Level")
        {
            GameObject.Find("Select").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("AirCraftBuy").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase aircraft for:";
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Purchase aircraft!";
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = "$" + AirCraftsCost.AirCraftPrice.ToString("N0");
        }
    }
}
