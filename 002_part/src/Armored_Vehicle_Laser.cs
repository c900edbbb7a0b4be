/*
 * Points a laser at the current block's aim point at start. Every sixth physics step it raycasts
 * forward, stretches the beam to the hit and spawns an impact effect.
 */
using UnityEngine;

public class Armored_Vehicle_Laser : MonoBehaviour {

public Transform LaserImpact;
private int Timer = 0;

// Use this for initialization
public void Start () {
	
transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SpawnArmoredVehicule/Aim"));
	
	
	}
	
	public void  FixedUpdate () {
		
		Timer=Timer+1;
		
		// Timer counts 1 to 6 and resets at 6, so the raycast runs once every sixth FixedUpdate.
		if(Timer > 5)
		{
		Timer=0;
		
	      	RaycastHit hit;
			
			
			// The ray is tested only against layers 9, 11 and 13.
			var layerNoShootingMask = 1 << 9;
	 			layerNoShootingMask |= 1 << 11;
				layerNoShootingMask |= 1 << 13;
				
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 300, layerNoShootingMask))
			{
			var particleLaserImpact = hit.point;
			var laserRotationEffect = Quaternion.FromToRotation(Vector3.up, hit.normal);
			if(Splash.IsPlaystation==false)
			Instantiate(LaserImpact, particleLaserImpact, laserRotationEffect);
			var FireDistanceHit = hit.distance;
			
			Vector3 laserScale = transform.localScale;
			// Local z scale becomes the hit distance. On a miss the previous length stays.
			laserScale.z = FireDistanceHit;
			transform.localScale = laserScale;
			
			}
			
				}
	
	
	
	}
}
