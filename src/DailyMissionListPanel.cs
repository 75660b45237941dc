/*
 * Daily mission window: a progress bar and total reward for finished missions on top, and below
 * them a scrolling list of DailyMissionCell rows. Two buttons either refresh mission quality with
 * money or reroll every mission. OnEnable publishes the panel as Instance and asks QuestManager
 * for the daily list; LoadItems, RefreshDailyMissionNums and SetRefreshTime are the public methods
 * that fill the window. Start runs Init and loads the level's gift icons. Update rechecks both
 * refresh buttons twice a second, since money and items can change while the window stays open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;



public class DailyMissionListPanel : PanelBase {


    /// <summary>
    /// 单条的的模板路径
    /// </summary>
    private const string DailyRefreshOneQualityPanelPath = "UI/Main/MissionSystem/DailyRefreshQualityPanel";
    private const string DailyRefreshAllQualityPanelPath = "UI/Main/MissionSystem/DailyRefreshAllQualityPanel";
	/// <summary>
	/// Prefab that RefreshGridItems instantiates for each list entry beyond the rows already
	/// created.
	/// </summary>
	private const string mDailyMissionItemPath = "UI/Main/MissionSystem/DailyMissionCell";

    #region　各部件路径
	private const string rewardTipLabelPath = "1_TopPart/1_ProgressBar/Tip";
	private const string progressBarPath = "1_TopPart/1_ProgressBar";
    private const string progressBarLabelPath = "1_TopPart/1_ProgressBar/1_NumberLabel";
	private const string totalRewardButtonPath = "1_TopPart/2_RewardButton";
	private const string totalRewardButtonTipsPath = "1_TopPart/2_RewardButton/Tips";

	private const string itemGridPath = "1_TopPart/3_GridParent/1_ItemGrid";
	private const string receivedObjPath = "1_TopPart/4_HasReceived";

	private const string closeBtn = "CloseBtn";

	private const string dailyMissionListGridPath = "0_BasePart/1_ListScrollView/ScrollGrid";
	private const string goldQualityButtonPath = "0_BasePart/2_Buttons/1_goldBtn";
	private const string refreshAllButtonPath = "0_BasePart/2_Buttons/2_RefreshAllButton";

	
	private const string goldenCostLabelPath = "0_BasePart/2_Buttons/goldCost/Label";
	private const string refreshCostLabelPath = "0_BasePart/2_Buttons/refreshCost/Label";
	#endregion

	#region 各部件引用
	private GameObject dailyMissionItemprefab=null;
	/// <summary>
	/// daily_mission_base constants: constant7[0] feeds totalNum, [3] feeds costYuanBao, [4] feeds
	/// goldenQualityCost and [6] is the reroll item id.
	/// </summary>
	private Constant dailyMissionConstTbl=null;

    /// <summary>
    /// 金币刷出仙侠品阶的花费
    /// </summary>
    int goldenQualityCost;

    /// <summary>
    /// 完成日常总数UI
    /// </summary>
    private UILabel rewardTipLabel;

    /// <summary>
    /// 日常完成总数进度条
    /// </summary>
    private UISlider progressBar;

    /// <summary>
    /// 进度条上面的数字 x/5
    /// </summary>
    private UILabel progressBarLabel;

    /// <summary>
    /// 领取日常完成总数奖励按钮
    /// </summary>
    private UIImageButton totalRewardButton;

    /// <summary>
    /// 奖励UI下的已经领了的显示物体
    /// </summary>
    private GameObject receivedObj;

    /// <summary>
    /// 显示任务列表的grid
    /// </summary>
    private UIGrid dailyMissionListGrid;
	/// <summary>
	/// The three reward BagCells under the item grid, filled by InitItemRewardTip.
	/// </summary>
	private List<BagCell> cellItemList = new List<BagCell>();

    /// <summary>
    /// 刷新任务品质按钮 －－用钱刷新并升级品质
    /// 刷新按钮
    /// </summary>
    private UIImageButton goldenQualityButton;
    private UIImageButton refreshAllButton;
    private UILabel goldenCostLabel;
    private UILabel refreshCostLabel;
    

    #endregion

    /// <summary>
    /// Fetched in Init; OnCloseClick falls back to it when no activity panel is found.
    /// </summary>
    CopyScenePanel copyScenePanel;
    
    /// <summary>
    /// Set in Awake and OnEnable and cleared in OnDisable, so it is null whenever this panel is
    /// disabled.
    /// </summary>
    public static DailyMissionListPanel Instance
    {
        get;
        set;
    }


    /// <summary>
    /// Completion count needed for the total reward; RefreshDailyMissionNums saves it and
    /// OnRewardButtonClick checks it again.
    /// </summary>
    private int TotalMissionNumCanReward
    {
        get;
        set;
    }

    private int CurCompleteNum
    {
        get;
        set;
    }

    #region Scene 中Monobehaviour生命周期 -- 方法
    /// <summary>
    /// Runs from Start, so Awake and OnEnable, including its list request, have already run by this
    /// point.
    /// </summary>
    public override void Init()
    {
		try{
		base.Init();

		dailyMissionConstTbl = Config.GetConstant("daily_mission_base");

        rewardTipLabel = this.AddSubObject<UILabel>(rewardTipLabelPath);

        dailyMissionListGrid = this.AddSubObject<UIGrid>(dailyMissionListGridPath);

        goldenQualityButton = this.AddSubObject<UIImageButton>(goldQualityButtonPath);
        UIEventListener.Get(goldenQualityButton.gameObject).onClick = OnGoldenQualityClick;

        refreshAllButton = this.AddSubObject<UIImageButton>(refreshAllButtonPath);
        UIEventListener.Get(refreshAllButton.gameObject).onClick = OnRefreshAllButtonClick;

        goldenCostLabel = this.AddSubObject<UILabel>(goldenCostLabelPath);
        refreshCostLabel = this.AddSubObject<UILabel>(refreshCostLabelPath);
		copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;

		dailyMissionItemprefab = Resources.Load(mDailyMissionItemPath) as GameObject;

		progressBar = this.AddSubObject<UISlider>(progressBarPath);
        progressBarLabel = this.AddSubObject<UILabel>(progressBarLabelPath);
        totalRewardButton = this.AddSubObject<UIImageButton>(totalRewardButtonPath);
        UIEventListener.Get(totalRewardButton.gameObject).onClick = OnRewardButtonClick;
		
        UISprite redPoint = this.AddSubObject<UISprite>(totalRewardButtonTipsPath);
        receivedObj = this.AddSubObject<Transform>(receivedObjPath).gameObject;

        UIButton closeButton = this.AddSubObject<UIButton>(closeBtn);
        UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;
		
		
        // The reward slots are the children named 1 to 3 under the item grid; each starts empty.
        for (int i = 1; i <= 3; i++)
        {
            BagCell cell = this.AddSubObject<BagCell>(itemGridPath + "/" + i);
            cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
            cell.InitCell(0);
            cellItemList.Add(cell);
        }
        goldenQualityCost = 0;
        // Without the constant table, the quality refresh costs 0, and RefreshMoneyButtons then
        // enables its button whenever money is not negative.
        if (null != dailyMissionConstTbl)
        {
            goldenQualityCost = dailyMissionConstTbl.constant7[4];
        }
        goldenCostLabel.text = string.Format(Config.GetDictionary(500604)._CN, goldenQualityCost);
		}catch(UnityEngine.UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Every time the window opens, it requests a fresh daily list from QuestManager.
    /// </summary>
    void OnEnable()
    {
        try
        {
            Instance = this;
            QuestManager.Instance.AskDailyMissionList();
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void OnDisable()
    {
        Instance = null;
    }

	// Use this for initialization
	void Start () {
		try{
		
		Init();
        InitItemRewardTip();
		}catch(UnityEngine.UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}
    
	
	float timePassed = 0;
    /// <summary>
    /// Every 0.5 seconds, reapplies the stored free refresh count, which also recomputes the reroll
    /// cost and whether it can be paid, and rechecks the money for the quality button.
    /// </summary>
    void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed > 0.5f)
        {
            SetRefreshTime(mFreeRefreshTimes);
            RefreshMoneyButtons();
            timePassed = 0;
        }

    }

    #endregion
	void OnDestroy()
	{
		
	}

	private Dictionary<int, DailyMissionCell> dailyMissionItemMap = new Dictionary<int, DailyMissionCell>();
    private List<DailyMissionCell> dailyMissionItemList = new List<DailyMissionCell>();
    /// <summary>
    /// 刷新下面的显示任务的Grid
    /// </summary>
    public void RefreshGridItems()
    {
        List<QuestContainer> missionList = QuestManager.Instance.DailyMissionInfoList;
        for (int i = 0; i < missionList.Count; ++i )
        {
            QuestContainer info = missionList[i];
            if (i < dailyMissionItemList.Count)
            {
                dailyMissionItemList[i].SetDailyMissionItem(info.m_pInfo, E_QUEST_CLASS.Daily);
            }
            else
            {
                GameObject cellObj = NGUITools.AddChild(dailyMissionListGrid.gameObject, dailyMissionItemprefab);
                DailyMissionCell cell = cellObj.GetComponent<DailyMissionCell>();
                cell.SetDailyMissionItem(info.m_pInfo, E_QUEST_CLASS.Daily);
                dailyMissionListGrid.repositionNow = true;
                dailyMissionItemList.Add(cell);
            }
        }
		RefreshMoneyButtons();
    }

    /// <summary>
    /// Does nothing while QuestManager has no list; otherwise refreshes the rows and the reroll
    /// button with the stored free count.
    /// </summary>
    public void LoadItems()
    {
		try{
        if (null == QuestManager.Instance.DailyMissionInfoList)
        {
            return;
        }
		
        RefreshGridItems();

        SetRefreshTime(mFreeRefreshTimes);
		}catch(UnityEngine.UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    /// <summary>
    /// Shows the level's daily gift items in the three slots. Ids at or below 0 hide their slot,
    /// and ids past the third slot are skipped. The count array is read at the same index as the id
    /// array.
    /// </summary>
    private void InitItemRewardTip()
    {
        Exp expTbl = Config.GetExp(PersonControl.Instance.level);
        if (null != expTbl)
        {
            int[] itemIds = expTbl.dailyTaskGift;
            int[] itemCounts = expTbl.dailyTaskGiftCount;
            for (int i = 0; i < itemIds.Length; ++i)
            {
                if (i >= cellItemList.Count)
                {
                    continue;
                }

                NGUITools.SetActive(cellItemList[i].gameObject, itemIds[i]>0);
                if (itemIds[i] > 0)
                {
                    ItemData item = new ItemData();
                    item.templateId = itemIds[i];
                    item.stackCount = itemCounts[i];
                    cellItemList[i].RefeshCell(item);
                }
            }
        }
    }

    /// <summary>
    /// Updates the progress bar and reward button from the completed count. With a total of 5, 3
    /// done gives "3/5" and a bar value of 0.6. With 5 done and not yet received, the button and
    /// its red dot are enabled. Once received, the button is hidden and the received marker is
    /// shown.
    /// </summary>
    public void RefreshDailyMissionNums(int completeNum, bool bReceived)
    {
        try {
            // Fallback total used when the constant table is missing; it keeps the divisor below
            // non-zero and the reward locked until 9999 completions.
            int totalNum = 9999;
            if (null != dailyMissionConstTbl)
            {
                totalNum = dailyMissionConstTbl.constant7[0];
            }
            rewardTipLabel.text = string.Format(Config.GetDictionary(500601)._CN, totalNum);
            TotalMissionNumCanReward = totalNum;
            CurCompleteNum = completeNum;
            progressBarLabel.text = completeNum + "/" + totalNum;
            progressBar.value = (float)completeNum / totalNum;
            RefreshReceiveRewardButton(!bReceived && !(completeNum < totalNum), !bReceived, bReceived);
        }
		catch(UnityEngine.UnityException e)
		{
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    /// <summary>
    /// The red dot on the reward button follows bEnableReward, not whether the button is shown.
    /// </summary>
    public void RefreshReceiveRewardButton(bool bEnableReward, bool bShowRewardButton = true, bool bShowReceivedObj = false)
    {
        try {
            NGUITools.SetActive(receivedObj, bShowReceivedObj);
            totalRewardButton.isEnabled = bEnableReward;

            NGUITools.SetActive(totalRewardButton.gameObject, bShowRewardButton);
            NGUITools.SetActive(this.FindSubObject<UISprite>(totalRewardButtonTipsPath).gameObject, bEnableReward);
        }
		catch(UnityEngine.UnityException e)
		{
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    /// <summary>
    /// 设置刷新任务 的　显示
    /// </summary>
	private int mFreeRefreshTimes;
    /// <summary>
    /// While free refreshes remain, the reroll button is enabled and shows the count. Otherwise the
    /// label shows one reroll item. The button is then enabled when bound plus unbound bank money
    /// reaches constant7[3], or when at least one such item is held.
    /// </summary>
    public void SetRefreshTime(int times)
    {
        mFreeRefreshTimes = times;
        if (times > 0)
        {
            refreshAllButton.isEnabled = true;
            refreshCostLabel.text = string.Format(Config.GetDictionary(500605)._CN, times);
        }
        else
        {
            int costYuanBao = 0;
            Constant dailyMissionTbl = Config.GetConstant("daily_mission_base");
            costYuanBao= dailyMissionTbl.constant7[3];

            int costCount = 1;
            int itemId = dailyMissionTbl.constant7[6];
            Item itemTbl = Config.GetItem(itemId);
            refreshCostLabel.text = string.Empty+costCount + itemTbl.name;
            
            bool isEnough = PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= costYuanBao;
            if (!isEnough)
            {
                int count = ItemHelper.GetItemCount(itemId, true);
                if (count >= costCount)
                {
                    isEnough = true;
                }
            }

            refreshAllButton.isEnabled = isEnough;
        }
    }
	
	/// <summary>
	/// Quality refresh is enabled when bound and unbound bank money together reach
	/// goldenQualityCost.
	/// </summary>
	private void RefreshMoneyButtons()
    {
        int totalMoney = PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney;
        goldenQualityButton.isEnabled = totalMoney >= goldenQualityCost;
    }

    /// <summary>
    /// Closes the host panel that shows this window: the activity panel if one exists, otherwise
    /// the copy scene panel.
    /// </summary>
    void OnCloseClick(GameObject btn)
    {
		ActivityPanelNew activityPanel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
        if (null != activityPanel)
        {
            activityPanel.CloseCurrentShowingSubPanel();
        }
		else if(copyScenePanel != null)
		{
			copyScenePanel.CloseCurrentShowingSubPanel();
		}
    }

	#region OnClicks
	/// <summary>
	/// Checks the completion count locally before asking QuestManager for the total reward.
	/// </summary>
	void OnRewardButtonClick (GameObject button)
	{
        try 
        {
            if (CurCompleteNum < TotalMissionNumCanReward)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(302205)._CN, Color.red);
                return;
            }

            QuestManager.Instance.ReceiveAllDailyReward();
		}
		catch(UnityEngine.UnityException e)
		{
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    /// <summary>
    /// Counts missions still in the not-accepted state; both refresh buttons refuse to act when the
    /// count is 0.
    /// </summary>
    int GetNotAcceptCount()
    {
        int count = 0;
        List<QuestContainer> missionList = QuestManager.Instance.DailyMissionInfoList;
        for (int i = 0; i < missionList.Count; ++i)
        {
            QuestContainer info = missionList[i];
            if (info.m_pInfo.TaskState == (int)Enum_taskState.MS_NOTACCEPT)
            {
                ++count;
            }
        }
        return count;
    }

    void OnGoldenQualityClick (GameObject button)
    {
        int notAcceptCount = GetNotAcceptCount();
        if (notAcceptCount == 0)
        {
            string tips = Config.GetDictionary(500607)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tips, Color.red);
            return;
        }


        // When the combined money is enough but bound money alone is not, a confirmation comes
        // first. Otherwise the request goes straight to QuestManager with the arguments -1 and 2.
        if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= goldenQualityCost && PersonControl.Instance.bindBankMoney < goldenQualityCost)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7073)._CN, ConfirmTipsType.Cancel_Ok_Button, () => QuestManager.Instance.RefreshDailyMissionQuality(-1, 2));
        }
        else
        {
        QuestManager.Instance.RefreshDailyMissionQuality(-1, 2);
       }

    }

    /// <summary>
    /// Reroll order: free refreshes first, then a held reroll item, then money after confirmation.
    /// With no item and not enough money, the click ends without a message.
    /// </summary>
    void OnRefreshAllButtonClick(GameObject button)
    {
        int notAcceptCount = GetNotAcceptCount();
        if (notAcceptCount == 0)
        {
            string tips = Config.GetDictionary(500607)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tips, Color.red);
            return;
        }

        if (mFreeRefreshTimes > 0)
        {
            QuestManager.Instance.RefreshAllDailyMission();
            return;
        }

        int costYuanBao = 0;
        Constant dailyMissionTbl = Config.GetConstant("daily_mission_base");
        costYuanBao = dailyMissionTbl.constant7[3];

        int costCount = 1;
        int itemId = dailyMissionTbl.constant7[6];
        int count= ItemHelper.GetItemCount(itemId, true);
        // Neither a held item nor enough combined money is available to pay for the reroll.
        if (ItemHelper.GetItemCount(itemId, true) < costCount)
        {
            if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney < costYuanBao)
            {
                return;
            }
        }

        // A held item takes precedence; the money confirmation appears only when no item is held.
        if (count >= costCount)
        {
            QuestManager.Instance.RefreshAllDailyMission();
            return;
        }
        
        Item itemTbl = Config.GetItem(itemId);

        // The message names both the item and the money cost that replaces it.
        string msg =string.Format(Config.GetDictionary(500606)._CN, itemTbl.name,costYuanBao);
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", msg, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            // Money is checked again when the player confirms. If it still covers the cost, a
            // second confirmation using the same dictionary text as the quality refresh is
            // required before rerolling.
            if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= costYuanBao)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7073)._CN, ConfirmTipsType.Cancel_Ok_Button, () => QuestManager.Instance.RefreshAllDailyMission());
            }
            else
            {
                QuestManager.Instance.RefreshAllDailyMission();
            }
        
        });
    }

	
	#endregion
}
