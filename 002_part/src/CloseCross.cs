/*
 * Hides the in-app store when clicked by disabling every InApps-tagged texture and the InAppsBox
 * background.
 */
using UnityEngine;

[System.Serializable]
public class CloseCross : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		CloseStore();
	}

	public virtual void CloseStore()
	{
		GameObject[] In_Apps = GameObject.FindGameObjectsWithTag("InApps");
		foreach(GameObject In_App in In_Apps)
		{
			In_App.guiTexture.enabled = false;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = false;
	}
}
