using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

// The world boss, played in the shared game (GameFixture): the city's NPC of
// function worldBoss (or gangBoss) takes the hero into the boss's scene, where it fights the boss.
// Each test sets the hero's level and brings it back to the city.
public partial class ActivityTests
{
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    const string Stretch = "/UI Root/Camera/StretchObj/";
    const string Envoy = "/_6_NPC/NPC_Friend/首领使者";

    static WorldBoss Boss
    {
        get { return Config.GetWorldBoss(3); }
    }

    // The hero walks up to the envoy, touches it and takes its function (the world boss's, or the
    // gang boss's second).
    void AskEnvoy(string button = "90000", int text = 302246)
    {
        Assert.True(m_game.RunUntil(() => GameObject.Find(Envoy) != null, 10f));
        Vector3 at = GameObject.Find(Envoy).transform.position;
        for (int i = 0; i < 10 && at.z < PersonControl.Instance.transform.position.z + 3f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.7f);
        }
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.z - 3f));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, at) < 4f);
        m_game.Command("touch " + Envoy);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label Grid/" + button + " /FunctionBtn/Label: " + Text(text)), 5f));
        m_game.Player.Run(0.1f);
        Click(Title + "/Grid/" + button + " /FunctionBtn");
    }

    // Into the boss's scene through the envoy; the boss is there.
    void EnterBossScene(WorldBoss boss, string button = "90000", int text = 302246)
    {
        if (SceneManager.Instance.CurrentSceneID != City)
            BackToTheCity();
        AskEnvoy(button, text);
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == boss.sceneId
            && GameObject.Find("/_6_NPC/NPC_Enemy/" + Config.GetMonsterBase(boss.monsterId).monsterName) != null, 30f));
        m_game.Player.Run(1f);
    }

    void BackToTheCity()
    {
        StartPoint start = m_game.Server.Game.Players.Start;
        m_game.Server.Game.Area<Scene>().MoveTo(Hero, Config.GetSceneBase(City), 1, start.X, start.Y, start.Z);
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == City && GameObject.Find(Envoy) != null, 30f));
        m_game.Player.Run(1f);
    }

    // Blows on the boss until its result shows; true if its damage list ranked the hero on the way
    // (the list's rank label reads `rank`). The list comes once a second: until it first shows, the
    // next blow waits for it.
    bool FightTheBoss(string result, int rank)
    {
        string label = Stretch + "DamageListPanel(Clone)/ScrollView/InfoPanel/Infos/Info/MyInfo/Player/Rank";
        bool listed = false;
        for (int i = 0; i < 40 && Shown(result) == null; i++)
        {
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            bool before = listed;
            m_game.RunUntil(() => Shown(result) != null || (listed |= Label(label) == Text(rank)) != before, before ? 1f : 3f);
        }
        return listed;
    }

    // The envoy refuses a hero below the boss's level (the game's tip); at its level it takes
    // the hero to the boss, whose damage list ranks the hero while it fights; killed, the result
    // ranks the hero first, with its rank's reward in the bag.
    [Fact]
    public void TheEnvoyTakesTheHeroToTheWorldBossWhoseKillRanksIt()
    {
        int level = System.Math.Max(Boss.sceneLevel, Hero.Role.Level);
        if (SceneManager.Instance.CurrentSceneID != City)
            BackToTheCity();
        m_game.Gm("levelup " + (Boss.sceneLevel - 1));
        AskEnvoy();
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300701)), 3f));
        Assert.Equal(City, SceneManager.Instance.CurrentSceneID);

        m_game.Gm("levelup " + level);
        EnterBossScene(Boss);
        MonsterBase monster = Config.GetMonsterBase(Boss.monsterId);
        int reward = Config.GetDropWorldBoss(Boss.id).resultUIPerson[0], rewards = Bag.Count(Hero.Role, reward);
        string result = Stretch + "WorldBossResultPanel(Clone)/Success", list = Stretch + "DamageListPanel(Clone)";
        m_game.Command("touch /_6_NPC/NPC_Enemy/" + monster.monsterName);
        Assert.True(FightTheBoss(result, 3085));
        m_game.Player.Run(0.5f);
        Assert.Equal(GameFixture.RoleName, Label(result + "/RankPart/2_MVPPart/2_Name"));
        Assert.Equal("1", Label(result + "/RankPart/3_MyInfo/1_Rank"));
        Assert.Equal(monster.health.ToString(), Label(result + "/RankPart/3_MyInfo/2_Score"));
        string rows = result + "/RankPart/4_ShowListPart/1_ScrollView/1_Grid/";
        Assert.Equal(GameFixture.RoleName, Label(rows + "0/1_Labels/1_Name"));
        Assert.Equal(monster.health.ToString(), Label(rows + "0/1_Labels/4_ext2"));
        Assert.Equal("", Label(rows + "1/1_Labels/1_Name"));
        Assert.Equal(rewards + 1, Bag.Count(Hero.Role, reward));
        Assert.Null(GameObject.Find(list));
        Click(result + "/0_CloseBtn");
        Assert.Null(GameObject.Find(Stretch + "WorldBossResultPanel(Clone)"));
        BackToTheCity();
    }

    // Struck down by the world boss, the hero is told so (DeathPanelInBossScene, with its paid
    // relive's gold); without the gold the game's tip and the hero stays down; with it the hero
    // revives where it fell, the gold taken.
    [Fact]
    public void TheHeroStruckDownByTheWorldBossRevivesForGold()
    {
        m_game.Gm("levelup " + System.Math.Max(Boss.sceneLevel, Hero.Role.Level));
        EnterBossScene(Boss);
        Role role = Hero.Role;
        int maxHp = role.MaxHp, cost = Config.GetConstant("relive_worldboss").constant7[4];
        if (role.Gold < cost)
            m_game.Gm("money " + cost);
        Assert.True(m_game.RunUntil(() => role.Gold >= cost, 3f));
        int gold = role.Gold;
        string dead = Stretch + "DeadPanelInBossScene(Clone)";
        m_game.Gm("hp 1");
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.curHp == 1, 3f));
        // near the boss, which strikes whoever comes near
        Vector3 at = GameObject.Find("/_6_NPC/NPC_Enemy/" + Config.GetMonsterBase(Boss.monsterId).monsterName).transform.position;
        m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.z - 3f));
        Assert.True(m_game.RunUntil(() => Shown(dead) != null, 15f));
        Assert.Equal(Text(7067, cost), Label(dead + "/CostReliveButton/TipLabel"));

        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().TakeMoney(Hero, ItemDef.VirtualType.COIN, gold);
        Click(dead + "/CostReliveButton");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301651)), 3f));
        Assert.Equal(0, role.Hp);

        lock (m_game.Server.Game)
            m_game.Server.Game.Area<Bag>().GiveMoney(Hero, ItemDef.VirtualType.COIN, gold);
        Click(dead + "/CostReliveButton");
        Assert.True(m_game.RunUntil(() => GameObject.Find(dead) == null && PersonControl.Instance.curHp == 1, 3f));
        Assert.Equal(gold - cost, role.Gold);
        m_game.Gm("hp " + maxHp);
        BackToTheCity();
    }

    // The gang boss (Activity 9, Sunday 21:00-21:30): the envoy's second function refuses a
    // hero outside that time, and one in no gang (the game's tips); in its time it takes a hero of a
    // gang to the gang boss, whose damage list ranks the gangs; killed, the result ranks the hero's
    // gang first, with the hero's rank's reward and its gang's in the bag.
    [Fact]
    public void TheEnvoyTakesAGangToTheGangBossWhoseKillRanksTheGang()
    {
        WorldBoss boss = Config.GetWorldBoss(4);
        global::Activity time = Config.GetActivity(9);
        string from = time.actTime, to = time.endTime, days = time.actCycle;
        LeaveTheGang();
        m_game.Gm("levelup " + System.Math.Max(boss.sceneLevel, Hero.Role.Level));
        if (SceneManager.Instance.CurrentSceneID != City)
            BackToTheCity();
        try
        {
            time.actTime = "23:59:59";
            time.endTime = "00:00:00";
            AskEnvoy("90001", 302252);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300010)), 3f));
            time.actTime = "00:00:00";
            time.endTime = "23:59:59";
            time.actCycle = "-1";
            AskEnvoy("90001", 302252);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(500014)), 3f));
            Assert.Equal(City, SceneManager.Instance.CurrentSceneID);

            m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
            GangModel.instance.ReqCreateGang("Boars23", 3, 0);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId > 0, 3f));
            EnterBossScene(boss, "90001", 302252);
            MonsterBase monster = Config.GetMonsterBase(boss.monsterId);
            DropWorldBoss drop = Config.GetDropWorldBoss(boss.id);
            int mine = Bag.Count(Hero.Role, drop.resultUIPerson[0]), gangs = Bag.Count(Hero.Role, drop.gang_dropId[0]);
            string result = Stretch + "WorldBossResultPanel(Clone)/Success";
            m_game.Command("touch /_6_NPC/NPC_Enemy/" + monster.monsterName);
            Assert.True(FightTheBoss(result, 3086));
            m_game.Player.Run(0.5f);
            string rows = result + "/RankPart/4_ShowListPart/1_ScrollView/1_Grid/";
            Assert.Equal("Boars23", Label(rows + "0/1_Labels/1_Name"));
            Assert.Equal(monster.health.ToString(), Label(rows + "0/1_Labels/3_ext1"));
            Assert.Equal(GameFixture.RoleName, Label(result + "/RankPart/2_MVPPart/2_Name"));
            Assert.Equal(mine + 1, Bag.Count(Hero.Role, drop.resultUIPerson[0]));
            Assert.Equal(gangs + 1, Bag.Count(Hero.Role, drop.gang_dropId[0]));
            Click(result + "/0_CloseBtn");
            BackToTheCity();
        }
        finally
        {
            time.actTime = from;
            time.endTime = to;
            time.actCycle = days;
            LeaveTheGang();
        }
    }

    // The gang boss not killed when its time closes leaves, and the hero that hit it is told
    // so (the result's failure, with the hp it took).
    [Fact]
    public void TheGangBossNotKilledInItsTimeLeavesWithTheResultsFailure()
    {
        WorldBoss boss = Config.GetWorldBoss(4);
        global::Activity time = Config.GetActivity(9);
        string from = time.actTime, to = time.endTime, days = time.actCycle;
        m_game.Gm("levelup " + System.Math.Max(boss.sceneLevel, Hero.Role.Level));
        try
        {
            time.actTime = "00:00:00";
            time.endTime = "23:59:59";
            time.actCycle = "-1";
            if (PersonControl.Instance.gangId == 0)
            {
                m_game.Gm("money " + GangManager.GetCreateGangMoneyLimit());
                GangModel.instance.ReqCreateGang("Moles23", 3, 0);
                Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId > 0, 3f));
            }
            EnterBossScene(boss, "90001", 302252);
            string enemy = "/_6_NPC/NPC_Enemy/" + Config.GetMonsterBase(boss.monsterId).monsterName;
            m_game.Command("touch " + enemy);
            for (int i = 0; i < 20 && Shown(Stretch + "DamageListPanel(Clone)") == null; i++)
            {
                m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
                m_game.RunUntil(() => Shown(Stretch + "DamageListPanel(Clone)") != null, 1f);
            }
            time.actTime = "23:59:59";
            time.endTime = "00:00:00";
            string fail = Stretch + "WorldBossResultPanel(Clone)/Fail";
            Assert.True(m_game.RunUntil(() => Shown(fail) != null, 3f));
            Assert.Equal(Text(7209), Label(fail + "/Sorry"));
            Assert.True(int.Parse(Label(fail + "/Info/Damage")) > 0);
            Assert.Null(GameObject.Find(enemy));
            Click(fail + "/Other/CloseBtn");
            BackToTheCity();
        }
        finally
        {
            time.actTime = from;
            time.endTime = to;
            time.actCycle = days;
            LeaveTheGang();
        }
    }

    void LeaveTheGang()
    {
        if (PersonControl.Instance.gangId == 0)
            return;
        if (Gang.Job(Hero.Role) == (int)selnero.message.Enum_GangJobType.GANG_JOB_MASTER)
            GangModel.instance.ReqDestoryGang();
        else
            GangModel.instance.ReqCGOutGang();
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.gangId == 0, 3f));
    }
}
