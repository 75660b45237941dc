using System;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The gang's fights and events (issue 28), played in the shared game (GameFixture): the hero leads
// a gang of its own and opens its events from MyGangDetailPanel.
[Collection("Game")]
public class GangFightTests : IDisposable
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Panel = "/UI Root/Camera/StretchObj/GangPanel(Clone)";
    const string List = Panel + "/GangListPanel(Clone)";
    const string Mine = Panel + "/MyGangDetailPanel(Clone)";
    const string Grid = Panel + "/GangActivityPanel(Clone)/1_Scroll View/Grid";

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

    // The activities tab of MyGangDetailPanel, turned on again (the stand-in's toggles have no group).
    void ActivityTab()
    {
        string path = Mine + "/3_Options/3_ActivityMgrButton";
        if (At(path).GetComponent<UIToggle>().value)
            Click(path);
        Click(path, 1f);
    }

    // Job 109: the hub lists CommonActivityReference 27's activities with the times left that the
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

    // Job 108: two members send red packets (their ingots a test's own call gives); the hero takes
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

    // Job 106: the activity hall's daily guard shows the day's groups, the hero's gang against the
    // gang made before it; entering before the fight has begun shows the game's tip.
    [Fact]
    public void TheDailyGuardShowsTheGangsGroups()
    {
        const string hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
        const string guard = hall + "/GangDailyFightPanel(Clone)";
        const string groups = guard + "/GangDailyFightGroupPanel(Clone)/5_Data/";
        using (OtherPlayer lead = new OtherPlayer(m_game.Server, "Lead106"))
        {
            Say(lead, "@@levelup 30");
            Say(lead, "@@money " + GangManager.GetCreateGangMoneyLimit());
            lead.Send(new CGCreateGang { GangNM = "Owl106", ConsumeType = 3 });
            Assert.Equal(0, lead.Receive<GCCreateGang>().OptFlg);
            CreateGang("Raven106");
            Click(Panel + "/0_TotalPart/1_BackBtn");
            if (At(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            Click(Main + "/FuncModule/ButtonsPanel/SortButtons/a_ActivityBtn", 1f);
            Click(hall + "/CopySelect/ScrollView/ScrollGrid/45", 0.5f);
            Click(hall + "/CopySelect/ScrollView_Right/ScrollGrid/38/5_go", 1f);
            Click(guard + "/ExtroInfo/Buttons/ViewGroup", 1f);
            var guilds = m_game.Server.Game.Area<Gang>().Guilds;
            int mine = guilds.FindIndex(g => g.Name == "Raven106");
            string against = mine % 2 == 1 ? guilds[mine - 1].Name : mine + 1 < guilds.Count ? guilds[mine + 1].Name : Config.GetDictionary(500024)._CN;
            string screen = m_game.Screen();
            Assert.Contains("Raven106", screen);
            Assert.Contains(against, screen);

            Click(guard + "/ExtroInfo/Buttons/EnterScene");
            Assert.True(GameFixture.Shows(Config.GetDictionary(6609)._CN));
            Click(hall + "/BG/CloseBtn");
        }
    }
}
