/*
 * Drives the gang welfare panel, which has three reward sections and an embedded shop sub-panel.
 * The weekly welfare is paid for with gang contribution, gang gifts can be received or handed out,
 * and there is a salary. Init resolves every widget by path and wires the click handlers, with the
 * receive buttons disabled; Start then loads the format strings and the welfare cost from config.
 * Every enable asks GangModel for fresh welfare info, and SetWelfareInfoRewardInfo applies such a
 * message to the cached counts, flags and buttons. The click handlers check those cached values
 * before sending any request, and the player's MemberJob decides both the distribute button's
 * visibility and the gift grid's horizontal offset.
 */
using UnityEngine;
using selnero.message;

public class GangWelfarePanel : PanelBase
{
    //商店面板路径
    const string gangShopPanelPath = "2_GangShopPanel";

    //超值帮会福利路径
    const string welfareTipInfoPath = "1_WelfarePart/1_WeekWelfare/0_TipInfo";
    /// <summary>
    /// Paths are relative to this panel and are resolved once in Init through AddSubObject.
    /// </summary>
    const string receiveWelfareButtonPath = "1_WelfarePart/1_WeekWelfare/1_ReceiveButton";
    const string welfareButtonLabelPath = "1_WelfarePart/1_WeekWelfare/1_ReceiveButton/1_Label";
    const string welfareCostLabelPath = "1_WelfarePart/1_WeekWelfare/2_CostLabel";
    //领取帮会物资
    const string giftTipInfoPath = "1_WelfarePart/2_GangGift/0_TipInfo";
    const string giftButtonsGridPath = "1_WelfarePart/2_GangGift/1_ButtonGrid";
    const string distributeGiftButtonPath = "1_WelfarePart/2_GangGift/1_ButtonGrid/1_DistributeButton";
    const string receiveGiftButtonPath = "1_WelfarePart/2_GangGift/1_ButtonGrid/2_ReceiveButton";
    const string giftLeftLabelPath = "1_WelfarePart/2_GangGift/2_LeftLabel";
    const string gangGiftLeftLabelPath = "1_WelfarePart/2_GangGift/3_GangLeftLabel";
    //领取俸禄
    const string salaryTipInfoPath = "1_WelfarePart/3_GangSalary/0_TipInfo";
    const string receiveSalaryButtonPath = "1_WelfarePart/3_GangSalary/1_ReceiveButton";
    const string salaryButtonLabelPath = "1_WelfarePart/3_GangSalary/1_ReceiveButton/1_Label";

    //分配界面路径
    const string DISTRIBUTE_GIFT_SELECT_PANEL_PATH = "UI/Main/Gang/DistributeGiftSelectPanel";

    /// <summary>
    /// Sub-panel created and initialised in Init, and exposed through getGangShopPanel.
    /// </summary>
    GangShopPanel gangShopPanel;
   
    UILabel welfareCostLabel;
    UIImageButton receiveWelfareButton;
    UILabel welfareButtonLabel;
    
    UILabel giftLeftLabel;
    UILabel gangGiftLeftLabel;
    UIGrid giftButtonsGrid;
    UIImageButton receiveGiftButton;
    UIImageButton distributeGiftButton;
    
    UIImageButton receiveSalaryButton;
    UILabel salaryButtonLabel;

    /// <summary>
    /// These format strings stay empty until Start loads them from the dictionary, so text
    /// formatted before Start comes out empty.
    /// </summary>
    string welfareCostFormat = string.Empty;
    string giftLeftFormat = string.Empty;
    string gangGiftLeftFormat = string.Empty;
   
    /// <summary>
    /// Loaded on the first distribute click and then reused, so later clicks only show it again and
    /// refresh its member list.
    /// </summary>
    GangDistributeGiftSelectedPanel curDistributePanel;

    /// <summary>
    /// Last non-negative personal gift count received; a value of exactly 0 makes the receive click
    /// show a tip instead of sending a request.
    /// </summary>
    int OwnGangGiftCount 
    {
        set; 
        get; 
    }

    /// <summary>
    /// Last non-negative gang-wide gift count received; it is passed to the distribute panel as the
    /// amount to hand out.
    /// </summary>
    int CommonGangGiftCount 
    {
        set; 
        get; 
    }

    bool bReceivedSalary
    {
        set;
        get;
    }

    bool bReceivedWefare
    {
        set;
        get;
    }

     /// <summary>
     /// Welfare price in gang contribution, read from constant2 of "gang_welfare_cost"; if that
     /// constant is missing it stays 0, and the contribution check only rejects a negative
     /// contribution.
     /// </summary>
     int WelfareCostGangContri
    {
        set;
        get;
    }

    //标志是否已经启动Init初始化
    bool bInit = false;

    /// <summary>
    /// Must run before RefreshUIBaseOnJob can do anything on enable, because bInit is set only
    /// after every widget lookup has succeeded.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();

            // The shop sub-panel is initialised here because this panel owns its setup.
            gangShopPanel = AddSubObject<GangShopPanel>(gangShopPanelPath);
            gangShopPanel.Init();

            UILabel welfareTipInfoLabel = AddSubObject<UILabel>(welfareTipInfoPath);
            welfareTipInfoLabel.text = Config.GetDictionary(7020)._CN;
            UILabel giftTipInfoLabel = AddSubObject<UILabel>(giftTipInfoPath);
            giftTipInfoLabel.text = Config.GetDictionary(7022)._CN;
            UILabel salaryTipInfoLabel = AddSubObject<UILabel>(salaryTipInfoPath);
            salaryTipInfoLabel.text = Config.GetDictionary(7024)._CN;

            receiveWelfareButton = AddSubObject<UIImageButton>(receiveWelfareButtonPath);
            welfareButtonLabel = AddSubObject<UILabel>(welfareButtonLabelPath);
            // Receive buttons start disabled and are only enabled once a welfare status or gift
            // count arrives.
            receiveWelfareButton.isEnabled = false;
            UIEventListener.Get(receiveWelfareButton.gameObject).onClick = OnReceiveGangWelfareButtonClick;

            welfareCostLabel = AddSubObject<UILabel>(welfareCostLabelPath);
            giftLeftLabel = AddSubObject<UILabel>(giftLeftLabelPath);
            gangGiftLeftLabel = AddSubObject<UILabel>(gangGiftLeftLabelPath);

            giftButtonsGrid = AddSubObject<UIGrid>(giftButtonsGridPath);
            giftButtonsGrid.onReposition = OnGridReposition;
            // The original y is kept so that OnGridReposition changes only x and leaves the row at
            // its authored height.
            gridYPos = giftButtonsGrid.transform.localPosition.y;

            receiveGiftButton = AddSubObject<UIImageButton>(receiveGiftButtonPath);
            receiveGiftButton.isEnabled = false;
            UIEventListener.Get(receiveGiftButton.gameObject).onClick = OnReceiveGangGiftButtonClick;

            distributeGiftButton = AddSubObject<UIImageButton>(distributeGiftButtonPath);
            UIEventListener.Get(distributeGiftButton.gameObject).onClick = OnDistributeGangGiftButtonClick;

            receiveSalaryButton = AddSubObject<UIImageButton>(receiveSalaryButtonPath);
            receiveSalaryButton.isEnabled = false;
            UIEventListener.Get(receiveSalaryButton.gameObject).onClick = OnReceiveSalaryButtonClick;

            salaryButtonLabel = AddSubObject<UILabel>(salaryButtonLabelPath);

            bInit = true;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public GangShopPanel getGangShopPanel()
    {
        return gangShopPanel;
    }

    /// <summary>
    /// Requests welfare info on every enable, so the status is refreshed each time the panel
    /// reopens; the job-based refresh is skipped until Init has completed.
    /// </summary>
    void OnEnable()
    {
        GangModel.instance.ReqGangWelfareInfo();

        if (bInit)
        {
            RefreshUIBaseOnJob();
        }
    }

    /// <summary>
    /// Loads the format strings and the welfare cost, then applies the job-based layout once.
    /// </summary>
    void Start()
    {
        try
        {
            welfareCostFormat = Config.GetDictionary(7021)._CN;
            giftLeftFormat = Config.GetDictionary(7023)._CN;
            gangGiftLeftFormat = Config.GetDictionary(7069)._CN;

            Constant constant = Config.GetConstant("gang_welfare_cost");
            if (null != constant)
            {
                WelfareCostGangContri = constant.constant2;
                // If the constant is missing, the cost label keeps its authored text.
                welfareCostLabel.text = string.Format(welfareCostFormat, WelfareCostGangContri);
            }
            RefreshUIBaseOnJob();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //根据职位显示按钮
    public void RefreshUIBaseOnJob()
    {
        // Does nothing while GangManager has no info about the player yet; otherwise it shows the
        // distribute button only for MemberJob values of 2 or less and forces the grid to lay out
        // again, which triggers OnGridReposition.
        try
        {
            //适时刷新
            if (null != GangManager.Instance.GangMyselfInfo)
            {
                //当前职位是否具有分配权限(如果是帮主和副帮主分配按钮靠右，其它人按钮靠中显示)
                NGUITools.SetActive(distributeGiftButton.gameObject, GangManager.Instance.GangMyselfInfo.MemberJob <= 2);
                //是否需要reposition
                giftButtonsGrid.repositionNow = true;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Set once in Init from the grid's starting local position.
    /// </summary>
    float gridYPos
    {
        set;
        get;
    }

    /// <summary>
    /// Called by the grid after each layout. With the distribute button shown (MemberJob 2 or less)
    /// there are two cells, so the grid moves left by half a cell to centre the pair; for example,
    /// a cellWidth of 160 puts it at x = -80. Otherwise only the receive button remains and the
    /// grid sits at x = 0.
    /// </summary>
    void OnGridReposition()
    {
        try
        {
            //当前职位是否具有分配权限(如果是帮主和副帮主分配按钮靠右，其它人按钮靠中显示)
            if (GangManager.Instance.GangMyselfInfo.MemberJob <= 2)
            {
                giftButtonsGrid.transform.localPosition = new Vector3(0f - giftButtonsGrid.cellWidth * 0.5f, gridYPos, 0f);
            }
            else
            {
                giftButtonsGrid.transform.localPosition = new Vector3(0f, gridYPos, 0f);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //设置福利和奖励信息
    public void SetWelfareInfoRewardInfo(GCWefareRewardInfoRet msg)
    {
        try
        {
            SetGangGiftCout(msg.GangGiftCount, msg.CommonGiftCount);
            SetWelfareRewardStatus(msg.GangWelfareFlag > 0);
            SetSalaryRewardStatus(msg.GangSalaryFlag > 0);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //设置超值福利领取状态
    public void SetWelfareRewardStatus(bool bReceiveWelfare)
    {
        try
        {
            bReceivedWefare = bReceiveWelfare;
            receiveWelfareButton.isEnabled = !bReceiveWelfare;

            welfareButtonLabel.text = bReceiveWelfare ? Config.GetDictionary(6850)._CN : Config.GetDictionary(6851)._CN;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //设置帮会物资和帮会个人物资剩余数
    public void SetGangGiftCout(int giftCount, int commonGiftCount)
    {
        try
        {
            // The receive button is enabled on every call, whatever the counts are.
            receiveGiftButton.isEnabled = true;//条件至少有一方会发送过来!

            if (giftCount >= 0)
            {
                OwnGangGiftCount = giftCount;
                giftLeftLabel.text = string.Format(giftLeftFormat, giftCount);
            }

            // The gang-wide label shows the count against the maximum for the gang's level. If the
            // gang detail or the level row is missing, the count is still stored but the label is
            // not updated.
            if (commonGiftCount >= 0)
            {
                CommonGangGiftCount = commonGiftCount;

                //获取公共物资最大值!
                if (null != GangManager.Instance.MyGangDetail)
                {
                    int gangLevel = GangManager.Instance.MyGangDetail.GangLevel;
                    UnionBase gangInfo = Config.GetUnionBase(gangLevel);
                    if (null != gangInfo)
                    {
                        gangGiftLeftLabel.text = string.Format(gangGiftLeftFormat, commonGiftCount, gangInfo.maxGangGiftCount);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //帮会俸禄
    public void SetSalaryRewardStatus(bool bReceiveSalary)
    {
        try
        {
            bReceivedSalary = bReceiveSalary;

            receiveSalaryButton.isEnabled = !bReceiveSalary;

            salaryButtonLabel.text = bReceiveSalary ? Config.GetDictionary(6850)._CN : Config.GetDictionary(6851)._CN;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Checks run in order, already received and then not enough contribution, and the request is
    /// sent only if both pass. For example, with contribution 40 and cost 50 a red tip appears and
    /// nothing is sent.
    /// </summary>
    void OnReceiveGangWelfareButtonClick(GameObject button)
    {
        try
        {
            if (bReceivedWefare)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500044)._CN, Color.red);//你已领取过该福利!
                return;
            }

            if (PersonControl.Instance.GangCurContriDegree < WelfareCostGangContri)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500043)._CN, Color.red);//帮派贡献不足
                return;
            }

            GangModel.instance.ReqGangWelfareReward();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Only a count of exactly 0 is blocked; otherwise the whole stored personal count is requested
    /// in one go.
    /// </summary>
    void OnReceiveGangGiftButtonClick(GameObject button)
    {
        try
        {
            if (OwnGangGiftCount == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500045)._CN, Color.red);//帮派物资不足!
                return;
            }

            GangModel.instance.ReqGangGiftReward(OwnGangGiftCount);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Only MemberJob 1 or 2 may distribute, and only while the gang-wide count is not 0. The
    /// selection panel is then created under this panel on first use, shown, and given the count to
    /// divide among members.
    /// </summary>
    void OnDistributeGangGiftButtonClick(GameObject button)
    {
        try
        {
            //1.如果当前玩家不是帮主副帮主不允许直接分配(暂时做此限制，可以去掉)
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1 && GangManager.Instance.GangMyselfInfo.MemberJob != 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN, Color.red);//没有操作权限!
                return;
            }

            //2.如果当前帮派物资为0，不允许分配
            if (CommonGangGiftCount == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500060)._CN, Color.red);//当前帮派物资为0,不能分配!
                return;
            }

            if (curDistributePanel == null)
            {
                curDistributePanel = LoadPanel<GangDistributeGiftSelectedPanel>(this.gameObject, DISTRIBUTE_GIFT_SELECT_PANEL_PATH);
            }
            if (curDistributePanel != null)
            {
                curDistributePanel.Show(true);
                curDistributePanel.InitGangMemberList(CommonGangGiftCount);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Relies only on the cached salary flag; the request is sent whenever that flag says the
    /// salary is not yet received.
    /// </summary>
    void OnReceiveSalaryButtonClick(GameObject button)
    {
        try
        {
            if (bReceivedSalary)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500046)._CN, Color.red);//你已领取过该俸禄!
                return;
            }

            GangModel.instance.ReqGangSalaryReward();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
}
