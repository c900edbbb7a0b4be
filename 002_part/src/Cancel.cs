/*
 * Closes the shared confirmation overlay on click. It disables every widget that the aircraft
 * purchase and the three upgrade bars enable, plus MoneyBuy, so one handler closes whichever
 * variant is open.
 */
using System;
using UnityEngine;

[Serializable]
public class Cancel : MonoBehaviour
{
    public virtual void OnMouseDown() => RemoveConfirmationScreen();
    public virtual void RemoveConfirmationScreen()
    {
        // Each named object must exist and be active, because GameObject.Find otherwise returns
        // null and the property access throws.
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
}
