// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the wild bosses. CGGetWildBossPos is answered with the scenes of the WildBoss rows whose
// sceneLevel the role has reached (none below it); the client walks there to the row's pos1.
// CGWorldBossInfo is answered with the bosses told to all (isBroadcast), each alive and not yet
// hit by anyone (no killer, no damage).
using selnero.message;

namespace GameServer
{
    public class WildBosses : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            if (request is CGWorldBossInfo)
            {
                GCWorldBossInfo info = new GCWorldBossInfo();
                foreach (WildBoss boss in WildBoss.m_dicValues.Values)
                    if (boss.isBroadcast == 1)
                        info.AddBoss(new Msg_BossInfo { BossId = boss.id, BossType = boss.id - 1, IsLive = 1, Name = "", Damage = 0 });
                session.Send(info);
                return true;
            }
            if (!(request is CGGetWildBossPos))
                return false;
            GCGetWildBossPosRet ret = new GCGetWildBossPosRet();
            ret.RetCode = 0;
            foreach (WildBoss boss in WildBoss.m_dicValues.Values)
                if (session.Role.Level >= boss.sceneLevel)
                    ret.AddRewardCountList(boss.sceneId);
            session.Send(ret);
            return true;
        }
    }
}
