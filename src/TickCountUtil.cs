/*
 * Estimates the server's tick count from elapsed local time, at one tick per 40 ms frame.
 * BeginUpdate sets the starting count and registers UpdateTick with GameTimer; EndUpdate removes
 * it.
 */
using System;

public class TickCountUtil
{
    private static DateTime lastupdatetime;
    public static int ServerTickCount { get; set; }
    public static int ClientTickCount { get; set; }
    //开始时间
    public static DateTime BeginDateTime = new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime();
    private static OnTimeTick update = new OnTimeTick(UpdateTick);
    private static int serverframe = 40;

    private static int serverinitcount = 0;//服务器开始的偏差值

    /// <summary>
    /// 开启计时器
    /// </summary>
    /// <param name="nServerCount">服务器的时间戳sc</param>
    /// <param name="nOverTime">从当前到时间戳执行的总时间。</param>
    public static void BeginUpdate(int nServerCount, long nOverTime)
    {
        lastupdatetime = DateTime.Now;
        // Elapsed time is turned into frames, e.g. count 1000 with 200 ms gives 1005.
        serverinitcount = nServerCount + (int)(nOverTime / serverframe);
        ServerTickCount = serverinitcount;
        GameTimer.GetMe().AddTimer(update, 0, -1);
    }

    public static void EndUpdate()
    {
        GameTimer.GetMe().DelTimer(update);
    }

    public static void UpdateTick()
    {
        TimeSpan timespan = DateTime.Now - lastupdatetime;
        // The cast applies to the milliseconds before the integer division, e.g. 1000 ms adds 25
        // ticks.
        ServerTickCount = serverinitcount + (int)timespan.TotalMilliseconds / serverframe;
    }
}
