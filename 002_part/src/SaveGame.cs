/*
 * Writes the game's state from static fields across many classes into PlayerPrefs, the mirror
 * image of LoadGame.Loading with the same keys and value types. Saving runs from three Unity
 * messages: application quit, application pause, and loading of the scene at build index 5. Only
 * the last of these also calls PlayerPrefs.Save to flush to disk at once. Every save writes the
 * "IsFirstLaunch" key, and that key is what makes LoadGame restore on later starts.
 */
using System;
using UnityEngine;

[Serializable]
public class SaveGame : MonoBehaviour
{
	/// <summary>
	/// Unity also writes PlayerPrefs to disk when the application quits, so this handler makes no
	/// explicit Save call.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		this.Saving();
	}

	/// <summary>
	/// This handler takes no pause flag, so it cannot tell pausing from resuming and saves the same
	/// way for both. Values are only put into PlayerPrefs here, not flushed.
	/// </summary>
	public virtual void OnApplicationPause()
	{
		this.Saving();
	}

	/// <summary>
	/// Level is the index of the scene just loaded. Only index 5 triggers a save, and any other
	/// scene change leaves PlayerPrefs untouched by this component.
	/// </summary>
	public virtual void OnLevelWasLoaded(int Level)
	{
		if (Level == 5)
		{
			this.Saving();
			// Save comes after Saving so that the values just set are the ones flushed. In the
			// reverse order, the flush would write the previous values, and these would wait for a
			// later flush.
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Puts every tracked static into PlayerPrefs under a fixed key. Nothing is read or compared
	/// first, so each call overwrites all previous values in full.
	/// </summary>
	public virtual void Saving()
	{
		// Booleans are encoded as 1 for true and 0 for false; the negated condition picks 0 when
		// the flag is false. These are the only values LoadGame maps cleanly. This key is written
		// on every save, so once one save has happened, LoadGame.Start finds it and restores.
		PlayerPrefs.SetInt("IsFirstLaunch", !StartGame.IsFirstLaunch ? 0 : 1);
		PlayerPrefs.SetInt("ClaimThePrize", !DailyPrize.ClaimThePrize ? 0 : 1);
		PlayerPrefs.SetInt("IsMusicOn", !Music.IsMusicOn ? 0 : 1);
		PlayerPrefs.SetInt("IsSoundFXOn", !SoundFX.IsSoundFXOn ? 0 : 1);
		PlayerPrefs.SetInt("IsAccelerometer", !PlaneController.IsAccelerometer ? 0 : 1);
		PlayerPrefs.SetInt("InvertY", !PlaneController.InvertY ? 0 : 1);
		PlayerPrefs.SetInt("InfiniteAmmo", !PlaneController.InfiniteAmmo ? 0 : 1);
		PlayerPrefs.SetInt("isStageCompleted", !LevelProgressButton.isStageCompleted ? 0 : 1);
		PlayerPrefs.SetInt("IsP38Locked", !LevelProgressButton.IsP38Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsF14Locked", !LevelProgressButton.IsF14Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsF16Locked", !LevelProgressButton.IsF16Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsF22Locked", !LevelProgressButton.IsF22Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsHarrierLocked", !LevelProgressButton.IsHarrierLocked ? 0 : 1);
		PlayerPrefs.SetInt("IsStealthFighterLocked", !LevelProgressButton.IsStealthFighterLocked ? 0 : 1);
		PlayerPrefs.SetInt("IsA10Locked", !LevelProgressButton.IsA10Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsS37Locked", !LevelProgressButton.IsS37Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsK57Locked", !LevelProgressButton.IsK57Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsMig29Locked", !LevelProgressButton.IsMig29Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsV45Locked", !LevelProgressButton.IsV45Locked ? 0 : 1);
		PlayerPrefs.SetInt("IsDroneLocked", !LevelProgressButton.IsDroneLocked ? 0 : 1);
		PlayerPrefs.SetInt("IsDestroyerLocked", !LevelProgressButton.IsDestroyerLocked ? 0 : 1);
		PlayerPrefs.SetInt("IsBiPlaneLocked", !LevelProgressButton.IsBiPlaneLocked ? 0 : 1);
		PlayerPrefs.SetInt("IsApacheLocked", !LevelProgressButton.IsApacheLocked ? 0 : 1);
		PlayerPrefs.SetInt("UnlockHalfFlip", !SkillPoints.UnlockHalfFlip ? 0 : 1);
		PlayerPrefs.SetInt("UnlockRolling", !SkillPoints.UnlockRolling ? 0 : 1);
		PlayerPrefs.SetInt("UnlockStealth", !SkillPoints.UnlockStealth ? 0 : 1);
		PlayerPrefs.SetInt("UnlockEagleEye", !SkillPoints.UnlockEagleEye ? 0 : 1);
		// Key strings differ from field names in places: "AlreadyShared" here, and "XP" and
		// "SkillPoints" below. Each must equal the string LoadGame reads.
		PlayerPrefs.SetInt("AlreadyShared", !Splash.IsAlreadyShared ? 0 : 1);
		PlayerPrefs.SetInt("IsAdvertisingRemoved", !Splash.IsAdvertisingRemoved ? 0 : 1);
		// Int fields are stored unchanged.
		PlayerPrefs.SetInt("SelectedPlane", InstPlayer.SelectedPlane);
		PlayerPrefs.SetInt("CurrentStage", Dialog.CurrentStage);
		PlayerPrefs.SetInt("TotalEarnings", Earnings.TotalEarnings);
		PlayerPrefs.SetInt("RetryLevel", RetryButton.RetryLevel);
		PlayerPrefs.SetInt("PlayerLevel", PlayerProgress.PlayerLevel);
		PlayerPrefs.SetInt("XP", PlayerProgress.PendingXP);
		PlayerPrefs.SetInt("AlreadyChecked", CheckLicense.AlreadyChecked);
		// Each upgrade group has sixteen per-plane entries in the same order as LoadGame. A plane
		// saved here but missing there would be written and never restored.
		PlayerPrefs.SetInt("SpitFireAccelerationLevel", AccelerationBuy.SpitFireAccelerationLevel);
		PlayerPrefs.SetInt("P38AccelerationLevel", AccelerationBuy.P38AccelerationLevel);
		PlayerPrefs.SetInt("A10AccelerationLevel", AccelerationBuy.A10AccelerationLevel);
		PlayerPrefs.SetInt("HarrierAccelerationLevel", AccelerationBuy.HarrierAccelerationLevel);
		PlayerPrefs.SetInt("F14AccelerationLevel", AccelerationBuy.F14AccelerationLevel);
		PlayerPrefs.SetInt("F16AccelerationLevel", AccelerationBuy.F16AccelerationLevel);
		PlayerPrefs.SetInt("F22AccelerationLevel", AccelerationBuy.F22AccelerationLevel);
		PlayerPrefs.SetInt("S37AccelerationLevel", AccelerationBuy.S37AccelerationLevel);
		PlayerPrefs.SetInt("StealthFighterAccelerationLevel", AccelerationBuy.StealthFighterAccelerationLevel);
		PlayerPrefs.SetInt("K57AccelerationLevel", AccelerationBuy.K57AccelerationLevel);
		PlayerPrefs.SetInt("Mig29AccelerationLevel", AccelerationBuy.Mig29AccelerationLevel);
		PlayerPrefs.SetInt("V45AccelerationLevel", AccelerationBuy.V45AccelerationLevel);
		PlayerPrefs.SetInt("DroneAccelerationLevel", AccelerationBuy.DroneAccelerationLevel);
		PlayerPrefs.SetInt("DestroyerAccelerationLevel", AccelerationBuy.DestroyerAccelerationLevel);
		PlayerPrefs.SetInt("BiPlaneAccelerationLevel", AccelerationBuy.BiPlaneAccelerationLevel);
		PlayerPrefs.SetInt("ApacheAccelerationLevel", AccelerationBuy.ApacheAccelerationLevel);
		PlayerPrefs.SetInt("SpitFireHandlingLevel", HandlingBuy.SpitFireHandlingLevel);
		PlayerPrefs.SetInt("P38HandlingLevel", HandlingBuy.P38HandlingLevel);
		PlayerPrefs.SetInt("A10HandlingLevel", HandlingBuy.A10HandlingLevel);
		PlayerPrefs.SetInt("HarrierHandlingLevel", HandlingBuy.HarrierHandlingLevel);
		PlayerPrefs.SetInt("F14HandlingLevel", HandlingBuy.F14HandlingLevel);
		PlayerPrefs.SetInt("F16HandlingLevel", HandlingBuy.F16HandlingLevel);
		PlayerPrefs.SetInt("F22HandlingLevel", HandlingBuy.F22HandlingLevel);
		PlayerPrefs.SetInt("S37HandlingLevel", HandlingBuy.S37HandlingLevel);
		PlayerPrefs.SetInt("StealthFighterHandlingLevel", HandlingBuy.StealthFighterHandlingLevel);
		PlayerPrefs.SetInt("K57HandlingLevel", HandlingBuy.K57HandlingLevel);
		PlayerPrefs.SetInt("Mig29HandlingLevel", HandlingBuy.Mig29HandlingLevel);
		PlayerPrefs.SetInt("V45HandlingLevel", HandlingBuy.V45HandlingLevel);
		PlayerPrefs.SetInt("DroneHandlingLevel", HandlingBuy.DroneHandlingLevel);
		PlayerPrefs.SetInt("DestroyerHandlingLevel", HandlingBuy.DestroyerHandlingLevel);
		PlayerPrefs.SetInt("BiPlaneHandlingLevel", HandlingBuy.BiPlaneHandlingLevel);
		PlayerPrefs.SetInt("ApacheHandlingLevel", HandlingBuy.ApacheHandlingLevel);
		PlayerPrefs.SetInt("SpitFireTopSpeedLevel", TopSpeedBuy.SpitFireTopSpeedLevel);
		PlayerPrefs.SetInt("P38TopSpeedLevel", TopSpeedBuy.P38TopSpeedLevel);
		PlayerPrefs.SetInt("A10TopSpeedLevel", TopSpeedBuy.A10TopSpeedLevel);
		PlayerPrefs.SetInt("HarrierTopSpeedLevel", TopSpeedBuy.HarrierTopSpeedLevel);
		PlayerPrefs.SetInt("F14TopSpeedLevel", TopSpeedBuy.F14TopSpeedLevel);
		PlayerPrefs.SetInt("F16TopSpeedLevel", TopSpeedBuy.F16TopSpeedLevel);
		PlayerPrefs.SetInt("F22TopSpeedLevel", TopSpeedBuy.F22TopSpeedLevel);
		PlayerPrefs.SetInt("S37TopSpeedLevel", TopSpeedBuy.S37TopSpeedLevel);
		PlayerPrefs.SetInt("StealthFighterTopSpeedLevel", TopSpeedBuy.StealthFighterTopSpeedLevel);
		PlayerPrefs.SetInt("K57TopSpeedLevel", TopSpeedBuy.K57TopSpeedLevel);
		PlayerPrefs.SetInt("Mig29TopSpeedLevel", TopSpeedBuy.Mig29TopSpeedLevel);
		PlayerPrefs.SetInt("V45TopSpeedLevel", TopSpeedBuy.V45TopSpeedLevel);
		PlayerPrefs.SetInt("DroneTopSpeedLevel", TopSpeedBuy.DroneTopSpeedLevel);
		PlayerPrefs.SetInt("DestroyerTopSpeedLevel", TopSpeedBuy.DestroyerTopSpeedLevel);
		PlayerPrefs.SetInt("BiPlaneTopSpeedLevel", TopSpeedBuy.BiPlaneTopSpeedLevel);
		PlayerPrefs.SetInt("ApacheTopSpeedLevel", TopSpeedBuy.ApacheTopSpeedLevel);
		// Each weapon is one shared level, matching the single field LoadGame restores.
		PlayerPrefs.SetInt("MissileLevel", MissileBuy.MissileLevel);
		PlayerPrefs.SetInt("GatlingGunLevel", GatlingGunBuy.GatlingGunLevel);
		PlayerPrefs.SetInt("TotalSkillPoints", SkillPoints.TotalSkillPoints);
		PlayerPrefs.SetInt("SkillPoints", SkillPoints.UnspentPoints);
		PlayerPrefs.SetInt("PointsInBasic", SkillPoints.PointsInBasic);
		PlayerPrefs.SetInt("PointsInTechnical", SkillPoints.PointsInTechnical);
		PlayerPrefs.SetInt("PointsInExpert", SkillPoints.PointsInExpert);
		PlayerPrefs.SetInt("PointsInElite", SkillPoints.PointsInElite);
		// Floats use SetFloat to match LoadGame's GetFloat for the same keys. The setter and
		// getter types for each key have to agree.
		PlayerPrefs.SetFloat("AccSensitivity", PlaneController.AccSensitivity);
		PlayerPrefs.SetFloat("AccUpDownAngle", PlaneController.AccUpDownAngle);
		PlayerPrefs.SetFloat("Agility", SkillPoints.Agility);
		PlayerPrefs.SetFloat("Dexterity", SkillPoints.Dexterity);
		PlayerPrefs.SetFloat("StealthTime", SkillPoints.StealthTime);
		PlayerPrefs.SetFloat("EagleEyeTime", SkillPoints.EagleEyeTime);
		PlayerPrefs.SetFloat("XPBarWidth", PlayerProgress.XPBarWidth);
		// Strings are written last, in the same order LoadGame reads them. The order does not
		// change the result, because each key is stored independently.
		PlayerPrefs.SetString("SelectedColor", PlaneTexture.SelectedColor);
		PlayerPrefs.SetString("CurrentTitle", PlayerProgress.CurrentTitle);
	}
}
