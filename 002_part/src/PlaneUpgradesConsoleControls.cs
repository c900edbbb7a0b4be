/*
 * Drives the plane upgrade screen from a gamepad or keyboard, using each GUI texture's alpha as
 * its focus mark: 0.25 means unfocused and 0.5 marks the focused item. Every navigation method
 * finds the current focus by testing for these exact alphas. Update polls the active InControl
 * device each frame and routes presses to the four ScrollMenu methods, ActionButton and
 * BackButton. Each of those picks a branch by which panel is up, judged by whether the
 * UpgradeConfirmation or InAppsBox texture is enabled, and by the IsSelectingColor flag. That lets
 * one press move focus in the main list, the buy box, the colour picker or the store grid. Awake
 * caches components by scene object name, and Start resets focus before input is handled.
 */
using UnityEngine;
using InControl;

public class PlaneUpgradesConsoleControls : MonoBehaviour {
////// 1 - INITS

    bool OnlyOnce = true;
    /// <summary>
    /// True while the colour picker owns left, right and Action. PlaneSelected sets it, and
    /// confirming a colour or BackButton clears it. ScrollMenuLeft and ScrollMenuRight act on it
    /// only while neither the buy box nor the store is showing.
    /// </summary>
    bool IsSelectingColor = false;

    /// <summary>
    /// Component references cached so that action handlers can call into the screen's buttons. The
    /// focus tests still look objects up by name on every press.
    /// </summary>
    RightArrow RightArrowRef;
    LeftArrow LeftArrowRef;
    SelectColor SelectColorRef;
    /// <summary>
    /// Filled in Start rather than Awake. BackButton closes the store through it, so it must be set
    /// before SetStartPosition runs.
    /// </summary>
    CloseCross CloseCrossRef;
    GetMore GetMoreRef;

    AccelerationBar AccelerationBarRef;
    TopSpeedBar TopSpeedBarRef;
    HandlingBar HandlingBarRef;
    LevelProgressButton NextRef;

    Purchase PurchaseRef;
    TopSpeedBuy TopSpeedBuyRef;
    AccelerationBuy AccelerationBuyRef;
    HandlingBuy HandlingBuyRef;
    AirCraftBuy AirCraftBuyRef;
    Cancel CancelRef;
    MoneyBuy MoneyBuyRef;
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
    /// These five purchase components all sit on the object named Purchase. IsPlaneLocked calls
    /// them for their planes instead of PurchaseRef's confirmation screen.
    /// </summary>
    BuyVFourtyFive V45Ref;
    DronePurchase DroneRef;
    DestroyerPurchase DestroyerRef;
    BiPlanePurchase BiPlaneRef;
    ApachePurchase ApacheRef;

///// Initialization
    public virtual void  Awake (){
		
		// GameObject.Find returns null for a missing or inactive object, so each lookup here
		// throws if its named object is not active in the scene when Awake runs.
		RightArrowRef = GameObject.Find("RightArrow").GetComponent<RightArrow>();
		LeftArrowRef = GameObject.Find("LeftArrow").GetComponent<LeftArrow>();
		SelectColorRef = GameObject.Find("Army").GetComponent<SelectColor>();
		GetMoreRef = GameObject.Find("GetMore").GetComponent<GetMore>();

		AccelerationBarRef = GameObject.Find("AccelerationBar").GetComponent<AccelerationBar>();
		TopSpeedBarRef = GameObject.Find("TopSpeedBar").GetComponent<TopSpeedBar>();
		HandlingBarRef = GameObject.Find("HandlingBar").GetComponent<HandlingBar>();
		NextRef = GameObject.Find("Next").GetComponent<LevelProgressButton>();


		PurchaseRef = GameObject.Find("Purchase").GetComponent<Purchase>();
		TopSpeedBuyRef = GameObject.Find("TopSpeedBuy").GetComponent<TopSpeedBuy>();
		AccelerationBuyRef = GameObject.Find("AccelerationBuy").GetComponent<AccelerationBuy>();
		HandlingBuyRef = GameObject.Find("HandlingBuy").GetComponent<HandlingBuy>();
		AirCraftBuyRef = GameObject.Find("AirCraftBuy").GetComponent<AirCraftBuy>();
		CancelRef = GameObject.Find("Cancel").GetComponent<Cancel>();


		MoneyBuyRef = GameObject.Find("MoneyBuy").GetComponent<MoneyBuy>();
		// Store entries are found by names such as 1MDollars, the same strings the scroll methods
		// pass to SetAlpha to move focus between them.
		OneMDollarsRef = GameObject.Find("1MDollars").GetComponent<OneMDollars>();
		FourMDollarsRef = GameObject.Find("4MDollars").GetComponent<FourMDollars>();
		TenMDollarsRef = GameObject.Find("10MDollars").GetComponent<TenMDollars>();
		TwoSPRef = GameObject.Find("2SP").GetComponent<TwoSP>();
		SixSPRef = GameObject.Find("6SP").GetComponent<SixSP>();
		TenSPRef = GameObject.Find("10SP").GetComponent<TenSP>();
		TwentyMDollarsTenSPRef = GameObject.Find("20MDollars10SP").GetComponent<TwentyMDollarsTenSP>();
		ThirtyMDollarsFifteenSPRef = GameObject.Find("30MDollars15SP").GetComponent<ThirtyMDollarsFifteenSP>();
		FiftyMDollarsTwentyFourSPRef = GameObject.Find("50MDollars24SP").GetComponent<FiftyMDollarsTwentyFourSP>();



		// Each GetComponent reads the same Purchase object once per purchase type. A field stays
		// null if that component is not attached there.
		V45Ref = GameObject.Find("Purchase").GetComponent<BuyVFourtyFive>();
		DroneRef = GameObject.Find("Purchase").GetComponent<DronePurchase>();
		DestroyerRef = GameObject.Find("Purchase").GetComponent<DestroyerPurchase>();
		BiPlaneRef = GameObject.Find("Purchase").GetComponent<BiPlanePurchase>();
		ApacheRef = GameObject.Find("Purchase").GetComponent<ApachePurchase>();

	}

	public virtual void  Start (){
		CloseCrossRef = GameObject.Find("CloseCross").GetComponent<CloseCross>();
		// Called after CloseCrossRef is set, since SetStartPosition can reach BackButton and from
		// there CloseCrossRef.CloseStore.
		SetStartPosition();
		CancelRef = GameObject.Find("Cancel").GetComponent<Cancel>();
	}

////// Setup

	public virtual void  SetStartPosition (){
			// Every UnselectedGui object drops to 0.25, so nothing is focused until input or
			// BackButton lights an item.
			DimGui();
			// If the store box is still showing, BackButton closes it through CloseCrossRef, but
			// only when the Box texture is disabled.
			if (GameObject.Find("InAppsBox").guiTexture.enabled)
				 BackButton();
			// Cancel's RemoveConfirmationScreen is called whether or not the buy box is showing.
			CancelRef.RemoveConfirmationScreen();
	}

////// Sets the transparency of a gui texture

	static void SetAlpha (GameObject guiObject, float alpha){
		// Color is a struct, so the value is copied, its alpha changed and the copy written back.
		// Assigning guiTexture.color.a directly would not compile.
		Color color = guiObject.guiTexture.color;
		color.a = alpha;
		guiObject.guiTexture.color = color;
	}

	static void SetAlpha (string objectName, float alpha){
		// Find returns null for a missing or inactive name, and the overload above then throws on
		// guiTexture.
		SetAlpha(GameObject.Find(objectName), alpha);
	}

	public virtual void  DimGui (){
		// FindGameObjectsWithTag builds a new array on each call, here once per condition test and
		// once per index. The loop stays in step only while the set of tagged objects does not
		// change.
		for( var i = 0; i < GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i++)
		{
			SetAlpha(GameObject.FindGameObjectsWithTag("UnselectedGui")[i], 0.25f); 
		}
	}
	
	/// <summary>
	/// Same as DimGui but for the InApps tag, i.e. the store entries. Each store move calls it
	/// before lighting the next entry, so one entry stays at 0.5.
	/// </summary>
	public virtual void  DimInApps (){
		for(var i = 0; i < GameObject.FindGameObjectsWithTag("InApps").Length; i++)
		{
			SetAlpha(GameObject.FindGameObjectsWithTag("InApps")[i], 0.25f); 
		}
	}
	
	/// <summary>
	/// Drops every buy-box button, Cancel included, to 0.25. Callers then light either Cancel or,
	/// through SetStart, the buy buttons.
	/// </summary>
	public virtual void  DimComfirmation (){
		SetAlpha("AccelerationBuy", 0.25f);
		SetAlpha("AirCraftBuy", 0.25f);
		SetAlpha("TopSpeedBuy", 0.25f);
		SetAlpha("AccelerationBuy", 0.25f);
		SetAlpha("HandlingBuy", 0.25f);
		SetAlpha("MoneyBuy", 0.25f);
		SetAlpha("Cancel", 0.25f);
	}
	
	public virtual void  DimColors (){
		SetAlpha("Army", 0.25f);
		SetAlpha("Black", 0.25f);
		SetAlpha("Grey", 0.25f);
	}

	/// <summary>
	/// Lights at 0.5 each buy-box button whose texture is enabled. Cancel is not on this list, so
	/// after this call focus sits on the enabled buy buttons.
	/// </summary>
	public virtual void  SetStart (){
		if (GameObject.Find("AccelerationBuy").guiTexture.enabled)
			SetAlpha("AccelerationBuy", 0.5f);
		if (GameObject.Find("AirCraftBuy").guiTexture.enabled)
			SetAlpha("AirCraftBuy", 0.5f);
		if (GameObject.Find("TopSpeedBuy").guiTexture.enabled)
			SetAlpha("TopSpeedBuy", 0.5f);
		if (GameObject.Find("AccelerationBuy").guiTexture.enabled)
			SetAlpha("AccelerationBuy", 0.5f);
		if (GameObject.Find("HandlingBuy").guiTexture.enabled)
			SetAlpha("HandlingBuy", 0.5f);
		if (GameObject.Find("MoneyBuy").guiTexture.enabled)
			SetAlpha("MoneyBuy", 0.5f);
	}

////// 2 - WHERE ARE THE BUTTONS ACCORDING TO SCROLLING

////// ScrollMenu 

	public virtual void  ScrollMenuDown (){
		//Scroll through the Upgrades
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
				// Main list cycle going down: Next, GetMore, TopSpeedBar, AccelerationBar,
				// HandlingBar, then Next again. The else-if chain lets the first focused item
				// found decide, so one press takes one step. With Splash.RemoveInApps true no
				// branch matches Next, and the press does nothing there.
				if (GameObject.Find("Next").guiTexture.color.a == 0.5f && Splash.RemoveInApps == false)
				{
					DimGui();
					// The Select sound plays only for main list moves; store, buy-box and colour
					// moves are silent.
					GameObject.Find("Select").audio.Play();
					SetAlpha("GetMore", 0.5f); 
				}
				else if (GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("TopSpeedBar", 0.5f);
					}
				else if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("AccelerationBar", 0.5f);
					}
				else if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("HandlingBar", 0.5f);
					}
				else if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("Next", 0.5f);
				}
		}
		
		//Scroll through the store
		if (GameObject.Find("InAppsBox").guiTexture.enabled)
		  if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
		  {
		  	// The outer if above has no braces, so the whole else-if chain binds to it and runs
		  	// only while the store box is enabled. Down cycles within three columns of three:
		  	// 1MDollars, 2SP, 20MDollars10SP; 4MDollars, 6SP, 30MDollars15SP; 10MDollars, 10SP,
		  	// 50MDollars24SP. From CloseCross it drops into 10MDollars.
		  	DimInApps();
		   SetAlpha("2SP", 0.5f);
		  }
		  else if (GameObject.Find("2SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("20MDollars10SP", 0.5f);
		  }		  
		  else if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("1MDollars", 0.5f);
		  }
		  else if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("6SP", 0.5f);
		  }	
		  else if (GameObject.Find("6SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("30MDollars15SP", 0.5f);
		  }
		  else if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("4MDollars", 0.5f);
		  }
		  else if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("10SP", 0.5f);
		  }		  
		  else if (GameObject.Find("10SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("50MDollars24SP", 0.5f);
		  }		  
		  else if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		  }		  
		  else if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		  }
	}

	// Scroll Menu Up
	public virtual void ScrollMenuUp () { 
		// Scroll through the Upgrades
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
				// Reverse of ScrollMenuDown's cycle. With Splash.RemoveInApps true, TopSpeedBar
				// has no upward target and the press leaves focus where it is.
				if (GameObject.Find("Next").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("HandlingBar", 0.5f);
					}
				else if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("AccelerationBar", 0.5f);
				}
				else if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("TopSpeedBar", 0.5f);
				}
				else if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f && Splash.RemoveInApps == false)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("GetMore", 0.5f);
				}
				else if (GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
				{
					DimGui();
					GameObject.Find("Select").audio.Play();
					SetAlpha("Next", 0.5f);
				}
		}
		
		// Scroll through the store
		if (GameObject.Find("InAppsBox").guiTexture.enabled)
		  if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
		  {
		  	// Each column is reversed. The third one also passes through CloseCross:
		  	// 50MDollars24SP, 10SP, 10MDollars, CloseCross, then 50MDollars24SP again.
		  	DimInApps();
		   SetAlpha("2SP", 0.5f);
		  }
		  else if (GameObject.Find("2SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("1MDollars", 0.5f);
		  }		  
		  else if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("20MDollars10SP", 0.5f);
		  }
		  else if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("6SP", 0.5f);
		  }	
		  else if (GameObject.Find("6SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("4MDollars", 0.5f);
		  }
		  else if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("30MDollars15SP", 0.5f);
		  }
		  else if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("10SP", 0.5f);
		  }	
		  else if (GameObject.Find("10SP").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		  }	
		  else if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("CloseCross", 0.5f);
		  }		  	
		  else if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
		  {
		  	DimInApps();
		    SetAlpha("50MDollars24SP", 0.5f);
		  }
	} 

	// Scroll Menu Left
	public virtual void ScrollMenuLeft () {
		//Down the Planes
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			if (GameObject.Find("LeftArrow").guiTexture.color.a == 0.5f)
			{  
				// DimGui drops the arrow to 0.25 before NextButton runs. Any new focus has to come
				// from that call, since this branch sets none.
				DimGui();
				LeftArrowRef.NextButton();
			}
		}

		//Scroll in the Buy Box
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			// Any Left press in the buy box moves focus to Cancel, whichever button had it.
			DimComfirmation();
			SetAlpha("Cancel", 0.5f);
		}

		//Scroll Through the Colors
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		if (IsSelectingColor)
		{
			// Colours cycle Army, Black, Grey, Army. The branch is chosen from
			// PlaneTexture.SelectedColor, not from which texture is lit, and the SelectColor call
			// runs before the new texture is lit.
			if (PlaneTexture.SelectedColor == "Army")
			{
				DimColors();
				SelectColorRef.BlackColor();
				SetAlpha("Black", 0.5f); 
			}
			else if (PlaneTexture.SelectedColor == "Black")
			{
				DimColors();
				SelectColorRef.GreyColor();
				SetAlpha("Grey", 0.5f); 
			}
			else if (PlaneTexture.SelectedColor == "Grey")
			{
				DimColors();
				SelectColorRef.ArmyColor();
				SetAlpha("Army", 0.5f); 
			}
		}

		//Scroll Through the Store
		if (GameObject.Find("InAppsBox").guiTexture.enabled)
		if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
		{
		  	// Left cycles within three rows: 10MDollars, 4MDollars, 1MDollars; 10SP, 6SP, 2SP;
		  	// 50MDollars24SP, 30MDollars15SP, 20MDollars10SP. CloseCross leads to 10MDollars. As
		  	// above, the brace-less ifs keep this chain to times when the store box is enabled.
		  	DimInApps();
		   SetAlpha("4MDollars", 0.5f);
		}
		else if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("1MDollars", 0.5f);
		}		  
		else if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		}
		else if (GameObject.Find("10SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("6SP", 0.5f);
		}
		else if (GameObject.Find("6SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("2SP", 0.5f);
		}
		else if (GameObject.Find("2SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("10SP", 0.5f);
		}		  
		else if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("30MDollars15SP", 0.5f);
		}
		else if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("20MDollars10SP", 0.5f);
		}
		else if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("50MDollars24SP", 0.5f);
		}
		else if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		}		  
	} 

	//Scroll Menu Right
  	public virtual void ScrollMenuRight () {
		//Right the Planes
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			if(GameObject.Find("RightArrow").guiTexture.color.a == 0.5f)
			{
				// Mirrors the left arrow branch: the arrow is dimmed and RightArrowRef.NextButton
				// decides what happens next.
				DimGui();
				RightArrowRef.NextButton();
			}
		}

		//Scroll in the Buy Box
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
		{
			 // Right takes focus from Cancel back to the enabled buy buttons. If any other button
			 // is focused, Right does nothing in the buy box.
			 DimComfirmation();
			 SetStart();
		} 

		//Scroll Trough the Colors
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		if (IsSelectingColor)
		{
			
			if (PlaneTexture.SelectedColor == "Army")
			{
				// Army, Grey, Black, Army, the reverse of ScrollMenuLeft's colour order.
				DimColors();
				SelectColorRef.GreyColor();
				SetAlpha("Grey", 0.5f); 
			}
			else if (PlaneTexture.SelectedColor == "Black")
			{
				DimColors();
				SelectColorRef.ArmyColor();
				SetAlpha("Army", 0.5f); 
			}
			else if (PlaneTexture.SelectedColor == "Grey")
			{
				DimColors();
				SelectColorRef.BlackColor();
				SetAlpha("Black", 0.5f); 
			}
		}

		//Scroll Through the store 
		if (GameObject.Find("InAppsBox").guiTexture.enabled)
		if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
		{
		  	// Rows run rightward: 1MDollars, 4MDollars, 10MDollars, CloseCross, then 1MDollars;
		  	// 2SP, 6SP, 10SP; 20MDollars10SP, 30MDollars15SP, 50MDollars24SP, each wrapping to its
		  	// start.
		  	DimInApps();
		   SetAlpha("4MDollars", 0.5f);
		}
		else if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("10MDollars", 0.5f);
		}		  
		else if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("CloseCross", 0.5f);
		}
		else if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("1MDollars", 0.5f);
		}
		else if (GameObject.Find("2SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("6SP", 0.5f);
		}
		else if (GameObject.Find("6SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("10SP", 0.5f);
		}
		else if (GameObject.Find("10SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("2SP", 0.5f);
		}		  
		else if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("30MDollars15SP", 0.5f);
		}
		else if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("50MDollars24SP", 0.5f);
		}
		else if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
		{
		  	DimInApps();
		    SetAlpha("20MDollars10SP", 0.5f);
		}
	} 

////// ActionButtonPressed
	public virtual void ActionButton () {
		//When a Buy could be maked, check if plane owned by user
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			// Action on either plane arrow tries to pick the plane shown. The return keeps the
			// later blocks from reading state that IsPlaneLocked may have just changed, such as a
			// newly shown buy box.
			if (GameObject.Find("LeftArrow").guiTexture.color.a == 0.5f || GameObject.Find("RightArrow").guiTexture.color.a == 0.5f)
			{
				IsPlaneLocked();
				return;
			}
		}

		//Upgrades
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			if (GameObject.Find("GetMore").guiTexture.color.a == 0.5f)
			{
				// Opening the store focuses 1MDollars. DimInApps first clears any highlight left
				// among the store entries.
				GetMoreRef.BringTheStore();
				DimInApps();
				SetAlpha("1MDollars", 0.5f);
				return;
			}
			else if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f)
			{
				// Each stat bar opens its buy box and then focuses its enabled buy buttons.
				TopSpeedBarRef.ShowConfirmationScreen();
				DimComfirmation();
				SetStart();
				return;
			}
			else if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f)
			{
				AccelerationBarRef.ShowConfirmationScreen();
				DimComfirmation();
				SetStart();
				return;
			}
			else if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f)
			{
				HandlingBarRef.ShowConfirmationScreen();
				DimComfirmation();
				SetStart();
				return;
			}
			else if (GameObject.Find("Next").guiTexture.color.a == 0.5f)
			{
				NextRef.Next();
				return;
			}
		}
		
		//In Buy Options
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
		{
			// Every buy-box path ends in a return, so one press acts on at most one button.
			if (GameObject.Find("TopSpeedBuy").guiTexture.color.a == 0.5f)
			 {
			 	TopSpeedBuyRef.BuyTopSpeedUpgrade();
			 	// If the MoneyBuy texture is enabled after the buy call, focus moves to it alone.
			 	if (GameObject.Find("MoneyBuy").guiTexture.enabled)
			 		{
			 			DimComfirmation();
			 			SetAlpha("MoneyBuy", 0.5f);
			 		}
			 	return;
			 }
			 else if (GameObject.Find("AccelerationBuy").guiTexture.color.a == 0.5f)
			 {
			 	AccelerationBuyRef.BuyAccelerationUpgrade();
			 	if (GameObject.Find("MoneyBuy").guiTexture.enabled)
			 		{
			 			DimComfirmation();
			 			SetAlpha("MoneyBuy", 0.5f);
			 		}
			 	return;
			 }
			 else if (GameObject.Find("HandlingBuy").guiTexture.color.a == 0.5f)
			 {
			 	HandlingBuyRef.BuyHandlingUpgrade();
			 	if (GameObject.Find("MoneyBuy").guiTexture.enabled)
			 		{
			 			DimComfirmation();
			 			SetAlpha("MoneyBuy", 0.5f);
			 		}
			 	return;
			 }
			 else if (GameObject.Find("AirCraftBuy").guiTexture.color.a == 0.5f)
			 {
			 	AirCraftBuyRef.BuyNewAirCraft();
			 	if (GameObject.Find("MoneyBuy").guiTexture.enabled)
			 		{
			 			DimComfirmation();
			 			SetAlpha("MoneyBuy", 0.5f);
			 		}
			 	return;
			 }
			 else if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
			 {
			 	CancelRef.RemoveConfirmationScreen();
			 	return;
			 }
			 else if (GameObject.Find("MoneyBuy").guiTexture.color.a == 0.5f)
			 {
			 	MoneyBuyRef.BringTheStore();
				DimInApps();
			 	SetAlpha("1MDollars", 0.5f);
			 	return;
			 }
		}
		
		//Store
		if (GameObject.Find("InAppsBox").guiTexture.enabled)
		{
			// Unlike the chains above, these are separate ifs without returns, so every store
			// entry at 0.5 is acted on in one press. DimInApps keeps just one entry lit.
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
				OneMDollarsRef.BuyOneMillion();
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
				FourMDollarsRef.BuyFourMillion();
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
				TenMDollarsRef.BuyTenMillion();
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f)
				StartCoroutine(TwoSPRef.BuyTwoSP());
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f)
				StartCoroutine(SixSPRef.BuySixSP());
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f)
				StartCoroutine(TenSPRef.BuyTenSP());
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
				TwentyMDollarsTenSPRef.Buy20M10SP();
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
				ThirtyMDollarsFifteenSPRef.Buy30M15SP();
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
				FiftyMDollarsTwentyFourSPRef.Buy50M24SP();
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f)
			{
				// Focus on CloseCross makes Action behave like Back, which closes the store.
				BackButton();
				return;
			}
		}
		
		//Selecting Colors
		if (IsSelectingColor)
		{ 
			// A colour is confirmed only when its texture is lit and it also matches
			// PlaneTexture.SelectedColor. The picker then ends, the TitleHit sound plays and
			// TopSpeedBar is lit.
			if(GameObject.Find("Army").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Army")
			{
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play(); 
				SetAlpha("TopSpeedBar", 0.5f);
			}
			else if(GameObject.Find("Black").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Black")
			{
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play(); 
				SetAlpha("TopSpeedBar", 0.5f);
			}
			else if(GameObject.Find("Grey").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Grey")
			{
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play(); 
				SetAlpha("TopSpeedBar", 0.5f);
			}
		}
	}
	
////// Back Button Pressed
	public virtual void BackButton () {
		// A true constant compared against the static flags below.
		bool tue = true;
		
		//When is not displaying the Store and not buying an upgrade
		if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false)
		{
			//If it has the plane arrows
			if (GameObject.Find("LeftArrow").guiTexture.color.a == 0.25f && GameObject.Find("RightArrow").guiTexture.color.a == 0.25f)
			{
				// Both arrows at 0.25 means focus is somewhere else on the main screen, such as a
				// bar, GetMore, Next or a colour. Back first returns focus to the arrows and
				// exits. Which arrows light follows the plane index: at 0 only RightArrow,
				// strictly inside the range both, at the last index only LeftArrow. The last index
				// is TotalPlanesNoInApps when Splash.RemoveInApps is true, else TotalPlanesInApps.
				DimGui();
				// Back on the arrows ends the colour choice, so left and right move only the plane.
				IsSelectingColor = false;
				if (InstPlayer.SelectedPlane == 0)
				{
					SetAlpha("LeftArrow", 0.25f);
		   			SetAlpha("RightArrow", 0.5f);	  
					return;
				}
				else if (Splash.RemoveInApps == tue)
				{	
					// Example: with a total of 5, SelectedPlane 3 lights both arrows and 5 lights
					// only the left one. An index outside 0 to the total matches nothing and falls
					// through to the block below.
					if (InstPlayer.SelectedPlane > 0 && InstPlayer.SelectedPlane < InstPlayer.TotalPlanesNoInApps)
				 	{
				 		 SetAlpha("LeftArrow", 0.5f);
				 		 SetAlpha("RightArrow", 0.5f);	
				 		 return;	 
				 	}
				 	else if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesNoInApps)
				 	{
				 		 SetAlpha("LeftArrow", 0.5f);
				 		 SetAlpha("RightArrow", 0.25f);		 
				 		 return;
				 	}  		 	
				}
				else
				{
					if (InstPlayer.SelectedPlane > 0 && InstPlayer.SelectedPlane < InstPlayer.TotalPlanesInApps)
				 	{
				 		 SetAlpha("LeftArrow", 0.5f);
				 		 SetAlpha("RightArrow", 0.5f);	 
				 		 return;	 
					}
				 	else if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesInApps)
				 	{
				 		 SetAlpha("LeftArrow", 0.5f);
				 		 SetAlpha("RightArrow", 0.25f);		 
				 		 return;
				 	}  
				}	 	
			}
		}

		//From the Select Plane Screen, loads the Game Menu.
		if (GameObject.Find("Box").guiTexture.enabled == false)
		{
			// Reached when the block above did not return, e.g. an arrow was already lit, and only
			// while the Box texture is disabled. An open store or buy box closes first. With
			// neither open and an arrow lit, Back leaves the screen. From a bar that takes two
			// presses: one to relight the arrows, one to leave.
			if (GameObject.Find("InAppsBox").guiTexture.enabled)
				CloseCrossRef.CloseStore();
			else if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled)
				CancelRef.RemoveConfirmationScreen();
			else if (GameObject.Find("LeftArrow").guiTexture.color.a == 0.5f || GameObject.Find("RightArrow").guiTexture.color.a == 0.5f)
			{
				// Loads the scene at build index 1.
				Application.LoadLevel(1);
			}
			
		}
	}

////// 3 -MISCELLANEOUS
	
////// Update
	public virtual void Update () {

		// Joystick button 7, read through Unity's legacy Input, triggers Next whatever is focused.
		if (Input.GetKeyDown(KeyCode.Joystick1Button7))
			NextRef.Next();

		//All values from the Controller

		InputDevice inputDevice = InputManager.ActiveDevice;

		// Action1 confirms, and Action2 or Escape goes back. The other face buttons, the bumpers
		// and the triggers only print their names.
		if (inputDevice.Action1.WasPressed){
    		ActionButton();
    		print("X");
			}
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape)){
    		BackButton();
    		print("Circle");
			}
		if (inputDevice.Action3.WasPressed){
    		print("Square");
			}
		if (inputDevice.Action4.WasPressed){
    		print("Triangle");
			}
		if (inputDevice.LeftBumper.WasPressed){
    		print("L1");
			}
		if (inputDevice.LeftTrigger.WasPressed){
    		print("L2");
			}		
		if (inputDevice.RightBumper.WasPressed){
    		print("R1");
			}
		if (inputDevice.RightTrigger.WasPressed){
    		print("R2");
			}
		if (inputDevice.DPadUp.WasPressed){
    		// D-pad presses scroll one step each. In the same frame a stick push can add a second
    		// step.
    		ScrollMenuUp();
    		print("DPadUp");
			}
		if (inputDevice.DPadDown.WasPressed){
    		ScrollMenuDown();
    		print("DPadDown");
			}
		if (inputDevice.DPadLeft.WasPressed){
    		ScrollMenuLeft(); 
    		print("DPadLeft");
			}
		if (inputDevice.DPadRight.WasPressed){
    		ScrollMenuRight(); 
    		print("DPadRight");
			}
		// The stick uses a latch. Crossing 0.5 on an axis performs one scroll and clears OnlyOnce,
		// which is set again only once both axes are back inside plus or minus 0.4. The gap
		// between 0.4 and 0.5 keeps jitter near the threshold from repeating moves, and a held
		// stick steps only once. All four checks share the latch, so a diagonal at (0.7, 0.7)
		// scrolls right only.
		if (inputDevice.LeftStickX.Value > 0.5f && OnlyOnce){
			OnlyOnce = false;
    			ScrollMenuRight(); 
    			print("LRight");
			}
		if (inputDevice.LeftStickX.Value < -0.5f && OnlyOnce){
			OnlyOnce = false;
    			ScrollMenuLeft();
    			print("LLeft");
			}
		if (inputDevice.LeftStickY.Value > 0.5f && OnlyOnce){
			OnlyOnce = false;
    			ScrollMenuUp();
    			print("LUp");
			}
		if (inputDevice.LeftStickY.Value < -0.5f && OnlyOnce){
	    		OnlyOnce = false;
    			ScrollMenuDown();
    			print("LDown");
			}
		if (inputDevice.LeftStickButton){
    		print("L3");
			}
			//if the axis are back on the middle allows the ButtonPressed
			if (inputDevice.LeftStickX.Value > -0.4f && inputDevice.LeftStickX.Value < 0.4f && inputDevice.LeftStickY.Value > -0.4f && inputDevice.LeftStickY.Value < 0.4f)
				OnlyOnce = true;
			//Right Stick Do it Anything Yet
		if (inputDevice.RightStickX.Value > 0){
    		// Any nonzero right stick value prints on every frame it is held; the right stick does
    		// nothing else.
    		print("RRight");
			}
		if (inputDevice.RightStickX.Value < 0){
    		print("RLeft");
			}
		if (inputDevice.RightStickY.Value > 0){
    		print("RUp");
			}
		if (inputDevice.RightStickY.Value < 0){
    		print("RDown");
			}
		if (inputDevice.RightStickButton){
    		print("R3");
			}
	}

//// Is Plane Locked?
	
	public virtual void IsPlaneLocked () {

		bool tue = true;

		// The plane on show is found by the name of its instantiated clone. Each if has no braces,
		// so its else binds to the inner lock test: PlaneSelected runs only when that plane exists
		// and is unlocked, and an absent plane skips both. SpitFire has no lock test. Nothing
		// returns early, so if more than one clone is present each one's branch runs in order.
		if (GameObject.Find("SpitFire(Clone)") != null)
			PlaneSelected();
		if (GameObject.Find("P38(Clone)") != null)
		if (LevelProgressButton.IsP38Locked == tue){
			 // A locked plane from P38 through Migg29 opens the shared Purchase confirmation
			 // screen, then focus moves to the enabled buy buttons.
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("A10(Clone)") != null)
		if (LevelProgressButton.IsA10Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("Harrier(Clone)") != null)
		if (LevelProgressButton.IsHarrierLocked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("F14(Clone)") != null)
		if (LevelProgressButton.IsF14Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("F16(Clone)") != null)
		if (LevelProgressButton.IsF16Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("F22(Clone)") != null)
		if (LevelProgressButton.IsF22Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("S37(Clone)") != null)
		if (LevelProgressButton.IsS37Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("StealthFighter(Clone)") != null)
		if (LevelProgressButton.IsStealthFighterLocked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("K57_Fazer(Clone)") != null)
		if (LevelProgressButton.IsK57Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("Migg29(Clone)") != null)
		if (LevelProgressButton.IsMig29Locked == tue){
			 PurchaseRef.ShowConfirmationScreen(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("V45(Clone)") != null)
		if (LevelProgressButton.IsV45Locked == tue){
			 // V45, Drone, Destroyer, BiPlane and Apache call their own purchase components
			 // instead of PurchaseRef, then set the buy-box focus the same way.
			 V45Ref.BuyV45(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("Drone(Clone)") != null)
		if (LevelProgressButton.IsDroneLocked == tue){
			 DroneRef.BuyDrone(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("Destroyer(Clone)") != null)
		if (LevelProgressButton.IsDestroyerLocked == tue){
			 DestroyerRef.BuyDestroyer(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("BiPlane(Clone)") != null)
		if (LevelProgressButton.IsBiPlaneLocked == tue){
			 BiPlaneRef.BuyBiPlane(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
		if (GameObject.Find("Apache(Clone)") != null)
		if (LevelProgressButton.IsApacheLocked == tue){
			 ApacheRef.BuyApache(); 
			 DimComfirmation();
			 SetStart(); }
		else 
			PlaneSelected();
	}
//// Plane Selected Selects the Color

	public virtual void PlaneSelected () {
		DimGui();
		// Both arrows at 0.25 is the state BackButton checks before relighting them.
		SetAlpha("LeftArrow", 0.25f);
	    SetAlpha("RightArrow", 0.25f);	 
		IsSelectingColor = true;
		// The lit colour follows PlaneTexture.SelectedColor. Any value other than Army, Black or
		// Grey leaves no colour lit, even though the picker is active.
		if (PlaneTexture.SelectedColor == "Army")
			SetAlpha("Army", 0.5f); 
		if (PlaneTexture.SelectedColor == "Black")
			SetAlpha("Black", 0.5f); 
		if (PlaneTexture.SelectedColor == "Grey")
			SetAlpha("Grey", 0.5f); 
		GameObject.Find("TitleHit").audio.Play();
	}
}
