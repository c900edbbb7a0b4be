/*
 * Keeps a music toggle button in step with the static Music.IsMusicOn flag: Start applies the
 * current flag, and each click flips it, swaps the icon and mutes or unmutes the object named
 * Musik(Clone).
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
    public Texture[] SoundTex;

    public virtual void Start()
    {
        if (!Music.IsMusicOn)
        {
            // SoundTex[1] marks off and SoundTex[0] marks on, so two textures are needed.
            guiTexture.texture = SoundTex[1];
            GameObject.Find("Musik(Clone)").audio.mute = true;
        }
        else
        {
            guiTexture.texture = SoundTex[0];
            GameObject.Find("Musik(Clone)").audio.mute = false;
        }
    }

    public virtual void OnMouseDown()
    {
        ToggleSound();

        var gos = GameObject.FindGameObjectsWithTag("UnselectedGui");

        for (int i = 0; i < gos.Length; ++i)
        {
            Color col = gos[i].guiTexture.color;
            col.a = 0.25f;
            gos[i].guiTexture.color = col;
        }


        // This runs after the loop so this button ends at alpha 0.5 even if it also carries the
        // UnselectedGui tag.
        Color col2 = guiTexture.color;
        col2.a = 0.5f;
        guiTexture.color = col2;
    }

    public virtual void ToggleSound()
    {
        if (!Music.IsMusicOn)
        {
            Music.IsMusicOn = true;
            guiTexture.texture = SoundTex[0];
            GameObject.Find("Musik(Clone)").audio.mute = false;
        }
        else
        {
            Music.IsMusicOn = false;
            guiTexture.texture = SoundTex[1];
            GameObject.Find("Musik(Clone)").audio.mute = true;
        }
    }

    public virtual void Main()
    {
    }
}
