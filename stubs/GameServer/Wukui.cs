// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the hero tournament. Its Activity row (CommonActivityType.CAT_BOSS) takes sign-ups from bcTime's
// minutes before its actTime (IActivityStatusType.STATUS_PREPARE_START, the seconds left of the
// window), refused outside it or below the activity's level; CGGetWuKuiInfo and CGWuKuiRegister
// answer with the roles signed up, by combat power, each in its level's group. From actTime the
// roles of a group meet in rounds (STATUS_DOING) of WukuiPKManage's times: the match, the ready
// scene, the ready fight and the fight; a round pairs the strongest left with the weakest, the odd
// one out goes on (GCWukuiNotice WukuiMatchEmpty), and the stronger by combat power wins (the
// sign-up state decides). A role is told its opponent and itself, the seats the round is for, and in
// the fight the result. In the ready fight a role with an opponent enters the fight's scene, the
// Arena row's (CGCreateWuKuiFinalScene: GCCreateWuKuiFinalScene with the seconds to the fight), a
// copy run of its CopyScene row, so that leaving (CGCopyExit) brings it back; as the fight begins
// it is told the result (GCFinishCopyScene). Once each group has its
// champion (or at endTime) the tournament is over (STATUS_END): CGWuKuiFinalInit answers each
// group's first three, and the sign-ups are cleared.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public class Wukui : Area
    {
        const int Invalid = 0, PrepareStart = 1, Doing = 2, End = 4;
        const int Tournament = 9, TournamentTime = 5, Ring = ArenaId.WukuiFinal, RingCopy = 303;
        const int MatchTime = WukuiPKManage.TIME_MATCH, ReadySceneTime = WukuiPKManage.TIME_READY_SCENE,
            ReadyPkTime = WukuiPKManage.TIME_READY_PK, RoundTime = MatchTime + ReadySceneTime + ReadyPkTime + WukuiPKManage.TIME_PK;
        readonly List<Role> m_signedUp = new List<Role>();
        readonly List<Msg_ChallengerInfo> m_lastWinners = new List<Msg_ChallengerInfo>();
        int m_term;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGGetWuKuiInfo m:
                    session.Send(new GCGetWuKuiInfo { Info = Info(session) });
                    return true;
                case CGWuKuiRegister m:
                    Register(session);
                    return true;
                case CGCreateWuKuiFinalScene m:
                    EnterRing(session);
                    return true;
                case CGWuKuiFinalInit m:
                    GCWuKuiFinalInit ret = new GCWuKuiFinalInit { Info = Info(session), Term = m_term };
                    foreach (Msg_ChallengerInfo winner in m_lastWinners)
                        ret.AddLastWinners(winner);
                    session.Send(ret);
                    return true;
            }
            return false;
        }

        void Register(Session session)
        {
            Role role = session.Role;
            GCWuKuiRegisterRet ret = new GCWuKuiRegisterRet();
            if (role.Level < Config.GetCommonActivityReference(Tournament).openLevel)
                ret.RetCode = NetModuleError.PLAYER_LEVEL_ERROR;
            else if (Info(session).SportStatus != PrepareStart)
                ret.RetCode = NetModuleError.ACTIVITY_NO_START;
            else if (!m_signedUp.Contains(role))
                m_signedUp.Add(role);
            ret.Info = Info(session);
            session.Send(ret);
        }

        // In the ready fight a role with an opponent goes to the Arena row's scene, on its side.
        void EnterRing(Session session)
        {
            Role role = session.Role;
            Msg_WuKuiInfo info = Info(session);
            global::Arena ring = Config.GetArena(Ring);
            GCCreateWuKuiFinalScene ret = new GCCreateWuKuiFinalScene();
            if (info.CurRoundType != (int)WuKuiRoundType.READY_PK || info.infosCount < 2 || role.Copy != null)
                ret.RetCode = NetModuleError.ACTIVITY_NO_START;
            ret.Cd = info.RemainTime;
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            int[] at = info.GetInfos(info.infosCount - 1).Rank <= info.TargetSeatNum ? ring.birthPostion1 : ring.birthPostion2;
            Server.Area<Copy>().EnterRun(session, Config.GetCopyScene(RingCopy), at).Shown = true;
        }

        // As the fight begins, the role in the ring is told its result.
        public override void Tick(Session session)
        {
            CopyRun run = session.Role.Copy;
            if (run == null || run.Over || run.Row.id != RingCopy)
                return;
            Msg_WuKuiInfo info = Info(session);
            if (info.CurRoundType == (int)WuKuiRoundType.READY_PK)
                return;
            run.Over = true;
            GCFinishCopyScene finish = new GCFinishCopyScene();
            finish.Grade = info.infosCount > 0 && info.GetInfos(info.infosCount - 1).IsFinished == 0 ? 1 : 0;
            finish.CopyType = pkCopyType.TYPE_WUKUI_PK;
            finish.TimeSpend = 1;
            session.Send(finish);
        }

        Msg_WuKuiInfo Info(Session session)
        {
            global::Activity act = Config.GetActivity(TournamentTime);
            DateTime now = DateTime.Now;
            TimeSpan start, end;
            TimeSpan.TryParse(act.actTime, out start);
            TimeSpan.TryParse(act.endTime, out end);
            int before = 0;
            int.TryParse((act.bcTime ?? "").Split(',')[0], out before);
            Msg_WuKuiInfo info = new Msg_WuKuiInfo();
            int elapsed = (int)(now.TimeOfDay - start).TotalSeconds;
            if (now.TimeOfDay < start - TimeSpan.FromMinutes(before))
                info.SportStatus = Invalid;
            else if (elapsed < 0)
            {
                info.SportStatus = PrepareStart;
                info.RemainTime = -elapsed;
                foreach (Role role in ByPower(m_signedUp))
                    info.AddInfos(Challenger(role));
            }
            else
                Round(session, info, elapsed, now.TimeOfDay > end);
            return info;
        }

        // The round the tournament is in for the role's group, or its end.
        void Round(Session session, Msg_WuKuiInfo info, int elapsed, bool late)
        {
            Role self = session.Role;
            int round = elapsed / RoundTime, at = elapsed % RoundTime;
            List<Role> left = Group(self.Level / 10);
            for (int i = 0; i < round && left.Count > 1; i++)
                left = Winners(left);
            if (late || AllDone(round))
            {
                Finish();
                info.SportStatus = End;
                return;
            }
            info.SportStatus = Doing;
            info.TargetSeatNum = (left.Count + 1) / 2;
            WuKuiRoundType type = at < MatchTime ? WuKuiRoundType.MATCH : at < MatchTime + ReadySceneTime ? WuKuiRoundType.READY_SCENE
                : at < MatchTime + ReadySceneTime + ReadyPkTime ? WuKuiRoundType.READY_PK : WuKuiRoundType.PK;
            info.CurRoundType = (int)type;
            int ends = type == WuKuiRoundType.MATCH ? MatchTime : type == WuKuiRoundType.READY_SCENE ? MatchTime + ReadySceneTime
                : type == WuKuiRoundType.READY_PK ? MatchTime + ReadySceneTime + ReadyPkTime : RoundTime;
            info.RemainTime = ends - at;
            if (!m_signedUp.Contains(self))
                return;
            int index = left.IndexOf(self);
            Role opponent = index < 0 ? null : left[left.Count - 1 - index];
            // (in the ring already, the ready fight has no opponent left to meet: the client asks again there)
            if (opponent != null && opponent != self && !(type == WuKuiRoundType.READY_PK && self.Copy?.Row.id == RingCopy))
                info.AddInfos(Challenger(opponent));
            Msg_ChallengerInfo mine = Challenger(self);
            mine.IsFinished = index < 0 || type == WuKuiRoundType.PK && left.Count - 1 - index < index ? 1 : 0;
            mine.Rank = index + 1;
            info.AddInfos(mine);
            if (opponent == self && type != WuKuiRoundType.PK)
                session.Send(new GCWukuiNotice { Id = (int)NoticeType.WukuiMatchEmpty });
        }

        // Whether every group has its champion by this round.
        bool AllDone(int round)
        {
            foreach (int group in Groups())
            {
                List<Role> left = Group(group);
                for (int i = 0; i < round && left.Count > 1; i++)
                    left = Winners(left);
                if (left.Count > 1)
                    return false;
            }
            return true;
        }

        // The tournament is over: each group's first three (the champion, the last beaten by it,
        // the one beaten by the runner-up) are kept, and the sign-ups cleared.
        void Finish()
        {
            if (m_signedUp.Count == 0)
                return;
            m_lastWinners.Clear();
            m_term++;
            List<int> groups = Groups();
            groups.Sort((a, b) => b.CompareTo(a));
            foreach (int group in groups)
            {
                List<Role> left = Group(group), beaten = new List<Role>();
                while (left.Count > 1)
                {
                    List<Role> winners = Winners(left);
                    beaten.InsertRange(0, left.FindAll(role => !winners.Contains(role)));
                    left = winners;
                }
                beaten.InsertRange(0, left);
                for (int rank = 1; rank <= 3 && rank <= beaten.Count; rank++)
                {
                    Msg_ChallengerInfo winner = Challenger(beaten[rank - 1]);
                    winner.Rank = rank;
                    m_lastWinners.Add(winner);
                }
            }
            m_signedUp.Clear();
        }

        List<int> Groups()
        {
            List<int> groups = new List<int>();
            foreach (Role role in m_signedUp)
                if (!groups.Contains(role.Level / 10))
                    groups.Add(role.Level / 10);
            return groups;
        }

        List<Role> Group(int group)
        {
            return ByPower(m_signedUp.FindAll(role => role.Level / 10 == group));
        }

        // A round's winners: the strongest left against the weakest, the stronger goes on, as does
        // the odd one out.
        static List<Role> Winners(List<Role> left)
        {
            return left.GetRange(0, (left.Count + 1) / 2);
        }

        List<Role> ByPower(List<Role> roles)
        {
            List<Role> sorted = new List<Role>(roles);
            sorted.Sort((a, b) => Server.BaseInfo(b).CombatPower.CompareTo(Server.BaseInfo(a).CombatPower));
            return sorted;
        }

        Msg_ChallengerInfo Challenger(Role role)
        {
            return new Msg_ChallengerInfo
            {
                PlayerId = role.PlayerId,
                CarrerId = role.CareerId,
                SexId = role.SexId,
                Combatpower = Server.BaseInfo(role).CombatPower,
                Name = role.Name,
                Attrs = "",
                Group = role.Level / 10
            };
        }
    }
}
