/*
 * Turns server replies about missions into client state and UI updates. Init binds each message ID
 * to one handler, and each handler casts packet.mObject to its message type. Many handlers read
 * RetCode, where 0 is success and other codes mostly become a red floating tip via
 * Config.GetDictionary or NetModuleError. Mission state lives on the QuestManager singleton and
 * JDQX state on MultiPlayerMissionManager, and panels are touched only when their Instance or
 * GetPanel result is non-null. The list handler rebuilds completed and accepted missions
 * wholesale, while the update handler applies a single operation.
 */
using System;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class MissionSystemModeHandle : BaseNetHandlel
{
    /// <summary>
    /// Operation IDs compared with GCMissionUpdateRet.OperId. An update whose OperId matches none
    /// of these three gets the extra NPC-flag and can-accept refresh in BackMissionUpdateHandle.
    /// </summary>
    private const int MissionOperAccept = 1;
    private const int MissionOperCommit = 2;
    private const int MissionOperReject = 4;

    /// <summary>
    /// Both the largest accepted-mission count the list handler takes and the number of accept
    /// slots it walks. A longer list is rejected before any slot is touched.
    /// </summary>
    private const int MaxAcceptMissionNum = 10;

    public MissionSystemModeHandle()
    { }

    /// <summary>
    /// Shared object whose methods are bound as handlers when Init runs.
    /// </summary>
    public static MissionSystemModeHandle instance = new MissionSystemModeHandle();

    /// <summary>
    /// Each RegisterHandle call pairs one server message ID with the handler method that receives
    /// its packet.
    /// </summary>
    public override void Init()
    {
        //Mission          
        RegisterHandle(MessageID.GCMissionListRet, BackMissionListHandle);
        RegisterHandle(MessageID.GCMissionUpdateRet, BackMissionUpdateHandle);
        RegisterHandle(MessageID.GCMissionQuickRet, BackMissionQuickHandle);
        //Daily Mission  
        RegisterHandle(MessageID.GCDailyMissionListRet, DailyMissionListHandle);
        RegisterHandle(MessageID.GCDailyRefreshMissionQualityRet, GCDailyRefreshMissionQualityRetHandle);
        RegisterHandle(MessageID.GCDailyReceiveAllRewardRet, GCDailyReceiveAllRewardRetHandle);
        RegisterHandle(MessageID.GCDailyMissionFinishImmediatelyRet, GCDailyMissionFinishImmediatelyRetHandle);
        RegisterHandle(selnero.message.MessageID.GCStoryStart,BackStoryStartHandle);

        RegisterHandle(MessageID.GCJDQXInvateRet, GCJDQXInvateRetHandle);
        RegisterHandle(MessageID.GCJDQXAcceptRet, GCJDQXAcceptRetHandle);
        RegisterHandle(MessageID.GCJDQXInvate, GCJDQXInvateHandle);
        RegisterHandle(MessageID.GCJDQXBeginPlayMusicRet, GCJDQXBeginPlayMusicRetHandle);
        RegisterHandle(MessageID.GCJDQXEndPlayMusicRet, GCJDQXEndPlayMusicRetHandle);
        RegisterHandle(MessageID.GCJDQXPersonalChat, GCJDQXPersonalChatHandle);
        RegisterHandle(MessageID.GCJDQXEnterCopyRet, GCJDQXEnterCopyRetHandle);
        RegisterHandle(MessageID.GCChaoDuEnterCopyRet, GCChaoDuEnterCopyRetHandle);
        RegisterHandle(MessageID.GCChaoDuUseItemRet, GCChaoDuUseItemRetHandle);
        RegisterHandle(MessageID.GCChaoMissionOutOfDate, GCChaoDuOutOfDateHandle);
        RegisterHandle(MessageID.GCAskGangCircleMissionIdRet, GCAskGangCircleMissionIdRetHandle);
        RegisterHandle(MessageID.GCWeeklyMissionInfoRet, GCWeeklyMissionInfoRetHandle);
        RegisterHandle(MessageID.GCWeeklyMissionRefreshRet, GCWeeklyMissionRefreshRetHandle);
        RegisterHandle(MessageID.GCWeeklyMissionFinishImmediatelyRet, GCWeeklyMissionFinishImmediatelyRetHandle);        
        RegisterHandle(selnero.message.MessageID.GCRetDragonMission, GCRetDragonMissionHandle);
        RegisterHandle(selnero.message.MessageID.GCRetGangActivityTask, BackGCRetGangActivityTaskHandle);

        RegisterHandle(selnero.message.MessageID.GCItemMsg, GCItemMsgHandle);
    }

    #region 任务处理回包
    /// <summary>
    ///服务器返回的消息
    /// </summary>
    /// <param name="packet"></param>
    public void BackMissionListHandle(Packet packet)
    {
        // Both catch blocks log the same message, so an exception while rebuilding stays inside
        // the handler. Any state already changed before the throw stays changed.
        try
        {
            GCMissionListRet temp = packet.mObject as GCMissionListRet;

            #region 更新已完成的任务编号
            // Completed IDs are rebuilt from scratch. The set is cleared and refilled from this
            // packet, so an ID missing here no longer counts as completed.
            Singleton<QuestManager>.Instance.ResetMissionObjDic();
            Singleton<QuestManager>.Instance.AllMissionState.Clear();
            for (int i = 0; i < temp.completeTaskListCount; i++)
            {
                Singleton<QuestManager>.Instance.AllMissionState.Add((uint)temp.completeTaskListList[i]);
            }
            #endregion

            // This check comes after the completed set is rebuilt. An oversized list therefore
            // still updates completions but leaves the accept slots and every later refresh
            // untouched.
            if (temp.taskListCount > MaxAcceptMissionNum)
            {
                LogManager.Log("MissionSystemModelHandle: BackMissionListHandle, 当前已接取任务数量超过了最大值！！", LogType.ERROR);
                return;
            }
            
            #region 任务点接受
            Singleton<QuestManager>.Instance.InitAcceptMissionList();
            // All 10 slots are visited. With taskListCount 3, slots 0-2 take the server missions
            // in order and slots 3-9 are reset, so entries from an earlier list do not survive.
            for (int i = 0; i < MaxAcceptMissionNum; i++)
            {
                if (temp.taskListCount > i)
                {
                    Singleton<QuestManager>.Instance.AcceptMissionList[i].OnAccept(temp.taskListList[i]);

                    //检查接到的任务中是否有每日任务
                    Singleton<QuestManager>.Instance.CheckDailyMissionItem(temp.taskListList[i], -1);
                    // Each accepted mission also raises an accept or complete event according to
                    // its state.
                    CheckMissionEvent(temp.taskListList[i]);
                }
                else
                {
                    Singleton<QuestManager>.Instance.AcceptMissionList[i].Reset();
                }
            }
            #endregion

            //刷新小地图上的任务显示
            Singleton<QuestManager>.Instance.UpdateMissionTracingInfo(-1, false);

            // These refreshes run only after all slots are filled, so each of them sees the full
            // accepted list.
            Singleton<QuestManager>.Instance.CheckHasCanAcceptMission();

            //刷新头顶npc任务状态标志
            Singleton<QuestManager>.Instance.RefreshNpcHeadFlag();  
            
            //刷新采集任务光效
            QuestTool.AddCollectMissionEffect();

            // The main UI refresh is skipped while PersonControl has no instance.
            if (PersonControl.Instance != null)
                MainPanelLogic.RefreshMainUIAfterLogin();

            //更新功能预览
            Singleton<PreFunctionManager>.Instance.UpdatePreviewFunction();
            Singleton<QuestManager>.Instance.CheckHasDragonMission();
        }
        catch (UnityException e)
        {
            LogManager.Log("BackMissionListHandle!!! Error Code = " + e.Message, LogType.ERROR);
        }
        catch (Exception e)			
        {
            LogManager.Log("BackMissionListHandle!!! Error Code = " + e.Message, LogType.ERROR);
        }
    }

    /// <summary>
    /// Pushes an accept event for a mission in MS_CONTINUE state and a complete event for one in
    /// MS_COMPLETE, returning true. Any other state pushes nothing and returns false.
    /// </summary>
    private bool CheckMissionEvent(Msg_MissionInfo missionInfo)
    {
        if (missionInfo.TaskState == (int)Enum_taskState.MS_CONTINUE)
        {
            EventAcceptMission accept = Singleton<EventFactory>.Instance.CreateEventAcceptMission(missionInfo.TaskId);
            Singleton<EventSystem> .Instance.PushEvent(accept);
            return true;
        }
        else if (missionInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)
        {
            EventCompleteMission complete = Singleton<EventFactory>.Instance.CreateEventCompleteMission(missionInfo.TaskId);
            Singleton<EventSystem>.Instance.PushEvent(complete);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 任务操作回包
    /// </summary>
    /// <param name="packet"></param>
    public void BackMissionUpdateHandle(Packet packet)
    {
        // Applies the result of one mission operation. RetCode 0 updates state, one listed code
        // asks the player for confirmation, and every other code is logged and shown.
        GCMissionUpdateRet missionUpdate = packet.mObject as GCMissionUpdateRet;

        int result = missionUpdate.RetCode;

        if (result == 0)
        {
            // For an accept, the accept event is pushed first and then ChangeMissionState applies
            // the same OperId.
            if (missionUpdate.OperId == MissionOperAccept)
            {
                EventAcceptMission accept = Singleton<EventFactory>.Instance.CreateEventAcceptMission(missionUpdate.MissionInfo.TaskId);
                Singleton<EventSystem>.Instance.PushEvent(accept);
            }
            SHJXCORE.Singleton<QuestManager>.Instance.ChangeMissionState(missionUpdate.MissionInfo, missionUpdate.OperId);

            // The NPC head flags and the can-accept check are refreshed here only for operations
            // other than accept, commit and reject.
            if (missionUpdate.OperId != MissionOperAccept
                && missionUpdate.OperId != MissionOperReject
                && missionUpdate.OperId != MissionOperCommit)
            {
                Singleton<QuestManager>.Instance.RefreshNpcHeadFlag();
                Singleton<QuestManager>.Instance.CheckHasCanAcceptMission();
            }
            // CheckMissionEvent runs for every successful operation, so a mission now in
            // MS_CONTINUE or MS_COMPLETE state raises its event here too.
            CheckMissionEvent(missionUpdate.MissionInfo);
        }
        else if (result == 301615)
        {
            // For this code a confirm dialog shows dictionary text 301616. OK calls
            // AskCommitNoExpMission with the same OperId, and cancel only logs the code.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(301616)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    Singleton<QuestManager>.Instance.AskCommitNoExpMission(missionUpdate.OperId);
                }, () =>
                    {
                        LogManager.Log("update misiion!!! Error Code = " + result, LogType.ERROR);
                    });
        }
        else
        {
            LogManager.Log("update misiion!!! Error Code = " + result, LogType.ERROR);
            // The error text comes from NetModuleError as a game error, not from
            // Config.GetDictionary.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(result, NetModuleError.ErrorType.GameError), Color.red, 0f);
        }
    }

    /// <summary>
    /// Registered for GCMissionQuickRet, but the packet is not read.
    /// </summary>
    public void BackMissionQuickHandle(Packet packet)
    {
    }

    //每日任务（环式任务）列表
    public void DailyMissionListHandle(Packet packet)
    {
        // The stored list is rebuilt first. The panel is then refreshed only if open, and the
        // counters are stored on QuestManager whether or not the panel exists.
        GCDailyMissionListRet dailyMissionList = packet.mObject as GCDailyMissionListRet;

        //刷新每日任务列表
        RefeshDailyMissionInfoList(Singleton<QuestManager>.Instance.DailyMissionInfoList, dailyMissionList);

        
        //刷新每日任务界面
        if(DailyMissionListPanel.Instance != null)
        {
            // IsReceived is treated as a flag: any value above 0 counts as received.
            DailyMissionListPanel.Instance.RefreshDailyMissionNums(dailyMissionList.CompleteNum, dailyMissionList.IsReceived > 0);
            DailyMissionListPanel.Instance.SetRefreshTime(dailyMissionList.FreeFreshTime);
            DailyMissionListPanel.Instance.LoadItems();
        }
        Singleton<QuestManager>.Instance.CompleteDailyMissionNum = dailyMissionList.CompleteNum;
        Singleton<QuestManager>.Instance.bReceiveReward = dailyMissionList.IsReceived > 0;
    }

    /// <summary>
    /// Clears missionList and wraps each Msg_MissionInfo in a QuestContainer marked valid, keeping
    /// server order. A packet with taskListCount 0 leaves the list empty.
    /// </summary>
    private void RefeshDailyMissionInfoList(System.Collections.Generic.List<QuestContainer> missionList, 
                                                selnero.message.GCDailyMissionListRet dailyMissionList)
    {
        //刷新每日任务列表
        missionList.Clear();
        for (int i = 0; i < dailyMissionList.taskListCount; ++i)
        {
            //任务列表信息必须保存，因刷新时需要使用
            QuestContainer container = new QuestContainer();
            container.m_bVaild = true;
            container.m_pInfo = dailyMissionList.taskListList[i];
            missionList.Add(container);
        }
    }


    //改变每日任务质量回包
    public void GCDailyRefreshMissionQualityRetHandle(Packet packet)
    {
        GCDailyRefreshMissionQualityRet refreshRet = packet.mObject as GCDailyRefreshMissionQualityRet;
        int result = refreshRet.RetCode;

        if (result == 0)
        {
            // On success a green tip (dictionary 7010) is shown, then each returned mission goes
            // through CheckDailyMissionItem with -1, as in the list handler.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7010)._CN, Color.green,0f);

            for (int i = 0; i < refreshRet.taskListCount; i++)
            {
                Msg_MissionInfo missionInfo = refreshRet.GetTaskList(i);
                Singleton<QuestManager>.Instance.CheckDailyMissionItem(missionInfo, -1);
            }
        }
        else
        {
            LogManager.Log("Refresh Mission Quality!!! Error Code = " + result, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(result, NetModuleError.ErrorType.GameError), Color.red,0f);
        }
    }

    //领取每日任务完成总奖励回包
    private void GCDailyReceiveAllRewardRetHandle(Packet packet)
    {
        GCDailyReceiveAllRewardRet receiveRet = packet.mObject as GCDailyReceiveAllRewardRet;
        int result = receiveRet.RetCode;

        if (result == 0)
        {
            if(DailyMissionListPanel.Instance != null)
            {
                // Runs only when the panel is open. Otherwise success changes nothing on the
                // client here.
                DailyMissionListPanel.Instance.RefreshReceiveRewardButton(false, false, true);
            }
        }
        else
        {
            LogManager.Log("Daily Receive AllReward!!! Error Code = " + result, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(result, NetModuleError.ErrorType.GameError), Color.red,0f);
        }
    }

    //使用道具完成每日任务回包
    private void GCDailyMissionFinishImmediatelyRetHandle(Packet packet)
    {
        GCDailyMissionFinishImmediatelyRet finishRet = packet.mObject as GCDailyMissionFinishImmediatelyRet;
        int result = finishRet.RetCode;

        if (result == 0)
        {

        }
        else
        {
            // Success does nothing in this handler. A failure code is used directly as the Config
            // dictionary key.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(result)._CN, Color.red,0f);
        }
    }
    /// <summary>
    /// The packet contents are not read. Any story start is answered at once with SendStoryStop.
    /// </summary>
    public void BackStoryStartHandle(Packet packet)
    {
        Singleton<QuestManager>.Instance.SendStoryStop();
    }
    #endregion

    /// <summary>
    /// 接到激动奇侠的邀请 
    /// </summary>
    /// <param name="packet"></param>
    public void GCJDQXInvateRetHandle(Packet packet)
    {
        // On success the manager starts waiting for agreement. On failure the codes listed below
        // get the teammate's name filled into {0}, and other codes show their dictionary text
        // unformatted.
        GCJDQXInvateRet GCinfo = packet.mObject as GCJDQXInvateRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {
            Singleton<MultiPlayerMissionManager>.Instance.JDQXStartWaitingForAgreement();
        }
        else
        {
            string message=null;
            switch (result)
            {
                case 308052:
                case 308054:
                case 308055:
                case 308056:
                case 308061:
                case 308023:
                case 308024:
                case 308025:
                case 308026:
                    string name = string.Empty;
                    // With no teammate info the name stays empty, so {0} is filled with an empty
                    // string.
                    Msg_TeamMemberInfo info = Singleton<MultiPlayerMissionManager>.Instance.GetTeammateInfo();
                    if (info != null)
                    {
                        name = info.PlayerName;
                    }
                    message = string.Format(Config.GetDictionary(result)._CN, name);
                    break;
                default:
                    message = Config.GetDictionary(result)._CN;
                    break;
            }            

            TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.red, 0f);
        }
    }
    /// <summary>
    /// 队长或队员接到 接受激动奇侠任务回包
    /// </summary>
    /// <param name="packet"></param>
    public void GCJDQXAcceptRetHandle(Packet packet)
    {
        GCJDQXAcceptRet GCinfo = packet.mObject as GCJDQXAcceptRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {
            // The success text depends on the role: 308016 for the leader, 308014 for a member.
            if (Singleton<TeamModel>.Instance.isLeader)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308016)._CN, Color.green, 0f);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308014)._CN, Color.green, 0f);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(result)._CN, Color.red, 0f);
        }
        // The confirm panel is closed after success and after failure alike, if it is open.
        PanelBase panel=UIControl.GetPanel(Panels.TeamConfirmInfoPanel);
        if (panel != null)
        {
            panel.UnLoad(Panels.TeamConfirmInfoPanel);
        }
    }

    /// <summary>
    /// 队员接到 队长发送的激动奇侠邀请
    /// </summary>
    /// <param name="packet"></param>
    public void GCJDQXInvateHandle(Packet packet)
    {
        GCJDQXInvate GCinfo = packet.mObject as GCJDQXInvate;

        // Forwards the leader ID, mission ID and invitation type from the packet to the manager.
        Singleton<MultiPlayerMissionManager>.Instance.JDQXHandleRecvInvatation(GCinfo.LeaderId, GCinfo.MissionId, GCinfo.InvateType);
    }

    /// <summary>
    /// 开始弹奏乐曲
    /// </summary>
    public void GCJDQXBeginPlayMusicRetHandle(Packet packet)
    {
        GCJDQXBeginPlayMusicRet GCinfo = packet.mObject as GCJDQXBeginPlayMusicRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {
            PersonControl.Instance.BeginMusic();
        }
        else
        {
            string message = null;
            switch (result)
            {
                case 308023:
                case 308024:
                case 308025:
                case 308026:
                case 308032:
                case 308033:
                case 308052:
                case 308054:
                case 308055:
                case 308056:
                case 308061:
                case 308046:
                case 308047:
                    string name = string.Empty;
                    // For these codes {0} in the dictionary text is filled with the current
                    // mission's TaskStringData decoded as UTF-8. With no mission info it is filled
                    // with an empty string.
                    Msg_MissionInfo info = Singleton<MultiPlayerMissionManager>.Instance.JDQXGetMissionInfo();
                    if (info != null)
                    {
                        name = info.TaskStringData.ToStringUtf8();
                    }
                    message = string.Format(Config.GetDictionary(result)._CN, name);
                    break;
                default:
                    message = Config.GetDictionary(result)._CN;
                    break;
            }            
            TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.red, 0f);           
        }
    }

    /// <summary>
    /// 结束弹奏乐曲
    /// </summary>
    public void GCJDQXEndPlayMusicRetHandle(Packet packet)
    {
        GCJDQXEndPlayMusicRet GCinfo = packet.mObject as GCJDQXEndPlayMusicRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {
            // A successful end shows the green 308044 tip only when WhenCommit is 1. Any other
            // value ends silently.
            if (GCinfo.WhenCommit == 1)
            {
                string message = Config.GetDictionary(308044)._CN;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.green, 0f);               
            }
        }
        else
        {
            string message = null;
            switch (result)
            {
                case 308045:
                case 308046:
                case 308047:
                case 308052:
                case 308054:
                case 308055:
                case 308056:
                case 308023:
                case 308024:
                case 308025:
                case 308026:
                case 308032:
                case 308033:
                case 308061:
                    string name = string.Empty;
                    Msg_MissionInfo info = Singleton<MultiPlayerMissionManager>.Instance.JDQXGetMissionInfo();
                    if (info != null)
                    {
                        name = info.TaskStringData.ToStringUtf8();
                    }
                    message = string.Format(Config.GetDictionary(result)._CN, name);
                    break;
                default:
                    message = Config.GetDictionary(result)._CN;
                    break;
            }                      
            // Code 308045 is shown in green even though it arrives as a non-zero code. Every other
            // code is shown in red.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, message, result == 308045 ? Color.green : Color.red, 0f);           
        }
    }

    /// <summary>
    /// 进入拷贝回包
    /// </summary>
    public void GCJDQXEnterCopyRetHandle(Packet packet)
    {
        GCJDQXEnterCopyRet GCinfo = packet.mObject as GCJDQXEnterCopyRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {
       
        }
        else
        {
            string message = null;
            switch (result)
            {
                // Only these two codes get the mission string as {0}. Success does nothing here.
                case 308064:
                case 308072:
                    string name = string.Empty;
                    Msg_MissionInfo info = Singleton<MultiPlayerMissionManager>.Instance.JDQXGetMissionInfo();
                    if (info != null)
                    {
                        name = info.TaskStringData.ToStringUtf8();
                    }
                    message = string.Format(Config.GetDictionary(result)._CN, name);
                    break;

                default:
                    message = Config.GetDictionary(result)._CN;
                    break;
            }            
            TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.red, 0f);            
        }
    }

    /// <summary>
    /// 私发聊天的回包
    /// </summary>
    public void GCJDQXPersonalChatHandle(Packet packet)
    {
        GCJDQXPersonalChat GCinfo = packet.mObject as GCJDQXPersonalChat;

        // Forwards the receiver GUID and message ID from the packet to JDQXSendPersonalChat.
        Singleton<MultiPlayerMissionManager>.Instance.JDQXSendPersonalChat(GCinfo.ReceiverGuid, GCinfo.MsgID);
    }

    #region 超度游魂

    /// <summary>
    /// 超度游魂进入拷贝回包
    /// </summary>
    public void GCChaoDuEnterCopyRetHandle(Packet packet)
    {
        GCChaoDuEnterCopyRet GCinfo = packet.mObject as GCChaoDuEnterCopyRet;
        int result = GCinfo.RetCode;

        if (result == 0)
        {

        }
        else
        {            
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            System.Text.StringBuilder strName = new System.Text.StringBuilder();

            // Member names are gathered only for 308107 and 308108, joined with ", " and with no
            // separator after the last, e.g. three IDs give "A, B, C". For other codes strName
            // stays empty, so {0} becomes an empty string.
            if (result == 308107 || result == 308108)
            {
                for(int i = 0; i < GCinfo.errorPlayerIdsCount; ++i)
                {
                    var itemString = Singleton<TeamModel>.Instance.GetMemberName(GCinfo.errorPlayerIdsList[i]);
                    strName.Append(itemString);
                    if(i != GCinfo.errorPlayerIdsCount - 1)
                        strName.Append(", ");
                }             
            }            
            str.AppendFormat(Config.GetDictionary(result)._CN, strName.ToString());            
            TipsManager.SetTips(TipsSystemType.FloatWordTips, str.ToString(), Color.red, 0f);            
        }
    }

    /// <summary>
    /// 超度游魂获得道具回包
    /// </summary>
    /// <param name="packet"></param>
    public void GCChaoDuUseItemRetHandle(Packet packet)
    {
        GCChaoDuUseItemRet GCinfo = packet.mObject as GCChaoDuUseItemRet;

        // Passes the item, NPC and trigger IDs to ChaoDuYouHunManager.OnUseItem.
        Singleton<ChaoDuYouHunManager>.Instance.OnUseItem(GCinfo.ItemId, GCinfo.NpcId, GCinfo.TriggerId);
    }

    //超度游魂物品过期回包（半小时时间到）
    public void GCChaoDuOutOfDateHandle(Packet packet)
    {
        // The packet is not read. The same tip, 308119, is shown every time.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308119)._CN, Color.red, 0f);
    }

    #endregion

    /// <summary>
    /// 得到门派日常任务回包
    /// </summary>
    /// <param name="packet"></param>
    public void GCAskGangCircleMissionIdRetHandle(Packet packet)
    {
        GCAskGangCircleMissionIdRet GCinfo = packet.mObject as GCAskGangCircleMissionIdRet;

        if (GCinfo.RetCode == 0)
        {
            // On success the detail panel opens for the returned MissionId with 1 as the second
            // argument. The dragon and gang-activity handlers below follow the same pattern.
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(GCinfo.MissionId, 1);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(GCinfo.RetCode)._CN, Color.red, 0f);
        }
    }

    /// <summary>
    /// 得到每日龙门任务回包
    /// </summary>
    /// <param name="packet"></param>
    public void GCRetDragonMissionHandle(Packet packet)
    {
        GCRetDragonMission GCinfo = packet.mObject as GCRetDragonMission;

        if (GCinfo.RetCode == 0)
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(GCinfo.MissionId, 1);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(GCinfo.RetCode)._CN, Color.red, 0f);
        }
    }

    //帮派战活动任务回包
    public void BackGCRetGangActivityTaskHandle(Packet packet)
    {
        GCRetGangActivityTask gcInfo = packet.mObject as GCRetGangActivityTask;
        if (gcInfo.RetCode == 0)
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(gcInfo.MissionId, 1);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(gcInfo.RetCode)._CN, Color.red, 0f);
        }
    }

    #region 周常任务
    public void GCWeeklyMissionInfoRetHandle(Packet packet)
    {
        GCWeeklyMissionInfoRet GCinfo = packet.mObject as GCWeeklyMissionInfoRet;

        // Both counters are stored on QuestManager whether or not the weekly panel is open. The
        // panel receives the whole packet only when its Instance exists.
        Singleton<QuestManager>.Instance.CurWeeklyCircleDoneNum = GCinfo.CircleCompleteNum;
        Singleton<QuestManager>.Instance.CurWeeklyCircleTotalDoneNum = GCinfo.WeekCompleteNum;

        if (WeeklyMissionPanel.Instance != null)
        {
            WeeklyMissionPanel.Instance.RefreshAllInfo(GCinfo);
        }
    }

    public void GCWeeklyMissionRefreshRetHandle(Packet packet)
    {
        GCWeeklyMissionRefreshRet GCinfo = packet.mObject as GCWeeklyMissionRefreshRet;

        // Success does nothing here, and a failure only shows the dictionary text for RetCode.
        if (GCinfo.RetCode == 0)
        {
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(GCinfo.RetCode)._CN, Color.red, 0f);
        }
    }

    public void GCWeeklyMissionFinishImmediatelyRetHandle(Packet packet)
    {
        GCWeeklyMissionFinishImmediatelyRet GCinfo = packet.mObject as GCWeeklyMissionFinishImmediatelyRet;

        if (GCinfo.RetCode == 0)
        {
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(GCinfo.RetCode)._CN, Color.red, 0f);
        }
    }
    #endregion

    //更好物品获得
    public void GCItemMsgHandle(Packet packet)
    {
        // Shows one white tip for the first item in itemsList. The tip text is chosen by the
        // item's quality and filled with the item name and a rate taken from its mission's
        // task-item array.
        GCItemMsg GCinfo = packet.mObject as GCItemMsg;
        //由于为了防止提示语堆叠 暂时修改为只有一个物品的时候才出提示语
        {
            int[] ColorTipsIDs;
            string info=string.Empty;
            float MutiRate=1;
            Constant constant = Config.GetConstant("mission_collect_better");
            if (constant != null)
            {
                // constant1 is split on commas and parsed into ints. Quality 1-5 selects entries
                // 0-4 as dictionary IDs.
                ColorTipsIDs = Array.ConvertAll<string, int>(constant.constant1.Split(new char[] { ',' }), s => int.Parse(s));
                Item item = Config.GetItem(GCinfo.itemsList[0].TemplateId);
                int[] ArrayRateAndItem = DConfig.GetIntArray(Config.GetMissionBase(item.useResult).taskItemId);
                // Scans every position n from 0 to Length-6. Wherever element n equals the item's
                // id, element n+5 divided by 100 becomes the rate: a match at n=2 with element 7
                // equal to 150 gives 1.5. A later match overwrites an earlier one, and with no
                // match the rate stays 1.
                for (int n = 0; n < ArrayRateAndItem.Length - 5; n++)//id+4组几率
                { 
                    if(item.id==ArrayRateAndItem[n])
                    {MutiRate = ArrayRateAndItem[n+5] / 100f;} 
                }
                
                // A quality outside 1-5 leaves info empty, so no tip is shown.
                switch (item.quality)
                {
                    case 1:
                        info = Config.GetDictionary(ColorTipsIDs[0])._CN;
                        break;
                    case 2:
                        info = Config.GetDictionary(ColorTipsIDs[1])._CN;
                        break;
                    case 3:
                        info = Config.GetDictionary(ColorTipsIDs[2])._CN;
                        break;
                    case 4:
                        info = Config.GetDictionary(ColorTipsIDs[3])._CN;
                        break;
                    case 5:
                        info = Config.GetDictionary(ColorTipsIDs[4])._CN;
                        break;
                    default:
                        break;
                }
                if (info != string.Empty)
                {
                    // {0} receives the item name and {1} receives the rate.
                    string _itemString = string.Format(info,item.name, MutiRate);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, _itemString, Color.white, 0f);
                }
            }
        }
    }
}
