using System;
using System.Linq;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The gang's fights and events, played in the shared game (GameFixture): the hero leads
// a gang of its own and opens its events from MyGangDetailPanel.
[Collection("Game")]
public partial class GangFightTests : IDisposable
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Panel = "/UI Root/Camera/StretchObj/GangPanel(Clone)";
    const string List = Panel + "/GangListPanel(Clone)";
    const string Mine = Panel + "/MyGangDetailPanel(Clone)";
    const string Grid = Panel + "/GangActivityPanel(Clone)/1_Scroll View/Grid";
    const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";

    readonly GameFixture m_game;
    readonly int m_level;

    public GangFightTests(GameFixture game)
    {
        m_game = game;
        m_level = PersonControl.Instance.level;
    }

    // The hero ends its gang, the panels close and the level is as it was.
    public void Dispose()
    {
        if (PersonControl.Instance.level != m_level)
            m_game.Gm("levelup " + m_level);
        if (PersonControl.Instance.gangId > 0)
        {
            GangModel.instance.ReqDestoryGang();
            m_game.RunUntil(() => PersonControl.Instance.gangId == 0, 3f);
        }
        if (UIControl.GetPanel(Panels.GangPanel) != null)
            Click(Panel + "/0_TotalPart/1_BackBtn");
        if (At(Func + "/PutAwayBtn") != null)
            Click(Func + "/PutAwayBtn");
    }

    void Click(string path, float seconds = 0.5f)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(seconds);
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    // The first active object at the path, found without making the children a placeholder would make.
    static GameObject At(string path)
    {
        string[] names = path.Substring(1).Split('/');
        foreach (GameObject root in EngineHost.RootObjects())
        {
            Transform t = root.name == names[0] && root.activeInHierarchy ? root.transform : null;
            for (int i = 1; i < names.Length && t != null; i++)
            {
                Transform parent = t;
                t = null;
                foreach (Transform child in parent)
                    if (t == null && child.name == names[i] && child.gameObject.activeInHierarchy)
                        t = child;
            }
            if (t != null)
                return t.gameObject;
        }
        return null;
    }

    static string Label(string path)
    {
        GameObject o = At(path);
        return o != null ? o.GetComponent<UILabel>().text : null;
    }

    // A label of the hub's n-th row (from 1).
    static string Cell(int n, string label)
    {
        Transform row = At(Grid).transform.GetChild(n - 1);
        return row.Find(label).GetComponent<UILabel>().text;
    }

    // The hero at level 30 creates a gang of this name from MainFuncPanel's gang button.
    void CreateGang(string name)
    {
        m_game.Gm("levelup 30");
        m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
        if (At(Func + "/Grid3/GangBtn") == null)
            Click(Main + "/SkillModule/LotButtonShowBtn");
        Click(Func + "/Grid3/GangBtn", 1f);
        Click(List + "/3_CreateGang");
        m_game.Command("type " + List + "/GangCreatePanel(Clone)/1_GangInput " + name);
        Click(List + "/GangCreatePanel(Clone)/3_Bottoms/0_OKButton", 1f);
        Assert.True(m_game.RunUntil(() => Label(Mine + "/1_GangInfoPart/2_InfoPart/1_GangName/ValueLabel") == name));
    }

    static void Say(OtherPlayer player, string line)
    {
        CGChatMessage chat = new CGChatMessage();
        chat.Msg = new Msg_ChatMessage { ToPlayerName = string.Empty, ChannelType = (int)Enum_ChatChannelType.WORLD, ChatContent = line };
        player.Send(chat);
    }

    // Another player at level 30 who made a gang of this name.
    OtherPlayer GangLead(string player, string gang)
    {
        OtherPlayer lead = new OtherPlayer(m_game.Server, player);
        Say(lead, "@@levelup 30");
        Say(lead, "@@money " + GangManager.GetCreateGangMoneyLimit());
        lead.Send(new CGCreateGang { GangNM = gang, ConsumeType = 3 });
        Assert.Equal(0, lead.Receive<GCCreateGang>().OptFlg);
        return lead;
    }

    // The hero's gang first in the qualifier and the other second (a test's own call gives them the
    // week's activity that the gang's activities would); the hero's gang's score.
    int Lead(string other)
    {
        lock (m_game.Server.Game)
        {
            var guilds = m_game.Server.Game.Area<Gang>().Guilds;
            int top = guilds.Max(g => g.WeekActivity);
            guilds.Find(g => g.Name == other).WeekActivity = top + 1;
            return m_game.Server.Game.Area<Gang>().Find(PersonControl.Instance.gangId).WeekActivity = top + 2;
        }
    }

    // The activity hall's entry of the limited activities.
    void OpenActivity(int activity)
    {
        if (At(Func + "/PutAwayBtn") != null)
            Click(Func + "/PutAwayBtn");
        Click(Main + "/FuncModule/ButtonsPanel/SortButtons/a_ActivityBtn", 1f);
        Click(Hall + "/CopySelect/ScrollView/ScrollGrid/45", 0.5f);
        Click(Hall + "/CopySelect/ScrollView_Right/ScrollGrid/" + activity + "/5_go", 1f);
    }

    // Another player at level 20 that the hero took into its gang.
    OtherPlayer Member(string name)
    {
        OtherPlayer player = new OtherPlayer(m_game.Server, name);
        Say(player, "@@levelup 20");
        player.Send(new CGApplyGang { GangId = PersonControl.Instance.gangId });
        Assert.Equal(0, player.Receive<GCApplyGang>().OptFlg);
        GangModel.instance.ReqIsAgreeJoinGang(player.Guid, 1);
        Assert.True(m_game.RunUntil(() => m_game.Server.Game.SessionOf(player.PlayerId).Role.Guild != null, 3f));
        return player;
    }

    // The activities tab of MyGangDetailPanel, chosen by one click (when it is on already, the
    // members' tab is chosen first, so that the hub is asked for anew).
    void ActivityTab()
    {
        string path = Mine + "/3_Options/3_ActivityMgrButton";
        if (At(path).GetComponent<UIToggle>().value)
            Click(Mine + "/3_Options/1_MemMgrButton");
        Click(path, 1f);
    }

    // The hub lists CommonActivityReference 27's activities with the times left that the
    // server counts; a donation takes one; with none left the donation's Go shows the game's tip.
    [Fact]
    public void TheActivityHubCountsTheDonationsLeft()
    {
        CreateGang("Herons");
        lock (m_game.Server.Game)
            m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.GangDonateDay = DateTime.MinValue;   // a new day for the donations
        int times = Config.GetConstant("gang_donate_times").constant2;
        ActivityTab();
        Assert.Equal(Config.GetCommonActivityReference(2701).name, Cell(1, "4_NameLabel"));
        Assert.Equal(Config.GetCommonActivityReference(2702).name, Cell(2, "4_NameLabel"));
        Assert.Equal(Text(522757, "#Green#" + times + "/" + times), Cell(1, "5_TimesLabel"));
        Assert.Equal(Text(522757, "#Green#1/1"), Cell(2, "5_TimesLabel"));

        m_game.Gm("money " + times * Config.GetConstant("gang_donate_1").constant7[3]);
        GangModel.instance.ReqGiveMoney(1);
        m_game.Player.Run(0.5f);
        ActivityTab();
        Assert.Equal(Text(522757, "#Green#" + (times - 1) + "/" + times), Cell(1, "5_TimesLabel"));

        for (int i = 1; i < times; i++)
            GangModel.instance.ReqGiveMoney(1);
        m_game.Player.Run(0.5f);
        ActivityTab();
        Click(Grid + "/GangActivityCellPanel(Clone)/7_BtnGo");
        Assert.True(GameFixture.Shows(Config.GetDictionary(500068)._CN));
        Assert.Null(At(Mine + "/GangDonatePanel(Clone)"));
    }

    // Two members send red packets (their ingots a test's own call gives); the hero takes
    // a share of one in the red-packet panel of the gang's home; without ingots its own send shows
    // the game's tip.
    [Fact]
    public void TheHeroTakesAShareOfARedPacketAMemberSent()
    {
        CreateGang("Larks");
        using (OtherPlayer first = Member("Red108a"))
        using (OtherPlayer second = Member("Red108b"))
        {
            Constant small = Config.GetConstant("gang_gold_redpacket_01"), large = Config.GetConstant("gang_gold_redpacket_02");
            foreach (var (player, packet) in new[] { (first, small), (second, large) })
            {
                m_game.Server.Game.SessionOf(player.PlayerId).Role.BankMoney = packet.constant7[8];
                player.Send(new CGSendRedpacket { Packettype = 0, Money = packet.constant7[2], Moneytype = packet.constant7[1], Splitnum = packet.constant7[0] });
                Assert.Equal(0, player.Receive<GCSendRedpacketRet>().RetCode);
            }
            string red = Mine + "/GangHomePanel(Clone)/GangRedpacketPanel(Clone)";
            string rows = red + "/6_GetRed-packet/Right/RedpacketList/List/Table/";
            Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
            Click(Mine + "/GangHomePanel(Clone)/12_GangRed-packet", 1f);
            Click(red + "/3_TitleBtn/2_BtnGet", 1f);
            Assert.Equal("Red108a", Label(rows + "1001/name"));
            Assert.Equal("Red108b", Label(rows + "1002/name"));
            Assert.Equal(large.constant7[0] + "/" + large.constant7[0], Label(rows + "1002/Count"));
            Assert.Equal("3/3", Label(red + "/6_GetRed-packet/Left/SurplusGetTimes"));

            int gold = PersonControl.Instance.GetPlayerGold(true);
            Click(rows + "1001/GetBtn", 1f);
            Assert.True(m_game.RunUntil(() => At(rows + "6001/AlreadyGet") != null));
            Assert.Equal(gold + small.constant7[2] / small.constant7[0], PersonControl.Instance.GetPlayerGold(true));
            Assert.Equal((small.constant7[0] - 1) + "/" + small.constant7[0], Label(rows + "6001/Count"));
            Assert.Equal("2/3", Label(red + "/6_GetRed-packet/Left/SurplusGetTimes"));
            Assert.EndsWith(Text(522409, "Red108a", small.constant7[2] / small.constant7[0], "[sys金币sys]"),
                At(red + "/6_GetRed-packet/Left/RecordList/List/Table").transform.GetChild(0).Find("Label").GetComponent<UILabel>().text);

            Click(red + "/3_TitleBtn/1_BtnSend");
            Click(red + "/5_SendRed-packet/0_GoldRed-packet", 1f);
            Click(red + "/GangChooseRedpacketPanel(Clone)/DownGroup/Scroll View/Table/SendRedpacketItem(Clone)/SendBtn");
            Assert.True(GameFixture.Shows(Config.GetDictionary(522405)._CN));
            Click(red + "/GangChooseRedpacketPanel(Clone)/CloseBtn");
            Click(red + "/2_CloseBtn");
        }
    }

    // The activity hall's daily guard shows the day's groups, the hero's gang against the
    // gang made before it; entering before the fight has begun shows the game's tip; in its time the
    // hero holds its home, falls there and the attacker wins.
    [Fact]
    public void TheDailyGuardShowsTheGangsGroups()
    {
        const string guard = Hall + "/GangDailyFightPanel(Clone)";
        using (OtherPlayer lead = GangLead("Lead106", "Owl106"))
        {
            CreateGang("Raven106");
            DropLeftGangs();
            Click(Panel + "/0_TotalPart/1_BackBtn");
            OpenActivity(38);
            Click(guard + "/ExtroInfo/Buttons/ViewGroup", 1f);
            var guilds = m_game.Server.Game.Area<Gang>().Guilds;
            int mine = guilds.FindIndex(g => g.Name == "Raven106");
            string against = mine % 2 == 1 ? guilds[mine - 1].Name : mine + 1 < guilds.Count ? guilds[mine + 1].Name : Config.GetDictionary(500024)._CN;
            string screen = m_game.Screen();
            Assert.Contains("Raven106", screen);
            Assert.Contains(against, screen);

            // out of its time (its row's, made so for the test, whatever the hour) entering shows the tip
            CommonActivityReference row = Config.GetCommonActivityReference(38);
            string start = row.singleActTime, end = row.singleEndTime;
            try
            {
                row.singleActTime = row.singleEndTime = "00:00:00";
                Assert.True(m_game.RunUntil(() => GangManager.Instance.GangDailyFightState != (int)GangManager.Enum_GangDailyFightState.Run, 3f));
                Click(guard + "/ExtroInfo/Buttons/EnterScene");
                Assert.True(GameFixture.Shows(Config.GetDictionary(6609)._CN));

                // in its time the hero, of the right gang, holds its home: standing on its point (the trace
                // button walks him there) scores one for his gang each sync; fallen (its hp 0) he sees the
                // dead panel, and the attacker scores one
                row.singleEndTime = "23:59:59";
                Assert.True(m_game.RunUntil(() => GangManager.Instance.GangDailyFightState == (int)GangManager.Enum_GangDailyFightState.Run, 3f));
                Click(guard + "/ExtroInfo/Buttons/EnterScene");
                Confirm();
                Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null, 20f));
                Click(Main + "/MissionModule/ShowBtn");     // the mission list folded: the scores in its place
                Assert.NotNull(At(Main + "/MissionModule/GangDailyFightScore"));
                Click(Main + "/FuncModule/StayDisplay/GangDailyFight/GangDailyFightBtn");
                Assert.True(m_game.RunUntil(() => Label(Main + "/MissionModule/GangDailyFightScore/4_RightScore") == "1", 20f));
                // the rival, the attacker's lead, comes in (the home's PK mode is the gang's) and strikes the hero until he falls
                lead.Send(new CGGangCopyEnter { ActivityType = (int)GangModel.GangSceneType.robFight });
                lead.Send(new CGEnterScene { SceneId = lead.Receive<GCNotifyChangeScene>().BaseSceneId });
                // the hero strikes him first: his head on the hero's screen goes down
                string rival = "/_6_NPC/NPC_Dummy/Lead106", rivalHp = Main + "/AnchorTop/MiscModule/Target/OtherHeadInMain(Clone)/4_HpLabel";
                Assert.True(m_game.RunUntil(() => GameObject.Find(rival) != null, 10f));
                m_game.Command("touch " + rival);
                Assert.True(m_game.RunUntil(() => Label(rivalHp) == "100%", 5f));
                for (int i = 0; i < 10 && Label(rivalHp) == "100%"; i++)
                {
                    m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
                    m_game.RunUntil(() => Label(rivalHp) != "100%", 1f);
                }
                Assert.NotEqual("100%", Label(rivalHp));
                CGAttack blow = new CGAttack { Skill = m_game.Server.Game.SessionOf(lead.PlayerId).Role.Skills[0] };
                blow.AddTargetInfo(new Msg_TargetInfo { ToType = (int)Enum_ObjType.OBT_PLAYER, ToId = PersonControl.Instance.playerId });
                Role hero = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
                Assert.True(m_game.RunUntil(() => { lead.Send(blow); return hero.Hp == 0; }, 20f));
                Transform score = UIControl.GetPanel("MainPanel").transform.Find("MissionModule/GangDailyFightScore/3_LeftScore");    // hidden behind the dead panel
                Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.GangDailyFightDeadPanel) != null && score.GetComponent<UILabel>().text == "1", 5f));
                row.singleEndTime = "00:00:00";
                Assert.True(m_game.RunUntil(() => GangManager.Instance.GangDailyFightState == (int)GangManager.Enum_GangDailyFightState.End, 3f));
                // revived where he fell, for the gold the dead panel names
                m_game.Gm("money " + Config.GetConstant("Relive_Param").constant2);
                Click("/UI Root/Camera/StretchObj/GangDailyFightDeadPanel(Clone)/2_CostReliveButton");
                Confirm();
                Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.GangDailyFightDeadPanel) == null && PersonControl.Instance.curHp > 0, 5f));
                Assert.Null(At(Main + "/MissionModule/GangDailyFightScore"));     // over: its scores gone
            }
            finally { row.singleActTime = start; row.singleEndTime = end; }
            Click(Main + "/MissionModule/ShowBtn");
            Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
            Confirm();
            Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown, 20f));
        }
    }

    // The activity hall's qualifier ranks the gangs by their week's activity (a donation
    // adds to it) and in its time tells the time open now; without a gang the hero is not ranked.
    // In its time its start's prompt takes the hero into its gang's qualifier scene, where the hp taken
    // from the boss is the gang's boss score; as it ends the scene is left after its countdown.
    [Fact]
    public void TheQualifierRanksTheGangsByTheirActivity()
    {
        const string ranks = Hall + "/GangPreFightPanel(Clone)/ExtroInfo/3_GangPreFightRank/";
        using (OtherPlayer lead = GangLead("Lead104", "Crane104"))
        {
            // the qualifier's row closed (whatever the hour), then made the whole day for the test
            CommonActivityReference row = Config.GetCommonActivityReference(41);
            string start = row.singleActTime, end = row.singleEndTime;
            row.singleActTime = row.singleEndTime = "00:00:00";
            try
            {
                m_game.Gm("levelup 30");
                OpenActivity(41);
                Click(Hall + "/GangPreFightPanel(Clone)/ExtroInfo/1_Btn/3_FightRank");
                Assert.Equal(Text(6700), Label(ranks + "RankLabel"));
                Click(Hall + "/BG/CloseBtn");

                CreateGang("Heron104");
                Constant donation = Config.GetConstant("gang_donate_1");
                int score = Lead("Crane104") + donation.constant7[0];
                // the hero's donation: its contribution is the gang's activity too
                lock (m_game.Server.Game)
                    m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.GangDonateDay = DateTime.MinValue;   // a new day for the donations
                m_game.Gm("money " + donation.constant7[3]);
                GangModel.instance.ReqGiveMoney(1);
                Assert.True(m_game.RunUntil(() => GangManager.Instance.MyGangDetail.WeekActivity == score, 3f));
                Click(Panel + "/0_TotalPart/1_BackBtn");
                // in its time the panel tells the time open now
                row.singleEndTime = "23:59:59";
                OpenActivity(41);
                Assert.True(m_game.RunUntil(() => Label(Hall + "/GangPreFightPanel(Clone)/ExtroInfo/Labels/EndTimeValue")
                    == Text(3089, DateTime.Today.Month, DateTime.Today.Day, "00", "15"), 3f));
                Click(Hall + "/BG/CloseBtn");
                Confirm();
                Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangPreFightScene() && UIControl.GetPanel("MainPanel") != null, 20f));
                Gang.Guild heron = m_game.Server.Game.Area<Gang>().Find(PersonControl.Instance.gangId);
                Assert.True(m_game.RunUntil(() => heron.BossScore > 0, 20f));     // the scene's auto mode strikes the boss
                row.singleEndTime = "00:00:00";
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6601)), 3f));
                Confirm();
                Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangPreFightScene() && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown, 20f));
                OpenActivity(41);
                Click(Hall + "/GangPreFightPanel(Clone)/ExtroInfo/1_Btn/3_FightRank");
                Assert.True(m_game.RunUntil(() => Label(ranks + "Grid/0/TotalName") != null, 5f));
                Assert.Equal("Heron104", Label(ranks + "Grid/0/TotalName"));
                Assert.Equal(score.ToString(), Label(ranks + "Grid/0/TotalScore1"));
                Assert.Equal(heron.BossScore.ToString(), Label(ranks + "Grid/0/TotalScore2"));
                Assert.Equal("Crane104", Label(ranks + "Grid/1/TotalName"));
                Assert.Equal(Text(6718, 1), Label(ranks + "RankLabel"));
                Click(Hall + "/BG/CloseBtn");
            }
            finally { row.singleActTime = start; row.singleEndTime = end; }
        }
    }

    const string League = Hall + "/GangPkPanel(Clone)";
    const string Groups = League + "/GangPKGroupPanel(Clone)";

    // The league's groups draw the qualifier's first two gangs into the first
    // quarter-final; entering before the league is open shows the game's tip.
    [Fact]
    public void TheLeagueDrawsTheQualifiersFirstGangs()
    {
        using (OtherPlayer lead = GangLead("Lead102", "Kite102"))
        {
            CreateGang("Hawk102");
            Lead("Kite102");
            Click(Panel + "/0_TotalPart/1_BackBtn");
            OpenActivity(18);
            Click(League + "/ExtroInfo/Buttons/ViewGroup", 1f);
            Assert.Equal("Hawk102", Label(Groups + "/1_GroupInfo/1"));
            Assert.Equal("Kite102", Label(Groups + "/1_GroupInfo/2"));
            Click(Groups + "/0_CloseBtn");
            // A league that another test opened (its row's time made now) is over first.
            Assert.True(m_game.RunUntil(() => !GangManager.Instance.IsActivityOpened, 70f));
            Click(League + "/ExtroInfo/Buttons/EnterScene");
            Assert.True(GameFixture.Shows(Text(7058)));
            Click(Hall + "/BG/CloseBtn");
        }
    }

    // A run within a minute of the league's start (its row's time, at the day's end) waits for the
    // next day: the day's bets close as it starts, and it is open already.
    void AfterTheLeaguesTime()
    {
        TimeSpan now = DateTime.Now.TimeOfDay, start = TimeSpan.Parse(Config.GetCommonActivityReference(18).singleActTime);
        if (now > start - TimeSpan.FromMinutes(1))
            m_game.Player.Run((float)(TimeSpan.FromDays(1) - now).TotalSeconds + 1f);
    }

    // MainPanel's champions button asks for the league's champion: GangFightWinPanel shows
    // its master in the first place (every place empty before a final was fought), and closes.
    [Fact]
    public void TheChampionsButtonShowsTheLeaguesChampion()
    {
        const string win = "/UI Root/Camera/StretchObj/GangFightWinPanel(Clone)/";
        const string buttons = Main + "/FuncModule/ButtonsPanel/SortButtons/";
        Assert.True(m_game.RunUntil(() => GameObject.Find(buttons + "DirectionBtn") != null));
        if (GameObject.Find(buttons + "h_GangFightWinBtn") == null)
            Click(buttons + "DirectionBtn", 1f);
        GangManager.Instance.winGangId = -1;     // the reply's, not a champion another test saw
        Click(buttons + "h_GangFightWinBtn");
        Assert.True(m_game.RunUntil(() => GangManager.Instance.winGangId != -1
            && (Label(win + "4_InfoPart/1_Data/1_Title/1_Label") != null || At(win + "4_InfoPart/1_Data/0_Empty") != null)));
        Gang.Guild champion = m_game.Server.Game.Area<Gang>().Guilds.Find(g => g.Id == GangManager.Instance.winGangId);
        if (champion == null)
            for (int place = 1; place <= 5; place++)
                Assert.NotNull(At(win + "4_InfoPart/" + place + "_Data/0_Empty"));
        else
            Assert.Equal(champion.Master.Role.Name, Label(win + "4_InfoPart/1_Data/1_Title/1_Label"));
        Click(win + "0_TotalPart/1_BackBtn");
        Assert.Null(UIControl.GetPanel(Panels.GangFightWinPanel));
    }

    // The hero bets on its gang's quarter-final out of the day's bet integral; a stake
    // beyond what is left today shows the game's tip and changes nothing. With no quarter-final
    // drawn (no gangs) the groups show no bet.
    [Fact]
    public void TheHeroBetsOnAQuarterFinal()
    {
        const string bet = "/UI Root/Camera/StretchObj/GangFightBetPanel(Clone)";
        int[] stakes = Config.GetConstant("gang_fight_bet").constant7;
        AfterTheLeaguesTime();
        using (OtherPlayer lead = GangLead("Lead103", "Gull103"))
        {
            CreateGang("Swan103");
            Lead("Gull103");
            Click(Panel + "/0_TotalPart/1_BackBtn");
            OpenActivity(18);
            Click(League + "/ExtroInfo/Buttons/ViewGroup", 1f);
            Click(Groups + "/2_BetButton4/1", 1f);
            Assert.Equal("Swan103", Label(bet + "/2_Left/1_NameLabel"));
            Assert.Equal("Gull103", Label(bet + "/3_Right/1_NameLabel"));
            int left = int.Parse(Label(bet + "/8_TodayLeftScoreLabel"));

            Click(bet + "/2_Left");
            Click(bet + "/5_BetBtn");
            Click(bet + "/9_Bet/2_Bet", 1f);
            Assert.Equal(Text(522710) + stakes[1], Label(bet + "/2_Left/4_MyScoreLabel"));
            Assert.Equal(Text(522709) + 1, Label(bet + "/2_Left/3_CountLabel"));
            Assert.Equal((left - stakes[1]).ToString(), Label(bet + "/8_TodayLeftScoreLabel"));

            Click(bet + "/5_BetBtn");
            Click(bet + "/9_Bet/3_Bet", 1f);
            Assert.True(GameFixture.Shows(Text(6616)));
            Assert.Equal(Text(522710) + stakes[1], Label(bet + "/2_Left/4_MyScoreLabel"));
            Click(bet + "/1_CloseBtn");
            Click(Groups + "/0_CloseBtn");

            var guilds = m_game.Server.Game.Area<Gang>().Guilds;
            var kept = guilds.ToList();
            lock (m_game.Server.Game)
                guilds.Clear();
            try
            {
                Click(League + "/ExtroInfo/Buttons/ViewGroup", 1f);
                Assert.Null(At(Groups + "/2_BetButton4/1"));
            }
            finally
            {
                lock (m_game.Server.Game)
                    guilds.AddRange(kept);
            }
            Click(Groups + "/0_CloseBtn");
            Click(Hall + "/BG/CloseBtn");
        }
    }
    // The manor contest lists ManorContend's manors; the hero, master of a gang without
    // funds, bids and sees the game's tip; after a donation its bid takes the funds and its gang is
    // the manor's first side.
    [Fact]
    public void TheHeroBidsItsGangsFundsOnAManor()
    {
        const string manors = Hall + "/GangManorPkPanel(Clone)/GangManorPanel(Clone)";
        const string signUp = manors + "/GangManorSignUpPanel(Clone)";
        CreateGang("Egret107");
        // a day of bids (on the contest's day its bids are closed)
        CommonActivityReference row = Config.GetCommonActivityReference(43);
        string cycle = row.singleActCycle, start = row.singleActTime, end = row.singleEndTime;
        try
        {
            ManorDay(Enum_ManorState.Enum_SignUp, "00:00:00", "00:00:00");
            Click(Panel + "/0_TotalPart/1_BackBtn");
            OpenActivity(43);
            Click(Hall + "/GangManorPkPanel(Clone)/ExtroInfo/Buttons/ViewGroup", 1f);
            Assert.Equal(Config.GetManorContend(1).name, Label(manors + "/3_Manor/1/1_Name/Label"));
            Assert.Equal(Config.GetManorContend(2).name, Label(manors + "/3_Manor/2/1_Name/Label"));

            Click(manors + "/3_Manor/1/0_Bg", 1f);
            Click(signUp + "/3_GangInfo/SignUpBtn");
            Confirm();
            Assert.True(GameFixture.Shows(Text(500087)));
            Assert.NotEqual("Egret107", Label(signUp + "/3_GangInfo/Left/2_GangName/Label"));

            int funds = Config.GetConstant("gang_donate_1").constant7[1];
            lock (m_game.Server.Game)
                m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.GangDonateDay = DateTime.MinValue;   // a new day for the donations
            m_game.Gm("money " + Config.GetConstant("gang_donate_1").constant7[3]);
            GangModel.instance.ReqGiveMoney(1);
            m_game.Player.Run(0.5f);
            Click(signUp + "/3_GangInfo/SignUpBtn");
            Confirm();
            Assert.True(m_game.RunUntil(() => Label(signUp + "/3_GangInfo/Left/2_GangName/Label") == "Egret107", 3f));
            int left = m_game.Server.Game.Area<Gang>().Find(PersonControl.Instance.gangId).Wealth;
            Assert.Equal(Text(522749) + (funds - left), Label(signUp + "/3_GangInfo/Left/7_GangMoney/Label"));
            Assert.StartsWith("Egret107", Label(manors + "/3_Manor/1/4_GangName/Label"));
            Click(signUp + "/2_CloseBtn");
            Click(manors + "/0_TotalPart/1_BackBtn");
            Click(Hall + "/BG/CloseBtn");
        }
        finally { PutBackManorDay(cycle, start, end); }
    }

    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";

    // Walks (the joystick south, then a touch on the ground) to a few metres south of the world
    // object, in the camera's view, then touches it: the hero walks there and, at an NPC, talks.
    void Approach(string path)
    {
        Vector3 at = GameObject.Find(path).transform.position;
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0:0.##} {1:0.##}", at.x, at.z - 3f));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        m_game.Command("touch " + path);
    }

    // The NPC touched shows its function buttons, the first with this text.
    void Talk(string npc, int function)
    {
        Approach(npc);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90000 /FunctionBtn/Label: " + Text(function)), 10f));
        m_game.Player.Run(0.5f); // the button's Start joins its click
    }

    // The league's treasures: in the league's fight (opened now as TheLeaguesFinalMakesTheChampion opens
    // it) a treasure touched without the envoy's buffs shows the game's tip; with them it is collected,
    // and handed in to the envoy it raises the gang's score and the hero's target of treasures; giving
    // up ends the buffs. At the league's close the hero's gang wins by its score.
    [Fact]
    public void TheHeroHandsInATreasureInTheLeaguesFight()
    {
        const string envoy = "/_6_NPC/NPC_Friend/联赛使者", treasure = "/_6_NPC/NPC_Friend/宝物";
        const string result = "/UI Root/Camera/StretchObj/GangPKFinishPanel(Clone)/";
        using (OtherPlayer lead = GangLead("Lead28t", "Kite28t"))
        using (OtherPlayer loading = new OtherPlayer(m_game.Server, "Late28t", false))     // its scene still loading
        {
            CreateGang("Hawk28t");
            Lead("Kite28t");
            GameWorldServer server = m_game.Server.Game;
            Role hero = server.SessionOf(PersonControl.Instance.playerId).Role;
            Constant item = Config.GetConstant("gang_collection_item_id");
            Click(Panel + "/0_TotalPart/1_BackBtn");
            int city = SceneManager.Instance.CurrentSceneID;
            AfterTheLeaguesTime();
            CommonActivityReference row = Config.GetCommonActivityReference(18);
            string start = row.singleActTime;
            try
            {
                row.singleActTime = (TimeSpan.Parse(row.singleEndTime) - TimeSpan.FromSeconds(60)).ToString();
                lock (server)
                    server.Area<GangFight>().OpenLeague();
                Assert.True(m_game.RunUntil(() => Label("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Center/ContentLabel") == Text(522790), 5f));
                Assert.Null(loading.Receive<GCGangFightStatusNotify>(0.5));     // no hero yet for the detail it would ask
                Confirm();
                Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangPKScene() && GameObject.Find(treasure) != null, 20f));
                m_game.RunUntil(() => AIControlMain.IsWorking, 3f);     // the copy's auto-fight, which takes the hero's target
                if (AIControlMain.IsWorking)
                    Click(Main + "/SkillModule/AutoBtn");
                Approach(treasure);
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(500106))));
                Assert.Equal(0, Bag.Count(hero, item.constant7[0]));

                Talk(envoy, 9726);
                Click(Title + "/Grid/90000 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7053)) && GangManager.Instance.IsHasCollectionItemBuff()));
                Approach(treasure);
                Assert.True(m_game.RunUntil(() => GameObject.Find(treasure) == null && Bag.Count(hero, item.constant7[0]) == 1, 10f));

                Talk(envoy, 9727);
                Click(Title + "/Grid/90000 /FunctionBtn");
                const string score = "/UI Root/Camera/StretchObj/GangFightScorePanel(Clone)/FuncModule/GangPK/";
                Assert.True(m_game.RunUntil(() => Label(score + "1_leftGangScore") == item.constant2.ToString() && GameFixture.Shows(Text(7061, item.constant2))));
                Assert.Equal(0, Bag.Count(hero, item.constant7[0]));
                Click(Title + "/Grid/90002 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7057)) && !GangManager.Instance.IsHasCollectionItemBuff()));

                const string targets = "/UI Root/Camera/StretchObj/GangFightTargetPanel(Clone)/";
                Click(Main + "/FuncModule/StayDisplay/GangPk/GangTarget", 1f);
                Assert.Equal(Text(522714, "#Green#1", 1), Label(targets + "1_DataPart/Grid/1003/3_TargetNumLabel"));
                Click(targets + "0_TotalPart/1_BackBtn");
                Assert.True(m_game.RunUntil(() => Label(result + "AwardPart/LeftGangLabel") != null, 60f));
            }
            finally
            {
                row.singleActTime = start;
            }
            Assert.Equal("Hawk28t", Label(result + "AwardPart/LeftGangLabel"));
            // the hero's treasure and score, and in the collections' rank its one
            Assert.Equal("1", Label(result + "AwardPart/NumPart/3_Label"));
            Assert.Equal(item.constant2.ToString(), Label(result + "AwardPart/NumPart/4_Label"));
            Click(result + "BtnRank", 1f);
            Click(result + "RankPart/3_CollectRank", 1f);
            Assert.Equal("1", Label(result + "RankPart/3_MyInfo/2_Score"));
            Click(result + "0_CloseBtn");
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown, 20f));
        }
    }

    // In the gang-scene activity's time (its row's, made now for the test) the home's
    // match NPC lists the other gangs, the one nearest the hero's gang in power first and marked;
    // out of it, the game's tip that it is not open.
    [Fact]
    public void TheHomesMatchNpcListsTheGangsToFight()
    {
        const string scout = "/_6_NPC/NPC_Friend/帮会斥候", rank = "/UI Root/Camera/StretchObj/GangActivityRankPanel(Clone)/";
        using (OtherPlayer lead = GangLead("Lead28m", "Owl28m"))
        {
            CreateGang("Stork28m");
            GameWorldServer server = m_game.Server.Game;
            Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
            Click(Mine + "/GangHomePanel(Clone)/7_GangSceneBtn");
            Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangHomeScene() && GameObject.Find(scout) != null, 20f));
            CommonActivityReference time = Config.GetCommonActivityReference(48);
            string start = time.singleActTime, end = time.singleEndTime;
            time.singleActTime = "00:00:00";
            time.singleEndTime = "00:00:00";
            if (AIControlMain.IsWorking)
                Click(Main + "/SkillModule/AutoBtn");     // the home's auto-fight, which takes the hero's target
            try
            {
                Talk(scout, 302253);
                Click(Title + "/Grid/90000 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300010))));     // out of its time
                time.singleEndTime = "23:59:59";
                Talk(scout, 302253);
                Click(Title + "/Grid/90000 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => At(rank + "DownGroup/Scroll View/Table/EnemyStationItem(Clone)") != null));
            }
            finally { time.singleActTime = start; time.singleEndTime = end; }
            Gang.Guild mine = server.SessionOf(PersonControl.Instance.playerId).Role.Guild;
            int power(Gang.Guild g) => Gang.Members(g).Sum(r => server.BaseInfo(r).CombatPower);
            Gang.Guild near = server.Area<Gang>().Guilds.Where(g => g != mine).OrderBy(g => Math.Abs(power(g) - power(mine))).First();
            EnemyStationItem[] rows = At(rank + "DownGroup/Scroll View/Table").GetComponentsInChildren<EnemyStationItem>();
            Assert.Equal(near.Name, rows[0].transform.Find("name").GetComponent<UILabel>().text);
            Assert.True(rows[0].transform.Find("recommend").gameObject.activeSelf);
            Assert.DoesNotContain(rows, r => r.transform.Find("name").GetComponent<UILabel>().text == "Stork28m");
            Click(rank + "CloseBtn");
            Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
            Confirm();
            Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown, 20f));
        }
    }

    // The gang-scene activity: the scout's Enter on the rival gang, out of the activity's time
    // (its row's, made now for the test), shows the game's tip; in it, takes the hero into the
    // rival's home, whose guide leads back to the hero's own.
    [Fact]
    public void TheHeroGoesIntoARivalsHomeAndBack()
    {
        const string scout = "/_6_NPC/NPC_Friend/帮会斥候", guide = "/_6_NPC/NPC_Friend/帮会向导";
        const string enter = "/UI Root/Camera/StretchObj/GangActivityRankPanel(Clone)/DownGroup/Scroll View/Table/EnemyStationItem(Clone)/EnterButton";
        using (OtherPlayer lead = GangLead("Lead28r", "Crow28r"))
        {
            CreateGang("Heron28r");
            DropLeftGangs();
            long rival;
            lock (m_game.Server.Game)
                rival = m_game.Server.Game.Area<Gang>().Guilds.Find(g => g.Name == "Crow28r").Id;
            Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
            Click(Mine + "/GangHomePanel(Clone)/7_GangSceneBtn");
            Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangHomeScene() && GameObject.Find(scout) != null, 20f));
            CommonActivityReference time = Config.GetCommonActivityReference(48);
            string cycle = time.singleActCycle, start = time.singleActTime, end = time.singleEndTime;
            time.singleActCycle = "-1";
            time.singleActTime = "00:00:00";
            time.singleEndTime = "23:59:59";
            if (AIControlMain.IsWorking)
                Click(Main + "/SkillModule/AutoBtn");     // the home's auto-fight, which takes the hero's target
            try
            {
                Talk(scout, 302253);
                Click(Title + "/Grid/90000 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => At(enter) != null));
                time.singleEndTime = "00:00:00";
                Click(enter);
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300010))));
                Assert.Equal(PersonControl.Instance.gangId, SceneManager.Instance.ExtParam);
                time.singleEndTime = "23:59:59";
                Click(enter);
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.ExtParam == rival && UIControl.GetPanel("MainPanel") != null && GameObject.Find(guide) != null, 20f));
                if (At(enter) != null)
                    Click("/UI Root/Camera/StretchObj/GangActivityRankPanel(Clone)/CloseBtn");
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(8515))));
                Talk(guide, 302254);
                Click(Title + "/Grid/90000 /FunctionBtn");
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.ExtParam == PersonControl.Instance.gangId && UIControl.GetPanel("MainPanel") != null
                    && GameObject.Find(scout) != null, 20f));
            }
            finally { time.singleActCycle = cycle; time.singleActTime = start; time.singleEndTime = end; }
            Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
            Confirm();
            Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown, 20f));
        }
    }

    // The OK button of the confirm box the game shows (TipsPanel).
    void Confirm()
    {
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel("TipsPanel") != null && UIControl.GetPanel("TipsPanel").IsShown, 3f));
        m_game.Player.Run(0.1f);
        Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton");
    }
}
