// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gangs' fights. The daily guard (GangDailyFightPanel): the day's groups (CGAskDailyFightInfo)
// pair the gangs in the order they were made, two by two; the last one, when they are odd, meets
// none (the client words it as a bye). No fight is fought yet: each group's result is none.
// The qualifier (GangPreFightPanel, CommonActivityReference 41): its next fight (the row's
// singleActCycle and singleActTime) is told (GCGangCopyNotice FightRemind) and the gangs' ranks
// answered (CGGangPreFight): their members' combat power, their week's activity as the liveness
// score; no boss is fought yet.
using System;
using System.Linq;
using selnero.message;

namespace GameServer
{
    public class GangFight : Area
    {
        const int PreFight = 41;
        // When the stand-in opened (s since 1970): the qualifier's first start is not before it.
        static readonly int Opened = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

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
                case CGGangPreFight _:
                    session.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.Enum_GangCopyNotice_FightRemind, Param = NextPreFight() });
                    GCGangPreFightRet ranks = new GCGangPreFightRet { RetCode = 0, OpenServer = Opened };
                    foreach (Gang.Guild guild in Server.Area<Gang>().Guilds)
                        ranks.AddInfos(new Msg_PreFightInfo { Gangid = guild.Id, Name = guild.Name, BossScore = 0, ActivityValue = guild.WeekActivity,
                            ActivityScore = guild.WeekActivity, SumScore = guild.WeekActivity, IsInRank = 1,
                            Power = Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower) });
                    session.Send(ranks);
                    return true;
            }
            return false;
        }

        // The qualifier's next start (ms since 1970): the first day of its cycle, from today, whose start is yet to come.
        static long NextPreFight()
        {
            CommonActivityReference row = Config.GetCommonActivityReference(PreFight);
            TimeSpan start = TimeSpan.Parse(row.singleActTime);
            DateTime day = DateTime.Today;
            while (day + start <= DateTime.Now || !row.singleActCycle.Split(',').Any(d => d == "-1" || d == DateUtils.GetWeekDayIndex(day.DayOfWeek).ToString()))
                day = day.AddDays(1);
            return new DateTimeOffset(day + start).ToUnixTimeMilliseconds();
        }
    }
}
