using UnityEngine;

[System.Serializable]
public class SwitchAvatar : MonoBehaviour
{
    public virtual void OnLevelWasLoaded(int Level)
    {
        // Only the mobile free build with ads shown gets this layout: the full-size avatar is
        // swapped for the free one and some headings are hidden.
        if (Splash.IsMobile == true && !Splash.IsFullVersion && !Splash.IsAdvertisingRemoved)
        {
            if (Level == 2)
                ((GUIText) (GameObject.Find("Briefing").guiText)).enabled = false;
            if (Level == 3)
            {
                ((GUITexture) (GameObject.Find("Avatar").guiTexture)).enabled = false;
                ((GUITexture) (GameObject.Find("AvatarFree").guiTexture)).enabled = true;
                ((GUIText) (GameObject.Find("Hangar").guiText)).enabled = false;
                ((GUIText) (GameObject.Find("Title").guiText)).enabled = false;
            }
            if (Level == 4)
            {
                ((GUITexture) (GameObject.Find("Avatar").guiTexture)).enabled = false;
                ((GUITexture) (GameObject.Find("AvatarFree").guiTexture)).enabled = true;
                ((GUIText) (GameObject.Find("Pilot").guiText)).enabled = false;
                ((GUIText) (GameObject.Find("Title").guiText)).enabled = false;
            }
            if (Level == 12)
            {
                ((GUITexture) (GameObject.Find("Avatar").guiTexture)).enabled = false;
                ((GUITexture) (GameObject.Find("AvatarFree").guiTexture)).enabled = true;
                ((GUIText) (GameObject.Find("Weapons").guiText)).enabled = false;
                ((GUIText) (GameObject.Find("Title").guiText)).enabled = false;
            }
            if (Level == 5)
                ((GUIText) (GameObject.Find("Status").guiText)).enabled = false;
        }
    }
}
