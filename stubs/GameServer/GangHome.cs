// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's home scene. A member enters it from GangHomePanel (CGGangCopyEnter, the manor): the
// role is carried to the home's scene (the CopyScene row of the scene GameUtility.IsGangHomeScene
// names) as into a copy, so that the client's leaving (CGCopyExit) brings it back where it came from;
// each gang's home is its own place (Role.Place: its players, monsters and tablet). The state of the gang's
// activities (CGGangCopyStatus) and the role's past gangs (CGGangOutInfo) are answered here too.
// The gang tree (Constant gang_tree: the items that train it, its points, the prayers): a member
// raises its own points (to the most) with an item, a prayer, or the bubbles that pouring brings;
// the gang's sum rises with them, and a member at the most gets the tree's award; the sum's tier
// (Constant gang_tree_fruit) gives a fruit (UnionBase treeappleID).
// Meditation (Constant gang_dazuo_N: its exp a round, its ingot cost, its minutes, a round's
// seconds): a member who chose one meditates in the home's circle (gang_dazuo_pos) round after round
// (the gather of type DAZUO_LOGIC: check, begin, sync) for its exp until its time is up.
// The truck (Constant gang_truck: its way's start and end in the home, its seconds, the funds it
// brings): the master or a sub-master sends it out once a day; the members see it on their maps as
// it goes, and at its end the gang has its funds.
// The day's welfare (GangHomePanel's welfare button): once a day the items of the gang level's
// UnionBase row (welfareID, welfareCount).
// The grass (its SceneNpcInfo row in the home, an NpcBase of the client's CollectGlass type): in
// CommonActivityReference 35's hours a member gathers it in the own home (the gather of type
// GLASS_LOGIC: begin, and after the client's bar the sync) for the item its para2 names.
// The beast (Constant gang_beast_conf: its place in the home, the feeds a day, the three beasts the
// master chooses from): once chosen it stands in the home (its BeastBase row's NPC); a member feeds
// it the grasses its row names (gang_beast_glassN: the exp each gives) until its exp reaches the next
// level's row; the master clears its devil.
// The defence (its NPC in the home): the master or a sub-master opens it once a day, for CopyScene
// 141's limitTime (the client's count of it); its waves (a monster each, MonsterBase rows where the
// row puts them) come one after another as each is killed: the last killed in time wins it, the time
// over loses it, told to the members in the home (GCGangCopyNotice), whose clients show the result.
// While it runs the stone tablet it guards (NpcBase 11043017, at the point the HUD's defence button
// walks to) stands in the home as a robot of the client's gangDefenceNpc type, whose head shows its
// hp (GCAskRobotDetailRet); no code has the waves strike it.
// The gang-scene activity's tasks (Constant gang_activity_mission: the first and last mission of each
// task type in constant7, the honour a task gives in constant3): in the activity's time an outsider in
// a gang's home asks the activity's NPC for one (CGGangActivityTask) and is offered the type's first
// mission, unless it holds one of them; the task's monster, its ward, stands in the home while the task
// is asked for or held there; handed in (Missions), the task gives the role's gang its honour, which the ranks show.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int GangTreePoint, GangTreePray;             // the tree points given, and prayers made
        public long GangTreePrayAt;                          // ms since 1970 of the last prayer
        public bool GangTreePour, GangTreeFruit;             // pouring; the fruit taken
        public long GangTreeBubbleAt;                        // ms since 1970 of the last bubble
        public Dictionary<int, int> GangTreeBubbles = new Dictionary<int, int>();   // index: type
        public DateTime GangWelfareDay;                      // the day the role took the day's welfare
        public int GangBeastFeeds;                           // the beast fed on GangBeastFeedDay
        public DateTime GangBeastFeedDay;
        public Constant Dazuo;                               // the meditation chosen (gang_dazuo_N), or null
        public long DazuoUntil, DazuoRoundAt;                // ms since 1970: its end; the round's start, 0 out of it
        public long DazuoExp;                                // the exp it gave
        public long GrassAt;                                 // ms since 1970 the grass's gathering began, 0 out of it

        public long HomeOwner;                               // the gang whose home the role went to last

        /// <summary>The owner of the role's scene (GCEnterSceneRet.ExtParam): in a gang's home, that gang.</summary>
        public long SceneOwner
        {
            get { return GameUtility.IsGangHomeScene(SceneId) ? HomeOwner : 0; }
        }

        /// <summary>Where the role is (Battle's monsters, Scene's players): its scene, each gang's home and qualifier
        /// scene its own, and a copy that places its own (GameServer.Copy.Own) apart from its scene's monsters.</summary>
        public long Place
        {
            get { return GangHome.Place(SceneId, SceneOwner != 0 ? SceneOwner : GangFight.InQualifier(this) ? Guild.Id : GameServer.Copy.Own(this)); }
        }
    }

    public class GangHome : Area
    {
        // GangModel.GangSceneType.manor: the gang's home.
        const int Manor = 1;
        // The codes NetModuleError names (po_errror_code), and the Dictionary texts of the tree's
        // refusals, as the tree panel words them.
        const int NotMember = NetModuleError.GANG_ERROR_NO_GANG, Received = 500044, NothingYet = 500045, TreeFull = 500076, NoTreeItem = 500077,
            Praying = 500079, NoPrays = 500080;
        // GangModel.wefaretype.wefare_day.
        const int WelfareDay = 3;
        const int IngotsShort = 7505, NoRight = 500037, TruckOut = 500081, DefenceDone = 500102, DefenceCopy = 141;
        const int DazuoGather = (int)GameDefines.GatherType.DAZUO_LOGIC;
        // The grass's gathering, its hours and the client's bar (ms).
        const int GrassGather = (int)GameDefines.GatherType.GLASS_LOGIC, GrassActivity = 35, GrassBar = 2000;
        static readonly int[] DefenceWaves = { 43000001, 43000002 };
        const int Tablet = 11043017, TabletHp = 5000;
        // The prayer's wait (s), as GangTreePanel counts it; the bubbles a tree shows at once.
        const int PrayWait = 60, Bubbles = 10;
        const int TaskTaken = 7715;
        readonly Dictionary<long, int> m_honour = new Dictionary<long, int>();     // a gang's honour, by its id
        readonly Dictionary<long, int> m_wards = new Dictionary<long, int>();      // the task monster standing in a place

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGGangCopyEnter m when m.ActivityType == Manor:
                    Enter(session);
                    return true;
                case CGGangCopyStatus m:
                    // No gang activity is running: the reminder shows none.
                    session.Send(new GCGangCopyNotice { NoticeType = Enum_GangCopyNoticeType.Enum_GangCopyNoticeType_NONE });
                    return true;
                case CGAskGangTree m:
                    GCAskGangTreeRet tree = new GCAskGangTreeRet { RetCode = me.Guild == null ? NotMember : 0, AskType = m.AskType, GangTreePoint = me.GangTreePoint,
                        GangTreePray = me.GangTreePray, GangTreePrayCD = PrayLeft(me) };
                    session.Send(tree);
                    return true;
                case CGAskTrainGangTree m:
                    session.Send(new GCAskTrainGangTreeRet { RetCode = Train(session, m.ItemGuid) });
                    return true;
                case CGAskPrayGangTree m:
                    Pray(session);
                    return true;
                case CGAskStartPourGangTree m:
                    int pour = me.Guild == null ? NotMember : m.Status > 0 && me.GangTreePoint >= Tree(3) ? TreeFull : 0;
                    if (pour == 0)
                        me.GangTreePour = m.Status > 0;
                    session.Send(new GCAskStartPourGangTreeRet { RetCode = pour, Status = m.Status });
                    return true;
                case CGClickGangTreeBubble m:
                    // A bubble gone gives nothing.
                    int bubble = me.Guild != null && me.GangTreeBubbles.Remove(m.TreeBubble.TreeBubbleIndex) ? Tree(6) : 0;
                    session.Send(new GCClickGangTreeBubbleRet { RetCode = 0, GangTreePoint = Give(session, bubble) });
                    return true;
                case CGAskGangTreePointInfo m:
                    session.Send(new GCAskGangTreePointInfoRet { RetCode = me.Guild == null ? NotMember : 0, GangTreePoint = me.Guild != null ? me.Guild.TreePoint : 0,
                        GangTreeFruit = me.GangTreeFruit ? 1 : 0 });
                    return true;
                case CGAskGangTreeFruit m:
                    session.Send(new GCAskGangTreeFruitRet { RetCode = Fruit(session) });
                    return true;
                case CGGangDazuoOpenAsk m:
                    session.Send(new GCGangDazuoOpenAskRet { RetCode = me.Guild == null ? NotMember : 0 });
                    return true;
                case CGGangDazuoOpen m:
                    session.Send(new GCGatherCanGoRet { Gtype = DazuoGather, RetCode = Meditate(session, m.XiangType) });
                    return true;
                case CGGatherCanGo m when m.Gtype == DazuoGather:
                    // 1: no meditation to go on with, which the client passes over.
                    session.Send(new GCGatherCanGoRet { Gtype = DazuoGather, RetCode = Meditating(me) ? 0 : 1 });
                    return true;
                case CGGatherCheck m when m.Gtype == DazuoGather:
                    GCGatherCheckRet check = new GCGatherCheckRet { Gtype = DazuoGather, RetCode = Meditating(me) ? 0 : NotMember };
                    if (Meditating(me))
                    {
                        check.Itemid = 0;
                        check.Time = me.Dazuo.constant7[3] * 1000;
                        check.MaxTime = me.DazuoUntil;
                    }
                    session.Send(check);
                    return true;
                case CGGatherBegin m when m.Gtype == DazuoGather:
                    if (Meditating(me))
                        me.DazuoRoundAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    session.Send(new GCGatherBeginRet { Gtype = DazuoGather, RetCode = Meditating(me) ? 0 : NotMember });
                    return true;
                case CGGatherSync m when m.Gtype == DazuoGather:
                    Round(session);
                    return true;
                case CGGatherInterrpt m when m.Gtype == DazuoGather:
                    // Out of the circle the round is lost; the meditation waits for the role's return.
                    me.DazuoRoundAt = 0;
                    return true;
                case CGGatherBegin m when m.Gtype == GrassGather:
                    me.GrassAt = Grass(me, m.Itemid) != null ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() : 0;
                    session.Send(new GCGatherBeginRet { Gtype = GrassGather, RetCode = me.GrassAt > 0 ? 0 : NotMember });
                    return true;
                case CGGatherSync m when m.Gtype == GrassGather:
                    session.Send(new GCGatherSyncRet { Gtype = GrassGather, RetCode = Gather(session, m.Itemid) });
                    return true;
                case CGGatherInterrpt m when m.Gtype == GrassGather:
                    me.GrassAt = 0;
                    return true;
                case CGGangTruck m:
                    session.Send(new GCRetGangTruck { RetCode = Truck(me) });
                    return true;
                case CGReceiveWefare m when m.ReqType == WelfareDay:
                    session.Send(new GCRetReceiveWefare { ReqType = WelfareDay, RetCode = Welfare(session) });
                    return true;
                case CGWefareRewardInfo m:
                    session.Send(new GCWefareRewardInfoRet { GangGiftCount = -1, CommonGiftCount = -1, GangSalaryFlag = 0,
                        GangWelfareFlag = me.GangWelfareDay == DateTime.Today ? 1 : 0 });
                    return true;
                case CGGangActiveBeast m:
                    ActivateBeast(me, m.BeastId);
                    return true;
                case CGGangAskBeastInfo m:
                    SendBeast(session);
                    return true;
                case CGGangBeastFeed m:
                    Feed(session, (int)m.GrassId, m.GrassNum);
                    return true;
                case CGGangClearDevil m:
                    if (me.Guild != null && Gang.Job(me) == (int)Enum_GangJobType.GANG_JOB_MASTER)
                        me.Guild.BeastDevilTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    SendBeast(session);
                    return true;
                case CGGangDefenceOpen _:
                    OpenDefence(session);
                    return true;
                case CGAskRobotDetail m when m.RobotID == Tablet && me.Guild != null && me.Guild.DefenceUntil > 0:
                    NpcBase npc = Config.GetNpcBase(Tablet);
                    session.Send(new GCAskRobotDetailRet { BaseInfo = new Msg_RobotPlayerInfo { PlayerId = Tablet, CharName = npc.monsterName,
                        Level = npc.lv, MaxHp = TabletHp, CurHp = TabletHp } });
                    return true;
                case CGGangActivityTask m:
                    int[] range = Config.GetConstant("gang_activity_mission").constant7;
                    int type = (int)m.ActivityType, first = type > 0 && range.Length >= type * 2 ? range[type * 2 - 2] : 0;
                    int task = me.Guild == null ? NotMember : !GangFight.InRowTime(Config.GetCommonActivityReference(GangFight.SceneActivity)) || me.SceneOwner == 0
                        || me.SceneOwner == me.Guild.Id || first == 0 ? NetModuleError.ACTIVITY_NO_START
                        : me.Missions != null && me.Missions.Exists(x => x.Id >= first && x.Id <= range[type * 2 - 1]) ? TaskTaken : 0;
                    if (task == 0)
                        Ward(me, first);
                    session.Send(new GCRetGangActivityTask { RetCode = task, MissionId = task == 0 ? first : 0, ActivityType = m.ActivityType });
                    return true;
                case CGGangOutInfo m:
                    session.Send(new GCGangOutInfoRet { OutGangTimes = me.OutGangTimes, LastOutGangTime = me.LastOutGangTime });
                    return true;
            }
            return false;
        }

        void OpenDefence(Session session)
        {
            Gang.Guild guild = session.Role.Guild;
            int ret = guild == null ? NotMember : Gang.Job(session.Role) > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER ? NoRight
                : guild.DefenceDay == DateTime.Today ? DefenceDone : 0;
            if (ret == 0)
            {
                guild.DefenceDay = DateTime.Today;
                guild.DefenceUntil = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + Config.GetCopyScene(DefenceCopy).limitTime * 1000L;
                guild.DefenceWave = 0;
                guild.DefenceMonster = 0;
            }
            session.Send(new GCGangDefenceOpenRet { RetCode = ret, EndTime = guild != null ? guild.DefenceUntil : 0 });
            if (ret == 0)
                foreach (Session s in InHome(guild))
                    s.Send(TabletShown(s.Role));
        }

        // The defence's next wave comes when the last one's monster is killed; the last wave killed
        // in time wins it, its time over loses it (the wave's monster goes).
        void Defend(Gang.Guild guild, long now)
        {
            Battle battle = Server.Area<Battle>();
            bool killed = guild.DefenceMonster == 0 || !battle.Alive(guild.DefenceMonster);
            if (!killed && now < guild.DefenceUntil)
                return;
            bool won = killed && guild.DefenceWave == DefenceWaves.Length;
            int scene = Config.GetCopyScene(DefenceCopy).senceId;
            if (!won && now < guild.DefenceUntil)
            {
                guild.DefenceMonster = battle.CallUp(Config.GetMonsterBase(DefenceWaves[guild.DefenceWave++]), Place(scene, guild.Id));
                return;
            }
            battle.Dismiss(guild.DefenceMonster);
            guild.DefenceUntil = 0;
            foreach (Session s in InHome(guild))
            {
                s.Send(new GCGangCopyNotice { NoticeType = won ? Enum_GangCopyNoticeType.inDefenceWin : Enum_GangCopyNoticeType.inDefenceFail });
                GCDeleteChar gone = new GCDeleteChar();
                gone.AddCharList(new Msg_CharInfo { CharId = Tablet, ObjType = (int)Enum_ObjType.OBT_ROBOT });
                s.Send(gone);
            }
        }

        // The roles in the gang's home.
        List<Session> InHome(Gang.Guild guild)
        {
            return Server.InGame.FindAll(s => s.Role.SceneOwner == guild.Id);
        }

        /// <summary>A place of Role.Place: the scene, in a gang's home with its owner.</summary>
        public static long Place(int sceneId, long owner)
        {
            return owner << 32 | (uint)sceneId;
        }

        // The stone tablet the defence guards, where its NpcBase row places it.
        static GCNewChar TabletShown(Role role)
        {
            NpcBase npc = Config.GetNpcBase(Tablet);
            int[] at = DConfig.GetIntArray3(npc.pos);
            GCNewChar chars = new GCNewChar();
            chars.AddCharList(new Msg_CharInfo { CharId = Tablet, ObjType = (int)Enum_ObjType.OBT_ROBOT, RobotType = (int)robotType.gangDefenceNpc,
                ModelId = Tablet, PosX = at[0], PosY = at[1], PosZ = at[2], Orientation = 180, SceneId = role.SceneServerId, Name = npc.monsterName,
                Lv = npc.lv, MaxHP = TabletHp, HP = TabletHp });
            return chars;
        }

        // A member goes to its gang's home; a role without a gang is refused.
        void Enter(Session session)
        {
            Role me = session.Role;
            int ret = me.Guild == null ? NotMember : 0;
            // The home's type is also the defence's (GCGangCopyEnterRet's handler): its seconds left.
            long left = me.Guild != null ? me.Guild.DefenceUntil - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() : 0;
            session.Send(new GCGangCopyEnterRet { RetCode = ret, ActivityType = Manor, Temp = (int)Math.Max(0, left / 1000) });
            if (ret == 0)
                Go(session, me.Guild.Id);
        }

        /// <summary>The gang's honour from the gang-scene activity's tasks.</summary>
        public int Honour(Gang.Guild guild)
        {
            return m_honour.TryGetValue(guild.Id, out int honour) ? honour : 0;
        }

        /// <summary>A mission handed in: one of the gang-scene activity's tasks gives the role's gang its honour.</summary>
        public void HandedIn(Role role, int missionId)
        {
            if (role.Guild != null && IsTask(missionId))
                m_honour[role.Guild.Id] = Honour(role.Guild) + (int)Config.GetConstant("gang_activity_mission").constant3;
        }

        // Whether the mission is one of the gang-scene activity's tasks.
        static bool IsTask(int missionId)
        {
            int[] range = Config.GetConstant("gang_activity_mission").constant7;
            for (int i = 0; i + 1 < range.Length; i += 2)
                if (missionId >= range[i] && missionId <= range[i + 1])
                    return true;
            return false;
        }

        // A task's monster (its ward) is called up where the role is, unless one stands there.
        void Ward(Role me, int missionId)
        {
            MissionBase mission = Config.GetMissionBase(missionId);
            if (mission.taskType == (int)E_QUEST_TYPE.QUEST_TYPE_MONSTER && !(m_wards.TryGetValue(me.Place, out int ward) && Server.Area<Battle>().Alive(ward)))
                m_wards[me.Place] = Server.Area<Battle>().CallUp(Config.GetMonsterBase(mission.taskTarget), me.Place);
        }

        /// <summary>The role goes to this gang's home (its own, or a rival's in the gang-scene activity).</summary>
        public void Go(Session session, long owner)
        {
            Role me = session.Role;
            CopyScene home = new List<CopyScene>(CopyScene.m_dicValues.Values).Find(c => GameUtility.IsGangHomeScene(c.senceId));
            if (me.SceneOwner == owner)
                return;
            // No kill in it (the defence's waves) ends it. From another gang's home (a rival's, or a
            // gang made there) the way back stays the one it came by: its run is kept.
            bool within = me.SceneId == home.senceId;
            CopyRun last = me.Copy;
            me.HomeOwner = owner;
            Server.Area<Copy>().EnterUntilItsEventEnds(session, home);
            if (within)
                me.Copy = last;
        }

        // A value of Constant gang_truck's list: start x and z 0, 1, end x and z 2, 3 (cm), the
        // seconds 4, the funds 5.
        static int TruckValue(int index)
        {
            Constant row = Config.GetConstant("gang_truck");
            return row != null && row.constant7.Length > index ? row.constant7[index] : 0;
        }

        int Truck(Role me)
        {
            Gang.Guild guild = me.Guild;
            int ret = guild == null ? NotMember : Gang.Job(me) > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER ? NoRight
                : guild.TruckAt > 0 || guild.TruckDay == DateTime.Today ? TruckOut : 0;
            if (ret == 0)
            {
                guild.TruckAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                guild.TruckDay = DateTime.Today;
            }
            return ret;
        }

        // The member is told where the truck is (0); at its end the gang has the funds and the
        // members in the game are told it arrived (2).
        void TruckGoes(Session session, Gang.Guild guild, long now)
        {
            float part = Math.Min(1f, (now - guild.TruckAt) / (TruckValue(4) * 1000f));
            Msg_Truck truck = new Msg_Truck { TruckId = 1, GangId = guild.Id };
            truck.Position = new Msg_Pos { PosX = (int)(TruckValue(0) + (TruckValue(2) - TruckValue(0)) * part), PosY = 0,
                PosZ = (int)(TruckValue(1) + (TruckValue(3) - TruckValue(1)) * part) };
            if (part < 1f)
            {
                session.Send(new GCSyncGangTruckPositionRet { RetCode = 0, Truck = truck });
                return;
            }
            guild.TruckAt = 0;
            guild.Wealth += TruckValue(5);
            guild.TotalWealth += TruckValue(5);
            Server.Area<Gang>().SendWealth(guild);
            foreach (Role member in Gang.Members(guild))
            {
                Session s = Server.SessionOf(member.PlayerId);
                if (s != null)
                    s.Send(new GCSyncGangTruckPositionRet { RetCode = 2, Truck = truck });
            }
        }

        int Welfare(Session session)
        {
            Role me = session.Role;
            UnionBase row = me.Guild != null ? Config.GetUnionBase(me.Guild.Level) : null;
            int ret = row == null ? NotMember : me.GangWelfareDay == DateTime.Today ? Received : 0;
            if (ret != 0)
                return ret;
            me.GangWelfareDay = DateTime.Today;
            for (int i = 0; i < row.welfareID.Length; i++)
                if (row.welfareID[i] > 0)
                    Server.Area<Bag>().GiveItem(session, row.welfareID[i], row.welfareCount[i]);
            return 0;
        }

        static bool Meditating(Role role)
        {
            return role.Dazuo != null && role.Guild != null && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() < role.DazuoUntil;
        }

        // The member starts the meditation of gang_dazuo_N for its ingots (the bound ones first).
        int Meditate(Session session, int type)
        {
            Role me = session.Role;
            Constant row = Config.GetConstant("gang_dazuo_" + type);
            int cost = row != null ? row.constant7[1] : 0;
            int ret = me.Guild == null || row == null ? NotMember
                : Bag.Money(me, ItemDef.VirtualType.BINDINGOT) + Bag.Money(me, ItemDef.VirtualType.INGOT) < cost ? IngotsShort : 0;
            if (ret != 0)
                return ret;
            Bag bag = Server.Area<Bag>();
            int bound = Math.Min(cost, Bag.Money(me, ItemDef.VirtualType.BINDINGOT));
            bag.TakeMoney(session, ItemDef.VirtualType.BINDINGOT, bound);
            bag.TakeMoney(session, ItemDef.VirtualType.INGOT, cost - bound);
            me.Dazuo = row;
            me.DazuoUntil = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + row.constant7[2] * 60000L;
            me.DazuoRoundAt = 0;
            me.DazuoExp = 0;
            return 0;
        }

        // A round sat out to its end gives its exp; the client is told the meditation's sum.
        void Round(Session session)
        {
            Role me = session.Role;
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            bool done = Meditating(me) && me.DazuoRoundAt > 0 && now >= me.DazuoRoundAt + me.Dazuo.constant7[3] * 1000L - 500;
            if (done)
            {
                Server.Area<Battle>().GainExp(session, me.Dazuo.constant7[0]);
                me.DazuoExp += me.Dazuo.constant7[0];
                me.DazuoRoundAt = now;
            }
            session.Send(new GCGatherSyncRet { Gtype = DazuoGather, RetCode = done ? 0 : NotMember, Param = me.DazuoExp, Param2 = 0 });
        }

        // The grass (its SceneNpcInfo row) the member may gather where it is: in the own home, in its hours.
        static SceneNpcInfo Grass(Role me, int id)
        {
            SceneNpcInfo grass = SceneNpcInfo.GetData(id);
            NpcBase npc = grass != null ? Config.GetNpcBase(grass.npcId) : null;
            bool open = me.Guild != null && me.SceneOwner == me.Guild.Id && GangFight.InRowTime(Config.GetCommonActivityReference(GrassActivity));
            return open && npc != null && npc.npcType == (int)NpcType.CollectGlass && grass.sceneId == me.SceneId ? grass : null;
        }

        // The bar's end: the grass gathered since its begin gives the item its para2 names.
        int Gather(Session session, int id)
        {
            Role me = session.Role;
            SceneNpcInfo grass = Grass(me, id);
            bool done = grass != null && me.GrassAt > 0 && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() >= me.GrassAt + GrassBar - 500;
            me.GrassAt = 0;
            if (!done)
                return NotMember;
            int[] item = DConfig.GetIntArray(grass.para2);
            return Server.Area<Bag>().GiveItem(session, item[0], item[1]) ? 0 : Bag.BagFull;
        }

        // In its gang's home the gang's tree sum is shown, and its beast stands there.
        public override void EnterScene(Session session)
        {
            Role me = session.Role;
            bool home = me.Guild != null && me.SceneOwner == me.Guild.Id;
            if (home)
                session.Send(new GCCurrentGangTreePoint { GangTreePoint = me.Guild.TreePoint });
            if (home && me.Guild.BeastId > 0)
                session.Send(BeastNpc(me));
            if (home && me.Guild.DefenceUntil > 0)
                session.Send(TabletShown(me));
        }

        // The beast's NPC (its BeastBase row's npcBaseId, also its object id) where gang_beast_conf places it.
        static GCNewChar BeastNpc(Role role)
        {
            NpcBase npc = Config.GetNpcBase(Config.GetBeastBase(role.Guild.BeastId).npcBaseId);
            int[] at = DConfig.GetIntArray3(Config.GetConstant("gang_beast_conf").constant1);
            GCNewChar chars = new GCNewChar();
            chars.AddCharList(new Msg_CharInfo { CharId = npc.id, ObjType = (int)Enum_ObjType.OBT_NPC, ModelId = npc.id, PosX = at[0], PosY = at[1],
                PosZ = at[2], Orientation = 180, SceneId = role.SceneServerId, Name = npc.monsterName, Lv = npc.lv, MaxHP = 1, HP = 1 });
            return chars;
        }

        // The master chooses the gang's beast (gang_beast_conf's constant7[index]); the members in
        // the home see it appear.
        void ActivateBeast(Role me, int index)
        {
            int[] beasts = Config.GetConstant("gang_beast_conf").constant7;
            if (me.Guild == null || me.Guild.BeastId > 0 || Gang.Job(me) != (int)Enum_GangJobType.GANG_JOB_MASTER || index < 0 || index > 2)
                return;
            me.Guild.BeastId = beasts[index];
            me.Guild.BeastExp = 0;
            foreach (Role member in Gang.Members(me.Guild))
            {
                Session s = Server.SessionOf(member.PlayerId);
                if (s == null)
                    continue;
                SendBeast(s);
                if (member.SceneOwner == me.Guild.Id)
                    s.Send(BeastNpc(member));
            }
        }

        // The gang's beast as the role sees it (its feeds today); nothing while the gang has none.
        void SendBeast(Session session)
        {
            Role me = session.Role;
            if (me.Guild == null || me.Guild.BeastId <= 0)
                return;
            session.Send(new GCRetGangBeastInfo { GangBeastId = me.Guild.BeastId, GangBeastName = Config.GetBeastBase(me.Guild.BeastId).name,
                GangBeastExp = me.Guild.BeastExp, GangBeastFeedNum = me.GangBeastFeedDay == DateTime.Today ? me.GangBeastFeeds : 0,
                GangBeastDevilTime = me.Guild.BeastDevilTime });
        }

        // A member feeds the beast one of its row's grasses (the Nth gives gang_beast_glassN's exp)
        // while feeds are left today; the exp past a level's levelExp raises it to the next row.
        void Feed(Session session, int grass, int count)
        {
            Role me = session.Role;
            BeastBase beast = me.Guild != null ? Config.GetBeastBase(me.Guild.BeastId) : null;
            int index = beast != null ? Array.IndexOf(beast.grassId, grass) : -1;
            if (me.GangBeastFeedDay != DateTime.Today)
                me.GangBeastFeeds = 0;
            me.GangBeastFeedDay = DateTime.Today;
            count = Math.Min(count, Math.Min(Bag.Count(me, grass), (int)Config.GetConstant("gang_beast_conf").constant3 - me.GangBeastFeeds));
            if (grass > 0 && index >= 0 && index < 3 && count > 0)
            {
                Server.Area<Bag>().TakeItem(session, grass, count);
                me.GangBeastFeeds += count;
                me.Guild.BeastExp += count * (int)Config.GetConstant("gang_beast_glass" + (index + 1)).constant6;
                while (beast.nextLevelId > 0 && me.Guild.BeastExp >= beast.levelExp)
                {
                    me.Guild.BeastExp -= beast.levelExp;
                    me.Guild.BeastId = beast.nextLevelId;
                    beast = Config.GetBeastBase(beast.nextLevelId);
                }
            }
            SendBeast(session);
        }

        // A meditation whose time is up ends; the gang's truck is shown where it is, and at its
        // end brings its funds; while the role pours, a bubble comes every few seconds (gang_tree's constant7[7]) to a free place.
        public override void Tick(Session session)
        {
            Role me = session.Role;
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // A meditation whose time is up ends.
            if (me.Dazuo != null && now >= me.DazuoUntil)
            {
                me.Dazuo = null;
                session.Send(new GCGatherStop { Gtype = DazuoGather, RetCode = 0 });
            }
            if (me.Guild != null && me.Guild.TruckAt > 0)
                TruckGoes(session, me.Guild, now);
            if (me.Guild != null && me.Guild.DefenceUntil > 0)
                Defend(me.Guild, now);
            // In a rival's home the ward stands again while the role holds a task to kill it.
            if (me.Guild != null && me.SceneOwner != 0 && me.SceneOwner != me.Guild.Id && me.Missions != null)
                foreach (RoleMission held in me.Missions.FindAll(x => x.State == (int)Enum_taskState.MS_CONTINUE && IsTask(x.Id)))
                    Ward(me, held.Id);
            if (!me.GangTreePour || me.Guild == null || now < me.GangTreeBubbleAt + Tree(7) * 1000L || me.GangTreeBubbles.Count >= Bubbles)
                return;
            me.GangTreeBubbleAt = now;
            int index = 0;
            while (me.GangTreeBubbles.ContainsKey(index))
                index++;
            me.GangTreeBubbles[index] = 1;
            GCGangTreeBubbleRet bubbles = new GCGangTreeBubbleRet();
            bubbles.AddTreeBubble(new Msg_TreeBubble { TreeBubbleIndex = index, TreeBubbleType = 1 });
            session.Send(bubbles);
        }

        // A value of Constant gang_tree's list: the items 0 and 1, the most points 3, an item's
        // points 4, a prayer's 5, a bubble's 6, the seconds between bubbles 7, the prayers 8.
        static int Tree(int index)
        {
            Constant row = Config.GetConstant(GangManager.GANG_TREE_ID);
            return row != null && row.constant7.Length > index ? row.constant7[index] : 0;
        }

        static int PrayLeft(Role role)
        {
            return (int)Math.Max(0, (role.GangTreePrayAt + PrayWait * 1000L - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 999) / 1000);
        }

        int Train(Session session, long itemGuid)
        {
            Role me = session.Role;
            BagItem item = Bag.Find(me, itemGuid);
            int ret = me.Guild == null ? NotMember : me.GangTreePoint >= Tree(3) ? TreeFull
                : item == null || (item.TemplateId != Tree(0) && item.TemplateId != Tree(1)) ? NoTreeItem : 0;
            if (ret == 0)
            {
                Server.Area<Bag>().TakeItem(session, itemGuid, 1);
                Give(session, Tree(4));
            }
            return ret;
        }

        void Pray(Session session)
        {
            Role me = session.Role;
            int ret = me.Guild == null ? NotMember : me.GangTreePoint >= Tree(3) ? TreeFull : PrayLeft(me) > 0 ? Praying
                : me.GangTreePray >= Tree(8) ? NoPrays : 0;
            if (ret == 0)
            {
                me.GangTreePray++;
                me.GangTreePrayAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            }
            GCAskPrayGangTreeRet pray = new GCAskPrayGangTreeRet { RetCode = ret, GangTreePray = me.GangTreePray };
            // The points come in the reply, so the sum's push and the award follow it.
            pray.GangTreePoint = ret == 0 ? Math.Min(Tree(5), Tree(3) - me.GangTreePoint) : 0;
            session.Send(pray);
            if (ret == 0)
                Give(session, pray.GangTreePoint);
        }

        // The role gives the tree up to these points (not past the most); the members in the game
        // are told the gang's sum, and the role at the most gets the award (gang_tree's constant2
        // contribution, constant3 times its level's baseExp). Returns the points given.
        int Give(Session session, int points)
        {
            Role me = session.Role;
            points = Math.Min(points, Tree(3) - me.GangTreePoint);
            if (points <= 0)
                return 0;
            me.GangTreePoint += points;
            me.Guild.TreePoint += points;
            foreach (Role member in Gang.Members(me.Guild))
            {
                Session s = Server.SessionOf(member.PlayerId);
                if (s != null)
                    s.Send(new GCCurrentGangTreePoint { GangTreePoint = me.Guild.TreePoint });
            }
            if (me.GangTreePoint < Tree(3))
                return points;
            me.GangTreePour = false;
            me.GangTreeBubbles.Clear();
            Constant row = Config.GetConstant(GangManager.GANG_TREE_ID);
            Gang.Member mine = me.Guild.Of(me);
            mine.Contribution += row.constant2;
            mine.TotalContribution += row.constant2;
            session.Send(new GCRefreshGangContribution { Contribution = mine.Contribution, MaxContribution = mine.TotalContribution });
            Exp exp = Config.GetExp(me.Level);
            if (exp != null)
                Server.Area<Battle>().GainExp(session, (int)(row.constant3 * exp.baseExp));
            session.Send(new GCSendGangTreeAwardRet { RetCode = 0 });
            return points;
        }

        // The gang's fruit, once: the tier its sum reached (gang_tree_fruit's constant7) picks the
        // item of its level's UnionBase treeappleID.
        int Fruit(Session session)
        {
            Role me = session.Role;
            Constant tiers = Config.GetConstant(GangManager.GANG_TREE_FRUIT_ID);
            int tier = -1;
            for (int i = 0; me.Guild != null && tiers != null && i < 3; i++)
                if (me.Guild.TreePoint >= tiers.constant7[i])
                    tier = i;
            UnionBase level = me.Guild != null ? Config.GetUnionBase(me.Guild.Level) : null;
            int ret = me.Guild == null ? NotMember : me.GangTreeFruit ? Received
                : tier < 0 || level == null || !Server.Area<Bag>().GiveItem(session, level.treeappleID[tier], 1) ? NothingYet : 0;
            if (ret == 0)
                me.GangTreeFruit = true;
            return ret;
        }
    }
}
