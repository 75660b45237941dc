// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's treasure hunt (XunXian). The role stands at a place of the XunXian table (1 at first);
// a hunt there costs its cost (an item or money: [id, count]), finds a treasure of its normalDropId
// by normalDropWeight, pushed into the treasure bag (Msg_TreasureData), and moves the role to the
// place posWeight draws (its entries the weights of places 1 to 7); the bag and the worn treasures
// are listed on request. A treasure is worn (CGEquipTreasure) in the first slot whose TreasureSlot
// level the role has reached, none of its treasureType worn already, and taken off into the bag.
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
    }

    public class TreasureHunt : Area
    {
        // A kind worn already, no slot open (Dictionary); the worn slots the client keeps (1-12).
        const int KindWorn = 307038, NoSlot = 307039, LastSlot = 12;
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
                case CGAskXunXian m:
                    GCAskXunXianRet hunt = new GCAskXunXianRet();
                    hunt.RetCode = Hunt(session, hunt);
                    hunt.XunXianPos = role.XunXianPos;
                    session.Send(hunt);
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

        int Hunt(Session session, GCAskXunXianRet hunt)
        {
            Role role = session.Role;
            global::XunXian place = Config.GetXunXian(role.XunXianPos);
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
            hunt.TreasureId = found.TemplateId;
            role.XunXianPos = Draw(place.posWeight) + 1;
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
