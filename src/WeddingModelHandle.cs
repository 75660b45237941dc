/*
 * Routes wedding messages from the server into player fields on PersonControl, the WeddingManager
 * singleton and the wedding panels. Init binds twenty message IDs. Most handlers copy fields into
 * state, or refresh a panel only when GetPanel returns one. Replies carrying a RetCode share one
 * pattern: zero runs the success path, and any other value shows that code's dictionary text as a
 * red floating tip. Several handlers open tip dialogs whose OK callback hides second-level UI
 * before the next step, such as opening the invite panel or loading into a wedding. The movie
 * handler subscribes OnTvStop, and OnTvStop removes itself when the sequence stops.
 */
using UnityEngine;
using selnero.message;
using SHJX_CORE;

public class WeddingModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared handler object; Init registers all wedding handlers on it.
    /// </summary>
    public static WeddingModelHandle instance = new WeddingModelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCOrderWeddingRet, GCOrderWeddingRetHandle);
        RegisterHandle(MessageID.GCInvateToWeddingRet, GCInvateToWeddingRetHandle);
        RegisterHandle(MessageID.GCPlayerWeddingInfo, GCPlayerWeddingInfoHandle);
        RegisterHandle(MessageID.GCWeddingGuestsList, GCWeddingGuestsListHandle);
        RegisterHandle(MessageID.GCWeddingStartNotice, GCWeddingStartNoticeHandle);
        RegisterHandle(MessageID.GCReceivedWeddingInvationList, GCReceivedWeddingInvationListHandle);
        RegisterHandle(MessageID.GCEnterMyWeddingRet, GCEnterMyWeddingRetHandle);
        RegisterHandle(MessageID.GCEnterOthersWeddingRet, GCEnterOthersWeddingRetHandle);
        RegisterHandle(MessageID.GCWeddingFinished, GCWeddingFinishedHandle);
        RegisterHandle(MessageID.GCUpdateWeddingState, GCUpdateWeddingStateHandle);
        RegisterHandle(MessageID.GCWeddingBaseInfo, GCWeddingBaseInfoHandle);
        RegisterHandle(MessageID.GCWeddingCoupleActionRet, GCWeddingCoupleActionRetHandle);
        RegisterHandle(MessageID.GCWeddingGuestActionRet, GCWeddingGuestActionRetHandle);
        RegisterHandle(MessageID.GCWeddingStartMovie, GCWeddingStartMovieHandle);
        RegisterHandle(MessageID.GCWeddingStopMovie, GCWeddingStopMovieHandle);
        RegisterHandle(MessageID.GCWeddingStartDialog, GCWeddingStartDialogHandle);
        RegisterHandle(MessageID.GCWeddingStopDialog, GCWeddingStopDialogHandle);
        RegisterHandle(MessageID.GCDeleteWeddingInvation, GCDeleteWeddingInvationHandle);
        RegisterHandle(MessageID.GCWeddingDongFangVoteResult, GCWeddingDongFangVoteResultHandle);
        RegisterHandle(MessageID.GCWeddingStopFirework, GCWeddingStopFireworkHandle);
    }


    /// <summary>
    ///     申请婚典结果
    /// </summary>
    /// <param name="packet"></param>
    public void GCOrderWeddingRetHandle(Packet packet)
    {
        GCOrderWeddingRet msg = packet.mObject as GCOrderWeddingRet;
        int retCode = msg.RetCode;
        if (retCode == 0)
        {
            // Checking equal to 1 reopens the order panel over hidden second-level UI; any other
            // value takes the booked path below.
            if (msg.Checking == 1)
            {
                UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingOrderPanel();
            }
            else
            {
                // Order time and state are stored on the player before the order panel is unloaded
                // and the follow-up dialog appears.
                PersonControl.Instance.weddingOrderTime = msg.OrderTime;
                PersonControl.Instance.weddingState = msg.WeddingState;
                WeddingOrderPanel panel = UIControl.GetPanel(Panels.WeddingOrderPanel) as WeddingOrderPanel;
                if (panel != null)
                    panel.UnLoad(Panels.WeddingOrderPanel);
                //提示弹出
                Constant constant = Config.GetConstant("wedding_order");
                string message = string.Format(Config.GetDictionary(500355)._CN, constant.constant7[1]);
                // OK hides second-level UI and opens the invite panel; no cancel callback is
                // passed.
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", message, ConfirmTipsType.Cancel_Ok_Button, null, null,
                                                                (delegate
                                                                    {
                                                                        //打开邀请客人界面
                                                                        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
                                                                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingInvitePanel();
                                                                        
                                                                    }), null);
            }
        }
        else
        {
            string error = Config.GetDictionary(retCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     邀请客人回复
    /// </summary>
    /// <param name="packet"></param>
    public void GCInvateToWeddingRetHandle(Packet packet)
    {
        GCInvateToWeddingRet msg = packet.mObject as GCInvateToWeddingRet;
        int retCode = msg.RetCode;
        if (retCode == 0)
        {
            // A success reply that names the local player's own guid shows a confirm notice, and
            // the guid is not added to the invitation list.
            if (msg.PlayerGuid == PersonControl.Instance.guid)
            {
                //提示：不能邀请自己参加婚礼
                string message = Config.GetDictionary(500412)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", message, ConfirmTipsType.Ok_Button, null, null);
            }
            else
            {
                // The Contains check keeps InvitationList free of duplicates when the same guest
                // is confirmed more than once.
                if (!SHJXCORE.Singleton<WeddingManager>.Instance.InvitationList.Contains(msg.PlayerGuid))
                    SHJXCORE.Singleton<WeddingManager>.Instance.InvitationList.Add(msg.PlayerGuid);

                // Only the changed row is refreshed, whereas GCWeddingGuestsListHandle rebuilds
                // the whole list and calls RefreshAll.
                WeddingInvitePanel panel = UIControl.GetPanel<WeddingInvitePanel>(Panels.WeddingInvitePanel);
                if (panel != null)
                    panel.RefreshOne(msg.PlayerGuid);
            }
        }
        else
        {
            string error = Config.GetDictionary(retCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     玩家婚礼信息
    /// </summary>
    /// <param name="packet"></param>
    public void GCPlayerWeddingInfoHandle(Packet packet)
    {
        GCPlayerWeddingInfo msg = packet.mObject as GCPlayerWeddingInfo;
        // Both fields are overwritten as sent, with no RetCode check, so this message acts as a
        // plain sync of the player's wedding data.
        PersonControl.Instance.weddingState = msg.WeddingState;
        PersonControl.Instance.weddingOrderTime = msg.OrderTime;
    }

    /// <summary>
    ///     参加婚礼的宾客列表
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingGuestsListHandle(Packet packet)
    {
        GCWeddingGuestsList msg = packet.mObject as GCWeddingGuestsList;
        // The list is replaced as a whole, and guid 0 entries are skipped; for example, a list of
        // 5, 0, 7 leaves two entries.
        SHJXCORE.Singleton<WeddingManager>.Instance.InvitationList.Clear();
        for (int i = 0; i < msg.guidsList.Count; i++)
        {
            if (msg.guidsList[i] != 0)
                SHJXCORE.Singleton<WeddingManager>.Instance.InvitationList.Add(msg.guidsList[i]);
        }

        WeddingInvitePanel panel = UIControl.GetPanel<WeddingInvitePanel>(Panels.WeddingInvitePanel);
        if (panel != null)
            panel.RefreshAll();
    }

    /// <summary>
    ///     婚礼开启通知
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingStartNoticeHandle(Packet packet)
    {
        GCWeddingStartNotice msg = packet.mObject as GCWeddingStartNotice;
        // Self equal to 1 opens the couple's own entry dialog; any other value uses InvitationData
        // for the names in the message and for the guids to load into.
        if (msg.Self == 1)
        {
            string message = Config.GetDictionary(500356)._CN;
            // Both branches pass dictionary texts 500400 and 500379 as the two button labels, and
            // no cancel callback.
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", message, ConfirmTipsType.Cancel_Ok_Button,
                                                            Config.GetDictionary(500400)._CN,
                                                            Config.GetDictionary(500379)._CN,
                                                            (delegate
                                                                {
                                                                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
                                                                    SHJXCORE.Singleton<WeddingManager>.Instance.BeginLoadingEnterMyWedding(); 
                                                                }), null);
        }
        else
        {
            // invationData is a local captured by the closure, so OK always loads the wedding from
            // this notice, even if a later notice opens another dialog.
            Msg_WeddingInvationData invationData = msg.InvitationData;
            string message = string.Format(Config.GetDictionary(500357)._CN, invationData.ManName,
                                            invationData.WomanName);
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", message, ConfirmTipsType.Cancel_Ok_Button,
                                                            Config.GetDictionary(500400)._CN,
                                                            Config.GetDictionary(500379)._CN,
                                                            (delegate
                                                                {
                                                                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
                                                                    SHJXCORE.Singleton<WeddingManager>.Instance.
                                                                        BeginLoadingEnterOthersWedding(
                                                                        invationData.ManGuid,
                                                                        invationData.WomanGuid);
                                                                }), null);
        }
    }

    /// <summary>
    ///     收到婚礼邀请的玩家列表
    /// </summary>
    /// <param name="packet"></param>
    public void GCReceivedWeddingInvationListHandle(Packet packet)
    {
        GCReceivedWeddingInvationList msg = packet.mObject as GCReceivedWeddingInvationList;
        // The list is used only if the guest entrance panel is open; otherwise this message
        // changes nothing.
        WeddingGuestEntrancePanel panel = UIControl.GetPanel<WeddingGuestEntrancePanel>(Panels.WeddingGuestEntrancePanel);
        if (panel != null)
            panel.RefreshList(msg);
    }

    /// <summary> 
    ///     进入我的婚礼回复
    /// </summary>
    /// 
    /// <param name="packet"></param>
    public void GCEnterMyWeddingRetHandle(Packet packet)
    {
        GCEnterMyWeddingRet msg = packet.mObject as GCEnterMyWeddingRet;
        int retCode = msg.RetCode;
        if (retCode == 0)
        {
           
        }
        else
        {
            string error = Config.GetDictionary(retCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     进入其他玩家婚礼
    /// </summary>
    /// <param name="packet"></param>
    public void GCEnterOthersWeddingRetHandle(Packet packet)
    {
        GCEnterOthersWeddingRet msg = packet.mObject as GCEnterOthersWeddingRet;
        int retCode = msg.RetCode;
        if (retCode == 0)
        {
           
        }
        else
        {
            string error = Config.GetDictionary(retCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     婚礼结束
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingFinishedHandle(Packet packet)
    {
        // The wedding end needs no message fields; it only resets WeddingManager.
        SHJXCORE.Singleton<WeddingManager>.Instance.Reset();
    }

    /// <summary>
    ///     婚礼状态同步（LEVEL定时发）
    /// </summary>
    /// <param name="packet"></param>
    public void GCUpdateWeddingStateHandle(Packet packet)
    {
        GCUpdateWeddingState msg = packet.mObject as GCUpdateWeddingState;
        // The whole message is kept as the current state, and TimeLeft is also copied into
        // CurrentStepMillSecondsLeft.
        SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState = msg;
        SHJXCORE.Singleton<WeddingManager>.Instance.CurrentStepMillSecondsLeft = msg.TimeLeft;
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (panel != null)
        {
            WeddingCopyPanel weddingPanel = panel.GetWeddingCopyPanel();
            // StepChanged equal to 1 is passed as true; any other value passes false.
            weddingPanel.RefreshCurrentInfo(msg.StepChanged == 1);
        }
    }

    /// <summary>
    ///     婚礼基础信息
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingBaseInfoHandle(Packet packet)
    {
        GCWeddingBaseInfo msg = packet.mObject as GCWeddingBaseInfo;
        // Only BaseInfo is kept, and it replaces the previous value;
        // GCWeddingDongFangVoteResultHandle later reads ManGuid and WomanGuid from it.
        SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData = msg.BaseInfo;
    }

    /// <summary>
    ///     婚礼新郎新娘操作相应
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingCoupleActionRetHandle(Packet packet)
    {
        GCWeddingCoupleActionRet msg = packet.mObject as GCWeddingCoupleActionRet;
        if (msg.RetCode == 0)
        {
            // On success the action type, acting player and three parameters go to WeddingManager
            // unchanged; only failures are handled here.
            SHJXCORE.Singleton<WeddingManager>.Instance.OnWeedingCoupleAction(msg.ActionType, msg.PlayerGuid,
                                                                                msg.Param1, msg.Param2, msg.Param3);
        }
        else
        {
            string error = Config.GetDictionary(msg.RetCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     婚礼嘉宾操作响应
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingGuestActionRetHandle(Packet packet)
    {
        GCWeddingGuestActionRet msg = packet.mObject as GCWeddingGuestActionRet;
        if (msg.RetCode == 0)
        {
            // Same pattern as the couple action, sent to OnWeedingGuestAction instead.
            SHJXCORE.Singleton<WeddingManager>.Instance.OnWeedingGuestAction(msg.ActionType, msg.PlayerGuid,
                                                                                msg.Param1, msg.Param2, msg.Param3);
        }
        else
        {
            string error = Config.GetDictionary(msg.RetCode)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, error, Color.red);
        }
    }

    /// <summary>
    ///     播放电视剧
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingStartMovieHandle(Packet packet)
    {
        GCWeddingStartMovie msg = packet.mObject as GCWeddingStartMovie;

        // The handler is attached before Play starts. OnTvStop removes itself when it runs, so one
        // subscription is added per start message and does not pile up across movies.
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStop +=
            OnTvStop;
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.Play(msg.MovieID, true, true);
    }

    /// <summary>
    ///     关闭电视剧
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingStopMovieHandle(Packet packet)
    {
        GCWeddingStopMovie msg = packet.mObject as GCWeddingStopMovie;
        // Stopping calls Skip on the sequence manager; the message fields are not read.
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.Skip();
    }

    private void OnTvStop(int seqId)
    {
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStop -=
            OnTvStop;
        // The stopped sequence ID is passed to WeddingManager after the handler has unsubscribed.
        SHJXCORE.Singleton<WeddingManager>.Instance.OnTvClosed(seqId);
    }

    /// <summary>
    ///     开启婚礼对白
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingStartDialogHandle(Packet packet)
    {
        GCWeddingStartDialog msg = packet.mObject as GCWeddingStartDialog;
        // Opens the dialog panel with the DialogID from the message.
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(msg.DialogID, -1, -1, -1, true);
    }

    /// <summary>
    ///     停止婚礼对白
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingStopDialogHandle(Packet packet)
    {
        GCWeddingStopDialog msg = packet.mObject as GCWeddingStopDialog;
        // Unloads the mission dialog panel only if it is currently open.
        MissionDialogPanel panel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
        if (panel != null)
            panel.UnLoad(Panels.MissionDialogPanel);
    }

    /// <summary>
    ///     删除婚礼邀请
    /// </summary>
    /// <param name="packet"></param>
    public void GCDeleteWeddingInvationHandle(Packet packet)
    {
        GCDeleteWeddingInvation msg = packet.mObject as GCDeleteWeddingInvation;
        // The deletion is not applied to local data. If the entrance panel is open, the received
        // invitation data is requested again from WeddingManager; otherwise nothing happens.
        WeddingGuestEntrancePanel panel = UIControl.GetPanel(Panels.WeddingGuestEntrancePanel) as WeddingGuestEntrancePanel;
        if (panel != null)
            SHJXCORE.Singleton<WeddingManager>.Instance.AskReceivedWeddingInvitationData();
    }

    /// <summary>
    ///     东方结婚投票
    /// </summary>
    /// <param name="packet"></param>
    public void GCWeddingDongFangVoteResultHandle(Packet packet)
    {
        GCWeddingDongFangVoteResult msg = packet.mObject as GCWeddingDongFangVoteResult;
        string message = Config.GetDictionary(500398)._CN;
        // AgreeCount and TotalCount are the format arguments, in that order, for dictionary text
        // 500398, shown in a dialog for every receiver.
        string formatting = string.Format(message, msg.AgreeCount, msg.TotalCount);
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", formatting, ConfirmTipsType.No_Button, null, null);

        //如果婚礼投票有一人没有同意，结果无效
        if (msg.Pass != 1)
        {
            // When Pass is not 1, the extra red tip goes only to a player whose guid matches
            // neither ManGuid nor WomanGuid of CurrentWeddingData; those two players see only the
            // count dialog.
            long manguid = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData.ManGuid;
            long womanguid = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData.WomanGuid;
            long curguid = PersonControl.Instance.guid;
            if (curguid != manguid && curguid != womanguid)
            {
                string msg2 = Config.GetDictionary(500414)._CN;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, msg2, Color.red);
            }
        }
    }

    public void GCWeddingStopFireworkHandle(Packet packet)
    {
        // The stop message carries no fields that are read; WeddingManager stops the firework.
        SHJXCORE.Singleton<WeddingManager>.Instance.OnStopFirework();
    }
}
