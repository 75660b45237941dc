/*
 * Wires server reply message IDs for the bag, worn equipment, storage, item compose and card
 * features to handler methods. Each handler casts the packet payload to its reply type and either
 * pushes the data into a manager singleton (BagManager, StoreManager, CardManager, GemManager) or
 * shows a floating tip. Init must run on the shared instance before any of these replies can be
 * dispatched, because RegisterHandle is where each ID gets its handler. Most handlers follow one
 * shape: a success code updates state and refreshes whichever panel UIControl returns, while any
 * other code is used as a dictionary key whose Chinese text is shown in red. The card handlers
 * share CardManager's card, group and shop collections: full loads rebuild them, and later sync,
 * activate and buy replies edit entries in place.
 */
using UnityEngine;
using selnero.message;
using System.Linq;

/// <summary>
/// 背包系统网络协议管理
/// </summary>
public class BagModelHandle : BaseNetHandlel
{
    #region 服务端协议
    /// <summary>
    /// Single shared instance; the handlers are instance methods, so Init has to be called on this
    /// object for them to be registered.
    /// </summary>
    public static BagModelHandle instance = new BagModelHandle();

    /// <summary>
    /// Pairs each message ID with the handler that consumes it; a reply whose ID is not listed here
    /// is not handled by this class.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCAskBagRet, BackBagHandle);   //请求背包数据
        RegisterHandle(MessageID.GCAskBodyRet, BackBodyHandle);//请求装备数据
        RegisterHandle(MessageID.GCExchangeItem, BackExchangeItemHandle);//交换装备（装备、卸下）
        RegisterHandle(MessageID.GCMoveItem, BackMoveItemHandle);//移动物品
        RegisterHandle(MessageID.GCUseItemRet, BackUseItemHandle);  //使用物品
        // This per-item push goes to the incremental update in BackUpdateBagListHandle, not to the
        // full rebuild in BackBagHandle.
        RegisterHandle(MessageID.Msg_ItemData, BackUpdateBagListHandle); //更新背包物品

        RegisterHandle(MessageID.GCExpandBagRet, BackExpandBagHandle);//增加背包格子
        RegisterHandle(MessageID.GCRefreshWearedList, BackRefreshWearedList);//刷新角色装备

        RegisterHandle(MessageID.GCComposeItemRet, BackItemComposeHandle); //合成物品 

        RegisterHandle(MessageID.GCAskStoreDataRet, BackStoreHandle);   //请求仓库数据
        RegisterHandle(MessageID.GCMoveToStoreRet, BackMoveToStoreHandle);//移动到仓库
        RegisterHandle(MessageID.GCMoveToBagRet, BackMoveToBagHandle);//移动到背包
        RegisterHandle(MessageID.Msg_StoreItemInfo, BackUpdateStoreListHandle); //更新仓库物品
        RegisterHandle(MessageID.GCExpandStoreRet, BackExpandStoreHandle);//增加仓库格子

        //幻境轮卡
        RegisterHandle(MessageID.GCGetCardInfoRet, BackGCGetCardInfoRetHandle); //请求卡片信息
        RegisterHandle(MessageID.GCActiveCardGroupRet, BackGCActiveCardGroupRetHandle); //激活卡牌组合
        RegisterHandle(MessageID.GCRefreshCardShopRet, BackGCRefreshCardShopRetHandle); //刷新卡片商店
        RegisterHandle(MessageID.GCBuyCardRet, BackGCBuyCardRetHandle); //购买卡片
        RegisterHandle(MessageID.GCResoveCardRet,  BackGCResoveCardRetHandle); //分解卡片
        RegisterHandle(MessageID.GCSyncCardInfo,BackGCSyncCardInfoHandle);//同步卡片信息
        RegisterHandle(MessageID.GCGetCardCopyInfoRet, BackGCGetCardCopyInfoRetHandle);//请求卡片副本信息
        RegisterHandle(MessageID.GCRefreshCardCopyInfoRet, BackGCRefreshCardCopyInfoRetHandle);//刷新卡片副本信息
    }
    #endregion


    #region 请求背包数据
    //请求背包数据返回
    public void BackBagHandle(Packet packet)
    {
        GCAskBagRet ret = packet.mObject as GCAskBagRet;
        // CurrentCellNum is assigned before InitBagList, and BagList is then indexed up to
        // itemsCount, so after InitBagList it must hold at least that many slots.
        BagManager.Instance.CurrentCellNum = ret.BagData.itemsCount;
        BagManager.Instance.InitBagList();
        for (int i = 0; i < ret.BagData.itemsCount; i++)
        {
            // Slot i is filled from item i, so reply order decides slot position; e.g. with
            // itemsCount 40, items 0 to 39 fill BagList[0] to BagList[39].
            BagManager.Instance.BagList[i].Init(ret.BagData.GetItems(i));
        }
        //刷新背包数据
        BagManager.Instance.OnAskBagRetHandle();
        //刷新宝石碎片数据
        GemManager.Instance.InitGemsNotUse();
    }
    #endregion

    #region 请求装备数据
    //请求装备数据返回
    public void BackBodyHandle(Packet packet)
    {
        GCAskBodyRet ret = packet.mObject as GCAskBodyRet;
        // The worn list is reinitialized before refilling, so it is rebuilt from this reply rather
        // than merged.
        BagManager.Instance.InitBodyList();
        for (int i = 0; i < ret.BodyData.itemsCount; i++)
        {
            Msg_EquipData equipData = ret.BodyData.GetItems(i);
            Item item = Config.GetItem(equipData.TemplateId);
            // Entries whose TemplateId has no item config are skipped instead of being placed.
            if (item == null)
                continue;
            // The slot index is the template's subType, not the entry's position in the reply.
            BagManager.Instance.Wear_EquipList[item.subType].Init(equipData);
        }
        BagManager.Instance.OnAskBodyRetHandle();
    }
    #endregion

    #region 交换装备（包括佩戴和卸下）
    //交换装备返回
    public void BackExchangeItemHandle(Packet packet)
    {
        GCExchangeItem ret = packet.mObject as GCExchangeItem;
        // On success both the bag-side and equipment-side item ids go to BagManager; otherwise
        // RetCode doubles as the dictionary key for the red error tip.
        if (ret.RetCode == (int)EOperateResult.EOR_OK)
            BagManager.Instance.OnExchangeItemHandle(ret.ItemIdBag, ret.ItemIdEquip);
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 移动背包内物品
    //移动背包内物品
    public void BackMoveItemHandle(Packet packet)
    {
        GCMoveItem ret = packet.mObject as GCMoveItem;
        // Same success/error split as the exchange reply; ItemDir is passed through unchanged.
        if (ret.RetCode == (int)EOperateResult.EOR_OK)
            BagManager.Instance.OnMoveItemHandle(ret.ItemId, ret.ItemDir);
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 使用物品
    //使用物品返回
    public void BackUseItemHandle(Packet packet)
    {
        GCUseItemRet ret = packet.mObject as GCUseItemRet;
        if(ret.RetCode == (int)EOperateResult.EOR_OK)
        {
            // Passes the used count and the cooldown entries from the reply along with the item
            // id.
            BagManager.Instance.OnUseItemHandle(ret.ItemId, ret.Count,ret.useItemCDVOList);
        }
        else if(ret.RetCode != GameDefines.UseItemFailedCode_Slient)
        {
            // Reached only when the code is neither success nor
            // GameDefines.UseItemFailedCode_Slient; that code fails without any tip.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
        }
    }

    #endregion

    #region 更新背包物品
    //更新背包物品返回
    public void BackUpdateBagListHandle(Packet packet)
    {
        Msg_ItemData ret = packet.mObject as Msg_ItemData;
        Item item = Config.GetItem(ret.TemplateId);
        // Card-type items never enter the bag: they produce a white tip made of dictionary entry
        // 301050, a quality color code from UIUtility.GetEncodeColor and the item name, then
        // return.
        if (item != null && item.type == (int)ItemDef.ItemType.CARD)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301050)._CN + UIUtility.GetEncodeColor(item.quality) + item.name, Color.white);
            return;
        }

        ItemData Data = new ItemData();
        Data.Init(ret);
        // When RotateTableManager.CheckForceShow returns true, the bag is not updated for this
        // item.
        if (RotateTableManager.Instance.CheckForceShow(Data))
            return;

        // Reached only for non-card items (or items with no config) that CheckForceShow did not
        // claim.
        BagManager.Instance.OnUpdateBagListHandle(Data);
    }
    #endregion

    #region 增加背包格子
    //增加背包格子返回
    public void BackExpandBagHandle(Packet packet)
    {
        // BagNum from the reply is handed on as-is; failure shows the code's dictionary text in
        // red.
        GCExpandBagRet ret = packet.mObject as GCExpandBagRet;
        if (ret.RetCode == (int)EOperateResult.EOR_OK)
            BagManager.Instance.OnExpandBagHandle(ret.BagNum);
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 刷新角色装备
    //刷新角色装备返回
    public void BackRefreshWearedList(Packet packet)
    {
        GCRefreshWearedList ret = packet.mObject as GCRefreshWearedList;
        // Finds the player's sprite by object type and PlayerId; if it is not present on this
        // client, the worn list in the reply is ignored.
        SpritePlayer spritePlayer = SpriteManager.Instance.GetCharObjControl((int)Enum_ObjType.OBT_PLAYER, ret.PlayerId);
        if (null != spritePlayer)
        {
            BagManager.Instance.InitWearList(spritePlayer, ret.wearedEquipsList);
        }
    }
    #endregion

    #region 请求仓库数据
    //请求仓库数据返回
    public void BackStoreHandle(Packet packet)
    {
        GCAskStoreDataRet ret = packet.mObject as GCAskStoreDataRet;
        // Storage replies compare RetCode with 0 directly, where the bag replies compare with
        // EOperateResult.EOR_OK.
        if (ret.RetCode == 0)
        {
            // CurrentCellNum is set before InitStoreList, and StoreList[i] is then filled from the
            // i-th entry in reply order.
            StoreManager.Instance.CurrentCellNum = ret.storeListCount;
            StoreManager.Instance.InitStoreList();
            for (int i = 0; i < ret.storeListList.Count; i++)
            {
                StoreManager.Instance.StoreList[i].Init(ret.storeListList[i]);
            }
            //刷新仓库数据
            StoreManager.Instance.OnStoreDataHandle();
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);

    }
    #endregion

    #region 移动到仓库
    //移动到仓库返回
    public void BackMoveToStoreHandle(Packet packet)
    {
        GCMoveToStoreRet ret = packet.mObject as GCMoveToStoreRet;
        // A successful move carries no item data here; StoreManager is only told that the move
        // succeeded.
        if (ret.RetCode == 0)
            StoreManager.Instance.OnMoveToStoreHandle();
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 移动到背包
    //移动到背包返回
    public void BackMoveToBagHandle(Packet packet)
    {
        GCMoveToBagRet ret = packet.mObject as GCMoveToBagRet;
        // Mirrors the move-to-store reply in the other direction, again with no item data.
        if (ret.RetCode == 0)
            StoreManager.Instance.OnMoveToBagHandle();
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 更新仓库物品
    //更新仓库物品返回
    public void BackUpdateStoreListHandle(Packet packet)
    {
        Msg_StoreItemInfo ret = packet.mObject as Msg_StoreItemInfo;
        // Unlike the bag update, no card-type filter or force-show check runs before the item
        // reaches StoreManager.
        ItemData Data = new ItemData();
        Data.Init(ret);
        StoreManager.Instance.OnUpdateStoreListHandle(Data);
    }
    #endregion

    #region 增加仓库格子
    //增加仓库格子返回
    public void BackExpandStoreHandle(Packet packet)
    {
        GCExpandStoreRet ret = packet.mObject as GCExpandStoreRet;
        // Same as bag expansion but for storage; the reply field is still named BagNum.
        if (ret.RetCode == (int)EOperateResult.EOR_OK)
            StoreManager.Instance.OnExpandStoreHandle(ret.BagNum);
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion

    #region 合成物品

    public void BackItemComposeHandle(Packet packet)
    {
        // The composing flag is cleared before RetCode is checked, so it is reset on failure as
        // well as on success.
        BagCellManager.Instance.isOnComposing = false;

        GCComposeItemRet message = packet.mObject as GCComposeItemRet;
        if (message.RetCode == 0)
        {
            // The selected material data is cleared only on success; after a failure it stays as
            // it was.
            BagCellManager.Instance.CurMaterialData = null;
            SoulPanel panel = UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
            if (panel != null)
            {
                // The SoulPanel refresh happens only if UIControl returns that panel.
                panel.UpdateFightPanel();
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(message.RetCode)._CN, Color.red);
    }
    #endregion

    #region 幻境轮卡

    //卡片信息
    public void BackGCGetCardInfoRetHandle(Packet packet)
    {
        GCGetCardInfoRet ret = packet.mObject as GCGetCardInfoRet;
        CardManager.Instance.openStatus = ret.OpenStatus;
        // Clear empties the old lists before they are replaced with new ones from ToList, so any
        // other holder of the old list references sees them emptied.
        CardManager.Instance.cardItems.Clear();
        CardManager.Instance.cardItems = ret.cardItemsList.ToList();
        CardManager.Instance.cardGroupItems.Clear();
        CardManager.Instance.cardGroupItems = ret.groupItemsList.ToList();
        CardManager.Instance.shopItems.Clear();
        // shopItems is keyed by the shop config's gridType; entries whose Id has no CardShop
        // config are dropped.
        for (int i = 0; i < ret.shopItemsList.Count; i++)
        {
            CardShop shopData = Config.GetCardShop(ret.shopItemsList[i].Id);
            if (shopData != null)
                CardManager.Instance.shopItems.Add(shopData.gridType, ret.shopItemsList[i]);
        }
        // Only state is stored here; unlike the other card handlers, no panel is refreshed and no
        // tip is shown.
        CardManager.Instance.nextTime = ret.NextHour;
        CardManager.Instance.refreshType = ret.RefreshType;
    }

    //激活卡牌组合返回
    public void BackGCActiveCardGroupRetHandle(Packet packet)
    {
        GCActiveCardGroupRet ret = packet.mObject as GCActiveCardGroupRet;
        if (ret.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301817)._CN, Color.green);
            // Marks the matching group as activated by setting Status to 1; if no group has that
            // Id, nothing changes but the tip and panel refresh still happen.
            for (int i = 0; i < CardManager.Instance.cardGroupItems.Count; i++)
            {
                if (CardManager.Instance.cardGroupItems[i].Id == ret.Id)
                {
                    CardManager.Instance.cardGroupItems[i].Status = 1;
                    break;
                }
            }
            CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if (panel != null)
            {
                panel.RefreshCardInfo();
                panel.RefreshCardGroup();
                panel.RefreshGroupTips();
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }

    //刷新幻境商店返回
    public void BackGCRefreshCardShopRetHandle(Packet packet)
    {
        GCRefreshCardShopRet ret = packet.mObject as GCRefreshCardShopRet;
        if (ret.RetCode == 0)
        {
            // Rebuilds shopItems the same way as the full card info load, dropping ids that have
            // no CardShop config.
            CardManager.Instance.shopItems.Clear();
            for (int i = 0; i < ret.shopItemsList.Count; i++)
            {
                CardShop shopData = Config.GetCardShop(ret.shopItemsList[i].Id);
                if (shopData != null)
                    CardManager.Instance.shopItems.Add(shopData.gridType, ret.shopItemsList[i]);
            }
            CardManager.Instance.nextTime = ret.NextHour;
            CardManager.Instance.refreshType = ret.RefreshType;
            CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if(panel != null)
            {
                panel.RefreshCardShop();
            }

            // The extra tip from entry 301051 is shown only when RefreshType is 1.
            if (ret.RefreshType == 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301051)._CN, Color.green);
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }

    //购买卡片返回
    public void BackGCBuyCardRetHandle(Packet packet)
    {
        GCBuyCardRet ret = packet.mObject as GCBuyCardRet;
        if (ret.RetCode == 0)
        {
            // Grid is used as the shopItems key, matching the gridType keys set when the shop was
            // loaded, and the bought slot is flagged with Status 1.
            CardManager.Instance.shopItems[ret.Grid].Status = 1;
            CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if (panel != null)
            {
                panel.RefreshCardShop();
                panel.RefreshCardInfo();
                panel.RefreshCardGroup();
            }
            // ShopId is first looked up as a card, then as a plain item; if neither matches, no
            // tip is shown, though the shop state was already updated.
            CardBase cardItem = Config.GetCardBase(ret.ShopId);
            if(cardItem != null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301815)._CN, cardItem.name), Color.green);
            }
            else
            {
                Item item = Config.GetItem(ret.ShopId);
                if (item != null)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301815)._CN, item.name), Color.green);
                }
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }

    //分解物品返回
    public void BackGCResoveCardRetHandle(Packet packet)
    {
        GCResoveCardRet ret = packet.mObject as GCResoveCardRet;
        if (ret.RetCode == 0)
        {
            // Panels refresh before the tip. ResolveType 0 names the card through entry 301819, 1
            // shows entry 301823, and any other value shows no tip.
            CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if (panel != null)
            {
                panel.RefreshCardInfo();
                panel.RefreshCardGroup();
                panel.RefreshDetialPanel();
            }
            if(ret.ResolveType == 0)
            {
                CardBase cardItem = Config.GetCardBase(ret.CardId);
                if (cardItem != null)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301819)._CN, cardItem.name), Color.green);
                }
            }
            else if(ret.ResolveType == 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301823)._CN, Color.green);
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }

    //同步卡片信息
    public void BackGCSyncCardInfoHandle(Packet packet)
    {
        GCSyncCardInfo ret = packet.mObject as GCSyncCardInfo;
        //卡片数量
        for (int i = 0; i < ret.newCardList.Count; i++)
        {
            for (int j = 0; j < CardManager.Instance.cardItems.Count; j++)
            {
                if(CardManager.Instance.cardItems[j].Id == ret.newCardList[i].Id)
                {
                    CardManager.Instance.cardItems[j].Num = ret.newCardList[i].Num;
                    break;
                }
            }
        }

        //组合信息
        for(int i = 0; i < ret.newGroupsList.Count; i++)
        {
            for (int j = 0; j < CardManager.Instance.cardGroupItems.Count; j++)
            {
                if (CardManager.Instance.cardGroupItems[j].Id == ret.newGroupsList[i].Id)
                {
                    CardManager.Instance.cardGroupItems[j].Status = ret.newGroupsList[i].Status;
                    break;
                }
            }
        }
    }

    //请求卡片副本信息
    public void BackGCGetCardCopyInfoRetHandle(Packet packet)
    {
        GCGetCardCopyInfoRet ret = packet.mObject as GCGetCardCopyInfoRet;
        // The copy id and times are stored before the two panels refresh, so each refresh reads
        // the new values.
        CardManager.Instance.curCopyId = ret.CopyId;
        CardManager.Instance.cutTimes = ret.Times;
        ActivityPanelNew activity = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
        if (activity != null)
        {
            activity.RefreshCardCopyPanel();
        }
        CopyScenePanel copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (copyScenePanel != null)
        {
            copyScenePanel.RefreshCardCopyPanel();
        }
    }

    //刷新卡片副本
    public void BackGCRefreshCardCopyInfoRetHandle(Packet packet)
    {
        GCRefreshCardCopyInfoRet ret = packet.mObject as GCRefreshCardCopyInfoRet;
        // On success this repeats the state update and panel refreshes of the copy info reply,
        // then adds a tip.
        if (ret.RetCode == 0)
        {
            CardManager.Instance.curCopyId = ret.CopyId;
            CardManager.Instance.cutTimes = ret.Times;
            ActivityPanelNew activity = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
            if (activity != null)
            {
                activity.RefreshCardCopyPanel();
            }
            CopyScenePanel copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
            if (copyScenePanel != null)
            {
                copyScenePanel.RefreshCardCopyPanel();
            }

            // The tip prefix is the name of CommonActivityReference entry 53; if that entry is
            // missing, no tip is shown.
            CommonActivityReference activityData = Config.GetCommonActivityReference(53);
            if (activityData != null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, activityData.name + Config.GetDictionary(301052)._CN, Color.green);
            }
        }
        else
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red);
    }
    #endregion
}
