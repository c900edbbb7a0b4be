/*
 * Fires a pooled bullet from one of five named spawn points, chosen at random, every fifth physics
 * step.
 */
using UnityEngine;

using PathologicalGames;

[System.Serializable]
public class TruckSpawnBullets : MonoBehaviour
{
	public Transform EnemyBullets;
	private int RandomSpawn;
	private int Timer;
	
	public void FixedUpdate()
	{
		Timer++;
		// Timer runs from 1 to 5 and then resets, so with Unity's default 0.02 s fixed step this
		// fires 10 times a second.
		if (Timer > 4)
		{
			Timer = 0;
			// Int Random.Range excludes 6, so each value from 1 to 5 maps to one spawn point and
			// every tick spawns exactly one bullet.
			RandomSpawn = Random.Range (1, 6);
			if (RandomSpawn == 1)
			{
				PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnDown").transform.position, transform.Find("SpawnDown").transform.rotation);
			}
			if (RandomSpawn == 2)
			{
				PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnUp").transform.position, transform.Find("SpawnUp").transform.rotation);
			}
			if (RandomSpawn == 3)
			{
				PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnLeft").transform.position, transform.Find("SpawnLeft").transform.rotation);
			}
			if (RandomSpawn == 4)
			{
				PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnRight").transform.position, transform.Find("SpawnRight").transform.rotation);
			}
			if (RandomSpawn == 5)
			{
				PoolManager.Pools["Projectiles"].Spawn(EnemyBullets, transform.Find("SpawnForward").transform.position, transform.Find("SpawnForward").transform.rotation);
			}
		}
	}
	
	public void Main()
	{
	}
}
