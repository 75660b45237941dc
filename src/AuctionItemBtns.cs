/*
 * A popup of actions for one listing in another player's sale list: buy, view the item, chat with
 * the seller, or close. AuctionItem.OnSelfClick creates it and calls Init with the row's listing
 * and the row itself. Every action destroys the popup once it has started its work.
 */
using UnityEngine;

public class AuctionItemBtns : MonoBehaviour
{
    public delegate void OnBuyHandle();

    private OnBuyHandle onBuyHandle;

    private AuctionData data;
    private AuctionItem auctionItem;

    #region Init

    void Awake()
    {
        data = new AuctionData();
        data.Reset();

        UIButton btnBuy = transform.FindChild("BtnBuy").GetComponent<UIButton>();
        UIEventListener.Get(btnBuy.gameObject).onClick += OnBtnBuyClick;

        UIButton btnViewItem = transform.FindChild("BtnViewItem").GetComponent<UIButton>();
        UIEventListener.Get(btnViewItem.gameObject).onClick += OnBtnViewItemClick;

        UIButton btnChat = transform.FindChild("BtnChat").GetComponent<UIButton>();
        UIEventListener.Get(btnChat.gameObject).onClick += OnBtnChatClick;

        UIButton btnClose = transform.FindChild("BtnClose").GetComponent<UIButton>();
        UIEventListener.Get(btnClose.gameObject).onClick += OnBtnCloseClick;

        UIButton BtnArrow = transform.FindChild("BtnArrow").GetComponent<UIButton>();
        // BtnArrow goes through EventDelegate, which needs a handler without parameters; this is
        // why the second OnBtnCloseClick overload exists.
        EventDelegate.Add(BtnArrow.onClick, OnBtnCloseClick);

        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// An invalid listing leaves the popup with its reset copy and no buy callback.
    /// </summary>
    public void Init(AuctionData data, AuctionItem auctionItem)
    {
        if (null == data || !data.bVaild)
            return;

        this.data.Init(data);
        this.auctionItem = auctionItem;

        AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
        if (null != panel)
        {
            // Each call adds BuyHandle again, so a second Init would make a single purchase call
            // it twice.
            onBuyHandle += panel.BuyHandle;
        }
    }

    #endregion

    #region Clicked

    /// <summary>
    /// The popup is destroyed right after the confirmation is shown, and also when the item id has
    /// no config entry. The OK callback runs later from the captured listing, row and buy callback.
    /// </summary>
    void OnBtnBuyClick(GameObject button)
    {
        Item item = Config.GetItem(data.itemId);
        if (null != item)
        {
            // 取消,确认
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(8704)._CN,data.price,data.stackCount, item.name),
                ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                // This is only a local check against the player's gold. With 500 gold and a price
                // of 600, the buy request is never sent and the charge prompt appears instead.
                if (PersonControl.Instance.GetPlayerGold(false) >= data.price)
                {
                    AuctionManager.Instance.SendAskBuyAuctionItemMsg(data.itemGuid);

                    // 关闭本窗口
                    if (null != auctionItem)
                    {
                        // Removes the list row the popup was opened from, before the server has
                        // answered the buy request.
                        GameObject.DestroyImmediate(auctionItem.gameObject);
                    }

                    // 刷新银币数量 刷新列表
                    onBuyHandle();
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(8705)._CN,
                        ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        AuctionPanel auctionPanel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
                        if (auctionPanel != null)
                        {
                            auctionPanel.UnLoad(Panels.AuctionPanel);
                        }
                        ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
                    },null);
                }
            }, null);
        }

        NGUITools.DestroyImmediate(gameObject);
    }

    void OnBtnViewItemClick(GameObject button)
    {
        // A fresh, reset ItemData with only templateId set stands for the item; no other data from
        // the listing is passed to the bag cell handler.
        ItemData itemData = new ItemData();
        itemData.Reset();
        itemData.templateId = data.itemId;

        BagCellManager.Instance.OnBagCellClickHandle(itemData, 1);

        NGUITools.DestroyImmediate(gameObject);
    }

    void OnBtnChatClick(GameObject button)
    {
        // The popup's GameObject is captured before the auction panel is unloaded. It is destroyed
        // last, after the chat panel has been opened on the seller's guid and name.
        GameObject nextPanel = gameObject;

        // 关闭拍卖行
        if (null != UIControl.GetPanel(Panels.AuctionPanel))
        {
            UIControl.GetPanel(Panels.AuctionPanel).UnLoad(Panels.AuctionPanel);
        }

        // 初始化聊天窗口
        var chatPanel = SHJXCORE.Singleton<IChatManager>.Instance.InitChatPanel();
        chatPanel.Show(true);
        chatPanel.OnPersonalState(data.playerGuid, -1, data.playerName, false);

        if (null != nextPanel)
        {
            NGUITools.Destroy(nextPanel);
        }
    }

    void OnBtnCloseClick(GameObject button)
    {
        NGUITools.DestroyImmediate(gameObject);
    }

    void OnBtnCloseClick()
    {
        NGUITools.DestroyImmediate(gameObject);
    }

    void OnSelfClick(GameObject button)
    {
        NGUITools.DestroyImmediate(gameObject);
    }
    #endregion
}
