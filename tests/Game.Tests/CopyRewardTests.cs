using GameServer;
using UnityEngine;
using Xunit;

// Copies won by play (issue 23): a copy's monsters (its scene's MonsterBase rows) killed win it and
// its card is flipped, a card copy's boss is placed and won, and a daily copy's times are bought.
// Each test sets the hero's level and closes what it opened.
[Collection("Game")]
public class CopyRewardTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Buttons = Main + "/FuncModule/ButtonsPanel/SortButtons";
    const string CopyPanel = "/UI Root/Camera/StretchObj/CopyScenePanel(Clone)";
    const string Daily = CopyPanel + "/SingleOrTeamCopy(Clone)";
    const int City = 11, TrialScene = 1001, Experience = 2;
    readonly GameFixture m_game;

    public CopyRewardTests(GameFixture game)
    {
        m_game = game;
    }

    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    // The active object at this path, or null; unlike GameObject.Find, it makes no blank child
    // under missing art.
    static GameObject Shown(string path)
    {
        string[] names = path.TrimStart('/').Split('/');
        GameObject at = GameObject.Find("/" + names[0]);
        for (int i = 1; at != null && i < names.Length; i++)
        {
            GameObject next = null;
            foreach (Transform child in at.transform)
                if (child.name == names[i] && child.gameObject.activeInHierarchy)
                    next = child.gameObject;
            at = next;
        }
        return at;
    }

    static string Label(string path)
    {
        GameObject label = Shown(path);
        return label == null ? null : label.GetComponent<UILabel>().text;
    }

    // A new day for the activity counts; the monster invasion it also starts (Welfare) is declined.
    void NewDay()
    {
        m_game.Gm("clearactivitytimes");
        const string tips = "/UI Root/Camera/StretchObj/TipsPanel(Clone)";
        if (m_game.RunUntil(() => Label(tips + "/Anchor_Center/ContentLabel") == Text(523405), 2f))
            Click(tips + "/Anchor_Bottom/1_CancelButton");
    }

    void Click(string path, float seconds = 0.3f)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(seconds);
    }

    // The OK button of the confirm box the game shows (TipsPanel).
    void Confirm()
    {
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel("TipsPanel") != null && UIControl.GetPanel("TipsPanel").IsShown, 3f));
        m_game.Player.Run(0.1f);
        Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton");
    }

    // MainPanel's copy button opens CopyScenePanel, and the experience copy's panel its entry.
    void OpenExperienceCopy()
    {
        if (Shown(Buttons + "/g_CopyButton") == null)
            Click(Buttons + "/DirectionBtn");
        Click(Buttons + "/g_CopyButton");
        Assert.True(m_game.RunUntil(() => Shown(CopyPanel + "/CopySelect/ScrollView_Right/ScrollGrid/2") != null, 10f));
        m_game.Player.Run(0.3f);
        Click(CopyPanel + "/CopySelect/ScrollView_Right/ScrollGrid/2");
        Assert.True(m_game.RunUntil(() => Shown(Daily) != null, 3f));
        m_game.Player.Run(0.3f);
    }

    bool InScene(int sceneId)
    {
        return SceneManager.Instance.CurrentSceneID == sceneId && Application.loadedLevelName != "LoadingScene"
            && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown && Hero.Role.SceneId == sceneId;
    }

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

    // Job 58: the experience copy entered from the copy panel, its two monsters killed win it, and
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

    // Job 59: a time of the experience copy bought from its panel: refused without the ingots the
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

    // Job 63: the card copy entered from the activity hall: its card's boss is there (CardCopy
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
        Assert.True(m_game.RunUntil(() => Shown(card) != null, 3f));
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
