using SHJXCORE;
using UnityEngine;

/// <summary>
/// 人物界面
/// The role screen: one page at a time of the bag (roleBag), the attributes and the compose bag
/// (roleCompouse), each a child panel of its own; its close button unloads it.
/// </summary>
public class RolePanel : PanelBase
{
    public enum RolePanelType
    {
        BAG,
        ATTR,
        Compouse,
    }

    private const string mRoleBag = "BagPanel";
    private const string mRoleAttr = "RoleAttr";
    private const string mRoleCompouse = "CompouseBag";
    private const string mCloseBtn = "BgAndTiTle/CloseBtn";

    public BagPanel roleBag;
    public CompouseBag roleCompouse;
    private RoleAttr roleAttr;

    private RolePanelType currentRolePanelType = RolePanelType.BAG;
    public RolePanelType CurrentRolePanelType
    {
        get { return currentRolePanelType; }
    }

    /// <summary>
    /// The bag and compose pages are bound here; the attribute page binds itself in its Awake.
    /// </summary>
    public override void Init()
    {
        base.Init();

        roleBag = AddSubObject<BagPanel>(mRoleBag);
        roleAttr = AddSubObject<RoleAttr>(mRoleAttr);
        roleCompouse = AddSubObject<CompouseBag>(mRoleCompouse);

        roleBag.Init();
        roleCompouse.Init();
        UIEventListener.Get(AddSubObject<UIButton>(mCloseBtn).gameObject).onClick = OnCloseBtnClick;
    }

    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.RolePanel);
    }

    /// <summary>
    /// Shows the page of the type and hides the other two.
    /// </summary>
    public void InitPanel(RolePanelType type)
    {
        currentRolePanelType = type;

        ShowPage(roleBag, type == RolePanelType.BAG);
        ShowPage(roleAttr, type == RolePanelType.ATTR);
        ShowPage(roleCompouse, type == RolePanelType.Compouse);
    }

    public void ShowCompousePanel()
    {
        InitPanel(RolePanelType.Compouse);
    }

    private void ShowPage(PanelBase page, bool show)
    {
        if (show)
        {
            page.Show(true);
        }
        else
        {
            page.Hide(true);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);

        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        UIUtility.SwitchUI(false, true);
    }

    /// <summary>
    /// The bag pages go with the panel, however it goes (its close button, or the scene entry's
    /// HideAllSecendLevelUI, which destroys it without UnLoad), so the bag list waits for the next
    /// open as BagPanel's own unload leaves it.
    /// </summary>
    void OnDestroy()
    {
        Singleton<BagManager>.Instance.ResetBagList();
        Singleton<BagManager>.Instance.BInitUIFinished = false;
    }
}
