using System;
using System.IO;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

// The start, whole: the stand-in server and the client's frames in-process, from LaunchScene through
// the quick login and CreateRolePanel to the game scene, as the host plays the Unity player.
public class StartTests
{
    const string QuickButton = "/UI Root/Camera/QuickLoginPanel(Clone)/LoginRegion/QuickButton";
    const string NameInput = "/UI Root/Camera/CreateRolePanel(Clone)/InputNickName/NameInput";
    const string CreateButton = "/UI Root/Camera/CreateRolePanel(Clone)/EnterGameBtn";

    [Fact]
    public void LaunchLoginCreateRoleReachesTheGameScene()
    {
        Settings settings = Settings.FromEnvironment();
        settings.HttpPort = 0;
        settings.LoginPort = 0;
        settings.GamePort = 0;
        StandInServer server = new StandInServer(settings);
        server.Start();
        try
        {
            Environment.SetEnvironmentVariable("UNITY_URL_MAP", "https://update.example:9879=" + server.HttpBase);
            // DConfig keeps the path it first read: the launch downloads config.db anew and loads it into empty tables.
            string db = Application.persistentDataPath + "/AssetBundle/config.db";
            if (File.Exists(db))
                File.Delete(db);
            ConfigTests.ClearTables();
            Player player = new Player(TextWriter.Null);
            player.Start();

            Assert.True(player.RunUntil(() => GameObject.Find(QuickButton) != null, 120f), "QuickLoginPanel not shown");
            player.Command("click " + QuickButton);
            Assert.True(player.RunUntil(() => GameObject.Find(CreateButton) != null, 30f), "CreateRolePanel not shown");

            // The name cleared: the game's own tip, and no role.
            GameObject.Find(NameInput).GetComponent<UIInput>().value = string.Empty;
            player.Command("click " + CreateButton);
            string noName = Config.GetDictionary(8300)._CN;
            Assert.True(player.RunUntil(() => Shows(noName), 5f), "no tip for an empty name");

            player.Command("type " + NameInput + " Hero01");
            player.Command("click " + CreateButton);
            Assert.True(player.RunUntil(() => Application.loadedLevel > 2 && PersonControl.Instance != null
                && PersonControl.Instance.charName == "Hero01", 120f), "the game scene with the created role not reached");
        }
        finally
        {
            server.Stop();
        }
    }

    static bool Shows(string text)
    {
        foreach (GameObject root in EngineHost.RootObjects())
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
                if (label.text == text)
                    return true;
        return false;
    }
}
