using System;
using System.IO;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

// The tests that play the game share one started game: the stand-in server and the client's frames
// in this process, from LaunchScene through the quick login and CreateRolePanel to the game scene,
// as the host plays the Unity player. StartTests checks that way itself.
[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }

public class GameFixture : IDisposable
{
    public const string QuickButton = "/UI Root/Camera/QuickLoginPanel(Clone)/LoginRegion/QuickButton";
    public const string NameInput = "/UI Root/Camera/CreateRolePanel(Clone)/InputNickName/NameInput";
    public const string CreateButton = "/UI Root/Camera/CreateRolePanel(Clone)/EnterGameBtn";
    public const string RoleName = "Hero01";

    public readonly StandInServer Server;
    public readonly Player Player;
    readonly StringWriter m_screen = new StringWriter();

    // What the way in showed, for StartTests.
    public readonly bool LoginShown, CreateRoleShown, EmptyNameTipShown, InGame;

    public GameFixture()
    {
        Settings settings = Settings.FromEnvironment();
        settings.HttpPort = 0;
        settings.LoginPort = 0;
        settings.GamePort = 0;
        Server = new StandInServer(settings);
        Server.Start();
        Environment.SetEnvironmentVariable("UNITY_URL_MAP", "https://update.example:9879=" + Server.HttpBase);
        // DConfig keeps the path it first read: the launch downloads config.db anew and loads it into empty tables.
        string db = Application.persistentDataPath + "/AssetBundle/config.db";
        if (File.Exists(db))
            File.Delete(db);
        ConfigTests.ClearTables();
        Player = new Player(m_screen);
        Player.Start();

        LoginShown = Player.RunUntil(() => GameObject.Find(QuickButton) != null, 120f);
        Player.Command("click " + QuickButton);
        CreateRoleShown = Player.RunUntil(() => GameObject.Find(CreateButton) != null, 30f);
        if (!CreateRoleShown)
            return;

        // The name cleared: the game's own tip, and no role.
        GameObject.Find(NameInput).GetComponent<UIInput>().value = string.Empty;
        Player.Command("click " + CreateButton);
        string noName = Config.GetDictionary(8300)._CN;
        EmptyNameTipShown = Player.RunUntil(() => Shows(noName), 5f);

        Player.Command("type " + NameInput + " " + RoleName);
        Player.Command("click " + CreateButton);
        InGame = Player.RunUntil(() => Application.loadedLevel > 2 && PersonControl.Instance != null
            && PersonControl.Instance.charName == RoleName && UIControl.GetPanel("MainPanel") != null, 120f);
        // The replies to the first burst of requests settle.
        Player.Run(3f);
    }

    public void Dispose()
    {
        Server.Stop();
    }

    /// <summary>Runs one host command (click PATH, type PATH TEXT ...), then one frame.</summary>
    public void Command(string line)
    {
        Player.Command(line);
        Player.Frame();
    }

    public bool RunUntil(Func<bool> done, float seconds = 10f)
    {
        return Player.RunUntil(done, seconds);
    }

    /// <summary>
    /// Sends the GM chat line "@@" + line through the game's chat (IChatManager, as ChatPanel
    /// sends it), then lets the server's pushes arrive.
    /// </summary>
    public void Gm(string line)
    {
        ChatData data = new ChatData();
        data.Init();
        data.channelType = (int)selnero.message.Enum_ChatChannelType.WORLD;
        data.chatContent = "@@" + line;
        SHJXCORE.Singleton<IChatManager>.Instance.SendChatMessage(data);
        Player.Run(1f);
    }

    /// <summary>What the host's screen command prints now.</summary>
    public string Screen()
    {
        m_screen.GetStringBuilder().Clear();
        Player.Screen();
        return m_screen.ToString();
    }

    /// <summary>Whether an active label shows this text.</summary>
    public static bool Shows(string text)
    {
        foreach (GameObject root in EngineHost.RootObjects())
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
                if (label.text == text)
                    return true;
        return false;
    }
}
