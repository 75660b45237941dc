// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's bag and money. It answers CGAskBag and CGAskBody (nothing worn yet) from the role's
// items, carries out "@@giveitem ID COUNT" and "@@money N" (gold coins: VirtualType COIN, item 100001),
// and offers the other areas (equipment, shops, rewards, mail, drops) their public methods to give and
// take items and money with the pushes the client reads (Msg_ItemData, GCUpdatePlayerCurInfo).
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
    }

    public partial class Role
    {
        public List<BagItem> Bag = new List<BagItem>();
        public int BagNum = -1;        // the open cells; GameConfig player.bag.defaultnum until set
        public int Gold;               // gold coins (COIN), the money "@@money" gives
        public int BankMoney;          // ingots (INGOT): bought with real money, only payment gives them
        public int BindBankMoney;      // bound ingots (BINDINGOT)
    }

    public class Bag : Area
    {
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
                    session.Send(body);
                    return true;
            }
            return false;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.BagNum = BagNum(role);
            info.Gold = role.Gold;
            info.BankMoney = role.BankMoney;
            info.BindBankMoney = role.BindBankMoney;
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

        /// <summary>The role's money of this currency (COIN, INGOT or BINDINGOT).</summary>
        public static int Money(Role role, VirtualType type)
        {
            switch (type)
            {
                case VirtualType.COIN: return role.Gold;
                case VirtualType.INGOT: return role.BankMoney;
                case VirtualType.BINDINGOT: return role.BindBankMoney;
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
                default: role.BindBankMoney = value; flag = AttrCurFlag.CURBINDMONEY; break;
            }
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)flag, value));
            session.Send(cur);
        }

        /// <summary>A bag cell as the client reads it (state: position digit 0 in the bag, bind digit 1).</summary>
        public static Msg_ItemData ItemData(BagItem item)
        {
            Msg_ItemData data = new Msg_ItemData();
            data.SetItemId(item.ItemId);
            data.SetTemplateId(item.TemplateId);
            data.SetState(item.Bound ? 10 : 0);
            data.SetStackCount(item.Count);
            return data;
        }
    }
}
