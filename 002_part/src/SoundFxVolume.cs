/*
 * Applies the SoundFX.IsSoundFXOn setting to this object's audio on start and after every level
 * load. On means unmuted at volume 1; off means muted at volume 0.
 */
using UnityEngine;

public class SoundFxVolume : MonoBehaviour
{
	public virtual void Start()
	{
		// Check the loaded settings and toggle sound volume on/off at start
		// ---------------------------------------------
		
		if(SoundFX.IsSoundFXOn == true)
		{
			audio.mute = false;
			audio.volume = 1;
		}
		else
		{
			audio.mute = true;
			audio.volume = 0;
		}
		
		// ---------------------------------------------
			
	}
	
	/// <summary>
	/// Checking again lets an object carried across scenes pick up a setting changed since Start.
	/// </summary>
	public virtual void OnLevelWasLoaded()
	{
		if(SoundFX.IsSoundFXOn == true)
		{
			audio.mute = false;
			audio.volume = 1;
		
		}
		else
		{
			audio.mute = true;
			audio.volume = 0;
		}
	}
}
