/*
 * Restores the game's saved state from Unity's PlayerPrefs into static fields that live in many
 * other classes, and the rest of the game reads its settings and progress from those statics
 * rather than from storage. Start acts as a gate: Loading runs only when the "IsFirstLaunch" key
 * exists. SaveGame writes that key on every save, so a fresh install keeps each field's built-in
 * default. Every key read here pairs with one written by SaveGame.Saving, and the two lists have
 * to stay in step in key string and value type.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadGame : MonoBehaviour
{
	/// <summary>
	/// Runs after every Awake in the scene, so code in another script's Awake always sees the
	/// unrestored defaults. Code in another script's Start may see either the defaults or the
	/// restored values, depending on execution order.
	/// </summary>
	public virtual void Start()
	{
		// HasKey serves only as a marker that a save exists. The stored value of this key is read
		// inside Loading, not here.
		if (PlayerPrefs.HasKey("IsFirstLaunch"))
		{
			this.Loading();
		}
	}

	/// <summary>
	/// Copies each stored value into its static, one key per field, with no validation or clamping,
	/// so whatever was saved is used as is. The method is public, so calling it directly overwrites
	/// the statics with whatever PlayerPrefs currently holds.
	/// </summary>
	public virtual void Loading()
	{
		// Booleans are stored as ints, and only exactly 1 reads as true. For example, 1 gives
		// true, while 0, a missing key (GetInt returns 0) or any other number such as 2 gives
		// false. This matches SaveGame, which writes only 0 or 1.
		StartGame.IsFirstLaunch = PlayerPrefs.GetInt("IsFirstLaunch") == 1 ? true : false;
		DailyPrize.ClaimThePrize = PlayerPrefs.GetInt("ClaimThePrize") == 1 ? true : false;
		Music.IsMusicOn = PlayerPrefs.GetInt("IsMusicOn") == 1 ? true : false;
		SoundFX.IsSoundFXOn = PlayerPrefs.GetInt("IsSoundFXOn") == 1 ? true : false;
		PlaneController.IsAccelerometer = PlayerPrefs.GetInt("IsAccelerometer") == 1 ? true : false;
		PlaneController.InvertY = PlayerPrefs.GetInt("InvertY") == 1 ? true : false;
		PlaneController.InfiniteAmmo = PlayerPrefs.GetInt("InfiniteAmmo") == 1 ? true : false;
		// The key is spelled with a lowercase i, and it must match SaveGame's spelling exactly for
		// the value to come back.
		LevelProgressButton.isStageCompleted = PlayerPrefs.GetInt("isStageCompleted") == 1 ? true : false;
		// Lock flags for fifteen planes follow, with no lock flag for SpitFire. A flag whose key
		// is absent, for example one added after an older save was written, loads as false.
		LevelProgressButton.IsP38Locked = PlayerPrefs.GetInt("IsP38Locked") == 1 ? true : false;
		LevelProgressButton.IsF14Locked = PlayerPrefs.GetInt("IsF14Locked") == 1 ? true : false;
		LevelProgressButton.IsF16Locked = PlayerPrefs.GetInt("IsF16Locked") == 1 ? true : false;
		LevelProgressButton.IsF22Locked = PlayerPrefs.GetInt("IsF22Locked") == 1 ? true : false;
		LevelProgressButton.IsHarrierLocked = PlayerPrefs.GetInt("IsHarrierLocked") == 1 ? true : false;
		LevelProgressButton.IsStealthFighterLocked = PlayerPrefs.GetInt("IsStealthFighterLocked") == 1 ? true : false;
		LevelProgressButton.IsA10Locked = PlayerPrefs.GetInt("IsA10Locked") == 1 ? true : false;
		LevelProgressButton.IsS37Locked = PlayerPrefs.GetInt("IsS37Locked") == 1 ? true : false;
		LevelProgressButton.IsK57Locked = PlayerPrefs.GetInt("IsK57Locked") == 1 ? true : false;
		LevelProgressButton.IsMig29Locked = PlayerPrefs.GetInt("IsMig29Locked") == 1 ? true : false;
		LevelProgressButton.IsV45Locked = PlayerPrefs.GetInt("IsV45Locked") == 1 ? true : false;
		LevelProgressButton.IsDroneLocked = PlayerPrefs.GetInt("IsDroneLocked") == 1 ? true : false;
		LevelProgressButton.IsDestroyerLocked = PlayerPrefs.GetInt("IsDestroyerLocked") == 1 ? true : false;
		LevelProgressButton.IsBiPlaneLocked = PlayerPrefs.GetInt("IsBiPlaneLocked") == 1 ? true : false;
		LevelProgressButton.IsApacheLocked = PlayerPrefs.GetInt("IsApacheLocked") == 1 ? true : false;
		SkillPoints.UnlockHalfFlip = PlayerPrefs.GetInt("UnlockHalfFlip") == 1 ? true : false;
		SkillPoints.UnlockRolling = PlayerPrefs.GetInt("UnlockRolling") == 1 ? true : false;
		SkillPoints.UnlockStealth = PlayerPrefs.GetInt("UnlockStealth") == 1 ? true : false;
		SkillPoints.UnlockEagleEye = PlayerPrefs.GetInt("UnlockEagleEye") == 1 ? true : false;
		// The stored key is "AlreadyShared", not the field's name, and the lookup depends only on
		// the key string.
		Splash.IsAlreadyShared = PlayerPrefs.GetInt("AlreadyShared") == 1 ? true : false;
		Splash.IsAdvertisingRemoved = PlayerPrefs.GetInt("IsAdvertisingRemoved") == 1 ? true : false;
		// Integer values go straight across. A missing key yields 0, so a value such as
		// SelectedPlane would fall back to 0.
		InstPlayer.SelectedPlane = PlayerPrefs.GetInt("SelectedPlane");
		Dialog.CurrentStage = PlayerPrefs.GetInt("CurrentStage");
		Earnings.TotalEarnings = PlayerPrefs.GetInt("TotalEarnings");
		RetryButton.RetryLevel = PlayerPrefs.GetInt("RetryLevel");
		PlayerProgress.PlayerLevel = PlayerPrefs.GetInt("PlayerLevel");
		// The key "XP" fills PendingXP, and "SkillPoints" further down fills UnspentPoints.
		// Renaming a field needs no key change, but changing a key string here needs the same
		// change in SaveGame.
		PlayerProgress.PendingXP = PlayerPrefs.GetInt("XP");
		// This value is stored and restored as a plain int, unlike the 0/1 booleans above, so any
		// number SaveGame wrote comes back unchanged.
		CheckLicense.AlreadyChecked = PlayerPrefs.GetInt("AlreadyChecked");
		// The acceleration, handling and top speed groups each list the same sixteen planes in the
		// same order. Adding a plane means adding a line to each of the three groups, both here
		// and in SaveGame.
		AccelerationBuy.SpitFireAccelerationLevel = PlayerPrefs.GetInt("SpitFireAccelerationLevel");
		AccelerationBuy.P38AccelerationLevel = PlayerPrefs.GetInt("P38AccelerationLevel");
		AccelerationBuy.A10AccelerationLevel = PlayerPrefs.GetInt("A10AccelerationLevel");
		AccelerationBuy.HarrierAccelerationLevel = PlayerPrefs.GetInt("HarrierAccelerationLevel");
		AccelerationBuy.F14AccelerationLevel = PlayerPrefs.GetInt("F14AccelerationLevel");
		AccelerationBuy.F16AccelerationLevel = PlayerPrefs.GetInt("F16AccelerationLevel");
		AccelerationBuy.F22AccelerationLevel = PlayerPrefs.GetInt("F22AccelerationLevel");
		AccelerationBuy.S37AccelerationLevel = PlayerPrefs.GetInt("S37AccelerationLevel");
		AccelerationBuy.StealthFighterAccelerationLevel = PlayerPrefs.GetInt("StealthFighterAccelerationLevel");
		AccelerationBuy.K57AccelerationLevel = PlayerPrefs.GetInt("K57AccelerationLevel");
		AccelerationBuy.Mig29AccelerationLevel = PlayerPrefs.GetInt("Mig29AccelerationLevel");
		AccelerationBuy.V45AccelerationLevel = PlayerPrefs.GetInt("V45AccelerationLevel");
		AccelerationBuy.DroneAccelerationLevel = PlayerPrefs.GetInt("DroneAccelerationLevel");
		AccelerationBuy.DestroyerAccelerationLevel = PlayerPrefs.GetInt("DestroyerAccelerationLevel");
		AccelerationBuy.BiPlaneAccelerationLevel = PlayerPrefs.GetInt("BiPlaneAccelerationLevel");
		AccelerationBuy.ApacheAccelerationLevel = PlayerPrefs.GetInt("ApacheAccelerationLevel");
		HandlingBuy.SpitFireHandlingLevel = PlayerPrefs.GetInt("SpitFireHandlingLevel");
		HandlingBuy.P38HandlingLevel = PlayerPrefs.GetInt("P38HandlingLevel");
		HandlingBuy.A10HandlingLevel = PlayerPrefs.GetInt("A10HandlingLevel");
		HandlingBuy.HarrierHandlingLevel = PlayerPrefs.GetInt("HarrierHandlingLevel");
		HandlingBuy.F14HandlingLevel = PlayerPrefs.GetInt("F14HandlingLevel");
		HandlingBuy.F16HandlingLevel = PlayerPrefs.GetInt("F16HandlingLevel");
		HandlingBuy.F22HandlingLevel = PlayerPrefs.GetInt("F22HandlingLevel");
		HandlingBuy.S37HandlingLevel = PlayerPrefs.GetInt("S37HandlingLevel");
		HandlingBuy.StealthFighterHandlingLevel = PlayerPrefs.GetInt("StealthFighterHandlingLevel");
		HandlingBuy.K57HandlingLevel = PlayerPrefs.GetInt("K57HandlingLevel");
		HandlingBuy.Mig29HandlingLevel = PlayerPrefs.GetInt("Mig29HandlingLevel");
		HandlingBuy.V45HandlingLevel = PlayerPrefs.GetInt("V45HandlingLevel");
		HandlingBuy.DroneHandlingLevel = PlayerPrefs.GetInt("DroneHandlingLevel");
		HandlingBuy.DestroyerHandlingLevel = PlayerPrefs.GetInt("DestroyerHandlingLevel");
		HandlingBuy.BiPlaneHandlingLevel = PlayerPrefs.GetInt("BiPlaneHandlingLevel");
		HandlingBuy.ApacheHandlingLevel = PlayerPrefs.GetInt("ApacheHandlingLevel");
		TopSpeedBuy.SpitFireTopSpeedLevel = PlayerPrefs.GetInt("SpitFireTopSpeedLevel");
		TopSpeedBuy.P38TopSpeedLevel = PlayerPrefs.GetInt("P38TopSpeedLevel");
		TopSpeedBuy.A10TopSpeedLevel = PlayerPrefs.GetInt("A10TopSpeedLevel");
		TopSpeedBuy.HarrierTopSpeedLevel = PlayerPrefs.GetInt("HarrierTopSpeedLevel");
		TopSpeedBuy.F14TopSpeedLevel = PlayerPrefs.GetInt("F14TopSpeedLevel");
		TopSpeedBuy.F16TopSpeedLevel = PlayerPrefs.GetInt("F16TopSpeedLevel");
		TopSpeedBuy.F22TopSpeedLevel = PlayerPrefs.GetInt("F22TopSpeedLevel");
		TopSpeedBuy.S37TopSpeedLevel = PlayerPrefs.GetInt("S37TopSpeedLevel");
		TopSpeedBuy.StealthFighterTopSpeedLevel = PlayerPrefs.GetInt("StealthFighterTopSpeedLevel");
		TopSpeedBuy.K57TopSpeedLevel = PlayerPrefs.GetInt("K57TopSpeedLevel");
		TopSpeedBuy.Mig29TopSpeedLevel = PlayerPrefs.GetInt("Mig29TopSpeedLevel");
		TopSpeedBuy.V45TopSpeedLevel = PlayerPrefs.GetInt("V45TopSpeedLevel");
		TopSpeedBuy.DroneTopSpeedLevel = PlayerPrefs.GetInt("DroneTopSpeedLevel");
		TopSpeedBuy.DestroyerTopSpeedLevel = PlayerPrefs.GetInt("DestroyerTopSpeedLevel");
		TopSpeedBuy.BiPlaneTopSpeedLevel = PlayerPrefs.GetInt("BiPlaneTopSpeedLevel");
		TopSpeedBuy.ApacheTopSpeedLevel = PlayerPrefs.GetInt("ApacheTopSpeedLevel");
		// Each weapon has a single level field, not one per plane.
		MissileBuy.MissileLevel = PlayerPrefs.GetInt("MissileLevel");
		GatlingGunBuy.GatlingGunLevel = PlayerPrefs.GetInt("GatlingGunLevel");
		// The skill point totals and the per-tier point counts are restored independently of each
		// other. Nothing here checks that they add up.
		SkillPoints.TotalSkillPoints = PlayerPrefs.GetInt("TotalSkillPoints");
		SkillPoints.UnspentPoints = PlayerPrefs.GetInt("SkillPoints");
		SkillPoints.PointsInBasic = PlayerPrefs.GetInt("PointsInBasic");
		SkillPoints.PointsInTechnical = PlayerPrefs.GetInt("PointsInTechnical");
		SkillPoints.PointsInExpert = PlayerPrefs.GetInt("PointsInExpert");
		SkillPoints.PointsInElite = PlayerPrefs.GetInt("PointsInElite");
		// Floats are read with GetFloat, which returns 0 for a missing key. The getter used for a
		// key must match the setter SaveGame uses for it.
		PlaneController.AccSensitivity = PlayerPrefs.GetFloat("AccSensitivity");
		PlaneController.AccUpDownAngle = PlayerPrefs.GetFloat("AccUpDownAngle");
		SkillPoints.Agility = PlayerPrefs.GetFloat("Agility");
		SkillPoints.Dexterity = PlayerPrefs.GetFloat("Dexterity");
		SkillPoints.StealthTime = PlayerPrefs.GetFloat("StealthTime");
		SkillPoints.EagleEyeTime = PlayerPrefs.GetFloat("EagleEyeTime");
		// The bar width is restored as saved, not recomputed from PlayerLevel or PendingXP.
		PlayerProgress.XPBarWidth = PlayerPrefs.GetFloat("XPBarWidth");
		// Strings come back exactly as saved. For a missing key, GetString's default is assigned
		// as is.
		PlaneTexture.SelectedColor = PlayerPrefs.GetString("SelectedColor");
		PlayerProgress.CurrentTitle = PlayerPrefs.GetString("CurrentTitle");
	}
}
