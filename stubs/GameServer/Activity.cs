// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's activity counts. It answers CGGetCopyList with a Msg_CopyInfo for each
// CommonActivityReference row (today's times left: the row's singleTimes and mulTimes less those
// used, and the times bought (CopyTimes); a layered copy's next layer and clean-outs left; the seconds to the end of an activity
// open for a time, its Activity row's) but the gang's activities: GangActivityPanel names their entry (27)
// itself, and its entries' subActivityList holds GangActivityCellPanel's kinds, not activities (the
// copy panel would list them as copies; CGGangActivityStatus answers their state). It carries out
// "@@clearactivitytimes",
// which gives back every time used today (and today's likes of the rank lists, card copy refreshes
// and the arena's challenges).
using System;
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
        // The gang's activities, as GangActivityPanel reads them.
        const int GangActivities = GangManager.GANG_COMMONACTIVITY_ID;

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
            session.Role.TowerCleans = 0;
            session.Role.ArenaDone = 0;
            session.Role.LikesGiven.Clear();
            session.Role.CardRefreshes = 0;
            session.Role.BoughtSingleTimes.Clear();
            SendCopyList(session);
            return true;
        }

        /// <summary>Whether one of today's single times of the activity, or of those bought, is left.</summary>
        public static bool HasSingleTime(Role role, int activityId)
        {
            CommonActivityReference row = Config.GetCommonActivityReference(activityId);
            int used;
            role.ActivitySingleTimes.TryGetValue(activityId, out used);
            return row != null && used < row.singleTimes + CopyTimes.Bought(role, activityId);
        }

        /// <summary>Uses one of today's single times of the activity; false when none is left.</summary>
        public static bool UseSingleTime(Role role, int activityId)
        {
            if (!HasSingleTime(role, activityId))
                return false;
            int used;
            role.ActivitySingleTimes.TryGetValue(activityId, out used);
            role.ActivitySingleTimes[activityId] = used + 1;
            return true;
        }

        /// <summary>Uses one of today's team times of the activity (a team's copy entered).</summary>
        public static void UseTeamTime(Role role, int activityId)
        {
            int used;
            role.ActivityTeamTimes.TryGetValue(activityId, out used);
            role.ActivityTeamTimes[activityId] = used + 1;
        }

        public static void SendCopyList(Session session)
        {
            Role role = session.Role;
            GCGetCopyListRet ret = new GCGetCopyListRet();
            CommonActivityReference gang = Config.GetCommonActivityReference(GangActivities);
            foreach (CommonActivityReference row in CommonActivityReference.m_dicValues.Values)
            {
                if (gang != null && (row == gang || Array.IndexOf(gang.subActivityList, row.id) >= 0))
                    continue;
                int single, team;
                role.ActivitySingleTimes.TryGetValue(row.id, out single);
                role.ActivityTeamTimes.TryGetValue(row.id, out team);
                Msg_CopyInfo info = new Msg_CopyInfo();
                info.CopyActivityType = row.id;
                CopyTimes.Fill(role, row, single, info);
                info.LeftTodayTeamTimes = row.mulTimes - team;
                // an activity open for a time (the random copy's seconds left; the bonfire party's
                // drinks left above 0): the seconds to the end of its time, today's or, once over, tomorrow's
                foreach (global::Activity act in global::Activity.m_dicValues.Values)
                    if (act.commonActId == row.id)
                    {
                        long end = ActivityRemind.Info(act, DateTime.Now).EndTime, now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                        info.LeftEnterTimes = (int)(((end > now ? end : end + 86400000L) - now) / 1000);
                    }
                if (row.copyMaxLayers > 0)
                {
                    info.PlayerLayers = Math.Min(role.TowerLayer + 1, row.copyMaxLayers);
                    info.FreeCleanTowerTimes = row.cleanOutTimes - role.TowerCleans;
                    info.PayCleanTowerTimes = 0;
                }
                ret.AddCopyList(info);
            }
            session.Send(ret);
        }
    }
}
