/*
 * Registers reply handlers for sign-in, VIP, accumulated, online, child and liveness rewards and
 * for bug reports, and turns each reply into cached state and panel updates. Most handlers take
 * the typed reply from packet.mObject, branch on RetCode, store fields in RewardDataManager or
 * QianDaoManager, and pass the reply to a sub-panel of RewardPanel or ActivityPanelNew only when
 * that panel currently exists. Several handlers clear QianDaoManager.Instance.isAsking before they
 * check the reply, so an error reply also clears it. In the sign-related handlers RetCode 1 shows
 * one fixed dictionary message, while other failure codes are shown as their own dictionary entry
 * in a red floating tip.
 */
using SHJXCORE;
using selnero.message;
using System.Linq;

public class QianDaoPanelHandle : BaseNetHandlel
{
    /// <summary>
    /// Because the constructor is private, the static instance below is the only object of this
    /// class that can exist.
    /// </summary>
    private QianDaoPanelHandle()
    {
    }


    public static QianDaoPanelHandle instance = new QianDaoPanelHandle();

    /// <summary>
    /// RegisterHandle links each MessageID to one method below, so this must run before the
    /// matching replies can reach this class.
    /// </summary>
    public override void Init()
    {
        this.RegisterHandle(MessageID.GCGetSignInfoRet, BackGetSignInforHandle);
        this.RegisterHandle(MessageID.GCAskSignRet, BackAskSignHandle);
        this.RegisterHandle(MessageID.GCAskSignInRewardRet, BackAskSignInRewardHandle);
        this.RegisterHandle(MessageID.GCAskVipRewardRet, BackAskVipRewardHandle);
        this.RegisterHandle(MessageID.GCAskAccumulateRewardRet, BackAskAccumulateRewardHandle);

        this.RegisterHandle(MessageID.GCGetOnLineRewardInfoRet, BackGetOnLineRewardInfoHandle);
        this.RegisterHandle(MessageID.GCAskRewardNowRet, BackAskOnLineRewardNowHandle);
        this.RegisterHandle(MessageID.GCBugSubmitRet, BackBugSubmit);
        this.RegisterHandle(MessageID.GCGetChildRewardInfoRet, BackGetChildRewardList);

        this.RegisterHandle(MessageID.GCRetLivenessInfo, BackGCRetLivenessInfoHandle);
        this.RegisterHandle(MessageID.GCRetLivenessReward, BackGCRetLivenessRewardHandle);

    }
    /// <summary>
    /// Refreshes the cached sign-in data. When IsFirst is 1 it may open RewardPanel on the Sign tab
    /// by itself; otherwise it only passes the reply to an already open RewardPanel. The whole body
    /// is inside a try, so an exception from the reply or the UI calls is logged as an error and
    /// does not leave the handler.
    /// </summary>
    public void BackGetSignInforHandle(Packet packet)
    {
        try
        {

            GCGetSignInfoRet ret = packet.mObject as GCGetSignInfoRet;
            if (ret == null)
            {
                // A missing reply is ignored silently, with no tip and no change to the cached
                // data.
                return;
            }
            if (ret.RetCode == 0)
            {
                // ToList builds new lists, so the cached child-reward and open-status lists are
                // separate list objects from the reply's own collections.
                RewardDataManager.Instance.childRewardList = ret.isEndListList.ToList();
                RewardDataManager.Instance.actsOpenStatus = ret.openStatusList.ToList();
                RewardDataManager.Instance.UpdateNewPlayerRewardBtn();
                RewardDataManager.Instance.mySignList = ret.SignInListList;
                RewardDataManager.Instance.signSumDays = ret.SignInSumDays;
                RewardDataManager.Instance.accumulateList = ret.accumulateListList;
                
                // The automatic opening needs three things: a PersonControl instance, a level of
                // at least 10, and a level of at least openLimitLevel.
                if (ret.IsFirst == 1)
                {
                    if (PersonControl.Instance == null)
                    {
                        return;
                    }
                    if (PersonControl.Instance.level < 10)
                    {
                        return;
                    }
                    // openLimitLevel stays at 1 when the reward_open_level constant is missing, so
                    // the level-10 check above is then the only level gate. Example: at level 12
                    // with constant7[2] = 15 the panel is not opened; with constant7[2] = 5 it
                    // opens if the sign entry below equals 2.
                    int openLimitLevel = 1;
                    Constant rewardOpenLevelConst = Config.GetConstant("reward_open_level");
                    if (rewardOpenLevelConst != null)
                    {
                        openLimitLevel = rewardOpenLevelConst.constant7[2];
                    }
                    // The index is signSumDays - 1. For example, signSumDays = 3 reads
                    // mySignList[2], and the panel opens only when that entry is 2.
                    if (PersonControl.Instance.level >= openLimitLevel && RewardDataManager.Instance.mySignList[RewardDataManager.Instance.signSumDays - 1] == 2)
                    {
                        // Other second-level panels are hidden first. RewardPanel is then created
                        // only if it does not exist yet, so a panel that already exists is not set
                        // up again.
                        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
                        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
                        {
                            // Init creates the panel, so GetPanel is called again to get the new
                            // object. setLoginFirst(true) is applied before Show, and SetOpenType
                            // selects the Sign tab after it.
                            UIControl.Instance.Init(UIControl.SecendLevelUIType.RewardPanel);
                            RewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
                            if (panel != null)
                            {
                                panel.setLoginFirst(true);
                                panel.Show(true);
                                panel.SetOpenType(RewardType.Sign);
                            }
                        }
                    }
                }
                else
                {
                    // When IsFirst is not 1, the cache is still updated above. The reply reaches
                    // the sign sub-panel only if RewardPanel is open.
                    RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
                    if (null != panel)
                    {
                        panel.myQianDaoPanel.DealWithGetSignInfo(ret);
                    }
                }
            }
            else if (ret.RetCode == 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red, 0f);
            }
            else if (ret.RetCode == 2)
            {
                // RetCode 2 stores only SignTimes in HaveQianDaoReward and leaves the other cached
                // sign fields as they were.
                RewardDataManager.Instance.HaveQianDaoReward = ret.SignTimes;
            }
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Unlike the reward handlers below, this one leaves isAsking unchanged and stores no cached
    /// data. On success it only informs an open RewardPanel.
    /// </summary>
    public void BackAskSignHandle(Packet packet)
    {
        GCAskSignRet ret = packet.mObject as GCAskSignRet;

        if(ret.RetCode == 0)
        {
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
                panel.myQianDaoPanel.DealWithAskSign(ret);
            }
        }
        else if (ret.RetCode == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }

    }
    public void BackAskSignInRewardHandle(Packet packet)
    {
        // Cleared before the reply is read, so every reply, successful or not, allows the next
        // request.
        QianDaoManager.Instance.isAsking = false;
        GCAskSignInRewardRet ret = packet.mObject as GCAskSignInRewardRet;

        if (ret.RetCode == 0)
        {
            // The new sign list is stored before the panel check, so the cache is current even
            // when RewardPanel is closed.
            RewardDataManager.Instance.mySignList = ret.SignInListList;
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
                if (panel != null)
                {
                    panel.myQianDaoPanel.DealWithAskSignInReward(ret);
                }
            }
        }
        else if (ret.RetCode == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }
    public void BackAskVipRewardHandle(Packet packet)
    {
        QianDaoManager.Instance.isAsking = false;
        // No cached data changes here; a success is visible only through an open RewardPanel.
        GCAskVipRewardRet ret = packet.mObject as GCAskVipRewardRet;

        if (ret.RetCode == 0)
        {
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
                if (panel != null)
                {
                    panel.myQianDaoPanel.DealWithAskVipReward(ret);
                }
            }
        }
        else if (ret.RetCode == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }
    public void BackAskAccumulateRewardHandle(Packet packet)
    {
        QianDaoManager.Instance.isAsking = false;
        GCAskAccumulateRewardRet ret = packet.mObject as GCAskAccumulateRewardRet;

        if (ret.RetCode == 0)
        {
            // The accumulate list is cached before the panel check, which mirrors the sign-in
            // reward handler.
            RewardDataManager.Instance.accumulateList = ret.accumulateListList;
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
                if (panel != null)
                {
                    panel.myQianDaoPanel.DealWithAskAccumulateReward(ret);
                }
            }
        }
        else if (ret.RetCode == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }

    public void BackGetOnLineRewardInfoHandle(Packet packet)
    {
        GCGetOnLineRewardInfoRet ret = packet.mObject as GCGetOnLineRewardInfoRet;
        // The panel is looked up before the branch because both RetCode 0 and RetCode 2 use it.
        // There is no RetCode 1 special case here.
        RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);

        if (ret.RetCode == 0)
        {
            if (panel != null)
            {
                // For RetCode 0, HaveOnLineReward keeps its value, and SetRewardItemShow is called
                // after DealWithGet.
                panel.myRewardOnLinePanel.DealWithGet(ret);
                panel.SetRewardItemShow();
            }
        }
        else if (ret.RetCode == 2)
        {
            // RetCode 2 marks an online reward as available even when RewardPanel is closed. It
            // then refreshes only the online sub-panel and does not call SetRewardItemShow.
            RewardDataManager.Instance.HaveOnLineReward = 1;
            if (panel != null)
            {
                panel.myRewardOnLinePanel.DealWithGet(ret);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }

    public void BackAskOnLineRewardNowHandle(Packet packet)
    {
        QianDaoManager.Instance.isAsking = false;
        GCAskRewardNowRet ret = packet.mObject as GCAskRewardNowRet;

        if (ret.RetCode == 0)
        {
            RewardPanel panel = (RewardPanel)UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel);
            if (panel != null)
            {
                // Resetting the flag and calling haveReward(false, RewardType.OnLine) both happen
                // inside the panel check, before DealWithAsk updates the online sub-panel.
                RewardDataManager.Instance.HaveOnLineReward = 0;
                panel.haveReward(false, RewardType.OnLine);

                panel.myRewardOnLinePanel.DealWithAsk(ret);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }
    public void BackBugSubmit(Packet packet)
    {
        GCBugSubmitRet ret = packet.mObject as GCBugSubmitRet;
        if (ret == null)
        {
            return;
        }
        // The tip uses fixed dictionary entries, green for success and red for any nonzero code.
        // The code value itself is not shown.
        if(ret.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4016)._CN, UnityEngine.Color.green, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4017)._CN, UnityEngine.Color.red, 0f);
        }
    }

    public void BackGetChildRewardList(Packet packet)
    {
        GCGetChildRewardInfoRet ret = packet.mObject as GCGetChildRewardInfoRet;
        // isAsking is cleared before the null check, so a null reply also clears it.
        QianDaoManager.Instance.isAsking = false;
        if(ret == null)
        {
            return;
        }
        if(ret.RetCode == 0)
        {
            //type = 2， 是登录礼包界面
            if (ret.Type == 2)
            {
                // The cached child item for type 2 gets IsEnd before NewPlayerRewardPanel, if
                // open, shows the reply.
                RewardDataManager.Instance.ChangeChildItemList(2, ret.IsEnd);
                NewPlayerRewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.NewPlayerRewardPanel) as NewPlayerRewardPanel;
                if(panel != null)
                {
                    panel.SetInfo(ret);
                }
                
            }
            else
            {
                // Every type other than 2 goes to RewardPanel, and only when that panel is open.
                RewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
                if(panel != null)
                {
                    panel.DealWithAskChildRewardRet(ret);
                }
            }
        }
        else if (ret.RetCode < 0)
        {
            // A negative RetCode is stored for ret.Type as -1 when it is -3 and as 1 for any other
            // negative value. For example, RetCode -3 gives -1 and RetCode -1 gives 1. The
            // new-player button and the other-reward data are then updated before RewardPanel, if
            // open, is told.
            RewardDataManager.Instance.ChangeChildItemList(ret.Type, ret.RetCode == -3 ? -1 : 1);
            RewardDataManager.Instance.UpdateNewPlayerRewardBtn();

            RewardDataManager.Instance.setOtherReward(ret);
            RewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
            if(panel != null)
            {
                panel.HaveReward(ret);
            }
            
        }
        else
        {
            // Only positive nonzero codes reach this branch, and each is shown as its own
            // dictionary entry.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }

    }


    /// <summary>
    /// 返回移动活跃度信息
    /// </summary>
    /// <param name="packet"></param>
    private void BackGCRetLivenessInfoHandle(Packet packet)
    {
        GCRetLivenessInfo info = packet.mObject as GCRetLivenessInfo;
        // The whole reply is cached before the panel is checked. RefreshLiveLitterMark runs
        // afterwards whether or not ActivityPanelNew is open.
        QianDaoManager.Instance.livenessInfo = info;
        ActivityPanelNew panel = (ActivityPanelNew)UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew);
        if (panel != null)
        {
            panel.DealWithAsk();
        }
        RewardDataManager.Instance.RefreshLiveLitterMark();
    }

    /// <summary>
    /// 领取活跃度奖励返回
    /// </summary>
    private void BackGCRetLivenessRewardHandle(Packet packet)
    {
        GCRetLivenessReward info = packet.mObject as GCRetLivenessReward;
        // On success, only LimitState is copied into the cached liveness info. That copy happens
        // inside the ActivityPanelNew check and before UpdateInfo redraws the panel.
        if (info.RetCode == 0)
        {
            ActivityPanelNew panel = (ActivityPanelNew)UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew);
            if (panel != null)
            {
                //新领取的
                if (QianDaoManager.Instance.livenessInfo != null)
                {
                    QianDaoManager.Instance.livenessInfo.LimitState = info.LimitState;    
                }
                panel.UpdateInfo();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(info.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }
}
