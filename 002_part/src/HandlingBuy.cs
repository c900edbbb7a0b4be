/*
 * Runs the handling-upgrade purchase for whichever aircraft clone is present in the scene, and
 * keeps each aircraft's level in its own static counter. Every frame, Update looks up each known
 * clone by name and calls that aircraft's levels method. That method writes the shared static cost
 * and HandlingUpgrade value for the current level, and resizes the HandlingBar and
 * HandlingUpgradeLine textures as fractions of Screen.width. A click reaches BuyHandlingUpgrade,
 * which hides the confirmation panel and checks the lock flag. It then compares
 * Earnings.TotalEarnings with the cost Update last wrote, and either calls the aircraft's Upgrade
 * method, which charges and raises the level by one, or starts a coroutine that shows a message.
 * The amount charged is therefore whatever a levels method stored before the click.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Unity calls Start, Update and OnMouseDown on this MonoBehaviour. All level, cost and
/// HandlingUpgrade state lives in static fields, so every instance reads and writes the same
/// values, and those values outlive the scene that set them.
/// </summary>
[Serializable]
public class HandlingBuy : MonoBehaviour
{
	/// <summary>
	/// Price of the next handling level for the aircraft Update processed last. The levels methods
	/// set it, and it is 0 at level 4. BuyHandlingUpgrade compares against it and the Upgrade
	/// methods subtract it. Being an int field, it reads 0 until some levels method has run.
	/// </summary>
	[NonSerialized] public static int UpgradeHandlingCost;
	/// <summary>
	/// Handling level of one aircraft, in the range 1 to 4. Each of these counters starts at 1 and
	/// is raised one step at a time only by its Upgrade method. Its levels method reads it; a value
	/// outside 1..4 matches no branch there, so the previous cost, label and bar would stay.
	/// </summary>
	[NonSerialized] public static int SpitFireHandlingLevel = 1;
	[NonSerialized] public static int P38HandlingLevel = 1;
	[NonSerialized] public static int A10HandlingLevel = 1;
	[NonSerialized] public static int HarrierHandlingLevel = 1;
	[NonSerialized] public static int F14HandlingLevel = 1;
	[NonSerialized] public static int F16HandlingLevel = 1;
	[NonSerialized] public static int F22HandlingLevel = 1;
	[NonSerialized] public static int S37HandlingLevel = 1;
	[NonSerialized] public static int StealthFighterHandlingLevel = 1;
	[NonSerialized] public static int K57HandlingLevel = 1;
	[NonSerialized] public static int Mig29HandlingLevel = 1;
	[NonSerialized] public static int V45HandlingLevel = 1;
	[NonSerialized] public static int DroneHandlingLevel = 1;
	[NonSerialized] public static int DestroyerHandlingLevel = 1;
	[NonSerialized] public static int BiPlaneHandlingLevel = 1;
	[NonSerialized] public static int ApacheHandlingLevel = 1;
	/// <summary>
	/// Written together with UpgradeHandlingCost for the current aircraft and level. Across the
	/// tables in this class it runs from 1 (S37 at level 1) to 1.33 (Harrier and Drone at level 4).
	/// Like the cost, it holds the values of whichever aircraft Update handled last.
	/// </summary>
	[NonSerialized] public static float HandlingUpgrade = 1;
	/// <summary>
	/// Cached once in Start. It stays null if no object named PlaneUpgradesConsoleControls exists
	/// at that moment, and only the purchase-offer branch of BringTheMoney uses it.
	/// </summary>
	private PlaneUpgradesConsoleControls ConsoleControlsRef;

	/// <summary>
	/// Looks the controls object up once, so BringTheMoney does not have to search for it. The null
	/// check avoids calling GetComponent on a missing object.
	/// </summary>
	public virtual void Start ()
	{
		if(GameObject.Find("PlaneUpgradesConsoleControls") != null) {
			// The cast is needed because the non-generic GetComponent(Type) overload returns a
			// plain Component.
			ConsoleControlsRef = ((PlaneUpgradesConsoleControls)(GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof(PlaneUpgradesConsoleControls))));
		}
		
	}

	/// <summary>
	/// Runs every frame, so the label, bar, line and price follow whichever clone exists and pick
	/// up any level an Upgrade method has just raised. The checks are separate ifs, not else-ifs.
	/// If several clones exist at once, each matching levels method runs in this order, and the
	/// shared statics end with the values of the last match.
	/// </summary>
	public virtual void Update ()
	{
		// Unity names instantiated copies with a (Clone) suffix, so each string here has to match
		// the spawned object's name exactly.
		if(GameObject.Find("SpitFire(Clone)") != null) {
			SpitFireHandlingLevels();
		}
		if(GameObject.Find("P38(Clone)") != null) {
			P38HandlingLevels();
		}
		if(GameObject.Find("A10(Clone)") != null) {
			A10HandlingLevels();
		}
		if(GameObject.Find("Harrier(Clone)") != null) {
			HarrierHandlingLevels();
		}
		if(GameObject.Find("F14(Clone)") != null) {
			F14HandlingLevels();
		}
		if(GameObject.Find("F16(Clone)") != null) {
			F16HandlingLevels();
		}
		if(GameObject.Find("F22(Clone)") != null) {
			F22HandlingLevels();
		}
		if(GameObject.Find("S37(Clone)") != null) {
			S37HandlingLevels();
		}
		if(GameObject.Find("StealthFighter(Clone)") != null) {
			StealthFighterHandlingLevels();
		}
		// The K57 level and its lock flag are tied to an object named K57_Fazer(Clone).
		if(GameObject.Find("K57_Fazer(Clone)") != null) {
			K57HandlingLevels();
		}
		// The Mig29 level and its lock flag are tied to an object named Migg29(Clone), spelled as
		// written here.
		if(GameObject.Find("Migg29(Clone)") != null) {
			Mig29HandlingLevels();
		}
		if(GameObject.Find("V45(Clone)") != null) {
			V45HandlingLevels();
		}
		if(GameObject.Find("Drone(Clone)") != null) {
			DroneHandlingLevels();
		}
		if(GameObject.Find("Destroyer(Clone)") != null) {
			DestroyerHandlingLevels();
		}
		if(GameObject.Find("BiPlane(Clone)") != null) {
			BiPlaneHandlingLevels();
		}
		if(GameObject.Find("Apache(Clone)") != null) {
			ApacheHandlingLevels();
		}
		// N0 prints the cost with no decimals and the current culture's group separator. Under
		// en-US, 165120 shows as $165,120, and an aircraft at Max Level shows $0.
		if(GameObject.Find("HandlingCost") != null) {
			GameObject.Find("HandlingCost").guiText.text = ("$" + UpgradeHandlingCost.ToString("N0"));
		}
	}

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider or GUI element.
	/// Every press goes straight to the purchase logic, with no confirmation step in this class.
	/// </summary>
	public virtual void OnMouseDown ()
	{
		BuyHandlingUpgrade();
	}

	/// <summary>
	/// Handles one purchase attempt. Each branch compares Earnings.TotalEarnings with the
	/// UpgradeHandlingCost last set by a levels method, so the price charged is the one shown for
	/// the current level. At level 4 the cost is 0, so with non-negative earnings the Upgrade
	/// method is still called; it then only plays the buy sound, because none of its level checks
	/// match.
	/// </summary>
	public virtual void BuyHandlingUpgrade ()
	{
		// Hides any open confirmation or money-offer panel first, so a panel left by an earlier
		// BringTheMoney call does not stay behind the new outcome. BringTheMoney may turn it back
		// on further down.
		RemoveConfirmationScreen();
		// The SpitFire has no lock check and goes straight to the money comparison. Every other
		// aircraft first reads its LevelProgressButton flag.
		if(GameObject.Find("SpitFire(Clone)") != null) {
			// The comparison is >=, so exact funds are enough. With 165120 earned and a cost of
			// 165120, the upgrade goes through and leaves 0.
			if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
				UpgradeSpitFire();
			} else {
				// StartCoroutine is needed because BringTheMoney is an iterator. A plain call
				// would only create the iterator and run none of its body.
				StartCoroutine(BringTheMoney());
			}
		}
		if(GameObject.Find("P38(Clone)") != null) {
			// A locked aircraft never reaches the money check and gets PlaneIsLocked instead, so
			// no charge or level change happens while its flag is set.
			if(!LevelProgressButton.IsP38Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeP38();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("A10(Clone)") != null) {
			if(!LevelProgressButton.IsA10Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeA10();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("Harrier(Clone)") != null) {
			if(!LevelProgressButton.IsHarrierLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeHarrier();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("F14(Clone)") != null) {
			if(!LevelProgressButton.IsF14Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeF14();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("F16(Clone)") != null) {
			if(!LevelProgressButton.IsF16Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeF16();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("F22(Clone)") != null) {
			if(!LevelProgressButton.IsF22Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeF22();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("S37(Clone)") != null) {
			if(!LevelProgressButton.IsS37Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeS37();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("StealthFighter(Clone)") != null) {
			if(!LevelProgressButton.IsStealthFighterLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeStealthFighter();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("K57_Fazer(Clone)") != null) {
			if(!LevelProgressButton.IsK57Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeK57();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("Migg29(Clone)") != null) {
			if(!LevelProgressButton.IsMig29Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeMig29();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("V45(Clone)") != null) {
			if(!LevelProgressButton.IsV45Locked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeV45();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("Drone(Clone)") != null) {
			if(!LevelProgressButton.IsDroneLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeDrone();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("Destroyer(Clone)") != null) {
			if(!LevelProgressButton.IsDestroyerLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeDestroyer();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		if(GameObject.Find("BiPlane(Clone)") != null) {
			if(!LevelProgressButton.IsBiPlaneLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeBiPlane();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
		// As in Update, these checks are not exclusive. With two aircraft clones present, one
		// click runs the purchase logic for both, each against the same UpgradeHandlingCost.
		if(GameObject.Find("Apache(Clone)") != null) {
			if(!LevelProgressButton.IsApacheLocked) {
				if(Earnings.TotalEarnings >= UpgradeHandlingCost) {
					UpgradeApache();
				} else {
					StartCoroutine(BringTheMoney());
				}
			} else {
				StartCoroutine(PlaneIsLocked());
			}
		}
	}

	/// <summary>
	/// Writes the row for the SpitFire's current level: next price, HandlingUpgrade value, label,
	/// bar width and line x. Sizes are fractions of Screen.width, so the layout scales with
	/// resolution. At 1280 pixels wide, the bar is about 260, 300, 340 and 380 pixels for levels 1
	/// to 4, and the line x about 471, 511, 551 and 551. The four ifs test a value none of them
	/// changes, so exactly one runs for levels 1 to 4.
	/// </summary>
	public virtual void SpitFireHandlingLevels ()
	{
		if(SpitFireHandlingLevel == 1) {
			UpgradeHandlingCost = 165120;
			HandlingUpgrade = 1.16f;
			// Needs objects named HandlingLevels, HandlingBar and HandlingUpgradeLine that carry
			// GUIText or GUITexture components. GameObject.Find returns null for a missing name,
			// and the member access that follows would then throw on every frame.
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth2 = Screen.width / 4.923f;
			// Rect is a struct, so pixelInset hands back a copy. The width is changed on that copy
			// and the whole Rect is assigned back; changing the copy alone would leave the texture
			// as it was.
			Rect barSize2 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize2.width = barWidth2;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize2;
			// Only x is changed, so the line keeps its own width, height and y. At 1280 pixels
			// wide, 1280 / 2.7195 is about 470.7, which is 210.7 past the 260-pixel bar width of
			// this row.
			float lineDistance2 = Screen.width / 2.7195f;
			Rect linePosition2 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition2.x = lineDistance2;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition2;
		}
		// Level 2 of the SpitFire prices the next step at 276540 and sets 1.21. The bar and line
		// both move about 40 pixels right of level 1 at 1280 wide.
		if(SpitFireHandlingLevel == 2) {
			UpgradeHandlingCost = 276540;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth3 = Screen.width / 4.266f;
			Rect barSize3 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize3.width = barWidth3;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize3;
			float lineDistance3 = Screen.width / 2.5065f;
			Rect linePosition3 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition3.x = lineDistance3;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition3;
		}
		if(SpitFireHandlingLevel == 3) {
			UpgradeHandlingCost = 523480;
			HandlingUpgrade = 1.26f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth4 = Screen.width / 3.764f;
			Rect barSize4 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize4.width = barWidth4;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize4;
			float lineDistance4 = Screen.width / 2.3244f;
			Rect linePosition4 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition4.x = lineDistance4;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition4;
		}
		if(SpitFireHandlingLevel == 4) {
			// Level 4 is the top. A cost of 0 makes the label read $0 and lets the next click pass
			// the money check. The line keeps the level 3 x of Screen.width / 2.3244 while the bar
			// still widens; every table in this class does the same at level 4.
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.3f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth5 = Screen.width / 3.368f;
			Rect barSize5 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize5.width = barWidth5;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize5;
			float lineDistance5 = Screen.width / 2.3244f;
			Rect linePosition5 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition5.x = lineDistance5;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition5;
		}
	}

	/// <summary>
	/// Same row layout as SpitFireHandlingLevels, with the P38's prices and values, which run from
	/// 1.14 to 1.28. DestroyerHandlingLevels uses the same values and fractions with slightly
	/// higher prices: 181060, 272530 and 536500 against 175060, 264530 and 532540.
	/// </summary>
	public virtual void P38HandlingLevels ()
	{
		if(P38HandlingLevel == 1) {
			UpgradeHandlingCost = 175060;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth6 = Screen.width / 5.333f;
			Rect barSize6 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize6.width = barWidth6;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize6;
			float lineDistance6 = Screen.width / 2.8402f;
			Rect linePosition6 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition6.x = lineDistance6;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition6;
		}
		if(P38HandlingLevel == 2) {
			UpgradeHandlingCost = 264530;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth7 = Screen.width / 4.571f;
			Rect barSize7 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize7.width = barWidth7;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize7;
			float lineDistance7 = Screen.width / 2.6086f;
			Rect linePosition7 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition7.x = lineDistance7;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition7;
		}
		if(P38HandlingLevel == 3) {
			UpgradeHandlingCost = 532540;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			// Screen.width and 4 are both ints, so this is integer division and the width is
			// truncated before it becomes the float Rect width. A 1366-pixel screen gives 341, not
			// 341.5; the rows that divide by a float literal keep the fraction.
			int barWidth8 = Screen.width / 4;
			Rect barSize8 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize8.width = barWidth8;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize8;
			float lineDistance8 = Screen.width / 2.412f;
			Rect linePosition8 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition8.x = lineDistance8;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition8;
		}
		if(P38HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.28f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth9 = Screen.width / 3.555f;
			Rect barSize9 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize9.width = barWidth9;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize9;
			float lineDistance9 = Screen.width / 2.412f;
			Rect linePosition9 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition9.x = lineDistance9;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition9;
		}
	}

	/// <summary>
	/// Rows 2 to 4 reuse the fractions and HandlingUpgrade values of the SpitFire's rows 1 to 3
	/// (1.16, 1.21 and 1.26) with their own prices. Level 1 starts one rung lower, at 1.11 with the
	/// bar at Screen.width / 5.818, about 220 pixels at 1280 wide.
	/// </summary>
	public virtual void A10HandlingLevels ()
	{
		if(A10HandlingLevel == 1) {
			UpgradeHandlingCost = 165230;
			HandlingUpgrade = 1.11f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth10 = Screen.width / 5.818f;
			Rect barSize10 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize10.width = barWidth10;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize10;
			float lineDistance10 = Screen.width / 2.9721f;
			Rect linePosition10 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition10.x = lineDistance10;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition10;
		}
		if(A10HandlingLevel == 2) {
			UpgradeHandlingCost = 240650;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth11 = Screen.width / 4.923f;
			Rect barSize11 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize11.width = barWidth11;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize11;
			float lineDistance11 = Screen.width / 2.7195f;
			Rect linePosition11 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition11.x = lineDistance11;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition11;
		}
		if(A10HandlingLevel == 3) {
			UpgradeHandlingCost = 526950;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth12 = Screen.width / 4.266f;
			Rect barSize12 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize12.width = barWidth12;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize12;
			float lineDistance12 = Screen.width / 2.5065f;
			Rect linePosition12 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition12.x = lineDistance12;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition12;
		}
		// The A10's top row ends at 1.26, one rung below the SpitFire's 1.3, and keeps the level 3
		// line at Screen.width / 2.5065.
		if(A10HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.26f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth13 = Screen.width / 3.764f;
			Rect barSize13 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize13.width = barWidth13;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize13;
			float lineDistance13 = Screen.width / 2.5065f;
			Rect linePosition13 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition13.x = lineDistance13;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition13;
		}
	}

	/// <summary>
	/// Ends at 1.33 with the bar at Screen.width / 3.2, which is 400 pixels at 1280 wide. Both are
	/// the largest values in this class. DroneHandlingLevels holds the same four rows, prices
	/// included, so editing one table leaves the other as it was.
	/// </summary>
	public virtual void HarrierHandlingLevels ()
	{
		if(HarrierHandlingLevel == 1) {
			UpgradeHandlingCost = 186450;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth14 = Screen.width / 4.571f;
			Rect barSize14 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize14.width = barWidth14;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize14;
			float lineDistance14 = Screen.width / 2.6086f;
			Rect linePosition14 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition14.x = lineDistance14;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition14;
		}
		if(HarrierHandlingLevel == 2) {
			UpgradeHandlingCost = 254350;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			// Integer division again: Screen.width / 4 drops any remainder, so 1366 gives 341.
			int barWidth15 = Screen.width / 4;
			Rect barSize15 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize15.width = barWidth15;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize15;
			float lineDistance15 = Screen.width / 2.412f;
			Rect linePosition15 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition15.x = lineDistance15;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition15;
		}
		if(HarrierHandlingLevel == 3) {
			UpgradeHandlingCost = 543560;
			HandlingUpgrade = 1.28f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth16 = Screen.width / 3.555f;
			Rect barSize16 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize16.width = barWidth16;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize16;
			float lineDistance16 = Screen.width / 2.2429f;
			Rect linePosition16 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition16.x = lineDistance16;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition16;
		}
		if(HarrierHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.33f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth17 = Screen.width / 3.2f;
			Rect barSize17 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize17.width = barWidth17;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize17;
			float lineDistance17 = Screen.width / 2.2429f;
			Rect linePosition17 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition17.x = lineDistance17;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition17;
		}
	}

	/// <summary>
	/// Row for row the same as Mig29HandlingLevels, prices included. BiPlaneHandlingLevels shares
	/// the values and fractions but charges less: 115450, 245150 and 489150.
	/// </summary>
	public virtual void F14HandlingLevels ()
	{
		if(F14HandlingLevel == 1) {
			UpgradeHandlingCost = 135650;
			HandlingUpgrade = 1.09f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth18 = Screen.width / 6.4f;
			Rect barSize18 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize18.width = barWidth18;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize18;
			float lineDistance18 = Screen.width / 3.1168f;
			Rect linePosition18 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition18.x = lineDistance18;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition18;
		}
		if(F14HandlingLevel == 2) {
			UpgradeHandlingCost = 265180;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth19 = Screen.width / 5.333f;
			Rect barSize19 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize19.width = barWidth19;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize19;
			float lineDistance19 = Screen.width / 2.8402f;
			Rect linePosition19 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition19.x = lineDistance19;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition19;
		}
		if(F14HandlingLevel == 3) {
			UpgradeHandlingCost = 549640;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth20 = Screen.width / 4.571f;
			Rect barSize20 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize20.width = barWidth20;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize20;
			float lineDistance20 = Screen.width / 2.6086f;
			Rect linePosition20 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition20.x = lineDistance20;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition20;
		}
		// The top row widens the bar to an integer quarter of the screen but keeps the level 3
		// line at Screen.width / 2.6086.
		if(F14HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			int barWidth21 = Screen.width / 4;
			Rect barSize21 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize21.width = barWidth21;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize21;
			float lineDistance21 = Screen.width / 2.6086f;
			Rect linePosition21 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition21.x = lineDistance21;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition21;
		}
	}

	/// <summary>
	/// Same table as K57HandlingLevels. At 1280 pixels wide the bar goes 180, 220, 260 and 300
	/// pixels, and the value goes 1.07, 1.11, 1.16 and 1.21.
	/// </summary>
	public virtual void F16HandlingLevels ()
	{
		if(F16HandlingLevel == 1) {
			UpgradeHandlingCost = 165180;
			HandlingUpgrade = 1.07f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth22 = Screen.width / 7.111f;
			Rect barSize22 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize22.width = barWidth22;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize22;
			float lineDistance22 = Screen.width / 3.2764f;
			Rect linePosition22 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition22.x = lineDistance22;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition22;
		}
		if(F16HandlingLevel == 2) {
			UpgradeHandlingCost = 246510;
			HandlingUpgrade = 1.11f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth23 = Screen.width / 5.818f;
			Rect barSize23 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize23.width = barWidth23;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize23;
			float lineDistance23 = Screen.width / 2.9721f;
			Rect linePosition23 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition23.x = lineDistance23;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition23;
		}
		if(F16HandlingLevel == 3) {
			UpgradeHandlingCost = 536180;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth24 = Screen.width / 4.923f;
			Rect barSize24 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize24.width = barWidth24;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize24;
			float lineDistance24 = Screen.width / 2.7195f;
			Rect linePosition24 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition24.x = lineDistance24;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition24;
		}
		if(F16HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth25 = Screen.width / 4.266f;
			Rect barSize25 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize25.width = barWidth25;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize25;
			float lineDistance25 = Screen.width / 2.7195f;
			Rect linePosition25 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition25.x = lineDistance25;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition25;
		}
	}

	/// <summary>
	/// Starts at 1.02 with the bar at Screen.width / 9.142, about 140 pixels at 1280 wide. Its
	/// level 3 price, 565480, is the highest in this class.
	/// </summary>
	public virtual void F22HandlingLevels ()
	{
		if(F22HandlingLevel == 1) {
			UpgradeHandlingCost = 126540;
			HandlingUpgrade = 1.02f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth26 = Screen.width / 9.142f;
			Rect barSize26 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize26.width = barWidth26;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize26;
			float lineDistance26 = Screen.width / 3.6501f;
			Rect linePosition26 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition26.x = lineDistance26;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition26;
		}
		if(F22HandlingLevel == 2) {
			UpgradeHandlingCost = 268450;
			HandlingUpgrade = 1.07f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth27 = Screen.width / 7.111f;
			Rect barSize27 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize27.width = barWidth27;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize27;
			float lineDistance27 = Screen.width / 3.2764f;
			Rect linePosition27 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition27.x = lineDistance27;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition27;
		}
		if(F22HandlingLevel == 3) {
			UpgradeHandlingCost = 565480;
			HandlingUpgrade = 1.11f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth28 = Screen.width / 5.818f;
			Rect barSize28 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize28.width = barWidth28;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize28;
			float lineDistance28 = Screen.width / 2.9721f;
			Rect linePosition28 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition28.x = lineDistance28;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition28;
		}
		// The F22 tops out at 1.16, with the line held at the level 3 position of Screen.width /
		// 2.9721.
		if(F22HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth29 = Screen.width / 4.923f;
			Rect barSize29 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize29.width = barWidth29;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize29;
			float lineDistance29 = Screen.width / 2.9721f;
			Rect linePosition29 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition29.x = lineDistance29;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition29;
		}
	}

	/// <summary>
	/// The only table that starts at 1. It also has the narrowest bar in the class, Screen.width /
	/// 10.666, about 120 pixels at 1280 wide.
	/// </summary>
	public virtual void S37HandlingLevels ()
	{
		if(S37HandlingLevel == 1) {
			UpgradeHandlingCost = 165490;
			HandlingUpgrade = 1f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth30 = Screen.width / 10.666f;
			Rect barSize30 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize30.width = barWidth30;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize30;
			float lineDistance30 = Screen.width / 3.8709f;
			Rect linePosition30 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition30.x = lineDistance30;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition30;
		}
		if(S37HandlingLevel == 2) {
			UpgradeHandlingCost = 265180;
			HandlingUpgrade = 1.04f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			// Integer division by 8: a 1366-pixel screen gives 170 rather than 170.75.
			int barWidth31 = Screen.width / 8;
			Rect barSize31 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize31.width = barWidth31;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize31;
			float lineDistance31 = Screen.width / 3.4532f;
			Rect linePosition31 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition31.x = lineDistance31;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition31;
		}
		if(S37HandlingLevel == 3) {
			UpgradeHandlingCost = 523650;
			HandlingUpgrade = 1.09f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth32 = Screen.width / 6.4f;
			Rect barSize32 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize32.width = barWidth32;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize32;
			float lineDistance32 = Screen.width / 3.1168f;
			Rect linePosition32 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition32.x = lineDistance32;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition32;
		}
		if(S37HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth33 = Screen.width / 5.333f;
			Rect barSize33 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize33.width = barWidth33;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize33;
			float lineDistance33 = Screen.width / 3.1168f;
			Rect linePosition33 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition33.x = lineDistance33;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition33;
		}
	}

	/// <summary>
	/// Its bar fractions and values for rows 1 to 3 match the S37's rows 2 to 4 (1.04, 1.09 and
	/// 1.14), with different prices and line positions. Its top row reaches 1.18.
	/// </summary>
	public virtual void StealthFighterHandlingLevels ()
	{
		if(StealthFighterHandlingLevel == 1) {
			UpgradeHandlingCost = 165640;
			HandlingUpgrade = 1.04f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			// Integer division, as in the S37's level 2 row, so the bar width is a whole eighth of
			// the screen.
			int barWidth34 = Screen.width / 8;
			Rect barSize34 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize34.width = barWidth34;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize34;
			float lineDistance34 = Screen.width / 3.4532f;
			Rect linePosition34 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition34.x = lineDistance34;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition34;
		}
		if(StealthFighterHandlingLevel == 2) {
			UpgradeHandlingCost = 264560;
			HandlingUpgrade = 1.09f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth35 = Screen.width / 6.4f;
			Rect barSize35 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize35.width = barWidth35;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize35;
			float lineDistance35 = Screen.width / 3.1168f;
			Rect linePosition35 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition35.x = lineDistance35;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition35;
		}
		if(StealthFighterHandlingLevel == 3) {
			UpgradeHandlingCost = 532150;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth36 = Screen.width / 5.333f;
			Rect barSize36 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize36.width = barWidth36;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize36;
			float lineDistance36 = Screen.width / 2.8402f;
			Rect linePosition36 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition36.x = lineDistance36;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition36;
		}
		if(StealthFighterHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth37 = Screen.width / 4.571f;
			Rect barSize37 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize37.width = barWidth37;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize37;
			float lineDistance37 = Screen.width / 2.8402f;
			Rect linePosition37 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition37.x = lineDistance37;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition37;
		}
	}

	/// <summary>
	/// Matches F16HandlingLevels row for row, prices included. The two tables are separate
	/// literals, so an edit to one leaves the other unchanged.
	/// </summary>
	public virtual void K57HandlingLevels ()
	{
		if(K57HandlingLevel == 1) {
			UpgradeHandlingCost = 165180;
			HandlingUpgrade = 1.07f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth38 = Screen.width / 7.111f;
			Rect barSize38 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize38.width = barWidth38;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize38;
			float lineDistance38 = Screen.width / 3.2764f;
			Rect linePosition38 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition38.x = lineDistance38;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition38;
		}
		if(K57HandlingLevel == 2) {
			UpgradeHandlingCost = 246510;
			HandlingUpgrade = 1.11f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth39 = Screen.width / 5.818f;
			Rect barSize39 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize39.width = barWidth39;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize39;
			float lineDistance39 = Screen.width / 2.9721f;
			Rect linePosition39 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition39.x = lineDistance39;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition39;
		}
		if(K57HandlingLevel == 3) {
			UpgradeHandlingCost = 536180;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth40 = Screen.width / 4.923f;
			Rect barSize40 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize40.width = barWidth40;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize40;
			float lineDistance40 = Screen.width / 2.7195f;
			Rect linePosition40 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition40.x = lineDistance40;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition40;
		}
		if(K57HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth41 = Screen.width / 4.266f;
			Rect barSize41 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize41.width = barWidth41;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize41;
			float lineDistance41 = Screen.width / 2.7195f;
			Rect linePosition41 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition41.x = lineDistance41;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition41;
		}
	}

	/// <summary>
	/// A row-for-row copy of the F14 table: prices 135650, 265180 and 549640, and values from 1.09
	/// up to 1.23.
	/// </summary>
	public virtual void Mig29HandlingLevels ()
	{
		if(Mig29HandlingLevel == 1) {
			UpgradeHandlingCost = 135650;
			HandlingUpgrade = 1.09f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth42 = Screen.width / 6.4f;
			Rect barSize42 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize42.width = barWidth42;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize42;
			float lineDistance42 = Screen.width / 3.1168f;
			Rect linePosition42 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition42.x = lineDistance42;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition42;
		}
		if(Mig29HandlingLevel == 2) {
			UpgradeHandlingCost = 265180;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth43 = Screen.width / 5.333f;
			Rect barSize43 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize43.width = barWidth43;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize43;
			float lineDistance43 = Screen.width / 2.8402f;
			Rect linePosition43 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition43.x = lineDistance43;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition43;
		}
		if(Mig29HandlingLevel == 3) {
			UpgradeHandlingCost = 549640;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth44 = Screen.width / 4.571f;
			Rect barSize44 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize44.width = barWidth44;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize44;
			float lineDistance44 = Screen.width / 2.6086f;
			Rect linePosition44 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition44.x = lineDistance44;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition44;
		}
		if(Mig29HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			int barWidth45 = Screen.width / 4;
			Rect barSize45 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize45.width = barWidth45;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize45;
			float lineDistance45 = Screen.width / 2.6086f;
			Rect linePosition45 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition45.x = lineDistance45;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition45;
		}
	}

	/// <summary>
	/// Same rows as SpitFireHandlingLevels and ApacheHandlingLevels: 165120, 276540 and 523480,
	/// with values 1.16 to 1.3.
	/// </summary>
	public virtual void V45HandlingLevels ()
	{
		if(V45HandlingLevel == 1) {
			UpgradeHandlingCost = 165120;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth46 = Screen.width / 4.923f;
			Rect barSize46 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize46.width = barWidth46;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize46;
			float lineDistance46 = Screen.width / 2.7195f;
			Rect linePosition46 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition46.x = lineDistance46;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition46;
		}
		if(V45HandlingLevel == 2) {
			UpgradeHandlingCost = 276540;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth47 = Screen.width / 4.266f;
			Rect barSize47 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize47.width = barWidth47;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize47;
			float lineDistance47 = Screen.width / 2.5065f;
			Rect linePosition47 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition47.x = lineDistance47;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition47;
		}
		if(V45HandlingLevel == 3) {
			UpgradeHandlingCost = 523480;
			HandlingUpgrade = 1.26f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth48 = Screen.width / 3.764f;
			Rect barSize48 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize48.width = barWidth48;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize48;
			float lineDistance48 = Screen.width / 2.3244f;
			Rect linePosition48 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition48.x = lineDistance48;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition48;
		}
		if(V45HandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.3f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth49 = Screen.width / 3.368f;
			Rect barSize49 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize49.width = barWidth49;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize49;
			float lineDistance49 = Screen.width / 2.3244f;
			Rect linePosition49 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition49.x = lineDistance49;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition49;
		}
	}

	/// <summary>
	/// Same rows as HarrierHandlingLevels. At 1280 pixels wide the bar runs 280, 320, 360 and 400
	/// pixels, and the line sits near 491, 531, 571 and 571.
	/// </summary>
	public virtual void DroneHandlingLevels ()
	{
		if(DroneHandlingLevel == 1) {
			UpgradeHandlingCost = 186450;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth50 = Screen.width / 4.571f;
			Rect barSize50 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize50.width = barWidth50;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize50;
			float lineDistance50 = Screen.width / 2.6086f;
			Rect linePosition50 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition50.x = lineDistance50;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition50;
		}
		if(DroneHandlingLevel == 2) {
			UpgradeHandlingCost = 254350;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			int barWidth51 = Screen.width / 4;
			Rect barSize51 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize51.width = barWidth51;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize51;
			float lineDistance51 = Screen.width / 2.412f;
			Rect linePosition51 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition51.x = lineDistance51;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition51;
		}
		if(DroneHandlingLevel == 3) {
			UpgradeHandlingCost = 543560;
			HandlingUpgrade = 1.28f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth52 = Screen.width / 3.555f;
			Rect barSize52 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize52.width = barWidth52;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize52;
			float lineDistance52 = Screen.width / 2.2429f;
			Rect linePosition52 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition52.x = lineDistance52;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition52;
		}
		if(DroneHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.33f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth53 = Screen.width / 3.2f;
			Rect barSize53 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize53.width = barWidth53;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize53;
			float lineDistance53 = Screen.width / 2.2429f;
			Rect linePosition53 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition53.x = lineDistance53;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition53;
		}
	}

	/// <summary>
	/// Same values and fractions as the P38 table, 1.14 up to 1.28. The level 3 row also uses the
	/// integer quarter-screen bar.
	/// </summary>
	public virtual void DestroyerHandlingLevels ()
	{
		if(DestroyerHandlingLevel == 1) {
			UpgradeHandlingCost = 181060;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth54 = Screen.width / 5.333f;
			Rect barSize54 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize54.width = barWidth54;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize54;
			float lineDistance54 = Screen.width / 2.8402f;
			Rect linePosition54 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition54.x = lineDistance54;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition54;
		}
		if(DestroyerHandlingLevel == 2) {
			UpgradeHandlingCost = 272530;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth55 = Screen.width / 4.571f;
			Rect barSize55 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize55.width = barWidth55;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize55;
			float lineDistance55 = Screen.width / 2.6086f;
			Rect linePosition55 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition55.x = lineDistance55;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition55;
		}
		if(DestroyerHandlingLevel == 3) {
			UpgradeHandlingCost = 536500;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			int barWidth56 = Screen.width / 4;
			Rect barSize56 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize56.width = barWidth56;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize56;
			float lineDistance56 = Screen.width / 2.412f;
			Rect linePosition56 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition56.x = lineDistance56;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition56;
		}
		if(DestroyerHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.28f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth57 = Screen.width / 3.555f;
			Rect barSize57 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize57.width = barWidth57;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize57;
			float lineDistance57 = Screen.width / 2.412f;
			Rect linePosition57 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition57.x = lineDistance57;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition57;
		}
	}

	/// <summary>
	/// Has the lowest level 1 price in this class, 115450, on the F14's values and fractions.
	/// </summary>
	public virtual void BiPlaneHandlingLevels ()
	{
		if(BiPlaneHandlingLevel == 1) {
			UpgradeHandlingCost = 115450;
			HandlingUpgrade = 1.09f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth58 = Screen.width / 6.4f;
			Rect barSize58 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize58.width = barWidth58;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize58;
			float lineDistance58 = Screen.width / 3.1168f;
			Rect linePosition58 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition58.x = lineDistance58;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition58;
		}
		if(BiPlaneHandlingLevel == 2) {
			UpgradeHandlingCost = 245150;
			HandlingUpgrade = 1.14f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth59 = Screen.width / 5.333f;
			Rect barSize59 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize59.width = barWidth59;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize59;
			float lineDistance59 = Screen.width / 2.8402f;
			Rect linePosition59 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition59.x = lineDistance59;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition59;
		}
		if(BiPlaneHandlingLevel == 3) {
			UpgradeHandlingCost = 489150;
			HandlingUpgrade = 1.18f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth60 = Screen.width / 4.571f;
			Rect barSize60 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize60.width = barWidth60;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize60;
			float lineDistance60 = Screen.width / 2.6086f;
			Rect linePosition60 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition60.x = lineDistance60;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition60;
		}
		if(BiPlaneHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.23f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			int barWidth61 = Screen.width / 4;
			Rect barSize61 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize61.width = barWidth61;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize61;
			float lineDistance61 = Screen.width / 2.6086f;
			Rect linePosition61 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition61.x = lineDistance61;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition61;
		}
	}

	/// <summary>
	/// Third copy of the SpitFire table, kept in step with V45HandlingLevels only by having the
	/// same literals.
	/// </summary>
	public virtual void ApacheHandlingLevels ()
	{
		if(ApacheHandlingLevel == 1) {
			UpgradeHandlingCost = 165120;
			HandlingUpgrade = 1.16f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 1";
			float barWidth62 = Screen.width / 4.923f;
			Rect barSize62 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize62.width = barWidth62;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize62;
			float lineDistance62 = Screen.width / 2.7195f;
			Rect linePosition62 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition62.x = lineDistance62;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition62;
		}
		if(ApacheHandlingLevel == 2) {
			UpgradeHandlingCost = 276540;
			HandlingUpgrade = 1.21f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			float barWidth63 = Screen.width / 4.266f;
			Rect barSize63 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize63.width = barWidth63;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize63;
			float lineDistance63 = Screen.width / 2.5065f;
			Rect linePosition63 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition63.x = lineDistance63;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition63;
		}
		if(ApacheHandlingLevel == 3) {
			UpgradeHandlingCost = 523480;
			HandlingUpgrade = 1.26f;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			float barWidth64 = Screen.width / 3.764f;
			Rect barSize64 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize64.width = barWidth64;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize64;
			float lineDistance64 = Screen.width / 2.3244f;
			Rect linePosition64 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition64.x = lineDistance64;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition64;
		}
		if(ApacheHandlingLevel == 4) {
			UpgradeHandlingCost = 0;
			HandlingUpgrade = 1.3f;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			float barWidth65 = Screen.width / 3.368f;
			Rect barSize65 = GameObject.Find("HandlingBar").guiTexture.pixelInset;
			barSize65.width = barWidth65;
			GameObject.Find("HandlingBar").guiTexture.pixelInset = barSize65;
			float lineDistance65 = Screen.width / 2.3244f;
			Rect linePosition65 = GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset;
			linePosition65.x = lineDistance65;
			GameObject.Find("HandlingUpgradeLine").guiTexture.pixelInset = linePosition65;
		}
	}

	/// <summary>
	/// Raises the SpitFire level by exactly one and subtracts the current UpgradeHandlingCost. The
	/// checks run from 3 down to 1 for a reason. In ascending order, a level 1 aircraft would
	/// become 2, then match the next check and become 3 and then 4, charging the same price three
	/// times in one click.
	/// </summary>
	public virtual void UpgradeSpitFire ()
	{
		// The buy sound plays before the level checks, so it also plays at level 4, where no
		// branch matches and nothing is charged.
		GameObject.Find("Buy").audio.Play();
		if(SpitFireHandlingLevel == 3) {
			SpitFireHandlingLevel = 4;
			// This label is rewritten by SpitFireHandlingLevels on the next Update, which also
			// loads the price for the new level.
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			// The amount taken is the price of the level being left; for example, 523480 when the
			// SpitFire goes from 3 to 4. Taking the SpitFire from 1 to Max Level costs 965140 in
			// total when Update refreshes the price between clicks.
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(SpitFireHandlingLevel == 2) {
			SpitFireHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(SpitFireHandlingLevel == 1) {
			SpitFireHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Same descending one-step pattern as UpgradeSpitFire. From level 1 to Max Level the P38 costs
	/// 175060, 264530 and 532540, a total of 972130.
	/// </summary>
	public virtual void UpgradeP38 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(P38HandlingLevel == 3) {
			P38HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(P38HandlingLevel == 2) {
			P38HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(P38HandlingLevel == 1) {
			P38HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Charges 165230, 240650 and 526950 in turn, 932830 from level 1 to Max Level, provided a
	/// levels method has run for the A10 before each click.
	/// </summary>
	public virtual void UpgradeA10 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(A10HandlingLevel == 3) {
			A10HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(A10HandlingLevel == 2) {
			A10HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(A10HandlingLevel == 1) {
			A10HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Three purchases total 186450 + 254350 + 543560 = 984360 for the Harrier.
	/// </summary>
	public virtual void UpgradeHarrier ()
	{
		GameObject.Find("Buy").audio.Play();
		if(HarrierHandlingLevel == 3) {
			HarrierHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(HarrierHandlingLevel == 2) {
			HarrierHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(HarrierHandlingLevel == 1) {
			HarrierHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Three purchases total 950470 for the F14, the same as for the Mig29.
	/// </summary>
	public virtual void UpgradeF14 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(F14HandlingLevel == 3) {
			F14HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F14HandlingLevel == 2) {
			F14HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F14HandlingLevel == 1) {
			F14HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Three purchases total 947870 for the F16, the same as for the K57.
	/// </summary>
	public virtual void UpgradeF16 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(F16HandlingLevel == 3) {
			F16HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F16HandlingLevel == 2) {
			F16HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F16HandlingLevel == 1) {
			F16HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// The F22's steps cost 126540, 268450 and 565480, 960470 in all; the last step is the largest
	/// single charge in this class.
	/// </summary>
	public virtual void UpgradeF22 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(F22HandlingLevel == 3) {
			F22HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F22HandlingLevel == 2) {
			F22HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(F22HandlingLevel == 1) {
			F22HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// The S37's steps total 954320: 165490, 265180 and 523650.
	/// </summary>
	public virtual void UpgradeS37 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(S37HandlingLevel == 3) {
			S37HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(S37HandlingLevel == 2) {
			S37HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(S37HandlingLevel == 1) {
			S37HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// The StealthFighter's steps total 962350: 165640, 264560 and 532150.
	/// </summary>
	public virtual void UpgradeStealthFighter ()
	{
		GameObject.Find("Buy").audio.Play();
		if(StealthFighterHandlingLevel == 3) {
			StealthFighterHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(StealthFighterHandlingLevel == 2) {
			StealthFighterHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(StealthFighterHandlingLevel == 1) {
			StealthFighterHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Uses the F16's prices through K57HandlingLevels, so a full run also costs 947870.
	/// </summary>
	public virtual void UpgradeK57 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(K57HandlingLevel == 3) {
			K57HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(K57HandlingLevel == 2) {
			K57HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(K57HandlingLevel == 1) {
			K57HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Uses the F14's prices through Mig29HandlingLevels, 950470 for a full run.
	/// </summary>
	public virtual void UpgradeMig29 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(Mig29HandlingLevel == 3) {
			Mig29HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(Mig29HandlingLevel == 2) {
			Mig29HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(Mig29HandlingLevel == 1) {
			Mig29HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Uses the SpitFire's prices through V45HandlingLevels, 965140 for a full run.
	/// </summary>
	public virtual void UpgradeV45 ()
	{
		GameObject.Find("Buy").audio.Play();
		if(V45HandlingLevel == 3) {
			V45HandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(V45HandlingLevel == 2) {
			V45HandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(V45HandlingLevel == 1) {
			V45HandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Uses the Harrier's prices through DroneHandlingLevels, 984360 for a full run.
	/// </summary>
	public virtual void UpgradeDrone ()
	{
		GameObject.Find("Buy").audio.Play();
		if(DroneHandlingLevel == 3) {
			DroneHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(DroneHandlingLevel == 2) {
			DroneHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(DroneHandlingLevel == 1) {
			DroneHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// The Destroyer's steps cost 181060, 272530 and 536500, a total of 990090, which is the
	/// largest in this class.
	/// </summary>
	public virtual void UpgradeDestroyer ()
	{
		GameObject.Find("Buy").audio.Play();
		if(DestroyerHandlingLevel == 3) {
			DestroyerHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(DestroyerHandlingLevel == 2) {
			DestroyerHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(DestroyerHandlingLevel == 1) {
			DestroyerHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// The BiPlane's steps cost 115450, 245150 and 489150, a total of 849750, which is the smallest
	/// in this class.
	/// </summary>
	public virtual void UpgradeBiPlane ()
	{
		GameObject.Find("Buy").audio.Play();
		if(BiPlaneHandlingLevel == 3) {
			BiPlaneHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(BiPlaneHandlingLevel == 2) {
			BiPlaneHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(BiPlaneHandlingLevel == 1) {
			BiPlaneHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Uses the SpitFire's prices through ApacheHandlingLevels, 965140 for a full run.
	/// </summary>
	public virtual void UpgradeApache ()
	{
		GameObject.Find("Buy").audio.Play();
		if(ApacheHandlingLevel == 3) {
			ApacheHandlingLevel = 4;
			GameObject.Find("HandlingLevels").guiText.text = "Max Level";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(ApacheHandlingLevel == 2) {
			ApacheHandlingLevel = 3;
			GameObject.Find("HandlingLevels").guiText.text = "Level 3";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
		if(ApacheHandlingLevel == 1) {
			ApacheHandlingLevel = 2;
			GameObject.Find("HandlingLevels").guiText.text = "Level 2";
			Earnings.TotalEarnings -= UpgradeHandlingCost;
		}
	}

	/// <summary>
	/// Reports a failed money check. With Splash.RemoveInApps set, it shows a short timed message.
	/// Otherwise it opens the upgrade confirmation panel as a purchase offer with MoneyBuy and
	/// Cancel. That second branch has no yield, so its whole body runs inside the StartCoroutine
	/// call.
	/// </summary>
	public virtual IEnumerator BringTheMoney ()
	{
		if(Splash.RemoveInApps == true) {
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("BoxText").guiText.text = "Not enough money.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("BoxText").guiText.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// The box stays up for 1.5 seconds of scaled game time. WaitForSeconds follows
			// Time.timeScale, so with a time scale of 0 the wait does not end.
			yield return new WaitForSeconds(1.5f);
			// Box, BoxText and DimBackGround are shared with PlaneIsLocked. When two of these
			// timed coroutines overlap, the first to finish hides the other's message early.
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("BoxText").guiText.enabled = false;
			GameObject.Find("DimBackGround").guiTexture.enabled = false;
		} else {
			GameObject.Find("AccessDenied").audio.Play();
			// Turns on the panel elements that RemoveConfirmationScreen turns off again on the
			// next click.
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
			GameObject.Find("UpgradeAircraft").guiText.enabled = true;
			// The \n sequences break the GUIText into separate lines, with a blank line before the
			// question.
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don\'t have enough money \nto purchase this upgrade. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("MoneyBuy").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// Relies on the reference cached in Start being non-null. If the
			// PlaneUpgradesConsoleControls object was absent then, this line throws and the steps
			// after it do not run.
			ConsoleControlsRef.DimGui();
			ConsoleControlsRef.DimComfirmation();
			ConsoleControlsRef.SetStart();
			// Color is a struct, so the alpha is changed on a copy and written back. 0.5 halves
			// the bar's opacity, and this class does not raise it again.
			Color col = GameObject.Find("HandlingBar").guiTexture.color;
			col.a = 0.5f;
			GameObject.Find("HandlingBar").guiTexture.color = col;
		}
	}

	/// <summary>
	/// Shows the locked message with the denial sound for 1.5 seconds, then hides the box and dim
	/// background. It changes no level and no earnings.
	/// </summary>
	public virtual IEnumerator PlaneIsLocked ()
	{
		GameObject.Find("BoxText").guiText.text = "This aircraft is locked.";
		GameObject.Find("Box").guiTexture.enabled = true;
		GameObject.Find("BoxText").guiText.enabled = true;
		GameObject.Find("AccessDenied").audio.Play();
		GameObject.Find("DimBackGround").guiTexture.enabled = true;
		// Same scaled 1.5-second wait as the timed branch of BringTheMoney, so a time scale of 0
		// keeps the message up.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Box").guiTexture.enabled = false;
		GameObject.Find("BoxText").guiText.enabled = false;
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
	}

	/// <summary>
	/// Turns off every element that BringTheMoney's offer branch turns on, plus AccelerationBuy,
	/// HandlingBuy, TopSpeedBuy and UpgradeCost. It leaves Box and BoxText to the timed coroutines.
	/// Each name has to resolve to an object with the matching component, because GameObject.Find
	/// returns null for a missing name and the access after it would throw.
	/// </summary>
	public virtual void RemoveConfirmationScreen ()
	{
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
		GameObject.Find("MoneyBuy").guiTexture.enabled = false;
		GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
		GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
		GameObject.Find("Cancel").guiTexture.enabled = false;
		// Clearing the dim background here also cancels one that a timed coroutine turned on, even
		// while that coroutine's box is still visible.
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
		GameObject.Find("HandlingBuy").guiTexture.enabled = false;
		GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
		GameObject.Find("UpgradeAircraft").guiText.enabled = false;
		GameObject.Find("UpgradeCost").guiText.enabled = false;
	}

}
