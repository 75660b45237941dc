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
    const string Buttons = Main + "/FuncModule/ButtonsPanel/SortButtons/";
    const string Mall = "/UI Root/Camera/StretchObj/IngotShopPanel(Clone)";
    const string MallCells = Mall + "/9_ShopCellPanel/1_ScrollView/Grid/100/";
    const string BuyPanel = "/UI Root/Camera/StretchObj/BuyItemPanel(Clone)";
    const string RmbBags = "/UI Root/Camera/StretchObj/RmbBagPanel(Clone)";
    const string RmbBagCell = RmbBags + "/9_RmbBagCellPanel/1_ScrollView/Grid/100/1/";
    const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";
    const string Cells = "/UI Root/Camera/StretchObj/RolePanel(Clone)/BagPanel/0_ScrollView/ScrollGrid/";
    const string ItemTip = "/UI Root/Camera/StretchObj/ItemCellTipsPanel(Clone)";
    const string Vip = "/UI Root/Camera/StretchObj/VipPanel(Clone)";
    const string Goods = Vip + "/4_ChargePart/ScrollView/ChargeInfo/";
    const string VipReward = Vip + "/3_PrivilegeInfoPart/3_RewardPart/";
    const string FirstCharge = "/UI Root/Camera/StretchObj/FirstChargePanel(Clone)";
    const int Material = 602001, Horn = 605000, RedDrug = 501001, BlueDrug = 501002;

    readonly GameFixture m_game;

    public ShopTests(GameFixture game)
    {
        m_game = game;
    }

    public void Dispose()
    {
        foreach (string panel in new[] { Count + "/BtnNo", Shop + "/2_BtnClose", BuyPanel + "/1_CloseBtn", Mall + "/2_BtnClose", RmbBags + "/2_BtnClose", Vip + "/0_CloseBtn", FirstCharge + "/0_Bg/CloseBtn" })
            if (GameObject.Find(panel) != null)
                Click(panel);
        BagTipsManager.Instance.OnDestoryTipsObj();
        if (UIControl.GetPanel(Panels.RolePanel) != null)
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        // The paid state a test set goes back to none.
        if (Hero.Role.BankMoney > 0 || Hero.Role.BindBankMoney > 0)
            IngotsTo(0, 0);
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

    static string Dictionary(int id, params object[] args)
    {
        return string.Format(Config.GetDictionary(id)._CN, args);
    }

    // Takes the hero's gold down to this much (the server pushes it), as spending would.
    void GoldTo(int gold)
    {
        if (Hero.Role.Gold < gold)
            m_game.Gm("money " + (gold - Hero.Role.Gold));
        m_game.Server.Game.Area<Bag>().TakeMoney(Hero, VirtualType.COIN, Hero.Role.Gold - gold);
        m_game.Player.Run(0.5f);
    }

    // Ingots and bound ingots come only from payment or rewards: the test's own call sets them (pushed).
    void IngotsTo(int ingots, int bound)
    {
        Bag bag = m_game.Server.Game.Area<Bag>();
        lock (m_game.Server.Game)
        {
            bag.TakeMoney(Hero, VirtualType.INGOT, Hero.Role.BankMoney);
            bag.TakeMoney(Hero, VirtualType.BINDINGOT, Hero.Role.BindBankMoney);
            bag.GiveMoney(Hero, VirtualType.INGOT, ingots);
            bag.GiveMoney(Hero, VirtualType.BINDINGOT, bound);
        }
        m_game.Player.Run(0.5f);
    }

    // A button of MainPanel's function grid, the grid opened out first when it is folded.
    void ClickFunction(string button)
    {
        MainPanelShown();
        if (GameObject.Find(Buttons + button) == null)
            Click(Buttons + "DirectionBtn", 1f);
        Click(Buttons + button);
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

    // The bag cell that shows the item (25 cells a page).
    static string CellOf(int templateId)
    {
        var cells = BagCellManager.Instance.BagCellList;
        for (int i = 0; i < cells.Count; i++)
            if (cells[i].m_data != null && cells[i].m_data.templateId == templateId)
                return Cells + (i / 25 + 1) + ")BagGridPanel/" + i % 25;
        return null;
    }

    // The bag's Sell (a drug's second button): the game asks, the cell goes for its price in gold.
    [Fact]
    public void BagSellsAnItemForGold()
    {
        m_game.Gm("giveitem " + RedDrug + " 5");
        GoldTo(0);
        int drugs = Bag.Count(Hero.Role, RedDrug), price = Config.GetItem(RedDrug).soldItemCount;
        MainPanelShown();
        Click(Main + "/ChatModule/BagBtn");
        Assert.True(m_game.RunUntil(() => BagManager.Instance.BInitBagMsgFinished && CellOf(RedDrug) != null && GameObject.Find(CellOf(RedDrug)) != null));
        Click(CellOf(RedDrug), 1f);
        Click(ItemTip + "/FunctionBtnRoot/Btn2");
        Assert.True(GameFixture.Shows(Dictionary(4028, Config.GetItem(RedDrug).name)));
        Click(Confirm, 1f);
        Assert.Equal(0, Bag.Count(Hero.Role, RedDrug));
        Assert.Equal(drugs * price, Hero.Role.Gold);
        Assert.Equal(drugs * price, PersonControl.Instance.gold);
        Assert.Null(CellOf(RedDrug));
        Assert.Equal(RedDrug, ShopManager.Instance.BuyBackList[ShopManager.Instance.CurrentBuyBackItemCount - 1].itemId);
    }

    void OpenMall()
    {
        ClickFunction("d_ShoppingMallBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(MallCells + "2/2_NameLabel") != null));
    }

    // MainPanel's mall button: the goods and their prices; a good bought takes its ingots (bound
    // ingots first where its row says so, the rest after the game's question) and puts it in the bag.
    [Fact]
    public void MallSellsGoodsForIngots()
    {
        IngotsTo(100, 5);
        int horns = Bag.Count(Hero.Role, Horn), stones = Bag.Count(Hero.Role, Material);
        int bought;
        lock (m_game.Server.Game)
            bought = Hero.Role.IngotBought.ContainsKey(2) ? Hero.Role.IngotBought[2].Value : 0;
        OpenMall();
        Assert.Equal(Config.GetItem(Horn).name, Text(MallCells + "1/2_NameLabel"));
        Assert.Equal("[sys元宝sys]20", Text(MallCells + "1/7_BtnBuy/Label"));
        Assert.Equal("100", Text(Mall + "/10_InfoPanel/1_IngotInfo"));

        Click(MallCells + "1/7_BtnBuy");
        Click(BuyPanel + "/7_BtnYes", 1f);
        Assert.True(GameFixture.Shows(Dictionary(7507, Config.GetItem(Horn).name)));
        Assert.Equal(horns + 1, Bag.Count(Hero.Role, Horn));
        Assert.Equal("80", Text(Mall + "/10_InfoPanel/1_IngotInfo"));

        Click(MallCells + "2/7_BtnBuy");
        Click(BuyPanel + "/7_BtnYes");
        Assert.True(GameFixture.Shows(Dictionary(7506, 5)));
        Click(Confirm, 1f);
        Assert.Equal(stones + 1, Bag.Count(Hero.Role, Material));
        Assert.Equal(75, Hero.Role.BankMoney);
        Assert.Equal(0, Hero.Role.BindBankMoney);
        Assert.True(m_game.RunUntil(() => Text(MallCells + "2/4_LimitLabel") == "每日限购：" + (bought + 1) + "/5"));
    }

    // Without ingots the mall shows the game's tip and sends nothing.
    [Fact]
    public void MallRefusesWithoutIngots()
    {
        IngotsTo(0, 0);
        int horns = Bag.Count(Hero.Role, Horn);
        OpenMall();
        Click(MallCells + "1/7_BtnBuy");
        Click(BuyPanel + "/7_BtnYes");
        Assert.True(GameFixture.Shows(Dictionary(7504)));
        Assert.Equal(horns, Bag.Count(Hero.Role, Horn));
    }

    // MainPanel's RMB bag button: each kind's next bag; paying goes to the billing stand-in, which
    // answers unpaid, so nothing changes. A bag paid for (the test's own call) shows the next one.
    [Fact]
    public void RmbBagsArePaidOnlyThroughPayment()
    {
        ClickFunction("e1_RmbBag");
        Assert.True(m_game.RunUntil(() => GameObject.Find(RmbBagCell + "2_NameLabel") != null));
        Assert.Equal(Config.GetRmbBag(1).bagName, Text(RmbBagCell + "2_NameLabel"));
        Assert.Equal("[FF0000]" + Dictionary(7514) + "6[-]", Text(RmbBagCell + "3_PriceLabel"));
        Click(RmbBagCell + "7_BtnBuy", 1f);
        Assert.Equal(0, Hero.Role.RmbBagsBought);
        Click(RmbBags + "/2_BtnClose");

        Hero.Role.RmbBagsBought = 1;
        try
        {
            ClickFunction("e1_RmbBag");
            Assert.True(m_game.RunUntil(() => GameObject.Find(RmbBagCell + "2_NameLabel") != null
                && Text(RmbBagCell + "2_NameLabel") == Config.GetRmbBag(2).bagName));
        }
        finally
        {
            Hero.Role.RmbBagsBought = 0;
        }
    }

    // What the game logs while the action runs (the SDK stand-ins log each report).
    string Logged(Action action)
    {
        System.IO.TextWriter console = Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // VIP comes only from payment: the test's own call sets it on the role and tells the client.
    void VipTo(int level, int exp)
    {
        Hero.Role.VipLevel = level;
        Hero.Role.VipExp = exp;
        Hero.Send(new selnero.message.GCBroadcastVipLevel { PlayerId = Hero.Role.PlayerId, VipLevel = level });
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.VipLevel == level, 3f));
    }

    // MainPanel's charge button: the server's goods; one bought is asked of the server, then paid
    // through the channel SDKs (their reports logged), and the billing stand-in answers unpaid: no
    // ingots, no VIP. A second goods at once, and collecting twice, show the game's tips.
    [Fact]
    public void RechargeGoesThroughTheSdkWhichAnswersUnpaid()
    {
        ClickFunction("e_ChargeBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Goods + "2/Name") != null));
        Assert.Equal("60元宝", Text(Goods + "1/Name"));
        Assert.Equal("30 元", Text(Goods + "2/Price"));

        string log = Logged(() => Click(Goods + "1", 1f));
        Assert.Contains("[DataSdk] pay: 60元宝 (1) for 6 yuan", log);
        Assert.Contains("[QuickSDK] pay: 60元宝 for 6", log);
        Assert.Contains("onPayFailed", log);
        Assert.False(ChargeDataModel.Instance.isCheckCanBuy);
        Assert.Equal(0, Hero.Role.BankMoney);
        Assert.Equal(0, PersonControl.Instance.VipLevel);

        Click(Goods + "2");
        Assert.True(GameFixture.Shows(Dictionary(9558)));
        Click(Vip + "/4_ChargePart/Btn/BtnShouZhang", 1f);
        Assert.True(GameFixture.Shows(Dictionary(5002)));
        Click(Vip + "/4_ChargePart/Btn/BtnShouZhang");
        Assert.True(GameFixture.Shows("CD：" + ChargeDataModel.Instance.chargeSelfCD + Dictionary(3036)));
    }

    // MainPanel's VIP button: the levels' privileges and the recharge the next needs; a level not
    // reached refuses its reward. Reached (a paid state the test sets), its reward goes into the bag once.
    [Fact]
    public void VipRewardsAreTakenOnceTheirLevelIsReached()
    {
        Click(Main + "/HeadModule/HeadBtn/VIpBtn", 1f);
        Assert.StartsWith("[bugmark]" + Config.GetVipConfig(2).describe.Split(';')[0], Text(Vip + "/3_PrivilegeInfoPart/2_PrivilegeScrollView/1_PrivilegeLabel"));
        Assert.Equal("0/10", Text(Vip + "/1_TopPart/2_ProgressBar/NumberLabel"));
        Click(VipReward + "3_ReceiveBtn");
        Assert.True(GameFixture.Shows(Dictionary(302101)));
        Click(Vip + "/0_CloseBtn");

        VipTo(1, 10);
        int drugs = Bag.Count(Hero.Role, BlueDrug);
        try
        {
            Click(Main + "/HeadModule/HeadBtn/VIpBtn", 1f);
            Click(VipReward + "3_ReceiveBtn", 1f);
            Assert.Equal(drugs + 2, Bag.Count(Hero.Role, BlueDrug));
            Assert.Equal(2, VipManager.Instance.RewardStutasList[0]);
            Assert.NotNull(GameObject.Find(VipReward + "2_Items/1/HadReceived"));
            Click(VipReward + "3_ReceiveBtn");
            Assert.True(GameFixture.Shows(Dictionary(302102)));
            lock (m_game.Server.Game)
                Assert.Equal(302102, m_game.Server.Game.Area<Charge>().VipReward(Hero, 1));
        }
        finally
        {
            Hero.Role.VipRewardsTaken.Clear();
            VipTo(0, 0);
        }
    }

    // MainPanel's first-charge button: the reward it gives, to be charged for first; with a first
    // charge paid (the test sets it) the reward is collected into the bag and the button goes.
    [Fact]
    public void FirstChargeRewardFollowsAPayment()
    {
        ClickFunction("c_FirstChargeBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(FirstCharge + "/4_Btns/BtnCharge") != null));
        Assert.Null(GameObject.Find(FirstCharge + "/4_Btns/BtnCollect"));
        Assert.Equal("10", Text(FirstCharge + "/3_Info/Reward/1/CountLabel"));
        Click(FirstCharge + "/4_Btns/BtnCharge", 1f);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Goods + "1/Name") != null));
        Click(Vip + "/0_CloseBtn");

        Hero.Role.FirstCharge = 0;
        int drugs = Bag.Count(Hero.Role, RedDrug);
        try
        {
            ClickFunction("c_FirstChargeBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(FirstCharge + "/4_Btns/BtnCollect") != null));
            Click(FirstCharge + "/4_Btns/BtnCollect", 1f);
            Assert.Equal(drugs + 5, Bag.Count(Hero.Role, RedDrug));
            Assert.NotNull(GameObject.Find(FirstCharge + "/4_Btns/BtnHaveCollect"));
            Click(FirstCharge + "/0_Bg/CloseBtn");
            Assert.Null(GameObject.Find(Buttons + "c_FirstChargeBtn"));
        }
        finally
        {
            Hero.Role.FirstCharge = -1;
            ChargeDataModel.Instance.GetFirstChargeInfo();
            m_game.Player.Run(0.5f);
        }
    }

    // Job 124: the channel SDKs report a level-up to their stand-ins, which log each report;
    // pelvotroSdk acts only in its channel's build (Constant is_jintu_ver 3), through the Android bridge.
    [Fact]
    public void ChannelSdksReportALevelUp()
    {
        string log = Logged(() => m_game.Gm("levelup " + (PersonControl.Instance.level + 1)));
        Assert.Contains("[DataSdk] role levelled up: " + GameFixture.RoleName, log);
        Assert.Contains("[QuickSDK] role updated: " + GameFixture.RoleName, log);
        Assert.DoesNotContain("[Android]", log);

        Constant flavour = Config.GetConstant("is_jintu_ver");
        versionType build = VersionManager._vt;
        flavour.constant1 = "3";
        try
        {
            log = Logged(() => m_game.Gm("levelup " + (PersonControl.Instance.level + 1)));
            Assert.Contains("[Android] USubmitRoleInfo(", log);
        }
        finally
        {
            flavour.constant1 = "0";
            VersionManager._vt = build;
        }
    }
}
