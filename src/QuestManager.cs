/*
 * Keeps the client's view of the player's quests and drives the quest tracker, NPC head flags,
 * exploration triggers and quest requests to the game server. Init must run first: it builds the
 * ten QuestContainer slots in AcceptMissionList, reads the daily reward ratios and groups the
 * mission table by receiving NPC, and only then can InitAcceptMissionList or Reset clear the
 * slots. Server updates come in through ChangeMissionState, which sends accept, commit, progress
 * and give-up events to handlers that edit the slots and refresh the tracker. The refresh then
 * feeds the daily, weekly and mission list panels. When the player reaches a target,
 * ArriveAtTargetHandle and HandleDoingMission read the shared CurrentMissionId,
 * CurrentMissionState and MissionTargetId to choose a talk, panel or copy-scene prompt. Outgoing
 * requests all go through NetManager, and several of them turn a mission id into the TaskIndex
 * held in its slot.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using ValvaLor;
using selnero;
using selnero.message;
using SHJX_CORE;

/// <summary>
/// Reached as SHJXCORE.Singleton&lt;QuestManager&gt;.Instance, which several methods here also use
/// on themselves. All quest state is held in the fields of that one instance.
/// </summary>
public class QuestManager : SHJXCORE.Singleton<QuestManager>
{
	/// <summary>
	/// Sets the size of AcceptMissionList and bounds every slot scan. Several checks also compare
	/// taskClassify against this same value, so changing it alters those class tests as well.
	/// </summary>
	public const int Max_CanAccept_Mission_Num = 10;
    public static int TASK_DATA_INDEX_CURNUM;

	/// <summary>
	/// False until InitAcceptMissionList has cleared the slots. Reset sets it back to false so that
	/// the next init runs again.
	/// </summary>
	private bool bAcceptMissionListInit = false;
    public bool IsAcceptMissionListInit
    {
        get { return bAcceptMissionListInit; }
    }

    public List<uint> AllMissionState = new List<uint>();
    /// <summary>
    /// Maps a receiving NPC id to every mission whose receiveNPC is that id. It is built in Init,
    /// which appends without clearing and so expects a single call. SetNpcHeadFlag reads it to find
    /// quests an NPC can hand out.
    /// </summary>
    private Dictionary<int, List<MissionBase>> AllReceiveNpcList = new Dictionary<int, List<MissionBase>>();

    //日常任务相关
    public int CompleteDailyMissionNum = 0;
    /// <summary>
    /// Used only in GetDailyShowStatus. Once the daily count has reached DAILY_TOTAL_REWARD_TIMES,
    /// the daily entry stays visible only while this is false.
    /// </summary>
    public bool bReceiveReward = false;
    public int[] GuideDailyMissionInfo { get; set; } //日常任务引导的时候要用到
    /// <summary>
    /// Filled by Init from config values given in thousandths, so 1500 becomes 1.5f. It is indexed
    /// by the rolled quality.
    /// </summary>
    public float[] dailyQualityRewardRatio;//日常任务奖励系数配置，随机到某种品质后需要使用这个配置来取得最终值
    /// <summary>
    /// Filled by Init from a comma-separated config string of thousandths. It is indexed by the
    /// rolled sub-type.
    /// </summary>
    public float[] dailySubTypeRewardRatio;//日常任务用类型系数配置，随机到某种类型后需要使用这个配置来取得最终值
    /// <summary>
    /// These are positions in a mission's task data, read through GetTaskData. DailyMissionListSort
    /// uses the quality and sub-type indices to order daily lists.
    /// </summary>
    public static int TASK_DATA_INDEX_DAILY_QUALITY = 1;
    public static int TASK_DATA_INDEX_DAILY_SUBTYPE = 2;
    public static int TASK_DATA_INDEX_MILLISECONDS_LEFT = 4;
    public static int TASK_DATA_INDEX_ACCEPT_TIME = 5;
    /// <summary>
    /// Holds 20 until Init reads constant7[0] of "daily_mission_base". GetDailyShowStatus compares
    /// CompleteDailyMissionNum against it.
    /// </summary>
    public int DAILY_TOTAL_REWARD_TIMES = 20;   //领取奖励最大的次数
    public int DAILY_TOTAL_TIMES = 40;          //完成任务最大的次数

    //周期任务相关数据
    public int CurWeeklyCircleDoneNum = 0;
    public int CurWeeklyCircleTotalDoneNum = 0;

    //龙兽任务相关 
    public bool IsInDailyEquipTask { get; set; }
    public bool IsAlreadyFinishDragonMission { get; set; }      //是否已经完成第一次的神龙入侵 
    public bool IsHasDragonMission { get; set; }



    /// <summary>
    /// The stored target is read by ArriveAtTargetHandle and HandleDoingMission. Its meaning
    /// depends on the mission's taskType: an NPC id for talks, an item id matched against m_nItemID
    /// for collection, and a copy-scene id for copy missions.
    /// </summary>
    public void SetupMissionTarget(int nTargetID)
    {
        MissionTargetId = nTargetID;
    }
    /// <summary>
    /// Sets CurrentMissionId to -1, so a later ArriveAtTargetHandle finds no mission row. The given
    /// scene NPC info id is only recorded in CurSceneNpcInfoID.
    /// </summary>
    public void SetupUseXiaoFeiXie(int _CurSceneNpcInfoID)
    {
        CurrentMissionId = -1;
        CurSceneNpcInfoID = _CurSceneNpcInfoID;
    }
    public int GetMissionTarget()
    {
        return MissionTargetId;
    }


	/// <summary>
	/// The default 1001 is replaced by the "init_mission" constant in InitAcceptMissionList.
	/// UpdateMissionTracingInfo overwrites it again with each valid trunk mission it meets, and
	/// AutoAcceptMission and ContinueMissionTracing read it.
	/// </summary>
	public int CurrentTrunkMissionId = 1001;
	/// <summary>
	/// CurrentMissionId and CurrentMissionState are set together through SetCurrentMissionInfo.
	/// Arrival handling reads them, and so do AskQuickEnterScene and the -1 fallback in
	/// UpdateMissionList and AskGiveUpMission.
	/// </summary>
	public int CurrentMissionId = 0;
    public int CurrentMissionState = 0;
    public int CurSceneNpcInfoID = -1;

    public List<int> CanAcceptMissionList = new List<int>();
    public Dictionary<int, GameObject> MissionObjDic = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> TriggerObjDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Turned on by EnableAutoMissionTracing and off by BreakAutoMissionTracing.
    /// UpdateMissionTracingInfo can turn it on for finished trunk copy missions.
    /// </summary>
    public bool IsAutoMissionTracingFlag = false;
    private int MissionTargetId = -1;
    /// <summary>
    /// The tracker is fetched again from MainPanel before each use. This field only keeps the most
    /// recent lookup, and it is null while the main panel's tracker does not exist.
    /// </summary>
    private MissionTracing missionTracing = null;

    /// <summary>
    /// Recomputed from scratch on every call to CheckHasCanAcceptMission.
    /// </summary>
    public bool bHasCanAcceptMission = false;

    //数据数组
    public QuestContainer[] AcceptMissionList = new QuestContainer[Max_CanAccept_Mission_Num];

    /// <summary>
    /// CheckDailyMissionItem scans this list and replaces the info of the matching entry in place.
    /// </summary>
    public List<QuestContainer> DailyMissionInfoList = new List<QuestContainer>();
    public List<QuestContainer> GangDailyMissionInfoList = new List<QuestContainer>();

	public List<MissionTracingItem> MissionItemList = new List<MissionTracingItem>();

    /// <summary>
    /// Holds the latest instance of the quest-complete effect that OnCommitMission loads
    /// asynchronously. DestoryMissionDoneObj destroys it when the 1.5-second timer fires.
    /// </summary>
    GameObject missionDoneObj;

	public QuestManager()
	{

	}

    /// <summary>
    /// Run this before any other method, because every slot scan dereferences the containers
    /// created here.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            AcceptMissionList[i] = new QuestContainer();
        }

        // Only UnityException is caught. Any other exception raised while reading the config or
        // parsing the ratios leaves Init early and propagates to the caller, and the NPC grouping
        // below is then not built.
        try
        {
            //Init DailyMissionFata
            Constant constant = Config.GetConstant("daily_mission_base");
            if (constant != null)
            {
                // Only the first value of constant7 is used. It replaces the default reward cap
                // when the constant exists.
                DAILY_TOTAL_REWARD_TIMES = constant.constant7[0];     //完成日常任务领取奖励对大次数
            }
            //去的完成日常任务后奖励对系数比列
            constant = Config.GetConstant("daily_mission_quality_ratio");
            int[] constantInfo = constant.constant7;
            dailyQualityRewardRatio = new float[constantInfo.Length];
            for (int i = 0; i < constantInfo.Length; i++)
            {
                // Converts from thousandths: a config value of 1500 gives a ratio of 1.5f, and 800
                // gives 0.8f.
                dailyQualityRewardRatio[i] = constantInfo[i] / 1000.0f;
            }

            //取的完成日常任务后奖励对系数比列
            constant = Config.GetConstant("daily_mission_subtype_ratio");
            string constantInfoSub = constant.constant1;
            // For example, "800,1200" splits into two entries and yields ratios of 0.8f and 1.2f.
            // float.Parse throws on any part that is not numeric.
            string[] constantInfoSub2 = constantInfoSub.Split(',');
            dailySubTypeRewardRatio = new float[constantInfoSub2.Length];
            for (int i = 0; i < constantInfoSub2.Length; i++)
            {
                dailySubTypeRewardRatio[i] = float.Parse(constantInfoSub2[i]) / 1000.0f;
            }

            //日常任务引导装备时使用的任务数据
            constant = Config.GetConstant("daily_mission_guide_equip");
            if (constant != null)
            {
                GuideDailyMissionInfo = constant.constant7;
            }

            //任务接受NPC
            foreach (var itor in MissionBase.m_dicValues)
            {
                // Null rows are skipped, so they never reach the per-NPC lists.
                MissionBase item = itor.Value;
                if (null == item)
                    continue;

                // Missions that share a receiving NPC end up in one list, in the order the mission
                // dictionary enumerates them.
                int receiveNPCId = item.receiveNPC;
                if (AllReceiveNpcList.ContainsKey(receiveNPCId))
                {
                    AllReceiveNpcList[receiveNPCId].Add(item);
                }
                else
                {
                    List<MissionBase> missionBase = new List<MissionBase>();
                    missionBase.Add(item);
                    AllReceiveNpcList.Add(receiveNPCId, missionBase);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,Init Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

    /// <summary>
    /// 任务数据初始化
    /// </summary>
    public void InitAcceptMissionList()
    {
        // Does nothing once it has already run, until Reset clears the flag.
        if (bAcceptMissionListInit)
        {
            return;
        }
        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            // Assumes Init has already filled every slot. Reset() on a null slot would throw here.
            AcceptMissionList[i].Reset();
        }
        // The trunk pointer restarts from the configured first quest, not from the 1001 field
        // default.
        CurrentTrunkMissionId = Config.GetConstant("init_mission").constant2;

        bAcceptMissionListInit = true;
    }


    /// <summary>
    /// Clears the tracker item list, forces the slots to be cleared again, leaves the daily equip
    /// task and drops trigger objects. MissionObjDic is left alone and is cleared only by
    /// ResetMissionObjDic.
    /// </summary>
    public void Reset()
    {
        MissionItemList.Clear();
        bAcceptMissionListInit = false;
        InitAcceptMissionList();
        IsInDailyEquipTask = false;
        SHJXCORE.Singleton<QuestManager>.Instance.TriggerObjDic.Clear();
    }
    /// <summary>
    /// Destroys each tracked mission GameObject at once with DestroyImmediate before emptying the
    /// map, so the map never points at destroyed objects. Null entries are skipped.
    /// </summary>
    public void ResetMissionObjDic()
    {
        foreach (KeyValuePair<int, GameObject> iter in MissionObjDic)
        {
            if (null != iter.Value)
            {
                GameObject.DestroyImmediate(iter.Value);
            }
        }

        MissionObjDic.Clear();
    }


	/// <summary>
	/// Returns the slot position, 0 to 9, of the accepted mission, or -1 when no valid slot holds
	/// it. This is not the server TaskIndex that the request methods send.
	/// </summary>
	public int GetMissionIndex(int missionId)
	{
		for (int i=0; i<Max_CanAccept_Mission_Num; i++)
		{
		    if (!AcceptMissionList[i].m_bVaild)
			    continue;

			if (missionId == AcceptMissionList[i].m_pInfo.TaskId)
			{
				return i;
			}
		}

		return -1;	
	}

    #region 任务追踪

    /// <summary>
    /// Walks every valid slot, pushes its state to the tracker and decides auto-tracing for trunk
    /// quests. It also asks the server to complete missions the client can judge as done, creates
    /// exploration triggers in the current scene, and finally re-lays out the grid and the
    /// name-board icons. taskid only marks which tracker entry is the one just changed.
    /// </summary>
    public void UpdateMissionTracingInfo(int taskid = -1, bool isAutoMissionTracing = true)
    {
        try
        {
            // Everything, including the trigger creation and the name-board update, is skipped
            // while the tracker UI does not exist.
            missionTracing = MainPanel.GetMissionTracing();
            if (null == missionTracing)     //首先任务追踪的UI必须存在
                return;

            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                    continue;

                MissionBase mission_tbl = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
                if (null == mission_tbl)    //任务必须在MissionBase里
                    continue;

                if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)  //为主线任务才进行自动追踪
                {
                    // When more than one valid trunk mission is held, the last one scanned wins.
                    CurrentTrunkMissionId = mission_tbl.id;//保存为当前追踪的主线任务id

                    // isAutoMissionTracing is the parameter itself, so a value set for one trunk
                    // slot stays in force for any later slot.
                    switch (mission_tbl.taskType)
                    {//是否开始自动追踪主线任务，以下情况应不启用自动追踪
                        case (int)E_QUEST_TYPE.QUEST_TYPE_STORY_COPY:	//主线副本任务需要自动追踪
                        case (int)E_QUEST_TYPE.QUEST_TYPE_DAILY_COPY_JOIN://副本挑战
                        case (int)E_QUEST_TYPE.QUEST_TYPE_DAILY_COPY_SUCCESS: //副本成功
                        case (int)E_QUEST_TYPE.QUEST_TYPE_SMZT:             //首杀BOSS
                            //主线副本任务并且是已完成状态时才自动追踪(因为客户端始终无法监视到副本完成情况)
                            if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)//任务完成
                            {
                                isAutoMissionTracing = true;
                                EnableAutoMissionTracing();
                            }
                            break;
                        case (int)E_QUEST_TYPE.QUEST_TYPE_SOUL:		//拥有宠物
                        case (int)E_QUEST_TYPE.QUEST_TYPE_FABAO:		//拥有法宝
                        case (int)E_QUEST_TYPE.QUEST_TYPE_RIDE:		//拥有坐骑
                        case (int)E_QUEST_TYPE.QUEST_TYPE_GEM:		//拥有宝石
                        case (int)E_QUEST_TYPE.QUEST_TYPE_EQUIP_STRENGTH:	    //装备强化（物品、材料）
                        case (int)E_QUEST_TYPE.QUEST_TYPE_EQUIP_STAR:		//置顶品阶（物品、材料）
                        case (int)E_QUEST_TYPE.QUEST_TYPE_PK_CHALLENGE:	    //竞技场挑战（鼓励挂机中擂台）
                        case (int)E_QUEST_TYPE.QUEST_TYPE_DAILY:		//日常任务
                        case (int)E_QUEST_TYPE.QUEST_TYPE_KILL_PLAYER:        //彩色通缉任务
                            isAutoMissionTracing = false;  //上面这些任务就不自动追踪了
                            break;
                        default: break;
                    }
                    // Guidance overrides the earlier choice. It turns auto-tracing off and stops
                    // the player's current actions for every trunk slot met during guidance.
                    if (SHJXCORE.SingletonObject<GuideSystem>.Instance.IsGuiding())
                    { //当前正处在某个任务的引导时，强制任务追踪为手动追踪模式及自动挂机不寻路
                        isAutoMissionTracing = false;
                        PersonControl.Instance.StopAllAction();
                    }
                    // taskDataList[0] is passed as the progress value. The last argument is true
                    // only for the mission whose id equals taskid.
                    missionTracing.UpdateMissionTracingInfo(
                        AcceptMissionList[i].m_pInfo.TaskId,
                        AcceptMissionList[i].m_pInfo.TaskState,
                        AcceptMissionList[i].m_pInfo.taskDataList[0],
                        true,
                        isAutoMissionTracing,
                        (taskid == mission_tbl.id) ? true : false);
                }
                else
                {
                    // Non-trunk missions are always shown with auto-tracing off, whatever the
                    // caller passed.
                    missionTracing.UpdateMissionTracingInfo(
                      AcceptMissionList[i].m_pInfo.TaskId,
                      AcceptMissionList[i].m_pInfo.TaskState,
                      AcceptMissionList[i].m_pInfo.taskDataList[0],
                      true,
                      false,
                      (taskid == mission_tbl.id) ? true : false);
                }

                //自动任务：只有这几类任务才自动接取任务
                if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk || mission_tbl.taskClassify == (int)E_QUEST_CLASS.Branch || mission_tbl.taskClassify == (int)E_QUEST_CLASS.Activity ||
                    mission_tbl.taskClassify == (int)E_QUEST_CLASS.GangCircle || mission_tbl.taskClassify == (int)E_QUEST_CLASS.Dragon || mission_tbl.taskClassify == Max_CanAccept_Mission_Num)
                {
                    // Only missions still in progress are considered. Completed ones are left for
                    // the player to hand in.
                    if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)//任务进行中
                    {
                        // These targets are judged done on the client: types 1 and 2 right away,
                        // and type 8 once the player's level is strictly above targetNum. For
                        // example, with targetNum 30 a level-31 player qualifies and a level-30
                        // player does not.
                        if (mission_tbl.taskType == 1 ||        //等级限制
                               mission_tbl.taskType == 2 ||     //拥有物品
                               (mission_tbl.taskType == 8 && PersonControl.Instance.level > mission_tbl.targetNum))
                        {
                            // State 2 maps to server operation 3 on the slot's TaskIndex. The
                            // continue then skips trigger creation for this slot.
                            UpdateMissionList(mission_tbl.id, 2);//领取任务奖励
                            continue;
                        }
                    }
                }

                //创建探索任务
                if (mission_tbl.taskType == 6 || mission_tbl.taskType == 20 || mission_tbl.taskType == 27)
                {
                    //探索任务，已经接到的任务，需要创建触发点，去往完成时，需要触发对话剧情，以及任务提交
                    if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_CONTINUE || //这个直接给 需要到某个地点探索 才会接触到(避免和PHP后台一样做任务接任务装备的时候不刷新找不到之前的任务导致不能汇报剧情)
                        mission_tbl.taskType == 27)//护送是另外的任务逻辑
                    {
                        // taskTarget doubles as an NPC id whose map and position give the trigger
                        // location. Without that row the trigger cannot be placed, so the slot is
                        // skipped.
                        NpcBase coordinateEntry = Config.GetNpcBase(mission_tbl.taskTarget);
                        if (coordinateEntry == null)
                        {
                            Debugger.AddLog(E_LOG_TYPE.LogError, "探索任务没有找到NPC配置->" + mission_tbl.taskTarget);
                            continue;
                        }
                        // Triggers are only created for the scene the player is in. They are built
                        // again when this method runs after a scene change.
                        if (coordinateEntry.map != SceneManager.Instance.CurrentSceneID)
                        {
                            continue;
                        }
                        // For the class equal to Max_CanAccept_Mission_Num, no trigger is created
                        // unless isEnemy(0) returns true. The same gate appears in
                        // ArriveAtTargetHandle.
                        if (mission_tbl.taskClassify == Max_CanAccept_Mission_Num && !PersonControl.Instance.isEnemy(0))
                        {
                            continue;
                        }
                        Vector3 specialPos = DConfig.GetNpcPos(mission_tbl.taskTarget);
                        // Type 27 reaches this point in any state, whereas types 6 and 20 need
                        // MS_CONTINUE.
                        QuestTool.CreateMissionTriggerObj(AcceptMissionList[i].m_pInfo.TaskId, specialPos, mission_tbl.taskType);
                    }
                }

            }
            // Runs after all slots have been pushed, so the grid is laid out once with the final
            // set of items.
            MainSubCtrl.Instance.RepositionMissionGrid();

            //在名字板上显示获得更好装备以及对应的进度
            PutOnCollectBetterIconOnNameBoard();
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,UpdateMissionTracingInfo Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

    /// <summary>
    /// For trunk missions of type 9 whose copy scene has a common activity, asks the server to
    /// complete the first one whose daily copy runs have been partly used. Missions without copy
    /// info in DataManager are skipped.
    /// </summary>
    public void UpdateTrunkCopyMission()
    {
        missionTracing = MainPanel.GetMissionTracing();
        if (null == missionTracing)     //首先任务追踪的UI必须存在
            return;

        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            if (!AcceptMissionList[i].m_bVaild)
                continue;

            MissionBase mission_tbl = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
            if (null == mission_tbl)    //任务必须在MissionBase里
                continue;

            if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk && mission_tbl.taskType == 9)
            {
                CopyScene copyCfg = Config.GetCopyScene(mission_tbl.taskTarget);
                if (copyCfg == null) continue;

                // A commonActivityID of zero or less, or one missing from CopyInfoDic, means there
                // is no run data to compare, so the mission is left as it is.
                if (copyCfg.commonActivityID > 0 &&
                    DataManager.Instance.CopyInfoDic.ContainsKey(copyCfg.commonActivityID))
                {
                    CommonActivityReference table = CopySceneUtility.GetCopyActivityTbl(copyCfg.commonActivityID);
                    Msg_CopyInfo copyInfo = DataManager.Instance.CopyInfoDic[copyCfg.commonActivityID];
                    if (null == table || null == copyInfo)
                        continue;

                    // 可打次数未满则继续任务
                    if (copyInfo.LeftTodaySingleTimes < table.singleTimes || copyInfo.LeftTodayTeamTimes < table.mulTimes)
                    {
                        // Example: with singleTimes 3 and LeftTodaySingleTimes 2, the check 2 < 3
                        // holds and operation 3 is sent. The loop then stops, so at most one
                        // request goes out per call.
                        UpdateMissionList(mission_tbl.id, 2);
                        break;
                    }
                }
            }
        }
    }

    #endregion 任务追踪

    #region 接取任务处理
    // checking whether there is some mission have not been finished in mission panel
    public void AutoAcceptMission()
    {
        // Stops here when no player controller exists, because the level test below needs it.
        if (null == PersonControl.Instance)
        {
            LogManager.Log("MissionSystemManager: CheckWhetherHaveAcceptMission, PersonControl is NULL!?", LogType.NORMAL);
            return;
        }

        // CurrentTrunkMissionId is the trunk pointer kept by UpdateMissionTracingInfo. When it
        // points at a non-trunk or missing row, nothing happens.
        MissionBase mission_tbl = Config.GetMissionBase(CurrentTrunkMissionId);
        // Only a completed main quest whose follow-up is not done is advanced. Below the level
        // limit the tracker, when present, shows the current quest as acceptable.
        if (null != mission_tbl && mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)
        {
            // 主线任务,将自动检测下个主线任务，List中只显示一个任务，立即接取下一个主线任务
            if (QuestTool.GetMissionState(CurrentTrunkMissionId) && !QuestTool.GetMissionState(mission_tbl.afterTaskID))
            {
                if (PersonControl.Instance.level >= mission_tbl.lvLimit)//人物是否满足等级
                {//满足接取任务条件
                    // UpdateMissionList with state 1 sends afterTaskID itself with operation 1,
                    // not a slot TaskIndex.
                    UpdateMissionList(mission_tbl.afterTaskID, 1);	//接受任务
                }
                else
                {   //不满足接取任务条件
                    // The arguments show the current id with state 1 and progress 0, with tracing
                    // and auto-tracing off and the entry marked as the changed one.
                    missionTracing = MainPanel.GetMissionTracing();
                    if (null != missionTracing)
                        missionTracing.UpdateMissionTracingInfo(mission_tbl.id, 1, 0, false, false, true);
                }
            }
        }
    }

    /// <summary>
    /// Sets bHasCanAcceptMission when at least one branch mission could be accepted now. The scan
    /// does not stop at the first hit but the result is the same, and PersonControl.Instance must
    /// exist.
    /// </summary>
    public void CheckHasCanAcceptMission()
    {
        bHasCanAcceptMission = false;
        // 支線任務和日常任務需要遍歷所有表
        foreach (var itor in MissionBase.m_dicValues)
        {
            MissionBase mission_tbl = itor.Value;
            if (null == mission_tbl) continue;

            // Checked before the class test, so held or completed missions of every class are
            // passed over cheaply.
            if (QuestTool.HasReceiveMission(mission_tbl.id))
            {// 已经接取过的任务需要直接跳过，支线任務同一時間只能有一個
                continue;
            }
            if (QuestTool.GetMissionState(mission_tbl.id))
            {// 已经完成的任务需要直接跳过【该检测有无任务未完成】
                continue;
            }
            if (mission_tbl.taskClassify != (int)E_QUEST_CLASS.Branch)
            {// 只检测支线任务
                continue;
            }
            // Both the level limit and the completed prerequisite (beforeTaskID) must hold. The
            // level limit is inclusive, so a level-20 player meets lvLimit 20.
            if (PersonControl.Instance.level >= mission_tbl.lvLimit
                && QuestTool.GetMissionState(mission_tbl.beforeTaskID))
            {// 满足等级和上级任务都已经完成
                bHasCanAcceptMission = true;
            }
        }

    }

    #endregion 接取任务处理

    #region 接收NPC头顶标志
    /// <summary>
    /// Runs SetNpcHeadFlag for every NPC key the sprite manager holds, so every head flag matches
    /// the current slots.
    /// </summary>
    public void RefreshNpcHeadFlag()
    {
        Dictionary<int, CNpc>.Enumerator em = SpriteManager.Instance.GetCNpcEnumerator();
        while (em.MoveNext())
        {
            SetNpcHeadFlag(em.Current.Key);
        }
    }

    /// <summary>
    /// Picks one head flag for an NPC by priority: a held trunk quest ending at this NPC, then an
    /// acceptable trunk quest it gives, then branch quests (held or acceptable), then a completed
    /// GangCircle quest, and otherwise the plain-talk flag. Two configured special NPCs can then
    /// overwrite the plain-talk flag.
    /// </summary>
    public void SetNpcHeadFlag(int charId)
    {
        try
        {
            if (null == PersonControl.Instance)
            {
                LogManager.Log("MissionSystemManager: SetNpcHeadFlag, PersonControl is NULL!?", LogType.NORMAL);
                return;
            }

            if (SpriteManager.Instance.HasNpc(charId))
            {
                CNpc npc = SpriteManager.Instance.GetNpc(charId);
                if (null != npc)
                {
                    bool taskStateExist = false;               //任务状态存在
                    bool sideTaskStateExist = false;           //状态存在
                    bool goldTaskStateExist = false;           //金色武器任务状态存在
                    int type = -1;                              //无,1主线,2支线,3特殊,4日常,5帮派日常,6帮派,7金色武器
                    int state = -1;                             //无,0情缘任务不可接,1可接,2进行中,3已完成

                    //已经领取的任务
                    for (int j = 0; j < Max_CanAccept_Mission_Num; j++)
                    {
                        // The first pass looks at held quests whose completeNpc is this NPC.
                        if (!AcceptMissionList[j].m_bVaild)    //任务是不是有效的
                            continue;
                        MissionBase missionInfo = Config.GetMissionBase(AcceptMissionList[j].m_pInfo.TaskId);
                        if (null == missionInfo)
                            continue;

                        if (missionInfo.completeNpc == charId)
                        {
                            // A held trunk quest wins outright. The break ends the scan, and the
                            // flag is set below without looking at anything else.
                            if (missionInfo.taskClassify == (int)E_QUEST_CLASS.Trunk)//主线
                            {

                                if (AcceptMissionList[j].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)
                                {
                                    taskStateExist = true;
                                    type = 1;
                                    state = 3;
                                    break;
                                }
                                else if (AcceptMissionList[j].m_pInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
                                {
                                    taskStateExist = true;
                                    type = 1;
                                    state = 2;
                                    break;
                                }
                            }
                            else if (missionInfo.taskClassify == (int)E_QUEST_CLASS.Branch)//支线任务
                            {
                                // Branch results do not break, so a later branch slot can
                                // overwrite the state and type. Branch states other than complete
                                // or in progress skip to the next slot.
                                if (AcceptMissionList[j].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)
                                {
                                    sideTaskStateExist = true;
                                    type = 2;
                                    state = 3;
                                }
                                else if (AcceptMissionList[j].m_pInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
                                {
                                    sideTaskStateExist = true;
                                    type = 2;
                                    state = 2;
                                }
                                else
                                    continue;
                            }
                            else if (missionInfo.taskClassify == (int)E_QUEST_CLASS.GangCircle)//(金色武器任务)
                            {
                                // Only completed GangCircle quests raise this flag.
                                if (AcceptMissionList[j].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)
                                {
                                    goldTaskStateExist = true;
                                    type = 7;
                                    state = 3;
                                }
                            }
                            else
                                continue;
                        }
                    }
                    //主线任务可接
                    //显示完成任务时，这里的AcceptMissionList "可能" 会没有完成的任务记录(任务死循环时会有这个现象出现)
                    if (taskStateExist)
                    {
                        // Trunk priority: returns here before any receivable quest or special NPC
                        // is looked at.
                        npc.setHeadTaskState(state, type);
                        return;
                    }

                    // The second pass looks at quests this NPC gives, taken from the grouping
                    // built in Init.
                    if (AllReceiveNpcList.ContainsKey(charId))
                    {
                        List<MissionBase> curMissionList = AllReceiveNpcList[charId];
                        for (int i = 0; i < curMissionList.Count; i++)
                        {
                            if (null == curMissionList[i])
                                continue;

                            // A quest already held in any valid slot is not offered again.
                            bool Accepted = false;
                            for (int j = 0; j < Max_CanAccept_Mission_Num; j++)
                            {
                                if (!AcceptMissionList[j].m_bVaild)    //任务是不是有效的
                                    continue;

                                if (AcceptMissionList[j].m_pInfo.TaskId == curMissionList[i].id)
                                {
                                    Accepted = true;
                                    break;
                                }
                            }

                            if (Accepted)
                                continue;
                            //未接取任务
                            if (PersonControl.Instance.level >= curMissionList[i].lvLimit && //是否满足接取任务等级
                                    !QuestTool.GetMissionState(curMissionList[i].id) &&			    //此人物未曾完成过该任务
                                    QuestTool.GetMissionState(curMissionList[i].beforeTaskID)        //是否已经完成 前置任务
                                )
                            {
                                // An acceptable trunk quest sets the flag (1,1) straight away and
                                // stops the scan. taskStateExist then keeps the plain-talk flag
                                // below from replacing it.
                                if (curMissionList[i].taskClassify == (int)E_QUEST_CLASS.Trunk)
                                {
                                    taskStateExist = true;
                                    npc.setHeadTaskState(1, 1);
                                    break;
                                }
                                else if (curMissionList[i].taskClassify == (int)E_QUEST_CLASS.Branch)
                                {
                                    // A branch flag already found in the first pass is not
                                    // downgraded to the acceptable state.
                                    if ((taskStateExist == false) && !sideTaskStateExist)
                                    {
                                        sideTaskStateExist = true;
                                        type = 2;
                                        state = 1;
                                    }
                                }
                            }
                        }
                    }
                    // The branch and GangCircle cases return here, so the special NPC checks below
                    // apply only when neither exists.
                    if (sideTaskStateExist)
                    {
                        npc.setHeadTaskState(state, type);
                        return;
                    }
                    // 金色武器任务已完成
                    else if (goldTaskStateExist)
                    {
                        npc.setHeadTaskState(state, type);
                        return;
                    }

                    // 显示普通对话
                    if (!taskStateExist)
                        npc.setHeadTaskState(4, 1);

                    //单人情缘团队任务 起始NPC
                    Constant constant = Config.GetConstant("jian_dan_qin_xin");
                    // Shows state 1 when JDQXCheckEntranceAvailable() is true and state 4
                    // otherwise, always with type 5, and only for the NPC behind constant7[4].
                    if (constant != null)
                    {
                        SceneNpcInfo Info = Config.GetSceneNpcInfo(constant.constant7[4]);
                        if (Info != null && charId == Info.npcId)
                        {
                            bool IsActive = SHJXCORE.Singleton<MultiPlayerMissionManager>.Instance.JDQXCheckEntranceAvailable();
                            int TipNum = IsActive ? 1 : 4;
                            npc.setHeadTaskState(TipNum, 5);
                        }
                    }


                    //超度幽魂
                    constant = Config.GetConstant("chao_du");
                    // Same pattern for the "chao_du" constant: the NPC behind constant7[0] gets
                    // state 1 or 4 with type 5, depending on CanAcceptMission().
                    if (constant != null)
                    {
                        SceneNpcInfo Info = Config.GetSceneNpcInfo(constant.constant7[0]);
                        if (Info != null && charId == Info.npcId)
                        {
                            bool IsActive = SHJXCORE.Singleton<ChaoDuYouHunManager>.Instance.CanAcceptMission();
                            int TipNum = IsActive ? 1 : 4;
                            npc.setHeadTaskState(TipNum, 5);
                        }
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,SetNpcHeadFlag Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

    #endregion 接收NPC头顶标志

    #region 关于任务追踪的接口
    //离开了屏幕，强制任务暂停任务追踪
    public bool BreakAutoMissionTracing()
    {
        // Returns the previous flag so that a caller can resume auto-tracing later. Pathfinding,
        // the tracker's auto mode and the auto-find panel are all stopped whatever the flag was.
        bool oldStatus = IsAutoMissionTracingFlag;
        IsAutoMissionTracingFlag = false;
        MinPathFinding.Instance.BreakFindWay();

        missionTracing = MainPanel.GetMissionTracing();
        if (null != missionTracing)
            missionTracing.BreakAutoMissionTracing(false);

        SHJXCORE.Singleton<AutoPathFindManager>.Instance.ShowAutoFindPanel(false);

        return oldStatus;
    }
    public void EnableAutoMissionTracing()
    {
        IsAutoMissionTracingFlag = true;
    }
    #endregion 关于任务追踪的接口

    /// <summary>
    /// Stores the mission and state that the next ArriveAtTargetHandle acts on.
    /// </summary>
    public void SetCurrentMissionInfo(int id, int state)
    {
        CurrentMissionId = id;
        CurrentMissionState = state;
    }

    /// <summary>
    /// Entry point for server quest updates. Missions with no table row are dropped before any
    /// handler runs. After the handler, the daily list, the weekly panel and the mission list cell
    /// are refreshed in that order.
    /// </summary>
    public void ChangeMissionState(Msg_MissionInfo missionInfo, int updateType)
    {
        try
        {
            MissionBase mission_tbl = Config.GetMissionBase(missionInfo.TaskId);
            if (null == mission_tbl)
                return;

            // updateType 1 accepts, 2 commits, 3 updates progress and 4 gives up. Any other value
            // changes no slot but still refreshes the panels below.
            switch (updateType)//更新类型1,接受任务;2,提交任务;3,进度更新;4.放弃任务;
            {
                case 2: OnCommitMission(mission_tbl); break;        //提交任务
                case 3: OnUpdateMission(mission_tbl, missionInfo); break; //更新任务
                case 1: OnAcceptMissoin(mission_tbl, missionInfo); break; //接受任务
                case 4: OnGiveUpMission(mission_tbl, missionInfo); break; //放弃任务
                default: break;
            }


            //日常任务状态更新
            CheckDailyMissionItem(missionInfo, updateType);


            //周环任务
            CheckWeeklyMissionItem(missionInfo, updateType);

            //刷新任务列表的信息
            MissionListPanel m_pMissionListPanel = UIControl.GetPanel(Panels.MissionListPanel) as MissionListPanel;
            // The mission list cell is refreshed only while that panel exists.
            if (null != m_pMissionListPanel)
                m_pMissionListPanel.RefeshMissionListCell(missionInfo.TaskId);
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,ChangeMissionState Error: " + ex.StackTrace, LogType.ERROR);
        }

    }

    /// <summary>
    /// Puts the new mission into the first empty slot. If all ten are full, the mission is not
    /// stored, yet tracing and sequence events below still run.
    /// </summary>
    void OnAcceptMissoin(MissionBase mission_tbl, Msg_MissionInfo missionInfo)
    {
        try
        {
            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                {
                    AcceptMissionList[i].OnAccept(missionInfo);
                    break;
                }
            }


            //如果有对话，于对话界面中完成追踪；否则直接进行任务追踪,支线任务不能接取时开启主线任务追踪
            MissionDialogPanel m_pDialogPanel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
            // With no mission dialog panel the tracker is updated now, with auto-tracing only for
            // trunk quests. Otherwise the dialog flow handles tracing.
            if (null == m_pDialogPanel)
            {
                UpdateMissionTracingInfo(mission_tbl.id, mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk ? true : false);
            }

            //序列动画处理逻辑
            SequenceManager.Instance.HandleEvent(mission_tbl.id, SequenceManager.SequenceType.MissionAccept);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.LUA);
        }
    }
    /// <summary>
    /// Timer callback for the quest-complete effect. It destroys whatever missionDoneObj holds when
    /// the timer fires.
    /// </summary>
    private void DestoryMissionDoneObj()
    {
        GameObject.Destroy(missionDoneObj);
    }
    /// <summary>
    /// For a commit it shows the type-27 reward tip, plays the trunk quest-complete effect and
    /// sound, and informs PreFunctionManager. It then drops the tracker item, clears the slot,
    /// opens the end dialog and fires the sequence event. The order matters because the tip reads
    /// the slot before it is cleared.
    /// </summary>
    void OnCommitMission(MissionBase mission_tbl)
    {
        try
        {
            //探索采集剧情任务 处理 广播信息
            if (mission_tbl.taskType == 27)
            {
                // The trigger is deleted first, but the item and ratio lookups below still scan
                // the slot, which stays valid until the clearing loop further down.
                QuestTool.DeleteMissionTriggerObj(mission_tbl.id);
                // Both helpers return their fallback (item 0, ratio 1.0f) while the tracker UI is
                // missing. With item 0 the config lookup is expected to find no item, and then no
                // tip is built.
                int itemID = GetCollectBetterItemId();
                Item itemInfo = Config.GetItem(itemID);
                int[] constantInfo;
                string playerMsg = string.Empty;
                float ratio = GetCollectBetterMissionRatio(); //比例

                Constant constant = Config.GetConstant("mission_collect_better");
                if (constant != null && itemInfo != null)
                {
                    constantInfo = constant.constant7;
                    // Quality outside 1..5 leaves playerMsg empty so no tip is shown.
                    switch (itemInfo.quality)
                    {
                        case 1:
                            // constantInfo holds one dictionary id per quality, so quality 1 reads
                            // constantInfo[0] and quality 5 reads constantInfo[4].
                            playerMsg = Config.GetDictionary(constantInfo[0])._CN;
                            break;
                        case 2:
                            playerMsg = Config.GetDictionary(constantInfo[1])._CN;
                            break;
                        case 3:
                            playerMsg = Config.GetDictionary(constantInfo[2])._CN;
                            break;
                        case 4:
                            playerMsg = Config.GetDictionary(constantInfo[3])._CN;
                            break;
                        case 5:
                            playerMsg = Config.GetDictionary(constantInfo[4])._CN;
                            break;
                        default: break;
                    }
                    // Placeholder {0} takes the item name and {1} takes the ratio as text, so a
                    // ratio of 1.5f is inserted as "1.5".
                    if (playerMsg != string.Empty)
                    {
                        //替换话中的物品名称和数值
                        string headerMsg = string.Format(playerMsg, itemInfo.name, ratio + string.Empty);
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, headerMsg, Color.white);
                    }
                }
            }

           
            //当任务类型为1时,系统自动完成创建提醒任务完成消息飘窗
            if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)
            {
                MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                if (null != mainPanel && null != mainPanel.GetMissionDoneRoot())
                {
                    // Asset 1214 is created asynchronously under the main panel's mission-done
                    // root. The callback sets its layer and resets position and scale, then
                    // schedules its removal after 1.5 seconds.
                    ResourceManager.Instance.CreateGameObjectAsync(1214,
                          (tblId, obj, param) =>
                          {
                              if (null != obj)
                              {
                                  missionDoneObj = obj as GameObject;

                                  missionDoneObj.transform.parent = mainPanel.GetMissionDoneRoot();
                                  NGUITools.SetLayer(missionDoneObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
                                  missionDoneObj.transform.localPosition = Vector3.zero;
                                  missionDoneObj.transform.localScale = Vector3.one;

                                  // The timer destroys whatever missionDoneObj holds when it
                                  // fires, so an effect created by a second commit within 1.5
                                  // seconds replaces the first in the field.
                                  GameTimer.GetMe().AddTimer(new OnTimeTick(DestoryMissionDoneObj), 1.5f, 1);
                              }
                          }, null, mainPanel.GetMissionDoneRoot());
                }

                //任务完成声音播放
                AudioManager.Instance.PlaySound(30213);
            }

            // Runs for every committed mission, after the trunk effects have been scheduled.
            SHJXCORE.Singleton<PreFunctionManager>.Instance.OnCommitMission(mission_tbl);

            // The tracker item is removed only when MissionObjDic has an entry for the mission.
            if (MissionObjDic.ContainsKey(mission_tbl.id))
            {
                missionTracing = MainPanel.GetMissionTracing();
                if ((missionTracing != null))
                {
                    missionTracing.DeleteMissionTracingItem(mission_tbl.id);
                }
            }

            // Clears only the first matching slot, so the mission no longer counts in later scans.
            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (AcceptMissionList[i].m_bVaild && AcceptMissionList[i].m_pInfo.TaskId == mission_tbl.id)
                {
                    AcceptMissionList[i].m_bVaild = false;
                    AcceptMissionList[i].m_pInfo = null;
                    break;
                }
            }

            int[] dialogOverArr = mission_tbl.dialogTime;
            // Index 2 of dialogTime and dialogId belongs to the end-of-quest dialog. It opens only
            // when the time value is positive.
            if (dialogOverArr[2] > 0)
            {
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(mission_tbl.dialogId[2], mission_tbl.id, 4, 2);
            }

            //序列动画处理逻辑
            SequenceManager.Instance.HandleEvent(mission_tbl.id, SequenceManager.SequenceType.MissionComplete);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.LUA);
        }
    }

    /// <summary>
    /// Applies a progress update to the slot holding the mission. A state-3 update then runs
    /// dialogs, tracing, trigger and collection cleanup. A state-2 update only refreshes the
    /// tracker without auto-tracing.
    /// </summary>
    void OnUpdateMission(MissionBase mission_tbl, Msg_MissionInfo missionInfo)
    {
        try
        {
            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                    continue;

                if (AcceptMissionList[i].m_pInfo.TaskId == missionInfo.TaskId)
                {
                    //如果更新过来的任务之前有 或者当前更新过来的数量比之前的数量少 return 因为父母服务器不能重启所以做出这个处理
                    AcceptMissionList[i].m_bVaild = true;

                    // Stale updates are ignored. If the stored state and the stored first progress
                    // value are both at least the incoming ones, the slot is left as it is. Type
                    // 27 always takes the update.
                    if (AcceptMissionList[i].m_pInfo.TaskState >= missionInfo.TaskState &&
                        AcceptMissionList[i].m_pInfo.taskDataList[0] >= missionInfo.taskDataList[0] && mission_tbl.taskType != 27)
                    {
                        break;
                    }
                    // The stored info is replaced by the message object itself, so later reads see
                    // the server's latest values.
                    AcceptMissionList[i].m_pInfo = missionInfo;
                    switch (missionInfo.TaskState)
                    {
                        // A positive dialogTime[0] opens the start-of-completion dialog, and
                        // tracing is left to it. Otherwise tracing is refreshed here, but only
                        // when no mission dialog is showing.
                        case 3:
                            int[] dialogOverArr = mission_tbl.dialogTime;
                            if (dialogOverArr[0] > 0)
                            {
                                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(mission_tbl.dialogId[0], AcceptMissionList[i].m_pInfo.TaskId, AcceptMissionList[i].m_pInfo.TaskState, 0);
                            }
                            else
                            {//相关UI依次弹出

                                MissionDialogPanel m_pDialogPanel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
                                if (null == m_pDialogPanel || (null != m_pDialogPanel && !m_pDialogPanel.IsShown))
                                {
                                    //优先主线任务追踪
                                    if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)
                                    {
                                        UpdateMissionTracingInfo(mission_tbl.id, true);
                                    }
                                    else if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Branch ||
                                             mission_tbl.taskClassify == (int)E_QUEST_CLASS.Daily ||
                                             mission_tbl.taskClassify == (int)E_QUEST_CLASS.Activity ||
                                             mission_tbl.taskClassify == (int)E_QUEST_CLASS.Weekly ||
                                             mission_tbl.taskClassify == (int)E_QUEST_CLASS.GangCircle ||
                                             mission_tbl.taskClassify == (int)E_QUEST_CLASS.Dragon ||
                                             mission_tbl.taskClassify == Max_CanAccept_Mission_Num)
                                    {
                                        UpdateMissionTracingInfo(mission_tbl.id, false);
                                    }
                                }
                            }

                            //探索任务达到目的地
                            if (mission_tbl.taskType == 6 || mission_tbl.taskType == 20)
                            {
                                QuestTool.DeleteMissionTriggerObj(missionInfo.TaskId);
                            }

                            //采集任务无怪物，停止采集动作
                            if (mission_tbl.taskType == 5)
                            {
                                SpriteManager.m_pCollectManager.HideCollectEffectByQuest(missionInfo.TaskId);
                            }

                            //序列动画处理逻辑
                            SequenceManager.Instance.HandleEvent(mission_tbl.id, SequenceManager.SequenceType.MissionObjectiveComplete);

                            // 任务完成，而不是可交任务时刷新任务状态
                            if (mission_tbl.taskClassify == Max_CanAccept_Mission_Num && mission_tbl.afterTaskID > 0)
                            {
                                // For the class equal to Max_CanAccept_Mission_Num with a
                                // follow-up quest, the incoming state is sent on through
                                // UpdateMissionList. State 3 there maps to server operation 2.
                                UpdateMissionList(missionInfo.TaskId, missionInfo.TaskState);
                            }

                            //收集采集任务需要的物品时，在名字板上显示更好的装备，进度完成则移除名字板的显示
                            PutOnCollectBetterIconOnNameBoard();
                            break;

                        // State 2 only refreshes the tracker, with auto-tracing off.
                        case 2:
                            UpdateMissionTracingInfo(mission_tbl.id, false);
                            break;
                        default:
                            break;
                    }

                    break;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.LUA);
        }
    }

    /// <summary>
    /// Clears the first slot holding the mission and removes its tracker item. For types 6 and 20
    /// it also deletes the exploration trigger, which is skipped when the mission has no table row.
    /// </summary>
    void OnGiveUpMission(MissionBase mission_tbl, Msg_MissionInfo missionInfo)
    {
		for (int i=0; i<Max_CanAccept_Mission_Num; i++)
		{
			if (AcceptMissionList[i].m_bVaild && AcceptMissionList[i].m_pInfo.TaskId == missionInfo.TaskId)
			{
				AcceptMissionList[i].m_bVaild = false;
				AcceptMissionList[i].m_pInfo = null;
				break;
			}
		}
		
		missionTracing = MainPanel.GetMissionTracing();
		if ((missionTracing != null))
		{
			missionTracing.DeleteMissionTracingItem(missionInfo.TaskId);
		}

        if (mission_tbl != null)
        {
            if (mission_tbl.taskType == 6 || mission_tbl.taskType == 20)
            {
                QuestTool.DeleteMissionTriggerObj(missionInfo.TaskId);
            }
        }

    }



 

    /// <summary>
    /// Returns false while the tracker UI is missing. Otherwise the tracker decides.
    /// </summary>
    public bool CheckInTracingWaitState()
    {
		missionTracing = MainPanel.GetMissionTracing();
        if (null != missionTracing)
        {
            return missionTracing.CheckInTracingWaitState();
        }
        return false;
    }

    /// <summary>
    /// Passes the arrival straight to the tracker. Nothing happens when the tracker UI is missing.
    /// </summary>
    public void ArriveCallBack(bool isInstantArriveAtTarget)
    {
        missionTracing = MainPanel.GetMissionTracing();
        if (null != missionTracing)
        {
            missionTracing.ArriveCallBack(isInstantArriveAtTarget);
        }
    }

    /// <summary>
    /// Runs when the player reaches the tracked target, using CurrentMissionId, CurrentMissionState
    /// and MissionTargetId. When the stored state is "not accepted" or "complete", it talks to the
    /// NPC or opens a panel. When it is "in progress", it performs the mission action.
    /// </summary>
    public void ArriveAtTargetHandle(bool bBreakFindWay = true)
    {
        try
        {
            //停止自动寻路
            if (bBreakFindWay)
            {
                MinPathFinding.Instance.BreakFindWay();
                AIAutoUseSkillControler.ResetAutoSkillCd(3f);
            }

            // A CurrentMissionId of -1, as set by SetupUseXiaoFeiXie, finds no row, so only the
            // pathfinding stop above takes effect.
            MissionBase mission_tbl = Config.GetMissionBase(CurrentMissionId);
            if (null != mission_tbl)
            {
                // Accepting and handing in are both handled by talking to the target NPC.
                if (CurrentMissionState == (int)Enum_taskState.MS_NOTACCEPT || CurrentMissionState == (int)Enum_taskState.MS_COMPLETE)	//接NPC任务
                {
                    if (SpriteManager.Instance.HasNpc(MissionTargetId))	//对话NPC
                    {
                        CNpc npc = SpriteManager.Instance.GetNpc(MissionTargetId);
                        // The talk starts only within 2.0 units on the 2D plane. Arriving farther
                        // away does nothing.
                        if ((null != npc) && MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), npc.GetPosition()) < 2.0f)
						{
                            PersonControl.Instance.TargetObject = npc;
                            npc.DoTalk();
						}
					}
                    else//打开活动面板
                    {

                        // When the target is not an NPC, daily quests open the GuanFuXuanShang
                        // activity tab unless still unaccepted. Weekly quests open ZhouPaoHuan
                        // only when complete. Other classes open the panel bound to
                        // MissionTargetId.
                        MissionBase missionbase = Config.GetMissionBase(SHJXCORE.Singleton<QuestManager>.Instance.CurrentMissionId);
                        if (null != missionbase && missionbase.taskClassify == (int)E_QUEST_CLASS.Daily)
                        {
                            if (CurrentMissionState != (int)Enum_taskState.MS_NOTACCEPT)//接取任务后，直接点到任务目标出会有一个杂兵
                            {
                                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GuanFuXuanShang, 7);
                            }
                        }

                        else if (null != missionbase && missionbase.taskClassify == (int)E_QUEST_CLASS.Weekly)
                        {
                            if (CurrentMissionState == (int)Enum_taskState.MS_COMPLETE)
                            {
                                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ZhouPaoHuan, 37);
                            }
                        }
                        else
                        {
                            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPanelOnRunIntoNpc(MissionTargetId);
                        }


                    }

                    //序列动画处理逻辑
                    SequenceManager.Instance.HandleEvent(CurrentMissionId, SequenceManager.SequenceType.MissionTargetArrive);
                }
                else if (CurrentMissionState == (int)Enum_taskState.MS_CONTINUE)//做任务
                {
                    // For the class equal to Max_CanAccept_Mission_Num, nothing happens unless
                    // isEnemy(0) returns true, matching the trigger rule in
                    // UpdateMissionTracingInfo.
                    if (mission_tbl.taskClassify == Max_CanAccept_Mission_Num && !PersonControl.Instance.isEnemy(0))
                        return;//组队任务时，队长或者当前角色和商人不在同个场景     

                    HandleDoingMission(mission_tbl);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,ArriveAtTargetHandle Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

    /// <summary>
    /// Chooses the in-progress action from the mission's taskType, using MissionTargetId as an NPC,
    /// item or copy-scene id depending on the type. Types with no case, including 6 and 20, do
    /// nothing here.
    /// </summary>
    public void HandleDoingMission(MissionBase mb)
    {
        switch (mb.taskType)//任务类型(1,NPC对话;2,拥有物品;3,myRole等级;4,party等级;5,采集物品;6，到达坐标;7副本通关；18参加军务；20时空宝箱，23--推图副本首次通关，24--首杀世界BOSS)
        {
            case 1:	//NPC对话
            case 2: //拥有物品
                // A target of zero means there is no NPC to reach, so nothing is done.
                if (0 == MissionTargetId)
                    break;

                if (SpriteManager.Instance.HasNpc(MissionTargetId))	//对话NPC
                {
                    CNpc npc = SpriteManager.Instance.GetNpc(MissionTargetId);
                    // The talk range here is 1.5 units, tighter than the 2.0 used for accept and
                    // hand-in.
                    if ((null != npc) && MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), npc.GetPosition()) < 1.5f)
                    {
                        PersonControl.Instance.TargetObject = npc;
                        npc.DoTalk();
                    }
                }
                else//打开绑定到NPC的面板
                {
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPanelOnRunIntoNpc(MissionTargetId);
                }

                break;
            case 3:		//myRole等级
            case 4:		//party等级
                if (null != PersonControl.Instance)
                {
                    if (SHJXCORE.SingletonObject<GuideSystem>.Instance.IsGuiding())
                    {
                        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.GuideTips);
                    }
                    else
                    {
                        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                        if (null != mainPanel)
                        {
                            mainPanel.OpenAutoStatus();
                        }

                    }
                }
                break;
            case 5:	//采集物品
                {
                    // Collection targets are matched by item id. Only the first collectable within
                    // 1.5 units is used.
                    Dictionary<int, CNpc>.Enumerator em = SpriteManager.m_pCollectManager.GetCollectionEnumerator();
                    while (em.MoveNext())
                    {
                        CNpc cNpcCollect = em.Current.Value;
                        if (null != cNpcCollect && cNpcCollect.m_nItemID == MissionTargetId &&
                           MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), cNpcCollect.GetPosition()) < 1.5f)
                        {
                            PersonControl.Instance.TargetObject = cNpcCollect;
                            cNpcCollect.DoTalk();
                            break;
                        }
                    }

                }
                break;
            case 6:	//到达坐标
                break;
            case 7:  //副本通关
                {
                    // MissionTargetId is read as a copy-scene id. Without that config no prompt is
                    // shown.
                    CopyScene cofig = Config.GetCopyScene(MissionTargetId);
                    if (null != cofig)
                    {
                        //进入待通关剧情副本的时候弹出提示框
                        string dicContent = Config.GetDictionary(9708)._CN;
                        // Dictionary entry 9708 is a format string whose {0} is the copy name.
                        // Only the OK button enters the copy.
                        var confirmTips = TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(dicContent,cofig.name), ConfirmTipsType.Cancel_Ok_Button,
                            () =>
                            {
                                // The lambda reads the MissionTargetId field when the button is
                                // pressed, so a target changed while the prompt is open is the one
                                // that gets entered.
                                CopySceneManager.Instance.EnterCopyScene(MissionTargetId, CopySceneType.Story_Type);
                            });
                    }
                }
                break;
            case 23: //推图副本首次通关
                {
                    CopyScene cofig = Config.GetCopyScene(MissionTargetId);
                    if (null != cofig)
                    {
                        //进入待通关剧情副本的时候弹出提示框
                        string dicContent = Config.GetDictionary(9708)._CN;
                        var confirmTips = TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(dicContent, cofig.name), ConfirmTipsType.Cancel_Ok_Button,
                            () =>
                            {
                                CopySceneManager.Instance.EnterCopyScene(MissionTargetId, CopySceneType.Story_Type);

                            });
                    }
                }
                break;
            // Copy challenge and success types open the daily copy panel at taskTarget. During
            // guidance they only hide second-level UI except GuideTips.
            case 9:
            case 10:    //副本挑战
            case 22:	//副本成功
                if (SHJXCORE.SingletonObject<GuideSystem>.Instance.IsGuiding())
                {
                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.GuideTips);
                }
                else
                {
                    //去进行日常任务副本，直接打开副本参加面板
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, mb.taskTarget);
                }


                break;
            case 17:		//竞技场挑战（鼓励挂机中擂台）
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel, mb.taskTarget);
                break;
            case 11:			//拥有宠物
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulAttr);
                break;
            case 12:			//拥有法宝
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenFabaoPanel();
                break;
            case 13:			//拥有坐骑
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPartnerPanel();
                break;
            case 14:			//拥有宝石
                UIControl.Instance.Init(UIControl.SecendLevelUIType.GemPanel);
                UIControl.Instance.PanelManager.GetPanel(Panels.GemPanel).Show(true);
                break;
            case 15:	    //装备强化（物品、材料）
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Strength);
                break;
            case 16:		//置顶品阶（物品、材料）
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Refine);
                break;
            case 20:	//时空宝箱
                break;
            case 18:    //参加军务
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GuanFuXuanShang, 7);
                break;
            case 24:    //首杀世界BOSS
                {
                    // The confirmation asks the MultiPlayerMissionManager to enter instead of
                    // entering a story copy directly.
                    CopyScene cofig = Config.GetCopyScene(MissionTargetId);
                    if (null != cofig)
                    {
                        //首杀BOSS的任务首先要知道自己是否在组队状态中
                        string dicContent = Config.GetDictionary(9708)._CN;
                        var confirmTips = TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(dicContent, cofig.name), ConfirmTipsType.Cancel_Ok_Button,
                            () =>
                            {
                                SHJXCORE.Singleton<MultiPlayerMissionManager>.Instance.SendAskEnterCopy();
                            });
                    }
                }
                break;
            case 25://参加帮派界面
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenGangPanel(GangPanel.GangPanelType.Default);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Sequence 38 never resumes tracing. Other sequences resume it only outside copy-scene
    /// instances.
    /// </summary>
    public void OnTvStop(int seqId)
    {
        if (seqId == 38)
        {
            return;
        }
        
        if (SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.CopySceneInstance)
        {
            ContinueMissionTracing();
        }
    }

    /// <summary>
    /// Turns auto-tracing on, then refreshes the tracker. It requests auto mode only for a trunk
    /// quest and manual mode for a branch quest. Any other class leaves the tracker untouched.
    /// </summary>
    public void ContinueMissionTracing()
    {
        EnableAutoMissionTracing();

        MissionBase mission_tbl = Config.GetMissionBase(CurrentTrunkMissionId);
        if (null != mission_tbl)
        {
            if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)//如果任务是主线任务
            {
                UpdateMissionTracingInfo(mission_tbl.id, true);
            }
            else if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Branch)//如果任务是支线任务
            {
                UpdateMissionTracingInfo(mission_tbl.id, false);
            }
        }
    }

    #region 协议部分
    /// <summary>
    /// The coordinates are sent as given, with no check against the scene.
    /// </summary>
    public void AskTransfrom(int sceneID, int xPOS, int yPOS, int zPOS)
    {
        //请求任务传送
        CGMissionTransfer msg = new CGMissionTransfer();
        msg.SceneID = sceneID;
        msg.XPOS = xPOS;
        msg.YPOS = yPOS;
        msg.ZPOS = zPOS;
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// The reply is expected to feed ChangeMissionState through the slot handlers.
    /// </summary>
    public void AskMissionList(int playerId)
    {
        //登陆游戏时请求
        CGMissionList msg = new CGMissionList();
        msg.CharID = playerId;
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Goes through UpdateMissionList's state-5 path indirectly: it sends operation 5 with the raw
    /// mission id, not a slot TaskIndex.
    /// </summary>
    public void AskCommitNoExpMission(int missionId)
    {
        //活动提交任务
        updateMossionList(missionId, 5);
    }

    /// <summary>
    /// Turns a client-side state into a server operation. State 1 sends the mission id with
    /// operation 1. States 2, 3 and 5 send the slot's TaskIndex with operations 3, 2 and 4. Any
    /// other state sends nothing.
    /// </summary>
    public void UpdateMissionList(int missionId, int state)
    {
        //服务器处理主角面板相关的任务协议
        if (missionId == -1)	//主角面板点任务跳转任务的情况
		    missionId = CurrentMissionId;	

		int missionIndex = -1;
		// The loop does not break, so the last slot holding the mission supplies the TaskIndex. If
		// no slot holds it, -1 is sent for states 2, 3 and 5.
		for (int i=0; i<Max_CanAccept_Mission_Num; i++)
		{
            if (!AcceptMissionList[i].m_bVaild)
                continue;


			if (missionId == AcceptMissionList[i].m_pInfo.TaskId)
			{
				missionIndex = AcceptMissionList[i].m_pInfo.TaskIndex;
			}
		}


        if (state == 1)			    //主角面板点的任务想要接取任务
        {
            updateMossionList(missionId, 1);
        }
        else if (state == 2)        //任务发统一状态1的时候，转变成这个状态领取奖励
        {
            updateMossionList(missionIndex, 3);
        }
        else if (state == 3)        //任务人物模型移动到任务执行坐标地点进行操作
        {
            updateMossionList(missionIndex, 2);
        }
        else if (state == 5)	    //活动提交任务
        {
            updateMossionList(missionIndex, 4);
        }
    }

    /// <summary>
    /// Sends a give-up request (operation 4) for the slot's TaskIndex. Trunk missions never yield
    /// an index, because the class test skips every slot for them.
    /// </summary>
    public void AskGiveUpMission(int missionId, int state)
    {
        //服务器处理放弃任务相关的任务协议
        if (missionId == -1)	//主角面板点任务跳转任务的情况
            missionId = CurrentMissionId;

        int missionIndex = -1;
        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            if (!AcceptMissionList[i].m_bVaild)
                continue;

            // The row looked up belongs to missionId, not to the slot being scanned, so the trunk
            // test gives the same answer for every slot.
            MissionBase mission_tbl = Config.GetMissionBase(missionId);
            if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Trunk)    //主线任务不能放弃
                continue;

            if (missionId == AcceptMissionList[i].m_pInfo.TaskId)
            {
                missionIndex = AcceptMissionList[i].m_pInfo.TaskIndex;
            }
        }

        // A request goes out only for a positive TaskIndex.
        if (missionIndex > 0)
            updateMossionList(missionIndex, 4);
    }

    /// <summary>
    /// The single sender for CGMissionUpdate. The first argument is a TaskIndex or a raw mission
    /// id, depending on the caller's operation.
    /// </summary>
    void updateMossionList(int missionIndex, int typeID)
    {
        //客户端向服务端请求任务状态改变
        CGMissionUpdate msg = new CGMissionUpdate();
        msg.SetTaskIndex(missionIndex);
        msg.SetOperId(typeID);
        NetManager.Instance.SendToGameServer(msg);

    }

    /// <summary>
    /// Sends the TaskIndex of CurrentMissionId's slot with the given operation. When no valid slot
    /// holds that mission, -1 is sent.
    /// </summary>
    public void AskQuickEnterScene(int operId)
    {
        // 请求跳转
        CGMissionQuickGo msg = new CGMissionQuickGo();
        int missionIndex = -1;
        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            if (!AcceptMissionList[i].m_bVaild)
                continue;

            if (CurrentMissionId == AcceptMissionList[i].m_pInfo.TaskId)
            {
                missionIndex = AcceptMissionList[i].m_pInfo.TaskIndex;
            }
        }

        msg.TaskIndex = missionIndex;
        msg.OperId = operId;
        NetManager.Instance.SendToGameServer(msg);

    }

    public void SendStoryStop()
    {
        CGStoryStop msg = new CGStoryStop();
        NetManager.Instance.SendToGameServer(msg);
    }

    #endregion


    #region 日常任务相关
    //发送消息给服务器日常任务列表
    public void AskDailyMissionList()
    {
        // The reply is not handled in this class. These daily requests only send.
        CGDailyMissionList msg = new CGDailyMissionList();
        NetManager.Instance.SendToGameServer(msg);
    }

    //发送消息给服务器刷新某个任务的品质
    public void RefreshDailyMissionQuality(int index, int qualityType)
    {
        CGDailyRefreshMissionQuality msg = new CGDailyRefreshMissionQuality();
        msg.Index = index;
        msg.QualityType = qualityType;
        NetManager.Instance.SendToGameServer(msg);
    }


    //发送消息给服务器刷新全部日常任务
    public void RefreshAllDailyMission()
    {
        CGDailyRefreshAllTask msg = new CGDailyRefreshAllTask();
        NetManager.Instance.SendToGameServer(msg);
    }

    //发送消息领取日常任务奖励
    public void ReceiveAllDailyReward()
    {
        CGDailyReceiveAllReward msg = new CGDailyReceiveAllReward();
        NetManager.Instance.SendToGameServer(msg);
    }

    public bool GetDailyShowStatus()
    {
        bool status = false;
        // This reduces to: activity 7 open and (count below the cap, or reward not yet taken).
        // Example with a cap of 20: count 20 and bReceiveReward false gives true; count 20 and
        // true gives false; count 5 gives true either way.
        status = CopySceneManager.Instance.GetActivityOpenStatus(7) &&
                (SHJXCORE.Singleton<QuestManager>.Instance.CompleteDailyMissionNum < SHJXCORE.Singleton<QuestManager>.Instance.DAILY_TOTAL_REWARD_TIMES || (!SHJXCORE.Singleton<QuestManager>.Instance.bReceiveReward
                 && !(SHJXCORE.Singleton<QuestManager>.Instance.CompleteDailyMissionNum < SHJXCORE.Singleton<QuestManager>.Instance.DAILY_TOTAL_REWARD_TIMES)));
        return status;
    }

    public int[] GetRefreshBlueCostInfo()
    {
        return GetConstantInfo("daily_mission_refresh_quality_blue");
    }

    public int[] GetRefreshGoldCostInfo()
    {
        return GetConstantInfo("daily_mission_refresh_quality_gold");
    }

    /// <summary>
    /// Returns constant7 of the named constant, or logs and returns null when the key is missing.
    /// Callers of the blue and gold cost getters must handle null.
    /// </summary>
    int[] GetConstantInfo(string itemInfoKey)
    {
        Constant constant = Config.GetConstant(itemInfoKey);
        if (null != constant)
        {
            return constant.constant7;
        }
        else
        {
            LogManager.Log("刷新日常任务品质所需要的物品信息找不到 ：  " + itemInfoKey, LogType.ERROR);
            return null;
        }
    }


    /// <summary>
    /// Gives 3 while the daily mission list panel exists, otherwise 0.
    /// </summary>
    public int GetTaskClassify()
    {
        if (null != DailyMissionListPanel.Instance)
            return 3;
        else
            return 0;
    }


    //刷新帮派日常任务界面

    public void UpdateGangDailyMissionPanel(int completeNum, int totalNum, int remainTime)
    {
        // Only re-sorts GangDailyMissionInfoList with DailyMissionListSort. The three arguments
        // are not read.
        GangDailyMissionInfoList.Sort(new DailyMissionListSort());
    }


    //检查当前日常任务list列表中有没有某个任务,有就刷新相应项
    public void CheckDailyMissionItem(Msg_MissionInfo missionInfo, int updateType = -1)
    {
		// Every matching valid entry is updated, since the loop does not stop at the first match.
		List<QuestContainer> missionList = DailyMissionInfoList;
        for (int i = 0; i < missionList.Count; ++i)
        {
			QuestContainer item = missionList[i];
            if (item.m_bVaild && item.m_pInfo.TaskId == missionInfo.TaskId)
            {
                item.m_pInfo = missionInfo;
				// Writing the item back keeps the list correct whether QuestContainer is a class
				// or a struct.
				missionList[i] = item;

                //--日常装备
                if (updateType > 0)
                {
                    MissionBase mission_tbl = Config.GetMissionBase(missionInfo.TaskId);
                    // Only daily equip missions (dailyTaskType 5) change IsInDailyEquipTask:
                    // accept sets it, and commit or give-up clears it. Other update types leave it
                    // alone.
                    if (mission_tbl.dailyTaskType == 5)
                    {
                        switch (updateType)
                        {
                            case 1: IsInDailyEquipTask = true; break;
                            case 2: 
                            case 4: IsInDailyEquipTask=false; break;
                            default: break;
                        }
                    }
                }

                //刷新日常任务界面
                if (null != DailyMissionListPanel.Instance)
                {
                    DailyMissionListPanel.Instance.RefreshGridItems();

                    //--指引检测
                    ActivityPanelNew m_pPanelNew =
                    (ActivityPanelNew)UIControl.GetPanel(Panels.ActivityPanelNew);
                    if (m_pPanelNew != null)
                        m_pPanelNew.SetLittleMarkStatus();
                }
            }
        }
    }


    //周环任务
    public void CheckWeeklyMissionItem(Msg_MissionInfo missionInfo, int updateType = -1)
    {
        //--周环任务
        if (null != WeeklyMissionPanel.Instance)
        {
            // Only weekly-class missions are pushed to the panel, and only while that panel
            // exists.
            MissionBase mission_tbl = Config.GetMissionBase(missionInfo.TaskId);
            if (mission_tbl.taskClassify == (int)E_QUEST_CLASS.Weekly)
            {
                WeeklyMissionPanel.Instance.RefreshMissionInfo(missionInfo);
            }
        }
    }
    #endregion

    #region 帮派任务

    //请求有哪些帮派循环任务
    public void SendAskGangMissionCircle()
    {
        CGAskGangCircleMissionId msg = new CGAskGangCircleMissionId();
        NetManager.Instance.SendToGameServer(msg);
    }

    #endregion

    #region 龙兽

    // 请求龙兽任务属性
    public void SendAskDragonMission()
    {
        selnero.message.CGAskDragonMission msg = new selnero.message.CGAskDragonMission();
        NetManager.Instance.SendToGameServer(msg);
    }

    // 进行装备兑换
    public void SendAskExchangeItem(int nIdx)
    {
        CGAskExchangeItem msg = new CGAskExchangeItem();
        msg.CurIdx = nIdx;
        NetManager.Instance.SendToGameServer(msg);
    }

    //检查是否含有龙兽任务
    public void CheckHasDragonMission()
    {
        // Recomputed from the slots on each call. It is true when at least one valid slot holds a
        // Dragon-class mission.
        IsHasDragonMission = false;
        for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
        {
            if (AcceptMissionList[i].m_bVaild)
            {
                MissionBase missionInfo = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
                if (null == missionInfo)
                    continue;

                if (missionInfo.taskClassify == (int)E_QUEST_CLASS.Dragon)
                {
                    IsHasDragonMission = true;
                    break;
                }
            }
        }
        // Once a dragon mission has been seen, IsAlreadyFinishDragonMission stays true, because
        // nothing in this class sets it back. IsShowDragonMissionTips therefore returns true only
        // until the first dragon mission is held.
        if (IsHasDragonMission)
            IsAlreadyFinishDragonMission = true;

    }

    // 是否触发神龙入侵
    public bool IsShowDragonMissionTips()
    {
        //没有完成过一次神龙入侵
        if (!IsAlreadyFinishDragonMission)
        {
            return true;
        }
        return false;
    }

    #endregion

  
    #region 周环

    public void AskWeeklyMissionInfo()
    {
        //请求周环任务数据
        CGWeeklyMissionInfo msg = new CGWeeklyMissionInfo();
        NetManager.Instance.SendToGameServer(msg);
    }
    #endregion 



    #region 探索采集
    /// <summary>
    /// 名字板，上显示探索采集任务相关的更好的装备图标
    /// </summary>
    public void PutOnCollectBetterIconOnNameBoard()
    {
        // Rebuilds the full icon list on each call, so icons for missions that are no longer
        // complete disappear.
        try
        {
            missionTracing = MainPanel.GetMissionTracing();
            if (null == missionTracing)     //首先任务追踪的UI必须存在
                return;
            // The list is passed on even when empty.
            List<string> itemIcons = new List<string>();

            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                    continue;

                MissionBase mission_tbl = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
                if (null == mission_tbl)    //任务必须在MissionBase里
                    continue;

                if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE && mission_tbl.taskType == 27)
                {
                    if (null == PersonControl.Instance)
                    {
                        return;
                    }
                    IList<int> taskList = AcceptMissionList[i].m_pInfo.taskDataList;
                    //菁灵
                    int itemID = taskList[3];
                    if (itemID != 0)
                    {
                        Item itemInfo = Config.GetItem(itemID);
                        itemIcons.Add(itemInfo.icon);
                    }
                }
            }
            // The name board is updated only when the player has one.
            if (PersonControl.Instance.nameBoard)
            {
                
                PersonControl.Instance.nameBoard.ShowCollectBetterIcon(itemIcons);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,UpdateMissionTracingInfo Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

    /// <summary>
    /// 获得可采集更好装备的itemId
    /// </summary>
    /// <returns></returns>
    public int GetCollectBetterItemId()
    {
        // Returns taskList[3] of the last valid slot that holds a complete type-27 mission. It
        // returns 0 when there is none, when the tracker UI is missing, or when there is no
        // player.
        int itemID = 0;

        try
        {
            missionTracing = MainPanel.GetMissionTracing();
            if (null == missionTracing)     //首先任务追踪的UI必须存在
                return itemID;

            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                    continue;

                MissionBase mission_tbl = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
                if (null == mission_tbl)    //任务必须在MissionBase里
                    continue;

                int[] taskItem = DConfig.GetIntArray(mission_tbl.taskItemId);
                if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE && mission_tbl.taskType == 27)
                {
                    if (null == PersonControl.Instance)
                    {
                        return itemID;
                    }
                    IList<int> taskList = AcceptMissionList[i].m_pInfo.taskDataList;
                    //菁灵

                    itemID = taskList[3];
                }
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,UpdateMissionTracingInfo Error: " + ex.StackTrace, LogType.ERROR);
        }
        // The same value is returned on the exception path, whatever was found before the throw.
        return itemID;
    }
    /// <summary>
    ///  采集更好装备的任务进度
    /// </summary>
    /// <returns></returns>
    public float GetCollectBetterMissionRatio()
    {
        // 1.0f is the fallback when no slot matches or the tracker UI or player is missing.
        float ratio = 1.0f;
        try
        {
            missionTracing = MainPanel.GetMissionTracing();
            if (null == missionTracing)     //首先任务追踪的UI必须存在
                return ratio;

            for (int i = 0; i < Max_CanAccept_Mission_Num; i++)
            {
                if (!AcceptMissionList[i].m_bVaild)
                    continue;

                MissionBase mission_tbl = Config.GetMissionBase(AcceptMissionList[i].m_pInfo.TaskId);
                if (null == mission_tbl)    //任务必须在MissionBase里
                    continue;

                int[] taskItem = DConfig.GetIntArray(mission_tbl.taskItemId);
                if (AcceptMissionList[i].m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE && mission_tbl.taskType == 27)
                {
                    if (null == PersonControl.Instance)
                    {
                        return ratio;
                    }
                    IList<int> taskList = AcceptMissionList[i].m_pInfo.taskDataList;
                    int itemID = taskList[3];//菁灵
                    if (itemID != 0)
                    {
                        Item itemInfo = Config.GetItem(itemID);
                        // taskItem holds item ids followed, five positions later, by their ratios
                        // in hundredths. The bound Length - 5 keeps j + 5 inside the array.
                        for (int j = 0; j < taskItem.Length - 5; j++)
                        {
                            if (itemInfo.id == taskItem[j])
                            {
                                // Example: with taskItem [101,102,103,104,105,100,120,150,180,200]
                                // and item 103, j is 2 and the ratio is taskItem[7] / 100, so
                                // 1.5f.
                                ratio = (taskItem[j + 5]) / 100.0f;
                            }
                        }
                    }
                }
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log("MissionSystemManager,UpdateMissionTracingInfo Error: " + ex.StackTrace, LogType.ERROR);
        }
        return ratio;
    }


    #endregion
    #region 日常任务列表排序器

    /// <summary>
    /// Orders daily quest containers: complete first, then higher quality, then lower sub-type,
    /// with sub-type 5 put first. Both containers must have non-null info.
    /// </summary>
    public class DailyMissionListSort : IComparer<QuestContainer>
    {
        public int Compare(QuestContainer x, QuestContainer y)
        {
            // Completion counts as 1 and anything else as 0, so a complete x comes before an
            // incomplete y.
            int stateX = x.m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE ? 1 : 0;
            int stateY = y.m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE ? 1 : 0;
            if (stateX > stateY)//x已完成,上移
                return -1;
            else if (stateX == stateY)
            {
                //按照任务品质排序
                if (x.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY) >
                   y.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY))
                {
                    return -1;
                }
                else if (x.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY) ==
                        y.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_QUALITY))
                {
                    //按照类型排序（军务 －> 押镖）
                    int typeX = x.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE) == 5 ? -1 : x.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE);
                    // Sub-type 5 is mapped to -1 so that it sorts ahead of every other sub-type.
                    // Example: x sub-type 5 against y sub-type 2 compares -1 with 2 and returns
                    // -1, putting x first.
                    int typeY = y.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE) == 5 ? -1 : y.m_pInfo.GetTaskData(QuestManager.TASK_DATA_INDEX_DAILY_SUBTYPE);
                    if (typeX > typeY)
                    {
                        return 1;
                    }
                    else if (typeX == typeY)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                // Reached when x has the lower quality, so x goes after y.
                return 1;
            }
            // Reached when x is incomplete and y is complete, so x goes after y.
            return 1;
        }
    }

 
    #endregion


}
