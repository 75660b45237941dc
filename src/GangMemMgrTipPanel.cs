/*
 * Shows a small action menu for one gang member. SetData stores the member's guid and name, shows
 * the job and kick buttons only to viewers whose own MemberJob is 2 or lower, and asks the button
 * grid to reposition so the background can be fitted to it afterwards. Each button handler either
 * forwards the click to the member management panel reached through GangManager, or calls the
 * friend, player info, chat or team service with the stored guid, and then destroys the menu.
 * Clicking the background only destroys the menu.
 */
using UnityEngine;
using SHJXCORE;
using SHJXCORE.Utils;
using GameData;

public class GangMemMgrTipPanel : PanelBase
{
    const string buttonsGridPath = "ButtonGroup";

    const string changeJobButtonPath = "ButtonGroup/1_ChangJob";

    const string kickoutButtonPath = "ButtonGroup/2_KickOut";

    const string chatButtonPath = "ButtonGroup/3_Chat";

    const string viewAttrButtonPath = "ButtonGroup/4_ViewAttr";

    const string addFriendButtonPath = "ButtonGroup/5_AddFriend";

    const string inviteTeamButtonPath = "ButtonGroup/6_InviteTeam";

    const string backgroundPath = "Background";

    UIButton changeJobButton;

    UIButton kickoutButton;

    UIButton addFriendButton;

    UIButton viewAttrButton;

    UIButton chatButton;

    UIButton inviteTeamButton;    

    UISprite backgroundSprite;

    UIGrid buttonsGrid;

    /// <summary>
    /// Set by SetData and read by the friend, info, chat and team handlers, so SetData has to run
    /// before any of those buttons is clicked.
    /// </summary>
    long PlayerGuid { get; set; }

    string PlayerName { get; set; }

    public GangMemMgrTipPanel()
    {

    }

	// Use this for initialization
	public override void Init()
    {
        try
        {
            base.Init();

            buttonsGrid = AddSubObject<UIGrid>(buttonsGridPath);

            backgroundSprite = AddSubObject<UISprite>(backgroundPath);

            // The background acts as a click-away area: clicking anywhere on it destroys the whole
            // menu.
            UIEventListener.Get(backgroundSprite.gameObject).onClick = OnCloseClickHandle;

            changeJobButton = AddSubObject<UIButton>(changeJobButtonPath);
            EventDelegate.Add(changeJobButton.onClick, OnChangeJobClickHandle);

            kickoutButton = AddSubObject<UIButton>(kickoutButtonPath);
            EventDelegate.Add(kickoutButton.onClick, OnKickoutClickHandle);

            addFriendButton = AddSubObject<UIButton>(addFriendButtonPath);
            EventDelegate.Add(addFriendButton.onClick, OnAddFriendButtonClick);

            viewAttrButton = AddSubObject<UIButton>(viewAttrButtonPath);
            EventDelegate.Add(viewAttrButton.onClick, OnViewAttrButtonClick);

            chatButton = AddSubObject<UIButton>(chatButtonPath);
            EventDelegate.Add(chatButton.onClick, OnChatButtonClick);

            inviteTeamButton = AddSubObject<UIButton>(inviteTeamButtonPath);
            EventDelegate.Add(inviteTeamButton.onClick, OnInviteTeamButtonClick);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Wires up the children and handlers as soon as the object is instantiated, so SetData can be
    /// called right after the menu is loaded.
    /// </summary>
    void Awake()
    {
        Init();
    }

    public void SetData(long guid, string playerName)
    {
        this.PlayerGuid = guid;
        this.PlayerName = playerName;

        // A MemberJob of 2 or lower shows both management buttons; a value of 3 hides them, and
        // the grid then lays out only the remaining four buttons.
        NGUITools.SetActive(changeJobButton.gameObject, GangManager.Instance.GangMyselfInfo.MemberJob <= 2);
        NGUITools.SetActive(kickoutButton.gameObject, GangManager.Instance.GangMyselfInfo.MemberJob <= 2);        
        // The callback is set in the same call that flags the reposition, so it is in place when
        // the grid next lays out its visible children.
        this.buttonsGrid.repositionNow = true;
        this.buttonsGrid.onReposition = OnRepositionFinished;
    }

    void OnRepositionFinished()
    {
        // Centers the grid and fits the background to it. With a bounds height of 240 and a
        // cellHeight of 60, the grid moves up by (240 − 60) × 0.5 = 90 and the background becomes
        // 260 tall, the extra 20 being padding.
        var gridBounds = NGUIMath.CalculateRelativeWidgetBounds(this.buttonsGrid.transform);
        this.buttonsGrid.transform.localPosition = new Vector3(0, (gridBounds.size.y - buttonsGrid.cellHeight) * 0.5f, 0);

        this.backgroundSprite.height = (int)(gridBounds.size.y) + 20;
    }

    /// <summary>
    /// Accepts null because the action handlers call it after their work to close the menu.
    /// </summary>
    void OnCloseClickHandle(GameObject button)
    {
        try
        {
            Destroy(gameObject);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }        
    }

    //任命职务
    void OnChangeJobClickHandle()
    {
        // The actual job change is handled by the member management panel; this menu only forwards
        // the click and closes itself.
        GangManager.Instance.GetGangPanel().getMyGangDetailPanel().GetGangMemMgrPanel().OnSetJobButtonClick();
        OnCloseClickHandle(null);
    }

    //开除玩家
    void OnKickoutClickHandle()
    {
        GangManager.Instance.GetGangPanel().getMyGangDetailPanel().GetGangMemMgrPanel().OnFireMemButtonClick();
        OnCloseClickHandle(null);
    }    

    //加为好友
    void OnAddFriendButtonClick()
    {
        try
        {
            FriendManager.Instance.AddFriend(PlayerGuid, PlayerName, selnero.message.Enum_FriendType.ft_friend, selnero.message.Enum_FriendSubType.fst_normal, true);
            OnCloseClickHandle(null);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
    }

    //查看玩家信息
    void OnViewAttrButtonClick()
    {
        try
        {
            OnCloseClickHandle(null);
            // Destroy only takes effect at the end of the frame, so PlayerGuid can still be read
            // after the close call above.
            Singleton<SpriteManager>.Instance.AskOtherPlayerInfoInClient(PlayerGuid);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
    }

    //聊天
    void OnChatButtonClick()
    {
        try
        {
            // Hides the gang panel first so that the private chat channel opened below is not
            // covered by it.
            GangManager.Instance.GetGangPanel().Hide(true);
            OnCloseClickHandle(null);
            IChatManager.ShowPersonChatChannel(PlayerGuid, PlayerName);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
    }

    //邀请组队
    void OnInviteTeamButtonClick()
    {
        try
        {
            Singleton<TeamModel>.Instance.SendInviteTeamMemberMsg(PlayerGuid);
            OnCloseClickHandle(null);
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
    }
}
