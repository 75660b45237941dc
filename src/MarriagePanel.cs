/*
 * Shows the player's marriage: the spouse's name, a marriage title, intimacy and weekly charm, the
 * marriage date, and two head icons. RefreshMarriageList takes the first friend with
 * RelationSubType 3 as the spouse and fills everything from that record plus PersonControl. With
 * no spouse, it shows placeholder heads and blank labels. Clicking the spouse's head opens an
 * action menu whose chat, view, team and flower buttons act on the stored spouse record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ShjxCore;
using selnero.message;
using selnero.constants;
using SHJXCORE;
using cmd;
using SqlConfig;

/// <summary>
/// 夫妻界面
/// </summary>
public class MarriagePanel : PanelBase
{
    const string mStartDateLabel = "Info/Date/Label";
    const string mNameLabel = "Info/Detail/Name/Label";
    const string mTitleLabel = "Info/Detail/Title/Label";
    const string mIntimacyLabel = "Info/Detail/HaoGan/Label";
    const string mMeiLiLabel = "Info/Detail/MeiLi/Label";

    const string mHeadButton1 = "Info/Icon/1";
    const string mHeadButton2 = "Info/Icon/2";
    const string mHeadIcon1 = "Info/Icon/1/Head";
    const string mHeadIcon2 = "Info/Icon/2/Head";

    const string mButtonsRoot = "Buttons";
    const string mButtonsBG = "Buttons/Background";
    const string mChat = "Buttons/Chat";
    const string mViewAttr = "Buttons/ViewAttr";
    const string mInvateTeam = "Buttons/TeamButton";
    const string mGiveFlower = "Buttons/GiveFlower";

    UILabel dateLabel;
    UILabel nameLabel;
    UILabel titleLabel;
    UILabel intimacyLabel;
    UILabel meilLiLabel;

    UISprite headBtn1;
    UISprite headBtn2;
    UISprite headIcon1;
    UISprite headIcon2;

    Transform buttonsRoot;
    Transform buttonsBG;
    UIButton chatBtn;
    UIButton viewAttrBtn;
    UIButton invateTeamBtn;
    UIButton giveFlowerBtn;

    /// <summary>
    /// Spouse record found by the last RefreshMarriageList; while it is null, every menu action
    /// does nothing.
    /// </summary>
    Msg_FriendInfo marriageFriendInfo = null;

    public override void Init()
    {
        try
        {
            base.Init();
            this.dateLabel = this.AddSubObject<UILabel>(mStartDateLabel);
            this.nameLabel = this.AddSubObject<UILabel>(mNameLabel);
            this.titleLabel = this.AddSubObject<UILabel>(mTitleLabel);
            this.intimacyLabel = this.AddSubObject<UILabel>(mIntimacyLabel);
            this.meilLiLabel = this.AddSubObject<UILabel>(mMeiLiLabel);
            this.headBtn1 = this.AddSubObject<UISprite>(mHeadButton1);
            this.headBtn2 = this.AddSubObject<UISprite>(mHeadButton2);
            this.headIcon1 = this.AddSubObject<UISprite>(mHeadIcon1);
            this.headIcon2 = this.AddSubObject<UISprite>(mHeadIcon2);
            this.buttonsRoot = this.AddSubObject<Transform>(mButtonsRoot);
            this.buttonsBG = this.AddSubObject<Transform>(mButtonsBG);
            this.buttonsRoot.gameObject.SetActive(false);
            this.chatBtn = this.AddSubObject<UIButton>(mChat);
            this.viewAttrBtn = this.AddSubObject<UIButton>(mViewAttr);
            this.invateTeamBtn = this.AddSubObject<UIButton>(mInvateTeam);
            this.giveFlowerBtn = this.AddSubObject<UIButton>(mGiveFlower);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    void Start()
    {
        try
        {
            // Both head sprites share one handler, which tells them apart by their GameObject
            // name, "1" or "2".
            UIEventListener.Get(this.headBtn1.gameObject).onClick += this.OnMateHeadClick;
            UIEventListener.Get(this.headBtn2.gameObject).onClick += this.OnMateHeadClick;
            UIEventListener.Get(this.buttonsBG.gameObject).onClick += this.OnBackgroundClick;
            EventDelegate.Add(this.chatBtn.onClick, this.OnChatButtonClick);
            EventDelegate.Add(this.viewAttrBtn.onClick, this.OnViewAttrButtonClick);
            EventDelegate.Add(this.invateTeamBtn.onClick, this.OnTeamButtonClick);
            EventDelegate.Add(this.giveFlowerBtn.onClick, this.OnGiveFlowerButtonClick);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void RefreshMarriageList()
    {
        IList<Msg_FriendInfo> friendList = FriendManager.Instance.FriendList;

        if (friendList == null) { return; }

        // Cleared before the search so that a spouse no longer in the friend list does not linger;
        // only the first RelationSubType 3 entry is used.
        this.marriageFriendInfo = null;
        foreach (Msg_FriendInfo info in friendList)
        {
            if (info.RelationSubType == 3)
            {
                this.marriageFriendInfo = info;
                break;
            }
        }

        if (ReferenceEquals(this.marriageFriendInfo, null))
        {
            // Without a spouse, the player's own head goes in slot 2 when sexId is 0 and in slot 1
            // otherwise, and a generic placeholder sprite fills the other slot.
            if (PersonControl.Instance.sexId == 0)
            {
                this.headIcon1.spriteName = "tongyongnv";
                this.headIcon2.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
            }
            else
            {
                this.headIcon1.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
                this.headIcon2.spriteName = "tongyong";
            }

            this.dateLabel.text = string.Empty;
            this.nameLabel.text = string.Empty;
            this.titleLabel.text = string.Empty;
            this.intimacyLabel.text = string.Empty;
            this.meilLiLabel.text = string.Empty;
        }
        else
        {
            // marriageTime is in milliseconds since 1 January 1970 and is turned into a local date
            // the same way JieYiPanel handles jieYiTime; for example, 86400000 gives 2 January
            // 1970 00:00 UTC before the local shift.
            DateTime dt = new DateTime(1970, 1, 1);
            dt = dt.AddMilliseconds(PersonControl.Instance.marriageTime);

            DateTime dt2 = System.TimeZone.CurrentTimeZone.ToLocalTime(dt);

            this.dateLabel.text = string.Format(Config.GetDictionary(500279)._CN, dt2.Year, dt2.Month, dt2.Day);

            // Slot 1 holds the sexId-1 head and slot 2 the sexId-0 head. A player with sexId 0
            // sits in slot 2, and the spouse, drawn from mateCareer with sex 1, sits in slot 1;
            // otherwise the two are reversed.
            if (PersonControl.Instance.sexId == 0)
            {
                this.headIcon2.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
                this.headIcon1.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.mateCareer, 1];
            }
            else
            {
                this.headIcon1.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
                this.headIcon2.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.mateCareer, 0];
            }

            this.nameLabel.text = this.marriageFriendInfo.FriendName;
            // The spouse's sex is taken as the opposite of the player's: 0 gives 1, and any other
            // value gives 0. The title comes from that sex and the player's own name.
            int mateSex = PersonControl.Instance.sexId == 0 ? 1 : 0;
            this.titleLabel.text = TitleManager.GetMarriageTitle(mateSex, PersonControl.Instance.name);
            this.intimacyLabel.text = string.Empty + this.marriageFriendInfo.Intimacy;
            this.meilLiLabel.text = string.Empty + this.marriageFriendInfo.WeekCharm;
        }
    }

    void OnMateHeadClick(GameObject button)
    {
        // The menu is gated on marriageTime rather than on a found record, which is why each
        // action below still checks marriageFriendInfo for null.
        if (PersonControl.Instance.marriageTime > 0)
        {
            // The name comes from the hierarchy path ("Info/Icon/1" or "Info/Icon/2"), and only
            // the spouse's slot opens the menu. Example: sexId 0 with button "1" opens it, while
            // sexId 0 with button "2", the player's own head, does nothing.
            int value = int.Parse(button.name);
            if (value == 1 && PersonControl.Instance.sexId == 0 || value == 2 && PersonControl.Instance.sexId == 1)
            {
                this.buttonsRoot.gameObject.SetActive(true);
            }
        }
    }

    void OnBackgroundClick(GameObject button)
    {
        this.buttonsRoot.gameObject.SetActive(false);
    }

    void OnChatButtonClick()
    {
        if (this.marriageFriendInfo != null)
        {
            // The whole social panel is closed before a private chat channel with the spouse is
            // opened; the menu itself is not hidden here.
            SocialPanel socialPanel = (SocialPanel)UIControl.GetPanel(Panels.SocialPanel);
            socialPanel.UnLoad(Panels.SocialPanel);

            IChatManager.ShowPersonChatChannel(this.marriageFriendInfo.FriendGuid, this.marriageFriendInfo.FriendName);
        }
    }

    void OnViewAttrButtonClick()
    {
        if (this.marriageFriendInfo != null)
        {
            this.buttonsRoot.gameObject.SetActive(false);
            SpriteManager.Instance.AskOtherPlayerInfoInClient(marriageFriendInfo.FriendGuid);
        }
    }

    void OnTeamButtonClick()
    {
        if (this.marriageFriendInfo != null)
        {
            // If the player is in a team, the spouse is invited; otherwise a new team is proposed
            // to them.
            if (TeamModel.Instance.IsInTeam)
            {
                TeamModel.Instance.SendInviteTeamMemberMsg(this.marriageFriendInfo.FriendGuid);
            }
            else
            {
                TeamModel.Instance.SendMakeTeamWithPlayer(this.marriageFriendInfo.FriendGuid, this.marriageFriendInfo.FriendName);
            }
            this.buttonsRoot.gameObject.SetActive(false);
        }
    }

    void OnGiveFlowerButtonClick()
    {
        if (this.marriageFriendInfo != null)
        {
            // The spouse's career and sex are passed to the flower panel along with the guid and
            // name, and the menu then closes.
            FriendManager.Instance.ShowGiveFlowerPanel(this.marriageFriendInfo.FriendGuid, this.marriageFriendInfo.FriendName, this.marriageFriendInfo.CareerId, this.marriageFriendInfo.SexId);
            this.buttonsRoot.gameObject.SetActive(false);
        }
    }
}
