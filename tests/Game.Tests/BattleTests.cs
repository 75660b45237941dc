using GameServer;
using ItemDef;
using UnityEngine;
using Xunit;

// Combat, skills, death and drops, and the automatic helpers (issue 18), played in the shared game
// (GameFixture): the skill panel from MainFuncPanel, the monsters the stand-in's Battle area places,
// touched and struck with MainPanel's skill buttons.
[Collection("Game")]
public class BattleTests
{
    const string Main = "/UI Root/Camera/MainPanel(Clone)";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Skills = "/UI Root/Camera/StretchObj/SkillPanel(Clone)";
    const string Player = Skills + "/PlayerSkillPanel/";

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

    // Drags a skill of the panel's list onto an equip slot, as NGUI sends it: pressed, dragged (a copy
    // follows the touch), released over the slot. The list's prefab drags a copy (its art holds
    // UIDragDropForSkill with cloneOnDrag), which its placeholder lacks.
    void Drag(string skill, string slot)
    {
        GameObject from = GameObject.Find(skill);
        from.GetComponent<UIDragDropForSkill>().cloneOnDrag = true;
        UICamera.currentTouch.pressed = from;
        UICamera.Notify(from, "OnPress", true);
        UICamera.Notify(from, "OnDragStart", null);
        GameObject copy = UICamera.currentTouch.dragged;
        copy.transform.position = GameObject.Find(slot).transform.position;
        UICamera.Notify(copy, "OnDragEnd", null);
        m_game.Player.Run(1f);
    }

    // Job 26: the skill panel lists the career's skills; raising the normal attack costs its gold
    // (none: the game's tip and nothing changes), then the next level shows; a skill the level opened
    // is dragged into an open equip slot and its MainPanel button shows it.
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
        CloseSkillPanel();
        Assert.Contains("sprite SkillBtn2/Icon: skill_10601", m_game.Screen());
    }
}
