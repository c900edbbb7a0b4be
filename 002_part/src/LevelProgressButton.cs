/*
 * Serves as the Next button in several scenes and chooses the target by Application.loadedLevel:
 * scene 4 loads 2, scene 12 loads 4 and scene 5 loads 3. Scene 3 loads 12 only if the aircraft
 * clone it finds is unlocked. The static lock flags and isStageCompleted are shared state; every
 * aircraft starts locked. Input reaches Next through touches in Update on mobile and through
 * OnMouseUp on desktop or console. In scene 5 the button starts hidden and works only after Update
 * sees no pending XP and no mission earnings.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class LevelProgressButton : MonoBehaviour
{
	/// <summary>
	/// These flags start true and are read here only in IsPlaneLocked. No flag exists for the
	/// SpitFire, which IsPlaneLocked always lets through.
	/// </summary>
	[NonSerialized]
	public static bool IsP38Locked = true;
	[NonSerialized]
	public static bool IsF14Locked = true;
	[NonSerialized]
	public static bool IsF16Locked = true;
	[NonSerialized]
	public static bool IsF22Locked = true;
	[NonSerialized]
	public static bool IsHarrierLocked = true;
	[NonSerialized]
	public static bool IsStealthFighterLocked = true;
	[NonSerialized]
	public static bool IsA10Locked = true;
	[NonSerialized]
	public static bool IsS37Locked = true;
	[NonSerialized]
	public static bool IsK57Locked = true;
	[NonSerialized]
	public static bool IsMig29Locked = true;
	[NonSerialized]
	public static bool IsV45Locked = true;
	[NonSerialized]
	public static bool IsDroneLocked = true;
	[NonSerialized]
	public static bool IsDestroyerLocked = true;
	[NonSerialized]
	public static bool IsBiPlaneLocked = true;
	[NonSerialized]
	public static bool IsApacheLocked = true;
	/// <summary>
	/// Read when leaving scene 5: if true, Dialog.CurrentStage advances once and the flag is
	/// cleared.
	/// </summary>
	[NonSerialized]
	public static bool isStageCompleted;
	
	public void Start()
	{
		// Hidden in scene 5 so the player cannot go on until Update enables the texture again.
		if (UnityEngine.Application.loadedLevel == 5)
		{
			guiTexture.enabled = false;
		}
	}
	
	public void Update()
	{
		// Runs every frame in every scene and only ever enables the texture. For example, with
		// PendingXP 0 but MissionEarnings 50, it stays hidden.
		if (PlayerProgress.PendingXP == 0 && Earnings.MissionEarnings == 0) guiTexture.enabled = true;
		if (Splash.IsMobile)
		{
			Touch[] touchList = Input.touches;
			for (int i = 0; i < touchList.Length; ++i)
			{
				// A touch counts only when it is released inside this texture's screen area, and
				// each such touch in a frame calls Next once.
				if (touchList[i].phase == TouchPhase.Ended && guiTexture.HitTest(touchList[i].position))
				{
					Next();
				}
			}
		}
	}
	
	public void OnMouseUp()
	{
		// Mouse clicks are handled only on desktop or console builds; mobile input goes through
		// the touch loop in Update instead.
		if (Splash.IsDesktop || Splash.IsConsole)
		{
			Next();
		}
	}
	
	public void Next()
	{
		if (UnityEngine.Application.loadedLevel == 3)
		{
			IsPlaneLocked();
		}
		if (UnityEngine.Application.loadedLevel == 4)
		{
			GameObject.Find("NextButton").audio.Play();
			UnityEngine.Application.LoadLevel(2);
		}
		if (UnityEngine.Application.loadedLevel == 12)
		{
			GameObject.Find("NextButton").audio.Play();
			UnityEngine.Application.LoadLevel(4);
		}
		// Requires the texture to be enabled, so a press in scene 5 does nothing until the
		// earnings and XP have reached zero.
		if (UnityEngine.Application.loadedLevel == 5 && guiTexture.enabled)
		{
			if (isStageCompleted)
			{
				// Stage wraps around: below 30 it steps up, so 29 becomes 30; at 30 or above it
				// resets to 20.
				if (Dialog.CurrentStage < 30)
				{
					Dialog.CurrentStage += 1;
				}else{
					Dialog.CurrentStage = 20;
				}
				isStageCompleted = false;
			}
			GameObject.Find("NextButton").audio.Play();
			UnityEngine.Application.LoadLevel(3);
		}
	}
	
	public void IsPlaneLocked()
	{
		// Each aircraft check is separate. An unlocked clone plays the Next sound and loads scene
		// 12, while a locked one starts PlaneIsLocked instead. The SpitFire skips the lock check
		// entirely.
		if (GameObject.Find("SpitFire(Clone)") != null)
		{
			GameObject.Find("NextButton").audio.Play();
			UnityEngine.Application.LoadLevel(12);
		}
		if (GameObject.Find("P38(Clone)") != null)
		{
			if (!IsP38Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("A10(Clone)") != null)
		{
			if (!IsA10Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("Harrier(Clone)") != null)
		{
			if (!IsHarrierLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("F14(Clone)") != null)
		{
			if (!IsF14Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("F16(Clone)") != null)
		{
			if (!IsF16Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("F22(Clone)") != null)
		{
			if (!IsF22Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("S37(Clone)") != null)
		{
			if (!IsS37Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("StealthFighter(Clone)") != null)
		{
			if (!IsStealthFighterLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("K57_Fazer(Clone)") != null)
		{
			if (!IsK57Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("Migg29(Clone)") != null)
		{
			if (!IsMig29Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("V45(Clone)") != null)
		{
			if (!IsV45Locked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("Drone(Clone)") != null)
		{
			if (!IsDroneLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("Destroyer(Clone)") != null)
		{
			if (!IsDestroyerLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("BiPlane(Clone)") != null)
		{
			if (!IsBiPlaneLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
		if (GameObject.Find("Apache(Clone)") != null)
		{
			if (!IsApacheLocked)
			{
				GameObject.Find("NextButton").audio.Play();
				UnityEngine.Application.LoadLevel(12);
			}else{
				StartCoroutine("PlaneIsLocked");
			}
		}
	}
	
	/// <summary>
	/// Shows the locked message, the box and the dimmed background and plays the denial sound.
	/// After 1.5 seconds it hides the box, text and background again.
	/// </summary>
	public IEnumerator PlaneIsLocked()
	{
		GameObject.Find("BoxText").guiText.text = "This aircraft is locked.";
		GameObject.Find("Box").guiTexture.enabled = true;
		GameObject.Find("BoxText").guiText.enabled = true;
		GameObject.Find("AccessDenied").audio.Play();
		GameObject.Find("DimBackGround").guiTexture.enabled = true;
		yield return new WaitForSeconds(1.500000f);
		GameObject.Find("Box").guiTexture.enabled = false;
		GameObject.Find("BoxText").guiText.enabled = false;
		GameObject.Find("DimBackGround").guiTexture.enabled = false;
	}
}
