/*
 * Shows one slot of the winning gang's lineup. It finds the slot's entry in
 * GangManager.Instance.WinGangFightData by matching index, then shows either an empty placeholder
 * or a title sprite and a name. Slots 1 and 2 also get a 3D character model, hung under an anchor
 * that GangFightWinPanel passes in. The slot number comes from the GameObject name in Awake, so
 * SetData depends on Awake having run. Clicks on the placeholder, the portrait or the Replace and
 * Off buttons either call back into the panel to open member selection or send a member request
 * through GangModel. This cell owns the model and its fabao object and destroys them before
 * rebuilding or emptying.
 */
using UnityEngine;

using System;

public class GangFightWinCellPanel : PanelBase 
{
    /// <summary>
    /// Child paths resolved through AddSubObject in Init; the 3_Btn group holds the Replace and Off
    /// buttons, which are shown and hidden together.
    /// </summary>
    private const string mEnmpty = "0_Empty";
    private const string mTitleRoot = "1_Title";
    private const string mTitle = "1_Title/0_Title";
    private const string mName = "1_Title/1_Label";
    private const string mTexture = "2_Texture";
    private const string mBtn = "3_Btn";
    private const string mReplaceBtn = "3_Btn/3_ReplaceBtn";
    private const string mOffBtn = "3_Btn/4_OffBtn";

    private UISprite emptySprite = null;
    private Transform titleRootTrans = null;
    private UISprite titleSprite = null;
    private UILabel nameLabel = null;
    private UISprite texture = null;    
    private UIButton btn = null;
    private UIButton replaceBtn = null;
    private UIButton offBtn = null;

    /// <summary>
    /// Entry from WinGangFightData whose index equals this cell's index; SetData sets it, and it is
    /// null when no entry matches.
    /// </summary>
    private GangManager.WinGangFightInfo info = null;
    /// <summary>
    /// Slot number parsed from the first character of the GameObject name; the panel looks cells up
    /// as 1_Data to 5_Data.
    /// </summary>
    private int index = 0;    

    private GangFightWinPanel panel = null;
    /// <summary>
    /// Anchor the model is currently parented to, picked from the two anchors below by index in
    /// InitWinPlayerModel.
    /// </summary>
    private Transform modelPartTrans = null;
    private Transform modelPart1Trans = null;
    private Transform modelPart2Trans = null;
    private GameObject model = null;
    private GameObject fabaoObj = null;
    /// <summary>
    /// Anchor whose original z is stored in partBaseZ; when the anchor changes, a new base z is
    /// read.
    /// </summary>
    private Transform scaledPartTrans = null;
    private float partBaseZ = 0f;

    /// <summary>
    /// Indexed by GangManager.Instance.GetGangJobIndex, so that method must return 0 to 4 for these
    /// five entries.
    /// </summary>
    private string[] jobSpriteStr = new string[]{"banghuiUI04_TXDYB_bz_04", 
                                                "banghuiUI04_TXDYB_fbz_04", 
                                                "banghuiUI04_TXDYB_zl_04",
                                                "banghuiUI04_TXDYB_bzfj_04",
                                                "banghuiUI04_TXDYB_bzfr_04"};

    void Awake()
    {
        // For a name like 3_Data the first character parses to 3; if it is not a digit, TryParse
        // sets index to 0.
        int.TryParse(gameObject.name.Substring(0, 1), out index);

        // Init is invoked from Awake, so child lookups and click handlers are wired as soon as the
        // object wakes.
        Init();
    }

    public override void Init()
    {
        // Only UnityException is caught and logged here; any other exception type passes to the
        // caller.
        try
        {
            base.Init();

            emptySprite = AddSubObject<UISprite>(mEnmpty);
            UIEventListener.Get(emptySprite.gameObject).onClick += OnEmptyBtnClick;

            titleRootTrans = AddSubObject<Transform>(mTitleRoot);

            titleSprite = AddSubObject<UISprite>(mTitle);
            nameLabel = AddSubObject<UILabel>(mName);

            texture = AddSubObject<UISprite>(mTexture);
            UIEventListener.Get(texture.gameObject).onClick += OnTextureBtnClick;
            
            btn = AddSubObject<UIButton>(mBtn);
            UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
            replaceBtn = AddSubObject<UIButton>(mReplaceBtn);
            UIEventListener.Get(replaceBtn.gameObject).onClick += OnReplaceBtnClick;
            offBtn = AddSubObject<UIButton>(mOffBtn);
            UIEventListener.Get(offBtn.gameObject).onClick += OnOffBtnClick;

            // The Replace/Off group starts hidden and appears only after the master clicks the
            // portrait.
            NGUITools.SetActive(btn.gameObject, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        } 
    }

    public void SetEmpty()
    {
        try
        {
            // Unity's overloaded null check treats an already destroyed object as null, so these
            // checks also skip objects destroyed earlier.
            if (null != model)
            {
                DestroyImmediate(model);
            }
            if (null != fabaoObj)
            {
                DestroyImmediate(fabaoObj);
            }
            
            NGUITools.SetActive(titleRootTrans.gameObject, false);
            NGUITools.SetActive(texture.gameObject, false);
            NGUITools.SetActive(emptySprite.gameObject, true);

            // The placeholder sprite differs for the gang master, who is also the only one whose
            // click on it does anything.
            emptySprite.spriteName = GangManager.Instance.IsWinGangMaster()? "banghuiUI04_TXDYB_fz_04" : "banghuiUI04_TXDYB_kq_04";
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        } 
    }
    
    public void SetData(GangFightWinPanel panel, Transform modelPart1Trans, Transform modelPart2Trans)
    {
        try
        {
            this.panel = panel;
            this.modelPart1Trans = modelPart1Trans;
            this.modelPart2Trans = modelPart2Trans;

            info = null;
            // Linear search in which null entries are skipped and the first entry with a matching
            // index wins.
            for (int i = 0; i < GangManager.Instance.WinGangFightData.Length; i++)
            {
                if (null == GangManager.Instance.WinGangFightData[i])
                {
                    continue;
                }

                if (index == GangManager.Instance.WinGangFightData[i].index)
                {
                    info = GangManager.Instance.WinGangFightData[i];
                    break;
                }
            }

            // An entry that is present but not bVaild is treated the same as a missing one.
            if (null == info || !info.bVaild)
            {
                SetEmpty();
            }
            else
            {
                NGUITools.SetActive(titleRootTrans.gameObject, true);
                NGUITools.SetActive(texture.gameObject, true);
                NGUITools.SetActive(emptySprite.gameObject, false);
                
                titleSprite.spriteName = jobSpriteStr[GangManager.Instance.GetGangJobIndex(info.jobId, info.sexId)];
                nameLabel.text = info.name;                

                // Only slots 1 and 2 have model anchors; their portrait sprite is cleared so the
                // model shows, and other slots get a head icon looked up by career and sex.
                if (1 == index || 2 == index)
                {
                    texture.spriteName = string.Empty;
                    InitWinPlayerModel();
                }
                else
                {
                    texture.spriteName = GameDefines.ProfessionHeadIcon[info.careerId, info.sexId];
                }            
            }        
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        } 
    }

    public int GetIndex()
    {
        return index;
    }

    void OnEmptyBtnClick(GameObject button)
    {
        // Opening selection needs both master rights and HasEnoughMember.
        if (GangManager.Instance.IsWinGangMaster() && GangManager.Instance.HasEnoughMember())
        {
            panel.OnSelectPartClick(index);
        }
    }

    void OnTextureBtnClick(GameObject button)
    {        
        // Slot 1 never shows Replace/Off, even to the master.
        if (GangManager.Instance.IsWinGangMaster() && 1 != index)
        {
            NGUITools.SetActive(btn.gameObject, true);
        }
    }

    void OnBtnClick(GameObject button)
    {
        // Clicking the group itself just dismisses it.
        NGUITools.SetActive(btn.gameObject, false);
    }

    void OnReplaceBtnClick(GameObject button)
    {
        NGUITools.SetActive(btn.gameObject, false);
        // The group is hidden before the check, so a rejected click still closes it.
        if (null != info && info.bVaild && GangManager.Instance.HasEnoughMember())
        {
            panel.OnSelectPartClick(index);
        }
    }

    void OnOffBtnClick(GameObject button)
    {
        NGUITools.SetActive(btn.gameObject, false);
        if (null != info && info.bVaild)
        {
            // Sends the slot's current player with the entry's own index, whereas the selection
            // list sends a candidate with the target slot index.
            GangModel.instance.ReqCGSetWinGangMember(info.playerId, info.index);
        }
    }

    public void InitWinPlayerModel()
    {
        try
        {
            // Nothing is built for an entry without a positive playerId, and the previous model is
            // left as it was.
            if (null == info || 0 >= info.playerId)
            {
                return;
            }

            if (null != model)
            {
                DestroyImmediate(model);
            }
            if (null != fabaoObj)
            {
                DestroyImmediate(fabaoObj);
            }

            // For any other index modelPartTrans keeps its previous value; SetData calls this only
            // for 1 and 2.
            if (1 == index)
            {
                modelPartTrans = modelPart1Trans;
            }
            else if (2 == index)
            {
                modelPartTrans = modelPart2Trans;
            }

            // The anchor depth is scaled against a 1.775 aspect reference. For example, at
            // 1920x1080 (ratio about 1.778) z barely changes, and at 4:3 (1.333) z grows by about
            // 1.33 times. The anchor's original z is kept, so repeated calls do not compound.
            if (scaledPartTrans != modelPartTrans)
            {
                scaledPartTrans = modelPartTrans;
                partBaseZ = modelPartTrans.localPosition.z;
            }
            float whRatio = Screen.width * 1.0f / Screen.height;
            modelPartTrans.localPosition = new Vector3(modelPartTrans.localPosition.x, modelPartTrans.localPosition.y, 
                                                        partBaseZ * 1.775f / whRatio);

            // The new model is parented under the anchor with its local transform reset, so it
            // sits exactly at the anchor.
            model = ResUtil.CreateUIModel(info.careerId, info.sexId, GameDefines.LayerUIModel, false, false);
            model.transform.parent = modelPartTrans;
            model.transform.localPosition = Vector3.zero;
            model.transform.localScale = Vector3.one;
            model.transform.localRotation = Quaternion.identity;
            
            if (null != model)
            {
                // A weaponId of 0 or less falls back to the default weapon for the career and sex,
                // with star level 0.
                if (info.weaponId > 0)
                {
                    ChangeWeapon(model, info.careerId, info.sexId, info.weaponId, info.starLevel);
                }
                else
                {
                    ChangeWeapon(model, info.careerId, info.sexId, GameDefines.DefaultWeaponItemIDArr[info.careerId, info.sexId], 0);
                }
                CreateWingObj(model, info.wingId);
                CreateFabaoObj(model, info.fabaoId);
            }
            // Sets the layer on the whole anchor subtree after the weapon and wing are attached,
            // so they share the model's layer; the fabao loads asynchronously and sets its own
            // layer.
            NGUITools.SetLayer(modelPartTrans.gameObject, LayerMask.NameToLayer(GameDefines.LayerUIModel));
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        } 
    }

    /// <summary>
    /// Null-safe wrapper that passes the star level through to Utility.EquipWeapon.
    /// </summary>
    public void ChangeWeapon(GameObject model, int careerId, int sexId, int equipId, int weaponStarLevel)
    {
        if (null != model)
        {
            Utility.EquipWeapon(careerId, sexId, equipId, model.transform, true, weaponStarLevel, true);
        }
    }

    public void CreateWingObj(GameObject model, int wingId)
    {
        WingManager.EquipWing(model, wingId, LayerMask.NameToLayer(GameDefines.LayerUIModel), null);
    }
    
    /// <summary>
    /// A TextureResID of 0 is replaced by the default cloth for the career and sex; if that is also
    /// 0, nothing changes, otherwise the model's layer is set again after the material swap.
    /// </summary>
    public void ChangeClothesTexture(GameObject model, int careerId, int sexId, int TextureResID)
    {
        if (null != model)
        {
            if (0 == TextureResID)
            {
                TextureResID = GameDefines.DefaultClothResIDArr[careerId, sexId];
            }
            
            if (0 != TextureResID)
            {
                Utility.ChangeMaterial(TextureResID, model.transform, ResUtil.MeshType.Role_Mesh);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }

    /// <summary>
    /// Both ids fall back to per career and sex defaults, and the swap happens only when both end
    /// up non-zero.
    /// </summary>
    public void ChangeClothesMesh(GameObject model, int careerId, int sexId, int TextureResID, int MeshResID)
    {
        if (null != model)
        {
            if (0 == TextureResID)
            {
                TextureResID = GameDefines.DefaultClothResIDArr[careerId, sexId];
            }
            
            if (0 == MeshResID)
            {
                MeshResID = GameDefines.DefaultMeshResIDArr[careerId, sexId];
            }

            if (0 != TextureResID && 0 != MeshResID)
            {
                Utility.ChangeMeshAndMat(TextureResID, MeshResID, model.transform, ResUtil.MeshType.Role_Mesh, null);
                Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
            }
        }
    }

    public void CreateFabaoObj(GameObject model, int fabaoShowId)
    {
        try
        {
            // An id of 0 or below means no fabao is shown.
            if (fabaoShowId <= 0)
            {
                return;
            }

            FabaoBase baseData = Config.GetFabaoBase(fabaoShowId);
            if (null != baseData)
            {
                SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(baseData.modelId,
                    delegate(int tblId, UnityEngine.Object obj, System.Object param)
                    {
                        if (null != obj)
                        {
                            PanelBase panel = UIControl.GetPanel(Panels.GangFightWinPanel);
                            if (null != panel && null != model)
                            {
                                Transform bone = Utility.FindBone(model.transform, GameUtility.enBone.Bone_Head);
                                if (bone != null)
                                {
                                    fabaoObj = obj as GameObject;

                                    FollowTargetInWorld follow = fabaoObj.AddComponentEx<FollowTargetInWorld>();
                                    follow.target = bone;
                                    // Offset (0, 0, 3.5) for slot 1 and (-1.3, 0, 3.5) otherwise;
                                    // the position is set to bone plus offset right away, so it
                                    // starts at its target.
                                    follow.offset =  new Vector3((index == 1)? 0.0f : -1.3f, 0.0f, 3.5f);
                                    fabaoObj.transform.position = bone.position + follow.offset;
                                    follow.strength = 4.0f;
                                    fabaoObj.transform.localScale = Vector3.one;
                                    Utility.SetLayer(fabaoObj.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                                }
                                else
                                {
                                    Destroy(obj);
                                }
                            }
                            else
                            {
                                Destroy(obj);
                            }
                            
                        }
                    }, null, transform);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }

    /// <summary>
    /// Used by the panel to hide or show the fabao along with the model anchors; does nothing if
    /// none was loaded.
    /// </summary>
    public void SetFaBaoObjStatus(bool bShow)
    {
        if (null == fabaoObj)
        {
            return;
        }

        NGUITools.SetActive(fabaoObj, bShow);
    }
}
