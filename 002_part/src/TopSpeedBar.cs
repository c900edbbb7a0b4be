/*
 * Opens the top speed upgrade confirmation when its bar is clicked, showing the shared panel with
 * the TopSpeedBuy button and the cost from TopSpeedBuy.UpgradeTopSpeedCost. Start caches the
 * console controls component, and each click uses it to call DimGui, DimComfirmation and SetStart
 * before halving the bar's opacity.
 */
using System;
using UnityEngine;

[Serializable]
public class TopSpeedBar : MonoBehaviour
{
    private PlaneUpgradesConsoleControls ConsoleControlsRef;
    public virtual void Start() => this.ConsoleControlsRef = (PlaneUpgradesConsoleControls) GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof (PlaneUpgradesConsoleControls));
    public virtual void OnMouseDown()
    {
        ShowConfirmationScreen();
        ConsoleControlsRef.DimGui();
        ConsoleControlsRef.DimComfirmation();
        ConsoleControlsRef.SetStart();
        Color color = GameObject.Find("TopSpeedBar").guiTexture.color;
        color.a = 0.5f;
        GameObject.Find("TopSpeedBar").guiTexture.color = color;
    }
    public virtual void ShowConfirmationScreen()
    {
        // Opening is skipped while TopSpeedLevels reads "Max Level". Otherwise the cost is shown
        // with N0 grouping, so 12500 displays as "$12,500".
        if (GameObject.Find("TopSpeedLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("TopSpeedBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = "$" + TopSpeedBuy.UpgradeTopSpeedCost.ToString("N0");
        }
    }
}
