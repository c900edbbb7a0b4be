/*
 * Keeps the screen awake and quits the app when Escape is pressed.
 */
using UnityEngine;

public class AndroidBackKey : MonoBehaviour 
{
	public void Start ()
	{
		Screen.sleepTimeout = -1;	// Disable sleep mode
	}
	
	public void Update ()
		{
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		}
	}
