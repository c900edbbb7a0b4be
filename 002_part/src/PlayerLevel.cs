/*
 * Shows the player's level once on start, scaled from a 960x640 layout to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerLevel : MonoBehaviour
{
	public virtual void Start()
	{
		this.guiText.text = PlayerProgress.PlayerLevel.ToString();
		// Offset 480 on a 1920-wide screen: 960/480=2, then 1920/2=960.
		float scaleX = 960f / this.guiText.pixelOffset.x;
		float scaleY = 640f / this.guiText.pixelOffset.y;
		this.guiText.pixelOffset = new Vector2(Screen.width / scaleX, Screen.height / scaleY);
		this.guiText.fontSize = Screen.width / 60;
	}
}
