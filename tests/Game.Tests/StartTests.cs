using UnityEngine;
using Xunit;

// The start, whole: the shared game (GameFixture) went from LaunchScene through the quick login and
// CreateRolePanel to the game scene, as the host plays the Unity player.
[Collection("Game")]
public class StartTests
{
    readonly GameFixture m_game;

    public StartTests(GameFixture game)
    {
        m_game = game;
    }

    [Fact]
    public void LaunchLoginCreateRoleReachesTheGameScene()
    {
        Assert.True(m_game.LoginShown, "QuickLoginPanel not shown");
        Assert.True(m_game.CreateRoleShown, "CreateRolePanel not shown");
        Assert.True(m_game.EmptyNameTipShown, "no tip for an empty name");
        Assert.True(m_game.InGame, "the game scene with the created role not reached");
        Assert.Equal(GameFixture.RoleName, PersonControl.Instance.charName);
    }
}
