/*
 * Shows the current title once on start, scaled from a 960x640 layout to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerTitle : MonoBehaviour
{
	public virtual void Start()
	{
		this.guiText.text = PlayerProgress.CurrentTitle;
		float scaleX = 960f / this.guiText.pixelOffset.x;
		float scaleY = 640f / this.guiText.pixelOffset.y;
		this.guiText.pixelOffset = new Vector2(Screen.width / scaleX, Screen.height / scaleY);
		// Integer division sets font size to a sixtieth of the width; 1000 wide gives 16.
		this.guiText.fontSize = Screen.width / 60;
	}
}
