// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the wild bosses. CGGetWildBossPos is answered with the scenes of the WildBoss rows whose
// sceneLevel the role has reached (none below it); the client walks there to the row's pos1.
// CGWorldBossInfo is answered with the bosses told to all (isBroadcast), each alive and not yet
// hit by anyone (no killer, no damage). When a WildBoss row's monster dies (Battle), each role that
// hit it is told the result (GCWildBossResultRet): the killer, the roles ranked by the hp they took,
// and its own rank's reward (the boss's DropWorldBoss row, resultUIPerson: ranks 1-10 the first item,
// the rest the second), which goes into its bag, or comes by mail when the bag cannot hold it.
using System.Collections.Generic;
using System.Linq;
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

        public void Killed(Session killer, int monsterId, Dictionary<Session, int> hits)
        {
            WildBoss boss = WildBoss.m_dicValues.Values.FirstOrDefault(row => row.monsterId == monsterId);
            if (boss == null)
                return;
            DropWorldBoss drop = Config.GetDropWorldBoss(boss.id);
            List<KeyValuePair<Session, int>> ranks = hits.Where(hit => hit.Key.Role != null).OrderByDescending(hit => hit.Value).ToList();
            for (int i = 0; i < ranks.Count; i++)
            {
                GCWildBossResultRet result = new GCWildBossResultRet();
                result.Result = 1;
                result.KillerName = killer.Role.Name;
                result.Damage = ranks[i].Value;
                result.Rank = i + 1;
                result.BossId = boss.id;
                for (int j = 0; j < ranks.Count; j++)
                    result.AddPlayerList(new Msg_DamageInfo { Name = ranks[j].Key.Role.Name, Rank = j + 1, Damage = ranks[j].Value });
                ranks[i].Key.Send(result);
                int prize = drop == null ? 0 : drop.resultUIPerson[i < 10 ? 0 : 1];
                if (drop != null && !Server.Area<Bag>().GiveItem(ranks[i].Key, prize, 1))
                    Server.Area<Mail>().SendSystemMail(ranks[i].Key.Role, Config.GetMonsterBase(monsterId).monsterName,
                        Config.GetDictionary(Mail.BagFull)._CN, new[] { prize }, new[] { 1 });
            }
        }
    }
}
