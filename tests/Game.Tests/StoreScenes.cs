// The scenes are not shipped: these builders create the objects that level 3 (the hangar and plane
// upgrades), level 12 (weapons upgrades) and level 4 (pilot skills) hold, with the names, tags,
// children and components their scripts look up. All three hold the same store panel.
using System;
using GameHost;
using UnityEngine;
using static Game.Tests.SceneParts;

namespace Game.Tests
{
	public static class StoreScenes
	{
		// The store panel, hidden until opened: its box, the nine packs (tagged InApps) and the close
		// cross, the success animation, the notice box with its text as a child, the dimmed
		// background, and the avatar and header that the free mobile layout swaps (SwitchAvatar).
		public static void Store(string heading)
		{
			Button("InAppsBox", null, false);
			foreach (var pack in new[] { ("1MDollars", typeof(OneMDollars)), ("4MDollars", typeof(FourMDollars)),
				("10MDollars", typeof(TenMDollars)), ("2SP", typeof(TwoSP)), ("6SP", typeof(SixSP)), ("10SP", typeof(TenSP)),
				("20MDollars10SP", typeof(TwentyMDollarsTenSP)), ("30MDollars15SP", typeof(ThirtyMDollarsFifteenSP)),
				("50MDollars24SP", typeof(FiftyMDollarsTwentyFourSP)), ("CloseCross", typeof(CloseCross)) })
				Button(pack.Item1, "InApps", false, pack.Item2);
			new GameObject("PurchaseSuccessful").AddComponent<Animation>();
			var box = Button("Box", null, false);
			Text("BoxText", "", false).transform.parent = box.transform;
			Button("DimBackGround", null, false);
			Button("Avatar", null, true);
			Button("AvatarFree", null, false);
			Text(heading, heading);
			Text("Title", "");
		}

		// InstPlayer.Planes in index order: 0..10 are bought with game money, 11..15 in the store.
		static readonly string[] Planes = { "SpitFire", "P38", "A10", "Harrier", "F14", "F16", "F22", "S37",
			"StealthFighter", "K57_Fazer", "Migg29", "V45", "Drone", "Destroyer", "BiPlane", "Apache" };

		// Level 3: plane choice and paint, buying the plane shown, the three upgrades, Next.
		public static void Hangar()
		{
			new GameObject("InstPlayer").AddComponent<InstPlayer>().Planes = Array.ConvertAll(Planes, Plane);
			new GameObject("PlaneUpgradesConsoleControls").AddComponent<PlaneUpgradesConsoleControls>();

			Scenes.Gui("LeftArrow", null, null, typeof(LeftArrow));
			Scenes.Gui("RightArrow", null, null, typeof(RightArrow));
			Scenes.Gui("AirCraftsName", null, "", typeof(AirCraftsName));
			foreach (string colour in new[] { "Army", "Black", "Grey" }) Scenes.Gui(colour, "UnselectedGui", null, typeof(SelectColor));
			Scenes.Gui("ColorSelected", null, null).transform.position = new Vector3(0.559f, 0.2f, 1);

			Scenes.Gui("AirCraftsCost", null, "", typeof(AirCraftsCost));
			Scenes.Gui("Purchase", "UnselectedGui", null, typeof(Purchase), typeof(BuyVFourtyFive), typeof(DronePurchase),
				typeof(DestroyerPurchase), typeof(BiPlanePurchase), typeof(ApachePurchase));
			Scenes.Gui("Total", null, "", typeof(Total));

			// Each upgrade: its bar (opens the panel), level and cost labels, upgrade line.
			foreach (Type bar in new[] { typeof(TopSpeedBar), typeof(AccelerationBar), typeof(HandlingBar) })
			{
				string stat = bar.Name.Replace("Bar", "");
				Scenes.Gui(bar.Name, "UnselectedGui", null, bar);
				Scenes.Gui(stat + "Levels", null, "");
				Scenes.Gui(stat + "Cost", null, "");
				Scenes.Gui(stat + "UpgradeLine", null, null);
			}
			UpgradePanel(true);

			Scenes.Gui("Next", "UnselectedGui", null, typeof(LevelProgressButton));
			Button("GetMore", "UnselectedGui", false, typeof(GetMore));
			Button("RemoveAds", null, false, typeof(RemoveAds)).AddComponent<Animation>();
			Store("Hangar");
			Sounds("Arrows", "Select", "TitleHit", "Buy", "AccessDenied", "NextButton");
		}

		// A plane as InstPlayer spawns it: tagged ThePlayer, painted by PlaneTexture (Black, Grey, Army).
		static Transform Plane(string name)
		{
			var go = new GameObject(name);
			go.tag = "ThePlayer";
			go.AddComponent<Renderer>();
			go.AddComponent<PlaneTexture>().CustomTexture = Array.ConvertAll(new[] { "Black", "Grey", "Army" }, c => new Texture2D { name = name + " " + c });
			return Host.Prefab(go).transform;
		}

		// The confirmation panel of levels 3 and 4, hidden until used: its labels, the four buy
		// buttons (their scripts only in the hangar), the offer to buy more and Cancel.
		static void UpgradePanel(bool hangar)
		{
			Button("UpgradeConfirmation", null, false);
			foreach (string label in new[] { "UpgradeAircraft", "BuyUpgradeFor", "UpgradeCost" }) Text(label, "", false);
			foreach (Type buy in new[] { typeof(TopSpeedBuy), typeof(AccelerationBuy), typeof(HandlingBuy), typeof(AirCraftBuy) })
				Button(buy.Name, null, false, hangar ? new[] { buy } : new Type[0]);
			Button("MoneyBuy", null, false, typeof(MoneyBuy));
			Button("Cancel", null, false, typeof(Cancel));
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
			foreach (string label in new[] { "BuyUpgradeFor", "UpgradeMissile", "UpgradeCost" }) Text(label, "", false);
			Button("GatlingGunBuy", null, false, typeof(GatlingGunBuy));
			Button("MissileBuy", null, false, typeof(MissileBuy));
			Button("PurchaseMoney", null, false, typeof(PurchaseMoney));
			Button("Cancel", null, false, typeof(Cancelling));
			Sounds("TitleHit", "Buy");
			Store("Weapons");
		}

		// The eight skills of level 4, as frame name -> script and the label its level starts at.
		static readonly (string Name, Type Script, string Start)[] Skills =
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
			Text("SkillPoints", "", true, typeof(SkillPoints));
			Button("WarningBox", null, false);
			UpgradePanel(false);
			Sounds("SkillPointSFX");
			Store("Pilot");
		}

		// The hangar entered as a loaded level, with scene 0's kept store listener beside it; one
		// frame runs so every script has started.
		public static void OpenHangar()
		{
			Host.Begin(3, () =>
			{
				new GameObject("PlaystationEventListener").AddComponent<PlaystationEventListener>();
				Hangar();
			});
			Host.Step();
		}

		// The game from its start (scene 0) to `level`, as the player reaches it: Splash loads the
		// title, then the level is loaded; levels 3, 12 and 4 and the next ones are registered.
		public static void Open(int level)
		{
			Host.Level(3, Hangar);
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
