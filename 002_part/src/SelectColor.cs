/*
 * Lets the player choose the plane paint among Army, Black and Grey. The static
 * PlaneTexture.SelectedColor and the x position of the ColorSelected marker are kept in step.
 * Start places the marker from the stored choice, and clicking a swatch stores its name and moves
 * the marker. Each swatch is recognised by its own GameObject name.
 */
using UnityEngine;

[System.Serializable]
public class SelectColor : MonoBehaviour
{
    /// <summary>
    /// An empty or unrecognised SelectedColor leaves the marker where the scene placed it.
    /// </summary>
    public virtual void Start()
    {
        if (PlaneTexture.SelectedColor == "Army")
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.559f;
            GameObject.Find("ColorSelected").transform.position = position;
        }
        if (PlaneTexture.SelectedColor == "Black")
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.5f;
            GameObject.Find("ColorSelected").transform.position = position;
        }
        if (PlaneTexture.SelectedColor == "Grey")
        {
            var position = GameObject.Find("ColorSelected").transform.position;
            position.x = 0.442f;
            GameObject.Find("ColorSelected").transform.position = position;
        }
    }

    public virtual void OnMouseDown()
    {
        PlaneTexture planeTexture = null;
        planeTexture = ((PlaneTexture) (GameObject.FindWithTag("ThePlayer").GetComponent(typeof(PlaneTexture))));
        // Only a swatch named exactly Army, Black or Grey reacts; any other name does nothing.
        if ((base.gameObject.name == "Army"))
        {
            ArmyColor();
        }
        if ((base.gameObject.name == "Black"))
        {
            BlackColor();
        }
        if ((base.gameObject.name == "Grey"))
        {
            GreyColor();
        }
    }
    /// <summary>
    /// The x values 0.559, 0.5 and 0.442 must match those in Start and in RightArrow.SetColor.
    /// </summary>
    public virtual void ArmyColor()
    {
        var position = GameObject.Find("ColorSelected").transform.position;
        position.x = 0.559f;
        GameObject.Find("ColorSelected").transform.position = position;
        PlaneTexture.SelectedColor = "Army";
    }

    public virtual void BlackColor()
    {
        var position = GameObject.Find("ColorSelected").transform.position;
        position.x = 0.5f;
        GameObject.Find("ColorSelected").transform.position = position;
        PlaneTexture.SelectedColor = "Black";
    }

    public virtual void GreyColor()
    {
        var position = GameObject.Find("ColorSelected").transform.position;
        position.x = 0.442f;
        GameObject.Find("ColorSelected").transform.position = position;
        PlaneTexture.SelectedColor = "Grey";
    }
}
