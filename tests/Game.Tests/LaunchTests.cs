using System;
using System.Collections.Generic;
using System.Net.Sockets;
using GameServer;
using Newtonsoft.Json.Linq;
using selnero.message;
using UnityEngine;
using Xunit;

// Launch and login beyond the quick path: the login screen's server list, notices and SDK login, and
// a second login's role select, delete and recover. Each trip leaves the game the way a player
// switches role (as PlayerSettingPanel asks GameManager) and comes back into it with the fixture's role.
[Collection("Game")]
public class LaunchTests
{
    const string Login = "/UI Root/Camera/QuickLoginPanel(Clone)/LoginRegion/";
    const string Servers = "/UI Root/Camera/SelectServerPanel(Clone)/ServerRegion/";
    const string SelectRole = "/UI Root/Camera/SelectRolePanel(Clone)/";
    const string TipOk = "/UI Root/Camera/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";

    readonly GameFixture m_game;

    public LaunchTests(GameFixture game)
    {
        m_game = game;
    }

    static string Text(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null ? go.GetComponent<UILabel>().text : null;
    }

    static string Dictionary(int id)
    {
        return Config.GetDictionary(id)._CN;
    }

    // The confirm tip's OK button, wherever the scene's UI holds the tips panel.
    void ClickTipOk()
    {
        m_game.Player.Run(0.2f);
        GameObject ok = UIControl.GetPanel("TipsPanel").transform.Find("Anchor_Bottom/0_OKButton").gameObject;
        m_game.Command("click " + global::DebugTool.GetGameObjectPath(ok));
    }

    void SwitchRole()
    {
        GameManager.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_SelectRole;
        GameManager.Instance.GameState = Enum_GameState.GS_AskForLogout;
        Assert.True(m_game.RunUntil(() => GameObject.Find(SelectRole + "EnterGameBtn") != null, 30f), "SelectRolePanel not shown");
        m_game.Player.Run(0.5f);
    }

    void EnterWithFixtureRole()
    {
        m_game.Player.Run(0.5f);
        m_game.Command("click " + SelectRole + "RoleList/RoleBtn0/SelectBtn");
        Assert.Equal(1, LoginManager.Instance.CurRoleIndex);
        m_game.Command("click " + SelectRole + "EnterGameBtn");
        Assert.True(m_game.RunUntil(() => Application.loadedLevel > 2 && PersonControl.Instance != null
            && PersonControl.Instance.charName == GameFixture.RoleName && UIControl.GetPanel("MainPanel") != null, 60f));
        m_game.Player.Run(2f);
    }

    void ChooseServer(int worldId)
    {
        m_game.Command("click " + Login + "SelectServerBtn");
        m_game.Command("click " + Servers + "3_Area/1_AdviseAreaBtn");
        m_game.Command("click " + Servers + "4_Server/1_ServerGrid/" + (10000 + worldId));
        Assert.Equal("Local " + worldId, Text(Login + "SelectServerBtn/ServerName"));
    }

    [Fact]
    public void LoginScreenListsServersAndNoticesAndSignsInThroughTheSdk()
    {
        SwitchRole();
        m_game.Command("click " + SelectRole + "RoleInfo/ReturnBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Login + "LoginButton") != null, 5f));

        m_game.Command("click " + Login + "NoticeButton");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("System notice 2"), 5f), "the launch's notices not listed");
        m_game.Command("click /UI Root/Camera/NoticePanel(Clone)/2_BtnClose");

        // Three worlds; the third opens tomorrow: the game's own tip, and no login.
        m_game.Command("click " + Login + "SelectServerBtn");
        m_game.Command("click " + Servers + "3_Area/1_AdviseAreaBtn");
        for (int id = 1; id <= 3; id++)
            Assert.Equal("Local " + id, Text(Servers + "4_Server/1_ServerGrid/" + (10000 + id) + "/NameLabel"));
        m_game.Command("click " + Servers + "4_Server/1_ServerGrid/10003");
        m_game.Command("click " + Login + "LoginButton");
        m_game.Player.Run(1f);
        string tip = Text("/UI Root/Camera/TipsPanel(Clone)/Anchor_Center/ContentLabel");
        Assert.StartsWith(Dictionary(1120).Substring(0, 4), tip);
        Assert.Null(GameObject.Find(SelectRole + "EnterGameBtn"));
        m_game.Command("click " + TipOk);

        // The chosen world is used: world 2 holds no role of this account.
        ChooseServer(2);
        m_game.Command("click " + Login + "LoginButton");
        Assert.True(m_game.RunUntil(() => GameObject.Find(GameFixture.CreateButton) != null, 10f), "world 2 did not offer a new role");
        m_game.Command("click /UI Root/Camera/CreateRolePanel(Clone)/RoleInfo/ReturnBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Login + "LoginButton") != null, 5f));

        ChooseServer(1);
        m_game.Command("click " + Login + "LoginButton");
        Assert.True(m_game.RunUntil(() => Text(SelectRole + "RoleList/RoleBtn0/SelectBtn/Name") == GameFixture.RoleName, 10f));
        EnterWithFixtureRole();
    }

    [Fact]
    public void SecondLoginSelectsDeletesAndRecoversARole()
    {
        // A second role of level 20 on the fixture's account, set up as only playing would make it.
        Players players = m_game.Server.Game.Players;
        Account account = players.AccountOf(LoginManager.Instance.accountId);
        Role second = players.RolesOf(account, 1).Exists(r => r.RoleIndex == 2) ? players.RolesOf(account, 1).Find(r => r.RoleIndex == 2)
            : players.CreateRole(account, 2, "Keeper" + account.AccountId, 2, 1);
        second.Level = LoginManager.DELETEROLE_KEEP_LEVEL;
        string time = SelectRole + "RoleList/RoleBtn1/SelectBtn/Time";

        SwitchRole();
        Assert.Equal(second.Name, Text(SelectRole + "RoleList/RoleBtn1/SelectBtn/Name"));
        m_game.Command("click " + SelectRole + "RoleList/RoleBtn1/SelectBtn");
        Assert.Equal(2, LoginManager.Instance.CurRoleIndex);
        m_game.Command("click " + SelectRole + "DeleteBtn");
        m_game.Command("click " + TipOk);
        Assert.True(m_game.RunUntil(() => (Text(time) ?? string.Empty).StartsWith(Dictionary(8310)), 5f), "no countdown");
        Assert.True(second.DeleteTime > 0);
        Assert.Contains(second, players.RolesOf(account, 1));

        // A role pending deletion does not enter the game: the game's tip, and nothing else.
        m_game.Command("click " + SelectRole + "EnterGameBtn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Dictionary(8302)), 3f));
        Assert.NotNull(GameObject.Find(SelectRole + "EnterGameBtn"));

        m_game.Command("click " + SelectRole + "DeleteBtn");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Dictionary(8307)), 5f), "not recovered");
        Assert.Equal(0, second.DeleteTime);
        Assert.Equal(string.Empty, Text(time));
        EnterWithFixtureRole();

        // The sign-in tab of this login: its days (SignIn 2: 500 coins) and the VIP gift (VIP 1's).
        string buttons = "/UI Root/Camera/MainPanel(Clone)/FuncModule/ButtonsPanel/SortButtons/", reward = "/UI Root/Camera/StretchObj/RewardPanel(Clone)/";
        if (GameObject.Find(buttons + "b_QianDaoButton") == null)
            m_game.Command("click " + buttons + "DirectionBtn");
        m_game.Command("click " + buttons + "b_QianDaoButton");
        m_game.Command("click " + reward + "Toggles/ToggleQianDao");
        m_game.Player.Run(1f);
        string items = reward + "Panels/QianDaoPanel(Clone)/Items/";
        Assert.Equal("500", Text(items + "ScrollPanel/QianDaoGridPanel(Clone)/1/CountLabel"));
        Assert.Equal("5", Text(items + "VipItems/0/CountLabel"));
        m_game.Command("click " + reward + "Other/CloseBtn");
        m_game.Player.Run(1f);
        PanelBase functions = UIControl.GetPanel("MainFuncPanel");
        if (functions != null && functions.gameObject.activeInHierarchy)
            m_game.Command("click /UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => UIControl.GetPanel("MainPanel").gameObject.activeInHierarchy, 5f));
    }

    // Another account on a login server, as the client speaks to it; replies are read in turn.
    sealed class LoginClient : IDisposable
    {
        readonly TcpClient m_socket;
        public readonly LCLoginRet Ret;

        public LoginClient(int port, string uid)
        {
            m_socket = new TcpClient("127.0.0.1", port);
            CLLogin login = new CLLogin();
            login.ChannelJson = new JObject { ["quick_uid"] = uid }.ToString();
            Ret = Ask<LCLoginRet>(login);
        }

        public T Ask<T>(PacketDistributed request) where T : PacketDistributed
        {
            FrameServer.Write(m_socket.GetStream(), request);
            return Receive<T>();
        }

        public T Receive<T>() where T : PacketDistributed
        {
            m_socket.GetStream().ReadTimeout = 5000;
            PacketDistributed msg;
            int id;
            while (FrameServer.Read(m_socket.GetStream(), out msg, out id))
                if (msg is T)
                    return (T)msg;
            return null;
        }

        public void Dispose()
        {
            m_socket.Close();
        }
    }

    static CLCreateRole Create(string name)
    {
        CLCreateRole create = new CLCreateRole();
        create.RoleIndex = 1;
        create.RoleName = name;
        create.CareerId = 1;
        return create;
    }

    static CLDeleteRole Delete(int playerId)
    {
        CLDeleteRole delete = new CLDeleteRole();
        delete.PlayerId = playerId;
        return delete;
    }

    [Fact]
    public void LoginServerKeepsRolesPerWorldRefusesTakenNamesAndQueuesPastCapacity()
    {
        List<LoginServer> logins = m_game.Server.Logins;
        using (LoginClient first = new LoginClient(logins[0].Port, "launch-tests"))
        {
            Assert.Equal(100211, first.Ask<LCCreateRoleRet>(Create(GameFixture.RoleName)).RetCode);
            int playerId = first.Ask<LCCreateRoleRet>(Create("Launcher")).PlayerId;

            // Below level 20 a role goes at once; an unknown one is refused.
            Assert.Equal(0, first.Ask<LCDeleteRoleRet>(Delete(playerId)).RetCode);
            Assert.Equal(8309, first.Ask<LCDeleteRoleRet>(Delete(playerId)).RetCode);
        }
        using (LoginClient other = new LoginClient(logins[1].Port, GameFixture.RoleName))
            Assert.Equal(0, other.Ret.roleInfoCount);

        // The fixture's role fills world 1 at capacity 1: the next login waits, first in line.
        logins[0].Capacity = 1;
        try
        {
            using (LoginClient waiting = new LoginClient(logins[0].Port, "launch-tests"))
            {
                Assert.Equal(1, waiting.Ret.Num);
                logins[0].Capacity = 2;
                Assert.Equal(0, waiting.Receive<LCPushWaitLoginNumRet>().Num);
            }
        }
        finally
        {
            logins[0].Capacity = 0;
        }
    }

    [Fact]
    public void ActivityRemindersFollowTheServersClockAndItsPushes()
    {
        const string grid = "/UI Root/Camera/MainPanel(Clone)/FuncModule/ActivityRemindPanel/SortActivitys/";
        SHJXCORE.Singleton<ActivityReminManager>.Instance.GetActCurInfo();
        m_game.Player.Run(1f);
        foreach (int id in new[] { 5, 6, 7, 8, 9 })
            Assert.Equal(ActivityRemind.Info(Config.GetActivity(id), DateTime.Now).IsOpen == 1, GameObject.Find(grid + id) != null);
        // Open all day: counting down to 23:59:59.
        string before = Text(grid + "5/Label");
        m_game.Player.Run(2f);
        Assert.True(string.CompareOrdinal(Text(grid + "5/Label"), before) < 0, "the countdown stands still");

        // The reminder closes on the client; the server, which last sent it closed, pushes it open.
        Msg_CurActInfo five = SHJXCORE.Singleton<ActivityReminManager>.Instance.actRemindList.Find(a => a.Id == 5);
        five.IsOpen = 0;
        ((MainPanel)UIControl.GetPanel(Panels.MainPanel)).GetRemindGrid().SyncInfo(5);
        Assert.Null(GameObject.Find(grid + "5"));
        m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role.ActivityOpenSent[5] = false;
        Assert.True(m_game.RunUntil(() => GameObject.Find(grid + "5") != null, 3f), "no GCSyncActInfo");
    }

    // The launch's version steps, run again in the shared game against a stand-in server that serves
    // a newer version (GAMESERVER_UPDATE_VERSION); the launch's state is put back afterwards.
    [Fact]
    public void CheckVersionSendsAMinorUpdateToCheckUpdateWhichFetchesItsFilesAndStopsForANewPackage()
    {
        const string newer = "1.0.1.0";
        Settings settings = Settings.FromEnvironment();
        settings.HttpPort = settings.LoginPort = settings.GamePort = 0;
        settings.UpdateVersion = newer;
        StandInServer update = new StandInServer(settings);
        update.Start();
        LaunchMng.LaunchSection section = LaunchMng.CurSection;
        string version = LoginManager.GameVersion, channelVersion = LaunchMng.GameVersion, resUrl = LaunchMng.ResUrl;
        GameObject launch = new GameObject("LaunchTests");
        try
        {
            // The channel file's version and resource path, as FetchChannelInfo reads them.
            LaunchMng.GameVersion = newer;
            LaunchMng.ResUrl = update.HttpBase + "/res";
            LoginManager.GameVersion = HttpFiles.GameVersion;
            LaunchMng.CurSection = LaunchMng.LaunchSection.CheckingVersion;
            launch.AddComponent<CheckVersion>();
            Assert.True(m_game.RunUntil(() => LaunchMng.CurSection == LaunchMng.LaunchSection.CheckUpdate, 2f));
            Assert.False(CheckUpdate.Inited);

            LaunchMng.CurSection = LaunchMng.LaunchSection.Updating;
            launch.AddComponent<CheckUpdate>();
            Assert.True(m_game.RunUntil(() => LaunchMng.CurSection == LaunchMng.LaunchSection.FetchServerlist, 10f), "CheckUpdate did not finish");
            Assert.Equal(newer, LoginManager.GameVersion);
            string urlCfg = System.IO.File.ReadAllText(ResourceManager.BundleFilePath + "Data/UrlCfg.assetbundle");
            Assert.Equal(newer, (string)JObject.Parse(urlCfg)["version"]);
            Assert.True(System.IO.File.Exists(ResourceManager.BundleFilePath + "Data/table.assetbundle"));

            // Past the first four characters a new package is needed: the game's tip, and the launch waits.
            LaunchMng.GameVersion = "2.0.0.0";
            LaunchMng.CurSection = LaunchMng.LaunchSection.CheckingVersion;
            launch.AddComponent<CheckVersion>();
            m_game.Player.Run(0.5f);
            Assert.True(GameFixture.Shows("您需要更新版本才能继续游戏。\n点击确定下载新版本游戏"));
            Assert.Equal(LaunchMng.LaunchSection.CheckingVersion, LaunchMng.CurSection);
            // OK opens the channel file's download address (FetchChannelInfo read it at launch).
            Assert.Equal(m_game.Server.HttpBase + "/download", LaunchMng.DownloadUrl);
            ClickTipOk();
        }
        finally
        {
            UnityEngine.Object.Destroy(launch);
            LaunchMng.CurSection = section;
            LoginManager.GameVersion = version;
            LaunchMng.GameVersion = channelVersion;
            LaunchMng.ResUrl = resUrl;
            update.Stop();
        }
    }

    // The program's logs: LogManager's file under the persistent path, the on-screen debugger's
    // caches; and dev behaviours placed on an object as their test scenes place them.
    [Fact]
    public void LogsGoToTheLogFileAndTheOnScreenDebuggerAndDevBehavioursRunWhenPlaced()
    {
        GameObject tools = new GameObject("LaunchTestsTools");
        try
        {
            tools.AddComponent<testTime>();
            UnityEngine.UI.Text text = tools.AddComponent<UnityEngine.UI.Text>();
            tools.AddComponent<version_tip>();
            global::Debugger debugger = tools.AddComponent<global::Debugger>();
            // The updater's test behaviour: no resource address is set anywhere, so it reports the
            // server's version file missing.
            tools.AddComponent<UpdateTest>();
            // The orbit camera of the animation test scene, with its target set there.
            GameObject orbit = new GameObject("LaunchTestsOrbit");
            orbit.transform.parent = tools.transform;
            LegacyAnimTest anim = orbit.AddComponent<LegacyAnimTest>();
            anim.TargetObj = tools.transform;
            anim.height = 1f;
            tools.transform.position = new Vector3(1f, 0f, 0f);
            m_game.Player.Run(0.5f);

            Assert.Equal("ver:" + TCheckResVersion.getAppVersion(), text.text);
            string log;
            using (System.IO.FileStream f = new System.IO.FileStream(Application.persistentDataPath + "/log/yijian.log",
                System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                log = new System.IO.StreamReader(f).ReadToEnd();
            Assert.Contains("Elapsed from the beginning of the century", log);
            Assert.Contains("GET Server Verfile fail", log);
            // Height 1 and the least distance 2 from the target, at the angles the main camera gave.
            Assert.Equal(Mathf.Sqrt(5f), (orbit.transform.position - tools.transform.position).magnitude, 3);

            // An engine error goes to the debugger's error cache (message and stack), once.
            Debug.LogError("LaunchTests error");
            string errors = global::Debugger.m_dicLogCache[(int)E_LOG_TYPE.LogError].GetAllLog();
            Assert.Contains("LaunchTests error", errors);
        }
        finally
        {
            // As its "go" button ends it: the updater's work thread stops.
            ((Iupdate)typeof(UpdateTest).GetField("_Updater", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(tools.GetComponent<UpdateTest>())).Dispose();
            UnityEngine.Object.DestroyImmediate(tools);
        }
    }

    // The game server's end of the connection drops: NetModuleObject offers the reconnect, which
    // sends CGInitGame with the ticket again and enters the game anew. The error texts come from
    // the Dictionary by code.
    [Fact]
    public void LostConnectionOffersAReconnectThatEntersTheGameAgain()
    {
        Assert.Equal(Dictionary(100018), NetModuleError.Instance.GetErrorInfo(NetModuleError.QUICK_LOGIN_VERIFY_FAILED, NetModuleError.ErrorType.GameError));

        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        System.IO.Stream stream = (System.IO.Stream)typeof(Session).GetField("Stream",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(session);
        ((System.Net.Sockets.NetworkStream)stream).Socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("已断开链接，是否重新链接？"), 10f), "no reconnect offered");
        Assert.Null(PersonControl.Instance);
        ClickTipOk();
        Assert.True(m_game.RunUntil(() => PersonControl.Instance != null && PersonControl.Instance.charName == GameFixture.RoleName
            && UIControl.GetPanel("MainPanel") != null && m_game.Server.Game.SessionOf(PersonControl.Instance.playerId) != null, 60f), "not back in the game");
        m_game.Player.Run(2f);
    }

    // TCheckResVersion run again in the shared game against a stand-in server whose bundles differ
    // (its DebugInfo switches): the new bundle list is fetched, the cached bundles whose md5 changed
    // are moved aside, and their loads go to the new md5's address. The launch's lists, version file
    // and bundles are put back afterwards (the step runs once a launch).
    [Fact]
    public void ANewResourceVersionMovesStaleBundlesAsideAndLoadsTheNewOnes()
    {
        Settings settings = Settings.FromEnvironment();
        settings.HttpPort = settings.LoginPort = settings.GamePort = 0;
        settings.DebugInfo = "{\"ShowFPS\":false}";
        StandInServer other = new StandInServer(settings);
        other.Start();
        string map = Environment.GetEnvironmentVariable("UNITY_URL_MAP");
        string cached = ResourceManager.BundleFilePath + "DebugInfo.assetbundle";
        string verFile = Application.persistentDataPath + "/ver.txt";
        string ver = System.IO.File.ReadAllText(verFile);
        JObject verServer = TCheckResVersion.ver_server;
        Dictionary<System.Reflection.FieldInfo, object> lists = new Dictionary<System.Reflection.FieldInfo, object>();
        foreach (System.Reflection.FieldInfo f in typeof(TCheckResVersion).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            if (f.GetValue(null) is System.Collections.IDictionary d)
                lists[f] = Activator.CreateInstance(d.GetType(), d);
        Assert.True(System.IO.File.Exists(cached));
        LaunchMng.LaunchSection section = LaunchMng.CurSection;
        GameObject launch = new GameObject("LaunchTestsVersion");
        try
        {
            Environment.SetEnvironmentVariable("UNITY_URL_MAP", "https://update.example:9879=" + other.HttpBase);
            LaunchMng.CurSection = LaunchMng.LaunchSection.TCheckResVersion;
            launch.AddComponent<TCheckResVersion>();
            Assert.True(m_game.RunUntil(() => LaunchMng.CurSection != LaunchMng.LaunchSection.TCheckResVersion, 30f), "TCheckResVersion did not finish");
            Assert.NotEqual(ver, System.IO.File.ReadAllText(verFile));
            Assert.False(System.IO.File.Exists(cached));
            Assert.True(System.IO.File.Exists(cached + ".tobedeleate"));
            Assert.StartsWith(other.HttpBase + "/MD5Files/", TCheckResVersion.getServerPath("DebugInfo"));
            Assert.Equal(string.Empty, TCheckResVersion.getServerPath("NoSuchBundle"));
        }
        finally
        {
            UnityEngine.Object.Destroy(launch);
            LaunchMng.CurSection = section;
            Environment.SetEnvironmentVariable("UNITY_URL_MAP", map);
            TCheckResVersion.ver_server = verServer;
            foreach (KeyValuePair<System.Reflection.FieldInfo, object> l in lists)
                l.Key.SetValue(null, l.Value);
            System.IO.File.WriteAllText(verFile, ver);
            foreach (string moved in System.IO.Directory.GetFiles(ResourceManager.BundleFilePath, "*.tobedeleate"))
                System.IO.File.Move(moved, moved.Substring(0, moved.Length - ".tobedeleate".Length), true);
            other.Stop();
        }
        Assert.StartsWith(m_game.Server.HttpBase + "/MD5Files/", TCheckResVersion.getServerPath("DebugInfo"));
    }
}
