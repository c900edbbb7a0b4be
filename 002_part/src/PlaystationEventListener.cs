/*
 * Runs the PlayStation Mobile in-app purchase dialog for the whole game as a state machine and
 * routes finished purchases to the per-product scripts. Start creates the shared static dialog and
 * keeps this object across scene loads. OnLevelWasLoaded applies owned permanent products and
 * caches the store scripts. Purchase scripts set selectedItem, call CheckActionStart, call
 * dialog.Purchase or Consume, then set dialogSequence to Action and dialogIsBusy. Update waits
 * while the dialog runs, advances the sequence, and calls CheckActionResult, which compares ticket
 * counts before and after the action to pick the matching ThankYou.
 */
using UnityEngine;

[System.Serializable]
public class PlaystationEventListener : MonoBehaviour
{
	/// <summary>
	/// Shared by every purchase script. It is created in Start only when Splash.RemoveInApps is
	/// false, and an existing dialog is reused.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.PSM.Services.InAppPurchaseDialog dialog;

	/// <summary>
	/// True while an asynchronous dialog call is pending. Update returns early while the dialog
	/// state is RUNNING and clears this flag afterwards.
	/// </summary>
	[System.NonSerialized]
	public static bool dialogIsBusy;

	/// <summary>
	/// Index into dialog.ProductList, chosen by a purchase script before it calls CheckActionStart.
	/// </summary>
	[System.NonSerialized]
	public static int selectedItem;

	/// <summary>
	/// Stage of the flow: Start gathers product and ticket info, Ready waits for a click, Action
	/// awaits a purchase or consume result, and Stop ends all processing.
	/// </summary>
	[System.NonSerialized]
	public static DialogSequence dialogSequence;

	/// <summary>
	/// These fields hold the snapshot taken by CheckActionStart. CheckActionResult resets
	/// actionCommand to UNKNOWN after reading it, so each result is handled once.
	/// </summary>
	private UnityEngine.PSM.Services.InAppPurchaseCommand actionCommand;
	private string actionLabel;
	private bool actionTicketIsOK;
	private int actionTicketCount;

	private string message;

	/// <summary>
	/// Cached in OnLevelWasLoaded: the vehicle refs and RemoveAdsRef in scene 3, InfiniteAmmoRef in
	/// scene 12, and the money and skill point refs in scenes 3, 4 and 12. CheckActionResult
	/// dereferences them by label, so a purchase must finish in a scene where the matching ref was
	/// set.
	/// </summary>
	private OneMDollars OneMDollarsRef;
	private FourMDollars FourMDollarsRef;
	private TenMDollars TenMDollarsRef;
	private TwoSP TwoSPRef;
	private SixSP SixSPRef;
	private TenSP TenSPRef;
	private TwentyMDollarsTenSP TwentyMDollarsTenSPRef;
	private ThirtyMDollarsFifteenSP ThirtyMDollarsFifteenSPRef;
	private FiftyMDollarsTwentyFourSP FiftyMDollarsTwentyFourSPRef;
	private RemoveAds RemoveAdsRef;
	private BuyVFourtyFive V45Ref;
	private DronePurchase DroneRef;
	private DestroyerPurchase DestroyerRef;
	private BiPlanePurchase BiPlaneRef;
	private ApachePurchase ApacheRef;
	private InfiniteAmmo InfiniteAmmoRef;

	/// <summary>
	/// With Splash.RemoveInApps set, no dialog is created, the state fields are not reset and the
	/// object is not kept across loads.
	/// </summary>
	public virtual void Start()
	{
		if( !Splash.RemoveInApps)
		{
			if( dialog == null)
			{
				dialog = new UnityEngine.PSM.Services.InAppPurchaseDialog();
			}
			dialogSequence = DialogSequence.Start;
			dialogIsBusy = false;
			DontDestroyOnLoad(this);
		}
	}

	public virtual void OnLevelWasLoaded(int Level)
	{
		// Runs on every loaded level, before the level filter below.
		CheckForTicket();

		if( Level == 3)
		{
			RemoveAdsRef = (RemoveAds)GameObject.Find("RemoveAds").GetComponent(typeof(RemoveAds));

			V45Ref = (BuyVFourtyFive)GameObject.Find("Purchase").GetComponent(typeof(BuyVFourtyFive));
			DroneRef = (DronePurchase)GameObject.Find("Purchase").GetComponent(typeof(DronePurchase));
			DestroyerRef = (DestroyerPurchase)GameObject.Find("Purchase").GetComponent(typeof(DestroyerPurchase));
			BiPlaneRef = (BiPlanePurchase)GameObject.Find("Purchase").GetComponent(typeof(BiPlanePurchase));
			ApacheRef = (ApachePurchase)GameObject.Find("Purchase").GetComponent(typeof(ApachePurchase));
		}

		if( Level == 12)
		{
			InfiniteAmmoRef = (InfiniteAmmo)GameObject.Find("InfiniteAmmo").GetComponent(typeof(InfiniteAmmo));
		}

		// In scenes other than 3, 4 and 12, the cached refs keep their earlier values.
		if( Level != 3 && Level != 4 && Level != 12)
		{
			return;
		}

		OneMDollarsRef = (OneMDollars)GameObject.Find("1MDollars").GetComponent(typeof(OneMDollars));
		FourMDollarsRef = (FourMDollars)GameObject.Find("4MDollars").GetComponent(typeof(FourMDollars));
		TenMDollarsRef = (TenMDollars)GameObject.Find("10MDollars").GetComponent(typeof(TenMDollars));

		TwoSPRef = (TwoSP)GameObject.Find("2SP").GetComponent(typeof(TwoSP));
		SixSPRef = (SixSP)GameObject.Find("6SP").GetComponent(typeof(SixSP));
		TenSPRef = (TenSP)GameObject.Find("10SP").GetComponent(typeof(TenSP));

		TwentyMDollarsTenSPRef = (TwentyMDollarsTenSP)GameObject.Find("20MDollars10SP").GetComponent(typeof(TwentyMDollarsTenSP));
		ThirtyMDollarsFifteenSPRef = (ThirtyMDollarsFifteenSP)GameObject.Find("30MDollars15SP").GetComponent(typeof(ThirtyMDollarsFifteenSP));
		FiftyMDollarsTwentyFourSPRef = (FiftyMDollarsTwentyFourSP)GameObject.Find("50MDollars24SP").GetComponent(typeof(FiftyMDollarsTwentyFourSP));
	}

	public virtual void Update()
	{
		// Set only in the frame where a busy dialog has just stopped running. This way the Start
		// and Action branches read dialog.Result only when it is fresh.
		bool falseInsteadOfNull = false;

		if ( dialogIsBusy )
		{
			if ( dialog.State == UnityEngine.PSM.Environment.CommonDialogState.RUNNING )
			{
				return; // ingore Update() in this frame
			}

			dialogIsBusy = false;
			falseInsteadOfNull = true;
		}

		switch (dialogSequence)
		{
			case DialogSequence.Stop:
				return; // stop
			// Each pass makes at most one request, product info first and then ticket info. Each
			// request sets busy so later frames wait for it. Any fresh result that is not OK ends
			// the flow in Stop.
			case DialogSequence.Start: // called when starting
				if ( falseInsteadOfNull && dialog.Result != UnityEngine.PSM.Environment.CommonDialogResult.OK ) // cancel at first time
				{
					dialogSequence = DialogSequence.Stop; // stop
				}
				else if ( ! dialog.IsProductInfoComplete ) // get product information at first
				{
					dialog.GetProductInfo(null); // to get all
					dialogIsBusy = true;
				}
				else if ( ! dialog.IsTicketInfoComplete ) // get ticket information at first
				{
					dialog.GetTicketInfo();
					dialogIsBusy = true;
				}
				else // already have all information
				{
					// Handles any action still pending when the info became complete, then waits
					// in Ready.
					CheckActionResult();
					dialogSequence = DialogSequence.Ready;
				}
				break;
			case DialogSequence.Ready: // wait for user action
				return; // ignore
			case DialogSequence.Action: // called when proceed
				// Without a fresh result the state stays Action.
				if ( falseInsteadOfNull )
				{
					// On ERROR the state stays Action with busy cleared. Later frames then do
					// nothing until a purchase script starts a new request.
					if ( dialog.Result == UnityEngine.PSM.Environment.CommonDialogResult.ERROR ) // error after proceeded
					{
						return; // ignore
					}
					else // result of proceeding is successful
					{
						if ( dialog.IsTicketInfoComplete ) // products/tickets information was updated
						{
							CheckActionResult();
							dialogSequence = DialogSequence.Ready;
						}
						else // next time we should show the dialog for updating
						{
							// Ticket info is incomplete after the action, so the flow returns to
							// Start to fetch it. CheckActionResult then runs from the Start branch
							// with the still-pending actionCommand.
							dialogSequence = DialogSequence.Start; // to update
						}
					}
				}
				break;
		}
	}

	/// <summary>
	/// Called before the dialog request, while ProductList still shows the ticket state before the
	/// action. It records the command, label, ticket validity and consumable count for
	/// CheckActionResult.
	/// </summary>
	public virtual void CheckActionStart(UnityEngine.PSM.Services.InAppPurchaseCommand command)
	{
		UnityEngine.PSM.Services.InAppPurchaseProduct product = dialog.ProductList[selectedItem];
		this.actionCommand = command;
		this.actionLabel = product.Label;
		this.actionTicketIsOK = product.IsTicketValid;
		this.actionTicketCount = product.ConsumableTicketCount;
	}

	public virtual void CheckActionResult()
	{
		UnityEngine.PSM.Services.InAppPurchaseCommand command = this.actionCommand;
		this.actionCommand = UnityEngine.PSM.Services.InAppPurchaseCommand.UNKNOWN; // not need following action to check
		if ( command == UnityEngine.PSM.Services.InAppPurchaseCommand.UNKNOWN )
		{
			return; // ignore
		}

		// Looked up by the recorded label rather than by selectedItem, so changing selectedItem
		// afterwards does not redirect the result.
		UnityEngine.PSM.Services.InAppPurchaseProduct out0Product = dialog.ProductList[this.actionLabel];
		bool isProductTypeConsumable = (out0Product.TicketType == UnityEngine.PSM.Services.InAppPurchaseTicketType.CONSUMABLE);

		// A consumable counts its ticket count, any other type counts 1 when its ticket is valid,
		// and an invalid ticket counts 0. Example: a consumable bought from 0 to 1 ticket gives a
		// diff of 1 for PURCHASE. A permanent already valid before and after gives 0.
		int TicketBeforeAction = ( this.actionTicketIsOK
			? (isProductTypeConsumable
				? this.actionTicketCount
				: 1)
			: 0 );
		int TicketAfterAction = ( out0Product.IsTicketValid
			? (isProductTypeConsumable
				? out0Product.ConsumableTicketCount
				: 1)
			: 0 );

		// defferent number between before-action and after-action
		int diffCountOfTickets = (command != UnityEngine.PSM.Services.InAppPurchaseCommand.PURCHASE // tickets are consumed
				 ? TicketBeforeAction - TicketAfterAction
				 : TicketAfterAction - TicketBeforeAction); // tickets are increased

		// The diff is after minus before for PURCHASE and before minus after for other commands,
		// so a positive value means the tickets moved the expected way. Only PURCHASE dispatches
		// to ThankYou. Each money and skill point product is then consumed through its Consume
		// method.
		if ( diffCountOfTickets > 0 && command == UnityEngine.PSM.Services.InAppPurchaseCommand.PURCHASE ) // successfully purchased and don't consume
		{
			// Labels are tested with separate ifs, so a label matching none of them calls nothing.
			if ( out0Product.Label == "APACHE") ApacheRef.ThankYou();
			if ( out0Product.Label == "DRONES") DroneRef.ThankYou();
			if ( out0Product.Label == "BPLANE") BiPlaneRef.ThankYou();
			if ( out0Product.Label == "DESTRO") DestroyerRef.ThankYou();
			if ( out0Product.Label == "V45V45") V45Ref.ThankYou();
			if ( out0Product.Label == "INFAMO") InfiniteAmmoRef.ThankYou();

			if ( out0Product.Label == "ONEMIL")
			{
				OneMDollarsRef.ThankYou();
				OneMDollarsRef.ConsumeOneMillion();
			}
			if ( out0Product.Label == "4MILON")
			{
				FourMDollarsRef.ThankYou();
				FourMDollarsRef.ConsumeFourMillion();
			}
			if ( out0Product.Label == "TENMIL")
			{
				TenMDollarsRef.ThankYou();
				TenMDollarsRef.ConsumeTenMillion();
			}
			if ( out0Product.Label == "TWOSPS")
			{
				TwoSPRef.ThankYou();
				TwoSPRef.ConsumeTwoSP();
			}
			if ( out0Product.Label == "SIXSPS")
			{
				SixSPRef.ThankYou();
				SixSPRef.ConsumeSixSP();
			}
			if ( out0Product.Label == "TENSPS")
			{
				TenSPRef.ThankYou();
				TenSPRef.ConsumeTenSP();
			}
			if ( out0Product.Label == "20M10S")
			{
				TwentyMDollarsTenSPRef.ThankYou();
				TwentyMDollarsTenSPRef.Consume20M10SP();
			}
			if ( out0Product.Label == "30M15S")
			{
				ThirtyMDollarsFifteenSPRef.ThankYou();
				ThirtyMDollarsFifteenSPRef.Consume30M15SP();
			}
			if ( out0Product.Label == "50M24S")
			{
				FiftyMDollarsTwentyFourSPRef.ThankYou();
				FiftyMDollarsTwentyFourSPRef.Consume50M24SP();
			}
		}

		// Logs to the console unless nothing changed and the user cancelled. Example: a CONSUME
		// that lowers the count from 1 to 0 logs "CONSUME <label> completed."
		if ( diffCountOfTickets > 0 || dialog.Result != UnityEngine.PSM.Environment.CommonDialogResult.CANCEL )
		{
			string text0result = ( diffCountOfTickets > 0 ? " completed." : " failed." );
			message = command.ToString() + " " + out0Product.Label + text0result;
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Re-applies owned unlocks from ticket info on each scene load, so they hold without ThankYou
	/// being called.
	/// </summary>
	public virtual void CheckForTicket()
	{
		bool IS_TRUE = true;

		// access to product and ticket information in scene
		for (int index0 = 0; index0 < dialog.ProductList.Count; index0++)
		{
			UnityEngine.PSM.Services.InAppPurchaseProduct product = dialog.ProductList[index0];

			bool isBought;
			isBought = default(bool);
			UnityEngine.PSM.Services.InAppPurchaseTicketType out0InAppProductType = product.TicketType;
			
			// Nothing unlocks before ticket info is complete. Consumable products never set
			// isBought, so only PERMANENT products with a valid ticket unlock.
			if( dialog.IsTicketInfoComplete == IS_TRUE)
			{
				if ( out0InAppProductType == UnityEngine.PSM.Services.InAppPurchaseTicketType.PERMANENT) // Product Type is Bought only one... (cannot repeatedly buy)
				{
					isBought = ( product.IsTicketValid ? true : false );
				}
				
				if ( product.Label == "APACHE" && isBought == IS_TRUE) LevelProgressButton.IsApacheLocked = false; // unlock Apache
				if ( product.Label == "DRONES" && isBought == IS_TRUE) LevelProgressButton.IsDroneLocked = false; // unlock Drone
				if ( product.Label == "BPLANE" && isBought == IS_TRUE) LevelProgressButton.IsBiPlaneLocked = false; // unlock BiPlane
				if ( product.Label == "DESTRO" && isBought == IS_TRUE) LevelProgressButton.IsDestroyerLocked = false; // unlock Destroyer
				if ( product.Label == "V45V45" && isBought == IS_TRUE) LevelProgressButton.IsV45Locked = false; // unlock V45
				// INFAMO also raises the missile and gatling gun levels to 4.
				if ( product.Label == "INFAMO" && isBought == IS_TRUE)
				{
					PlaneController.InfiniteAmmo = true; // Turn on Infinite Ammo
					// Missile and Gun have automatically max level.
					MissileBuy.MissileLevel = 4;
					GatlingGunBuy.GatlingGunLevel = 4;
				}
			}
		}
	}
}
