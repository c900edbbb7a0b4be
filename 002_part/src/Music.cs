/*
 * A click toggles the shared static IsMusicOn. ToggleMusic then writes "On" or "Off" and the
 * matching material to the Touch and Web music labels, and DimGui fades the other menu texts to
 * half opacity while keeping the music rows fully opaque. Start calls ToggleMusic only, so labels
 * match the saved state after each load without dimming anything.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
	/// <summary>
	/// Static, so every Music instance and later scenes read the same setting.
	/// </summary>
	public static bool IsMusicOn = true;
	/// <summary>
	/// Needs two entries: index 0 is used for "Off", index 1 for "On".
	/// </summary>
	public Material[] MatColor;
	
	public virtual void Start()
	{
		ToggleMusic();
		
	}

	// When you click the GUI button, toggle the sound on/off
	// ------------------------------------------------------
	public virtual void OnMouseDown()
	{
		
		IsMusicOn = !IsMusicOn;
		
		ToggleMusic();
		DimGui();
	}
	
	public virtual void DimGui()
	{
		// The count is taken once, but the tag search runs again on each read and write, so the
		// objects must not change during the loop.
		for(int i = 0, webTextCount = GameObject.FindGameObjectsWithTag("PMWebText").Length; i < webTextCount; i++)
		{
			var TheColor = GameObject.FindGameObjectsWithTag("PMWebText")[i].guiText.color;
			TheColor.a = 0.5f;
			GameObject.FindGameObjectsWithTag("PMWebText")[i].guiText.color = TheColor;
			
		}
		
		
		for(int i2 = 0, touchTextCount = GameObject.FindGameObjectsWithTag("PMTouchText").Length; i2 < touchTextCount; i2++)
		{
			var TheColor2 = GameObject.FindGameObjectsWithTag("PMTouchText")[i2].guiText.color;
			TheColor2.a = 0.5f;
			GameObject.FindGameObjectsWithTag("PMTouchText")[i2].guiText.color = TheColor2;
			
		}


		// After the fade, the music headers and their on/off labels are set back to alpha 1 so the
		// active row stands out.
		var TheColor6 = GameObject.Find("Web/Music").guiText.color;
		TheColor6.a = 1;
		GameObject.Find("Web/Music").guiText.color = TheColor6;

		var TheColor7 = GameObject.Find("Web/Music/MusicOnOff").guiText.color;
		TheColor7.a = 1;
		GameObject.Find("Web/Music/MusicOnOff").guiText.color = TheColor7;


		var TheColor8 = GameObject.Find("Touch/Music").guiText.color;
		TheColor8.a = 1;
		GameObject.Find("Touch/Music").guiText.color = TheColor8;

		var TheColor9 = GameObject.Find("Touch/Music/MusicOnOff").guiText.color;
		TheColor9.a = 1;
		GameObject.Find("Touch/Music/MusicOnOff").guiText.color = TheColor9;


	}

	public virtual void ToggleMusic()
	{
		
		// Both branches write the same four labels, so the result depends only on IsMusicOn.
		if(this.gameObject.name == "Music")
		{
			if(IsMusicOn == false)
			{
				GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "Off";
				GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[0];

				GameObject.Find("Web/Music/MusicOnOff").guiText.text = "Off";
				GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[0];
			}
			else
			{
				GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "On";
				GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[1];

				GameObject.Find("Web/Music/MusicOnOff").guiText.text = "On";
				GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[1];
				
			}
			
		}
		else
		{
				if(IsMusicOn == false)
				{
				
					GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "Off";
					GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[0];

					GameObject.Find("Web/Music/MusicOnOff").guiText.text = "Off";
					GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[0];

				}
				else
				{

					GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "On";
					GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[1];
					
					GameObject.Find("Web/Music/MusicOnOff").guiText.text = "On";
					GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[1];
					
				}
		}
		
	}
	// ------------------------------------------------------
}
