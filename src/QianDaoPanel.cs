/*
 * Drives the sign-in reward view: a 30-cell daily reward grid, two VIP reward cells, an
 * accumulated sign-in sub panel and tip markers. Init binds the static widgets, then a coroutine
 * waits one frame, builds the grid from a prefab, fills the cells from the sign-in table and asks
 * the server for sign info. Server replies arrive through the DealWith methods, which store state
 * in fields and in RewardDataManager, recompute the pending-reward code and redraw. Grid clicks
 * come in through AskQiandaoReward, and claim highlights are added or removed per cell and paused
 * once the list is scrolled away from its starting position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE.PoolV2;

public class QianDaoPanel : PanelBase
{
    #region 组件列表
    private const string QianDaoList = "Items/ScrollPanel";
    private const string mBtnVip = "Btns/VipCollect";
    private const string mVipItem = "Items/VipItems";
    private const string mVipLevel = "Items/VipLevel";
    private const string mAccumulateBtn = "Btns/Accumulate";
    private const string maccumulateTips = "Btns/Accumulate/Tip";
    private const string mCanSignIn = "CanSignIn";
    private const string mMyAccumuDays = "MyAccuDays";
    private const string mAccumulatePanel = "AccumulatePanel";     //累计签到面板

    private const string mVipSign = "Btns/VipCollect/Label";       //VIP领取标记
    private const string mVipTips = "Btns/VipCollect/Tips";        //VipTips

    private const string mScrollBar = "Scroll Bar";                //ScrollBar
    #endregion
    private UIScrollView qianDaoList;
    private Transform vipItem;
    private UIImageButton btnVip;
    private UILabel vipLevel;
    private UILabel myCanSignIn;
    private UILabel myAccumuDays;
    private UIImageButton accumuBtn;
    private UILabel vipSign;
    private Transform vipTips;
    private Transform accumulateTips;

    private UIScrollBar scrollBar;

    #region 数据和缓存
    /// <summary>
    /// Also used as the month total in the signed-days label, as the full-month check in
    /// OnBtnSignClick and as the upper bound accepted by AskQiandaoReward.
    /// </summary>
    private const int BagCount = 30;                                //格子数量
    private const float dragStopValue = 0.05f;                      //拖拽停止动画的阈值
    /// <summary>
    /// Today's day number from the server; cells at index day or higher are first drawn as not yet
    /// reachable.
    /// </summary>
    private int day;                                                //签到日自然增长
    private bool isCollectVIP;                                      //是否领取过VIP
    /// <summary>
    /// OnBtnSignClick compares this with the VIP sign-in bonus to pick which table row prices a
    /// make-up.
    /// </summary>
    private int signCountLast;                                      //可补签数量
    /// <summary>
    /// After InitCells this holds the row of the last grid cell, and getVipReward and InitVipCells
    /// read their VIP columns from that row.
    /// </summary>
    private SignIn signTbl;                                         //signTbl
    /// <summary>
    /// 0 means nothing pending, 1 a signed but unclaimed day, 2 a pending VIP reward and 3 a
    /// pending accumulated reward. Later checks overwrite earlier ones.
    /// </summary>
    private int hasReward;                                          //今日是否有未领取奖励
    private string[] vipItems = { mVipItem + "/0", mVipItem + "/1"};//vip道具列表
    private List<BagCell> rewardCells = new List<BagCell>();        //奖励的道具控件
    private AccumulatePanel accumulatePanel;
    /// <summary>
    /// Keyed by grid index, this holds the highlight effect of each cell whose day is signed but
    /// unclaimed.
    /// </summary>
    private Dictionary<int, RewardCellEffect> effectList = new Dictionary<int, RewardCellEffect>();
    /// <summary>
    /// Once this is true OnDragStart does nothing more, and nothing in this class sets it back to
    /// false.
    /// </summary>
    private bool isDel;                                             //是否已停止动画
    /// <summary>
    /// The scroll bar value captured after the grid is built. Dragging more than dragStopValue away
    /// from it pauses the highlights.
    /// </summary>
    private float scrollValue;                                      //初始滚动值
    #endregion
    public override void Init()
    {
        base.Init();

        myCanSignIn = AddSubObject<UILabel>(mCanSignIn);             //本日可补签
        myAccumuDays = AddSubObject<UILabel>(mMyAccumuDays);         //每月累计签到
        accumuBtn = AddSubObject<UIImageButton>(mAccumulateBtn);     //累计领取按钮
        UIEventListener.Get(accumuBtn.gameObject).onClick += OnBtnAccumuClick;   //签到领取按钮

        vipTips = AddSubObject<Transform>(mVipTips);
        accumulateTips = AddSubObject<Transform>(maccumulateTips);

        // The grid, VIP widgets and the sign info request are all deferred to this coroutine.
        StartCoroutine(InitInfo());
    }

    private IEnumerator InitInfo()
    {
        // Waits one frame before the scroll view is looked up and the grid prefab is loaded.
        yield return null;
        // Binds both VIP cells by path. The components are not kept here, and InitVipCells looks
        // them up again.
        for (int i = 0; i < 2; i++)
        {
            var cell = AddSubObject<BagCell>(vipItems[i]);           //vip道具
        }
        qianDaoList = AddSubObject<UIScrollView>(QianDaoList);
        GameObject prefabObj = Resources.Load("UI/Main/Reward/QianDaoGridPanel") as GameObject;
        GameObject gridObj = NGUITools.AddChild(qianDaoList.gameObject, prefabObj);
        gridObj.transform.localPosition = new Vector3(-173, 84, 0);     //确保第一列在ScrollView的RangePanel内的第一列

        scrollBar = AddSubObject<UIScrollBar>(mScrollBar);
        // Every scroll bar change runs OnDragStart, which pauses the highlights after a large
        // enough drag.
        EventDelegate.Add(scrollBar.onChange, OnDragStart);


        // Cells follow the prefab's child order, so rewardCells[i] stands for day i+1 and reads
        // rewardItemData[i], which has 30 slots.
        BagCell[] tmpCellList = gridObj.GetComponentsInChildren<BagCell>();
        for (int i = 0; i < tmpCellList.Length; i++)
        {
            if (tmpCellList[i] != null)
            {
                tmpCellList[i].Init(ItemDef.EquipCellClickShowType.QianDao);
                rewardCells.Add(tmpCellList[i]);                        //签到道具
            }
        }

        vipLevel = AddSubObject<UILabel>(mVipLevel);                    //vip等级
        vipItem = AddSubObject<Transform>(mVipItem);                    //vip道具
        vipSign = AddSubObject<UILabel>(mVipSign);                      //vip领取标记
        //领取vip按钮
        btnVip = AddSubObject<UIImageButton>(mBtnVip);
        UIEventListener.Get(btnVip.gameObject).onClick += OnBtnVipRewardClick;

        // InitCells must run first, because it is where signTbl gets a value, and InitVipCells
        // reads that value.
        InitCells();
        InitVipCells();
        scrollValue = scrollBar.value;

        // Sign info is requested only after the cells exist, so the reply handled in
        // DealWithGetSignInfo has cells to redraw.
        QianDaoManager.Instance.GetSignInfo(false);
        scrollValue = scrollBar.value;
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    #region 本地信息显示逻辑
    //刷新面板
    private void UpdateAll()
    {
        UpdateSignListInfor();
        UpdateVipInfor();
    }

    //初始化格子
    private void InitCells()
    {
        // Cell i shows the first reward of sign-in row i+1. reward[0] is the item id and reward[1]
        // the stack count, so a row with reward {id, 5} shows that item with count 5.
        for (int i = 0; i < rewardCells.Count; i++)
        {
            // These entries are created by QianDaoManager.GetSignInfo and must exist before this
            // read.
            ItemData data = QianDaoManager.Instance.rewardItemData[i];
            signTbl = Config.GetSignIn(i + 1);
            BagCell item = rewardCells[i];
            Item itemTbl = Config.GetItem(signTbl.reward[0]);
            if (itemTbl != null)
            {
                data.templateId = itemTbl.id;
                data.stackCount = signTbl.reward[1];
                item.RefeshCell(data);
                item.RefrenshDataWhenShow(itemTbl);

            }
            else
            {
                // An id with no item row leaves the cell with no data and its default look.
                item.m_data = null;
                item.SetDefaultState();
            }
        }
    }

    //更新签到列表信息
    private void UpdateSignListInfor()
    {
        // State codes passed to updateInforWhenQianDao are 3 for unreachable, 1 for claimed, 2 for
        // signed but unclaimed and 0 for the next day to sign. With code 0, the two flags tell
        // whether make-ups remain or are used up.
        for (int i = 0; i < rewardCells.Count; i++)
        {
            // A cell at or beyond today gets state 3 first, but the checks below can overwrite it
            // in the same pass. For example, with today 5 and 10 signed days, cell 7 is set to 3
            // and then to 1 or 2.
            if (i >= day)
            {
                rewardCells[i].updateInforWhenQianDao(3, false, false);   //未到达的日期不显示
            }
            // Indexes below signSumDays are read from mySignList, so that list must hold at least
            // signSumDays entries. Values other than 1 or 2 leave the cell as it was.
            if (i < RewardDataManager.Instance.signSumDays) //签到列表里的
            {
                if (RewardDataManager.Instance.mySignList[i] == 1)          //已签到且已领取
                {
                    rewardCells[i].updateInforWhenQianDao(1, false, false);
                }
                else if (RewardDataManager.Instance.mySignList[i] == 2)     //已签到且未领取
                {
                    rewardCells[i].updateInforWhenQianDao(2, false, false);
                }
            }
            else if (i == RewardDataManager.Instance.signSumDays)   //未签到的日期（RewardDataManager.Instance.signSumDays下标相当与下一个未签到的日期）
            {
                // Example: today is 5, 3 days are signed and 2 make-ups are left, so cell 3 (day
                // 4) gets the make-up look. With 0 make-ups left it gets the exhausted look, and
                // once the signed days reach today it gets the plain look.
                if (RewardDataManager.Instance.signSumDays < day && signCountLast > 0)                     //还有可补签的次数
                {
                    rewardCells[i].updateInforWhenQianDao(0, true, false);
                }
                else if (RewardDataManager.Instance.signSumDays < day && signCountLast <= 0)               //没有补签次数了
                {
                    rewardCells[i].updateInforWhenQianDao(0, false, true);
                }
                else                                                                                    //不是今天
                {
                    rewardCells[i].updateInforWhenQianDao(0, false, false);
                }
            }
        }
        // Shows the signed days over the fixed 30 after the dictionary prefix, for example 12/30.
        myAccumuDays.text = Config.GetDictionary(6858)._CN + RewardDataManager.Instance.signSumDays + "/" + BagCount;
        // signCountLast is the single argument formatted into the dictionary text.
        myCanSignIn.text = string.Format(Config.GetDictionary(6859)._CN, signCountLast);    //当日补签            
    }

    //获取领取的vip物品id和数量
    private int[] getVipReward(int vipLevel)
    {
        // Returns null when signTbl was never set or the level is outside 1 to 15. Otherwise it
        // returns the row's array, which InitVipCells reads as item id and count pairs.
        if (signTbl == null)
        {
            return null;
        }
        int[] rewardArr = null;
        switch (vipLevel)
        {
            case 1:
                rewardArr = signTbl.vip1;
                break;
            case 2:
                rewardArr = signTbl.vip2;
                break;
            case 3:
                rewardArr = signTbl.vip3;
                break;
            case 4:
                rewardArr = signTbl.vip4;
                break;
            case 5:
                rewardArr = signTbl.vip5;
                break;
            case 6:
                rewardArr = signTbl.vip6;
                break;
            case 7:
                rewardArr = signTbl.vip7;
                break;
            case 8:
                rewardArr = signTbl.vip8;
                break;
            case 9:
                rewardArr = signTbl.vip9;
                break;
            case 10:
                rewardArr = signTbl.vip10;
                break;
            case 11:
                rewardArr = signTbl.vip11;
                break;
            case 12:
                rewardArr = signTbl.vip12;
                break;
            case 13:
                rewardArr = signTbl.vip13;
                break;
            case 14:
                rewardArr = signTbl.vip14;
                break;
            case 15:
                rewardArr = signTbl.vip15;
                break;
        }
        return rewardArr;
    }

    //初始化Vip格子
    private void InitVipCells()
    {
        //选择数据位置，0位普通，1位VIP
        int intdex = 0;
        // Levels above 0 show their own level's reward. Level 0 previews the level 1 reward with
        // the claim button disabled.
        if (PersonControl.Instance.VipLevel != 0)   //VIP 0级，VIP按钮使用VIP一级按钮
        {
            int[] rewardArr = getVipReward(PersonControl.Instance.VipLevel);   //VIP按钮使用VIP一级按钮
            if (rewardArr != null)
            {
                // Pairs fill the cells in order: {id1, n1, id2, n2} puts id1 with count n1 in VIP
                // cell 0 and id2 with n2 in cell 1, and vipItems and vipItemData hold two entries.
                for (int i = 0; i < rewardArr.Length; i += 2)
                {
                    ItemData data = QianDaoManager.Instance.vipItemData[intdex];
                    data.templateId = rewardArr[i];

                    BagCell vipCell = FindSubObject<BagCell>(vipItems[intdex]);
                    vipCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                    vipCell.m_data = data;
                    // The count label is set straight from the table. data.stackCount is not set
                    // by this method.
                    vipCell.transform.FindChild("CountLabel").GetComponent<UILabel>().text = rewardArr[i+1].ToString();

                    Item itemTbl = Config.GetItem(rewardArr[i]);
                    if (itemTbl != null)
                    {
                        FindSubObject<BagCell>(vipItems[intdex]).RefrenshDataWhenShow(itemTbl);
                    }

                    intdex += 1;
                }
            }
            vipLevel.text = "VIP " + PersonControl.Instance.VipLevel.ToString();
        }
        else
        {
            vipLevel.text = "VIP 1";

            int[] rewardArr = signTbl.vip1;                 //VIP按钮使用VIP一级按钮
            if (rewardArr != null)
            {
                for (int i = 0; i < rewardArr.Length; i += 2)
                {
                    ItemData data = QianDaoManager.Instance.vipItemData[intdex];
                    data.templateId = rewardArr[i];

                    BagCell vipCell = FindSubObject<BagCell>(vipItems[intdex]);
                    vipCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                    vipCell.m_data = data;
                    vipCell.transform.FindChild("CountLabel").GetComponent<UILabel>().text = rewardArr[i+1].ToString();

                    Item itemTbl = Config.GetItem(rewardArr[i]);
                    if (itemTbl != null)
                    {
                        FindSubObject<BagCell>(vipItems[intdex]).RefrenshDataWhenShow(itemTbl);
                    }
                    intdex += 1;
                }
            }
            // Level 0 players can see the reward but not claim it, and OnBtnVipRewardClick also
            // refuses them with a tip.
            btnVip.isEnabled = false;
        }
    }
    //更新vip信息
    private void UpdateVipInfor()
    {
        // Skipped while vipSign is unbound, which stays the case until InitInfo's coroutine step
        // has run.
        if (null != vipSign)
        {
            if (isCollectVIP)
            {
                vipSign.text = Config.GetDictionary(6850)._CN;
                btnVip.isEnabled = false;
            }
            else
            {
                vipSign.text = Config.GetDictionary(6851)._CN;
            }
        }
    }
    #endregion

    #region 服务器通知
    //请求到的信息
    public void DealWithGetSignInfo(GCGetSignInfoRet ret)
    {
        // Stores today's day, the remaining make-ups and the VIP collect flag, where any nonzero
        // IsCollect counts as collected. The reward code and the view are then recomputed from
        // these fields.
        day = ret.Today;
        signCountLast = ret.SignTimes;
        isCollectVIP = (ret.IsCollect == 0) ? false : true;

        // JudgeIsHaveReward runs before UpdateAll, and both read the fields just set.
        JudgeIsHaveReward();

        UpdateAll();

        RewardPanel rp = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
        // Highlights are refreshed only when the reward panel is found and getLoginFirst returns
        // true.
        if (null!=rp && rp.getLoginFirst())
        {
            UpdateUIEffect();
        }
    }

    //请求签到
    public void DealWithAskSign(GCAskSignRet ret)
    {
        // The server's sign list and total replace the copies in RewardDataManager, which the
        // grid, the highlights and haveReward all read.
        RewardDataManager.Instance.mySignList = ret.SignInListList;
        RewardDataManager.Instance.signSumDays = ret.SignInSumDays;
        signCountLast = ret.SignTimes;
        UpdateSignListInfor();

        JudgeIsHaveReward();

        if (accumulatePanel != null)
        {
            accumulatePanel.RefreshUI();
        }

        RewardPanel rp = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
        if (null != rp && rp.getLoginFirst())
        {
            UpdateUIEffect();
        }
    }
    //请求签到奖励
    public void DealWithAskSignInReward(GCAskSignInRewardRet ret)
    {
        // The reply object itself is not read. The redraw uses whatever RewardDataManager holds at
        // this point.
        UpdateSignListInfor();
        JudgeIsHaveReward();

        RewardPanel rp = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
        if (null != rp && rp.getLoginFirst())
        {
            // Only DelUIEffect runs here: it drops highlights whose day is no longer 2 and adds
            // none.
            DelUIEffect();
        }
    }
    //请求VIP奖励
    public void DealWithAskVipReward(GCAskVipRewardRet ret)
    {
        isCollectVIP = (ret.IsCollect == 0) ? false : true;
        JudgeIsHaveReward();
        UpdateVipInfor();
    }
    //请求累计签到奖励
    public void DealWithAskAccumulateReward(GCAskAccumulateRewardRet ret)
    {
        // As with the sign reward reply, the reply fields go unused, and the code and sub panel
        // are refreshed from shared state.
        JudgeIsHaveReward();
        if (accumulatePanel != null)
        {
            accumulatePanel.RefreshUI();
        }
    }


    //判断是否有此月累积奖励未领取
    private void JudgeIsHaveReward()
    {
        // Precedence example: an unclaimed day sets 1, a VIP level above 0 with the VIP reward
        // uncollected then sets 2, and a pending accumulated reward sets 3, so 3 wins over both.
        hasReward = 0;
        // With a null or empty sign list, every check is skipped, the code stays 0 and vipTips is
        // left as it was.
        if (RewardDataManager.Instance.mySignList != null && RewardDataManager.Instance.mySignList.Count > 0)
        {
            for (int i = 0; i < RewardDataManager.Instance.mySignList.Count; i++)
            {
                if (RewardDataManager.Instance.mySignList[i] == 2)
                {
                    hasReward = 1;
                    break;
                }
            }
            if (PersonControl.Instance.VipLevel > 0 && !isCollectVIP)
            {
                hasReward = 2;
                NGUITools.SetActive(vipTips.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(vipTips.gameObject, false);
            }

            if (haveReward() == 3)
            {
                hasReward = 3;
            }
        }

        // Published before the reward panel lookup, so the shared value is updated even when that
        // panel is not found.
        RewardDataManager.Instance.HaveQianDaoReward = hasReward;

        RewardPanel rewardPanel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
        if (rewardPanel == null)
        {
            return;
        }
        // The accumulated tip shows only for code 3. Codes 1 and 2 still mark the sign tab as
        // having a reward.
        if (hasReward > 0)
        {
            rewardPanel.haveReward(true, RewardType.Sign);
            if (hasReward == 3)
            {
                NGUITools.SetActive(accumulateTips.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(accumulateTips.gameObject, false);
            }
        }
        else
        {
            rewardPanel.haveReward(false, RewardType.Sign);
            NGUITools.SetActive(accumulateTips.gameObject, false);
        }
    }
    #endregion

    #region 逻辑响应
    //领取VIP奖励
    private void OnBtnVipRewardClick(GameObject button)
    {
        if (PersonControl.Instance.VipLevel <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6853)._CN, Color.red, 0);
            return;
        }
        // When already collected, only a warning is shown. Otherwise one request goes through
        // QianDaoManager's isAsking guard, and the click sound plays whether or not the guard
        // dropped it.
        if (isCollectVIP)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6854)._CN, Color.red, 0);
        }
        else
        {
            QianDaoManager.Instance.AskVipReward();
            GetComponent<UIPlaySound>().Play();
        }
    }

    #region 精彩活动打开累计签到面板
    private void OnBtnAccumuClick(GameObject button)
    {
        // The sub panel is bound on the first click, in the order Init, Show, InitCells,
        // RefreshUI. Later clicks only refresh it and show it.
        if (accumulatePanel != null)
        {
            accumulatePanel.RefreshUI();
            accumulatePanel.Show(true);
        }
        else
        {
            accumulatePanel = AddSubObject<Transform>(mAccumulatePanel).GetComponent<AccumulatePanel>();
            accumulatePanel.Init();
            accumulatePanel.Show(true);
            accumulatePanel.InitCells();
            accumulatePanel.RefreshUI();
        }
    }
    #endregion

    //领取奖励
    private void OnBtnSignClick()
    {
        // The VIP bonus make-up count. When signCountLast equals it, the price comes from table
        // row 1; otherwise the row number grows as make-ups are used.
        int vipAddSignValue = VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILECE_SIGNIN_ADD);

        // Checks run in order: VIP level, remaining make-ups, then a full month of 30 signed days.
        // The first check that fails shows its tip and stops the method.
        if (PersonControl.Instance.VipLevel <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(303004)._CN, Color.red, 0);
            return;
        }
        //没有补签的天数
        if (this.signCountLast <= 0)
        {
            string message = string.Format(Config.GetDictionary(6855)._CN, PersonControl.Instance.VipLevel, vipAddSignValue);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.red, 0);
            return;
        }
        if (RewardDataManager.Instance.signSumDays == BagCount)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(303006)._CN, Color.green, 0);
            return;
        }
        if (this.signCountLast == vipAddSignValue)     //正常补签
        {
            SignIn sign = Config.GetSignIn(1);
            if (sign == null)
            {
                return;
            }

            TipsPanel tipPanel = (TipsPanel)TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(6856)._CN, sign.consume), ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                // Confirm sends the sign request and plays the sound, and the cancel callback does
                // nothing.
                QianDaoManager.Instance.AskSign();         //请求签到
                GetComponent<UIPlaySound>().Play();
            }, () =>
            {
            });
            tipPanel.SetButtonsLabel(Config.GetDictionary(3100)._CN, Config.GetDictionary(3099)._CN);
        }
        else
        {
            // Example: with a bonus of 3 and 1 make-up left, the row is 3 - 1 + 1 = 3, so the
            // third row's consume value prices this make-up. With 2 left it would be row 2.
            SignIn sign = Config.GetSignIn(vipAddSignValue - this.signCountLast + 1);
            if (sign == null)
            {
                return;
            }
            TipsPanel tipPanel = (TipsPanel)TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(6857)._CN, sign.consume), ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                QianDaoManager.Instance.AskSign();         //请求签到
                GetComponent<UIPlaySound>().Play();
            }, () =>
            {
            });
            tipPanel.SetButtonsLabel(Config.GetDictionary(3100)._CN, Config.GetDictionary(3099)._CN);
        }
    }
    #endregion

    #region 签到奖励动画
    public void UpdateUIEffect()
    {
        // Deleting first removes the highlight from cells that are no longer unclaimed before new
        // highlights are added.
        DelUIEffect();
        AddUIEffect();
    }
    //删除
    private void DelUIEffect()
    {
        // Keys are copied because entries are removed during the loop. A key stays when its day is
        // still 2 or its effect is null, and each key must be a valid index into mySignList.
        List<int> tempKeyList = new List<int>(effectList.Keys);
        foreach (var key in tempKeyList)
        {
            if (effectList.ContainsKey(key) && RewardDataManager.Instance.mySignList[key] != 2)
            {
                RewardCellEffect ef = effectList[key];
                if (ef != null)
                {
                    ef.DeleteUIEffect();
                    effectList.Remove(key);
                }
            }
        }
    }
    //添加特效
    private void AddUIEffect()
    {
        // Unity exceptions raised while restarting or adding highlights are caught and ignored, so
        // effects added up to that point stay in place.
        try
        {
            // Existing highlights restart, and cells already in effectList are skipped below, so
            // each cell keeps a single effect.
            foreach (var effect in effectList.Values)
            {
                effect.ResetPlay();
            }

            for (int i = 0; i < RewardDataManager.Instance.mySignList.Count; ++i)
            {
                if (effectList.ContainsKey(i)) continue;

                if ((RewardDataManager.Instance.mySignList[i] == 2) && rewardCells.Count > i && null != rewardCells[i])
                {
                    RewardCellEffect ef = rewardCells[i].GetComponent<RewardCellEffect>();
                    if (null != ef)
                    {
                        ef.Init(rewardCells[i].transform, 1212);
                        effectList.Add(i, ef);
                    }
                }
            }
        }
        catch (UnityException e)
        {

        }
    }
    #endregion

    #region 对外接口
    //请求领取签到
    public void AskQiandaoReward(int day)
    {
        // Days are 1-based and values outside 1 to 30 are ignored. With 5 signed days and today 8:
        // day 3 claims or shows a tip depending on its list value, day 6 opens the sign flow, and
        // days 7 and 9 show tips.
        if (day >= 1 && day <= BagCount)
        {
            if (day <= RewardDataManager.Instance.signSumDays)
            {
                if (RewardDataManager.Instance.mySignList[day - 1] == 1)            //可以补签,但是已经领奖，提示已领取
                {
                    rewardCells[day - 1].ShowTips();
                }
                else      //可以补签，已经签到并且还未领取奖励
                {
                    // Any list value other than 1, including 0, sends a claim here.
                    QianDaoManager.Instance.AskSignInReward(day);
                    GetComponent<UIPlaySound>().Play();
                }
            }
            else
            {
                if ((day > RewardDataManager.Instance.signSumDays) && (day <= this.day))
                {
                    if (day == (RewardDataManager.Instance.signSumDays + 1))         //今日签到
                    {
                        OnBtnSignClick();
                    }
                    else                                                             //补签
                    {
                        rewardCells[day - 1].ShowTips();
                    }
                }
                else if (day > this.day)                                //还不能签到
                {
                    rewardCells[day - 1].ShowTips();
                }
            }
        }
    }

    //判断累积领取vip领取，签到奖励是否有未领取
    public int haveReward()
    {
        // Returns 3 when any accumulated milestone can be claimed, otherwise -1. As a side effect
        // it rewrites RewardDataManager.rewardlist.
        int isHaveReward = -1;                         //没有可以领取的
        if (RewardDataManager.Instance.accumulateList != null && RewardDataManager.Instance.accumulateList.Count > 0)
        {
            // Milestone i can be claimed when its day count is reached and accumulateList at that
            // 1-based day is 0. For example, milestone 7 with 10 signed days and accumulateList[6]
            // == 0 becomes true.
            for (int i = 0; i < RewardDataManager.Instance.accumuDays.Count; ++i)
            {
                int accuDay = RewardDataManager.Instance.accumuDays[i];
                if (accuDay > RewardDataManager.Instance.signSumDays)
                {
                    RewardDataManager.Instance.rewardlist[i] = false;
                }
                else if (RewardDataManager.Instance.accumulateList[accuDay - 1] == 0)
                {
                    RewardDataManager.Instance.rewardlist[i] = true;
                }
                else
                {
                    RewardDataManager.Instance.rewardlist[i] = false;
                }
            }
        }

        // Runs even when accumulateList is null or empty, and then uses rewardlist as it already
        // stands.
        for (int i = 0; i < RewardDataManager.Instance.rewardlist.Length; ++i)
        {
            if (RewardDataManager.Instance.rewardlist[i])
            {
                isHaveReward = 3;
                break;
            }
        }
        return isHaveReward;
    }
    #endregion

    #region 拖拽退出停止播放动画
    void OnDragStart()
    {
        if (isDel)
        {
            return;
        }
        // Example: start value 0.30, scrolled to 0.36, gives a difference of 0.06, which is above
        // 0.05. Every highlight pauses once, and isDel then blocks later calls.
        if (Mathf.Abs(scrollBar.value - scrollValue) > dragStopValue)
        {
            isDel = true;

            List<int> tempKeyList = new List<int>(effectList.Keys);
            foreach (var key in tempKeyList)
            {
                effectList[key].Pause();
            }
        }
    }
    #endregion
}
