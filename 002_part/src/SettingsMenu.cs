/*
 * Holds three settings-menu toggles that write static fields on PlaneController. Accelerometer
 * flips the control mode and redraws the labels and touch controls with the same rules as
 * JoyStick.ToggleJoystick. AngleSelector cycles AccUpDownAngle through 0.4, 0.5 and 0.6 and shows
 * each as 36°, 45° or 54°, which is the value times 90. InvertYToggle flips InvertY, shows On or
 * Off on both the web and touch labels, and dims the rest of the menu.
 */
using UnityEngine; 
public class Accelerometer : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the inactive label material and index 1 the active one.
	/// </summary>
	public Material[] MatColor ;

	public void OnMouseDown () 
	{
		ToggleAccelerometer () ;
	}
	
	public void ToggleAccelerometer ()
	{
		// Unlike JoyStick, this method flips the mode itself. Calling it just to refresh the
		// display would therefore switch the mode.
		PlaneController.IsAccelerometer = !PlaneController.IsAccelerometer ;
		
		if (!PlaneController.IsAccelerometer)
		{
			GameObject.Find("AccelerometerOnOff").guiText.text = "Off" ;
			GameObject.Find("AccelerometerOnOff").guiText.material = MatColor [0] ;
			GameObject.Find("JoystickOnOff").guiText.text = "On" ;
			GameObject.Find("JoystickOnOff").guiText.material = MatColor [1] ;
		}

		else
		{
			GameObject.Find("AccelerometerOnOff").guiText.text = "On" ;
			GameObject.Find("AccelerometerOnOff").guiText.material = MatColor [1] ;
			GameObject.Find("JoystickOnOff").guiText.text = "Off" ;
			GameObject.Find("JoystickOnOff").guiText.material = MatColor [0] ;
		}
		
		// On mobile, sticks and GunTouchButton show in joystick mode; AccelerationTouchButton and
		// Gun1TouchButton show in accelerometer mode.
		if (Splash.IsMobile)
		{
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
		
		// Desktop and console ignore the mode and keep only Gun1TouchButton visible. This block
		// runs after the mobile one, so it wins if both flags are set.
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


/// <summary>
/// The angle is stored as a fraction, and the label is that fraction times 90 degrees; for example
/// 0.5 × 90 = 45°.
/// </summary>
public class AngleSelector : MonoBehaviour
{	
	public void Start () 
	{
		if (gameObject.name == "Angle")
			if (PlaneController.AccUpDownAngle == 0.4f)
			{
				PlaneController.AccUpDownAngle = 0.4f ;
				transform.Find("AngleNumb").guiText.text = "36°" ;
			}
			
			else if (PlaneController.AccUpDownAngle == 0.5f)
			{
				PlaneController.AccUpDownAngle = 0.5f ;
				transform.Find("AngleNumb").guiText.text = "45°" ;
			} 
			
			else if (PlaneController.AccUpDownAngle == 0.6f)
			{
				PlaneController.AccUpDownAngle = 0.6f ;
				transform.Find("AngleNumb").guiText.text = "54°" ;
			}
	}
		
	public void OnMouseDown () { Angle () ; }
	
	public void Angle ()
	{
		if (gameObject.name == "Angle")
		{
			// The returns stop the chain after one step. Without them, 0.4 would go to 0.5, then
			// 0.6, then back to 0.4.
			if (PlaneController.AccUpDownAngle == 0.4f)
			{
				PlaneController.AccUpDownAngle = 0.5f ;
				transform.Find("AngleNumb").guiText.text = "45°" ;
				return ;
			}
			
			if (PlaneController.AccUpDownAngle == 0.5f)
			{
				PlaneController.AccUpDownAngle = 0.6f ;
				transform.Find("AngleNumb").guiText.text = "54°" ;
				return ;
			} 
			
			if (PlaneController.AccUpDownAngle == 0.6f)
			{
				PlaneController.AccUpDownAngle = 0.4f ;
				transform.Find("AngleNumb").guiText.text = "36°" ;
				return ;
			}
		}
		
		// When the script sits on the number label, it steps the same way and writes its own text.
		if (gameObject.name == "AngleNumb")
			if (PlaneController.AccUpDownAngle == 0.4f)
			{
				PlaneController.AccUpDownAngle = 0.5f ;
				guiText.text = "45°" ;
			}
			
			else if (PlaneController.AccUpDownAngle == 0.5f)
			{
				PlaneController.AccUpDownAngle = 0.6f ;
				guiText.text = "54°" ;
			} 
			
			else if (PlaneController.AccUpDownAngle == 0.6f)
			{
				PlaneController.AccUpDownAngle = 0.4f ;
				guiText.text = "36°" ;
			}
	}
}


public class InvertYToggle : MonoBehaviour
{
	/// <summary>
	/// Index 0 colours "Off" and index 1 colours "On".
	/// </summary>
	public Material[] MatColor ;
	
	public void Start () 
	{
		// At start this only displays the current InvertY value; it does not flip it.
		InvertAxis () ;
	}
		
	public void OnMouseDown () 
	{
		// The flag is flipped first, so InvertAxis shows the new state.
		PlaneController.InvertY = !PlaneController.InvertY;
		InvertAxis () ;
		DimGui () ;
	}
	
	/// <summary>
	/// Follows the same pattern as QuitButton.DimGui. Every menu text goes to alpha 0.5, and then
	/// the Invert Y label and its On/Off text on both menus are raised back to 1.
	/// </summary>
	public void DimGui ()
	{
		GameObject [] PMWebText = GameObject.FindGameObjectsWithTag("PMWebText");
		
		for (int a=0; a<PMWebText.Length; a++)
		{
			Color webColor = PMWebText[a].guiText.color ;
			webColor.a = 0.5f ;
			PMWebText[a].guiText.color = webColor ;
		}

		GameObject [] PMTouchText = GameObject.FindGameObjectsWithTag("PMTouchText");
		
		for (int r=0; r<PMTouchText.Length; r++)
		{
			Color touchColor = PMTouchText[r].guiText.color ;
			touchColor.a = 0.5f ;
			PMTouchText[r].guiText.color = touchColor ;
		}

		Color webLabel = GameObject.Find("Web/Invert Y Axis").guiText.color ;
		webLabel.a = 1 ;
		GameObject.Find("Web/Invert Y Axis").guiText.color = webLabel ;
			
		Color webOnOff = GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color ;
		webOnOff.a = 1 ;
		GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color = webOnOff ;
			
		Color touchLabel = GameObject.Find("Touch/Invert Y Axis").guiText.color ;
		touchLabel.a = 1 ;
		GameObject.Find("Touch/Invert Y Axis").guiText.color = touchLabel ;

		Color touchOnOff = GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color ;
		touchOnOff.a = 1 ;
		GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color = touchOnOff ;
	}

	public void InvertAxis ()
	{

		// Both arms of this name check do the same work, so the result never depends on which
		// object carries the script. The web and touch labels are always set together.
		if (gameObject.name=="Invert Y Axis")
			if (!PlaneController.InvertY)
			{
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off" ;
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [0] ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off" ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [0] ;
			}
		
			else
			{
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "On" ;
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [1] ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "On" ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [1] ;
			}
			
		else
			if (!PlaneController.InvertY)
			{
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off" ;
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [0] ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off" ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [0] ;
			}
		
			else
			{
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "On" ;
				GameObject.Find ("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [1] ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "On" ;
				GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = MatColor [1] ;
			}
	}
}
