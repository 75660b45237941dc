/*
 * Holds the client-side state for recharge activities, first-charge rewards, a rebate purchase, a
 * dice board and payment start-up, and links server messages to the UI panels. Request methods
 * build a message and send it to the game server, and the matching DealWith/update methods take
 * the reply, write it into the shared lists and dictionaries, then refresh any panel that is
 * currently open. The detail dictionaries are merged in place rather than replaced, and the
 * group-buy grouping is rebuilt from them after each detail update. Two countdown fields are
 * driven by GameTimer callbacks, and Reset clears the cached data and removes those timers when
 * their counters are above zero.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using selnero;
using selnero.message;
using SHJXCORE;
using SqlCommon;

/// <summary>
/// 活动信息
/// </summary>
public class ChargeDataModel
{
    /// <summary>
    /// Lazily created single shared instance; the private constructor forces all access through
    /// Instance.
    /// </summary>
    private static ChargeDataModel instance = null;
    public static ChargeDataModel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ChargeDataModel();
            }
            return instance;
        }
    }

    /// <summary>
    /// Drops the shared instance so the next Instance access builds a new object, which reads the
    /// config constant again and starts with empty collections.
    /// </summary>
    public void Release()
    {
        instance = null;
    }

    /// <summary>
    /// The three activity ids below stay 0 when the "charge_act_info" constant is missing, because
    /// the constructor only assigns them when the constant exists.
    /// </summary>
    public int cardActId;//月卡等活动id
    public int rebateActId;//返利活动id
    public int load_reward_ActId; //七日转向
    /// <summary>
    /// Set straight from the first-charge info reply's RetCode, and forced to 1 after a successful
    /// reward claim.
    /// </summary>
    public int firstChargeInfo;//标记是否领取了首冲奖励

    public bool isAsking = false;
    /// <summary>
    /// 子界面界面类型
    /// </summary>
    public string[] subActPrefabPath = { "UI/Main/Charge/FirstChargePanel", "UI/Main/Charge/ChargeInfoPanel", "UI/Main/Charge/ChargeInfoPanel", "UI/Main/Charge/ChargeInfoPanel", "UI/Main/Charge/ChargeInfoPanel", "UI/Main/Charge/ChargeInfoPanel", "UI/Main/Charge/ChargeHaoXiaPanel" };
    public string chargeCardPrefavPath = "UI/Main/Charge/ChargeCardPanel";//月卡
    public string chargeRebatePath = "UI/Main/Charge/ChargeRebatePanel";// 返利
    public string chargeGroupSubPanelPath = "UI/Main/Charge/ChargeGroupSubPanel";// 团购
    public string chargeExtroItemPath = "UI/Main/Charge/ChargeExtroInfoItem";// 额外奖励，登入奖励等,还有一些额外的功能性
    public string chargeRebateItemPath = "UI/Main/Charge/ChargeRebateExoInfo";// 额外奖励，登入奖励等,还有一些额外的功能性
    public string chargeHaoXiaItemPath = "UI/Main/Charge/ChargeHaoXiaItem";
    
    /// <summary>
    /// Stays null until assigned from outside this class; OnPay returns without doing anything
    /// while it is null, and Reset only clears it when it is set.
    /// </summary>
    public List<Msg_GoodsInfo> goodsList;//充值商品列表


    public int PayActionCode;

    /// <summary>
    /// 活动列表信息
    /// </summary>
    public List<Msg_ActivityInfo> chargeActInfoList = new List<Msg_ActivityInfo>();
    /// <summary>
    /// 活动详细信息
    /// </summary>
    public Dictionary<int, List<Msg_SubActivity>> chargeActInfoDetialList = new Dictionary<int, List<Msg_SubActivity>>();
    /// <summary>
    /// 定时活动详细信息
    /// </summary>
    public Dictionary<int, List<Msg_SubActivity>> timeLimitchargeActInfoDetialList = new Dictionary<int, List<Msg_SubActivity>>();

    /// <summary>
    /// 相同充值活动所有子项数据
    /// </summary>
    public Dictionary<int, List<Msg_SubActivity>> groupChargeList = new Dictionary<int, List<Msg_SubActivity>>();
    /// <summary>
    /// 标记次日转向领奖标志 0为不可领 1为可领
    /// </summary>
    public int haveReward = 0;

    /// <summary>
    /// Dictionary id used as the base for activity description text; GetActivityText adds twice the
    /// activity type to it.
    /// </summary>
    public int amountDicId = 7318;
    public int activityBegionId = 7319;

    /// <summary>
    /// 老虎机cd
    /// </summary>
    public int chargeSelfCD = 0;//暂定60s

    /// <summary>
    /// Filled from extList[2] of the rebate activity entry and increased locally after each
    /// successful rebate purchase.
    /// </summary>
    public int buyRebateNum = 0;//已购买返利活动的数目

    #region 幸运面板
    /// <summary>
    /// Holds the dice count reported by the last successful throw.
    /// </summary>
    public int diceNum = 0;//骰子数
    /// <summary>
    /// Board position before the latest throw; DealWithAskThrow marks the collect flags between
    /// this and the new position.
    /// </summary>
    public int oldPos = 0;
    public GCGetDiceInfoRet diceInfo;//骰子信息
    /// <summary>
    /// One flag per board index, replaced from the dice info reply and then updated locally as
    /// throws succeed.
    /// </summary>
    public List<int> collectlist = new List<int>();//步步奖励领取标志
    /// <summary>
    /// Blocks a second throw request until the reply comes back; askThrow sets it to false and
    /// DealWithAskThrow sets it back to true only on failure.
    /// </summary>
    public bool canClick = true;
    public bool isCheckCanBuy = false;
    #endregion


    /// <summary>
    /// Countdown set to 5 by TickForChargeDelay and decreased once per timer tick.
    /// </summary>
    public int chargeDelay;

    /// <summary>
    /// Reads the card, rebate and login activity ids from entries 0, 1 and 2 of constant7, so that
    /// array needs at least three values when the constant exists.
    /// </summary>
    private ChargeDataModel()
    {
        Constant tmpConst = Config.GetConstant("charge_act_info");
        if (tmpConst != null)
        {
            cardActId = tmpConst.constant7[0];
            rebateActId = tmpConst.constant7[1];
            load_reward_ActId = tmpConst.constant7[2];
        }
    }


    /// <param name="id"></param>
    /// <returns></returns>
    public string getSubActDesc(int id) {
        // When config did not load, both ids are 0, so an id of 0 matches the rebate branch first
        // and gets the rebate text.
        if (id == rebateActId)
        {
            return Config.GetDictionary(3072)._CN;   //返利转向
        }
        else if (id == load_reward_ActId)
        {
            return Config.GetDictionary(3143)._CN;   //登录转向
        }
        return string.Empty; 
    }

    /// <summary>
    /// Starts the AskMyIngot cooldown at 60 and registers the countdown callback with GameTimer,
    /// passing 1 and -1.
    /// </summary>
    void AddTickForCharge()
    {
        chargeSelfCD = 60;
        GameTimer.GetMe().AddTimer(TickForChargeSelf, 1, -1);       
    }

    /// <summary>
    /// Each tick takes one off the cooldown; the timer is removed on the first tick after it
    /// reaches zero, so a 60 count takes 61 ticks before the callback is gone.
    /// </summary>
    void TickForChargeSelf()
    {
        if (chargeSelfCD > 0)
        {
            chargeSelfCD--;
        }
        else if (chargeSelfCD <= 0)
        {
            GameTimer.GetMe().DelTimer(TickForChargeSelf);
        }
    }

    /// <summary>
    /// Stores the reply code as the first-charge flag and refreshes the main panel button and the
    /// first-charge panel only if each one is currently open.
    /// </summary>
    public void DealWithGetFirstChargeInfo(GCGetFirstChargeInfoRet ret) {
        firstChargeInfo = ret.RetCode;
        MainPanel tmpP = UIControl.GetPanel("MainPanel") as MainPanel;
        if (tmpP != null)
        {
            tmpP.SetFirstChargeBtnStatus();
        }
        FirstChargePanel tmpP2 = UIControl.GetPanel(Panels.FirstChargePanel) as FirstChargePanel;
        if (tmpP2 != null)
        {
            tmpP2.Refresh();
        }
    }

    /// <summary>
    /// Only a zero RetCode counts as success here; on any other code the flag and panels are left
    /// as they were.
    /// </summary>
    public void DealWithAskFirstChargeReward(GCAskFirstChargeRewardRet ret) {
        if (ret.RetCode == 0)
        {
            firstChargeInfo = 1;
            MainPanel tmpP = UIControl.GetPanel("MainPanel") as MainPanel;
            if (tmpP != null)
            {
                tmpP.SetFirstChargeBtnStatus();
            }
            FirstChargePanel tmpP2 = UIControl.GetPanel(Panels.FirstChargePanel) as FirstChargePanel;
            if (tmpP2 != null)
            {
                tmpP2.Refresh();
            }
        }
    }

    //定时充值活动增加update方法
    public void updateTimeLimitChargeSubActivityDetial(GCGetChargeSubActivityInfoRet ret)
    {
        // Merges a time-limited detail reply: an activity seen before is updated in place, and an
        // unknown activity gets a new list copied from the reply.
        if (timeLimitchargeActInfoDetialList.ContainsKey(ret.ActivityId))
        {
            List<Msg_SubActivity> inLst = timeLimitchargeActInfoDetialList[ret.ActivityId]; ;
            if (inLst != null)
            {
                for (int i = 0; i < inLst.Count; i++)
                {
                    // Matching is by Sort; an incoming entry whose Sort is not in the cached list
                    // is not added, and cached entries with no match keep their old values.
                    for (int j = 0; j < ret.subActivityListCount; j++)
                    {
                        if (inLst[i].Sort == ret.subActivityListList[j].Sort)
                        {
                            inLst[i].RewardState = ret.subActivityListList[j].RewardState;
                            inLst[i].Ext = ret.subActivityListList[j].Ext;
                            inLst[i].MyInfo = ret.subActivityListList[j].MyInfo;
                            inLst[i].Payment = ret.subActivityListList[j].Payment;
                            inLst[i].Sort = ret.subActivityListList[j].Sort;
                            inLst[i].RepeatReceive = ret.subActivityListList[j].RepeatReceive;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // The first reply for an activity keeps every entry in reply order, which sets the
            // list that later merges update.
            List<Msg_SubActivity> inlist = new List<Msg_SubActivity>();
            for (int i = 0; i < ret.subActivityListCount; i++)
            {
                inlist.Add(ret.subActivityListList[i]);
            }
            timeLimitchargeActInfoDetialList.Add(ret.ActivityId, inlist);
        }
    }

    /// <summary>
    /// 修改当日转向领取状态
    /// </summary>
    public void UpdateRewardStatus()
    {
        // Recomputes the flag from the cached list: it starts at 0 and ends as the HaveReward of
        // the last entry whose value is above zero, skipping null entries.
        haveReward = 0;
        for (int i = 0; i < chargeActInfoList.Count; i++)
        {
            if (chargeActInfoList[i] == null)
                continue;

            if (chargeActInfoList[i].HaveReward > 0)
            {
                haveReward = chargeActInfoList[i].HaveReward;
            }
        }
    }

    /// <summary>
    /// 定时和不定时详细信息更新
    /// </summary>
    /// <param name="ret"></param>
    public void updateChargeSubActivityDetial(GCGetChargeSubActivityInfoRet ret)
    {
        // Same Sort-keyed merge as the time-limited version, but on the general detail dictionary,
        // followed by rebate flag handling and group-buy rebuilding.
        if (chargeActInfoDetialList.ContainsKey(ret.ActivityId))
        {
            List<Msg_SubActivity> inLst = chargeActInfoDetialList[ret.ActivityId]; ;
            if (inLst != null)
            {
                for (int i = 0; i < inLst.Count; i++)
                {
                    for (int j = 0; j < ret.subActivityListCount; j++)
                    {
                        // Only fields in the received entry are copied; the cached entry object
                        // itself stays in the list, so any other list that holds it, such as
                        // groupChargeList, sees the new values.
                        if (inLst[i].Sort == ret.subActivityListList[j].Sort)
                        {
                            inLst[i].RewardState = ret.subActivityListList[j].RewardState;
                            inLst[i].Ext = ret.subActivityListList[j].Ext;
                            inLst[i].MyInfo = ret.subActivityListList[j].MyInfo;
                            inLst[i].Payment = ret.subActivityListList[j].Payment;
                            inLst[i].Sort = ret.subActivityListList[j].Sort;
                            inLst[i].RepeatReceive = ret.subActivityListList[j].RepeatReceive;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // Activity id not cached yet, so every entry in the reply is stored as received.
            List<Msg_SubActivity> inlist = new List<Msg_SubActivity>();
            for (int i = 0; i < ret.subActivityListCount; i++)
            { 
				inlist.Add(ret.subActivityListList[i]); 
            }
            chargeActInfoDetialList.Add(ret.ActivityId, inlist);
        }
        //返利转向
        if (ret.ActivityId == rebateActId)
        {
            // The rebate activity counts as claimable when any received entry has RewardState 0,
            // judged only on this reply and not on the merged list.
            bool canReward = false;
            for (int i = 0; i < ret.subActivityListCount; i++)
            {
                if(ret.subActivityListList[i].RewardState == 0) //可領取表示
                {
                    canReward = true;
                    break;
                }
            }
            for (int i = 0; i < chargeActInfoList.Count; i++)
            {
                // Only the first rebate entry in the activity list is updated, and an entry with
                // HaveReward of -1 or lower is left alone, so a negative value is never replaced
                // by 0 or 1.
                if (chargeActInfoList[i].Type == rebateActId && chargeActInfoList[i].HaveReward > -1)
                {
                    chargeActInfoList[i].HaveReward = canReward?1:0;
                    break;
                }
            }

        }
        // Runs after every detail update, whichever activity the reply was for.
        MakeGroupChargeInfo();
    }

    /// <summary>
    /// 拼装团购数据
    /// </summary>
    void MakeGroupChargeInfo()
    {
        // Groups the entries of activity 2 by their first condition target; firstKey remembers the
        // first non-zero target seen, used below to pick the group to sort.
        int firstKey = 0;
        if (chargeActInfoDetialList.ContainsKey(2))
        {
            List<Msg_SubActivity> inLst = chargeActInfoDetialList[2]; ;
            if (inLst != null)
            {
                for (int i = 0; i < inLst.Count; i++)
                {
                    // Entries with no condition targets are skipped and never appear in any group.
                    if (inLst[i].conditionTargetList.Count <= 0)
                        continue;

                    if (firstKey == 0)
                        firstKey = inLst[i].conditionTargetList[0];

                    // groupChargeList is never cleared here, so groups build up across calls and
                    // are only emptied by Reset.
                    if (!groupChargeList.ContainsKey(inLst[i].conditionTargetList[0]))
                    {
                        List<Msg_SubActivity> tmpLst = new List<Msg_SubActivity>();
                        tmpLst.Add(inLst[i]);
                        groupChargeList.Add(inLst[i].conditionTargetList[0], tmpLst);
                    }
                    else
                    {
                        List<Msg_SubActivity> tmpLst =  groupChargeList[inLst[i].conditionTargetList[0]];
                        if (tmpLst != null)
                        {
                            // The Contains check stops the same entry from being added again each
                            // time a detail update rebuilds the groups.
                            if(tmpLst.Contains(inLst[i]) == false)
                                tmpLst.Add(inLst[i]);
                        }
                    }
                }
            }
        }

        // Only the group of firstKey is sorted; when no entry set a non-zero key, firstKey stays 0
        // and is used as the lookup key as it is.
        if (groupChargeList.ContainsKey(firstKey))
        {
            List<Msg_SubActivity> firstList = groupChargeList[firstKey];
            // Sorts by the second condition target in ascending order, so every entry in this
            // group needs at least two targets; for example entries with targets [5,300] and
            // [5,100] end up as 100 before 300.
            firstList.Sort((Msg_SubActivity a, Msg_SubActivity b) => { return a.conditionTargetList[1].CompareTo(b.conditionTargetList[1]); });
        }
    }

    /// <summary>
    /// 请求首次充值信息
    /// </summary>
    public void GetFirstChargeInfo() {
        CGGetFirstChargeInfo tmpMsg = new CGGetFirstChargeInfo();
        NetManager.Instance.SendToGameServer(tmpMsg);
    }

    public void AskFirstChargeReward() {
        CGAskFirstChargeReward tmpMsg = new CGAskFirstChargeReward();
        NetManager.Instance.SendToGameServer(tmpMsg);
    }

    /// <summary>
    /// 充值反馈
    /// </summary>
   public void GetChargeFeedbackInfo(int kind)
    {
        CGGetChargeFeedBackInfo tmp = new CGGetChargeFeedBackInfo();
        tmp.Kind = kind;
        NetManager.Instance.SendToGameServer(tmp);       
    }

    /// <summary>
    /// 更新活动列表
    /// </summary>
    /// <param name="ret"></param>
    public void updateChargeActivity(GCGetChargeFeedBackInfoRet ret)
    {
        chargeActInfoList.Clear();
        for (int i = 0; i < ret.activityListCount; i++)
        {
            if (ret.activityListList[i] == null)
                continue;
            if (ret.activityListList[i].HaveReward > 0)
            {
                haveReward = ret.activityListList[i].HaveReward;
            }
            chargeActInfoList.Add(ret.activityListList[i]);

            if (ret.activityListList[i].Type == rebateActId)
            {
                // The rebate purchase count is read from the third ext value, so the rebate entry
                // must carry at least three ext values.
                buyRebateNum = ret.activityListList[i].extList[2];
            }
         
        }
    }

    /// <summary>
    /// 获取活动详细信息
    /// </summary>
    public void GetChargeSubActivityInfo(int ActivityId,int kind)
    {
        CGGetChargeSubActivityInfo tmp = new CGGetChargeSubActivityInfo();
        tmp.ActivityId = ActivityId;
        tmp.Kind = kind;
        NetManager.Instance.SendToGameServer(tmp);
    }

    //领取活动奖励
    public void AskFirstChargeReward(int activityId,int subActivityId, int kind)
    {
        CGAskChargeActivityReward tmp = new CGAskChargeActivityReward();
        tmp.ActivityId = activityId;
        tmp.Kind = kind;
        tmp.ActivitySort = subActivityId;
        NetManager.Instance.SendToGameServer(tmp);
    }

    /// <summary>
    /// 請求充值商品列表
    /// </summary>
    public void AskChargeItemList()
    {
        CGAskGoodsList tmp = new CGAskGoodsList();
        NetManager.Instance.SendToGameServer(tmp);
    }

    /// <summary>
    /// 请求我的元宝
    /// </summary>
    public void AskMyIngot() {
        // While the cooldown is running the request is not sent and a floating tip shows the
        // seconds left; otherwise the request goes out and a new 60-second cooldown starts.
        if (chargeSelfCD > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, "CD：" + Instance.chargeSelfCD + Config.GetDictionary(3036)._CN, Color.red);
            return;
        }
        CGAskMyIngot tmp = new CGAskMyIngot();
        NetManager.Instance.SendToGameServer(tmp);
        AddTickForCharge();
    }

    /// <summary>
    /// 返回开始
    /// </summary>
    public void AskRechargeOver(int nGoodsId, string transId) {
        CGRechargeOver sendMsg = new CGRechargeOver();
        sendMsg.GoodsId = nGoodsId;
        sendMsg.TransId = transId;
        NetManager.Instance.SendToGameServer(sendMsg);    
    }

    /// <summary>
    /// 打开充值面板方法
    /// </summary>
    public void OpenChargeActPanel() {
        // Reuses the panel if it already exists; otherwise it is initialised through PanelManager
        // and shown only if the lookup then finds it.
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel))
        {
            ChargeFeedbackPanel target = UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;
            target.Show(true);
        }
        else
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.ChargeFeedbackPanel);
            ChargeFeedbackPanel target = UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;
            if (target != null)
                target.Show(true);
        }   
    }

    /// <summary>
    /// 打開vip面板
    /// </summary>
    public void OpenVipPanel(vipType openType = vipType.privilege)
    {
        // The open type is set after Show in both branches, so the panel gets the chosen tab each
        // time it is opened.
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel))
        {
            VipPanel target = UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel) as VipPanel;
            target.Show(true);
            target.setOpenType(openType);
        }
        else
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.VipPanel);
            VipPanel target = UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel) as VipPanel;
            if (target != null)
            {
                target.Show(true);
                target.setOpenType(openType);
            }
        }
    }

    /// <summary>
    /// 根据字典配置,显示对应的活动描述
    /// </summary>
    /// <param name="actType">服务器活动类型</param>
    /// <param name="tbl">子充值活动数据</param>
    /// <returns></returns>
    public string GetActivityText(int actType, Msg_SubActivity tbl)
    {
        string outStr = string.Empty;
        if (tbl != null)
            actType = tbl.ActivityType;

        try
        {
            // Two dictionary ids per activity type, one per condition; for example actType 3 gives
            // 7319 + 6 = 7325, so condition 0 uses entry 7325 and condition 1 uses 7326.
            int dictIndex = activityBegionId + actType * 2;     //因累加奖励跟登陆活动错位，所以此处没有用括号
            for (int i = 0; i < tbl.conditionTypeCount; i++) //条件1,2
            {
                string str = Config.GetDictionary(dictIndex + i)._CN;
                // Each entry is a format string filled with the matching condition target, and the
                // parts are joined without a separator.
                outStr += string.Format(str, tbl.conditionTargetList[i]);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.ErrText);
        }
        catch (SystemException se)
        {
            // A missing dictionary entry or too few condition targets ends here; text built before
            // the failure is still returned.
            LogManager.Log(se.ToString(), LogType.ErrText);
        }
        return outStr;
    }

    /// <summary>
    /// 请求购买返利
    /// </summary>
    public void BuyRebate() {
        CGBuyRebate tmpMessage = new CGBuyRebate();
        NetManager.Instance.SendToGameServer(tmpMessage);
    }
    
    /// <summary>
    /// On success the count goes up locally and the rebate details are requested again with kind 1
    /// so the panel gets the server's new state; on failure RetCode is used as a dictionary id for
    /// the error tip.
    /// </summary>
    public void DealWithBuyRebate(GCBuyRebateRet ret) {
        if (ret.RetCode == 0)
        {//购买成功，弹飘字，刷新界面，发送请求
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7508)._CN, Color.green);
            buyRebateNum++;
            ChargeFeedbackPanel tmpP = UIControl.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;
            if (tmpP != null)
            {
                tmpP.UpdateUI(rebateActId);
            }
            GetChargeSubActivityInfo(rebateActId,1);

        }
        else {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
        }
    }

    #region 骰子
    public void GetDiceInfo() {
        CGGetDiceInfo tmpMessage = new CGGetDiceInfo();
        NetManager.Instance.SendToGameServer(tmpMessage);
    }

    public void askThrow() {
        // Refuses a new throw while one is still waiting for its reply.
        if (canClick == false)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN,Color.red);
            return;
        }

        canClick = false;
        CGThrowDice tmpMessage = new CGThrowDice();
        NetManager.Instance.SendToGameServer(tmpMessage);       
    }

    /// <summary>
    /// Replaces the whole dice state from the server and sets oldPos to the reported position, so
    /// the next throw marks flags from there.
    /// </summary>
    public void DealWithGetDiceInfo(GCGetDiceInfoRet ret) {
        collectlist.Clear();
        oldPos = ret.Position;
        diceInfo = ret;
        // collectlist is replaced by a new list copied from the reply, so the Clear above only
        // empties the list it held before.
        collectlist = ret.collectListList.ToList<int>();
        //更新主面板的按钮状态
        MainPanel tmpP = UIControl.GetPanel("MainPanel") as MainPanel;
        if (tmpP != null)
        {
            tmpP.SetDiceBtnStatus();
        }
        //设置面板
        DicePanel dicP = UIControl.GetPanel(Panels.DicePanel) as DicePanel;
        if (dicP != null)
        {
            dicP.InitItems();
        }


    }

    /// <summary>
    /// Applies a throw locally: position from the reply, one fewer remaining throw, new dice count,
    /// then collect flags are updated only while the dice panel is open.
    /// </summary>
    public void DealWithAskThrow(GCThrowDiceRet ret) {
        if (ret.RetCode == 0)
        {
            diceInfo.Position = ret.Position;
            // diceInfo must already be set by DealWithGetDiceInfo; this lowers the cached
            // remaining count without waiting for a new info reply.
            diceInfo.RemainTime--;
            diceNum = ret.DiceNum;
            DicePanel tmpP = UIControl.GetPanel(Panels.DicePanel) as DicePanel;
            if (tmpP != null)
            {
                // Landing on position 17 clears every flag; collectlist needs at least 18 entries
                // for the index loops below.
                if (diceInfo.Position == 17)
                {
                    for (int i = 0; i < collectlist.Count; i++)
                    {
                        collectlist[i] = 0;
                    }
                }
                else
                {
                    // Moving on from 17 wraps around: indices 0 through the new position are
                    // marked, for example from 17 to 2 marks 0, 1 and 2.
                    if (oldPos == 17)
                    {
                        for (int i = 0; i <= diceInfo.Position; i++)
                        {
                            collectlist[i] =1;
                        }
                    }
                    else
                    {
                        // Normal move marks the indices passed and the one landed on, for example
                        // from 3 to 6 marks 4, 5 and 6.
                        for (int i = oldPos + 1; i <= diceInfo.Position; i++)
                        {
                            collectlist[i] = 1;
                        }
                    }
                    
                }
                tmpP.DealWithThrowSuccess();
                // oldPos is only moved forward while the panel is open; if it is closed, the next
                // DealWithGetDiceInfo sets it again from the server.
                oldPos = diceInfo.Position;
            }
        }
        else
        {
            // Any failure re-enables throwing; a negative code does so without showing a tip, and
            // a positive code is shown through its dictionary text.
            if(ret.RetCode < 0)
            {
                canClick = true;
                return;
            }
            canClick = true;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
        }
    }
    #endregion

    /// <summary>
    /// 重置数据
    /// </summary>
    public void Reset()
    {
        
        if (chargeActInfoList != null)//充值活动列表
            chargeActInfoList.Clear();

        if (chargeActInfoDetialList != null)//一般充值活动数据
            chargeActInfoDetialList.Clear();

        if (timeLimitchargeActInfoDetialList != null)//定时充值活动数据
            timeLimitchargeActInfoDetialList.Clear();

        if (groupChargeList != null)//团购充值活动数据
            groupChargeList.Clear();

        if (goodsList != null)//充值商品列表
            goodsList.Clear();

        // Removes the cooldown timer only while the countdown is above zero, then sets the value
        // to 0 so AskMyIngot is allowed right away.
        if (chargeSelfCD > 0)
            GameTimer.GetMe().DelTimer(TickForChargeSelf);
        chargeSelfCD = 0;//老虎机自动刷新cd
        haveReward = 0;//标记是否有领奖
        canClick = true;
        buyRebateNum = 0;

        #region 幸运面板
        diceNum = 0;//骰子数
        oldPos = 0;
        if (diceInfo != null)
        {
            diceInfo = null;
        }
        if (collectlist != null)
        {
            collectlist.Clear();
        }
        isCheckCanBuy = false;

        // Same pattern for the delay countdown: remove its timer if it is running, then set the
        // value to 0.
        if (chargeDelay > 0)
            GameTimer.GetMe().DelTimer(TickChargeDelay);
        chargeDelay = 0;
        #endregion
    }
    

    /// <summary>
    /// 苹果充值
    /// </summary>
    public void OnPay(int goodsId)
    {
        // Looks up the goods entry by id; a null list returns quietly, while an id not in the list
        // shows a red tip with the id.
        if (null == goodsList)
        {
            return;
        }

        Msg_GoodsInfo gInfo = null;
        for (int i = 0; i < goodsList.Count; i++)
        {
            if (goodsList[i].Goodsid == goodsId)
            {
                gInfo = goodsList[i];
                break;
            }
        }
        if (null == gInfo)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, "本地商品未找到,id = " + goodsId, Color.red);
            return;
        }

        //SDK计费
        string PayCode = gInfo.Goodsid.ToString();  //计费代码
        string Name = gInfo.Goodsname;   // 计费点名称 
        string Description = gInfo.Goodsname;   //计费点描述

        int serverIndex = 0;
        // Payment only starts when the current server maps to a positive list id; otherwise the
        // method ends with no message.
        int Id = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);
        if (Id > 0)
        {
            serverIndex = DataManager.Instance.Serverlist[Id].worldId;

            // Pipe-joined world id, goods id and player guid, for example "5|101|123456".
            string extension = string.Format("{0}|{1}|{2}", serverIndex, gInfo.Goodsid, PersonControl.Instance.guid);

            double price = gInfo.Rmbprice;  // 计费点价格
            string GuildName = PersonControl.Instance.gangName;
            if (GuildName == string.Empty)
            {
                GuildName = "无帮派";
            }

            // The same timestamp is passed as the report date and used as the order id prefix, so
            // every SDK call in this method shares one order id.
            string reportDate = LoginModelHandle.GetTimeStamp(true);

            // Order id is the timestamp string directly followed by the guid, with no separator.
            string cpOrderID = reportDate + PersonControl.Instance.guid;


            //ios审核由我们这边服务器验证支付结果.所以传入desstamp=1让sdk不做验证.
            DataSdk.instance.UPay(price, cpOrderID, 1, extension, gInfo.Goodsid.ToString(),gInfo.Goodsname.ToString(), 
                LoginManager.Instance.serverId.ToString(), DataManager.Instance.Serverlist[Id].name,
                PersonControl.Instance.charName, PersonControl.Instance.level.ToString(), PersonControl.Instance.guid.ToString(),
                PersonControl.Instance.level.ToString(), PersonControl.Instance.bankMoney.ToString(), GuildName, reportDate,
                PersonControl.Instance.careerId, PersonControl.Instance.VipLevel.ToString());

            //平台渠道充值，需要再添加一个
            pelvotroSdk.instance.UPay(price, cpOrderID, 1, extension, gInfo.Goodsid.ToString(), gInfo.Goodsname.ToString(),
                LoginManager.Instance.serverId.ToString(), DataManager.Instance.Serverlist[Id].name,
                PersonControl.Instance.charName, PersonControl.Instance.level.ToString(), PersonControl.Instance.guid.ToString(),
                PersonControl.Instance.level.ToString(), PersonControl.Instance.bankMoney.ToString(), GuildName, reportDate,
                PersonControl.Instance.careerId, PersonControl.Instance.VipLevel.ToString());

            // This SDK takes a shorter argument list and receives the order id with a "jt" prefix
            // and the price as a string.
            hySdk.instance.UPay(PersonControl.Instance.guid.ToString(), PersonControl.Instance.charName, LoginManager.Instance.serverId.ToString(), 
                DataManager.Instance.Serverlist[Id].name, "jt"+cpOrderID, gInfo.Goodsname.ToString(),price.ToString(),extension);

            extension += "_213";

            //以下为 quick 需要的 充值 数据

            quicksdk.GameRoleInfo gInfo1 = new quicksdk.GameRoleInfo();
            gInfo1.gameRoleBalance = "0";
            gInfo1.gameRoleID = PersonControl.Instance.playerId.ToString();
            gInfo1.gameRoleLevel = PersonControl.Instance.level.ToString();
            gInfo1.gameRoleName = PersonControl.Instance.charName;
            gInfo1.partyName = string.Empty;
            gInfo1.serverID = LoginManager.Instance.serverId.ToString();
            gInfo1.serverName = LoginManager.Instance.GetServerName();
            gInfo1.vipLevel = "0";
            gInfo1.roleCreateTime = LoginManager.Instance.GetRoleCreateTime(PersonControl.Instance.playerId);


            // The order carries a count of 1 and the goods price as its amount, with the same
            // order id as the other SDK calls.
            quicksdk.OrderInfo oInfo = new quicksdk.OrderInfo();
            oInfo.goodsID = gInfo.Goodsid.ToString();
            oInfo.goodsName = gInfo.Goodsname;
            oInfo.count = 1;
            oInfo.amount = price;
            oInfo.cpOrderID = cpOrderID;

            //增加账号注册时渠道类型
            string extrasParams = string.Format("{0}:{1}:{2}:{3}",
                PersonControl.Instance.guid, gInfo.Goodsid, LoginManager.Instance.serverId, 1);

            // Colon-joined guid, goods id, server id and a fixed 1, for example "123456:101:7:1".
            oInfo.extrasParams = extrasParams;
            oInfo.price = 0.1f;
            oInfo.quantifier = string.Empty;
            oInfo.goodsDesc = string.Empty;
            quicksdk.QuickSDK.getInstance().pay(oInfo, gInfo1);
        }


    }



    /// <summary>
    /// Public starter for the 5-tick delay; each call registers TickChargeDelay with GameTimer
    /// again, passing 1 and -1.
    /// </summary>
    public void TickForChargeDelay()
    {
        chargeDelay = 5;
        GameTimer.GetMe().AddTimer(TickChargeDelay, 1, -1);
    }

    /// <summary>
    /// Counts the delay down by one per tick and removes the timer on the first tick after it
    /// reaches zero.
    /// </summary>
    void TickChargeDelay()
    {
        if (chargeDelay > 0)
        {
            chargeDelay--;
        }
        else if (chargeDelay <= 0)
        {
            GameTimer.GetMe().DelTimer(TickChargeDelay);
        }
    }

 
}
