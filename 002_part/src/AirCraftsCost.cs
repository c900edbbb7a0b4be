/*
 * Shows the price of the aircraft currently on display and opens its purchase confirmation. Every
 * frame, Update finds which aircraft clone is in the scene, stores its price in the static
 * AirCraftPrice and shows the label only while LevelProgressButton marks that aircraft locked.
 * Purchase reads the same static price and copies this label's visibility. A click opens the
 * shared confirmation widgets, which Cancel hides again.
 */
using System;
using UnityEngine;

[Serializable]
public class AirCraftsCost : MonoBehaviour
{
    /// <summary>
    /// Because it is static, every instance and Purchase share one price; it holds 0 until Update
    /// picks a priced aircraft.
    /// </summary>
    [NonSerialized]
    public static int AirCraftPrice;
    public virtual void Update()
    {
        // This is always true, so each "== a" test below is the same as testing the lock flag.
        bool a = true;
        (this.guiText).text = "$" + AirCraftPrice.ToString("N0");
        // These are independent ifs run in order, so if several clones were present, the last
        // matching check would decide price and visibility. The SpitFire check only hides the
        // label.
        if ((GameObject.Find("SpitFire(Clone)")) != null)
            (this.guiText).enabled = false;
        // Every priced aircraft follows this pattern: if it is locked, set its price and show the
        // label; if it is unlocked, hide the label, so an owned aircraft shows no cost.
        if ((GameObject.Find("P38(Clone)")) != null)
            if (LevelProgressButton.IsP38Locked == a)
            {
                AirCraftPrice = 550000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("A10(Clone)")) != null)
            if (LevelProgressButton.IsA10Locked == a)
            {
                AirCraftPrice = 620000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("Harrier(Clone)")) != null)
            if (LevelProgressButton.IsHarrierLocked == a)
            {
                AirCraftPrice = 690000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("F14(Clone)")) != null)
            if (LevelProgressButton.IsF14Locked == a)
            {
                AirCraftPrice = 750000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("F16(Clone)")) != null)
            if (LevelProgressButton.IsF16Locked == a)
            {
                AirCraftPrice = 850000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("F22(Clone)")) != null)
            if (LevelProgressButton.IsF22Locked == a)
            {
                AirCraftPrice = 945000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("S37(Clone)")) != null)
            if (LevelProgressButton.IsS37Locked == a)
            {
                AirCraftPrice = 1250000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("StealthFighter(Clone)")) != null)
            if (LevelProgressButton.IsStealthFighterLocked == a)
            {
                AirCraftPrice = 1170000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("K57_Fazer(Clone)")) != null)
            if (LevelProgressButton.IsK57Locked == a)
            {
                AirCraftPrice = 1050000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("Migg29(Clone)")) != null)
            if (LevelProgressButton.IsMig29Locked == a)
            {
                AirCraftPrice = 1250000;
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        // These aircraft show "Unlock" instead of a price and leave AirCraftPrice at whatever
        // value it held before.
        if ((GameObject.Find("V45(Clone)")) != null)
            if (LevelProgressButton.IsV45Locked == a)
            {
                (this.guiText).text = "Unlock";
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("Drone(Clone)")) != null)
            if (LevelProgressButton.IsDroneLocked == a)
            {
                (this.guiText).text = "Unlock";
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("Destroyer(Clone)")) != null)
            if (LevelProgressButton.IsDestroyerLocked == a)
            {
                (this.guiText).text = "Unlock";
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("BiPlane(Clone)")) != null)
            if (LevelProgressButton.IsBiPlaneLocked == a)
            {
                (this.guiText).text = "Unlock";
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
        if ((GameObject.Find("Apache(Clone)")) != null)
            if (LevelProgressButton.IsApacheLocked == a)
            {
                (this.guiText).text = "Unlock";
                (this.guiText).enabled = true;
            }
            else
                (this.guiText).enabled = false;
    }
    /// <summary>
    /// The click does something only when the selected plane index is at most TotalPlanesNoInApps.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (InstPlayer.SelectedPlane <= InstPlayer.TotalPlanesNoInApps)
        {
            ShowConfirmationScreen();
            // Each Color copy is edited and written back: Cancel goes to quarter opacity and
            // AirCraftBuy to half.
            Color color = GameObject.Find("Cancel").guiTexture.color;
            color.a = 0.25f;
            GameObject.Find("Cancel").guiTexture.color = color;
            color = GameObject.Find("AirCraftBuy").guiTexture.color;
            color.a = 0.5f;
            GameObject.Find("AirCraftBuy").guiTexture.color = color;
        }
    }
    /// <summary>
    /// The panel is shared with the upgrade bars, so its heading and title text are reset on every
    /// open. The cost line reads AirCraftPrice as Update last set it.
    /// </summary>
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
            GameObject.Find("UpgradeCost").guiText.text = "$" + AirCraftPrice.ToString("N0");
        }
    }
}
