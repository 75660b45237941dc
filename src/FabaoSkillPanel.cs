/*
 * Drives a panel that shows the player's fabao model and its skill slots, and sends requests to
 * activate or level up the selected fabao skill. Init registers the child widgets by path and
 * wires the buttons. Start loads the model and, after a short delay, builds one slot per fabao
 * skill and selects the first. Selecting a slot fills the detail and cost area. The level-up
 * button checks requirements, remembers the slot in `levelUpSkillSlotItem` and sends a request.
 * OnSkillLevelUpHandle later refreshes that slot and clears the in-flight flag. A static callback
 * on main-player data changes refreshes the gold line while the panel is enabled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using selnero.ui;
using SHJXCORE;
using selnero.message;
using SHJX_CORE;

public class FabaoSkillPanel : PanelBase
{
    #region Path Define

    /// <summary>
    /// Child paths below are relative to this panel's transform and are looked up by string, so
    /// renaming a node in the prefab silently breaks the lookup here.
    /// </summary>
    private const string mScrollView = "4_ScrollView/ScrollView";
    private const string mScrollGrid = "4_ScrollView/ScrollView/ScrollGrid";

    private const string modelParentSpinPath = "5_FabaoModel/1_SpinMounse";
    private const string modelParentPath = "5_FabaoModel/1_SpinMounse/0_ModelParent";
	private const string fabaoNamePath = "5_FabaoModel/2_FabaoName";
	private const string fabaoLevelPath = "5_FabaoModel/3_FabaoLevel";
    private const string fabaoViewBtnPath = "5_FabaoModel/4_BtnSkillLevelUp";

    private const string mSkillIcon = "6_SkillInfo/1_SkillSlot/1_Icon";
    private const string mSkillName = "6_SkillInfo/1_SkillSlot/2_NameLabel";
    private const string mSkillLevel = "6_SkillInfo/1_SkillSlot/3_LevelLabel";
    private const string mSkillClassify = "6_SkillInfo/2_ClassifyLabel";
    private const string mSkillCost = "6_SkillInfo/3_SkillCost";
    private const string mSkillCostValue = "6_SkillInfo/3_SkillCost/CostValueLabel";
    private const string mSkillDiscribe = "6_SkillInfo/4_DiscribeLabel";
    private const string mSkillCurImpact = "6_SkillInfo/6_CurImpactLabel";
    private const string mSkillNextImpact = "6_SkillInfo/7_NextImpactLabel";

    private const string mSkillLevelUpTrans = "7_SkillLevelUp/2_LevelUp";
    private const string mSkillLevelFullTrans = "7_SkillLevelUp/3_LevelFull";
    private const string mSkillLevelUpBtn = "7_SkillLevelUp/2_LevelUp/2_BtnSkillLevelUp";
    private const string mSkillLevelUpBtnLabel = "7_SkillLevelUp/2_LevelUp/2_BtnSkillLevelUp/1_Label";
    private const string mCostLevel = "7_SkillLevelUp/2_LevelUp/3_LevelLabel";
    private const string mCurrentLevel = "7_SkillLevelUp/2_LevelUp/3_CurrentLevel";
    private const string mCurrentLevelLabel = "7_SkillLevelUp/2_LevelUp/3_CurrentLevelLabel";
    private const string mCost1Label = "7_SkillLevelUp/2_LevelUp/4_CostLabel";
    private const string mCurrent1 = "7_SkillLevelUp/2_LevelUp/4_Current";
    private const string mCurrent1Label = "7_SkillLevelUp/2_LevelUp/4_CurrentLabel";
    private const string mCost2Label = "7_SkillLevelUp/2_LevelUp/5_CostLabel";
    private const string mCurrent2 = "7_SkillLevelUp/2_LevelUp/5_Current";
    private const string mCurrent2Label = "7_SkillLevelUp/2_LevelUp/5_CurrentLabel";

    private const string mDragRoot = "8_DragRoot";

    #endregion
    
    /// <summary>
    /// True from sending a level-up request until OnSkillLevelUpHandle runs, so that repeated
    /// clicks cannot send duplicate requests.
    /// </summary>
    private bool bInLevelUp = false;

    /// <summary>
    /// Slot whose details are currently shown, and the one RefreshGoldLabel and IsAbleToLevelUp
    /// read from.
    /// </summary>
    private SkillSlotPanel curSelectSlotItem;
    /// <summary>
    /// Slot captured when the request is sent, so the response refreshes that slot even if the user
    /// has selected another one in the meantime.
    /// </summary>
    private SkillSlotPanel levelUpSkillSlotItem;

    private SpinWithMouse modelParentSpin;
    private Transform modelParentTrans;

    /// <summary>
    /// Instance of the loaded fabao model, replaced on each successful load and destroyed in
    /// OnDestroy.
    /// </summary>
    private GameObject fabaoModelObj;
    /// <summary>
    /// Stays null until the AddSkillSlotPanel coroutine runs, which is why SetLittleMarkStatus
    /// checks it.
    /// </summary>
    private SkillSlotPanel[] skillSlotList;
    /// <summary>
    /// Normal label colour, taken from the cost-level label in Init, restored whenever a
    /// requirement is met instead of red.
    /// </summary>
    private Color oriColor;

    public override void Init()
    {
        try
        {
            base.Init();
            // Each AddSubObject registers a child so later FindSubObject calls with the same path
            // can return it; widgets read through FindSubObject must be registered here first.
            AddSubObject<UIGrid>(mScrollGrid);

            modelParentSpin = AddSubObject<SpinWithMouse>(modelParentSpinPath); // 模型spin
            modelParentTrans = AddSubObject<Transform>(modelParentPath);
			AddSubObject<UILabel>(fabaoNamePath);
			AddSubObject<UILabel>(fabaoLevelPath);

			UIImageButton fabaoViewBtn = AddSubObject<UIImageButton>(fabaoViewBtnPath);
			UIEventListener.Get(fabaoViewBtn.gameObject).onClick += OnFabaoViewBtnClick;
			
            AddSubObject<UISprite>(mSkillIcon);
            AddSubObject<UILabel>(mSkillName);
            AddSubObject<UILabel>(mSkillLevel);
            AddSubObject<UILabel>(mSkillClassify);
            AddSubObject<UILabel>(mSkillCost);
            AddSubObject<UILabel>(mSkillCostValue);
            AddSubObject<UILabel>(mSkillDiscribe);
            AddSubObject<UILabel>(mSkillCurImpact);
            AddSubObject<UILabel>(mSkillNextImpact);

            AddSubObject<Transform>(mSkillLevelUpTrans);
            AddSubObject<Transform>(mSkillLevelFullTrans);

            UIImageButton levelUpBtn = AddSubObject<UIImageButton>(mSkillLevelUpBtn);
            UIEventListener.Get(levelUpBtn.gameObject).onClick += OnSkillLevelUpBtnClick;
            AddSubObject<UILabel>(mSkillLevelUpBtnLabel);

            UILabel costLabel = AddSubObject<UILabel>(mCostLevel);
            // Captured once before any refresh can turn labels red, so it holds the prefab's
            // colour.
            oriColor = costLabel.color;
            AddSubObject<UILabel>(mCurrentLevel);
            AddSubObject<UILabel>(mCurrentLevelLabel);

            AddSubObject<UILabel>(mCost1Label);
            AddSubObject<UILabel>(mCurrent1);
            AddSubObject<UILabel>(mCurrent1Label);

            AddSubObject<UILabel>(mCost2Label);
            AddSubObject<UILabel>(mCurrent2);
            AddSubObject<UILabel>(mCurrent2Label);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    void OnEnable()
    {
        // The handler is static, so the subscription is not tied to this instance; the matching
        // removal in OnDisable keeps it from running while the panel is hidden.
        AttrUtility.OnMainPlayerDataChanged += OnPlayerMainDataChangedCallBack;
    }

    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= OnPlayerMainDataChangedCallBack;
    }

    void Start()
    {
        // The model load is asynchronous, while the slot list waits about 0.1 s in a coroutine;
        // the two finish independently.
        RefreshFabaoPanel();
        StartCoroutine(AddSkillSlotPanel());
    }

    void OnDestroy()
    {
        // Covers the case where the panel is destroyed while a loaded model is still parented
        // under it.
        if (fabaoModelObj != null)
        {
            NGUITools.Destroy(fabaoModelObj);
        }
    }

    /// <summary>
    /// 刷新法宝面板
    /// </summary>
    private void RefreshFabaoPanel()
    {
        // Looks up the fabao config by the player's current fabao id; the name and level labels
        // below are set at once, before the model arrives.
        FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);

        ResourceManager.Instance.CreateGameObjectAsync(fabaoBaseInfo.modelId,
            (tblId, obj, objParam) =>
            {
                // The callback checks that FabaoPanel is open rather than this panel; when it is
                // not, the new object is deleted instead of shown.
                if (null != obj)
                {
                    FabaoPanel panel = UIControl.GetPanel<FabaoPanel>(Panels.FabaoPanel);

                    if (null != panel)
                    {
                        // Deletes any earlier model first, so repeated loads leave a single model
                        // under the spin parent.
                        if (fabaoModelObj != null)
                        {
                            SpriteManager.DeleteGameObjectImmediate(fabaoModelObj);
                            fabaoModelObj = null;
                        }

                        fabaoModelObj = obj as GameObject;

                        if (null != modelParentTrans)
                        {
                            Transform objTransform = fabaoModelObj.transform;
                            UIUtility.AddUIChild(modelParentTrans, fabaoModelObj);
                            // The model and its effects are moved to the effect layer, and the
                            // spin target is set so dragging rotates the model.
                            Utility.SetLayer(objTransform, LayerMask.NameToLayer(GameDefines.LayerEffect));
                            Utility.InitFabaoEffect(fabaoBaseInfo.id, fabaoModelObj,
                                LayerMask.NameToLayer(GameDefines.LayerEffect), null);
                            modelParentSpin.target = objTransform;
                        }
                        else
                        {
                            // Without a parent to hold it the freshly created model is discarded.
                            SpriteManager.DeleteGameObject(fabaoModelObj);
                        }
                    }
                    else
                    {
                        SpriteManager.DeleteGameObject(obj as GameObject);
                    }
                }
            },
            null,
            transform);

		FindSubObject<UILabel>(fabaoNamePath).text = fabaoBaseInfo.fabaoName;
		FindSubObject<UILabel>(fabaoLevelPath).text = string.Format("{0}阶法宝", fabaoBaseInfo.fabaoLevel);

    }

    private IEnumerator AddSkillSlotPanel()
    {
        // Waits 0.1 s before building slots; during that time skillSlotList is null and no slot is
        // selected.
        yield return new WaitForSeconds(0.1f);

        UIGrid grid = FindSubObject<UIGrid>(mScrollGrid);
        GameObject obj = Resources.Load("UI/Main/Skill/SkillSlotPanel") as GameObject;
        FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);

        // The array length and loop bound both come from skillListCount, so fabaoSkillIDArray and
        // FabaoSkillInitArray must have at least that many entries.
        skillSlotList = new SkillSlotPanel[PersonControl.Instance.FabaoInfo.skillListCount];

        for (int i = 0; i < PersonControl.Instance.FabaoInfo.skillListCount; ++i)
        {
            GameObject skillSlotPanel = NGUITools.AddChild(grid.gameObject, obj);
            SkillSlotPanel panel = skillSlotPanel.GetComponent<SkillSlotPanel>();
            skillSlotList[i] = panel;

            panel.SetClickHandle(OnSlotBtnClickHandle);

            int curSkillID = PersonControl.Instance.fabaoSkillIDArray[i];
            // A value above zero is the learned skill's table id; otherwise the slot's initial
            // entry is used, so unlearned slots still show an icon. For example, 0 at index 2
            // shows FabaoSkillInitArray[2].
            int fabaoSkillTblID = (curSkillID > 0) ? curSkillID : HeroSkillManager.FabaoSkillInitArray[i];
            FabaoSkill fabaoSkill = Config.GetFabaoSkill(fabaoSkillTblID);
            panel.RefeshSlotInfo(SkillDef.SkillType.FaBao, fabaoSkill.skillBaseID, i, (curSkillID > 0));
            // Only unlearned slots get the tip comparing the skill's open level with the fabao
            // level.
            if (curSkillID == 0)
            {
                panel.SetFabaoSkillOpenTip(fabaoSkill.skillOpenLevel, fabaoBaseInfo.fabaoLevel);
            }

            // Selecting the first slot as it is created fills the detail area without a click.
            if (i == 0) OnSlotBtnClickHandle(panel);
        }

        // Tells the grid to lay out the new children on its next update.
        grid.repositionNow = true;
    }

    /// <summary>
    /// Fills the detail and cost widgets for the given slot; also called after a level-up to redraw
    /// the same slot.
    /// </summary>
    public void OnSlotBtnClickHandle(SkillSlotPanel slotItem)
    {
        try
        {
            curSelectSlotItem = slotItem;

            int skillIndex = curSelectSlotItem.slotIndex;
            int curSkillID = PersonControl.Instance.fabaoSkillIDArray[skillIndex];
            // An unlearned slot (id 0) uses its initial table entry, and its "next" step is that
            // same entry, since activation is the next step.
            int initSkillTblID = curSkillID == 0 ? HeroSkillManager.FabaoSkillInitArray[skillIndex] : curSkillID;
            FabaoSkill curFabaoSkill = Config.GetFabaoSkill(initSkillTblID);
            int nextSkillTblID = curSkillID == 0 ? initSkillTblID : curFabaoSkill.next;
            // A `next` of -1 marks the last level; nextFabaoSkill is then null and the level-full
            // group is shown instead of the level-up group.
            FabaoSkill nextFabaoSkill = (nextSkillTblID == -1) ? null : Config.GetFabaoSkill(nextSkillTblID);
            SkillBase skillBase = Config.GetSkillBase(curSelectSlotItem.skillBaseId);
            
            if (skillBase != null)
            {
                NGUITools.SetActive(FindSubObject<Transform>(mSkillLevelUpTrans).gameObject, null != nextFabaoSkill);
                NGUITools.SetActive(FindSubObject<Transform>(mSkillLevelFullTrans).gameObject, null == nextFabaoSkill);
                FindSubObject<UISprite>(mSkillIcon).spriteName = skillBase.icon;
                FindSubObject<UILabel>(mSkillName).text = skillBase.skillName;
                // Classify 1 picks one dictionary text and also shows the rage-cost row; any other
                // value hides it.
                FindSubObject<UILabel>(mSkillClassify).text = (skillBase.skillClassify == 1) ?
                    Config.GetDictionary(3131)._CN : Config.GetDictionary(3132)._CN;
                NGUITools.SetActive(FindSubObject<UILabel>(mSkillCost).gameObject, skillBase.skillClassify == 1);
                FindSubObject<UILabel>(mSkillCostValue).text = string.Format("{0}", skillBase.rageCost);

                FindSubObject<UILabel>(mSkillDiscribe).text = skillBase.detailInfo;

                int[] levelArray = skillBase.skillLevel;
                // Learned skills show "Lv current/max" from the skill base's level pair; unlearned
                // ones show 0 over the max and a red not-learned notice.
                if (curSkillID > 0)
                {
                    FindSubObject<UILabel>(mSkillLevel).text = string.Format("Lv {0}/{1}", levelArray[0], levelArray[1]);
                    FindSubObject<UILabel>(mSkillCurImpact).text = skillBase.description;
                }
                else
                {   // 未学习该技能
                    FindSubObject<UILabel>(mSkillLevel).text = "Lv 0/" + levelArray[1];
                    FindSubObject<UILabel>(mSkillCurImpact).text = "#Red#" + Config.GetDictionary(301423)._CN;
                }

                SkillBase nextSkillBase = (null == nextFabaoSkill) ? null : Config.GetSkillBase(nextFabaoSkill.skillBaseID);
                FindSubObject<UILabel>(mSkillNextImpact).text = (null == nextSkillBase) ? 
                        Config.GetDictionary(9601)._CN : nextSkillBase.description;

                FindSubObject<UILabel>(mCostLevel).text = (null == nextFabaoSkill) ? 
                      "N/A" : string.Format(Config.GetDictionary(301422)._CN, nextFabaoSkill.skillOpenLevel);

                FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
                if (fabaoBaseInfo != null)
                {
                    FindSubObject<UILabel>(mCurrentLevelLabel).text = string.Format(Config.GetDictionary(301422)._CN, fabaoBaseInfo.fabaoLevel);
                    // Both current-level labels turn red only when a next step exists and the
                    // fabao level is below its open level, e.g. fabao level 2 against open level
                    // 3.
                    FindSubObject<UILabel>(mCurrentLevel).color = (null != nextFabaoSkill &&
                        fabaoBaseInfo.fabaoLevel < nextFabaoSkill.skillOpenLevel) ? Color.red : oriColor;
                    FindSubObject<UILabel>(mCurrentLevelLabel).color = (null != nextFabaoSkill &&
                       fabaoBaseInfo.fabaoLevel < nextFabaoSkill.skillOpenLevel) ? Color.red : oriColor;
                }
                
                // Costs come from the next step; with no next step 0 is passed, which shows "N/A"
                // and never turns red for non-negative amounts.
                SetCost1Label((null != nextFabaoSkill) ? nextFabaoSkill.needMoneyNum : 0, PersonControl.Instance.gold);
                SetCost2Label((null != nextFabaoSkill) ? nextFabaoSkill.needItemNum[1] : 0,
                              ItemHelper.GetItemCount(curFabaoSkill.needItemNum[0], true));

                UILabel btnLabel = FindSubObject<UILabel>(mSkillLevelUpBtnLabel);
                // The button text depends only on whether the slot's skill is learned.
                btnLabel.text = (curSkillID > 0) ? Config.GetDictionary(1177)._CN : Config.GetDictionary(301424)._CN;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
    
    /// <summary>
    /// Static because it is added to a static event; it reaches the live instance through the open
    /// SkillPanel and does nothing when that panel is closed.
    /// </summary>
    public static void OnPlayerMainDataChangedCallBack()
    {
        SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
        if (null != skillPanel)
        {
            skillPanel.GetFabaoSkillPanel().RefreshGoldLabel();
        }
    }
    
    /// <summary>
    /// Updates only the gold line, leaving the rest of the details as they are; does nothing before
    /// any slot is selected.
    /// </summary>
    public void RefreshGoldLabel()
    {
        if (curSelectSlotItem == null) return;
        int skillIndex = curSelectSlotItem.slotIndex;
        // Uses the same target rule as the level-up check, so the shown cost matches what
        // IsAbleToLevelUp will compare.
        int targetSkillID = GetTargetSkillID(skillIndex);
        FabaoSkill nextFabaoSkill = Config.GetFabaoSkill(targetSkillID);
        SetCost1Label((null != nextFabaoSkill) ? nextFabaoSkill.needMoneyNum : 0, PersonControl.Instance.gold);
    }

    /// <summary>
    /// Shows the required amount, or "N/A" when it is zero or less, and the owned amount formatted
    /// by GameUtility. Both owned-gold labels turn red when cost exceeds holdings, e.g. cost 500
    /// against 300 gold.
    /// </summary>
    private void SetCost1Label(int costLabel, int currentLabel)
    {
        FindSubObject<UILabel>(mCost1Label).text = costLabel > 0 ? costLabel.ToString() : "N/A";
        FindSubObject<UILabel>(mCurrent1Label).text = GameUtility.GetNumberString(currentLabel);

        FindSubObject<UILabel>(mCurrent1).color = (costLabel > currentLabel) ? Color.red : oriColor;
        FindSubObject<UILabel>(mCurrent1Label).color = (costLabel > currentLabel) ? Color.red : oriColor;
    }

    /// <summary>
    /// Same rule as SetCost1Label for the item line, except that the owned count is printed as a
    /// plain integer.
    /// </summary>
    private void SetCost2Label(int costLabel, int currentLabel)
    {
        FindSubObject<UILabel>(mCost2Label).text = costLabel > 0 ? costLabel.ToString() : "N/A";
        FindSubObject<UILabel>(mCurrent2Label).text = currentLabel.ToString();

        FindSubObject<UILabel>(mCurrent2).color = (costLabel > currentLabel) ? Color.red : oriColor;
        FindSubObject<UILabel>(mCurrent2Label).color = (costLabel > currentLabel) ? Color.red : oriColor;
    }

    /// <summary>
    /// Takes the table id of the skill after the change; a skill-base level of 1 means it was just
    /// activated, any other level means it was upgraded.
    /// </summary>
    public void OnSkillLevelUpHandle(int fabaoSkillID)
    {
        FabaoSkill curFabaoSkill = Config.GetFabaoSkill(fabaoSkillID);
        SkillBase skillBase = Config.GetSkillBase(curFabaoSkill.skillBaseID);
        if (skillBase.skillLevel[0] == 1)
        {   // 激活技能
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
				Config.GetDictionary(301425)._CN + skillBase.skillName, Color.green);
        }
        else
        {   // 升级技能
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
				Config.GetDictionary(301426)._CN + skillBase.skillName, Color.green);
        }

        // 刷新相关信息
        levelUpSkillSlotItem.RefeshSlotInfo(SkillDef.SkillType.FaBao,
            curFabaoSkill.skillBaseID, levelUpSkillSlotItem.slotIndex, true);
        // Reselecting the captured slot also makes it the current selection, then the pending
        // state is cleared so the button works again.
        OnSlotBtnClickHandle(levelUpSkillSlotItem);
        levelUpSkillSlotItem = null;
        bInLevelUp = false;
    }

    void OnSkillLevelUpBtnClick(GameObject button)
    {
        // IsAbleToLevelUp runs before the flag is checked, so its failure tips still appear while
        // a request is pending.
        if (IsAbleToLevelUp() && !bInLevelUp)
        {
            bInLevelUp = true;
            levelUpSkillSlotItem = curSelectSlotItem;

            // 请求升级
            CGActiveOrLevelUpFabaoSkill req = new CGActiveOrLevelUpFabaoSkill();
            // The request carries only the slot index; the server is asked for the change and the
            // UI waits for OnSkillLevelUpHandle.
            req.Index = levelUpSkillSlotItem.slotIndex;
            NetManager.Instance.SendToGameServer(req);
        } 
    }

    void OnFabaoViewBtnClick(GameObject button)
    {
        // Closes the skill panel before opening the fabao panel; no null check is made on the
        // lookup.
        SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
        skillPanel.UnLoad(Panels.SkillPanel);

        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenFabaoPanel();
    }

    /// <summary>
    /// Returns the table id the next action would reach: the learned skill's `next` (-1 at max
    /// level), or the slot's initial entry when nothing is learned.
    /// </summary>
    private int GetTargetSkillID(int index)
    {
        int curSkillID = PersonControl.Instance.fabaoSkillIDArray[index];
        int targetSkillID = 0;
        if (curSkillID > 0)
        {
            FabaoSkill curFabaoSkill = Config.GetFabaoSkill(curSkillID);
            targetSkillID = curFabaoSkill.next;
        }
        else
        {
            targetSkillID = HeroSkillManager.FabaoSkillInitArray[index];
        }

        return targetSkillID;
    }

    /// <summary>
    /// Checks, in order, the max level, missing config, the fabao level, gold and items, stopping
    /// at the first failure; each failure except missing config shows a red floating tip.
    /// </summary>
    private bool IsAbleToLevelUp()
    {   // 判断条件
        int index = curSelectSlotItem.slotIndex;
        int targetSkillID = GetTargetSkillID(index);

        if (targetSkillID == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9601)._CN, Color.red);
            return false;
        }

        // 目标技能信息
        FabaoSkill curFabaoSkill = Config.GetFabaoSkill(targetSkillID);
        SkillBase skillBase = Config.GetSkillBase(curSelectSlotItem.skillBaseId);
        if (null == skillBase || null == curFabaoSkill)
        {
            return false;
        }

        // 判断等级
        FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
        // The tip's number comes from the selected slot's skill base `level`, not from the open
        // level being compared.
        if (fabaoBaseInfo.fabaoLevel < curFabaoSkill.skillOpenLevel)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
				string.Format(Config.GetDictionary(301408)._CN, skillBase.level), Color.red);
            return false;
        }

        // 判断银币
        if (curFabaoSkill.needMoneyNum != 0 && 
			PersonControl.Instance.gold < curFabaoSkill.needMoneyNum)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
				string.Format(Config.GetDictionary(9603)._CN, curFabaoSkill.needMoneyNum), Color.red);
            return false;
        }

        // 判断道具
        if (curFabaoSkill.needItemNum[1] != 0 && 
			ItemHelper.GetItemCount(curFabaoSkill.needItemNum[0], true) < curFabaoSkill.needItemNum[1])
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
				string.Format(Config.GetDictionary(9605)._CN, 
				ItemHelper.GetItemName(curFabaoSkill.needItemNum[0])), Color.red);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Updates each slot's small mark from HeroSkillManager; returns early if the slots have not
    /// been built yet, since skillSlotList is only filled by the delayed coroutine.
    /// </summary>
    public void SetLittleMarkStatus()
    {
        if (skillSlotList == null) return;
        for (int i = 0; i < PersonControl.Instance.FabaoInfo.skillListCount; ++i)
        {
            FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
            skillSlotList[i].SetLittleMarkStatus(Enum_LittleMarkType.FaBaoSkill,
                HeroSkillManager.Instance.CheckFabaoSkillLevelUpStatus(fabaoBaseInfo, i));
        }
    }
}
