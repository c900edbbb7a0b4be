/*
 * Fires enemy bullets from the Projectiles pool every fourth physics step, each from one of five
 * child spawn points picked at random.
 */
using UnityEngine;

public class Migg29SpawnBullets : MonoBehaviour {

public Transform EnemyBullets;
private int RandomSpawn;

private int Timer = 0;

public void FixedUpdate () {
		
		 
		
		Timer=Timer+1;
		
		// Timer counts 1 to 4 and resets at 4, so a bullet spawns every fourth FixedUpdate.
		if(Timer > 3)
		{
		
		Timer=0;
		// The integer Random.Range excludes 6, giving 1 to 5. Each of SpawnDown, SpawnUp,
		// SpawnLeft, SpawnRight and SpawnForward gets one chance in five. The chosen child must
		// exist, or Find returns null and the call throws.
		RandomSpawn = Random.Range(1, 6);
		
		if(RandomSpawn==1)
		PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnDown").transform.position, transform.Find("SpawnDown").transform.rotation );
		
		if(RandomSpawn==2)
		PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnUp").transform.position, transform.Find("SpawnUp").transform.rotation );
			
		if(RandomSpawn==3)
		PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnLeft").transform.position, transform.Find("SpawnLeft").transform.rotation );
			
		if(RandomSpawn==4)
		PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnRight").transform.position, transform.Find("SpawnRight").transform.rotation );
		
		if(RandomSpawn==5)
		PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnForward").transform.position, transform.Find("SpawnForward").transform.rotation );
		
		
		}
	
	}
}
