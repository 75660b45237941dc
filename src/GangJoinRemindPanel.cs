/*
 * Prompts the player to join a gang, showing a reward item and offering to open the gang panel.
 * The reward item comes from GangManager.GangApplyLimitArray[2], and clicking it shows that item's
 * tips. The joystick is disabled while the prompt is shown. On close the joystick is re-enabled
 * unless the chat panel is showing. Init binds the handlers, while Start fills the reward data
 * once.
 */
using UnityEngine;
using SHJX_CORE;

/// <summary>
/// 加入帮会提示
/// </summary>
public class GangJoinRemindPanel : PanelBase
{
    private const string mCloseBtn = "3_CloseBtn";
    private const string mAwardBtn = "1_Award";
    private const string mAwardIcon = "1_Award/1_Icon";
    private const string mAwardFore = "1_Award/2_Fore";
    private const string mJoinGangBtn = "2_JoinBtn";

    private UIButton closeBtn;
    private UIButton awardBtn;
    private UITexture awardTexture;
    private UISprite awardFore;
    private UIImageButton joinGangBtn;
    //物品相关数据
    private Item item_tbl;

    public override void Init()
    {
        try
        {
            base.Init();
            closeBtn = AddSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            awardBtn = AddSubObject<UIButton>(mAwardBtn);
            UIEventListener.Get(awardBtn.gameObject).onClick += OnAwardBtnClick;
            awardTexture = AddSubObject<UITexture>(mAwardIcon);
            awardFore = AddSubObject<UISprite>(mAwardFore);
            joinGangBtn = AddSubObject<UIImageButton>(mJoinGangBtn);
            UIEventListener.Get(joinGangBtn.gameObject).onClick += OnJoinGangBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.warning);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // The joystick is disabled on every call, including calls with active set to false.
        MainCameraCtrl.SetJoyStickStatus(false);
    }

    public override void UnLoad(string panelName)
    {
        // Only forwards to the base class.
        base.UnLoad(panelName);
    }

    void Start()
    {
        // The reward is filled once in Start, not on each Show.
        InitAwardData();
    }

    /// <summary>
    /// 配置初始数据
    /// </summary>
    private void InitAwardData()
    {
        try
        {
            // Entry 2 of the array is used as the reward item id.
            item_tbl = Config.GetItem(GangManager.GangApplyLimitArray[2]);
            if (null != item_tbl)
            {
                awardTexture.mainTexture = ItemHelper.GetIconTexture(item_tbl);
                // The foreground sprite is tinted by the item's quality.
                awardFore.color = UIUtility.GetQualityColor(item_tbl.quality);
            }
            else
            {
                // Without an item row, the icon texture is cleared.
                awardTexture.mainTexture = null;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.warning);
        }
    }

    /// <summary>
    /// 加入帮会
    /// </summary>
    /// <param name="button"></param>
    private void OnJoinGangBtnClick(GameObject button)
    {
        // The prompt is unloaded first; the gang panel is then initialized through UIControl and
        // shown only if it can be retrieved.
        UnLoad(Panels.GangJoinRemindPanel);
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel)
        {
            gangPanel.Show(true);
        }
    }

    /// <summary>
    /// 显示物品tips
    /// </summary>
    /// <param name="button"></param>
    private void OnAwardBtnClick(GameObject button)
    {
        if (null == item_tbl)
        {
            return;
        }
        BagTipsManager.Instance.OnAwardItemShow(item_tbl);
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    /// <param name="button"></param>
    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangJoinRemindPanel);
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        // The joystick stays disabled while the chat panel is visible.
        if (null != chatPanel && chatPanel.IsShown)
        {
            MainCameraCtrl.SetJoyStickStatus(false);
        }
        else
        {
            // Otherwise movement control is handed back to the player.
            MainCameraCtrl.SetJoyStickStatus(true);
        }
    }
}
