/*
 * Shows and toggles a sound-effects setting held in the static IsSoundFXOn flag. Start only
 * redraws the On/Off labels from the current flag. A click flips the flag, redraws the labels,
 * then dims the other menu texts. The labels exist under both a Touch and a Web parent and are
 * updated together, so either layout shows the same state. GameObject.Find is given hierarchy
 * paths, so the objects must sit at exactly those paths.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundFX : MonoBehaviour
{
    public Material[] MatColor;

    /// <summary>
    /// Being static, the flag is shared by all instances and keeps its value across scene loads.
    /// NonSerialized keeps it out of Unity's serialization.
    /// </summary>
    [NonSerialized]
    public static bool IsSoundFXOn = true;

    public virtual void Start()
    {
        ToggleSoundFX();
    }

    public virtual void OnMouseDown()
    {
        // The flag flips before the labels are redrawn, since ToggleSoundFX only reads it.
        IsSoundFXOn = !IsSoundFXOn;
        ToggleSoundFX();
        DimGui();
    }

    public virtual void DimGui()
    {
        // Every text tagged PMWebText or PMTouchText drops to half alpha first. The four SoundFX
        // texts are then raised back to full alpha, so they stay bright even if they carry one of
        // those tags.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("PMWebText");

        for (int i = 0; i < gos.Length; ++i)
        {
            Color col = gos[i].guiText.color;
            col.a = 0.5f;
            gos[i].guiText.color = col;
        }

        var gos2 = GameObject.FindGameObjectsWithTag("PMTouchText");
        for (int i2 = 0; i2 < gos2.Length; ++i2)
        {
            Color col2 = gos2[i2].guiText.color;
            col2.a = 0.5f;
            gos2[i2].guiText.color = col2;
        }

        Color col3 = GameObject.Find("Web/SoundFX").guiText.color;
        col3.a = 1f;
        GameObject.Find("Web/SoundFX").guiText.color = col3;

        Color col4 = GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color;
        col4.a = 1f;
        GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color = col4;

        Color col5 = GameObject.Find("Touch/SoundFX").guiText.color;
        col5.a = 1f;
        GameObject.Find("Touch/SoundFX").guiText.color = col5;

        Color col6 = GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color;
        col6.a = 1f;
        GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color = col6;
    }

    public virtual void ToggleSoundFX()
    {
        // Off pairs with MatColor[0] and On with MatColor[1], so MatColor needs two materials.
        if (gameObject.name == "SoundFX")
            if (!IsSoundFXOn)
            {
                
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "Off"; //GameObject findet immer den ersten
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];

                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "Off"; //GameObject findet immer den ersten
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
            }
            else
            {
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "On"; //GameObject findet immer den ersten
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];

                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "On"; //GameObject findet immer den ersten
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];

            }
        else
        {
            // This is the same label mapping, used for objects not named SoundFX.
            if (!IsSoundFXOn)
            {

                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "Off"; //GameObject findet immer den ersten
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];

                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "Off"; //GameObject findet immer den ersten
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
            }
            else
            {
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "On"; //GameObject findet immer den ersten
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];

                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "On"; //GameObject findet immer den ersten
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];

            }
        }
    }

    public virtual void Main()
    {
    }
}
