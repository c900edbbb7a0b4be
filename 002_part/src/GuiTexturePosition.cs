/*
 * At start, rescales this GUITexture's pixel inset from a 960x640 layout to the current screen;
 * for example, x 480 becomes half the screen width.
 */
using UnityEngine;

[System.Serializable]
public class GuiTexturePosition : MonoBehaviour
{
	public void Start()
	{
		float x = 960 / guiTexture.pixelInset.x;
		float y = 640 / guiTexture.pixelInset.y;
		float width = 960 / guiTexture.pixelInset.width;
		float height = 640 / guiTexture.pixelInset.height;
		guiTexture.pixelInset = new Rect(Screen.width/x, Screen.height/y, Screen.width/width, Screen.height/height);
	}
	
	public void Main()
	{
	}
}
