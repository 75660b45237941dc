using System;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

// The gang's fights and events (issue 28), continued: the league opened now, the champions it
// makes and their award; the gang-scene activity and its honour rank.
public partial class GangFightTests
{
    // The gangs other tests left, none of their members in the game: the league draws no other match.
    void DropLeftGangs()
    {
        GameWorldServer server = m_game.Server.Game;
        lock (server)
            server.Area<Gang>().Guilds.RemoveAll(g => Gang.Members(g).All(r => server.SessionOf(r.PlayerId) == null));
    }

    // Job 109: in the gang-scene activity's time (its row's, made now for the test) the client's ask
    // (sent at its hours) is answered: MainPanel counts its time down; in the gang home its badge's
    // button opens the honour rank, the hero's gang in it with its members' power and no honour yet.
    [Fact]
    public void TheGangSceneActivityShowsItsTimeAndTheHonourRank()
    {
        CreateGang("Wren28b");
        DropLeftGangs();
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(Mine + "/GangHomePanel(Clone)/7_GangSceneBtn");
        Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null, 20f));
        CommonActivityReference time = Config.GetCommonActivityReference(48);
        string start = time.singleActTime, end = time.singleEndTime;
        time.singleActTime = "00:00:00";
        time.singleEndTime = "23:59:59";
        const string badge = Main + "/GangSenceActivityModule/bg/";
        try
        {
            GangModel.instance.ReqCGGangActivityType();
            Assert.True(m_game.RunUntil(() => !string.IsNullOrEmpty(Label(badge + "RemainTimes"))));
        }
        finally { time.singleActTime = start; time.singleEndTime = end; }
        Click(badge + "LookButton", 1f);
        const string rank = "/UI Root/Camera/StretchObj/GangActivityRankPanel(Clone)/";
        Assert.Equal("1", Label(rank + "SelfRank"));
        Assert.Equal("0", Label(rank + "SelfGlory"));
        GloryRankItem row = At(rank + "DownGroup/Scroll View/Table").GetComponentInChildren<GloryRankItem>();
        Assert.Equal("Wren28b", row.transform.Find("name").GetComponent<UILabel>().text);
        Assert.Equal(m_game.Server.Game.BaseInfo(m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role).CombatPower.ToString(),
            row.transform.Find("fightNumber").GetComponent<UILabel>().text);
        Click(rank + "CloseBtn");
        Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
        Confirm();
        Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null, 20f));
    }

    // Jobs 102 and 105: the league opened now (a test's own call; its row's time made short); the hero, whose gang the first quarter-final drew, is asked to enter its fight and
    // goes into the league's scene, where the scores, its targets and the call to the gang show; as
    // the league closes the result panel names the winner (the scores equal: the stronger gang), and
    // its close brings the hero back; the league's one match was its final: the champions button
    // shows the winner's master first, and its award the wing and the ride that the config names.
    [Fact]
    public void TheLeaguesFinalMakesTheChampion()
    {
        using (OtherPlayer lead = GangLead("Lead28a", "Kite28a"))
        {
            CreateGang("Hawk28a");
            Lead("Kite28a");
            DropLeftGangs();
            GameWorldServer server = m_game.Server.Game;
            Click(Panel + "/0_TotalPart/1_BackBtn");
            int city = SceneManager.Instance.CurrentSceneID;
            AfterTheLeaguesTime();
            CommonActivityReference row = Config.GetCommonActivityReference(18);
            string start = row.singleActTime;
            const string result = "/UI Root/Camera/StretchObj/GangPKFinishPanel(Clone)/";
            try
            {
                row.singleActTime = (TimeSpan.Parse(row.singleEndTime) - TimeSpan.FromSeconds(40)).ToString();
                lock (server)
                    server.Area<GangFight>().OpenLeague();
                Assert.True(m_game.RunUntil(() => Label("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Center/ContentLabel") == Text(522790)));
                Confirm();
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == Config.GetCopyScene(140).senceId
                    && CopySceneManager.Instance.IsGangPKScene() && UIControl.GetPanel("MainPanel") != null, 20f));
                const string score = "/UI Root/Camera/StretchObj/GangFightScorePanel(Clone)/FuncModule/GangPK/";
                Assert.True(m_game.RunUntil(() => Label(score + "1_leftGangScore") == "0" && Label(score + "2_rightGangScore") == "0"));
                // The fight's targets (GangFightTarget), none done; the call to the gang takes its
                // 1000 bound ingots (a test's own call gives them).
                const string targets = "/UI Root/Camera/StretchObj/GangFightTargetPanel(Clone)/";
                Click(Main + "/FuncModule/StayDisplay/GangPk/GangTarget", 1f);
                Assert.Equal(Config.GetGangFightTarget(1).name, Label(targets + "1_DataPart/Grid/2001/1_NameLabel"));
                Assert.Equal(Config.GetGangFightTarget(2).name, Label(targets + "1_DataPart/Grid/2002/1_NameLabel"));
                Click(targets + "0_TotalPart/1_BackBtn");
                int bound = PersonControl.Instance.bindBankMoney;
                lock (server)
                    server.Area<Bag>().GiveMoney(server.SessionOf(PersonControl.Instance.playerId), ItemDef.VirtualType.BINDINGOT, 1000);
                Assert.True(m_game.RunUntil(() => PersonControl.Instance.bindBankMoney == bound + 1000));
                Click(Main + "/FuncModule/StayDisplay/GangPk/CallPartner");
                Confirm();
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6637)) && PersonControl.Instance.bindBankMoney == bound));
                Assert.True(m_game.RunUntil(() => Label(result + "AwardPart/LeftGangLabel") != null, 60f));
            }
            finally
            {
                row.singleActTime = start;
            }
            Gang.Guild mine = server.SessionOf(PersonControl.Instance.playerId).Role.Guild, other = server.SessionOf(lead.PlayerId).Role.Guild;
            int power(Gang.Guild g) => Gang.Members(g).Sum(r => server.BaseInfo(r).CombatPower);
            Gang.Guild winner = GangManager.Instance.GangFightWinGangId == mine.Id ? mine : other;
            Assert.True(power(winner) >= power(winner == mine ? other : mine));
            Assert.Equal(winner.Name, Label(result + "AwardPart/LeftGangLabel"));
            // its ranks: the kills' first, then the relives'
            Click(result + "BtnRank", 1f);
            Assert.Equal(Text(522720), Label(result + "RankPart/4_ShowListPart/TitleLabels/5_Rank"));
            Click(result + "RankPart/2_ReliveRank", 1f);
            Assert.Equal(Text(6639), Label(result + "RankPart/Tip"));
            Click(result + "0_CloseBtn");
            Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && UIControl.GetPanel("MainPanel") != null, 20f));

            const string win = "/UI Root/Camera/StretchObj/GangFightWinPanel(Clone)/";
            const string buttons = Main + "/FuncModule/ButtonsPanel/SortButtons/";
            if (GameObject.Find(buttons + "h_GangFightWinBtn") == null)
                Click(buttons + "DirectionBtn", 1f);
            Click(buttons + "h_GangFightWinBtn");
            Assert.True(m_game.RunUntil(() => Label(win + "4_InfoPart/1_Data/1_Title/1_Label") == winner.Master.Role.Name));
            // Its award (Constant gang_fight_win_reward): the wing and the ride of its items.
            Click(win + "1_ItemBtn");
            Assert.Equal(Config.GetWingShow(Config.GetItem(611101).wingId).wingName, Label(win + "3_AwardPart/4_Wing/2_Label"));
            Assert.Equal(Config.GetRideBase(Config.GetItem(611102).rideId).rideName, Label(win + "3_AwardPart/5_Ride/2_Label"));
            Click(win + "3_AwardPart/2_CloseBtn");
            Click(win + "0_TotalPart/1_BackBtn");
        }
    }
}
