using System;
using GameServer;
using UnityEngine;
using Xunit;

// The hero's growth systems (issue 20), played in the shared game (GameFixture): opened from
// MainFuncPanel as a player would, what they cost given by the GM chat commands.
[Collection("Game")]
public class GrowthTests
{
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Fabao = "/UI Root/Camera/StretchObj/FabaoPanel(Clone)";
    const string Wing = "/UI Root/Camera/StretchObj/WingPanel(Clone)";
    const int RefineStone = 602001;

    readonly GameFixture m_game;

    public GrowthTests(GameFixture game)
    {
        m_game = game;
    }

    Role Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role; }
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    static string Label(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    void Click(string path)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(0.5f);
    }

    // Opens MainFuncPanel and clicks one of its buttons.
    void OpenFunc(string button)
    {
        Click("/UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/" + button) != null));
        Click(Func + "/" + button);
    }

    // Job 27: refining stones raise the fabao to sub-level 10, where it evolves into the next level
    // (from the evolution's level: below it the game's tip, nothing taken); gold and a stone
    // activate its first skill.
    [Fact]
    public void TheFabaoLevelsUpEvolvesAndLearnsASkill()
    {
        int level = PersonControl.Instance.level;
        string info = Fabao + "/FabaoAttrPanel/Model/";
        try
        {
            m_game.Gm("levelup 29");
            m_game.Gm("activefabao");
            m_game.Gm("giveitem " + RefineStone + " 5");
            m_game.Gm("money 1000");
            OpenFunc("Grid1/FabaoBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("0 / 100")));
            Assert.Equal("山河印", Label(info + "Name"));
            int stones = Bag.Count(Hero, RefineStone);

            Click(info + "GradeUpPart/InfoPart/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("50 / 100") && GameFixture.Shows(Text(7050, 50))));
            Click(info + "GradeUpPart/InfoPart/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301418, 0))));
            Assert.Equal(Text(301416), Label(info + "GradeUpPart/InfoPart/RaiseBtn/Label"));
            Assert.Equal(2, Hero.FabaoId);

            // Evolving needs level 30: the game's tip, nothing taken.
            Click(info + "GradeUpPart/InfoPart/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300602))));
            Assert.Equal(stones - 2, Bag.Count(Hero, RefineStone));
            m_game.Gm("levelup 30");
            Click(info + "GradeUpPart/InfoPart/RaiseBtn");
            Assert.True(m_game.RunUntil(() => Label(info + "Name") == "乾坤印"));
            Assert.Equal(Text(301419, 2), Label(info + "Name/LevelLabel"));
            Assert.Equal(stones - 4, Bag.Count(Hero, RefineStone));

            int gold = Hero.Gold;
            Click(Fabao + "/FabaoSkillPanel/ScrollView/SkillList/FabaoSkillItem(Clone)/BaseInfo/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301425) + "镇山")));
            Assert.Equal("1", Label(Fabao + "/FabaoSkillPanel/ScrollView/SkillList/FabaoSkillItem(Clone)/BaseInfo/Level"));
            Assert.Equal(1001, Hero.FabaoSkills[0]);
            Assert.Equal(gold - 1000, Hero.Gold);
        }
        finally
        {
            if (GameObject.Find(Fabao) != null)
                Click(Fabao + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            // The fabao as "@@activefabao" finds it (ChatTests).
            Hero.FabaoId = 0;
            Hero.FabaoExp = 0;
            Hero.FabaoSkills = null;
            m_game.Gm("levelup " + level);
        }
        }

    // Job 28: level 30 brings both wings; refining stones raise the wing to its second level, past
    // which the game's tip and nothing taken; the second wing is put on show.
    [Fact]
    public void TheWingIsRaisedAndAnotherShown()
    {
        int level = PersonControl.Instance.level;
        try
        {
            m_game.Gm("levelup 30");
            m_game.Gm("giveitem " + RefineStone + " 2");
            Assert.True(m_game.RunUntil(() => Hero.Wings.Count == 2));
            OpenFunc("Grid2/WingBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("0/100")));
            Assert.Equal("一阶羽翼", Label(Wing + "/RaisePanel/ModelObj/WingName"));
            Assert.Equal("火羽", Label(Wing + "/ChangePanel/Wing1/NameLabel"));
            int stones = Bag.Count(Hero, RefineStone);

            Click(Wing + "/RaisePanel/RaiseObj/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("50/100")));
            Click(Wing + "/RaisePanel/RaiseObj/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("0/200")));
            Assert.Equal("二阶羽翼", Label(Wing + "/RaisePanel/ModelObj/WingName"));
            Assert.Equal(2, Hero.WingLevel);
            Assert.Equal(stones - 2, Bag.Count(Hero, RefineStone));

            // At the top level: the game's tip, nothing sent.
            Click(Wing + "/RaisePanel/RaiseObj/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(523012))));
            Assert.Equal(stones - 2, Bag.Count(Hero, RefineStone));

            Click(Wing + "/ChangePanel/Wing1/EquipBtn");
            Assert.True(m_game.RunUntil(() => Hero.WingShowId == 2 && GameObject.Find(Wing + "/ChangePanel/Wing1/StateLabel") != null));
            Assert.Equal(2, PersonControl.Instance.wingId);
        }
        finally
        {
            if (GameObject.Find(Wing) != null)
                Click(Wing + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }
}
