/*
 * Moves a pooled projectile forward at 100 units per second until the Projectiles pool reclaims it
 * four seconds after spawning.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyBullets : MonoBehaviour
{
	public Transform BulletImpact;
	public virtual void OnSpawned () {
		PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform, 4f);
	}
	
	public virtual void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime * 100);
	}
	
	public virtual void OnTriggerEnter ( Collider other  ){
		// The else binds to the inner if, so on a Buildings hit an impact spawns unless the
		// Playstation-and-active check passes, and other tags do nothing.
		if (other.gameObject.tag == "Buildings") if (Splash.IsPlaystation == true && gameObject.activeSelf == true) PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform);
		else PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(BulletImpact, transform.position, transform.rotation);
	}
}
