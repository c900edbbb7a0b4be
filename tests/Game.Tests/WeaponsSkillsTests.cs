/*
 * Tests of the gatling gun and missile upgrade screen (level 12) and the pilot skills screen
 * (level 4), each opened through StoreScenes.Open. Upgrade tests click a bar to open the
 * confirmation panel and then Buy, Cancel or the money offer, and check earnings, weapon levels
 * and labels. Skill tests select a skill with a first click or the pad highlight and spend a point
 * with the next; tier rules, warnings and the store offer are also covered. Money and skill points
 * are set after Open, so the screens read them when clicked.
 */
using InControl;
using UnityEngine;
using Xunit;
using static Game.Tests.StoreScenes;

namespace Game.Tests
{
	// Level 12 (gatling gun and missile upgrades) and level 4 (pilot skills), reached from scene 0.
	public class WeaponsSkillsTests : GameTest
	{
		/// <summary>
		/// These helpers fail with NullReferenceException if no object has the name.
		/// </summary>
		static GUIText Label(string name) { return GameObject.Find(name).guiText; }
		static GUITexture Shown(string name) { return GameObject.Find(name).guiTexture; }

		[Fact]
		public void GatlingGunUpgradeIsPaidFromEarningsAndRaisesTheFireRate()
		{
			Open(12);
			// Money is set after the screen opens, so the upgrade reads earnings at click time.
			Earnings.TotalEarnings = 200000;

			Click("GatlingGunBar");
			Assert.True(Shown("UpgradeConfirmation").enabled);
			Assert.Equal("Upgrade Fire Rate!", Label("UpgradeMissile").text);
			Assert.Equal("$" + 155000.ToString("N0"), Label("UpgradeCost").text);
			Click("GatlingGunBuy");
			Host.Step();

			// Buying takes the 155,000 cost from 200,000, leaving 45,000, and raises the level
			// from 1 to 2 at a fire rate of 5.
			Assert.Equal(45000, Earnings.TotalEarnings);
			Assert.Equal(2, GatlingGunBuy.GatlingGunLevel);
			Assert.Equal(5f, GatlingGunBuy.FireRate);
			Assert.Equal("Level 2", Label("GatlingGunLevels").text);
			Assert.False(Shown("UpgradeConfirmation").enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void MissileUpgradeToTheLastLevelRaisesCapacityAndThenClosesTheBar()
		{
			MissileBuy.MissileLevel = 3;
			Open(12);
			Earnings.TotalEarnings = 1000000;
			Assert.Equal("Max Capacity  X10", Label("MaxCapacity").text);

			Click("MissileBar");
			// From level 3 the last upgrade costs 750,250, so 1,000,000 drops to 249,750.
			Assert.Equal("$" + 750250.ToString("N0"), Label("UpgradeCost").text);
			Click("MissileBuy");
			Host.Step();
			Assert.Equal(249750, Earnings.TotalEarnings);
			Assert.Equal(4, MissileBuy.MissileLevel);
			Assert.Equal(10f, MissileBuy.MaxCapacity);
			Assert.Equal("Max Capacity  -", Label("MaxCapacity").text);
			Assert.Equal("Max Level", Label("MissileLevels").text);

			// At "Max Level" the bar opens no panel any more.
			Click("MissileBar");
			Assert.False(Shown("UpgradeConfirmation").enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TooLittleMoneyOffersToBuyMoneyAndTheOfferOpensTheStore()
		{
			Open(12);
			Earnings.TotalEarnings = 1000;

			Click("MissileBar");
			Click("MissileBuy");
			// A refused purchase changes neither money nor level. The panel swaps its title for
			// the refusal and shows the buy-money button.
			Assert.Equal(1000, Earnings.TotalEarnings);
			Assert.Equal(1, MissileBuy.MissileLevel);
			Assert.Equal("Not enough money", Label("UpgradeMissile").text);
			Assert.True(Shown("PurchaseMoney").enabled);

			Click("PurchaseMoney");
			Assert.False(Shown("UpgradeConfirmation").enabled);
			Assert.True(Shown("InAppsBox").enabled);
			Assert.True(Shown("4MDollars").enabled);
			// The store opens on the money packs, with the 1M pack lit.
			Assert.Equal(0.5f, Alpha("1MDollars"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void WithoutTheStoreTooLittleMoneyShowsANoticeForASecondAndAHalf()
		{
			Open(12);
			// The flag is set after Open, so the store check happens at click time. Without the
			// store the money offer stays hidden and only the notice is shown.
			Splash.RemoveInApps = true;
			Earnings.TotalEarnings = 1000;

			Click("GatlingGunBar");
			Click("GatlingGunBuy");
			Assert.Equal("Not enough money.", Label("BoxText").text);
			Assert.True(Shown("Box").enabled);
			Assert.False(Shown("PurchaseMoney").enabled);
			Host.RunFor(1.6f);

			Assert.False(Shown("Box").enabled);
			Assert.Equal(1, GatlingGunBuy.GatlingGunLevel);
			Assert.Equal(1000, Earnings.TotalEarnings);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void CancelClosesThePanelAndKeepsMoneyAndLevel()
		{
			Open(12);
			Earnings.TotalEarnings = 200000;

			Click("GatlingGunBar");
			Click("Cancel");

			// All four panel parts and the cost label are hidden by Cancel.
			foreach (string part in new[] { "UpgradeConfirmation", "Cancel", "GatlingGunBuy", "DimBackGround" })
				Assert.False(Shown(part).enabled);
			Assert.False(Label("UpgradeCost").enabled);
			Assert.Equal(200000, Earnings.TotalEarnings);
			Assert.Equal(1, GatlingGunBuy.GatlingGunLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void FirstClickOnASkillShowsItAndTheSecondSpendsAPoint()
		{
			Open(4);
			SkillPoints.UnspentPoints = 2;

			Click("AgilityFrame");
			Assert.Equal("Agility", Label("MoveName").text);
			Assert.StartsWith("Modification to the wings", Label("Description").text);
			Assert.Equal("5% upgrade each point.", Label("Controls").text);
			Assert.False(Label("Requirements").enabled);
			Assert.Equal(2, SkillPoints.UnspentPoints);

			// The second click on the skill already shown spends a point. It counts in Basic and
			// raises Agility by 5%, from 1 to 1.05. The label reads points over the skill's
			// maximum.
			Click("AgilityFrame");
			Assert.Equal(1, SkillPoints.UnspentPoints);
			Assert.Equal(1, SkillPoints.PointsInBasic);
			Assert.Equal(1.05f, SkillPoints.Agility);
			Assert.Equal("1/5", Label("AgilityText").text);
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(RuntimePlatform.LinuxPlayer, "Keyboard Controls: \nPress the Q key to perform.")]
		[InlineData(RuntimePlatform.Android, "Accelerometer Controls: \nTap the new icon on screen to perform.")]
		[InlineData(RuntimePlatform.PSP2, "Controls: \nPress the DPAD Right to perform.")]
		public void ASkillShowsTheControlsOfThePlatform(RuntimePlatform platform, string controls)
		{
			// The controls text depends on the platform reported by the host when the skill is
			// shown.
			Host.Platform(platform);
			Open(4);

			Click("StealthFrame");

			Assert.StartsWith(controls, Label("Controls").text);
			Assert.Empty(Host.Errors);
		}

		// Each tier asks 5 points in the tier below; the point spent counts in the skill's own tier.
		[Theory]
		[InlineData("Rolling", "PointsInBasic", "Basics", "PointsInTechnical", "1/1")]
		[InlineData("StealthTime", "PointsInTechnical", "Technical", "PointsInExpert", "1/5")]
		[InlineData("EagleEye", "PointsInExpert", "Expert", "PointsInElite", "1/1")]
		public void ASkillIsRefusedUntilTheTierBelowHoldsFivePoints(string skill, string below, string tier, string own, string label)
		{
			Open(4);
			SkillPoints.UnspentPoints = 3;
			// The tier counters are public static fields, looked up by name and written with a
			// null target.
			var required = typeof(SkillPoints).GetField(below);
			var credited = typeof(SkillPoints).GetField(own);
			// With four points in the tier below, the first click shows the requirement in red and
			// the second raises a warning without spending.
			required.SetValue(null, 4);

			Click(skill + "Frame");
			Assert.Equal("Requires 5 points in " + tier + ".", Label("Requirements").text);
			Assert.Equal(Color.red, Label("Requirements").material.color);
			Click(skill + "Frame");
			Assert.Equal("You need 5 points in " + tier + ".", Label("BoxText").text);
			Assert.True(Shown("WarningBox").enabled);
			Assert.Equal(3, SkillPoints.UnspentPoints);
			// The warning is gone within 1.6 seconds, the same wait as the other notices.
			Host.RunFor(1.6f);
			Assert.False(Shown("WarningBox").enabled);

			// Once the tier below holds five points, one click spends, because the skill is
			// already shown. The point goes to the skill's own tier, and the label shows 1 over
			// that skill's maximum.
			required.SetValue(null, 5);
			Click(skill + "Frame");
			Assert.Equal(Color.green, Label("Requirements").material.color);
			Assert.Equal(2, SkillPoints.UnspentPoints);
			Assert.Equal(1, credited.GetValue(null));
			Assert.Equal(label, Label(skill + "Text").text);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void NoSkillPointsOfferThePointsStore()
		{
			Open(4);

			// UnspentPoints is never set here, and the second click finds no point to spend. It
			// offers the points store instead.
			Click("DexterityFrame");
			Click("DexterityFrame");
			Assert.Equal("Not enough skill \npoints", Label("UpgradeAircraft").text);
			Assert.True(Shown("MoneyBuy").enabled);

			Click("MoneyBuy");
			Assert.False(Shown("UpgradeConfirmation").enabled);
			Assert.True(Shown("InAppsBox").enabled);
			Assert.True(Shown("2SP").enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void WithoutTheStoreNoSkillPointsShowTheWarning()
		{
			Open(4);
			Splash.RemoveInApps = true;

			// The screen opens on Half Flip (pad highlight), so this click already spends.
			Click("HalfFlipFrame");

			Assert.Equal("Not enough Skill Points.", Label("BoxText").text);
			Assert.True(Shown("WarningBox").enabled);
			Assert.False(Shown("MoneyBuy").enabled);
			Assert.False(SkillPoints.UnlockHalfFlip);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void UnspentPointsAreShownAndCountInTheTotal()
		{
			Open(4);
			SkillPoints.UnspentPoints = 3;
			SkillPoints.PointsInBasic = 5;
			SkillPoints.PointsInTechnical = 1;
			// A frame is needed before the label shows the new count. The total is unspent plus
			// placed points: 3 + 5 + 1 = 9.
			Host.Step();
			Assert.Equal("3", Label("SkillPoints").text);
			Assert.Equal(9, SkillPoints.TotalSkillPoints);

			Click("AgilityFrame");
			Click("AgilityFrame");
			Host.Step();

			Assert.Equal("2", Label("SkillPoints").text);
			// Spending moves a point from unspent to Basic, so the total stays 9.
			Assert.Equal(9, SkillPoints.TotalSkillPoints);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void SkillsBoughtAreShownAgainOnTheNextVisit()
		{
			Open(4);
			SkillPoints.UnspentPoints = 2;
			Click("HalfFlipFrame");
			Click("AgilityFrame");
			Click("AgilityFrame");

			// Escape leaves for level 12, and the start button there comes back to level 4. The
			// rebuilt screen reads the earlier purchases.
			Press(KeyCode.Escape);
			Press(KeyCode.Joystick1Button7);

			Assert.Equal(4, Application.loadedLevel);
			Assert.Equal("1/1", Label("HalfFlipText").text);
			Assert.Equal("1/5", Label("AgilityText").text);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadMovesTheHighlightBuysAnUpgradeAndOpensAndClosesTheStore()
		{
			Open(12);
			Earnings.TotalEarnings = 200000;
			var pad = InputManager.ActiveDevice;
			// The screen opens with MissileBar lit, and DPadRight moves the highlight to
			// GatlingGunBar.
			Assert.Equal(0.5f, Alpha("MissileBar"));

			Press(pad.DPadRight);
			Assert.Equal(0.5f, Alpha("GatlingGunBar"));
			Assert.Equal(0.25f, Alpha("MissileBar"));
			Press(pad.Action1);
			Assert.True(Shown("UpgradeConfirmation").enabled);
			Press(pad.Action2);
			Assert.False(Shown("UpgradeConfirmation").enabled);
			// Reopening the panel lights Buy, so the next Action1 buys: 200,000 minus 155,000
			// leaves 45,000.
			Press(pad.Action1);
			Assert.Equal(0.5f, Alpha("GatlingGunBuy"));
			Press(pad.Action1);
			Assert.Equal(2, GatlingGunBuy.GatlingGunLevel);
			Assert.Equal(45000, Earnings.TotalEarnings);

			// Up from the gatling bar reaches the control that opens the store. Action2 closes the
			// store and its packs without leaving level 12.
			Press(pad.DPadUp);
			Press(pad.Action1);
			Assert.True(Shown("InAppsBox").enabled);
			Assert.Equal(0.5f, Alpha("1MDollars"));
			Press(pad.Action2);
			Assert.False(Shown("InAppsBox").enabled);
			Assert.False(Shown("1MDollars").enabled);
			Assert.Equal(12, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadSelectsSkillsSpendsAPointAndTakesTheBuyPointsPanelToTheStore()
		{
			Open(4);
			SkillPoints.UnspentPoints = 1;
			var pad = InputManager.ActiveDevice;
			Assert.Equal("Half Flip", Label("MoveName").text);

			// From Half Flip, Down reaches Barrel Roll, and Up then Right reaches Agility. Action1
			// spends on the highlighted skill straight away.
			Press(pad.DPadDown);
			Assert.Equal("Barrel Roll", Label("MoveName").text);
			Press(pad.DPadUp);
			Press(pad.DPadRight);
			Assert.Equal("Agility", Label("MoveName").text);
			Press(pad.Action1);
			Assert.Equal("1/5", Label("AgilityText").text);
			Assert.Equal(0, SkillPoints.UnspentPoints);

			// With no points left, Action1 shows the buy-points button already lit.
			Press(pad.Action1);
			Assert.True(Shown("MoneyBuy").enabled);
			Assert.Equal(0.5f, Alpha("MoneyBuy"));
			Press(pad.Action1);
			Assert.True(Shown("InAppsBox").enabled);
			Press(pad.Action2);
			Assert.False(Shown("InAppsBox").enabled);
			Assert.Equal(4, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		// Back (circle or Escape) and Next (start) leave each screen for its own level.
		[Theory]
		[InlineData(12, KeyCode.Escape, 3)]
		[InlineData(12, KeyCode.Joystick1Button7, 4)]
		[InlineData(4, KeyCode.Escape, 12)]
		[InlineData(4, KeyCode.Joystick1Button7, 2)]
		public void BackAndNextLeaveTheScreen(int level, KeyCode key, int next)
		{
			Open(level);

			// From level 12, Escape goes to 3 and the start button to 4. From level 4, Escape goes
			// to 12 and the start button to 2.
			Press(key);

			Assert.Equal(next, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}
	}
}
