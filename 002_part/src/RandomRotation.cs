/*
 * Sets a random whole-degree yaw from 0 to 359 at start, keeping the x and z angles.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour {

// Use this for initialization
public void Start () {
	
int RandomAxis;	
RandomAxis = Random.Range (0,360);

	
var euler = transform.eulerAngles;
	euler.y = RandomAxis ;
transform.eulerAngles = euler;
	
	
	
	}
}
