using System;
using GameServer;
using UnityEngine;
using Xunit;

// The bag and the equipment, played in the shared game (GameFixture): items given by the
// GM chat commands, the bag opened from MainPanel, its cells and tips clicked as a player would.
[Collection("Game")]
public class BagTests : IDisposable
{
    const string BagButton = "/UI Root/Camera/MainPanel(Clone)/ChatModule/BagBtn";
    const string Func = "/UI Root/Camera/StretchObj/MainFuncPanel(Clone)/tween position";
    const string Cells = "/UI Root/Camera/StretchObj/RolePanel(Clone)/BagPanel";
    const string Body = Cells + "/ModelShowPanel/EquipCells/";
    const string EquipTip = "/UI Root/Camera/StretchObj/EquipCellTipsPanel(Clone)";
    const string ItemTip = "/UI Root/Camera/StretchObj/ItemCellTipsPanel(Clone)";
    const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)";
    const string RenamePanel = "/UI Root/Camera/StretchObj/ChangeRoleNamePanel(Clone)";
    const string Store = "/UI Root/Camera/StretchObj/StorePanel(Clone)";
    const string Forge = "/UI Root/Camera/StretchObj/EquipPanel(Clone)";
    const string Costume = "/UI Root/Camera/StretchObj/FashionPanel(Clone)";
    const int Sword = 201001, HeavySword = 201010, Clothes = 203001, RedDrug = 501001, RenameCard = 606001;
    const int AttackGem = 301001, AttackGem2 = 301002, DefenceGem = 303001, DefenceGem2 = 303002;
    const int RefineStone = 602001, StrengthenStone = 602002, IdentifyScroll = 702004, WashStone = 702005, Horn = 605000;

    readonly GameFixture m_game;

    public BagTests(GameFixture game)
    {
        m_game = game;
    }

    public void Dispose()
    {
        BagTipsManager.Instance.OnDestoryTipsObj();
        Answer(false);
        if (GameObject.Find(Forge) != null)
            m_game.Command("click " + Forge + "/BgAndTiTle/CloseBtn");
        Answer(true);
        if (GameObject.Find(Store) != null)
            m_game.Command("click " + Store + "/2_BtnClose");
        if (UIControl.GetPanel(Panels.RolePanel) != null)
            m_game.Command("click /UI Root/Camera/StretchObj/RolePanel(Clone)/BgAndTiTle/CloseBtn");
        m_game.Player.Run(0.5f);
        if (GameObject.Find(Func + "/PutAwayBtn") != null)
            m_game.Command("click " + Func + "/PutAwayBtn");
        m_game.RunUntil(() => GameObject.Find(BagButton) != null, 3f);
    }

    Role Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId).Role; }
    }

    // Gives the items; equipment the quick dress offers, which asks to bind it after its countdown: no.
    void Give(params int[] items)
    {
        foreach (int item in items)
            m_game.Gm("giveitem " + item + " " + (item == RedDrug ? 5 : 1));
        m_game.Player.Run(3.5f);
        Answer(false);
    }

    // Answers the confirm box, if one is open.
    void Answer(bool ok)
    {
        GameObject box = GameObject.Find(Confirm);
        if (box != null)
            m_game.Command("click " + Confirm + (ok ? "/Anchor_Bottom/0_OKButton" : "/Anchor_Bottom/1_CancelButton"));
        m_game.Player.Run(0.5f);
    }

    void OpenBag()
    {
        m_game.Command("click " + BagButton);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.BInitUIFinished && BagManager.Instance.BInitBagMsgFinished
            && GameObject.Find(Body + "0") != null));
        m_game.Player.Run(0.5f);
    }

    // What the first bag cell that shows the item holds.
    static ItemData CellData(int templateId)
    {
        return BagCellManager.Instance.BagCellList.Find(c => c.m_data != null && c.m_data.templateId == templateId).m_data;
    }

    // The bag cell that shows the item (the first cell of the page is the page's own position).
    static string CellOf(int templateId)
    {
        var cells = BagCellManager.Instance.BagCellList;
        for (int i = 0; i < cells.Count; i++)
            if (cells[i].m_data != null && cells[i].m_data.templateId == templateId)
                return Cells + "/0_ScrollView/ScrollGrid/" + (i / 25 + 1) + ")BagGridPanel/" + i % 25;
        return null;
    }

    // Clicks the item's bag cell and waits for its tip, its buttons awake.
    void OpenTip(int templateId, string tip)
    {
        m_game.Command("click " + CellOf(templateId));
        Assert.True(m_game.RunUntil(() => Shows(tip, Config.GetItem(templateId).name)));
        m_game.Player.Run(0.2f);
    }

    // A path as the screen prints it under RolePanel.
    static string Label(string path)
    {
        return path.Substring("/UI Root/Camera/StretchObj/RolePanel(Clone)/".Length);
    }

    static string Tip(string name)
    {
        return Config.GetDictionary(int.Parse(name))._CN;
    }

    // The bag lists the items given, an equipment dressed from its tip leaves the bag for its
    // body slot, and taken off comes back.
    [Fact]
    public void EquipmentDressedFromTheBagMovesToTheBodyAndBack()
    {
        Give(Sword, RedDrug, RefineStone, Horn);
        OpenBag();
        string screen = m_game.Screen();
        Assert.Contains(Label(CellOf(RedDrug)) + "/CountLabel: " + ItemHelper.GetItemCount(RedDrug), screen);
        Assert.Contains(Label(CellOf(RefineStone)) + "/CountLabel: " + ItemHelper.GetItemCount(RefineStone), screen);
        Assert.Contains(Label(CellOf(Horn)) + "/CountLabel: " + ItemHelper.GetItemCount(Horn), screen);
        Assert.NotNull(CellOf(Sword));

        ItemData cell = CellData(Sword);
        long sword = cell.itemId;
        bool unbound = cell.bindState == 0;
        OpenTip(Sword, EquipTip);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        // Not bound yet, it binds once worn: the game asks first.
        if (unbound)
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("4026"))));
        Answer(true);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.Wear_EquipList[0].itemId == sword));
        Assert.Null(BagManager.Instance.FindBagItem(sword));
        Assert.Equal(sword, Hero.Worn[0].ItemId);
        Assert.True(Hero.Worn[0].Bound);
        Assert.Contains("sprite BagPanel/ModelShowPanel/EquipCells/0/Quality", m_game.Screen());

        // Taken off from its body slot, back in the bag.
        m_game.Command("click " + Body + "0");
        Assert.True(m_game.RunUntil(() => Shows(EquipTip, Tip("3050"))));
        m_game.Player.Run(0.2f);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        Assert.True(m_game.RunUntil(() => BagManager.Instance.FindBagItem(sword) != null));
        Assert.Equal(0, BagManager.Instance.Wear_EquipList[0].itemId);
        Assert.False(Hero.Worn.ContainsKey(0));
    }

    // Equipment above the hero's level: the game's tip, nothing worn.
    [Fact]
    public void EquipmentAboveTheLevelIsRefused()
    {
        Give(HeavySword);
        OpenBag();
        long sword = ItemHelper.GetItemGuid(HeavySword);
        OpenTip(HeavySword, EquipTip);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        Answer(true);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("4030"))));
        Assert.NotNull(BagManager.Instance.FindBagItem(sword));
        Assert.DoesNotContain(Hero.Worn.Values, w => w.ItemId == sword);
    }

    // A full bag: what is worn stays on, with the game's tip.
    [Fact]
    public void TakingOffIntoAFullBagIsRefused()
    {
        Give(Sword);
        OpenBag();
        long sword = ItemHelper.GetItemGuid(Sword);
        OpenTip(Sword, EquipTip);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        Answer(true);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.Wear_EquipList[0].itemId == sword));

        int free = Bag.BagNum(Hero) - Hero.Bag.Count;
        m_game.Gm("giveitem " + HeavySword + " " + free);
        try
        {
            m_game.Command("click " + Body + "0");
            Assert.True(m_game.RunUntil(() => Shows(EquipTip, Tip("3050"))));
            m_game.Player.Run(0.2f);
            m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("9732"))));
            Assert.Equal(sword, BagManager.Instance.Wear_EquipList[0].itemId);
            Assert.Equal(sword, Hero.Worn[0].ItemId);
        }
        finally
        {
            m_game.Server.Game.Area<Bag>().TakeItem(m_game.Server.Game.SessionOf(PersonControl.Instance.playerId), HeavySword, free);
            m_game.Player.Run(1f);
        }
    }

    // A drug used from its tip: one fewer, and used again while it cools, the game's tip.
    [Fact]
    public void UsingADrugTakesOneAndItCoolsDown()
    {
        Give(RedDrug);
        OpenBag();
        int count = ItemHelper.GetItemCount(RedDrug);
        OpenTip(RedDrug, ItemTip);
        m_game.Command("click " + ItemTip + "/FunctionBtnRoot/Btn1");
        Assert.True(m_game.RunUntil(() => ItemHelper.GetItemCount(RedDrug) == count - 1));
        Assert.Equal(count - 1, Bag.Count(Hero, RedDrug));

        OpenTip(RedDrug, ItemTip);
        m_game.Command("click " + ItemTip + "/FunctionBtnRoot/Btn1");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("4029"))));
        m_game.Player.Run(0.5f);
        Assert.Equal(count - 1, Bag.Count(Hero, RedDrug));
        // The bag opened again shows the count left (a drug's cell is not redrawn while it is open).
        Dispose();
        OpenBag();
        Assert.Contains(Label(CellOf(RedDrug)) + "/CountLabel: " + (count - 1), m_game.Screen());
    }

    // The rename card opens ChangeRoleNamePanel: an empty name is the game's tip, a new one renames
    // the hero for the card (and a second card names it back for the other tests).
    [Fact]
    public void TheRenameCardRenamesTheHero()
    {
        string name = PersonControl.Instance.charName;
        Give(RenameCard, RenameCard);
        foreach (string newName in new[] { "Hero02", name })
        {
            OpenBag();
            int cards = ItemHelper.GetItemCount(RenameCard);
            OpenTip(RenameCard, ItemTip);
            m_game.Command("click " + ItemTip + "/FunctionBtnRoot/Btn1");
            Assert.True(m_game.RunUntil(() => GameObject.Find(RenamePanel) != null));
            if (newName != name)
            {
                m_game.Command("type " + RenamePanel + "/NameInput");
                m_game.Command("click " + RenamePanel + "/Anchor_Bottom/0_OKButton");
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("8300"))));
                Assert.Equal(cards, ItemHelper.GetItemCount(RenameCard));
            }
            m_game.Command("type " + RenamePanel + "/NameInput " + newName);
            m_game.Command("click " + RenamePanel + "/Anchor_Bottom/0_OKButton");
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.charName == newName));
            Assert.Equal(newName, Hero.Name);
            Assert.Equal(cards - 1, ItemHelper.GetItemCount(RenameCard));
            // The role enters its place again (the bag closes): the head and the name board show it, the
            // tip too (told once it has entered), and the bag with the card left.
            Assert.True(m_game.RunUntil(() => GameObject.Find("/UI Root/Camera/MainPanel(Clone)/HeadModule/HeadBtn/NameLabel").GetComponent<UILabel>().text == newName
                && PersonControl.Instance.nameBoard != null && PersonControl.Instance.nameBoard.transform.Find("ForFollowTarget/NameLabel").GetComponent<UILabel>().text == newName
                && GameFixture.Shows(Tip("99010"))));
            OpenBag();
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(newName + " Lv." + PersonControl.Instance.level)));
            if (cards > 1)
                Assert.Contains(Label(CellOf(RenameCard)) + "/CountLabel: " + (cards - 1), m_game.Screen());
            Dispose();
        }
        // The reply comes once the renamed role has entered its place again (its load hides the tips).
        using (OtherPlayer other = new OtherPlayer(m_game.Server, "Other14"))
        {
            m_game.Server.Game.Gm(m_game.Server.Game.SessionOf(other.PlayerId), "@@giveitem " + RenameCard + " 1");
            other.Send(new selnero.message.CGChangeRoleName { RoleName = "Other14b" });
            int scene = other.Receive<selnero.message.GCNotifyChangeScene>().BaseSceneId;
            Assert.Null(other.Receive<selnero.message.GCChangeRoleNameRet>(0.5));
            other.Send(new selnero.message.CGEnterScene { SceneId = scene });
            Assert.Equal(0, other.Receive<selnero.message.GCChangeRoleNameRet>().RetCode);
        }
    }

    // A locked cell (the first of page 3) opens the bag up to it for gold: short of gold the game's
    // tip and nothing opens; with it, the cells open.
    [Fact]
    public void ALockedCellOpensTheBagForGold()
    {
        OpenBag();
        const int cell = 51;
        string page = Cells + "/0_ScrollView/ScrollGrid/3)BagGridPanel";
        int cost = BagCostTool.Inst.GetCurrentExpandCost(cell);
        int open = PersonControl.Instance.bagNum, gold = 0;
        foreach (bool paid in new[] { false, true })
        {
            if (paid)
            {
                m_game.Gm("money " + Math.Max(1, cost - PersonControl.Instance.GetPlayerGold(true)));
                gold = PersonControl.Instance.GetPlayerGold(true);
            }
            else if (PersonControl.Instance.GetPlayerGold(true) >= cost)
                continue;
            Tap(page);
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Tip("9552"), cost, cell - open))));
            Answer(true);
            if (!paid)
            {
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("9556"))));
                Assert.Equal(open, Bag.BagNum(Hero));
            }
        }
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.bagNum == cell && GameFixture.Shows(Tip("9554"))));
        Assert.Equal(cell, Bag.BagNum(Hero));
        Assert.Equal(gold - cost, PersonControl.Instance.GetPlayerGold(true));
    }

    // The warehouse, opened from the bag: the bag's first item tapped goes into it, tapped
    // there it comes back.
    [Fact]
    public void TheWarehouseTakesItemsAndGivesThemBack()
    {
        Give(RedDrug);
        OpenWarehouse();
        // A copy: the cell shows the bag list's entry, which the move overwrites.
        ItemData first = new ItemData();
        first.Init(BagCellManager.Instance.BagCellList[0].m_data);
        int count = first.stackCount;
        Tap(Store + "/4_Bag/2_ScrollView/Grid/1");
        Assert.True(m_game.RunUntil(() => StoreManager.Instance.FindStoreItem(first.itemId) != null && GameFixture.Shows(Tip("9590"))));
        Assert.Null(BagManager.Instance.FindBagItem(first.itemId));
        Assert.Contains(Hero.Store, i => i.ItemId == first.itemId);
        Assert.Contains("label 3_Store/StoreNum/CellNumLabel: " + Hero.Store.Count + "/" + Bag.StoreNum(Hero), m_game.Screen());

        string cell = Store + "/3_Store/0_GridPanel/" + Array.FindIndex(StoreManager.Instance.StoreList, d => d.itemId == first.itemId);
        m_game.Command("click " + cell);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.FindBagItem(first.itemId) != null && GameFixture.Shows(Tip("9591"))));
        Assert.Equal(count, BagManager.Instance.FindBagItem(first.itemId).stackCount);
        Assert.Null(StoreManager.Instance.FindStoreItem(first.itemId));
        Assert.DoesNotContain(Hero.Store, i => i.ItemId == first.itemId);
    }

    // The warehouse opens five more cells for gold: short of it, the game's tip and nothing opens.
    [Fact]
    public void TheWarehouseOpensMoreCellsForGold()
    {
        OpenWarehouse();
        int open = PersonControl.Instance.storeNum;
        int cost = Config.GetConstant("store_expand").constant7[(open - StoreManager.DefaultCellNum) / StoreManager.OpenCellNumPreTime];
        foreach (bool paid in new[] { false, true })
        {
            if (paid)
                m_game.Gm("money " + (cost - PersonControl.Instance.GetPlayerGold(true)));
            else if (PersonControl.Instance.GetPlayerGold(true) >= cost)
                continue;
            m_game.Command("click " + Store + "/3_Store/BtnExpandStore");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Tip("9555"), cost, StoreManager.OpenCellNumPreTime))));
            Answer(true);
            if (!paid)
            {
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("9553"))));
                Assert.Equal(open, Bag.StoreNum(Hero));
            }
        }
        int opened = open + StoreManager.OpenCellNumPreTime;
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.storeNum == opened));
        Assert.Equal(opened, Bag.StoreNum(Hero));
        Assert.Contains("label 3_Store/StoreNum/CellNumLabel: " + Hero.Store.Count + "/" + opened, m_game.Screen());
    }

    void OpenWarehouse()
    {
        OpenBag();
        m_game.Command("click " + Cells + "/1_Bag/BtnExpand");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Store) != null && BagManager.Instance.BInitUIFinished
            && BagManager.Instance.BInitBagMsgFinished && GameObject.Find(Store + "/4_Bag/2_ScrollView/Grid/5") != null));
        m_game.Player.Run(0.5f);
    }

    // Taps a page of bag cells where its first cell is (the page finds the cell under the touch).
    void Tap(string page)
    {
        UICamera.currentTouch.pos = UICamera.currentCamera.WorldToScreenPoint(GameObject.Find(page).transform.position);
        m_game.Command("click " + page);
    }

    Session Session
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    // Puts on the equipment from the bag (given first) unless one of its kind is worn.
    BagItem Wear(int templateId)
    {
        int slot = Config.GetItem(templateId).subType;
        BagItem worn;
        if (!Hero.Worn.TryGetValue(slot, out worn) || worn.TemplateId != templateId)
        {
            Give(templateId);
            OpenBag();
            OpenTip(templateId, EquipTip);
            m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
            Answer(true);
            Assert.True(m_game.RunUntil(() => Hero.Worn.ContainsKey(slot) && Hero.Worn[slot].TemplateId == templateId
                && BagManager.Instance.Wear_EquipList[slot].templateId == templateId));
            Dispose();
        }
        return Hero.Worn[slot];
    }

    // Opens the forge from MainFuncPanel's build button, on the tab (its first worn item chosen).
    void OpenForge(string tab)
    {
        if (PersonControl.Instance.level < 20)
            m_game.Gm("levelup 20");
        m_game.Gm("openallfunc");
        m_game.Command("click /UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/Grid1/BuildBtn") != null));
        m_game.Command("click " + Func + "/Grid1/BuildBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Forge + "/TitleBtns/" + tab) != null));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + Forge + "/TitleBtns/" + tab);
        m_game.Player.Run(0.5f);
    }

    // The forge strengthens the worn sword for gold and a stone; ten at a time wants a VIP
    // level (the game's tip, nothing sent).
    [Fact]
    public void StrengtheningTheWornSwordTakesGoldAndAStone()
    {
        BagItem sword = Wear(Sword);
        m_game.Gm("giveitem " + StrengthenStone + " 2");
        StrengthenLevel step = Config.GetStrengthenLevel(sword.StrengthLevel + 1);
        m_game.Gm("money " + step.needMoney);
        int level = sword.StrengthLevel, exp = sword.StrengthExp, gold = Hero.Gold, stones = Bag.Count(Hero, StrengthenStone);
        OpenForge("EquipStrengthen");
        string panel = Forge + "/EquipStrengthenPanel(Clone)";
        Assert.Contains("label EquipStrengthenPanel(Clone)/Other/Bottom/ExpBar/Progress: " + exp + "/" + step.baseExp, m_game.Screen());

        m_game.Command("click " + panel + "/Other/Btns/StrengthenTen");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("300648"))));
        Assert.Equal(stones, Bag.Count(Hero, StrengthenStone));

        m_game.Command("click " + panel + "/Other/Btns/StrengthenOne");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("6802"))));
        Assert.Equal(level * 1000 + exp + step.addExp, sword.StrengthLevel * 1000 + sword.StrengthExp + (sword.StrengthLevel > level ? step.baseExp : 0));
        Assert.Equal(gold - step.needMoney, Hero.Gold);
        Assert.Equal(stones - step.needItem[2], Bag.Count(Hero, StrengthenStone));
        Assert.Contains("ExpBar/Progress: " + sword.StrengthExp + "/", m_game.Screen());
    }

    // The forge refines the worn sword a star (the first is certain) for refine stones; out
    // of stones, the game's tip and nothing sent.
    [Fact]
    public void RefiningTheWornSwordRaisesAStar()
    {
        BagItem sword = Wear(Sword);
        EquipStar star = Config.GetEquipStar(sword.StarLevel + 1);
        // The hero holds just the stones one refine takes.
        int have = Bag.Count(Hero, RefineStone), need = star.itemCondition[2];
        if (have > need)
            m_game.Server.Game.Area<Bag>().TakeItem(Session, RefineStone, have - need);
        else
            m_game.Gm("giveitem " + RefineStone + " " + (need - have));
        int stars = sword.StarLevel, lucky = sword.Lucky;
        OpenForge("EquipRefine");
        string panel = Forge + "/EquipRefinePanel(Clone)";
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Tip("6813"), stars))));

        m_game.Command("click " + panel + "/Other/Btns/Refine");
        Answer(true);
        Assert.True(m_game.RunUntil(() => sword.StarLevel != stars || sword.Lucky != lucky));
        if (star.successRate == 1000)
            Assert.Equal(stars + 1, sword.StarLevel);
        Assert.Equal(0, Bag.Count(Hero, RefineStone));
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Tip("6813"), sword.StarLevel))));

        m_game.Command("click " + panel + "/Other/Btns/Refine");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("300645"))));
    }

    // The forge passes the worn sword's strengthening and stars to a sword in the bag for
    // gold; with no target chosen, the game's tip.
    [Fact]
    public void InheritingMovesTheStrengtheningIntoAnotherSword()
    {
        BagItem origin = Wear(Sword);
        m_game.Gm("money 200000");
        if (origin.StrengthLevel == 0 && origin.StrengthExp == 0 && origin.StarLevel == 0)
        {
            m_game.Gm("giveitem " + StrengthenStone + " 1");
            OpenForge("EquipStrengthen");
            m_game.Command("click " + Forge + "/EquipStrengthenPanel(Clone)/Other/Btns/StrengthenOne");
            Assert.True(m_game.RunUntil(() => origin.StrengthExp > 0 || origin.StrengthLevel > 0));
            Dispose();
        }
        Give(Sword);
        BagItem target = Hero.Bag.FindLast(i => i.TemplateId == Sword);
        int level = origin.StrengthLevel, stars = origin.StarLevel;
        OpenForge("EquipInherit");
        string panel = Forge + "/EquipInheritPanel(Clone)/ExtroInfo";
        Assert.True(m_game.RunUntil(() => EquipDataModle.Instance.curOriginItemdata != null
            && EquipDataModle.Instance.curOriginItemdata.itemId == origin.ItemId));
        m_game.Command("click " + panel + "/Btns/BtnInherit");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("6825"))));

        m_game.Command("click " + panel + "/InheritBefore/After");
        InheritCell cell = null;
        Assert.True(m_game.RunUntil(() => (cell = Array.Find(GameObject.Find(panel).GetComponentsInChildren<InheritCell>(), c => c.Data != null && c.Data.itemId == target.ItemId)) != null));
        m_game.Player.Run(0.2f);
        UICamera.Notify(cell.transform.Find("Btn").gameObject, "OnClick", null);
        m_game.Command("click " + panel + "/Toggles/Normal");
        Assert.Contains("label EquipInheritPanel(Clone)/ExtroInfo/InheritBefore/AfterName: ", m_game.Screen());
        // Just the coins that the gold mode's label shows: enough, and what the inherit takes.
        int cost = int.Parse(GameObject.Find(panel + "/Toggles/Normal/Infor/Consume").GetComponent<UILabel>().text.Replace("：[fcfcb9]", string.Empty).Replace("[-]", string.Empty));
        int coins = Hero.Gold;
        m_game.Server.Game.Area<Bag>().TakeMoney(Session, ItemDef.VirtualType.COIN, coins);
        m_game.Gm("money " + cost);
        Assert.True(m_game.RunUntil(() => PersonControl.Instance.gold == cost));
        m_game.Command("click " + panel + "/Btns/BtnInherit");
        Answer(true);
        Assert.True(m_game.RunUntil(() => origin.StrengthLevel == 0 && origin.StrengthExp == 0 && target.StrengthExp + target.StrengthLevel > 0));
        Assert.Equal(0, Hero.Gold);
        if (coins > 0)
            m_game.Gm("money " + coins);
        Assert.Equal(0, origin.StarLevel);
        Assert.Equal(stars, target.StarLevel);
        Assert.True(target.StrengthLevel <= level);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.Wear_EquipList[0].strengthLevel == 0 && BagManager.Instance.Wear_EquipList[0].starLevel == 0));
    }

    // The forge resolves the bag's bound equipment, put in at one click, into essence; with
    // none put in, the game's tip.
    [Fact]
    public void ResolvingTheBagsEquipmentGivesEssence()
    {
        Give(HeavySword, HeavySword);
        OpenForge("EquipResolve");
        string panel = Forge + "/EquipResolvePanel(Clone)";
        m_game.Command("click " + panel + "/Btns/Resolve");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("6828"))));

        m_game.Command("click " + panel + "/Btns/YijianFangRu");
        Assert.True(m_game.RunUntil(() => EquipDataModle.Instance.curResolveList.Count > 0));
        int essence = Hero.EquipEssence, gain = 0;
        var resolved = new System.Collections.Generic.List<long>();
        foreach (ItemData data in EquipDataModle.Instance.curResolveList)
        {
            resolved.Add(data.itemId);
            gain += Config.GetItem(data.templateId).soldItemCount;
        }
        m_game.Command("click " + panel + "/Btns/Resolve");
        Assert.True(m_game.RunUntil(() => Hero.EquipEssence == essence + gain && PersonControl.Instance.equipEssence == essence + gain));
        Assert.DoesNotContain(Hero.Bag, i => resolved.Contains(i.ItemId));
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("label EquipResolvePanel(Clone)/Infor/MyEssence: " + (essence + gain))));
    }

    // Worn clothes authenticated from their tip for an identify scroll get their random
    // attributes, washed anew for a wash stone and the wash kept, worn all along; out of wash stones,
    // the game's tip.
    [Fact]
    public void AuthenticatedClothesAreWashedAndTheWashKept()
    {
        // Raised first: a level-up offers the bag's equipment to the quick dress again, whose wear
        // would ask its bind question over the identify's.
        if (PersonControl.Instance.level < 20)
            m_game.Gm("levelup 20");
        Give(Clothes);
        m_game.Gm("giveitem " + IdentifyScroll + " 1");
        m_game.Gm("giveitem " + WashStone + " 1");
        BagItem clothes = Hero.Bag.FindLast(i => i.TemplateId == Clothes);
        int slot = Config.GetItem(Clothes).subType;
        OpenBag();
        OpenTip(Clothes, EquipTip);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        Answer(true);
        Assert.True(m_game.RunUntil(() => BagManager.Instance.Wear_EquipList[slot].itemId == clothes.ItemId));
        m_game.Command("click " + Body + slot);
        Assert.True(m_game.RunUntil(() => Shows(EquipTip, Tip("3050"))));
        m_game.Player.Run(0.2f);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnAuthen");
        Answer(true);
        Answer(true);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("522303"))));
        Assert.Equal(Config.GetEquip(Clothes).randPropertyCount, clothes.RandAttrs.Count);
        // Worn, the reply keeps it worn.
        ItemData worn = BagManager.Instance.FindBodyItem(clothes.ItemId);
        Assert.Equal(clothes.RandAttrs.Count, worn.randAttrCount);
        Assert.Equal((int)ItemDef.ItemPosType.Wear_Type, worn.inBagOrWareOn);

        m_game.Command("click " + Body + slot);
        Assert.True(m_game.RunUntil(() => Shows(EquipTip, Tip("3050"))));
        m_game.Player.Run(0.2f);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnWash");
        string panel = Forge + "/EquipWashPanel(Clone)/Other";
        Assert.True(m_game.RunUntil(() => GameObject.Find(panel + "/Btns/Wash") != null));
        m_game.Player.Run(0.5f);
        m_game.Command("click " + panel + "/Btns/Wash");
        Assert.True(m_game.RunUntil(() => Hero.Washed != null));
        var washed = Hero.Washed;
        m_game.Player.Run(0.5f);
        m_game.Command("click " + panel + "/Btns/Save");
        Answer(true);
        Assert.True(m_game.RunUntil(() => clothes.RandAttrs == washed && Hero.Washed == null));
        Assert.Equal(1, clothes.WashTimes);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("Other/Equip/StateLabel: #Green#" + Tip("522809"))));

        m_game.Command("click " + panel + "/Btns/Wash");
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("522307"))));
        Assert.Null(Hero.Washed);
    }

    // The forge's gem tab inlays a bag gem in the worn sword, levels it up for two more and
    // takes it off; a second gem of its kind there is the game's tip.
    [Fact]
    public void GemsAreInlaidLevelledUpAndTakenOff()
    {
        int level = PersonControl.Instance.level;
        Wear(Sword);
        m_game.Gm("levelup 25");
        m_game.Gm("giveitem " + AttackGem + " 4");
        try
        {
            OpenForge("EquipGem");
            string panel = Forge + "/GemPanel(Clone)";
            string bagGem = panel + "/InlayCan/ScrollView/List/GemItem(Clone)", inlaid = panel + "/InlayReady/ScrollView/List/0";
            Assert.True(m_game.RunUntil(() => GameObject.Find(bagGem) != null));
            m_game.Player.Run(0.5f);
            int gems = Bag.Count(Hero, AttackGem);
            Assert.Contains("label InlayCan/ScrollView/List/GemItem(Clone)/BagCell/StackCount: " + gems, m_game.Screen());

            m_game.Command("click " + bagGem);
            m_game.Command("click " + panel + "/Btns/Inlay");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("8822"))));
            Assert.Equal(AttackGem, Hero.Gems[1].TemplateId);
            Assert.Equal(gems - 1, Bag.Count(Hero, AttackGem));
            Assert.True(m_game.RunUntil(() => GemManager.Instance.BodyGemList[1].templateId == AttackGem));

            // One of a kind a position: the game's tip, nothing sent.
            m_game.Player.Run(0.5f);
            m_game.Command("click " + bagGem);
            m_game.Command("click " + panel + "/Btns/Inlay");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(string.Format(Tip("8820"), Tip("8801")))));
            Assert.Equal(gems - 1, Bag.Count(Hero, AttackGem));

            m_game.Command("click " + inlaid);
            m_game.Command("click " + panel + "/Btns/LevelUp");
            Answer(true);
            Assert.True(m_game.RunUntil(() => Hero.Gems[1].TemplateId == AttackGem2 && GemManager.Instance.BodyGemList[1].templateId == AttackGem2));
            Assert.Equal(gems - 3, Bag.Count(Hero, AttackGem));
            // The panel shows the new level and the gems left.
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("InlayReady/ScrollView/List/0/Name: [FF33D1]" + Config.GetItem(AttackGem2).name)));
            Assert.Contains("InlayCan/ScrollView/List/GemItem(Clone)/BagCell/StackCount: " + (gems - 3), m_game.Screen());

            m_game.Player.Run(0.5f);
            m_game.Command("click " + inlaid);
            m_game.Command("click " + panel + "/Btns/PickOff");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("8832"))));
            Assert.False(Hero.Gems.ContainsKey(1));
            Assert.Equal(1, Bag.Count(Hero, AttackGem2));
        }
        finally
        {
            m_game.Gm("levelup " + level);
        }
    }

    // Opens the costume panel from MainFuncPanel at level 30 (the "fashion" constant's).
    void OpenFashion()
    {
        m_game.Gm("levelup 30");
        m_game.Gm("openallfunc");
        m_game.Command("click /UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/Grid3/FashionBtn") != null));
        m_game.Command("click " + Func + "/Grid3/FashionBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Costume + "/FashionGrid/ScrollView/Grid/FashionItem(Clone)") != null));
        m_game.Player.Run(0.5f);
    }

    // A costume bought for gold from the costume panel is put on; one above the hero's level
    // is refused with the game's tip.
    [Fact]
    public void ACostumeIsBoughtAndPutOn()
    {
        int level = PersonControl.Instance.level;
        try
        {
            OpenFashion();
            foreach (int costume in new[] { 103, 101 })
            {
                Fashion row = Config.GetFashion(costume);
                m_game.Gm("money " + row.cost[1]);
                int gold = Hero.Gold;
                FashionItem item = Array.Find(GameObject.Find(Costume).GetComponentsInChildren<FashionItem>(), i => i.cfg.id == costume);
                UICamera.Notify(item.gameObject, "OnClick", null);
                Assert.True(m_game.RunUntil(() => GameFixture.Shows(row.name)));
                Assert.Contains("label FashionGrid/PriceLabel: " + row.cost[1], m_game.Screen());
                m_game.Command("click " + Costume + "/FashionGrid/BtnBuy");
                // Another costume picked while the confirmation is open: the one confirmed is asked for.
                if (costume == 103)
                {
                    FashionItem other = Array.Find(GameObject.Find(Costume).GetComponentsInChildren<FashionItem>(), i => i.cfg.id == 101);
                    UICamera.Notify(other.gameObject, "OnClick", null);
                    Assert.True(m_game.RunUntil(() => GameFixture.Shows(Config.GetFashion(101).name)));
                }
                Answer(true);
                if (row.minLevel > PersonControl.Instance.level)
                {
                    Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("4030"))));
                    Assert.Equal(gold, Hero.Gold);
                    Assert.False(Hero.Fashions.ContainsKey(costume));
                    Assert.False(Hero.Fashions.ContainsKey(101));
                    continue;
                }
                Assert.True(m_game.RunUntil(() => FashionManager.Instance.GetFashionData(costume) != null && GameFixture.Shows(string.Format(Tip("523202"), row.name))));
                Assert.Equal(gold - row.cost[1], Hero.Gold);
                m_game.Player.Run(0.2f);
                m_game.Command("click " + Costume + "/Model/BtnPutOn");
                Assert.True(m_game.RunUntil(() => PersonControl.Instance.fashionId == costume && GameFixture.Shows(Tip("523210"))));
                Assert.Equal(costume, Hero.FashionId);
                Assert.Contains("sprite Model/BtnPutOn/check", m_game.Screen());
            }
        }
        finally
        {
            if (GameObject.Find(Costume) != null)
                m_game.Command("click " + Costume + "/BtnClose");
            m_game.Gm("levelup " + level);
        }
    }

    // The costume panel's attribute button opens the role panel's attributes: the level's
    // AttrFactor values as the hero has them, with what the worn items and the costume add; the
    // sword taken off, its 物理攻击 (raised by its strengthening) and its combat power go.
    [Fact]
    public void TheAttributePageShowsTheHerosAttributes()
    {
        int level = PersonControl.Instance.level;
        BagItem sword = Wear(Sword);
        try
        {
            OpenFashion();
            m_game.Command("click " + Costume + "/Category/BtnAttr");
            Assert.True(m_game.RunUntil(() => GameObject.Find(Cells.Replace("BagPanel", "RoleAttr") + "/ScrollView/Grid/BaseAttrInfo/1") != null));
            m_game.Player.Run(0.5f);
            AttrFactor factor = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);
            string screen = m_game.Screen();
            Assert.Contains("RoleAttr/ScrollView/Grid/BaseAttrInfo/ExpBar/MaxExpLabel: " + factor.experience, screen);
            Assert.Contains(": " + factor.health, screen);
            int gear;
            Hero.Gear.TryGetValue(AttributeDef.AttrType.ATTR_ATTACK_PHY, out gear);
            Assert.Equal(factor.pattack + gear, PersonControl.Instance.pAtk);

            int[] row = DConfig.GetIntArray(Config.GetEquip(Sword).property1);
            int share = (int)Math.Floor((1 + Config.GetStrengthenLevel(sword.StrengthLevel + 1).attrIncRate / 1000.0) * row[2] + sword.StrengthLevel);
            int attack = PersonControl.Instance.pAtk, power = PersonControl.Instance.combatPower;
            Dispose();
            OpenBag();
            m_game.Command("click " + Body + "0");
            Assert.True(m_game.RunUntil(() => Shows(EquipTip, Tip("3050"))));
            m_game.Player.Run(0.2f);
            m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.pAtk == attack - share && PersonControl.Instance.combatPower < power));
            Dispose();
            Wear(Sword);
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.pAtk == attack && PersonControl.Instance.combatPower == power));
        }
        finally
        {
            m_game.Gm("levelup " + level);
        }
    }

    // The compose page (MainFuncPanel's compose button) lists the bag's composable gems; the
    // first tapped is the chosen material, tapped again the game's tip. Its compose (the request the
    // soul panel's obtain button sends, the page has none) makes the next level's gems, three and
    // gold each; short of them, the game's tip.
    [Fact]
    public void TheComposePageChoosesAGemThatComposesUp()
    {
        m_game.Gm("giveitem " + DefenceGem + " 3");
        m_game.Gm("money 10000");
        m_game.Gm("openallfunc");
        m_game.Command("click /UI Root/Camera/MainPanel(Clone)/SkillModule/LotButtonShowBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Func + "/Grid2/HeChengBtn") != null));
        m_game.Command("click " + Func + "/Grid2/HeChengBtn");
        // The page lists the bag's gems and materials that compose, in the bag's order.
        ItemData first = Array.Find(BagManager.Instance.BagList, d => d != null && Config.GetItem(d.templateId) != null
            && Config.GetItem(d.templateId).composeId > 0);
        Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("ComposeGridPanel(Clone)/0/CountLabel: " + first.stackCount)));

        string page = Cells.Replace("BagPanel", "CompouseBag") + "/0_ScrollView/ScrollGrid/ComposeGridPanel(Clone)";
        Tap(page);
        Assert.True(m_game.RunUntil(() => BagCellManager.Instance.CurMaterialData != null && BagCellManager.Instance.CurMaterialData.itemId == first.itemId));
        Tap(page);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("522820"))));

        long gem = Hero.Bag.Find(i => i.TemplateId == DefenceGem).ItemId;
        int gems = Bag.Count(Hero, DefenceGem), next = Bag.Count(Hero, DefenceGem2), gold = Hero.Gold;
        BagManager.Instance.SendItemComposeMsg(gem, Config.GetItem(DefenceGem).composeId, 1);
        Assert.True(m_game.RunUntil(() => { lock (m_game.Server.Game) return Bag.Count(Hero, DefenceGem2) == next + gems / 3; }));
        Assert.Equal(gems % 3, Bag.Count(Hero, DefenceGem));
        Assert.Equal(gold - gems / 3 * 1000, Hero.Gold);
        BagManager.Instance.SendItemComposeMsg(gem, Config.GetItem(DefenceGem).composeId, 0);
        Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("300644"))));
    }

    // The strengthen stone's icon in the forge opens where to get it (its ItemGet row): the
    // trial copy above the hero's level is the game's tip; the shop opens the shop's stone tab, the stone
    // listed.
    [Fact]
    public void TheStonesSourcesOpenWhereToGetIt()
    {
        int level = PersonControl.Instance.level;
        Wear(Sword);
        m_game.Gm("levelup 20");
        try
        {
            OpenForge("EquipStrengthen");
            m_game.Command("click " + Forge + "/EquipStrengthenPanel(Clone)/Other/Bottom/Needed/EquipCell/Icon");
            string panel = "/UI Root/Camera/StretchObj/ItemGetPanel(Clone)";
            Assert.True(m_game.RunUntil(() => GameObject.Find(panel) != null));
            m_game.Player.Run(0.5f);
            CommonActivityReference copy = Config.GetCommonActivityReference(Config.GetItemGet(StrengthenStone).copyId1);
            string screen = m_game.Screen();
            Assert.Contains("【" + Config.GetItem(StrengthenStone).name + "】[-]" + Tip("9748"), screen);
            Assert.Contains("label 3_Scroll View/Grid/2/1_Label: " + copy.name + string.Format(Tip("7025"), copy.openLevel), screen);
            Assert.Contains("label 3_Scroll View/Grid/6/1_Label: " + Tip("9746"), screen);

            m_game.Command("click " + panel + "/3_Scroll View/Grid/2/0_Bg");
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(Tip("9747"))));
            Assert.NotNull(GameObject.Find(panel));
            m_game.Command("click " + panel + "/3_Scroll View/Grid/6/0_Bg");
            Assert.True(m_game.RunUntil(() => GameObject.Find(panel) == null && UIControl.GetPanel(Panels.ShopPanel) != null));
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains("0_ShopCellList/0/2_NameLabel: " + Config.GetItem(StrengthenStone).name)));
            UIControl.GetPanel(Panels.ShopPanel).UnLoad(Panels.ShopPanel);
        }
        finally
        {
            m_game.Gm("levelup " + level);
        }
    }

    // A cell put into the bag takes the place the bag's sort gives it: by type, then subType;
    // one already there only takes its new count.
    [Fact]
    public void AnItemPutIntoTheBagTakesItsSortedPlace()
    {
        ItemData[] cells = { new ItemData(), new ItemData(), new ItemData() };
        int count = 0;
        foreach (int gem in new[] { AttackGem, DefenceGem, DefenceGem })
        {
            ItemData cell = new ItemData();
            cell.itemId = gem;
            cell.templateId = gem;
            cell.stackCount = count + 1;
            ItemHelper.InsertItemIntoBagList(cell, ref cells, ref count);
        }
        Assert.Equal(new[] { AttackGem, DefenceGem, 0 }, Array.ConvertAll(cells, c => c.templateId));
        Assert.Equal(2, count);
        Assert.Equal(3, cells[1].stackCount);
    }

    static bool Shows(string panel, string text)
    {
        GameObject root = GameObject.Find(panel);
        if (root == null)
            return false;
        foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
            if (label.text == text)
                return true;
        return false;
    }
}
