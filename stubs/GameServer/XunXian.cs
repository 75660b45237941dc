// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's treasure hunt (XunXian). The role stands at a place of the XunXian table (1 at first);
// a hunt there costs its cost (an item or money: [id, count]), finds a treasure of its normalDropId
// by normalDropWeight, pushed into the treasure bag (Msg_TreasureData), and moves the role to the
// place posWeight draws (its entries the weights of places 1 to 7); the one-key hunt is the same hunt,
// refused once the treasure bag is full; the advance moves the role on to the next place for ingots at
// a supreme VIP level; the bag and the worn treasures are listed on request. A treasure is worn (CGEquipTreasure) in the first slot whose TreasureSlot
// level the role has reached, none of its treasureType worn already, and taken off into the bag.
// A treasure swallows others of the bag that are not locked: their exp and treasureExp are added to
// its exp, which takes it along treasureNextLevel while it reaches its treasureExpLimit (the last
// level's limit caps it); the bag (and the worn list) is sent again. The one-key swallow picks the
// treasure and those it swallows from the bag by the client's own one-key choice (OneKeyChoice).
// A treasure is locked or unlocked (its State); one in the bag is decomposed into its decomposeCount
// of xianyuan, which buys the treasure a XianYuan shop row (Shop, shopType LING_BAO or YI_BAO) names
// for the role's career at its salePrice.
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int XunXianPos = 1;
        public List<Msg_TreasureData> Treasures = new List<Msg_TreasureData>();   // the treasure bag
        public List<Msg_TreasureData> WornTreasures = new List<Msg_TreasureData>();
        public int XianYuan;
    }

    public class TreasureHunt : Area
    {
        // A kind worn already, no slot open (Dictionary); the worn slots the client keeps (1-12).
        const int KindWorn = 307038, NoSlot = 307039, LastSlot = 12;
        // A worn treasure is not decomposed, one with no decomposeCount neither (Dictionary).
        const int WornNotDecomposed = 307032, NotDecomposed = 307035;
        // At its exp limit; nothing to swallow (Dictionary).
        const int ExpFull = 307013, NothingSwallowed = 307014;
        // Too little xianyuan for an exchange (Dictionary: not enough).
        const int XianYuanShort = 300644;
        // The one-key hunt stops at a full treasure bag (onekey_xunxian's constant7[1] treasures); the
        // advance wants a supreme VIP level and ingots, and a place beyond (Dictionary).
        const int BagFull = 307025, VipShort = 307030, IngotShort = 300608, LastPlace = 307031;
        readonly Random m_random = new Random();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskXunXianPos m:
                    GCAskXunXianPosRet pos = new GCAskXunXianPosRet();
                    pos.XunXianPos = role.XunXianPos;
                    session.Send(pos);
                    return true;
                case CGAskBagTreasure m:
                    GCAskBagTreasureRet bag = new GCAskBagTreasureRet();
                    bag.BagData = new Msg_BagTreasure();
                    foreach (Msg_TreasureData treasure in role.Treasures)
                        bag.BagData.AddItems(treasure);
                    session.Send(bag);
                    return true;
                case CGAskBodyTreasure m:
                    GCAskBodyTreasureRet body = new GCAskBodyTreasureRet();
                    body.BodyData = new Msg_BodyTreasure();
                    foreach (Msg_TreasureData treasure in role.WornTreasures)
                        body.BodyData.AddItems(treasure);
                    session.Send(body);
                    return true;
                case CGEquipTreasure m:
                    session.Send(Equip(role, m.TreasureGuid));
                    return true;
                case CGTakeOffTreasure m:
                    GCTakeOffTreasure off = new GCTakeOffTreasure();
                    Msg_TreasureData worn = role.WornTreasures.Find(t => t.ItemId == m.TreasureGuid);
                    off.RetCode = worn != null ? 0 : NoSlot;
                    off.TreasureGuid = m.TreasureGuid;
                    if (worn != null)
                    {
                        role.WornTreasures.Remove(worn);
                        worn.SetPos(0);
                        role.Treasures.Add(worn);
                    }
                    session.Send(off);
                    return true;
                case CGLockTreasure m:
                    GCLockTreasureRet locked = new GCLockTreasureRet();
                    Msg_TreasureData target = role.Treasures.Find(t => t.ItemId == m.TreasureGuid) ?? role.WornTreasures.Find(t => t.ItemId == m.TreasureGuid);
                    locked.RetCode = target != null ? 0 : NoSlot;
                    if (target != null)
                        target.SetState(m.Lock);
                    session.Send(locked);
                    return true;
                case CGLevelUpTreasure m:
                    GCLevelUpTreasureRet up = Swallow(role, m);
                    Swallowed(session, up.RetCode);
                    session.Send(up);
                    return true;
                case CGOnKeyLevelUpTreasure m:
                    GCOnKeyLevelUpTreasureRet oneKey = new GCOnKeyLevelUpTreasureRet();
                    CGLevelUpTreasure choice = OneKeyChoice(role);
                    oneKey.RetCode = choice == null ? NothingSwallowed : Swallow(role, choice).RetCode;
                    Swallowed(session, oneKey.RetCode);
                    session.Send(oneKey);
                    return true;
                case CGDecomposTreasure m:
                    session.Send(Decompose(session, m.TreasureGuid));
                    return true;
                case CGExchangeTreasure m:
                    session.Send(Exchange(session, Config.GetShop(m.ShopId)));
                    return true;
                case CGAskXunXian m:
                    GCAskXunXianRet hunt = new GCAskXunXianRet();
                    hunt.RetCode = Hunt(session, out int treasureId);
                    hunt.TreasureId = treasureId;
                    hunt.XunXianPos = role.XunXianPos;
                    session.Send(hunt);
                    return true;
                case CGAskOneKeyXunXian m:
                    GCAskOneKeyXunXianRet oneKeyHunt = new GCAskOneKeyXunXianRet();
                    Constant oneKeyRow = Config.GetConstant("onekey_xunxian");
                    int foundId = 0;
                    oneKeyHunt.RetCode = oneKeyRow != null && role.Treasures.Count >= oneKeyRow.constant7[1] ? BagFull : Hunt(session, out foundId);
                    oneKeyHunt.TreasureId = foundId;
                    oneKeyHunt.XunXianPos = role.XunXianPos;
                    session.Send(oneKeyHunt);
                    return true;
                case CGAskAdvanceXunXian m:
                    GCAskAdvanceXunXianRet advance = new GCAskAdvanceXunXianRet();
                    advance.RetCode = Advance(session);
                    advance.XunXianPos = role.XunXianPos;
                    session.Send(advance);
                    return true;
            }
            return false;
        }

        static GCEquipTreasure Equip(Role role, long guid)
        {
            GCEquipTreasure ret = new GCEquipTreasure();
            ret.TreasureGuid = guid;
            Msg_TreasureData treasure = role.Treasures.Find(t => t.ItemId == guid);
            Treasure row = treasure != null ? Config.GetTreasure(treasure.TemplateId) : null;
            if (row == null || row.canEquip == 0)
            {
                ret.RetCode = NoSlot;
                return ret;
            }
            if (role.WornTreasures.Exists(t => Config.GetTreasure(t.TemplateId).treasureType == row.treasureType))
            {
                ret.RetCode = KindWorn;
                return ret;
            }
            for (int pos = 1; pos <= LastSlot; pos++)
            {
                TreasureSlot slot = Config.GetTreasureSlot(pos);
                if (slot != null && slot.level <= role.Level && !role.WornTreasures.Exists(t => t.Pos == pos))
                {
                    role.Treasures.Remove(treasure);
                    treasure.SetPos(pos);
                    role.WornTreasures.Add(treasure);
                    ret.RetCode = 0;
                    ret.Pos = pos;
                    return ret;
                }
            }
            ret.RetCode = NoSlot;
            return ret;
        }

        static GCLevelUpTreasureRet Swallow(Role role, CGLevelUpTreasure m)
        {
            GCLevelUpTreasureRet ret = new GCLevelUpTreasureRet();
            ret.NewGuid = m.TargetGuid;
            Msg_TreasureData target = role.Treasures.Find(t => t.ItemId == m.TargetGuid) ?? role.WornTreasures.Find(t => t.ItemId == m.TargetGuid);
            Treasure row = target != null ? Config.GetTreasure(target.TemplateId) : null;
            List<Msg_TreasureData> eaten = role.Treasures.FindAll(t => t != target && t.State != 1 && m.treasureGuidList.Contains(t.ItemId));
            ret.RetCode = row == null || target.Exp >= row.treasureExpLimit ? ExpFull : eaten.Count == 0 ? NothingSwallowed : 0;
            if (ret.RetCode != 0)
                return ret;
            int exp = 0;
            foreach (Msg_TreasureData treasure in eaten)
            {
                exp += treasure.Exp + Config.GetTreasure(treasure.TemplateId).treasureExp;
                role.Treasures.Remove(treasure);
            }
            ret.ExpAdded = exp;
            exp += target.Exp;
            Treasure next;
            while ((next = Config.GetTreasure(row.treasureNextLevel)) != null && exp >= row.treasureExpLimit)
            {
                row = next;
                ret.NewLevel = row.treasureLevel;
            }
            target.SetTemplateId(row.id);
            target.SetExp(next == null ? Math.Min(exp, row.treasureExpLimit) : exp);
            return ret;
        }

        // After a swallow the bag (and the worn list) is sent again.
        void Swallowed(Session session, int retCode)
        {
            if (retCode != 0)
                return;
            Answer(session, new CGAskBagTreasure());
            Answer(session, new CGAskBodyTreasure());
        }

        /// <summary>
        /// The one-key swallow's choice, as the client's XunXianManager.OneKeySwallow makes it from the
        /// unlocked white, blue and purple treasures of the bag, best first (quality, exp, template id):
        /// with at most one white or blue and more than one purple the best of all swallows the rest;
        /// with more than one white or blue the best of those swallows the other whites and blues;
        /// else none (null).
        /// </summary>
        static CGLevelUpTreasure OneKeyChoice(Role role)
        {
            List<Msg_TreasureData> pool = role.Treasures.FindAll(t => t.State != 1 && Quality(t) >= (int)QualityType.White && Quality(t) <= (int)QualityType.Purple);
            pool.Sort((a, b) => Quality(a) != Quality(b) ? Quality(b) - Quality(a) : a.Exp != b.Exp ? b.Exp - a.Exp : b.TemplateId - a.TemplateId);
            int whiteBlue = pool.FindAll(t => Quality(t) != (int)QualityType.Purple).Count;
            if (whiteBlue > 1)
                pool.RemoveAll(t => Quality(t) == (int)QualityType.Purple);
            else if (pool.Count - whiteBlue <= 1)
                return null;
            CGLevelUpTreasure choice = new CGLevelUpTreasure();
            choice.SetTargetGuid(pool[0].ItemId);
            for (int i = 1; i < pool.Count; i++)
                choice.AddTreasureGuid(pool[i].ItemId);
            return choice;
        }

        static int Quality(Msg_TreasureData treasure)
        {
            Treasure row = Config.GetTreasure(treasure.TemplateId);
            return row != null ? row.treasureQuality : 0;
        }

        GCDecomposTreasureRet Decompose(Session session, long guid)
        {
            Role role = session.Role;
            GCDecomposTreasureRet ret = new GCDecomposTreasureRet();
            ret.TreasureGuid = guid;
            Msg_TreasureData treasure = role.Treasures.Find(t => t.ItemId == guid);
            Treasure row = treasure != null ? Config.GetTreasure(treasure.TemplateId) : null;
            ret.RetCode = treasure == null ? WornNotDecomposed : row == null || row.decomposeCount <= 0 ? NotDecomposed : 0;
            if (ret.RetCode != 0)
                return ret;
            role.Treasures.Remove(treasure);
            ret.DecomposCount = row.decomposeCount;
            SetXianYuan(session, role.XianYuan + row.decomposeCount);
            return ret;
        }

        GCExchangeTreasureRet Exchange(Session session, Shop row)
        {
            Role role = session.Role;
            GCExchangeTreasureRet ret = new GCExchangeTreasureRet();
            bool shop = row != null && (row.shopType == (int)ShopDef.ShopType.LING_BAO || row.shopType == (int)ShopDef.ShopType.YI_BAO);
            Treasure treasure = shop ? Config.GetTreasure(row.saleItem[role.CareerId - 1]) : null;
            if (treasure == null || row.salePrice > role.XianYuan)
            {
                // The shop's cell offers no exchange it can't pay (XianYuanShopCell).
                ret.RetCode = XianYuanShort;
                return ret;
            }
            SetXianYuan(session, role.XianYuan - row.salePrice);
            Msg_TreasureData bought = new Msg_TreasureData();
            bought.SetItemId(Server.Area<Bag>().NewItemId());
            bought.SetTemplateId(treasure.id);
            bought.SetState(0);
            bought.SetExp(0);
            bought.SetPos(0);
            bought.SetByXunXian(0);
            role.Treasures.Add(bought);
            session.Send(bought);
            ret.RetCode = 0;
            ret.XianYuanCost = row.salePrice;
            return ret;
        }

        static void SetXianYuan(Session session, int value)
        {
            session.Role.XianYuan = value;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)AttributeDef.AttrCurFlag.CURXIANYUAN, value));
            session.Send(cur);
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.Xianyuan = role.XianYuan;
        }

        int Hunt(Session session, out int treasureId)
        {
            Role role = session.Role;
            global::XunXian place = Config.GetXunXian(role.XunXianPos);
            treasureId = 0;
            if (place == null)
                return Bag.GoldShort;
            Bag bag = Server.Area<Bag>();
            Item cost = Config.GetItem(place.cost[0]);
            bool paid = cost != null && cost.type == (int)ItemType.VIRTUAL
                ? bag.TakeMoney(session, (VirtualType)cost.subType, place.cost[1])
                : bag.TakeItem(session, place.cost[0], place.cost[1]);
            if (!paid)
                return Bag.GoldShort;
            Msg_TreasureData found = new Msg_TreasureData();
            found.SetItemId(bag.NewItemId());
            found.SetTemplateId(place.normalDropId[Draw(place.normalDropWeight)]);
            found.SetState(0);
            found.SetExp(0);
            found.SetPos(0);
            found.SetByXunXian(1);
            role.Treasures.Add(found);
            session.Send(found);
            treasureId = found.TemplateId;
            role.XunXianPos = Draw(place.posWeight) + 1;
            return 0;
        }

        // The advance (VIP "supreme" level constant7[3], i.e. VIP 10 + it, and constant7[0] ingots) moves the
        // role on to the next place without a hunt; at the last place it stays.
        int Advance(Session session)
        {
            Role role = session.Role;
            Constant row = Config.GetConstant("advance_xunxian");
            if (row == null || role.VipLevel < 10 + row.constant7[3])
                return VipShort;
            if (Config.GetXunXian(role.XunXianPos + 1) == null)
                return LastPlace;
            if (!Server.Area<Missions>().TakeIngots(session, row.constant7[0]))
                return IngotShort;
            role.XunXianPos++;
            return 0;
        }

        /// <summary>An index of the weights, drawn by their share of their sum.</summary>
        int Draw(int[] weights)
        {
            int sum = 0;
            foreach (int weight in weights)
                sum += weight;
            int roll = m_random.Next(Math.Max(sum, 1));
            for (int i = 0; i < weights.Length; i++)
            {
                roll -= weights[i];
                if (roll < 0)
                    return i;
            }
            return 0;
        }
    }
}
