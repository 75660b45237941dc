// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the scene area. A client that entered a scene is shown the scene's NPCs (SceneNpcInfo) and the
// other players on its line, who appear, move and leave (GCNewChar, GCSyncPositionRet,
// GCDeleteChar); another player's base info, profile and detail are answered from that role; the
// world map's scene changes, the lines of a scene and the transfer points move the role
// (GCNotifyChangeScene); the scene's NPCs talk, show their menus and give what is collected.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int Line = 1;                // the line of its scene the role is on
        public int Direction;               // degrees
        public long ChangeSceneAt;          // ms since 1970 of the last world-map scene change
    }

    public class Scene : Area
    {
        // The codes NetModuleError names, as the Dictionary words them (the handlers show the text of
        // the code they get).
        const int LevelTooLowForTravel = 8510;  // the world map's scenes open at level 20
        const int SceneClosedToTravel = 8505;
        const int SceneChangeCooling = 8502;
        const int SameLine = 99002;
        const int PlayerOffline = 100015;
        const int LevelNeededMessage = 2;       // ServerMessage: "level {0} needed"
        // The world map's own rule (WorldTransferIcon) and MapManager.ChangeSceneCD.
        const int TravelLevel = 20;
        const int ChangeSceneCd = 300000;       // ms
        const int EquipSlots = 10;              // BagManager.InitBodyList's

        // What each client in a scene has been shown: its scene and line, and the other players.
        class Shown
        {
            public int SceneId, Line;
            public HashSet<int> Players = new HashSet<int>();
        }

        readonly Dictionary<Session, Shown> m_shown = new Dictionary<Session, Shown>();

        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            Shown shown = new Shown();
            shown.SceneId = role.SceneId;
            shown.Line = role.Line;
            m_shown[session] = shown;
            GCNewChar chars = new GCNewChar();
            foreach (SceneNpcInfo npc in SceneNpcInfo.m_dicValues.Values)
                if (npc.sceneId == role.SceneId)
                    chars.AddCharList(NpcInfo(npc, role));
            if (chars.charListCount > 0)
                session.Send(chars);
            Tick(session);
        }

        // The other players of the client's scene and line appear to it, those gone leave it.
        public override void Tick(Session session)
        {
            foreach (Session gone in new List<Session>(m_shown.Keys))
                if (gone.Role == null || !Server.Sessions.Contains(gone))
                    m_shown.Remove(gone);
            Shown shown;
            if (!m_shown.TryGetValue(session, out shown))
                return;
            GCNewChar appear = new GCNewChar();
            List<int> here = new List<int>();
            foreach (Session other in Together(session))
            {
                here.Add(other.Role.PlayerId);
                if (shown.Players.Add(other.Role.PlayerId))
                    appear.AddCharList(PlayerInfo(other.Role));
            }
            GCDeleteChar leave = new GCDeleteChar();
            foreach (int id in new List<int>(shown.Players))
            {
                if (here.Contains(id))
                    continue;
                shown.Players.Remove(id);
                Msg_CharInfo c = new Msg_CharInfo();
                c.CharId = id;
                c.ObjType = (int)Enum_ObjType.OBT_PLAYER;
                leave.AddCharList(c);
            }
            if (appear.charListCount > 0)
                session.Send(appear);
            if (leave.charListCount > 0)
                session.Send(leave);
        }

        // The other clients in the session's scene and on its line.
        List<Session> Together(Session session)
        {
            List<Session> together = new List<Session>();
            Shown mine = m_shown[session];
            foreach (KeyValuePair<Session, Shown> p in m_shown)
                if (p.Key != session && p.Key.Role != null && p.Value.SceneId == mine.SceneId && p.Value.Line == mine.Line)
                    together.Add(p.Key);
            return together;
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGSyncPosition m:
                    {
                        role.PosX = m.Player.Position.PosX;
                        role.PosY = m.Player.Position.PosY;
                        role.PosZ = m.Player.Position.PosZ;
                        role.Direction = m.Player.Direction;
                        if (!m_shown.ContainsKey(session))
                            return true;
                        GCSyncPositionRet moved = new GCSyncPositionRet();
                        moved.RetCode = 0;
                        moved.Player = m.Player;
                        moved.Player.PlayerType = (int)Enum_ObjType.OBT_PLAYER;
                        moved.MoveType = m.MoveType;
                        moved.StopRange = m.StopRange;
                        moved.EndPos = m.Player.Position;
                        foreach (Session other in Together(session))
                            if (m_shown[other].Players.Contains(role.PlayerId))
                                other.Send(moved);
                        return true;
                    }
                case CGAskPlayerBaseInfo m when m.PlayerGuid != role.Guid:
                    {
                        Role other = Online(m.PlayerGuid);
                        if (m.IsReqTotal == 1)
                        {
                            GCOtherPlayerInfoTotalRet total = new GCOtherPlayerInfoTotalRet();
                            total.RetCode = other == null ? PlayerOffline : 0;
                            if (other != null)
                                total.BaseInfo = Server.BaseInfo(other);
                            session.Send(total);
                            return true;
                        }
                        GCOtherPlayerInfoRet info = new GCOtherPlayerInfoRet();
                        info.RetCode = other == null ? PlayerOffline : 0;
                        if (other != null)
                            info.BaseInfo = OtherInfo(other);
                        session.Send(info);
                        return true;
                    }
                case CGAskPlayerDetail m:
                    {
                        Session of = Server.SessionOf(m.PlayerId);
                        GCAskPlayerDetailRet detail = new GCAskPlayerDetailRet();
                        detail.RetCode = of == null ? PlayerOffline : 0;
                        if (of != null)
                        {
                            Role r = of.Role;
                            detail.BaseInfo.CharId = r.PlayerId;
                            detail.BaseInfo.ObjType = (int)Enum_ObjType.OBT_PLAYER;
                            detail.BaseInfo.CurHp = r.Hp;
                            detail.BaseInfo.MaxHp = r.MaxHp;
                            detail.BaseInfo.CurMp = r.Mp;
                            detail.BaseInfo.MaxMp = r.MaxMp;
                            detail.BaseInfo.Lv = r.Level;
                            detail.BaseInfo.MoveSpeed = r.MoveSpeed;
                            // The equip slots as the client keeps them, none worn.
                            for (int slot = 0; slot < EquipSlots; slot++)
                                detail.BaseInfo.AddWearedEquips(new Msg_ItemData());
                        }
                        session.Send(detail);
                        return true;
                    }
                case CGAskChangeSceneCD m:
                    {
                        GCAskChangeSceneCDRet cd = new GCAskChangeSceneCDRet();
                        cd.Cd = (int)Math.Max(0, role.ChangeSceneAt + ChangeSceneCd - Now());
                        session.Send(cd);
                        return true;
                    }
                case CGQuickChangeScene m:
                    {
                        SceneBase target = Config.GetSceneBase(m.SceneId);
                        GCQuickChangeSceneRet ret = new GCQuickChangeSceneRet();
                        ret.ScendId = m.SceneId;
                        if (target == null || target.canTransfer <= 0 || m.SceneId == role.SceneId)
                            ret.RetCode = SceneClosedToTravel;
                        else if (role.Level < TravelLevel)
                            ret.RetCode = LevelTooLowForTravel;
                        else if (Now() < role.ChangeSceneAt + ChangeSceneCd)
                            ret.RetCode = SceneChangeCooling;
                        else
                            ret.RetCode = 0;
                        session.Send(ret);
                        if (ret.RetCode == 0)
                        {
                            role.ChangeSceneAt = Now();
                            int[] p = DConfig.GetIntArray3(target.resPoint);
                            MoveTo(session, target, 1, p[0], p[1], p[2]);
                        }
                        return true;
                    }
                case CGTransferPoint m:
                    {
                        TransferPoint point;
                        TransferPoint.m_dicValues.TryGetValue(m.TransferPointId, out point);
                        SceneBase target = point == null ? null : Config.GetSceneBase(point.targetSceneId);
                        // A point of another scene, or one that is shut, takes nobody; a level
                        // below its limit is told so.
                        if (target == null || point.sceneId != role.SceneId || point.openSwitch <= 0)
                            return true;
                        if (role.Level < point.levelLimit)
                        {
                            Prompt(session, LevelNeededMessage, point.levelLimit.ToString());
                            return true;
                        }
                        MoveTo(session, target, 1, point.targetPosX, point.targetPosY, point.targetPosZ);
                        return true;
                    }
                case CGAskSublineInfo m:
                    {
                        SceneBase scene = Config.GetSceneBase(role.SceneId);
                        GCRetSublineInfo lines = new GCRetSublineInfo();
                        for (int line = 1; scene != null && line <= scene.sublineNum; line++)
                            lines.AddStatus(OnLine(role.SceneId, line) < scene.sublinePlayer ? 0 : 1);
                        session.Send(lines);
                        return true;
                    }
                case CGChangeSubline m:
                    {
                        SceneBase scene = Config.GetSceneBase(role.SceneId);
                        GCChangeSublineRet ret = new GCChangeSublineRet();
                        if (scene == null || m.LineId < 1 || m.LineId > scene.sublineNum)
                            ret.RetCode = SceneClosedToTravel;
                        else if (m.LineId == role.Line)
                            ret.RetCode = SameLine;
                        else
                            ret.RetCode = 0;
                        session.Send(ret);
                        if (ret.RetCode == 0)
                            MoveTo(session, scene, m.LineId, role.PosX, role.PosY, role.PosZ);
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Moves the role to the scene's line and point: the client loads that scene
        /// (GCNotifyChangeScene) and enters it again; until then it is shown nowhere.
        /// </summary>
        public void MoveTo(Session session, SceneBase scene, int line, int x, int y, int z)
        {
            Role role = session.Role;
            role.SceneId = scene.id;
            role.SceneServerId = scene.serverId;
            role.Line = line;
            role.PosX = x;
            role.PosY = y;
            role.PosZ = z;
            m_shown.Remove(session);
            GCNotifyChangeScene change = new GCNotifyChangeScene();
            change.BaseSceneId = scene.id;
            change.SceneId = scene.serverId;
            change.LineId = line;
            change.Position.PosX = x;
            change.Position.PosY = y;
            change.Position.PosZ = z;
            session.Send(change);
        }

        /// <summary>The session's client is shown in its scene (it has entered it).</summary>
        public bool InScene(Session session)
        {
            return m_shown.ContainsKey(session);
        }

        int OnLine(int sceneId, int line)
        {
            int count = 0;
            foreach (Shown s in m_shown.Values)
                if (s.SceneId == sceneId && s.Line == line)
                    count++;
            return count;
        }

        void Prompt(Session session, int messageId, params string[] args)
        {
            GCCommonPromptRet prompt = new GCCommonPromptRet();
            prompt.Type = 0;
            prompt.MessageId = messageId;
            foreach (string a in args)
                prompt.AddParams(a);
            session.Send(prompt);
        }

        Role Online(long guid)
        {
            foreach (Session s in Server.InGame)
                if (s.Role.Guid == guid)
                    return s.Role;
            return null;
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        static Msg_CharInfo PlayerInfo(Role role)
        {
            Msg_CharInfo c = new Msg_CharInfo();
            c.CharId = role.PlayerId;
            c.PlayerGuid = role.Guid;
            c.ObjType = (int)Enum_ObjType.OBT_PLAYER;
            c.PosX = role.PosX;
            c.PosY = role.PosY;
            c.PosZ = role.PosZ;
            c.Orientation = role.Direction;
            c.ModelId = role.CareerId;
            c.SexId = role.SexId;
            c.SceneId = role.SceneServerId;
            c.MaxHP = role.MaxHp;
            c.HP = role.Hp;
            c.Lv = role.Level;
            c.Name = role.Name;
            c.MoveSpeed = role.MoveSpeed;
            return c;
        }

        // A scene NPC as the client places it: its object id is its SceneNpcInfo row, its model the
        // NpcBase id, at the point para1 names (x,y,z in cm).
        static Msg_CharInfo NpcInfo(SceneNpcInfo npc, Role role)
        {
            NpcBase npcBase = Config.GetNpcBase(npc.npcId);
            int[] p = DConfig.GetIntArray3(npc.GetPara1());
            Msg_CharInfo c = new Msg_CharInfo();
            c.CharId = npc.id;
            c.ObjType = (int)Enum_ObjType.OBT_NPC;
            c.ModelId = npc.npcId;
            c.PosX = p[0];
            c.PosY = p[1];
            c.PosZ = p[2];
            c.Orientation = npc.npcOri;
            c.SceneId = role.SceneServerId;
            c.Name = npc.npcName;
            c.Lv = npcBase != null ? npcBase.lv : 1;
            c.MaxHP = c.HP = 1;
            return c;
        }

        static Msg_OtherPlayerInfo OtherInfo(Role role)
        {
            Msg_OtherPlayerInfo o = new Msg_OtherPlayerInfo();
            o.PlayerGuid = role.Guid;
            o.PlayerId = role.PlayerId;
            o.CharName = role.Name;
            o.CareerId = role.CareerId;
            o.SexId = role.SexId;
            o.Level = role.Level;
            o.MaxHp = role.MaxHp;
            o.CurHp = role.Hp;
            o.MaxMp = role.MaxMp;
            o.CurMp = role.Mp;
            o.MoveSpeed = role.MoveSpeed;
            o.PkMode = (int)Enum_PKModeType.PK_MODE_PEACE;
            return o;
        }
    }
}
