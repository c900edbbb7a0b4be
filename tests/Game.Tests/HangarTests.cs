/*
 * Exercises the hangar scene (level 3), opened through StoreScenes.OpenHangar, by driving it the
 * way the engine would: clicks are sent as messages to named objects, pad and key input goes
 * through Host, and Host.Step, Run and RunFor advance frames or seconds. Each test sets the
 * statics it depends on, such as money, selected plane, platform flags and upgrade levels, before
 * opening the scene. This works because GameTest puts every static back to its start value before
 * each test. Results are read back from statics and from GUI objects found by name, and most tests
 * finish by requiring Host.Errors to be empty.
 */
using System;
using GameHost;
using InControl;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Level 3: browse the aircraft, paint, buy one with game money, upgrade it, Next/Back, pad.
	public class HangarTests : GameTest
	{
		/// <summary>
		/// Reads a label's current string. The name must match the scene object exactly, or Find
		/// returns nothing.
		/// </summary>
		static string Text(string name) { return GameObject.Find(name).guiText.text; }
		/// <summary>
		/// N0 uses the current culture's group separator, so 550000 becomes "$550,000" in an en-US
		/// or invariant culture. The assertions compare against this string, so it has to match how
		/// the game formats prices.
		/// </summary>
		static string Money(int amount) { return "$" + amount.ToString("N0"); }

		/// <summary>
		/// Works for both image buttons and plain labels: it uses the GUITexture's enabled flag
		/// when one is present, and the GUIText's flag otherwise.
		/// </summary>
		static bool Shown(string name)
		{
			GameObject go = GameObject.Find(name);
			return go.guiTexture != null ? go.guiTexture.enabled : go.guiText.enabled;
		}

		[Fact]
		public void ArrowsBrowseTheAircraftAndResetThePaint()
		{
			// The Spitfire is plane 0, so the left arrow opens dimmed at 0.25. A click on it must
			// leave the current plane alive, which Assert.True checks through Unity's
			// object-to-bool conversion.
			StoreScenes.OpenHangar();
			Assert.Equal("Spitfire", Text("AirCraftsName"));
			Assert.Equal(0.25f, Alpha("LeftArrow"));
			GameObject first = GameObject.FindWithTag("ThePlayer");
			Click("LeftArrow", "OnMouseUp");      // dimmed at the first aircraft: nothing happens
			Host.Step();
			Assert.True(first);

			// Right, right, left goes 0 → 1 → 2 → 1. Run(2) gives the swap two frames to replace
			// the previous clone before the single-plane count.
			Click("RightArrow", "OnMouseUp");
			Host.Step();
			Click("RightArrow", "OnMouseUp");
			Host.Step();
			Click("LeftArrow", "OnMouseUp");
			Host.Run(2);

			Assert.Equal(1, InstPlayer.SelectedPlane);
			Assert.Single(GameObject.FindGameObjectsWithTag("ThePlayer"));
			Assert.NotNull(GameObject.Find("P38(Clone)"));
			Assert.Equal("P38 - Lightning", Text("AirCraftsName"));
			// Browsing resets the paint to Army. The selection marker moves to 0.559, the Army
			// position this test expects; Black sits at 0.5.
			Assert.Equal("Army", PlaneTexture.SelectedColor);
			Assert.Equal(0.559f, GameObject.Find("ColorSelected").transform.position.x);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// The offer ends at plane 10 with in-apps removed and at 15 otherwise. Starting one below
		/// the end, three clicks must stop on the last plane, so the surplus clicks are ignored.
		/// </summary>
		[Theory]
		[InlineData(true, 9, 10, "Migg29(Clone)")]
		[InlineData(false, 14, 15, "Apache(Clone)")]
		public void RightArrowStopsAtTheLastAircraftOnOffer(bool removeInApps, int from, int last, string shown)
		{
			Splash.RemoveInApps = removeInApps;
			InstPlayer.SelectedPlane = from;
			StoreScenes.OpenHangar();
			for (int i = 0; i < 3; i++)
			{
				Click("RightArrow", "OnMouseUp");
				Host.Step();
			}

			Assert.Equal(last, InstPlayer.SelectedPlane);
			// Assert.Single also returns the only match, so the surviving plane's name can be
			// checked.
			GameObject plane = Assert.Single(GameObject.FindGameObjectsWithTag("ThePlayer"));
			Assert.Equal(shown, plane.name);
			Assert.Equal(0.25f, Alpha("RightArrow"));
			Click("RightArrow", "OnMouseUp");     // dimmed at the last one: nothing happens
			Host.Step();
			Assert.True(plane);
			// The GetMore money offer is expected only while in-app purchases are on.
			Assert.Equal(!removeInApps, Shown("GetMore"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void SwatchPaintsTheAircraftOnShow()
		{
			StoreScenes.OpenHangar();
			// The clone's texture name combines plane and colour, which shows that the default
			// paint is applied when the plane is first shown.
			Assert.Equal("SpitFire Army", GameObject.Find("SpitFire(Clone)").renderer.material.mainTexture.name);

			Click("Black");
			Host.Step();

			Assert.Equal("Black", PlaneTexture.SelectedColor);
			Assert.Equal(0.5f, GameObject.Find("ColorSelected").transform.position.x);
			Assert.Equal("SpitFire Black", GameObject.Find("SpitFire(Clone)").renderer.material.mainTexture.name);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void BuyingTheShownAircraftTakesItsPriceAndUnlocksIt()
		{
			// Exactly the P38 price this test expects, so buying leaves 0. The refusal test below
			// uses one dollar less.
			Earnings.TotalEarnings = 550000;
			StoreScenes.OpenHangar();
			Click("RightArrow", "OnMouseUp");
			Host.Run(2);
			Assert.Equal(Money(550000), Text("AirCraftsCost"));
			Assert.True(Shown("Purchase"));

			// Purchase reuses the upgrade panel's labels for the aircraft's title and price, and
			// AirCraftBuy confirms. No Step is needed between them because each handler acts
			// inside SendMessage.
			Click("Purchase");
			Assert.Equal("Purchase aircraft!", Text("UpgradeAircraft"));
			Assert.Equal(Money(550000), Text("UpgradeCost"));
			Click("AirCraftBuy");
			Host.Run(2);

			Assert.Equal(0, Earnings.TotalEarnings);
			Assert.False(LevelProgressButton.IsP38Locked);
			Assert.Equal(Money(0), Text("Total"));
			// Once the plane is owned, its price and the Purchase button are hidden.
			Assert.False(Shown("AirCraftsCost"));
			Assert.False(Shown("Purchase"));
			Assert.False(Shown("UpgradeConfirmation"));
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TooLittleMoneyForTheAircraftIsRefused(bool removeInApps)
		{
			Splash.RemoveInApps = removeInApps;
			Earnings.TotalEarnings = 549999;
			StoreScenes.OpenHangar();
			Click("RightArrow", "OnMouseUp");
			Host.Run(2);
			Click("Purchase");
			Click("AirCraftBuy");

			Assert.Equal(549999, Earnings.TotalEarnings);
			Assert.True(LevelProgressButton.IsP38Locked);
			// With in-apps removed, a message box appears and closes after 1.5 s along with the
			// dim background. Otherwise the panel's title changes and MoneyBuy is offered,
			// highlighted at 0.5.
			if (removeInApps)
			{
				Assert.Equal("Not enough money.", Text("BoxText"));
				Assert.True(Shown("Box"));
				Host.RunFor(1.5f);
				Assert.False(Shown("Box"));
				Assert.False(Shown("DimBackGround"));
			}
			else
			{
				Assert.Equal("Not enough money", Text("UpgradeAircraft"));
				Assert.True(Shown("MoneyBuy"));
				Assert.Equal(0.5f, Alpha("MoneyBuy"));
			}
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Each row gives a stat's level-1 price for the Spitfire, the level-2 price shown
		/// afterwards, and the multiplier after the buy. 1,000,000 covers every row.
		/// </summary>
		[Theory]
		[InlineData("TopSpeed", 125650, 245370, 1.111f)]
		[InlineData("Acceleration", 132850, 240650, 1.28f)]
		[InlineData("Handling", 165120, 276540, 1.21f)]
		public void UpgradeBuysOneLevelForItsCost(string stat, int cost, int nextCost, float multiplier)
		{
			Earnings.TotalEarnings = 1000000;
			StoreScenes.OpenHangar();
			// The bar's width before the buy; it must be wider afterwards.
			float bar = GameObject.Find(stat + "Bar").guiTexture.pixelInset.width;
			Assert.Equal("Level 1", Text(stat + "Levels"));

			Click(stat + "Bar");
			Assert.True(Shown(stat + "Buy"));
			Assert.Equal(Money(cost), Text("UpgradeCost"));
			Click(stat + "Buy");
			Host.Step();

			// Relies on a naming pattern: a static class "<stat>Buy" with fields
			// "SpitFire<stat>Level" and "<stat>Upgrade", for example
			// TopSpeedBuy.SpitFireTopSpeedLevel. Renaming any of these breaks the lookup.
			Type buy = typeof(TopSpeedBuy).Assembly.GetType(stat + "Buy");
			Assert.Equal(2, buy.GetField("SpitFire" + stat + "Level").GetValue(null));
			Assert.Equal(multiplier, buy.GetField(stat + "Upgrade").GetValue(null));
			Assert.Equal(1000000 - cost, Earnings.TotalEarnings);
			Assert.Equal("Level 2", Text(stat + "Levels"));
			Assert.Equal(Money(nextCost), Text(stat + "Cost"));
			Assert.True(GameObject.Find(stat + "Bar").guiTexture.pixelInset.width > bar);
			Assert.False(Shown("UpgradeConfirmation"));
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Plane 1 is refused as locked even with 1,000,000. Plane 0 with 125649 is one dollar
		/// short of the 125650 TopSpeed price.
		/// </summary>
		[Theory]
		[InlineData(1, 1000000, "This aircraft is locked.")]
		[InlineData(0, 125649, "Not enough money.")]
		public void RefusedUpgradeShowsWhyForOneAndAHalfSeconds(int plane, int money, string reason)
		{
			// In-apps are removed so that the refusal uses the timed box instead of the money
			// offer.
			Splash.RemoveInApps = true;
			InstPlayer.SelectedPlane = plane;
			Earnings.TotalEarnings = money;
			StoreScenes.OpenHangar();
			Click("TopSpeedBar");
			Click("TopSpeedBuy");

			Assert.Equal(reason, Text("BoxText"));
			Assert.True(Shown("Box"));
			Assert.Equal(money, Earnings.TotalEarnings);
			Assert.Equal("Level 1", Text("TopSpeedLevels"));
			Host.RunFor(1.5f);
			Assert.False(Shown("Box"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void MaxLevelEndsTheUpgrade()
		{
			// Starting at level 3, a single buy reaches level 4. It costs 495650, shows "Max
			// Level" with a $0 cost, and sets the multiplier to 1.333.
			TopSpeedBuy.SpitFireTopSpeedLevel = 3;
			Earnings.TotalEarnings = 1000000;
			StoreScenes.OpenHangar();
			Click("TopSpeedBar");
			Click("TopSpeedBuy");
			Host.Step();

			Assert.Equal(4, TopSpeedBuy.SpitFireTopSpeedLevel);
			Assert.Equal(1000000 - 495650, Earnings.TotalEarnings);
			Assert.Equal("Max Level", Text("TopSpeedLevels"));
			Assert.Equal(Money(0), Text("TopSpeedCost"));
			Assert.Equal(1.333f, TopSpeedBuy.TopSpeedUpgrade);

			// At max level the bar no longer opens the panel, and Buy changes neither the level
			// nor the money.
			Click("TopSpeedBar");
			Assert.False(Shown("UpgradeConfirmation"));
			Click("TopSpeedBuy");
			Assert.Equal(4, TopSpeedBuy.SpitFireTopSpeedLevel);
			Assert.Equal(1000000 - 495650, Earnings.TotalEarnings);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void CancelClosesThePanelAndTheMoneyOfferOpensTheStore()
		{
			StoreScenes.OpenHangar();
			Click("TopSpeedBar");
			Click("Cancel");
			Assert.False(Shown("UpgradeConfirmation"));
			Assert.False(Shown("TopSpeedBuy"));
			Assert.False(Shown("DimBackGround"));

			// At the starting money the buy is refused and the panel offers MoneyBuy. Clicking it
			// swaps the panel for the in-app store, with 1MDollars highlighted at 0.5 and the
			// others at 0.25.
			Click("TopSpeedBar");
			Click("TopSpeedBuy");
			Click("MoneyBuy");
			Assert.False(Shown("UpgradeConfirmation"));
			Assert.False(Shown("MoneyBuy"));
			Assert.True(Shown("InAppsBox"));
			Assert.True(Shown("10SP"));
			Assert.Equal(0.5f, Alpha("1MDollars"));
			Assert.Equal(0.25f, Alpha("10SP"));

			Click("CloseCross");
			Assert.False(Shown("InAppsBox"));
			Assert.False(Shown("1MDollars"));

			// GetMore opens the same store, and its own alpha of 0.5 marks it as the focused
			// control.
			Assert.True(Shown("GetMore"));
			Click("GetMore");
			Assert.True(Shown("InAppsBox"));
			Assert.True(Shown("CloseCross"));
			Assert.Equal(0.5f, Alpha("GetMore"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void NextRefusesALockedAircraftAndTakesAnOwnedOneToTheWeapons()
		{
			// Desktop mode is set so that Next reacts to OnMouseUp. Plane 1 is locked, so the
			// level stays 3. After moving left to the owned Spitfire, Next loads level 12.
			Splash.IsDesktop = true;
			InstPlayer.SelectedPlane = 1;
			StoreScenes.OpenHangar();
			Click("Next", "OnMouseUp");
			Host.Step();

			Assert.Equal(3, Application.loadedLevel);
			Assert.Equal("This aircraft is locked.", Text("BoxText"));
			Assert.True(Shown("Box"));
			Host.RunFor(1.5f);
			Assert.False(Shown("Box"));

			Click("LeftArrow", "OnMouseUp");
			Host.Step();
			Assert.Empty(Host.Errors);
			Click("Next", "OnMouseUp");
			Host.Step();
			Assert.Equal(12, Application.loadedLevel);
		}

		/// <summary>
		/// The click and the touch are both sent every time; the row decides which one Back should
		/// honour. On mobile, only a touch that ends over the button counts (12 → 3) and a Began
		/// touch is ignored. On desktop, the click counts and goes from 4 to 12.
		/// </summary>
		[Theory]
		[InlineData(true, 12, TouchPhase.Ended, 3)]
		[InlineData(false, 4, TouchPhase.Began, 12)]
		[InlineData(true, 12, TouchPhase.Began, 12)]
		public void BackGoesBackOnATouchEndedOverItOrADesktopClick(bool mobile, int level, TouchPhase phase, int expected)
		{
			Splash.IsMobile = mobile;
			Splash.IsDesktop = !mobile;
			Host.Level(3, StoreScenes.Hangar);
			// A scene holding only the Back button. Its 100×50 inset at the origin puts the touch
			// at (50, 25) inside it.
			Host.Begin(level, () => Scenes.Gui("Back", "UnselectedGui", null, typeof(BackButton)).guiTexture.pixelInset = new Rect(0, 0, 100, 50));
			Host.Step();

			Click("Back", "OnMouseUp");
			Host.Touches(new Touch { phase = phase, position = new Vector2(50, 25) });
			Host.Step();

			Assert.Equal(expected, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadPicksBuysPaintsUpgradesAndBacksOut()
		{
			Earnings.TotalEarnings = 1000000;
			StoreScenes.OpenHangar();
			InputDevice pad = InputManager.ActiveDevice;

			// Joystick button 7 acts as Next. The plane costs 550000, so 450000 remains after the
			// buy.
			Press(pad.DPadRight);                 // to the P38, still locked
			Press(KeyCode.Joystick1Button7);      // Next refuses it
			Assert.Equal("This aircraft is locked.", Text("BoxText"));
			Host.RunFor(1.5f);
			Press(pad.Action1);                   // pick: the purchase panel, on its buy button
			Assert.Equal(0.5f, Alpha("AirCraftBuy"));
			Press(pad.Action1);                   // buy
			Assert.False(LevelProgressButton.IsP38Locked);
			Assert.Equal(450000, Earnings.TotalEarnings);

			Press(pad.Action1);                   // pick the owned plane: paint
			Press(pad.DPadLeft);
			Assert.Equal("Black", PlaneTexture.SelectedColor);
			Press(pad.Action1);                   // paint confirmed: on the top speed bar
			// Holding the stick down for two frames moves the focus one bar, from top speed to
			// acceleration. Releasing it and stepping once keeps the focus from moving further.
			Host.Control(pad.LeftStickY, -1);
			Host.Run(2);
			Host.Control(pad.LeftStickY, 0);
			Host.Step();
			Assert.Equal(0.5f, Alpha("AccelerationBar"));
			Press(pad.Action1);                   // open the panel, then buy
			Press(pad.Action1);
			Assert.Equal(2, AccelerationBuy.P38AccelerationLevel);
			// The P38's acceleration level-2 price is 126450, which differs from the Spitfire's
			// 132850.
			Assert.Equal(450000 - 126450, Earnings.TotalEarnings);

			Press(KeyCode.Escape);                // back to the arrows
			Assert.Equal(new[] { 0.5f, 0.5f }, new[] { Alpha("LeftArrow"), Alpha("RightArrow") });
			// In paint mode, DPadLeft picks Black (as at 394). Here Escape has already left paint
			// mode, so the last left is an arrow move at the first aircraft. The paint stays the
			// Army that browsing set, and no swatch is highlighted.
			Press(pad.DPadLeft);                  // to the Spitfire, paint, back: left leaves the paint
			Press(pad.Action1);
			Press(KeyCode.Escape);
			Press(pad.DPadLeft);
			Assert.Equal("Army", PlaneTexture.SelectedColor);
			Assert.Equal(new[] { 0.25f, 0.25f, 0.25f }, new[] { Alpha("Army"), Alpha("Black"), Alpha("Grey") });
			// Action2 leaves the hangar for level 1.
			Press(pad.Action2);                   // out
			Assert.Equal(1, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}
	}
}
