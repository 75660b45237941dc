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
}
