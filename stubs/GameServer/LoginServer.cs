// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the login server of one world of the server list. It answers CLLogin, CLCreateRole, CLDeleteRole,
// CLRecoverRole, CLBeginGame and CLCancelWaitLogin with the replies LoginModelHandle reads, filled
// from the request and the accounts in Players. A world with a capacity queues the logins past it
// (LCLoginRet.Num, then LCPushWaitLoginNumRet as places free).
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;
using selnero.message;

namespace GameServer
{
    public class LoginServer : FrameServer
    {
        // The Dictionary texts a refusal names: a name that cannot be used, no such role.
        const int NameRefused = 100211;
        const int NoSuchRole = 8309;
        // The role slots LoginManager.mRoleInfoList holds (1 to 3).
        const int RoleSlots = 3;

        readonly Players m_players;
        readonly int m_worldId;
        readonly string m_gameHost;
        readonly GameWorldServer m_game;
        readonly List<Session> m_queue = new List<Session>();
        readonly Dictionary<Session, int> m_shownPlace = new Dictionary<Session, int>();
        readonly Timer m_queueTimer;

        /// <summary>The roles this world lets into the game at once; 0 for no limit.</summary>
        public int Capacity;

        /// <summary>worldId is the server list's entry for this server; CLBeginGame names the game server.</summary>
        public LoginServer(Players players, int worldId, string gameHost, GameWorldServer game) : base("login")
        {
            m_players = players;
            m_worldId = worldId;
            m_gameHost = gameHost;
            m_game = game;
            m_queueTimer = new Timer(_ => MoveQueue(), null, 1000, 1000);
        }

        public int WorldId
        {
            get { return m_worldId; }
        }

        public override void Stop()
        {
            m_queueTimer.Dispose();
            base.Stop();
        }

        protected override bool Answer(Session session, PacketDistributed request)
        {
            PacketDistributed reply;
            switch (request)
            {
                case CLLogin m:
                    reply = Login(session, m);
                    break;
                case CLCreateRole m when session.Account != null:
                    reply = CreateRole(session, m);
                    break;
                case CLDeleteRole m when session.Account != null:
                    LCDeleteRoleRet del = new LCDeleteRoleRet();
                    del.RetCode = m_players.DeleteRole(session.Account, m.PlayerId) ? 0 : NoSuchRole;
                    reply = del;
                    break;
                case CLRecoverRole m when session.Account != null:
                    LCRecoverRoleRet recover = new LCRecoverRoleRet();
                    recover.RetCode = m_players.RecoverRole(session.Account, m.PlayerId) ? 0 : NoSuchRole;
                    reply = recover;
                    break;
                case CLBeginGame m when session.Account != null:
                    reply = BeginGame(session, m);
                    break;
                case CLCancelWaitLogin m:
                    m_queue.Remove(session);
                    m_shownPlace.Remove(session);
                    reply = new LCCancelWaitLoginRet();
                    break;
                default:
                    return false;
            }
            session.Send(reply);
            return true;
        }

        PacketDistributed Login(Session session, CLLogin m)
        {
            // The sign-in user id is in ChannelJson when the SDK signed in; it is empty otherwise.
            string uid = null;
            try
            {
                JObject channel = JObject.Parse(m.ChannelJson);
                uid = (string)channel["quick_uid"];
            }
            catch (Exception)
            {
            }
            bool created;
            session.Account = m_players.Login(m.AccountId, uid, out created);

            LCLoginRet ret = new LCLoginRet();
            ret.RetCode = 0;
            ret.AccountId = session.Account.AccountId;
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            foreach (Role r in m_players.RolesOf(session.Account, m_worldId))
            {
                LCRoleInfoRet info = new LCRoleInfoRet();
                info.PlayerId = r.PlayerId;
                info.RoleIndex = r.RoleIndex;
                info.RoleName = r.Name;
                info.RoleLevel = r.Level;
                info.CareerId = r.CareerId;
                info.SexId = r.SexId;
                info.LastLoginTime = r.LastLoginTime;
                info.DeleteRoleTime = r.DeleteTime > 0 ? r.DeleteTime - now : 0; // ms left
                info.CreateRoleTime = r.CreateTime;
                ret.AddRoleInfo(info);
            }
            ret.BNewRegist = created ? 1 : 0;
            // Past the world's capacity the login waits in the queue; Num is its place.
            if (!m_queue.Contains(session) && Capacity > 0 && InWorld() + m_queue.Count >= Capacity)
                m_queue.Add(session);
            ret.Num = m_queue.IndexOf(session) + 1;
            if (ret.Num > 0)
                m_shownPlace[session] = ret.Num;
            return ret;
        }

        PacketDistributed CreateRole(Session session, CLCreateRole m)
        {
            LCCreateRoleRet ret = new LCCreateRoleRet();
            bool slotTaken = m_players.RolesOf(session.Account, m_worldId).Exists(r => r.RoleIndex == m.RoleIndex);
            if (string.IsNullOrEmpty(m.RoleName) || Chat.Filtered(m.RoleName) || m_players.NameTaken(m.RoleName) || slotTaken || m.RoleIndex < 1 || m.RoleIndex > RoleSlots)
            {
                ret.RetCode = NameRefused;
                return ret;
            }
            Role role = m_players.CreateRole(session.Account, m.RoleIndex, m.RoleName, m.CareerId, m.SexId, m_worldId);
            ret.RetCode = 0;
            ret.PlayerId = role.PlayerId;
            ret.RoleGuid = role.Guid;
            ret.RoleName = role.Name;
            ret.CreateRoleTime = role.CreateTime;
            ret.RoleLevel = role.Level;
            return ret;
        }

        PacketDistributed BeginGame(Session session, CLBeginGame m)
        {
            LCBeginGameRet ret = new LCBeginGameRet();
            Role role = m_players.RolesOf(session.Account, m_worldId).Find(r => r.PlayerId == m.PlayerId);
            // No game server for a role the account has not, one pending deletion, a login still
            // waiting in the queue, or one that left the queue while the world is full.
            if (role == null || role.DeleteTime > 0 || m_queue.Contains(session) || Capacity > 0 && InWorld() >= Capacity)
            {
                ret.GameServerId = 0;
                return ret;
            }
            ret.GameServerId = m_worldId;
            ret.GameServerIp = m_gameHost;
            ret.GameServerPort = m_game.Port;
            ret.Ticket = m_players.IssueTicket(role);
            return ret;
        }

        // The roles of this world in the game now.
        int InWorld()
        {
            return m_game.InGame.FindAll(s => s.Role.WorldId == m_worldId).Count;
        }

        // Once a second: closed connections drop out; the logins that free places let in leave the
        // queue (Num 0); the others are told their place when it changed.
        void MoveQueue()
        {
            lock (this)
            {
                List<Session> open = Sessions;
                foreach (Session s in m_queue.FindAll(s => !open.Contains(s)))
                {
                    m_queue.Remove(s);
                    m_shownPlace.Remove(s);
                }
                int free = Capacity > 0 ? Math.Max(Capacity - InWorld(), 0) : m_queue.Count;
                List<Session> waiting = new List<Session>(m_queue);
                for (int i = 0; i < waiting.Count; i++)
                {
                    int place = Math.Max(i + 1 - free, 0), shown;
                    if (m_shownPlace.TryGetValue(waiting[i], out shown) && shown == place)
                        continue;
                    m_shownPlace[waiting[i]] = place;
                    if (place == 0)
                    {
                        m_queue.Remove(waiting[i]);
                        m_shownPlace.Remove(waiting[i]);
                    }
                    LCPushWaitLoginNumRet push = new LCPushWaitLoginNumRet();
                    push.Num = place;
                    waiting[i].Send(push);
                }
            }
        }
    }
}
