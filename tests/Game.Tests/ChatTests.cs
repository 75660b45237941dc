using selnero.message;
using UnityEngine;
using Xunit;

// Chat and the GM chat commands, through the shared game (GameFixture).
[Collection("Game")]
public class ChatTests
{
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

    [Fact]
    public void GmLevelUpRaisesTheHeroToTheLevelAndItsAttributes()
    {
        m_game.Gm("levelup 10");
        Assert.Equal(10, PersonControl.Instance.level);
        Assert.Equal("10", Label("HeadModule/HeadBtn/LevelLabel"));
        // The AttrFactor row of career 1 at level 10, hp full.
        Assert.Equal(3000, PersonControl.Instance.maxhp);
        Assert.Equal(3000, PersonControl.Instance.curHp);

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
        Assert.Equal("99999", Label("HeadModule/HeadBtn/HPBar/MaxHpLabel"));
        Assert.Equal("5555", Label("HeadModule/HeadBtn/MPBar/CurMpLabel"));

        // Every PreFunction opened: no preview of a function to come is left.
        Assert.Equal("15级开启", Label("FuncModule/StayDisplay/PreFunction/Cannot/Label"));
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
            other.Send(ChatLine("@@soulpower 50"));
            Assert.Equal("50", other.Receive<GCCommonData>().StringParam0);
        }
    }

    static CGChatMessage ChatLine(string text, int channel = (int)Enum_ChatChannelType.WORLD, long to = 0)
    {
        Msg_ChatMessage msg = new Msg_ChatMessage();
        msg.ToPlayerGuid = to;
        msg.ToPlayerName = string.Empty;
        msg.ChannelType = channel;
        msg.ChatContent = text;
        CGChatMessage chat = new CGChatMessage();
        chat.Msg = msg;
        return chat;
    }
}
