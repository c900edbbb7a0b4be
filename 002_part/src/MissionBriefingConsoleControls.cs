/*
 * Handles gamepad and keyboard input on the mission briefing screen: confirm advances the dialog
 * through Dialog.TheStory, and back or Escape loads scene index 4. All other buttons and stick
 * moves are only logged. The left-stick latch behaves as in the main menu but moves nothing.
 */
using UnityEngine;
using InControl;

[System.Serializable]
public class MissionBriefingConsoleControls : MonoBehaviour {
	
	private bool OnlyOnce =true;
	private Dialog DialogRef;
	
	public void Awake ()
	{
		// Dialog must exist and be active at this point, or Find returns null and this line
		// throws.
		DialogRef = GameObject.Find("Dialog").GetComponent<Dialog>();
	}
	
	public void ActionButton () 
	{
		DialogRef.TheStory();
	}
	
	public void BackButton () 
	{
		// The scene is loaded by its build index, so reordering scenes in the build settings
		// changes which one opens.
		Application.LoadLevel( 4);
	}
		
	public void Update () 
	{
		// Joystick button 7 only makes the Loading text visible; it loads nothing itself.
		if (Input.GetKeyDown (KeyCode.Joystick1Button7))
		{	GameObject.Find("Loading").guiText.enabled 	= true;
		}
		
		
		InputDevice inputDevice = InputManager.ActiveDevice;

		if (inputDevice.Action1.WasPressed)
		{	Debug.Log("X");	ActionButton();
		}
		if (inputDevice.Action2.WasPressed || Input.GetKeyDown (KeyCode.Escape))
			{	Debug.Log("Circle");	BackButton();
			}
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
		{	Debug.Log("DPadUp");	
		}
		if (inputDevice.DPadDown.WasPressed)
		{	Debug.Log("DPadDown");	
		}
		if (inputDevice.DPadLeft.WasPressed)
		{	Debug.Log("DPadLeft");	
		}
		if (inputDevice.DPadRight.WasPressed)
		{	Debug.Log("DPadRight");	
		}
		
		// The latch clears on the first direction past 0.5 and re-arms once both axes are back
		// within ±0.4, but each branch here only logs.
		if (inputDevice.LeftStickX.Value > 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LRight");	
		}
		if (inputDevice.LeftStickX.Value < - 0.5f  && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LLeft");	
		}
		if (inputDevice.LeftStickY.Value > 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LUp");	
		}
		if (inputDevice.LeftStickY.Value < - 0.5f && OnlyOnce == true)
		{	OnlyOnce = false;
			Debug.Log("LDown");	
		}
		if ( inputDevice.LeftStickButton )
		{	Debug.Log("L3");
		}
		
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
