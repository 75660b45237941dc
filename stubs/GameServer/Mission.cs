// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's missions (MissionBase). A new role holds the config's first main mission (Constant
// init_mission); the list (GCMissionListRet) carries the accepted missions and the done ones as
// bits of their idx; CGMissionUpdate accepts at an NPC, counts the target (a visit, items owned,
// the level, collecting; kills through MonsterKilled), commits for the row's reward and gives up a
// branch mission; the missions the server receives by itself (automaticReceive) follow a commit.
// CGAskDragonMission offers the DragonTiger row's mission of the role's level.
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
    }

    public partial class Role
    {
        public List<RoleMission> Missions;      // null until the first list
        public HashSet<int> DoneMissions = new HashSet<int>();
        public int NextMissionIndex = 1;
    }

    public class Missions : Area
    {
        // CGMissionUpdate's OperId and GCMissionUpdateRet's (MissionUpdateType).
        const int Accept = 1, Commit = 2, Update = 3, GiveUp = 4;
        const int MaxAccepted = QuestManager.Max_CanAccept_Mission_Num;
        const int Gold = 100001, Exp = 100005;   // the reward ids of money and exp
        const int LevelTooLow = NetModuleError.PLAYER_LEVEL_ERROR;
        const int BagFull = 302259;             // the Dictionary's text: the reward does not fit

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
            }
            return false;
        }

        // The target of missions counted from the role's state (items owned, the level) as it changes.
        public override void Tick(Session session)
        {
            Role role = session.Role;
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

        /// <summary>A monster of the role's killing (its MonsterBase id): kill missions count it.</summary>
        public void MonsterKilled(Session session, int monsterId)
        {
            if (session.Role.Missions == null)
                return;
            foreach (RoleMission mission in session.Role.Missions.ToArray())
            {
                MissionBase row = Config.GetMissionBase(mission.Id);
                if (row != null && mission.State == (int)Enum_taskState.MS_CONTINUE && row.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MONSTER && row.taskTarget == monsterId)
                    Count(session, mission, row, 1, false);
            }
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
                    || (row.beforeTaskID != -1 && !role.DoneMissions.Contains(row.beforeTaskID)) || role.Missions.Count >= MaxAccepted)
                    return;
                if (role.Level < row.lvLimit)
                {
                    ret.RetCode = LevelTooLow;
                    session.Send(ret);
                    return;
                }
                ret.RetCode = 0;
                ret.MissionInfo = Info(Take(role, row));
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
                    if (mission.State == (int)Enum_taskState.MS_CONTINUE)
                        Count(session, mission, mb, 1, true);
                    return;
                case Commit:
                    {
                        if (mission.State != (int)Enum_taskState.MS_COMPLETE)
                            return;
                        List<KeyValuePair<int, int>> reward = Reward(role, mb);
                        if (!Fits(role, reward))
                        {
                            ret.RetCode = BagFull;
                            session.Send(ret);
                            return;
                        }
                        if (mb.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MAIL)
                            Server.Area<Bag>().TakeItem(session, mb.taskTarget, mb.targetNum);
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
                            Take(role, next);
                        session.Send(List(role));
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
                    count = Bag.Count(role, row.taskTarget);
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
            return info;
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
                    GainExp(session, r.Value);
                else if (item != null && item.type == (int)ItemType.VIRTUAL)
                    bag.GiveMoney(session, (VirtualType)item.subType, r.Value);
                else
                    bag.GiveItem(session, r.Key, r.Value);
            }
        }

        void GainExp(Session session, int exp)
        {
            Role role = session.Role;
            role.Exp += exp;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)AttributeDef.AttrCurFlag.CUREXP, role.Exp));
            session.Send(cur);
        }
    }
}
