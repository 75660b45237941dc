using selnero.message;
using UnityEngine;
using Xunit;

// The game scene and its HUD (issue 16), played in the shared game (GameFixture) through the host's
// commands and screen.
[Collection("Game")]
public class HudTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";

    readonly GameFixture m_game;

    public HudTests(GameFixture game)
    {
        m_game = game;
    }

    // Job 6: the function panel opens from MainPanel, its buttons as the level opens them, and the
    // main panel comes back when it is put away.
    [Fact]
    public void MainFuncPanelShowsTheFunctionsTheLevelOpens()
    {
        m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func) != null));
        string screen = m_game.Screen();
        Assert.Contains("button tween position/Grid3/SettingBtn", screen);
        Assert.Contains("button tween position/Grid2/SkillBtn", screen);
        // Gems open at the level the "gem" constant names, above a new role's.
        Assert.True(PersonControl.Instance.level < Config.GetConstant("gem").constant7[0]);
        Assert.DoesNotContain("button tween position/Grid2/GemBtn", screen);

        m_game.Command("click " + Func + "/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func) == null && GameObject.Find(Main + "/ChatModule") != null));
    }

    // Job 6: the mini map names the scene (SceneBase) and its line (GCEnterSceneRet).
    [Fact]
    public void MiniMapNamesTheSceneAndItsLine()
    {
        string name = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID).mapName + SceneManager.Instance.CurrentLineId
            + Config.GetDictionary(8513)._CN;
        Assert.Contains("label NameLabel: " + name, m_game.Screen());
    }

    // Job 4: another player appears where the hero is, moves as its client says, sees the hero
    // move, and leaves when it logs out.
    [Fact]
    public void OtherPlayersAppearMoveAndLeave()
    {
        string other = "/_6_NPC/NPC_Dummy/Other04";
        using (OtherPlayer player = new OtherPlayer(m_game.Server, "Other04"))
        {
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object " + other + " at")
                && m_game.Screen().Contains("label ForFollowTarget/NameLabel: Other04")));

            Vector3 hero = PersonControl.Instance.transform.position;
            CGSyncPosition move = new CGSyncPosition();
            move.Player.PlayerId = player.PlayerId;
            move.Player.Position.PosX = (int)(hero.x * 100) + 500;
            move.Player.Position.PosZ = (int)(hero.z * 100) + 300;
            move.MoveType = (int)Enum_MoveType.MST_STOP;
            player.Send(move);
            Assert.True(m_game.RunUntil(() => Vector3.Distance(GameObject.Find(other).transform.position, hero + new Vector3(5f, 0f, 3f)) < 0.1f));

            m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", hero.x - 2f, hero.z + 3f));
            GCSyncPositionRet seen = null;
            Assert.True(m_game.RunUntil(() => (seen = player.Receive<GCSyncPositionRet>(0)) != null && seen.Player.PlayerId == PersonControl.Instance.playerId));
        }
        Assert.True(m_game.RunUntil(() => GameObject.Find(other) == null));
    }

    // Job 5: the head of a touched player opens its profile (GCOtherPlayerInfoTotalRet); one who
    // has left is told so.
    [Fact]
    public void AnotherPlayersProfileOpensFromItsHead()
    {
        const string head = Main + "/AnchorTop/MiscModule/Target/OtherHeadInMain(Clone)";
        const string profile = "/UI Root/Camera/StretchObj/PlayerPanel(Clone)";
        long guid;
        using (OtherPlayer player = new OtherPlayer(m_game.Server, "Other05"))
        {
            guid = player.Guid;
            Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Dummy/Other05") != null));
            m_game.Command("touch /_6_NPC/NPC_Dummy/Other05");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label AnchorTop/MiscModule/Target/OtherHeadInMain(Clone)/3_NameLabel: Other05")));
            m_game.Command("click " + head + "/Buttons/ViewAttr");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label PlayerAttr/Attr/ModelShowPanel/CharInfo/NameLabel: Other05 Lv.1")));
            m_game.Command("click " + profile + "/2_BtnClose");
            Assert.True(m_game.RunUntil(() => GameObject.Find(profile) == null));
        }
        m_game.Player.Run(2f);
        SpriteManager.Instance.AskOtherPlayerInfoInClient(guid);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(100015)._CN)));
        Assert.Null(GameObject.Find(profile));
    }
}
