using System.Linq;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// Missions, the guide and the cutscenes, played in the shared game (GameFixture). The
// main line runs in one test, in its order; the other tests leave it alone.
[Collection("Game")]
public class MissionTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Tracker = Main + "/MissionModule/Anim/MissionList/MissGrid";
    const string Detail = "/UI Root/Camera/StrechObj2/MissionDetailPanel(Clone)";
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string List = "/UI Root/Camera/StretchObj/MissionListPanel(Clone)";
    const string Dialog = "/UI Root/Camera/StretchObj/MissionDialogPanel(Clone)";
    const int Horn = 605000, Stone = 602001;

    readonly GameFixture m_game;

    public MissionTests(GameFixture game)
    {
        m_game = game;
    }

    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    // The active object at the path, found name by name without making any (GameObject.Find
    // makes the children asked for under a placeholder).
    static GameObject Find(string path)
    {
        string[] names = path.Substring(1).Split('/');
        Transform at = EngineHost.RootObjects().Select(r => r.transform).FirstOrDefault(r => r.name == names[0] && r.gameObject.activeInHierarchy);
        for (int i = 1; at != null && i < names.Length; i++)
            at = at.Cast<Transform>().FirstOrDefault(c => c.name == names[i] && c.gameObject.activeInHierarchy);
        return at == null ? null : at.gameObject;
    }

    static string Text(string path)
    {
        GameObject go = Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    // The hero's gold on the server and as the client shows it (other tests may set the server's
    // alone).
    bool Gold(int gold)
    {
        return Hero.Role.Gold == gold && PersonControl.Instance.gold == gold;
    }

    // The hero's level and exp on the server and as MainPanel shows them, with the exp bar's label.
    bool Exp(int level, int exp, string bar)
    {
        string screen = m_game.Screen();
        return Hero.Role.Level == level && Hero.Role.Exp == exp && screen.Contains("label HeadModule/HeadBtn/LevelLabel: " + level)
            && screen.Contains("label ExpModule/CurExpLabel: " + exp) && screen.Contains("label ExpModule/AllExpLabel: " + bar);
    }

    // The tracker's item of the mission: its name is a main mission's sortIndex, another's
    // sortIndex after its state (MissionTracing; a mission under way here).
    static string Tracked(MissionBase row)
    {
        return Tracker + "/" + (row.taskClassify == (int)E_QUEST_CLASS.Trunk ? row.sortIndex : 100000 - (int)Enum_taskState.MS_CONTINUE * 10000 + row.sortIndex);
    }

    // MainPanel's MissionInMain on its mission tab (MainFuncPanel, which another test may leave
    // open, put away; the team tests leave the team tab on).
    void MissionTab()
    {
        // MainFuncPanel, put away, goes once its tween has run.
        if (Find(Func) != null)
            m_game.Command("click " + Func + "/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.MainFuncPanel) == null, 3f));
        MissionInMain tracker = MainSubCtrl.Instance.missionInMain;
        Assert.True(m_game.RunUntil(() => tracker.missGrid.gameObject.activeInHierarchy || tracker.teamGrid.gameObject.activeInHierarchy, 3f));
        if (!tracker.missGrid.gameObject.activeInHierarchy)
            m_game.Command("click " + Main + "/MissionModule/Anim/MissionBtn");
    }

    // A click on the tracker's item walks the hero to the NPC the mission waits at; its story
    // dialog plays there, then the detail panel opens and clicks its own button after 3 seconds.
    void Go(MissionBase row, int button)
    {
        string item = Tracked(row);
        Assert.True(m_game.RunUntil(() => Find(item + "/Btn") != null, 5f));
        m_game.Player.Run(0.1f); // a new item's Start joins its click
        m_game.Command("click " + item + "/Btn");
        // The main line's story dialog at the NPC (dialogTime 1): its lines in turn, then the detail panel.
        DialogGut dialog = Config.GetDialogGut(row.dialogId[1]);
        Assert.True(m_game.RunUntil(() => Text(Dialog + "/Bottom/Other/DetailInfo") == dialog.plot1, 15f));
        Assert.Equal(dialog.name1, Text(Dialog + "/Bottom/Other/NpcName"));
        Assert.True(m_game.RunUntil(() => Text(Dialog + "/Bottom/MySelf/DetailInfo") == dialog.plot2, 5f));
        Assert.Equal(PersonControl.Instance.charName, Text(Dialog + "/Bottom/MySelf/NpcName"));
        Assert.Null(Find(Detail));
        Assert.True(m_game.RunUntil(() => Find(Detail) != null, 15f));
        Assert.Equal(row.taskName, Text(Detail + "/Title/Label"));
        Assert.Equal(Config.GetDictionary(button)._CN, Text(Detail + "/MissionInfo/MissionButton/Label"));
        Assert.True(m_game.RunUntil(() => Find(Detail) == null, 5f));
    }

    // The new role's first main mission on the tracker, handed in to the smith for its
    // reward (refused while the bag cannot take it); the next one accepted at the smith, its
    // stones counted as the bag gets them, handed in to the village head; the mission panel lists
    // what is held and the branch missions that opened. Each reward's exp raises the level.
    [Fact]
    public void TheMainLineIsTrackedAcceptedAtNpcsAndHandedIn()
    {
        MissionBase first = Config.GetMissionBase(Config.GetConstant("init_mission").constant2);
        MissionBase second = Config.GetMissionBase(first.afterTaskID);
        Role role = Hero.Role;
        m_game.Gm("levelup 1");  // a new role's level (other tests may have raised it)
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == 1 && PersonControl.Instance.exp == 0, 3f));
        MissionTab();
        // A visit is done once accepted: the tracker sends the hero to the smith.
        Assert.True(m_game.RunUntil(() => Text(Tracked(first) + "/TrackingLabel") != null
            && Text(Tracked(first) + "/TrackingLabel").Contains(Config.GetDictionary(302257)._CN + "[u]铁匠")));
        Assert.Equal("【主线】" + first.taskName + "[-]", Text(Tracked(first) + "/NameLabel"));

        // The bag cannot take the reward's horn: the game's tip, the mission still held.
        int horns = Bag.Count(role, Horn), gold = role.Gold;
        Item horn = Config.GetItem(Horn);
        m_game.Gm("giveitem " + Horn + " " + (horn.maxOwnNum - horns));
        Go(first, 9710);
        string refused = Config.GetDictionary(302259)._CN;
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(refused), 3f));
        Assert.Equal(gold, role.Gold);
        Assert.NotNull(Find(Tracked(first)));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, Horn, horn.maxOwnNum - horns);

        Go(first, 9710);
        Assert.True(m_game.RunUntil(() => Gold(gold + 500) && Find(Tracked(first)) == null));
        Assert.Equal(horns + 1, Bag.Count(role, Horn));
        // Its 200 exp, tipped: level 1 asks 100, level 2 300.
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(8201)._CN, 200)) && Exp(2, 100, "300(33.33%)"), 3f));

        // The smith offers the next one (no stones held: the chest gives them).
        int stones = Bag.Count(role, Stone);
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, Stone, stones);
        m_game.Command("touch /_6_NPC/NPC_Friend/铁匠");
        string offered = Title + "/Grid/" + second.id;
        Assert.True(m_game.RunUntil(() => Find(offered) != null, 5f));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        Assert.Equal("[fedc1e][主线][-] " + second.taskName, Text(offered + "/Label"));
        m_game.Command("click " + offered);
        Assert.True(m_game.RunUntil(() => Find(Detail) != null, 3f));
        Assert.Equal(Config.GetDictionary(9709)._CN, Text(Detail + "/MissionInfo/MissionButton/Label"));
        Assert.True(m_game.RunUntil(() => Find(Detail) == null && role.Missions.Any(m => m.Id == second.id), 5f));
        Assert.True(m_game.RunUntil(() => Text(Tracked(second) + "/TrackingLabel")
            == "[FFFFFF][-][url=1]" + second.tracingTips + "[/url] (0/" + second.targetNum + ")", 6f));

        // The mission panel lists it, and the branch mission its hand-in opened.
        m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => Find(Func) != null, 3f));
        m_game.Command("click " + Func + "/Grid3/MissionBtn");
        Assert.True(m_game.RunUntil(() => Text(List + "/6_DetailPanel/1_Describe/2_Label") == "      " + second.taskDetail, 3f));
        Assert.Contains("label 5_ScrollView/Grid/", m_game.Screen());
        m_game.Command("click " + List + "/4_BtnCanAccept");
        MissionBase branch = Config.GetMissionBase(1101);
        Assert.True(m_game.RunUntil(() => Text(List + "/6_DetailPanel/1_Describe/2_Label") == "      " + branch.taskDetail, 3f));
        m_game.Command("click " + List + "/2_BtnClose");
        m_game.Command("click " + Func + "/PutAwayBtn");

        // Its tracker line walks the hero to its target, the chest that gives the stones (back, if
        // another test took it); touched, it gives them. Handed in to the village head, who takes them.
        const string Chest = "/_6_NPC/NPC_Friend/藏宝箱";
        Assert.True(m_game.RunUntil(() => Find(Chest) != null && Find(Tracked(second) + "/Btn") != null, 70f));
        m_game.Player.Run(0.1f);
        m_game.Command("click " + Tracked(second) + "/Btn");
        Assert.True(m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, Find(Chest).transform.position) < 2f, 15f));
        m_game.Command("touch " + Chest);
        Assert.True(m_game.RunUntil(() => Bag.Count(role, Stone) == second.targetNum, 10f));
        m_game.Command("click " + Title + "/BtnClose");   // the chest's words, opened at its arrival
        Assert.True(m_game.RunUntil(() => Text(Tracked(second) + "/TrackingLabel") != null
            && Text(Tracked(second) + "/TrackingLabel").Contains("[u]村长"), 3f));
        Go(second, 9710);
        Assert.True(m_game.RunUntil(() => Gold(gold + 1300) && Find(Tracked(second)) == null));
        Assert.True(m_game.RunUntil(() => Exp(3, 100, "512(19.53%)"), 3f));  // its 300 exp
        Assert.Equal(0, Bag.Count(role, Stone));
        Assert.Contains(second.id, role.DoneMissions);
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().GiveItem(Hero, Stone, stones);
    }

    // The mission panel opened on its acceptable tab (QuickLevelUpPanel's way) keeps that list
    // when a mission's change refreshes it (QuestManager calls RefeshMissionListCell).
    [Fact]
    public void TheListOpenedOnTheAcceptableTabKeepsItWhenRefreshed()
    {
        System.Func<string> cells = () => string.Join(",", Find(List + "/5_ScrollView/Grid").transform.Cast<Transform>().Select(c => c.name));
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenMissionPanel(MissionListPanel.OpenType.AcceptableList);
        try
        {
            Assert.True(m_game.RunUntil(() => Find(List + "/5_ScrollView/Grid") != null, 3f));
            m_game.Player.Run(0.5f);
            string acceptable = cells();
            ((MissionListPanel)UIControl.GetPanel(Panels.MissionListPanel)).RefeshMissionListCell(0);
            m_game.Player.Run(0.5f);
            Assert.Equal(acceptable, cells());
        }
        finally
        {
            MissionListPanel.currentOpenType = MissionListPanel.OpenType.AcceptedList;
            m_game.Command("click " + List + "/2_BtnClose");
        }
    }

    // The dragon gate's keeper (NPC function DragonMission) offers the DragonTiger row's
    // mission of the hero's level, refused below it; accepted, it is handed in to the village head.
    [Fact]
    public void TheKeeperOfTheDragonGateGivesTheMissionOfTheLevel()
    {
        const string Keeper = "/_6_NPC/NPC_Friend/守龙人";
        DragonTiger tier = DragonTiger.m_dicValues.Values.First();
        MissionBase dragon = Config.GetMissionBase(tier.missionId);
        Role role = Hero.Role;
        int level = System.Math.Max(role.Level, tier.levelLow), gold = role.Gold;
        MissionTab();
        m_game.Gm("levelup " + (tier.levelLow - 1));
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == tier.levelLow - 1, 3f));
        Ask(Keeper);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(NetModuleError.PLAYER_LEVEL_ERROR)._CN), 3f));
        Assert.Null(Find(Detail));

        m_game.Gm("levelup " + level);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == level, 3f));
        Ask(Keeper);
        Assert.True(m_game.RunUntil(() => Find(Detail) != null, 3f));
        Assert.Equal(dragon.taskName, Text(Detail + "/Title/Label"));
        Assert.Equal(Config.GetDictionary(9709)._CN, Text(Detail + "/MissionInfo/MissionButton/Label"));
        m_game.Player.Run(0.1f);
        m_game.Command("click " + Detail + "/MissionInfo/MissionButton");
        Assert.True(m_game.RunUntil(() => QuestManager.Instance.MissionObjDic.ContainsKey(dragon.id), 3f));
        // The tracker's item is named by the mission's state (it is done at once: a visit).
        System.Func<string> item = () => Tracker + "/" + QuestManager.Instance.MissionObjDic[dragon.id].name;
        Assert.True(m_game.RunUntil(() => Text(item() + "/TrackingLabel") != null && Text(item() + "/TrackingLabel").Contains("[u]村长"), 3f));
        Assert.Equal("【活动】" + dragon.taskName + "[-]", Text(item() + "/NameLabel"));

        m_game.Player.Run(0.1f);
        m_game.Command("click " + item() + "/Btn");
        Assert.True(m_game.RunUntil(() => Text(Detail + "/MissionInfo/MissionButton/Label") == Config.GetDictionary(9710)._CN, 15f));
        Assert.True(m_game.RunUntil(() => Gold(gold + 1000) && !QuestManager.Instance.MissionObjDic.ContainsKey(dragon.id), 6f));
        Assert.Contains(dragon.id, role.DoneMissions);

        // The keeper's exchange (DragonExchangeItem): the row's first item, refused with the game's tip while
        // the bag lacks it, then taken for expFactor times the level's baseExp.
        int scale = tier.exchangeItemId[0], gain = tier.expFactor[0] * Config.GetExp(role.Level).baseExp;
        string offer = string.Format(Config.GetDictionary(302700)._CN, tier.exchangeItemNum[0], Config.GetItem(scale).name);
        for (int i = 0; i < 2; i++)
        {
            Ask(Keeper, "90001 /FunctionBtn");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(offer), 3f));
            m_game.Player.Run(0.1f);
            m_game.Command("click " + Title + "/Grid/90000 /FunctionBtn");
            if (i == 0)
            {
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(300644)._CN), 3f));
                m_game.Gm("giveitem " + scale + " " + tier.exchangeItemNum[0]);
            }
        }
        Assert.True(m_game.RunUntil(() => Bag.Count(role, scale) == 0 && GameFixture.Shows(string.Format(Config.GetDictionary(8201)._CN, gain)), 3f));
        Back();
    }

    // The activity hall's weekly entry opens WeeklyMissionPanel with the role's weekly
    // missions: the offered one swapped for gold, accepted, finished at once for the token (refused
    // without it) and handed in for the round's reward; the week's count goes up.
    [Fact]
    public void WeeklyMissionsAreSwappedAcceptedFinishedAtOnceAndHandedIn()
    {
        const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
        const string Weekly = Hall + "/WeeklyMissionPanel(Clone)";
        const string Buttons = Weekly + "/RightPart/NotFinish/Buttons";
        const string Describe = Weekly + "/RightPart/NotFinish/MissionInfo/Labels/Describe";
        const string SortButtons = Main + "/FuncModule/ButtonsPanel/SortButtons";
        int[] weekly = Config.GetConstant("weekly_mission").constant7;
        Role role = Hero.Role;
        int level = role.Level;
        m_game.Gm("levelup 20");  // the level of the config's Exp row that holds the weekly base
        m_game.Gm("money 100");
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == 20, 3f));
        if (Find(SortButtons + "/a_ActivityBtn") == null)
            m_game.Command("click " + SortButtons + "/DirectionBtn");
        m_game.Player.Run(0.5f);
        m_game.Command("click " + SortButtons + "/a_ActivityBtn");
        string entry = Hall + "/CopySelect/ScrollView_Right/ScrollGrid/37";
        Assert.True(m_game.RunUntil(() => Find(entry + "/5_go") != null, 10f));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + entry + "/5_go");
        int done = role.WeekDone, gold = role.Gold;
        Assert.True(m_game.RunUntil(() => Text(Weekly + "/LeftPart/WeekProgress/Label") == string.Format(Config.GetDictionary(500500)._CN, done, weekly[1]), 5f));

        // Another mission for the level's share of gold.
        MissionBase offered = Config.GetMissionBase(role.WeeklyMissionId);
        Assert.Equal(offered.taskDesc + "(0/" + offered.targetNum + ")", Text(Describe));
        m_game.Command("click " + Buttons + "/refreshBtn");
        int cost = Config.GetExp(20).baseGold * weekly[2] / 1000;
        Assert.True(m_game.RunUntil(() => Gold(gold - cost), 3f));
        MissionBase row = Config.GetMissionBase(role.WeeklyMissionId);
        Assert.NotEqual(offered.id, row.id);
        Assert.True(m_game.RunUntil(() => Text(Describe) == row.taskDesc + "(0/" + row.targetNum + ")", 3f));

        // Accepted; finishing at once is refused without the token (its button greyed, the
        // server's tip), then done with it.
        m_game.Command("click " + Buttons + "/acceptButton");
        Assert.True(m_game.RunUntil(() => Find(Buttons + "/finishBtn") != null, 3f));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(Hero, weekly[4], Bag.Count(role, weekly[4]));
        Assert.True(m_game.RunUntil(() => !Find(Buttons + "/finishBtn").GetComponent<UIImageButton>().isEnabled, 3f));
        CGWeeklyMissionFinishImmediately finish = new CGWeeklyMissionFinishImmediately();
        finish.MissionIndex = WeeklyMissionPanel.Instance.CurMissionInfo.TaskIndex;
        NetManager.Instance.SendToGameServer(finish);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(300644)._CN), 3f));
        Assert.Equal(row.taskDesc + "(0/" + row.targetNum + ")", Text(Describe));
        m_game.Gm("giveitem " + weekly[4] + " " + weekly[3]);
        Assert.True(m_game.RunUntil(() => Find(Buttons + "/finishBtn").GetComponent<UIImageButton>().isEnabled, 3f));
        m_game.Command("click " + Buttons + "/finishBtn");
        Assert.True(m_game.RunUntil(() => Find(Buttons + "/commitButton") != null, 3f));
        Assert.Equal(row.taskDesc + "(" + row.targetNum + "/" + row.targetNum + ")", Text(Describe));

        // Handed in: the round's gold, the week's count.
        int reward = int.Parse(Text(Weekly + "/RightPart/NotFinish/MissionInfo/Rewards/Gold/1_Value"));
        Assert.Equal((int)(Config.GetExp(20).baseGold * (Config.GetConstant("weekly_mission_reward_gold").constant7[role.RoundDone] / 1000f) * (row.rewardRatio / 1000f)), reward);
        m_game.Command("click " + Buttons + "/commitButton");
        Assert.True(m_game.RunUntil(() => Gold(gold - cost + reward), 3f));
        Assert.True(m_game.RunUntil(() => Text(Weekly + "/LeftPart/WeekProgress/Label") == string.Format(Config.GetDictionary(500500)._CN, done + 1, weekly[1]), 3f));
        m_game.Command("click " + Hall + "/BG/CloseBtn");
        Assert.True(m_game.RunUntil(() => Find(Hall) == null, 3f));
        m_game.Gm("levelup " + level);
    }

    // The activity hall's daily entry opens DailyMissionListPanel with the role's daily
    // missions: swapped by a free refresh, one accepted, its items counted and handed in from its
    // cell for the level's gold by its ratios; the day's reward is refused before enough are done.
    [Fact]
    public void DailyMissionsAreSwappedAcceptedAndHandedIn()
    {
        const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
        const string Daily = Hall + "/DailyMissionListPanel(Clone)";
        const string Cell = Daily + "/0_BasePart/1_ListScrollView/ScrollGrid/DailyMissionCell(Clone)";
        const string SortButtons = Main + "/FuncModule/ButtonsPanel/SortButtons";
        Role role = Hero.Role;
        int level = role.Level;
        m_game.Gm("levelup 20");  // the level of the config's Exp row that holds the daily base
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == 20, 3f));
        MissionTab();
        if (Find(SortButtons + "/a_ActivityBtn") == null)
            m_game.Command("click " + SortButtons + "/DirectionBtn");
        m_game.Player.Run(0.5f);
        m_game.Command("click " + SortButtons + "/a_ActivityBtn");
        string entry = Hall + "/CopySelect/ScrollView_Right/ScrollGrid/7";
        Assert.True(m_game.RunUntil(() => Find(entry + "/5_go") != null, 10f));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + entry + "/5_go");
        System.Func<string> first = () => Config.GetMissionBase(role.Dailies[0].Id).taskName;
        Assert.True(m_game.RunUntil(() => Text(Cell + "/1_Labels/1_SubType") == first(), 5f));
        Assert.Contains("DailyMissionCell(Clone)#2/1_Labels/1_SubType: " + Config.GetMissionBase(role.Dailies[1].Id).taskName, m_game.Screen());
        Assert.Equal(role.DailyDone + "/" + Config.GetConstant("daily_mission_base").constant7[0], Text(Daily + "/1_TopPart/1_ProgressBar/1_NumberLabel"));

        // The day's reward before enough are done: the server's refusal, nothing given.
        if (role.DailyRewarded == false && role.DailyDone < Config.GetConstant("daily_mission_base").constant7[0])
        {
            NetManager.Instance.SendToGameServer(new CGDailyReceiveAllReward());
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(NetModuleError.DAILY_MISSION_COUNT_ERROR)._CN), 3f));
            Assert.False(role.DailyRewarded);
        }

        // A free refresh swaps the missions not accepted.
        if (role.DailyRefreshes < Config.GetConstant("daily_mission_base").constant7[2])
        {
            string before = first();
            m_game.Command("click " + Daily + "/0_BasePart/2_Buttons/2_RefreshAllButton");
            Assert.True(m_game.RunUntil(() => first() != before && Text(Cell + "/1_Labels/1_SubType") == first(), 3f));
        }

        // Accepted; its items counted as the bag gets them; handed in from its cell for the level's
        // gold by its ratios.
        MissionBase row = Config.GetMissionBase(role.Dailies[0].Id);
        int item = DConfig.GetIntArray(row.drop_item)[0], gold = role.Gold, done = role.DailyDone, owned = Bag.Count(role, item);
        m_game.Command("click " + Cell + "/2_Buttons/2_AcceptButton");
        Assert.True(m_game.RunUntil(() => Find(Cell + "/2_Buttons/5_FinishButton") != null || Find(Cell + "/2_Buttons/4_CompleteButton") != null, 3f));
        Assert.Contains(role.Missions, m => m.Id == row.id);
        if (owned < row.targetNum)
            m_game.Gm("giveitem " + item + " " + (row.targetNum - owned));
        Assert.True(m_game.RunUntil(() => Find(Cell + "/2_Buttons/4_CompleteButton") != null, 5f));
        Assert.Equal(row.taskDesc + "(" + System.Math.Max(owned, row.targetNum) + "/" + row.targetNum + ")", Text(Cell + "/1_Labels/2_Describe"));
        int reward = int.Parse(Text(Cell + "/3_Rewards/1_Gold/1_Value"));
        m_game.Player.Run(0.1f);
        m_game.Command("click " + Cell + "/2_Buttons/4_CompleteButton");
        Assert.True(m_game.RunUntil(() => Gold(gold + reward) && role.DailyDone == done + 1, 5f));
        Assert.Equal(System.Math.Max(owned, row.targetNum) - row.targetNum, Bag.Count(role, item));
        Assert.True(m_game.RunUntil(() => Text(Daily + "/1_TopPart/1_ProgressBar/1_NumberLabel") == (done + 1) + "/" + Config.GetConstant("daily_mission_base").constant7[0], 3f));
        m_game.Command("click " + Hall + "/BG/CloseBtn");
        Assert.True(m_game.RunUntil(() => Find(Hall) == null, 3f));
        m_game.Gm("levelup " + level);
    }

    // The gang steward (NPC function GangCircle) gives a gang member the circle's mission
    // in turn (a hero of no gang gets the game's tip); accepted, the hero holds it (given up again, the gang left, at the end).
    [Fact]
    public void TheGangStewardGivesAGangMemberTheCircleMissionInTurn()
    {
        const string Steward = "/_6_NPC/NPC_Friend/帮派总管";
        Role role = Hero.Role;
        MissionBase[] circle = MissionBase.m_dicValues.Values.Where(m => m.taskClassify == (int)E_QUEST_CLASS.GangCircle).OrderBy(m => m.sortIndex).ToArray();
        MissionBase first = circle[role.GangCircleDone % circle.Length];
        int level = System.Math.Max(System.Math.Max(role.Level, first.lvLimit), Config.GetConstant(GangManager.GANG_CREATE_LIMIT_INFO).constant7[0]);
        MissionTab();
        m_game.Gm("levelup " + level);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == level, 3f));
        Assert.Equal(0, PersonControl.Instance.gangId);
        Ask(Steward);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(NetModuleError.GANG_ERROR_NO_GANG)._CN), 3f));
        Assert.Null(Find(Detail));
        CommonActivityReference scene = Config.GetCommonActivityReference(48);     // the gang-scene activity, closed here
        string start = scene.singleActTime, end = scene.singleEndTime;
        try
        {
            scene.singleActTime = scene.singleEndTime = "00:00:00";
            m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
            GangModel.instance.ReqCreateGang("Circle", 3, 0);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId > 0, 3f));
            Ask(Steward);
            Assert.True(m_game.RunUntil(() => Find(Detail) != null, 3f));
            Assert.Equal(first.taskName, Text(Detail + "/Title/Label"));
            m_game.Player.Run(0.1f);
            m_game.Command("click " + Detail + "/MissionInfo/MissionButton");
            Assert.True(m_game.RunUntil(() => QuestManager.Instance.MissionObjDic.ContainsKey(first.id), 3f));
            Assert.Contains(role.Missions, m => m.Id == first.id);

            // Its tracker item, with no gang activity on, shows the game's tip; its hand-in NPC,
            // touched, takes it for its gold.
            System.Func<string> item = () => Tracker + "/" + QuestManager.Instance.MissionObjDic[first.id].name;
            Assert.True(m_game.RunUntil(() => Find(item() + "/Btn") != null, 5f));
            m_game.Player.Run(0.1f);
            m_game.Command("click " + item() + "/Btn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(6675)._CN), 3f));
            int gold = role.Gold;
            Ask("/_6_NPC/NPC_Friend/" + Config.GetNpcBase(first.completeNpc).monsterName, null);
            Assert.True(m_game.RunUntil(() => Text(Detail + "/MissionInfo/MissionButton/Label") == Config.GetDictionary(9710)._CN, 5f));
            m_game.Player.Run(0.1f);
            m_game.Command("click " + Detail + "/MissionInfo/MissionButton");
            Assert.True(m_game.RunUntil(() => role.DoneMissions.Contains(first.id) && role.Gold > gold && Gold(role.Gold), 6f));
        }
        finally
        {
            scene.singleActTime = start;
            scene.singleEndTime = end;
            if (QuestManager.Instance.MissionObjDic.ContainsKey(first.id))
                QuestManager.Instance.AskGiveUpMission(first.id, (int)Enum_taskState.MS_CONTINUE);
            m_game.RunUntil(() => !role.Missions.Exists(m => m.Id == first.id), 3f);
            GangModel.instance.ReqDestoryGang();
            m_game.RunUntil(() => PersonControl.Instance.gangId == 0 && Find(Detail) == null, 5f);
            Back();
        }
    }

    // Where the hero stood before walking to an NPC: Back walks it there (other tests walk from there).
    Vector3? m_from;

    // The salvation master (Constant chao_du) gives the ghost mission; to the leader of a
    // team of two he offers to take it in, refused naming the mate who lacks the mission; once both
    // hold it, the team is carried into the copy (no other copy's monsters there), where the charm
    // used at the ghost does it; the hero leaves for the city and hands it in to the master.
    [Fact]
    public void TheSalvationMasterTakesATeamHoldingTheGhostMissionIntoItsCopy()
    {
        const string Master = "/_6_NPC/NPC_Friend/超度人";
        int[] chaoDu = Config.GetConstant("chao_du").constant7;
        MissionBase ghost = Config.GetMissionBase(chaoDu[2]);
        CopyScene copy = Config.GetCopyScene(Config.GetCommonActivityReference(chaoDu[1]).copyID);
        Role role = Hero.Role;
        TeamModel team = TeamModel.Instance;
        int level = System.Math.Max(role.Level, ghost.lvLimit), city = role.SceneId;
        MissionTab();
        m_game.Gm("levelup " + level);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == level, 3f));
        OtherPlayer mate = new OtherPlayer(m_game.Server, "Ghost24");
        try
        {
            Ask(Master, ghost.id.ToString());
            Assert.True(m_game.RunUntil(() => Find(Detail) != null, 3f));
            Assert.Equal(Config.GetDictionary(9709)._CN, Text(Detail + "/MissionInfo/MissionButton/Label"));
            Assert.True(m_game.RunUntil(() => Find(Detail) == null && QuestManager.Instance.MissionObjDic.ContainsKey(ghost.id), 5f));

            // The mate's team, the hero made its leader.
            mate.Send(new CGCreateTeam());
            mate.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = PersonControl.Instance.guid });
            Assert.True(m_game.RunUntil(() => team.InviteList.Any(i => i.msg.FromPlayerId == mate.PlayerId), 5f));
            team.SendAcceptInviteMsg(1, team.InviteList.First(i => i.msg.FromPlayerId == mate.PlayerId).id);
            Assert.True(m_game.RunUntil(() => team.IsInTeam, 5f));
            mate.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
            Assert.True(m_game.RunUntil(() => team.isLeader, 5f));

            // The mate lacks the mission: the tip names it, no one moves.
            Ask(Master);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(308107)._CN, mate.Name)), 3f));
            Assert.Equal(city, role.SceneId);

            lock (m_game.Server.Game)
                m_game.Server.Game.Gm(m_game.Server.Game.SessionOf(mate.PlayerId), "@@levelup " + ghost.lvLimit);
            CGMissionUpdate accept = new CGMissionUpdate();
            accept.SetTaskIndex(ghost.id);
            accept.SetOperId(1);
            mate.Send(accept);
            Assert.True(m_game.RunUntil(() => m_game.Server.Game.SessionOf(mate.PlayerId).Role.Missions.Exists(m => m.Id == ghost.id), 3f));
            Ask(Master);
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == copy.senceId && role.Copy != null, 15f));
            Assert.Equal(copy.senceId, m_game.Server.Game.SessionOf(mate.PlayerId).Role.SceneId);

            // There the hero holds the charm; walked (the joystick) into the ghost's zone, its cell
            // pops up, and used, the ghost is laid and the mission done.
            int[] zone = DConfig.GetIntArray(MonsterTrigger.m_dicValues.Values.First(t => t.copyId == copy.id && t.triggerResultType == 10).resultPara);
            Assert.True(m_game.RunUntil(() => Bag.Count(role, zone[4]) == 1 && QuestManager.Instance.TriggerObjDic.ContainsKey(ghost.id), 5f));
            // The copy holds its own, not the trial copy's monsters of the same scene.
            Assert.Null(Find("/_6_NPC/NPC_Enemy/试炼妖兵"));
            Vector3 ghostAt = new Vector3(zone[1], zone[2], zone[3]) / 100f;
            for (int i = 0; i < 20 && BagTipsManager.Instance.missionCellTipsObj == null; i++)
            {
                Vector3 to = ghostAt - PersonControl.Instance.transform.position;
                m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "stick {0} {1} 0.2", to.x, to.z));
                m_game.Player.Run(0.3f);
            }
            Assert.True(m_game.RunUntil(() => BagTipsManager.Instance.missionCellTipsObj != null, 3f));
            Transform cell = BagTipsManager.Instance.missionCellTipsObj.transform;
            Assert.Equal(Config.GetItem(zone[4]).name, cell.Find("Label").GetComponent<UILabel>().text);
            string path = "";
            for (Transform at = cell; at != null; at = at.parent)
                path = "/" + at.name + path;
            m_game.Player.Run(0.1f); // the cell's Start joins its click
            m_game.Command("click " + path);
            Assert.True(m_game.RunUntil(() => role.Missions.Exists(m => m.Id == ghost.id && m.State == (int)Enum_taskState.MS_COMPLETE)
                && Bag.Count(role, zone[4]) == 0 && !QuestManager.Instance.TriggerObjDic.ContainsKey(ghost.id), 5f));
            ToGSCopyFunctions.LeaveCopy();
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && role.Copy == null, 15f));

            // Handed in to the master for its gold.
            int gold = role.Gold;
            MissionTab();
            System.Func<string> item = () => Tracker + "/" + QuestManager.Instance.MissionObjDic[ghost.id].name;
            Assert.True(m_game.RunUntil(() => Find(item() + "/Btn") != null, 5f));
            m_game.Player.Run(0.1f);
            m_game.Command("click " + item() + "/Btn");
            Assert.True(m_game.RunUntil(() => Text(Detail + "/MissionInfo/MissionButton/Label") == Config.GetDictionary(9710)._CN, 15f));
            Assert.True(m_game.RunUntil(() => Gold(gold + 800) && role.DoneMissions.Contains(ghost.id), 6f));
        }
        finally
        {
            if (QuestManager.Instance.MissionObjDic.ContainsKey(ghost.id))
                QuestManager.Instance.AskGiveUpMission(ghost.id, (int)Enum_taskState.MS_CONTINUE);
            m_game.RunUntil(() => !role.Missions.Exists(m => m.Id == ghost.id), 3f);
            if (team.IsInTeam)
            {
                team.SendAskQuitTeamMsg();
                m_game.RunUntil(() => !team.IsInTeam, 3f);
            }
            mate.Dispose();
            Back();
        }
    }

    // The musician (NPC function JianDanQinXinAccept) refuses a hero with no team; the
    // leader of a team of two friends invites the mate there, and its yes gives both the mission;
    // its music played, it is handed in, and the leader takes the two into the copy of the
    // mission that follows (refused while the mate lacks it).
    [Fact]
    public void TheMusicianGivesTwoFriendsInATeamTheCompanionMission()
    {
        const string Musician = "/_6_NPC/NPC_Friend/琴师";
        const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";
        MissionBase row = Config.GetMissionBase(Config.GetConstant("jian_dan_qin_xin").constant7[2]);
        MissionBase copyMission = Config.GetMissionBase(row.afterTaskID);
        CopyScene copy = Config.GetCopyScene(copyMission.taskTarget);
        Role role = Hero.Role;
        TeamModel team = TeamModel.Instance;
        int level = System.Math.Max(role.Level, row.lvLimit);
        MissionTab();
        m_game.Gm("levelup " + level);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == level, 3f));
        Assert.False(team.IsInTeam);
        Ask(Musician);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(308008)._CN), 3f));
        Assert.DoesNotContain(role.Missions, m => m.Id == row.id);

        OtherPlayer mate = new OtherPlayer(m_game.Server, "Music24");
        try
        {
            lock (m_game.Server.Game)
                m_game.Server.Game.Gm(m_game.Server.Game.SessionOf(mate.PlayerId), "@@levelup " + row.lvLimit);
            // Friends, by the mate's ask and the hero's yes in the game's box.
            CGAddFriend ask = new CGAddFriend();
            ask.FriendGuid = PersonControl.Instance.guid;
            ask.Type = (int)Enum_FriendType.ft_friend;
            ask.SubType = (int)Enum_FriendSubType.fst_normal;
            ask.PlayerName = GameFixture.RoleName;
            mate.Send(ask);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(7026)._CN, mate.Name)), 5f));
            m_game.Player.Run(0.2f);
            m_game.Command("click " + Confirm);
            Assert.True(m_game.RunUntil(() => role.Relations.ContainsKey(mate.PlayerId), 3f));
            // The mate's team, the hero made its leader.
            mate.Send(new CGCreateTeam());
            mate.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = PersonControl.Instance.guid });
            Assert.True(m_game.RunUntil(() => team.InviteList.Any(i => i.msg.FromPlayerId == mate.PlayerId), 5f));
            team.SendAcceptInviteMsg(1, team.InviteList.First(i => i.msg.FromPlayerId == mate.PlayerId).id);
            Assert.True(m_game.RunUntil(() => team.IsInTeam, 5f));
            mate.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
            Assert.True(m_game.RunUntil(() => team.isLeader, 5f));

            // The invite: the hero waits for the mate, who is asked and says yes.
            Ask(Musician);
            Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.TeamConfirmInfoPanel) != null, 3f));
            GCJDQXInvate invite = mate.Receive<GCJDQXInvate>();
            Assert.Equal(row.id, invite.MissionId);
            CGJDQXReplyInvate yes = new CGJDQXReplyInvate();
            yes.Agree = 1;
            yes.LeaderId = invite.LeaderId;
            yes.MissionId = invite.MissionId;
            mate.Send(yes);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(308016)._CN) && QuestManager.Instance.MissionObjDic.ContainsKey(row.id), 3f));
            Assert.Null(UIControl.GetPanel(Panels.TeamConfirmInfoPanel));
            Assert.Equal(mate.Name, MultiPlayerMissionManager.Instance.JDQXGetPartnerName());
            Role mateRole = m_game.Server.Game.SessionOf(mate.PlayerId).Role;
            // The mate's mission of the id in the state, read under the server's lock.
            System.Func<int, int, bool> mateHolds = (id, state) =>
            {
                lock (m_game.Server.Game)
                    return mateRole.Missions.Exists(m => m.Id == id && m.State == state);
            };
            Assert.True(mateHolds(row.id, (int)Enum_taskState.MS_CONTINUE));

            // The music: the tracker's item walks the hero to the musician, whose zone begins it;
            // at its half the mate is sent a line; played to the end it does the mission, which
            // the client hands in at once; the copy's mission follows, for the mate too once it
            // has played.
            MissionTab();
            Assert.True(m_game.RunUntil(() => Find(Tracked(row) + "/Btn") != null, 5f));
            m_game.Player.Run(0.1f); // a new item's Start joins its click
            int gold = role.Gold;
            // From afar, as the mate comes: the zone is entered running, the music begins where the hero stops.
            Vector3 place = GameObject.Find(Musician).transform.position;
            for (int i = 0; i < 10 && Vector3.Distance(PersonControl.Instance.transform.position, place) < 6f; i++)
            {
                m_game.Command("stick 0 -1 0.5");
                m_game.Player.Run(0.7f);
            }
            Assert.True(m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, place) > 6f && !PersonControl.Instance.dummyPlayer.Run
                && !PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_MUSIC), 3f));
            m_game.Command("click " + Tracked(row) + "/Btn");
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_MUSIC), 20f));
            Assert.Contains(Config.GetDictionary(7600)._CN, m_game.Screen());
            GCChatMessage line = null;
            Assert.True(m_game.RunUntil(() => (line = mate.Receive<GCChatMessage>(0)) != null && line.Msg.ChatContent == Config.GetDictionary(308057)._CN, 8f));
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(308044)._CN), 8f));
            Assert.True(m_game.RunUntil(() => !PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_MUSIC), 3f));
            Assert.True(m_game.RunUntil(() => QuestManager.Instance.MissionObjDic.ContainsKey(copyMission.id) && Gold(gold + 800), 3f));
            CGBreakMusic played = new CGBreakMusic();
            played.IsFinished = 1;
            mate.Send(played);
            Assert.True(m_game.RunUntil(() => mateHolds(row.id, (int)Enum_taskState.MS_COMPLETE), 3f));

            // The mate still lacks the copy's mission: the tip names it, no one moves.
            int city = role.SceneId;
            EnterCopy(copyMission);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(308064)._CN, mate.Name)), 3f));
            Assert.Equal(city, role.SceneId);
            CGMissionUpdate commit = new CGMissionUpdate();
            lock (m_game.Server.Game)
                commit.SetTaskIndex(mateRole.Missions.Find(m => m.Id == row.id).Index);
            commit.SetOperId(2);
            mate.Send(commit);
            Assert.True(m_game.RunUntil(() => mateHolds(copyMission.id, (int)Enum_taskState.MS_CONTINUE), 3f));
            EnterCopy(copyMission);
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == copy.senceId && role.Copy != null, 15f));
            Assert.Equal(copy.senceId, mateRole.SceneId);
            // Entered with its mission, the copy's scene plays its cutscene (Sequence 3), skipped.
            const string Skip = "/UI Root/Camera/StretchObj/SkipTVPanel(Clone)/SkipBtn";
            Assert.True(m_game.RunUntil(() => ValvaLor.SequenceManager.Instance.IsPlaying(3) && Find(Skip) != null, 8f));
            m_game.Command("click " + Skip);
            Assert.True(m_game.RunUntil(() => !ValvaLor.SequenceManager.Instance.IsPlaying() && Find(Main) != null, 3f));

            // The copy's boss, touched and struck, dies: the copy is won for both, whose copy
            // missions are done.
            const string Boss = "/_6_NPC/NPC_Enemy/琴妖";
            Assert.True(m_game.RunUntil(() => GameObject.Find(Boss) != null && GameObject.Find(Boss).GetComponent<NpcEnemy>().dummyPlayer != null, 5f));
            Assert.Contains("label ForFollowTarget/NameLabel: " + Config.GetMonsterBase(copy.bossID).monsterName, m_game.Screen());
            m_game.Command("touch " + Boss);
            for (int i = 0; i < 20 && role.Copy != null && !role.Copy.Over; i++)
            {
                m_game.RunUntil(() => PersonControl.Instance.dummyPlayer.Skill <= 0, 3f);
                m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
                m_game.Player.Run(1f);
            }
            Assert.True(m_game.RunUntil(() => QuestManager.Instance.AcceptMissionList.Any(q => q.m_bVaild && q.m_pInfo.TaskId == copyMission.id
                && q.m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE), 5f));
            Assert.True(mateHolds(copyMission.id, (int)Enum_taskState.MS_COMPLETE));
            ToGSCopyFunctions.LeaveCopy();
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && role.Copy == null, 15f));
        }
        finally
        {
            foreach (MissionBase held in new[] { row, copyMission })
                if (QuestManager.Instance.MissionObjDic.ContainsKey(held.id))
                    QuestManager.Instance.AskGiveUpMission(held.id, (int)Enum_taskState.MS_CONTINUE);
            m_game.RunUntil(() =>
            {
                lock (m_game.Server.Game)
                    return !role.Missions.Exists(m => m.Id == row.id || m.Id == copyMission.id);
            }, 3f);
            if (team.IsInTeam)
            {
                team.SendAskQuitTeamMsg();
                m_game.RunUntil(() => !team.IsInTeam, 3f);
            }
            CGDeleteFriend unfriend = new CGDeleteFriend();
            unfriend.FriendGuid = PersonControl.Instance.guid;
            unfriend.Type = (int)Enum_FriendType.ft_friend;
            unfriend.SubType = (int)Enum_FriendSubType.fst_normal;
            mate.Send(unfriend);
            m_game.RunUntil(() => !role.Relations.ContainsKey(mate.PlayerId), 3f);
            mate.Dispose();
            Back();
        }
    }

    // A click on the tracker's item of the companion's copy mission asks to go in; the hero says yes.
    void EnterCopy(MissionBase copyMission)
    {
        const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";
        MissionTab();
        string item = Tracked(copyMission);
        Assert.True(m_game.RunUntil(() => Find(item + "/Btn") != null, 5f));
        m_game.Player.Run(0.1f); // a new item's Start joins its click
        m_game.Command("click " + item + "/Btn");
        Assert.True(m_game.RunUntil(() => Find(Confirm) != null, 3f));
        m_game.Player.Run(0.2f);
        m_game.Command("click " + Confirm);
    }

    // Walks (the joystick south, then a touch on the ground) to a few metres south of the NPC, in
    // the camera's view, touches it and clicks its first function button (or the one named).
    void Ask(string npc, string button = "90000 /FunctionBtn")
    {
        Vector3 at = GameObject.Find(npc).transform.position;
        if (m_from == null)
            m_from = PersonControl.Instance.transform.position;
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.z - 3f));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        m_game.Command("touch " + npc);
        if (button == null)
            return;
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/" + button), 5f));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        m_game.Command("click " + Title + "/Grid/" + button);
    }

    void Back()
    {
        for (int i = 0; m_from != null && i < 30 && Vector3.Distance(PersonControl.Instance.transform.position, m_from.Value) > 1f; i++)
        {
            Vector3 to = m_from.Value - PersonControl.Instance.transform.position;
            m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "stick {0} {1} 0.2", to.x, to.z));
            m_game.Player.Run(0.3f);
        }
    }

    // The guide the first pouch brings (Guide 5: getting the item) points at the bag
    // button; its click opens the bag and tells the server, whose history has the guide done.
    [Fact]
    public void TheGuideOfTheFirstPouchOpensTheBagAndIsKeptAsDone()
    {
        const string Tips = "/UI Root/Camera/StretchObj/GuideTips(Clone)";
        Guide guide = Config.GetGuide(5);
        Assert.DoesNotContain(guide.id, Hero.Role.DoneGuides);
        m_game.Gm("giveitem " + guide.itemId + " 1");
        string words = Config.GetDictionary(Config.GetGuideStep(guide.steps[0]).textId)._CN;
        Assert.True(m_game.RunUntil(() => Text(Tips + "/3_ModelContentPart/2_TipContent/1_Content") == words, 3f));
        Assert.True(SHJXCORE.SingletonObject<GuideSystem>.Instance.IsGuiding());

        m_game.Command("click " + Tips + "/2_FingerPart");
        Assert.True(m_game.RunUntil(() => Find("/UI Root/Camera/StretchObj/RolePanel(Clone)/BagPanel") != null, 3f));
        Assert.False(SHJXCORE.SingletonObject<GuideSystem>.Instance.IsGuiding());
        Assert.True(m_game.RunUntil(() => Hero.Role.DoneGuides.Contains(guide.id), 3f));
        UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);

        // Read back as the next entry asks for it.
        GuideSystem guides = SHJXCORE.SingletonObject<GuideSystem>.Instance;
        guides.mHistory.Clear();
        guides.AskHistory();
        Assert.True(m_game.RunUntil(() => guides.mHistory.Count > 0, 3f));
        Assert.NotEqual(0u, guides.mHistory[guide.id / 32] & (1u << guide.id % 32));
    }

    #region Cutscenes

    // The village head's charge (branch mission 1101) accepted plays Sequence 1
    // (its bundle loaded behind LoadOperaPanel, the hero and MainPanel hidden); its skip button ends
    // it and MainPanel is back; done, the tracker's line hands it in where the hero stands.
    [Fact]
    public void TheVillageHeadsChargePlaysItsCutscenesOnAcceptAndHandIn()
    {
        const string Head = "/_6_NPC/NPC_Friend/村长";
        const string Skip = "/UI Root/Camera/StretchObj/SkipTVPanel(Clone)/SkipBtn";
        ValvaLor.SequenceManager cutscenes = ValvaLor.SequenceManager.Instance;
        MissionBase charge = Config.GetMissionBase(1101);
        Role role = Hero.Role;
        // The charge follows the first main mission, which the main line's test may not have done.
        bool lent;
        lock (m_game.Server.Game)
            lent = role.DoneMissions.Add(charge.beforeTaskID);
        QuestManager.Instance.AskMissionList(PersonControl.Instance.playerId);  // as the next entry does
        MissionTab();
        Ask(Head, charge.id.ToString());
        Assert.True(m_game.RunUntil(() => cutscenes.IsPlaying(1) && Find(Skip) != null, 8f));
        Assert.Null(Find(Main));
        Assert.Contains("SkipBtn", m_game.Screen());
        m_game.Command("click " + Skip);
        Assert.True(m_game.RunUntil(() => !cutscenes.IsPlaying() && Find(Main) != null, 3f));
        Assert.Null(Find(Skip));
        Assert.Equal(1, cutscenes.hasPlayed.Count(id => id == 1));

        // Done (the hero at its level), its line's click hands it in where the hero stands (its
        // hand-in panel; closed here).
        m_game.Gm("levelup " + System.Math.Max(role.Level, charge.targetNum));
        System.Func<string> item = () => Tracker + "/" + QuestManager.Instance.MissionObjDic[charge.id].name;
        Assert.True(m_game.RunUntil(() => role.Missions.Exists(m => m.Id == charge.id && m.State == (int)Enum_taskState.MS_COMPLETE)
            && Find(item() + "/Btn") != null, 5f));
        m_game.Player.Run(0.1f);
        m_game.Command("click " + item() + "/Btn");
        Assert.True(m_game.RunUntil(() => Text(Detail + "/MissionInfo/MissionButton/Label") == Config.GetDictionary(9710)._CN, 3f));
        Assert.Equal(charge.taskName, Text(Detail + "/Title/Label"));
        m_game.Command("click " + Detail + "/BtnClose");
        Assert.True(m_game.RunUntil(() => Find(Detail) == null, 3f));

        // Given up (its reward is the pouch another test's guide waits for); the main line's test
        // finds the charge still to be offered.
        QuestManager.Instance.AskGiveUpMission(charge.id, 0);
        Assert.True(m_game.RunUntil(() => !QuestManager.Instance.MissionObjDic.ContainsKey(charge.id), 3f));
        lock (m_game.Server.Game)
            if (lent)
                role.DoneMissions.Remove(charge.beforeTaskID);
        QuestManager.Instance.AskMissionList(PersonControl.Instance.playerId);
        Back();
    }

    #endregion
}
