// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the shops. It answers the NPC, exchange and score shops from the config's Shop rows (CGAskShopItem:
// what is left of each limited row; CGBuyItem: the price in the row's money, and its exchange item,
// for the row's item), selling a bag cell for its Item row's price (CGSaleItem) and buying it back
// (CGBuySaleItem, GCRetBuySaleItemShop the list); and the ingot mall from the YuanbaoShop rows
// (CGAskIngotShopItem: what was bought of each limited row; CGBuyIngotShopItem: the row's price in
// ingots, or bound ingots first); the RMB bags' state (CGAskRmbBagBuyState), which only payment
// changes. The score shops' currencies that only their activities give (the gang war's bet score, the
// souls' essence) are kept here, pushed as the client reads them; the gang shop takes the member's
// contribution, which the gang (Gang.cs) keeps.
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // What the role bought of each limited Shop row, and of each limited YuanbaoShop row, by its
        // id: the limit's period and the count.
        public Dictionary<int, KeyValuePair<string, int>> ShopBought = new Dictionary<int, KeyValuePair<string, int>>();
        public Dictionary<int, KeyValuePair<string, int>> IngotBought = new Dictionary<int, KeyValuePair<string, int>>();
        // The RMB bags paid for: bit i for the i-th RmbBag id in their order (RmbBagManager reads it so).
        public int RmbBagsBought;
        // The cells the role sold, the oldest first, ShopManager.BuyBackItemCount at most.
        public List<BagItem> BuyBack = new List<BagItem>();
        // The score shops' currencies by their VirtualType (BETINTEGRAL, SOULESSENCE).
        public Dictionary<VirtualType, int> Scores = new Dictionary<VirtualType, int>();
    }

    public class Shops : Area
    {
        // Dictionary texts of the refusals, those the client shows for the same faults.
        const int BagFull = 9732;
        const int OverLimit = 9736;
        const int CannotSell = 9715;
        const int IngotShort = 9553;
        const int GoldShort = 9556;
        const int ItemShort = 9735;
        const int VipShort = NetModuleError.VIP_REWARD_LEVEL_ERROR;
        const int IngotsOnlyShort = 7504;
        const int BothIngotsShort = 7505;
        // The config's items of ingots and bound ingots; a YuanbaoShop row's moneyType 1 takes bound ingots first.
        public const int Ingots = 100002, BoundIngots = 100003;
        const int BoundFirst = 1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskShopItem m:
                    session.Send(Limits(session.Role));
                    session.Send(BuyBackList(session.Role));
                    return true;
                case CGBuyItem m:
                    GCRetBuyItem buy = new GCRetBuyItem();
                    buy.RetCode = Buy(session, Config.GetShop(m.BuyItem.ShopIndex), m.BuyItem.ItemCount);
                    session.Send(buy);
                    if (buy.RetCode == 0)
                        session.Send(Limits(session.Role));
                    return true;
                case CGSaleItem m:
                    GCSaleItemRet sale = new GCSaleItemRet();
                    sale.RetCode = Sell(session, Bag.Find(session.Role, m.ItemId));
                    session.Send(sale);
                    if (sale.RetCode == 0)
                        session.Send(BuyBackList(session.Role));
                    return true;
                case CGAskIngotShopItem m:
                    session.Send(IngotLimits(session.Role));
                    return true;
                case CGBuyIngotShopItem m:
                    YuanbaoShop row = Config.GetYuanbaoShop(m.BuyItem.ShopIndex);
                    GCBuyIngotShopItemRet ingot = new GCBuyIngotShopItemRet();
                    ingot.RetCode = BuyIngot(session, row, m.BuyItem.ItemCount);
                    if (ingot.RetCode == 0)
                        ingot.ItemId = row.saleItem;
                    session.Send(ingot);
                    if (ingot.RetCode == 0)
                        session.Send(IngotLimits(session.Role));
                    return true;
                case CGAskRmbBagBuyState m:
                    GCAskRmbBagBuyStateRet state = new GCAskRmbBagBuyStateRet();
                    state.State = session.Role.RmbBagsBought;
                    session.Send(state);
                    return true;
                case CGBuySaleItem m:
                    GCRetBuySaleItem back = new GCRetBuySaleItem();
                    back.RetCode = BuyBack(session, m.Index);
                    session.Send(back);
                    if (back.RetCode == 0)
                        session.Send(BuyBackList(session.Role));
                    return true;
            }
            return false;
        }

        /// <summary>How much of the money or item the role has: COIN, INGOT and BINDINGOT are money, the rest bag items.</summary>
        public static int Have(Role role, int itemId)
        {
            Item row = Config.GetItem(itemId);
            if (row == null)
                return 0;
            int score;
            if (row.type == (int)ItemType.VIRTUAL && row.subType == (int)VirtualType.GANGCONTRI)
                return role.Guild != null ? role.Guild.Of(role).Contribution : 0;
            if (row.type == (int)ItemType.VIRTUAL && ScoreFlags.ContainsKey((VirtualType)row.subType))
                return role.Scores.TryGetValue((VirtualType)row.subType, out score) ? score : 0;
            if (row.type == (int)ItemType.VIRTUAL)
                return Bag.Money(role, (VirtualType)row.subType);
            return Bag.Count(role, itemId);
        }

        /// <summary>0 when the role has count of the item or money and its preferred one together, else the refusal's code.</summary>
        public static int Lacks(Role role, int itemId, int preferId, int count)
        {
            if (Have(role, itemId) + (preferId > 0 ? Have(role, preferId) : 0) >= count)
                return 0;
            Item row = Config.GetItem(itemId);
            if (row == null || row.type != (int)ItemType.VIRTUAL)
                return ItemShort;
            return row.subType == (int)VirtualType.COIN ? GoldShort : IngotShort;
        }

        /// <summary>
        /// Takes count of the item or money, from the preferred one first (bound ingots before
        /// ingots, as the client pools them); 0, else the refusal's code and nothing taken.
        /// </summary>
        public int Pay(Session session, int itemId, int preferId, int count)
        {
            int code = Lacks(session.Role, itemId, preferId, count);
            if (code != 0)
                return code;
            int preferred = preferId > 0 ? Math.Min(Have(session.Role, preferId), count) : 0;
            Take(session, preferId, preferred);
            Take(session, itemId, count - preferred);
            return 0;
        }

        void Take(Session session, int itemId, int count)
        {
            if (count <= 0)
                return;
            Item row = Config.GetItem(itemId);
            if (row.type == (int)ItemType.VIRTUAL && row.subType == (int)VirtualType.GANGCONTRI)
            {
                Gang.Member member = session.Role.Guild.Of(session.Role);
                member.Contribution -= count;
                session.Send(new GCRefreshGangContribution { Contribution = member.Contribution, MaxContribution = member.TotalContribution });
            }
            else if (row.type == (int)ItemType.VIRTUAL && ScoreFlags.ContainsKey((VirtualType)row.subType))
                SetScore(session, (VirtualType)row.subType, Have(session.Role, itemId) - count);
            else if (row.type == (int)ItemType.VIRTUAL)
                Server.Area<Bag>().TakeMoney(session, (VirtualType)row.subType, count);
            else
                Server.Area<Bag>().TakeItem(session, itemId, count);
        }

        // The score shops' currencies and the attributes the client reads them by.
        static readonly Dictionary<VirtualType, AttributeDef.AttrCurFlag> ScoreFlags = new Dictionary<VirtualType, AttributeDef.AttrCurFlag>
        {
            { VirtualType.BETINTEGRAL, AttributeDef.AttrCurFlag.CURBETINTEGRAL },
            { VirtualType.SOULESSENCE, AttributeDef.AttrCurFlag.CURSOULESSENCE },
        };

        /// <summary>Sets a score shop's currency (what its activity gave) and pushes it.</summary>
        public void SetScore(Session session, VirtualType type, int value)
        {
            session.Role.Scores[type] = value;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)ScoreFlags[type], value));
            session.Send(cur);
        }

        // The period a limited row's count runs in (LimitBuyType 1 for ever, 2 a month, 3 a week, 4 a day).
        static string Period(int limitType)
        {
            DateTime today = DateTime.Today;
            switch (limitType)
            {
                case 2: return today.ToString("yyyy-MM");
                case 3: return today.AddDays(-(((int)today.DayOfWeek + 6) % 7)).ToString("yyyy-MM-dd");
                case 4: return today.ToString("yyyy-MM-dd");
            }
            return string.Empty;
        }

        static bool Limited(Shop row)
        {
            return row.limitCount[0] > 0 && row.limitCount[0] < 5;
        }

        // What was bought of a limited row (limitCount: its LimitBuyType and cap) in its period.
        static int Bought(Dictionary<int, KeyValuePair<string, int>> bought, int id, int[] limitCount)
        {
            KeyValuePair<string, int> got;
            return bought.TryGetValue(id, out got) && got.Key == Period(limitCount[0]) ? got.Value : 0;
        }

        static void AddBought(Dictionary<int, KeyValuePair<string, int>> bought, int id, int[] limitCount, int count)
        {
            bought[id] = new KeyValuePair<string, int>(Period(limitCount[0]), Bought(bought, id, limitCount) + count);
        }

        // What the role may still buy of a limited row in its period.
        static int Left(Role role, Shop row)
        {
            return row.limitCount[1] - Bought(role.ShopBought, row.id, row.limitCount);
        }

        // What is left of each limited row; a row limited for ever and bought out is left out (the client drops it).
        static GCRetShopItem Limits(Role role)
        {
            GCRetShopItem ret = new GCRetShopItem();
            foreach (Shop row in Shop.m_dicValues.Values)
            {
                if (!row.isVaild || !Limited(row))
                    continue;
                int left = Left(role, row);
                if (left <= 0 && row.limitCount[0] == (int)LimitBuyType.FirstLimit)
                    continue;
                Msg_BuyItem item = new Msg_BuyItem();
                item.ShopIndex = row.id;
                item.ItemCount = left;
                ret.AddLimitItem(item);
            }
            return ret;
        }

        /// <summary>Buys count of a Shop row's item for its price (and its exchange item); 0, else the refusal's code.</summary>
        public int Buy(Session session, Shop row, int count)
        {
            Role role = session.Role;
            if (row == null || !row.isVaild || count <= 0)
                return OverLimit;
            if (row.levelLimit[0] >= 0 && (role.Level < row.levelLimit[0] || role.Level > row.levelLimit[1]))
                return NetModuleError.PLAYER_LEVEL_ERROR;
            if (Limited(row) && count > Left(role, row))
                return OverLimit;
            int cost = row.salePrice * count, exchange = row.exchangeCount * count;
            int code = Lacks(role, row.moneyType, row.moneyPrefer, cost);
            if (code == 0 && row.exchangeItemId > 0)
                code = Lacks(role, row.exchangeItemId, row.exchangeItemPrefer, exchange);
            if (code != 0)
                return code;
            if (!Server.Area<Bag>().GiveItem(session, row.saleItem[role.CareerId - 1], count))
                return BagFull;
            Pay(session, row.moneyType, row.moneyPrefer, cost);
            if (row.exchangeItemId > 0)
                Pay(session, row.exchangeItemId, row.exchangeItemPrefer, exchange);
            if (Limited(row))
                AddBought(role.ShopBought, row.id, row.limitCount, count);
            return 0;
        }

        // What was bought of each limited mall row; one limited for ever and bought out is left out (the client drops it).
        static GCAskIngotShopItemRet IngotLimits(Role role)
        {
            GCAskIngotShopItemRet ret = new GCAskIngotShopItemRet();
            foreach (YuanbaoShop row in YuanbaoShop.m_dicValues.Values)
            {
                if (row.status <= 0 || row.limitCount[0] <= 0)
                    continue;
                int bought = Bought(role.IngotBought, row.id, row.limitCount);
                if (bought >= row.limitCount[1] && row.limitCount[0] == (int)LimitBuyType.FirstLimit)
                    continue;
                Msg_IngotShopItem item = new Msg_IngotShopItem();
                item.ShopIndex = row.id;
                item.ItemCount = bought;
                ret.AddLimitItem(item);
            }
            ret.ServerTickCount = Now();
            return ret;
        }

        // The client's clock for the mall's times: ms since 1970 of the local time.
        static long Now()
        {
            return (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerMillisecond;
        }

        // Whether now lies in the window from on to off (texts as the client parses them; none set: always).
        static bool Within(string on, string off)
        {
            DateTime now = DateTime.Now, at;
            if (DateTime.TryParse(on, out at) && now < at)
                return false;
            return !DateTime.TryParse(off, out at) || now <= at;
        }

        /// <summary>A mall row's price now, as IngotShopManager.GetItemCurrentPrice gives it: the discount in its window, else the new price, else the old.</summary>
        public static int IngotPrice(YuanbaoShop row)
        {
            DateTime on, off;
            if (DateTime.TryParse(row.discountOn, out on) && DateTime.TryParse(row.discountOff, out off) && DateTime.Now > on && DateTime.Now < off)
                return row.discountPrice;
            return row.newPrice > 0 ? row.newPrice : row.oldPrice;
        }

        /// <summary>Buys count of a mall row's item for ingots (moneyType 1: bound ingots first); 0, else the refusal's code.</summary>
        public int BuyIngot(Session session, YuanbaoShop row, int count)
        {
            Role role = session.Role;
            if (row == null || row.status <= 0 || count <= 0 || !Within(row.saleOn, row.saleOff))
                return OverLimit;
            if (row.vipNeed[0] > role.VipLevel)
                return VipShort;
            if (row.limitCount[0] > 0 && Bought(role.IngotBought, row.id, row.limitCount) + count > row.limitCount[1])
                return OverLimit;
            int prefer = row.moneyType == BoundFirst ? BoundIngots : 0;
            int cost = IngotPrice(row) * count;
            if (Lacks(role, Ingots, prefer, cost) != 0)
                return prefer > 0 ? BothIngotsShort : IngotsOnlyShort;
            if (!Server.Area<Bag>().GiveItem(session, row.saleItem, count))
                return BagFull;
            Pay(session, Ingots, prefer, cost);
            if (row.limitCount[0] > 0)
                AddBought(role.IngotBought, row.id, row.limitCount, count);
            return 0;
        }

        // Sells a whole bag cell for its Item row's price (soldItemCount of soldItem each); the cell goes to the buy-back list.
        int Sell(Session session, BagItem cell)
        {
            Item row = cell == null ? null : Config.GetItem(cell.TemplateId);
            if (row == null || row.soldItem <= 0 || Config.GetItem(row.soldItem) == null)
                return CannotSell;
            BagItem sold = new BagItem { ItemId = cell.ItemId, TemplateId = cell.TemplateId, Count = cell.Count, Bound = cell.Bound };
            Server.Area<Bag>().TakeItem(session, cell.ItemId, cell.Count);
            Give(session, row.soldItem, row.soldItemCount * sold.Count);
            List<BagItem> back = session.Role.BuyBack;
            back.Add(sold);
            if (back.Count > ShopManager.BuyBackItemCount)
                back.RemoveAt(0);
            return 0;
        }

        void Give(Session session, int itemId, int count)
        {
            Item row = Config.GetItem(itemId);
            if (row.type == (int)ItemType.VIRTUAL)
                Server.Area<Bag>().GiveMoney(session, (VirtualType)row.subType, count);
            else
                Server.Area<Bag>().GiveItem(session, itemId, count);
        }

        // Buys back the sold cell at this index of the list for what it was sold for.
        int BuyBack(Session session, int index)
        {
            List<BagItem> back = session.Role.BuyBack;
            if (index < 0 || index >= back.Count)
                return CannotSell;
            BagItem cell = back[index];
            Item row = Config.GetItem(cell.TemplateId);
            int code = Lacks(session.Role, row.soldItem, 0, row.soldItemCount * cell.Count);
            if (code != 0)
                return code;
            if (!Server.Area<Bag>().GiveItem(session, cell.TemplateId, cell.Count))
                return BagFull;
            Pay(session, row.soldItem, 0, row.soldItemCount * cell.Count);
            back.RemoveAt(index);
            return 0;
        }

        static GCRetBuySaleItemShop BuyBackList(Role role)
        {
            GCRetBuySaleItemShop ret = new GCRetBuySaleItemShop();
            foreach (BagItem cell in role.BuyBack)
            {
                Msg_BuyItem item = new Msg_BuyItem();
                item.ShopIndex = cell.TemplateId;
                item.ItemCount = cell.Count;
                ret.AddBuyItem(item);
            }
            return ret;
        }
    }
}
