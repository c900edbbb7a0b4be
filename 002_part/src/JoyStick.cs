/*
 * Keeps the on-screen choice between joystick and accelerometer control in step with the shared
 * static flag PlaneController.IsAccelerometer. Start waits until the end of the first frame and
 * then redraws. A click flips the flag and redraws. ToggleJoystick only reads the flag: it labels
 * the two settings texts On or Off, and it shows or hides the touch buttons and sticks according
 * to the platform flags on Splash.
 */
using UnityEngine; 
using System.Collections;
public class JoyStick : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the material for the inactive label and index 1 for the active one, so the array
	/// needs at least two entries.
	/// </summary>
	public Material[] MatColor ;
		
		public IEnumerator Start ()
		{
			// The end of the frame comes after every Start that runs in that frame, so the labels
			// show the flag as it stands by then.
			yield return new WaitForEndOfFrame () ;
			ToggleJoystick () ;
		}

	public void OnMouseDown ()   
	{
		// The flag is flipped here, before the redraw, because ToggleJoystick only displays the
		// current mode and never changes it.
		PlaneController.IsAccelerometer = !PlaneController.IsAccelerometer ;
		ToggleJoystick () ;
	}
		
	/// <summary>
	/// Every object is looked up by name with GameObject.Find. If a name is absent from the scene,
	/// Find returns null and the next member access throws.
	/// </summary>
	public void ToggleJoystick ()
	{
		if (!PlaneController.IsAccelerometer)
		{
			GameObject.Find ("JoystickOnOff").guiText.text = "On" ;
			GameObject.Find ("JoystickOnOff").guiText.material = MatColor [1] ;
			GameObject.Find ("AccelerometerOnOff").guiText.text = "Off" ;
			GameObject.Find ("AccelerometerOnOff").guiText.material = MatColor [0] ;
		}
		
		else
		{
			GameObject.Find("JoystickOnOff").guiText.text = "Off" ;
			GameObject.Find("JoystickOnOff").guiText.material = MatColor [0] ;
			GameObject.Find("AccelerometerOnOff").guiText.text = "On" ;
			GameObject.Find("AccelerometerOnOff").guiText.material = MatColor [1] ;
		}

		
		// On mobile, joystick mode shows both sticks and GunTouchButton. Accelerometer mode hides
		// the sticks and shows AccelerationTouchButton and Gun1TouchButton instead.
		if (Splash.IsMobile) {
			if (!PlaneController.IsAccelerometer)
			{
				GameObject.Find ("AccelerationTouchButton/Button").renderer.enabled = false ;
				GameObject.Find ("GunTouchButton/Button").renderer.enabled = true ;
				GameObject.Find ("Gun1TouchButton/Button").renderer.enabled = false ;

				GameObject.Find ("LeftTouchStick/Ring").renderer.enabled = true ;
				GameObject.Find ("LeftTouchStick/Knob").renderer.enabled = true ;
				GameObject.Find ("RightTouchStick/Ring").renderer.enabled = true ;
				GameObject.Find ("RightTouchStick/Knob").renderer.enabled = true ;
			}
			
			else
				{
				GameObject.Find ("AccelerationTouchButton/Button").renderer.enabled = true ;
				GameObject.Find ("GunTouchButton/Button").renderer.enabled = false ;
				GameObject.Find ("Gun1TouchButton/Button").renderer.enabled = true ;
				
				GameObject.Find ("LeftTouchStick/Ring").renderer.enabled = false ;
				GameObject.Find ("LeftTouchStick/Knob").renderer.enabled = false ;
				GameObject.Find ("RightTouchStick/Ring").renderer.enabled = false ;
				GameObject.Find ("RightTouchStick/Knob").renderer.enabled = false ;
				}
		}
		
		
		// This is a separate if, not an else. If a desktop or console flag is also set, this block
		// runs last and wins, leaving only Gun1TouchButton visible whatever the mode.
		if (Splash.IsDesktop || Splash.IsConsole)
		{
			GameObject.Find ("AccelerationTouchButton/Button").renderer.enabled = false ;
			GameObject.Find ("GunTouchButton/Button").renderer.enabled = false ;
			GameObject.Find ("Gun1TouchButton/Button").renderer.enabled = true ;
			GameObject.Find ("LeftTouchStick/Ring").renderer.enabled = false ;
			GameObject.Find ("LeftTouchStick/Knob").renderer.enabled = false ;
			GameObject.Find ("RightTouchStick/Ring").renderer.enabled = false ;
			GameObject.Find ("RightTouchStick/Knob").renderer.enabled = false ;
		}
	}
}
