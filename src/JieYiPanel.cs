/*
description:结义panel
*/
using System;
using UnityEngine;
using ShjxCore;
using cmd;
using SHJXCORE;
using SqlConfig;
using selnero.constants;
using selnero.message;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sworn-brotherhood page: lists sworn friends in fixed grid slots, shows the start date, and opens
/// one shared action menu for whichever head was clicked.
/// </summary>
public class JieYiPanel : PanelBase
{
    const string mStartDateLabel = "Info/Date/Label";
    const string mScrollView = "Info/ScrollView";
    const string mGrid = "Info/ScrollView/Grid";
    const string mJieYiItemPrefab = "UI/Main/Social/JieYiItem";

    const string mButtonsRoot = "Buttons";
    const string mButtonsBG = "Buttons/Background";
    const string mChat = "Buttons/Chat";
    const string mViewAttr = "Buttons/ViewAttr";
    const string mInvateTeam = "Buttons/TeamButton";
    const string mGiveFlower = "Buttons/GiveFlower";

    /// <summary>
    /// Number of JieYiItem children the grid is expected to hold; RefreshJieYiList clears the slots
    /// from the filled count up to this value.
    /// </summary>
    const int MaxJieYiItem = 3;

    UILabel dateLabel;
    UIScrollView scrollView;
    UIGrid jieYiGrid;
    GameObject JieYiItemPrefab;

    Transform buttonsRoot;
    Transform buttonsBG;
    UIButton chatBtn;
    UIButton viewAttrBtn;
    UIButton invateTeamBtn;
    UIButton giveFlowerBtn;

    /// <summary>
    /// Friend whose head was clicked last; every menu action works on this record and does nothing
    /// while it is null.
    /// </summary>
    Msg_FriendInfo currentSelectFriendInfo = null;

    public override void Init()
    {
        try
        {
            base.Init();
            this.dateLabel = this.AddSubObject<UILabel>(mStartDateLabel);
            this.scrollView = this.AddSubObject<UIScrollView>(mScrollView);
            this.jieYiGrid = this.AddSubObject<UIGrid>(mGrid);
            this.JieYiItemPrefab = Resources.Load(mJieYiItemPrefab) as GameObject;

            //初始化Grid中的item
            for (int i = 0; i < jieYiGrid.transform.childCount; i++)
            {
                // The item slots already exist as grid children, so each one is initialised here
                // to bind its own labels before RefreshJieYiList fills it.
                JieYiItem item = jieYiGrid.transform.GetChild(i).gameObject.GetComponent<JieYiItem>();
                item.Init();
            }

            this.buttonsRoot = this.AddSubObject<Transform>(mButtonsRoot);
            this.buttonsBG = this.AddSubObject<Transform>(mButtonsBG);
            // The action menu starts hidden and opens only from a head click.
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
            UIEventListener.Get(this.buttonsBG.gameObject).onClick += this.OnBackgroundClick;
            EventDelegate.Add(this.chatBtn.onClick, this.OnChatButtonClick);
            EventDelegate.Add(this.viewAttrBtn.onClick, this.OnViewAttrButtonClick);
            EventDelegate.Add(this.invateTeamBtn.onClick, this.OnTeamButtonClick);
            EventDelegate.Add(this.giveFlowerBtn.onClick, this.OnGiveFlowerButtonClick);

            // jieYiTime is in milliseconds since 1 January 1970, and a value of zero or less
            // leaves the date blank. Example: 86400000 gives 2 January 1970 00:00 UTC, which is
            // shifted to the device's zone before year, month and day fill text 500279. Start runs
            // once, so later refreshes do not update this date.
            if (PersonControl.Instance.jieYiTime > 0)
            {
                DateTime dt = new DateTime(1970, 1, 1);
                dt = dt.AddMilliseconds(PersonControl.Instance.jieYiTime);

                DateTime dt2 = System.TimeZone.CurrentTimeZone.ToLocalTime(dt);

                dateLabel.text = string.Format(Config.GetDictionary(500279)._CN, dt2.Year, dt2.Month, dt2.Day);
            }
            else
            {
                dateLabel.text = string.Empty;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void RefreshJieYiList()
    {
        // Friends with RelationSubType 2 are placed in list order into slots 0, 1, 2, and the grid
        // must have a child for each match. Example: two matches fill slots 0 and 1, and the
        // second loop clears slot 2 with SetFriendItem(null, null).
        IList<Msg_FriendInfo> friendList = FriendManager.Instance.FriendList;

        if(friendList == null) { return; }

        int num = 0;
        foreach(Msg_FriendInfo info in friendList)
        {
            if(info.RelationSubType == 2)
            {
                JieYiItem item = jieYiGrid.transform.GetChild(num).gameObject.GetComponent<JieYiItem>();
                item.SetFriendItem(info, this.OnFriendHeadClick);
                num++;
            }
        }

        for (int i = num; i < MaxJieYiItem; i++)
        {
            JieYiItem item = jieYiGrid.transform.GetChild(i).gameObject.GetComponent<JieYiItem>();
            item.SetFriendItem(null, null);
        }
    }

    void OnFriendHeadClick(Msg_FriendInfo info)
    {
        // The clicked friend is remembered so the menu buttons know whom to act on.
        currentSelectFriendInfo = info;
        this.buttonsRoot.gameObject.SetActive(true);
    }

    void OnBackgroundClick(GameObject button)
    {
        // Clicking the menu background closes the menu without clearing the selected friend.
        this.buttonsRoot.gameObject.SetActive(false);
    }

    void OnChatButtonClick()
    {
        if (currentSelectFriendInfo != null)
        {
            // The whole social panel is closed before a private chat channel with the selected
            // friend is opened; the menu is not hidden here.
            SocialPanel socialPanel = (SocialPanel)UIControl.GetPanel(Panels.SocialPanel);
            socialPanel.UnLoad(Panels.SocialPanel);

            IChatManager.ShowPersonChatChannel(currentSelectFriendInfo.FriendGuid, currentSelectFriendInfo.FriendName);
        }
    }

    void OnViewAttrButtonClick()
    {
        if (currentSelectFriendInfo != null)
        {
            this.buttonsRoot.gameObject.SetActive(false);
            SpriteManager.Instance.AskOtherPlayerInfoInClient(this.currentSelectFriendInfo.FriendGuid);
        }
    }

    void OnTeamButtonClick()
    {
        if (currentSelectFriendInfo != null)
        {
            // If the player is already in a team, an invite is sent; otherwise a new team is
            // proposed with this friend. The menu closes either way.
            if (TeamModel.Instance.IsInTeam)
            {
                TeamModel.Instance.SendInviteTeamMemberMsg(this.currentSelectFriendInfo.FriendGuid);
            }
            else
            {
                TeamModel.Instance.SendMakeTeamWithPlayer(this.currentSelectFriendInfo.FriendGuid, this.currentSelectFriendInfo.FriendName);
            }
            this.buttonsRoot.gameObject.SetActive(false);
        }
    }

    void OnGiveFlowerButtonClick()
    {
        if (currentSelectFriendInfo != null)
        {
            FriendManager.Instance.ShowGiveFlowerPanel(this.currentSelectFriendInfo.FriendGuid, this.currentSelectFriendInfo.FriendName, this.currentSelectFriendInfo.CareerId, this.currentSelectFriendInfo.SexId);
            this.buttonsRoot.gameObject.SetActive(false);
        }
    }
}
