/*
 * Shows an animated remove-ads button, and after a purchase marks ads as removed and restores the
 * avatar and title texts of the current store scene.
 */
using UnityEngine;

[System.Serializable]
public class RemoveAds : MonoBehaviour
{
	public virtual void Start()
	{
		// The button shows only when ads are not removed, the game is not the full version, and
		// Splash.RemoveInApps is false.
		if( !Splash.IsAdvertisingRemoved && !Splash.IsFullVersion && !Splash.RemoveInApps)
		{
			this.guiTexture.enabled = true;
			animation.Play();
		}
	}

	public virtual void ThankYou()
	{
		Splash.IsAdvertisingRemoved = true;
		this.guiTexture.enabled = false;


		// Scenes 3, 4 and 12 swap AvatarFree for Avatar and enable Title plus one text that
		// depends on the scene: Hangar, Pilot or Weapons. In other scenes only the flag, the
		// button and the animation change.
		if( Application.loadedLevel == 3)
		{
			GameObject.Find("Avatar").guiTexture.enabled = true;
			GameObject.Find("AvatarFree").guiTexture.enabled = false;
			GameObject.Find("Hangar").guiText.enabled = true;
			GameObject.Find("Title").guiText.enabled = true;
		}
		if( Application.loadedLevel == 4)
		{
			GameObject.Find("Avatar").guiTexture.enabled = true;
			GameObject.Find("AvatarFree").guiTexture.enabled = false;
			GameObject.Find("Pilot").guiText.enabled = true;
			GameObject.Find("Title").guiText.enabled = true;
		}
		if( Application.loadedLevel == 12)
		{
			GameObject.Find("Avatar").guiTexture.enabled = true;
			GameObject.Find("AvatarFree").guiTexture.enabled = false;
			GameObject.Find("Weapons").guiText.enabled = true;
			GameObject.Find("Title").guiText.enabled = true;
		}
		GameObject.Find("PurchaseSuccessful").animation.Play(); // play animation "PurchaseSuccessful"
	}
}
