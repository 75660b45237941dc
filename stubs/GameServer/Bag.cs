// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's bag, the equipment it wears and its money. It answers the bag's requests from the role's
// items (ask the bag and the body, dress and take off equipment, use an item, open more cells, the
// rename card; the warehouse: ask it, move items in and out, open more cells; composing items by
// ItemSynthesis), carries out "@@giveitem ID COUNT" and "@@money N" (gold coins: VirtualType COIN, item
// 100001), and offers the other areas (equipment, shops, rewards, mail, drops) their public methods
// to give and take items and money with the pushes the client reads (Msg_ItemData,
// GCUpdatePlayerCurInfo).
using System;
using System.Collections.Generic;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    /// <summary>One cell of a role's bag.</summary>
    public class BagItem
    {
        public long ItemId;
        public int TemplateId;
        public int Count;
        public bool Bound;
        // Equipment only. A random attribute is its type, cal, value and quality.
        public int StrengthLevel, StrengthExp, StarLevel, Lucky, WashTimes;
        public List<int[]> RandAttrs = new List<int[]>();
    }

    public partial class Role
    {
        public List<BagItem> Bag = new List<BagItem>();
        public int BagNum = -1;        // the open cells; GameConfig player.bag.defaultnum until set
        public int Gold;               // gold coins (COIN), the money "@@money" gives
        public int BankMoney;          // ingots (INGOT): bought with real money, only payment gives them
        public int BindBankMoney;      // bound ingots (BINDINGOT)
        public int EquipEssence;       // equipment essence (EQUIPESSENCE), what resolving gives
        public int SkillPoint;         // 真气 (SKILLPOINT), what the arena pays
        // The equipment worn, by its Item subType (the body slot the client fills).
        public Dictionary<int, BagItem> Worn = new Dictionary<int, BagItem>();
        // The warehouse's items and open cells (GameConfig player.bank.defaultnum until set).
        public List<BagItem> Store = new List<BagItem>();
        public int StoreNum = -1;
        public bool Renamed;           // renamed, its reply not yet sent (until it enters its place again)
    }

    public class Bag : Area
    {
        // The Dictionary texts the client shows for a refused request's retCode.
        public const int BagFull = 9732;
        public const int GoldShort = 9556;
        public const int LevelShort = 4030;
        const int StoreFull = 9592;
        const int StoreGoldShort = 9553;
        const int NameRefused = 100211;
        const int MaterialShort = 300644;
        const int RenameCard = (int)UseableType.ROLENAME;

        long m_nextItemId = 1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskBag m:
                    Msg_BagData data = new Msg_BagData();
                    foreach (BagItem item in session.Role.Bag)
                        data.AddItems(ItemData(item));
                    GCAskBagRet bag = new GCAskBagRet();
                    bag.BagData = data;
                    session.Send(bag);
                    return true;
                case CGAskBody m:
                    GCAskBodyRet body = new GCAskBodyRet();
                    body.BodyData = new Msg_BodyData();
                    foreach (BagItem item in session.Role.Worn.Values)
                        body.BodyData.AddItems(EquipData(item, true));
                    session.Send(body);
                    return true;
                case CGDressEquip m:
                    Reply(session, Dress(session.Role, m.ItemId));
                    EquipWorks.CountGear(session);
                    return true;
                case CGTakeOffEquip m:
                    Reply(session, TakeOff(session.Role, m.ItemId));
                    EquipWorks.CountGear(session);
                    return true;
                case CGUseItem m:
                    Use(session, m.ItemId, m.Count);
                    return true;
                case CGExpandBag m:
                    GCExpandBagRet expand = new GCExpandBagRet();
                    expand.RetCode = Expand(session, m.OpenBag);
                    expand.BagNum = BagNum(session.Role);
                    session.Send(expand);
                    return true;
                case CGAskStoreData m:
                    GCAskStoreDataRet store = new GCAskStoreDataRet();
                    store.RetCode = 0;
                    foreach (BagItem item in session.Role.Store)
                        store.AddStoreList(StoreItem(item));
                    session.Send(store);
                    return true;
                case CGMoveToStore m:
                    GCMoveToStoreRet toStore = new GCMoveToStoreRet();
                    toStore.RetCode = Move(session, session.Role.Bag, session.Role.Store, StoreNum(session.Role), m.Guid, StoreFull);
                    session.Send(toStore);
                    return true;
                case CGMoveToBag m:
                    GCMoveToBagRet toBag = new GCMoveToBagRet();
                    toBag.RetCode = Move(session, session.Role.Store, session.Role.Bag, BagNum(session.Role), m.Guid, BagFull);
                    session.Send(toBag);
                    return true;
                case CGExpandStore m:
                    GCExpandStoreRet expandStore = new GCExpandStoreRet();
                    expandStore.RetCode = ExpandStore(session);
                    expandStore.BagNum = StoreNum(session.Role);
                    session.Send(expandStore);
                    return true;
                case CGComposeItem m:
                    GCComposeItemRet compose = new GCComposeItemRet();
                    compose.RetCode = Compose(session, m.ItemId, m.IsAll != 0);
                    session.Send(compose);
                    return true;
                case CGChangeRoleName m:
                    GCChangeRoleNameRet rename = new GCChangeRoleNameRet();
                    rename.RetCode = Rename(session, m.RoleName);
                    if (rename.RetCode != 0)
                        session.Send(rename);
                    else
                    {
                        GCAskPlayerBaseInfoRet info = new GCAskPlayerBaseInfoRet();
                        info.RetCode = 0;
                        info.BaseInfo = Server.BaseInfo(session.Role);
                        session.Send(info);
                        // The head's name label and the name board read the name when a scene is
                        // entered: the role enters its place again. The load clears the tips, so the
                        // reply (the client's tip) waits until it has entered (EnterScene).
                        Role role = session.Role;
                        role.Renamed = true;
                        Server.Area<Scene>().MoveTo(session, Config.GetSceneBase(role.SceneId), role.Line, role.PosX, role.PosY, role.PosZ);
                    }
                    return true;
            }
            return false;
        }

        /// <summary>Sends the reply, if the request had one: one naming no item of the role has none.</summary>
        public static void Reply(Session session, PacketDistributed reply)
        {
            if (reply != null)
                session.Send(reply);
        }

        /// <summary>
        /// Puts the bag's equipment on its slot (an item with the equip-bind rule binds), the one worn
        /// there back into its cell: GCExchangeItem, which the client applies to its lists itself.
        /// </summary>
        static GCExchangeItem Dress(Role role, long itemId)
        {
            GCExchangeItem ret = new GCExchangeItem();
            BagItem item = Find(role, itemId);
            Item row = item != null ? Config.GetItem(item.TemplateId) : null;
            if (row == null || row.type != (int)ItemType.EQUIP || (row.profession != 0 && row.profession != role.CareerId))
                return null;
            if (row.level > role.Level)
            {
                ret.RetCode = LevelShort;
                return ret;
            }
            BagItem old;
            int cell = role.Bag.IndexOf(item);
            if (role.Worn.TryGetValue(row.subType, out old))
                role.Bag[cell] = old;
            else
                role.Bag.RemoveAt(cell);
            if (row.bound == (int)ItemBindType.UseBind_Type)
                item.Bound = true;
            role.Worn[row.subType] = item;
            ret.RetCode = 0;
            ret.ItemIdBag = itemId;
            ret.ItemIdEquip = old != null ? old.ItemId : 0;
            return ret;
        }

        /// <summary>Moves worn equipment back into the bag (GCMoveItem); the bag's full tip when no cell is free.</summary>
        static GCMoveItem TakeOff(Role role, long itemId)
        {
            GCMoveItem ret = new GCMoveItem();
            ret.ItemId = itemId;
            foreach (KeyValuePair<int, BagItem> worn in role.Worn)
            {
                if (worn.Value.ItemId != itemId)
                    continue;
                if (role.Bag.Count >= BagNum(role))
                {
                    ret.RetCode = BagFull;
                    return ret;
                }
                role.Worn.Remove(worn.Key);
                role.Bag.Add(worn.Value);
                ret.RetCode = 0;
                ret.ItemDir = (int)ItemPosType.InBag_Type;
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Uses count of a bag item and applies its effect: a drug restores the hp (red) or mp (blue)
        /// of its SkillBuff's first parameter; a quest item is the missions' to use. GCUseItemRet carries the count the client takes from
        /// the cell and the item's cooling; a refusal the game's tip.
        /// </summary>
        void Use(Session session, long itemId, int count)
        {
            Role role = session.Role;
            GCUseItemRet ret = new GCUseItemRet();
            BagItem item = Find(role, itemId);
            Item row = item != null ? Config.GetItem(item.TemplateId) : null;
            SkillBuff buff = row != null ? Config.GetSkillBuff(row.useResult) : null;
            if (row != null && row.type == (int)ItemType.MISSION)
            {
                Server.Area<Missions>().UseItem(session, item);
                return;
            }
            if (row == null || row.type != (int)ItemType.DRUGS || buff == null || count <= 0 || count > item.Count)
                return;
            if (row.level > role.Level)
            {
                ret.RetCode = LevelShort;
                session.Send(ret);
                return;
            }
            int amount = buff.typePar1[0] * count;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            if (row.subType == (int)DrugsType.RED)
            {
                role.Hp = Math.Min(role.MaxHp, role.Hp + amount);
                cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURHP, role.Hp));
            }
            else
            {
                role.Mp = Math.Min(role.MaxMp, role.Mp + amount);
                cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURMP, role.Mp));
            }
            item.Count -= count;
            if (item.Count == 0)
                role.Bag.Remove(item);
            ret.RetCode = 0;
            ret.ItemId = itemId;
            ret.Count = count;
            if (row.cooling > 0)
            {
                GCUseItemCDVO cd = new GCUseItemCDVO();
                cd.ItemId = itemId;
                cd.ItemCD = row.cooling / 1000;
                ret.AddUseItemCDVO(cd);
            }
            session.Send(ret);
            session.Send(cur);
        }

        /// <summary>
        /// Opens the bag's cells up to cellId (1-based), paid in gold and then bound ingots at the
        /// price Constant bag_expand gives each block of five cells past the first ones.
        /// </summary>
        int Expand(Session session, int cellId)
        {
            Role role = session.Role;
            int open = BagNum(role), first = Config.GetGameConfig("player.bag.defaultnum").getIntValue();
            int[] prices = Config.GetConstant("bag_expand").constant7;
            if (cellId <= open || cellId > Config.GetGameConfig("player.bag.maxnum").getIntValue())
                return GoldShort;
            int cost = 0;
            for (int i = open; i < cellId; i++)
            {
                int block = (i - first) / 5;
                cost += block < prices.Length ? prices[block] / 5 : 0;
            }
            if (role.Gold + role.BindBankMoney < cost)
                return GoldShort;
            int gold = Math.Min(cost, role.Gold);
            TakeMoney(session, VirtualType.COIN, gold);
            TakeMoney(session, VirtualType.BINDINGOT, cost - gold);
            role.BagNum = cellId;
            return 0;
        }

        /// <summary>
        /// Moves a cell between the bag and the warehouse (an Item the warehouse takes, isInHouse) and
        /// pushes both sides: the cell gone from one (count 0), in the other.
        /// </summary>
        static int Move(Session session, List<BagItem> from, List<BagItem> to, int cells, long itemId, int full)
        {
            BagItem item = from.Find(i => i.ItemId == itemId);
            Item row = item != null ? Config.GetItem(item.TemplateId) : null;
            if (row == null || row.isInHouse == 0)
                return full;
            if (to.Count >= cells)
                return full;
            from.Remove(item);
            to.Add(item);
            bool toStore = to == session.Role.Store;
            int count = item.Count;
            item.Count = 0;
            session.Send(toStore ? (PacketDistributed)ItemData(item) : StoreItem(item));
            item.Count = count;
            session.Send(toStore ? (PacketDistributed)StoreItem(item) : ItemData(item));
            return 0;
        }

        /// <summary>Opens GameConfig player.bank.expand_num more warehouse cells for the price Constant store_expand gives this step.</summary>
        int ExpandStore(Session session)
        {
            Role role = session.Role;
            int step = Config.GetGameConfig("player.bank.expand_num").getIntValue();
            int index = (StoreNum(role) - Config.GetGameConfig("player.bank.defaultnum").getIntValue()) / step;
            int cost = Config.GetConstant("store_expand").constant7[index];
            if (StoreNum(role) + step > Config.GetGameConfig("player.bank.maxnum").getIntValue() || role.Gold + role.BindBankMoney < cost)
                return StoreGoldShort;
            int gold = Math.Min(cost, role.Gold);
            TakeMoney(session, VirtualType.COIN, gold);
            TakeMoney(session, VirtualType.BINDINGOT, cost - gold);
            role.StoreNum += step;
            return 0;
        }

        /// <summary>
        /// Composes the bag item's ItemSynthesis product (composeItem: item, count) from its
        /// materials (composeMaterialN: item, count; replaceMaterialN counted with it) and its cost
        /// in money, once or as many times as they last. A product that is a soul (its Item soulId)
        /// is summoned to the role's souls.
        /// </summary>
        int Compose(Session session, long itemId, bool all)
        {
            Role role = session.Role;
            BagItem item = Find(role, itemId);
            Item row = item != null ? Config.GetItem(item.TemplateId) : null;
            ItemSynthesis synthesis = row != null ? Config.GetItemSynthesis(row.composeId) : null;
            if (synthesis == null)
                return MaterialShort;
            int[][] materials = { synthesis.composeMaterial1, synthesis.composeMaterial2, synthesis.composeMaterial3 };
            int[] replaces = { synthesis.replaceMaterial1, synthesis.replaceMaterial2, synthesis.replaceMaterial3 };
            Item price = Config.GetItem(synthesis.cost[0]);
            int times = 0;
            while (times == 0 || all)
            {
                bool enough = price == null || synthesis.cost[1] <= 0 || Money(role, (VirtualType)price.subType) >= synthesis.cost[1];
                for (int i = 0; i < materials.Length; i++)
                    if (materials[i][0] != 0 && Count(role, materials[i][0]) + Count(role, replaces[i]) < materials[i][1])
                        enough = false;
                if (!enough)
                    break;
                for (int i = 0; i < materials.Length; i++)
                {
                    if (materials[i][0] == 0)
                        continue;
                    int own = Math.Min(materials[i][1], Count(role, materials[i][0]));
                    TakeItem(session, materials[i][0], own);
                    TakeItem(session, replaces[i], materials[i][1] - own);
                }
                if (price != null && synthesis.cost[1] > 0)
                    TakeMoney(session, (VirtualType)price.subType, synthesis.cost[1]);
                Item product = Config.GetItem(synthesis.composeItem[0]);
                if (product.soulId > 0)
                    Server.Area<Soul>().Summon(session, Config.GetSoulBase(product.soulId));
                else
                    GiveItem(session, synthesis.composeItem[0], Math.Max(1, synthesis.composeItem[1]));
                times++;
            }
            return times > 0 ? 0 : MaterialShort;
        }

        /// <summary>Renames the role for one rename card; a name a role in the game holds is refused.</summary>
        int Rename(Session session, string name)
        {
            if (string.IsNullOrEmpty(name) || Server.InGame.Exists(s => s.Role.Name == name))
                return NameRefused;
            foreach (BagItem item in session.Role.Bag)
            {
                Item row = Config.GetItem(item.TemplateId);
                if (row != null && row.type == (int)ItemType.USEABLE && row.subType == RenameCard)
                {
                    TakeItem(session, item.ItemId, 1);
                    session.Role.Name = name;
                    return 0;
                }
            }
            return NameRefused;
        }

        public override void EnterScene(Session session)
        {
            if (!session.Role.Renamed)
                return;
            session.Role.Renamed = false;
            GCChangeRoleNameRet rename = new GCChangeRoleNameRet();
            rename.RetCode = 0;
            session.Send(rename);
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.BagNum = BagNum(role);
            info.StoreNum = StoreNum(role);
            info.Gold = role.Gold;
            info.BankMoney = role.BankMoney;
            info.BindBankMoney = role.BindBankMoney;
            info.EquipEssence = role.EquipEssence;
            info.Skillpoint = role.SkillPoint;
        }

        public override bool Gm(Session session, string name, string[] args)
        {
            int id = 0, count = 0;
            switch (name)
            {
                case "giveitem":
                    if (args.Length == 2 && int.TryParse(args[0], out id) && int.TryParse(args[1], out count))
                        GiveItem(session, id, count);
                    return true;
                case "money":
                    if (args.Length == 1 && int.TryParse(args[0], out count) && count > 0)
                        GiveMoney(session, VirtualType.COIN, count);
                    return true;
            }
            return false;
        }

        /// <summary>The role's open bag cells.</summary>
        public static int BagNum(Role role)
        {
            if (role.BagNum < 0)
                role.BagNum = Config.GetGameConfig("player.bag.defaultnum").getIntValue();
            return role.BagNum;
        }

        /// <summary>A new item id, for an item the bag's cells do not hold (a gem inlaid from a stack).</summary>
        public long NewItemId()
        {
            return m_nextItemId++;
        }

        /// <summary>The role's open warehouse cells.</summary>
        public static int StoreNum(Role role)
        {
            if (role.StoreNum < 0)
                role.StoreNum = Config.GetGameConfig("player.bank.defaultnum").getIntValue();
            return role.StoreNum;
        }

        /// <summary>How many of the item the role's bag holds.</summary>
        public static int Count(Role role, int templateId)
        {
            int count = 0;
            foreach (BagItem item in role.Bag)
                if (item.TemplateId == templateId)
                    count += item.Count;
            return count;
        }

        /// <summary>The bag cell holding the item with this id, or null.</summary>
        public static BagItem Find(Role role, long itemId)
        {
            return role.Bag.Find(i => i.ItemId == itemId);
        }

        /// <summary>
        /// Puts count of the item in the bag (one stack a template, equipment one a cell; the Item
        /// row's maxOwnNum caps the count) and pushes the changed cells; false, and nothing given,
        /// when the config has no such bag item (virtual ones are money) or it does not fit.
        /// </summary>
        public bool GiveItem(Session session, int templateId, int count)
        {
            Role role = session.Role;
            Item row = Config.GetItem(templateId);
            if (row == null || row.type == (int)ItemType.VIRTUAL || count <= 0
                || (row.maxOwnNum > 0 && Count(role, templateId) + count > row.maxOwnNum))
                return false;
            bool bound = row.bound == (int)ItemBindType.PickupBind_Type;
            BagItem stack = row.type == (int)ItemType.EQUIP ? null : role.Bag.Find(i => i.TemplateId == templateId && i.Bound == bound);
            int cells = stack != null ? 0 : row.type == (int)ItemType.EQUIP ? count : 1;
            if (role.Bag.Count + cells > BagNum(role))
                return false;
            if (stack != null)
            {
                stack.Count += count;
                session.Send(ItemData(stack));
                return true;
            }
            for (int i = 0; i < cells; i++)
            {
                BagItem item = new BagItem();
                item.ItemId = m_nextItemId++;
                item.TemplateId = templateId;
                item.Count = cells == 1 ? count : 1;
                item.Bound = bound;
                role.Bag.Add(item);
                session.Send(ItemData(item));
            }
            return true;
        }

        /// <summary>Takes count of the item from the bag, from any of its cells, and pushes them; false, and nothing taken, when the bag holds fewer.</summary>
        public bool TakeItem(Session session, int templateId, int count)
        {
            Role role = session.Role;
            if (count <= 0 || Count(role, templateId) < count)
                return false;
            foreach (BagItem item in role.Bag.ToArray())
            {
                if (item.TemplateId != templateId || count == 0)
                    continue;
                int taken = Math.Min(count, item.Count);
                count -= taken;
                Take(session, item, taken);
            }
            return true;
        }

        /// <summary>Takes count from the bag cell with this item id and pushes it; false, and nothing taken, when the cell holds fewer.</summary>
        public bool TakeItem(Session session, long itemId, int count)
        {
            BagItem item = Find(session.Role, itemId);
            if (item == null || count <= 0 || item.Count < count)
                return false;
            Take(session, item, count);
            return true;
        }

        void Take(Session session, BagItem item, int count)
        {
            item.Count -= count;
            if (item.Count == 0)
                session.Role.Bag.Remove(item);
            session.Send(ItemData(item));
        }

        /// <summary>The role's money of this currency (COIN, INGOT, BINDINGOT, EQUIPESSENCE or SKILLPOINT).</summary>
        public static int Money(Role role, VirtualType type)
        {
            switch (type)
            {
                case VirtualType.COIN: return role.Gold;
                case VirtualType.INGOT: return role.BankMoney;
                case VirtualType.BINDINGOT: return role.BindBankMoney;
                case VirtualType.EQUIPESSENCE: return role.EquipEssence;
                case VirtualType.SKILLPOINT: return role.SkillPoint;
            }
            throw new ArgumentException("no money of type " + type);
        }

        /// <summary>Gives the role money of this currency and pushes it (ingots only for what payment or a refund of ingots gives).</summary>
        public void GiveMoney(Session session, VirtualType type, int amount)
        {
            SetMoney(session, type, Money(session.Role, type) + amount);
        }

        /// <summary>Takes money of this currency and pushes it; false, and nothing taken, when the role has less.</summary>
        public bool TakeMoney(Session session, VirtualType type, int amount)
        {
            int have = Money(session.Role, type);
            if (amount < 0 || have < amount)
                return false;
            SetMoney(session, type, have - amount);
            return true;
        }

        static void SetMoney(Session session, VirtualType type, int value)
        {
            Role role = session.Role;
            AttrCurFlag flag;
            switch (type)
            {
                case VirtualType.COIN: role.Gold = value; flag = AttrCurFlag.CURGOLD; break;
                case VirtualType.INGOT: role.BankMoney = value; flag = AttrCurFlag.CURMONEY; break;
                case VirtualType.EQUIPESSENCE: role.EquipEssence = value; flag = AttrCurFlag.CUREQUIPESSENCE; break;
                case VirtualType.SKILLPOINT: role.SkillPoint = value; flag = AttrCurFlag.CURSKILLPOINT; break;
                default: role.BindBankMoney = value; flag = AttrCurFlag.CURBINDMONEY; break;
            }
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)flag, value));
            session.Send(cur);
        }

        /// <summary>A bag cell as the client reads it (state: position digit 0 in the bag, 1 worn; bind digit 1).</summary>
        public static Msg_ItemData ItemData(BagItem item, bool worn = false)
        {
            Msg_ItemData data = new Msg_ItemData();
            data.SetItemId(item.ItemId);
            data.SetTemplateId(item.TemplateId);
            data.SetState((item.Bound ? 10 : 0) + (worn ? (int)ItemPosType.Wear_Type : 0));
            data.SetStackCount(item.Count);
            data.SetStrengthLevel(item.StrengthLevel);
            data.SetStrengthCurExp(item.StrengthExp);
            data.SetStarLevel(item.StarLevel);
            data.SetCurrentLucky(item.Lucky);
            data.SetWashTimes(item.WashTimes);
            data.SetRandAttrCount(item.RandAttrs.Count);
            foreach (int[] a in item.RandAttrs)
            {
                data.AddRandAttrType(a[0]);
                data.AddRandAttrCal(a[1]);
                data.AddRandAttrValue(a[2]);
                data.AddRandAttrQuality(a[3]);
            }
            return data;
        }

        /// <summary>A warehouse cell as the client reads it.</summary>
        static Msg_StoreItemInfo StoreItem(BagItem item)
        {
            Msg_StoreItemInfo data = new Msg_StoreItemInfo();
            data.SetItemGuid(item.ItemId);
            data.SetItemId(item.TemplateId);
            data.SetState(item.Bound ? 10 : 0);
            data.SetStackCount(item.Count);
            data.SetRandAttrCount(item.RandAttrs.Count);
            return data;
        }

        /// <summary>Equipment as the client reads it, worn (position digit 1) or in the bag.</summary>
        public static Msg_EquipData EquipData(BagItem item, bool worn)
        {
            Msg_EquipData data = new Msg_EquipData();
            data.SetItemId(item.ItemId);
            data.SetTemplateId(item.TemplateId);
            data.SetState((item.Bound ? 10 : 0) + (worn ? (int)ItemPosType.Wear_Type : 0));
            data.SetStrengthLevel(item.StrengthLevel);
            data.SetStrengthCurExp(item.StrengthExp);
            data.SetStarLevel(item.StarLevel);
            data.SetCurrentLucky(item.Lucky);
            data.SetWashTimes(item.WashTimes);
            data.SetRandAttrCount(item.RandAttrs.Count);
            foreach (int[] a in item.RandAttrs)
            {
                data.AddRandAttrType(a[0]);
                data.AddRandAttrCal(a[1]);
                data.AddRandAttrValue(a[2]);
                data.AddRandAttrQuality(a[3]);
            }
            return data;
        }

        /// <summary>The equipment with this id, worn or in the bag, or null.</summary>
        public static BagItem FindEquip(Role role, long itemId)
        {
            foreach (BagItem item in role.Worn.Values)
                if (item.ItemId == itemId)
                    return item;
            return Find(role, itemId);
        }
    }
}
