/*
 * Shows one daily mission as a row in the list. SetDailyMissionItem stores the server message and
 * looks up the mission's config row. It colours the texts by quality, shows only the button for
 * the task state, and computes the gold and experience reward from the player's level. Init, run
 * from Awake, binds the child widgets by path and wires the row and its three buttons to click
 * handlers. While a mission is in progress, Update counts secondsLeft down about once a second and
 * RefreshCountDown redraws the label. The click handlers forward accept, complete and finish-now
 * actions to QuestManager or the game server.
 */
using System;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class DailyMissionCell : PanelBase {
    /// <summary>
    /// Config row for the current task id, assigned in SetDailyMissionItem; when the lookup returns
    /// null it is null, and SetDailyMissionItem stops before touching any widget.
    /// </summary>
    private MissionBase missionTbl = null;
	/// <summary>
	/// The daily_mission_base constants. RefreshCountDown does nothing while this is null, and
	/// OnFinishButtonClick reads the finish-now cost from index 5 of its constant7 array.
	/// </summary>
	private Constant dailyMissionConstTbl = null;

    /// <summary>
    /// Seconds gathered from Time.deltaTime since the last countdown step; Update sets it back to 0
    /// after each step.
    /// </summary>
    private float timePassed = 0;
    /// <summary>
    /// Remaining time in seconds. SetDailyMissionItem loads it from task data for every state
    /// except not-accepted, so a reused cell showing a not-accepted mission keeps the value it held
    /// before.
    /// </summary>
    float secondsLeft = 0;
	
	private const string qualityBgPath = "Quality";
    private const string missionSubTypeLabelPath = "1_Labels/1_SubType";
    private const string describeLabelPath = "1_Labels/2_Describe";
    private const string describeLabelPath2 = "1_Labels/4_Tar";
    private const string describeLabelPath3 = "1_Labels/5_Reward";
 	private const string qualityLabelPath = "1_Labels/3_Quality";
    private const string startIconPath = "1_Labels/4_StarIcon/";
    private const string countDownLabelPath = "1_Labels/6_CountDown";

	private const string acceptButtonPath = "2_Buttons/2_AcceptButton";
    private const string completeButtonPath = "2_Buttons/4_CompleteButton";
    private const string finishButtonPath = "2_Buttons/5_FinishButton";

	//奖励
    private const string goldRewardLabelPath = "3_Rewards/1_Gold/1_Value";
    private const string expRewardLabelPath = "3_Rewards/2_Exp/1_Value";
	
	private const string goldRewardForePath = "3_Rewards/1_Gold/Fg";
    private const string expRewardForePath = "3_Rewards/2_Exp/Fg";
	private const string goldRewardQualityPath = "3_Rewards/1_Gold/Quality";
	private const string expRewardQualityPath = "3_Rewards/2_Exp/Quality";

	/// <summary>
	/// Per-quality ratios built from constant7 of daily_mission_finish_quality_ratio, each stored
	/// integer divided by 1000, so 1500 becomes 1.5.
	/// </summary>
	private float[] finishCostQualityRatio = null;
	/// <summary>
	/// Per-subtype ratios parsed from the comma-separated constant1 of daily_mission_subtype_ratio
	/// and also divided by 1000: "1000,1200" gives 1.0 and 1.2.
	/// </summary>
	private float[] finishCostSubTypeRatio = null;
	
	private UISprite qualityBg;
	private UILabel missionNameLabel;
    private UILabel describeLabel;
    private UILabel describeLabe2;
	private UILabel describeLabe3;
	private UIImageButton acceptButton;
    private UIImageButton finishButton;
    private UIImageButton completeButton;
    private UILabel goldRewardLabel;
    private UILabel expRewardLabel;
    private UISprite goldRewardFore;
    private UISprite expRewardFore;
    private UISprite goldRewardQuality;
    private UISprite expRewardQuality;
   	private UILabel countDownLabel;

    /// <summary>
    /// Server message for the mission this row shows, assigned through SetDailyMissionItem; Update,
    /// RefreshCountDown and OnMissionClick read its TaskState directly.
    /// </summary>
    private selnero.message.Msg_MissionInfo curMissionInfo;
    public selnero.message.Msg_MissionInfo CurMissionInfo {
        get { return curMissionInfo; }
        set { curMissionInfo = value; }
    }
	
	public override void Init()
	{
		// Only UnityException is caught here; it is logged, and the bindings after the failing
		// line are skipped.
		try{
		base.Init ();
		dailyMissionConstTbl = Config.GetConstant("daily_mission_base");
		Constant ratioTbl = Config.GetConstant("daily_mission_finish_quality_ratio");
		// Without the quality-ratio constant, Init returns here, before any widget is bound or any
		// click handler is wired.
		if(null == ratioTbl)
		{
			return;
		}

		int[] array=ratioTbl.constant7;
		finishCostQualityRatio = new float[array.Length];
		for(int i =0;i<array.Length;i++)
		{
			finishCostQualityRatio[i]=((float)array[i])/1000f;
		}
		
		ratioTbl = Config.GetConstant("daily_mission_subtype_ratio");
		string ratios = ratioTbl.constant1;
		string[] ratioStrings = ratios.Split(',');
		finishCostSubTypeRatio = new float[ratioStrings.Length];
		for(int i = 0;i<ratioStrings.Length;i++)
		{
			finishCostSubTypeRatio[i]= float.Parse(ratioStrings[i])/1000f;
		}

		qualityBg = this.AddSubObject<UISprite>(qualityBgPath);
		
		missionNameLabel = this.AddSubObject<UILabel>(missionSubTypeLabelPath);
		
		describeLabel = this.AddSubObject<UILabel>(describeLabelPath);
		describeLabe2 = this.AddSubObject<UILabel>(describeLabelPath2);
		describeLabe3 = this.AddSubObject<UILabel>(describeLabelPath3);
		countDownLabel = this.AddSubObject<UILabel>(countDownLabelPath);
		goldRewardFore = this.AddSubObject<UISprite>(goldRewardForePath);
		expRewardFore = this.AddSubObject<UISprite>(expRewardForePath);
		goldRewardQuality = this.AddSubObject<UISprite>(goldRewardQualityPath);
		expRewardQuality = this.AddSubObject<UISprite>(expRewardQualityPath);
		
		// A click anywhere on the row itself goes to OnMissionClick, separately from the three
		// buttons wired below.
		UIEventListener.Get(gameObject).onClick = OnMissionClick;

        acceptButton = this.AddSubObject<UIImageButton>(acceptButtonPath);
        UIEventListener.Get(acceptButton.gameObject).onClick = OnAcceptMissionButtonClick;

        finishButton = this.AddSubObject<UIImageButton>(finishButtonPath);
        UIEventListener.Get(finishButton.gameObject).onClick = OnFinishButtonClick;

        completeButton = this.AddSubObject<UIImageButton>(completeButtonPath);
        UIEventListener.Get(completeButton.gameObject).onClick = OnCompleteMissionButtonClick;

        goldRewardLabel = this.AddSubObject<UILabel>(goldRewardLabelPath);
        expRewardLabel = this.AddSubObject<UILabel>(expRewardLabelPath);
		}catch(UnityEngine.UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}

	/// <summary>
	/// Binding happens when the object awakes, and this must come before SetDailyMissionItem writes
	/// to the widgets.
	/// </summary>
	void Awake()
	{
		Init();
	}

    /// <summary>
    /// Steps the countdown about once per second instead of every frame. Time builds up until it
    /// passes 1, and then the whole amount (for example 1.02) is subtracted from secondsLeft. Only
    /// an in-progress mission counts down; in other states the build-up is just reset.
    /// </summary>
    void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed > 1)
        {
            if (CurMissionInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
            {
                secondsLeft -= timePassed;
                if (secondsLeft < 0)
                {
                    // Clamped so the value never drops below 0, which keeps the label non-negative
                    // and lets RefreshCountDown's zero check match.
                    secondsLeft = 0;
                }
                RefreshCountDown();
            }
            timePassed = 0;
        }
    }

    /// <summary>
    /// The list panel calls this for new and reused cells alike, so every visible piece is
    /// overwritten here on each call.
    /// </summary>
    public void SetDailyMissionItem(Msg_MissionInfo info, E_QUEST_CLASS taskClassify = E_QUEST_CLASS.Daily)
    {
        try
        {
            CurMissionInfo = info;
            Enum_taskState state = (Enum_taskState)CurMissionInfo.TaskState;
            if (state != Enum_taskState.MS_NOTACCEPT)
            {
                // Task data holds milliseconds; dividing by 1000 gives the seconds used by the
                // countdown.
                secondsLeft = CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_MILLISECONDS_LEFT) / 1000;
            }
            
            missionTbl = Config.GetMissionBase(CurMissionInfo.TaskId);
            if (null == missionTbl)
            {
                return;
            }
            // subType and quality from task data are 1-based; each is used minus 1 as an index
            // into QuestManager's reward ratio arrays below.
            int subType = CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE);
            missionNameLabel.text = missionTbl.taskName;
            // Appends progress as (current/target), for example "(3/10)".
            describeLabel.text = missionTbl.taskDesc + string.Format("({0}/{1})", CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_CURNUM), missionTbl.targetNum);
            int quality = CurMissionInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY);
            Color color = UIUtility.GetQualityColor(quality);
			
			missionNameLabel.color = color;
        	describeLabel.color = color;
        	describeLabe2.color = color;
        	describeLabe3.color = color;
			qualityBg.color = color;	
            // Exactly one of accept, finish-now and complete is shown, one for each of the three
            // states; any other state shows none of them.
            NGUITools.SetActive(acceptButton.gameObject, state == Enum_taskState.MS_NOTACCEPT);
            if (finishButton != null)
            {
                NGUITools.SetActive(finishButton.gameObject, state == Enum_taskState.MS_CONTINUE);
            }

            NGUITools.SetActive(completeButton.gameObject, state == Enum_taskState.MS_COMPLETE);
            // Reward icons always use the colour for quality 2, whatever the mission's own quality
            // is.
            goldRewardFore.color = UIUtility.GetQualityColor(2); ;
            expRewardFore.color = UIUtility.GetQualityColor(2);
            goldRewardQuality.color = UIUtility.GetQualityColor(2);
            expRewardQuality.color = UIUtility.GetQualityColor(2);

            Exp expTbl = Config.GetExp(PersonControl.Instance.level);
            // The level's base gold and experience are scaled by the sum of the quality ratio and
            // the subtype ratio. For example, ratios 0.5 and 0.3 with levelGold 1000 give
            // (int)(1000 * 0.8) = 800 gold.
            float rewardRatio = QuestManager.Instance.dailyQualityRewardRatio[quality - 1] + QuestManager.Instance.dailySubTypeRewardRatio[subType - 1];
            int goldReward = (int)(expTbl.levelGold * rewardRatio);
            int expReward = (int)(expTbl.levelExp * rewardRatio);

            goldRewardLabel.text = goldReward.ToString();
            expRewardLabel.text = expReward.ToString();

            // The countdown is visible only while the mission is in progress; RefreshCountDown
            // fills it at once instead of waiting for the next Update step.
            NGUITools.SetActive(countDownLabel.gameObject, state == Enum_taskState.MS_CONTINUE);
            RefreshCountDown();
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        catch (System.Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Draws the remaining time and asks QuestManager for the daily list again once the time
    /// reaches zero. day is secondsLeft / 60 rounded down, plus one, so 150 seconds gives 3 and 59
    /// seconds gives 1.
    /// </summary>
    void RefreshCountDown()
    {
        if (CurMissionInfo.TaskState == (int)Enum_taskState.MS_CONTINUE && null != dailyMissionConstTbl)
        {
            int day = (int)secondsLeft / 60;
            ++day;
            if (day > 0)
            {
                countDownLabel.text = string.Format(Config.GetDictionary(500602)._CN, day);
            }
            else
            {
                countDownLabel.text = string.Format(Config.GetDictionary(500603)._CN, (int)secondsLeft);
            }

            // The int cast makes any value below 1 second count as zero here.
            if ((int)secondsLeft <= 0)
            {
                QuestManager.Instance.AskDailyMissionList();
            }
        }
    }
    #region OnClicks
    /// <summary>
    /// Public, so it can be called without the button; it passes the task id and the not-accepted
    /// state value to QuestManager.UpdateMissionList.
    /// </summary>
    public void OnAcceptMissionButtonClick(UnityEngine.GameObject button)
{
    try {
		if(curMissionInfo != null)
		{
			QuestManager.Instance.UpdateMissionList(curMissionInfo.TaskId, (byte)Enum_taskState.MS_NOTACCEPT);
	
		}
	}
	catch(UnityEngine.UnityException e)
	{
		LogManager.Log(e.ToString(),LogType.Error);
	}
	}

    /// <summary>
    /// Finish-now is blocked below VIP level 11. Otherwise it needs two confirmations, the cost
    /// dialog and then the bank money check, before the server message is sent. The cost shown and
    /// checked is constant7[5] of daily_mission_base.
    /// </summary>
    void OnFinishButtonClick(UnityEngine.GameObject button)
    {
        //检察VIP等级
        if (PersonControl.Instance.VipLevel < 11)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, "立即完成需要至尊VIP1开启", Color.red);
            return;
        }

        // The task's position in QuestManager's list, which the server message carries instead of
        // the task id; a negative value means the task is not listed, and nothing happens.
        int index = QuestManager.Instance.GetMissionIndex(CurMissionInfo.TaskId);
         if (index < 0)
         {
             return;
         }

         string content = string.Format(Config.GetDictionary(302211)._CN,dailyMissionConstTbl.constant7[5]);
         TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",content, ConfirmTipsType.Cancel_Ok_Button, delegate()
         {
             // The index captured at click time is the one sent, even if the list changes while
             // the dialogs are open.
             GameUtility.CheckCostBankMoneyTip(dailyMissionConstTbl.constant7[5], delegate()
             {
                 CGDailyMissionFinishImmediately msgImmediately = new CGDailyMissionFinishImmediately();
                 msgImmediately.MissionIndex = index;
                 NetManager.Instance.SendToGameServer(msgImmediately); 
             }, null);
         
         });
    }

    /// <summary>
    /// Completion is refused inside a PK scene instance with a red floating tip; otherwise the task
    /// id is passed with the complete state value.
    /// </summary>
    void OnCompleteMissionButtonClick(GameObject button)
    {
        try 
		{
            //判断是否在pk场景，如果是的话，得提示不能完成任务
            if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301213)._CN, Color.red);
                return;
            }

			if(curMissionInfo != null)
			{
				QuestManager.Instance.UpdateMissionList(curMissionInfo.TaskId, (byte)Enum_taskState.MS_COMPLETE);
			}
		}
		catch(UnityEngine.UnityException e)
		{
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    /// <summary>
    /// Clicking the row of an in-progress mission starts auto-tracing toward it; rows in other
    /// states ignore the click.
    /// </summary>
    void OnMissionClick(GameObject button)
    {
        try {
            if (CurMissionInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
            {
                // In activity-type scenes tracing is refused, with a separate message when the
                // current scene is the gang home.
                if (GameUtility.IsActivityTypeScene())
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

                // The activity and gang panels are closed first, which returns to the main panel
                // where the MissionTracing component lives.
                ActivityPanelNew activityPanel = (ActivityPanelNew)UIControl.GetPanel(Panels.ActivityPanelNew);
                if (activityPanel != null)
                {
                    activityPanel.UnLoad(Panels.ActivityPanelNew);
                }


                GangPanel gangPanel = GangManager.Instance.GetGangPanel();
                if(gangPanel!=null)
                {
                    gangPanel.UnLoadGangPanelToMainPanel(Panels.GangPanel);
                }
                
                if (null != UIControl.GetPanel("MainPanel"))
                {
                    // Takes the first MissionTracing found among the main panel's children and
                    // passes it the task id and state.
                    MissionTracing mission = UIControl.GetPanel("MainPanel").GetComponentInChildren<MissionTracing>();
                    mission.AutoMissionTracing(CurMissionInfo.TaskId, CurMissionInfo.TaskState, true);
                }
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    #endregion

}
