/*
 * Runs the quantity dialog for buying one shop item. IngotShopCell calls InitPanel with the unit
 * price, purchase limit, item record and currency mode, and the player types a quantity on ten
 * digit buttons. The panel keeps the count label, the total price and its colour in step as digits
 * are entered. Init must run before Start and InitPanel, because both look up children registered
 * there. Confirming checks the balance, sends the purchase through IngotShopManager (after a
 * confirm dialog when bound currency alone falls short) and unloads the panel.
 */
using UnityEngine;
using Engine.Utility;
using Engine;
using System.Text;
using SHJXCORE;

public class BuyItemPanel : PanelBase
{
    public delegate void OnBuyBtnClick();

    OnBuyBtnClick onBuyBtnClick;

    int shopId;

    /// <summary>
    /// Unit price; every price label shows count times this value.
    /// </summary>
    int price;
    string moneyIcon = string.Empty;

    /// <summary>
    /// Purchase cap from the cell; InitPanel treats zero or less as no cap.
    /// </summary>
    int limitCount;

    /// <summary>
    /// Highest quantity the digit buttons can reach, worked out in InitPanel from the item's
    /// composition and limitCount.
    /// </summary>
    int maxCount;

    /// <summary>
    /// Quantity being entered; OnNumBtnClick re-reads it from the count label before each digit, so
    /// the label and this field must agree.
    /// </summary>
    int count = 1;

    /// <summary>
    /// When set, CheckMoneyEnough counts bindBankMoney and bankMoney together instead of bankMoney
    /// alone.
    /// </summary>
    bool bUseBindBankMoney;

    Item item_tbl;

    public BuyItemPanel()
    {
    }

    //Init
    public override void Init()
    {
        base.Init();
        try
        {
            this.AddSubObject<UILabel>(mNameLabel);
            this.AddSubObject<UIButton>(mBtnClose);
            this.AddSubObject<UILabel>(mCountLabel);
            this.AddSubObject<UIButton>(mBtnClear);
            this.AddSubObject<UIButton>(mBtnYes);
            this.AddSubObject<UILabel>(mPriceTitle);
            this.AddSubObject<UILabel>(mPriceLabel);

            // One builder is reused for all ten paths; clearing Length each pass keeps earlier
            // names out of the next path.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 10; i++)
            {
                sb.Length = 0;
                // Paths run from "6_NumBtns/0" to "6_NumBtns/9"; OnNumBtnClick takes the digit
                // from the button object's name, so those child names must be plain digits.
                UIButton btn = this.AddSubObject<UIButton>(sb.Append(mBtnNum + i).ToString());
                UIEventListener.Get(btn.gameObject).onClick += OnNumBtnClick;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,Init Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    //Show
    public override void Show(bool active)
    {
        base.Show(active);
    }

    //Unload
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    void Start()
    {
        try
        {

            UIButton closeButton = this.FindSubObject<UIButton>(mBtnClose);
            if (null != closeButton)
            {
                UIEventListener.Get(closeButton.gameObject).onClick += OnBtnCloseClick;
            }

            UIButton clearButton = this.FindSubObject<UIButton>(mBtnClear);
            if (null != clearButton)
            {
                UIEventListener.Get(clearButton.gameObject).onClick += OnBtnClearClick;
            }

            UIButton yesButton = this.FindSubObject<UIButton>(mBtnYes);
            if (null != clearButton)
            {
                UIEventListener.Get(yesButton.gameObject).onClick += OnBtnYesClick;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,Start Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    public void InitPanel(int shopId, int price, int limitCount, Item item_tbl, bool bUseBindBankMoney, string moneyIcon, IngotShopCell shopCell)
    {
        try
        {
            this.shopId = shopId;
            this.price = price;
            this.limitCount = limitCount;
            this.bUseBindBankMoney = bUseBindBankMoney;
            this.moneyIcon = moneyIcon;
            this.item_tbl = item_tbl;
            // Each opening starts from a quantity of one, whatever was entered before.
            count = 1;
            maxCount = int.MaxValue;

            this.FindSubObject<UILabel>(mCountLabel).text = count + string.Empty;
            this.FindSubObject<UILabel>(mPriceLabel).text = moneyIcon + count * price;
            this.FindSubObject<UILabel>(mNameLabel).text = item_tbl.name;
            this.FindSubObject<UILabel>(mNameLabel).color = UIUtility.GetQualityColor(item_tbl.quality);

            // Colours are set with count 1 before maxCount is known; the check only uses count and
            // price, so the order does not matter.
            SetLabelColor();

            // Example: composition 99 and limitCount 5 give maxCount 5; composition 0 gives 1; a
            // limitCount of 0 or below leaves the composition cap in place.
            if (item_tbl.composition > 0)
            {
                if (maxCount > item_tbl.composition)
                {
                    maxCount = item_tbl.composition;
                }
            }
            else
            {
                maxCount = 1;
            }

            if (maxCount > limitCount && limitCount > 0)
            {
                maxCount = limitCount;
            }

            // Each call replaces the handler with this cell's.
            onBuyBtnClick = shopCell.BuyBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,InitPanel Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void OnNumBtnClick(GameObject button)
    {
        try
        {
            int result = 0;
            // A name that is not a number leaves result at 0, so the press acts like the 0 key.
            int.TryParse(button.name, out result);
            int.TryParse(this.FindSubObject<UILabel>(mCountLabel).text, out count);
            // Appends the digit: label "12" plus key 3 gives 123, which the clamp below turns into
            // 99 when maxCount is 99.
            count = count * 10 + result;

            if (count > maxCount)
            {
                count = maxCount;
            }

            this.FindSubObject<UILabel>(mCountLabel).text = count + string.Empty;
            this.FindSubObject<UILabel>(mPriceLabel).text = moneyIcon + count * price;
            SetLabelColor();
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,OnNumBtnClick Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void OnBtnClearClick(GameObject button)
    {
        // A zero total needs no balance check, so both labels turn black directly; the next digit
        // press then builds a fresh number from 0.
        count = 0;
        this.FindSubObject<UILabel>(mCountLabel).text = count + string.Empty;
        this.FindSubObject<UILabel>(mPriceLabel).text = moneyIcon + count * price;
        this.FindSubObject<UILabel>(mPriceTitle).color = Color.black;
        this.FindSubObject<UILabel>(mPriceLabel).color = Color.black;
    }

    void OnBtnYesClick(GameObject button)
    {
        try
        {
            // Blocks an empty order with a floating tip and leaves count at zero.
            if (count <= 0)
            {
                count = 0;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7509)._CN, Color.red);
                return;
            }

            // Passing true makes the check show the matching shortage tip when it fails.
            if (!CheckMoneyEnough(true))
            {
                return;
            }

            // Example: price 10, count 5 and bindBankMoney 30 give a total of 50, so the dialog is
            // formatted with the 20 that bound currency cannot cover; the order is sent only if OK
            // is pressed.
            if (bUseBindBankMoney && count * price > PersonControl.Instance.bindBankMoney)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(7506)._CN, count * price - PersonControl.Instance.bindBankMoney), ConfirmTipsType.Cancel_Ok_Button, delegate()
                {
                    // Reads shopId and count when OK is pressed, not when the dialog opens.
                    IngotShopManager.Instance.SendBuyIngotShopItemMsg(shopId, count);
                }, null);

                // The panel closes at once in both branches, without waiting for the dialog's
                // answer.
                OnBtnCloseClick(null);
            }
            else
            {
                IngotShopManager.Instance.SendBuyIngotShopItemMsg(shopId, count);
                OnBtnCloseClick(null);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,OnBtnYesClick Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.BuyItemPanel);
    }

    void SetLabelColor()
    {
        if (!CheckMoneyEnough(false))
        {
            this.FindSubObject<UILabel>(mPriceTitle).color = Color.red;
            this.FindSubObject<UILabel>(mPriceLabel).color = Color.red;
        }
        else
        {
            this.FindSubObject<UILabel>(mPriceTitle).color = Color.black;
            this.FindSubObject<UILabel>(mPriceLabel).color = Color.black;
        }
    }

    /// <summary>
    /// Compares count times price with bankMoney, or with the sum of both balances in bound mode;
    /// bind 30 plus bank 20 covers a total of 50 but not 51.
    /// </summary>
    bool CheckMoneyEnough(bool bShowTips)
    {
        bool result = false;
        if (bUseBindBankMoney)
        {
            result = PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= count * price;
            if (bShowTips && !result)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7505)._CN, Color.red);
            }
        }
        else
        {
            result = PersonControl.Instance.bankMoney >= count * price;
            if (bShowTips && !result)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7504)._CN, Color.red);
            }
        }
        return result;
    }

    #region UI name

        /// <summary>
        /// Child paths under the panel; the numeric prefixes are part of the object names.
        /// </summary>
        const string mNameLabel = "2_NameLabel";
        const string mBtnClose = "1_CloseBtn";
        const string mCountLabel = "4_CountLabel";
        const string mBtnClear = "5_BtnClear";
        const string mBtnYes = "7_BtnYes";
        const string mPriceTitle = "8_PriceLabel";
        const string mPriceLabel = "9_PriceLabel";
        /// <summary>
        /// The trailing slash lets appending a digit yield a child path.
        /// </summary>
        const string mBtnNum = "6_NumBtns/";

    #endregion
}
