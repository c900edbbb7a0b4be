/*
 * On the first mobile launch, shows a ten-page tutorial overlay that nearly freezes play and
 * silences sound until the player clicks through it. Start waits half a second, sets a near-zero
 * time scale, zeroes audio pitch, and shows the background and first page. Each mouse click on
 * this object's collider calls HideTuto, which moves on one page; after the last page, time and
 * pitch are restored.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {
	
	private Transform ThePlayer;
	/// <summary>
	/// This is static, so the overlay appears at most once per application run, even across scene
	/// reloads.
	/// </summary>
	public static bool ShowOnce = true;

	public IEnumerator Start () {
		ThePlayer = GameObject.FindWithTag ("ThePlayer").transform;
		yield return new WaitForSeconds (0.5f);
		if (Splash.IsMobile && StartGame.IsFirstLaunch && ShowOnce) {
			ShowOnce = false;
			// A tiny nonzero time scale nearly halts timed logic. Pitch 0 silences every 2D sound
			// with that tag and the player's audio.
			Time.timeScale = 0.000001f;
			foreach (GameObject Sound2D in GameObject.FindGameObjectsWithTag("2DSoundFX")) Sound2D.audio.pitch = 0;
			ThePlayer.audio.pitch = 0;
			GameObject.Find("Tutorial").guiTexture.enabled = true;
			GameObject.Find("Tutorial1").guiTexture.enabled = true;
		}
	}
	
	public void OnMouseDown () {
		HideTuto ();
	}

	/// <summary>
	/// Finds the first enabled page from Tutorial1 to Tutorial10 and swaps it for the next one; if
	/// no page is enabled, a click does nothing.
	/// </summary>
	public void HideTuto () {
		if (GameObject.Find("Tutorial1").guiTexture.enabled) {
			GameObject.Find("Tutorial1").guiTexture.enabled = false;
			GameObject.Find("Tutorial2").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial2").guiTexture.enabled) {
			GameObject.Find("Tutorial2").guiTexture.enabled = false;
			GameObject.Find("Tutorial3").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial3").guiTexture.enabled) {
			GameObject.Find("Tutorial3").guiTexture.enabled = false;
			GameObject.Find("Tutorial4").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial4").guiTexture.enabled) {
			GameObject.Find("Tutorial4").guiTexture.enabled = false;
			GameObject.Find("Tutorial5").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial5").guiTexture.enabled) {
			GameObject.Find("Tutorial5").guiTexture.enabled = false;
			GameObject.Find("Tutorial6").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial6").guiTexture.enabled) {
			GameObject.Find("Tutorial6").guiTexture.enabled = false;
			GameObject.Find("Tutorial7").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial7").guiTexture.enabled) {
			GameObject.Find("Tutorial7").guiTexture.enabled = false;
			GameObject.Find("Tutorial8").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial8").guiTexture.enabled) {
			GameObject.Find("Tutorial8").guiTexture.enabled = false;
			GameObject.Find("Tutorial9").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial9").guiTexture.enabled) {
			GameObject.Find("Tutorial9").guiTexture.enabled = false;
			GameObject.Find("Tutorial10").guiTexture.enabled = true;
		} else if (GameObject.Find("Tutorial10").guiTexture.enabled) {
			// For the last page, hides it and the background, then undoes the pause and restores
			// pitch to 1.
			GameObject.Find("Tutorial10").guiTexture.enabled = false;
			GameObject.Find("Tutorial").guiTexture.enabled = false;
			Time.timeScale = 1;
			foreach (GameObject Sound2D in GameObject.FindGameObjectsWithTag("2DSoundFX")) Sound2D.audio.pitch=1;
			ThePlayer.audio.pitch = 1;
		}
	}
}
