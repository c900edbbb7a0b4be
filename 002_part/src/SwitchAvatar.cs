/*
 * After each scene load, this runs on mobile when Splash.IsFullVersion and
 * Splash.IsAdvertisingRemoved are both false. It swaps the Avatar texture for AvatarFree and hides
 * some header texts, depending on the scene index. Scene 2 hides Briefing. Scenes 3, 4 and 12 swap
 * the avatar and hide Title plus Hangar, Pilot or Weapons respectively. Scene 5 hides Status.
 */
using UnityEngine;

[System.Serializable]
public class SwitchAvatar : MonoBehaviour
{
    public virtual void OnLevelWasLoaded(int Level)
    {
        // Any other scene index leaves everything unchanged.
        if (Splash.IsMobile == true && !Splash.IsFullVersion && !Splash.IsAdvertisingRemoved)
        {
            if (Level == 2)
                GameObject.Find("Briefing").guiText.enabled = false;
            if (Level == 3)
            {
                GameObject.Find("Avatar").guiTexture.enabled = false;
                GameObject.Find("AvatarFree").guiTexture.enabled = true;
                GameObject.Find("Hangar").guiText.enabled = false;
                GameObject.Find("Title").guiText.enabled = false;
            }
            if (Level == 4)
            {
                GameObject.Find("Avatar").guiTexture.enabled = false;
                GameObject.Find("AvatarFree").guiTexture.enabled = true;
                GameObject.Find("Pilot").guiText.enabled = false;
                GameObject.Find("Title").guiText.enabled = false;
            }
            if (Level == 12)
            {
                GameObject.Find("Avatar").guiTexture.enabled = false;
                GameObject.Find("AvatarFree").guiTexture.enabled = true;
                GameObject.Find("Weapons").guiText.enabled = false;
                GameObject.Find("Title").guiText.enabled = false;
            }
            if (Level == 5)
                GameObject.Find("Status").guiText.enabled = false;
        }
    }
}
