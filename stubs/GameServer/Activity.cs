// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's activity counts. It answers CGGetCopyList with a Msg_CopyInfo for each
// CommonActivityReference row (today's times left: the row's singleTimes and mulTimes less those
// used) and carries out "@@clearactivitytimes", which gives back every time used today.
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The times used today of each activity (CommonActivityReference id), alone and in a team.
        public Dictionary<int, int> ActivitySingleTimes = new Dictionary<int, int>();
        public Dictionary<int, int> ActivityTeamTimes = new Dictionary<int, int>();
    }

    public class ActivityCounts : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            if (!(request is CGGetCopyList))
                return false;
            SendCopyList(session);
            return true;
        }

        public override bool Gm(Session session, string name, string[] args)
        {
            if (name != "clearactivitytimes")
                return false;
            Server.Area<Welfare>().NewDay(session);
            session.Role.ActivitySingleTimes.Clear();
            session.Role.ActivityTeamTimes.Clear();
            SendCopyList(session);
            return true;
        }

        /// <summary>Uses one of today's single times of the activity; false when none is left.</summary>
        public static bool UseSingleTime(Role role, int activityId)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(activityId);
            int used;
            role.ActivitySingleTimes.TryGetValue(activityId, out used);
            if (row == null || used >= row.singleTimes)
                return false;
            role.ActivitySingleTimes[activityId] = used + 1;
            return true;
        }

        public static void SendCopyList(Session session)
        {
            Role role = session.Role;
            GCGetCopyListRet ret = new GCGetCopyListRet();
            foreach (CommonActivityReference row in CommonActivityReference.m_dicValues.Values)
            {
                int single, team;
                role.ActivitySingleTimes.TryGetValue(row.id, out single);
                role.ActivityTeamTimes.TryGetValue(row.id, out team);
                Msg_CopyInfo info = new Msg_CopyInfo();
                info.CopyActivityType = row.id;
                info.LeftTodaySingleTimes = row.singleTimes - single;
                info.LeftTodayTeamTimes = row.mulTimes - team;
                ret.AddCopyList(info);
            }
            session.Send(ret);
        }
    }
}
