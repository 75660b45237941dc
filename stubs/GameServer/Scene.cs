// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the scene area. A client that entered a scene is shown the scene's NPCs (SceneNpcInfo) and the
// other players on its line, who appear, move and leave (GCNewChar, GCSyncPositionRet,
// GCDeleteChar), with their gang, title, wing and team, whose changes are told as they come (and the
// role's own gang change to itself); another player's base info, profile, detail and gems are
// answered from that role; the
// world map's scene changes, the lines of a scene and the transfer points move the role
// (GCNotifyChangeScene); the scene's NPCs talk, show their menus, give what is collected and the
// buffs of drugs walked into; a change of the role's combat power is told.
using System;
using System.Collections.Generic;
using System.Linq;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int Line = 1;                // the line of its scene the role is on
        public int Direction;               // degrees
        public long ChangeSceneAt;          // ms since 1970 of the last world-map scene change
        // The treasures the role collected (SceneNpcInfo id), and when (ms since 1970).
        public Dictionary<int, long> Collected = new Dictionary<int, long>();
        public int CombatPowerTold;         // the combat power the client was last told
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
        const int LoggedInElsewhere = NetModuleError.ACCOUNT_EXIST_ONLINE;
        const int LevelNeededMessage = 2;       // ServerMessage: "level {0} needed"
        // The world map's own rule (WorldTransferIcon) and MapManager.ChangeSceneCD.
        const int TravelLevel = 20;
        const int ChangeSceneCd = 300000;       // ms
        const int EquipSlots = 10;              // BagManager.InitBodyList's
        const int NotEnoughMoneyMessage = 1;    // ServerMessage
        const int BagFull = 9732;                // the Dictionary's "the bag is full" (BuyBackCell's tip)
        const int TreasureType = (int)NpcType.CollectTreasure;   // NpcBase.npcType of a treasure
        const int BuffDrugType = (int)NpcType.BuffDrug;
        // NpcDialogMenu's logic of a menu line: another page of the dialog (param its id), or a way
        // to a scene (param "sceneId,x,y,z").
        const int MenuPage = 1, MenuTravel = 2;

        // What each client in a scene has been shown: its scene and line, and the other players.
        class Shown
        {
            public int SceneId, Line;
            public HashSet<int> Players = new HashSet<int>();
            public Dictionary<int, Msg_OtherPlayerInfo> Told = new Dictionary<int, Msg_OtherPlayerInfo>();  // each player's info shown
            public Dictionary<int, string> Worn = new Dictionary<int, string>();    // and its worn equipment
            public long Gang;       // the role's own gang shown
        }

        readonly Dictionary<Session, Shown> m_shown = new Dictionary<Session, Shown>();

        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            // The role logged in again elsewhere: its former client is put out (GCForceLogout).
            foreach (Session other in Server.InGame)
                if (other != session && other.Role == role)
                {
                    GCForceLogout kick = new GCForceLogout();
                    kick.LogoutReason = LoggedInElsewhere;
                    other.Send(kick);
                    other.Role = null;
                }
            role.CombatPowerTold = CombatPower(role);
            Shown shown = new Shown();
            shown.SceneId = role.SceneId;
            shown.Line = role.Line;
            shown.Gang = role.Guild?.Id ?? 0;
            m_shown[session] = shown;
            GCNewChar chars = new GCNewChar();
            foreach (SceneNpcInfo npc in SceneNpcInfo.m_dicValues.Values)
                if (npc.sceneId == role.SceneId && !Gone(role, npc))
                    chars.AddCharList(NpcInfo(npc, role));
            if (chars.charListCount > 0)
                session.Send(chars);
            // The change of scene is done: the client takes its transfer points again.
            GCQuickChangeSceneRet done = new GCQuickChangeSceneRet();
            done.RetCode = 0;
            done.ScendId = role.SceneId;
            session.Send(done);
            Tick(session);
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.CombatPower = CombatPower(role);
        }

        // The role's combat power: its attributes weighed as the client weighs them (AttrUtility,
        // the career's "bellipotent" constants).
        static int CombatPower(Role role)
        {
            float power = AttrUtility.CalAttrValue(role.CareerId, AttrType.ATTR_MAX_HP, role.MaxHp)
                + AttrUtility.CalAttrValue(role.CareerId, AttrType.ATTR_MAX_MP, role.MaxMp);
            foreach (KeyValuePair<AttrType, int> a in role.Attributes)
                power += AttrUtility.CalAttrValue(role.CareerId, a.Key, a.Value);
            return (int)Math.Ceiling(power);
        }

        // A change of the role's combat power is told (GCCombatPowerRet), and of its gang; the other
        // players of the client's scene and line appear to it, those gone leave it, a change of one is told.
        public override void Tick(Session session)
        {
            int power = CombatPower(session.Role);
            if (power != session.Role.CombatPowerTold)
            {
                session.Role.CombatPowerTold = power;
                GCCombatPowerRet told = new GCCombatPowerRet();
                told.CombatPower = power;
                session.Send(told);
            }
            foreach (Session gone in new List<Session>(m_shown.Keys))
                if (gone.Role == null || !Server.Sessions.Contains(gone))
                    m_shown.Remove(gone);
            Shown shown;
            if (!m_shown.TryGetValue(session, out shown))
                return;
            Msg_OtherPlayerInfo self = OtherInfo(session.Role);
            if (self.GangId != shown.Gang)
            {
                shown.Gang = self.GangId;
                session.Send(new GCRefeshGangInfo { PlayerId = self.PlayerId, GangId = self.GangId, GangName = self.GangName });
            }
            GCNewChar appear = new GCNewChar();
            List<int> here = new List<int>();
            foreach (Session other in Together(session))
            {
                Role r = other.Role;
                Msg_OtherPlayerInfo now = OtherInfo(r);
                string worn = string.Join(",", r.Worn.OrderBy(w => w.Key).Select(w => w.Key + ":" + w.Value.ItemId));
                here.Add(r.PlayerId);
                if (shown.Players.Add(r.PlayerId))
                    appear.AddCharList(PlayerInfo(r));
                else
                    TellChange(session, shown.Told[r.PlayerId], now, shown.Worn[r.PlayerId] != worn ? r : null);
                shown.Told[r.PlayerId] = now;
                shown.Worn[r.PlayerId] = worn;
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
            // A treasure or drug collected is back once its brushTime has passed.
            foreach (SceneNpcInfo back in session.Role.Collected.Keys.Select(SceneNpcInfo.GetData).Where(n => !Gone(session.Role, n)).ToList())
            {
                session.Role.Collected.Remove(back.id);
                if (back.sceneId == session.Role.SceneId)
                    appear.AddCharList(NpcInfo(back, session.Role));
            }
            if (appear.charListCount > 0)
                session.Send(appear);
            if (leave.charListCount > 0)
                session.Send(leave);
        }

        // What changed of another player shown: its level (its info again), gang, title (a title
        // worn, a sworn name, a mate), team, and the equipment it wears (dressed: the role, else null).
        static void TellChange(Session session, Msg_OtherPlayerInfo was, Msg_OtherPlayerInfo now, Role dressed)
        {
            if (was.Level != now.Level)
                session.Send(new GCOtherPlayerInfoRet { RetCode = 0, BaseInfo = now });
            if (was.GangId != now.GangId || was.GangName != now.GangName)
                session.Send(new GCRefeshGangInfo { PlayerId = now.PlayerId, GangId = now.GangId, GangName = now.GangName });
            if (was.TitleShowId != now.TitleShowId || was.JieYiName != now.JieYiName || was.JieYiSubName != now.JieYiSubName || was.MateName != now.MateName)
                session.Send(new GCRefeshTitleShowId { PlayerId = now.PlayerId, TitleShowId = now.TitleShowId, JieYiName = now.JieYiName, JieYiSubName = now.JieYiSubName, MateName = now.MateName });
            if (was.TeamId != now.TeamId || was.IsLeader != now.IsLeader)
                session.Send(new GCRefeshTeamInfo { PlayerId = now.PlayerId, TeamId = now.TeamId, IsLeader = now.IsLeader });
            if (dressed == null)
                return;
            GCRefreshWearedList list = new GCRefreshWearedList { PlayerId = now.PlayerId };
            foreach (Msg_ItemData data in Worn(dressed))
                list.AddWearedEquips(data);
            session.Send(list);
        }

        // The equip slots as the client keeps them, each with what the role wears there.
        static IEnumerable<Msg_ItemData> Worn(Role r)
        {
            for (int slot = 0; slot < EquipSlots; slot++)
            {
                BagItem worn;
                Msg_ItemData data = r.Worn.TryGetValue(slot, out worn) ? Bag.ItemData(worn) : new Msg_ItemData();
                if (worn != null)
                    data.SetState(data.State + (int)ItemPosType.Wear_Type);
                yield return data;
            }
        }

        // The other clients in the session's scene (each gang's home its own) and on its line.
        List<Session> Together(Session session)
        {
            List<Session> together = new List<Session>();
            Shown mine = m_shown[session];
            foreach (KeyValuePair<Session, Shown> p in m_shown)
                if (p.Key != session && p.Key.Role != null && p.Value.SceneId == mine.SceneId && p.Value.Line == mine.Line
                    && p.Key.Role.Place == session.Role.Place)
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
                            foreach (Msg_ItemData data in Worn(r))
                                detail.BaseInfo.AddWearedEquips(data);
                        }
                        session.Send(detail);
                        // the gems inlaid in what it wears, for its items' tips
                        if (of != null)
                            session.Send(new GCOtherPlayerGemInfo { PlayerId = of.Role.PlayerId, GemData = Gems.BodyGems(of.Role).BodyGemData });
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
                        // Done is told once the client entered the scene (EnterScene).
                        if (ret.RetCode != 0)
                            session.Send(ret);
                        else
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
                        // The client revives its hero at full hp and mp as it walks into the point
                        // (SceneManager.TriggerEnter), and so does the role.
                        role.Hp = role.MaxHp;
                        role.Mp = role.MaxMp;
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
                case CGMissionList m:
                    // No missions here (the mission area keeps them): the empty list the client
                    // waits for before an NPC talks (CNpc.CanTalk).
                    session.Send(new GCMissionListRet());
                    return true;
                case CGAskNpcDoTalk m:
                    {
                        SceneNpcInfo npc = NpcHere(role, m.NpcId);
                        NpcBase npcBase = npc == null ? null : Config.GetNpcBase(npc.npcId);
                        if (npcBase != null && npcBase.menuItemId.Length > 0)
                            Talk(session, npcBase.id, npcBase.menuItemId[0]);
                        return true;
                    }
                case CGAskNpcMenu m:
                    {
                        SceneNpcInfo npc = NpcHere(role, m.NpcId);
                        NpcDialogMenu menu;
                        if (npc == null || !NpcDialogMenu.m_dicValues.TryGetValue(m.MenuId, out menu) || m.MenuInt < 1 || m.MenuInt > menu.menuNum)
                            return true;
                        int logic = (int)typeof(NpcDialogMenu).GetField("memulogic" + m.MenuInt).GetValue(menu);
                        string param = (string)typeof(NpcDialogMenu).GetField("menuparam" + m.MenuInt).GetValue(menu);
                        int[] p = DConfig.GetIntArray(param);
                        SceneBase target = p != null && p.Length == 4 ? Config.GetSceneBase(p[0]) : null;
                        if (logic == MenuPage && p != null)
                            Talk(session, npc.npcId, p[0]);
                        else if (logic == MenuTravel && target != null)
                            MoveTo(session, target, 1, p[1], p[2], p[3]);
                        return true;
                    }
                case CGRecoverRedAndBlue m:
                    {
                        // The healer's price as FunctionBtn tells it: 0.2 a missing hp, 0.5 a
                        // missing mp, rounded up, 1 to 100000.
                        int hp = role.MaxHp - role.Hp, mp = role.MaxMp - role.Mp;
                        if (hp <= 0 && mp <= 0)
                            return true;
                        int cost = Math.Min(100000, Math.Max(1, (int)Math.Ceiling(hp * 0.2 + mp * 0.5)));
                        if (!Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, cost))
                        {
                            Prompt(session, NotEnoughMoneyMessage);
                            return true;
                        }
                        role.Hp = role.MaxHp;
                        role.Mp = role.MaxMp;
                        GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
                        cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURHP, role.Hp));
                        cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURMP, role.Mp));
                        session.Send(cur);
                        return true;
                    }
                case CGCollectTreasure m:
                    {
                        // A treasure of the scene gives the item its para2 names, then is gone for
                        // the role until its brushTime has passed.
                        SceneNpcInfo npc = NpcHere(role, m.CharId);
                        NpcBase npcBase = npc == null ? null : Config.GetNpcBase(npc.npcId);
                        if (npcBase == null || npcBase.npcType != TreasureType || Gone(role, npc))
                            return true;
                        int[] item = DConfig.GetIntArray(npc.para2);
                        GCCollectTreasureRet ret = new GCCollectTreasureRet();
                        ret.RetCode = Server.Area<Bag>().GiveItem(session, item[0], item[1]) ? 0 : BagFull;
                        session.Send(ret);
                        if (ret.RetCode != 0)
                            return true;
                        role.Collected[npc.id] = Now();
                        GCDeleteChar gone = new GCDeleteChar();
                        gone.AddCharList(NpcInfo(npc, role));
                        session.Send(gone);
                        return true;
                    }
                case CGComeIntoBuff m:
                    {
                        // A buff drug of the scene puts the buff its para2 names (SkillBuff) on the
                        // role (GCNewImpact; the battle area ends it), then is gone for the role until
                        // its brushTime has passed.
                        SceneNpcInfo npc = NpcHere(role, m.CharId);
                        NpcBase npcBase = npc == null ? null : Config.GetNpcBase(npc.npcId);
                        if (npcBase == null || npcBase.npcType != BuffDrugType || Gone(role, npc))
                            return true;
                        SkillBuff buff = Config.GetSkillBuff(int.Parse(npc.para2));
                        int index = role.NextBuffIndex++;
                        role.Buffs[index] = (buff, Now() + buff.buffLast);
                        GCNewImpact impact = new GCNewImpact();
                        impact.ImpactId = buff.id;
                        impact.ImpactIndex = index;
                        impact.CharId = role.PlayerId;
                        impact.CharType = (int)Enum_ObjType.OBT_PLAYER;
                        impact.StackCount = 1;
                        impact.LifeTime = buff.buffLast;
                        session.Send(impact);
                        foreach (Session other in Together(session))
                            other.Send(impact);
                        role.Collected[npc.id] = Now();
                        GCDeleteChar gone = new GCDeleteChar();
                        gone.AddCharList(NpcInfo(npc, role));
                        session.Send(gone);
                        return true;
                    }
            }
            return false;
        }

        // The NPC (its SceneNpcInfo id) in the role's scene, else null.
        static SceneNpcInfo NpcHere(Role role, int id)
        {
            SceneNpcInfo npc;
            return SceneNpcInfo.m_dicValues.TryGetValue(id, out npc) && npc.sceneId == role.SceneId ? npc : null;
        }

        static bool Gone(Role role, SceneNpcInfo npc)
        {
            long at;
            return role.Collected.TryGetValue(npc.id, out at) && Now() < at + npc.brushTime * 1000L;
        }

        // The NPC's dialog page: its words and its menu lines (GCRetNpcDoTalk).
        static void Talk(Session session, int npcBaseId, int menuId)
        {
            NpcDialogMenu menu;
            if (!NpcDialogMenu.m_dicValues.TryGetValue(menuId, out menu))
                return;
            GCRetNpcDoTalk talk = new GCRetNpcDoTalk();
            talk.NpcId = npcBaseId;
            talk.NpcTalk = menu.npcTalk;
            for (int i = 1; i <= menu.menuNum; i++)
            {
                talk.AddMenuName((string)typeof(NpcDialogMenu).GetField("menuname" + i).GetValue(menu));
                talk.AddMenuId(menu.id);
                talk.AddMenuInt(i);
            }
            session.Send(talk);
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
            c.GangId = role.Guild?.Id ?? 0;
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
            o.GangId = role.Guild?.Id ?? 0;
            o.GangName = role.Guild?.Name ?? string.Empty;
            o.TitleShowId = role.TitleId;
            o.WingId = role.WingShowId;
            o.TeamId = role.Party?.Id ?? 0;
            o.IsLeader = role.Party?.Leader == role ? 1 : 0;
            o.JieYiName = role.JieYiName;
            o.JieYiSubName = role.JieYiSubName;
            o.MateName = role.Mate?.Name ?? string.Empty;
            return o;
        }
    }
}
