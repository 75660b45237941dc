/*
 * Keeps the client's copy of the storage list, applies the server's storage messages to it, and
 * builds the outgoing storage requests. InitStoreList must run before any handler, because every
 * lookup reads StoreList. Occupied items are kept at the front; CurrentCellNum marks how far that
 * range goes, and the sort, insert and remove steps all rely on it. After each change that comes
 * in, the handlers ask the StorePanel to redraw, if that panel is open.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class StoreManager : Singleton<StoreManager>
{
    //最大格子数量
    public static int MaxCellNum
    {
        get
        {
            int max = Config.GetGameConfig("player.bank.maxnum").getIntValue();
            return max;
        }
    }

    //初始格子数量
    public static int DefaultCellNum
    {
        get
        {
            int max = Config.GetGameConfig("player.bank.defaultnum").getIntValue();
            return max;
        }
    }

    //每次扩展增加的个数
    public static int OpenCellNumPreTime
    {
        get
        {
            int max = Config.GetGameConfig("player.bank.expand_num").getIntValue();
            return max;
        }
    }

    //当前已开启格子数量
    public int CurrentCellNum = 0;

    //仓库列表
    public ItemData[] StoreList;

    //初始化道具列表
    public void InitStoreList()
    {
        // The array always has MaxCellNum entries, whatever the number of opened slots; each entry
        // starts in its reset state.
        StoreList = new ItemData[MaxCellNum];
        for (int i = 0; i < StoreList.Length; ++i)
        {
            if (StoreList[i] == null)
            {
                StoreList[i] = new ItemData();
            }
            StoreList[i].Reset();
        }
    }

    #region 协议消息处理

    //协议消息处理－－仓库数据同步
    public void OnStoreDataHandle()
    {
        // Sorts only the first CurrentCellNum entries before the panel redraws.
        ItemHelper.SortBagData(ref StoreList, CurrentCellNum);
        StorePanel panel = UIControl.GetPanel(Panels.StorePanel) as StorePanel;
        if (null != panel)
        {
            panel.RefeshStoreItemData();
        }
    }

    //协议消息处理－－移入仓库
    public void OnMoveToStoreHandle()
    {
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9590)._CN, Color.green, 0f);
    }

    //协议消息处理－－移入背包
    public void OnMoveToBagHandle()
    {
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9591)._CN, Color.green, 0f);
    }

    //协议消息处理－－仓库数据更新
    public void OnUpdateStoreListHandle(ItemData data)
    {
        if (data != null && data.itemId > 0)
        {
            StorePanel panel = UIControl.GetPanel(Panels.StorePanel) as StorePanel;
            Item item_tbl = Config.GetItem(data.templateId);
            if (null != item_tbl)
            {
                ItemData store_data = FindStoreItem(data.itemId);
                if (null != store_data)
                {
                    if (data.stackCount == 0)
                    {//0个只可能是被移入背包了
                        RemoveItemFromStoreList(data.itemId);
                        if (null != panel)
                        {
                            panel.RefeshStoreItemData();
                        }
                        return;
                    }

                    store_data.stackCount = data.stackCount;
                }
                else
                {
                    ItemHelper.InsertItemIntoBagList(data, ref StoreList, ref CurrentCellNum);
                }

                if (null != panel)
                {
                    panel.RefeshStoreItemData();
                }
            }
        }
    }

    //协议消息处理－－扩展仓库
    public void OnExpandStoreHandle(int storeNum)
    {
        PersonControl.Instance.storeNum = storeNum;
        StorePanel panel = UIControl.GetPanel(Panels.StorePanel) as StorePanel;
        if (null != panel)
        {
            panel.RefeshStoreItemData();
            panel.RefeshMoneyInfo();
            if (storeNum == MaxCellNum)
            {//满格
                panel.HideExpandBtn();
            }
        }
    }

    #endregion

    #region 协议消息发送

    //协议消息发送－－同步召请
    public void SendAskStoreDataMsg()
    {
        CGAskStoreData storeData = new CGAskStoreData();
        NetManager.Instance.SendToGameServer(storeData);
    }

    //协议消息发送－－移入仓库
    public void SendMoveToStoreMsg(long itemGuid)
    {
        CGMoveToStore storeData = new CGMoveToStore();
        storeData.SetGuid(itemGuid);
        NetManager.Instance.SendToGameServer(storeData);
    }

    //协议消息发送－－移入背包
    public void SendMoveToBagMsg(long itemGuid)
    {
        CGMoveToBag storeData = new CGMoveToBag();
        storeData.SetGuid(itemGuid);
        NetManager.Instance.SendToGameServer(storeData);
    }

    //协议消息发送－－扩展仓库
    public void SendExpandStoreMsg()
    {
        CGExpandStore expandData = new CGExpandStore();
        NetManager.Instance.SendToGameServer(expandData);
    }
    #endregion

    //在仓库中查找指定道具数据
    public ItemData FindStoreItem(long itemId)
    {
        ItemData tmpData = null;
        for (int i = 0; i < StoreList.Length; i++)
        {
            if (StoreList[i] == null)
            {
                continue;
            }

            if (StoreList[i].itemId == itemId)
            {
                tmpData = StoreList[i];
                break;
            }
        }
        return tmpData;
    }

    //根据guid移除格子中的仓库数据--从仓库移除
    private void RemoveItemFromStoreList(long itemId)
    {
        int indexItem = 0;
        for (int i = 0; i < CurrentCellNum; i++)
        {
            if (StoreList[i].itemId == itemId)
            {
                indexItem = i;
                break;
            }
        }

        if (indexItem < CurrentCellNum)
        {
            for (int i = indexItem; i < CurrentCellNum - 1; i++)
            {
                StoreList[i].Init(StoreList[i + 1]);
            }
            StoreList[CurrentCellNum - 1].Reset();
            CurrentCellNum--;
        }
    }
}
