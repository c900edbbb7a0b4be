/*
 * Leaves the current scene when this button is released, either by a touch ending over its texture
 * on mobile or by OnMouseUp on desktop or console. Back maps scene 4 to 12 and scene 12 to 3.
 */
using UnityEngine;

[System.Serializable]
public class BackButton : MonoBehaviour
{
    public virtual void Update()
    {
        if (Splash.IsMobile == true)
        {
            Touch[] touches = Input.touches;
            for (int index = 0; index < touches.Length; ++index)
                if (touches[index].phase == TouchPhase.Ended && guiTexture.HitTest(touches[index].position))
                    Back();
        }
    }

    public virtual void OnMouseUp()
    {
        if (Splash.IsDesktop == true || Splash.IsConsole == true)
            Back();
    }

    public virtual void Back()
    {
        if (Application.loadedLevel == 4)
            Application.LoadLevel(12);
        if (Application.loadedLevel == 12)
            Application.LoadLevel(3);
    }
}
