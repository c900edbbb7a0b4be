/*
 * Drives the main menu from a gamepad or keyboard by moving a highlight between GUI textures and
 * triggering the highlighted one. The selection is stored only in the textures themselves: an
 * alpha of exactly 0.5 marks the chosen slot, and DimGui resets every object tagged UnselectedGui
 * to 0.25 before a new one is lit. Update reads the active InControl device each frame and routes
 * D-pad and left-stick moves to the four ScrollMenu methods, and the confirm and back buttons to
 * ActionButton and BackButton. Start and Continue are always lit together and act as one slot.
 */
using UnityEngine;
using InControl;

[System.Serializable]
public class MainMenuConsoleControls : MonoBehaviour
{
	/// <summary>
	/// Left-stick latch: cleared when a stick direction fires and set again only when both axes
	/// return inside ±0.4, so holding the stick moves the highlight one step, not one step per
	/// frame.
	/// </summary>
	private bool OnlyOnce =true;
	/// <summary>
	/// These references are the targets that ActionButton calls for each menu slot.
	/// </summary>
	private StartGame StartTheGameRef;
	private MoreGames MoreGamesRef;
	private Sound SoundRef;
	private About AboutRef;
	private LikeButton LikeButtonRef;
	private Leaderboards LeaderboardsRef;
	
	/// <summary>
	/// Each object is looked up by name once. If one is missing or inactive at this point,
	/// GameObject.Find returns null and the GetComponent call on that line throws.
	/// </summary>
	public void Awake ()
	{
		StartTheGameRef = 	GameObject.Find("Start").						GetComponent<StartGame>();
		MoreGamesRef = 		GameObject.Find("MoreGames").					GetComponent<MoreGames>();
		SoundRef = 			GameObject.Find("Sound").						GetComponent<Sound>();
		AboutRef = 			GameObject.Find("AboutButton").					GetComponent<About>();
		LikeButtonRef = 	GameObject.Find("LikeButton").					GetComponent<LikeButton>();
		LeaderboardsRef = 	GameObject.Find("Leaderboards").				GetComponent<Leaderboards>();
		
		
	}

	/// <summary>
	/// Only objects carrying the UnselectedGui tag are dimmed. A button without the tag would keep
	/// 0.5, and two slots could then match the selection tests.
	/// </summary>
	public void DimGui ()
	{
		
		for (int i = 0; i < GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i++)
		{
			// Color is a struct, so the copy is edited and assigned back. Setting .a directly on
			// the property's value would not compile.
			Color SelectedColorTemp = GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color;
				SelectedColorTemp.a = 0.25f;
					GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color = SelectedColorTemp;
		}
	}
	
	/// <summary>
	/// Moves down the right column: Leaderboards, then LikeButton (or AboutButton when LikeButton's
	/// texture is disabled), then AboutButton, then Sound. From Sound, or from any slot outside the
	/// column, nothing changes.
	/// </summary>
	public void ScrollMenuDown () 
	{
		//if we are on the Leaderboards button
		if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		{
			if (GameObject.Find("LikeButton").guiTexture.enabled == true)
			{
	  			DimGui();
				Color MoreGameColorBest = GameObject.Find("LikeButton").guiTexture.color;
					MoreGameColorBest.a = 0.5f;
					GameObject.Find("LikeButton").guiTexture.color = MoreGameColorBest;
			}
			else 
			{	//otherwise go to the About button
	  			DimGui();
				Color MoreGameColor = GameObject.Find("AboutButton").guiTexture.color;
					MoreGameColor.a = 0.5f;
					GameObject.Find("AboutButton").guiTexture.color = MoreGameColor;
			}
		}//we are on the Like button
		else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		{
	  		// From LikeButton, down always lands on AboutButton.
	  		DimGui();
			Color MoreGameColorSecond = GameObject.Find("AboutButton").guiTexture.color;
				MoreGameColorSecond.a = 0.5f;
				GameObject.Find("AboutButton").guiTexture.color = MoreGameColorSecond;
		}
		//if About button then go to Sound button
		else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && !GameObject.Find("AboutText").guiText.enabled)
		{
	  		// AboutButton only passes the highlight to Sound while AboutText is hidden, so the
	  		// highlight stays put while the about text is on screen.
	  		DimGui();
			Color MoreGameColorTop = GameObject.Find("Sound").guiTexture.color;
				MoreGameColorTop.a = 0.5f;
				GameObject.Find("Sound").guiTexture.color = MoreGameColorTop;
		}
	
	}


	/// <summary>
	/// Moves up the right column: Sound to AboutButton, AboutButton to LikeButton (or to
	/// Leaderboards if LikeButton is hidden), and LikeButton to Leaderboards. A hidden target means
	/// no move. For example, if both LikeButton and Leaderboards are hidden, AboutButton stays lit.
	/// </summary>
	public void ScrollMenuUp ()
	{
		//if SoundButton then go to AboutButton
		if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
		{
			DimGui();
			Color MoreGameColor = GameObject.Find("AboutButton").guiTexture.color;
				MoreGameColor.a = 0.5f;
				GameObject.Find("AboutButton").guiTexture.color = MoreGameColor;
		} 
		//if AboutButton
		else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && !GameObject.Find("AboutText").guiText.enabled)
		{
			//go to LikeButton if it is shown
			if (GameObject.Find("LikeButton").guiTexture.enabled == true)
			{
	  			DimGui();
				Color MoreGameColorBest = GameObject.Find("LikeButton").guiTexture.color;
					MoreGameColorBest.a = 0.5f;
					GameObject.Find("LikeButton").guiTexture.color = MoreGameColorBest;
			}
			//otherwise go to Leaderboards if it is shown
			else if ( GameObject.Find("Leaderboards").guiTexture.enabled == true)
			{
	  			DimGui();
				Color MoreGameColorSecond = GameObject.Find("Leaderboards").guiTexture.color;
					MoreGameColorSecond.a = 0.5f;
					GameObject.Find("Leaderboards").guiTexture.color = MoreGameColorSecond;
			}
		}//if we are on the Like button then go to Leaderboards
		else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f && GameObject.Find("Leaderboards").guiTexture.enabled == true)
		{
			DimGui();
			Color MoreGameColorTop = GameObject.Find("Leaderboards").guiTexture.color;
				MoreGameColorTop.a = 0.5f;
				GameObject.Find("Leaderboards").guiTexture.color = MoreGameColorTop;
		}
	}
	
	/// <summary>
	/// From Start/Continue, left goes to MoreGames only when its texture is enabled. From any
	/// right-column slot it returns to Start and Continue. With the about text open, the
	/// AboutButton branch fails and no later test matches, so nothing moves.
	/// </summary>
	public void ScrollMenuLeft ()
	{	//from Start or Continue go to MoreGames
		if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f )
		{	
			if (GameObject.Find("MoreGames").guiTexture.enabled == true)
			{
	  			DimGui();
				Color MoreGameColor = GameObject.Find("MoreGames").guiTexture.color;
					MoreGameColor.a = 0.5f;
					GameObject.Find("MoreGames").guiTexture.color = MoreGameColor;
			}
		}
		else if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
		{
	  		DimGui();
			// Both textures get 0.5, so either half of the Start-or-Continue test elsewhere
			// recognises the slot.
			Color MoreGameColor1 = GameObject.Find("Start").guiTexture.color;
				MoreGameColor1.a = 0.5f;
				GameObject.Find("Start").guiTexture.color = MoreGameColor1;
			Color MoreGameColorDead1 = GameObject.Find("Continue").guiTexture.color;
				MoreGameColorDead1.a = 0.5f;
				GameObject.Find("Continue").guiTexture.color = MoreGameColorDead1;
		}
		else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && !GameObject.Find("AboutText").guiText.enabled)
		{
	  		DimGui();
			Color MoreGameColor2 = GameObject.Find("Start").guiTexture.color;
				MoreGameColor2.a = 0.5f;
				GameObject.Find("Start").guiTexture.color = MoreGameColor2;
			Color MoreGameColorDead2 = GameObject.Find("Continue").guiTexture.color;
				MoreGameColorDead2.a = 0.5f;
				GameObject.Find("Continue").guiTexture.color = MoreGameColorDead2;
		}
		else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		{
	  		DimGui();
			Color MoreGameColor3 = GameObject.Find("Start").guiTexture.color;
				MoreGameColor3.a = 0.5f;
				GameObject.Find("Start").guiTexture.color = MoreGameColor3;
			Color MoreGameColorDead3 = GameObject.Find("Continue").guiTexture.color;
				MoreGameColorDead3.a = 0.5f;
				GameObject.Find("Continue").guiTexture.color = MoreGameColorDead3;
		}
		else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		{
	  		DimGui();
			Color MoreGameColor4 = GameObject.Find("Start").guiTexture.color;
				MoreGameColor4.a = 0.5f;
				GameObject.Find("Start").guiTexture.color = MoreGameColor4;
			Color MoreGameColorDead4 = GameObject.Find("Continue").guiTexture.color;
				MoreGameColorDead4.a = 0.5f;
				GameObject.Find("Continue").guiTexture.color = MoreGameColorDead4;
		}
	}
		
	
	
	/// <summary>
	/// From Start/Continue, right goes to LikeButton, or to AboutButton when LikeButton is hidden.
	/// From MoreGames it returns to the centre pair. Right-column slots have no move to the right.
	/// </summary>
	public void ScrollMenuRight ()
	{	//if the playbutton is being highlighted
		if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f)
		{
			if (GameObject.Find("LikeButton").guiTexture.enabled == true)
			{
	  			DimGui();
				Color MoreGameColor = GameObject.Find("LikeButton").guiTexture.color;
					MoreGameColor.a = 0.5f;
					GameObject.Find("LikeButton").guiTexture.color = MoreGameColor;
			}
			else
			{
	  			DimGui();
				Color MoreGameColor1 = GameObject.Find("AboutButton").guiTexture.color;
					MoreGameColor1.a = 0.5f;
					GameObject.Find("AboutButton").guiTexture.color = MoreGameColor1;
			}
		} //if we are on the MoreGamesButton then we highlight Start and Continue
		else if (GameObject.Find("MoreGames").guiTexture.color.a == 0.5f)
		{
	  		DimGui();
			Color MoreGameColorContinue = GameObject.Find("Start").guiTexture.color;
				MoreGameColorContinue.a = 0.5f;
				GameObject.Find("Start").guiTexture.color = MoreGameColorContinue;


			Color MoreGameColorDeadContinue = GameObject.Find("Continue").guiTexture.color;
				MoreGameColorDeadContinue.a = 0.5f;
				GameObject.Find("Continue").guiTexture.color = MoreGameColorDeadContinue;
		}

	}
	/// <summary>
	/// The first lit slot in this order is triggered, so if two were ever at 0.5 the earlier one
	/// wins. The AboutButton branch has no AboutText check, so confirming while the text is shown
	/// calls ShowAboutText again.
	/// </summary>
	public void ActionButton () 
	{	// if start game button is chosen
		if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f)
		{
			StartTheGameRef.StartTheGame();
		}
		//if morgames button is chosen
		else if (GameObject.Find("MoreGames").guiTexture.color.a == 0.5f)
		{
			MoreGamesRef.LaunchMoreGames();
		} 
		//if sound button is chosen
		else if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
		{
			SoundRef.ToggleSound();
		}
		//if about is chosen
		else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f)
		{
			AboutRef.ShowAboutText();
		}
		//if like is chosen
		else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		{
			LikeButtonRef.OpenFaceBook();
		}
		else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f )
		{
			LeaderboardsRef.OpenLeaderboards();
		}
	}
	
	/// <summary>
	/// While AboutText is visible, back calls ShowAboutText instead of quitting. Otherwise it calls
	/// Application.Quit, which has no effect inside the Unity editor.
	/// </summary>
	public void BackButton () 
	{
		if (GameObject.Find("AboutText").guiText.enabled == true)
		{
			AboutRef.ShowAboutText();
		}
		else
		{
			Application.Quit();
		}
	}
		
	public void Update () 
	{

		// Joystick button 7 starts the game directly, whatever is highlighted.
		if (Input.GetKeyDown (KeyCode.Joystick1Button7))
		{
			StartTheGameRef.StartTheGame();
		}
		InputDevice inputDevice = InputManager.ActiveDevice;

		// Action1 is confirm. Action2 or the Escape key is back.
		if (inputDevice.Action1.WasPressed)
		{	Debug.Log("X");	ActionButton();
		}
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown (KeyCode.Escape))
			{	Debug.Log("Circle");	BackButton();
			}
		// The remaining face buttons, bumpers, triggers, stick clicks and right stick only write
		// to the log.
		if (inputDevice.Action3.WasPressed)
		{	Debug.Log("Square");	}
		if (inputDevice.Action4.WasPressed)
		{	Debug.Log("Triangle");	}
		if (inputDevice.LeftBumper.WasPressed)
		{	Debug.Log("L1");	}
		if (inputDevice.LeftTrigger.WasPressed)
		{	Debug.Log("L2");	}
		if (inputDevice.RightBumper.WasPressed)
		{	Debug.Log("R1");	}
		if (inputDevice.RightTrigger.WasPressed)
		{	Debug.Log("R2");	}
		if (inputDevice.DPadUp.WasPressed)
		{	Debug.Log("DPadUp");	ScrollMenuUp();
		}
		if (inputDevice.DPadDown.WasPressed)
		{	Debug.Log("DPadDown");	ScrollMenuDown();
		}
		if (inputDevice.DPadLeft.WasPressed)
		{	Debug.Log("DPadLeft");	ScrollMenuLeft();
		}
		if (inputDevice.DPadRight.WasPressed)
		{	Debug.Log("DPadRight");	ScrollMenuRight();
		}
		
		// At most one of these four checks fires per frame, because the first to pass clears
		// OnlyOnce. They run in the order right, left, up, down. For example, a diagonal push of
		// (0.7, 0.7) steps right only.
		if (inputDevice.LeftStickX.Value > 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LRight");	ScrollMenuRight();
		}
		if (inputDevice.LeftStickX.Value < - 0.5f  && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LLeft");	ScrollMenuLeft();
		}
		if (inputDevice.LeftStickY.Value > 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LUp");	ScrollMenuUp();
		}
		if (inputDevice.LeftStickY.Value < - 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LDown");	ScrollMenuDown();
		}
		if ( inputDevice.LeftStickButton )
		{	Debug.Log("L3");
		}
		
		// Re-arming needs both axes strictly within ±0.4, leaving a band between 0.4 and 0.5 that
		// neither fires nor re-arms. For example, X at 0.6 steps right, drifting to 0.45 does
		// nothing, and returning to 0.3 (with Y at 0.1) re-arms the latch.
		if (-0.4f < inputDevice.LeftStickX.Value && inputDevice.LeftStickX.Value < 0.4f &&
			-0.4f < inputDevice.LeftStickY.Value && inputDevice.LeftStickY.Value < 0.4f )
		{ OnlyOnce = true;
		}
		
		if (inputDevice.RightStickX.Value > 0)
		{	Debug.Log("RRight");
		}
		if (inputDevice.RightStickX.Value < 0)
		{	Debug.Log("RLeft");
		}
		if (inputDevice.RightStickY.Value > 0)
		{	Debug.Log("RUp");
		}
		if (inputDevice.RightStickY.Value < 0)
		{	Debug.Log("RDown");
		}
		if ( inputDevice.RightStickButton )
		{	Debug.Log("R3");
		}

	}
}
