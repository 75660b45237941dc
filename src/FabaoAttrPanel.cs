/*
 * Shows the player's current fabao and drives its upgrades: name, level, description, ten
 * sub-level stars, a progress bar, the upgrade cost, eight attribute rows with next-level gains,
 * and a spinning model. Init binds every widget by path, and Start fills them through
 * InitPanelInfo and RefreshFabaoLevelUI. While the panel is enabled, the static Instance points at
 * it, so main-player data changes re-run RefreshItemCondition. A fabao at sub-level 10 is in
 * evolution mode, which uses a luck value and a player-level requirement; at any other sub-level
 * it is in level-up mode, which uses experience. The raise button sends one request through
 * PressUpGrade. The one-key button repeats PressUpGrade every second until a check fails, the
 * maximum level is reached, or a result arrives for a different fabao id.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class FabaoAttrPanel : PanelBase
{
    /// <summary>
    /// Filled by SetItemCondition with item name, count held and count needed, for example "name
    /// 3/5".
    /// </summary>
    private const string costContentFormat = "{0} {1}/{2}";

    private const string fabaoNamePath = "Model/Name";
    private const string fabaoLevelPath = "Model/Name/LevelLabel";
    private const string describePath = "Model/DescribeLabel";
    private const string maxLvlTipPath = "Model/GradeUpPart/MaxLevelTip";
    private const string upgradeInfoPartTransPath = "Model/GradeUpPart/InfoPart";
    /// <summary>
    /// Prefix for the star sprites; Init appends the index 0 to 9 and "/full".
    /// </summary>
    private const string lvlStarPath = "Model/GradeUpPart/InfoPart/Stars/";
    private const string expSliderPath = "Model/GradeUpPart/InfoPart/ProgressBar";
    private const string expSliderValuePath = "Model/GradeUpPart/InfoPart/ProgressBar/NumberLabel";
    private const string costValuePath = "Model/GradeUpPart/InfoPart/CostLabel/What";
    private const string costLevelPath = "Model/GradeUpPart/InfoPart/CostLabel/WhatEx";
    private const string costBgPath = "Model/GradeUpPart/InfoPart/CostLabel/0_Bg";
    private const string costIconPath = "Model/GradeUpPart/InfoPart/CostLabel/1_Icon";
    private const string raiseButtonPath = "Model/GradeUpPart/InfoPart/RaiseBtn";
    private const string raiseButtonLabelPath = "Model/GradeUpPart/InfoPart/RaiseBtn/Label";
    private const string raiseButtonTipObjPath = "Model/GradeUpPart/InfoPart/RaiseBtn/Tips";

    private const string raiseButtonPath_OneKey = "Model/GradeUpPart/InfoPart/RaiseBtn_OneKey";
    private const string raiseButtonLabelPath_OneKey = "Model/GradeUpPart/InfoPart/RaiseBtn_OneKey/Label";
    private const string raiseButtonTipObjPath_OneKey = "Model/GradeUpPart/InfoPart/RaiseBtn_OneKey/Tips";

    private const string modelParentSpinPath = "Model/SpinMounse";
    private const string modelParentPath = "Model/SpinMounse/ModelParent";

    private const string attrFabaoFightPath = "AttrPart/FightValue";
    private const string attrValuePath = "AttrPart/FabaoAttrItems";

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so it is null while no panel is enabled; the
    /// static data-change callback reaches the panel only through it.
    /// </summary>
    public static FabaoAttrPanel Instance;

    /// <summary>
    /// Config row for the fabao id last passed to RefreshFabaoLevelUI; the other methods read the
    /// current level, costs and next id from it.
    /// </summary>
    private FabaoBase                    mFabaoBaseInfo;
    /// <summary>
    /// Non-null only when the current row's sub-level is 10; this null check is what switches every
    /// method between evolution mode and level-up mode.
    /// </summary>
    private FabaoEvolution               mFabaoEvolutionInfo;
    private selnero.message.Msg_FabaoInfo mFabaoDetailInfo;

    /// <summary>
    /// When true, an item shortfall is allowed as long as the player's gold covers
    /// needCostBankMoneyCount, and the request is sent with IsAutoMoney set to 1.
    /// </summary>
    private bool isAutoSupply;
    private int  needCostBankMoneyCount;
    /// <summary>
    /// Item id of the cost last rendered by SetItemCondition; the cost-icon click opens the
    /// item-source panel for this id.
    /// </summary>
    private int  urlItemId;

    private UILabel fabaoNameLabel;
    private UILabel fabaoLevelLabel;
    private UILabel fabaoDescribeLabel;
    private Transform maxLvlTipTrans;
    private Transform upgradeInfoPartTrans;
    /// <summary>
    /// Exactly ten star sprites in index order; RefreshFabaoLevelUI reads indices 0 to 9.
    /// </summary>
    private List<UISprite> levelStarsList = new List<UISprite>();
    private UISlider expSlider;
    private UILabel sliderValueLabel;
    private UILabel costValueLabel;
    private UILabel costLevelLabel;
    private UISprite costValueBg;
    private UITexture costValueIcon;
    private UIImageButton raiseBtn;
    private UIImageButton raiseBtn_OneKey;
    private UILabel raiseBtnLabel;
    private UILabel raiseBtnOneKeyLabel;
    private GameObject raiseButtonTipObj;

    private UILabel attrFightValueLabel;
    private GameObject attrItemsListObj;
    /// <summary>
    /// Eight rows; RefreshAttrInfo writes attr1 to attr8 into indices 0 to 7.
    /// </summary>
    private List<FabaoAttrItem> attrItems = new List<FabaoAttrItem>();

    /// <summary>
    /// Model instance currently parented under modelParentTrans; it is replaced when the model id
    /// changes and destroyed in OnDestroy.
    /// </summary>
    private GameObject fabaoModelObj;
    private SpinWithMouse modelParentSpin;
    private Transform modelParentTrans;


    public override void Init()
    {
        // Only UnityException is caught here, so any other exception thrown while binding leaves
        // the remaining fields unset and propagates.
        try
        {
            base.Init();

            fabaoNameLabel = AddSubObject<UILabel>(fabaoNamePath);
            fabaoLevelLabel = AddSubObject<UILabel>(fabaoLevelPath);
            fabaoDescribeLabel = AddSubObject<UILabel>(describePath);
            UISprite star;
            for (int i = 0; i < 10; i++)
            {
                star = AddSubObject<UISprite>(lvlStarPath+i+"/full");
                levelStarsList.Add(star);
            }
            maxLvlTipTrans = AddSubObject<Transform>(maxLvlTipPath);
            upgradeInfoPartTrans = AddSubObject<Transform>(upgradeInfoPartTransPath);
            expSlider = AddSubObject<UISlider>(expSliderPath);
            sliderValueLabel = AddSubObject<UILabel>(expSliderValuePath);
            costValueLabel = AddSubObject<UILabel>(costValuePath);
            costLevelLabel = AddSubObject<UILabel>(costLevelPath);
            costValueBg = AddSubObject<UISprite>(costBgPath);
            costValueIcon = AddSubObject<UITexture>(costIconPath);
            UIEventListener.Get(costValueIcon.gameObject).onClick += OnCostIconClick;
            raiseBtn = AddSubObject<UIImageButton>(raiseButtonPath);
            UIEventListener.Get(raiseBtn.gameObject).onClick += OnRaiseButtonClick;
            raiseBtn_OneKey = AddSubObject<UIImageButton>(raiseButtonPath_OneKey);
            UIEventListener.Get(raiseBtn_OneKey.gameObject).onClick += OnRaiseButtonOneKeyClick;
            raiseBtnOneKeyLabel = AddSubObject<UILabel>(raiseButtonLabelPath_OneKey);
            raiseBtnLabel = AddSubObject<UILabel>(raiseButtonLabelPath);
            modelParentSpin = AddSubObject<SpinWithMouse>(modelParentSpinPath);
            modelParentTrans = AddSubObject<Transform>(modelParentPath);

            attrFightValueLabel = AddSubObject<UILabel>(attrFabaoFightPath);
            attrItemsListObj = AddSubObject<Transform>(attrValuePath).gameObject;
            FabaoAttrItem attrItem;
            // Child rows are named 1 to 8 under attrValuePath but stored at indices 0 to 7; each
            // row's own Init runs as soon as it is found.
            for (int i = 1; i <= 8; i++)
            {
                attrItem = AddSubObject<FabaoAttrItem>(attrValuePath + "/" + i);
                attrItems.Add(attrItem);
                attrItem.Init();
            }

            // This tip object is the red mark that ShowRedMarkObj toggles.
            raiseButtonTipObj = AddSubObject<Transform>(raiseButtonTipObjPath).gameObject;
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps the static event from calling into a
    /// disabled panel.
    /// </summary>
    void OnEnable()
    {
        try
        {
            Instance = this;
            AttrUtility.OnMainPlayerDataChanged += OnPlayerMainDataChangedCallBack;
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Runs once after Init, so the first fill of the UI happens only after every widget is bound.
    /// </summary>
    void Start()
    {
        try
        {
            InitPanelInfo();
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    void OnDisable()
    {
        try
        {
            Instance = null;
            AttrUtility.OnMainPlayerDataChanged -= OnPlayerMainDataChangedCallBack;
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// The model is loaded asynchronously and parented here, so it is released with the panel.
    /// </summary>
    void OnDestroy()
    {
        try
        {
            if (fabaoModelObj != null)
            {
                NGUITools.Destroy(fabaoModelObj);
            }
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        
    }

    /// <summary>
    /// Without fabao info, shows a red floating tip and leaves every widget as it is.
    /// </summary>
    public void InitPanelInfo()
    {
        if (PersonControl.Instance.FabaoInfo == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301415)._CN, Color.red);
            return;
        }

        RefreshFabaoLevelUI(PersonControl.Instance.FabaoInfo);
        ShowRedMarkObj();
    }

    /// <summary>
    /// Prefixes the name with a configured colour tag taken from entry 9000 plus the quality
    /// (quality 3 reads entry 9003) and closes it with NGUI's "[-]"; returns an empty string if a
    /// UnityException is caught.
    /// </summary>
    public static string GetFabaoName(FabaoBase fabaoBase)
    {
        try
        {
            string colorStr = Config.GetDictionary(9000 + fabaoBase.fabaoQuality)._CN;
            return colorStr + fabaoBase.fabaoName + "[-]";
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }

        return string.Empty;
    }

    public void TipLevelUpOrEvolutionResult(int targetFabaoID, bool isDouble)
    {
        try
        {
            // targetFabaoID is compared with the fabao last shown: a different id means the fabao
            // moved on, so the one-key repeat stops and the new state can be rendered.
            if (mFabaoBaseInfo.id != targetFabaoID)
            {
                CancelInvoke("PressUpGrade");
            }

            // In evolution mode, a changed id is reported as success with the old name, the new
            // level and the new name, and an unchanged id as a failure showing the luck gained
            // (addLucky).
            if (mFabaoEvolutionInfo != null)
            {
                if (mFabaoBaseInfo.id != targetFabaoID)
                {
                    FabaoBase targetFabaoBase = Config.GetFabaoBase(targetFabaoID);
                    string tipStr = string.Format(Config.GetDictionary(7048)._CN, GetFabaoName(mFabaoBaseInfo),
                        targetFabaoBase.fabaoLevel, GetFabaoName(targetFabaoBase));
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, tipStr, Color.white);
                    Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.advancedSuccess , -1);
                }
                else
                {
                    string tipStr = string.Format(Config.GetDictionary(7049)._CN, mFabaoEvolutionInfo.addLucky);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, tipStr, Color.green);
                    Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.advancedFail,-1);
                }
            }
            else
            {
                // In level-up mode the tip shows addExp, or addExp times 2 when isDouble is set
                // (addExp 50 gives 100), with a critical effect instead of the normal one.
                string tipStr = string.Format(Config.GetDictionary(7050)._CN, mFabaoBaseInfo.addExp);
                if (isDouble)
                {
                    tipStr = string.Format(Config.GetDictionary(7051)._CN, mFabaoBaseInfo.addExp * 2);
                }
                TipsManager.SetTips(TipsSystemType.FloatWordTips, tipStr, Color.green);
                if (isDouble)
                {
                    Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.n_Critical, 2);
                }
                else
                {
                    Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess,-1);
                }
            }
            // Item counts have just changed, so the raise button's red mark is re-evaluated.
            ShowRedMarkObj();
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void RefreshFabaoLevelUI(selnero.message.Msg_FabaoInfo fabaoInfo)
    {
        // fabaoInfo must not be null, because it is read before the try. Rows, stars, model,
        // button labels, max-level parts and attributes are rebuilt only on the first call or when
        // the id changes; the cost, progress bar and labels are refreshed on every call.
        bool needUpdateAttr = mFabaoDetailInfo == null || mFabaoDetailInfo.FabaoId != fabaoInfo.FabaoId;
        mFabaoDetailInfo = fabaoInfo;
        try
        {
            if (needUpdateAttr)
            {
                // The old model id, or -1 on the first call, is remembered so that the model
                // reloads only when the new row uses a different one.
                int curModelID = mFabaoBaseInfo == null? -1 : mFabaoBaseInfo.modelId;
                mFabaoBaseInfo = Config.GetFabaoBase(mFabaoDetailInfo.FabaoId);
                // The evolution row is looked up by fabaoLevel, and only at sub-level 10.
                mFabaoEvolutionInfo = mFabaoBaseInfo.fabaoSubLvl == 10? Config.GetFabaoEvolution(mFabaoBaseInfo.fabaoLevel) : null;
                for (int i = 0; i < 10; i++)
                {
                    // Star i is lit when i is less than the sub-level, or all ten are lit at
                    // maximum level: sub-level 4 lights stars 0 to 3.
                    NGUITools.SetActive(levelStarsList[i].gameObject, (i < mFabaoBaseInfo.fabaoSubLvl || mFabaoBaseInfo.nextFabaoId == -1));
                }
                if (curModelID != mFabaoBaseInfo.modelId)
                {//刷新模型
                    // The callback keeps the loaded object only if FabaoPanel still exists and
                    // modelParentTrans is set, deleting it otherwise. The previous model is
                    // deleted immediately before the new one is attached. The callback reads
                    // mFabaoBaseInfo when the load finishes, not when it starts.
                    SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(mFabaoBaseInfo.modelId, (tblId, obj, param) =>
                                                                                {
                                                                                    if (null != obj)
                                                                                    {
                                                                                        FabaoPanel panel = UIControl.GetPanel<FabaoPanel>(Panels.FabaoPanel);
                                                                                        if (null != panel)
                                                                                        {
                                                                                            if (fabaoModelObj != null)
                                                                                            {
                                                                                                SpriteManager.DeleteGameObjectImmediate(fabaoModelObj);
                                                                                                fabaoModelObj = null;
                                                                                            }
                                                                                            fabaoModelObj = obj as GameObject;
                                                                                            if (null != modelParentTrans)
                                                                                            {
                                                                                                Transform parent = fabaoModelObj.transform;
                                                                                                UIUtility.AddUIChild(modelParentTrans, fabaoModelObj);
                                                                                                // The model and its fabao effects are moved to the
                                                                                                // effect layer, and the spin widget then rotates the
                                                                                                // model's own transform.
                                                                                                Utility.SetLayer(parent, LayerMask.NameToLayer(GameDefines.LayerEffect));
                                                                                                Utility.InitFabaoEffect(mFabaoBaseInfo.id,fabaoModelObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
                                                                                                modelParentSpin.target = parent;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                SpriteManager.DeleteGameObject(fabaoModelObj);
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            SpriteManager.DeleteGameObject(obj as GameObject);
                                                                                        }
                                                                                    }
                                                                                 }, null, transform);
                }
                if (mFabaoEvolutionInfo != null)
                {
                    raiseBtnLabel.text = Config.GetDictionary(301416)._CN;
                    raiseBtnOneKeyLabel.text = "一键进阶";
                }
                else
                {
                    raiseBtnLabel.text = Config.GetDictionary(301417)._CN;
                    raiseBtnOneKeyLabel.text = "一键培养";
                }
                // At maximum level (nextFabaoId -1), the tip is shown and the whole upgrade part,
                // buttons included, is hidden.
                NGUITools.SetActive(maxLvlTipTrans.gameObject, (mFabaoBaseInfo.nextFabaoId == -1));
                NGUITools.SetActive(upgradeInfoPartTrans.gameObject, !(mFabaoBaseInfo.nextFabaoId == -1));

                RefreshAttrInfo();
            }

            // Runs on every call because held item counts can change without the fabao id
            // changing.
            RefreshItemCondition();
            if (mFabaoEvolutionInfo != null)
            {
                // The numerator is cast to float before dividing: with luckyExchange 5 and a
                // LuckyValue of 250, the bar shows 250 / 500 = 0.5.
                expSlider.value = (float)mFabaoDetailInfo.LuckyValue / (mFabaoEvolutionInfo.luckyExchange*100);
                sliderValueLabel.text = string.Format(Config.GetDictionary(301418)._CN, mFabaoDetailInfo.LuckyValue);
            }
            else
            {
                // With CurExp 30 and needExp 120, the bar shows 0.25 and the label "30 / 120".
                expSlider.value = (float)mFabaoDetailInfo.CurExp / mFabaoBaseInfo.needExp;
                sliderValueLabel.text = string.Format("{0} / {1}", mFabaoDetailInfo.CurExp, mFabaoBaseInfo.needExp);
            }

            // The plain name is used here, without the colour tag that GetFabaoName adds.
            fabaoNameLabel.text = mFabaoBaseInfo.fabaoName;
            fabaoLevelLabel.text = string.Format(Config.GetDictionary(301419)._CN, mFabaoBaseInfo.fabaoLevel);
            fabaoDescribeLabel.text = mFabaoBaseInfo.fabaoDescribe;
        }
        catch(Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Returns early until a row has been loaded. Evolution mode shows the item cost plus the
    /// player-level requirement. Level-up mode shows only itemCondition1 and clears the level
    /// label. SetItemCondition also updates the cost icon, its background and urlItemId.
    /// </summary>
    public void RefreshItemCondition()
    {
        try
        {
            if (mFabaoBaseInfo == null && mFabaoEvolutionInfo == null)
            {
                return;
            }

            StringBuilder itemStr = new StringBuilder();
            if (mFabaoEvolutionInfo != null)
            {
                costValueLabel.text = SetItemCondition(mFabaoEvolutionInfo.upgradeCondition);
                costLevelLabel.text = GetPlayerLevelCondition(mFabaoEvolutionInfo.upgradeLevel);
            }
            else
            {
                itemStr.Append(SetItemCondition(mFabaoBaseInfo.itemCondition1));
                costLevelLabel.text = string.Empty;
                costValueLabel.text = itemStr.ToString();
            }
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Reads index 0 as the item id and index 2 as the needed count; index 1 is not read. It
    /// returns an empty string when the id is negative, or when there are at least three entries
    /// and the count is 0 or less; the icon, background and urlItemId then keep their previous
    /// values.
    /// </summary>
    private string SetItemCondition(int[] itemCondition)
    {
        //是无限制(升级)
        if (itemCondition[0] < 0 || itemCondition.Length >= 3 && itemCondition[2] <= 0)
        {
            return string.Empty;
        }

        string itemStr = string.Empty;
        try
        {
            Item item = Config.GetItem(itemCondition[0]);
            int hadCount = ItemHelper.GetItemCount(item.id);
            string wan = Config.GetDictionary(1143)._CN;
            // A held count of 10000 or more is divided as an integer (25600 gives "2" followed by
            // wan), while the needed count uses float division (25000 gives "2.5" followed by
            // wan).
            string hadCountStr = hadCount >= 10000 ? hadCount / 10000 + wan : hadCount.ToString();
            string needCountStr = itemCondition[2] >= 10000 ? itemCondition[2] / 10000f + wan : itemCondition[2].ToString();
            itemStr = string.Format(costContentFormat, item.name, hadCountStr, needCountStr);
            // The whole cost text turns red when the player holds fewer than needed.
            if (itemCondition[2] > hadCount)
            {
                itemStr = "[FF0000]" + itemStr + "[-]";
            }
            costValueBg.color = UIUtility.GetQualityColor(item.quality);
            costValueIcon.mainTexture = ItemHelper.GetIconTexture(item);
            urlItemId = itemCondition[0];
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }

        return itemStr;
    }

    /// <summary>
    /// Colours the level number red when the player's level is below it, then inserts the number
    /// into a configured format.
    /// </summary>
    private string GetPlayerLevelCondition(int level)
    {
        string levelStr = string.Empty;
        try
        {
            string levelStrFormat = level.ToString();
            if (PersonControl.Instance.level < level)
            {
                levelStrFormat = "[FF0000]" + levelStrFormat + "[-]";
            }

            levelStr = string.Format(Config.GetDictionary(301420)._CN, levelStrFormat);
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }

        return levelStr;
    }

    private void RefreshAttrInfo()
    {
        try
        {
            // Combat power depends on the player's career, the current row and the player's fabao
            // skill ids.
            attrFightValueLabel.text = AttrUtility.CalFaBaoCombatPower(PersonControl.Instance.careerId, mFabaoBaseInfo, PersonControl.Instance.fabaoSkillIDArray) + string.Empty;

            // Each row gets the attribute type (index 0), its value (index 1) and the gain over
            // the next row, or -1 at maximum level: a value of 100 with 120 in the next row gives
            // 20.
            FabaoBase nextLvlFabaoBase = mFabaoBaseInfo.nextFabaoId == -1 ? null : Config.GetFabaoBase(mFabaoBaseInfo.nextFabaoId);
            attrItems[0].RefreshAttrInfo(mFabaoBaseInfo.attr1[0], mFabaoBaseInfo.attr1[1], nextLvlFabaoBase == null? -1 : nextLvlFabaoBase.attr1[1] - mFabaoBaseInfo.attr1[1]);
            PersonControl player = PersonControl.Instance;
            // The second row depends on career: Warrior and Mage use attr2_1, and every other
            // career uses attr2_0.
            if (player.careerId == (int)GameDefines.ProfessionType.Warrior || player.careerId == (int)GameDefines.ProfessionType.Mage)
            {
                attrItems[1].RefreshAttrInfo(mFabaoBaseInfo.attr2_1[0], mFabaoBaseInfo.attr2_1[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr2_1[1] - mFabaoBaseInfo.attr2_1[1]);
            }
            else
            {
                attrItems[1].RefreshAttrInfo(mFabaoBaseInfo.attr2_0[0], mFabaoBaseInfo.attr2_0[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr2_0[1] - mFabaoBaseInfo.attr2_0[1]);
            }
            attrItems[2].RefreshAttrInfo(mFabaoBaseInfo.attr3[0], mFabaoBaseInfo.attr3[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr3[1] - mFabaoBaseInfo.attr3[1]);
            attrItems[3].RefreshAttrInfo(mFabaoBaseInfo.attr4[0], mFabaoBaseInfo.attr4[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr4[1] - mFabaoBaseInfo.attr4[1]);
            attrItems[4].RefreshAttrInfo(mFabaoBaseInfo.attr5[0], mFabaoBaseInfo.attr5[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr5[1] - mFabaoBaseInfo.attr5[1]);
            attrItems[5].RefreshAttrInfo(mFabaoBaseInfo.attr6[0], mFabaoBaseInfo.attr6[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr6[1] - mFabaoBaseInfo.attr6[1]);
            attrItems[6].RefreshAttrInfo(mFabaoBaseInfo.attr7[0], mFabaoBaseInfo.attr7[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr7[1] - mFabaoBaseInfo.attr7[1]);
            attrItems[7].RefreshAttrInfo(mFabaoBaseInfo.attr8[0], mFabaoBaseInfo.attr8[1], nextLvlFabaoBase == null ? -1 : nextLvlFabaoBase.attr8[1] - mFabaoBaseInfo.attr8[1]);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Checks the held count of itemCondition[0] against itemCondition[2]. A shortfall without auto
    /// supply shows a no-item tip and stops the one-key repeat. With auto supply, the player's gold
    /// must reach needCostBankMoneyCount, otherwise a no-money tip is shown and the repeat keeps
    /// running.
    /// </summary>
    private void SendLevelUpOrEvolutionMsg(int[] itemCondition)
    {
        int hadCount = ItemHelper.GetItemCount(itemCondition[0]);
        if (hadCount < itemCondition[2])
        {
            if (isAutoSupply)
            {
                
                if (PersonControl.Instance.GetPlayerGold(true) < needCostBankMoneyCount)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.FABAO_OPT_LEVELUP_NOMONEY, NetModuleError.ErrorType.GameError), Color.red);
                    return;
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.FABAO_OPT_LEVELUP_NOITEM, NetModuleError.ErrorType.GameError), Color.red);
                CancelInvoke("PressUpGrade");
                return;
            }
        }

        // The request carries only IsAutoMoney; the same message serves both level-up and
        // evolution.
        selnero.message.CGFabaoLevelUpOrEvolution msg = new selnero.message.CGFabaoLevelUpOrEvolution();
        msg.IsAutoMoney = isAutoSupply ? 1 : 0;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Static so that it can be attached to the static event; it does nothing while no panel is
    /// enabled.
    /// </summary>
    public static void OnPlayerMainDataChangedCallBack()
    {
        try
        {
            if (Instance != null)
            {
                Instance.RefreshItemCondition();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void ShowRedMarkObj()
    {
        NGUITools.SetActive(raiseButtonTipObj, iSShowRedMark());
    }

    /// <summary>
    /// The first PressUpGrade runs at once and then every second; CancelInvoke in PressUpGrade,
    /// SendLevelUpOrEvolutionMsg or TipLevelUpOrEvolutionResult ends it.
    /// </summary>
    void OnRaiseButtonOneKeyClick(GameObject button)
    {
        InvokeRepeating("PressUpGrade", 0, 1);
    }

    void PressUpGrade()
    {
        try
        {
            // Checks run in this order: maximum level, then the mode-specific gate, then the item
            // count inside SendLevelUpOrEvolutionMsg; each failure shows a tip and cancels the
            // repeat.
            if (mFabaoBaseInfo.nextFabaoId == -1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301404)._CN, Color.green);
                CancelInvoke("PressUpGrade");
                return;
            }

            int[] condition;
            if (mFabaoEvolutionInfo != null)
            {
                if (PersonControl.Instance.level < mFabaoEvolutionInfo.upgradeLevel)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300602)._CN, Color.red);
                    CancelInvoke("PressUpGrade");
                    return;
                }
                condition = mFabaoEvolutionInfo.upgradeCondition;
            }
            else
            {
                // In level-up mode, itemCondition2 is only a gate, while the cost that is sent and
                // checked afterwards is itemCondition1.
                int hadCount = ItemHelper.GetItemCount(mFabaoBaseInfo.itemCondition2[0]);
                if (hadCount < mFabaoBaseInfo.itemCondition2[2])
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301421)._CN, Color.red);
                    CancelInvoke("PressUpGrade");
                    return;
                }
                condition = mFabaoBaseInfo.itemCondition1;
            }
            SendLevelUpOrEvolutionMsg(condition);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }
    /// <summary>
    /// A single press takes the same path as the one-key repeat; its CancelInvoke calls have no
    /// effect when nothing is repeating.
    /// </summary>
    private void OnRaiseButtonClick(GameObject button)
    {
        PressUpGrade();
    }

    /// <summary>
    /// Uses whichever cost item SetItemCondition rendered last.
    /// </summary>
    private void OnCostIconClick(GameObject button)
    {
        //打开道具获取途径UI
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenItemGetPanel(urlItemId, button.transform.position);
    }

    /// <summary>
    /// Static and built from player data instead of panel fields, so it works without the panel. It
    /// returns true only below maximum level, with the level or itemCondition2 gate met, and with
    /// enough of the cost item held. Gold from auto supply is not considered.
    /// </summary>
    public static bool iSShowRedMark()
    {
        bool redMarkEnable = false;

        try
        {
            if (PersonControl.Instance == null)
            {
                return redMarkEnable;
            }

            if (PersonControl.Instance.FabaoInfo != null)
            {
                FabaoBase fabaoBase = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
                // Repeats the mode choice of RefreshFabaoLevelUI: the evolution row is used only
                // at sub-level 10.
                FabaoEvolution fabaoEvolution = fabaoBase.fabaoSubLvl == 10 ? Config.GetFabaoEvolution(fabaoBase.fabaoLevel) : null;
                if (fabaoBase.nextFabaoId == -1)
                {
                    return redMarkEnable;
                }

                int[] condition;
                if (fabaoEvolution != null)
                {
                    if (PersonControl.Instance.level < fabaoEvolution.upgradeLevel)
                    {
                        return redMarkEnable;
                    }
                    condition = fabaoEvolution.upgradeCondition;
                }
                else
                {
                    int hadCountForLevelUp = ItemHelper.GetItemCount(fabaoBase.itemCondition2[0]);
                    if (hadCountForLevelUp < fabaoBase.itemCondition2[2])
                    {
                        return redMarkEnable;
                    }
                    condition = fabaoBase.itemCondition1;
                }

                int hadCount = ItemHelper.GetItemCount(condition[0]);
                if (hadCount >= condition[2])
                {
                    redMarkEnable = true;
                }
            }
        }
        catch (UnityException ex)
        {
            // Failures here are logged as USER_ERROR instead of ERROR, and the method returns
            // false.
            LogManager.Log(ex.ToString(), LogType.USER_ERROR);
        }
        return redMarkEnable;
    }
}
