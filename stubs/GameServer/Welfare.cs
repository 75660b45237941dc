// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the welfare events. The dice board (DiceReward; dice_event: throws earned by the ingots spent), the
// lucky wheel (RotateTableReward, rotate_table: its costs in bound ingots), the find-back of the
// activity times missed the day before (Resource), the seven-day activity and its limited goods
// (SevenDayActivity, counted from the role's first day; a goal come to be taken is told,
// GCAsynSevenDaySmallTips), the carnival's time-limited goods
// (carnival_limit_goods) and monster invasion (GWGC, its time the Activity row of the same id), whose
// start (GCGWGCStart) is pushed when that time comes or on "@@clearactivitytimes"; its GO takes the
// role into its copy's scene (GWGC copySceneId) and its end brings the role back.
using System;
using System.Collections.Generic;
using System.Linq;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // Ingots spent in the welfare events (payment gives ingots); the dice's throws are earned by them.
        public int IngotsSpent;
        public int DiceThrowsUsed, DicePosition;
        public HashSet<int> DiceSquaresTaken = new HashSet<int>();
        public int WheelOpened, WheelTimesLeft;
        // The wheel's drawn items by position: item, count, weight.
        public List<int[]> WheelItems = new List<int[]>();
        // Find-back: the times of each Resource row missed the day before.
        public Dictionary<int, int> ResourceMissed = new Dictionary<int, int>();
        public HashSet<int> SevenDayTaken = new HashSet<int>();
        public int SevenDayTipTold;     // 1: a seven-day goal to take was told (GCAsynSevenDaySmallTips)
        public Dictionary<int, int> LimitGoodsBought = new Dictionary<int, int>();
        public Dictionary<int, int> CarnivalBought = new Dictionary<int, int>();
        // Whether the monster invasion was open at the role's last tick (null before its first).
        public bool? MonsterInvasionOpen;
    }

    public class Welfare : Area
    {
        // retCodes: the client's texts for a level too low, an event not open, no throws or times
        // left, a limit reached (NetModuleError's PLAYER_LEVEL_ERROR and ACTIVITY_NO_START).
        public const int LevelTooLow = NetModuleError.PLAYER_LEVEL_ERROR, NotOpen = NetModuleError.ACTIVITY_NO_START, NoThrows = 7361, NoTimes = 7016, LimitReached = 4057;
        const int LimitGoods = 1, MonsterInvasion = 2;
        static readonly Random Dice = new Random();
        readonly List<Msg_RotateResult> m_wheelResults = new List<Msg_RotateResult>();
        // The time-limited goods sold to every role, by item.
        readonly Dictionary<int, int> m_carnivalSold = new Dictionary<int, int>();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetDiceInfo m:
                    session.Send(DiceInfo(role));
                    return true;
                case CGThrowDice m:
                    session.Send(ThrowDice(session));
                    return true;
                case CGGetRotateTableInfo m:
                    session.Send(WheelInfo(role));
                    return true;
                case CGOpenRotateTable m:
                    session.Send(OpenWheel(session));
                    return true;
                case CGTableRotate m:
                    session.Send(TurnWheel(session));
                    return true;
                case CGRefreshTable m:
                    GCRefreshTableRet refresh = new GCRefreshTableRet();
                    refresh.RetCode = WheelCost(session, 0, 1);
                    if (refresh.RetCode == 0)
                        DrawWheel(role);
                    refresh.RemainTimes = role.WheelTimesLeft;
                    foreach (int[] item in role.WheelItems)
                    {
                        refresh.AddItemIds(item[0]);
                        refresh.AddItemCounts(item[1]);
                    }
                    session.Send(refresh);
                    return true;
                case CGAskResource m:
                    session.Send(ResourceInfo(role));
                    return true;
                case CGResourceFind m:
                    GCResourceFindRet find = new GCResourceFindRet();
                    find.Id = m.Id;
                    find.Type = m.Type;
                    find.RetCode = FindBack(session, m.Type, new[] { m.Id }, false);
                    session.Send(find);
                    return true;
                case CGResourceFindAll m:
                    GCResourceFindAllRet all = new GCResourceFindAllRet();
                    all.Type = m.Type;
                    all.RetCode = FindBack(session, m.Type, role.ResourceMissed.Keys.ToArray(), true);
                    session.Send(all);
                    return true;
                case CGGetSevenDayInfo m:
                    session.Send(SevenDayInfo(role));
                    return true;
                case CGAskSevenDayReward m:
                    GCAskSevenDayRewardRet seven = new GCAskSevenDayRewardRet();
                    seven.Day = m.Day;
                    seven.Sort = m.Sort;
                    seven.RetCode = SevenDayReward(session, m.Day, m.Sort);
                    session.Send(seven);
                    return true;
                case CGAskLimitGood m:
                    session.Send(BuyLimitGood(session, m.Day, m.GoodId));
                    return true;
                case CGAskCrazyActivity m when m.Id == 0:
                    session.Send(CarnivalList(role));
                    return true;
                case CGAskCrazyActivity m when m.Id == LimitGoods:
                    session.Send(CarnivalGoods(role));
                    return true;
                case CGBuyTimeLimitGood m:
                    GCBuyTimeLimitGoodRet buy = new GCBuyTimeLimitGoodRet();
                    buy.RetCode = BuyCarnivalGood(session, m.Tag);
                    session.Send(buy);
                    return true;
                case CGAskGoToGWGC m:
                    GCAskGoToGWGCRet go = new GCAskGoToGWGCRet();
                    CopyScene invasion = InvasionCopy();
                    go.RetCode = InvasionWindow(out long s, out long e) && invasion != null ? 0 : NotOpen;
                    session.Send(go);
                    if (go.RetCode == 0 && role.Copy == null)
                        Server.Area<Copy>().EnterUntilItsEventEnds(session, invasion);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            // The monster invasion's start goes to each role in the game when its time comes; at
            // its end a role in its scene goes back to where it came from.
            bool open = InvasionWindow(out long start, out long end);
            if (open && session.Role.MonsterInvasionOpen == false)
                session.Send(new GCGWGCStart());
            session.Role.MonsterInvasionOpen = open;
            CopyRun run = session.Role.Copy;
            if (!open && run != null && run.Row == InvasionCopy())
            {
                session.Role.Copy = null;
                Server.Area<Scene>().MoveTo(session, Config.GetSceneBase(run.BackSceneId), 1, run.BackX, run.BackY, run.BackZ);
            }
            // A seven-day goal to take, or none left, is told as it changes (the main panel's dot).
            int claimable = SevenDayActivity.m_dicValues.Values.Any(row => Claimable(session.Role, row)) ? 1 : 0;
            if (claimable != session.Role.SevenDayTipTold)
                session.Send(new GCAsynSevenDaySmallTips { RetCode = session.Role.SevenDayTipTold = claimable });
        }

        /// <summary>
        /// A new day (the GM's clearactivitytimes, before the times are cleared): the times of each
        /// activity missed today can be found back, the day's gifts come back, the monster invasion starts.
        /// </summary>
        public void NewDay(Session session)
        {
            Role role = session.Role;
            role.ResourceMissed.Clear();
            foreach (Resource row in Resource.m_dicValues.Values)
            {
                CommonActivityReference act = Config.GetCommonActivityReference(row.commonActivityId);
                int used;
                role.ActivitySingleTimes.TryGetValue(row.commonActivityId, out used);
                if (act != null && role.Level >= act.openLevel)
                    role.ResourceMissed[row.id] = Math.Max(row.sumNum - used, 0);
            }
            Reward.NewDay(role);
            session.Send(ResourceInfo(role));
            if (GWGC.m_dicValues.Count > 0)
                session.Send(new GCGWGCStart());
        }

        internal static long Seconds(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        /// <summary>The constant's ints (constant7), or null.</summary>
        static int[] Ints(string id)
        {
            Constant row = Config.GetConstant(id);
            return row == null ? null : row.constant7;
        }

        // ---- dice (DiceReward: the board's squares in id order; dice_event: level, ingot type, ingots a throw) ----

        static List<DiceReward> Board()
        {
            return DiceReward.m_dicValues.Values.OrderBy(r => r.id).ToList();
        }

        static GCGetDiceInfoRet DiceInfo(Role role)
        {
            int[] rule = Ints("dice_event");
            List<DiceReward> board = Board();
            GCGetDiceInfoRet ret = new GCGetDiceInfoRet();
            ret.IsOpen = rule != null && board.Count > 0 ? 1 : 0;
            if (ret.IsOpen == 0)
                return ret;
            ret.NeedLv = rule[0];
            ret.IngotType = rule[1];
            ret.IngotNum = rule[2];
            ret.RemainTime = role.IngotsSpent / rule[2] - role.DiceThrowsUsed;
            ret.CurCost = role.IngotsSpent % rule[2];
            ret.BeginTime = Seconds(DateTime.Today);
            ret.EndTime = Seconds(DateTime.Today.AddDays(rule[3]));
            ret.Position = role.DicePosition;
            Constant desc = Config.GetConstant("dice_event");
            ret.Desc = desc.constant1;
            for (int i = 0; i < board.Count; i++)
            {
                ret.AddIds(board[i].rewardId);
                ret.AddNums(board[i].rewardCount);
                ret.AddCollectList(role.DiceSquaresTaken.Contains(i) ? 1 : 0);
            }
            return ret;
        }

        /// <summary>
        /// Moves the marker by a throw of the die, to the board's last square at most; from the last
        /// square a new lap starts. Each square passed gives its reward.
        /// </summary>
        GCThrowDiceRet ThrowDice(Session session)
        {
            Role role = session.Role;
            GCGetDiceInfoRet info = DiceInfo(role);
            GCThrowDiceRet ret = new GCThrowDiceRet();
            ret.Position = role.DicePosition;
            if (info.IsOpen == 0)
                ret.RetCode = NotOpen;
            else if (role.Level < info.NeedLv)
                ret.RetCode = LevelTooLow;
            else if (info.RemainTime <= 0)
                ret.RetCode = NoThrows;
            if (ret.RetCode != 0)
                return ret;
            List<DiceReward> board = Board();
            int last = board.Count - 1, from = role.DicePosition + 1;
            ret.DiceNum = Dice.Next(1, 7);
            if (role.DicePosition == last)
            {
                role.DiceSquaresTaken.Clear();
                from = 0;
            }
            role.DicePosition = Math.Min(from + ret.DiceNum - 1, last);
            for (int square = from; square <= role.DicePosition; square++)
                if (role.DiceSquaresTaken.Add(square))
                    Server.Area<Reward>().Give(session, board[square].rewardId, board[square].rewardCount);
            role.DiceThrowsUsed++;
            ret.Position = role.DicePosition;
            return ret;
        }

        // ---- lucky wheel (RotateTableReward's first row: seven positions of four weighted items each;
        // rotate_table: open type and cost, turn type and cost, turns an opening gives, days) ----

        static RotateTableReward Wheel()
        {
            return RotateTableReward.m_dicValues.Values.OrderBy(r => r.id).FirstOrDefault();
        }

        static IEnumerable<int[][]> Positions(RotateTableReward wheel)
        {
            int[][][] groups =
            {
                new[] { wheel.itemId1, wheel.count1, wheel.weight1 }, new[] { wheel.itemId2, wheel.count2, wheel.weight2 },
                new[] { wheel.itemId3, wheel.count3, wheel.weight3 }, new[] { wheel.itemId4, wheel.count4, wheel.weight4 },
                new[] { wheel.itemId5, wheel.count5, wheel.weight5 }, new[] { wheel.itemId6, wheel.count6, wheel.weight6 },
                new[] { wheel.itemId7, wheel.count7, wheel.weight7 },
            };
            return groups.Where(g => g[0].Any(id => id > 0));
        }

        static int Weighted(int[] weights)
        {
            int roll = Dice.Next(Math.Max(weights.Sum(), 1));
            for (int i = 0; i < weights.Length; i++)
            {
                roll -= weights[i];
                if (roll < 0)
                    return i;
            }
            return 0;
        }

        /// <summary>Draws the wheel's items: one of each position's four, by weight.</summary>
        static void DrawWheel(Role role)
        {
            role.WheelItems.Clear();
            foreach (int[][] position in Positions(Wheel()))
            {
                int i = Weighted(position[2]);
                role.WheelItems.Add(new[] { position[0][i], position[1][i], position[2][i] });
            }
        }

        GCGetRotateTableInfoRet WheelInfo(Role role)
        {
            int[] rule = Ints("rotate_table");
            RotateTableReward wheel = Wheel();
            GCGetRotateTableInfoRet ret = new GCGetRotateTableInfoRet();
            ret.IsActOpen = rule != null && wheel != null ? 1 : 0;
            if (ret.IsActOpen == 0)
                return ret;
            ret.IsTableOpen = role.WheelTimesLeft > 0 ? 1 : 0;
            ret.Time = (int)(DateTime.Today.AddDays(rule[5]) - DateTime.Now).TotalSeconds;
            ret.RemainTimes = role.WheelTimesLeft;
            ret.TotalTimes = rule[4];
            ret.OpemTime = role.WheelOpened;
            foreach (int[] item in role.WheelItems)
            {
                ret.AddItemIds(item[0]);
                ret.AddItemCounts(item[1]);
            }
            ret.OpenIngotType = rule[0];
            ret.OpenIngotCount = rule[1];
            ret.RandIngotType = rule[2];
            ret.RandIngotCount = rule[3];
            ret.Desc = wheel.title;
            foreach (Msg_RotateResult result in m_wheelResults)
                ret.AddRotateInfos(result);
            foreach (int[][] position in Positions(wheel))
                foreach (int id in position[0].Where(id => id > 0))
                    ret.AddItemList(id);
            return ret;
        }

        /// <summary>Takes the cost of an opening (which: 0) or of a turn (2) from the ingots of its type, bound ones first; 0 or a retCode.</summary>
        int WheelCost(Session session, int which, int times)
        {
            int[] rule = Ints("rotate_table");
            Role role = session.Role;
            if (rule == null || Wheel() == null)
                return NotOpen;
            int cost = rule[which + 1] * times;
            bool bound = rule[which] == (int)VirtualType.BINDINGOT;
            int have = role.BankMoney + (bound ? role.BindBankMoney : 0);
            if (have < cost)
                return Reward.NoIngots;
            Bag bag = Server.Area<Bag>();
            int fromBound = bound ? Math.Min(role.BindBankMoney, cost) : 0;
            bag.TakeMoney(session, VirtualType.BINDINGOT, fromBound);
            bag.TakeMoney(session, VirtualType.INGOT, cost - fromBound);
            role.IngotsSpent += cost - fromBound;
            return 0;
        }

        GCOpenRotateTableRet OpenWheel(Session session)
        {
            Role role = session.Role;
            GCOpenRotateTableRet ret = new GCOpenRotateTableRet();
            // The first opening is free.
            ret.RetCode = role.WheelTimesLeft > 0 ? NoTimes : role.WheelOpened == 0 ? (Wheel() == null ? NotOpen : 0) : WheelCost(session, 0, 1);
            if (ret.RetCode == 0)
            {
                role.WheelOpened++;
                role.WheelTimesLeft = Ints("rotate_table")[4];
                DrawWheel(role);
            }
            ret.IsOpen = role.WheelTimesLeft > 0 ? 1 : 0;
            ret.RemainTimes = role.WheelTimesLeft;
            ret.OpemTime = role.WheelOpened;
            foreach (int[] item in role.WheelItems)
            {
                ret.AddItemIds(item[0]);
                ret.AddItemCounts(item[1]);
            }
            return ret;
        }

        /// <summary>A turn: one of the drawn items by weight, given; its result goes to every role in the game.</summary>
        GCTableRotateRet TurnWheel(Session session)
        {
            Role role = session.Role;
            GCTableRotateRet ret = new GCTableRotateRet();
            if (role.WheelTimesLeft <= 0 || role.WheelItems.Count == 0)
                ret.RetCode = NoTimes;
            else
                ret.RetCode = WheelCost(session, 2, 1);
            if (ret.RetCode != 0)
                return ret;
            int[] item = role.WheelItems[Weighted(role.WheelItems.Select(i => i[2]).ToArray())];
            Server.Area<Reward>().Give(session, item[0], item[1]);
            role.WheelTimesLeft--;
            ret.Reward = item[0];
            ret.RewardCount = item[1];
            Msg_RotateResult result = new Msg_RotateResult();
            result.Hour = DateTime.Now.Hour;
            result.Minute = DateTime.Now.Minute;
            result.PlayerName = role.Name;
            result.ItemId = item[0];
            result.ItemCount = item[1];
            m_wheelResults.Add(result);
            if (m_wheelResults.Count > 20)
                m_wheelResults.RemoveAt(0);
            foreach (Session other in Server.InGame.Where(s => s != session))
            {
                GCAsynPlayerTableInfo news = new GCAsynPlayerTableInfo();
                news.NewInfo = result;
                other.Send(news);
            }
            if (role.WheelTimesLeft == 0)
            {
                GCRotateTableClose close = new GCRotateTableClose();
                close.RemainTimes = 0;
                session.Send(close);
            }
            return ret;
        }

        // ---- find-back (Resource: an activity's times a day, the packages found back with coins or ingots) ----

        static GCAskResourceRet ResourceInfo(Role role)
        {
            GCAskResourceRet ret = new GCAskResourceRet();
            ret.RetCode = 0;
            foreach (Resource row in Resource.m_dicValues.Values)
            {
                CommonActivityReference act = Config.GetCommonActivityReference(row.commonActivityId);
                int missed;
                Msg_ResourceInfo info = new Msg_ResourceInfo();
                info.Id = row.id;
                info.Name = act != null ? act.name : row.title;
                info.Needlv = act != null ? act.openLevel : 0;
                info.RemainNum = role.ResourceMissed.TryGetValue(row.id, out missed) ? missed : role.Level < info.Needlv ? -1 : 0;
                info.MoneyPackage = row.moneyPackage;
                info.GoldPackage = row.goldPackage;
                info.CostMoney = row.costMoney;
                info.CostGold = row.costGold;
                ret.AddInfos(info);
            }
            return ret;
        }

        /// <summary>Finds back the missed times of these rows: type 2 with coins, 1 with ingots; all or nothing.</summary>
        int FindBack(Session session, int type, int[] ids, bool all)
        {
            Role role = session.Role;
            List<Resource> rows = ids.Select(id => Resource.GetData(id)).Where(r => r != null && role.ResourceMissed.ContainsKey(r.id) && role.ResourceMissed[r.id] > 0).ToList();
            if (rows.Count == 0 || (type != 1 && type != 2))
                return NoTimes;
            VirtualType money = type == 2 ? VirtualType.COIN : VirtualType.INGOT;
            Func<Resource, int> times = r => all ? role.ResourceMissed[r.id] : 1;
            int cost = rows.Sum(r => (type == 2 ? r.costMoney : r.costGold) * times(r));
            List<int> packages = rows.Select(r => type == 2 ? r.moneyPackage : r.goldPackage).ToList();
            int cells = packages.Count(id => Config.GetItem(id) != null && Config.GetItem(id).type != (int)ItemType.VIRTUAL);
            if (role.Bag.Count + cells > Bag.BagNum(role))
                return Reward.BagFull;
            if (!Server.Area<Bag>().TakeMoney(session, money, cost))
                return type == 2 ? Reward.NoCoins : Reward.NoIngots;
            if (money == VirtualType.INGOT)
                role.IngotsSpent += cost;
            foreach (Resource row in rows)
            {
                Server.Area<Reward>().Give(session, type == 2 ? row.moneyPackage : row.goldPackage, times(row));
                role.ResourceMissed[row.id] -= times(row);
            }
            return 0;
        }

        // ---- seven-day activity (SevenDayActivity: each day's goals, their gifts and limited goods) ----

        /// <summary>The role's day of the event: 1 on the day it was created.</summary>
        static int Today(Role role)
        {
            DateTime created = DateTimeOffset.FromUnixTimeMilliseconds(role.CreateTime).LocalDateTime.Date;
            return (DateTime.Today - created).Days + 1;
        }

        /// <summary>How far the role is towards a goal of this condition type (the level; else 0).</summary>
        internal static int Progress(Role role, int conditionType)
        {
            return conditionType == (int)Enum_Condition.Condition_Level ? role.Level : 0;
        }

        static GCGetSevenDayInfoRet SevenDayInfo(Role role)
        {
            GCGetSevenDayInfoRet ret = new GCGetSevenDayInfoRet();
            int today = Today(role);
            ret.Today = today;
            ret.AimDay = SevenDayActivity.m_dicValues.Values.Select(r => r.day).DefaultIfEmpty(0).Max();
            ret.LastShowDay = 1;
            foreach (IGrouping<int, SevenDayActivity> day in SevenDayActivity.m_dicValues.Values.OrderBy(r => r.sort).GroupBy(r => r.day).OrderBy(g => g.Key))
            {
                Msg_SevenActInfo info = new Msg_SevenActInfo();
                info.Day = day.Key;
                foreach (SevenDayActivity row in day)
                {
                    Msg_SubActivity act = new Msg_SubActivity();
                    act.Sort = row.sort;
                    act.Describe = row.describe;
                    act.AddConditionType((Enum_Condition)row.conditionType1);
                    act.AddConditionTarget(row.condition1);
                    act.MyInfo = Progress(role, row.conditionType1);
                    foreach (int[] gift in Gifts(role, row))
                    {
                        act.AddRewardId(gift[0]);
                        act.AddRewardCount(gift[1]);
                    }
                    act.RewardState = role.SevenDayTaken.Contains(row.id) ? -1 : Claimable(role, row) ? 1 : 0;
                    info.AddActivitys(act);
                    foreach (int[] good in Goods(row))
                    {
                        int bought;
                        role.LimitGoodsBought.TryGetValue(good[0], out bought);
                        Msg_LimitGood limit = new Msg_LimitGood();
                        limit.GoodId = good[0];
                        limit.TempId = good[1];
                        limit.Count = good[2];
                        limit.OldMoney = good[3];
                        limit.CurMoney = good[4];
                        limit.CurCollectNum = bought;
                        limit.LimitCollectNum = good[5];
                        info.AddGoods(limit);
                    }
                }
                ret.AddActInfo(info);
            }
            return ret;
        }

        /// <summary>A goal reached on its day or later, not taken yet.</summary>
        static bool Claimable(Role role, SevenDayActivity row)
        {
            return !role.SevenDayTaken.Contains(row.id) && row.day <= Today(role) && Progress(role, row.conditionType1) >= row.condition1;
        }

        /// <summary>A goal's gifts: rewardIdN and rewardICountN, the role's career's entry (else the first).</summary>
        static IEnumerable<int[]> Gifts(Role role, SevenDayActivity row)
        {
            return Gifts(role, new[] { row.rewardId1, row.rewardId2, row.rewardId3, row.rewardId4 },
                new[] { row.rewardICount1, row.rewardICount2, row.rewardICount3, row.rewardICount4 });
        }

        /// <summary>A goal's gifts (item, count): of each group the role's career's, else the first.</summary>
        internal static IEnumerable<int[]> Gifts(Role role, int[][] ids, int[][] counts)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                int c = role.CareerId >= 1 && role.CareerId <= ids[i].Length && ids[i][role.CareerId - 1] > 0 ? role.CareerId - 1 : 0;
                if (Config.GetItem(ids[i][c]) != null)
                    yield return new[] { ids[i][c], counts[i][c] };
            }
        }

        /// <summary>A goal's limited goods: good id (row id * 10 + n), item, count, old price, price, limit.</summary>
        static IEnumerable<int[]> Goods(SevenDayActivity row)
        {
            int[][] goods = { row.limiltGood1, row.limiltGood2, row.limiltGood3 };
            int[][] infos = { row.limiltGoodInfo1, row.limiltGoodInfo2, row.limiltGoodInfo3 };
            for (int i = 0; i < goods.Length; i++)
                if (Config.GetItem(goods[i][0]) != null)
                    yield return new[] { row.id * 10 + i + 1, goods[i][0], goods[i][1], infos[i][0], infos[i][1], infos[i][2] };
        }

        int SevenDayReward(Session session, int day, int sort)
        {
            Role role = session.Role;
            SevenDayActivity row = SevenDayActivity.m_dicValues.Values.FirstOrDefault(r => r.day == day && r.sort == sort);
            if (row == null || day > Today(role) || Progress(role, row.conditionType1) < row.condition1)
                return Reward.NotReached;
            if (role.SevenDayTaken.Contains(row.id))
                return Reward.Taken;
            List<int[]> gifts = Gifts(role, row).ToList();
            int cells = gifts.Count(g => Config.GetItem(g[0]).type != (int)ItemType.VIRTUAL);
            if (role.Bag.Count + cells > Bag.BagNum(role))
                return Reward.BagFull;
            foreach (int[] gift in gifts)
                Server.Area<Reward>().Give(session, gift[0], gift[1]);
            role.SevenDayTaken.Add(row.id);
            return 0;
        }

        GCAskLimitGoodRet BuyLimitGood(Session session, int day, int goodId)
        {
            Role role = session.Role;
            GCAskLimitGoodRet ret = new GCAskLimitGoodRet();
            ret.Day = day;
            ret.GoodId = goodId;
            SevenDayActivity row = SevenDayActivity.GetData(goodId / 10);
            int[] good = row == null || row.day != day ? null : Goods(row).FirstOrDefault(g => g[0] == goodId);
            int bought;
            role.LimitGoodsBought.TryGetValue(goodId, out bought);
            if (good == null || day > Today(role))
                ret.RetCode = Reward.NotReached;
            else if (bought >= good[5])
                ret.RetCode = LimitReached;
            else if (!Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, good[4]))
                ret.RetCode = Reward.NoIngots;
            else
            {
                role.IngotsSpent += good[4];
                Server.Area<Reward>().Give(session, good[1], good[2]);
                role.LimitGoodsBought[goodId] = bought + 1;
                ret.Sort = row.sort;
            }
            ret.CurCount = role.LimitGoodsBought.TryGetValue(goodId, out bought) ? bought : 0;
            return ret;
        }

        // ---- carnival: time-limited goods (carnival_limit_goods) and the monster invasion (GWGC) ----

        /// <summary>
        /// The time-limited goods, one "item,currency item,price,discount %,all roles' limit,a role's
        /// limit" each, ';' between.
        /// </summary>
        static List<int[]> CarnivalGoodsRows()
        {
            Constant row = Config.GetConstant("carnival_limit_goods");
            if (row == null || string.IsNullOrEmpty(row.constant1))
                return new List<int[]>();
            return row.constant1.Split(';').Select(g => g.Split(',').Select(int.Parse).ToArray()).ToList();
        }

        /// <summary>The monster invasion's window today (its Activity row, the GWGC row's id); whether it is open now.</summary>
        static bool InvasionWindow(out long start, out long end)
        {
            start = end = 0;
            GWGC row = GWGC.m_dicValues.Values.FirstOrDefault();
            global::Activity act = row == null ? null : Config.GetActivity(row.id);
            TimeSpan from, to;
            if (act == null || !TimeSpan.TryParse(act.actTime, out from) || !TimeSpan.TryParse(act.endTime, out to))
                return false;
            start = Seconds(DateTime.Today + from);
            end = Seconds(DateTime.Today + to);
            long now = Seconds(DateTime.Now);
            return now >= start && now <= end;
        }

        /// <summary>The monster invasion's copy (the GWGC row's copySceneId: its scene and monsters), or null.</summary>
        static CopyScene InvasionCopy()
        {
            GWGC row = GWGC.m_dicValues.Values.FirstOrDefault();
            return row == null ? null : Config.GetCopyScene(row.copySceneId);
        }

        static GCAskCrazyActivityRet CarnivalList(Role role)
        {
            GCAskCrazyActivityRet ret = new GCAskCrazyActivityRet();
            int[] days = Ints("carnival_days");
            if (CarnivalGoodsRows().Count > 0 && days != null)
            {
                Msg_ActivityInfo goods = new Msg_ActivityInfo();
                goods.Type = LimitGoods;
                goods.ActName = Config.GetConstant("carnival_limit_goods").title;
                goods.StartTime = (int)Seconds(DateTime.Today);
                goods.EndTime = (int)Seconds(DateTime.Today.AddDays(days[0]));
                ret.AddActivitys(goods);
            }
            GWGC invasion = GWGC.m_dicValues.Values.FirstOrDefault();
            InvasionWindow(out long start, out long end);
            if (invasion != null && start > 0)
            {
                global::Activity act = Config.GetActivity(invasion.id);
                Msg_ActivityInfo info = new Msg_ActivityInfo();
                info.Type = MonsterInvasion;
                info.ActName = act.actName;
                info.ActDescription = act.actDiscribe;
                info.StartTime = (int)start;
                info.EndTime = (int)end;
                info.Kind = invasion.bossId;
                ret.AddActivitys(info);
            }
            return ret;
        }

        GCSub_TimeLimitRet CarnivalGoods(Role role)
        {
            GCSub_TimeLimitRet ret = new GCSub_TimeLimitRet();
            int[] days = Ints("carnival_days");
            List<int[]> rows = CarnivalGoodsRows();
            for (int i = 0; i < rows.Count && days != null; i++)
            {
                int[] g = rows[i];
                int mine;
                role.CarnivalBought.TryGetValue(g[0], out mine);
                int everyone;
                m_carnivalSold.TryGetValue(g[0], out everyone);
                Msg_TimeLimitActivity good = new Msg_TimeLimitActivity();
                good.Type = LimitGoods;
                good.Tag = g[0];
                good.Prizetype = g[1];
                good.Prize = g[2];
                good.ExtInt = g[3];
                good.AllMax = g[4];
                good.PerMax = g[5];
                good.ExtString = everyone + "," + mine;
                good.Starttime = (int)Seconds(DateTime.Today);
                good.Endtime = (int)Seconds(DateTime.Today.AddDays(days[0]));
                good.Period = 1;
                good.Uisort = i;
                ret.AddActivitys(good);
            }
            return ret;
        }

        /// <summary>Buys one of the good with this item: its price with the discount, in its currency (coins or bound ingots, ingots).</summary>
        int BuyCarnivalGood(Session session, int tag)
        {
            Role role = session.Role;
            int[] g = CarnivalGoodsRows().FirstOrDefault(r => r[0] == tag);
            if (g == null)
                return NotOpen;
            int mine;
            role.CarnivalBought.TryGetValue(tag, out mine);
            int everyone;
            m_carnivalSold.TryGetValue(tag, out everyone);
            if (mine >= g[5] || everyone >= g[4])
                return LimitReached;
            Item currency = Config.GetItem(g[1]);
            int price = g[2] * g[3] / 100;
            if (currency == null || !Server.Area<Bag>().TakeMoney(session, (VirtualType)currency.subType, price))
                return currency != null && currency.subType == (int)VirtualType.COIN ? Reward.NoCoins : Reward.NoIngots;
            Server.Area<Reward>().Give(session, tag, 1);
            role.CarnivalBought[tag] = mine + 1;
            m_carnivalSold[tag] = everyone + 1;
            return 0;
        }
    }
}
