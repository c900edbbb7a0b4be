/*
 * One script serves three menu objects and picks its action by gameObject.name. "Quit" opens the
 * confirmation dialog and dims the menu, "Cancel" hides the dialog, and "QuitConf" restores time
 * and effect pitch and then loads scene 1. The checks are independent ifs, and any other name does
 * nothing.
 */
using UnityEngine; 
public class QuitButton : MonoBehaviour
{	
	public void OnMouseDown ()
	{
		if (gameObject.name == "Quit")
		{
		ShowConfirmation ()  ;
		DimGui () ;
		}
		
		if (gameObject.name == "Cancel")
			HideConfirmation () ;
			
		if (gameObject.name == "QuitConf")
			Quit () ;
	}
	
	/// <summary>
	/// Every tagged menu text is first dropped to alpha 0.5. The Quit labels are then raised back
	/// to 1, and the confirm and cancel buttons get alphas of 0.25 and 0.5. HideConfirmation only
	/// disables elements and leaves these alphas as set.
	/// </summary>
	public void DimGui ()
	{
		GameObject [] PMWebText = GameObject.FindGameObjectsWithTag("PMWebText");
		
		for (int i=0; i<PMWebText.Length; i++)
		{
			Color webColor = PMWebText[i].guiText.color ;
			webColor.a = 0.5f ;
			PMWebText[i].guiText.color = webColor ;
		}

		GameObject [] PMTouchText = GameObject.FindGameObjectsWithTag("PMTouchText");
		
		for (int i=0; i<PMTouchText.Length; i++)
		{
			Color touchColor = PMTouchText[i].guiText.color ;
			touchColor.a = 0.5f ;
			PMTouchText[i].guiText.color = touchColor ;
		}

		// This has to come after the loops, so the Quit labels end at full alpha even though they
		// carry the menu tags.
		Color webQuit = GameObject.Find("Web/Quit").guiText.color ;
		webQuit.a = 1 ;
		GameObject.Find("Web/Quit").guiText.color = webQuit ;
		Color touchQuit = GameObject.Find("Touch/Quit").guiText.color ;
		touchQuit.a = 1 ;
		GameObject.Find("Touch/Quit").guiText.color = touchQuit ;

		Color quitConf = GameObject.Find("QuitConf").guiTexture.color ;
		quitConf.a = 0.25f ;
		GameObject.Find("QuitConf").guiTexture.color = quitConf ;
		Color cancel = GameObject.Find("Cancel").guiTexture.color ;
		cancel.a = 0.5f ;
		GameObject.Find("Cancel").guiTexture.color = cancel ;
	}
	
	public void Quit ()
	{
		// Time.timeScale is global and keeps its value across scene loads, so the tiny pause scale
		// and the zero pitch set by PauseMenu are undone before leaving.
		Time.timeScale = 1 ;

		GameObject [] SoundFX = GameObject.FindGameObjectsWithTag("2DSoundFX");
		for (int i=0; i<SoundFX.Length; i++)
			SoundFX[i].audio.pitch = 1 ;

		// This loads the scene at build index 1.
		Application.LoadLevel(1);
	}
	
	public void ShowConfirmation ()
	{
		GameObject.Find("QuitConfirmation").guiTexture.enabled = true ;
		GameObject.Find("AreYouSure").guiText.enabled = true ;
		GameObject.Find("Cancel").guiTexture.enabled = true ;
		GameObject.Find("QuitConf").guiTexture.enabled = true ;
		GameObject.Find("QuitLevel").guiText.enabled = true ;
	}
	
	public void HideConfirmation ()
	{
		GameObject.Find("QuitConfirmation").guiTexture.enabled = false ;
		GameObject.Find("AreYouSure").guiText.enabled = false ;
		GameObject.Find("Cancel").guiTexture.enabled = false ;
		GameObject.Find("QuitConf").guiTexture.enabled = false ;
		GameObject.Find("QuitLevel").guiText.enabled = false ;
	}
}
