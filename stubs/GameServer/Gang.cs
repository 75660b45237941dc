// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gangs. It keeps each gang (its members and their jobs, the applicants, the notice, the level,
// its camp, its wealth and building points, its buildings and skills) and answers the gang list, creating one
// (Constant gang_create_limit: the level and the gold taken), applying and inviting, the leaders'
// management (jobs, kick, notice, mail, the join mode, the level up by UnionBase), leaving, and the
// donations (Constant gang_donate_N); a new week (Monday to Sunday) begins the gangs' and their
// members' week's activity and boss score anew. GangModelHandle reads the replies; a role's gang is
// in its base info (GangId, GangName).
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public Gang.Guild Guild;                                // the role's gang, or null
        public List<long> GangApplies = new List<long>();       // the gangs it applied to
        public List<long> GangInvites = new List<long>();       // the gangs that invited it
        public int OutGangTimes, LastOutGangTime;               // gangs left, and when (s since 1970)
        public int GangDonateTimes;                             // donations on GangDonateDay
        // The gang skills the role learned: by UnionSkill's skillType, the SkillBase id (6110000 and
        // the UnionSkill id of its level).
        public Dictionary<int, int> GangSkills = new Dictionary<int, int>();
        public DateTime GangDonateDay;
    }

    public class Gang : Area
    {
        /// <summary>A member of a gang: its job (Enum_GangJobType) and contribution.</summary>
        public class Member
        {
            public Role Role;
            public int Job = (int)Enum_GangJobType.GANG_JOB_COMMON;
            public int Contribution, TotalContribution;
            public int InGangTime;                              // s since 1970
            public int WeekActivity;
        }

        /// <summary>A gang: its members (the master first), applicants and what it owns.</summary>
        public class Guild
        {
            public long Id;
            public string Name;
            public string Notice = string.Empty;
            public int Camp;                                    // the camp chosen as it was made, 0 when none
            public int Level = 1;
            public int AcceptJoin = 1;                          // 1 takes applications, 2 none
            public int Wealth, TotalWealth, BuildPoint, DayActivity, WeekActivity;
            public int BossScore;                               // the hp its members took in the qualifier's fights in the week
            public DateTime ActivityDay;                        // the day of DayActivity
            public DateTime ActivityWeek = DateTime.Today;      // a day of the week of WeekActivity and BossScore
            public List<Member> Members = new List<Member>();
            public List<Role> Applicants = new List<Role>();
            public List<int> Buildings = new List<int>();       // UnionBuilding ids: study, shop
            public List<int> Skills = new List<int>();          // UnionSkill ids the gang studied
            public int TreePoint;                               // what the members gave the gang tree
            public long TruckAt;                                // ms since 1970 the truck set out, 0 when none
            public DateTime TruckDay;                           // the day it last set out
            public int BeastId, BeastExp;                       // its beast (BeastBase row of its level), 0 when none
            public long BeastDevilTime;                         // ms since 1970 the master last cleared its devil
            public DateTime DefenceDay;                         // the day its defence was last opened
            public long DefenceUntil;                           // ms since 1970 that defence ends, 0 when none
            public int DefenceWave, DefenceMonster;             // its waves come; the last one's monster (Battle)

            public Member Of(Role role)
            {
                return Members.Find(m => m.Role == role);
            }

            public Member Master
            {
                get { return Members.Find(m => m.Job == (int)Enum_GangJobType.GANG_JOB_MASTER); }
            }
        }

        // The codes NetModuleError names (po_errror_code), and the Dictionary texts of the other
        // refusals: gold short, a name not allowed, the master's leaving.
        const int LevelTooLow = 500006, Applied = 500009, NoRoom = 500010, NotMember = NetModuleError.GANG_ERROR_NO_GANG,
            LevelMax = 500028, NoApplyRight = 500035, MasterOnly = 500036, NoRight = 500037,
            TargetIsLeader = 500038, NoNoticeRight = 500040, CreateLevel = 500042,
            BuildPointShort = 500086, WealthShort = 500087, GoldShort = 9556, NameRefused = 1140,
            MasterCannotLeave = 6614, PlayerOffline = 100015, NoDonateTimes = 500068, DonateGoldShort = 7074,
            DonateIngotShort = 7075, BuildingMax = 500049, BuildingWealthShort = 500050, BuildingGangLevel = 500051,
            SkillMax = 500053, SkillWealthShort = 500055, StudyTooLow = 6613, LearnLevelShort = 522200,
            LearnGoldShort = 522201, LearnContributionShort = 522202, LearnBeyondGang = 522203;
        // GCInvite's and GCInviteSelect's success.
        const int InviteDone = 1;
        const int Master = (int)Enum_GangJobType.GANG_JOB_MASTER, SubMaster = (int)Enum_GangJobType.GANG_JOB_SUB_MASTER,
            Presbyter = (int)Enum_GangJobType.GANG_JOB_PRESBYTER, Common = (int)Enum_GangJobType.GANG_JOB_COMMON;

        readonly List<Guild> m_guilds = new List<Guild>();
        long m_nextId = 1;

        /// <summary>Every gang, in the order they were made.</summary>
        public List<Guild> Guilds
        {
            get { return m_guilds; }
        }

        /// <summary>The gang with this id, or null.</summary>
        public Guild Find(long id)
        {
            return m_guilds.Find(g => g.Id == id);
        }

        /// <summary>The role's gang, or null.</summary>
        public static Guild Of(Role role)
        {
            return role.Guild;
        }

        /// <summary>The roles of the gang, the master first.</summary>
        public static List<Role> Members(Guild guild)
        {
            return guild.Members.ConvertAll(m => m.Role);
        }

        /// <summary>The role's job in its gang (Enum_GangJobType); 0 without a gang.</summary>
        public static int Job(Role role)
        {
            return role.Guild != null ? role.Guild.Of(role).Job : 0;
        }

        // Once a second: a new week (Monday to Sunday, as DateUtils counts it) begins with no activity and no boss score.
        public override void Tick()
        {
            foreach (Guild guild in m_guilds)
                if (!DateUtils.IsSameWeek(guild.ActivityWeek, DateTime.Today))
                {
                    guild.WeekActivity = guild.BossScore = 0;
                    guild.Members.ForEach(m => m.WeekActivity = 0);
                    guild.ActivityWeek = DateTime.Today;
                }
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.GangId = role.Guild != null ? role.Guild.Id : 0;
            info.GangName = role.Guild != null ? role.Guild.Name : string.Empty;
            foreach (int skill in role.GangSkills.Values)
                info.SkillInfoList.AddSkillList(skill);
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            switch (request)
            {
                case CGGetAllGangInfo m:
                    GCGetAllGangInfo all = new GCGetAllGangInfo { OptFlg = 0, CurPage = m.PageIdx, TotalCount = m_guilds.Count };
                    // The whole list comes on the first page.
                    if (m.PageIdx <= 0)
                        foreach (Guild g in m_guilds)
                            all.AddGangBaseInfoList(BaseInfo(g, me));
                    session.Send(all);
                    return true;
                case CGCreateGang m:
                    Create(session, m.GangNM, m.CampId);
                    return true;
                case CGApplyGang m:
                    session.Send(new GCApplyGang { OptFlg = Apply(me, Find(m.GangId)), GangId = m.GangId });
                    return true;
                case CGGetApplyMembers m:
                    GCGetApplyMembers applies = new GCGetApplyMembers { OptFlg = guild != null ? 0 : NotMember };
                    if (guild != null)
                        foreach (Role r in guild.Applicants)
                            applies.AddApplyMemList(new Msg_gangApplyMembers { MemberId = r.Guid, MemberNM = r.Name, MemberLvl = r.Level, MemberPro = r.CareerId, VipLevel = r.VipLevel });
                    session.Send(applies);
                    return true;
                case CGAgreeApplyGang m:
                    session.Send(new GCAgreeApplyGang { OptFlg = Agree(me, m.TargetId, m.AgreeFlg), AgreeFlg = m.AgreeFlg });
                    return true;
                case CGInvite m:
                    GCInviteSelect select = new GCInviteSelect { OptFlg = guild != null ? InviteDone : NotMember };
                    if (guild != null)
                        foreach (Session s in Server.InGame)
                            if (s.Role.Guild == null && s.Role.Level >= Limit(GangManager.GANG_APPLY_LIMIT_INFO, 0))
                                select.AddInviteList(new Msg_InviteVo { TargetId = s.Role.Guid, TargetNM = s.Role.Name, TargetLev = s.Role.Level, TargetPro = s.Role.CareerId });
                    session.Send(select);
                    return true;
                case CGInviteById m:
                    session.Send(new GCInvite { OptFlg = Invite(me, Server.InGame.Find(s => s.Role.Guid == m.TargetId)) });
                    return true;
                case CGInviteByNM m:
                    session.Send(new GCInvite { OptFlg = Invite(me, Server.InGame.Find(s => s.Role.Name == m.TargetNM)) });
                    return true;
                case CGAgreeInvite m:
                    AgreeInvite(session, m.GangId, m.AcceptJoin);
                    return true;
                case CGGetOneGangDetail m:
                    Guild other = Find(m.GangId);
                    GCGetOneGangDetailRet one = new GCGetOneGangDetailRet { RetCode = other != null ? 0 : NotMember };
                    if (other != null)
                    {
                        one.DetailInfo = BaseInfo(other, me);
                        foreach (Member member in other.Members)
                            one.AddGangMemberList(MemberInfo(member));
                    }
                    session.Send(one);
                    return true;
                case CGSetApplyAtk m:
                    int set = guild == null ? NotMember : guild.Of(me).Job > SubMaster ? NoRight : 0;
                    if (set == 0)
                        guild.AcceptJoin = m.Type;
                    session.Send(new GCSetApplyAtk { OptFlg = set });
                    return true;
                case CGGetMyGangDetail m:
                    session.Send(guild != null ? new GCGetMyGangDetail { OptFlg = 0, DetailInfo = Detail(guild) } : new GCGetMyGangDetail { OptFlg = NotMember });
                    return true;
                case CGGetGangMembers m:
                    GCGetGangMembers members = new GCGetGangMembers { OptFlg = guild != null ? 0 : NotMember };
                    if (guild != null)
                        foreach (Member member in guild.Members)
                            members.AddGangMemberList(MemberInfo(member));
                    session.Send(members);
                    return true;
                case CGKickOut m:
                    Kick(session, m.TargetId);
                    return true;
                case CGChangeNotice m:
                    int notice = guild == null ? NotMember : guild.Of(me).Job > SubMaster ? NoNoticeRight : 0;
                    if (notice == 0)
                        guild.Notice = m.NewNotice;
                    session.Send(new GCChangeNotice { OptFlg = notice, NewNotice = m.NewNotice });
                    return true;
                case CGChangeJob m:
                    session.Send(new GCChangeJob { OptFlg = ChangeJob(me, m.TargetId, m.NewJob), NewJob = m.NewJob, TargetId = m.TargetId });
                    return true;
                case CGOutGang m:
                    int left = guild == null ? NotMember : guild.Of(me).Job == Master && guild.Members.Count > 1 ? MasterCannotLeave : 0;
                    if (left == 0)
                    {
                        Leave(me);
                        me.GangQuitAt = DateTime.Now;     // its cooldown (GangEvents) begins
                    }
                    session.Send(new GCOutGang { OptFlg = left });
                    return true;
                case CGDestoryGang m:
                    int destroyed = guild == null ? NotMember : guild.Of(me).Job != Master ? MasterOnly : 0;
                    if (destroyed == 0)
                        foreach (Member member in guild.Members.ToArray())
                            Leave(member.Role);
                    session.Send(new GCDestoryGang { OptFlg = destroyed });
                    return true;
                case CGGangSendMail m:
                    int mailed = guild == null ? NotMember : guild.Of(me).Job > SubMaster ? NoNoticeRight : 0;
                    if (mailed == 0)
                        foreach (Member member in guild.Members)
                            Server.Area<Mail>().SendSystemMail(member.Role, guild.Name, m.MailContent, null, null);
                    session.Send(new GCGangSendMailRet { OptFlg = mailed });
                    return true;
                case CGGangLvUp m:
                    LevelUp(session);
                    return true;
                case CGRefreshGangDonate m:
                    session.Send(new GCRefreshGangDonateRet { GangDonateCount = DonateTimes(me) });
                    return true;
                case CGGiveMoney m:
                    Donate(session, m.Type);
                    return true;
                case CGLevelupGangBuilding m:
                    Build(session, m.Index);
                    return true;
                case CGStudyGangSkill m:
                    Study(session, m.SkillIndex);
                    return true;
                case CGLevelUpGangSkill m:
                    session.Send(new GCLevelUpGangSkillRet { SkillId = m.SkillId, RetCode = Learn(session, m.SkillId) });
                    return true;
            }
            return false;
        }

        void Create(Session session, string name, int camp)
        {
            Role me = session.Role;
            int ret = 0;
            if (me.Guild != null)
                ret = Applied;
            else if (me.Level < Limit(GangManager.GANG_CREATE_LIMIT_INFO, 0))
                ret = CreateLevel;
            else if (string.IsNullOrEmpty(name) || m_guilds.Exists(g => g.Name == name))
                ret = NameRefused;
            else if (!Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, Limit(GangManager.GANG_CREATE_LIMIT_INFO, 1)))
                ret = GoldShort;
            session.Send(new GCCreateGang { OptFlg = ret });
            if (ret != 0)
                return;
            Guild guild = new Guild { Id = m_nextId++, Name = name, Camp = camp };
            // The buildings and skills at their first rows (UnionBuilding's and UnionSkill's level
            // 0), in the order of their types.
            List<UnionBuilding> buildings = new List<UnionBuilding>(UnionBuilding.m_dicValues.Values).FindAll(b => b.buildingLevel == 0);
            buildings.Sort((a, b) => a.buildingType - b.buildingType);
            guild.Buildings = buildings.ConvertAll(b => b.id);
            List<UnionSkill> skills = new List<UnionSkill>(UnionSkill.m_dicValues.Values).FindAll(s => s.skillLevel == 0);
            skills.Sort((a, b) => a.skillType - b.skillType);
            guild.Skills = skills.ConvertAll(s => s.id);
            m_guilds.Add(guild);
            Join(guild, me, Master);
        }

        int Apply(Role me, Guild guild)
        {
            if (guild == null)
                return NotMember;
            if (me.Guild != null || me.GangApplies.Contains(guild.Id) || me.GangApplies.Count >= Limit(GangManager.GANG_APPLY_LIMIT_INFO, 1))
                return Applied;
            if (me.Level < Limit(GangManager.GANG_APPLY_LIMIT_INFO, 0))
                return LevelTooLow;
            if (GangEvents.InQuitCd(me))
                return GangEvents.QuitCd;
            if (guild.AcceptJoin != 1)
                return NoRoom;
            me.GangApplies.Add(guild.Id);
            guild.Applicants.Add(me);
            return 0;
        }

        int Agree(Role me, long targetId, int agree)
        {
            Guild guild = me.Guild;
            if (guild == null)
                return NotMember;
            if (guild.Of(me).Job > Presbyter)
                return NoApplyRight;
            Role target = guild.Applicants.Find(r => r.Guid == targetId);
            if (target == null)
                return NotMember;
            if (agree != 0 && target.Guild == null && !Full(guild))
            {
                Join(guild, target, Common);
                return 0;
            }
            guild.Applicants.Remove(target);
            target.GangApplies.Remove(guild.Id);
            return agree == 0 ? 0 : target.Guild != null ? Applied : NoRoom;
        }

        int Invite(Role me, Session target)
        {
            Guild guild = me.Guild;
            if (guild == null)
                return NotMember;
            if (guild.Of(me).Job > Presbyter)
                return NoApplyRight;
            if (target == null)
                return PlayerOffline;
            if (target.Role.Guild != null)
                return Applied;
            if (Full(guild))
                return NoRoom;
            if (!target.Role.GangInvites.Contains(guild.Id))
                target.Role.GangInvites.Add(guild.Id);
            target.Send(new GCInviteAsk { UserName = me.Name, UserGang = guild.Name, UserGangId = guild.Id });
            return InviteDone;
        }

        // The invited role's answer: it joins, or the push of its gang id tells why not.
        void AgreeInvite(Session session, long gangId, int accept)
        {
            Role me = session.Role;
            Guild guild = Find(gangId);
            bool invited = me.GangInvites.Remove(gangId);
            if (accept == 0)
                return;
            int ret = !invited || guild == null ? NotMember : me.Guild != null ? Applied : Full(guild) ? NoRoom : 0;
            if (ret == 0)
                Join(guild, me, Common);
            else
                session.Send(new GCRefreshGangId { GangId = me.Guild != null ? me.Guild.Id : 0, GangName = me.Guild != null ? me.Guild.Name : string.Empty, NoticeInfo = ret.ToString() });
        }

        void Kick(Session session, long targetId)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            Member target = guild != null ? guild.Members.Find(m => m.Role.Guid == targetId) : null;
            int ret = guild == null || target == null ? NotMember : guild.Of(me).Job > SubMaster ? NoRight
                : target.Job < Common || target.Role == me ? TargetIsLeader : 0;
            if (ret == 0)
                Leave(target.Role);
            session.Send(new GCKickOut { OptFlg = ret, TargetName = target != null ? target.Role.Name : string.Empty });
        }

        // A master may give any job, a sub-master those below its own; a new master hands the job over.
        int ChangeJob(Role me, long targetId, int job)
        {
            Guild guild = me.Guild;
            Member target = guild != null ? guild.Members.Find(m => m.Role.Guid == targetId) : null;
            if (guild == null || target == null)
                return NotMember;
            Member mine = guild.Of(me);
            if (mine.Job > SubMaster || job < Master || job > Common)
                return NoRight;
            if (mine.Job != Master && (job <= SubMaster))
                return MasterOnly;
            if (mine.Job != Master && target.Job <= SubMaster || target == mine)
                return TargetIsLeader;
            target.Job = job;
            Notify(target.Role, new GCChangeJobNotify { NewJob = job });
            if (job == Master)
            {
                mine.Job = Common;
                Notify(me, new GCChangeJobNotify { NewJob = Common });
                guild.Members.Remove(target);
                guild.Members.Insert(0, target);
            }
            return 0;
        }

        void LevelUp(Session session)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            UnionBase row = guild != null ? Config.GetUnionBase(guild.Level) : null;
            int ret = guild == null ? NotMember : guild.Of(me).Job > SubMaster ? NoRight
                : row == null || Config.GetUnionBase(guild.Level + 1) == null || (row.upgradeCost <= 0 && row.upgradeDegree <= 0) ? LevelMax
                : guild.BuildPoint < row.upgradeDegree ? BuildPointShort
                : guild.Wealth < row.upgradeCost ? WealthShort : 0;
            if (ret == 0)
            {
                guild.Level++;
                guild.Wealth -= row.upgradeCost;
            }
            session.Send(new GCGangLvUp { OptFlg = ret, GangLv = guild != null ? guild.Level : 0 });
            if (ret == 0)
                SendWealth(guild);
        }

        // A value of the Constant row's list (gang_apply_limit: level, gangs applied to;
        // gang_create_limit: level, gold), 0 when it has none.
        static int Limit(string constant, int index)
        {
            Constant row = Config.GetConstant(constant);
            return row != null && row.constant7 != null && row.constant7.Length > index ? row.constant7[index] : 0;
        }

        static int DonateTimes(Role role)
        {
            if (role.GangDonateDay != DateTime.Today)
            {
                role.GangDonateDay = DateTime.Today;
                role.GangDonateTimes = 0;
            }
            return role.GangDonateTimes;
        }

        // A donation of Constant gang_donate_N: its gold or ingots (bound ones first) for the
        // member's contribution, the gang's wealth and building points (constant7: contribution,
        // wealth, building points, gold, ingots), gang_donate_times a day. The contribution is the
        // member's and its gang's week's activity too (the qualifier ranks the gangs by it), and the gang's day's.
        void Donate(Session session, int type)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            Constant row = Config.GetConstant("gang_donate_" + type);
            Constant times = Config.GetConstant("gang_donate_times");
            int[] v = row != null ? row.constant7 : null;
            Bag bag = Server.Area<Bag>();
            int ret = guild == null || v == null ? NotMember : times != null && DonateTimes(me) >= times.constant2 ? NoDonateTimes
                : Bag.Money(me, VirtualType.COIN) < v[3] ? DonateGoldShort
                : Bag.Money(me, VirtualType.BINDINGOT) + Bag.Money(me, VirtualType.INGOT) < v[4] ? DonateIngotShort : 0;
            Member member = ret == 0 ? guild.Of(me) : null;
            if (ret == 0)
            {
                int bound = Math.Min(v[4], Bag.Money(me, VirtualType.BINDINGOT));
                bag.TakeMoney(session, VirtualType.COIN, v[3]);
                bag.TakeMoney(session, VirtualType.BINDINGOT, bound);
                bag.TakeMoney(session, VirtualType.INGOT, v[4] - bound);
                me.GangDonateTimes++;
                member.Contribution += v[0];
                member.TotalContribution += v[0];
                guild.Wealth += v[1];
                guild.TotalWealth += v[1];
                guild.BuildPoint += v[2];
                member.WeekActivity += v[0];    // a gang activity (CommonActivityReference 27's 2701): its contribution counts as activity
                guild.WeekActivity += v[0];
                guild.DayActivity = (guild.ActivityDay == DateTime.Today ? guild.DayActivity : 0) + v[0];
                guild.ActivityDay = DateTime.Today;
            }
            session.Send(new GCGiveMoney { OptFlg = ret, NowAttr = member != null ? member.Contribution : 0, MaxAttr = member != null ? member.TotalContribution : 0,
                GangMoney = guild != null ? guild.Wealth : 0, UserId = me.Guid, GangDonateCount = DonateTimes(me) });
            if (ret != 0)
                return;
            session.Send(new GCRefreshGangContribution { Contribution = member.Contribution, MaxContribution = member.TotalContribution });
            SendWealth(guild);
            foreach (Member m in guild.Members)
            {
                Notify(m.Role, new GCRefreshGangBuildPoint { GangBuildPoint = guild.BuildPoint });
                Notify(m.Role, new GCRefreshGangActivity { GangActivity = guild.WeekActivity, WeekActivity = m.WeekActivity });
            }
        }

        // The building at this index goes to its next row (UnionBuilding) for the gang's wealth.
        void Build(Session session, int index)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            UnionBuilding row = guild != null && index >= 0 && index < guild.Buildings.Count ? Config.GetUnionBuilding(guild.Buildings[index]) : null;
            UnionBuilding next = row != null ? Config.GetUnionBuilding(row.nextBuilding) : null;
            int ret = row == null ? NotMember : guild.Of(me).Job > SubMaster ? NoRight : next == null ? BuildingMax
                : guild.Level < row.needGangLevel ? BuildingGangLevel : guild.BuildPoint < row.needGangDegree ? BuildPointShort
                : guild.Wealth < row.upgradeCost ? BuildingWealthShort : 0;
            if (ret == 0)
            {
                guild.Buildings[index] = next.id;
                guild.Wealth -= row.upgradeCost;
            }
            session.Send(new GCLevelupGangBuildingRet { RetCode = ret, BuildingIdx = index, GangBuilding = guild != null ? string.Join(",", guild.Buildings) : string.Empty });
            if (ret == 0)
                SendWealth(guild);
        }

        // The gang's skill at this index goes to its next row (UnionSkill) for the gang's wealth,
        // when the study (building 0) has the level the row names (buildingLevel[1]).
        void Study(Session session, int index)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            UnionSkill row = guild != null && index >= 0 && index < guild.Skills.Count ? Config.GetUnionSkill(guild.Skills[index]) : null;
            UnionSkill next = row != null && row.nextSkill != -1 ? Config.GetUnionSkill(row.nextSkill) : null;
            UnionBuilding study = row != null ? Config.GetUnionBuilding(guild.Buildings[0]) : null;
            int ret = row == null ? NotMember : guild.Of(me).Job > SubMaster ? NoRight : next == null ? SkillMax
                : study.buildingLevel < row.buildingLevel[1] ? StudyTooLow : guild.Wealth < row.studyCost ? SkillWealthShort : 0;
            if (ret == 0)
            {
                guild.Skills[index] = next.id;
                guild.Wealth -= row.studyCost;
            }
            session.Send(new GCStudyGangSkillRet { RetCode = ret, SkillIndex = index, NewSkillId = next != null ? next.id : 0,
                SkillId = guild != null ? string.Join(",", guild.Skills) : string.Empty });
            if (ret == 0)
                SendWealth(guild);
        }

        // The role learns the next level of a gang skill, up to the level its gang studied, for
        // what its current level's row asks (UnionSkill studyLevel, studyMoneyCost, studyContribution).
        int Learn(Session session, long skillId)
        {
            Role me = session.Role;
            Guild guild = me.Guild;
            UnionSkill next = Config.GetUnionSkill((int)(skillId - HeroSkillManager.gangSkillStartIndex));
            if (guild == null || next == null)
                return NotMember;
            int have;
            if (!me.GangSkills.TryGetValue(next.skillType, out have))
                have = HeroSkillManager.gangSkillStartIndex + next.skillType * 100;
            UnionSkill row = Config.GetUnionSkill(have - HeroSkillManager.gangSkillStartIndex);
            UnionSkill studied = guild.Skills.ConvertAll(Config.GetUnionSkill).Find(u => u != null && u.skillType == next.skillType);
            Member member = guild.Of(me);
            int ret = skillId != have + 1 || row == null || studied == null || skillId > studied.skillBaseId ? LearnBeyondGang
                : me.Level < row.studyLevel ? LearnLevelShort : member.Contribution < row.studyContribution ? LearnContributionShort
                : !Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, row.studyMoneyCost) ? LearnGoldShort : 0;
            if (ret != 0)
                return ret;
            member.Contribution -= row.studyContribution;
            me.GangSkills[next.skillType] = (int)skillId;
            session.Send(new GCRefreshGangContribution { Contribution = member.Contribution, MaxContribution = member.TotalContribution });
            return 0;
        }

        bool Full(Guild guild)
        {
            UnionBase row = Config.GetUnionBase(guild.Level);
            return row == null || guild.Members.Count >= row.memberNum;
        }

        // The role joins the gang with this job: its applications end and its client is told.
        void Join(Guild guild, Role role, int job)
        {
            foreach (Guild g in m_guilds)
                g.Applicants.Remove(role);
            role.GangApplies.Clear();
            role.GangInvites.Remove(guild.Id);
            guild.Members.Add(new Member { Role = role, Job = job, InGangTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            role.Guild = guild;
            Notify(role, new GCRefreshGangId { GangId = guild.Id, GangName = guild.Name, NoticeInfo = string.Empty });
        }

        // The role leaves its gang (the last one out ends it) and its client is told.
        void Leave(Role role)
        {
            Guild guild = role.Guild;
            guild.Members.Remove(guild.Of(role));
            role.Guild = null;
            role.OutGangTimes++;
            role.LastOutGangTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            if (guild.Members.Count == 0)
            {
                m_guilds.Remove(guild);
                foreach (Role r in guild.Applicants)
                    r.GangApplies.Remove(guild.Id);
            }
            Notify(role, new GCRefreshGangId { GangId = 0, GangName = string.Empty, NoticeInfo = string.Empty });
        }

        /// <summary>Sends the message to the role if it is in the game.</summary>
        void Notify(Role role, PacketDistributed msg)
        {
            Session s = Server.SessionOf(role.PlayerId);
            if (s != null)
                s.Send(msg);
        }

        /// <summary>Tells the gang's members online its wealth.</summary>
        public void SendWealth(Guild guild)
        {
            foreach (Member member in guild.Members)
                Notify(member.Role, new GCRefreshGangWealth { GangWealth = guild.Wealth, MaxGangWealth = guild.TotalWealth });
        }

        Msg_GangBaseInfo BaseInfo(Guild guild, Role viewer)
        {
            UnionBase row = Config.GetUnionBase(guild.Level);
            return new Msg_GangBaseInfo
            {
                GangId = guild.Id,
                GangRank = m_guilds.IndexOf(guild) + 1,
                GangNm = guild.Name,
                GangLevel = guild.Level,
                NowMembers = guild.Members.Count,
                MaxMembers = row != null ? row.memberNum : 0,
                GangMaster = guild.Master.Role.Name,
                HasApply = viewer.GangApplies.Contains(guild.Id) ? 1 : 0,
                AcceptJoinFlag = guild.AcceptJoin,
                CampId = guild.Camp,
            };
        }

        Msg_MyGangDetailInfo Detail(Guild guild)
        {
            UnionBase row = Config.GetUnionBase(guild.Level);
            return new Msg_MyGangDetailInfo
            {
                UserId = guild.Id,
                GangName = guild.Name,
                GangCamp = guild.Camp,
                GangNotice = guild.Notice,
                GangLevel = guild.Level,
                NowMember = guild.Members.Count,
                MaxMember = row != null ? row.memberNum : 0,
                GangWealth = guild.Wealth,
                MaxGangWealth = guild.TotalWealth,
                GangRank = m_guilds.IndexOf(guild) + 1,
                MasterNM = guild.Master.Role.Name,
                AcceptJoinFlag = guild.AcceptJoin,
                GangApplyCount = guild.Applicants.Count,
                GangBuilding = string.Join(",", guild.Buildings),
                GangSkill = string.Join(",", guild.Skills),
                WeekActivity = guild.WeekActivity,
                GangBuildingPoint = guild.BuildPoint,
                DayActivity = guild.DayActivity,
            };
        }

        Msg_GangMember MemberInfo(Member member)
        {
            Role r = member.Role;
            return new Msg_GangMember
            {
                MemberGuid = r.Guid,
                MemberName = r.Name,
                MemberLevel = r.Level,
                MemberPro = r.CareerId,
                MemberJob = member.Job,
                MemberCurAttr = member.Contribution,
                MemberAttr = member.TotalContribution,
                IsLogin = Server.SessionOf(r.PlayerId) != null ? 1 : 0,
                LastLogin = r.LastLoginTime,
                InGangTime = member.InGangTime,
                WeekActivity = member.WeekActivity,
                VipLevel = r.VipLevel,
            };
        }
    }
}
