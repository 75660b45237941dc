// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the arena (offline PK). Its ladder holds the robots of RobotRank first (the rank their order by id)
// and then each role, placed last when it first asks; a role is shown the entrants ranked just above
// it to challenge (CGOutLineArena, GCOutLineArenaRet with its rank and the challenges left of the
// Arena row's chances today) and the ladder (CGRankList, GCRankListRet). A challenge (CGCreatePKCopyScene)
// of an entrant above, while challenges are left, carries the role to the Arena row's scene, where the
// entrant's mirage (a robot: GCNewChar, GCAskRobotDetailRet) stands with its health; the role's
// attacks on it take its hp (GCDamageDetail). Its hp gone, the role has won and takes its place on
// the ladder; the Arena row's fight time up, or the fight given up (CGChallengeGiveUp), it has lost
// (GCFinishCopyScene, then its new standing: GCOutLineArenaRet), and an entrant that is a role in the game
// is told of the fight and its place now (GCArenaReport); leaving (CGCopyExit) carries the role back.
// The rank's reward (CGGetArenaAward, GCRetArenaAward) is collected as often a day as arena_attInterval
// allows.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int ArenaDone;       // challenges made on ArenaDay
        public int ArenaAwards;     // rank rewards collected on ArenaDay
        public DateTime ArenaDay;
        public ArenaFight ArenaFight;
    }

    public class ArenaFight
    {
        public Msg_RankItemInfo Opponent;
        public Role Defender;       // the role whose place is fought for; null for a robot
        public int Hp;
        public long EndsAt;         // ms since 1970
        public bool Over;
        public int BackSceneId, BackX, BackY, BackZ;
    }

    public class Arena : Area
    {
        const int Offline = ArenaId.Offline1V1;
        // The entrants shown to challenge: two pages of three (ArenaPanel.RefreshPlayerList).
        const int Shown = 6;
        // GCOutLineArenaRet's code for a role at the top of the ladder (CopyModelHandle).
        const int AtTheTop = 2;
        const int NoChallengesLeft = 7016;
        // The reward id of exp (Item's experience), which the hero gains rather than bags.
        const int ExpItem = GameDefines.ExpID;
        // The mirage's camp, another than the role's (PlayerControl.judgeCamp).
        const int MirageCamp = 2;

        // The ladder, best first: a RobotRank row or a role.
        readonly List<object> m_ladder = new List<object>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGOutLineArena m:
                    Opponents(session);
                    return true;
                case CGRankList m:
                    GCRankListRet list = new GCRankListRet();
                    list.RankType = m.Type;
                    list.Rank = RankOf(session.Role);
                    NewDay(session.Role);
                    list.AwardTimeNum = session.Role.ArenaAwards;
                    for (int i = 0; i < Ladder().Count; i++)
                        list.AddPlayers(Item(i));
                    session.Send(list);
                    return true;
                case CGGetArenaAward m:
                    Collect(session);
                    return true;
                case CGCreatePKCopyScene m:
                    Challenge(session, m.PlayerId);
                    return true;
                case CGAskRobotDetail m:
                    if (session.Role.ArenaFight == null)
                        return false;
                    session.Send(new GCAskRobotDetailRet { BaseInfo = Mirage(session.Role.ArenaFight) });
                    return true;
                case CGAttack m:
                    Hit(session, m);
                    return false;
                case CGChallengeGiveUp m:
                    if (session.Role.ArenaFight != null && !session.Role.ArenaFight.Over)
                        Finish(session, false);
                    return true;
                case CGCopyExit m:
                    return Leave(session);
            }
            return false;
        }

        void Challenge(Session session, long playerId)
        {
            Role role = session.Role;
            global::Arena row = Config.GetArena(Offline);
            int rank = RankOf(role);
            int index = m_ladder.FindIndex(entrant => (entrant is RobotRank ? ((RobotRank)entrant).id : ((Role)entrant).Guid) == playerId);
            GCCreatePKCopySceneRet ret = new GCCreatePKCopySceneRet();
            ret.SceneId = row.sceneBaseId;
            if (index < 0 || index >= rank - 1 || role.ArenaFight != null)
                return;
            NewDay(role);
            if (role.ArenaDone >= row.chance)
                ret.RetCode = NoChallengesLeft;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            role.ArenaDone++;
            ArenaFight fight = new ArenaFight();
            fight.Opponent = Item(index);
            RobotRank robot = m_ladder[index] as RobotRank;
            fight.Defender = m_ladder[index] as Role;
            fight.Hp = robot != null ? robot.health : ((Role)m_ladder[index]).MaxHp;
            fight.EndsAt = Now() + row.readyTime + row.fightTime;
            fight.BackSceneId = role.SceneId;
            fight.BackX = role.PosX;
            fight.BackY = role.PosY;
            fight.BackZ = role.PosZ;
            role.ArenaFight = fight;
            SceneBase scene = Config.GetSceneBase(row.sceneBaseId);
            Server.Area<Scene>().MoveTo(session, scene, 1, row.birthPostion1[0], row.birthPostion1[1], row.birthPostion1[2]);
        }

        // The Arena row's chances and arena_attInterval's reward claims are a day's.
        static void NewDay(Role role)
        {
            if (role.ArenaDay != DateTime.Today)
                role.ArenaDone = role.ArenaAwards = 0;
            role.ArenaDay = DateTime.Today;
        }

        // The rank's reward as ArenaRewardPanel lists it (the ArenaReward row of the role's rank, the
        // list of its level group in arena_level_region) while the day's reward claims
        // (arena_attInterval constant7[2]) are not all made; else null.
        int[] Due(Role role)
        {
            int rank = RankOf(role), level = role.Level;
            Constant groups = Config.GetConstant("arena_level_region");
            NewDay(role);
            if (role.ArenaAwards >= Config.GetConstant("arena_attInterval").constant7[2])
                return null;
            foreach (ArenaReward row in ArenaReward.m_dicValues.Values)
                if (rank >= row.upperLimit && rank <= row.lowerLimit)
                {
                    int[] list = level < groups.constant2 ? null : level < groups.constant3 ? row.primaryReward
                        : level < groups.constant4 ? row.middleReward : level <= groups.constant5 ? row.highReward : null;
                    return list != null && list[0] != 0 ? list : null;
                }
            return null;
        }

        // Collecting (CGGetArenaAward): the reward due, its exp gained and the rest given (coins, items
        // into the bag), the day's claims as flags (1 made); with none due the game's refusal, the
        // day's claims made (VIP_REWARD_REPEAT_ERROR) or no reward for the rank and level.
        void Collect(Session session)
        {
            Role role = session.Role;
            int[] reward = Due(role);
            int claims = Config.GetConstant("arena_attInterval").constant7[2];
            GCRetArenaAward ret = new GCRetArenaAward();
            ret.RetCode = reward != null ? 0 : role.ArenaAwards >= claims ? Reward.Taken : Reward.NotReached;
            if (reward != null)
            {
                role.ArenaAwards++;
                Pay(session, reward);
            }
            for (int i = 0; i < claims; i++)
                ret.AddRewardFlag(i < role.ArenaAwards ? 1 : 0);
            ret.HaveReward = Due(role) != null ? 1 : 0;
            session.Send(ret);
        }

        // A list of pairs (item, count) paid: its exp gained, the rest given (coins, 真气, items into the bag).
        void Pay(Session session, int[] list)
        {
            for (int i = 0; i + 1 < list.Length && list[i] != 0; i += 2)
                if (list[i] == ExpItem)
                    Server.Area<Battle>().GainExp(session, list[i + 1]);
                else
                    Server.Area<Reward>().Give(session, list[i], list[i + 1]);
        }

        // In the arena's scene the opponent's mirage stands where the Arena row places it.
        public override void EnterScene(Session session)
        {
            ArenaFight fight = session.Role.ArenaFight;
            global::Arena row = Config.GetArena(Offline);
            if (fight == null || fight.Over || session.Role.SceneId != row.sceneBaseId)
                return;
            Msg_CharInfo c = new Msg_CharInfo();
            c.CharId = (int)fight.Opponent.Playerid;
            c.ObjType = (int)Enum_ObjType.OBT_ROBOT;
            c.SceneId = session.Role.SceneServerId;
            c.PosX = row.birthPostion2[0];
            c.PosY = row.birthPostion2[1];
            c.PosZ = row.birthPostion2[2];
            c.Orientation = row.ori2;
            c.ModelId = fight.Opponent.CareerId;
            c.SexId = fight.Opponent.SexId;
            c.MaxHP = fight.Hp;
            c.HP = fight.Hp;
            c.Lv = fight.Opponent.Lv;
            c.Name = fight.Opponent.Name;
            c.FightCamp = MirageCamp;
            c.MoveSpeed = 0;
            GCNewChar chars = new GCNewChar();
            chars.AddCharList(c);
            session.Send(chars);
        }

        static Msg_RobotPlayerInfo Mirage(ArenaFight fight)
        {
            Msg_RobotPlayerInfo info = new Msg_RobotPlayerInfo();
            info.PlayerId = (int)fight.Opponent.Playerid;
            info.CharName = fight.Opponent.Name;
            info.CareerId = fight.Opponent.CareerId;
            info.SexId = fight.Opponent.SexId;
            info.Level = fight.Opponent.Lv;
            info.MaxHp = fight.Hp;
            info.CurHp = fight.Hp;
            info.FightCamp = MirageCamp;
            return info;
        }

        // The role's attack on the mirage takes the skill's power and the role's attack from its hp
        // (Battle answers the attack's start).
        void Hit(Session session, CGAttack m)
        {
            ArenaFight fight = session.Role.ArenaFight;
            SkillBase skill = Config.GetSkillBase(m.Skill);
            if (fight == null || fight.Over || skill == null || !session.Role.Skills.Contains(m.Skill))
                return;
            foreach (Msg_TargetInfo target in m.targetInfoList)
                if (target.ToType == (int)Enum_ObjType.OBT_ROBOT && target.ToId == fight.Opponent.Playerid)
                {
                    int damage = Math.Max(1, Server.BaseInfo(session.Role).CombatPower / 10 + skill.combatPower);
                    fight.Hp = Math.Max(0, fight.Hp - damage);
                    GCDamageDetail detail = new GCDamageDetail();
                    detail.SendId = session.Role.PlayerId;
                    detail.SendType = (int)Enum_ObjType.OBT_PLAYER;
                    detail.RecvId = target.ToId;
                    detail.RecvType = target.ToType;
                    detail.SkillId = skill.id;
                    detail.HpModification = -damage;
                    detail.HpCurrentHp = fight.Hp;
                    session.Send(detail);
                    if (fight.Hp == 0)
                        Finish(session, true);
                    return;
                }
        }

        public override void Tick(Session session)
        {
            ArenaFight fight = session.Role.ArenaFight;
            if (fight != null && !fight.Over && Now() >= fight.EndsAt)
                Finish(session, false);
        }

        // The fight is over: a won one puts the role in the opponent's place on the ladder, above it.
        // The result (PKResultPanel) lists the Exp row of the role's level, areawin or areafail, which is
        // paid after it (exp gained first would level the hero up before the panel reads its row).
        void Finish(Session session, bool won)
        {
            Role role = session.Role;
            ArenaFight fight = role.ArenaFight;
            fight.Over = true;
            if (won)
            {
                m_ladder.Remove(role);
                m_ladder.Insert(fight.Opponent.Rank - 1, role);
            }
            GCFinishCopyScene finish = new GCFinishCopyScene();
            finish.Grade = won ? 1 : 0;
            finish.CopyType = (int)enumCopySceneResultType.RESULT_DUEL;
            finish.PlayerRank = RankOf(role);
            finish.TimeSpend = 1;
            session.Send(finish);
            // A role whose place was fought for is told of the fight and of its place now, while it is in the game.
            Session defender = fight.Defender == null ? null : Server.InGame.Find(s => s.Role == fight.Defender);
            if (defender != null)
                defender.Send(new GCArenaReport { IsWin = won ? 0 : 1, RoleName = role.Name, ReportTime = (int)(Now() / 1000), NewRank = RankOf(defender.Role), PlayeGuid = defender.Role.Guid });
            Exp points = Config.GetExp(role.Level);
            Pay(session, won ? points.areawin : points.areafail);
            Opponents(session);
        }

        // Leaving the arena's scene: back to where the role challenged from.
        bool Leave(Session session)
        {
            ArenaFight fight = session.Role.ArenaFight;
            if (fight == null)
                return false;
            session.Role.ArenaFight = null;
            CGCopyExitRet ret = new CGCopyExitRet();
            ret.SceneId = fight.BackSceneId;
            session.Send(ret);
            Server.Area<Scene>().MoveTo(session, Config.GetSceneBase(fight.BackSceneId), 1, fight.BackX, fight.BackY, fight.BackZ);
            return true;
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        void Opponents(Session session)
        {
            Role role = session.Role;
            global::Arena row = Config.GetArena(Offline);
            int rank = RankOf(role);
            NewDay(role);
            GCOutLineArenaRet ret = new GCOutLineArenaRet();
            ret.RetCode = rank == 1 ? AtTheTop : 0;
            ret.Rank = rank;
            ret.AwardInfo = Due(role) != null ? 1 : 0;
            ret.CurPKCount = row.chance - role.ArenaDone;
            ret.DonePKCount = role.ArenaDone;
            for (int i = System.Math.Max(0, rank - 1 - Shown); i < rank - 1; i++)
                ret.AddPlayers(Item(i));
            session.Send(ret);
        }

        /// <summary>The role's place on the ladder, where it is placed last when it is not on it yet.</summary>
        public int RankOf(Role role)
        {
            if (!Ladder().Contains(role))
                m_ladder.Add(role);
            return m_ladder.IndexOf(role) + 1;
        }

        List<object> Ladder()
        {
            if (m_ladder.Count == 0)
            {
                List<int> ids = new List<int>(RobotRank.m_dicValues.Keys);
                ids.Sort();
                foreach (int id in ids)
                    m_ladder.Add(RobotRank.m_dicValues[id]);
            }
            return m_ladder;
        }

        /// <summary>The entrant at this place of the ladder as the rank list shows it.</summary>
        public Msg_RankItemInfo Item(int index)
        {
            Msg_RankItemInfo item = new Msg_RankItemInfo();
            item.Rank = index + 1;
            RobotRank robot = m_ladder[index] as RobotRank;
            if (robot != null)
            {
                item.Playerid = robot.id;
                item.Name = robot.playerName;
                item.Lv = robot.level;
                item.CareerId = 1;
                item.CombatPower = robot.power;
                foreach (int equip in robot.equip)
                    if (equip > 0)
                        item.AddEquip(equip);
                return item;
            }
            Role role = (Role)m_ladder[index];
            Msg_PlayerBaseInfo info = Server.BaseInfo(role);
            item.Playerid = role.Guid;
            item.Name = role.Name;
            item.Lv = role.Level;
            item.CareerId = role.CareerId;
            item.SexId = role.SexId;
            item.CombatPower = info.CombatPower;
            return item;
        }
    }
}
