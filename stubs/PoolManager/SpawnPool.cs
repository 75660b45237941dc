// Stand-in for PoolManager's SpawnPool (Path-o-logical Games, namespace PathologicalGames), written from the
// game's calls: instances of each registered prefab are kept under the pool, handed out active by Spawn and
// taken back inactive by Despawn; despawned ones above a prefab pool's cullAbove are destroyed.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        // Spawned instances take the pool's layer.
        public bool matchPoolLayer;

        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

        // Every instance of this pool that is spawned now.
        public List<Transform> _spawned = new List<Transform>();

        List<PrefabPool> prefabPools = new List<PrefabPool>();

        public PrefabPool GetPrefabPool(GameObject prefab)
        {
            return prefabPools.Find(p => p.prefab == prefab.transform);
        }

        // Registers the prefab pool (once) and fills it up to its preloadAmount with despawned instances.
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (!prefabPools.Contains(prefabPool))
                prefabPools.Add(prefabPool);
            while (prefabPool.spawned.Count + prefabPool.despawned.Count < prefabPool.preloadAmount)
            {
                Transform inst = NewInstance(prefabPool);
                inst.gameObject.SetActive(false);
                prefabPool.despawned.Add(inst);
            }
        }

        // Spawns from the prefab pool whose prefab has this name; null when there is none.
        public Transform Spawn(string prefabName)
        {
            PrefabPool prefabPool = prefabPools.Find(p => p.prefab.name == prefabName);
            return prefabPool == null ? null : Spawn(prefabPool);
        }

        public Transform Spawn(GameObject prefab)
        {
            PrefabPool prefabPool = GetPrefabPool(prefab);
            if (prefabPool == null)
            {
                prefabPool = new PrefabPool(prefab.transform);
                CreatePrefabPool(prefabPool);
            }
            return Spawn(prefabPool);
        }

        Transform Spawn(PrefabPool prefabPool)
        {
            Transform inst;
            // An instance destroyed while despawned is no longer the pool's.
            prefabPool.despawned.RemoveAll(t => t == null);
            if (prefabPool.despawned.Count > 0)
            {
                inst = prefabPool.despawned[0];
                prefabPool.despawned.RemoveAt(0);
            }
            else
            {
                inst = NewInstance(prefabPool);
            }
            prefabPool.spawned.Add(inst);
            _spawned.Add(inst);
            inst.gameObject.SetActive(true);
            return inst;
        }

        Transform NewInstance(PrefabPool prefabPool)
        {
            GameObject go = Instantiate(prefabPool.prefab.gameObject);
            go.transform.parent = transform;
            if (matchPoolLayer)
                go.layer = gameObject.layer;
            return go.transform;
        }

        public void Despawn(Transform instance)
        {
            Despawn(instance, transform);
        }

        // Takes an instance of this pool back, deactivated, under the given parent.
        public void Despawn(Transform instance, Transform parent)
        {
            PrefabPool prefabPool = prefabPools.Find(p => p.spawned.Contains(instance));
            if (prefabPool == null)
                return;
            prefabPool.spawned.Remove(instance);
            _spawned.Remove(instance);
            instance.gameObject.SetActive(false);
            instance.parent = parent;
            prefabPool.despawned.Add(instance);

            while (prefabPool.cullDespawned && prefabPool.despawned.Count > 0 &&
                   prefabPool.spawned.Count + prefabPool.despawned.Count > prefabPool.cullAbove)
            {
                Transform culled = prefabPool.despawned[0];
                prefabPool.despawned.RemoveAt(0);
                Destroy(culled.gameObject);
            }
        }
    }
}
