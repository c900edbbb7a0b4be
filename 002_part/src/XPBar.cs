/*
 * Once at start, sets the bar's pixel width to PlayerProgress.XPBarWidth divided by one 130th of
 * Screen.width/2.4.
 */
using UnityEngine;

[System.Serializable]
public class XPBar : MonoBehaviour
{
    public virtual void Start()
    {
        float barArea = Screen.width / 2.4f;
        float unit = barArea / 130;
        float width = PlayerProgress.XPBarWidth / unit;
        var inset = guiTexture.pixelInset;
        inset.width = width;
        guiTexture.pixelInset = inset;
    }
}
