/*
 * Moves pooled enemy bullets forward at 250 units per second and returns each to the Projectiles
 * pool 2 seconds after spawning. On hitting Buildings it despawns at once when
 * Splash.IsPlaystation is set, and otherwise spawns a BulletImpact.
 */
using UnityEngine;

public class Migg29Bullets : MonoBehaviour {


public Transform BulletImpact;

public void OnSpawned ()
{

		
		
		PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform ,2);

}
	
	public void FixedUpdate () {
	
	
	transform.Translate( Vector3.forward * Time.deltaTime *250 )	;
				
	
	}
	
	public void OnTriggerEnter (Collider other)
	{	
		
		if(other.gameObject.tag == "Buildings")
		{
			if(Splash.IsPlaystation==true && this.gameObject.activeSelf==true)
		    PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform );
			else
			PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(BulletImpact, transform.position, transform.rotation );
			
		}
	
	
	
	} 
    
}
