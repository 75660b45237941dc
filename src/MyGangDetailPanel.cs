/*
 * Drives the "my gang" screen, which shows the player's gang details, its action buttons and three
 * switchable sub-lists: members, join applications and gang activities. Init resolves every child
 * widget from the path constants and wires the click and toggle handlers, and it must run before
 * the other methods, which use those fields without null checks. Data comes from
 * GangManager.Instance. OnEnable and several buttons ask GangModel.instance to send requests; the
 * refresh methods here are then called to push cached data into labels. The static CurPanelType
 * records which sub-list is showing, and RefreshPanelStatus turns the matching child panel on and
 * the others off. Popup panels such as the notice editor, mail, donate, home and activity panels
 * are created on first use and then cached in fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using CommonTools;

public class MyGangDetailPanel : PanelBase
{
    /// <summary>
    /// Resources path of the member item prefab; Init loads it into memItemPrefab.
    /// </summary>
    private const string MemItemPrefabPath = "UI/Main/Gang/GangMemItem";
    private GameObject memItemPrefab;


    /// <summary>
    /// 创建修改公告弹窗
    /// </summary>
    private const string ChangeNotifyPanelPath = "UI/Main/Gang/GangChangeNoticePanel";

    private const string SendMailPanelPath = "UI/Main/Gang/GangSendMailPanel";

    private const string GangDonatePanelPath = "UI/Main/Gang/GangDonatePanel";

    private const string GangHomePanelPath = "UI/Main/Gang/GangHomePanel";

    /// <summary>
    /// 活动界面
    /// </summary>
    private const string GangActivityPanelPath = "UI/Main/Gang/GangActivityPanel";

    /// <summary>
    /// Each popup panel below stays null until its first open, when LoadPanel creates it; later
    /// opens reuse the cached instance.
    /// </summary>
    private GangChangeNoticePanel changeNoticePanel;

    private GangSendMailPanel sendMailPanel;

    private GangDonatePanel gangDonatePanel;

    private GangHomePanel gangHomePanel;

    //每页数量
    private const int COUNT_PER_PAGE_APPLY = 5;
    /// <summary>
    /// Page sizes for the member and application lists, passed both to InitItemGrid in Init and to
    /// every later update call, so the grid size and the paging step stay equal.
    /// </summary>
    private const int COUNT_PER_PAGE_MGR = 5;

    /// <summary>
    /// The path strings are child hierarchy paths below this panel's object, handed to AddSubObject
    /// in Init.
    /// </summary>
    private const string gangNofityLabelPath = "1_GangInfoPart/1_Notify";
    private UILabel gangNofityLabel;

    private const string gangChangeNotifyLabelPath = "1_GangInfoPart/1_Notify/1_ChangeNotify";

    private const string gangNameLabelPath = "1_GangInfoPart/2_InfoPart/1_GangName/ValueLabel";

    private const string gangCampLabelPath = "1_GangInfoPart/2_InfoPart/2_GangCamp/ValueLabel";

    private const string gangLevelLabelPath = "1_GangInfoPart/2_InfoPart/3_GangLevel/ValueLabel";

    private const string gangMemNumLabelPath = "1_GangInfoPart/2_InfoPart/4_GangMemNum/ValueLabel";

    private const string gangCurResourceLabelPath = "1_GangInfoPart/2_InfoPart/5_GangCurResource/ValueLabel";

    private const string gangTotalResourceLabelPath = "1_GangInfoPart/2_InfoPart/6_GangTotalResource/ValueLabel";

    private const string gangActivityLabelPath = "1_GangInfoPart/2_InfoPart/7_GangActivity/ValueLabel";

    private const string gangBuildLabelPath = "1_GangInfoPart/2_InfoPart/8_GangBuild/ValueLabel";

    /// <summary>
    /// 帮派抢劫次数
    /// </summary>
    private const string gangRobLabelPath = "1_GangInfoPart/2_InfoPart/9_GangRob/ValueLabel";
    private UILabel gangNameLabel;
    private UILabel gangCampLabel;
    private UILabel gangLevelLabel;
    private UILabel gangMemNumLabel;
    private UILabel gangCurResourceLabel;
    private UILabel gangTotalResourceLabel;
    private UILabel gangActivityLabel;
    private UILabel gangBuildLabel;
    private UILabel gangRobLabel;


    private UILabel gangChangeNotifyLabel;

    private const string canApplyButtonPath = "1_GangInfoPart/3_ButtonsPart/1_ApplyToggle";
    private UIImageButton canApplyButton;


    private const string canApplyButtonLabelPath = "1_GangInfoPart/3_ButtonsPart/1_ApplyToggle/Label";
    private UILabel canApplyButtonLabel;


    private const string viewAllGangButtonPath = "1_GangInfoPart/3_ButtonsPart/2_ViewAllGang";
    private UIImageButton viewAllGangButton;

    private const string sendEmailButtonPath = "1_GangInfoPart/3_ButtonsPart/3_SendEmail";
    private UIImageButton sendEmailButton;

    private const string outGangButtonPath = "1_GangInfoPart/3_ButtonsPart/4_OutGang";
    private UIImageButton outGangButton;

    private const string gangDonateButtonPath = "1_GangInfoPart/3_ButtonsPart/5_GangDonate";
    private UIImageButton gangDonateButton;
    /// <summary>
    /// 帮派捐赠可领奖提示
    /// </summary>
    private const string gangDonateButtonTipsPath = "1_GangInfoPart/3_ButtonsPart/5_GangDonate/Tips";
    private UISprite gangDonateTips;


    private const string gangBuildButtonPath = "1_GangInfoPart/3_ButtonsPart/6_GangBuild";
    private UIImageButton gangBuildButton;
    /// <summary>
    /// 帮派建设提示
    /// </summary>
    private const string gangBuildButtonTipsPath = "1_GangInfoPart/3_ButtonsPart/6_GangBuild/Tips";
    private UISprite gangBuildTips;



    /// <summary>
    /// 页码控制
    /// </summary>
    private const string pagePanelPath = "2_PageButtons";
    /// <summary>
    /// One page control is shared by the member list and the application list, so switching tabs
    /// reuses the same page state.
    /// </summary>
    private PageChangePanel pageCtrl;

    private const string mgrBtnGridPath = "3_Options";
    private UIGrid mgrBtnGrid;

    /// <summary>
    /// 成员管理Toggle
    /// </summary>
    private const string memMgrButtonPath = "3_Options/1_MemMgrButton";
    private UIToggle memMgrButton;

    /// <summary>
    /// 申请管理Toggle
    /// </summary>
    private const string applyMgrButtonPath = "3_Options/2_ApplyMgrButton";
    private UIToggle applyMgrButton;

    //申请按键是否被小红点
    private const string applyMgrButtonTipsPath = "3_Options/2_ApplyMgrButton/1_Tips";
    /// <summary>
    /// Red dot on the application tab, switched in SetLittleMarkStatus by whether the gang has
    /// pending applications.
    /// </summary>
    private GameObject applyBtnTipsObj;

    /// <summary>
    /// 活动管理Toggle
    /// </summary>
    private const string activityMgrButtonPath = "3_Options/3_ActivityMgrButton";
    private UIToggle activityMgrButton;
    private const string activityMgrButtonTipsPath = "3_Options/3_ActivityMgrButton/1_Tips";
    private GameObject activityBtnTipsObj;

    /// <summary>
    /// 成员管理列表
    /// </summary>
    private const string memMgrPanelPath = "4_GangMemberListPanel";
    private GangMemMgrPanel memMgrPanel;

    /// <summary>
    /// 申请管理列表
    /// </summary>
    private const string applyListPanelPath = "5_GangApplyListPanel";
    private GangApplyListPanel applyListPanel;

    /// <summary>
    /// 帮派活动列表
    /// </summary>
    private GangActivityPanel gangActivityPanel;

    /// <summary>
    /// 退出帮派
    /// </summary>
    private const string btnQuitGangPath = "6_BtnQuit";

    /// <summary>
    /// Values of the static CurPanelType. Because that property is static, it keeps its value after
    /// this panel closes, and SendRefreshGangActivityMsg reads it from outside this panel's own
    /// flow.
    /// </summary>
    public enum PanelType
    {
        MemMgrPanel,
        ApplyMgrPanel,
        ActivityMgrPanel,
    }

    /// <summary>
    /// 帮派成员item
    /// </summary>
    private List<GangTabMemItem> curMemItemList = new List<GangTabMemItem>();


    /// <summary>
    /// 当前面板状态
    /// </summary>
    public static PanelType CurPanelType { get; set; }

    /// <summary>
    /// Resolves and wires every widget, then sets up the member and application sub-panels with
    /// their page sizes. A UnityException here is logged, and fields after the failing step stay
    /// null.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();

            memItemPrefab = Resources.Load(MemItemPrefabPath) as GameObject;

            gangNofityLabel = AddSubObject<UILabel>(gangNofityLabelPath);
            gangNameLabel = AddSubObject<UILabel>(gangNameLabelPath);
            gangCampLabel = AddSubObject<UILabel>(gangCampLabelPath);
            gangLevelLabel = AddSubObject<UILabel>(gangLevelLabelPath);
            gangMemNumLabel = AddSubObject<UILabel>(gangMemNumLabelPath);
            gangCurResourceLabel = AddSubObject<UILabel>(gangCurResourceLabelPath);
            gangTotalResourceLabel = AddSubObject<UILabel>(gangTotalResourceLabelPath);
            gangActivityLabel = AddSubObject<UILabel>(gangActivityLabelPath);
            gangBuildLabel = AddSubObject<UILabel>(gangBuildLabelPath);
            gangRobLabel = AddSubObject<UILabel>(gangRobLabelPath);

            gangDonateTips = AddSubObject<UISprite>(gangDonateButtonTipsPath);
            gangBuildTips = AddSubObject<UISprite>(gangBuildButtonTipsPath);

            gangChangeNotifyLabel = AddSubObject<UILabel>(gangChangeNotifyLabelPath);
            // The notice label itself is the click target for editing the notice; no separate
            // button is used.
            UIEventListener.Get(gangChangeNotifyLabel.gameObject).onClick = OnChangeNotifyButtonClick;

            viewAllGangButton = AddSubObject<UIImageButton>(viewAllGangButtonPath);
            UIEventListener.Get(viewAllGangButton.gameObject).onClick = OnViewAllGangButtonClick;
            sendEmailButton = AddSubObject<UIImageButton>(sendEmailButtonPath);
            UIEventListener.Get(sendEmailButton.gameObject).onClick = OnSendEmailButtonClick;
            outGangButton = AddSubObject<UIImageButton>(outGangButtonPath);
            UIEventListener.Get(outGangButton.gameObject).onClick = OnOutGangButtonClick;

            canApplyButton = AddSubObject<UIImageButton>(canApplyButtonPath);
            UIEventListener.Get(canApplyButton.gameObject).onClick = OnSetCanApplyButtonClick;
            canApplyButtonLabel = AddSubObject<UILabel>(canApplyButtonLabelPath);

            gangDonateButton = AddSubObject<UIImageButton>(gangDonateButtonPath);
            UIEventListener.Get(gangDonateButton.gameObject).onClick = OnGangDonateButtonClick;

            gangBuildButton = AddSubObject<UIImageButton>(gangBuildButtonPath);
            UIEventListener.Get(gangBuildButton.gameObject).onClick = OnGangBuildButtonClick;

            pageCtrl = AddSubObject<PageChangePanel>(pagePanelPath);
            mgrBtnGrid = AddSubObject<UIGrid>(mgrBtnGridPath);
            memMgrButton = AddSubObject<UIToggle>(memMgrButtonPath);
            // Toggle handlers run on every state change, both on and off, so each handler checks
            // whether its toggle became active.
            EventDelegate.Add(memMgrButton.onChange, OnMemMgrButtonClick);
            applyMgrButton = AddSubObject<UIToggle>(applyMgrButtonPath);
            EventDelegate.Add(applyMgrButton.onChange, OnApplyListButtonClick);
            // The tip objects are found through their Transform and then stored as plain
            // GameObjects, so that NGUITools.SetActive can switch them.
            applyBtnTipsObj = AddSubObject<Transform>(applyMgrButtonTipsPath).gameObject;

            activityMgrButton = AddSubObject<UIToggle>(activityMgrButtonPath);
            EventDelegate.Add(activityMgrButton.onChange, OnActivityListButtonClick);
            activityBtnTipsObj = AddSubObject<Transform>(activityMgrButtonTipsPath).gameObject;

            var btnQuitGang = AddSubObject<UIButton>(btnQuitGangPath);
            UIEventListener.Get(btnQuitGang.gameObject).onClick = OnQuitGangBtnClick;


            // Each sub-panel is initialised before its grid is built, and the grid is sized to
            // that list's page length.
            memMgrPanel = AddSubObject<GangMemMgrPanel>(memMgrPanelPath);
            memMgrPanel.Init();
            memMgrPanel.InitItemGrid(COUNT_PER_PAGE_MGR);

            applyListPanel = AddSubObject<GangApplyListPanel>(applyListPanelPath);
            applyListPanel.Init();
            applyListPanel.InitItemGrid(COUNT_PER_PAGE_APPLY);
        }
        catch (UnityException ex)
        {
            // Only UnityException is caught and logged in this class; other exception types, such
            // as a null reference, pass on to the caller.
            LogManager.Log(ex.ToString() , LogType.Error);
        }
    }

    /// <summary>
    /// Each time the panel becomes active it asks the server for fresh base info and at once
    /// redraws from whatever data is already cached.
    /// </summary>
    void OnEnable()
    {
        try
        {
            GangModel.instance.ReqGangBaseInfo();

            // pageCtrl is only set in Init, so a null value means Init has not run yet and the
            // widgets needed for the redraw do not exist.
            if (pageCtrl != null)
            {
                UpdateDataHandle();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString() , LogType.Error);
        }

    }

    /// <summary>
    /// Switches to the member list. With the player's own member info known, the member toggle is
    /// set on and its change handler does the work; otherwise the switch is done directly, without
    /// the role-based tab setup that the toggle path would also reach.
    /// </summary>
    public void ShowMemMgrPanel()
    {
        try
        {
            if (GangManager.Instance.GangMyselfInfo != null)
            {
                memMgrButton.value = true;
            }
            else
            {
                CurPanelType = PanelType.MemMgrPanel;
                RefreshPanelStatus();
                UpdateMemberItemDataHandle();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString() , LogType.Error);
        }
    }

    /// <summary>
    /// 刷新控件显示
    /// </summary>
    void RefreshPanelStatus()
    {
        try
        {
            // Exactly one of the sub-panels matches CurPanelType and is shown; the others are
            // hidden.
            NGUITools.SetActive(memMgrPanel.gameObject, CurPanelType == PanelType.MemMgrPanel);
            NGUITools.SetActive(applyListPanel.gameObject, CurPanelType == PanelType.ApplyMgrPanel);

            // The activity panel only exists after the activity tab has been opened once.
            if (null != gangActivityPanel)
            {
                NGUITools.SetActive(gangActivityPanel.gameObject, CurPanelType == PanelType.ActivityMgrPanel);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 更新成员Item
    /// </summary>
    public void UpdateMemberItemDataHandle()
    {
        try
        {
            // The member sub-panel fills its items for the current page of pageCtrl, five per
            // page.
            memMgrPanel.UpdateMemberItemDataHandle(pageCtrl, COUNT_PER_PAGE_MGR);

            if (GangManager.Instance.MyGangDetail != null)
            {
                // The member count shown is taken from the local member list, not from the server
                // detail, e.g. 12 members with a maximum of 30 gives "12/30".
                GangManager.Instance.MyGangDetail.SetNowMember(GangManager.Instance.MyGangMemberList.Count);
                gangMemNumLabel.text = GangManager.Instance.MyGangDetail.NowMember + "/" + GangManager.Instance.MyGangDetail.MaxMember;
            }

            if (GangManager.Instance.GangMyselfInfo != null)
            {
                if (null != gangChangeNotifyLabel)
                {
                    //会长(1)和副会长(2)可编辑
                    NGUITools.SetActive(gangChangeNotifyLabel.gameObject, (GangManager.Instance.GangMyselfInfo.MemberJob <= (int)Enum_GangJobType.GANG_JOB_SUB_MASTER));
					gangChangeNotifyLabel.gameObject.SetActive(false);
                }

                if ( null != applyMgrButton )
                {
                    //长老(3)隐藏
                    NGUITools.SetActive( applyMgrButton.gameObject, ( GangManager.Instance.GangMyselfInfo.MemberJob <= (int)Enum_GangJobType.GANG_JOB_SUB_MASTER ) );
                }
            }


            // The grid is laid out again because the application toggle may just have been shown
            // or hidden.
            mgrBtnGrid.Reposition();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 更新申请Item
    /// </summary>
    public void UpdateApplyItemDataHandle(int targetPage = 0)
    {
        try
        {
            // targetPage defaults to 0, which the tab handler uses when it opens the list.
            applyListPanel.UpdateItemDataHandle(pageCtrl, COUNT_PER_PAGE_APPLY, targetPage);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Update New Notice
    /// </summary>
    public void UpdateNewNotice(string notice)
    {
        try
        {
            // A null or empty notice falls back to a configured dictionary text, so the label
            // never stays blank.
            if (!string.IsNullOrEmpty(notice))
            {
                gangNofityLabel.text = notice;
            }
            else
            {
                gangNofityLabel.text = Config.GetDictionary(7012)._CN;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 数据初始化
    /// </summary>
    public void UpdateDataHandle()
    {
        try
        {
            // Nothing is drawn until the gang detail has arrived; the early return keeps earlier
            // label values.
            Msg_MyGangDetailInfo info = GangManager.Instance.MyGangDetail;
            if (info == null)
            {
                return;
            }

            UpdateNewNotice(info.GangNotice);
            gangNameLabel.text = info.GangName;
            gangCampLabel.text = UIUtility.GetCampNameById(info.GangCamp, true);
            gangLevelLabel.text = info.GangLevel.ToString();
            gangMemNumLabel.text = info.NowMember + "/" + info.MaxMember;
            gangCurResourceLabel.text = info.GangWealth.ToString();
            gangTotalResourceLabel.text = info.MaxGangWealth.ToString();
            gangActivityLabel.text = info.DayActivity.ToString();
            gangBuildLabel.text = info.GangBuildingPoint + "";
            // Truck robbery money is shown as current over maximum, e.g. "300/1000".
            gangRobLabel.text = info.GangTruckRobMoney + "/" + info.MaxGangTruckRobMoney;
           
            // The join-mode button label follows the server flag each time the detail is redrawn.
            SetButtonLabel(GangManager.Instance.MyGangDetail.AcceptJoinFlag);

            //参加帮派互动后，自动跳转至帮派互动页
            if (GangManager.Instance.OpenGangActivityPanel)
            {
                // The toggle is turned on and then the handler is called directly, and the flag is
                // cleared afterwards, so the jump to the activity tab happens once per request.
                activityMgrButton.value = true;
                OnActivityListButtonClick();
                GangManager.Instance.OpenGangActivityPanel = false;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString() , LogType.Error);
        }
    }

    /// <summary>
    /// Fills slot i of curMemItemList with member itemIndex, or hides the slot when the index is
    /// past the list end, e.g. with 7 members, indexes 5 and 6 are shown and 7 to 9 are hidden.
    /// </summary>
    private void UpdatePageData(int curPage, int itemIndex, int i)
    {
        var memData = GangManager.Instance.MyGangMemberList;

        // Visibility is set before the data, so hidden slots keep their old data and never get an
        // out-of-range index.
        NGUITools.SetActive(curMemItemList[i].gameObject, itemIndex < memData.Count);
        if (itemIndex < memData.Count)
        {
            curMemItemList[i].SetDataInfo(memData[itemIndex], true);
        }
    }

    void SetButtonLabel(int acceptJoinFlag)
    {
        try
        {
            // Only flag 1 picks the first text; any other value, including 0, shows the second.
            if (acceptJoinFlag == 1)//可直接加入
            {
                canApplyButtonLabel.text = Config.GetDictionary(522739)._CN;
            }
            else
            {
                canApplyButtonLabel.text = Config.GetDictionary(522740)._CN;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }


    /// <summary>
    /// These getters return the cached sub-panels, and the donate and home panels are null until
    /// first opened.
    /// </summary>
    public GangMemMgrPanel GetGangMemMgrPanel()
    {
        return memMgrPanel;
    }

    public GangDonatePanel GetGangDonatePanel()
    {
        return gangDonatePanel;
    }

    /// <summary>
    /// 获得帮派建设面板
    /// </summary>
    public GangHomePanel GetGangHomePanel()
    {
        return gangHomePanel;
    }

    /// <summary>
    /// 成员管理按钮
    /// </summary>
    private void OnMemMgrButtonClick()
    {
        try
        {
            // UIToggle.current is the toggle whose change is being reported, so turning this
            // toggle off does nothing.
            if (UIToggle.current.value)
            {
                CurPanelType = PanelType.MemMgrPanel;
                RefreshPanelStatus();
                // Opening the member tab always starts from the first page.
                pageCtrl.ResetPageNum();
                UpdateMemberItemDataHandle();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 申请列表按键
    /// </summary>
    private void OnApplyListButtonClick()
    {
        try
        {
            if (UIToggle.current.value)
            {
                CurPanelType = PanelType.ApplyMgrPanel;
                RefreshPanelStatus();
                // The application list is not reset through pageCtrl here; it is redrawn with
                // target page 0.
                UpdateApplyItemDataHandle();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 帮派活动 
    /// </summary>
    private void OnActivityListButtonClick()
    {
        try
        {
            // The toggle is read directly, as UpdateDataHandle also calls this outside a change
            // event.
            if (activityMgrButton.value)
            {
                CurPanelType = PanelType.ActivityMgrPanel;
                
                // The activity panel is created under this panel's parent, not under this panel,
                // and its cells are built once on creation.
                if ((null == gangActivityPanel))//第一次打开帮派活动界面
                {
                    // LoadPanel runs only on first entry; later entries reuse gangActivityPanel.
                    gangActivityPanel = LoadPanel<GangActivityPanel>(transform.parent.gameObject, GangActivityPanelPath);
                    gangActivityPanel.InitActivityCell();
                }
		
				// Status is requested on every entry, and the reply reaches the panel through
				// RefreshGangActivityPanel.
				GangModel.instance.ReqCGGangActivityStatus();
                RefreshPanelStatus();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void OnChangeNotifyButtonClick(GameObject button)
    {
        try
        {
            if (GangManager.Instance.GangMyselfInfo == null)
            {
                return;
            }

            // Only master and sub master may edit the notice; every other job gets a red floating
            // tip and no editor.
            if (GangManager.Instance.GangMyselfInfo.MemberJob != (int)Enum_GangJobType.GANG_JOB_MASTER && GangManager.Instance.GangMyselfInfo.MemberJob != (int)Enum_GangJobType.GANG_JOB_SUB_MASTER)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500040)._CN, Color.red);
                return;
            }

            if (changeNoticePanel == null)
            {
                // The notice editor is parented to this panel and created once.
                changeNoticePanel = LoadPanel<GangChangeNoticePanel>(gameObject, ChangeNotifyPanelPath);
            }
            changeNoticePanel.Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void OnSendEmailButtonClick(GameObject button)
    {
        try
        {
            if ( GangManager.Instance.GangMyselfInfo == null )
            {
                return;
            }
            if ( GangManager.Instance.GangMyselfInfo.MemberJob != (int)Enum_GangJobType.GANG_JOB_MASTER && GangManager.Instance.GangMyselfInfo.MemberJob != (int)Enum_GangJobType.GANG_JOB_SUB_MASTER )
            {
                TipsManager.SetTips( TipsSystemType.FloatWordTips, Config.GetDictionary(500040)._CN, Color.red );
                return;
            }

            if ( sendMailPanel == null )
            {
                sendMailPanel = LoadPanel<GangSendMailPanel>( gameObject, SendMailPanelPath );
            }
            sendMailPanel.Show( true );
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void OnViewAllGangButtonClick(GameObject button)
    {
        try
        {
            // Leaving this view is delegated to the owning gang panel; passing true asks it to
            // show the all-gangs view.
            GangPanel panel = GangManager.Instance.GetGangPanel();
            panel.ShowMyGangOrAllGangPanel(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void OnOutGangButtonClick(GameObject button)
    {
        try
        {
            if (GangManager.Instance.GangMyselfInfo == null)
            {
                return;
            }
            // A master cannot leave while other members remain, i.e. while the list has more than
            // one entry; a master who is the only member may leave.
            if (GangManager.Instance.GangMyselfInfo.MemberJob == (int)Enum_GangJobType.GANG_JOB_MASTER && GangManager.Instance.MyGangMemberList.Count > 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6614)._CN, Color.red);
                return;
            }

            // The confirmation text is formatted with the leave cooldown, derived from how many
            // times the player has left gangs, and with the gang's name.
            String tips = String.Format(Config.GetDictionary(7008)._CN, GangManager.Instance.GangOutCD(PersonControl.Instance.OutGangTimes), GangManager.Instance.MyGangDetail.GangName);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tips, ConfirmTipsType.Cancel_Ok_Button,
                                delegate
                                {
                                    // The leave request is sent only after the player confirms.
                                    GangModel.instance.ReqCGOutGang();
                                });
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    void OnSetCanApplyButtonClick(GameObject button)
    {
        try
        {
            // Jobs at or above GANG_JOB_PRESBYTER in the enum's number order are refused; this
            // check, unlike the others, reads GangMyselfInfo without a null test.
            if (GangManager.Instance.GangMyselfInfo.MemberJob >= (int)Enum_GangJobType.GANG_JOB_PRESBYTER)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN, Color.red);
                return;
            }

            // The flag toggles between 1 and 2: a current value of 1 targets 2, and any other
            // current value targets 1.
            int targetFlag = 1;

            if (GangManager.Instance.MyGangDetail.AcceptJoinFlag == 1)
            {
                targetFlag = 2;
            }

            // Moving to 2 first asks for confirmation; local state, the request and the label
            // change only on OK.
            if (targetFlag == 2)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7068)._CN, 
                    ConfirmTipsType.Cancel_Ok_Button, delegate
                    {
                        GangManager.Instance.MyGangDetail.SetAcceptJoinFlag(targetFlag);

                        GangModel.instance.ReqSetApplyAtk(targetFlag);

                         SetButtonLabel(targetFlag);
                    });
            }
            else
            {
                // Moving to 1 applies at once: the local flag is set before the request is sent,
                // so the label does not wait for a server reply.
                GangManager.Instance.MyGangDetail.SetAcceptJoinFlag(targetFlag);

                GangModel.instance.ReqSetApplyAtk(targetFlag);

                SetButtonLabel(targetFlag);
            }
			
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }


    private void OnGangDonateButtonClick(GameObject button)
    {
        try
        {
            OpenGangDonatePanel();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Same checks and confirmation flow as OnOutGangButtonClick, wired to the separate quit
    /// button.
    /// </summary>
    private void OnQuitGangBtnClick(GameObject button)
    {
        try
        {
            if (GangManager.Instance.GangMyselfInfo == null)
            {
                return;
            }
            if (GangManager.Instance.GangMyselfInfo.MemberJob == (int)Enum_GangJobType.GANG_JOB_MASTER && GangManager.Instance.MyGangMemberList.Count > 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6614)._CN, Color.red);
                return;
            }

            String tips = String.Format(Config.GetDictionary(7008)._CN, GangManager.Instance.GangOutCD(PersonControl.Instance.OutGangTimes), GangManager.Instance.MyGangDetail.GangName);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tips, ConfirmTipsType.Cancel_Ok_Button,
                                delegate
                                {
                                    GangModel.instance.ReqCGOutGang();
                                });
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }

    }

    /// <summary>
    /// Public, so it can be opened from outside this panel; it does nothing until the player's own
    /// member info is known.
    /// </summary>
    public void OpenGangDonatePanel()
    {
        if (GangManager.Instance.GangMyselfInfo == null)
        {
            return;
        }

        if (gangDonatePanel == null)
        {
            gangDonatePanel = LoadPanel<GangDonatePanel>(gameObject, GangDonatePanelPath);
        }

        // Donation times are requested on every open, so the panel can be filled when the reply
        // arrives.
        GangModel.instance.ReqGangDonateTimes();

        gangDonatePanel.Show(true);
    }

    private void OnGangBuildButtonClick(GameObject button)
    {

        try
        {
            OpenGangHomePanel();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Opens the gang home panel, which the existing comments call the building panel, creating it
    /// on first use and requesting tree point info and activity status before showing it.
    /// </summary>
    public void OpenGangHomePanel()
    {
        if (GangManager.Instance.GangMyselfInfo == null)
        {
            return;
        }

        if (gangHomePanel == null)
        {
            gangHomePanel = LoadPanel<GangHomePanel>(gameObject, GangHomePanelPath);
        }

        GangModel.instance.ReqCGAskGangTreePointInfo();
        GangModel.instance.ReqCGGangActivityStatus();

        gangHomePanel.Show(true);
    }

    /// <summary>
    /// Sends a status request only while the activity tab is the current one, so closed or other
    /// tabs cause no request.
    /// </summary>
    public void SendRefreshGangActivityMsg()
    {
        //页面打开情况下刷新活动界面
        if (CurPanelType == PanelType.ActivityMgrPanel)
        {
            GangModel.instance.ReqCGGangActivityStatus();
        }
    }

    /// <summary>
    /// 刷新活动界面
    /// </summary>
    public void RefreshGangActivityPanel(GCGangActivityStatusRet msg)
    {
        // Replies that arrive before the activity panel exists are dropped; the next tab entry
        // requests them again.
        if (null != gangActivityPanel)
        {
            gangActivityPanel.RefreshGangActivityPanel(msg);
        }
    }

    public void RefreshGangBeastActivityPanel()
    {
        if (null != gangActivityPanel)
        {
            gangActivityPanel.RefreshGangBeastActivityPanel();
        }
    }

    /// <summary>
    /// 设置小红点状态
    /// 申请按钮小红点
    /// 捐赠按钮小红点
    /// 建设按钮小红点
    /// 更新五星抽奖小红点
    /// </summary>
    public void SetLittleMarkStatus(bool bShow)
    {
		// Each red dot's state comes from GangManager; bShow is only passed on to the home panel.
		NGUITools.SetActive(applyBtnTipsObj, GangManager.Instance.IsHasGangApply());
        NGUITools.SetActive(gangDonateTips.gameObject, GangManager.Instance.HasGangDonateTimes);
        // The building red dot shows if any one holds: welfare not yet received, home, shop or
        // study can level up, tree fruit is available and not yet received, or a gang or player
        // red packet exists.
        NGUITools.SetActive(gangBuildTips.gameObject, !GangManager.Instance.HasReceiveGangWelfare || (GangManager.Instance.bCanLevelupGangHome || GangManager.Instance.bCanLevelupGangShop || GangManager.Instance.bCanLevelupGangStudy) || (!GangManager.Instance.HasReceiveGangTreeFruit && GangManager.Instance.bHasGangTreeFruit) || (GangManager.Instance.HasGangRedpacket || GangManager.Instance.HasGangPlayerRedpacket));
        // The home panel gets the update only if it has already been created.
        if (null != GetGangHomePanel())	//更新五星抽奖小红点
        {
            GetGangHomePanel().SetLittleMarkStatus(bShow);
        }
        
    }
}
