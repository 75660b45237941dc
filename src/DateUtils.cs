using System;

/// <summary>
/// Weekday and opening-window checks for activities and copies. Weekdays are numbered Monday = 1 to
/// Sunday = 7; "now" is the server's time (TimeStamp.ServerNowTimeStamp) in local time.
/// </summary>
public static class DateUtils
{
    private static readonly string[] mWeekTips = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };
    private static readonly string[] mWeekDayCN = { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };

    /// <summary>
    /// The date seen by the previous CheckIfDiffDay() call.
    /// </summary>
    private static DateTime mLastDay = DateTime.MinValue;

    private static DateTime ServerNow
    {
        get { return TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp); }
    }

    public static int GetWeekDayIndex(DayOfWeek day)
    {
        return day == DayOfWeek.Sunday ? 7 : (int)day;
    }

    /// <summary>
    /// Numbers past 7 go round the week again (8 is Monday).
    /// </summary>
    public static string getWeekTip(int weekDay)
    {
        return mWeekTips[WeekSlot(weekDay)];
    }

    public static string GetWeekDayCN(int weekDay)
    {
        return mWeekDayCN[WeekSlot(weekDay)];
    }

    public static string GetWeekDayCN(DayOfWeek day)
    {
        return GetWeekDayCN(GetWeekDayIndex(day));
    }

    private static int WeekSlot(int weekDay)
    {
        return ((weekDay - 1) % 7 + 7) % 7;
    }

    /// <summary>
    /// True when the server's time lies in [start - startOffsetMin minutes, end] of today and today
    /// is one of the weekdays in cycle. cycle is "-1" (every day) or a comma list of weekday
    /// numbers; an empty cycle sets no weekday. start and end are times of day ("21:30:00").
    /// </summary>
    public static bool CheckCopyValidTime(string cycle, string start, string end, int startOffsetMin = 0)
    {
        TimeSpan startTime;
        TimeSpan endTime;
        if (!TimeSpan.TryParse(start, out startTime) || !TimeSpan.TryParse(end, out endTime))
        {
            return false;
        }

        DateTime now = ServerNow;
        if (!InCycle(cycle, GetWeekDayIndex(now.DayOfWeek)))
        {
            return false;
        }

        TimeSpan time = now.TimeOfDay;
        return time >= startTime - TimeSpan.FromMinutes(startOffsetMin) && time <= endTime;
    }

    private static bool InCycle(string cycle, int weekDay)
    {
        if (string.IsNullOrEmpty(cycle) || cycle == "\"\"")
        {
            return true;
        }

        string[] days = cycle.Split(',');
        for (int i = 0; i < days.Length; i++)
        {
            int day;
            if (int.TryParse(days[i].Trim(), out day) && (day == -1 || day == weekDay))
            {
                return true;
            }
        }
        return false;
    }

    public static bool CurrentInWeeks(int[] weekDays)
    {
        int today = GetWeekDayIndex(ServerNow.DayOfWeek);
        return Array.IndexOf(weekDays, today) >= 0;
    }

    /// <summary>
    /// True when both times fall in the same Monday-to-Sunday week.
    /// </summary>
    public static bool IsSameWeek(DateTime a, DateTime b)
    {
        return WeekStart(a) == WeekStart(b);
    }

    private static DateTime WeekStart(DateTime time)
    {
        return time.Date.AddDays(1 - GetWeekDayIndex(time.DayOfWeek));
    }

    /// <summary>
    /// True once each time the system date has changed since the previous call; the first call
    /// only records the date.
    /// </summary>
    public static bool CheckIfDiffDay()
    {
        DateTime today = DateTime.Now.Date;
        if (mLastDay == DateTime.MinValue)
        {
            mLastDay = today;
            return false;
        }
        if (today == mLastDay)
        {
            return false;
        }
        mLastDay = today;
        return true;
    }

    /// <summary>
    /// True when two server times (milliseconds since 1970) fall on different local days.
    /// </summary>
    public static bool CheckIfDiffDay(long msA, long msB)
    {
        return TimeUtils.ConvertIntDateTime(msA).Date != TimeUtils.ConvertIntDateTime(msB).Date;
    }
}
