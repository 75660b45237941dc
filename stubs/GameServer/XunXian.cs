// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's treasure hunt (XunXian). The role stands at a place of the XunXian table (1 at first);
// a hunt there costs its cost (an item or money: [id, count]), finds a treasure of its normalDropId
// by normalDropWeight, pushed into the treasure bag (Msg_TreasureData), and moves the role to the
// place posWeight draws (its entries the weights of places 1 to 7); the bag and the worn treasures
// are listed on request.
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
    }

    public class TreasureHunt : Area
    {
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
                    session.Send(body);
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
            found.SetPos(-1);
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
