/*
 * Removes effect objects: at start after 15 seconds unless they sit under a PrefabPools root
 * (FireSFX sounds excepted). When spawned from a pool, they return to it after a delay chosen by
 * tag.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

// Use this for initialization
public void Start (){
	
	
	
	if(gameObject.tag == "2DSoundFX" && gameObject.name == "FireSFX")
	Destroy(gameObject , 15);
	else
	if(transform.root.name != "PrefabPools")
	Destroy(gameObject , 15);

	
	
	}
	
	
	
public void OnSpawned ()
{


// Tags without a match stay spawned.
if(gameObject.tag == "PlayerBulletImpact")
PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform , 1);
else
if(gameObject.tag == "BulletImpact")
PathologicalGames.PoolManager.Pools["Projectiles"].Despawn(transform , 0.3f);
else
if(gameObject.tag == "2DSoundFX")
PathologicalGames.PoolManager.Pools["Soldiers"].Despawn(transform , 15);

}
}
