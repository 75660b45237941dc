using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The game scene and its HUD, played in the shared game (GameFixture) through the host's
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

    // The function panel opens from MainPanel, its buttons as the level opens them, and the
    // main panel comes back when it is put away; a level gained shows the level-up popup.
    [Fact]
    public void MainFuncPanelShowsTheFunctionsTheLevelOpens()
    {
        // Gems open at the level the "gem" constant names.
        int gem = Config.GetConstant("gem").constant7[0];
        m_game.Gm("levelup " + (gem - 1));
        string screen = FunctionsShown();
        Assert.Contains("button tween position/Grid3/SettingBtn", screen);
        Assert.Contains("button tween position/Grid2/SkillBtn", screen);
        Assert.DoesNotContain("button tween position/Grid2/GemBtn", screen);
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("LevelUpPanel(Clone)")));

        m_game.Gm("levelup " + gem);
        Assert.Contains("panel /UI Root/Camera/StretchObj/LevelUpPanel(Clone)", m_game.Screen());
        Assert.Contains("label HeadModule/HeadBtn/LevelLabel: " + gem, m_game.Screen());
        Assert.Contains("button tween position/Grid2/GemBtn", FunctionsShown());
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("LevelUpPanel(Clone)")));
    }

    // A rise of combat power (GCCombatPowerRet; here the hit points a GM command raises, as
    // the config's levels stop at 30) shows on MainPanel and in its tip.
    [Fact]
    public void ARiseOfCombatPowerShows()
    {
        const string fc = "HeadModule/HeadBtn/FCLabel";
        Role role = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
        Assert.True(m_game.RunUntil(() => Label(fc) == PersonControl.Instance.combatPower.ToString()));
        int before = PersonControl.Instance.combatPower;
        m_game.Gm("hp " + (role.MaxHp + 1000));
        Assert.True(m_game.RunUntil(() => Label("InfoParent/ValueLabel") == (PersonControl.Instance.combatPower - before).ToString()));
        Assert.True(PersonControl.Instance.combatPower > before);
        Assert.True(m_game.RunUntil(() => Label(fc) == PersonControl.Instance.combatPower.ToString()));
    }

    // The function panel opened from MainPanel: what `screen` showed, then put away.
    string FunctionsShown()
    {
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button SkillModule/LotButtonShowBtn")));
        m_game.Player.Frame();
        m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func) != null));
        string screen = m_game.Screen();
        m_game.Command("click " + Func + "/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func) == null && GameObject.Find(Main + "/ChatModule") != null));
        return screen;
    }

    // The mini map names the scene (SceneBase) and its line (GCEnterSceneRet).
    [Fact]
    public void MiniMapNamesTheSceneAndItsLine()
    {
        string name = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID).mapName + SceneManager.Instance.CurrentLineId
            + Config.GetDictionary(8513)._CN;
        Assert.Contains("label NameLabel: " + name, m_game.Screen());
    }

    // Another player appears where the hero is, moves as its client says, sees the hero
    // move, wears what its role wears, and leaves when it logs out.
    [Fact]
    public void OtherPlayersAppearMoveAndLeave()
    {
        string other = "/_6_NPC/NPC_Dummy/Other04";
        using (OtherPlayer player = new OtherPlayer(m_game.Server, "Other04"))
        {
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object " + other + " at")
                && m_game.Screen().Contains("label ForFollowTarget/NameLabel: Other04")));

            Vector3 hero = PersonControl.Instance.transform.position;
            PlaceBesideTheHero(player, other, 5, 3);

            m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", hero.x - 2f, hero.z + 3f));
            GCSyncPositionRet seen = null;
            Assert.True(m_game.RunUntil(() => (seen = player.Receive<GCSyncPositionRet>(0)) != null && seen.Player.PlayerId == PersonControl.Instance.playerId));

            // Its detail, asked as the client asks it of a player it sees, carries the sword it wears.
            Session session = m_game.Server.Game.SessionOf(player.PlayerId);
            m_game.Server.Game.Gm(session, "@@giveitem 201001 1");
            player.Send(new CGDressEquip { ItemId = session.Role.Bag.Find(i => i.TemplateId == 201001).ItemId });
            Assert.True(m_game.RunUntil(() => session.Role.Worn.ContainsKey(0)));
            SpriteManager.Instance.AskPlayerDetail(player.PlayerId, 0);
            SpritePlayer sprite = GameObject.Find(other).GetComponent<SpritePlayer>();
            Assert.True(m_game.RunUntil(() => sprite.Wear_EquipList[0].templateId == 201001));
        }
        Assert.True(m_game.RunUntil(() => GameObject.Find(other) == null));
    }

    // The head of a touched player opens its profile (GCOtherPlayerInfoTotalRet); one who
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
            // a second player asked while it shows (a name in the chat): the sheet takes its values
            using (OtherPlayer second = new OtherPlayer(m_game.Server, "Other06", false))
            {
                m_game.Server.Game.Gm(m_game.Server.Game.SessionOf(second.PlayerId), "@@hp 4321");
                SpriteManager.Instance.AskOtherPlayerInfoInClient(second.Guid);
                Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label PlayerAttr/Attr/ModelShowPanel/CharInfo/NameLabel: Other06 Lv.1")));
                Assert.Equal("4321", GameObject.Find(profile + "/PlayerAttr/Attr/ScrollView/Grid/BaseAttrInfo/1").GetComponentInChildren<UILabel>().text);
            }
            m_game.Command("click " + profile + "/2_BtnClose");
            Assert.True(m_game.RunUntil(() => GameObject.Find(profile) == null));
        }
        m_game.Player.Run(2f);
        SpriteManager.Instance.AskOtherPlayerInfoInClient(guid);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(100015)._CN)));
        Assert.Null(GameObject.Find(profile));
    }

    // The other player's client stops it east and north of the hero (metres), where the game then shows it.
    void PlaceBesideTheHero(OtherPlayer player, string path, int east, int north)
    {
        Vector3 hero = PersonControl.Instance.transform.position;
        CGSyncPosition move = new CGSyncPosition();
        move.Player.PlayerId = player.PlayerId;
        move.Player.Position.PosX = (int)(hero.x * 100) + east * 100;
        move.Player.Position.PosZ = (int)(hero.z * 100) + north * 100;
        move.MoveType = (int)Enum_MoveType.MST_STOP;
        player.Send(move);
        Assert.True(m_game.RunUntil(() => Vector3.Distance(GameObject.Find(path).transform.position, hero + new Vector3(east, 0f, north)) < 0.1f));
    }

    // A player touched after another shows its head; an invisible one touched then shows none.
    [Fact]
    public void AnInvisiblePlayerTouchedShowsNoHead()
    {
        const string name = "label AnchorTop/MiscModule/Target/OtherHeadInMain(Clone)/3_NameLabel: ";
        using (OtherPlayer seen = new OtherPlayer(m_game.Server, "Other15"))
        using (OtherPlayer hidden = new OtherPlayer(m_game.Server, "Other16"))
        {
            Assert.True(m_game.RunUntil(() => GameObject.Find("/_6_NPC/NPC_Dummy/Other16") != null));
            PlaceBesideTheHero(hidden, "/_6_NPC/NPC_Dummy/Other16", 3, 3);
            GameObject other = GameObject.Find("/_6_NPC/NPC_Dummy/Other16");
            m_game.Command("touch /_6_NPC/NPC_Dummy/Other15");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(name + "Other15")));
            other.GetComponent<SpritePlayer>().OnStatus(GameDefines.HeroStatus.INVISIBLE);
            m_game.Command("touch /_6_NPC/NPC_Dummy/Other16");
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.TargetObject == other.GetComponent<SpritePlayer>()));
            m_game.Player.Run(0.5f);
            Assert.DoesNotContain(name, m_game.Screen());
        }
    }

    const string Map = "/UI Root/Camera/StretchObj/WorldMapPanel(Clone)";
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";

    // The OK of the game's confirm tip, once it takes clicks (a frame after it shows).
    void Confirm()
    {
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Anchor_Bottom/0_OKButton")));
        m_game.Player.Frame();
        m_game.Command("click /UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton");
    }

    string SceneName()
    {
        foreach (string line in m_game.Screen().Split('\n'))
            if (line.StartsWith("  label NameLabel: "))
                return line.Substring("  label NameLabel: ".Length);
        return null;
    }

    // Walks (the joystick south, then a touch on the ground) to a few metres south of the object,
    // in the camera's view and within the hero's reach of a target, then touches it: the hero walks
    // there and, at an NPC, talks.
    void Approach(string path)
    {
        Vector3 at = GameObject.Find(path).transform.position;
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.z - 3f));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        m_game.Command("touch " + path);
    }

    // The world map lists the scene's NPCs once each, changes the line (not to the one the hero is on)
    // and, from level 20, carries the hero to another scene, whose transfer point leads back at full hp and mp.
    [Fact]
    public void WorldMapChangesLineAndSceneAndTransferPointsLeadBack()
    {
        m_game.Command("click /UI Root/Camera/MapModule/MapBtn");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("5_Current/3_ScrollView/Grid/MapNpcItem(Clone)/Name: 药师")));
        m_game.Player.Run(0.5f);
        Assert.Single(m_game.Screen().Split('\n'), line => line.Contains("/Grid/MapNpcItem(Clone)") && line.EndsWith("/Name: 药师"));
        m_game.Command("click " + Map + "/5_Current/1_BtnChangeLine");
        string lines = "/UI Root/Camera/StretchObj/ChangeLinePanel(Clone)/5_ScrollView/Grid/LineBtn(Clone)";
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button 5_ScrollView/Grid/LineBtn(Clone)#2")));
        string other = lines + (SceneManager.Instance.CurrentLineId == 1 ? "#2" : "");
        m_game.Command("click " + lines + (SceneManager.Instance.CurrentLineId == 1 ? "" : "#2"));
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(99002)._CN)));
        int line = 3 - SceneManager.Instance.CurrentLineId;
        m_game.Command("click " + other);
        Assert.True(m_game.RunUntil(() => SceneName() == "主城" + line + "线", 20f));

        m_game.Command("click /UI Root/Camera/MapModule/MapBtn");
        m_game.Command("click " + Map + "/5_Current/5_BtnWorld");
        int level = PersonControl.Instance.level;
        if (level < 20)
        {
            m_game.Command("click " + Map + "/6_World/Texture/12");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(8510)._CN)));
            m_game.Gm("levelup 20");
        }
        m_game.Command("click " + Map + "/6_World/Texture/12");
        Confirm();
        Assert.True(m_game.RunUntil(() => SceneName() == "郊外1线", 20f));
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetServerMessage(4).text)));
        Assert.Equal(64f, PersonControl.Instance.transform.position.x, 1);

        // Hurt, the hero comes back through the point at full hp and mp, on the server as well.
        Role role = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
        role.Hp = role.MaxHp - 500;
        role.Mp = role.MaxMp - 50;
        m_game.Command("stick -1 -1 1");
        Assert.True(m_game.RunUntil(() => SceneName() == "主城1线", 20f));
        Assert.Equal(138f, PersonControl.Instance.transform.position.x, 1);
        Assert.Equal(role.MaxHp, role.Hp);
        Assert.Equal(role.MaxMp, role.Mp);
        if (level < 20)
            m_game.Gm("levelup " + level);
    }

    // An NPC the hero walks to talks (NpcBase), its dialog menu pages (NpcDialogMenu,
    // CGAskNpcMenu), and the healer mends hp and mp for coins, which the full-hp hero is refused.
    [Fact]
    public void NpcsTalkShowTheirMenusAndTheHealerMends()
    {
        Approach("/_6_NPC/NPC_Friend/老者");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label DetailInfo: 城外郊野常有宝箱，你想去看看吗？")), m_game.Screen());
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/1_2")));
        Assert.Contains("label Grid/1_2/Label: 送我去郊外", m_game.Screen());
        m_game.Command("click " + Title + "/Grid/1_1");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/2_1/Label: 知道了")));
        m_game.Command("click " + Title + "/BtnClose");

        Approach("/_6_NPC/NPC_Friend/药师");
        string heal = Title + "/Grid/90000 /FunctionBtn";
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/90000 /FunctionBtn")));
        m_game.Command("click " + heal);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(9725)._CN)));

        Role role = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
        role.Hp = role.MaxHp - 500;
        PersonControl.Instance.curHp = role.Hp;
        m_game.Gm("money 1000");
        int gold = role.Gold;
        m_game.Command("click " + heal);
        Confirm();
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.curHp == PersonControl.Instance.maxhp));
        Assert.Equal(gold - 100, role.Gold);
        m_game.Command("click " + Title + "/BtnClose");
    }

    // A help button of the art (the equipment shop's, named by its Dictionary id) opens the
    // help tip with that text, and a tap on the tip closes it.
    [Fact]
    public void AHelpButtonShowsItsTipAndATapClosesIt()
    {
        const string shop = "/UI Root/Camera/StretchObj/WuYinShiAndEquipShop(Clone)";
        const string help = shop + "/EquipShopPanel/6_ShopCellPanel/9944";
        const string tip = "/UI Root/Camera/StretchObj/HelpTipsPanel(Clone)";
        Approach("/_6_NPC/NPC_Friend/军需官");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/90001 /FunctionBtn")));
        m_game.Player.Run(0.1f); // the button's Start joins its click
        m_game.Command("click " + Title + "/Grid/90001 /FunctionBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(help) != null));
        m_game.Player.Run(0.1f);
        m_game.Command("click " + help);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label HelpTipsPanel(Clone)/1_Label: " + Config.GetDictionary(9944)._CN)), m_game.Screen());
        m_game.Command("click " + tip);
        m_game.Player.Run(0.1f);
        Assert.Null(GameObject.Find(tip));
        m_game.Command("click " + shop + "/2_BtnClose");
    }

    // The treasure chest (NpcBase npcType 5) opens after its progress bar and gives its
    // item, then is gone; with the bag full it stays and the game says so.
    [Fact]
    public void TheTreasureChestGivesItsItemAndIsGone()
    {
        const string chest = "/_6_NPC/NPC_Friend/藏宝箱";
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object " + chest + " at"), 70f));
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        Role role = session.Role;
        // None of the chest's item to stack onto, and the bag's free cells filled with the GM's swords.
        int held, swords;
        lock (m_game.Server.Game)
        {
            held = Bag.Count(role, 602001);
            m_game.Server.Game.Area<Bag>().TakeItem(session, 602001, held);
            swords = Bag.BagNum(role) - role.Bag.Count;
        }
        m_game.Gm("giveitem 201010 " + swords);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button ChatModule/FullBagBtn")));
        Approach(chest);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(9732)._CN)), m_game.Screen());
        Assert.Contains("object " + chest + " at", m_game.Screen());

        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeItem(session, 201010, swords);
        m_game.Command("stick 0 -1 0.5");
        m_game.Player.Run(1f);
        Approach(chest);
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("object " + chest + " at")));
        Assert.Equal(2, Bag.Count(role, 602001));
        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().GiveItem(session, 602001, held);
    }

    // A buff drug the hero walks into puts its buff on the hero (MainPanel's buffs) and is
    // gone for a while.
    [Fact]
    public void ABuffDrugWalkedIntoGivesItsBuff()
    {
        const string drug = "/_6_NPC/NPC_Friend/战意丹";
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("object " + drug + " at"), 70f));
        Approach(drug);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label BuffIcon/Up/BuffNum: BUFF x1")), m_game.Screen());
        Assert.DoesNotContain("object " + drug + " at", m_game.Screen());
    }

    const string Settings = "/UI Root/Camera/StretchObj/PlayerSettingPanel(Clone)";

    // MainFuncPanel's Setting (the function panel opened unless another test left it open).
    void OpenSettings()
    {
        if (!m_game.Screen().Contains("button tween position/Grid3/SettingBtn"))
        {
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button SkillModule/LotButtonShowBtn")));
            m_game.Player.Frame();
            m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        }
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button tween position/Grid3/SettingBtn")));
        m_game.Command("click " + Func + "/Grid3/SettingBtn");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("panel " + Settings)));
    }

    // The display settings' role-effect switch turns the role-effect setting, and caustics' stays.
    [Fact]
    public void TheRoleEffectSwitchTurnsItsOwnSetting()
    {
        bool shown = RuntimeSettings.ShowRoleEffect, caustics = RuntimeSettings.ShowCaustics;
        OpenSettings();
        m_game.Command("click " + Settings + "/7_ShowSetting/Show/b_RoleEffect");
        Assert.Equal(!shown, RuntimeSettings.ShowRoleEffect);
        Assert.Equal(caustics, RuntimeSettings.ShowCaustics);
        m_game.Command("click " + Settings + "/7_ShowSetting/Show/b_RoleEffect");
        Assert.Equal(shown, RuntimeSettings.ShowRoleEffect);
        m_game.Command("click " + Settings + "/2_BtnClose");
    }

    // The settings' switch role logs out (CGLogout) to the role list, whose
    // Enter Game takes the role back into its scene.
    [Fact]
    public void SwitchingRoleGoesToTheRoleListAndBackIn()
    {
        SwitchRole();
    }

    // The settings' switch role, confirmed, and the role list's Enter Game: the hero back in its scene.
    internal void SwitchRole()
    {
        int scene = SceneManager.Instance.CurrentSceneID;
        OpenSettings();
        m_game.Command("click " + Settings + "/5_GameSetting/Buttons/BtnChangeRole");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(7915)._CN)));
        Confirm();
        Assert.True(m_game.RunUntil(() => PersonControl.Instance == null, 10f));
        EnterAsTheHero(scene);
    }

    // The role logging in again elsewhere puts this client out (GCForceLogout, the game's
    // tip) to the login; the quick login and the role list lead back into the scene.
    [Fact]
    public void LoggingInElsewhereKicksToTheLogin()
    {
        int scene = SceneManager.Instance.CurrentSceneID;
        Role role = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role;
        using (TcpClient login = new TcpClient("127.0.0.1", m_game.Server.LoginPort))
        {
            CLLogin account = new CLLogin();
            account.AccountId = role.AccountId;
            FrameServer.Write(login.GetStream(), account);
            CLBeginGame begin = new CLBeginGame();
            begin.PlayerId = role.PlayerId;
            FrameServer.Write(login.GetStream(), begin);
            LCBeginGameRet ticket = Next<LCBeginGameRet>(login);
            using (TcpClient game = new TcpClient("127.0.0.1", m_game.Server.GamePort))
            {
                CGInitGame init = new CGInitGame();
                init.PlayerId = role.PlayerId;
                init.Ticket = ticket.Ticket;
                FrameServer.Write(game.GetStream(), init);
                CGEnterScene enter = new CGEnterScene();
                enter.SceneId = Next<GCInitGameRet>(game).SceneId;
                FrameServer.Write(game.GetStream(), enter);
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(100013)._CN)));
            }
        }
        Confirm();
        // The login's quick login, or its login once the SDK has signed in, leads to the role list.
        string button = null;
        Assert.True(m_game.RunUntil(() => (button = new[] { "QuickButton", "LoginButton" }.FirstOrDefault(b => m_game.Screen().Contains("button LoginRegion/" + b))) != null
            || OnTheRoleList(), 30f));
        if (button != null)
            m_game.Command("click /UI Root/Camera/QuickLoginPanel(Clone)/LoginRegion/" + button);
        EnterAsTheHero(scene);
    }

    // The server drops the connection: the game offers to reconnect and goes on in the scene.
    [Fact]
    public void ADroppedConnectionIsReconnected()
    {
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        ((Stream)typeof(Session).GetField("Stream", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(session)).Close();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("已断开链接，是否重新链接？")));
        Confirm();
        Assert.True(m_game.RunUntil(() => PersonControl.Instance != null && PersonControl.Instance.isInit, 30f));
        Assert.Contains("label HeadModule/HeadBtn/NameLabel: " + GameFixture.RoleName, m_game.Screen());
        CloseSignIn();
    }

    // On the role list: the hero's role chosen, then Enter Game, back into the scene it left (the
    // quick login may enter the saved role by itself).
    void EnterAsTheHero(int scene)
    {
        string hero = null;
        Func<bool> entered = () => PersonControl.Instance != null && PersonControl.Instance.isInit && SceneManager.Instance.CurrentSceneID == scene;
        Assert.True(m_game.RunUntil(() => entered() || OnTheRoleList() && (hero = HeroOnTheList()) != null, 30f));
        if (!entered())
        {
            m_game.Player.Frame();
            m_game.Command("click /UI Root/Camera/SelectRolePanel(Clone)/RoleList/" + hero + "/SelectBtn");
            m_game.Command("click /UI Root/Camera/SelectRolePanel(Clone)/EnterGameBtn");
        }
        Assert.True(m_game.RunUntil(entered, 30f));
        CloseSignIn();
        Assert.Contains("label HeadModule/HeadBtn/NameLabel: " + GameFixture.RoleName, m_game.Screen());
    }

    // From the level that opens it, an entry into the game before the day's sign-in shows it
    // (RewardPanel): closed.
    void CloseSignIn()
    {
        const string reward = "/UI Root/Camera/StretchObj/RewardPanel(Clone)";
        m_game.Player.Run(1f);
        if (GameObject.Find(reward) != null)
            m_game.Command("click " + reward + "/Other/CloseBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(reward) == null));
    }

    // The role list shown, its login connection up (Enter Game asks it for the game server).
    bool OnTheRoleList()
    {
        return m_game.Screen().Contains("button EnterGameBtn") && SHJXCORE.SingletonObject<NetManager>.Instance.IsConnected(serverType.login);
    }

    string HeroOnTheList()
    {
        foreach (string line in m_game.Screen().Split('\n'))
            if (line.StartsWith("  label RoleList/") && line.EndsWith("/SelectBtn/Name: " + GameFixture.RoleName))
                return line.Substring("  label RoleList/".Length).Split('/')[0];
        return null;
    }

    internal static T Next<T>(TcpClient client) where T : PacketDistributed
    {
        PacketDistributed msg;
        int id;
        while (FrameServer.Read(client.GetStream(), out msg, out id))
            if (msg is T)
                return (T)msg;
        return null;
    }

    // The music and quality settings take effect and are kept in the settings file.
    [Fact]
    public void SettingsAreKeptInTheSettingsFile()
    {
        OpenSettings();
        bool music = RuntimeSettings.ShowSceneBGM;
        int quality = RuntimeSettings.GetGlobalQualityLevel;
        m_game.Command("click " + Settings + "/5_GameSetting/Music/1_Music");
        m_game.Command("click " + Settings + "/7_ShowSetting/Quality/3_Low");
        Assert.Equal(!music, RuntimeSettings.ShowSceneBGM);
        int[] saved = Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(File.ReadAllText(Application.persistentDataPath + "/systemSetting.txt"));
        Assert.Equal(music ? 1 : 0, saved[(int)RuntimeSettings.SettingID.Setting_SceneBGM]);
        Assert.Equal((int)RuntimeSettings.GlobalQualityLevel.GQL_Low, saved[(int)RuntimeSettings.SettingID.Setting_GlobalQualityLevel]);

        m_game.Command("click " + Settings + "/5_GameSetting/Music/1_Music");
        RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GlobalQualityLevel, quality);
        m_game.Command("click " + Settings + "/2_BtnClose");
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("panel " + Settings)));
    }

    // A bug report needs its time, kind, title and text; sent, the server keeps it.
    [Fact]
    public void ABugReportIsSentAndKept()
    {
        const string bug = "/UI Root/Camera/StretchObj/BugSubmit(Clone)";
        OpenSettings();
        m_game.Command("click " + Settings + "/5_GameSetting/Buttons/BtnBugreport");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("panel " + bug)));
        m_game.Command("click " + bug + "/Btn/BtnOK");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(4031)._CN)));

        Notice notices = m_game.Server.Game.Area<Notice>();
        int reports = notices.BugReports.Count;
        m_game.Command("click " + bug + "/Infor/TimeToggles/Today");
        m_game.Command("click " + bug + "/Infor/TypeToggles/Scene");
        m_game.Command("type " + bug + "/Infor/Title NPC stands in a wall");
        m_game.Command("type " + bug + "/Infor/Content The healer stands half in the east wall.");
        m_game.Command("click " + bug + "/Btn/BtnOK");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetDictionary(4016)._CN)));
        Assert.Equal(reports + 1, notices.BugReports.Count);
        Assert.Equal("NPC stands in a wall", notices.BugReports[reports].Title);
        m_game.Command("click " + bug + "/BgAndTiTle/CloseBtn");
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("panel " + bug)));
    }

    // The notice board shows the launch's notices, one at a time.
    [Fact]
    public void TheNoticeBoardShowsTheLaunchsNotices()
    {
        const string board = "/UI Root/Camera/StretchObj/NoticePanel(Clone)";
        OpenSettings();
        m_game.Command("click " + Settings + "/5_GameSetting/Buttons/BtnNotice");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button 3_ScrollView/Grid/NoticeBtn(Clone)#2")));
        m_game.Player.Frame();
        string first = Label("4_ScrollView/Label");
        m_game.Command("click " + board + "/3_ScrollView/Grid/NoticeBtn(Clone)#2");
        Assert.True(m_game.RunUntil(() => Label("4_ScrollView/Label") != first));
        m_game.Command("click " + board + "/2_BtnClose");
        Assert.True(m_game.RunUntil(() => !m_game.Screen().Contains("panel " + board)));
    }

    // A ScrollMsg row's time come, the marquee scrolls its text (GCNoticeMsg).
    [Fact]
    public void TheMarqueeScrollsAtItsTime()
    {
        ScrollMsg row = ScrollMsg.m_dicValues[1];
        string time = row.startTime;
        try
        {
            Assert.True(m_game.RunUntil(() =>
            {
                row.startTime = DateTime.Now.ToString("HH:mm");
                return m_game.Screen().Contains(row.chatContent);
            }, 5f));
        }
        finally
        {
            row.startTime = time;
        }
    }

    string Label(string path)
    {
        foreach (string line in m_game.Screen().Split('\n'))
            if (line.StartsWith("  label " + path + ": "))
                return line.Substring(("  label " + path + ": ").Length);
        return null;
    }

    // The heartbeat keeps the server's time (GCHeartBeatRet), and the HUD's clock shows it.
    [Fact]
    public void TheHeartbeatSyncsTheServersTime()
    {
        int stamp = TimeStamp.ServerContinuousStamp;
        Assert.True(m_game.RunUntil(() => TimeStamp.ServerContinuousStamp != stamp, 12f));
        Assert.True(m_game.RunUntil(() => Label("AnchorTop/MiscModule/TimeLabel") == DateTime.Now.ToString("HH:mm")));
    }

    // In the background the game sets the reminders the settings chose (PushInfo) as
    // local notifications, and back in front it asks for the role's base info again.
    [Fact]
    public void TheBackgroundSetsRemindersAndTheFrontAsksAgain()
    {
        OpenSettings();
        if (!RuntimeSettings.WorldBoss)
            m_game.Command("click " + Settings + "/9_ShowSetting/1_WorldBoss");
        m_game.Command("click " + Settings + "/2_BtnClose");
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            m_game.Command("pause");
            m_game.Player.Run(2.5f);
            m_game.Command("resume");
            m_game.Player.Run(1f);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("SetRepeatingNotification(1, ", log.ToString());
        Assert.Contains(Config.GetPushInfo(1).content, log.ToString());
        Assert.Contains("ComeInFront: SendAskPlayerBaseInfoMsg", log.ToString());
    }
}
