/*
 * Sets the plane's texture from the static SelectedColor: "Black", "Grey" and "Army" map to
 * CustomTexture entries 0, 1 and 2. Any other string leaves the texture as it is.
 */
using UnityEngine;

public class PlaneTexture : MonoBehaviour {


	public Texture2D[] CustomTexture;
	[System.NonSerialized] public static string SelectedColor = "Army";
	
	public virtual void Start () {

		PlaneColor(); 
 	}
 	
	public virtual void PlaneColor()
	{ 
		if (SelectedColor == "Black") { renderer.material.mainTexture = CustomTexture[0];}
		if (SelectedColor == "Grey")  { renderer.material.mainTexture = CustomTexture[1];}
		if (SelectedColor == "Army")  { renderer.material.mainTexture = CustomTexture[2];}
		
	}

	public virtual void Update()

	{
		// In scene 3 the texture follows changes to SelectedColor each frame, and it is reassigned
		// only when it differs.
		if (Application.loadedLevel == 3) 
		{
			if (SelectedColor == "Black" && renderer.material.mainTexture != CustomTexture[0]) { renderer.material.mainTexture = CustomTexture[0];}		
			if (SelectedColor == "Grey"  && renderer.material.mainTexture != CustomTexture[1]) { renderer.material.mainTexture = CustomTexture[1];}		
			if (SelectedColor == "Army"  && renderer.material.mainTexture != CustomTexture[2]) { renderer.material.mainTexture = CustomTexture[2];}	
			
		}
		
	}

	public virtual void Main(){}
}
