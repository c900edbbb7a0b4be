/*
 * Yaws the object at start to face the SpawnArmoredVehicule/Aim point of
 * TriggerNextBlock.TheCurrentBlock.
 */
using UnityEngine;

public class Armored_Vehicle_Aim : MonoBehaviour {

// Use this for initialization
public void  Start (){
	
	Vector3 TheNewPosition = TriggerNextBlock.TheCurrentBlock.transform.Find("SpawnArmoredVehicule/Aim").position;
	// Copying the object's own height onto the target keeps the look direction level, so only yaw
	// changes.
	TheNewPosition.y = transform.position.y;
	Quaternion TheNewRotation = Quaternion.LookRotation(TheNewPosition - transform.position, Vector3.up);
	
	transform.rotation = TheNewRotation;
	
	}


	}
