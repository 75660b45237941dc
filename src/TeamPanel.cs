/*
 * Runs the team window: four member slots at the top and one shared scroll grid that shows one
 * list at a time (applications, invitations, nearby players, nearby teams or published teams),
 * with page buttons and tab buttons. Init registers the child widgets, Awake asks for the player's
 * team and caches the slot transforms, and Start wires the click handlers. A tab click sets
 * curPageType and refreshes; RefeshScrollViewList then clears the grid, stops polling and starts a
 * coroutine that builds one page of NumPerPage items from lists held in the TeamModel singleton.
 * curPageType and curPageNum are shared by the title, button and paging code, so they must be set
 * before those refreshes run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LANVAFEN_CORE;
using sg.net;
using SHJXCORE;
using selnero.message;
using LanvafenCore;

public class TeamPanel : PanelBase {

    /// <summary>
    /// Widget path strings, used as keys for AddSubObject in Init and for FindSubObject afterwards;
    /// both calls must use the same string.
    /// </summary>
    private const string mBtnClose                    = "2_BtnClose";
    private const string mCreateOrQuitBtn             = "btn_CreateOrQuitTeam";
    private const string mCreateOrQuitLabel           = "btn_CreateOrQuitTeam/label_CreateOrQuitTeam";
    private const string mAroundInfo                  = "ListInfo/btn_Around/Label";
    private const string mAcceptInfo                  = "ListInfo/btn_Accept/Label";
    private const string mPublishInfo                 = "ListInfo/btn_Publish/Label";
    private const string mBtnAccept                   = "ListInfo/btn_Accept";
    private const string mBtnAround                   = "ListInfo/btn_Around";
    private const string mBtnPublish                  = "ListInfo/btn_Publish";
    private const string mAroundPlayerOrTeamScrollView= "ListInfo/ScrollView";
    private const string mAroundPlayerOrTeamScrollGrid= "ListInfo/ScrollView/ScrollGrid";
    /// <summary>
    /// Root of the member slots; Awake appends "/0" to "/3" to find each slot.
    /// </summary>
    private const string mTeamMemberItemRoot          = "TeamMemberItem";
    private const string mWaitLeaderNum               = "ListInfo/WaitingLeaderNum";
    private const string mWaitMemberNum               = "ListInfo/WaitingMemberNum";
    private const string mSelectDetailInfo            = "SelectInfo/DetailInfo";
    private const string mBtnJoinQueue                = "SelectInfo/btn_JoinQueue";
    private const string mBtnJoinQueueLabel           = "SelectInfo/btn_JoinQueue/label_JoinQueue";
    private const string mBtnLevelCheckBox1           = "SelectInfo/LevelSelect/LevelCheckBox1";
    private const string mBtnLevelCheckBox2           = "SelectInfo/LevelSelect/LevelCheckBox2";
    private const string mLevelCheckBoxLabel1         = "SelectInfo/LevelSelect/LevelCheckBoxLabel1";
    private const string mLevelCheckBoxLabel2         = "SelectInfo/LevelSelect/LevelCheckBoxLabel2";
    private const string mMatchInfo                   = "MatchInfo";
    private const string mTitleLabel1                 = "ListInfo/Title/Label1";
    private const string mTitleLabel2                 = "ListInfo/Title/Label2";
    private const string mTitleLabel3                 = "ListInfo/Title/Label3";
    private const string mTitleLabel4                 = "ListInfo/Title/Label4";
    private const string mBtnPrePage                  = "ListInfo/btn_PrePage";
    private const string mBtnNextPage                 = "ListInfo/btn_NextPage";
    private const string mPageNum                     = "ListInfo/PageNum";
    private const string mAutoReceiveToggle           = "ListInfo/AutoReceive";
    private const string mAutoReceiveToggleFore       = "ListInfo/AutoReceive/Check";
    private const string mBtnTeamPublish              = "ListInfo/btn_TeamPublish";
    private const string mBtnTeamPublishLabel         = "ListInfo/btn_TeamPublish/Label";
    private const string mBtnTeamPublicAnnounce       = "ListInfo/btn_PublicAnnounce";

    /// <summary>
    /// The invite sub-panel and its buttons, shown by ShowInvite and hidden by
    /// OnBtnInviteCloseClick.
    /// </summary>
    private const string mInvitePanel                 = "InvitePanel";
    private const string mInviteFriend                = "InvitePanel/InviteFriend";
    private const string mInviteGang                  = "InvitePanel/InviteGang";
    private const string mInviteClose                 = "InvitePanel/Close";
    private const string mAutoIntoTeamToggle          = "ListInfo/AutoIntoTeam";
    private const string mAutoIntoTeamToggleFore      = "ListInfo/AutoIntoTeam/Check";

    /// <summary>
    /// Seconds between the repeated AskAroundPlayerList or AskAroundTeamList calls that
    /// RefeshAroundPlayerOrTeamList starts with InvokeRepeating.
    /// </summary>
    private const float refeshTime                    = 15f;
    /// <summary>
    /// Items per list page: page n covers list indices (n-1)*4 to n*4-1, so page 2 holds indices 4
    /// to 7.
    /// </summary>
    private const int NumPerPage                      = 4;

    /// <summary>
    /// Slot 0 is kept for the leader and slots 1 to 3 for the other members; an entry stays null if
    /// Awake cannot find that child.
    /// </summary>
    private Transform[] memberTransList = new Transform[4];
    private UILabel matchInfoLabel;
    /// <summary>
    /// Label colour for tabs that are not selected, taken from the accept tab label in Init; the
    /// selected tab's label is painted black.
    /// </summary>
    private Color   color;
    /// <summary>
    /// Last team publish list reply, stored by RefreshTeamPublishList.
    /// </summary>
    private GCAskTeamPublishListRet msg;
    private bool isInTeam;
    /// <summary>
    /// Set true by RefeshAcceptList and false by RefeshAroundPlayerOrTeamList, so it tracks whether
    /// the apply/invite list was the last one drawn.
    /// </summary>
    public bool IsInApplyOrInvitePanel;

    /// <summary>
    /// When this is non-empty at UnLoad, the copy scene panel is reopened on lastactivitybase and
    /// both statics are cleared.
    /// </summary>
    public static string lastcopyname = null;
    /// <summary>
    /// One-based page shown in the list area; SetCurPageNum writes it together with the page label.
    /// </summary>
    public int       curPageNum       = 1;
    /// <summary>
    /// Selects which list fills the grid and drives the titles, the toggle visibility and the
    /// paging in checkChangePageInvaild.
    /// </summary>
    private Enum_CurPageType curPageType;
    internal static CommonActivityReference lastactivitybase;
    private static System.Action apc;

    public override void Init()
    {
        // Only UnityException is caught and logged here and in the other lifecycle methods;
        // exceptions of any other type pass out.
        try
        {
            // The base setup runs before any AddSubObject call.
            base.Init();
            //Button init;
            AddSubObject<UIButton>(mBtnClose);
            AddSubObject<UIButton>(mCreateOrQuitBtn);

            AddSubObject<UILabel>(mCreateOrQuitLabel);
            AddSubObject<UILabel>(mAroundInfo);
            AddSubObject<UILabel>(mAcceptInfo);
            AddSubObject<UILabel>(mPublishInfo);
            AddSubObject<UIButton>(mBtnAccept);
            AddSubObject<UIButton>(mBtnAround);
            AddSubObject<UIButton>(mBtnPublish);

            // Every list type uses this one scroll view and grid, so each redraw clears it first.
            AddSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
            AddSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);

            AddSubObject<UILabel>(mWaitLeaderNum);
            AddSubObject<UILabel>(mWaitMemberNum);

            AddSubObject<Transform>(mSelectDetailInfo);

            AddSubObject<UIButton>(mBtnJoinQueue);
            AddSubObject<UILabel>(mBtnJoinQueueLabel);
            AddSubObject<UIButton>(mBtnLevelCheckBox1);
            AddSubObject<UIButton>(mBtnLevelCheckBox2);
            AddSubObject<UILabel>(mLevelCheckBoxLabel1);
            AddSubObject<UILabel>(mLevelCheckBoxLabel2);
            matchInfoLabel = AddSubObject<UILabel>(mMatchInfo);

            AddSubObject<UILabel>(mTitleLabel1);
            AddSubObject<UILabel>(mTitleLabel2);
            AddSubObject<UILabel>(mTitleLabel3);
            AddSubObject<UILabel>(mTitleLabel4);

            AddSubObject<UIButton>(mBtnPrePage);
            AddSubObject<UIButton>(mBtnNextPage);
            AddSubObject<UILabel>(mPageNum);

            AddSubObject<UIButton>(mAutoReceiveToggle);
            AddSubObject<UISprite>(mAutoReceiveToggleFore);
            // The checkmark starts hidden; RefreshTeamAutoReceiveBtn later shows it when
            // TeamInfo.IsAutoTeam is 1.
            FindSubObject<UISprite>(mAutoReceiveToggleFore).gameObject.SetActive(false);

            AddSubObject<UIButton>(mAutoIntoTeamToggle);
            AddSubObject<UISprite>(mAutoIntoTeamToggleFore);
            // The checkmark starts hidden; RefeshScrollViewList and OnBtnAutoTeamClick set it from
            // TeamModel.autoInTeam.
            FindSubObject<UISprite>(mAutoIntoTeamToggleFore).gameObject.SetActive(false);

            AddSubObject<UIButton>(mBtnTeamPublish);
            AddSubObject<UILabel>(mBtnTeamPublishLabel);

            AddSubObject<UIButton>(mBtnTeamPublicAnnounce);
            // The announce button only becomes visible in RefreshTeamPublishBtn, when a leader
            // already has a publish entry.
            FindSubObject<UIButton>(mBtnTeamPublicAnnounce).gameObject.SetActive(false);

            AddSubObject<UIButton>(mInvitePanel);
            AddSubObject<UIButton>(mInviteFriend);
            AddSubObject<UIButton>(mInviteGang);
            AddSubObject<UIButton>(mInviteClose);

            // Painting the accept tab label black gives it the selected look at start, and its
            // former colour becomes the colour for unselected tabs.
            UILabel applyInfoLabel = FindSubObject<UILabel>(mAcceptInfo);
            if (null != applyInfoLabel)
            {
                color = applyInfoLabel.color;
                applyInfoLabel.color = Color.black;
            }
            else
            {
                // Fallback colour for unselected tabs if the accept label is not found.
                color = Color.yellow;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamPanel,Init Error: " + e.StackTrace, LogType.LogTypeNone);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // The scale tween is turned off on every Show; UnLoad later calls SwitchUI again with
        // arguments that depend on MainFuncPanel.
        base.ShowTweenScale(false);
        UIUtility.SwitchUI(false);
    }

    public override void UnLoad(string panelName)
    {
        try
        {
            // Polling stops and list items are destroyed before the base unload, so no
            // AskAround... call keeps firing once the panel is gone.
            ResetScrollViewListAndStopInvoke();
            base.UnLoad(panelName);
            // If MainFuncPanel is loaded, SwitchUI(false, true) is used; otherwise SwitchUI(true).
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.MainFuncPanel))
            {
                UIUtility.SwitchUI(false, true);
            }
            else
            {
                UIUtility.SwitchUI(true);
            }

            ///组队继续游戏处理段
            if (!string.IsNullOrEmpty(lastcopyname))
            {
                // The copy scene panel is opened first so GetPanel can return it for the
                // sub-activity call below.
                OpenUIFuncUtil.Instance.OpenCopyScenePanel(CopyScenePanel.OpenPanelType.Default);
                CopyScenePanel copyScenePanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
                copyScenePanel.OpenSubActivityPanelByTbl(lastactivitybase);
                // Both statics are cleared after use, so later closes of this panel do not reopen
                // the copy scene.
                lastactivitybase = null;
                lastcopyname = null;
                return;
            }
            ///组队继续游戏处理段 end
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPanel,UnLoad Error: " + ex.StackTrace, LogType.LogTypeNone);
        }
    }

    //发送申请队伍信息，获取自身队伍信息
    void Awake()
    {
        try
        {
            // The team info request goes out once per panel instance, before Start wires any
            // buttons.
            TeamModel.Instance.SendAskTeamInfoMsg();

            for (int i = 0; i < memberTransList.Length; i++)
            {
                // FindChild returns null when a child is missing; the member refresh loops skip
                // null slots.
                memberTransList[i] = transform.FindChild(mTeamMemberItemRoot + "/" + i);
            }
            isInTeam = false;
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPanel,Awake Error: " + ex.StackTrace, LogType.LogTypeNone);
        }
    }

    void Start()
    {
        try
        {
            // Each handler is attached only when its widget was found, so a missing widget leaves
            // that button without a handler.
            UIButton closeBtn = FindSubObject<UIButton>(mBtnClose);
            if (null != closeBtn)
            {
                UIEventListener.Get(closeBtn.gameObject).onClick += OnBtnCloseClick;
            }

            UIButton aroundTab = FindSubObject<UIButton>(mBtnAround);
            if (null != aroundTab)
            {
                UIEventListener.Get(aroundTab.gameObject).onClick += OnBtnAroundClick;
            }

            UIButton acceptTab = FindSubObject<UIButton>(mBtnAccept);
            if (null != acceptTab)
            {
                UIEventListener.Get(acceptTab.gameObject).onClick += OnBtnAcceptClick;
            }

            UIButton publishTab = FindSubObject<UIButton>(mBtnPublish);
            if (null != publishTab)
            {
                UIEventListener.Get(publishTab.gameObject).onClick += OnBtnPublishClick;
            }

            UIButton createOrQuitTeamButton = FindSubObject<UIButton>(mCreateOrQuitBtn);
            if (null != createOrQuitTeamButton)
            {
                UIEventListener.Get(createOrQuitTeamButton.gameObject).onClick += OnBtnCreateOrQuitClick;
            }

            UIButton prePageButton = FindSubObject<UIButton>(mBtnPrePage);
            if (null != prePageButton)
            {
                UIEventListener.Get(prePageButton.gameObject).onClick += OnBtnPrePageClick;
            }

            UIButton nextPageButton = FindSubObject<UIButton>(mBtnNextPage);
            if (null != nextPageButton)
            {
                UIEventListener.Get(nextPageButton.gameObject).onClick += OnBtnNextPageClick;
            }

            UIButton teamPublishBtn = FindSubObject<UIButton>(mBtnTeamPublish);
            if (null != teamPublishBtn)
            {
                UIEventListener.Get(teamPublishBtn.gameObject).onClick += OnBtnTeamPublishClick;
                // The team publish button starts hidden; only RefreshTeamPublishBtn on the publish
                // tab shows it.
                NGUITools.SetActive(teamPublishBtn.gameObject, false);
            }

            UIButton autoButton = FindSubObject<UIButton>(mAutoReceiveToggle);
            if (null != autoButton)
            {
                UIEventListener.Get(autoButton.gameObject).onClick += OnBtnAutoReceiveClick;
            }

            UIButton autoTeamButton = FindSubObject<UIButton>(mAutoIntoTeamToggle);
            if (null != autoTeamButton)
            {
                UIEventListener.Get(autoTeamButton.gameObject).onClick += OnBtnAutoTeamClick;
            }

            UIButton announceButton = FindSubObject<UIButton>(mBtnTeamPublicAnnounce);
            if (null != announceButton)
            {
                UIEventListener.Get(announceButton.gameObject).onClick += OnBtnTeamAnnonce;
            }

            UIButton inviteFriendBtn = FindSubObject<UIButton>(mInviteFriend);
            if (null != inviteFriendBtn)
            {
                UIEventListener.Get(inviteFriendBtn.gameObject).onClick += OnBtnInviteFriendClick;
            }

            UIButton inviteGangBtn = FindSubObject<UIButton>(mInviteGang);
            if (null != inviteGangBtn)
            {
                UIEventListener.Get(inviteGangBtn.gameObject).onClick += OnBtnInviteGangClick;
            }

            UIButton inviteCloseBtn = FindSubObject<UIButton>(mInviteClose);
            if (null != inviteCloseBtn)
            {
                UIEventListener.Get(inviteCloseBtn.gameObject).onClick += OnBtnInviteCloseClick;
            }


            // Opening this panel hides the team tips in the main panel's mission area.
            MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>(Panels.MainPanel);
            if (mainPanel != null)
            {
                MissionInMain mission = mainPanel.GetMissionInMain();
                mission.HideTeamTips();
            }
            GetComponent<UIPlaySound>().Play();
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPanel,Start Error: " + ex.StackTrace, LogType.LogTypeNone);
        }
    }

    #region //战地信息
    /// <summary>
    /// Copies fresher levels from visible players into the cached team roster and redraws only if
    /// any changed. For each member that SpriteManager knows, the sprite level is compared with the
    /// cached RoleLevel; a member cached at 30 whose sprite shows 31 gets RoleLevel 31 and sets
    /// isLevelUp. Members not known to SpriteManager keep their cached level. A missing or empty
    /// roster returns at once.
    /// </summary>
    public void RefreshTeamPlayer()
    {
        try
        {
            if (TeamModel.Instance.TeamInfo == null || TeamModel.Instance.TeamInfo.teamMemberListCount == 0)
            {
                return;
            }
            bool isLevelUp = false;
            for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
            {
                int playerId = TeamModel.Instance.TeamInfo.teamMemberListList[i].PlayerId;
                if (SpriteManager.Instance.HasOtherPlayer(playerId) &&
                    SpriteManager.Instance.GetOtherPlayer(playerId).level != TeamModel.Instance.TeamInfo.teamMemberListList[i].RoleLevel)
                {
                    isLevelUp = true;
                    TeamModel.Instance.TeamInfo.teamMemberListList[i].RoleLevel = SpriteManager.Instance.GetOtherPlayer(playerId).level;
                }
            }
            if (!isLevelUp)
            {
                return;
            }
            // Redraws the slots here and, if the main panel is visible, its mission area's member
            // list, so both show the new levels.
            RefeshTeamMemberInfo();

            MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>(Panels.MainPanel);
            if (null != mainPanel && mainPanel.IsShown)
            {
                MissionInMain mim = mainPanel.GetMissionInMain();
                mim.RefeshTeamMemberInfo();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPanel,RefreshTeamPlayer Error: " + ex.StackTrace, LogType.LogTypeNone);
        }
    }

    /// <summary>
    /// Full refresh in order: member slots, labels and titles, list area, then the publish button;
    /// RefeshScrollViewList itself calls RefeshTeamPanelInfo again after it may change curPageType.
    /// </summary>
    public void RefeshTeamInfo()
    {
        try
        {
            RefeshTeamMemberInfo();
            RefeshTeamPanelInfo();
            RefeshScrollViewList();
            RefreshTeamPublishBtn();
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPanel,RefeshTeamInfo Error: " + ex.StackTrace, LogType.LogTypeNone);
        }
    }

    /// <summary>
    /// Fills the four member slots from TeamModel.TeamInfo. With no team every slot is reset to its
    /// default. In a team the member with IsLeader 1 goes to slot 0 and the others take slots 1, 2,
    /// 3 in roster order; if no member has IsLeader 1, slot 0 keeps whatever it showed before. It
    /// assumes at most three non-leader members, since memberTransList has four entries.
    /// </summary>
    private void RefeshTeamMemberInfo()
    {
        TeamMemberPanel member = null;

        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            for (int i = 0; i < memberTransList.Length; i++)
            {
                if (null == memberTransList[i])
                {
                    continue;
                }
                member = memberTransList[i].GetComponent<TeamMemberPanel>();
                if (null == member)
                {
                    continue;
                }
                member.SetDefaultTeamMemberInfo();
            }
        }
        else
        {
            // Next slot for a non-leader member; it ends one past the last filled slot.
            int opporunityIndex = 1;
            for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
            {
                member = null;
                if (TeamModel.Instance.TeamInfo.GetTeamMemberList(i).IsLeader == 1)
                {
                    if (null != memberTransList[0])
                    {
                        member = memberTransList[0].GetComponent<TeamMemberPanel>();
                    }
                }
                else
                {
                    if (null != memberTransList[opporunityIndex])
                    {
                        member = memberTransList[opporunityIndex].GetComponent<TeamMemberPanel>();
                    }
                    // Advances even when the slot is null, so each member stays in its roster
                    // position.
                    opporunityIndex++;
                }

                if (null != member)
                {
                    member.SetTeamMemberInfo(
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerGuid,
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId,
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerName,
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).RoleLevel,
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).CareerId,
                        TeamModel.Instance.TeamInfo.GetTeamMemberList(i).SexId);
                }
            }

            // Only the first empty slot that has a TeamMemberPanel shows the invite button; null
            // slots do not use it up. With a leader and one member, opporunityIndex is 2, slot 2
            // shows invite and slot 3 is reset; with four members no slot is left and nothing is
            // shown.
            bool hasInviteBtn = true;
            if (opporunityIndex < memberTransList.Length)
            {
                for (int i = opporunityIndex; i < memberTransList.Length; i++)
                {
                    member = null;
                    if (null == memberTransList[i])
                    {
                        continue;
                    }
                    member = memberTransList[i].GetComponent<TeamMemberPanel>();
                    if (null == member)
                    {
                        continue;
                    }
                    if (hasInviteBtn)
                    {
                        hasInviteBtn = false;
                        member.ShowInvite();
                    }
                    else
                    {
                        member.SetDefaultTeamMemberInfo();
                    }
                }
            }

        }
    }

    /// <summary>
    /// Sets the tab and button texts and the four column titles in two steps: team membership
    /// chooses create/leave, the tab names and title1/title4, then curPageType decides the columns.
    /// On the publish tab the second step overwrites all four titles, so a leader's title1 goes
    /// from TitleName1 to TitleName7.
    /// </summary>
    private void RefeshTeamPanelInfo()
    {
        UILabel createLabel = FindSubObject<UILabel>(mCreateOrQuitLabel);

        UILabel acceptLabel = FindSubObject<UILabel>(mAcceptInfo);
        UILabel aroundPlayerLabel = FindSubObject<UILabel>(mAroundInfo);
        UILabel joinQueueButtonLabel = FindSubObject<UILabel>(mBtnJoinQueueLabel);
        UILabel title1 = FindSubObject<UILabel>(mTitleLabel1);
        UILabel title2 = FindSubObject<UILabel>(mTitleLabel2);
        UILabel title3 = FindSubObject<UILabel>(mTitleLabel3);
        UILabel title4 = FindSubObject<UILabel>(mTitleLabel4);

        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            if (null != createLabel)
            {
                createLabel.text = TeamTips.CreateTeam;
            }

            if (null != aroundPlayerLabel)
            {
                aroundPlayerLabel.text = TeamTips.AroundTeam;
            }

            if (null != acceptLabel)
            {
                acceptLabel.text = TeamTips.InviteList;
            }

            if (null != joinQueueButtonLabel)
            {
                joinQueueButtonLabel.text = TeamTips.MemberJoinMatch;
            }

            if (null != title1)
            {
                title1.text = TeamTips.TitleName2;
            }

            if (null != title4)
            {
                title4.text = TeamTips.TitleName4;
            }
        }
        else
        {
            if (null != createLabel)
            {
                createLabel.text = TeamTips.LeaveTeam;
            }

            if (null != aroundPlayerLabel)
            {
                aroundPlayerLabel.text = TeamTips.AroundPlayer;
            }

            if (null != acceptLabel)
            {
                acceptLabel.text = TeamTips.ApplyList;
            }

            if (null != joinQueueButtonLabel)
            {
                joinQueueButtonLabel.text = TeamTips.LeaderJoinMatch;
            }

            if (null != title1)
            {
                title1.text = TeamTips.TitleName1;
            }

            if (null != title4)
            {
                title4.text = TeamTips.TitleName3;
            }
        }

        // title2 and title3 are only set in this block, so they always follow the page type and
        // not team membership.
        if (curPageType == Enum_CurPageType.TeamPublish)
        {
            if (null != title1)
            {
                title1.text = TeamTips.TitleName7;
            }

            if (null != title2)
            {
                title2.text = TeamTips.TitleName8;
            }

            if (null != title3)
            {
                title3.text = TeamTips.TitleName2;
            }

            if (null != title4)
            {
                title4.text = TeamTips.TitleName4;
            }
        }
        else
        {
            if (null != title2)
            {
                title2.text = TeamTips.TitleName5;
            }

            if (null != title3)
            {
                title3.text = TeamTips.TitleName6;
            }
        }
    }

    /// <summary>
    /// Rebuilds the list area for the current tab. Outside the publish tab it clears the grid, goes
    /// back to page 1, draws the apply/invite list or starts nearby polling depending on which tab
    /// toggle is on, and then refreshes labels and toggles. On the publish tab it only asks for the
    /// publish list, and only when the player is not in a team.
    /// </summary>
    private void RefeshScrollViewList()
    {
        if (curPageType != Enum_CurPageType.TeamPublish)
        {
            FindSubObject<UIButton>(mBtnTeamPublish).gameObject.SetActive(false);
            ResetScrollViewListAndStopInvoke();

            // Always goes back to page 1 when the tab or team state changes, so a page number from
            // another list is never reused. On the apply or invite tab, RefeshAcceptList below
            // fills page 1 itself.
            UIButton acceptTab = FindSubObject<UIButton>(mBtnAccept);
            if (null == acceptTab || !acceptTab.GetComponent<UIToggle>().value)
            {
                // For any list type except TeamPublish with an empty list, startIndex 1 exceeds
                // Count, so the call returns false and the grid stays empty.
                checkChangePageInvaild(1);
            }

            if (TeamModel.Instance.isLeader)
            {
                // Only turns the toggle on; RefreshTeamAutoReceiveBtn below sets its final
                // visibility from isLeader.
                FindSubObject<UIButton>(mAutoReceiveToggle).gameObject.SetActive(true);
            }

            UIButton applyToggle = FindSubObject<UIButton>(mBtnAccept);
            if (null != applyToggle && applyToggle.GetComponent<UIToggle>().value)
            {
                // RefeshAcceptList picks Invite or Apply from the current team state and may
                // change curPageType.
                RefeshAcceptList(1);
            }

            UIButton aroundTeamPlayerToggle = FindSubObject<UIButton>(mBtnAround);
            if (null != aroundTeamPlayerToggle && aroundTeamPlayerToggle.GetComponent<UIToggle>().value)
            {
                // Starts the 15-second polling, with the first request sent at once.
                RefeshAroundPlayerOrTeamList();
            }

            // Runs again here because curPageType may have changed in the calls above.
            RefeshTeamPanelInfo();
            RefreshTeamAutoReceiveBtn();

            // The auto-into-team toggle only appears on the Invite and AroundTeam pages, both of
            // which are chosen when the player has no team.
            if (curPageType == Enum_CurPageType.Invite || curPageType == Enum_CurPageType.AroundTeam)
            {
                NGUITools.SetActive(FindSubObject<UIButton>(mAutoIntoTeamToggle).gameObject, true);
                FindSubObject<UISprite>(mAutoIntoTeamToggleFore).gameObject.SetActive(TeamModel.Instance.autoInTeam);
            }
            else
            {
                NGUITools.SetActive(FindSubObject<UIButton>(mAutoIntoTeamToggle).gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mAutoIntoTeamToggle).gameObject, false);

            // Requests page 1 with copy id 0 and a level range from the player's level to the same
            // level.
            if (!TeamModel.Instance.IsInTeam)
                TeamModel.Instance.SendAskTeamPublishListMsg(0, PersonControl.Instance.level,
                   PersonControl.Instance.level, 1);

        }
    }

    /// <summary>
    /// Destroys every item in the shared grid; children are gathered into a list first and then
    /// destroyed.
    /// </summary>
    private void ResetScrollViewList()
    {
        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);

        if (null != scrollGrid)
        {
            List<GameObject> oldItems = new List<GameObject>();
            int childCount = scrollGrid.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                oldItems.Add(scrollGrid.transform.GetChild(i).gameObject);
            }

            for (int i = 0; i < oldItems.Count; i++)
            {
                Destroy(oldItems[i]);
            }
        }
    }

    /// <summary>
    /// Both polling names are cancelled whichever one is running; the strings must match the method
    /// names exactly, since Invoke looks them up by name.
    /// </summary>
    private void ResetScrollViewListAndStopInvoke()
    {
        CancelInvoke("AskAroundPlayerList");
        CancelInvoke("AskAroundTeamList");
        ResetScrollViewList();
    }

    /// <summary>
    /// Marks the apply/invite list as active and draws page num: the invite list when there is no
    /// team, the apply list when there is one.
    /// </summary>
    private void RefeshAcceptList(int num)
    {
        IsInApplyOrInvitePanel = true;
        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            curPageType = Enum_CurPageType.Invite;
            RefeshInviteList(num);
        }
        else
        {
            curPageType = Enum_CurPageType.Apply;
            RefeshApplyList(num);
        }
    }

    /// <summary>
    /// Starts polling for nearby teams when there is no team, or nearby players when there is one.
    /// The IsInvoking check stops a second repeat of the same method from being scheduled;
    /// switching between the two relies on RefeshScrollViewList having cancelled the other.
    /// </summary>
    private void RefeshAroundPlayerOrTeamList()
    {
        IsInApplyOrInvitePanel = false;
        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            curPageType = Enum_CurPageType.AroundTeam;
            if (IsInvoking("AskAroundTeamList")) { return; }
            InvokeRepeating("AskAroundTeamList", 0f, refeshTime);
        }
        else
        {
            curPageType = Enum_CurPageType.AroundPlayer;
            if (IsInvoking("AskAroundPlayerList")) { return; }
            InvokeRepeating("AskAroundPlayerList", 0f, refeshTime);
        }
    }

    /// <summary>
    /// Called by name from InvokeRepeating every refeshTime seconds while the nearby-player page is
    /// active.
    /// </summary>
    void AskAroundPlayerList()
    {
        TeamModel.Instance.SendRefeshAroundPlayerMsg();
    }

    /// <summary>
    /// Called by name from InvokeRepeating every refeshTime seconds while the nearby-team page is
    /// active.
    /// </summary>
    void AskAroundTeamList()
    {
        TeamModel.Instance.SendRefeshAroundTeamMsg();
    }
    #endregion

    #region //邀请玩家
    public void ShowInvite()
    {
        NGUITools.SetActive(FindSubObject<Transform>(mInvitePanel).gameObject, true);
    }

    /// <summary>
    /// With no team this asks to create or enter one; in a team it opens a confirm dialog and sends
    /// the quit only from the OK callback.
    /// </summary>
    void OnBtnCreateOrQuitClick(GameObject button)
    {
        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            TeamModel.Instance.SendAskEnterTeamMsg();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", TeamTips.SureLeaveTeam, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
              TeamModel.Instance.SendAskQuitTeamMsg();
            }, null);
        }
    }

    /// <summary>
    /// Selects the apply/invite tab: its label goes black and the other two take the unselected
    /// colour. curPageType is set before RefeshScrollViewList so that method takes its non-publish
    /// branch and draws the right list.
    /// </summary>
    void OnBtnAcceptClick(GameObject button)
    {
        UILabel publishLabel = FindSubObject<UILabel>(mPublishInfo);
        if (null != publishLabel)
        {
            publishLabel.color = color;
        }
        UILabel aroundTeamPlayerLabel = FindSubObject<UILabel>(mAroundInfo);
        if (null != aroundTeamPlayerLabel)
        {
            aroundTeamPlayerLabel.color = color;
        }
        UILabel applyLabel = FindSubObject<UILabel>(mAcceptInfo);
        if (null != applyLabel)
        {
            applyLabel.color = Color.black;
        }

        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            curPageType = Enum_CurPageType.Invite;
        }
        else
        {
            curPageType = Enum_CurPageType.Apply;
        }

        RefeshScrollViewList();

        // The announce button belongs only to the publish tab.
        FindSubObject<UIButton>(mBtnTeamPublicAnnounce).gameObject.SetActive(false);
    }

    /// <summary>
    /// Selects the nearby tab the same way as OnBtnAcceptClick, choosing AroundTeam without a team
    /// and AroundPlayer in one.
    /// </summary>
    void OnBtnAroundClick(GameObject button)
    {
        UILabel publishLabel = FindSubObject<UILabel>(mPublishInfo);
        if (null != publishLabel)
        {
            publishLabel.color = color;
        }
        UILabel aroundTeamPlayerLabel = FindSubObject<UILabel>(mAroundInfo);
        if (null != aroundTeamPlayerLabel)
        {
            aroundTeamPlayerLabel.color = Color.black;
        }
        UILabel applyLabel = FindSubObject<UILabel>(mAcceptInfo);
        if (null != applyLabel)
        {
            applyLabel.color = color;
        }

        if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
        {
            curPageType = Enum_CurPageType.AroundTeam;
        }
        else
        {
            curPageType = Enum_CurPageType.AroundPlayer;
        }

        RefeshScrollViewList();

        FindSubObject<UIButton>(mBtnTeamPublicAnnounce).gameObject.SetActive(false);
    }

    #endregion

    #region //组队发布

    /// <summary>
    /// Opens the publish tab from code: setting the toggle value does not raise the onClick
    /// listener attached in Start, so the handler is called directly.
    /// </summary>
    public void ShowPublishPage()
    {
        UIButton btn=FindSubObject<UIButton>(mBtnPublish);
        btn.GetComponent<UIToggle>().value=true;
        OnBtnPublishClick(btn.gameObject);
    }

    /// <summary>
    /// Selects the publish tab. curPageType is set first because RefeshTeamPanelInfo and
    /// RefreshTeamPublishBtn both branch on it; the grid is cleared and polling stopped before page
    /// 1 of the publish list is requested. Unlike RefeshScrollViewList, this sends the request even
    /// when the player is in a team.
    /// </summary>
    void OnBtnPublishClick(GameObject button)
    {
        UILabel publishLabel = FindSubObject<UILabel>(mPublishInfo);
        if (null != publishLabel)
        {
            publishLabel.color = Color.black;
        }
        UILabel aroundTeamPlayerLabel = FindSubObject<UILabel>(mAroundInfo);
        if (null != aroundTeamPlayerLabel)
        {
            aroundTeamPlayerLabel.color = color;
        }
        UILabel applyLabel = FindSubObject<UILabel>(mAcceptInfo);
        if (null != applyLabel)
        {
            applyLabel.color = color;
        }

        curPageType = Enum_CurPageType.TeamPublish;

        RefeshTeamPanelInfo();
        RefreshTeamPublishBtn();
        ResetScrollViewListAndStopInvoke();

        TeamModel.Instance.SendAskTeamPublishListMsg(0, PersonControl.Instance.level,
        PersonControl.Instance.level, 1);
    }
    #endregion


    #region //面板关闭
    void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.TeamPanel);
    }

    /// <summary>
    /// Does nothing on page 1; otherwise it tries the page before, and a refused page leaves the
    /// current one shown.
    /// </summary>
    void OnBtnPrePageClick(GameObject button)
    {
        if (curPageNum <= 1)
        {
            return;
        }
        if (!checkChangePageInvaild(curPageNum - 1))
        {
            return;
        }
    }

    /// <summary>
    /// A floating red tip from dictionary entry 7817 appears when the next page has no items; on
    /// the publish tab the request is always sent, so no tip appears there.
    /// </summary>
    void OnBtnNextPageClick(GameObject button)
    {
        if (!checkChangePageInvaild(curPageNum + 1))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7817)._CN, Color.red);
            return;
        }
    }

    /// <summary>
    /// Tries to show page pageNum of the current list and returns true if it did. The publish list
    /// is asked for from the server with the copy id and level range stored in TeamModel and always
    /// returns true. Local lists accept the page only if they hold its first item: startIndex is
    /// one-based, so page 2 gives 5; an apply list of 4 entries refuses it and one of 5 shows it.
    /// </summary>
    private bool checkChangePageInvaild(int pageNum)
    {
        if (curPageType == Enum_CurPageType.TeamPublish)
        {
            TeamModel.Instance.SendAskTeamPublishListMsgEx(TeamModel.Instance.mCopyId, TeamModel.Instance.mStartLevel,TeamModel.Instance.mEndLevel, pageNum);
            return true;
          }

        int startIndex = (pageNum - 1) * NumPerPage + 1;
        switch (curPageType)
        {
            case Enum_CurPageType.Apply:
                if (TeamModel.Instance.ApplyList.Count >= startIndex)
                {
                    // Goes through RefeshAcceptList, which also sets IsInApplyOrInvitePanel and
                    // may switch to Invite if the team is gone.
                    RefeshAcceptList(pageNum);
                    return true;
                }
                break;
            case Enum_CurPageType.Invite:
                if (TeamModel.Instance.InviteList.Count >= startIndex)
                {
                    SetCurPageNum(pageNum, TeamModel.Instance.InviteList.Count);
                    RefeshInviteList(pageNum);
                    return true;
                }
                break;
            case Enum_CurPageType.AroundPlayer:
                if (TeamModel.Instance.AroundPlayerList.Count >= startIndex)
                {
                    RefeshAroundPlayerList(pageNum);
                    return true;
                }
                break;
            case Enum_CurPageType.AroundTeam:
                if (TeamModel.Instance.AroundTeamList.Count >= startIndex)
                {
                    RefeshAroundTeamList(pageNum);
                    return true;
                }
                break;
            case Enum_CurPageType.TeamPublish:
                RefreshTeamPublishList(msg, pageNum);
                break;
        }
        return false;
    }
    #endregion



    /// <summary>
    /// If the team is already published this cancels it; otherwise it loads the TeamPublishPanel
    /// prefab and adds it as a child of this panel at the local origin with unit scale.
    /// </summary>
    void OnBtnTeamPublishClick(GameObject button)
    {
        if (TeamModel.Instance.IsInTeamPublish())
        {
            TeamModel.Instance.SendCancelTeamPublishMsg();
        }
        else
        {
            GameObject teamPublishObj = Resources.Load("UI/Main/Team/TeamPublishPanel") as GameObject;
            GameObject createTeamPublish = Instantiate(teamPublishObj) as GameObject;
            createTeamPublish.transform.parent = transform;
            createTeamPublish.transform.localPosition = Vector3.zero;
            createTeamPublish.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Flips the team's auto-recruit flag: 0 is sent as 1, and any other value as 0. The checkmark
    /// is not changed here; RefreshTeamAutoReceiveBtn draws it from TeamInfo.IsAutoTeam.
    /// </summary>
    void OnBtnAutoReceiveClick(GameObject button)
    {
        int isAuto = TeamModel.Instance.TeamInfo.IsAutoTeam == 0 ? 1 : 0;
        TeamModel.Instance.ChangeAutoRecruitStatus(isAuto, false);
    }

    /// <summary>
    /// Flips the local auto-into-team flag. The checkmark only shows when TeamInfo exists. Turning
    /// the flag on while invites are waiting at once accepts the first one in InviteList.
    /// </summary>
    void OnBtnAutoTeamClick(GameObject button)
    {
        TeamModel.Instance.autoInTeam = !TeamModel.Instance.autoInTeam;
        if (TeamModel.Instance.TeamInfo == null)
        {
            FindSubObject<UISprite>(mAutoIntoTeamToggleFore).gameObject.SetActive(false);
        }
        else
        {
            FindSubObject<UISprite>(mAutoIntoTeamToggleFore).gameObject.SetActive(TeamModel.Instance.autoInTeam);
        }

        if (TeamModel.Instance.autoInTeam && TeamModel.Instance.InviteList.Count > 0)
        {
            TeamModel.Instance.SendAcceptInviteMsg(1, TeamModel.Instance.InviteList[0].id);
        }
    }

    void OnBtnTeamAnnonce(GameObject button)
    {
        TeamModel.Instance.PublishAnnonce();
    }

    /// <summary>
    /// Closes this panel, then shows the social panel on its friend tab; if that panel is not
    /// loaded yet, UIControl creates it first. The static tab type is set before Show in both
    /// branches.
    /// </summary>
    void OnBtnInviteFriendClick(GameObject button)
    {
        UnLoad(Panels.TeamPanel);

        SocialPanel panel = UIControl.GetPanel(Panels.SocialPanel) as SocialPanel;
        if (null != panel)
        {
            SocialPanel.socailType = SocialPanel.PanelType.FriendPanel;
            panel.Show(true);
        }
        else
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
            SocialPanel.socailType = SocialPanel.PanelType.FriendPanel;
            panel = UIControl.GetPanel(Panels.SocialPanel) as SocialPanel;
            panel.Show(true);
        }
    }

    /// <summary>
    /// A gangId of 0 or less shows a floating red tip and keeps this panel open; otherwise this
    /// panel closes and the gang panel is shown, created through UIControl if needed.
    /// </summary>
    void OnBtnInviteGangClick(GameObject button)
    {
        if (PersonControl.Instance.gangId <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302517)._CN, Color.red);
            return;
        }
        UnLoad(Panels.TeamPanel);

        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel)
        {
            panel.Show(true);
        }
        else
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
            panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            panel.Show(true);
        }
    }

    void OnBtnInviteCloseClick(GameObject button)
    {
        //关闭邀请界面
        NGUITools.SetActive(FindSubObject<Transform>(mInvitePanel).gameObject, false);  
    }

    /// <summary>
    /// Stores num and writes "num/maxPage", where maxPage is Count divided by NumPerPage rounded
    /// up, with at least 1: 9 items give 3, 8 give 2, 0 give 1. num is not limited to maxPage here.
    /// </summary>
    private void SetCurPageNum(int num, int Count)
    {
        int maxPage = Count;
        maxPage = maxPage % NumPerPage > 0 ? maxPage / NumPerPage + 1 : maxPage / NumPerPage;
        if (maxPage <= 0)
        {
            maxPage = 1;
        }

        curPageNum = num;
        FindSubObject<UILabel>(mPageNum).text = num + "/" + maxPage;
    }

    /// <summary>
    /// Redraws the current page of nearby players; only the grid is cleared, so the polling that
    /// feeds this list keeps running.
    /// </summary>
    public void RefeshAroundPlayerList(int num)
    {
        SetCurPageNum(num, TeamModel.Instance.AroundPlayerList.Count);
        ResetScrollViewList();
        StartCoroutine(AddAroundPlayer());
    }

    /// <summary>
    /// Same as RefeshAroundPlayerList, for nearby teams.
    /// </summary>
    public void RefeshAroundTeamList(int num)
    {
        SetCurPageNum(num, TeamModel.Instance.AroundTeamList.Count);
        ResetScrollViewList();
        StartCoroutine(AddAroundTeam());
    }

    /// <summary>
    /// Draws page num of the apply list. The page label is updated first, even when the draw is
    /// skipped.
    /// </summary>
    public void RefeshApplyList(int num)
    {
        SetCurPageNum(num, TeamModel.Instance.ApplyList.Count);
        //防止之前已经请求发送了，数据处理较慢，数据返回较快,判断状态等再刷新
        if (curPageType == Enum_CurPageType.Apply)
        {
            // Entering the apply page drops any cached invitations.
            if (TeamModel.Instance.InviteList.Count > 0)
            {
                TeamModel.Instance.InviteList.Clear();
            }
            // A page past the end is not drawn, but page 1 always is, so an empty apply list still
            // clears the grid. Page 3 needs at least 9 entries.
            if (curPageNum != 1 && TeamModel.Instance.ApplyList.Count < (curPageNum - 1) * NumPerPage + 1)
            {
                return;
            }
            // Also cancels nearby polling, since the grid now holds applications.
            ResetScrollViewListAndStopInvoke();
            StartCoroutine(AddApplyList());
        }
    }

    /// <summary>
    /// Mirror of RefeshApplyList for the invite list; entering it drops cached applications.
    /// </summary>
    public void RefeshInviteList(int num)
    {
        SetCurPageNum(num, TeamModel.Instance.InviteList.Count);
        //防止之前已经请求发送了，数据处理较慢，数据返回较快,判断状态等再刷新
        if (curPageType == Enum_CurPageType.Invite)
        {
            if (TeamModel.Instance.ApplyList.Count > 0)
            {
                TeamModel.Instance.ApplyList.Clear();
            }
            if (curPageNum != 1 && TeamModel.Instance.InviteList.Count < (curPageNum - 1) * NumPerPage + 1)
            {
                return;
            }
            ResetScrollViewListAndStopInvoke();
            StartCoroutine(AddInviteList());
        }
    }

    /// <summary>
    /// A null reply is ignored and the previous list stays. The reply is stored and the page label
    /// uses msg.MaxCount as the total, so MaxCount 10 gives "num/3". Every entry in the reply is
    /// drawn, with no slicing by page as the local lists have.
    /// </summary>
    public void RefreshTeamPublishList(GCAskTeamPublishListRet msg, int num)
    {
        if (msg == null)
        {
            return;
        }
        this.msg = msg;
        ResetScrollViewListAndStopInvoke();
        SetCurPageNum(num, msg.MaxCount);
        StartCoroutine(AddTeamPublishListData(msg));
    }

    #region//刷新按钮状态相关
    /// <summary>
    /// Outside the publish tab the auto-receive toggle is visible only to the leader, and its
    /// checkmark shows when TeamInfo.IsAutoTeam is 1; with no TeamInfo it is hidden.
    /// </summary>
    public void RefreshTeamAutoReceiveBtn()
    {
        if (curPageType != Enum_CurPageType.TeamPublish)
        {
            FindSubObject<UIButton>(mAutoReceiveToggle).gameObject.SetActive(TeamModel.Instance.isLeader);
            if (TeamModel.Instance.TeamInfo == null)
            {
                FindSubObject<UISprite>(mAutoReceiveToggleFore).gameObject.SetActive(false);
            }
            else
            {
                FindSubObject<UISprite>(mAutoReceiveToggleFore).gameObject.SetActive(TeamModel.Instance.TeamInfo.IsAutoTeam == 1);
            }
        }
    }

    /// <summary>
    /// Only acts on the publish tab: hides announce and both toggles, then sets the publish button
    /// by state. No team gives TeamPublishLabel1; a leader who has published gets TeamPublishLabel3
    /// plus the announce button; a leader who has not published gets TeamPublishLabel2; a
    /// non-leader member gets no publish button.
    /// </summary>
    public void RefreshTeamPublishBtn()
    {
        if (curPageType == Enum_CurPageType.TeamPublish)
        {
            FindSubObject<UIButton>(mBtnTeamPublicAnnounce).gameObject.SetActive(false);
            FindSubObject<UIButton>(mAutoReceiveToggle).gameObject.SetActive(false);
            FindSubObject<UIButton>(mAutoIntoTeamToggle).gameObject.SetActive(false);
            FindSubObject<UIButton>(mBtnTeamPublish).gameObject.SetActive(true);

            if (TeamModel.Instance.TeamInfo == null || !TeamModel.Instance.TeamInfo.HasTeamId)
            {
                FindSubObject<UILabel>(mBtnTeamPublishLabel).text = TeamTips.TeamPublishLabel1;
            }
            else if(TeamModel.Instance.isLeader)
            {
                if (TeamModel.Instance.IsInTeamPublish())
                {
                    FindSubObject<UILabel>(mBtnTeamPublishLabel).text = TeamTips.TeamPublishLabel3;
                    FindSubObject<UIButton>(mBtnTeamPublicAnnounce).gameObject.SetActive(true);
                }
                else
                {
                    FindSubObject<UILabel>(mBtnTeamPublishLabel).text = TeamTips.TeamPublishLabel2;
                }
            }
            else
            {
                FindSubObject<UIButton>(mBtnTeamPublish).gameObject.SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// The one-frame wait lets the Destroy calls from the preceding clear take effect before new
    /// items are added and the grid is laid out; the list builders below do the same.
    /// </summary>
    private IEnumerator AddTeamPublishListData(GCAskTeamPublishListRet msg)
    {
        yield return null;

        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);
        for (int i = 0; i < msg.teamPublishListCount; i++)
        {
            Msg_TeamPublishInfo publishInfo = msg.teamPublishListList[i];
            // Null entries are skipped, so fewer items than teamPublishListCount may appear.
            if (null == publishInfo)
            {
                continue;
            }
            GameObject publishItemObj = CreatePlayerOrTeamItem(Panels.TeamPublishItem, scrollGrid);
            TeamPublishItem publishItem = publishItemObj.GetComponent<TeamPublishItem>();
            publishItem.SetTeamItemInfo(publishInfo.TeamId, publishInfo.CopyId, publishInfo.StartLevel,
                publishInfo.EndLevel, publishInfo.Name, publishInfo.Count);
        }
        // Lays out the items once all are added, then the scroll view is moved back to its start.
        scrollGrid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Builds the current page of nearby players from indices firstIndex to lastIndex-1: page 2
    /// with 6 players draws indices 4 and 5. curPageNum is read when the coroutine runs, one frame
    /// after it starts. A page past the end draws nothing.
    /// </summary>
    private IEnumerator AddAroundPlayer()
    {
        yield return null;

        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);
        int firstIndex = Mathf.Max(0, (curPageNum - 1) * NumPerPage);
        int lastIndex = Mathf.Min(curPageNum * NumPerPage, TeamModel.Instance.AroundPlayerList.Count);
        for (int i = firstIndex; i < lastIndex; i++)
        {
            Msg_TeamMemberInfo playerInfo = TeamModel.Instance.AroundPlayerList[i];
            GameObject playerItemObj = CreatePlayerOrTeamItem(Panels.AroundPlayerPanel, scrollGrid);
            AroundPlayerPanel playerItem = playerItemObj.GetComponent<AroundPlayerPanel>();
            playerItem.SetPlayerItemInfo(playerInfo.PlayerId, playerInfo.PlayerGuid, playerInfo.PlayerName,
                playerInfo.RoleLevel, playerInfo.CareerId, TeamTips.SendInvite, playerInfo.FightValue);
        }
        scrollGrid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    private IEnumerator AddAroundTeam()
    {
        yield return null;

        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);
        int firstIndex = Mathf.Max(0, (curPageNum - 1) * NumPerPage);
        int lastIndex = Mathf.Min(curPageNum * NumPerPage, TeamModel.Instance.AroundTeamList.Count);
        for (int i = firstIndex; i < lastIndex; i++)
        {
            Msg_WaitTeamInfo teamInfo = TeamModel.Instance.AroundTeamList[i];
            GameObject teamItemObj = CreatePlayerOrTeamItem(Panels.AroundTeamPanel, scrollGrid);
            AroundTeamPanel teamItem = teamItemObj.GetComponent<AroundTeamPanel>();
            // Nearby teams pass their team id and -1 in the second id slot; AddInviteList uses the
            // same item type with -1 as the team id and the invite id second.
            teamItem.SetTeamItemInfo(teamInfo.TeamId, -1, teamInfo.LeaderName, teamInfo.LeaderLevel,
                teamInfo.LeaderCareerId, teamInfo.MemberSize, teamInfo.MaxMemberSize, TeamTips.SendApply);
        }
        scrollGrid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Applications are drawn with the player item prefab and the accept-apply button text, sliced
    /// by page like the nearby lists.
    /// </summary>
    private IEnumerator AddApplyList()
    {
        yield return null;

        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);
        int firstIndex = Mathf.Max(0, (curPageNum - 1) * NumPerPage);
        int lastIndex = Mathf.Min(curPageNum * NumPerPage, TeamModel.Instance.ApplyList.Count);
        for (int i = firstIndex; i < lastIndex; i++)
        {
            var applyInfo = TeamModel.Instance.ApplyList[i].msg;
            GameObject playerItemObj = CreatePlayerOrTeamItem(Panels.AroundPlayerPanel, scrollGrid);
            AroundPlayerPanel playerItem = playerItemObj.GetComponent<AroundPlayerPanel>();
            playerItem.SetPlayerItemInfo(applyInfo.PlayerId, applyInfo.PlayerGuId, applyInfo.PlayerName,
                applyInfo.RoleLevel, applyInfo.CareerId, TeamTips.AcceptApply, applyInfo.FightValue);
        }
        scrollGrid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Invitations are drawn with the team item prefab, using the inviter's name, level and career
    /// and the team's size.
    /// </summary>
    private IEnumerator AddInviteList()
    {
        yield return null;

        UIGrid scrollGrid = FindSubObject<UIGrid>(mAroundPlayerOrTeamScrollGrid);
        int firstIndex = Mathf.Max(0, (curPageNum - 1) * NumPerPage);
        int lastIndex = Mathf.Min(curPageNum * NumPerPage, TeamModel.Instance.InviteList.Count);
        for (int i = firstIndex; i < lastIndex; i++)
        {
            var invite = TeamModel.Instance.InviteList[i];
            GameObject teamItemObj = CreatePlayerOrTeamItem(Panels.AroundTeamPanel, scrollGrid);
            AroundTeamPanel teamItem = teamItemObj.GetComponent<AroundTeamPanel>();
            teamItem.SetTeamItemInfo(-1, invite.id, invite.msg.FromPlayerName, invite.msg.FromPlayerLevel,
                invite.msg.FromPlayerCareerId, invite.msg.MemberSize, invite.msg.MaxMemberSize, TeamTips.AcceptInvite);
        }
        scrollGrid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mAroundPlayerOrTeamScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Loads the prefab at path from Resources, instantiates it under the grid and resets its local
    /// position and scale. Setting transform.parent keeps the world position and scale, so the
    /// reset is needed for Reposition to place the item correctly.
    /// </summary>
    private GameObject CreatePlayerOrTeamItem(string path, UIGrid grid)
    {
        GameObject itemPrefab = Resources.Load(path) as GameObject;
        GameObject itemObj = Instantiate(itemPrefab) as GameObject;
        itemObj.transform.parent = grid.transform;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        return itemObj;
    }
}
