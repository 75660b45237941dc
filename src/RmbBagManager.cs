/*
 * Sorts the configured RmbBag gift packs into six lists by bag type. It also keeps a sorted list
 * of all bag IDs so that the server's purchase bit mask can be turned into the IDs of bags already
 * bought. refreshData rebuilds both from RmbBag.m_dicValues. The opening and refresh paths fill
 * and show RmbBagPanel. SetBuyState stores the mask, rebuilds the bought-ID list and asks an open
 * panel to redraw. GetItemCurrentPrice picks the price a YuanbaoShop entry sells at. The Send
 * methods post requests to the game server through NetManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SHJXCORE;
using selnero.message;
using selnero;

public class RmbBagManager : Singleton<RmbBagManager>
{
    /// <summary>
    /// Each list holds only bags whose bagType matches its category; initnormal fills them and
    /// cleanOld empties them.
    /// </summary>
    public List<RmbBag> RideList = new List<RmbBag>();  //坐骑技能
    public List<RmbBag> WingList = new List<RmbBag>();  //翅膀技能
    public List<RmbBag> RideAdvList = new List<RmbBag>();  //坐骑进阶
    public List<RmbBag> ExpList = new List<RmbBag>();  //经验提升
    public List<RmbBag> MagicList = new List<RmbBag>();  //魔法提升
    public List<RmbBag> WingAdvList = new List<RmbBag>();  //翅膀进阶

    /// <summary>
    /// Each counter is raised together with its list, so after refreshData it equals that list's
    /// Count.
    /// </summary>
    public int RideItemCount = 0;  //坐骑技能
    public int WingItemCount = 0;  //翅膀技能
    public int RideAdvItemCount = 0;  //坐骑进阶
    public int ExpItemCount = 0;  //经验提升
    public int MagicItemCount = 0;  //魔法提升
    public int WingAdvItemCount = 0;  //翅膀进阶

    /// <summary>
    /// Holds the IDs of every configured bag in ascending order; a bag's position here is the bit
    /// index that stands for it in BuyState.
    /// </summary>
    private List<int> RmbBagIdList = new List<int>();
    private List<int> BuyBagIDList = new List<int>();
    /// <summary>
    /// Bit mask from the server: bit n set means the bag at RmbBagIdList[n] has been bought.
    /// </summary>
    private int BuyState = 0;  //礼包购买状态

    /// <summary>
    /// The only clock GetItemCurrentPrice compares discount times against; nothing in this class
    /// updates it.
    /// </summary>
    public long ServerTickCount; //当前tickcount

    /// <summary>
    /// Must run before initnormal, otherwise a second refresh would append every bag again and
    /// double the counts.
    /// </summary>
    private void cleanOld()
    {
        this.RideItemCount = 0;
        this.WingItemCount = 0;
        this.RideAdvItemCount = 0;
        this.ExpItemCount = 0;
        this.MagicItemCount = 0;
        this.WingAdvItemCount = 0;

        this.RideList.Clear();
        this.WingList.Clear();
        this.RideAdvList.Clear();
        this.ExpList.Clear();
        this.MagicList.Clear();
        this.WingAdvList.Clear();
    }

    //战力目标用,初始化按id的索引，支持超越显示，只适用此功能
    private void initRmbBagIDs()
    {
        RmbBagIdList.Clear();
        // Every configured bag gets an ID here, including types that match none of the six lists.
        foreach (var o in (Dictionary<int, RmbBag>)RmbBag.m_dicValues)
        {
            RmbBagIdList.Add(o.Value.id);
        }
        //排序
        RmbBagIdList.Sort();
    }

    /// <summary>
    /// Returns -1 for an ID that is not configured.
    /// </summary>
    private int GetBagIDIndex(int ID)
    {
        //返回下标
        return RmbBagIdList.IndexOf(ID);
    }

    private void initnormal()
    {
        foreach (var o in (Dictionary<int, RmbBag>)RmbBag.m_dicValues)
        {
            RmbBag rmbBag = o.Value as RmbBag;
            if (null != rmbBag)
            {
                // A bag whose bagType matches none of these branches goes into no list but still
                // appears in RmbBagIdList.
                if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.RIDE)	//坐骑技能
                {
                    this.RideList.Add(rmbBag);
                    this.RideItemCount++;
                }
                else if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.WING)//翅膀技能
                {
                    this.WingList.Add(rmbBag);
                    this.WingItemCount++;
                }
                else if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.RIDE_ADV)//坐骑进阶
                {
                    this.RideAdvList.Add(rmbBag);
                    this.RideAdvItemCount++;
                }
                else if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.EXP)//经验提升
                {
                    this.ExpList.Add(rmbBag);
                    this.ExpItemCount++;
                }
                else if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.MAGIC)//魔法提升
                {
                    this.MagicList.Add(rmbBag);
                    this.MagicItemCount++;
                }
                else if (rmbBag.bagType == (int)RmbBagDef.RmbBagType.WING_ADV)//翅膀进阶
                {
                    this.WingAdvList.Add(rmbBag);
                    this.WingAdvItemCount++;
                }
            }
        }

        // Runs after the lists are built, so the ID index reflects the same snapshot of the
        // config.
        this.initRmbBagIDs();
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void refreshData()
    {
        this.cleanOld();
        this.initnormal();
    }

    public void Init()
    {
        this.refreshData();
        if (!this.bInitIngotShopManager)
        {
        }
    }

    /// <summary>
    /// Also empties rmbBagCellList, so later InitPanel calls can register cells for those bag IDs
    /// again.
    /// </summary>
    public override void Release()
    {
        base.Release();

        this.RideList.Clear();
        this.WingList.Clear();
        this.RideAdvList.Clear();
        this.ExpList.Clear();
        this.MagicList.Clear();
        this.WingAdvList.Clear();
        this.rmbBagCellList.Clear();
        this.cleanOld();
    }

    /// <summary>
    /// 是否已经上架
    /// </summary>
    /// <param name="Shop"></param>
    /// <returns></returns>
    public bool CheckItemPutOn(YuanbaoShop Shop)
    {
        return true;
    }

    /// <summary>
    /// 获取当前价格
    /// </summary>
    /// <param name="Shop"></param>
    /// <param name="price"></param>
    /// <returns></returns>
    public bool GetItemCurrentPrice(YuanbaoShop Shop, out int price)
    {
        // Precedence is an active discount, then newPrice when it is positive, then oldPrice. The
        // method returns true only when oldPrice is used and false when another price replaced it.
        price = 0;

        //没有打折时间
        if (string.IsNullOrEmpty(Shop.discountOn) ||
            Shop.discountOn.Equals("\"\""))
        {

        }
        else
        {
            // Example: on = 1000, off = 2000. A tick of 1500 gives discountPrice. A tick of 2000
            // fails the strict "< end" test and falls through to newPrice or oldPrice.
            long onTimeTc = TimeStamp.GetFormatStrTickCount(Shop.discountOn);

            long tc = ServerTickCount;

            if (tc > onTimeTc)
            {
                if (string.IsNullOrEmpty(Shop.discountOff) ||
                    Shop.discountOff.Equals("\"\""))
                {
                    // With a start time but no end time, the discount is ignored after logging and
                    // pricing falls through.
                    LogManager.Log("商品没有配置折扣结束时间,商品ID：" + Shop.id, LogType.ERROR);
                }
                else
                {
                    long endTimeTc = TimeStamp.GetFormatStrTickCount(Shop.discountOff);
                    if (tc > onTimeTc && tc < endTimeTc)
                    {
                        price = Shop.discountPrice;
                        return false;
                    }
                }
            }
        }
        // A newPrice of zero or less counts as not set.
        if (Shop.newPrice > 0)
        {
            price = Shop.newPrice;
            return false;
        }

        price = Shop.oldPrice;
        return true;
    }

    /// <summary>
    /// 刷新商店版面
    /// </summary>
    /// <param name="currentRmbBagType"></param>
    public void RefershShopPanle(RmbBagDef.RmbBagType currentRmbBagType)
    {
        List<RmbBag> rmbBagList = null;

        // A type outside the six cases leaves the list null, and the method returns.
        switch (currentRmbBagType)
        {
            case RmbBagDef.RmbBagType.RIDE:
                rmbBagList = this.RideList;
                break;
            case RmbBagDef.RmbBagType.WING:
                rmbBagList = this.WingList;
                break;
            case RmbBagDef.RmbBagType.RIDE_ADV:
                rmbBagList = this.RideAdvList;
                break;
            case RmbBagDef.RmbBagType.EXP:
                rmbBagList = this.ExpList;
                break;
            case RmbBagDef.RmbBagType.MAGIC:
                rmbBagList = this.MagicList;
                break;
            case RmbBagDef.RmbBagType.WING_ADV:
                rmbBagList = this.WingAdvList;
                break;
            default:
                break;
        }

        if (null == rmbBagList)
        {
            return;
        }

        for (int index = 0; index < rmbBagList.Count; index++)
        {
            RmbBag bag = rmbBagList[index];
            if (null == bag)
            {
                continue;
            }
        }
    }

    /// <summary>
    /// 打开礼包面板通过具体ID
    /// </summary>
    /// <param name="bagID"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    public void OpenRmbBagByItem(int bagID, object param1 = null, object param2 = null)
    {
        // The lookup comes first, so an unknown bagID leaves the UI untouched.
        RmbBag rmbBag = Config.GetRmbBag(bagID);
        if (null == rmbBag)
        {
            return;
        }

        // Rebuilds the lists so the panel sees the current config. The other second-level panels
        // are then hidden before this one is shown.
        refreshData();
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
        // The panel is created on first use; it is fetched again afterwards because Init does not
        // return it.
        if (null == UIControl.GetPanel(Panels.RmbBagPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RmbBagPanel);
        }

        RmbBagPanel panel = UIControl.GetPanel(Panels.RmbBagPanel) as RmbBagPanel;
        if (null != panel)
        {
            panel.Show(true);
            panel.OpenRmbBagByItem(rmbBag, param1, param2);
        }
    }
    
    public int GetBuyState()
    {
        return this.BuyState;
    }

    private void GenBuyIDList()
    {
        BuyBagIDList.Clear();

        // Tests the 32 bits of an int. Example: BuyState = 5 (bits 0 and 2) adds RmbBagIdList[0]
        // and RmbBagIdList[2].
        for (int index = 0; index < 32; ++index)
        {
            int temp = (1 << index);
            if ((BuyState & temp) > 0)
            {
                //注意取BagID
                if (index < RmbBagIdList.Count)
                {
                    BuyBagIDList.Add(RmbBagIdList[index]);
                }
            }
        }
    }
    
    public int GetBuyMaxID(int bagType)
    {
        // Returns the highest bought bag ID of the given type, or -1 when none of that type is
        // bought or none resolves through Config.GetRmbBag.
        int res = -1;
        for (int index = 0; index < BuyBagIDList.Count; ++index)
        {
            RmbBag bag = Config.GetRmbBag(BuyBagIDList[index]);
            if(null == bag)
            {
                continue;
            }

            if (bag.bagType == bagType)
            {
                if (bag.id > res)
                {
                    res = bag.id;
                }
            }
        }
        
        return res;
    }

    public void SetBuyState(int State)
    {
        this.BuyState = State;

        // The bought-ID list is rebuilt before the panel redraws so the panel reads the new state;
        // with no panel open the state is only stored.
        this.GenBuyIDList();
        RmbBagPanel panel = UIControl.GetPanel(Panels.RmbBagPanel) as RmbBagPanel;
        if (null == panel)
        {
            return;
        }
        panel.RefreshRmbBagPanel();
    }

    public void SendAskIngotShopItemMsg()
    {
        CGAskIngotShopItem msg = new CGAskIngotShopItem();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    
    /// <summary>
    /// Filled by RmbBagPagePanel.InitPanel and keyed by bag ID, so one bag is bound to at most one
    /// cell across all pages.
    /// </summary>
    public Dictionary<int, RmbBagCell> rmbBagCellList = new Dictionary<int, RmbBagCell>();
    public bool bInitIngotShopManager;

    /// <summary>
    /// 购买物品,shopId为Shop表id,Count购买数量，不再需要传类型了
    /// </summary>
    /// <param name="shopId"></param>
    /// <param name="count"></param>
    public void SendBuyIngotShopItemMsg(int shopId, int count)
    {
        // The request carries only the Shop table index and the count; no bag type is sent.
        CGBuyIngotShopItem msg = new CGBuyIngotShopItem();

        Msg_IngotShopItem item = new Msg_IngotShopItem();
        item.ShopIndex = shopId;
        item.ItemCount = count;
        msg.BuyItem = item;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    public void SendAskRmbBuyStateMsg()
    {
        CGAskRmbBagBuyState msg = new CGAskRmbBagBuyState();  
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
}
