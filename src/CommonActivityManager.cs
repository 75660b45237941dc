/*
 * Answers the activity panel's questions for one player: how many runs are left, the total
 * allowed, whether an activity is finished, whether its level and time window are open, and text
 * for counts and schedules. Each query first looks in the static `_specialActivitys` table, keyed
 * by activity id, whose delegates read live state from other managers. When an id is absent or its
 * delegate is null, the query falls back to the server copy info in DataManager, then to the
 * configured CommonActivityReference row. The three nested comparers sort activity ids by weights
 * built from these same queries at sort time, since nothing here caches a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ShjxCore;
using selnero.message;
using GameDefine;

/// <summary>
/// Singleton base, though every member shown is static and needs no instance.
/// </summary>
public class CommonActivityManager : SHJXCORE.Singleton<CommonActivityManager>
{
    /// <summary>
    /// Marks an activity with no run limit. Many table entries return 666 as both left and total,
    /// so IsFinished never sees 0 for them and GetTimesString prints nothing.
    /// </summary>
    public const int UNLIMITED_TIMES = 666;

    /// <summary>
    /// Sends the request and returns; nothing here waits for or reads a reply.
    /// </summary>
    public static void AskLivenessInfo()
    {
        CGAskLivenessInfo msg = new CGAskLivenessInfo();
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Linear scan of GameDefines.activity_category_ids. Returns false for an empty array or for
    /// any id not listed.
    /// </summary>
    public static bool IsActivityCategory( int id )
    {
        for ( int i = 0, count = GameDefines.activity_category_ids.Length; i < count; ++i )
        {
            if (id == GameDefines.activity_category_ids[i])
                return true;
        }
        return false;
    }

    /// <summary>
    /// actTbl must not be null, because its id is read at once. Sources are tried in order: table
    /// delegates, then copy info, then a default of true. An id known to neither source therefore
    /// counts as finished and falls out of the "open and unfinished" group in the comparers.
    /// </summary>
    public static bool IsFinished(CommonActivityReference actTbl)
    {
        //剩余次数为0
        if (_specialActivitys.ContainsKey(actTbl.id))
        {
            // A finished delegate, when present, decides alone. Without one, finished means the
            // left-times delegate returns exactly 0. An UNLIMITED_TIMES entry never finishes, and
            // a negative count is not 0, so it is not finished either. In this path the left
            // delegate must be non-null.
            if (_specialActivitys[actTbl.id]._isFinishedFunc != null)
            {
                return _specialActivitys[actTbl.id]._isFinishedFunc(actTbl);
            }
            else
            {
                return (_specialActivitys[actTbl.id]._leftTimesFunc(actTbl) == 0);
            }
        }

        if (SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(actTbl.id))
        {
            Msg_CopyInfo info = SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic[actTbl.id];
            // Negative counters are clamped to 0 before summing. Single 2, VIP-bought -1 and team
            // 1 give 2 + 0 + 1 = 3, so not finished. Only all three at or below 0 yield true.
            int todayLeftTimes = (info.LeftTodaySingleTimes > 0 ? info.LeftTodaySingleTimes : 0) + (info.LeftVipBuySingleTimes > 0 ? info.LeftVipBuySingleTimes : 0) + (info.LeftTodayTeamTimes > 0 ? info.LeftTodayTeamTimes : 0);
            return (todayLeftTimes == 0);
        }

        // Reached when the id is in neither the table nor the copy info.
        return true;
    }

    public static bool IsOpenLevel( CommonActivityReference actTbl )
    {
        // Open when the player's level equals or exceeds openLevel, e.g. openLevel 30 at level 30
        // is open.
        return actTbl.openLevel <= PersonControl.Instance.level;
    }

    public static bool IsInOpenTime( CommonActivityReference actTbl )
    {
        // A null row is never open.
        if ( actTbl == null )
        {
            return false;
        }

        bool time = false;
        if ( _specialActivitys.ContainsKey(actTbl.id) )
        {
            // A table entry with its own time delegate decides alone. Every other case, including
            // table entries whose time delegate is null, goes on to the configured single and team
            // windows.
            if (_specialActivitys[actTbl.id]._isOpenTimeFunc != null)
            {
                return _specialActivitys[actTbl.id]._isOpenTimeFunc(actTbl);
            }
            else
            {
                time = true;
            }
        }
        else
        {
            time = true;
        }

        // Each window counts only when its start and end strings are both longer than 6
        // characters, as the note above says. Shorter, zero-filled strings skip that window and
        // never reach CheckCopyValidTime. The trailing 0 is passed through unchanged.
        if (time)
        {
            //对于组队副本来说， 6位开始才是有效的，小于6位的填的都是0
            if ( actTbl.singleActTime != null && actTbl.singleEndTime != null &&
                 actTbl.singleActTime.Length > 6 && actTbl.singleEndTime.Length > 6 &&
                 DateUtils.CheckCopyValidTime(actTbl.singleActCycle, actTbl.singleActTime, actTbl.singleEndTime,0))
            {
                return true;
            }

            // The team window is checked only if the single window did not already report open.
            if (actTbl.mulActTime != null && actTbl.mulEndTime != null &&
                actTbl.mulActTime.Length > 6 && actTbl.mulEndTime.Length > 6 &&
                DateUtils.CheckCopyValidTime(actTbl.mulActCycle, actTbl.mulActTime, actTbl.mulEndTime,0))
            {
                return true;
            }

            //任意为空
            if (actTbl.singleActCycle == null || actTbl.singleActCycle.Equals("\"\"") || actTbl.singleActTime == null || actTbl.singleActTime.Length == 0 || actTbl.singleEndTime == null || actTbl.singleEndTime.Length == 0 ||
                actTbl.mulActCycle == null || actTbl.mulActCycle.Equals("\"\"") || actTbl.mulActTime == null || actTbl.mulActTime.Length == 0 || actTbl.mulEndTime == null || actTbl.mulEndTime.Length == 0)
            {
                // Neither window contains the current time. If any of the six schedule fields is
                // null or empty, or a cycle holds the two-character literal of two quote marks,
                // the activity is treated as having no schedule and so as always open. Only a
                // fully filled schedule outside both windows gives false.
                return true;
            }
            
            return false;
        }
        else
        {
           return false;
        }
    }

    public static int GetLeftTimes(int comActRefId)
    {
        // Source order is the same as in IsFinished, but the final fallback differs: it returns
        // the configured allowance instead of true.
        if (_specialActivitys.ContainsKey(comActRefId))
        {
            if (_specialActivitys[comActRefId]._leftTimesFunc != null)
            {
                // The row is fetched only to pass to the delegate, with no null check. Most
                // delegates in the table ignore it; ids 15 and 24 read it through IsOpenLevel.
                CommonActivityReference tbl = Config.GetCommonActivityReference(comActRefId);
                return _specialActivitys[comActRefId]._leftTimesFunc(tbl);
            }
        }

        if (SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(comActRefId))
        {
            Msg_CopyInfo info = SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic[comActRefId];
            // Today's remaining count, summed with the same clamping as in IsFinished.
            int todayLeftTimes = (info.LeftTodaySingleTimes > 0 ? info.LeftTodaySingleTimes : 0) + (info.LeftVipBuySingleTimes > 0 ? info.LeftVipBuySingleTimes : 0) + (info.LeftTodayTeamTimes > 0 ? info.LeftTodayTeamTimes : 0);
            return todayLeftTimes;
        }

        CommonActivityReference ins = Config.GetCommonActivityReference(comActRefId);
        // Last resort. It returns the configured allowance singleTimes + mulTimes, each clamped at
        // 0, which is the full count and not what remains: 3 and -1 give 3. The row is used
        // without a null check, so the id must exist in config here.
        int ins_todayLeftTimes = (ins.singleTimes > 0 ? ins.singleTimes : 0) + (ins.mulTimes > 0 ? ins.mulTimes : 0);
        return ins_todayLeftTimes;
    }

    public static int GetTotalTimes(int comActRefId)
    {
        CommonActivityReference tbl = Config.GetCommonActivityReference(comActRefId);
        // A missing row gives -1, which GetTimesString turns into an empty string.
        if ( tbl == null )
        {
            return -1;
        }

        // Unlike GetLeftTimes, copy info is never read here: totals come only from a table
        // delegate or the row. Id 25 has no total delegate, so it uses the row.
        if (_specialActivitys.ContainsKey(comActRefId))
        {
            if (_specialActivitys[comActRefId]._totalTimesFunc != null)
            {
                return _specialActivitys[comActRefId]._totalTimesFunc(tbl);
            }
        }

        // Example: singleTimes 2 and mulTimes 1 give a total of 3; a negative value adds 0.
        return (tbl.singleTimes > 0 ? tbl.singleTimes : 0) + (tbl.mulTimes > 0 ? tbl.mulTimes : 0);
    }

    public static string GetTimesString( int curTimes, int totalTimes )
    {
        // Formats "cur/total": 3 and 5 give "3/5", 0 and 5 give "0/5". The result is empty for a
        // total of 0 or less (including GetTotalTimes' -1), for UNLIMITED_TIMES, and for a
        // negative current count. A current count above the total still prints, e.g. "7/5".
        if (totalTimes <= 0 )
        {
            return string.Empty;
        }

        if ( totalTimes == UNLIMITED_TIMES )
        {
            return string.Empty;
        }

        if (curTimes >= 0)
        {
            return string.Empty + curTimes + "/" + totalTimes;
        }
        else
        {
            return string.Empty;
        }
    }

    public static string GetOpenTimeString(int comActId)
    {
        // Returns empty when the id has no config row. Ids 43, 18 and 41 build their text at
        // runtime. Any other id shows the row's timedes text as it is.
        string openTime = string.Empty;
        CommonActivityReference tbl = Config.GetCommonActivityReference(comActId);
        if ( tbl == null )
        {
            return openTime;
        }

        if (comActId == 43) //封堂
        {
            openTime = GangManorPkPanel.GetTime();
        }
        else if ( comActId == 18 )
        {
            string hour;
            int[] weekDay;
            // weekDay comes back as three day indices, and hour as one "HH:mm" string shared by
            // all of them.
            GetInfo_BHZ(out hour, out weekDay);
            for (int i = 0; i < weekDay.Length; ++i)
            {
                // Every day name is followed by the same hour and a space, so three days give
                // "<day1>HH:mm <day2>HH:mm <day3>HH:mm " with a trailing space.
                openTime = openTime + DateUtils.GetWeekDayCN(weekDay[i]) + hour + " ";
            }
        }
        else if ( comActId == 41 ) //备战帮会
        {
            string hour = string.Empty;
            string minyte = string.Empty;
            // GetTime fills both strings by reference from GangManager.OpenServer. They are then
            // joined with " - " between them.
            GangPreFightPanel.GetTime(GangManager.Instance.OpenServer, ref hour, ref minyte);
            openTime = hour + " - " + minyte;
        }
        else
        {
            openTime = tbl.timedes;
        }

        return openTime;
    }

    /// <summary>
    /// hour always stays "21:30"; only weekDay changes. The default weekDay of 1 is replaced on
    /// every call.
    /// </summary>
    public static void GetInfo_DFZDZ( out string hour, out int weekDay )
    {
        hour = "21:30";
        weekDay = 1;  //周一

        // NextManorStateSec is scaled from seconds to milliseconds before conversion. The weekday
        // index of the resulting date becomes the output.
        long time = GangManager.Instance.NextManorStateSec * 1000L; //秒，转为毫秒
        DateTime dt = TimeUtils.ConvertIntDateTime(time);
        weekDay = DateUtils.GetWeekDayIndex(dt.DayOfWeek);
    }

    public static void GetInfo_BHZ(out string hour, out int[] weekDay)
    {
        hour = "21:30";
        weekDay = null;

        // GangFightTime goes to ConvertIntDateTime unscaled, unlike the seconds value scaled by
        // 1000 in GetInfo_DFZDZ.
        DateTime start = TimeUtils.ConvertIntDateTime(GangManager.Instance.GangFightTime);
        int index = DateUtils.GetWeekDayIndex(start.DayOfWeek) ;

        // The default hour is overwritten with the start's zero-padded hour and minute, e.g. 9:05
        // becomes "09:05".
        hour = start.Hour.ToString("d2") + ":" + start.Minute.ToString("d2");
        System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
        // Collects the start day and the two days after it. After each step the index is taken mod
        // 8 and 0 becomes 1, so it wraps from 7 back to 1. A start of 6 gives 6, 7, 1; a start of
        // 7 gives 7, 1, 2; a start of 1 gives 1, 2, 3.
        lst.Add(index++);
        index %= 8; 
        index = index == 0 ? 1 : index;
        lst.Add(index++);
        index %= 8;
        index = index == 0 ? 1 : index;
        lst.Add(index++);

 
        weekDay = lst.ToArray();
    }

    public static void GetInfo_BHYXS(out string hour, out int[] weekDay)
    {
        System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
        hour = string.Empty;
        // Both outputs start empty and stay empty whenever the function returns early.
        weekDay = lst.ToArray();

        DateTime now = TimeUtils.ConvertIntDateTime(Convert.ToDouble(TimeStamp.ServerNowTimeStamp));
        DateTime target = GangManager.Instance.GangPreFightTargetTime;
        // Server open time is held in seconds and scaled by 1000 before conversion, as the
        // server's current timestamp is passed without scaling.
        DateTime st = TimeUtils.ConvertIntDateTime(Convert.ToDouble(GangManager.Instance.OpenServer * 1000L));

        // Returns the empty outputs when the server's current time and GangPreFightTargetTime fall
        // in different weeks, as judged by DateUtils.IsSameWeek.
        if (!DateUtils.IsSameWeek(now, target)) //相同周
        {
            return;
        }

        int st_num = 0;
        string st_hour = string.Empty;
        int end_num = 0;
        string end_hour = string.Empty;
        
        // The window starts 93 hours before the target, but never before server open. Target
        // Sunday 21:00 minus 93 hours is Thursday 00:00. If that moment is not after server open,
        // the server open time is used instead.
        if (target.AddHours(-93).Ticks > st.Ticks)
        {
            DateTime start = target.AddHours(-93);
            st_num = DateUtils.GetWeekDayIndex(start.DayOfWeek);
            st_hour = start.Hour.ToString("d2") + ":" + start.Minute.ToString("d2");
        }
        else //开服开始
        {
            st_num = DateUtils.GetWeekDayIndex(st.DayOfWeek);
            st_hour = st.Hour.ToString("d2") + ":" + st.Minute.ToString("d2");
        }

        DateTime end = target.AddSeconds(900);
        end_num = DateUtils.GetWeekDayIndex(end.DayOfWeek);
        end_hour = end.Hour.ToString("d2") + ":" + end.Minute.ToString("d2");

        
        // Only the start hour is reported.
        hour = st_hour;

        // Lists every day index from the start day through 7; a start of 4 gives 4, 5, 6, 7.
        for (int i = st_num; i <= 7; ++i)
        {
            lst.Add(i);
        }
       
        
        weekDay = lst.ToArray();
    }


    /// <summary>
    /// Puts activities that are both open now and unfinished first. Within each group, higher sort
    /// values come first.
    /// </summary>
    public class ActivityComparerDaily : System.Collections.Generic.IComparer<int>
    {
        const int w_not_finish = 100000;
        const int w_tbl_sort = 1;

        public ActivityComparerDaily()
        {
        }

        #region IComparer<int> 成员

        /// <summary>
        /// Each comparison looks up both rows and re-runs IsFinished and IsInOpenTime, so one sort
        /// calls the table delegates many times. Both rows must exist, since sort is read without a
        /// null check.
        /// </summary>
        public int Compare(int x, int y)
        {
            // 完成和不完成的都是开着的活动，不完成的排在前面，刚开始为都没完成
            CommonActivityReference xRef = Config.GetCommonActivityReference(x);
            CommonActivityReference yRef = Config.GetCommonActivityReference(y);

            int xWeight = 0, yWeight = 0;
            // Open and unfinished adds 100000; anything else subtracts 100000. The 200000 gap
            // keeps the groups apart as long as sort values differ by less than that. Example: x
            // open and unfinished with sort 5 weighs 100005; y finished with sort 20 weighs
            // -99980, so x sorts first.
            xWeight += !CommonActivityManager.IsFinished(xRef) && CommonActivityManager.IsInOpenTime(xRef) ? w_not_finish : -100000;
            xWeight += xRef.sort * w_tbl_sort;

            yWeight += !CommonActivityManager.IsFinished(yRef) && CommonActivityManager.IsInOpenTime(yRef) ? w_not_finish : -100000;
            yWeight += yRef.sort * w_tbl_sort;

            // A higher weight returns -1, which gives descending order. Equal weights return 0,
            // with no further tie-break.
            if (xWeight > yWeight)
            {
                return -1;
            }

            if (xWeight < yWeight)
            {
                return 1;
            }

            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Weights three states that exclude each other: open and unfinished (100000), unfinished but
    /// outside its window (10000), and finished (1000), each plus sort. Descending order ranks them
    /// in that order. The groups stay apart while sort values differ by less than 9000, the
    /// smallest gap between state weights. Example: unfinished and closed with sort 3 weighs 10003
    /// and ranks above finished with sort 50 at 1050.
    /// </summary>
    public class ActivityComparerLimit : System.Collections.Generic.IComparer<int>
    {
        const int w_not_finish = 100000;
        const int w_not_open = 10000;
        const int w_finish = 1000;
        const int w_tbl_sort = 1;

        public ActivityComparerLimit()
        {
        }
        #region IComparer<int> 成员

        public int Compare(int x, int y)
        {
            CommonActivityReference xRef = Config.GetCommonActivityReference(x);
            CommonActivityReference yRef = Config.GetCommonActivityReference(y);

            int xWeight = 0, yWeight = 0;

            // Per side, IsFinished runs up to three times and IsInOpenTime twice. Their results
            // must stay the same within one comparison for exactly one state weight to apply.
            if (!CommonActivityManager.IsFinished(xRef) && CommonActivityManager.IsInOpenTime(xRef))
            {
                xWeight += w_not_finish;
            }
            if (!CommonActivityManager.IsFinished(xRef) && !CommonActivityManager.IsInOpenTime(xRef))
            {
                xWeight += w_not_open;
            }
            if (CommonActivityManager.IsFinished(xRef))
            {
                xWeight += w_finish;
            }
            xWeight += xRef.sort * w_tbl_sort;


            if (!CommonActivityManager.IsFinished(yRef) && CommonActivityManager.IsInOpenTime(yRef))
            {
                yWeight += w_not_finish;
            }
            if (!CommonActivityManager.IsFinished(yRef) && !CommonActivityManager.IsInOpenTime(yRef))
            {
                yWeight += w_not_open;
            }
            if (CommonActivityManager.IsFinished(yRef))
            {
                yWeight += w_finish;
            }
            yWeight += yRef.sort * w_tbl_sort;

            if (xWeight > yWeight)
            {
                return -1;
            }

            if (xWeight < yWeight)
            {
                return 1;
            }

            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Orders activities in ascending order, first by openLevel, then by id. The weight is
    /// openLevel*1000 + id, so level 25 id 40 (25040) comes before level 30 id 12 (30012). Level
    /// decides only while ids differ by less than 1000.
    /// </summary>
    public class ActivityComparerNotOpen : System.Collections.Generic.IComparer<int>
    {
        const int w_level = 1000;
        const int w_tbl = 1;

        public ActivityComparerNotOpen()
        {
        }
        #region IComparer<int> 成员

        public int Compare(int x, int y)
        {
            CommonActivityReference xRef = Config.GetCommonActivityReference(x);
            CommonActivityReference yRef = Config.GetCommonActivityReference(y);

            int xWeight = 0, yWeight = 0;
            xWeight += xRef.openLevel * w_level;
            xWeight += xRef.id * w_tbl;
          
            yWeight += yRef.openLevel * w_level;
            yWeight += yRef.id * w_tbl;
          
            // Unlike the other two comparers, a higher weight returns 1, so lower levels come
            // first.
            if (xWeight > yWeight)
            {
                return 1;
            }

            if (xWeight < yWeight)
            {
                return -1;
            }

            return 0;
        }
        #endregion
    }

    // 公会活动特殊处理

    static Dictionary<int, _SpecialActivityFuncs> _specialActivitys = new Dictionary<int, _SpecialActivityFuncs>()
    {
        // 本周历练每日任务
        { 7, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Id 7 remaining is the daily reward cap minus completed daily missions. With
                    // no finished delegate, it is finished only at exactly 0, and it uses the
                    // configured windows.
                    return QuestManager.Instance.DAILY_TOTAL_REWARD_TIMES - QuestManager.Instance.CompleteDailyMissionNum;
                },
                (tbl) =>
                {
                    return QuestManager.Instance.DAILY_TOTAL_REWARD_TIMES;
                },
                null,
                null
             )
        },
        // 校场切磋
        { 8, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Id 8 uses the loaded offline PK panel's CurPKCount. Before that data exists,
                    // it reports the VIP-adjusted challenge allowance, the same value used as the
                    // total, so the count reads full until the data arrives.
                    return (PKDataModel.Instance.OfflinePkPanelData != null ? PKDataModel.Instance.OfflinePkPanelData.CurPKCount : VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, "VIP_PRIVILECE_ARENA_CHALLENGE_ADD"));
                },
                (tbl) =>
                {
                    return VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, "VIP_PRIVILECE_ARENA_CHALLENGE_ADD");
                },
                null,
                null
             )
        },
        // 寻宝
        { 9, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    // Id 9 never counts as finished. Its open state comes from
                    // CopySceneManager.GetWukuiOpenTimeStatus instead of the configured windows.
                    return false;
                },
                (tbl) =>
                {
                    return CopySceneManager.Instance.GetWukuiOpenTimeStatus();
                }
             )
        },
        // 东方朔篝火晚会
        { 10, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                null
             )
        },
        // 随机副本
        { 15, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Below the open level the count is 1, so the activity is not finished. At or
                    // above that level it is 1 while RandCopyLeftSec is positive and 0 otherwise.
                    // Example: level met with 0 seconds left gives 0, so IsFinished returns true.
                    return (IsOpenLevel(tbl) && CopySceneManager.Instance.RandCopyLeftSec > 0) ? 1 : IsOpenLevel(tbl) ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 世界BOSS
        { 16, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                (tbl)=>
                {
                    // constant1 of world_boss_time must hold at least six comma-separated values,
                    // read as three start/end pairs. The boss counts as open if any pair contains
                    // the current time, with "-1" passed as the cycle.
                    Constant ins = Config.GetConstant("world_boss_time");
                    string[] strs = ins.constant1.Split(',');
                    return DateUtils.CheckCopyValidTime("-1", strs[0], strs[1],0)
                        || DateUtils.CheckCopyValidTime("-1", strs[2], strs[3],0)
                        || DateUtils.CheckCopyValidTime("-1", strs[4], strs[5],0);
                }
             )
        },
        // 排位赛
        { 18, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                null
             )
        },
        // 排位赛
        { 20, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    // Id 20 never finishes; its open state comes from
                    // CopySceneManager.GetPVPActivityTimeStatus.
                    return false;
                },
                (tbl) =>
                {
                    return CopySceneManager.Instance.GetPVPActivityTimeStatus();
                }
             )
        },
        // 七侠决斗
        { 21, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Ids 21, 22 and 23 reduce to a flag: 1 left until done, then 0, with a total
                    // of 1.
                    return MultiPlayerMissionManager.Instance.JDQXHaveDone() ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 惩奸除恶
        { 22, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return ChaoDuYouHunManager.Instance.HaveNotDone() ? 1 : 0;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 科举答题
        { 23, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // A question id of -1 reads as nothing left (0); any other id reads as 1.
                    return ExamManager.Instance.curQuestionId == -1 ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 行酒
        { 24, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Same level rule as id 15, with BonfirePartyManager.bHasDrinkTimes in place
                    // of the remaining seconds.
                    return IsOpenLevel(tbl) && BonfirePartyManager.Instance.bHasDrinkTimes ? 1 : IsOpenLevel(tbl) ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 美酒商铺
        { 25, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Id 25 has no total delegate, so GetTotalTimes uses the row. Truck status 1
                    // means 0 left and finished. With no gang status loaded it reports 1 left and
                    // not finished.
                    return GangManager.Instance.GangActivityStatus != null ? (GangManager.Instance.GangActivityStatus.GangTruckStatus == 1 ? 0 : 1) : 1;
                },
                null,
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.GangActivityStatus.GangTruckStatus == 1 : false;
                },
                (tbl) =>
                {
                    // Open only while GangTruckStart is 0. With no gang status it counts as
                    // closed, and the configured windows are never checked.
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.GangActivityStatus.GangTruckStart == 0 : false;
                }
             )
        },
        // 建设帮会
        { 26, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    // Id 26 finishes once the player's tree points reach the gang maximum. Its
                    // count stays UNLIMITED_TIMES, and it is always open.
                    return GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint;
                },
                (tbl) =>
                {
                    return true;
                }
             )
        },
        // 帮会怪兽
        { 29, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Maximum feeds minus feeds done; with no gang status, the full maximum is
                    // reported. Finished at exactly 0.
                    return GangManager.Instance.MaxGangBeastFeedTimes - (GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.GangActivityStatus.GangBeastTimes : 0);
                },
                (tbl) =>
                {
                    return GangManager.Instance.MaxGangBeastFeedTimes;
                },
                null,
                null
             )
        },
        // 帮会大作
        { 30, new _SpecialActivityFuncs( 
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? (GangManager.Instance.GangActivityStatus.GangDaZuoStatus == 1 ? 0 : 1) : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                (tbl) =>
                {
                    // Status 1 means finished; with no gang status it is not finished. The
                    // activity is always open.
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.GangActivityStatus.GangDaZuoStatus == 1 : false;
                },
                (tbl) =>
                {
                    return true;
                }
             )
        },
        // 帮会领取福利 （帮会分配）
        { 31, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return GangManager.Instance.HasReceiveGangWelfare ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 帮会福利 （运送）
        { 32, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Status 0 gives 1 left, and status 1 counts as finished. Any other status
                    // gives 0 left but still not finished, because the finished delegate decides
                    // instead of the count.
                    return GangManager.Instance.GangActivityStatus != null ? (GangManager.Instance.GangActivityStatus.GangCircleStatus == 0 ? 1 : 0) : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.GangActivityStatus.GangCircleStatus == 1 : false;
                },
                (tbl) =>
                {
                    return true;
                }
             )
        },
        // 帮会捐赠
        { 33, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Id 33 remaining is the maximum donations minus GangManager.GangDonateTimes,
                    // finished at exactly 0 and always open.
                    return GangManager.Instance.MaxGangDonateTimes - GangManager.Instance.GangDonateTimes;
                },
                (tbl) =>
                {
                    return GangManager.Instance.MaxGangDonateTimes;
                },
                null,
                (tbl) =>
                {
                    return true;
                }
             )
        },
        // 帮会派对
        { 34, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return (UNLIMITED_TIMES);
                },
                (tbl) =>
                {
                    return (UNLIMITED_TIMES);
                },
                (tbl) =>
                {
                    // Id 34 reads GangDonateTimes on the gang status object, not the GangManager
                    // counter used by id 33, and counts as finished only when that value equals 1.
                    return GangManager.Instance.GangActivityStatus != null ? (GangManager.Instance.GangActivityStatus.GangDonateTimes == 1) : false;
                },
                (tbl) =>
                {
                    return true;
                }
             )
        },
        // 帮会晓嵩普通
        { 35, new _SpecialActivityFuncs( 
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                (tbl) =>
                {
                    // Id 35 has no finished delegate and an UNLIMITED_TIMES count, so it never
                    // finishes; it is always open.
                    return true;
                }
             )
        },
        // 帮会晓嵩残酷
        { 36, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    // Id 36 never finishes. With no open delegate, it uses the configured windows.
                    return false;
                },
                null
             )
        },
        // 武林周常任务
        { 37, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    Constant ins = Config.GetConstant("weekly_mission");
                    // constant7[1] of weekly_mission serves as the weekly cap for both total and
                    // remaining; remaining subtracts the weekly circles done.
                    return ins.constant7[1] - QuestManager.Instance.CurWeeklyCircleTotalDoneNum;
                },
                (tbl) =>
                {
                    Constant ins = Config.GetConstant("weekly_mission");
                    return ins.constant7[1];
                },
                null,
                null
             )
        },
        // 武林城战
        { 38, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                null
             )
        },
        // 屠龙任务
        { 40, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Id 40 is a single-run flag: 0 once the dragon mission is finished, 1 before.
                    return QuestManager.Instance.IsAlreadyFinishDragonMission ? 0 : 1;
                },
                (tbl) =>
                {
                    return 1;
                },
                null,
                null
             )
        },
        // 抽屉宝箱
        { 41, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Ids 38, 41 and 43 are unlimited and use the configured windows.
                    // GetOpenTimeString still builds the schedule text for 41 and 43 at runtime.
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                null
             )
        },
        // 蒙语武场
        { 43, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                (tbl) =>
                {
                    return UNLIMITED_TIMES;
                },
                null,
                null
             )
        },
        // 帮会率领帮会副本
        { 48, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    // Ids 48 to 52 each take their cap from a different slot of
                    // GangManager.activityTbl.constant7 (0, 4, 3, 2, 1 in id order) and subtract
                    // the matching gang counter. Without gang status the full cap is shown, and
                    // finished means exactly 0.
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.activityTbl.constant7[0] - GangManager.Instance.GangActivityStatus.GangBoxTimes : GangManager.Instance.activityTbl.constant7[0];
                },
                (tbl) =>
                {
                    return GangManager.Instance.activityTbl.constant7[0];
                },
                null,
                null
             )
        },
        // 帮会火烧青age副本
        { 49, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.activityTbl.constant7[4] - GangManager.Instance.GangActivityStatus.GangHSQJTimes : GangManager.Instance.activityTbl.constant7[4];
                },
                (tbl) =>
                {
                    return GangManager.Instance.activityTbl.constant7[4];
                },
                null,
                null
             )
        },
        // 帮会天晨道绑定
        { 50, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.activityTbl.constant7[3] - GangManager.Instance.GangActivityStatus.GangTCDBTimes : GangManager.Instance.activityTbl.constant7[3];
                },
                (tbl) =>
                {
                    return GangManager.Instance.activityTbl.constant7[3];
                },
                null,
                null
             )
        },
        // 帮会破禾楼司副本
        { 51, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.activityTbl.constant7[2] - GangManager.Instance.GangActivityStatus.GangPHLSTimes : GangManager.Instance.activityTbl.constant7[2];
                },
                (tbl) =>
                {
                    return GangManager.Instance.activityTbl.constant7[2];
                },
                null,
                null
             )
        },
        // 帮会借兵山房武副本
        { 52, new _SpecialActivityFuncs(
                (tbl) =>
                {
                    return GangManager.Instance.GangActivityStatus != null ? GangManager.Instance.activityTbl.constant7[1] - GangManager.Instance.GangActivityStatus.GangJBSWTimes : GangManager.Instance.activityTbl.constant7[1];
                },
                (tbl) =>
                {
                    return GangManager.Instance.activityTbl.constant7[1];
                },
                null,
                null
             )
        }
    };

    /// <summary>
    /// Per-activity overrides, held by value in the table, with constructor order left, total,
    /// finished, open. A null total or open delegate falls back to the row's data. A null finished
    /// delegate makes IsFinished compare the left delegate to 0, so an entry needs a left delegate
    /// unless it supplies a finished one.
    /// </summary>
    struct _SpecialActivityFuncs
    {
        public Func<CommonActivityReference, int> _leftTimesFunc;
        public Func<CommonActivityReference, int> _totalTimesFunc;
        public Func<CommonActivityReference, bool> _isFinishedFunc;
        public Func<CommonActivityReference, bool> _isOpenTimeFunc;

        public _SpecialActivityFuncs(Func<CommonActivityReference, int> leftTimesFunc, Func<CommonActivityReference, int> totalTimesFunc,
                                    Func<CommonActivityReference, bool> isFinishedFunc, Func<CommonActivityReference, bool> isOpenTimeFunc)
        {
            this._leftTimesFunc = leftTimesFunc;
            this._totalTimesFunc = totalTimesFunc;
            this._isFinishedFunc = isFinishedFunc;
            this._isOpenTimeFunc = isOpenTimeFunc;
        }
    }
}
