// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// copies. A role enters a copy (CGCreateCopyScene) when its level and today's times allow: a time is
// used, the copy is made (GCCreateCopySceneRet) and the role carried to its scene (GCNotifyChangeScene);
// once there it is told the time the copy lasts (GCOneTriggerActive), and its kills and the exp they
// gave as they change (GCCopyBattleInfoRet), and, logged in again inside it once won, its end again
// (GCFinishCopyScene: the client keeps no other sign that it was won); its monsters are its scene's
// MonsterBase rows (Battle). The copy ends won once they are all killed, or its boss (CopyScene
// bossID) for its team there (Finish), or lost when its time is up (GCFinishCopyScene); a won copy's cards are flipped for
// the CopyScenereward items (CGCopyFlop, GCCopyFlop, the item put in the bag), and leaving
// (CGCopyExit) carries the role back to where it entered. A team's copy (the vote is Team's) is a run
// of each member from its arrival in the copy's scene, a team time used (the random copy's: its
// single time, all members' checked first); a copy is swept
// (CGAskSweepCopy) for a sweep token, or bound ingots, and a single time: its rewards into the bag.
// A layered copy (the demon tower, CommonActivityReference.copyMaxLayers) is climbed a layer a copy,
// the next entered without a time once the last is passed (IsContinue); the layers passed are
// cleaned out (CGGetSMZTCleanOutReward, cleanOutTimes a day) for each layer's gold and items.
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The copy the role is in, null when none.
        public CopyRun Copy;
        // The demon tower: the highest layer passed, and today's clean-outs.
        public int TowerLayer, TowerCleans;
    }

    /// <summary>A role's run of a copy: the copy, where the role came from, its time and its cards.</summary>
    public class CopyRun
    {
        public CopyScene Row;
        public int BackSceneId, BackX, BackY, BackZ;
        public long StartAt;            // ms since 1970
        public bool Shown;              // its time told to the client in the copy's scene
        public bool Over;
        public int Flops;               // cards left to flip
        public int Kills;               // the copy's monsters killed
        public int KillExp;             // the exp they gave
        public int Grade;               // 0 until it is won, then 1
        public int Spent;               // the seconds it took, once over
    }

    public class Copy : Area
    {
        // The codes the client shows as the Dictionary words them.
        const int LevelTooLow = NetModuleError.ENTERCOPY_FAIIL_LV;
        const int NoTimesLeft = 7016;
        const int NoIngots = 300711;
        const int NoCleanOut = 6727;
        const int NothingToClean = 522703;
        // MonsterTriggerManager's trigger that sets the copy's time left (its param in ms).
        const int TriggerAliveTime = 14;
        // The cards a won copy gives to flip.
        const int WonFlops = 1;
        // The random copy's activity (its one time a day taken alone or in a team).
        const int RandomCopy = 15;

        // The runs of a team's members whose leader asked to enter a copy, begun as they arrive.
        readonly Dictionary<Role, CopyRun> m_teamRuns = new Dictionary<Role, CopyRun>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGCreateCopyScene m:
                    Enter(session, Config.GetCopyScene(m.CopySceneId), m.IsContinue == 1);
                    return true;
                case CGGetSMZTCleanOutReward m:
                    CleanOut(session);
                    return true;
                case CGCopyExit m:
                    Leave(session);
                    return true;
                case CGCopyTimeOut m:
                    if (role.Copy != null && !role.Copy.Over)
                        Finish(session, false);
                    return true;
                case CGCopyFlop m:
                    Flop(session);
                    return true;
                case CGAskSweepCopy m:
                    Sweep(session, Config.GetCopyScene(m.CopySceneId));
                    return true;
                case CGApplyEnterSence m:
                    // Team answers the vote; each member's run is kept for its arrival.
                    CopyScene copy = Config.GetCopyScene(m.CopySceneId);
                    if (copy != null && copy.commonActivityID == RandomCopy && !RandomCopyOpen(session, copy))
                        return true;
                    foreach (Role member in Server.Area<Team>().Members(role))
                        if (copy != null)
                            m_teamRuns[member] = NewRun(member, copy);
                    return false;
            }
            return false;
        }

        // A team's entry into the random copy: refused with the members below its level or without
        // a time left today (GCEnterRandCopyRet); else each member is told the copy (GCBeforeEnterRandCopyRet).
        bool RandomCopyOpen(Session session, CopyScene copy)
        {
            List<Role> members = Server.Area<Team>().Members(session.Role);
            GCEnterRandCopyRet ret = new GCEnterRandCopyRet();
            foreach (Role member in members)
                if (!ActivityCounts.HasSingleTime(member, copy.commonActivityID))
                    ret.AddPlayerIdList(member.PlayerId);
            ret.RetCode = ret.playerIdListCount > 0 ? NoTimesLeft : 0;
            foreach (Role member in members)
                if (ret.RetCode == 0 && member.Level < copy.playerLevel)
                    ret.AddPlayerIdList(member.PlayerId);
            if (ret.RetCode == 0 && ret.playerIdListCount > 0)
                ret.RetCode = LevelTooLow;
            session.Send(ret);
            if (ret.RetCode == 0)
                foreach (Role member in members)
                    Server.SessionOf(member.PlayerId).Send(new GCBeforeEnterRandCopyRet { CopyId = copy.id });
            return ret.RetCode == 0;
        }

        public static CopyRun NewRun(Role role, CopyScene copy)
        {
            CopyRun run = new CopyRun();
            run.Row = copy;
            run.BackSceneId = role.SceneId;
            run.BackX = role.PosX;
            run.BackY = role.PosY;
            run.BackZ = role.PosZ;
            run.StartAt = Now();
            return run;
        }

        /// <summary>The role carried into a new run of the copy, at its scene's entry point or the point given.</summary>
        public CopyRun EnterRun(Session session, CopyScene copy, int[] at = null)
        {
            CopyRun run = session.Role.Copy = NewRun(session.Role, copy);
            SceneBase scene = Config.GetSceneBase(copy.senceId);
            at = at ?? DConfig.GetIntArray3(scene.resPoint);
            Server.Area<Scene>().MoveTo(session, scene, 1, at[0], at[1], at[2]);
            return run;
        }

        /// <summary>The role carried into the copy's scene at its entry point, into a run that only its event ends (no kill in it does).</summary>
        public void EnterUntilItsEventEnds(Session session, CopyScene copy)
        {
            CopyRun run = EnterRun(session, copy);
            run.Shown = run.Over = true;
        }

        // A sweep: the copy's rewards for a single time and the sweep_copy token (its bound ingots
        // when the token is missing).
        void Sweep(Session session, CopyScene copy)
        {
            Role role = session.Role;
            Constant sweep = Config.GetConstant("sweep_copy");
            CopyScenereward reward = copy == null ? null : Config.GetCopyScenereward(copy.id);
            if (reward == null || sweep == null)
                return;
            Bag bag = Server.Area<Bag>();
            int tokens = Bag.Count(role, sweep.constant7[0]);
            GCAskSweepCopyRet ret = new GCAskSweepCopyRet();
            if (role.Level < sweep.constant2 || role.Level < copy.playerLevel)
                ret.RetCode = LevelTooLow;
            else if (!ActivityCounts.HasSingleTime(role, copy.commonActivityID))
                ret.RetCode = NoTimesLeft;
            else if (tokens < sweep.constant7[1] && role.BindBankMoney < sweep.constant7[2])
                ret.RetCode = NoIngots;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            if (tokens >= sweep.constant7[1])
                bag.TakeItem(session, sweep.constant7[0], sweep.constant7[1]);
            else
                bag.TakeMoney(session, VirtualType.BINDINGOT, sweep.constant7[2]);
            ActivityCounts.UseSingleTime(role, copy.commonActivityID);
            foreach (int item in reward.singleAwards)
                if (item > 0)
                    bag.GiveItem(session, item, 1);
        }

        /// <summary>
        /// The role enters the copy alone: refused below its level, a layer above the next one, or
        /// without a time left today; else a time is used (none for the next layer of a tower
        /// climbed on) and the role carried to the copy's scene.
        /// </summary>
        public void Enter(Session session, CopyScene copy, bool onward)
        {
            Role role = session.Role;
            if (copy == null)
                return;
            GCCreateCopySceneRet ret = new GCCreateCopySceneRet();
            ret.SceneId = copy.id;
            ret.ReadyTime = copy.readyTime;
            onward = onward && copy.sceneLv > 1 && copy.sceneLv == role.TowerLayer + 1;
            if (role.Level < copy.playerLevel || copy.sceneLv > role.TowerLayer + 1)
                ret.RetCode = LevelTooLow;
            else if (!onward && !ActivityCounts.UseSingleTime(role, copy.commonActivityID))
                ret.RetCode = NoTimesLeft;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            CopyRun last = role.Copy, run = EnterRun(session, copy);
            if (last != null)
            {
                // From one copy to the next (a tower's next layer): back to where the first began.
                run.BackSceneId = last.BackSceneId;
                run.BackX = last.BackX;
                run.BackY = last.BackY;
                run.BackZ = last.BackZ;
            }
        }

        // In the copy's scene the client is told the time left; a role that left the copy's scene
        // some other way has left the copy.
        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            CopyRun team;
            if (role.Copy == null && m_teamRuns.TryGetValue(role, out team) && team.Row.senceId == role.SceneId)
            {
                m_teamRuns.Remove(role);
                team.StartAt = Now();
                role.Copy = team;
                if (team.Row.commonActivityID == RandomCopy)
                    ActivityCounts.UseSingleTime(role, RandomCopy);
                else
                    ActivityCounts.UseTeamTime(role, team.Row.commonActivityID);
            }
            CopyRun run = role.Copy;
            if (run == null)
                return;
            if (session.Role.SceneId != run.Row.senceId)
            {
                session.Role.Copy = null;
                return;
            }
            if (run.Shown)
                return;
            run.Shown = true;
            GCOneTriggerActive time = new GCOneTriggerActive();
            time.TriggerType = TriggerAliveTime;
            time.AddParaList((int)Math.Max(0, run.StartAt + run.Row.limitTime * 1000L - Now()));
            time.CheckProfession = 0;
            session.Send(time);
            session.Send(BattleInfo(run));
            // back inside a won copy after a login: its end again, which the client's leaving after a win reads
            if (run.Grade > 0)
                session.Send(Result(run));
        }

        // The copy's battle info: its one wave, its grade (0 until it is won), its kills and their exp.
        static GCCopyBattleInfoRet BattleInfo(CopyRun run)
        {
            return new GCCopyBattleInfoRet { CurrBatch = 1, CurrGrade = run.Grade, TotalKillNpcNum = run.Kills, TotalKillNpcExp = run.KillExp };
        }

        /// <summary>
        /// A monster (its MonsterBase id) killed in the killer's copy: its boss (CopyScene bossID)
        /// wins it for the killer's team there; else once all of its scene's MonsterBase rows are
        /// killed, the copy is won.
        /// </summary>
        public void Killed(Session killer, int monsterId)
        {
            CopyRun run = killer.Role.Copy;
            // (the melee's scene is fought for its tokens until its time is up)
            if (run == null || run.Over || killer.Role.SceneId != run.Row.senceId || GameUtility.IsPVPActivityScene(run.Row.senceId))
                return;
            run.Kills++;
            run.KillExp += Config.GetMonsterBase(monsterId).exp;
            killer.Send(BattleInfo(run));
            if (run.Row.bossID == monsterId)
            {
                foreach (Role member in Server.Area<Team>().Members(killer.Role).FindAll(r => r.Copy != null && r.Copy.Row.id == run.Row.id && !r.Copy.Over))
                    Finish(Server.SessionOf(member.PlayerId), true);
                if (!run.Over)
                    Finish(killer, true);
                return;
            }
            int monsters = 0;
            foreach (MonsterBase row in MonsterBase.m_dicValues.Values)
                if (row.map == run.Row.senceId)
                    monsters++;
            if (run.Kills >= monsters)
                Finish(killer, true);
        }

        /// <summary>
        /// The copy the role is in, in its scene, where that copy places what it holds by its own
        /// MonsterTrigger rows (the ghost salvation's): a place of its own (Role.Place), without the
        /// scene's MonsterBase rows (the trial copy's, on the same scene); else 0.
        /// </summary>
        public static long Own(Role role)
        {
            CopyRun run = role.Copy;
            if (run == null || role.SceneId != run.Row.senceId)
                return 0;
            foreach (MonsterTrigger trigger in MonsterTrigger.m_dicValues.Values)
                if (trigger.copyId == run.Row.id)
                    return run.Row.id;
            return 0;
        }

        // A copy whose time is up is lost.
        public override void Tick(Session session)
        {
            CopyRun run = session.Role.Copy;
            if (run != null && !run.Over && Now() >= run.StartAt + run.Row.limitTime * 1000L)
                Finish(session, false);
        }

        /// <summary>Ends the role's copy, won or lost (GCFinishCopyScene); a won copy with rewards gives cards to flip.</summary>
        public void Finish(Session session, bool won)
        {
            CopyRun run = session.Role.Copy;
            run.Over = true;
            if (won && run.Row.sceneLv > session.Role.TowerLayer)
                session.Role.TowerLayer = run.Row.sceneLv;
            run.Flops = won && Config.GetCopyScenereward(run.Row.id) != null ? WonFlops : 0;
            run.Grade = won ? 1 : 0;
            run.Spent = (int)Math.Max(1, (Now() - run.StartAt) / 1000);
            session.Send(BattleInfo(run));
            session.Send(Result(run));
        }

        // The copy's end: its grade, its cards left to flip and the time it took.
        static GCFinishCopyScene Result(CopyRun run)
        {
            GCFinishCopyScene finish = new GCFinishCopyScene();
            finish.Grade = run.Grade;
            finish.CopyType = (int)enumCopySceneResultType.RESULT_SINGLE_CURRENCY;
            finish.CopyActivityType = run.Row.commonActivityID;
            finish.FlopCount = run.Flops;
            finish.TimeSpend = run.Spent;
            finish.IsValid = 0;
            return finish;
        }

        // A card of a won copy: one of the copy's reward items, put in the bag.
        void Flop(Session session)
        {
            CopyRun run = session.Role.Copy;
            GCCopyFlop flop = new GCCopyFlop();
            CopyScenereward reward = run == null ? null : Config.GetCopyScenereward(run.Row.id);
            if (reward != null && run.Flops > 0)
            {
                run.Flops--;
                int[] items = Array.FindAll(reward.singleAwards, id => id > 0);
                Msg_DropItem item = new Msg_DropItem();
                item.TemplateId = items[new Random().Next(items.Length)];
                item.StackCount = 1;
                if (Server.Area<Bag>().GiveItem(session, item.TemplateId, item.StackCount))
                    flop.AddFlopAward(item);
            }
            session.Send(flop);
        }

        // The tower's layers passed, cleaned out: each layer's gold and CopyScenereward items.
        void CleanOut(Session session)
        {
            Role role = session.Role;
            CommonActivityReference tower = Tower();
            GCGetSMZTCleanOutRewardtRet ret = new GCGetSMZTCleanOutRewardtRet();
            if (role.TowerLayer == 0)
                ret.RetCode = NothingToClean;
            else if (role.TowerCleans >= tower.cleanOutTimes)
                ret.RetCode = NoCleanOut;
            else
            {
                role.TowerCleans++;
                Bag bag = Server.Area<Bag>();
                for (int layer = 1; layer <= role.TowerLayer; layer++)
                {
                    CopyScene copy = CopySceneUtility.GetSubCopySceneParaId(tower.id, layer);
                    Msg_SMZTRewardData reward = new Msg_SMZTRewardData();
                    reward.Gold = copy.baseMoney;
                    reward.Exp = 0;
                    bag.GiveMoney(session, VirtualType.COIN, copy.baseMoney);
                    CopyScenereward items = Config.GetCopyScenereward(copy.id);
                    foreach (int id in items == null ? new int[0] : items.singleAwards)
                        if (id > 0 && bag.GiveItem(session, id, 1))
                            reward.AddItems(new Msg_DropItem { TemplateId = id, StackCount = 1 });
                    ret.AddRewardList(reward);
                }
            }
            ret.FreeCleanTowerTimes = tower.cleanOutTimes - role.TowerCleans;
            ret.PayCleanTowerTimes = 0;
            session.Send(ret);
        }

        /// <summary>The layered copy (the demon tower): the CommonActivityReference that has layers.</summary>
        public static CommonActivityReference Tower()
        {
            foreach (CommonActivityReference row in CommonActivityReference.m_dicValues.Values)
                if (row.copyMaxLayers > 0)
                    return row;
            return null;
        }

        // The role leaves its copy for the scene and place it entered from.
        void Leave(Session session)
        {
            Role role = session.Role;
            CopyRun run = role.Copy;
            CGCopyExitRet ret = new CGCopyExitRet();
            ret.RetCode = 0;
            ret.SceneId = run == null ? role.SceneId : run.BackSceneId;
            session.Send(ret);
            if (run == null)
                return;
            role.Copy = null;
            Server.Area<Scene>().MoveTo(session, Config.GetSceneBase(run.BackSceneId), 1, run.BackX, run.BackY, run.BackZ);
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
