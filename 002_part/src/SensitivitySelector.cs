/*
 * Cycles the accelerometer sensitivity held in PlaneController.AccSensitivity through 2 to 6 and
 * displays it as 1 to 5, one less than the stored value. Start only displays the current value;
 * its assignments write back the same number. Each click moves up one step, and 6 wraps to 2. The
 * script can sit on the "Sensitivity" parent, which updates its child "SensitivityNumb", or on
 * that child itself. Any stored value outside 2 to 6 leaves both the value and the label
 * unchanged.
 */
using UnityEngine; 
public class SensitivitySelector : MonoBehaviour
{	
	public void Start () 
	{
		// Only the parent sets the label at start. On the "SensitivityNumb" object itself, Start
		// does nothing.
		if (gameObject.name == "Sensitivity")
			if (PlaneController.AccSensitivity == 2)
			{
				PlaneController.AccSensitivity = 2 ;
				transform.Find("SensitivityNumb").guiText.text = "1" ;
			}
			
			else if (PlaneController.AccSensitivity == 3)
			{
				PlaneController.AccSensitivity = 3 ;
				transform.Find("SensitivityNumb").guiText.text = "2" ;
			} 
			
			else if (PlaneController.AccSensitivity == 4)
			{
				PlaneController.AccSensitivity = 4 ;
				transform.Find("SensitivityNumb").guiText.text = "3" ;
			}
			
			else if (PlaneController.AccSensitivity == 5)
			{
				PlaneController.AccSensitivity = 5 ;
				transform.Find("SensitivityNumb").guiText.text = "4" ;
			}
			
			else if (PlaneController.AccSensitivity == 6)
			{
				PlaneController.AccSensitivity = 6 ;
				transform.Find("SensitivityNumb").guiText.text = "5" ;
			}
	}
		
	public void OnMouseDown () { Sensitivity () ; }
	
	public void Sensitivity ()
	{
		if (gameObject.name == "Sensitivity")
		{
			// Each branch returns so that one click moves one step. Without the returns, a value
			// of 2 would pass through every branch (2, 3, 4, 5, 6, then 2) and finish where it
			// began.
			if (PlaneController.AccSensitivity == 2)
			{
				PlaneController.AccSensitivity = 3 ;
				transform.Find("SensitivityNumb").guiText.text = "2" ;
				return ;
			}
			
			if (PlaneController.AccSensitivity == 3)
			{
				PlaneController.AccSensitivity = 4 ;
				transform.Find("SensitivityNumb").guiText.text = "3" ;
				return ;
			} 
			
			if (PlaneController.AccSensitivity == 4)
			{
				PlaneController.AccSensitivity = 5 ;
				transform.Find("SensitivityNumb").guiText.text = "4" ;
				return ;
			}
			
			if (PlaneController.AccSensitivity == 5)
			{
				PlaneController.AccSensitivity = 6 ;
				transform.Find("SensitivityNumb").guiText.text = "5" ;
				return ;
			}
			
			if (PlaneController.AccSensitivity == 6)
			{
				PlaneController.AccSensitivity = 2 ;
				transform.Find("SensitivityNumb").guiText.text = "1" ;
				return ;
			}
		}
		
		// The else-if chain gives the same single step for a click on the number label itself.
		if (gameObject.name == "SensitivityNumb")
			if (PlaneController.AccSensitivity == 2)
			{
				PlaneController.AccSensitivity = 3 ;
				guiText.text = "2" ;
			}
			
			else if (PlaneController.AccSensitivity == 3)
			{
				PlaneController.AccSensitivity = 4 ;
				guiText.text = "3" ;
			} 
			
			else if (PlaneController.AccSensitivity == 4)
			{
				PlaneController.AccSensitivity = 5 ;
				guiText.text = "4" ;
			}
			
			else if (PlaneController.AccSensitivity == 5)
			{
				PlaneController.AccSensitivity = 6 ;
				guiText.text = "5" ;
			}
			
			else if (PlaneController.AccSensitivity == 6)
			{
				PlaneController.AccSensitivity = 2 ;
				guiText.text = "1" ;
			}
	}
}
