// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the melee (CommonActivityReference 20). While its Activity row is open, CGAskEnterPVPScene takes
// the role into its CopyScene row's scene, a copy run (Copy: its time, the
// exit back); refused with the notice that the event has not started (GCNoticeMsg) outside that
// time. On arrival the role is told the time left (GCAskEnterPVPSceneRet), and each role there the
// roles there by their tokens, ten at most (GCRefreshQmlwRankData); CGAskSelfQmlwNum answers the
// role's own tokens. A token (the client's count of the hour's tokens, CopySceneManager
// SendAskSelfQmlwNumMsg; the melee's demons, ExaminationTool's QunMoLuanWu) is won for each monster
// killed in the melee's scene (its MonsterBase rows), and the roles there are ranked anew. When its
// Activity row opens, each role in the game of its level is told (GCNoticeQmlwStart).
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The tokens the role holds in the melee.
        public int MeleeTokens;
        // Whether the melee was open at the role's last tick (null before its first).
        public bool? MeleeOpen;
    }

    public class Melee : Area
    {
        const int MeleeActivity = 20, NotStarted = NetModuleError.ACTIVITY_NO_START, RedTip = 7;

        public override bool Answer(Session session, PacketDistributed request)
        {
            if (request is CGAskSelfQmlwNum)
            {
                session.Send(new GCAskSelfQmlwNumRet { SelfNum = session.Role.MeleeTokens });
                return true;
            }
            if (!(request is CGAskEnterPVPScene))
                return false;
            CopyScene copy = Copy();
            Role role = session.Role;
            if (OpenFor() <= 0)
            {
                session.Send(new GCNoticeMsg { Type = RedTip, Content = NotStarted.ToString() });
                return true;
            }
            role.MeleeTokens = 0;
            Server.Area<GameServer.Copy>().EnterRun(session, copy);
            return true;
        }

        // In the melee's scene: the time left; to each role there, the roles there by their tokens.
        public override void EnterScene(Session session)
        {
            if (session.Role.SceneId == Copy().senceId)
                session.Send(new GCAskEnterPVPSceneRet { AliveTime = OpenFor() * 1000L });
            SendRank();
        }

        // Once a second: the melee's start to each role in the game of its level, when its row opens.
        public override void Tick(Session session)
        {
            bool open = OpenFor() > 0;
            int level = Config.GetCommonActivityReference(MeleeActivity).openLevel;
            if (open && session.Role.MeleeOpen == false && session.Role.Level >= level)
                session.Send(new GCNoticeQmlwStart { OpenLevel = level });
            session.Role.MeleeOpen = open;
        }

        /// <summary>A monster killed in the melee's scene: a token to its killer.</summary>
        public void Killed(Session killer)
        {
            if (killer.Role.SceneId != Copy().senceId)
                return;
            killer.Role.MeleeTokens++;
            SendRank();
        }

        void SendRank()
        {
            CopyScene copy = Copy();
            List<Role> there = new List<Role>();
            foreach (Session other in Server.InGame)
                if (other.Role.SceneId == copy.senceId)
                    there.Add(other.Role);
            there.Sort((a, b) => b.MeleeTokens.CompareTo(a.MeleeTokens));
            GCRefreshQmlwRankData rank = new GCRefreshQmlwRankData();
            for (int i = 0; i < there.Count && i < 10; i++)
                rank.AddQmlwData(new Msg_QmlwData { PlayerId = there[i].PlayerId, RoleName = there[i].Name, CmlCount = there[i].MeleeTokens });
            foreach (Role role in there)
                Server.SessionOf(role.PlayerId).Send(rank);
        }

        static CopyScene Copy()
        {
            foreach (CopyScene copy in CopyScene.m_dicValues.Values)
                if (copy.commonActivityID == MeleeActivity)
                    return copy;
            return null;
        }

        // The seconds left of the melee's time today, 0 when it is not open.
        static int OpenFor()
        {
            foreach (global::Activity act in global::Activity.m_dicValues.Values)
                if (act.commonActId == MeleeActivity)
                    return ActivityRemind.Info(act, DateTime.Now).LastTime;
            return 0;
        }
    }
}
