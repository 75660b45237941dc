/*
 * Turns server team messages into changes to the shared TeamModel singleton and to the
 * team-related UI panels. Init binds each message ID to a handler through RegisterHandle. Each
 * handler casts packet.mObject to its message type, then stores team state, shows floating tips,
 * opens or refreshes panels, or sends follow-up requests through TeamModel. This class keeps no
 * state of its own, so TeamModel and UIControl must be usable whenever a packet arrives. In the
 * publish, hire-select and call handlers, RetCode 0 means success, and any other code is used
 * directly as the dictionary key for a red tip.
 */
using System;
using selnero.message;
using UnityEngine;
using SHJXCORE;

/// <summary>
/// Most handlers are private, so they can only be reached through the delegates registered in Init.
/// </summary>
public class TeamCenterModelHandle : BaseNetHandlel
{
    public TeamCenterModelHandle() { }

    /// <summary>
    /// Created on first use of the class. The constructor does nothing, so no message is routed
    /// until Init is called on this instance.
    /// </summary>
    public static TeamCenterModelHandle instance = new TeamCenterModelHandle();
    /// <summary>
    /// A message ID left out of this list never reaches the matching handler below, even though the
    /// method exists.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCMyTeamRet, GCMyTeamHandle);
        RegisterHandle(MessageID.GCEnterTeamRet, GCEnterTeamHandle);
        RegisterHandle(MessageID.GCRespChangeTeamRet, GCRespChangeTeamHandle);
        RegisterHandle(MessageID.GCRespLeaveTeam, GCRespLeaveTeamHandle);
        RegisterHandle(MessageID.GCDropTeamRet, GCDropTeamHandle);
        RegisterHandle(MessageID.GCRespInviteList, GCRespInviteListHandle);
        RegisterHandle(MessageID.GCEnterTeamApply, GCEnterTeamApplyHandle);
        RegisterHandle(MessageID.GCRefreshAroundTeamsRet, GCRefreshAroundTeamsHandle);
        RegisterHandle(MessageID.GCRefreshAroundPlayersRet, GCRefreshAroundPlayersHandle);
        RegisterHandle(MessageID.GCRespSwitchAutoTeam, GCRespSwitchAutoTeamHandle);
        RegisterHandle(MessageID.GCRespApplyEnterSenceRet, GCRespApplyEnterSenceHandle);
        RegisterHandle(MessageID.GCRespStartVoteEnterSence, GCRespStartVoteEnterSenceHandle);
        RegisterHandle(MessageID.GCRespVoteOppose, GCRespVoteOpposeHandle);
        RegisterHandle(MessageID.GCRespVoteAgree, GCRespVoteAgreeHandle);
        RegisterHandle(MessageID.GCRespAllVoteSucc, GCRespAllVoteSuccHandle);
        RegisterHandle(MessageID.GCRespTeamMemberOfflineRet, GCRespTeamMemberOfflineHandle);
        RegisterHandle(MessageID.GCResTeampMemberDieRet, GCResTeampMemberDieHandle);
        RegisterHandle(MessageID.GCResTeampMemberLeaveRet, GCResTeamMemberLeaveHandle);
        RegisterHandle(MessageID.GCRespLeaveScene, GCRespLeaveSceneHandle);
        RegisterHandle(MessageID.GCTeamCopySceneRet, GCTeamCopySceneRetHandle);
        RegisterHandle(MessageID.GCNotifyTeamCall, GCNotifyTeamCallHandle);
        RegisterHandle(MessageID.GCOperTeamFollow, GCOperTeamFollowHandle);
        RegisterHandle(MessageID.GCNotifyTeamFollow, GCNotifyTeamFollowHandle);
        RegisterHandle(MessageID.GCAskMemberSceneIdRet, GCAskMemberSceneIdRetHandle);
        RegisterHandle(MessageID.GCIsInTeamPublishRet, GCIsInTeamPublishRetHandle);
        RegisterHandle(MessageID.GCTeamPublishRet, GCTeamPublishRetHandle);
        RegisterHandle(MessageID.GCCancelTeamPublishRet, GCCancelTeamPublishRetHandle);
        RegisterHandle(MessageID.GCAskTeamPublishListRet, GCAskTeamPublishListRetHandle);
        RegisterHandle(MessageID.GCAskLansquenetRet, GCAskLansquenetRetHandle);
        RegisterHandle(MessageID.GCLansquenetSelectRet, GCLansquenetSelectRetHandle);
        RegisterHandle(MessageID.GCLanNoticeJoin, GCLanNoticeJoinHandle);
        RegisterHandle(MessageID.GCQuickJoinNewPublish, GCQuickJoinNewPublishHandle);
        RegisterHandle(MessageID.GCQuickJoinTeamRet, GCQuickJoinTeamRetHandle);
        RegisterHandle(MessageID.GCCallPersonTeamRet, GCCallPersonTeamRetHandle);
    }

    /// <summary>
    /// Overwrites the cached team info with the server copy and shows no tip, unlike the enter and
    /// change handlers.
    /// </summary>
    private void GCMyTeamHandle(Packet packet)
    {
        GCMyTeamRet gc = packet.mObject as GCMyTeamRet;
        Singleton<TeamModel>.Instance.TeamInfo = gc.TeamInfo;
    }

    private void GCEnterTeamHandle(Packet packet)
    {
        GCEnterTeamRet gc = packet.mObject as GCEnterTeamRet;
        // Type 1 shows the create-success tip and type 2 the join tip. Any other value is logged
        // as an error, but the team is still entered below.
        switch (gc.Type)
        {
            case 1:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.CreateTeamSuccess, Color.green);
                break;
            case 2:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.JoinInTeam, Color.green);
                break;
            default:
                LogManager.Log("GCEnterTeam 非法的type:" + gc.Type, LogType.ERROR);
                break;
        }

        // enterTeam runs before the new TeamInfo is stored, so during that call the model still
        // holds the previous value.
        Singleton<TeamModel>.Instance.enterTeam();
        Singleton<TeamModel>.Instance.TeamInfo = gc.TeamInfo;
    }

    private void GCRespChangeTeamHandle(Packet packet)
    {
        GCRespChangeTeamRet gc = packet.mObject as GCRespChangeTeamRet;
        // Types 1 to 4 format a green tip around gc.PlayerName. Unknown types show nothing and are
        // not logged, yet the team info below is still replaced.
        switch (gc.Type)
        {
            case 1:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(TeamTips.WhoJoinInTeam, gc.PlayerName), Color.green);
                break;
            case 2:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(TeamTips.WhoLeaveTeam, gc.PlayerName), Color.green);
                break;
            case 3:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(TeamTips.WhoKickByTeam, gc.PlayerName), Color.green);
                break;
            case 4:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(TeamTips.WhoBecomeLeaderTeam, gc.PlayerName), Color.green);
                break;
            default:
                break;
        }

        Singleton<TeamModel>.Instance.TeamInfo = gc.TeamInfo;
    }

    private void GCRespLeaveTeamHandle(Packet packet)
    {
        GCRespLeaveTeam gc = packet.mObject as GCRespLeaveTeam;
        // Only type 2 uses a yellow tip. For every type, including an unknown one that is only
        // logged, the model leaves the team afterwards.
        switch (gc.Type)
        {
            case 1:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.AlreadyLeaveTeam, Color.green);
                break;
            case 2:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.KickByLeader, Color.yellow);
                break;
            case 3:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.TeamInOver, Color.green);
                break;
            default:
                LogManager.Log("GCRespLeaveTeam 非法的type:" + gc.Type, LogType.ERROR);
                break;
        }
        Singleton<TeamModel>.Instance.leaveTeam();
    }

    private void GCDropTeamHandle(Packet packet)
    {
        // No fields of the message are read, and no tip is shown before the model leaves the team.
        Singleton<TeamModel>.Instance.leaveTeam();
    }

    private void GCRespInviteListHandle(Packet packet)
    {
        // The invite is auto-accepted, with answer 1 for the first entry in inviteInfoList, in two
        // cases: the AI controller is running with AutoIviteTeam on, or the model's autoInTeam
        // flag is set. For example, with the AI off but autoInTeam true, the first invite is still
        // accepted. Otherwise the list is handed to the model for manual choice.
        GCRespInviteList list = packet.mObject as GCRespInviteList;
        // 救世主功能，自动接受组队邀请
        if ((AIControlMain.IsWorking && RuntimeSettings.AutoIviteTeam)
            || Singleton<TeamModel>.Instance.autoInTeam)
        {
            Singleton<TeamModel>.Instance.SendAcceptInviteMsg(1, list.inviteInfoList[0].InviteId);
        }
        else
        {
            Singleton<TeamModel>.Instance.RefeshInviteList(list);
        }
    }

    private void GCEnterTeamApplyHandle(Packet packet)
    {
        GCEnterTeamApply ger = packet.mObject as GCEnterTeamApply;
        // Reads TeamInfo.IsAutoTeam, so TeamInfo must already be set when an application arrives.
        // An applicant is accepted with answer 1 when that value is 1, or when the AI controller
        // runs with AutoApplyTeam on. Otherwise the application goes into the model's apply list.
        if (Singleton<TeamModel>.Instance.TeamInfo.IsAutoTeam == 1
            || (AIControlMain.IsWorking && RuntimeSettings.AutoApplyTeam))
        {
            Singleton<TeamModel>.Instance.SendAcceptApplyMsg(1, ger.PlayerId);
        }
        else
        {
            Singleton<TeamModel>.Instance.RefeshApplyList(ger);
        }
    }

    private void GCRefreshAroundTeamsHandle(Packet packet)
    {
        GCRefreshAroundTeamsRet ger = packet.mObject as GCRefreshAroundTeamsRet;
        Singleton<TeamModel>.Instance.RefeshAroundTeamList(ger);
    }

    private void GCRefreshAroundPlayersHandle(Packet packet)
    {
        GCRefreshAroundPlayersRet ger = packet.mObject as GCRefreshAroundPlayersRet;
        Singleton<TeamModel>.Instance.RefeshAroundPlayerList(ger);
    }

    private void GCRespSwitchAutoTeamHandle(Packet packet)
    {
        GCRespSwitchAutoTeam ger = packet.mObject as GCRespSwitchAutoTeam;
        // The model is updated first. The button refresh then happens only if TeamPanel is
        // currently loaded; a closed panel simply misses this refresh.
        Singleton<TeamModel>.Instance.setIsAutoTeam(ger.IsAutoTeam);
        TeamPanel team = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
        if (team != null)
        {
            team.RefreshTeamAutoReceiveBtn();
        }
    }

    private void GCRespApplyEnterSenceHandle(Packet packet)
    {
        GCRespApplyEnterSenceRet ger = packet.mObject as GCRespApplyEnterSenceRet;

        // Only RetCode 1 opens the confirm-info panel; every other code is ignored without a tip.
        // The panel is created through UIControl.Init when absent, then looked up again, because
        // Init does not return it.
        if (ger.RetCode == 1)
        {
            if (null == UIControl.GetPanel(Panels.TeamConfirmInfoPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmInfoPanel);
            }

            TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
            if (null != panel)
            {
                // Uses the same 10 that the start-vote handler passes to
                // TeamConfirmPanel.InitPanel.
                panel.InitPanel(10, TeamConfirmInfoPanel.ShowType.CopyScene);
                panel.Show();
            }
        }
    }

    private void GCRespStartVoteEnterSenceHandle(Packet packet)
    {
        GCRespStartVoteEnterSence ger = packet.mObject as GCRespStartVoteEnterSence;

        // An unknown copy scene ID drops the message before anything is saved or shown.
        CopyScene copyScene = Config.GetCopyScene(ger.CopySceneId);
        if (copyScene == null)
        {
            return;
        }
        // The scene is recorded as a team copy scene with its activity ID before the vote panel
        // opens.
        CopySceneManager.Instance.SaveCopySceneInfo(ger.CopySceneId, CopySceneType.Team_Type, copyScene.commonActivityID);

        if (null == UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmPanel);
        }

        TeamConfirmPanel panel = UIControl.GetPanel(Panels.TeamConfirmPanel) as TeamConfirmPanel;

        if (null != panel)
        {
            // The dictionary text is used as a format string with four arguments in order: the
            // starting player's name, the copy scene name, the current member count and the
            // maximum member count.
            panel.InitPanel(string.Format(Config.GetDictionary(7800)._CN, ger.PlayerName,
                copyScene.name, ger.MemberSize, ger.MaxMemberSize), 10, TeamConfirmPanel.ShowType.CopyScene);
            panel.Show();
        }
    }

    private void GCRespVoteAgreeHandle(Packet packet)
    {
        GCRespVoteAgree ger = packet.mObject as GCRespVoteAgree;

        // Only marks the agreeing player on the info panel if that panel is open; the false flag
        // here contrasts with true in the oppose handler.
        TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
        if (null != panel)
        {
            panel.RefreshPanel(ger.PlayerId, Config.GetDictionary(7798)._CN, false);
        }
    }

    private void GCRespVoteOpposeHandle(Packet packet)
    {
        GCRespVoteOppose ger = packet.mObject as GCRespVoteOppose;

        // An opposing vote closes both the confirm panel and the wait panel. Each is looked up
        // twice: once to test for null and once to unload it.
        if (null != UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.GetPanel(Panels.TeamConfirmPanel).UnLoad(Panels.TeamConfirmPanel);
        }

        if (null != UIControl.GetPanel(Panels.TeamConfirmWaitPanel))
        {
            UIControl.GetPanel(Panels.TeamConfirmWaitPanel).UnLoad(Panels.TeamConfirmWaitPanel);
        }


        TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
        if (null != panel)
        {
            // Marks the opposing player on the info panel with the true flag, then a red tip names
            // them regardless of which panels were open.
            panel.RefreshPanel(ger.PlayerId, Config.GetDictionary(7799)._CN, true);
        }

        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7841)._CN, ger.PlayerName), Color.red);
    }

    private void GCRespAllVoteSuccHandle(Packet packet)
    {
        GCRespAllVoteSucc ger = packet.mObject as GCRespAllVoteSucc;

        // The scene ID is appended to the dictionary text by concatenation, not through a format
        // placeholder.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7842)._CN + ger.SceneId, Color.green);
    }

    private void GCRespTeamMemberOfflineHandle(Packet packet)
    {
        GCRespTeamMemberOfflineRet ger = packet.mObject as GCRespTeamMemberOfflineRet;
    }

    private void GCResTeampMemberDieHandle(Packet packet)
    {
        GCResTeampMemberDieRet ger = packet.mObject as GCResTeampMemberDieRet;
    }

    private void GCResTeamMemberLeaveHandle(Packet packet)
    {
        GCResTeampMemberLeaveRet ger = packet.mObject as GCResTeampMemberLeaveRet;
    }

    private void GCRespLeaveSceneHandle(Packet packet)
    {
        GCRespLeaveScene ger = packet.mObject as GCRespLeaveScene;

        if(ger.Type == 1)
        {

        }
        else if (ger.Type == 2)
        {
            // Type 2 makes the model leave the team copy scene.
            Singleton<TeamModel>.Instance.LeaveTeamCopyScene();
        }
    }

    private void GCTeamCopySceneRetHandle(Packet packet)
    {
    }

    private void GCNotifyTeamCallHandle(Packet packet)
    {
        GCNotifyTeamCall ger = packet.mObject as GCNotifyTeamCall;
        // The protocol position is copied field by field into a Vector3 before being handed to the
        // model with the leader name and scene ID.
        Singleton<TeamModel>.Instance.OnNotifyTeamCallHandle(ger.LeaderName, ger.SceneId, new Vector3(ger.ToPos.PosX, ger.ToPos.PosY, ger.ToPos.PosZ));
    }

    private void GCNotifyTeamFollowHandle(Packet packet)
    {
        GCNotifyTeamFollow ger = packet.mObject as GCNotifyTeamFollow;
        Singleton<TeamModel>.Instance.OnNotifyTeamFollowHandle(ger.LeaderName);
    }

    private void GCOperTeamFollowHandle(Packet packet)
    {
        GCOperTeamFollow ger = packet.mObject as GCOperTeamFollow;

        // Any Follow value above zero counts as following.
        Singleton<TeamModel>.Instance.IsFollow = ger.Follow > 0 ? true : false;

        // The follow list is cleared and refilled, so it always mirrors the latest message. For
        // example, Follow 0 with memberIdCount 3 gives IsFollow false but a list of three IDs.
        Singleton<TeamModel>.Instance.TeamFollowList.Clear();

        for (int i = 0; i < ger.memberIdCount; i++)
        {
            Singleton<TeamModel>.Instance.TeamFollowList.Add(ger.memberIdList[i]);
        }

        // StopAutoStatus runs whenever following starts, even if MainPanel is hidden. The follow
        // button is refreshed only while the panel is shown.
        MainPanel panel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
        if (panel != null)
        {
            //判断是打开自动战斗按钮
            if (Singleton<TeamModel>.Instance.IsFollow)
            {
                panel.StopAutoStatus();
            }
            if (panel.IsShown)
            {
                MissionInMain mim = panel.GetMissionInMain();
                mim.SetTeamFollowBtn();
            }
        }
    }

    private void GCAskMemberSceneIdRetHandle(Packet packet)
    {
        GCAskMemberSceneIdRet retMsg = packet.mObject as GCAskMemberSceneIdRet;
        // When the scene ID has no config entry, dictionary text 1161 replaces the map name. The
        // same name and line ID go to both the leader and member menus.
        SceneBase scene = Config.GetSceneBase(retMsg.SceneId);
        LeaderMenuPanel.ShowSceneId(scene != null ? scene.mapName : Config.GetDictionary(1161)._CN, retMsg.LineId);
        MemberMenuPanel.ShowSceneId(scene != null ? scene.mapName : Config.GetDictionary(1161)._CN, retMsg.LineId);
    }
	
	public void GCIsInTeamPublishRetHandle(Packet packet)
    {
        GCIsInTeamPublishRet retMsg = packet.mObject as GCIsInTeamPublishRet;
        // On success, any State above zero marks the team as published, and the publish button is
        // refreshed only if TeamPanel is loaded.
        if (retMsg.RetCode == 0)
        {
            Singleton<TeamModel>.Instance.isInTeamPublish = retMsg.State > 0;
            TeamPanel teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
            if (null != teamPane)
            {
                teamPane.RefreshTeamPublishBtn();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }
    public void GCTeamPublishRetHandle(Packet packet)
    {
        GCTeamPublishRet retMsg = packet.mObject as GCTeamPublishRet;
        if (retMsg.RetCode == 0)
        {
            // Stores the published copy and level range in the model before the flag is set and
            // the button refreshed.
            Singleton<TeamModel>.Instance.copyId = retMsg.CopyId;
            Singleton<TeamModel>.Instance.startLv = retMsg.StartLv;
            Singleton<TeamModel>.Instance.endLv = retMsg.EndLv;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7818)._CN, Color.green);
            Singleton<TeamModel>.Instance.isInTeamPublish = true;
            TeamPanel teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
            if (null != teamPane)
            {
                teamPane.RefreshTeamPublishBtn();
            }
            // Requests page 1 of the publish list. The arguments follow the order CopyId, StartLv,
            // EndLv used by GCQuickJoinTeamRetHandle, here with 0 and the player's own level for
            // both bounds.
            Singleton<TeamModel>.Instance.SendAskTeamPublishListMsg(0, PersonControl.Instance.level, PersonControl.Instance.level, 1);

            // 同时世界发言
            if (retMsg.CopyId == -1)
            {
                Singleton<IChatManager>.Instance.OneKeyRecruit(Config.GetDictionary(1162)._CN, retMsg.CopyId);
            }
            else
            {
                CommonActivityReference xNode = Config.GetCommonActivityReference(retMsg.CopyId);
                if (xNode != null)
                {
                    Singleton<IChatManager>.Instance.OneKeyRecruit(xNode.name, xNode.id);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }
    public void GCCancelTeamPublishRetHandle(Packet packet)
    {
        GCCancelTeamPublishRet retMsg = packet.mObject as GCCancelTeamPublishRet;
        if (retMsg.RetCode == 0)
        {
            // Clears the publish flag and refreshes the button and list in the same way as the
            // publish handler, without touching the stored copy or levels.
            Singleton<TeamModel>.Instance.isInTeamPublish = false;
            TeamPanel teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
            if (null != teamPane)
            {
                teamPane.RefreshTeamPublishBtn();
            }
            Singleton<TeamModel>.Instance.SendAskTeamPublishListMsg(0, PersonControl.Instance.level, PersonControl.Instance.level, 1);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }
    public void GCAskTeamPublishListRetHandle(Packet packet)
    {
        GCAskTeamPublishListRet retMsg = packet.mObject as GCAskTeamPublishListRet;
        if (retMsg.RetCode == 0)
        {
            TeamPanel teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
            if (null != teamPane)
            {
                // The server's page number is passed back, so the panel shows the page the reply
                // belongs to.
                teamPane.RefreshTeamPublishList(retMsg, retMsg.PageNum);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }

    public void GCAskLansquenetRetHandle(Packet packet)
    {
        GCAskLansquenetRet retMsg = packet.mObject as GCAskLansquenetRet;
        // The hire list is rebuilt from scratch, with every entry unselected, using the first
        // lansqueuetCount entries of the message.
        Singleton<TeamModel>.Instance.teamHireList.Clear();
        for (int i = 0; i < retMsg.lansqueuetCount; i++)
        {
            TeamModel.TeamHireData data = new TeamModel.TeamHireData();
            data.bSelect = false;
            data.name = retMsg.lansqueuetList[i].Name;
            data.careerId = retMsg.lansqueuetList[i].CareerId;
            data.hireMoney = retMsg.lansqueuetList[i].Cost;
            data.fightValue = retMsg.lansqueuetList[i].Power;
            data.lanId = retMsg.lansqueuetList[i].LansquenetId;
            Singleton<TeamModel>.Instance.teamHireList.Add(data);
        }
        // The panel is shown and filled only if it is already loaded. Show comes before
        // InitHireCell, which receives the server's Hirnum.
        TeamHirePanel hirePanel = UIControl.GetPanel(Panels.TeamHirePanel) as TeamHirePanel;
        if (null != hirePanel)
        {
            hirePanel.Show();
            hirePanel.InitHireCell(retMsg.Hirnum);
        }
    }

    public void GCLansquenetSelectRetHandle(Packet packet)
    {
        GCLansquenetSelectRet retMsg = packet.mObject as GCLansquenetSelectRet;
        if (retMsg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7839)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }

    public void GCLanNoticeJoinHandle(Packet packet)
    {
        GCLanNoticeJoin retMsg = packet.mObject as GCLanNoticeJoin;
        // Replaces TeamInfo directly without calling enterTeam, unlike GCEnterTeamHandle.
        Singleton<TeamModel>.Instance.TeamInfo = retMsg.TeamInfo;
    }

    public void GCQuickJoinNewPublishHandle(Packet packet)
    {
        GCQuickJoinNewPublish retMsg = packet.mObject as GCQuickJoinNewPublish;
        if (retMsg != null)
        {
            // Nothing happens unless the copy ID has an activity config entry. In that case every
            // player refreshes the publish list, and only a team leader also republishes with the
            // message's copy and level range.
            CommonActivityReference xNode = Config.GetCommonActivityReference(retMsg.CopyId);
            if (xNode != null)
            {
                Singleton<TeamModel>.Instance.SendAskTeamPublishListMsg(0, PersonControl.Instance.level, PersonControl.Instance.level, 1);
                if (Singleton<TeamModel>.Instance.IsInTeam && Singleton<TeamModel>.Instance.isLeader)
                {
                    Singleton<TeamModel>.Instance.SendTeamPublishMsg(retMsg.CopyId, retMsg.StartLv, retMsg.EndLv);
                }
            }
        }
    }

    public void GCQuickJoinTeamRetHandle(Packet packet)
    {
        GCQuickJoinTeamRet retMsg = packet.mObject as GCQuickJoinTeamRet;
        // RetCode 0 only turns on auto recruiting, and only for a team leader. Code 1 also opens
        // the team panel on its publish page first. Code 2 opens the panel and asks for
        // publish-list page 1 filtered by the message's copy and levels. Any other code does
        // nothing.
        if (retMsg.RetCode == 0)
        {
            // 成功加入队伍
            if (Singleton<TeamModel>.Instance.IsInTeam && Singleton<TeamModel>.Instance.isLeader)
            {
                Singleton<TeamModel>.Instance.ChangeAutoRecruitStatus(1, true);
            }
        }
        else if (retMsg.RetCode == 1)
        {
            //打开组队界面
            ChangeToTeamPanel(true);
            if (Singleton<TeamModel>.Instance.IsInTeam && Singleton<TeamModel>.Instance.isLeader)
            {
                Singleton<TeamModel>.Instance.ChangeAutoRecruitStatus(1, true);
            }

        }
        else if (retMsg.RetCode == 2)
        {
            ChangeToTeamPanel(true);
            Singleton<TeamModel>.Instance.SendAskTeamPublishListMsg(retMsg.CopyId, retMsg.StartLv, retMsg.EndLv, 1);
        }
    }

    public void GCCallPersonTeamRetHandle(Packet packet)
    {
        GCCallPersonTeamRet retMsg = packet.mObject as GCCallPersonTeamRet;
        if (retMsg.RetCode == 0)
        {
            // Publishing uses xNode.id from config rather than the raw CopyId. Nothing happens
            // when the config entry is missing.
            CommonActivityReference xNode = Config.GetCommonActivityReference(retMsg.CopyId);
            if (xNode != null)
            {
                Singleton<TeamModel>.Instance.SendTeamPublishMsg(xNode.id, retMsg.StartLv, retMsg.EndLv);
                ChangeToTeamPanel(true);
                if (Singleton<TeamModel>.Instance.IsInTeam && Singleton<TeamModel>.Instance.isLeader)
                {
                    Singleton<TeamModel>.Instance.ChangeAutoRecruitStatus(1, true);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }

    /// <summary>
    /// Closes the activity and copy-scene panels, then opens TeamPanel, creating it first when
    /// needed. All three callers in this class pass true, so the publish page is always shown from
    /// here.
    /// </summary>
    private void ChangeToTeamPanel(bool showPublish = false)
    {
        // 先关闭活动界面
        ActivityPanelNew copyscenepanel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
        if (copyscenepanel != null)
        {
            copyscenepanel.UnLoad(Panels.ActivityPanelNew);
        }

        CopyScenePanel persiscenepanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (persiscenepanel != null)
        {
            // Copies the copy-scene panel's static activity value and records CopyScenePanel as
            // the previous panel, but only when that panel was open.
            TeamPanel.lastactivitybase = CopyScenePanel.lastactivitybase;
            TeamPanel.lastcopyname = Panels.CopyScenePanel;
            persiscenepanel.UnLoad(Panels.CopyScenePanel);
        }

        // 打开组队队伍界面
        TeamPanel teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
        if (null == teamPane)
        {
            // UIControl.Init does not return the panel, so it is fetched again after creation.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamPanel);
            teamPane = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;

        }
        teamPane.Show(true);
        if (showPublish)
        {
            teamPane.ShowPublishPage();
        }
    }
}
