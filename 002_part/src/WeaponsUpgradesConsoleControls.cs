/*
 * Drives a three-screen upgrade menu from a gamepad or keyboard, with no pointer. The selected
 * button is marked only by its GUITexture alpha: 0.5 is selected and 0.25 is dimmed. Which screen
 * is showing is read from whether the InAppsBox (store) or UpgradeConfirmation texture is enabled.
 * Update polls input each frame and calls the four ScrollMenu methods to move the 0.5 mark,
 * ActionButton to act on the marked button, and BackButton to close the top screen. The Dim
 * helpers reset a group to 0.25 before one button is raised, so normally only one button in a
 * group is marked.
 */
using UnityEngine;

[System.Serializable]
public class WeaponsUpgradesConsoleControls : MonoBehaviour {
	
	/// <summary>
	/// Latch for the left stick, so one tilt gives one menu step. A tilt past 0.5 on either axis
	/// clears it. It is set again only when both axes are back inside ±0.4, and that gap gives
	/// hysteresis.
	/// </summary>
	private bool OnlyOnce=true;
	
	
	//CLASS VARIABLES FOR REFERENCE SCRIPTS
	private LevelProgressButton NextRef;
	/// <summary>
	/// These component references are found by object name in Awake, or in Start for CloseCrossRef.
	/// ActionButton and BackButton call the purchase and screen methods through them. Selection
	/// itself is always read from the textures, never from these fields.
	/// </summary>
	private Cancelling CancelRef;
	/// <summary>
	/// Assigned in Start rather than Awake, so it is null until Start runs.
	/// </summary>
	private CloseCross CloseCrossRef;
	private GetMore GetMoreRef;
	private PurchaseMoney PurchaseMoneyRef;
	private MissileBar MissileBarRef;
	private MissileBuy MissileBuyRef;
	private GatlingGunBar GatlingGunBarRef;
	private GatlingGunBuy GatlingGunBuyRef;
	private InfiniteAmmo InfiniteAmmoRef;
	private OneMDollars OneMDollarsRef;
	private FourMDollars FourMDollarsRef;
	private TenMDollars TenMDollarsRef;
	/// <summary>
	/// The buy methods of these three components are passed to StartCoroutine in ActionButton, so
	/// they run as coroutines owned by this menu object.
	/// </summary>
	private TwoSP TwoSPRef;
	private SixSP SixSPRef;
	private TenSP TenSPRef;
	private TwentyMDollarsTenSP TwentyMDollarsTenSPRef;
	private ThirtyMDollarsFifteenSP ThirtyMDollarsFifteenSPRef;
	private FiftyMDollarsTwentyFourSP FiftyMDollarsTwentyFourSPRef;
	
	
	//AWAKE //////////////////////////////////////////////////////////////////////////////
	public virtual void Awake(){
		// GameObject.Find returns only active objects. Each named object must exist and be active
		// when Awake runs, or the chained GetComponent call throws a NullReferenceException.
		NextRef = GameObject.Find("Next").GetComponent(typeof(LevelProgressButton)) as LevelProgressButton;
		CancelRef = GameObject.Find("Cancel").GetComponent(typeof(Cancelling)) as Cancelling;
		GetMoreRef = GameObject.Find("GetMore").GetComponent(typeof(GetMore)) as GetMore;
		PurchaseMoneyRef = GameObject.Find("PurchaseMoney").GetComponent(typeof(PurchaseMoney)) as PurchaseMoney;
		MissileBarRef = GameObject.Find("MissileBar").GetComponent(typeof(MissileBar)) as MissileBar;
		MissileBuyRef = GameObject.Find("MissileBuy").GetComponent(typeof(MissileBuy)) as MissileBuy;
		GatlingGunBarRef = GameObject.Find("GatlingGunBar").GetComponent(typeof(GatlingGunBar)) as GatlingGunBar;
		GatlingGunBuyRef = GameObject.Find("GatlingGunBuy").GetComponent(typeof(GatlingGunBuy)) as GatlingGunBuy;
		InfiniteAmmoRef = GameObject.Find("InfiniteAmmo").GetComponent(typeof(InfiniteAmmo)) as InfiniteAmmo;
		// Scene object names begin with digits, while their component classes spell the amounts
		// out, so the name and type differ here and below.
		OneMDollarsRef = GameObject.Find("1MDollars").GetComponent(typeof(OneMDollars)) as OneMDollars;
		FourMDollarsRef = GameObject.Find("4MDollars").GetComponent(typeof(FourMDollars)) as FourMDollars;
		TenMDollarsRef = GameObject.Find("10MDollars").GetComponent(typeof(TenMDollars)) as TenMDollars;
		TwoSPRef = GameObject.Find("2SP").GetComponent(typeof(TwoSP)) as TwoSP;
		SixSPRef = GameObject.Find("6SP").GetComponent(typeof(SixSP)) as SixSP; 
		TenSPRef = GameObject.Find("10SP").GetComponent(typeof(TenSP)) as TenSP; 
		TwentyMDollarsTenSPRef = GameObject.Find("20MDollars10SP").GetComponent(typeof(TwentyMDollarsTenSP)) as TwentyMDollarsTenSP; 
		ThirtyMDollarsFifteenSPRef = GameObject.Find("30MDollars15SP").GetComponent(typeof(ThirtyMDollarsFifteenSP)) as ThirtyMDollarsFifteenSP; 
		FiftyMDollarsTwentyFourSPRef = GameObject.Find("50MDollars24SP").GetComponent(typeof(FiftyMDollarsTwentyFourSP)) as FiftyMDollarsTwentyFourSP; 
	}
	
	
	
	
	//START //////////////////////////////////////////////////////////////////////////////
	public virtual void Start(){
		// CloseCross is looked up here rather than in Awake, before SetStartPosition, whose
		// BackButton closes an open store through this field, as does the CloseCross action.
		CloseCrossRef = GameObject.Find("CloseCross").GetComponent(typeof(CloseCross)) as CloseCross;
		// Puts the highlight on MissileBar and closes an open store before the first Update reads
		// any alpha.
		SetStartPosition();
	}
	
	
	
	
	//SET THE GUI TO THE START POSITION ///////////////////////////////////////////////////
	public virtual void SetStartPosition(){
		//TURN OFF ALL UNSELECTED TO STARTING SPOT
		foreach(GameObject weaponsUpgradeGameObject in GameObject.FindGameObjectsWithTag("UnselectedGui")){
			// 0.25 is the "not selected" alpha. It must differ from 0.5 or the equality tests
			// could match more than one button.
			// Color is a struct, so it must be copied, changed and assigned back. Setting
			// guiTexture.color.a directly would not compile.
			Color color = weaponsUpgradeGameObject.guiTexture.color;
			color.a = 0.25f;
			weaponsUpgradeGameObject.guiTexture.color = color;
		}
		
		//THEN TURN ON THE ONE RIGHT
		// MissileBar is the fixed starting spot. After the dimming loop it is the only main-screen
		// button at 0.5.
		Color color1 = GameObject.Find("MissileBar").guiTexture.color;
		color1.a = 0.5f;
		GameObject.Find("MissileBar").guiTexture.color = color1;
		
		
		//CLOSE STORE IF IT IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			// The enabled check above means BackButton takes its CloseStore branch here and does
			// not reach its level load.
			BackButton();
		}
	}
	
	
	
	
	//TURN THE COLOR ON ALL GUI DOWN ///////////////////////////////////////////////////
	public virtual void DimGui(){
		//TURN OFF ALL UNSELECTED TO STARTING SPOT
		foreach(GameObject weaponsUpgradeGameObject in GameObject.FindGameObjectsWithTag("UnselectedGui")){
			// Touches only objects tagged UnselectedGui, which are the main-screen buttons.
			// Confirmation and store buttons keep their alpha. FindGameObjectsWithTag skips
			// inactive objects.
			Color color = weaponsUpgradeGameObject.guiTexture.color;
			color.a = 0.25f;
			weaponsUpgradeGameObject.guiTexture.color = color;
		}
	}
	
	//TURN THE COLOR ON ALL IN APP GUI DOWN ///////////////////////////////////////////////////
	public virtual void DimInApps(){
		//TURN OFF ALL UNSELECTED TO STARTING SPOT
		foreach(GameObject weaponsUpgradeGameObject in GameObject.FindGameObjectsWithTag("InApps")){
			// Same reset as DimGui, but for the objects tagged InApps that the store navigation
			// moves between.
			Color color = weaponsUpgradeGameObject.guiTexture.color;
			color.a = 0.25f;
			weaponsUpgradeGameObject.guiTexture.color = color;
		}
	}
	
	//SET THE ENABLED CONFIRMATION BUTTONS TO START POSITION
	public virtual void SetStart(){
		// Raises to 0.5 only the confirmation buttons whose texture is enabled, so which buy
		// button gets marked follows from which one the confirmation screen turned on. A disabled
		// button keeps its current alpha. Cancel is not touched.
		if(GameObject.Find("MissileBuy").guiTexture.enabled==true){
			Color color = GameObject.Find("MissileBuy").guiTexture.color;
			color.a = 0.5f;
			GameObject.Find("MissileBuy").guiTexture.color = color;
		}
		
		if(GameObject.Find("GatlingGunBuy").guiTexture.enabled==true){
			Color color1 = GameObject.Find("GatlingGunBuy").guiTexture.color;
			color1.a = 0.5f;
			GameObject.Find("GatlingGunBuy").guiTexture.color = color1;
		}
		
		if(GameObject.Find("PurchaseMoney").guiTexture.enabled==true){
			Color color2 = GameObject.Find("PurchaseMoney").guiTexture.color;
			color2.a = 0.5f;
			GameObject.Find("PurchaseMoney").guiTexture.color = color2;
		}
	}
	
	//DIM THE BUTTONS ON THE CONFIRMATION SCREEN
	public virtual void DimComfirmation(){
		// Dims all four confirmation buttons, enabled or not. Callers then raise the one they
		// want, as ScrollMenuLeft does with Cancel and SetStart does with the enabled buy buttons.
		Color color = GameObject.Find("GatlingGunBuy").guiTexture.color;
		color.a = 0.25f;
		GameObject.Find("GatlingGunBuy").guiTexture.color = color;
		
		Color color1 = GameObject.Find("MissileBuy").guiTexture.color;
		color1.a = 0.25f;
		GameObject.Find("MissileBuy").guiTexture.color = color1;
		
		Color color2 = GameObject.Find("PurchaseMoney").guiTexture.color;
		color2.a = 0.25f;
		GameObject.Find("PurchaseMoney").guiTexture.color = color2;
		
		Color color3 = GameObject.Find("Cancel").guiTexture.color;
		color3.a = 0.25f;
		GameObject.Find("Cancel").guiTexture.color = color3;
	}
	
	
	
	
	//DOWN///////////////////////////////////////////////////////////////////////////////
	public virtual void ScrollMenuDown(){
		//IF NOT IN APPS OPEN AND NOT CONFIRMATIO SCREEN OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled==false){
			//BTN POS 2
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f){
				// Each case is tried in order and the first one whose button is at 0.5 wins, then
				// returns. The main-screen part runs only when neither the store nor the
				// confirmation screen is enabled. Here GetMore moves down to MissileBar.
				DimGui();
				Color color = GameObject.Find("MissileBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("MissileBar").guiTexture.color = color;	
				return;
			}
			//BTN POS 4
			else if(GameObject.Find("GatlingGunBar").guiTexture.color.a == 0.5f){
				// GatlingGunBar always moves down to Back, whatever is owned.
				DimGui();
				Color color = GameObject.Find("Back").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = color;	
				return;
			}
			//ALL APPS NOT BOUGHT
			else if(PlaneController.InfiniteAmmo!=true && Splash.RemoveInApps!=true){
				//BTN POS 1
				if(GameObject.Find("MissileBar").guiTexture.color.a == 0.5f){
					// With neither infinite ammo owned nor in-apps removed, Down cycles MissileBar
					// → InfiniteAmmo → GetMore → MissileBar.
					DimGui();
					Color color = GameObject.Find("InfiniteAmmo").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("InfiniteAmmo").guiTexture.color = color;	
					return;
				}
				//BTN POS 3
				else if(GameObject.Find("InfiniteAmmo").guiTexture.color.a == 0.5f){
					DimGui();
					Color color = GameObject.Find("GetMore").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("GetMore").guiTexture.color = color;	
					return;
				}
			}
			else{
				//BTN POS 1
				if(GameObject.Find("MissileBar").guiTexture.color.a == 0.5f){
					// If either flag is set, InfiniteAmmo and GetMore are skipped and MissileBar
					// moves straight to Back. Back and Next have no Down move in this method.
					DimGui();
					Color color = GameObject.Find("Back").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("Back").guiTexture.color = color;	
					return;
				}
			}
		}
		
		
		
		//IF IN APPS MENU IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			//BTN 1
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
				// In the store, Down cycles three groups of three: 1M → 2SP → 20M10SP → 1M, then
				// 4M → 6SP → 30M15SP → 4M, then 10M → 10SP → 50M24SP → 10M. The else-if chain
				// makes one move per call, and no return is needed.
				DimInApps();
				Color color = GameObject.Find("2SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = color;	
			}
			//BTN 2
			else if(GameObject.Find("2SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("20MDollars10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = color;	
			}
			//BTN 3
			else if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
			}
			//BTN 4
			else if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("6SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = color;	
			}
			//BTN 5
			else if(GameObject.Find("6SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("30MDollars15SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = color;	
			}
			//BTN 6
			else if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("4MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = color;
			}
			//BTN 7
			else if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = color;
			}
			//BTN 9
			else if(GameObject.Find("10SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("50MDollars24SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = color;
			}
			//BTN 11
			else if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;
			}
			//BTN 13
			else if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
				// CloseCross has no group of its own on Down; it drops onto 10MDollars.
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;
			}
		}
	}
	
	
	
	//UP///////////////////////////////////////////////////////////////////////////////
	public virtual void ScrollMenuUp(){
		//IF NOT IN APPS OPEN AND NOT CONFIRMATIO SCREEN OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled==false){
			//BTN POS 3
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f){
				// Up on the main screen. Next and Back both move to GatlingGunBar, and
				// InfiniteAmmo moves to MissileBar. Unlike Down, these cases do not test the
				// infinite-ammo flag.
				DimGui();
				Color color = GameObject.Find("GatlingGunBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("GatlingGunBar").guiTexture.color = color;	
				return;
			}
			//BTN POS 4
			else if(GameObject.Find("Back").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("GatlingGunBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("GatlingGunBar").guiTexture.color = color;	
				return;
			}
			//BTN POS 1
			else if(GameObject.Find("InfiniteAmmo").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("MissileBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("MissileBar").guiTexture.color = color;	
				return;
			}
			//BTN POS 2
			else if(GameObject.Find("MissileBar").guiTexture.color.a == 0.5f && Splash.RemoveInApps!=true){
				// When in-apps are removed, MissileBar and GatlingGunBar have no Up move, so the
				// highlight stays where it is.
				DimGui();
				Color color = GameObject.Find("GetMore").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("GetMore").guiTexture.color = color;	
				return;
			}
			//BTN POS 3
			else if(GameObject.Find("GatlingGunBar").guiTexture.color.a == 0.5f && Splash.RemoveInApps!=true){
				DimGui();
				Color color = GameObject.Find("GetMore").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("GetMore").guiTexture.color = color;	
				return;
			}
		}
		
		
		
		//IF IN APPS MENU IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			//BTN 1
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
				// Store Up runs each group of three in reverse, for example 1M → 20M10SP → 2SP →
				// 1M.
				DimInApps();
				Color color = GameObject.Find("2SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = color;	
			}
			//BTN 2
			else if(GameObject.Find("2SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
			}
			//BTN 3
			else if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("20MDollars10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = color;	
			}
			//BTN 4
			else if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("6SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = color;	
			}
			//BTN 5
			else if(GameObject.Find("6SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("4MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = color;	
			}
			//BTN 6
			else if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("30MDollars15SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = color;
			}
			//BTN 7
			else if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = color;
			}
			//BTN 9
			else if(GameObject.Find("10SP").guiTexture.color.a == 0.5f){  
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;
			}
			//BTN 11
			else if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){ 
				DimInApps();
				// Up from 10MDollars goes to CloseCross, and Up from CloseCross goes to
				// 50MDollars24SP. CloseCross therefore sits in the 10M → CloseCross → 50M24SP
				// path, which Down does not follow.
				Color color = GameObject.Find("CloseCross").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("CloseCross").guiTexture.color = color;
			}
			//BTN 13
			else if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("50MDollars24SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = color;
			}
		}
	}
	
	
	
	//LEFT///////////////////////////////////////////////////////////////////////////////
	public virtual void ScrollMenuLeft(){
		//IF CONFIRMATION SCREEN OPEN
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==true){
			// With the confirmation screen open, Left always marks Cancel after dimming every
			// confirmation button, whichever button was marked. The main-screen block below is
			// then skipped, because it needs the confirmation screen closed.
			DimComfirmation();
			Color color = GameObject.Find("Cancel").guiTexture.color;
			color.a = 0.5f;
			GameObject.Find("Cancel").guiTexture.color = color;	
		}
		
		
		//IF NOT IN APPS OPEN AND NOT CONFIRMATIO SCREEN OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled==false){
			//BTN POS 4
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f){
				// Left on the main screen moves Next to Back. With Right below, this makes the
				// cycle Back ← Next ← InfiniteAmmo ← Back, in reverse.
				DimGui();
				Color color = GameObject.Find("Back").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = color;	
				return;
			}
			//BTN POS 4
			else if(PlaneController.InfiniteAmmo!=true){
				// If infinite ammo is not owned but in-apps are removed, this test fails and the
				// later InfiniteAmmo and GatlingGunBar cases are tried. None of them matches Back,
				// so Back keeps the highlight.
				if(GameObject.Find("Back").guiTexture.color.a == 0.5f && Splash.RemoveInApps!=true){
					DimGui();
					Color color = GameObject.Find("InfiniteAmmo").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("InfiniteAmmo").guiTexture.color = color;	
					return;
				}
			}
			else{
				if(GameObject.Find("Back").guiTexture.color.a == 0.5f){
					// Once infinite ammo is owned, the InfiniteAmmo button is left out of the path
					// and Back moves to MissileBar instead.
					DimGui();
					Color color = GameObject.Find("MissileBar").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("MissileBar").guiTexture.color = color;	
					return;
				}
			}
			
			//BTN POS 1
			if(GameObject.Find("InfiniteAmmo").guiTexture.color.a == 0.5f){
				// Reached only after the Back cases have failed, so the order of these tests
				// decides which move wins.
				DimGui();
				Color color = GameObject.Find("Next").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = color;	
				return;
			}
			
			//BTN POS 2
			else if(GameObject.Find("GatlingGunBar").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("MissileBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("MissileBar").guiTexture.color = color;	
				return;
			}
		}
		
		
		
		//IF IN APPS MENU IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			//BTN 1
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
				// Store Left cycles each group backward: 10M → 4M → 1M → 10M, 10SP → 6SP → 2SP →
				// 10SP, and 50M24SP → 30M15SP → 20M10SP → 50M24SP.
				DimInApps();
				Color color = GameObject.Find("4MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = color;	
			}
			//BTN 2
			else if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
			}
			//BTN 3
			else if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;
			}
			//BTN 5
			else if(GameObject.Find("10SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("6SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = color;
			}
			//BTN 6
			else if(GameObject.Find("6SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("2SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = color;
			}
			//BTN 4
			else if(GameObject.Find("2SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = color;
			}
			//BTN 9
			else if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("30MDollars15SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = color;
			}
			//BTN 10
			else if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){  
				DimInApps();
				Color color = GameObject.Find("20MDollars10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = color;
			}
			//BTN 11
			else if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("50MDollars24SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = color;
			}
			//BTN 7
			else if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){ 
				// Left from CloseCross lands on 10MDollars, the same target that Down uses.
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;
			}
		}
	}
	
	
	
	
	
	//RIGHT///////////////////////////////////////////////////////////////////////////////
	public virtual void ScrollMenuRight(){
		//IF CONFIRMATION SCREEN OPEN
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==true){
			// On the confirmation screen, Right leaves Cancel only when Cancel is marked. It dims
			// all four and then lets SetStart re-mark the enabled buy buttons. From any other
			// button, Right does nothing here.
			if(GameObject.Find("Cancel").guiTexture.color.a == 0.5f){
				DimComfirmation();
				SetStart();
			}
		}
		
		
		//IF NOT IN APPS OPEN AND NOT CONFIRMATIO SCREEN OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==false && GameObject.Find("UpgradeConfirmation").guiTexture.enabled==false){
			//BTN POS 1
			if(PlaneController.InfiniteAmmo!=true){
				// Next → InfiniteAmmo is offered only when infinite ammo is not owned and in-apps
				// are not removed. Otherwise the later cases are tried, and none of them matches
				// Next, so Next stays put.
				if(GameObject.Find("Next").guiTexture.color.a == 0.5f && Splash.RemoveInApps!=true){
					DimGui();
					Color color = GameObject.Find("InfiniteAmmo").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("InfiniteAmmo").guiTexture.color = color;	
					return;
				}
			}
			
			//BTN POS 2
			if(GameObject.Find("InfiniteAmmo").guiTexture.color.a == 0.5f){
				// Right cycles InfiniteAmmo → Back → Next, matching Left in reverse.
				DimGui();
				Color color = GameObject.Find("Back").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Back").guiTexture.color = color;	
				return;
			}
			
			//BTN POS 3
			else if(GameObject.Find("Back").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("Next").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = color;	
				return;
			}
			
			//BTN POS 4
			else if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f){
				// GetMore, MissileBar and GatlingGunBar lead toward Next on Right. MissileBar goes
				// through GatlingGunBar first.
				DimGui();
				Color color = GameObject.Find("Next").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = color;	
				return;
			}
			
			//BTN POS 1
			else if(GameObject.Find("MissileBar").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("GatlingGunBar").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("GatlingGunBar").guiTexture.color = color;	
				return;
			}
			
			//BTN POS 2
			else if(GameObject.Find("GatlingGunBar").guiTexture.color.a == 0.5f){
				DimGui();
				Color color = GameObject.Find("Next").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = color;	
				return;
			}
		}
		
		
		
		//IF IN APPS MENU IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			//BTN 1
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
				// Store Right cycles 1M → 4M → 10M → CloseCross → 1M, 2SP → 6SP → 10SP → 2SP, and
				// 20M10SP → 30M15SP → 50M24SP → 20M10SP.
				DimInApps();
				Color color = GameObject.Find("4MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("4MDollars").guiTexture.color = color;	
			}
			//BTN 2
			else if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10MDollars").guiTexture.color = color;	
			}
			//BTN 3
			else if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("CloseCross").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("CloseCross").guiTexture.color = color;
			}
			//BTN 7
			else if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){ 
				// In this direction CloseCross is the fourth stop in the 1M group and wraps back
				// to 1MDollars.
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
			}
			//BTN 4
			else if(GameObject.Find("2SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("6SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("6SP").guiTexture.color = color;
			}
			//BTN 5
			else if(GameObject.Find("6SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("10SP").guiTexture.color = color;
			}
			//BTN 9
			else if(GameObject.Find("10SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("2SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("2SP").guiTexture.color = color;
			}
			//BTN 6
			else if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
				DimInApps();
				Color color = GameObject.Find("30MDollars15SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("30MDollars15SP").guiTexture.color = color;
			}
			//BTN 7
			else if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("50MDollars24SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("50MDollars24SP").guiTexture.color = color;
			}
			//BTN 3
			else if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){ 
				DimInApps();
				Color color = GameObject.Find("20MDollars10SP").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("20MDollars10SP").guiTexture.color = color;
			}
		}
	}
	
	
	
	
	//BUY BUTTONS
	public virtual void ActionButton(){
		//IF NOT IN APPS OPEN AND NOT CONFIRMATIO SCREEN OPEN
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==false && GameObject.Find("InAppsBox").guiTexture.enabled==false){
			// Only the first main-screen button found at 0.5 is acted on, and each case returns.
			// GetMore asks its component to open the store.
			if(GameObject.Find("GetMore").guiTexture.color.a == 0.5f){
				//Open store menu
				GetMoreRef.BringTheStore();

				// The store opens with 1MDollars marked, so the store navigation has a starting
				// point. Without a store button at 0.5, none of the store scroll cases would
				// match.
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
				return;
			}
			
			
			//WHEN CLICK MISSILE BAR OPEN CONFIRMATION SCREEN
			if(GameObject.Find("MissileBar").guiTexture.color.a == 0.5f){
				//Open the confirmation screen
				MissileBarRef.ShowConfirmationScreen();
				// ShowConfirmationScreen must run before SetStart. SetStart marks only buy buttons
				// whose textures are already enabled, so the order decides which buy button gets
				// selected.
				DimComfirmation();
				SetStart();
				return;
			}
			
			//WHEN CLICK GATLING BAR OPEN CONFIRMATION SCREEN
			if(GameObject.Find("GatlingGunBar").guiTexture.color.a == 0.5f){
				//Open the confirmation screen
				GatlingGunBarRef.ShowConfirmationScreen();
				DimComfirmation();
				SetStart();
				return;
			}
			
			
			//WHEN CLIKED INIFIMATE AMMO
			if(GameObject.Find("InfiniteAmmo").guiTexture.color.a == 0.5f){
				//Look through the Infinite Ammo Script and buys it
				InfiniteAmmoRef.BuyInfiniteAmmo();
				// The same dim-and-restore step follows the infinite-ammo purchase. SetStart then
				// marks whatever confirmation buy buttons that call left enabled.
				DimComfirmation();
				SetStart();
				return;
			}
			
			
			
			//NEXT BUTTON
			if(GameObject.Find("Next").guiTexture.color.a == 0.5f){
				// Next goes through the LevelProgressButton component. Update also calls it
				// directly for joystick button 7.
				NextRef.Next();
				return;
			}
			
			//BACK BUTTON
			if(GameObject.Find("Back").guiTexture.color.a == 0.5f){
				BackButton();
				return;
			}
		}
		
		
		//IF CONFIRMATION SCREEN IS OPEN
		if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==true){
			
			//IF MISSILE IS CLICKED ON
			if(GameObject.Find("MissileBuy").guiTexture.color.a == 0.5f){
				// The PurchaseMoney enabled flag is read after the buy call, so it reflects what
				// BuyMissileUpgrade changed. When that button is enabled, the mark moves to it
				// alone. Otherwise the alphas stay as they were.
				MissileBuyRef.BuyMissileUpgrade();
				
				//If the store showed up dim confirmation buttons
				if(GameObject.Find("PurchaseMoney").guiTexture.enabled==true){
					DimComfirmation();
					Color color = GameObject.Find("PurchaseMoney").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("PurchaseMoney").guiTexture.color = color;
				}
				return;
			}
			
			
			//IF GATILING IS CLICKED ON
			if(GameObject.Find("GatlingGunBuy").guiTexture.color.a == 0.5f){
				GatlingGunBuyRef.BuyGatlingGunUpgrade();
				
				//If the store showed up dim confirmation buttons
				if(GameObject.Find("PurchaseMoney").guiTexture.enabled==true){
					DimComfirmation();
					Color color = GameObject.Find("PurchaseMoney").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("PurchaseMoney").guiTexture.color = color;
				}
				return;
			}
			
			
			//CANCEL CONFIRMATION SCREEN
			if(GameObject.Find("Cancel").guiTexture.color.a == 0.5f){
				// Closing the confirmation screen is left to the Cancelling component. No alpha is
				// changed here.
				CancelRef.RemoveConfirmationScreen();
				return;
			}
			
			
			//PURCHASE MONEY SCREEN
			if(GameObject.Find("PurchaseMoney").guiTexture.color.a == 0.5f){
				//Open store menu
				PurchaseMoneyRef.BringTheStore();
				
				// The same store opening as GetMore, reached from the confirmation screen. Because
				// the confirmation branch is tested before the store branch, confirmation alphas
				// are checked first on later presses while both textures stay enabled.
				DimInApps();
				Color color = GameObject.Find("1MDollars").guiTexture.color;
				color.a = 0.5f;
				GameObject.Find("1MDollars").guiTexture.color = color;
				return;
			}
		}
		
		
		//IF IN APP STORE SCREEN IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			// These are independent ifs, not an else-if chain, so every store button at 0.5 is
			// acted on in this one press.
			if(GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
				OneMDollarsRef.BuyOneMillion();
			}
			if(GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
				FourMDollarsRef.BuyFourMillion();
			}
			if(GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
				TenMDollarsRef.BuyTenMillion();
			}
			if(GameObject.Find("2SP").guiTexture.color.a == 0.5f){
				// BuyTwoSP returns an enumerator. StartCoroutine runs it on this component, so it
				// stops if this object is disabled or destroyed.
				StartCoroutine(TwoSPRef.BuyTwoSP());
			}
			if(GameObject.Find("6SP").guiTexture.color.a == 0.5f){
				StartCoroutine(SixSPRef.BuySixSP());
			}
			if(GameObject.Find("10SP").guiTexture.color.a == 0.5f){
				StartCoroutine(TenSPRef.BuyTenSP());
			}
			if(GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
				TwentyMDollarsTenSPRef.Buy20M10SP();
			}
			if(GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
				ThirtyMDollarsFifteenSPRef.Buy30M15SP();
			}
			if(GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
				FiftyMDollarsTwentyFourSPRef.Buy50M24SP();
			}
			// Inside this branch the store texture is enabled, so the inner test picks CloseStore.
			if(GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
				if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
					CloseCrossRef.CloseStore();
				}else if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==true){
					CancelRef.RemoveConfirmationScreen();
				}
			}
		}
	}
	
	
	
	
	//BACK BUTTON///////////////////////////////////////////////////////////////////////////////
	public virtual void BackButton(){
		//CLOSE STORE IF IT IS OPEN
		if(GameObject.Find("InAppsBox").guiTexture.enabled==true){
			// Back closes the topmost screen in the order store, then confirmation, then the menu
			// itself. Only when neither overlay is enabled does it leave the scene.
			CloseCrossRef.CloseStore();
		}else if(GameObject.Find("UpgradeConfirmation").guiTexture.enabled==true){
			CancelRef.RemoveConfirmationScreen();
		}else{
			// LoadLevel takes a scene's index in the build settings, so this depends on the order
			// of scenes in the build.
			Application.LoadLevel(3);
		}
	}
	
	
	
	//UPDATE/////////////////////////////////////////////////////////////////////////////////
	public virtual void Update(){
		//CONTROLS
		if(Input.GetKeyDown(KeyCode.Joystick1Button7)){
			// Joystick button 7 calls Next directly, with no check of which screen is open or
			// which button is marked.
			NextRef.Next();
		}


       
		// InControl's ActiveDevice is read each frame, so input follows whichever controller was
		// used last.
		InControl.InputDevice inputDevice = InControl.InputManager.ActiveDevice;

		
		// WasPressed is true only on the frame the button goes down, so holding it does not repeat
		// ActionButton.
		if (inputDevice.Action1.WasPressed)  
		{
			ActionButton();
			print ("X");
		}
		// Escape is an extra keyboard route to the same BackButton handling.
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape))
		{
			BackButton();
			print ("Circle");
		}
		// These buttons only write to the console and have no menu effect.
		if (inputDevice.Action3.WasPressed) print ("Square");
		if (inputDevice.Action4.WasPressed) print ("Triangle");
		
		if (inputDevice.LeftBumper.WasPressed) print ("L1");
		if (inputDevice.LeftTrigger.WasPressed) print ("L2");
		if (inputDevice.RightBumper.WasPressed) print ("R1");
		if (inputDevice.RightTrigger.WasPressed) print ("R2");
		
		// Each D-pad press scrolls once. D-pad input does not use the OnlyOnce latch, so a D-pad
		// press and a stick tilt in the same frame can both move the highlight.
		if (inputDevice.DPadUp.WasPressed){
			ScrollMenuUp();
			print ("DPadUp");
		}
		if (inputDevice.DPadDown.WasPressed){
			ScrollMenuDown();
			print ("DPadDown");
		}
		if (inputDevice.DPadLeft.WasPressed){
			ScrollMenuLeft();
			print ("DPadLeft");
		}
		if (inputDevice.DPadRight.WasPressed){
			ScrollMenuRight();
			print ("DPadRight");
		}
		
		// Only one stick move can happen per latch cycle, and they are tested in the order right,
		// left, up, down. For example, a stick at (0.7, 0.7) moves Right, clears the latch, and
		// the Up test then fails.
		if (inputDevice.LeftStickX.Value > 0.5f && OnlyOnce==true){
			OnlyOnce=false;
			ScrollMenuRight();
			print ("LRight");
		}
		if (inputDevice.LeftStickX.Value < -0.5f && OnlyOnce==true){
			OnlyOnce=false;
			ScrollMenuLeft();
			print ("LLeft");
		}
		if (inputDevice.LeftStickY.Value > 0.5f && OnlyOnce==true){
			OnlyOnce=false;
			ScrollMenuUp();
			print ("LUp");
		}
		if (inputDevice.LeftStickY.Value < -0.5f && OnlyOnce==true){
			OnlyOnce=false;
			ScrollMenuDown();
			print ("LDown");
		}
		if (inputDevice.LeftStickButton) print ("L3");
		// Both axes must be inside ±0.4 to re-arm. A stick eased back only to X = 0.45 stays
		// latched, so holding near the edge does not repeat steps.
		if (inputDevice.LeftStickX.Value > -0.4f && inputDevice.LeftStickX.Value < 0.4f && inputDevice.LeftStickY.Value > -0.4f && inputDevice.LeftStickY.Value < 0.4f){
			OnlyOnce=true;
		}
		// The right stick and its button only print, and any non-zero value counts.
		if (inputDevice.RightStickX.Value > 0) print ("RRight");
		if (inputDevice.RightStickX.Value < 0) print ("RLeft");
		if (inputDevice.RightStickY.Value > 0) print ("RUp");
		if (inputDevice.RightStickY.Value < 0) print ("RDown");
		if (inputDevice.RightStickButton) print ("R3");
	}
	
	
	//MAIN///////////////////////////////////////////////////////////////////////////////
	public virtual void Main(){}
}
