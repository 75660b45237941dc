/*
 * A popup menu of actions a team leader can take on another team member: talk, add friend, hand
 * over leadership, kick, and view details. Awake finds the child widgets by name, Start hooks up
 * the click handlers, and Init stores which player the menu is for. Every action closes the menu
 * through DestorySelf before it does its work. In main-panel mode, Init asks the server for the
 * member's scene, and the static ShowSceneId writes the reply into the shared label, but only
 * while the static bOpen flag is set.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;


public class LeaderMenuPanel : MonoBehaviour
{
    /// <summary>
    /// Names of direct children looked up in Awake; they must match the prefab's hierarchy.
    /// </summary>
    private const string mBg = "BG";
    private const string mLabel = "Label";
    private const string mLeaderTalkBtn = "Btn_Talk";
    private const string mLeaderFriendBtn = "Btn_Friend";
    private const string mLeaderSetLeaderBtn = "Btn_SetLeader";
    private const string mLeaderKickBtn = "Btn_Kick";
    private const string mLeaderDetailBtn = "Btn_Detail";

    private UISprite bgSprite;
    private UIButton LeaderTalkBtn;
    private UIButton LeaderFriendBtn;
    private UIButton LeaderSetLeaderBtn;
    private UIButton LeaderKickBtn;
    private UIButton LeaderDetailBtn;
    /// <summary>
    /// Static so the static ShowSceneId can reach it. Init of a main-panel menu points it at
    /// that menu's own "Label" child.
    /// </summary>
    private static UILabel sceneLabel = null;
    /// <summary>
    /// This instance's own "Label" widget, or null when the prefab has none; it is copied into the
    /// static sceneLabel only in main-panel mode.
    /// </summary>
    private UILabel ownSceneLabel = null;

    /// <summary>
    /// Decides whether DestorySelf hides the menu or destroys it.
    /// </summary>
    private bool bShowInMainPanel = false;

    /// <summary>
    /// Static, so it is shared by every LeaderMenuPanel. A main-panel Init sets it; a non-main Init
    /// or any DestorySelf clears it, even on a different instance.
    /// </summary>
    private static bool bOpen = false;

    /// <summary>
    /// Values stay at -1 and empty until Init sets them, and every handler sends them as they are.
    /// </summary>
    private long PlayerGuid = -1;
    private int PlayerId = -1;
    private string PlayerName = string.Empty;

    void Awake()
    {
        try
        {
            LeaderTalkBtn = transform.FindChild(mLeaderTalkBtn).GetComponent<UIButton>();
            LeaderFriendBtn = transform.FindChild(mLeaderFriendBtn).GetComponent<UIButton>();
            LeaderSetLeaderBtn = transform.FindChild(mLeaderSetLeaderBtn).GetComponent<UIButton>();
            LeaderKickBtn = transform.FindChild(mLeaderKickBtn).GetComponent<UIButton>();
            LeaderDetailBtn = transform.FindChild(mLeaderDetailBtn).GetComponent<UIButton>();
            bgSprite = transform.FindChild(mBg).GetComponent<UISprite>();
            Transform labelTrans = transform.FindChild(mLabel);
            // The "Label" child is optional.
            if (null != labelTrans)
            {
                ownSceneLabel = transform.FindChild(mLabel).GetComponent<UILabel>();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("LeaderMenuPanel,Awake Error: " + e.StackTrace, LogType.Error);
        }
    }

    void Start()
    {
        try
        {
            // A click on the menu's own root object, rather than on a button, just closes the
            // menu.
            UIEventListener.Get(gameObject).onClick += OnSelfClick;
            UIEventListener.Get(LeaderTalkBtn.gameObject).onClick += OnLeaderTalkBtnClick;
            UIEventListener.Get(LeaderFriendBtn.gameObject).onClick += OnLeaderFriendBtnClick;
            UIEventListener.Get(LeaderSetLeaderBtn.gameObject).onClick += OnLeaderSetLeaderBtnClick;
            UIEventListener.Get(LeaderKickBtn.gameObject).onClick += OnLeaderKickBtnClick;
            UIEventListener.Get(LeaderDetailBtn.gameObject).onClick += OnLeaderDetailBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("LeaderMenuPanel,Start Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Call after Awake, because the not-main-panel branch hides this menu's label. When bShowInMainPanel
    /// is true, the panel asks for the member's scene, and the reply is expected through
    /// ShowSceneId.
    /// </summary>
    public void Init(long guid, int id, string name, bool bShowInMainPanel = false)
    {
        this.PlayerGuid = guid;
        this.PlayerId = id;
        this.PlayerName = name;

        this.bShowInMainPanel = bShowInMainPanel;
        if (bShowInMainPanel)
        {
            if (null != ownSceneLabel)
            {
                sceneLabel = ownSceneLabel;
            }
            // Set before the request goes out, because the reply comes back later through
            // ShowSceneId, which checks this flag.
            bOpen = true;
            Singleton<TeamModel>.Instance.SendAskMemberSceneIdMsg(PlayerId);
        }
        else
        {
            // Cleared so that a scene reply arriving after a main-panel Init does not write to a
            // label while this non-main menu is up.
            bOpen = false;
            if (null != ownSceneLabel)
            {
                NGUITools.SetActive(ownSceneLabel.gameObject, false);
            }
        }        

    }

    private void OnSelfClick(GameObject button)
    {
        DestorySelf();
    }
    private void OnLeaderTalkBtnClick(GameObject button)
    {
        DestorySelf();

        //打开好友聊天界面
        if (null != UIControl.GetPanel(Panels.TeamPanel))
            UIControl.GetPanel(Panels.TeamPanel).UnLoad(Panels.TeamPanel);
        // The team and main-function panels are unloaded before the private chat channel opens.
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.MainFuncPanel))
            UIControl.GetPanel(Panels.MainFuncPanel).UnLoad(Panels.MainFuncPanel);

        IChatManager.ShowPersonChatChannel(PlayerGuid, PlayerName);
        
    }
    private void OnLeaderFriendBtnClick(GameObject button)
    {
        DestorySelf();
        FriendManager.Instance.AddFriend(PlayerGuid, PlayerName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, true);
    }
    private void OnLeaderSetLeaderBtnClick(GameObject button)
    {
        // The confirm tip shows after the menu is gone, and only its delegate sends the
        // leader-change request, using the PlayerId captured from this instance.
        DestorySelf();
        //移交队长
        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(TeamTips.SureChangeLeader), ConfirmTipsType.Cancel_Ok_Button, delegate()
        {
            Singleton<TeamModel>.Instance.SendChangeLeaderMsg(PlayerId);
        });
    }
    private void OnLeaderKickBtnClick(GameObject button)
    {
        DestorySelf();
        //踢除队友
        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(TeamTips.SureKickMember, PlayerName), ConfirmTipsType.Cancel_Ok_Button, delegate()
        {
            Singleton<TeamModel>.Instance.SendKickMemberMsg(PlayerId);
        });
    }
    private void OnLeaderDetailBtnClick(GameObject button)
    {
        DestorySelf();

        //打开队员属性界面
        Singleton<SpriteManager>.Instance.AskOtherPlayerInfoInClient(PlayerGuid);
    }
    /// <summary>
    /// A main-panel menu is only deactivated, so it can be shown again. Any other menu is destroyed
    /// at once. Either way the shared bOpen is cleared, so later scene replies are ignored.
    /// </summary>
    private void DestorySelf()
    {
        if (bShowInMainPanel)
        {
            NGUITools.SetActive(gameObject,false);
        }
        else
        {
            GameObject.DestroyImmediate(this.gameObject);
        }

        bOpen = false;
    }
    /// <summary>
    /// Builds the text from the scene name and an optional line suffix. For example, ("Town", 3)
    /// gives "Town 3" followed by dictionary text 8513, while a lineId of 0 or less gives just
    /// "Town".
    /// </summary>
    public static void ShowSceneId(string SceneName,int lineId)
    {
        if (bOpen && null != sceneLabel)
        {
            sceneLabel.text = SceneName + (lineId > 0 ? (" " + lineId + Config.GetDictionary(8513)._CN) : string.Empty);
        }
        
    }
}
