// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the game server. It answers CGInitGame, CGEnterScene, CGAskPlayerBaseInfo, CGHeartBeat and CGLogout
// with the replies GameModelHandle and PlayerNetHandle read, filled from the request and the role in
// Players. The feature requests that follow the first base info are the jobs' and go unanswered here.
using System;
using selnero.message;

namespace GameServer
{
    public class GameWorldServer : FrameServer
    {
        // The code NetModuleError names QUICK_LOGIN_VERIFY_FAILED: the ticket is not the one issued.
        const int TicketRefused = 100018;
        // Every scene has one line here.
        const int LineId = 1;

        readonly Players m_players;

        public GameWorldServer(Players players) : base("game")
        {
            m_players = players;
        }

        protected override PacketDistributed Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGInitGame m:
                    return InitGame(session, m);
                case CGEnterScene m when session.Role != null:
                    session.Role.SceneId = m.SceneId;
                    GCEnterSceneRet enter = new GCEnterSceneRet();
                    enter.ServerTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    enter.LineId = LineId;
                    enter.ExtParam = 0;
                    return enter;
                case CGAskPlayerBaseInfo m when session.Role != null && m.PlayerGuid == session.Role.Guid && m.IsReqTotal == 0:
                    GCAskPlayerBaseInfoRet info = new GCAskPlayerBaseInfoRet();
                    info.RetCode = 0;
                    info.BaseInfo = BaseInfo(session.Role);
                    return info;
                case CGHeartBeat m when session.Role != null:
                    GCHeartBeatRet beat = new GCHeartBeatRet();
                    beat.RetCode = 0;
                    beat.TimeStamp = (int)Clock.ElapsedMilliseconds;
                    return beat;
                case CGLogout m when session.Role != null:
                    GCLogoutSuccess logout = new GCLogoutSuccess();
                    logout.PlayerId = session.Role.PlayerId;
                    logout.Result = 0; // back to login or role select, as the client chose
                    session.Role = null;
                    return logout;
                default:
                    return null;
            }
        }

        PacketDistributed InitGame(Session session, CGInitGame m)
        {
            GCInitGameRet ret = new GCInitGameRet();
            Role role = m_players.CheckTicket(m.PlayerId, m.Ticket);
            if (role == null)
            {
                ret.RetCode = TicketRefused;
                return ret;
            }
            session.Role = role;
            role.LastLoginTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            ret.RetCode = 0;
            ret.SceneId = role.SceneId;
            ret.SceneServerId = role.SceneServerId;
            ret.LineId = LineId;
            ret.Player = CharInfo(role);
            return ret;
        }

        static Msg_CharInfo CharInfo(Role role)
        {
            Msg_CharInfo c = new Msg_CharInfo();
            c.CharId = role.PlayerId;
            c.PlayerGuid = role.Guid;
            c.ObjType = (int)Enum_ObjType.OBT_PLAYER;
            c.PosX = role.PosX;
            c.PosY = role.PosY;
            c.PosZ = role.PosZ;
            c.ModelId = role.CareerId;
            c.SexId = role.SexId;
            c.SceneId = role.SceneId;
            c.MaxHP = role.MaxHp;
            c.HP = role.Hp;
            c.Lv = role.Level;
            c.Name = role.Name;
            c.MoveSpeed = role.MoveSpeed;
            return c;
        }

        static Msg_PlayerBaseInfo BaseInfo(Role role)
        {
            Msg_HumanBaseInfo attr = new Msg_HumanBaseInfo();
            attr.MaxHp = role.MaxHp;
            attr.CurHp = role.Hp;
            attr.MaxMp = role.MaxMp;
            attr.CurMp = role.Mp;
            Msg_PlayerBaseInfo b = new Msg_PlayerBaseInfo();
            b.PlayerGuid = role.Guid;
            b.PlayerId = role.PlayerId;
            b.CharName = role.Name;
            b.CareerId = role.CareerId;
            b.SexId = role.SexId;
            b.Level = role.Level;
            b.Exp = 0;
            b.AttrInfo = attr;
            b.MoveSpeed = role.MoveSpeed;
            Msg_PlayerSkillInfo skills = new Msg_PlayerSkillInfo();
            foreach (int id in role.Skills)
                skills.AddSkillList(id);
            foreach (int id in role.EquipSkills)
                skills.AddEquipSkillList(id);
            b.SkillInfoList = skills;
            return b;
        }
    }
}
