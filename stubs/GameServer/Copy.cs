// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// copies. A role enters a copy (CGCreateCopyScene) when its level and today's times allow: a time is
// used, the copy is made (GCCreateCopySceneRet) and the role carried to its scene (GCNotifyChangeScene);
// once there it is told the time the copy lasts (GCOneTriggerActive). The copy ends won (Finish) or
// lost when its time is up (GCFinishCopyScene); a won copy's cards are flipped for
// the CopyScenereward items (CGCopyFlop, GCCopyFlop, the item put in the bag), and leaving
// (CGCopyExit) carries the role back to where it entered.
using System;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The copy the role is in, null when none.
        public CopyRun Copy;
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
    }

    public class Copy : Area
    {
        // The codes the client shows as the Dictionary words them.
        const int LevelTooLow = NetModuleError.ENTERCOPY_FAIIL_LV;
        const int NoTimesLeft = 7016;
        // MonsterTriggerManager's trigger that sets the copy's time left (its param in ms).
        const int TriggerAliveTime = 14;
        // The cards a won copy gives to flip.
        const int WonFlops = 1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGCreateCopyScene m:
                    Enter(session, Config.GetCopyScene(m.CopySceneId));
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
            }
            return false;
        }

        /// <summary>
        /// The role enters the copy alone: refused below its level or without a time left today;
        /// else a time is used and the role carried to the copy's scene.
        /// </summary>
        public void Enter(Session session, CopyScene copy)
        {
            Role role = session.Role;
            if (copy == null)
                return;
            GCCreateCopySceneRet ret = new GCCreateCopySceneRet();
            ret.SceneId = copy.id;
            ret.ReadyTime = copy.readyTime;
            if (role.Level < copy.playerLevel)
                ret.RetCode = LevelTooLow;
            else if (!ActivityCounts.UseSingleTime(role, copy.commonActivityID))
                ret.RetCode = NoTimesLeft;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            CopyRun run = new CopyRun();
            run.Row = copy;
            run.BackSceneId = role.SceneId;
            run.BackX = role.PosX;
            run.BackY = role.PosY;
            run.BackZ = role.PosZ;
            run.StartAt = Now();
            role.Copy = run;
            SceneBase scene = Config.GetSceneBase(copy.senceId);
            int[] at = DConfig.GetIntArray3(scene.resPoint);
            Server.Area<Scene>().MoveTo(session, scene, 1, at[0], at[1], at[2]);
        }

        // In the copy's scene the client is told the time left; a role that left the copy's scene
        // some other way has left the copy.
        public override void EnterScene(Session session)
        {
            CopyRun run = session.Role.Copy;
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
            GCCopyBattleInfoRet battle = new GCCopyBattleInfoRet();
            battle.CurrBatch = 1;
            battle.CurrGrade = 0;
            battle.TotalKillNpcNum = 0;
            battle.TotalKillNpcExp = 0;
            session.Send(battle);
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
            run.Flops = won && Config.GetCopyScenereward(run.Row.id) != null ? WonFlops : 0;
            GCFinishCopyScene finish = new GCFinishCopyScene();
            finish.Grade = won ? 1 : 0;
            finish.CopyType = (int)enumCopySceneResultType.RESULT_SINGLE_CURRENCY;
            finish.CopyActivityType = run.Row.commonActivityID;
            finish.FlopCount = run.Flops;
            finish.TimeSpend = (int)Math.Max(1, (Now() - run.StartAt) / 1000);
            finish.IsValid = 0;
            session.Send(finish);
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
