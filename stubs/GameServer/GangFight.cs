// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gangs' fights. The daily guard (GangDailyFightPanel): the day's groups (CGAskDailyFightInfo)
// pair the gangs in the order they were made, two by two; the last one, when they are odd, meets
// none (the client words it as a bye). No fight is fought yet: each group's result is none.
using selnero.message;

namespace GameServer
{
    public class GangFight : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskDailyFightInfo _:
                    GCRetDailyFightInfo groups = new GCRetDailyFightInfo();
                    var guilds = Server.Area<Gang>().Guilds;
                    for (int i = 0; i < guilds.Count; i += 2)
                    {
                        Gang.Guild left = guilds[i], right = i + 1 < guilds.Count ? guilds[i + 1] : left;
                        groups.AddFightInfo(new Msg_DailyFightInfo { LeftGuid = left.Id, LeftName = left.Name, RightGuid = right.Id,
                            RightName = right.Name, FightResult = (int)GangManager.GangResultType.Invalid });
                    }
                    session.Send(groups);
                    return true;
            }
            return false;
        }
    }
}
