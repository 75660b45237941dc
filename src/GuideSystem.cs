/*
 * Drives tutorial guides. Guide table rows are grouped by their trigger condition, and
 * GuideEventHandler, which Init registers with EventSystem, turns matching game events into
 * entries in a waiting queue. CheckToShowGuide runs from Update and whenever a guide is queued; it
 * starts the first queued guide whose step-0 widget under "UI Root" is visible, then advances one
 * step at a time as the player clicks or skips through GuideTipsPanel. Only one guide is current
 * at a time, and the click, ignore, finish and polling paths all read and reset its step index,
 * activation flag and cached widget transforms. Progress is sent to the server after each step,
 * and completion is read from the mHistory bitset.
 */
using UnityEngine;
using System;
using SHJXCORE;
using Games.GlobeDefine;
using selnero.message;
using System.Collections.Generic;

/// <summary>
/// Routes each guide-related event to a handler. Most handlers scan the guides registered for the
/// event's type and take the first one whose table field (mission, trigger, item, skill, movie,
/// copy scene or function id) is nonzero and equals the event's value, then try to queue it.
/// </summary>
public class GuideEventHandler : IEventListener {
   

	#region IEventListener implementation
	 /// <summary>
	 /// Returns true when the matching handler found a guide row for the event, even if queuing
	 /// that guide was refused. Events of any other type fall through as false.
	 /// </summary>
	 public bool HandleEvent (IEvent evt)
	{
		bool symbol = false;
		
		if (evt is EventGuideButtonClicked)
		{
			symbol = OnEventGuideButtonClicked (evt as EventGuideButtonClicked);

		}
        else if (evt is EventGuideIgnored)
        {
            symbol = OnEventGuideIgnored(evt as EventGuideIgnored);
        }
		else if (evt is EventAcceptMission)
		{
		    symbol = OnEventAcceptMission(evt as EventAcceptMission);
		}
		else if (evt is EventCompleteMission)
		{
		    symbol = OnEventCompleteMission(evt as EventCompleteMission);
		}
		else if (evt is EventEnterMissionTrigger)
		{
		    symbol = OnEventEnterMissionTrigger(evt as EventEnterMissionTrigger);
		}
		else if (evt is EventGetItem)
		{
		    symbol = OnEventGetItem(evt as EventGetItem);
		}
        else if (evt is EventGetSkill)
        {
            symbol = OnEventGetSkill(evt as EventGetSkill);
        }
        else if (evt is EventMovieFinished)
        {
            symbol = OnEventMovieFinished(evt as EventMovieFinished);
        }
        else if (evt is EventCopyWin)
        {
            symbol = OnEventCopyWin(evt as EventCopyWin);
        }
        else if (evt is EventNewPlayerReward)
        {
            symbol = OnEventNewPlayerReward(evt as EventNewPlayerReward);
        }
        else if (evt is EventOpenNewFunction)
        {
            symbol = OnEventOpenNewFunction(evt as EventOpenNewFunction);
        }
        else if (evt is EventNewFunctionAnimationOver)
        {
            symbol = OnEventNewFunctionAnimationOver(evt as EventNewFunctionAnimationOver);
        }
		return symbol;
	}
	#endregion

	private bool OnEventGuideButtonClicked(EventGuideButtonClicked evt)
	{
	    // Click and ignore events carry the guide and step they were shown for; GuideSystem drops
	    // them if that is no longer the current guide and step.
	    SingletonObject<GuideSystem>.Instance.OnGuideButtonClick(evt.guideData, evt.guideStepIndex);
		return true;
	}

    private bool OnEventGuideIgnored(EventGuideIgnored evt)
    {
        SingletonObject<GuideSystem>.Instance.OnGuideIgnored(evt.guideData, evt.guideStepIndex);
        return true;
    }

	private bool OnEventAcceptMission(EventAcceptMission evt)
	{
		List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);

		// A null list means no guide row uses this event type.
		if (ret == null)
		{
			return false;
		}
        for (int i = 0; i < ret.Count; i++)
        {
            int missionId = ret[i].mGuideTbl.missionId;

            // A zero missionId marks a row not tied to a mission, so it never matches. The scan
            // stops at the first match and reports true whether or not AddToGuideWaitingList
            // accepted it; CommonNewGuideComeHandler runs only on acceptance.
            if (missionId != 0 && missionId == evt.missionId)
            {
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
				return true;
            }
        }

		return false;
	}

	private bool OnEventCompleteMission(EventCompleteMission evt)
	{
        // Mirrors OnEventAcceptMission and matches the same missionId column against the completed
        // mission.
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
		if (ret == null)
		{
			return false;
		}
        for (int i = 0; i < ret.Count; i++)
		{
            int missonId = ret[i].mGuideTbl.missionId;
			if (missonId != 0 && missonId == evt.missionId)
			{
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
				return true;
			}
		}
		
		return false;
	}

	private bool OnEventEnterMissionTrigger(EventEnterMissionTrigger evt)
	{
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
		if (ret == null)
		{
			return false;
		}
        for (int i = 0; i < ret.Count; i++)
		{
            int triggerId = ret[i].mGuideTbl.missionTriggerId;

			if (triggerId != 0 && triggerId == evt.triggerId)
			{
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
				return true;
			}
		}

		return false;
	}

	private bool OnEventGetItem(EventGetItem evt)
	{
	    List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
		if (ret == null)
		{
			return false;
		}
        for (int i = 0; i < ret.Count; i++)
		{
            int itemId = ret[i].mGuideTbl.itemId;

            if (itemId != 0 && itemId == evt.itemId)
			{
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
				return true;
			}
		}

		return false;
	}

    private bool OnEventGetSkill(EventGetSkill evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        for (int i = 0; i < ret.Count; i++)
        {
            int skillIndex = ret[i].mGuideTbl.skillIndex;

            if (skillIndex != 0 && skillIndex == evt.skillIndex)
            {
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
                return true;
            }
        }

        return false;
    }

    private bool OnEventMovieFinished(EventMovieFinished evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        for (int i = 0; i < ret.Count; i++)
        {
            int[] movidIds = ret[i].mGuideTbl.movieId;
            // A guide row can list several movie ids; any nonzero entry equal to evt.movieId
            // matches, and the first match ends both loops.
            for(int j=0;j<movidIds.Length;j++)
            {
                if (movidIds[j] != 0 && movidIds[j] == evt.movieId)
                {
                    bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                    if (accepted == true)
                    {
                        CommonNewGuideComeHandler(ret[i]);
                    }
                    return true;
                }
            }
        }

        return false;
    }

    private bool OnEventCopyWin(EventCopyWin evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        for (int i = 0; i < ret.Count; i++)
        {
            int copySceneId = ret[i].mGuideTbl.copySceneId;

            if (copySceneId != 0 && copySceneId == evt.copyId)
            {
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
                return true;
            }
        }

        return false;
    }

    private bool OnEventNewPlayerReward(EventNewPlayerReward evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        // No id is compared here. The loop returns on its first pass, so only the first guide
        // registered for this event type is tried, and an empty list yields false.
        for (int i = 0; i < ret.Count;i++ )
        {
			bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
			if (accepted == true)
			{
				CommonNewGuideComeHandler(ret[i]);
			}
			return true;
        }

        return false;
    }

    private bool OnEventOpenNewFunction(EventOpenNewFunction evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        for (int i = 0; i < ret.Count; i++)
        {
            int functionId = ret[i].mGuideTbl.functionId;

            if (functionId != 0 && functionId == evt.functionId)
            {
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
                return true;
            }
        }

        return false;
    }

    private bool OnEventNewFunctionAnimationOver(EventNewFunctionAnimationOver evt)
    {
        List<GuideSystem.GuideData> ret = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType(evt.mType);
        if (ret == null)
        {
            return false;
        }
        for (int i = 0; i < ret.Count; i++)
        {
            // Uses the same functionId column as OnEventOpenNewFunction; which of the two events
            // queues a row depends on that row's condition type.
            int functionId = ret[i].mGuideTbl.functionId;

            if (functionId != 0 && functionId == evt.functionId)
            {
                bool accepted = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(ret[i], CommonGuideEndHandler);
                if (accepted == true)
                {
                    CommonNewGuideComeHandler(ret[i]);
                }
                return true;
            }
        }

        return false;
    }

    private bool OnEventSimpleHandler(IEvent evt)
    {
        List<GuideSystem.GuideData> list = GuideSystem.Instance.GetGuideDataListByEventType(evt.mType);
        if (list == null)
        {
            return false;
        }

        // Like OnEventNewPlayerReward, this tries only the first guide registered for the event's
        // type.
        for (int i = 0; i < list.Count; ++i)
        {
            bool added = SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(list[i], CommonGuideEndHandler);

            if (added == true)
            {
                CommonNewGuideComeHandler(list[i]);
            }

            return true;
        }

        return false;
    }

    //-------------------------------------------------------------------------
    // 处理引导开始相关

    private void CommonNewGuideComeHandler(GuideSystem.GuideData guideData)
    {
        // Prepares the screen for a newly queued guide: rows with expandFuncGrid > 0 pin
        // MainPanel's function grid open, the chat panel leaves, and automatic mission tracing is
        // broken. It runs at queue time, before the guide's widgets have been found.
        if (guideData == null)
        {
            return;
        }

        if (guideData.mGuideTbl.expandFuncGrid > 0)
        {
            // 关闭MainPanel的FuncGrid
            MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (mainPanel != null && mainPanel.getFuncGrid() != null)
            {
                mainPanel.getFuncGrid().StopShrinkingAndStayExpanding();
            }
        }
        // 如果有共享物体在引导的时候需要隐藏
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if (null != chatPanel)
        {
            chatPanel.Leave();
        }
        MissionTracing tracing = MainPanel.GetMissionTracing();
        if (null != tracing)
        {
            tracing.BreakAutoMissionTracing(true);
        }
    }

    // 处理引导结束相关

    private void CommonGuideEndHandler(GuideSystem.GuideData guideData)
    {
        // Passed in as each guide's mDoneCallBack; it undoes only the function-grid change so the
        // grid shrinks normally again. DeactiveGuideStep calls it, and so does CheckToShowGuide
        // when it drops a queued guide that is already recorded as done.
        if (guideData == null)
        {
            return;
        }

        if (guideData.mGuideTbl.expandFuncGrid > 0)
        {
            // 重新开启MainPanel的FuncGrid
            MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (mainPanel != null && mainPanel.getFuncGrid() != null)
            {
                mainPanel.getFuncGrid().ResumeNormalShrinkingStyle();
            }
        }
    }
}








/// <summary>
/// 管理新手引导
/// </summary>
public class GuideSystem : SingletonObject<GuideSystem> 
{
	/// <summary>
	/// Runtime state for one guide table row. The three lists are parallel and indexed by step:
	/// Init fills mGuideStepList and pads both transform lists with null, ActiveGuideStep stores
	/// the found widgets at the step's index, and DeactiveGuideStep nulls them all again.
	/// </summary>
	public class GuideData
	{
		public Guide mGuideTbl = null;											// 引导表
		public int mCurrentStep = 0;											// 当前正在进行的引导索引
		public bool mCurrentStepActivated = false;								// 当前引导步骤是否已经在显示

		public GuideCallBackHandler mDoneCallBack = null;						// 通知管理器引导已完成的回调

		public List<GuideStep> mGuideStepList = new List<GuideStep>();			// 每一步引导的内容枚举	
		public List<Transform> mWidgetTranList_click = new List<Transform>(); 	// 具体每一步需要操作点击的控件
		public List<Transform> mWidgetTranList_show = new List<Transform>();  	// 具体每一步需要操作显示的控件
	}

	// 当引导做完的时候，GuideSystem通过此回调，通告给业务系统
	public delegate void GuideCallBackHandler(GuideData guideData);

	/// <summary>
	/// When true, IsGuideDone always answers false, so guides already completed on the server can
	/// be queued and shown again.
	/// </summary>
	public bool DebugMode = false;				// 调试模式


	/// <summary>
	/// When false, Init returns before registering the listener or filling the guide dictionary, so
	/// no event can queue a guide.
	/// </summary>
	private bool ENABLE_GUIDE = true;

	/// <summary>
	/// The single listener instance, which Init adds to EventSystem each time it runs.
	/// </summary>
	private GuideEventHandler mEventHandler = new GuideEventHandler();
		
	//-------------------------------------------------------------------------
	// 引导表操作

	// 玩家引导历史记录数组
	[System.NonSerialized]
	public List<uint> mHistory = new List<uint>();

	// 每一项引导对应的引导数据
	Dictionary<IEventType, List<GuideData>> mGuideDic = new Dictionary<IEventType, List<GuideData>>();

	// 当前正在排队等待引导的列表
	List<GuideData> mGuideWaitingList = new List<GuideData>();

	/// <summary>
	/// Static record of queued guide ids, shared across instances and not cleared by Reset. Once an
	/// id is here, AddToGuideWaitingList refuses it, so each id is accepted at most once.
	/// </summary>
	static Dictionary<int, bool> rl = new Dictionary<int, bool>();

    public void AskHistory()
    {
        // Requests the completion history from the game server. CheckToShowGuide starts no guide
        // while mHistory is empty.
        CGAskGuideHistory guideHis = new CGAskGuideHistory();
        NetManager.Instance.SendToGameServer(guideHis);
    }
	/// <summary>
	/// 初始化新手引导管理系统
	/// </summary>
	public void Init()
	{
		// Guides are grouped by their condition column cast to IEventType, and values outside
		// 0..1001 are logged and skipped. Each row's steps are read in order up to the first zero
		// id, so steps {5, 9, 0, 7} give two steps, 5 and 9, each with a null placeholder in both
		// widget lists.
		if (ENABLE_GUIDE == false)
		{
			return;
		}

		Singleton<EventSystem>.Instance.AddListener (mEventHandler);

		mGuideDic.Clear ();
		mGuideWaitingList.Clear ();

		foreach (var item in Guide.m_dicValues)
		{
			Guide tbl = item.Value;

			IEventType eventType = (IEventType)tbl.condition;

			if ((int)eventType < 0 || (int)eventType >= 1002)
			{
				LogManager.Log("GuideSystem Init : Known type " + (int)eventType, LogType.Detail);
				continue;
			}

			List<GuideData> list = null;

			if (!mGuideDic.ContainsKey (eventType))
			{
				list = new List<GuideData>();
				mGuideDic.Add(eventType, list);
			}
			else
			{
				list = mGuideDic[eventType];
			}

			GuideData data = new GuideData();

			data.mGuideTbl = tbl;

			// 将具体的引导的查找表添加到引导数据表

			for (int i = 0; i < tbl.steps.Length; ++i)
			{
				if (tbl.steps[i] == 0)
				{
					break;
				}

				GuideStep stepTbl = Config.GetGuideStep(tbl.steps[i]);

				data.mGuideStepList.Add(stepTbl);
				data.mWidgetTranList_click.Add(null);
				data.mWidgetTranList_show.Add(null);
			}
			
			list.Add(data);
		}
	}
	
	// 重置新手引导管理器，重新读表数据
	public void Reset()
	{
        // Clears history and the queue, drops the current guide and hides the tips panel; Init
        // then rebuilds the dictionary with fresh GuideData objects. The static rl record is kept.
        mHistory.Clear();
		mGuideWaitingList.Clear();
		mCurrentGuideData = null;

		CloseGuideTipsPanel();

		Init();
	}

	public bool AddToGuideWaitingList(GuideData guideData, GuideCallBackHandler callback)
	{
		// Refuses null, already queued and already done guides, returning false so the caller
		// skips CommonNewGuideComeHandler.
		if (guideData == null || mGuideWaitingList.Contains(guideData) || IsGuideDone(guideData.mGuideTbl.id))
		{
			return false;
		}

		if (rl.ContainsKey(guideData.mGuideTbl.id)&& rl[guideData.mGuideTbl.id] == true)
		{
			return false;
		}
		// rl only ever stores true, so execution reaches here only for ids not yet in rl.
		rl.Add(guideData.mGuideTbl.id,true);

		mGuideWaitingList.Add(guideData);

		// Queuing always restarts the guide from step 0 and replaces its callback.
		guideData.mDoneCallBack = callback;
		guideData.mCurrentStep = 0;
		
		// Checks immediately when this is the only queued guide or the current guide is between
		// steps. With no current guide, flag stays true, so a second queued guide waits for the
		// next CheckToShowGuide call from Update.
		bool flag = true;
		if (mCurrentGuideData != null)
		{
			flag = mCurrentGuideData.mCurrentStepActivated;
		}

		if (mGuideWaitingList.Count == 1 || (flag == false))
		{
			CheckToShowGuide();
		}

		return true;
	}
	
	// 根据传入的事件类型获得此类事件相关联的引导数据
	public List<GuideData> GetGuideDataListByEventType(IEventType type)
	{
		// Returns the list stored in mGuideDic itself, or null when no guide row uses this event
		// type; callers only read it.
		List<GuideData> ret = null;
		
		if (mGuideDic.ContainsKey(type))
		{
			ret = mGuideDic[type];
		}
		
		return ret;
	}
	
	//-------------------------------------------------------------------------
	// 处理引导过程相关
	
	private GuideData mCurrentGuideData = null;


    /* 隐藏自动任务追踪（在引导过程被隐藏） */
    private bool mHaveDisabledAutoTracing = false;
	
	public bool IsGuiding()
	{
        // True only while a step's tip is showing, not in the gap between steps of a running
        // guide.
        return (mCurrentGuideData != null && mCurrentGuideData.mCurrentStepActivated);
	}
	
	public void OnGuideButtonClick(GuideData guideData, int stepIndex)
	{
		if (guideData == null)
		{
			return;
		}

		// Only the current guide's showing step reacts, so stale or repeated clicks do nothing.
		if (mCurrentGuideData != guideData)
		{
			return;
		}

		if (guideData.mCurrentStep == stepIndex)
		{
			// The clicked widget is read before FinishGuide runs, because DeactiveGuideStep nulls
			// every cached transform.
			Transform widgetTran = guideData.mWidgetTranList_click[stepIndex];
			guideData.mCurrentStepActivated = false;
			guideData.mCurrentStep += 1;

			// With three steps, clicking step 2 makes mCurrentStep 3, which ends the guide.
			// Clicking step 1 only clears the active flag, so CheckToShowGuide then looks for step
			// 2's widget.
			if (guideData.mCurrentStep >= guideData.mGuideStepList.Count)
			{
				FinishGuide(guideData);
			}

			// Forwards the click to the real widget after the guide state has moved on, so the
			// widget's own handler still runs; DontRequireReceiver lets a widget without OnClick
			// pass silently.
			widgetTran.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			
			// Reports the index of the step that was just completed.
			NotifyServer(guideData.mGuideTbl.id, stepIndex);
		}
	}

    public void OnGuideIgnored(GuideData guideData, int stepIndex)
    {
        if (guideData == null || mCurrentGuideData != guideData)
        {
            return; }
        // Advances, and on the last step finishes, just like a click, but the widget itself is not
        // clicked.
        if (guideData.mCurrentStep == stepIndex)
        {
            Transform widgetTran = guideData.mWidgetTranList_click[stepIndex];
            guideData.mCurrentStepActivated = false;
            guideData.mCurrentStep += 1;
            if (guideData.mCurrentStep >= guideData.mGuideStepList.Count)
            {
                FinishGuide(guideData);
            }
            NotifyServer(guideData.mGuideTbl.id, stepIndex);
        }
    }

	private void FinishGuide(GuideData guideData)
	{
        // guideFinished is true only when every step was passed. When CheckToShowGuide abandons a
        // guide early it stays false, so resumePlayerAction is not honoured. Setting mCurrentStep
        // to the step count leaves the guide past its last step.
        bool guideFinished = guideData.mCurrentStep >= guideData.mGuideStepList.Count;
		guideData.mCurrentStep = guideData.mGuideStepList.Count;

        DeactiveGuideStep(guideData, false, guideFinished);
		mGuideWaitingList.Remove(guideData);
		mCurrentGuideData = null;
	}
	
	private void NotifyServer(int guideId, int stepIndex)
	{
        // Sends the guide id and step index in a CGSyncGuideStep message.
        CGSyncGuideStep netGuideData = new CGSyncGuideStep();
		netGuideData.GuideId = guideId;
		netGuideData.StepIndex = stepIndex;

		NetManager.Instance.SendToGameServer(netGuideData);
	}

	//-------------------------------------------------------------------------
	
	void Update()
	{
		// Polls on each call, because a guide's target widgets exist only once their panels are
		// open.
		CheckToShowGuide();
	}
	
	/// <summary>
	/// 检查控件是否完备，以开启完备的引导，按照优先级进行
	/// </summary>
	private void CheckToShowGuide()
	{
		// Works in two phases. First the current guide is kept, advanced or abandoned; then, if no
		// guide is current, the queue is scanned in insertion order for one to start. Both phases
		// can run in one call, so an abandoned guide can be replaced at once.
		if (mCurrentGuideData != null)
		{
			int currentStep = mCurrentGuideData.mCurrentStep;
            bool currentStepActivated = mCurrentGuideData.mCurrentStepActivated;

			if (currentStepActivated)
			{
				// 背包超负荷的时候, 引导步骤背后的控件可能会临时变为不可见，防止打断玩家使用该面板
				
				// 如果当前的引导完备，则继续显示引导
				if (IsWidgetVisible(mCurrentGuideData.mWidgetTranList_click[currentStep]))
				{
					MakeSureGuideTipsPanelIsVisible();    // 如果引导箭头退隐了，重新显示
					return;
				}
				// 如果引导显示的时候控件关闭了，那么我们要结束引导
				else
				{
					// Treats the guide as finished and sends its last step index, Count - 1, as if
					// every step had been completed.
					GuideData finishedData = mCurrentGuideData;

					FinishGuide(mCurrentGuideData);
					
					NotifyServer(finishedData.mGuideTbl.id, finishedData.mGuideStepList.Count - 1);
				}
			}
			else
			{
				// 无限次重复来抓捕完备的控件
				GuideStep targetStepTbl = mCurrentGuideData.mGuideStepList[currentStep];
				// Between steps, the next step's widget is searched for again on each call until
				// it is visible.
				Transform targetWidgetTran = FindWidgetTran(targetStepTbl);
				if (targetWidgetTran != null && IsWidgetVisible(targetWidgetTran))
				{
					Transform targetWidgetTranShow = FindWidgetTranShow(targetStepTbl);
					ActiveGuideStep(mCurrentGuideData, currentStep, targetWidgetTran, targetWidgetTranShow);
					return;
				}
				else
				{
					// 如果处于插队状态，等待状态还存在，则放弃引导
					if (mGuideWaitingList.Count > 1)
					{
						// Gives up only when another guide is waiting; if this is the only queued
						// guide, it keeps waiting for the widget indefinitely.
						GuideData finishedData = mCurrentGuideData;
						
						FinishGuide(mCurrentGuideData);
						
						NotifyServer(finishedData.mGuideTbl.id, finishedData.mGuideStepList.Count - 1);
					}
				}
			}
		}
		
		// Nothing starts until history has entries, so guides queued before then stay in the
		// queue.
		if (mCurrentGuideData == null && mHistory.Count > 0)
		{
			// 剔除掉已经完成的引导，剔除掉索引超过最大步骤的引导（如果步骤0都没有开始，可以直接删除）
			// 真正还没有开始的会寻找其控件
			for (int i = 0; i < mGuideWaitingList.Count; ++i)
			{
				GuideData guideData = mGuideWaitingList[i];
				int maxStepIndex = guideData.mGuideStepList.Count;
				// A guide without steps is neither started nor removed.
				if (maxStepIndex == 0)
				{
					continue;
				}
				
				if (IsGuideDone(guideData.mGuideTbl.id))
				{
					// Removing at i and then decrementing i keeps the next entry from being
					// skipped.
					mGuideWaitingList.RemoveAt(i);
					--i;
					if (guideData.mDoneCallBack != null)
					{
						guideData.mDoneCallBack(guideData);
					}
					continue;
				}
				
				if (guideData.mCurrentStep >= maxStepIndex)
				{
					continue;
				}

				// A queued guide always starts at step 0, whatever mCurrentStep it held.
				GuideStep targetStepTbl = guideData.mGuideStepList[0];
				if (targetStepTbl == null)
				{
					continue;
				}
				
				Transform targetWidgetTran = FindWidgetTran(targetStepTbl);
				bool targetWidgetTranJudgeShow = IsWidgetVisible(targetWidgetTran);
				
				// 如果发现一项引导的控件完备了，则打开这项引导
				if (targetWidgetTranJudgeShow)
				{
					Transform targetWidgetTranShow = FindWidgetTranShow(targetStepTbl);
					ActiveGuideStep(guideData, 0, targetWidgetTran, targetWidgetTranShow);
					// Stops at the first guide whose step-0 widget is visible, so guides queued
					// earlier take priority.
					break;
				}
				else
				{
					GuideTipsPanel temp = UIControl.Instance.PanelManager.GetPanel(Panels.GuideTips) as GuideTipsPanel;
				}
			}
		}
	}
	
	private void ActiveGuideStep(GuideData guideData, int stepIndex, Transform widgetTran, Transform widgetTranShow)
	{
		// 当开始执行引导的时候，冻住所有的自动寻路的东西
		if (stepIndex == 0 && guideData.mGuideTbl.stopPlayerAction != 0)
		{
            // Auto actions are cleared only when a guide's first step opens and its table sets
            // stopPlayerAction.
            mHaveDisabledAutoTracing = QuestTool.ClearPlayerAllAutoStatus();
		}
		
		// Makes this guide current and caches the found widgets at the step index, for use by
		// clicks and by MakeSureGuideTipsPanelIsVisible.
		mCurrentGuideData = guideData;
		
		guideData.mCurrentStepActivated = true;
		guideData.mCurrentStep = stepIndex;
		guideData.mWidgetTranList_click[stepIndex] = widgetTran;
        guideData.mWidgetTranList_show[stepIndex] = widgetTranShow;

		GuideStep stepTbl = mCurrentGuideData.mGuideStepList[stepIndex];
		UnityEngine.Debug.Log ("Guide ID : "+guideData.mGuideTbl.id+" ,Index : "+stepIndex+" ,GuideStep ID : "+stepTbl.id+" ,ForceType : "+stepTbl.forceType);

        // 引导临时处理代码
        if (guideData.mGuideTbl.id == 25)
        {
            // Guide 25 sets SoulManager's SoulPower to 1000 each time one of its steps activates.
            Singleton<SoulManager>.Instance.SoulPower = 1000;
        }

		// 告诉引导面板，应该显示哪一个引导步骤的信号
		GuideTipsPanel.CurrentGuideData = guideData;
		GuideTipsPanel.CurrentStepIndex = stepIndex;

        // 打开引导框
        GuideTipsPanel panel = OpenGuideTipsPanel(stepTbl, widgetTran, widgetTranShow);

        // 播放临动画音效
        AudioManager.Instance.PlaySound(stepTbl.audioId);
	}
	
	/// <summary>
	/// 关闭引导步骤，隐藏引导界面
	/// resetStep :
	/// 		true -> 重置索引，丢弃剩余的引导步骤
	/// 		false -> 仅仅此次引导时间结束，保留索引，将来可以继续
	/// </summary>
	/// <param name="resetStep"></param>
	private void DeactiveGuideStep(GuideData guideData, bool resetStep, bool guideFinished)
	{

		// Clears every cached widget, not just the current step's, so any later run must find them
		// again.
		for (int i = 0; i < guideData.mWidgetTranList_click.Count; ++i)
		{
			guideData.mWidgetTranList_click[i] = null;
			guideData.mWidgetTranList_show[i] = null;
		}

		guideData.mCurrentStepActivated = false;
		
		// 结束引导，重置步骤，回调NotifyCtrl
		if (resetStep)
		{
			guideData.mCurrentStep = 0;
		}

		CloseGuideTipsPanel();
		
		if (guideData.mDoneCallBack != null)
		{
			// The done callback runs each time a guide is finished or abandoned.
			guideData.mDoneCallBack(guideData);
		}

		// 当结束引导的时候，允许自动寻路的东西重新开始自己的点击动作
		if (guideData.mGuideTbl.resumePlayerAction != 0 && guideFinished)
		{
			// Mission tracing resumes only for guides that passed every step and whose table sets
			// resumePlayerAction.
			Singleton<QuestManager> .Instance.ContinueMissionTracing();
		}
        mHaveDisabledAutoTracing = false;
	}
	
	
	
	// -------------------------------------------------------------------------------------



	/// <summary>
	/// 打开引导界面
	/// </summary>
	/// <returns></returns>
	private GuideTipsPanel OpenGuideTipsPanel(GuideStep guideStepTbl, Transform targetWidgetTran, Transform targetWidgetTranShow)
	{
		if (guideStepTbl == null)
		{
			Debug.LogError ("guideStepTbl is null");
			return null;
		}

		// The tip text comes from the dictionary entry's _CN field, and the force type and arrow
		// direction are cast to their enums.
		string str = Config.GetDictionary (guideStepTbl.textId)._CN;

		GuideForceType forceType = (GuideForceType)guideStepTbl.forceType;
		GuideDirection direction = (GuideDirection)guideStepTbl.direction;

		if (targetWidgetTran == null)
		{
			// When no widget was passed in, the step's widgetPath is looked up under UI Root.
			GameObject uiRoot = GameObject.Find ("UI Root");
			targetWidgetTran = uiRoot.transform.Find(guideStepTbl.widgetPath);
		}
		
		// 如果在这种代码里都找不到这种控件，我们就离开
		if (targetWidgetTran == null)
		{
			return null;
		}

		if (UIControl.GetPanel(Panels.GuideTips) == null)
		{
			// Creates the guide tips panel on first use.
			UIControl.Instance.Init(UIControl.SecendLevelUIType.GuideTips);
		}

        // The found widget stays the click target, while the highlighted object is the separate
        // show widget when the step defines one.
        GameObject ui = targetWidgetTran.gameObject;
        if (targetWidgetTranShow != null)
        {
            ui = targetWidgetTranShow.gameObject;
        }

		GuideTipsPanel panel = UIControl.GetPanel(Panels.GuideTips) as GuideTipsPanel;
        panel.BeginGuide(str, targetWidgetTran, ui, forceType, direction);

		return panel;
	}

	private void MakeSureGuideTipsPanelIsVisible()
	{
		PanelBase panel = UIControl.GetPanel(Panels.GuideTips);
		// Reopens the tip when the panel exists but has been deactivated, rebuilding it from the
		// cached step and widgets. This is reached only while the current step is active and its
		// click widget is visible, so that cached widget is set.
		if (panel != null && panel.gameObject.activeSelf == false)
		{
			// 获得当前的引导结构
			GuideData guideData = mCurrentGuideData;
			int currentStep = guideData.mCurrentStep;
			
			GuideStep guideStepTbl = guideData.mGuideStepList[currentStep];
			Transform targetWidgetTran = guideData.mWidgetTranList_click[currentStep];
            Transform targetWidgetTranShow = guideData.mWidgetTranList_show[currentStep];

            string str = Config.GetDictionary(guideStepTbl.textId)._CN;

			GuideForceType forceType = (GuideForceType)guideStepTbl.forceType;
			GuideDirection direction = (GuideDirection)guideStepTbl.direction;

			GuideTipsPanel guidePanel = panel as GuideTipsPanel;

            GameObject ui = targetWidgetTran.gameObject;
            if (targetWidgetTranShow != null)
            {
                ui = targetWidgetTranShow.gameObject;
            }
			guidePanel.BeginGuide(str, targetWidgetTran, ui, forceType, direction);
		}
	}
	
	// 关闭引导界面
	private void CloseGuideTipsPanel()
	{
		GuideTipsPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.GuideTips) as GuideTipsPanel;
		if (panel != null)
		{
			panel.Hide (true);
            // Clearing these static fields tells GuideTipsPanel that no step is current; when
            // there is no panel they are left unchanged.
            GuideTipsPanel.CurrentGuideData = null;         // 告诉引导面板，不知道该显示哪一步引导
            GuideTipsPanel.CurrentStepIndex = 0;
		}
	}
	
	/// <summary>
	/// 抓取控件，完备时会自动触发
	/// </summary>
	/// <returns></returns>
	private Transform FindWidgetTran(GuideStep stepTbl)
	{
		Transform targetWidgetTran = null;
		
		// Resolves widgetPath as a child path under the GameObject named UI Root; a null step or a
		// path that does not resolve gives null.
		if (stepTbl != null)
		{	
			GameObject uiRoot = GameObject.Find ("UI Root");
			targetWidgetTran = uiRoot.transform.Find(stepTbl.widgetPath);
		}
		
		return targetWidgetTran;
	}

    private Transform FindWidgetTranShow(GuideStep stepTbl)
    {
        Transform targetWidgetTran = null;

        // A null or empty widgetPathShow means there is no separate highlight object, so null is
        // returned.
        if (stepTbl != null && stepTbl.widgetPathShow != null && stepTbl.widgetPathShow.Length > 0)
        {
            GameObject uiRoot = GameObject.Find("UI Root");
            targetWidgetTran = uiRoot.transform.Find(stepTbl.widgetPathShow);
        }

        return targetWidgetTran;
    }

	/// <summary>
	/// 判断控件是否符合完备的标准，即控件存在，激活，并且控件背后至顶层，都是激活的
	/// <param name="widgetTran">控件.</param>
	/// </summary>
	private bool IsWidgetVisible(Transform widgetTran)
	{
		// A widget is ready only if it has an enabled BoxCollider and it and every ancestor are
		// activeSelf, with any UIPanel on them enabled. An enabled button under a parent whose
		// UIPanel is disabled therefore fails.
		bool ret = true;
		
		if (null == widgetTran)
		{
			return false;
		}
		
		// 检查自己要被点击的collider是否激活
		BoxCollider col = widgetTran.GetComponent<BoxCollider>();
		if (null == col || false == col.enabled)
		{
			return false;
		}
		
		Transform checkTran = widgetTran;
		// 检查从下往上，所有包括自己的节点，是否都已经激活
		while (checkTran != null)
		{
			UIPanel uiPanel = checkTran.GetComponent<UIPanel>();
			if (checkTran.gameObject.activeSelf == false
			    || (uiPanel != null && uiPanel.enabled == false))
			{
				ret = false;
				break;
			}
			
			checkTran = checkTran.parent;
		}
		
		return ret;
	}
	
	//-------------------------------------------------------------------------
	
	// 判断引导是否已经完成
	private bool IsGuideDone(int guideId)
	{
		if (DebugMode)
		{
			return false;
		}
		
		// Ids unknown to Config, or beyond the received history, count as not done.
		Guide guideTbl = Config.GetGuide(guideId);
		if (guideTbl == null)
		{
			return false;
		}
		
		// Completion is a bitset: guide 70 is bit 70 % 32 = 6 of mHistory[70 / 32 = 2], which is
		// mask 64.
		int index = guideId / 32;
		int bit = guideId % 32;
		
		if (index < 0 || index >= mHistory.Count)
		{
			return false;
		}
	
		// uint & int widens both operands to long, so a set bit 31 still gives a positive value.
		long value = mHistory[index] & (1 << bit);
		
		return (value > 0 ? true : false);
	}
	
	#region Editor
	
	public void ClearWaitingList()
	{

	}
	
	#endregion
}
