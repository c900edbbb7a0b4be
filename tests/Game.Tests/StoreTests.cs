/*
 * Tests of the in-app store: the scene-0 listener walks the purchase dialog through its product
 * and ticket requests, and the store buttons on levels 3, 4 and 12 start purchases. Each purchase
 * test picks a button, then runs frames until the listener is back at Ready, and checks what the
 * purchase changed: money, skill points, unlocked planes and weapon levels.
 * InAppPurchaseDialog.PayForTests decides whether a purchase is paid. Every test also checks that
 * the host logged no errors.
 */
using GameHost;
using UnityEngine;
using UnityEngine.PSM.Services;
using Xunit;

namespace Game.Tests
{
	// The in-app store: the listener on the scene-0 object drives the PSM dialog; the store buttons
	// of levels 3, 4 and 12 start purchases and the listener calls their ThankYou when paid.
	public class StoreTests : GameTest
	{
		/// <summary>
		/// Looks a product up by its label in the listener's shared dialog, so it can only be
		/// called once that dialog exists; with a null dialog the lookup throws
		/// NullReferenceException.
		/// </summary>
		static InAppPurchaseProduct Product(string label) { return PlaystationEventListener.dialog.ProductList[label]; }

		[Fact]
		public void ListenerFetchesProductThenTicketInfoWaitingOnEachRequestThenGoesReady()
		{
			// One request is finished per frame. The first frame leaves the dialog RUNNING with no
			// product info yet. The second finishes the product info while the sequence is still
			// Start. The third finishes the ticket info and reaches Ready.
			Host.Begin(0, Scenes.Splash);
			Host.Step();
			Assert.Equal(UnityEngine.PSM.Environment.CommonDialogState.RUNNING, PlaystationEventListener.dialog.State);
			Assert.False(PlaystationEventListener.dialog.IsProductInfoComplete);

			Host.Step();
			Assert.True(PlaystationEventListener.dialog.IsProductInfoComplete);
			Assert.False(PlaystationEventListener.dialog.IsTicketInfoComplete);
			Assert.Equal(DialogSequence.Start, PlaystationEventListener.dialogSequence);

			Host.Step();
			Assert.True(PlaystationEventListener.dialog.IsTicketInfoComplete);
			Assert.Equal(DialogSequence.Ready, PlaystationEventListener.dialogSequence);
			// By the third frame scene 0 has moved on to level 1, and the listener object is still
			// there after that load.
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(GameObject.Find("PlaystationEventListener"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void WithTheStoreOffNoDialogIsMadeAndTheListenerStaysStopped()
		{
			// With the flag set before scene 0 starts, the listener makes no dialog at all, so
			// dialog stays null. Any later use of Product would throw.
			Splash.RemoveInApps = true;
			Host.Begin(0, () => new GameObject("PlaystationEventListener").AddComponent<PlaystationEventListener>());
			Host.Run(3);

			Assert.Null(PlaystationEventListener.dialog);
			Assert.Equal(DialogSequence.Stop, PlaystationEventListener.dialogSequence);
			Assert.Empty(Host.Errors);
		}

		// A screen that opens with the store box shown closes it as it starts.
		[Theory]
		[InlineData(3)]
		[InlineData(12)]
		[InlineData(4)]
		public void AScreenOpeningOnTheStoreBoxClosesIt(int level)
		{
			Host.Begin(level, () =>
			{
				new GameObject("PlaystationEventListener").AddComponent<PlaystationEventListener>();
				(level == 3 ? (System.Action)StoreScenes.Hangar : level == 12 ? StoreScenes.Weapons : StoreScenes.PilotSkills)();
				GameObject.Find("InAppsBox").guiTexture.enabled = true;
			});
			Host.Step();

			Assert.False(GameObject.Find("InAppsBox").guiTexture.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void UnpaidPackGrantsNothingAndTheListenerGoesBackToReady()
		{
			StoreScenes.Open(4);
			Click("GetMore");
			GameObject.Find("1MDollars").SendMessage("OnMouseDown");
			// Clicking the pack sets the listener's selectedItem to 6 for this button and moves
			// the sequence to Action before any frame has run.
			Assert.Equal(6, PlaystationEventListener.selectedItem);
			Assert.Equal(DialogSequence.Action, PlaystationEventListener.dialogSequence);

			// Payment is not switched on here, so two frames take the sequence back to Ready with
			// nothing granted and no ticket left behind. The store box also stays open.
			Host.Run(2);
			Assert.Equal(0, Earnings.TotalEarnings);
			Assert.Equal(DialogSequence.Ready, PlaystationEventListener.dialogSequence);
			Assert.Equal(0, Product("ONEMIL").ConsumableTicketCount);
			Assert.False(GameObject.Find("PurchaseSuccessful").animation.isPlaying);
			Assert.True(GameObject.Find("InAppsBox").guiTexture.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PaidComboPackAddsMoneyAndPointsUpToTheCapThenConsumesItsTicket()
		{
			InAppPurchaseDialog.PayForTests(true);
			// Both counters start at 20, and after the pack UnspentPoints is 24. That is the same
			// value at which SkillPointPackAtTheCapShowsItsMessageAndStartsNoPurchase expects the
			// store to refuse more points.
			SkillPoints.UnspentPoints = SkillPoints.TotalSkillPoints = 20;
			StoreScenes.Open(4);
			Click("GetMore");
			GameObject.Find("20MDollars10SP").SendMessage("OnMouseDown");
			Host.Run(2);

			Assert.Equal(20000000, Earnings.TotalEarnings);
			Assert.Equal(24, SkillPoints.UnspentPoints);
			Assert.True(GameObject.Find("PurchaseSuccessful").animation.isPlaying);
			Assert.False(GameObject.Find("InAppsBox").guiTexture.enabled);
			Assert.False(GameObject.Find("1MDollars").guiTexture.enabled);
			// A ticket count of 0 after a paid purchase shows the consumable ticket was used up
			// once its contents were granted.
			Assert.Equal(0, Product("20M10S").ConsumableTicketCount);
			Assert.Equal(DialogSequence.Ready, PlaystationEventListener.dialogSequence);
			Assert.False(PlaystationEventListener.dialogIsBusy);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void SkillPointPackAtTheCapShowsItsMessageAndStartsNoPurchase()
		{
			InAppPurchaseDialog.PayForTests(true);
			SkillPoints.UnspentPoints = SkillPoints.TotalSkillPoints = 24;
			StoreScenes.Open(4);
			GameObject.Find("6SP").SendMessage("OnMouseDown");

			Assert.Equal("Cant get more skill points.", GameObject.Find("Box/BoxText").guiText.text);
			Assert.True(GameObject.Find("Box").guiTexture.enabled);
			// The refusal happens before any purchase starts, so the sequence never leaves Ready.
			Assert.Equal(DialogSequence.Ready, PlaystationEventListener.dialogSequence);
			// The notice is hidden again within 1.6 seconds.
			Host.RunFor(1.6f);
			Assert.False(GameObject.Find("Box").guiTexture.enabled);
			Assert.Equal(24, SkillPoints.UnspentPoints);
			Assert.Equal(0, Product("SIXSPS").ConsumableTicketCount);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PaidPremiumPlaneUnlocksOnlyThePlaneOnShow()
		{
			InAppPurchaseDialog.PayForTests(true);
			// The Purchase button buys for the selected plane. With 12 it buys the DRONES product,
			// and the other four planes stay locked.
			InstPlayer.SelectedPlane = 12;
			StoreScenes.Open(3);
			GameObject.Find("Purchase").SendMessage("OnMouseDown");
			Host.Run(2);

			Assert.False(LevelProgressButton.IsDroneLocked);
			Assert.True(LevelProgressButton.IsApacheLocked && LevelProgressButton.IsBiPlaneLocked && LevelProgressButton.IsDestroyerLocked && LevelProgressButton.IsV45Locked);
			Assert.True(Product("DRONES").IsTicketValid);
			Assert.True(GameObject.Find("PurchaseSuccessful").animation.isPlaying);
			Assert.Equal(DialogSequence.Ready, PlaystationEventListener.dialogSequence);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PaidInfiniteAmmoSetsItAndBothWeaponLevelsToFour()
		{
			InAppPurchaseDialog.PayForTests(true);
			StoreScenes.Open(12);
			var button = GameObject.Find("InfiniteAmmo");
			Assert.True(button.animation.isPlaying);
			button.SendMessage("OnMouseDown");
			Host.Run(2);

			Assert.True(PlaneController.InfiniteAmmo);
			Assert.Equal(4, MissileBuy.MissileLevel);
			Assert.Equal(4, GatlingGunBuy.GatlingGunLevel);
			Assert.False(button.guiTexture.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PermanentTicketsTheAccountOwnsAreRestoredOnLevelLoad()
		{
			// Bought earlier on another install: the store account holds the tickets, the fresh
			// PlayerPrefs nothing.
			InAppPurchaseDialog.PayForTests(true);
			// A separate dialog, with payment on, buys the two permanent products. Each purchase
			// runs frames until the dialog leaves RUNNING, so one purchase ends before the next
			// begins.
			var earlier = new InAppPurchaseDialog();
			foreach (string label in new[] { "APACHE", "INFAMO" })
			{
				earlier.Purchase(label);
				while (earlier.State == UnityEngine.PSM.Environment.CommonDialogState.RUNNING) Host.Step();
			}
			// Payment is switched off again, so anything unlocked later can only come from tickets
			// the account already holds.
			InAppPurchaseDialog.PayForTests(false);

			Host.Begin(0, Scenes.Splash);
			Host.Step();
			// One frame into scene 0 nothing is restored yet. The restore is checked only after
			// level 2 is loaded.
			Assert.True(LevelProgressButton.IsApacheLocked);
			Host.Run(2);
			Application.LoadLevel(2);
			Host.Step();

			Assert.False(LevelProgressButton.IsApacheLocked);
			// The drone was never bought, so a restore unlocks only what the tickets cover.
			Assert.True(LevelProgressButton.IsDroneLocked);
			Assert.True(PlaneController.InfiniteAmmo);
			Assert.Equal(new[] { 4, 4 }, new[] { MissileBuy.MissileLevel, GatlingGunBuy.GatlingGunLevel });
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void FreeMobileBuildShowsTheFreeAvatarAndRemoveAdsUntilAdsAreRemoved()
		{
			// An Android platform without the full version gives the free layout: the free avatar,
			// no hangar or title text, and an animated Remove Ads button.
			Host.Platform(RuntimePlatform.Android);
			Splash.IsFullVersion = false;
			StoreScenes.Open(3);

			Assert.False(GameObject.Find("Avatar").guiTexture.enabled);
			Assert.True(GameObject.Find("AvatarFree").guiTexture.enabled);
			Assert.False(GameObject.Find("Hangar").guiText.enabled || GameObject.Find("Title").guiText.enabled);
			var ads = GameObject.Find("RemoveAds");
			Assert.True(ads.guiTexture.enabled && ads.animation.isPlaying);

			// ThankYou is sent directly, with no purchase dialog involved. Removing ads restores
			// the full avatar and text on this screen, and on level 4 when it is loaded
			// afterwards.
			ads.SendMessage("ThankYou");
			Assert.True(Splash.IsAdvertisingRemoved);
			Assert.False(ads.guiTexture.enabled);
			Assert.True(GameObject.Find("Avatar").guiTexture.enabled && GameObject.Find("Hangar").guiText.enabled);

			Application.LoadLevel(4);
			Host.Step();
			Assert.True(GameObject.Find("Avatar").guiTexture.enabled && GameObject.Find("Pilot").guiText.enabled);
			Assert.Empty(Host.Errors);
		}
	}
}
