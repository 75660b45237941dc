// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's home scene. A member enters it from GangHomePanel (CGGangCopyEnter, the manor): the
// role is carried to the home's scene (the CopyScene row of the scene GameUtility.IsGangHomeScene
// names) as into a copy, so that the client's leaving (CGCopyExit) brings it back where it came from. The state of the gang's
// activities (CGGangCopyStatus) and the role's past gangs (CGGangOutInfo) are answered here too.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The owner of the role's scene (GCEnterSceneRet.ExtParam): in a gang's home, its gang.</summary>
        public long SceneOwner
        {
            get { return GameUtility.IsGangHomeScene(SceneId) && Guild != null ? Guild.Id : 0; }
        }
    }

    public class GangHome : Area
    {
        // GangModel.GangSceneType.manor: the gang's home.
        const int Manor = 1;
        // The code NetModuleError names (po_errror_code).
        const int NotMember = 500014;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGGangCopyEnter m when m.ActivityType == Manor:
                    Enter(session);
                    return true;
                case CGGangCopyStatus m:
                    // No gang activity is running: the reminder shows none.
                    session.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.Enum_GangCopyNoticeType_NONE });
                    return true;
                case CGGangOutInfo m:
                    session.Send(new GCGangOutInfoRet { OutGangTimes = me.OutGangTimes, LastOutGangTime = me.LastOutGangTime });
                    return true;
            }
            return false;
        }

        // A member goes to its gang's home; a role without a gang is refused.
        void Enter(Session session)
        {
            Role me = session.Role;
            CopyScene home = new List<CopyScene>(CopyScene.m_dicValues.Values).Find(c => GameUtility.IsGangHomeScene(c.senceId));
            int ret = me.Guild == null ? NotMember : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = Manor, Temp = 0 });
            if (ret != 0 || me.SceneId == home.senceId)
                return;
            // Shown: the home has no time to tell.
            me.Copy = new CopyRun { Row = home, BackSceneId = me.SceneId, BackX = me.PosX, BackY = me.PosY, BackZ = me.PosZ,
                StartAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Shown = true };
            SceneBase scene = Config.GetSceneBase(home.senceId);
            int[] at = DConfig.GetIntArray3(scene.resPoint);
            Server.Area<Scene>().MoveTo(session, scene, 1, at[0], at[1], at[2]);
        }
    }
}
