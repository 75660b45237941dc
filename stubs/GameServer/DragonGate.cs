// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the dragon gate's exchange (NPC function DragonExchangeItem of 守龙人). CGAskExchangeItem names a
// button (1-5) of the DragonTiger row that holds the role's level: exchangeItemNum of its item is
// taken from the bag and the role gains expFactor times its level's Exp baseExp (GCRetExchangeItem
// 0); a bag that holds fewer is refused with Dictionary 300644 (materials short), nothing taken.
using selnero.message;

namespace GameServer
{
    public class DragonGate : Area
    {
        const int MaterialShort = 300644;

        public override bool Answer(Session session, PacketDistributed request)
        {
            CGAskExchangeItem ask = request as CGAskExchangeItem;
            if (ask == null)
                return false;
            Role role = session.Role;
            GCRetExchangeItem ret = new GCRetExchangeItem();
            ret.RetCode = MaterialShort;
            int i = ask.CurIdx - 1;
            foreach (DragonTiger row in DragonTiger.m_dicValues.Values)
            {
                if (role.Level < row.levelLow || role.Level > row.levelHigh || i < 0 || i >= row.exchangeItemId.Length)
                    continue;
                Exp exp = Config.GetExp(role.Level);
                if (row.exchangeItemId[i] > 0 && exp != null && Server.Area<Bag>().TakeItem(session, row.exchangeItemId[i], row.exchangeItemNum[i]))
                {
                    ret.RetCode = 0;
                    Server.Area<Battle>().GainExp(session, row.expFactor[i] * exp.baseExp);
                }
                break;
            }
            session.Send(ret);
            return true;
        }
    }
}
