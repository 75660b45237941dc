using System;
using GameServer;
using UnityEngine;
using Xunit;

// The bag and the equipment (issue 19), played in the shared game (GameFixture): items given by the
// GM chat commands, the bag opened from MainPanel, its cells and tips clicked as a player would.
[Collection("Game")]
public class BagTests : IDisposable
{
    const string BagButton = "/UI Root/Camera/MainPanel(Clone)/ChatModule/BagBtn";
    const string Cells = "/UI Root/Camera/StretchObj/RolePanel(Clone)/BagPanel";
    const string Body = Cells + "/ModelShowPanel/EquipCells/";
    const string EquipTip = "/UI Root/Camera/StretchObj/EquipCellTipsPanel(Clone)";
    const string ItemTip = "/UI Root/Camera/StretchObj/ItemCellTipsPanel(Clone)";
    const string Confirm = "/UI Root/Camera/StretchObj/TipsPanel(Clone)";
    const string RenamePanel = "/UI Root/Camera/StretchObj/ChangeRoleNamePanel(Clone)";
    const string Store = "/UI Root/Camera/StretchObj/StorePanel(Clone)";
    const int Sword = 201001, HeavySword = 201010, RedDrug = 501001, RenameCard = 606001;

    readonly GameFixture m_game;

    public BagTests(GameFixture game)
    {
        m_game = game;
    }

    public void Dispose()
    {
        BagTipsManager.Instance.OnDestoryTipsObj();
        Answer(false);
        if (GameObject.Find(Store) != null)
            m_game.Command("click " + Store + "/2_BtnClose");
        if (UIControl.GetPanel(Panels.RolePanel) != null)
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        m_game.Player.Run(0.5f);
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

    // Job 14: the bag lists the items given, an equipment dressed from its tip leaves the bag for its
    // body slot, and taken off comes back.
    [Fact]
    public void EquipmentDressedFromTheBagMovesToTheBodyAndBack()
    {
        Give(Sword, RedDrug);
        OpenBag();
        string screen = m_game.Screen();
        Assert.Contains(Label(CellOf(RedDrug)) + "/CountLabel: " + ItemHelper.GetItemCount(RedDrug), screen);
        Assert.NotNull(CellOf(Sword));

        long sword = ItemHelper.GetItemGuid(Sword);
        OpenTip(Sword, EquipTip);
        m_game.Command("click " + EquipTip + "/FunctionBtnRoot/BtnEquipOnOrOff");
        // It binds once worn: the game asks first.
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
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.charName == newName && GameFixture.Shows(Tip("99010"))));
            Assert.Equal(newName, Hero.Name);
            Assert.Equal(cards - 1, ItemHelper.GetItemCount(RenameCard));
            Assert.True(m_game.RunUntil(() => GameFixture.Shows(newName + " Lv." + PersonControl.Instance.level)));
            Dispose();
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
        int open = PersonControl.Instance.bagNum;
        foreach (bool paid in new[] { false, true })
        {
            if (paid)
                m_game.Gm("money " + (cost - PersonControl.Instance.GetPlayerGold(true)));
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
        Assert.Equal(0, PersonControl.Instance.GetPlayerGold(true));
    }

    // Job 17: the warehouse, opened from the bag: the bag's first item tapped goes into it, tapped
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
