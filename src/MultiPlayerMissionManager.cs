/*
 * Decides whether the local player may start the two-player music mission configured under the
 * jian_dan_qin_xin constant. It opens the type-selection, waiting and confirmation panels and
 * sends the related game-server messages. Most methods re-read that constant, using constant7[2]
 * to constant7[3] as an inclusive range of mission ids and constant7[7] as the activity reference
 * that supplies the open level and time windows. Incoming invitations fill missionID and leaderID
 * before the confirmation panel is shown. OnMusicProgress keeps the last reported rate between
 * calls so that a chat request goes out once when progress crosses one half.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

//双人任务管理器
public class MultiPlayerMissionManager:Singleton<MultiPlayerMissionManager>{

    /// <summary>
    /// Both this and leaderID are written together by JDQXHandleRecvInvatation from the latest
    /// incoming invitation.
    /// </summary>
    public int missionID;//任务ID
    public int leaderID;//队长ID

    /// <summary>
    /// Starts at 0, so the first progress report at or above 0.5 already counts as crossing the
    /// half mark.
    /// </summary>
    private float lastProgressRate = 0f;//上次的演奏进度
	public MultiPlayerMissionManager()
	{

	}
    /// <summary>
    /// 打开双人任务类型选择界面
    /// </summary>
    public void OpenMultiMissionTypePanel()
    {
        // Only creates and shows the panel when none exists; if one is already loaded, the call
        // does nothing and does not re-show it.
        if (UIControl.GetPanel(Panels.MultiPlayerMissionTypePanel) == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.MultiPlayerMissionTypePanel);
            UIControl.GetPanel(Panels.MultiPlayerMissionTypePanel).Show(true);
        }
    }
    /// <summary>
    /// 健单琴瑟是否开放时间
    /// </summary>
    /// <returns></returns>
    public bool JDQXCheckOpenTime()
    {
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant != null)
        {
            // Opening hours come from the activity's single-play cycle, start and end fields,
            // while SendAskEnterCopy checks the multi-play fields of the same activity.
            CommonActivityReference snActivityReference = Config.GetCommonActivityReference(constant.constant7[7]);
            if (snActivityReference != null)
            {
                if (DateUtils.CheckCopyValidTime(snActivityReference.singleActCycle, snActivityReference.singleActTime, snActivityReference.singleEndTime))
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 检查是否可以做双人任务
    /// </summary>
    public bool CheckCanAccept(E_QUEST_TYPE missionType)
    {
        bool bFlag = false;
        // Only the JDQX music type is handled; any other type returns false without showing a tip.
        switch (missionType)
        {
            case E_QUEST_TYPE.QUEST_TYPE_JDQX_MUSIC:
                bFlag = JDQXCheckCanAccept();
                break;
            default:
                bFlag = false;
                break;
        }
        return bFlag;
    }

    /// <summary>
    /// The checks run in a fixed order and the first failure shows its own red float tip, so the
    /// player sees one reason at a time. The order is: level, single-play open time, mission
    /// constant7[2] already held or received, being in a team, being the leader, exactly two
    /// members, and the teammate being a friend.
    /// </summary>
    private bool JDQXCheckCanAccept()
    {
        bool bFalg = false;
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant == null)
        {
            return false;
        }
        // Stays 0 when GetTeammateInfo finds nobody.
        long iPartGuid = 0;
        Msg_TeamMemberInfo teamMemberInfo = GetTeammateInfo();
        if (teamMemberInfo != null)
        {
            iPartGuid = teamMemberInfo.PlayerGuid;
        }
        int iOpenLevel = JDQXGetOpenLevel();
        if (PersonControl.Instance.level < iOpenLevel)
        {
            // The dictionary text is a format string filled with the required level.
            string strTips = string.Format(Config.GetDictionary(308053)._CN, iOpenLevel);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strTips,Color.red);
            bFalg = false;
        }
        else if (!JDQXCheckOpenTime())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308029)._CN,Color.red);
            bFalg = false;
        }
        else if (QuestTool.GetMissionState(constant.constant7[2]) || QuestTool.HasReceiveMission(constant.constant7[2]))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(308007)._CN,Color.red);
            bFalg = false;
        }
        else if (!TeamModel.Instance.IsInTeam)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308008)._CN,Color.red);
            bFalg = false;
        }
        else if (false == TeamModel.Instance.IsPlayerLeader(PersonControl.Instance.m_nOid))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308009)._CN,Color.red);
            bFalg = false;
        }
        else if (TeamModel.Instance.TeamInfo.teamMemberListList.Count != 2)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308010)._CN,Color.red);
            bFalg = false;
        }
        else if (!FriendManager.Instance.isFriend(iPartGuid))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308030)._CN,Color.red);
            bFalg = false;
        }
        else
        {
            bFalg = true;
        }
        return bFalg;
    }

    /// <summary>
    /// 获取健单琴瑟开放等级
    /// </summary>
    public int JDQXGetOpenLevel()
    {
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant == null)
        {
            // With no config the level falls back to 99, so any player below level 99 fails the
            // level checks in JDQXCheckCanAccept and JDQXCheckEntranceAvailable.
            return 99;
        }
        CommonActivityReference cActivityReference = Config.GetCommonActivityReference(constant.constant7[7]);
        if(cActivityReference == null)
        {
            return 99;
        }
        return cActivityReference.openLevel;
    }
    /// <summary>
    /// 检查健单琴瑟是否可点击
    /// </summary>
    /// <returns></returns>
    public bool JDQXCheckEntranceAvailable()
    {
        // Becomes true when mission constant7[2] is already in progress or received, which makes
        // the entrance unavailable.
        bool bFlag = false;
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant != null)
        {
            if (QuestTool.GetMissionState(constant.constant7[2]) || QuestTool.HasReceiveMission(constant.constant7[2]))
            {
                bFlag = true;
            }
        }
        // With the constant missing, bFlag stays false, but JDQXCheckOpenTime also returns false,
        // so the result is false either way.
        bool openTime = JDQXCheckOpenTime();
        bool level = PersonControl.Instance.level >= JDQXGetOpenLevel();
        return !bFlag && openTime && level;
    }
    /// <summary>
    /// 健单琴瑟是否已完成
    /// </summary>
    /// <returns></returns>
    public bool JDQXHaveDone()
    {
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant != null)
        {
            // Completion is judged only by the state of mission constant7[3], the upper end of the
            // range.
            return QuestTool.GetMissionState(constant.constant7[3]);
        }
        return false;
    }
    /// <summary>
    /// 队长发送请求，队员匹配打开等待界面
    /// </summary>
    public void JDQXStartWaitingForAgreement()
    {

        // The panel is created on demand, then reinitialised and shown on every call, even when it
        // already existed.
        if (null == UIControl.GetPanel(Panels.TeamConfirmInfoPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmInfoPanel);
        }
        TeamConfirmInfoPanel teamConfirmInfoPanel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
        if (null != teamConfirmInfoPanel)
        {
            teamConfirmInfoPanel.InitPanel(10, TeamConfirmInfoPanel.ShowType.JianDanQinXin);
            teamConfirmInfoPanel.Show(true);
        }
    }
    /// <summary>
    /// 一方收到另外一方的请求，并打开响应界面
    /// </summary>
    /// <param name="leaderId"></param>
    /// <param name="missionId"></param>
    /// <param name="type"></param>
    public void JDQXHandleRecvInvatation(int leaderId,int missionId,int type)//type,1相亲，2另作悲欢，3浮梦十年
    {
        // Recorded even when the confirmation panel cannot be obtained below.
        missionID = missionId;
        leaderID = leaderId;
        if (null == UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmPanel);
        }
        TeamConfirmPanel teamConfirmPanel = UIControl.GetPanel(Panels.TeamConfirmPanel) as TeamConfirmPanel;
        if (null != teamConfirmPanel)
        {
            string leaderName = string.Empty;
            Msg_TeamMemberInfo leader = TeamModel.Instance.TeamLeaderData;
            if (leader != null)
            {
                leaderName = leader.PlayerName;
            }
            // Type 1, 2 or 3 picks a dictionary name, and any other value leaves "?" in the tip.
            // The leader name stays empty when TeamLeaderData is null.
            string missionName = "?";
            switch (type)
            {
                case 1:
                    missionName = Config.GetDictionary(500247)._CN;
                    break;
                case 2:
                    missionName = Config.GetDictionary(500248)._CN;
                    break;
                case 3:
                    missionName = Config.GetDictionary(500249)._CN;
                    break;
            }
            
            string strTips = string.Format(Config.GetDictionary(308049)._CN,leaderName,missionName);
            teamConfirmPanel.InitPanel(strTips, 10, TeamConfirmPanel.ShowType.JianDanQinXin);
            teamConfirmPanel.Show(true);
        }
    }
    /// <summary>
    /// 开始演奏音乐
    /// </summary>
    public void OnBeginPlayMusic()
    {
    }
    /// <summary>
    /// 结束演奏音乐
    /// </summary>
    public void OnFinishPlayMusic()
    {
        // Scans the first ten accepted-mission slots and moves the first valid mission whose
        // config taskType is 20 to state 3 through UpdateMissionList, then stops. Slots whose
        // TaskId has no MissionBase are skipped.
        for (int i = 0; i < 10; ++i)
        {
            if (QuestManager.Instance.AcceptMissionList[i].m_bVaild)
            {
                MissionBase missionBase = Config.GetMissionBase(QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskId);
                if (missionBase == null)
                {
                    continue;
                }
                if (missionBase.taskType == 20)	//可交任务
                {
                    QuestManager.Instance.UpdateMissionList(missionBase.id, 3);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 停止演奏音乐
    /// </summary>
    public void OnBreakPlayMusic()
    {
    }


    #region 数据处理
    /// <summary>
    /// 获取任务信息
    /// </summary>
    /// <returns></returns>
    public Msg_MissionInfo JDQXGetMissionInfo()
    {
        // Only the first ten slots are scanned, and the first valid entry whose TaskId lies within
        // constant7[2] to constant7[3] inclusive is returned. For example, if the range were 100
        // to 103, an accepted TaskId of 102 would match and 104 would not.
        int missionCount = 10;
        QuestContainer[] missionListAccepted = QuestManager.Instance.AcceptMissionList;
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if(constant == null)
        {
            return null;
        }
        for (int i = 0; i < missionCount; ++i)
        {
            if (!missionListAccepted[i].m_bVaild)
            {
                continue;
            }
            if (missionListAccepted[i].m_pInfo.TaskId >= constant.constant7[2] && missionListAccepted[i].m_pInfo.TaskId <= constant.constant7[3])
            {
                return missionListAccepted[i].m_pInfo;
            }
        }
        return null;
    }
    /// <summary>
    /// 获取队练成员信息
    /// </summary>
    /// <returns></returns>
    public Msg_TeamMemberInfo GetTeammateInfo()//获取队友数据(不包括自己)
    {
        // Returns the first member whose PlayerId differs from the local player's, or null when
        // not in a team or when no other member is listed.
        Msg_TeamMemberInfo teammemberinfor = null;
        if (TeamModel.Instance.TeamInfo != null && TeamModel.Instance.IsInTeam)
        {
            for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
            {
                if (TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId != PersonControl.Instance.playerId)
                {
                    teammemberinfor = TeamModel.Instance.TeamInfo.GetTeamMemberList(i);
                    break;
                }
            }
        }
        return teammemberinfor;
    }
    /// <summary>
    /// 获取健单琴瑟任务伙伴名字
    /// </summary>
    /// <returns></returns>
    public string JDQXGetPartnerName()
    {
        // Empty when no mission in the JDQX range is accepted; otherwise the mission's
        // TaskStringData is returned as the partner name.
        string strName = string.Empty;
        Msg_MissionInfo missionInfo = JDQXGetMissionInfo();
        if (missionInfo != null)
        {
            // Reads the field with ToStringUtf8, the same as JDQXSendPersonalChat.
            strName = missionInfo.TaskStringData.ToStringUtf8();
        }
        return strName;
    }
    #endregion

    /// <summary>
    /// 协议:音乐演奏进度
    /// </summary>
    public void OnMusicProgress(float rateProgress)
    {
        // Sends only on the call that moves progress from below 0.5 to 0.5 or more while the
        // current mission is in the JDQX range. For example, 0.4 then 0.6 sends, 0.6 then 0.7 does
        // not, and a later drop below 0.5 re-arms the trigger.
        if (lastProgressRate < 0.5f && rateProgress >= 0.5f && IsDoingJDQX())
        {
            CGJDQXPersonalChat msg = new CGJDQXPersonalChat();
            NetManager.Instance.SendToGameServer(msg);
        }
        // Updated on every call, including calls that sent nothing, so the next comparison always
        // uses the latest rate.
        lastProgressRate = rateProgress;
    }
    /// <summary>
    /// 是否做健单琴瑟任务
    /// </summary>
    /// <returns></returns>
    private bool IsDoingJDQX()
    {
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if(constant == null)
        {
            return false;
        }
        // Unlike JDQXGetMissionInfo, this looks only at QuestManager's current mission id, not at
        // the accepted list.
        int curMissionId = QuestManager.Instance.CurrentMissionId;
        return curMissionId >= constant.constant7[2] && curMissionId <= constant.constant7[3];
    }

    /// <summary>
    /// 向任务伙伴发送私聊消息
    /// </summary>
    /// <param name="receiverGuid"></param>
    /// <param name="msgID"></param>
    public void JDQXSendPersonalChat(long receiverGuid, int msgID)
    {
        // Nothing is sent when msgID has no dictionary entry; otherwise the chat text is that
        // entry's _CN string.
        Dictionary data = Config.GetDictionary(msgID);

        if (data != null)
        {
            string partnerName = string.Empty;
            // The receiver name comes from the JDQX mission's TaskStringData and stays empty when
            // no such mission is accepted.
            Msg_MissionInfo missionInfo = Singleton<MultiPlayerMissionManager>.Instance.JDQXGetMissionInfo();
            if(missionInfo != null)
            {
                partnerName = missionInfo.TaskStringData.ToStringUtf8();
            }
            ChatData chatData = new ChatData();

            chatData.toPlayerGuid = receiverGuid;
            chatData.toPlayerName = partnerName;
            chatData.channelType = 2;
            chatData.chatContent = data._CN;

            Singleton<IChatManager>.Instance.SendChatMessage(chatData);
        }
    }
    /// <summary>
    /// 发送邀请进入副本消息
    /// </summary>
    public void SendAskEnterCopy()
    {
        // A missing config piece returns silently; only the time, team and leader checks show a
        // tip, in that order.
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant == null)
            return;
        CommonActivityReference commonActivityReference = Config.GetCommonActivityReference(constant.constant7[7]);
        if (commonActivityReference == null)
            return;
        Msg_CopyInfo copyInfo = DataManager.Instance.CopyInfoDic[commonActivityReference.id];//副本信息
        if (copyInfo == null)
            return;
        CopyScene copyReference = Config.GetCopyScene(commonActivityReference.copyID);
        if (copyReference == null)
            return;
        // Uses the multi-play cycle and times, unlike JDQXCheckOpenTime, which checks the
        // single-play window.
        if (!DateUtils.CheckCopyValidTime(commonActivityReference.mulActCycle, commonActivityReference.mulActTime, commonActivityReference.mulEndTime))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300705)._CN,Color.red);
            return;
        }
        if (!TeamModel.Instance.IsInTeam)
        {
            string strTips = Config.GetDictionary(308070)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strTips,Color.red);
            return;
        }
        if (!TeamModel.Instance.isLeader)
        {
            string strTips = Config.GetDictionary(308071)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strTips,Color.red);
            return;
        }
        int sceneType = 0;//0单人版副本，1八人版副本，2双人版副本，
        // Scene info is saved before the enter message is sent, and LastCopyInfo is set right
        // after sending.
        CopySceneManager.Instance.SaveCopySceneInfo(copyReference.id, CopySceneType.Team_Type,commonActivityReference.id,sceneType);
        CGJDQXEnterCopy enterCopyMsg = new CGJDQXEnterCopy();
        NetManager.Instance.SendToGameServer(enterCopyMsg);
        CopySceneManager.Instance.LastCopyInfo = copyInfo;
    }
}
