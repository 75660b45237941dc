/*
 * Shows one slot of the ingot shop page. InitShopCell turns a YuanbaoShop row into icon, name,
 * price, purchase-limit text, VIP badge, status sprite and buy price, and caches the price, limit
 * and currency mode for the buy flow. Awake builds the limit prefixes and registers child widgets
 * before Start wires the icon and buy buttons. Each frame, Update reads IngotShopManager's server
 * tick to show sale and discount countdowns, re-run InitShopCell when a discount window opens or
 * closes, and drop the slot from the shared registry when its sale ends. The buy button checks the
 * VIP requirement and passes the cached values to BuyItemPanel.
 */
using UnityEngine;
using SHJXCORE;
using System;
using GameData;

public class IngotShopCell : PanelBase
{
    public int pageNum;

    YuanbaoShop Shop;

    Item item_tbl;

    Item Sel;

    /// <summary>
    /// Current price reported by IngotShopManager; shown on the buy button and passed to
    /// BuyItemPanel.
    /// </summary>
    int curPrice;

    /// <summary>
    /// Written by IngotShopManager.GetLimitCount; set to -1 just before that call.
    /// </summary>
    int limitCount;

    bool bUseBindBankMoney;
    string moneyIcon = string.Empty;

    /// <summary>
    /// True while a sale end time is set and still ahead of the server tick; offTime holds that end
    /// as a tick count, 0 when unset.
    /// </summary>
    bool bSaleOff;
    long offTime;

    /// <summary>
    /// True only once the server tick has passed discountOnTime but not discountOffTime; both times
    /// stay set before the window opens so Update can notice the start.
    /// </summary>
    bool bDiscountOff;
    long discountOnTime;
    long discountOffTime;

    /// <summary>
    /// Index 0 is empty and 1 to 4 hold dictionary texts; the first element of Shop.GetLimitCount()
    /// indexes it, so that element must lie in 0..4.
    /// </summary>
    string[] limitStr;

    public override void Init()
    {
        this.AddSubObject<UIButton>(mBtnIcon);
        this.AddSubObject<UIButton>(mSel);
        this.AddSubObject<UITexture>(mIcon);
        this.AddSubObject<UISprite>(mFore);
        this.AddSubObject<UISprite>(mQuality);
        this.AddSubObject<UILabel>(mNameLabel);
        this.AddSubObject<UILabel>(mPriceLabel);
        this.AddSubObject<UISprite>(mPriceLine);
        this.AddSubObject<UILabel>(mLimitLabel);
        this.AddSubObject<UILabel>(mTimeLabel);
        this.AddSubObject<UISprite>(mVipLevel);
        this.AddSubObject<UISprite>(mStatus);
        this.AddSubObject<UIButton>(mBtnBuy);
        this.AddSubObject<UILabel>(mBuyLabel);
    }

    void Awake()
    {
        try
        {
            string labelLimitCnStr1 = Config.GetDictionary(7510)._CN;
            string labelLimitCnStr2 = Config.GetDictionary(7511)._CN;
            string labelLimitCnStr3 = Config.GetDictionary(7512)._CN;
            string labelLimitCnStr4 = Config.GetDictionary(7513)._CN;
            limitStr = new string[] { string.Empty, labelLimitCnStr1, labelLimitCnStr2, labelLimitCnStr3, labelLimitCnStr4 };

            // Init runs here so the sub-objects exist before Start and InitShopCell look them up.
            Init();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,Awake Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void Start()
    {
        try
        {
            UIButton iconButton = this.FindSubObject<UIButton>(mBtnIcon);
            if (null != iconButton)
            {
                UIEventListener.Get(iconButton.gameObject).onClick += OnItemIconClick;
            }

            UIButton buyButton = this.FindSubObject<UIButton>(mBtnBuy);
            if (null != iconButton)
            {
                UIEventListener.Get(buyButton.gameObject).onClick += OnBtnBuyClick;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,Awake Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void Update()
    {
        try
        {
            RefreshLimitTimeLabel();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,Update Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    public void InitShopCell(YuanbaoShop Shop, int pageNum)
    {
        try
        {
            // Hides the mSel child left showing from the shop this slot held before.
            DelEffect();
            this.pageNum = pageNum;
            this.Shop = Shop;
            // A null shop hides the slot; a missing item record returns with the slot visible and
            // its previous widgets unchanged.
            if (null == Shop)
            {
                LogManager.Log("IngotShopCell,InitShopCell YuanbaoShop is NULL !!", LogType.DebugLog);
                NGUITools.SetActive(this.gameObject, false);
                return;
            }

            NGUITools.SetActive(this.gameObject, true);
            item_tbl = Config.GetItem(Shop.saleItem);

            if (null == item_tbl)
            {
                LogManager.Log("IngotShopCell,InitShopCell Item is NULL !!", LogType.DebugLog);
                return;
            }

            // moneyType 1 selects bound currency, which BuyItemPanel checks against both balances;
            // any other value uses the plain balance.
            if (Shop.moneyType == 1)
            {
                bUseBindBankMoney = true;
                moneyIcon = "[sys绑定元宝sys]";
            }
            else
            {
                bUseBindBankMoney = false;
                moneyIcon = "[sys元宝sys]";
            }

            this.FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(item_tbl);
            Color qualtiyColor = UIUtility.GetQualityColor(item_tbl.quality);
            this.FindSubObject<UISprite>(mFore).color = qualtiyColor;
            this.FindSubObject<UISprite>(mQuality).color = qualtiyColor;
            this.FindSubObject<UILabel>(mNameLabel).text = item_tbl.name;
            this.FindSubObject<UILabel>(mNameLabel).color = qualtiyColor;

            curPrice = 0;
            // Returns whether a discount applies and writes the current price; both branches show
            // oldPrice, hiding the line sprite when discounted and showing it otherwise.
            bool bDiscount = IngotShopManager.Instance.GetItemCurrentPrice(Shop, out curPrice);
            if (bDiscount)
            {
                this.FindSubObject<UILabel>(mPriceLabel).text = "[FFC740]" + Config.GetDictionary(7514)._CN + "[-]" + moneyIcon + Shop.oldPrice;
                NGUITools.SetActive(this.FindSubObject<UISprite>(mPriceLine).gameObject, false);
            }
            else
            {
                this.FindSubObject<UILabel>(mPriceLabel).text = "[FF0000]" + Config.GetDictionary(7515)._CN + moneyIcon + Shop.oldPrice + "[-]";
                NGUITools.SetActive(this.FindSubObject<UISprite>(mPriceLine).gameObject, true);
            }

            limitCount = -1;
            bool bLimit = IngotShopManager.Instance.GetLimitCount(Shop, out limitCount);
            // Example: a limit pair of [2, 10] and a manager count of 3 give limitStr[2], the 7516
            // text, then "3/10"; without a limit the label is empty.
            this.FindSubObject<UILabel>(mLimitLabel).text = bLimit ? limitStr[Shop.GetLimitCount()[0]] + Config.GetDictionary(7516)._CN + limitCount + "/" + Shop.GetLimitCount()[1] : string.Empty;

            offTime = 0L;
            bSaleOff = false;
            // An empty string or a literal pair of double quotes both mean no sale end time.
            if (!string.IsNullOrEmpty(Shop.saleOff) && !Shop.saleOff.Equals("\"\""))
            {
                offTime = TimeStamp.GetFormatStrTickCount(Shop.saleOff);
                bSaleOff = true;
            }

            // An end time already behind the server tick clears the sale state.
            if (offTime < IngotShopManager.Instance.ServerTickCount)
            {
                offTime = 0L;
                bSaleOff = false;
            }

            discountOnTime = 0L;
            discountOffTime = 0L;
            bDiscountOff = false;
            // Both bounds must be present. A passed end clears all three values, and a passed
            // start marks the discount live. A future start keeps both times so
            // RefreshLimitTimeLabel can re-init once it arrives.
            if (!string.IsNullOrEmpty(Shop.discountOff) && !Shop.discountOff.Equals("\"\"")
                && !string.IsNullOrEmpty(Shop.discountOn) && !Shop.discountOn.Equals("\"\""))
            {
                discountOnTime = TimeStamp.GetFormatStrTickCount(Shop.discountOn);
                discountOffTime = TimeStamp.GetFormatStrTickCount(Shop.discountOff);
                if (discountOffTime < IngotShopManager.Instance.ServerTickCount)
                {
                    discountOnTime = 0L;
                    discountOffTime = 0L;
                    bDiscountOff = false;
                }
                else if (discountOnTime < IngotShopManager.Instance.ServerTickCount)
                {
                    bDiscountOff = true;
                }
            }

            // The VIP text and badge show only when no timed sale or discount is running; a
            // requirement of 3 uses the sprite "VIP3".
            if (!bSaleOff && !bDiscountOff && Shop.vipNeed[0] > 0)
            {
                this.FindSubObject<UILabel>(mTimeLabel).text = Config.GetDictionary(7517)._CN;
                this.FindSubObject<UISprite>(mVipLevel).spriteName = "VIP" + Shop.vipNeed[0];
            }
            else
            {
                this.FindSubObject<UILabel>(mTimeLabel).text = string.Empty;
                this.FindSubObject<UISprite>(mVipLevel).spriteName = string.Empty;
            }

            // While a timed sale or discount runs, the status sprite is named "99"; otherwise it
            // is named after Shop.mark.
            this.FindSubObject<UISprite>(mStatus).spriteName = bSaleOff || bDiscountOff ? 99 + string.Empty : Shop.mark + string.Empty;
            this.FindSubObject<UILabel>(mBuyLabel).text = moneyIcon + curPrice;
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopCell,InitShopCell Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void OnItemIconClick(GameObject button)
    {
        if (null != item_tbl)
        {
            // Only the template id is filled in; the bag-cell handler receives it with the
            // argument 1.
            ItemData itemData = new ItemData();
            itemData.templateId = item_tbl.id;
            BagCellManager.Instance.OnBagCellClickHandle(itemData, 1);
        }
    }

    void OnBtnBuyClick(GameObject button)
    {
        // Levels above 10 are shown as the prefixed text plus the level minus 10, so a requirement
        // of 12 formats as that prefix followed by 2.
        if (this.Shop.vipNeed[0] > PersonControl.Instance.VipLevel)
        {
            if (this.Shop.vipNeed[0] > 10)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7503)._CN, "至尊VIP" + (this.Shop.vipNeed[0] - 10)), Color.red);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7503)._CN, "VIP" + this.Shop.vipNeed[0]), Color.red);
            }

            return;
        }

        DelEffect();

        // Creates the buy panel on first use, then fetches it and fills it with this slot's cached
        // price, limit, item and currency mode.
        if (null == UIControl.GetPanel(Panels.BuyItemPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.BuyItemPanel);
        }

        BuyItemPanel panel = UIControl.GetPanel(Panels.BuyItemPanel) as BuyItemPanel;
        if (null != panel)
        {
            panel.InitPanel(this.Shop.id, curPrice, limitCount, item_tbl, bUseBindBankMoney, moneyIcon, this);
        }
    }

    void RefreshLimitTimeLabel()
    {
        // With neither a sale end nor a discount end there is nothing to count down, so the method
        // returns at once.
        if (offTime <= 0 && discountOffTime <= 0)
        {
            return;
        }

        long currentTime = IngotShopManager.Instance.ServerTickCount;
        // While the sale runs, the time label shows the 7518 text and the time left until offTime.
        if (offTime > 0 && offTime > currentTime && bSaleOff)
        {
            this.FindSubObject<UILabel>(mTimeLabel).text = Config.GetDictionary(7518)._CN + TimeStamp.GetFormatStrTime(currentTime, offTime);
        }
        else if (bSaleOff)
        {
            IngotShopManager.Instance.shopCellList.Remove(this.Shop.id);

            IngotShopPanel panel = UIControl.GetPanel(Panels.IngotShopPanel) as IngotShopPanel;
            if (null != panel)
            {
                panel.RefreshShopPanel();
            }
        }

        // This text is written after the sale text, so when both windows are live the label keeps
        // the discount countdown.
        if (discountOffTime > 0 && discountOnTime > 0 && discountOffTime > currentTime && discountOnTime < currentTime)
        {
            this.FindSubObject<UILabel>(mTimeLabel).text = Config.GetDictionary(7519)._CN + TimeStamp.GetFormatStrTime(currentTime, discountOffTime);
        }

        // A passed discount end re-runs InitShopCell, which zeroes both discount times so this
        // fires only once.
        if (discountOffTime > 0 && discountOffTime < currentTime)
        {
            InitShopCell(this.Shop, pageNum);
        }

        // A start reached while the flag is still false re-runs InitShopCell, which sets
        // bDiscountOff and stops this check from repeating.
        if (!bDiscountOff && discountOnTime > 0 && discountOnTime < currentTime)
        {
            InitShopCell(this.Shop, pageNum);
        }
    }

    #region UI name

        const string mBtnIcon = "1_Item";
        const string mIcon = "1_Item/Icon";
        const string mFore = "1_Item/Fore";
        const string mQuality = "1_Item/Quality";
        const string mNameLabel = "2_NameLabel";
        const string mPriceLabel = "3_PriceLabel";
        const string mPriceLine = mPriceLabel + "/Bg";
        const string mLimitLabel = "4_LimitLabel";
        const string mTimeLabel = "5_TimeLabel";
        const string mVipLevel = mTimeLabel + "/VipLevel";
        const string mStatus = "6_Status";
        const string mBtnBuy = "7_BtnBuy";
        const string mBuyLabel = "7_BtnBuy/Label";
        const string mSel = "sel";

        /// <summary>
        /// Used as the iTween speed, so each move's duration scales with the distance between
        /// points.
        /// </summary>
        float speed = 0.5f;

        GameObject point1;
        GameObject point2;
        GameObject point3;
        GameObject point4;
        GameObject flowEffect;
    #endregion
	
	public void BuyBtnClick () {

    }

    /// <summary>
    /// Shows the child at mSel; DelEffect hides it and runs on every InitShopCell and buy click.
    /// </summary>
    public void AddEffect()
    {
        Transform effect = FindSubObject<Transform>(mSel);
        effect.gameObject.SetActive(true);
    }

    public void DelEffect()
    {
        Transform effect = FindSubObject<Transform>(mSel);
        effect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each of the four handlers moves flowEffect to the next point at constant linear speed and
    /// names the following handler as oncomplete on this object, so the effect circles point2,
    /// point3, point4, point1 and back without end.
    /// </summary>
    void FinishUp()
    {
        Debug.LogError("1");
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x , "y", point2.transform.position.y , "easeType", iTween.EaseType.linear, "speed", speed, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject));
    }

    void FinishRight()
    {
        Debug.LogError("2");
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", speed, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));
    }

    void FinishDown()
    {
        Debug.LogError("3");
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", speed, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));
    }

    void FinishLeft()
    {
        Debug.LogError("4");
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", speed, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));
    }
}
