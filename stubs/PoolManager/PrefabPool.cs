// Stand-in for PoolManager's PrefabPool (namespace PathologicalGames): one prefab's settings and instances
// in a SpawnPool (see SpawnPool.cs).
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class PrefabPool
    {
        public Transform prefab;

        // Instances made when the pool is created.
        public int preloadAmount = 1;

        // With cullDespawned, despawned instances are destroyed while the prefab has more than cullAbove.
        public bool cullDespawned;
        public int cullAbove = 50;

        internal List<Transform> spawned = new List<Transform>();
        internal List<Transform> despawned = new List<Transform>();

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }
    }
}
