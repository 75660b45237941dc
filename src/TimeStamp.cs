/*
 * Keeps two server time stamps moving forward on local time between syncs: a continuous stamp and
 * a current-time stamp. The single instance is created by GetMe, which also registers OnTick with
 * GameTimer; until then the static getters return -1. SyncServerContinuousStamp records the local
 * Environment.TickCount, and each OnTick then adds the milliseconds elapsed since the last tick to
 * both stamps. The static formatting helpers turn second-based stamps and durations into text and
 * do not use the instance.
 */
using System;
//服务器时间戳
public class TimeStamp
{
    private static TimeStamp _Me;

    public TimeStamp()
    {
    }

    public static TimeStamp GetMe()
    {
        if (_Me == null)
        {
            _Me = new TimeStamp();
            GameTimer.GetMe().AddTimer(new OnTimeTick(_Me.OnTick), 0, -1);
        }
        return _Me;
    }

    public static int ServerContinuousStamp
    {
        get
        {
            if (_Me == null)
                return -1;
            return _Me._ServerContinuousStamp;
        }
    }

    public static long ServerNowTimeStamp
    {
        get
        {
            if (_Me == null)
                return -1;
            return _Me._ServerNowTimeStamp;
        }
    }

    private int _ServerContinuousStamp = -1;//连续时间戳
    private int _SyncTick = -1;//同步时间时本地时间戳间隔
    private int _SyncContinuousStamp = -1;//同步时间时本地时间戳连续时间戳
    private long _ServerNowTimeStamp = -1;//同步时间时服务器时间戳间隔

    //同步当前时间
    public void SyncServerNowTimeStamp(long serverStamp)
    {
        _ServerNowTimeStamp = serverStamp;
    }

    //同步连续时间
    public void SyncServerContinuousStamp(int ServerStamp)
    {
        _ServerContinuousStamp = ServerStamp;
        _SyncContinuousStamp = ServerStamp;
        _SyncTick = Environment.TickCount;
        // Setting the flag here is what enables OnTick; a call to SyncServerNowTimeStamp alone
        // does not start it, so the current-time stamp advances only after a continuous sync.
        _SyncOnce = true;
    }
    private bool _SyncOnce = false;//同步一次服务器时间
    private void OnTick()
    {
        if (_SyncOnce)
        {
            int tickCount = Environment.TickCount;
            // Environment.TickCount is a 32-bit millisecond counter that wraps to negative values;
            // when it drops below the recorded tick, the method resyncs at the present stamp,
            // dropping that interval instead of adding a negative one.
            if (tickCount < _SyncTick)
            {//计算超过32位的问题
                SyncServerContinuousStamp(_ServerContinuousStamp);
            }
            else
            {
                // Both stamps grow by the same elapsed milliseconds, e.g. sync tick 100000 and
                // stamp 5000 give 5040 at tick 100040, and the recorded tick moves forward so the
                // next step counts from here.
                _ServerContinuousStamp = tickCount - _SyncTick + _ServerContinuousStamp;
                _ServerNowTimeStamp = tickCount - _SyncTick + _ServerNowTimeStamp;
                _SyncTick = tickCount;
            }
        }
    }


    /// <summary>
    /// 以上是用于计时的时间戳
    /// 以下是用于与时间的 获得时间时戳字符串。
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public static DateTime GetNormalTime(string timeStamp)
    {
        DateTime time0 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Appending seven zeros multiplies the seconds by 10^7 to get 100-nanosecond ticks, e.g.
        // "60" becomes 600000000 ticks, 60 seconds; non-numeric input throws from long.Parse.
        long timeCount = long.Parse(timeStamp + "0000000");
        TimeSpan span = new TimeSpan(timeCount);
        return time0.Add(span);
    }

    public static string GetFormatStrTime(string timeStamp)
    {
        return GetNormalTime(timeStamp).ToString("yyyy-MM-dd HH:mm:ss");
    }
    public static string GetDateFormatStrTime(string timeStamp)
    {
        return GetNormalTime(timeStamp).ToString("yyyy-MM-dd");
    }
    public static string GetDifFormatStrTime(string timeStamp)
    {
        // Formats the time elapsed since the stamp with formatType 1.
        return GetFormatStrTime((float)(DateTime.Now - GetNormalTime(timeStamp)).TotalSeconds, 1);

    }
    public static string GetFormatStrTime(float sc, int formatType)
    {
        string strD = Config.GetDictionary(3034)._CN;
        string strH = Config.GetDictionary(3028)._CN;
        string strM = Config.GetDictionary(3035)._CN;
        string strS = Config.GetDictionary(3036)._CN;
        String str = string.Empty;
        int t = (int)sc;
        // formatType 0 adds the seconds to today's midnight; above one day the output is a full
        // date and time on a later day.
        DateTime time = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")).AddMilliseconds(t * 1000);
        if (formatType == 0)
        {
            if (t > 86400)
            {
                str = time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (t > 3600)
            {
                str = time.ToString("HH:mm:ss");
            }
            else if (t >= 0)
            {
                str = time.ToString("mm:ss");
            }
        }
        else if (formatType == 1)
        {
            if (t > 86400)
            {
                // formatType 1 lists every unit down to seconds with the dictionary unit words,
                // e.g. 3725 gives 1 strH 2 strM 5 strS; exactly 3600 falls to the minute branch as
                // 60 minutes, and zero or negative gives an empty string.
                str = (t / 86400) + strD + (t / 3600 % 24) + strH + (t / 60 % 60) + strM + (t % 60) + strS;
            }
            else if (t > 3600)
            {
                str = (t / 3600) + strH + (t / 60 % 60) + strM + (t % 60) + strS;
            }
            else if (t > 60)
            {
                str = (t / 60 % 60) + strM + (t % 60) + strS;
            }
            else if (t > 0)
            {
                str = (t % 60) + strS;
            }
        }
        else if (formatType == 2)
        {
            if (t > 86400)
            {
                // formatType 2 shows only the largest unit, rounded down; 60 seconds or less,
                // negatives included, gives dictionary entry 3037 instead.
                str = (t / 86400) + strD;
            }
            else if (t > 3600)
            {
                str = (t / 3600) + strH;
            }
            else if (t > 60)
            {
                str = (t / 60) + strM;
            }
            else
            {
                str = Config.GetDictionary(3037)._CN;
            }
        }
        // Any other formatType returns an empty string.
        return str;
    }

    public static string GetFormatStrTime(float sc)
    {
        string str = string.Empty;
        int t = (int)sc;
        // Largest unit only, with exactly 3600 shown as 60m and zero or negative seconds as an
        // empty string.
        if (t > 3600)
        {
            str = (t / 3600) + "h";
        }
        else if (t >= 60)
        {
            str = (t / 60) + "m";
        }
        else if (t > 0)
        {
            str = t + "s";
        }
        return str;
    }

    public static string GetFormatStrTimeEx(float sc)
    {
        string str = string.Empty;
        int t = (int)sc;
        DateTime time = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")).AddMilliseconds(t * 1000);
        if (t > 3600)
        {
            // Above one hour the text is hours and two-digit minutes, e.g. 3725 gives 1:02.
            str = (t / 3600) + ":" + (t/ 60 % 60).ToString("D2");
        }
        else if (t >= 0)
        {
			str = time.ToString ("mm:ss");
        }
        return str;
    }
    public static bool IsSameDay(int day)
    {
        int dayOfYear = DateTime.Now.DayOfYear;
        // Only the day of the year is compared, so the same date in another year also matches.
        if (dayOfYear == day)
        {
            return true;
        }
        return false; 
    }

    public static string GetFormatStrTime(long start, long end)
    {
        string str = string.Empty;
        if (end <= start)
            return str;
        // Inputs are milliseconds; the difference becomes whole seconds, and an empty string is
        // returned when end is not after start.
        return GetFormatStrTime((int)((end - start) / 1000));
    }

    public static string GetFormatStrTime(int sec)
    {
        string str = string.Empty;
        int t = sec;
        if (t > 86400)
        {
            str = (t / 86400) + Config.GetDictionary(3038)._CN;
        }
        else if (t > 3600)
        {
            // At or under one hour the form is minutes and two-digit seconds, e.g. 125 gives 2:05
            // and 3600 gives 60:00; a negative value returns empty.
            str = (t / 3600) + ":" + (t / 60 % 60).ToString("D2");
        }
        else if (t >= 0)
        {
            str = (t / 60) + ":" + (t % 60).ToString("D2");
        }
        return str;
    }

    public static long GetFormatStrTickCount(string str)
    {
        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Returns milliseconds, not DateTime ticks: the tick difference from the local 1970 epoch
        // divided by 10000.
        long ticks = (DateTime.Parse(str).Ticks - dt.Ticks) / 10000;
        return ticks;
    }
}
