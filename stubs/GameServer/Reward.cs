// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the reward panel's tabs and the daily gifts. It keeps on the role the days signed this month and the
// gifts taken (SignIn), the seconds online and the online, seven-day, new-player and level-up gifts
// taken (TimeReward), the gift codes used (GiftCard), the exp stored while away (Exp, load_exp_daily),
// the liveness tiers taken (Liveness, liveness_reward) and the money maker's uses
// (moneymaker_default_times, TimeDefine), the function previews' awards taken (PreFunction) and the
// wonderful activities' goals taken (SpecialEventInDetail), and answers their requests from that
// state and the config.
using System;
using System.Collections.Generic;
using System.Linq;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // This month's signed days in order: 2 signed, its gift not taken yet; 1 taken.
        public List<int> SignDays = new List<int>();
        public DateTime SignedOn;
        public HashSet<int> AccumulateTaken = new HashSet<int>();
        public bool VipSignTaken;
        public int OnlineSeconds;
        // The TimeReward ids taken (online, seven-day, new-player and level-up gifts).
        public HashSet<int> TimeRewardsTaken = new HashSet<int>();
        public List<DateTime> LoginDays = new List<DateTime>();
        public HashSet<string> GiftCodeTypes = new HashSet<string>();
        // The days whose offline exp is stored, counted from the last day the role was in the game.
        public int StoredExpDays;
        public DateTime InGameOn;
        // Bit i set: liveness tier i + 1 taken.
        public int LivenessTaken;
        public int MoneyMakerUses, MoneyMakerFreeUses;
        // The wonderful activities' goals taken (SpecialEventInDetail id), the goals to take last told.
        public HashSet<int> EventGoalsTaken = new HashSet<int>();
        public int EventGoalsToTakeSent = -1;
    }

    public class Reward : Area
    {
        // The refusals' retCodes (NetModuleError's VIP_REWARD_REPEAT_ERROR and VIP_REWARD_LEVEL_ERROR, the
        // client's own texts for a goal not reached, too few ingots or silver, no tries left, a code to enter).
        public const int Taken = 302102, NeedVip = 302101, NotReached = 6866, NoIngots = 300608, NoCoins = 8012,
            BagFull = 300620, EventOver = 3041, NoTimesLeft = 6871, UnknownCode = 100220, LevelTooLow = 300602;
        // GCGetChildRewardInfoRet's types and the TimeReward rewardType of each; rewardType 1 is online time.
        static readonly Dictionary<int, int> ChildRewardTypes = new Dictionary<int, int> { { 1, 2 }, { 2, 3 }, { 3, 4 } };
        const int OnlineRewardType = 1, MonthDays = 30;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetSignInfo m:
                    if (m.IsFirst == 1 && role.SignedOn != DateTime.Today && role.SignDays.Count < MonthDays)
                    {
                        role.SignDays.Add(2);
                        role.SignedOn = DateTime.Today;
                    }
                    session.Send(SignInfo(role, m.IsFirst));
                    return true;
                case CGAskSign m:
                    // A day missed is signed again only with the VIP privilege, which payment gives.
                    GCAskSignRet sign = new GCAskSignRet();
                    sign.RetCode = NeedVip;
                    session.Send(sign);
                    return true;
                case CGAskSignInReward m:
                    session.Send(SignInReward(session, m.Index));
                    return true;
                case CGAskAccumulateReward m:
                    session.Send(AccumulateReward(session, m.Day));
                    return true;
                case CGAskVipReward m:
                    GCAskVipRewardRet vip = new GCAskVipRewardRet();
                    vip.RetCode = NeedVip;
                    vip.IsCollect = role.VipSignTaken ? 1 : 0;
                    session.Send(vip);
                    return true;
                case CGGetOnLineRewardInfo m:
                    GCGetOnLineRewardInfoRet online = new GCGetOnLineRewardInfoRet();
                    online.RetCode = 0;
                    online.Stage = OnlineStage(role);
                    foreach (TimeReward row in Rows(OnlineRewardType))
                        online.AddCollectStateList(role.TimeRewardsTaken.Contains(row.id) ? 1 : 0);
                    online.TimeAccumulate = role.OnlineSeconds;
                    session.Send(online);
                    return true;
                case CGAskRewardNow m:
                    session.Send(OnlineReward(session, m.Stage));
                    return true;
                case CGGetChildRewardInfo m when ChildRewardTypes.ContainsKey(m.Type):
                    session.Send(ChildRewardInfo(role, m.Type, 0));
                    return true;
                case CGAskChildReward m when ChildRewardTypes.ContainsKey(m.Type):
                    session.Send(ChildReward(session, m.Type, m.Index));
                    return true;
                case CGActiveCode m:
                    GCActiveCodeRet code = new GCActiveCodeRet();
                    code.RetCode = ActiveCode(session, m.ActiveCode);
                    session.Send(code);
                    return true;
                case CGLoadExpDaily m:
                    StoreExp(role);
                    if (role.StoredExpDays > 0)
                    {
                        GCLoadExpDailyTip tip = new GCLoadExpDailyTip();
                        tip.Multiple = role.StoredExpDays;
                        session.Send(tip);
                    }
                    return true;
                case CGCollectExpDaily m:
                    GCCollectExpDailyRet collect = new GCCollectExpDailyRet();
                    collect.RetCode = CollectExp(session, m.Type);
                    session.Send(collect);
                    return true;
                case CGAskLivenessInfo m:
                    session.Send(LivenessInfo(role));
                    return true;
                case CGAskLivenessReward m:
                    GCRetLivenessReward liveness = new GCRetLivenessReward();
                    liveness.RetCode = LivenessReward(session, m.CurIdx);
                    liveness.LimitState = role.LivenessTaken;
                    session.Send(liveness);
                    return true;
                case CGGetMoneyMakerInfo m:
                    GCGetMoneyMakerInfoRet maker = new GCGetMoneyMakerInfoRet();
                    maker.Info = MoneyMakerInfo(role);
                    session.Send(maker);
                    return true;
                case CGOpenFuncAward m when m.FuncType == 0:
                    GCOpenFuncAwardRet award = new GCOpenFuncAwardRet();
                    award.RetCode = FunctionAward(session, m.FuncId);
                    award.CurFuncId = role.OpenFunctionId;
                    session.Send(award);
                    return true;
                case CGAskActivityList m:
                    session.Send(EventList(role));
                    return true;
                case CGAskActivityDetails m:
                    GCAskAcitivityDetailsRet goals = new GCAskAcitivityDetailsRet();
                    goals.Id = m.ActivityId;
                    goals.RetCode = OpenEvents().Any(r => r.type == m.ActivityId) ? 0 : EventOver;
                    foreach (SpecialEventInDetail row in OpenEvents().Where(r => r.type == m.ActivityId))
                        goals.AddSubActivity(EventGoal(role, row));
                    session.Send(goals);
                    return true;
                case AskActivityReward m:
                    GCRetActivityReward taken = new GCRetActivityReward();
                    taken.ActivityType = m.ActivityType;
                    taken.Sort = m.ActivitySort;
                    taken.RetCode = EventReward(session, m.ActivityType, m.ActivitySort);
                    session.Send(taken);
                    return true;
                case CGMoneyMaker m:
                    GCMoneyMakerRet made = new GCMoneyMakerRet();
                    made.RetCode = MakeMoney(session);
                    made.Info = MoneyMakerInfo(role);
                    session.Send(made);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            Role role = session.Role;
            role.OnlineSeconds++;
            // The wonderful activities' notice (the red mark on MainPanel's button) when the goals to take change.
            int toTake = OpenEvents().Count(r => EventState(role, r) == int.MaxValue);
            if (toTake != role.EventGoalsToTakeSent)
            {
                GCNotifyAvtivityReward notice = new GCNotifyAvtivityReward();
                notice.HaveReward = toTake;
                session.Send(notice);
                role.EventGoalsToTakeSent = toTake;
            }
        }

        /// <summary>The wonderful activities open (their list shows MainPanel's button for them).</summary>
        public override void EnterScene(Session session)
        {
            session.Send(EventList(session.Role));
        }

        /// <summary>
        /// Gives a reward item: money for a virtual one (coins, bound ingots, 真气; never ingots, which only
        /// payment gives), else into the bag; false when it cannot be given.
        /// </summary>
        public bool Give(Session session, int templateId, int count)
        {
            Item row = Config.GetItem(templateId);
            if (row == null || count <= 0)
                return false;
            if (row.type != (int)ItemType.VIRTUAL)
                return Server.Area<Bag>().GiveItem(session, templateId, count);
            VirtualType money = (VirtualType)row.subType;
            if (money != VirtualType.COIN && money != VirtualType.BINDINGOT && money != VirtualType.SKILLPOINT)
                return false;
            Server.Area<Bag>().GiveMoney(session, money, count);
            return true;
        }

        /// <summary>Whether the bag has a free cell for each of these items that needs one.</summary>
        static bool Fits(Role role, IEnumerable<int> templateIds)
        {
            int cells = templateIds.Count(id => Config.GetItem(id) != null && Config.GetItem(id).type != (int)ItemType.VIRTUAL);
            return role.Bag.Count + cells <= Bag.BagNum(role);
        }

        static IEnumerable<TimeReward> Rows(int rewardType)
        {
            return TimeReward.m_dicValues.Values.Where(r => r.rewardType == rewardType).OrderBy(r => r.id);
        }

        // ---- sign-in (SignIn) ----

        static GCGetSignInfoRet SignInfo(Role role, int isFirst)
        {
            GCGetSignInfoRet ret = new GCGetSignInfoRet();
            ret.RetCode = 0;
            foreach (int day in role.SignDays)
                ret.AddSignInList(day);
            ret.SignInSumDays = role.SignDays.Count;
            ret.Today = DateTime.Today.Day;
            ret.IsCollect = role.VipSignTaken ? 1 : 0;
            for (int day = 1; day <= MonthDays; day++)
                ret.AddAccumulateList(role.AccumulateTaken.Contains(day) ? 1 : 0);
            ret.SignTimes = 0; // the make-up signs of the VIP privilege
            // The reward activities open: sign-in, online, seven-day, new-player, level-up, gift codes.
            ret.AddOpenStatus(SignIn.m_dicValues.Count > 0 ? 1 : 0);
            foreach (int rewardType in new[] { OnlineRewardType, 2, 3, 4 })
                ret.AddOpenStatus(Rows(rewardType).Any() ? 1 : 0);
            ret.AddOpenStatus(GiftCard.m_dicValues.Count > 0 ? 1 : 0);
            // Each gift list's end: -1 when every gift is taken (or it has none).
            foreach (int type in ChildRewardTypes.Keys)
                ret.AddIsEndList(ChildRewardEnded(role, type) ? -1 : 0);
            ret.IsFirst = isFirst;
            return ret;
        }

        GCAskSignInRewardRet SignInReward(Session session, int day)
        {
            Role role = session.Role;
            GCAskSignInRewardRet ret = new GCAskSignInRewardRet();
            SignIn row = Config.GetSignIn(day);
            if (day < 1 || day > role.SignDays.Count || row == null)
                ret.RetCode = NotReached;
            else if (role.SignDays[day - 1] != 2)
                ret.RetCode = Taken;
            else if (!Fits(role, new[] { row.reward[0] }) || !Give(session, row.reward[0], row.reward[1]))
                ret.RetCode = BagFull;
            else
                role.SignDays[day - 1] = 1;
            foreach (int signed in role.SignDays)
                ret.AddSignInList(signed);
            return ret;
        }

        GCAskAccumulateRewardRet AccumulateReward(Session session, int day)
        {
            Role role = session.Role;
            GCAskAccumulateRewardRet ret = new GCAskAccumulateRewardRet();
            SignIn row = Config.GetSignIn(day);
            List<int> items = new List<int>();
            for (int i = 0; row != null && i + 1 < row.accumulateRewards.Length && row.accumulateRewards[i] > 0; i += 2)
                items.Add(i);
            if (items.Count == 0 || role.SignDays.Count < day)
                ret.RetCode = NotReached;
            else if (role.AccumulateTaken.Contains(day))
                ret.RetCode = Taken;
            else if (!Fits(role, items.Select(i => row.accumulateRewards[i])))
                ret.RetCode = BagFull;
            else
            {
                foreach (int i in items)
                    Give(session, row.accumulateRewards[i], row.accumulateRewards[i + 1]);
                role.AccumulateTaken.Add(day);
            }
            for (int d = 1; d <= MonthDays; d++)
                ret.AddAccumulateList(role.AccumulateTaken.Contains(d) ? 1 : 0);
            return ret;
        }

        // ---- online time (TimeReward rewardType 1: seconds online) ----

        /// <summary>The first online gift whose time has not come (1-based); one past the last when all have.</summary>
        static int OnlineStage(Role role)
        {
            List<TimeReward> rows = Rows(OnlineRewardType).ToList();
            int reached = rows.Count(r => role.OnlineSeconds >= r.conditionParam);
            return reached + 1;
        }

        GCAskRewardNowRet OnlineReward(Session session, int stage)
        {
            Role role = session.Role;
            GCAskRewardNowRet ret = new GCAskRewardNowRet();
            List<TimeReward> rows = Rows(OnlineRewardType).ToList();
            TimeReward row = stage >= 1 && stage <= rows.Count ? rows[stage - 1] : null;
            if (row == null || role.OnlineSeconds < row.conditionParam)
                ret.RetCode = NotReached;
            else if (role.TimeRewardsTaken.Contains(row.id))
                ret.RetCode = Taken;
            else if (!Fits(role, new[] { row.itemId1[0] }) || !Give(session, row.itemId1[0], row.count1[0]))
                ret.RetCode = BagFull;
            else
                role.TimeRewardsTaken.Add(row.id);
            ret.Stage = OnlineStage(role);
            foreach (TimeReward r in rows)
                ret.AddCollectStateList(role.TimeRewardsTaken.Contains(r.id) ? 1 : 0);
            ret.TimeAccumulate = role.OnlineSeconds;
            return ret;
        }

        // ---- seven-day (days logged in), new-player (seconds online) and level-up gifts ----

        /// <summary>What a gift list's conditions are measured against: days logged in, seconds online, the level.</summary>
        static int Measure(Role role, int type)
        {
            switch (type)
            {
                case 1:
                    if (!role.LoginDays.Contains(DateTime.Today))
                        role.LoginDays.Add(DateTime.Today);
                    return role.LoginDays.Count;
                case 2:
                    return role.OnlineSeconds;
            }
            return role.Level;
        }

        static bool ChildRewardEnded(Role role, int type)
        {
            return Rows(ChildRewardTypes[type]).All(r => role.TimeRewardsTaken.Contains(r.id));
        }

        static GCGetChildRewardInfoRet ChildRewardInfo(Role role, int type, int retCode)
        {
            List<TimeReward> rows = Rows(ChildRewardTypes[type]).ToList();
            int measure = Measure(role, type);
            GCGetChildRewardInfoRet ret = new GCGetChildRewardInfoRet();
            ret.RetCode = retCode;
            ret.Type = type;
            foreach (TimeReward row in rows)
                ret.AddCollectStateList(role.TimeRewardsTaken.Contains(row.id) ? 1 : 0);
            ret.IsEnd = ChildRewardEnded(role, type) ? 1 : 0;
            int next = rows.FindIndex(r => measure < r.conditionParam);
            ret.NextStage = next < 0 ? -1 : next + 1;
            ret.TimeAccumulate = measure;
            return ret;
        }

        PacketDistributed ChildReward(Session session, int type, int index)
        {
            Role role = session.Role;
            List<TimeReward> rows = Rows(ChildRewardTypes[type]).ToList();
            TimeReward row = index >= 1 && index <= rows.Count ? rows[index - 1] : null;
            // Each of the four rewards of the row, for the role's career.
            List<int[]> gifts = new List<int[]>();
            if (row != null && role.CareerId >= 1 && role.CareerId <= 4)
            {
                int[][] ids = { row.itemId1, row.itemId2, row.itemId3, row.itemId4 };
                int[][] counts = { row.count1, row.count2, row.count3, row.count4 };
                for (int i = 0; i < ids.Length; i++)
                    if (Config.GetItem(ids[i][role.CareerId - 1]) != null)
                        gifts.Add(new[] { ids[i][role.CareerId - 1], counts[i][role.CareerId - 1] });
            }
            int retCode = 0;
            if (row == null || Measure(role, type) < row.conditionParam)
                retCode = NotReached;
            else if (role.TimeRewardsTaken.Contains(row.id))
                retCode = Taken;
            else if (!Fits(role, gifts.Select(g => g[0])))
                retCode = BagFull;
            else
            {
                foreach (int[] gift in gifts)
                    Give(session, gift[0], gift[1]);
                role.TimeRewardsTaken.Add(row.id);
            }
            return ChildRewardInfo(role, type, retCode);
        }

        // ---- gift codes (GiftCard: the code is its name; one gift of each type a role) ----

        int ActiveCode(Session session, string code)
        {
            GiftCard card = GiftCard.m_dicValues.Values.FirstOrDefault(c => c.name == code);
            if (card == null)
                return UnknownCode;
            if (session.Role.GiftCodeTypes.Contains(card.type))
                return Taken;
            if (!Fits(session.Role, new[] { card.itemid }) || !Give(session, card.itemid, 1))
                return BagFull;
            session.Role.GiftCodeTypes.Add(card.type);
            return 0;
        }

        // ---- exp stored while away (Exp offlineBaseExp, load_exp_daily) ----

        /// <summary>Stores a day's exp for each day since the role was last in the game.</summary>
        static void StoreExp(Role role)
        {
            if (role.InGameOn != DateTime.MinValue && role.InGameOn < DateTime.Today)
                role.StoredExpDays += (DateTime.Today - role.InGameOn).Days;
            role.InGameOn = DateTime.Today;
        }

        /// <summary>Takes the stored exp: type 1 free, 2 paid in coins, 3 paid in ingots (more exp each).</summary>
        int CollectExp(Session session, int type)
        {
            Role role = session.Role;
            Constant rates = Config.GetConstant("load_exp_daily");
            Exp row = Config.GetExp(role.Level);
            if (role.StoredExpDays <= 0 || rates == null || row == null || type < 1 || type > 3)
                return NotReached;
            float rate = type == 1 ? 1f : type == 2 ? rates.constant3 : rates.constant4;
            if (type == 2 && !Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, row.offlineMoneyNum))
                return NoCoins;
            if (type == 3 && !Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, rates.constant2))
                return NoIngots;
            role.Exp += role.StoredExpDays * (int)Math.Ceiling(row.offlineBaseExp * rate);
            role.StoredExpDays = 0;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CUREXP, role.Exp));
            session.Send(cur);
            return 0;
        }

        // ---- liveness: points from the activities done today (Liveness), tiers of liveness_reward ----

        GCRetLivenessInfo LivenessInfo(Role role)
        {
            GCRetLivenessInfo ret = new GCRetLivenessInfo();
            int total = 0;
            foreach (Liveness row in Liveness.m_dicValues.Values)
            {
                int done;
                role.ActivitySingleTimes.TryGetValue(row.commonActivityId, out done);
                role.ActivityTeamTimes.TryGetValue(row.commonActivityId, out int team);
                done = Math.Min(done + team, Math.Max(row.maxRepeateCount, 1));
                Msg_LivenessInfo info = new Msg_LivenessInfo();
                info.InfoId = row.id;
                info.CurExp = done * row.livenessValue;
                ret.AddLivenessInfo(info);
                total += info.CurExp;
            }
            ret.CurExp = total;
            ret.LimitState = role.LivenessTaken;
            return ret;
        }

        int LivenessReward(Session session, int tier)
        {
            Role role = session.Role;
            Constant tiers = Config.GetConstant("liveness_reward");
            string[] points = tiers == null ? new string[0] : tiers.constant1.Split(',');
            if (tier < 1 || tier > points.Length || LivenessInfo(role).CurExp < int.Parse(points[tier - 1]))
                return NotReached;
            if ((role.LivenessTaken >> (tier - 1) & 1) != 0)
                return Taken;
            if (!Fits(role, new[] { tiers.constant7[tier - 1] }) || !Give(session, tiers.constant7[tier - 1], 1))
                return BagFull;
            role.LivenessTaken |= 1 << (tier - 1);
            return 0;
        }

        // ---- function previews (PreFunction): the next one's award, once its level is reached ----

        int FunctionAward(Session session, int id)
        {
            Role role = session.Role;
            PreFunction row = Config.GetPreFunction(id);
            if (row == null || id <= role.OpenFunctionId)
                return Taken;
            if (id != role.OpenFunctionId + 1 || role.Level < row.level)
                return LevelTooLow;
            int career = role.CareerId >= 1 && role.CareerId <= 4 && row.reward[role.CareerId - 1] > 0 ? role.CareerId - 1 : 0;
            if (!Fits(role, new[] { row.reward[career] }) || !Give(session, row.reward[career], Math.Max(row.rewardCount[career], 1)))
                return BagFull;
            role.OpenFunctionId = id;
            return 0;
        }

        // ---- money maker: free uses, then uses paid in ingots, up to the day's limit ----

        static Msg_MoneyMakerInfo MoneyMakerInfo(Role role)
        {
            Msg_MoneyMakerInfo info = new Msg_MoneyMakerInfo();
            info.UsedTimes = role.MoneyMakerUses * 100 + role.MoneyMakerFreeUses;
            return info;
        }

        int MakeMoney(Session session)
        {
            Role role = session.Role;
            Constant times = Config.GetConstant("moneymaker_default_times");
            Exp row = Config.GetExp(role.Level);
            if (times == null || row == null || role.MoneyMakerUses >= times.constant7[1])
                return NoTimesLeft;
            bool free = role.MoneyMakerFreeUses < times.constant7[0];
            if (!free)
            {
                TimeDefine cost = Config.GetTimeDefine(role.MoneyMakerUses + 1 - times.constant7[0]);
                if (cost == null || !Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, cost.moneyMakerCost))
                    return NoIngots;
            }
            role.MoneyMakerUses++;
            if (free)
                role.MoneyMakerFreeUses++;
            Server.Area<Bag>().GiveMoney(session, VirtualType.COIN, row.moneyMakerCount);
            return 0;
        }

        /// <summary>A new day (the GM's clearactivitytimes): the day's liveness tiers and money maker uses come back.</summary>
        public static void NewDay(Role role)
        {
            role.LivenessTaken = 0;
            role.MoneyMakerUses = role.MoneyMakerFreeUses = 0;
        }

        // ---- wonderful activities (SpecialEventInDetail: each row a goal of the activity of its type, open from timeStart to timeEnd) ----

        static IEnumerable<SpecialEventInDetail> OpenEvents()
        {
            DateTime now = DateTime.Now;
            return SpecialEventInDetail.m_dicValues.Values.Where(r => DateTime.TryParse(r.timeStart, out DateTime start)
                && DateTime.TryParse(r.timeEnd, out DateTime end) && start <= now && now < end).OrderBy(r => r.sort);
        }

        /// <summary>
        /// A goal's state as ActivityExtroInfoItem reads it: -2 taken; short of it, -1 - 1000 times the
        /// most that one of its conditions lacks; int.MaxValue to take.
        /// </summary>
        static int EventState(Role role, SpecialEventInDetail row)
        {
            if (role.EventGoalsTaken.Contains(row.id))
                return -2;
            int lacking = Conditions(row).Select(c => c[1] - Welfare.Progress(role, c[0])).DefaultIfEmpty(0).Max();
            return lacking > 0 ? -1 - lacking * 1000 : int.MaxValue;
        }

        /// <summary>A goal's conditions (type, target).</summary>
        static IEnumerable<int[]> Conditions(SpecialEventInDetail row)
        {
            int[][] conditions = { new[] { row.conditionType1, row.condition1 }, new[] { row.conditionType2, row.condition2 }, new[] { row.conditionType3, row.condition3 } };
            return conditions.Where(c => c[0] > 0);
        }

        static IEnumerable<int[]> EventGifts(Role role, SpecialEventInDetail row)
        {
            return Welfare.Gifts(role, new[] { row.rewardId1, row.rewardId2, row.rewardId3, row.rewardId4 },
                new[] { row.rewardICount1, row.rewardICount2, row.rewardICount3, row.rewardICount4 });
        }

        static GCAskActivityListRet EventList(Role role)
        {
            GCAskActivityListRet ret = new GCAskActivityListRet();
            ret.RetCode = 0;
            foreach (IGrouping<int, SpecialEventInDetail> goals in OpenEvents().GroupBy(r => r.type))
            {
                SpecialEventInDetail first = goals.First();
                Msg_ActivityInfo act = new Msg_ActivityInfo();
                act.Type = goals.Key;
                act.ActName = first.title;
                act.ActDescription = first.aimDesc;
                act.StartTime = (int)Welfare.Seconds(DateTime.Parse(first.timeStart));
                act.EndTime = (int)Welfare.Seconds(DateTime.Parse(first.timeEnd));
                act.HaveReward = goals.Count(r => EventState(role, r) == int.MaxValue);
                ret.AddActivity(act);
            }
            return ret;
        }

        static Msg_SubActivity EventGoal(Role role, SpecialEventInDetail row)
        {
            Msg_SubActivity goal = new Msg_SubActivity();
            goal.ActivityType = row.type;
            goal.Sort = row.sort;
            goal.Describe = row.describe;
            goal.ClearType = row.clearType;
            goal.RewardState = EventState(role, row);
            foreach (int[] c in Conditions(row))
            {
                goal.AddConditionType((Enum_Condition)c[0]);
                goal.AddConditionTarget(c[1]);
            }
            foreach (int[] gift in EventGifts(role, row))
            {
                goal.AddRewardId(gift[0]);
                goal.AddRewardCount(gift[1]);
            }
            return goal;
        }

        int EventReward(Session session, int type, int sort)
        {
            Role role = session.Role;
            SpecialEventInDetail row = OpenEvents().FirstOrDefault(r => r.type == type && r.sort == sort);
            if (row == null)
                return EventOver;
            int state = EventState(role, row);
            if (state == -2)
                return Taken;
            if (state != int.MaxValue)
                return NotReached;
            List<int[]> gifts = EventGifts(role, row).ToList();
            if (!Fits(role, gifts.Select(g => g[0])))
                return BagFull;
            foreach (int[] gift in gifts)
                Give(session, gift[0], gift[1]);
            role.EventGoalsTaken.Add(row.id);
            return 0;
        }
    }
}
