/*
 * Shows a tips popup for one treasure. SetTreasureData fills it from a player-owned TreasureData
 * and its config row. SetTreasureTbl alone fills only the config-driven view, with every action
 * button hidden and no exp bar. Awake registers the child widgets by path so later calls can fetch
 * them with FindSubObject. Each action button sends a request through XunXianManager for the
 * stored treasure's guid and then destroys the popup without waiting for a reply. Level-up and
 * decompose may show a float tip or a confirmation dialog instead.
 */
using UnityEngine;
using SHJXCORE;

public class XunXianCellTipsPanel : PanelBase
{
    private const string mPanelBg = "Bg/0_Bg";
    private const string mBg = "TreasureIcon/Bg";
    private const string mFore = "TreasureIcon/Fore";
    private const string mInvaild = "TreasureIcon/Invaild";
    private const string mIcon = "TreasureIcon/Icon";
    private const string mNameLabel = "TitleLabels/NameLabel";
    private const string mLevelLabel = "TitleLabels/1_Level/Label";
    private const string mPutOnBtn = "FunctionBtnRoot/BtnPutOn";
    private const string mTakeOffBtn = "FunctionBtnRoot/BtnTakeOff";
    private const string mLockBtn = "FunctionBtnRoot/BtnLock";
    private const string mUnLockBtn = "FunctionBtnRoot/BtnUnLock";
    private const string mLevelUpBtn = "FunctionBtnRoot/BtnLevelUp";
    private const string mDecomposeBtn = "FunctionBtnRoot/BtnDecompose";
    private const string mBtnClose = "BtnClose";
    
    private const string mExpRoot = "Exp";
    private const string mExpProgressBar = "Exp/Progress";
    private const string mExpLabel = "Exp/Progress/Label";
    private const string mCurrentAttrLabel = "ScrollView/Attr/CurrentAttr/Label";
    private const string mNextLevelAttrLabel = "ScrollView/Attr/NextLevelAttr/Label";
    private const string mDescriptionLabel = "Description";

    private UISprite bgSprite;
    private UIButton putOnBtn;
    private UIButton takeOffBtn;
    private UIButton lockBtn;
    private UIButton unlockBtn;
    private UIButton levelUpBtn;
    private UIButton decomposeBtn;

    /// <summary>
    /// Set only by SetTreasureData. The button handlers read its guid, templateId, exp and pos, so
    /// they expect that call to have happened first.
    /// </summary>
    private TreasureData treasureData;
    private Treasure treasureTbl;

    void Awake()
    {
        this.bgSprite      = this.AddSubObject<UISprite>(mPanelBg);
        this.AddSubObject<UISprite>(mBg);
        this.AddSubObject<UISprite>(mFore);
        this.AddSubObject<UITexture>(mIcon);
        this.AddSubObject<UILabel>(mNameLabel);
        this.AddSubObject<UILabel>(mLevelLabel);
        this.AddSubObject<Transform>(mExpRoot);
        this.AddSubObject<UIProgressBar>(mExpProgressBar);
        this.AddSubObject<UILabel>(mExpLabel);
        this.AddSubObject<UILabel>(mCurrentAttrLabel);
        this.AddSubObject<UILabel>(mNextLevelAttrLabel);
        this.AddSubObject<UILabel>(mDescriptionLabel);

        // Clicking anywhere on the popup's own root object closes it, just as the close button
        // does.
        UIEventListener.Get(this.gameObject).onClick += OnCloseBtnClick;
        UIButton closeButton = this.AddSubObject<UIButton>(mBtnClose);
        UIEventListener.Get(closeButton.gameObject).onClick += OnCloseBtnClick;

        this.putOnBtn = this.AddSubObject<UIButton>(mPutOnBtn);
        UIEventListener.Get(this.putOnBtn.gameObject).onClick += OnPutOnBtnClick;

        this.takeOffBtn = this.AddSubObject<UIButton>(mTakeOffBtn);
        UIEventListener.Get(this.takeOffBtn.gameObject).onClick += OnTakeOffBtnClick;

        this.lockBtn = this.AddSubObject<UIButton>(mLockBtn);
        UIEventListener.Get(this.lockBtn.gameObject).onClick += OnLockClick;

        this.unlockBtn = this.AddSubObject<UIButton>(mUnLockBtn);
        UIEventListener.Get(this.unlockBtn.gameObject).onClick += OnUnLockClick;

        this.levelUpBtn = this.AddSubObject<UIButton>(mLevelUpBtn);
        UIEventListener.Get(this.levelUpBtn.gameObject).onClick += OnLevelUpClick;

        this.decomposeBtn = this.AddSubObject<UIButton>(mDecomposeBtn);
        UIEventListener.Get(this.decomposeBtn.gameObject).onClick += OnDecomposeClick;
    }

    /// <summary>
    /// Show type Deafult offers the owner's actions, and any other type hides all six buttons. If
    /// data.templateId has no config row, nothing on the popup is updated.
    /// </summary>
    public void SetTreasureData(TreasureData data, ItemDef.XunXianCellClickShowType showType)
    {
        this.treasureData = data;
        this.treasureTbl  = Config.GetTreasure(data.templateId);

        if (this.treasureTbl != null)
        {
            // This call hides the exp root and all buttons, so the lines after it must enable them
            // again. Moving it below this block would undo them.
            this.SetTreasureTbl(treasureTbl);

            FindSubObject<UnityEngine.Transform>(mExpRoot).gameObject.SetActive(true);
            // The fill ratio is exp over the row's exp limit. For example, 30 exp with a limit of
            // 120 gives 0.25 and the label "30/120".
            FindSubObject<UIProgressBar>(mExpProgressBar).value = (float)data.exp / (float)treasureTbl.treasureExpLimit;
            FindSubObject<UILabel>(mExpLabel).text = string.Empty + data.exp + "/" + treasureTbl.treasureExpLimit;

            if (showType == ItemDef.XunXianCellClickShowType.Deafult)
            { 
                // A positive pos means the treasure sits in a slot, so only take-off is offered. A
                // pos of 0 offers put-on.
                bool bWare = data.pos > 0;

                this.putOnBtn.gameObject.SetActive(!bWare);
                this.takeOffBtn.gameObject.SetActive(bWare);

                // Lock Unlock
                bool bLock = data.lockState == 1;

                // lockState 1 shows the unlock button and hides lock. Any other value shows lock,
                // which matches the 1 and 0 the lock handlers send.
                this.lockBtn.gameObject.SetActive(!bLock);
                this.unlockBtn.gameObject.SetActive(bLock);

                this.levelUpBtn.gameObject.SetActive(true);
                // Decompose appears only for rows with a positive decomposeCount, while level-up
                // is always shown in this mode.
                this.decomposeBtn.gameObject.SetActive(treasureTbl.decomposeCount > 0);
            }
            else if (showType == ItemDef.XunXianCellClickShowType.Chat)
            {
                this.putOnBtn.gameObject.SetActive(false);
                this.takeOffBtn.gameObject.SetActive(false);
                this.lockBtn.gameObject.SetActive(false);
                this.unlockBtn.gameObject.SetActive(false);
                this.levelUpBtn.gameObject.SetActive(false);
                this.decomposeBtn.gameObject.SetActive(false);
            }
            else
            {
                this.putOnBtn.gameObject.SetActive(false);
                this.takeOffBtn.gameObject.SetActive(false);
                this.lockBtn.gameObject.SetActive(false);
                this.unlockBtn.gameObject.SetActive(false);
                this.levelUpBtn.gameObject.SetActive(false);
                this.decomposeBtn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Also used on its own to preview a config row. A null row leaves every widget as it was.
    /// </summary>
    public void SetTreasureTbl(Treasure treasure_tbl)
    {
        this.treasureTbl = treasure_tbl;

        if (this.treasureTbl != null)
        {
            bgSprite.color = UIUtility.GetQualityColor(treasure_tbl.treasureQuality);
            this.FindSubObject<UITexture>(mIcon).mainTexture = TreasureUtility.GetIconTexture(this.treasureTbl);
            this.FindSubObject<UISprite>(mFore).color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
            this.FindSubObject<UILabel>(mNameLabel).text = this.treasureTbl.treasureName;
            this.FindSubObject<UILabel>(mNameLabel).color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
            this.FindSubObject<UILabel>(mLevelLabel).text = string.Empty + this.treasureTbl.treasureLevel;
            this.FindSubObject<UnityEngine.Transform>(mExpRoot).gameObject.SetActive(false);
            this.FindSubObject<UILabel>(mCurrentAttrLabel).text = TreasureUtility.GetTreasureAttrText(this.treasureTbl.id, "\n");
            // When the next-level id has no config row, dictionary text 307018 replaces the
            // next-level attribute list.
            string nextAttrDescText = Config.GetTreasure(this.treasureTbl.treasureNextLevel) == null ? 
                    Config.GetDictionary(307018)._CN : 
                    TreasureUtility.GetTreasureAttrText(this.treasureTbl.treasureNextLevel, "\n");
            this.FindSubObject<UILabel>(mNextLevelAttrLabel).text = nextAttrDescText;
            string infoMsg = this.treasureTbl.treasureInfo;
            // The description always gets a full-width comma and one more sentence. It is
            // dictionary text 307037 formatted with the decompose count when that count is
            // non-zero, otherwise text 307036.
            if (treasure_tbl.decomposeCount != 0)
            {
                infoMsg = infoMsg + "，" + string.Format(Config.GetDictionary(307037)._CN, treasure_tbl.decomposeCount);
            }
            else
            {
                infoMsg = infoMsg + "，" + Config.GetDictionary(307036)._CN;
            }
            this.FindSubObject<UILabel>(mDescriptionLabel).text = infoMsg;

            // Buttons are hidden here so a pure config preview never offers actions.
            // SetTreasureData shows the right ones again afterwards.
            this.putOnBtn.gameObject.SetActive(false);
            this.takeOffBtn.gameObject.SetActive(false);
            this.lockBtn.gameObject.SetActive(false);
            this.unlockBtn.gameObject.SetActive(false);
            this.levelUpBtn.gameObject.SetActive(false);
            this.decomposeBtn.gameObject.SetActive(false);
        }
    }

    private void OnCloseBtnClick(GameObject button)
    {
        DestroyMe();
    }

    private void DestroyMe()
    {
        // DestroyImmediate removes the popup at once rather than at the end of the frame.
        GameObject.DestroyImmediate(this.gameObject);
    }

    //请求上阵密订
    private void OnPutOnBtnClick(GameObject btn)
    {
        // The request is sent and the popup closes straight away. No slot view is changed here.
        XunXianManager.Instance.SendPutOnTreasureMsg(this.treasureData.guid);
        DestroyMe();
    }

    //请求下阵密订
    private void OnTakeOffBtnClick(GameObject btn)
    {
        XunXianManager.Instance.SendTakeOffTreasureMsg(this.treasureData.guid);
        DestroyMe();
    }

    //请求锁定密订
    private void OnLockClick(GameObject btn)
    {
        // 1 asks for a lock and the unlock handler sends 0, matching the lockState == 1 test in
        // SetTreasureData.
        XunXianManager.Instance.SendLockTreasureMsg(this.treasureData.guid, 1);
        DestroyMe();
    }

    //请求解锁密订
    private void OnUnLockClick(GameObject btn)
    {
        XunXianManager.Instance.SendLockTreasureMsg(this.treasureData.guid, 0);
        DestroyMe();
    }

    //请求密订升级
    private void OnLevelUpClick(GameObject btn)
    {
        // The row is read again from templateId rather than taken from the cached treasureTbl.
        Treasure treasureTbl = Config.GetTreasure(this.treasureData.templateId);

        if (null == treasureTbl)
        {
            return;
        }

        // At or above the exp limit, the level-up panel is not opened. A red float tip (dictionary
        // 307013) appears and the popup stays open.
        if (this.treasureData.exp >= treasureTbl.treasureExpLimit)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
                    Config.GetDictionary(307013)._CN, Color.red, 0);
            return;
        }

        // Without the main XunXian panel, the click does nothing.
        XunXianPanel xunXianPanel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        if (null == xunXianPanel)
        {
            return;
        }
        // While one-key auto is running, it is stopped before the dialog opens. The dialog's first
        // callback opens the level-up panel and the second starts auto again.
        if (xunXianPanel.IsDoingOneKeyXunXian)
        {
            XunXianManager.Instance.StopAutoXunXian();
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "提示", 
                Config.GetDictionary(307027)._CN,
                ConfirmTipsType.Cancel_Ok_Button, 
                ()=>
                {
                    SwitchToLevelUpPanel();
                },
                ()=>
                {
                    XunXianManager.Instance.StartAutoXunXian();
                });
        }
        else
        {
            SwitchToLevelUpPanel();
        }
    }

    //请求分解密订
    private void OnDecomposeClick(GameObject btn)
    {
        // A treasure in a slot (pos not 0) is refused with a red float tip instead of being
        // decomposed.
        if (this.treasureData.pos != 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
                    Config.GetDictionary(307032)._CN, Color.red, 0);
            return;
        }

        Treasure treasureTbl = Config.GetTreasure(this.treasureData.templateId);
        if (null == treasureTbl)
        {
            return;
        }

        // Rows without a positive decomposeCount are refused with another float tip. This is the
        // same rule that hides the button in SetTreasureData.
        if (treasureTbl.decomposeCount <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 
                    Config.GetDictionary(307035)._CN, Color.red, 0);
            return;
        }

        // Both branches send the same request after confirmation and differ only in dialog text:
        // 307033 when the treasure has exp, 307034 when it has none. The popup stays open until
        // the first callback runs, and no second callback is given.
        if (this.treasureData.exp > 0)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", 
                    Config.GetDictionary(307033)._CN,
                    ConfirmTipsType.Cancel_Ok_Button,
                    ()=>
                    {
                        XunXianManager.Instance.SendDecomposTreasureMsg(
                                this.treasureData.guid);
                        DestroyMe();
                    }, null);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", 
                    Config.GetDictionary(307034)._CN,
                    ConfirmTipsType.Cancel_Ok_Button,
                    ()=>
                    {
                        XunXianManager.Instance.SendDecomposTreasureMsg(
                                this.treasureData.guid);
                        DestroyMe();
                    }, null);
        }
    }

    /// <summary>
    /// The popup is destroyed first, but treasureData is a plain C# field and can still be read
    /// below. The main panel is then cleared and hidden, and the level-up panel is created through
    /// UIControl, shown and given the treasure. If the main panel is missing, only the popup
    /// closes.
    /// </summary>
    private void SwitchToLevelUpPanel()
    {
        DestroyMe();
        XunXianPanel xunXianPanel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        if (null != xunXianPanel)
        {
            xunXianPanel.ClearStateAndHide();
            UIControl.Instance.Init(UIControl.SecendLevelUIType.XunXianLevelUpPanel);
            XunXianLevelUpPanel xunXianLevelUpPanel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;
            xunXianLevelUpPanel.Show(true);
            xunXianLevelUpPanel.TargetTreasureData = this.treasureData;
        }
    }

    /// <summary>
    /// Maps quality 1 to 5 to a background sprite name, so 3 gives "item_tip_bg_pur". Any other
    /// value gets the same name as quality 1.
    /// </summary>
    public string GetBgName(int quality) 
    {
        switch (quality)
        {
            case 1:
                return "item_tip_bg";
            case 2:
                return "item_tip_bg_blue";
            case 3:
                return "item_tip_bg_pur";
            case 4:
                return "item_tip_bg_gld";
            case 5:
                return "item_tip_bg_org";
            default:
                return "item_tip_bg";
        }
    }
}
