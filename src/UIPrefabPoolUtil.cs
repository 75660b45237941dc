/*
 * Lazily created singleton around pool 5 of GamePool, used for pooled UI prefabs. PreLoadResource
 * is a coroutine that loads each prefab listed in preLoadDic and registers it with the pool, one
 * per frame. GetUIObjByName spawns an instance and attaches it under a parent. DespawnUIObj
 * returns an instance to the pool. Clean returns every spawned instance and clears the name-board
 * reference that PersonControl holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class UIPrefabPoolUtil
{
    private static UIPrefabPoolUtil instance;
    
    /// <summary>
    /// Maps a Resources path to a count. The count is passed as both numeric arguments after the
    /// prefab in AddPrefabPool.
    /// </summary>
    public Dictionary<string, int> preLoadDic = new Dictionary<string, int>()
    {
        {"UI/Main/NameBoard/NameBoardPanel", 150},
    };

    /// <summary>
    /// Set only after the whole preload loop has finished. Any later call to PreLoadResource then
    /// exits at once.
    /// </summary>
    private bool bLoaded = false;
	
	public static string NameBoard = "NameBoardPanel";

    private UIPrefabPoolUtil()
    {
        bLoaded = false;
    }

    public static UIPrefabPoolUtil Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UIPrefabPoolUtil();
            }
            return instance;
        }
    }

    /// <summary>
    /// 预加载
    /// </summary>
    /// <returns>The resource.</returns>
    public IEnumerator PreLoadResource()
    {
        if (bLoaded) {
            yield break;
        }
		// One WaitForEndOfFrame instance is reused for every yield, so each prefab is loaded and
		// registered on a separate frame.
		WaitForEndOfFrame wait4EndOfFrame = new WaitForEndOfFrame();
        foreach (var item in preLoadDic)
        {
            GameObject prefab = Resources.Load(item.Key) as GameObject;
            GamePool.GetMe().AddPrefabPool(5, prefab, item.Value, item.Value);
			yield return wait4EndOfFrame;
        }
        bLoaded = true;
    }

    /// <summary>
    /// 从池里获取UIPrefab游戏对象
    /// </summary>
    /// <param name="name">Name.</param>
    public GameObject GetUIObjByName(string name, GameObject parent)
    {
        GameObject obj = null;
        int poolIndex = 5;
        // Pool index 5 must match the index that PreLoadResource passed to AddPrefabPool.
        SpawnPool pool = GamePool.GetMe().GetPool(poolIndex);
        if (null != pool)
        {
            SpawnPool poolTemp = pool;
            // The pool is looked up by name here, whereas preLoadDic is keyed by Resources path.
            obj = poolTemp.Spawn(name).gameObject;
            Transform tran = obj.transform;
            // Position, rotation and scale are reset locally, so the spawned object sits at its
            // parent's origin.
            tran.parent = parent.transform;
            tran.localPosition = Vector3.zero;
            tran.localRotation = Quaternion.identity;
            tran.localScale = Vector3.one;
        }
        return obj;
    }

    /// <summary>
    /// 回收UIPrefab到池里
    /// </summary>
    /// <param name="obj">Object.</param>
    public void DespawnUIObj(Transform obj)
    {
        int poolIndex = 5;
        SpawnPool pool = GamePool.GetMe().GetPool(poolIndex);
        // Only transforms that the pool currently tracks as spawned are despawned. A null object,
        // a foreign object or an already-despawned object is ignored.
        if (obj != null && null != pool && pool._spawned.Contains(obj.transform))
        {
            pool.Despawn(obj.transform, pool.transform);
        }
    }

    /// <summary>
    /// Clean all instance.
    /// </summary>
    public void Clean()
    {
        //清空池里所有实例化的对象
        int poolIndex = 5;
        SpawnPool pool = GamePool.GetMe().GetPool(poolIndex);
        if (null != pool)
        {
            // Iterates over a copy, because each despawn changes the pool's spawned list.
            List<Transform> list = new List<Transform>(pool._spawned);
            for (int i = 0; i < list.Count; i++ )
            {
                DespawnUIObj(list[i]);
            }
            //------------------清除池中的特殊一些数据--------------------
            if (null != PersonControl.Instance)
            {
                // The cached name-board object is dropped together with the despawned instances.
                PersonControl.Instance.nameBoardObj = null;
            }
        }
    }
}
