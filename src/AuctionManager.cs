/*
 * Keeps the client's auction state in two fixed arrays of twenty AuctionData slots: one for the
 * player's own sales and one for a page of other players' listings. It also sends the auction
 * requests to the game server. The handlers take server replies, reset and refill or patch the
 * slots, show a floating tip, and then refresh AuctionPanel or AuctionPutOnPanel if it is open.
 * Slots are created only by InitSelfAuctionList and InitAuctionItemList, so the own list must be
 * initialised before OnPutOnSaleHandle can store anything. The Send methods change no local state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using selnero.message;
using SHJXCORE;
using UnityEngine;

public class AuctionManager : Singleton<AuctionManager>
{
    #region Init

    /// <summary>
    /// Entries start as null. A valid entry has bVaild set, and entries freed by Reset stay in the
    /// array to be reused.
    /// </summary>
    public AuctionData[] SelfAuctionList = new AuctionData[Max_PutOnSale_Num];
    public AuctionData[] AuctionItemList = new AuctionData[Max_AuctionItem_Num];

    /// <summary>
    /// 最大上架道具数量
    /// </summary>
    public const int Max_PutOnSale_Num = 20;

    /// <summary>
    /// 最大拍卖道具列表数量
    /// </summary>
    public const int Max_AuctionItem_Num = 20;

    /// <summary>
    /// 当前上架道具数量
    /// </summary>
    public int Current_PutOnSale_Num;

    /// <summary>
    /// 初始化拍卖数据(自己上架道具信息)
    /// </summary>
    public void InitSelfAuctionList()
    {
        // Allocates any missing slots and resets all of them, so afterwards every one of the
        // twenty slots is invalid and the counter is zero.
        for (int i = 0; i < Max_PutOnSale_Num; i++)
        {
            if (null == SelfAuctionList[i])
            {
                SelfAuctionList[i] = new AuctionData();
            }
            SelfAuctionList[i].Reset();
        }

        Current_PutOnSale_Num = 0;
    }

    /// <summary>
    /// 初始化拍卖列表
    /// </summary>
    public void InitAuctionItemList()
    {
        // Works the same way as for the own list, but keeps no counter for the listing page.
        for (int i = 0; i < Max_AuctionItem_Num; i++)
        {
            if (null == AuctionItemList[i])
            {
                AuctionItemList[i] = new AuctionData();
            }
            AuctionItemList[i].Reset();
        }
    }
    #endregion

    #region Msg

    // 自己上架的道具信息列表
    public void OnPutOnSaleListHandle(IList<Msg_PutOnSaleItem> putOnSaleItemList)
    {
        // A null list returns at once, and a list of more than twenty is logged and dropped. In
        // both cases the previous slots and the counter stay as they were.
        try
        {
            // 一个角色有可能没有上架的道具（防止程序异常，增加判断）
            if (null == putOnSaleItemList)
                return;

            // 判断上限
            if (putOnSaleItemList.Count > Max_PutOnSale_Num)
            {
                LogManager.Log("AuctionManager: OnPutOnSaleListHandle, SelfOnSaleItem count bigger than Max", LogType.Error);
                return;
            }

            // 初始化
            InitSelfAuctionList();
            // 填充
            for (int i = 0; i < putOnSaleItemList.Count; i++)
            {
                // After the reset every slot is invalid, so item i always lands in slot i and the
                // counter ends equal to the list length. For example, three items fill slots 0 to
                // 2 and give a count of 3.
                AuctionData data = SelfAuctionList[i];
                if (null != data && !data.bVaild)
                {
                    SelfAuctionList[i].Init(putOnSaleItemList[i]);
                    Current_PutOnSale_Num += 1;
                }
            }

            // 刷新界面
            AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
            if (null != panel)
            {
                panel.RefeshSelfAuctionList();
            }
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionManager: OnPutOnSaleListHandle, " + e.StackTrace, LogType.Error);
        }
    }

    // 上架道具
    public void OnPutOnSaleHandle(Msg_PutOnSaleItem putOnSaleItem)
    {
        try
        {
            if (null == putOnSaleItem)
            {
                LogManager.Log("AuctionManager: OnPutOnSaleHandle, putOnSaleItem is NULL!", LogType.Error);
                return;
            }

            // The success tip is shown before the slot search, so it appears even when no slot is
            // free.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4022)._CN, Color.green);

            // The item takes the first invalid slot, which may be a hole left by an earlier
            // put-off. If all twenty slots are valid, or InitSelfAuctionList has not run, the item
            // is not stored and the counter is unchanged.
            for (int i = 0; i < Max_PutOnSale_Num; i++)
            {
                AuctionData data = SelfAuctionList[i];
                if (null != data && !data.bVaild)
                {
                    SelfAuctionList[i].Init(putOnSaleItem);
                    Current_PutOnSale_Num += 1;
                    break;
                }
            }

            // 更新界面
            AuctionPutOnPanel panel = UIControl.GetPanel(Panels.AuctionPutOnPanel) as AuctionPutOnPanel;
            if (null != panel)
            {
                // This handler refreshes the put-on panel, while the other own-list handlers
                // refresh AuctionPanel.
                panel.RefeshAuctionCellList();
            }
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionManager: OnPutOnSaleHandle, " + e.StackTrace, LogType.Error);
        }
    }

    // 下架道具
    public void OnPutOffSaleHandle(long itemGuid, int putOffReason)
    {
        try
        {
            // putOffReason: 0手动下架, 1被人购买, 2时间到
            for (int i = 0; i < Max_PutOnSale_Num; i++)
            {
                AuctionData data = SelfAuctionList[i];
                // Only the first valid slot holding the guid is cleared. Later slots are not moved
                // up, so a hole stays until a new sale fills it.
                if (null != data && data.bVaild && data.itemGuid == itemGuid)
                {
                    Item item = Config.GetItem(data.itemId);
                    if (null != item)
                    {
                        // Reasons 0 and 1 show the same dictionary text, reason 2 shows another,
                        // and any other value shows no tip. A missing item config also skips the
                        // tip, but the slot is still cleared.
                        if(putOffReason == 0)
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8708)._CN,item.name), Color.green);
                        else if(putOffReason ==1)
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8708)._CN, item.name), Color.green);
                        else if (putOffReason == 2)
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8709)._CN, item.name), Color.green);
                    }
                    SelfAuctionList[i].Reset();
                    Current_PutOnSale_Num -= 1;
                    break;
                }
            }

            // 更新界面
            AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
            // An unknown guid changes nothing, yet the panel is still refreshed.
            if (null != panel)
            {
                panel.RefeshSelfAuctionList();
            }
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionManager: OnPutOffSaleHandle, " + e.StackTrace, LogType.Error);
        }
    }

    // 购买道具
    public void OnBuyAuctionItemHandle()
    {
        // Neither list is touched here; only the money label is refreshed.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8707)._CN, Color.green);

        // 刷新银币数量
        AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
        if (null != panel)
        {
            panel.RefeshBankMoneyLabel();
        }
    }

    /// <summary>
    /// 收到拍卖列表回调,发送到ui界面进行刷新
    /// </summary>
    /// <param name="saleItemList"></param>
    /// <param name="maxItemCount"></param>
    /// <param name="startIndex"></param>
    /// <param name="bSearch"></param>
    public void OnAskAuctionSaleListHandle(IList<Msg_SaleItemInfo> saleItemList, int maxItemCount, int startIndex, bool bSearch)
    {
        // maxItemCount, startIndex and bSearch are not used here; they are passed unchanged to
        // RefeshAuctionItemList. Entries built from Msg_SaleItemInfo have proTime set to -1.
        try
        {
            if (null == saleItemList)
                return;

            // 判断上限
            if (saleItemList.Count > Max_AuctionItem_Num)
            {
                LogManager.Log("AuctionManager: OnAskAuctionSaleListHandle, AuctionItem count bigger than Max", LogType.Error);
                return;
            }

            // 初始化
            InitAuctionItemList();
            // 填充
            for (int i = 0; i < saleItemList.Count; i++)
            {
                AuctionData data = AuctionItemList[i];
                if (null != data && !data.bVaild)
                {
                    // As with the own list, the reset beforehand puts item i in slot i. Slots past
                    // the list length stay invalid: for example, 7 items leave slots 7 to 19
                    // empty.
                    AuctionItemList[i].Init(saleItemList[i]);
                }
            }

            // 刷新界面 更新页码和列表
            AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
            if (null != panel)
            {
                panel.RefeshAuctionItemList(maxItemCount, startIndex, bSearch);
            }
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionManager: OnAskAuctionSaleListHandle, " + e.StackTrace, LogType.Error);
        }
    }
    #endregion

    #region Send

    public void SendAskPutOnSaleListMsg()
    {
        CGPutOnSaleList msg = new CGPutOnSaleList();

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Only the request is sent; SelfAuctionList is updated by OnPutOnSaleHandle, not here.
    /// </summary>
    public void SendAskPutOnSaleMsg(long itemGuid, int price, int stackCount)
    {
        CGPutOnSale msg = new CGPutOnSale();

        msg.ItemGuid = itemGuid;
        msg.Price = price;
        msg.StackCount = stackCount;

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void SendAskPutOffSaleMsg(long itemGuid)
    {
        CGPutOffSale msg = new CGPutOffSale();

        msg.ItemGuid = itemGuid;

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void SendAskBuyAuctionItemMsg(long itemGuid)
    {
        CGBuyAuctionItem msg = new CGBuyAuctionItem();

        msg.ItemGuid = itemGuid;

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 类别查询
    /// </summary>
    /// <param name="auctionItemType">-1:全部 0~8:9个类型</param>
    /// <param name="auctionItemSubType">-1:全部 小类暂时用不上</param>
    /// <param name="quality">-1:全部 0:绿 1:蓝 2:紫 3:金  颜色</param>
    /// <param name="sortType">0:等级 1:价格 排序方式</param>
    public void SendAskAuctionSaleListMsg(int auctionItemType, int auctionItemSubType, int quality, int sortType, int startIndex, int pageType)
    {
        // The filters are packed into one Msg_AskSaleItemInfo, which is set as the message's Info
        // before sending. The search variant below carries a name in place of the two type
        // filters.
        CGAskAuctionSaleList msg = new CGAskAuctionSaleList();
        Msg_AskSaleItemInfo info = new Msg_AskSaleItemInfo();

        info.AuctionItemType = auctionItemType;
        info.AuctionItemSubType = auctionItemSubType;
        info.Quality = quality;
        info.SortType = sortType;
        info.StartIndex = startIndex;
        info.PageType = pageType;

        msg.Info = info;

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 模糊查询
    /// </summary>
    public void SendSearchAuctionListMsg(string name, int quality, int sortType, int startIndex, int pageType)
    {
        CGSearchAuctionList msg = new CGSearchAuctionList();
        Msg_SearchSaleItemInfo info = new Msg_SearchSaleItemInfo();

        info.Name = name;
        info.Quality = quality;
        info.SortType = sortType;
        info.StartIndex = startIndex;
        info.PageType = pageType;

        msg.Info = info;

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion
}
