// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the wild bosses. CGGetWildBossPos is answered with the scenes of the WildBoss rows whose
// sceneLevel the role has reached (none below it); the client walks there to the row's pos1.
// CGWorldBossInfo is answered with the bosses told to all (isBroadcast), each alive unless it lies
// killed (Battle), with its last killer and the hp that one took from it (none before). Each hit on
// a WildBoss row's monster tells each role that hit it the roles ranked by the hp they took
// (GCWBDamageList). When it dies (Battle), each role that
// hit it is told the result (GCWildBossResultRet): the killer, the roles ranked by the hp they took,
// and its own rank's reward (the boss's DropWorldBoss row, resultUIPerson: ranks 1-10 the first item,
// the rest the second), which goes into its bag, or comes by mail when the bag cannot hold it.
// The world boss: the NPC of function worldBoss (CGEnterBossScene type 1) takes a role of its
// WorldBoss row's level into the scene the worldboss constant names, where the row's monster is
// called up when none is there; each role there is told, once a second, the roles ranked by the hp
// they took from it (GCDamageList, an empty list once it left); killed, each role that hit it is
// told the result (GCWorldBossResultRet) and gets its rank's reward as a wild boss's. A role the boss
// strikes down is told so (GCBeKillByWorldBoss, with the relives it used) and revives
// (CGAskReliveInBossScene): free at the scene's relive point once the relive_worldboss constant's
// wait is over, or where it fell for that constant's gold (GCResurgenceRet).
// The gang boss is fought as the world boss (its WorldBoss row of type 2, in the scene the worldboss
// constant3 names), by the NPC of function gangBoss (type 2), while its Activity row is open and by a
// role in a gang; its lists and result rank the gangs too (by the hp their members took), and each
// role also gets its gang's rank's reward (gang_dropId: ranks 1-3, the last for the rest). Not
// killed when that row closes, it leaves the scene and each role that hit it is told it was not beaten
// (GCWorldBossResultRet's Result 0, with the hp the role took), without a reward.
using System;
using System.Collections.Generic;
using System.Linq;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // In the world boss's scene: the damage list shown, the relives used, when it fell (ms since 1970; 0 alive).
        public bool BossListShown;
        public int BossFreeRelives, BossPaidRelives;
        public long BossDeathAt;
    }

    public class WildBosses : Area
    {
        const int WorldBossType = 1, GangBossType = 2, GangBossActivity = 9;
        const int LevelTooLow = 300701, RedTip = 7, NotEnoughGold = 301651, NotStarted = NetModuleError.ACTIVITY_NO_START, NoGang = NetModuleError.GANG_ERROR_NO_GANG;
        // The world and gang bosses' objects in their scenes (Battle) by type, 0 before one is called up.
        readonly int[] m_bosses = new int[3];
        // The wild bosses' last kills by WildBoss id: the killer's name and the hp it took.
        readonly Dictionary<int, KeyValuePair<string, int>> m_lastKills = new Dictionary<int, KeyValuePair<string, int>>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGEnterBossScene m:
                    WorldBoss world = BossRow(m.Type);
                    if (world == null)
                        return false;
                    int refusal = role.Level < world.sceneLevel ? LevelTooLow : 0;
                    if (m.Type == GangBossType)
                        refusal = ActivityRemind.Info(Config.GetActivity(GangBossActivity), DateTime.Now).IsOpen == 0 ? NotStarted : role.Guild == null ? NoGang : refusal;
                    if (refusal != 0)
                    {
                        session.Send(new GCNoticeMsg { Type = RedTip, Content = refusal.ToString() });
                        return true;
                    }
                    role.BossFreeRelives = role.BossPaidRelives = 0;
                    SceneBase scene = Config.GetSceneBase(world.sceneId);
                    int[] at = DConfig.GetIntArray3(scene.resPoint);
                    Server.Area<Scene>().MoveTo(session, scene, 1, at[0], at[1], at[2]);
                    return true;
                case CGAskReliveInBossScene m:
                    Relive(session, m.Type);
                    return true;
            }
            if (request is CGWorldBossInfo)
            {
                GCWorldBossInfo info = new GCWorldBossInfo();
                foreach (WildBoss boss in WildBoss.m_dicValues.Values)
                    if (boss.isBroadcast == 1)
                    {
                        KeyValuePair<string, int> kill = m_lastKills.GetValueOrDefault(boss.id, new KeyValuePair<string, int>(string.Empty, 0));
                        info.AddBoss(new Msg_BossInfo { BossId = boss.id, BossType = boss.id - 1, IsLive = Server.Area<Battle>().Down(boss.monsterId) ? 0 : 1, Name = kill.Key, Damage = kill.Value });
                    }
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
            WorldBoss world = new[] { BossRow(WorldBossType), BossRow(GangBossType) }.FirstOrDefault(row => row != null && row.monsterId == monsterId);
            if (world != null)
            {
                WorldKilled(killer, world, hits);
                return;
            }
            WildBoss boss = WildBoss.m_dicValues.Values.FirstOrDefault(row => row.monsterId == monsterId);
            if (boss == null)
                return;
            m_lastKills[boss.id] = new KeyValuePair<string, int>(killer.Role.Name, hits.GetValueOrDefault(killer));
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
                if (drop != null)
                    Prize(ranks[i].Key, drop.resultUIPerson[i < 10 ? 0 : 1], monsterId);
            }
        }

        // A wild boss hit: each role that hit it is told the roles ranked by the hp they took, and its own (GCWBDamageList).
        public void Hit(int monsterId, Dictionary<Session, int> hits)
        {
            if (!WildBoss.m_dicValues.Values.Any(row => row.monsterId == monsterId))
                return;
            List<KeyValuePair<Session, int>> ranks = Ranks(hits);
            foreach (KeyValuePair<Session, int> hit in ranks)
            {
                GCWBDamageList list = new GCWBDamageList();
                for (int i = 0; i < ranks.Count; i++)
                    list.AddDamgelist(new Msg_DamageInfo { Name = ranks[i].Key.Role.Name, Rank = i + 1, Damage = ranks[i].Value });
                list.MyInfo = hit.Value;
                hit.Key.Send(list);
            }
        }

        // The item into the bag, or by mail when the bag cannot hold it.
        void Prize(Session session, int item, int monsterId)
        {
            if (!Server.Area<Bag>().GiveItem(session, item, 1))
                Server.Area<Mail>().SendSystemMail(session.Role, Config.GetMonsterBase(monsterId).monsterName,
                    Config.GetDictionary(Mail.BagFull)._CN, new[] { item }, new[] { 1 });
        }

        // The WorldBoss row of a type (1 the world boss, 2 the gang boss) in the scene the worldboss constant names for it.
        static WorldBoss BossRow(int type)
        {
            Constant scene = Config.GetConstant("worldboss");
            return WorldBoss.m_dicValues.Values.FirstOrDefault(row => row.type == type && scene != null
                && row.sceneId == (type == WorldBossType ? scene.constant2 : type == GangBossType ? (int)scene.constant3 : -1));
        }

        // The boss of the scene a role is in, or null.
        static WorldBoss BossIn(int sceneId)
        {
            return new[] { BossRow(WorldBossType), BossRow(GangBossType) }.FirstOrDefault(row => row != null && row.sceneId == sceneId);
        }

        // In a boss's scene the boss is called up when none is there.
        public override void EnterScene(Session session)
        {
            WorldBoss world = BossIn(session.Role.SceneId);
            if (world != null && (m_bosses[world.type] == 0 || !Server.Area<Battle>().Alive(m_bosses[world.type])))
                m_bosses[world.type] = Server.Area<Battle>().CallUp(Config.GetMonsterBase(world.monsterId), world.sceneId);
        }

        // Once a second: the gang boss's fight ends when its Activity row closes.
        public override void Tick()
        {
            if (m_bosses[GangBossType] != 0 && ActivityRemind.Info(Config.GetActivity(GangBossActivity), DateTime.Now).IsOpen == 0)
            {
                Dictionary<Session, int> fought = Server.Area<Battle>().Hits(m_bosses[GangBossType]) ?? new Dictionary<Session, int>();
                Server.Area<Battle>().Dismiss(m_bosses[GangBossType]);
                WorldKilled(null, BossRow(GangBossType), fought);
            }
        }

        // Once a second: the damage list to a role in a boss's scene (an empty one once it left); a
        // role struck down there is told so.
        public override void Tick(Session session)
        {
            Role role = session.Role;
            WorldBoss world = BossIn(role.SceneId);
            if (world == null)
                role.BossDeathAt = 0;
            else if (role.Hp == 0 && role.BossDeathAt == 0)
                TellDeath(session, world);
            Dictionary<Session, int> hits = (world != null && m_bosses[world.type] != 0 ? Server.Area<Battle>().Hits(m_bosses[world.type]) : null) ?? new Dictionary<Session, int>();
            List<KeyValuePair<Session, int>> ranks = Ranks(hits);
            if (ranks.Count == 0 && !role.BossListShown)
                return;
            GCDamageList list = new GCDamageList();
            list.Type = world != null ? world.type : WorldBossType;
            for (int i = 0; i < ranks.Count; i++)
                list.AddDamageList(new Msg_DamageInfo { Name = ranks[i].Key.Role.Name, Rank = i + 1, Damage = ranks[i].Value });
            list.MyInfo = hits.GetValueOrDefault(session);
            List<KeyValuePair<Gang.Guild, int>> gangs = GangRanks(ranks);
            for (int i = 0; list.Type == GangBossType && i < gangs.Count; i++)
            {
                list.AddGangDamageList(new Msg_DamageInfo { Name = gangs[i].Key.Name, Rank = i + 1, Damage = gangs[i].Value });
                if (gangs[i].Key == role.Guild)
                    list.MyGangInfo = gangs[i].Value;
            }
            role.BossListShown = ranks.Count > 0;
            session.Send(list);
        }

        static List<KeyValuePair<Session, int>> Ranks(Dictionary<Session, int> hits)
        {
            return hits.Where(hit => hit.Key.Role != null).OrderByDescending(hit => hit.Value).ToList();
        }

        // The gangs by the hp their members took.
        static List<KeyValuePair<Gang.Guild, int>> GangRanks(List<KeyValuePair<Session, int>> ranks)
        {
            return ranks.Where(hit => hit.Key.Role.Guild != null).GroupBy(hit => hit.Key.Role.Guild)
                .Select(gang => new KeyValuePair<Gang.Guild, int>(gang.Key, gang.Sum(hit => hit.Value))).OrderByDescending(gang => gang.Value).ToList();
        }

        // The result to each role that hit the boss; a null killer: it was not beaten.
        void WorldKilled(Session killer, WorldBoss world, Dictionary<Session, int> hits)
        {
            m_bosses[world.type] = 0;
            DropWorldBoss drop = Config.GetDropWorldBoss(world.id);
            List<KeyValuePair<Session, int>> ranks = Ranks(hits);
            List<KeyValuePair<Gang.Guild, int>> gangs = world.type == GangBossType ? GangRanks(ranks) : new List<KeyValuePair<Gang.Guild, int>>();
            for (int i = 0; i < ranks.Count; i++)
            {
                GCWorldBossResultRet result = new GCWorldBossResultRet();
                result.Type = world.type;
                result.Result = killer != null ? 1 : 0;
                if (killer != null)
                {
                    result.KillerName = killer.Role.Name;
                    result.KillerSex = killer.Role.SexId;
                    result.KillerCareer = killer.Role.CareerId;
                    result.KillerLv = killer.Role.Level;
                }
                result.Damage = ranks[i].Value;
                result.Rank = i + 1;
                result.BossId = world.id;
                for (int j = 0; j < ranks.Count; j++)
                {
                    Role role = ranks[j].Key.Role;
                    result.AddPlayerList(new Msg_PerosnResultInfo { Name = role.Name, Rank = j + 1, Atk = role.Level, Damage = ranks[j].Value, GangName = role.Guild != null ? role.Guild.Name : string.Empty });
                }
                for (int j = 0; j < gangs.Count; j++)
                    result.AddGangList(new Msg_GangResultInfo { Name = gangs[j].Key.Name, Rank = j + 1, Atk = gangs[j].Key.Level, Damage = gangs[j].Value });
                ranks[i].Key.Role.BossListShown = false;
                ranks[i].Key.Send(result);
                if (drop == null || killer == null)
                    continue;
                Prize(ranks[i].Key, drop.resultUIPerson[i < 10 ? 0 : 1], world.monsterId);
                int gang = gangs.FindIndex(rank => rank.Key == ranks[i].Key.Role.Guild);
                if (world.type == GangBossType)
                    Prize(ranks[i].Key, drop.gang_dropId[gang < 0 ? 3 : Math.Min(gang, 3)], world.monsterId);
            }
        }

        void TellDeath(Session session, WorldBoss world)
        {
            Role role = session.Role;
            role.BossDeathAt = Now();
            session.Send(new GCBeKillByWorldBoss { BossId = world.id, FreeTime = role.BossFreeRelives, CostTime = role.BossPaidRelives });
        }

        // The relive_worldboss constant7: the free waits (s) by the free relives used, then the gold by the paid ones (the last for the rest).
        static int Relives(int used, int first)
        {
            return Config.GetConstant("relive_worldboss").constant7[first + Math.Min(used, 3)];
        }

        void Relive(Session session, int type)
        {
            Role role = session.Role;
            WorldBoss world = BossIn(role.SceneId);
            if (world == null || role.Hp > 0)
                return;
            GCAskReliveInBossSceneRet ret = new GCAskReliveInBossSceneRet();
            if (type == 1)
            {
                if (!Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, Relives(role.BossPaidRelives, 4)))
                    ret.RetCode = NotEnoughGold;
                else
                    role.BossPaidRelives++;
            }
            else if (Now() < role.BossDeathAt + (Relives(role.BossFreeRelives, 0) - 1) * 1000L)
                return;
            else
            {
                role.BossFreeRelives++;
                int[] at = DConfig.GetIntArray3(Config.GetSceneBase(world.sceneId).resPoint);
                role.PosX = at[0];
                role.PosY = at[1];
                role.PosZ = at[2];
            }
            session.Send(ret);
            if (ret.RetCode != 0)
                return;
            role.BossDeathAt = 0;
            role.Hp = role.MaxHp;
            role.Mp = role.MaxMp;
            GCResurgenceRet back = new GCResurgenceRet();
            back.PlayerId = role.PlayerId;
            back.PosX = role.PosX;
            back.PosY = role.PosY;
            back.PosZ = role.PosZ;
            back.CurHp = role.Hp;
            back.CurMp = role.Mp;
            foreach (Session s in Server.InGame)
                if (s.Role.SceneId == role.SceneId)
                    s.Send(back);
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
