/*
 * Runs the top-speed upgrade shop for whichever aircraft clone is present in the scene, keeping
 * one static level from 1 to 4 for each aircraft type. Every frame, Update looks up each known
 * clone by name and, for each one found, calls that aircraft's level method, which writes the
 * shared UpgradeTopSpeedCost and TopSpeedUpgrade values and redraws the level label, the
 * TopSpeedBar width and the TopSpeedUpgradeLine position; Update then prints the cost. A click
 * goes through OnMouseDown to BuyTopSpeedUpgrade, which weighs the lock flag and
 * Earnings.TotalEarnings against the cost that Update computed earlier. It then either calls the
 * aircraft's Upgrade method or starts a coroutine that shows a not-enough-money or locked message.
 * An Upgrade method raises the level by one and deducts the cost, and the next Update shows the
 * new level's values.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TopSpeedBuy : MonoBehaviour {
	/// <summary>
	/// Price of the next top-speed level for the aircraft that Update handled last. It is one field
	/// shared by every aircraft, so when several clones are present, the later one in Update's
	/// order decides the value. It is 0 at Max Level, so the affordability test in
	/// BuyTopSpeedUpgrade passes there whenever earnings are not negative.
	/// </summary>
	[System.NonSerialized]
	public static  int UpgradeTopSpeedCost;
	/// <summary>
	/// Filled once in Start from the object named PlaneUpgradesConsoleControls. Only the offer
	/// branch of BringTheMoney uses it, to dim the rest of the console while the purchase prompt is
	/// open.
	/// </summary>
	private  PlaneUpgradesConsoleControls ConsoleControlsRef;
	
	/// <summary>
	/// Level for one aircraft type: 1 to 3 are buyable levels and 4 is Max Level. The matching
	/// level method reads it every frame, and only the matching Upgrade method raises it. Being
	/// static, it is shared by every instance of this component and keeps its value across scene
	/// loads for as long as the program runs, starting at 1 on each run. A value outside 1 to 4
	/// matches no branch in either method, so nothing is drawn or bought for it.
	/// </summary>
	[System.NonSerialized]
	public static  int SpitFireTopSpeedLevel = 1;
	
	/// <summary>
	/// This field and the ones below follow the same 1-to-4 scheme, one per aircraft. Each is
	/// paired with a clone name in Update and BuyTopSpeedUpgrade. K57TopSpeedLevel pairs with the
	/// object K57_Fazer(Clone), and Mig29TopSpeedLevel pairs with Migg29(Clone).
	/// </summary>
	[System.NonSerialized]
	public static  int P38TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int A10TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int HarrierTopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int F14TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int F16TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int F22TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int S37TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int StealthFighterTopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int K57TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int Mig29TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int V45TopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int DroneTopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int DestroyerTopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int BiPlaneTopSpeedLevel = 1;
	
	[System.NonSerialized]
	public static  int ApacheTopSpeedLevel = 1;
	
	/// <summary>
	/// Top-speed multiplier for the level currently on show, rewritten by the level methods on
	/// every frame. It rises by about 0.111 per level, for example 1, 1.111, 1.222 and 1.333 for
	/// the SpitFire, or 1.277 up to 1.61 for the F16. Because it is public and static, code outside
	/// this component can read the multiplier of the aircraft on show.
	/// </summary>
	[System.NonSerialized]
	public static  float TopSpeedUpgrade = 1;
	
	/// <summary>
	/// Caches the console controls once, looked up by name. If that object is absent, the field
	/// stays null; of the code here, only the offer branch of BringTheMoney dereferences it.
	/// </summary>
	public virtual  void  Start (){
		if ((GameObject.Find("PlaneUpgradesConsoleControls") != null)) {
			ConsoleControlsRef = (PlaneUpgradesConsoleControls)GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof(PlaneUpgradesConsoleControls));
		}
	}
	
	/// <summary>
	/// Runs each frame and does not stop at the first match: every aircraft clone found gets its
	/// level method called, so the shared cost, multiplier and display end up holding the values of
	/// the last aircraft found in this order. The names carry the (Clone) suffix that Unity gives
	/// instantiated copies, so only spawned aircraft are matched, not prefabs or renamed objects.
	/// </summary>
	public virtual  void  Update (){
		if ((GameObject.Find("SpitFire(Clone)") != null)) {
			SpitFireTopSpeedLevels();
		}
		if ((GameObject.Find("P38(Clone)") != null)) {
			P38TopSpeedLevels();
		}
		if ((GameObject.Find("A10(Clone)") != null)) {
			A10TopSpeedLevels();
		}
		if ((GameObject.Find("Harrier(Clone)") != null)) {
			HarrierTopSpeedLevels();
		}
		if ((GameObject.Find("F14(Clone)") != null)) {
			F14TopSpeedLevels();
		}
		if ((GameObject.Find("F16(Clone)") != null)) {
			F16TopSpeedLevels();
		}
		if ((GameObject.Find("F22(Clone)") != null)) {
			F22TopSpeedLevels();
		}
		if ((GameObject.Find("S37(Clone)") != null)) {
			S37TopSpeedLevels();
		}
		if ((GameObject.Find("StealthFighter(Clone)") != null)) {
			StealthFighterTopSpeedLevels();
		}
		// The K57 level is tied to an object named K57_Fazer(Clone), not K57(Clone).
		if ((GameObject.Find("K57_Fazer(Clone)") != null)) {
			K57TopSpeedLevels();
		}
		// The Mig29 level follows an object spelled Migg29(Clone); an aircraft under any other
		// spelling leaves this level undrawn.
		if ((GameObject.Find("Migg29(Clone)") != null)) {
			Mig29TopSpeedLevels();
		}
		if ((GameObject.Find("V45(Clone)") != null)) {
			V45TopSpeedLevels();
		}
		if ((GameObject.Find("Drone(Clone)") != null)) {
			DroneTopSpeedLevels();
		}
		if ((GameObject.Find("Destroyer(Clone)") != null)) {
			DestroyerTopSpeedLevels();
		}
		if ((GameObject.Find("BiPlane(Clone)") != null)) {
			BiPlaneTopSpeedLevels();
		}
		if ((GameObject.Find("Apache(Clone)") != null)) {
			ApacheTopSpeedLevels();
		}
		// Only this label is checked for presence. The level methods above assume that
		// TopSpeedLevels, TopSpeedBar and TopSpeedUpgradeLine exist whenever an aircraft clone
		// does.
		if ((GameObject.Find("TopSpeedCost") != null)) {
			// The N0 format adds group separators and no decimals using the current culture. Under
			// an en-US culture, 125650 shows as $125,650, and the Max Level cost of 0 shows as $0.
			GameObject.Find("TopSpeedCost").guiText.text = "$" + UpgradeTopSpeedCost.ToString("N0");
		}
	}
	
	/// <summary>
	/// Unity calls this when the mouse button is pressed over this object's GUIElement or collider,
	/// so a press on this button starts the purchase path.
	/// </summary>
	public virtual  void  OnMouseDown (){
		BuyTopSpeedUpgrade();
	}
	
	/// <summary>
	/// Applies the same decision to each aircraft clone present: a locked aircraft gets the locked
	/// message; otherwise, enough money gets the upgrade and too little starts the money coroutine.
	/// The cost compared is whatever Update last wrote, which matches the aircraft's current level.
	/// With TotalEarnings at 130000 and the SpitFire at level 1 (cost 125650), the upgrade goes
	/// ahead. At level 2 (cost 245370), BringTheMoney starts instead and nothing is deducted.
	/// </summary>
	public virtual  void  BuyTopSpeedUpgrade (){
		// Runs before any outcome is shown, so a prompt left open by an earlier offer from
		// BringTheMoney, and the dim background, are hidden before a fresh result appears.
		RemoveConfirmationScreen();
		// No lock flag is consulted for the SpitFire, so money is its only gate.
		if ((GameObject.Find("SpitFire(Clone)") != null)) {
			if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
				UpgradeSpitFire();
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		// From here on, each aircraft checks its LevelProgressButton lock flag before money. A
		// locked aircraft therefore gets the locked message even when its upgrade could be
		// afforded, and its earnings are left untouched.
		if ((GameObject.Find("P38(Clone)") != null)) {
			if ((!LevelProgressButton.IsP38Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeP38();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				// PlaneIsLocked shows its box for 1.5 seconds and then hides it. Each press starts
				// its own coroutine, so two quick presses each schedule a hide.
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("A10(Clone)") != null)) {
			if ((!LevelProgressButton.IsA10Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeA10();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("Harrier(Clone)") != null)) {
			if ((!LevelProgressButton.IsHarrierLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeHarrier();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("F14(Clone)") != null)) {
			if ((!LevelProgressButton.IsF14Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeF14();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("F16(Clone)") != null)) {
			if ((!LevelProgressButton.IsF16Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeF16();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("F22(Clone)") != null)) {
			if ((!LevelProgressButton.IsF22Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeF22();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("S37(Clone)") != null)) {
			if ((!LevelProgressButton.IsS37Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeS37();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("StealthFighter(Clone)") != null)) {
			if ((!LevelProgressButton.IsStealthFighterLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeStealthFighter();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		// The lock flag IsK57Locked and UpgradeK57 go with the object named K57_Fazer(Clone).
		if ((GameObject.Find("K57_Fazer(Clone)") != null)) {
			if ((!LevelProgressButton.IsK57Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeK57();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		// The lock flag IsMig29Locked and UpgradeMig29 go with the object named Migg29(Clone).
		if ((GameObject.Find("Migg29(Clone)") != null)) {
			if ((!LevelProgressButton.IsMig29Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeMig29();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("V45(Clone)") != null)) {
			if ((!LevelProgressButton.IsV45Locked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeV45();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("Drone(Clone)") != null)) {
			if ((!LevelProgressButton.IsDroneLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeDrone();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("Destroyer(Clone)") != null)) {
			if ((!LevelProgressButton.IsDestroyerLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeDestroyer();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		if ((GameObject.Find("BiPlane(Clone)") != null)) {
			if ((!LevelProgressButton.IsBiPlaneLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeBiPlane();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
		// This is the last check, so if several clones were present, each of them would have been
		// processed in turn by this point, all against the same single cost value.
		if ((GameObject.Find("Apache(Clone)") != null)) {
			if ((!LevelProgressButton.IsApacheLocked)) {
				if ((Earnings.TotalEarnings >= UpgradeTopSpeedCost)) {
					UpgradeApache();
				}
				else
				{
					StartCoroutine(BringTheMoney());
				}
			}
			else
			{
				StartCoroutine(PlaneIsLocked());
			}
		}
	}
	
	/// <summary>
	/// Writes what the shop shows for the SpitFire's current level: next cost, multiplier, label
	/// text, bar width and line x. Across all the level methods, the bar is 3/32 of Screen.width at
	/// multiplier 1 and grows by 1/32 for each 0.111 of multiplier. The line sits 1/32 further
	/// right per level. At Max Level the bar grows once more, but the line keeps its level-3
	/// position. A level outside 1 to 4 matches no branch and leaves the previous frame's values in
	/// place.
	/// </summary>
	public virtual  void  SpitFireTopSpeedLevels (){
		if ((SpitFireTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 125650;
			TopSpeedUpgrade = 1;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			// With a Screen.width of 1280, this gives a bar of about 120 pixels, which is 3/32 of
			// the width.
			float  barWidth = (Screen.width / 10.666f);
			// Rect is a struct, so pixelInset returns a copy. Changing barInset has no effect on
			// screen until it is assigned back two lines below.
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			// On a 1280-wide screen, the line sits at about x 330.7. Each later level moves it
			// about 40 pixels further right, which is 1280/32.
			float  lineX = (Screen.width / 3.8709f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((SpitFireTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 245370;
			TopSpeedUpgrade = 1.111f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			// This is integer division: 1280/8 gives exactly 160, but 1279/8 truncates to 159
			// before the int is stored into the float width.
			int  barWidth = (Screen.width / 8);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.4532f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((SpitFireTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 495650;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((SpitFireTopSpeedLevel == 4)) {
			// A cost of 0 marks Max Level. BuyTopSpeedUpgrade's money test then passes and
			// UpgradeSpitFire runs, but no branch there matches level 4, so only the buy sound
			// plays and no money moves.
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			// Uses the same divisor as level 3, so the line stays at about 410.7 on a 1280-wide
			// screen while the bar widens to about 240.
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Starts half a step above the SpitFire: multiplier 1.055 at level 1, with a bar of 3.5/32 of
	/// the width (about 140 pixels at 1280) and the line at about 350.7. Each level then adds 0.111
	/// to the multiplier and 1/32 to the bar. Costs run 124540, 232180 and 492550, then 0 at Max
	/// Level. ApacheTopSpeedLevels holds exactly the same table.
	/// </summary>
	public virtual  void  P38TopSpeedLevels (){
		if ((P38TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 124540;
			TopSpeedUpgrade = 1.055f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 9.142f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.6501f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((P38TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 232180;
			TopSpeedUpgrade = 1.166f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 7.111f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.2764f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((P38TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 492550;
			TopSpeedUpgrade = 1.277f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 5.818f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((P38TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			// At 1280 wide, the Max Level bar is about 260 pixels, while the line stays at level
			// 3's 430.7.
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Begins where the SpitFire's level 2 sits: multiplier 1.111, a bar of 1280/8 = 160 pixels and
	/// the line at about 370.7. It ends at 1.444 with a bar of about 280 pixels and the line held
	/// at 450.7. Costs run 132560, 250950 and 510160, then 0.
	/// </summary>
	public virtual  void  A10TopSpeedLevels (){
		if ((A10TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 132560;
			TopSpeedUpgrade = 1.111f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			// Integer division again, so on a 1280-wide screen the bar is a whole 160 pixels.
			int  barWidth = (Screen.width / 8);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.4532f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((A10TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 250950;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((A10TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 510160;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((A10TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Multiplier from 1.166 to 1.499. At 1280 wide, the bar goes 180, 220, 260 and 300 pixels, and
	/// the line goes 390.7, 430.7 and 470.7, then stays at 470.7. Costs run 135950, 249620 and
	/// 512680. DroneTopSpeedLevels holds exactly the same table.
	/// </summary>
	public virtual  void  HarrierTopSpeedLevels (){
		if ((HarrierTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 135950;
			TopSpeedUpgrade = 1.166f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 7.111f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.2764f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((HarrierTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 249620;
			TopSpeedUpgrade = 1.277f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 5.818f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((HarrierTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 512680;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((HarrierTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.499f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 4.266f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Multiplier from 1.222 to 1.555, with the bar going from 200 to 320 pixels at 1280 wide.
	/// Costs run 135620, 254360 and 506840. V45TopSpeedLevels holds the same table, and
	/// DestroyerTopSpeedLevels has the same display values at other prices.
	/// </summary>
	public virtual  void  F14TopSpeedLevels (){
		if ((F14TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 135620;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F14TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 254360;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F14TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 506840;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F14TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			// Integer division by 4, so on a 1280-wide screen the Max Level bar is exactly 320
			// pixels, a quarter of the width.
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Multiplier from 1.277 to 1.61. At 1280 wide, the bar goes 220, 260, 300 and about 340
	/// pixels, and the line goes 430.7, 470.7 and 510.7. Costs run 128650, 250950 and 510840, then
	/// 0.
	/// </summary>
	public virtual  void  F16TopSpeedLevels (){
		if ((F16TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 128650;
			TopSpeedUpgrade = 1.277f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 5.818f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F16TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 250950;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F16TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 510840;
			TopSpeedUpgrade = 1.499f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.266f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.5065f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F16TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.61f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.764f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.5065f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Multiplier from 1.333 to 1.666. At 1280 wide, the bar goes 240, 280, 320 (integer division
	/// at level 3) and about 360 pixels. Costs run 136850, 221950 and 540950. Mig29TopSpeedLevels
	/// repeats every value, so a change to one table leaves the other as it was.
	/// </summary>
	public virtual  void  F22TopSpeedLevels (){
		if ((F22TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 136850;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F22TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 221950;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F22TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 540950;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.412f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((F22TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.666f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.555f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.412f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// The highest table in this component: multiplier from 1.444 to 1.777. At 1280 wide, the bar
	/// goes from about 280 to 400 pixels and the line from about 490.7 to 570.7, so at Max Level
	/// the bar covers 10/32 of the screen. Costs run 185950, 275960 and 580450.
	/// </summary>
	public virtual  void  S37TopSpeedLevels (){
		if ((S37TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 185950;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((S37TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 275960;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			// Integer division by 4, so on a 1280-wide screen the level-2 bar is exactly 320
			// pixels.
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.412f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((S37TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 580450;
			TopSpeedUpgrade = 1.666f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 3.555f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.2429f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((S37TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.777f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.2f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.2429f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Multiplier from 1.388 to 1.721, on the half-step grid shared with P38, Harrier and F16. At
	/// 1280 wide, the bar goes from about 260 to 380 pixels and the line from 470.7 to 550.7. Costs
	/// run 165960, 270650 and 551050, and every value matches K57TopSpeedLevels.
	/// </summary>
	public virtual  void  StealthFighterTopSpeedLevels (){
		if ((StealthFighterTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 165960;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((StealthFighterTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 270650;
			TopSpeedUpgrade = 1.499f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 4.266f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.5065f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((StealthFighterTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 551050;
			TopSpeedUpgrade = 1.61f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 3.764f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.3244f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((StealthFighterTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.721f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.368f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.3244f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Same numbers as StealthFighterTopSpeedLevels in every branch. Each method holds its own
	/// literals, so changing one leaves the other unchanged.
	/// </summary>
	public virtual  void  K57TopSpeedLevels (){
		if ((K57TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 165960;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((K57TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 270650;
			TopSpeedUpgrade = 1.499f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 4.266f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.5065f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((K57TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 551050;
			TopSpeedUpgrade = 1.61f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 3.764f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.3244f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((K57TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.721f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.368f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.3244f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Same numbers as F22TopSpeedLevels: multiplier 1.333 to 1.666 and costs 136850, 221950 and
	/// 540950, with integer division at level 3 giving a bar of a quarter of the width.
	/// </summary>
	public virtual  void  Mig29TopSpeedLevels (){
		if ((Mig29TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 136850;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((Mig29TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 221950;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((Mig29TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 540950;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.412f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((Mig29TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.666f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 3.555f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.412f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Same numbers as F14TopSpeedLevels: multiplier 1.222 to 1.555, with the bar going from 200 to
	/// 320 pixels and the line from 410.7 to 490.7 at 1280 wide. Costs run 135620, 254360 and
	/// 506840.
	/// </summary>
	public virtual  void  V45TopSpeedLevels (){
		if ((V45TopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 135620;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((V45TopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 254360;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((V45TopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 506840;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((V45TopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Same numbers as HarrierTopSpeedLevels: multiplier 1.166 to 1.499 and costs 135950, 249620
	/// and 512680. At 1280 wide, the bar starts at about 180 pixels.
	/// </summary>
	public virtual  void  DroneTopSpeedLevels (){
		if ((DroneTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 135950;
			TopSpeedUpgrade = 1.166f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 7.111f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.2764f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DroneTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 249620;
			TopSpeedUpgrade = 1.277f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 5.818f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DroneTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 512680;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DroneTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.499f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 4.266f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.7195f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// The display values match F14 and V45 (1.222 to 1.555, with the bar going from 200 to 320
	/// pixels at 1280 wide), but the costs differ: 160120, 273000 and 510950.
	/// </summary>
	public virtual  void  DestroyerTopSpeedLevels (){
		if ((DestroyerTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 160120;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DestroyerTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 273000;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.8402f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DestroyerTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 510950;
			TopSpeedUpgrade = 1.444f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 4.571f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((DestroyerTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.555f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			int  barWidth = (Screen.width / 4);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.6086f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// The display matches the SpitFire, from 1 to 1.333 with the bar going from about 120 to 240
	/// pixels at 1280 wide. Costs run 115950, 265280 and 441400, so its level-1 price is below the
	/// SpitFire's 125650 and its level-2 price above the SpitFire's 245370.
	/// </summary>
	public virtual  void  BiPlaneTopSpeedLevels (){
		if ((BiPlaneTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 115950;
			TopSpeedUpgrade = 1;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 10.666f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.8709f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((BiPlaneTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 265280;
			TopSpeedUpgrade = 1.111f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			int  barWidth = (Screen.width / 8);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.4532f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((BiPlaneTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 441400;
			TopSpeedUpgrade = 1.222f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 6.4f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((BiPlaneTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.333f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 5.333f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.1168f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Same numbers as P38TopSpeedLevels: multiplier 1.055 to 1.388 and costs 124540, 232180 and
	/// 492550. At 1280 wide, the bar starts at about 140 pixels.
	/// </summary>
	public virtual  void  ApacheTopSpeedLevels (){
		if ((ApacheTopSpeedLevel == 1)) {
			UpgradeTopSpeedCost = 124540;
			TopSpeedUpgrade = 1.055f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
			float  barWidth = (Screen.width / 9.142f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.6501f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((ApacheTopSpeedLevel == 2)) {
			UpgradeTopSpeedCost = 232180;
			TopSpeedUpgrade = 1.166f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			float  barWidth = (Screen.width / 7.111f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 3.2764f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((ApacheTopSpeedLevel == 3)) {
			UpgradeTopSpeedCost = 492550;
			TopSpeedUpgrade = 1.277f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			float  barWidth = (Screen.width / 5.818f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
		if ((ApacheTopSpeedLevel == 4)) {
			UpgradeTopSpeedCost = 0;
			TopSpeedUpgrade = 1.388f;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			float  barWidth = (Screen.width / 4.923f);
			Rect  barInset = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
			barInset.width = barWidth;
			GameObject.Find("TopSpeedBar").guiTexture.pixelInset = barInset;
			float  lineX = (Screen.width / 2.9721f);
			Rect  lineInset = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
			lineInset.x = lineX;
			GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = lineInset;
		}
	}
	
	/// <summary>
	/// Checks from level 3 downward, so one call raises the level by exactly one. With ascending
	/// checks, a level-1 aircraft would be set to 2 and then, by the next if, to 3 and 4, paying
	/// the same cost three times. At level 4 no branch matches and only the sound plays.
	/// </summary>
	public virtual  void  UpgradeSpitFire (){
		GameObject.Find("Buy").audio.Play();
		if ((SpitFireTopSpeedLevel == 3)) {
			SpitFireTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			// Subtracts the cost of the level being left; the next Update swaps in the new level's
			// cost. At level 2, for example, 245370 is taken and the level becomes 3.
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((SpitFireTopSpeedLevel == 2)) {
			SpitFireTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((SpitFireTopSpeedLevel == 1)) {
			SpitFireTopSpeedLevel = 2;
			// Update rewrites this label on every frame, so it holds only until the next frame,
			// when SpitFireTopSpeedLevels writes the same text along with the new bar.
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps as UpgradeSpitFire, applied to P38TopSpeedLevel. From level 1 it
	/// deducts 124540 and shows Level 2, and the following Update redraws the bar for multiplier
	/// 1.166.
	/// </summary>
	public virtual  void  UpgradeP38 (){
		GameObject.Find("Buy").audio.Play();
		if ((P38TopSpeedLevel == 3)) {
			P38TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((P38TopSpeedLevel == 2)) {
			P38TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((P38TopSpeedLevel == 1)) {
			P38TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to A10TopSpeedLevel. From level 2 it deducts 250950, and the
	/// following Update shows multiplier 1.333 and the level-3 cost 510160.
	/// </summary>
	public virtual  void  UpgradeA10 (){
		GameObject.Find("Buy").audio.Play();
		if ((A10TopSpeedLevel == 3)) {
			A10TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((A10TopSpeedLevel == 2)) {
			A10TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((A10TopSpeedLevel == 1)) {
			A10TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to HarrierTopSpeedLevel. From level 3 it deducts 512680 and
	/// reaches Max Level, where the shown cost becomes 0 and the multiplier 1.499.
	/// </summary>
	public virtual  void  UpgradeHarrier (){
		GameObject.Find("Buy").audio.Play();
		if ((HarrierTopSpeedLevel == 3)) {
			HarrierTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((HarrierTopSpeedLevel == 2)) {
			HarrierTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((HarrierTopSpeedLevel == 1)) {
			HarrierTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to F14TopSpeedLevel. From level 1 it deducts 135620, and the
	/// next frame shows multiplier 1.333 with a cost of 254360.
	/// </summary>
	public virtual  void  UpgradeF14 (){
		GameObject.Find("Buy").audio.Play();
		if ((F14TopSpeedLevel == 3)) {
			F14TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F14TopSpeedLevel == 2)) {
			F14TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F14TopSpeedLevel == 1)) {
			F14TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to F16TopSpeedLevel. From level 2 it deducts 250950, and the
	/// next frame shows multiplier 1.499 with a cost of 510840.
	/// </summary>
	public virtual  void  UpgradeF16 (){
		GameObject.Find("Buy").audio.Play();
		if ((F16TopSpeedLevel == 3)) {
			F16TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F16TopSpeedLevel == 2)) {
			F16TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F16TopSpeedLevel == 1)) {
			F16TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to F22TopSpeedLevel. From level 3 it deducts 540950 and
	/// reaches Max Level at multiplier 1.666.
	/// </summary>
	public virtual  void  UpgradeF22 (){
		GameObject.Find("Buy").audio.Play();
		if ((F22TopSpeedLevel == 3)) {
			F22TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F22TopSpeedLevel == 2)) {
			F22TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((F22TopSpeedLevel == 1)) {
			F22TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to S37TopSpeedLevel. From level 1 it deducts 185950, and the
	/// next frame shows multiplier 1.555 with a quarter-width bar.
	/// </summary>
	public virtual  void  UpgradeS37 (){
		GameObject.Find("Buy").audio.Play();
		if ((S37TopSpeedLevel == 3)) {
			S37TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((S37TopSpeedLevel == 2)) {
			S37TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((S37TopSpeedLevel == 1)) {
			S37TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to StealthFighterTopSpeedLevel. From level 2 it deducts
	/// 270650, and the next frame shows multiplier 1.61 with a cost of 551050.
	/// </summary>
	public virtual  void  UpgradeStealthFighter (){
		GameObject.Find("Buy").audio.Play();
		if ((StealthFighterTopSpeedLevel == 3)) {
			StealthFighterTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((StealthFighterTopSpeedLevel == 2)) {
			StealthFighterTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((StealthFighterTopSpeedLevel == 1)) {
			StealthFighterTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to K57TopSpeedLevel. From level 3 it deducts 551050 and
	/// reaches Max Level at multiplier 1.721.
	/// </summary>
	public virtual  void  UpgradeK57 (){
		GameObject.Find("Buy").audio.Play();
		if ((K57TopSpeedLevel == 3)) {
			K57TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((K57TopSpeedLevel == 2)) {
			K57TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((K57TopSpeedLevel == 1)) {
			K57TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to Mig29TopSpeedLevel. From level 1 it deducts 136850, and
	/// the next frame shows multiplier 1.444 with a cost of 221950.
	/// </summary>
	public virtual  void  UpgradeMig29 (){
		GameObject.Find("Buy").audio.Play();
		if ((Mig29TopSpeedLevel == 3)) {
			Mig29TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((Mig29TopSpeedLevel == 2)) {
			Mig29TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((Mig29TopSpeedLevel == 1)) {
			Mig29TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to V45TopSpeedLevel. From level 2 it deducts 254360, and the
	/// next frame shows multiplier 1.444 with a cost of 506840.
	/// </summary>
	public virtual  void  UpgradeV45 (){
		GameObject.Find("Buy").audio.Play();
		if ((V45TopSpeedLevel == 3)) {
			V45TopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((V45TopSpeedLevel == 2)) {
			V45TopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((V45TopSpeedLevel == 1)) {
			V45TopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to DroneTopSpeedLevel. From level 1 it deducts 135950, and
	/// the next frame shows multiplier 1.277 with a cost of 249620.
	/// </summary>
	public virtual  void  UpgradeDrone (){
		GameObject.Find("Buy").audio.Play();
		if ((DroneTopSpeedLevel == 3)) {
			DroneTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((DroneTopSpeedLevel == 2)) {
			DroneTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((DroneTopSpeedLevel == 1)) {
			DroneTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to DestroyerTopSpeedLevel. From level 3 it deducts 510950 and
	/// reaches Max Level at multiplier 1.555.
	/// </summary>
	public virtual  void  UpgradeDestroyer (){
		GameObject.Find("Buy").audio.Play();
		if ((DestroyerTopSpeedLevel == 3)) {
			DestroyerTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((DestroyerTopSpeedLevel == 2)) {
			DestroyerTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((DestroyerTopSpeedLevel == 1)) {
			DestroyerTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to BiPlaneTopSpeedLevel. From level 2 it deducts 265280, and
	/// the next frame shows multiplier 1.222 with a cost of 441400.
	/// </summary>
	public virtual  void  UpgradeBiPlane (){
		GameObject.Find("Buy").audio.Play();
		if ((BiPlaneTopSpeedLevel == 3)) {
			BiPlaneTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((BiPlaneTopSpeedLevel == 2)) {
			BiPlaneTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((BiPlaneTopSpeedLevel == 1)) {
			BiPlaneTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Same descending steps, applied to ApacheTopSpeedLevel. From level 1 it deducts 124540, and
	/// the next frame shows multiplier 1.166 with a cost of 232180.
	/// </summary>
	public virtual  void  UpgradeApache (){
		GameObject.Find("Buy").audio.Play();
		if ((ApacheTopSpeedLevel == 3)) {
			ApacheTopSpeedLevel = 4;
			GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((ApacheTopSpeedLevel == 2)) {
			ApacheTopSpeedLevel = 3;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
		if ((ApacheTopSpeedLevel == 1)) {
			ApacheTopSpeedLevel = 2;
			GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeTopSpeedCost;
		}
	}
	
	/// <summary>
	/// Tells the player that an upgrade cannot be afforded. It uses one of two forms, chosen by
	/// Splash.RemoveInApps: a timed notice box, or a prompt offering to buy money.
	/// </summary>
	public virtual IEnumerator BringTheMoney (){
		// Fixed at true, so the test below is simply whether Splash.RemoveInApps is true.
		bool  inAppsRemoved = true;
		// When in-app buying is removed, there is nothing to offer, so a short notice over the
		// dimmed background is shown.
		if ((Splash.RemoveInApps == inAppsRemoved)) {
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("BoxText").guiText.text = "Not enough money.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("BoxText").guiText.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// WaitForSeconds counts scaled game time, so the box stays 1.5 seconds at normal time
			// scale before its three elements are hidden again.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("BoxText").guiText.enabled = false;
			GameObject.Find("DimBackGround").guiTexture.enabled = false;
		}
		else
		{
			// Otherwise, an offer prompt opens with MoneyBuy and Cancel buttons. This branch never
			// yields, so the coroutine ends at once and the prompt stays open until
			// RemoveConfirmationScreen hides it, as BuyTopSpeedUpgrade does on its next call.
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
			GameObject.Find("UpgradeAircraft").guiText.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this upgrade. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("MoneyBuy").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// These console calls run after the prompt elements are enabled. They depend on Start
			// having found PlaneUpgradesConsoleControls.
			ConsoleControlsRef.DimGui();
			ConsoleControlsRef.DimComfirmation();
			ConsoleControlsRef.SetStart();
			// Color is a struct as well, so the alpha is changed on a copy and written back,
			// leaving the bar half transparent behind the prompt.
			Color  barColor = GameObject.Find("TopSpeedBar").guiTexture.color;
			barColor.a = 0.5f;
			GameObject.Find("TopSpeedBar").guiTexture.color = barColor;
		}
	}
	
	/// <summary>
	/// The same timed notice as the first branch of BringTheMoney, but with the locked text. It
	/// runs whatever Splash.RemoveInApps holds and offers no purchase, so no console dimming is
	/// needed.
	/// </summary>
	public virtual IEnumerator PlaneIsLocked (){
		GameObject.Find("BoxText").guiText.text = "This aircraft is locked.";
		GameObject.Find("Box").guiTexture.enabled = true;
		GameObject.Find("BoxText").guiText.enabled = true;
		GameObject.Find("AccessDenied").audio.Play();
		GameObject.Find("DimBackGround").guiTexture.enabled = true;
		// After 1.5 seconds of scaled time, the box, its text and the dim background are hidden. A
		// BringTheMoney notice shown in the meantime would be hidden by this step too, since they
		// share the same objects.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Box").guiTexture.enabled = false;
		GameObject.Find("BoxText").guiText.enabled = false;
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
	}
	
	/// <summary>
	/// Disables every element of the shared confirmation screen: the prompt texture and text, the
	/// MoneyBuy, AccelerationBuy, HandlingBuy and Cancel buttons, the object named TopSpeedBuy, the
	/// cost text and the dim background. Each object is looked up and used directly, so all of them
	/// must exist in the scene whenever a purchase is attempted.
	/// </summary>
	public virtual  void  RemoveConfirmationScreen (){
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
