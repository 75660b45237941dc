// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the paid side. Ingots, VIP and a first charge come only from payment, which the billing stand-in
// (QuickSDK) answers unpaid, so nothing here gives them; a test's own call may set a paid state on
// the role. It answers the recharge goods (Constant charge_goods: their names and prices in yuan),
// whether a goods may be bought (then the client pays through the SDK), collecting recharged ingots,
// the first charge's state and its reward (TimeReward 5001), and the VIP levels' rewards (VipConfig).
using System.Collections.Generic;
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
    }

    public class Charge : Area
    {
        // TimeReward's row of the first charge's reward, as FirstChargePanel reads it.
        const int FirstChargeReward = 5001;
        // Dictionary text: no recharge has come (to collect, or a first charge to reward).
        const int NothingPaid = 5002;
        const int BagFull = 9732;
        const int UnknownGoods = 7335;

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
            }
            return false;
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
            TimeReward row = Config.GetTimeReward(FirstChargeReward);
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
