/*
 * Drives the game's social features end to end. The hero is steered through its NGUI screens with
 * text commands to GameFixture (click, type, touch, stick), and time is advanced with
 * game.Player.Run or RunUntil. OtherPlayer connections to the same game server send requests and
 * read replies directly. Helpers build state in layers: Gm and Ask send single requests, Befriend,
 * Team and GiveFlowers set up two other players, and BeFriends, TeamUp and Marry do the same with
 * the hero through its boxes and panels. Several tests read or change the server's Role objects,
 * some under a lock on game.Server.Game. All tests share one GameFixture through the xUnit
 * collection, so level, gold, friends and mails carry from test to test, and Dispose only leaves
 * the hero's team.
 */
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// What players do with each other: friends, flowers, mail, sworn brothers, marriage and
// the wedding, with other players on the same stand-in server.
[Collection("Game")]
public class SocialTests : System.IDisposable
{
    /// <summary>
    /// Scene paths in the form GameObject.Find takes, starting from the root. Every longer path in
    /// the tests is built from these, so a renamed panel or child breaks all of them together.
    /// </summary>
    const string Social = "/UI Root/Camera/StretchObj/SocialPanel(Clone)/";
    const string Friends = Social + "FriendPanel/";
    const string Find = Friends + "RightPanel/FriendFindPanel/";
    const string FriendList = Friends + "RightPanel/FriendListPanel/";
    /// <summary>
    /// OK button of the shared TipsPanel box. Yes clicks it, and the tests use it for each confirm
    /// or tip box the game raises through that panel.
    /// </summary>
    const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";

    /// <summary>
    /// The shared fixture: the hero's client, the in-process server reached through game.Server,
    /// and the command interface. Every hero action below goes through it.
    /// </summary>
    readonly GameFixture game;

    public SocialTests(GameFixture game)
    {
        this.game = game;
    }

    // The hero leaves any team after each test.
    public void Dispose()
    {
        // TeamUp and Marry leave the hero in a team, so this lets the next test start outside one.
        // The wait is capped at 3 s and its result is not asserted.
        if (TeamModel.Instance.IsInTeam)
        {
            TeamModel.Instance.SendAskQuitTeamMsg();
            game.RunUntil(() => !TeamModel.Instance.IsInTeam, 3f);
        }
    }

    // A GM chat line ("@@name args") of another player, as a tester types it.
    static void Gm(OtherPlayer p, string line)
    {
        // Sent on the world channel with the "@@" prefix, so Gm(p, "levelup 10") sends the chat
        // text "@@levelup 10". No reply is read here, so callers that depend on the result wait
        // for it themselves, as GiveFlowers does with Msg_ItemData.
        Msg_ChatMessage msg = new Msg_ChatMessage();
        msg.ChannelType = (int)Enum_ChatChannelType.WORLD;
        msg.ChatContent = "@@" + line;
        CGChatMessage chat = new CGChatMessage();
        chat.Msg = msg;
        p.Send(chat);
    }

    // The friend gives the hero flowers (from "@@giveitem"): their intimacy grows by the count.
    static void GiveFlowers(OtherPlayer friend, long to, int count)
    {
        // The friend needs the flowers before it gives them. Receiving Msg_ItemData shows the
        // granted items reached its bag before the gift request is sent.
        Gm(friend, "giveitem 710001 " + count);
        Assert.NotNull(friend.Receive<Msg_ItemData>());
        CGGiveFlower give = new CGGiveFlower();
        give.PlayerGuid = to;
        // Sworn brotherhood and marriage set-ups call this with a count of 10.
        // SwornConditionsAreChecked reads an intimacy of 10 back after such a call.
        give.FlowerId = 1;
        give.GiveCount = count;
        friend.Send(give);
        Assert.Equal(0, friend.Receive<GCGiveFlowerRet>().RetCode);
    }

    // The hero asks the friend into a team from FriendPanel (the hero leads); the friend says yes.
    void TeamUp(OtherPlayer friend)
    {
        // Expects the hero and the friend to be friends already, so friend.Name appears as a row
        // of FriendListPanel. The team button's invite reaches the friend as GCRespInviteList, and
        // the friend accepts the first invite in it by its id.
        OpenSocial();
        ClickRow(FriendList + "ScrollView/ScrollGrid", friend.Name);
        game.Command("click " + FriendList + "FriendPanelButtons/3_TeamButton");
        CGSendOperInvite yes = new CGSendOperInvite();
        yes.OperType = (int)Enum_InviteOperType.OPER_YES;
        yes.AddInviteId(friend.Receive<GCRespInviteList>().GetInviteInfo(0).InviteId);
        friend.Send(yes);
        // Uses RunUntil's default timeout. Waiting for two members, not only for IsInTeam, makes
        // sure the friend has joined before the panel closes.
        Assert.True(game.RunUntil(() => TeamModel.Instance.IsInTeam && TeamModel.Instance.TeamInfo.teamMemberListCount == 2));
        CloseSocial();
    }

    // MainPanel's function button, then MainFuncPanel's social button.
    void OpenSocial()
    {
        // Opens the function menu, then the social panel from it. The fixed 1 s run lets both
        // panels appear before callers look up paths under SocialPanel(Clone).
        game.Command("click /UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        game.Command("click /UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/Grid2/SocialBtn");
        game.Player.Run(1f);
    }

    // SocialPanel's back, then MainFuncPanel put away (it goes once its tween has run).
    void CloseSocial()
    {
        // After the back click MainFuncPanel may already be gone, so the put-away button is
        // clicked only if the panel still exists. The final 3 s wait makes sure the panel is
        // closed, so the next OpenSocial starts from the same state.
        game.Command("click " + Social + "BackBtn");
        game.Player.Run(0.5f);
        if (UIControl.GetPanel(Panels.MainFuncPanel) != null)
            game.Command("click /UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/PutAwayBtn");
        Assert.True(game.RunUntil(() => UIControl.GetPanel(Panels.MainFuncPanel) == null, 3f));
    }

    // Chooses a tab with one click.
    void Tab(string path)
    {
        // Callers pass a toggle or tab button path. The 1 s run lets the chosen tab fill before
        // its labels or rows are read.
        game.Command("click " + path);
        game.Player.Run(1f);
    }

    // A label's text, null while it is not shown.
    static string Text(string path)
    {
        // GameObject.Find with a rooted path returns null for objects that are missing or
        // inactive. If an object is found but has no UILabel, GetComponent gives null and reading
        // .text throws, so callers pass only label paths.
        GameObject label = GameObject.Find(path);
        return label == null ? null : label.GetComponent<UILabel>().text;
    }

    // Sends OnClick to the row of the grid whose labels show text, as a tap would (rows share one
    // name).
    void ClickRow(string grid, string text)
    {
        // Rows are matched by the exact text of one of their labels, because same-named rows
        // cannot be told apart by a Find path. The first row with a matching label wins.
        // UICamera.Notify sends OnClick to that row object directly, without a screen touch. A
        // missing grid throws at GameObject.Find(grid).transform.
        foreach (Transform row in GameObject.Find(grid).transform)
            foreach (UILabel label in row.GetComponentsInChildren<UILabel>())
                if (label.text == text)
                {
                    UICamera.Notify(row.gameObject, "OnClick", null);
                    game.Player.Run(0.5f);
                    return;
                }
        Assert.Fail("no row shows " + text);
    }

    /// <summary>
    /// Counts active T components under the grid, the grid itself included, because
    /// GetComponentsInChildren skips inactive objects by default. It throws when the grid is
    /// absent, so callers that may run before the grid exists check GameObject.Find first inside
    /// RunUntil.
    /// </summary>
    static int Rows<T>(string grid) where T : Component
    {
        return GameObject.Find(grid).GetComponentsInChildren<T>().Length;
    }

    // The other player asks the hero to be friends and the hero says yes in the game's box.
    // Refused first, its request 5 s later keeps its box past the refused box's 10 s auto-hide.
    void BeFriends(OtherPlayer other, bool refusedFirst = false)
    {
        // The other player asks for the hero's guid under the hero's role name. The box text is
        // dictionary entry 7026 formatted with the asker's name, and GameFixture.Shows matches
        // that text on screen.
        CGAddFriend ask = new CGAddFriend();
        ask.FriendGuid = PersonControl.Instance.guid;
        ask.Type = (int)Enum_FriendType.ft_friend;
        ask.SubType = (int)Enum_FriendSubType.fst_normal;
        ask.PlayerName = GameFixture.RoleName;
        string box = string.Format(Config.GetDictionary(7026)._CN, other.Name);
        // Timing of the refused path: the first box is cancelled about 0.2 s after it shows, and 5
        // s pass before the second request. The check after 6 s more then falls about 11 s after
        // the first box appeared, later than that box's 10 s auto-hide.
        if (refusedFirst)
        {
            other.Send(ask);
            Assert.True(game.RunUntil(() => GameFixture.Shows(box)));
            game.Player.Run(0.2f);
            game.Command("click /UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
            game.Player.Run(5f);
        }
        other.Send(ask);
        Assert.True(game.RunUntil(() => GameFixture.Shows(box)));
        if (refusedFirst)
        {
            game.Player.Run(6f);
            Assert.True(GameFixture.Shows(box));
        }
        // GCAddFriendRet to the other player shows the server made the friendship. The last second
        // lets the hero's friend list take in the new friend.
        Yes();
        Assert.NotNull(other.Receive<GCAddFriendRet>());
        game.Player.Run(1f);
    }

    // OK in the game's confirm box, once its buttons are bound (its Start, the frame after it shows).
    void Yes()
    {
        game.Player.Run(0.2f);
        game.Command("click " + Confirm);
    }

    /// <summary>
    /// The NPC menu that Menu waits on and AtNpc clicks in. It hangs under a different root object
    /// than the other panels used here.
    /// </summary>
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    /// <summary>
    /// Scene paths of three NPCs in the city scene (id 11), which Menu asserts before walking. The
    /// object names must match exactly.
    /// </summary>
    const string Matchmaker = "/_6_NPC/NPC_Friend/红娘", Elder = "/_6_NPC/NPC_Friend/结义长老", Envoy = "/_6_NPC/NPC_Friend/阵营使者";

    // Walks to a few metres south-west of the city's NPC (the joystick south, then a touch on the
    // ground; the hero not between the camera and the NPC), touches it and waits for its menu to
    // show the button of the function of that place in its NpcBase row (the buttons are named by it).
    static string Button(int function)
    {
        // Function 2, for example, gives "Grid/90002 /FunctionBtn". The space before the slash is
        // part of the path as built here.
        return "Grid/" + (90000 + function) + " /FunctionBtn";
    }

    void Menu(string npc, int function)
    {
        // Only scene 11 is supported, since the NPC paths belong to that scene.
        Assert.Equal(11, SceneManager.Instance.CurrentSceneID);
        Vector3 at = GameObject.Find(npc).transform.position;
        // Up to ten 0.7 s pushes of the stick, which stop once the NPC's z is at least 3 more than
        // the hero's. With the NPC at z 40 and the hero at z 45, pushes continue until the hero's
        // z is 37 or lower.
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            game.Command("stick 0 -1 0.5");
            game.Player.Run(0.7f);
        }
        // InvariantCulture keeps a dot as the decimal mark on any machine, so the command reads
        // the coordinates correctly. The touch goes 3 less in x and 1 less in z than the NPC.
        game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x - 3f, at.z - 1f));
        // The walk's result is not asserted. If the hero stops more than 4 m away, the NPC touch
        // still goes, and the 5 s menu wait below catches the failure.
        game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        game.Command("touch " + npc);
        // The menu counts as ready when Screen's listing contains the function's button path.
        Assert.True(game.RunUntil(() => game.Screen().Contains("button " + Button(function)), 5f));
        game.Player.Run(0.1f); // the buttons' Start joins their clicks
    }

    /// <summary>
    /// Menu, then a click on the function's button, then 0.2 s for the resulting panel or tip to
    /// start. Callers wait for whatever that function shows.
    /// </summary>
    void AtNpc(string npc, int function)
    {
        Menu(npc, function);
        game.Command("click " + Title + "/" + Button(function));
        game.Player.Run(0.2f);
    }

    /// <summary>
    /// Sends a request of any relation type from one other player; these tests use ft_friend,
    /// ft_mask and ft_enemyPlayer. Unlike BeFriends, it sets no PlayerName and reads no reply.
    /// </summary>
    static void Ask(OtherPlayer from, long guid, Enum_FriendType type)
    {
        CGAddFriend ask = new CGAddFriend();
        ask.FriendGuid = guid;
        ask.Type = (int)type;
        ask.SubType = (int)Enum_FriendSubType.fst_normal;
        from.Send(ask);
    }

    [Fact]
    public void FriendIsFoundAskedAndListed()
    {
        // Both names contain "81", so the first search, for "81", must list at least these two
        // rows.
        using (OtherPlayer pal = new OtherPlayer(game.Server, "Pal81"))
        using (OtherPlayer mate = new OtherPlayer(game.Server, "Mate81"))
        {
            OpenSocial();
            Tab(Friends + "Options/SearchToggle");
            // A search that finds both, then a narrower one: the earlier rows all go.
            string grid = Find + "ListPart/ScrollView/ScrollGrid";
            game.Command("type " + Find + "SearchPart/FriendInput 81");
            game.Command("click " + Find + "SearchPart/FindButton");
            // The grid may not exist until the first reply arrives, so its existence is checked
            // before Rows runs.
            Assert.True(game.RunUntil(() => GameObject.Find(grid) != null && Rows<FriendItem>(grid) >= 2));
            game.Command("type " + Find + "SearchPart/FriendInput Pal81");
            game.Command("click " + Find + "SearchPart/FindButton");
            string row = Find + "ListPart/ScrollView/ScrollGrid/FriendItem(Clone)";
            Assert.True(game.RunUntil(() => GameObject.Find(row) != null));
            // Waiting for exactly one row checks that the narrower search replaced the earlier
            // rows instead of adding to them.
            Assert.True(game.RunUntil(() => Rows<FriendItem>(grid) == 1));
            Assert.Equal("Pal81", Text(row + "/Labels/2_NameLabel"));
            // On the search tab, the status column's title is dictionary entry 500278.
            Assert.Equal(Config.GetDictionary(500278)._CN, Text(Find + "ListPart/TitleLabels/StatusTitle"));

            // The request goes to the other player, whose own request back makes them friends.
            game.Command("click " + row);
            // A row is chosen first, so the add button sends the request for that row's player.
            game.Command("click " + Find + "Buttons/1_AddFriendButton");
            // asked.FriendGuid carries the hero's guid, and Pal's request back uses it. The
            // GCAddFriendRet that follows must name the hero.
            GCFriendApplyNotify asked = pal.Receive<GCFriendApplyNotify>();
            Assert.Equal(GameFixture.RoleName, asked.PlayerName);
            Ask(pal, asked.FriendGuid, Enum_FriendType.ft_friend);
            Assert.Equal(GameFixture.RoleName, pal.Receive<GCAddFriendRet>().FriendName);
            // Mate uses BeFriends' refused-first path, so one test covers both the request from
            // the panel and the refused-then-accepted box.
            BeFriends(mate, true);

            Tab(Friends + "Options/FriendListToggle");
            // The counter text and the row count are checked against the client's whole friend
            // list, since friends made in earlier tests with the shared hero are listed too.
            Assert.True(game.RunUntil(() => FriendManager.Instance.isFriend(pal.Guid) && FriendManager.Instance.isFriend(mate.Guid)));
            int count = FriendManager.Instance.FriendList.Count;
            Assert.Equal(string.Format(Config.GetDictionary(500276)._CN, count), Text(FriendList + "FriendCount"));
            Assert.Equal(count, Rows<FriendItem>(FriendList + "ScrollView/ScrollGrid"));
            Assert.Contains("Mate81", game.Screen());
            CloseSocial();
        }
    }

    [Fact]
    public void SearchingForYourselfShowsTheTipAndSendsNothing()
    {
        // Searching for the hero's own name shows tip 500273 and no result row. Yes closes that
        // tip box before the social panel is closed.
        OpenSocial();
        Tab(Friends + "Options/SearchToggle");
        game.Command("type " + Find + "SearchPart/FriendInput " + GameFixture.RoleName);
        game.Command("click " + Find + "SearchPart/FindButton");
        Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500273)._CN)));
        Assert.Null(GameObject.Find(Find + "ListPart/ScrollView/ScrollGrid/FriendItem(Clone)"));
        Yes();
        CloseSocial();
    }

    // Two other players become friends: one asks, the other asks back.
    static void Befriend(OtherPlayer a, OtherPlayer b)
    {
        // The order is fixed: a asks, b is notified with a's name, and b asks back. Only then do
        // both get GCAddFriendRet with RetCode 0.
        Ask(a, b.Guid, Enum_FriendType.ft_friend);
        Assert.Equal(a.Name, b.Receive<GCFriendApplyNotify>().PlayerName);
        Ask(b, a.Guid, Enum_FriendType.ft_friend);
        Assert.Equal(0, a.Receive<GCAddFriendRet>().RetCode);
        Assert.Equal(0, b.Receive<GCAddFriendRet>().RetCode);
    }

    /// <summary>
    /// Asks for p's own list of one relation type and returns the next GCAskFriendListRet that p
    /// receives.
    /// </summary>
    static GCAskFriendListRet List(OtherPlayer p, Enum_FriendType type)
    {
        CGAskFriendList ask = new CGAskFriendList();
        ask.Type = (int)type;
        p.Send(ask);
        return p.Receive<GCAskFriendListRet>();
    }

    [Fact]
    public void FriendsAreKeptOnBothSidesUntilDeletedOrBlacklisted()
    {
        using (OtherPlayer a = new OtherPlayer(game.Server, "Ann81"))
        using (OtherPlayer b = new OtherPlayer(game.Server, "Ben81"))
        using (OtherPlayer c = new OtherPlayer(game.Server, "Cid81"))
        {
            // a is friends with both b and c. Asking b again returns 500205, and b's list has
            // Ann81 first, since these new players have no other friends.
            Befriend(a, b);
            Befriend(a, c);
            Ask(a, b.Guid, Enum_FriendType.ft_friend);
            Assert.Equal(500205, a.Receive<GCAddFriendRet>().RetCode);
            Assert.Equal("Ann81", List(b, Enum_FriendType.ft_friend).GetFriendList(0).FriendName);

            CGDeleteFriend delete = new CGDeleteFriend();
            delete.FriendGuid = b.Guid;
            delete.Type = (int)Enum_FriendType.ft_friend;
            delete.SubType = (int)Enum_FriendSubType.fst_normal;
            // Only a sends the delete, but b's friend list is emptied too. Sending the same delete
            // again returns 500207.
            a.Send(delete);
            Assert.Equal("Ben81", a.Receive<GCDeleteFriendRet>().PlayerName);
            Assert.Equal(0, List(b, Enum_FriendType.ft_friend).friendListList.Count);
            a.Send(delete);
            Assert.Equal(500207, a.Receive<GCDeleteFriendRet>().RetCode);

            // The blacklist ends a friendship on both sides.
            Ask(a, c.Guid, Enum_FriendType.ft_mask);
            // The reply's Type shows the request went to the mask list. After it, a's and c's
            // friend lists are both empty, and c appears in a's mask list.
            Assert.Equal((int)Enum_FriendType.ft_mask, a.Receive<GCAddFriendRet>().Type);
            Assert.Equal(0, List(a, Enum_FriendType.ft_friend).friendListList.Count);
            Assert.Equal("Cid81", List(a, Enum_FriendType.ft_mask).GetFriendList(0).FriendName);
            Assert.Equal(0, List(c, Enum_FriendType.ft_friend).friendListList.Count);
        }
    }

    [Fact]
    public void TrackingAnEnemyElsewhereAsksFirstThenGivesItsPlace()
    {
        using (OtherPlayer a = new OtherPlayer(game.Server, "Ada81"))
        using (OtherPlayer b = new OtherPlayer(game.Server, "Bob81"))
        {
            // Ada adds Bob as an enemy, and Bob is told. Bob then enters scene 12 so that it is
            // somewhere else when Ada tracks it.
            Ask(a, b.Guid, Enum_FriendType.ft_enemyPlayer);
            Assert.Equal("Ada81", b.Receive<GCEnemyAddNotify>().EnemyName);
            CGEnterScene away = new CGEnterScene();
            away.SceneId = 12;
            b.Send(away);
            b.Receive<GCEnterSceneRet>();

            // With NeedConfirm 1 the reply sets Confirm to 1 and gives the scene id 12. Sent again
            // with NeedConfirm 0, the reply gives Confirm 0 and Bob's position, compared with the
            // server's own PosX for Bob.
            CGTrackingEnemy track = new CGTrackingEnemy();
            track.EnemyGuid = b.Guid;
            track.NeedConfirm = 1;
            a.Send(track);
            GCTrackingEnemyRet asked = a.Receive<GCTrackingEnemyRet>();
            Assert.Equal(1, asked.Confirm);
            Assert.Equal(12, asked.SceneId);
            track.NeedConfirm = 0;
            a.Send(track);
            GCTrackingEnemyRet place = a.Receive<GCTrackingEnemyRet>();
            Assert.Equal(0, place.Confirm);
            Assert.Equal(game.Server.Game.SessionOf(b.PlayerId).Role.PosX, place.PosX);

            // Once Bob disconnects and its session is gone from the server, the same tracking
            // request returns 500208.
            b.Dispose();
            Assert.True(game.RunUntil(() => game.Server.Game.SessionOf(b.PlayerId) == null));
            a.Send(track);
            Assert.Equal(500208, a.Receive<GCTrackingEnemyRet>().RetCode);
        }
    }

    [Fact]
    public void MailIsReadItsItemsTakenIntoTheBagAndAnswered()
    {
        // The email panel's right side holds both the receive part and the send part used below.
        const string Mail = Social + "EmailPanel/RightPanel/";
        using (OtherPlayer pal = new OtherPlayer(game.Server, "Pal83"))
        {
            BeFriends(pal);
            // The hero's server-side Role is used to check mails and bag contents without going
            // through the client.
            Role hero = game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
            // The mails other tests sent the hero go first (the list shows 30), by the game's delete-all.
            if (hero.Mails.Count > 0)
                MailManager.Instance.SendDeleteAllMailMsg();
            // Both the server and the client must be empty before the new mails, so the rows
            // chosen and counted below are only this test's.
            Assert.True(game.RunUntil(() => hero.Mails.Count == 0 && MailManager.Instance.MailList.Count == 0));
            // Stone count before the system mail, so the take can be checked as a rise of exactly
            // 2.
            int stones = Bag.Count(hero, 602001);
            // The item and count arrays pair by index: two of 602001 and one of 605000.
            lock (game.Server.Game) // the server's areas run under its lock
                game.Server.Game.Area<Mail>().SendSystemMail(hero, "系统", "奖励83", new int[] { 602001, 605000 }, new int[] { 2, 1 });
            // A private mail with an empty title. RetCode 0 in GCSendMailRet shows the server
            // accepted it.
            CGSendPrivateMail letter = new CGSendPrivateMail();
            letter.ToPlayerguId = PersonControl.Instance.guid;
            letter.Title = string.Empty;
            letter.Content = "Hello83";
            pal.Send(letter);
            Assert.Equal(0, pal.Receive<GCSendMailRet>().RetCode);

            // The mail with items not yet taken comes first, chosen.
            OpenSocial();
            Tab(Social + "TabMenu/EmailButton");
            Assert.True(game.RunUntil(() => GameFixture.Shows("奖励83")));
            // At least two rows: the system mail and Pal83's letter.
            Assert.True(Rows<MailReceiveItem>(Mail + "ReceivePanel/LeftPart/ScrollView/ScrollGrid") >= 2);
            // Chosen, it is read: the list is drawn again on the server's answer.
            Assert.True(game.RunUntil(() => Text(Mail + "ReceivePanel/RightPart/MailSender") == "系统"
                && hero.Mails.Exists(m => m.Content == "奖励83" && m.MailStatus == (int)Enum_MailStatus.READ)));
            // After the read is confirmed and 0.2 s pass, the extract button moves the chosen
            // mail's items into the bag. That shows as stones + 2 on the server and tip 301056 on
            // the client.
            game.Player.Run(0.2f);
            game.Command("click " + Mail + "ReceivePanel/RightPart/Buttons/2_ExtractButton");
            Assert.True(game.RunUntil(() => Bag.Count(hero, 602001) == stones + 2));
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(301056)._CN)));

            // The other player's mail, answered; an empty answer is refused before it is sent.
            ClickRow(Mail + "ReceivePanel/LeftPart/ScrollView/ScrollGrid", "Pal83");
            Assert.Equal("Pal83", Text(Mail + "ReceivePanel/RightPart/MailSender"));
            // Reply switches to the send part, with the letter's sender filled in as the receiver.
            game.Command("click " + Mail + "ReceivePanel/RightPart/MailContentPart/3_ReplyButton");
            game.Player.Run(0.5f);
            Assert.Equal("Pal83", Text(Mail + "SendPanel/RightPart/MailReceiver"));
            // Sending with empty content shows tip 522906, and Pal receives no new mail within the
            // 1 s timeout, where Receive returns null.
            game.Command("click " + Mail + "SendPanel/RightPart/Buttons/1_SendButton");
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(522906)._CN)));
            Assert.Null(pal.Receive<GCNotifyNewMail>(1));
            // With content typed, the reply reaches Pal as GCNotifyNewMail carrying that text.
            game.Command("type " + Mail + "SendPanel/RightPart/MailContent Thanks83");
            game.Command("click " + Mail + "SendPanel/RightPart/Buttons/1_SendButton");
            Assert.Equal("Thanks83", pal.Receive<GCNotifyNewMail>().MailInfo.Content);
            CloseSocial();
        }
    }

    [Fact]
    public void AttachmentsStayInTheMailWhileTheBagIsFullAndMailIsDeleted()
    {
        using (OtherPlayer p = new OtherPlayer(game.Server, "Bea83"))
        {
            // Bea's Role is changed directly on the server to control its bag.
            Role role = game.Server.Game.SessionOf(p.PlayerId).Role;
            lock (game.Server.Game)
                game.Server.Game.Area<Mail>().SendSystemMail(role, "系统", "Full83", new int[] { 602001 }, new int[] { 3 });
            // The new mail's guid, which the delete-all update must list later.
            long guid = p.Receive<GCNotifyNewMail>().MailInfo.Guid;
            CGTakeAllAttachment take = new CGTakeAllAttachment();
            // Making BagNum equal to the number of items held leaves no room. The take then fails
            // with 522907, and none of the 3 stones reach the bag.
            role.BagNum = role.Bag.Count;
            p.Send(take);
            Assert.Equal(522907, p.Receive<GCBatchTakeAttachmentsResult>().GetResults(0).TakeResult);
            Assert.Equal(0, Bag.Count(role, 602001));

            // With BagNum -1 the same request succeeds: all 3 stones arrive, and the mail update
            // reports SUCC_TAKE_ATTACHMENTS.
            role.BagNum = -1;
            p.Send(take);
            Assert.Equal(0, p.Receive<GCBatchTakeAttachmentsResult>().GetResults(0).TakeResult);
            Assert.Equal(3, Bag.Count(role, 602001));
            Assert.Equal((int)Enum_MailStatus.SUCC_TAKE_ATTACHMENTS, p.Receive<MCMailUpdate>().MailStatus);

            // Delete-all sends one update whose guid list includes the mail, and it leaves the
            // role with no mails.
            p.Send(new CGDeleteAllMail());
            MCMailUpdate deleted = p.Receive<MCMailUpdate>();
            Assert.Equal((int)Enum_MailStatus.STATUS_DELETE, deleted.MailStatus);
            Assert.Contains(guid, deleted.guidList);
            Assert.Empty(role.Mails);
        }
    }

    [Fact]
    public void FlowersGivenToAFriendRaiseCharmAndIntimacy()
    {
        const string Give = "/UI Root/Camera/StretchObj/GiveFlowerPanel(Clone)";
        using (OtherPlayer pal = new OtherPlayer(game.Server, "Pal82"))
        {
            // The flower button acts on a chosen friend row, so the pal must be a friend first.
            BeFriends(pal);
            // Flowers from earlier tests may remain, so the held count is read after the grant,
            // not assumed to be 3. The label and the decrease are checked against that count.
            game.Gm("giveitem 710001 3");
            int flowers = ItemHelper.GetItemCount(710001);
            OpenSocial();
            ClickRow(FriendList + "ScrollView/ScrollGrid", "Pal82");
            game.Command("click " + FriendList + "FriendPanelButtons/5_FlowerButton");
            Assert.True(game.RunUntil(() => GameObject.Find(Give) != null));
            // The give panel lists two kinds of flower.
            Assert.Equal(2, Rows<FlowerItemPanel>(Give + "/1_ScrollView/ScrollGrid"));
            // The own-count label is dictionary entry 3134 formatted with the held count.
            Assert.Equal(string.Format(Config.GetDictionary(3134)._CN, flowers), Text(Give + "/2_PageButtons/4_OwnCountLabel"));

            // No roses: the game's tip, and nothing is sent.
            ClickRow(Give + "/1_ScrollView/ScrollGrid", "玫瑰");
            game.Command("click " + Give + "/3_Bottoms/0_GiveButton");
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500214)._CN)));
            // A 1 s timeout: Receive returns null if nothing arrives.
            Assert.Null(pal.Receive<GCReceiveFlowerRet>(1));

            // With the other kind's row chosen, one click on the right arrow makes the count label
            // read 2.
            ClickRow(Give + "/1_ScrollView/ScrollGrid", "鲜花");
            game.Command("click " + Give + "/2_PageButtons/3_Right");
            Assert.Equal("2", Text(Give + "/2_PageButtons/2_CountLabel"));
            game.Command("click " + Give + "/3_Bottoms/0_GiveButton");
            // Pal is told GiveCount 2. A new friend's intimacy then reads 2, the hero holds two
            // fewer flowers, and pal's week charm is 2 both on the server and in its
            // GCRefeshCharm.
            Assert.Equal(2, pal.Receive<GCReceiveFlowerRet>().GiveCount);
            Assert.True(game.RunUntil(() => GameObject.Find(Give) == null && FriendManager.Instance.GetFriendInfo(pal.Guid).Intimacy == 2));
            Assert.Equal(flowers - 2, ItemHelper.GetItemCount(710001));
            Assert.Equal(2, game.Server.Game.SessionOf(pal.PlayerId).Role.WeekCharm);
            Assert.Equal(2, pal.Receive<GCRefeshCharm>().WeekCharm);
            CloseSocial();
        }
    }

    [Fact]
    public void FlowersNeedTheItemsAndARoseNeedsAFriendOfTheOtherSex()
    {
        using (OtherPlayer a = new OtherPlayer(game.Server, "Amy82"))
        using (OtherPlayer b = new OtherPlayer(game.Server, "Bo82"))
        {
            // a gets two 710002 straight from the server's Bag area, under the lock.
            Bag bag = game.Server.Game.Area<Bag>();
            lock (game.Server.Game)
                bag.GiveItem(game.Server.Game.SessionOf(a.PlayerId), 710002, 2);
            CGGiveFlower give = new CGGiveFlower();
            give.PlayerGuid = b.Guid;
            give.FlowerId = 2;
            give.GiveCount = 1;
            // While a and b are not friends, giving flower 2 returns 500215.
            a.Send(give);
            Assert.Equal(500215, a.Receive<GCGiveFlowerRet>().RetCode);
            // The recommend list includes b while the two are not friends and leaves b out once
            // they are.
            a.Send(new CGGetFlowerRecommendList());
            Assert.Contains(a.Receive<GCGetFlowerRecommendListRet>().playerListList, p => p.Name == "Bo82");
            Befriend(a, b);
            a.Send(new CGGetFlowerRecommendList());
            Assert.DoesNotContain(a.Receive<GCGetFlowerRecommendListRet>().playerListList, p => p.Name == "Bo82");
            // Now friends, the same gift returns 500216. Other players are all made women (see
            // AProposalNeedsTheLeaderOfTwoOfBothSexesAndARing), so b has a's sex.
            a.Send(give);
            Assert.Equal(500216, a.Receive<GCGiveFlowerRet>().RetCode);
            // a was given no 710001, and flower 1 returns 500214. A gift addressed to a's own guid
            // returns 500219.
            give.FlowerId = 1;
            a.Send(give);
            Assert.Equal(500214, a.Receive<GCGiveFlowerRet>().RetCode);
            give.PlayerGuid = a.Guid;
            a.Send(give);
            Assert.Equal(500219, a.Receive<GCGiveFlowerRet>().RetCode);
            // None of the refused gifts used up a's two 710002, and b is told of no gift within
            // 0.5 s.
            Assert.Equal(2, Bag.Count(game.Server.Game.SessionOf(a.PlayerId).Role, 710002));
            Assert.Null(b.Receive<GCReceiveFlowerRet>(0.5));
        }
    }

    // At the elder of sworn brotherhood: a team swears, and breaks it again.
    [Fact]
    public void SwornBrothersAreAskedNamedAndBound()
    {
        const string Terms = "/UI Root/Camera/StretchObj/JieYiConditionPanel(Clone)/";
        const string Name = "/UI Root/Camera/StretchObj/SetJieYiNamePanel(Clone)/";
        using (OtherPlayer pal = new OtherPlayer(game.Server, "Pal84"))
        {
            // Levels, 10000 gold, friendship and intimacy 10 set up what the terms panel checks.
            // Below, every row must show 500250.
            game.Gm("levelup 10");
            game.Gm("money 10000");
            Gm(pal, "levelup 10");
            BeFriends(pal);
            GiveFlowers(pal, PersonControl.Instance.guid, 10);

            // Alone: the game's tip.
            AtNpc(Elder, 0);
            // Outside a team, function 0 shows tip 500225 and opens no terms panel.
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500225)._CN)));
            Assert.Null(GameObject.Find(Terms));

            // In a team with the pal, the same function opens the terms panel. Gold is read now so
            // the 10000 charge can be checked afterwards.
            TeamUp(pal);
            int gold = PersonControl.Instance.gold;
            AtNpc(Elder, 0);
            Assert.True(game.RunUntil(() => GameObject.Find(Terms) != null));
            // Each of the five condition rows must show the result text of dictionary entry
            // 500250.
            foreach (string row in new string[] { "Money", "Friend", "Level", "Already", "Marriage" })
                Assert.Equal(Config.GetDictionary(500250)._CN, Text(Terms + "Anchor_Center/" + row + "/Result"));
            game.Player.Run(0.2f);
            // The 0.2 s wait before OK lets the panel's buttons bind. OK opens the name panel,
            // where the group name is typed in two parts.
            game.Command("click " + Terms + "Anchor_Bottom/0_OKButton");
            Assert.True(game.RunUntil(() => GameObject.Find(Name) != null));
            game.Player.Run(0.2f);
            game.Command("type " + Name + "ContentSet/Input1 桃园");
            game.Command("type " + Name + "ContentSet/Input2 义");
            game.Command("click " + Name + "OKButton");

            // The invitation goes to the pal, and its acceptance forms the group. The expected
            // name 桃园二义 is built from the typed parts 桃园 and 义.
            Assert.NotNull(pal.Receive<GCInvateJieYi>());
            CGReplyInvateJieYi agree = new CGReplyInvateJieYi();
            agree.Accepted = 1;
            pal.Send(agree);
            Assert.Equal("桃园二义", pal.Receive<GCJieYiInfo>().Name);
            // The hero's client learns the group name and marks pal's relation sub-type as
            // fst_jieYi. The check below then confirms 10000 gold was taken.
            Assert.True(game.RunUntil(() => PersonControl.Instance.jieYiName == "桃园二义"
                && FriendManager.Instance.GetFriendInfo(pal.Guid).RelationSubType == (int)Enum_FriendSubType.fst_jieYi));
            Assert.Equal(gold - 10000, PersonControl.Instance.gold);

            // The sworn tab: the brother and the group's name.
            const string Brother = Friends + "RightPanel/RelationshipPanel/JieYi/Info/ScrollView/Grid/0/Detail/";
            OpenSocial();
            Tab(Friends + "Options/BloodToggle");
            Assert.Equal("Pal84", Text(Brother + "Name/Label"));
            Assert.Equal("桃园二义", Text(Brother + "Title/Label"));
            CloseSocial();

            // The elder's own title: two words (four bytes of code page 936) before the group's
            // last; one word shows the game's tip.
            AtNpc(Elder, 2);
            Assert.True(game.RunUntil(() => GameObject.Find(Name) != null));
            // Name2 shows 义, the last part of the group name, which becomes the end of the
            // personal title.
            Assert.Equal("义", Text(Name + "ContentGet/Input1/Name2"));
            game.Player.Run(0.2f);
            game.Command("type " + Name + "ContentGet/Input1 大");
            game.Command("click " + Name + "OKButton");
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500240)._CN)));
            game.Command("type " + Name + "ContentGet/Input1 大哥弟");
            // The input keeps only the first two characters typed, so the title becomes 大哥
            // followed by 义, that is 大哥义.
            Assert.Equal("大哥", GameObject.Find(Name + "ContentGet/Input1").GetComponent<UIInput>().value);
            game.Command("click " + Name + "OKButton");
            Assert.True(game.RunUntil(() => PersonControl.Instance.jieYiSubName == "大哥义"));
            Assert.True(game.RunUntil(() => UIControl.GetPanel(Panels.SetJieYiNamePanel) == null));

            // Function 1 at the elder breaks the group, and Yes confirms its box.
            AtNpc(Elder, 1);
            Yes();
            Assert.True(game.RunUntil(() => PersonControl.Instance.jieYiName == string.Empty));
            Assert.Equal(string.Empty, pal.Receive<GCJieYiInfo>().Name);
        }
    }

    // The other player, a friend in the hero's team, proposes with a ring and the hero says yes in
    // the game's answer box. (The hero's own proposal, FriendManager.SendPropose, asks for the
    // partner shown in the scene, which waits for the scene's other players.)
    void Marry(OtherPlayer mate)
    {
        game.Gm("levelup 10");
        Gm(mate, "levelup 10");
        // The ring goes to the mate, since the mate is the one who proposes.
        Gm(mate, "giveitem 710003 1");
        Assert.NotNull(mate.Receive<Msg_ItemData>());
        BeFriends(mate);
        GiveFlowers(mate, PersonControl.Instance.guid, 10);
        TeamUp(mate);
        // After TeamUp the hero leads, so the lead is handed to the mate.
        // AProposalNeedsTheLeaderOfTwoOfBothSexesAndARing shows a non-leader's proposal is refused
        // with 500307.
        TeamModel.Instance.SendChangeLeaderMsg(mate.PlayerId);
        Assert.True(game.RunUntil(() => !TeamModel.Instance.isLeader));
        mate.Send(new CGPropose());
        Assert.Equal(0, mate.Receive<GCProposeRet>().RetCode);
        // The hero's answer box is dictionary entry 500320 formatted with the mate's name. Its OK
        // is TeamConfirmPanel's btn_ok, clicked after 0.2 s so the button is bound.
        Assert.True(game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(500320)._CN, mate.Name))));
        game.Player.Run(0.2f);
        game.Command("click /UI Root/Camera/StretchObj/TeamConfirmPanel(Clone)/btn_ok");
        Assert.Equal(1, mate.Receive<GCReplyProposeRet>().Accepted);
        // A marriageTime above 0 together with the mate's name shows the client holds the
        // marriage.
        Assert.True(game.RunUntil(() => PersonControl.Instance.marriageTime > 0 && PersonControl.Instance.mateName == mate.Name));
    }

    // The matchmaker's divorce (DivorceTypePanel): the free divorce, the mate agrees.
    void Divorce(OtherPlayer mate)
    {
        // Function 1 at the matchmaker opens DivorceTypePanel, and Button1 sends the free divorce
        // to the mate. The mate's agreement brings marriageTime back to 0.
        AtNpc(Matchmaker, 1);
        game.Command("click /UI Root/Camera/StretchObj/DivorceTypePanel(Clone)/Button1");
        Assert.NotNull(mate.Receive<GCDivorce>());
        CGReplyDivorce agree = new CGReplyDivorce();
        agree.Accepted = 1;
        mate.Send(agree);
        Assert.True(game.RunUntil(() => PersonControl.Instance.marriageTime == 0));
    }

    // The hero proposes at the matchmaker to a friend in its team (FriendManager.SendPropose reads
    // the partner's level from the scene's copy, which follows the partner's rise, as its team, its
    // gear and its mate).
    [Fact]
    public void AProposalSaidYesMarriesAndADivorceAgreedEndsIt()
    {
        const string Marriage = Friends + "RightPanel/RelationshipPanel/Marriage/Info/";
        using (OtherPlayer mate = new OtherPlayer(game.Server, "Mate85"))
        {
            // The matchmaker's proposal, alone: the game's tip.
            game.Gm("levelup 10");
            // The level is confirmed on the client before the matchmaker checks it.
            Assert.True(game.RunUntil(() => PersonControl.Instance.level >= 10));
            // Alone, the proposal function shows tip 500306.
            AtNpc(Matchmaker, 0);
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500306)._CN)));

            game.Gm("giveitem 710003 1");
            Assert.True(game.RunUntil(() => ItemHelper.GetItemCount(710003, true) > 0));
            // Ring count before the marriage; the marriage must use up exactly one.
            int rings = ItemHelper.GetItemCount(710003, true);
            // Friend, intimacy 10 and team, as the proposal needs.
            BeFriends(mate);
            GiveFlowers(mate, PersonControl.Instance.guid, 10);
            TeamUp(mate);
            // the hero sees the mate in its team, and later married to it (the name board's)
            Assert.True(game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(mate.PlayerId) != null
                && SpriteManager.Instance.GetOtherPlayer(mate.PlayerId).TeamId == TeamModel.Instance.TeamInfo.TeamId));
            // the mate dresses a sword: the hero sees it worn
            Gm(mate, "giveitem 201001 1");
            // The mate's server Role is checked under the lock until the sword arrives, and the
            // sword's item id is also read under the lock for the dress request.
            Role mateRole = game.Server.Game.SessionOf(mate.PlayerId).Role;
            Assert.True(game.RunUntil(() => { lock (game.Server.Game) return mateRole.Bag.Exists(i => i.TemplateId == 201001); }));
            lock (game.Server.Game)
                mate.Send(new CGDressEquip { ItemId = mateRole.Bag.Find(i => i.TemplateId == 201001).ItemId });
            // The hero's copy of the mate shows the sword in the first worn slot.
            Assert.True(game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(mate.PlayerId).Wear_EquipList[0].templateId == 201001));
            // the hero's detail asked by the mate comes with its gems
            mate.Send(new CGAskPlayerDetail { PlayerId = PersonControl.Instance.playerId });
            Assert.Equal(PersonControl.Instance.playerId, mate.Receive<GCOtherPlayerGemInfo>().PlayerId);
            // Here the proposal is refused with tip 500310. Once the mate's level is raised and
            // the hero's copy of the mate shows level 10, the same function reaches the mate as
            // GCPropose.
            AtNpc(Matchmaker, 0);
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500310)._CN)));
            Gm(mate, "levelup 10");
            Assert.True(game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(mate.PlayerId).level == 10));
            AtNpc(Matchmaker, 0);
            Assert.NotNull(mate.Receive<GCPropose>());
            // The mate accepts. Both the hero's own data and its copy of the mate then show the
            // marriage, and one ring is used up.
            CGReplyPropose yes = new CGReplyPropose();
            yes.Accepted = 1;
            mate.Send(yes);
            Assert.True(game.RunUntil(() => PersonControl.Instance.marriageTime > 0 && PersonControl.Instance.mateName == mate.Name));
            Assert.True(game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(mate.PlayerId).mateName == GameFixture.RoleName));
            Assert.True(game.RunUntil(() => ItemHelper.GetItemCount(710003, true) == rings - 1));

            // The couple's tab shows the mate.
            OpenSocial();
            Tab(Friends + "Options/BloodToggle");
            Assert.Equal("Mate85", Text(Marriage + "Detail/Name/Label"));
            // HaoGan shows 10, the intimacy that GiveFlowers gave.
            Assert.Equal("10", Text(Marriage + "Detail/HaoGan/Label"));
            CloseSocial();

            Divorce(mate);
            // After the divorce the mate is still a friend, back to fst_normal.
            Assert.Equal((int)Enum_FriendSubType.fst_normal, FriendManager.Instance.GetFriendInfo(mate.Guid).RelationSubType);
        }
    }

    // Two other players in a team, the first its leader.
    static void Team(OtherPlayer leader, OtherPlayer member)
    {
        // The leader creates a team and invites the member with Type_LoverTeam. The member accepts
        // the first invite in its list, and GCEnterTeamRet confirms the member joined.
        leader.Send(new CGCreateTeam());
        Assert.NotNull(leader.Receive<GCEnterTeamRet>());
        CGSendInvite invite = new CGSendInvite();
        invite.InviteType = Enum_InviteType.Type_LoverTeam;
        invite.ToPlayerGuId = member.Guid;
        leader.Send(invite);
        CGSendOperInvite yes = new CGSendOperInvite();
        yes.OperType = (int)Enum_InviteOperType.OPER_YES;
        yes.AddInviteId(member.Receive<GCRespInviteList>().GetInviteInfo(0).InviteId);
        member.Send(yes);
        Assert.NotNull(member.Receive<GCEnterTeamRet>());
    }

    [Fact]
    public void SwornConditionsAreCheckedAndABrotherMayQuit()
    {
        using (OtherPlayer a = new OtherPlayer(game.Server, "Ann84"))
        using (OtherPlayer b = new OtherPlayer(game.Server, "Ben84"))
        {
            // In a team with nothing else set up, the leader's check returns condition list 1, 2,
            // 3. The member's own request is refused with 500225.
            Team(a, b);
            a.Send(new CGAskJieYi());
            Assert.Equal(new int[] { 1, 2, 3 }, a.Receive<GCAskJieYiRet>().conditionRetList);
            b.Send(new CGAskJieYi());
            Assert.Equal(500225, b.Receive<GCAskJieYiRet>().RetCode);

            // Gold, levels, friendship and intimacy 10 added: a's check then returns an empty
            // list, and a may name the group.
            Gm(a, "money 10000");
            Gm(a, "levelup 10");
            Gm(b, "levelup 10");
            Befriend(a, b);
            GiveFlowers(b, a.Guid, 10);
            Assert.Equal(10, a.Receive<GCRefreshFriendInfo>().Friend.Intimacy);
            a.Send(new CGAskJieYi());
            Assert.Empty(a.Receive<GCAskJieYiRet>().conditionRetList);
            CGSetJieYiTeamName name = new CGSetJieYiTeamName();
            name.Name = "竹林二贤";
            // Naming sends the invitation to b. When b accepts, a gets TeamState 2 and b gets the
            // group's name.
            a.Send(name);
            Assert.Equal(0, a.Receive<GCSetJieYiTeamNameRet>().RetCode);
            Assert.NotNull(b.Receive<GCInvateJieYi>());
            CGReplyInvateJieYi agree = new CGReplyInvateJieYi();
            agree.Accepted = 1;
            b.Send(agree);
            Assert.Equal(2, a.Receive<GCReplyInvateJieYiRet>().TeamState);
            Assert.Equal("竹林二贤", b.Receive<GCJieYiInfo>().Name);

            // b sets its personal title. The reply, b's own info and a's friend refresh all carry
            // that title.
            CGSetJieYiPersonalName own = new CGSetJieYiPersonalName();
            own.Name = "阿弟贤";
            b.Send(own);
            Assert.Equal("阿弟贤", b.Receive<GCSetJieYiPersonalNameRet>().Name);
            Assert.Equal("阿弟贤", b.Receive<GCJieYiInfo>().SubName);
            Assert.Equal("阿弟贤", a.Receive<GCRefreshFriendInfo>().Friend.JieYiSubName);

            // The last two: one quits, and the group is gone.
            a.Send(new CGQuitJieYi());
            Assert.Equal(0, a.Receive<GCQuitJieYiRet>().RetCode);
            Assert.Equal(string.Empty, b.Receive<GCJieYiInfo>().Name);
            // Quitting again after the group has ended returns 500236.
            b.Send(new CGQuitJieYi());
            Assert.Equal(500236, b.Receive<GCQuitJieYiRet>().RetCode);
        }
    }

    [Fact]
    public void AProposalNeedsTheLeaderOfTwoOfBothSexesAndARing()
    {
        using (OtherPlayer a = new OtherPlayer(game.Server, "Amy85"))
        using (OtherPlayer b = new OtherPlayer(game.Server, "Bea85"))
        {
            Gm(a, "levelup 10");
            Gm(b, "levelup 10");
            // Alone, the proposal returns 500306.
            a.Send(new CGPropose());
            Assert.Equal(500306, a.Receive<GCProposeRet>().RetCode);
            Team(a, b);
            Befriend(a, b);
            GiveFlowers(b, a.Guid, 10);
            a.Send(new CGPropose());
            // In a team and friends with intimacy 10, with both still women, the proposal returns
            // 500309.
            Assert.Equal(500309, a.Receive<GCProposeRet>().RetCode);
            // Every other player is made a woman; this one a man, as a role made so would be.
            game.Server.Game.SessionOf(b.PlayerId).Role.SexId = 0;
            // With b now a man, a's proposal returns 500316; a was given no ring here. b is not
            // the leader, gets 500307, and no proposal reaches b within 0.5 s.
            a.Send(new CGPropose());
            Assert.Equal(500316, a.Receive<GCProposeRet>().RetCode);
            b.Send(new CGPropose());
            Assert.Equal(500307, b.Receive<GCProposeRet>().RetCode);
            Assert.Null(b.Receive<GCPropose>(0.5));
        }
    }

    // The matchmaker's OrderWedding (WeddingManager.AskWeddingOrder).
    [Fact]
    public void AWeddingIsOrderedItsGuestsInvitedAndItBegins()
    {
        const string Order = "/UI Root/Camera/StretchObj/WeddingOrderPanel(Clone)/";
        const string Tips = "/UI Root/Camera/StretchObj/WeddingTipsPanel(Clone)/Anchor_Bottom/0_OKButton";
        const string Invite = "/UI Root/Camera/StretchObj/WeddingInvitePanel(Clone)/FriendList/FriendScrollView/ScrollGrid";
        using (OtherPlayer mate = new OtherPlayer(game.Server, "Mate86"))
        using (OtherPlayer guest = new OtherPlayer(game.Server, "Guest86"))
        {
            // Marry leaves the hero married and the mate leading the team.
            Marry(mate);
            BeFriends(guest);
            // 5000 gold, the price shown on the order button.
            game.Gm("money 5000");
            int gold = PersonControl.Instance.gold;
            AtNpc(Matchmaker, 2);
            Assert.True(game.RunUntil(() => GameObject.Find(Order) != null));
            // The tip is formatted with 30, and the button label with 5000.
            Assert.Equal(string.Format(Config.GetDictionary(500348)._CN, 30), Text(Order + "TipLabel"));
            Assert.Equal(string.Format(Config.GetDictionary(500399)._CN, 5000), Text(Order + "OKButton/Label"));
            game.Player.Run(0.2f);
            game.Command("click " + Order + "OKButton");
            // A second box, 500353 formatted with 5000, confirms the price. Its OK in
            // WeddingTipsPanel books the wedding: state 1 for both and 5000 gold taken.
            Assert.True(game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(500353)._CN, 5000))));
            game.Player.Run(0.2f);
            game.Command("click " + Tips);
            Assert.True(game.RunUntil(() => PersonControl.Instance.weddingState == 1 && PersonControl.Instance.gold == gold - 5000));
            Assert.Equal(1, mate.Receive<GCPlayerWeddingInfo>().WeddingState);

            // Booked: the invitations, from the friends' list.
            Assert.True(game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(500355)._CN, 30))));
            game.Player.Run(0.2f);
            game.Command("click " + Tips);
            Assert.True(game.RunUntil(() => GameObject.Find(Invite) != null && Rows<WeddingFriendItem>(Invite) >= 2));
            // Rows are matched by the friend's guid, and the click goes to the row's InvateButton
            // child, not to the row.
            foreach (WeddingFriendItem row in GameObject.Find(Invite).GetComponentsInChildren<WeddingFriendItem>())
                if (row.GetFriendInfo().FriendGuid == guest.Guid)
                    UICamera.Notify(row.transform.Find("InvateButton").gameObject, "OnClick", null);
            Assert.True(game.RunUntil(() => WeddingManager.Instance.IsAlreadyInvited(guest.Guid)));
            // The guest's list of received invitations names the hero as the man.
            guest.Send(new CGAskReceivedWeddingInvationList());
            Assert.Equal(GameFixture.RoleName, guest.Receive<GCReceivedWeddingInvationList>().invitationList[0].ManName);
            game.Command("click /UI Root/Camera/StretchObj/WeddingInvitePanel(Clone)/CloseBtn");

            // Ordered: the matchmaker offers no second order.
            Menu(Matchmaker, 1);
            Assert.DoesNotContain(Button(2), game.Screen());
            game.Command("click " + Title + "/BtnClose");
            Assert.Equal(gold - 5000, PersonControl.Instance.gold);

            // Its half hour passed: the couple and the guest are told.
            lock (game.Server.Game)
                game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.Wedding.OrderTime -= 30 * 60000;
            Assert.Equal(0, guest.Receive<GCWeddingStartNotice>().Self);
            Assert.True(game.RunUntil(() => PersonControl.Instance.weddingState == 2 && GameFixture.Shows(Config.GetDictionary(500356)._CN)));
            game.Command("click /UI Root/Camera/StretchObj/WeddingTipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
            // The divorce also brings the wedding state back to 0.
            Divorce(mate);
            Assert.Equal(0, PersonControl.Instance.weddingState);
        }
    }

    // The wedding's step ends now (the test's own call on the server).
    void EndStep(int next)
    {
        // Setting StepEnd to 0 on the server ends the current step. The wait follows the client's
        // step number until it reaches next.
        lock (game.Server.Game)
            game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.Wedding.StepEnd = 0;
        Assert.True(game.RunUntil(() => WeddingManager.Instance.CurrentWeddingState.CurentStep == next));
    }

    // A button of the couple's step in the hall (WeddingCopyPanel on MainPanel), clicked once it is enabled.
    void CoupleClick(string button)
    {
        // Paths under Couple/Step take the step number first, as in "1/FireworkBtn". The wait
        // makes sure the button exists and is enabled before the click.
        const string Hall = "/UI Root/Camera/MainPanel(Clone)/WeddingCopyModule/WeddingCopyPanel(Clone)/Couple/Step/";
        Assert.True(game.RunUntil(() => GameObject.Find(Hall + button) != null && GameObject.Find(Hall + button).GetComponent<UIButton>().isEnabled));
        game.Command("click " + Hall + button);
    }

    // The next of the couple's actions of this type that the player was told.
    static GCWeddingCoupleActionRet Told(OtherPlayer p, Enum_WeddingAction type)
    {
        // Skips couple actions of other types. If Receive returns null the loop stops, and null is
        // returned.
        GCWeddingCoupleActionRet action = p.Receive<GCWeddingCoupleActionRet>();
        while (action != null && action.ActionType != (int)type)
            action = p.Receive<GCWeddingCoupleActionRet>();
        return action;
    }

    // The couple's wedding begun: the hero enters its hall from the notice; the fireworks, the bow,
    // a red packet a guest opens, the vote, and back in the city after the last step, the invitation
    // withdrawn from the guest.
    [Fact]
    public void AWeddingIsHeldInItsHallStepByStep()
    {
        using (OtherPlayer mate = new OtherPlayer(game.Server, "Mate86b"))
        using (OtherPlayer guest = new OtherPlayer(game.Server, "Guest86b"))
        {
            // Here the mate orders the wedding and invites the guest, after making the guest its
            // friend.
            Marry(mate);
            Gm(mate, "money 5000");
            mate.Send(new CGOrderWedding());
            Assert.Equal(0, mate.Receive<GCOrderWeddingRet>().RetCode);
            Befriend(mate, guest);
            mate.Send(new CGInvateToWedding { PlayerGuid = guest.Guid });
            Assert.Equal(0, mate.Receive<GCInvateToWeddingRet>().RetCode);
            // The order belongs to the mate, so the mate's OrderTime is moved back to start the
            // wedding.
            lock (game.Server.Game)
                game.Server.Game.SessionOf(mate.PlayerId).Role.Wedding.OrderTime -= 30 * 60000;

            // The notice's OK: the hall and its first step.
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(500356)._CN)));
            // This time OK on the notice takes the hero into its wedding hall, and the hall's
            // state begins at step 1.
            game.Player.Run(0.2f);
            game.Command("click /UI Root/Camera/StretchObj/WeddingTipsPanel(Clone)/Anchor_Bottom/0_OKButton");
            Assert.True(game.RunUntil(() => WeddingManager.Instance.IsInMyWeddingCopy() && WeddingManager.Instance.CurrentWeddingState != null));
            Assert.Equal(1, WeddingManager.Instance.CurrentWeddingState.CurentStep);
            // The mate enters its own wedding, and the guest enters the hero's by the man's guid.
            // Each then enters the base scene its change-scene notice names.
            mate.Send(new CGEnterMyWedding());
            guest.Send(new CGEnterOthersWedding { ManGuid = PersonControl.Instance.guid });
            foreach (OtherPlayer p in new OtherPlayer[] { mate, guest })
                p.Send(new CGEnterScene { SceneId = p.Receive<GCNotifyChangeScene>().BaseSceneId });
            // The guest's base info names the hero as the man.
            Assert.Equal(PersonControl.Instance.guid, guest.Receive<GCWeddingBaseInfo>().BaseInfo.ManGuid);

            // The hero keeps 150 gold for a while (the test's own call): the first round's 100 is
            // paid, the second round's 200 is too much and shows the game's tip.
            game.Gm("money 1000");
            // At least 1000 gold first. kept is everything above 150: 1230 gold gives a kept of
            // 1080, taken now and given back after the fireworks.
            Assert.True(game.RunUntil(() => PersonControl.Instance.gold >= 1000));
            Session hero = game.Server.Game.SessionOf(PersonControl.Instance.playerId);
            int kept;
            lock (game.Server.Game)
            {
                kept = hero.Role.Gold - 150;
                game.Server.Game.Area<Bag>().TakeMoney(hero, ItemDef.VirtualType.COIN, kept);
            }
            Assert.True(game.RunUntil(() => PersonControl.Instance.gold == 150));
            // First fireworks: 150 - 100 leaves 50, and Param1 becomes 1. The second round costs
            // 200, more than 50, so tip 9556 shows and the gold stays at 50.
            CoupleClick("1/FireworkBtn");
            Assert.True(game.RunUntil(() => PersonControl.Instance.gold == 50 && WeddingManager.Instance.CurrentWeddingState.Param1 == 1));
            CoupleClick("1/FireworkBtn");
            Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(9556)._CN)));
            Assert.Equal(50, PersonControl.Instance.gold);
            lock (game.Server.Game)
                game.Server.Game.Area<Bag>().GiveMoney(hero, ItemDef.VirtualType.COIN, kept);

            // The bow: the bride agrees, and the thanks begin.
            EndStep(2);
            // The hero asks for the bow. The mate is told AskBaiTang with the hero's guid and
            // replies with Param1 1, which moves the hall to step 3.
            CoupleClick("2/BaiTangBtn");
            Assert.Equal(PersonControl.Instance.guid, Told(mate, Enum_WeddingAction.AskBaiTang).PlayerGuid);
            mate.Send(new CGWeddingCoupleAction { ActionType = (int)Enum_WeddingAction.ReplyBaiTang, Param1 = 1 });
            Assert.True(game.RunUntil(() => WeddingManager.Instance.CurrentWeddingState.CurentStep == 3));

            // A red packet (WeddingFaHongBaoPanel, its first size), opened by the guest.
            Assert.True(game.RunUntil(() => PersonControl.Instance.gold >= 300));
            // The earlier wait for at least 300 gold covers the kept gold coming back. The first
            // packet size is 300: the guest is told it with its id in Param1, and the hero loses
            // exactly 300.
            int gold = PersonControl.Instance.gold;
            CoupleClick("3/MoneyBtn");
            Assert.True(game.RunUntil(() => GameObject.Find("/UI Root/Camera/StretchObj/WeddingFaHongBaoPanel(Clone)") != null));
            game.Player.Run(0.2f);
            game.Command("click /UI Root/Camera/StretchObj/WeddingFaHongBaoPanel(Clone)/SendBtn");
            GCWeddingCoupleActionRet packet = Told(guest, Enum_WeddingAction.GiveMoney);
            Assert.Equal(300, packet.Param2);
            Assert.True(game.RunUntil(() => PersonControl.Instance.gold == gold - 300));
            guest.Send(new CGWeddingGuestAction { ActionType = (int)Enum_WeddingAction.OpenHongBao, Param1 = packet.Param1 });
            Assert.Equal(300, guest.Receive<GCWeddingGuestActionRet>().Param2);

            // The guest asks the couple for sweets and a red packet (50 and 100 gold), told to the hall.
            Role guestRole;
            // The guest's Role is taken under the lock, and its gold is read before the asks.
            // Sweets 50 plus packet 100 leave it 150 lower.
            lock (game.Server.Game)
                guestRole = game.Server.Game.SessionOf(guest.PlayerId).Role;
            int guestGold = guestRole.Gold;
            foreach (Enum_WeddingAction ask in new[] { Enum_WeddingAction.AskCandy, Enum_WeddingAction.AskMoney })
            {
                guest.Send(new CGWeddingGuestAction { ActionType = (int)ask });
                Assert.Equal(0, guest.Receive<GCWeddingGuestActionRet>().RetCode);
            }
            lock (game.Server.Game)
                Assert.Equal(guestGold - 150, guestRole.Gold);

            // The vote: the guest agrees, and the couple see the count.
            EndStep(4);
            // Sweets asked after the thanks: refused, the gold kept.
            guest.Send(new CGWeddingGuestAction { ActionType = (int)Enum_WeddingAction.AskCandy });
            Assert.Equal(500352, guest.Receive<GCWeddingGuestActionRet>().RetCode);
            lock (game.Server.Game)
                Assert.Equal(guestGold - 150, guestRole.Gold);
            // The groom starts a vote, and the guest answers with the vote's id from Param1 and
            // Param2 1. The couple then see 500398 formatted with 1 and 1.
            CoupleClick("4/VoteBtn");
            GCWeddingCoupleActionRet vote = Told(guest, Enum_WeddingAction.VoteDongFang);
            guest.Send(new CGWeddingGuestAction { ActionType = (int)Enum_WeddingAction.VoteDongFang, Param1 = vote.Param1, Param2 = 1 });
            Assert.True(game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(500398)._CN, 1, 1))));
            // The rounds left (wedding_vote's), then the groom's vote button is off.
            for (int round = 2; round <= Config.GetConstant("wedding_vote").constant7[0]; round++)
            {
                // Round 1 has already run, so rounds 2 up to the first constant7 value of
                // wedding_vote repeat it. Each round waits for the server's Voting flag to drop
                // before the next.
                CoupleClick("4/VoteBtn");
                vote = Told(guest, Enum_WeddingAction.VoteDongFang);
                guest.Send(new CGWeddingGuestAction { ActionType = (int)Enum_WeddingAction.VoteDongFang, Param1 = vote.Param1, Param2 = 1 });
                Assert.True(game.RunUntil(() => !hero.Role.Wedding.Voting));
            }
            // After the last round the vote button must be disabled.
            game.Player.Run(1f);
            Assert.False(GameObject.Find("/UI Root/Camera/MainPanel(Clone)/WeddingCopyModule/WeddingCopyPanel(Clone)/Couple/Step/4/VoteBtn").GetComponent<UIButton>().isEnabled);

            // Over: back in the city.
            lock (game.Server.Game)
                hero.Role.Wedding.StepEnd = 0;
            // Ending the last step brings the hero back to scene 11 with wedding state 0, and
            // withdraws the guest's invitation. The wait for the skill buttons and the 3 s after
            // it let MainPanel return before Divorce walks to the matchmaker.
            Assert.True(game.RunUntil(() => SceneManager.Instance.CurrentSceneID == 11 && PersonControl.Instance.weddingState == 0));
            Assert.Equal(PersonControl.Instance.guid, guest.Receive<GCDeleteWeddingInvation>().GetManGuid(0));
            Assert.True(game.RunUntil(() => GameObject.Find("/UI Root/Camera/MainPanel(Clone)/SkillModule/SkillBtns") != null));
            game.Player.Run(3f);
            Divorce(mate);
        }
    }

    // The matchmaker's WeddingGuestEntrance opens the guests' panel.
    [Fact]
    public void AGuestSeesTheInvitationAndWaitsForTheWeddingToBegin()
    {
        const string Entrance = "/UI Root/Camera/StretchObj/WeddingGuestEntrancePanel(Clone)/";
        using (OtherPlayer groom = new OtherPlayer(game.Server, "Groom86"))
        using (OtherPlayer bride = new OtherPlayer(game.Server, "Bride86"))
        {
            // Every other player is made a woman; the groom a man, as a role made so would be.
            game.Server.Game.SessionOf(groom.PlayerId).Role.SexId = 0;
            // The groom gets levels, a ring and gold, then a team, a friendship and intimacy 10
            // with the bride. It proposes, the bride accepts, and GCMarriageInfo names her.
            Gm(groom, "levelup 10");
            Gm(bride, "levelup 10");
            Gm(groom, "giveitem 710003 1");
            Assert.NotNull(groom.Receive<Msg_ItemData>());
            Gm(groom, "money 5000");
            Team(groom, bride);
            Befriend(groom, bride);
            GiveFlowers(bride, groom.Guid, 10);
            groom.Send(new CGPropose());
            Assert.Equal(0, groom.Receive<GCProposeRet>().RetCode);
            Assert.NotNull(bride.Receive<GCPropose>());
            CGReplyPropose yes = new CGReplyPropose();
            yes.Accepted = 1;
            bride.Send(yes);
            Assert.Equal("Bride86", groom.Receive<GCMarriageInfo>().MateName);
            CGOrderWedding order = new CGOrderWedding();
            // Sent with Checking 0; RetCode 0 shows the wedding was ordered.
            order.Checking = 0;
            groom.Send(order);
            Assert.Equal(0, groom.Receive<GCOrderWeddingRet>().RetCode);

            // The groom becomes the hero's friend and invites the hero with IsFriend 1. Inviting
            // its own guid returns 500412.
            BeFriends(groom);
            CGInvateToWedding invite = new CGInvateToWedding();
            invite.PlayerGuid = PersonControl.Instance.guid;
            invite.IsFriend = 1;
            groom.Send(invite);
            Assert.Equal(0, groom.Receive<GCInvateToWeddingRet>().RetCode);
            invite.PlayerGuid = groom.Guid;
            groom.Send(invite);
            Assert.Equal(500412, groom.Receive<GCInvateToWeddingRet>().RetCode);

            // Function 3 opens WeddingGuestEntrancePanel, which shows the couple's names together,
            // the count "1/1" and the enter button's text 500402.
            AtNpc(Matchmaker, 3);
            Assert.True(game.RunUntil(() => GameFixture.Shows("Groom86Bride86")));
            Assert.Equal("1/1", Text(Entrance + "Info/Count/Label"));
            Assert.Equal(Config.GetDictionary(500402)._CN, Text(Entrance + "EnterButton/Label"));
            game.Command("click " + Entrance + "CloseBtn");
        }
    }

    // At the camps' envoy: CampManager's sends are empty and CampModelHandle registers
    // nothing, so its checks are all a player meets: too low a level, or leaving another camp.
    [Fact]
    public void CampsRefuseTooLowALevelAndLeavingAnotherCamp()
    {
        // The current level is saved so it can be put back at the end. levelup sets the level to
        // its argument, as the wait for exactly 39 shows.
        int level = PersonControl.Instance.level;
        game.Gm("levelup 39");
        Assert.True(game.RunUntil(() => PersonControl.Instance.level == 39));
        // At level 39, function 0 shows tip 401101. Function 3 shows 401114 formatted with 401112,
        // and the hero's camp stays 0.
        AtNpc(Envoy, 0);
        Assert.True(game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(401101)._CN)));
        AtNpc(Envoy, 3);
        Assert.True(game.RunUntil(() => GameFixture.Shows(string.Format(Config.GetDictionary(401114)._CN, Config.GetDictionary(401112)._CN))));
        Assert.Equal(0, PersonControl.Instance.campId);
        // Goes back to the saved level, but never below 39. The wait accepts any level at or above
        // the saved one.
        game.Gm("levelup " + System.Math.Max(level, 39)); // the level it found
        Assert.True(game.RunUntil(() => PersonControl.Instance.level >= level));
    }
}
