// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's events. The gang activity hub (GangActivityPanel: the rows of CommonActivityReference
// 27's sub-activities) asks for the state of the role's gang activities (CGGangActivityStatus):
// its donations today (Constant gang_donate_times).
// The gang's red packets (GangRedpacketPanel): a member sends one of the packets that Constant
// gang_gold_redpacket_0N / gang_ingot_redpacket_0N offer (constant7: shares, the money's item, the
// money, the two items the sender gets and their counts, the ingots it costs at 8) and the members take its shares, each an equal part (the last
// what is left), as many a day as VipConfig privilege13 / privilege14 (index 1) allow.
using System;
using System.Collections.Generic;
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
            }
            return false;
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
