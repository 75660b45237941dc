using System;
using GameServer;
using UnityEngine;
using Xunit;

// The hero's growth systems, played in the shared game (GameFixture): opened from
// MainFuncPanel as a player would, what they cost given by the GM chat commands.
[Collection("Game")]
public class GrowthTests
{
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Fabao = "/UI Root/Camera/StretchObj/FabaoPanel(Clone)";
    const string Wing = "/UI Root/Camera/StretchObj/WingPanel(Clone)";
    const string Titles = "/UI Root/Camera/StretchObj/SocialPanel(Clone)/TitlePanel";
    const string CardPanel = "/UI Root/Camera/StretchObj/CardPanel(Clone)";
    const string Hunt = "/UI Root/Camera/StretchObj/XunXianPanel(Clone)";
    const string Soul = "/UI Root/Camera/StretchObj/SoulPanel(Clone)";
    const string SoulRank = "/UI Root/Camera/StretchObj/SoulRankPanel(Clone)";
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

    // The role's VIP level, which only payment gives, and its base info (money, VIP) to the client.
    void Vip(int level)
    {
        GameWorldServer server = m_game.Server.Game;
        lock (server)
        {
            Hero.VipLevel = level;
            server.SessionOf(Hero.PlayerId).Send(new selnero.message.GCAskPlayerBaseInfoRet { BaseInfo = server.BaseInfo(Hero) });
        }
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.VipLevel == level));
    }

    // Opens MainFuncPanel and clicks one of its buttons.
    void OpenFunc(string button)
    {
        Click("/UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/" + button) != null));
        Click(Func + "/" + button);
    }

    // Refining stones raise the fabao to sub-level 10, where it evolves into the next level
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
            Assert.Null(GameObject.Find(Fabao + "/ShowPanel"));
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

    // The server's rules, by a second player (nothing in the client opens FabaoPanel's show
    // tab, which only the art switched on): a fabao of a level above the role's is not put on show,
    // the game's refusal; its own is.
    [Fact]
    public void OnlyAFabaoUpToTheRolesLevelIsShown()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Shower01"))
        {
            other.Send(Line("@@activefabao"));
            Assert.Equal(1, other.Receive<selnero.message.GCActiveFabaoRet>().FabaoInfo.FabaoId);
            selnero.message.CGFabaoShow show = new selnero.message.CGFabaoShow();
            show.FabaoId = 3;
            other.Send(show);
            Assert.Equal(300602, other.Receive<selnero.message.GCFabaoShowRet>().RetCode);
            show.FabaoId = 1;
            other.Send(show);
            Assert.Equal(0, other.Receive<selnero.message.GCFabaoShowRet>().RetCode);
            Assert.Equal(1, m_game.Server.Game.SessionOf(other.PlayerId).Role.FabaoShowId);
        }
    }

    // Level 30 brings both wings; refining stones raise the wing to its second level, past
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
            // the total attributes list the combat power once, though the panel opens by Init and Show
            Click(Wing + "/ChangePanel/CheckTotalAttrBtn");
            int powers = 0;
            foreach (Transform row in GameObject.Find(Wing + "/AttrPanel/ScrollList/Grid").transform)
                powers += row.GetComponent<UILabel>().text == Text(3142) ? 1 : 0;
            Assert.Equal(1, powers);
            Click(Wing + "/AttrPanel/BackBtn");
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

    // A wing's power weighs the first attribute that its raise panel shows for the career: magic
    // attack where IsPhysicalProfession says no, physical attack where it says yes.
    [Fact]
    public void TheWingsPowerWeighsTheAttackOfTheCareersKind()
    {
        WingBase wing = Config.GetWingBase(1);
        foreach (int career in new[] { 1, 2 })
        {
            float power = 0;
            foreach (int[] attr in new[] { AttrUtility.IsPhysicalProfession(career) ? wing.phyAttr1 : wing.magAttr1, wing.attr2, wing.attr3, wing.attr4 })
                power += AttrUtility.CalAttrValue(career, (AttributeDef.AttrType)attr[0], attr[1]);
            Assert.Equal(Mathf.CeilToInt(power), AttrUtility.CalWingCombatPower(career, wing, new System.Collections.Generic.List<int>()));
        }
    }

    // Level 50 brings the second title, which NewTitlePanel shows; the title page of the
    // social panel lists both of its kind, and the one put on is worn on the hero's name board.
    [Fact]
    public void ANewTitlePopsAndIsWorn()
    {
        int level = PersonControl.Instance.level;
        TitleDefine second = Config.GetTitleDefine(2);
        string item = Titles + "/RightPart/CertainType/ScrollView/Table/TitleItem(Clone)#2/BaseInfo/";
        try
        {
            m_game.Gm("levelup 50");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(second.titleName1)
                && GameObject.Find("/UI Root/Camera/StretchObj/NewTitlePanel(Clone)/1_Info/20_NameLabel") != null));
            Assert.True(Hero.Titles.ContainsKey(2));

            OpenFunc("Grid2/SocialBtn");
            Click("/UI Root/Camera/StretchObj/SocialPanel(Clone)/TabMenu/TitleButton");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Titles + "/LeftPart/ScrollView/Grid/TitleTypeItem(Clone)#2") != null));
            m_game.Player.Run(0.5f);
            Assert.Contains("TitlePanel/LeftPart/ScrollView/Grid/TitleTypeItem(Clone)#2/TypeName: " + Text(302309) + " (2/2)", m_game.Screen());
            Click(Titles + "/LeftPart/ScrollView/Grid/TitleTypeItem(Clone)#2");
            Assert.Equal("初出茅庐", Label(Titles + "/RightPart/CertainType/ScrollView/Table/TitleItem(Clone)/BaseInfo/Name"));
            Assert.Contains("Table/TitleItem(Clone)#2/BaseInfo/Name: " + second.titleName1, m_game.Screen());

            Click(item + "PutOnBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(302308)) && PersonControl.Instance.titleID == 2));
            Assert.Equal(2, Hero.TitleId);
            Assert.Contains("label ForFollowTarget/PlayerTitle/PlayerTitleLabel: " + second.titleName1, m_game.Screen());
        }
        finally
        {
            TitleManager.Instance.TakeOffTitle();
            m_game.Player.Run(0.5f);
            if (GameObject.Find("/UI Root/Camera/StretchObj/SocialPanel(Clone)") != null)
                Click("/UI Root/Camera/StretchObj/SocialPanel(Clone)/BackBtn");
            m_game.Player.Run(0.5f);
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // The card shop (level 45) lists its five cells; a card for card essence the hero
    // lacks gives the game's tip; the one for ingots (which only payment gives: set here) is
    // bought into the book of cards.
    [Fact]
    public void ACardIsBoughtInTheCardShop()
    {
        int level = PersonControl.Instance.level;
        string shop = CardPanel + "/CardShop(Clone)/";
        try
        {
            m_game.Gm("levelup 45");
            OpenFunc("Grid1/TianshuBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(CardPanel + "/TitleBtns/Btn3") != null));
            Click(CardPanel + "/TitleBtns/Btn3");
            Assert.True(m_game.RunUntil(() => GameObject.Find(shop + "ShopList/1/Name") != null));
            Assert.Equal("青龙", Label(shop + "ShopList/1/Name"));
            Assert.Equal("白虎", Label(shop + "ShopList/2/Name"));
            Assert.Equal("50", Label(shop + "ShopList/2/Num"));

            // No card essence: the game's tip, nothing bought.
            Click(shop + "ShopList/2/Btn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301833))));
            Assert.Empty(Hero.CardGoodsBought);

            lock (m_game.Server.Game)
                Hero.BankMoney = 100;
            Click(shop + "ShopList/1/Btn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301815, "青龙"))));
            Assert.Equal(Text(301830), Label(shop + "ShopList/1/Btn/Label"));
            Assert.Equal(1, Hero.Cards[1]);
            Assert.Equal(0, Hero.BankMoney);
            Assert.Equal(1, CardManager.Instance.cardItems.Find(c => c.Id == 1).Num);
        }
        finally
        {
            if (GameObject.Find(CardPanel) != null)
                Click(CardPanel + "/0_Bg/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // The treasure hunt's panel on its hunt's view, at the first place.
    void OpenHunt()
    {
        OpenFunc("Grid1/XingYunBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Hunt + "/5_Buttons/BtnGoXunXian") != null));
        m_game.Player.Run(0.5f);
        // The panel opens in the view it was left in (XunXianPanel.currentShowType).
        if (GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnXunXian") == null)
            Click(Hunt + "/5_Buttons/BtnGoXunXian");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows("青云山") && Label(Hunt + "/6_XunXian/3_Buttons/Cost/Value") == "1000"));
    }

    // At level 35 the treasure hunt's first place costs 1000 gold: the hunt finds a
    // treasure and moves on to the second place, whose cost is more than the hero holds: the
    // game's tip, nothing taken. The one-key hunt hunts on until the cost can't be paid or the
    // treasure bag is full; the advance moves a supreme VIP on to the next place for ingots.
    [Fact]
    public void ATreasureHuntFindsATreasureAndMovesOn()
    {
        int level = PersonControl.Instance.level;
        try
        {
            m_game.Gm("levelup 35");
            m_game.Gm("money 1000");
            // The hunt's first place (the hunt leaves the hero at the second).
            lock (m_game.Server.Game)
                Hero.XunXianPos = 1;
            OpenHunt();
            Assert.Equal("昆仑墟", Label(Hunt + "/6_XunXian/2_Map/PointList/2/NameLabel"));
            int gold = Hero.Gold, treasures = XunXianManager.Instance.CurrentTreasureNum;

            Click(Hunt + "/6_XunXian/3_Buttons/BtnXunXian");
            Assert.True(m_game.RunUntil(() => Label(Hunt + "/6_XunXian/3_Buttons/Cost/Value") == "10000000"));
            Assert.Equal(2, Hero.XunXianPos);
            Assert.Equal(gold - 1000, Hero.Gold);
            Assert.Equal(treasures + 1, XunXianManager.Instance.CurrentTreasureNum);
            long found = Hero.Treasures[Hero.Treasures.Count - 1].ItemId;
            Assert.Contains(XunXianManager.Instance.TreasureList, t => t != null && t.guid == found);

            Click(Hunt + "/6_XunXian/3_Buttons/BtnXunXian");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(Bag.GoldShort))));
            Assert.Equal(gold - 1000, Hero.Gold);
            Assert.Equal(treasures + 1, Hero.Treasures.Count);

            // The one-key hunt hunts on by the same rule, at the second place and back at the first,
            // until the cost can't be paid: two treasures, the tip, the button back to its start.
            m_game.Gm("money 10001000");
            Click(Hunt + "/6_XunXian/3_Buttons/BtnOneKey");
            Assert.NotNull(GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnOneKey/StopLabel"));
            Assert.True(m_game.RunUntil(() => GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnOneKey/StartLabel") != null));
            Assert.True(GameFixture.Shows(Text(Bag.GoldShort)));
            Assert.Equal(treasures + 3, XunXianManager.Instance.CurrentTreasureNum);
            Assert.Equal(gold - 1000, Hero.Gold);
            Assert.Equal(2, Hero.XunXianPos);
            // With the treasure bag full (onekey_xunxian's count; filled here) it stops with its own tip.
            int full = Config.GetConstant("onekey_xunxian").constant7[1], held = Hero.Treasures.Count;
            lock (m_game.Server.Game)
                while (Hero.Treasures.Count < full)
                    Hero.Treasures.Add(new selnero.message.Msg_TreasureData());
            Click(Hunt + "/6_XunXian/3_Buttons/BtnOneKey");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307025, full))));
            Assert.NotNull(GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnOneKey/StartLabel"));
            lock (m_game.Server.Game)
                Hero.Treasures.RemoveRange(held, full - held);

            // The advance (a supreme VIP level, which only payment gives: set here) takes the hero
            // from the first place on to the second for its ingots; beyond the last place, the tip.
            Click(Hunt + "/2_BtnClose");
            lock (m_game.Server.Game)
            {
                Hero.XunXianPos = 1;
                Hero.BindBankMoney = 100;
            }
            Vip(14);
            OpenHunt();
            Click(Hunt + "/6_XunXian/1_Top/BtnGo");
            Assert.True(m_game.RunUntil(() => Label(Hunt + "/6_XunXian/3_Buttons/Cost/Value") == "10000000"));
            Assert.Equal(2, Hero.XunXianPos);
            Assert.Equal(50, Hero.BindBankMoney);
            Assert.Equal(treasures + 3, Hero.Treasures.Count);
            Click(Hunt + "/6_XunXian/1_Top/BtnGo");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307031))));
            Assert.Equal(50, Hero.BindBankMoney);
        }
        finally
        {
            lock (m_game.Server.Game)
                Hero.BindBankMoney = 0;
            Vip(0);
            if (GameObject.Find(Hunt) != null)
                Click(Hunt + "/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // The server's rules, by a second player (the hero gets the mount from the smith's
    // request, which MissionTests hands in): handing in mission_give_ride's mission gives its
    // mount; a refining stone raises it to its top level, past which the game's refusal; it is
    // ridden in the city, faster, and dismounted.
    [Fact]
    public void TheSmithsRequestGivesAMountThatIsRaisedAndRidden()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Rider01"))
        {
            int[] give = Config.GetConstant("mission_give_ride").constant7;
            MissionBase first = Config.GetMissionBase(Config.GetConstant("init_mission").constant2);
            other.Send(Line("@@giveitem " + RefineStone + " 3"));
            foreach (int[] step in new[] { new[] { 1, 3 }, new[] { 1, 2 }, new[] { first.afterTaskID, 1 }, new[] { 2, 3 }, new[] { 2, 2 } })
            {
                selnero.message.CGMissionUpdate update = new selnero.message.CGMissionUpdate();
                update.TaskIndex = step[0];
                update.OperId = step[1];
                other.Send(update);
                Assert.NotNull(other.Receive<selnero.message.GCMissionUpdateRet>());
            }
            Assert.Equal(give[0], first.afterTaskID);
            selnero.message.GCRetRideData got = other.Receive<selnero.message.GCRetRideData>();
            Assert.Equal(1, got.IsNewAdd);
            Assert.Equal(give[1], got.rideInfoList[0].TempleteId);

            selnero.message.CGRideLevelUp raise = new selnero.message.CGRideLevelUp();
            raise.RideIndex = 0;
            other.Send(raise);
            selnero.message.GCRideLevelUpRet raised = other.Receive<selnero.message.GCRideLevelUpRet>();
            Assert.Equal(301308, raised.LevelupResult);
            Assert.Equal(Config.GetRideBase(give[1]).netxRideId, raised.TempleteId);
            other.Send(raise);
            Assert.Equal(301305, other.Receive<selnero.message.GCRideLevelUpRet>().LevelupResult);

            selnero.message.CGActiveRide ride = new selnero.message.CGActiveRide();
            ride.Index = 0;
            other.Send(ride);
            // riding raises the run speed by the mount's speedRate (percent), dismounting ends it
            int speed = m_game.Server.Game.SessionOf(other.PlayerId).Role.MoveSpeed;
            int riding = speed * (100 + Config.GetRideBase(raised.TempleteId).speedRate) / 100;
            Assert.Equal(riding, other.Receive<selnero.message.GCSpeedDetail>().CurSpeed);
            // the hero, in the same scene, sees the rider run faster
            Assert.True(m_game.RunUntil(() => SpriteManager.Instance.GetOtherPlayer(other.PlayerId) != null
                && Math.Abs(SpriteManager.Instance.GetOtherPlayer(other.PlayerId).speed - riding * 0.01f) < 0.001f));
            Assert.Equal(0, other.Receive<selnero.message.GCActiveRideRet>().RetCode);
            Assert.Equal(1, m_game.Server.Game.SessionOf(other.PlayerId).Role.Rides[0].RideFlag);
            other.Send(new selnero.message.CGActiveRide { Index = -1 });
            Assert.Equal(speed, other.Receive<selnero.message.GCSpeedDetail>().CurSpeed);
        }
    }

    // The first soul, as the soul copy's script asks for it after its fourth cutscene
    // (SoulCopyControl: SoulManager.AskAddFirstSoul), fights; the soul panel lists it once beside the
    // soul not yet summoned; it is sent to rest and back to fight; its rank raised without the
    // stones: the game's tip, nothing sent; with them, to the next rank and its level cap.
    [Fact]
    public void TheFirstSoulRestsAndFights()
    {
        string fight = Soul + "/SoulFightPanel/";
        try
        {
            if (Hero.Souls.Count == 0)
                SoulManager.Instance.AskAddFirstSoul();
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount == 1 && SoulManager.Instance.FightSoulId == 1));
            OpenFunc("Grid1/SoulBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Soul) != null));
            m_game.Player.Run(0.5f);
            Assert.Equal("[0072FF]灵虎[-]", Label(fight + "ModelObj/IntroObj/Name"));
            Assert.Contains("SoulsList/Grid/SoulBtn(Clone)#2/Name: [FF33D1]灵鹿[-]", m_game.Screen());
            Assert.DoesNotContain("SoulBtn(Clone)#3", m_game.Screen());
            Assert.Equal(Hero.Souls[0].Hp.ToString(), Label(fight + "AttrObj/AttrObj/AttrHPSoul"));
            Assert.Equal(Text(523014) + " [FFFFFF]1 / 1[-]", Label(Soul + "/Info/Fight"));

            Click(fight + "RestBtn");
            Assert.True(m_game.RunUntil(() => Label(Soul + "/Info/Fight") == Text(523014) + " [FF0000]0 / 1[-]"));
            Assert.Equal(0, Hero.Souls[0].Pos);
            Assert.Equal(-1, SoulManager.Instance.FightSoulId);
            Click(fight + "FightBtn");
            Assert.True(m_game.RunUntil(() => Label(Soul + "/Info/Fight") == Text(523014) + " [FFFFFF]1 / 1[-]"));
            Assert.Equal(100, Hero.Souls[0].Pos);

            // No rank stones: the game's tip, the rank as it was.
            Assert.Equal("0 / 5", Label(fight + "AttrObj/RankObj/RankBar/Number"));
            Click(fight + "AttrObj/RankObj/RankBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(4052))));
            Assert.Equal(0, Hero.Souls[0].Rank);

            m_game.Gm("giveitem 604001 5");
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(604001, true) == 5));
            Click(fight + "AttrObj/RankObj/RankBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(SoulRank + "/BackBtn") != null));
            Assert.Equal(1, Hero.Souls[0].Rank);
            Assert.Equal(0, Bag.Count(Hero, 604001));
            Click(SoulRank + "/BackBtn");
            Assert.True(m_game.RunUntil(() => Label(fight + "ModelObj/IntroObj/Label") == Text(523004, 1, 40)));
            Assert.Equal("0 / 10", Label(fight + "AttrObj/RankObj/RankBar/Number"));

            // The soul not yet summoned: its obtain button without the summons, the game's tip.
            UICamera.Notify(Array.Find(GameObject.Find(Soul).GetComponentsInChildren<UILabel>(), l => l.text == "[FF33D1]灵鹿[-]").transform.parent.gameObject, "OnClick", null);
            Assert.True(m_game.RunUntil(() => GameObject.Find(fight + "AttrObj/ObtainObj/ObtainBtn") != null));
            Click(fight + "AttrObj/ObtainObj/ObtainBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(523013))));
        }
        finally
        {
            if (GameObject.Find(Soul) != null)
                Click(Soul + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
        }
    }

    // Exp items (ExpBtn): none in the bag, the game's tip; two of 50 exp raise the soul
    // from level 1 to 2 (Exp 1's soulExp 100), the two taken.
    [Fact]
    public void TheSoulTakesExpItems()
    {
        string fight = Soul + "/SoulFightPanel/";
        string items = "/UI Root/Camera/StretchObj/UseSoulExpItemPanel(Clone)/";
        try
        {
            if (Hero.Souls.Count == 0)
                SoulManager.Instance.AskAddFirstSoul();
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount == 1));
            lock (m_game.Server.Game)
            {
                Hero.Souls[0].Level = 1;
                Hero.Souls[0].Exp = 0;
            }
            SoulManager.Instance.SoulsInfo[0].Level = 1;
            SoulManager.Instance.SoulsInfo[0].Exp = 0;
            if (PersonControl.Instance.level < 10)
                m_game.Gm("levelup 10");
            OpenFunc("Grid1/SoulBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(fight + "AttrObj/ExpObj/ExpBtn") != null));
            Click(fight + "AttrObj/ExpObj/ExpBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(items + "BtnOk") != null));
            Click(items + "BtnOk");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(300601))));

            m_game.Gm("giveitem 611001 2");
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(611001, true) == 2));
            Click(items + "Selections/0");
            Click(items + "BtnAdd");
            Click(items + "BtnOk");
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulsInfo[0].Level == 2));
            Assert.True(GameFixture.Shows(Text(301586) + "2" + Text(301587)));
            Assert.Equal(0, Hero.Souls[0].Exp);
            Assert.Equal(0, Bag.Count(Hero, 611001));
            Assert.Equal("0.00%", Label(fight + "AttrObj/ExpObj/ExpBar/Number"));
        }
        finally
        {
            if (GameObject.Find(items + "BtnNo") != null)
                Click(items + "BtnNo");
            if (GameObject.Find(Soul) != null)
                Click(Soul + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
        }
    }

    // The skill tab: 虎啸's next level needs soul level 2: at level 1 the game's tip,
    // nothing taken; at level 2 a refining stone raises it to 93002 (Lv.2).
    [Fact]
    public void TheSoulsSkillIsRaised()
    {
        string skills = Soul + "/SoulSkillPanel/";
        int level = PersonControl.Instance.level;
        try
        {
            if (Hero.Souls.Count == 0)
                SoulManager.Instance.AskAddFirstSoul();
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount == 1));
            m_game.Gm("giveitem " + RefineStone + " 1");
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(RefineStone) > 0));
            int stones = ItemHelper.GetItemCount(RefineStone);
            lock (m_game.Server.Game)
            {
                Hero.Souls[0] = GameServer.Soul.WithSkill(Hero.Souls[0], 0, 93001);
                Hero.Souls[0].Level = 1;
            }
            SoulManager.Instance.SoulsInfo[0].SkillList[0] = 93001;
            SoulManager.Instance.SoulsInfo[0].Level = 1;
            if (level < 10)
                m_game.Gm("levelup 10");
            OpenFunc("Grid1/SoulBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Soul + "/Options/SkillToggle") != null));
            Click(Soul + "/Options/SkillToggle");
            Assert.True(m_game.RunUntil(() => GameObject.Find(skills + "RaiseObj/Can/RaiseBtn") != null));
            Assert.Equal("虎啸", Label(skills + "SkillObj/1/SkillName"));
            Assert.Equal("Lv.1", Label(skills + "SkillObj/1/SkillLevel"));
            Click(skills + "RaiseObj/Can/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301524))));
            Assert.Equal(stones, ItemHelper.GetItemCount(RefineStone));

            lock (m_game.Server.Game)
                Hero.Souls[0].Level = 2;
            SoulManager.Instance.SoulsInfo[0].Level = 2;
            Click(skills + "RaiseObj/Can/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301526))));
            Assert.Equal(93002, Hero.Souls[0].GetSkillList(0));
            Assert.Equal("Lv.2", Label(skills + "SkillObj/1/SkillLevel"));
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(RefineStone) == stones - 1));
        }
        finally
        {
            if (GameObject.Find(Soul) != null)
                Click(Soul + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
        }
    }

    // The attributes tab: a raise without rank stones, the game's tip; with them, each
    // attribute rises by its SoulAttr step (HP 100), shown and then accepted.
    [Fact]
    public void TheSoulsAttributesAreRaised()
    {
        string attrs = Soul + "/SoulAttrPanel/";
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        try
        {
            if (Hero.Souls.Count == 0)
                SoulManager.Instance.AskAddFirstSoul();
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount == 1));
            lock (m_game.Server.Game)
                m_game.Server.Game.Area<Bag>().TakeItem(session, 604001, Bag.Count(Hero, 604001));
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(604001, true) == 0));
            int hp = Hero.Souls[0].Hp;
            OpenFunc("Grid1/SoulBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Soul + "/Options/AttrToggle") != null));
            Click(Soul + "/Options/AttrToggle");
            Assert.True(m_game.RunUntil(() => GameObject.Find(attrs + "RaiseObj/RaiseBtn") != null));
            // The bar's top: (SoulAttr's hp top + the level's steps) at the next SoulRank's rate.
            SoulAttr attr = Config.GetSoulAttr(1);
            float rate = Config.GetSoulRank(Hero.Souls[0].Rank + 1).rate;
            Assert.EndsWith(" / " + (int)((attr.hp[1] + (Hero.Souls[0].Level - 1) * attr.hpStep[0]) * rate), Label(attrs + "AttrObj/AttrHP/Value"));
            Click(attrs + "RaiseObj/RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(8013))));

            int cost = Config.GetSoulRank(Hero.Souls[0].Rank + 1).raiseItemCost[1];
            m_game.Gm("giveitem 604001 " + cost);
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(604001, true) == cost));
            Click(attrs + "RaiseObj/RaiseBtn");
            Assert.True(m_game.RunUntil(() => Label(attrs + "AttrObj/AttrHPResult/Value") == "[FFFFFF]+100[-]"));
            Click(attrs + "RaiseObj/AcceptBtn");
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulsInfo[0].Hp == hp + 100));
            Assert.Equal(hp + 100, Hero.Souls[0].Hp);
            Assert.Equal(0, Bag.Count(Hero, 604001));
        }
        finally
        {
            if (GameObject.Find(Soul) != null)
                Click(Soul + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
        }
    }

    // The defence tab: the first place opens at level 30 (SoulDefence 101's limited), the
    // second shows the level it opens at; the open place raised without its rank stone, the
    // game's tip; with it, to its top level.
    [Fact]
    public void TheSoulsDefencePlaceOpensAndIsRaised()
    {
        string place = Soul + "/SoulDefencePanel/DefenceObj/Pos_1/";
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        int pos = -1;
        try
        {
            if (Hero.Souls.Count == 0)
                SoulManager.Instance.AskAddFirstSoul();
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.SoulCount == 1));
            if (PersonControl.Instance.level < 30)
                m_game.Gm("levelup 30");
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.DefencePosLevel[0] > 0));
            lock (m_game.Server.Game)
            {
                Hero.DefencePos[0] = 1;
                m_game.Server.Game.Area<Bag>().TakeItem(session, 604001, Bag.Count(Hero, 604001));
            }
            SoulManager.Instance.DefencePosLevel[0] = 1;
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(604001, true) == 0));
            OpenFunc("Grid1/SoulBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Soul + "/Options/DefenceToggle") != null));
            Click(Soul + "/Options/DefenceToggle");
            Assert.True(m_game.RunUntil(() => GameObject.Find(place + "RaiseBtn") != null));
            Assert.Equal("青龙位", Label(place + "Name"));
            if (Hero.DefencePos[1] == 0)
                Assert.Equal(Text(523000, 40), Label(Soul + "/SoulDefencePanel/DefenceObj/Pos_2/ActiveLabel"));
            Assert.StartsWith(Text(523015) + " [FF0000]0 / ", Label(Soul + "/Info/Defense"));
            Click(place + "RaiseBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(4052))));
            Assert.Equal(1, Hero.DefencePos[0]);

            m_game.Gm("giveitem 604001 1");
            Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(604001, true) == 1));
            Click(place + "RaiseBtn");
            Assert.True(m_game.RunUntil(() => SoulManager.Instance.DefencePosLevel[0] == 2));
            Assert.Equal(2, Hero.DefencePos[0]);
            Assert.True(m_game.RunUntil(() => Label(place + "RaiseBtn/Label") == Text(6801)));
            Assert.Equal(0, Bag.Count(Hero, 604001));

            // The soul guarding the place is checked when its list opens; saved as it is, the
            // confirm names that soul.
            pos = Hero.Souls[0].Pos;
            lock (m_game.Server.Game)
                Hero.Souls[0].Pos = 1;
            SoulManager.Instance.SoulsInfo[0].Pos = 1;
            Click(place + "Icon");
            Click(Soul + "/SoulDefencePosPanel/SaveBtn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(523007, "灵虎"))));
            Click("/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/1_CancelButton");
            Click(Soul + "/SoulDefencePosPanel/BackBtn");
        }
        finally
        {
            if (pos >= 0)
            {
                lock (m_game.Server.Game)
                    Hero.Souls[0].Pos = pos;
                SoulManager.Instance.SoulsInfo[0].Pos = pos;
            }
            if (GameObject.Find(Soul) != null)
                Click(Soul + "/BackBtn");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
        }
    }

    // The server's rules, by a second player: the first soul once only; calling it up
    // needs more power than its energyActive, which energyConsume_Call then takes; it is sent
    // back, and sent to rest, and to a defence place once that is open.
    [Fact]
    public void TheFirstSoulComesOnceAndIsCalledUpWithPower()
    {
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Souler01"))
        {
            SoulBase tiger = Config.GetSoulBase(1);
            other.Send(new selnero.message.CGAddFirstSoul());
            Assert.Equal(0, other.Receive<selnero.message.GCAddFirstSoulRet>().RetCode);
            selnero.message.GCRetSoulData added = other.Receive<selnero.message.GCRetSoulData>();
            Assert.Equal(2, added.RetType);
            Assert.Equal(100, added.soulsList[0].Pos);
            other.Send(new selnero.message.CGAddFirstSoul());
            Assert.Equal(301501, other.Receive<selnero.message.GCAddFirstSoulRet>().RetCode);

            other.Send(new selnero.message.CGAskActiveSoul());
            Assert.Equal(0, other.Receive<selnero.message.GCRetActiveSoul>().RetCode);
            other.Send(Line("@@soulpower " + (tiger.energyActive + 1)));
            other.Send(new selnero.message.CGAskActiveSoul());
            selnero.message.GCRetActiveSoul up = other.Receive<selnero.message.GCRetActiveSoul>();
            Assert.Equal(1, up.RetCode);
            Assert.Equal(tiger.energyActive + 1 - tiger.energyConsume_Call, up.BasePower);
            other.Send(new selnero.message.CGAskActiveSoul());
            Assert.Equal(-1, other.Receive<selnero.message.GCRetActiveSoul>().RetCode);

            selnero.message.CGAskChangeSoulPos rest = new selnero.message.CGAskChangeSoulPos();
            rest.SrcSoulIndex = 0;
            rest.DesSoulIndex = -1;
            rest.DesPos = 0;
            other.Send(rest);
            selnero.message.GCRetSoulData changed = other.Receive<selnero.message.GCRetSoulData>();
            Assert.Equal(3, changed.RetType);
            Assert.Equal(0, changed.soulsList[0].Pos);

            // To a closed defence place: to rest; to an open one: there.
            rest.DesPos = 1;
            other.Send(rest);
            Assert.Equal(0, other.Receive<selnero.message.GCRetSoulData>().soulsList[0].Pos);
            lock (m_game.Server.Game)
                m_game.Server.Game.SessionOf(other.PlayerId).Role.DefencePos[0] = 1;
            other.Send(rest);
            Assert.Equal(1, other.Receive<selnero.message.GCRetSoulData>().soulsList[0].Pos);

            // Ten summons compose into the deer (the obtain button's request), sent to fight (the tiger guards).
            other.Send(Line("@@giveitem 604002 10"));
            selnero.message.CGComposeItem compose = new selnero.message.CGComposeItem();
            compose.ItemId = other.Receive<selnero.message.Msg_ItemData>().ItemId;
            other.Send(compose);
            Assert.Equal(0, other.Receive<selnero.message.GCComposeItemRet>().RetCode);
            added = other.Receive<selnero.message.GCRetSoulData>();
            Assert.Equal(2, added.soulsList[0].SoulId);
            Assert.Equal(100, added.soulsList[0].Pos);
        }
    }

    // A treasure of the hunt is worn in the first slot open at level 35 and taken off; one
    // at its exp limit is not raised: the game's tip.
    [Fact]
    public void ATreasureIsWornAndTakenOff()
    {
        int level = PersonControl.Instance.level;
        try
        {
            m_game.Gm("levelup 35");
            m_game.Gm("money 1000");
            // The hunt's first place (the hunt leaves the hero at the second).
            lock (m_game.Server.Game)
                Hero.XunXianPos = 1;
            OpenFunc("Grid1/XingYunBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Hunt + "/5_Buttons/BtnGoXunXian") != null));
            m_game.Player.Run(0.5f);
            // The panel opens in the view it was left in (XunXianPanel.currentShowType).
            if (GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnXunXian") == null)
                Click(Hunt + "/5_Buttons/BtnGoXunXian");
            int treasures = Hero.Treasures.Count;
            Click(Hunt + "/6_XunXian/3_Buttons/BtnXunXian");
            Assert.True(m_game.RunUntil(() => Hero.Treasures.Count == treasures + 1));
            Click(Hunt + "/5_Buttons/BtnGoXunXian");
            string name = Config.GetTreasure(Hero.Treasures[Hero.Treasures.Count - 1].TemplateId).treasureName;
            long guid = Hero.Treasures[Hero.Treasures.Count - 1].ItemId;
            string tips = "/UI Root/Camera/StretchObj/XunXianCellTipsPanel(Clone)/";
            string slot = Hunt + "/3_equiped/ScrollView/Grid/0/1";
            m_game.Player.Run(0.5f);
            Click(BagCell(Hunt, guid));
            Assert.True(m_game.RunUntil(() => GameObject.Find(tips + "TitleLabels/NameLabel") != null));
            Assert.Equal(name, Label(tips + "TitleLabels/NameLabel"));

            // At its exp limit: the game's tip, the treasure as it was.
            Click(tips + "FunctionBtnRoot/BtnLevelUp");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307013))));
            Assert.Equal(0, Hero.Treasures[Hero.Treasures.Count - 1].Exp);

            Click(tips + "FunctionBtnRoot/BtnPutOn");
            Assert.True(m_game.RunUntil(() => Label(slot + "/Name") == name));
            Assert.Equal(1, Hero.WornTreasures[0].Pos);
            Assert.Equal(treasures, Hero.Treasures.Count);
            Assert.Equal(-1, BagIndex(guid));

            Click(slot);
            Assert.True(m_game.RunUntil(() => GameObject.Find(tips + "FunctionBtnRoot/BtnTakeOff") != null));
            Click(tips + "FunctionBtnRoot/BtnTakeOff");
            Assert.True(m_game.RunUntil(() => Label(slot + "/Name") == ""));
            Assert.Empty(Hero.WornTreasures);
            Assert.Equal(treasures + 1, Hero.Treasures.Count);
        }
        finally
        {
            if (GameObject.Find(Hunt) != null)
                Click(Hunt + "/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // The index in the client's treasure bag of this treasure, -1 if not there.
    static int BagIndex(long guid)
    {
        for (int i = 0; i < XunXianManager.Instance.CurrentTreasureNum; i++)
            if (XunXianManager.Instance.TreasureList[i].guid == guid)
                return i;
        return -1;
    }

    // The cell of a panel's treasure bag that shows this treasure (pages of 20 cells).
    static string BagCell(string panel, long guid)
    {
        int i = BagIndex(guid);
        return panel + "/4_Bag/0_ScrollView/ScrollGrid/XunXianGridPanel(Clone)" + (i < 20 ? "" : "#" + (i / 20 + 1))
            + "/XunXianCell(Clone)" + (i % 20 == 0 ? "" : "#" + (i % 20 + 1));
    }

    // Hunts once at the hunt's first place; the treasure found.
    long HuntOnce()
    {
        lock (m_game.Server.Game)
            Hero.XunXianPos = 1;
        if (GameObject.Find(Hunt + "/6_XunXian/3_Buttons/BtnXunXian") == null)
            Click(Hunt + "/5_Buttons/BtnGoXunXian");
        int treasures = Hero.Treasures.Count;
        Click(Hunt + "/6_XunXian/3_Buttons/BtnXunXian");
        Assert.True(m_game.RunUntil(() => Hero.Treasures.Count == treasures + 1));
        return Hero.Treasures[treasures].ItemId;
    }

    // Of two treasures of the hunt, one is decomposed into its xianyuan, which buys the jade
    // of the XianYuan shop (the dearer one's exchange is off); the jade swallows the other, which
    // while locked is not taken (the game's tip), and reaches its second level.
    [Fact]
    public void ATreasureIsDecomposedBoughtAndSwallowed()
    {
        int level = PersonControl.Instance.level;
        string tips = "/UI Root/Camera/StretchObj/XunXianCellTipsPanel(Clone)/FunctionBtnRoot/";
        string shop = "/UI Root/Camera/StretchObj/XianYuanShopPanel(Clone)";
        string goods = shop + "/3_ShopCellPanel/0_ScrollView/Grid/XianYuanShopCell(Clone)";
        string swallow = "/UI Root/Camera/StretchObj/XunXianLevelUpPanel(Clone)";
        string ok = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";
        try
        {
            m_game.Gm("levelup 35");
            m_game.Gm("money 2000");
            OpenFunc("Grid1/XingYunBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Hunt + "/5_Buttons/BtnGoXunXian") != null));
            m_game.Player.Run(0.5f);
            long eaten = HuntOnce(), decomposed = HuntOnce();
            Click(Hunt + "/5_Buttons/BtnGoXunXian");
            m_game.Player.Run(0.5f);

            int xianYuan = Hero.XianYuan + Config.GetTreasure(Hero.Treasures.Find(t => t.ItemId == decomposed).TemplateId).decomposeCount;
            Click(BagCell(Hunt, decomposed));
            Click(tips + "BtnDecompose");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307034))));
            Click(ok);
            Assert.True(m_game.RunUntil(() => Label(Hunt + "/5_Buttons/XianYuan/Label") == xianYuan.ToString()));
            Assert.DoesNotContain(Hero.Treasures, t => t.ItemId == decomposed);

            Click(Hunt + "/5_Buttons/BtnExchange");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows("玄天珠")));
            Assert.Equal("青玉佩", Label(goods + "/2_NameLabel"));
            Assert.Equal("10", Label(goods + "/5_CostLabel/Label"));
            Assert.Contains("XianYuanShopCell(Clone)#2/5_CostLabel/Label: 50", m_game.Screen());
            // The dearer one's exchange is off: the tap sends nothing (no refusal's tip).
            Click(goods + "#2/4_BtnExchange");
            Assert.False(GameFixture.Shows(Text(300644)));
            Click(goods + "/4_BtnExchange");
            Assert.True(m_game.RunUntil(() => Label(shop + "/4_XianYuan/Label") == (xianYuan - 10).ToString()));
            Assert.True(GameFixture.Shows(Text(307022) + ", " + AttrUtility.getStr(100011, -10)));
            selnero.message.Msg_TreasureData jade = Hero.Treasures[Hero.Treasures.Count - 1];
            Assert.Equal(3, jade.TemplateId);
            Click(shop + "/2_BtnClose");

            // Locked, the other is not swallowed: the game's tip.
            Click(BagCell(Hunt, eaten));
            Click(tips + "BtnLock");
            Assert.True(m_game.RunUntil(() => Hero.Treasures.Find(t => t.ItemId == eaten).State == 1));
            Click(BagCell(Hunt, jade.ItemId));
            Click(tips + "BtnLevelUp");
            Assert.True(m_game.RunUntil(() => GameObject.Find(swallow + "/4_Bag/1_Bag/BtnEat") != null));
            m_game.Player.Run(2f);
            Click(BagCell(swallow, eaten));
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307005))));
            Click(swallow + "/2_BtnClose");

            Click(BagCell(Hunt, eaten));
            Click(tips + "BtnUnLock");
            Assert.True(m_game.RunUntil(() => Hero.Treasures.Find(t => t.ItemId == eaten).State == 0));
            Click(BagCell(Hunt, jade.ItemId));
            Click(tips + "BtnLevelUp");
            Assert.True(m_game.RunUntil(() => GameObject.Find(swallow + "/4_Bag/1_Bag/BtnEat") != null));
            m_game.Player.Run(2f);
            int exp = Config.GetTreasure(Hero.Treasures.Find(t => t.ItemId == eaten).TemplateId).treasureExp;
            Click(BagCell(swallow, eaten));
            Click(swallow + "/4_Bag/1_Bag/BtnEat");
            // Past the jade's last exp limit: the game's question first.
            if (exp > 50)
                Click(ok);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307015, exp) + "，" + Text(307016, 2))));
            Assert.Equal(4, jade.TemplateId);
            Assert.Equal(50, jade.Exp);
            Assert.DoesNotContain(Hero.Treasures, t => t.ItemId == eaten);
            Click(swallow + "/2_BtnClose");
        }
        finally
        {
            if (GameObject.Find(shop) != null)
                Click(shop + "/2_BtnClose");
            if (GameObject.Find(swallow) != null)
                Click(swallow + "/2_BtnClose");
            if (GameObject.Find(Hunt) != null)
                Click(Hunt + "/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // One key swallows the bag into its best treasure by the client's own choice: of a jade,
    // a pearl and a stone (the bag set as hunts and the shop give it) the jade swallows both (the
    // game's question first: past its limit) and reaches its second level; with nothing left to
    // swallow, the game's tip.
    [Fact]
    public void OneKeySwallowsTheBagIntoItsBestTreasure()
    {
        int level = PersonControl.Instance.level;
        string ok = "/UI Root/Camera/StretchObj/TipsPanel(Clone)/Anchor_Bottom/0_OKButton";
        System.Collections.Generic.List<selnero.message.Msg_TreasureData> bag = Hero.Treasures;
        selnero.message.Msg_TreasureData jade = new selnero.message.Msg_TreasureData();
        try
        {
            m_game.Gm("levelup 35");
            lock (m_game.Server.Game)
            {
                Hero.Treasures = new System.Collections.Generic.List<selnero.message.Msg_TreasureData>();
                foreach (int template in new[] { 1, 3, 2 })
                {
                    selnero.message.Msg_TreasureData treasure = new selnero.message.Msg_TreasureData();
                    treasure.SetItemId(m_game.Server.Game.Area<Bag>().NewItemId());
                    treasure.SetTemplateId(template);
                    treasure.SetState(0);
                    treasure.SetExp(0);
                    treasure.SetPos(0);
                    Hero.Treasures.Add(treasure);
                }
                jade = Hero.Treasures[1];
            }
            OpenFunc("Grid1/XingYunBtn");
            Assert.True(m_game.RunUntil(() => XunXianManager.Instance.CurrentTreasureNum == 3 && BagIndex(jade.ItemId) >= 0));
            Click(Hunt + "/5_Buttons/BtnOneKey");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307017))));
            Click(ok);
            Assert.True(m_game.RunUntil(() => XunXianManager.Instance.CurrentTreasureNum == 1));
            Assert.Equal(4, jade.TemplateId);
            Assert.Equal(50, jade.Exp);
            Assert.Equal(new[] { jade }, Hero.Treasures);

            Click(Hunt + "/5_Buttons/BtnOneKey");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(307014))));
            Assert.Equal(4, jade.TemplateId);
        }
        finally
        {
            lock (m_game.Server.Game)
                Hero.Treasures = bag;
            if (GameObject.Find(Hunt) != null)
                Click(Hunt + "/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            m_game.Gm("levelup " + level);
        }
    }

    // The group of both cards is activated, and the spare cards resolved into card
    // essence; before, the card the inactive group still needs is not resolved: the game's tip.
    [Fact]
    public void ACardGroupIsActivatedAndTheSpareCardsResolved()
    {
        int level = PersonControl.Instance.level;
        Session session = m_game.Server.Game.SessionOf(PersonControl.Instance.playerId);
        int essence = Hero.CardEssence;
        string group = CardPanel + "/CardGroupPanel(Clone)/Right/ScrollView/Grid/CardGroupExoItem(Clone)/";
        string detail = CardPanel + "/CardInfoDetialPanel(Clone)/";
        try
        {
            // Both cards, as the card shop sells them (for ingots, which only payment gives).
            lock (m_game.Server.Game)
            {
                int qinglong, baihu;
                Hero.Cards.TryGetValue(1, out qinglong);
                Hero.Cards.TryGetValue(2, out baihu);
                Hero.CardGroups.Clear();
                Cards.Change(session, 1, 2 - qinglong);
                Cards.Change(session, 2, 1 - baihu);
            }
            m_game.Gm("levelup 45");
            OpenFunc("Grid1/TianshuBtn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(CardPanel + "/TitleBtns/Btn2") != null));
            Click(CardPanel + "/TitleBtns/Btn2");
            Assert.True(m_game.RunUntil(() => GameObject.Find(group + "Btn") != null && Label(group + "Name") != ""));
            Assert.Equal("四象", Label(group + "Name"));
            Assert.Equal("青龙,白虎", Label(group + "CardsName"));

            // The one 白虎 the group needs: the game's tip, nothing resolved.
            Click(group + "Needs/2");
            Assert.True(m_game.RunUntil(() => GameObject.Find(detail + "Btn") != null));
            Assert.Equal("白虎x1", Label(detail + "SpecialShopCell/Name"));
            Click(detail + "Btn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301824))));
            Click(detail + "Other/Bg");

            Click(group + "Btn");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301817)) && GameObject.Find(group + "Active") != null));
            Assert.Contains(1, Hero.CardGroups);

            // The 青龙 alone, counted down to none (OK off) and given up: the bulk resolve below
            // still takes its OK.
            Click(group + "Needs/1");
            Click(detail + "Btn");
            Assert.True(m_game.RunUntil(() => GameObject.Find(CardPanel + "/CardResolvePanel(Clone)/One/BtnLeft") != null));
            Click(CardPanel + "/CardResolvePanel(Clone)/One/BtnLeft");
            Click(CardPanel + "/CardResolvePanel(Clone)/One/BtnLeft");
            Assert.Equal("0", Label(CardPanel + "/CardResolvePanel(Clone)/One/Num"));
            Click(CardPanel + "/CardResolvePanel(Clone)/BtnNO");
            Click(detail + "Other/Bg");

            // Now nothing needs them: both 青龙 and the 白虎 are resolved, 50 and 80 essence each.
            Click(CardPanel + "/TitleBtns/Btn1");
            Click(CardPanel + "/CardInfoPanel(Clone)/BtnResolve");
            Assert.True(m_game.RunUntil(() => GameObject.Find(CardPanel + "/CardResolvePanel(Clone)/BtnOK") != null));
            Assert.Equal("180", Label(CardPanel + "/CardResolvePanel(Clone)/Labels/Label3"));
            Click(CardPanel + "/CardResolvePanel(Clone)/BtnOK");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Text(301823))));
            Assert.Equal(essence + 180, Hero.CardEssence);
            Assert.Equal(0, Hero.Cards[1] + Hero.Cards[2]);
            Assert.Equal(0, CardManager.Instance.cardItems.Find(c => c.Id == 1).Num);
        }
        finally
        {
            if (GameObject.Find(CardPanel) != null)
                Click(CardPanel + "/0_Bg/2_BtnClose");
            if (GameObject.Find(Func + "/PutAwayBtn") != null)
                Click(Func + "/PutAwayBtn");
            lock (m_game.Server.Game)
                Cards.SetEssence(session, essence);
            m_game.Gm("levelup " + level);
        }
    }

    static selnero.message.CGChatMessage Line(string text)
    {
        selnero.message.Msg_ChatMessage msg = new selnero.message.Msg_ChatMessage();
        msg.ToPlayerName = string.Empty;
        msg.ChannelType = (int)selnero.message.Enum_ChatChannelType.WORLD;
        msg.ChatContent = text;
        selnero.message.CGChatMessage chat = new selnero.message.CGChatMessage();
        chat.Msg = msg;
        return chat;
    }
}
