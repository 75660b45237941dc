// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the game server. It answers CGInitGame, CGEnterScene, CGAskPlayerBaseInfo, CGHeartBeat and CGLogout
// with the replies GameModelHandle and PlayerNetHandle read, filled from the request and the role in
// Players. The feature requests that follow are asked of each Area in turn (one file an area).
using System;
using System.Collections.Generic;
using System.Threading;
using selnero.message;

namespace GameServer
{
    public class GameWorldServer : FrameServer
    {
        // The ticket is not the one issued.
        const int TicketRefused = NetModuleError.QUICK_LOGIN_VERIFY_FAILED;

        readonly Players m_players;
        readonly List<Area> m_areas = new List<Area>();
        Timer m_ticks;

        public GameWorldServer(Players players) : base("game")
        {
            m_players = players;
            // Every area of this program, in the order of their names.
            List<Type> types = new List<Type>();
            foreach (Type t in typeof(Area).Assembly.GetTypes())
                if (t.IsSubclassOf(typeof(Area)) && !t.IsAbstract)
                    types.Add(t);
            types.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (Type t in types)
            {
                Area area = (Area)Activator.CreateInstance(t);
                area.Server = this;
                m_areas.Add(area);
            }
            m_ticks = new Timer(_ => Tick(), null, 1000, 1000);
        }

        public Players Players
        {
            get { return m_players; }
        }

        /// <summary>The area of type T.</summary>
        public T Area<T>() where T : Area
        {
            foreach (Area a in m_areas)
                if (a is T)
                    return (T)a;
            return null;
        }

        /// <summary>The sessions whose role is in the game.</summary>
        public List<Session> InGame
        {
            get { return Sessions.FindAll(s => s.Role != null); }
        }

        /// <summary>The session of the role with this id while it is in the game, else null.</summary>
        public Session SessionOf(int playerId)
        {
            return Sessions.Find(s => s.Role != null && s.Role.PlayerId == playerId);
        }

        /// <summary>
        /// Carries out a GM chat line ("@@name args") through the area that knows the command;
        /// false when none does.
        /// </summary>
        public bool Gm(Session session, string line)
        {
            string[] words = line.Substring(2).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return false;
            string[] args = new string[words.Length - 1];
            Array.Copy(words, 1, args, 0, args.Length);
            foreach (Area area in m_areas)
                if (area.Gm(session, words[0], args))
                    return true;
            return false;
        }

        public override void Stop()
        {
            m_ticks.Dispose();
            base.Stop();
        }

        void Tick()
        {
            lock (this)
            {
                foreach (Area area in m_areas)
                    area.Tick();
                foreach (Session session in InGame)
                    foreach (Area area in m_areas)
                        area.Tick(session);
            }
        }

        protected override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGInitGame m:
                    session.Send(InitGame(session, m));
                    return true;
                case CGEnterScene m when session.Role != null:
                    session.Role.SceneId = m.SceneId;
                    GCEnterSceneRet enter = new GCEnterSceneRet();
                    enter.ServerTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    enter.LineId = session.Role.Line;
                    enter.ExtParam = session.Role.SceneOwner;
                    session.Send(enter);
                    foreach (Area area in m_areas)
                        area.EnterScene(session);
                    return true;
                case CGAskPlayerBaseInfo m when session.Role != null && m.PlayerGuid == session.Role.Guid && m.IsReqTotal == 0:
                    GCAskPlayerBaseInfoRet info = new GCAskPlayerBaseInfoRet();
                    info.RetCode = 0;
                    info.BaseInfo = BaseInfo(session.Role);
                    session.Send(info);
                    return true;
                case CGHeartBeat m when session.Role != null:
                    GCHeartBeatRet beat = new GCHeartBeatRet();
                    beat.RetCode = 0;
                    beat.TimeStamp = (int)Clock.ElapsedMilliseconds;
                    session.Send(beat);
                    return true;
                case CGLogout m when session.Role != null:
                    GCLogoutSuccess logout = new GCLogoutSuccess();
                    logout.PlayerId = session.Role.PlayerId;
                    logout.Result = 0; // back to login or role select, as the client chose
                    session.Role = null;
                    session.Send(logout);
                    return true;
            }
            if (session.Role == null)
                return false;
            foreach (Area area in m_areas)
                if (area.Answer(session, request))
                    return true;
            return false;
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
            ret.LineId = role.Line;
            ret.Player = CharInfo(role);
            // Back inside its copy: the client, reset to a plain scene, is told the copy (and its time again, Copy).
            if (role.Copy != null)
            {
                role.Copy.Shown = false;
                session.Send(new GCSyncCopyBaseData { CopyBaseId = role.Copy.Row.id });
            }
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

        /// <summary>The role's base info: the core fields here, each area's own fields from that area.</summary>
        public Msg_PlayerBaseInfo BaseInfo(Role role)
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
            foreach (Area area in m_areas)
                area.FillBaseInfo(role, b);
            return b;
        }
    }
}
