/*
 * Tutorial overlay for the bomb drop. Start writes the input hint for the platform, and clicking
 * the overlay restores normal time and sound pitch, then hides the overlay, its title and the
 * explanation.
 */
using UnityEngine;

[System.Serializable]
public class DropBombTuto : MonoBehaviour
{
	private Transform ThePlayer;
	
	public void Start()
	{
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		// Desktop and console share the keyboard hint; if the mobile flag is also set, the mobile
		// text wins because it is written last.
		if (Splash.IsDesktop || Splash.IsConsole)
		{
			GameObject.Find("Explanation").guiText.text = "To drop the bomb press the \nX key when the white circle \ntouches the red button, \nonce it becomes fully opaque, \nyou have one second before \nit disapears.";
		}
		if (Splash.IsMobile)
		{
			GameObject.Find("Explanation").guiText.text = "To drop the bomb tap the \nX button when the white circle \ntouches the red button, \nonce it becomes fully opaque, \nyou have one second before \nit disapears.";
		}
	}
	
	public void OnMouseDown()
	{
		HideTuto();
	}
	
	public void HideTuto()
	{
		// Resets the time scale, the pitch of each 2DSoundFX-tagged sound and the player's pitch
		// to 1.
		Time.timeScale = 1;
		foreach (GameObject sound  in GameObject.FindGameObjectsWithTag("2DSoundFX"))
		{
			sound.audio.pitch = 1;
		}
		ThePlayer.audio.pitch = 1;
		GameObject.Find("DropBombTuto").guiTexture.enabled = false;
		GameObject.Find("DropTheBomb1").guiText.enabled = false;
		GameObject.Find("Explanation").guiText.enabled = false;
	}
	
	public void Main()
	{
	}
}
