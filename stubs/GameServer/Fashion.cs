// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's costumes. It lists those it owns, sells a costume of the Fashion table for its cost
// (an item or gold coins, from its minLevel) and puts one on or takes it off, telling the players in
// the game (GCFashionState).
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The costumes owned (Fashion ids, each with when it was got, s since 1970) and the one worn.
        public Dictionary<int, int> Fashions = new Dictionary<int, int>();
        public int FashionId;
    }

    public class Costumes : Area
    {
        // The Dictionary texts the client shows for a refused request's retCode.
        const int CostShort = 523200;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskFashionList m:
                    GCAskFashionListRet list = new GCAskFashionListRet();
                    list.RetCode = 0;
                    foreach (KeyValuePair<int, int> owned in role.Fashions)
                        list.AddFashions(FashionData(owned.Key, owned.Value));
                    list.EquipedFashionId = role.FashionId;
                    session.Send(list);
                    return true;
                case CGBuyFashion m:
                    GCBuyFashionRet buy = new GCBuyFashionRet();
                    buy.RetCode = Buy(session, m.FashionId);
                    session.Send(buy);
                    if (buy.RetCode == 0)
                    {
                        GCGetNewFashion got = new GCGetNewFashion();
                        got.Fashion = FashionData(m.FashionId, role.Fashions[m.FashionId]);
                        session.Send(got);
                    }
                    return true;
                case CGPutOnFashion m when m.FashionId == 0 || role.Fashions.ContainsKey(m.FashionId):
                    role.FashionId = m.FashionId;
                    GCPutOnFashionRet on = new GCPutOnFashionRet();
                    on.RetCode = 0;
                    on.FashionId = m.FashionId;
                    session.Send(on);
                    GCFashionState state = new GCFashionState();
                    state.PlayerId = role.PlayerId;
                    state.FashionId = m.FashionId;
                    foreach (Session other in Server.InGame)
                        other.Send(state);
                    EquipWorks.CountGear(session);
                    return true;
            }
            return false;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.FashionId = role.FashionId;
        }

        /// <summary>Sells the costume for its cost: gold coins or an item of the bag.</summary>
        int Buy(Session session, int fashionId)
        {
            Role role = session.Role;
            global::Fashion row = Config.GetFashion(fashionId);
            if (row == null || row.fashionType == 0 || role.Fashions.ContainsKey(fashionId))
                return CostShort;
            if (row.minLevel > role.Level)
                return Bag.LevelShort;
            Bag bag = Server.Area<Bag>();
            Item cost = Config.GetItem(row.cost[0]);
            bool paid = cost != null && cost.type == (int)ItemType.VIRTUAL
                ? bag.TakeMoney(session, (VirtualType)cost.subType, row.cost[1])
                : bag.TakeItem(session, row.cost[0], row.cost[1]);
            if (!paid)
                return CostShort;
            role.Fashions[fashionId] = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return 0;
        }

        static Msg_FashionData FashionData(int fashionId, int gotTime)
        {
            Msg_FashionData data = new Msg_FashionData();
            data.SetTblId(fashionId);
            data.SetGotTime(gotTime);
            data.SetPersistTime(0);
            return data;
        }
    }
}
