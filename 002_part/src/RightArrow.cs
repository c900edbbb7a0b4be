/*
 * Drives the right arrow of a plane selection screen. The arrow's alpha doubles as its enabled
 * state: 0.5 means another plane follows, 0.25 means the last plane is shown, and NextButton acts
 * only at 0.5. The last index is InstPlayer.TotalPlanesNoInApps or TotalPlanesInApps, chosen by
 * Splash.RemoveInApps. Advancing destroys the object tagged ThePlayer, increments the static
 * InstPlayer.SelectedPlane and spawns the new plane through the InstPlayer component found in
 * Awake. It then raises the left arrow, and at the end of the frame SetColor picks the new plane's
 * default paint.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RightArrow : MonoBehaviour
{
    /// <summary>
    /// This is the component on the scene object named InstPlayer. It is resolved in Awake, which
    /// runs before Start and before any click, so NextButton can spawn planes.
    /// </summary>
    private InstPlayer InstPlayerRef;

    public virtual void Awake() => InstPlayerRef = ((InstPlayer) (GameObject.Find("InstPlayer").GetComponent(typeof(InstPlayer))));
    public virtual void Start()
    {
        // The initial alpha depends only on whether the selected plane is the last one: quarter
        // alpha at the last plane, half alpha otherwise.
        if (Splash.RemoveInApps == true)
        {
            if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesNoInApps)
            {
                var color = guiTexture.color;
                color.a = 0.25f;
                guiTexture.color = color;
            }
            else
            {
                var color = guiTexture.color;
                color.a = 0.5f;
                guiTexture.color = color;
            }
        }
        else
        {
            if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesInApps)
            {
                var color = guiTexture.color;
                color.a = 0.25f;
                guiTexture.color = color;
            }
            else
            {
                var color = guiTexture.color;
                color.a = 0.5f;
                guiTexture.color = color;
            }
        }
    }

    public virtual void OnMouseUp()
    {
        // Dimming every untagged control first, then restoring this arrow to 0.5, leaves only this
        // arrow highlighted; at the last plane it stays dimmed, so the click does nothing.
        DimGui();
        var alpha = InstPlayer.SelectedPlane == (Splash.RemoveInApps ? InstPlayer.TotalPlanesNoInApps : InstPlayer.TotalPlanesInApps) ? 0.25f : 0.5f;
        var color = guiTexture.color;
        color.a = alpha;
        guiTexture.color = color;
        NextButton();
    }

    public virtual void DimGui()
    {
        // Every object tagged UnselectedGui drops to quarter alpha; OnMouseUp then resets this
        // arrow's own alpha.
        GameObject[] guis = GameObject.FindGameObjectsWithTag("UnselectedGui");
        for (int index = 0; index < guis.Length; ++index)
        {
            var color = guis[index].guiTexture.color;
            color.a = 0.25f;
            guis[index].guiTexture.color = color;
        }
    }

    public virtual void NextButton()
    {
        // This compares exactly against the same literal that Start and OnMouseUp assign. At 0.25,
        // the last plane, the click is ignored.
        if (guiTexture.color.a == 0.5f)
        {
            GameObject.Find("Arrows").audio.Play();
            // Object.Destroy takes effect after the current update, before rendering. By the time
            // SetColor resumes at end of frame, only the new plane's clone can be found by name.
            UnityEngine.Object.Destroy(GameObject.FindWithTag("ThePlayer"));
            if (Splash.RemoveInApps == true)
            {
                // The increment is capped at the last index, and the arrow dims as soon as that
                // index is reached, so the next click is ignored. Example: with a last index of 5,
                // moving from 4 sets SelectedPlane to 5 and alpha to 0.25.
                if (InstPlayer.SelectedPlane < InstPlayer.TotalPlanesNoInApps)
                {
                    InstPlayer.SelectedPlane++;
                }
                if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesNoInApps)
                {
                    var color = guiTexture.color;
                    color.a = 0.25f;
                    guiTexture.color = color;
                }
            }
            else
            {
                if (InstPlayer.SelectedPlane < InstPlayer.TotalPlanesInApps)
                {
                    InstPlayer.SelectedPlane++;
                }
                if (InstPlayer.SelectedPlane == InstPlayer.TotalPlanesInApps)
                {
                    var color = guiTexture.color;
                    color.a = 0.25f;
                    guiTexture.color = color;
                }
            }
            // The plane is spawned after SelectedPlane changes. The colour is cleared here and set
            // again by SetColor at the end of the frame.
            InstPlayerRef.InstantiatePlane();
            PlaneTexture.SelectedColor = string.Empty;
            // After moving forward, the left arrow is shown at half alpha.
            var leftColor = GameObject.Find("LeftArrow").guiTexture.color;
            leftColor.a = 0.5f;
            GameObject.Find("LeftArrow").guiTexture.color = leftColor;
            StartCoroutine(SetColor());
        }
    }

    public virtual IEnumerator SetColor()
    {
        // This waits until end of frame, so the new instance exists and the destroyed one is gone.
        // The lookups below depend on the (Clone) suffix Unity gives to instantiated objects.
        yield return new WaitForEndOfFrame();
        // Each clone name maps to a default paint and a ColorSelected marker x: 0.559 for Army,
        // 0.5 for Black and 0.442 for Grey, matching SelectColor. The tests are independent, so if
        // two clones existed the last match would win. If none matches, SelectedColor stays empty
        // and the marker stays where it is.
        if ((GameObject.Find("SpitFire(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Army";
        }
        if ((GameObject.Find("P38(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Army";
        }
        if ((GameObject.Find("F14(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("F16(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("F22(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("Harrier(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("StealthFighter(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Army";
        }
        if ((GameObject.Find("S37(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.5f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Black";
        }
        if ((GameObject.Find("A10(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.5f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Black";
        }
        if ((GameObject.Find("K57_Fazer(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("Migg29(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Army";
        }
        if ((GameObject.Find("V45(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("Drone(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("Destroyer(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Army";
        }
        if ((GameObject.Find("BiPlane(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Grey";
        }
        if ((GameObject.Find("Apache(Clone)") != null))
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.5f;
            GameObject.Find("ColorSelected").transform.position = position;
            PlaneTexture.SelectedColor = "Black";
        }
    }
}
