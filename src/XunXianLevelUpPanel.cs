/*
 * Runs a panel where one target treasure is fed other treasures chosen from a five-page bag. Init
 * registers child widgets by path, and Start wires the click and drag handlers. A coroutine then
 * builds the five grid pages, one per frame, and the cell manager fills them once this UI and the
 * bag message are both ready. Cells report picks through SelectTreasure into
 * mSelectedTreasureList, which the swallow button checks and confirms with up to two dialogs
 * before the manager's send call. LateUpdate keeps the page indicator in step with the scroll bar,
 * and OnDragFinished snaps the bar to one of five page positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using SqlConfig;
using UnityEngine;

/// <summary>
/// Each path constant is registered with AddSubObject in Init and looked up again with
/// FindSubObject using the same string, so both calls must use the same constant.
/// </summary>
public class XunXianLevelUpPanel : PanelBase
{
    //UI
    private const string mCloseBtn = "2_BtnClose";

    //装备中的探索法宝列表
    private const string mEquipCellsRoot = "3_equiped/EquipCells";

    /// <summary>
    /// The grid holds the five bag pages, and the scroll bar's value drives both page snapping and
    /// the page indicator.
    /// </summary>
    private const string mScrollView = "4_Bag/0_ScrollView";
    private const string mScrollGrid = "4_Bag/0_ScrollView/ScrollGrid";
    private const string mSelectAllBtn = "4_Bag/1_Bag/BtnAll";
    private const string mSwallowBtn = "4_Bag/1_Bag/BtnEat";
    private const string mScrollBar = "4_Bag/1_Bag/ScrollBar";

    //目标探索法宝信息
    private const string mBg = "5_Info/Icon/Bg";
    /// <summary>
    /// Fore, Quality and the name label are all tinted by the target's quality in
    /// RefreshTargetTreasureInfo.
    /// </summary>
    private const string mFore = "5_Info/Icon/Fore";
    private const string mQuality = "5_Info/Icon/Quality";
    private const string mInvaild = "5_Info/Icon/Invaild";
    private const string mIcon = "5_Info/Icon/Icon";
    private const string mNameLabel = "5_Info/Name";
    private const string mLevelLabel = "5_Info/Level/Label";
    private const string mExpProgressBar = "5_Info/Exp/Progress";
    private const string mExpLabel = "5_Info/Exp/Progress/Label";
    private const string mCurrentAttrLabel = "5_Info/ScrollView/Attr/CurrentAttr/Label";
    private const string mNextLevelAttrLabel = "5_Info/ScrollView/Attr/NextLevelAttr/Label";
    private const string mDescriptionLabel = "5_Info/Description";
    private const string mTipLabel = "5_Info/Tip";

    //金钱
    private const string mGoldLabel = "4_Bag/1_Bag/Gold/Label";
    /// <summary>
    /// These four money labels are only written by RefeshMoneyInfo.
    /// </summary>
    private const string mBindGoldLabel = "4_Bag/1_Bag/BindGold/Label";
    private const string mCoinLabel = "4_Bag/1_Bag/Coin/Label";
    private const string mXianYuanLabel = "4_Bag/1_Bag/XianYuan/Label";

    /// <summary>
    /// 背包列表分页指示
    /// </summary>
    private string[] mTabIndexForeArray =
    {
        "4_Bag/1_Bag/TabIndexs/TabIndex1/Fore",
        "4_Bag/1_Bag/TabIndexs/TabIndex2/Fore",
        "4_Bag/1_Bag/TabIndexs/TabIndex3/Fore",
        "4_Bag/1_Bag/TabIndexs/TabIndex4/Fore",
        "4_Bag/1_Bag/TabIndexs/TabIndex5/Fore"
    };

    //背包分页指示标签对象
    private Transform[] mTabIndexTransArray = new Transform[5];

    /// <summary>
    /// This holds the snapped bar value after the last handled drag. OnDragFinished compares it
    /// with scrollBarValue to tell a real drag from a tap.
    /// </summary>
    private float lastScrollBarValue = 0f;
    /// <summary>
    /// This is the live bar value, copied in LateUpdate whenever the bar moves.
    /// </summary>
    private float scrollBarValue = 0f;

    /// <summary>
    /// 进度条对应的值区间,决定拖拽进度条后是否自动调整到最近的值
    /// </summary>
    float[] valueArr = new float[] { 0, 0.25f, 0.5f, 0.75f, 1f };

    /// <summary>
    /// A single instance that the setter fills through Init(value) instead of replacing, so other
    /// holders of this reference keep seeing the current target.
    /// </summary>
    private TreasureData targetTreasureData = new TreasureData();

    /// <summary>
    /// This list is the food for the target. It only grows or shrinks through SelectTreasure, is
    /// cleared in InitBagInfo, and is passed by ref to the send call.
    /// </summary>
    private List<TreasureData> mSelectedTreasureList = new List<TreasureData>();

    public TreasureData TargetTreasureData
    {
        get
        {
            return targetTreasureData;
        }

        set
        {
            // Copies the given data into the existing object, then redraws the info area right
            // away.
            targetTreasureData.Init(value);
            RefreshTargetTreasureInfo();
        }
    }

    #region Init & Show & UnLoad

    public override void Init()
    {
        base.Init();

        AddSubObject<UIButton>(mCloseBtn);

        AddSubObject<UIScrollView>(mScrollView);
        AddSubObject<UIGrid>(mScrollGrid);
        AddSubObject<UIButton>(mSelectAllBtn);
        AddSubObject<UIButton>(mSwallowBtn);
        AddSubObject<UIScrollBar>(mScrollBar);

        AddSubObject<UISprite>(mBg);
        AddSubObject<UISprite>(mFore);
        AddSubObject<UISprite>(mQuality);
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UILabel>(mNameLabel);
        AddSubObject<UILabel>(mLevelLabel);
        AddSubObject<UIProgressBar>(mExpProgressBar);
        AddSubObject<UILabel>(mExpLabel);
        AddSubObject<UILabel>(mCurrentAttrLabel);
        AddSubObject<UILabel>(mNextLevelAttrLabel);
        AddSubObject<UILabel>(mDescriptionLabel);

        AddSubObject<UILabel>(mGoldLabel);
        AddSubObject<UILabel>(mBindGoldLabel);
        AddSubObject<UILabel>(mCoinLabel);
        AddSubObject<UILabel>(mXianYuanLabel);

        // The count of five matches mTabIndexForeArray and the five pages built in AddGridPanel.
        // Slot n therefore lights for page n in RefeshTabIndex.
        for (int count = 0; count < 5; count++)
        {
            mTabIndexTransArray[count] = AddSubObject<Transform>(mTabIndexForeArray[count]);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false);
    }

    public override void UnLoad(string panelName)
    {
        Singleton<XunXianManager>.Instance.ResetTreasureList();
        // Clearing this flag makes the next opening wait for AddGridPanel again before cells are
        // built.
        Singleton<XunXianManager>.Instance.BInitUIFinished = false;
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false);
    }

    private void Start()
    {
        var closeBtn = FindSubObject<UIButton>(mCloseBtn);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

        var bagListSelectAllBtn = FindSubObject<UIImageButton>(mSelectAllBtn);
        UIEventListener.Get(bagListSelectAllBtn.gameObject).onClick += OnSelectAllBtnClick;

        var swallowBtn = FindSubObject<UIImageButton>(mSwallowBtn);
        UIEventListener.Get(swallowBtn.gameObject).onClick += OnSwallowBtnClick;

        // This callback fires when a drag ends and snaps the bar to a page.
        FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished;

        // Pages are created across several frames, so the bag is not populated when Start returns.
        StartCoroutine(AddGridPanel());

        RefeshMoneyInfo();

        GetComponent<UIPlaySound>().Play();
    }

    private void LateUpdate()
    {
        // The bar is polled every frame, and the indicator is only refreshed when the value
        // actually changes.
        if (scrollBarValue != FindSubObject<UIScrollBar>(mScrollBar).value)
        {
            scrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
            RefeshTabIndex();
        }
    }

    private IEnumerator AddGridPanel()
    {
        //背包格子面板列表
        var grid = FindSubObject<UIGrid>(mScrollGrid);
        var scrollView = FindSubObject<UIScrollView>(mScrollView);
        // The scroll view stays hidden while pages are added one frame apart, so five pages take
        // five frames. It is repositioned and shown only after all of them exist.
        NGUITools.SetActive(scrollView.gameObject, false);
        GameObject xunXianGridPanelPrb =
            Resources.Load("UI/Main/XunXian/XunXianGridPanel") as GameObject;

        for (int i = 0; i < 5; i++)
        {
            yield return null;

            var bagGridPanel = NGUITools.AddChild(grid.gameObject, xunXianGridPanelPrb);
            var panel = bagGridPanel.GetComponent<XunXianGridPanel>();

            // Pages are numbered 1 to 5, not 0 to 4.
            panel.Init(i + 1);
        }

        grid.Reposition();
        scrollView.ResetPosition();
        NGUITools.SetActive(scrollView.gameObject, true);

        // This marks the UI as ready. If the bag message has already arrived, cells are built
        // below; otherwise that is left to InitBagInfo and RefreshBagInfo.
        Singleton<XunXianManager>.Instance.BInitUIFinished = true;

        if (Singleton<XunXianManager>.Instance.BInitBagMsgFinished)
        {
            // Waits one more frame after the repositioning, then takes the target's guid out of
            // the manager's list before InitCellList, the same steps as in RefreshBagInfo.
            yield return null;

            //已经收到消息,初始化Cells
            Singleton<XunXianManager>.Instance.RemoveFromTreasureList(targetTreasureData.guid);
            Singleton<XunXianCellManager>.Instance.InitCellList(ItemDef.XunXianCellClickShowType.LevelUp);
        }
    }

    #endregion

    #region 背包

    //包裹信息返回,初始化包裹列表
    public void InitBagInfo()
    {
        // Ignored while the panel is hidden. Otherwise it drops all current picks, redraws the
        // target and rebuilds the cells a frame later.
        if (IsShown == true)
        {
            mSelectedTreasureList.Clear();
            RefreshTargetTreasureInfo();
            StartCoroutine(RefreshBagInfo());
        }
    }

    private IEnumerator RefreshBagInfo()
    {
        //等待界面初始化
        yield return null;

        // The target's guid is removed before the cells are initialised, the same order used at
        // the end of AddGridPanel.
        Singleton<XunXianManager>.Instance.RemoveFromTreasureList(targetTreasureData.guid);
        Singleton<XunXianCellManager>.Instance.InitCellList(ItemDef.XunXianCellClickShowType.LevelUp);

        RefeshMoneyInfo();
    }

    public void RefeshMoneyInfo()
    {
        // Each label is null-checked separately, so a missing one is skipped without stopping the
        // others. Values are formatted with Utility.GetShortenNum.
        var goldLabel = FindSubObject<UILabel>(mGoldLabel);
        if (null != goldLabel)
        {
            goldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bankMoney);
        }

        var bindGoldLabel = FindSubObject<UILabel>(mBindGoldLabel);
        if (null != bindGoldLabel)
        {
            bindGoldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bindBankMoney);
        }

        var coinLabel = FindSubObject<UILabel>(mCoinLabel);
        if (null != coinLabel)
        {
            coinLabel.text = Utility.GetShortenNum(PersonControl.Instance.gold);
        }

        var xianYuanLabel = FindSubObject<UILabel>(mXianYuanLabel);
        if (null != xianYuanLabel)
        {
            xianYuanLabel.text = Utility.GetShortenNum(PersonControl.Instance.xianYuan);
        }
    }

    #endregion

    #region UI控件事件

    private void OnSelectAllBtnClick(GameObject button)
    {
        // Does not touch mSelectedTreasureList itself; that list only changes through
        // SelectTreasure.
        Singleton<XunXianCellManager>.Instance.SelectAll();
    }

    private void OnSwallowBtnClick(GameObject button)
    {
        //吞噬的宝物列表不能为空
        if (mSelectedTreasureList.Count == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(307014)._CN, Color.red);
            return;
        }

        //吞噬品质3以上的宝物前给出警告
        int count = 0;
        long[] idArray = new long[mSelectedTreasureList.Count];
        for (int i = 0; i < mSelectedTreasureList.Count; i++)
        {
            Treasure treasure = Config.GetTreasure(mSelectedTreasureList[i].templateId);
            if (treasure != null && treasure.treasureQuality > 3)
            {
                count++;
            }
            idArray[i] = mSelectedTreasureList[i].guid;
        }

        if (count > 0)
        {
            // OK continues to the exp check, and Cancel does nothing, so the send happens only
            // after every warning is accepted.
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "提示",
                Config.GetDictionary(307020)._CN,
                ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    CheckExpLimitAfterSwallow();
                },
                () =>
                {
                });
        }
        else
        {
            CheckExpLimitAfterSwallow();
        }
    }

    private void OnCloseBtnClick(GameObject button)
    {
        // Unloads this panel first, then shows the main panel if one exists and refreshes it.
        UnLoad(Panels.XunXianLevelUpPanel);

        var xunXianPanel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        if (xunXianPanel != null)
        {
            xunXianPanel.Show(true);
            xunXianPanel.RefreshUIAndState();
        }
    }

    /// <summary>
    /// 吞噬后检查经验是否会溢出
    /// </summary>
    private void CheckExpLimitAfterSwallow()
    {
        // This is the second confirm gate. If the manager reports that exp would be wasted, the
        // send only happens from the dialog's OK. The list is passed by ref, so the send call may
        // change the panel's own list.
        bool bExpWasting = Singleton<XunXianManager>.Instance.IsWastingExpIfSwallow(targetTreasureData, mSelectedTreasureList);
        if (bExpWasting == true)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "提示",
                Config.GetDictionary(307017)._CN,
                ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    //发送吞噬消息
                    Singleton<XunXianManager>.Instance.SendLevelUpTreasureMsg(TargetTreasureData.guid, ref mSelectedTreasureList);
                },
                () =>
                {
                });
        }
        else
        {
            //发送吞噬消息
            Singleton<XunXianManager>.Instance.SendLevelUpTreasureMsg(TargetTreasureData.guid, ref mSelectedTreasureList);
        }
    }

    /// <summary>
    /// 刷新分页指示
    /// </summary>
    private void RefeshTabIndex()
    {
        // Maps the bar value to a page. For example, 0.6 gives Ceil(3.0) = 3, then index 2, the
        // third indicator. A value of 0 stays at page 0, 1.0 gives 5 and then page 4, and 0.2
        // gives 1 and then page 0, so each fifth of the bar, upper end included, is one page.
        float index = Mathf.CeilToInt(scrollBarValue * 5);
        if (index != 0)
        {
            index -= 1;
        }
        for (int count = 0; count < 5; count++)
        {
            // Exactly one indicator stays active, the one whose slot equals index.
            NGUITools.SetActive(mTabIndexTransArray[count].gameObject, count == index);
        }
    }

    private void OnDragFinished()
    {
        try
        {
            //如果两次滑动的滑块位置非常近,则认为是一次点击行为,不处理
            if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
                return;
            }

            //重置值到可选位置
            if (scrollBarValue == 0)
            {
                // At 0 the bar snaps back to 0 if it came from above. Otherwise it moves forward
                // to 0.25.
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
            }
            else
            {
                for (int n = 0; n < valueArr.Length - 1; n++)
                {
                    // Finds the quarter that holds the value and snaps toward the drag direction.
                    // For example, from 0.25 dragged to 0.6, the span (0.5, 0.75] is found and the
                    // bar rises to 0.75. From 0.75 dragged to 0.6, it drops to 0.5.
                    if (scrollBarValue > valueArr[n] && scrollBarValue <= valueArr[n + 1])
                    {
                        FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[n] : valueArr[n + 1];
                        break;
                    }
                }
            }
            // Stores the snapped value, so the next drag is measured from a page position.
            lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
        }
        catch (UnityException e)
        {
            // Only UnityException is caught and logged here.
            LogManager.Log("XunXianLevelUpPanel:OnScrollViewDragFinshed, " + e.ToString(), LogType.error);
        }
    }

    public void RefreshTargetTreasureInfo()
    {
        // An unknown template returns early and leaves the previous display unchanged.
        Treasure treasureInfo = Config.GetTreasure(targetTreasureData.templateId);
        if (treasureInfo == null)
        {
            return;
        }

        FindSubObject<UITexture>(mIcon).mainTexture = TreasureUtility.GetIconTexture(treasureInfo);
        FindSubObject<UISprite>(mFore).color = TreasureUtility.GetColor(treasureInfo.treasureQuality);
        FindSubObject<UISprite>(mQuality).color = TreasureUtility.GetColor(treasureInfo.treasureQuality);
        FindSubObject<UILabel>(mNameLabel).text = treasureInfo.treasureName;
        FindSubObject<UILabel>(mNameLabel).color = TreasureUtility.GetColor(treasureInfo.treasureQuality);
        FindSubObject<UILabel>(mLevelLabel).text = "" + treasureInfo.treasureLevel;
        // For example, exp 30 with a limit of 120 fills the bar to 0.25 and shows "30/120".
        FindSubObject<UIProgressBar>(mExpProgressBar).value = (float)targetTreasureData.exp / (float)treasureInfo.treasureExpLimit;
        FindSubObject<UILabel>(mExpLabel).text = "" + targetTreasureData.exp + "/" + treasureInfo.treasureExpLimit;
        FindSubObject<UILabel>(mCurrentAttrLabel).text = TreasureUtility.GetTreasureAttrText(targetTreasureData.templateId, "\n");
        var nextLevelData = Config.GetTreasure(treasureInfo.treasureNextLevel);
        // If the next-level template is not found, a fixed dictionary text replaces the attribute
        // list.
        var nextLevelAttr = nextLevelData == null ? Config.GetDictionary(307018)._CN : TreasureUtility.GetTreasureAttrText(treasureInfo.treasureNextLevel, "\n");
        FindSubObject<UILabel>(mNextLevelAttrLabel).text = nextLevelAttr;
        FindSubObject<UILabel>(mDescriptionLabel).text = treasureInfo.treasureInfo;
    }

    public void SelectTreasure(TreasureData data, bool isSelected)
    {
        // A null argument is ignored.
        if (data == null)
        {
            return;
        }

        if (isSelected == true)
        {
            // The Contains check keeps the list free of duplicates, and a deselect of an item that
            // is not in the list does nothing.
            if (mSelectedTreasureList.Contains(data) == false)
            {
                mSelectedTreasureList.Add(data);
            }
        }
        else
        {
            if (mSelectedTreasureList.Contains(data) == true)
            {
                mSelectedTreasureList.Remove(data);
            }
        }
    }

    #endregion
}
