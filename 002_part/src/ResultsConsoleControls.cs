/*
 * Drives controller and keyboard navigation of a results screen, using a GUITexture's alpha as the
 * selection marker: the highlighted item sits at 0.5, and items tagged "UnselectedGui" are reset
 * to 0.25. Awake caches the button components by object name, Start highlights Next, and Update
 * polls the InControl active device every frame. D-pad and left-stick input go to the four
 * ScrollMenu methods. Each of these dims the tagged items and then raises one target, chosen from
 * which item is currently at 0.5 and which textures are enabled. The action and back buttons find
 * the highlighted item the same way and call into the cached components.
 */
using System;
using UnityEngine;
using InControl;

[System.Serializable]
public class ResultsConsoleControls : MonoBehaviour
{
	/// <summary>
	/// Latch for left-stick navigation. It is cleared when a stick move fires and set again only
	/// once the stick returns near centre, so holding the stick moves the highlight by one step.
	/// </summary>
	bool OnlyOnce = true;
	LevelProgressButton NextRef;
	RetryButton RetryRef;
	LikeButton LikeButtonRef;
	Leaderboards LeaderboardsRef;
	DailyPrize DailyPrizeClaimPrizeRef;
	
	public virtual void Awake()
	{
		// GameObject.Find returns null for a missing or inactive object, so all five named objects
		// must exist and be active when Awake runs, or the GetComponent call throws.
		NextRef = (LevelProgressButton)GameObject.Find("Next").GetComponent(typeof(LevelProgressButton));
		RetryRef = (RetryButton)GameObject.Find("Retry").GetComponent(typeof(RetryButton));
		LikeButtonRef = (LikeButton)GameObject.Find("LikeButton").GetComponent(typeof(LikeButton));
		LeaderboardsRef = (Leaderboards)GameObject.Find("Leaderboards").GetComponent(typeof(Leaderboards));
		DailyPrizeClaimPrizeRef = (DailyPrize)GameObject.Find("DailyPrizeClaimPrize").GetComponent(typeof(DailyPrize));
	}
	
	public virtual void Start()
	{		
		SetStartPosition();
	}
	
	public virtual void SetStartPosition()
	{
		GameObject[] guis = GameObject.FindGameObjectsWithTag("UnselectedGui");
		for(int i = 0; i < guis.Length; i++)
		{
			Color color = guis[i].guiTexture.color;
			color.a = 0.25f;
			guis[i].guiTexture.color = color;
		}
		
		// Next is raised after the dimming loop so that the loop cannot reset it to 0.25.
		Color guiColor = GameObject.Find("Next").guiTexture.color;
		guiColor.a = 0.5f;
		GameObject.Find("Next").guiTexture.color = guiColor;
	}
	
	/// <summary>
	/// Every ScrollMenu branch calls this before raising its target, so among the tagged items only
	/// the new target is left at 0.5.
	/// </summary>
	public virtual void DimGui()
	{
		GameObject[] guis = GameObject.FindGameObjectsWithTag("UnselectedGui");
		for(int i = 0; i < guis.Length; i++)
		{
			Color color = guis[i].guiTexture.color;
			color.a = 0.25f;
			guis[i].guiTexture.color = color;
		}
	}
	
	/// <summary>
	/// The exact comparisons against 0.5f work because this class only ever assigns the literal
	/// 0.5f as the selected alpha. Any other alpha written to these textures makes the item read as
	/// unselected.
	/// </summary>
	public virtual void ScrollMenuDown()
	{
		// Down from Leaderboards lands on Next. Down from Achievements tries LikeButton, then
		// Retry, then Next, taking the first whose texture is enabled. If neither top item is
		// highlighted, nothing changes.
		if(GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		{
			DimGui();
			Color guiColor = GameObject.Find("Next").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Next").guiTexture.color = guiColor;						
		}
		else if(GameObject.Find("Achievements").guiTexture.color.a == 0.5f)
		{
			if(GameObject.Find("LikeButton").guiTexture.enabled)
			{
				DimGui();
				Color guiColor = GameObject.Find("LikeButton").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("LikeButton").guiTexture.color = guiColor;
			}
			else if(GameObject.Find("Retry").guiTexture.enabled)
			{
				DimGui();
				Color guiColor = GameObject.Find("Retry").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Retry").guiTexture.color = guiColor;
			}
			else
			{
				DimGui();
				Color guiColor = GameObject.Find("Next").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = guiColor;				
			}
		}
	}
	
	public virtual void ScrollMenuUp()
	{
		// Up moves from Retry, Next and LikeButton need Splash.IsGameServices: Retry and
		// LikeButton go to Achievements, and Next goes to Leaderboards. If two items were both at
		// 0.5, the first matching branch would win.
		if(GameObject.Find("Retry").guiTexture.color.a == 0.5f && Splash.IsGameServices)
		{
			DimGui();
			Color guiColor = GameObject.Find("Achievements").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Achievements").guiTexture.color = guiColor;			
		}
		else if(GameObject.Find("Next").guiTexture.color.a == 0.5f && Splash.IsGameServices)
		{
			DimGui();
			Color guiColor = GameObject.Find("Leaderboards").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Leaderboards").guiTexture.color = guiColor;	
		}
		else if(GameObject.Find("LikeButton").guiTexture.color.a == 0.5f && Splash.IsGameServices)
		{
			DimGui();
			Color guiColor = GameObject.Find("Achievements").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Achievements").guiTexture.color = guiColor;	
		}
		else if(GameObject.Find("Achievements").guiTexture.color.a == 0.5f)
		{
			// This branch has no game-services check.
			DimGui();
			Color guiColor = GameObject.Find("Leaderboards").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Leaderboards").guiTexture.color = guiColor;	
		}			
	}
	
	public virtual void ScrollMenuLeft()
	{
		// Left from Next skips disabled textures: it tries Retry, then LikeButton, then
		// Achievements (only when game services are on). If none qualifies, DimGui is not called
		// and Next keeps the highlight.
		if(GameObject.Find("Next").guiTexture.color.a == 0.5f)
		{
			if(GameObject.Find("Retry").guiTexture.enabled)
			{
				DimGui();
				Color guiColor = GameObject.Find("Retry").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Retry").guiTexture.color = guiColor;
			}
			else
			{
				if(GameObject.Find("LikeButton").guiTexture.enabled)
				{
					DimGui();
					Color guiColor = GameObject.Find("LikeButton").guiTexture.color;
					guiColor.a = 0.5f;
					GameObject.Find("LikeButton").guiTexture.color = guiColor;	
				}
				else if(Splash.IsGameServices)
				{
					DimGui();
					Color guiColor = GameObject.Find("Achievements").guiTexture.color;
					guiColor.a = 0.5f;
					GameObject.Find("Achievements").guiTexture.color = guiColor;	
				}
			}	
		}
		else if(GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		{
			DimGui();
			Color guiColor = GameObject.Find("Achievements").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Achievements").guiTexture.color = guiColor;	
		}
		else if(GameObject.Find("Retry").guiTexture.color.a == 0.5f && Splash.IsFacebookAvailable)
		{
			if(GameObject.Find("LikeButton").guiTexture.enabled)
			{
				DimGui();
				Color guiColor = GameObject.Find("LikeButton").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("LikeButton").guiTexture.color = guiColor;
			}
			else
			{
				// This fallback to Achievements does not check Splash.IsGameServices.
				DimGui();
				Color guiColor = GameObject.Find("Achievements").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Achievements").guiTexture.color = guiColor;
			}
		}		
	}
	
	public virtual void ScrollMenuRight()
	{
		// LikeButton moves to Retry if that texture is enabled, else to Next. Retry moves to Next,
		// and Achievements moves to Leaderboards.
		if(GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		{
			if(GameObject.Find("Retry").guiTexture.enabled)
			{
				DimGui();
				Color guiColor = GameObject.Find("Retry").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Retry").guiTexture.color = guiColor;
			}
			else
			{
				DimGui();
				Color guiColor = GameObject.Find("Next").guiTexture.color;
				guiColor.a = 0.5f;
				GameObject.Find("Next").guiTexture.color = guiColor;
			}	
		}
		else if(GameObject.Find("Retry").guiTexture.color.a == 0.5f)
		{
			DimGui();
			Color guiColor = GameObject.Find("Next").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Next").guiTexture.color = guiColor;
		}
		else if(GameObject.Find("Achievements").guiTexture.color.a == 0.5f)
		{
			DimGui();
			Color guiColor = GameObject.Find("Leaderboards").guiTexture.color;
			guiColor.a = 0.5f;
			GameObject.Find("Leaderboards").guiTexture.color = guiColor;	
		}
	}
	
	public virtual void ActionButton()
	{
		bool tmpBool = true;
		// A visible daily-prize text takes priority over any highlighted button. After it, the
		// checks run Retry, Next, LikeButton, Leaderboards; a highlighted Achievements matches
		// none of them, so nothing is called.
		if(GameObject.Find("DailyPrizeClaimPrize").guiText.enabled == tmpBool)
		{
			DailyPrizeClaimPrizeRef.ThePrizeIsRight();
		}
		else if(GameObject.Find("Retry").guiTexture.color.a == 0.5f){
			RetryRef.Retry();
		}
		else if(GameObject.Find("Next").guiTexture.color.a == 0.5f){
			NextRef.Next();
		}
		else if(GameObject.Find("LikeButton").guiTexture.color.a == 0.5f){
			LikeButtonRef.OpenFaceBook();
		}
		else if(GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f){
			LeaderboardsRef.OpenLeaderboards();
		}
	}
	
	public virtual void BackButton()
	{
		// Back advances only while Next's texture is enabled.
		if(GameObject.Find("Next").guiTexture.enabled)
		{
			NextRef.Next();
		}
	}
	
	public virtual void Update()
	{
		// Joystick button 7 calls Next directly, whatever is highlighted and whether or not Next's
		// texture is enabled.
		if(Input.GetKeyDown(KeyCode.Joystick1Button7))
		{
			NextRef.Next();
		}
		
		// WasPressed is true only on the frame a button goes down, so D-pad presses step once per
		// press without the latch. A D-pad press and a stick move can both step in the same frame.
		var inputDevice = InputManager.ActiveDevice;
		
		if (inputDevice.Action1.WasPressed)
		{
			ActionButton();
	    	print("X");
	    }
		
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape))
		{
			BackButton();
	    	print("Circle");
	    }
		
		// These buttons and the right stick only print a label; they drive no navigation.
		if (inputDevice.Action3.WasPressed)
		{
	    	print("Square");
	    }
		
		if (inputDevice.Action4.WasPressed)
		{
	    	print("Triangle");
	    }
		
		if (inputDevice.LeftBumper.WasPressed)
		{
	    	print("L1");
	    }
		
		if (inputDevice.LeftTrigger.WasPressed)
		{
	    	print("L2");
	    }
		
		if (inputDevice.RightBumper.WasPressed)
		{
	    	print("R1");
	    }
		
		if (inputDevice.RightTrigger.WasPressed)
		{
	    	print("R2");
	    }
		
		if (inputDevice.DPadUp.WasPressed)
		{
			ScrollMenuUp();
	    	print("DPadUp");
	    }
		
		if (inputDevice.DPadDown.WasPressed)
		{
			ScrollMenuDown();
	    	print("DPadDown");
	    }
		
		if (inputDevice.DPadLeft.WasPressed)
		{
			ScrollMenuLeft();
	    	print("DPadLeft");
	    }
		
		if (inputDevice.DPadRight.WasPressed)
		{
			ScrollMenuRight();
	    	print("DPadRight");
	    }
		
		// A stick move fires beyond ±0.5 but rearms only inside ±0.4 on both axes, and the gap
		// keeps jitter around one threshold from repeating the step. The latch is shared and
		// checked right, left, up, down in turn, so a diagonal fires one direction only. With X
		// 0.6 and Y 0.7, only ScrollMenuRight runs, and Y cannot fire until the stick re-centres.
		if(inputDevice.LeftStickX.Value >0)
		{
			if(inputDevice.LeftStickX.Value >0.5f)
			{
				if(OnlyOnce)
				{
					OnlyOnce = false;
					ScrollMenuRight();
	    			print("LRight");
	    		}
	    	}
	    }
		
		if(inputDevice.LeftStickX.Value <0)
		{
			if(inputDevice.LeftStickX.Value <-0.5f)
			{
				if(OnlyOnce)
				{
					OnlyOnce = false;
					ScrollMenuLeft();
	    			print("LLeft");
	    		}
	    	}
	    }
		
		if(inputDevice.LeftStickY.Value >0)
		{
			if(inputDevice.LeftStickY.Value >0.5f)
			{
				if(OnlyOnce)
				{
					OnlyOnce = false;
					ScrollMenuUp();
	    			print("LUp");
					
	    		}
	    	}
	    }
		
		if(inputDevice.LeftStickY.Value <0)
		{
			if(inputDevice.LeftStickY.Value <-0.5f)
			{
				if(OnlyOnce)
				{
					OnlyOnce = false;
					ScrollMenuDown();
	    			print("LDown");
	    		}
	    	}
	    }
		
		if (inputDevice.LeftStickButton)
		{
	    	print("L3");
	    }
		
		// Example: X easing from 0.6 to 0.45 keeps the latch cleared. At 0.3, with Y also inside
		// ±0.4, it is set again.
		if(inputDevice.LeftStickX.Value > -0.4f && inputDevice.LeftStickX.Value < 0.4f && inputDevice.LeftStickY.Value > -0.4f && inputDevice.LeftStickY.Value < 0.4f)
		{
			OnlyOnce = true;
		}
		
		if(inputDevice.RightStickX.Value >0)
		{
			print("RRight");
		}
		
		if(inputDevice.RightStickX.Value <0)
		{
			print("RLeft");
		}
		
		if(inputDevice.RightStickY.Value >0)
		{
			print("RUp");
		}
		
		if(inputDevice.RightStickY.Value <0)
		{
			print("RDown");
		}
		
		if (inputDevice.RightStickButton)
		{
	    	print("R3");
	    }
	}
	
	public virtual void Main()
	{
	}
}
