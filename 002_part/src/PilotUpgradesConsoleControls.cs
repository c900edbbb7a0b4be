/*
 * Drives a gamepad-navigable upgrade screen and its in-app store by keeping the current selection
 * in the scene itself: the highlighted item is whichever named GUITexture has alpha exactly 0.5,
 * while dimmed items sit at 0.25. Each frame Update reads the InControl active device and turns
 * D-pad presses and one-shot left-stick flicks into ScrollMenuUp/Down/Left/Right, the action
 * button into ActionButton, and the back button or Escape into BackButton. The scroll methods
 * first pick a mode from which overlay is enabled (store box, upgrade confirmation, or neither),
 * then find the lit item, dim its group and light its neighbour, telling the matching upgrade
 * component to select itself. Awake and Start must resolve the component references before any
 * input arrives, and Start puts the first highlight on the half-flip frame.
 */
using UnityEngine;
using InControl;

/// <summary>
/// Holds no selection field of its own; every method reads the highlight back from the textures
/// through GameObject.Find, so any other script that changes these alphas or enables the overlays
/// changes what the next key press does.
/// </summary>
[System.Serializable] public class PilotUpgradesConsoleControls : MonoBehaviour
{
	/// <summary>
	/// Left-stick latch: a stick move clears it, and it is set true again only when both stick axes
	/// return inside (-0.4, 0.4), so a held stick moves the highlight one step rather than once per
	/// frame.
	/// </summary>
	bool OnlyOnce = true;
	
	/// <summary>
	/// Handles to the buttons, upgrade frames and store items, resolved by object name in Awake
	/// (CloseCrossRef in Start); each forwards a selection, purchase or navigation to that item's
	/// own script.
	/// </summary>
	LevelProgressButton NextRef;
	Cancel CancelRef;
	CloseCross CloseCrossRef;
	GetMore GetMoreRef;
	MoneyBuy MoneyBuyRef;
	HalfFlip HalfFlipRef;
	Agility AgilityRef;
	Rolling RollingRef;
	Dexterity DexterityRef;
	Stealth StealthRef;
	StealthTime StealthTimeRef;
	EagleEye EagleEyeRef;
	EagleEyeTime EagleEyeTimeRef;
	OneMDollars OneMDollarsRef;
	FourMDollars FourMDollarsRef;
	TenMDollars TenMDollarsRef;
	TwoSP TwoSPRef;
	SixSP SixSPRef;
	TenSP TenSPRef;
	TwentyMDollarsTenSP TwentyMDollarsTenSPRef;
	ThirtyMDollarsFifteenSP ThirtyMDollarsFifteenSPRef;
	FiftyMDollarsTwentyFourSP FiftyMDollarsTwentyFourSPRef;

	
	/// <summary>
	/// Looks each object up by its exact scene name; GameObject.Find returns only active objects,
	/// so if any of these is missing or inactive at Awake, GetComponent is called on null and
	/// throws, and every field after it stays unassigned.
	/// </summary>
	public virtual void Awake()
	{
		NextRef = (LevelProgressButton) GameObject.Find("Next").GetComponent(typeof(LevelProgressButton));
		CancelRef = (Cancel) GameObject.Find("Cancel").GetComponent(typeof(Cancel));
		GetMoreRef = (GetMore)GameObject.Find("GetMore").GetComponent(typeof(GetMore));
		MoneyBuyRef = (MoneyBuy) GameObject.Find("MoneyBuy").GetComponent(typeof(MoneyBuy));
		HalfFlipRef = (HalfFlip) GameObject.Find("HalfFlipFrame").GetComponent(typeof(HalfFlip));
		AgilityRef = (Agility) GameObject.Find("AgilityFrame").GetComponent(typeof(Agility));
		RollingRef = (Rolling) GameObject.Find("RollingFrame").GetComponent(typeof(Rolling));
		DexterityRef = (Dexterity) GameObject.Find("DexterityFrame").GetComponent(typeof(Dexterity));
		StealthRef = (Stealth) GameObject.Find("StealthFrame").GetComponent(typeof(Stealth));
		StealthTimeRef = (StealthTime) GameObject.Find("StealthTimeFrame").GetComponent(typeof(StealthTime));
		EagleEyeRef = (EagleEye) GameObject.Find("EagleEyeFrame").GetComponent(typeof(EagleEye));
		EagleEyeTimeRef = (EagleEyeTime)GameObject.Find("EagleEyeTimeFrame").GetComponent(typeof(EagleEyeTime));
		OneMDollarsRef = (OneMDollars) GameObject.Find("1MDollars").GetComponent(typeof(OneMDollars));
		FourMDollarsRef = (FourMDollars) GameObject.Find("4MDollars").GetComponent(typeof(FourMDollars));
		TenMDollarsRef = (TenMDollars) GameObject.Find("10MDollars").GetComponent(typeof(TenMDollars));
		TwoSPRef = (TwoSP) GameObject.Find("2SP").GetComponent(typeof(TwoSP));
		SixSPRef = (SixSP) GameObject.Find("6SP").GetComponent(typeof(SixSP));
		TenSPRef = (TenSP) GameObject.Find("10SP").GetComponent(typeof(TenSP));
		TwentyMDollarsTenSPRef = (TwentyMDollarsTenSP) GameObject.Find("20MDollars10SP").GetComponent(typeof(TwentyMDollarsTenSP));
		ThirtyMDollarsFifteenSPRef = (ThirtyMDollarsFifteenSP) GameObject.Find("30MDollars15SP").GetComponent(typeof(ThirtyMDollarsFifteenSP));
		FiftyMDollarsTwentyFourSPRef = (FiftyMDollarsTwentyFourSP) GameObject.Find("50MDollars24SP").GetComponent(typeof(FiftyMDollarsTwentyFourSP));
	}
	public virtual void Start ()
	{
		// Assigned before SetStartPosition because that method may call BackButton, which closes
		// the store through this reference when the store box is enabled.
		CloseCrossRef = (CloseCross) GameObject.Find("CloseCross").GetComponent(typeof(CloseCross));
		
		SetStartPosition();
	}
	/// <summary>
	/// Resets the screen to its starting selection: every UnselectedGui texture is dimmed to 0.25,
	/// then HalfFlipFrame alone is raised to 0.5, so the scroll chains find it as the current item.
	/// </summary>
	public virtual void SetStartPosition()
	{
		GameObject[] uiSelected2 = GameObject.FindGameObjectsWithTag("UnselectedGui");
	    for (int a = 0; a < uiSelected2.Length; a++)
        {
			// Color is a struct, so the alpha is changed on a copy and then written back to the
			// texture; setting the alpha on the copy alone would leave the texture unchanged.
			Color newAlpha2 = uiSelected2[a].guiTexture.color;
			newAlpha2.a = 0.25f;
			uiSelected2[a].guiTexture.color = newAlpha2;
        }
		Color newAlpha = GameObject.Find("HalfFlipFrame").guiTexture.color;
		newAlpha.a = 0.5f;
		GameObject.Find("HalfFlipFrame").guiTexture.color = newAlpha;
		
		// If the store box is still showing, BackButton closes it, so navigation starts in the
		// upgrade grid rather than in the store.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
			BackButton();
		
		// Tells the half-flip component it is selected, the same call the scroll methods make each
		// time they land on that frame.
		HalfFlipRef.SelectHalfFlip();
	}
	/// <summary>
	/// Dims every object tagged UnselectedGui to alpha 0.25. The grid scroll branches call it
	/// before lighting the next item and rely on the previously lit item being one of these tagged
	/// objects; otherwise two items would sit at 0.5 and the first matching branch in each chain
	/// would win.
	/// </summary>
	public virtual void DimGui()
	{
		GameObject[] uiSelected = GameObject.FindGameObjectsWithTag("UnselectedGui");
	    for (int a = 0; a < uiSelected.Length; a++)
        {
			Color newAlpha = uiSelected[a].guiTexture.color;
			newAlpha.a = 0.25f;
			uiSelected[a].guiTexture.color = newAlpha;
        }
	}
	/// <summary>
	/// Store counterpart of DimGui: lowers every object tagged InApps to 0.25 before a store item
	/// is lit.
	/// </summary>
	public virtual void DimInApps()
	{
		GameObject[] uiSelected2 = GameObject.FindGameObjectsWithTag("InApps");
	    for (int a = 0; a < uiSelected2.Length; a++)
        {
			Color newAlpha2 = uiSelected2[a].guiTexture.color;
			newAlpha2.a = 0.25f;
			uiSelected2[a].guiTexture.color = newAlpha2;
        }
	}
	/// <summary>
	/// Dims the confirmation-screen buttons by name rather than by tag, so a button added to that
	/// screen must also be added here or it can stay lit beside the new highlight.
	/// </summary>
	public virtual void DimComfirmation()
	{
		Color newAlpha = GameObject.Find("AccelerationBuy").guiTexture.color;
		newAlpha.a = 0.25f;
		GameObject.Find("AccelerationBuy").guiTexture.color = newAlpha;
		
		Color newAlpha2 = GameObject.Find("AirCraftBuy").guiTexture.color;
		newAlpha2.a = 0.25f;
		GameObject.Find("AirCraftBuy").guiTexture.color = newAlpha2;
		
		Color newAlpha3 = GameObject.Find("TopSpeedBuy").guiTexture.color;
		newAlpha3.a = 0.25f;
		GameObject.Find("TopSpeedBuy").guiTexture.color = newAlpha3;
		
		Color newAlpha4 = GameObject.Find("AccelerationBuy").guiTexture.color;
		newAlpha4.a = 0.25f;
		GameObject.Find("AccelerationBuy").guiTexture.color = newAlpha4;
		
		Color newAlpha5 = GameObject.Find("HandlingBuy").guiTexture.color;
		newAlpha5.a = 0.25f;
		GameObject.Find("HandlingBuy").guiTexture.color = newAlpha5;
		
		Color newAlpha6 = GameObject.Find("MoneyBuy").guiTexture.color;
		newAlpha6.a = 0.25f;
		GameObject.Find("MoneyBuy").guiTexture.color = newAlpha6;
		
		Color newAlpha8 = GameObject.Find("Cancel").guiTexture.color;
		newAlpha8.a = 0.25f;
		GameObject.Find("Cancel").guiTexture.color = newAlpha8;
	}

	
	/// <summary>
	/// Moves the highlight one step down. The upgrade frames form two wrapping columns: HalfFlip,
	/// Rolling, Stealth, EagleEye and back to HalfFlip; Agility, Dexterity, StealthTime,
	/// EagleEyeTime and back to Agility.
	/// </summary>
	public virtual void ScrollMenuDown()
	{
		// Grid navigation applies only while neither overlay is showing; with the upgrade
		// confirmation up, down does nothing.
		if(GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false)
		{
			// The chain is else-if because each branch lights a frame that a later branch tests;
			// separate ifs would cascade, e.g. HalfFlip to Rolling and then Rolling to Stealth in
			// one press. Comparing alpha with == works only because every writer uses the exact
			// literals 0.5f and 0.25f.
			if(GameObject.Find("HalfFlipFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("RollingFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("RollingFrame").guiTexture.color = newAlpha;
				RollingRef.SelectRolling();
			}
			else
			if(GameObject.Find("RollingFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthFrame").guiTexture.color = newAlpha;
				StealthRef.SelectStealth();
			}
			else
			if(GameObject.Find("StealthFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeFrame").guiTexture.color = newAlpha;
				EagleEyeRef.SelectEagleEye();
			}
			else
			if(GameObject.Find("EagleEyeFrame").guiTexture.color.a == 0.5f)
			{
				// Wraps the first column from EagleEye at the bottom back to HalfFlip at the top.
				DimGui();
				
				Color newAlpha = GameObject.Find("HalfFlipFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("HalfFlipFrame").guiTexture.color = newAlpha;
				HalfFlipRef.SelectHalfFlip();
			}
			else
			if(GameObject.Find("AgilityFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("DexterityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("DexterityFrame").guiTexture.color = newAlpha;
				DexterityRef.SelectDexterity();
			}
			else
			if(GameObject.Find("DexterityFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthTimeFrame").guiTexture.color = newAlpha;
				StealthTimeRef.SelectStealthTime();
			}
			else
			if(GameObject.Find("StealthTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeTimeFrame").guiTexture.color = newAlpha;
				EagleEyeTimeRef.SelectEagleEyeTime();
			}
			else
			if(GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("AgilityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("AgilityFrame").guiTexture.color = newAlpha;
				// Wraps the second column from EagleEyeTime back to Agility.
				AgilityRef.SelectAgility();
			}
			else
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
			{				
				// From GetMore, down moves to Back; no branch tests Back or Next, so down from
				// either of them does nothing.
				DimGui();
				
				Color newAlpha = GameObject.Find("Back").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = newAlpha;
			}
		}
		
		// Store mode. Nothing in the grid block enables the store box, so at most one of the two
		// blocks moves the highlight per call.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			// Store items form three wrapping columns going down: 1MDollars, 2SP, 20MDollars10SP;
			// 4MDollars, 6SP, 30MDollars15SP; 10MDollars, 10SP, 50MDollars24SP.
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("2SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("20MDollars10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("1MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("6SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("30MDollars15SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("4MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("50MDollars24SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{				
				// Down from the close cross drops onto 10MDollars, the top of the right-hand
				// column.
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
		}
	}
	/// <summary>
	/// Walks the grid columns in the reverse of ScrollMenuDown's order, so in the grid a down press
	/// followed by an up press returns to the starting frame.
	/// </summary>
	public virtual void ScrollMenuUp()
	{
		if(GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false)
		{
			if(GameObject.Find("HalfFlipFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeFrame").guiTexture.color = newAlpha;
				EagleEyeRef.SelectEagleEye();
			}
			else
			if(GameObject.Find("EagleEyeFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthFrame").guiTexture.color = newAlpha;
				StealthRef.SelectStealth();
			}
			else
			if(GameObject.Find("StealthFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("RollingFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("RollingFrame").guiTexture.color = newAlpha;
				RollingRef.SelectRolling();
			}
			else
			if(GameObject.Find("RollingFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("HalfFlipFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("HalfFlipFrame").guiTexture.color = newAlpha;
				HalfFlipRef.SelectHalfFlip();
			}
			else
			if(GameObject.Find("AgilityFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeTimeFrame").guiTexture.color = newAlpha;
				EagleEyeTimeRef.SelectEagleEyeTime();
			}
			else
			if(GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthTimeFrame").guiTexture.color = newAlpha;
				StealthTimeRef.SelectStealthTime();
			}
			else
			if(GameObject.Find("StealthTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("DexterityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("DexterityFrame").guiTexture.color = newAlpha;
				DexterityRef.SelectDexterity();
			}
			else
			if(GameObject.Find("DexterityFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("AgilityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("AgilityFrame").guiTexture.color = newAlpha;
				AgilityRef.SelectAgility();
			}
			else
			if(GameObject.Find("Back").guiTexture.color.a == 0.5f && Splash.RemoveInApps == false)
			{				
				// Up from Back or Next reaches GetMore only while Splash.RemoveInApps is false;
				// when it is true neither branch matches and the highlight stays where it is.
				DimGui();
				
				Color newAlpha = GameObject.Find("GetMore").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("GetMore").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f && Splash.RemoveInApps == false)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("GetMore").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("GetMore").guiTexture.color = newAlpha;
			}
		}
		
		// Store columns wrap upward, except the right one: up from 10MDollars goes to the close
		// cross, and up from the cross wraps to 50MDollars24SP, so that column cycles through four
		// stops going up but only three going down.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("2SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("1MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("20MDollars10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("6SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("4MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("30MDollars15SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("CloseCross").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("CloseCross").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("50MDollars24SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = newAlpha;
			}
		}
	}
	/// <summary>
	/// Moves the highlight one step left. On the confirmation screen it lights Cancel; in the grid
	/// it maps the right column onto the left one and steps the bottom row from Next to Back to
	/// EagleEyeTime, with GetMore going to Agility; in the store it wraps each row.
	/// </summary>
	public virtual void ScrollMenuLeft()
	{
		// This block runs first, and the grid block below is skipped because it needs the
		// confirmation hidden, so left on that screen always lands on Cancel, whatever was lit.
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			DimComfirmation();
			
			Color newAlpha = GameObject.Find("Cancel").guiTexture.color;
			newAlpha.a = 0.5f;
			GameObject.Find("Cancel").guiTexture.color = newAlpha;
		}
		if(GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false)
		{
			// The left-column frames have no branch here, so left from HalfFlip, Rolling, Stealth
			// or EagleEye leaves the highlight in place.
			if(GameObject.Find("AgilityFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("HalfFlipFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("HalfFlipFrame").guiTexture.color = newAlpha;
				HalfFlipRef.SelectHalfFlip();
			}
			else
			if(GameObject.Find("DexterityFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("RollingFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("RollingFrame").guiTexture.color = newAlpha;
				RollingRef.SelectRolling();
			}
			else
			if(GameObject.Find("StealthTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthFrame").guiTexture.color = newAlpha;
				StealthRef.SelectStealth();
			}
			else
			if(GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeFrame").guiTexture.color = newAlpha;
				EagleEyeRef.SelectEagleEye();
			}
			else
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("AgilityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("AgilityFrame").guiTexture.color = newAlpha;
				AgilityRef.SelectAgility();
			}
			else
			if(GameObject.Find("Back").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeTimeFrame").guiTexture.color = newAlpha;
				EagleEyeTimeRef.SelectEagleEyeTime();
			}
			else
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("Back").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = newAlpha;
			}
		}
		
		// Store rows wrap leftward: 10MDollars, 4MDollars, 1MDollars; 10SP, 6SP, 2SP;
		// 50MDollars24SP, 30MDollars15SP, 20MDollars10SP. The close cross falls back to
		// 10MDollars.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("4MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("1MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("6SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("2SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("30MDollars15SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("20MDollars10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("50MDollars24SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
		}
	}
	/// <summary>
	/// Counterpart of ScrollMenuLeft: Cancel to MoneyBuy on the confirmation screen, left column to
	/// right column in the grid, and from the right column out to the bottom-row buttons.
	/// </summary>
	public virtual void ScrollMenuRight()
	{
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			// Only Cancel has a rightward neighbour; with MoneyBuy already lit, right does
			// nothing.
			if(GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
			{
				DimComfirmation();
				
				Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
			}
		}
		if(GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false)
		{
			// The left-to-right branches come first, and each lights a right-column frame that a
			// later branch tests; the else-if chain is what stops, e.g., HalfFlip to Agility and
			// then Agility to GetMore in one press.
			if(GameObject.Find("HalfFlipFrame").guiTexture.color.a == 0.5f)
			{
				DimGui();
				
				Color newAlpha = GameObject.Find("AgilityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("AgilityFrame").guiTexture.color = newAlpha;
				AgilityRef.SelectAgility();
			}
			else
			if(GameObject.Find("RollingFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("DexterityFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("DexterityFrame").guiTexture.color = newAlpha;
				DexterityRef.SelectDexterity();
			}
			else
			if(GameObject.Find("StealthFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("StealthTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("StealthTimeFrame").guiTexture.color = newAlpha;
				StealthTimeRef.SelectStealthTime();
			}
			else
			if(GameObject.Find("EagleEyeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("EagleEyeTimeFrame").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("EagleEyeTimeFrame").guiTexture.color = newAlpha;
				EagleEyeTimeRef.SelectEagleEyeTime();
			}
			else
			if(GameObject.Find("StealthTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				// Leaving the frames for the bottom buttons hides every Contour-tagged texture;
				// the branches that stay inside the frame grid do not touch them.
				GameObject[] newArrow = GameObject.FindGameObjectsWithTag("Contour");
			    for (int i = 0; i < newArrow.Length; i++)
                	newArrow[i].guiTexture.enabled = false;
				
				Color newAlpha = GameObject.Find("Back").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				GameObject[] newArrow = GameObject.FindGameObjectsWithTag("Contour");
			    for (int i = 0; i < newArrow.Length; i++)
                	newArrow[i].guiTexture.enabled = false;
				
				Color newAlpha = GameObject.Find("Back").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("Back").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("Next").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("AgilityFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				GameObject[] newArrow = GameObject.FindGameObjectsWithTag("Contour");
			    for (int i = 0; i < newArrow.Length; i++)
                	newArrow[i].guiTexture.enabled = false;
				
				// With in-app purchases removed, GetMore is skipped and Back is lit instead.
				// Example: Splash.RemoveInApps true, Agility lit, right press: Contour textures
				// hidden, Back lit; a second press moves from Back to Next.
				if(Splash.RemoveInApps == false)
				{
					Color newAlpha = GameObject.Find("GetMore").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("GetMore").guiTexture.color = newAlpha;
				}
				else
				{
					Color newAlpha = GameObject.Find("Back").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("Back").guiTexture.color = newAlpha;
				}
			}
			else
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				Color newAlpha = GameObject.Find("Next").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("DexterityFrame").guiTexture.color.a == 0.5f)
			{				
				DimGui();
				
				GameObject[] newArrow = GameObject.FindGameObjectsWithTag("Contour");
			    for (int i = 0; i < newArrow.Length; i++)
                	newArrow[i].guiTexture.enabled = false;
				
				if(Splash.RemoveInApps == false)
				{
					Color newAlpha = GameObject.Find("GetMore").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("GetMore").guiTexture.color = newAlpha;
				}
				else
				{
					Color newAlpha = GameObject.Find("Back").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("Back").guiTexture.color = newAlpha;
				}
			}
		}
		// Store rows wrap rightward: 1MDollars, 4MDollars, 10MDollars, the close cross, then back
		// to 1MDollars; the two lower rows cycle among their three items.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("4MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("10MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
			{
				DimInApps();
				
				Color newAlpha = GameObject.Find("CloseCross").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("CloseCross").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("1MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("6SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("2SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("30MDollars15SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
			{					
				DimInApps();
				
				Color newAlpha = GameObject.Find("50MDollars24SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = newAlpha;
			}
			else
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
			{				
				DimInApps();
				
				Color newAlpha = GameObject.Find("20MDollars10SP").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = newAlpha;
			}
		}
	}
	/// <summary>
	/// Activates the lit item, checking modes in a fixed order: confirmation buttons, then upgrade
	/// frames and bottom buttons, then the store. Every branch before the store block returns, so
	/// one press never triggers two actions.
	/// </summary>
	public virtual void ActionButton()
	{
		// If the confirmation is up but neither Cancel nor MoneyBuy is lit, control falls through
		// to the frame and button checks below.
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			if(GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
			{
				CancelRef.RemoveConfirmationScreen();
				return;
			}
			else
			if(GameObject.Find("MoneyBuy").guiTexture.color.a == 0.5f)
			{
				MoneyBuyRef.BringTheStore();
				return;
			}
		}
		if(GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			if(GameObject.Find("HalfFlipFrame").guiTexture.color.a == 0.5f)
			{
				// StartCoroutine runs AllocatePoint up to its first yield before returning, and
				// the rest runs over later frames as a coroutine owned by this component, ending
				// if this object is deactivated or destroyed.
				StartCoroutine(HalfFlipRef.AllocatePoint());
				
				// Whatever that first part of AllocatePoint enabled is visible here: if MoneyBuy
				// is showing, the confirmation buttons are dimmed and MoneyBuy is lit, so the next
				// action press is handled by the confirmation block.
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("RollingFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(RollingRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("StealthFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(StealthRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("EagleEyeFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(EagleEyeRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("AgilityFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(AgilityRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("DexterityFrame").guiTexture.color.a == 0.5f)
			{				
				StartCoroutine(DexterityRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("StealthTimeFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(StealthTimeRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(EagleEyeTimeRef.AllocatePoint());
				
				if(GameObject.Find("MoneyBuy").guiTexture.enabled)
				{
					DimComfirmation();
					
					Color newAlpha = GameObject.Find("MoneyBuy").guiTexture.color;
					newAlpha.a = 0.5f;
					GameObject.Find("MoneyBuy").guiTexture.color = newAlpha;
				}
				return;
			}
			else
			if(GameObject.Find("Back").guiTexture.color.a == 0.5f)
			{				
				BackButton();
				return;
			}
			else
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f)
			{				
				NextRef.Next();
				return;
			}
			else
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
			{				
				// Opens the store and lights 1MDollars as its first item. The return matters:
				// without it the store block below would run in this same call and, if the box is
				// already enabled, buy the item just lit.
				GetMoreRef.BringTheStore();
				DimInApps();
				
				Color newAlpha = GameObject.Find("1MDollars").guiTexture.color;
				newAlpha.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = newAlpha;
				return;
			}
		}
		
		// Store purchases use separate ifs rather than else-if, so every store item at 0.5 is
		// bought; the dimming done by the scroll methods is what keeps this to a single item.
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
			{
				OneMDollarsRef.BuyOneMillion();
			}
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
			{
				FourMDollarsRef.BuyFourMillion();
			}
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
			{
				TenMDollarsRef.BuyTenMillion();
			}
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
			{
				// The skill-point packs are bought through coroutines owned by this component,
				// while the money packs are plain calls.
				StartCoroutine(TwoSPRef.BuyTwoSP());
			}
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(SixSPRef.BuySixSP());
			}
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
			{
				StartCoroutine(TenSPRef.BuyTenSP());
			}
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
			{
				TwentyMDollarsTenSPRef.Buy20M10SP();
			}
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
			{
				ThirtyMDollarsFifteenSPRef.Buy30M15SP();
			}
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
			{
				FiftyMDollarsTwentyFourSPRef.Buy50M24SP();
			}
			// The close cross closes the store through CloseCrossRef, which Start assigns before
			// any input is read.
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{
				if(GameObject.Find("InAppsBox").guiTexture.enabled)
					CloseCrossRef.CloseStore();
				else
				if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
					CancelRef.RemoveConfirmationScreen();
			}
		}
	}

	/// <summary>
	/// Backs out one level: closes the store if it is showing, otherwise dismisses the upgrade
	/// confirmation, otherwise leaves the screen by loading scene index 12. The back button, Escape
	/// and SetStartPosition all reach this.
	/// </summary>
	public virtual void BackButton()
	{
		if(GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			CloseCrossRef.CloseStore();
		}
		else
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			CancelRef.RemoveConfirmationScreen();
		}
		else
		{
			Application.LoadLevel(12);
		}
	}
	
	
	/// <summary>
	/// Polls input once per frame, and each control is handled on its own, so a D-pad press and a
	/// stick flick in the same frame both move the highlight.
	/// </summary>
	public virtual void Update () 
	{
        // Joystick button 7 calls Next directly, without checking whether the store or the
        // confirmation is showing.
        if (Input.GetKeyDown(KeyCode.Joystick1Button7))
		{
			NextRef.Next();
		}

		var inputDevice = InputManager.ActiveDevice;

		// WasPressed is true only in the frame the button goes down, so holding a button triggers
		// one action.
		if (inputDevice.Action1.WasPressed)
		{
			ActionButton();
			print("X");
		}
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape))
		{
			BackButton();
			print("Circle");
		}
		// The face, shoulder and trigger buttons here only print a label; they drive no menu
		// action.
		if (inputDevice.Action3.WasPressed)
		{
			print("Square");
		}
		if (inputDevice.Action4.WasPressed)
		{
			print("Triangle");
		}

		if (inputDevice.LeftBumper.WasPressed)
		{
			print("L1");
		}
		if (inputDevice.LeftTrigger.WasPressed)
		{
			print("L2");
		}
		if (inputDevice.RightBumper.WasPressed)
		{
			print("R1");
		}
		if (inputDevice.RightTrigger.WasPressed)
		{
			print("R2");
		}
		if (inputDevice.DPadUp.WasPressed)
		{
			ScrollMenuUp();
			print("DPadUp");
		}
		if (inputDevice.DPadDown.WasPressed)
		{
			ScrollMenuDown();
			print("DPadDown");
		}
		if (inputDevice.DPadLeft.WasPressed)
		{
			ScrollMenuLeft();
			print("DPadLeft");
		}
		if (inputDevice.DPadRight.WasPressed)
		{
			ScrollMenuRight();
			print("DPadRight");
		}			

		// Stick moves fire past 0.5 and only while OnlyOnce is true; the first direction that
		// matches clears it, so at most one direction fires per frame. Example: X 0.7 and Y 0.6
		// call ScrollMenuRight only, and nothing more fires until both axes fall inside the ±0.4
		// zone below.
		if (inputDevice.LeftStickX.Value > 0.5f && OnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuRight();
			print("LRight");
		}
		if (inputDevice.LeftStickX.Value < -0.5f && OnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuLeft();
			print("LLeft");
		}
		if (inputDevice.LeftStickY.Value > 0.5f && OnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuUp();
			print("LUp");
		}
		if (inputDevice.LeftStickY.Value < -0.5f && OnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuDown();
			print("LDown");
		}
		
		
		if (inputDevice.LeftStickButton)
		{
			print("L3");
		}

		// Re-arms the stick latch. The gap between 0.4 and 0.5 gives hysteresis: a stick resting
		// at 0.45 neither moves the highlight nor re-arms it, so it cannot jitter into repeated
		// moves.
		if (inputDevice.LeftStickX.Value > -0.4f && inputDevice.LeftStickX.Value < 0.4f &&
		    inputDevice.LeftStickY.Value > -0.4f && inputDevice.LeftStickY.Value < 0.4f)
		{
			OnlyOnce = true;
		}

		// The right stick prints its direction for any nonzero value and does not navigate.
		if (inputDevice.RightStickX.Value > 0)
		{
			print("RRight");
		}
		if (inputDevice.RightStickX.Value < 0)
		{
			print("RLeft");
		}
		if (inputDevice.RightStickY.Value > 0)
		{
			print("RUp");
		}
		if (inputDevice.RightStickY.Value < 0)
		{
			print("RDown");
		}
		if (inputDevice.RightStickButton)
		{
			print("R3");
		}
		
 	}
}
