using System;
using GameServer;
using ItemDef;
using UnityEngine;
using Xunit;

// Shops, the mall, the auction house and the paid side (issue 21), played in the shared game
// (GameFixture): opened from MainPanel as a player would, money given by the GM chat commands; only
// the paid state (ingots, VIP, a first charge) is set on the role by the test itself.
[Collection("Game")]
public class ShopTests : IDisposable
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Shop = "/UI Root/Camera/StretchObj/ShopPanel(Clone)";
    const string ShopCells = Shop + "/6_ShopCellPanel/0_ShopCellList/";
    const string Count = "/UI Root/Camera/StretchObj/ItemCountSelectPanel(Clone)";
    const int Material = 602001;

    readonly GameFixture m_game;

    public ShopTests(GameFixture game)
    {
        m_game = game;
    }

    public void Dispose()
    {
        foreach (string panel in new[] { Count + "/BtnNo", Shop + "/2_BtnClose" })
            if (GameObject.Find(panel) != null)
                Click(panel);
    }

    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    void Click(string path, float seconds = 0.5f)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(seconds);
    }

    static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // Takes the hero's gold down to this much (the server pushes it), as spending would.
    void GoldTo(int gold)
    {
        if (Hero.Role.Gold < gold)
            m_game.Gm("money " + (gold - Hero.Role.Gold));
        m_game.Server.Game.Area<Bag>().TakeMoney(Hero, VirtualType.COIN, Hero.Role.Gold - gold);
        m_game.Player.Run(0.5f);
    }

    // MainFuncPanel, when another test left it open, covers MainPanel's modules: put it away.
    void MainPanelShown()
    {
        const string putAway = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/PutAwayBtn";
        if (GameObject.Find(putAway) != null)
            Click(putAway);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Main + "/ChatModule/ShopBtn") != null, 3f));
    }

    void OpenShop()
    {
        MainPanelShown();
        Click(Main + "/ChatModule/ShopBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(ShopCells + "1") != null && Text(ShopCells + "1/2_NameLabel") == Config.GetItem(Material).name));
    }

    // MainPanel's shop button: the store's goods with their price, the daily limit left; a good bought
    // takes its price in gold and puts it in the bag, and the limit shows one less.
    [Fact]
    public void ShopSellsGoodsForGold()
    {
        GoldTo(1000);
        int had = Bag.Count(Hero.Role, Material);
        OpenShop();
        Assert.Equal(Config.GetItem(605000).name, Text(ShopCells + "0/2_NameLabel"));
        Assert.Equal("200", Text(ShopCells + "0/PriceLabel/3_MoneyLabel"));
        string left = Text(ShopCells + "1/LimitBuy/Label");
        Assert.Equal("1000", Text(Shop + "/QtlLabel"));

        Click(ShopCells + "1");
        Assert.Equal("500", Text(Count + "/CostRoot/MoneyLabel"));
        Click(Count + "/BtnOk", 1.5f);
        Assert.Equal(had + 1, Bag.Count(Hero.Role, Material));
        Assert.Equal(500, Hero.Role.Gold);
        Assert.Equal("500", Text(Shop + "/QtlLabel"));
        Assert.Equal((int.Parse(left.Split('/')[0]) - 1) + "/5", Text(ShopCells + "1/LimitBuy/Label"));
    }

    // Too little gold for the count chosen: the game's tip, no request, nothing taken.
    [Fact]
    public void ShopRefusesTooLittleGold()
    {
        GoldTo(300);
        int had = Bag.Count(Hero.Role, Material);
        OpenShop();
        Click(ShopCells + "1");
        Click(Count + "/BtnOk");
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9734)._CN + Config.GetItem(100001).name, 500)));
        Assert.Equal(300, Hero.Role.Gold);
        Assert.Equal(had, Bag.Count(Hero.Role, Material));
    }

    // The server's own checks: a daily limit counts what was bought today, the price in the row's money.
    [Fact]
    public void ShopKeepsItsLimits()
    {
        Shops shops = m_game.Server.Game.Area<Shops>();
        global::Shop daily = Config.GetShop(1002);
        GoldTo(5000);
        lock (m_game.Server.Game)
        {
            Hero.Role.ShopBought.Remove(daily.id);
            Assert.Equal(9736, shops.Buy(Hero, daily, 6));
            Assert.Equal(0, shops.Buy(Hero, daily, 5));
            Assert.Equal(9736, shops.Buy(Hero, daily, 1));
            Assert.Equal(2500, Hero.Role.Gold);
            Hero.Role.ShopBought[daily.id] = new System.Collections.Generic.KeyValuePair<string, int>("yesterday", 5);
            Assert.Equal(0, shops.Buy(Hero, daily, 1));
        }
        GoldTo(100);
        lock (m_game.Server.Game)
            Assert.Equal(9556, shops.Buy(Hero, Config.GetShop(1001), 1));
    }
}
