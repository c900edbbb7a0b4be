// The scenes are not shipped: these builders create the objects that level 12 (weapons upgrades)
// and level 4 (pilot skills) hold, with the names, tags and components their scripts look up.
using System;
using DeltaStrikeHost;
using UnityEngine;

namespace Game.Tests
{
	public static class WeaponsSkillsScenes
	{
		// A GUITexture shown or hidden as the scene starts, with the scripts named.
		public static GameObject Button(string name, string tag, bool shown, params Type[] scripts)
		{
			var go = Scenes.Gui(name, tag, null, scripts);
			go.guiTexture.enabled = shown;
			return go;
		}

		public static GameObject Text(string name, string text, bool shown = true)
		{
			var go = Scenes.Gui(name, null, text);
			go.guiText.enabled = shown;
			return go;
		}

		public static void Sounds(params string[] names)
		{
			foreach (string name in names) new GameObject(name).AddComponent<AudioSource>();
		}

		// The store panel of levels 3, 4 and 12: the packs (issue 6 drives them), its box, its
		// close cross, the success animation and the notice box with its text as a child.
		public static void Store()
		{
			Button("InAppsBox", null, false);
			Button("1MDollars", "InApps", false, typeof(OneMDollars));
			Button("4MDollars", "InApps", false, typeof(FourMDollars));
			Button("10MDollars", "InApps", false, typeof(TenMDollars));
			Button("2SP", "InApps", false, typeof(TwoSP));
			Button("6SP", "InApps", false, typeof(SixSP));
			Button("10SP", "InApps", false, typeof(TenSP));
			Button("20MDollars10SP", "InApps", false, typeof(TwentyMDollarsTenSP));
			Button("30MDollars15SP", "InApps", false, typeof(ThirtyMDollarsFifteenSP));
			Button("50MDollars24SP", "InApps", false, typeof(FiftyMDollarsTwentyFourSP));
			Button("CloseCross", "InApps", false, typeof(CloseCross));
			new GameObject("PurchaseSuccessful").AddComponent<Animation>();
			var box = Button("Box", null, false);
			Text("BoxText", "", false).transform.parent = box.transform;
			Button("DimBackGround", null, false);
		}

		// The buttons both upgrade screens share at the bottom: Next, Back and Get More.
		static void Navigation()
		{
			Button("Next", "UnselectedGui", true, typeof(LevelProgressButton));
			Button("Back", "UnselectedGui", true, typeof(BackButton));
			Button("GetMore", "UnselectedGui", false, typeof(GetMore));
			Sounds("NextButton", "AccessDenied");
		}

		// Level 12: gatling gun and missile bars, the confirmation panel, Infinite Ammo, the store.
		public static void Weapons()
		{
			new GameObject("WeaponsUpgradesConsoleControls").AddComponent<WeaponsUpgradesConsoleControls>();
			Navigation();
			Button("InfiniteAmmo", "UnselectedGui", true, typeof(InfiniteAmmo)).AddComponent<Animation>();
			foreach (string weapon in new[] { "GatlingGun", "Missile" })
			{
				Button(weapon + "Bar", "UnselectedGui", true, weapon == "Missile" ? typeof(MissileBar) : typeof(GatlingGunBar));
				Button(weapon + "UpgradeLine", null, true);
				Text(weapon + "Levels", "");
				Text(weapon + "Cost", "");
			}
			Text("MaxCapacity", "");
			Button("UpgradeConfirmation", null, false);
			Text("BuyUpgradeFor", "", false);
			Text("UpgradeMissile", "", false);
			Text("UpgradeCost", "", false);
			Button("GatlingGunBuy", null, false, typeof(GatlingGunBuy));
			Button("MissileBuy", null, false, typeof(MissileBuy));
			Button("PurchaseMoney", null, false, typeof(PurchaseMoney));
			Button("Cancel", null, false, typeof(Cancelling));
			Sounds("TitleHit", "Buy");
			Store();
		}

		// The eight skills of level 4, as frame name -> script and the label its level starts at.
		public static readonly (string Name, Type Script, string Start)[] Skills =
		{
			("HalfFlip", typeof(HalfFlip), "0/1"), ("Agility", typeof(Agility), "0/5"),
			("Rolling", typeof(Rolling), "0/1"), ("Dexterity", typeof(Dexterity), "0/5"),
			("Stealth", typeof(Stealth), "0/1"), ("StealthTime", typeof(StealthTime), "0/5"),
			("EagleEye", typeof(EagleEye), "0/1"), ("EagleEyeTime", typeof(EagleEyeTime), "0/5"),
		};

		// Level 4: the skill frames with their contours and level labels, the info texts, the
		// unspent points counter, the warning box, the buy-points panel and the store.
		public static void PilotSkills()
		{
			new GameObject("PilotUpgradesConsoleControls").AddComponent<PilotUpgradesConsoleControls>();
			Navigation();
			foreach (var skill in Skills)
			{
				Button(skill.Name + "Frame", "UnselectedGui", true, skill.Script);
				Button(skill.Name + "Contour", "Contour", false);
				Text(skill.Name + "Text", skill.Start);
			}
			foreach (string info in new[] { "MoveName", "Description", "Controls", "Requirements" }) Text(info, "");
			Text("SkillPoints", "", true).AddComponent<SkillPoints>();
			Button("WarningBox", null, false);
			Button("UpgradeConfirmation", null, false);
			Text("UpgradeAircraft", "", false);
			Text("BuyUpgradeFor", "", false);
			Text("UpgradeCost", "", false);
			foreach (string buy in new[] { "AccelerationBuy", "AirCraftBuy", "TopSpeedBuy", "HandlingBuy" }) Button(buy, null, false);
			Button("MoneyBuy", null, false, typeof(MoneyBuy));
			Button("Cancel", null, false, typeof(Cancel));
			Sounds("SkillPointSFX");
			Store();
		}

		// The game from its start (scene 0) to `level`, as the player reaches it: Splash loads the
		// title, then the level is loaded; levels 12 and 4 and the next ones are registered.
		public static void Open(int level)
		{
			Host.Level(12, Weapons);
			Host.Level(4, PilotSkills);
			Host.Begin(0, Scenes.Splash);
			Host.Step();
			Application.LoadLevel(level);
			Host.Step();
			Host.Step();
		}
	}
}
