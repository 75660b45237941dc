/*
 * Prepares pooled objects so that destroying them does not lose the pooled instance. Effect slots
 * get a new wrapper GameObject that parents the effect and carries this component. When the
 * wrapper is destroyed, OnDestroy moves the effect back to its recorded parent and despawns it
 * into the pool for that slot. Role slots instead get a SpawnMan tagged with the slot id and are
 * returned unwrapped.
 */
using UnityEngine;
using PathologicalGames;

public class WrapTransfrom : MonoBehaviour 
{
    /// <summary>
    /// 池内对象
    /// </summary>
    protected Transform effectTrans;

    /// <summary>
    /// 原始父结点
    /// </summary>
    protected Transform oriParent;

    /// <summary>
    /// 特效池
    /// </summary>
    protected SpawnPool _SP;

    void OnDestroy()
    {
        try
        {
            if (effectTrans != null)
            {
                // Reparenting first moves the effect out of the wrapper's hierarchy before the
                // wrapper goes, and any exception raised here is swallowed.
                effectTrans.parent = oriParent;
                if (_SP)
                {
                    _SP.Despawn(effectTrans);
                }
            }
        }
        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// 如果对象只是简单的移动，只要绑定这个脚本，即可做到对象销毁后，池重用该对象
    /// </summary>
    public static GameObject CreateWrapper(GameObject MainObj, int PoolSlot)
    {
        switch ((GamePool.PoolSlot)PoolSlot)
        {
            case GamePool.PoolSlot.PS_EffectCommon:
            case GamePool.PoolSlot.PS_EffectRare:
                GameObject Wrap = CreateTransromWrap(MainObj, PoolSlot);
                
                // 在加载到机体时，即初始化影响效果，不然在隐藏时仍会影响其它效果
                // 解决特效死亡后，仍可在别的地方反应的问题
                var rtx = MainObj.GetComponent<EffectRunTime>();
                if (rtx == null)
                {
                    // Added only if absent, so repeated wrapping does not stack components.
                    MainObj.AddComponent<EffectRunTime>();
                }
                
                return Wrap;

            case GamePool.PoolSlot.PS_RoleCommon:
            case GamePool.PoolSlot.PS_RoleRare:
                var sm = MainObj.GetComponent<SpawnMan>();
                if (null == sm)
                {
                    sm = MainObj.AddComponent<SpawnMan>();
                }
                sm.PoolSlotID = PoolSlot;
                return MainObj;

            // Other slots are returned untouched.
            default:
                return MainObj;
        }
    }

    // 修正池内对象死亡销毁后，池再重用该对象，但该对象为空的问题
    public static GameObject CreateTransromWrap(GameObject MainObj, int PoolSlot)
    {
        var warpObj = new GameObject(MainObj.name);
        var wrap = warpObj.AddComponent<WrapTransfrom>();
        // The parent is recorded before the effect is moved under the wrapper, since OnDestroy
        // restores it.
        wrap.oriParent = MainObj.transform.parent;

        MainObj.transform.parent = warpObj.transform;
        wrap.effectTrans = MainObj.transform;
        wrap._SP = GamePool.GetMe().GetPool(PoolSlot);

        // 位置和方向的都恢复，不然有闪烁问题
        MainObj.transform.localPosition = Vector3.zero;
        MainObj.transform.localScale = Vector3.one;
        MainObj.transform.localRotation = Quaternion.identity;


        return warpObj;
    }
}
