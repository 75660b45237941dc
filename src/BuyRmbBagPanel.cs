/*
 * Shows a purchase dialog for one RmbBag. Init registers the name, count and price labels and the
 * close, clear and confirm buttons by child path, and Start wires the close and confirm clicks.
 * InitPanel has to run before each display to load the bag, the price and the calling cell's buy
 * handler. Closing unloads the panel through the panel manager under Panels.BuyRmbBagPanel.
 */
using UnityEngine;
using shopv2;
using GCGame;
using GCGame.Table;
using ST = Shop_Table;
using StringKit;
using QCommonPlatform;

public class BuyRmbBagPanel : PanelBase
{
    private const string mNameLabel = "2_NameLabel";

    private const string mBtnClose = "1_CloseBtn";

    private const string mCountLabel = "4_CountLabel";

    private const string mBtnClear = "5_BtnClear";

    private const string mBtnYes = "7_BtnYes";

    private const string mPriceTitle = "8_PriceLabel";

    private const string mPriceLabel = "9_PriceLabel";

    private const string mBtnNum = "6_NumBtns/";

    private int price = 0;

    private int count = 1;

    private RmbBag rmbBag;

    public delegate void OnBuyBtnClick(); 

    private OnBuyBtnClick onBuyBtnClick;

    /// <summary>
    /// Each AddSubObject call registers the child at the path in the matching constant, so the
    /// later FindSubObject calls in InitPanel and SetLabelColor depend on these registrations; only
    /// UnityException is caught here.
    /// </summary>
    public override void Init()
    {
        base.Init();
        try
        {
            AddSubObject<UILabel>(mNameLabel);
            AddSubObject<UIButton>(mBtnClose);
            AddSubObject<UILabel>(mCountLabel);
            AddSubObject<UIButton>(mBtnClear);
            AddSubObject<UIButton>(mBtnYes);
            AddSubObject<UILabel>(mPriceTitle);
            AddSubObject<UILabel>(mPriceLabel);
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,Init Error:" + e.StackTrace, LogType.Error);
            return;
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    void Start()
    {
        try
        {
            UIButton close = FindSubObject<UIButton>(mBtnClose);
            if (null != close)
            {
                UIEventListener.Get(close.gameObject).onClick += OnBtnCloseClick;
            }
            UIButton btnYes = FindSubObject<UIButton>(mBtnYes);
            if (null != btnYes)
            {
                UIEventListener.Get(btnYes.gameObject).onClick += OnBtnYesClick;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,Start Error:" + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Resets the quantity to 1 on every call, so the count shown never carries over from an
    /// earlier bag, then sets both price labels to black through SetLabelColor.
    /// </summary>
    public void InitPanel(RmbBag rmbBag, int price, RmbBagCell shopCell)
    {
        try
        {
            this.rmbBag = rmbBag;
            this.price = price;
            count = 1;
            FindSubObject<UILabel>(mCountLabel).text = count + string.Empty;
            SetLabelColor();

            // Each call replaces the handler with this cell's.
            onBuyBtnClick = shopCell.BuyBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,InitPanel Error:" + e.StackTrace, LogType.Error);
        }
    }

    private void OnBtnYesClick(GameObject button)
    {
        try
        {
        }
        catch (UnityException e)
        {
            LogManager.Log("BuyItemPanel,OnBtnYesClick Error:" + e.StackTrace, LogType.Error);
        }
    }

    private void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.BuyRmbBagPanel);
    }

    /// <summary>
    /// Relies on Init having registered both price labels, because the FindSubObject results are
    /// dereferenced without a check.
    /// </summary>
    private void SetLabelColor()
    {
        FindSubObject<UILabel>(mPriceTitle).color = Color.black;
        FindSubObject<UILabel>(mPriceLabel).color = Color.black;
    }
}
