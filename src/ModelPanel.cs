/*
 * Displays a character model inside a UI panel. InitModel builds the model for the local player
 * from PersonControl and the equipped items, and InitOtherPlayerModel builds it from a
 * SpritePlayer's fields. Both parent the model under the panel at scale 526, turn it 180 degrees
 * around Y, then apply fashion, weapon and wing. LateUpdate keeps the model on the UI model layer,
 * and the Change and wing methods swap parts on a model that already exists.
 */
using UnityEngine;
using SHJXCORE;

using selnero.ui;
using selnero;
using selnero.message;
using System;

using Mono.Data.SqliteClient;

public class ModelPanel : PanelBase
{
    public GameObject model;

    public override void Init()
    {
        base.Init();
        // Shifts the panel 250 world units down, once, at Init.
        transform.position -= Vector3.up * 250.0f;
    }

    public override void Show(bool enable)
    {
        base.Show(enable);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    /// <summary>
    /// Only the root's layer is compared. When it differs, the root and every descendant are moved
    /// to the UI model layer. A child set to another layer while the root stays on the UI layer is
    /// not corrected here.
    /// </summary>
    void LateUpdate()
    {
        if (model == null) { return; }

        if (model.layer != LayerMask.NameToLayer(GameDefines.LayerUIModel))
        {
            model.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            Transform[] childs = model.gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform child in childs)
            {
                child.gameObject.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            }
        }
    }

    public void InitModel(GameDefines.ProfessionType type, GameDefines.SexType sexType, bool addDummyPlayer = false)
    {
        try
        {
            model = ResUtil.CreateUIModel((int)type, (int)sexType, GameDefines.LayerUIModel, addDummyPlayer);
            model.transform.parent = transform;
            model.transform.localPosition = Vector3.zero;
            model.transform.localScale = Vector3.one * 526;
            model.transform.Rotate(new Vector3(0, 180, 0));
            model.SetActive(true);
            if (null != model)
            {
                FashionManager.Instance.ChangeToFashion((int)type, (int)sexType, PersonControl.Instance.fashionId, model.transform, null);

                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));

                // Slot 0 of Wear_EquipList is used as the weapon. An entry with a positive itemId
                // is shown by its templateId at the player's weapon star level. Otherwise the
                // default weapon for this profession and sex is used at star level 0.
                ItemData itemData = BagManager.Instance.Wear_EquipList[0];
                if (itemData != null && itemData.itemId > 0)
                {
                    ChangeWeapon(type, (int)sexType, itemData.templateId, PersonControl.Instance.weaponStarLevel);
                }
                else
                {
                    ChangeWeapon(type, (int)sexType, GameDefines.DefaultWeaponItemIDArr[(int)type, (int)sexType], 0);
                }

                // CurWingResId is reset before the wing is created. The wing is added only when
                // RuntimeSettings.ShowWing is on.
                CurWingResId = -1;
                if (RuntimeSettings.ShowWing)
                {
                    CreateWingObj(PersonControl.Instance.wingId);
                }
            }
        }
        catch (UnityException e)
        {
            // Only UnityException is caught and logged; other exceptions reach the caller.
            LogManager.Log(e.ToString(), LogType.error);
        }
    }

    private int CurWingResId { get; set; }

    public void SetModelState(bool bShow)
    {
        // Assumes a model has already been created; toggles its active state through NGUITools.
        NGUITools.SetActive(model.gameObject, bShow);
    }

    /// <summary>
    /// Same construction as InitModel, but driven by otherPlayer. The weapon comes from weaponId at
    /// its star level, or the default when weaponId isn't positive. The fashion comes from
    /// fashionId, and the wing is created regardless of RuntimeSettings.ShowWing.
    /// </summary>
    public void InitOtherPlayerModel(GameDefines.ProfessionType type, GameDefines.SexType sexType, SpritePlayer otherPlayer)
    {
        try
        {
            model = ResUtil.CreateUIModel((int)type, (int)sexType, GameDefines.LayerUIModel, false);
            model.transform.parent = transform;
            model.transform.localPosition = Vector3.zero;
            model.transform.localScale = Vector3.one * 526;
            model.transform.Rotate(new Vector3(0, 180, 0));
            model.SetActive(true);
            if (null != model)
            {
                if (otherPlayer.clothesId > 0)
                {
                    Equip equip = ItemHelper.GetConfigEquip(otherPlayer.clothesId);
                    if (null != equip)
                    {
                        int[] clothResIDArr = DConfig.GetIntArray2(equip.resid);
                        int[] meshResIDArr = DConfig.GetIntArray2(equip.meshResId);
                    }
                }

                FashionManager.Instance.ChangeToFashion((int)type, (int)sexType, otherPlayer.fashionId, model.transform, null);

                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));

                //武器
                if (otherPlayer.weaponId > 0)
                {
                    ChangeWeapon(type, (int)sexType, otherPlayer.weaponId, otherPlayer.weaponStarLevel);
                }
                else
                {
                    ChangeWeapon(type, (int)sexType, GameDefines.DefaultWeaponItemIDArr[(int)type, (int)sexType], 0);
                }

                CreateWingObj(otherPlayer.wingId);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// 更改武器
    /// </summary>
    /// <param name="type">Type.角色职业</param>
    /// <param name="sexId">Sex identifier.性别</param>
    /// <param name="equipId">Equip identifier.武器资源Id</param>
    /// <param name="weaponStarLevel">Weapon star level.武器升星等级</param>
    public void ChangeWeapon(GameDefines.ProfessionType type, int sexId, int equipId, int weaponStarLevel)
    {
        // Does nothing until a model exists.
        if (null != model)
        {
            Utility.EquipWeapon((int)type, sexId, equipId, model.transform, true, weaponStarLevel, true);
        }
    }

    public void CreateWingObj(int curWingId)
    {
        RefreshRoleModelWingButton();
        // The wing is attached to the model with the UI model layer, so it renders with the rest
        // of the model.
        WingManager.EquipWing(model, curWingId, LayerMask.NameToLayer(GameDefines.LayerUIModel));
    }

    //删除翅膀
    public void DeleteWingObj()
    {
        // Resets CurWingResId to -1, then immediately removes every child of the model's wing
        // bone, leaving the bone itself in place.
        CurWingResId = -1;
        RefreshRoleModelWingButton();
        Transform trans = Utility.FindBone(model.transform, GameUtility.enBone.Bone_Wing);
        Utility.DeleteObjsChildrenImmediate(trans);
    }

    public void RefreshRoleModelWingButton()
    {
    }

    public void ChangeClothesTexture(GameDefines.ProfessionType type, int sexId, int TextureResID)
    {
        if (null != model)
        {
            // A zero texture id falls back to the default for this profession and sex. If that
            // default is also zero, nothing changes.
            if (TextureResID == 0)
            {
                TextureResID = GameDefines.DefaultClothResIDArr[(int)type, sexId];
            }

            if (TextureResID != 0)
            {
                Utility.ChangeMaterial(TextureResID, model.transform, ResUtil.MeshType.Role_Mesh);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }

    public void ChangeClothesMesh(GameDefines.ProfessionType type, int sexId, int TextureResID, int MeshResID, int playerId)
    {
        // Skipped for the local player while a fashion is worn (fashionId > 0), so the fashion
        // applied by ChangeToFashion stays on the model.
        if (playerId == PersonControl.Instance.playerId && PersonControl.Instance.fashionId > 0)
        {
            return;
        }

        if (null != model)
        {
            if (TextureResID == 0) { TextureResID = GameDefines.DefaultClothResIDArr[(int)type, sexId]; }
            if (MeshResID == 0) { MeshResID = GameDefines.DefaultMeshResIDArr[(int)type, sexId]; }

            // Each zero id first falls back to its default table. Mesh and material are swapped
            // only when both ids end up nonzero, and the whole model is then put back on the UI
            // model layer.
            if (TextureResID != 0 && MeshResID != 0)
            {
                Utility.ChangeMeshAndMat(TextureResID, MeshResID, model.transform, ResUtil.MeshType.Role_Mesh);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }
}
