/*
 * Drives the team features of the Unity client end to end. The hero is the shared GameFixture's
 * player, moved by clicks on UI paths and by TeamModel calls, while OtherPlayer clients talk to
 * the same server directly with Send and Receive. Each test builds its team from OtherPlayer
 * leaders through Leader, Join, JoinAndLead and Admit. It then checks the client side (TeamModel,
 * labels, panels) and the server side (the hero's session role). Since xUnit runs the tests of one
 * collection one after another on one fixture, hero state (team, level, gold, VIP) carries over,
 * so Dispose and the finally blocks put it back.
 */
using System.Linq;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// Teams: the hero (the shared game) and other players (plain frame clients) on the
// same stand-in server. Each test leaves the hero out of any team with its panels closed.
[Collection("Game")]
public class TeamTests : System.IDisposable
{
    /// <summary>
    /// Root of MainPanel's mission module; TeamBtn, TeamList, TeamFollowBtn and TeamCallBtn are
    /// looked up under it.
    /// </summary>
    const string Mission = "/UI Root/Camera/MainPanel(Clone)/MissionModule/Anim";
    const string Panel = "/UI Root/Camera/StretchObj/TeamPanel(Clone)";
    /// <summary>
    /// The scroll grid of TeamPanel's list, whose items Item finds by their label text.
    /// </summary>
    const string Grid = Panel + "/ListInfo/ScrollView/ScrollGrid";
    /// <summary>
    /// One game shared by the whole collection, so what a test changes on the hero is seen by the
    /// next test unless it is put back.
    /// </summary>
    readonly GameFixture m_game;

    public TeamTests(GameFixture game)
    {
        m_game = game;
    }

    /// <summary>
    /// The client's team state; assertions on IsInTeam, isLeader or TeamInfo read only what the
    /// client has received, not the server.
    /// </summary>
    static TeamModel Model
    {
        get { return TeamModel.Instance; }
    }

    /// <summary>
    /// The hero's server session, looked up by the client's playerId on each use; it gives the
    /// server's view (Role.Party, Gold, SceneId, PosX) and lets a test push a message to the client
    /// with Send.
    /// </summary>
    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    // MissionInMain's team tab, then its join button (or the tab again, in a team) opens TeamPanel.
    void OpenTeamPanel()
    {
        // The first click selects the team tab. If TeamPanel is still closed, a second click opens
        // it: the tab again when in a team, otherwise TeamList's JoinTeamBtn.
        m_game.Command("click " + Mission + "/TeamBtn");
        if (GameObject.Find(Panel) == null)
            m_game.Command("click " + Mission + (Model.IsInTeam ? "/TeamBtn" : "/TeamList/JoinTeamBtn"));
        // Waiting for TeamInfo as well as the panel means the panel has team data before any test
        // reads its labels.
        Assert.True(m_game.RunUntil(() => GameObject.Find(Panel) != null && Model.TeamInfo != null, 5f));
    }

    void Click(string path)
    {
        // The host's click command, which finds the object by its full path; same-named siblings
        // need the Transform overload instead.
        m_game.Command("click " + path);
    }

    // A click on this object (list items share their names), as the host's click sends it.
    void Click(Transform button)
    {
        // NGUI's UICamera.Notify sends OnClick straight to this object, so the exact list item is
        // hit; the frame after it lets the handlers' effects run.
        UICamera.Notify(button.gameObject, "OnClick", null);
        m_game.Player.Frame();
    }

    // A tab of TeamPanel's list.
    void Tab(string name)
    {
        // The list tabs used here are btn_Accept, btn_Around and btn_Publish.
        Click(Panel + "/ListInfo/" + name);
    }

    // Waits for the list item showing this name, and for its Start.
    Transform WaitItem(string name)
    {
        Assert.True(m_game.RunUntil(() => Item(name) != null, 5f));
        // A tenth of a second more so the found item's Start has filled in its children (txt_num,
        // btn_AcceptOrSend) before they are read or clicked.
        m_game.Player.Run(0.1f);
        return Item(name);
    }

    // The item of TeamPanel's list that shows this text.
    static Transform Item(string name)
    {
        // Null while TeamPanel is closed; only active labels count, and the parent of the first
        // matching label is returned, or null if none matches.
        GameObject grid = GameObject.Find(Grid);
        return grid == null ? null : grid.GetComponentsInChildren<UILabel>(false)
            .Where(l => l.text == name).Select(l => l.transform.parent).FirstOrDefault();
    }

    // The OK button of the confirm box the game shows (TipsPanel).
    void Confirm()
    {
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel("TipsPanel").IsShown, 3f));
        // The OK button is found inside the panel rather than by a global path, and clicked
        // directly.
        Click(UIControl.GetPanel("TipsPanel").transform.Find("Anchor_Bottom/0_OKButton"));
    }

    // The hero leaves its team and closes TeamPanel after each test.
    public void Dispose()
    {
        // Leaving goes through the model, not the UI, so it works whether or not TeamPanel is
        // open. The wait's result is not asserted, so cleanup goes on to close the panel either
        // way.
        if (Model.IsInTeam)
        {
            Model.SendAskQuitTeamMsg();
            m_game.RunUntil(() => !Model.IsInTeam, 3f);
        }
        if (GameObject.Find(Panel) != null)
            Click(Panel + "/2_BtnClose");
        // Half a second so the leave and close settle before the next test in the collection
        // starts.
        m_game.Player.Run(0.5f);
    }

    // The hero joins the team of another player by its invite, taken through the model.
    void Join(OtherPlayer other)
    {
        // The invite reaches the client as an entry of Model.InviteList, matched here by the
        // sender's PlayerId.
        other.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = PersonControl.Instance.guid });
        Assert.True(m_game.RunUntil(() => Model.InviteList.Any(i => i.msg.FromPlayerId == other.PlayerId), 5f));
        // Accepts that entry by its id through the model, without opening any panel.
        Model.SendAcceptInviteMsg(1, Model.InviteList.First(i => i.msg.FromPlayerId == other.PlayerId).id);
        Assert.True(m_game.RunUntil(() => Model.IsInTeam, 5f));
    }

    // ... and is made its leader.
    void JoinAndLead(OtherPlayer other)
    {
        Join(other);
        // Only the current leader's request changes the leader; the hero sees it when
        // Model.isLeader turns true.
        other.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
        Assert.True(m_game.RunUntil(() => Model.isLeader, 5f));
    }

    static OtherPlayer Leader(GameFixture game, string name)
    {
        // A fresh client that creates its own team; GCEnterTeamRet comes back with Type 1 on
        // creating, while a joiner gets 2 (Admit, the quick join).
        OtherPlayer other = new OtherPlayer(game.Server, name);
        other.Send(new CGCreateTeam());
        Assert.Equal(1, other.Receive<GCEnterTeamRet>().Type);
        return other;
    }

    [Fact]
    public void AnInviteTakenInTeamPanelJoinsTheTeamAndLeavingEndsIt()
    {
        using (OtherPlayer other = Leader(m_game, "Mate88a"))
        {
            // The invite is sent before TeamPanel opens, so the Accept tab already has it to list.
            CGSendInvite invite = new CGSendInvite();
            invite.InviteType = Enum_InviteType.Type_LoverTeam;
            invite.ToPlayerGuId = PersonControl.Instance.guid;
            other.Send(invite);
            OpenTeamPanel();
            // Out of a team, the create-or-quit button reads CreateTeam; after joining it reads
            // LeaveTeam.
            Assert.Equal(TeamTips.CreateTeam, GameObject.Find(Panel + "/btn_CreateOrQuitTeam/label_CreateOrQuitTeam").GetComponent<UILabel>().text);

            Tab("btn_Accept");
            Transform item = WaitItem("Mate88a");
            // Exactly one active label carries the leader's name, so the invite is not listed
            // twice.
            Assert.Single(GameObject.Find(Grid).GetComponentsInChildren<UILabel>(false), l => l.text == "Mate88a");
            // "1/4": the leader alone in a team of at most four.
            Assert.Equal("1/4", item.Find("txt_num").GetComponent<UILabel>().text);
            Click(item.Find("btn_AcceptOrSend"));

            Assert.True(m_game.RunUntil(() => Model.IsInTeam, 5f));
            // The leader is told of the change with Type 1 for this join and Type 2 for the leave
            // below.
            Assert.Equal(1, other.Receive<GCRespChangeTeamRet>().Type);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(TeamTips.JoinInTeam), 3f));
            // Slot 0 of TeamMemberItem holds the leader and slot 1 the hero.
            Assert.Equal("Mate88a", GameObject.Find(Panel + "/TeamMemberItem/0/MemberInfo/txt_name").GetComponent<UILabel>().text);
            Assert.Equal(GameFixture.RoleName, GameObject.Find(Panel + "/TeamMemberItem/1/MemberInfo/txt_name").GetComponent<UILabel>().text);
            Assert.Equal(TeamTips.LeaveTeam, GameObject.Find(Panel + "/btn_CreateOrQuitTeam/label_CreateOrQuitTeam").GetComponent<UILabel>().text);

            // leaving: the game's confirm box, then out of the team; the leader is told
            Click(Panel + "/btn_CreateOrQuitTeam");
            Confirm();
            Assert.True(m_game.RunUntil(() => !Model.IsInTeam, 5f));
            Assert.Equal(2, other.Receive<GCRespChangeTeamRet>().Type);
            // The server side agrees: the hero's role has no party left.
            Assert.Null(Hero.Role.Party);
            Assert.Equal(TeamTips.CreateTeam, GameObject.Find(Panel + "/btn_CreateOrQuitTeam/label_CreateOrQuitTeam").GetComponent<UILabel>().text);
        }
    }

    [Fact]
    public void CreatingNeedsSupremeVipOneAndTheTeamShowsOnTheMainPanel()
    {
        // The hero starts at VIP 0 here, so the create click is refused with the game's tip.
        OpenTeamPanel();
        Click(Panel + "/btn_CreateOrQuitTeam");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("组队功能需要至少至尊VIP1才能开启"), 3f));
        // A second's run gives a create time to arrive had it been sent, so the two checks below
        // mean no team was made.
        m_game.Player.Run(1f);
        Assert.False(Model.IsInTeam);
        Assert.Null(Hero.Role.Party);

        // VIP comes only from payment: the test's own push sets it
        GCBroadcastVipLevel vip = new GCBroadcastVipLevel();
        vip.PlayerId = PersonControl.Instance.playerId;
        // Level 11 is pushed only for this test; the finally block pushes 0 back so later tests
        // see the hero without VIP.
        vip.VipLevel = 11;
        // Sent from the hero's session to the client, as the server's own VIP broadcast would be.
        Hero.Send(vip);
        try
        {
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.VipLevel == 11, 3f));
            Click(Panel + "/btn_CreateOrQuitTeam");
            Assert.True(m_game.RunUntil(() => Model.IsInTeam && Model.isLeader, 5f));
            Assert.True(GameFixture.Shows(TeamTips.CreateTeamSuccess));
            Assert.Equal(GameFixture.RoleName, GameObject.Find(Panel + "/TeamMemberItem/0/MemberInfo/txt_name").GetComponent<UILabel>().text);

            // a second player joins by the leader's invite; MainPanel's team list shows the mate
            using (OtherPlayer other = new OtherPlayer(m_game.Server, "Mate88b"))
            {
                Tab("btn_Around");
                // In a team, the Around tab's button on a nearby player sends an invite; the mate
                // receives it as a GCRespInviteList naming the hero.
                Click(WaitItem("Mate88b").Find("btn_AcceptOrSend"));
                GCRespInviteList invited = other.Receive<GCRespInviteList>();
                Assert.Equal(GameFixture.RoleName, invited.GetInviteInfo(0).FromPlayerName);
                CGSendOperInvite take = new CGSendOperInvite();
                take.OperType = (int)Enum_InviteOperType.OPER_YES;
                take.AddInviteId(invited.GetInviteInfo(0).InviteId);
                other.Send(take);
                // The joiner gets Type 2; the hero's model then counts two members.
                Assert.Equal(2, other.Receive<GCEnterTeamRet>().Type);
                Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 2, 5f));
                Assert.True(GameFixture.Shows(string.Format(TeamTips.WhoJoinInTeam, "Mate88b")));

                Click(Panel + "/2_BtnClose");
                // MainPanel's own team list, filled once TeamPanel is closed; its item shows the
                // mate's name.
                string mainItem = Mission + "/TeamList/TeamGrid/TeamItemInMain(Clone)";
                Assert.True(m_game.RunUntil(() => GameObject.Find(mainItem + "/NameLabel") != null, 3f));
                Assert.Equal("Mate88b", GameObject.Find(mainItem + "/NameLabel").GetComponent<UILabel>().text);
            }
        }
        finally
        {
            Hero.Send(new GCBroadcastVipLevel { PlayerId = vip.PlayerId, VipLevel = 0 });
        }
    }

    [Fact]
    public void AnApplicantLetInCanLeadAndKickWhileAMemberCannot()
    {
        using (OtherPlayer other = Leader(m_game, "Mate88c"))
        using (OtherPlayer third = new OtherPlayer(m_game.Server, "Mate88d"))
        {
            // the hero applies from the nearby teams; the leader lets it in
            OpenTeamPanel();
            Tab("btn_Around");
            // Out of a team, the same button on a leader's item sends an apply; the leader gets
            // GCEnterTeamApply and agrees by the applicant's PlayerId.
            Click(WaitItem("Mate88c").Find("btn_AcceptOrSend"));
            GCEnterTeamApply apply = other.Receive<GCEnterTeamApply>();
            Assert.Equal(GameFixture.RoleName, apply.PlayerName);
            other.Send(new CGCheckEnterTeamApply { Agree = 1, PlayerId = apply.PlayerId });
            Assert.True(m_game.RunUntil(() => Model.IsInTeam && !Model.isLeader, 5f));

            // a member may not kick: the game's own tip; the leader hands over the lead
            Click(Panel + "/2_BtnClose");
            // The leader invites a third so a plain member is on hand to try a kick.
            other.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = third.Guid });
            GCRespInviteList invited = third.Receive<GCRespInviteList>();
            CGSendOperInvite take = new CGSendOperInvite { OperType = (int)Enum_InviteOperType.OPER_YES };
            take.AddInviteId(invited.GetInviteInfo(0).InviteId);
            third.Send(take);
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 3, 5f));
            // The member's kick is refused with prompt 302520, the same id the server gives the
            // member's switch and call at the auto-team test.
            third.Send(new CGDeleteTeamMember { PlayerId = other.PlayerId });
            Assert.Equal(302520, third.Receive<GCCommonPromptRet>().MessageId);
            // The third then leaves by itself and gets Type 1; a kicked member gets Type 2, as
            // checked after the kick below.
            third.Send(new CGQuiteTeam());
            Assert.Equal(1, third.Receive<GCRespLeaveTeam>().Type);
            other.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
            // The lead passes to the hero while the third's leave brings the count back to 2.
            Assert.True(m_game.RunUntil(() => Model.isLeader && Model.TeamInfo.teamMemberListCount == 2, 5f));
            // A tenth of a second more so the leader-change tip is up before it is checked.
            m_game.Player.Run(0.1f);
            Assert.True(GameFixture.Shows(string.Format(TeamTips.WhoBecomeLeaderTeam, GameFixture.RoleName)));

            // the leader's menu on a mate of MainPanel's team list: where it is, then the kick
            Transform mate = GameObject.Find(Mission + "/TeamList/TeamGrid").GetComponentsInChildren<TeamItemInMain>(false)
                .Select(i => i.transform).First(t => t.Find("NameLabel").GetComponent<UILabel>().text == "Mate88c");
            // Clicking a mate's item opens the leader's menu on it; the menu label shows where the
            // mate is once the answer arrives.
            Click(mate);
            UILabel where = mate.Find("LeaderMenuPanel/Label").GetComponent<UILabel>();
            Assert.True(m_game.RunUntil(() => where.gameObject.activeInHierarchy && where.text == "主城 1线", 5f));
            // The kick asks for confirmation; afterwards the kicked leader gets Type 2 and the
            // team holds the hero alone.
            Click(mate.Find("LeaderMenuPanel/Btn_Kick"));
            Confirm();
            Assert.Equal(2, other.Receive<GCRespLeaveTeam>().Type);
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 1, 5f));
            Assert.True(GameFixture.Shows(string.Format(TeamTips.WhoKickByTeam, "Mate88c")));
        }
    }

    [Fact]
    public void TheLeaderIsFollowedAndCallsItsMatesWhoMayRefuse()
    {
        using (OtherPlayer other = Leader(m_game, "Mate88e"))
        {
            Join(other);

            // asked to follow, the hero refuses with the notice's button
            other.Send(new CGOperTeamFollow { Follow = 1 });
            Assert.True(m_game.RunUntil(() => Notice() != null, 5f));
            Assert.Equal(string.Format(Config.GetDictionary(7807)._CN, "Mate88e"), Notice().Find("Anchor_Center/txt_message").GetComponent<UILabel>().text);
            // Refusing closes the notice and leaves Model.IsFollow false.
            Click(Notice().Find("btn_no"));
            Assert.True(m_game.RunUntil(() => Notice() == null, 3f));
            Assert.False(Model.IsFollow);

            // made leader on the team tab, the hero starts following from MissionInMain's button
            if (!GameObject.Find(Mission + "/TeamBtn").GetComponent<UIToggle>().value)
                Click(Mission + "/TeamBtn");
            other.Send(new CGChangeTeamLeader { NewLeader = PersonControl.Instance.playerId });
            Assert.True(m_game.RunUntil(() => Model.isLeader && GameObject.Find(Mission + "/TeamFollowBtn") != null, 5f));
            Click(Mission + "/TeamFollowBtn");
            Assert.Equal(GameFixture.RoleName, other.Receive<GCNotifyTeamFollow>().LeaderName);
            // The mate's server role is moved 1000 from the hero, so the later check within 200
            // shows the follow start pulled it back.
            Role mate = m_game.Server.Game.SessionOf(other.PlayerId).Role;
            mate.PosX = Hero.Role.PosX + 1000;
            // The mate agrees; the hero's model then holds the follow state with the mate in
            // TeamFollowList.
            other.Send(new CGAgreeTeamFollow { Agree = 1 });
            Assert.True(m_game.RunUntil(() => Model.IsTeamLeaderFollowState() && Model.TeamFollowList.Contains(other.PlayerId), 5f));
            // the follower left behind is put beside its leader
            Assert.True(m_game.RunUntil(() => System.Math.Abs(mate.PosX - Hero.Role.PosX) <= 200, 3f));
            // The follow button's sprite marks following as on; the next click turns it off.
            Assert.Equal("zhujiemian02_gensuizhong_01", GameObject.Find(Mission + "/TeamFollowBtn/Bg").GetComponent<UISprite>().spriteName);
            Click(Mission + "/TeamFollowBtn");
            Assert.True(m_game.RunUntil(() => !Model.IsFollow, 5f));

            // the call: the mate who takes it with the transfer is carried to the leader's scene
            Click(Mission + "/TeamCallBtn");
            GCNotifyTeamCall call = other.Receive<GCNotifyTeamCall>();
            Assert.Equal(GameFixture.RoleName, call.LeaderName);
            Assert.Equal(Hero.Role.SceneId, call.SceneId);
            other.Send(new CGAgreeTeamCall { Agree = 1, Trans = 1 });
            Assert.Equal(Hero.Role.SceneId, other.Receive<GCNotifyChangeScene>().BaseSceneId);
        }
    }

    // The notice of a call or a follow (TeamNotifyPanel), once started.
    Transform Notice()
    {
        // Null while no TeamNotifyPanel exists. Each call runs one frame, so polling Notice in
        // RunUntil also moves the game on.
        TeamNotifyPanel notice = GameObject.FindObjectOfType(typeof(TeamNotifyPanel)) as TeamNotifyPanel;
        if (notice == null)
            return null;
        m_game.Player.Frame();
        return notice.transform;
    }

    [Fact]
    public void ALeaderRecruitsFromTeamPanelAndTheNoticesAreListed()
    {
        // The notices and targets below are for a hero of levels 0-9 (other tests raise it).
        int level = PersonControl.Instance.level;
        // Raised to 5 for the level checks below; the finally block levels back to the value read
        // before.
        m_game.Gm("levelup 5");
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.level == 5, 3f));
        try { RecruitAndList(); }
        finally { m_game.Gm("levelup " + level); }
    }

    void RecruitAndList()
    {
        using (OtherPlayer other = Leader(m_game, "Mate89a"))
        using (OtherPlayer third = Leader(m_game, "Mate89b"))
        {
            // A second leader publishes a notice (CopyId -1, levels 1-9) before the hero leads the
            // other team, so that notice is listed beside the hero's.
            third.Send(new CGTeamPublish { CopyId = -1, StartLevel = 1, EndLevel = 9 });
            Assert.Equal(0, third.Receive<GCTeamPublishRet>().RetCode);
            JoinAndLead(other);
            OpenTeamPanel();
            Tab("btn_Publish");
            Assert.NotNull(WaitItem("野外练级"));
            // The publish button reads TeamPublishLabel2 before publishing and TeamPublishLabel3
            // while the hero's notice stands.
            Assert.Equal(TeamTips.TeamPublishLabel2, GameObject.Find(Panel + "/ListInfo/btn_TeamPublish/Label").GetComponent<UILabel>().text);

            // the targets of TeamMatch; one whose level the hero lacks is refused with the game's tip
            Click(Panel + "/ListInfo/btn_TeamPublish");
            string publish = Panel + "/TeamPublishPanel(Clone)";
            Assert.True(m_game.RunUntil(() => GameObject.Find(publish + "/CopyId/CheckToggle3") != null, 3f));
            // A tenth of a second so TeamPublishPanel's toggles have started before the click.
            m_game.Player.Run(0.1f);
            Click(publish + "/CopyId/CheckToggle3");
            UILabel[] targets = GameObject.Find(publish + "/TeamMatchPanel(Clone)/ScrollView/ScrollGrid").GetComponentsInChildren<UILabel>();
            // CheckToggle3 opens TeamMatchPanel with these two targets; the first is refused by
            // level with the game's tip.
            Assert.Equal(new[] { "挑战副本", "挑战副本（困难）" }, targets.Select(l => l.text).ToArray());
            m_game.Player.Run(0.1f);
            Click(targets[0].transform.parent);
            Assert.True(GameFixture.Shows(string.Format(Config.GetDictionary(7820)._CN, Config.GetDictionary(3138)._CN)));

            // the wild at the hero's levels: published, and listed with the other notice
            Click(publish + "/CopyId/CheckToggle4");
            // Level toggle 2 covers 0-9, which holds the hero's level 5.
            Assert.Equal("0-9", GameObject.Find(publish + "/Level/CheckToggle2/Label").GetComponent<UILabel>().text);
            Click(publish + "/Level/CheckToggle2");
            // a target refused after that leaves the wild to publish
            Click(publish + "/CopyId/CheckToggle3");
            m_game.Player.Run(0.1f);
            // Picking a target again is refused too, so 2_BtnYes publishes the wild choice: CopyId
            // -1, levels 0-9, as the server's party shows below.
            Click(GameObject.Find(publish + "/TeamMatchPanel(Clone)/ScrollView/ScrollGrid").GetComponentInChildren<UILabel>().transform.parent);
            Click(publish + "/2_BtnYes");
            Transform mine = WaitItem(GameFixture.RoleName);
            Assert.True(Model.IsInTeamPublish());
            Assert.True(GameFixture.Shows(Config.GetDictionary(7818)._CN));
            // "2/4": the hero and the other player in a team of at most four.
            Assert.Equal("2/4", mine.Find("txt_num").GetComponent<UILabel>().text);
            Assert.Equal(string.Format(Config.GetDictionary(3082)._CN, "0-9"), mine.Find("txt_level").GetComponent<UILabel>().text);
            // The other leader's notice is still listed beside the hero's.
            Assert.NotNull(Item("Mate89b"));
            Assert.Equal("0-9", Hero.Role.Party.StartLevel + "-" + Hero.Role.Party.EndLevel);
            Assert.Equal(-1, Hero.Role.Party.CopyId);

            // the leader's notice taken back
            Assert.Equal(TeamTips.TeamPublishLabel3, GameObject.Find(Panel + "/ListInfo/btn_TeamPublish/Label").GetComponent<UILabel>().text);
            // Clicked while published, the button takes the notice back; the server's party is no
            // longer Published.
            Click(Panel + "/ListInfo/btn_TeamPublish");
            Assert.True(m_game.RunUntil(() => !Model.IsInTeamPublish(), 5f));
            Assert.False(Hero.Role.Party.Published);
        }
    }

    [Fact]
    public void AutoTeamQuickJoinAndCallsKeepToTheLeaderAndTheNotices()
    {
        using (OtherPlayer other = Leader(m_game, "Mate89c"))
        using (OtherPlayer loner = new OtherPlayer(m_game.Server, "Mate89d"))
        {
            JoinAndLead(other);
            OpenTeamPanel();
            Tab("btn_Accept");
            // The leader turns on auto-receive from the Accept tab; the check mark shows and the
            // member is told IsAutoTeam 1.
            Click(Panel + "/ListInfo/AutoReceive");
            Assert.True(m_game.RunUntil(() => Model.getIsAutoTeam(), 5f));
            Assert.True(GameObject.Find(Panel + "/ListInfo/AutoReceive/Check").activeSelf);
            Assert.Equal(1, other.Receive<GCRespSwitchAutoTeam>().IsAutoTeam);
            // at once again: the game's own wait
            Click(Panel + "/ListInfo/AutoReceive");
            Assert.True(GameFixture.Shows(Config.GetDictionary(9558)._CN));
            Assert.True(Model.getIsAutoTeam());

            // a member may neither switch nor call; a player alone has no team to call for
            other.Send(new CGSwitchAutoTeam { IsAutoTeam = 0 });
            Assert.Equal(302520, other.Receive<GCCommonPromptRet>().MessageId);
            other.Send(new CGCallPersonTeam { CopyId = 11, StartLv = 1, EndLv = 9 });
            Assert.Equal(302520, other.Receive<GCCallPersonTeamRet>().RetCode);
            // A player with no team gets 302523 for the call, unlike the member's 302520.
            loner.Send(new CGCallPersonTeam { CopyId = 11, StartLv = 1, EndLv = 9 });
            Assert.Equal(302523, loner.Receive<GCCallPersonTeamRet>().RetCode);

            // quick join: none noticed for the copy, then into the leader's notice
            loner.Send(new CGQuickJoinTeam { CopyId = 11, StartLv = 1, EndLv = 9 });
            // Before any notice for copy 11 the quick join answers 2; once the hero publishes copy
            // 11 at levels 1-9 it puts the loner into the team (Type 2, RetCode 0).
            Assert.Equal(2, loner.Receive<GCQuickJoinTeamRet>().RetCode);
            // Published through the model, not TeamPublishPanel.
            Model.SendTeamPublishMsg(11, 1, 9);
            Assert.True(m_game.RunUntil(() => Model.IsInTeamPublish(), 5f));
            loner.Send(new CGQuickJoinTeam { CopyId = 11, StartLv = 1, EndLv = 9 });
            Assert.Equal(2, loner.Receive<GCEnterTeamRet>().Type);
            Assert.Equal(0, loner.Receive<GCQuickJoinTeamRet>().RetCode);
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 3, 5f));
        }
    }

    // The leader's wish to enter the trial copy (CopyScene 1001), as SingleOrTeamCopy sends it.
    static CGApplyEnterSence Enter()
    {
        // Difficulty 0 of copy 1001; the tests send it from whichever client is to ask.
        return new CGApplyEnterSence { CopySceneId = 1001, DifficultType = 0 };
    }

    // Another player joins the team the other leads, by its invite.
    static void Admit(OtherPlayer leader, OtherPlayer joiner)
    {
        leader.Send(new CGSendInvite { InviteType = Enum_InviteType.Type_LoverTeam, ToPlayerGuId = joiner.Guid });
        CGSendOperInvite take = new CGSendOperInvite { OperType = (int)Enum_InviteOperType.OPER_YES };
        // The joiner's first invite entry is taken as the one just sent, so the joiner must have
        // no other invite pending.
        take.AddInviteId(joiner.Receive<GCRespInviteList>().GetInviteInfo(0).InviteId);
        joiner.Send(take);
        Assert.Equal(2, joiner.Receive<GCEnterTeamRet>().Type);
    }

    [Fact]
    public void AVoteToEnterACopyAsksEachMemberAndOneRefusalEndsIt()
    {
        using (OtherPlayer other = Leader(m_game, "Mate90a"))
        using (OtherPlayer third = new OtherPlayer(m_game.Server, "Mate90b"))
        {
            // The team is the other as leader, the hero and the third.
            Join(other);
            Admit(other, third);
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 3, 5f));

            // the leader's wish opens TeamConfirmPanel; the hero agrees and waits for the others
            other.Send(Enter());
            // The leader's request answers RetCode 1 and starts the vote for the members.
            Assert.Equal(1, other.Receive<GCRespApplyEnterSenceRet>().RetCode);
            string confirm = "/UI Root/Camera/StretchObj/TeamConfirmPanel(Clone)";
            Assert.True(m_game.RunUntil(() => GameObject.Find(confirm) != null, 5f));
            // The confirm message is formatted with the leader's name, the copy name, and 3 and 4.
            Assert.Equal(string.Format(Config.GetDictionary(7800)._CN, "Mate90a", "试炼副本", 3, 4),
                GameObject.Find(confirm + "/Anchor_Center/txt_message").GetComponent<UILabel>().text);
            // A tenth of a second so the confirm panel's buttons have started before the click.
            m_game.Player.Run(0.1f);
            Click(confirm + "/btn_ok");
            // The leader learns of the hero's agreement by its playerId, and the hero's client
            // shows TeamConfirmWaitPanel.
            Assert.Equal(PersonControl.Instance.playerId, other.Receive<GCRespVoteAgree>().PlayerId);
            Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.TeamConfirmWaitPanel) != null
                && UIControl.GetPanel(Panels.TeamConfirmWaitPanel).IsShown, 3f));

            // the third refuses: the vote ends for all, no one enters
            third.Receive<GCRespStartVoteEnterSence>();
            third.Send(new CGVoteEnterSence { IsEnterSence = 0 });
            Assert.Equal("Mate90b", other.Receive<GCRespVoteOppose>().PlayerName);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(7841)._CN, "Mate90b")), 3f));
            Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.TeamConfirmWaitPanel) == null, 3f));
            // With a 0.5 timeout, Receive gives null, so no all-agreed message reached the leader;
            // the hero stays in scene 11.
            Assert.Null(other.Receive<GCRespAllVoteSucc>(0.5));
            Assert.Equal(11, Hero.Role.SceneId);

            // asked again, the hero refuses with the panel's other button
            other.Send(Enter());
            Assert.True(m_game.RunUntil(() => GameObject.Find(confirm) != null, 5f));
            m_game.Player.Run(0.1f);
            Click(confirm + "/btn_no");
            // Refusing with btn_no tells the leader the hero's name.
            Assert.Equal(GameFixture.RoleName, other.Receive<GCRespVoteOppose>().PlayerName);
        }
    }

    [Fact]
    public void TheLeaderSeesTheVotesAndAllAgreeingCarriesTheTeamIntoTheCopy()
    {
        using (OtherPlayer other = Leader(m_game, "Mate90c"))
        using (OtherPlayer third = new OtherPlayer(m_game.Server, "Mate90d"))
        using (OtherPlayer fourth = new OtherPlayer(m_game.Server, "Mate90e"))
        {
            // a team of two others: the member's agreement takes both into the copy's scene
            Admit(other, third);
            // A member's request is refused with 302520; only the leader's starts the vote.
            third.Send(Enter());
            Assert.Equal(302520, third.Receive<GCCommonPromptRet>().MessageId);
            other.Send(Enter());
            third.Receive<GCRespStartVoteEnterSence>();
            third.Send(new CGVoteEnterSence { IsEnterSence = 1 });
            // Both get the all-agreed message, the copy's creation, and a scene change to 1001 at
            // PosX 3200, then finish entering with CGEnterScene.
            foreach (OtherPlayer member in new[] { other, third })
            {
                Assert.Equal(1001, member.Receive<GCRespAllVoteSucc>().SceneId);
                Assert.Equal(0, member.Receive<GCCreateCopySceneRet>().RetCode);
                GCNotifyChangeScene change = member.Receive<GCNotifyChangeScene>();
                Assert.Equal(1001, change.BaseSceneId);
                Assert.Equal(3200, change.Position.PosX);
                member.Send(new CGEnterScene { SceneId = change.BaseSceneId });
                member.Receive<GCEnterSceneRet>();
            }
            // leaving the team inside its copy sends the member out of it
            third.Send(new CGQuiteTeam());
            third.Receive<GCRespLeaveTeam>();
            Assert.Equal(2, third.Receive<GCRespLeaveScene>().Type);

            // the hero leads: TeamConfirmInfoPanel shows each member's vote
            Admit(other, fourth);
            JoinAndLead(other);
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 3, 5f));
            // Sent straight from the hero's client through NetManager, as the leader's request.
            NetManager.Instance.SendToGameServer(Enter());
            Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.TeamConfirmInfoPanel) != null, 5f));
            // One MemberConfirmInfo per other member, in the order asserted; each starts with the
            // state text 302512.
            MemberConfirmInfo[] votes = UIControl.GetPanel(Panels.TeamConfirmInfoPanel).GetComponentsInChildren<MemberConfirmInfo>(false);
            Assert.Equal(new[] { "Mate90c", "Mate90e" }, votes.Select(v => v.transform.Find("Name").GetComponent<UILabel>().text).ToArray());
            Assert.All(votes, v => Assert.Equal(Config.GetDictionary(302512)._CN, v.transform.Find("State").GetComponent<UILabel>().text));
            other.Receive<GCRespStartVoteEnterSence>();
            other.Send(new CGVoteEnterSence { IsEnterSence = 1 });
            // votes[0] is Mate90c: its agreement turns its state to 7798, and the fourth's refusal
            // turns votes[1] to 7799.
            Assert.True(m_game.RunUntil(() => votes[0].transform.Find("State").GetComponent<UILabel>().text == Config.GetDictionary(7798)._CN, 3f));
            fourth.Receive<GCRespStartVoteEnterSence>();
            fourth.Send(new CGVoteEnterSence { IsEnterSence = 0 });
            Assert.True(m_game.RunUntil(() => votes[1].transform.Find("State").GetComponent<UILabel>().text == Config.GetDictionary(7799)._CN, 3f));
            // After the refusal the panel closes and the hero stays in scene 11.
            Assert.True(m_game.RunUntil(() => UIControl.GetPanel(Panels.TeamConfirmInfoPanel) == null, 3f));
            Assert.Equal(11, Hero.Role.SceneId);
        }
    }

    // The hire panel as SingleOrTeamCopy's hire button opens it for the trial copy (CopyScene 1001).
    TeamHirePanel OpenHire()
    {
        // Asks the server for the copy's mercenary list, creates the panel if it does not exist,
        // then hides and re-inits it so each call shows it afresh.
        Model.SendAskLansquenetInfoMsg(1001);
        if (UIControl.GetPanel(Panels.TeamHirePanel) == null)
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamHirePanel);
        TeamHirePanel panel = UIControl.GetPanel(Panels.TeamHirePanel) as TeamHirePanel;
        panel.Hide();
        panel.InitHirePanel(1001);
        // Two cells: the two players made outside any team in the hire test.
        Assert.True(m_game.RunUntil(() => panel.IsShown && panel.GetComponentsInChildren<TeamHireCellPanel>().Length == 2, 5f));
        m_game.Player.Run(0.1f);
        return panel;
    }

    [Fact]
    public void ALeaderHiresMercenariesForGoldAndMayDismissThem()
    {
        using (OtherPlayer other = Leader(m_game, "Mate91a"))
        using (OtherPlayer first = new OtherPlayer(m_game.Server, "Mate91b"))
        using (OtherPlayer second = new OtherPlayer(m_game.Server, "Mate91c"))
        {
            JoinAndLead(other);
            TeamHirePanel panel = OpenHire();
            TeamHireCellPanel[] cells = panel.GetComponentsInChildren<TeamHireCellPanel>();
            Assert.Equal(new[] { "Mate91b", "Mate91c" }, cells.Select(c => c.transform.Find("0_NameLabel").GetComponent<UILabel>().text).ToArray());
            Assert.Equal("弈剑", cells[0].transform.Find("1_CareerLabel").GetComponent<UILabel>().text);
            // A hire costs 100; the times label is formatted with 2.
            Assert.Equal("100", cells[0].transform.Find("3_MoneyLabel").GetComponent<UILabel>().text);
            Assert.Equal(string.Format(Config.GetDictionary(7837)._CN, 2), panel.transform.Find("6_TimesLabel").GetComponent<UILabel>().text);

            // no one ticked: the game's tip, no one hired
            Click(panel.transform.Find("4_HireBtn"));
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(7838)._CN), 3f));
            Assert.Equal(2, Model.TeamInfo.teamMemberListCount);
            panel = OpenHire();
            cells = panel.GetComponentsInChildren<TeamHireCellPanel>();

            // without the gold (what earlier tests gave taken back): the game's tip, no one hired
            m_game.Server.Game.Area<Bag>().TakeMoney(Hero, ItemDef.VirtualType.COIN, Hero.Role.Gold);
            Click(cells[0].transform.Find("4_Toggle"));
            Click(panel.transform.Find("4_HireBtn"));
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(300605)._CN), 3f));
            Assert.Equal(2, Model.TeamInfo.teamMemberListCount);
            // With 300 gold one hire costing 100 goes through, leaving 300 - 100 = 200 on the
            // server, and the client follows.
            m_game.Gm("money 300");
            panel = OpenHire();
            Click(panel.GetComponentsInChildren<TeamHireCellPanel>()[0].transform.Find("4_Toggle"));
            Click(panel.transform.Find("4_HireBtn"));

            // hired: the team shows the mercenary, the gold is taken
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 3, 5f));
            Assert.True(GameFixture.Shows(Config.GetDictionary(7839)._CN));
            Msg_TeamMemberInfo hired = Model.TeamInfo.teamMemberListList.First(m => m.PlayerName == "Mate91b");
            // The model marks the new member as hired, not as a player.
            Assert.True(Model.IsHiredMember(hired.PlayerId));
            Assert.Equal(200, Hero.Role.Gold);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gold == Hero.Role.Gold, 3f));

            // dismissed from its menu on MainPanel's team list
            Transform item = GameObject.Find(Mission + "/TeamList/TeamGrid").GetComponentsInChildren<TeamItemInMain>(false)
                .Select(i => i.transform).First(t => t.Find("NameLabel").GetComponent<UILabel>().text == "Mate91b");
            m_game.Player.Run(0.1f);
            // A hired member's level label shows this text rather than a number.
            Assert.Equal("[FFF68C]??", item.Find("HeadIcon/Lv").GetComponent<UILabel>().text);
            // On a hired mate the click opens LeaderHireMenuPanel, not the LeaderMenuPanel of a
            // player mate; its kick also asks for confirmation.
            Click(item);
            Click(item.Find("LeaderHireMenuPanel/Btn_Kick"));
            Confirm();
            Assert.True(m_game.RunUntil(() => Model.TeamInfo.teamMemberListCount == 2, 5f));
        }
    }
}
