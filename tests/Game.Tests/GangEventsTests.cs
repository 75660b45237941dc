using System;
using System.Linq;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The gang's fights and events, continued: the league opened now, the champions it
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

    // In the gang-scene activity's time (its row's, made now for the test) the client's ask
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

    // The gang-scene activity's honour: in a rival's home in the activity's time (its row's, made now for the test)
    // the guide gives the kill-ward task (asked again, the game's tip); its ward killed and the task
    // handed in there, the hero's gang has the task's honour in the rank; the activity's end (the
    // row's end a few seconds off) tells of its last seconds (521600) and brings the hero back.
    [Fact]
    public void TheWardKilledInARivalsHomeGivesTheGangHonour()
    {
        const string guide = "/_6_NPC/NPC_Friend/帮会向导", task = Title + "/Grid/90001 /FunctionBtn";
        const string detail = "/UI Root/Camera/StrechObj2/MissionDetailPanel(Clone)/MissionInfo/MissionButton";
        const string rank = "/UI Root/Camera/StretchObj/GangActivityRankPanel(Clone)/";
        using (OtherPlayer lead = GangLead("Lead28h", "Lark28h"))
        {
            CreateGang("Swan28h");
            DropLeftGangs();
            Role hero = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
            long rival;
            lock (m_game.Server.Game)
                rival = m_game.Server.Game.Area<Gang>().Guilds.Find(g => g.Name == "Lark28h").Id;
            CommonActivityReference time = Config.GetCommonActivityReference(48);
            string cycle = time.singleActCycle, start = time.singleActTime, end = time.singleEndTime;
            time.singleActCycle = "-1";
            time.singleActTime = "00:00:00";
            time.singleEndTime = "23:59:59";
            try
            {
                GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.gangSenceActivity, rival);
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.ExtParam == rival && UIControl.GetPanel("MainPanel") != null && GameObject.Find(guide) != null, 20f));
                if (AIControlMain.IsWorking)
                    Click(Main + "/SkillModule/AutoBtn");
                Talk(guide, 302254);
                Click(task);
                Assert.True(m_game.RunUntil(() => Label(detail + "/Label") == Text(9709)));
                Click(detail, 0.1f);
                Assert.True(m_game.RunUntil(() => QuestManager.Instance.MissionObjDic.ContainsKey(1901)));
                GangModel.instance.ReqCGActivityTask(Enum_GangMenuType.gangKillWard);     // asked again, as the guide's button asks
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7715))));
                // The ward struck until it dies; the task is handed in at the guide.
                m_game.Command("touch /_6_NPC/NPC_Enemy/帮会守卫");
                for (int i = 0; i < 20 && !hero.Missions.Exists(x => x.Id == 1901 && x.State == (int)Enum_taskState.MS_COMPLETE); i++)
                    Click(Main + "/SkillModule/SkillBtns/SkillBtn1", 1f);
                Approach(guide);
                Assert.True(m_game.RunUntil(() => Label(detail + "/Label") == Text(9710), 10f));
                Click(detail);
                Assert.True(m_game.RunUntil(() => hero.DoneMissions.Contains(1901), 30f));
                GangModel.instance.ReqCGGangActivityType();
                Assert.True(m_game.RunUntil(() => !string.IsNullOrEmpty(Label(Main + "/GangSenceActivityModule/bg/RemainTimes"))));
                Click(Main + "/GangSenceActivityModule/bg/LookButton");
                Assert.True(m_game.RunUntil(() => Label(rank + "SelfGlory") == ((int)Config.GetConstant("gang_activity_mission").constant3).ToString()));
                Click(rank + "CloseBtn");
                time.singleEndTime = DateTime.Now.AddSeconds(8).ToString("HH:mm:ss");
                GangModel.instance.ReqCGGangActivityType();
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(521600, GangManager.Instance.GangSenceActivityRemainTimes)), 10f));
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.ExtParam == PersonControl.Instance.gangId && UIControl.GetPanel("MainPanel") != null, 20f));
            }
            finally { time.singleActCycle = cycle; time.singleActTime = start; time.singleEndTime = end; }
            Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
            Confirm();
            Assert.True(m_game.RunUntil(() => !CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null, 20f));
        }
    }

    // The manor contest's day made today (its row's times, so that the stand-in's clock puts it
    // in this state); the client told of it.
    void ManorDay(Enum_ManorState state, string start, string end)
    {
        CommonActivityReference row = Config.GetCommonActivityReference(43);
        row.singleActCycle = "-1";
        row.singleActTime = start;
        row.singleEndTime = end;
        GangModel.instance.ReqCGAskContend();
        Assert.True(m_game.RunUntil(() => GangManager.Instance.CurManorState == state));
    }

    // The contest's row put back; on a day of bids a master whose gang has not bid is asked to (6694): no.
    void PutBackManorDay(string cycle, string start, string end)
    {
        CommonActivityReference row = Config.GetCommonActivityReference(43);
        row.singleActCycle = cycle;
        row.singleActTime = start;
        row.singleEndTime = end;
        if (m_game.RunUntil(() => GameFixture.Shows(Text(6694)), 3f))
            Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
    }

    // On the contest's day the hero supports the side of its choice (bids by the hero's
    // gang and another), out of its bound ingots (a test's own call gives them): without a side
    // chosen the game's tip; as the fight comes its gang, alone on the other manor, owns it, and the
    // hero takes the manor's prize (ManorContend daily) once: again the game's tip. Its shop lists its goods.
    [Fact]
    public void TheHeroSupportsASideAndTakesItsManorsPrize()
    {
        const string manors = Hall + "/GangManorPkPanel(Clone)/GangManorPanel(Clone)";
        const string support = manors + "/GangManorSpritePanel(Clone)/";
        CommonActivityReference row = Config.GetCommonActivityReference(43);
        string cycle = row.singleActCycle, start = row.singleActTime, end = row.singleEndTime;
        using (OtherPlayer lead = GangLead("Lead107s", "Ibis107"))
        {
            CreateGang("Stork107");
            DropLeftGangs();
            GameWorldServer server = m_game.Server.Game;
            Role hero = server.SessionOf(PersonControl.Instance.playerId).Role;
            try
            {
                ManorDay(Enum_ManorState.Enum_SignUp, "00:00:00", "00:00:00");
                lock (server)
                    server.Area<Gang>().Guilds.ForEach(g => g.Wealth = 1000);
                GangModel.instance.ReqCGBidContend(1, 500);
                GangModel.instance.ReqCGBidContend(2, 500);
                m_game.Player.Run(0.5f);
                lead.Send(new CGBidContend { Manorid = 1, Bidnum = 600 });
                Assert.Equal(0, lead.Receive<GCBidContendRet>().RetCode);

                ManorDay(Enum_ManorState.Enum_Sprite, "23:59:59", "23:59:59");
                Click(Panel + "/0_TotalPart/1_BackBtn");
                OpenActivity(43);
                Click(Hall + "/GangManorPkPanel(Clone)/ExtroInfo/Buttons/ViewGroup", 1f);
                Click(manors + "/3_Manor/1/0_Bg", 1f);
                Assert.Equal("Ibis107", Label(support + "3_GangInfo/Left/2_GangName/Label"));
                Assert.Equal("Stork107", Label(support + "3_GangInfo/Right/2_GangName/Label"));
                Assert.Equal(Text(522754, 3, 3), Label(support + "Times/Label"));
                Click(support + "3_GangInfo/1");
                Assert.True(GameFixture.Shows(Text(6664)));
                int amount = (int)Config.GetConstant("manor_contend_sup").constant3;
                lock (server)
                    server.Area<Bag>().GiveMoney(server.SessionOf(hero.PlayerId), ItemDef.VirtualType.BINDINGOT, amount - hero.BindBankMoney);
                Assert.True(m_game.RunUntil(() => PersonControl.Instance.bindBankMoney == amount));
                Click(support + "3_GangInfo/Right");
                Click(support + "3_GangInfo/1");
                Confirm();
                Assert.True(m_game.RunUntil(() => Label(support + "3_GangInfo/Right/7_GangMoney/Label") == Text(522752) + 1));
                Assert.Equal(Text(522754, 2, 3), Label(support + "Times/Label"));
                Assert.Equal(0, PersonControl.Instance.bindBankMoney);
                Click(support + "2_CloseBtn");

                ManorDay(Enum_ManorState.Enum_Fight, "00:00:00", "23:59:59");
                Assert.True(m_game.RunUntil(() => Label(manors + "/3_Manor/2/4_GangName/Label") == "Stork107" && At(manors + "/2_AwardBtn") != null));
                int prizes = Bag.Count(hero, Config.GetManorContend(2).daily);
                Click(manors + "/2_AwardBtn");
                Assert.True(m_game.RunUntil(() => GangManager.Instance.bGetAward && Bag.Count(hero, Config.GetManorContend(2).daily) == prizes + 1));
                Click(manors + "/2_AwardBtn");
                Assert.True(GameFixture.Shows(Text(300638)));

                // the manor's shop (its ManorContend shopType): its goods with their prices, no error line
                System.IO.TextWriter console = Console.Error;
                System.IO.StringWriter errors = new System.IO.StringWriter();
                Console.SetError(errors);
                try { Click(manors + "/3_Manor/2/3_ShopBtn", 1f); }
                finally { Console.SetError(console); }
                Assert.Equal(string.Empty, errors.ToString());
                string cells = manors + "/GangShopPanel(Clone)/6_ShopCellPanel/0_ShopCellList/";
                Shop[] goods = Shop.m_dicValues.Values.Where(s => s.shopType == Config.GetManorContend(2).shopType).OrderBy(s => s.orderIndex).ToArray();
                Assert.Equal(2, goods.Length);
                for (int i = 0; i < goods.Length; i++)
                {
                    Assert.Equal(Config.GetItem(goods[i].saleItem[0]).name, Label(cells + i + "/2_NameLabel"));
                    Assert.Equal(goods[i].salePrice.ToString(), Label(cells + i + "/PriceLabel/3_MoneyLabel"));
                }
                Click(manors + "/GangShopPanel(Clone)/2_BtnClose");
                Click(manors + "/0_TotalPart/1_BackBtn");
                Click(Hall + "/BG/CloseBtn");
            }
            finally { PutBackManorDay(cycle, start, end); }
            m_game.RunUntil(() => GangManager.Instance.CurManorState != Enum_ManorState.Enum_Fight, 3f);
        }
    }

    // The manor contest's fight: the hero's gang and another bid on a manor; as the fight comes the hero is
    // asked to go and enters its scene from the contest's panel. There its own side's flag shows the
    // game's tip; it takes one of the other side's and hands it in at its side's circle: its side's
    // flags and score rise. As the fight ends the hero is brought back, its gang the manor's owner.
    [Fact]
    public void TheHeroHandsInAFlagInTheManorFight()
    {
        const string score = "/UI Root/Camera/StretchObj/GangFightScorePanel(Clone)/FuncModule/";
        CommonActivityReference row = Config.GetCommonActivityReference(43);
        string cycle = row.singleActCycle, start = row.singleActTime, end = row.singleEndTime;
        using (OtherPlayer lead = GangLead("Lead107f", "Egret107"))
        {
            CreateGang("Heron107");
            DropLeftGangs();
            Click(Panel + "/0_TotalPart/1_BackBtn");
            GameWorldServer server = m_game.Server.Game;
            int city = SceneManager.Instance.CurrentSceneID;
            try
            {
                ManorDay(Enum_ManorState.Enum_SignUp, "00:00:00", "00:00:00");
                lock (server)
                    server.Area<Gang>().Guilds.ForEach(g => g.Wealth = 1000);
                lead.Send(new CGBidContend { Manorid = 1, Bidnum = 500 });
                Assert.Equal(0, lead.Receive<GCBidContendRet>().RetCode);
                GangModel.instance.ReqCGBidContend(1, 600);
                Assert.True(m_game.RunUntil(() => GangManager.Instance.IsInGangManorFightList()));

                ManorDay(Enum_ManorState.Enum_Fight, "00:00:00", "23:59:59");
                Confirm();
                Click(Hall + "/GangManorPkPanel(Clone)/ExtroInfo/Buttons/EnterScene");
                Confirm();
                Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangManorScene() && UIControl.GetPanel("MainPanel") != null, 20f));
                Assert.True(m_game.RunUntil(() => Label(score + "5_leftGangName") == "Heron107" && Label(score + "6_rightGangName") == "Egret107"));
                Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Friend/红旗") != null));
                // Its own side's flag (the hero's gang bid more: the left, its flags the blue), then the other side's.
                TouchFlag("蓝旗", 24, 24);
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(6669))));
                Assert.False(PersonControl.Instance.bHasManorFlag);
                Assert.True(m_game.RunUntil(() => !GameFixture.Shows(Text(6669))));
                TouchFlag("红旗#2", 40, 40);
                Assert.True(m_game.RunUntil(() => PersonControl.Instance.bHasManorFlag, 10f));
                m_game.Command("touch 32 52");
                // Standing still: a step taken breaks the hand-in's progress bar.
                Assert.True(m_game.RunUntil(() => GangManager.Instance.manorFlagCellObj != null && !PersonControl.Instance.dummyPlayer.Run
                    && Vector3.Distance(PersonControl.Instance.transform.position, new Vector3(32, 0, 52)) < 1.5f, 20f));
                Click("/UI Root/Camera/StretchObj/GangFlagCell(Clone)");
                Assert.True(m_game.RunUntil(() => Label(score + "GangManor/3_leftFlagNum") == "1" && !PersonControl.Instance.bHasManorFlag, 5f));
                Assert.Equal("10", Label(score + "GangManor/1_leftScoreNum"));
                row.singleEndTime = "00:00:00";
                Confirm();
                Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && UIControl.GetPanel("MainPanel") != null, 20f));
                Assert.True(m_game.RunUntil(() => GangManager.Instance.IsOwnerManor(1)));
            }
            finally
            {
                PutBackManorDay(cycle, start, end);
                if (CopySceneManager.Instance.IsGangManorScene())
                    ToGSCopyFunctions.LeaveCopy();
                m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == city && UIControl.GetPanel("MainPanel") != null, 20f);
            }
        }
    }

    // The hero walks to 6 m south of the flag at X Z, 4 m towards the field's middle, then steps
    // on, and while walking (as Approach) touches the flag (a touch on the ground ahead of the
    // hero, or on the flag behind another, would reach what the screen shows there first).
    void TouchFlag(string name, int x, int z)
    {
        int side = x < 32 ? 1 : -1;
        m_game.Command("touch " + (x + 4 * side) + " " + (z - 6));
        Assert.True(m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, new Vector3(x + 4 * side, 0, z - 6)) < 0.5f));
        m_game.Command("touch " + (x + 2 * side) + " " + (z - 4));
        m_game.Command("touch /_6_NPC/NPC_Friend/" + name);
    }

    // The hero quits a gang it joined; applying again within the cooldown offers to clear
    // it (Constant gang_out_cd: its hours, ingots an hour): without the ingots the game's tip, with
    // them (a test's own call) it is cleared and the application goes through.
    [Fact]
    public void ClearingTheQuitCooldownLetsTheHeroApply()
    {
        using (OtherPlayer lead = GangLead("Lead109", "Finch109"))
        {
            GameWorldServer server = m_game.Server.Game;
            Role hero = server.SessionOf(PersonControl.Instance.playerId).Role;
            long finch = server.SessionOf(lead.PlayerId).Role.Guild.Id;
            hero.GangQuitAt = DateTime.MinValue;     // not another test's quit
            m_game.Gm("levelup 30");
            GangModel.instance.ReqJoinGang(finch);
            Confirm();
            lead.Send(new CGAgreeApplyGang { TargetId = hero.Guid, AgreeFlg = 1 });
            Assert.Equal(0, lead.Receive<GCAgreeApplyGang>().OptFlg);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == finch));
            GangModel.instance.ReqCGOutGang();
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == 0 && PersonControl.Instance.OutGangTimes == hero.OutGangTimes));

            int cost = GangManager.Instance.GangOutCost(hero.OutGangTimes - 1);
            string offer = Text(6676, GangManager.Instance.GangOutCD(hero.OutGangTimes - 1), cost);
            foreach (var (tip, ingots) in new[] { (Text(500338), cost - 1), (Text(500109), cost) })
            {
                hero.BankMoney = ingots;
                GangModel.instance.ReqJoinGang(finch);
                Confirm();
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(offer)));
                Confirm();
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(tip)));
                Assert.Equal(tip == Text(500109), !GangEvents.InQuitCd(hero));
            }
            Assert.Equal(0, hero.BankMoney);
            GangModel.instance.ReqJoinGang(finch);
            Confirm();
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(4011))));
            lead.Send(new CGAgreeApplyGang { TargetId = hero.Guid, AgreeFlg = 0 });
            Assert.Equal(0, lead.Receive<GCAgreeApplyGang>().OptFlg);
        }
    }

    // The league opened now (a test's own call; its row's time made short); the hero, whose gang the first quarter-final drew, is asked to enter its fight and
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
            if (winner == mine)     // its master, no member left to place: an empty place shows the game's tip
            {
                Click(win + "4_InfoPart/2_Data/0_Empty");
                Assert.True(GameFixture.Shows(Text(7092)));
            }
            Click(win + "0_TotalPart/1_BackBtn");
        }
    }
}
