using selnero.message;
using UnityEngine;
using Xunit;

// Chat, its links and the GM chat commands, through the shared game (GameFixture): the hero types in
// ChatPanel (opened from ChatInMain), other players are plain clients (OtherPlayer).
[Collection("Game")]
public class ChatTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Panel = "/UI Root/Camera/StretchObj/ChatPanel(Clone)";
    const string Cells = Panel + "/9_ChatContentPanel/ScrollView/UIGrid";
    readonly GameFixture m_game;

    public ChatTests(GameFixture game)
    {
        m_game = game;
    }

    static string Label(string path)
    {
        Transform t = UIControl.GetPanel("MainPanel").transform.Find(path);
        return t != null && t.gameObject.activeInHierarchy ? t.GetComponent<UILabel>().text : null;
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    void Click(string path, float seconds = 0.5f)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(seconds);
    }

    void OpenChat()
    {
        Click(Main + "/ChatModule/Anim/ChatMsgBtn/1_ChatBtn");
    }

    /// <summary>Types the line in ChatPanel's input and clicks send.</summary>
    void Say(string line, float seconds = 0.5f)
    {
        m_game.Command("type " + Panel + "/8_SendPanel/InputLabel " + line);
        Click(Panel + "/6_SendBtn", seconds);
    }

    /// <summary>Nearby lines wait 15 s after the hero's last one (other tests speak nearby too).</summary>
    void NearbyReady()
    {
        m_game.RunUntil(() => SHJXCORE.Singleton<IChatManager>.Instance.chatInternalData[(int)Enum_ChatChannelType.AROUND].tickCount == 0, 16f);
    }

    /// <summary>The chat cell whose texts hold this text, or null.</summary>
    static Transform Cell(string text)
    {
        foreach (Transform cell in GameObject.Find(Cells).transform)
            foreach (UILabel label in cell.GetComponentsInChildren<UILabel>(false))
                if (label.text.Contains(text))
                    return cell;
        return null;
    }

    static CGChatMessage Line(string text, int channel, Msg_ChatUrlMessage url = null)
    {
        Msg_ChatMessage msg = new Msg_ChatMessage();
        msg.ToPlayerName = string.Empty;
        msg.ChannelType = channel;
        msg.ChatContent = text;
        if (url != null)
            msg.AddUrlMsg(url);
        CGChatMessage chat = new CGChatMessage();
        chat.Msg = msg;
        return chat;
    }

    [Fact]
    public void WorldLineReachesEveryPlayerOnceWorldChatOpens()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "World01"))
        {
            m_game.Gm("levelup 1");
            OpenChat();
            Click(Panel + "/3_ChannelBtn/1_GlobalBtn");
            // An empty line, and a world line below level 25: the game's tips, nothing sent.
            Say(string.Empty);
            Assert.True(GameFixture.Shows(Text(8912)));
            Say("hello");
            Assert.True(GameFixture.Shows(Text(8915)));
            Assert.Null(other.Receive<GCChatMessage>(0.5));

            // The GM command typed in chat opens world chat (level 25: 5 lines a day until 40).
            Say("@@levelup 25");
            Assert.Equal(25, PersonControl.Instance.level);
            Say("hello everyone", 1f);
            GCChatMessage got = other.Receive<GCChatMessage>();
            Assert.Equal((int)Enum_ChatChannelType.WORLD, got.Msg.ChannelType);
            Assert.Equal(GameFixture.RoleName, got.Msg.FromPlayerName);
            Assert.Equal("hello everyone", got.Msg.ChatContent);
            Assert.NotNull(Cell("hello everyone"));
            Assert.True(GameFixture.Shows(Text(8923, 4)));

            other.Send(Line("hi from World01", (int)Enum_ChatChannelType.WORLD));
            m_game.Player.Run(1f);
            Assert.Contains("World01", Cell("hi from World01").Find("TitleLabel/ChannelAndNameLabel").GetComponent<UILabel>().text);
            Click(Panel + "/2_CloseBtn");
        }
    }

    [Fact]
    public void PrivateLineReachesOnlyThePlayerNamedAndLocalGmCommandsStayLocal()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Friend02"))
        using (OtherPlayer third = new OtherPlayer(m_game.Server, "Third02"))
        {
            OpenChat();
            Click(Panel + "/3_ChannelBtn/1_GlobalBtn");
            other.Send(Line("whisper to me", (int)Enum_ChatChannelType.WORLD));
            m_game.Player.Run(1f);
            other.Receive<GCChatMessage>();
            third.Receive<GCChatMessage>();
            // The sender's head in ChatPanel, then its chat button: the private channel to it.
            string cell = Cells + "/" + Cell("whisper to me").name;
            Click(cell + "/HeadIconBtn");
            Click(cell + "/HeadIconBtns(Clone)/Chat");

            Say("/Friend02 a secret", 1.2f);
            GCChatMessage got = other.Receive<GCChatMessage>();
            Assert.Equal((int)Enum_ChatChannelType.PERSON, got.Msg.ChannelType);
            Assert.Equal("a secret", got.Msg.ChatContent);
            Assert.Null(third.Receive<GCChatMessage>(0.5));

            // In the private channel ChatPanel runs its own "@@" commands (rss saves the settings).
            Say("/Friend02 @@rss");
            Assert.Null(other.Receive<GCChatMessage>(0.5));

            other.Dispose();
            m_game.Player.Run(0.5f);
            Say("/Friend02 are you there");
            Assert.True(GameFixture.Shows(Text(8925)));
            Click(Panel + "/2_CloseBtn");
        }
    }

    [Fact]
    public void ItemShownInNearbyChatSpeakerHornAndNoGang()
    {
        const string Tips = "/UI Root/Camera/StretchObj/ItemCellTipsPanel(Clone)";
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Near03"))
        {
            m_game.Gm("giveitem 605000 2");
            int horns = ItemHelper.GetItemCount(605000);
            // A bag cell's click: the item's tips, its show button, then chat.
            SHJXCORE.Singleton<BagCellManager>.Instance.OnBagCellClickHandle(
                System.Array.Find(SHJXCORE.Singleton<BagManager>.Instance.BagList, i => i.templateId == 605000), 0);
            m_game.Player.Run(0.2f);
            Click(Tips + "/FunctionBtnRoot/Btn3");
            Click(Tips + "/ShowSelectBtn/BtnChat");
            Click(Panel + "/3_ChannelBtn/5_AroundBtn");
            NearbyReady();
            Click(Panel + "/6_SendBtn");
            GCChatMessage got = other.Receive<GCChatMessage>();
            Assert.Equal((int)Enum_ChatChannelType.AROUND, got.Msg.ChannelType);
            Msg_ChatUrlMessage url = got.Msg.urlMsgList[0];
            Assert.Equal(605000, url.UrlId);
            // The link in the item's quality colour (quality 2).
            Assert.NotNull(Cell(Text(9002) + "[传音喇叭][-]"));
            // A touch on the line's bubble in the list: the link's item in its tips.
            Click(Cells + "/" + Cell(Text(9002) + "[传音喇叭][-]").name + "/ChatBtn/BackGround");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetItem(605000).name) && GameObject.Find(Tips) != null, 3f));
            Click(Tips + "/BtnClose");

            // The other player clicks the link: the linked bag cell.
            Msg_ChatUrlInfo info = new Msg_ChatUrlInfo();
            info.PlayerGuid = got.Msg.FromPlayerGuid;
            info.UrlType = url.UrlType;
            info.UrlId = url.UrlId;
            info.UrlGuid = url.UrlGuid;
            CGChatUrl click = new CGChatUrl();
            click.CharurlInfo = info;
            other.Send(click);
            Assert.Equal(horns, other.Receive<GCChatItemUrl>().ItemData.StackCount);

            // The speaker horn: one horn used, the line to everyone.
            Click(Panel + "/5_SpeakerBtn");
            m_game.Command("type " + Panel + "/10_SpeakerPanel/4_InputLabel big news");
            Click(Panel + "/10_SpeakerPanel/6_SendBtn");
            got = other.Receive<GCChatMessage>();
            Assert.Equal((int)Enum_ChatChannelType.SPEAKER, got.Msg.ChannelType);
            Assert.Equal("big news", got.Msg.ChatContent);
            Assert.Equal(horns - 1, ItemHelper.GetItemCount(605000));

            // Gang chat without a gang: the game's tip, nothing sent.
            Click(Panel + "/3_ChannelBtn/4_GangBtn");
            Say("anyone here");
            Assert.True(GameFixture.Shows(Text(8927)));
            Assert.Null(other.Receive<GCChatMessage>(0.5));
            Click(Panel + "/2_CloseBtn");
        }
    }

    [Fact]
    public void LineWithAFilteredWordIsRefused()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Near06"))
        {
            OpenChat();
            // One channel on at a time, the one clicked last (also when it was on already).
            foreach (string channel in new[] { "1_GlobalBtn", "2_PersonalBtn", "3_TeamBtn", "4_GangBtn", "6_CampBtn", "7_RecruitBtn", "8_SystemBtn", "5_AroundBtn", "5_AroundBtn" })
            {
                Click(Panel + "/3_ChannelBtn/" + channel);
                Assert.Equal(new[] { channel }, System.Array.ConvertAll(System.Array.FindAll(GameObject.Find(Panel + "/3_ChannelBtn").GetComponentsInChildren<UIToggle>(), t => t.value), t => t.name));
            }
            NearbyReady();
            // StrFilter 1 bans its word anywhere in a line: the game's tip, nothing sent.
            Say("buy 外挂 here");
            Assert.True(GameFixture.Shows(Text(100215)));
            Assert.Null(other.Receive<GCChatMessage>(0.5));
            Assert.Null(Cell("buy 外挂 here"));

            // StrFilter 2 bans only the whole line.
            Say("GameMaster");
            Assert.Null(other.Receive<GCChatMessage>(0.5));
            Say("GameMaster says hi", 1f);
            Assert.Equal("GameMaster says hi", other.Receive<GCChatMessage>().Msg.ChatContent);
            Click(Panel + "/2_CloseBtn");
        }
    }

    [Fact]
    public void EmotePickedGoesIntoTheLine()
    {
        const string Page = Panel + "/11_EmotionPanel/4_EmotionPanel/ScrollView/Grid/0";
        OpenChat();
        Click(Panel + "/4_EmotionBtn");
        // A touch on the page's first cell: its emote (Dictionary 8940) goes into the line.
        Transform cell = GameObject.Find(Page + "/Grid/00").transform;
        UICamera.currentTouch.pos = UICamera.currentCamera.WorldToScreenPoint(cell.position);
        Click(Page);
        Assert.Null(GameObject.Find(Page));
        Assert.EndsWith(Text(8940), GameObject.Find(Panel + "/8_SendPanel/InputLabel").GetComponent<UIInput>().value);
        Click(Panel + "/2_CloseBtn");
    }

    [Fact]
    public void TeamLineReachesOnlyTheTeam()
    {
        using (OtherPlayer leader = new OtherPlayer(m_game.Server, "Lead05"))
        using (OtherPlayer mate = new OtherPlayer(m_game.Server, "Mate05"))
        {
            leader.Send(new CGCreateTeam());
            CGSendInvite invite = new CGSendInvite();
            invite.InviteType = Enum_InviteType.Type_LoverTeam;
            invite.ToPlayerGuId = mate.Guid;
            leader.Send(invite);
            CGSendOperInvite take = new CGSendOperInvite();
            take.OperType = (int)Enum_InviteOperType.OPER_YES;
            take.AddInviteId(mate.Receive<GCRespInviteList>().GetInviteInfo(0).InviteId);
            mate.Send(take);
            mate.Receive<GCEnterTeamRet>();

            leader.Send(Line("to my team", (int)Enum_ChatChannelType.TEAM));
            Assert.Equal("to my team", mate.Receive<GCChatMessage>().Msg.ChatContent);
            // The hero is in no team: the line is refused with the game's tip.
            OpenChat();
            Click(Panel + "/3_ChannelBtn/3_TeamBtn");
            Say("anyone in my team");
            Assert.True(GameFixture.Shows(Text(8926)));
            Assert.Null(mate.Receive<GCChatMessage>(0.5));
            Click(Panel + "/2_CloseBtn");
        }
    }

    [Fact]
    public void LinksOfAnotherPlayersLineOpenTheItemAndTheTreasure()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Link04"))
        {
            other.Send(Line("@@giveitem 602001 5", (int)Enum_ChatChannelType.WORLD));
            Msg_ItemData stone = other.Receive<Msg_ItemData>();
            Msg_ChatUrlMessage url = new Msg_ChatUrlMessage();
            url.UrlType = (int)Enum_ChatUrlType.URLITEM;
            url.UrlContent = "[精炼石]";
            url.UrlStartIndex = 5;
            url.UrlGuid = stone.ItemId;
            url.UrlId = stone.TemplateId;
            url.ExtraParam = string.Empty;
            other.Send(Line("look [精炼石]", (int)Enum_ChatChannelType.WORLD, url));
            m_game.Player.Run(1f);

            // The hero touches the link in the main panel's chat lines: the item's tips.
            Click(Main + "/ChatModule/Anim/ChatMsgBtn/3_ChatLabel/0_Label [精炼石]");
            Assert.True(GameFixture.Shows("精炼石"));
            Click("/UI Root/Camera/StretchObj/ItemCellTipsPanel(Clone)/BtnClose");

            // A treasure link: the linking role's treasure (its exp); nothing once it is gone.
            Msg_TreasureData owned = new Msg_TreasureData();
            owned.SetItemId(77);
            owned.SetTemplateId(1);
            owned.SetExp(30);
            var treasures = m_game.Server.Game.SessionOf(other.PlayerId).Role.Treasures;
            treasures.Add(owned);
            Msg_ChatUrlInfo info = new Msg_ChatUrlInfo();
            info.PlayerGuid = other.Guid;
            info.UrlType = (int)Enum_ChatUrlType.URLTREASURE;
            info.UrlId = 1;
            info.UrlGuid = 77;
            CGChatUrl click = new CGChatUrl();
            click.CharurlInfo = info;
            other.Send(click);
            Assert.Equal(30, other.Receive<GCChatTreasureUrl>().TreasureData.Exp);
            treasures.Remove(owned);
            other.Send(click);
            Assert.Null(other.Receive<GCChatTreasureUrl>(0.5));
        }
    }

    [Fact]
    public void NamesAndLinesAreCheckedByLength()
    {
        Assert.Equal(InputContentCheck.CheckRetCode.EmptyError, InputContentCheck.CheckInputContent(string.Empty, InputContentCheck.CheckSourceType.Game));
        Assert.Equal(InputContentCheck.CheckRetCode.NameLengthError, InputContentCheck.CheckInputContent("abc", InputContentCheck.CheckSourceType.Game));
        // A CJK character counts two.
        Assert.Equal(InputContentCheck.CheckRetCode.Succsess, InputContentCheck.CheckInputContent("英雄ab", InputContentCheck.CheckSourceType.Game));
        Assert.Equal(InputContentCheck.CheckRetCode.NameLengthError, InputContentCheck.CheckInputContent("英雄英雄英雄a", InputContentCheck.CheckSourceType.Game));
        Assert.Equal(InputContentCheck.CheckRetCode.ChatLengthError, InputContentCheck.CheckInputContent(new string('话', 101), InputContentCheck.CheckSourceType.Chat));
    }

    [Fact]
    public void GmLevelUpRaisesTheHeroToTheLevelAndItsAttributes()
    {
        m_game.Gm("levelup 1"); // other tests leave the hero higher; the client shows only a rise
        m_game.Gm("levelup 10");
        Assert.Equal(10, PersonControl.Instance.level);
        Assert.Equal("10", Label("HeadModule/HeadBtn/LevelLabel"));
        // The AttrFactor row of career 1 at level 10, hp full.
        Assert.Equal(3000, PersonControl.Instance.maxhp);
        Assert.Equal(3000, PersonControl.Instance.curHp);
        // The exp bar shows the new level's total.
        Assert.Equal(Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + 10).experience + "(0.00%)", Label("ExpModule/AllExpLabel"));

        // Past the max_level constant: nothing changes.
        m_game.Gm("levelup 101");
        Assert.Equal(10, PersonControl.Instance.level);
    }

    [Fact]
    public void GmGiveItemAndMoneyFillTheBagButNoIngots()
    {
        int horns = ItemHelper.GetItemCount(605000);
        int gold = PersonControl.Instance.gold;
        m_game.Gm("giveitem 605000 3");
        m_game.Gm("money 5000");
        Assert.Equal(horns + 3, ItemHelper.GetItemCount(605000));
        Assert.Equal(gold + 5000, PersonControl.Instance.gold);

        // Past the item's maxOwnNum (99), and ingots (only payment gives them): nothing changes.
        m_game.Gm("giveitem 605000 99");
        m_game.Gm("giveitem 100002 999");
        Assert.Equal(horns + 3, ItemHelper.GetItemCount(605000));
        Assert.Equal(0, PersonControl.Instance.bankMoney);
    }

    [Fact]
    public void GmHpMagicAndOpenAllFunctions()
    {
        m_game.Gm("hp 99999");
        m_game.Gm("magic 5555");
        // MainPanel redraws its bars a second after a change.
        Assert.True(m_game.RunUntil(() => Label("HeadModule/HeadBtn/MPBar/CurMpLabel") == "5555", 3f));
        Assert.Equal("99999", Label("HeadModule/HeadBtn/HPBar/MaxHpLabel"));

        // Every PreFunction opened: no preview of a function to come is left.
        Assert.Equal(Text(9711, 15), Label("FuncModule/StayDisplay/PreFunction/Cannot/Label"));
        m_game.Gm("openallfunc");
        Assert.Null(Label("FuncModule/StayDisplay/PreFunction/Cannot/Label"));
    }

    [Fact]
    public void GmActiveFabaoClearActivityTimesAndSoulPower()
    {
        m_game.Gm("activefabao");
        Assert.Equal(1, PersonControl.Instance.FabaoInfo.FabaoId);

        // Trial copy (CommonActivityReference 1): 2 times alone and 1 in a team a day, all used.
        GameServer.Role role = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
        role.ActivitySingleTimes[1] = 2;
        role.ActivityTeamTimes[1] = 1;
        CopySceneManager.Instance.ReqCopySceneData();
        m_game.Player.Run(1f);
        Assert.Equal(0, CommonActivityManager.GetLeftTimes(1));
        m_game.Gm("clearactivitytimes");
        Assert.Equal(3, CommonActivityManager.GetLeftTimes(1));

        // The soul power goes to the client's SoulManager, which keeps it for a fighting soul.
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Soul01"))
        {
            other.Send(Line("@@soulpower 50", (int)Enum_ChatChannelType.WORLD));
            Assert.Equal("50", other.Receive<GCCommonData>().StringParam0);
        }
    }
}
