using UnityEngine;

public class SlowMotionPitch : MonoBehaviour
{
	public virtual void Start()
	{
		// Check the loaded settings and toggle sound volume on/off at start
		// ---------------------------------------------
		
		if(SoundFX.IsSoundFXOn == true)
		{
			audio.mute = false;
			audio.volume = 1;
			audio.Play();
		}
		else
		{
			audio.mute = true;
			audio.volume = 0;
		}
		
		// ---------------------------------------------

	}
	
	public virtual void Update()
	{
		// Exact float match: only a time scale set to exactly 0.4f drops the pitch to 0.6.
		if(Time.timeScale == 0.4f)
		{
			audio.pitch = 0.6f;
		}
			
		if ((Time.timeScale > 0.4f) && (Time.timeScale < 1))
		{
			// Recovers pitch at 0.5 per scaled second, so from 0.6 it reaches 1 after 0.8 s of
			// game time; at a time scale of 1 pitch is left as is.
			audio.pitch = Mathf.MoveTowards(audio.pitch, 1, Time.deltaTime * 0.5f);
		}
	}
}
