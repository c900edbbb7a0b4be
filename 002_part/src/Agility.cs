/*
 * Drives the Agility entry of a skill upgrade screen: clicking highlights this control, shows
 * Agility's texts and may spend one skill point. The rank in the AgilityText label, 0/5 to 5/5,
 * and the static SkillPoints.Agility multiplier move together, 1.05 to 1.25 in 0.05 steps.
 * SetStart rebuilds the label from the stored value when the scene starts. With no unspent points,
 * either a timed warning or a purchase prompt appears, chosen by Splash.RemoveInApps.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class Agility : MonoBehaviour
{
    public virtual void Start() => SetStart();

    public virtual void OnMouseDown()
    {
        // StartCoroutine runs AllocatePoint at once up to its first yield. Its contour check
        // therefore sees the state before SelectAgility enables AgilityContour, so a point is
        // spent only when Agility was already selected before this click.
        StartCoroutine(AllocatePoint());
        SelectAgility();
        DimGui();
        // This is set after DimGui so this control stays at half alpha even if it is itself tagged
        // UnselectedGui.
        var color = guiTexture.color;
        color.a = 0.5f;
        guiTexture.color = color;
    }

    public virtual void DimGui()
    {
        GameObject[] guis = GameObject.FindGameObjectsWithTag("UnselectedGui");
        for (int index = 0; index < guis.Length; ++index)
        {
            var color = guis[index].guiTexture.color;
            color.a = 0.25f;
            guis[index].guiTexture.color = color;
        }
    }

    public virtual void SelectAgility()
    {
        // All contours are hidden, then only AgilityContour is shown; AllocatePoint treats that
        // contour as the sign that Agility is selected.
        GameObject[] contours = GameObject.FindGameObjectsWithTag("Contour");
        for (int index = 0; index < contours.Length; ++index)
            contours[index].guiTexture.enabled = false;
        GameObject.Find("AgilityContour").guiTexture.enabled = true;
        GameObject.Find("MoveName").guiText.text = "Agility";
        GameObject.Find("Description").guiText.text = "Modification to the wings and tail allows you to move \nfaster horizontally and vertically.";
        GameObject.Find("Controls").guiText.text = "5% upgrade each point.";
        GameObject.Find("Requirements").guiText.enabled = false;
    }

    public virtual IEnumerator AllocatePoint()
    {
        // Nothing happens at 5/5 or while Agility is not selected; with no unspent points a
        // failure message appears instead.
        if (GameObject.Find("AgilityContour").guiTexture.enabled == true && GameObject.Find("AgilityText").guiText.text != "5/5")
            if (SkillPoints.UnspentPoints > 0)
            {
                SkillPoints.UnspentPoints--;
                SkillPoints.PointsInBasic++;
                GameObject.Find("SkillPointSFX").audio.Play();
                // Ranks are tested from 4/5 down to 0/5 so each click advances exactly one rank;
                // tested upwards, each new label would match the next test and cascade. Example:
                // at 2/5 the first two tests fail, the third sets 3/5 and 1.15, and the later
                // tests no longer match.
                if (GameObject.Find("AgilityText").guiText.text == "4/5")
                {
                    GameObject.Find("AgilityText").guiText.text = "5/5";
                    SkillPoints.Agility = 1.25f;
                }
                if (GameObject.Find("AgilityText").guiText.text == "3/5")
                {
                    GameObject.Find("AgilityText").guiText.text = "4/5";
                    SkillPoints.Agility = 1.2f;
                }
                if (GameObject.Find("AgilityText").guiText.text == "2/5")
                {
                    GameObject.Find("AgilityText").guiText.text = "3/5";
                    SkillPoints.Agility = 1.15f;
                }
                if (GameObject.Find("AgilityText").guiText.text == "1/5")
                {
                    GameObject.Find("AgilityText").guiText.text = "2/5";
                    SkillPoints.Agility = 1.1f;
                }
                if (GameObject.Find("AgilityText").guiText.text == "0/5")
                {
                    GameObject.Find("AgilityText").guiText.text = "1/5";
                    SkillPoints.Agility = 1.05f;
                }
            }
            else if (Splash.RemoveInApps == true)
            {
                GameObject.Find("AccessDenied").audio.Play();
                GameObject.Find("BoxText").guiText.text = "Not enough Skill Points.";
                GameObject.Find("DimBackGround").guiTexture.enabled = true;
                GameObject.Find("WarningBox").guiTexture.enabled = true;
                GameObject.Find("BoxText").guiText.enabled = true;
                yield return new WaitForSeconds(1.5f);
                GameObject.Find("DimBackGround").guiTexture.enabled = false;
                GameObject.Find("WarningBox").guiTexture.enabled = false;
                GameObject.Find("BoxText").guiText.enabled = false;
            }
            else
                BringTheMoney();
    }

    public virtual void SetStart()
    {
        // Exact float equality is used here, so these literals must stay identical to the ones
        // AllocatePoint assigns. Example: a stored 1.15 gives 3/5.
        if (SkillPoints.Agility == 1.05f)
            GameObject.Find("AgilityText").guiText.text = "1/5";
        if (SkillPoints.Agility == 1.1f)
            GameObject.Find("AgilityText").guiText.text = "2/5";
        if (SkillPoints.Agility == 1.15f)
            GameObject.Find("AgilityText").guiText.text = "3/5";
        if (SkillPoints.Agility == 1.2f)
            GameObject.Find("AgilityText").guiText.text = "4/5";
        if (SkillPoints.Agility == 1.25f)
            GameObject.Find("AgilityText").guiText.text = "5/5";
        // Any other stored value leaves the scene's label as it is; if it still reads 0/5, the
        // multiplier is reset to 1.
        if (GameObject.Find("AgilityText").guiText.text == "0/5")
            SkillPoints.Agility = 1;
    }

    public virtual void BringTheMoney()
    {
        GameObject.Find("AccessDenied").audio.Play();
        GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
        GameObject.Find("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
        GameObject.Find("UpgradeAircraft").guiText.enabled = true;
        GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
        GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
        GameObject.Find("MoneyBuy").guiTexture.enabled = true;
        var buyColor = GameObject.Find("MoneyBuy").guiTexture.color;
        buyColor.a = 0.5f;
        GameObject.Find("MoneyBuy").guiTexture.color = buyColor;
        GameObject.Find("Cancel").guiTexture.enabled = true;
        var cancelColor = GameObject.Find("Cancel").guiTexture.color;
        cancelColor.a = 0.25f;
        GameObject.Find("Cancel").guiTexture.color = cancelColor;
        GameObject.Find("DimBackGround").guiTexture.enabled = true;
    }
}
