/*
 * Opens the acceleration upgrade confirmation when the acceleration bar is clicked. It shows the
 * shared confirmation widgets with the AccelerationBuy button and its cost, then calls the console
 * controls' DimGui, DimComfirmation and SetStart, and finally fades the bar itself. Start looks up
 * the console controls once, so it must run before any click.
 */
using System;
using UnityEngine;

[Serializable]
public class AccelerationBar : MonoBehaviour
{
    private PlaneUpgradesConsoleControls ConsoleControlsRef;
    /// <summary>
    /// The lookup is by scene name, and GameObject.Find returns only active objects, so a missing
    /// or inactive PlaneUpgradesConsoleControls leaves this null and the click handler throws.
    /// </summary>
    public virtual void Start() => this.ConsoleControlsRef = (PlaneUpgradesConsoleControls) GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof (PlaneUpgradesConsoleControls));
    public virtual void OnMouseDown()
    {
        ShowConfirmationScreen();
        ConsoleControlsRef.DimGui();
        ConsoleControlsRef.DimComfirmation();
        ConsoleControlsRef.SetStart();
        // Color is a struct, so the copy is edited and assigned back; an alpha of 0.5 halves the
        // bar's opacity.
        Color color = GameObject.Find("AccelerationBar").guiTexture.color;
        color.a = 0.5f;
        GameObject.Find("AccelerationBar").guiTexture.color = color;
    }
    public virtual void ShowConfirmationScreen()
    {
        // Nothing opens once AccelerationLevels reads "Max Level", but OnMouseDown still runs the
        // console calls and the fade.
        if (GameObject.Find("AccelerationLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("AccelerationBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = "$" + AccelerationBuy.UpgradeAccelerationCost.ToString("N0");
        }
    }
}
