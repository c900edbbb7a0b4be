// Level 3, the hangar and plane upgrades: the objects the scene holds, with the names, tags,
// children and components its scripts look up. The store packs are here only as the objects the
// hangar's scripts find; buying them is the store's business.
using System;
using DeltaStrikeHost;
using UnityEngine;

namespace Game.Tests
{
	public static class HangarScenes
	{
		// InstPlayer.Planes in index order: 0..10 are bought with game money, 11..15 in the store.
		public static readonly string[] Planes = { "SpitFire", "P38", "A10", "Harrier", "F14", "F16", "F22", "S37",
			"StealthFighter", "K57_Fazer", "Migg29", "V45", "Drone", "Destroyer", "BiPlane", "Apache" };

		// The hangar entered as a loaded level, with scene 0's kept store listener beside it; one
		// frame runs so every script has started.
		public static void Open()
		{
			Host.Begin(3, () =>
			{
				new GameObject("PlaystationEventListener").AddComponent<PlaystationEventListener>();
				Hangar();
			});
			Host.Step();
		}

		public static void Hangar()
		{
			new GameObject("InstPlayer").AddComponent<InstPlayer>().Planes = Array.ConvertAll(Planes, Plane);
			new GameObject("PlaneUpgradesConsoleControls").AddComponent<PlaneUpgradesConsoleControls>();

			// Plane choice and paint.
			Scenes.Gui("LeftArrow", null, null, typeof(LeftArrow));
			Scenes.Gui("RightArrow", null, null, typeof(RightArrow));
			Scenes.Gui("AirCraftsName", null, "", typeof(AirCraftsName));
			Scenes.Gui("Army", "UnselectedGui", null, typeof(SelectColor));
			Scenes.Gui("Black", "UnselectedGui", null, typeof(SelectColor));
			Scenes.Gui("Grey", "UnselectedGui", null, typeof(SelectColor));
			Scenes.Gui("ColorSelected", null, null).transform.position = new Vector3(0.559f, 0.2f, 1);

			// Buying the plane shown.
			Scenes.Gui("AirCraftsCost", null, "", typeof(AirCraftsCost));
			Scenes.Gui("Purchase", "UnselectedGui", null, typeof(Purchase), typeof(BuyVFourtyFive), typeof(DronePurchase),
				typeof(DestroyerPurchase), typeof(BiPlanePurchase), typeof(ApachePurchase));
			Scenes.Gui("Total", null, "", typeof(Total));

			// The three upgrades: bar (opens the panel), level and cost labels, upgrade line.
			Scenes.Gui("TopSpeedBar", "UnselectedGui", null, typeof(TopSpeedBar));
			Scenes.Gui("AccelerationBar", "UnselectedGui", null, typeof(AccelerationBar));
			Scenes.Gui("HandlingBar", "UnselectedGui", null, typeof(HandlingBar));
			foreach (string stat in new[] { "TopSpeed", "Acceleration", "Handling" })
			{
				Scenes.Gui(stat + "Levels", null, "");
				Scenes.Gui(stat + "Cost", null, "");
				Scenes.Gui(stat + "UpgradeLine", null, null);
			}

			// The confirmation panel and the message box, hidden until used.
			Hide(Scenes.Gui("UpgradeConfirmation", null, null));
			Hide(Scenes.Gui("UpgradeAircraft", null, ""));
			Hide(Scenes.Gui("BuyUpgradeFor", null, ""));
			Hide(Scenes.Gui("UpgradeCost", null, ""));
			Hide(Scenes.Gui("TopSpeedBuy", null, null, typeof(TopSpeedBuy)));
			Hide(Scenes.Gui("AccelerationBuy", null, null, typeof(AccelerationBuy)));
			Hide(Scenes.Gui("HandlingBuy", null, null, typeof(HandlingBuy)));
			Hide(Scenes.Gui("AirCraftBuy", null, null, typeof(AirCraftBuy)));
			Hide(Scenes.Gui("MoneyBuy", null, null, typeof(MoneyBuy)));
			Hide(Scenes.Gui("Cancel", null, null, typeof(Cancel)));
			Hide(Scenes.Gui("DimBackGround", null, null));
			GameObject box = Hide(Scenes.Gui("Box", null, null));
			Hide(Scenes.Gui("BoxText", null, "")).transform.parent = box.transform;

			// Next, the store button and the store packs (objects only).
			Scenes.Gui("Next", "UnselectedGui", null, typeof(LevelProgressButton));
			Hide(Scenes.Gui("GetMore", "UnselectedGui", null, typeof(GetMore)));
			Hide(Scenes.Gui("InAppsBox", null, null));
			foreach (var pack in new[] { Tuple.Create("1MDollars", typeof(OneMDollars)), Tuple.Create("4MDollars", typeof(FourMDollars)),
				Tuple.Create("10MDollars", typeof(TenMDollars)), Tuple.Create("2SP", typeof(TwoSP)), Tuple.Create("6SP", typeof(SixSP)),
				Tuple.Create("10SP", typeof(TenSP)), Tuple.Create("20MDollars10SP", typeof(TwentyMDollarsTenSP)),
				Tuple.Create("30MDollars15SP", typeof(ThirtyMDollarsFifteenSP)), Tuple.Create("50MDollars24SP", typeof(FiftyMDollarsTwentyFourSP)),
				Tuple.Create("CloseCross", typeof(CloseCross)) })
				Hide(Scenes.Gui(pack.Item1, "InApps", null, pack.Item2));
			Hide(Scenes.Gui("RemoveAds", null, null, typeof(RemoveAds))).AddComponent<Animation>();
			new GameObject("PurchaseSuccessful").AddComponent<Animation>();
			Scenes.Gui("Avatar", null, null);
			Hide(Scenes.Gui("AvatarFree", null, null));
			Scenes.Gui("Hangar", null, "Hangar");
			Scenes.Gui("Title", null, "");

			foreach (string sound in new[] { "Arrows", "Select", "TitleHit", "Buy", "AccessDenied", "NextButton" })
				new GameObject(sound).AddComponent<AudioSource>();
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

		static GameObject Hide(GameObject go)
		{
			if (go.guiTexture != null) go.guiTexture.enabled = false;
			else go.guiText.enabled = false;
			return go;
		}
	}
}
