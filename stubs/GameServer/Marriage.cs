// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// sworn brotherhood and marriage, asked by a team's leader of its members, and the wedding.
// FriendModelHandle and WeddingModelHandle read the replies; the rules are the "jie_yi" and
// "marriage" Constant rows (constant7) that the client checks too.
// A begun wedding is held in its copy scene (wedding_order's CopyScene), entered by the couple and
// the invited: its steps (WeddingStep) each last wedding_steps' seconds; the bow ends when the
// partner agrees; the couple's sweets are counted; their fireworks, red packets and the vote gift
// cost the gold of their Constant rows, as the guests' blessing, fireworks and asks for sweets or a
// red packet do; a red packet is shared by the guests who open it, and the
// groom's vote asks the guests. After the last step the wedding is over and its guests go back.
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public string JieYiName = string.Empty, JieYiSubName = string.Empty;
        public long JieYiTime;              // ms since 1970, 0: not sworn
        public List<Role> Sworn;            // the group, this role too
        public Role Mate;
        public long MarriageTime;           // ms since 1970, 0: not married
        public Marriage.Wedding Wedding;    // the couple's, ordered; null none
        public Marriage.Wedding AtWedding;  // the wedding whose copy the role entered
    }

    public class Marriage : Area
    {
        /// <summary>A couple's ordered wedding (WeddingState 1 ordered, 2 begun) and its guests' guids.</summary>
        public class Wedding
        {
            public Role Man, Woman;
            public long OrderTime;
            public int State = Ordered;
            public List<long> Guests = new List<long>();
            public int Step, ManRounds, WomanRounds, VoteRound;    // WeddingStep; the couple's rounds of the step
            public long StepEnd;                                   // ms since 1970
            public Role BowAsked;                                  // who asked the bow
            public bool Voting, GiftVoted;
            public Dictionary<Role, bool> Votes = new Dictionary<Role, bool>();
            public List<Packet> Packets = new List<Packet>();      // red packets: id their index + 1
        }
        public class Packet
        {
            public int Gold, Parts;
            public HashSet<Role> Opened = new HashSet<Role>();
        }
        const int Ordered = 1, Begun = 2;
        const int ZhuFu = 1, BaiTang = 2, DaXie = 3, DongFang = 4;
        const int GoldShort = 9556, NotCouple = 500326;

        // JieYiConditionPanel's rows: money, friends, level, already sworn, married.
        const int PoorCondition = 1, FriendCondition = 2, LevelCondition = 3, SwornCondition = 4, MarriedCondition = 5;
        // Dictionary texts of the refusals.
        const int LeadATeam = 500225, NotSworn = 500236, BadName = 500240;
        const int TooLow = 500304, Married = 500305, NoTeam = 500306, NotLeader = 500307, TwoInTeam = 500308,
            SameSex = 500309, MateTooLow = 500310, MateMarried = 500311, NotFriends = 500312, LowIntimacy = 500314,
            NotPlainFriends = 500315, NoRing = 500316, NotMarried = 500326, FewIngots = 500338,
            AlreadyOrdered = 500349, FewGold = 500350, GuestNotFriend = 500351, NotBegun = 500352, InviteSelf = 500412;

        // A team's pending oath: its name and who said yes; a pending proposal or divorce: who asked.
        class Oath
        {
            public List<Role> Members;
            public string Name;
            public HashSet<Role> Yes = new HashSet<Role>();
        }
        readonly Dictionary<Role, Oath> m_oaths = new Dictionary<Role, Oath>();
        readonly Dictionary<Role, Role> m_proposals = new Dictionary<Role, Role>();
        readonly Dictionary<Role, Role> m_divorces = new Dictionary<Role, Role>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGAskJieYi m:
                    GCAskJieYiRet ask = new GCAskJieYiRet();
                    List<Role> team = Team(me);
                    ask.RetCode = team == null ? LeadATeam : 0;
                    if (team != null)
                        foreach (int failed in Conditions(me, team))
                            ask.AddConditionRet(failed);
                    session.Send(ask);
                    return true;
                case CGSetJieYiTeamName m:
                    SetTeamName(session, m.Name);
                    return true;
                case CGReplyInvateJieYi m:
                    ReplyOath(me, m.Accepted == 1);
                    return true;
                case CGQuitJieYi m:
                    GCQuitJieYiRet quit = new GCQuitJieYiRet();
                    quit.RetCode = me.Sworn == null ? NotSworn : 0;
                    if (me.Sworn != null)
                        Quit(me);
                    session.Send(quit);
                    return true;
                case CGGetJieYiPersonalName m:
                    GCGetJieYiPersonalNameRet get = new GCGetJieYiPersonalNameRet();
                    get.RetCode = me.Sworn == null ? NotSworn : 0;
                    session.Send(get);
                    return true;
                case CGSetJieYiPersonalName m:
                    GCSetJieYiPersonalNameRet named = new GCSetJieYiPersonalNameRet();
                    named.RetCode = me.Sworn == null ? NotSworn : string.IsNullOrEmpty(m.Name) || m.Name.Length != 3 ? BadName : 0;
                    if (named.RetCode == 0)
                    {
                        me.JieYiSubName = m.Name;
                        named.Name = m.Name;
                        SendJieYiInfo(me);
                        foreach (Role brother in me.Sworn)
                            if (brother != me)
                                RefreshFriend(brother, me);
                    }
                    session.Send(named);
                    return true;
                case CGPropose m:
                    Propose(session);
                    return true;
                case CGReplyPropose m:
                    ReplyPropose(me, m.Accepted == 1);
                    return true;
                case CGDivorce m:
                    Divorce(session, m.DivorceType);
                    return true;
                case CGReplyDivorce m:
                    ReplyDivorce(me, m.Accepted == 1);
                    return true;
                case CGOrderWedding m:
                    session.Send(OrderWedding(session, m.Checking == 1));
                    return true;
                case CGInvateToWedding m:
                    GCInvateToWeddingRet invited = new GCInvateToWeddingRet();
                    invited.PlayerGuid = m.PlayerGuid;
                    invited.RetCode = me.Wedding == null ? NotMarried : m.PlayerGuid == me.Guid ? InviteSelf
                        : Friend.Find(me, m.PlayerGuid, (int)Enum_FriendType.ft_friend) == null ? GuestNotFriend : 0;
                    if (invited.RetCode == 0 && !me.Wedding.Guests.Contains(m.PlayerGuid))
                        me.Wedding.Guests.Add(m.PlayerGuid);
                    session.Send(invited);
                    return true;
                case CGAskWeddingGuestsList m:
                    GCWeddingGuestsList guests = new GCWeddingGuestsList();
                    if (me.Wedding != null)
                        foreach (long guid in me.Wedding.Guests)
                            guests.AddGuids(guid);
                    session.Send(guests);
                    return true;
                case CGAskReceivedWeddingInvationList m:
                    GCReceivedWeddingInvationList list = new GCReceivedWeddingInvationList();
                    foreach (Wedding w in Weddings())
                        if (w.Guests.Contains(me.Guid))
                            list.AddInvitation(Invitation(w));
                    session.Send(list);
                    return true;
                case CGEnterMyWedding m when me.Wedding == null || me.Wedding.State != Begun:
                    GCEnterMyWeddingRet mine = new GCEnterMyWeddingRet();
                    mine.RetCode = me.Wedding == null ? NotMarried : NotBegun;
                    session.Send(mine);
                    return true;
                case CGEnterOthersWedding m when !Weddings().Exists(w => w.Man.Guid == m.ManGuid && w.State == Begun && w.Guests.Contains(me.Guid)):
                    GCEnterOthersWeddingRet others = new GCEnterOthersWeddingRet();
                    others.RetCode = NotBegun;
                    session.Send(others);
                    return true;
                case CGEnterMyWedding m:
                    session.Send(new GCEnterMyWeddingRet());
                    Enter(session, me.Wedding);
                    return true;
                case CGEnterOthersWedding m:
                    session.Send(new GCEnterOthersWeddingRet());
                    Enter(session, Weddings().Find(w => w.Man.Guid == m.ManGuid));
                    return true;
                case CGWeddingCoupleAction m:
                    CoupleAction(session, m.ActionType, m.Param1);
                    return true;
                case CGWeddingGuestAction m:
                    GuestAction(session, m.ActionType, m.Param1, m.Param2);
                    return true;
            }
            return false;
        }

        // An ordered wedding begins wedding_order's minutes after its order: the couple and the
        // guests online are told.
        public override void Tick(Session session)
        {
            Wedding w = session.Role.Wedding;
            if (w != null && w.State == Begun && Now >= w.StepEnd)
                Next(w);
            if (w == null || w.State != Ordered || Now < w.OrderTime + Rule("wedding_order")[1] * 60000L)
                return;
            w.State = Begun;
            w.Step = ZhuFu;
            w.StepEnd = Now + Rule("wedding_steps")[0] * 1000L;
            foreach (Role r in new Role[] { w.Man, w.Woman })
                SendWeddingInfo(r);
            foreach (Session s in Server.InGame)
            {
                bool couple = s.Role == w.Man || s.Role == w.Woman;
                if (!couple && !w.Guests.Contains(s.Role.Guid))
                    continue;
                GCWeddingStartNotice notice = new GCWeddingStartNotice();
                notice.Self = couple ? 1 : 0;
                notice.InvitationData = Invitation(w);
                s.Send(notice);
            }
        }

        // The role is carried into the wedding's copy scene as into a copy (its exit brings it back).
        void Enter(Session session, Wedding w)
        {
            Role me = session.Role;
            me.AtWedding = w;
            Server.Area<Copy>().EnterRun(session, Config.GetCopyScene(Rule("wedding_order")[2])).Shown = true;
        }

        // In the wedding's scene the client is told whose wedding it is and its step.
        public override void EnterScene(Session session)
        {
            Wedding w = session.Role.AtWedding;
            if (w == null || !Present(w).Contains(session))
                return;
            GCWeddingBaseInfo info = new GCWeddingBaseInfo();
            info.BaseInfo = Invitation(w);
            session.Send(info);
            session.Send(State(w, true));
        }

        /// <summary>The sessions in the wedding's copy scene.</summary>
        List<Session> Present(Wedding w)
        {
            int scene = Config.GetCopyScene(Rule("wedding_order")[2]).senceId;
            return Server.InGame.FindAll(s => s.Role.AtWedding == w && s.Role.SceneId == scene);
        }

        static GCUpdateWeddingState State(Wedding w, bool changed)
        {
            GCUpdateWeddingState state = new GCUpdateWeddingState();
            state.CurentStep = w.Step;
            state.StepChanged = changed ? 1 : 0;
            state.TimeLeft = (int)Math.Max(0, w.StepEnd - Now);
            state.Param1 = w.Step == DongFang ? (w.Voting || w.VoteRound >= Rule("wedding_vote")[0] ? 0 : 1) : w.ManRounds;
            state.Param2 = w.Step == DongFang ? 0 : w.WomanRounds;
            state.Param3 = w.Step == DongFang && w.GiftVoted ? 1 : 0;
            return state;
        }

        void Tell(Wedding w, bool changed)
        {
            foreach (Session s in Present(w))
                s.Send(State(w, changed));
        }

        // The next step; after the last the wedding is over, its guests carried back and its invitation withdrawn.
        void Next(Wedding w)
        {
            if (w.Step < DongFang)
            {
                w.Step++;
                w.StepEnd = Now + Rule("wedding_steps")[w.Step - 1] * 1000L;
                w.ManRounds = w.WomanRounds = 0;
                w.Voting = false;
                Tell(w, true);
                return;
            }
            foreach (Session s in Present(w))
            {
                CopyRun run = s.Role.Copy;
                s.Send(new GCWeddingFinished());
                s.Role.Copy = null;
                s.Role.AtWedding = null;
                Server.Area<Scene>().MoveTo(s, Config.GetSceneBase(run.BackSceneId), 1, run.BackX, run.BackY, run.BackZ);
            }
            w.Man.Wedding = w.Woman.Wedding = null;
            // Its invitation goes from the guests' lists.
            GCDeleteWeddingInvation gone = new GCDeleteWeddingInvation();
            gone.AddManGuid(w.Man.Guid);
            gone.AddWomanGuid(w.Woman.Guid);
            foreach (Session s in Server.InGame)
                if (w.Guests.Contains(s.Role.Guid))
                    s.Send(gone);
            SendWeddingInfo(w.Man);
            SendWeddingInfo(w.Woman);
        }

        bool Pay(Session session, int gold)
        {
            return session.Role.Gold >= gold && Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, gold);
        }

        // An action of the couple in their step (WeddingCopyPanel's buttons), told to those present.
        void CoupleAction(Session session, int type, int param)
        {
            Role me = session.Role;
            Wedding w = me.AtWedding;
            GCWeddingCoupleActionRet ret = new GCWeddingCoupleActionRet();
            ret.ActionType = type;
            ret.PlayerGuid = me.Guid;
            bool man = w != null && me == w.Man;
            if (type == (int)Enum_WeddingAction.DialogDone || type == (int)Enum_WeddingAction.MovieDone)
                return;
            if (!man && (w == null || me != w.Woman))
            {
                ret.RetCode = NotCouple;
                session.Send(ret);
                return;
            }
            int[] fireworks = Rule("wedding_couple_firework"), packets = Rule("wedding_hongbao");
            switch ((Enum_WeddingAction)type)
            {
                case Enum_WeddingAction.PlayFirework when w.Step == ZhuFu:
                    int round = man ? w.ManRounds : w.WomanRounds;
                    ret.RetCode = Pay(session, fireworks[Math.Min(round, fireworks.Length - 1)]) ? 0 : GoldShort;
                    if (ret.RetCode == 0 && man)
                        w.ManRounds++;
                    else if (ret.RetCode == 0)
                        w.WomanRounds++;
                    break;
                case Enum_WeddingAction.UseSkill:
                    break;
                case Enum_WeddingAction.GiveCandy when w.Step == DaXie:
                    if (man)
                        w.ManRounds++;
                    else
                        w.WomanRounds++;
                    break;
                case Enum_WeddingAction.AskBaiTang when w.Step == BaiTang:
                    w.BowAsked = me;
                    break;
                case Enum_WeddingAction.ReplyBaiTang when w.BowAsked != null && w.BowAsked != me:
                    ret.Param1 = param;
                    break;
                case Enum_WeddingAction.GiveMoney when w.Step == DaXie && param >= 1 && param <= packets.Length:
                    ret.RetCode = Pay(session, packets[param - 1]) ? 0 : GoldShort;
                    if (ret.RetCode == 0)
                        w.Packets.Add(new Packet { Gold = packets[param - 1], Parts = Math.Max(1, Present(w).Count - 2) });
                    ret.Param1 = w.Packets.Count;
                    ret.Param2 = packets[param - 1];
                    break;
                case Enum_WeddingAction.VoteDongFang when w.Step == DongFang && man && !w.Voting && w.VoteRound < Rule("wedding_vote")[0]:
                    w.Voting = true;
                    w.GiftVoted = false;
                    w.Votes.Clear();
                    ret.Param1 = ret.Param2 = ++w.VoteRound;
                    ret.Param3 = Rule("wedding_vote")[0];
                    break;
                case Enum_WeddingAction.VoteGift when w.Step == DongFang && !w.GiftVoted:
                    ret.RetCode = Pay(session, Rule("wedding_vote")[1]) ? 0 : GoldShort;
                    w.GiftVoted = ret.RetCode == 0;
                    break;
                default:
                    ret.RetCode = NotBegun;
                    break;
            }
            if (ret.RetCode != 0)
            {
                session.Send(ret);
                return;
            }
            foreach (Session s in Present(w))
                s.Send(ret);
            if (type == (int)Enum_WeddingAction.ReplyBaiTang && param == 1)
                Next(w);
            else
                Tell(w, false);
        }

        // A guest's action: the blessing and fireworks, in the thanks the sweets and a red packet
        // asked of the couple (wedding_cost_guest's gold, told to those present), a red packet
        // opened (its share), a vote.
        void GuestAction(Session session, int type, int param1, int param2)
        {
            Role me = session.Role;
            Wedding w = me.AtWedding;
            GCWeddingGuestActionRet ret = new GCWeddingGuestActionRet();
            ret.ActionType = type;
            ret.PlayerGuid = me.Guid;
            int[] cost = Rule("wedding_cost_guest");
            Packet packet = w != null && param1 >= 1 && param1 <= w.Packets.Count ? w.Packets[param1 - 1] : null;
            switch ((Enum_WeddingAction)type)
            {
                case Enum_WeddingAction.UseSkill when w != null && w.Step == ZhuFu:
                    ret.RetCode = Pay(session, cost[0]) ? 0 : GoldShort;
                    break;
                case Enum_WeddingAction.PlayFirework when w != null && w.Step == ZhuFu:
                case Enum_WeddingAction.AskCandy when w != null && w.Step == DaXie:
                case Enum_WeddingAction.AskMoney when w != null && w.Step == DaXie:
                    ret.RetCode = Pay(session, cost[type == (int)Enum_WeddingAction.PlayFirework ? 1 : type == (int)Enum_WeddingAction.AskCandy ? 2 : 3]) ? 0 : GoldShort;
                    if (ret.RetCode == 0)
                    {
                        foreach (Session s in Present(w))
                            s.Send(ret);
                        return;
                    }
                    break;
                case Enum_WeddingAction.OpenHongBao when packet != null && !packet.Opened.Contains(me) && packet.Parts > packet.Opened.Count:
                    ret.Param1 = param1;
                    ret.Param2 = packet.Gold / packet.Parts;
                    packet.Opened.Add(me);
                    Server.Area<Bag>().GiveMoney(session, VirtualType.COIN, ret.Param2);
                    break;
                case Enum_WeddingAction.OpenHongBao:
                    return;
                case Enum_WeddingAction.VoteDongFang when w != null && w.Voting && param1 == w.VoteRound && !w.Votes.ContainsKey(me):
                    w.Votes[me] = param2 == 1;
                    ret.Param1 = param2;
                    break;
                default:
                    ret.RetCode = NotBegun;
                    break;
            }
            session.Send(ret);
            List<Session> guests = w == null ? new List<Session>() : Present(w).FindAll(s => s.Role != w.Man && s.Role != w.Woman);
            if (ret.RetCode != 0 || type != (int)Enum_WeddingAction.VoteDongFang || !guests.TrueForAll(s => w.Votes.ContainsKey(s.Role)))
                return;
            // All the guests present voted.
            w.Voting = false;
            GCWeddingDongFangVoteResult result = new GCWeddingDongFangVoteResult();
            result.TotalCount = guests.Count;
            result.AgreeCount = guests.FindAll(s => w.Votes[s.Role]).Count;
            result.Pass = result.AgreeCount == result.TotalCount ? 1 : 0;
            foreach (Session s in Present(w))
                s.Send(result);
            Tell(w, false);
        }

        List<Wedding> Weddings()
        {
            List<Wedding> all = new List<Wedding>();
            foreach (Session s in Server.InGame)
                if (s.Role.Wedding != null && !all.Contains(s.Role.Wedding))
                    all.Add(s.Role.Wedding);
            return all;
        }

        static Msg_WeddingInvationData Invitation(Wedding w)
        {
            Msg_WeddingInvationData data = new Msg_WeddingInvationData();
            data.ManGuid = w.Man.Guid;
            data.ManName = w.Man.Name;
            data.ManCareer = w.Man.CareerId;
            data.WomanGuid = w.Woman.Guid;
            data.WomanName = w.Woman.Name;
            data.WomanCareer = w.Woman.CareerId;
            data.OrderTime = w.OrderTime;
            return data;
        }

        // Checking only asks whether the couple may order (the panel opens); ordering pays
        // wedding_order's gold for both.
        GCOrderWeddingRet OrderWedding(Session session, bool checking)
        {
            Role me = session.Role;
            GCOrderWeddingRet ret = new GCOrderWeddingRet();
            ret.Checking = checking ? 1 : 0;
            int price = Rule("wedding_order")[0];
            if (me.Mate == null)
                ret.RetCode = NotMarried;
            else if (me.Wedding != null)
                ret.RetCode = AlreadyOrdered;
            else if (me.Gold < price || (!checking && !Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, price)))
                ret.RetCode = FewGold;
            if (ret.RetCode != 0 || checking)
                return ret;
            Wedding w = new Wedding { OrderTime = Now };
            w.Man = me.SexId == 0 ? me : me.Mate;
            w.Woman = w.Man == me ? me.Mate : me;
            me.Wedding = me.Mate.Wedding = w;
            SendWeddingInfo(me.Mate);
            ret.WeddingState = w.State;
            ret.OrderTime = w.OrderTime;
            return ret;
        }

        void SendWeddingInfo(Role role)
        {
            if (Of(role) == null)
                return;
            GCPlayerWeddingInfo info = new GCPlayerWeddingInfo();
            info.WeddingState = role.Wedding != null ? role.Wedding.State : 0;
            info.OrderTime = role.Wedding != null ? role.Wedding.OrderTime : 0;
            Of(role).Send(info);
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.JieYiName = role.JieYiName;
            info.JieYiSubName = role.JieYiSubName;
            info.JieYiTime = role.JieYiTime;
            info.MateName = role.Mate != null ? role.Mate.Name : string.Empty;
            info.MateCareer = role.Mate != null ? role.Mate.CareerId : 0;
            info.MarriageTime = role.MarriageTime;
            info.WeddingState = role.Wedding != null ? role.Wedding.State : 0;
            info.WeddingOrderTime = role.Wedding != null ? role.Wedding.OrderTime : 0;
        }

        static int[] Rule(string id)
        {
            return Config.GetConstant(id).constant7;
        }

        static long Now
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        }

        Friend Friends
        {
            get { return Server.Area<Friend>(); }
        }

        Session Of(Role role)
        {
            return Server.SessionOf(role.PlayerId);
        }

        /// <summary>The members of the role's team when it leads one of two or more, else null.</summary>
        List<Role> Team(Role role)
        {
            List<Role> members = Server.Area<Team>().Members(role);
            return members.Count >= 2 && members[0] == role ? members : null;
        }

        /// <summary>The conditions of jie_yi that the team fails (JieYiConditionPanel's rows).</summary>
        List<int> Conditions(Role leader, List<Role> team)
        {
            int[] rule = Rule("jie_yi");
            List<int> failed = new List<int>();
            if (leader.Gold < rule[2])
                failed.Add(PoorCondition);
            foreach (Role a in team)
                foreach (Role b in team)
                {
                    Relation r = Friend.Find(a, b.Guid, (int)Enum_FriendType.ft_friend);
                    if (a != b && (r == null || r.Intimacy < rule[3]) && !failed.Contains(FriendCondition))
                        failed.Add(FriendCondition);
                    if (a != b && a.Mate == b && !failed.Contains(MarriedCondition))
                        failed.Add(MarriedCondition);
                }
            if (team.Exists(r => r.Level < rule[0]))
                failed.Add(LevelCondition);
            if (team.Exists(r => r.Sworn != null))
                failed.Add(SwornCondition);
            return failed;
        }

        // The leader names the group; each other member is asked.
        void SetTeamName(Session session, string name)
        {
            Role me = session.Role;
            List<Role> team = Team(me);
            GCSetJieYiTeamNameRet ret = new GCSetJieYiTeamNameRet();
            ret.RetCode = team == null ? LeadATeam : Conditions(me, team).Count > 0 ? LeadATeam
                : string.IsNullOrEmpty(name) || name.Length != 4 ? BadName : 0;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            Oath oath = new Oath { Members = team, Name = name };
            oath.Yes.Add(me);
            m_oaths[me] = oath;
            foreach (Role member in team)
                if (member != me && Of(member) != null)
                    Of(member).Send(new GCInvateJieYi());
        }

        void ReplyOath(Role me, bool yes)
        {
            Oath oath = null;
            foreach (Oath o in m_oaths.Values)
                if (o.Members.Contains(me) && !o.Yes.Contains(me))
                    oath = o;
            if (oath == null)
                return;
            if (yes)
                oath.Yes.Add(me);
            bool done = oath.Yes.Count == oath.Members.Count;
            GCReplyInvateJieYiRet ret = new GCReplyInvateJieYiRet();
            ret.RetCode = 0;
            ret.Accepted = yes ? 1 : 0;
            ret.InvateePlayerId = me.PlayerId;
            ret.TeamState = done ? 2 : 1;
            foreach (Role member in oath.Members)
                if (Of(member) != null)
                    Of(member).Send(ret);
            if (!yes || done)
                m_oaths.Remove(oath.Members[0]);
            if (!done)
                return;
            // The group is sworn: the leader pays, each gets the name, and each friendship becomes a bond.
            Role leader = oath.Members[0];
            if (Of(leader) != null)
                Server.Area<Bag>().TakeMoney(Of(leader), VirtualType.COIN, Rule("jie_yi")[2]);
            foreach (Role member in oath.Members)
            {
                member.Sworn = oath.Members;
                member.JieYiName = oath.Name;
                member.JieYiSubName = string.Empty;
                member.JieYiTime = Now;
                SendJieYiInfo(member);
            }
            foreach (Role a in oath.Members)
                foreach (Role b in oath.Members)
                    if (a != b)
                        Bond(a, b, Enum_FriendSubType.fst_jieYi);
        }

        void Quit(Role me)
        {
            List<Role> group = me.Sworn;
            group.Remove(me);
            foreach (Role left in group.Count == 1 ? new List<Role> { me, group[0] } : new List<Role> { me })
            {
                left.Sworn = null;
                left.JieYiName = left.JieYiSubName = string.Empty;
                left.JieYiTime = 0;
                SendJieYiInfo(left);
            }
            foreach (Role brother in group)
            {
                Bond(me, brother, Enum_FriendSubType.fst_normal);
                Bond(brother, me, Enum_FriendSubType.fst_normal);
            }
        }

        void SendJieYiInfo(Role role)
        {
            if (Of(role) == null)
                return;
            GCJieYiInfo info = new GCJieYiInfo();
            info.Name = role.JieYiName;
            info.SubName = role.JieYiSubName;
            info.Time = role.JieYiTime;
            info.JieYiCount = role.Sworn != null ? role.Sworn.Count : 0;
            Of(role).Send(info);
        }

        /// <summary>The owner's friendship with other takes the sub type (sworn, married, plain), pushed.</summary>
        void Bond(Role owner, Role other, Enum_FriendSubType subType)
        {
            Relation r = Friend.Find(owner, other.Guid, (int)Enum_FriendType.ft_friend);
            if (r == null)
                return;
            r.SubType = (int)subType;
            Friends.Refresh(owner, subType == Enum_FriendSubType.fst_normal ? Enum_FriendOpt.FO_DEL : Enum_FriendOpt.FO_ADD, other, r);
        }

        void RefreshFriend(Role owner, Role other)
        {
            Relation r = Friend.Find(owner, other.Guid, (int)Enum_FriendType.ft_friend);
            if (r == null || Of(owner) == null)
                return;
            GCRefreshFriendInfo info = new GCRefreshFriendInfo();
            info.Friend = Friends.Info(other, r);
            Of(owner).Send(info);
        }

        // The leader of a team of two proposes to the other member; the ring (or its price in
        // ingots) is taken when the answer is yes.
        void Propose(Session session)
        {
            Role me = session.Role;
            GCProposeRet ret = new GCProposeRet();
            ret.RetCode = ProposeRefusal(me);
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            Role mate = Team(me)[1];
            m_proposals[mate] = me;
            if (Of(mate) != null)
                Of(mate).Send(new GCPropose());
        }

        int ProposeRefusal(Role me)
        {
            int[] rule = Rule("marriage");
            List<Role> team = Server.Area<Team>().Members(me);
            if (me.Level < rule[0])
                return TooLow;
            if (me.Mate != null)
                return Married;
            if (team.Count == 0)
                return NoTeam;
            if (team[0] != me)
                return NotLeader;
            if (team.Count != 2)
                return TwoInTeam;
            Role mate = team[1];
            Relation r = Friend.Find(me, mate.Guid, (int)Enum_FriendType.ft_friend);
            if (mate.SexId == me.SexId)
                return SameSex;
            if (mate.Level < rule[0])
                return MateTooLow;
            if (mate.Mate != null)
                return MateMarried;
            if (r == null)
                return NotFriends;
            if (r.Intimacy < rule[3])
                return LowIntimacy;
            if (r.SubType != (int)Enum_FriendSubType.fst_normal)
                return NotPlainFriends;
            if (Bag.Count(me, rule[7]) < rule[8] && me.BankMoney < rule[1])
                return NoRing;
            return 0;
        }

        void ReplyPropose(Role mate, bool yes)
        {
            Role me;
            if (!m_proposals.TryGetValue(mate, out me))
                return;
            m_proposals.Remove(mate);
            int[] rule = Rule("marriage");
            Session mine = Of(me);
            if (mine == null || (yes && ProposeRefusal(me) != 0))
                return;
            GCReplyProposeRet ret = new GCReplyProposeRet();
            ret.RetCode = 0;
            ret.Accepted = yes ? 1 : 0;
            ret.InvateePlayerId = mate.PlayerId;
            mine.Send(ret);
            if (Of(mate) != null)
                Of(mate).Send(ret);
            if (!yes)
                return;
            if (!Server.Area<Bag>().TakeItem(mine, rule[7], rule[8]))
                Server.Area<Bag>().TakeMoney(mine, VirtualType.INGOT, rule[1]);
            Marry(me, mate, Now);
            Marry(mate, me, me.MarriageTime);
        }

        void Marry(Role role, Role mate, long time)
        {
            role.Mate = mate;
            role.MarriageTime = time;
            GCMarriageInfo info = new GCMarriageInfo();
            info.PlayerId = role.PlayerId;
            info.MateName = mate != null ? mate.Name : string.Empty;
            info.MateCareer = mate != null ? mate.CareerId : 0;
            info.Time = time;
            if (Of(role) != null)
                Of(role).Send(info);
            if (mate != null)
                Bond(role, mate, Enum_FriendSubType.fst_marriage);
        }

        void Unmarry(Role role)
        {
            Role mate = role.Mate;
            role.Wedding = mate.Wedding = null;
            SendWeddingInfo(role);
            SendWeddingInfo(mate);
            Marry(role, null, 0);
            Marry(mate, null, 0);
            Bond(role, mate, Enum_FriendSubType.fst_normal);
            Bond(mate, role, Enum_FriendSubType.fst_normal);
        }

        // Type 0 asks the mate, in the same team; type 1 pays its price in ingots and ends it at once.
        void Divorce(Session session, int type)
        {
            Role me = session.Role;
            GCDivorceRet ret = new GCDivorceRet();
            ret.DivorceType = type;
            List<Role> team = Server.Area<Team>().Members(me);
            if (me.Mate == null)
                ret.RetCode = NotMarried;
            else if (type == 1 && !Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, Rule("marriage")[5]))
                ret.RetCode = FewIngots;
            else if (type == 0 && (team.Count != 2 || !team.Contains(me.Mate) || Of(me.Mate) == null))
                ret.RetCode = TwoInTeam;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            if (type == 1)
                Unmarry(me);
            else
            {
                m_divorces[me.Mate] = me;
                Of(me.Mate).Send(new GCDivorce());
            }
        }

        void ReplyDivorce(Role mate, bool yes)
        {
            Role me;
            if (!m_divorces.TryGetValue(mate, out me))
                return;
            m_divorces.Remove(mate);
            GCReplyDivorceRet ret = new GCReplyDivorceRet();
            ret.RetCode = 0;
            ret.Accepted = yes ? 1 : 0;
            ret.InvateePlayerId = mate.PlayerId;
            foreach (Role r in new Role[] { me, mate })
                if (Of(r) != null)
                    Of(r).Send(ret);
            if (yes && me.Mate == mate)
                Unmarry(me);
        }
    }
}
