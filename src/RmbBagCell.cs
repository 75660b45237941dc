/*
 * Represents one purchasable bag in a shop list. Awake builds the limit strings from dictionary
 * entries and registers the child widgets, Start wires the icon and buy buttons, and InitCell
 * fills in the name, price, texture and a career-specific reward item name from a RmbBag. Pressing
 * buy sends a payment order through the quicksdk pay call, with role details from PersonControl
 * and LoginManager. The sel child serves as the selection highlight, and a set of iTween callbacks
 * can move a flow effect around four corner points in an endless loop.
 */
using UnityEngine;
using GCGame;
using CM = CommonData;
using GCGame.Table;
using xst = SysTable;
using SystemFunction.Manager;
using Util = SystemFunction.Manager.Util;
using StringKit;
using SHJXCORE;

public class RmbBagCell : PanelBase
{
    private const string mBtnIcon = "1_Item";

    private const string mIcon = "1_Item/Icon";

    private const string mNameLabel = "2_NameLabel";

    private const string mPriceLabel = "3_PriceLabel";

    private const string mPriceLine = "3_PriceLabel/Bg";

    private const string mTimeLabel = "5_TimeLabel";

    private const string mVipLevel = "5_TimeLabel/VipLevel";

    private const string mStatus = "6_Status";

    private const string mBtnBuy = "7_BtnBuy";

    private const string mBuyLabel = "7_BtnBuy/Label";

    private const string mSel = "sel";

    private const string mRewardTips = "4_reward_tips";

    private string moneyIcon = string.Empty;

    /// <summary>
    /// Stored by InitCell alongside the bag; nothing in this class reads it back.
    /// </summary>
    public int pageNum;

    public RmbBag rmbBag;

    private int curPrice;

    private int limitCount;

    private bool bUseBindBankMoney;

    private bool bSaleOff;

    private long offTime;

    private bool bDiscountOff;

    private long discountOnTime;

    private long discountOffTime;

    /// <summary>
    /// Index 0 is an empty string and indexes 1 to 4 come from dictionary entries; the array is
    /// filled in Awake.
    /// </summary>
    private string[] limitStr;

    //跑马灯周期
    private float speed = 0.5f;

    //四个边沿点
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;

    //流光特效
    private GameObject flowEffect;

    /// <summary>
    /// Registers every child widget path so FindSubObject can find them later; Awake calls it, so
    /// the widgets are available before InitCell or Start run.
    /// </summary>
    public override void Init()
    {
        AddSubObject<UIButton>(mBtnIcon);
        AddSubObject<UIButton>(mSel);
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UILabel>(mNameLabel);
        AddSubObject<UILabel>(mPriceLabel);
        AddSubObject<UISprite>(mPriceLine);
        AddSubObject<UILabel>(mTimeLabel);
        AddSubObject<UISprite>(mVipLevel);
        AddSubObject<UISprite>(mStatus);
        AddSubObject<UIButton>(mBtnBuy);
        AddSubObject<UILabel>(mBuyLabel);
        AddSubObject<UILabel>(mRewardTips);
    }

    /// <summary>
    /// Init is called here rather than by the owner, so a freshly instantiated cell is ready for
    /// InitCell at once; if a dictionary lookup throws a UnityException, Init is skipped.
    /// </summary>
    private void Awake()
    {
        try
        {
            string bindMoney = Config.GetDictionary(7510)._CN;
            string bankMoney = Config.GetDictionary(7511)._CN;
            string gold = Config.GetDictionary(7512)._CN;
            string discout = Config.GetDictionary(7513)._CN;
            limitStr = new string[] { string.Empty, bindMoney, bankMoney, gold, discout };
            Init();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,Awake Error:" + e.StackTrace, LogType.Error);
        }
    }

    private void Start()
    {
        try
        {
            UIButton btnIcon = FindSubObject<UIButton>(mBtnIcon);
            if (null != btnIcon)
            {
                UIEventListener.Get(btnIcon.gameObject).onClick += OnItemIconClick;
            }

            UIButton btnBuy = FindSubObject<UIButton>(mBtnBuy);
            if (null != btnBuy)
            {
                UIEventListener.Get(btnBuy.gameObject).onClick += OnBtnBuyClick;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,Awake Error:" + e.StackTrace, LogType.Error);
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// Loads the texture named by bagTexture from Textures/RmbBag under Resources; returns null for
    /// a null bag, and Resources.Load also yields null when the asset is missing, which leaves the
    /// UITexture empty.
    /// </summary>
    private static Texture2D GetRmbBagTexture(RmbBag rmbBag)
    {
        if (rmbBag == null)
            return null;
        return Resources.Load<Texture2D>("Textures/RmbBag/" + rmbBag.bagTexture);
    }

    /// <summary>
    /// DelEffect runs first so a reused cell loses any earlier highlight; a null bag deactivates
    /// the whole cell and returns, so callers can blank out unused slots by passing null.
    /// </summary>
    public void InitCell(RmbBag rmbBag, int pageNum)
    {
        try
        {
            DelEffect();
            this.pageNum = pageNum;
            this.rmbBag = rmbBag;
            if (rmbBag == null)
            { 
                LogManager.Log("RmbBagCell, InitCell RmbBag is NULL !!", LogType.Error);  
                NGUITools.SetActive(gameObject, false);
                return;
            }

            NGUITools.SetActive(gameObject, true);

            FindSubObject<UITexture>(mIcon).mainTexture = GetRmbBagTexture(rmbBag);
            FindSubObject<UILabel>(mNameLabel).text = rmbBag.bagName;
            curPrice = rmbBag.price;
            // The price follows a dictionary text and is wrapped in NGUI colour tags, opened by
            // [FF0000] and closed by [-]; for example, a price of 30 shows that text followed by
            // 30 in red.
            FindSubObject<UILabel>(mPriceLabel).text = "[FF0000]" + Config.GetDictionary(7514)._CN + curPrice +"[-]";
            FindSubObject<UILabel>(mRewardTips).text = GetBuyRewardTips(rmbBag);
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,InitShopCell Error:" + e.StackTrace, LogType.Error);
            return;
        }
    }


    /// <summary>
    /// Returns an empty string when the item id is not in the config table, so the reward tip label
    /// is cleared rather than failing.
    /// </summary>
    private string GetRewardItemName(int itemID)
    {
        Item item = Config.GetItem(itemID);
        if (item == null)
            return string.Empty;

        return item.GetDiscribe();
    }

    /// <summary>
    /// Chooses the reward item that matches the player's career id 1 to 4; any other career falls
    /// back to the first item.
    /// </summary>
    private int GetProfessionRewardItemID(RmbBag rmbBag)
    {
        switch (PersonControl.Instance.careerId)
        {
            case 3:
                return rmbBag.getItemId3();
            case 1:
                return rmbBag.getItemId1();
            case 4:
                return rmbBag.getItemId4();
            case 2:
                return rmbBag.getItemId2();
            default:
                return rmbBag.getItemId1();
        }
    }

    private string GetBuyRewardTips(RmbBag rmbBag)
    {
        string itemName = GetRewardItemName(GetProfessionRewardItemID(rmbBag));
        return itemName;
    }

    private void OnItemIconClick(GameObject button)
    {
        if (rmbBag != null)
        {
        }
    }

	/// <summary>
	/// Reads rmbBag without a null check, so InitCell must have run with a bag first; the highlight
	/// is cleared before the order is built.
	/// </summary>
	private void OnBtnBuyClick(GameObject button)
	{
        DelEffect();
        // 发送SDK充值
        string timeStamp = LoginModelHandle.GetTimeStamp(true);
 
        // The order id is the timestamp string followed directly by the player guid, with no
        // separator.
        string cpOrderId = timeStamp + PersonControl.Instance.guid;//CP生成的唯一订单号
        
        quicksdk.GameRoleInfo roleInfo = new quicksdk.GameRoleInfo(); //设置角色信息，具体参考QuickSDK API文档
        roleInfo.gameRoleBalance = "0";
        roleInfo.gameRoleID = PersonControl.Instance.playerId.ToString ();
        roleInfo.gameRoleLevel = PersonControl.Instance.level.ToString ();
        roleInfo.gameRoleName = PersonControl.Instance.charName;
        roleInfo.partyName = string.Empty;
        roleInfo.serverID = LoginManager.Instance.serverId.ToString();
        roleInfo.serverName = LoginManager.Instance.GetServerName();
        roleInfo.vipLevel = "0";
        roleInfo.roleCreateTime = LoginManager.Instance.GetRoleCreateTime(PersonControl.Instance.playerId);

        quicksdk.OrderInfo orderInfo = new quicksdk.OrderInfo(); //设置订单信息，具体参考QuickSDK API文档
        orderInfo.goodsID = rmbBag.id.ToString();
        orderInfo.goodsName = rmbBag.bagName;
		orderInfo.count = 1;
		// amount carries the bag's configured price, while count is fixed at one bag per order.
		orderInfo.amount = rmbBag.price;
        orderInfo.cpOrderID = cpOrderId;  //CP生成的唯一订单号
		// Extras are colon-separated: guid, bag id, server id, the literal 2 and career id; for
		// example, guid 100, bag 5, server 3 and career 4 give 100:5:3:2:4.
		string extension = string.Format("{0}:{1}:{2}:{3}:{4}", PersonControl.Instance.guid, rmbBag.id.ToString(), LoginManager.Instance.serverId, 2, PersonControl.Instance.careerId);
        orderInfo.extrasParams = extension;
        orderInfo.price = 0.1f;
        orderInfo.quantifier = string.Empty;
        orderInfo.goodsDesc = string.Empty;
        quicksdk.QuickSDK.getInstance().pay ( orderInfo, roleInfo ); //参会参考QuickSDK API文档
    }

    public void BuyBtnClick()
    {
    }

    /// <summary>
    /// AddEffect and DelEffect toggle the sel child; the FindSubObject result is dereferenced
    /// directly, so sel must have been registered by Init.
    /// </summary>
    public void AddEffect()
    {
        Transform effTran = FindSubObject<Transform>(mSel);
        effTran.gameObject.SetActive(true);
    }

    public void DelEffect()
    {
        Transform effTran = FindSubObject<Transform>(mSel);
        effTran.gameObject.SetActive(false);
    }

    /// <summary>
    /// 轮满一次后的动作——至1
    /// </summary>
    void FinishUp()
    {
        Debug.LogError("1");
        // Each callback moves flowEffect to the next corner at the constant speed and names the
        // next callback by string, so the chain runs point2, point3, point4, point1 and back again
        // without end; renaming any of these methods breaks the chain.
        iTween.MoveTo(flowEffect,
                      iTween.Hash("x", point2.transform.position.x,
                                  "y", point2.transform.position.y,
                                  "easeType", iTween.EaseType.linear,
                                  "speed", speed,
                                  "oncomplete", "FinishRight",
                                  "oncompletetarget", this.gameObject));
    }


    /// <summary>
    /// 轮满一次后的动作——至2
    /// </summary>
    void FinishRight()
    {
        Debug.LogError("2");
        iTween.MoveTo(flowEffect,
                      iTween.Hash("x", point3.transform.position.x,
                                  "y", point3.transform.position.y,
                                  "easeType", iTween.EaseType.linear,
                                  "speed", speed,
                                  "oncomplete", "FinishDown",
                                  "oncompletetarget", this.gameObject));
    }


    /// <summary>
    /// 轮满一次后的动作——至3
    /// </summary>
    void FinishDown()
    {
        Debug.LogError("3");
        iTween.MoveTo(flowEffect,
                      iTween.Hash("x", point4.transform.position.x,
                                  "y", point4.transform.position.y,
                                  "easeType", iTween.EaseType.linear,
                                  "speed", speed,
                                  "oncomplete", "FinishLeft",
                                  "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// 轮满一次后的动作——至4
    /// </summary>
    void FinishLeft()
    {
        Debug.LogError("4");
        iTween.MoveTo(flowEffect,
                      iTween.Hash("x", point1.transform.position.x,
                                  "y", point1.transform.position.y,
                                  "easeType", iTween.EaseType.linear,
                                  "speed", speed,
                                  "oncomplete", "FinishUp",
                                  "oncompletetarget", this.gameObject));
    }
}
