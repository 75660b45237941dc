using System.Linq;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// Activities, copies, bosses, PvP and ranks, played in the shared game (GameFixture): the
// activity hall from MainPanel's activity button, each activity's panel from its entry. Each test
// sets the hero's level and closes what it opened.
[Collection("Game")]
public partial class ActivityTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Buttons = Main + "/FuncModule/ButtonsPanel/SortButtons";
    const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
    const string Categories = Hall + "/CopySelect/ScrollView/ScrollGrid";
    const string Entries = Hall + "/CopySelect/ScrollView_Right/ScrollGrid";
    readonly GameFixture m_game;

    public ActivityTests(GameFixture game)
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
    // under missing art. NAME#N is the Nth child of that name, as `screen` writes it.
    static GameObject Shown(string path)
    {
        string[] names = path.TrimStart('/').Split('/');
        GameObject at = GameObject.Find("/" + names[0]);
        for (int i = 1; at != null && i < names.Length; i++)
        {
            string[] name = names[i].Split('#');
            int nth = name.Length > 1 ? int.Parse(name[1]) : 0, seen = 0;
            GameObject next = null;
            foreach (Transform child in at.transform)
                if (child.name == name[0] && (++seen == nth || nth == 0) && child.gameObject.activeInHierarchy)
                    next = child.gameObject;
            at = next;
        }
        return at;
    }

    // Whether an active label's text begins so (a tip that goes on in a colour of its own).
    static bool ShowsStart(string text)
    {
        foreach (GameObject root in EngineHost.RootObjects())
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
                if (label.text.StartsWith(text))
                    return true;
        return false;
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

    // MainPanel's activity button opens the hall; its first category shows its entries.
    void OpenHall()
    {
        Click(Buttons + "/a_ActivityBtn");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/1") != null, 10f));
        m_game.Player.Run(0.5f);
    }

    void CloseHall()
    {
        Click(Hall + "/BG/CloseBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Hall) == null, 3f));
    }

    // The hall lists the CommonActivityReference categories and their activities, with the
    // counts of the copy list; an entry's tip, the calendar, and an entry the role may not go to.
    [Fact]
    public void TheActivityHallListsTheCategoriesTheirActivitiesAndTheirCounts()
    {
        m_game.Gm("levelup 40");
        NewDay();
        OpenHall();
        string screen = m_game.Screen();
        Assert.Contains("label CopySelect/ScrollView/ScrollGrid/44/Label: 日常活动", screen);
        Assert.Contains("label CopySelect/ScrollView/ScrollGrid/46/Label: 竞技活动", screen);
        Assert.Contains("label CopySelect/ScrollView_Right/ScrollGrid/2/1_CopyName: 经验副本", screen);
        Assert.Contains("label CopySelect/ScrollView_Right/ScrollGrid/2/4_times: " + Text(3079) + "3/3", screen);
        Assert.Contains("label CopySelect/ScrollView_Right/ScrollGrid/2/3_act: " + Text(3078) + "10", screen);

        // a used time shows once the copy list comes again
        Hero.Role.ActivitySingleTimes[2] = 1;
        CopySceneManager.Instance.ReqCopySceneData();
        Assert.True(m_game.RunUntil(() => Label(Entries + "/2/4_times") == Text(3079) + "2/3", 5f));

        // an entry's tip
        Click(Entries + "/2");
        const string tip = "/UI Root/Camera/StretchObj/ActivityTipPanel(Clone)";
        Assert.Equal("经验副本", Label(tip + "/BaseInfo/NameLabel"));
        Assert.Equal(Text(3082, 25), Label(tip + "/BaseInfo/Level/Label"));
        Assert.Equal("2/3", Label(tip + "/BaseInfo/Times/Label"));
        Assert.Equal("单人或组队", Label(tip + "/BaseInfo/Mode/Label"));
        Click(tip + "/blank");
        Assert.Null(GameObject.Find(tip));

        // a gang's activity while the hero is in no gang: the game's tip
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/26") != null, 3f));
        Assert.Equal("世界首领", Label(Entries + "/16/1_CopyName"));
        Click(Entries + "/26/5_go");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6633)), 3f));
        // the league's tip tells who fights in place of a level, the arena's its level
        Click(Entries + "/18");
        Assert.Equal(Text(6685), Label(tip + "/BaseInfo/Level/Label"));
        Click(tip + "/blank");
        Click(Categories + "/46");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/8") != null, 3f));
        Click(Entries + "/8");
        Assert.Equal(Text(3082, 30), Label(tip + "/BaseInfo/Level/Label"));
        Click(tip + "/blank");

        // the calendar; its 21:30 row has the manor contest on its day (Sunday, as the game was told
        // entering the scene), the league and the qualifier where their hours meet it (the times a
        // gang's member is told, given here as told)
        GangManager gangs = GangManager.Instance;
        var told = (gangs.GangFightTime, gangs.OpenServer, gangs.GangPreFightTargetTime);
        System.DateTime today = System.DateTime.Today;
        gangs.GangFightTime = new System.DateTimeOffset(today.AddHours(21.5)).ToUnixTimeMilliseconds();
        gangs.OpenServer = (int)new System.DateTimeOffset(today.AddHours(21.5)).ToUnixTimeSeconds();
        gangs.GangPreFightTargetTime = today.AddHours(23);
        const string calendar = "/UI Root/Camera/StretchObj/ActivityCalendarPanel(Clone)";
        Click(Hall + "/CalendarBtn");
        Assert.True(m_game.RunUntil(() => Label(calendar + "/Table/Time/6") != null, 3f));
        (gangs.GangFightTime, gangs.OpenServer, gangs.GangPreFightTargetTime) = told;
        Assert.Equal("10:00", Label(calendar + "/Table/Time/1"));
        Assert.Equal("全民乱武", Label(calendar + "/Table/Grid/15/Name"));
        Assert.Equal("21:30", Label(calendar + "/Table/Time/6"));
        Assert.Contains("帮会庄园争夺", Label(calendar + "/Table/Grid/76/Name"));
        Assert.Contains("帮会联赛", Label(calendar + "/Table/Grid/" + DateUtils.GetWeekDayIndex(today.DayOfWeek) + "6/Name"));
        Assert.Contains("帮会预赛", Label(calendar + "/Table/Grid/76/Name"));
        Click(calendar + "/Title/CloseBtn");
        CloseHall();

        // below an activity's level: the not-open category shows it with its level
        m_game.Gm("levelup 28");
        OpenHall();
        Click(Categories + "/47");
        Assert.True(m_game.RunUntil(() => Label(Entries + "/8/8_status") == Text(7025, 30), 3f));
        CloseHall();
    }

    const string CopyPanel = "/UI Root/Camera/StretchObj/CopyScenePanel(Clone)";
    const string Daily = CopyPanel + "/SingleOrTeamCopy(Clone)";
    const int City = 11, TrialScene = 1001, ExperienceCopy = 101;

    // The OK button of the confirm box the game shows (TipsPanel).
    void Confirm()
    {
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel("TipsPanel") != null && UIControl.GetPanel("TipsPanel").IsShown, 3f));
        m_game.Player.Run(0.1f);
        Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton");
    }

    // MainPanel's copy button (its buttons spread out first) opens CopyScenePanel; its first copy
    // category lists its copies, and the experience copy's panel opens from its entry.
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

    // Back from a lost copy, the game shows its "become stronger" panel: closed.
    void CloseStronger()
    {
        const string stronger = "/UI Root/Camera/StretchObj/ExaminationPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Shown(stronger) != null, 5f));
        m_game.Player.Run(0.3f);
        Click(stronger + "/2_BtnClose");
        Assert.True(m_game.RunUntil(() => Shown(stronger) == null, 3f));
    }

    // The role's scene read under the server's lock: the server's entry (a team's copy made in it) is done whole.
    bool InScene(int sceneId)
    {
        lock (m_game.Server.Game)
            return SceneManager.Instance.CurrentSceneID == sceneId && Application.loadedLevelName != "LoadingScene"
                && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown && Hero.Role.SceneId == sceneId;
    }

    // A copy entered from the copy panel (a time used), its scene loaded, its time shown on
    // MainPanel's exit button, and left by that button back to where the hero was.
    [Fact]
    public void ACopyIsEnteredFromTheCopyPanelAndLeftByMainPanelsExitButton()
    {
        m_game.Gm("levelup 30");
        NewDay();
        OpenExperienceCopy();
        string screen = m_game.Screen();
        Assert.Contains("label CopySelect/ScrollView_Right/ScrollGrid/1/1_CopyName: 试炼副本", screen);
        Assert.Contains("label CopySelect/ScrollView_Right/ScrollGrid/2/1_CopyName: 经验副本", screen);
        Assert.Equal("2/2", Label(Daily + "/BaseInfo/Labels/TimesValueLabel"));
        Click(Daily + "/ExtroInfo/Buttons/BottomButtons/SingleEnterBtn");
        Confirm();

        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        Assert.Equal(1, Hero.Role.ActivitySingleTimes[2]);
        const string exit = Main + "/FuncModule/StayDisplay/ExitBtn";
        Assert.True(m_game.RunUntil(() => Label(exit + "/Label") != null && Label(exit + "/Label").StartsWith("4:"), 5f));
        Assert.Equal("经验副本", Label("/UI Root/Camera/MapModule/NameLabel"));

        Click(exit);
        Assert.True(GameFixture.Shows(Text(99005)));
        Confirm();
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));
        Assert.Null(Hero.Role.Copy);
    }

    // The soul copy from the copy panel: its scene's SoulCopyControl (its SceneBase ext1)
    // waits for its first wave, the monsters the server places there; both killed, the copy is won
    // and the hero carried back after its count-down.
    [Fact]
    public void TheSoulCopysMonstersKilledWinItAndTheHeroLeaves()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        NewDay();
        OpenExperienceCopy();
        Click(CopyPanel + "/CopySelect/ScrollView_Right/ScrollGrid/19");
        Assert.True(m_game.RunUntil(() => Label(Daily + "#2/BaseInfo/Labels/CopyNameLabel") == "天魔堂", 3f));
        Click(Daily + "#2/ExtroInfo/Buttons/BottomButtons/SingleEnterBtn");
        Confirm();
        Assert.True(m_game.RunUntil(() => InScene(1003), 30f));
        Assert.True(m_game.RunUntil(() => SoulCopyControl.Instance.lastDialogStep == SoulCopyControl.DialogStepEnum.Brush_Monster_1, 2f));

        foreach (string name in new[] { "心魔", "魔影" })
        {
            int kills = Hero.Role.Copy.Kills;
            m_game.Command("touch /_6_NPC/NPC_Enemy/" + name);
            for (int i = 0; i < 20 && Hero.Role.Copy.Kills == kills; i++)
            {
                m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
                m_game.RunUntil(() => Hero.Role.Copy.Kills > kills, 1f);
            }
        }
        // MainPanel's tip of the copy counts the kills and the exp they gave
        const string tip = "/CopySceneTipInMain(Clone)";
        Assert.True(m_game.RunUntil(() => Label(tip + "/NumValueLabel") == "2", 3f));
        Assert.Equal(MonsterBase.m_dicValues.Values.Where(row => row.map == 1003).Sum(row => row.exp).ToString(), Label(tip + "/ExpValueLabel"));
        Assert.True(Hero.Role.Copy.Over);
        Assert.True(m_game.RunUntil(() => InScene(City), 40f));
        Assert.Null(Hero.Role.Copy);
    }

    // Logging in again inside a copy (the settings' switch role) shows the copy's exit with
    // its time, its name and its tip, and the copy is won after it; logged in again inside the won
    // copy, its exit asks to leave a done copy; a copy whose time is up is lost, and the hero carried
    // out of it; entering is refused without a time left or below the copy's level.
    [Fact]
    public void ACopyEndsWhenItsTimeIsUpAndIsRefusedWithoutTimesOrLevel()
    {
        m_game.Gm("levelup 30");
        NewDay();
        CopySceneManager.Instance.EnterCopyScene(ExperienceCopy, CopySceneType.Single_Type, 2, 0);
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        // the copy's scene starts the auto fight: put off, as a player would, so it is not won yet
        const string auto = Main + "/SkillModule/AutoBtn", exit = Main + "/FuncModule/StayDisplay/ExitBtn";
        Assert.True(m_game.RunUntil(() => Shown(auto).GetComponent<UIToggle>().value, 5f));
        Click(auto);
        Assert.False(Hero.Role.Copy.Over);
        new HudTests(m_game).SwitchRole();
        Assert.True(m_game.RunUntil(() => Label(exit + "/Label") != null && Label(exit + "/Label").StartsWith("4:"), 5f));
        Assert.Equal("经验副本", Label("/UI Root/Camera/MapModule/NameLabel"));
        Assert.Equal("1", Label("/CopySceneTipInMain(Clone)/TimesValueLabel"));
        // the auto fight, on again, wins it
        const string flop = "/UI Root/Camera/StretchObj/CopyRewardFlipPanel(Clone)";
        Assert.True(m_game.RunUntil(() => GameObject.Find(flop) != null, 20f));
        // in again inside the won copy
        new HudTests(m_game).SwitchRole();
        Click(exit);
        Assert.True(GameFixture.Shows(Text(99006)));
        Confirm();
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));

        CopySceneManager.Instance.EnterCopyScene(ExperienceCopy, CopySceneType.Single_Type, 2, 0);
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        Hero.Role.Copy.StartAt -= 300 * 1000L;
        // lost, the plain copy's way out: straight out, not the escort's result panel
        System.Func<bool> escort = () => UIControl.GetPanel(Panels.SMZTFailPanel) != null && UIControl.GetPanel(Panels.SMZTFailPanel).IsShown;
        Assert.True(m_game.RunUntil(() => InScene(City) || escort(), 30f));
        Assert.False(escort());

        // no time left: the panel's own tip, and the server's refusal
        Hero.Role.ActivitySingleTimes[2] = 2;
        OpenExperienceCopy();
        Click(Daily + "/ExtroInfo/Buttons/BottomButtons/SingleEnterBtn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7016)), 3f));
        Click(CopyPanel + "/Title/CloseBtn");
        Click(CopyPanel + "/Title/CloseBtn");
        Assert.Null(GameObject.Find(CopyPanel));

        m_game.Gm("levelup 20");
        NewDay();
        CopySceneManager.Instance.EnterCopyScene(ExperienceCopy, CopySceneType.Single_Type, 2, 0);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300701)), 3f));
        Assert.False(Hero.Role.ActivitySingleTimes.ContainsKey(2));
        Assert.Equal(City, Hero.Role.SceneId);
    }

    // A won copy's card is flipped for one of its CopyScenereward items, which goes into
    // the bag, and the hero leaves the copy after it.
    [Fact]
    public void AWonCopysCardGivesItsRewardAndTheHeroLeaves()
    {
        m_game.Gm("levelup 30");
        NewDay();
        CopySceneManager.Instance.EnterCopyScene(ExperienceCopy, CopySceneType.Single_Type, 2, 0);
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        int stones = Bag.Count(Hero.Role, 602001), before = stones + Bag.Count(Hero.Role, 605000);
        m_game.Server.Game.Area<Copy>().Finish(Hero, true);
        const string flop = "/UI Root/Camera/StretchObj/CopyRewardFlipPanel(Clone)";
        Assert.True(m_game.RunUntil(() => GameObject.Find(flop) != null, 5f));
        Assert.Equal("经验副本", Label(flop + "/CopyName"));
        m_game.Player.Run(2f);
        Click(flop + "/Info/Cards/Cards_0");
        Assert.True(m_game.RunUntil(() => Bag.Count(Hero.Role, 602001) + Bag.Count(Hero.Role, 605000) == before + 1, 5f));
        int won = Bag.Count(Hero.Role, 602001) > stones ? 602001 : 605000;
        Assert.Equal(Config.GetItem(won).name + "×1", Label(flop + "/Info/Cards/Cards_0/Label"));
        Assert.True(m_game.RunUntil(() => InScene(City), 40f));
    }

    // The hero leads a team of two with the other player: its invite taken (or taken already, as
    // the hero's team settings may answer it; an earlier test's invite left in the list passed over).
    void LeadTeamWith(OtherPlayer mate)
    {
        mate.Send(new CGCreateTeam());
        mate.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = PersonControl.Instance.guid });
        System.Predicate<TeamModel.InviteStruct> fromMate = invite => invite.msg.FromPlayerId == mate.PlayerId;
        Assert.True(m_game.RunUntil(() => TeamModel.Instance.InviteList.Exists(fromMate) || TeamModel.Instance.IsInTeam, 5f));
        if (!TeamModel.Instance.IsInTeam)
            TeamModel.Instance.SendAcceptInviteMsg(1, TeamModel.Instance.InviteList.Find(fromMate).id);
        Assert.True(m_game.RunUntil(() => TeamModel.Instance.IsInTeam, 5f));
        mate.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
        Assert.True(m_game.RunUntil(() => TeamModel.Instance.isLeader, 5f));
    }

    // The experience copy's panel from the activity hall, swept for a token (a single time
    // used, its rewards in the bag), refused in team mode without a team, and entered by the hero's
    // team once the other member agreed (a team time used).
    [Fact]
    public void TheDailyCopyIsSweptAndEnteredByTheHerosTeam()
    {
        m_game.Gm("levelup 30");
        NewDay();
        m_game.Gm("giveitem 607001 1");
        int stones = Bag.Count(Hero.Role, 602001), horns = Bag.Count(Hero.Role, 605000);
        OpenHall();
        Click(Entries + "/2/5_go");
        string daily = Hall + "/SingleOrTeamCopy(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => Shown(daily) != null, 3f));
        Click(daily + "/Buttons/DropTabButtons/SingleBtn");
        Click(daily + "/SweepPart/SweepBtn");
        Assert.True(GameFixture.Shows(Text(6724, 1)));
        Confirm();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6725)), 3f));
        Assert.Equal("1/2", Label(Hall + "/SingleOrTeamCopy(Clone)/BaseInfo/Labels/TimesValueLabel"));
        Assert.Equal(0, Bag.Count(Hero.Role, 607001));
        Assert.Equal(stones + 1, Bag.Count(Hero.Role, 602001));
        Assert.Equal(horns + 1, Bag.Count(Hero.Role, 605000));

        // team mode without a team
        Click(daily + "/Buttons/DropTabButtons/TeamBtn");
        Click(daily + "/Buttons/BottomButtons/SingleEnterBtn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(523101)), 3f));

        using (OtherPlayer mate = new OtherPlayer(m_game.Server, "Mate59"))
        {
            LeadTeamWith(mate);

            Click(daily + "/Buttons/BottomButtons/SingleEnterBtn");
            Assert.Equal(ExperienceCopy, mate.Receive<GCRespStartVoteEnterSence>().CopySceneId);
            mate.Send(new CGVoteEnterSence { IsEnterSence = 1 });
            Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
            Assert.NotNull(Hero.Role.Copy);
            Assert.Equal(1, Hero.Role.ActivityTeamTimes[2]);

            CopySceneManager.Instance.ExitCopyScene();
            Assert.True(m_game.RunUntil(() => InScene(City), 30f));
            TeamModel.Instance.SendAskQuitTeamMsg();
            Assert.True(m_game.RunUntil(() => !TeamModel.Instance.IsInTeam, 5f));
        }
        if (GameObject.Find(Hall) != null)
            CloseHall();
    }

    // The demon tower from the activity hall: a layer won leads on to the next without a
    // time, a lost layer shows the tower's fail panel and carries the hero out, and the layers
    // passed are cleaned out once a day for their gold.
    [Fact]
    public void TheDemonTowerIsClimbedLostAndCleanedOut()
    {
        m_game.Gm("levelup 30");
        NewDay();
        Hero.Role.TowerLayer = 0;
        OpenHall();
        Click(Entries + "/1/5_go");
        string tower = Hall + "/SMZTCopy(Clone)/ExCopyInfo";
        Assert.True(m_game.RunUntil(() => Shown(tower) != null, 3f));
        Assert.Equal(Text(3090, 1), Label(tower + "/Labels/CopyLVValueLabel"));
        Assert.Equal(Text(3091), Label(tower + "/Labels/OnceChallengeTip"));

        // nothing passed yet to clean out
        Click(tower + "/CleanChallengeButton");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(522703)), 3f));

        // the first layer won, the second entered from the game's confirm and lost
        Click(tower + "/ChallengeButton");
        Confirm();
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        m_game.Server.Game.Area<Copy>().Finish(Hero, true);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7030, 1)), 5f));
        Confirm();
        Assert.True(m_game.RunUntil(() => Hero.Role.Copy != null && Hero.Role.Copy.Row.sceneLv == 2 && InScene(TrialScene), 30f));
        Assert.Equal(1, Hero.Role.ActivitySingleTimes[1]);
        Hero.Role.Copy.StartAt -= 600 * 1000L;
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.SMZTFailPanel) != null && UIControl.GetPanel(Panels.SMZTFailPanel).IsShown, 5f));
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));
        Assert.Equal(1, Hero.Role.TowerLayer);
        CloseStronger();

        // the layer passed cleaned out: its gold, and no clean-out left today
        int gold = Hero.Role.Gold;
        OpenHall();
        Click(Entries + "/1/5_go");
        Assert.True(m_game.RunUntil(() => Shown(tower) != null, 3f));
        Assert.Equal(Text(3090, 2), Label(tower + "/Labels/CopyLVValueLabel"));
        Click(tower + "/CleanChallengeButton");
        Assert.True(m_game.RunUntil(() => Hero.Role.Gold == gold + 100 && Label(tower + "/Labels/OnceChallengeTip") == Text(6726), 5f));
        CloseHall();
    }

    // The random copy from the activity hall: its time left, the go button walks the hero
    // to its NPC, whose function enters the copy (a time used); below its level the server refuses.
    [Fact]
    public void TheRandomCopysNpcIsReachedFromTheHallAndEntersItsCopy()
    {
        m_game.Gm("levelup 30");
        NewDay();
        OpenHall();
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/15") != null, 3f));
        Click(Entries + "/15/5_go");
        string rand = Hall + "/RandCopy(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => Shown(rand) != null, 3f));
        System.TimeSpan left = System.TimeSpan.FromSeconds(CopySceneManager.Instance.RandCopyLeftSec);
        Assert.True(left.TotalSeconds > 0);
        Assert.Equal(Text(6842, left.Hours, left.Minutes, left.Seconds), Label(rand + "/Labels/TimeRemain"));
        Assert.Equal("1/1", Label(Hall + "/RandCopy(Clone)/BaseInfo/Labels/TimesValueLabel"));

        Click(rand + "/Buttons/BottomButtons/GoBtn");
        const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
        // the function button's name holds a slash ("90000 /FunctionBtn"): the host's click finds it
        Assert.True(m_game.RunUntil(() => Shown(Title + "/Grid") != null && Shown(Title + "/Grid").GetComponentInChildren<UILabel>().text == Text(302227), 30f));
        m_game.Player.Run(0.5f);
        Click(Title + "/Grid/90000 /FunctionBtn");
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        Assert.Equal(1501, Hero.Role.Copy.Row.id);
        Assert.Equal(1, Hero.Role.ActivitySingleTimes[15]);
        CopySceneManager.Instance.ExitCopyScene();
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));

        // below the copy's level the NPC's function is refused
        m_game.Gm("levelup 25");
        NewDay();
        ActivityManager.Instance.AskGotoRandCopy(11001501);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300701)), 3f));
        Assert.False(Hero.Role.ActivitySingleTimes.ContainsKey(15));
        if (Shown(Title) != null)
            Click(Title + "/BtnClose");
    }

    // The random copy's NPC function for the hero's team: refused while a member has no time
    // left today (the game's tip names the member), then entered by both once the other agreed (a
    // time of each used).
    [Fact]
    public void TheRandomCopyIsEnteredByTheHerosTeam()
    {
        m_game.Gm("levelup 30");
        NewDay();
        using (OtherPlayer mate = new OtherPlayer(m_game.Server, "Mate61"))
        {
            Role other = m_game.Server.Game.SessionOf(mate.PlayerId).Role;
            mate.Send(new CGChatMessage { Msg = new Msg_ChatMessage { ChannelType = (int)Enum_ChatChannelType.WORLD, ChatContent = "@@levelup 30" } });
            LeadTeamWith(mate);
            Assert.True(m_game.RunUntil(() => other.Level == 30, 5f));

            // the other member's time of today used: the tip names it, and no vote begins
            other.ActivitySingleTimes[15] = 1;
            ActivityManager.Instance.AskGotoRandCopy(11001501);
            Assert.True(m_game.RunUntil(() => ShowsStart(Text(301010) + "Mate61 "), 3f));
            Assert.Null(Hero.Role.Party.VoteCopy);

            other.ActivitySingleTimes.Clear();
            ActivityManager.Instance.AskGotoRandCopy(11001501);
            Assert.Equal(1501, mate.Receive<GCBeforeEnterRandCopyRet>().CopyId);
            mate.Send(new CGVoteEnterSence { IsEnterSence = 1 });
            Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
            Assert.Equal(1501, Hero.Role.Copy.Row.id);
            Assert.Equal(1, Hero.Role.ActivitySingleTimes[15]);

            CopySceneManager.Instance.ExitCopyScene();
            Assert.True(m_game.RunUntil(() => InScene(City), 30f));
            TeamModel.Instance.SendAskQuitTeamMsg();
            Assert.True(m_game.RunUntil(() => !TeamModel.Instance.IsInTeam, 5f));
        }
    }

    // The card copy from the activity hall: its card's boss, a free refresh drawn, a paid
    // one refused without ingots, and the card's copy entered (a time used).
    [Fact]
    public void TheCardCopyIsRefreshedAndItsCardsCopyEntered()
    {
        m_game.Gm("levelup 45");
        NewDay();
        OpenHall();
        Click(Entries + "/53/5_go");
        string card = Hall + "/CardCopyPanel(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => Label(card + "/Free/DetailInfo") != null && Label(card + "/BossName") != "", 5f));
        Assert.Equal("1/1", Label(card + "/Free/DetailInfo"));
        Assert.Equal(Config.GetMonsterBase(Config.GetCardCopy(Hero.Role.CardCopyId).bossId).monsterName, Label(card + "/BossName"));

        Click(card + "/Buttons/BottomButtons/GoRefresh");
        Assert.True(GameFixture.Shows(Text(4035, 0)));
        Confirm();
        Assert.True(m_game.RunUntil(() => Label(card + "/IngotRefresh/Ingot") == "x10", 3f));
        Assert.True(GameFixture.Shows("卡牌副本" + Text(301052)));
        int drawn = Hero.Role.CardCopyId;
        Assert.Equal(Config.GetMonsterBase(Config.GetCardCopy(drawn).bossId).monsterName, Label(card + "/BossName"));

        // the next refresh costs ingots the hero lacks
        Click(card + "/Buttons/BottomButtons/GoRefresh");
        Assert.True(GameFixture.Shows(Text(4035, 10)));
        Confirm();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300608)), 3f));
        Assert.Equal(1, Hero.Role.CardRefreshes);
        Assert.Equal(drawn, Hero.Role.CardCopyId);

        Click(card + "/Buttons/BottomButtons/GoBtn");
        Assert.True(m_game.RunUntil(() => InScene(TrialScene), 30f));
        Assert.Equal(Config.GetCardCopy(drawn).copyId, Hero.Role.Copy.Row.id);
        Assert.Equal(1, Hero.Role.ActivitySingleTimes[53]);
        CopySceneManager.Instance.ExitCopyScene();
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));
        if (GameObject.Find(Hall) != null)
            CloseHall();
    }

    // The wild boss from the activity hall: the go button asks where the wild bosses are
    // and the hero walks to the one of its level in the wilds; its hits are counted on the main
    // panel's damage list; killed, the boss's result ranks the hero, who gets its rank's reward; paging past the last page shows the game's tip; below the
    // boss's level none is found.
    [Fact]
    public void TheWildBossIsFoundKilledAndRanksTheHero()
    {
        m_game.Gm("levelup 21");
        NewDay();
        OpenHall();
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/10") != null, 3f));
        Click(Entries + "/10/5_go");
        string wild = Hall + "/WildBossCopy(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => Shown(wild) != null, 3f));
        Assert.Equal("20级", Label(wild + "/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel"));

        Click(wild + "/Buttons/BottomButtons/GoBtn");
        WildBoss boss = Config.GetWildBoss(1);
        Vector3 at = new Vector3(boss.pos1[0], boss.pos1[1], boss.pos1[2]) * 0.01f;
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == boss.sceneId
            && Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f, 60f));
        GameObject chief = GameObject.Find("/_6_NPC/NPC_Enemy/" + Config.GetMonsterBase(boss.monsterId).monsterName);
        Assert.True(Vector3.Distance(chief.transform.position, at) < 4f);

        string result = "/UI Root/Camera/StretchObj/WildBossResultPanel(Clone)/Success", rows = result + "/RankPart/4_ShowListPart/1_ScrollView/1_Grid/";
        int rewards = Bag.Count(Hero.Role, Config.GetDropWorldBoss(boss.id).resultUIPerson[0]);
        m_game.Command("touch " + "/_6_NPC/NPC_Enemy/" + chief.name);
        // a hit the boss lives through shows the main panel's damage list with the hero's damage
        WorldBossDamageList list = ((MainPanel)UIControl.GetPanel("MainPanel")).GetWBDamageListRankRoot();
        string own = Main + "/WBRoot/BDPanel/3_SelfRank/2_NumLabel";
        m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
        Assert.True(m_game.RunUntil(() => list.IsShown && int.TryParse(Label(own), out int hit) && hit > 0, 5f));
        Assert.True(int.Parse(Label(own)) < Config.GetMonsterBase(boss.monsterId).health);
        Assert.Equal("[FF9903]1", Label(Main + "/WBRoot/BDPanel/2_ScrollView/Grid/1/1_RankLabel"));
        // a list longer than its ten rows still shows the hero's own damage
        GCWBDamageList many = new GCWBDamageList { MyInfo = 7 };
        for (int i = 1; i <= 11; i++)
            many.AddDamgelist(new Msg_DamageInfo { Name = "Role" + i, Rank = i, Damage = 100 - i });
        Hero.Send(many);
        Assert.True(m_game.RunUntil(() => Label(own) == "7", 3f));
        for (int i = 0; i < 20 && Shown(result) == null; i++)
        {
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            m_game.RunUntil(() => Shown(result) != null, 1f);
        }
        Assert.Equal(GameFixture.RoleName, Label(result + "/RankPart/2_MVPPart/2_Name"));
        Assert.Equal("1", Label(result + "/RankPart/3_MyInfo/1_Rank"));
        Assert.Equal(Config.GetMonsterBase(boss.monsterId).health.ToString(), Label(result + "/RankPart/3_MyInfo/2_Score"));
        Assert.Equal(GameFixture.RoleName, Label(rows + "0/1_Labels/1_Name"));
        Assert.Equal("", Label(rows + "1/1_Labels/1_Name"));
        Assert.Equal("1/1", Label(result + "/RankPart/5_PageButtons/PageLabel"));
        Assert.Equal(rewards + 1, Bag.Count(Hero.Role, Config.GetDropWorldBoss(boss.id).resultUIPerson[0]));
        // the main panel's damage list counted the hero's hits, and its taking part
        Assert.True(WildBossMgr.Instance.canyu);
        Assert.Equal(Config.GetMonsterBase(boss.monsterId).health.ToString(), list.transform.Find("3_SelfRank/2_NumLabel").GetComponent<UILabel>().text);
        Click(result + "/RankPart/5_PageButtons/Right");
        Assert.True(GameFixture.Shows(Text(7817)));
        Click(result + "/0_CloseBtn");
        Assert.Null(GameObject.Find("/UI Root/Camera/StretchObj/WildBossResultPanel(Clone)"));

        // On the world bosses' page the boss lies dead (the live one's card comes first),
        // and its card names its killer and the hp it took; then it comes back
        m_game.Gm("levelup 30");
        OpenHall();
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/16") != null, 3f));
        Click(Entries + "/16/5_go");
        string page = Hall + "/WorldBossPanel(Clone)", cards = page + "/WordlBossInfoPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Label(cards + "/BaseInfo/NameLabel") == "山魈", 3f));
        Click(page + "/Panel/Scroll View/BossGrid/SubWorldBoss(Clone)");
        Assert.Equal(GameFixture.RoleName, Label(cards + "#2/KillInfo/Killer"));
        Assert.Equal(Config.GetMonsterBase(boss.monsterId).health.ToString(), Label(cards + "#2/KillInfo/DamageAmount"));
        CloseHall();
        Assert.True(m_game.RunUntil(() => !m_game.Server.Game.Area<Battle>().Down(boss.monsterId), 20f));
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/" + Config.GetMonsterBase(boss.monsterId).monsterName) != null, 5f));
        // leaving the wild with the boss there: the main panel's damage list, which looks for it each
        // frame, reads no enemy that the scene change destroyed
        StartPoint start = m_game.Server.Game.Players.Start;
        System.IO.TextWriter errors = System.Console.Error;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetError(log);
        try
        {
            m_game.Server.Game.Area<Scene>().MoveTo(Hero, Config.GetSceneBase(City), 1, start.X, start.Y, start.Z);
            Assert.True(m_game.RunUntil(() => InScene(City), 30f));
        }
        finally
        {
            System.Console.SetError(errors);
        }
        Assert.DoesNotContain("WildBossMgr", log.ToString());

        // below the boss's scene level none is found
        m_game.Gm("levelup 19");
        NetManager.Instance.SendToGameServer(new CGGetWildBossPos());
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300710)), 3f));
        Assert.Equal(City, SceneManager.Instance.CurrentSceneID);
    }

    // The world bosses' page of the hall lists the bosses told to all (WildBoss isBroadcast)
    // by their scene level; a boss's card shows its name, times and scene, and its go button leads
    // the hero to the wilds; below every boss's level none is found.
    [Fact]
    public void TheWorldBossPageListsTheBossesAndLeadsTheHeroToTheWilds()
    {
        int level = System.Math.Max(30, Hero.Role.Level);
        m_game.Gm("levelup " + level);
        OpenHall();
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/16") != null, 3f));
        Click(Entries + "/16/5_go");
        string page = Hall + "/WorldBossPanel(Clone)", bosses = page + "/Panel/Scroll View/BossGrid/SubWorldBoss(Clone)";
        Assert.True(m_game.RunUntil(() => Label(bosses + "#2/name") == "山魈", 3f));
        Assert.Equal("郊外匪首", Label(bosses + "#1/name"));
        Assert.Equal("lv20", Label(bosses + "#1/lv"));
        Assert.Equal("lv40", Label(bosses + "#2/lv"));

        Click(bosses + "#2");
        string card = page + "/WordlBossInfoPanel(Clone)#2";
        Assert.Equal("山魈", Label(card + "/BaseInfo/NameLabel"));
        // One boss chosen and one card shown at a time (the bosses' toggles are one group), as one category.
        Assert.Null(Label(page + "/WordlBossInfoPanel(Clone)#1/BaseInfo/NameLabel"));
        Assert.False(Shown(bosses + "#1").GetComponent<UIToggle>().value);
        Assert.Equal(new[] { "45" }, System.Array.ConvertAll(System.Array.FindAll(Shown(Categories).GetComponentsInChildren<UIToggle>(), t => t.value), t => t.name));
        Assert.Equal("12:00 20:00", Label(card + "/BaseInfo/OpenTime"));
        Assert.Equal("郊外", Label(card + "/BaseInfo/Scene"));

        // below every boss's scene level none is found
        m_game.Gm("levelup 19");
        Click(card + "/Btns/BtnGo");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300710)), 3f));
        Assert.Equal(City, SceneManager.Instance.CurrentSceneID);

        m_game.Gm("levelup " + level);
        Click(card + "/Btns/BtnGo");
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == Config.GetWildBoss(1).sceneId, 60f));
        StartPoint start = m_game.Server.Game.Players.Start;
        m_game.Server.Game.Area<Scene>().MoveTo(Hero, Config.GetSceneBase(City), 1, start.X, start.Y, start.Z);
        Assert.True(m_game.RunUntil(() => InScene(City), 30f));
        if (GameObject.Find(Hall) != null)
            CloseHall();
    }

    // The melee's page of the hall: while its time is on, its enter button takes the hero
    // into the melee's scene, where MainPanel ranks the roles there by their tokens, and MainPanel's
    // exit button brings it back; outside its time the game's tip, and the hero stays.
    [Fact]
    public void TheMeleeIsEnteredWhileItsTimeIsOnAndRanksTheRolesThere()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        global::Activity melee = Config.GetActivity(6);
        string from = melee.actTime, to = melee.endTime;
        try
        {
            melee.actTime = "23:59:59";
            melee.endTime = "00:00:00";
            OpenHall();
            Click(Categories + "/45");
            Assert.True(m_game.RunUntil(() => Shown(Entries + "/20") != null, 3f));
            Click(Entries + "/20/5_go");
            string page = Hall + "/PVPActivityPanel(Clone)/ExtroInfo";
            Assert.True(m_game.RunUntil(() => Label(page + "/Labels/TimeTitle/TimeValue") == "每晚20:00-21:00", 3f));
            Click(page + "/BtnGo");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300010)), 3f));
            Assert.Equal(City, Hero.Role.SceneId);

            // its row open: the hero of its level is told, and the tip's button leads to its page
            melee.actTime = "00:00:00";
            melee.endTime = "23:59:59";
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6904)), 3f));
            Confirm();
            Assert.True(m_game.RunUntil(() => Shown(page + "/BtnGo") != null, 3f));
            using (OtherPlayer rival = new OtherPlayer(m_game.Server, "Rival69"))
            {
                rival.Send(new CGAskEnterPVPScene());
                rival.Receive<GCNotifyChangeScene>();
                Click(page + "/BtnGo");
                Assert.True(m_game.RunUntil(() => InScene(33), 30f));
                string rank = Main + "/PVPRankRoot/PVPActivityRankPanel/";
                Assert.True(m_game.RunUntil(() => Label(rank + "2_ScrollView/Grid/2/2_NameLabel").StartsWith("[FFFA00]"), 5f));
                // the first two rows' names, after their colours
                string[] names = { Label(rank + "2_ScrollView/Grid/1/2_NameLabel"), Label(rank + "2_ScrollView/Grid/2/2_NameLabel") };
                Assert.Equal(new[] { GameFixture.RoleName, "Rival69" }, names.Select(name => name.Substring(8)).OrderBy(name => name));
                Assert.Equal("0", Label(rank + "3_SelfRank/2_NumLabel"));

                // the melee's demon killed: a token, and the hero ranks first
                GameObject demon = GameObject.Find("/_6_NPC/NPC_Enemy/乱武妖魔");
                m_game.Command("touch /_6_NPC/NPC_Enemy/" + demon.name);
                for (int i = 0; i < 20 && Label(rank + "3_SelfRank/2_NumLabel") == "0"; i++)
                {
                    m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
                    m_game.RunUntil(() => Label(rank + "3_SelfRank/2_NumLabel") == "1", 1f);
                }
                Assert.Equal("1", Label(rank + "3_SelfRank/2_NumLabel"));
                Assert.Equal("[FF9903]Hero01", Label(rank + "2_ScrollView/Grid/1/2_NameLabel"));
                Assert.Equal("[FF9903]1", Label(rank + "2_ScrollView/Grid/1/3_NumLabel"));

                Click(Main + "/FuncModule/StayDisplay/ExitBtn");
                Assert.True(GameFixture.Shows(Text(99007, "乱武场")));
                Confirm();
                Assert.True(m_game.RunUntil(() => InScene(City), 30f));
            }
        }
        finally
        {
            melee.actTime = from;
            melee.endTime = to;
        }
    }

    // The bonfire party's page of the hall leads the hero to its NPC while it is on; there
    // the drinks are listed with the bag's counts, one the hero lacks gets the game's tip, and a
    // drink held is taken from the bag and sipped (the bar's fill) for its exp.
    [Fact]
    public void TheBonfirePartysDrinkIsSippedForExp()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        m_game.Gm("giveitem 711001 1");
        global::Activity party = Config.GetActivity(10);
        string from = party.actTime, to = party.endTime;
        try
        {
            party.actTime = "00:00:00";
            party.endTime = "23:59:59";
            OpenHall();
            Click(Categories + "/45");
            Assert.True(m_game.RunUntil(() => Shown(Entries + "/24") != null, 3f));
            Click(Entries + "/24/5_go");
            Click(Hall + "/BonfirePartyActPanel(Clone)/ExtroInfo/Buttons/BottomButtons/GoBtn");
            const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
            Assert.True(m_game.RunUntil(() => Shown(Title + "/Grid") != null && Shown(Title + "/Grid").GetComponentInChildren<UILabel>().text == Text(302243), 30f));
            m_game.Player.Run(0.5f);
            Click(Title + "/Grid/90000 /FunctionBtn");
            const string panel = "/UI Root/Camera/StretchObj/BonfirePartyPanel(Clone)/";
            int wine = Bag.Count(Hero.Role, 711001);
            Assert.True(m_game.RunUntil(() => Label(panel + "Drinks/DrinkItem(Clone)#1/Count") == wine.ToString(), 3f));
            Assert.Equal("0", Label(panel + "Drinks/DrinkItem(Clone)#2/Count"));

            // a drink the hero lacks
            Click(panel + "Drinks/DrinkItem(Clone)#2");
            Assert.True(GameFixture.Shows(Text(7636, "女儿红")));
            Assert.Equal(0, Hero.Role.BonfireDrink);

            int exp = Hero.Role.Exp, level = Hero.Role.Level;
            Click(panel + "Drinks/DrinkItem(Clone)");
            Assert.True(m_game.RunUntil(() => Label(panel + "ProgressBar/Label") == Text(3067, 2), 8f));
            Assert.Equal(wine - 1, Bag.Count(Hero.Role, 711001));
            // a sip's exp (the party's sips go on, a second second may have added another)
            Assert.True(m_game.RunUntil(() => Hero.Role.Exp >= exp + 50 || Hero.Role.Level > level));

            // stepping away from the fire ends the party's panel
            m_game.Command("stick 0.17 1 2.5");
            Assert.True(m_game.RunUntil(() => Shown(panel) == null, 5f));
            Assert.Equal(City, SceneManager.Instance.CurrentSceneID);
        }
        finally
        {
            party.actTime = from;
            party.endTime = to;
        }
        // the hall, hidden while the hero talked to the NPC
        PanelBase hall = UIControl.GetPanel(Panels.ActivityPanelNew);
        if (hall != null)
            hall.UnLoad(Panels.ActivityPanelNew);
    }

    // Outside its hour the bonfire party's entry in the hall is not yet open (not done).
    [Fact]
    public void TheBonfirePartysEntryOutsideItsHourIsNotOpenYet()
    {
        m_game.Gm("levelup " + System.Math.Max(30, Hero.Role.Level));
        global::Activity party = Config.GetActivity(10);
        CommonActivityReference row = Config.GetCommonActivityReference(24);
        string from = party.actTime, to = party.endTime;
        try
        {
            party.actTime = row.singleActTime = row.mulActTime = "00:00:00";
            party.endTime = row.singleEndTime = row.mulEndTime = "00:00:01";
            m_game.Gm("clearactivitytimes");
            OpenHall();
            Click(Categories + "/45");
            Assert.True(m_game.RunUntil(() => Label(Entries + "/24/4_times") == "#Red#" + Text(3044), 3f));
        }
        finally
        {
            party.actTime = row.singleActTime = row.mulActTime = from;
            party.endTime = row.singleEndTime = row.mulEndTime = to;
            UIControl.GetPanel(Panels.ActivityPanelNew)?.UnLoad(Panels.ActivityPanelNew);
        }
    }

    // The hero tournament's page of the activity hall while it takes sign-ups: the hero signs
    // up (placed among the roles signed up by combat power) and its list shows them.
    [Fact]
    public void TheHeroSignsUpForTheTournamentAndItsListShowsTheRolesSignedUp()
    {
        m_game.Gm("levelup 30");
        global::Activity time = Config.GetActivity(5);
        string from = time.actTime, to = time.endTime, before = time.bcTime;
        try
        {
            // sign-ups all day
            time.actTime = time.endTime = "23:59:59";
            time.bcTime = "1440";
            SignUpListed();
        }
        finally
        {
            time.actTime = from;
            time.endTime = to;
            time.bcTime = before;
        }
    }

    void SignUpListed()
    {
        using (OtherPlayer rival = new OtherPlayer(m_game.Server, "Rival68"))
        {
            rival.Send(new CGWuKuiRegister { ArenaId = 303 });
            Assert.Equal(0, rival.Receive<GCWuKuiRegisterRet>().RetCode);
        }
        OpenHall();
        Click(Categories + "/46");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/9") != null, 3f));
        Click(Entries + "/9/5_go");
        // the day's first sign-up prompt, when it comes, is declined
        DeclineSignUpPrompt();
        string wukui = Hall + "/WuKuiPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Label(wukui + "/2_StatusLabel") == Text(8619), 3f));
        Assert.Equal(Text(8620), Label(wukui + "/ExtroInfo/Labels/CurStatusLabel/Value"));

        Click(wukui + "/4_RegisterButton");
        Assert.True(m_game.RunUntil(() => Label(wukui + "/2_StatusLabel") != null && Label(wukui + "/2_StatusLabel").StartsWith(Text(8618)), 3f));
        Assert.True(GameFixture.Shows(Text(7221)));
        Assert.Contains(WukuiPKManage.Instance.CompetitionPlayers, player => player.Name == GameFixture.RoleName);

        Click(wukui + "/5_listPlayerButton");
        string list = Hall + "/WuKuiPlayerListPanel(Clone)/1_Items/";
        Assert.True(m_game.RunUntil(() => Label(list + "2/PlayerName") != null, 3f));
        Assert.Equal(new[] { GameFixture.RoleName, "Rival68" }, new[] { Label(list + "1/PlayerName"), Label(list + "2/PlayerName") }.OrderBy(name => name));
        Assert.Equal("1", Label(list + "1/Rank"));
        Click(Hall + "/WuKuiPlayerListPanel(Clone)/0_CloseBtn");
        CloseHall();
    }

    void DeclineSignUpPrompt()
    {
        const string tips = "/UI Root/Camera/StretchObj/TipsPanel(Clone)";
        if (m_game.RunUntil(() => Label(tips + "/Anchor_Center/ContentLabel") == Text(8634), 2f))
            Click(tips + "/Anchor_Bottom/1_CancelButton");
    }

    // The hero and a weak rival of its level signed up for the tournament (in the sign-up time).
    OtherPlayer SignUpWithRival(string name, int level)
    {
        OtherPlayer rival = new OtherPlayer(m_game.Server, name);
        Session other = m_game.Server.Game.SessionOf(rival.PlayerId);
        m_game.Server.Game.Gm(other, "@@levelup " + level);
        other.Role.MaxHp = 1;
        rival.Send(new CGWuKuiRegister { ArenaId = 303 });
        Assert.Equal(0, rival.Receive<GCWuKuiRegisterRet>().RetCode);
        WukuiPKManage.Instance.WuKuiRegister();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7221)), 3f));
        DeclineSignUpPrompt();
        return rival;
    }

    static string Clock(int seconds)
    {
        return System.DateTime.Now.AddSeconds(seconds).ToString("HH:mm:ss");
    }

    // The tournament's rounds after the sign-up: in a round's ready time the page shows the
    // hero's opponent and the seats the round is for, in its fight the result (the stronger by
    // combat power goes on), and once each group has its champion each group's first three; a
    // sign-up then gets the game's tip.
    [Fact]
    public void TheTournamentsRoundsShowTheHerosOpponentItsResultAndTheWinners()
    {
        int level = System.Math.Max(30, Hero.Role.Level);
        m_game.Gm("levelup " + level);
        global::Activity time = Config.GetActivity(5);
        string from = time.actTime, to = time.endTime, before = time.bcTime;
        try
        {
            time.actTime = time.endTime = "23:59:59";
            time.bcTime = "1440";
            using (OtherPlayer rival = SignUpWithRival("Rival68r", level))
            {

                // the first round's ready time: the hall opens at the tournament's page, the final
                // against the rival
                time.actTime = Clock(-25);
                WukuiPKManage.Instance.AskWuKuiInfo();
                string wukui = Hall + "/WuKuiPanel(Clone)", match = wukui + "/6_MatchInfo";
                Assert.True(m_game.RunUntil(() => Label(match + "/2_EnemyInfo/3_Name") == "Rival68r", 3f));
                Assert.Equal(Text(8637), Label(match + "/1_MatchTitle"));

                // its fight: the hero, the stronger, is first
                time.actTime = Clock(-65);
                WukuiPKManage.Instance.AskWuKuiInfo();
                Assert.True(m_game.RunUntil(() => Label(wukui + "/3_Labels/2_ProcessInfoLabel").EndsWith(Text(8642, 1)), 3f));

                // over: the group's first three
                time.actTime = Clock(-305);
                WukuiPKManage.Instance.AskWuKuiInfo();
                string ranks = wukui + "/1_RankItems/1/";
                Assert.True(m_game.RunUntil(() => Label(ranks + "FirstName") == GameFixture.RoleName, 3f));
                Assert.Equal(level / 10 * 10 + Text(8627), Label(ranks + "Title"));
                Assert.Equal("Rival68r", Label(ranks + "SecondName"));
                Assert.Equal(Text(8628), Label(ranks + "ThirdName"));
                Assert.Equal(Text(8621), Label(wukui + "/2_StatusLabel"));

                WukuiPKManage.Instance.WuKuiRegister();
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300010)), 3f));
                CloseHall();
            }
        }
        finally
        {
            time.actTime = from;
            time.endTime = to;
            time.bcTime = before;
        }
    }

    // In the ready fight the prompt takes the hero into the ring, the Arena row's scene (asked
    // before, refused); as the fight begins its result shows, and the way out brings the hero back.
    [Fact]
    public void TheTournamentsReadyFightTakesTheHeroIntoTheRingAndItsResultOut()
    {
        int level = System.Math.Max(30, Hero.Role.Level);
        m_game.Gm("levelup " + level);
        global::Activity time = Config.GetActivity(5);
        string from = time.actTime, to = time.endTime, before = time.bcTime;
        const string Result = "/UI Root/Camera/StretchObj/PKResultPanel(Clone)";
        try
        {
            time.actTime = time.endTime = "23:59:59";
            time.bcTime = "1440";
            using (OtherPlayer rival = SignUpWithRival("Rival68f", level))
            {

                // asked for the ring before its ready fight: the game's refusal
                WukuiPKManage.Instance.CreateWuKuiFinalScene();
                string refused = Text(101017) + NetModuleError.Instance.GetErrorInfo(NetModuleError.ACTIVITY_NO_START, NetModuleError.ErrorType.GameError) + ")";
                Assert.True(m_game.RunUntil(() => Label("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Center/ContentLabel") == refused, 3f));
                Confirm();
                Assert.Null(Hero.Role.Copy);

                time.actTime = Clock(-45);
                WukuiPKManage.Instance.AskWuKuiInfo();
                Confirm();
                Assert.True(m_game.RunUntil(() => InScene(Config.GetArena(303).sceneBaseId), 30f));
                // in the ring the client asks again: no second prompt to enter it
                m_game.Player.Run(2f);
                Assert.False(UIControl.GetPanel("TipsPanel") != null && UIControl.GetPanel("TipsPanel").IsShown);

                time.actTime = Clock(-61);
                Assert.True(m_game.RunUntil(() => Label(Result + "/ExoInfo/Info") == Text(7218, 1), 5f));
                Assert.True(m_game.RunUntil(() => Label(Result + "/ExoInfo/ExistTime").EndsWith(Text(8676))));
                m_game.Player.Run(0.5f);
                Click(Result + "/btn_out");
                Assert.True(m_game.RunUntil(() => InScene(City), 30f));
                Assert.Null(Hero.Role.Copy);

                // the tournament over, its sign-ups are cleared
                time.actTime = Clock(-305);
                WukuiPKManage.Instance.AskWuKuiInfo();
                Assert.True(m_game.RunUntil(() => WukuiPKManage.Instance.CurWuKuiInfo.SportStatus == 4, 3f));
                if (GameObject.Find(Hall) != null)
                    CloseHall();
            }
        }
        finally
        {
            time.actTime = from;
            time.endTime = to;
            time.bcTime = before;
            if (GameObject.Find(Result) != null)
                Click(Result + "/btn_out");
        }
    }

    // The exam from the activity hall: its go button walks the hero to the examiner, whose
    // function opens the exam's first question; a wrong answer shows the right one and pays nothing,
    // a right one its gold, and after the last the exam is over (a time of the day used); the end of
    // the exam's hours closes its panel.
    [Fact]
    public void TheExamIsJoinedAtItsExaminerAndAnswered()
    {
        m_game.Gm("levelup 30");
        NewDay();
        OpenHall();
        Click(Categories + "/45");
        Assert.True(m_game.RunUntil(() => Shown(Entries + "/23") != null, 3f));
        Click(Entries + "/23/5_go");
        string act = Hall + "/ExamActPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Shown(act) != null, 3f));
        // the status asked at login: the exam open, today's still to answer
        m_game.Player.Run(1.5f);
        Assert.NotNull(Shown(act + "/ExtroInfo/Buttons/BottomButtons/GoBtn/Tips"));
        Assert.Equal("科举答题-" + Text(7621), Label(act + "/BaseInfo/Labels/CopyNameLabel"));
        Click(act + "/ExtroInfo/Buttons/BottomButtons/GoBtn");
        const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
        Assert.True(m_game.RunUntil(() => Shown(Title + "/Grid") != null && Shown(Title + "/Grid").GetComponentInChildren<UILabel>().text == Text(302232) + Text(7621), 30f));
        m_game.Player.Run(0.5f);
        Click(Title + "/Grid/90000 /FunctionBtn");
        const string Exam = "/UI Root/Camera/StretchObj/ExamPanel(Clone)";
        Assert.True(m_game.RunUntil(() => Label(Exam + "/ExtroInfo/Question/Question") == Config.GetExamQuestion(1).content, 5f));
        Assert.Equal("A: " + Config.GetExamQuestion(1).answerA, Label(Exam + "/ExtroInfo/Question/Answers/0/Label"));
        Assert.Equal("D: " + Config.GetExamQuestion(1).answerD, Label(Exam + "/ExtroInfo/Question/Answers/3/Label"));
        Assert.Equal("0/0", Label(Exam + "/BaseInfo/ExamInfo/AccuracyInfo"));

        // a clue the hero lacks: the game's tip; one held takes a wrong answer out
        Click(Exam + "/ExtroInfo/Special/DianJing/Icon");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7636, Config.GetItem(906002).name)), 3f));
        m_game.Gm("giveitem 906002 1");
        m_game.Gm("giveitem 906003 1");
        Assert.True(m_game.RunUntil(() => Label(Exam + "/ExtroInfo/Special/LiaoZhai/Count") == "1", 3f));
        Click(Exam + "/ExtroInfo/Special/DianJing/Icon");
        Assert.True(m_game.RunUntil(() => Label(Exam + "/ExtroInfo/Special/DianJing/Count") == "0", 3f));
        Assert.Equal(Color.red, Shown(Exam + "/ExtroInfo/Question/Answers/3").GetComponent<UISprite>().color);

        // a wrong answer: the right one shown, no gold
        int gold = Hero.Role.Gold;
        Click(Exam + "/ExtroInfo/Question/Answers/0");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7626) + "C"), 3f));
        Assert.True(m_game.RunUntil(() => Label(Exam + "/ExtroInfo/Question/Question") == Config.GetExamQuestion(2).content, 5f));
        Assert.Equal("0/1", Label(Exam + "/BaseInfo/ExamInfo/AccuracyInfo"));
        Assert.Equal(gold, Hero.Role.Gold);

        // the last, answered right by the clue: its gold, and the exam is over
        Click(Exam + "/ExtroInfo/Special/LiaoZhai/Icon");
        Assert.True(m_game.RunUntil(() => Label(Exam + "/Win/Label") == Text(7627) + Text(7621), 5f));
        Assert.Equal("1/2", Label(Exam + "/BaseInfo/ExamInfo/AccuracyInfo"));
        Assert.Equal("100", Label(Exam + "/BaseInfo/ExamGet/Info/Gold"));
        Assert.Equal("1", Label(Exam + "/BaseInfo/ExamGet/Info/LiaoZhai"));
        Assert.Equal(gold + 100, Hero.Role.Gold);
        Assert.Equal(1, Hero.Role.ActivitySingleTimes[23]);
        // the exam's hours end (its row closed but for the day's last second): the panel is closed
        CommonActivityReference row = Config.GetCommonActivityReference(23);
        string from = row.singleActTime, to = row.singleEndTime;
        try
        {
            row.singleActTime = row.singleEndTime = "23:59:59";
            Assert.True(m_game.RunUntil(() => GameObject.Find(Exam) == null && Shown(Buttons + "/a_ActivityBtn") != null, 5f));
        }
        finally
        {
            row.singleActTime = from;
            row.singleEndTime = to;
        }
        if (Shown(Title) != null)
            Click(Title + "/BtnClose");
        if (GameObject.Find(Hall) != null)
            CloseHall();
    }

    // MainFuncPanel's rank button opens the boards; the level board lists the roles by
    // level, its first liked (a like left fewer, counted on the role liked), and the hero's own row
    // refuses a chat with the game's tip.
    [Fact]
    public void TheLevelBoardListsTheRolesByLevelAndTheFirstIsLiked()
    {
        m_game.Gm("levelup 40");
        NewDay();
        Role rival;
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Rival72"))
        {
            rival = m_game.Server.Game.SessionOf(other.PlayerId).Role;
            Msg_ChatMessage line = new Msg_ChatMessage { ChannelType = (int)Enum_ChatChannelType.WORLD, ChatContent = "@@levelup 60" };
            other.Send(new CGChatMessage { Msg = line });
            Assert.True(m_game.RunUntil(() => rival.Level == 60, 5f));
        }
        const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
        const string Ranks = "/UI Root/Camera/StretchObj/RandListPanel(Clone)";
        Click(Main + "/SkillModule/LotButtonShowBtn");
        Click(Func + "/Grid3/RankBtn");
        Assert.True(m_game.RunUntil(() => Label(Ranks + "/RandSelect/ScrollView/ScrollGrid/RandItem(Clone)#2/Label") == "等级榜", 5f));
        Click(Ranks + "/RandSelect/ScrollView/ScrollGrid/RandItem(Clone)#2");
        string board = Ranks + "/RandSubPanel(Clone)#2";
        Assert.True(m_game.RunUntil(() => Label(board + "/TopThree/Normal/0/Name") == "Rival72", 5f));
        Assert.Equal(GameFixture.RoleName, Label(board + "/TopThree/Normal/1/Name"));
        Assert.Equal("60", Label(board + "/TopThree/Normal/0/Lvl"));
        Assert.Equal("2", Label(board + "/MyInfo/RankText"));
        Assert.Equal("3" + Text(3124), Label(board + "/MyInfo/LikeAmountText"));

        // the board asked for again: its 20 rows are refilled, not built a second time
        RandListDataModle.Instance.GetRandList(3);
        m_game.Player.Run(1f);
        Assert.Equal(20, Shown(board + "/ScrollPanel/List").transform.childCount);

        Click(board + "/TopThree/Normal/0/Btn");
        Assert.True(m_game.RunUntil(() => Label(board + "/MyInfo/LikeAmountText") == "2" + Text(3124), 5f));
        Assert.True(GameFixture.Shows(Text(4049)));
        Assert.Null(Shown(board + "/TopThree/Normal/0/Btn/Fg"));
        Assert.Equal(1, rival.Liked);
        Assert.Single(Hero.Role.LikesGiven);

        // the hero's own row: no chat with oneself
        Click(board + "/ScrollPanel/List/RankExoItem(Clone)#2");
        Click(board + "/ScrollPanel/List/RankExoItem(Clone)#2/Buttons/Chat");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6881)), 3f));
        Click(Ranks + "/0_Bg/CloseBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Ranks) == null, 3f));
        Click(Func + "/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func) == null && Shown(Buttons + "/a_ActivityBtn") != null, 3f));
    }
}
