/*
 * Moves backward two units per second while EndingCamera's camera is enabled.
 */
using UnityEngine;

public class EndingCamera : MonoBehaviour {
	
	public void Update () {
		if (GameObject.Find("EndingCamera").camera.enabled)
			transform.Translate(Vector3.back * Time.deltaTime * 2);
	}
}
