// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// notices and bug reports. The marquee (GCNoticeMsg) goes out when a ScrollMsg row's time comes, to
// the roles of its level; a scene's SceneNotice prompts whoever enters it (GCCommonPromptRet, its
// ServerMessage); each bug report (CGBugSubmit) is kept and written to the log.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public class BugReport
    {
        public int PlayerId;
        public int Time;        // BugTimeType
        public string Type, Title, Content;
    }

    public class Notice : Area
    {
        // The reports received, oldest first.
        public readonly List<BugReport> BugReports = new List<BugReport>();

        // The ScrollMsg rows sent, by the minute they were sent for.
        readonly Dictionary<int, DateTime> m_sent = new Dictionary<int, DateTime>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            CGBugSubmit m = request as CGBugSubmit;
            if (m == null)
                return false;
            GCBugSubmitRet ret = new GCBugSubmitRet();
            // A report says what it is about (the panel checks the same).
            ret.RetCode = string.IsNullOrEmpty(m.Title) || string.IsNullOrEmpty(m.Content) ? 1 : 0;
            if (ret.RetCode == 0)
            {
                BugReport report = new BugReport();
                report.PlayerId = session.Role.PlayerId;
                report.Time = m.Time;
                report.Type = m.Type;
                report.Title = m.Title;
                report.Content = m.Content;
                BugReports.Add(report);
                Console.WriteLine("[game] bug report from {0} ({1}, time {2}): {3}: {4}", session.Role.Name, m.Type, m.Time, m.Title, m.Content);
            }
            session.Send(ret);
            return true;
        }

        public override void EnterScene(Session session)
        {
            foreach (SceneNotice notice in SceneNotice.m_dicValues.Values)
            {
                if (notice.param1 != session.Role.SceneId)
                    continue;
                GCCommonPromptRet prompt = new GCCommonPromptRet();
                prompt.Type = notice.type;
                prompt.MessageId = notice.tipsId;
                session.Send(prompt);
            }
        }

        // A ScrollMsg row is due in the minute of its startTime ("HH:MM"), every day (weekDay 0) or
        // on its weekday (1 Monday to 7 Sunday); it goes to the roles of its level once.
        public override void Tick(Session session)
        {
            DateTime now = DateTime.Now;
            DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            int weekDay = now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek;
            foreach (ScrollMsg row in ScrollMsg.m_dicValues.Values)
            {
                DateTime sent;
                if ((row.weekDay != 0 && row.weekDay != weekDay) || row.startTime != now.ToString("HH:mm")
                    || (m_sent.TryGetValue(row.id, out sent) && sent == minute))
                    continue;
                m_sent[row.id] = minute;
                GCNoticeMsg notice = new GCNoticeMsg();
                notice.Type = row.type;
                notice.Content = row.chatContent;
                foreach (Session s in Server.InGame)
                    if (s.Role.Level >= row.levelLimit)
                        s.Send(notice);
            }
        }
    }
}
