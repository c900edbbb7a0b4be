/*
 * Runs the acceleration-upgrade shop for whichever aircraft is on show. Every frame it finds the
 * spawned aircraft clone by name and reads that aircraft's static acceleration level. From that
 * level it sets the shared price and multiplier, the level label, the bar width and the marker
 * line position. A mouse press on this object buys one level for each aircraft clone found, if
 * that aircraft is unlocked and Earnings.TotalEarnings covers the price Update last set; otherwise
 * it shows a timed message box or a dialog offering to buy money. Levels run from 1 to 4, level 4
 * sets the price to 0 and the label to "Max Level", and all state is static, so every instance
 * shares it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AccelerationBuy : MonoBehaviour {

/// <summary>
/// Price of the next acceleration level for the aircraft last handled in Update. A Levels method
/// rewrites it every frame and sets it to 0 once that aircraft is at level 4.
/// BuyAccelerationUpgrade compares Earnings.TotalEarnings against it and the Upgrade methods
/// subtract it, so a purchase charges whatever the latest frame priced.
/// </summary>
public static int UpgradeAccelerationCost;

/// <summary>
/// One static level per aircraft, starting at 1. The Upgrade methods raise it one step at a time up
/// to 4, which every Levels method treats as the maximum, and nothing in this class lowers it.
/// Being static, each value is shared by all instances and lasts for the life of the process, but
/// this class does not save it. A value outside 1 to 4 matches no branch, so the previous price,
/// multiplier and bar stay in place.
/// </summary>
public static int SpitFireAccelerationLevel = 1;
public static int P38AccelerationLevel = 1;
public static int A10AccelerationLevel = 1;
public static int HarrierAccelerationLevel = 1;
public static int F14AccelerationLevel = 1;
public static int F16AccelerationLevel = 1;
public static int F22AccelerationLevel = 1;
public static int S37AccelerationLevel = 1;
public static int StealthFighterAccelerationLevel = 1;
public static int K57AccelerationLevel = 1;
public static int Mig29AccelerationLevel = 1;
public static int V45AccelerationLevel = 1;
public static int DroneAccelerationLevel = 1;
public static int DestroyerAccelerationLevel = 1;
public static int BiPlaneAccelerationLevel = 1;
public static int ApacheAccelerationLevel = 1;

/// <summary>
/// Speed multiplier for the current level of the aircraft last handled in Update, for example 1.14
/// for SpitFire at level 1 and 2.00 for StealthFighter at level 4. This class only writes it, and
/// like the price it reflects whichever clone was processed last in the frame.
/// </summary>
public static float AccelerationUpgrade = 1;

/// <summary>
/// Found once in Start and used only by the money dialog in BringTheMoney. It stays null if no
/// object named PlaneUpgradesConsoleControls existed when Start ran.
/// </summary>
private PlaneUpgradesConsoleControls ConsoleControlsRef;

public void Start () {

// Find runs twice here, once for the null test and once to fetch the component. Without the test,
// a missing object would throw instead of leaving the reference unset.
if (GameObject.Find("PlaneUpgradesConsoleControls") != null)
ConsoleControlsRef = GameObject.Find("PlaneUpgradesConsoleControls").GetComponent<PlaneUpgradesConsoleControls>();

}

/// <summary>
/// Each frame, every block whose clone is present refreshes the shared price, multiplier, label,
/// bar and line. The blocks are not exclusive: if several clones exist at once, each runs in this
/// order and the one lower in the list leaves its values behind. Every check calls GameObject.Find,
/// which searches the active objects by name.
/// </summary>
public void Update () {

// Names must match exactly, including the "(Clone)" suffix Unity gives objects created with
// Instantiate. An object under any other name skips its block here and in BuyAccelerationUpgrade.
if(GameObject.Find("SpitFire(Clone)") != null)
SpitFireAccelerationLevels();

if(GameObject.Find("P38(Clone)") != null)
P38AccelerationLevels();

if(GameObject.Find("A10(Clone)") != null)
A10AccelerationLevels();

if(GameObject.Find("Harrier(Clone)") != null)
HarrierAccelerationLevels();

if(GameObject.Find("F14(Clone)") != null)
F14AccelerationLevels();

if(GameObject.Find("F16(Clone)") != null)
F16AccelerationLevels();

if(GameObject.Find("F22(Clone)") != null)
F22AccelerationLevels();

if(GameObject.Find("S37(Clone)") != null)
S37AccelerationLevels();

if(GameObject.Find("StealthFighter(Clone)") != null)
StealthFighterAccelerationLevels();

// The searched name is "K57_Fazer(Clone)", not one formed from the K57 field name;
// BuyAccelerationUpgrade uses the same string.
if(GameObject.Find("K57_Fazer(Clone)") != null)
K57AccelerationLevels();

// The searched name is "Migg29(Clone)" as written, while the methods and fields use Mig29; both
// lookups in this class use this exact string.
if(GameObject.Find("Migg29(Clone)") != null)
Mig29AccelerationLevels();

if(GameObject.Find("V45(Clone)") != null)
V45AccelerationLevels();

if(GameObject.Find("Drone(Clone)") != null)
DroneAccelerationLevels();

if(GameObject.Find("Destroyer(Clone)") != null)
DestroyerAccelerationLevels();

if(GameObject.Find("BiPlane(Clone)") != null)
BiPlaneAccelerationLevels();

if(GameObject.Find("Apache(Clone)") != null)
ApacheAccelerationLevels();

// Runs after the Levels calls, so the label shows the price just set in this frame. The test
// relies on Unity's conversion of a found object to true. "N0" adds group separators with no
// decimals, so 132850 prints as "$132,850" under an English culture and a maxed aircraft shows
// "$0".
if (GameObject.Find("AccelerationCost"))
GameObject.Find("AccelerationCost").guiText.text = "$" + UpgradeAccelerationCost.ToString("N0");


}

/// <summary>
/// Unity calls this when the mouse button goes down over this object's collider or GUI element.
/// </summary>
public void OnMouseDown() 
{
BuyAccelerationUpgrade();
}

/// <summary>
/// For each present clone the outcome is one of three: a purchase through the matching Upgrade
/// method, the not-enough-money path in BringTheMoney, or the locked message in PlaneIsLocked. No
/// block is skipped because an earlier one ran. The balance check uses the price from the last
/// Update, which, when several clones exist, belongs to the last one in Update's order.
/// </summary>
public void BuyAccelerationUpgrade ()
{

// Closes any confirmation or money dialog left open by an earlier click before a new result is
// shown; BringTheMoney may reopen the same elements straight after.
RemoveConfirmationScreen();

// SpitFire has no lock-flag check, so it always goes straight to the balance test. At level 4 the
// price is 0, so the test passes whenever the balance is not negative, and UpgradeSpitFire then
// only plays its sound.
if(GameObject.Find("SpitFire(Clone)") != null)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeSpitFire();
else
StartCoroutine(BringTheMoney());

// These nested ifs have no braces. The first else pairs with the balance test and the second with
// the lock test, so a missing clone does nothing, a locked one shows PlaneIsLocked, and an
// unlocked one either buys or shows BringTheMoney. Inserting a statement or brace in the wrong
// place would change which if each else belongs to.
if(GameObject.Find("P38(Clone)") != null)
if(!LevelProgressButton.IsP38Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeP38();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

// Same three-way shape as the P38 block, keyed on LevelProgressButton.IsA10Locked. For example,
// with the A10 unlocked at level 1 and a balance of 100,000, the price 115750 is not covered and
// BringTheMoney runs.
if(GameObject.Find("A10(Clone)") != null)
if(!LevelProgressButton.IsA10Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeA10();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("Harrier(Clone)") != null)
if(!LevelProgressButton.IsHarrierLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeHarrier();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("F14(Clone)") != null)
if(!LevelProgressButton.IsF14Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeF14();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("F16(Clone)") != null)
if(!LevelProgressButton.IsF16Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeF16();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("F22(Clone)") != null)
if(!LevelProgressButton.IsF22Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeF22();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("S37(Clone)") != null)
if(!LevelProgressButton.IsS37Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeS37();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("StealthFighter(Clone)") != null)
if(!LevelProgressButton.IsStealthFighterLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeStealthFighter();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

// Uses the "K57_Fazer(Clone)" name from Update together with the IsK57Locked flag.
if(GameObject.Find("K57_Fazer(Clone)") != null)
if(!LevelProgressButton.IsK57Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeK57();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

// Uses "Migg29(Clone)" with the IsMig29Locked flag, matching Update's lookup.
if(GameObject.Find("Migg29(Clone)") != null)
if(!LevelProgressButton.IsMig29Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeMig29();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("V45(Clone)") != null)
if(!LevelProgressButton.IsV45Locked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeV45();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("Drone(Clone)") != null)
if(!LevelProgressButton.IsDroneLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeDrone();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("Destroyer(Clone)") != null)
if(!LevelProgressButton.IsDestroyerLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeDestroyer();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

if(GameObject.Find("BiPlane(Clone)") != null)
if(!LevelProgressButton.IsBiPlaneLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeBiPlane();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());

// Last block; like the others, it runs even when an earlier block already bought an upgrade in
// this same click.
if(GameObject.Find("Apache(Clone)") != null)
if(!LevelProgressButton.IsApacheLocked)
if (Earnings.TotalEarnings >= UpgradeAccelerationCost) 
UpgradeApache();
else
StartCoroutine(BringTheMoney());
else
StartCoroutine(PlaneIsLocked());


}

/// <summary>
/// Maps SpitFire's stored level to its price, multiplier, label, bar width and line position.
/// Across the three paid steps, SpitFire costs 132850 + 240650 + 514362 = 887862 in total.
/// </summary>
public void SpitFireAccelerationLevels()
{

//SpitFire Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $132,850
//Level Two = Cost = $240,650
//Level Three = Cost = $514,362

if (SpitFireAccelerationLevel == 1)
{
// The price set at a level is what buying the next level costs. At level 1 a purchase charges
// 132850, and the following frame shows level 2 with multiplier 1.28.
UpgradeAccelerationCost = 132850;
AccelerationUpgrade = 1.14f;

// No null checks guard these lookups. Objects named AccelerationLevels, AccelerationBar and
// AccelerationUpgradeLine must exist whenever a SpitFire clone does, or this call throws a
// NullReferenceException every frame.
GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// Integer division, because both operands are int, so the width drops any fraction: 1024 / 8 =
// 128, but 1366 / 8 = 170 rather than 170.75. The float divisors at the other levels keep the
// fraction.
int barWidth = Screen.width / 8;
// pixelInset is a Rect struct returned by value, so it is copied, edited and assigned back.
// Changing a field on the property directly does not compile in C#, and editing the copy without
// assigning it would change nothing on screen.
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On a 1024-pixel screen the line sits at 1024 / 3.4532 ≈ 296.5, then about 328.5 and 360.5 at the
// next levels. That is the same 32 pixels per level the bar width gains (128, 160, 192).
float lineX = Screen.width / 3.4532f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

// Each level is its own if rather than else-if; since no block changes SpitFireAccelerationLevel,
// at most one block matches per call.
if (SpitFireAccelerationLevel == 2)
{
UpgradeAccelerationCost = 240650;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 6.4f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.1168f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (SpitFireAccelerationLevel == 3)
{
UpgradeAccelerationCost = 514362;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 5.333f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.8402f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

// Level 4 is the cap: the price becomes 0, so the cost label reads "$0" and a purchase subtracts
// nothing. The bar widens one more step, to about 224 pixels at a width of 1024.
if (SpitFireAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 4.571f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

// The line keeps its level 3 position here while the bar grows, so at the cap it no longer moves
// with the bar.
float lineX4 = Screen.width / 2.8402f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}
}

/// <summary>
/// Same structure as SpitFireAccelerationLevels with P38 prices and a lower starting multiplier of
/// 1.00; the three purchases total 126450 + 245650 + 508550 = 880650.
/// </summary>
public void P38AccelerationLevels()
{
//P38 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $126,450
//Level Two = Cost = $245,650
//Level Three = Cost = $508,550

if (P38AccelerationLevel == 1)
{
UpgradeAccelerationCost = 126450;
AccelerationUpgrade = 1.00f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1280-pixel screen the bar is 1280 / 10.666 ≈ 120 wide at level 1, then 160, 200 and 240 at
// levels 2 to 4. It grows by one thirty-second of the screen width per level.
float barWidth = Screen.width / 10.666f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// At levels 1 to 3 the line's x equals the bar width plus about 0.165 of the screen width. At 1280
// pixels it is about 330.7, 370.7 and 410.7, each 40 pixels further on, just as the bar grows.
float lineX = Screen.width / 3.8709f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (P38AccelerationLevel == 2)
{
UpgradeAccelerationCost = 245650;
AccelerationUpgrade = 1.14f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

// Integer division: on a 1280-pixel screen 1280 / 8 = 160 exactly, but any width not divisible by
// 8 loses its remainder here, unlike the float divisors on either side.
int barWidth2 = Screen.width / 8;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.4532f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (P38AccelerationLevel == 3)
{
UpgradeAccelerationCost = 508550;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 6.4f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 3.1168f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

// At the cap the multiplier is 1.42, the value SpitFire has at its level 3, and the price drops to
// 0.
if (P38AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 5.333f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

// Repeats the level 3 divisor 3.1168, so the line stays at about 410.7 on a 1280-pixel screen
// while the bar reaches 240.
float lineX4 = Screen.width / 3.1168f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Same pattern with A10 values. Its multiplier starts at 1.07, and its bar and line sit one
/// sixty-fourth of the screen width further than P38's at the same level.
/// </summary>
public void A10AccelerationLevels()
{
//A10 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $115,750
//Level Two = Cost = $245,350
//Level Three = Cost = $489,650

if (A10AccelerationLevel == 1)
{
// Worked purchase: with a balance of 300,000 at level 1, the test 300000 >= 115750 passes and
// UpgradeA10 leaves 184,250. The next frame prices level 2 at 245350, which that balance no longer
// covers.
UpgradeAccelerationCost = 115750;
AccelerationUpgrade = 1.07f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1920-pixel screen this gives 1920 / 9.142 ≈ 210, then 270, 330 and 390 at the higher
// levels, 60 pixels per level.
float barWidth = Screen.width / 9.142f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// Gives about 526 on a 1920-pixel screen, then 586 and 646. Level 4 reuses 2.9721, so the line
// stays at 646.
float lineX = Screen.width / 3.6501f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (A10AccelerationLevel == 2)
{
UpgradeAccelerationCost = 245350;
AccelerationUpgrade = 1.21f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 7.111f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.2764f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (A10AccelerationLevel == 3)
{
UpgradeAccelerationCost = 489650;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 5.818f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.9721f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

// At the cap the label reads "Max Level", the same text UpgradeA10 writes when it moves from level
// 3 to 4, so the label does not change between the purchase and the next frame.
if (A10AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 4.923f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.9721f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Harrier values start at multiplier 1.28 and reach 1.70 at the cap; the three purchases total
/// 145650 + 261580 + 524520 = 931750.
/// </summary>
public void HarrierAccelerationLevels()
{
//Harrier Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $145,650
//Level Two = Cost = $261,580
//Level Three = Cost = $524,520

if (HarrierAccelerationLevel == 1)
{
UpgradeAccelerationCost = 145650;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On an 800-pixel screen the bar is 800 / 6.4 = 125 wide, then 150, 175 and 200, 25 pixels per
// level.
float barWidth = Screen.width / 6.4f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On an 800-pixel screen this is about 256.7, then 281.7 and 306.7, stepping 25 pixels like the
// bar. Level 4 keeps 306.7.
float lineX = Screen.width / 3.1168f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (HarrierAccelerationLevel == 2)
{
UpgradeAccelerationCost = 261580;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 5.333f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.8402f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (HarrierAccelerationLevel == 3)
{
UpgradeAccelerationCost = 524520;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.571f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.6086f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (HarrierAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.70f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

// Integer division by 4: 800 / 4 = 200 exactly, while a 1366-pixel screen gives 341, dropping the
// .5 that a float divisor would keep.
int barWidth4 = Screen.width / 4;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.6086f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// F14 uses multipliers 1.21 to 1.63; its purchases total 128450 + 243560 + 505950 = 877960.
/// </summary>
public void F14AccelerationLevels()
{
//F14 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $128,450
//Level Two = Cost = $243,560
//Level Three = Cost = $505,950

if (F14AccelerationLevel == 1)
{
UpgradeAccelerationCost = 128450;
AccelerationUpgrade = 1.21f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1024-pixel screen: 1024 / 7.111 ≈ 144, then 176, 208 and 240 at the higher levels.
float barWidth = Screen.width / 7.111f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On a 1024-pixel screen about 312.5, then 344.5 and 376.5. Level 4 repeats 2.7195, leaving the
// line at 376.5.
float lineX = Screen.width / 3.2764f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (F14AccelerationLevel == 2)
{
UpgradeAccelerationCost = 243560;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 5.818f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.9721f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (F14AccelerationLevel == 3)
{
// The last paid step, 505950, is a little over twice the level 2 price of 243560.
UpgradeAccelerationCost = 505950;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.923f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.7195f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (F14AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.63f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 4.266f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.7195f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// F16 runs from multiplier 1.42 to 1.84; its purchases total 125460 + 265150 + 535650 = 926260.
/// </summary>
public void F16AccelerationLevels()
{
//F16 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $125,460
//Level Two = Cost = $265,150
//Level Three = Cost = $535,650

if (F16AccelerationLevel == 1)
{
UpgradeAccelerationCost = 125460;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// Across the four levels the bar is 6/32, 7/32, 8/32 and 9/32 of the screen width; on a 1024-pixel
// screen that is about 192, 224, 256 and 288.
float barWidth = Screen.width / 5.333f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 2.8402f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (F16AccelerationLevel == 2)
{
UpgradeAccelerationCost = 265150;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 4.571f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.6086f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (F16AccelerationLevel == 3)
{
UpgradeAccelerationCost = 535650;
AccelerationUpgrade = 1.70f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

// Integer division: 1366 / 4 gives 341, not 341.5. On widths divisible by 4 it matches the float
// result exactly.
int barWidth3 = Screen.width / 4;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

// 1 / 2.412 is about 0.4146 of the width, so a 1024-pixel screen puts the line near 424.5, and
// level 4 leaves it there.
float lineX3 = Screen.width / 2.412f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (F16AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.84f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 3.555f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.412f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// F22 runs from 1.49 to 1.91, each step adding 0.14; its purchases total 145950 + 269510 + 586150
/// = 1001610.
/// </summary>
public void F22AccelerationLevels()
{
//F22 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $145,950
//Level Two = Cost = $269,510
//Level Three = Cost = $586,150

if (F22AccelerationLevel == 1)
{
UpgradeAccelerationCost = 145950;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1280-pixel screen: 1280 / 4.923 ≈ 260, then 300, about 340.1 and 380.
float barWidth = Screen.width / 4.923f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On a 1280-pixel screen about 470.7, 510.7 and 550.7, 40 pixels apart; the cap keeps 550.7.
float lineX = Screen.width / 2.7195f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (F22AccelerationLevel == 2)
{
UpgradeAccelerationCost = 269510;
AccelerationUpgrade = 1.63f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 4.266f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.5065f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (F22AccelerationLevel == 3)
{
UpgradeAccelerationCost = 586150;
AccelerationUpgrade = 1.77f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 3.764f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.3244f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (F22AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
// The cap multiplier 1.91 is 0.14 above level 3, and the 3.368 divisor makes the bar 9.5/32 of the
// width.
AccelerationUpgrade = 1.91f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 3.368f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.3244f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// S37 multipliers run from 1.35 to 1.77. Its three purchases total 170150 + 278350 + 584560 =
/// 1033060, the largest sum in this class, shared with Mig29.
/// </summary>
public void S37AccelerationLevels()
{
//S37 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $170,150
//Level Two = Cost = $278,350
//Level Three = Cost = $584,560

if (S37AccelerationLevel == 1)
{
UpgradeAccelerationCost = 170150;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// The bar takes 5.5/32 of the width at level 1 (about 176 on a 1024-pixel screen). It gains 32
// pixels per level there, reaching about 272 at the cap.
float barWidth = Screen.width / 5.818f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// The line is at about 344.5, 376.5 and 408.5 on a 1024-pixel screen; the cap reuses 2.5065.
float lineX = Screen.width / 2.9721f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (S37AccelerationLevel == 2)
{
UpgradeAccelerationCost = 278350;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 4.923f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.7195f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (S37AccelerationLevel == 3)
{
UpgradeAccelerationCost = 584560;
AccelerationUpgrade = 1.63f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.266f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.5065f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (S37AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.77f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 3.764f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.5065f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// StealthFighter has the highest values here: multiplier 1.56 at level 1 and 2.00 at the cap. Its
/// last step adds 0.16 rather than the 0.14 of its other steps, while the bar still grows by one
/// thirty-second of the width.
/// </summary>
public void StealthFighterAccelerationLevels()
{
//Stealth Fighter Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $145,310
//Level Two = Cost = $269,450
//Level Three = Cost = $572,850

if (StealthFighterAccelerationLevel == 1)
{
UpgradeAccelerationCost = 145310;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1920-pixel screen: 1920 / 4.571 ≈ 420, then 480, about 540.1 and 600.
float barWidth = Screen.width / 4.571f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On a 1920-pixel screen about 736, then 796 and 856, 60 pixels apart; level 4 repeats 2.2429.
float lineX = Screen.width / 2.6086f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (StealthFighterAccelerationLevel == 2)
{
UpgradeAccelerationCost = 269450;
AccelerationUpgrade = 1.70f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

// Integer division: 1920 / 4 = 480 exactly, while a 1366-pixel screen would give 341.
int barWidth2 = Screen.width / 4;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.412f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (StealthFighterAccelerationLevel == 3)
{
UpgradeAccelerationCost = 572850;
AccelerationUpgrade = 1.84f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 =  Screen.width / 3.555f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.2429f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (StealthFighterAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 2.00f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

// A divisor of 3.200 gives exactly 10/32 of the width, the widest bar any aircraft reaches in this
// class: 600 pixels on a 1920-pixel screen.
float barWidth4 =  Screen.width / 3.200f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.2429f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Identical prices, multipliers, bar widths and line positions to F14AccelerationLevels, reading
/// K57AccelerationLevel instead.
/// </summary>
public void K57AccelerationLevels()
{
//K57 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $128,450
//Level Two = Cost = $243,560
//Level Three = Cost = $505,950

if (K57AccelerationLevel == 1)
{
// A K57 at level 1 therefore charges 128450 and moves to multiplier 1.35, exactly as an F14 would.
UpgradeAccelerationCost = 128450;
AccelerationUpgrade = 1.21f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1280-pixel screen the bar is about 180, 220, 260 and 300 pixels across the four levels.
float barWidth = Screen.width / 7.111f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 3.2764f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (K57AccelerationLevel == 2)
{
UpgradeAccelerationCost = 243560;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 5.818f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.9721f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (K57AccelerationLevel == 3)
{
UpgradeAccelerationCost = 505950;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.923f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.7195f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (K57AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.63f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 4.266f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.7195f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Identical values to S37AccelerationLevels, driven by Mig29AccelerationLevel; Update reaches it
/// through the "Migg29(Clone)" lookup.
/// </summary>
public void Mig29AccelerationLevels()
{
//Mig29 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $170,150
//Level Two = Cost = $278,350
//Level Three = Cost = $584,560

if (Mig29AccelerationLevel == 1)
{
UpgradeAccelerationCost = 170150;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On an 800-pixel screen the bar is about 137.5, then 162.5, 187.5 and 212.5.
float barWidth = Screen.width / 5.818f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On an 800-pixel screen the line is at about 269.2, 294.2 and 319.2, and the cap keeps 319.2.
float lineX = Screen.width / 2.9721f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (Mig29AccelerationLevel == 2)
{
UpgradeAccelerationCost = 278350;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 4.923f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.7195f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (Mig29AccelerationLevel == 3)
{
UpgradeAccelerationCost = 584560;
AccelerationUpgrade = 1.63f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.266f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.5065f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (Mig29AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.77f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 3.764f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.5065f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Identical values to P38AccelerationLevels, read from V45AccelerationLevel.
/// </summary>
public void V45AccelerationLevels()
{
//V45 Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $126,450
//Level Two = Cost = $245,650
//Level Three = Cost = $508,550

if (V45AccelerationLevel == 1)
{
UpgradeAccelerationCost = 126450;
AccelerationUpgrade = 1.00f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1920-pixel screen the bar is about 180, then 240, 300 and 360.
float barWidth = Screen.width / 10.666f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

// On a 1920-pixel screen the line is at about 496, 556 and 616, and the cap stays at 616.
float lineX = Screen.width / 3.8709f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (V45AccelerationLevel == 2)
{
UpgradeAccelerationCost = 245650;
AccelerationUpgrade = 1.14f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

// Integer division again; 1920 / 8 = 240 with no remainder to lose.
int barWidth2 = Screen.width / 8;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.4532f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (V45AccelerationLevel == 3)
{
UpgradeAccelerationCost = 508550;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 6.4f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 3.1168f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (V45AccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 5.333f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 3.1168f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Identical values to A10AccelerationLevels, read from DroneAccelerationLevel.
/// </summary>
public void DroneAccelerationLevels()
{
//Drone Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $115,750
//Level Two = Cost = $245,350
//Level Three = Cost = $489,650

if (DroneAccelerationLevel == 1)
{
// Level 1 charges 115750, tied with A10 for the cheapest first step in this class.
UpgradeAccelerationCost = 115750;
AccelerationUpgrade = 1.07f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On an 800-pixel screen the bar is about 87.5, 112.5, 137.5 and 162.5 across the levels.
float barWidth = Screen.width / 9.142f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 3.6501f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (DroneAccelerationLevel == 2)
{
UpgradeAccelerationCost = 245350;
AccelerationUpgrade = 1.21f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 7.111f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.2764f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (DroneAccelerationLevel == 3)
{
UpgradeAccelerationCost = 489650;
AccelerationUpgrade = 1.35f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 5.818f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.9721f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (DroneAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.49f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 4.923f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.9721f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Same multipliers, bar widths and line positions as HarrierAccelerationLevels, but dearer at
/// every step: 170650, 281580 and 552520, totalling 1004750.
/// </summary>
public void DestroyerAccelerationLevels()
{
//Destroyer Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $170,650
//Level Two = Cost = $281,580
//Level Three = Cost = $552,520

if (DestroyerAccelerationLevel == 1)
{
UpgradeAccelerationCost = 170650;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

// On a 1280-pixel screen the bar is 200, then about 240, 280 and 320.
float barWidth = Screen.width / 6.4f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 3.1168f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (DestroyerAccelerationLevel == 2)
{
UpgradeAccelerationCost = 281580;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 5.333f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.8402f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (DestroyerAccelerationLevel == 3)
{
UpgradeAccelerationCost = 552520;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.571f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.6086f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (DestroyerAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.70f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

// Integer division by 4, so on a 1366-pixel screen the cap bar is 341 wide.
int barWidth4 = Screen.width / 4;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 2.6086f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Same multipliers, widths and line positions as P38AccelerationLevels with cheaper prices of
/// 146450, 235550 and 465550. These total 847550, the lowest total in this class.
/// </summary>
public void BiPlaneAccelerationLevels()
{
//BiPlane Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $146,450
//Level Two = Cost = $235,550
//Level Three = Cost = $465,550

if (BiPlaneAccelerationLevel == 1)
{
// Although the BiPlane total is the lowest, its first step at 146450 costs more than P38's 126450.
UpgradeAccelerationCost = 146450;
AccelerationUpgrade = 1.00f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

float barWidth = Screen.width / 10.666f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 3.8709f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (BiPlaneAccelerationLevel == 2)
{
UpgradeAccelerationCost = 235550;
AccelerationUpgrade = 1.14f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

// Integer division; on a 1024-pixel screen the level 2 bar is 128.
int barWidth2 = Screen.width / 8;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 3.4532f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (BiPlaneAccelerationLevel == 3)
{
UpgradeAccelerationCost = 465550;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 6.4f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 3.1168f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (BiPlaneAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

float barWidth4 = Screen.width / 5.333f;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

float lineX4 = Screen.width / 3.1168f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Identical values to HarrierAccelerationLevels, read from ApacheAccelerationLevel.
/// </summary>
public void ApacheAccelerationLevels()
{
//Apache Has 3 Levels Of Acceleration Upgrades
//Level One Is Default ; Cost = $145,650
//Level Two = Cost = $261,580
//Level Three = Cost = $524,520

if (ApacheAccelerationLevel == 1)
{
// Level 1 charges 145650, and the following frame shows level 2 with multiplier 1.42.
UpgradeAccelerationCost = 145650;
AccelerationUpgrade = 1.28f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 1";

float barWidth = Screen.width / 6.4f;
var barDim = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim.width = barWidth;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim;

float lineX = Screen.width / 3.1168f;
var lineInset = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset.x = lineX;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset;
}

if (ApacheAccelerationLevel == 2)
{
UpgradeAccelerationCost = 261580;
AccelerationUpgrade = 1.42f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 2";

float barWidth2 = Screen.width / 5.333f;
var barDim2 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim2.width = barWidth2;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim2;

float lineX2 = Screen.width / 2.8402f;
var lineInset2 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset2.x = lineX2;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset2;
}

if (ApacheAccelerationLevel == 3)
{
UpgradeAccelerationCost = 524520;
AccelerationUpgrade = 1.56f;

GameObject.Find("AccelerationLevels").guiText.text = "Level 3";

float barWidth3 = Screen.width / 4.571f;
var barDim3 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim3.width = barWidth3;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim3;

float lineX3 = Screen.width / 2.6086f;
var lineInset3 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset3.x = lineX3;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset3;
}

if (ApacheAccelerationLevel == 4)
{
UpgradeAccelerationCost = 0;
AccelerationUpgrade = 1.70f;

GameObject.Find("AccelerationLevels").guiText.text = "Max Level";

// Integer division, for example 1280 / 4 = 320.
int barWidth4 = Screen.width / 4;
var barDim4 = GameObject.Find("AccelerationBar").guiTexture.pixelInset;
barDim4.width = barWidth4;
GameObject.Find("AccelerationBar").guiTexture.pixelInset = barDim4;

// The line stays at its level 3 value, about 490.7 on a 1280-pixel screen.
float lineX4 = Screen.width / 2.6086f;
var lineInset4 = GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset;
lineInset4.x = lineX4;
GameObject.Find("AccelerationUpgradeLine").guiTexture.pixelInset = lineInset4;
}

}

/// <summary>
/// Buys one SpitFire level: it plays the purchase sound, raises the level, updates the label at
/// once and subtracts the price set by the last Update. The next Update then prices the new level.
/// </summary>
public void UpgradeSpitFire()
{
// The sound plays before any level check, so a click on a maxed aircraft still plays it even
// though no branch below runs.
GameObject.Find("Buy").audio.Play();

// Checked from the highest level down so only one step happens per call. Testing level 1 first
// would raise it to 2, then the level 2 test would match and raise it to 3, and so on, charging
// the same price up to three times.
if (SpitFireAccelerationLevel == 3)
{
SpitFireAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
// The amount charged is the level 3 price set by the last Update (514362), not a value looked up
// here. A frame must have run SpitFireAccelerationLevels since the previous purchase for the
// charge to match the level.
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (SpitFireAccelerationLevel == 2)
{
SpitFireAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (SpitFireAccelerationLevel == 1)
{
// Worked case: at level 1 with a balance of 200,000, only this block runs. The level becomes 2,
// the label reads "Level 2" and the balance falls to 67,150.
SpitFireAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Same one-step upgrade for P38, reached only when IsP38Locked is false and the balance covers the
/// price.
/// </summary>
public void UpgradeP38()
{
GameObject.Find("Buy").audio.Play();

if (P38AccelerationLevel == 3)
{
// Going from 3 to 4 charges 508550, and the next frame shows multiplier 1.42 with a price of 0.
P38AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (P38AccelerationLevel == 2)
{
P38AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (P38AccelerationLevel == 1)
{
P38AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Same descending checks for A10; the level changes only here, by one per call.
/// </summary>
public void UpgradeA10()
{
GameObject.Find("Buy").audio.Play();

if (A10AccelerationLevel == 3)
{
A10AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
// Follows straight after the previous block: once that block has moved 3 to 4, this test no longer
// matches, which is what keeps the descending order to a single step.
if (A10AccelerationLevel == 2)
{
A10AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (A10AccelerationLevel == 1)
{
A10AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Harrier upgrade; from level 2 it charges 261580 and moves to level 3.
/// </summary>
public void UpgradeHarrier()
{
GameObject.Find("Buy").audio.Play();

if (HarrierAccelerationLevel == 3)
{
HarrierAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (HarrierAccelerationLevel == 2)
{
HarrierAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (HarrierAccelerationLevel == 1)
{
HarrierAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// F14 upgrade; a level 1 F14 with exactly 128,450 passes the &gt;= test and ends with a balance of
/// 0.
/// </summary>
public void UpgradeF14()
{
GameObject.Find("Buy").audio.Play();

if (F14AccelerationLevel == 3)
{
F14AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F14AccelerationLevel == 2)
{
F14AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F14AccelerationLevel == 1)
{
F14AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}
/// <summary>
/// F16 upgrade; at level 3 the price is 535650, and afterwards the next frame sets the multiplier
/// to 1.84.
/// </summary>
public void UpgradeF16()
{
GameObject.Find("Buy").audio.Play();

if (F16AccelerationLevel == 3)
{
F16AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F16AccelerationLevel == 2)
{
F16AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F16AccelerationLevel == 1)
{
F16AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// F22 upgrade; the 3-to-4 step charges 586150.
/// </summary>
public void UpgradeF22()
{
GameObject.Find("Buy").audio.Play();

if (F22AccelerationLevel == 3)
{
F22AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F22AccelerationLevel == 2)
{
F22AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (F22AccelerationLevel == 1)
{
F22AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// S37 upgrade; from level 1 it charges 170150.
/// </summary>
public void UpgradeS37()
{
GameObject.Find("Buy").audio.Play();

if (S37AccelerationLevel == 3)
{
S37AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (S37AccelerationLevel == 2)
{
S37AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (S37AccelerationLevel == 1)
{
S37AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// StealthFighter upgrade; the 3-to-4 step charges 572850, and the next frame sets the multiplier
/// to 2.00.
/// </summary>
public void UpgradeStealthFighter()
{
GameObject.Find("Buy").audio.Play();

if (StealthFighterAccelerationLevel == 3)
{
StealthFighterAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (StealthFighterAccelerationLevel == 2)
{
StealthFighterAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (StealthFighterAccelerationLevel == 1)
{
StealthFighterAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// K57 upgrade, charging the same amounts as UpgradeF14 at each level.
/// </summary>
public void UpgradeK57()
{
GameObject.Find("Buy").audio.Play();

if (K57AccelerationLevel == 3)
{
K57AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (K57AccelerationLevel == 2)
{
K57AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (K57AccelerationLevel == 1)
{
K57AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Mig29 upgrade, charging the same amounts as UpgradeS37 at each level.
/// </summary>
public void UpgradeMig29()
{
GameObject.Find("Buy").audio.Play();

if (Mig29AccelerationLevel == 3)
{
Mig29AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (Mig29AccelerationLevel == 2)
{
Mig29AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (Mig29AccelerationLevel == 1)
{
Mig29AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// V45 upgrade, charging the same amounts as UpgradeP38 at each level.
/// </summary>
public void UpgradeV45()
{
GameObject.Find("Buy").audio.Play();

if (V45AccelerationLevel == 3)
{
V45AccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (V45AccelerationLevel == 2)
{
V45AccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (V45AccelerationLevel == 1)
{
V45AccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Drone upgrade, charging the same amounts as UpgradeA10 at each level.
/// </summary>
public void UpgradeDrone()
{
GameObject.Find("Buy").audio.Play();

if (DroneAccelerationLevel == 3)
{
DroneAccelerationLevel= 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (DroneAccelerationLevel == 2)
{
DroneAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (DroneAccelerationLevel == 1)
{
DroneAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Destroyer upgrade; from level 1 it charges 170650.
/// </summary>
public void UpgradeDestroyer()
{
GameObject.Find("Buy").audio.Play();

if (DestroyerAccelerationLevel == 3)
{
DestroyerAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (DestroyerAccelerationLevel == 2)
{
DestroyerAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (DestroyerAccelerationLevel == 1)
{
DestroyerAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// BiPlane upgrade; from level 1 it charges 146450.
/// </summary>
public void UpgradeBiPlane()
{
GameObject.Find("Buy").audio.Play();

if (BiPlaneAccelerationLevel == 3)
{
BiPlaneAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (BiPlaneAccelerationLevel == 2)
{
BiPlaneAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (BiPlaneAccelerationLevel == 1)
{
BiPlaneAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Last of the per-aircraft upgrades. Like the rest, it only plays the sound when
/// ApacheAccelerationLevel is already 4 or outside 1 to 3.
/// </summary>
public void UpgradeApache()
{
GameObject.Find("Buy").audio.Play();

if (ApacheAccelerationLevel == 3)
{
ApacheAccelerationLevel = 4;
GameObject.Find("AccelerationLevels").guiText.text = "Max Level";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (ApacheAccelerationLevel == 2)
{
ApacheAccelerationLevel = 3;
GameObject.Find("AccelerationLevels").guiText.text = "Level 3";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}

if (ApacheAccelerationLevel == 1)
{
ApacheAccelerationLevel = 2;
GameObject.Find("AccelerationLevels").guiText.text = "Level 2";
Earnings.TotalEarnings -= UpgradeAccelerationCost;
}
}

/// <summary>
/// Coroutine started when the balance is short. With Splash.RemoveInApps true it shows a plain
/// message for 1.5 seconds; otherwise it opens the dialog offering to buy money and leaves it open.
/// The offer branch reaches no yield, so all of it runs inside the StartCoroutine call before
/// BuyAccelerationUpgrade moves on.
/// </summary>
public IEnumerator BringTheMoney()
{
if (Splash.RemoveInApps == true)
{
GameObject.Find("AccessDenied").audio.Play();
// Box and BoxText form the same timed message that PlaneIsLocked uses, with different text.
GameObject.Find("BoxText").guiText.text = "Not enough money.";
GameObject.Find("Box").guiTexture.enabled = true;
GameObject.Find("BoxText").guiText.enabled = true;
GameObject.Find("DimBackGround").guiTexture.enabled = true;
// WaitForSeconds counts scaled game time, so the box stays up for 1.5 seconds of game time; the
// rest of BuyAccelerationUpgrade has already finished by then.
yield return new WaitForSeconds(1.5f);
GameObject.Find("Box").guiTexture.enabled = false;
GameObject.Find("BoxText").guiText.enabled = false;
GameObject.Find("DimBackGround").guiTexture.enabled = false;
}
else
{
GameObject.Find("AccessDenied").audio.Play();
// These elements stay visible until something hides them; RemoveConfirmationScreen, at the start
// of the next purchase click, hides the same set.
GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
GameObject.Find("UpgradeAircraft").guiText.enabled = true;
GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money " + "\nto purchase this upgrade. " + "\n\nWould you like to buy some?";
GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
GameObject.Find("MoneyBuy").guiTexture.enabled = true;
GameObject.Find("Cancel").guiTexture.enabled = true;
GameObject.Find("DimBackGround").guiTexture.enabled = true;

// Uses the reference found in Start with no null check, so this branch throws if no
// PlaneUpgradesConsoleControls object existed then.
ConsoleControlsRef.DimGui();
ConsoleControlsRef.DimComfirmation();

ConsoleControlsRef.SetStart();

// Color is a struct, so it is copied, given alpha 0.5 and assigned back to fade the bar behind the
// dialog; this class never raises the alpha again.
Color color = GameObject.Find("AccelerationBar").guiTexture.color;
color.a = 0.5f;
GameObject.Find("AccelerationBar").guiTexture.color = color;
}
}

/// <summary>
/// Shows the locked message for 1.5 seconds. Because this is a coroutine, BuyAccelerationUpgrade
/// continues at once and further clicks can start more copies; the first copy to finish hides the
/// shared box even if a later copy started after it.
/// </summary>
public IEnumerator PlaneIsLocked()
{
GameObject.Find("AccessDenied").audio.Play();
GameObject.Find("BoxText").guiText.text =  "This aircraft is locked.";
GameObject.Find("Box").guiTexture.enabled = true;
GameObject.Find("BoxText").guiText.enabled = true;
GameObject.Find("AccessDenied").audio.Play();
GameObject.Find("DimBackGround").guiTexture.enabled = true;
yield return new WaitForSeconds(1.5f);
GameObject.Find("Box").guiTexture.enabled = false;
GameObject.Find("BoxText").guiText.enabled = false;
GameObject.Find("DimBackGround").guiTexture.enabled = false;
}

/// <summary>
/// This hides every element of the upgrade confirmation dialog, including the buy buttons for
/// handling and top speed and MoneyBuy, so no other upgrade prompt stays visible.
/// </summary>
public void RemoveConfirmationScreen()
{
// All ten lookups here are unguarded, so each named object must exist whenever a purchase is
// attempted. Otherwise the first missing one throws, and the purchase checks that follow in
// BuyAccelerationUpgrade never run.
GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
GameObject.Find("MoneyBuy").guiTexture.enabled = false;
GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
GameObject.Find("Cancel").guiTexture.enabled = false;
GameObject.Find("DimBackGround").guiTexture.enabled = false;
GameObject.Find("HandlingBuy").guiTexture.enabled = false;
GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
GameObject.Find("UpgradeAircraft").guiText.enabled = false;
GameObject.Find("UpgradeCost").guiText.enabled = false;

}
}
