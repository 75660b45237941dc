using System;
using GameServer;
using UnityEngine;
using Xunit;

// The rewards and welfare, played in the shared game (GameFixture): the reward panel's
// tabs, the daily gifts, the small games, the seven-day and carnival events and the guides, each
// opened from MainPanel as a player opens it and answered by the stand-in's Reward and Welfare areas.
[Collection("Game")]
public class RewardTests : IDisposable
{
    const string Buttons = "/UI Root/Camera/MainPanel(Clone)/FuncModule/ButtonsPanel/SortButtons/";
    const string Panels = "/UI Root/Camera/StretchObj/";
    const string Reward = Panels + "RewardPanel(Clone)/";
    const int Material = 602001, Horn = 605000, Coins = 100001;

    readonly GameFixture m_game;
    readonly int m_level;

    public RewardTests(GameFixture game)
    {
        m_game = game;
        m_level = PersonControl.Instance.level;
    }

    // Each test leaves MainPanel and the level as it found them (closing the sign-in tab's panel
    // brings out MainFuncPanel).
    public void Dispose()
    {
        Main();
        if (PersonControl.Instance.level != m_level)
            m_game.Gm("levelup " + m_level);
    }

    Role Role
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role; }
    }

    static int Count(int templateId)
    {
        return ItemHelper.GetItemCount(templateId, false);
    }

    /// <summary>The active object at the path, or null; unlike GameObject.Find it makes no blank child under missing art.</summary>
    static GameObject At(string path)
    {
        string[] names = path.Trim('/').Split('/');
        GameObject root = GameObject.Find("/" + names[0]);
        Transform at = root == null ? null : root.transform;
        for (int i = 1; i < names.Length && at != null; i++)
        {
            Transform next = null;
            foreach (Transform child in at)
                if (next == null && child.name == names[i] && child.gameObject.activeInHierarchy)
                    next = child;
            at = next;
        }
        return at == null ? null : at.gameObject;
    }

    static string Label(string path)
    {
        GameObject go = At(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    /// <summary>Puts MainFuncPanel away if it is out, so that MainPanel's function grid shows.</summary>
    void Main()
    {
        // A panel a failed test left open is unloaded, as its close button does.
        foreach (string name in new[] { global::Panels.RewardPanel, global::Panels.DSCJPanel, global::Panels.DicePanel, global::Panels.RotateTablePanel,
            global::Panels.ResourceFindPanel, global::Panels.SevenDayActPanel, global::Panels.CarnivalActivityPanel, global::Panels.LoadExpPanel,
            global::Panels.ActivityPanelNew, global::Panels.NewPlayerRewardPanel, global::Panels.ExaminationPanel, global::Panels.ActivityPanel })
            if (UIControl.GetPanel(name) != null)
                UIControl.GetPanel(name).UnLoad(name);
        string putAway = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/PutAwayBtn";
        if (At(putAway) != null)
        {
            m_game.Command("click " + putAway);
            m_game.RunUntil(() => At(putAway) == null);
        }
        if (At("/UI Root/Camera/MainPanel(Clone)") == null)
        {
            UIControl.GetPanel("MainPanel").Show(true);
            m_game.Player.Run(0.5f);
        }
    }

    /// <summary>Clicks a button of MainPanel's function grid (expanded first) and waits for the panel it opens.</summary>
    void Open(string button, string panel)
    {
        Main();
        if (At(Buttons + button) == null)
        {
            m_game.Command("click " + Buttons + "DirectionBtn");
            m_game.RunUntil(() => At(Buttons + button) != null, 3f);
        }
        m_game.Command("click " + Buttons + button);
        Assert.True(m_game.RunUntil(() => At(Panels + panel) != null, 5f), panel + "\n" + m_game.Screen());
        m_game.Player.Run(1f);
    }

    void Close(string path)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(1f);
    }

    /// <summary>Runs until the item's count has changed by the amount.</summary>
    void Gained(int templateId, int before, int amount)
    {
        Assert.True(m_game.RunUntil(() => Count(templateId) == before + amount, 5f), templateId + ": " + Count(templateId) + " not " + (before + amount));
    }

    // The day signed at the first login is claimed from the sign-in tab, then the gift for a
    // day signed in all from the cumulative panel; a day not reached shows the game's tip.
    [Fact]
    public void SignInGiftsAreClaimedOnce()
    {
        Open("b_QianDaoButton", "RewardPanel(Clone)");
        m_game.Command("click " + Reward + "Toggles/ToggleQianDao");
        m_game.Player.Run(1f);
        Assert.Equal(1, RewardDataManager.Instance.signSumDays);

        // A tap on the days' grid (QianDaoBagGridPanel) over day 1's cell asks for its gift: SignIn 1, two materials.
        int materials = Count(Material);
        if (RewardDataManager.Instance.mySignList[0] == 2)
        {
            m_game.Command("click " + Reward + "Panels/QianDaoPanel(Clone)/Items/ScrollPanel/QianDaoGridPanel(Clone)");
            Gained(Material, materials, 2);
        }
        Assert.True(m_game.RunUntil(() => RewardDataManager.Instance.mySignList[0] == 1)); // the reply may follow the bag's push
        Assert.Equal(1, Role.SignDays[0]);

        // One day signed reaches the first cumulative gift (1000 coins); the second needs two.
        string accumulate = Reward + "Panels/QianDaoPanel(Clone)/AccumulatePanel/";
        m_game.Command("click " + Reward + "Panels/QianDaoPanel(Clone)/Btns/Accumulate");
        m_game.Player.Run(1f);
        Assert.Equal("累计签到1天", Label(accumulate + "ScrollView/Info/0/Day"));
        int coins = Count(Coins);
        if (!Role.AccumulateTaken.Contains(1))
        {
            m_game.Command("click " + accumulate + "ScrollView/Info/0/Btn");
            Gained(Coins, coins, 1000);
        }
        Assert.Equal("本月累计签到天数：1/30", Label(accumulate + "MyAccuDays"));
        Assert.True(m_game.RunUntil(() => At(accumulate + "ScrollView/Info/0/Btn") == null));

        // Day 1's gift asked for again: the stand-in refuses it with the game's tip.
        materials = Count(Material);
        QianDaoManager.Instance.AskSignInReward(1);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        Assert.Equal(materials, Count(Material));
        Close(Reward + "Other/CloseBtn");
    }

    // The online tab, which the panel opens on, chooses the gift of 10 seconds reached: it
    // is taken and not twice; the level-up tab lists its gifts, a gift reached is taken once, the
    // next one's button stays disabled.
    [Fact]
    public void RewardPanelChildAndOnlineGifts()
    {
        m_game.Gm("levelup 5");
        Assert.True(m_game.RunUntil(() => Role.OnlineSeconds >= 10, 15f));
        Open("b_QianDaoButton", "RewardPanel(Clone)");
        Assert.Equal(1, RewardDataManager.Instance.curOnLineChose);
        int materials = Count(Material);
        if (!Role.TimeRewardsTaken.Contains(101))
        {
            m_game.Command("click " + Reward + "Panels/RewardOnLinePanel(Clone)/Btn");
            Gained(Material, materials, 2);
            materials += 2;
        }
        // The claim's reply ends its asking first.
        Assert.True(m_game.RunUntil(() => !QianDaoManager.Instance.isAsking));
        QianDaoManager.Instance.AskRewardNow();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        Assert.Equal(materials, Count(Material));

        m_game.Command("click " + Reward + "Toggles/ToggleLevelUp");
        m_game.Player.Run(1f);
        string rows = Reward + "Panels/LevelUpPanel(Clone)/RewardInfor/Items/";
        Assert.Equal("5级", Label(rows + "0/Day"));
        Assert.Equal("10级", Label(rows + "1/Day"));
        Assert.Equal("未达成", Label(rows + "1/Btn/Label"));
        materials = Count(Material);
        int bound = Count(100003);
        if (!Role.TimeRewardsTaken.Contains(401))
        {
            m_game.Command("click " + rows + "0/Btn");
            Gained(Material, materials, 5);
            Gained(100003, bound, 20);
        }
        Assert.True(m_game.RunUntil(() => At(rows + "0/Btn") == null));
        Assert.Equal("达到10级可领取下一份奖励", Label(Reward + "Panels/LevelUpPanel(Clone)/Info"));
        Close(Reward + "Other/CloseBtn");
    }

    // A gift code (GiftCard) gives its item once; a second use and an unknown code are
    // refused (GCActiveCodeRet has no handler: the client shows nothing for them).
    [Fact]
    public void GiftCodeGivesItsItemOnce()
    {
        Open("b_QianDaoButton", "RewardPanel(Clone)");
        m_game.Command("click " + Reward + "Toggles/ToggleNewPlayerCard");
        m_game.Player.Run(1f);
        string cdk = Reward + "Panels/CDK(Clone)/";
        int horns = Count(Horn);
        bool first = !Role.GiftCodeTypes.Contains("starter");
        foreach (string code in new[] { "NEWHERO", "NEWHERO", "NOSUCHCODE" })
        {
            m_game.Command("type " + cdk + "Info/Input " + code);
            m_game.Command("click " + cdk + "Btn");
            m_game.Player.Run(1f);
        }
        Assert.Equal(horns + (first ? 1 : 0), Count(Horn));
        Assert.Contains("starter", Role.GiftCodeTypes);
        Close(Reward + "Other/CloseBtn");
    }

    const string Tips = Panels + "TipsPanel(Clone)/Anchor_Bottom/";

    // The dice's throws come from ingots spent (payment); none left shows the game's tip,
    // one earned moves the marker and gives the squares passed.
    [Fact]
    public void DiceThrowMovesTheMarker()
    {
        m_game.Gm("levelup 10");
        Role.IngotsSpent = Role.DiceThrowsUsed * 100;
        Open("m_DiceBtn", "DicePanel(Clone)");
        Assert.Equal("10", Label(Panels + "DicePanel(Clone)/Lv"));
        m_game.Command("click " + Panels + "DicePanel(Clone)/Throw");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("没有掷骰子次数了")));

        Role.IngotsSpent += 100; // the ingots of a throw spent, which payment gives
        ChargeDataModel.Instance.GetDiceInfo();
        Assert.True(m_game.RunUntil(() => ChargeDataModel.Instance.diceInfo.RemainTime == 1));
        int from = Role.DicePosition, taken = Role.DiceSquaresTaken.Count;
        m_game.Command("click " + Panels + "DicePanel(Clone)/Throw");
        Assert.True(m_game.RunUntil(() => ChargeDataModel.Instance.diceNum > 0 && ChargeDataModel.Instance.diceInfo.RemainTime == 0));
        Assert.True(m_game.RunUntil(() => ChargeDataModel.Instance.canClick, 15f)); // the marker's walk over the squares ended
        Assert.Equal("0", Label(Panels + "DicePanel(Clone)/Times"));
        Assert.Equal(Math.Min(from + ChargeDataModel.Instance.diceNum, 17), ChargeDataModel.Instance.diceInfo.Position);
        Assert.Equal(taken + ChargeDataModel.Instance.diceInfo.Position - from, Role.DiceSquaresTaken.Count);
        Close(Panels + "DicePanel(Clone)/Bgs/Close");
    }

    // The wheel opens free the first time and shows its items; a turn costs bound ingots:
    // without them the game's tip, with them a drawn item.
    [Fact]
    public void LuckyWheelOpensAndTurns()
    {
        Open("k_RotateBtn", "RotateTablePanel(Clone)");
        string wheel = Panels + "RotateTablePanel(Clone)/Table/";
        if (Role.WheelTimesLeft == 0)
        {
            Assert.Equal(0, Role.WheelOpened);
            m_game.Command("click " + wheel + "Btns/BtnOpen");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("转盘已开启")));
        }
        Assert.Equal("剩余次数：3", Label(wheel + "RolatePage/RemainTimes"));
        Assert.Contains("RotateCell_1(Clone)/Quality", m_game.Screen());
        // A role without ingots (the bound ones other gifts gave are put aside).
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        int aside = Role.BindBankMoney;
        m_game.Server.Game.Area<Bag>().TakeMoney(session, ItemDef.VirtualType.BINDINGOT, aside);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney == 0));
        m_game.Command("click " + wheel + "RolatePage/BtnRotate");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("元宝不足")));

        Close(Panels + "RotateTablePanel(Clone)/0_TotalPart/1_BackBtn");

        // Bound ingots, as the level-up gift gives them: the turn's highlight runs over the wheel's
        // items and stops on the one drawn.
        m_game.Server.Game.Area<Bag>().GiveMoney(session, ItemDef.VirtualType.BINDINGOT, 5);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.bindBankMoney == 5));
        Open("k_RotateBtn", "RotateTablePanel(Clone)");
        m_game.Command("click " + wheel + "RolatePage/BtnRotate");
        Assert.True(m_game.RunUntil(() => Role.WheelTimesLeft == 2));
        Assert.True(m_game.RunUntil(() => !RotateTableManager.Instance.isRotating, 15f));
        Assert.Equal("剩余次数：2", Label(wheel + "RolatePage/RemainTimes"));
        // The turn's 5 bound ingots taken; the item drawn may be bound ingots.
        RotateTableManager manager = RotateTableManager.Instance;
        int drawn = manager.rewardIds[manager.curRewardIndex];
        Assert.Equal(drawn == 100003 ? manager.rewardCounts[manager.curRewardIndex] : 0, Role.BindBankMoney);
        Close(Panels + "RotateTablePanel(Clone)/0_TotalPart/1_BackBtn");
        m_game.Server.Game.Area<Bag>().GiveMoney(session, ItemDef.VirtualType.BINDINGOT, aside);
    }

    // A new day ("@@clearactivitytimes") offers the times missed the day before and
    // starts the monster invasion; the times are found back with coins (not with ingots, which the
    // role lacks); the invasion's notice opens its carnival tab, whose go button is refused outside
    // its time and inside it leads into the invasion's scene until its end.
    [Fact]
    public void NewDayFindsBackMissedTimesAndStartsTheInvasion()
    {
        m_game.Gm("levelup 21");
        Role.ActivitySingleTimes[1] = 1; // one of the trial copy's two times done today
        m_game.Gm("clearactivitytimes");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("怪物入侵开始了，是否前往？")));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + Tips + "1_CancelButton");

        Open("j_ResoureFindBtn", "ResourceFindPanel(Clone)");
        string find = Panels + "ResourceFindPanel(Clone)/";
        string screen = m_game.Screen();
        Assert.Contains("label Acts/Grid/a/Name: 试炼副本", screen);
        Assert.Contains("label Acts/Grid/a#2/Name: 挑战副本", screen);
        Assert.Equal("1800", Label(find + "Btns/Btn1/Label"));
        m_game.Command("click " + find + "Btns/Btn2");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("元宝不足")));
        m_game.Gm("money 1800");
        int materials = Count(Material), coins = Count(Coins);
        m_game.Command("click " + find + "Btns/Btn1");
        Gained(Material, materials, 2);
        Gained(Coins, coins, -1800);
        Assert.Equal("0", Label(find + "Btns/Btn1/Label"));
        // Found back again with no times left: the refusal's text.
        m_game.Command("click " + find + "Btns/Btn1");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("今日次数已用完")));
        Close(find + "0_TotalPart/1_BackBtn");

        m_game.Gm("clearactivitytimes");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("怪物入侵开始了，是否前往？")));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + Tips + "0_OKButton");
        string invasion = Panels + "CarnivalActivityPanel(Clone)/MonsterAffencePanel(Clone)/";
        Assert.True(m_game.RunUntil(() => At(invasion + "Desc") != null), m_game.Screen());
        Assert.Equal("每晚六点怪物入侵主城，击退它们获得奖励", Label(invasion + "Desc"));
        Assert.EndsWith("18:00 - " + DateTime.Today.ToString("yyyy-MM-dd") + " 19:00", Label(invasion + "Time"));
        if (DateTime.Now.Hour != 18)
        {
            m_game.Command("click " + invasion + "BtnGO");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("活动未开始")));
        }
        Close(Panels + "CarnivalActivityPanel(Clone)/0_Bg/CloseBtn");

        // In its hours (its Activity row's, moved to now) the prompt's OK leads to the panel, whose
        // GO takes the hero into the invasion's scene with its monsters; at the hours' end it is
        // back in the city.
        global::Activity hours = Config.GetActivity(60);
        string from = hours.actTime, to = hours.endTime;
        int city = Role.SceneId;
        try
        {
            hours.actTime = hours.endTime = "00:00:00";     // closed first (at 18:00 the real hours are open), so the start is told
            Assert.True(m_game.RunUntil(() => Role.MonsterInvasionOpen == false));
            hours.endTime = "23:59:59";
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("怪物入侵开始了，是否前往？")));
            m_game.Player.Run(0.5f);
            m_game.Command("click " + Tips + "0_OKButton");
            Assert.True(m_game.RunUntil(() => At(invasion + "BtnGO") != null));
            m_game.Command("click " + invasion + "BtnGO");
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == 220 && GameObject.Find("/_6_NPC/NPC_Enemy/入侵妖兵") != null, 15f));
            hours.actTime = hours.endTime = "00:00:00";
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && Role.SceneId == city, 15f));
        }
        finally
        {
            hours.actTime = from;
            hours.endTime = to;
        }
    }

    // The seven-day activity lists the goals of each day; a goal reached is taken (its
    // gift given) and its limited good asks for ingots the role lacks; a goal that comes to be
    // taken is told (the main panel's dot).
    [Fact]
    public void SevenDayGoalsAreTaken()
    {
        m_game.Gm("levelup 10");
        Open("l_SevenDayActBtn", "SevenDayActPanel(Clone)");
        string seven = Panels + "SevenDayActPanel(Clone)/";
        Assert.Equal("第1天", Label(seven + "ActSelect/ScrollView/ScrollGrid/1/Label"));
        Assert.Equal("第2天", Label(seven + "ActSelect/ScrollView/ScrollGrid/2/Label"));
        string screen = m_game.Screen();
        Assert.Contains("Info/Title: 等级达到5级 (5/5)", screen);
        Assert.Contains("Info/Title: 等级达到10级 (10/10)", screen);
        int materials = Count(Material);
        m_game.Command("click " + seven + "SevenDaySubPanel(Clone)/Acts/ScrollView/ScrollGrid/0 /Btn");
        Gained(Material, materials, 2);
        Assert.Contains(1, Role.SevenDayTaken);
        // the day's goals all taken (the one taken goes last, the list renamed), none is left to take
        string acts = seven + "SevenDaySubPanel(Clone)/Acts/ScrollView/ScrollGrid/";
        Assert.True(m_game.RunUntil(() => Label(acts + "0/Info/Title") == "等级达到10级 (10/10)"));
        m_game.Command("click " + acts + "0/Btn");
        Assert.True(m_game.RunUntil(() => Role.SevenDayTaken.Contains(2) && ActivityDataModle.Instance.HaveSevenDayActReward == 0));

        // The limited goods' tab shows the day's goods; one asked for without ingots: the game's tip.
        m_game.Command("click " + seven + "SevenDaySubPanel(Clone)/Toggles/LimitBuy");
        string goods = seven + "SevenDaySubPanel(Clone)/Goods/";
        Assert.True(m_game.RunUntil(() => Label(goods + "0/Name") == "传音喇叭"), m_game.Screen());
        Assert.Equal("精炼石", Label(goods + "1/Name"));
        m_game.Command("click " + goods + "0/Btn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("元宝不足")));
        Assert.False(Role.LimitGoodsBought.ContainsKey(11));
        // With ingots (which payment gives: the test's own call) it is bought.
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        m_game.Server.Game.Area<Bag>().GiveMoney(session, ItemDef.VirtualType.INGOT, 50);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.bankMoney == 50));
        int horns = Count(Horn);
        m_game.Command("click " + goods + "0/Btn");
        Gained(Horn, horns, 5);
        Assert.True(m_game.RunUntil(() => Label(goods + "0/Limit") == "1/2"));
        Role.IngotsSpent -= 50;
        Close(seven + "0_Bg/CloseBtn");

        // the next day's goal reached comes to be taken
        m_game.Gm("levelup 15");
        Role.CreateTime -= 24 * 3600 * 1000L;
        try
        {
            Assert.True(m_game.RunUntil(() => ActivityDataModle.Instance.HaveSevenDayActReward == 1));
        }
        finally
        {
            Role.CreateTime += 24 * 3600 * 1000L;
        }
    }

    // The carnival's time-limited goods are bought with coins at their discount up to the
    // role's limit; past it the game's tip.
    [Fact]
    public void CarnivalGoodsAreBoughtUpToTheLimit()
    {
        Open("q_CarnivalActBtn", "CarnivalActivityPanel(Clone)");
        string carnival = Panels + "CarnivalActivityPanel(Clone)/";
        Assert.Equal("限时抢购", Label(carnival + "BtnSelect/ScrollView/ScrollGrid/1/Label"));
        Assert.Equal("怪物入侵", Label(carnival + "BtnSelect/ScrollView/ScrollGrid/2/Label"));
        string good = carnival + "LimitGoodsPanel(Clone)/Scroll View/Grid/LimitGoodsItem(Clone)/";
        Assert.True(m_game.RunUntil(() => At(good + "BtnBuy") != null));
        Assert.Equal("2000", Label(good + "Original-price/Label"));
        Assert.Equal("1000", Label(good + "Current-price/Label"));
        m_game.Gm("money 2000");
        int horns = Count(Horn);
        for (int bought = Role.CarnivalBought.ContainsKey(Horn) ? Role.CarnivalBought[Horn] : 0; bought < 2; bought++)
        {
            m_game.Command("click " + good + "BtnBuy");
            m_game.Command("click " + Tips + "0_OKButton");
            Gained(Horn, horns, 1);
            horns++;
            Assert.True(m_game.RunUntil(() => Label(good + "LimitCnt") == (1 - bought).ToString()));
        }
        m_game.Command("click " + good + "BtnBuy");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("已达到个人限购次数")));
        Assert.Equal(horns, Count(Horn));
        Close(carnival + "0_Bg/CloseBtn");
    }

    // The money maker (the reward panel's tab from level 5) gives the level's coins for each
    // free use; once they are spent a use costs ingots, which the role lacks: the game's tip.
    [Fact]
    public void MoneyMakerGivesCoinsThenAsksForIngots()
    {
        m_game.Gm("levelup 30");
        Open("b_QianDaoButton", "RewardPanel(Clone)");
        m_game.Command("click " + Reward + "Toggles/ToggleDSCJ");
        string dscj = Panels + "DSCJPanel(Clone)/";
        Assert.True(m_game.RunUntil(() => Label(dscj + "Infor/Main/Labels/ObTainL") == "7000"), m_game.Screen());
        while (Role.MoneyMakerFreeUses < 2)
        {
            int coins = Count(Coins);
            m_game.Command("click " + dscj + "Btns/DSCJBtn");
            Gained(Coins, coins, 7000);
            m_game.Player.Run(3f);
        }
        Assert.Equal("[FF0000]免费次数:0/2", Label(dscj + "Infor/Main/Totles/TimesFree"));
        Assert.Equal("[FFFFFF]今日次数:1/3", Label(dscj + "Infor/Main/Totles/TimesToday"));
        Assert.Equal("10", Label(dscj + "Infor/Main/Labels/ConsumeL"));
        // The client counts its free uses from the last info (RewardDataManager), so it asks the
        // stand-in, which refuses the paid use.
        m_game.Command("click " + dscj + "Btns/DSCJBtn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("元宝不足")));
        Assert.Equal(2, Role.MoneyMakerUses);
        m_game.Player.Run(0.5f);
        m_game.Command("click " + Tips + "0_OKButton");
        Close(dscj + "Btns/ExitBtn");
    }

    // Exp stored for the days away (two here) opens its panel; taking it with ingots the
    // role lacks is refused (the panel closes, the exp stays stored), taking it free gives it.
    [Fact]
    public void StoredExpIsTakenFree()
    {
        m_game.Gm("levelup 30");
        Role.InGameOn = DateTime.Today.AddDays(-2); // the role was last in the game two days ago
        RewardDataManager.Instance.GetLoadExpTip();
        string load = Panels + "LoadExpPanel(Clone)/ExoInfo/";
        Assert.True(m_game.RunUntil(() => Label(load + "Info/Exp") == "储存经验：2800"));
        Assert.Equal("2800经验", Label(load + "Exps/Free/Exp"));
        Assert.Equal("4200经验", Label(load + "Exps/UseMoney/Exp"));
        Assert.Equal("消耗金币：3500", Label(load + "Exps/UseMoney/Cost"));
        Assert.Equal("消耗元宝：20", Label(load + "Exps/UseIngot/Cost"));
        m_game.Command("click " + load + "Exps/UseIngot/Btn");
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(global::Panels.LoadExpPanel) == null));
        Assert.Equal(2, Role.StoredExpDays);

        RewardDataManager.Instance.GetLoadExpTip();
        Assert.True(m_game.RunUntil(() => Label(load + "Exps/Free/Exp") == "2800经验"));
        int exp = PersonControl.Instance.exp;
        m_game.Command("click " + load + "Exps/Free/Btn");
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.exp == exp + 2800));
        Assert.Equal(0, Role.StoredExpDays);
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(global::Panels.LoadExpPanel) == null));
    }

    // The liveness of the day's activities (the trial copy done twice: 20) reaches the first
    // tier, whose gift is taken once; the second (30) is not reached.
    [Fact]
    public void LivenessTierGiftIsTaken()
    {
        m_game.Gm("levelup 21");
        Role.ActivitySingleTimes[1] = 2; // the trial copy done twice today
        Open("a_ActivityBtn", "ActivityPanelNew(Clone)");
        string live = Panels + "ActivityPanelNew(Clone)/ActiveNess/";
        Assert.True(m_game.RunUntil(() => Label(live + "MyActiveNess") == "活跃度：20"));
        Assert.Equal("10", Label(live + "Rewards/1/Aim"));
        Assert.Equal("30", Label(live + "Rewards/2/Aim"));
        int materials = Count(Material);
        if ((Role.LivenessTaken & 1) == 0)
        {
            m_game.Command("click " + live + "Rewards/1");
            Gained(Material, materials, 1);
        }
        Assert.True(m_game.RunUntil(() => QianDaoManager.Instance.livenessInfo.LimitState == 1)); // the reply may follow the bag's push
        QianDaoManager.Instance.AskLivenessReward(2);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("未达成")));
        Assert.Equal(1, Role.LivenessTaken);
        Close(Panels + "ActivityPanelNew(Clone)/BG/CloseBtn");
    }

    // The preview of the next function (PreFunction) gives its award once its level is
    // reached, and shows the one after.
    [Fact]
    public void FunctionPreviewAwardIsTaken()
    {
        int opened = Role.OpenFunctionId;
        Role.OpenFunctionId = 0; // a role that has opened no function yet ("@@openallfunc" opens them all)
        PreFunctionManager.Instance.RequestPreFunctionData();
        m_game.Gm("levelup 15");
        m_game.Command("click /UI Root/Camera/MainPanel(Clone)/FuncModule/StayDisplay/PreFunction/PreFuncButton");
        string pre = Panels + "PreFunctionPanel(Clone)/Content/";
        Assert.True(m_game.RunUntil(() => Label(pre + "Name") == "[b]坐骑"));
        Assert.Equal("15级开启坐骑", Label(pre + "Description"));
        Assert.Equal("1", Label(pre + "Rewards/0/CountLabel"));
        // The button's script is off while its collider is on: NGUI's camera still sends it the tap.
        int horns = Count(Horn);
        m_game.Command("click " + pre + "RewardButton");
        Gained(Horn, horns, 1);
        Assert.Equal(1, Role.OpenFunctionId);
        Assert.True(m_game.RunUntil(() => PreFunctionManager.Instance.GetCurrentPreviewFucntion().id == 2));
        Assert.Equal("25级开启", Label("/UI Root/Camera/MainPanel(Clone)/FuncModule/StayDisplay/PreFunction/Cannot/Label"));
        Role.OpenFunctionId = opened;
        PreFunctionManager.Instance.RequestPreFunctionData();
        m_game.Player.Run(1f);
    }

    // A level-up to a level that opens new play (NewPlay) shows what it opens.
    [Fact]
    public void LevelUpShowsTheNewPlay()
    {
        m_game.Gm("levelup 11");
        m_game.Gm("levelup 12");
        string grid = Panels + "NewPlayPanel(Clone)/Content/ScrollView/Grid/";
        Assert.True(m_game.RunUntil(() => At(grid) != null));
        string screen = m_game.Screen();
        Assert.Contains("NewPlayItem(Clone)/Name: 法宝养成", screen);
        Assert.Contains("NewPlayItem(Clone)#2/Name: 每日签到", screen);
        m_game.Command("click " + Panels + "NewPlayPanel(Clone)/Content/CloseBtn");
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(global::Panels.NewPlayPanel) == null));
        m_game.Gm("levelup 13");
        Assert.Null(At(grid));
    }

    // The new-player gifts (TimeReward 3: seconds online) are taken from MainPanel's
    // new-player panel once the time is reached.
    [Fact]
    public void NewPlayerGiftIsTaken()
    {
        Assert.True(m_game.RunUntil(() => Role.OnlineSeconds >= 20, 25f));
        Open("o_NewPlayerBtn", "NewPlayerRewardPanel(Clone)");
        string panel = Panels + "NewPlayerRewardPanel(Clone)/";
        Assert.StartsWith("在线时长 ", Label(panel + "TimeNow"));
        Assert.Equal("新手礼包", Label(panel + "Reward/BaseInfo/Name")); // the first gift chosen (Constant new_PlayerReward_1)
        int materials = Count(Material);
        if (!Role.TimeRewardsTaken.Contains(301))
        {
            m_game.Command("click " + panel + "Btn");
            Gained(Material, materials, 1);
            materials++;
        }
        // The gift taken: its button gives way to the stamp; asked for again, the game's tip.
        Assert.True(m_game.RunUntil(() => At(panel + "Btn") == null && At(panel + "Collected") != null));
        Assert.EndsWith(Config.GetDictionary(6850)._CN, Label(panel + "Reward/BaseInfo/CurTime"));
        QianDaoManager.Instance.AskChildReward(2, 1);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        Assert.Equal(materials, Count(Material));
        Close(panel + "Other/CloseBtn");
    }

    // The growth guide (from level 20) lists its categories and their advice with the
    // power advised at the level; advice whose level is not reached has its button off, advice
    // reached opens its panel (the money maker).
    [Fact]
    public void GrowthGuideOpensTheAdvisedPanel()
    {
        m_game.Gm("levelup 20");
        Open("n_GongLue", "ExaminationPanel(Clone)");
        string screen = m_game.Screen();
        Assert.Contains("ExaminationCategoryItem(Clone)/Button/Label: 我要变强", screen);
        Assert.Contains("ExaminationCategoryItem(Clone)#2/Button/Label: 我要经验", screen);
        Assert.Contains("ExaminationSolutionItem(Clone)/Name: 点石成金", screen);
        Assert.Contains("ExaminationSolutionItem(Clone)#2/Name: 每日活跃", screen);
        UIImageButton[] go = UIControl.GetPanel(global::Panels.ExaminationPanel).GetComponentsInChildren<UIImageButton>();
        Assert.True(go[0].isEnabled);
        Assert.False(go[1].isEnabled); // the liveness advice's button from level 30

        m_game.Command("click " + Panels + "ExaminationPanel(Clone)/4_Right/ScrollView/Grid/ExaminationSolutionItem(Clone)/Button");
        Assert.True(m_game.RunUntil(() => At(Panels + "DSCJPanel(Clone)") != null && UIControl.GetPanel(global::Panels.ExaminationPanel) == null));
        Close(Panels + "DSCJPanel(Clone)/Btns/ExitBtn");
    }

    // MainPanel's activity reminders (the Activity rows open all day: the hero tournament and
    // the world boss) count down to their end; the tournament's reminder opens its page of the
    // activity hall.
    [Fact]
    public void ActivityReminderOpensItsActivity()
    {
        const string grid = "/UI Root/Camera/MainPanel(Clone)/FuncModule/ActivityRemindPanel/SortActivitys/";
        Main();
        string screen = m_game.Screen();
        Assert.Matches("label FuncModule/ActivityRemindPanel/SortActivitys/5/Label: \\d\\d:\\d\\d:\\d\\d", screen);
        Assert.Matches("label FuncModule/ActivityRemindPanel/SortActivitys/8/Label: \\d\\d:\\d\\d:\\d\\d", screen);

        m_game.Command("click " + grid + "5");
        Assert.True(m_game.RunUntil(() => At(Panels + "ActivityPanelNew(Clone)/WuKuiPanel(Clone)") != null, 5f));
        Assert.Equal("五魁比武", Label(Panels + "ActivityPanelNew(Clone)/WuKuiPanel(Clone)/BaseInfo/Labels/CopyNameLabel"));
        // the day's first sign-up prompt, when it comes, is declined
        if (m_game.RunUntil(() => Label(Panels + "TipsPanel(Clone)/Anchor_Center/ContentLabel") == Config.GetDictionary(8634)._CN, 3f))
            m_game.Command("click " + Panels + "TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
        Close(Panels + "ActivityPanelNew(Clone)/BG/CloseBtn");
        Assert.Null(UIControl.GetPanel(global::Panels.ActivityPanelNew));
    }

    // The wonderful activities' notice marks MainPanel's button for them while a goal is
    // reached; the goal is taken in their panel (its gifts given, the mark gone); a second claim and
    // a goal not reached show the game's tips.
    [Fact]
    public void WonderfulActivityGoalIsTaken()
    {
        if (Role.Level < 2)
            m_game.Gm("levelup " + Math.Max(2, PersonControl.Instance.level));
        Main();
        if (At(Buttons + "p_JCHDBtn") == null)
            m_game.Command("click " + Buttons + "DirectionBtn");
        Assert.True(m_game.RunUntil(() => At(Buttons + "p_JCHDBtn/Tips") != null, 3f), m_game.Screen());
        Open("p_JCHDBtn", "ActivityPanel(Clone)");
        string goals = Panels + "ActivityPanel(Clone)/Info/冲级有礼/ExtroInfo/ScrollView/ScrollGrid/";
        Assert.True(m_game.RunUntil(() => Label(goals + "1/Info/Title") == "等级达到2级", 3f), m_game.Screen());
        Assert.Equal("等级达到200级", Label(goals + "2/Info/Title"));
        Assert.Equal("20", Label(goals + "1/Info/Rewards/1/CountLabel"));
        // The hero's own line follows a change of level while the panel is open (not to 12, whose new
        // play would show; Dispose puts the level back).
        string myInfo = Panels + "ActivityPanel(Clone)/Info/冲级有礼/BaseInfo/Info/Labels/MyInfo";
        string before = Label(myInfo);
        int level = PersonControl.Instance.level == 11 ? 10 : PersonControl.Instance.level + 1;
        m_game.Gm("levelup " + level);
        Assert.True(m_game.RunUntil(() => Label(myInfo) != before && Label(myInfo).Contains(level.ToString()), 3f), before + " | " + Label(myInfo));
        int materials = Count(Material);
        m_game.Command("click " + goals + "1/Btn");
        Gained(Material, materials, 3);
        // The goal taken goes last.
        Assert.True(m_game.RunUntil(() => At(goals + "2/Yes") != null, 3f));
        Assert.Equal("等级达到2级", Label(goals + "2/Info/Title"));

        ActivityManager.Instance.AskActivityReward(1, 1);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        ActivityManager.Instance.AskActivityReward(1, 2);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("未达成")));
        Assert.Equal(materials + 3, Count(Material));
        Close(Panels + "ActivityPanel(Clone)/0_Bg/CloseBtn");
        Assert.True(m_game.RunUntil(() => At(Buttons + "p_JCHDBtn/Tips") == null, 3f));
    }
}
