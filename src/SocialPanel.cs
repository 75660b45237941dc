/*
 * Social screen that hosts friend, mail and title sub-panels behind three tab toggles. Init binds
 * and initializes the sub-panels and toggles, the static socailType remembers the last chosen tab
 * across openings, and Start switches that tab on. Show hides the PK result panel if one exists,
 * and UnLoad shows it again; UnLoad calls UIUtility.SwitchUI with true as its second argument only
 * when there is no such panel. The back button returns to the role panel's bag when FromRolePanel
 * was set.
 */
using UnityEngine;

/// <summary>
/// 社会面板
/// </summary>
public class SocialPanel : PanelBase
{
    // The other component of this game object meaning this panel scripts
    private const string mBackBtn = "BackBtn";

    private const string friendPanelPath = "FriendPanel";
    private const string mailPanelPath = "EmailPanel";
    private const string titlePanelPath = "TitlePanel";

    private const string friendTogglePath = "TabMenu/FriendButton";
    private const string mailTogglePath = "TabMenu/EmailButton";
    private const string titleTogglePath = "TabMenu/TitleButton";

    private const string mailToggleTipsPath = "TabMenu/EmailButton/Tips";

    private FriendPanel friendPanel;
    private MailPanel mailPanel;
    private TitlePanel titlePanel;

    private UIToggle friendToggleBtn;
    private UIToggle mailToggleBtn;
    private UIToggle titleToggleBtn;

    /// <summary>
    /// Static, so it outlives the panel. The toggle handlers write it and Start reads it, and code
    /// elsewhere can set it before opening to pick the tab.
    /// </summary>
    public static PanelType socailType = PanelType.FriendPanel;

    /// <summary>
    /// Cleared by OnBackBtnClick, so the return to the role panel happens once per setting.
    /// </summary>
    public static bool FromRolePanel = false; // 是否从角色界面进来

    public override void Init()
    {
        try
        {
            base.Init();

            // Set back button on click event
            UIButton backButton = AddSubObject<UIButton>(mBackBtn);
            EventDelegate.Add(backButton.onClick, OnBackBtnClick);

            // 好友面板
            friendPanel = AddSubObject<FriendPanel>(friendPanelPath);
            friendPanel.Init();

            // 邮件面板
            mailPanel = AddSubObject<MailPanel>(mailPanelPath);
            mailPanel.Init();

            titlePanel = AddSubObject<TitlePanel>(titlePanelPath);
            titlePanel.Init();

            // 好友按钮开关
            friendToggleBtn = AddSubObject<UIToggle>(friendTogglePath);
            // onChange fires on both switching on and off; each handler only records its tab when
            // its toggle becomes on.
            EventDelegate.Add(friendToggleBtn.onChange, OnFriendToggleBtnClick);

            // 邮件按钮开关
            mailToggleBtn = AddSubObject<UIToggle>(mailTogglePath);
            EventDelegate.Add(mailToggleBtn.onChange, OnMailToggleBtnClick);

            // 称号按钮开关
            titleToggleBtn = AddSubObject<UIToggle>(titleTogglePath);
            EventDelegate.Add(titleToggleBtn.onChange, OnTitleToggleBtnClick);

            // 小红点
            AddSubObject<UISprite>(mailToggleTipsPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void Start()
    {
        // Setting a toggle's value raises its onChange, which writes the same tab back to
        // socailType.
        if (socailType == PanelType.FriendPanel)
        {
            // Set friend panel active
            friendToggleBtn.value = true;
        }
        else if (socailType == PanelType.MailPanel)
        {
            // Set mail panel active
            mailToggleBtn.value = true;
        }
        else if (socailType == PanelType.TitlePanel)
        {
            // Set title panel active
            titleToggleBtn.value = true;
        }

        // Needs a UIPlaySound component on the same object.
        GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// 显示面板,包括播缩放放动画
    /// </summary>
    public override void Show(bool enable)
    {
        base.Show(enable);
        ShowTweenScale(false);

        UIUtility.SwitchUI(false, false);

        PKResultPanel resultPanel = UIControl.Instance.PanelManager.GetPanel(Panels.PKResultPanel) as PKResultPanel;
        if (resultPanel != null)
        {
            resultPanel.Hide(true);
        }
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        PKResultPanel resultPanel = UIControl.Instance.PanelManager.GetPanel(Panels.PKResultPanel) as PKResultPanel;
        if (resultPanel != null)
        {
            resultPanel.Show(true);
        }
        else
        {
            UIUtility.SwitchUI(false, true);
        }
    }

    /// <summary>
    /// 好友按钮开关事件
    /// </summary>
    private void OnFriendToggleBtnClick()
    {
        if (UIToggle.current.value)
        {
            socailType = PanelType.FriendPanel;
        }
    }

    /// <summary>
    /// 邮件按钮开关事件
    /// </summary>
    private void OnMailToggleBtnClick()
    {
        if (UIToggle.current.value)
        {
            socailType = PanelType.MailPanel;
        }
    }

    /// <summary>
    /// 称号按钮开关事件
    /// </summary>
    private void OnTitleToggleBtnClick()
    {
        if (UIToggle.current.value)
        {
            socailType = PanelType.TitlePanel;
        }
    }


    /// <summary>
    /// 返回按钮点击事件
    /// </summary>
    public void OnBackBtnClick()
    {
        // The panel is unloaded first, and the flag is cleared before the role panel opens, so
        // later back presses do nothing extra.
        UnLoad(Panels.SocialPanel);
        if (FromRolePanel)
        {
            FromRolePanel = false;
            OpenUIFuncUtil.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
        }
    }

    /// <summary>
    /// 得到好友面板对象
    /// </summary>
    public FriendPanel GetFriendPanel()
    {
        return friendPanel;
    }

    /// <summary>
    /// 得到邮件面板对象
    /// </summary>
    public MailPanel GetMailPanel()
    {
        return mailPanel;
    }

    public TitlePanel GetTitlePanel()
    {
        return titlePanel;
    }

    public void SetLittleMarkStatus(Enum_LittleMarkType littleMarkType, bool bShow)
    {
        switch (littleMarkType)
        {
            case Enum_LittleMarkType.Mail:
                // Only the mail mark is handled; it toggles the sprite under the mail tab.
                NGUITools.SetActive(FindSubObject<UISprite>(mailToggleTipsPath).gameObject, bShow);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 枚举:各子面板
    /// </summary>
    public enum PanelType
    {
        FriendPanel = 0,
        MailPanel = 1,
        TitlePanel = 2
    }
}
