/*
 * Opens the in-app store. The button shows only when Splash.RemoveInApps is false. A click shows
 * every InApps texture plus InAppsBox, then dims the rest of the GUI.
 */
using UnityEngine;

[System.Serializable]
public class GetMore : MonoBehaviour
{
	public virtual void Start()
	{
		if( !Splash.RemoveInApps) // Players that bought "Remove InApps" get this for free
		{
			this.guiTexture.enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		BringTheStore();
		DimGui();
	}

	public virtual void DimGui()
	{
		GameObject[] Unselected_Gui = GameObject.FindGameObjectsWithTag("UnselectedGui");
		foreach(GameObject Gui in Unselected_Gui)
		{
			// guiTexture.color returns a Color struct, so the alpha is changed on a copy and then
			// written back.
			Color guiColor = Gui.guiTexture.color;
			guiColor.a = 0.25f;
			Gui.guiTexture.color = guiColor;
		}
		GameObject[] In_Apps = GameObject.FindGameObjectsWithTag("InApps");
		foreach(GameObject In_App in In_Apps)
		{
			Color inAppColor = In_App.guiTexture.color;
			inAppColor.a = 0.25f;
			In_App.guiTexture.color = inAppColor;
		}
		// This button and 1MDollars end at 0.5 alpha. They are set after the loops, so they
		// override any 0.25 those loops gave them.
		Color ownColor = this.guiTexture.color;
		ownColor.a = 0.5f;
		this.guiTexture.color = ownColor;
		Color oneMillionColor = GameObject.Find("1MDollars").guiTexture.color;
		oneMillionColor.a = 0.5f;
		GameObject.Find("1MDollars").guiTexture.color = oneMillionColor;
	}

	public virtual void BringTheStore()
	{
		GameObject[] In_Apps = GameObject.FindGameObjectsWithTag("InApps");
		foreach(GameObject In_App in In_Apps)
		{
			In_App.guiTexture.enabled = true;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = true;
	}
}
