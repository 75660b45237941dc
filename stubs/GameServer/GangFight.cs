// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gangs' fights. The daily guard (GangDailyFightPanel, CommonActivityReference 38): the day's
// groups (CGAskDailyFightInfo) pair the gangs in the order they were made, two by two; the last one,
// when they are odd, meets none (the client words it as a bye). In its row's time the groups'
// members are told it is on (GCRobFightNoticeAll, GCRobFightCopyState: its time left) and go
// (CGGangCopyEnter robFight) into the defender's (the right gang's) home; a member fallen there
// (its hp 0) is told the revive's wait and gold (GCPlayerDie) and the other gang scores one
// (GCRobFightIntegralSync), and each sync of the gather (type 4) of a member standing on its point
// (Constant gang_daily_fight's constant7) scores one for its gang; as it ends the attacker wins with
// the higher score (GCRobFightEnd), which the groups then show.
// The qualifier (GangPreFightPanel, CommonActivityReference 41): its next fight, or the one open
// now (the row's singleActCycle, singleActTime and singleEndTime), is told (GCGangCopyNotice
// FightRemind) and the gangs' ranks answered (CGGangPreFight): their members' combat power, their
// week's activity (Gang: their donations) as the liveness score, the hp their members took in its
// fights in the week as the boss score, and the two together as the sum. Its fight: the gangs'
// members are told its notice in the last NoticeLead seconds before it and its start while it runs
// (GCGangCopyNotice inNotice, inRun); a member goes (CGGangCopyEnter preFight, told its time left)
// into its gang's own place in the scene of CopyScene 149, as a copy that the client's leaving ends,
// where the row's boss (bossID) stands, called up anew each time it is killed; the hp the gang's
// members take from it is added to the gang's boss score as they strike. As it ends the members are
// told so (inEnd) and those in its scene that it closes (GCGangManorClose: the client's 10 s, then out).
// The league (GangPkPanel, CommonActivityReference 18): its day's start (the row's singleActTime,
// told on entering a scene as the client reads it, GCGangCopyNotice BonfireCloseTime); its eight
// (CGGangFightDetail) are the qualifier's first eight, drawn two by two into the quarter-finals, none
// fought yet. Its bets (GangFightBetPanel, CGGetBetInfoList, CGBet): a stake of Constant
// gang_fight_bet's constant7 on a side of a quarter-final not begun, out of the day's bet integral
// (its constant2); a side's odds are the two sides' combat power over its own. The league is open
// from the row's singleActTime to its singleEndTime (GCGangFightStatusNotify as it opens and
// closes); then a member of a gang drawn into a
// quarter-final enters its fight (CGEnterFight): the scene of CopyScene 140, as the client saves
// it, entered as a copy that the client's leaving (CGCopyExit) ends. There its match's scores are
// told (GCRefreshGangFightScore: each gang's score in the league), a member's targets
// (CGGangFightViewSelf) and its call to its gang (CGGangFightSumAssistant, for bound ingots) answered.
// Its envoy gives the treasure-seeking buffs (CGAskAddCollectionBuff: Constant gang_collection_buff,
// until given up or the fight left); a treasure collected there (the scene area gives its item,
// Constant gang_collection_item_id) handed in to the envoy (CGCommitCollectionItem) adds the
// constant's constant2 to the gang's score and the member's (GCGangFightScoreChanged); as the league closes each match's winner is the higher score, at equal scores the
// higher combat power (as the bets' odds), told to the roles in its fight with their ranks
// (GCGangFightSumRankRet, GCGangFightSumSelfRet: the client's result panel, with each member's
// treasures, score, falls and relives in the fight). The league's final
// (its one match, when the qualifier drew only two gangs; later rounds are not drawn) makes its
// winner the champion: its members stand in GangFightWinPanel (CGAskGangFightWinInfo), the master
// in the first place, the others the master sets in or takes off (CGSetWinGangMember).
// The gang-scene activity (CommonActivityReference 48): in its row's time a member at the home's match
// NPC is shown the gangs (CGGangMatch): their honour (GangHome) and power, the one nearest its
// own gang's power recommended (out of the row's time the game's tip that it is not open); its Enter on one (CGGangCopyEnter gangSenceActivity) takes the member
// into that gang's home, whose return NPC (gangReturn) leads back to its own; as the activity ends a
// member still there is sent back. The activity's tasks there, which win honour, are GangHome's.
using System;
using System.Collections.Generic;
using System.Linq;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public DateTime BetDay;                             // the day of BetsToday
        public int BetsToday;                               // the bet integral staked on BetDay
        public List<Msg_BetInfo> Bets = new List<Msg_BetInfo>();
        public long Raided;                                 // the rival gang whose home the role went into
    }

    public class GangFight : Area
    {
        const int PreFight = 41, League = 18, LeagueCopy = GangManager.GANG_FIGHT_COPY_ID;
        // The qualifier's fight: its copy, GangModel.GangSceneType.preFight, the notice's lead (s: the
        // client words the last 300 as about to begin).
        const int QualifierCopy = 149, PreFightType = (int)GangModel.GangSceneType.preFight, NoticeLead = 300;
        bool m_qualifierOn;                                                     // as last told
        readonly HashSet<(Session, Gang.Guild)> m_qualifierTold = new HashSet<(Session, Gang.Guild)>();    // the members told its notice or start, by their gang
        readonly Dictionary<Gang.Guild, QualifierBoss> m_qualifierBosses = new Dictionary<Gang.Guild, QualifierBoss>();

        /// <summary>A gang's boss in its qualifier place: its object, the hp each role took from it, how much of that is counted.</summary>
        class QualifierBoss
        {
            public int Id, Counted;
            public Dictionary<Session, int> Hits;
        }
        // The Dictionary texts of the league's refusals: not open, the gang in no fight of it.
        const int LeagueClosed = 7058, NotInLeague = 500101;
        // The call to the fight: its cost in (bound) ingots as the client checks it, its refusal.
        const int CallCost = 1000, IngotShort = 6634;
        DateTime m_leagueUntil;                 // the end of a league opened now (OpenLeague)
        bool m_leagueOpen;                      // as last told
        readonly Dictionary<long, int> m_scores = new Dictionary<long, int>();  // a gang's score in the league's fights
        // a role's (PlayerId) score, treasures handed in, falls and relives in the league's fight
        readonly Dictionary<int, int[]> m_fighters = new Dictionary<int, int[]>();
        readonly HashSet<int> m_fallen = new HashSet<int>();      // the roles lying fallen in it
        public const int SceneActivity = 48;    // the gang-scene activity
        const int NoCollectionBuff = 7056, NotMember = NetModuleError.GANG_ERROR_NO_GANG;
        Gang.Guild m_champion;                  // the last final's winner
        readonly int[] m_standing = new int[6]; // the champion's member standing in each place 1-5 (PlayerId), 0 none
        // The Dictionary texts of the bets' refusals: a side to choose, no bet integral left today.
        const int NoSide = 6615, NoBetLeft = 6616;
        // The daily guard: its row, GangModel.GangSceneType.robFight, the Dictionary texts of its refusals.
        const int Guard = 38, RobFight = (int)GangModel.GangSceneType.robFight, GuardNotBegun = 6609, NoGroup = 6626;
        const int HoldGather = (int)GameDefines.GatherType.DAILY_FIGHT_LOGIC;     // the gather that holds its point
        bool m_guardOn;                                                     // as last told
        readonly HashSet<Session> m_guardTold = new HashSet<Session>();    // the members told it is on
        readonly Dictionary<long, int> m_guardScores = new Dictionary<long, int>();     // a gang's score in it
        readonly Dictionary<long, int> m_guardResults = new Dictionary<long, int>();    // a group's (its left's id) result, GangResultType
        // When the stand-in opened (s since 1970): the qualifier's first start is not before it.
        static readonly int Opened = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskDailyFightInfo _:
                    GCRetDailyFightInfo groups = new GCRetDailyFightInfo();
                    foreach (Gang.Guild[] group in Groups())
                        groups.AddFightInfo(new Msg_DailyFightInfo { LeftGuid = group[0].Id, LeftName = group[0].Name, RightGuid = group[1].Id,
                            RightName = group[1].Name, FightResult = m_guardResults.TryGetValue(group[0].Id, out int result) ? result : (int)GangManager.GangResultType.Invalid });
                    session.Send(groups);
                    return true;
                case CGGangCopyEnter m when m.ActivityType == RobFight:
                    EnterGuard(session);
                    return true;
                case CGGatherBegin m when m.Gtype == HoldGather:
                    // 1: not on the point (the client shows no reply to this gather)
                    session.Send(new GCGatherBeginRet { Gtype = HoldGather, RetCode = OnGuardPoint(session.Role) ? 0 : 1 });
                    return true;
                case CGGatherSync m when m.Gtype == HoldGather:
                    bool held = OnGuardPoint(session.Role);
                    if (held)
                        GuardScored(GroupOf(session.Role.Guild), session.Role.Guild);
                    session.Send(new GCGatherSyncRet { Gtype = HoldGather, RetCode = held ? 0 : 1 });
                    return true;
                case CGGatherInterrpt m when m.Gtype == HoldGather:
                    return true;    // off the point: its syncs stop
                case CGGangCopyEnter m when m.ActivityType == PreFightType:
                    EnterQualifier(session);
                    return true;
                case CGGangPreFight _:
                    if (!m_qualifierOn || session.Role.Guild == null)     // (while it runs a member holds its start, and in its scene the time left)
                        session.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.Enum_GangCopyNotice_FightRemind, Param = NextStart(PreFight, true) });
                    GCGangPreFightRet ranks = new GCGangPreFightRet { RetCode = 0, OpenServer = Opened };
                    foreach (Gang.Guild guild in Server.Area<Gang>().Guilds)
                        ranks.AddInfos(new Msg_PreFightInfo { Gangid = guild.Id, Name = guild.Name, BossScore = guild.BossScore, ActivityValue = guild.WeekActivity,
                            ActivityScore = guild.WeekActivity, SumScore = QualifierSum(guild), IsInRank = 1,
                            Power = Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower) });
                    session.Send(ranks);
                    return true;
                case CGGangFightDetail _:
                    GCGangFightDetail detail = new GCGangFightDetail { NextStartTime = string.Empty, CurRound = 0,
                        CurStatus = LeagueOpen() ? (int)IActivityStatusType.STATUS_DOING : 0 };
                    foreach (Match match in Matches())
                        detail.AddInfos(new Msg_GangFightInfo { LeftPos = match.Id * 2 - 1, LeftGuid = match.Left.Id, LeftName = match.Left.Name,
                            LeftAtk = match.LeftPower, RightPos = match.Id * 2, RightGuid = match.Right?.Id ?? 0, RightName = match.Right?.Name ?? string.Empty,
                            RightAtk = match.RightPower, WinnerId = 0 });
                    for (int i = detail.infosCount; i < 7; i++)     // the slots not drawn (a quarter-final's by position), the rounds not fought
                        detail.AddInfos(new Msg_GangFightInfo { LeftPos = i < 4 ? i * 2 + 1 : 0, RightPos = i < 4 ? i * 2 + 2 : 0,
                            LeftName = string.Empty, RightName = string.Empty });
                    session.Send(detail);
                    return true;
                case CGGetBetInfoList m:
                    session.Send(BetInfo(session.Role, m.BetType, 0, Matches()));
                    return true;
                case CGBet m:
                    Bet(session, m);
                    return true;
                case CGEnterFight _:
                    EnterLeague(session);
                    return true;
                case CGGangFightViewSelf _:
                    // The role's targets in the fight (GangFightTarget): its treasures handed in and relives; its
                    // kills and occupations, which the stand-in does not carry.
                    session.Send(new GCGangFightViewSelfRet { RetCode = InLeagueFight(session.Role) ? 0 : NotInLeague,
                        Selfinfo = new Msg_GangFightCurSelf { WinGangId = m_champion?.Id ?? 0, Score = Fighter(session.Role)[0], Collection = Fighter(session.Role)[1],
                            Relive = Fighter(session.Role)[3] } });
                    return true;
                case CGAskAddCollectionBuff _:
                    AddCollectionBuffs(session);
                    return true;
                case CGCommitCollectionItem m:
                    Commit(session, m.ClearBuff == 1, m.AddScore == 1);
                    return true;
                case CGGangCopyEnter m when m.ActivityType == (int)GangModel.GangSceneType.gangSenceActivity:
                    Raid(session, Server.Area<Gang>().Find(m.Temp));
                    return true;
                case CGGangMatch _:
                    if (session.Role.Guild != null && InRowTime(Config.GetCommonActivityReference(SceneActivity)))
                        session.Send(GangMatch(session.Role));
                    else    // out of its time: the Enter's refusal, which the client shows as its tip
                        session.Send(new GCGangCopyEnterRet { RetCode = NetModuleError.ACTIVITY_NO_START, ActivityType = (int)GangModel.GangSceneType.gangSenceActivity });
                    return true;
                case CGGangFightSumAssistant m:
                    CallPartners(session, m.First);
                    return true;
                case CGAskGangFightWinInfo _:
                    session.Send(Champions());
                    return true;
                case CGSetWinGangMember m:
                    Role member = m_champion == null ? null : Gang.Members(m_champion).Find(r => r.PlayerId == m.PlayerId);
                    if (member != null && session.Role == m_champion.Master?.Role && m.Index > 1 && m.Index < m_standing.Length)
                    {
                        bool off = m_standing[m.Index] == m.PlayerId;
                        for (int i = 2; i < m_standing.Length; i++)
                            if (m_standing[i] == m.PlayerId)
                                m_standing[i] = 0;
                        m_standing[m.Index] = off ? 0 : m.PlayerId;
                    }
                    session.Send(Champions());
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            Role me = session.Role;
            if (me.Raided != 0 && me.SceneOwner == me.Raided && me.Guild != null && !InRowTime(Config.GetCommonActivityReference(SceneActivity)))
                Server.Area<GangHome>().Go(session, me.Guild.Id);   // the activity over: back to its own home
            if ((InLeagueFight(me) || InGuardFight(me)) && (me.Hp == 0) != m_fallen.Contains(me.PlayerId))
            {
                bool fell = m_fallen.Add(me.PlayerId);                  // fallen, or up again
                if (InLeagueFight(me))
                    Fighter(me)[fell ? 2 : 3]++;
                else if (fell)
                    GuardFall(session);
            }
            if (me.Hp > 0)
                m_fallen.Remove(me.PlayerId);
            TickGuard(session);
            TickQualifier(session);
            if (LeagueOpen() == m_leagueOpen)
                return;
            m_leagueOpen = !m_leagueOpen;
            if (m_leagueOpen)
            {
                m_scores.Clear();
                m_fighters.Clear();
            }
            // Told to the clients in their scene: one still loading it has no hero for the detail it
            // asks on this push, and asks the detail itself once it has entered.
            foreach (Session other in Server.InGame.Where(s => Server.Area<Scene>().InScene(s)))
                other.Send(new GCGangFightStatusNotify { FightStatus = m_leagueOpen ? 1 : 0 });
            if (!m_leagueOpen)
                foreach (Match match in Matches().Where(x => x.Right != null))
                    Finish(match);
        }

        // The qualifier by its row's time; as it ends its bosses go, the gangs' members are told so
        // (from its start, which the client counts its 900 s from) and those in its scene that it closes.
        public override void Tick()
        {
            CommonActivityReference row = Config.GetCommonActivityReference(PreFight);
            if (row == null || InRowTime(row) == m_qualifierOn)     // (no config read yet)
                return;
            m_qualifierOn = !m_qualifierOn;
            m_qualifierTold.Clear();
            if (m_qualifierOn)
                return;
            foreach (KeyValuePair<Gang.Guild, QualifierBoss> boss in m_qualifierBosses)
            {
                Count(boss.Key);
                Server.Area<Battle>().Dismiss(boss.Value.Id);
            }
            m_qualifierBosses.Clear();
            foreach (Session s in Server.InGame.Where(s => s.Role.Guild != null))
            {
                s.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.inEnd, Param = Ms(DateTime.Today + TimeSpan.Parse(row.singleActTime)) });
                if (InQualifier(s.Role))
                    s.Send(new GCGangManorClose { ActivityType = PreFightType });
            }
        }

        static long Ms(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeMilliseconds();
        }

        // A gang's member is told, once, the qualifier's notice before it and its start while it runs;
        // in its scene its gang's boss is counted, and called up when none stands there.
        void TickQualifier(Session session)
        {
            Role me = session.Role;
            long next = NextStart(PreFight);
            if (me.Guild != null && (m_qualifierOn || next - Ms(DateTime.Now) <= NoticeLead * 1000L) && m_qualifierTold.Add((session, me.Guild)))
                session.Send(new GCGangCopyNotice { NoticeType = m_qualifierOn ? Enum_GangCopyNoticeType.inRun : Enum_GangCopyNoticeType.inNotice,
                    Param = m_qualifierOn ? NextStart(PreFight, true) : next });
            if (!m_qualifierOn || !InQualifier(me))
                return;
            Count(me.Guild);
            if (m_qualifierBosses.TryGetValue(me.Guild, out QualifierBoss boss) && Server.Area<Battle>().Alive(boss.Id))
                return;
            int id = Server.Area<Battle>().CallUp(Config.GetMonsterBase(Config.GetCopyScene(QualifierCopy).bossID), me.Place);
            m_qualifierBosses[me.Guild] = new QualifierBoss { Id = id, Hits = Server.Area<Battle>().Hits(id) };
        }

        // The hp the gang's members took from its boss since last counted goes to its boss score.
        void Count(Gang.Guild guild)
        {
            if (!m_qualifierBosses.TryGetValue(guild, out QualifierBoss boss))
                return;
            int took = boss.Hits.Values.Sum();
            guild.BossScore += took - boss.Counted;
            boss.Counted = took;
        }

        /// <summary>Whether the role is in its gang's qualifier scene (its own place there, Role.Place).</summary>
        public static bool InQualifier(Role role)
        {
            return role.Guild != null && role.Copy?.Row.id == QualifierCopy && role.SceneId == role.Copy.Row.senceId;
        }

        // A member goes into its gang's qualifier scene while the fight runs, told its time left (s);
        // from another copy (its gang's home) the way back stays the one it came by.
        void EnterQualifier(Session session)
        {
            Role me = session.Role;
            CommonActivityReference row = Config.GetCommonActivityReference(PreFight);
            int ret = me.Guild == null ? NotMember : !InRowTime(row) ? NetModuleError.ACTIVITY_NO_START : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = PreFightType,
                Temp = ret == 0 ? (int)(DateTime.Today + TimeSpan.Parse(row.singleEndTime) - DateTime.Now).TotalSeconds : 0 });
            if (ret != 0 || InQualifier(me))
                return;
            CopyRun last = me.Copy;
            Server.Area<Copy>().EnterUntilItsEventEnds(session, Config.GetCopyScene(QualifierCopy));
            if (last != null)
                (me.Copy.BackSceneId, me.Copy.BackX, me.Copy.BackY, me.Copy.BackZ) = (last.BackSceneId, last.BackX, last.BackY, last.BackZ);
        }

        // The day's groups of the daily guard: the gangs in the order they were made, two by two; the
        // last one, when they are odd, alone (its left and right the same: a bye).
        List<Gang.Guild[]> Groups()
        {
            List<Gang.Guild> guilds = Server.Area<Gang>().Guilds;
            List<Gang.Guild[]> groups = new List<Gang.Guild[]>();
            for (int i = 0; i < guilds.Count; i += 2)
                groups.Add(new[] { guilds[i], i + 1 < guilds.Count ? guilds[i + 1] : guilds[i] });
            return groups;
        }

        Gang.Guild[] GroupOf(Gang.Guild guild)
        {
            return Groups().Find(g => guild != null && g.Contains(guild));
        }

        // A member of a group's gang (not a bye) in the defender's (the right's) home while the guard is on.
        bool InGuardFight(Role role)
        {
            Gang.Guild[] group = m_guardOn ? GroupOf(role.Guild) : null;
            return group != null && group[0] != group[1] && role.SceneOwner == group[1].Id;
        }

        int GuardScore(Gang.Guild guild)
        {
            return m_guardScores.TryGetValue(guild.Id, out int score) ? score : 0;
        }

        // The guard by its row's time: as it begins each member of a group's gang is told so and its
        // time left (s), once; as it ends both gangs of each group are told the winner.
        void TickGuard(Session session)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(Guard);
            if (InRowTime(row) != m_guardOn)
            {
                m_guardOn = !m_guardOn;
                m_guardTold.Clear();
                if (m_guardOn)
                {
                    m_guardScores.Clear();
                    m_guardResults.Clear();
                }
                else
                    foreach (Gang.Guild[] group in Groups().Where(g => g[0] != g[1]))
                    {
                        // the attacker (the left) wins with the higher score; at equal scores the home holds
                        bool taken = GuardScore(group[0]) > GuardScore(group[1]);
                        m_guardResults[group[0].Id] = (int)(taken ? GangManager.GangResultType.Win : GangManager.GangResultType.Lost);
                        GCRobFightEnd end = new GCRobFightEnd { WinGangId = group[taken ? 0 : 1].Id, LossGangId = group[taken ? 1 : 0].Id };
                        foreach (Session s in Server.InGame.Where(s => group.Contains(s.Role.Guild)))
                            s.Send(end);
                    }
            }
            if (m_guardOn && GroupOf(session.Role.Guild) != null && m_guardTold.Add(session))
            {
                session.Send(new GCRobFightCopyState { State = (int)GangManager.Enum_GangDailyFightState.Run,
                    RemainTimes = (long)(DateTime.Today + TimeSpan.Parse(row.singleEndTime) - DateTime.Now).TotalSeconds });
                session.Send(new GCRobFightNoticeAll { State = (int)GangManager.Enum_GangDailyFightState.Run });
            }
        }

        // A group's gang's member goes into the defender's home (the defender's own into its own).
        void EnterGuard(Session session)
        {
            Role me = session.Role;
            Gang.Guild[] group = GroupOf(me.Guild);
            int ret = me.Guild == null ? NotMember : !m_guardOn ? GuardNotBegun : group[0] == group[1] ? NoGroup : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = RobFight });
            if (ret == 0)
                Server.Area<GangHome>().Go(session, group[1].Id);
        }

        // A fighter fell: it is told the revive's wait and gold (Constant Relive_Param) and the other
        // gang scores one.
        void GuardFall(Session session)
        {
            Gang.Guild[] group = GroupOf(session.Role.Guild);
            Constant relive = Config.GetConstant("Relive_Param");
            session.Send(new GCPlayerDie { ResugenceCd = (int)relive.constant5, Cost = relive.constant2 });
            GuardScored(group, group[0] == session.Role.Guild ? group[1] : group[0]);
        }

        // A gang of the group scores one; the fighters there are told the scores.
        void GuardScored(Gang.Guild[] group, Gang.Guild scorer)
        {
            m_guardScores[scorer.Id] = GuardScore(scorer) + 1;
            foreach (Session s in Server.InGame.Where(s => s.Role.SceneOwner == group[1].Id && InGuardFight(s.Role)))
                s.Send(new GCRobFightIntegralSync { Attack = GuardScore(group[0]), Defence = GuardScore(group[1]) });
        }

        // A living fighter standing on the guard's point: Constant gang_daily_fight's constant7, its scene,
        // radius (m) and x, y, z (cm).
        bool OnGuardPoint(Role role)
        {
            int[] point = Config.GetConstant("gang_daily_fight").constant7;
            return InGuardFight(role) && role.Hp > 0 && role.SceneId == point[0]
                && Math.Pow(role.PosX - point[2], 2) + Math.Pow(role.PosZ - point[4], 2) <= Math.Pow(point[1] * 100, 2);
        }

        int Score(Gang.Guild guild)
        {
            return m_scores.TryGetValue(guild.Id, out int score) ? score : 0;
        }

        // The roles in the match's fight are told its winner and their ranks.
        void Finish(Match match)
        {
            bool leftWins = Score(match.Left) != Score(match.Right) ? Score(match.Left) > Score(match.Right) : match.LeftPower >= match.RightPower;
            Gang.Guild winner = leftWins ? match.Left : match.Right, loser = leftWins ? match.Right : match.Left;
            List<Session> fighters = Server.InGame.Where(s => s.Role.Copy?.Row.id == LeagueCopy && (s.Role.Guild == match.Left || s.Role.Guild == match.Right)).ToList();
            GCGangFightSumRankRet ranks = new GCGangFightSumRankRet { RetCode = 0, WinGangId = winner.Id, WinGangName = winner.Name, LosGangName = loser.Name };
            foreach (Session s in fighters)
                ranks.AddInfos(new Msg_GangFightSumRank { PlayerId = s.Role.PlayerId, Name = s.Role.Name, GangName = s.Role.Guild.Name,
                    Job = Gang.Job(s.Role), Power = Server.BaseInfo(s.Role).CombatPower, KillPoint = 0, Collection = Fighter(s.Role)[1],
                    Relive = Fighter(s.Role)[3], Occupation = Fighter(s.Role)[0] });     // no kills (the stand-in has no fight between roles); the score rank reads Occupation
            foreach (Session s in fighters)
            {
                s.Send(new GCRefreshGangFightStatus { CurStatus = 0 });
                s.Send(ranks);
                s.Send(new GCGangFightSumSelfRet { Bekilled = Fighter(s.Role)[2] });
            }
            if (Matches().Count == 1)
            {
                m_champion = winner;
                Array.Clear(m_standing, 0, m_standing.Length);
                m_standing[1] = winner.Master.Role.PlayerId;
            }
        }

        bool InLeagueFight(Role role)
        {
            return role.Copy?.Row.id == LeagueCopy && role.Guild != null;
        }

        int[] Fighter(Role role)
        {
            return m_fighters.TryGetValue(role.PlayerId, out int[] fighter) ? fighter : m_fighters[role.PlayerId] = new int[4];
        }

        // The two buffs (the client reads the constant's first two).
        static int[] CollectionBuffs => Config.GetConstant("gang_collection_buff").constant7.Take(2).ToArray();

        static bool Seeking(Role role)
        {
            return role.Buffs.Values.Any(b => b.Row.id == CollectionBuffs[0]);
        }

        // The envoy's buffs go on a member in the league's fight, with no end (the client's 0).
        void AddCollectionBuffs(Session session)
        {
            Role me = session.Role;
            int ret = !LeagueOpen() ? LeagueClosed : !InLeagueFight(me) ? NotInLeague : 0;
            if (ret == 0 && !Seeking(me))
                foreach (int id in CollectionBuffs)
                {
                    int index = me.NextBuffIndex++;
                    me.Buffs[index] = (Config.GetSkillBuff(id), long.MaxValue);
                    GCNewImpact impact = new GCNewImpact { ImpactId = id, ImpactIndex = index, CharId = me.PlayerId,
                        CharType = (int)Enum_ObjType.OBT_PLAYER, StackCount = 1, LifeTime = 0 };
                    foreach (Session s in Server.InGame.Where(s => s.Role.SceneId == me.SceneId))
                        s.Send(impact);
                }
            session.Send(new GCAskAddCollectionBuffRet { RetCode = ret });
        }

        void EndCollectionBuffs(Session session)
        {
            Role me = session.Role;
            foreach (int index in me.Buffs.Keys.Where(i => CollectionBuffs.Contains(me.Buffs[i].Row.id)).ToList())
            {
                GCDelImpact gone = new GCDelImpact { ImpactId = me.Buffs[index].Row.id, ImpactIndex = index, CharId = me.PlayerId,
                    CharType = (int)Enum_ObjType.OBT_PLAYER };
                me.Buffs.Remove(index);
                foreach (Session s in Server.InGame.Where(s => s.Role.SceneId == me.SceneId))
                    s.Send(gone);
            }
        }

        // A seeker hands in its treasures (score), ends its buffs (clear), or both.
        void Commit(Session session, bool clear, bool score)
        {
            Role me = session.Role;
            int ret = !InLeagueFight(me) ? NotInLeague : !Seeking(me) ? NoCollectionBuff : 0;
            Constant treasure = Config.GetConstant("gang_collection_item_id");
            int count = Bag.Count(me, treasure.constant7[0]);
            if (ret == 0 && score && count > 0 && Server.Area<Bag>().TakeItem(session, treasure.constant7[0], count))
            {
                int add = count * treasure.constant2;
                m_scores[me.Guild.Id] = Score(me.Guild) + add;
                Fighter(me)[0] += add;
                Fighter(me)[1] += count;
                session.Send(new GCGangFightScoreChanged { AddGangScore = add, AddPersonScore = add });
                foreach (Session s in Server.InGame.Where(s => InLeagueFight(s.Role) && MatchOf(s.Role)?.Id == MatchOf(me)?.Id))
                    TellScores(s);
            }
            if (ret == 0 && clear)
                EndCollectionBuffs(session);
            session.Send(new GCCommitCollectionItemRet { RetCode = ret });
        }

        // The gangs with their honour and power; the recommended one the other gang nearest the role's in power.
        GCRetGangMatch GangMatch(Role me)
        {
            List<Gang.Guild> guilds = Server.Area<Gang>().Guilds;
            int mine = Power(me.Guild);
            GCRetGangMatch ret = new GCRetGangMatch { RecommendGang = guilds.Where(g => g != me.Guild).OrderBy(g => Math.Abs(Power(g) - mine)).FirstOrDefault()?.Id ?? 0 };
            foreach (Gang.Guild guild in guilds)
                ret.AddRankList(new Msg_GangHonor { GangId = guild.Id, Name = guild.Name, Honor = Server.Area<GangHome>().Honour(guild), Power = Power(guild) });
            return ret;
        }

        // In the gang-scene activity's time a member goes into another gang's home (the client's tip
        // of NetModuleError.ACTIVITY_NO_START out of it).
        void Raid(Session session, Gang.Guild rival)
        {
            Role me = session.Role;
            int ret = me.Guild == null ? NotMember : !InRowTime(Config.GetCommonActivityReference(SceneActivity)) ? NetModuleError.ACTIVITY_NO_START : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = (int)GangModel.GangSceneType.gangSenceActivity });
            if (ret != 0 || rival == null)
                return;
            me.Raided = rival.Id;
            Server.Area<GangHome>().Go(session, rival.Id);
        }

        // A member in the fight calls its gang's others to it: asked first (1) for the cost, then
        // (2) the bound ingots taken, the ingots for what they lack (the client's 1000, which it
        // checks). The call's words to the others are the server's own, not in the config: none is sent.
        void CallPartners(Session session, int first)
        {
            Role me = session.Role;
            int bound = Math.Min(Bag.Money(me, ItemDef.VirtualType.BINDINGOT), CallCost);
            int ret = !InLeagueFight(me) ? NotInLeague
                : first == 2 && bound + Bag.Money(me, ItemDef.VirtualType.INGOT) < CallCost ? IngotShort : 0;
            if (ret == 0 && first == 2)
            {
                Server.Area<Bag>().TakeMoney(session, ItemDef.VirtualType.BINDINGOT, bound);
                Server.Area<Bag>().TakeMoney(session, ItemDef.VirtualType.INGOT, CallCost - bound);
            }
            session.Send(new GCGangFightSumAssistantRet { RetCode = ret, First = first });
        }

        // The champion's members: those standing in their places, then others to set in (five at
        // most); the client's five slots each set anew (an empty one for none: it keeps a slot the reply leaves out).
        GCAskGangFightWinInfoRet Champions()
        {
            if (m_champion != null && !Server.Area<Gang>().Guilds.Contains(m_champion))
                m_champion = null;      // the gang ended
            GCAskGangFightWinInfoRet ret = new GCAskGangFightWinInfoRet { WinGangId = m_champion?.Id ?? 0 };
            List<Role> members = m_champion == null ? new List<Role>() : Gang.Members(m_champion);
            foreach (Role role in members.OrderBy(r => Array.IndexOf(m_standing, r.PlayerId) is int at && at > 0 ? at : 9).Take(5))
            {
                int index = Array.IndexOf(m_standing, role.PlayerId);
                ret.AddWingGangInfo(new Msg_WinGangInfo { CareerId = role.CareerId, SexId = role.SexId, Name = role.Name, PlayerId = role.PlayerId,
                    Level = role.Level, JobId = Gang.Job(role), Index = index > 0 ? index : 0, BVaild = index > 0 ? 1 : 0 });
            }
            while (ret.wingGangInfoCount < 5)
                ret.AddWingGangInfo(new Msg_WinGangInfo { Name = string.Empty });
            return ret;
        }

        /// <summary>The league opens now, for as long as its row's time (a test's own call).</summary>
        public void OpenLeague()
        {
            CommonActivityReference row = Config.GetCommonActivityReference(League);
            m_leagueUntil = DateTime.Now + (TimeSpan.Parse(row.singleEndTime) - TimeSpan.Parse(row.singleActTime));
        }

        bool LeagueOpen()
        {
            return DateTime.Now < m_leagueUntil || InRowTime(Config.GetCommonActivityReference(League));
        }

        DateTime LeagueEnd()
        {
            DateTime end = DateTime.Today + TimeSpan.Parse(Config.GetCommonActivityReference(League).singleEndTime);
            return m_leagueUntil > DateTime.Now ? m_leagueUntil : end > DateTime.Now ? end : DateTime.Now;
        }

        // Whether now is in an activity row's time: one of its days (singleActCycle), singleActTime to singleEndTime.
        public static bool InRowTime(CommonActivityReference row)
        {
            DateTime now = DateTime.Now;
            return row.singleActCycle.Split(',').Any(d => d == "-1" || d == DateUtils.GetWeekDayIndex(now.DayOfWeek).ToString())
                && now.TimeOfDay >= TimeSpan.Parse(row.singleActTime) && now.TimeOfDay < TimeSpan.Parse(row.singleEndTime);
        }

        // A member of a gang in a quarter-final goes into the league's fight scene.
        void EnterLeague(Session session)
        {
            Role me = session.Role;
            int ret = !LeagueOpen() ? LeagueClosed
                : me.Guild == null || !Matches().Exists(x => x.Right != null && (x.Left == me.Guild || x.Right == me.Guild)) ? NotInLeague : 0;
            session.Send(new GCEnterFightRet { RetCode = ret });
            if (ret != 0 || me.Copy != null)
                return;
            Server.Area<Copy>().EnterUntilItsEventEnds(session, Config.GetCopyScene(LeagueCopy));
        }

        public override void EnterScene(Session session)
        {
            Gang.Guild[] group = InGuardFight(session.Role) ? GroupOf(session.Role.Guild) : null;
            if (group != null)
                session.Send(new GCRobFightIntegralSync { Attack = GuardScore(group[0]), Defence = GuardScore(group[1]) });
            session.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.Enum_GangCopyNotice_BonfireCloseTime, Param = NextStart(League) });
            if (InLeagueFight(session.Role))
            {
                // The fight on (1) and its time left (s), as the client's copy clock counts it.
                session.Send(new GCRefreshGangFightStatus { CurStatus = LeagueOpen() ? 1 : 0, LeftTime = (int)(LeagueEnd() - DateTime.Now).TotalSeconds });
                TellScores(session);
            }
            else if (Seeking(session.Role))
                EndCollectionBuffs(session);    // the fight left
        }

        Match MatchOf(Role role)
        {
            return Matches().Find(x => x.Right != null && (x.Left == role.Guild || x.Right == role.Guild));
        }

        // The scores of the match of a role in the league's fight.
        void TellScores(Session session)
        {
            Match match = MatchOf(session.Role);
            if (match != null)
                session.Send(new GCRefreshGangFightScore { LeftGangScore = Score(match.Left), RightGangScore = Score(match.Right) });
        }

        /// <summary>A quarter-final of the league: its gangs (the right none when the eight are short) and their power.</summary>
        class Match
        {
            public int Id;
            public Gang.Guild Left, Right;
            public int LeftPower, RightPower;
        }

        int Power(Gang.Guild guild)
        {
            return guild == null ? 0 : Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower);
        }

        // The qualifier's sum: the gang's week's activity and boss score.
        static int QualifierSum(Gang.Guild guild)
        {
            return guild.WeekActivity + guild.BossScore;
        }

        // The league's quarter-finals: the qualifier's first eight (by its sum, the week's activity and boss score), two by two.
        List<Match> Matches()
        {
            List<Gang.Guild> eight = Server.Area<Gang>().Guilds.OrderByDescending(QualifierSum).Take(8).ToList();
            List<Match> matches = new List<Match>();
            for (int i = 0; i < eight.Count; i += 2)
            {
                Gang.Guild right = i + 1 < eight.Count ? eight[i + 1] : null;
                matches.Add(new Match { Id = i / 2 + 1, Left = eight[i], Right = right, LeftPower = Power(eight[i]), RightPower = Power(right) });
            }
            return matches;
        }

        static int BetLeft(Role role)
        {
            if (role.BetDay != DateTime.Today)
            {
                role.BetDay = DateTime.Today;
                role.BetsToday = 0;
                role.Bets.Clear();
            }
            return Config.GetConstant("gang_fight_bet").constant2 - role.BetsToday;
        }

        // The bets' state: the matches one may bet on (both sides drawn; none before two gangs are)
        // and the role's bets on them.
        GCGetBetInfoListRet BetInfo(Role role, int type, int update, IEnumerable<Match> matches)
        {
            GCGetBetInfoListRet ret = new GCGetBetInfoListRet { RetCode = 0, BetType = type, Update = update, RemainIntegral = BetLeft(role) };
            long start = NextStart(League);
            foreach (Match match in matches.Where(m => m.Right != null))
            {
                int[] votes = { 0, 0 };
                foreach (Session other in Server.InGame)
                    foreach (Msg_BetInfo bet in other.Role.Bets.Where(b => b.BetMatchid == match.Id))
                        votes[bet.BetTeamid == match.Left.Id ? 0 : 1]++;
                int power = match.LeftPower + match.RightPower;
                ret.AddMatchList(new Msg_MatchBetInfo { Matchid = match.Id, StartTime = start, Ext1 = 8,
                    Team1id = match.Left.Id, Team1 = match.Left.Name, Power1 = match.LeftPower, Vote1Num = votes[0],
                    Team1ratio = match.LeftPower > 0 ? 100 * power / match.LeftPower : 200,
                    Team2id = match.Right.Id, Team2 = match.Right.Name, Power2 = match.RightPower, Vote2Num = votes[1],
                    Team2ratio = match.RightPower > 0 ? 100 * power / match.RightPower : 200 });
                foreach (Msg_BetInfo bet in role.Bets.Where(b => b.BetMatchid == match.Id))
                    ret.AddBetList(new Msg_BetInfo { BetMatchid = bet.BetMatchid, BetTeamid = bet.BetTeamid, BetNum = bet.BetNum, ItemType = bet.ItemType });
            }
            return ret;
        }

        void Bet(Session session, CGBet m)
        {
            Role me = session.Role;
            Match match = Matches().Find(x => x.Id == m.Match && x.Right != null);
            int ret = match == null || (m.Team != match.Left.Id && m.Team != match.Right.Id) ? NoSide
                : m.ItemNum <= 0 || m.ItemNum > BetLeft(me) ? NoBetLeft : 0;
            if (ret == 0)
            {
                me.BetsToday += m.ItemNum;
                Msg_BetInfo bet = me.Bets.Find(b => b.BetMatchid == m.Match && b.BetTeamid == m.Team);
                if (bet == null)
                    me.Bets.Add(bet = new Msg_BetInfo { BetMatchid = m.Match, BetTeamid = m.Team, ItemType = m.ItemType });
                bet.BetNum += m.ItemNum;
            }
            session.Send(new GCBetRet { RetCode = ret, BetType = m.BetType });
            if (ret == 0)
                session.Send(BetInfo(me, m.BetType, 1, new[] { match }));
        }

        // An activity's next start (ms since 1970): the first day of its row's cycle, from today, whose
        // start (or, open, its end: the time open now while it runs) is yet to come.
        static long NextStart(int activity, bool open = false)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(activity);
            TimeSpan start = TimeSpan.Parse(row.singleActTime);
            DateTime day = DateTime.Today;
            while (day + (open ? TimeSpan.Parse(row.singleEndTime) : start) <= DateTime.Now || !row.singleActCycle.Split(',').Any(d => d == "-1" || d == DateUtils.GetWeekDayIndex(day.DayOfWeek).ToString()))
                day = day.AddDays(1);
            return new DateTimeOffset(day + start).ToUnixTimeMilliseconds();
        }
    }
}
