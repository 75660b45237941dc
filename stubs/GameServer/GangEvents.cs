// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's events. The gang activity hub (GangActivityPanel: the rows of CommonActivityReference
// 27's sub-activities) asks for the state of the role's gang activities (CGGangActivityStatus):
// its donations today (Constant gang_donate_times). The gang-scene activity (CommonActivityReference
// 48) is on in its row's time: a member asking
// (CGAskGangActivityType) is told so and the time left; the honour rank
// (CGGangHonor) lists the gangs with their honour (the activity's tasks handed in: GangHome) and
// their members' combat power.
// The gang's red packets (GangRedpacketPanel): a member sends one of the packets that Constant
// gang_gold_redpacket_0N / gang_ingot_redpacket_0N offer (constant7: shares, the money's item, the
// money, the two items the sender gets and their counts, the ingots it costs at 8) and the members take its shares, each an equal part (the last
// what is left), as many a day as VipConfig privilege13 / privilege14 (index 1) allow.
// The manor contest (GangManorPkPanel, CommonActivityReference 43; the manors of ManorContend), by
// the clock: on the row's days (singleActCycle) the sides are supported until singleActTime and
// fight until singleEndTime, the other days are for bids. A role is told the state (GCContendState,
// with the time the next one comes: the calendar and the manor page read the contest's day from it)
// as it enters its first scene on a connection (not each: a master whose gang has not bid would be
// asked to at each), and a member as each state comes. A master or
// sub-master bids its gang's funds on a manor (CGBidContend: Constant manor_contend_bid's constant2
// on a manor none bid on, else the first side's bid and its constant7[0] more): the two highest bids
// are its sides, a side outbid gets its funds back. A role supports a side of a manor with two sides
// (CGSupContend: manor_contend_sup's amounts of bound ingots, ingots for what they lack, its
// supports a day). As the fight comes a side alone owns its manor; two sides' members enter its
// scene (CGGangCopyEnter manorFight: CopyScene 142, a copy that leaving ends), where a member takes
// one of the other side's flags (CGPickFlag: Constant manor_contend_npc) and hands it in at its own
// side's circle (CGHandInFlag: a flag and monor_contend_area's constant2 to its side's score); the
// fighters are told the flags (GCContendFlagSync) and the scores (GCContendScoreSync). As the fight
// ends (GCContendFightEnd) the higher score owns the manor, at equal scores the stronger side.
// The owner's members take the manor's prize (CGContendPrize: an item of its daily) once a day.
// A role that quit its gang (CGOutGang) may apply to none for its cooldown (Constant gang_out_cd, as
// GangManager.GangOutCD counts it); clearing it (CGClearGangCd) costs ingots, as GangOutCost counts.
using System;
using System.Collections.Generic;
using System.Linq;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int RedpacketsSent, RedpacketsTaken;     // today's, on RedpacketDay
        public DateTime RedpacketDay;
        public DateTime GangQuitAt;                     // when it last quit a gang (CGOutGang), none once cleared
        public int ManorSupports;                       // the manor sides it supported on ManorSupportDay
        public DateTime ManorSupportDay, ManorPrizeDay; // the day it took its gang's manor's prize
        public int ManorFlag;                           // the manor fight's flag it carries (SceneNpcInfo id), 0 none
    }

    public class GangEvents : Area
    {
        // The Dictionary texts of the red packets' refusals, as the panel words them; not a member.
        const int NoSendTimes = 522403, NoTakeTimes = 522404, IngotShort = 522405, NotMember = NetModuleError.GANG_ERROR_NO_GANG;
        // The item id of bound ingots (a packet holds, or its sender gets, gold or bound ingots).
        const int BoundIngotItem = 100003;

        /// <summary>A red packet sent: its money and shares, and the shares taken.</summary>
        class Redpacket
        {
            public long Id, SendTime, Money;
            public Role Sender;
            public int Shares, MoneyItem;
            public List<Msg_RedpacketOneInfo> Taken = new List<Msg_RedpacketOneInfo>();

            // A new message each time (a message sent once keeps the size it was sent with).
            public Msg_RedpacketInfo Info()
            {
                Msg_RedpacketInfo info = new Msg_RedpacketInfo { SenderGuid = Sender.Guid, PlayerName = Sender.Name, Packetid = Id,
                    Sendtime = SendTime, Moneysum = Money, Splitnum = Shares, Moneytype = MoneyItem };
                foreach (Msg_RedpacketOneInfo one in Taken)
                    info.AddInfos(one);
                return info;
            }
        }

        // A quit's cooldown and the Dictionary text of too few ingots to clear it.
        public const int QuitCd = NetModuleError.Gang_Out_Time_CD;
        const int ClearIngotsShort = 500338;

        const int Manor = 43, BidRefused = 6657, WealthShort = 500087;
        // The manor fight: its scene and copy, GangModel.GangSceneType.manorFight, a flag's states as
        // GangManager reads them, and the Dictionary texts of its refusals (not its time, not a side).
        const int ManorScene = (int)GameDefines.SceneId.SCENE_GANGMANOR, ManorCopy = 142, ManorFight = 4;
        const int FlagTaken = 1, FlagHandedIn = 3, FlagDropped = 2, NotFighting = 6648, NotASide = 6645;
        // The Dictionary texts of the support's refusals, as GangManorSpritePanel words them.
        const int NotSupportTime = 6662, NoSupports = 6663, NoSide = 6664, SupportShort = 6667;

        /// <summary>A side of a manor: its gang, the funds it bid and the supports it got.</summary>
        class Bid
        {
            public Gang.Guild Guild;
            public int Funds, Supports, Flags;  // Flags: handed in in its fight
        }

        // Each manor's sides, the highest bid first, and its owner; the contest's state and when the next comes.
        readonly Dictionary<int, List<Bid>> m_bids = new Dictionary<int, List<Bid>>();
        readonly Dictionary<int, Gang.Guild> m_owners = new Dictionary<int, Gang.Guild>();
        Enum_ManorState m_manorState = Enum_ManorState.Enum_SignUp;
        DateTime m_manorNext;
        readonly HashSet<(Session, Role)> m_manorTold = new HashSet<(Session, Role)>();   // the roles told the state, by their session

        readonly Dictionary<Gang.Guild, List<Redpacket>> m_packets = new Dictionary<Gang.Guild, List<Redpacket>>();
        long m_lastPacketId;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGGangActivityStatus _:
                    session.Send(new GCGangActivityStatusRet { GangDonateTimes = me.GangDonateDay == DateTime.Today ? me.GangDonateTimes : 0 });
                    return true;
                case CGAskRedpacket m:
                    session.Send(Redpackets(me, m.Packettype));
                    return true;
                case CGSendRedpacket m:
                    SendRedpacket(session, m);
                    return true;
                case CGRobRedpacket m:
                    RobRedpacket(session, m);
                    return true;
                case CGAskContend _:
                    Tick(session);
                    GCAskContendRet manors = new GCAskContendRet { RetCode = 0, SupNum = SupportsLeft(me) };
                    foreach (int id in ManorContend.m_dicValues.Keys)
                        manors.AddInfos(ManorInfo(id));
                    session.Send(manors);
                    session.Send(PrizeState(me));
                    return true;
                case CGBidContend m:
                    BidManor(session, m);
                    return true;
                case CGSupContend m:
                    SupportManor(session, m);
                    return true;
                case CGContendPrize _:
                    Gang.Guild owner = me.Guild;
                    int manor = m_owners.FirstOrDefault(o => o.Value == owner && owner != null).Key;
                    if (manor > 0 && me.ManorPrizeDay != DateTime.Today && Server.Area<Bag>().GiveItem(session, Config.GetManorContend(manor).daily, 1))
                        me.ManorPrizeDay = DateTime.Today;
                    session.Send(PrizeState(me));
                    return true;
                case CGGangCopyEnter m when m.ActivityType == ManorFight:
                    EnterManorFight(session);
                    return true;
                case CGPickFlag m:
                    int fight = FightOf(me);
                    SceneNpcInfo flag = Flags().FirstOrDefault(f => f.id == m.Flagid);
                    if (fight > 0 && me.ManorFlag == 0 && flag != null && FlagSide(flag) != SideOf(me) && !Fighters(fight).Any(s => s.Role.ManorFlag == flag.id))
                    {
                        me.ManorFlag = flag.id;
                        Tell(fight, FlagState(fight));
                    }
                    return true;
                case CGHandInFlag _:
                    fight = FightOf(me);
                    if (fight > 0 && me.ManorFlag != 0)
                    {
                        Bids(fight)[SideOf(me)].Flags++;
                        Tell(fight, FlagState(fight, me, FlagHandedIn));
                        me.ManorFlag = 0;
                        Tell(fight, Scores(fight));
                    }
                    return true;
                case CGAskGangActivityType _:
                    session.Send(SceneActivityState(me));
                    return true;
                case CGClearGangCd _:
                    int cleared = InQuitCd(me) && !Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, QuitCdHours(me, DateTime.Now) * Config.GetConstant("gang_out_cd").constant2)
                        ? ClearIngotsShort : 0;
                    if (cleared == 0)
                        me.GangQuitAt = DateTime.MinValue;
                    session.Send(new GCClearGangCdRet { RetCode = cleared });
                    return true;
                case CGGangHonor _:
                    GCRetGangHonorRank rank = new GCRetGangHonorRank();
                    foreach (Gang.Guild guild in Server.Area<Gang>().Guilds)
                        rank.AddRankList(new Msg_GangHonor { GangId = guild.Id, Name = guild.Name, Honor = Server.Area<GangHome>().Honour(guild),
                            Power = Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower) });
                    session.Send(rank);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            Enum_ManorState state = ManorStateAt(DateTime.Now, out m_manorNext);
            if (state == m_manorState)
                return;
            if (state == Enum_ManorState.Enum_Fight)
                foreach (int manor in ManorContend.m_dicValues.Keys.Where(id => Bids(id).Count == 1))
                    m_owners[manor] = Bids(manor)[0].Guild;     // a side alone wins it unfought
            else if (m_manorState == Enum_ManorState.Enum_Fight)
                // The higher score wins, at equal scores the stronger side; its fighters are told.
                foreach (int manor in ManorContend.m_dicValues.Keys.Where(id => Bids(id).Count == 2))
                {
                    m_owners[manor] = Bids(manor).OrderByDescending(b => b.Flags).ThenByDescending(b => Gang.Members(b.Guild).Sum(role => Server.BaseInfo(role).CombatPower)).First().Guild;
                    foreach (Session fighter in Fighters(manor))
                    {
                        fighter.Role.ManorFlag = 0;
                        fighter.Send(new GCContendFightEnd());
                    }
                }
            if (state == Enum_ManorState.Enum_SignUp)
                m_bids.Clear();
            m_manorState = state;
            foreach (Session other in Server.InGame.Where(other => other.Role.Guild != null))
                other.Send(ManorStateNotice());
        }

        // A side's member goes into its manor's fight; the time left (s) as the client's clock counts it.
        void EnterManorFight(Session session)
        {
            Role me = session.Role;
            int ret = m_manorState != Enum_ManorState.Enum_Fight ? NotFighting : FightOf(me.Guild) == 0 ? NotASide : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = ManorFight, Temp = (int)(m_manorNext - DateTime.Now).TotalSeconds });
            if (ret != 0 || me.SceneId == ManorScene)
                return;
            Server.Area<Copy>().EnterUntilItsEventEnds(session, Config.GetCopyScene(ManorCopy));
        }

        // A role is told the contest's state once; in the fight's scene a fighter the scores and the flags;
        // one who left it with a flag drops it.
        public override void EnterScene(Session session)
        {
            Role me = session.Role;
            Tick(session);
            if (m_manorTold.Add((session, me)))
                session.Send(ManorStateNotice());
            int fight = m_manorState == Enum_ManorState.Enum_Fight ? FightOf(me.Guild) : 0;
            if (fight > 0 && me.SceneId == ManorScene)
            {
                session.Send(Scores(fight));
                session.Send(FlagState(fight));
            }
            else if (me.ManorFlag != 0)
            {
                if (fight > 0)
                    Tell(fight, FlagState(fight, me, FlagDropped));
                me.ManorFlag = 0;
            }
        }

        // The manor whose fight the gang is a side of (two sides bid on it), 0 none.
        int FightOf(Gang.Guild guild)
        {
            return ManorContend.m_dicValues.Keys.FirstOrDefault(id => guild != null && Bids(id).Count == 2 && Bids(id).Exists(b => b.Guild == guild));
        }

        // The manor the role fights for in its scene now, 0 none.
        int FightOf(Role role)
        {
            return m_manorState == Enum_ManorState.Enum_Fight && role.SceneId == ManorScene ? FightOf(role.Guild) : 0;
        }

        // The role's side in its fight: 0 the left (the higher bid), 1 the right.
        int SideOf(Role role)
        {
            return Bids(FightOf(role.Guild)).FindIndex(b => b.Guild == role.Guild);
        }

        // The fight's flags (SceneNpcInfo rows of its scene whose NpcBase Constant manor_contend_npc
        // names) and the side each is of (its models 0-2 the left's).
        static List<SceneNpcInfo> Flags()
        {
            int[] models = Config.GetConstant("manor_contend_npc").constant7;
            return SceneNpcInfo.m_dicValues.Values.Where(f => f.sceneId == ManorScene && models.Contains(f.npcId)).OrderBy(f => f.id).ToList();
        }

        static int FlagSide(SceneNpcInfo flag)
        {
            return Array.IndexOf(Config.GetConstant("manor_contend_npc").constant7, flag.npcId) < 3 ? 0 : 1;
        }

        List<Session> Fighters(int manor)
        {
            return Server.InGame.Where(s => s.Role.SceneId == ManorScene && FightOf(s.Role.Guild) == manor).ToList();
        }

        void Tell(int manor, PacketDistributed message)
        {
            foreach (Session fighter in Fighters(manor))
                fighter.Send(message);
        }

        // The fight's flags: taken (by its carrier) or in their place; the one its carrier just let go
        // in the state it was let go (the client takes it off that carrier).
        GCContendFlagSync FlagState(int manor, Role letGoBy = null, int state = 0)
        {
            GCContendFlagSync sync = new GCContendFlagSync();
            List<Bid> sides = Bids(manor);
            foreach (SceneNpcInfo flag in Flags())
            {
                Role carrier = Fighters(manor).Select(s => s.Role).FirstOrDefault(r => r.ManorFlag == flag.id && r != letGoBy);
                bool letGo = letGoBy != null && letGoBy.ManorFlag == flag.id;
                int[] at = DConfig.GetIntArray3(flag.GetPara1());
                sync.AddSync(new Msg_ManorFlag { Newstate = carrier != null ? FlagTaken : letGo ? state : 0,
                    Newownerid = carrier != null ? carrier.PlayerId : letGo ? letGoBy.PlayerId : 0, GangId = sides[FlagSide(flag)].Guild.Id, X = at[0], Z = at[2], Name = flag.npcName });
            }
            return sync;
        }

        GCContendScoreSync Scores(int manor)
        {
            List<Bid> sides = Bids(manor);
            int score = Config.GetConstant("monor_contend_area").constant2;
            return new GCContendScoreSync { Sync = new Msg_ManorScore { Leftid = sides[0].Guild.Id, LeftScore = sides[0].Flags * score, Leftflag = sides[0].Flags,
                Rightid = sides[1].Guild.Id, RightScore = sides[1].Flags * score, Rightflag = sides[1].Flags } };
        }

        // The contest's state by the clock and when the next comes: on its row's day (singleActCycle)
        // the sides are supported until singleActTime and fight until singleEndTime; bids on the others.
        static Enum_ManorState ManorStateAt(DateTime now, out DateTime next)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(Manor);
            DateTime start = now.Date + TimeSpan.Parse(row.singleActTime), end = now.Date + TimeSpan.Parse(row.singleEndTime);
            next = ManorDay(now.Date) != now.Date || now >= end ? ManorDay(now.Date.AddDays(1)) : now < start ? start : end;
            return next == start ? Enum_ManorState.Enum_Sprite : next == end ? Enum_ManorState.Enum_Fight : Enum_ManorState.Enum_SignUp;
        }

        // The hours of the role's last quit's cooldown from that time (Constant gang_out_cd: the
        // hours of its first, second ... quit, the last given for the later ones), up to the day's end, as
        // GangManager.GangOutCost counts what clearing it costs.
        static int QuitCdHours(Role role, DateTime from)
        {
            int hours = Config.GetConstant("gang_out_cd").constant7.Where((h, i) => h > 0 && i < Math.Max(role.OutGangTimes, 1)).DefaultIfEmpty(24).Last();
            return Math.Min(hours, (int)Math.Ceiling((from.Date.AddDays(1) - from).TotalHours));
        }

        /// <summary>Whether the role quit a gang less than its cooldown ago (it may apply to none).</summary>
        public static bool InQuitCd(Role role)
        {
            return role.GangQuitAt.AddHours(QuitCdHours(role, role.GangQuitAt)) > DateTime.Now;
        }

        // Whether the gang-scene activity is on for the role's gang (status 1) and its time left (ms).
        GCRetGangActivityType SceneActivityState(Role role)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(GangFight.SceneActivity);
            long left = GangFight.InRowTime(row) ? (long)(DateTime.Today + TimeSpan.Parse(row.singleEndTime) - DateTime.Now).TotalMilliseconds : 0;
            return new GCRetGangActivityType { Status = role.Guild != null && left > 0 ? 1 : 0, Time = left };
        }

        // The first of the manor contest's days (its row's singleActCycle) from this one.
        static DateTime ManorDay(DateTime day)
        {
            string[] days = Config.GetCommonActivityReference(Manor).singleActCycle.Split(',');
            while (!days.Any(d => d == "-1" || d == DateUtils.GetWeekDayIndex(day.DayOfWeek).ToString()))
                day = day.AddDays(1);
            return day;
        }

        GCContendState ManorStateNotice()
        {
            return new GCContendState { State = (int)m_manorState, RemainTime = (int)new DateTimeOffset(m_manorNext).ToUnixTimeSeconds() };
        }

        // The supports the role has left today (Constant manor_contend_sup's constant6).
        static int SupportsLeft(Role role)
        {
            if (role.ManorSupportDay != DateTime.Today)
            {
                role.ManorSupportDay = DateTime.Today;
                role.ManorSupports = 0;
            }
            return (int)Config.GetConstant("manor_contend_sup").constant6 - role.ManorSupports;
        }

        // Whether the role's gang owns a manor (its members may take its prize) and the role took it today.
        GCContendPrizeRet PrizeState(Role role)
        {
            return new GCContendPrizeRet { AllowAward = role.Guild != null && m_owners.ContainsValue(role.Guild) ? 1 : 0,
                HasGetAward = role.ManorPrizeDay == DateTime.Today ? 1 : 0 };
        }

        // A support of one of the sides of a manor with one of the amounts of manor_contend_sup
        // (constant3 to constant5), in bound ingots and, for what they lack, ingots.
        void SupportManor(Session session, CGSupContend m)
        {
            Role me = session.Role;
            Constant rule = Config.GetConstant("manor_contend_sup");
            List<Bid> bids = Config.GetManorContend(m.Manorid) != null ? Bids(m.Manorid) : null;
            Bid side = bids != null && bids.Count == 2 ? bids.Find(b => b.Guild.Id == m.GangId) : null;
            int ret = m_manorState != Enum_ManorState.Enum_Sprite ? NotSupportTime : SupportsLeft(me) <= 0 ? NoSupports
                : side == null || !new[] { rule.constant3, rule.constant4, rule.constant5 }.Contains(m.SupNum) ? NoSide
                : me.BindBankMoney + me.BankMoney < m.SupNum ? SupportShort : 0;
            if (ret == 0)
            {
                int bound = Math.Min(me.BindBankMoney, m.SupNum);
                Server.Area<Bag>().TakeMoney(session, VirtualType.BINDINGOT, bound);
                Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, m.SupNum - bound);
                me.ManorSupports++;
                side.Supports++;
            }
            GCSupContendRet reply = new GCSupContendRet { RetCode = ret };
            if (bids != null)
                reply.Infos = ManorInfo(m.Manorid);
            session.Send(reply);
        }

        List<Bid> Bids(int manor)
        {
            if (!m_bids.ContainsKey(manor))
                m_bids[manor] = new List<Bid>();
            m_bids[manor].RemoveAll(b => !Server.Area<Gang>().Guilds.Contains(b.Guild));     // a gang ended
            return m_bids[manor];
        }

        // A new message each time: a manor and its sides (the highest bid on the left).
        Msg_ManorInfo ManorInfo(int manor)
        {
            Gang.Guild owner;
            if (m_owners.TryGetValue(manor, out owner) && !Server.Area<Gang>().Guilds.Contains(owner))
            {
                m_owners.Remove(manor);                                                 // a gang ended
                owner = null;
            }
            Msg_ManorInfo info = new Msg_ManorInfo { Manorid = manor, IsOpen = 1, Ownerid = owner != null ? owner.Id : 0, OwnerName = owner != null ? owner.Name : string.Empty,
                LeftName = string.Empty, LeftLeader = string.Empty, LeftNum = string.Empty, RightName = string.Empty, RightLeader = string.Empty, RightNum = string.Empty };
            List<Bid> bids = Bids(manor);
            for (int i = 0; i < bids.Count; i++)
            {
                Gang.Guild guild = bids[i].Guild;
                Role master = guild.Master.Role;
                int power = Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower);
                string members = guild.Members.Count.ToString();
                if (i == 0)
                {
                    info.Leftid = guild.Id; info.LeftName = guild.Name; info.LeftLeader = master.Name; info.LeftNum = members;
                    info.Leftbidnum = bids[i].Funds; info.Leftsup = bids[i].Supports; info.LeftLv = guild.Level; info.LeftPower = power; info.LeftCareer = master.CareerId; info.LeftSex = master.SexId;
                }
                else
                {
                    info.Rightid = guild.Id; info.RightName = guild.Name; info.RightLeader = master.Name; info.RightNum = members;
                    info.Rightbidnum = bids[i].Funds; info.Rightsup = bids[i].Supports; info.RightLv = guild.Level; info.RightPower = power; info.RightCareer = master.CareerId; info.RightSex = master.SexId;
                }
            }
            return info;
        }

        void BidManor(Session session, CGBidContend m)
        {
            Gang.Guild guild = session.Role.Guild;
            Constant rule = Config.GetConstant("manor_contend_bid");
            List<Bid> bids = Config.GetManorContend(m.Manorid) != null ? Bids(m.Manorid) : null;
            int least = bids == null || bids.Count == 0 ? rule.constant2 : bids[0].Funds + rule.constant7[0];
            int ret = guild == null ? NotMember : bids == null || m_manorState != Enum_ManorState.Enum_SignUp || m.Bidnum < least
                || Gang.Job(session.Role) > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER || bids.Exists(b => b.Guild == guild) ? BidRefused
                : guild.Wealth < m.Bidnum ? WealthShort : 0;
            if (ret == 0)
            {
                guild.Wealth -= m.Bidnum;
                bids.Insert(0, new Bid { Guild = guild, Funds = m.Bidnum });
                if (bids.Count > 2)
                {
                    bids[2].Guild.Wealth += bids[2].Funds;
                    Server.Area<Gang>().SendWealth(bids[2].Guild);
                    bids.RemoveAt(2);
                }
                Server.Area<Gang>().SendWealth(guild);
            }
            GCBidContendRet reply = new GCBidContendRet { RetCode = ret };
            if (bids != null)
                reply.Infos = ManorInfo(m.Manorid);
            session.Send(reply);
        }

        static int[] RedpacketTimes(Role role)
        {
            if (role.RedpacketDay != DateTime.Today)
            {
                role.RedpacketDay = DateTime.Today;
                role.RedpacketsSent = role.RedpacketsTaken = 0;
            }
            VipConfig vip = Config.GetVipConfig(role.VipLevel + 1);
            return new[] { vip.privilege13[1] - role.RedpacketsSent, vip.privilege14[1] - role.RedpacketsTaken };
        }

        List<Redpacket> Packets(Gang.Guild guild)
        {
            if (!m_packets.ContainsKey(guild))
                m_packets[guild] = new List<Redpacket>();
            return m_packets[guild];
        }

        GCAskRedpacketRet Redpackets(Role me, int type)
        {
            if (me.Guild == null)
                return new GCAskRedpacketRet { RetCode = NotMember, Packettype = type };
            int[] times = RedpacketTimes(me);
            GCAskRedpacketRet ret = new GCAskRedpacketRet { RetCode = 0, Packettype = type, Sendnum = times[0], Gotnum = times[1] };
            foreach (Redpacket packet in Packets(me.Guild))
                ret.AddInfos(packet.Info());
            return ret;
        }

        static VirtualType MoneyOf(int item)
        {
            return item == BoundIngotItem ? VirtualType.BINDINGOT : VirtualType.COIN;
        }

        // The Constant row of the packet the request names (its shares, money's item and money).
        static Constant RedpacketKind(CGSendRedpacket m)
        {
            foreach (string name in new[] { "gang_gold_redpacket_01", "gang_gold_redpacket_02", "gang_ingot_redpacket_01", "gang_ingot_redpacket_02" })
            {
                Constant row = Config.GetConstant(name);
                if (row != null && row.constant7[0] == m.Splitnum && row.constant7[1] == m.Moneytype && row.constant7[2] == m.Money)
                    return row;
            }
            return null;
        }

        void SendRedpacket(Session session, CGSendRedpacket m)
        {
            Role me = session.Role;
            Constant kind = RedpacketKind(m);
            int ret = me.Guild == null || kind == null ? NotMember : RedpacketTimes(me)[0] <= 0 ? NoSendTimes
                : Bag.Money(me, VirtualType.INGOT) < kind.constant7[8] ? IngotShort : 0;
            GCSendRedpacketRet reply = new GCSendRedpacketRet { RetCode = ret, Packettype = m.Packettype };
            if (ret == 0)
            {
                Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, kind.constant7[8]);
                Server.Area<Bag>().GiveMoney(session, MoneyOf(kind.constant7[3]), kind.constant7[4]);
                Server.Area<Bag>().GiveMoney(session, MoneyOf(kind.constant7[5]), kind.constant7[6]);
                me.RedpacketsSent++;
                Redpacket packet = new Redpacket { Sender = me, Id = ++m_lastPacketId, SendTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    Money = m.Money, Shares = m.Splitnum, MoneyItem = m.Moneytype };
                Packets(me.Guild).Add(packet);
                reply.Packetid = packet.Id;
                reply.Infos = packet.Info();
            }
            session.Send(reply);
            if (ret == 0)
                session.Send(Redpackets(me, m.Packettype));
        }

        void RobRedpacket(Session session, CGRobRedpacket m)
        {
            Role me = session.Role;
            Redpacket packet = me.Guild == null ? null : Packets(me.Guild).Find(p => p.Id == m.Packetid);
            int ret = packet == null ? NotMember : RedpacketTimes(me)[1] <= 0 || packet.Taken.Count >= packet.Shares
                || packet.Taken.Exists(one => one.PlayerGuid == me.Guid) ? NoTakeTimes : 0;
            if (ret == 0)
            {
                long share = packet.Money / packet.Shares;
                if (packet.Taken.Count == packet.Shares - 1)
                    share = packet.Money - share * (packet.Shares - 1);
                me.RedpacketsTaken++;
                packet.Taken.Add(new Msg_RedpacketOneInfo { PlayerName = me.Name, PlayerGuid = me.Guid,
                    Gottime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), GotNum = (int)share });
                Server.Area<Bag>().GiveMoney(session, MoneyOf(packet.MoneyItem), (int)share);
            }
            GCRobRedpacketRet reply = new GCRobRedpacketRet { RetCode = ret, Packettype = m.Packettype, Packetid = m.Packetid };
            if (packet != null)
                reply.Infos = packet.Info();
            session.Send(reply);
        }
    }
}
