using System;
using System.Linq;
using GameServer;
using ItemDef;
using UnityEngine;
using Xunit;

// Shops, the mall, the auction house and the paid side, played in the shared game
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
    const string AuctionHouse = "/UI Root/Camera/StretchObj/AuctionPanel(Clone)";
    const string AuctionRows = AuctionHouse + "/7_AuctionItem/2_ScrollView/Grid";
    const string PutOn = "/UI Root/Camera/StretchObj/AuctionPutOnPanel(Clone)";
    const string Exchange = "/UI Root/Camera/StretchObj/ExchangeShopPanel(Clone)";
    const string ExchangeCells = Exchange + "/EquipExchange/6_ShopCellPanel/0_ShopCellList/";
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    const string EquipShop = "/UI Root/Camera/StretchObj/WuYinShiAndEquipShop(Clone)";
    const string GoldShop = "/UI Root/Camera/StretchObj/GoldEquipExchangePanel(Clone)";
    const string ScoreShop = "/UI Root/Camera/StretchObj/ScoreShopPanel(Clone)";
    const string Souls = "/UI Root/Camera/StretchObj/SoulPanel(Clone)";
    const string GangPanel = "/UI Root/Camera/StretchObj/GangPanel(Clone)";
    const string Acts = "/UI Root/Camera/StretchObj/ChargeFeedbackPanel(Clone)";
    const string Tiers = Acts + "/ChargeInfoPanel(Clone)/ExtroInfo/ScrollView/ScrollGrid/";
    const int Token = 702010, Sword = 201001, Clothes = 203001;
    const int Material = 602001, Horn = 605000, RedDrug = 501001, BlueDrug = 501002;

    readonly GameFixture m_game;
    // Where the hero stood before walking to an NPC: it walks back (other tests walk from there).
    Vector3? m_from;

    // The stones (Material) the bag held: those a test bought go again (the missions count them).
    readonly int m_stones;

    public ShopTests(GameFixture game)
    {
        m_game = game;
        m_stones = Bag.Count(Hero.Role, Material);
    }

    public void Dispose()
    {
        foreach (string panel in new[] { Count + "/BtnNo", Shop + "/2_BtnClose", BuyPanel + "/1_CloseBtn", Mall + "/2_BtnClose", RmbBags + "/2_BtnClose", Vip + "/0_CloseBtn", FirstCharge + "/0_Bg/CloseBtn", PutOn + "/2_BtnClose", AuctionHouse + "/2_BtnClose", Exchange + "/2_BtnClose", Title + "/BtnClose", Acts + "/0_Bg/CloseBtn", EquipShop + "/2_BtnClose", GoldShop + "/2_BtnClose", ScoreShop + "/2_BtnClose", Souls + "/BackBtn", GangPanel + "/0_TotalPart/1_BackBtn" })
            if (GameObject.Find(panel) != null)
                Click(panel);
        BagTipsManager.Instance.OnDestoryTipsObj();
        for (int i = 0; m_from != null && i < 30 && Vector3.Distance(PersonControl.Instance.transform.position, m_from.Value) > 1f; i++)
        {
            Vector3 to = m_from.Value - PersonControl.Instance.transform.position;
            m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "stick {0} {1} 0.2", to.x, to.z));
            m_game.Player.Run(0.3f);
        }
        if (UIControl.GetPanel(Panels.RolePanel) != null)
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        // The paid state a test set goes back to none.
        if (Hero.Role.BankMoney > 0 || Hero.Role.BindBankMoney > 0)
            IngotsTo(0, 0);
        lock (m_game.Server.Game)
        {
            Hero.Role.ChargedTotal = Hero.Role.ChargedToday = 0;
            Hero.Role.ChargeTiersTaken.Clear();
            Hero.Role.ChargeCards.Clear();
            if (Bag.Count(Hero.Role, Material) > m_stones)
                m_game.Server.Game.Area<Bag>().TakeItem(Hero, Material, Bag.Count(Hero.Role, Material) - m_stones);
        }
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
        Assert.Equal(Config.GetItem(Horn).name, Text(ShopCells + "0/2_NameLabel"));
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
        SellFromBag(RedDrug);
        Assert.Equal(0, Bag.Count(Hero.Role, RedDrug));
        Assert.Equal(drugs * price, Hero.Role.Gold);
        Assert.Equal(drugs * price, PersonControl.Instance.gold);
        Assert.Null(CellOf(RedDrug));
        Assert.Equal(RedDrug, ShopManager.Instance.BuyBackList[ShopManager.Instance.CurrentBuyBackItemCount - 1].itemId);
    }

    // The bag's Sell of the item's cell, confirmed.
    void SellFromBag(int templateId)
    {
        MainPanelShown();
        Click(Main + "/ChatModule/BagBtn");
        Assert.True(m_game.RunUntil(() => BagManager.Instance.BInitBagMsgFinished && CellOf(templateId) != null && GameObject.Find(CellOf(templateId)) != null));
        Click(CellOf(templateId), 1f);
        Click(ItemTip + "/FunctionBtnRoot/Btn2");
        Assert.True(GameFixture.Shows(Dictionary(4028, Config.GetItem(templateId).name)));
        Click(Confirm, 1f);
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

    // The channel SDKs report a level-up to their stand-ins, which log each report;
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

    // A GM chat line of another player (OtherPlayer), as its chat would send it.
    static void OtherGm(OtherPlayer other, string line)
    {
        selnero.message.Msg_ChatMessage msg = new selnero.message.Msg_ChatMessage();
        msg.ToPlayerName = string.Empty;
        msg.ChannelType = (int)selnero.message.Enum_ChatChannelType.WORLD;
        msg.ChatContent = "@@" + line;
        other.Send(new selnero.message.CGChatMessage { Msg = msg });
    }

    // MainPanel's function button, then MainFuncPanel's auction button.
    void OpenAuction()
    {
        MainPanelShown();
        Click(Main + "/SkillModule/LotButtonShowBtn");
        Click("/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/Grid3/AuctionBtn", 1f);
        Assert.NotNull(GameObject.Find(AuctionHouse));
    }

    // The row of the auction list that shows this text.
    static Transform Row(string text)
    {
        GameObject grid = GameObject.Find(AuctionRows);
        if (grid == null)
            return null;
        foreach (Transform row in grid.transform)
            foreach (UILabel label in row.GetComponentsInChildren<UILabel>(false))
                if (label.text == text)
                    return row;
        return null;
    }

    // The auction house: the hero puts drugs on sale from AuctionPutOnPanel (the fee
    // taken, the drugs leave the bag); another player finds and buys them, and the hero is told
    // and paid.
    [Fact]
    public void AuctionSellsTheHerosDrugsToAnotherPlayer()
    {
        m_game.Gm("giveitem " + RedDrug + " 5");
        GoldTo(1000);
        int drugs = Bag.Count(Hero.Role, RedDrug);
        using (OtherPlayer buyer = new OtherPlayer(m_game.Server, "Buyer38"))
        {
            OpenAuction();
            Click(AuctionHouse + "/4_BtnSale");
            Click(AuctionHouse + "/6_BtnAuction/0_BtnAuction", 1f);
            // The put-on panel lists the bag's unbound items in order: the drugs' cell.
            int cell = 0;
            for (int i = 0; i < BagManager.Instance.CurrentCellNum && BagManager.Instance.BagList[i].templateId != RedDrug; i++)
                if (BagManager.Instance.BagList[i].bindState == 0)
                    cell++;
            Click(PutOn + "/3_AuctionGridPanel/" + cell);
            Assert.Equal(Config.GetItem(RedDrug).name, Text(PutOn + "/2_PutOnSale/AuctionCell/NameLabel"));
            m_game.Command("type " + PutOn + "/2_PutOnSale/1_CountLabel 2");
            m_game.Command("type " + PutOn + "/2_PutOnSale/2_PriceLabel 100");
            Assert.Equal("10", Text(PutOn + "/2_PutOnSale/3_CostLabel/Label"));
            Click(PutOn + "/2_PutOnSale/0_BtnPutOnSale", 1f);
            Assert.True(GameFixture.Shows(Dictionary(4022)));
            Assert.Equal(drugs - 2, Bag.Count(Hero.Role, RedDrug));
            Assert.Equal(990, Hero.Role.Gold);

            OtherGm(buyer, "money 300");
            selnero.message.CGAskAuctionSaleList ask = new selnero.message.CGAskAuctionSaleList();
            ask.Info = new selnero.message.Msg_AskSaleItemInfo { AuctionItemType = 4, Quality = 0, SortType = 0, StartIndex = 0, PageType = 1 };
            buyer.Send(ask);
            selnero.message.Msg_SaleItemInfo sale = buyer.Receive<selnero.message.GCAskAuctionSaleListRet>().saleItemListList
                .First(s => s.PlayerName == GameFixture.RoleName && s.ItemId == RedDrug);
            Assert.Equal(2, sale.StackCount);
            buyer.Send(new selnero.message.CGBuyAuctionItem { ItemGuid = sale.ItemGuid });
            Assert.Equal(0, buyer.Receive<selnero.message.GCBuyAuctionItemRet>().RetCode);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Dictionary(8708, Config.GetItem(RedDrug).name))));
            Assert.Equal(1090, Hero.Role.Gold);
            Assert.Equal(1090, PersonControl.Instance.gold);
        }
    }

    // The hero finds another player's drugs by kind and buys them; without the gold the game asks to
    // recharge instead, and an empty search shows its tip.
    [Fact]
    public void AuctionBuysAnotherPlayersDrugs()
    {
        using (OtherPlayer seller = new OtherPlayer(m_game.Server, "Seller38"))
        {
            OtherGm(seller, "money 100");
            OtherGm(seller, "giveitem " + BlueDrug + " 3");
            long item = seller.Receive<selnero.message.Msg_ItemData>().ItemId;
            seller.Send(new selnero.message.CGPutOnSale { ItemGuid = item, Price = 50, StackCount = 3 });
            Assert.Equal(0, seller.Receive<selnero.message.GCPutOnSaleRet>().RetCode);
            GoldTo(20);
            int drugs = Bag.Count(Hero.Role, BlueDrug);

            OpenAuction();
            Click(AuctionHouse + "/7_AuctionItem/1_Search/1_BtnSearch");
            Assert.True(GameFixture.Shows(Dictionary(8706)));
            Click(AuctionHouse + "/5_Types/ScrollView/Table/3_BtnDrug/1_Bg", 1f);
            Assert.True(m_game.RunUntil(() => Row("Seller38") != null));
            UICamera.Notify(Row("Seller38").gameObject, "OnClick", null);
            m_game.Player.Run(0.5f);
            Click(AuctionRows + "/AuctionItem(Clone)/AuctionItemBtns(Clone)/BtnBuy");
            Assert.True(GameFixture.Shows(Dictionary(8704, 50, 3, Config.GetItem(BlueDrug).name)));
            Click(Confirm);
            Assert.True(GameFixture.Shows(Dictionary(8705)));
            Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
            Assert.Equal(drugs, Bag.Count(Hero.Role, BlueDrug));

            GoldTo(100);
            UICamera.Notify(Row("Seller38").gameObject, "OnClick", null);
            m_game.Player.Run(0.5f);
            Click(AuctionRows + "/AuctionItem(Clone)/AuctionItemBtns(Clone)/BtnBuy");
            Click(Confirm, 1f);
            Assert.True(GameFixture.Shows(Dictionary(8707)));
            Assert.Equal(drugs + 3, Bag.Count(Hero.Role, BlueDrug));
            Assert.Equal(50, Hero.Role.Gold);
            Assert.Equal(1, seller.Receive<selnero.message.GCPutOffSaleRet>().PutOffReason);
        }
    }

    // Walks (the joystick south, then a touch on the ground) to a few metres south of the NPC and
    // touches it: the hero walks there and talks.
    void Approach(string path)
    {
        m_from = PersonControl.Instance.transform.position;
        Vector3 at = GameObject.Find(path).transform.position;
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.z - 3f));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        m_game.Command("touch " + path);
    }

    // The quartermaster's honour exchange (NPC function RYLShop): his equipment for honour tokens;
    // too few tokens show the game's tip, and a good exchanged takes its tokens into the bag.
    [Fact]
    public void QuartermasterExchangesEquipmentForTokens()
    {
        int tokens = Bag.Count(Hero.Role, Token), clothes = Bag.Count(Hero.Role, Clothes);
        if (tokens < 15)
            m_game.Gm("giveitem " + Token + " " + (15 - tokens));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, Token, Bag.Count(Hero.Role, Token) - 15);
        MainPanelShown();
        Approach("/_6_NPC/NPC_Friend/军需官");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90000 /FunctionBtn/Label: " + Dictionary(302256))));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        Click(Title + "/Grid/90000 /FunctionBtn", 1f);
        Assert.Equal(Config.GetItem(Sword).name, Text(ExchangeCells + "0/2_NameLabel"));
        Assert.Equal("20", Text(ExchangeCells + "0/PriceLabel/3_MoneyLabel"));
        Assert.Equal(Config.GetItem(Clothes).name, Text(ExchangeCells + "1/2_NameLabel"));
        Assert.Equal("15", Text(Exchange + "/EquipExchange/6_ShopCellPanel/7_QtlLabel"));

        Click(ExchangeCells + "0");
        Click(Count + "/BtnOk");
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9743)._CN + Config.GetItem(Token).name, 20)));
        Click(Count + "/BtnNo");
        Assert.Equal(15, Bag.Count(Hero.Role, Token));

        Click(ExchangeCells + "1");
        Click(Count + "/BtnOk", 1.5f);
        Assert.Equal(clothes + 1, Bag.Count(Hero.Role, Clothes));
        Assert.Equal(5, Bag.Count(Hero.Role, Token));
        Assert.Equal("5", Text(Exchange + "/EquipExchange/6_ShopCellPanel/7_QtlLabel"));
        // The game offers to wear the new clothes (and wears them when the offer times out): declined.
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button QuickDressInMain/CloseButton"), 3f), m_game.Screen());
        Click("/UI Root/Camera/FixedObj/DressTipPanel(Clone)/QuickDressInMain/CloseButton");
        // The bag as it was: the clothes (a later level-up would offer them again) and tokens go.
        lock (m_game.Server.Game)
        {
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, Clothes, 1);
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, Token, 5);
        }
        m_game.Player.Run(0.5f);
    }

    // The bag holds this many of the item: the GM command gives, the test's call takes the rest.
    void ItemsTo(int templateId, int count)
    {
        if (Bag.Count(Hero.Role, templateId) < count)
            m_game.Gm("giveitem " + templateId + " " + (count - Bag.Count(Hero.Role, templateId)));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, templateId, Bag.Count(Hero.Role, templateId) - count);
        m_game.Player.Run(0.5f);
    }

    // The quartermaster's gold equipment shop (NPC function GoldEquipShop): its list (the first
    // toggle) for gold equipment tokens; too few show the game's tip, and a good bought takes them.
    [Fact]
    public void GoldEquipmentShopSellsForTokens()
    {
        const string cells = GoldShop + "/6_ShopCellPanel/0_ShopCellList/";
        const int GoldToken = 709001, Shoes = 204001;
        int shoes = Bag.Count(Hero.Role, Shoes);
        ItemsTo(GoldToken, 4);
        MainPanelShown();
        Approach("/_6_NPC/NPC_Friend/军需官");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90002 /FunctionBtn/Label: " + Dictionary(302248))));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        Click(Title + "/Grid/90002 /FunctionBtn", 1f);
        Click(GoldShop + "/Toggle/0");
        Assert.Equal(Config.GetItem(Sword).name, Text(cells + "0/2_NameLabel"));
        Assert.Equal("5", Text(cells + "0/PriceLabel/3_MoneyLabel"));
        Assert.Equal(Config.GetItem(Shoes).name, Text(cells + "1/2_NameLabel"));
        Assert.Equal("4", Text(GoldShop + "/6_ShopCellPanel/7_QtlLabel"));

        Click(cells + "0");
        Click(Count + "/BtnOk");
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9743)._CN + Config.GetItem(GoldToken).name, 5)));
        Click(Count + "/BtnNo");
        Assert.Equal(4, Bag.Count(Hero.Role, GoldToken));

        Click(cells + "1");
        Click(Count + "/BtnOk", 1.5f);
        Assert.Equal(shoes + 1, Bag.Count(Hero.Role, Shoes));
        Assert.Equal(1, Bag.Count(Hero.Role, GoldToken));
        Assert.True(m_game.RunUntil(() => Text(GoldShop + "/6_ShopCellPanel/7_QtlLabel") == "1"));
        // An offer to wear the shoes is declined; the bag as it was.
        if (m_game.RunUntil(() => m_game.Screen().Contains("button QuickDressInMain/CloseButton"), 2f))
            Click("/UI Root/Camera/FixedObj/DressTipPanel(Clone)/QuickDressInMain/CloseButton");
        ItemsTo(Shoes, shoes);
        ItemsTo(GoldToken, 0);
    }

    // The quartermaster's score shop (NPC function ScoreShop): its goods for the gang war's bet score
    // (the test's call sets it, as the bets would); too little shows the game's tip, a good bought takes it.
    [Fact]
    public void ScoreShopSellsForTheBetScore()
    {
        const string cells = ScoreShop + "/6_ShopCellPanel/0_ShopCellList/";
        int drugs = Bag.Count(Hero.Role, BlueDrug);
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Shops>().SetScore(Hero, VirtualType.BETINTEGRAL, 15);
        MainPanelShown();
        Approach("/_6_NPC/NPC_Friend/军需官");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90003 /FunctionBtn/Label: " + Dictionary(302249))));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        Click(Title + "/Grid/90003 /FunctionBtn", 1f);
        Assert.Equal(Config.GetItem(Horn).name, Text(cells + "0/2_NameLabel"));
        Assert.Equal("30", Text(cells + "0/PriceLabel/3_MoneyLabel"));
        Assert.Equal(Config.GetItem(BlueDrug).name, Text(cells + "1/2_NameLabel"));
        Assert.Equal("15", Text(ScoreShop + "/Score/Label"));

        Click(cells + "0");
        Click(Count + "/BtnOk");
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9734)._CN + Config.GetItem(100015).name, 30)));
        Click(Count + "/BtnNo");

        Click(cells + "1");
        Click(Count + "/BtnOk", 1.5f);
        Assert.Equal(drugs + 1, Bag.Count(Hero.Role, BlueDrug));
        Assert.Equal("5", Text(ScoreShop + "/Score/Label"));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Shops>().SetScore(Hero, VirtualType.BETINTEGRAL, 0);
        ItemsTo(BlueDrug, drugs);
    }

    // The soul panel's shop tab (MainFuncPanel's soul button, once the first soul came, from level
    // 30): its goods for soul essence (the test's call sets it, as the souls would); too little
    // shows the game's tip, a good bought takes it.
    [Fact]
    public void SoulShopSellsForSoulEssence()
    {
        const string shop = Souls + "/SoulShopPanel/6_ShopCellPanel/";
        int drugs = Bag.Count(Hero.Role, RedDrug);
        if (Hero.Role.Souls.Count == 0)
            SoulManager.Instance.AskAddFirstSoul();
        Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount > 0));
        // The shop tab shows from level 30 (SoulPanel.InitTabPos).
        if (PersonControl.Instance.level < 30)
            m_game.Gm("levelup 30");
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Shops>().SetScore(Hero, VirtualType.SOULESSENCE, 20);
        MainPanelShown();
        Click(Main + "/SkillModule/LotButtonShowBtn");
        Click("/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/Grid1/SoulBtn", 1f);
        Click(Souls + "/Options/ShopToggle", 1f);
        Assert.Equal(Config.GetItem(Horn).name, Text(shop + "0_ShopCellList/0/2_NameLabel"));
        Assert.Equal("40", Text(shop + "0_ShopCellList/0/PriceLabel/3_MoneyLabel"));
        Assert.Equal(Config.GetItem(RedDrug).name, Text(shop + "0_ShopCellList/1/2_NameLabel"));
        Assert.Equal("20", Text(shop + "5_MoneyLabel"));

        Click(shop + "0_ShopCellList/0");
        Click(Count + "/BtnOk");
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9734)._CN + Config.GetItem(100016).name, 40)));
        Click(Count + "/BtnNo");

        Click(shop + "0_ShopCellList/1");
        Click(Count + "/BtnOk", 1.5f);
        Assert.Equal(drugs + 1, Bag.Count(Hero.Role, RedDrug));
        Assert.True(m_game.RunUntil(() => Text(shop + "5_MoneyLabel") == "12"));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Shops>().SetScore(Hero, VirtualType.SOULESSENCE, 0);
        ItemsTo(RedDrug, drugs);
    }

    // The gang home's shop (MainFuncPanel's gang button, the hero's new gang): not built, the game's
    // tip; built from the gang's funds (a donation gave them and the hero's contribution), its
    // goods for contribution; too little shows the game's tip, a good bought takes it.
    [Fact]
    public void GangShopSellsForContribution()
    {
        const string home = GangPanel + "/MyGangDetailPanel(Clone)/GangHomePanel(Clone)";
        const string cells = GangPanel + "/GangShopPanel(Clone)/6_ShopCellPanel/0_ShopCellList/";
        int drugs = Bag.Count(Hero.Role, BlueDrug);
        int[] donation = Config.GetConstant("gang_donate_2").constant7;
        Assert.Equal(0, PersonControl.Instance.gangId);
        if (PersonControl.Instance.level < 30)
            m_game.Gm("levelup 30");
        // The donation is the next day's: today's donations (other tests count them) stay as they were.
        int times = Hero.Role.GangDonateTimes;
        DateTime day = Hero.Role.GangDonateDay;
        lock (m_game.Server.Game)
            Hero.Role.GangDonateDay = DateTime.Today.AddDays(-1);
        m_game.Gm("money " + (GangManager.GetCreateGangMoneyLimit() + donation[3]));
        try
        {
            MainPanelShown();
            Click(Main + "/SkillModule/LotButtonShowBtn");
            Click("/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/Grid3/GangBtn", 1f);
            Click(GangPanel + "/GangListPanel(Clone)/3_CreateGang");
            m_game.Command("type " + GangPanel + "/GangListPanel(Clone)/GangCreatePanel(Clone)/1_GangInput Merchants");
            Click(GangPanel + "/GangListPanel(Clone)/GangCreatePanel(Clone)/3_Bottoms/0_OKButton", 1f);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId > 0 && GangManager.Instance.GangMyselfInfo != null));
            GangModel.instance.ReqGiveMoney(2);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.GangCurContriDegree == donation[0]));
            Click(GangPanel + "/MyGangDetailPanel(Clone)/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
            Click(home + "/6_GangShopBtn");
            Assert.True(GameFixture.Shows(Dictionary(7085)));
            Click(home + "/4_GangRoomBtn");
            Click(home + "/GangRoomPanel(Clone)/5_RoomPart/2_GangShop/5_LevelUpBtn", 1f);
            Click(home + "/GangRoomPanel(Clone)/2_CloseBtn");
            Click(home + "/6_GangShopBtn", 1f);
            Assert.Equal(Config.GetItem(Horn).name, Text(cells + "0/2_NameLabel"));
            Assert.Equal("60", Text(cells + "0/PriceLabel/3_MoneyLabel"));
            Assert.Equal(Config.GetItem(BlueDrug).name, Text(cells + "1/2_NameLabel"));
            Assert.Equal(donation[0].ToString(), Text(GangPanel + "/GangShopPanel(Clone)/GangGong/Label"));

            Click(cells + "0");
            Click(Count + "/BtnOk");
            Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9734)._CN + Config.GetItem(100010).name, 60)));
            Click(Count + "/BtnNo");

            Click(cells + "1");
            Click(Count + "/BtnOk", 1.5f);
            Assert.Equal(drugs + 1, Bag.Count(Hero.Role, BlueDrug));
            Assert.True(m_game.RunUntil(() => Text(GangPanel + "/GangShopPanel(Clone)/GangGong/Label") == (donation[0] - 10).ToString()));
        }
        finally
        {
            if (PersonControl.Instance.gangId > 0)
                GangModel.instance.ReqDestoryGang();
            m_game.RunUntil(() => PersonControl.Instance.gangId == 0, 3f);
            lock (m_game.Server.Game)
            {
                Hero.Role.GangDonateTimes = times;
                Hero.Role.GangDonateDay = day;
            }
            ItemsTo(BlueDrug, drugs);
        }
    }

    // MainPanel's charge-activity button: the activities (Constant charge_feedback) and the chosen
    // one's tiers with the yuan paid against each; a tier not reached offers to recharge. With a
    // payment (the test sets it) its reward goes into the bag once and the tier shows it taken.
    [Fact]
    public void ChargeActivityTierFollowsAPayment()
    {
        const string tabs = Acts + "/RechargeSelect/ScrollView/ScrollGrid/";
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label RechargeSelect/ScrollView/ScrollGrid/3/Label: ")));
        string[] names = Config.GetConstant("charge_feedback").constant1.Split('|');
        Assert.Equal(names[0].Split(',')[0], Text(tabs + "1/Label"));
        Assert.Equal(names[1].Split(',')[0], Text(tabs + "3/Label"));
        Click(tabs + "1", 1f);
        Assert.Equal(Dictionary(7321, 6) + "(0/6)", Text(Tiers + "A /Info/Title"));
        Assert.Equal(Dictionary(7321, 30) + "(0/30)", Text(Tiers + "B /Info/Title"));
        Assert.DoesNotContain("button ExtroInfo/ScrollView/ScrollGrid/A /Btn", m_game.Screen());
        Click(Tiers + "A /Charge", 1f);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Goods) != null));
        Click(Vip + "/0_CloseBtn");

        lock (m_game.Server.Game)
            Hero.Role.ChargedTotal = 6;
        int had = Bag.Count(Hero.Role, BlueDrug);
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tabs + "1") != null));
        Click(tabs + "1", 1f);
        Assert.Equal(Dictionary(7321, 6) + "(6/6)", Text(Tiers + "A /Info/Title"));
        Click(Tiers + "A /Btn", 1f);
        Assert.Equal(had + 5, Bag.Count(Hero.Role, BlueDrug));
        Assert.Contains("sprite ExtroInfo/ScrollView/ScrollGrid/A /Yes", m_game.Screen());
        Assert.DoesNotContain("button ExtroInfo/ScrollView/ScrollGrid/A /Btn", m_game.Screen());
    }

    // The first-charge group (its tiers grouped by the first charges they wait for): no tier is
    // reached while no role made a first charge; with one and a payment (the test sets them) the
    // first aim's tier gives its reward.
    [Fact]
    public void FirstChargeGroupWaitsForFirstCharges()
    {
        const string tab = Acts + "/RechargeSelect/ScrollView/ScrollGrid/2";
        const string aims = Acts + "/ChargeInfoPanel(Clone)/ExtroInfo/AimRange/";
        const string tiers = Acts + "/ChargeInfoPanel(Clone)/ChargeGroupSubPanel(Clone)/ExtroInfo/ScrollView/ScrollGrid/";
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
        Click(tab, 1f);
        Assert.Equal("1", Text(aims + "A /Label"));
        Assert.Equal("2", Text(aims + "B /Label"));
        // The aims are named "A ", "B " (ChargeInfoPanel.InitAims): the click's path keeps the last space.
        Click(aims + "A ", 1f);
        Assert.Equal(Dictionary(7323, 1) + Dictionary(7324, 6) + "(0/1)", Text(tiers + "A /Info/Title"));
        Assert.Equal(Dictionary(7323, 1) + Dictionary(7324, 30) + "(0/1)", Text(tiers + "B /Info/Title"));
        Assert.DoesNotContain("ScrollGrid/A /Btn", m_game.Screen());
        Click(Acts + "/0_Bg/CloseBtn");

        int had = Bag.Count(Hero.Role, BlueDrug);
        lock (m_game.Server.Game)
        {
            Hero.Role.FirstCharge = 1;
            Hero.Role.ChargedTotal = 6;
        }
        try
        {
            ClickFunction("f_ChargeActBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
            Click(tab, 1f);
            Click(aims + "A ", 1f);
            Assert.Equal(Dictionary(7323, 1) + Dictionary(7324, 6) + "(1/1)", Text(tiers + "A /Info/Title"));
            Click(tiers + "A /Btn", 1f);
            Assert.Equal(had + 2, Bag.Count(Hero.Role, BlueDrug));
            Assert.Contains("sprite ChargeGroupSubPanel(Clone)/ExtroInfo/ScrollView/ScrollGrid/A /Yes", m_game.Screen());
        }
        finally
        {
            lock (m_game.Server.Game)
                Hero.Role.FirstCharge = -1;
        }
    }

    // The heroes club (its tiers grouped by the VIP level and the roles at it they wait for): with
    // no VIP nothing may be taken; with VIP 1 (the test sets it, as payment would) the first group
    // fills, its VIP 1 tier gives its reward and the VIP 2 one stays not reached.
    [Fact]
    public void HeroesClubFollowsTheVipLevels()
    {
        const string tab = Acts + "/RechargeSelect/ScrollView/ScrollGrid/6";
        const string groups = Acts + "/ChargeHaoXiaPanel(Clone)/ExtroInfo/ScrollView/ScrollGrid/";
        string title = Dictionary(7331, 1) + Dictionary(7332, 1) + Dictionary(7333);
        int vip = Hero.Role.VipLevel, had = Bag.Count(Hero.Role, BlueDrug);
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
        Click(tab, 1f);
        Assert.Equal(Dictionary(3070) + "全服VIP人数达标后按自己的VIP领取奖励", Text(Acts + "/ChargeHaoXiaPanel(Clone)/BaseInfo/Info/Labels/ActivityInfoTitle"));
        Assert.Equal(title + "(0/1)", Text(groups + "0/Info/Title"));
        Assert.Equal(Dictionary(7331, 2) + Dictionary(7332, 2) + Dictionary(7333) + "(0/2)", Text(groups + "1/Info/Title"));
        Assert.Equal(Dictionary(6869), Text(groups + "0/Info/Rewards/0/Btn/Label"));
        Click(Acts + "/0_Bg/CloseBtn");

        lock (m_game.Server.Game)
            Hero.Role.VipLevel = 1;
        try
        {
            ClickFunction("f_ChargeActBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
            Click(tab, 1f);
            Assert.Equal(title + "(1/1)", Text(groups + "0/Info/Title"));
            Assert.Equal(Dictionary(6866), Text(groups + "0/Info/Rewards/1/Btn/Label"));
            Assert.Equal(Dictionary(6851), Text(groups + "0/Info/Rewards/0/Btn/Label"));
            Click(groups + "0/Info/Rewards/0/Btn", 1f);
            Assert.Equal(had + 3, Bag.Count(Hero.Role, BlueDrug));
            Assert.Equal(Dictionary(6850), Text(groups + "0/Info/Rewards/0/Btn/Label"));
        }
        finally
        {
            lock (m_game.Server.Game)
                Hero.Role.VipLevel = vip;
        }
    }

    // The rebate (Constant charge_act_info's second type): not bought, its tiers offer nothing and
    // the panel offers to buy it (the recharge); bought and paid for (the test sets them, as
    // payment would) a reached tier's reward goes into the bag.
    [Fact]
    public void RebateFollowsItsPurchase()
    {
        const string tab = Acts + "/RechargeSelect/ScrollView/ScrollGrid/9";
        const string rebate = Acts + "/ChargeRebatePanel(Clone)";
        const string tiers = rebate + "/ExtroInfo/ScrollView/ScrollGrid/";
        int had = Bag.Count(Hero.Role, RedDrug);
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
        Click(tab, 1f);
        Assert.True(m_game.RunUntil(() => Text(rebate + "/BaseInfo/Info/Labels/PlayerNum") != "", 5f));
        Assert.Equal(Dictionary(3073, 0), Text(rebate + "/BaseInfo/Info/Labels/PlayerNum"));
        Assert.Equal(Dictionary(3072, 6) + "4" + Config.GetItem(RedDrug).name, Text(tiers + "0 /Info/Title"));
        Assert.Equal(Dictionary(3072, 30) + "8" + Config.GetItem(BlueDrug).name, Text(tiers + "1 /Info/Title"));
        Assert.DoesNotContain("ScrollGrid/0 /Btn", m_game.Screen());
        Click(rebate + "/Btns/BtnBuy", 1f);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Goods) != null));
        Click(Vip + "/0_CloseBtn");

        lock (m_game.Server.Game)
        {
            Hero.Role.RebatesBought = 1;
            Hero.Role.ChargedTotal = 6;
        }
        try
        {
            ClickFunction("f_ChargeActBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(tab) != null));
            Click(tab, 1f);
            Assert.Equal(Dictionary(3073, 1), Text(rebate + "/BaseInfo/Info/Labels/PlayerNum"));
            Assert.Equal(Dictionary(6866), Text(tiers + "1 /Btn/Label"));
            Click(tiers + "0 /Btn", 1f);
            Assert.Equal(had + 4, Bag.Count(Hero.Role, RedDrug));
            Assert.Contains("sprite ExtroInfo/ScrollView/ScrollGrid/0 /Yes", m_game.Screen());
        }
        finally
        {
            lock (m_game.Server.Game)
                Hero.Role.RebatesBought = 0;
        }
    }

    // The cards (Constant charge_act_info's first type), their tab alone shown: not bought, each
    // offers the recharge; one paid for (the test sets it, as payment would) shows its days left and
    // gives its ingots once a day.
    [Fact]
    public void CardGivesItsIngotsOnceADay()
    {
        const string tabs = Acts + "/RechargeSelect/ScrollView/ScrollGrid/";
        const string cards = Acts + "/ChargeCardPanel(Clone)/Cards/";
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tabs + "8") != null));
        Click(tabs + "1", 1f);
        Click(tabs + "8", 1f);
        Assert.True(m_game.RunUntil(() => Text(cards + "0/Name") != "", 5f));
        Assert.Null(GameObject.Find(Tiers + "A "));
        Assert.Equal(Dictionary(3074, 30), Text(cards + "0/Name"));
        Assert.Equal(Dictionary(3074, 90), Text(cards + "1/Name"));
        Assert.Equal("120", Text(cards + "1/Ingot"));
        Assert.Equal(Dictionary(3068), Text(cards + "0/DayRemain"));
        Click(cards + "0/BtnBuy", 1f);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Goods) != null));
        Assert.Null(GameObject.Find(Acts));
        Click(Vip + "/0_CloseBtn");

        lock (m_game.Server.Game)
            Hero.Role.ChargeCards[6801] = DateTime.Today.AddDays(30);
        ClickFunction("f_ChargeActBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(tabs + "8") != null));
        Click(tabs + "8", 1f);
        Assert.Equal(Dictionary(3069) + "30", Text(cards + "0/DayRemain"));
        Assert.Equal(Dictionary(3068), Text(cards + "1/DayRemain"));
        Click(cards + "0/BtnCollect", 1f);
        Assert.Equal(100, Hero.Role.BankMoney);
        Assert.False(GameObject.Find(cards + "0/BtnCollect").GetComponent<UIImageButton>().isEnabled);
        lock (m_game.Server.Game)
        {
            Assert.Equal(NetModuleError.VIP_REWARD_REPEAT_ERROR, m_game.Server.Game.Area<Charge>().TierReward(Hero, 8, 0));
            Assert.Equal(5002, m_game.Server.Game.Area<Charge>().TierReward(Hero, 8, 1));
        }
    }

    // The server's own checks: a tier not reached is refused; the daily one counts today's payments
    // and is taken once a day.
    [Fact]
    public void ChargeActivityTiersKeepTheirRules()
    {
        Charge charge = m_game.Server.Game.Area<Charge>();
        lock (m_game.Server.Game)
        {
            Hero.Role.ChargedTotal = 30;
            Hero.Role.ChargedToday = 6;
            Hero.Role.ChargedDay = DateTime.Today.AddDays(-1);
            Assert.Equal(5002, charge.TierReward(Hero, 3, 0));
            Hero.Role.ChargedDay = DateTime.Today;
            Assert.Equal(0, charge.TierReward(Hero, 3, 0));
            Assert.Equal(NetModuleError.VIP_REWARD_REPEAT_ERROR, charge.TierReward(Hero, 3, 0));
            Hero.Role.ChargeTiersTaken[6301] = DateTime.Today.AddDays(-1);
            Assert.Equal(0, charge.TierReward(Hero, 3, 0));
            Assert.Equal(5002, charge.TierReward(Hero, 1, 2));
            Assert.Equal(5002, charge.TierReward(Hero, 2, 2));
            Assert.Equal(5002, charge.TierReward(Hero, 6, 0));
            Assert.Equal(5002, charge.TierReward(Hero, 9, 0));
        }
    }

    // The quartermaster's equipment shop (NPC function CMLShop): its goods, and the cells the hero
    // sold, the newest first; one is bought back for what it sold for, and with too little gold the
    // game's tip shows and nothing changes.
    [Fact]
    public void EquipmentShopBuysBackWhatWasSold()
    {
        const string backCell = EquipShop + "/EquipShopPanel/7_BuyBackPanel/0_BuyBackList/0";
        m_game.Gm("giveitem " + BlueDrug + " 3");
        int drugs = Bag.Count(Hero.Role, BlueDrug), price = Config.GetItem(BlueDrug).soldItemCount * drugs;
        SellFromBag(BlueDrug);
        if (UIControl.GetPanel(Panels.RolePanel) != null)
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        GoldTo(0);
        MainPanelShown();
        Approach("/_6_NPC/NPC_Friend/军需官");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90001 /FunctionBtn/Label: " + Dictionary(302255))));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        Click(Title + "/Grid/90001 /FunctionBtn", 1f);
        Assert.Equal(Config.GetItem(Sword).name, Text(EquipShop + "/EquipShopPanel/6_ShopCellPanel/0_ShopCellList/0/2_NameLabel"));
        Assert.Equal(Config.GetItem(Clothes).name, Text(EquipShop + "/EquipShopPanel/6_ShopCellPanel/0_ShopCellList/1/2_NameLabel"));
        Assert.True(m_game.RunUntil(() => Text(backCell + "/CountLabel") == drugs.ToString()));

        Click(backCell);
        Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(9733)._CN + Config.GetItem(100001).name, Config.GetItem(BlueDrug).soldItemCount)));
        Assert.Equal(0, Bag.Count(Hero.Role, BlueDrug));
        GoldTo(price);
        Click(backCell, 1f);
        Assert.True(GameFixture.Shows(Dictionary(9731)));
        Assert.Equal(drugs, Bag.Count(Hero.Role, BlueDrug));
        Assert.Equal(0, Hero.Role.Gold);
    }
}
