using GameServer;
using UnityEngine;
using Xunit;

// Copies won by play: a copy's monsters (its scene's MonsterBase rows) killed win it and
// its card is flipped, a card copy's boss is placed and won, and a daily copy's times are bought.
// Each test sets the hero's level and closes what it opened.
public partial class ActivityTests
{
    const int Experience = 2;

    // The monster of that name touched and struck with the first skill until it dies (once it is
    // back, when an earlier copy killed it).
    void Kill(string name)
    {
        string path = "/_6_NPC/NPC_Enemy/" + name;
        Assert.True(m_game.RunUntil(() => Shown(path) != null, 15f));
        int kills = Hero.Role.Copy.Kills;
        m_game.Command("touch " + path);
        for (int i = 0; i < 20 && Hero.Role.Copy.Kills == kills; i++)
        {
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            m_game.RunUntil(() => Hero.Role.Copy.Kills > kills, 1f);
        }
        Assert.True(Hero.Role.Copy.Kills > kills);
    }

    // The experience copy entered from the copy panel, its two monsters killed win it, and
    // its card flipped gives one of its CopyScenereward items; the hero then leaves it.
    [Fact]
    public void TheExperienceCopysMonstersKilledWinItAndItsCardIsFlipped()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        NewDay();
        OpenExperienceCopy();
        Click(Daily + "/ExtroInfo/Buttons/BottomButtons/SingleEnterBtn");
        Confirm();
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        int before = Bag.Count(Hero.Role, 602001) + Bag.Count(Hero.Role, 605000);

        Kill("试炼妖兵");
        Assert.False(Hero.Role.Copy.Over);
        Kill("试炼妖将");
        Assert.True(Hero.Role.Copy.Over);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label GoalValueLabel: 1"), 5f));     // the copy's tip: its grade, won
        const string flop = "/UI Root/Camera/StretchObj/CopyRewardFlipPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Shown(flop) != null, 5f));
        m_game.Player.Run(2f);
        Click(flop + "/Info/Cards/Cards_0");
        Assert.True(m_game.RunUntil(() => Bag.Count(Hero.Role, 602001) + Bag.Count(Hero.Role, 605000) == before + 1, 5f));
        Assert.True(m_game.RunUntil(() => InScene(City), 40f));
    }

    // The times bought today as the experience copy's panel holds them (its copy info, from the replies).
    int BoughtShown()
    {
        System.Reflection.FieldInfo info = typeof(CopyInfoBase).GetField("mCopyInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        return ((selnero.message.Msg_CopyInfo)info.GetValue(Shown(Daily).GetComponent<SingleOrTeamCopy>())).TodayVipBuySingleTimes;
    }

    // A time of the experience copy bought from its panel: refused without the ingots the
    // TimeDefine row asks (the game's tip, nothing taken), bought with them (taken, the time left
    // on the role, entered once today's are spent), and beyond the VIP privilege's times a day the
    // panel offers VIP instead.
    [Fact]
    public void TheExperienceCopysTimesAreBoughtForIngots()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        NewDay();
        Hero.Role.BankMoney = 0;
        OpenExperienceCopy();
        Click(Daily + "/ExtroInfo/Buttons/DropTabButtons/SingleBtn");
        Click(Daily + "/ExtroInfo/BuyTimesButton");
        Assert.True(GameFixture.Shows(Text(7065, 20, "经验副本")));
        Confirm();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300608)), 3f));
        Assert.Equal(0, CopyTimes.Bought(Hero.Role, Experience));

        Hero.Role.BankMoney = 60;
        for (int price = 20; price <= 40; price += 20)
        {
            Click(Daily + "/ExtroInfo/BuyTimesButton");
            Assert.True(GameFixture.Shows(Text(7065, price, "经验副本")));
            Confirm();
            Assert.True(m_game.RunUntil(() => CopyTimes.Bought(Hero.Role, Experience) == price / 20 && BoughtShown() == price / 20, 3f));
        }
        Assert.Equal(0, Hero.Role.BankMoney);
        Click(Daily + "/ExtroInfo/BuyTimesButton");
        Assert.True(GameFixture.Shows(Text(7064)));
        Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
        Click(CopyPanel + "/Title/CloseBtn");
        Click(CopyPanel + "/Title/CloseBtn");
        Assert.Null(GameObject.Find(CopyPanel));

        // today's two times spent, a bought one still enters
        Hero.Role.ActivitySingleTimes[Experience] = 2;
        Assert.True(ActivityCounts.HasSingleTime(Hero.Role, Experience));
        Hero.Role.ActivitySingleTimes[Experience] = 4;
        Assert.False(ActivityCounts.HasSingleTime(Hero.Role, Experience));
        NewDay();
    }

    // The card copy entered from the activity hall: its card's boss is there (CardCopy
    // bossId), and killed it wins the copy.
    [Fact]
    public void TheCardCopysBossIsInItsCopyAndKilledWinsIt()
    {
        const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
        m_game.Gm("levelup " + System.Math.Max(45, Hero.Role.Level));
        NewDay();
        Click(Buttons + "/a_ActivityBtn");
        Assert.True(m_game.RunUntil(() => Shown(Hall + "/CopySelect/ScrollView_Right/ScrollGrid/53") != null, 10f));
        m_game.Player.Run(0.5f);
        Click(Hall + "/CopySelect/ScrollView_Right/ScrollGrid/53/5_go");
        string card = Hall + "/CardCopyPanel(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => !string.IsNullOrEmpty(Label(card + "/BossName")), 5f));
        string boss = "/_6_NPC/NPC_Enemy/" + Label(card + "/BossName");
        Click(card + "/Buttons/BottomButtons/GoBtn");
        Assert.True(m_game.RunUntil(() => InScene(TrialScene) && Shown(boss) != null, 30f));

        if (Shown(boss) != null)
            m_game.Command("touch " + boss);
        for (int i = 0; i < 20 && Shown(boss) != null; i++)
        {
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            m_game.RunUntil(() => Shown(boss) == null, 1f);
        }
        Assert.True(m_game.RunUntil(() => Shown(boss) == null && Hero.Role.Copy.Over, 30f));
        Assert.True(m_game.RunUntil(() => InScene(City), 40f));
        // back in the city the game opens the card copy's panel again: closed
        Assert.True(m_game.RunUntil(() => Shown(Hall + "/CardCopyPanel(Clone)") != null, 10f));
        m_game.Player.Run(0.3f);
        Click(Hall + "/BG/CloseBtn");
        Assert.True(m_game.RunUntil(() => Shown(Hall) == null, 3f));
    }
}
