// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the paid side. Ingots, VIP and a first charge come only from payment, which the billing stand-in
// (QuickSDK) answers unpaid, so nothing here gives them; a test's own call may set a paid state on
// the role. It answers the recharge goods (Constant charge_goods: their names and prices in yuan),
// whether a goods may be bought (then the client pays through the SDK), collecting recharged ingots,
// the first charge's state and its reward (TimeReward 5001), the VIP levels' rewards (VipConfig), and
// the charge activities (Constant charge_feedback: their types, names and descriptions; each tier a
// TimeReward row of rewardType 100 + the type, conditionParam the yuan to charge, its items the reward;
// the first-charge group's tiers also rewardProperty, the roles in the game that made a first charge;
// the heroes club's tiers conditionType a VIP level, rewardProperty the roles in the game at it, and
// conditionParam the role's own VIP level instead of yuan; the rebate (Constant charge_act_info's
// second id, ChargeRebatePanel) is bought by payment, then each tier's yuan paid gives its reward;
// the cards (its first id, ChargeCardPanel), each a tier of conditionParam yuan, rewardProperty days
// and conditionType ingots a day, are bought by payment, then give their ingots once a day).
using System;
using System.Collections.Generic;
using System.Linq;
using AttributeDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The VIP level (VipConfig's vipLevel) and its exp, the yuan paid (VipPanel.VIP_EXP_PER_RMB).
        public int VipLevel;
        public int VipExp;
        public HashSet<int> VipRewardsTaken = new HashSet<int>();
        // The first charge (ChargeDataModel.firstChargeInfo): -1 none paid, 0 its reward waits, 1 taken.
        public int FirstCharge = -1;
        // The yuan paid in all, and on the day ChargedDay (its date), for the charge activities;
        // the tiers taken (TimeReward id), and the day a daily tier was taken.
        public int ChargedTotal;
        public int ChargedToday;
        public DateTime ChargedDay;
        public Dictionary<int, DateTime> ChargeTiersTaken = new Dictionary<int, DateTime>();
        // The rebates bought (ChargeDataModel.buyRebateNum): only payment buys one.
        public int RebatesBought;
        // The cards paid for (TimeReward id) and the day each ends: only payment buys one.
        public Dictionary<int, DateTime> ChargeCards = new Dictionary<int, DateTime>();
    }

    public class Charge : Area
    {
        // TimeReward's row of the first charge's reward, as FirstChargePanel reads it.
        const int FirstChargeReward = 5001;
        // Dictionary text: no recharge has come (to collect, or a first charge to reward).
        const int NothingPaid = 5002;
        const int BagFull = 9732;
        const int UnknownGoods = 7335;
        // The charge activities: the daily one (Enum_ReCharge_Type.Charge_Total_Daily) counts today's yuan.
        const int Daily = (int)Enum_ReCharge_Type.Charge_Total_Daily, TierType = 100;
        // The first-charge group (ChargeInfoPanel's grid of aims, ShowTips 1): a tier waits for as many first charges.
        const int Group = (int)Enum_ReCharge_Type.First_Charge_Group;
        // The heroes club (ChargeHaoXiaPanel): its tiers grouped by the VIP level and the roles at it they wait for.
        const int Club = (int)Enum_ReCharge_Type.Heroes_Club;
        // Dictionary text: a card's name by its days.
        const int CardName = 3074;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskGoodsList m:
                    session.Send(Goods());
                    return true;
                case CGGoodsCanBuy m:
                    GCGoodsCanBuyRet can = new GCGoodsCanBuyRet();
                    can.GoodsId = m.GoodsId;
                    can.RetCode = Names().Length >= m.GoodsId && m.GoodsId > 0 ? 0 : UnknownGoods;
                    session.Send(can);
                    return true;
                case CGAskMyIngot m:
                    GCRetMyIngot ingot = new GCRetMyIngot();
                    ingot.RetCode = NothingPaid;
                    session.Send(ingot);
                    return true;
                case CGGetFirstChargeInfo m:
                    GCGetFirstChargeInfoRet info = new GCGetFirstChargeInfoRet();
                    info.RetCode = role.FirstCharge;
                    session.Send(info);
                    return true;
                case CGAskFirstChargeReward m:
                    GCAskFirstChargeRewardRet reward = new GCAskFirstChargeRewardRet();
                    reward.RetCode = role.FirstCharge != 0 ? NothingPaid : Give(session, FirstChargeItems(role)) ? 0 : BagFull;
                    if (reward.RetCode == 0)
                        role.FirstCharge = 1;
                    session.Send(reward);
                    return true;
                case CGGetVipRewardInfo m:
                    GCUpdatePlayerCurInfo exp = new GCUpdatePlayerCurInfo();
                    exp.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURVIPEXP, role.VipExp));
                    session.Send(exp);
                    GCGetVipRewardInfoRet status = new GCGetVipRewardInfoRet();
                    foreach (int s in VipStatus(role))
                        status.AddRewardStatus(s);
                    session.Send(status);
                    return true;
                case CGVipLevelReward m:
                    GCVipLevelRewardRet vip = new GCVipLevelRewardRet();
                    vip.RetCode = VipReward(session, m.VipLevel);
                    foreach (int s in VipStatus(role))
                        vip.AddRewardStatus(s);
                    session.Send(vip);
                    return true;
                case CGGetChargeFeedBackInfo m:
                    GCGetChargeFeedBackInfoRet acts = new GCGetChargeFeedBackInfoRet();
                    acts.RetCode = 0;
                    acts.Kind = m.Kind;
                    if (m.Kind == 1)
                        foreach (Msg_ActivityInfo act in Activities(role))
                            acts.AddActivityList(act);
                    session.Send(acts);
                    return true;
                case CGGetChargeSubActivityInfo m:
                    GCGetChargeSubActivityInfoRet tiers = new GCGetChargeSubActivityInfoRet();
                    tiers.RetCode = 0;
                    tiers.ActivityId = m.ActivityId;
                    tiers.Kind = m.Kind;
                    foreach (Msg_SubActivity tier in Tiers(role, m.ActivityId))
                        tiers.AddSubActivityList(tier);
                    session.Send(tiers);
                    return true;
                case CGAskChargeActivityReward m:
                    GCAskChargeActivityRewardRet taken = new GCAskChargeActivityRewardRet();
                    taken.RetCode = TierReward(session, m.ActivityId, m.ActivitySort);
                    taken.ActivityId = m.ActivityId;
                    taken.ActivitySort = m.ActivitySort;
                    taken.Kind = m.Kind;
                    session.Send(taken);
                    return true;
            }
            return false;
        }

        // The activities' types (constant7), and their names and descriptions (constant1: "name,description|...").
        static Dictionary<int, string[]> ActivityRows()
        {
            Constant row = Config.GetConstant("charge_feedback");
            string[] texts = row.constant1.Split('|');
            Dictionary<int, string[]> acts = new Dictionary<int, string[]>();
            for (int i = 0; i < texts.Length; i++)
                acts[row.constant7[i]] = texts[i].Split(',');
            return acts;
        }

        // An activity's tiers, the fewest first charges (the group's), then the fewest yuan, first.
        static List<TimeReward> TierRows(int type)
        {
            return TimeReward.m_dicValues.Values.Where(t => t.rewardType == TierType + type).OrderBy(t => t.rewardProperty).ThenBy(t => t.conditionParam).ToList();
        }

        // The yuan the role paid that count for the activity: today's for the daily one, else all.
        static int Charged(Role role, int type)
        {
            return type != Daily ? role.ChargedTotal : role.ChargedDay == DateTime.Today ? role.ChargedToday : 0;
        }

        // The roles in the game that made a first charge.
        int FirstCharges()
        {
            return Server.InGame.Count(s => s.Role.FirstCharge >= 0);
        }

        // The roles in the game at the VIP level or above.
        int Vips(int level)
        {
            return Server.InGame.Count(s => s.Role.VipLevel >= level);
        }

        // The rebate's activity type, as ChargeDataModel reads it.
        static int Rebate()
        {
            return Config.GetConstant("charge_act_info").constant7[1];
        }

        // The cards' activity type, as ChargeDataModel reads it.
        static int Card()
        {
            return Config.GetConstant("charge_act_info").constant7[0];
        }

        // The days left of a card the role paid for.
        static int CardDays(Role role, TimeReward tier)
        {
            DateTime end;
            return role.ChargeCards.TryGetValue(tier.id, out end) ? Math.Max((end - DateTime.Today).Days, 0) : 0;
        }

        bool Reached(Role role, int type, TimeReward tier)
        {
            if (type == Rebate() && role.RebatesBought == 0)
                return false;
            if (type == Card())
                return CardDays(role, tier) > 0;
            if (type == Club)
                return role.VipLevel >= tier.conditionParam && Vips(tier.conditionType) >= tier.rewardProperty;
            return Charged(role, type) >= tier.conditionParam && (type != Group || FirstCharges() >= tier.rewardProperty);
        }

        static bool Taken(Role role, int type, TimeReward tier)
        {
            DateTime day;
            return role.ChargeTiersTaken.TryGetValue(tier.id, out day) && (type != Daily && type != Card() || day == DateTime.Today);
        }

        // The activities, this week's (seconds since 1970 as the client counts them), and whether a reached tier waits.
        List<Msg_ActivityInfo> Activities(Role role)
        {
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            List<Msg_ActivityInfo> list = new List<Msg_ActivityInfo>();
            foreach (KeyValuePair<int, string[]> row in ActivityRows())
            {
                Msg_ActivityInfo act = new Msg_ActivityInfo();
                act.Type = row.Key;
                act.Kind = 1;
                act.ActName = row.Value[0];
                act.ActDescription = row.Value[1];
                act.TagName = string.Empty;
                act.StartTime = (int)(monday - TickCountUtil.BeginDateTime).TotalSeconds;
                act.EndTime = act.StartTime + 7 * 86400 - 1;
                if (row.Key == Group)
                    act.AddExt(FirstCharges());
                // The rebate's third ext the rebates bought; none bought: HaveReward -1 (ChargeRebatePanel offers to buy).
                if (row.Key == Rebate())
                    foreach (int ext in new[] { 0, 0, role.RebatesBought })
                        act.AddExt(ext);
                act.HaveReward = row.Key == Rebate() && role.RebatesBought == 0 ? -1 : TierRows(row.Key).Any(t => !Taken(role, row.Key, t) && Reached(role, row.Key, t)) ? 1 : 0;
                list.Add(act);
            }
            return list;
        }

        // The activity's tiers as ChargeExotroActivityItem reads them: RewardState int.MaxValue may
        // be taken, -2 taken, else -(yuan still to pay) * 1000 - 1; Ext the yuan paid (the group's:
        // the first charges made, its targets the first charges, then the yuan).
        List<Msg_SubActivity> Tiers(Role role, int type)
        {
            List<Msg_SubActivity> list = new List<Msg_SubActivity>();
            if (!ActivityRows().ContainsKey(type))
                return list;
            List<TimeReward> rows = TierRows(type);
            int charged = Charged(role, type);
            for (int i = 0; i < rows.Count; i++)
            {
                Msg_SubActivity tier = new Msg_SubActivity();
                tier.Sort = i;
                tier.Kind = 1;
                tier.ActivityType = type;
                if (type == Club)
                {
                    tier.AddConditionType(Enum_Condition.Condition_aim_vip);
                    tier.AddConditionTarget(rows[i].conditionType);
                    tier.AddConditionType(Enum_Condition.Condition_aim_vip_num);
                    tier.AddConditionTarget(rows[i].rewardProperty);
                    tier.AddConditionType(Enum_Condition.Condition_my_vip);
                    tier.AddConditionTarget(rows[i].conditionParam);
                }
                else if (type == Group)
                {
                    tier.AddConditionType(Enum_Condition.Condition_FirstCharge_Count);
                    tier.AddConditionTarget(rows[i].rewardProperty);
                }
                if (type != Club && type != Card())
                {
                    tier.AddConditionType(Enum_Condition.Condition_Ingot_Count);
                    tier.AddConditionTarget(rows[i].conditionParam);
                }
                foreach (KeyValuePair<int, int> item in Items(rows[i], role))
                {
                    tier.AddRewardId(item.Key);
                    tier.AddRewardCount(item.Value);
                }
                tier.RewardState = Taken(role, type, rows[i]) ? -2 : Reached(role, type, rows[i]) ? int.MaxValue : -Math.Max(rows[i].conditionParam - charged, 0) * 1000 - 1;
                tier.RepeatReceive = 0;
                tier.ShowTips = type == Group ? 1 : 0;
                tier.Ext = type == Group ? FirstCharges() : charged;
                // The club's, as HaoXiaRewardCell reads it: 1 may be taken, -1 the role's VIP too
                // low, 0 too few roles at the VIP level; Ext those roles.
                if (type == Club && tier.RewardState != -2)
                {
                    tier.RewardState = Reached(role, type, rows[i]) ? 1 : Vips(rows[i].conditionType) >= rows[i].rewardProperty ? -1 : 0;
                    tier.Ext = Vips(rows[i].conditionType);
                }
                tier.Describe = type == Rebate() ? string.Empty : ChargeDataModel.Instance.GetActivityText(type, tier);
                // The rebate's, as ChargeRebateItem reads it: -1 not reached, 0 may be taken, 1 taken; Payment the yuan.
                if (type == Rebate())
                {
                    tier.RewardState = Taken(role, type, rows[i]) ? 1 : Reached(role, type, rows[i]) ? 0 : -1;
                    tier.Payment = rows[i].conditionParam;
                }
                // A card's, as CardItem reads it: MyInfo the days left, RewardState 1 today's ingots
                // wait; Payment the yuan, RepeatReceive the ingots a day, Describe its name.
                if (type == Card())
                {
                    tier.RewardState = Reached(role, type, rows[i]) && !Taken(role, type, rows[i]) ? 1 : 0;
                    tier.MyInfo = CardDays(role, rows[i]);
                    tier.Payment = rows[i].conditionParam;
                    tier.RepeatReceive = rows[i].conditionType;
                    tier.Describe = string.Format(Config.GetDictionary(CardName)._CN, rows[i].rewardProperty);
                }
                list.Add(tier);
            }
            return list;
        }

        /// <summary>Gives a charge activity's tier that the role's payments reached, once (daily: once a day); 0, else the refusal's code.</summary>
        public int TierReward(Session session, int type, int sort)
        {
            Role role = session.Role;
            List<TimeReward> rows = ActivityRows().ContainsKey(type) ? TierRows(type) : new List<TimeReward>();
            if (sort < 0 || sort >= rows.Count || !Reached(role, type, rows[sort]))
                return NothingPaid;
            if (Taken(role, type, rows[sort]))
                return NetModuleError.VIP_REWARD_REPEAT_ERROR;
            if (type == Card())
                Server.Area<Bag>().GiveMoney(session, ItemDef.VirtualType.INGOT, rows[sort].conditionType);
            else if (!Give(session, Items(rows[sort], role)))
                return BagFull;
            role.ChargeTiersTaken[rows[sort].id] = DateTime.Today;
            return 0;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.VipLevel = role.VipLevel;
        }

        // The goods' names (constant1) and their prices in yuan (constant7), in order: goods id 1, 2 ...
        static string[] Names()
        {
            return Config.GetConstant("charge_goods").constant1.Split(',');
        }

        static GCRetGoodsList Goods()
        {
            GCRetGoodsList list = new GCRetGoodsList();
            string[] names = Names();
            int[] prices = Config.GetConstant("charge_goods").constant7;
            for (int i = 0; i < names.Length; i++)
            {
                Msg_GoodsInfo goods = new Msg_GoodsInfo();
                goods.Goodsid = i + 1;
                goods.Goodsname = names[i];
                goods.Goodstype = 1;
                goods.Rmbprice = prices[i];
                goods.Ingotnum = prices[i] * VipPanel.VIP_EXP_PER_RMB;
                goods.Goodssort = i + 1;
                goods.Brief = string.Empty;
                goods.Icon = string.Empty;
                list.AddGoods(goods);
            }
            return list;
        }

        // Puts each item (template, count) in the bag; false, and nothing given, when they do not fit.
        bool Give(Session session, List<KeyValuePair<int, int>> items)
        {
            if (session.Role.Bag.Count + items.Count > Bag.BagNum(session.Role))
                return false;
            foreach (KeyValuePair<int, int> item in items)
                Server.Area<Bag>().GiveItem(session, item.Key, item.Value);
            return true;
        }

        static List<KeyValuePair<int, int>> FirstChargeItems(Role role)
        {
            return Items(Config.GetTimeReward(FirstChargeReward), role);
        }

        // A TimeReward row's items (template, count) for the role's career.
        static List<KeyValuePair<int, int>> Items(TimeReward row, Role role)
        {
            int[][] ids = { row.itemId1, row.itemId2, row.itemId3, row.itemId4, row.itemId5 };
            int[][] counts = { row.count1, row.count2, row.count3, row.count4, row.count5 };
            List<KeyValuePair<int, int>> items = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < ids.Length; i++)
                if (ids[i][role.CareerId - 1] > 0)
                    items.Add(new KeyValuePair<int, int>(ids[i][role.CareerId - 1], counts[i][role.CareerId - 1]));
            return items;
        }

        // Each VIP level from 1 up, as VipManager reads it: 0 not reached, 1 its reward waits, 2 taken.
        static List<int> VipStatus(Role role)
        {
            List<int> status = new List<int>();
            for (int level = 1; Config.GetVipConfig(level + 1) != null; level++)
                status.Add(role.VipRewardsTaken.Contains(level) ? 2 : level <= role.VipLevel ? 1 : 0);
            return status;
        }

        /// <summary>Gives the reward of a VIP level the role reached, once; 0, else the refusal's code.</summary>
        public int VipReward(Session session, int level)
        {
            Role role = session.Role;
            VipConfig row = Config.GetVipConfig(level + 1);
            if (row == null || level < 1 || level > role.VipLevel)
                return NetModuleError.VIP_REWARD_LEVEL_ERROR;
            if (role.VipRewardsTaken.Contains(level))
                return NetModuleError.VIP_REWARD_REPEAT_ERROR;
            int[] ids = VipManager.Instance.GetVipRewardItemIDArray(row, role.CareerId);
            int[] counts = VipManager.Instance.GetVipRewardNumArray(row, role.CareerId);
            List<KeyValuePair<int, int>> items = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < ids.Length && i < counts.Length; i++)
                if (ids[i] > 0)
                    items.Add(new KeyValuePair<int, int>(ids[i], counts[i]));
            if (!Give(session, items))
                return BagFull;
            role.VipRewardsTaken.Add(level);
            return 0;
        }
    }
}
