/*
 * Manages visual effects for the character transform passed to the constructor, which also looks
 * up its DummyPlayer and starts an asynchronous shadow load. Material effects from Show rows are
 * kept in two lists, one for texture effects and one for colour-matrix effects, and the last entry
 * of each list is the one applied to the DummyPlayer. The owner must call Update every frame for
 * lifetimes to count down. When an entry expires, its channel is reset to the default and the
 * newest surviving entry is re-applied. RemoveByShowId and Retrigger re-apply the newest entries,
 * and Clear resets both channels and deletes the tracked role effect objects.
 */
using UnityEngine;
using SHJXCORE;
using System.Collections.Generic;
using com.talneria;
using shjxgame;
using com.Consts;
using System;

public class EffectControl
{
    Transform player;
    Transform LeftEffectPoint;
    Transform RightEffectPoint;
    Transform EffectPoint_zuojiao;
    Transform EffectPoint_youjiao;
    Transform  AnimationEvnet;
    /// <summary>
    /// Stays null when the character has no DummyPlayer, and SetMaterialEffect then does nothing.
    /// </summary>
    DummyPlayer dummyPlayer = null;

    //角色特效
    public List<GameObject> RoleEffectObjs = new List<GameObject>();

    struct MaterialEffectParam
    {
        public Show tbl;//为了反射显示使用struct而不是class  切记
        public float lifeTime;
    }

    List<MaterialEffectParam> mMaterialList = new List<MaterialEffectParam>();
    List<MaterialEffectParam> mMaterialColorList = new List<MaterialEffectParam>();

    public EffectControl(Transform who)
    {
        player = who;
        dummyPlayer = player.GetComponent<DummyPlayer>();
        InitModelEffect();
    }

    //模型特效写死
    public void InitModelEffect()
    {
        CreateShadowEffect();
    }
    //影子特效
    public void CreateShadowEffect()
    {
		DummyPlayer dummy = player.GetComponent<DummyPlayer>();
        ResourceManager.Instance.CreateGameObjectAsync(1251, delegate(int tblId, UnityEngine.Object obj, System.Object param)
        {
            if (null != obj )
            {
                if (null != dummy)
                {
                    // Any existing shadow is destroyed immediately before the new one is attached,
                    // so each completed load replaces the previous shadow.
                    if (null != dummy.ShadowEffectObj)
                    {
                        GameObject.DestroyImmediate(dummy.ShadowEffectObj);
                    }
                    GameObject effect_node = (obj as GameObject);
                    effect_node.transform.parent = player;
                    effect_node.transform.localPosition = new Vector3(0, 0.217f, 0);
                    effect_node.transform.localScale = Vector3.one * 2.0f;
                    effect_node.layer = LayerMask.NameToLayer(GameDefines.LayerEffect);
		            
                    dummy.SetShadowEffect(effect_node);
                    // When role shadows are off, the shadow is still attached and registered; it
                    // is only hidden.
                    if (!RuntimeSettings.ShowRoleShadow)
                    {
                        dummy.ShowShadowEffect(false);
                    }
                }
                else
                {
                    // With no DummyPlayer, the loaded object is destroyed rather than left without
                    // a parent.
                    UnityEngine.Object.Destroy(obj);
                }
            }
        }, null, player.transform);
    }
    public void CreateEffectOnFoot()
    {
        // The childCount check stops repeated calls from equipping a second effect on the same
        // foot point, and a null point is skipped.
        if (null != EffectPoint_youjiao && EffectPoint_youjiao.childCount == 0)
        {
            Utility.EquipObj(GameDefines.effectOnFootResID, EffectPoint_youjiao);
        }
        if (null != EffectPoint_zuojiao && EffectPoint_zuojiao.childCount == 0)
        {
            Utility.EquipObj(GameDefines.effectOnFootResID, EffectPoint_zuojiao);
        }
    }
    public void SwitchEffectOnFoot(bool b)
    {
    }
   

    //角色特效
    public void AddEffectObj(GameObject effect)
    {
        RoleEffectObjs.Add(effect);
    }

    public void ClearEffectObj()
    {
        for (int i = 0; i < RoleEffectObjs.Count; i++)
        {
            SpriteManager.DeleteGameObject(RoleEffectObjs[i]);
        }
        RoleEffectObjs.Clear();
    }
    public void SetMaterialEffect(int ShowTblId)
    {
        SetMaterialEffect(Config.GetShow(ShowTblId));
    }

    Matrix4x4 GetMaterialMatrixColor(string idx)
    {
        int id = -1;
        // A non-numeric param leaves id at 0, because TryParse writes 0 on failure; 0 falls to the
        // default case and yields identity.
        int.TryParse(idx, out id);
        return GetMaterialMatrixColor(id);
    }

    Matrix4x4 GetMaterialMatrixColor(int idx)
    {
        // Cases 1 and 2 give rows 0 to 2 the same three weights and a zero fourth entry; for
        // example, case 1 sets each of those rows to (0.18, 0.18, 0.5, 0). Row 3 stays identity,
        // and any other id returns the identity matrix.
        Matrix4x4 mx = Matrix4x4.identity;
        switch (idx)
        {
            case 1:
                mx.m00 = 0.18f; mx.m01 = 0.18f; mx.m02 = 0.5f; mx.m03 = 0f;
                mx.m10 = 0.18f; mx.m11 = 0.18f; mx.m12 = 0.5f; mx.m13 = 0f;
                mx.m20 = 0.18f; mx.m21 = 0.18f; mx.m22 = 0.5f; mx.m23 = 0f;
                break;
            case 2:
                mx.m00 = 0.14f; mx.m01 = 0.3f; mx.m02 = 0.06f; mx.m03 = 0f;
                mx.m10 = 0.14f; mx.m11 = 0.3f; mx.m12 = 0.06f; mx.m13 = 0f;
                mx.m20 = 0.14f; mx.m21 = 0.3f; mx.m22 = 0.06f; mx.m23 = 0f;
                break;
            default:
                break;
        }
        return mx;
    }

    /// <summary>
    /// Scans from the end, removes only the last entry whose Show id matches and returns whether
    /// one was found; a null tbl removes nothing.
    /// </summary>
    bool DeleteWhenExist(ref List<MaterialEffectParam> list, ref Show tbl)
    {
        if (tbl == null)
            return false;
        for (int i = list.Count - 1; i >= 0; --i)
        {
            if (list[i].tbl.id == tbl.id)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    public void SetMaterialEffect(Show ShowTbl)
    {
        if (dummyPlayer == null || ShowTbl == null)
            return;
        MaterialEffectParam info;
        info.tbl = ShowTbl;
        // Converts milliseconds to seconds, e.g. 2500 becomes 2.5. A value of 0 or less is never
        // counted down, so that entry lasts until it is removed or cleared.
        info.lifeTime = ShowTbl.lifetime * 1.0f / 1000.0f;
        ShowBase.ShowType ty = (ShowBase.ShowType)ShowTbl.type;
        if (ty == ShowBase.ShowType.ST_Material)
        {
            // Removing an earlier entry with the same id before appending moves a re-applied
            // effect to the end of the list, which makes it the active one.
            DeleteWhenExist(ref mMaterialList, ref ShowTbl);
            mMaterialList.Add(info);
            dummyPlayer.SetMaterialTexture(ShowTbl.param);
        }
        else if (ty == ShowBase.ShowType.ST_Material_Color)
        {
            DeleteWhenExist(ref mMaterialColorList, ref ShowTbl);
            mMaterialColorList.Add(info);
            Matrix4x4 mx = GetMaterialMatrixColor(ShowTbl.param);
            dummyPlayer.SetMaterialMatrixColor(mx);
        }
        else
            return;

    }

    public void RemoveByShowId(int showId)
    {
        // Unlike DeleteWhenExist, this removes every matching entry in both lists, and it
        // re-applies the newest survivors only when something was removed.
        bool b = false;
        for (int i = mMaterialList.Count - 1; i >= 0; --i)
        {
            MaterialEffectParam t = mMaterialList[i];
            if (t.tbl.id == showId)
            {
                b = true;
                mMaterialList.RemoveAt(i);
            }
        }

        for (int i = mMaterialColorList.Count - 1; i >= 0; --i)
        {
            if (mMaterialColorList[i].tbl.id == showId)
            {
                b = true;
                mMaterialColorList.RemoveAt(i);
            }
        }

        if (b)
            Retrigger();
    }

    void UpdateMaterialEffect()
    {
        // Any exception thrown during the update is swallowed, and the rest of that frame's
        // countdown is left undone.
        try
        {
            //带贴图的过程
            bool bUpdateTexture = false;
            // Walking backwards lets RemoveAt run without skipping the next element.
            for (int i = mMaterialList.Count - 1; i >= 0; --i)
            {
                // MaterialEffectParam is a struct, so the reduced lifetime only persists because
                // the copy is written back into the list.
                MaterialEffectParam t = mMaterialList[i];
                if (t.lifeTime > 0)
                {
                    t.lifeTime -= Time.deltaTime;
                    if (t.lifeTime <= 0)
                    {
                        //delete it
                        dummyPlayer.SetMaterialTexture(string.Empty);
                        bUpdateTexture = true;
                        mMaterialList.RemoveAt(i);
                    }
                    else
                        mMaterialList[i] = t;
                }
            }

            // The channel was reset when an entry expired; this re-applies the newest remaining
            // entry. For example, with two texture effects where the newer one expires, the older
            // texture comes back.
            if (bUpdateTexture && mMaterialList.Count > 0)
            {
                MaterialEffectParam t = mMaterialList[mMaterialList.Count - 1];
                dummyPlayer.SetMaterialTexture(t.tbl.param);
            }

            //带颜色矩阵的过程
            bUpdateTexture = false;
            for (int i = mMaterialColorList.Count - 1; i >= 0; --i)
            {
                MaterialEffectParam t = mMaterialColorList[i];
                if (t.lifeTime > 0)
                {
                    t.lifeTime -= Time.deltaTime;
                    if (t.lifeTime <= 0)
                    {
                        //delete it
                        dummyPlayer.SetMaterialMatrixColor(Matrix4x4.identity);
                        bUpdateTexture = true;
                        mMaterialColorList.RemoveAt(i);
                    }
                    else
                        mMaterialColorList[i] = t;
                }
            }

            if (bUpdateTexture && mMaterialColorList.Count > 0)
            {
                MaterialEffectParam t = mMaterialColorList[mMaterialColorList.Count - 1];
                dummyPlayer.SetMaterialMatrixColor(GetMaterialMatrixColor(t.tbl.param));
            }
        }
        catch (System.Exception)
        {
        }
    }

    public void Update()
    {
        UpdateMaterialEffect();
    }

    public void Retrigger()
    {
        // Applies the newest entry of each list, or the default texture and the identity matrix
        // when a list is empty.
        if (mMaterialList.Count > 0)
        {
            MaterialEffectParam t = mMaterialList[mMaterialList.Count - 1];
            dummyPlayer.SetMaterialTexture(t.tbl.param);
        }
        else
            dummyPlayer.SetMaterialTexture(string.Empty);

            if (mMaterialColorList.Count > 0)
            {
                MaterialEffectParam t = mMaterialColorList[mMaterialColorList.Count - 1];
                dummyPlayer.SetMaterialMatrixColor(GetMaterialMatrixColor(t.tbl.param));
            }
        else
            dummyPlayer.SetMaterialMatrixColor(Matrix4x4.identity);
    }

    public void Clear()
    {
        // Resets both channels to their defaults before emptying the lists, then deletes the role
        // effect objects.
        if (dummyPlayer != null)
        {
            dummyPlayer.SetMaterialMatrixColor(Matrix4x4.identity);
            dummyPlayer.SetMaterialTexture(string.Empty);
        }
        mMaterialList.Clear();
        mMaterialColorList.Clear();
        ClearEffectObj();
    }
}
