/*
 * Lets the player give flowers to another player. Init binds the child widgets by path and hooks
 * the buttons, and InitFlowerGridPanel fills the grid with one FlowerItemPanel per entry of
 * FlowerItem.m_dicValues, handing each cell this panel. OnOneFlowerItemClick stores the chosen
 * flower's two tables, and RefreshItemCount reads how many the player owns into HaveCout. HaveCout
 * bounds the give count that the left and right buttons step through UpdateGiveCountLabel.
 * SetTargetPlayerInfo has to be called before the give button is pressed, since
 * OnGiveFlowerButtonClick sends whatever guid, name and sex were last stored.
 */
using System;
using UnityEngine;

public class GiveFlowerPanel : PanelBase
{
    private const string closeButtonPath = "0_BackBtn";
    private const string flowerGridPath = "1_ScrollView/ScrollGrid";
    private const string leftButtonPath = "2_PageButtons/1_Left";
    private const string countLabelPath = "2_PageButtons/2_CountLabel";
    private const string rightButtonPath = "2_PageButtons/3_Right";
    private const string ownCountLabelPath = "2_PageButtons/4_OwnCountLabel";
    private const string giveButtonPath = "3_Bottoms/0_GiveButton";
    private const string buyButtonPath = "3_Bottoms/1_BuyButton";

    private GameObject flowerItemPrefab;
    private System.Collections.Generic.List<FlowerItemPanel> flowerItemList = new System.Collections.Generic.List<FlowerItemPanel>();

    private Item flowerItemTbl;
    private FlowerItem flowerBaseTbl;

    private UIButton closeButton;
    private UIGrid flowerGrid;
    private UIImageButton leftButton;
    private UILabel countLabel;
    private UIImageButton rightButton;
    private UILabel ownCountLabel;
    private UIImageButton giveButton;
    private UIImageButton buyButton;

    private int curGiveCount { get; set; }

    private long playerGuid { get; set; }

    private string playerName { get; set; }
    private int sexId { get; set; }
    /// <summary>
    /// Set only when Init finishes without an exception; OnEnable checks it so the grid is never
    /// filled before the widgets and prefab are bound.
    /// </summary>
    private bool bInit = false;


    /// <summary>
    /// Owned count of the selected flower. It stays 0 until RefreshItemCount runs with a flower
    /// selected, and while it is 0 the give count is pinned to 1.
    /// </summary>
    private int HaveCout = 0;

    private int playerCareerId { get; set; }

    /// <summary>
    /// 初始化面板
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();

            flowerItemPrefab = Resources.Load<GameObject>("UI/Main/Social/FlowerItem");

            closeButton = AddSubObject<UIButton>(closeButtonPath);
            EventDelegate.Add(closeButton.onClick, OnCloseButtonClick);

            flowerGrid = AddSubObject<UIGrid>(flowerGridPath);

            leftButton = AddSubObject<UIImageButton>(leftButtonPath);
            UIEventListener.Get(leftButton.gameObject).onClick = OnLeftButtonClick;

            countLabel = AddSubObject<UILabel>(countLabelPath);

            rightButton = AddSubObject<UIImageButton>(rightButtonPath);
            UIEventListener.Get(rightButton.gameObject).onClick = OnRightButtonClick;

            ownCountLabel = AddSubObject<UILabel>(ownCountLabelPath);

            giveButton = AddSubObject<UIImageButton>(giveButtonPath);
            UIEventListener.Get(giveButton.gameObject).onClick = OnGiveFlowerButtonClick;

            buyButton = AddSubObject<UIImageButton>(buyButtonPath);
            UIEventListener.Get(buyButton.gameObject).onClick = OnBuyFlowerButtonClick;

            bInit = true;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Refills the grid each time the panel is re-enabled after Init. On the first activation both
    /// this and Start can run, which is harmless because InitFlowerGridPanel reuses cells already
    /// in flowerItemList.
    /// </summary>
    private void OnEnable()
    {
        if (bInit)
            InitFlowerGridPanel();
    }

    private void Start()
    {
        InitFlowerGridPanel();
    }

    public void SetTargetPlayerInfo(long guid, string pName, int careerId, int sexId)
    {
        this.playerGuid = guid;
        this.playerName = pName;
        this.playerCareerId = careerId;
        this.sexId = sexId;
    }

    private void InitFlowerGridPanel()
    {
        try
        {
            FlowerItem flowerItem = null;
            GameObject flowerItemGo = null;
            FlowerItemPanel flowePanel = null;

            int index = 0;
            // The n-th dictionary entry is bound to flowerItemList[n], so only entries beyond the
            // cached cells create new children from the prefab. Cached cells past the dictionary's
            // count are left as they are.
            foreach (var item in FlowerItem.m_dicValues)
            {
                flowerItem = item.Value;

                if (index < flowerItemList.Count)
                {
                    flowePanel = flowerItemList[index];
                }
                else
                {
                    flowerItemGo = NGUITools.AddChild(flowerGrid.gameObject, flowerItemPrefab);
                    flowePanel = flowerItemGo.GetComponent<FlowerItemPanel>();
                    flowePanel.Init();
                    flowerItemList.Add(flowePanel);
                }

                flowePanel.SetFlowerItemInfo(this, flowerItem);
                flowePanel.SetFirstItemClick(index == 0);
                index++;
            }

            flowerGrid.repositionNow = true;

            // Every refill resets the shown give count to 1.
            UpdateGiveCountLabel(1);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Wraps the requested count into 1..HaveCout. With HaveCout 3, a request of 0 from the left
    /// button gives 3 and a request of 4 from the right button gives 1. With HaveCout 0 the result
    /// is always 1.
    /// </summary>
    private void UpdateGiveCountLabel(int targetCout)
    {
        if (HaveCout == 0)
        {
            targetCout = 1;
        }
        else if (targetCout < 1)
        {
            targetCout = HaveCout;
        }
        else if (targetCout > HaveCout)
        {
            targetCout = 1;
        }

        curGiveCount = targetCout;
        countLabel.text = curGiveCount.ToString();
    }

    public void OnOneFlowerItemClick(FlowerItem flowerTbl, Item flowerITbl)
    {
        flowerBaseTbl = flowerTbl;
        flowerItemTbl = flowerITbl;

        RefreshItemCount();
    }

    /// <summary>
    /// Does nothing when no flower has been selected. curGiveCount is not touched here, so a lower
    /// HaveCout only takes effect on the next left or right press.
    /// </summary>
    public void RefreshItemCount()
    {
        if (flowerItemTbl != null)
        {
            // Dictionary entry 3134 is used as a format string with the owned count as its only
            // argument.
            ownCountLabel.text = string.Format(Config.GetDictionary(3134)._CN, ItemHelper.GetItemCount(flowerItemTbl.id));
            HaveCout = ItemHelper.GetItemCount(flowerItemTbl.id);
        }
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    private void OnCloseButtonClick()
    {
        UnLoad(Panels.FlowerPanel);
    }

    /// <summary>
    /// 面板左按钮点击事件
    /// </summary>
    private void OnLeftButtonClick(GameObject button)
    {
        UpdateGiveCountLabel(curGiveCount - 1);
    }

    /// <summary>
    /// 面板右按钮点击事件
    /// </summary>
    private void OnRightButtonClick(GameObject button)
    {
        UpdateGiveCountLabel(curGiveCount + 1);
    }

    private void OnGiveFlowerButtonClick(GameObject button)
    {
        FriendManager.Instance.SendGiveFlowerMsg(playerGuid, playerName, flowerBaseTbl, curGiveCount, sexId);
    }

    private void OnBuyFlowerButtonClick(GameObject button)
    {
        try
        {
            // The flower panel is closed first. A flower with a positive ingotShopId opens the
            // shop on that entry. Otherwise all second-level UI is hidden and the general ingot
            // shop is shown, created through UIControl.Init when it is not loaded yet so the
            // GetPanel that follows can find it.
            OnCloseButtonClick();

            if (flowerBaseTbl.ingotShopId > 0)
            {
                IngotShopManager.Instance.OpenIngotShopByItem(flowerBaseTbl.ingotShopId);
            }
            else
            {
                UIControl.Instance.PanelManager.HideAllSecendLevelUI();

                if (null == UIControl.GetPanel(Panels.IngotShopPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.IngotShopPanel);
                }

                IngotShopPanel panel = UIControl.GetPanel (Panels.IngotShopPanel) as IngotShopPanel;
                if (null != panel)
                {
                    panel.Show(true);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
}
