/*
 * Receives the server's gang-related replies and notices and turns each one into client state
 * changes and UI refreshes. Init ties each listed message ID to one handler through
 * RegisterHandle, so Init must run before these packets can be dispatched here. Each handler casts
 * packet.mObject to its own message type and usually branches on OptFlg or RetCode. Success writes
 * data into shared singletons such as GangManager.Instance and PersonControl.Instance and
 * refreshes whichever panels are open, while a failure code becomes a red floating tip through
 * NetModuleError. Several handlers close a request loop by calling GangModel.instance to fetch a
 * list again after a change succeeds, and that reply then lands in another handler here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// Handlers hold no data of their own; every result is written into shared singletons, so whichever
/// packet arrives last decides what those singletons hold.
/// </summary>
public class GangModelHandle : BaseNetHandlel
{
    /// <summary>
    /// The one shared handler object; the delegates passed to RegisterHandle in Init are bound to
    /// this instance.
    /// </summary>
    public static GangModelHandle instance = new GangModelHandle();

    /// <summary>
    /// Pairs each server-to-client gang message ID with its handler method. A handler added below
    /// receives nothing until its ID is registered here, and registering an ID twice depends on how
    /// BaseNetHandlel stores the pairs.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCGetAllGangInfo, BackAllGangInfoHandle);
        RegisterHandle(MessageID.GCCreateGang, BackCreateGangHandle);
        RegisterHandle(MessageID.GCRefreshGangId, BackRefreshGangIdHandle);
        RegisterHandle(MessageID.GCGetMyGangDetail, BackMyGangInfoHandle);
        RegisterHandle(MessageID.GCGetGangMembers, BackGangMembersHandle);
        RegisterHandle(MessageID.GCGetApplyMembers, BackApplyMembersHandle);
        RegisterHandle(MessageID.GCSetApplyAtk, BackSetApplyAtkHandle);
        RegisterHandle(MessageID.GCApplyGang, BackApplyHandle);
        RegisterHandle(MessageID.GCAgreeApplyGang, BackAgreeApplyHandle);
        RegisterHandle(MessageID.GCChangeJob, BackChangJobHandle);
        RegisterHandle(MessageID.GCChangeJobNotify, BackChangeJobNotifyHandle);
        RegisterHandle(MessageID.GCKickOut, BackKickOutHandle);
        RegisterHandle(MessageID.GCChangeNotice, BackChangeNoticeHandle);
        RegisterHandle(MessageID.GCGangSendMailRet, BackSendMailHandle);
        RegisterHandle(MessageID.GCOutGang, BackOutGangHandle);
        RegisterHandle(MessageID.GCRefreshGangActivity, BackRefreshGangActivity);
        RegisterHandle(MessageID.GCFinishGangFight, BackFinishiGangFightHandle);
        RegisterHandle(MessageID.GCRefreshBeKilledCount, BackRefreshBeKilledNum);
        RegisterHandle(MessageID.GCRefreshGangFightScore, BackRefreshGangFightScoreHandle);
        RegisterHandle(MessageID.GCDestoryGang, BackGangDestroyHandle);
        RegisterHandle(MessageID.GCInviteAsk, BackInviteAskHandle);
        RegisterHandle(MessageID.GCInvite, BackInviteHandle);
        RegisterHandle(MessageID.GCInviteSelect, BackInviteSelectHandle);

        RegisterHandle(MessageID.GCWefareRewardInfoRet, BackWefareRewardInfoHandle);
        RegisterHandle(MessageID.GCRetReceiveWefare, BackGetWefareRewardHandle);
        RegisterHandle(MessageID.GCReceiveGangGiftRet, BackGetGangGiftHandle);
        RegisterHandle(MessageID.GCDistributeGangGiftRet, BackDistributeGangGiftHandle);
        RegisterHandle(MessageID.GCGangFightDetail, BackGangFightDetailInfoHandle);
        RegisterHandle(MessageID.GCGetOneGangDetailRet, BackGetOneGangDetailAndMemberHandle);

        RegisterHandle(MessageID.GCGangFightStatusNotify, BackGangFightStatusNotifyHandle);
        RegisterHandle(MessageID.GCEnterFightRet, BackEnterFightSceneHandle);
        RegisterHandle(MessageID.GCRefreshGangFightStatus, BackRefreshGangFightStatusHandle);
        RegisterHandle(MessageID.GCAskAddCollectionBuffRet, BackAskAddCollectionBuffRetHandle);
        RegisterHandle(MessageID.GCCommitCollectionItemRet, BackCommitCollectionItemRetHandle);
        RegisterHandle(MessageID.GCGangFightScoreChanged, OnGangFightScoreChangedHandle);
        RegisterHandle(MessageID.GCGangFightSumAssistantRet, BackGCGangFightSumAssistantRetHandle);
        RegisterHandle(MessageID.GCGangFightViewSelfRet, OnGCGangFightViewSelfRetHandle);
        RegisterHandle(MessageID.GCGangFightSumRankRet, OnGCGangFightSumRankRetHandle);
        RegisterHandle(MessageID.GCGangFightSumSelfRet, OnGCGangFightSumSelfRetHandle);
        RegisterHandle(MessageID.GCGangActivityStatusRet, BackGCGangActivityStatusRet);
        RegisterHandle(MessageID.GCRefreshGangWealth, BackRefreshGangWealth);
        RegisterHandle(MessageID.GCRefreshGangBuildPoint, BackRefreshGangBuildPoint);
        RegisterHandle(MessageID.GCRefreshGangContribution, BackRefreshGangContributionHandle);
        RegisterHandle(MessageID.GCRefreshGangDonateRet, BackGangDonateHandle);
        RegisterHandle(MessageID.GCGiveMoney, BackGiveMoneyHandle);
        RegisterHandle(MessageID.GCGangLvUp, BackGangLvUpHandle);
        RegisterHandle(MessageID.GCLevelupGangBuildingRet, BackLevelupGangBuildingHandle);
        RegisterHandle(MessageID.GCStudyGangSkillRet, OnGCStudyGangSkillRetHandle);
        RegisterHandle(MessageID.GCLevelUpGangSkillRet, OnGCLearnGangSkillRetHandle);

        // Gather replies are shared by several gather types; each of these handlers branches on
        // Gtype and deals with bonfire party, gang dazuo, collect and skill separately.
        RegisterHandle(MessageID.GCGangDazuoOpenAskRet, BackGCGangDazuoOpenAskRetHandle);
        RegisterHandle(MessageID.GCGatherCanGoRet, BackGCGatherStartHandle);
        RegisterHandle(MessageID.GCGatherCheckRet, BackGCGatherCheckRetHandle);
        RegisterHandle(MessageID.GCGatherBeginRet, BackGCGatherBeginRetHandle);
        RegisterHandle(MessageID.GCGatherStop, BackGCGatherStopHandle);
        RegisterHandle(MessageID.GCGatherChange, GCGatherChangeHandle);

        RegisterHandle(MessageID.GCRetGangTruck, OnGangRetTruckHandle);
        RegisterHandle(MessageID.GCSyncGangTruckPositionRet, OnGangRetTruckPosHandle);
        RegisterHandle(MessageID.GCRetGangBeastInfo, OnGangRetBeastInfoHandle);

        RegisterHandle(MessageID.GCAskGangTreeRet, BackGCAskGangTreeRetHandle);
        RegisterHandle(MessageID.GCAskTrainGangTreeRet, BackGCAskTrainGangTreeRetHandle);
        RegisterHandle(MessageID.GCAskPrayGangTreeRet, BackGCAskPrayGangTreeRetHandle);
        RegisterHandle(MessageID.GCAskStartPourGangTreeRet, BackGCAskStartPourGangTreeRetHandle);
        RegisterHandle(MessageID.GCGangTreeBubbleRet, BackGCGangTreeBubbleRetHandle);
        RegisterHandle(MessageID.GCClickGangTreeBubbleRet, BackGCClickGangTreeBubbleRetHandle);
        RegisterHandle(MessageID.GCSendGangTreeAwardRet, BackGCSendGangTreeAwardRetHandle);
        RegisterHandle(MessageID.GCAskGangTreePointInfoRet, BackGCAskGangTreePointInfoRetHandle);
        RegisterHandle(MessageID.GCAskGangTreeFruitRet, BackGCAskGangTreeFruitRetHandle);
        RegisterHandle(MessageID.GCCurrentGangTreePoint, BackGCCurrentGangTreePointHandle);

        RegisterHandle(MessageID.GCGangDefenceOpenRet, BackGCGangDefenceOpenRetHandle);
        RegisterHandle(MessageID.GCGangCopyEnterRet, BackGCGangCopyEnterRetHandle);
        RegisterHandle(MessageID.GCGangCopyNotice, BackGCGangCopyNoticeHandle);

        RegisterHandle(MessageID.GCGangManorClose, BackGCGangManorCloseHandle);

        RegisterHandle(MessageID.GCGangPreFightRet, BackGCGangPreFightRetHandle);
        RegisterHandle(MessageID.GCGetBetInfoListRet, BackGCGetBetInfoListRetHandle);
        RegisterHandle(MessageID.GCBetRet, BackGCBetRetHandle);

        RegisterHandle(MessageID.GCAskGangFightWinInfoRet, BackGCAskGangFightWinInfoRetHandle);

        RegisterHandle(MessageID.GCRetDailyFightInfo, BackGCRetDailyFightInfoHandle);
        RegisterHandle(MessageID.GCRobFightNoticeAll, BackGCRobFightNoticeAllHandle);
        RegisterHandle(MessageID.GCRobFightCopyState, BackGCRobFightCopyStateHandle);
        RegisterHandle(MessageID.GCRobFightEnd, BackGCRobFightEndHandle);
        RegisterHandle(MessageID.GCRobFightIntegralSync, BackGCRobFightIntegralSyncHandle);
        RegisterHandle(MessageID.GCPlayerDie, BackGCPlayerDieHandle);
        RegisterHandle(MessageID.GCGatherSyncRet, BackGCGatherSyncRetHandle);
        RegisterHandle(MessageID.GCGangOutInfoRet, BackGCGangOutInfoRetHandle);

        RegisterHandle(MessageID.GCAskRedpacketRet, BackGCAskRedpacketRetHandle);
        RegisterHandle(MessageID.GCRobRedpacketRet, BackGCRobRedpacketRetHandle);
        RegisterHandle(MessageID.GCSendRedpacketRet, BackGCSendRedpacketRetHandle);

        // The explicit this. binds the same instance methods that the unqualified registrations
        // above bind.
        RegisterHandle(MessageID.GCAskContendRet, this.BackGCAskContendRetHandle);
        RegisterHandle(MessageID.GCBidContendRet, this.BackGCBidContendRetHandle);
        RegisterHandle(MessageID.GCSupContendRet, this.BackGCSupContendRetHandle);

        RegisterHandle(MessageID.GCContendState, this.BackGCContendStateHandle);
        RegisterHandle(MessageID.GCContendScoreSync, this.BackGCContendScoreSyncHandle);
        RegisterHandle(MessageID.GCContendFlagSync, this.BackGCContendFlagSyncHandle);
        RegisterHandle(MessageID.GCContendFightEnd, this.BackGCContendFightEndHandle);
        RegisterHandle(MessageID.GCContendPrizeRet, this.BackGCContendPrizeRetHandle);

        RegisterHandle(MessageID.GCRetGangHonorRank, this.BackGCRetGangHonorRankHandle);
        RegisterHandle(MessageID.GCRetGangMatch, this.BackGCRetGangMatchHandle);
        RegisterHandle(MessageID.GCRetGangActivityType, this.BackGCRetGangActivityTypeHandle);

        RegisterHandle(MessageID.GCClearGangCdRet, this.BackGCClearGangCdRetHandle);
    }

    /// <summary>
    /// Builds the browsable gang list page by page. A CurPage of 0 or below starts a fresh list and
    /// later pages are appended. GANG_ERROR_NO_GANG is taken down the success path rather than the
    /// error path, so on the first page it still clears the list but adds no entries from the
    /// message.
    /// </summary>
    public void BackAllGangInfoHandle(Packet packet)
    {
        GCGetAllGangInfo retMsg = packet.mObject as GCGetAllGangInfo;
        IList<Msg_GangBaseInfo> tempGangList = retMsg.gangBaseInfoListList;
        if (retMsg.OptFlg == 0 || retMsg.OptFlg == NetModuleError.GANG_ERROR_NO_GANG)
        {
            // The first page drops all earlier results before anything is added, so switching back
            // to page 0 never mixes old and new lists.
            if (retMsg.CurPage <= 0)
            {
                GangManager.Instance.GangList.Clear();
            }
            // With the no-gang code the message entries are ignored; only a plain success code
            // appends.
            if (retMsg.OptFlg != NetModuleError.GANG_ERROR_NO_GANG)
            {
                if (tempGangList.Count > 0)
                {
                    foreach (Msg_GangBaseInfo msg in tempGangList)
                    {
                        GangManager.Instance.GangList.Add(msg);
                    }
                    // The whole accumulated list is sorted again after each page with
                    // GangListSortByFightDec, so entries from a later page can move ahead of
                    // entries from earlier pages.
                    GangManager.Instance.GangList.Sort(new GangManager.GangListSortByFightDec());
                }
            }

            // UI work happens only when the page carried entries. First page: the total count is
            // stored and the full list redrawn. Later pages: only UpdateGangListBtn runs. Example:
            // a first page with 10 entries sets GangTotalCount and calls UpdateGangList; an empty
            // first page clears the list and refreshes nothing.
            if (tempGangList.Count > 0)
            {
                if (retMsg.CurPage <= 0)
                {
                    GangManager.Instance.GangTotalCount = retMsg.TotalCount;
                    GangManager.Instance.UpdateGangList();
                }
                else
                {
                    GangManager.Instance.UpdateGangListBtn();
                }
            }
        }
        else
        {
            LogManager.Log("Gang All Gang Error " + retMsg.OptFlg, LogType.Error);
            // NetModuleError turns the numeric code into text from its gang error table; this
            // log-plus-red-tip pattern repeats in most failure branches below.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Result of approving an applicant. On success the applicant list is not edited locally;
    /// ReqApplyMembers asks the server again, and BackApplyMembersHandle rebuilds the list and its
    /// count from that reply.
    /// </summary>
    public void BackAgreeApplyHandle(Packet packet)
    {
        GCAgreeApplyGang retMsg = packet.mObject as GCAgreeApplyGang;
        if (retMsg.OptFlg == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4010)._CN, Color.green);
            GangModel.instance.ReqApplyMembers();
        }
        else
        {
            LogManager.Log("AgreeApply Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Result of the player's own request to join a gang. Besides success and general errors it
    /// treats Gang_Out_Time_CD, the code for the rejoin cooldown, as a special case that offers to
    /// clear the cooldown.
    /// </summary>
    public void BackApplyHandle(Packet packet)
    {
        GCApplyGang retMsg = packet.mObject as GCApplyGang;
        if (retMsg.OptFlg == 0)
        {
            // The gang id from the reply tells GangManager which listed gang now shows the
            // application result.
            GangManager.Instance.RefreshGangApplyResult(retMsg.GangId);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, (Config.GetDictionary(4011)._CN), Color.green);
        }
        else if (NetModuleError.Gang_Out_Time_CD == retMsg.OptFlg)
        {
            // Both the cooldown and the cost are looked up with OutGangTimes minus one, so a
            // player who has left twice queries with 1. The two values fill the confirm text in
            // that order.
            int num = GangManager.Instance.GangOutCD(PersonControl.Instance.OutGangTimes - 1);
            int cost = GangManager.Instance.GangOutCost(PersonControl.Instance.OutGangTimes - 1);
            // Ok sends ReqCGClearGangCd, whose reply is handled by BackGCClearGangCdRetHandle;
            // Cancel shows the text keyed by the error code itself, formatted with num.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "", string.Format(Config.GetDictionary(6676)._CN, num, cost), ConfirmTipsType.Cancel_Ok_Button, delegate() { GangModel.instance.ReqCGClearGangCd(); }, delegate() { TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(retMsg.OptFlg)._CN, num), Color.red); });
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Result of changing a member's job. On success the member list is requested again, so the new
    /// job appears once BackGangMembersHandle re-sorts the list by job.
    /// </summary>
    public void BackChangJobHandle(Packet packet)
    {
        GCChangeJob retMsg = packet.mObject as GCChangeJob;
        if (retMsg.OptFlg == 0)
        {
            GangModel.instance.ReqGangMembers();
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7028)._CN, Color.green);
        }
        else
        {
            LogManager.Log("Change Job Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Pushed when the player's own job changes; it carries no result code. MemberJob is patched
    /// straight away so GangMyselfInfo holds the new job before the re-requested member list
    /// arrives and replaces that entry.
    /// </summary>
    public void BackChangeJobNotifyHandle(Packet packet)
    {
        GCChangeJobNotify retMsg = packet.mObject as GCChangeJobNotify;
        GangManager.Instance.GangMyselfInfo.MemberJob = retMsg.NewJob;
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7029)._CN, Color.green);
        GangModel.instance.ReqGangMembers();
    }
    /// <summary>
    /// The new notice text comes back in the reply and is applied locally without asking for the
    /// gang detail again.
    /// </summary>
    public void BackChangeNoticeHandle(Packet packet)
    {
        GCChangeNotice retMsg = packet.mObject as GCChangeNotice;
        if (retMsg.OptFlg == 0)
        {
            GangManager.Instance.RefreshMyGangNewNotice(retMsg.NewNotice);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4012)._CN, Color.green);
        }
        else
        {
            LogManager.Log("Change Notice Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// A successful mail send needs no client action here; only failures are logged and shown.
    /// </summary>
    public void BackSendMailHandle(Packet packet)
    {
        GCGangSendMailRet retMsg = packet.mObject as GCGangSendMailRet;
        if (retMsg.OptFlg == 0)
        {
        }
        else
        {
            LogManager.Log("send mail Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Result of creating a gang. Success marks the player as having joined a gang and asks for the
    /// gang copy status, the same follow-up BackRefreshGangIdHandle performs; no gang id is read
    /// from this reply.
    /// </summary>
    public void BackCreateGangHandle(Packet packet)
    {
        GCCreateGang retMsg = packet.mObject as GCCreateGang;
        if (retMsg.OptFlg == 0)
        {
            PersonControl.Instance.BEverJoinGang = true;
            GangModel.instance.ReqCGGangCopyStatus();

            // The as-cast yields null when the panel is missing or is not a MainPanel, so the gang
            // reminder refreshes only when the main panel is present.
            MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != p)
            {
                p.ShowGangRemind();
            }

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6677)._CN, Color.green);
        }
        else if (NetModuleError.Gang_Out_Time_CD == retMsg.OptFlg)
        {
            int num = GangManager.Instance.GangOutCD(PersonControl.Instance.OutGangTimes - 1);
            int cost = GangManager.Instance.GangOutCost(PersonControl.Instance.OutGangTimes - 1);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "", string.Format(Config.GetDictionary(6676)._CN, num, cost), ConfirmTipsType.Cancel_Ok_Button, delegate() { GangModel.instance.ReqCGClearGangCd(); }, delegate() { TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(retMsg.OptFlg)._CN, num), Color.red); });
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Result of dissolving the gang. On success the gang panel is unloaded and the gang truck
    /// marker is removed from both the mini map and the world map, the same markers that
    /// OnGangRetTruckPosHandle removes on RetCode 2.
    /// </summary>
    public void BackGangDestroyHandle(Packet packet)
    {
        GCDestoryGang retMsg = packet.mObject as GCDestoryGang;
        if (retMsg.OptFlg == 0)
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.GangPanel).UnLoad(Panels.GangPanel);
            TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(6678)._CN , Color.green);

            MiniMapInMain.DeleteGangTruckTargetOnMap();
            WorldMapPanel.DeleteGangTruckTargetOnMap();
        }
        else
        {
            LogManager.Log("Destroy Gang Error " + retMsg.OptFlg, LogType.Error);
            // Failure here uses a modal box with only an Ok button instead of a floating tip.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), ConfirmTipsType.Ok_Button);
        }
    }
    /// <summary>
    /// Replaces the list of players applying to the gang and mirrors its size into MyGangDetail's
    /// apply count. The grid refresh at the end runs on failure too, so after an error the grid is
    /// drawn from whatever the list held before.
    /// </summary>
    public void BackApplyMembersHandle(Packet packet)
    {
        GCGetApplyMembers retMsg = packet.mObject as GCGetApplyMembers;
        if (retMsg.OptFlg == 0)
        {
            GangManager.Instance.MyGangApplyList.Clear();
            Msg_gangApplyMembers tempApplyDetail = null;
            // Entries are read by index up to applyMemListCount; a reply with none leaves the list
            // empty and the count at 0.
            for (int i = 0; i < retMsg.applyMemListCount; ++i)
            {
                tempApplyDetail = retMsg.GetApplyMemList(i);
                GangManager.Instance.MyGangApplyList.Add(tempApplyDetail);
            }

            // MyGangDetail is only present after BackMyGangInfoHandle has stored it; until then
            // the count is not mirrored.
            if (null != GangManager.Instance.MyGangDetail)
            {
                GangManager.Instance.MyGangDetail.SetGangApplyCount(GangManager.Instance.MyGangApplyList.Count);
            }
        }
        else
        {
            LogManager.Log("Get Apply List Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }

        // Runs on both branches and passes 0 unchanged to RefreshGangApplyListGrid.
        GangManager.Instance.RefreshGangApplyListGrid(0);
    }
    /// <summary>
    /// Rebuilds the member list and picks the player's own entry out of it by guid into
    /// GangMyselfInfo, the object later read by the contribution, activity and job handlers.
    /// </summary>
    public void BackGangMembersHandle(Packet packet)
    {
        GCGetGangMembers retMsg = packet.mObject as GCGetGangMembers;
        if (retMsg.OptFlg == 0)
        {
            GangManager.Instance.MyGangMemberList.Clear();
            Msg_GangMember tempMemberInfo = null;
            for (int i = 0; i < retMsg.gangMemberListCount; ++i)
            {
                tempMemberInfo = retMsg.GetGangMemberList(i);
                GangManager.Instance.MyGangMemberList.Add(tempMemberInfo);
                // If the player's guid is not in the reply, GangMyselfInfo keeps its earlier value
                // instead of being cleared.
                if (tempMemberInfo.MemberGuid == PersonControl.Instance.guid)
                {
                    GangManager.Instance.GangMyselfInfo = tempMemberInfo;
                }
            }
            // Sorting happens only after the whole list is filled, so the grid is drawn in job
            // order.
            GangManager.Instance.SortGangMemberListByJob();
            GangManager.Instance.RefreshGangMemberGrid();
        }
        else
        {
            LogManager.Log("Get Gang Members Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.green);
        }
    }
    /// <summary>
    /// Stores the full detail of the player's gang and copies its camp and name onto PersonControl,
    /// then refreshes the detail view and the player's name board so both show the same gang.
    /// </summary>
    public void BackMyGangInfoHandle(Packet packet)
    {
        GCGetMyGangDetail retMsg = packet.mObject as GCGetMyGangDetail;
        if (retMsg.OptFlg == 0)
        {
            // Several handlers below write into MyGangDetail (wealth, build points, activity,
            // buildings, skills, level), so its content depends on this reply having been
            // received.
            GangManager.Instance.MyGangDetail = retMsg.DetailInfo;

            PersonControl.Instance.gangCamp = retMsg.DetailInfo.GangCamp;
            PersonControl.Instance.gangName = retMsg.DetailInfo.GangName;
            GangManager.Instance.RefreshMyGangDetailInfo();
            PersonControl.Instance.nameBoard.RefreshGangInfo(PersonControl.Instance);
        }
        else
        {
            LogManager.Log("Get My Gang Info Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Another player's invitation to join a gang; the whole message is handed to GangCtrl to show
    /// the prompt.
    /// </summary>
    public void BackInviteAskHandle(Packet packet)
    {
        GCInviteAsk retMsg = packet.mObject as GCInviteAsk;
        GangCtrl.Instance.ShowAskedPanel(retMsg);
        LogManager.Log("Server Ask is Join ", LogType.Error);
    }
    /// <summary>
    /// Unlike most replies in this class, success here is OptFlg 1, not 0; any other value, 0
    /// included, takes the error path with a modal box.
    /// </summary>
    public void BackInviteHandle(Packet packet)
    {
        GCInvite retMsg = packet.mObject as GCInvite;
        if (retMsg.OptFlg == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4013)._CN, Color.green);
        }
        else
        {
            LogManager.Log("Invite Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), ConfirmTipsType.Ok_Button);
        }

    }
    /// <summary>
    /// Also treats OptFlg 1 as success; the whole message feeds GangCtrl's invite tab.
    /// </summary>
    public void BackInviteSelectHandle(Packet packet)
    {
        GCInviteSelect retMsg = packet.mObject as GCInviteSelect;
        if (retMsg.OptFlg == 1)
        {
            GangCtrl.Instance.UpdateTabMgrInfo(retMsg);
        }
        else
        {
            LogManager.Log("Invite Member Return List Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), ConfirmTipsType.Ok_Button);
        }
    }
    /// <summary>
    /// On success the kicked member's name from the reply fills the tip text, then the member list
    /// is requested again.
    /// </summary>
    public void BackKickOutHandle(Packet packet)
    {
        GCKickOut retMsg = packet.mObject as GCKickOut;
        if (retMsg.OptFlg == 0)
        {
            string tempStr = string.Format(Config.GetDictionary(7007)._CN, retMsg.TargetName);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempStr, Color.green);
            GangModel.instance.ReqGangMembers();
        }
        else
        {
            LogManager.Log("Kick Out Member Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Clean-up after leaving is delegated to GangManager.OnPlayerOutOneGang. The leave counters
    /// used by the cooldown prompts are fetched separately when BackRefreshGangIdHandle sees the id
    /// drop to zero and calls ReqCGGangOutInfo.
    /// </summary>
    public void BackOutGangHandle(Packet packet)
    {
        GCOutGang retMsg = packet.mObject as GCOutGang;
        if (retMsg.OptFlg == 0)
        {
            GangManager.Instance.OnPlayerOutOneGang();
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6679)._CN, Color.green);
        }
        else
        {
            LogManager.Log("Exist Gang Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Server push of the player's current gang id. Join and leave are detected by comparing the
    /// stored gangId with the new one before it is overwritten. Example: stored 0 and new 57 counts
    /// as a join and requests fight detail and activity type; stored 57 and new 0 counts as a
    /// leave, requests out-gang info and resets the scene activity timer to -1.
    /// </summary>
    public void BackRefreshGangIdHandle(Packet packet)
    {
        GCRefreshGangId retMsg = packet.mObject as GCRefreshGangId;
        // If the player object does not exist yet, the whole message is ignored and the id is not
        // stored.
        if (PersonControl.Instance != null)
        {
            // Both transition checks must run before gangId is overwritten below, since the old
            // value is lost afterwards.
            if (PersonControl.Instance.gangId <= 0 && retMsg.GangId > 0)
            {
                GangModel.instance.ReqGangFightDetail();
                GangModel.instance.ReqCGGangActivityType();
            }
            if (PersonControl.Instance.gangId > 0 && retMsg.GangId <= 0)
            {
                GangModel.instance.ReqCGGangOutInfo(); 
                // -1 is the same value BackGCRetGangActivityTypeHandle stores when the scene
                // activity is not running.
                GangManager.Instance.GangSenceActivityRemainTimes = -1;
            }
            PersonControl.Instance.gangId = retMsg.GangId;
            PersonControl.Instance.gangName = retMsg.GangName;
            // OnPlayerHasOneGang runs on every refresh with a positive id, not only on the
            // transition from no gang.
            if (PersonControl.Instance.gangId > 0)
            {
                GangManager.Instance.OnPlayerHasOneGang();
            }
            // NoticeInfo is expected to hold an integer as text; it is parsed and looked up as a
            // gang error code, and the resulting text is shown in green.
            if (!string.IsNullOrEmpty(retMsg.NoticeInfo))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(int.Parse(retMsg.NoticeInfo), NetModuleError.ErrorType.GangError), Color.green);
            }
            // BEverJoinGang is set true on every refresh, including one with id 0;
            // BackGCGangOutInfoRetHandle sets it later from LastOutGangTime.
            PersonControl.Instance.BEverJoinGang = true;
            GangModel.instance.ReqCGGangCopyStatus();
            MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != p)
            {
                p.ShowGangRemind();
            }
        }
    }
    /// <summary>
    /// The gain is computed as the new contribution minus the stored MemberCurAttr before that
    /// value is overwritten, so the tip shows only the increase. Example: stored 120 and new 150
    /// shows the text followed by 30; a drop to 100 is stored silently.
    /// </summary>
    public void BackRefreshGangContributionHandle(Packet packet)
    {
        GCRefreshGangContribution retMsg = packet.mObject as GCRefreshGangContribution;
        // Without GangMyselfInfo, which BackGangMembersHandle fills, the whole update is dropped,
        // including the shop refresh.
        if (null != GangManager.Instance.GangMyselfInfo)
        {
            int ContributionChange = retMsg.Contribution - GangManager.Instance.GangMyselfInfo.MemberCurAttr;
            GangManager.Instance.GangMyselfInfo.SetMemberCurAttr(retMsg.Contribution);
            // MaxContribution is stored through SetMemberAttr, beside the current value stored
            // through SetMemberCurAttr.
            GangManager.Instance.GangMyselfInfo.SetMemberAttr(retMsg.MaxContribution);
            GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            if (null != gangPanel && null != gangPanel.getMyGangDetailPanel())
            {
                gangPanel.getMyGangDetailPanel().UpdateMemberItemDataHandle();
            }
            // The shop is refreshed after every applied change, whether or not the gang panel is
            // open.
            ShopManager.Instance.OnBackBackItemHandle();
            if (ContributionChange > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordExTips, Config.GetDictionary(6680)._CN + ContributionChange, Color.green);
            }
            
        }
    }
    /// <summary>
    /// Applied only while MyGangDetail is loaded; the detail view and the room panel are both
    /// redrawn from the new build points.
    /// </summary>
    public void BackRefreshGangBuildPoint(Packet packet)
    {
        GCRefreshGangBuildPoint retMsg = packet.mObject as GCRefreshGangBuildPoint;
        if (null != GangManager.Instance.MyGangDetail)
        {
            GangManager.Instance.MyGangDetail.SetGangBuildingPoint(retMsg.GangBuildPoint);
          
            GangManager.Instance.RefreshMyGangDetailInfo();
            GangCtrl.Instance.RefreshGangRoomPanel();
        }
    }
    /// <summary>
    /// Current and maximum wealth are set together, then the detail view, the room panel and, if
    /// open, the building book are redrawn; nothing happens before MyGangDetail is loaded.
    /// </summary>
    public void BackRefreshGangWealth(Packet packet)
    {
        GCRefreshGangWealth retMsg = packet.mObject as GCRefreshGangWealth;
        if (null != GangManager.Instance.MyGangDetail)
        {
            GangManager.Instance.MyGangDetail.SetGangWealth(retMsg.GangWealth);
            GangManager.Instance.MyGangDetail.SetMaxGangWealth(retMsg.MaxGangWealth);

            GangManager.Instance.RefreshMyGangDetailInfo();
            GangCtrl.Instance.RefreshGangRoomPanel();

            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if(gangPanel != null && gangPanel.getGangBuildingBookPanel() != null)
            {
                gangPanel.getGangBuildingBookPanel().RefreshGangWealthBaseOn();
            }
        }
    }
    /// <summary>
    /// Two values arrive: GangActivity goes to the gang detail and WeekActivity to the player's own
    /// member entry. Each is written only if its target object exists, but the detail view is
    /// refreshed either way.
    /// </summary>
    public void BackRefreshGangActivity(Packet packet)
    {
        GCRefreshGangActivity retMsg = packet.mObject as GCRefreshGangActivity;
        if (null != GangManager.Instance.MyGangDetail)
        {
            GangManager.Instance.MyGangDetail.SetWeekActivity(retMsg.GangActivity);
        }
        if (null != GangManager.Instance.GangMyselfInfo)
        {
            GangManager.Instance.GangMyselfInfo.SetWeekActivity(retMsg.WeekActivity);
        }
        GangManager.Instance.RefreshMyGangDetailInfo();
    }

    /// <summary>
    /// The reply is passed whole to the welfare sub-panel only when the gang panel and that
    /// sub-panel exist; otherwise it is dropped, not kept for later.
    /// </summary>
    public void BackWefareRewardInfoHandle(Packet packet)
    {
        GCWefareRewardInfoRet retMsg = packet.mObject as GCWefareRewardInfoRet;
        GangPanel gangPanel = GangManager.Instance.GetGangPanel();
        if (null != gangPanel && null != gangPanel.getGangWelfarePanel())
        {
            gangPanel.getGangWelfarePanel().SetWelfareInfoRewardInfo(retMsg);
        }
    }
    /// <summary>
    /// Result of claiming welfare. Success with the gang panel chain closed shows no tip and
    /// records nothing. Only the salary type sets HasReceiveGangWelfare and redraws the home panel;
    /// week and day types get just the tip.
    /// </summary>
    public void BackGetWefareRewardHandle(Packet packet)
    {
        GCRetReceiveWefare retMsg = packet.mObject as GCRetReceiveWefare;
        if (retMsg.RetCode == 0)
        {
            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if (null != gangPanel && null != gangPanel.getMyGangDetailPanel() && null != gangPanel.getMyGangDetailPanel().GetGangHomePanel())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4014)._CN, Color.green);
                try
                {
                    // ReqType is cast to GangModel.wefaretype; a value that matches no case does
                    // nothing. The try/catch logs any exception from the refresh instead of
                    // letting it leave the handler.
                    switch ((GangModel.wefaretype)retMsg.ReqType)
                    {
                        case GangModel.wefaretype.wefare_week:
                            break;
                        case GangModel.wefaretype.wefare_salary:
                            {
                                GangManager.Instance.HasReceiveGangWelfare = true;
                                gangPanel.getMyGangDetailPanel().GetGangHomePanel().RefreshGangWelfare();
                                break;
                            }
                        case GangModel.wefaretype.wefare_day:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log("GetWefareReward Exception! retMsg.ReqType:=" + retMsg.ReqType.ToString() + ex.Message, LogType.Exception);
                }
            }
        }
        else
        {
            LogManager.Log("GetWefareReward !!! Error Code = " + retMsg.RetCode, LogType.Error);
            // Welfare errors are looked up in the general game error table, not the gang one.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }
    /// <summary>
    /// Both counts, gang gifts and common gifts, come from the reply; the tip and the count update
    /// happen only while the welfare sub-panel is open.
    /// </summary>
    public void BackGetGangGiftHandle(Packet packet)
    {
        GCReceiveGangGiftRet retMsg = packet.mObject as GCReceiveGangGiftRet;
        if (retMsg.RetCode == 0)
        {
            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if (null != gangPanel && null != gangPanel.getGangWelfarePanel())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4014)._CN, Color.green);
                gangPanel.getGangWelfarePanel().SetGangGiftCout(retMsg.GangGiftCount, retMsg.CommonGiftCount);
            }
        }
        else
        {
            LogManager.Log("GetGangGift !!! Error Code = " + retMsg.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }
    /// <summary>
    /// Unlike the receive reply, the gift counts are sent to the welfare panel after a failure too,
    /// so the panel shows the server's counts either way.
    /// </summary>
    public void BackDistributeGangGiftHandle(Packet packet)
    {
        GCDistributeGangGiftRet retMsg = packet.mObject as GCDistributeGangGiftRet;
        if (retMsg.RetCode != 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7071)._CN, Color.green);
        }
        GangPanel gangPanel = GangManager.Instance.GetGangPanel();
        if (null != gangPanel && null != gangPanel.getGangWelfarePanel())
        {
            gangPanel.getGangWelfarePanel().SetGangGiftCout(retMsg.GangGiftCount, retMsg.CommonGiftCount);
        }
    }
    /// <summary>
    /// On success the whole building state from the reply replaces the stored one and the room
    /// panel is redrawn; only BuildingIdx 0 triggers the building book's success effect.
    /// </summary>
    public void BackLevelupGangBuildingHandle(Packet packet)
    {
        GCLevelupGangBuildingRet retMsg = packet.mObject as GCLevelupGangBuildingRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangDetail.SetGangBuilding(retMsg.GangBuilding);
            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if (null != gangPanel && 0 == retMsg.BuildingIdx && null != gangPanel.getGangBuildingBookPanel())
            {
                gangPanel.getGangBuildingBookPanel().SuccessLevelBuilding();
            }
            GangCtrl.Instance.RefreshGangRoomPanel();
        }
        else
        {
            // The default text comes from the game error table and is replaced for two specific
            // codes below.
            string tempStr = NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GameError);
            
            // For the not-enough-money code the text names the next level of the building, found
            // through nextBuilding, together with the current building's upgradeCost. If the
            // building is not found, the default text stays.
            if (retMsg.RetCode == NetModuleError.Gang_Building_Money_Error)
            {
                UnionBuilding tempGangBuilding = GangManager.Instance.GetGangBuilding(retMsg.BuildingIdx);
                if (null != tempGangBuilding)
                {
                    UnionBuilding tempNextGangBuilding = Config.GetUnionBuilding(tempGangBuilding.nextBuilding);
                    tempStr = string.Format(Config.GetDictionary(500050)._CN, tempNextGangBuilding.name, tempGangBuilding.upgradeCost);
                }
            }
            else if (retMsg.RetCode == NetModuleError.Gang_Building_Level_Max_Error)
            {
                // For the max-level code the default error text is itself a format string, filled
                // with the building's name.
                UnionBuilding tempGangBuilding = GangManager.Instance.GetGangBuilding(retMsg.BuildingIdx);
                tempStr = string.Format(tempStr, tempGangBuilding.name);
            }

            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempStr, Color.red);

            LogManager.Log("LevelupGangBuilding !!! Error Code = " + retMsg.RetCode, LogType.Error);
        }
    }
    /// <summary>
    /// Result of learning a gang skill. The skill id is recorded in MyGangDetail and the building
    /// book is told which slot succeeded through SkillIndex.
    /// </summary>
    public void OnGCStudyGangSkillRetHandle(Packet packet)
    {
        GCStudyGangSkillRet retMsg = packet.mObject as GCStudyGangSkillRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangDetail.SetGangSkill(retMsg.SkillId);
            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if (null != gangPanel && null != gangPanel.getGangBuildingBookPanel())
            {
                gangPanel.getGangBuildingBookPanel().SuccessStudyGangSkill(retMsg.SkillIndex);
            }
        }
        else
        {
            string tempStr = NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GameError);
            // Same shape as the building money case: the skill name comes from SkillBase via
            // skillBaseId and the cost from studyCost, using the same dictionary text.
            if (retMsg.RetCode == NetModuleError.Gang_Skill_Money_Error)
            {
                UnionSkill tempGangSkill = GangManager.Instance.GetGangSkillTbl(retMsg.SkillIndex);
                if (null != tempGangSkill)
                {
                    SkillBase tempSkillBase = Config.GetSkillBase(tempGangSkill.skillBaseId);
                    tempStr = string.Format(Config.GetDictionary(500050)._CN, tempSkillBase.skillName, tempGangSkill.studyCost);
                }
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempStr, Color.red);
            LogManager.Log("StudyGangSkill !!! Error Code = " + retMsg.RetCode, LogType.Error);
        }
    }
    /// <summary>
    /// Result of raising a gang skill. The absolute skill id is turned back into a config row by
    /// subtracting gangSkillStartIndex, and the id is stored in GangSkillList at that row's
    /// skillType. Example: with a start index of 1000 and SkillId 1005, row 5 is read; if its
    /// skillType is 2, GangSkillList[2] becomes 1005.
    /// </summary>
    public void OnGCLearnGangSkillRetHandle(Packet packet)
    {
        GCLevelUpGangSkillRet retMsg = packet.mObject as GCLevelUpGangSkillRet;
        if (retMsg.RetCode == 0)
        {
            UnionSkill gangSkill = Config.GetUnionSkill((int)(retMsg.SkillId - HeroSkillManager.gangSkillStartIndex));
            if (null != gangSkill)
            {
                // A skillType outside the array, or a missing row, ends the handler before the
                // panel refresh and the tip, so nothing of the change is shown.
                if (gangSkill.skillType >= HeroSkillManager.Instance.GangSkillList.Length)
                {
                    return;
                }

                HeroSkillManager.Instance.GangSkillList[gangSkill.skillType] = (int)retMsg.SkillId;
            }
            else
            {
                return;
            }

            GangPanel gangPanel = GangManager.Instance.GetGangPanel();
            if (null != gangPanel && null != gangPanel.getGangBuildingBookPanel())
            {
                gangPanel.getGangBuildingBookPanel().SuccessLearnGangSkill(gangSkill, (int)retMsg.SkillId);
            }

            // The success text is read from the gang error table with a fixed code.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(522204, NetModuleError.ErrorType.GangError), Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Only a tip either way; the setting itself is not stored on the client here.
    /// </summary>
    public void BackSetApplyAtkHandle(Packet packet)
    {
        GCSetApplyAtk retMsg = packet.mObject as GCSetApplyAtk;
        if (retMsg.OptFlg == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4015)._CN, Color.green);
        }
        else
        {
            LogManager.Log("SetApplyAtk Error " + retMsg.OptFlg, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Server push of the donate count. Only the count is stored; HasGangDonateTimes is recomputed
    /// by BackGiveMoneyHandle and BackGCGangActivityStatusRet, not here.
    /// </summary>
    public void BackGangDonateHandle(Packet packet)
    {
        GCRefreshGangDonateRet retMsg = packet.mObject as GCRefreshGangDonateRet;
        GangManager.Instance.GangDonateTimes = retMsg.GangDonateCount;
        GangCtrl.Instance.SetGangDonateLeftTimes();
    }
    /// <summary>
    /// Result of a donation. HasGangDonateTimes is derived from the new count: with a
    /// MaxGangDonateTimes of 3, a count of 2 leaves it true and 3 makes it false.
    /// </summary>
    public void BackGiveMoneyHandle(Packet packet)
    {
        GCGiveMoney retMsg = packet.mObject as GCGiveMoney;
        if (retMsg.OptFlg == 0)
        {
            // Wealth is assigned directly here, while BackRefreshGangWealth goes through
            // SetGangWealth and also redraws the detail view.
            GangManager.Instance.MyGangDetail.GangWealth = retMsg.GangMoney;
            GangManager.Instance.GangDonateTimes = retMsg.GangDonateCount;
            GangManager.Instance.HasGangDonateTimes = GangManager.Instance.GangDonateTimes < GangManager.Instance.MaxGangDonateTimes;
            GangCtrl.Instance.SetGangDonateLeftTimes();
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6681)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Stores the new gang level, redraws the room panel and then asks the server for the gang base
    /// info again.
    /// </summary>
    public void BackGangLvUpHandle(Packet packet)
    {
        GCGangLvUp retMsg = packet.mObject as GCGangLvUp;
        if (retMsg.OptFlg == 0)
        {
            GangManager.Instance.MyGangDetail.GangLevel = retMsg.GangLv;
            GangCtrl.Instance.RefreshGangRoomPanel();
            GangModel.instance.ReqGangBaseInfo();
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6682)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.OptFlg, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    
    /// <summary>
    /// Replaces the stored fight info list with the reply's entries, then passes the raw message on
    /// to RefreshGangGroupFightInfo as well.
    /// </summary>
    public void BackGangFightDetailInfoHandle(Packet packet)
    {
        GCGangFightDetail retMsg = packet.mObject as GCGangFightDetail;
        GangManager.Instance.GangFightDetailInfo.Clear();
        Msg_GangFightInfo tempGangFigthInfo = null;
        for (int i = 0; i < retMsg.infosCount; ++i)
        {
            tempGangFigthInfo = retMsg.GetInfos(i);
            GangManager.Instance.GangFightDetailInfo.Add(tempGangFigthInfo);
        }
        GangManager.Instance.RefreshGangGroupFightInfo(retMsg);
    }
    /// <summary>
    /// Only GangPkPanel consumes this reply; if no instance exists the data is dropped.
    /// </summary>
    public void BackGetOneGangDetailAndMemberHandle(Packet packet)
    {
        GCGetOneGangDetailRet retMsg = packet.mObject as GCGetOneGangDetailRet;
        if (retMsg.RetCode == 0)
        {
            if (GangPkPanel.Instance != null)
            {
                GangPkPanel.Instance.RefreshOneGangDetailInfo(retMsg);
            }
        }
        else
        {
            LogManager.Log("GetOneGangDetailAndMember " + retMsg.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }

    }
    /// <summary>
    /// FightStatus 1 means the fight is on and any other value means off; the fight detail is
    /// requested again on every notification, before the flag and button change.
    /// </summary>
    public void BackGangFightStatusNotifyHandle(Packet packet)
    {
        GCGangFightStatusNotify retMsg = packet.mObject as GCGangFightStatusNotify;
        GangModel.instance.ReqGangFightDetail();
        GangManager.Instance.isGangFightOn = (retMsg.FightStatus == 1);
        MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != p)
        {
            p.SetGangFightButtonStatus((retMsg.FightStatus == 1));
        }
     }
    /// <summary>
    /// Prepares the client for the gang PK instance: scene info is saved, the scene type set,
    /// leaving the instance disabled and the winner id reset to 0 so an earlier result is not
    /// shown.
    /// </summary>
    public void BackEnterFightSceneHandle(Packet packet)
    {
        GCEnterFightRet retMsg = packet.mObject as GCEnterFightRet;
        if (retMsg.RetCode == 0)
        {
            CopySceneManager.Instance.SaveCopySceneInfo(140, CopySceneType.Gang_Team_Type, 18);
            SceneManager.Instance.CurCreateSceneType = CreateSceneType.GANGPKSceneInstance;
            SceneManager.Instance.bInstanceCanOut = false;
            GangManager.Instance.GangFightWinGangId = 0;
        }
        else
        {
            LogManager.Log("EnterFightScene Error " + retMsg.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// LeftTime is in seconds and converted to milliseconds for the copy scene countdown, e.g. 90
    /// becomes 90000.
    /// </summary>
    public void BackRefreshGangFightStatusHandle(Packet packet)
    {
        GCRefreshGangFightStatus retMsg = packet.mObject as GCRefreshGangFightStatus;
        GangManager.Instance.CurGangFightStatus = retMsg.CurStatus;
        CopySceneManager.Instance.SetLastTickCount(retMsg.LeftTime * 1000);
    }
    
    /// <summary>
    /// On success it scans every collection NPC, keeps only gang fight collection items and picks
    /// the nearest as TargetPos.
    /// </summary>
    public void BackAskAddCollectionBuffRetHandle(Packet packet)
    {
        GCAskAddCollectionBuffRet retMsg = packet.mObject as GCAskAddCollectionBuffRet;
        if(retMsg.RetCode == 0)
        {
            string tempStr = Config.GetDictionary(7053)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempStr, Color.green);

            Vector3 targetPoint = Vector3.zero;
            // Starting at float.MaxValue lets the first qualifying item win; if none qualify,
            // TargetPos is set to Vector3.zero.
            float sqrDist = float.MaxValue;
            Dictionary<int, CNpc>.Enumerator ie = SpriteManager.m_pCollectManager.GetCollectionEnumerator();
            while(ie.MoveNext())
            {
                if(!GangManager.Instance.IsGangFightCollectionItem(ie.Current.Value.m_nItemID))
                {
                    continue;
                }

                // Squared distance ranks points in the same order as true distance without taking
                // a square root.
                float sqrTemp = (PersonControl.Instance.GetPosition() - ie.Current.Value.GetPosition()).sqrMagnitude;
                if (sqrTemp < sqrDist)
                {
                    sqrDist = sqrTemp;
                    targetPoint = ie.Current.Value.GetPosition();
                }
            }
            GangManager.Instance.TargetPos = targetPoint;
            // Attaching GangManager's handler lets soul changes reach it once the buff is granted;
            // += adds another subscription on each successful reply.
            SoulManager.OnSoulChangeHandle += GangManager.Instance.OnSoulChangeHandle;
        }
        else
        { 
        	LogManager.Log("AskAddCollectionBuff Error " + retMsg.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    /// <summary>
    /// A successful commit needs no client action; only failures are logged and shown.
    /// </summary>
    public void BackCommitCollectionItemRetHandle(Packet packet)
    {
        GCCommitCollectionItemRet retMsg = packet.mObject as GCCommitCollectionItemRet;
        if(retMsg.RetCode == 0)
        {

        }
        else
        {
            LogManager.Log("AskAddCollectionBuff Error " + retMsg.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    /// <summary>
    /// Gang and personal score gains are separate tips, each shown only when positive; zero or
    /// negative changes show nothing.
    /// </summary>
    public void OnGangFightScoreChangedHandle(Packet packet)
    {
        GCGangFightScoreChanged retMsg = packet.mObject as GCGangFightScoreChanged;
        if(retMsg.AddGangScore > 0)
        {
            string tempGangScore = string.Format(Config.GetDictionary(7061)._CN, retMsg.AddGangScore);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempGangScore, Color.green);
        }
        if(retMsg.AddPersonScore > 0)
        {
            string tempPersonScore = string.Format(Config.GetDictionary(7052)._CN, retMsg.AddPersonScore);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tempPersonScore, Color.green);
        }
    }

    /// <summary>
    /// Here the error text is read from Config's dictionary by the return code itself instead of
    /// through NetModuleError.
    /// </summary>
    public void OnGangRetTruckHandle(Packet packet)
    {
        GCRetGangTruck retMsg = packet.mObject as GCRetGangTruck;
        if(retMsg.RetCode != 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// Positions arrive scaled by 100 and are multiplied by 0.01, e.g. PosX 12345 becomes 123.45;
    /// PosZ is used as the map's y value.
    /// </summary>
    public void OnGangRetTruckPosHandle(Packet packet)
    {
        GCSyncGangTruckPositionRet retMgr = packet.mObject as GCSyncGangTruckPositionRet;     
        float map_x = retMgr.Truck.Position.PosX * 0.01f;  //恢复原始坐标
        float map_y = retMgr.Truck.Position.PosZ * 0.01f;
        // RetCode 0 shows and moves the marker, 2 removes it and any other code leaves it as it
        // is; the same mapping is applied to the mini map and then to the world map.
        switch (retMgr.RetCode)
        {
            case 0:
                MiniMapInMain.PutGangTruckTargetOnMap();
                MiniMapInMain.RefeshGangTruckPos(map_x, map_y);
                break;
            case 2:
                MiniMapInMain.DeleteGangTruckTargetOnMap();
                break;
            default:
                break;
        }

        switch (retMgr.RetCode)
        {
            case 0:
                WorldMapPanel.PutGangTruckTargetOnMap();
                WorldMapPanel.RefeshGangTruckPos(map_x, map_y);
                break;
            case 2:
                WorldMapPanel.DeleteGangTruckTargetOnMap();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Any beast info reply marks the beast activity as active and refreshes the gang detail's
    /// beast view.
    /// </summary>
    public void OnGangRetBeastInfoHandle(Packet packet)
    {
        GCRetGangBeastInfo beastInfoRet = packet.mObject as GCRetGangBeastInfo;
        GangManager.Instance.HasGangBeastAcive = true;
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if(null != gangPanel && null != gangPanel.getMyGangDetailPanel())
        {
            gangPanel.getMyGangDetailPanel().RefreshGangBeastActivityPanel();
        }
        // A pending open request is cleared before the panel is opened, so a later reply does not
        // open it again; the lookup below then fills the beast panel if it exists.
        if (GangManager.Instance.bAskOpenGangBeastPanel)
        {
            GangManager.Instance.bAskOpenGangBeastPanel = false;
            OpenUIFuncUtil.Instance.OpenGangBeastPanel();
        }
        GangBeastPanel beastPanel = UIControl.GetPanel(Panels.GangBeastPanel) as GangBeastPanel;
        if(null != beastPanel)
        {
            beastPanel.InitBeastInfo(beastInfoRet.GangBeastId, beastInfoRet.GangBeastName, beastInfoRet.GangBeastExp, beastInfoRet.GangBeastFeedNum, beastInfoRet.GangBeastDevilTime);
        }
        
    }

    /// <summary>
    /// Registered for GCFinishGangFight, but the body does nothing with the message.
    /// </summary>
    public void BackFinishiGangFightHandle(Packet packet)
    {
    }
    /// <summary>
    /// Stores the count as sent; no panel is refreshed here.
    /// </summary>
    public void BackRefreshBeKilledNum(Packet packet)
    {
        GCRefreshBeKilledCount retMsg = packet.mObject as GCRefreshBeKilledCount;
        GangManager.Instance.BeKilledNum = retMsg.BeKilledCount;
    }
    /// <summary>
    /// Score updates are shown only inside the gang PK scene; the score panel is created on demand
    /// through UIControl.Init and then looked up again.
    /// </summary>
    public void BackRefreshGangFightScoreHandle(Packet packet)
    {
        GCRefreshGangFightScore retMsg = packet.mObject as GCRefreshGangFightScore;
        if (CopySceneManager.Instance.IsGangPKScene())
        {
            if (null == UIControl.GetPanel(Panels.GangFightScorePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightScorePanel);
            }
            GangFightScoreInfoPanel gangPkScoring = UIControl.GetPanel(Panels.GangFightScorePanel) as GangFightScoreInfoPanel;
            if (null != gangPkScoring)
            {
                gangPkScoring.Show(true);
                gangPkScoring.RefreshScoreInfo(retMsg.LeftGangScore, retMsg.RightGangScore, retMsg.LeftFlagCount, retMsg.RightFlagCount);
            }
        }
    }

    /// <summary>
    /// Stores the whole reply and derives three flags from it: welfare received when GangWelfare is
    /// above 0, beast active when GangBeastStatus is above 0, and donations left while
    /// GangDonateTimes is below MaxGangDonateTimes. Then the gang detail, room and activity panels
    /// are refreshed where present.
    /// </summary>
    public void BackGCGangActivityStatusRet(Packet packet)
    {
        GCGangActivityStatusRet retMsg = packet.mObject as GCGangActivityStatusRet;

        GangManager.Instance.GangActivityStatus = retMsg;
        GangManager.Instance.HasReceiveGangWelfare = (retMsg.GangWelfare > 0);
        GangManager.Instance.HasGangBeastAcive = (retMsg.GangBeastStatus > 0);
        GangManager.Instance.HasGangDonateTimes = (retMsg.GangDonateTimes < GangManager.Instance.MaxGangDonateTimes);
        GangManager.Instance.GangDonateTimes = retMsg.GangDonateTimes;

        GangPanel gangpane = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangpane && null != gangpane.getMyGangDetailPanel())
        {
            gangpane.getMyGangDetailPanel().RefreshGangActivityPanel(retMsg);
        }
        GangCtrl.Instance.RefreshGangWelfareInRoomPanel();
        ActivityPanelNew actPanel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
        if (null != actPanel)
        {
            actPanel.RefreshPanel();
        }
    }

    /// <summary>
    /// On success GangCtrl opens the dazuo panel; otherwise the error is shown.
    /// </summary>
    public void BackGCGangDazuoOpenAskRetHandle(Packet packet)
    {
        GCGangDazuoOpenAskRet retMsg = packet.mObject as GCGangDazuoOpenAskRet;
        if (retMsg.RetCode == 0)
        {
            GangCtrl.Instance.OpenGangDaZuoPanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    /// <summary>
    /// Dispatches on Gtype. Bonfire party replies go to BonfirePartyManager without a RetCode check
    /// here, while gang dazuo checks it; collect and skill types do nothing.
    /// </summary>
    public void BackGCGatherStartHandle(Packet packet)
    {
        GCGatherCanGoRet retMsg = packet.mObject as GCGatherCanGoRet;
        switch(retMsg.Gtype)
        {
            case (int)eGatherType.GatherType_BonfireParty:
                {
                    BonfirePartyManager.Instance.DealWithGetBonfrieStartInfo(retMsg);
                }
                break;
            case (int)eGatherType.GatherType_GangDaZuo:
                {
                    // Code 0 starts the dazuo, clears the in-region flag, records the type and
                    // applies the effect; code 1 is accepted silently; any other code is shown as
                    // an error.
                    if (retMsg.RetCode == 0)
                    {
                        GangManager.Instance.IsGangDaZuoStart = true;
                        GangManager.Instance.IsInGangDaZuoRegion = false;
                        GangManager.Instance.GangDaZuoType = retMsg.Gtype;
                        GangManager.Instance.SetGangDaZuoEffect();
                    }
                    else if (retMsg.RetCode == 1)
                    {

                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
                    }
                }
                break;
            case (int)eGatherType.GatherType_Collect:
                {
                }
                break;
            case (int)eGatherType.GatherType_Skill:
                {
                }
                break;
            default:
            break;
        }
    }

    /// <summary>
    /// Answer to checking a gather; for gang dazuo a successful check sets up the session timing
    /// and creates the dazuo cell.
    /// </summary>
    public void BackGCGatherCheckRetHandle(Packet packet)
    {
        GCGatherCheckRet retMsg = packet.mObject as GCGatherCheckRet;
        switch(retMsg.Gtype)
        {
            case (int)eGatherType.GatherType_BonfireParty:
                {
                    BonfirePartyManager.Instance.DealWithAskEnterZone(retMsg);  
                }
		        break;
            case (int)eGatherType.GatherType_GangDaZuo:
                {
                    if (retMsg.RetCode == 0)
                    {
                        // The session is set up only when MaxTime is positive and still ahead of
                        // server time; a MaxTime in the past skips it silently. Time is in
                        // milliseconds and stored in seconds, and the remaining seconds come from
                        // the millisecond gap. Example: MaxTime 30000 ms ahead of now and Time
                        // 5000 give an interval of 5 and 30 seconds left.
                        if (TimeStamp.ServerNowTimeStamp < retMsg.MaxTime && retMsg.MaxTime > 0)
                        {
                            GangManager.Instance.GangDaZuoType = retMsg.Gtype;
                            GangManager.Instance.GangDaZuoItemId = retMsg.Itemid;
                            GangManager.Instance.GangDaZuoInternal = ((float)retMsg.Time) * 0.001f;
                            GangManager.Instance.GangDaZuoFinishTime = retMsg.MaxTime;
                            GangManager.Instance.GangDaZuoLeftSec = (int)((GangManager.Instance.GangDaZuoFinishTime - TimeStamp.ServerNowTimeStamp) / 1000);
                            GangManager.Instance.CreateGangDaZuoCell();
                        }

                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
                    }
                }
		        break;
            case (int)eGatherType.GatherType_Collect:
                {
                }
                break;
            case (int)eGatherType.GatherType_Skill:
                {
                }
                break;
            default:
        	    break;
        }      
    }

    /// <summary>
    /// Answer to starting a gather. Bonfire goes to BonfirePartyManager, gang dazuo begins on code
    /// 0, and a failed collect interrupts the collect progress through CollectManager.
    /// </summary>
    public void BackGCGatherBeginRetHandle(Packet packet)
    {
        GCGatherBeginRet retMsg = packet.mObject as GCGatherBeginRet;
        switch(retMsg.Gtype)
        {
            case (int)eGatherType.GatherType_BonfireParty:
                {
                    BonfirePartyManager.Instance.DealWithAskDrink(retMsg);
                }
                break;
            case (int)eGatherType.GatherType_GangDaZuo:
                {
                    if (retMsg.RetCode == 0)
                    {
                        GangManager.Instance.GangDaZuoBegin();
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
                    }
                }
                break;
            case (int)eGatherType.GatherType_Collect:
                {
                    if (retMsg.RetCode == 0)
                    {
                    }
                    else //采集失败
                    {
                        CollectManager.OnProgressInterrupt();
                    }
                }
                break;
            case (int)eGatherType.GatherType_Skill:
                {
                }
                break;
            default:
        	    break;
        }
    }

    /// <summary>
    /// Stop notice per gather type. For gang dazuo the interrupt runs before the reset; for collect
    /// the progress is interrupted whatever the RetCode.
    /// </summary>
    public void BackGCGatherStopHandle(Packet packet)
    {
        GCGatherStop retMsg = packet.mObject as GCGatherStop;
        switch(retMsg.Gtype)
        {
            case (int)eGatherType.GatherType_BonfireParty:
                {
                    BonfirePartyManager.Instance.DealWithStop(retMsg);
                }
                break;
            case (int)eGatherType.GatherType_GangDaZuo:
                {
                    if (retMsg.RetCode == 0)
                    {
                        GangManager.Instance.InterruptGangDaZuo();
                        GangManager.Instance.ResetGangDaZuo();
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
                    }
                }
                break;
            case (int)eGatherType.GatherType_Collect:
                {
                    CollectManager.OnProgressInterrupt();
                }
        	    break;
            case (int)eGatherType.GatherType_Skill:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Only the bonfire party type reacts to this change notice; the other types are ignored.
    /// </summary>
    public void GCGatherChangeHandle(Packet packet)
    {
        GCGatherChange retMsg = packet.mObject as GCGatherChange;
        switch(retMsg.Gtype)
        {
            case (int)eGatherType.GatherType_BonfireParty:
                {
                     BonfirePartyManager.Instance.DealWithGHEnd(retMsg);                
                }
		        break;
            case (int)eGatherType.GatherType_GangDaZuo:
		        break;
            case (int)eGatherType.GatherType_Collect:
		        break;
            case (int)eGatherType.GatherType_Skill:
		        break;
            default:
		        break;
        }
    }

    /// <summary>
    /// AskType 0 is a request to open the tree panel: the panel opens on success and errors are
    /// shown. Other AskType values only refresh the stored points, pray count and cooldown, and
    /// fail silently.
    /// </summary>
    public void BackGCAskGangTreeRetHandle(Packet packet)
    {
        GCAskGangTreeRet retMsg = packet.mObject as GCAskGangTreeRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangTreePoint = retMsg.GangTreePoint;
            GangManager.Instance.GangTreePrayCount = retMsg.GangTreePray;
            GangManager.Instance.GangTreePrayCD = retMsg.GangTreePrayCD;
            if (retMsg.AskType == 0)
            {
                GangCtrl.Instance.OpenGangTreePanel();
            }
        }
        else
        {
            if (retMsg.AskType == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
            }
        }
    }
    /// <summary>
    /// The gain is not in the reply; the locally held GangTreeItemPoint is added to MyGangTreePoint
    /// and shown in the tip.
    /// </summary>
    public void BackGCAskTrainGangTreeRetHandle(Packet packet)
    {
        GCAskTrainGangTreeRet retMsg = packet.mObject as GCAskTrainGangTreeRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangTreePoint += GangManager.Instance.GangTreeItemPoint;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7077)._CN, GangManager.Instance.GangTreeItemPoint), Color.green);
            GangCtrl.Instance.RefreshGangTreePanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// The pray gain from the reply is added to the local points and the new pray count stored.
    /// </summary>
    public void BackGCAskPrayGangTreeRetHandle(Packet packet)
    {
        GCAskPrayGangTreeRet retMsg = packet.mObject as GCAskPrayGangTreeRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangTreePoint += retMsg.GangTreePoint;
            GangManager.Instance.GangTreePrayCount = retMsg.GangTreePray;
            // The cooldown is set to 60 locally only while prays remain; after the last one it is
            // left unchanged. Example: with a maximum of 3, reaching 2 sets 60 and reaching 3 does
            // not.
            if (GangManager.Instance.GangTreePrayCount < GangManager.Instance.GangTreeMaxPrayCount)
            {
                GangManager.Instance.GangTreePrayCD = 60;
            }

            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7078)._CN, retMsg.GangTreePoint), Color.green);
            GangCtrl.Instance.RefreshGangTreePanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Status above 0 means pouring has started; the tree panel is redrawn from that flag.
    /// </summary>
    public void BackGCAskStartPourGangTreeRetHandle(Packet packet)
    {
        GCAskStartPourGangTreeRet retMsg = packet.mObject as GCAskStartPourGangTreeRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.IsGangTreePourStart = (retMsg.Status > 0);
            GangCtrl.Instance.RefreshGangTreePanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// One bubble per entry, shown at its index with its type; the loop runs treeBubbleCount times.
    /// </summary>
    public void BackGCGangTreeBubbleRetHandle(Packet packet)
    {
        GCGangTreeBubbleRet retMsg = packet.mObject as GCGangTreeBubbleRet;
        for (int i = 0; i < retMsg.treeBubbleCount; ++i)
        {
            GangCtrl.Instance.ShowTreeBubble(retMsg.treeBubbleList[i].TreeBubbleIndex, retMsg.treeBubbleList[i].TreeBubbleType);
        }
    }
    /// <summary>
    /// The reward is added to the local points without redrawing the tree panel.
    /// </summary>
    public void BackGCClickGangTreeBubbleRetHandle(Packet packet)
    {
        GCClickGangTreeBubbleRet retMsg = packet.mObject as GCClickGangTreeBubbleRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.MyGangTreePoint += retMsg.GangTreePoint;
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Points are set to the maximum and the full-points routine runs before RetCode is looked at;
    /// a positive code only adds an error tip, so the local state changes either way.
    /// </summary>
    public void BackGCSendGangTreeAwardRetHandle(Packet packet)
    {
        GCSendGangTreeAwardRet retMsg = packet.mObject as GCSendGangTreeAwardRet;
        GangManager.Instance.MyGangTreePoint = GangManager.Instance.GangTreeMaxPoint;
        GangCtrl.Instance.GangTreePointFull();
        if (retMsg.RetCode > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Updates GangTreePoint, a field apart from the MyGangTreePoint used by the tree panel
    /// handlers above, and the fruit flag, then calls bHasGangTreeAward.
    /// </summary>
    public void BackGCAskGangTreePointInfoRetHandle(Packet packet)
    {
        GCAskGangTreePointInfoRet retMsg = packet.mObject as GCAskGangTreePointInfoRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.GangTreePoint = retMsg.GangTreePoint;
            GangManager.Instance.HasReceiveGangTreeFruit = (retMsg.GangTreeFruit > 0);
            GangCtrl.Instance.RefreshGangTreePointInRoomPanel((retMsg.GangTreeFruit > 0));
            GangManager.Instance.bHasGangTreeAward();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// A successful fruit claim sets the claimed flag locally and redraws the room panel with it.
    /// </summary>
    public void BackGCAskGangTreeFruitRetHandle(Packet packet)
    {
        GCAskGangTreeFruitRet retMsg = packet.mObject as GCAskGangTreeFruitRet;
        if (retMsg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6683)._CN, Color.green);
            GangManager.Instance.HasReceiveGangTreeFruit = true;
            GangCtrl.Instance.RefreshGangTreePointInRoomPanel(true);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Push of the current tree points; only the value is stored.
    /// </summary>
    public void BackGCCurrentGangTreePointHandle(Packet packet)
    {
        GCCurrentGangTreePoint retMsg = packet.mObject as GCCurrentGangTreePoint;
        GangManager.Instance.GangTreePoint = retMsg.GangTreePoint;
    }

    /// <summary>
    /// EndTime is a server timestamp in milliseconds; the seconds left come from its distance to
    /// now, e.g. 120000 ms ahead gives 120.
    /// </summary>
    public void BackGCGangDefenceOpenRetHandle(Packet packet)
    {
        GCGangDefenceOpenRet retMsg = packet.mObject as GCGangDefenceOpenRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.GangDefenceLeftSec = (int)((retMsg.EndTime - TimeStamp.ServerNowTimeStamp) / 1000);
            GangCtrl.Instance.ShowGangDefenceTime();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    /// <summary>
    /// Temp is the remaining time for the activity named by ActivityType, and only a positive value
    /// is stored. Types other than 1, 2 and 4 are ignored.
    /// </summary>
    public void BackGCGangCopyEnterRetHandle(Packet packet)
    {
        GCGangCopyEnterRet retMsg = packet.mObject as GCGangCopyEnterRet;
        if (retMsg.RetCode == 0)
        {
            if (retMsg.ActivityType == 1) //家族塔防
            {
                if (retMsg.Temp > 0)
                {
                    GangManager.Instance.GangDefenceLeftSec = retMsg.Temp;
                    GangCtrl.Instance.ShowGangDefenceTime();
                }
            }
            else if (retMsg.ActivityType == 2) //家族守夜
            {
                if (retMsg.Temp > 0)
                {
                    GangManager.Instance.GangPreFightLeftSec = retMsg.Temp;
                }
            }
            else if (retMsg.ActivityType == 4) //家族庄园
            {
                if (retMsg.Temp > 0)
                {
                    GangManager.Instance.ManorRemainSec = retMsg.Temp;
                }
                // For the manor, bHasManorFlag is cleared on every successful enter, even when
                // Temp is 0.
                PersonControl.Instance.bHasManorFlag = false;
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    /// <summary>
    /// Each notice type calls one GangManager hook, mostly with Param; unlisted types fall through
    /// to the remind refresh, which runs for every notice.
    /// </summary>
    public void BackGCGangCopyNoticeHandle(Packet packet)
    {
        GCGangCopyNotice retMsg = packet.mObject as GCGangCopyNotice;
        switch (retMsg.NoticeType)
        {
            case Enum_GangCopyNoticeType.Enum_GangCopyNotice_FightRemind:
                GangManager.Instance.OnGangPreFightRemind(retMsg.Param);
                break;
            case Enum_GangCopyNoticeType.inNotice:
                GangManager.Instance.OnGangPreFightNotice();
                break;
            case Enum_GangCopyNoticeType.inRun:
                GangManager.Instance.OnGangPreFightStart(retMsg.Param);
                break;
            case Enum_GangCopyNoticeType.inEnd:
                GangManager.Instance.OnGangPreFightEnd(retMsg.Param);
                break;
            case Enum_GangCopyNoticeType.inUpdate:
                GangManager.Instance.OnGangPreFightUpdate(retMsg.Param);
                break;
            case Enum_GangCopyNoticeType.inDefenceWin:
                GangManager.Instance.OnGangDefenceWin();
                break;
            case Enum_GangCopyNoticeType.inDefenceFail:
                GangManager.Instance.OnGangDefenceFail();
                break;
            // The bonfire close time notice only stores Param in GangFightTime.
            case Enum_GangCopyNoticeType.Enum_GangCopyNotice_BonfireCloseTime:
                GangManager.Instance.GangFightTime = retMsg.Param;
                break;
        }
        MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != p)
        {
            p.ShowGangRemind();
        }
    }
    /// <summary>
    /// The message content is not read; the close notice alone calls OnGangPreFightClose.
    /// </summary>
    public void BackGCGangManorCloseHandle(Packet packet)
    {
        GCGangManorClose retMsg = packet.mObject as GCGangManorClose;
        GangManager.Instance.OnGangPreFightClose();
    }
    /// <summary>
    /// Only success is handled: the list and the OpenServer value go to SortGangPreFightInfoData,
    /// and failures are ignored without a tip.
    /// </summary>
    public void BackGCGangPreFightRetHandle(Packet packet)
    {
        GCGangPreFightRet retMsg = packet.mObject as GCGangPreFightRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.SortGangPreFightInfoData(retMsg.infosList, retMsg.OpenServer);
        }
    }
    /// <summary>
    /// Only BetType 1 is handled. Update 1 merges the reply into the existing lists; any other
    /// value replaces both lists completely.
    /// </summary>
    public void BackGCGetBetInfoListRetHandle(Packet packet)
    {
        GCGetBetInfoListRet retMsg = packet.mObject as GCGetBetInfoListRet;
        if (retMsg.RetCode == 0)
        {
            if (retMsg.BetType == 1)
            {
                GangManager.Instance.GangScoreNum = retMsg.RemainIntegral;
                if (retMsg.Update == 1)
                {
                    Msg_BetInfo msg = null;
                    for (int i = 0; i < retMsg.betListCount; i++)
                    {
                        msg = retMsg.betListList[i];
                        // bBetExsit starts true and turns false once a bet with the same match and
                        // team id is found and overwritten in place, so true means the bet is new
                        // and is appended. Example: existing (match 5, team 2) and incoming (5, 2)
                        // and (5, 3) replace the first and append the second.
                        bool bBetExsit = true;
                        for (int j = 0; j < GangManager.Instance.BetInfoList.Count; j++)
                        {
                            if (msg.BetMatchid == GangManager.Instance.BetInfoList[j].BetMatchid
                                && msg.BetTeamid == GangManager.Instance.BetInfoList[j].BetTeamid)
                            {
                                bBetExsit = false;
                                GangManager.Instance.BetInfoList[j] = msg;
                            }
                        }
                        if (bBetExsit)
                        {
                            GangManager.Instance.BetInfoList.Add(msg);
                        }
                    }
                    Msg_MatchBetInfo msg2 = null;
                    for (int i = 0; i < retMsg.matchListCount; i++)
                    {
                        msg2 = retMsg.matchListList[i];
                        // In merge mode match entries are only replaced, never appended, so an
                        // unknown Matchid leaves the list unchanged.
                        for (int j = 0; j < GangManager.Instance.MatchBetInfoList.Count; j++)
                        {
                            if (msg2.Matchid == GangManager.Instance.MatchBetInfoList[j].Matchid)
                            {
                                GangManager.Instance.MatchBetInfoList[j] = msg2;
                            }
                        }
                        // The bet panel is looked up once per incoming match and refreshed only
                        // when it is showing that match, whether or not the match was found in the
                        // list.
                        GangFightBetPanel betPanel = UIControl.GetPanel(Panels.GangFightBetPanel) as GangFightBetPanel;
                        if (null != betPanel && betPanel.GetMatchId() == msg2.Matchid)
                        {
                            betPanel.InitGangFightBetData(msg2, true);
                        }
                    }
                }
                else
                {
                    //家族赌珠
                    GangManager.Instance.MatchBetInfoList.Clear();
                    // Full refresh: matches and bets are rebuilt from the reply in its order.
                    Msg_MatchBetInfo msg2 = null;
                    for (int i = 0; i < retMsg.matchListCount; i++)
                    {
                        msg2 = retMsg.matchListList[i];
                        GangManager.Instance.MatchBetInfoList.Add(msg2);
                    }
                    GangManager.Instance.BetInfoList.Clear();
                    Msg_BetInfo msg = null;
                    for (int i = 0; i < retMsg.betListCount; i++)
                    {
                        msg = retMsg.betListList[i];
                        GangManager.Instance.BetInfoList.Add(msg);
                    }
                    // The countdown is taken from the first match's start time; with no match it is
                    // left as it was.
                    if (GangManager.Instance.MatchBetInfoList.Count > 0)
                    {
                        GangManager.Instance.GangScoreLeftTime = (int)((GangManager.Instance.MatchBetInfoList[0].StartTime - TimeStamp.ServerNowTimeStamp) / 1000);
                    }
                }

                // The PK panel's bet state is refreshed after either mode.
                if (GangPkPanel.Instance != null)
                {
                    GangPkPanel.Instance.RefreshGangBetStatus();
                }
            }
        }
        else
        {
        }
    }
    /// <summary>
    /// Only BetType 1 shows a success tip; failures of any type are shown.
    /// </summary>
    public void BackGCBetRetHandle(Packet packet)
    {
        GCBetRet retMsg = packet.mObject as GCBetRet;
        if (retMsg.RetCode == 0)
        {
            if (retMsg.BetType == 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(521407)._CN, Color.green);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Copies each winner's appearance and identity fields into WinGangFightData at the same index;
    /// a null entry clears its slot. WinGangFightData must have room for wingGangInfoCount entries.
    /// </summary>
    public void BackGCAskGangFightWinInfoRetHandle(Packet packet)
    {
        GCAskGangFightWinInfoRet retMsg = packet.mObject as GCAskGangFightWinInfoRet;
        GangManager.Instance.winGangId = retMsg.WinGangId;

        for (int i = 0; i < retMsg.wingGangInfoCount; i++)
        {
            if (null != retMsg.wingGangInfoList[i])
            {
                GangManager.Instance.WinGangFightData[i] = new GangManager.WinGangFightInfo();
                GangManager.Instance.WinGangFightData[i].careerId = retMsg.wingGangInfoList[i].CareerId;
                GangManager.Instance.WinGangFightData[i].sexId = retMsg.wingGangInfoList[i].SexId;
                GangManager.Instance.WinGangFightData[i].fabaoId = retMsg.wingGangInfoList[i].FabaoId;
                GangManager.Instance.WinGangFightData[i].wingId = retMsg.wingGangInfoList[i].WingId;
                GangManager.Instance.WinGangFightData[i].clothId = retMsg.wingGangInfoList[i].ClothId;
                GangManager.Instance.WinGangFightData[i].weaponId = retMsg.wingGangInfoList[i].WeaponId;
                GangManager.Instance.WinGangFightData[i].starLevel = retMsg.wingGangInfoList[i].StarLevel;
                GangManager.Instance.WinGangFightData[i].name = retMsg.wingGangInfoList[i].Name;
                GangManager.Instance.WinGangFightData[i].playerId = retMsg.wingGangInfoList[i].PlayerId;
                GangManager.Instance.WinGangFightData[i].level = retMsg.wingGangInfoList[i].Level;
                GangManager.Instance.WinGangFightData[i].jobId = retMsg.wingGangInfoList[i].JobId;
                GangManager.Instance.WinGangFightData[i].index = retMsg.wingGangInfoList[i].Index;
                // BVaild above 0 becomes true.
                GangManager.Instance.WinGangFightData[i].bVaild = (retMsg.wingGangInfoList[i].BVaild > 0);
            }
            else
            {
                GangManager.Instance.WinGangFightData[i] = null;
            }
        }

        GangFightWinPanel gfWinPanel = UIControl.GetPanel(Panels.GangFightWinPanel) as GangFightWinPanel;
        
        // The win panel is created on demand and looked up again; InitData then reads the data
        // stored above.
        if (null == gfWinPanel)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightWinPanel);
            gfWinPanel = UIControl.GetPanel(Panels.GangFightWinPanel) as GangFightWinPanel;
        }
        if (null != gfWinPanel)
        {
            gfWinPanel.Show(true);
            gfWinPanel.InitData();
        }
    }
    /// <summary>
    /// Rebuilds both the lookup by gang guid and the ordered list of daily fights. Each pairing is
    /// stored under both gangs' guids, so looking up either side finds the same object.
    /// </summary>
    public void BackGCRetDailyFightInfoHandle(Packet packet)
    {
        GCRetDailyFightInfo retMsg = packet.mObject as GCRetDailyFightInfo;
        GangManager.Instance.GangDailyFightDic.Clear();
        // The list is replaced by a new instance sized to fightInfoCount, so the Clear after it
        // acts on an empty list.
        GangManager.Instance.GangDailyFightList = new List<GangManager.GangDailyFightInfo>(retMsg.fightInfoCount);
        GangManager.Instance.GangDailyFightList.Clear();
        if (retMsg.fightInfoCount > 0)
        {
            for (int i = 0; i < retMsg.fightInfoCount; i++)
            {
                Msg_DailyFightInfo msg = retMsg.fightInfoList[i];
                GangManager.GangDailyFightInfo daillyFightInfo = new GangManager.GangDailyFightInfo();
                daillyFightInfo.leftGuid = msg.LeftGuid;
                daillyFightInfo.leftName = msg.LeftName;
                daillyFightInfo.rightGuid = msg.RightGuid;
                daillyFightInfo.rightName = msg.RightName;
                daillyFightInfo.result = msg.FightResult;

                GangManager.Instance.GangDailyFightDic.Add(daillyFightInfo.leftGuid, daillyFightInfo);
                // Dictionary.Add throws on a key already present; a pairing with the same guid on
                // both sides would add that key twice, so it is stored once.
                if (msg.LeftGuid != msg.RightGuid)
                {
                    GangManager.Instance.GangDailyFightDic.Add(daillyFightInfo.rightGuid, daillyFightInfo);
                }
                
                // A pairing involving the player's gang goes to the front. With several such
                // pairings the last one read ends up first, since each is inserted at index 0.
                if (daillyFightInfo.leftGuid == PersonControl.Instance.gangId
                    || daillyFightInfo.rightGuid == PersonControl.Instance.gangId)
                {
                    GangManager.Instance.GangDailyFightList.Insert(0, daillyFightInfo);
                }
                else
                {
                    GangManager.Instance.GangDailyFightList.Add(daillyFightInfo);
                }
            }
        }
        // The fight panel and the main panel button are refreshed only if they exist.
        if (null != GangDailyFightPanel.Instance)
        {
            GangDailyFightPanel.Instance.InitGangDailyFightData();
        }

        MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != p)
        {
            p.ShowGangDailyFightBtn();
        }
    }
    /// <summary>
    /// Stores the new daily fight state, then lets GangManager react to it.
    /// </summary>
    public void BackGCRobFightNoticeAllHandle(Packet packet)
    {
        GCRobFightNoticeAll retMsg = packet.mObject as GCRobFightNoticeAll;
        GangManager.Instance.GangDailyFightState = retMsg.State;
        GangManager.Instance.OnGangDailyFightStateHandle();
    }

    /// <summary>
    /// RemainTimes is cast to int and stored as the seconds left.
    /// </summary>
    public void BackGCRobFightCopyStateHandle(Packet packet)
    {
        GCRobFightCopyState retMsg = packet.mObject as GCRobFightCopyState;
        GangManager.Instance.GangDailyFightLeftSec = (int)retMsg.RemainTimes;
    }
    /// <summary>
    /// Winner and loser ids are handed to GangManager to end the daily fight.
    /// </summary>
    public void BackGCRobFightEndHandle(Packet packet)
    {
        GCRobFightEnd retMsg = packet.mObject as GCRobFightEnd;
        GangManager.Instance.OnGangDailyFightEndState(retMsg.WinGangId, retMsg.LossGangId);
    }
    /// <summary>
    /// Attack and defence scores are passed on unchanged.
    /// </summary>
    public void BackGCRobFightIntegralSyncHandle(Packet packet)
    {
        GCRobFightIntegralSync retMsg = packet.mObject as GCRobFightIntegralSync;
        GangManager.Instance.RefreshGangDailyFightScore(retMsg.Attack, retMsg.Defence);
    }
    /// <summary>
    /// Revive cooldown and cost are passed to GangManager.
    /// </summary>
    public void BackGCPlayerDieHandle(Packet packet)
    {
        GCPlayerDie retMsg = packet.mObject as GCPlayerDie;
        GangManager.Instance.OnPlayerDieInGangDailyFight(retMsg.ResugenceCd, retMsg.Cost);
    }


    /// <summary>
    /// For the skill type, Param is appended to the tip text; for gang dazuo, Param and Param2
    /// become the exp and sprite values and the dazuo ball label is redrawn if its object exists.
    /// Failures are ignored.
    /// </summary>
    public void BackGCGatherSyncRetHandle(Packet packet)
    {
        GCGatherSyncRet retMsg = packet.mObject as GCGatherSyncRet;
        if (retMsg.RetCode == 0)
        {
            if (retMsg.Gtype == (int)eGatherType.GatherType_Skill)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6684)._CN + retMsg.Param, Color.green);
            }
            else if (retMsg.Gtype == (int)eGatherType.GatherType_GangDaZuo)
            {
                GangManager.Instance.GangDaZuoExp = (int)retMsg.Param;
                GangManager.Instance.GangDaZuoSprite = (int)retMsg.Param2;
                if (null != GangManager.Instance.GangDaZuoBallObj)
                {
                    GangDaZuoBallPanel gangDaZuoBallPanel = GangManager.Instance.GangDaZuoBallObj.GetComponent<GangDaZuoBallPanel>();
                    if (null != gangDaZuoBallPanel)
                    {
                        gangDaZuoBallPanel.SetGangDaZuoLabel();
                    }
                }
            }
        }
    }

    /// <summary>
    /// BEverJoinGang becomes true only when a previous leave time exists. OutGangTimes is the value
    /// BackApplyHandle and BackCreateGangHandle reduce by one for the cooldown prompts.
    /// </summary>
    public void BackGCGangOutInfoRetHandle(Packet packet)
    {
        GCGangOutInfoRet retMsg = packet.mObject as GCGangOutInfoRet;
        PersonControl.Instance.BEverJoinGang = (retMsg.LastOutGangTime > 0);
        PersonControl.Instance.OutGangTimes = retMsg.OutGangTimes;
        PersonControl.Instance.LastOutGangTime = retMsg.LastOutGangTime;
    }

    /// <summary>
    /// First 1 starts a paid step: the player must confirm a 1000 money cost before
    /// ReqCGGangFightSumAssistant(2) is sent. Any other First value shows a success tip only.
    /// </summary>
    public void  BackGCGangFightSumAssistantRetHandle(Packet packet)
    {
        GCGangFightSumAssistantRet retMsg = packet.mObject as GCGangFightSumAssistantRet;
        if (retMsg.RetCode == 0)
        {

            if (retMsg.First == 1)
            {
                // Bound and unbound money are pooled for the first check: 600 plus 500 passes for
                // 1000, while 600 plus 300 stops with a tip.
                int moneyNum = 1000;
                //比较铜钱 足够播报
                if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney < moneyNum)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(6634)._CN, moneyNum), Color.red);
                    return;
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(6635)._CN, moneyNum), ConfirmTipsType.Cancel_Ok_Button, delegate ()
                    {

                        // This check runs when Ok is pressed. If bound money alone is short but
                        // the total covers it, a second confirm is shown before sending; otherwise
                        // the request is sent directly.
                        if (PersonControl.Instance.bindBankMoney < moneyNum && PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= moneyNum)
                        {
                            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6636)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate()
                            {
                                GangModel.instance.ReqCGGangFightSumAssistant(2);
                            });
                        }
                        else
                        {
                            GangModel.instance.ReqCGGangFightSumAssistant(2);
                        }
                    });
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6637)._CN, Color.green);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// On success second-level UI is hidden, with GangDailyFightDeadPanel passed to the call, then
    /// the target panel is created, shown and filled from Selfinfo.
    /// </summary>
    public void OnGCGangFightViewSelfRetHandle(Packet packet)
    {
        GCGangFightViewSelfRet retMsg = packet.mObject as GCGangFightViewSelfRet;
        if (retMsg.RetCode == 0)
        {
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.GangDailyFightDeadPanel);
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightTargetPanel);
            GangFightTargetPanel gapan = UIControl.GetPanel(Panels.GangFightTargetPanel) as GangFightTargetPanel;
            if (null != gapan)
            {
                gapan.Show(true);
                gapan.InitGangTargetCell(retMsg.Selfinfo);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Stops the player and auto mode, creates the finish panel but keeps it hidden while the rank
    /// data loads. OnGCGangFightSumSelfRetHandle shows it later, so this reply must come first for
    /// that panel to exist.
    /// </summary>
    public void OnGCGangFightSumRankRetHandle(Packet packet)
    {
        GCGangFightSumRankRet retMsg = packet.mObject as GCGangFightSumRankRet;
        if (retMsg.RetCode == 0)
        {
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
            PersonControl.Instance.StopAllAction();
            MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != p)
            {
                p.StopAutoStatus();
            }
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightFinishPanel);
            GangPkFinishPanel gfFin = UIControl.Instance.PanelManager.GetPanel(Panels.GangFightFinishPanel) as GangPkFinishPanel;
            if (null != gfFin)
            {
                gfFin.Hide(true);
                gfFin.InitFinishRankPanel(retMsg);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Relies on the finish panel created by OnGCGangFightSumRankRetHandle; if it does not exist
    /// the reply is dropped.
    /// </summary>
    public void OnGCGangFightSumSelfRetHandle(Packet packet)
    {
        GCGangFightSumSelfRet retMsg = packet.mObject as GCGangFightSumSelfRet;
        GangPkFinishPanel gfFin = UIControl.Instance.PanelManager.GetPanel(Panels.GangFightFinishPanel) as GangPkFinishPanel;
        if (null != gfFin)
        {
            gfFin.Show(true);
            gfFin.InitFinishAwardPanel(retMsg);
            gfFin.InitFinishPanel();
        }
    }

    /// <summary>
    /// 申请到一个包
    /// </summary>
    /// <param name="packet"></param>
    public void BackGCAskRedpacketRetHandle(Packet packet)
    {
        // Records the send and receive counts, then derives the two red packet flags by walking
        // each packet's list of grabbers. Packets with SenderGuid 1 count in the team group and
        // all others in the player group.
        GCAskRedpacketRet retMsg = packet.mObject as GCAskRedpacketRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.GangRedpacketSendTimes = retMsg.Sendnum;
            GangManager.Instance.GangRedpacketGetTimes = retMsg.Gotnum;
            if (retMsg.infosList.Count == 0)
            {
                GangManager.Instance.HasGangRedpacket = false;
                GangManager.Instance.HasGangPlayerRedpacket = false;
            }
            else
            {
                int teamNum = 0, teamfullNum = 0, teamNotRobNum = 0;
                bool ifPlayerExist = false;
                int playerNum = 0, playerfullNum = 0, playerNotRobNum = 0;
                for (int i = 0; i < retMsg.infosList.Count; i++)
                {
                    if (retMsg.infosList[i].SenderGuid == 1)
                    {
                        teamNum++;
                        if (retMsg.infosList[i].infosList.Count == 0)
                        {
                            GangManager.Instance.HasGangRedpacket = true;
                        }
                        else
                        {
                            bool included = false;
                            for (int j = 0; j < retMsg.infosList[i].infosList.Count; j++)
                            {
                                // Counts packets the player has already grabbed; a packet the
                                // player is not in, whose grabber count equals Splitnum, counts as
                                // full.
                                if (retMsg.infosList[i].infosList[j].PlayerGuid == PersonControl.Instance.guid)
                                {
                                    teamNotRobNum++;
                                    included = true;
                                }
                            }

                            if (retMsg.infosList[i].infosList.Count == retMsg.infosList[i].Splitnum && !included)
                            {
                                teamfullNum++;
                            }
                        }
                    }
                    else
                    {
                        ifPlayerExist = true;
                        if (retMsg.infosList[i].infosList.Count == 0)
                        {
                            GangManager.Instance.HasGangPlayerRedpacket = true;
                        }
                        else
                        {
                            bool included = false;
                            for (int j = 0; j < retMsg.infosList[i].infosList.Count; j++)
                            {
                                if (retMsg.infosList[i].infosList[j].PlayerGuid == PersonControl.Instance.guid)
                                {
                                    playerNotRobNum++;
                                    included = true;
                                }
                            }

                            if (retMsg.infosList[i].infosList.Count == retMsg.infosList[i].Splitnum && !included)
                            {
                                playerfullNum++;
                            }
                        }
                    }
                }
                // The flags set inside the loop are overwritten here. The team flag stays on while
                // fewer than two team packets are full or already grabbed: three team packets with
                // one grabbed and one full give 2 and turn it off.
                GangManager.Instance.HasGangRedpacket = teamfullNum + teamNotRobNum < 2 && teamNum > 0;
                // For players the limit is the number of non-team packets: four player packets
                // with three grabbed or full give 3, below 4, so the flag stays on.
                GangManager.Instance.HasGangPlayerRedpacket = playerfullNum + playerNotRobNum < (retMsg.infosList.Count - teamNum) && ifPlayerExist;

                // A Gotnum of 0 forces the player flag off, whatever the count above gave.
                if (retMsg.Gotnum == 0)
                {
                    GangManager.Instance.HasGangPlayerRedpacket = false;
                }
            }


            // The direct cast and chained getters need the gang panel and its home and red packet
            // sub-panels to be loaded.
            GangPanel gangPanel = (GangPanel)UIControl.Instance.PanelManager.GetPanel(Panels.GangPanel);
            gangPanel.getMyGangDetailPanel().GetGangHomePanel().GetGangRedpacketPanel().BackGCAskRedpacketRet(retMsg.infosList);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// 发包成功返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGCSendRedpacketRetHandle(Packet packet)
    {
        // On success the red packet panel is told the send went through; the list itself is not
        // requested again here.
        GCSendRedpacketRet retMsg = packet.mObject as GCSendRedpacketRet;
        if (retMsg.RetCode == 0)
        {
            GangPanel gangPanel = (GangPanel)UIControl.Instance.PanelManager.GetPanel(Panels.GangPanel);
            gangPanel.getMyGangDetailPanel().GetGangHomePanel().GetGangRedpacketPanel().BackGCSendRedpacketRet();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }

    }

    /// <summary>
    /// 抢包成功返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGCRobRedpacketRetHandle(Packet packet)
    {
        // On success the packet list is requested again with ReqCGAskRedpacket(1), and
        // BackGCAskRedpacketRetHandle recomputes the flags from it.
        GCRobRedpacketRet retMsg = packet.mObject as GCRobRedpacketRet;
        if (retMsg.RetCode == 0)
        {
            GangModel.instance.ReqCGAskRedpacket(1);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    //家族庄园start
    public void BackGCAskContendRetHandle(Packet packet)
    {
        // SupNum becomes the remaining count in LeftSpriteTimes, which each successful support
        // reply then lowers by one locally.
        GCAskContendRet retMsg = packet.mObject as GCAskContendRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.LeftSpriteTimes = retMsg.SupNum;
            GangManager.Instance.InitManorInfoList(retMsg.infosList);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }
    /// <summary>
    /// Manor info is refreshed whenever the reply carries Infos, on success or failure.
    /// </summary>
    public void BackGCBidContendRetHandle(Packet packet)
    {
        GCBidContendRet retMsg = packet.mObject as GCBidContendRet;
        if (retMsg.RetCode == 0)
        {
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
        if (null != retMsg.Infos)
        {
            GangManager.Instance.RefreshManorInfoList(retMsg.Infos);
        }
    }
    public void BackGCSupContendRetHandle(Packet packet)
    {
        // A successful support lowers the local count and refreshes the manor list from the reply.
        GCSupContendRet retMsg = packet.mObject as GCSupContendRet;
        if (retMsg.RetCode == 0)
        {
            GangManager.Instance.LeftSpriteTimes--;
            GangManager.Instance.RefreshManorInfoList(retMsg.Infos);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMsg.RetCode, NetModuleError.ErrorType.GangError), Color.red);
        }
    }

    public void BackGCContendStateHandle(Packet packet)
    {
        // State and remaining time go straight to GangManager.
        GCContendState retMsg = packet.mObject as GCContendState;
        GangManager.Instance.OnManorStatusHandle(retMsg.State, retMsg.RemainTime);
    }

    public void BackGCContendScoreSyncHandle(Packet packet)
    {
        // Scores are shown only inside the manor scene. bLeftManor is reset and then set true when
        // the player's gang is the left side, before the score panel is created on demand and
        // refreshed.
        GCContendScoreSync retMsg = packet.mObject as GCContendScoreSync;
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            PersonControl.Instance.bLeftManor = false;
            if (retMsg.Sync.Leftid == PersonControl.Instance.gangId)
            {
                PersonControl.Instance.bLeftManor = true;
            }
            if (null == UIControl.GetPanel(Panels.GangFightScorePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightScorePanel);
            }
            GangFightScoreInfoPanel gangPkScoring = UIControl.GetPanel(Panels.GangFightScorePanel) as GangFightScoreInfoPanel;
            if (null != gangPkScoring)
            {
                gangPkScoring.Show(true);
                gangPkScoring.RefreshManorScoreInfo(retMsg.Sync);
            }
        }
    }
    public void BackGCContendFlagSyncHandle(Packet packet)
    {
        // The flag state message is passed whole to GangManager.
        GCContendFlagSync retMsg = packet.mObject as GCContendFlagSync;
        GangManager.Instance.OnManorFlagStateHandle(retMsg);
    }

    public void BackGCContendFightEndHandle(Packet packet)
    {
        // Message content is not read; the end notice alone closes the manor.
        GCContendFightEnd retMsg = packet.mObject as GCContendFightEnd;
        GangManager.Instance.OnGangManorClose();
    }

    public void BackGCContendPrizeRetHandle(Packet packet)
    {
        // bHasAward needs AllowAward above 0, while bGetAward is true for any non-zero
        // HasGetAward.
        GCContendPrizeRet retMsg = packet.mObject as GCContendPrizeRet;
        GangManager.Instance.bHasAward = retMsg.AllowAward > 0;
        GangManager.Instance.bGetAward = !(retMsg.HasGetAward == 0);     
        if (null != GangManorPkPanel.Instance)
        {
            GangManorPkPanel.Instance.RefreshManorAward();
        }
    }

    public void BackGCRetGangHonorRankHandle(Packet packet)
    {
        // Rank data is sorted into GangManager before an open rank panel reads it; a closed panel
        // is not opened.
        GCRetGangHonorRank retMsg = packet.mObject as GCRetGangHonorRank;
        GangManager.Instance.SortGloryRank(retMsg);
        GangActivityRankPanel rankPanel = UIControl.GetPanel(Panels.GangActivityRankPanel) as GangActivityRankPanel;
        if(null != rankPanel)
        {
            rankPanel.RefreshGloryRank();
        }
    }
    public void BackGCRetGangMatchHandle(Packet packet)
    {
        // Sorts station data and reads rank and glory from the same reply, then creates the rank
        // panel on demand and opens it on the enemy station view.
        GCRetGangMatch retMsg = packet.mObject as GCRetGangMatch;
        GangManager.Instance.SortEnemyStation(retMsg);
        GangManager.Instance.GetGangSenceActivityRankAndGlory(retMsg);
        if (null == UIControl.GetPanel(Panels.GangActivityRankPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangActivityRankPanel);
        }
        GangActivityRankPanel gapan = UIControl.Instance.PanelManager.GetPanel(Panels.GangActivityRankPanel) as GangActivityRankPanel;
        gapan.Show(true);
        gapan.InitPanel(GangActivityRankPanel.GangActivityRankType.EnemyStation);
    }
    public void BackGCRetGangActivityTypeHandle(Packet packet)
    {
        // Status 1 stores the remaining time converted from milliseconds to seconds, e.g. 45000
        // gives 45; any other status stores -1, the value also set when the player leaves the
        // gang.
        GCRetGangActivityType retMsg = packet.mObject as GCRetGangActivityType;
        if (retMsg.Status == 1)
        {
            GangManager.Instance.GangSenceActivityRemainTimes = (int)(retMsg.Time / 1000);

            // Inside the gang home scene the activity module is shown; elsewhere only its button.
            if (CopySceneManager.Instance.IsGangHomeScene())
            {
                MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
                if (null != p)
                {
                    p.ShowGangSenceActivityModule(true);
                }
            }
            else
            {
                MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
                if (null != p)
                {
                    p.ShowGangSenceActBtn();
                }
            }
        }
        else
        {
            GangManager.Instance.GangSenceActivityRemainTimes = -1;
        }
    }

    public void BackGCClearGangCdRetHandle(Packet packet)
    {
        // Errors here are read from Config's dictionary by the code itself, like the truck reply,
        // not through NetModuleError.
        GCClearGangCdRet retMsg = packet.mObject as GCClearGangCdRet;
        if (retMsg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500109)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(retMsg.RetCode)._CN, Color.red);
        }
    }
} 
