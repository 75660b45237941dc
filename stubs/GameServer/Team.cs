// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// teams. The server keeps each team (its members, leader first, and their follow state) and sends
// every member the pushes TeamCenterModelHandle reads; invites and applications go to the role they
// name. A refusal is the game's own text (a TeamTips id of the Dictionary) in GCCommonPromptRet.
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The role's team, null when it has none; the invites it holds (invite id -> inviter's id).
        public Team.Party Party;
        public Dictionary<int, int> TeamInvites = new Dictionary<int, int>();
    }

    public class Team : Area
    {
        public class Party
        {
            public int Id;
            public List<Role> Members = new List<Role>(); // the leader first
            public int IsAutoTeam;
            public List<int> Applicants = new List<int>();
            public bool Follow;
            public List<int> Followers = new List<int>();
            // The recruiting notice: its copy (CommonActivityReference id, -1 the wild) and levels.
            public bool Published;
            public int CopyId, StartLevel, EndLevel;
            // The copy a vote is open for (null when none) and the members who agreed.
            public CopyScene VoteCopy;
            public List<int> Agreed = new List<int>();
            // The mercenaries hired: copies of other roles, in the team after its members.
            public List<Role> Hired = new List<Role>();

            public Role Leader
            {
                get { return Members[0]; }
            }

            public int Size
            {
                get { return Members.Count + Hired.Count; }
            }
        }

        public const int MaxMembers = TeamModel.MaxTeamMember;
        // How near (cm, as positions are kept) a follower keeps to its leader.
        const int FollowRange = 200;
        // The Dictionary's texts that refusals show: too few gold coins, a hire of no one, and the TeamTips ones.
        const int NotEnoughGold = 300605, NoneHired = 7838;
        const int OnlyTeamLeaderCanDo = 302520, TeamIsFull = 302522, HasNoTeam = 302523, WhoAlreadyInTeam = 302526, AlreadyInTeam = 302531;
        // TeamPanel's notices a page.
        const int NoticesPerPage = 4;
        // Leave types of GCRespLeaveTeam and change types of GCRespChangeTeamRet.
        const int LeftSelf = 1, Kicked = 2;
        const int Joined = 1, Left = 2, KickedOut = 3, NewLeader = 4;

        readonly List<Party> m_parties = new List<Party>();
        int m_nextTeamId = 1, m_nextInviteId = 1;

        /// <summary>The members of the role's team, leader first, hired mercenaries not among them (empty when it has none): for team chat, copies and others.</summary>
        public List<Role> Members(Role role)
        {
            return role.Party == null ? new List<Role>() : new List<Role>(role.Party.Members);
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            Party party = role.Party;
            switch (request)
            {
                case CGMyTeam m:
                    GCMyTeamRet mine = new GCMyTeamRet();
                    mine.TeamInfo = Info(party);
                    session.Send(mine);
                    return true;
                case CGCreateTeam m:
                    if (party != null)
                        Tip(session, AlreadyInTeam);
                    else
                        Create(role);
                    return true;
                case CGSendInvite m:
                    Invite(session, Online(m.ToPlayerGuId));
                    return true;
                case CGMakeTeamWithPlayer m:
                    Session other = Online(m.PlayerGuId);
                    if (party == null && other != null && other.Role.Party != null)
                        Apply(session, other.Role.Party);
                    else
                        Invite(session, other);
                    return true;
                case CGSendOperInvite m:
                    foreach (int id in m.inviteIdList)
                        AnswerInvite(session, id, m.OperType == (int)Enum_InviteOperType.OPER_YES);
                    return true;
                case CGApplyJoinSenceTeam m:
                    Party wanted = m_parties.Find(p => p.Id == m.TeamId);
                    if (wanted != null)
                        Apply(session, wanted);
                    return true;
                case CGCheckEnterTeamApply m:
                    if (party != null && party.Leader != role)
                        Tip(session, OnlyTeamLeaderCanDo);
                    else if (party != null && party.Applicants.Remove(m.PlayerId) && m.Agree == 1)
                        Admit(session, party, Server.SessionOf(m.PlayerId));
                    return true;
                case CGQuiteTeam m:
                    if (party != null)
                        Leave(role, LeftSelf);
                    return true;
                case CGChangeTeamLeader m:
                    Role leader = party == null ? null : party.Members.Find(r => r.PlayerId == m.NewLeader);
                    if (leader == null)
                        return true;
                    if (party.Leader != role)
                    {
                        Tip(session, OnlyTeamLeaderCanDo);
                        return true;
                    }
                    party.Members.Remove(leader);
                    party.Members.Insert(0, leader);
                    Changed(party, NewLeader, leader);
                    return true;
                case CGDeleteTeamMember m:
                    Role kicked = party == null ? null : party.Members.Find(r => r.PlayerId == m.PlayerId && r != role);
                    Role mercenary = party == null ? null : party.Hired.Find(r => r.PlayerId == m.PlayerId);
                    if (kicked == null && mercenary == null)
                        return true;
                    if (party.Leader != role)
                        Tip(session, OnlyTeamLeaderCanDo);
                    else if (kicked != null)
                        Leave(kicked, Kicked);
                    else
                    {
                        party.Hired.Remove(mercenary);
                        Changed(party, KickedOut, mercenary);
                    }
                    return true;
                case CGRefreshAroundPlayers m:
                    GCRefreshAroundPlayersRet players = new GCRefreshAroundPlayersRet();
                    foreach (Session s in Server.InGame)
                        if (s.Role != role && s.Role.Party == null && s.Role.SceneId == role.SceneId)
                            players.AddRefreshPlayers(Member(s.Role, false));
                    session.Send(players);
                    return true;
                case CGRefreshAroundTeams m:
                    GCRefreshAroundTeamsRet teams = new GCRefreshAroundTeamsRet();
                    foreach (Party p in m_parties)
                        if (p != party && p.Leader.SceneId == role.SceneId)
                            teams.AddWaitTeamList(Waiting(p));
                    session.Send(teams);
                    return true;
                case CGOperTeamFollow m:
                    if (party != null)
                        OperFollow(party, role, m.Follow == 1);
                    return true;
                case CGAgreeTeamFollow m:
                    if (party != null && party.Follow && m.Agree == 1 && role != party.Leader && !party.Followers.Contains(role.PlayerId))
                    {
                        party.Followers.Add(role.PlayerId);
                        SendFollow(party);
                    }
                    return true;
                case CGBeginTeamCall m:
                    if (party == null || party.Leader != role)
                        return true;
                    foreach (Role member in party.Members)
                    {
                        if (member == role)
                            continue;
                        GCNotifyTeamCall call = new GCNotifyTeamCall();
                        call.LeaderName = role.Name;
                        call.SceneId = role.SceneId;
                        Msg_Pos pos = new Msg_Pos();
                        pos.PosX = role.PosX;
                        pos.PosY = role.PosY;
                        pos.PosZ = role.PosZ;
                        call.ToPos = pos;
                        Send(member, call);
                    }
                    return true;
                case CGAgreeTeamCall m:
                    // Agree and Trans 1: the member is carried to the leader's scene and place.
                    if (party != null && m.Agree == 1 && m.Trans == 1 && role != party.Leader)
                    {
                        Role to = party.Leader;
                        role.PosX = to.PosX;
                        role.PosY = to.PosY;
                        role.PosZ = to.PosZ;
                        GCNotifyChangeScene change = new GCNotifyChangeScene();
                        change.BaseSceneId = to.SceneId;
                        change.SceneId = to.SceneServerId;
                        change.LineId = 1;
                        Msg_Pos at = new Msg_Pos();
                        at.PosX = to.PosX;
                        at.PosY = to.PosY;
                        at.PosZ = to.PosZ;
                        change.Position = at;
                        session.Send(change);
                    }
                    return true;
                case CGAskMemberSceneId m:
                    Role asked = party == null ? null : party.Members.Find(r => r.PlayerId == m.PlayerId);
                    if (asked != null)
                    {
                        GCAskMemberSceneIdRet where = new GCAskMemberSceneIdRet();
                        where.SceneId = asked.SceneId;
                        where.LineId = 1;
                        session.Send(where);
                    }
                    return true;
                case CGSwitchAutoTeam m:
                    if (party == null)
                        return true;
                    if (party.Leader != role)
                    {
                        Tip(session, OnlyTeamLeaderCanDo);
                        return true;
                    }
                    party.IsAutoTeam = m.IsAutoTeam;
                    foreach (Role member in party.Members)
                        Send(member, new GCRespSwitchAutoTeam { IsAutoTeam = party.IsAutoTeam });
                    return true;
                case CGIsInTeamPublish m:
                    session.Send(new GCIsInTeamPublishRet { RetCode = 0, State = party != null && party.Published ? 1 : 0 });
                    return true;
                case CGTeamPublish m:
                    GCTeamPublishRet published = new GCTeamPublishRet();
                    published.RetCode = LeaderRefusal(role);
                    if (published.RetCode == 0)
                    {
                        party.Published = true;
                        published.CopyId = party.CopyId = m.CopyId;
                        published.StartLv = party.StartLevel = m.StartLevel;
                        published.EndLv = party.EndLevel = m.EndLevel;
                    }
                    session.Send(published);
                    return true;
                case CGCancelTeamPublish m:
                    GCCancelTeamPublishRet cancelled = new GCCancelTeamPublishRet();
                    cancelled.RetCode = LeaderRefusal(role);
                    if (cancelled.RetCode == 0)
                        party.Published = false;
                    session.Send(cancelled);
                    return true;
                case CGAskTeamPublishList m:
                    List<Party> found = Notices(m.CopyId, m.StartLevel, m.EndLevel);
                    GCAskTeamPublishListRet list = new GCAskTeamPublishListRet();
                    list.RetCode = 0;
                    list.PageNum = m.PageNum;
                    list.MaxCount = found.Count;
                    for (int i = (m.PageNum - 1) * NoticesPerPage; i >= 0 && i < found.Count && i < m.PageNum * NoticesPerPage; i++)
                    {
                        Party p = found[i];
                        list.AddTeamPublishList(new Msg_TeamPublishInfo { TeamId = p.Id, CopyId = p.CopyId, StartLevel = p.StartLevel, EndLevel = p.EndLevel, Name = p.Leader.Name, Count = p.Size });
                    }
                    session.Send(list);
                    return true;
                case CGQuickJoinTeam m:
                    // Into the first noticed team for that copy whose levels take the role's; else
                    // code 2: TeamPanel shows the notices for the copy.
                    Party open = party != null ? null : Notices(m.CopyId, role.Level, role.Level).Find(p => p.Size < MaxMembers);
                    if (party != null)
                        Tip(session, AlreadyInTeam);
                    else if (open != null)
                    {
                        Admit(session, open, session);
                        session.Send(new GCQuickJoinTeamRet { RetCode = 0, CopyId = m.CopyId, StartLv = m.StartLv, EndLv = m.EndLv });
                    }
                    else
                        session.Send(new GCQuickJoinTeamRet { RetCode = 2, CopyId = m.CopyId, StartLv = m.StartLv, EndLv = m.EndLv });
                    return true;
                case CGCallPersonTeam m:
                    session.Send(new GCCallPersonTeamRet { RetCode = LeaderRefusal(role), CopyId = m.CopyId, StartLv = m.StartLv, EndLv = m.EndLv });
                    return true;
                case CGApplyEnterSence m:
                    // The leader's wish to enter a copy: every other member votes.
                    CopyScene copy = Config.GetCopyScene(m.CopySceneId);
                    int refusal = LeaderRefusal(role);
                    if (refusal != 0)
                        Tip(session, refusal);
                    if (refusal != 0 || copy == null)
                        return true;
                    party.VoteCopy = copy;
                    party.Agreed.Clear();
                    party.Agreed.Add(role.PlayerId);
                    session.Send(new GCRespApplyEnterSenceRet { RetCode = 1 });
                    foreach (Role member in party.Members)
                        if (member != role)
                            Send(member, new GCRespStartVoteEnterSence { CopySceneId = copy.id, PlayerName = role.Name, MemberSize = party.Size, MaxMemberSize = MaxMembers });
                    EnterWhenAgreed(party);
                    return true;
                case CGVoteEnterSence m:
                    if (party == null || party.VoteCopy == null || party.Agreed.Contains(role.PlayerId))
                        return true;
                    foreach (Role member in party.Members)
                        if (m.IsEnterSence == 1)
                            Send(member, new GCRespVoteAgree { PlayerId = role.PlayerId });
                        else
                            Send(member, new GCRespVoteOppose { PlayerId = role.PlayerId, PlayerName = role.Name });
                    if (m.IsEnterSence == 1)
                    {
                        party.Agreed.Add(role.PlayerId);
                        EnterWhenAgreed(party);
                    }
                    else
                        party.VoteCopy = null;
                    return true;
                case CGAskLansquenetInfo m:
                    // The mercenaries offered: the other roles in the game that are in no team.
                    GCAskLansquenetRet offer = new GCAskLansquenetRet();
                    offer.Hirnum = MaxMembers - (party == null ? 1 : party.Size);
                    foreach (Role r in Mercenaries(role))
                        offer.AddLansqueuet(new Msg_LansqueneInfo { Name = r.Name, CareerId = r.CareerId, Power = Server.BaseInfo(r).CombatPower, Cost = Cost(r), LansquenetId = r.PlayerId });
                    session.Send(offer);
                    return true;
                case CGLansquenetSelect m:
                    List<Role> hired = Mercenaries(role).FindAll(r => m.lansquenetIdList.Contains(r.PlayerId));
                    int cost = 0;
                    foreach (Role r in hired)
                        cost += Cost(r);
                    GCLansquenetSelectRet select = new GCLansquenetSelectRet();
                    select.RetCode = hired.Count == 0 ? NoneHired : LeaderRefusal(role);
                    if (select.RetCode == 0 && party.Size + hired.Count > MaxMembers)
                        select.RetCode = TeamIsFull;
                    else if (select.RetCode == 0 && !Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, cost))
                        select.RetCode = NotEnoughGold;
                    session.Send(select);
                    if (select.RetCode != 0)
                        return true;
                    party.Hired.AddRange(hired);
                    foreach (Role member in party.Members)
                        Send(member, new GCLanNoticeJoin { TeamInfo = Info(party) });
                    return true;
            }
            return false;
        }

        // The roles in the game a role may hire: in no team and not hired by its own.
        List<Role> Mercenaries(Role role)
        {
            List<Role> found = new List<Role>();
            foreach (Session s in Server.InGame)
                if (s.Role != role && s.Role.Party == null && (role.Party == null || !role.Party.Hired.Contains(s.Role)))
                    found.Add(s.Role);
            return found;
        }

        // A mercenary's price: Constant lan_ratio's coins a level.
        static int Cost(Role mercenary)
        {
            return mercenary.Level * Config.GetConstant("lan_ratio").constant2;
        }

        // Once every member agreed, the team enters the copy: each member's copy is made and the
        // member carried to its scene.
        void EnterWhenAgreed(Party party)
        {
            if (party.Agreed.Count < party.Members.Count)
                return;
            CopyScene copy = party.VoteCopy;
            party.VoteCopy = null;
            SceneBase scene = Config.GetSceneBase(copy.senceId);
            string[] at = scene.resPoint.Split(',');
            foreach (Role member in party.Members)
            {
                Send(member, new GCRespAllVoteSucc { SceneId = copy.senceId });
                Send(member, new GCCreateCopySceneRet { RetCode = 0, SceneId = copy.id, ReadyTime = copy.readyTime });
                member.PosX = int.Parse(at[0]);
                member.PosY = int.Parse(at[1]);
                member.PosZ = int.Parse(at[2]);
                GCNotifyChangeScene change = new GCNotifyChangeScene();
                change.BaseSceneId = scene.id;
                change.SceneId = scene.serverId;
                change.LineId = 1;
                change.Position = new Msg_Pos { PosX = member.PosX, PosY = member.PosY, PosZ = member.PosZ };
                Send(member, change);
            }
        }

        /// <summary>A member whose role left the game drops out of its team; one who follows its
        /// leader in its scene is put where it keeps up with it (a forced move, which the client takes
        /// for its own role while it follows).</summary>
        public override void Tick(Session session)
        {
            foreach (Party party in m_parties.ToArray())
                foreach (Role member in party.Members.ToArray())
                    if (Server.SessionOf(member.PlayerId) == null)
                        Leave(member, LeftSelf);
            Role role = session.Role;
            Role leader = role.Party == null ? null : role.Party.Leader;
            if (leader == null || !role.Party.Followers.Contains(role.PlayerId) || leader.SceneId != role.SceneId)
                return;
            double x = role.PosX - leader.PosX, z = role.PosZ - leader.PosZ, distance = System.Math.Sqrt(x * x + z * z);
            if (distance <= FollowRange)
                return;
            role.PosX = leader.PosX + (int)(x * FollowRange / distance);
            role.PosY = leader.PosY;
            role.PosZ = leader.PosZ + (int)(z * FollowRange / distance);
            GCSyncPositionRet put = new GCSyncPositionRet();
            put.RetCode = 0;
            put.Player = new Msg_Player { PlayerId = role.PlayerId, PlayerType = (int)Enum_ObjType.OBT_PLAYER, Direction = role.Direction };
            put.Player.Position = new Msg_Pos { PosX = role.PosX, PosY = role.PosY, PosZ = role.PosZ };
            put.MoveType = (int)Enum_MoveType.MST_FORCE;
            put.EndPos = put.Player.Position;
            session.Send(put);
        }

        // The refusal of what only a team's leader does (0 for the leader).
        static int LeaderRefusal(Role role)
        {
            if (role.Party == null)
                return HasNoTeam;
            return role.Party.Leader == role ? 0 : OnlyTeamLeaderCanDo;
        }

        // The noticed teams for a copy (0: any) whose levels meet the range asked.
        List<Party> Notices(int copyId, int startLevel, int endLevel)
        {
            return m_parties.FindAll(p => p.Published && (copyId == 0 || p.CopyId == copyId)
                && p.StartLevel <= endLevel && startLevel <= p.EndLevel);
        }

        Party Create(Role role)
        {
            Party party = new Party();
            party.Id = m_nextTeamId++;
            party.Members.Add(role);
            m_parties.Add(party);
            role.Party = party;
            GCEnterTeamRet created = new GCEnterTeamRet();
            created.Type = 1;
            created.TeamInfo = Info(party);
            Send(role, created);
            return party;
        }

        // The invite of the session's role to the role of another session (the team is made when it is taken).
        void Invite(Session session, Session to)
        {
            Role role = session.Role;
            Party party = role.Party;
            if (to == null || to.Role == role)
                return;
            if (party != null && party.Leader != role)
                Tip(session, OnlyTeamLeaderCanDo);
            else if (party != null && party.Size >= MaxMembers)
                Tip(session, TeamIsFull);
            else if (to.Role.Party != null)
                Tip(session, WhoAlreadyInTeam, to.Role.Name);
            else
            {
                Msg_InviteInfo info = new Msg_InviteInfo();
                info.InviteId = m_nextInviteId++;
                info.FromPlayerId = role.PlayerId;
                info.FromPlayerName = role.Name;
                info.FromPlayerLevel = role.Level;
                info.FromPlayerCareerId = role.CareerId;
                info.MemberSize = party == null ? 1 : party.Size;
                info.MaxMemberSize = MaxMembers;
                info.InviteType = (int)Enum_InviteType.Type_LoverTeam;
                to.Role.TeamInvites[info.InviteId] = role.PlayerId;
                GCRespInviteList list = new GCRespInviteList();
                list.AddInviteInfo(info);
                to.Send(list);
            }
        }

        void AnswerInvite(Session session, int inviteId, bool yes)
        {
            Role role = session.Role;
            int from;
            if (!role.TeamInvites.TryGetValue(inviteId, out from))
                return;
            role.TeamInvites.Remove(inviteId);
            Session inviter = Server.SessionOf(from);
            if (!yes || inviter == null)
                return;
            if (role.Party != null)
                Tip(session, AlreadyInTeam);
            else
                Admit(session, inviter.Role.Party ?? Create(inviter.Role), session);
        }

        void Apply(Session session, Party party)
        {
            Role role = session.Role;
            if (role.Party != null)
                Tip(session, AlreadyInTeam);
            else if (party.Size >= MaxMembers)
                Tip(session, TeamIsFull);
            else
            {
                if (!party.Applicants.Contains(role.PlayerId))
                    party.Applicants.Add(role.PlayerId);
                GCEnterTeamApply apply = new GCEnterTeamApply();
                apply.PlayerId = role.PlayerId;
                apply.PlayerGuId = role.Guid;
                apply.PlayerName = role.Name;
                apply.RoleLevel = role.Level;
                apply.CareerId = role.CareerId;
                apply.FightValue = Server.BaseInfo(role).CombatPower;
                Send(party.Leader, apply);
            }
        }

        // The role of joiner comes into the team; told refuses to the session that let it in.
        void Admit(Session told, Party party, Session joiner)
        {
            if (joiner == null)
                return;
            Role role = joiner.Role;
            if (role.Party != null)
                Tip(told, WhoAlreadyInTeam, role.Name);
            else if (party.Size >= MaxMembers)
                Tip(told, TeamIsFull);
            else
            {
                foreach (Party p in m_parties)
                    p.Applicants.Remove(role.PlayerId);
                role.TeamInvites.Clear();
                party.Members.Add(role);
                role.Party = party;
                GCEnterTeamRet entered = new GCEnterTeamRet();
                entered.Type = 2;
                entered.TeamInfo = Info(party);
                joiner.Send(entered);
                Changed(party, Joined, role, role);
            }
        }

        void Leave(Role role, int type)
        {
            Party party = role.Party;
            bool wasLeader = party.Leader == role;
            party.Members.Remove(role);
            party.Followers.Remove(role.PlayerId);
            role.Party = null;
            GCRespLeaveTeam left = new GCRespLeaveTeam();
            left.Type = type;
            Send(role, left);
            // One who leaves inside the team's copy (its mates' copy) is sent out of it (Type 2).
            if (role.Copy != null && party.Members.Exists(r => r.Copy?.Row == role.Copy.Row))
                Send(role, new GCRespLeaveScene { Type = 2 });
            if (party.Members.Count == 0)
            {
                m_parties.Remove(party);
                return;
            }
            Changed(party, type == Kicked ? KickedOut : Left, role);
            if (wasLeader)
            {
                if (party.Follow)
                    OperFollow(party, party.Leader, false);
                Changed(party, NewLeader, party.Leader);
            }
        }

        // Tells every member (but the one left out) of a change of the team, with its new state.
        void Changed(Party party, int type, Role who, Role leftOut = null)
        {
            foreach (Role member in party.Members)
            {
                if (member == leftOut)
                    continue;
                GCRespChangeTeamRet change = new GCRespChangeTeamRet();
                change.Type = type;
                change.PlayerId = who.PlayerId;
                change.PlayerName = who.Name;
                change.TeamInfo = Info(party);
                Send(member, change);
            }
        }

        void OperFollow(Party party, Role role, bool follow)
        {
            if (role != party.Leader)
            {
                // A member stops following.
                if (!follow && party.Followers.Remove(role.PlayerId))
                {
                    GCOperTeamFollow stop = new GCOperTeamFollow();
                    stop.Follow = 0;
                    Send(role, stop);
                    SendFollow(party);
                }
                return;
            }
            if (!follow)
            {
                party.Follow = false;
                foreach (Role member in party.Members)
                    if (member == role || party.Followers.Contains(member.PlayerId))
                    {
                        GCOperTeamFollow stop = new GCOperTeamFollow();
                        stop.Follow = 0;
                        Send(member, stop);
                    }
                party.Followers.Clear();
                return;
            }
            if (party.Members.Count < 2)
                return;
            party.Follow = true;
            party.Followers.Clear();
            SendFollow(party);
            foreach (Role member in party.Members)
                if (member != role)
                {
                    GCNotifyTeamFollow notify = new GCNotifyTeamFollow();
                    notify.LeaderName = role.Name;
                    Send(member, notify);
                }
        }

        // The follow state to the leader and those who follow.
        void SendFollow(Party party)
        {
            foreach (Role member in party.Members)
                if (member == party.Leader || party.Followers.Contains(member.PlayerId))
                {
                    GCOperTeamFollow follow = new GCOperTeamFollow();
                    follow.Follow = 1;
                    foreach (int id in party.Followers)
                        follow.AddMemberId(id);
                    Send(member, follow);
                }
        }

        Session Online(long guid)
        {
            return Server.InGame.Find(s => s.Role.Guid == guid);
        }

        void Send(Role role, PacketDistributed msg)
        {
            Session session = Server.SessionOf(role.PlayerId);
            if (session != null)
                session.Send(msg);
        }

        static void Tip(Session session, int dictionaryId, params string[] args)
        {
            GCCommonPromptRet tip = new GCCommonPromptRet();
            tip.MessageId = dictionaryId;
            tip.Type = (int)TipsSystemType.FloatWordTips;
            foreach (string arg in args)
                tip.AddParams(arg);
            session.Send(tip);
        }

        Msg_TeamInfo Info(Party party)
        {
            Msg_TeamInfo info = new Msg_TeamInfo();
            if (party == null)
                return info;
            info.TeamId = party.Id;
            info.TeamStatus = (int)Enum_TeamStatus.WAIT;
            info.IsAutoTeam = party.IsAutoTeam;
            foreach (Role member in party.Members)
                info.AddTeamMemberList(Member(member, member == party.Leader));
            foreach (Role mercenary in party.Hired)
            {
                Msg_TeamMemberInfo hired = Member(mercenary, false);
                hired.IsLansquenet = 1;
                info.AddTeamMemberList(hired);
            }
            return info;
        }

        Msg_TeamMemberInfo Member(Role role, bool leader)
        {
            Msg_TeamMemberInfo m = new Msg_TeamMemberInfo();
            m.PlayerId = role.PlayerId;
            m.PlayerGuid = role.Guid;
            m.PlayerName = role.Name;
            m.RoleLevel = role.Level;
            m.CareerId = role.CareerId;
            m.SexId = role.SexId;
            m.MaxHp = role.MaxHp;
            m.IsLeader = leader ? 1 : 0;
            m.FightValue = Server.BaseInfo(role).CombatPower;
            return m;
        }

        static Msg_WaitTeamInfo Waiting(Party party)
        {
            Msg_WaitTeamInfo w = new Msg_WaitTeamInfo();
            w.TeamId = party.Id;
            w.IsAutoTeam = party.IsAutoTeam;
            w.TeamStatus = (int)Enum_TeamStatus.WAIT;
            w.LeaderId = party.Leader.PlayerId;
            w.LeaderName = party.Leader.Name;
            w.LeaderLevel = party.Leader.Level;
            w.LeaderCareerId = party.Leader.CareerId;
            w.MemberSize = party.Size;
            w.MaxMemberSize = MaxMembers;
            return w;
        }
    }
}
