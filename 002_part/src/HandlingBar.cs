/*
 * Opens the handling upgrade confirmation when the handling bar is clicked. It uses the same
 * shared widgets as the other upgrade bars, but with the HandlingBuy button and cost. Start caches
 * the PlaneUpgradesConsoleControls component, and each click then calls its DimGui,
 * DimComfirmation and SetStart routines.
 */
using System;
using UnityEngine;

[Serializable]
public class HandlingBar : MonoBehaviour
{
    private PlaneUpgradesConsoleControls ConsoleControlsRef;
    public virtual void Start() => this.ConsoleControlsRef = (PlaneUpgradesConsoleControls) GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof (PlaneUpgradesConsoleControls));
    public virtual void OnMouseDown()
    {
        // The panel is filled first and the console calls follow. If HandlingLevels already reads
        // "Max Level", nothing opens, but the console calls and the half-opacity fade of the bar
        // still run.
        ShowConfirmationScreen();
        ConsoleControlsRef.DimGui();
        ConsoleControlsRef.DimComfirmation();
        ConsoleControlsRef.SetStart();
        Color color = GameObject.Find("HandlingBar").guiTexture.color;
        color.a = 0.5f;
        GameObject.Find("HandlingBar").guiTexture.color = color;
    }
    public virtual void ShowConfirmationScreen()
    {
        if (GameObject.Find("HandlingLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("HandlingBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = "$" + HandlingBuy.UpgradeHandlingCost.ToString("N0");
        }
    }
}
