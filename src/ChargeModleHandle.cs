/*
 * Routes charge-related server replies to the client. Init maps each reply message ID to a
 * handler; every handler casts packet.mObject to its reply type, writes the result into
 * ChargeDataModel.Instance, and then updates whichever panel is open, found through the panel
 * manager, or shows a floating tip from the Config dictionary. Kind 1 replies concern ordinary
 * charge tiers and go to ChargeFeedbackPanel; Kind 2 replies concern time-limited tiers and go to
 * CarnivalActivityPanel. Init must run before the replies arrive.
 */
using System;
using System.Collections.Generic;
using selnero.message;
using System.Linq;
public class ChargeModleHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared instance.
    /// </summary>
    public static ChargeModleHandle instande = new ChargeModleHandle();

    public override void Init()
    {
        // One registration per reply ID.
        RegisterHandle(MessageID.GCGetChargeFeedBackInfoRet, GetChargeFeedBackInfoRetHandle);

        RegisterHandle(MessageID.GCRetGoodsList, BackRetGoodsListHandle);
        RegisterHandle(MessageID.GCRetMyIngot, BackRetMyIngotHandle);

        RegisterHandle(MessageID.GCGetChargeSubActivityInfoRet, GCGetChargeSubActivityInfoHandle);
        RegisterHandle(MessageID.GCAskChargeActivityRewardRet, GCAskChargeActivityRewardRetHandle);

        RegisterHandle(MessageID.GCNotifyAvtivityRewardForCharge, GCNotifyAvtivityRewardForChargeHandle);

        RegisterHandle(MessageID.GCGetFirstChargeInfoRet, GCGetFirstChargeInfoRetHandle);
        RegisterHandle(MessageID.GCAskFirstChargeRewardRet, GCAskFirstChargeRewardRetHandle);

        // 优惠反馈相关
        RegisterHandle(MessageID.GCBuyRebateRet, GCBuyRebateRetHandle);

        RegisterHandle(MessageID.GCGetDiceInfoRet, GCGetDiceInfoHandle);
        RegisterHandle(MessageID.GCThrowDiceRet, GCThrowDiceRetHandle);

        // 充值接口
        RegisterHandle(MessageID.GCGoodsCanBuyRet, GCGoodsCanBuyHandle);
        RegisterHandle(MessageID.GCRechargeRet, GCRechargeRetHandle);
    }

    private void GCGetFirstChargeInfoRetHandle(Packet packet)
    {
        GCGetFirstChargeInfoRet msg = packet.mObject as GCGetFirstChargeInfoRet;

        ChargeDataModel.Instance.DealWithGetFirstChargeInfo(msg);
    }

    private void GCAskFirstChargeRewardRetHandle(Packet packet)
    {
        GCAskFirstChargeRewardRet msg = packet.mObject as GCAskFirstChargeRewardRet;

        ChargeDataModel.Instance.DealWithAskFirstChargeReward(msg);
    }

    /// <summary>
    /// 获取充值档次列表以及优惠活动列表
    /// </summary>
    private void GetChargeFeedBackInfoRetHandle(Packet packet)
    {
        GCGetChargeFeedBackInfoRet msg = packet.mObject as GCGetChargeFeedBackInfoRet;
        if (msg != null)
        {
            if (msg.RetCode == 0)
            {
                // Only Kind 1 is handled on success; other Kinds are ignored.
                if(msg.Kind == 1)           // 普通档次
                {
                    ChargeDataModel.Instance.updateChargeActivity(msg);

                    ChargeFeedbackPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;

                    if (null != panel)
                    {
                        panel.InitItems();
                    }
                    // The main panel's charge button is updated as well.
                    MainPanel _mp = UIControl.GetPanel("MainPanel") as MainPanel;
                    if (_mp != null)
                    {
                        _mp.SetChargeActivityBtnStatus();
                    }
                }
            }
            else
            {
                // Any nonzero RetCode shows the generic failure text 301057.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301057)._CN, UnityEngine.Color.red);
            }
        }
    }

    /// <summary>
    /// 获取充值活动的协议
    /// </summary>
    private void GCGetChargeSubActivityInfoHandle(Packet packet)
    {
        GCGetChargeSubActivityInfoRet msg = packet.mObject as GCGetChargeSubActivityInfoRet;

        if (msg != null)
        {
            if (msg.RetCode == 0)
            {
                // A failed RetCode is ignored here without a tip.
                if (msg.Kind == 1)      // 普通档次活动
                {
                    ChargeDataModel.Instance.updateChargeSubActivityDetial(msg);

                    ChargeFeedbackPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;

                    if (panel != null)
                    {
                        // The panel is reset before it is updated, so the view matches the newly
                        // stored details.
                        panel.ResetUI(msg.ActivityId);
                        panel.UpdateUI(msg.ActivityId);
                    }

                }
                else if (msg.Kind == 2)     // 限时档次
                {
                    // Kind 2 details are stored separately and shown by the carnival panel.
                    ChargeDataModel.Instance.updateTimeLimitChargeSubActivityDetial(msg);


                    // 由于限时档次已单独变成活动，故此处推送信息则给活动面板
                    CarnivalActivityPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.CarnivalActivityPanel) as CarnivalActivityPanel;
                    if (panel != null)
                    {
                        panel.InitUI(msg.ActivityId);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 领取档次回复
    /// </summary>
    private void GCAskChargeActivityRewardRetHandle(Packet packet)
    {
        // The pending-claim flag is cleared first, before the null and RetCode checks, so any
        // reply re-enables claiming.
        ChargeDataModel.Instance.isAsking = false;
        GCAskChargeActivityRewardRet msg = packet.mObject as GCAskChargeActivityRewardRet;

        if (msg != null)
        {
            if (msg.RetCode == 0)
            {
                if(msg.Kind == 1)       // 普通档次活动
                {
                    // Claimed entries are changed in place; each activity group marks a claim and
                    // decides what still counts as claimable differently.
                    List<Msg_SubActivity> msgDetial = ChargeDataModel.Instance.chargeActInfoDetialList[msg.ActivityId];
                    bool haveReward = false;
                    if (msgDetial == null)
                    {
                        return;
                    }

                    // Card: the claimed Sort goes to 0, and an entry is still claimable when
                    // MyInfo > 0 and RewardState is 1.
                    if (msg.ActivityId == ChargeDataModel.Instance.cardActId)
                    {
                        for (int i = 0; i < msgDetial.Count; i++)
                        {
                            Msg_SubActivity info = msgDetial[i];

                            if (info == null)
                            {
                                continue;
                            }

                            // The claimed entry is updated before the claimable check in the same
                            // pass, so it is judged by its new state.
                            if (info.Sort == msg.ActivitySort)
                            {
                                info.RewardState = 0;
                            }

                            if (!haveReward && info.MyInfo > 0 && info.RewardState == 1)
                            {
                                haveReward = true;
                            }
                        }
                    }
                    else if (msg.ActivityId == ChargeDataModel.Instance.rebateActId ||
                        msg.ActivityId == ChargeDataModel.Instance.load_reward_ActId)
                    {
                        // Rebate and load reward: the claimed Sort goes to 1, and any entry still
                        // at 0 counts as claimable.
                        for (int i = 0; i < msgDetial.Count; i++)
                        {
                            Msg_SubActivity info = msgDetial[i];

                            if (info == null)
                            {
                                continue;
                            }

                            if (info.Sort == msg.ActivitySort)
                            {
                                info.RewardState = 1;
                            }

                            if (!haveReward && info.RewardState == 0)
                            {
                                haveReward = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < msgDetial.Count; i++)
                        {
                            Msg_SubActivity info = msgDetial[i];

                            if (info == null)
                            {
                                continue;
                            }

                            // Other activities: the claimed Sort goes to -2, and any entry above 0
                            // is claimable; e.g. states [1, 1] after claiming the first become
                            // [-2, 1], so haveReward stays true; claiming the second leaves [-2,
                            // -2] and false.
                            if (info.Sort == msg.ActivitySort)
                            {
                                info.RewardState = -2;
                            }

                            if (!haveReward && info.RewardState > 0)
                            {
                                haveReward = true;
                            }
                        }
                    }


                    // 根据此档次下的礼包领取情况，判断是否还有可领取的
                    for (int i = 0; i < ChargeDataModel.Instance.chargeActInfoList.Count; i++)
                    {
                        // Only the first matching activity entry gets the new HaveReward flag.
                        if (msg.ActivityId == ChargeDataModel.Instance.chargeActInfoList[i].Type)
                        {
                            ChargeDataModel.Instance.chargeActInfoList[i].HaveReward = haveReward ? 1 : 0;
                            break;
                        }
                    }

                    // Reward status is recomputed after the flag is written so it sees the new
                    // value.
                    ChargeDataModel.Instance.UpdateRewardStatus();
                    ChargeFeedbackPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;

                    if (panel != null)
                    {
                        panel.UpdateUI(msg.ActivityId);
                    }
                }
                else if (msg.Kind == 2)     // 限时档次
                {
                    // Time-limited: only the claimed entry is marked -2 and the loop stops there;
                    // HaveReward is not recomputed for this Kind.
                    List<Msg_SubActivity> msgDetial = ChargeDataModel.Instance.timeLimitchargeActInfoDetialList[msg.ActivityId];
                    for (int i = 0; i < msgDetial.Count; i++)
                    {
                        Msg_SubActivity info = msgDetial[i];

                        if (info == null)
                        {
                            continue;
                        }

                        if (info.Sort == msg.ActivitySort)
                        {
                            info.RewardState = -2;
                            break;
                        }
                    }

                    // 由于限时档次已单独变成活动，故此处推送信息则给活动面板
                    CarnivalActivityPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.CarnivalActivityPanel) as CarnivalActivityPanel;
                    if (panel != null)
                    {
                        panel.UpdateUI(msg.ActivityId);
                    }
                }
            }
            else
            {
                // On failure the RetCode itself is the dictionary key of the message shown.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, UnityEngine.Color.red);
            }
        }
    }

    /// <summary>
    /// 获取商品列表
    /// </summary>
    private void BackRetGoodsListHandle(Packet packet)
    {
        GCRetGoodsList msg = packet.mObject as GCRetGoodsList;
        if (msg != null)
        {
            // The pay method is stored even when the reply has no goods.
            ChargeDataModel.Instance.PayActionCode = msg.PayActionCode;         // 确定充值方式
         
            // With zero goods the previous goodsList is kept and the VIP panel is not rebuilt.
            if (msg.goodsCount > 0)
            {
                ChargeDataModel.Instance.goodsList = msg.goodsList.ToList<Msg_GoodsInfo>();
                // Sorted ascending by Goodssort, e.g. sorts 3, 1, 2 become 1, 2, 3.
                ChargeDataModel.Instance.goodsList.Sort((s1, s2) =>
                {
                    return s1.Goodssort.CompareTo(s2.Goodssort);
                });

                VipPanel _vp = UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel) as VipPanel;
                if (null != _vp)
                {
                    _vp.InitChargeItems();
                }
            }
        }
    }

    /// <summary>
    /// 充值元宝回复
    /// </summary>
    private void BackRetMyIngotHandle(Packet packet)
    {
        GCRetMyIngot msg = packet.mObject as GCRetMyIngot;
        if (msg != null)
        {
            // The text for RetCode is shown in red whatever its value.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, UnityEngine.Color.red);
        }
    }

    /// <summary>
    /// 主界面提示
    /// </summary>
    private void GCNotifyAvtivityRewardForChargeHandle(Packet packet)
    {
        GCNotifyAvtivityRewardForCharge msg = packet.mObject as GCNotifyAvtivityRewardForCharge;
        if (msg != null)
        {
            // Type 0 sets firstChargeInfo to 0; Type 1 updates the reward flag; any other Type is
            // ignored.
            if(msg.Type == 0)
            {
                ChargeDataModel.Instance.firstChargeInfo = 0;
            }
            else if(msg.Type == 1)
            {
                // The pending-claim flag is also cleared here, as in the claim reply.
                ChargeDataModel.Instance.isAsking = false;
                ChargeDataModel.Instance.haveReward = msg.HaveReward;
            }
            
        }
    }

    /// <summary>
    /// 购买优惠活动
    /// </summary>
    private void GCBuyRebateRetHandle(Packet packet)
    {
        GCBuyRebateRet msg = packet.mObject as GCBuyRebateRet;

        if(msg != null)
        {
            ChargeDataModel.Instance.DealWithBuyRebate(msg);            
        }
    }

    /// <summary>
    /// 获取骰子信息
    /// </summary>
    private void GCGetDiceInfoHandle(Packet packet)
    {
        GCGetDiceInfoRet msg = packet.mObject as GCGetDiceInfoRet;

        if (msg != null)
        {
            ChargeDataModel.Instance.DealWithGetDiceInfo(msg);
        }

    }

    /// <summary>
    /// 投掷骰子
    /// </summary>
    private void GCThrowDiceRetHandle(Packet packet)
    {
        GCThrowDiceRet msg = packet.mObject as GCThrowDiceRet;

        if (msg != null)
        {
            ChargeDataModel.Instance.DealWithAskThrow(msg);
        }

    }

    /// <summary>
    /// 商品可购买验证
    /// </summary>
    private void GCGoodsCanBuyHandle(Packet packet)
    {
        // The check-in-progress flag is cleared first, so another purchase can be checked even if
        // this reply is malformed.
        ChargeDataModel.Instance.isCheckCanBuy = false;
        GCGoodsCanBuyRet msg = packet.mObject as GCGoodsCanBuyRet;

        if (msg != null)
        {
            if (msg.RetCode == 0)
            {
                // Payment starts only after the server approves the goods.
                ChargeDataModel.Instance.OnPay(msg.GoodsId);
            }
            else
            {
                Msg_GoodsInfo info = null;
                // Linear search by id; an id not in goodsList gives no message.
                for (int i = 0;  i < ChargeDataModel.Instance.goodsList.Count; i++)
                {
                    if(ChargeDataModel.Instance.goodsList[i].Goodsid == msg.GoodsId)
                    {
                        info = ChargeDataModel.Instance.goodsList[i];
                        break;
                    }
                }

                if(info != null)
                {
                    // Only goods types 1 and 2 get the refusal text 7335 with the goods name
                    // filled in; other types fail silently.
                    if(info.Goodstype == 1 || info.Goodstype == 2)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7335)._CN, info.Goodsname), UnityEngine.Color.red);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 充值成功回包
    /// </summary>
    private void GCRechargeRetHandle(Packet packet)
    {
        GCRechargeRet msg = packet.mObject as GCRechargeRet;

        // Every recharge reply shows success text 5003 in green.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(5003)._CN, UnityEngine.Color.green);
    }
}
