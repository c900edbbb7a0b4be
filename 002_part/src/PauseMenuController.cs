/*
 * Pauses and resumes the game from a single icon. Start caches the player's transform, forces the
 * unpaused state and calls PauseMenu once so the overlay starts hidden. On mobile a touch that
 * ends on this object's GUITexture flips the static IsPauseMenu; on desktop or console a mouse
 * release does the same. PauseMenu then applies the flag: it shows the matching tagged menu
 * elements, swaps the icon, sets Time.timeScale, and mutes or restores audio according to the
 * SoundFX and Music flags.
 */
using UnityEngine; 
public class PauseMenuController : MonoBehaviour
{
	private Transform ThePlayer ;
	/// <summary>
	/// The flag is static so other scripts can read the pause state. Start resets it on each scene
	/// load.
	/// </summary>
	public static bool IsPauseMenu ;
	/// <summary>
	/// Index 0 is the icon shown while paused and index 1 the icon shown while running.
	/// </summary>
	public Texture [] ChangeIcon ;
		
	public void Start ()
	{
		// The scene needs an object tagged "ThePlayer", and its AudioSource is muted and restored
		// below.
		ThePlayer = GameObject.FindWithTag ("ThePlayer").transform ;
		IsPauseMenu = false ;
		PauseMenu () ;
	}
		
	public void Update () 
	{	
		// Each touch that ends inside the texture toggles the flag once. Two such touches in the
		// same frame cancel each other out.
		if (Splash.IsMobile)
			foreach (Touch touch in Input.touches)
				if (touch.phase == TouchPhase.Ended)
					if (guiTexture.HitTest ( touch.position ))
					{
						IsPauseMenu = !IsPauseMenu ;
						PauseMenu () ;
					}
	}
	
	public void OnMouseUp ()
	{
		if (Splash.IsDesktop || Splash.IsConsole)
		{
			IsPauseMenu = !IsPauseMenu ;
			PauseMenu () ;
		}
	}
		
	public void PauseMenu ()
	{
		// Desktop and console show only the PMWeb-tagged elements. Every other platform shows the
		// PMTouch elements and forces the PMWeb ones hidden, whatever the pause state.
		if (Splash.IsDesktop || Splash.IsConsole)
		{
			GameObject [] PMWebTextures = GameObject.FindGameObjectsWithTag("PMWebTextures");
			for (int a=0; a<PMWebTextures.Length; a++)
				PMWebTextures[a].guiTexture.enabled = IsPauseMenu ;

			GameObject [] PMWebText = GameObject.FindGameObjectsWithTag("PMWebText");
			for (int r=0; r<PMWebText.Length; r++)
				PMWebText[r].guiText.enabled = IsPauseMenu ;
		}

		else
		{
			GameObject [] PMTouchTextures = GameObject.FindGameObjectsWithTag("PMTouchTextures");
			for (int w=0; w<PMTouchTextures.Length; w++)
				PMTouchTextures[w].guiTexture.enabled = IsPauseMenu ;

			GameObject [] PMTouchText = GameObject.FindGameObjectsWithTag("PMTouchText");
			for (int q=0; q<PMTouchText.Length; q++)
				PMTouchText[q].guiText.enabled = IsPauseMenu ;

			GameObject [] PMWebTextures2 = GameObject.FindGameObjectsWithTag("PMWebTextures");
			for (int o=0; o<PMWebTextures2.Length; o++)
				PMWebTextures2[o].guiTexture.enabled = false ;

			GameObject [] PMWebText2 = GameObject.FindGameObjectsWithTag("PMWebText");
			for (int m=0; m<PMWebText2.Length; m++)
				PMWebText2[m].guiText.enabled = false ;
		}
		
		if (IsPauseMenu)
		{
			guiTexture.texture = ChangeIcon [0] ;
			// The scale is set to a very small positive value rather than zero. The resume branch
			// and QuitButton.Quit set it back to 1.
			Time.timeScale = 0.000001f ;
		
			GameObject.Find("Musik(Clone)").audio.mute = true ;
			
			GameObject [] sounds = GameObject.FindGameObjectsWithTag("2DSoundFX");
			for (int i=0; i<sounds.Length; i++)
			{
				sounds[i].audio.mute = true ;
				sounds[i].audio.volume = 0 ;
				// While paused, each effect is muted and also has its volume and pitch set to 0.
				sounds[i].audio.pitch = 0 ;
			}
		
	   		ThePlayer.audio.mute = true ;
			ThePlayer.audio.volume = 0 ;
			ThePlayer.audio.pitch = 0 ;
		}
		
		else
		{
			guiTexture.texture = ChangeIcon [1] ;
			// Time.timeScale is set to 1 just above, so the later checks for a scale of 1 all pass
			// in this branch and pitch always returns to 1.
			Time.timeScale = 1 ;

			// With sound effects off, the effects and the player stay muted at volume 0 and get
			// only their pitch back. With effects on, they are unmuted at volume 1.
			if (!SoundFX.IsSoundFXOn)
			{
			GameObject [] sounds = GameObject.FindGameObjectsWithTag("2DSoundFX");
			for (int j=0; j<sounds.Length; j++)
			{
				sounds[j].audio.mute = true ;
				sounds[j].audio.volume = 0 ;

				if (Time.timeScale == 1)
					sounds[j].audio.pitch = 1 ;
			}
		
	   		ThePlayer.audio.mute = true ;
			ThePlayer.audio.volume = 0 ;

			if (Time.timeScale == 1)
				ThePlayer.audio.pitch = 1 ;
			}
				
			else
			{
			GameObject [] sounds = GameObject.FindGameObjectsWithTag("2DSoundFX");
			for (int k=0; k<sounds.Length; k++)
			{
				sounds[k].audio.mute = false ;
				sounds[k].audio.volume = 1 ;

				if (Time.timeScale == 1)
					sounds[k].audio.pitch = 1 ;
			}
		
	   		ThePlayer.audio.mute = false ;
			ThePlayer.audio.volume = 1 ;

			if (Time.timeScale == 1)
				ThePlayer.audio.pitch = 1 ;
			}
			
			// Music stays muted when Music.IsMusicOn is false. The scene needs the "Musik(Clone)"
			// object.
			if (Music.IsMusicOn)
			GameObject.Find("Musik(Clone)").audio.mute = false ;
			else
			GameObject.Find("Musik(Clone)").audio.mute = true ;
		}
		
		// The quit dialog is hidden on every toggle, so a pending quit prompt closes when the game
		// pauses or resumes.
		HideConfirmation () ;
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
