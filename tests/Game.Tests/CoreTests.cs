using System;
using System.Reflection;
using SHJXCORE;
using UnityEngine;
using Xunit;

public class CoreTests
{
    // Shaped like the client's managers: one overrides Release and calls the base (ShopManager),
    // the other does not override it (BagManager); GameManager.ResetAllData releases both on logout.
    class ShopLike : Singleton<ShopLike>
    {
        public int cleared;
        public System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();

        public override void Release()
        {
            base.Release();
            items.Clear();
            cleared++;
        }
    }

    class BagLike : Singleton<BagLike>
    {
        public int gold;
    }

    [Fact]
    public void ReleaseOnLogoutGivesFreshManagers()
    {
        BagLike.Instance.gold = 500;
        ShopLike.Instance.items.Add(7);
        ShopLike before = ShopLike.Instance;
        Assert.Same(BagLike.Instance, BagLike.Instance);

        BagLike.Instance.Release();
        ShopLike.Instance.Release();

        Assert.Equal(0, BagLike.Instance.gold);
        Assert.NotSame(before, ShopLike.Instance);
        Assert.Empty(ShopLike.Instance.items);
        Assert.Equal(1, before.cleared);
    }

    [Fact]
    public void ServerMillisecondsShowAsLocalTime()
    {
        DateTime local = new DateTime(2016, 5, 3, 21, 30, 15, DateTimeKind.Local);
        double ms = (local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

        DateTime shown = TimeUtils.ConvertIntDateTime(ms);

        Assert.Equal(local, shown);
        Assert.Equal("2016-05-03 21:30", TimeUtils.GetFormatDate(shown, ' '));
        // A long second count times 1000 (GangPreFightPanel: OpenServer * 1000L) converts the same way.
        long openServer = (long)(ms / 1000);
        Assert.Equal(local, TimeUtils.ConvertIntDateTime(openServer * 1000L));
    }

    // A new run of the game reads the stand-in's PlayerPrefs file again: dropping its loaded copy
    // stands for that.
    static void RestartPlayerPrefs()
    {
        typeof(PlayerPrefs).GetField("s_Values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    [Fact]
    public void AccountAndServerAreKeptAcrossARestart()
    {
        string userKey = "CoreTests.UserName";
        string serverKey = "CoreTests.ServerId";
        DataStorage.GetInstance.SetPlayerInfo(userKey, "hero01", false);
        DataStorage.GetInstance.SetPlayerInfo(serverKey, 3);

        RestartPlayerPrefs();

        // QuickLoginPanel asks PlayerPrefs for the key, then reads it through DataStorage.
        Assert.True(PlayerPrefs.HasKey(userKey));
        string user = null;
        int server = 0;
        Assert.True(DataStorage.GetInstance.GetPlayerInfo(userKey, ref user));
        Assert.True(DataStorage.GetInstance.GetPlayerInfo(serverKey, ref server));
        Assert.Equal("hero01", user);
        Assert.Equal(3, server);

        DataStorage.GetInstance.DeletePlayerInfo(userKey);
        DataStorage.GetInstance.DeletePlayerInfo(serverKey);
        RestartPlayerPrefs();

        int kept = 42;
        Assert.False(DataStorage.GetInstance.IsHaveKey(userKey));
        Assert.False(DataStorage.GetInstance.GetPlayerInfo(serverKey, ref kept));
        Assert.Equal(42, kept);
    }

    static long ServerMs(DateTime local)
    {
        return (long)(local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
    }

    [Fact]
    public void ActivityWindowsFollowTheServerClock()
    {
        // A Wednesday, 20:10 on the server's clock.
        DateTime now = new DateTime(2016, 5, 4, 20, 10, 0, DateTimeKind.Local);
        TimeStamp.GetMe().SyncServerNowTimeStamp(ServerMs(now));

        Assert.True(DateUtils.CheckCopyValidTime("3,5", "20:00:00", "21:00:00"));
        Assert.False(DateUtils.CheckCopyValidTime("1,2", "20:00:00", "21:00:00"));
        Assert.False(DateUtils.CheckCopyValidTime("-1", "20:30:00", "21:00:00", 0));
        // CopySceneManager opens the boss window early by the first bcTime field, in minutes.
        Assert.True(DateUtils.CheckCopyValidTime("-1", "20:30:00", "21:00:00", 30));
        Assert.True(DateUtils.CurrentInWeeks(new int[] { 1, 3 }));
    }

    [Fact]
    public void WeekdaysCountFromMonday()
    {
        Assert.Equal(7, DateUtils.GetWeekDayIndex(DayOfWeek.Sunday));
        Assert.Equal(1, DateUtils.GetWeekDayIndex(DayOfWeek.Monday));
        // GangPkPanel lists three fight days with weekDay++, past Sunday into Monday.
        Assert.Equal(DateUtils.getWeekTip(1), DateUtils.getWeekTip(8));
        Assert.True(DateUtils.IsSameWeek(new DateTime(2016, 5, 2), new DateTime(2016, 5, 8, 23, 0, 0)));
        Assert.False(DateUtils.IsSameWeek(new DateTime(2016, 5, 8), new DateTime(2016, 5, 9)));
        // GangPKGroupPanel skips matches that start on another day than the server's today.
        DateTime evening = new DateTime(2016, 5, 4, 23, 50, 0, DateTimeKind.Local);
        Assert.False(DateUtils.CheckIfDiffDay(ServerMs(evening), ServerMs(evening.AddMinutes(5))));
        Assert.True(DateUtils.CheckIfDiffDay(ServerMs(evening), ServerMs(evening.AddMinutes(15))));
    }

    // An engine error with the on-screen debugger placed: it keeps the message, and the error is
    // written once, not raised again by the debugger's own log callback.
    [Fact]
    public void AnEngineErrorIsKeptByTheDebuggerAndWrittenOnce()
    {
        GameObject tools = new GameObject("CoreTestsDebugger");
        System.IO.TextWriter console = Console.Error;
        System.IO.StringWriter written = new System.IO.StringWriter();
        try
        {
            tools.AddComponent<global::Debugger>();
            Console.SetError(written);
            Debug.LogError("CoreTests error");
        }
        finally
        {
            Console.SetError(console);
            UnityEngine.Object.DestroyImmediate(tools);
        }
        Assert.Equal(2, written.ToString().Split("CoreTests error").Length);
        Assert.Contains("CoreTests error", global::Debugger.m_dicLogCache[(int)E_LOG_TYPE.LogError].GetAllLog());
    }
}
