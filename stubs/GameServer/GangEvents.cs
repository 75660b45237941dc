// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's events. The gang activity hub (GangActivityPanel: the rows of CommonActivityReference
// 27's sub-activities) asks for the state of the role's gang activities (CGGangActivityStatus):
// its donations today (Constant gang_donate_times). The gang-scene activity (CommonActivityReference
// 48) is on in its row's time: a member asking
// (CGAskGangActivityType) is told so and the time left; the honour rank
// (CGGangHonor) lists the gangs with their honour (none won yet: the activity's fights are not
// carried) and their members' combat power.
// The gang's red packets (GangRedpacketPanel): a member sends one of the packets that Constant
// gang_gold_redpacket_0N / gang_ingot_redpacket_0N offer (constant7: shares, the money's item, the
// money, the two items the sender gets and their counts, the ingots it costs at 8) and the members take its shares, each an equal part (the last
// what is left), as many a day as VipConfig privilege13 / privilege14 (index 1) allow.
// The manor contest (GangManorPkPanel, CommonActivityReference 43; the manors of ManorContend): bids
// from the first role's coming in to the next of the row's days (singleActCycle); that day is for
// supporting the sides until its fight (singleActTime to singleEndTime), then bids again to the next
// such day. A member is told the state (GCContendState, with the time the next one comes) on its
// first asking for the manors (CGAskContend) and as each state comes; a role without a gang has no
// part in it (the client would ask its job). A master or sub-master bids its gang's funds on a manor
// (CGBidContend: Constant manor_contend_bid's constant2 on a manor none bid on, else the first
// side's bid and its constant7[0] more): the two highest bids are its sides, a side outbid gets its
// funds back.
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
    }

    public class GangEvents : Area
    {
        // The Dictionary texts of the red packets' refusals, as the panel words them; not a member.
        const int NoSendTimes = 522403, NoTakeTimes = 522404, IngotShort = 522405, NotMember = 500014;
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

        const int Manor = 43, BidRefused = 6657, WealthShort = 500087, SceneActivity = 48;

        /// <summary>A side of a manor: its gang and the funds it bid.</summary>
        class Bid
        {
            public Gang.Guild Guild;
            public int Funds;
        }

        // Each manor's sides, the highest bid first; the contest's state and when the next comes.
        readonly Dictionary<int, List<Bid>> m_bids = new Dictionary<int, List<Bid>>();
        Enum_ManorState m_manorState = Enum_ManorState.Enum_SignUp;
        DateTime m_manorNext;                       // none before the first asking
        readonly HashSet<Session> m_manorTold = new HashSet<Session>();   // the sessions told the state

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
                    if (me.Guild != null && m_manorTold.Add(session))
                        session.Send(ManorStateNotice());
                    GCAskContendRet manors = new GCAskContendRet { RetCode = 0, SupNum = 0 };
                    foreach (int id in ManorContend.m_dicValues.Keys)
                        manors.AddInfos(ManorInfo(id));
                    session.Send(manors);
                    return true;
                case CGBidContend m:
                    BidManor(session, m);
                    return true;
                case CGAskGangActivityType _:
                    session.Send(SceneActivityState(me));
                    return true;
                case CGGangHonor _:
                    GCRetGangHonorRank rank = new GCRetGangHonorRank();
                    foreach (Gang.Guild guild in Server.Area<Gang>().Guilds)
                        rank.AddRankList(new Msg_GangHonor { GangId = guild.Id, Name = guild.Name, Honor = 0,
                            Power = Gang.Members(guild).Sum(role => Server.BaseInfo(role).CombatPower) });
                    session.Send(rank);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            if (ManorNext() > DateTime.Now)
                return;
            CommonActivityReference row = Config.GetCommonActivityReference(Manor);
            if (m_manorState == Enum_ManorState.Enum_SignUp)
            {
                m_manorState = Enum_ManorState.Enum_Sprite;
                m_manorNext = DateTime.Today + TimeSpan.Parse(row.singleActTime);
            }
            else if (m_manorState == Enum_ManorState.Enum_Sprite)
            {
                m_manorState = Enum_ManorState.Enum_Fight;
                m_manorNext = DateTime.Today + TimeSpan.Parse(row.singleEndTime);
            }
            else
            {
                m_manorState = Enum_ManorState.Enum_SignUp;
                m_manorNext = ManorDay(DateTime.Today.AddDays(1));
                m_bids.Clear();
            }
            m_manorTold.Clear();
            foreach (Session other in Server.InGame.Where(other => other.Role.Guild != null))
            {
                m_manorTold.Add(other);
                other.Send(ManorStateNotice());
            }
        }

        // Whether the gang-scene activity is on for the role's gang (status 1) and its time left (ms).
        GCRetGangActivityType SceneActivityState(Role role)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(SceneActivity);
            DateTime now = DateTime.Now, end = DateTime.Today + TimeSpan.Parse(row.singleEndTime);
            bool byRow = row.singleActCycle.Split(',').Any(d => d == "-1" || d == DateUtils.GetWeekDayIndex(now.DayOfWeek).ToString())
                && now.TimeOfDay >= TimeSpan.Parse(row.singleActTime);
            if (!byRow)
                end = now;
            long left = (long)(end - now).TotalMilliseconds;
            return new GCRetGangActivityType { Status = role.Guild != null && left > 0 ? 1 : 0, Time = Math.Max(left, 0) };
        }

        // When the contest's next state comes: the first of its days after today, until first asked.
        DateTime ManorNext()
        {
            if (m_manorNext == default(DateTime))
                m_manorNext = ManorDay(DateTime.Today.AddDays(1));
            return m_manorNext;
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
            return new GCContendState { State = (int)m_manorState, RemainTime = (int)new DateTimeOffset(ManorNext()).ToUnixTimeSeconds() };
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
            Msg_ManorInfo info = new Msg_ManorInfo { Manorid = manor, IsOpen = 1, Ownerid = 0, OwnerName = string.Empty,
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
                    info.Leftbidnum = bids[i].Funds; info.LeftLv = guild.Level; info.LeftPower = power; info.LeftCareer = master.CareerId; info.LeftSex = master.SexId;
                }
                else
                {
                    info.Rightid = guild.Id; info.RightName = guild.Name; info.RightLeader = master.Name; info.RightNum = members;
                    info.Rightbidnum = bids[i].Funds; info.RightLv = guild.Level; info.RightPower = power; info.RightCareer = master.CareerId; info.RightSex = master.SexId;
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
