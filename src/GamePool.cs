/*
 * Keeps one persistent pool manager whose _Pools array holds, per PoolSlot, a PathologicalGames
 * SpawnPool built lazily on a child object. GetMe or Start must register the instance first, since
 * GetPool parents each slot under the shared object; AddPrefabPool then registers prefabs in a
 * slot. CleanAll drops every pool, Clean drops only some, and PreLoadResource feeds a preload
 * table to ResourceManager over several frames.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SHJXCORE;
using PathologicalGames;

public class GamePool : MonoBehaviour
{
    /// <summary>
    /// Values index _Pools: 0 and PS_count (7) are never built, so only slots 1 to 6 hold pools.
    /// </summary>
    public enum PoolSlot : int
    {
        PS_Invalid = 0,
        PS_EffectCommon,
        PS_EffectRare,
        PS_RoleCommon,
        PS_RoleRare,
        PS_UICommon,
        PS_Sequence,
        PS_count
    }

    private const string s_GamePoolObjName = "_GamePool";

    private static GameObject s_GamePoolObj = null;
    private static GamePool s_Me = null;

    private SpawnPool[] _Pools = null;

    void Start()
    {
        // Only the first instance registers; later ones are never returned by GetMe and keep a
        // null slot array.
        if (s_Me == null)
        {
            s_GamePoolObj = gameObject;
            DontDestroyOnLoad(this);
            s_Me = this;
            CreatePool();
        }
        transform.localPosition = new Vector3(0, 6, 0);
    }

    static void CreatePool()
    {
        // Builds PS_count null entries once; s_Me must already be set.
        if (s_Me._Pools == null)
        {
            List<SpawnPool> pools = new List<SpawnPool>();
            for (int i = 0; i < (int)PoolSlot.PS_count; ++i)
                pools.Add(null);
            s_Me._Pools = pools.ToArray();
        }
    }

    public static GamePool GetMe()
    {
        if (null == s_Me)
        {
            s_GamePoolObj = GameObject.Find(s_GamePoolObjName);
            if (null == s_GamePoolObj)
            {
                s_GamePoolObj = new GameObject(s_GamePoolObjName);
            }
            DontDestroyOnLoad(s_GamePoolObj);
            s_Me = s_GamePoolObj.AddComponentEx<GamePool>();
            CreatePool();
        }

        return s_Me;
    }

    public SpawnPool GetPool(int SlotID)
    {
        // Rejects 0, negatives and anything from PS_count up with null.
        if ((int)PoolSlot.PS_Invalid >= SlotID || (int)PoolSlot.PS_count <= SlotID)
            return null;

        if (null == _Pools[SlotID])
        {
            PoolSlot slot = (PoolSlot)SlotID;
            // Slot 5 gives the child "Pool_PS_UICommon", looked up under _GamePool first so a
            // leftover object is reused.
            string poolName = "Pool_" + slot.ToString();
            string sObjName = s_GamePoolObjName + "/" + poolName;
            GameObject obj = GameObject.Find(sObjName);
            if (null == obj)
            {
                obj = new GameObject(poolName);
            }
            obj.transform.parent = s_GamePoolObj.transform;
            obj.transform.localPosition = Vector3.zero;

            _Pools[SlotID] = obj.AddComponentEx<SpawnPool>();
            switch (slot)
            {
                case PoolSlot.PS_Invalid:
                    break;
                case PoolSlot.PS_EffectCommon:
                    break;
                case PoolSlot.PS_EffectRare:
                    break;
                case PoolSlot.PS_RoleCommon:
                    break;
                case PoolSlot.PS_RoleRare:
                    break;
                // Only the UI slot gets a UIPanel, the NGUI layer and matchPoolLayer.
                case PoolSlot.PS_UICommon:
                    {
                        obj.AddComponentEx<UIPanel>();
                        obj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
                        _Pools[SlotID].matchPoolLayer = true;
                    }
                    break;
                default:
                    break;
            }
        }
        return _Pools[SlotID];
    }

    public void AddPrefabPool(int slotID, GameObject prefab, int preLoadNum = 1, int limitNum = 2)
    {
        // A null prefab or a rejected slot is ignored.
        if (null == prefab)
            return;
        SpawnPool pool = GetPool(slotID);
        if (null == pool)
            return;

        PrefabPool prefabPool = pool.GetPrefabPool(prefab);
        if (null == prefabPool)
        {
            // A new entry preloads preLoadNum instances and culls despawned ones above limitNum.
            prefabPool = new PrefabPool(prefab.transform);
            prefabPool.preloadAmount = preLoadNum;
            prefabPool.cullDespawned = true;
            prefabPool.cullAbove = limitNum;
            pool._perPrefabPoolOptions.Add(prefabPool);

            pool.CreatePrefabPool(prefabPool);
        }
        else//as the previous setting operation is redundant,only update these value to what we need best
        {
            // Limits only grow: an existing 3 preload / 5 cull entry called with 1 and 8 becomes 3
            // and 8.
            prefabPool.preloadAmount = Mathf.Max(prefabPool.preloadAmount, preLoadNum);
            prefabPool.cullDespawned = true;
            prefabPool.cullAbove = Mathf.Max(prefabPool.cullAbove, limitNum);
            pool.CreatePrefabPool(prefabPool);
        }

    }

    void OnDestroy()
    {
        CleanAll();
    }
    public void OnApplicationQuit()
    {
        CleanAll();
    }

    /// <summary>
    /// Nulling each slot lets the next GetPool build a fresh SpawnPool there.
    /// </summary>
    public void CleanAll()
    {
        if (_Pools == null)
            return;
        for (int i = 0; i < _Pools.Length; ++i)
        {
            if (null == _Pools[i])
                continue;
            GameObject.DestroyImmediate(_Pools[i]);
            _Pools[i] = null;
        }
    }

    public void Clean()
    {
        for (int i = 0; i < _Pools.Length; ++i)
        {
            if (null == _Pools[i])
                continue;
            PoolSlot slot = (PoolSlot)i;
            // Common and UI pools survive; only these three slots are destroyed.
            switch (slot)
            {
                case PoolSlot.PS_EffectRare:
                case PoolSlot.PS_RoleRare:
                case PoolSlot.PS_Sequence:
                    GameObject.DestroyImmediate(_Pools[i]);
                    _Pools[i] = null;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Coroutine; exits without loading when preload is off, the id has no table, or enable is 0.
    /// </summary>
    public IEnumerator PreLoadResource(int id, int slot = 0)
    {
        if (!SysConfig.enablePreload)
        {
            yield break;
        }
        PreLoad table = Config.GetPreLoad(id);
        if (table == null)
        {
            yield break;
        }
        if (0 == table.enable)
        {
            yield break;
        }
        int loadMinNum = 20;
        int lastLoad = 0;
        string tempString = string.Empty;
        // Entries are "id,count" pairs separated by ';'; entries with fewer than two fields or
        // non-numeric values are skipped.
        string[] items = table.section.Split(';');
        string[] item = null;
        for (int i = 0; i < items.Length; i++)
        {
            tempString = items[i];
            if (string.IsNullOrEmpty(tempString))
            {
                continue;
            }
            item = tempString.Split(',');
            if (2 <= item.Length)
            {
                int resId = 0;
                int resNum = 0;
                if (int.TryParse(item[0], out resId) && int.TryParse(item[1], out resNum))
                {
                    // The count is scaled, truncated, then raised to at least 1: factor 0.5 turns
                    // 3 into 1, factor 0.1 turns 5 into 1.
                    resNum = Mathf.Max((int)(table.factor * resNum), 1);
                    ResourceManager.Instance.PreLoadResource(resId, resNum, resNum, slot);
                    lastLoad += resNum;
                    // Yields a frame once the total reaches 20, e.g. counts 8, 8, 8 yield after
                    // the third; the overshoot is dropped when the total resets.
                    if (lastLoad >= loadMinNum)
                    {
                        lastLoad = 0;
                        yield return null;
                    }
                }
            }
        }
    }
}
