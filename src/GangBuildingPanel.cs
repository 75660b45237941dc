/*
 * Shows the gang building panel: the level and description of gang building 0, plus a grid of gang
 * skill cells under two tabs. The learn tab shows the player's own gang skills and the research
 * tab shows the gang's skills. Init must run first: it binds the widgets and handlers and sets
 * iInit so OnEnable can refresh later; Start does the first refresh. RefreshGangSkillInfo builds
 * or reuses one cell per skill type in gangSkillItemDic. refreshSkillItem then filters the cells
 * for the active tab and may select one through OnGangSkillItemClick, and RefreshSkillLearnInfo
 * fills the cost and requirement labels for that selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class GangBuildingPanel : PanelBase
{
    #region 预制体路径
    //GangSkillItem预制体
    private const string GANG_SKILL_ITEM_PREFAB_PATH = "UI/Main/Gang/GangSkillCell";
    #endregion
    #region 组件查找路径（基于GangBuildingPanel）
	//关闭按钮
	private const string closeBtnPath = "0_TotalPart/1_BackBtn";
	//建筑图标
	private const string buildingIconPath = "1_BuildPanel/1_BuildingPart/1_BuildingIcon";
	//建筑等级字符
	private const string buildingLevelLabelPath = "1_BuildPanel/1_BuildingPart/2_BuildingLevel";
	//建筑描述字符
	private const string buildingDescribeLabelPath = "1_BuildPanel/1_BuildingPart/3_Describe";
	//正向帮派技能滚动视图
	private const string gangSkillScrollViewPath = "1_BuildPanel/2_GangSkillPart/1_SkillScrollViewPanel";
	//正向帮派技能Grid
	private const string gangSkillGridPath = "1_BuildPanel/2_GangSkillPart/1_SkillScrollViewPanel/1_Grid";
	//帮派技能技能描述字符
	private const string skillDescLabelPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/3_Describe";
	//学习帮派技能内容
	private const string skillLearnDetailPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail";
    //学习帮派技能消耗贡献值
    private const string skillCostConPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail/8_CostCon";
    //学习帮派技能消耗银两
    private const string skillCostMonPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail/9_CostMon";
	//当前贡献值
    private const string skillNowConPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail/10_NowCon";
	//当前银两
    private const string skillNowMonPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail/11_NowMon";
	//需求等级
    private const string skillNowLVPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_LearnDetail/12_NeedLv";
	//研究帮派技能内容
	private const string skillReserachDetailPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_ReserachDetail";
	//研究帮派技能铜币消耗
	private const string skillCostLabelPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_ReserachDetail/4_CostLabel";
	//当前帮派资金
	private const string skillOwnLabelPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/_ReserachDetail/5_OwnLabel";
	
	//帮派技能学习按钮
	private const string learnSkillButtonPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/6_LearnButton";
	//帮派技能等级已达上限
	private const string skillLevelFullLabelPath = "1_BuildPanel/2_GangSkillPart/2_SkillInfoPart/7_LevelFullLabel";
	
	//学习帮派技能按扭
	private const string opLearnPath = "1_BuildPanel/3_OpPart/_Learn";
	//研究帮派技能按钮
	private const string opReserachPath = "1_BuildPanel/3_OpPart/_Reserach";
    #endregion
	
    /// <summary>
    /// Cell prefab loaded in Init; each skill type gets one child instance of it under
    /// gangSkillGrid.
    /// </summary>
    private GameObject gangSkillItemPrefab = null;
    #region ---组件---
    private UIButton closeBtn = null;
    private UISprite buildingIcon = null;
    private UILabel buildingLevelLabel = null;
    private UILabel buildingDescribeLabel = null;
    private UIScrollView gangSkillScrollView = null;
    private UIGrid gangSkillGrid = null;
    private UILabel skillDescLabel = null;
    private UILabel skillCostLabel = null;
    private UILabel skillOwnLabel = null;
    private UILabel skillCostCon = null;
    private UILabel skillCostMon = null;
    private UILabel skillNowCon = null;
    private UILabel skillNowMon = null;
    private UILabel skillNowLV = null;
    private UIImageButton learnSkillButton = null;
    private UIToggle opLearn = null;
    private UIToggle opReserach = null;
    private UILabel skillLevelFullLabel = null;    //技能等级已满标志
	#endregion
    //当前建筑信息
    private UnionBuilding curBuildingInfo = null;
    /// <summary>
    /// Set only at the end of a successful Init, so OnEnable does not refresh while the widgets are
    /// still unbound.
    /// </summary>
    private bool iInit = false;
    /// <summary>
    /// Holds one cell per UnionSkill skillType; cells are created once and reused on every refresh,
    /// and nothing here removes them.
    /// </summary>
    private Dictionary<int, GangSkillItem> gangSkillItemDic = new Dictionary<int, GangSkillItem>();  //技能类型对应技能项
    /// <summary>
    /// Null until a cell is clicked or auto-selected; RefreshSkillLearnInfo and
    /// OnLearnSkillButtonClick do nothing while it is null.
    /// </summary>
    private GangSkillItem curSelectedSkillItem = null;   //当前选中的技能信息项
    public override void Init()
    {
        try
        {
            base.Init();
            // Resources.Load returns null when nothing is at the path, and the as-cast gives null
            // for an asset that is not a GameObject.
            gangSkillItemPrefab = Resources.Load(GANG_SKILL_ITEM_PREFAB_PATH) as GameObject;
            closeBtn = AddSubObject<UIButton>(closeBtnPath);
            // Close does not hide this panel; OnCloseBtnClick switches GangPanel back to its
            // own-gang view.
            UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;
            buildingIcon = AddSubObject<UISprite>(buildingIconPath);
            buildingLevelLabel = AddSubObject<UILabel>(buildingLevelLabelPath);
            buildingDescribeLabel = AddSubObject<UILabel>(buildingDescribeLabelPath);

            gangSkillScrollView = AddSubObject<UIScrollView>(gangSkillScrollViewPath);
            gangSkillGrid = AddSubObject<UIGrid>(gangSkillGridPath);
            skillDescLabel = AddSubObject<UILabel>(skillDescLabelPath);

            skillCostLabel = AddSubObject<UILabel>(skillCostLabelPath);
            skillOwnLabel = AddSubObject<UILabel>(skillOwnLabelPath);
            skillCostCon = AddSubObject<UILabel>(skillCostConPath);
            skillCostMon =AddSubObject<UILabel>(skillCostMonPath);
            skillNowCon = AddSubObject<UILabel>(skillNowConPath);
            skillNowMon = AddSubObject<UILabel>(skillNowMonPath);
            skillNowLV = AddSubObject<UILabel>(skillNowLVPath);

            learnSkillButton = AddSubObject<UIImageButton>(learnSkillButtonPath);
            UIEventListener.Get(learnSkillButton.gameObject).onClick = OnLearnSkillButtonClick;

            opLearn = AddSubObject<UIToggle>(opLearnPath);
            UIEventListener.Get(opLearn.gameObject).onClick = OnOpLearnClick;
            opReserach = AddSubObject<UIToggle>(opReserachPath);
            UIEventListener.Get(opReserach.gameObject).onClick = OnOpReserachClick;
            skillLevelFullLabel = AddSubObject<UILabel>(skillLevelFullLabelPath);
            // The level-full marker starts hidden; refreshSkillItem hides it again before each
            // filter, and RefreshSkillLearnInfo decides when it shows.
            NGUITools.SetActive(skillLevelFullLabel.gameObject, false);

            // Puts the info part into its no-selection state before any cell is chosen: default
            // text, empty cost labels and a hidden learn button.
            SetDefaultSkillLearnInfo();
            // Reached only if every lookup above succeeded; a UnityException skips this line and
            // keeps OnEnable from refreshing.
            iInit = true;
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
	
	/// <summary>
	/// Refreshes each time the panel is enabled, but only once Init has bound the widgets.
	/// </summary>
	void OnEnable()
	{
		if(iInit)
		{
			RefreshBuildingInfo();
			RefreshGangSkillInfo();
		}
	}
	
    // Use this for initialization
    void Start()
    {
        // Building info must be refreshed before the skills, because RefreshGangSkillInfo fills
        // cells only when curBuildingInfo is set.
        RefreshBuildingInfo();
        RefreshGangSkillInfo();
    }
    //刷新建筑信息
    void RefreshBuildingInfo()
    {
        try
        {
            Msg_MyGangDetailInfo myGangDetail = GangManager.Instance.MyGangDetail;
            // Without gang details there is nothing to show, so the labels keep their old text.
            if (myGangDetail == null) { return; }
            // Building slot 0 is the one this panel shows; it is cached in curBuildingInfo, which
            // the skill cells and the learn button also read.
            curBuildingInfo = GangManager.Instance.GetGangBuilding(0);///当前正向建造帮派建筑信息
            if (curBuildingInfo != null)
            {
                //建筑等级
                buildingLevelLabel.text = curBuildingInfo.buildingLevel.ToString();
                //建筑描述
                RefreshBuildingDescribe();
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    //刷新建筑描述信息
    void RefreshBuildingDescribe()
    {
        try
        {
            Msg_MyGangDetailInfo myGangDetail = GangManager.Instance.MyGangDetail;
            // Re-reads the gang details and building here, so RefreshGangWealthBaseOn can call
            // this method on its own.
            if (myGangDetail == null) { return; }
            curBuildingInfo = GangManager.Instance.GetGangBuilding(0);///当前正向建造帮派建筑信息
            if (curBuildingInfo != null)
            {
                ////建筑描述
                if (curBuildingInfo.nextBuilding != -1)
                {
                    // The next level's row is only checked for existence; if it is missing, a
                    // warning is logged and the description label keeps its previous text.
                    UnionBuilding curUnionBuildingTbl = Config.GetUnionBuilding(curBuildingInfo.nextBuilding);
                    if (curUnionBuildingTbl == null)
                    {
                        LogManager.Log("UnionBuilding 配置表为空, id = " + curBuildingInfo.nextBuilding, LogType.Warning);
                        return;
                    }
                    // Example: wealth 500 against an upgradeCost of 800 passes #Red# and 500 as
                    // the two format arguments; at 800 or more the tag is #Green#.
                    buildingDescribeLabel.text = string.Format(curBuildingInfo.describe, 
                        myGangDetail.GangWealth >= curBuildingInfo.upgradeCost ? "#Green#" : "#Red#",
                        myGangDetail.GangWealth);
                }
                else
                {
                    buildingDescribeLabel.text = curBuildingInfo.describe;
                }
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    //刷新帮派技能
    void RefreshGangSkillInfo()
    {
        try
        {
            //根据帮派基础等级刷新帮派技能信息
            string gangSkill = GangManager.Instance.MyGangDetail.GangSkill;
            // The gang's skill list is a comma-separated string of UnionSkill ids, and each entry
            // goes through int.Parse.
            string[] gangSkillArray = gangSkill.Split(new char[] { ',' });

            UnionSkill curGangSkillBase = null;
            GameObject gangSkillObj = null;
            GangSkillItem curItemTemp = null;
            bool isSelect = false;
            //根据显示的技能 EX：SkillIdTbl 显示对应的技能UI
            for (int i = 0; i < gangSkillArray.Length; i++)
            {
                // isSelect stays false for reused cells, so only a cell newly created for the
                // first list entry is marked selected.
                isSelect = false;
                curGangSkillBase = Config.GetUnionSkill(int.Parse(gangSkillArray[i]));
                if (curGangSkillBase != null )
                {
                    // Cells are keyed by skillType, so two ids of the same type share one cell,
                    // and the later id's data overwrites the earlier one.
                    if (gangSkillItemDic.ContainsKey(curGangSkillBase.skillType))
                    {
						curItemTemp = gangSkillItemDic[curGangSkillBase.skillType];
					}
					else
                    {
						isSelect = i == 0 ? true : false;
						
                        // First time this type appears: instantiate a cell under the grid,
                        // initialise it and register it under its type.
                        gangSkillObj = NGUITools.AddChild(gangSkillGrid.gameObject, gangSkillItemPrefab);
                        curItemTemp = gangSkillObj.GetComponent<GangSkillItem>();
                        curItemTemp.Init();

                        gangSkillItemDic.Add(curGangSkillBase.skillType, curItemTemp);
                    }
					if(null != curItemTemp)
					{
	                   	NGUITools.SetActive(curItemTemp.gameObject, true);
					}
                    // Without building info the cell is made active but not filled. The index i
                    // passed here is what SetToggleState later compares.
                    if (curBuildingInfo != null)
                    {
                        curItemTemp.SetSkillItemInfo(curGangSkillBase, i, curBuildingInfo.buildingLevel, this, isSelect);
                    }
                }
            }

            //显示自己的技能
            for (int i = 0; i < SHJXCORE.Singleton<HeroSkillManager>.Instance.GangSkillList.Length; i++)
            {
                // GangSkillList holds the player's own gang skill ids; zero entries are empty
                // slots and are skipped.
                if (SHJXCORE.Singleton<HeroSkillManager>.Instance.GangSkillList[i] == 0)
                {
                    continue;
                }
                // Subtracting gangSkillStartIndex maps the player's skill id back to a UnionSkill
                // id, while the unshifted value is stored on the matching cell as SelfSkillBaseId.
                curGangSkillBase = Config.GetUnionSkill(SHJXCORE.Singleton<HeroSkillManager>.Instance.GangSkillList[i] - HeroSkillManager.gangSkillStartIndex);
                // An own skill whose type has no cell from the gang list is ignored.
                if (curGangSkillBase != null && gangSkillItemDic.ContainsKey(curGangSkillBase.skillType))
                {
                    curItemTemp = gangSkillItemDic[curGangSkillBase.skillType];
                    curItemTemp.SelfSkillBaseId = SHJXCORE.Singleton<HeroSkillManager>.Instance.GangSkillList[i];
                }
                else
                {
                    //帮派技能中查找不到当前技能
                }
            }
            // Applies the active tab's filter; in the learn tab this also selects the first owned
            // skill.
            refreshSkillItem(opLearn.gameObject.GetComponent<UIToggle>().value);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    //默认帮派技能奏效信息
    void SetDefaultSkillLearnInfo()
    {
        // Fixed text shown while no skill is selected; all cost labels are cleared and the learn
        // button stays hidden until RefreshSkillLearnInfo shows it.
        skillDescLabel.text = Config.GetDictionary(522760)._CN;  //帮派技能未选择时默认描述
        skillCostLabel.text = string.Empty;
        skillOwnLabel.text = string.Empty;

        skillCostCon.text = string.Empty;
        skillNowCon.text = string.Empty;
        skillCostMon.text = string.Empty;
        skillNowMon.text = string.Empty;
        skillNowLV.text = string.Empty;
        NGUITools.SetActive(learnSkillButton.gameObject, false);
    }
    //刷新技能学习信息
    void RefreshSkillLearnInfo()
    {
		// Without a selection or gang details the info part keeps the state
		// SetDefaultSkillLearnInfo left it in.
		if(curSelectedSkillItem == null || GangManager.Instance.MyGangDetail == null) {return;}
        try
        {
            NGUITools.SetActive(learnSkillButton.gameObject, true);
            long selfSkillBaseId = curSelectedSkillItem.SelfSkillBaseId;
            // A cell with no own skill gets a derived id of skillType * 100 + gangSkillStartIndex,
            // so the subtraction below looks up skillType * 100; for example, type 3 looks up
            // UnionSkill 300.
            if (curSelectedSkillItem.SelfSkillBaseId == 0)
            {
                selfSkillBaseId = curSelectedSkillItem.getCurGangSkillBase().skillType * 100 + HeroSkillManager.gangSkillStartIndex;
            }
            UnionSkill curGangSkillBase = Config.GetUnionSkill((int)selfSkillBaseId - HeroSkillManager.gangSkillStartIndex);
            if (curGangSkillBase == null) { return; }

            // isDeficit is true when the cost can be paid, which leaves the colour argument empty;
            // otherwise the argument is #Red#. The flag is reused for three checks: gang wealth,
            // contribution and silver.
            bool isDeficit = false;
            if (curSelectedSkillItem.getCurGangSkillBase() != null)
            {
                skillCostLabel.text = string.Format(Config.GetDictionary(522761)._CN, curSelectedSkillItem.getCurGangSkillBase().studyCost);     //需要铜币
                // Research cost comes from the cell's gang skill and is paid from gang wealth:
                // studyCost 1000 with wealth 800 gives #Red#.
                isDeficit = curSelectedSkillItem.getCurGangSkillBase().studyCost <= GangManager.Instance.MyGangDetail.GangWealth;
                skillOwnLabel.text = string.Format(Config.GetDictionary(522762)._CN, 
                    isDeficit? string.Empty : "#Red#",
                    GangManager.Instance.MyGangDetail.GangWealth);                  //当前拥有铜币
            }
            // Learn costs come from the row found above (the own skill or the derived id), not
            // from the cell's gang skill row.
            skillCostCon.text = string.Format(Config.GetDictionary(522763)._CN, curGangSkillBase.studyContribution);  //需要贡献值
            //当前贡献点
            isDeficit = curGangSkillBase.studyContribution <= GangManager.Instance.GangMyselfInfo.MemberCurAttr;
            skillNowCon.text = string.Format(Config.GetDictionary(522764)._CN, 
                isDeficit ? string.Empty : "#Red#",
            GangManager.Instance.GangMyselfInfo.MemberCurAttr);
            skillCostMon.text = string.Format(Config.GetDictionary(522765)._CN, curGangSkillBase.studyMoneyCost);     //需要白银
            //当前拥有白银
            isDeficit = curGangSkillBase.studyMoneyCost <= PersonControl.Instance.gold;
            skillNowMon.text = string.Format(Config.GetDictionary(522766)._CN, 
                isDeficit ? string.Empty : "#Red#",
                PersonControl.Instance.gold);
            skillNowLV.text = string.Format(Config.GetDictionary(522767)._CN, curGangSkillBase.studyLevel);          //需求等级
			
			// Research cost labels show only while the gang skill has a next level (nextSkill >
			// 0). Learn labels show only while the player's own skill id is below the gang skill's
			// skillBaseId.
			NGUITools.SetActive(skillCostLabel.gameObject,(curSelectedSkillItem.getCurGangSkillBase().nextSkill > 0));
			NGUITools.SetActive(skillOwnLabel.gameObject,(curSelectedSkillItem.getCurGangSkillBase().nextSkill > 0));
			NGUITools.SetActive(skillCostCon.gameObject,(curSelectedSkillItem.SelfSkillBaseId < curSelectedSkillItem.getCurGangSkillBase().skillBaseId));
			NGUITools.SetActive(skillNowCon.gameObject,(curSelectedSkillItem.SelfSkillBaseId < curSelectedSkillItem.getCurGangSkillBase().skillBaseId));
			NGUITools.SetActive(skillCostMon.gameObject,(curSelectedSkillItem.SelfSkillBaseId < curSelectedSkillItem.getCurGangSkillBase().skillBaseId));
			NGUITools.SetActive(skillNowMon.gameObject,(curSelectedSkillItem.SelfSkillBaseId < curSelectedSkillItem.getCurGangSkillBase().skillBaseId));
			NGUITools.SetActive(skillNowLV.gameObject,(curSelectedSkillItem.SelfSkillBaseId < curSelectedSkillItem.getCurGangSkillBase().skillBaseId));
			
            // Learn tab describes the player's own skill, using fallback text when it has no
            // SkillBase row, and shows the full marker once the own id reaches the gang skill's
            // id. The research tab shows the marker when nextSkill is 0 or less.
            if (opLearn.gameObject.GetComponent<UIToggle>().value)
            {
                SkillBase skillBase = Config.GetSkillBase(curSelectedSkillItem.SelfSkillBaseId);
                if(skillBase != null )
                {
                    skillDescLabel.text = skillBase.description;
                }
                else
                {
                    skillDescLabel.text = Config.GetDictionary(523027)._CN;
                }
                
                NGUITools.SetActive(skillLevelFullLabel.gameObject, curSelectedSkillItem.SelfSkillBaseId >= curSelectedSkillItem.getCurGangSkillBase().skillBaseId);
            }
            else
            {
                //已满属其信息
                NGUITools.SetActive(skillLevelFullLabel.gameObject, curSelectedSkillItem.getCurGangSkillBase().nextSkill <= 0);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    #region ---消息事件---
    /// <summary>
    /// 升级建筑成功
    /// </summary>
    public void SuccessLevelBuilding()
    {
        try
        {
            // Building first, then skills, so the cells pick up the new buildingLevel before the
            // green tip shows the building name and level.
            RefreshBuildingInfo();
            RefreshGangSkillInfo();
            if (curBuildingInfo != null)
            {
                string tipsInfo = string.Format(Config.GetDictionary(7033)._CN, curBuildingInfo.name, curBuildingInfo.buildingLevel);  //XXX成功升到X级
                TipsManager.SetTips(TipsSystemType.FloatWordTips, tipsInfo, Color.green);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
	
    //研究帮派技能
    public void SuccessStudyGangSkill(int skillIndex)
    {
        try
        {
            // Rebuilds the cells and the info part, then looks up the researched skill by index so
            // the tip can show its skill name and level.
            RefreshGangSkillInfo();
            RefreshSkillLearnInfo();
            UnionSkill unionSkillBaseTbl = GangManager.Instance.GetGangSkillTbl(skillIndex);
            if (unionSkillBaseTbl != null)
            {
                SkillBase skillBase = Config.GetSkillBase(unionSkillBaseTbl.skillBaseId);
                string tipsInfo = string.Format(Config.GetDictionary(7033)._CN, skillBase.skillName, unionSkillBaseTbl.skillLevel);//XXX成功升#R#X#n级
                TipsManager.SetTips(TipsSystemType.FloatWordTips, tipsInfo, Color.green);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    //学习帮派技能
    public void SuccessLearnGangSkill(UnionSkill skillBase, int SkillId)
    {
        // Walks a copy of the values; only the first cell whose gang skill has the learned type
        // receives the new own id.
        List<GangSkillItem> gangSkillItemList = new List<GangSkillItem>(gangSkillItemDic.Values);
        for (int i = 0; i < gangSkillItemList.Count; i++)
        {
            GangSkillItem gangSkillItem = gangSkillItemList[i];
            if (null != gangSkillItem && gangSkillItem.getCurGangSkillBase().skillType == skillBase.skillType)
            {
                gangSkillItem.SelfSkillBaseId = SkillId;
                break;
            }
        }
        // Re-filters the learn tab, which also reselects the first owned skill, then redraws the
        // info part for that selection.
        refreshSkillItem(true);
        RefreshSkillLearnInfo();
    }

    //刷新帮派铜币
    public void RefreshGangWealthBaseOn()
    {
        //建筑描述
        RefreshBuildingDescribe();
        //刷新当前正研究帮派技能信息
        RefreshSkillLearnInfo();
    }
    #endregion
    //技能选中
    public void OnGangSkillItemClick(GangSkillItem curItem)
    {
        // Stored first, because RefreshSkillLearnInfo reads curSelectedSkillItem.
        curSelectedSkillItem = curItem;
        if (opLearn.gameObject.GetComponent<UIToggle>().value)
        {
            // Learn tab describes the player's own skill by its SelfSkillBaseId, with fallback
            // text when there is no SkillBase row.
            SkillBase skillBase = Config.GetSkillBase(curItem.SelfSkillBaseId);
            if (skillBase != null)
            {
                skillDescLabel.text = skillBase.description;
            }
            else
            {
                skillDescLabel.text = Config.GetDictionary(523027)._CN;
            }
        }
        else
        {
            // Research tab takes the description from the cell's own skill info.
            skillDescLabel.text = curItem.getSkillBaseInfo().description;
        }
        RefreshSkillLearnInfo();
        // Moves the highlight to the new selection.
        SetToggleState(curItem);
    }
    //设置技能信息选中状态
    void SetToggleState(GangSkillItem curItem)
    {
        if (null == curItem) { return; }
        List<GangSkillItem> gangSkillItemList = new List<GangSkillItem>(gangSkillItemDic.Values);
        for (int i = 0; i < gangSkillItemList.Count; i++)
        {
            GangSkillItem gangSkillItem = gangSkillItemList[i];
            if (null != gangSkillItem)
            {
                // Cells are matched by the list index they were given in RefreshGangSkillInfo;
                // only cells with the clicked cell's index are toggled on.
                gangSkillItem.SetToggleState(gangSkillItem.getCurItemIndex() == curItem.getCurItemIndex());
            }
        }
    }

    #region ---按钮事件---
    void OnCloseBtnClick(GameObject button)
    {
        // If GangPanel is not found, nothing happens and this panel stays open.
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel)
        {
            gangPanel.OnMyGangBtnClick();
        }
    }
    //学习技能点击
    void OnLearnSkillButtonClick(GameObject button)
    {
        // Needs a selected cell and building info. The research tab sends a study request with the
        // cell index and gang skill; otherwise a learn request is sent with the cell. Both
        // requests carry the building level.
        if (curSelectedSkillItem == null || curBuildingInfo == null) { return; }
        if (opReserach.gameObject.GetComponent<UIToggle>().value)
        {
            GangModel.instance.ReqStudyGangSkill(curSelectedSkillItem.getCurItemIndex(), curSelectedSkillItem.getCurGangSkillBase(), curBuildingInfo.buildingLevel);
        }
        else
        {
            GangModel.instance.ReqLearnGangSkill(curSelectedSkillItem, curBuildingInfo.buildingLevel);
        }
    }
    //学习帮派技能
    void OnOpLearnClick(GameObject button)
    {
        // Learn tab clears the info part, re-filters the cells (auto-selecting the first owned
        // skill, if any) and scrolls back to the start.
        SetDefaultSkillLearnInfo();
        refreshSkillItem(true);
        gangSkillScrollView.ResetPosition();
    }
    //研究帮派技能
    void OnOpReserachClick(GameObject button)
    {
        refreshSkillItem(false);
        // Research tab always selects the cell for skill type 1; the dictionary indexer throws
        // KeyNotFoundException when no such cell exists.
        OnGangSkillItemClick(gangSkillItemDic[1]);
        gangSkillScrollView.ResetPosition();
    }
    //根据当前选中页面，刷新帮派技能信息
    void refreshSkillItem(bool isLearn)
    {
        // Hidden before filtering; a selection made below can show it again.
        NGUITools.SetActive(skillLevelFullLabel.gameObject, false);
        bool isFirst = false;
        List<GangSkillItem> gangSkillItemList = new List<GangSkillItem>(gangSkillItemDic.Values);
        for (int i = 0; i < gangSkillItemList.Count; i++)
        {
            GangSkillItem curGangSkilItem = gangSkillItemList[i];
            if (null == curGangSkilItem)
            {
                continue;
            }
            NGUITools.SetActive(curGangSkilItem.gameObject, true);
            if (isLearn)
            {
                // Learn tab keeps cells whose gang skill level is above 0 or that hold an own
                // skill id. The first kept cell in dictionary order is selected and the rest are
                // hidden.
                if ((curGangSkilItem.getCurGangSkillBase() != null && curGangSkilItem.getCurGangSkillBase().skillLevel > 0)
                    || curGangSkilItem.SelfSkillBaseId > 0)
                {
                    curGangSkilItem.ShowSelfSkillItemInfo();
                    if (!isFirst)
                    {
                        isFirst = true;
                        OnGangSkillItemClick(curGangSkilItem);
                    }
                }
                else
                {
                    NGUITools.SetActive(curGangSkilItem.gameObject, false);
                }
            }
            else
            {
                // Research tab keeps every cell visible and shows the gang skill's info.
                curGangSkilItem.ShowGangSkillItemInfo();
            }
        }
        // Layout is recalculated after cells were shown or hidden.
        gangSkillGrid.Reposition();
    }
    #endregion
}
