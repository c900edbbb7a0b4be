/*
 * Moves named enemies forward each frame at PlaneController.RegularSpeed: the truck and copter at
 * an eighth while kinematic, the MiG at full.
 */
using UnityEngine;

public class MoveFoward : MonoBehaviour {

public void Update () {
	
	if(gameObject.name=="ArmyTruck(Clone)" && rigidbody.isKinematic)
	transform.Translate( Vector3.forward * Time.deltaTime * PlaneController.RegularSpeed/8 )	;
	
	
// The copter checks its TransportCopter child, whose rigidbody EnemyPhysics turns non-kinematic on
// a wreck.
if(gameObject.name=="TransportCopter(Clone)" && transform.Find("TransportCopter").rigidbody.isKinematic)
	transform.Translate( Vector3.forward * Time.deltaTime * PlaneController.RegularSpeed/8 )	;
	
if(gameObject.name=="Enemy_Migg29(Clone)")
transform.Translate( Vector3.forward * Time.deltaTime * PlaneController.RegularSpeed )	;

	
	}
}
