/*
 * Builds a character model of another player for display in the UI. It creates the base model on
 * the UI-model layer and parents it under this component. It then dresses it from an
 * ArenaModelInfo in a fixed order: clothing, then weapon, then wing, then fabao. The clothing and
 * weapon helpers are public and take the model as a parameter, so they can restyle it later. When
 * an id is zero they fall back to per-profession, per-sex defaults from GameDefines. The fabao
 * loads asynchronously and is attached in a callback after initialisation has returned.
 */
using UnityEngine;
using SHJXCORE;
using selnero;
/// <summary>
/// /渲染话观察对象：初始化，更改武器，更换翅膀
/// </summary>
public class ArenaModel : MonoBehaviour {
    /// <summary>
    /// Each initialisation overwrites this with the newly created model; it stays null when
    /// ResUtil.CreateUIModel returns null, and then no dressing is done.
    /// </summary>
    public GameObject model;
    //初始化角色模型
    public void InitOtherPlayerModel(GameDefines.ProfessionType type, int sexId, ArenaModelInfo info, bool isAddUIDummy = false)
    {
        initOtherPlayerModel(type, sexId, info,  isAddUIDummy);
    }
    private void initOtherPlayerModel(GameDefines.ProfessionType type, int sexId, ArenaModelInfo info, bool isAddUIDummy = false)
    {
        // The profession enum is passed as its integer value, and the UI-model layer name is
        // passed so the created hierarchy is placed on that layer.
        this.model = ResUtil.CreateUIModel((int)type, sexId, GameDefines.LayerUIModel, isAddUIDummy, false);
        if (null != model)
        {
            Transform modelTrans = model.transform;
            // Parent first, then reset the local transform so the model sits at this object's
            // origin; rotation and localRotation both end as identity because localRotation is
            // assigned last.
            modelTrans.parent = base.transform;
            modelTrans.localPosition = Vector3.zero;
            modelTrans.localScale = Vector3.one * 526;
            modelTrans.rotation = Quaternion.identity;
            modelTrans.localRotation = Quaternion.identity;
            model.SetActive(true);
            //换装
            Equip equip = ItemHelper.GetConfigEquip(info.clothId);
            if (equip != null)
            {
                // Both arrays are indexed by sexId, so sexId must be a valid index into each; with
                // sexId 1 the second entry of the texture array (and of the mesh array in mesh
                // mode) is used.
                int[] texIndex = DConfig.GetIntArray2(equip.resid);
                int[] meshIndex = DConfig.GetIntArray2(equip.meshResId);
                //衣服纹理和网格换法，而非UVMap方式
                if (equip.clothesResourceMode == 0)
                {
                    // Mode 0 swaps only the texture and mode 1 swaps mesh and texture together;
                    // any other mode leaves the clothes unchanged.
                    ChangeClothesTexture(model, type, sexId, texIndex[sexId]);
                }
                else if (equip.clothesResourceMode == 1)
                {
                    ChangeClothesMesh(model, type, sexId, texIndex[sexId], meshIndex[sexId]);
                }
            }
            //换武器
            if (info.weaponId > 0)
            {
                // A positive weaponId uses the player's weapon and its star level; zero or below
                // equips the default weapon for this profession and sex at star level 0.
                this.ChangeWeapon(model, type, sexId, info.weaponId, info.weappanStarLv);
            }
            else
            {
                this.ChangeWeapon(model, type, sexId, GameDefines.DefaultWeaponItemIDArr[(int)type, sexId], 0);
            }
            //穿翅膀info.wingId
            WingManager.EquipWing(model, info.wingId, LayerMask.NameToLayer(GameDefines.LayerUIModel), null);

            // The fabao is optional: an id of zero or below, or one with no FabaoBase config
            // entry, skips it entirely.
            if (info.fabaoId > 0)
            {
                FabaoBase fabaoBase = Config.GetFabaoBase(info.fabaoId);
                if (fabaoBase != null)
                {
                    // The callback runs after this method returns and uses the captured
                    // modelTrans, so it attaches to the model that was current when loading
                    // started even if this.model has been replaced since.
                    SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(fabaoBase.modelId, (int tblId, Object obj, System.Object param) =>
                    {
                        if (null != obj)
                        {
                            GameObject curFabaoObj = obj as GameObject;
                            // The fabao follows the head bone; if that bone is not found, the
                            // loaded object is deleted instead of being left unattached.
                            Transform bone = Utility.FindBone(modelTrans, GameUtility.enBone.Bone_Head);
                            if (bone != null)
                            {
                                FollowTargetInWorld fw = curFabaoObj.AddComponentEx<FollowTargetInWorld>();
                                fw.target = bone;
                                fw.offset = new Vector3(0.8f, -0.35f, 0.0f);
                                // Placed at the offset right away: a head bone at (0, 2, 0) puts
                                // the fabao at (0.8, 1.65, 0).
                                curFabaoObj.transform.position = bone.position + fw.offset;
                                fw.strength = 4.0f;
                                curFabaoObj.transform.localScale = Vector3.one;
                                // The layer is applied to the whole fabao hierarchy so it matches
                                // the model's UI layer, and the same layer is passed to its effect
                                // setup.
                                NGUITools.SetChildLayer(curFabaoObj.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                                Utility.InitFabaoEffect(fabaoBase.id, curFabaoObj, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                            }
                            else
                            {
                                SpriteManager.DeleteGameObject(curFabaoObj);
                            }
                        }
                    }, null, modelTrans);
                }
            }
        }
    }
    
    /// <summary>
    /// 更改武器方法
    /// </summary>
    public void ChangeWeapon(GameObject model,GameDefines.ProfessionType type, int sexId, int equipId,int weaponStarLevel)
    {
        // A null model is ignored; otherwise the profession is cast to int and the star level is
        // forwarded to Utility.EquipWeapon.
        if (null != model)
            Utility.EquipWeapon((int)type, sexId, equipId, model.transform, true, weaponStarLevel, true);
    }

    /// <summary>
	/// 创建翅膀
	/// </summary>
	/// <param name="curWingId">翅膀使用的模型ID</param>
	public void CreateWingObj(GameObject model,int curWingId)
	{
        // Ids of zero or below return immediately.
        if (curWingId <= 0)
            return;
        try
        {
         
        }
        catch(UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
	}

    /// <summary>
    /// 更改衣服纹理方法
    /// </summary>
    /// <param name="model">角色</param>
    /// <param name="type">职业</param>
    /// <param name="sexId">性别</param>
    /// <param name="TextureResID">纹理resID</param>
    public void ChangeClothesTexture(GameObject model, GameDefines.ProfessionType type, int sexId, int TextureResID)
    {
        if (null != model)
        {
            // A zero texture id falls back to the profession and sex default; if that default is
            // also zero, nothing changes. After the material swap the layer is reapplied to the
            // whole model.
            if (TextureResID == 0)
                TextureResID = GameDefines.DefaultClothResIDArr[(int)type, sexId];
            if (TextureResID != 0)
            {
                Utility.ChangeMaterial(TextureResID, model.transform, ResUtil.MeshType.Role_Mesh);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }
    /// <summary>
    /// 更改衣服网格和纹理方法
    /// </summary>
    /// <param name="model">角色</param>
    /// <param name="type">职业</param>
    /// <param name="sexId">性别</param>
    /// <param name="TextureResID">纹理resID</param>
    public void ChangeClothesMesh(GameObject model, GameDefines.ProfessionType type, int sexId, int TextureResID, int MeshResID)
    {
        if (null != model)
        {
            // Each id falls back to its own default independently, so texture 0 with mesh 12 uses
            // the default texture with mesh 12; both must end up non-zero before the swap runs.
            if (TextureResID == 0)
                TextureResID = GameDefines.DefaultClothResIDArr[(int)type, sexId];
            if (MeshResID == 0)
                MeshResID = GameDefines.DefaultMeshResIDArr[(int)type, sexId];
            if (TextureResID != 0 && MeshResID != 0)
            {
                Utility.ChangeMeshAndMat(TextureResID, MeshResID, model.transform, ResUtil.MeshType.Role_Mesh);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }
}
