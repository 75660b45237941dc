/*
 * Lists missions in two tabs and shows the selected one's details, rewards and actions. The
 * accepted tab draws on QuestManager's ten accepted slots, and the acceptable tab scans the
 * mission table for side quests the player can start. Each tab rebuild runs in a coroutine: it
 * destroys the cells in cellObjList, adds prefab cells to the grid, fills each with
 * MissionListCell.SetDetailInfo, repositions the grid, and usually selects the first row. A
 * selected cell calls back into SetMissionCellInfo, which stores the Current* fields.
 * SetDetailInfo, the tracing button and the quit button then read those fields.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using dg.SqliteDataTable;
using Protocol;

/// <summary>
/// Values match taskClassify in the mission table.
/// </summary>
enum MissionClassification
{
    /// <summary>
    /// 任务分类
    /// </summary>
    MIS_CLS_MAIN = 1,			// 主线
    /// <summary>
    /// The acceptable tab lists only this class, and it is one of the classes for which the quit
    /// button can appear.
    /// </summary>
    MIS_CLS_BRANCH = 2,			// 支线
    /// <summary>
    /// Rewards for this class are computed from the daily quality and subtype ratios rather than
    /// read from the table.
    /// </summary>
    MIS_CLS_PERSONNAL = 3,
    /// <summary>
    /// Rewards for this class are computed from weekly constants and the number of completed weekly
    /// circles.
    /// </summary>
    MIS_CLS_WEEKLY = 4,
    /// <summary>
    /// The quit button appears for this class only when taskType is 20 or 24.
    /// </summary>
    MIS_CLS_DAILY = 5,
    /// <summary>
    /// Missions of this class are left out of the accepted tab.
    /// </summary>
    MIS_CLS_XLINST = 6,
    MIS_CLS_CAMP = 7,
    MIS_CLS_CAMPDAILY = 8,
    /// <summary>
    /// Missions of this class are also left out of the accepted tab.
    /// </summary>
    MIS_CLS_COMMENDDAILY = 9,
    /// <summary>
    /// The only class that can still be traced in the gang home scene.
    /// </summary>
    MIS_CLS_GIRL = 10,
};
/// <summary>
/// 任务列表
/// </summary>
public class MissionListPanel : PanelBase
{
    /// <summary>
    /// Chooses which tab Start builds when the panel opens.
    /// </summary>
    public enum OpenType
    {
        /// <summary>
        /// Start builds the accepted tab and leaves bShowCurrnetMission at its default of true.
        /// </summary>
        AcceptedList,
        /// <summary>
        /// Start builds the acceptable tab and sets bShowCurrnetMission to false so later refreshes
        /// rebuild this same tab.
        /// </summary>
        AcceptableList,
    }

    /// <summary>
    /// Static, so the chosen tab carries over to the next time the panel opens.
    /// </summary>
    public static OpenType currentOpenType = OpenType.AcceptedList;

    /// <summary>
    /// Child paths under the panel root. Init registers each path with AddSubObject, and later code
    /// looks it up with FindSubObject using the same constant.
    /// </summary>
    private const string mBtnClose = "2_BtnClose";
    private const string mBtnCurrnet = "3_BtnCurrent";
    private const string mBtnCanAccept = "4_BtnCanAccept";
    /// <summary>
    /// The tips sprite on the acceptable tab button; only SetLittleMarkStatus turns it on or off.
    /// </summary>
    private const string mBtnCanAcceptTips = "4_BtnCanAccept/Tips";
    private const string mScrollView = "5_ScrollView";
    private const string mGrid = "5_ScrollView/Grid";
    private const string mDescribeLabel = "6_DetailPanel/1_Describe/2_Label";
    private const string mGoalLabel = "6_DetailPanel/2_Goal/2_Label";

    private const string mBtnQuit = "6_DetailPanel/4_BtnQuit";
    private const string mBtnTracing = "6_DetailPanel/5_BtnTracing";

    private const string mAwardRoot = "6_DetailPanel/3_Award";
    private Transform awardRoot = null;

    /// <summary>
    /// Index i here pairs with mObjectBoxItem[i], so the order sets which reward lands in which
    /// slot.
    /// </summary>
    private string[] mAwardArr = 
    {
        "6_DetailPanel/3_Award/ObjectBoxItem1",
        "6_DetailPanel/3_Award/ObjectBoxItem2",
        "6_DetailPanel/3_Award/ObjectBoxItem3",
        "6_DetailPanel/3_Award/ObjectBoxItem4",
        "6_DetailPanel/3_Award/ObjectBoxItem5",
    };

    /// <summary>
    /// Holds the five reward slots. The slot at index 4 is the only one that may keep earlier
    /// content when a mission has no fifth reward array.
    /// </summary>
    private ObjectBoxItem[] mObjectBoxItem = new ObjectBoxItem[5];

    private int CurrentChapterId = -1;
    /// <summary>
    /// Set by SetMissionCellInfo when a row is selected, and -1 until then. The tracing button, the
    /// quit button and SetDetailInfo read these fields.
    /// </summary>
    private int CurrentMissionId = -1;    
    private int CurrentMissionState = -1;
    private int CurrentTargetNum = -1;
    private string CurrentMissionName = string.Empty;
    /// <summary>
    /// Null for rows from the acceptable tab, because those cells are filled without a
    /// Msg_MissionInfo. Only personal-class missions read it, and only the accepted tab can list
    /// them.
    /// </summary>
    private Msg_MissionInfo CurMissionInfo;

    /// <summary>
    /// Tracks the cells the two rebuild coroutines add, so that DestroyAllMissionCell can remove
    /// them. SetDefaultShow and SetMissionCellInfo walk the grid's children instead.
    /// </summary>
    private List<GameObject> cellObjList = new List<GameObject>();

    /// <summary>
    /// 任务列表相关信息
    /// </summary>
    public override void Init()
    {
        base.Init();

        AddSubObject<UIButton>(mBtnClose);
        AddSubObject<UIButton>(mBtnCurrnet);
        AddSubObject<UIButton>(mBtnCanAccept);
        AddSubObject<UISprite>(mBtnCanAcceptTips);
        AddSubObject<UIScrollView>(mScrollView);
        AddSubObject<UIGrid>(mGrid);

        AddSubObject<UILabel>(mDescribeLabel);
        AddSubObject<UILabel>(mGoalLabel);

        AddSubObject<UIImageButton>(mBtnQuit);
        AddSubObject<UIImageButton>(mBtnTracing);

        awardRoot = AddSubObject<Transform>(mAwardRoot);
        // Five reward slots, matching mAwardArr; all stay hidden until a mission is selected.
        for (int i = 0; i < 5; i++)
        {
            // AddSubObject returns the ObjectBoxItem component at each path, and its gameObject is
            // hidden at once.
            mObjectBoxItem[i] = AddSubObject<ObjectBoxItem>(mAwardArr[i]);
            NGUITools.SetActive(mObjectBoxItem[i].gameObject, false);
        }
    }

    /// <summary>
    /// Passes active on to the base class, then calls ShowTweenScale(false) and SwitchUI(false,
    /// false). UnLoad and the tracing handler call SwitchUI with other argument pairs.
    /// </summary>
    public override void Show( bool active )
    {
        base.Show( active );

        ShowTweenScale( false );

        UIUtility.SwitchUI( false, false );
    }

    public override void UnLoad( string panelName )
    {
        base.UnLoad(panelName);

        // SwitchUI is called after base.UnLoad, so it runs for every close path, including the one
        // in the tracing handler.
        UIUtility.SwitchUI( false, true );
    }

    void Start()
    {
        try
        {
            UIButton mCloseButton = FindSubObject<UIButton>(mBtnClose);
            if (null != mCloseButton)
            {
                UIEventListener.Get(mCloseButton.gameObject).onClick += OnCloseBtnClick;
            }

            UIButton mBtn_1 = FindSubObject<UIButton>(mBtnCurrnet);
            if (null != mBtn_1)
            {
                UIEventListener.Get(mBtn_1.gameObject).onClick += OnCurrentBtnClick;
            }

            UIButton mBtn_2 = FindSubObject<UIButton>(mBtnCanAccept);
            if (null != mBtn_2)
            {
                UIEventListener.Get(mBtn_2.gameObject).onClick += OnCanAcceptBtnClick;
            }

            UIImageButton mBtn_3 = FindSubObject<UIImageButton>(mBtnTracing);
            if (null != mBtn_3)
            {
                UIEventListener.Get(mBtn_3.gameObject).onClick += OnTracingBtnClick;
            }

            UIImageButton mBtn_4 = FindSubObject<UIImageButton>(mBtnQuit);
            if (null != mBtn_4)
            {
                UIEventListener.Get(mBtn_4.gameObject).onClick += OnQuitBtnClick;
                // The quit button starts hidden. SetDetailInfo shows it only for missions that
                // pass its bShow test, and InitDetailInfo hides it again.
                NGUITools.SetActive(mBtn_4.gameObject, false);
            }

            // 文字描述跳转,类似房间邀请CELL
            UILabel goalLabel = FindSubObject<UILabel>(mGoalLabel);
            // Any click on the goal text goes to OnGoalLabelBtnClick, which starts tracking only
            // when the click lands on a link.
            UIEventListener.Get(goalLabel.gameObject).onClick += OnGoalLabelBtnClick;

            // 初始化Toggle状态
            mBtn_1.gameObject.GetComponent<UIToggle>().value = false;
            // Both toggles are cleared first, so that only the tab chosen by the switch below ends
            // up checked.
            mBtn_2.gameObject.GetComponent<UIToggle>().value = false;

            switch (currentOpenType)
            {
                case OpenType.AcceptedList:
                    // The default of true for bShowCurrnetMission already matches this tab, so the
                    // field is not set here.
                    ShowCurrentMission();
                    mBtn_1.gameObject.GetComponent<UIToggle>().value = true;
                    break;
                case OpenType.AcceptableList:
                    bShowCurrnetMission = false;
                    ShowCanAcceptMission();
                    mBtn_2.gameObject.GetComponent<UIToggle>().value = true;
                    break;
            }
            GetComponent<UIPlaySound>().Play();
        }

        catch (UnityException exception)
        {
            LogManager.Log("MissionListPanel,Start Error: " + exception.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    /// <param name="button"></param>
    void OnCloseBtnClick(GameObject button)
    {
        // Closes through the panel's own UnLoad override, so SwitchUI(false, true) runs as well.
        UnLoad(Panels.MissionListPanel);
    }

    /// <summary>
    /// 当前任务toggle点击
    /// </summary>
    /// <param name="button"></param>
    void OnCurrentBtnClick(GameObject button)
    {
        // Remembers the tab so RefeshMissionListCell rebuilds the same list.
        bShowCurrnetMission = true;
        ShowCurrentMission();
    }

    /// <summary>
    /// 可接任务toggle点击
    /// </summary>
    /// <param name="button"></param>
    void OnCanAcceptBtnClick(GameObject button)
    {
        bShowCurrnetMission = false;
        ShowCanAcceptMission();
    }

    /// <summary>
    /// 追踪按钮点击
    /// </summary>
    /// <param name="button"></param>
    void OnTracingBtnClick(GameObject button)
    {
        // The checks run in this order: activity scene, then prison. Any refusal shows a tip and
        // returns before the panel is closed.
        try
        {
            // In activity scenes tracking is refused, except in the gang home for MIS_CLS_GIRL
            // missions.
            if (GameUtility.IsActivityTypeScene())
            {
                MissionBase mMission = null;
                // With no row selected, CurrentMissionId is -1. A null lookup skips the activity
                // checks and goes on to the prison check.
                mMission = Config.GetMissionBase(CurrentMissionId);
                if (mMission != null)
                {
                    if (GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
                    {
                        if (mMission.taskClassify != (int)MissionClassification.MIS_CLS_GIRL)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7090)._CN, Color.red);
                            return;
                        }
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, Color.red);
                        return;
                    }
                }
            }
            
            // This check applies in every scene, including gang home scenes that passed the check
            // above.
            if (GameUtility.IsInPrisonScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9712)._CN, Color.red);
                return;
            }        
            
            // The list and main-function panels close before tracking, so the main panel's tracer
            // takes over.
            UnLoad( Panels.MissionListPanel );
            // The true argument is passed to the panel manager as given; its meaning is set inside
            // UnLoadPanel.
            UIControl.Instance.PanelManager.UnLoadPanel( Panels.MainFuncPanel, true );

            UIUtility.SwitchUI( true, false );

            // Tracking starts only if a panel named "MainPanel" is open. The mission id and state
            // passed are those of the last selected row.
            if ( null != UIControl.GetPanel( "MainPanel" ) )
            {
                MissionTracing mTracing = UIControl.GetPanel("MainPanel").GetComponentInChildren<MissionTracing>();
                mTracing.AutoMissionTracing(CurrentMissionId, CurrentMissionState, true);
            }
        }

        catch (UnityException exception)
        {
            LogManager.Log("MissionListPanel,OnTracingBtnClick Error: " + exception.StackTrace, LogType.Error);
        }
    }

    void OnQuitBtnClick(GameObject button)
    {
        // CurrentMissionName fills the format slot of the confirm message. The cell built that
        // name as its class prefix followed by the task name.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(9713)._CN, CurrentMissionName), ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            // State 5 is sent as the give-up request only after the player confirms.
            Singleton<QuestManager>.Instance.UpdateMissionList(CurrentMissionId, 5);
        });
    }

    /// <summary>
    /// 显示当前任务界面
    /// </summary>
    private void ShowCurrentMission(bool bRefreshGrid = true)
    {
        // Returns at once. The grid is rebuilt at least 0.1 seconds later, inside
        // AddCurrentMissionCell.
        StartCoroutine(AddCurrentMissionCell(bRefreshGrid));		
    }

    private IEnumerator AddCurrentMissionCell(bool bRefreshGrid = true)
    {
        // The short delay lets earlier destroy calls settle before the grid is rebuilt.
        yield return new WaitForSeconds(0.1f);

        // The local variable named mGrid hides the path constant, so the constant has to be
        // written as MissionListPanel.mGrid.
        UIGrid mGrid = FindSubObject<UIGrid>(MissionListPanel.mGrid);

        // 移除之前的CELL
        DestroyAllMissionCell(mGrid);
        
        // The prefab is loaded once per rebuild and then instantiated once for each accepted
        // mission that passes the filters.
        GameObject mCellPrefab = Resources.Load(Panels.MissionListCell) as GameObject;
        // Walks the same ten slots that MissionListCell.SetDetailInfo scans to find a cell's state
        // and progress.
        for (int i = 0; i < 10; i++)
        {            
            if ( !Singleton<QuestManager>.Instance.AcceptMissionList[i].m_bVaild )
            {
                continue;
            }

            int missionId = Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo.TaskId;
            MissionBase missionTbl = Config.GetMissionBase( missionId );
            // Ids that have no row in the mission table are skipped without a log message.
            if (missionTbl == null)
            {
                continue;
            }			                        
			
			// 过滤循环任务和跑环任务
			if (missionTbl.taskClassify == (int)MissionClassification.MIS_CLS_XLINST
                || missionTbl.taskClassify == (int)MissionClassification.MIS_CLS_COMMENDDAILY)
				continue;
            
            GameObject mCell = NGUITools.AddChild(mGrid.gameObject, mCellPrefab);
            if (null != mCell)
            {                
                MissionListCell mMissionListCell = mCell.GetComponent<MissionListCell>();
                if (null != mMissionListCell)
                {
                    // Passes the slot's Msg_MissionInfo along, so the cell can hand it back
                    // through its click handler to CurMissionInfo.
                    mMissionListCell.SetDetailInfo(
                        Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo.TaskId, 
                        Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo);

                    // Only cells that carry a MissionListCell component are tracked and later
                    // destroyed by DestroyAllMissionCell.
                    cellObjList.Add(mCell);
                }
            }
        }
        
        // Each cell's name was set as a numeric key by its SetDetailInfo. For example, classify 2,
        // state 1 and level 30 give 20000 + (10000 - 1000) + 30 = 29030.
        mGrid.Reposition();

		UIScrollView mScrollView = FindSubObject<UIScrollView>(MissionListPanel.mScrollView);
		if (null != mScrollView)
		{
			mScrollView.ResetPosition();
		}
		
		// With false, the current detail selection is kept instead of jumping to the first row.
		if (bRefreshGrid)
		    SetDefaultShow(mGrid);
    }

    /// <summary>
    /// 显示可接任务界面
    /// </summary>
    private void ShowCanAcceptMission()
    {
        StartCoroutine(AddCanAcceptMissionCell());
    }

    private IEnumerator AddCanAcceptMissionCell()
    {
        // Waits one frame before rebuilding, like the accepted list.
        yield return null;

        UIGrid mGrid = FindSubObject<UIGrid>(MissionListPanel.mGrid);

        // 移除之前的CELL
        DestroyAllMissionCell(mGrid);

        GameObject mCellPrefab = Resources.Load(Panels.MissionListCell) as GameObject;

        // Scans every row of the mission table on each rebuild. The filters below drop accepted,
        // completed and non-side missions.
        foreach (KeyValuePair<int, MissionBase> dic in MissionBase.m_dicValues)
        {
            MissionBase mission = dic.Value;
            if (mission == null)
            {
                continue;
            }

            // 已经接过的任务就不要在可接列表里面显示出来了
            if (QuestTool.HasReceiveMission(mission.id))
            {
                continue;
            }

			// 已经完成的就不用显示了
			if (QuestTool.GetMissionState(mission.id))
            {
                continue;
            }
		
			// 只要支线任务
			if (mission.taskClassify != (int)MissionClassification.MIS_CLS_BRANCH)
			{
				continue;
			}
			
            // A side quest is offered only at or above its level limit once its prior task is
            // done.
            if (PersonControl.Instance.level >= mission.lvLimit &&
				QuestTool.GetMissionState(mission.beforeTaskID))
            {
                // A cell is added only when the player's level is at least lvLimit and the mission
                // named by beforeTaskID reports as complete.
                GameObject mCell = NGUITools.AddChild(mGrid.gameObject, mCellPrefab);
                if (null != mCell)
                {
                    MissionListCell mMissionListCell = mCell.GetComponent<MissionListCell>();
                    if (null != mMissionListCell)
                    {
                        // Passes no Msg_MissionInfo. The cell then keeps its default state of 1
                        // and a progress count of 0, unless its id turns up in an accepted slot.
                        mMissionListCell.SetDetailInfo(mission.id);
                        cellObjList.Add(mCell);
                    }
                }
            }

        }

        mGrid.Reposition();

        UIScrollView mScrollView = FindSubObject<UIScrollView>(MissionListPanel.mScrollView);
        if (null != mScrollView)
        {
            mScrollView.ResetPosition();
        }

        // Unlike the accepted tab, this rebuild always selects the first row.
        SetDefaultShow(mGrid);
    }

    /// <summary>
    /// 设置任务默认显示
    /// </summary>
    void SetDefaultShow(UIGrid grid)
    {
        if (null != grid)
        {
            // An empty list clears the detail pane instead of selecting a row.
            if (grid.transform.childCount <= 0)
            {
                InitDetailInfo();
                return;
            }

            // Child 0 is taken before any reordering of children, so the first row selected may
            // not be the first one displayed.
            Transform mRootTransform = grid.transform.GetChild(0);
            if (null != mRootTransform)
            {
                MissionListCell mCell = mRootTransform.GetComponent<MissionListCell>();
                if (null != mCell)
                {
                    // Passing null is allowed because OnSelfClick does not read its argument. The
                    // cell binds its handler if needed, then calls SetMissionCellInfo with its own
                    // fields.
                    mCell.OnSelfClick(null);
                }
            }
        }
    }

    /// <summary>
    /// 清理Cell
    /// </summary>
    void DestroyAllMissionCell(UIGrid grid)
    {
        // The grid argument is only null-checked. The cells to destroy come from cellObjList, not
        // from the grid's children.
        if (null != grid)
        {
            for (int i = 0; i < cellObjList.Count; i++)
            {
                // Entries for cells already destroyed elsewhere compare equal to null under
                // Unity's overloaded == and are skipped.
                if (null != cellObjList[i])
                {
                    // DestroyImmediate is used so the old rows are gone before new ones are added
                    // to the same grid.
                    DestroyImmediate(cellObjList[i]);
                }
            }
            // Runs only when grid is not null. Otherwise cellObjList keeps its entries for the
            // next rebuild.
            cellObjList.Clear();
        }
    }

    // 刷新任务列表cell
    bool bShowCurrnetMission = true;
    public void RefeshMissionListCell(int missionId)
    {
        // Rebuilds whichever tab was chosen last. The accepted tab uses the default bRefreshGrid
        // of true, so the first row is selected again.
        if (bShowCurrnetMission)
        {
            ShowCurrentMission();
        }
        else
        {
            ShowCanAcceptMission();
        }
    }

    /// <summary>
    /// 初始化Detail
    /// </summary>
    private void InitDetailInfo()
    {
        try
        {
            FindSubObject<UILabel>(mDescribeLabel).text = string.Empty;
            FindSubObject<UILabel>(mGoalLabel).text = string.Empty;

            for (int i = 0; i < mObjectBoxItem.Length; i++)
            {
                // SetItem is given an id and count of 0, but the slots' active state is left
                // unchanged here.
                mObjectBoxItem[i].SetItem(0, 0, false);
            }

            NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnQuit).gameObject, false);
            NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnTracing).gameObject, false);
        }
        catch (Exception exception)
        {
            LogManager.Log("MissionListPanel:SetDetailInfo, " + exception.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 任务详情
    /// </summary>
    void SetDetailInfo()
    {
        try
        {
            MissionBase mMission = Config.GetMissionBase(CurrentMissionId);
            if (null == mMission)
            {
                LogManager.Log("MissionListPanel:SetDetailInfo, MissionBase_Tbl is NULL!", LogType.Error);
                return;
            }

            // The leading spaces indent the first line of the description.
            FindSubObject<UILabel>(mDescribeLabel).text = "      " + mMission.taskDetail;
            // The goal text is built from the stored state and progress count, so it shows
            // progress only for rows from accepted slots.
            FindSubObject<UILabel>(mGoalLabel).text = QuestTool.GetTracingStrInfo(mMission, CurrentMissionState, CurrentTargetNum, false);

            //现在和策划确定，任务按奖励评分显示
            if (mMission.taskClassify == (int)MissionClassification.MIS_CLS_PERSONNAL)
            {
                // Ratios are 1-based in the task data, so quality and subtype are reduced by one
                // before indexing.
                int quality = CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY);
                // The code assumes quality and subtype are at least 1, since both are reduced by
                // one to index the ratio arrays.
                int type = CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE);

                // The experience table row for the player's current level supplies the base gold
                // and exp.
                Exp mExpTbl = Config.GetExp(PersonControl.Instance.level);

                // Example: quality ratio 0.5 plus subtype ratio 0.3 gives 0.8, so 1000 levelGold
                // shows 800 gold.
                float totleRewardRatio = Singleton<QuestManager>.Instance.dailyQualityRewardRatio[quality - 1] + Singleton<QuestManager>.Instance.dailySubTypeRewardRatio[type - 1];
                // The (int) cast truncates toward zero, so 999 levelGold at ratio 0.5 shows 499,
                // not 500.
                int goldValue = (int)(mExpTbl.levelGold * totleRewardRatio);
                int expValue = (int)(mExpTbl.levelExp * totleRewardRatio);

                // Slot 0 shows the computed gold amount and slot 1 the computed exp amount. Both
                // pass true as the fourth SetItem argument.
                mObjectBoxItem[0].SetItem(100001, goldValue, false, true);
                NGUITools.SetActive(mObjectBoxItem[0].gameObject, true);

                mObjectBoxItem[1].SetItem(100005, expValue, false, true);
                NGUITools.SetActive(mObjectBoxItem[1].gameObject, true);

                // The remaining three slots are hidden, so leftovers from a previously selected
                // mission do not stay visible.
                NGUITools.SetActive(mObjectBoxItem[2].gameObject, false);
                NGUITools.SetActive(mObjectBoxItem[3].gameObject, false);
                NGUITools.SetActive(mObjectBoxItem[4].gameObject, false);
            }
            else if (mMission.taskClassify == (int)MissionClassification.MIS_CLS_WEEKLY)
            {
                Constant mExpRatio = Config.GetConstant("weekly_mission_reward_exp");
                Constant mGoldRatio = Config.GetConstant("weekly_mission_reward_gold");

                Exp mExpTbl = Config.GetExp(PersonControl.Instance.level);

                // Ratios are per mille, indexed by completed weekly circles; for example 1500/1000
                // * rewardRatio 800/1000 = 1.2.
                float expRatio = (float)mExpRatio.constant7[Singleton<QuestManager>.Instance.CurWeeklyCircleDoneNum] / 1000;
                float goldRatio = (float)mGoldRatio.constant7[Singleton<QuestManager>.Instance.CurWeeklyCircleDoneNum] / 1000;

                expRatio = expRatio * (float)mMission.rewardRatio / 1000;
                goldRatio = goldRatio * (float)mMission.rewardRatio / 1000;

                // This branch scales baseGold and baseExp, while the personal branch scales
                // levelGold and levelExp. For example, baseGold 2000 at ratio 1.2 gives 2400.
                int goldValue = (int)(mExpTbl.baseGold * goldRatio);
                int expValue = (int)(mExpTbl.baseExp * expRatio);

                mObjectBoxItem[0].SetItem(100001, goldValue, false, true);
                NGUITools.SetActive(mObjectBoxItem[0].gameObject, true);

                mObjectBoxItem[1].SetItem(100005, expValue, false, true);
                NGUITools.SetActive(mObjectBoxItem[1].gameObject, true);

                NGUITools.SetActive(mObjectBoxItem[2].gameObject, false);
                NGUITools.SetActive(mObjectBoxItem[3].gameObject, false);
                NGUITools.SetActive(mObjectBoxItem[4].gameObject, false);
            }
            else
            {
                // GetIntArray turns each reward field into an array with one entry per career, and
                // the selection below picks one entry from each array.
                int[] mItemId1 = DConfig.GetIntArray(mMission.rewardType1);
                int[] mItemCount1 = DConfig.GetIntArray(mMission.rewardCount1);
                int[] mItemId2 = DConfig.GetIntArray(mMission.rewardType2);
                int[] mItemCount2 = DConfig.GetIntArray(mMission.rewardCount2);
                int[] mItemId3 = DConfig.GetIntArray(mMission.rewardType3);
                int[] mItemCount3 = DConfig.GetIntArray(mMission.rewardCount3);
                int[] mItemId4 = DConfig.GetIntArray(mMission.rewardType4);
                int[] mItemCount4 = DConfig.GetIntArray(mMission.rewardCount4);
                int[] mItemId5 = DConfig.GetIntArray(mMission.rewardType5);
                int[] mItemCount5 = DConfig.GetIntArray(mMission.rewardCount5);

                // Each reward array holds one entry per career, indexed by careerId - 1; a zero id
                // hides the slot.
                mObjectBoxItem[0].SetItem(mItemId1[PersonControl.Instance.careerId - 1], mItemCount1[PersonControl.Instance.careerId - 1],
                    mMission.rewardRatio == 1);
                // The third SetItem argument is true only when rewardRatio equals exactly 1. If
                // careerId is outside the arrays, the throw is caught and logged, and the quit and
                // tracing buttons keep their earlier state.
                NGUITools.SetActive(mObjectBoxItem[0].gameObject, (mItemId1[PersonControl.Instance.careerId - 1] != 0));

                mObjectBoxItem[1].SetItem(mItemId2[PersonControl.Instance.careerId - 1], mItemCount2[PersonControl.Instance.careerId - 1],
                    mMission.rewardRatio == 1);
                NGUITools.SetActive(mObjectBoxItem[1].gameObject, (mItemId2[PersonControl.Instance.careerId - 1] != 0));

                mObjectBoxItem[2].SetItem(mItemId3[PersonControl.Instance.careerId - 1], mItemCount3[PersonControl.Instance.careerId - 1],
                    mMission.rewardRatio == 1);
                NGUITools.SetActive(mObjectBoxItem[2].gameObject, (mItemId3[PersonControl.Instance.careerId - 1] != 0));

                mObjectBoxItem[3].SetItem(mItemId4[PersonControl.Instance.careerId - 1], mItemCount4[PersonControl.Instance.careerId - 1],
                    mMission.rewardRatio == 1);
                NGUITools.SetActive(mObjectBoxItem[3].gameObject, (mItemId4[PersonControl.Instance.careerId - 1] != 0));

                // Only the fifth reward tolerates a missing array.
                if (mItemId5!=null)
                {
                    // When mItemId5 is null, slot 4 keeps whatever item and visibility it had from
                    // an earlier selection.
                    mObjectBoxItem[4].SetItem(mItemId5[PersonControl.Instance.careerId - 1], mItemCount5[PersonControl.Instance.careerId - 1],
                        mMission.rewardRatio == 1);
                    NGUITools.SetActive(mObjectBoxItem[4].gameObject, (mItemId5[PersonControl.Instance.careerId - 1] != 0));
                }
            }

            // 是否显示主动放弃按钮
            bool bShow = ((mMission.taskClassify == (int)MissionClassification.MIS_CLS_BRANCH) ||      // 支线任务
                ((mMission.taskClassify == (int)MissionClassification.MIS_CLS_DAILY &&               // 一环日常
                (mMission.taskType == 20 || mMission.taskType == 24)))) &&                           // 说书和占卜
                (CurrentMissionState > (int)Enum_taskState.MS_NOTACCEPT);                                // 已接未提交状态
            
            // The button shows for side missions, or for daily missions of taskType 20 or 24. In
            // both cases the state must also be above MS_NOTACCEPT.
            NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnQuit).gameObject, bShow);
            // The tracing button is shown for every mission whose details loaded. InitDetailInfo
            // is the only place shown here that hides it again.
            NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnTracing).gameObject, true);
            
        }
        catch (Exception exception)
        {
            LogManager.Log("MissionListPanel:SetDetailInfo, " + exception.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 设置任务完成状态
    /// </summary>
    public void SetMissionCellInfo(int missionId, int missionState, int targetNum, string missionName, Msg_MissionInfo info)
    {
        try
        {
            // The fields must be stored before SetDetailInfo runs, since that method reads them
            // rather than taking parameters.
            CurrentMissionId = missionId;
            CurrentMissionState = missionState;
            CurrentTargetNum = targetNum;
            CurrentMissionName = missionName;
            CurMissionInfo = info;

            // 设置任务详情
            SetDetailInfo();

            // 设置任务列表
            UIGrid grid = FindSubObject<UIGrid>(mGrid);
            if (null != grid)
            {
                // Rewrites each cell's level and name text through SetLabelColor, walking the
                // grid's children rather than cellObjList.
                for (int index = 0; index < grid.transform.childCount; index++)
                {
                    GameObject mRootObject = grid.transform.GetChild(index).gameObject;
                    if (null != mRootObject)
                    {
                        MissionListCell mItemCell = mRootObject.GetComponent<MissionListCell>();
                        if (null != mItemCell)
                        {
                            mItemCell.SetLabelColor();
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            LogManager.Log("MissionListPanel:SetMissionCellInfo, " + exception.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 设置左上小红点显示状态
    /// </summary>
    /// <param name="bShow"></param>
    public void SetLittleMarkStatus(bool bShow)
    {
        // Callers outside this panel decide when the tips sprite on the acceptable tab shows.
        NGUITools.SetActive(FindSubObject<UISprite>(mBtnCanAcceptTips).gameObject, bShow);
    }

    /// <summary>
    /// 目标描述按钮点击
    /// </summary>
    /// <param name="button"></param>
    void OnGoalLabelBtnClick(GameObject button)
    {
        UILabel mLabel = FindSubObject<UILabel>(mGoalLabel);
        // Only clicks on a link inside the goal text start tracking.
        string mPosUrl = mLabel.GetUrlAtPosition(UICamera.lastHit.point);
        // A null or empty URL means the click missed every link, so nothing happens.
        if (!string.IsNullOrEmpty(mPosUrl))
        {
            // Passing null is allowed because OnTracingBtnClick does not read its argument. All of
            // its scene checks still apply.
            OnTracingBtnClick(null);
        }
    }
}
