/*
 * Shows one weekly mission at a time, with its progress, rewards and action buttons, and forwards
 * button presses to the server or to quest tracking. Init resolves the child widgets by path,
 * binds their click handlers and loads three constant tables. When the panel is enabled it asks
 * QuestManager for weekly mission info. RefreshAllInfo then stores the circle count and the
 * current mission and redraws the counters, the mission text and the buttons. CurMissionInfo and
 * CurCircleDoneNum are shared by the reward formulas, the cost checks in Update and every click
 * handler, so they must be set before those can show anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

using selnero.message;

/// <summary>
/// 周常任务
/// </summary>
public class WeeklyMissionPanel : PanelBase
{
    /// <summary>
    /// Set in Awake and OnEnable and cleared in OnDisable, so other code reads null whenever the
    /// panel is hidden.
    /// </summary>
    public static WeeklyMissionPanel Instance { get; set; }

    /// <summary>
    /// Held across frames. RefreshButtonStatus and the click handlers read it. It is null until
    /// RefreshAllInfo or RefreshMissionInfo supplies it.
    /// </summary>
    public Msg_MissionInfo CurMissionInfo { get; set; }

    const string closeBtn = "CloseBtn";
    const string weekProgressLabelPath = "LeftPart/WeekProgress/Label";
    const string rulesLabelPath = "LeftPart/DescriptionLabel";
    const string circleRewardTipLabelPath = "LeftPart/Reward/NoteLabel";
    const string itemGridPath = "LeftPart/Reward/ItemGrid";

    const string refreshButtonPath = "RightPart/NotFinish/Buttons/refreshBtn";
    const string onekeyFinishButtonPath = "RightPart/NotFinish/Buttons/finishBtn";
    const string acceptButtonPath = "RightPart/NotFinish/Buttons/acceptButton";
    const string goButtonPath = "RightPart/NotFinish/Buttons/goButton";
    const string commitButtonPath = "RightPart/NotFinish/Buttons/commitButton";
    const string onekeyCostLabelPath = "RightPart/NotFinish/Buttons/goldCost/Label";
    const string refreshCostLabelPath = "RightPart/NotFinish/Buttons/refreshCost/Label";

    const string circleIndexLabelPath = "RightPart/NotFinish/Title/Label";
    const string missionTargetLabelPath = "RightPart/NotFinish/MissionInfo/Labels/Describe";
    const string goldRewardLabelPath = "RightPart/NotFinish/MissionInfo/Rewards/Gold/1_Value";
    const string expRewardLabelPath = "RightPart/NotFinish/MissionInfo/Rewards/Exp/1_Value";
    const string goldRewardForePath = "RightPart/NotFinish/MissionInfo/Rewards/Gold/Fg";
    const string expRewardForePath = "RightPart/NotFinish/MissionInfo/Rewards/Exp/Fg";
    const string goldRewardQualityPath = "RightPart/NotFinish/MissionInfo/Rewards/Gold/Quality";
    const string expRewardQualityPath = "RightPart/NotFinish/MissionInfo/Rewards/Exp/Quality";

    const string notFinishPath = "RightPart/NotFinish";
    const string allFinishPath = "RightPart/AllFinish";

    /// <summary>
    /// Used as an index into the constant7 arrays of both reward tables. Each table needs an entry
    /// for every circle count the server can report.
    /// </summary>
    private int CurCircleDoneNum = 0;

    private Constant dailyMissionConstTbl = null;
    private Constant weeklyMissionConstTbl = null;
    private Constant weeklyMissionExpRewardConstTbl = null;
    private Constant weeklyMissionGoldRewardConstTbl = null;

    /// <summary>
    /// Accumulates frame time so button costs are checked about twice a second instead of every
    /// frame.
    /// </summary>
    private float timePassed = 0;

    private UILabel weekProgressLabel = null;                   // 本周活动已完成轮数
    private UILabel rulesLabel = null;                          // 本周活动规则
    private UILabel circleRewardTipLabel = null;                // 完成一轮奖励

    private UIImageButton refreshButton = null;                 // 刷新
    private UIImageButton onekeyFinishButton = null;            // 一键完成
    private UIImageButton acceptButton = null;                  // 领取任务
    private UIImageButton goButton = null;                      // 前往
    private UIImageButton commitButton = null;                  // 完成
    private UILabel costLabel = null;                           // 消耗量
    private UILabel circleIndexLabel = null;                    // 第几轮
    private UILabel missionTargetLabel = null;                  // 任务目标
    private UILabel goldRewardLabel = null;                     // 金钱奖励
    private UILabel expRewardLabel = null;                      // 经验奖励
    private UISprite goldRewardFore;                            // 金币图片
    private UISprite expRewardFore;                             // 经验图片
    private UISprite goldRewardQuality;                         // 金币品质底框
    private UISprite expRewardQuality;                          // 经验品质底框

    private Transform notFinishRoot = null;
    private Transform allFinishRoot = null;

    private CopyScenePanel copyScenePanel = null;               //多人副本

    /// <summary>
    /// Holds the four reward cells found under ItemGrid children named 1 to 4, in that order.
    /// InitItemRewardTip pairs them with reward ids by index.
    /// </summary>
    private List<BagCell> cellItemList = new List<BagCell>();   // 完成后奖励列表

    public override void Init()
    {
        try
        {
            base.Init();
            // The weekly_mission table's constant7 entries are read by position. Index 0 is the
            // circle total, 1 the week total, 2 the refresh cost in thousandths of baseGold, 3 the
            // one-key item count and 4 that item's id.
            weeklyMissionConstTbl = Config.GetConstant("weekly_mission");
            weeklyMissionExpRewardConstTbl = Config.GetConstant("weekly_mission_reward_exp");
            weeklyMissionGoldRewardConstTbl = Config.GetConstant("weekly_mission_reward_gold");

            notFinishRoot = AddSubObject<Transform>(notFinishPath);
            allFinishRoot = AddSubObject<Transform>(allFinishPath);

            weekProgressLabel = AddSubObject<UILabel>(weekProgressLabelPath);
            rulesLabel = AddSubObject<UILabel>(rulesLabelPath);
            circleRewardTipLabel = AddSubObject<UILabel>(circleRewardTipLabelPath);

            refreshButton = AddSubObject<UIImageButton>(refreshButtonPath);
            UIEventListener.Get(refreshButton.gameObject).onClick = OnRefreshClick;
            onekeyFinishButton = AddSubObject<UIImageButton>(onekeyFinishButtonPath);
            UIEventListener.Get(onekeyFinishButton.gameObject).onClick = OnOnekeyFinishClick;
            acceptButton = AddSubObject<UIImageButton>(acceptButtonPath);
            UIEventListener.Get(acceptButton.gameObject).onClick = OnAcceptClick;
            goButton = AddSubObject<UIImageButton>(goButtonPath);
            UIEventListener.Get(goButton.gameObject).onClick = OnGoClick;
            commitButton = AddSubObject<UIImageButton>(commitButtonPath);
            UIEventListener.Get(commitButton.gameObject).onClick = OnCommitClick;
            costLabel = AddSubObject<UILabel>(onekeyCostLabelPath);

            copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;

            UIButton closeButton = AddSubObject<UIButton>(closeBtn);
            UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;

            BagCell tmpCell = null;
            // Cells start empty with InitCell(0). InitItemRewardTip later fills or hides them.
            for (int i = 1; i <= 4; i++)
            {
                tmpCell = AddSubObject<BagCell>(itemGridPath + "/" + i);
                tmpCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                tmpCell.InitCell(0);
                cellItemList.Add(tmpCell);
            }

            circleIndexLabel = AddSubObject<UILabel>(circleIndexLabelPath);
            missionTargetLabel = AddSubObject<UILabel>(missionTargetLabelPath);
            goldRewardFore = AddSubObject<UISprite>(goldRewardForePath);
            expRewardFore = AddSubObject<UISprite>(expRewardForePath);
            goldRewardQuality = AddSubObject<UISprite>(goldRewardQualityPath);
            expRewardQuality = AddSubObject<UISprite>(expRewardQualityPath);
            goldRewardLabel = AddSubObject<UILabel>(goldRewardLabelPath);
            expRewardLabel = AddSubObject<UILabel>(expRewardLabelPath);



        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Runs before OnEnable, so Instance is already set when the first info request goes out.
    /// </summary>
    private void Awake()
    {
        Instance = this;
    }

    void OnEnable()
    {
        try
        {
            Instance = this;

            // Runs on every enable, which also happens before Start on first show, so the data is
            // fetched again each time the panel reopens.
            QuestManager.Instance.AskWeeklyMissionInfo();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }

    }

    private void OnDisable()
    {
        try
        {
            Instance = null;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    void Start()
    {
        try
        {
            // Init is called here, so the widgets exist only after Start. RefreshTimes(0, 0) then
            // shows zero progress until real counts arrive.
            Init();
            RefreshTimes(0, 0);
            InitItemRewardTip();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    void Update()
    {
        try
        {
            timePassed += Time.deltaTime;

            // The timer is reset to zero rather than reduced by 0.5, so any overshoot is dropped.
            // The interval is therefore slightly over half a second.
            if (timePassed > 0.5f)
            {
                timePassed = 0f;

                // Keeps button enablement current as gold or item stock changes while the panel
                // stays open.
                RefreshButtonStatus();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 初始化全部完成后的奖励
    /// </summary>
    void InitItemRewardTip()
    {
        // Rewards come from the level row for the player's current level, read only once at Start.
        // They do not update if the player levels up while the panel stays alive.
        Exp tmpExp = Config.GetExp(PersonControl.Instance.level);

        if (null != tmpExp)
        {
            int[] ids = tmpExp.weeklyTaskGift;
            int[] counts = tmpExp.weeklyTaskGiftCount;

            for (int i = 0; i < ids.Length; i++)
            {
                // Ids past the fourth cell are skipped. Cells past ids.Length keep their initial
                // empty state.
                if (i >= cellItemList.Count)
                {
                    continue;
                }

                // Cells with a non-positive id are hidden. counts must be at least as long as ids,
                // because counts[i] is read by the same index.
                NGUITools.SetActive(cellItemList[i].gameObject, ids[i] > 0);
                if (ids[i] > 0)
                {
                    ItemData tmpItem = new ItemData();
                    tmpItem.templateId = ids[i];
                    tmpItem.stackCount = counts[i];
                    cellItemList[i].RefeshCell(tmpItem);
                }
            }
        }
    }

    /// <summary>
    /// 刷新全部消息
    /// </summary>
    public void RefreshAllInfo(GCWeeklyMissionInfoRet info)
    {
        try
        {
            // CurCircleDoneNum is stored before RefreshMissionInfo runs, because the reward
            // formula there indexes the tables with it.
            CurCircleDoneNum = info.CircleCompleteNum;
            CurMissionInfo = info.MissionInfo;
            RefreshTimes(info.WeekCompleteNum, info.CircleCompleteNum);
            RefreshMissionInfo(info.MissionInfo);
            RefreshButtonStatus();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 刷新任务状态
    /// </summary>
    /// <param name="missionInfo"></param>
    public void RefreshMissionInfo(Msg_MissionInfo missionInfo)
    {
        CurMissionInfo = missionInfo;
        // The state decides which buttons show below. Exactly one state matches each SetActive
        // condition.
        Enum_taskState state = (Enum_taskState)CurMissionInfo.TaskState;

        MissionBase tmpMission = Config.GetMissionBase(CurMissionInfo.TaskId);

        // If the mission has no config row, the method returns with the label, buttons and rewards
        // unchanged, although CurMissionInfo has already been replaced.
        if (null == tmpMission)
        {
            return;
        }

        // Appends progress as "(current/target)". For example, 3 of 10 gives "desc(3/10)".
        missionTargetLabel.text = tmpMission.taskDesc +
            string.Format("({0}/{1})", CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_CURNUM), tmpMission.targetNum);

        // Not accepted shows accept and refresh. In progress shows go and one-key finish. Complete
        // shows commit.
        NGUITools.SetActive(acceptButton.gameObject, state == Enum_taskState.MS_NOTACCEPT);
        NGUITools.SetActive(goButton.gameObject, state == Enum_taskState.MS_CONTINUE);
        NGUITools.SetActive(onekeyFinishButton.gameObject, state == Enum_taskState.MS_CONTINUE);
        NGUITools.SetActive(refreshButton.gameObject, state == Enum_taskState.MS_NOTACCEPT);
        NGUITools.SetActive(commitButton.gameObject, state == Enum_taskState.MS_COMPLETE);

        // Both reward icons and frames always use quality colour 2, whatever the amounts are.
        goldRewardFore.color = UIUtility.GetQualityColor(2);
        expRewardFore.color = UIUtility.GetQualityColor(2);
        goldRewardQuality.color = UIUtility.GetQualityColor(2);
        expRewardQuality.color = UIUtility.GetQualityColor(2);

        Exp tmpExp = Config.GetExp(PersonControl.Instance.level);
        // Both factors are in thousandths. For example, a table value of 1500 and rewardRatio 1000
        // give 1.5 × 1.0 = 1.5.
        float expRatio = weeklyMissionExpRewardConstTbl.constant7[CurCircleDoneNum] / 1000f * tmpMission.rewardRatio / 1000f;
        float goldRatio = weeklyMissionGoldRewardConstTbl.constant7[CurCircleDoneNum] / 1000f * tmpMission.rewardRatio / 1000f;

        // The cast truncates the result. For example, baseGold 2001 × 1.5 = 3001.5 shows as 3001.
        int gold = (int)(tmpExp.baseGold * goldRatio);
        int exp = (int)(tmpExp.baseExp * expRatio);

        goldRewardLabel.text = gold.ToString();
        expRewardLabel.text = exp.ToString();
        RefreshButtonStatus();
    }

    /// <summary>
    /// 显示次数
    /// </summary>
    /// <param name="weekTimes"></param>
    void RefreshTimes(int weekTimes, int circleTimes)
    {
        // The week label formats completed weeks against constant7[1]. The rules text also quotes
        // that week limit.
        weekProgressLabel.text = string.Format(
            Config.GetDictionary(500500)._CN,
            weekTimes,
            weeklyMissionConstTbl.constant7[1]
            );

        rulesLabel.text = string.Format(Config.GetDictionary(500501)._CN, weeklyMissionConstTbl.constant7[1]);

        circleRewardTipLabel.text = string.Format(
            Config.GetDictionary(500502)._CN,
            circleTimes,
            weeklyMissionConstTbl.constant7[0]
            );

        // Shows the circle in progress as one-based. With 2 circles done, the label reads circle
        // 3.
        circleIndexLabel.text = string.Format(Config.GetDictionary(500503)._CN, circleTimes + 1);
        // The two roots are complementary. Once weekTimes reaches constant7[1], only the
        // all-finished view is shown.
        NGUITools.SetActive(allFinishRoot.gameObject, weekTimes >= weeklyMissionConstTbl.constant7[1]);
        NGUITools.SetActive(notFinishRoot.gameObject, weekTimes < weeklyMissionConstTbl.constant7[1]);
    }

    /// <summary>
    /// 刷新按钮状态
    /// </summary>
    void RefreshButtonStatus()
    {
        // Does nothing until mission info exists, so Update calls made before the server replies
        // leave the buttons as they are.
        if (null != CurMissionInfo)
        {
            Enum_taskState state = (Enum_taskState)CurMissionInfo.TaskState;
            if (state == Enum_taskState.MS_NOTACCEPT)
            {
                Exp tmpExp = Config.GetExp(PersonControl.Instance.level);
                // The refresh cost is a thousandths fraction of the level's baseGold. For example,
                // baseGold 5000 and constant 200 cost 1000 gold, and the button is enabled only if
                // gold is at least 1000.
                float ratio = weeklyMissionConstTbl.constant7[2] / 1000f;

                int cost = (int)(tmpExp.baseGold * ratio);
                costLabel.text = string.Format(Config.GetDictionary(500505)._CN, cost);

                refreshButton.isEnabled = PersonControl.Instance.gold >= cost;
            }
            else if (state == Enum_taskState.MS_CONTINUE)
            {
                // One-key finish is priced in items, not gold. It needs constant7[3] units of the
                // item whose id is constant7[4], and both modes share the single costLabel.
                int cost = weeklyMissionConstTbl.constant7[3];
                costLabel.text = string.Format(Config.GetDictionary(500506)._CN, cost);

                int itemCount = ItemHelper.GetItemCount(weeklyMissionConstTbl.constant7[4], true);
                onekeyFinishButton.isEnabled = itemCount >= cost;
            }
            else
            {
                // Complete or other states show no cost. Button enablement set earlier stays as it
                // was, but those buttons are hidden by RefreshMissionInfo.
                costLabel.text = string.Empty;
            }
        }
    }

    void OnCloseClick(GameObject btn)
    {
        // The activity panel host is preferred. The copy-scene panel cached in Init is used only
        // when no activity panel exists.
        ActivityPanelNew activityPanelNew = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
        if (null != activityPanelNew)
        {
            activityPanelNew.CloseCurrentShowingSubPanel();
        }
        else if (copyScenePanel != null)
        {
            copyScenePanel.CloseCurrentShowingSubPanel();
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="button"></param>
    void OnRefreshClick(GameObject button)
    {
        
        // The request carries no fields. The panel changes only when new info is pushed back
        // through RefreshAllInfo or RefreshMissionInfo.
        CGWeeklyMissionRefresh msg = new CGWeeklyMissionRefresh();
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 一键完成
    /// </summary>
    /// <param name="button"></param>
    void OnOnekeyFinishClick(GameObject button)
    {
        CGWeeklyMissionFinishImmediately msg = new CGWeeklyMissionFinishImmediately();
        // Identifies the mission by its TaskIndex. The accept and commit paths pass its TaskId
        // instead.
        msg.MissionIndex = CurMissionInfo.TaskIndex;
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 接受
    /// </summary>
    /// <param name="button"></param>
    void OnAcceptClick(GameObject button)
    {
        if (null != CurMissionInfo)
        {
            // Asks QuestManager to update the list entry for this task with code 1. Commit uses
            // the same call with 3.
            QuestManager.Instance.UpdateMissionList(CurMissionInfo.TaskId, 1);
        }
    }

    /// <summary>
    /// 跳转
    /// </summary>
    /// <param name="button"></param>
    void OnGoClick(GameObject button)
    {
        try
        {
            // Only in-progress missions are traced. The button is shown only in that state anyway.
            if (CurMissionInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
            {
                // Inside an activity scene the jump is refused with a red floating tip. The tip
                // text depends on whether the scene is the gang home.
                if (GameUtility.IsActivityTypeScene())//现在是不是在副本中
                {
                    if (GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7090)._CN, Color.red);
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, Color.red);
                    }
                    return;
                }

                // This local variable hides the cached field of the same name. It is fetched
                // through the PanelManager here.
                CopyScenePanel copyScenePanel = (CopyScenePanel)UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel);
                if (copyScenePanel!=null)
                {
                    // The copy-scene, gang and activity panels are unloaded first, so the main
                    // panel is visible before auto-tracing starts.
                    copyScenePanel.UnLoad(Panels.CopyScenePanel);
                }


                GangPanel gangPanel = GangManager.Instance.GetGangPanel();
                if (gangPanel!=null)
                {
                    gangPanel.UnLoadGangPanelToMainPanel(Panels.GangPanel);
                }
                

                ActivityPanelNew activityPanelNew = (ActivityPanelNew)UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew);
                if (activityPanelNew!=null)
                {
                    activityPanelNew.UnLoad(Panels.ActivityPanelNew);
                }

                if (null != UIControl.GetPanel("MainPanel"))
                {
                    // Assumes MainPanel has a MissionTracing child. The tracer gets the task id
                    // and state so it can route the player.
                    MissionTracing tracing =
                        UIControl.GetPanel("MainPanel").GetComponentInChildren<MissionTracing>();

                    tracing.AutoMissionTracing(CurMissionInfo.TaskId, CurMissionInfo.TaskState, true);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 完成
    /// </summary>
    /// <param name="button"></param>
    void OnCommitClick(GameObject button)
    {
        // Committing is blocked in PK scene instances, and a red tip is shown instead.
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301213)._CN, Color.red);
            return;
        }

        if (null != CurMissionInfo)
        {
            QuestManager.Instance.UpdateMissionList(CurMissionInfo.TaskId, 3);
        }
    }
}
