/*
 * Holds the client's shop state: the configured shops the player may see, grouped by shop type and
 * sorted; the bought counts for limited items; the currency ids; and an eight-slot buyback list.
 * Init builds all of this once from the Shop table and the Shop_Common_Coin constant, after which
 * ShopCell and the shop panels read AllShopList and LimitItemList. The Send methods post ask, buy
 * and buy-back requests to the game server. The OnBack handlers refresh whichever shop panels are
 * open, and OnBackShopItemHandle first prunes shops that must no longer be listed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using GameData;

using SHJXCORE;

using selnero;
using selnero.message;

/// <summary>
/// One buyback slot holding an item template id and a count, both 0 when the slot is empty.
/// </summary>
public class BuyItemData
{
    /// <summary>
    /// 物品模板id
    /// </summary>
    public int itemId;

    /// <summary>
    /// 物品数量
    /// </summary>
    public int itemCount;

    public BuyItemData()
    {
        
    }

    /// <summary>
    /// Empties the slot; the return value is always true.
    /// </summary>
    public bool Reset()
    {
        itemId = 0;
        itemCount = 0;
        return true;
    }
}

/// <summary>
/// Singleton whose collections stay empty, and whose BuyBackList slots stay null, until Init has
/// run.
/// </summary>
public class ShopManager : Singleton<ShopManager>
{
    /// <summary>
    /// 回购列表数量
    /// </summary>
    public const int BuyBackItemCount = 8;

    /// <summary>
    /// Constant row whose constant1 is read as a comma-separated list of currency item ids.
    /// </summary>
    private const string mConstantId = "Shop_Common_Coin";

    /// <summary>
    /// 回购列表
    /// </summary>
    public BuyItemData[] BuyBackList = new BuyItemData[BuyBackItemCount];

    /// <summary>
    /// 当前回购列表数量
    /// </summary>
    public int CurrentBuyBackItemCount;

    /// <summary>
    /// 商店物品
    /// </summary>
    public Dictionary<int, List<Shop>> AllShopList = new Dictionary<int, List<Shop>>();

    /// <summary>
    /// 限购列表
    /// </summary>
    public Dictionary<int, int> LimitItemList = new Dictionary<int, int>();

    /// <summary>
    /// 货币id
    /// </summary>
    public int[] DefaultMoneyItemId = new int[37];

    /// <summary>
    /// 当前商店编号
    /// </summary>
    public int CurrentSelectShopIndex = -1;

    /// <summary>
    /// 是否初始化完成
    /// </summary>
    public bool bInitShopManager = false;

    /// <summary>
    /// Runs once, guarded by bInitShopManager. Shops not flagged isVaild are dropped. A shop whose
    /// levelLimit[0] is 0 or more is kept only while the player's level lies within
    /// levelLimit[0]..levelLimit[1] inclusive, so level 30 keeps [20,40] but drops [35,50]. The
    /// level is checked only at this moment.
    /// </summary>
    public void Init()
    {
        if (!bInitShopManager)
        {
            IDictionaryEnumerator iDictEnu = Shop.m_dicValues.GetEnumerator();
            while (iDictEnu.MoveNext())
            {
                Shop shop = iDictEnu.Value as Shop;
                if (null != shop && shop.isVaild)
                {
                    // A negative levelLimit[0] means the shop has no level range and is always
                    // kept.
                    if (shop.levelLimit[0] >= 0)
                    {
                        if (!(PersonControl.Instance.level >= shop.levelLimit[0] && PersonControl.Instance.level <= shop.levelLimit[1]))
                        {
                            continue;
                        }
                    }

                    if (AllShopList.ContainsKey(shop.shopType))
                    {
                        AllShopList[shop.shopType].Add(shop);
                    }
                    else
                    {
                        List<Shop> lstShop = new List<Shop>();
                        lstShop.Add(shop);
                        AllShopList.Add(shop.shopType, lstShop);
                    }
                }
            }

            // Sorting happens after every shop is grouped, so each list is ordered once as a
            // whole.
            SortShopList();

            Constant constant = Config.GetConstant(mConstantId);

            if (null != constant)
            {
                string[] strArray = constant.constant1.Split(',');
                // Ids fill DefaultMoneyItemId from slot 1, leaving slot 0 at 0. For example, "5,7"
                // puts 5 in slot 1 and 7 in slot 2, and an entry that fails to parse becomes 0.
                for (int i = 1; i <= strArray.Length; i++)
                {
                    int.TryParse(strArray[i - 1], out DefaultMoneyItemId[i]);
                }
            }

            // Buyback slots are created here, so ResetBuyBackList relies on Init having run.
            for (int i = 0; i < BuyBackItemCount; i++)
            {
                BuyBackList[i] = new BuyItemData();
                BuyBackList[i].Reset();
            }

            bInitShopManager = true;
        }
    }

    private void SortShopList()
    {
        IDictionaryEnumerator iDictEnu = AllShopList.GetEnumerator();
        while (iDictEnu.MoveNext())
        {
            List<Shop> list = iDictEnu.Value as List<Shop>;
            if (null != list)
            {
                SortShopList(list);
            }
        }
    }

    /// <summary>
    /// Runs two bubble-sort passes, first by the item sold to the player's career, then by
    /// orderIndex. The second pass swaps only on a strict greater-than, so it keeps equal elements
    /// in place. The result is ordered by orderIndex, with ties left in sale-item order: two shops
    /// with orderIndex 1 selling items 300 and 200 end as 200 then 300.
    /// </summary>
    private void SortShopList(List<Shop> shopList)
    {
        for (int i = 0; i < shopList.Count; i++)
        {
            for (int j = 0; j < shopList.Count - i - 1; j++)
            {
                if (shopList[j].saleItem[PersonControl.Instance.careerId - 1] > shopList[j + 1].saleItem[PersonControl.Instance.careerId - 1])
                {
                    Shop shop = shopList[j + 1];
                    shopList[j + 1] = shopList[j];
                    shopList[j] = shop;
                }
            }
        }

        for (int i = 0; i < shopList.Count; i++)
        {
            for (int j = 0; j < shopList.Count - i - 1; j++)
            {
                if (shopList[j].orderIndex > shopList[j + 1].orderIndex)
                {
                    Shop shop = shopList[j + 1];
                    shopList[j + 1] = shopList[j];
                    shopList[j] = shop;
                }
            }
        }
    }

    /// <summary>
    /// Returns 0 for a shop type that has no visible shops.
    /// </summary>
    public int GetShopListCount(int shopType)
    {
        if (AllShopList.ContainsKey(shopType))
        {
            return AllShopList[shopType].Count;
        }
        return 0;
    }

    public void ResetBuyBackList()
    {
        for (int i = 0; i < BuyBackItemCount; i++)
        {
            BuyBackList[i].Reset();
        }
    }

    public override void Release()
    {
        base.Release();
        LimitItemList.Clear();
        AllShopList.Clear();
    }

    /// <summary>
    /// Refreshes the money labels of whichever shop panels are currently open; each one is
    /// null-checked because any of them may be closed.
    /// </summary>
    public void OnBackBackItemHandle()
    {
        GangPanel gPanel = GangManager.Instance.GetGangPanel();
        if (gPanel != null && gPanel.getGangShopPanel() != null)
        {
            gPanel.getGangShopPanel().RefeshMoneyLabel();
        }

        ExchangeShopPanel exChangePanel = UIControl.GetPanel(Panels.ExchangeShopPanel) as ExchangeShopPanel;
        if (exChangePanel != null)
        {
            exChangePanel.RefreshMoneyLabel();
        }

        WuYinShiAndEquipShop npcPanel = UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel) as WuYinShiAndEquipShop;
        if (null != npcPanel)
        {
            npcPanel.RefreshEquipShopMoneyLabel();
        }

        SoulPanel soulPanel = UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
        if (soulPanel != null)
        {
            soulPanel.RefeshMoneyLabel();
        }

        if (null != GangManorPkPanel.Instance)
        {
            GangManorPkPanel.Instance.RefreshGangManorShop();
        }

        GoldEquipShop goldShop = UIControl.GetPanel(Panels.GoldEquipShopPanel) as GoldEquipShop;
        if (null != goldShop)
        {
            goldShop.RefeshMoneyLabel();
        }

        ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
        if (null != shopPanel)
        {
            shopPanel.RefeshMoneyLabel();
        }
    }

    /// <summary>
    /// Prunes first-purchase-limited shops that have no bought count, then asks every open shop
    /// panel to rebuild its cells. Pruned shops are removed from AllShopList itself, not just
    /// hidden.
    /// </summary>
    public void OnBackShopItemHandle()
    {
        IDictionaryEnumerator iDictEnu = AllShopList.GetEnumerator();
        while (iDictEnu.MoveNext())
        {
            List<Shop> list = iDictEnu.Value as List<Shop>;
            if (null != list)
            {
                list.RemoveAll(CheckRemove);
            }
        }

        ShopPanel panel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
        if (null != panel)
        {
            panel.RefeshShopCellList();
        }

        GangPanel gPanel = GangManager.Instance.GetGangPanel();
        if (gPanel != null && gPanel.getGangShopPanel() != null)
        {
            gPanel.getGangShopPanel().RefeshShopCellList();
        }

        WuYinShiAndEquipShop npcPanel = UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel) as WuYinShiAndEquipShop;
        if (null != npcPanel)
        {
            npcPanel.RefeshShopCellList();
        }

        ExchangeShopPanel exChangePanel = UIControl.GetPanel(Panels.ExchangeShopPanel) as ExchangeShopPanel;
        if (exChangePanel != null)
        {
            exChangePanel.RefreshCellList();
        }

        ScoreShopPanel scorePanel = UIControl.GetPanel(Panels.ScoreShopPanel) as ScoreShopPanel;
        if (scorePanel != null)
        {
            scorePanel.RefeshShopCellList();
        }

        SoulPanel soulPanel = UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
        if (soulPanel != null)
        {
            soulPanel.RefeshShopCellList();
        }
    }

    /// <summary>
    /// Removal predicate that returns true only for a shop of type FirstLimit with no entry in
    /// LimitItemList; null shops and all other limit types are kept.
    /// </summary>
    private bool CheckRemove(Shop Shop)
    {
        if (null != Shop && Shop.limitCount[0] == (int)LimitBuyType.FirstLimit)
        {
            if (!LimitItemList.ContainsKey(Shop.id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the NPC equipment shop's money label is refreshed for this reply.
    /// </summary>
    public void OnBackBuyItemListHandle()
    {
        WuYinShiAndEquipShop npcPanel = UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel) as WuYinShiAndEquipShop;
        if (null != npcPanel)
        {
            npcPanel.RefreshEquipShopMoneyLabel();
        }
    }

    /// <summary>
    /// 请求商店物品以及限购物品列表
    /// </summary>
    public void SendAskShopItemMsg()
    {
        CGAskShopItem shopItem = new CGAskShopItem();

        NetManager.Instance.SendToGameServer(shopItem);
    }

    /// <summary>
    /// 发送购买物品请求
    /// </summary>
    /// <param name="shopIndex"></param>
    /// <param name="itemCount"></param>
    public void SendBuyItemMsg(int shopIndex, int itemCount)
    {
        CGBuyItem buyItem = new CGBuyItem();
        Msg_BuyItem msgBuyItem = new Msg_BuyItem();
        msgBuyItem.ShopIndex = shopIndex;
        msgBuyItem.ItemCount = itemCount;
        buyItem.BuyItem = msgBuyItem;

        NetManager.Instance.SendToGameServer(buyItem);
    }

    /// <summary>
    /// 发送购买回购请求指令
    /// </summary>
    /// <param name="index"></param>
    public void SendBuySaleItem(int index)
    {
        CGBuySaleItem buyItem = new CGBuySaleItem();
        buyItem.Index = index;

        NetManager.Instance.SendToGameServer(buyItem);
    }

    /// <summary>
    /// Instantiates the quantity selector from a Resources prefab under the TipsRoot object and
    /// initialises it with the shop id; each call adds a new panel instance.
    /// </summary>
    public void ShowItemCountSelectPanel(int shopIndex)
    {
        GameObject tipsRoot = GameObject.Find(Panels.TipsRoot);
        GameObject prefab = Resources.Load(Panels.ItemCountSelectPanel) as GameObject;
        GameObject panelObj = NGUITools.AddChild(tipsRoot, prefab);

        ItemCountSelectPanel tmpPanel = panelObj.GetComponent<ItemCountSelectPanel>();
        if (tmpPanel != null)
            tmpPanel.Init(shopIndex);
    }
}
