/*
 * One slot in the sworn-brother list, showing the head icon, name, title and weekly charm of a
 * single friend. The owning list calls Init, then SetFriendItem with a friend record and a
 * callback; a null friend blanks the slot. Clicking the head passes the stored record to that
 * callback. The remind button is shown only for an online friend with no sub-name, and it sends
 * that friend a private chat naming an NPC read from the jie_yi constant.
 */
using System;
using UnityEngine;
using ShjxCore;
using selnero.message;
using selnero.constants;
using SHJXCORE;
using cmd;
using SqlConfig;

/// <summary>
/// 义兄弟列表item
/// </summary>
public class JieYiItem : PanelBase
{
    const string mHead = "Head";
    const string mHeadIcon = "Head/Head";
    const string mNameLabel = "Detail/Name/Label";
    const string mTitleLabel = "Detail/Title/Label";
    const string mMeiLiLabel = "Detail/MeiLi/Label";
    const string mRemind = "Remind";

    public delegate void HeadClickHandle(Msg_FriendInfo info);

    HeadClickHandle headClickHandle;
    Transform headBtn;
    UISprite headIcon;
    UILabel nameLabel;
    UILabel titleLabel;
    UILabel meilLiLabel;
    UIButton remindBtn;

    Msg_FriendInfo friendInfo;

    public override void Init()
    {
        try
        {
            base.Init();
            this.headBtn = this.AddSubObject<Transform>(mHead);
            this.headIcon = this.AddSubObject<UISprite>(mHeadIcon);
            this.nameLabel = this.AddSubObject<UILabel>(mNameLabel);
            this.titleLabel = this.AddSubObject<UILabel>(mTitleLabel);
            this.meilLiLabel = this.AddSubObject<UILabel>(mMeiLiLabel);
            this.remindBtn = this.AddSubObject<UIButton>(mRemind);
            EventDelegate.Add(this.remindBtn.onClick, this.OnRemindClick);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    void Start()
    {
        UIEventListener.Get(this.headBtn.gameObject).onClick += this.OnHeadClick;
    }

    public void SetFriendItem(Msg_FriendInfo friend, HeadClickHandle clickHandle)
    {
        this.friendInfo = friend;
        this.headClickHandle = clickHandle;

        if (friend != null)
        {
            this.headIcon.spriteName = GameDefines.ProfessionHeadIcon[friend.CareerId, friend.SexId];
            this.nameLabel.text = friend.FriendName;
            // An online friend with a sub-name shows jieYiName + "之" + sub-name; an offline
            // friend, or one with no sub-name, shows just jieYiName. Offline friends show a dash
            // instead of their charm.
            this.titleLabel.text = (friend.IsOnline == 1 && friend.JieYiSubName.Length > 0) ? PersonControl.Instance.jieYiName + "之" + friend.JieYiSubName : PersonControl.Instance.jieYiName;
            this.meilLiLabel.text = friend.IsOnline == 1 ? friend.WeekCharm + string.Empty : "——";

            NGUITools.SetActive(this.remindBtn.gameObject, friend.IsOnline == 1 && friend.JieYiSubName.Length == 0);
        }
        else
        {
            this.headIcon.spriteName = string.Empty;
            this.nameLabel.text = string.Empty;
            this.titleLabel.text = string.Empty;
            this.meilLiLabel.text = string.Empty;
            NGUITools.SetActive(this.remindBtn.gameObject, false);
        }
    }

    void OnHeadClick(GameObject go)
    {
        // Both the record and the callback must be set, so a slot cleared with (null, null)
        // ignores clicks.
        if (friendInfo != null && this.headClickHandle != null)
        {
            headClickHandle(friendInfo);
        }
    }

    void OnRemindClick()
    {
        if (this.friendInfo == null) { return; }

        SceneNpcInfo npcInfo = null;
        Constant constant = Config.GetConstant("jie_yi");

        if(constant != null)
        {
            // constant7[1] is used as the scene NPC id; if the constant, the NPC or dictionary
            // entry 500254 is missing, nothing is sent.
            npcInfo = Config.GetSceneNpcInfo(constant.constant7[1]);
        }

        if(npcInfo == null) { return; }

        Dictionary dic = Config.GetDictionary(500254);

        if(dic != null)
        {
            ChatData data = new ChatData();
            data.toPlayerGuid = this.friendInfo.FriendGuid;
            data.toPlayerName = this.friendInfo.FriendName;
            data.channelType = 2;
            // The dictionary text is a format template whose placeholder receives the NPC name;
            // the message goes to this friend's guid on channel type 2.
            data.chatContent = string.Format(dic._CN, npcInfo.npcName);
            IChatManager.Instance.SendChatMessage(data);
        }
    }
}
