/*
 * Lets the player buy an aircraft with earnings when this object is clicked. The click hides the
 * upgrade confirmation elements, then checks each aircraft clone found in the scene against one
 * shared price. On success it plays a sound, deducts the price and clears that aircraft's lock
 * flag. On failure a coroutine shows a not-enough-money message, whose form depends on
 * Splash.RemoveInApps. The console controls looked up in Start are used only by the prompt form of
 * that message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
	
[Serializable]
public class AirCraftBuy : MonoBehaviour
{
	/// <summary>
	/// Stays null when no PlaneUpgradesConsoleControls object exists at Start; it is read only in
	/// the prompt branch of BringTheMoney.
	/// </summary>
	PlaneUpgradesConsoleControls ConsoleControlsRef;
	
	public void Start()
	{
		// The object is found once for the null check and found again to fetch its component.
		if (GameObject.Find("PlaneUpgradesConsoleControls") != null)
			ConsoleControlsRef = (PlaneUpgradesConsoleControls) GameObject.Find("PlaneUpgradesConsoleControls").GetComponent(typeof(PlaneUpgradesConsoleControls));
	}
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider, so a click goes
	/// straight to the purchase.
	/// </summary>
	public void OnMouseDown()
	{
		BuyNewAirCraft();
	}
	
	public void BuyNewAirCraft()
	{
		// The confirmation elements are hidden first, so the prompt branch of BringTheMoney can
		// re-enable only the parts it needs.
		RemoveConfirmationScreen();
		// The blocks are independent ifs, so every clone present is checked and charged in turn.
		// With earnings 1000, price 600 and two clones present, the first unlocks and leaves 400,
		// and the second then fails and starts the message coroutine.
		if (GameObject.Find("P38(Clone)") != null)
		{
			// The test is >=, so an exact balance buys the aircraft: 600 against 600 leaves 0.
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsP38Locked = false;
			}
			else
			{
				// BringTheMoney yields, so it must run as a coroutine rather than as a plain call.
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("A10(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsA10Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("Harrier(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsHarrierLocked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("F14(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsF14Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("F16(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsF16Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("F22(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsF22Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("S37(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsS37Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("StealthFighter(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsStealthFighterLocked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("K57_Fazer(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsK57Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
		if (GameObject.Find("Migg29(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				LevelProgressButton.IsMig29Locked = false;
			}
			else
			{
				StartCoroutine(BringTheMoney());
			}
		}
	}
	
	public void RemoveConfirmationScreen()
	{
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
		GameObject.Find("MoneyBuy").guiTexture.enabled = false;
		GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
		GameObject.Find("AirCraftBuy").guiTexture.enabled = false;
		GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
		GameObject.Find("Cancel").guiTexture.enabled = false;
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
		GameObject.Find("HandlingBuy").guiTexture.enabled = false;
		GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
		GameObject.Find("UpgradeAircraft").guiText.enabled = false;
		GameObject.Find("UpgradeCost").guiText.enabled = false;
	}
	
	/// <summary>
	/// Shows one of two not-enough-money messages. When RemoveInApps equals true, it shows a box
	/// that hides itself. Otherwise it shows a prompt with MoneyBuy and Cancel that stays visible.
	/// </summary>
	public IEnumerator BringTheMoney()
	{
		// The flag is compared to a local true, so the first branch runs exactly when
		// Splash.RemoveInApps is true.
		bool DemoVersion = true;
		if (Splash.RemoveInApps == DemoVersion)
		{
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("BoxText").guiText.text = "Not enough money.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("BoxText").guiText.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// The box stays on screen for 1.5 seconds, and then the box, its text and the dim
			// background are hidden again.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("BoxText").guiText.enabled = false;
			GameObject.Find("DimBackGround").guiTexture.enabled = false;
		}
		else
		{
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			// Both text elements of the confirmation screen are rewritten, so later use of that
			// screen depends on their text being set again.
			GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
			GameObject.Find("UpgradeAircraft").guiText.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this aircraft. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("MoneyBuy").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// These three calls need ConsoleControlsRef to have been found in Start.
			ConsoleControlsRef.DimGui();
			ConsoleControlsRef.DimComfirmation();
			ConsoleControlsRef.SetStart();
		}
	}
	
	public void Main()
	{
	}
}
