using System;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The gang, played in the shared game (GameFixture): the hero opens GangPanel from
// MainFuncPanel, other players are plain clients (OtherPlayer) that lead or join gangs.
[Collection("Game")]
public class GangTests : IDisposable
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Panel = "/UI Root/Camera/StretchObj/GangPanel(Clone)";
    const string List = Panel + "/GangListPanel(Clone)";
    const string Rows = List + "/1_ShowListPart/1_ScrollView/1_Grid/";
    const string Mine = Panel + "/MyGangDetailPanel(Clone)";
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/";
    const string Beast = "/UI Root/Camera/StretchObj/GangBeastPanel(Clone)/";

    readonly GameFixture m_game;
    readonly int m_level;

    public GangTests(GameFixture game)
    {
        m_game = game;
        m_level = PersonControl.Instance.level;
    }

    // The hero leaves its gang (a master ends it), the panels close and the level is as it was.
    public void Dispose()
    {
        if (PersonControl.Instance.level != m_level)
            m_game.Gm("levelup " + m_level);
        if (At(Confirm + "1_CancelButton") != null)
            Click(Confirm + "1_CancelButton");
        if (At(Title + "/BtnClose") != null)
            Click(Title + "/BtnClose");
        if (UIControl.GetPanel(Panels.GangTreePanel) != null)
            Click("/UI Root/Camera/StretchObj/GangTreePanel(Clone)/1_CloseBtn");
        if (UIControl.GetPanel(Panels.GangBeastPanel) != null)
            Click(Beast + "0_TotalPart/1_BackBtn");
        if (UIControl.GetPanel(Panels.GangActiveBeastPanel) != null)
            Click("/UI Root/Camera/StretchObj/GangActiveBeastPanel(Clone)/1_CloseBtn");
        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            ToGSCopyFunctions.LeaveCopy();
            // Back in the city once its NPCs stand there again (the next test may walk to one).
            m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID != 43 && UIControl.GetPanel("MainPanel") != null
                && GameObject.Find("/_6_NPC/NPC_Friend/老者") != null, 20f);
            m_game.Player.Run(1f);
        }
        if (PersonControl.Instance.gangId > 0)
        {
            if (Gang.Job(Hero) == (int)Enum_GangJobType.GANG_JOB_MASTER)
                GangModel.instance.ReqDestoryGang();
            else
                GangModel.instance.ReqCGOutGang();
            m_game.RunUntil(() => PersonControl.Instance.gangId == 0, 3f);
        }
        if (UIControl.GetPanel(Panels.GangPanel) != null)
            Click(Panel + "/0_TotalPart/1_BackBtn");
        if (At(Func + "/PutAwayBtn") != null)
            Click(Func + "/PutAwayBtn");
    }

    Role Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role; }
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

    static void Say(OtherPlayer player, string line)
    {
        CGChatMessage chat = new CGChatMessage();
        chat.Msg = new Msg_ChatMessage { ToPlayerName = string.Empty, ChannelType = (int)Enum_ChatChannelType.WORLD, ChatContent = line };
        player.Send(chat);
    }

    // Another player at level 30 with the gold a gang costs, leading a new gang of this name.
    static OtherPlayer Leader(GameFixture game, string name, string gang)
    {
        OtherPlayer lead = new OtherPlayer(game.Server, name);
        Say(lead, "@@levelup 30");
        Say(lead, "@@money " + GangManager.GetCreateGangMoneyLimit());
        lead.Send(new CGCreateGang { GangNM = gang, ConsumeType = 3 });
        Assert.Equal(0, lead.Receive<GCCreateGang>().OptFlg);
        return lead;
    }

    // MainFuncPanel's gang button.
    void OpenGang()
    {
        if (At(Func + "/Grid3/GangBtn") == null)
            Click(Main + "/SkillModule/LotButtonShowBtn");
        Click(Func + "/Grid3/GangBtn", 1f);
    }

    // The gang list's row that shows this gang.
    static string Row(string gang)
    {
        for (int i = 1; i <= 5; i++)
            if (Label(Rows + i + "/1_Labels/3_GangName") == gang)
                return Rows + i;
        return null;
    }

    // The hero at level 30 creates a gang of this name from the list.
    void CreateGang(string name)
    {
        m_game.Gm("levelup 30");
        m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
        OpenGang();
        Click(List + "/3_CreateGang");
        m_game.Command("type " + List + "/GangCreatePanel(Clone)/1_GangInput " + name);
        Click(List + "/GangCreatePanel(Clone)/3_Bottoms/0_OKButton", 1f);
        Assert.True(m_game.RunUntil(() => Label(Mine + "/1_GangInfoPart/2_InfoPart/1_GangName/ValueLabel") == name
            && Member(Hero.Name) != null));
    }

    // Another player at level 20 that applied to the hero's gang.
    OtherPlayer Applicant(string name)
    {
        OtherPlayer player = new OtherPlayer(m_game.Server, name);
        Say(player, "@@levelup 20");
        player.Send(new CGApplyGang { GangId = PersonControl.Instance.gangId });
        Assert.Equal(0, player.Receive<GCApplyGang>().OptFlg);
        return player;
    }

    // The row of the member list, or of the applications, that shows this name.
    static string Member(string name, string list = "/4_GangMemberListPanel")
    {
        for (int i = 1; i <= 5; i++)
            if (Label(Mine + list + "/1_ScrollView/1_Grid/" + i + "/1_Labels/1_Name") == name)
                return Mine + list + "/1_ScrollView/1_Grid/" + i;
        return null;
    }

    // Turns a tab of MyGangDetailPanel on.
    void Tab(string name)
    {
        Click(Mine + "/3_Options/" + name, 1f);
    }

    // The list shows the gangs; the hero applies to one, its leader takes him, and the
    // panel turns to the hero's gang.
    [Fact]
    public void HeroAppliesFromTheListAndTheLeaderTakesHim()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead92", "Tigers"))
        using (Leader(m_game, "Lead92b", "Wolves"))
        {
            m_game.Gm("levelup 30");
            OpenGang();
            Assert.True(m_game.RunUntil(() => Row("Tigers") != null && Row("Wolves") != null));
            string row = Row("Tigers");
            Assert.Equal("1/" + Config.GetUnionBase(1).memberNum, Label(row + "/1_Labels/6_GangNumber"));
            Assert.Equal("Lead92", Label(row + "/1_Labels/5_GangLeaderName"));

            Click(row + "/2_ApplyButton");
            Click(Confirm + "0_OKButton");
            Assert.True(m_game.RunUntil(() => Label(row + "/2_ApplyButton/1_ButtonLabel") == Text(522734)));

            lead.Send(new CGGetApplyMembers());
            Msg_gangApplyMembers applicant = lead.Receive<GCGetApplyMembers>().GetApplyMemList(0);
            Assert.Equal(GameFixture.RoleName, applicant.MemberNM);
            lead.Send(new CGAgreeApplyGang { TargetId = applicant.MemberId, AgreeFlg = 1 });
            Assert.Equal(0, lead.Receive<GCAgreeApplyGang>().OptFlg);
            Assert.True(m_game.RunUntil(() => Label(Mine + "/1_GangInfoPart/2_InfoPart/1_GangName/ValueLabel") == "Tigers"
                && Label(Mine + "/1_GangInfoPart/2_InfoPart/4_GangMemNum/ValueLabel") == "2/" + Config.GetUnionBase(1).memberNum
                && Label(Mine + "/4_GangMemberListPanel/1_ScrollView/1_Grid/2/1_Labels/1_Name") == GameFixture.RoleName));
            Assert.Equal("Tigers", m_game.Server.Game.BaseInfo(Hero).GangName);
            // the leader in the scene shows its gang, and so does the hero's own board
            Assert.True(m_game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(lead.PlayerId)?.gangName == "Tigers" && PersonControl.Instance.gangName == "Tigers"));

            // The hero leaves: the list again.
            Click(Mine + "/6_BtnQuit");
            Click(Confirm + "0_OKButton", 1f);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == 0 && PersonControl.Instance.gangName == string.Empty && Row("Tigers") != null));
        }
    }

    // The master takes an applicant from the applications, gives a member a job, expels
    // another (not one with a job: the game's tip) and mails the gang.
    [Fact]
    public void MasterTakesApplicantsGivesJobsExpelsAndMails()
    {
        CreateGang("Hawks");
        using (OtherPlayer elder = Applicant("Mem93a"))
        using (OtherPlayer member = Applicant("Mem93b"))
        {
            Tab("2_ApplyMgrButton");
            foreach (OtherPlayer player in new[] { elder, member })
            {
                Assert.True(m_game.RunUntil(() => Member(player.Name, "/5_GangApplyListPanel") != null));
                Click(Member(player.Name, "/5_GangApplyListPanel") + "/2_AgreeButton");
                Assert.Equal(PersonControl.Instance.gangId, player.Receive<GCRefreshGangId>().GangId);
            }
            Tab("1_MemMgrButton");
            Assert.True(m_game.RunUntil(() => Member("Mem93a") != null && Member("Mem93b") != null
                && Label(Mine + "/1_GangInfoPart/2_InfoPart/4_GangMemNum/ValueLabel") == "3/" + Config.GetUnionBase(1).memberNum));

            // The member's options: the job panel, an elder.
            string jobs = Mine + "/4_GangMemberListPanel/GangChangJobPanel(Clone)";
            Click(Member("Mem93a"));
            Click(Member("Mem93a") + "/GangMemOptPanel(Clone)/ButtonGroup/1_ChangJob");
            Click(jobs + "/2_TogglePart/3_Presbyter");
            Click(jobs + "/3_Buttons/1_OKButton", 1f);
            Assert.Equal(3, elder.Receive<GCChangeJobNotify>().NewJob);
            Assert.True(m_game.RunUntil(() => Label(Member("Mem93a") + "/1_Labels/2_Job") == Text(522717)));

            // An elder is not expelled; a member is.
            Click(Member("Mem93a"));
            Click(Member("Mem93a") + "/GangMemOptPanel(Clone)/ButtonGroup/2_KickOut");
            Assert.True(GameFixture.Shows(Text(7006, Text(522717))));
            Click(Member("Mem93b"));
            Click(Member("Mem93b") + "/GangMemOptPanel(Clone)/ButtonGroup/2_KickOut");
            Click(Member("Mem93a"));                // another row chosen before OK: the confirmed member goes
            Click(Confirm + "0_OKButton", 1f);
            Assert.Equal(0, member.Receive<GCRefreshGangId>().GangId);
            Assert.True(m_game.RunUntil(() => Member("Mem93b") == null && Member("Mem93a") != null));

            Click(Mine + "/1_GangInfoPart/3_ButtonsPart/3_SendEmail");
            m_game.Command("type " + Mine + "/GangSendMailPanel(Clone)/1_Input meet at the hall");
            Click(Mine + "/GangSendMailPanel(Clone)/2_Buttons/0_OKButton");
            Assert.Equal("meet at the hall", elder.Receive<GCNotifyNewMail>().MailInfo.Content);
            Assert.Null(member.Receive<GCNotifyNewMail>(0.5));
        }
    }

    // Creating takes the gold the config names and a name no gang has, and keeps the camp chosen;
    // a taken name shows the game's tip and costs nothing.
    [Fact]
    public void HeroCreatesAGangForItsGoldAndNotUnderATakenName()
    {
        using (Leader(m_game, "Lead92c", "Bears"))
        {
            m_game.Gm("levelup 30");
            m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
            int gold = Hero.Gold;
            OpenGang();
            Click(List + "/3_CreateGang");
            m_game.Command("type " + List + "/GangCreatePanel(Clone)/1_GangInput Bears");
            Click(List + "/GangCreatePanel(Clone)/3_Bottoms/0_OKButton", 1f);
            Assert.True(GameFixture.Shows(Text(1140)));
            Assert.Equal(gold, Hero.Gold);

            Click(List + "/3_CreateGang");
            Click(List + "/GangCreatePanel(Clone)/2_CampPart/2_KunLunCamp");
            m_game.Command("type " + List + "/GangCreatePanel(Clone)/1_GangInput Eagles");
            Click(List + "/GangCreatePanel(Clone)/3_Bottoms/0_OKButton", 1f);
            Assert.True(m_game.RunUntil(() => Label(Mine + "/1_GangInfoPart/2_InfoPart/1_GangName/ValueLabel") == "Eagles"
                && Label(Mine + "/4_GangMemberListPanel/1_ScrollView/1_Grid/1/1_Labels/2_Job") == Text(522715)));
            Assert.Equal(gold - GangManager.GetCreateGangMoneyLimit(), Hero.Gold);
            Assert.Equal(Text(9023) + Text(401112) + "[-]", Label(Mine + "/1_GangInfoPart/2_InfoPart/2_GangCamp/ValueLabel"));
        }
    }

    // The rules of joining: the level to apply, one application a gang, invitations by name, an
    // offline name, another gang's members.
    [Fact]
    public void JoiningKeepsTheRules()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead92d", "Owls"))
        using (OtherPlayer low = new OtherPlayer(m_game.Server, "Low92"))
        {
            long owls = m_game.Server.Game.Area<Gang>().Guilds.Find(g => g.Name == "Owls").Id;
            low.Send(new CGApplyGang { GangId = owls });
            Assert.Equal(500006, low.Receive<GCApplyGang>().OptFlg);
            Say(low, "@@levelup 20");
            low.Send(new CGApplyGang { GangId = owls });
            Assert.Equal(0, low.Receive<GCApplyGang>().OptFlg);
            low.Send(new CGApplyGang { GangId = owls });
            Assert.Equal(500009, low.Receive<GCApplyGang>().OptFlg);

            lead.Send(new CGInviteByNM { TargetNM = "Nobody92" });
            Assert.Equal(100015, lead.Receive<GCInvite>().OptFlg);
            lead.Send(new CGInviteByNM { TargetNM = "Low92" });
            Assert.Equal(1, lead.Receive<GCInvite>().OptFlg);
            GCInviteAsk ask = low.Receive<GCInviteAsk>();
            Assert.Equal("Owls", ask.UserGang);
            low.Send(new CGAgreeInvite { GangId = ask.UserGangId, AcceptJoin = 1 });
            Assert.Equal(owls, low.Receive<GCRefreshGangId>().GangId);

            lead.Send(new CGGetOneGangDetail { GangId = owls });
            GCGetOneGangDetailRet detail = lead.Receive<GCGetOneGangDetailRet>();
            Assert.Equal(2, detail.gangMemberListCount);
            Assert.Equal("Lead92d", detail.DetailInfo.GangMaster);
        }
    }

    // A donation's gold gives the gang funds and building points and the hero
    // contribution; then the hall levels up for them. Too little gold shows the game's tip.
    [Fact]
    public void DonationsRaiseTheFundsThatLevelTheGangUp()
    {
        CreateGang("Cranes");
        Constant donation = Config.GetConstant("gang_donate_2");
        string donate = Mine + "/GangDonatePanel(Clone)";
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeMoney(m_game.Server.Game.SessionOf(Hero.PlayerId), ItemDef.VirtualType.COIN, Hero.Gold);
        m_game.Gm("money " + (donation.constant7[3] - 1));
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/5_GangDonate");
        Assert.True(m_game.RunUntil(() => Label(donate + "/3_LeftTimes") == Text(7072, "3/3")));
        Assert.Equal(Text(522775, donation.constant7[3]), Label(donate + "/4_Donate/2_Donate/6_DonateLabel"));
        Click(donate + "/4_Donate/2_Donate/7_DonateBtn");
        Assert.True(GameFixture.Shows(Text(7074)));

        m_game.Gm("money 1");
        Click(donate + "/4_Donate/2_Donate/7_DonateBtn", 1f);
        Assert.True(m_game.RunUntil(() => Label(donate + "/3_LeftTimes") == Text(7072, "2/3")
            && Label(Mine + "/1_GangInfoPart/2_InfoPart/5_GangCurResource/ValueLabel") == donation.constant7[1].ToString()
            && Label(Mine + "/1_GangInfoPart/2_InfoPart/8_GangBuild/ValueLabel") == donation.constant7[2].ToString()));
        Assert.Equal(0, Hero.Gold);
        Click(donate + "/1_CloseBtn");

        string room = Mine + "/GangHomePanel(Clone)/GangRoomPanel(Clone)";
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(Mine + "/GangHomePanel(Clone)/4_GangRoomBtn");
        Assert.Equal(Text(522778, 1), Label(room + "/5_RoomPart/0_GangRoom/1_TitleLabel"));
        Click(room + "/5_RoomPart/0_GangRoom/5_LevelUpBtn", 1f);
        Assert.True(m_game.RunUntil(() => Label(room + "/5_RoomPart/0_GangRoom/1_TitleLabel") == Text(522778, 2)
            && Label(Mine + "/1_GangInfoPart/2_InfoPart/3_GangLevel/ValueLabel") == "2"));
        Assert.Equal(donation.constant7[1] - Config.GetUnionBase(1).upgradeCost, Hero.Guild.Wealth);
    }

    // The study is built for the gang's funds (before, the building book is refused with
    // the game's tip); the gang studies a skill there, and the hero learns it for gold and
    // contribution.
    [Fact]
    public void GangBuildsTheStudyStudiesASkillAndTheHeroLearnsIt()
    {
        CreateGang("Storks");
        m_game.Gm("money " + (Config.GetConstant("gang_donate_2").constant7[3] + Config.GetUnionSkill(100).studyMoneyCost));
        GangModel.instance.ReqGiveMoney(2);
        string home = Mine + "/GangHomePanel(Clone)";
        string study = home + "/GangRoomPanel(Clone)/5_RoomPart/1_GangBuild";
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(home + "/5_GangBuildBtn");
        Assert.True(GameFixture.Shows(Text(7080)));
        Assert.Null(At(Panel + "/GangBuildingPanel(Clone)"));

        Click(home + "/4_GangRoomBtn");
        Assert.Equal(Text(3133), Label(study + "/5_LevelUpBtn/1_Label"));
        Click(study + "/5_LevelUpBtn", 1f);
        Assert.True(m_game.RunUntil(() => Label(study + "/5_LevelUpBtn/1_Label") == Text(1177)));
        Click(home + "/GangRoomPanel(Clone)/2_CloseBtn");
        Click(home + "/5_GangBuildBtn", 1f);
        string book = Panel + "/GangBuildingPanel(Clone)/1_BuildPanel/";
        Assert.Equal("1", Label(book + "1_BuildingPart/2_BuildingLevel"));

        // The gang studies its first skill for its funds.
        int funds = Hero.Guild.Wealth;
        Click(book + "3_OpPart/_Reserach");
        Click(book + "2_GangSkillPart/2_SkillInfoPart/6_LearnButton", 1f);
        string skill = book + "2_GangSkillPart/1_SkillScrollViewPanel/1_Grid/GangSkillCell(Clone)";
        Assert.True(m_game.RunUntil(() => Label(skill + "/4_Level") == Text(522786, 1)));
        Assert.Equal(funds - Config.GetUnionSkill(100).studyCost, Hero.Guild.Wealth);

        // The hero learns it.
        int gold = Hero.Gold;
        Click(book + "3_OpPart/_Learn");
        Assert.Equal(Text(522786, "0/1"), Label(skill + "/4_Level"));
        Click(book + "2_GangSkillPart/2_SkillInfoPart/6_LearnButton", 1f);
        Assert.True(m_game.RunUntil(() => Label(skill + "/4_Level") == Text(522786, "1/1")));
        Assert.Equal(gold - Config.GetUnionSkill(100).studyMoneyCost, Hero.Gold);
        Assert.Equal(6110101, HeroSkillManager.Instance.GangSkillList[1]);
        Assert.Contains(6110101, m_game.Server.Game.BaseInfo(Hero).SkillInfoList.skillListList);
        Click(Panel + "/GangBuildingPanel(Clone)/0_TotalPart/1_BackBtn");
    }

    // The rules of running a gang: what a member's job allows, the master's leaving, the level's
    // cost, the notice the members see, the end of the gang.
    [Fact]
    public void RunningAGangKeepsTheJobsRules()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead93", "Foxes"))
        using (OtherPlayer sub = new OtherPlayer(m_game.Server, "Sub93"))
        {
            long foxes = m_game.Server.Game.Area<Gang>().Guilds.Find(g => g.Name == "Foxes").Id;
            m_game.Gm("levelup 30");
            foreach (OtherPlayer who in new[] { sub, null })
            {
                lead.Send(new CGInviteByNM { TargetNM = who != null ? who.Name : Hero.Name });
                Assert.Equal(1, lead.Receive<GCInvite>().OptFlg);
                if (who != null)
                {
                    who.Send(new CGAgreeInvite { GangId = foxes, AcceptJoin = 1 });
                    Assert.Equal(foxes, who.Receive<GCRefreshGangId>().GangId);
                }
                else
                    GangModel.instance.ReqAgreeInvite(foxes, 1);
            }
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == foxes));

            sub.Send(new CGKickOut { TargetId = Hero.Guid });
            Assert.Equal(500037, sub.Receive<GCKickOut>().OptFlg);
            sub.Send(new CGChangeNotice { NewNotice = "mine" });
            Assert.Equal(500040, sub.Receive<GCChangeNotice>().OptFlg);
            lead.Send(new CGChangeJob { TargetId = sub.Guid, NewJob = 2 });
            Assert.Equal(0, lead.Receive<GCChangeJob>().OptFlg);
            sub.Send(new CGChangeJob { TargetId = Hero.Guid, NewJob = 1 });
            Assert.Equal(500036, sub.Receive<GCChangeJob>().OptFlg);
            lead.Send(new CGOutGang());
            Assert.Equal(6614, lead.Receive<GCOutGang>().OptFlg);
            lead.Send(new CGGangLvUp());
            Assert.Equal(500086, lead.Receive<GCGangLvUp>().OptFlg);

            lead.Send(new CGChangeNotice { NewNotice = "war at eight" });
            Assert.Equal(0, lead.Receive<GCChangeNotice>().OptFlg);
            OpenGang();
            Assert.True(m_game.RunUntil(() => Label(Mine + "/1_GangInfoPart/1_Notify") == "war at eight"));

            lead.Send(new CGDestoryGang());
            Assert.Equal(0, lead.Receive<GCDestoryGang>().OptFlg);
            Assert.Equal(0, sub.Receive<GCRefreshGangId>().GangId);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == 0));
        }
    }

    // The gang home panel's scene button: the hero in his gang's home, once the game tells the
    // client whose home it is (GCEnterSceneRet.ExtParam; before it, in the gang-scene activity's
    // hours, MainPanel hides the home's HUD buttons as in a rival's).
    void GoHome()
    {
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(Mine + "/GangHomePanel(Clone)/7_GangSceneBtn");
        Assert.True(m_game.RunUntil(() => CopySceneManager.Instance.IsGangHomeScene() && UIControl.GetPanel("MainPanel") != null
            && SceneManager.Instance.ExtParam == PersonControl.Instance.gangId, 20f));
    }

    // The gang home's scene button carries the hero to the home (its NPCs and HUD
    // buttons), where the HUD's grass button gathers its grass; there the button tells him so; the
    // HUD's exit brings him back where he was.
    [Fact]
    public void HeroGoesToTheGangHomeAndBack()
    {
        CreateGang("Herons");
        int scene = SceneManager.Instance.CurrentSceneID;
        GoHome();
        Assert.True(m_game.RunUntil(() => Label("/UI Root/Camera/MapModule/NameLabel") == Text(8514)
            && m_game.Screen().Contains("object /_6_NPC/NPC_Friend/灵树 at")));
        Assert.NotNull(At(Main + "/FuncModule/StayDisplay/GangHome/HomeBtn/GangTree"));
        // The HUD's grass button walks the hero to the home's grass (CommonActivityReference 35's
        // hours: all day), gathered for the item its SceneNpcInfo row names.
        SceneNpcInfo grass = SceneNpcInfo.GetData(33000001);
        int item = DConfig.GetIntArray(grass.para2)[0], had = Bag.Count(Hero, item);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object /_6_NPC/NPC_Friend/" + grass.npcName + " at")));
        Click(Main + "/FuncModule/StayDisplay/GangHome/HomeBtn/GangGrass");
        Assert.True(m_game.RunUntil(() => Bag.Count(Hero, item) == had + 1, 20f));
        string home = Mine + "/GangHomePanel(Clone)";

        OpenGang();
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(home + "/7_GangSceneBtn");
        Assert.True(GameFixture.Shows(Text(7089)));
        Click(Panel + "/0_TotalPart/1_BackBtn");

        Click(Main + "/FuncModule/StayDisplay/GangHome/ExitBtn");
        Click(Confirm + "0_OKButton");
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == scene && UIControl.GetPanel("MainPanel") != null, 20f));
    }

    // In the home the HUD's tree button leads to the tree's NPC and its panel; without dew
    // the item button shows the game's tip, with it the tree gets the item's points; a prayer
    // adds its own and uses one of the day's. After the tree's time (gang_tree's activity row) the
    // gang's sum shows its fruit on the home's tree button, taken once.
    [Fact]
    public void HeroTendsTheGangTree()
    {
        CommonActivityReference time = Config.GetCommonActivityReference(GangManager.Instance.GangTreeActivityId);
        string start = time.singleActTime, end = time.singleEndTime;
        time.singleActTime = "00:00:00";
        time.singleEndTime = "23:59:59";
        try { TendTheTreeAndTakeItsFruit(time); }
        finally { time.singleActTime = start; time.singleEndTime = end; }
    }

    void TendTheTreeAndTakeItsFruit(CommonActivityReference time)
    {
        CreateGang("Larks");
        GoHome();
        string tree = "/UI Root/Camera/StretchObj/GangTreePanel(Clone)";
        string points = tree + "/4_ProgressBar/1_ProgressBar/3_Label";
        int most = GangManager.Instance.GangTreeMaxPoint;
        HomeNpc("GangTree", 302239);
        Assert.True(m_game.RunUntil(() => Label(points) == Text(522789, "0/" + most)));
        Assert.Equal(GangManager.Instance.GangTreeMaxPrayCount.ToString(), Label(tree + "/3_PrayTrainBtn/CountLabel"));

        Click(tree + "/2_ItemTrainBtn");
        Assert.True(GameFixture.Shows(Text(500077)));
        m_game.Gm("giveitem " + GangManager.Instance.GangTreeItem1Id + " 1");
        Click(tree + "/2_ItemTrainBtn");
        Click(Confirm + "0_OKButton", 1f);
        int item = GangManager.Instance.GangTreeItemPoint;
        Assert.True(m_game.RunUntil(() => Label(points) == Text(522789, item + "/" + most)));
        Assert.Equal(0, Bag.Count(Hero, GangManager.Instance.GangTreeItem1Id));

        Click(tree + "/3_PrayTrainBtn", 4f);
        int pray = Config.GetConstant(GangManager.GANG_TREE_ID).constant7[5];
        Assert.True(m_game.RunUntil(() => Label(points) == Text(522789, (item + pray) + "/" + most)
            && Label(tree + "/3_PrayTrainBtn/CountLabel") == (GangManager.Instance.GangTreeMaxPrayCount - 1).ToString()));
        Assert.Equal(item + pray, Hero.Guild.TreePoint);
        m_game.Gm("giveitem " + GangManager.Instance.GangTreeItem1Id + " 1");
        Click(tree + "/2_ItemTrainBtn");
        Click(Confirm + "0_OKButton", 1f);
        Assert.True(m_game.RunUntil(() => Hero.Guild.TreePoint == 2 * item + pray));
        Click(tree + "/1_CloseBtn");

        time.singleActTime = time.singleEndTime = "00:00:00";
        int fruit = Config.GetUnionBase(1).treeappleID[0], fruits = Bag.Count(Hero, fruit);
        OpenGang();
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        string treeBtn = Mine + "/GangHomePanel(Clone)/3_GangTreeBtn";
        Assert.True(m_game.RunUntil(() => At(treeBtn + "/Texture") != null));
        Click(treeBtn);
        Assert.True(GameFixture.Shows(Text(6683)));
        Assert.Equal(fruits + 1, Bag.Count(Hero, fruit));
        Assert.Null(At(treeBtn + "/Texture"));
    }

    // The tree's rules: pouring brings bubbles worth points once; prayers wait; a member at the
    // most gets the award and gives no more; the gang's sum gives one fruit.
    [Fact]
    public void TheGangTreeKeepsItsRules()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead99", "Doves"))
        {
            Role role = m_game.Server.Game.InGame.Find(s => s.Role.Name == "Lead99").Role;
            int[] tree = Config.GetConstant(GangManager.GANG_TREE_ID).constant7;
            lead.Send(new CGAskStartPourGangTree { Status = 1 });
            Assert.Equal(0, lead.Receive<GCAskStartPourGangTreeRet>().RetCode);
            Msg_TreeBubble bubble = lead.Receive<GCGangTreeBubbleRet>(tree[7] + 2).treeBubbleList[0];
            lead.Send(new CGAskStartPourGangTree { Status = 0 });
            lead.Send(new CGClickGangTreeBubble { TreeBubble = bubble });
            Assert.Equal(tree[6], lead.Receive<GCClickGangTreeBubbleRet>().GangTreePoint);
            lead.Send(new CGClickGangTreeBubble { TreeBubble = bubble });
            Assert.Equal(0, lead.Receive<GCClickGangTreeBubbleRet>().GangTreePoint);

            lead.Send(new CGAskPrayGangTree());
            Assert.Equal(tree[5], lead.Receive<GCAskPrayGangTreeRet>().GangTreePoint);
            lead.Send(new CGAskPrayGangTree());
            Assert.Equal(500079, lead.Receive<GCAskPrayGangTreeRet>().RetCode);

            Say(lead, "@@giveitem " + tree[0] + " 10");
            Assert.True(m_game.RunUntil(() => Bag.Count(role, tree[0]) == 10));
            int trainings = 0;
            while (role.GangTreePoint < tree[3])
            {
                lead.Send(new CGAskTrainGangTree { ItemGuid = role.Bag.Find(i => i.TemplateId == tree[0]).ItemId });
                Assert.Equal(0, lead.Receive<GCAskTrainGangTreeRet>().RetCode);
                trainings++;
            }
            lead.Receive<GCSendGangTreeAwardRet>();
            Assert.Equal(Config.GetConstant(GangManager.GANG_TREE_ID).constant2, role.Guild.Of(role).Contribution);
            lead.Send(new CGAskTrainGangTree { ItemGuid = role.Bag.Find(i => i.TemplateId == tree[0]).ItemId });
            Assert.Equal(500076, lead.Receive<GCAskTrainGangTreeRet>().RetCode);
            Assert.Equal(10 - trainings, Bag.Count(role, tree[0]));

            lead.Send(new CGAskGangTreeFruit());
            Assert.Equal(0, lead.Receive<GCAskGangTreeFruitRet>().RetCode);
            Assert.Equal(1, Bag.Count(role, Config.GetUnionBase(1).treeappleID[0]));
            lead.Send(new CGAskGangTreeFruit());
            Assert.Equal(500044, lead.Receive<GCAskGangTreeFruitRet>().RetCode);
        }
    }

    // The home's HUD button leads to this NPC; its function button is clicked.
    void HomeNpc(string button, int function)
    {
        Click(Main + "/FuncModule/StayDisplay/GangHome/HomeBtn/" + button);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90000 /FunctionBtn/Label: " + Text(function)), 10f));
        m_game.Player.Run(2f);
        Click(Title + "/Grid/90000 /FunctionBtn", 1f);
    }

    // The meditation NPC opens GangDaZuoPanel with its three kinds; one that costs ingots
    // shows the game's tip without them; the free one starts, and in the circle each round sat
    // out gives its exp.
    [Fact]
    public void HeroMeditatesInTheGangHome()
    {
        CreateGang("Cuckoos");
        GoHome();
        string panel = "/UI Root/Camera/StretchObj/GangDaZuoPanel(Clone)/3_DaZuo/";
        Constant free = Config.GetConstant("gang_dazuo_1"), paid = Config.GetConstant("gang_dazuo_2");
        HomeNpc("GangDaZuo", 302237);
        Assert.True(m_game.RunUntil(() => Label(panel + "1_DaZuo/3_InfoLabel") == free.constant1));
        Assert.Equal(string.Format(paid.constant1, paid.constant7[1]), Label(panel + "2_DaZuo/3_InfoLabel"));
        // Without ingots (other tests may have paid some in).
        lock (m_game.Server.Game)
            foreach (ItemDef.VirtualType ingots in new[] { ItemDef.VirtualType.INGOT, ItemDef.VirtualType.BINDINGOT })
                m_game.Server.Game.Area<Bag>().TakeMoney(m_game.Server.Game.SessionOf(Hero.PlayerId), ingots, Bag.Money(Hero, ingots));
        m_game.Player.Run(0.5f);
        Click(panel + "2_DaZuo/4_DaZuoBtn", 1f);
        Assert.True(GameFixture.Shows(Text(7505)));
        Assert.Null(Hero.Dazuo);

        HomeNpc("GangDaZuo", 302237);
        Click(panel + "1_DaZuo/4_DaZuoBtn", 1f);
        string cell = "/UI Root/Camera/StretchObj/GangDaZuoCell(Clone)";
        Assert.True(m_game.RunUntil(() => At(cell) != null));
        int exp = Hero.Exp;
        Click(cell);
        Assert.True(m_game.RunUntil(() => Hero.Exp == exp + free.constant7[0] && GangManager.Instance.GangDaZuoExp == free.constant7[0], free.constant7[3] + 3f));
    }

    // In the home the map's list leads to the truck's NPC; sent out, the truck shows on
    // the mini map as it goes and at its end brings the gang its funds; a second one the same day
    // shows the game's tip.
    [Fact]
    public void MasterSendsTheGangTruck()
    {
        CreateGang("Geese");
        GoHome();
        int[] truck = Config.GetConstant("gang_truck").constant7;
        int funds = Hero.Guild.Wealth;
        TruckNpc();
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(": map_biaoche")));
        Assert.True(m_game.RunUntil(() => Hero.Guild.Wealth == funds + truck[5] && !m_game.Screen().Contains(": map_biaoche"), truck[4] + 3f));

        TruckNpc();
        Assert.True(GameFixture.Shows(Text(500081)));
        Assert.Equal(funds + truck[5], Hero.Guild.Wealth);
    }

    // The home's truck NPC, first on the world map's list, and its function button.
    void TruckNpc()
    {
        Click("/UI Root/Camera/MapModule/MapBtn", 1f);
        Click("/UI Root/Camera/StretchObj/WorldMapPanel(Clone)/5_Current/3_ScrollView/Grid/MapNpcItem(Clone)");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90000 /FunctionBtn/Label: " + Text(302238)), 10f));
        m_game.Player.Run(2f);
        Click(Title + "/Grid/90000 /FunctionBtn", 1f);
    }

    // The gang home panel's welfare button gives the day's welfare of the gang's level
    // (its UnionBase items) once; a second time the game's tip says it was taken.
    [Fact]
    public void HeroTakesTheDaysWelfareOnce()
    {
        CreateGang("Swans");
        UnionBase level = Config.GetUnionBase(1);
        int item = level.welfareID[0], count = Bag.Count(Hero, item);
        Click(Mine + "/1_GangInfoPart/3_ButtonsPart/6_GangBuild");
        Click(Mine + "/GangHomePanel(Clone)/10_GangWelfare", 1f);
        Assert.True(GameFixture.Shows(Text(4014)));
        Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(item, true) == count + level.welfareCount[0]));

        Click(Mine + "/GangHomePanel(Clone)/10_GangWelfare", 1f);
        Assert.True(GameFixture.Shows(Text(500044)));
        Assert.Equal(count + level.welfareCount[0], Bag.Count(Hero, item));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(m_game.Server.Game.SessionOf(Hero.PlayerId), item, level.welfareCount[0]);
    }

    // In the home the master's beast button offers the three beasts; the one chosen (the
    // second, 白虎) stands in the home, and its NPC opens GangBeastPanel; a grass the hero lacks
    // shows the game's tip, one he has gives its exp and uses one of the day's feeds.
    [Fact]
    public void MasterChoosesTheGangBeastAndFeedsIt()
    {
        CreateGang("Cranes");
        GoHome();
        Constant conf = Config.GetConstant("gang_beast_conf");
        BeastBase beast = Config.GetBeastBase(conf.constant7[1]);
        int grass = beast.grassId[0], feeds = (int)conf.constant3, count = Bag.Count(Hero, grass);
        m_game.Gm("giveitem " + grass + " 1");
        Click(Main + "/FuncModule/StayDisplay/GangHome/HomeBtn/GangMonster", 1f);
        string choose = "/UI Root/Camera/StretchObj/GangActiveBeastPanel(Clone)/";
        Assert.Equal(Config.GetBeastBase(conf.constant7[0]).name, Label(choose + "3_Beast/1_Title/Label"));
        Assert.Equal(beast.name, Label(choose + "4_Beast/1_Title/Label"));
        Click(choose + "4_Beast/4_ActiveBtn");
        Click(Confirm + "0_OKButton", 1f);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object /_6_NPC/NPC_Friend/" + beast.name + " at")));

        HomeNpc("GangMonster", 302244);
        string feed = Beast + "2_FeedPanel/";
        Assert.True(m_game.RunUntil(() => Label(feed + "0_ModelShow/3_Exp/3_ExpLabel") == "0/" + beast.levelExp));
        Assert.Equal(Text(522759, feeds, feeds), Label(feed + "1_Feed/1_Times/Label"));
        Assert.Equal(Config.GetItem(beast.grassId[1]).name, Label(feed + "1_Feed/3_FeedItem/4_NameLabel"));
        Click(feed + "1_Feed/3_FeedItem/7_FeedBtn");
        Assert.True(GameFixture.Shows(Text(6621)));
        Click(feed + "1_Feed/2_FeedItem/7_FeedBtn", 1f);
        int exp = (int)Config.GetConstant("gang_beast_glass1").constant6;
        Assert.True(m_game.RunUntil(() => Label(feed + "0_ModelShow/3_Exp/3_ExpLabel") == exp + "/" + beast.levelExp
            && Label(feed + "1_Feed/1_Times/Label") == Text(522759, feeds - 1, feeds)));
        Assert.Equal(count, Bag.Count(Hero, grass));
    }

    // The defence's NPC in the home opens the defence for CopyScene 141's time: the
    // mission panel folds away for its count. Its waves come one after another as each is killed
    // (the home's auto-fight fights them); the last killed shows the win. Opened again the same day
    // it shows the game's tip.
    [Fact]
    public void TheMasterOpensTheGangsDefenceAndItsWavesAreBeaten()
    {
        CreateGang("Swifts");
        GoHome();
        const string elder = "/_6_NPC/NPC_Friend/守卫长老";
        Assert.True(m_game.RunUntil(() => GameObject.Find(elder) != null));
        OpenDefence(elder);
        int seconds = Config.GetCopyScene(141).limitTime;
        Assert.InRange(GangManager.Instance.GangDefenceLeftSec, seconds - 10, seconds);
        Assert.Contains("剩余时间", Label(Main + "/MissionModule/GangDefenceTime/1_Label"));
        // The stone tablet it guards stands in the home, its head full.
        const string head = Main + "/MissionModule/GangDefenceTime/3_NpcHead/0_Head/2_Slider";
        Assert.True(m_game.RunUntil(() => GangManager.Instance.GangDefenceNpcCharId.Count == 1
            && SpriteManager.Instance.mRobotMap[GangManager.Instance.GangDefenceNpcCharId[0]].curHp > 0, 5f));
        m_game.Player.Run(1.2f);
        Assert.Equal(1f, At(head).GetComponent<UISlider>().value);
        Assert.NotNull(GameObject.Find("/_6_NPC/NPC_Friend/石碑"));
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/来犯山贼") != null, 5f));
        if (!AIControlMain.IsWorking)
            m_game.Command("click " + Main + "/SkillModule/AutoBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/来犯匪首") != null, 30f));
        Assert.True(m_game.RunUntil(() => At("/UI Root/Camera/StretchObj/GangDefenceResultPanel(Clone)/1_Win") != null, 30f));
        Assert.Equal(-1, GangManager.Instance.GangDefenceLeftSec);
        Assert.True(m_game.RunUntil(() => !SpriteManager.Instance.HasRobot(11043017), 5f));
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.GangDefenceResultPanel) == null, 5f));
        Click(Main + "/MissionModule/ShowBtn");
        OpenDefence(elder);
        Assert.True(GameFixture.Shows(Text(500102)));
    }

    // The defence's time over with its wave standing loses it: the members in the home see the
    // loss, the wave's monster goes.
    [Fact]
    public void TheDefenceIsLostWhenItsTimeIsOver()
    {
        CreateGang("Wrens");
        GoHome();
        const string elder = "/_6_NPC/NPC_Friend/守卫长老";
        Assert.True(m_game.RunUntil(() => GameObject.Find(elder) != null));
        if (AIControlMain.IsWorking)
            m_game.Command("click " + Main + "/SkillModule/AutoBtn");
        OpenDefence(elder);
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/来犯山贼") != null, 5f));
        // The HUD's defence button walks the hero (its auto-fight off) to the stone tablet, far
        // beyond the home's other NPCs (the ground is open).
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Friend/石碑") != null, 5f));
        Vector3 tablet = GameObject.Find("/_6_NPC/NPC_Friend/石碑").transform.position;
        if (AIControlMain.IsWorking)
            m_game.Command("click " + Main + "/SkillModule/AutoBtn");
        Click(Main + "/FuncModule/StayDisplay/GangHome/HomeBtn/GangDefence");
        Assert.True(m_game.RunUntil(() => MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), tablet) < 1.5f, 40f));
        lock (m_game.Server.Game)
            Hero.Guild.DefenceUntil = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();   // its time over
        Assert.True(m_game.RunUntil(() => At("/UI Root/Camera/StretchObj/GangDefenceResultPanel(Clone)/0_Lose") != null, 5f));
        Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/来犯山贼") == null));
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.GangDefenceResultPanel) == null, 5f));
        Click(Main + "/MissionModule/ShowBtn");
    }

    // Each gang's home is its own: another gang's defence in its home shows the hero in his home
    // neither its wave nor its tablet, and his own defence shows that gang none of his.
    [Fact]
    public void EachGangsHomeIsItsOwn()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead97", "Grebes"))
        {
            lead.Send(new CGGangCopyEnter { ActivityType = 1 });
            lead.Send(new CGEnterScene { SceneId = lead.Receive<GCNotifyChangeScene>().BaseSceneId });
            Assert.Equal(m_game.Server.Game.InGame.Find(s => s.Role.Name == "Lead97").Role.Guild.Id, lead.Receive<GCEnterSceneRet>().ExtParam);
            CreateGang("Terns");
            GoHome();
            const string elder = "/_6_NPC/NPC_Friend/守卫长老";
            Assert.True(m_game.RunUntil(() => GameObject.Find(elder) != null));
            if (AIControlMain.IsWorking)
                m_game.Command("click " + Main + "/SkillModule/AutoBtn");
            lead.Send(new CGGangDefenceOpen());
            Assert.Equal(0, lead.Receive<GCGangDefenceOpenRet>().RetCode);
            GCNewChar chars;
            do
                chars = lead.Receive<GCNewChar>();
            while (!Shown(chars, 43000001));
            // His own wave comes after the other's would have: his is the only one he sees.
            OpenDefence(elder);
            Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Enemy/来犯山贼") != null, 5f));
            int waves = 0;
            foreach (Transform enemy in GameObject.Find("/_6_NPC/NPC_Enemy").transform)
                waves += enemy.name == "来犯山贼" ? 1 : 0;
            Assert.Equal(1, waves);
            lead.Send(new CGGangOutInfo());
            Assert.NotNull(lead.Receive<GCGangOutInfoRet>());
            while ((chars = lead.Receive<GCNewChar>(0)) != null)
                Assert.False(Shown(chars, 43000001) || Shown(chars, 11043017));
        }
    }

    static bool Shown(GCNewChar chars, int model)
    {
        Assert.NotNull(chars);
        return System.Linq.Enumerable.Any(chars.charListList, c => c.ModelId == model);
    }

    // Walks a few metres south and aside of the defence's NPC (straight south the hero hides it
    // from the camera behind him), touches it and clicks its function; the home's auto-fight is
    // off first, as it drops a touched NPC once 3 s have passed since the hero's last move (its
    // toggle may show it off while it works).
    void OpenDefence(string elder)
    {
        Vector3 at = GameObject.Find(elder).transform.position, stand = at + new Vector3(2f, 0f, -3f);
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0:0.##} {1:0.##}", stand.x, stand.z));
        m_game.RunUntil(() => MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), stand) < 1f);
        for (int i = 0; i < 2 && AIControlMain.IsWorking; i++)
            Click(Main + "/SkillModule/AutoBtn");
        m_game.Command("touch " + elder);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/90000 /FunctionBtn/Label: " + Text(302240)), 10f));
        m_game.Player.Run(0.5f); // the button's Start joins its click
        Click(Title + "/Grid/90000 /FunctionBtn", 1f);
    }

    // The beast's rules (the third, 朱雀): chosen once, by the master; a feed beyond the day's or of
    // a grass not its own gives nothing; the exp past a level's raises the beast to its next row;
    // the master clears its devil.
    [Fact]
    public void TheGangBeastKeepsItsRules()
    {
        using (OtherPlayer lead = Leader(m_game, "Lead100", "Kites"))
        {
            Role role = m_game.Server.Game.InGame.Find(s => s.Role.Name == "Lead100").Role;
            int[] beasts = Config.GetConstant("gang_beast_conf").constant7;
            BeastBase first = Config.GetBeastBase(beasts[2]);
            int grass = first.grassId[2], exp = (int)Config.GetConstant("gang_beast_glass3").constant6;
            lead.Send(new CGGangActiveBeast { BeastId = 2 });
            Assert.Equal(first.id, lead.Receive<GCRetGangBeastInfo>().GangBeastId);
            lead.Send(new CGGangActiveBeast { BeastId = 1 });
            lead.Send(new CGGangAskBeastInfo());
            Assert.Equal(first.id, lead.Receive<GCRetGangBeastInfo>().GangBeastId);

            Say(lead, "@@giveitem " + grass + " 5");
            Say(lead, "@@giveitem " + Config.GetUnionBase(1).welfareID[0] + " 1");
            Assert.True(m_game.RunUntil(() => Bag.Count(role, grass) == 5));
            lead.Send(new CGGangBeastFeed { GrassId = Config.GetUnionBase(1).welfareID[0], GrassNum = 1 });
            Assert.Equal(0, lead.Receive<GCRetGangBeastInfo>().GangBeastFeedNum);
            lead.Send(new CGGangBeastFeed { GrassId = grass, GrassNum = 2 });
            GCRetGangBeastInfo fed = lead.Receive<GCRetGangBeastInfo>();
            Assert.Equal(new[] { first.nextLevelId, 2 * exp - first.levelExp, 2 }, new[] { fed.GangBeastId, fed.GangBeastExp, fed.GangBeastFeedNum });
            lead.Send(new CGGangBeastFeed { GrassId = grass, GrassNum = 5 });
            Assert.Equal(Config.GetConstant("gang_beast_conf").constant3, lead.Receive<GCRetGangBeastInfo>().GangBeastFeedNum);
            Assert.Equal(5 - (int)Config.GetConstant("gang_beast_conf").constant3, Bag.Count(role, grass));
            lead.Send(new CGGangClearDevil());
            Assert.True(lead.Receive<GCRetGangBeastInfo>().GangBeastDevilTime > 0);
        }
    }
}
