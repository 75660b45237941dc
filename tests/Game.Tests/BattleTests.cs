using GameServer;
using ItemDef;
using UnityEngine;
using Xunit;

// Combat, skills, death and drops, and the automatic helpers, played in the shared game
// (GameFixture): the skill panel from MainFuncPanel, the monsters the stand-in's Battle area places,
// touched and struck with MainPanel's skill buttons.
[Collection("Game")]
public class BattleTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Skills = "/UI Root/Camera/StretchObj/SkillPanel(Clone)";
    const string Player = Skills + "/PlayerSkillPanel/";
    const string Title = "/UI Root/Camera/StrechObj2/MissionTitlePanel(Clone)";
    const string Dead = "/UI Root/Camera/StretchObj/DeadPanel(Clone)";
    const string Wolf = "/_6_NPC/NPC_Enemy/野狼", Chief = "/_6_NPC/NPC_Enemy/山贼头目";
    const int Wild = 12, Material = 602001;

    readonly GameFixture m_game;

    public BattleTests(GameFixture game)
    {
        m_game = game;
    }

    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    static string Label(string path)
    {
        GameObject go = GameObject.Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    static string Xz(string command, float x, float z)
    {
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", command, x, z);
    }

    // To the wild (scene 12) as the city's elder offers it: the hero walks to him and takes his
    // menu's way out; the wild's monsters appear.
    void ToTheWild()
    {
        if (SceneManager.Instance.CurrentSceneID != Wild)
        {
            Vector3 elder = GameObject.Find("/_6_NPC/NPC_Friend/老者").transform.position;
            for (int i = 0; i < 10 && elder.z < PersonControl.Instance.transform.position.z + 3f; i++)
            {
                m_game.Command("stick 0 -1 0.5");
                m_game.Player.Run(0.7f);
            }
            m_game.Command(Xz("touch", elder.x, elder.z - 3f));
            m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, elder) < 4f);
            m_game.Command("touch /_6_NPC/NPC_Friend/老者");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/1_2")));
            m_game.Command("click " + Title + "/Grid/1_2");
        }
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == Wild && GameObject.Find(Wolf) != null
            && GameObject.Find(Chief) != null, 30f), SceneManager.Instance.CurrentSceneID + m_game.Screen());
        m_game.Player.Run(1f);
    }

    // Back to the city through the wild's transfer point (TransferPoint 2): the joystick towards it.
    void BackToTheCity()
    {
        TransferPoint gate = Config.GetTransferPoint(2);
        for (int i = 0; i < 20 && SceneManager.Instance.CurrentSceneID == Wild; i++)
        {
            Vector3 to = new Vector3(gate.posX * 0.01f, 0f, gate.posZ * 0.01f) - PersonControl.Instance.transform.position;
            to.y = 0f;
            to = to.normalized;
            m_game.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "stick {0} {1} 0.5", to.x, to.z));
            m_game.Player.Run(0.6f);
        }
        Assert.True(m_game.RunUntil(() => SceneManager.Instance.CurrentSceneID == gate.targetSceneId && GameObject.Find("/_6_NPC/NPC_Friend/老者") != null, 30f));
        m_game.Player.Run(1f);
    }

    // Walks to 5 metres short of the point (within a monster's alert area, and near enough that a
    // touched monster stays the hero's target).
    void Approach(Vector3 at)
    {
        Vector3 near = at + (PersonControl.Instance.transform.position - at).normalized * 5f;
        m_game.Command(Xz("touch", near.x, near.z));
        m_game.RunUntil(() => Vector3.Distance(PersonControl.Instance.transform.position, near) < 1f);
    }

    void OpenSkillPanel()
    {
        m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/Grid2/SkillBtn") != null));
        m_game.Command("click " + Func + "/Grid2/SkillBtn");
        Assert.True(m_game.RunUntil(() => Label(Player + "6_SkillInfo/1_SkillSlot/2_NameLabel") != null));
        m_game.Player.Run(0.5f);
    }

    void CloseSkillPanel()
    {
        m_game.Command("click " + Skills + "/2_BtnClose");
        m_game.Command("click " + Func + "/PutAwayBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Skills) == null && GameObject.Find(Func) == null));
    }

    // Drags a skill of the panel's list onto an equip slot, as a player does (the host's drag).
    void Drag(string skill, string slot)
    {
        m_game.Command("drag " + skill + " " + slot);
        m_game.Player.Run(1f);
    }

    // The skill panel lists the career's skills; raising the normal attack costs its gold
    // (none: the game's tip and nothing changes), then the next level shows; a skill the level opened
    // is dragged into an open equip slot, then onto another, and its MainPanel button shows it.
    [Fact]
    public void SkillPanelRaisesASkillForItsCostAndEquipsOne()
    {
        if (PersonControl.Instance.level < 5)
            m_game.Gm("levelup 5");
        Bag bag = m_game.Server.Game.Area<Bag>();
        bag.TakeMoney(Hero, VirtualType.COIN, Hero.Role.Gold);
        OpenSkillPanel();
        SkillBase attack = Config.GetSkillBase(HeroSkillManager.Instance.GetSkillIdByBtn(1));
        Assert.Equal("普通攻击", Label(Player + "6_SkillInfo/1_SkillSlot/2_NameLabel"));
        Assert.Equal("Lv 1/2", Label(Player + "6_SkillInfo/1_SkillSlot/3_LevelLabel"));
        Assert.Equal(attack.moneyCount.ToString(), Label(Player + "7_SkillLevelUp/2_LevelUp/4_CostLabel"));
        Assert.Equal(Config.GetSkillBase(10501).skillName, Label(Player + "4_ScrollView/ScrollView/ScrollGrid/5/1_NameLabel"));
        // A skill of two cost kinds, then one of a single kind: the second cost row is left blank.
        m_game.Command("click " + Player + "4_ScrollView/ScrollView/ScrollGrid/5/0_BtnSkill");
        Assert.True(m_game.RunUntil(() => Label(Player + "7_SkillLevelUp/2_LevelUp/5_CostLabel") == "1"));
        m_game.Command("click " + Player + "4_ScrollView/ScrollView/ScrollGrid/1/0_BtnSkill");
        Assert.True(m_game.RunUntil(() => Label(Player + "7_SkillLevelUp/2_LevelUp/4_CostLabel") == attack.moneyCount.ToString()));
        Assert.Equal("", Label(Player + "7_SkillLevelUp/2_LevelUp/5_CostLabel"));

        string raise = "click " + Player + "7_SkillLevelUp/2_LevelUp/2_BtnSkillLevelUp";
        m_game.Command(raise);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(9603))));
        Assert.Equal(attack.id, HeroSkillManager.Instance.GetSkillIdByBtn(1));

        m_game.Gm("money 500");
        m_game.Command(raise);
        Assert.True(m_game.RunUntil(() => Label(Player + "6_SkillInfo/1_SkillSlot/3_LevelLabel") == "Lv 2/2"));
        Assert.Equal(attack.aftSkill, HeroSkillManager.Instance.GetSkillIdByBtn(1));
        Assert.Equal(500 - attack.moneyCount, PersonControl.Instance.gold);
        Assert.Contains(attack.aftSkill, Hero.Role.Skills);

        // The skill level 5 opened takes the first equip slot.
        Drag(Player + "4_ScrollView/ScrollView/ScrollGrid/6/0_BtnSkill", Player + "5_EquipedSkill/2_SkillSlot");
        Assert.Equal(10601, Hero.Role.EquipSkills[0]);
        Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillIdByBtn(2) == 10601));
        Assert.Contains("sprite 5_EquipedSkill/2_SkillSlot/1_Icon: skill_10601", m_game.Screen());
        // Dropped on the second slot, it moves there (the slots stand apart).
        Drag(Player + "4_ScrollView/ScrollView/ScrollGrid/6/0_BtnSkill", Player + "5_EquipedSkill/3_SkillSlot");
        Assert.Equal(10601, Hero.Role.EquipSkills[1]);
        Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillIdByBtn(3) == 10601));
        // With the level 1 skill in the first slot, the second slot's skill dragged onto it: the two swap.
        Drag(Player + "4_ScrollView/ScrollView/ScrollGrid/5/0_BtnSkill", Player + "5_EquipedSkill/2_SkillSlot");
        Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillIdByBtn(2) == 10501));
        Drag(Player + "5_EquipedSkill/3_SkillSlot", Player + "5_EquipedSkill/2_SkillSlot");
        Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillIdByBtn(2) == 10601 && HeroSkillManager.Instance.GetSkillIdByBtn(3) == 10501));
        Assert.Equal(new[] { 10601, 10501 }, new[] { Hero.Role.EquipSkills[0], Hero.Role.EquipSkills[1] });
        CloseSkillPanel();
        Assert.Contains("sprite SkillModule/SkillBtns/SkillBtn2/Icon: skill_10601", m_game.Screen());
    }

    // The wild's monsters stand where MonsterBase puts them; the hero touches the wolf (it
    // walks there and strikes) and casts the skill of MainPanel's second button; the wolf's hp
    // falls with each hit, it dies and gives its exp (the exp bar shows it), and the drops it leaves are picked up. In the
    // city the skill buttons are refused with the game's tip.
    [Fact]
    public void TheWolfIsStruckWithSkillsKilledAndLeavesExpAndDrops()
    {
        if (SceneManager.Instance.CurrentSceneID != Wild)
        {
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(9612))));
        }
        ToTheWild();
        Role role = Hero.Role;
        int killed = role.KilledMonsters, materials = Bag.Count(role, Material), gold = role.Gold;
        NpcEnemy wolf = GameObject.Find(Wolf).GetComponent<NpcEnemy>();
        Assert.Equal(Config.GetMonsterBase(20000001).health, wolf.maxhp);
        Assert.Contains("label ForFollowTarget/NameLabel: 野狼", m_game.Screen());

        int skill = HeroSkillManager.Instance.GetSkillIdByBtn(2);
        m_game.Command("touch " + Wolf);
        m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn2");
        Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillCD(skill) > 0));
        Assert.True(m_game.RunUntil(() => wolf.curHp < wolf.maxhp));
        // Once the cast ends, the normal attack of the first button goes on striking.
        if (wolf.curHp > 0)
        {
            m_game.RunUntil(() => PersonControl.Instance.dummyPlayer.Skill <= 0);
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
        }
        Assert.True(m_game.RunUntil(() => role.KilledMonsters > killed, 15f));
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(8201, Config.GetMonsterBase(20000001).exp))));
        // MainPanel's exp bar: the role's exp of what its level's AttrFactor row asks.
        AttrFactor level = Config.GetAttrFactor(role.CareerId * 1000 + role.Level);
        Assert.True(m_game.RunUntil(() => Label(Main + "/ExpModule/CurExpLabel") == role.Exp.ToString()));
        Assert.StartsWith(level.experience + "(", Label(Main + "/ExpModule/AllExpLabel"));
        Assert.True(m_game.RunUntil(() => Bag.Count(role, Material) == materials + 1 && role.Gold > gold, 10f));
        Assert.True(m_game.RunUntil(() => GameObject.Find(Wolf) == null));
        BackToTheCity();
    }

    // The mode button offers the wild's PK modes (pkModeGroup); a mode chosen is the
    // role's (GCChangePKMode, the game's tip); another within the change's cooldown shows the
    // game's tip and changes nothing. Back in the city the peace of its group holds.
    [Fact]
    public void PkModeChangesAmongTheSceneModes()
    {
        const string Mode = Main + "/ModeModule/SelectBtn";
        ToTheWild();
        m_game.Command("click " + Mode);
        string screen = m_game.Screen();
        Assert.Contains("button ModeModule/SelectBtn/ModePanel/Mode/2", screen);
        Assert.Contains("button ModeModule/SelectBtn/ModePanel/Mode/6", screen);
        Assert.DoesNotContain("button ModeModule/SelectBtn/ModePanel/Mode/3", screen);
        m_game.Command("click " + Mode + "/ModePanel/Mode/2");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(8607, Text(8602)))));
        Assert.Equal(2, Hero.Role.PkMode);
        Assert.Equal(2, PersonControl.Instance.pkMode);

        m_game.Command("click " + Mode);
        m_game.Command("click " + Mode + "/ModePanel/Mode/6");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("秒后才能再次切换模式")));
        Assert.Equal(2, Hero.Role.PkMode);
        BackToTheCity();
        Assert.Equal(1, Hero.Role.PkMode);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.pkMode == 1));
    }

    // The bandit chief strikes down the hero who comes near (hp down to 1 with "@@hp"):
    // DeadPanel names the killer and offers the wild's revives; a revive for gold, without the
    // gold, shows the game's tip; the revive at the spawn point brings the hero back with full hp.
    // The chief gives the fallen hero up and goes home.
    [Fact]
    public void TheHeroKilledByTheChiefRevivesAtTheSpawnPoint()
    {
        ToTheWild();
        Role role = Hero.Role;
        int maxHp = role.MaxHp;
        m_game.Gm("hp 1");
        m_game.Server.Game.Area<Bag>().TakeMoney(Hero, VirtualType.COIN, role.Gold);
        Transform chief = GameObject.Find(Chief).transform;
        Approach(chief.position);
        Assert.True(m_game.RunUntil(() => GameObject.Find(Dead) != null, 20f));
        string screen = m_game.Screen();
        Assert.Contains("label KillerName: 山贼头目", screen);
        Assert.Contains("label CostReliveButton/TipLabel: " + Text(7067, Config.GetConstant("Relive_Param").constant2), screen);
        Assert.Equal(0, role.Hp);
        int[] at = DConfig.GetIntArray3(Config.GetMonsterBase(20000002).pos);
        Assert.True(m_game.RunUntil(() => Vector3.Distance(chief.position, new Vector3(at[0], at[1], at[2]) * 0.01f) < 1f));

        m_game.Command("click " + Dead + "/CostReliveButton");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301651))));
        Assert.Equal(0, role.Hp);
        m_game.Command("click " + Dead + "/PointReliveButton");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Dead) == null && PersonControl.Instance.curHp == 1));
        Assert.Equal(1, role.Hp);
        Assert.True(Vector3.Distance(PersonControl.Instance.transform.position, new Vector3(64f, 0f, 64f)) < 1f);
        m_game.Gm("hp " + maxHp);
        BackToTheCity();
    }

    // The chief's drops (DropBase 2: gold coins and a horn) fall where it dies; with the bag
    // full the coins are picked up, the horn stays and the game says the bag is full; with room
    // again the horn is picked up and its notice shows.
    [Fact]
    public void DropsArePickedUpWhileTheBagHasRoom()
    {
        const int Horn = 605000;
        ToTheWild();
        Role role = Hero.Role;
        int horns = Bag.Count(role, Horn), gold = role.Gold, cells = Bag.BagNum(role);
        Cells(role.Bag.Count);

        NpcEnemy chief = GameObject.Find(Chief).GetComponent<NpcEnemy>();
        Approach(chief.transform.position);
        m_game.Command("touch " + Chief);
        Assert.True(m_game.RunUntil(() => chief.curHp < chief.maxhp));
        m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
        Assert.True(m_game.RunUntil(() => role.Gold > gold, 20f));
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(8825))));
        Assert.Equal(horns, Bag.Count(role, Horn));

        Cells(cells);
        Assert.True(m_game.RunUntil(() => Bag.Count(role, Horn) == horns + 1, 10f));
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(Config.GetItem(Horn).name + "[-] x1")));
        BackToTheCity();
    }

    // The role's open bag cells, as its base info tells the client.
    void Cells(int count)
    {
        Hero.Role.BagNum = count;
        selnero.message.GCAskPlayerBaseInfoRet info = new selnero.message.GCAskPlayerBaseInfoRet();
        info.BaseInfo = m_game.Server.Game.BaseInfo(Hero.Role);
        Hero.Send(info);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.bagNum == count));
    }

    // MainPanel's Auto button (from level 2) sets the hero fighting on its own: it finds
    // the nearest monster and casts its auto-fight skills until the monster dies; clicked again,
    // it stops.
    [Fact]
    public void TheAutoButtonFightsTheNearestMonster()
    {
        const string Auto = Main + "/SkillModule/AutoBtn";
        ToTheWild();
        if (PersonControl.Instance.level < 2)
            m_game.Gm("levelup 2");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Auto) != null));
        Role role = Hero.Role;
        int killed = role.KilledMonsters;
        m_game.Command("click " + Auto);
        Assert.True(AIControlMain.IsWorking);
        Assert.Contains("toggle SkillModule/AutoBtn: on", m_game.Screen());
        Assert.True(m_game.RunUntil(() => role.KilledMonsters > killed, 20f));
        m_game.Command("click " + Auto);
        Assert.False(AIControlMain.IsWorking);
        BackToTheCity();
    }

    // The chief that strikes the hero becomes its target (PersonControl.Hit), and the
    // auto-fight turned on then strikes back until the chief dies.
    [Fact]
    public void TheAutoFightStrikesBackAtTheChiefThatHitsTheHero()
    {
        const string Auto = Main + "/SkillModule/AutoBtn";
        if (PersonControl.Instance.level < 2)
            m_game.Gm("levelup 2");
        ToTheWild();
        Role role = Hero.Role;
        int hp = PersonControl.Instance.curHp;
        NpcEnemy chief = GameObject.Find(Chief).GetComponent<NpcEnemy>();
        Approach(chief.transform.position);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.curHp < hp, 15f));
        Assert.Same(chief, PersonControl.Instance.TargetObject);
        m_game.Command("click " + Auto);
        Assert.True(m_game.RunUntil(() => chief.curHp == 0, 20f));
        m_game.Command("click " + Auto);
        Assert.False(AIControlMain.IsWorking);
        m_game.Gm("hp " + role.MaxHp);
        BackToTheCity();
    }

    // With the auto-fight on, a hero of level 5 whose hp has fallen below the settings'
    // share drinks a red drug of the bag (CGUseItem), which Bag.cs answers with its hp.
    [Fact]
    public void AutoFightDrinksARedDrugWhenHpFalls()
    {
        const string Auto = Main + "/SkillModule/AutoBtn";
        const int Red = 501001;
        if (PersonControl.Instance.level < 5)
            m_game.Gm("levelup 5");
        m_game.Gm("giveitem " + Red + " 1");
        Role role = Hero.Role;
        int drugs = Bag.Count(role, Red);
        // Struck down to a third of its hp.
        role.Hp = role.MaxHp / 3;
        selnero.message.GCUpdatePlayerCurInfo cur = new selnero.message.GCUpdatePlayerCurInfo();
        cur.AddNewInfo(GmCommands.Attr((int)AttributeDef.AttrCurFlag.CURHP, role.Hp));
        Hero.Send(cur);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.curHp == role.Hp));

        m_game.Command("click " + Auto);
        Assert.True(m_game.RunUntil(() => Bag.Count(role, Red) == drugs - 1));
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.curHp > role.MaxHp / 3));
        m_game.Command("click " + Auto);
        Assert.False(AIControlMain.IsWorking);
        m_game.Gm("hp " + role.MaxHp);
    }

    // An NPC of the map's list (Plat) is walked to on the auto-path (AutoPathFindPanel
    // shows on the way, CGSyncPosition tells the server), and talks on arrival.
    [Fact]
    public void TheMapsListWalksTheHeroToAnNpc()
    {
        const string Map = "/UI Root/Camera/StretchObj/WorldMapPanel(Clone)";
        const string Path = "/UI Root/Camera/StretchObj/AutoPathFindPanel(Clone)";
        if (SceneManager.Instance.CurrentSceneID == Wild)
            BackToTheCity();
        m_game.Command("click /UI Root/Camera/MapModule/MapBtn");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button 5_Current/3_ScrollView/Grid/MapNpcItem(Clone)")));
        Assert.Contains("5_Current/3_ScrollView/Grid/MapNpcItem(Clone)/Name: 药师", m_game.Screen());
        m_game.Command("click " + Map + "/5_Current/3_ScrollView/Grid/MapNpcItem(Clone)");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Path) != null));
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("button Grid/90000 /FunctionBtn"), 20f), m_game.Screen());
        Assert.Null(GameObject.Find(Map));
        Vector3 healer = GameObject.Find("/_6_NPC/NPC_Friend/药师").transform.position;
        Assert.True(Vector3.Distance(new Vector3(Hero.Role.PosX, 0f, Hero.Role.PosZ) * 0.01f, new Vector3(healer.x, 0f, healer.z)) < 2f);
        m_game.Command("click " + Title + "/BtnClose");
    }

    // The auto-fight resolves the bag's white bound equipment (CGEquipDisassemble, for its
    // essence) once the settings' hook tab turned it on, which needs level 20 and VIP 2 (below, the
    // game's tip) while the resolver itself needs VIP 12 (payment's: the test sets it on the role).
    [Fact]
    public void AutoFightResolvesWhiteBoundEquipmentForVipTwelve()
    {
        const string Auto = Main + "/SkillModule/AutoBtn";
        const string Settings = "/UI Root/Camera/StretchObj/PlayerSettingPanel(Clone)";
        const string White = Settings + "/6_HookSetting/5_Dismiss/1_White";
        const int Shoes = 204001;
        if (PersonControl.Instance.level < 20)
            m_game.Gm("levelup 20");
        m_game.Gm("giveitem " + Shoes + " 1");
        Role role = Hero.Role;
        int shoes = Bag.Count(role, Shoes), essence = Bag.Money(role, VirtualType.EQUIPESSENCE);
        Vip(0);

        m_game.Command("click " + Main + "/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/Grid3/SettingBtn") != null));
        m_game.Command("click " + Func + "/Grid3/SettingBtn");
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("toggle 6_HookSetting/5_Dismiss/1_White")), m_game.Screen());
        m_game.Command("click " + White);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(7907))));
        Assert.False(GameObject.Find(White).GetComponent<UIToggle>().value);

        Vip(12);
        m_game.Command("click " + White);
        Assert.True(GameObject.Find(White).GetComponent<UIToggle>().value);
        m_game.Command("click " + Settings + "/2_BtnClose");
        m_game.Command("click " + Func + "/PutAwayBtn");
        m_game.Command("click " + Auto);
        Assert.True(m_game.RunUntil(() => Bag.Count(role, Shoes) == shoes - 1));
        Assert.True(m_game.RunUntil(() => Bag.Money(role, VirtualType.EQUIPESSENCE) > essence));
        m_game.Command("click " + Auto);
        Vip(0);
    }

    // In the wild, with the auto-fight on, the fighting soul (the settings' auto soul is
    // on as they start) is called up on its own once its power is full (CGAskActiveSoul), not
    // before; the hero takes its form, the soul button shows what the call left, the soul's skill
    // strikes, and a click on the soul button sends the soul back. In the city the soul button gives the game's tip.
    [Fact]
    public void AutoFightCallsUpTheFightingSoulAtFullPower()
    {
        const string Auto = Main + "/SkillModule/AutoBtn";
        if (PersonControl.Instance.level < 2)
            m_game.Gm("levelup 2");
        if (Hero.Role.Souls.Count == 0)
            SoulManager.Instance.AskAddFirstSoul();
        Assert.True(m_game.RunUntil(() => SoulManager.Instance.FightSoulId > 0
            && PersonControl.Instance.IsOnStatus((int)BuffID.BUFF_PERSON_TRANSING)));
        SoulBase soul = Config.GetSoulBase(SoulManager.Instance.FightSoulId);
        // The soul button, wherever MainPanel holds its skill buttons.
        string button = "/SkillBtn5";
        for (Transform t = UIControl.GetPanel<MainPanel>("MainPanel").skillBtnInMain.transform; t != null; t = t.parent)
            button = "/" + t.name + button;
        if (SceneManager.Instance.CurrentSceneID != Wild)
        {
            m_game.Command("click " + button);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(9613))));
            Assert.False(SoulManager.Instance.IsInSouling);
        }
        ToTheWild();
        Role role = Hero.Role;
        try
        {
            m_game.Gm("soulpower " + (soul.energyMax - 20));
            m_game.Command("click " + Auto);
            m_game.Player.Run(2f);
            Assert.False(SoulManager.Instance.IsInSouling);
            Assert.False(role.SoulActive);

            m_game.Gm("soulpower " + soul.energyMax);
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.IsInSouling));
            Assert.True(role.SoulActive);
            // The soul's effects (its table's displayPos 1) show while it is out, and go with it.
            MainPanel main = UIControl.GetPanel<MainPanel>("MainPanel");
            System.Func<int> effects = () => System.Array.FindAll(main.GetComponentsInChildren<Transform>(),
                t => t.name == "soulBtnUIEffect" || t.name == "SoulEffect2").Length;
            Assert.True(m_game.RunUntil(() => effects() == 2));
            int left = soul.energyMax - soul.energyConsume_Call;
            Assert.Equal(left, role.SoulPower);
            // The client's power drains a point a second while the soul is out.
            Assert.InRange(int.Parse(Label(button + "/Label").Split('/')[0]), left - 2, left);
            m_game.Command("click " + Auto);
            // The soul's skill (the first button) strikes: it is cast (CGAttack), not refused.
            int strike = HeroSkillManager.Instance.SoulSkillList[0];
            m_game.Command("click " + Main + "/SkillModule/SkillBtns/SkillBtn1");
            Assert.True(m_game.RunUntil(() => HeroSkillManager.Instance.GetSkillCD(strike) > 0));
            m_game.Command("click " + button);
            Assert.True(m_game.RunUntil(() => !SoulManager.Instance.IsInSouling));
            Assert.False(role.SoulActive);
            Assert.True(m_game.RunUntil(() => effects() == 0));
        }
        finally
        {
            if (AIControlMain.IsWorking)
                m_game.Command("click " + Auto);
            if (SoulManager.Instance.IsInSouling)
                m_game.Command("click " + button);
            m_game.Gm("soulpower 0");
            BackToTheCity();
        }
    }

    // The bandit chief (MonsterAi 2, aggressive) sees the hero who comes within its alert
    // area: it shouts its line over its head (GCPaoPao) and runs after the hero (not after one who left
    // the wild: it goes home); the hero who runs beyond its follow area is given up (GCGiveupPursuit) and the chief goes home.
    [Fact]
    public void TheChiefShoutsFollowsAndGivesUpTheHeroWhoRunsOff()
    {
        ToTheWild();
        Transform chief = GameObject.Find(Chief).transform;
        int[] at = DConfig.GetIntArray3(Config.GetMonsterBase(20000002).pos);
        Vector3 home = new Vector3(at[0], at[1], at[2]) * 0.01f;
        Approach(home);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(Text(20002))));
        Assert.True(m_game.RunUntil(() => Vector3.Distance(chief.position, home) > 1f));
        // The hero who left the wild while followed is seen anew when he comes back: a shout again.
        BackToTheCity();
        ToTheWild();
        chief = GameObject.Find(Chief).transform;
        Assert.True(Vector3.Distance(chief.position, home) < 1f);
        m_game.Command(Xz("touch", home.x, home.z - 5f));
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(Text(20002)), 15f));
        float follow = Config.GetMonsterAi(2).followArea * 0.01f;
        for (int i = 0; i < 20 && Vector3.Distance(PersonControl.Instance.transform.position, home) < follow + 2f; i++)
        {
            m_game.Command("stick 0 -1 0.5");
            m_game.Player.Run(0.6f);
        }
        Assert.True(m_game.RunUntil(() => Vector3.Distance(chief.position, home) < 1f, 15f));
        BackToTheCity();
    }

    // The wild's air wall (its Obstacle row) comes with its monsters: balls along the
    // line from pos1 to pos2, a radius apart, that the hero does not walk through.
    [Fact]
    public void TheWildsAirWallStandsAlongItsLine()
    {
        ToTheWild();
        Assert.Equal(5, GameObject.Find("/_6_NPC/NPC_Enemy/Door/AirBalls").transform.childCount);
        string screen = m_game.Screen();
        Assert.Contains("object /_6_NPC/NPC_Enemy/Door/AirBalls/AirBall at 100 18", screen);
        Assert.Contains("object /_6_NPC/NPC_Enemy/Door/AirBalls/AirBall#5 at 100 26", screen);
        // The wall holds the hero pushed east at it.
        Vector3 at = new Vector3(95.7f, 0f, 21.8f), to = at;
        for (int i = 0; i < 100 && to.magnitude > 1f; i++)
        {
            to = at - PersonControl.Instance.transform.position;
            to.y = 0f;
            m_game.Command(Xz("stick", to.x, to.z) + " 0.2");
            m_game.Player.Run(0.3f);
        }
        m_game.Command("stick 1 0 3");
        m_game.Player.Run(3.5f);
        Assert.InRange(PersonControl.Instance.transform.position.x, 95f, 100f);
        BackToTheCity();
    }

    // The role's VIP level, which only payment gives, and its base info to the client.
    void Vip(int level)
    {
        Hero.Role.VipLevel = level;
        selnero.message.GCAskPlayerBaseInfoRet info = new selnero.message.GCAskPlayerBaseInfoRet();
        info.BaseInfo = m_game.Server.Game.BaseInfo(Hero.Role);
        Hero.Send(info);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.VipLevel == level));
    }
}
