/*
 * Hosts four ArenaShopPanel sub-shops (equipment, ride, wing and title) in one window and switches
 * between them with toggles. Init binds every toggle and gives each sub-shop its type and a second
 * id before that sub-shop's Init runs. ShowPanel then keeps either the equipment tab group or the
 * ride/wing/title group, depending on the NPC function that opened the window. RefreshCellList and
 * RefreshMoneyLabel pass the same refresh on to all four sub-shops. Show switches UI off and
 * UnLoad switches it back on.
 */
using UnityEngine;
using SHJXCORE;

public class ExchangeShopPanel : PanelBase {
    private const string mClose = "2_BtnClose";
    private const string mToggle0 = "0_Toggle";
    private const string mToggle1 = "1_Toggle";
    private const string mRide = "0_Toggle/Ride";
    private const string mWing = "0_Toggle/Wing";
    private const string mTitle = "0_Toggle/Title";
    private const string mEquip = "1_Toggle/";
    private const string mEquipPanel = "EquipExchange";
    private const string mRidePanel = "RideExchange";
    private const string mWingExchange = "WingExchange";
    private const string mTitleExchange = "TitleExchange";

    private UIToggle rideToggle;
    private UIToggle wingToggle;
    private UIToggle titleToggle;

    /// <summary>
    /// The equipToggle and equipType arrays are parallel: toggle i shows shop type equipType[i].
    /// Both hold six entries, and the loops hard-code 6, so all of them must change together.
    /// </summary>
    private UIToggle[] equipToggle = new UIToggle[6];

    private ArenaShopPanel equipExchangePanel;
    private ArenaShopPanel rideExchangePanel;
    private ArenaShopPanel wingExchangePanel;
    private ArenaShopPanel titleExchangePane;

    private int[] equipType = new int[] { 8, 31, 32, 33, 34, 35 };

    public override void Init() {
        base.Init();
        AddSubObject<Transform>(mToggle0);
        AddSubObject<Transform>(mToggle1);
        AddSubObject<UIButton>(mClose);
        rideToggle = AddSubObject<UIToggle>(mRide);
        wingToggle = AddSubObject<UIToggle>(mWing);
        titleToggle = AddSubObject<UIToggle>(mTitle);
        EventDelegate.Add(FindSubObject<UIButton>(mClose).onClick, OnBtnCloseClick);
        EventDelegate.Add(rideToggle.onChange, OnToggleRideExchange);
        EventDelegate.Add(wingToggle.onChange, OnToggleWingExchange);
        EventDelegate.Add(titleToggle.onChange, OnToggleTitleExchange);
        // Binds toggles at "1_Toggle/0" through "1_Toggle/5". All six share one handler, which
        // works out for itself which toggle is on.
        for (int i = 0; i < 6; i++) {
            equipToggle[i] = AddSubObject<UIToggle>(mEquip + i);
            EventDelegate.Add(equipToggle[i].onChange, OnToggleEquipExchange);
        }
        equipExchangePanel = AddSubObject<ArenaShopPanel>(mEquipPanel);
        equipExchangePanel.SetShopType(8, 702010);
        equipExchangePanel.Init();
        rideExchangePanel = AddSubObject<ArenaShopPanel>(mRidePanel);
        rideExchangePanel.SetShopType(12, 702011);
        rideExchangePanel.Init();

        wingExchangePanel = AddSubObject<ArenaShopPanel>(mWingExchange);
        wingExchangePanel.SetShopType(13, 702012);
        wingExchangePanel.Init();

        titleExchangePane = AddSubObject<ArenaShopPanel>(mTitleExchange);
        titleExchangePane.SetShopType(14, 702010);
        titleExchangePane.Init();
    }
    public void RefreshCellList() {
        equipExchangePanel.RefeshShopCellList();
        rideExchangePanel.RefeshShopCellList();
        wingExchangePanel.RefeshShopCellList();
        titleExchangePane.RefeshShopCellList();
    }
    public void RefreshMoneyLabel() {
        equipExchangePanel.RefeshMoneyLabel();
        rideExchangePanel.RefeshMoneyLabel();
        wingExchangePanel.RefeshMoneyLabel();
        titleExchangePane.RefeshMoneyLabel();
    }

    /// <summary>
    /// Asks ShopManager for the shop items when the component awakes. Nothing else in this class
    /// requests them again, so later changes reach the sub-shops only through RefreshCellList.
    /// </summary>
    void Awake() {
        Singleton<ShopManager>.Instance.SendAskShopItemMsg();
    }
    /// <summary>
    /// RYLShop keeps only the equipment shop and its toggles and opens type equipType[0] (8).
    /// ZhanHunShop hides the equipment shop and toggle group 1 and shows the ride shop. Any other
    /// function type just shows the window without choosing a sub-shop.
    /// </summary>
    public void ShowPanel(NPCFunctionType fType) {
        Show(true);
        if (fType == NPCFunctionType.RYLShop) {
            NGUITools.SetActive(rideExchangePanel.gameObject, false);
            NGUITools.SetActive(wingExchangePanel.gameObject, false);
            NGUITools.SetActive(titleExchangePane.gameObject, false);
            NGUITools.SetActive(FindSubObject<Transform>(mToggle0).gameObject, false);
            equipExchangePanel.ShowPanel(equipType[0]);
        } else if (fType == NPCFunctionType.ZhanHunShop) {
            NGUITools.SetActive(equipExchangePanel.gameObject, false);
            NGUITools.SetActive(FindSubObject<Transform>(mToggle1).gameObject, false);
            rideExchangePanel.Show(true);
        }
    }
    /// <summary>
    /// Checks all six toggles on every change and opens the shop type of any toggle that is on. If
    /// none is on, nothing is shown.
    /// </summary>
    void OnToggleEquipExchange() {
        for (int i = 0; i < 6; i++) {
            if (equipToggle[i].value) {
                equipExchangePanel.ShowPanel(equipType[i]);
            }
        }
    }
    /// <summary>
    /// The ride, wing and title shops each follow their own toggle, showing when it is on and
    /// hiding when it is off.
    /// </summary>
    void OnToggleRideExchange() {
        if (rideToggle.value) {
            rideExchangePanel.Show(true);
        } else {
            rideExchangePanel.Hide(true);
        }
    }
    void OnToggleWingExchange() {
        if (wingToggle.value) {
            wingExchangePanel.Show(true);
        } else {
            wingExchangePanel.Hide(true);
        }
    }
    void OnToggleTitleExchange() {
        if (titleToggle.value) {
            titleExchangePane.Show(true);
        } else {
            titleExchangePane.Hide(true);
        }

    }
    /// <summary>
    /// Show and UnLoad call SwitchUI with false and true. Both overrides must stay, or the UI state
    /// is not restored after closing.
    /// </summary>
    public override void Show(bool active) {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }
    public override void UnLoad(string panelName) {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }
    #region call back
    /// <summary>
    /// Closing unloads the panel by its registered name, and UnLoad then switches UI back.
    /// </summary>
    void OnBtnCloseClick() {
        UnLoad(Panels.ExchangeShopPanel);
    }
    #endregion
}
