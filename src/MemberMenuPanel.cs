/*
 * A popup menu of actions on a team member for a player who is not the leader: talk, add friend
 * and view details. Its lifecycle matches the leader menu: Awake finds the widgets, Start wires
 * the clicks, Init sets the target player, and each handler calls DestorySelf first. The static
 * sceneLabel is set in Awake and again in a main-panel Init. Init also shows or hides that label,
 * and the static ShowSceneId writes the scene reply into it while the static bOpen is set.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;


public class MemberMenuPanel : MonoBehaviour
{
    private const string mBg = "BG";
    private const string mLabel = "Label";
    private const string mMemberTalkBtn = "Btn_Talk";
    private const string mMemberFriendBtn = "Btn_Friend";
    private const string mMemberDetailBtn = "Btn_Detail";

    /// <summary>
    /// bgSprite is looked up in Awake but not used by the other code here.
    /// </summary>
    private UISprite bgSprite;
    private UIButton MemberTalkBtn;
    private UIButton MemberFriendBtn;
    private UIButton MemberDetailBtn;
    /// <summary>
    /// Static for ShowSceneId. The most recent Awake or main-panel Init with a "Label" child wins.
    /// </summary>
    private static UILabel sceneLabel = null;

    private bool bShowInMainPanel = false;

    /// <summary>
    /// Shared by every MemberMenuPanel. A main-panel Init sets it; a non-main Init or any
    /// DestorySelf clears it.
    /// </summary>
    private static bool bOpen = false;

    private long PlayerGuid = -1;
    private int PlayerId = -1;
    private string PlayerName = string.Empty;

    void Awake()
    {
        try
        {
            MemberTalkBtn = transform.FindChild(mMemberTalkBtn).GetComponent<UIButton>();
            MemberFriendBtn = transform.FindChild(mMemberFriendBtn).GetComponent<UIButton>();
            MemberDetailBtn = transform.FindChild(mMemberDetailBtn).GetComponent<UIButton>();
            bgSprite = transform.FindChild(mBg).GetComponent<UISprite>();
            Transform labelTrans = transform.FindChild(mLabel);
            if (null != labelTrans)
            {
                // This writes to the static field, so creating any menu with a "Label" child
                // points ShowSceneId at that menu's label.
                sceneLabel = transform.FindChild(mLabel).GetComponent<UILabel>();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MemberMenuPanel,Awake Error: " + e.StackTrace, LogType.Error);
        }
    }

    void Start()
    {
        try
        {
            UIEventListener.Get(gameObject).onClick += OnSelfClick;
            UIEventListener.Get(MemberTalkBtn.gameObject).onClick += OnMemberTalkBtnClick;
            UIEventListener.Get(MemberFriendBtn.gameObject).onClick += OnMemberFriendBtnClick;
            UIEventListener.Get(MemberDetailBtn.gameObject).onClick += OnMemberDetailBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("MemberMenuPanel,Start Error: " + e.StackTrace, LogType.Error);
        }
    }

    public void Init(long guid, int id, string name, bool bShowInMainPanel = false)
    {
        this.PlayerGuid = guid;
        this.PlayerId = id;
        this.PlayerName = name;

        this.bShowInMainPanel = bShowInMainPanel;
        if (bShowInMainPanel)
        {
            bOpen = true;
            // The label is looked up again here, so the static field points at this instance's
            // label even if another menu's Awake ran later.
            Transform labelTrans = transform.FindChild(mLabel);
            if (null != labelTrans) sceneLabel = labelTrans.GetComponent<UILabel>();
            // The label is activated explicitly, since a previous non-main Init may have hidden
            // it.
            if (null != sceneLabel) NGUITools.SetActive(sceneLabel.gameObject, true);
            // The reply arrives later through ShowSceneId, which is why bOpen is set above first.
            Singleton<TeamModel>.Instance.SendAskMemberSceneIdMsg(PlayerId);
        }
        else
        {
            bOpen = false;
            // This hides whatever label the static sceneLabel currently holds.
            if (null != sceneLabel)
            {
                NGUITools.SetActive(sceneLabel.gameObject, false);
            }
        } 
    }

    private void OnSelfClick(GameObject button)
    {
        DestorySelf();
    }
    private void OnMemberTalkBtnClick(GameObject button)
    {
        DestorySelf();

        //打开好友聊天界面
        if (null != UIControl.GetPanel(Panels.TeamPanel))
            UIControl.GetPanel(Panels.TeamPanel).UnLoad(Panels.TeamPanel);
        // Both team-related panels are unloaded before the private chat channel opens.
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.MainFuncPanel))
            UIControl.GetPanel(Panels.MainFuncPanel).UnLoad(Panels.MainFuncPanel);

        IChatManager.ShowPersonChatChannel(PlayerGuid, PlayerName);
    }
    private void OnMemberFriendBtnClick(GameObject button)
    {
        DestorySelf();
        FriendManager.Instance.AddFriend(PlayerGuid, PlayerName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, true);
    }
    private void OnMemberDetailBtnClick(GameObject button)
    {
        DestorySelf();
        //打开队员属性界面
        Singleton<SpriteManager>.Instance.AskOtherPlayerInfoInClient(PlayerGuid);
    }
    /// <summary>
    /// A main-panel menu is kept and only deactivated; any other menu is destroyed immediately.
    /// bOpen is cleared in both cases.
    /// </summary>
    private void DestorySelf()
    {
        if (bShowInMainPanel)
        {
            NGUITools.SetActive(gameObject, false);
        }
        else
        {
            GameObject.DestroyImmediate(this.gameObject);
        }

        bOpen = false;
    }
    /// <summary>
    /// For example, ("Town", 2) shows "Town 2" followed by dictionary text 8513, and a lineId of 0
    /// or less shows only the scene name.
    /// </summary>
    public static void ShowSceneId(string SceneName, int lineId)
    {
        if (bOpen && null != sceneLabel)
        {
            sceneLabel.text = SceneName + (lineId > 0 ? (" " + lineId + Config.GetDictionary(8513)._CN) : string.Empty);
        }

    }
}
