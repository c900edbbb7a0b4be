/*
 * Moves backward two units per second until the SmoothCamera camera is enabled.
 */
using UnityEngine;

public class IntroCamera : MonoBehaviour {
	
	public void Start () {
	}

	public void Update () {
		if (GameObject.Find("SmoothCamera").camera.enabled == false)
			transform.Translate(Vector3.back * Time.deltaTime * 2);
	}
}
