/*
 * Tracks quest missions in the UI and walks the player to the next mission NPC. MissionTracing
 * keeps the mission being traced in shared fields (mb, missionId, TracingState, mqt) and adds or
 * refreshes one tracker row per mission in QuestManager.MissionObjDic. Clicks and automatic
 * tracing both set those fields first and then run CheckMissionTracing, a chain of early-return
 * gates. If every gate passes, MissionTracingGoTo retries once per second until the player can
 * move, then pathfinds. ArriveCallBack later moves to the target or reports arrival.
 * MissionTracingItem is a tracker row that sends its clicks to MissionTracing through a delegate,
 * and MissionTrigger is a collider that shows mission item tips or updates the mission list when
 * the player enters it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DataTable;
using FXNetwork;
using SHJXCORE;
using UroborosEvent;using ValvaLor;
using selnero.message;
using SysType = ET_MISSIONTRI_SYSTYPE;

///
/// 任务追踪
///
public class MissionTracing : MonoBehaviour
{
    //当前任务
    private MissionBase mb;
    /// <summary>
    /// Mission last set by AutoMissionTracing or MissionTracingBtnClick; CheckInTracingWaitState
    /// and OnHandleTvClosed trace it again later.
    /// </summary>
    private int missionId = 0;
	/// <summary>
	/// Enum_taskState value of the traced mission; MissionTracingGoTo uses it to pick the receive,
	/// target or complete NPC.
	/// </summary>
	private int TracingState = 0;
    /// <summary>
    /// Quick-submit type passed to FindWay; automatic tracing resets it to 0, while clicks copy it
    /// from the row.
    /// </summary>
    private int mqt = 0;

    /// <summary>
    /// Written by ArriveCallBack only for the three handled states; for any other state the
    /// previous position is used again.
    /// </summary>
    private Vector3 targetPos = Vector3.zero;
    /// <summary>
    /// Set when a running skill cannot be broken, so tracing is parked; CheckInTracingWaitState
    /// clears it and resumes.
    /// </summary>
    private bool bInMissionTracingWaitState = false;
    /// <summary>
    /// True while MissionTracingGoTo is rescheduling itself; BreakAutoMissionTracing then leaves
    /// the pending retry in place unless forced.
    /// </summary>
    private bool bInCopySceneTracingWaitState = false;

    void Start()
    {
    }

    void OnEnable() 
    {
		if (null != SequenceManager.Instance)
        {
        }
    }
	
	void OnDisable() 
    {
		if (null != SequenceManager.Instance)
        {
        }
	}

    /// <summary>
    /// Cancels a pending MissionTracingGoTo retry so it does not fire for a destroyed tracker.
    /// </summary>
    void OnDestroy()
    {
        if(IsInvoking("MissionTracingGoTo"))
        {
            CancelInvoke("MissionTracingGoTo");
        }
    }

    /// <summary>
    /// Resumes tracing for the stored missionId; autoMissionTracing only acts if that mission is an
    /// accepted Trunk mission.
    /// </summary>
    void OnHandleTvClosed(int seqId)
    {
        autoMissionTracing(missionId);
    }

    /// <summary>
    /// Ensures a tracker row exists for the mission, names it by a sort key, pushes the display
    /// data into its MissionTracingItem, and can start automatic tracing. mb is left pointing at
    /// this mission.
    /// </summary>
    public void UpdateMissionTracingInfo(int id, int state, int targetNum, bool isAbleToAccept = true, bool isAutoMissionTracing = false, bool isShowMissionCountFloatTips = true)
    {
		try{
		    mb = Config.GetMissionBase(id);
		    int classIndex = 0;
		    // Non-trunk missions get a key that drops as state rises; for example, state 2 with
		    // sortIndex 5 gives 100000 - 20000 + 5 = 80005, and state 3 gives 70005. Trunk
		    // missions use sortIndex alone.
		    if (mb.taskClassify != (int)E_QUEST_CLASS.Trunk)
		    {
		        classIndex = 100000 - state * 10000 + mb.sortIndex;
		    }
		    else
		    {
		        classIndex = mb.sortIndex;
		    }
		
		    GameObject newItem = null;
		    // A row is created and registered only the first time an id appears; if AddMissionItem
		    // returns null, nothing is stored and the refresh below is skipped.
		    if (!QuestManager.Instance.MissionObjDic.ContainsKey(id))
		    {
		        newItem=MainSubCtrl.Instance.AddMissionItem();
                if (null != newItem)
                {
                    newItem.name = classIndex.ToString();
                    QuestManager.Instance.MissionObjDic.Add(id, newItem);
                }
		    }
		
		    // Runs for both new and existing rows, so the name is refreshed each time the state
		    // changes.
		    if (QuestManager.Instance.MissionObjDic.ContainsKey(id))
		    {
		        newItem = QuestManager.Instance.MissionObjDic[id];
                if (null != newItem)
                {
                    newItem.name = classIndex.ToString();
                    MissionTracingItem missionCallBack = newItem.GetComponent<MissionTracingItem>();
                    if (null != missionCallBack)
                    {
                        missionCallBack.SetTracingInfo(targetNum, id, state, isAbleToAccept, isShowMissionCountFloatTips);
                    }
		
		            // Automatic tracing needs all three: the mission can be accepted, the caller
		            // asked for it, and the global auto flag is on.
		            if (isAbleToAccept && isAutoMissionTracing && QuestManager.Instance.IsAutoMissionTracingFlag)
		            {
		                AutoMissionTracing(id, state);
		            }
                }

		    }
		}
		catch(UnityException e)
		{
			// Only UnityException is caught here; other exception types pass to the caller.
			LogManager.Log("MissionTracing,UpdateMissionTracingInfo Error: " + e.StackTrace, LogType.Error);
		}
    }

    /// <summary>
    /// Destroys the mission's row and removes its dictionary entry; an entry whose stored object is
    /// null is left in the dictionary.
    /// </summary>
    public void DeleteMissionTracingItem(int id)
    {
        mb = Config.GetMissionBase(id);
        if (QuestManager.Instance.MissionObjDic.ContainsKey(id))
        {
            GameObject newItem = QuestManager.Instance.MissionObjDic[id];
            if (null != newItem)
            {
                NGUITools.Destroy(newItem.gameObject);
                QuestManager.Instance.MissionObjDic.Remove(id);
            }
        }
    }
    /// <summary>
    /// Returns true when tracing was parked behind a skill. The flag is cleared first, and the
    /// retry passes bCheckSkill false, so it cannot park itself again.
    /// </summary>
    public bool CheckInTracingWaitState()
    {
        if (bInMissionTracingWaitState)
        {
            bInMissionTracingWaitState = false;
            AutoMissionTracing(missionId, TracingState, false);
            return true;
        }
        return false;
    }

    private void autoMissionTracing(int mId)
    {
		// Scans the first 10 accepted-mission slots; each valid slot holding this id with a Trunk
		// mission starts tracing with that slot's state.
		for (int i = 0; i < 10; ++i)
		{
		    if (!QuestManager.Instance.AcceptMissionList[i].m_bVaild)
		    {
                continue;
		    }
		    if(QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskId != mId)
		    {
		    	continue;
		    }
		
		    MissionBase mb = Config.GetMissionBase(mId);
		    if (null == mb)
		    {
		        continue;
		    }
			
		    if (mb.taskClassify != (int)E_QUEST_CLASS.Trunk)
		    {
		   		continue;
		    }
		    AutoMissionTracing(mId, QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskState);
		}
    }

    /// <summary>
    /// 任务追踪寻路
    /// </summary>
    public void AutoMissionTracing(int mId, int mState, bool bCheckSkill = true)
    {
        // The current mission is stored in QuestManager before the lookup, so it is set even when
        // the table has no row for mId.
        QuestManager.Instance.SetCurrentMissionInfo(mId, mState);
		
        mb = Config.GetMissionBase(mId);
        if (null != mb)
        {
            missionId = mId;
			TracingState = mState;
            // Automatic tracing always walks with quick-submit type 0, whatever a previous click
            // set.
            mqt = 0;
            CheckMissionTracing(true, bCheckSkill);
        }
    }

    public void BreakAutoMissionTracing(bool force = false)
    {
        // While MissionTracingGoTo is waiting for a copy scene, its retry survives unless force is
        // true.
        if (!bInCopySceneTracingWaitState || force)
        {
            CancelInvoke("MissionTracingGoTo");
        }
    }

    /// <summary>
    /// Entry point for tracker row clicks; its signature matches MissionTracingItem.ClickHandle.
    /// </summary>
    public void MissionTracingBtnClick(int mId, int mState, int mqt)
    {
        //在监狱里，不进行任何相关任务自动寻路操作
        if (GameUtility.IsInPrisonScene())
        {
            
            // Inside a prison scene only a tip is shown, and no tracing state is touched.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9712)._CN, Color.red);
            return;
        }

        // Stores the click's values in the shared fields so later retries through missionId and
        // TracingState use this mission.
        missionId = mId;
        TracingState = mState;
        this.mqt = mqt;
        TracingBtnClick(mId, mState, mqt);
    }

    /// <summary>
    /// Marks the mission as current and runs the gate chain as a manual click: not automatic, with
    /// the skill check, with the click-only scene restrictions.
    /// </summary>
    private void TracingBtnClick(int mId, int mState, int mqt)
    {
        mb = Config.GetMissionBase(mId);
        if (null != mb)
        {
            QuestManager.Instance.SetCurrentMissionInfo(mId, mState);
            TracingState = mState;
            this.mqt = mqt;
            CheckMissionTracing(false, true, true);
        }
    }

    /// <summary>
    /// Ordered gates over the shared mb and TracingState, so callers must set both first. Each gate
    /// either handles the mission in place (tip, panel, direct arrival) and returns, or falls
    /// through. Reaching the end clears the player's target, stops actions, resets the auto-skill
    /// cooldown to 3 seconds, may stop the main panel auto mode, and starts MissionTracingGoTo.
    /// </summary>
    private void CheckMissionTracing(bool bAutoMissiontracing = true, bool bCheckSkill = true,bool bClickTracingBtn = false)
    {
        try
        {
			// With no player controller, nothing can be traced.
			if(null == PersonControl.Instance)
				return;
				
            // Below the mission's level limit, only a tip is shown.
            if (PersonControl.Instance.level < mb.lvLimit)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9707)._CN, Color.green);
                return;
            }
			
			// While this panel is open, tracing does nothing.
			PanelBase openNewfuncPanel = UIControl.GetPanel(Panels.OpenNewFuctionPanel);
			if(null != openNewfuncPanel)
			{
				return;
			}
			
            // The switch runs for every class except Trunk and Easter, and for any mission in
            // MS_CONTINUE. For example, a Trunk story copy in progress enters it, but a Trunk
            // mission not yet accepted skips it.
            if ( ( mb.taskClassify != (int)E_QUEST_CLASS.Trunk && mb.taskClassify != (int)E_QUEST_CLASS.Easter) || TracingState == (int)Enum_taskState.MS_CONTINUE)
            {
                switch ((E_QUEST_TYPE)mb.taskType)
                {
                    //7	进入剧情副本
                    case E_QUEST_TYPE.QUEST_TYPE_STORY_COPY:		
						
                    //9	从主城进入帮派副本 加入战斗	127
                    case E_QUEST_TYPE.QUEST_TYPE_DAILY_COPY_JOIN:	
						
                    //10参加日常副本并且成功
                    case E_QUEST_TYPE.QUEST_TYPE_DAILY_COPY_SUCCESS:	
						
                    //13元神		
                    case E_QUEST_TYPE.QUEST_TYPE_SOUL:		
						
                    //15法宝		
                    case E_QUEST_TYPE.QUEST_TYPE_FABAO:
						
                    //16坐骑		
                    case E_QUEST_TYPE.QUEST_TYPE_RIDE:			
						
                    //17宝石		
                    case E_QUEST_TYPE.QUEST_TYPE_GEM:	
						
                    //18强化		
                    case E_QUEST_TYPE.QUEST_TYPE_EQUIP_STRENGTH:	
						
                    //19星级		
                    case E_QUEST_TYPE.QUEST_TYPE_EQUIP_STAR:		
						
                    //20战局挑战
                    case E_QUEST_TYPE.QUEST_TYPE_PK_CHALLENGE:
						
                    //21日常
                    case E_QUEST_TYPE.QUEST_TYPE_DAILY:			//拳圣殿
						
                    //22四门之谜
                    case E_QUEST_TYPE.QUEST_TYPE_SMZT:			//蓬莱之伤
                        // Trunk can only reach here through the MS_CONTINUE branch; inside an
                        // activity scene such missions are left alone.
                        if ((mb.taskClassify == (int)E_QUEST_CLASS.Trunk) && GameUtility.IsActivityTypeScene())
                        {
                            return;
                        }
                        // These types are not walked to: the target is set and arrival is handled
                        // at once, without moving.
                        QuestManager.Instance.SetupMissionTarget(mb.taskTarget);
                        QuestManager.Instance.ArriveAtTargetHandle(false);

						return;
						
                    // The cases below short-circuit only while in progress; in other states they
                    // fall through to the general path.
                    case E_QUEST_TYPE.QUEST_TYPE_JDQX_COPY:		//24除暴副本
                        if (TracingState == (int)Enum_taskState.MS_CONTINUE)
                        {
                            QuestManager.Instance.SetupMissionTarget(mb.taskTarget);
                            QuestManager.Instance.ArriveAtTargetHandle(false);
                            return;
                        }
                        break;
                    case E_QUEST_TYPE.QUEST_TYPE_CHAODU:
                        if (TracingState == (int)Enum_taskState.MS_CONTINUE)
                        {
                            ChaoDuYouHunManager.Instance.GoToEntranceNpc();
                            return;
                        }
                        break;
                    case E_QUEST_TYPE.QUEST_TYPE_JOIN_GANG:
                        if(TracingState == (int)Enum_taskState.MS_CONTINUE)
                        {
                            QuestManager.Instance.SetupMissionTarget(mb.taskTarget);
                            QuestManager.Instance.ArriveAtTargetHandle(false);
                            return;
                        }
                        break;
						
                    default:
                        break;
                }
            }

			// A completed Branch or Daily mission clears the target and is handled as arrived at
			// once, instead of walking to completeNpc.
			if(mb.taskClassify == (int)E_QUEST_CLASS.Branch && TracingState == (int)Enum_taskState.MS_COMPLETE)
			{
	            QuestManager.Instance.SetupMissionTarget(0);
                QuestManager.Instance.ArriveAtTargetHandle(false);
                return;
			}
			if(mb.taskClassify == (int)E_QUEST_CLASS.Daily && TracingState == (int)Enum_taskState.MS_COMPLETE)
			{
	            QuestManager.Instance.SetupMissionTarget(0);
                QuestManager.Instance.ArriveAtTargetHandle(false);
                return;
			}
			
            // On a manual click inside an activity scene, these four task types are refused, with
            // a different tip in the gang home scene.
            if(bClickTracingBtn)
            {
                if(GameUtility.IsActivityTypeScene())
                {
                    if ((mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_SOUL)//一元化任务不允许在特殊场景自动寻路完成 元神
                        || (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_FABAO)//一元化任务不允许在特殊场景自动寻路完成 法宝
                        || (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_RIDE) //一元化任务不允许在特殊场景自动寻路完成 坐骑
                        || (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_DAILY_COPY_SUCCESS_TONGQUEDAI))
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
                }
            }

            // If the player is casting (Skill > 0), the skill is broken when allowed; otherwise
            // the request is parked for CheckInTracingWaitState.
            if (bCheckSkill)
            {
                if (null != PersonControl.Instance.dummyPlayer)
                {
                    if (PersonControl.Instance.dummyPlayer.Skill > 0)
                    {
                        if (HeroSkillManager.Instance.CanBreakSkill())
                        {
                            PersonControl.Instance.BreakSkill();
                        }
                        else
                        {
                            bInMissionTracingWaitState = true;
                            return;
                        }
                    }
				}
			}
			// An EXP mission in progress opens the examination panel instead of walking.
			if( TracingState == (int)Enum_taskState.MS_CONTINUE && (E_QUEST_TYPE)mb.taskType == E_QUEST_TYPE.QUEST_TYPE_EXP)
			{
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenExaminationPanel(ExaminationTool.CateCoryType.exp);
				return;
			}
			// Grow-up plan missions in progress stop here and nothing happens.
			if( mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_GROW_UP_PLAN && TracingState == (int)Enum_taskState.MS_CONTINUE)
			{
				return;
			}
			
            // 帮派晚会追踪
            if (mb.taskClassify == (int)E_QUEST_CLASS.GangCircle)
            {
                // Only a negative remaining count stops here; zero passes.
                if(GangManager.Instance.GangSenceActivityRemainTimes < 0)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6675)._CN, Color.red);
                    return;
                }

                // In the gang home, an in-progress mission with isEnemy(0) false walks to 4306,
                // and a completed one with isEnemy(0) true walks to 4307; other combinations fall
                // through.
                if(GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
                {
                    if (TracingState == (int)Enum_taskState.MS_CONTINUE)
                    {
                        if (!PersonControl.Instance.isEnemy(0))
                        {
                            int mid = 4306;
                            MinPathFinding.Instance.FindWay(mid);
                            return;
                        }
                    }
                    else if (TracingState == (int)Enum_taskState.MS_COMPLETE)
                    {
                        if (PersonControl.Instance.isEnemy(0))
                        {
                            int mid = 4307;
                            MinPathFinding.Instance.FindWay(mid);
                            return;
                        }
                    }
                }
                else
                {
                    // Outside the gang home, GangCircle missions are refused with a tip.
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7095)._CN, Color.red);
                    return;
                }
            }

            //在非主线剧情副本场景下的任务，如果变为手动寻路，提示玩家只能在主线剧情场景中寻路
            if(GameUtility.IsActivityTypeScene() && !bAutoMissiontracing)
            {
                // Manual tracing in activity scenes is refused, except for GangCircle missions in
                // the gang home, which pass without a tip.
                bool bNoTip = false;
                if(mb.taskClassify == (int)E_QUEST_CLASS.GangCircle)//帮派本不提示，紫色任务不做任何操作
                {
                    if(GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
                    {
                        bNoTip = true;
                    }
                }
                if(!bNoTip)
                {
                    if(GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7090)._CN, Color.red);
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, Color.red);
                    }
                    return;
                }
            }
            // A join-gang mission that reaches here is not walked to; its in-progress state was
            // handled in the switch.
            if(mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JOIN_GANG)
            {
                return;
            }
            // Clears the current target and actions before pathfinding so they do not compete with
            // the walk.
            PersonControl.Instance.TargetObject = null;
            PersonControl.Instance.StopAllAction();
            AIAutoUseSkillControler.ResetAutoSkillCd(3.0f);
            int copyType = CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId;
            MainPanel mainPanel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
            if(null != mainPanel)
            {
                // The main panel's auto mode is stopped in normal scenes and in activity scenes
                // other than the story activity copy.
                if( SceneManager.Instance.CurCreateSceneType == CreateSceneType.NormalScene ||
                    (GameUtility.IsActivityTypeScene() && copyType != (int)E_COPY_SCENE_TYPE.COPY_STORY_ACTIVITY))
                {
                    mainPanel.StopAutoStatus();
                }
            }
            MissionTracingGoTo();
			
        }
		catch(UnityException e)
		{
			LogManager.Log("MissionTracing,CheckMissionTracing Error: " + e.StackTrace, LogType.Error);
		}
	}
	
    /// <summary>
    /// Waits until walking is possible, then pathfinds to the NPC for TracingState. While the
    /// player cannot run, is in an activity scene other than the gang home, or a scene is loading,
    /// it schedules itself again in 1 second and sets the copy-scene wait flag.
    /// </summary>
    private void MissionTracingGoTo()
    {
        if (!PersonControl.Instance.CanRun()
            || (GameUtility.IsActivityTypeScene() && !CopySceneManager.Instance.IsGangHomeScene()) 
            || SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOADING)
        {
            Invoke("MissionTracingGoTo", 1.0f);
            bInCopySceneTracingWaitState = true;
            return;
        }

        bInCopySceneTracingWaitState = false;
        // Each blocked call schedules another invoke, and repeated CheckMissionTracing calls can
        // add more, so leftovers are cancelled here to avoid a second pathfind.
        if (IsInvoking("MissionTracingGoTo"))
        {
            CancelInvoke("MissionTracingGoTo");
        }

        if (null != mb)
        {
			// Not accepted walks to receiveNPC, in progress to taskTarget, complete to
			// completeNpc; a committed mission goes nowhere.
			switch(TracingState)
			{
				case (int)Enum_taskState.MS_NOTACCEPT:
	                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, 
                        DConfig.GetNpcMap(mb.receiveNPC), PathFindingType.Mission, mqt);
					break;
					
				case (int)Enum_taskState.MS_CONTINUE:
	                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, 
                        DConfig.GetNpcMap(mb.taskTarget), PathFindingType.Mission, mqt);
					break;
				
				case (int)Enum_taskState.MS_COMPLETE:
	                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, 
                        DConfig.GetNpcMap(mb.completeNpc), PathFindingType.Mission, mqt);
					break;
				
				case (int)Enum_taskState.MS_COMMITED:
				default:
					break;
			}
        }
    }



    /// <summary>
    /// 玩家走到任务目标点，回调自动寻路系统
    /// </summary>
    public void ArriveCallBack(bool isInstantArriveAtTarget)
    {
        int npcId = 0;
        string strState = string.Empty;
        MissionBase mi = Config.GetMissionBase(QuestManager.Instance.CurrentMissionId);
        if (null != mi)
        {
            switch(QuestManager.Instance.CurrentMissionState)
            {
                case (int)Enum_taskState.MS_NOTACCEPT:
                    strState = "未接取 获取接任务NPC";
                    npcId = mi.receiveNPC;
                    targetPos = DConfig.GetNpcPos(mi.receiveNPC);
                    QuestManager.Instance.SetupMissionTarget(mi.receiveNPC);
                    break;

                case (int)Enum_taskState.MS_CONTINUE:
                    strState = "进行中 获取任务目标ID";
                    npcId = mi.taskTarget;

                    targetPos = DConfig.GetNpcPos(mi.taskTarget);

                    // A zero position means the NPC position lookup found nothing, so it is logged
                    // as a missing resource.
                    if (targetPos == Vector3.zero)
                    {
                        string strLog =
                            string.Format(
                                "<color=#00EEEE>资源未找到</color>: 未找到ID为<color=#FFFF00> {0} </color>的值",
                                mi.taskTarget);
                        LogManager.Log(strLog, LogType.Error);
                    }
                    QuestManager.Instance.SetupMissionTarget(mi.taskTarget);
                    break;

                case (int)Enum_taskState.MS_COMPLETE:
                    strState = "已完成 获取交任务NPC";
                    npcId = mi.completeNpc;

                    targetPos = DConfig.GetNpcPos(mi.completeNpc);
                    QuestManager.Instance.SetupMissionTarget(mi.completeNpc);
                    break;

                case (int)Enum_taskState.MS_COMMITED:
                default:
                    break;
            }
            // Debug trace of id, state label, target id and position.
            Debug.Log(string.Format("[任务寻路]ID : {3}, 状态 ： {0}, 目标ID : {1}, 位置 : {2}.", strState, npcId.ToString(),
                targetPos.ToString(), QuestManager.Instance.CurrentMissionId));
        }


        // Compares positions in 2D; away from the target the player runs there, otherwise arrival
        // is handled at once with true.
        if (!Utility.IsSamePosition2D(targetPos, PersonControl.Instance.GetPosition()))
        {
            PersonControl.Instance.MoveTo(targetPos, GameDefines.RunType.Mission);
        }
        else
        {
            QuestManager.Instance.ArriveAtTargetHandle(true);
        }
    }
}

///
/// 任务追踪栏的主任务item
///
public class MissionTracingItem : MonoBehaviour
{
    /// <summary>
    /// Child paths resolved once in Awake; a missing child leaves its field null.
    /// </summary>
    private const string mMissionTitle = "NameLabel";      //任务title
    private const string mTaskTracking = "TrackingLabel";  //寻路
    private const string mMissionBtn = "Btn";      //任务提交按钮
    private const string mHightLightSprite = "Btn/HightLight";   //已完成背景

    /// <summary>
    /// Matches MissionTracing.MissionTracingBtnClick, which Start subscribes.
    /// </summary>
    public delegate void ClickHandle(int mId, int mState, int mqt);     //按钮点击事件

    private ClickHandle mClickHandle;
    private UILabel missionTitle;                            //任务标题
    private UILabel taskTracking;                             //寻路
    private UIButton missionBtn;                       //任务按钮
    private UISprite hightLightSpr;                        //已完成背景
    private int missionId;                             //任务id
    private int missionState;                          //任务状态
    private int mqt;                            //任务快捷提交
    /// <summary>
    /// Indexed directly by mb.taskClassify, so it covers class values 0 to 10; each entry is a
    /// dictionary id for the class tag shown in the title, and several classes share one.
    /// </summary>
    private int[] MissionClassifyArr = new int[11] {            //任务类型对应的文字
       0, 9701, 9702, 9703, 9705, 9714, 9705, 9704, 9714, 9705, 9714
    };
    /// <summary>
    /// Indexed by taskClassify like MissionClassifyArr and put in front of the title.
    /// </summary>
    private string[] MissionColorArr = new string[11]        //任务类型对应的文字颜色
    {
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty,
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty
    };

    /// <summary>
    /// NGUI color tag for completed missions; SetTracingInfo closes it with "[-]".
    /// </summary>
    private string LabelColor = "[7FFF00]";

    /// <summary>
    /// Last target count passed to SetTracingInfo, returned by GetCurrentTargetNum.
    /// </summary>
    int currentTargetNum = 0;
    /// <summary>
    /// Reused text buffer created in Awake; SetTracingInfo must run after Awake and resets Length
    /// to 0 before each build.
    /// </summary>
    System.Text.StringBuilder sb;


    /// <summary>
    /// Caches child widgets and hooks the button; it runs before any SetTracingInfo call from
    /// MissionTracing.
    /// </summary>
    void Awake()
    {
		try{
		    if (null != transform.FindChild(mMissionTitle))
		    {
		        missionTitle = transform.FindChild(mMissionTitle).GetComponent<UILabel>();
		    }
		
		    if (null != transform.FindChild(mTaskTracking))
		    {
		        taskTracking = transform.FindChild(mTaskTracking).GetComponent<UILabel>();
		    }
		    if (null != transform.FindChild(mHightLightSprite))
		    {
		        hightLightSpr = transform.FindChild(mHightLightSprite).GetComponent<UISprite>();
		    }
		
		    if (null != transform.FindChild(mMissionBtn))
		    {
		        missionBtn = transform.FindChild(mMissionBtn).GetComponent<UIButton>();
		        // Only the current-tracing handler is hooked to the button.
		        UIEventListener.Get(missionBtn.gameObject).onClick = CurrentTracingBtnClick;
		    }
		    mqt = 0;
			sb = new System.Text.StringBuilder();
		}
		catch(UnityException e)
		{
			LogManager.Log("MissionTracingItem,Awake Error: " + e.StackTrace, LogType.Error);
		}
    }
	
	void OnEnable()
	{
        // The row is listed in QuestManager only while enabled; OnDisable removes it.
        QuestManager.Instance.MissionItemList.Add(this);
	}
	
	void OnDisable()
	{
        QuestManager.Instance.MissionItemList.Remove(this);
	}
	
    /// <summary>
    /// Wires clicks to the tracker found on the main panel; until then mClickHandle has no
    /// subscriber.
    /// </summary>
    void Start()
    {
        try
        {
            if (null != MainPanel.GetMissionTracing())
            {
                mClickHandle += MainPanel.GetMissionTracing().MissionTracingBtnClick;
            }
        }
		catch(UnityException e)
		{
			LogManager.Log("MissionTracingItem, Start Error: " + e.StackTrace, LogType.Error);
		}
    }
    /// <summary>
    /// Stores id, state and count, then builds the title and tracking labels. The highlight and a
    /// color tag are shown only when the mission is complete.
    /// </summary>
    public void SetTracingInfo(int targetNum, int mId, int mState, bool isAbleToAccept, bool isShowMissionCountFloatTips)
    {
		try
		{
            sb.Length = 0;
		    missionId = mId;
		    missionState = mState;
		    currentTargetNum = targetNum;
		
		    MissionBase mb = Config.GetMissionBase(missionId);
		    if (null == mb)
		        return;

		    string strColor = string.Empty;
		    string strColorEnd = string.Empty;
		    if(mState == (int)Enum_taskState.MS_COMPLETE)
		    {
		        strColor = LabelColor;
		        strColorEnd = "[-]";
                NGUITools.SetActive(hightLightSpr.gameObject, true);
		    }
		    else
		    {
                NGUITools.SetActive(hightLightSpr.gameObject, false);
		    }

            // Title is: class color, "【class name】", mission name, then "[-]".
            sb.Append(MissionColorArr[mb.taskClassify]).Append("【" + Config.GetDictionary(MissionClassifyArr[mb.taskClassify])._CN + "】");
            sb.Append(mb.taskName).Append("[-]");
            missionTitle.text = sb.ToString();

            // A mission that cannot be accepted shows the level requirement formatted with lvLimit
            // and skips the tracking text.
            if (!isAbleToAccept)
            {
                taskTracking.text = string.Format(Config.GetDictionary(9711)._CN, mb.lvLimit);
                return;
            }
		    sb.Length = 0;
            // Tracking text comes from QuestTool and is wrapped in the completed-state color when
            // it applies.
            sb.Append(strColor).Append(QuestTool.GetTracingStrInfo(mb, missionState, targetNum, isShowMissionCountFloatTips)).Append(strColorEnd);
		    taskTracking.text = sb.ToString();
		
		}
		catch(UnityException e)
		{
			LogManager.Log("MissionTracingItem,SetTracingInfo Error: " + e.StackTrace, LogType.Error);
		}
    }




    /// <summary>
    /// 点击当前任务栏 目标追踪按钮
    /// </summary>
    /// <param name="button">The button.</param>
    public void CurrentTracingBtnClick(GameObject button)
    {
        // Updates the auto-tracing flag before forwarding, then sends quick type None.
        SetTracingFlag();
        mqt = (int)E_QUEST_MOUNT_TYPE.None;
        mClickHandle(missionId, missionState, mqt);
    }
    /// <summary>
    /// 免费提交按钮
    /// </summary>
    /// <param name="button">The button.</param>
    private void FreeTracingBtnClick(GameObject button)
    {
        // Same as the plain click, but the quick type comes from QuestTool for the free option at
        // this state.
        SetTracingFlag();
        mqt = QuestTool.GetFreeMissionQuickType(missionState);
        mClickHandle(missionId, missionState, mqt);
    }
    /// <summary>
    /// 付费提交按钮
    /// </summary>
    /// <param name="button">The button.</param>
    private void PayTracingBtnClick(GameObject button)
    {
        // Same as the plain click, but with QuestTool's pay quick type.
        SetTracingFlag();
        mqt = QuestTool.GetPayMissionQuickType(missionState);
        mClickHandle(missionId, missionState, mqt);
    }

    private void SetTracingFlag()
    {
        // A Trunk click turns the global auto-tracing flag on; a Branch click that is not complete
        // breaks auto tracing; other classes leave both unchanged.
        MissionBase mb = Config.GetMissionBase(missionId);
        if (null == mb)
            return;

        if (mb.taskClassify == (int)E_QUEST_CLASS.Trunk)
        {
            QuestManager.Instance.IsAutoMissionTracingFlag = true;
        }
        else if (mb.taskClassify == (int)E_QUEST_CLASS.Branch && missionState != (int)Enum_taskState.MS_COMPLETE)
        {
            QuestManager.Instance.BreakAutoMissionTracing();
        }
    }

    public E_QUEST_CLASS GetMissionType()
    {
        // Returns InValid when the mission has no table row.
        MissionBase mb = Config.GetMissionBase(missionId);
        if(null == mb)
            return E_QUEST_CLASS.InValid;
        try
        {
            return (E_QUEST_CLASS)mb.taskClassify;
        }
        catch (System.Exception)
        {
            return E_QUEST_CLASS.InValid;
        }
    }

	public int GetCurrentTargetNum()
    {
        return currentTargetNum;
    }

    public void DoCurrentMission()
    {
        // Forwards like a plain click, but without SetTracingFlag, so the auto-tracing flag is
        // unchanged.
        mqt = (int)E_QUEST_MOUNT_TYPE.None;
        mClickHandle(missionId, missionState, mqt);
    }
}

///
/// 任务触发器
///
public class MissionTrigger : MonoBehaviour
{
    /// <summary>
    /// Compared against a squared distance, so the player must move more than about 0.22 units.
    /// </summary>
    static float minMoveDistance = 0.05f;

	/// <summary>
	/// True from TriggerEnter until TriggerExit; it gates the enter event and the movement check.
	/// </summary>
	private bool bInTrigger = false;
    private int itemId;         // 如果为0，所有生存，例如护送
    private int missionId = 0;
    /// <summary>
    /// SysType value from Init; only PROTECT and QUOTE use the movement poll.
    /// </summary>
    private int missionType;
    /// <summary>
    /// Stays null for QUOTE triggers, which have no mission row.
    /// </summary>
    private MissionBase mission_tbl;
    /// <summary>
    /// Set by OnMissionUpdate; after that, tips are no longer shown on enter.
    /// </summary>
    private bool bInMissionDone = false;
	public GameObject  effectObj;

    /// <summary>
    /// Player position recorded while a mission tip is open; the poll measures movement from it.
    /// </summary>
    private Vector3 lastPlayerPosition;

    // Properties
    public bool IsPlayerInTrigger
    {
        get
        {
            return bInTrigger;
        }
    }

    public int MissionId
    {
        get
        {
            return missionId;
        }
    }

    /// <param name="itemID">活动中的跑商掉落道具ID/护送任务的目标ID，非这两种情况itemID==0</param>
    public void Init(int missionID, int missionTyp, int itemID)
    {
        // set id
        missionId = missionID;
        missionType = missionTyp;
        // QUOTE triggers skip the mission table, so mission_tbl stays null for them.
        if (missionTyp != (int)SysType.QUOTE)
        {
            mission_tbl = Config.GetMissionBase(missionID);
        }

        itemId = itemID;
        // With no item given, the first id in the mission's drop_item list is used.
        if (itemID == 0 && null != mission_tbl)
        {
            // 注：该道具为任务的目标掉落道具
            int[] itemIds = DConfig.GetIntArray(mission_tbl.drop_item);
            itemId = itemIds[0];
        }

        // Scales the trigger: PROTECT doubles it, QUOTE enlarges it a hundredfold, and others use
        // unit scale.
        switch (missionTyp)
        {
            case (int)SysType.PROTECT:
                transform.localScale = Vector3.one * 2.0f;
                break;

            case (int)SysType.QUOTE:
                transform.localScale = Vector3.one * 100.0f;
                break;

            default:
                transform.localScale = Vector3.one;
                break;
        }

        bInTrigger = false;

        // Starts the movement poll at once and repeats it every 0.5 seconds.
        InvokeRepeating("CheckPlayerMove", 0f, 0.5f);
    }

    // 对象不在场景中会由于相对距离不变而不会触发Trigger，导致跑商道具不能消失，因此补充该功能
    private void CheckPlayerMove()
    {
        // For PROTECT and QUOTE only: while a tip is open, the player position is recorded; once
        // it closes, a player still inside who moved past the threshold runs TriggerEnter again.
        // For example, recorded (0,0,0) and now (0.3,0,0) gives 0.09 > 0.05.
        switch (missionType)
        {
            case (int)SysType.PROTECT:
            case (int)SysType.QUOTE:
                if (null == BagTipsManager.Instance.missionCellTipsObj)
                {
                    if (bInTrigger)
                    {
                        Vector3 playerPos = PersonControl.Instance.GetPosition();

                        float distance = (lastPlayerPosition - playerPos).sqrMagnitude;

                        if (distance > minMoveDistance)
                        {
                            TriggerEnter();
                        }
                    }
                }
                else
                {
                    lastPlayerPosition = PersonControl.Instance.GetPosition();
                }
                break;

            default:
                break;
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        // Only the player's own object counts.
        if (collider.gameObject == PersonControl.Instance.gameObject)
        {
            TriggerEnter();
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        // Also checks that the player controller exists.
        if (null != PersonControl.Instance && collider.gameObject == PersonControl.Instance.gameObject)
        {
			TriggerExit();
        }
    }

    /// <summary>
    /// The enter event is pushed only when moving from outside to inside, so repeated calls from
    /// the poll do not push it again.
    /// </summary>
    private void TriggerEnter()
    {
		try{
            if (!bInTrigger)
            {
                //发送事件-进入掉落道具触发器
                IEvent trigger = EventFactory.Instance.CreateEventEnterMissionTrigger(missionId);
                EventSystem.Instance.PushEvent(trigger);
            }
            bInTrigger = true;

            if (null != mission_tbl)
            {
                // Protect-drop missions show the tip with false and cancel a pending update; other
                // item missions show it only if no update is pending and none has completed.
                if (itemId > 0)
                {
                    //护送类型的任务来刷新任务节点
                    if (mission_tbl.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_DROPITEMS_PROTECT)
                    {
                        BagTipsManager.Instance.OnMissionCellShow(missionId, itemId, mission_tbl.taskType, false);
                        CancelInvoke("SendMissionUpdate");
                    }
                    else if (!IsInvoking("SendMissionUpdate") && !bInMissionDone)
                    {
                        BagTipsManager.Instance.OnMissionCellShow(missionId, itemId, mission_tbl.taskType, true);
                    }
                }
                else
                {
                    //非掉落道具来刷新任务
                    QuestManager.Instance.UpdateMissionList(missionId, (int)Enum_taskState.MS_CONTINUE);
                }
            }
            else if (itemId > 0 && !IsInvoking("SendMissionUpdate") && !bInMissionDone &&
                            ItemHelper.GetItemCount(itemId, true) > 0)
            {
                BagTipsManager.Instance.OnMissionCellShow(missionId, itemId, (int)SysType.QUOTE, true);
            }
		}
		catch(UnityException e)
		{
			LogManager.Log("MissionTirgger,TriggerEnter Error: " + e.StackTrace, LogType.Error);
		}
    }
    private void TriggerExit()
    {
		try{
            // Clears the inside flag and removes the item's tip when there is an item.
            bInTrigger = false;
            if (itemId > 0)
                BagTipsManager.Instance.OnMissionCellDelete(itemId);
	    }
		catch(UnityException e)
		{
			LogManager.Log("MissionTirgger,TriggerExit Error: " + e.StackTrace, LogType.Error);
		}
    }

    /// <summary>
    /// True only if the player is inside, the item matches, and a valid accepted slot holds this
    /// mission either in progress or of PROTECT type.
    /// </summary>
    public bool CheckIfPlayeInTrigger(int itemId)
    {
        if (!bInTrigger)
            return false;

        if (this.itemId != itemId)
            return false;

        for (int j = 0; j < 10; j++)
        {
            QuestContainer s = QuestManager.Instance.AcceptMissionList[j];

            if (!s.m_bVaild)
                continue;

            if (s.m_pInfo.TaskId == missionId)
            {
                //护送任务在第一阶段就触发护送任务
                if (s.m_pInfo.TaskState == (int)Enum_taskState.MS_CONTINUE || mission_tbl.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_PROTECT)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Marks the mission done and sends the update after 0.5 seconds; TriggerEnter checks
    /// IsInvoking during that window.
    /// </summary>
    public void OnMissionUpdate()
    {
        bInMissionDone = true;
        Invoke("SendMissionUpdate", 0.5f);
    }

    private void SendMissionUpdate()
    {
        // Reports progress, then destroys the effect object.
        QuestManager.Instance.UpdateMissionList(missionId, (int)Enum_taskState.MS_CONTINUE);

        Destroy(effectObj);
    }

    private void OnDestroy()
    {
        // Removes this trigger's item tip when the trigger is destroyed.
        BagTipsManager.Instance.OnMissionCellDelete(itemId);
    }
}
