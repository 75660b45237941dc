// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's missions (MissionBase). A new role holds the config's first main mission (Constant
// init_mission); the list (GCMissionListRet) carries the accepted missions and the done ones as
// bits of their idx; CGMissionUpdate accepts at an NPC, counts the target (a visit, items owned,
// the level, collecting; kills through MonsterKilled), commits for the row's reward and gives up a
// branch mission; the missions the server receives by itself (automaticReceive) follow a commit.
// CGAskDragonMission offers the DragonTiger row's mission of the role's level. Weekly missions
// (classify 4) come one at a time (GCWeeklyMissionInfoRet): the offered one is accepted, swapped for
// gold (CGWeeklyMissionRefresh) or finished at once for an item (CGWeeklyMissionFinishImmediately);
// a commit rewards it by the level's Exp base and the round's ratios and offers the next. Daily
// missions (classify 3) are listed a few at a time with a quality (GCDailyMissionListRet), swapped
// (free refreshes, then the item or ingots), accepted and handed in for the level's Exp gold and exp
// by their ratios; the day's reward (Exp dailyTaskGift) once enough are done. A gang member is
// offered the gang circle's missions (classify 7) in turn (CGAskGangCircleMissionId; at login
// CGGangCircleMission is answered whether it is open), the offered one taken and, handed in,
// followed by the next. Ghost salvation (CGChaoDuEnterCopy): the leader of a
// team whose members all hold its mission takes them into its copy, where each is given the charm
// (CGUseItem) that, used at the ghost, does the mission. The companion mission
// (CGJDQXInvate): the leader of a team of two friends invites the mate, whose yes gives both; at the
// music's place (its zone's CGMissionUpdate) the music begins (GCJDQXBeginPlayMusicRet); at its half
// the client sends the mate a line (CGJDQXPersonalChat), the music played to the end (CGBreakMusic)
// does the music mission, and the leader takes the two, both
// holding the copy mission that follows, into its copy (CGJDQXEnterCopy), won for both (and the
// mission done) when its boss (CopyScene bossID) is killed.
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    /// <summary>A mission the role has accepted.</summary>
    public class RoleMission
    {
        public int Id;
        public int Index;           // the TaskIndex the client names it by
        public int State = (int)Enum_taskState.MS_CONTINUE;
        public int Count;           // the target counted so far (taskData 0)
        public int Quality, SubType;    // a daily mission's (taskData 1, 2; 0 for the others)
        public string Partner;          // a companion mission's mate (TaskStringData)
    }

    public partial class Role
    {
        public List<RoleMission> Missions;      // null until the first list
        public HashSet<int> DoneMissions = new HashSet<int>();
        public int NextMissionIndex = 1;
        public int WeeklyMissionId;             // the weekly mission offered or held (0: none)
        public int WeekDone, RoundDone;         // weekly missions done this week, in the round
        public List<RoleMission> Dailies;       // the daily missions listed (null until asked)
        public int DailyDone, DailyRefreshes, DailyNext;    // done and free refreshes used today, the next row
        public bool DailyRewarded;
        public int GangCircleDone;              // gang circle missions done (the next in turn)
        public int CompanionInvited;            // the companion mission its mate is asked to (0: none)
        public bool Moving;                     // walking (its place, as Scene keeps it, changed since the last tick)
        public int SeenX, SeenZ;                // its place at the last tick
        public int MusicAt;                     // the NPC whose music's zone it entered, the music not yet begun (0: none)
    }

    public class Missions : Area
    {
        // CGMissionUpdate's OperId and GCMissionUpdateRet's (MissionUpdateType).
        const int Accept = 1, Commit = 2, Update = 3, GiveUp = 4;
        const int MaxAccepted = QuestManager.Max_CanAccept_Mission_Num;
        const int Gold = GameDefines.GoldID, Exp = GameDefines.ExpID;   // the reward ids of money and exp
        const int LevelTooLow = NetModuleError.PLAYER_LEVEL_ERROR;
        const int BagFull = 302259;             // the Dictionary's text: the reward does not fit
        const int MaterialShort = 300644;
        const int IngotsShort = 500338;
        const int GoldQuality = 2, TopQuality = 5;  // CGDailyRefreshMissionQuality's type, the quality it gives
        const int ChaoDuNoTeam = 308106, ChaoDuNotLeader = 500227, ChaoDuNoMission = 308107;
        const int ZoneTrigger = 10, GlowTrigger = 11;   // MonsterTriggerManager's zone with an item, its NPC's glow
        const int CompanionTaken = 308007, CompanionNoTeam = 308008, CompanionNotLeader = 308009, CompanionNotTwo = 308010;
        const int CompanionNoFriend = 308030, CompanionRefused = 308052;
        const int CopyNoTeam = 308070, CopyNotLeader = 308071, CopyNoMission = 308064;
        const int HalfwayWords = 308057;        // the Dictionary's line to the mate at the music's half

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGMissionList m:
                    session.Send(List(role));
                    return true;
                case CGMissionUpdate m:
                    MissionUpdate(session, m.TaskIndex, m.OperId);
                    return true;
                case CGMissionTransfer m:
                    {
                        SceneBase scene = Config.GetSceneBase(m.SceneID);
                        if (scene != null)
                            Server.Area<Scene>().MoveTo(session, scene, role.Line, m.XPOS, m.YPOS, m.ZPOS);
                        return true;
                    }
                case CGMissionQuickGo m:
                    {
                        // The quick way to the mission's target (OperId 1, 2) or to the NPC it is
                        // handed to (3, 4).
                        RoleMission mission = Held(role, m.TaskIndex);
                        MissionBase row = mission == null ? null : Config.GetMissionBase(mission.Id);
                        NpcBase npc = row == null ? null : Config.GetNpcBase(m.OperId <= 2 ? row.taskTarget : row.completeNpc);
                        SceneBase scene = npc == null ? null : Config.GetSceneBase(npc.map);
                        GCMissionQuickRet ret = new GCMissionQuickRet();
                        ret.TaskIndex = m.TaskIndex;
                        ret.OperId = m.OperId;
                        ret.SceneId = scene == null ? role.SceneId : scene.id;
                        session.Send(ret);
                        if (scene != null)
                        {
                            int[] p = DConfig.GetIntArray3(npc.pos);
                            Server.Area<Scene>().MoveTo(session, scene, role.Line, p[0], p[1], p[2]);
                        }
                        return true;
                    }
                case CGStoryStop m:
                    return true;
                case CGWeeklyMissionInfo m:
                    session.Send(Weekly(role));
                    return true;
                case CGWeeklyMissionRefresh m:
                    {
                        // Another weekly mission in place of the one offered, for a share of the
                        // level's base gold.
                        Weekly(role);
                        Exp exp = Config.GetExp(role.Level);
                        if (role.WeeklyMissionId == 0 || Held(role, -1, role.WeeklyMissionId) != null || exp == null)
                            return true;
                        GCWeeklyMissionRefreshRet ret = new GCWeeklyMissionRefreshRet();
                        ret.RetCode = Bag.GoldShort;
                        if (Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, exp.baseGold * WeeklyConstant(2) / 1000))
                        {
                            ret.RetCode = 0;
                            role.WeeklyMissionId = NextWeekly(role);
                        }
                        session.Send(ret);
                        if (ret.RetCode == 0)
                            session.Send(Weekly(role));
                        return true;
                    }
                case CGWeeklyMissionFinishImmediately m:
                    {
                        // The held weekly mission's target done at once, for the constant's items.
                        RoleMission mission = Held(role, m.MissionIndex);
                        MissionBase row = mission == null ? null : Config.GetMissionBase(mission.Id);
                        if (row == null || row.taskClassify != (int)E_QUEST_CLASS.Weekly || mission.State != (int)Enum_taskState.MS_CONTINUE)
                            return true;
                        GCWeeklyMissionFinishImmediatelyRet ret = new GCWeeklyMissionFinishImmediatelyRet();
                        ret.RetCode = MaterialShort;
                        if (Server.Area<Bag>().TakeItem(session, WeeklyConstant(4), WeeklyConstant(3)))
                            ret.RetCode = 0;
                        session.Send(ret);
                        if (ret.RetCode == 0)
                        {
                            mission.Count = row.targetNum;
                            Count(session, mission, row, 0, true);
                        }
                        return true;
                    }
                case CGDailyMissionList m:
                    session.Send(Dailies(role));
                    return true;
                case CGDailyRefreshAllTask m:
                    {
                        // The missions not accepted swapped for the next rows: a free refresh, else
                        // the item, else ingots.
                        Dailies(role);
                        int[] daily = DailyConstant();
                        if (role.DailyRefreshes < daily[2])
                            role.DailyRefreshes++;
                        else if (!Server.Area<Bag>().TakeItem(session, daily[6], 1) && !TakeIngots(session, daily[3]))
                            return true;
                        foreach (RoleMission listed in role.Dailies.ToArray())
                            if (listed.State == (int)Enum_taskState.MS_NOTACCEPT)
                                role.Dailies[role.Dailies.IndexOf(listed)] = NextDaily(role);
                        session.Send(Dailies(role));
                        return true;
                    }
                case CGDailyRefreshMissionQuality m:
                    {
                        // The gold quality for ingots on every mission not accepted.
                        GCDailyRefreshMissionQualityRet ret = new GCDailyRefreshMissionQualityRet();
                        List<RoleMission> open = Dailies(role).taskListCount == 0 ? null : role.Dailies.FindAll(d => d.State == (int)Enum_taskState.MS_NOTACCEPT);
                        if (m.QualityType != GoldQuality || open == null || open.Count == 0)
                            return true;
                        ret.RetCode = IngotsShort;
                        if (TakeIngots(session, DailyConstant()[4]))
                        {
                            ret.RetCode = 0;
                            foreach (RoleMission listed in open)
                            {
                                listed.Quality = TopQuality;
                                ret.AddTaskList(Info(listed));
                            }
                        }
                        session.Send(ret);
                        return true;
                    }
                case CGDailyReceiveAllReward m:
                    {
                        // The day's reward: the level's Exp dailyTaskGift once enough are done.
                        GCDailyReceiveAllRewardRet ret = new GCDailyReceiveAllRewardRet();
                        Exp exp = Config.GetExp(role.Level);
                        ret.SetRetCode(NetModuleError.DAILY_MISSION_COUNT_ERROR);
                        if (role.DailyDone >= DailyConstant()[0] && !role.DailyRewarded && exp != null)
                        {
                            ret.SetRetCode(0);
                            role.DailyRewarded = true;
                            for (int i = 0; i < exp.dailyTaskGift.Length; i++)
                                if (exp.dailyTaskGift[i] > 0)
                                    Server.Area<Bag>().GiveItem(session, exp.dailyTaskGift[i], exp.dailyTaskGiftCount[i]);
                        }
                        session.Send(ret);
                        return true;
                    }
                case CGDailyMissionFinishImmediately m:
                    {
                        // The held daily mission done at once for ingots.
                        RoleMission mission = Held(role, m.MissionIndex);
                        MissionBase row = mission == null ? null : Config.GetMissionBase(mission.Id);
                        if (row == null || row.taskClassify != (int)E_QUEST_CLASS.Daily || mission.State != (int)Enum_taskState.MS_CONTINUE)
                            return true;
                        GCDailyMissionFinishImmediatelyRet ret = new GCDailyMissionFinishImmediatelyRet();
                        ret.SetRetCode(IngotsShort);
                        if (TakeIngots(session, DailyConstant()[5]))
                            ret.SetRetCode(0);
                        session.Send(ret);
                        if (ret.RetCode == 0)
                        {
                            mission.Count = row.targetNum;
                            Count(session, mission, row, 0, true);
                        }
                        return true;
                    }
                case CGAskDragonMission m:
                    {
                        // The dragon mission of the DragonTiger row that holds the role's level.
                        GCRetDragonMission ret = new GCRetDragonMission();
                        ret.RetCode = LevelTooLow;
                        foreach (DragonTiger row in DragonTiger.m_dicValues.Values)
                            if (role.Level >= row.levelLow && role.Level <= row.levelHigh)
                            {
                                ret.RetCode = 0;
                                ret.MissionId = row.missionId;
                                break;
                            }
                        session.Send(ret);
                        return true;
                    }
                case CGAskGangCircleMissionId _:
                    {
                        // The gang circle's mission in turn, for a gang member.
                        GCAskGangCircleMissionIdRet ret = new GCAskGangCircleMissionIdRet();
                        ret.RetCode = GangCircleRefusal(role);
                        ret.MissionId = ret.RetCode == 0 ? GangCircle(role) : 0;
                        session.Send(ret);
                        return true;
                    }
                case CGGangCircleMission _:
                    // Sent at a gang member's login: whether the circle's mission in turn is open to it.
                    session.Send(new GCGangCircleMissionRet { RetCode = GangCircleRefusal(role) });
                    return true;
                case CGChaoDuEnterCopy _:
                    ChaoDuEnter(session);
                    return true;
                case CGJDQXInvate m:
                    CompanionInvite(session, m.MissionId, m.InvateType);
                    return true;
                case CGJDQXReplyInvate m:
                    CompanionReply(session, m.LeaderId, m.MissionId, m.Agree == 1);
                    return true;
                case CGJDQXPersonalChat _:
                    {
                        // Halfway through the music: the client is told to send the mate its line.
                        RoleMission music = role.Missions == null ? null : role.Missions.Find(h => h.Partner != null
                            && Config.GetMissionBase(h.Id).taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JDQX_MUSIC);
                        Session mate = music == null ? null : Server.InGame.Find(s => s.Role.Name == music.Partner);
                        if (mate == null)
                            return true;
                        GCJDQXPersonalChat chat = new GCJDQXPersonalChat();
                        chat.ReceiverGuid = mate.Role.Guid;
                        chat.MsgID = HalfwayWords;
                        session.Send(chat);
                        return true;
                    }
                case CGJDQXEnterCopy _:
                    CompanionCopy(session);
                    return true;
                case CGBreakMusic m:
                    {
                        // The music over, its status ends; played to its end, the companion's music
                        // mission held is done.
                        GCStatusChanged status = new GCStatusChanged();
                        status.ObjId = role.PlayerId;
                        status.ObjType = (int)Enum_ObjType.OBT_PLAYER;
                        status.Status = role.Status & ~GameDefines.ROLE_STATUS_POS_MUSIC;
                        status.Modified = GameDefines.ROLE_STATUS_POS_MUSIC;
                        session.Send(status);
                        RoleMission music = role.Missions == null ? null : role.Missions.Find(h => h.State == (int)Enum_taskState.MS_CONTINUE
                            && Config.GetMissionBase(h.Id).taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JDQX_MUSIC);
                        if (m.IsFinished != 1 || music == null)
                            return true;
                        Count(session, music, Config.GetMissionBase(music.Id), 0, true);
                        GCJDQXEndPlayMusicRet ret = new GCJDQXEndPlayMusicRet();
                        ret.RetCode = 0;
                        ret.WhenCommit = 1;
                        session.Send(ret);
                        return true;
                    }
            }
            return false;
        }

        // Ghost salvation: the leader of a team of two or more, whose members all hold a mission of
        // the chao_du range, takes them all into its activity's copy; refused naming those without.
        void ChaoDuEnter(Session session)
        {
            Role role = session.Role;
            int[] chaoDu = Config.GetConstant("chao_du").constant7;
            CommonActivityReference activity = Config.GetCommonActivityReference(chaoDu[1]);
            List<Role> members = Server.Area<Team>().Members(role);
            GCChaoDuEnterCopyRet ret = new GCChaoDuEnterCopyRet();
            if (members.Count < 2)
                ret.RetCode = ChaoDuNoTeam;
            else if (members[0] != role)
                ret.RetCode = ChaoDuNotLeader;
            else
                foreach (Role member in members)
                {
                    Held(member, 0);    // a role whose list was never asked gets its first
                    if (member.Missions.Find(m => m.Id >= chaoDu[2] && m.Id <= chaoDu[7] && m.State == (int)Enum_taskState.MS_CONTINUE) == null)
                    {
                        ret.RetCode = ChaoDuNoMission;
                        ret.AddErrorPlayerIds(member.PlayerId);
                    }
                }
            session.Send(ret);
            if (ret.RetCode == 0)
                CarryIn(members, activity);
        }

        // In the ghost salvation's copy, a holder of its mission is shown the copy's triggers
        // (MonsterTrigger: the ghost's zone, its glow) and given the charm the zone asks for.
        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            if (ChaoDuHeld(role) == null)
                return;
            foreach (MonsterTrigger row in MonsterTrigger.m_dicValues.Values)
                if (row.copyId == role.Copy.Row.id)
                {
                    int[] para = DConfig.GetIntArray(row.resultPara);
                    GCOneTriggerActive trigger = new GCOneTriggerActive();
                    trigger.TriggerType = row.triggerResultType;
                    foreach (int p in para)
                        trigger.AddParaList(p);
                    trigger.CheckProfession = row.isProfession;
                    session.Send(trigger);
                    if (row.triggerResultType == ZoneTrigger && Bag.Count(role, para[4]) == 0)
                        Server.Area<Bag>().GiveItem(session, para[4], 1);
                }
        }

        // The ghost salvation's mission the role holds under way, in its copy; else null.
        static RoleMission ChaoDuHeld(Role role)
        {
            int[] chaoDu = Config.GetConstant("chao_du").constant7;
            if (role.Copy == null || role.Missions == null || role.SceneId != role.Copy.Row.senceId
                || role.Copy.Row.id != Config.GetCommonActivityReference(chaoDu[1]).copyID)
                return null;
            return role.Missions.Find(m => m.Id >= chaoDu[2] && m.Id <= chaoDu[7] && m.State == (int)Enum_taskState.MS_CONTINUE);
        }

        /// <summary>
        /// A quest item used (Bag hands it on): the ghost salvation's charm, used in its copy by a
        /// holder of its mission, lays the ghost (GCChaoDuUseItemRet: the zone and the glow gone)
        /// and does the mission.
        /// </summary>
        public void UseItem(Session session, BagItem item)
        {
            RoleMission mission = ChaoDuHeld(session.Role);
            Item row = Config.GetItem(item.TemplateId);
            if (mission == null || row.subType != (int)MissionType.ChaoDu || row.useResult != mission.Id)
                return;
            GCChaoDuUseItemRet ret = new GCChaoDuUseItemRet();
            ret.ItemId = item.TemplateId;
            ret.TriggerId = mission.Id;
            foreach (MonsterTrigger trigger in MonsterTrigger.m_dicValues.Values)
                if (trigger.copyId == session.Role.Copy.Row.id && trigger.triggerResultType == GlowTrigger)
                    ret.NpcId = DConfig.GetIntArray(trigger.resultPara)[0];
            Server.Area<Bag>().TakeItem(session, item.ItemId, 1);
            session.Send(ret);
            Count(session, mission, Config.GetMissionBase(mission.Id), 1, false);
        }

        // The companion's copy: the leader of its team of two, both holding its copy mission (of the
        // constant's range, taskType JDQX_COPY), takes both in; refused naming the mate when either lacks it.
        void CompanionCopy(Session session)
        {
            Role role = session.Role;
            int[] companion = Config.GetConstant("jian_dan_qin_xin").constant7;
            List<Role> members = Server.Area<Team>().Members(role);
            GCJDQXEnterCopyRet ret = new GCJDQXEnterCopyRet();
            if (members.Count != 2 || members[0] != role)
                ret.RetCode = members.Count == 0 ? CopyNoTeam : members[0] != role ? CopyNotLeader : CompanionNotTwo;
            else
                foreach (Role member in members)
                {
                    Held(member, 0);
                    if (member.Missions.Find(m => m.Id >= companion[2] && m.Id <= companion[3] && m.State == (int)Enum_taskState.MS_CONTINUE
                        && Config.GetMissionBase(m.Id).taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JDQX_COPY) == null)
                        ret.RetCode = CopyNoMission;
                }
            session.Send(ret);
            if (ret.RetCode == 0)
                CarryIn(members, Config.GetCommonActivityReference(companion[7]));
        }

        // The team carried into the activity's copy, each member's run begun and a team time used.
        void CarryIn(List<Role> members, CommonActivityReference activity)
        {
            CopyScene copy = Config.GetCopyScene(activity.copyID);
            SceneBase scene = Config.GetSceneBase(copy.senceId);
            int[] at = DConfig.GetIntArray3(scene.resPoint);
            foreach (Role member in members)
            {
                CopyRun run = new CopyRun();
                run.Row = copy;
                run.BackSceneId = member.SceneId;
                run.BackX = member.PosX;
                run.BackY = member.PosY;
                run.BackZ = member.PosZ;
                run.StartAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                member.Copy = run;
                ActivityCounts.UseTeamTime(member, activity.id);
                Server.Area<Scene>().MoveTo(Server.SessionOf(member.PlayerId), scene, 1, at[0], at[1], at[2]);
            }
        }

        // The companion mission: the leader of a team of two friends, neither holding nor done with
        // it, invites the mate (GCJDQXInvate), who is asked.
        void CompanionInvite(Session session, int missionId, int type)
        {
            Role role = session.Role;
            int[] companion = Config.GetConstant("jian_dan_qin_xin").constant7;
            MissionBase row = Config.GetMissionBase(companion[2]);
            if (missionId != row.id)
                return;
            List<Role> members = Server.Area<Team>().Members(role);
            Role mate = members.Find(r => r != role);
            Relation relation;
            GCJDQXInvateRet ret = new GCJDQXInvateRet();
            if (members.Count == 0)
                ret.RetCode = CompanionNoTeam;
            else if (members[0] != role)
                ret.RetCode = CompanionNotLeader;
            else if (members.Count != 2)
                ret.RetCode = CompanionNotTwo;
            else if (!role.Relations.TryGetValue(mate.PlayerId, out relation) || relation.Type != (int)Enum_FriendType.ft_friend)
                ret.RetCode = CompanionNoFriend;
            else if (role.Level < row.lvLimit || mate.Level < row.lvLimit)
                ret.RetCode = LevelTooLow;
            else if (members.Exists(r => r.DoneMissions.Contains(row.id) || Held(r, -1, row.id) != null))
                ret.RetCode = CompanionTaken;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            role.CompanionInvited = row.id;
            GCJDQXInvate invite = new GCJDQXInvate();
            invite.LeaderId = role.PlayerId;
            invite.MissionId = row.id;
            invite.InvateType = type;
            Server.SessionOf(mate.PlayerId).Send(invite);
        }

        // The mate's answer: a yes gives both the mission, each with the other's name (GCJDQXAcceptRet
        // to both); a no is told the leader.
        void CompanionReply(Session session, int leaderId, int missionId, bool agree)
        {
            Role role = session.Role;
            Session leader = Server.SessionOf(leaderId);
            if (leader == null || leader.Role.CompanionInvited != missionId || leader.Role.Party == null || leader.Role.Party != role.Party)
                return;
            leader.Role.CompanionInvited = 0;
            if (!agree)
            {
                GCJDQXInvateRet no = new GCJDQXInvateRet();
                no.RetCode = CompanionRefused;
                leader.Send(no);
                return;
            }
            MissionBase row = Config.GetMissionBase(missionId);
            foreach (Session s in new[] { leader, session })
            {
                RoleMission mission = Take(s.Role, row);
                mission.Partner = (s == leader ? role : leader.Role).Name;
                GCMissionUpdateRet taken = new GCMissionUpdateRet();
                taken.OperId = Accept;
                taken.RetCode = 0;
                taken.MissionInfo = Info(mission);
                s.Send(taken);
                GCJDQXAcceptRet ret = new GCJDQXAcceptRet();
                ret.RetCode = 0;
                ret.LeaderId = leaderId;
                ret.MissionId = missionId;
                s.Send(ret);
            }
        }

        // Why the gang circle's mission in turn is not for the role (0: it is): no gang, too low a level.
        static int GangCircleRefusal(Role role)
        {
            if (Gang.Of(role) == null)
                return NetModuleError.GANG_ERROR_NO_GANG;
            return Config.GetMissionBase(GangCircle(role)).lvLimit > role.Level ? LevelTooLow : 0;
        }

        // The gang circle's mission in turn: its rows (classify 7) by sortIndex, round and round.
        static int GangCircle(Role role)
        {
            List<MissionBase> rows = new List<MissionBase>();
            foreach (MissionBase row in MissionBase.m_dicValues.Values)
                if (row.taskClassify == (int)E_QUEST_CLASS.GangCircle)
                    rows.Add(row);
            rows.Sort((a, b) => a.sortIndex.CompareTo(b.sortIndex));
            return rows.Count == 0 ? 0 : rows[role.GangCircleDone % rows.Count].id;
        }

        // The music waits for the role standing still; the target of missions counted from the
        // role's state (items owned, the level) as it changes.
        public override void Tick(Session session)
        {
            Role role = session.Role;
            role.Moving = role.PosX != role.SeenX || role.PosZ != role.SeenZ;
            role.SeenX = role.PosX;
            role.SeenZ = role.PosZ;
            BeginMusic(session, role.PosX, role.PosZ);
            if (role.Missions == null)
                return;
            foreach (RoleMission mission in role.Missions.ToArray())
            {
                MissionBase row = Config.GetMissionBase(mission.Id);
                if (row != null && mission.State == (int)Enum_taskState.MS_CONTINUE
                    && (row.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MAIL || row.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_LEVEL))
                    Count(session, mission, row, 0, false);
            }
        }

        /// <summary>
        /// A monster of the role's killing (its MonsterBase id): kill missions count it; the boss of
        /// the role's copy (CopyScene bossID, which wins the copy: Copy.Killed) does the missions of
        /// that copy (JDQX_COPY) of its team there.
        /// </summary>
        public void MonsterKilled(Session session, int monsterId)
        {
            CopyRun run = session.Role.Copy;
            if (run != null && !run.Over && run.Row.bossID == monsterId)
            {
                List<Role> there = Server.Area<Team>().Members(session.Role).FindAll(r => r.Copy != null && r.Copy.Row.id == run.Row.id && !r.Copy.Over);
                if (there.Count == 0)
                    there.Add(session.Role);
                foreach (Role member in there)
                {
                    Session at = Server.SessionOf(member.PlayerId);
                    Held(member, 0);
                    foreach (RoleMission mission in member.Missions.ToArray())
                    {
                        MissionBase row = Config.GetMissionBase(mission.Id);
                        if (mission.State == (int)Enum_taskState.MS_CONTINUE && row.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JDQX_COPY && row.taskTarget == run.Row.id)
                            Count(at, mission, row, 1, false);
                    }
                }
            }
            if (session.Role.Missions == null)
                return;
            foreach (RoleMission mission in session.Role.Missions.ToArray())
            {
                MissionBase row = Config.GetMissionBase(mission.Id);
                if (row != null && mission.State == (int)Enum_taskState.MS_CONTINUE && row.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MONSTER && row.taskTarget == monsterId)
                    Count(session, mission, row, 1, false);
            }
        }

        /// <summary>
        /// The music asked for at its zone begins once the hero stands within the 2 m the game talks
        /// to a target in (QuestManager.ArriveAtTargetHandle): the client begins none while it runs.
        /// </summary>
        void BeginMusic(Session session, int x, int z)
        {
            Role role = session.Role;
            int[] at = role.MusicAt == 0 || role.Moving ? null : DConfig.GetIntArray3(Config.GetNpcBase(role.MusicAt).pos);
            if (at == null || (long)(x - at[0]) * (x - at[0]) + (long)(z - at[2]) * (z - at[2]) >= 200 * 200)
                return;
            role.MusicAt = 0;
            GCJDQXBeginPlayMusicRet begin = new GCJDQXBeginPlayMusicRet();
            begin.RetCode = 0;
            session.Send(begin);
        }

        void MissionUpdate(Session session, int index, int oper)
        {
            Role role = session.Role;
            Held(role, 0);
            GCMissionUpdateRet ret = new GCMissionUpdateRet();
            ret.OperId = oper;
            if (oper == Accept)
            {
                // The index of an accept is the mission's id.
                MissionBase row = Config.GetMissionBase(index);
                if (row == null || Held(role, -1, index) != null || (role.DoneMissions.Contains(index) && row.whetherRepeat == 0)
                    || (row.beforeTaskID != -1 && !role.DoneMissions.Contains(row.beforeTaskID)) || role.Missions.Count >= MaxAccepted
                    || (row.taskClassify == (int)E_QUEST_CLASS.Weekly && row.id != Weekly(role).MissionInfo.TaskId)
                    || (row.taskClassify == (int)E_QUEST_CLASS.GangCircle && row.id != GangCircle(role)))
                    return;
                if (role.Level < row.lvLimit)
                {
                    ret.RetCode = LevelTooLow;
                    session.Send(ret);
                    return;
                }
                ret.RetCode = 0;
                RoleMission listed = row.taskClassify == (int)E_QUEST_CLASS.Daily && role.Dailies != null ? role.Dailies.Find(d => d.Id == row.id) : null;
                if (row.taskClassify == (int)E_QUEST_CLASS.Daily && (listed == null || listed.State != (int)Enum_taskState.MS_NOTACCEPT))
                    return;
                if (listed != null)
                {
                    listed.Index = role.NextMissionIndex++;
                    listed.State = (int)Enum_taskState.MS_CONTINUE;
                    role.Missions.Add(listed);
                }
                ret.MissionInfo = Info(listed ?? Take(role, row));
                session.Send(ret);
                return;
            }
            RoleMission mission = Held(role, index);
            MissionBase mb = mission == null ? null : Config.GetMissionBase(mission.Id);
            if (mb == null)
                return;
            switch (oper)
            {
                case Update:
                    if (mission.State != (int)Enum_taskState.MS_CONTINUE)
                        return;
                    if (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_JDQX_MUSIC)
                    {
                        // At the music's place: the music begins (once the hero stands there).
                        role.MusicAt = mb.taskTarget;
                        BeginMusic(session, role.PosX, role.PosZ);
                    }
                    else
                        Count(session, mission, mb, 1, true);
                    return;
                case Commit:
                    {
                        if (mission.State != (int)Enum_taskState.MS_COMPLETE)
                            return;
                        List<KeyValuePair<int, int>> reward = mb.taskClassify == (int)E_QUEST_CLASS.Weekly ? WeeklyReward(role, mb)
                            : mb.taskClassify == (int)E_QUEST_CLASS.Daily ? DailyReward(role, mission) : Reward(role, mb);
                        if (!Fits(role, reward))
                        {
                            ret.RetCode = BagFull;
                            session.Send(ret);
                            return;
                        }
                        if (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MAIL)
                            Server.Area<Bag>().TakeItem(session, DConfig.GetIntArray(mb.drop_item)[0], mb.targetNum);
                        Give(session, reward);
                        role.Missions.Remove(mission);
                        role.DoneMissions.Add(mission.Id);
                        mission.State = (int)Enum_taskState.MS_COMMITED;
                        ret.RetCode = 0;
                        ret.MissionInfo = Info(mission);
                        session.Send(ret);
                        // The mission that follows and is received by itself; the list tells the
                        // client what is done now.
                        MissionBase next = Config.GetMissionBase(mb.afterTaskID);
                        if (next != null && next.automaticReceive > 0 && role.Level >= next.lvLimit && role.Missions.Count < MaxAccepted
                            && Held(role, -1, next.id) == null && !role.DoneMissions.Contains(next.id))
                            Take(role, next).Partner = mission.Partner;
                        session.Send(List(role));
                        if (mb.taskClassify == (int)E_QUEST_CLASS.Weekly)
                        {
                            role.WeekDone++;
                            role.RoundDone = (role.RoundDone + 1) % WeeklyConstant(0);
                            role.WeeklyMissionId = NextWeekly(role);
                            session.Send(Weekly(role));
                        }
                        if (mb.taskClassify == (int)E_QUEST_CLASS.GangCircle)
                            role.GangCircleDone++;
                        Server.Area<GangHome>().HandedIn(role, mb.id);
                        if (mb.taskClassify == (int)E_QUEST_CLASS.Daily && role.Dailies.Contains(mission))
                        {
                            role.DailyDone++;
                            role.Dailies[role.Dailies.IndexOf(mission)] = NextDaily(role);
                            session.Send(Dailies(role));
                        }
                        return;
                    }
                case GiveUp:
                    if (mb.taskClassify == (int)E_QUEST_CLASS.Trunk)
                        return;
                    role.Missions.Remove(mission);
                    ret.RetCode = 0;
                    ret.MissionInfo = Info(mission);
                    session.Send(ret);
                    return;
            }
        }

        /// <summary>
        /// Counts the mission's target by its type (a visit or an action done: whole; items owned,
        /// the level: as the role has them; collecting, kills: by one at each call) and pushes it
        /// when it changed, or always when asked.
        /// </summary>
        void Count(Session session, RoleMission mission, MissionBase row, int step, bool always)
        {
            Role role = session.Role;
            int count = mission.Count;
            switch ((E_QUEST_TYPE)row.taskType)
            {
                case E_QUEST_TYPE.QUEST_TYPE_MAIL:
                    count = Bag.Count(role, DConfig.GetIntArray(row.drop_item)[0]);   // taskTarget: the place that gives it
                    break;
                case E_QUEST_TYPE.QUEST_TYPE_LEVEL:
                    count = role.Level;
                    break;
                case E_QUEST_TYPE.QUEST_TYPE_MONSTER:
                    count += always ? 0 : step;
                    break;
                case E_QUEST_TYPE.QUEST_TYPE_COLLECT:
                case E_QUEST_TYPE.QUEST_TYPE_GATHER:
                    count += step;
                    break;
                default:
                    count = Math.Max(1, row.targetNum);
                    break;
            }
            int state = count >= Math.Max(1, row.targetNum) ? (int)Enum_taskState.MS_COMPLETE : mission.State;
            if (!always && count == mission.Count && state == mission.State)
                return;
            mission.Count = count;
            mission.State = state;
            GCMissionUpdateRet ret = new GCMissionUpdateRet();
            ret.RetCode = 0;
            ret.OperId = Update;
            ret.MissionInfo = Info(mission);
            session.Send(ret);
        }

        /// <summary>The accepted mission with this index (or, index -1, this id); null when none.</summary>
        static RoleMission Held(Role role, int index, int id = 0)
        {
            if (role.Missions == null)
            {
                // A new role: the config's first main mission.
                role.Missions = new List<RoleMission>();
                Constant first = Config.GetConstant("init_mission");
                MissionBase row = first == null ? null : Config.GetMissionBase(first.constant2);
                if (row != null)
                    Take(role, row);
            }
            return role.Missions.Find(m => index == -1 ? m.Id == id : m.Index == index);
        }

        static RoleMission Take(Role role, MissionBase row)
        {
            RoleMission mission = new RoleMission();
            mission.Id = row.id;
            mission.Index = role.NextMissionIndex++;
            role.Missions.Add(mission);
            return mission;
        }

        static int[] DailyConstant()
        {
            return Config.GetConstant("daily_mission_base").constant7;
        }

        // Ingots (bound first), which only payment gives; false, nothing taken, when too few.
        public bool TakeIngots(Session session, int count)
        {
            Role role = session.Role;
            if (role.BindBankMoney + role.BankMoney < count)
                return false;
            int bound = Math.Min(role.BindBankMoney, count);
            Bag bag = Server.Area<Bag>();
            bag.TakeMoney(session, VirtualType.BINDINGOT, bound);
            bag.TakeMoney(session, VirtualType.INGOT, count - bound);
            return true;
        }

        /// <summary>The daily missions listed (filled to the constant's count from the rows of the role's level), today's done and free refreshes left.</summary>
        static GCDailyMissionListRet Dailies(Role role)
        {
            if (role.Dailies == null)
                role.Dailies = new List<RoleMission>();
            while (role.Dailies.Count < DailyConstant()[1])
            {
                RoleMission next = NextDaily(role);
                if (next == null)
                    break;
                role.Dailies.Add(next);
            }
            GCDailyMissionListRet list = new GCDailyMissionListRet();
            foreach (RoleMission listed in role.Dailies)
                if (listed != null)
                    list.AddTaskList(Info(listed));
            list.SetCompleteNum(role.DailyDone);
            list.SetIsReceived(role.DailyRewarded ? 1 : 0);
            list.SetFreeFreshTime(Math.Max(0, DailyConstant()[2] - role.DailyRefreshes));
            return list;
        }

        // The daily row of the role's level after the last one listed (in id order), not accepted, of
        // the first quality and kind.
        static RoleMission NextDaily(Role role)
        {
            List<int> ids = new List<int>();
            foreach (MissionBase row in MissionBase.m_dicValues.Values)
                if (row.taskClassify == (int)E_QUEST_CLASS.Daily && row.lvLimit <= role.Level
                    && !role.Dailies.Exists(d => d != null && d.Id == row.id))
                    ids.Add(row.id);
            if (ids.Count == 0)
                return null;
            ids.Sort();
            int id = ids.Find(i => i > role.DailyNext);
            role.DailyNext = id == 0 ? ids[0] : id;
            RoleMission mission = new RoleMission();
            mission.Id = role.DailyNext;
            mission.State = (int)Enum_taskState.MS_NOTACCEPT;
            mission.Quality = 1;
            mission.SubType = 1;
            return mission;
        }

        // A daily mission's gold and exp: the level's Exp levelGold and levelExp by the ratios of its
        // quality and kind (1/1000 each, added).
        static List<KeyValuePair<int, int>> DailyReward(Role role, RoleMission mission)
        {
            List<KeyValuePair<int, int>> reward = new List<KeyValuePair<int, int>>();
            Exp exp = Config.GetExp(role.Level);
            if (exp == null)
                return reward;
            float ratio = Config.GetConstant("daily_mission_quality_ratio").constant7[mission.Quality - 1] / 1000f
                + float.Parse(Config.GetConstant("daily_mission_subtype_ratio").constant1.Split(',')[mission.SubType - 1]) / 1000f;
            reward.Add(new KeyValuePair<int, int>(Gold, (int)(exp.levelGold * ratio)));
            reward.Add(new KeyValuePair<int, int>(Exp, (int)(exp.levelExp * ratio)));
            return reward;
        }

        static int WeeklyConstant(int index)
        {
            return Config.GetConstant("weekly_mission").constant7[index];
        }

        /// <summary>
        /// The role's weekly missions: done this week and in the round, and the one offered (a
        /// weekly row of the role's level, offered once the list is asked for) or held; none once
        /// the week's are done.
        /// </summary>
        static GCWeeklyMissionInfoRet Weekly(Role role)
        {
            if (role.WeekDone >= WeeklyConstant(1))
                role.WeeklyMissionId = 0;
            else if (role.WeeklyMissionId == 0)
                role.WeeklyMissionId = NextWeekly(role);
            GCWeeklyMissionInfoRet info = new GCWeeklyMissionInfoRet();
            info.WeekCompleteNum = role.WeekDone;
            info.CircleCompleteNum = role.RoundDone;
            RoleMission held = Held(role, -1, role.WeeklyMissionId);
            if (held != null)
                info.MissionInfo = Info(held);
            else
            {
                RoleMission offered = new RoleMission();
                offered.Id = role.WeeklyMissionId;
                offered.State = (int)Enum_taskState.MS_NOTACCEPT;
                info.MissionInfo = Info(offered);
            }
            return info;
        }

        // The weekly row of the role's level after the one offered (the first when none), in id order.
        static int NextWeekly(Role role)
        {
            List<int> ids = new List<int>();
            foreach (MissionBase row in MissionBase.m_dicValues.Values)
                if (row.taskClassify == (int)E_QUEST_CLASS.Weekly && row.lvLimit <= role.Level)
                    ids.Add(row.id);
            ids.Sort();
            if (ids.Count == 0)
                return 0;
            return ids[(ids.IndexOf(role.WeeklyMissionId) + 1) % ids.Count];
        }

        // A weekly mission's gold and exp: the level's Exp base by the round's ratio and the row's
        // (both 1/1000).
        static List<KeyValuePair<int, int>> WeeklyReward(Role role, MissionBase row)
        {
            List<KeyValuePair<int, int>> reward = new List<KeyValuePair<int, int>>();
            Exp exp = Config.GetExp(role.Level);
            if (exp == null)
                return reward;
            int gold = Config.GetConstant("weekly_mission_reward_gold").constant7[role.RoundDone];
            int experience = Config.GetConstant("weekly_mission_reward_exp").constant7[role.RoundDone];
            reward.Add(new KeyValuePair<int, int>(Gold, (int)(exp.baseGold * (gold / 1000f) * (row.rewardRatio / 1000f))));
            reward.Add(new KeyValuePair<int, int>(Exp, (int)(exp.baseExp * (experience / 1000f) * (row.rewardRatio / 1000f))));
            return reward;
        }

        static GCMissionListRet List(Role role)
        {
            Held(role, 0);
            GCMissionListRet list = new GCMissionListRet();
            foreach (RoleMission mission in role.Missions)
                list.AddTaskList(Info(mission));
            // The done missions as bits of their idx, 32 a word.
            List<int> words = new List<int>();
            foreach (int id in role.DoneMissions)
            {
                MissionBase row = Config.GetMissionBase(id);
                if (row == null)
                    continue;
                while (words.Count <= row.idx / 32)
                    words.Add(0);
                words[row.idx / 32] |= 1 << (row.idx % 32);
            }
            foreach (int word in words)
                list.AddCompleteTaskList(word);
            return list;
        }

        static Msg_MissionInfo Info(RoleMission mission)
        {
            Msg_MissionInfo info = new Msg_MissionInfo();
            info.TaskId = mission.Id;
            info.TaskIndex = mission.Index;
            info.TaskState = mission.State;
            info.AddTaskData(mission.Count);
            if (mission.Partner != null)
                info.TaskStringData = Bytes(mission.Partner);
            if (mission.Quality > 0)
            {
                // A daily mission's quality and kind, and the time left today (ms).
                info.AddTaskData(mission.Quality);
                info.AddTaskData(mission.SubType);
                info.AddTaskData(0);
                info.AddTaskData((int)(DateTime.Today.AddDays(1) - DateTime.Now).TotalMilliseconds);
                info.AddTaskData(0);
            }
            return info;
        }

        // The text as a message's bytes, the way the client gets them: read off the wire (written as
        // the string of a field 1).
        static Google.ProtocolBuffers.ByteString Bytes(string text)
        {
            byte[] wire = new byte[Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, text)];
            Google.ProtocolBuffers.CodedOutputStream.CreateInstance(wire).WriteString(1, text);
            Google.ProtocolBuffers.CodedInputStream input = Google.ProtocolBuffers.CodedInputStream.CreateInstance(wire);
            input.ReadTag();
            return input.ReadBytes();
        }

        // The row's reward for the role's career: (item id, count) of each of its five kinds.
        static List<KeyValuePair<int, int>> Reward(Role role, MissionBase row)
        {
            List<KeyValuePair<int, int>> reward = new List<KeyValuePair<int, int>>();
            string[,] kinds = { { row.rewardType1, row.rewardCount1 }, { row.rewardType2, row.rewardCount2 }, { row.rewardType3, row.rewardCount3 },
                { row.rewardType4, row.rewardCount4 }, { row.rewardType5, row.rewardCount5 } };
            for (int i = 0; i < kinds.GetLength(0); i++)
            {
                int[] ids = DConfig.GetIntArray(kinds[i, 0]);
                int[] counts = DConfig.GetIntArray(kinds[i, 1]);
                if (ids != null && counts != null && ids.Length >= role.CareerId && counts.Length >= role.CareerId && ids[role.CareerId - 1] != 0)
                    reward.Add(new KeyValuePair<int, int>(ids[role.CareerId - 1], counts[role.CareerId - 1]));
            }
            return reward;
        }

        // Whether the bag takes the reward's items: a cell for each new stack (each piece of
        // equipment), within what the item lets a role own.
        static bool Fits(Role role, List<KeyValuePair<int, int>> reward)
        {
            int cells = 0;
            foreach (KeyValuePair<int, int> r in reward)
            {
                Item item = Config.GetItem(r.Key);
                if (r.Key == Exp || item == null || item.type == (int)ItemType.VIRTUAL)
                    continue;
                if (item.maxOwnNum > 0 && Bag.Count(role, r.Key) + r.Value > item.maxOwnNum)
                    return false;
                if (item.type == (int)ItemType.EQUIP)
                    cells += r.Value;
                else if (Bag.Count(role, r.Key) == 0)
                    cells++;
            }
            return role.Bag.Count + cells <= Bag.BagNum(role);
        }

        void Give(Session session, List<KeyValuePair<int, int>> reward)
        {
            Bag bag = Server.Area<Bag>();
            foreach (KeyValuePair<int, int> r in reward)
            {
                Item item = Config.GetItem(r.Key);
                if (r.Key == Exp)
                    Server.Area<Battle>().GainExp(session, r.Value);
                else if (item != null && item.type == (int)ItemType.VIRTUAL)
                    bag.GiveMoney(session, (VirtualType)item.subType, r.Value);
                else
                    bag.GiveItem(session, r.Key, r.Value);
            }
        }
    }
}
