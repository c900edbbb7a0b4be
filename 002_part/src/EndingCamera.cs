using UnityEngine;

public class EndingCamera : MonoBehaviour {
	
	public void Update () {
		bool a = true;
		// Moves back 2 units per second while EndingCamera is enabled.
		if (GameObject.Find("EndingCamera").camera.enabled == a)
			transform.Translate(Vector3.back * Time.deltaTime * 2);
	}
}
