/*
 * Builds the action popup shown after a player's head icon is clicked. Awake wires the popup's own
 * button, which dismisses it, and six child buttons found by name. Init must then store the target
 * player, because every action reads those fields. Each action sends its request for that player
 * to a team, friend, sprite or chat manager and then destroys the popup.
 */
using selnero.message;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// 头像点击之后的按钮
/// </summary>
public class HeadIconBtns : MonoBehaviour {
    /// <summary>
    /// Target player details, set only by Init and read by every action handler.
    /// </summary>
    private long fromPlayerGuid;
    private string fromPlayerName;
    private int fromYunvaId;

    private void Awake() {
        try
        {
            // The root object's own button closes the popup. The action buttons are children named
            // Chat, ViewAttr, InviteTeam, ApplyTeam, AddFriend and MaskFriend.
            var btn = this.GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnSelfButtonClick);
            btn = transform.FindChild("Chat").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnChatButtonClick);
            btn = transform.FindChild("ViewAttr").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnViewAttrButtonClick);
            btn = transform.FindChild("InviteTeam").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnInviteTeamButtonClick);
            btn = transform.FindChild("ApplyTeam").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnApplyTeamButtonClick);
            btn = transform.FindChild("AddFriend").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnAddFriendButtonClick);
            btn = transform.FindChild("MaskFriend").GetComponent<UIButton>();
            EventDelegate.Add(btn.onClick, OnMaskFriendButtonClick);
        }
        catch (UnityEngine.UnityException expObj)
        {
            LogManager.Log("HeadIconBtns,Awake Error: " + expObj.StackTrace, LogType.error);
        }
    }

    public void Init(long playerGuid, int fromYunvaId, string playerName)
    {
        fromPlayerGuid = playerGuid;
        fromPlayerName = playerName;
        this.fromYunvaId = fromYunvaId;
    }
    #region ButtonClick
    private void OnSelfButtonClick() {
        NGUITools.DestroyImmediate(gameObject);
    }
    private void OnViewAttrButtonClick() {
        NGUITools.DestroyImmediate(gameObject);
        Singleton<SpriteManager>.Instance.AskOtherPlayerInfoInClient(fromPlayerGuid);
    }
    private void OnInviteTeamButtonClick() {
        Singleton<TeamModel>.Instance.SendInviteTeamMemberMsg(fromPlayerGuid);
        NGUITools.DestroyImmediate(gameObject);
    }

    private void OnApplyTeamButtonClick() {
        Singleton<TeamModel>.Instance.SendMakeTeamWithPlayer(fromPlayerGuid, fromPlayerName);
        NGUITools.DestroyImmediate(gameObject);
    }

    private void OnAddFriendButtonClick() {
        // Same call as the MaskFriend handler, differing only in friend type: ft_friend here and
        // ft_mask there.
        FriendManager.Instance.AddFriend(fromPlayerGuid, fromPlayerName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, true);
        NGUITools.DestroyImmediate(gameObject);
    }

    private void OnMaskFriendButtonClick() {
        FriendManager.Instance.AddFriend(fromPlayerGuid, fromPlayerName, Enum_FriendType.ft_mask, Enum_FriendSubType.fst_normal, true);
        NGUITools.DestroyImmediate(gameObject);
    }

    private void OnChatButtonClick() {
        // Keeps the popup reference before the chat panel is called, then destroys it with the
        // deferred NGUITools.Destroy only if Unity still reports it alive.
        GameObject defenceGameobj = gameObject;
        // If no chat panel is found, no chat is opened, but the popup is still closed.
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if(null != chatPanel) {           
            chatPanel.OnPersonalState(fromPlayerGuid, fromYunvaId, fromPlayerName,true);
        }
        if (null != defenceGameobj)
        {
            NGUITools.Destroy(defenceGameobj);
        }
    }
    #endregion
}
