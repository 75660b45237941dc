/*
 * Registers network handlers for activity messages and sends each decoded reply or server push to
 * shared data models, singleton managers or on-screen tips. BaseNetHandlel gives subclasses an
 * Init hook and RegisterHandle, which passes each message ID and handler pair to NetManager.
 * ActivityModelHandle.Init is where every activity handler is registered, and the handler object
 * itself holds no state. Each handler casts packet.mObject to its message type and treats a
 * RetCode of 0 as success. Most failures show the dictionary text for that code as a red floating
 * tip. Data is kept in ActivityDataModle.Instance and in the RotateTableManager,
 * ResourceFindManager and ActivityReminManager singletons.
 */
using SHJXCORE;
using SHJX_CORE.net;
using SHJX_CORE.net.SocketLogic;
using System.Collections.Generic;
using System;
using selnero.message;
using SHJX_CORE;
using UnityEngine;

/// <summary>
/// Base for protocol handler groups; Init registers each message ID with its handler.
/// </summary>
public abstract class BaseNetHandlel
{
    /// <summary>
    /// 注册需要的协议
    /// </summary>
    public abstract void Init();

    /// <summary>
    /// A null handler is logged and skipped instead of being registered.
    /// </summary>
    public void RegisterHandle(MessageID key, System.Action<Packet> handle)
    {
        if (handle == null)
        {
            LogManager.Log("Dont Register Null Handle " + key,LogType.Log);
            return;
        }
        NetManager.RegisterHandle(key, handle);

    }
}

//活动的协议处理类
public class ActivityModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared instance whose Init registers all activity protocol handlers.
    /// </summary>
    public static ActivityModelHandle instande = new ActivityModelHandle();

    /// <summary>
    /// Each call passes every pair below to NetManager again, so calling Init a second time
    /// registers the same IDs twice.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCAskActivityListRet, BackAskActicityListHandle);

        RegisterHandle(MessageID.GCNotifyAvtivityReward, BackNotifyRewardHandle);
        RegisterHandle(MessageID.GCAskAcitivityDetailsRet, BackAskActivityDetailsListHandle);

        RegisterHandle(MessageID.GCRetActivityReward, BackRetRewardHandle);
        RegisterHandle(MessageID.GCEnterRandCopyRet, BackAddEntranceHandle);

        //大型活动
        RegisterHandle(MessageID.GCGetCurActInfo, BackGetCurActInfoHandle);
        //大型活动（推送）
        RegisterHandle(MessageID.GCSyncActInfo, BackGCSyncActInfoHandle);

        RegisterHandle(MessageID.GCGetSevenDayInfoRet, BackGetSevenDayInfoHandle);//七天活动
        RegisterHandle(MessageID.GCAskSevenDayRewardRet, BackAskSevenDayRewardHandle);//七天领取奖励

        RegisterHandle(MessageID.GCAskLimitGoodRet, BackAskLimitGoodHandle);

        RegisterHandle(MessageID.GCAysnSevenDayInfoRet, BackAysnSevenDayInfoHandle);//七天更新
        RegisterHandle(MessageID.GCAsynSevenDaySmallTips, AsynSevenDaySmallTipsHanlde);//七天天数

        RegisterHandle(MessageID.GCGetRotateTableInfoRet, BackGetRotateTableInfo);//获取活动面板信息
        RegisterHandle(MessageID.GCOpenRotateTableRet, BackAskOpenRotateTable);//获取活动界面
        RegisterHandle(MessageID.GCTableRotateRet, BackAskRotate);//获取摇到
        RegisterHandle(MessageID.GCRefreshTableRet, BackAskRefresh);//刷新界面
        RegisterHandle(MessageID.GCRotateTableClose, BackRotateTableClose);//关闭摇奖界面
        RegisterHandle(MessageID.GCAsynPlayerTableInfo, BackAsynPlayerTableInfo);//玩家物品变化时后端推送刷新界面

        RegisterHandle(MessageID.GCAskResourceRet, BackAskResourceInfo);//资源找回
        RegisterHandle(MessageID.GCResourceFindRet, BackResourceFind);//资源单独找回
        RegisterHandle(MessageID.GCResourceFindAllRet, BackResourceFindAll);//资源一键找回

        RegisterHandle(MessageID.GCRetExchangeItem, BackRetExchangeItemHandle);//物品兑换
        RegisterHandle(MessageID.GCAskGoToGWGCRet, BackGCAskGoToGWGCRetHandle);
        //单服推送
        RegisterHandle(MessageID.GCGWGCStart, GCGWGCStartHandler);
    }

   
    private void BackAskActicityListHandle(Packet packet)
    {
        GCAskActivityListRet _gotMsg = packet.mObject as GCAskActivityListRet;
        // A nonzero code leaves the activity data unchanged and shows no tip.
        if (_gotMsg.RetCode == 0)
        {
            if (_gotMsg.activityList.Count == 0)
            {
                // An empty list only clears haveActivity; CurActivityOnGoing keeps its previous
                // entries and the panel is not refreshed.
                ActivityDataModle.Instance.haveActivity = false;

            }
            else
            {
                ActivityDataModle.Instance.haveActivity = true;

                // The list is cleared before it is refilled, so after a non-empty reply it holds
                // only the server's current entries.
                ActivityDataModle.Instance.CurActivityOnGoing.Clear();
                for (int i = 0; i < _gotMsg.activityList.Count; i++)
                {
                    ActivityDataModle.Instance.CurActivityOnGoing.Add(_gotMsg.activityList[i]);
                    // HaveReward is overwritten by each positive entry, so the last such activity
                    // in list order wins; zero or negative values leave it as it was.
                    if (_gotMsg.activityList[i].HaveReward > 0)
                    {
                        // For entries whose HaveReward values are 2, 0 and 5 in that order, the
                        // field ends as 5; for 2 and 0 it ends as 2.
                        ActivityDataModle.Instance.HaveReward = _gotMsg.activityList[i].HaveReward;
                    }
                }
                // The panel is refreshed only if GetPanel returns one; otherwise the new data just
                // stays in the model until the panel reads it.
                ActivityPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel) as ActivityPanel;

                if (panel != null)
                {

                    panel.SetInfo();
                }

            }
        }
    }


    private void BackNotifyRewardHandle(Packet packet)
    {
        GCNotifyAvtivityReward _gotMsg = packet.mObject as GCNotifyAvtivityReward;
        // Unlike the list reply, this push writes the value as sent, so a zero here clears the
        // reward flag.
        ActivityDataModle.Instance.HaveReward = _gotMsg.HaveReward;
    }

    private void BackAskActivityDetailsListHandle(Packet packet)
    {

        GCAskAcitivityDetailsRet _gotMsg = packet.mObject as GCAskAcitivityDetailsRet;
        // The pending-request flag is cleared before checking the result, so a failed reply also
        // allows another request.
        ActivityDataModle.Instance.isAsking = false;

        if (_gotMsg.RetCode == 0)
        {
            // All parsing and storage of the details reply happens in the data model; this handler
            // only routes success and failure.
            ActivityDataModle.Instance.DealWithActicityWhenChange(_gotMsg);

           

        }
        else
        {
           
            // The tip text is the dictionary entry keyed by the failure code, shown in red with a
            // last argument of 0.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
           
        }
    }

    private void BackRetRewardHandle(Packet packet)
    {
        GCRetActivityReward _gotMsg = packet.mObject as GCRetActivityReward;
        // As in the details reply, the pending flag is reset before the result is checked, so a
        // failed claim does not block a new request.
        ActivityDataModle.Instance.isAsking = false;


        if (_gotMsg.RetCode == 0)
        {
            // The indexer throws if ActivityType has no entry in CurAcitivityCollect.
            List<Msg_SubActivity> subActivityList = ActivityDataModle.Instance.CurAcitivityCollect[_gotMsg.ActivityType];
            foreach (var item in subActivityList)
            {
                if (item == null)
                {
                    continue;
                }
                // Sub-activities are matched by Sort within the reply's activity type; null
                // entries in the list are skipped.
                if (item.Sort == _gotMsg.Sort)
                {
                    //领取成功后会话后端后，性状状态
                    item.RewardState = -2;
                    // Only the first sub-activity with a matching Sort is marked, even if later
                    // entries share that Sort.
                    break;
                }
            }
            // The UI is refreshed after the state change so the claimed entry shows its new state.
            ActivityDataModle.Instance.RefreshCurUI();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    private void BackAddEntranceHandle(Packet packet)
    {
        GCEnterRandCopyRet _gotMsg = packet.mObject as GCEnterRandCopyRet;

        if (_gotMsg != null)
        {
           
                // Success needs no client action here.
                if (_gotMsg.RetCode == 0 )
                {
                    
                }
                else if (_gotMsg.RetCode == -1)
                {
                    // A code of -1 shows the fixed dictionary entry 301009 instead of text looked
                    // up from the code itself.
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301009)._CN, Color.red, 0f);
                }
                else
                {
                  
                    string _names = string.Empty;
                    // The name list is built only when the reply has a non-null ID list with at
                    // least one entry; otherwise only the code's text is shown.
                    if (_gotMsg.playerIdListList != null && _gotMsg.playerIdListCount > 0)
                    {
                        // Names are gathered in team order, and only members whose ID the server
                        // listed; IDs of players not in the team are skipped.
                        for (int i = 0; i < SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListList.Count; i++)
                        {

                            Msg_TeamMemberInfo mInfo = SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListList[i];

                            for (int j = 0; j < _gotMsg.playerIdListList.Count; j++)
                            {

                                if (_gotMsg.playerIdListList[j] == mInfo.PlayerId)
                                {
                                    // With team order A, B, C and listed IDs C then A, _names
                                    // becomes "A C ", following team order rather than the reply's
                                    // order.
                                    _names = _names + mInfo.PlayerName + " ";
                                    break;
                                }
                            }
                        }
                        // Prefix, the names each followed by a space, then the reason for the code
                        // behind a color tag.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301010)._CN + _names + "#Red#" + Config.GetDictionary(_gotMsg.RetCode)._CN, Color.white, 0f);
                    }
                    else
                    {
                        // Without player IDs, only the reason text is shown, in red.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
                    }
                }


            
        }
    }

    //大型活动
    private void BackGetCurActInfoHandle(Packet packet)
    {
        GCGetCurActInfo _gotMsg = packet.mObject as GCGetCurActInfo;
        // The first full fetch and the later pushes are handled by two separate methods of the
        // same manager.
        SHJXCORE.Singleton<ActivityReminManager>.Instance.DealWithGetActInfo(_gotMsg);

    }
    private void BackGCSyncActInfoHandle(Packet packet)
    {
        GCSyncActInfo _gotMsg = packet.mObject as GCSyncActInfo;
        SHJXCORE.Singleton<ActivityReminManager>.Instance.DealWithSyncActInfo(_gotMsg);

    }

    //七天
    private void BackGetSevenDayInfoHandle(Packet packet)
    {
        GCGetSevenDayInfoRet _gotMsg = packet.mObject as GCGetSevenDayInfoRet;
        // Storing the seven-day data is left entirely to the data model.
        ActivityDataModle.Instance.OnGetSevenDayActs(_gotMsg);
    }
	
	/// <summary>
	/// 领取七天登入奖励返回
	/// </summary>
    private void BackAskSevenDayRewardHandle(Packet packet)
    {
        GCAskSevenDayRewardRet _gotMsg = packet.mObject as GCAskSevenDayRewardRet;
        if (_gotMsg.RetCode == 0)
        {
            // Reward data is applied before the award check and the tips refresh, which read the
            // updated state.
            ActivityDataModle.Instance.OnAskSevenActReward(_gotMsg);
			//重新检测是否有七日登入奖励可以领取
			ActivityDataModle.Instance.CheckHasSevenDayAward();
            //刷新界面小tips
            ActivityDataModle.Instance.RefreshSevenDayTips();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    private void BackAskLimitGoodHandle(Packet packet)
    { 
        GCAskLimitGoodRet _gotMsg = packet.mObject as GCAskLimitGoodRet;
        if (_gotMsg.RetCode == 0)
        {
            // Purchase results are applied by the data model only on success.
            ActivityDataModle.Instance.OnBuyLimitGoodRet(_gotMsg);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    private void BackAysnSevenDayInfoHandle(Packet packet)
    {
        GCAysnSevenDayInfoRet _gotMsg = packet.mObject as GCAysnSevenDayInfoRet;
        // Seven-day update pushes are forwarded without a result check.
        ActivityDataModle.Instance.OnAysnSevenDay(_gotMsg);
    }

    private void AsynSevenDaySmallTipsHanlde(Packet packet)
    {
        GCAsynSevenDaySmallTips _gotMsg = packet.mObject as GCAsynSevenDaySmallTips;
        // The return code field carries the seven-day reward state here, not an error.
        if (_gotMsg != null)
        {
            // The value is copied as received into the model's seven-day reward field.
            ActivityDataModle.Instance.HaveSevenDayActReward = _gotMsg.RetCode;
        }
    }

    private void BackGetRotateTableInfo(Packet packet)
    {
        GCGetRotateTableInfoRet _gotMsg = packet.mObject as GCGetRotateTableInfoRet;
        // This and the rotate-table handlers after it skip a null cast result and otherwise pass
        // the message to RotateTableManager, which does all the handling.
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.DealWithGetRotateTableInfo(_gotMsg);
        }
    }

    private void BackAskOpenRotateTable(Packet packet)
    {
        GCOpenRotateTableRet _gotMsg = packet.mObject as GCOpenRotateTableRet;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.DealAskOpenRotateTable(_gotMsg);
        }
    }

    private void BackAskRotate(Packet packet)
    {
        GCTableRotateRet _gotMsg = packet.mObject as GCTableRotateRet;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.DealAskRotateTable(_gotMsg);
        }
    }

    private void BackAskRefresh(Packet packet)
    {
        GCRefreshTableRet _gotMsg = packet.mObject as GCRefreshTableRet;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.DealAskRefrshRotateTable(_gotMsg);
        }
    }

    /// <summary>
    /// 关闭摇奖界面
    /// </summary>
    private void BackRotateTableClose(Packet packet)
    {
        GCRotateTableClose _gotMsg = packet.mObject as GCRotateTableClose;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.RotateTableClose(_gotMsg);
        }
    }

    private void BackAsynPlayerTableInfo(Packet packet)
    {
        GCAsynPlayerTableInfo _gotMsg = packet.mObject as GCAsynPlayerTableInfo;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<RotateTableManager>.Instance.AsynPlayerTableInfo(_gotMsg);
        }
    }

    private void BackAskResourceInfo(Packet packet)
    {
        GCAskResourceRet _gotMsg = packet.mObject as GCAskResourceRet;
        // The three resource recovery replies follow the same pattern: a null message is ignored
        // and the rest goes to ResourceFindManager.
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<ResourceFindManager>.Instance.DealWithAskResourceInfo(_gotMsg);
        }
    }

    private void BackResourceFind(Packet packet)
    {
        GCResourceFindRet _gotMsg = packet.mObject as GCResourceFindRet;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<ResourceFindManager>.Instance.DealWithResourceFind(_gotMsg);
        }
    }

    private void BackResourceFindAll(Packet packet)
    {
        GCResourceFindAllRet _gotMsg = packet.mObject as GCResourceFindAllRet;
        if (_gotMsg != null)
        {
            SHJXCORE.Singleton<ResourceFindManager>.Instance.DealWithResourceFindAll(_gotMsg);
        }
    }


    private void BackRetExchangeItemHandle(Packet packet)
    {
        GCRetExchangeItem _gotMsg = packet.mObject as GCRetExchangeItem;
        // Success needs no client action here, so only a failure produces a tip.
        if (_gotMsg.RetCode == 0)
        {
        }
        else
        {

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    private void BackGCAskGoToGWGCRetHandle(Packet packet)
    {
        GCAskGoToGWGCRet _gotMsg = packet.mObject as GCAskGoToGWGCRet;
        // As with the exchange reply, only a nonzero code is acted on, by showing its dictionary
        // text.
        if (_gotMsg.RetCode == 0)
        {
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    /// <summary>
    /// Server push for an activity start: confirming opens the carnival panel on the MonsterAffence
    /// tab; cancelling does nothing.
    /// </summary>
    public void GCGWGCStartHandler(Packet packet)
    {
        // The confirm dialog's body text is the fixed dictionary entry 523405, under a literal
        // title.
        string _content = Config.GetDictionary(523405)._CN;
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", _content, ConfirmTipsType.Cancel_Ok_Button,
            () =>
            {
                // This callback runs only when the player presses the confirm button.
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCarnivalActivityPanel(CarnivalActivityType.MonsterAffence);
            }, null);
    }
}
