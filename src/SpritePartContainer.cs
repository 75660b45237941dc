/*
 * Holds a SpritePlayer's effect attachment points and shows or hides each one by moving its first
 * child between the default layer (shown) and the air-ball layer (hidden). The FaBao and soul
 * methods read the parent stored by Init and are gated in opposite ways on its status 32. The
 * FaBao point is left alone while that status is on, and soul points change only while it is on.
 * Ride points depend on whether PersonControl.Instance is riding, and wing and weapon points have
 * no gate.
 */
using UnityEngine;

public class SpritePartContainer
{    
    #region 成员变量
    private SpritePlayer m_pParent;

    /// <summary>
    /// The lists are filled from outside; the show methods skip null entries and points with no
    /// children, and 4 is only an initial capacity.
    /// </summary>
    public System.Collections.Generic.List<Transform> SoulEffectPoints = new System.Collections.Generic.List<Transform>(4);
    public System.Collections.Generic.List<Transform> WingEffectPoints = new System.Collections.Generic.List<Transform>();
    public System.Collections.Generic.List<Transform> RideEffectPoints = new System.Collections.Generic.List<Transform>(4);
    #endregion

    #region 外部接口
    public Transform weaponTrans;

    /// <summary>
    /// 设定容器
    /// </summary>
    /// <param name="pParent"></param>
    public void Init(SpritePlayer pParent)
    {

        m_pParent = pParent;
    }

    /// <summary>
    /// 设定法宝特效点
    /// </summary>
    /// <param name="bVisible"></param>
    public void SetFaBaoEffectShowStatus(bool bVisible)
    {
        if (null == m_pParent)
        {
            return;
        }
        // While status 32 is on, this effect keeps whatever layer it already has;
        // SetSoulEffectShowStatus handles that state instead.
        if (m_pParent.IsOnStatus(32))
        {
            return;
        }
        if(null != m_pParent.fabaoObj)
        {            
            // The effect point is looked up by bone name under the FaBao object on every call, so
            // a model without that bone is skipped.
            Transform boneRoot = Utility.FindBone(m_pParent.fabaoObj.transform, "fabaotexiaodian");
            // GetChild(0) throws when there are no children, so childCount is checked first; only
            // the first child is switched, and any others keep their layer.
            if (null != boneRoot && boneRoot.childCount >0)
            {
                Transform child = boneRoot.GetChild(0);
                if (null != child)
                {                   
                    // bVisible picks the layer name, which is resolved to an index;
                    // NGUITools.SetLayer then applies it to the child and its descendants.
                    NGUITools.SetLayer(child.gameObject, UnityEngine.LayerMask.NameToLayer(bVisible ? GameDefines.LayerDefault : GameDefines.LayerAirBall));
                }
            }
        }
    }

    /// <summary>
    /// 设定附魂特效点显影
    /// </summary>
    /// <param name="bVisible"></param>
    public void SetSoulEffectShowStatus(bool bVisible)
    {
        // Acts only while status 32 is on, the reverse of the FaBao check; m_pParent is read
        // directly here, so Init must have been called first.
        if (!m_pParent.IsOnStatus(32))
        {
            return;
        }
        if (null != SoulEffectPoints)
        {
            for (int i = 0; i < SoulEffectPoints.Count; i++)
            {
                if (null != SoulEffectPoints[i] && SoulEffectPoints[i].childCount > 0)
                {
                    Transform child = SoulEffectPoints[i].GetChild(0);
                    if (null != child)
                    {
                        NGUITools.SetLayer(child.gameObject, UnityEngine.LayerMask.NameToLayer(bVisible ? GameDefines.LayerDefault : GameDefines.LayerAirBall));
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设定翅膀特效点显影
    /// </summary>
    /// <param name="bVisible"></param>
    public void SetWingEffectShowStatus(bool bVisible)
    {
        if (null != WingEffectPoints)
        {
            for (int i = 0; i < WingEffectPoints.Count; i++)
            {
                if (null != WingEffectPoints[i] && WingEffectPoints[i].childCount > 0)
                {
                    Transform child = WingEffectPoints[i].GetChild(0);
                    if (null != child)
                    {
                        NGUITools.SetLayer(child.gameObject, UnityEngine.LayerMask.NameToLayer(bVisible ? GameDefines.LayerDefault : GameDefines.LayerAirBall));
                    }
                }
            }
        }
    }
    /// <summary>
    /// 坐骑特效显影
    /// </summary>
    /// <param name="bVisible"></param>
    public void SetRideEffectShowStatus(bool bVisible)
    {
        // The gate checks the local player from PersonControl.Instance, not the parent given to
        // Init.
        if (RideManager.IsRiding(PersonControl.Instance))
        {
            if (null != RideEffectPoints)
            {
                for (int i = 0; i < RideEffectPoints.Count; i++)
                {
                    if (null != RideEffectPoints[i] && RideEffectPoints[i].childCount > 0)
                    {
                        Transform child = RideEffectPoints[i].GetChild(0);
                        if (null != child)
                        {
                            NGUITools.SetLayer(child.gameObject, UnityEngine.LayerMask.NameToLayer(bVisible ? GameDefines.LayerDefault : GameDefines.LayerAirBall));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 武器特效点显影
    /// </summary>
    /// <param name="bVisible"></param>
    public void SetWeaponEffectShowStatus(bool bVisible)
    {
        if (null != weaponTrans && weaponTrans.childCount > 0)
        {
            Transform child = weaponTrans.GetChild(0);
            if (null != child)
            {
                NGUITools.SetLayer(child.gameObject, UnityEngine.LayerMask.NameToLayer(bVisible ? GameDefines.LayerDefault : GameDefines.LayerAirBall));
            }
        }
    }
    #endregion

    #region 内部属性
    /// <summary>
    /// 装备物体
    /// </summary>
    /// <param name="ObjInstance"></param>
    /// <param name="tr"></param>
    private static void _EquipObj(GameObject ObjInstance, Transform tr)
    {
        // Reparents ObjInstance onto tr and resets its local position, rotation and scale so it
        // sits exactly on the mount point, then gives it tr's layer; nothing happens if either
        // argument is null.
        if (null != tr && null != ObjInstance)
        {
            ObjInstance.gameObject.transform.parent = tr;
            ObjInstance.transform.localPosition = Vector3.zero;
            ObjInstance.transform.localRotation = Quaternion.identity;
            ObjInstance.transform.localScale = Vector3.one;

            Utility.SetLayer(ObjInstance.transform, tr.gameObject.layer);
        }
    }
    #endregion

}
