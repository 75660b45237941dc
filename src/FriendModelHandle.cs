/*
 * Handles server replies and notices for the social features: the friend, mask, enemy and
 * recommend lists, enemy tracking, flowers, JieYi, propose and divorce. Init registers one handler
 * per message ID. Each handler casts packet.mObject to its message type and usually branches on
 * RetCode: 0 takes the success path, and any other code is looked up as error text for a tip.
 * Results go into shared singletons (FriendManager, PersonControl, SpriteManager players) or out
 * as tips, sounds and panels. Panels that may not exist yet are created through
 * UIControl.Instance.Init, fetched again and then shown.
 */
using System;
using System.Collections.Generic;
using Sydaza.Core;
using ShjxCore;
using SHJXCORE;
using ShjxEnum;
using ShjxPacket;
using Stage;
using UI;
using UnityEngine;
using ValvaLor;
using selnero.message;

/// <summary>
/// Stateless dispatcher: it keeps no fields of its own beyond the singleton, so every handler reads
/// its packet and writes straight into shared managers and panels.
/// </summary>
public class FriendModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Eagerly created shared instance; none of the handlers below are registered by this class
    /// until Init is called on it.
    /// </summary>
    public static FriendModelHandle instance = new FriendModelHandle();

    public override void Init()
    {
        // Each entry maps one server message ID to the method that handles it; a message whose ID
        // is not listed here never reaches this class.
        this.RegisterHandle(MessageID.GCAskFriendListRet, new Action<Packet>(FriendListRetHandle));
        this.RegisterHandle(MessageID.GCAddFriendRet, new Action<Packet>(AddFriendRetHandle));
        this.RegisterHandle(MessageID.GCFriendApplyNotify, new Action<Packet>(GCFriendApplyNotifyHandle));
        this.RegisterHandle(MessageID.GCEnemyAddNotify, new Action<Packet>(GCEnemyAddNotifyHandle));
        this.RegisterHandle(MessageID.GCDeleteFriendRet, new Action<Packet>(DeleteFriendRetHandle));
        this.RegisterHandle(MessageID.GCOperFriendApplyRet, new Action<Packet>(AppFriendHandle));
        this.RegisterHandle(MessageID.GCRefreshFriendRet, new Action<Packet>(RefreshFriendList));
        this.RegisterHandle(MessageID.GCRefreshFriendInfo, new Action<Packet>(RefeshFriendInfo));
        this.RegisterHandle(MessageID.GCTrackingEnemyRet, new Action<Packet>(GCTrackingEnemyRetHandle));
        this.RegisterHandle(MessageID.GCGiveFlowerRet, new Action<Packet>(GCGiveFlowerRetHandle));
        this.RegisterHandle(MessageID.GCReceiveFlowerRet, new Action<Packet>(GCReceiveFlowerRetHandle));
        this.RegisterHandle(MessageID.GCAskJieYiRet, new Action<Packet>(GCAskJieYiRetHandle));
        this.RegisterHandle(MessageID.GCSetJieYiTeamNameRet, new Action<Packet>(GCSetJieYiTeamNameRetHandle));
        this.RegisterHandle(MessageID.GCQuitJieYiRet, new Action<Packet>(GCQuitJieYiRetHandle));
        this.RegisterHandle(MessageID.GCGetJieYiPersonalNameRet, new Action<Packet>(GCGetJieYiPersonalNameRetHandle));
        this.RegisterHandle(MessageID.GCSetJieYiPersonalNameRet, new Action<Packet>(GCSetJieYiPersonalNameRetHandle));
        this.RegisterHandle(MessageID.GCInvateJieYi, new Action<Packet>(GCInvateJieYiHandle));
        this.RegisterHandle(MessageID.GCReplyInvateJieYiRet, new Action<Packet>(GCReplyInvateJieYiRetHandle));
        this.RegisterHandle(MessageID.GCJieYiInfo, new Action<Packet>(GCJieYiInfoHandle));
        this.RegisterHandle(MessageID.GCProposeRet, new Action<Packet>(GCProposeRetHandle));
        this.RegisterHandle(MessageID.GCPropose, new Action<Packet>(GCRecvProposeHandle));
        this.RegisterHandle(MessageID.GCReplyProposeRet, new Action<Packet>(GCReplyProposeRetHandle));
        this.RegisterHandle(MessageID.GCDivorceRet, new Action<Packet>(GCDivorceRetHandle));
        this.RegisterHandle(MessageID.GCDivorce, new Action<Packet>(GCRecvDivorceHandle));
        this.RegisterHandle(MessageID.GCReplyDivorceRet, new Action<Packet>(GCReplyDivorceRetHandle));
        this.RegisterHandle(MessageID.GCMarriageInfo, new Action<Packet>(GCMarriageInfoHandle));
        this.RegisterHandle(MessageID.GCGetFlowerRecommendListRet, new Action<Packet>(GCGetFlowerRecommendPlayersHandle));
    }

    /// <summary>
    /// 好友列表
    /// </summary>
    public void FriendListRetHandle(Packet packet)
    {
        // A full list reply for one relation kind; data.Type selects which FriendManager list is
        // replaced.
        GCAskFriendListRet data = packet.mObject as GCAskFriendListRet;
        Enum_FriendType type = (Enum_FriendType)data.Type;
        IList<Msg_FriendInfo> list = data.friendListList;
        switch (type)
        {
            case Enum_FriendType.ft_friend:
                // FriendList, JieYiList and MarriageList are cleared together because the last two
                // are rebuilt only from the entries of this same reply.
                FriendManager.Instance.FriendList.Clear();
                FriendManager.Instance.JieYiList.Clear();
                FriendManager.Instance.MarriageList.Clear();
                foreach (var friendInfo in list)
                {
                    // Every entry stays in FriendList; RelationSubType 2 also indexes it by
                    // FriendGuid in JieYiList and 3 in MarriageList, so one friend can be found
                    // through two collections.
                    FriendManager.Instance.FriendList.Add(friendInfo);
                    if (friendInfo.RelationSubType == 2)
                    {
                        FriendManager.Instance.JieYiList.Add(friendInfo.FriendGuid, friendInfo);
                    }
                    else if (friendInfo.RelationSubType == 3)
                    {
                        FriendManager.Instance.MarriageList.Add(friendInfo.FriendGuid, friendInfo);
                    }
                }
                break;
            // Mask, enemy and recommend replies replace their own list in full and leave the other
            // lists untouched.
            case Enum_FriendType.ft_mask:
                FriendManager.Instance.MaskPlayerList.Clear();
                foreach (var friendInfo in list)
                {
                    FriendManager.Instance.MaskPlayerList.Add(friendInfo);
                }
                break;
            case Enum_FriendType.ft_enemyPlayer:
                FriendManager.Instance.EnemyPlayerList.Clear();
                foreach (var friendInfo in list)
                {
                    FriendManager.Instance.EnemyPlayerList.Add(friendInfo);
                }
                break;
            case Enum_FriendType.ft_recommend:
                FriendManager.Instance.FriendRecList.Clear();
                foreach (var friendInfo in list)
                {
                    FriendManager.Instance.FriendRecList.Add(friendInfo);
                }
                break;
            // An unknown type is reported as an error. The type value itself is the code used for
            // the message text, and execution still falls through to the panel check below.
            default:
                LogManager.Log("add list Error!!! Error Code = " + data.Type, LogType.Error);
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                    NetModuleError.Instance.GetErrorInfo(data.Type, NetModuleError.ErrorType.GameError),
                    ConfirmTipsType.Ok_Button);
                break;

        }
        // The visible list is redrawn only while the social panel is shown and its friend tab
        // shows the same relation type as this reply. A reply for another tab updates the data
        // silently, and that tab is built from it when next selected.
        SocialPanel SP = UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel) as SocialPanel;
        if (null != SP && SP.IsShown)
        {
            var friendPanel = SP.GetFriendPanel();
            if (friendPanel.tabOperFlag == type)
            {
                FriendManager.Instance.UpdateFriendList(friendPanel.tabOperFlag);
            }
        }
    }

    /// <summary>
    /// 邀请，同意，拒绝好友回应
    /// </summary>
    /// <param name="packet"></param>
    public void AddFriendRetHandle(Packet packet)
    {
        // Answer to an add, mask or enemy request; RetCode 0 is success and anything else is an
        // error code.
        GCAddFriendRet SC = packet.mObject as GCAddFriendRet;
        if (SC.RetCode == 0)
        {
            switch ((Enum_FriendType)SC.Type)
            {
                // For the friend type, the tip and sound play only when SubType is also the friend
                // value. The friend list is requested again in either case, so FriendListRetHandle
                // later rebuilds it.
                case Enum_FriendType.ft_friend:
                    if (SC.SubType == (int)Enum_FriendType.ft_friend)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                            String.Format(Config.GetDictionary(500258)._CN, SC.FriendName),
                            UnityEngine.Color.green);
                        AudioManager.Instance.PlaySound(GameDefines.AddFriendSuccessSoundID);
                    }
                    FriendManager.Instance.AskFriendList((int)Enum_FriendType.ft_friend);
                    break;
                // Mask and enemy adds only show a tip with the name filled in; their lists change
                // through the refresh messages instead.
                case Enum_FriendType.ft_mask:
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                        String.Format(Config.GetDictionary(500259)._CN, SC.FriendName),
                        UnityEngine.Color.green);
                    break;
                case Enum_FriendType.ft_enemyPlayer:
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                        String.Format(Config.GetDictionary(500260)._CN, SC.FriendName),
                        UnityEngine.Color.green);
                    break;
                default:
                    break;
            }
        }
        else
        {
            // On failure the server may send the name involved. If it does, the error text is used
            // as a format string with the name as {0}; with no name the error text is shown as it
            // is.
            string acceptTip = SC.FriendName;
            LogManager.Log("add optError!!! Error Code = " + SC.RetCode + " opt type: " + SC.Type.ToString(), LogType.Error);
            if (!string.IsNullOrEmpty(acceptTip))
            {
                string str = String.Format(NetModuleError.Instance.GetErrorInfo(SC.RetCode, NetModuleError.ErrorType.GameError), acceptTip);
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                    str, UnityEngine.Color.red);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(SC.RetCode, NetModuleError.ErrorType.GameError), UnityEngine.Color.red);
            }
        }
    }
    /// <summary>
    /// 增加好友
    /// </summary>
    public void GCFriendApplyNotifyHandle(Packet packet)
    {
        // NotifyType 0 shows a tip with the sender's name, 1 routes the apply to FriendManager,
        // and anything else is treated as an error code.
        GCFriendApplyNotify data = packet.mObject as GCFriendApplyNotify;
        if (data.NotifyType == 0)
        {
            // Both valid notify types honour the AllowFriendApply runtime setting; when it is off
            // the notice is dropped with no log.
            if (RuntimeSettings.AllowFriendApply)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                    data.PlayerName + Config.GetDictionary(500261)._CN,
                    UnityEngine.Color.green);
            }
        }
        else if (data.NotifyType == 1)
        {
            if (RuntimeSettings.AllowFriendApply)
            {
                // While a FlowerRecommendTipsPanel exists, incoming friend applies are dropped
                // rather than queued, so they are not shown later either.
                if (null != UIControl.Instance.PanelManager.GetPanel(Panels.FlowerRecommendTipsPanel))
                {
                    return;
                }
                FriendManager.Instance.NotifyFriendApplyInfo(data.FriendGuid, data.PlayerName);
            }
        }
        else
        {
            LogManager.Log("Notify Friend Error!!! Error Code = " + data.NotifyType, LogType.Error);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                NetModuleError.Instance.GetErrorInfo(data.NotifyType, NetModuleError.ErrorType.GameError),
                ConfirmTipsType.Ok_Button);
        }
    }

    /// <summary>
    /// 增加仇人
    /// </summary>
    public void GCEnemyAddNotifyHandle(Packet packet)
    {
        // Enemy notices only show a floating tip; the enemy list itself is not touched here.
        GCEnemyAddNotify data = packet.mObject as GCEnemyAddNotify;
        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                    data.EnemyName + Config.GetDictionary(500262)._CN,
                    UnityEngine.Color.green);
    }
    /// <summary>
    /// 删除好友
    /// </summary>
    public void DeleteFriendRetHandle(Packet packet)
    {
        // Delete reply: on success only a tip is shown, chosen by relation type. Removing the
        // entry from the local lists is left to other messages such as the refresh handler.
        GCDeleteFriendRet SC = packet.mObject as GCDeleteFriendRet;
        if (SC.RetCode == 0)
        {
            switch ((Enum_FriendType)SC.Type)
            {
                case Enum_FriendType.ft_friend:
                    // As with adding, the friend-delete tip appears only when SubType also equals
                    // the friend value.
                    if (SC.SubType == (int)Enum_FriendType.ft_friend)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                            Config.GetDictionary(500263)._CN,
                            UnityEngine.Color.green);
                    }
                    break;
                case Enum_FriendType.ft_mask:
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                        Config.GetDictionary(500264)._CN,
                        UnityEngine.Color.green);
                    break;
                case Enum_FriendType.ft_enemyPlayer:
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                        Config.GetDictionary(500265)._CN,
                        UnityEngine.Color.green);
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Delete failures use a modal confirm box, while add failures use a floating tip.
            LogManager.Log("Delete Friend Error!!! Error Code = " + SC.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                NetModuleError.Instance.GetErrorInfo(SC.RetCode, NetModuleError.ErrorType.GameError),
                ConfirmTipsType.Ok_Button);
        }
    }
    /// <summary>
    /// 处理好友申请回执
    /// </summary>
    public void AppFriendHandle(Packet packet)
    {
        // The reply is cast but no field of it is read, so this message has no visible effect on
        // the client.
        GCOperFriendApplyRet SC = packet.mObject as GCOperFriendApplyRet;
    }
    /// <summary>
    /// 好友列表刷新
    /// </summary>
    public void RefreshFriendList(Packet packet)
    {
        // Incremental update: each entry carries its own RelationType, so one packet can touch
        // several lists, while RefreshType applies to every entry in it.
        GCRefreshFriendRet data = packet.mObject as GCRefreshFriendRet;
        IList<Msg_FriendInfo> list = data.friendListList;
        foreach (var friendInfo in list)
        {
            // Entries whose relation type is not friend, mask or enemy fall to default and are
            // skipped; JieYiList and MarriageList are not adjusted here.
            switch ((Enum_FriendType)friendInfo.RelationType)
            {
                case Enum_FriendType.ft_friend:
                    FriendManager.Instance.ModifyInfoListRefresh(data.RefreshType,
                                friendInfo,
                                FriendManager.Instance.FriendList, (Enum_FriendType)friendInfo.RelationType);
                    break;
                case Enum_FriendType.ft_mask:
                    FriendManager.Instance.ModifyInfoListRefresh(data.RefreshType,
                                friendInfo,
                                FriendManager.Instance.MaskPlayerList, (Enum_FriendType)friendInfo.RelationType);
                    break;
                case Enum_FriendType.ft_enemyPlayer:
                    FriendManager.Instance.ModifyInfoListRefresh(data.RefreshType,
                                friendInfo,
                                FriendManager.Instance.EnemyPlayerList, (Enum_FriendType)friendInfo.RelationType);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// 追踪回执
    /// </summary>
    public void GCTrackingEnemyRetHandle(Packet packet)
    {
        // Tracking reply: with RetCode 0, Confirm decides between asking the player first and
        // moving them at once.
        GCTrackingEnemyRet data = packet.mObject as GCTrackingEnemyRet;
        if (data.RetCode == 0)
        {
            // Confirm 1: the target is somewhere needing confirmation. The map name of SceneId
            // fills the dialog text, and the player must accept before anything moves.
            if (data.Confirm == 1)//跨界
            {
                SceneBase sceneBase = Config.GetSceneBase(data.SceneId);
                string str = Config.GetDictionary(500256)._CN;
                string content = (string.Format(str, sceneBase.mapName));
                TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "提示",
                content,
                ConfirmTipsType.Cancel_Ok_Button,
                new Action(
                () =>
                {
                    // On OK, the tracking request is sent again with false through the social
                    // panel's friend panel. If that panel is gone, nothing is sent.
                    SocialPanel socialPanel = UIControl.GetPanel(Panels.SocialPanel) as SocialPanel;
                    if (null != socialPanel)
                    {
                        socialPanel.GetFriendPanel().SendTrackingEnemy(false);
                    }
                    return;
                }),
                new Action(
                () =>
                {
                    // The cancel callback does nothing; closing the dialog is the only effect.
                    return;
                }));
            }
            else//传送
            {
                int mapID = data.SceneId;
                // Server coordinates are integers scaled by 100; for example PosX 12345 becomes
                // 123.45 on the x axis.
                Vector3 pos = new Vector3((float)data.PosX, (float)data.PosY, (float)data.PosZ) * 0.01f;
                // Same scene: the player is placed directly with no loading. Otherwise the scene
                // change path below is taken.
                if (SceneManager.Instance.CurrentSceneID == mapID)
                {
                    SceneManager.Instance.SetPlayerPosition(pos);
                    SocialPanel socialPanel = UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel) as SocialPanel;
                    if (null != socialPanel && socialPanel.IsShown)
                    {
                        // After a same-scene jump the social panel and the main function panel are
                        // closed, but only if the social panel was showing.
                        socialPanel.UnLoad(Panels.SocialPanel);
                        MainFuncPanel mainFunPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
                        if (null != mainFunPanel)
                        {
                            mainFunPanel.CloseFunctionPanel();
                        }
                    }
                }
                else//跨地图传送到目标场景
                {
                    // A scene change first calls EnterSceneReady(true) and then enters SceneId on
                    // the server-chosen LineId; the same map ID is passed for both scene
                    // arguments.
                    UITool.EnterSceneReady(true);
                    SceneManager.Instance.EnterTargetSceneById(mapID, mapID, data.LineId);
                }
            }
        }
        else
        {
            LogManager.Log("add optError!!! Error Code = " + data.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                NetModuleError.Instance.GetErrorInfo(data.RetCode, NetModuleError.ErrorType.GameError),
                ConfirmTipsType.Ok_Button);
        }
    }
    /// <summary>
    /// 详细信息
    /// </summary>
    public void RefeshFriendInfo(Packet packet)
    {
        // A single-entry update. A reply without a Friend object is ignored instead of being
        // passed to ModifyFriendInfo.
        GCRefreshFriendInfo data = packet.mObject as GCRefreshFriendInfo;
        Msg_FriendInfo friendInfo = data.Friend;
        if (null != friendInfo)
            FriendManager.Instance.ModifyFriendInfo(friendInfo);
    }

    /// <summary>
    /// 送花回执
    /// </summary>
    public void GCGiveFlowerRetHandle(Packet packet)
    {
        // Reply to the local player's own flower gift.
        GCGiveFlowerRet data = packet.mObject as GCGiveFlowerRet;

        if (data.RetCode == 0)
        {
            // On success both gift panels, the single-target one and the recommend list, are
            // unloaded if they exist, so whichever one started the gift closes.
            GiveFlowerPanel giveFlowerPanel = UIControl.GetPanel(Panels.FlowerPanel) as GiveFlowerPanel;
            if (null != giveFlowerPanel)
            {
                giveFlowerPanel.UnLoad(Panels.FlowerPanel);
            }

            FlowerRecommendPanel giveTeamFlowerPanel = UIControl.GetPanel(Panels.FlowerRecommendPanel) as FlowerRecommendPanel;
            if (null != giveTeamFlowerPanel)
            {
                giveTeamFlowerPanel.UnLoad(Panels.FlowerRecommendPanel);
            }

            // The receiver is passed to FriendManager.AddFirend after every successful gift,
            // before any of the checks below.
            FriendManager.Instance.AddFirend(data.PlayerGuid, data.PlayerName);
            // While a sequence is playing, the gift effect is skipped entirely rather than
            // deferred; FlowerId 1 never gets an effect on the giver's side.
            if (ValvaLor.Singleton<SequenceManager>.Instance.IsPlaying())
                return;
            if (data.FlowerId != 1)
            {
                FriendManager.Instance.ShowUIEffect_Flower(data.FlowerId, true, PersonControl.Instance.guid, 0);
            }
        }
        else
        {
            // Default text comes from the error table. The codes below replace it with the
            // dictionary entry of the same code, formatted with the flower's name.
            string content = NetModuleError.Instance.GetErrorInfo(data.RetCode, NetModuleError.ErrorType.GameError);
            if (data.RetCode == NetModuleError.FLOWER_FRIEND_ERROR || data.RetCode == NetModuleError.FLOWER_SEX_ERROR)
            {
                FlowerItem flower = Config.GetFlowerItem(data.FlowerId);
                content = string.Format(Config.GetDictionary(data.RetCode)._CN, flower.name);
            }

            // For FLOWER_NOT_BE_FRIEND the receiver's name is {0} and the flower name is {1}.
            if (data.RetCode == NetModuleError.FLOWER_NOT_BE_FRIEND)
            {
                FlowerItem flower = Config.GetFlowerItem(data.FlowerId);
                content = string.Format(Config.GetDictionary(data.RetCode)._CN, data.PlayerName, flower.name);
            }

            LogManager.Log("GCGiveFlowerRet!!! Error Code = " + data.RetCode, LogType.Error);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, content, Color.red);
        }
    }
    /// <summary>
    /// 收花回执
    /// </summary>
    public void GCReceiveFlowerRetHandle(Packet packet)
    {
        // Notice that a flower was received; FlowerId decides whether a tip, an effect or both are
        // shown.
        GCReceiveFlowerRet data = packet.mObject as GCReceiveFlowerRet;
        // FlowerId 1 shows only the tip, and does so even while a sequence is playing.
        if (data.FlowerId == 1)//鲜花
        {
            FriendManager.Instance.ShowFlowerTip(data.FlowerId, data.GiveCount, data.IncIntimacy, data.PlayerGuid, data.PlayerName, 7036, true);
        }
        else
        {
            // Other flowers arriving during a sequence are stored in lastReceiveFlower and shown
            // by nothing here. Only one field exists, so a second gift during the same sequence
            // replaces the first.
            if (ValvaLor.Singleton<SequenceManager>.Instance.IsPlaying())
            {
                FriendManager.Instance.lastReceiveFlower = data;
                return;
            }

            // Flowers 2 and 3 get the tip as well as the effect; any other ID gets only the
            // effect.
            if (data.FlowerId == 2 ||
                data.FlowerId == 3)
            {
                FriendManager.Instance.ShowFlowerTip(data.FlowerId, data.GiveCount, data.IncIntimacy, data.PlayerGuid, data.PlayerName, 7036, true);
            }

            // The effect gets both the giver and the target GUIDs here, while the giver's own call
            // passes its own GUID and 0.
            FriendManager.Instance.ShowUIEffect_Flower(data.FlowerId, true, data.PlayerGuid, data.TargetPlayerGuid);
        }
    }

    /// <summary>
    /// 结义申请返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCAskJieYiRetHandle(Packet packet)
    {
        // Reply to a JieYi request. Success opens the condition panel with the per-condition
        // results from the server.
        GCAskJieYiRet data = packet.mObject as GCAskJieYiRet;
        if (data.RetCode == 0)
        {
            // Lazy creation pattern used throughout: if GetPanel returns null, Init builds the
            // panel, and GetPanel is called again for the new instance.
            if (null == UIControl.GetPanel(Panels.JieYiConditionPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.JieYiConditionPanel);
            }
            JieYiConditionPanel jpanel = (UIControl.GetPanel(Panels.JieYiConditionPanel) as JieYiConditionPanel);
            jpanel.Show(true);
            jpanel.SetResult(data.conditionRetList);
        }
        else if (data.RetCode == 500224)
        {
            // 20 is the fallback value; when the jie_yi constant exists, constant7[0] replaces it
            // in the 500224 message.
            int needSocietyLv = 20;
            Constant constant = Config.GetConstant("jie_yi");
            if (null != constant)
            {
                needSocietyLv = constant.constant7[0];
            }
            string str = string.Format(Config.GetDictionary(data.RetCode)._CN, needSocietyLv);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, str, Color.red);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 结义设置队伍名称返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCSetJieYiTeamNameRetHandle(Packet packet)
    {
        // A successful team name change shows a tip and opens the confirm info panel in JieYi mode
        // with 20 as its first argument.
        GCSetJieYiTeamNameRet data = packet.mObject as GCSetJieYiTeamNameRet;
        if (data.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500230)._CN, Color.green);
            if (null == UIControl.GetPanel(Panels.TeamConfirmInfoPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmInfoPanel);
            }
            TeamConfirmInfoPanel panel = (UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel);
            panel.Show(true);
            panel.InitPanel(20, TeamConfirmInfoPanel.ShowType.JieYi);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 退出结义
    /// </summary>
    /// <param name="packet"></param>
    public void GCQuitJieYiRetHandle(Packet packet)
    {
        // Success needs no client action here; only failures produce a tip.
        GCQuitJieYiRet data = packet.mObject as GCQuitJieYiRet;
        if (data.RetCode == 0)
        {
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 获取队伍新名称返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCGetJieYiPersonalNameRetHandle(Packet packet)
    {
        // Success opens the name panel in GetName mode; no name from the reply is passed to it.
        GCGetJieYiPersonalNameRet data = packet.mObject as GCGetJieYiPersonalNameRet;
        if (data.RetCode == 0)
        {
            if (null == UIControl.GetPanel(Panels.SetJieYiNamePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.SetJieYiNamePanel);
            }
            SetJieYiNamePanel panel = (UIControl.GetPanel(Panels.SetJieYiNamePanel) as SetJieYiNamePanel);
            panel.Show(true);
            panel.InitPanel(SetJieYiNamePanel.ShowType.GetName);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 设置队伍新名称返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCSetJieYiPersonalNameRetHandle(Packet packet)
    {
        GCSetJieYiPersonalNameRet data = packet.mObject as GCSetJieYiPersonalNameRet;
        if (data.RetCode == 0)
        {
            // Stores the accepted personal name in the same PersonControl field that
            // GCJieYiInfoHandle later overwrites.
            PersonControl.Instance.jieYiSubName = data.Name;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500235)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 收到结义邀请
    /// </summary>
    /// <param name="packet"></param>
    public void GCInvateJieYiHandle(Packet packet)
    {
        // Invite received: the confirm panel is shown in JieYi mode whether or not the player is
        // in a team; outside a team the text stays empty.
        GCInvateJieYi data = packet.mObject as GCInvateJieYi;
        if (null == UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmPanel);
        }
        TeamConfirmPanel panel = (UIControl.GetPanel(Panels.TeamConfirmPanel) as TeamConfirmPanel);
        panel.Show(true);
        string str = string.Empty;
        string joinStr = string.Empty;
        if (SHJXCORE.Singleton<TeamModel>.Instance.IsInTeam)
        {
            // Lists every team member except the local player. With two others named A and B it
            // builds "【A】、【B】、", and the Substring below drops the last "、" to give "【A】、【B】".
            for (int i = 0; i < SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount; i++)
            {
                if (SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.GetTeamMemberList(i).PlayerGuid != PersonControl.Instance.guid)
                {
                    joinStr += "【" + SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.GetTeamMemberList(i).PlayerName + "】" + "、";
                }
            }
            if (joinStr.Length > 0)
            {
                joinStr = joinStr.Substring(0, joinStr.Length - 1);
            }
            str = string.Format(Config.GetDictionary(500223)._CN, joinStr);
        }
        panel.InitPanel(str, 20, TeamConfirmPanel.ShowType.JieYi);
    }
    /// <summary>
    /// 收到结义邀请确认
    /// </summary>
    /// <param name="packet"></param>
    public void GCReplyInvateJieYiRetHandle(Packet packet)
    {
        // Reply to a JieYi invite. The leader sees per-member results in the info panel, while
        // other members only get a tip.
        GCReplyInvateJieYiRet data = packet.mObject as GCReplyInvateJieYiRet;
        if (data.RetCode == 0)
        {
            if (SHJXCORE.Singleton<TeamModel>.Instance.isLeader)//队长
            {
                // If the leader has already closed the info panel, the result is dropped without a
                // tip.
                TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
                if (null != panel)
                {
                    string str1 = Config.GetDictionary(7798)._CN;
                    string str2 = Config.GetDictionary(7799)._CN;
                    string retStr = data.Accepted == 1 ? str1 : str2;
                    // The member's row stays clickable unless they accepted and TeamState is 2;
                    // Accepted 1 with TeamState 2 gives false, and every other combination gives
                    // true.
                    bool BtnClickable = (data.Accepted == 1 && data.TeamState == 2) ? false : true;
                    panel.RefreshPanel(data.InvateePlayerId, retStr, BtnClickable);
                }
            }
            else//队员
            {
                if (data.Accepted == 1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500231)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500232)._CN, Color.green);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 结义信息
    /// </summary>
    /// <param name="packet"></param>
    public void GCJieYiInfoHandle(Packet packet)
    {
        // Overwrites the local player's JieYi name, sub-name and time with whatever the server
        // sends, empty values included.
        GCJieYiInfo data = packet.mObject as GCJieYiInfo;
        PersonControl.Instance.jieYiName = data.Name;
        PersonControl.Instance.jieYiSubName = data.SubName;
        PersonControl.Instance.jieYiTime = data.Time;
    }
    /// <summary>
    /// 结婚申请返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCProposeRetHandle(Packet packet)
    {
        // Propose reply. Success opens the info panel in Propose mode with 10; failures build
        // their message from the marriage constant.
        GCProposeRet data = packet.mObject as GCProposeRet;
        if (data.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500318)._CN, Color.green);
            if (null == UIControl.GetPanel(Panels.TeamConfirmInfoPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmInfoPanel);
            }
            TeamConfirmInfoPanel panel = (UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel);
            panel.Show(true);
            panel.InitPanel(10, TeamConfirmInfoPanel.ShowType.Propose);
        }
        else
        {
            Constant constant = Config.GetConstant("marriage");
            // Without the marriage constant the method returns with no tip at all, so the error is
            // not shown.
            if (null == constant)
            {
                return;
            }
            string str;
            string str1 = Config.GetDictionary(data.RetCode)._CN;
            switch (data.RetCode)
            {
                // Each group of codes fills its message from a different constant7 slot: [0] for
                // these two codes and [3] for the next pair.
                case 500310:
                case 500304:
                    str = string.Format(str1, constant.constant7[0]);
                    break;
                case 500313:
                case 500314:
                    str = string.Format(str1, constant.constant7[3]);
                    break;
                case 500316:
                    // 500316 takes four arguments: slot [8], the name of the item whose ID is slot
                    // [7], slot [1], and that item name again.
                    Item itemData0 = Config.GetItem(constant.constant7[7]);
                    str = string.Format(str1, constant.constant7[8], itemData0.name, constant.constant7[1], itemData0.name);
                    break;
                default:
                    str = str1;
                    break;
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, str, Color.red);
        }
    }
    /// <summary>
    /// 收到求婚邀请
    /// </summary>
    /// <param name="packet"></param>
    public void GCRecvProposeHandle(Packet packet)
    {
        // The packet is not read. When in a team, the leader's name fills the text; otherwise the
        // panel is shown with an empty string.
        if (null == UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmPanel);
        }
        TeamConfirmPanel panel = (UIControl.GetPanel(Panels.TeamConfirmPanel) as TeamConfirmPanel);
        panel.Show(true);
        string str = string.Empty;
        if (SHJXCORE.Singleton<TeamModel>.Instance.IsInTeam)
        {
            str = string.Format(Config.GetDictionary(500320)._CN, SHJXCORE.Singleton<TeamModel>.Instance.TeamLeaderData.PlayerName);
        }
        panel.InitPanel(str, 10, TeamConfirmPanel.ShowType.Propose);
    }
    /// <summary>
    /// 收到求婚确认
    /// </summary>
    /// <param name="packet"></param>
    public void GCReplyProposeRetHandle(Packet packet)
    {
        // The leader's row is always left clickable here, unlike the JieYi reply, which can
        // disable it.
        GCReplyProposeRet data = packet.mObject as GCReplyProposeRet;
        if (data.RetCode == 0)
        {
            if (SHJXCORE.Singleton<TeamModel>.Instance.isLeader)//队长
            {
                TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
                if (null != panel)
                {
                    string str1 = Config.GetDictionary(7798)._CN;
                    string str2 = Config.GetDictionary(7799)._CN;
                    string retStr = data.Accepted == 1 ? str1 : str2;
                    panel.RefreshPanel(data.InvateePlayerId, retStr, true);
                }

                // A refusal also shows a red tip to the leader, on top of the row text.
                if (data.Accepted == 0)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500346)._CN, Color.red);
                }
            }
            else//队员
            {
                if (data.Accepted == 1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500321)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500322)._CN, Color.green);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 离婚申请返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCDivorceRetHandle(Packet packet)
    {
        // Only DivorceType 0 opens the info panel. A success with any other type shows nothing,
        // while failures always show a tip.
        GCDivorceRet data = packet.mObject as GCDivorceRet;
        if (data.RetCode == 0)
        {
            if (data.DivorceType == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500331)._CN, Color.green);
                if (null == UIControl.GetPanel(Panels.TeamConfirmInfoPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmInfoPanel);
                }
                TeamConfirmInfoPanel panel = (UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel);
                panel.Show(true);
                panel.InitPanel(10, TeamConfirmInfoPanel.ShowType.Divorce);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 收到离婚邀请
    /// </summary>
    /// <param name="packet"></param>
    public void GCRecvDivorceHandle(Packet packet)
    {
        // Same flow as a received proposal, but with Divorce mode and its own dictionary text.
        if (null == UIControl.GetPanel(Panels.TeamConfirmPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmPanel);
        }
        TeamConfirmPanel panel = (UIControl.GetPanel(Panels.TeamConfirmPanel) as TeamConfirmPanel);
        panel.Show(true);
        string str = string.Empty;
        if (SHJXCORE.Singleton<TeamModel>.Instance.IsInTeam)
        {
            str = string.Format(Config.GetDictionary(500333)._CN, SHJXCORE.Singleton<TeamModel>.Instance.TeamLeaderData.PlayerName);
        }
        panel.InitPanel(str, 10, TeamConfirmPanel.ShowType.Divorce);
    }
    /// <summary>
    /// 收到离婚确认
    /// </summary>
    /// <param name="packet"></param>
    public void GCReplyDivorceRetHandle(Packet packet)
    {
        // Unlike the propose reply, the leader gets a tip for both acceptance and refusal.
        GCReplyDivorceRet data = packet.mObject as GCReplyDivorceRet;
        if (data.RetCode == 0)
        {
            if (SHJXCORE.Singleton<TeamModel>.Instance.isLeader)//队长
            {
                TeamConfirmInfoPanel panel = UIControl.GetPanel(Panels.TeamConfirmInfoPanel) as TeamConfirmInfoPanel;
                if (null != panel)
                {
                    string str1 = Config.GetDictionary(7798)._CN;
                    string str2 = Config.GetDictionary(7799)._CN;
                    string retStr = data.Accepted == 1 ? str1 : str2;
                    panel.RefreshPanel(data.InvateePlayerId, retStr, true);
                }

                if (data.Accepted == 1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500345)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500344)._CN, Color.red);
                }
            }
            else//队员
            {
                if (data.Accepted == 1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500334)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500335)._CN, Color.green);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(data.RetCode)._CN, Color.red);
        }
    }
    /// <summary>
    /// 结婚信息
    /// </summary>
    /// <param name="packet"></param>
    public void GCMarriageInfoHandle(Packet packet)
    {
        // Marriage data can be about any player; the ID decides whether it goes to the local
        // player or to a visible other player.
        GCMarriageInfo data = packet.mObject as GCMarriageInfo;
        if (data.PlayerId == PersonControl.Instance.playerId)
        {
            PersonControl.Instance.mateName = data.MateName;
            PersonControl.Instance.mateCareer = data.MateCareer;
            PersonControl.Instance.marriageTime = data.Time;
        }
        else
        {
            // If the other player is not currently known to SpriteManager, the data is dropped;
            // nothing stores it for later.
            SpritePlayer otherPlayer = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayer(data.PlayerId);
            if (null != otherPlayer)
            {
                otherPlayer.mateName = data.MateName;
                otherPlayer.mateCareer = data.MateCareer;
                otherPlayer.marriageTime = data.Time;
            }
        }
    }
    /// <summary>
    /// 送花推荐列表
    /// </summary>
    public void GCGetFlowerRecommendPlayersHandle(Packet packet)
    {
        // A null cast result is ignored. Only success with at least one player opens the recommend
        // panel.
        GCGetFlowerRecommendListRet data = packet.mObject as GCGetFlowerRecommendListRet;
        if (null != data)
        {
            if (data.RetCode == 0 && data.playerListList.Count > 0)
            {
                FlowerRecommendPanel recommend = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerRecommendPanel) as FlowerRecommendPanel;
                if (null == recommend)
                {
                    // This path creates the panel through PanelManager.Init, not
                    // UIControl.Instance.Init, and fetches it again. If it is still null, nothing
                    // is shown.
                    UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.FlowerRecommendPanel);
                    recommend = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerRecommendPanel) as FlowerRecommendPanel;
                }

                if (null != recommend)
                {
                    recommend.Show(true);
                    recommend.InitPlayers(data);
                }
            }
            else
            {
                // Any failure or an empty list falls back to clicking the tracing button of the
                // first mission item, but only when one exists.
                if (SHJXCORE.Singleton<QuestManager>.Instance.MissionItemList.Count > 0)
                {
                    SHJXCORE.Singleton<QuestManager>.Instance.MissionItemList[0].CurrentTracingBtnClick(null);
                }
            }
        }
    }
}
