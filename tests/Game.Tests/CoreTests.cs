using System;
using SHJXCORE;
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
}
