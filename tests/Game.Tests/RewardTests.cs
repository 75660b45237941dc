using System;
using GameServer;
using UnityEngine;
using Xunit;

// The rewards and welfare (issue 22), played in the shared game (GameFixture): the reward panel's
// tabs, the daily gifts, the small games, the seven-day and carnival events and the guides, each
// opened from MainPanel as a player opens it and answered by the stand-in's Reward and Welfare areas.
[Collection("Game")]
public class RewardTests
{
    const string Buttons = "/UI Root/Camera/MainPanel(Clone)/FuncModule/ButtonsPanel/SortButtons/";
    const string Panels = "/UI Root/Camera/StretchObj/";
    const string Reward = Panels + "RewardPanel(Clone)/";
    const int Material = 602001, Horn = 605000, Coins = 100001;

    readonly GameFixture m_game;

    public RewardTests(GameFixture game)
    {
        m_game = game;
    }

    Role Role
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role; }
    }

    static int Count(int templateId)
    {
        return ItemHelper.GetItemCount(templateId, false);
    }

    static string Label(string path)
    {
        GameObject go = GameObject.Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    /// <summary>Puts MainFuncPanel away if it is out, so that MainPanel's function grid shows.</summary>
    void Main()
    {
        string putAway = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/PutAwayBtn";
        if (GameObject.Find(putAway) != null)
        {
            m_game.Command("click " + putAway);
            m_game.RunUntil(() => GameObject.Find(putAway) == null);
        }
    }

    /// <summary>Clicks a button of MainPanel's function grid (expanded first) and waits for the panel it opens.</summary>
    void Open(string button, string panel)
    {
        Main();
        if (GameObject.Find(Buttons + button) == null)
            m_game.Command("click " + Buttons + "DirectionBtn");
        m_game.Command("click " + Buttons + button);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Panels + panel) != null, 5f), panel);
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

    // Job 46: the day signed at the first login is claimed from the sign-in tab, then the gift for a
    // day signed in all from the cumulative panel; a day not reached shows the game's tip.
    [Fact]
    public void SignInGiftsAreClaimedOnce()
    {
        Open("b_QianDaoButton", "RewardPanel(Clone)");
        m_game.Command("click " + Reward + "Toggles/ToggleQianDao");
        m_game.Player.Run(1f);
        Assert.Equal(1, RewardDataManager.Instance.signSumDays);

        // The day cell's click (QianDaoBagGridPanel) asks for day 1's gift: SignIn 1, two materials.
        RewardPanel panel = (RewardPanel)UIControl.GetPanel(global::Panels.RewardPanel);
        int materials = Count(Material);
        if (RewardDataManager.Instance.mySignList[0] == 2)
        {
            panel.myQianDaoPanel.AskQiandaoReward(1);
            Gained(Material, materials, 2);
        }
        Assert.Equal(1, RewardDataManager.Instance.mySignList[0]);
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
        Assert.True(m_game.RunUntil(() => GameObject.Find(accumulate + "ScrollView/Info/0/Btn") == null));

        // Day 1's gift asked for again: the stand-in refuses it with the game's tip.
        materials = Count(Material);
        QianDaoManager.Instance.AskSignInReward(1);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        Assert.Equal(materials, Count(Material));
        Close(Reward + "Other/CloseBtn");
    }

    // Job 110: the seven-day and level-up tabs list their gifts; a gift reached is taken once, the next
    // one's button stays disabled; the online gift of 10 seconds is taken and not twice.
    [Fact]
    public void RewardPanelChildAndOnlineGifts()
    {
        m_game.Gm("levelup 5");
        Open("b_QianDaoButton", "RewardPanel(Clone)");

        m_game.Command("click " + Reward + "Toggles/ToggleLevelUp");
        m_game.Player.Run(1f);
        string rows = Reward + "Panels/LevelUpPanel(Clone)/RewardInfor/Items/";
        Assert.Equal("5级", Label(rows + "0/Day"));
        Assert.Equal("10级", Label(rows + "1/Day"));
        Assert.Equal("未达成", Label(rows + "1/Btn/Label"));
        int materials = Count(Material), bound = Count(100003);
        if (!Role.TimeRewardsTaken.Contains(401))
        {
            m_game.Command("click " + rows + "0/Btn");
            Gained(Material, materials, 5);
            Gained(100003, bound, 20);
        }
        Assert.Null(GameObject.Find(rows + "0/Btn"));
        Assert.Equal("达到10级可领取下一份奖励", Label(Reward + "Panels/LevelUpPanel(Clone)/Info"));

        // The online tab's gift slots are art the build lacks: the stage is chosen as its toggle does.
        Assert.True(m_game.RunUntil(() => Role.OnlineSeconds >= 10, 15f));
        RewardDataManager.Instance.curOnLineChose = 1;
        materials = Count(Material);
        if (!Role.TimeRewardsTaken.Contains(101))
        {
            QianDaoManager.Instance.AskRewardNow();
            Gained(Material, materials, 2);
            materials += 2;
        }
        QianDaoManager.Instance.AskRewardNow();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("礼包已领取")));
        Assert.Equal(materials, Count(Material));
        Close(Reward + "Other/CloseBtn");
    }

    // Job 110: a gift code (GiftCard) gives its item once; a second use and an unknown code are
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
}
