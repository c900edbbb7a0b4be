/*
 * Drives a soldier that plays one random shooting animation at a random speed. Every eighth
 * physics step, it fires a pooled bullet from one of five named spawn points chosen at random.
 */
using UnityEngine;

using PathologicalGames;

[System.Serializable]
public class SoldierSpawnBullets : MonoBehaviour
{
	public Transform EnemyBullets;
	private int RandomSpawn;
	private int Timer;
	private float RandomSpeed;
	private float RandomAnimation;
	
	public void Start()
	{
		// Each soldier plays its animation states at a random speed from 1 to 2.
		RandomSpeed = Random.Range (1.0f, 2.0f);
		foreach (AnimationState animationState  in animation)
		{
			animationState.speed = RandomSpeed;
		}
		// RandomAnimation is a float, but Random.Range(1, 5) uses the int overload and gives 1 to
		// 4, so each of the four clips has a match.
		RandomAnimation = Random.Range (1, 5);
		if (RandomAnimation == 1)
		{animation.Play ("ShootingRound");}
		if (RandomAnimation == 2)
		{animation.Play ("ShootingHorizontal");}
		if (RandomAnimation == 3)
		{animation.Play ("ShootingZigZag");}
		if (RandomAnimation == 4)
		{animation.Play ("ShootingVertical");}
	}
	
	public void FixedUpdate()
	{
		Timer++;
		// Timer climbs to 8 before it resets, so a bullet spawns once every 8 FixedUpdate calls.
		if (Timer > 7)
		{
			Timer = 0;
			// The int range 1 to 5 covers exactly the five spawn points, so every firing tick
			// spawns one bullet.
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
