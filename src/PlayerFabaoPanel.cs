/*
 * Shows one player's fabao: Init looks up the name, level, description and star labels, the model
 * mount and eight attribute rows by fixed child paths, and ShowInfor fills them from a
 * Msg_FabaoInfo. ShowInfor reads two rows of the same table. The ShowId row gives the model and
 * name, and the FabaoId row gives level, stars and attributes. It starts loading the model
 * asynchronously, then passes the FabaoId row and the message's skill list to RefreshAttrInfo.
 * Init must run first, since the other methods use the references it stores. playerProfessId must
 * be set before ShowInfor, because RefreshAttrInfo uses it both for combat power and to pick the
 * second attribute row.
 */
using System;
using System.Collections.Generic;
using selnero;
using selnero.message;
using UnityEngine;
using SHJXCORE;

public class PlayerFabaoPanel : PanelBase
{
    const string costContentFormat = "{0} {1}/{2}";
    const string fabaoNamePath = "Model/Name";
    const string fabaoLevelPath = "Model/Name/LevelLabel";
    const string describePath = "Model/DescribeLabel";
        const string maxLvlTipPath = "Model/GradeUpPart/MaxLevelTip";
        const string upgradeInfoPartTransPath = "Model/GradeUpPart/InfoPart";
    const string modelParentSpinPath = "Model/SpinMounse";
    const string modelParentPath = "Model/SpinMounse/ModelParent";



    const string attrFabaoFightPath = "AttrPart/FightValue";

    const string attrValuePath = "AttrPart/FabaoAttrItems";


    /// <summary>
    /// Path of the label for the shown fabao's level and sub-level. Init does not keep the
    /// component, so ShowInfor finds it again by this path on every call.
    /// </summary>
    const string mStar = "Other/StarLevel";

    /// <summary>
    /// Path of the label for the local player's own fabao, which is filled from PersonControl
    /// rather than from the message being shown.
    /// </summary>
    const string mMyStar = "Other/MyStarLevel";

    GameObject fabaoModelObj;

    UILabel fabaoNameLabel;
    UILabel fabaoLevelLabel;
    UILabel fabaoDescribeLabel;
        Transform maxLvlTipTrans;//fabao最大等级显示节点

        UILabel attrFightValueLabel;
        GameObject attrItemsListObj;


    //fabao以及强化相关数据
    public int playerProfessId = 0;
    
    /// <summary>
    /// The last message passed to ShowInfor. PlayerPanel.SetPlayerInfo resets it to null, and a
    /// null here is what makes the fabao tab send a new request.
    /// </summary>
    public Msg_FabaoInfo fabaoInfo = null;


        /// <summary>
        /// Eight rows in index order, filled by Init from the children named 1 to 8 under
        /// attrValuePath. RefreshAttrInfo writes them by the fixed indexes 0 to 7.
        /// </summary>
        List<FabaoAttrItem> attrItems = new List<FabaoAttrItem>();

    SpinWithMouse modelParentSpin;


    Transform modelParentTrans;
    /// <summary>
    /// Clears the profession and message first, so a reused panel starts with no player data before
    /// the children are looked up.
    /// </summary>
    public override void Init()
    {
        playerProfessId = 0;
        fabaoInfo = null;

        fabaoNameLabel = AddSubObject<UILabel>(fabaoNamePath);
        fabaoLevelLabel = AddSubObject<UILabel>(fabaoLevelPath);
        fabaoDescribeLabel = AddSubObject<UILabel>(describePath);

                maxLvlTipTrans = AddSubObject<Transform>(maxLvlTipPath);

        modelParentSpin = AddSubObject<SpinWithMouse>(modelParentSpinPath);
        modelParentTrans = AddSubObject<Transform>(modelParentPath);

        attrFightValueLabel = AddSubObject<UILabel>(attrFabaoFightPath);

        // The results are not stored. ShowInfor fetches these two labels later with FindSubObject
        // by the same paths.
        AddSubObject<UILabel>(mStar);

        AddSubObject<UILabel>(mMyStar);
       
        //infoPart
        attrItemsListObj = AddSubObject<Transform>(attrValuePath).gameObject;
        FabaoAttrItem attrItem = null;
        // The children are named 1 through 8, so i starts at 1 and attrItems[0] holds child "1".
        // Each item is initialised as soon as it is added.
        for (int i = 1; i <= 8; i++)
        {
            attrItem = AddSubObject<FabaoAttrItem>(attrValuePath + "/" + i);
            attrItems.Add(attrItem);
            attrItem.Init();
        }
    }

    /// <summary>
    /// A null message leaves the panel unchanged. Any exception thrown while filling the panel is
    /// logged and not rethrown, so labels set before the throw keep their new values.
    /// </summary>
    public void ShowInfor(Msg_FabaoInfo fabaoInfo)
    {
        try
        {
            if (fabaoInfo != null)
            {
                this.fabaoInfo = fabaoInfo;

                // ShowId chooses the look, meaning the model and name, while FabaoId chooses the
                // stats. Both ids index the same FabaoBase table.
                int showId = fabaoInfo.ShowId;
                int realId = fabaoInfo.FabaoId;

                FabaoBase fabaoShowTbl = Config.GetFabaoBase(showId);

                FabaoBase fabaoRealTbl = Config.GetFabaoBase(realId);

                // The model arrives later through the callback, so the labels below are filled
                // before it appears. When it arrives, it replaces whatever model is already
                // mounted.
                ResourceManager.Instance.CreateGameObjectAsync(fabaoShowTbl.modelId,
                                                            delegate(int tblId, UnityEngine.Object obj, object param)
                                                            {
                                                                if (obj != null)
                                                                {
                                                                    // The old model is removed only once a new object
                                                                    // has loaded, so the earlier model stays visible
                                                                    // while the new one loads.
                                                                    if (fabaoModelObj != null)
                                                                    {
                                                                        SpriteManager.DeleteGameObjectImmediate(fabaoModelObj);
                                                                        fabaoModelObj = null;
                                                                    }

                                                                    // The new object is attached only while the
                                                                    // PlayerPanel exists and the mount is still present.
                                                                    // Otherwise it is deleted, so it is not left without
                                                                    // a parent.
                                                                    PanelBase panelBase = UIControl.GetPanel(Panels.PlayerPanel);
                                                                    if (null != panelBase && null != modelParentTrans)
                                                                    {
                                                                        fabaoModelObj = obj as GameObject;
                                                                        UIUtility.AddUIChild(modelParentTrans, fabaoModelObj);
                                                                        // This runs after AddUIChild, so the model is
                                                                        // already under the mount when the mount's layer is
                                                                        // set.
                                                                        Utility.SetLayer(modelParentTrans, LayerMask.NameToLayer(GameDefines.LayerEffect));

                                                                        Utility.InitFabaoEffect(fabaoShowTbl.id, fabaoModelObj, LayerMask.NameToLayer(GameDefines.LayerEffect), null);

                                                                        // Dragging on the spin node now rotates the new
                                                                        // model instead of the old one.
                                                                        modelParentSpin.target = fabaoModelObj.transform;
                                                                    }
                                                                    else
                                                                    {
                                                                        SpriteManager.DeleteGameObject(obj as GameObject);
                                                                    }
                                                                }
                                                            }, null, modelParentTrans);

                // Copies the repeated skill field into an array sized by its count, which is the
                // form RefreshAttrInfo and the combat power calculation take.
                int[] skills = new int[fabaoInfo.skillListCount];

                fabaoInfo.skillListList.CopyTo(skills, 0);

                RefreshAttrInfo(fabaoRealTbl, skills);

                fabaoNameLabel.text = fabaoShowTbl.fabaoName;

                // The level text is a format string from the dictionary table, with the FabaoId
                // row's level as its argument.
                fabaoLevelLabel.text = string.Format(Config.GetDictionary(301419)._CN, fabaoRealTbl.fabaoLevel);

                // The star text joins two formatted dictionary entries: first the level, then the
                // sub-level, both from the FabaoId row.
                FindSubObject<UILabel>(mStar).text = string.Format(Config.GetDictionary(301422)._CN, fabaoRealTbl.fabaoLevel)
                                                    + string.Format(Config.GetDictionary(3101)._CN, fabaoRealTbl.fabaoSubLvl);

                // This label describes the local player's fabao, not the one being shown. When the
                // local player has none, a fixed dictionary text is used instead.
                if (PersonControl.Instance.FabaoInfo == null)
                {
                    FindSubObject<UILabel>(mMyStar).text = Config.GetDictionary(8007)._CN;
                }
                else
                {
                    FabaoBase myFabao = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);

                    // If the local fabao id has no table row, the label keeps its earlier text.
                    if (myFabao != null)
                    {
                        FindSubObject<UILabel>(mMyStar).text = string.Format(Config.GetDictionary(301422)._CN, myFabao.fabaoLevel)
                                                    + string.Format(Config.GetDictionary(3101)._CN, myFabao.fabaoSubLvl);
                    }

                }
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 更新属性信息
    /// </summary>
    private void RefreshAttrInfo(FabaoBase fabaoTbl, int[] skillList)
    {
        try
        {
            // Combat power is calculated from the profession, the table row and the skill ids
            // together.
            attrFightValueLabel.text = AttrUtility.CalFaBaoCombatPower(playerProfessId, fabaoTbl, skillList).ToString();

            FabaoBase nextTbl = fabaoTbl.nextFabaoId == -1 ? null : Config.GetFabaoBase(fabaoTbl.nextFabaoId);

                    attrItems[0].RefreshAttrInfo(fabaoTbl.attr1[0], fabaoTbl.attr1[1], nextTbl == null ? -1 : nextTbl.attr1[1]);


            //根据职业使用不同的属性

                    if (playerProfessId == 1 || playerProfessId == 4)
                    {
                        attrItems[1].RefreshAttrInfo(fabaoTbl.attr2_1[0],fabaoTbl.attr2_1[1], nextTbl == null ? -1 : nextTbl.attr2_1[1]);
                    }
                    else
                    {
                        attrItems[1].RefreshAttrInfo(fabaoTbl.attr2_0[0], fabaoTbl.attr2_0[1], nextTbl == null ? -1 : nextTbl.attr2_0[1]);
                    }

             attrItems[2].RefreshAttrInfo(fabaoTbl.attr3[0], fabaoTbl.attr3[1], nextTbl == null ? -1 : nextTbl.attr3[1]);
             attrItems[3].RefreshAttrInfo(fabaoTbl.attr4[0], fabaoTbl.attr4[1], nextTbl == null ? -1 : nextTbl.attr4[1]);

             attrItems[4].RefreshAttrInfo(fabaoTbl.attr5[0], fabaoTbl.attr5[1], nextTbl == null ? -1 : nextTbl.attr5[1]);

             attrItems[5].RefreshAttrInfo(fabaoTbl.attr6[0], fabaoTbl.attr6[1], nextTbl == null ? -1 : nextTbl.attr6[1]);
             attrItems[6].RefreshAttrInfo(fabaoTbl.attr7[0],fabaoTbl.attr7[1], nextTbl == null ? -1 : nextTbl.attr7[1]);
                    attrItems[7].RefreshAttrInfo(fabaoTbl.attr8[0], fabaoTbl.attr8[1], nextTbl == null ? -1 : nextTbl.attr8[1]);

        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
}
