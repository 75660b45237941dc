/*
 * Sorts the configured yuanbao shop entries into six category lists and answers per-item questions
 * about sale window, current price and purchase limits for the shop panel. refashSHopData clears
 * the lists and refills them from YuanbaoShop.m_dicValues, using one type mapping or the other
 * depending on MainPanel.isgmOpen. Time checks compare the shared ServerTickCount with the item's
 * time strings after TimeStamp.GetFormatStrTickCount converts them. LimitItemList decides whether
 * limited items stay listed: OnIngotShopItemHandle prunes them and tells the open panel to redraw.
 * The two Send methods only build and send the ask and buy messages.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;

using UnityEngine;
using selnero.message;

public class IngotShopManager : SHJXCORE.Singleton<IngotShopManager>
{

    /// <summary>
    /// 回城刷新折扣元宝商品
    /// </summary>
    public List<YuanbaoShop> RecommendShopList = new List<YuanbaoShop>();
	/// <summary>
	/// 日常商品
	/// </summary>
	public List<YuanbaoShop> DailyShopList = new List<YuanbaoShop>();
	/// <summary>
	/// 修炼商品
	/// </summary>
	public List<YuanbaoShop> TrainShopList = new List<YuanbaoShop>();
	/// <summary>
	/// 宝石商品
	/// </summary>
	public List<YuanbaoShop> GemShopList = new List<YuanbaoShop>();
	/// <summary>
	/// 优惠推荐商品
	/// </summary>
	public List<YuanbaoShop> SpecialShopList = new List<YuanbaoShop>();
	/// <summary>
	/// VIP商品
	/// </summary>
	public List<YuanbaoShop> VipShopList = new List<YuanbaoShop>();
	//已购限购商品列表<ItemID,AlreadCount>
	public Dictionary<int,int> LimitItemList = new Dictionary<int,int>();
    /// <summary>
    /// Keyed by shop id; RefershShopPanle asks the panel to refresh when a visible item has no
    /// entry here.
    /// </summary>
    public Dictionary<int,IngotShopCell> shopCellList = new Dictionary<int, IngotShopCell>();


    /// <summary>
    /// Each count mirrors the Count of its list; the init methods increment them and
    /// OnIngotShopItemHandle resets them from the lists.
    /// </summary>
    public int RecommendShopItemCount = 0;
    public int DailyShopItemCount = 0;
	public int TrainShopItemCount = 0;
	public int GemShopItemCount = 0;
	public int SpecialShopItemCount = 0;
	public int VipShopItemCount = 0;
    /// <summary>
    /// Starts at 0 and is the "now" that every sale and discount window check compares against.
    /// </summary>
    public long ServerTickCount = 0;

    public bool bInitIngotShopManager = false;

    #region function

    private void cleanOld()
    {
        RecommendShopItemCount = 0;
        DailyShopItemCount = 0;
        TrainShopItemCount = 0;
        GemShopItemCount = 0;
        SpecialShopItemCount = 0;
        VipShopItemCount = 0;

        // RecommendShopList gets a new list instead of being cleared, so any holder of the old
        // list keeps its entries while the other five lists are emptied in place.
        RecommendShopList = new List<YuanbaoShop>();
        DailyShopList.Clear();
        TrainShopList.Clear();
        GemShopList.Clear();
        SpecialShopList.Clear();
        VipShopList.Clear();
    }
    /// <summary>
    /// 非GM测试版本的Shop显示规则
    /// </summary>
    private void initnormal()
    {
        // Buckets by shopType: 11 to 15 fill daily, train, gem, special and VIP, and 16 fills
        // recommend; items with status 0 or below and other types are skipped.
        foreach (var Element in YuanbaoShop.m_dicValues)
        {
            YuanbaoShop Shop = Element.Value;
            if (Shop != null && Shop.status > 0)
            {
                switch (Shop.shopType)
                {
                    case 11:
                        DailyShopList.Add(Shop);
                        DailyShopItemCount++;
                        break;
                    case 12:
                        TrainShopList.Add(Shop);
                        TrainShopItemCount++;
                        break;
                    case 13:
                        GemShopList.Add(Shop);
                        GemShopItemCount++;
                        break;
                    case 14:
                        SpecialShopList.Add(Shop);
                        SpecialShopItemCount++;
                        break;
                    case 15:
                        VipShopList.Add(Shop);
                        VipShopItemCount++;
                        break;

                }

                // Type 16 is tested apart from the switch, but since no switch case matches 16,
                // each item lands in exactly one list here.
                if (Shop.shopType == 16)
                {
                    RecommendShopList.Add(Shop);
                    RecommendShopItemCount++;
                }
            }
        }
    }

    

    //-------------------------
    /// <summary>
    /// GM测试版本的Shop显示规则
    /// </summary>
    private void initgm()
    {
        // The same bucketing with shopType 1 to 5; other type values go to no category list.
        foreach (var Element in YuanbaoShop.m_dicValues)
        {
            YuanbaoShop Shop = Element.Value;
            if (Shop!=null&&Shop.status>0)
            {
                switch (Shop.shopType)
                {
                    case 1:
                        DailyShopList.Add(Shop);
                        DailyShopItemCount++;
                        break;
					case 2:
						TrainShopList.Add(Shop);
						TrainShopItemCount++;
						break;
					case 3:
						GemShopList.Add(Shop);
						GemShopItemCount++;
						break;
					case 4:
						SpecialShopList.Add(Shop);
						SpecialShopItemCount++;
						break;
					case 5:
						VipShopList.Add(Shop);
						VipShopItemCount++;
						break;

                }

                // Unlike the normal rules, recommend is a flag here, so an item can sit both in a
                // category list and in RecommendShopList.
                if (Shop.recommend>0)
                {
                    RecommendShopList.Add(Shop);
                    RecommendShopItemCount++;
                }
            }
        }
    }

    public void refashSHopData()
    {
        // Clearing first keeps a repeated call from adding the same items twice.
        cleanOld();
        if (MainPanel.isgmOpen)
        {
            initgm();
        }
        else
        {
            initnormal();
        }
        
    }


    

    #endregion
    public void Init()
    {
        refashSHopData();
    }
    /// <summary>
    /// 外部只调用Release 不调用 DestroyInstance
    /// </summary>
    public override void Release()
    {
        // The singleton base is released before the lists are emptied; cleanOld afterwards zeroes
        // the counts.
        base.Release();

        RecommendShopList.Clear();
        DailyShopList.Clear();
        TrainShopList.Clear();
        GemShopList.Clear();
        SpecialShopList.Clear();
        VipShopList.Clear();
        LimitItemList.Clear();
        shopCellList.Clear();
        cleanOld();

    }


    #region Event

    /// <summary>
    /// Drops items whose GetLimitCount()[0] equals 1 and whose id is missing from LimitItemList
    /// from all six lists, resyncs the counts, then redraws the panel if it exists.
    /// </summary>
    public void OnIngotShopItemHandle()
	{
        
        //限购商品购买完毕后需要重新调用这里来移除它

        DailyShopList.RemoveAll(CheckRemove);
        TrainShopList.RemoveAll(CheckRemove);
        GemShopList.RemoveAll(CheckRemove);
        SpecialShopList.RemoveAll( CheckRemove);
        VipShopList.RemoveAll(CheckRemove);
        RecommendShopList.RemoveAll(CheckRemove);
        

        DailyShopItemCount = DailyShopList.Count;
		TrainShopItemCount = TrainShopList.Count;
		GemShopItemCount = GemShopList.Count;
		SpecialShopItemCount = SpecialShopList.Count;
		VipShopItemCount = VipShopList.Count;
        RecommendShopItemCount = RecommendShopList.Count;

        IngotShopPanel ingotpanel = UIControl.GetPanel(Panels.IngotShopPanel) as IngotShopPanel;
        if (null != ingotpanel)
        {
            ingotpanel.RefreshShopPanel();
        }
    }

    /// <summary>
    /// Predicate for RemoveAll; null entries return false and are kept.
    /// </summary>
    private bool CheckRemove(YuanbaoShop Shop)
    {
        if(Shop!=null && Shop.GetLimitCount()[0]==1 && !LimitItemList.ContainsKey(Shop.id))
        {
            return true;
        }
        return false;
    }
    #endregion

    #region public Method

    /// <summary>
    /// Returns false before saleOn or after saleOff; an item with neither time is always on sale.
    /// The two-quote literal "\"\"" counts as empty, like null or "".
    /// </summary>
    public bool CheckItemPutOn(YuanbaoShop Shop)
    {
        var tickcount = ServerTickCount;
        bool bHaveSaleOnTime = false;
        if (!string.IsNullOrEmpty(Shop.saleOn) && !Shop.saleOn.Equals("\"\""))
        {
            var TimeCount = TimeStamp.GetFormatStrTickCount(Shop.saleOn);

            if (tickcount < TimeCount)
            {
                return false;
            }
            bHaveSaleOnTime = true;
        }

        if (!string.IsNullOrEmpty(Shop.saleOff) && !Shop.saleOff.Equals("\"\""))
        {
            var TimeCount = TimeStamp.GetFormatStrTickCount(Shop.saleOff);

            if (tickcount > TimeCount)
            {
                return false;
            }
        }
        else if(bHaveSaleOnTime)//上架了但是没有配置下架时间
        {
            LogManager.Log("商品没有配置下架时间,商品ID：" + Shop.id, LogType.Error);
            return false;
        }

        return true;
    }
    /// <summary>
    /// 检查当前物品的折扣Price和Null没问题，去掉false 
    /// </summary>
    /// <param name="Shop"></param>
    /// <param name="price"></param>
    /// <returns></returns>
    public bool GetItemCurrentPrice(YuanbaoShop Shop, out int price)
    {
        // Priority is discountPrice inside the discount window, then newPrice if positive, then
        // oldPrice; only the oldPrice path returns true. Example: newPrice 80, oldPrice 100, no
        // discount set gives price 80 and false.
        price = 0;
        var tickcount = ServerTickCount;

        if (!string.IsNullOrEmpty(Shop.discountOn) && !Shop.discountOn.Equals("\"\""))
        {
            var TimeCount = TimeStamp.GetFormatStrTickCount(Shop.discountOn);

            if (tickcount > TimeCount)
            {
                if (!string.IsNullOrEmpty(Shop.discountOff) && !Shop.discountOff.Equals("\"\""))
                {
                    var TimeCountOff = TimeStamp.GetFormatStrTickCount(Shop.discountOff);

                    // Strictly between the bounds: a tick equal to discountOn or discountOff falls
                    // through to newPrice or oldPrice.
                    if (tickcount > TimeCount && tickcount < TimeCountOff)
                    {
                        //在折扣时间内部 使用DiscountPrice
                        price = Shop.discountPrice;
                        return false;
                    }
                }
                else
                {
                    // With a start but no end the discount is never applied, and pricing falls
                    // through to newPrice or oldPrice.
                    LogManager.Log("商品没有配置折扣结束时间,商品ID：" + Shop.id, LogType.Error);
                }
            }
        }
        if (Shop.newPrice > 0)
        {
            price = Shop.newPrice;
            return false;
        }
        price = Shop.oldPrice;
        return true;
    }
    /// <summary>
    /// Returns true with the bought count for items in LimitItemList, true with 0 when both limit
    /// values are positive but nothing is recorded, and otherwise false with count left at -1.
    /// </summary>
    public bool GetLimitCount(YuanbaoShop Shop, out int count)
    {
        count = -1;

        if (LimitItemList.ContainsKey(Shop.id))
        {
            //商品在限购列表中
            count = LimitItemList[Shop.id];
            return true;
        }
        else if (Shop.GetLimitCount()[0] > 0 && Shop.GetLimitCount()[1] > 0)
        {
            //总购买数量大于0,并且时间限购大于0
            count = 0;
            return true;
        }
        return false;
    }

    public void RefershShopPanle(IngotShopDef.IngotShopType currentIngotShopType)
    {
        List<YuanbaoShop> currentIngotShopTypeList = null;
        switch (currentIngotShopType)
        {
            case IngotShopDef.IngotShopType.RECOMMEND_SHOP:
                currentIngotShopTypeList = RecommendShopList;
                break;
            case IngotShopDef.IngotShopType.DAILY_SHOP:
                currentIngotShopTypeList = DailyShopList;
                break;
            case IngotShopDef.IngotShopType.TRAIN_SHOP:
                currentIngotShopTypeList = TrainShopList;
                break;
            case IngotShopDef.IngotShopType.GEM_SHOP:
                currentIngotShopTypeList = GemShopList;
                break;
            case IngotShopDef.IngotShopType.SPECIAL_SHOP:
                currentIngotShopTypeList = SpecialShopList;
                break;
            case IngotShopDef.IngotShopType.VIP_SHOP:
                currentIngotShopTypeList = VipShopList;
                break;
            default:
                break;
        }
        // An enum value without a case leaves the list null and the method does nothing.
        if (null == currentIngotShopTypeList)
            return;
        for (int i = 0; i < currentIngotShopTypeList.Count; i++)
        {
            if (null == currentIngotShopTypeList[i])
                continue;
            // Hides items whose vipNeed[1] is above the player's VIP level, then those outside
            // their sale window.
            if (currentIngotShopTypeList[i].vipNeed[1] > PersonControl.Instance.VipLevel)
                continue;
            if (!IngotShopManager.Instance.CheckItemPutOn(currentIngotShopTypeList[i]))
                continue;
            // The panel refresh runs once for every visible item without a cell, so several
            // missing cells trigger several refreshes.
            if (!shopCellList.ContainsKey(currentIngotShopTypeList[i].id))
            {
                IngotShopPanel currentShopPanel = UIControl.GetPanel(Panels.IngotShopPanel) as IngotShopPanel;
                if (null != currentShopPanel)
                {
                    currentShopPanel.RefreshShopPanel();
                }
            }
        }
    }

    public void OpenIngotShopByItem(int shopId, OpenUIFuncUtil.Enum_UIFuncType uiFuncType = OpenUIFuncUtil.Enum_UIFuncType.Invaild, System.Object param1 = null, System.Object param2 = null)
    {
        // Forcing the GM flag makes the refashSHopData below use the type 1 to 5 mapping; the flag
        // is set before the checks, so it stays true even when the method returns early.
        MainPanel.isgmOpen = true;
        var Shop = Config.GetYuanbaoShop(shopId);
        if (Shop == null || Shop.status<=0)
            return;
        if (!CheckItemPutOn(Shop)
            || 
            Shop.vipNeed[1]>PersonControl.Instance.VipLevel)
        {
            return;
        }
        // Same test as CheckRemove: a limited item that is not in LimitItemList is not opened.
        if (Shop.GetLimitCount()[0] == 1 && !LimitItemList.ContainsKey(Shop.id))
        {
            return;
        }
        // Lists are rebuilt before the panel is shown so that it reads the current contents.
        refashSHopData();
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
        // Creates the panel only when it is missing, then fetches it again because Init does not
        // return it.
        if (null == UIControl.GetPanel(Panels.IngotShopPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.IngotShopPanel);
        }
        IngotShopPanel IngotShopPanel = UIControl.GetPanel(Panels.IngotShopPanel) as IngotShopPanel;
        if (null != IngotShopPanel)
        {
            IngotShopPanel.Show(true);            
            // Show runs first so the panel is active before it is pointed at the requested item
            // and given the extra parameters.
            IngotShopPanel.OpenIngotShopByItem(Shop, uiFuncType, param1, param2);
        }

    }

#region Send
    /// <summary>
    /// Sends an empty ask message; the reply is handled outside this class.
    /// </summary>
    public  void SendAskIngotShopItemMsg()
    {
        var msg = new selnero.message.CGAskIngotShopItem();

        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Sends one item: shopId goes into ShopIndex and count into ItemCount, with no local price,
    /// limit or sale checks.
    /// </summary>
    public void SendBuyIngotShopItemMsg(int shopId, int count)
    {
        var msg = new selnero.message.CGBuyIngotShopItem();

        var cell = new selnero.message.Msg_IngotShopItem();
        cell.ShopIndex = shopId;
        cell.ItemCount = count;

        msg.BuyItem = cell;

        NetManager.Instance.SendToGameServer(msg);
    }


    #endregion

    #endregion
}
