/*
 * While EndingCamera's camera is enabled, moves ArmyTruck1, ArmyTruck2 and Tank1 forward at 5, 6
 * and 7 units per second until the static StopMoving is set, and moves TransportCopter1 at 10
 * throughout; Start clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class Cargo : MonoBehaviour
{
	[System.NonSerialized]
	public static bool StopMoving;
	
	public virtual void Start () 
	{
		StopMoving = false;
	}
	
	public virtual void Update () 
	{
		if(GameObject.Find ("EndingCamera").camera.enabled == true)
		{
			if(StopMoving == false)
			{
				GameObject.Find ("ArmyTruck1").transform.Translate(Vector3.forward * Time.deltaTime * 5);
				GameObject.Find ("ArmyTruck2").transform.Translate(Vector3.forward * Time.deltaTime * 6);
				GameObject.Find ("Tank1").transform.Translate(Vector3.forward * Time.deltaTime * 7);
			}
			GameObject.Find("TransportCopter1").transform.Translate(Vector3.forward * Time.deltaTime * 10);
		}
	}
}
