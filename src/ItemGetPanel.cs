/*
 * Shows where an item can be obtained. ItemGetPanel fills an item header and up to six link
 * buttons from the item and item-source config tables. Each ItemGetBtn turns one source into a
 * labelled button that closes the panel and opens the matching shop or activity. The panel's
 * InitPanel must run after Init, because it uses the widgets and the button array that Init looks
 * up. For each slot the panel asks GetParaId for a source id: a positive id calls the button's own
 * InitPanel with the slot number, and any other value hides the button. The button then reads that
 * slot number as an ItemUrlBtnType to choose its label and click action, and param1 and param2
 * pass through unchanged to the ingot shop call.
 */
using UnityEngine;

/// <summary>
/// One source button. InitPanel stores the slot, id and extra arguments that OnUrlBtnClick later
/// reads, so InitPanel must run before the first click.
/// </summary>
public class ItemGetBtn : MonoBehaviour
{
    private const string mLabel = "1_Label";
    private const string mBtnUrl = "0_Bg";

    private UILabel label;
    private UIButton btnUrl;

    private int index;
    private int id;
    private int uiFuncType;
    private CommonActivityReference tbl;
    private object param1;
    private object param2;

    /// <summary>
    /// Slot numbers as the button reads them: 1 and 6 are matched exactly, and every other slot
    /// from 2 upward falls into the activity branch, because both methods test index &gt;= Copy
    /// only after the two exact checks.
    /// </summary>
    enum ItemUrlBtnType
    {
        IngotShop = 1,
        Copy = 2,
        Shop = 6,
    }

    void Awake()
    {
        // These children are found by name in Awake, and Awake must run before InitPanel, which
        // writes to label.
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
        btnUrl = transform.FindChild(mBtnUrl).GetComponent<UIButton>();
    }

    // Use this for initialization
    void Start()
    {
        // The click handler is attached in Start, after Awake has set btnUrl.
        UIEventListener.Get(btnUrl.gameObject).onClick += new UIEventListener.VoidDelegate(OnUrlBtnClick);
    }

    //用于初始化面板
    public void InitPanel(int index, int id, int uiFuncType, object param1 = null, object param2 = null)
    {
        this.index = index;
        this.id = id;
        this.uiFuncType = uiFuncType;
        this.param1 = param1;
        this.param2 = param2;

        // Example: slot 1 gets one fixed dictionary label and slot 6 another, while a slot such as
        // 3 with id 5 reads activity row 5 for its name.
        if (index == (int)ItemUrlBtnType.IngotShop)
        {
            label.text = Config.GetDictionary(9745)._CN;
        }
        else if (index == (int)ItemUrlBtnType.Shop)
        {
            label.text = Config.GetDictionary(9746)._CN;
        }
        else if (index >= (int)ItemUrlBtnType.Copy)
        {
            // tbl is kept for the click handler, which uses its openLevel to block locked
            // activities.
            tbl = Config.GetCommonActivityReference(id);
            if (tbl != null)
            {
                // When the player's level is below openLevel, the dictionary format string is
                // filled with that level and appended to the name; at or above it nothing is
                // appended. Example: openLevel 30 and level 25 give the name plus the formatted
                // text for 30.
                label.text = tbl.name + (PersonControl.Instance.level >= tbl.openLevel ? string.Empty : string.Format(Config.GetDictionary(7025)._CN,tbl.openLevel));
            }
        }
    }

    void OnUrlBtnClick(GameObject button)
    {
        // Locked activity slots 2 to 5 show a floating tip and return here, so the item panel
        // stays open. This check does not apply to slot 1, to slot 6, or to a slot whose tbl is
        // null.
        if (index >= (int)ItemUrlBtnType.Copy && index < (int)ItemUrlBtnType.Shop && tbl != null && PersonControl.Instance.level < tbl.openLevel)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9747)._CN, Color.red, 0);
            return;
        }

        // For every slot that passes the level check, the item panel is unloaded and second-level
        // UI hidden before the target opens, even when the id below matches no case.
        if(null != UIControl.GetPanel(Panels.ItemGetPanel))
            UIControl.GetPanel(Panels.ItemGetPanel).UnLoad(Panels.ItemGetPanel);

        UIControl.Instance.PanelManager.HideAllSecendLevelUI();

        if (index == (int)ItemUrlBtnType.IngotShop)
        {
            // uiFuncType is the value GetIngotFuncType took from ingotShopId, cast back to the
            // enum here.
            SHJXCORE.Singleton<IngotShopManager>.Instance.OpenIngotShopByItem(id, (OpenUIFuncUtil.Enum_UIFuncType)uiFuncType, param1, param2);
        }
        else if (index == (int)ItemUrlBtnType.Shop)
        {
            // Init must come before GetPanel; if the cast gives null, nothing is shown.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
            ShopPanel panel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
            if (null != panel)
            {
                panel.Show(true);
                panel.ShowPanel(2);
            }
        }
        else if (index >= (int)ItemUrlBtnType.Copy)
        {
            // Maps an activity id to the call that opens it. Every case except 7 opens
            // ActivityPanelNew with a sub-id, id 7 opens the copy scene panel, and an id with no
            // case opens nothing.
            switch (id)
            {
                case 5:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 104);
                    break;
                case 6:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 105);
                    break;
                case 4:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 106);
                    break;
                case 1:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 1);
                    break;
                case 8:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel, 8);
                    break;
                case 21:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.JianDanQinXin, 21);
                    break;
                case 7:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCopyScenePanel(CopyScenePanel.OpenPanelType.Default);
                    break;
                case 16:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WorldBoss, 16);
                    break;
                case 19:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 107);
                    break;
                case 22:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ChaoDuYouHun, 22);
                    break;
            }
        }
    }
}

/// <summary>
/// Panel showing an item's icon and name plus one ItemGetBtn per source slot.
/// </summary>
public class ItemGetPanel : PanelBase
{
    private const string mClose = "0_Bg";
    private const string mItemBg = "2_Item/0_Bg";
    private const string mItemIcon = "2_Item/1_Icon";
    private const string mItemName = "2_Item/2_Label";
    private const string mScrollView = "3_Scroll View";
    private const string mScrollGrid = "3_Scroll View/Grid";
    private const string mUrlBtn = "3_Scroll View/Grid/";

    private UISprite itemBg;
    private UITexture itemIcon;
    private UILabel itemName;
    private UIScrollView scrollView;
    private UIGrid grid;
    private Item item_tbl;

    /// <summary>
    /// Six slots, which Init fills at index i - 1 for slot numbers IngotShop through Shop.
    /// </summary>
    private ItemGetBtn[] itemGetBtnArr = new ItemGetBtn[6];

    public override void Init()
    {
        base.Init();

        //设置关闭按钮的事件
        UIButton close = AddSubObject<UIButton>(mClose);
        UIEventListener.Get(close.gameObject).onClick += OnCloseBtnClick;

        itemBg = AddSubObject<UISprite>(mItemBg);
        itemIcon = AddSubObject<UITexture>(mItemIcon);
        itemName = AddSubObject<UILabel>(mItemName);
        scrollView = AddSubObject<UIScrollView>(mScrollView);
        grid = AddSubObject<UIGrid>(mScrollGrid);

        // Each button is found under the grid by its slot number; for example, slot 1 is at
        // "3_Scroll View/Grid/1".
        for (int i = (int)ItemGetType.IngotShop; i <= (int)ItemGetType.Shop; i++)
        {
            itemGetBtnArr[i - 1] = AddSubObject<ItemGetBtn>(mUrlBtn + i);
        }

        UIEventListener.Get(itemIcon.gameObject).onClick += OnItemIconClick;
    }

    // Use this for initialization
    void Start()
    {
        // The panel is moved to the higher UI layer once, when it starts.
        UIControl.Instance.SetHigherUILayer(gameObject, transform);
    }

    void OnEnable()
    {
        // Each show switches to the higher UI camera, and OnDisable switches back on each hide, so
        // the two calls stay paired.
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    public void InitPanel(int itemId, object param1 = null, object param2 = null)
    {
        try
        {
            // An unknown item id leaves the panel as it was, header and buttons included.
            item_tbl = Config.GetItem(itemId);
            if (item_tbl != null)
            {
                itemBg.color = UIUtility.GetQualityColor(item_tbl.quality);
                itemIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
                // The name is wrapped in the quality's NGUI colour code and closed with [-], so
                // the dictionary text after it uses the label's default colour.
                itemName.text = UIUtility.GetEncodeColor(item_tbl.quality) + "【" + item_tbl.name + "】[-]" + Config.GetDictionary(9748)._CN;

                ItemGet itemGet_tbl = Config.GetItemGet(itemId);
                // Without an ItemGet row the buttons are not touched, but the grid is still
                // repositioned.
                if (itemGet_tbl != null)
                {
                    for (int i = (int)ItemGetType.IngotShop; i <= (int)ItemGetType.Shop; i++)
                    {
                        int paraId = GetParaId(itemGet_tbl, i);
                        // This loop only deactivates buttons for ids of zero or below; it never
                        // activates one.
                        if (paraId > 0)
                        {
                            // The third argument is the function type from the second
                            // comma-separated part of ingotShopId, while GetParaId uses only its
                            // first comma-separated part as the id.
                            itemGetBtnArr[i - 1].InitPanel(i, paraId, GetIngotFuncType(itemGet_tbl.ingotShopId), param1, param2);
                        }
                        else
                        {
                            NGUITools.SetActive(itemGetBtnArr[i - 1].gameObject, false);
                        }
                    }
                }

                // Reposition runs after the hiding so the grid packs the remaining buttons, and
                // then the scroll view goes back to its start.
                grid.Reposition();
                scrollView.ResetPosition();
            }
        }
        catch (UnityException e)
        {
            // Only UnityException is caught and logged with its stack trace; other exception types
            // leave this method.
            LogManager.Log("ItemGetPanel,InitPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Returns the source id for a slot, or 0 for a null row or an unknown slot; InitPanel hides
    /// any slot that gets 0.
    /// </summary>
    public int GetParaId(ItemGet itemGet_tbl, int index)
    {
        if (itemGet_tbl == null)
        {
            return 0;
        }

        switch (index)
        {
            case (int)ItemGetType.IngotShop:
                {
                    //元宝商城
                    string[] id = itemGet_tbl.ingotShopId.Split(',');
                    // Only the first field is used as the shop id; an empty or non-numeric field
                    // gives zero, which hides the slot.
                    int ingotShopId;
                    int.TryParse(id[0], out ingotShopId);
                    return ingotShopId;
                }
            // The four activity slots read copyId1 to copyId4 directly.
            case (int)ItemGetType.ActivityNumberOne:
                {
                    return itemGet_tbl.copyId1;
                }
            case (int)ItemGetType.ActivityNumberTwo:
                {
                    return itemGet_tbl.copyId2;
                }
            case (int)ItemGetType.ActivityNumberThree:
                {
                    return itemGet_tbl.copyId3;
                }
            case (int)ItemGetType.ActivityNumberFour:
                {
                    return itemGet_tbl.copyId4;
                }
            case (int)ItemGetType.Shop:
                {
                    return itemGet_tbl.shopId;
                }
            default:
                {
                    return 0;
                }
        }
    }

    private int GetIngotFuncType(string ingotShopId)
    {
        // Example: "12,3" gives 3, while "12" or "12,x" gives 0 because the second field is
        // missing or not a number.
        string[] parts = ingotShopId.Split(',');
        int funcType;
        return parts.Length > 1 && int.TryParse(parts[1], out funcType) ? funcType : 0;
    }

    void OnCloseBtnClick(GameObject button)
    {
        // Closes this panel through PanelBase under its own panel key.
        UnLoad(Panels.ItemGetPanel);
    }

    void OnItemIconClick(GameObject button)
    {
        // item_tbl stays null until InitPanel finds an item, so clicks before that do nothing.
        if (item_tbl != null)
        {
            SHJXCORE.Singleton<BagTipsManager>.Instance.OnAwardItemShow(item_tbl);
        }
    }
}
