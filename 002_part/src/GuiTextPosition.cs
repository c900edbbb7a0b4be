/*
 * At start, rescales this GUIText's font size and pixel offset from a 960x640 layout to the
 * current screen size.
 */
using UnityEngine;

[System.Serializable]
public class GuiTextPosition : MonoBehaviour
{
	public void Start()
	{
		int guiSize = 960 / guiText.fontSize;
		float difX = 960 / guiText.pixelOffset.x;
		float difY = 640 / guiText.pixelOffset.y;
		guiText.pixelOffset = new Vector2(Screen.width/difX, Screen.height/difY);
		guiText.fontSize = Screen.width/guiSize;
	}
	
	public void Main()
	{
	}
}
