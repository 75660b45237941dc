// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the login server. It answers CLLogin, CLCreateRole, CLDeleteRole and CLBeginGame with the replies
// LoginModelHandle reads, filled from the request and the accounts in Players.
using System;
using Newtonsoft.Json.Linq;
using selnero.message;

namespace GameServer
{
    public class LoginServer : FrameServer
    {
        readonly Players m_players;
        readonly int m_worldId;
        readonly string m_gameHost;
        readonly int m_gamePort;

        /// <summary>worldId is the server list's entry for this server; CLBeginGame names the game server.</summary>
        public LoginServer(Players players, int worldId, string gameHost, int gamePort) : base("login")
        {
            m_players = players;
            m_worldId = worldId;
            m_gameHost = gameHost;
            m_gamePort = gamePort;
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
                    m_players.DeleteRole(session.Account, m.PlayerId);
                    LCDeleteRoleRet del = new LCDeleteRoleRet();
                    del.RetCode = 0;
                    reply = del;
                    break;
                case CLBeginGame m when session.Account != null:
                    reply = BeginGame(session, m);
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
            foreach (Role r in session.Account.Roles)
            {
                LCRoleInfoRet info = new LCRoleInfoRet();
                info.PlayerId = r.PlayerId;
                info.RoleIndex = r.RoleIndex;
                info.RoleName = r.Name;
                info.RoleLevel = r.Level;
                info.CareerId = r.CareerId;
                info.SexId = r.SexId;
                info.LastLoginTime = r.LastLoginTime;
                info.DeleteRoleTime = 0;
                info.CreateRoleTime = r.CreateTime;
                ret.AddRoleInfo(info);
            }
            ret.BNewRegist = created ? 1 : 0;
            ret.Num = 0; // nobody waits in a queue
            return ret;
        }

        PacketDistributed CreateRole(Session session, CLCreateRole m)
        {
            Role role = m_players.CreateRole(session.Account, m.RoleIndex, m.RoleName, m.CareerId, m.SexId);
            LCCreateRoleRet ret = new LCCreateRoleRet();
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
            Role role = m_players.FindRole(session.Account, m.PlayerId);
            if (role == null)
            {
                ret.GameServerId = 0; // no game server for a role the account has not
                return ret;
            }
            ret.GameServerId = m_worldId;
            ret.GameServerIp = m_gameHost;
            ret.GameServerPort = m_gamePort;
            ret.Ticket = m_players.IssueTicket(role);
            return ret;
        }
    }
}
