// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the imperial exam. A role at the exam's level (CommonActivityReference 23) joins (CGAAJoin) and is
// asked the ExamQuestion rows in turn: each answer (CGAAResult) is checked against the row's
// rightAnswer, a right one paying the gold of Constant ExamInfo (constant7[1]); the score goes with
// GCAASynch (the number of the question asked now, counted from 1, and the right answers). The
// last answered uses the exam's time of the day, and a join then finds no
// question left (-1); below the level a join is refused (-2, the panel's "no place" view). The
// clue items take out a wrong answer not taken out yet (CGAARemove) or give the right one
// (CGAAFindOut); without the clue, the game's tip that the role has none. The status asked at each
// login (CGAskExamStatus): whether the exam's row is open now, and today's exam still to answer; one
// who joined in its hours is told of their end (GCAAOverTime, which closes ExamPanel).
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The exam: the questions answered today, those answered right, the gold won, the clues used;
        // the wrong answers taken out of the question asked now.
        public int ExamAnswered, ExamRight, ExamGold, ExamRemoved, ExamFoundOut, ExamStruck;
        public bool ExamJoined;     // joined in the exam's hours, not yet told of their end
    }

    public class Exam : Area
    {
        const int ExamActivity = 23, NoPlace = -2, NoQuestion = -1;
        const int RemoveClue = GameDefines.dianJingId, FindOutClue = GameDefines.liaoZhaiId, NoClue = 7636, RedTip = 7;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAAJoin m:
                    Join(session);
                    return true;
                case CGAskExamStatus m:
                    session.Send(new GCAskExamStatusRet { IsInTime = InHours() ? 1 : 0, IsHasNum = ActivityCounts.HasSingleTime(role, ExamActivity) ? 1 : 0 });
                    return true;
                case CGAAResult m:
                    ExamQuestion asked = Question(role);
                    if (asked == null)
                        return true;
                    bool right = m.Result == asked.rightAnswer;
                    role.ExamAnswered++;
                    role.ExamStruck = 0;
                    if (right)
                    {
                        role.ExamRight++;
                        int gold = Config.GetConstant("ExamInfo").constant7[1];
                        role.ExamGold += gold;
                        Server.Area<Bag>().GiveMoney(session, VirtualType.COIN, gold);
                    }
                    if (Question(role) == null)
                        ActivityCounts.UseSingleTime(role, ExamActivity);
                    session.Send(Score(role));
                    session.Send(new GCAAResultRet { RetCode = right ? 0 : 1, Questionid = asked.id, Nextqid = QuestionId(role) });
                    return true;
                case CGAARemove m:
                    ExamQuestion removed = Question(role);
                    GCAARemoveRet remove = new GCAARemoveRet { Questionid = m.Questionid };
                    if (removed != null && role.ExamStruck < 3 && Clue(session, RemoveClue))
                    {
                        role.ExamRemoved++;
                        remove.RetCode = (removed.rightAnswer + role.ExamStruck++) % 4 + 1;
                        session.Send(Score(role));
                    }
                    session.Send(remove);
                    return true;
                case CGAAFindOut m:
                    ExamQuestion found = Question(role);
                    GCAAFindOutRet findOut = new GCAAFindOutRet { Questionid = m.Questionid };
                    if (found != null && Clue(session, FindOutClue))
                    {
                        role.ExamFoundOut++;
                        findOut.RetCode = found.rightAnswer;
                        session.Send(Score(role));
                    }
                    session.Send(findOut);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            if (!session.Role.ExamJoined || InHours())
                return;
            session.Role.ExamJoined = false;
            session.Send(new GCAAOverTime { Guid = session.Role.Guid });
        }

        // Whether the exam's row, read as an Activity's hours, is open now.
        static bool InHours()
        {
            CommonActivityReference exam = Config.GetCommonActivityReference(ExamActivity);
            global::Activity hours = new global::Activity { actCycle = exam.singleActCycle, actTime = exam.singleActTime, endTime = exam.singleEndTime };
            return ActivityRemind.Info(hours, DateTime.Now).IsOpen == 1;
        }

        // The clue taken from the bag; without it, the game's tip that the role has none.
        bool Clue(Session session, int item)
        {
            if (Server.Area<Bag>().TakeItem(session, item, 1))
                return true;
            session.Send(new GCNoticeMsg { Type = RedTip, Content = NoClue + "," + Config.GetItem(item).name });
            return false;
        }

        void Join(Session session)
        {
            Role role = session.Role;
            GCAAJoinRet ret = new GCAAJoinRet();
            if (role.Level < Config.GetCommonActivityReference(ExamActivity).openLevel)
            {
                ret.RetCode = NoPlace;
                session.Send(ret);
                return;
            }
            role.ExamJoined = InHours();
            // a new day's exam once the last was finished
            if (Question(role) == null && ActivityCounts.HasSingleTime(role, ExamActivity))
                role.ExamAnswered = role.ExamRight = role.ExamGold = role.ExamRemoved = role.ExamFoundOut = 0;
            session.Send(Score(role));
            ret.Questionid = QuestionId(role);
            session.Send(ret);
        }

        static GCAASynch Score(Role role)
        {
            return new GCAASynch { Sumnum = role.ExamAnswered + 1, Correctnum = role.ExamRight, Money = role.ExamGold,
                Guid = role.Guid, Questionid = QuestionId(role), Remove = role.ExamRemoved, Findout = role.ExamFoundOut };
        }

        // The question the role is asked now (the rows in the order of their ids), null when none is left.
        static ExamQuestion Question(Role role)
        {
            List<int> ids = new List<int>(ExamQuestion.m_dicValues.Keys);
            ids.Sort();
            return role.ExamAnswered < ids.Count ? ExamQuestion.m_dicValues[ids[role.ExamAnswered]] : null;
        }

        static int QuestionId(Role role)
        {
            ExamQuestion question = Question(role);
            return question == null ? NoQuestion : question.id;
        }
    }
}
