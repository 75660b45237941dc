// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's wings. A wing of WingShow whose activeCondition is 1 comes to the role once its level
// reaches activeValue (the first also opens wing level 1 of WingBase), pushed with GCActiveWingRet;
// raising takes the level's raiseCost items for addExp, needExp making the next level; the wing
// shown is one the role owns, told to the players in the game (GCBroadcastWing).
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int WingLevel, WingExp, WingShowId;
        public List<int> Wings = new List<int>();   // the WingShow rows owned, in the order got
    }

    public class Wing : Area
    {
        // WingShow's activeCondition that the role's level meets.
        const int ByLevel = 1;
        // The Dictionary texts the client shows for a refused request's retCode.
        const int MaxLevel = 523012, ItemsShort = 301807;
        readonly Random m_random = new Random();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetWingInfo m:
                    GCGetWingInfoRet info = new GCGetWingInfoRet();
                    info.RetCode = 0;
                    info.WingInfo = Info(role);
                    session.Send(info);
                    return true;
                case CGWingLevelUpOrEvolution m:
                    GCWingLevelUpOrEvolutionRet up = new GCWingLevelUpOrEvolutionRet();
                    up.RetCode = Raise(session, up);
                    up.WingLevel = role.WingLevel;
                    up.WingExp = role.WingExp;
                    session.Send(up);
                    return true;
                case CGSetShowWingId m when role.Wings.Contains(m.TemplateId):
                    role.WingShowId = m.TemplateId;
                    GCBroadcastWing shown = new GCBroadcastWing();
                    shown.PlayerId = role.PlayerId;
                    shown.TemplateId = m.TemplateId;
                    foreach (Session other in Server.InGame)
                        other.Send(shown);
                    return true;
            }
            return false;
        }

        int Raise(Session session, GCWingLevelUpOrEvolutionRet up)
        {
            Role role = session.Role;
            WingBase row = Config.GetWingBase(role.WingLevel);
            if (row == null || Config.GetWingBase(role.WingLevel + 1) == null)
                return MaxLevel;
            if (!Server.Area<Bag>().TakeItem(session, row.raiseCost[0], row.raiseCost[1]))
                return ItemsShort;
            up.DoubleCount = m_random.Next(10000) < row.doubleRate ? 1 : 0;
            role.WingExp += row.addExp * (1 + up.DoubleCount);
            while (role.WingExp >= row.needExp && Config.GetWingBase(role.WingLevel + 1) != null)
            {
                role.WingExp -= row.needExp;
                row = Config.GetWingBase(++role.WingLevel);
            }
            return 0;
        }

        public override void Tick(Session session)
        {
            Role role = session.Role;
            foreach (WingShow show in WingShow.m_dicValues.Values)
            {
                if (show.activeCondition != ByLevel || role.Level < show.activeValue || role.Wings.Contains(show.id))
                    continue;
                role.Wings.Add(show.id);
                if (role.WingLevel == 0)
                {
                    role.WingLevel = 1;
                    role.WingShowId = show.id;
                }
                GCActiveWingRet got = new GCActiveWingRet();
                got.RetCode = 0;
                got.NewWingId = show.id;
                got.WingInfo = Info(role);
                session.Send(got);
            }
        }

        static Msg_WingInfo Info(Role role)
        {
            Msg_WingInfo info = new Msg_WingInfo();
            info.WingShowId = role.WingShowId;
            info.WingLevel = role.WingLevel;
            info.WingExp = role.WingExp;
            info.WingCount = role.Wings.Count;
            foreach (int wing in role.Wings)
            {
                info.AddWingId(wing);
                info.AddActiveTime(0);
            }
            return info;
        }
    }
}
