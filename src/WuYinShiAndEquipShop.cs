/*
 * Hosts two sub-shops in one window, a WuYinShiShopPanel and an EquipShopPanel, and shows one of
 * them depending on the NPC function type passed to ShowPanel. Six toggles under Toggles choose an
 * equipment category; each maps by index to a value in equipType that is passed to the equipment
 * shop. Refresh and money-label calls are forwarded to both sub-panels.
 */
using UnityEngine;

public class WuYinShiAndEquipShop : PanelBase
{
    private const string mTiltle = "1_Title";
    private const string mClose = "2_BtnClose";
    private const string mToggle = "Toggles";
    private const string mWuYinShi = "WuYinShi";
    private const string mEquip = "Toggles/";
    private const string mWuyinShiPanel = "WuYinShiShopPanel";
    private const string mEquipPanel = "EquipShopPanel";
    

    private UISprite title;
    private Transform toggleTrans;
    private UIToggle wuyinToggle;
    /// <summary>
    /// Toggle i is the node "Toggles/i" and pairs with equipType[i]; for example, toggle 2 selects
    /// 27.
    /// </summary>
    private UIToggle[] equipToggle = new UIToggle[6];
    private WuYinShiShopPanel wuyinshiShopPanel;
    private EquipShopPanel equipShopPanel;
    int[] equipType = new int[] { 10, 26, 27, 28, 29, 30 };

    public override void Init()
    {
        base.Init();
        this.title = this.AddSubObject<UISprite>(mTiltle);
        EventDelegate.Add(this.AddSubObject<UIButton>(mClose).onClick, this.OnBtnCloseClick);
        this.toggleTrans = this.AddSubObject<Transform>(mToggle);
        this.wuyinToggle = this.AddSubObject<UIToggle>(mWuYinShi);

        for (int i = 0; i < 6; i++)
        {
            this.equipToggle[i] = this.AddSubObject<UIToggle>(mEquip + i);

            // All six toggles share one handler, which rescans every toggle on any change.
            EventDelegate.Add(this.equipToggle[i].onChange, OnToggleEquipChange);
        }

        this.wuyinshiShopPanel = this.AddSubObject<WuYinShiShopPanel>(mWuyinShiPanel);
        // This panel initialises each sub-panel itself after binding it.
        this.wuyinshiShopPanel.Init();

        this.equipShopPanel = this.AddSubObject<EquipShopPanel>(mEquipPanel);
        this.equipShopPanel.Init();
    }

    public override void Show(bool acive)
    {
        base.Show(acive);
        UIUtility.SwitchUI(false,false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        // Show passes (false, false) to SwitchUI and unload passes (true, false), unlike
        // ShopPanel's (false, true).
        UIUtility.SwitchUI(true,false);
    }

    public void ShowPanel(NPCFunctionType fType)
    {
        this.Show(true);
        // CMLShop hides the other shop and its toggle, then opens the equipment shop on the first
        // category, 10. storeWuYinShi hides the equipment shop together with all of its toggles.
        // Any other type only shows the window.
        if (fType == NPCFunctionType.CMLShop)
        {
            NGUITools.SetActive(wuyinshiShopPanel.gameObject, false);
            NGUITools.SetActive(wuyinToggle.gameObject, false);
            equipShopPanel.ShowPanel(equipType[0]);
        }
        else if (fType == NPCFunctionType.storeWuYinShi)
        {
            NGUITools.SetActive(equipShopPanel.gameObject, false);
            NGUITools.SetActive(toggleTrans.gameObject, false);
            wuyinshiShopPanel.Show(true);
        }
    }

    private void OnBtnCloseClick()
    {
        UnLoad(Panels.WuYinShiAndEquipShopPanel);
    }

    void OnToggleEquipChange()
    {
        for (int i = 0; i < 6; i++)
        {
            // Each toggle whose value is true calls ShowPanel with its category.
            if (equipToggle[i].value)
            {
                equipShopPanel.ShowPanel(equipType[i]);
            }
        }
    }

    /// <summary>
    /// Refreshs the shop cell list.
    /// </summary>
    public void RefeshShopCellList()
    {
        // Both sub-panels are refreshed, whichever one is visible.
        wuyinshiShopPanel.RefeshShopCellList();
        equipShopPanel.RefeshShopCellList();
    }

    public void RefreshEquipShopMoneyLabel()
    {
        wuyinshiShopPanel.RefeshMoneyLabel();
        equipShopPanel.RefeshMoneyLabel();
    }
}
