// Stand-in for the PoolManager object pool (PathologicalGames): pools made on first use by name;
// Spawn reuses a despawned copy of the prefab or instantiates one, places and activates it and
// sends OnSpawned; Despawn deactivates it for reuse, at once or after a delay in game time.
// Not the plug-in itself.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		static SpawnPoolsDict pools = new SpawnPoolsDict();

		public static SpawnPoolsDict Pools { get { return pools; } }

		internal static void Reset() { pools = new SpawnPoolsDict(); }
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string poolName]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(poolName, out pool)) pools[poolName] = pool = new SpawnPool();
				return pool;
			}
		}
	}

	public sealed class SpawnPool
	{
		readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
		readonly List<Transform> idle = new List<Transform>();

		public Transform Spawn(GameObject prefab, Vector3 position, Quaternion rotation) { return Spawn(prefab.transform, position, rotation); }

		public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
		{
			idle.RemoveAll(t => !t);
			Transform item = idle.Find(t => prefabOf[t] == prefab);
			if (item != null)
			{
				idle.Remove(item);
				item.position = position;
				item.rotation = rotation;
				item.gameObject.SetActive(true);
			}
			else
			{
				item = ((GameObject)Object.Instantiate(prefab.gameObject, position, rotation)).transform;
				prefabOf[item] = prefab;
			}
			item.gameObject.SendMessage("OnSpawned");
			return item;
		}

		public void Despawn(Transform instance)
		{
			if (!instance || !prefabOf.ContainsKey(instance) || idle.Contains(instance)) return;
			instance.gameObject.SetActive(false);
			idle.Add(instance);
		}

		public void Despawn(Transform instance, float seconds)
		{
			Engine.timers.Add(new KeyValuePair<float, System.Action>(Time.time + seconds, () => Despawn(instance)));
		}
	}
}
