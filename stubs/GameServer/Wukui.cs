// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the hero tournament's sign-up. While the tournament's Activity row (CommonActivityType.CAT_BOSS)
// is open it takes sign-ups (IActivityStatusType.STATUS_PREPARE_START, the seconds left of the
// window); CGGetWuKuiInfo and CGWuKuiRegister answer with the roles signed up, by combat power,
// each in its level's group; a sign-up is refused outside the window or below the activity's level.
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public class Wukui : Area
    {
        const int PrepareStart = 1, End = 4;
        const int Tournament = 9, TournamentTime = 5;
        readonly List<Role> m_signedUp = new List<Role>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGGetWuKuiInfo m:
                    session.Send(new GCGetWuKuiInfo { Info = Info() });
                    return true;
                case CGWuKuiRegister m:
                    Register(session);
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
            else if (Info().SportStatus != PrepareStart)
                ret.RetCode = NetModuleError.ACTIVITY_NO_START;
            else if (!m_signedUp.Contains(role))
                m_signedUp.Add(role);
            ret.Info = Info();
            session.Send(ret);
        }

        Msg_WuKuiInfo Info()
        {
            Msg_CurActInfo time = ActivityRemind.Info(Config.GetActivity(TournamentTime), System.DateTime.Now);
            Msg_WuKuiInfo info = new Msg_WuKuiInfo();
            info.SportStatus = time.IsOpen == 1 ? PrepareStart : End;
            info.RemainTime = time.LastTime;
            List<Role> roles = new List<Role>(m_signedUp);
            roles.Sort((a, b) => Server.BaseInfo(b).CombatPower.CompareTo(Server.BaseInfo(a).CombatPower));
            foreach (Role role in roles)
                info.AddInfos(new Msg_ChallengerInfo
                {
                    PlayerId = role.PlayerId,
                    CarrerId = role.CareerId,
                    SexId = role.SexId,
                    Combatpower = Server.BaseInfo(role).CombatPower,
                    Name = role.Name,
                    Group = role.Level / 10
                });
            return info;
        }
    }
}
