// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the activity reminders. CGGetCurActInfo is answered with every Activity row of the config, each
// open while the server's clock is in its window (actCycle weekdays, Monday 1 ... Sunday 7, -1 or
// empty every day; actTime, less bcTime's minutes, to endTime), with its seconds left; a reminder that opens or closes is
// pushed to the roles in the game (GCSyncActInfo).
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The reminders' open state last sent to this role, by Activity id.
        public Dictionary<int, bool> ActivityOpenSent = new Dictionary<int, bool>();
    }

    public class ActivityRemind : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            if (!(request is CGGetCurActInfo))
                return false;
            GCGetCurActInfo ret = new GCGetCurActInfo();
            DateTime now = DateTime.Now;
            foreach (global::Activity act in global::Activity.m_dicValues.Values)
            {
                Msg_CurActInfo info = Info(act, now);
                session.Role.ActivityOpenSent[act.id] = info.IsOpen == 1;
                ret.AddActList(info);
            }
            session.Send(ret);
            return true;
        }

        public override void Tick(Session session)
        {
            DateTime now = DateTime.Now;
            foreach (global::Activity act in global::Activity.m_dicValues.Values)
            {
                bool sent;
                if (!session.Role.ActivityOpenSent.TryGetValue(act.id, out sent))
                    continue; // the role has not asked yet
                Msg_CurActInfo info = Info(act, now);
                if (sent == (info.IsOpen == 1))
                    continue;
                session.Role.ActivityOpenSent[act.id] = info.IsOpen == 1;
                GCSyncActInfo sync = new GCSyncActInfo();
                sync.ActInfo = info;
                session.Send(sync);
            }
        }

        /// <summary>An activity's reminder at a time: open in today's window, its seconds left and the window (ms since 1970).</summary>
        public static Msg_CurActInfo Info(global::Activity act, DateTime now)
        {
            Msg_CurActInfo info = new Msg_CurActInfo();
            info.Id = act.id;
            TimeSpan start, end;
            if (!TimeSpan.TryParse(act.actTime, out start) || !TimeSpan.TryParse(act.endTime, out end))
                return info;
            info.StartTime = new DateTimeOffset(now.Date + start).ToUnixTimeMilliseconds();
            info.EndTime = new DateTimeOffset(now.Date + end).ToUnixTimeMilliseconds();
            // open from bcTime's minutes before its start, as the client reads it (CheckCopyValidTime)
            int before;
            int.TryParse((act.bcTime ?? "").Split(',')[0], out before);
            if (InCycle(act.actCycle, DateUtils.GetWeekDayIndex(now.DayOfWeek)) && now.TimeOfDay >= start - TimeSpan.FromMinutes(before) && now.TimeOfDay <= end)
            {
                info.IsOpen = 1;
                info.LastTime = (int)(end - now.TimeOfDay).TotalSeconds;
            }
            return info;
        }

        static bool InCycle(string cycle, int weekDay)
        {
            if (string.IsNullOrEmpty(cycle))
                return true;
            foreach (string day in cycle.Split(','))
            {
                int d;
                if (int.TryParse(day.Trim(), out d) && (d == -1 || d == weekDay))
                    return true;
            }
            return false;
        }
    }
}
