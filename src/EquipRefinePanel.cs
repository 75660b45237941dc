/*
 * Drives the equipment refine panel: it shows the chosen item's star or moon progress, each refine
 * attribute before and after the next step, the material cost and the luck bar, and it sends the
 * refine request. Init resolves the widgets and the parent EquipPanel. SetCurrentRefineData picks
 * an item and calls UpdateRefineInfor, which rebuilds the view from EquipPlay and EquipStar config
 * and, through RefreshText, stores the cost that CheckMoney later compares. A click runs
 * CheckRefine, CheckMoney and CheckBounds in that order, and sendToServer sets refineNow.
 * SetCurrentGCEquipStarRet applies the server reply, redraws the view and clears refineNow. While
 * the panel is enabled, player data change events re-count the material.
 */
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// 装备精炼界面
/// </summary>
public class EquipRefinePanel : PanelBase
{
    const string mTips = "Tips";
    const string mOther = "Other";
    /// <summary>
    /// These paths are relative to the panel root and are passed to AddSubObject in Init; the
    /// attribute-row paths in the arrays below are also passed to FindSubObject when rows are
    /// redrawn.
    /// </summary>
    const string mIcon = "Other/BeforeRefine/EquipCell/Icon";
    const string mEquipSpriteFg = "Other/BeforeRefine/EquipCell/Fg";
    const string mEquipSpriteQuality = "Other/BeforeRefine/EquipCell/Quality";
    const string mNeed = "Other/Needed";
    const string mNeedIcon = "Other/Needed/EquipCell/Icon";
    const string mNeedFg = "Other/Needed/EquipCell/Fg";
    const string mNeedQuality = "Other/Needed/EquipCell/Quality";
    const string mneedName = "Other/Needed/Name";
    const string mMaterialAmount = "Other/Needed/MaterialAmount";
    const string mCurLevel = "Other/BeforeRefine/Level";
    const string mBtnRefineX = "Other/Btns/Refine";
    const string mAllTips = "Tips/Tip";
    const string mAllTips2 = "Tips/Tip2";
    const string mStar = "Other/Star";
    const string mStars = "Other/Star/Stars";
    const string mStarBgs = "Other/Star/StarBgs";
    const string mMoon = "Other/Moon";
    const string mMoons = "Other/Moon/Moons";
    const string mMoonBgs = "Other/Moon/MoonBgs";
    const string mPoints = "Other/Points";
    const string mWinProbSlider = "Other/Needed/ExpBar";
    const string mWinProb = "Other/WinProb/Label";   
    /// <summary>
    /// The title, before and after arrays are indexed together: row i uses entry i of each and
    /// shows refine attribute i + 1, so all three need the same length as each other and as
    /// attrCount.
    /// </summary>
    private string[] mBeforeRefineTitle = 
    {
        "Other/BeforeRefine/Titles/1_Attr",
        "Other/BeforeRefine/Titles/2_Attr",
        "Other/BeforeRefine/Titles/3_Attr",
        "Other/BeforeRefine/Titles/4_Attr"
    };
    private string[] mBeforeRefineInfor = {
        "Other/BeforeRefine/Infor/1_AttrLabel",
        "Other/BeforeRefine/Infor/2_AttrLabel",
        "Other/BeforeRefine/Infor/3_AttrLabel",
        "Other/BeforeRefine/Infor/4_AttrLabel"
    };    
    private string[] mAfterRefineInfor = {
        "Other/AfterRefine/Infor/1_AttrLabel",
        "Other/AfterRefine/Infor/2_AttrLabel",
        "Other/AfterRefine/Infor/3_AttrLabel",
        "Other/AfterRefine/Infor/4_AttrLabel"
    };   
    private string[] mAttr = { "Other/BeforRefine/Titles", "Other/BeforRefine/Infor" };
    private string mNoEquip = "Tips/NoEquip";
    private bool[] setValue = new bool[2];
    /// <summary>
    /// Attribute names are read from the dictionary at this base plus the panel attribute index,
    /// e.g. index 5 reads entry 9205; an index of 0 is skipped before this is used.
    /// </summary>
    private const int dicStartIndex = 9200;//排除字符串表后的初始引索
    /// <summary>
    /// Number of refine attribute slots; GetAttrIncRate and GetEquipAttrConfig accept indexes 1 to
    /// this value and return 0 or null outside it.
    /// </summary>
    private const int attrCount = 4;
    private UISprite equipQuality;//装备品质
    private UISprite equipFg;//前景
    private UISprite needIconQuality;//需要品质
    private UISprite needIconFg;//需要前景
    private Transform tips;//提示对象
    private Transform other;//其他对象
    private Transform needed;//满级显示对象（供消耗的对象）
    private UITexture iCon;//装备图片
    private UILabel curLevel;//星级
    private Transform need;//满级显示对象（供消耗的对象）
    private UITexture needIcon;//消耗物图片
    private UILabel needName;//消耗物名称
    private UILabel materialAmount;//现有材料数量
    private Transform star;//星看板
    private Transform stars;//星星点亮
    private Transform starBgs;//星星背景
    private Transform moon;//月看板
    private Transform moons;//月亮点亮
    private Transform moonBgs;//月亮背景
    private UIImageButton btnRefineX;//精炼按钮
    private UILabel winProb;//成功率
    private Transform points;//属性指示
    private UILabel allTip;
    private UILabel allTip2;
    private UISlider winProbSlider;//幸运值滑动条
    private Transform noEquip;//无装备显示面板

    /// <summary>
    /// Read-only view used by SetCurrentGCEquipStarRet to compare the server's new star level with
    /// the level before the reply is applied.
    /// </summary>
    public ItemData _currentItemdata { get { return currentItemdata; } }
    private ItemData currentItemdata;//当前装备信息
    /// <summary>
    /// myNeedMaterial and myNeedMaterialId are written by RefreshText from the current star's cost
    /// row and read by CheckMoney.
    /// </summary>
    private int myNeedMaterial;//我的需要强化石
    private int myNeedMaterialId;//我的需要强化石id
    /// <summary>
    /// Reset to 0 at the start of each UpdateRefineInfor and incremented once for each attribute
    /// row that is shown.
    /// </summary>
    private int refineAttr;//激活的精炼属性
    private EquipPlay currentEquip;//当前装备配表信息
    /// <summary>
    /// Star row at key starLevel + 1, the row for the current level; it also supplies the cost, the
    /// success rate and the luck exchange.
    /// </summary>
    private EquipStar CurStar;//当前装备精炼信息
    private EquipPanel fatherPanel;//装备界面父类
    /// <summary>
    /// Set when a request is sent and cleared when the reply is applied; while it is set, the
    /// button only shows a tip, so this panel has at most one request in flight.
    /// </summary>
    public bool refineNow;//正在精炼

    public override void Init()
    {
        base.Init();
        //计算物品格内添加
        equipQuality = AddSubObject<UISprite>(mEquipSpriteQuality);
        equipFg = AddSubObject<UISprite>(mEquipSpriteFg);
        needIconQuality = AddSubObject<UISprite>(mNeedQuality);
        needIconFg = AddSubObject<UISprite>(mNeedFg);

        tips = AddSubObject<Transform>(mTips);
        other = AddSubObject<Transform>(mOther);

        curLevel = AddSubObject<UILabel>(mCurLevel);//初始化当前装备的星级

        iCon = AddSubObject<UITexture>(mIcon);
        // Cleared so the slot shows no old texture until UpdateRefineInfor assigns the item icon.
        iCon.mainTexture = null;//初始化装备信息

        need = AddSubObject<Transform>(mNeed);

        needIcon = AddSubObject<UITexture>(mNeedIcon);
        needIcon.mainTexture = null;//初始化需要物品信息
        // += adds this handler to any already on the icon; a click opens the acquisition panel for
        // the cost item.
        UIEventListener.Get(needIcon.gameObject).onClick += OnCostIconClick;

        needName = AddSubObject<UILabel>(mneedName);

        materialAmount = AddSubObject<UILabel>(mMaterialAmount);//初始化现有材料数量

        star = AddSubObject<Transform>(mStar);
        stars = AddSubObject<Transform>(mStars);
        starBgs = AddSubObject<Transform>(mStarBgs);

        moon = AddSubObject<Transform>(mMoon);
        moons = AddSubObject<Transform>(mMoons);
        moonBgs = AddSubObject<Transform>(mMoonBgs);
        //属性以及属性值
        for (int i = 0; i < mBeforeRefineTitle.Length; i++)
        {
            // The results are not kept; the rows are later reached through FindSubObject with the
            // same path strings.
            AddSubObject<UILabel>(mBeforeRefineTitle[i]);
            AddSubObject<UILabel>(mBeforeRefineInfor[i]);
            AddSubObject<UILabel>(mAfterRefineInfor[i]);
        }

        //精炼按钮
        btnRefineX = AddSubObject<UIImageButton>(mBtnRefineX);
        // Plain assignment replaces any earlier click handler, so only OnEquipRefineXClick runs on
        // this button.
        UIEventListener.Get(btnRefineX.gameObject).onClick = OnEquipRefineXClick;

        allTip = AddSubObject<UILabel>(mAllTips);
        allTip2 = AddSubObject<UILabel>(mAllTips2);

        noEquip = AddSubObject<Transform>(mNoEquip);

        // Starts hidden; SetValueWhenHaveNullEquip shows it and SerValueWhenRefineMaxIsntZero
        // hides it again.
        NGUITools.SetActive(noEquip.gameObject, false);

        points = AddSubObject<Transform>(mPoints);

        winProb = AddSubObject<UILabel>(mWinProb);
        winProbSlider = AddSubObject<UISlider>(mWinProbSlider);

        // Fetched once from the panel manager; SetCurrentRefineData and the reply handler call
        // into it, so Init must run before them.
        if (fatherPanel == null)
            fatherPanel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
    }

    /// <summary>
    /// Paired with OnDisable so the handler is attached only while the panel is active and is not
    /// added twice.
    /// </summary>
    void OnEnable()
    {
        AttrUtility.OnMainPlayerDataChanged += UpdateMyInfo;
    }
    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= UpdateMyInfo;
    }
    private void UpdateMyInfo()
    {
        // CurStar is null until an item with a star row has been shown, and RefreshText needs its
        // cost row.
        if (CurStar == null)
            return;

        // Re-counts the cost item and redraws the cost label, in red or normal colour, against the
        // current requirement.
        material = ItemHelper.GetItemCount(myNeedMaterialId);
        RefreshText(CurStar);
    }

    private void OnEquipRefineXClick(GameObject button)
    {
        // A request is still waiting for its reply, so a tip is shown instead of sending another
        // one.
        if (refineNow)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red);
            return;
        }

        Refine();
    }

    void Refine()
    {
        // The order matters: CheckRefine rejects a missing or maxed item before CheckMoney
        // compares counts, and && skips the later checks once one fails, so CheckBounds runs only
        // when both pass.
        if (CheckRefine() && CheckMoney())
        {
            CheckBounds();
        }
    }
    private void sendToServer()
    {
        // The second argument is always 0 here. refineNow is set right after the send, so further
        // clicks are refused until SetCurrentGCEquipStarRet clears it.
        EquipManager.Instance.SendEquipRefineMsg(currentItemdata.itemId, 0);
        refineNow = true;
    }
    bool CheckMoney()
    {
        // Re-read at click time so the comparison uses the current inventory. Example: need 5 and
        // have 5 passes; have 4 shows the red tip and returns false.
        material = ItemHelper.GetItemCount(myNeedMaterialId);
        if (myNeedMaterial <= material)
        {
            return true;
        }
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300645)._CN, Color.red);
        return false;
    }

    bool CheckRefine()
    {
        if (currentItemdata != null)
        {
            // A level equal to refineMax leaves no further step; any lower level passes. A null
            // item shows a different tip.
            if (currentItemdata.starLevel == currentEquip.refineMax)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6809)._CN, Color.red);
            }
            else
            {
                return true;
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6810)._CN, Color.red);
        }
        return false;
    }

    void CheckBounds()
    {
        if (currentItemdata != null)
        {
            // An unbound item first shows a confirm dialog in which one callback sends the request
            // and the other does nothing; any other bind state sends at once.
            if (currentItemdata.bindState == (int)BindState.NoBind)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6811)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        sendToServer();
                    }, () =>
                    {
                        return;
                    }
                );
            }
            else
            {
                sendToServer();
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole view for currentItemdata. It returns with nothing changed if the
    /// equipment config is missing and shows only a tip if refineMax is 0; otherwise it draws the
    /// icon, the stars or moons, the attribute rows, the cost and the luck.
    /// </summary>
    void UpdateRefineInfor()
    {
        if (currentItemdata != null)
        {
            refineAttr = 0;
            currentEquip = Config.GetEquipPlay(currentItemdata.templateId);
            if (currentEquip == null)
            {
                return;
            }
            //不可精炼
            if (currentEquip.refineMax == 0)
            {
                SetValueWhenRefineMaxIsZero();
                return;
            }
            //可精炼
            SerValueWhenRefineMaxIsntZero();

            EquipStar itemChangeStar = null;
            if (currentItemdata.starLevel < currentEquip.refineMax)
            {
                // Star rows are keyed one above the level they describe: CurStar reads starLevel +
                // 1 and this next-step row reads starLevel + 2, so level 3 reads keys 4 and 5. At
                // max level this stays null, which GetAttrIncRate turns into a rate of 0.
                itemChangeStar = Config.GetEquipStar(currentItemdata.starLevel + 2);
            }
            Item item = Config.GetItem(currentItemdata.templateId);
            if (item != null)
            {
                equipQuality.color = UIUtility.GetQualityColor(item.quality);//前景色
                equipFg.color = UIUtility.GetQualityColor(item.quality);//背景色
                iCon.mainTexture = ItemHelper.GetIconTexture(item);//物品icon
                // Levels 0 to 10 use the star row and higher levels use the moon row; each row is
                // read as ten children.
                if (currentItemdata.starLevel <= 10)
                {
                    NGUITools.SetActive(star.gameObject, true);
                    NGUITools.SetActive(moon.gameObject, false);
                    //显示的星星
                    for (int i = 0; i < 10; i++)
                    {
                        // Example: with refineMax 7 and level 3, children 0-2 are lit, backgrounds
                        // 0-6 are shown and slots 7-9 are hidden.
                        if (i + 1 <= currentEquip.refineMax)
                        {
                            if (i + 1 <= currentItemdata.starLevel)
                            {
                                NGUITools.SetActive(stars.GetChild(i).gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(stars.GetChild(i).gameObject, false);
                            }
                            NGUITools.SetActive(starBgs.GetChild(i).gameObject, true);
                        }
                        else
                        {
                            NGUITools.SetActive(stars.GetChild(i).gameObject, false);
                            NGUITools.SetActive(starBgs.GetChild(i).gameObject, false);
                        }
                    }
                }
                else
                {
                    NGUITools.SetActive(star.gameObject, false);
                    NGUITools.SetActive(moon.gameObject, true);
                    //显示的月亮
                    for (int i = 0; i < 10; i++)
                    {
                        // Child i stands for level i + 11. Example: with refineMax 15 and level
                        // 13, moons 0-2 are lit and backgrounds 0-4 are shown.
                        if (i + 11 <= currentEquip.refineMax)
                        {
                            if (i + 11 <= currentItemdata.starLevel)
                            {
                                NGUITools.SetActive(moons.GetChild(i).gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(moons.GetChild(i).gameObject, false);
                            }
                            NGUITools.SetActive(moonBgs.GetChild(i).gameObject, true);
                        }
                        else
                        {
                            NGUITools.SetActive(moons.GetChild(i).gameObject, false);
                            NGUITools.SetActive(moonBgs.GetChild(i).gameObject, false);
                        }
                    }
                }
            }
            CurStar = Config.GetEquipStar(currentItemdata.starLevel + 1);
            // Without a row for the current level nothing below is drawn, so the level,
            // attributes, cost and luck keep their earlier values.
            if (CurStar == null)
                return;
            //精炼等级显示
            if (currentItemdata.starLevel == currentEquip.refineMax)
            {
                curLevel.text = "#Green#" + Config.GetDictionary(6812)._CN;
            }
            else
            {
                curLevel.text = string.Format(Config.GetDictionary(6813)._CN, currentItemdata.starLevel);
            }
            //精炼属性显示
            for (int i = 0; i < attrCount; i++)
            {
                // Each config row is read as [0] the star level tied to the attribute, [1] the
                // panel attribute index, [2] 1 for the green flat layout or another value for the
                // percent layout, and [3] the base value. Shown values are base * (1 + rate /
                // 1000), floored; base 200 at rate 150 shows +230.
                int[] curEquipAttrConfig = GetEquipAttrConfig(i + 1, currentEquip);//装备基表精炼属性配置
                int curAttrIncRate = GetAttrIncRate(i + 1, CurStar);//当前精炼星
                int afterEquipAttr = GetAttrIncRate(i + 1, itemChangeStar);//下一个精炼星
                //属性不存在
                if (curEquipAttrConfig[0] <= 0)
                {
                    // A level of 0 or less means the slot has no attribute, so its indicator is
                    // hidden and its labels are cleared.
                    NGUITools.SetActive(points.GetChild(i).gameObject, false);
                    SetDefaultValue(i);
                    continue;
                }
                else
                {
                    if (curEquipAttrConfig[1] == 0)//面板属性引索为0
                    {
                        NGUITools.SetActive(points.GetChild(i).gameObject, false);
                        SetDefaultValue(i);
                        continue;
                    }
                    // A missing dictionary entry hides the row the same way as an absent
                    // attribute.
                    Dictionary dicAttr = Config.GetDictionary(dicStartIndex + curEquipAttrConfig[1]);
                    if (dicAttr == null)
                    {
                        NGUITools.SetActive(points.GetChild(i).gameObject, false);
                        SetDefaultValue(i);
                        continue;
                    }
                    else
                    {
                        NGUITools.SetActive(points.GetChild(i).gameObject, true);//存在可加属性就显示
                        refineAttr++;

                        // Both labels start green; the branches below may switch them to white for
                        // attributes that are not yet reached.
                        if (curEquipAttrConfig[2] == 1)
                        {
                            FindSubObject<UILabel>(mBeforeRefineInfor[i]).color = Color.green;
                            FindSubObject<UILabel>(mAfterRefineInfor[i]).color = Color.green;

                            if (currentItemdata.starLevel == currentEquip.refineMax)
                            {
                                FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = dicAttr._CN;
                                FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f));
                                FindSubObject<UILabel>(mAfterRefineInfor[i]).text = Config.GetDictionary(6812)._CN;
                            }
                            else
                            {
                                #region 特殊属性
                                // The same non-zero rate before and after means this step adds
                                // nothing to the attribute, so the after label gets dictionary
                                // text 6812, the same text used at max level.
                                if (curAttrIncRate == afterEquipAttr && curAttrIncRate != 0)
                                {
                                    FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = dicAttr._CN;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f));
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = Config.GetDictionary(6812)._CN;
                                }
                                else if (curEquipAttrConfig[0] == currentItemdata.starLevel + 1)
                                {
                                    FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = dicAttr._CN;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).color = Color.white;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + afterEquipAttr / 1000.0f));
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).color = Color.green;
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = Config.GetDictionary(6814)._CN;
                                }
                                else if (currentItemdata.starLevel < curEquipAttrConfig[0])
                                {
                                    EquipStar nextNeedStar = Config.GetEquipStar(curEquipAttrConfig[0] + 1);
                                    int nextNeedStarInc = GetAttrIncRate(i + 1, nextNeedStar);
                                    FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = dicAttr._CN;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).color = Color.white;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + nextNeedStarInc / 1000.0f));
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).color = Color.white;
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = string.Format(Config.GetDictionary(6815)._CN, curEquipAttrConfig[0]);
                                }
                                else
                                {
                                    // Otherwise the attribute is already active, and both the
                                    // current and the next value are shown.
                                    FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = dicAttr._CN;
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f));
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + afterEquipAttr / 1000.0f));
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // At max level the percent layout shows only the current value, with
                            // the dictionary 6816 suffix, and clears the after label.
                            if (currentItemdata.starLevel == currentEquip.refineMax)//满级
                            {
                                FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f)) + "%" + Config.GetDictionary(6816)._CN;
                                FindSubObject<UILabel>(mAfterRefineInfor[i]).text = string.Empty;
                            }
                            else
                            {
                                // An unchanged rate shows the same value with the 6816 suffix on
                                // both sides; otherwise both sides show plain percentages for now
                                // and after.
                                if (curAttrIncRate == afterEquipAttr)
                                {
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f)) + "%" + Config.GetDictionary(6816)._CN;
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f)) + "%" + Config.GetDictionary(6816)._CN;
                                }
                                else
                                {
                                    FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + curAttrIncRate / 1000.0f)) + "%";
                                    FindSubObject<UILabel>(mAfterRefineInfor[i]).text = "+" + Mathf.FloorToInt(curEquipAttrConfig[3] * (1 + afterEquipAttr / 1000.0f)) + "%";
                                }
                            }
                        }
                    }
                }
            }
            // At max level the cost block is hidden and the luck is cleared; otherwise the cost,
            // luck text and luck bar are filled from CurStar.
            if (currentItemdata.starLevel == currentEquip.refineMax)//满级
            {
                SetValueWhenStarFull();
                winProb.text = string.Empty;
                winProbSlider.value = 0;
            }
            else
            {
                SetValueWhenUnStarFull();
                RefreshText(CurStar);
                winProb.text = Config.GetDictionary(6817)._CN + ":" + currentItemdata.currentLucky;
                //原成功率为1
                if (CurStar.successRate == 1000)
                {
                    // A rate of 1000 leaves no luck to fill, and the formula below would have a
                    // zero divisor.
                    winProbSlider.value = 0;
                }
                else
                {
                    // The luck needed to fill the bar is (1000 - successRate) / 10 in integer
                    // division, times luckyExchange. Example: rate 700 with exchange 2 needs 30 *
                    // 2 = 60, so 15 luck gives 0.25; rate 705 truncates to 29 * 2 = 58.
                    winProbSlider.value = currentItemdata.currentLucky / (float)((1000 - CurStar.successRate) / 10 * CurStar.luckyExchange);
                }
            }
        }
        else
        {
            // No item is selected: the main content is hidden and the no-equipment panel is shown.
            SetValueWhenHaveNullEquip();
        }
    }

    /// <summary>
    /// Reads itemCondition as [0] the item id and [2] the required count, draws the count label and
    /// cost icon, and stores the id and count for CheckMoney. Those two are stored even when the
    /// item config is missing, but urlItemId is set only when it exists.
    /// </summary>
    private void RefreshText(EquipStar CurStar)
    {
        int[] costConfig = CurStar.itemCondition;
        Item needItem = Config.GetItem(costConfig[0]);
        if (needItem != null)
        {
            int c = ItemHelper.GetItemCount(needItem.id);
            if (costConfig[2] <= c)
            {
                // Counts of 999 or more show as ∞. Example: have 1200 and need 5 shows ∞/5; have 3
                // and need 5 shows 3/5 wrapped in NGUI red colour tags.
                materialAmount.text = (c < 999 ? c + string.Empty : "∞") + "/" + costConfig[2];
            }
            else
            {
                materialAmount.text = "[FF0000]" + (c < 999 ? c + string.Empty : "∞") + "/" + costConfig[2] + "[-]";
            }
            needIconQuality.color = UIUtility.GetQualityColor(needItem.quality);
            needIconFg.color = UIUtility.GetQualityColor(needItem.quality);
            needIcon.mainTexture = ItemHelper.GetIconTexture(needItem);
            needName.color = UIUtility.GetQualityColor(needItem.quality);
            needName.text = needItem.name;
            urlItemId = costConfig[0];
        }
        myNeedMaterialId = costConfig[0];
        myNeedMaterial = costConfig[2];
    }

    /// <summary>
    /// Clears the three labels of one attribute row; their colours are left as they are.
    /// </summary>
    void SetDefaultValue(int i)
    {
        FindSubObject<UILabel>(mBeforeRefineTitle[i]).text = string.Empty;
        FindSubObject<UILabel>(mBeforeRefineInfor[i]).text = string.Empty;
        FindSubObject<UILabel>(mAfterRefineInfor[i]).text = string.Empty;
    }

    /// <summary>
    /// Maps slot 1-4 to the star row's rate field; a null row or an index outside 1..attrCount
    /// gives 0, which makes the formula show the base value.
    /// </summary>
    int GetAttrIncRate(int index, EquipStar star)
    {
        if (index <= 0 || index > attrCount || star == null)
        {
            return 0;
        }
        switch (index)
        {
            case 1:
                return star.attrIncRate1;
            case 2:
                return star.attrIncRate2;
            case 3:
                return star.attrIncRate3;
            case 4:
                return star.attrIncRate4;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Same mapping onto the equipment's refine property arrays, but it returns null outside the
    /// range or for a null config.
    /// </summary>
    int[] GetEquipAttrConfig(int index, EquipPlay equip)
    {
        if (index <= 0 || index > attrCount || equip == null)
        {
            return null;
        }
        switch (index)
        {
            case 1:
                return equip.refineProperty1;
            case 2:
                return equip.refineProperty2;
            case 3:
                return equip.refineProperty3;
            case 4:
                return equip.refineProperty4;
        }
        return null;
    }

    /// <summary>
    /// With isFirst the given itemdata is ignored and the first refinable worn item is chosen; if
    /// none is found, currentItemdata keeps its previous value and the parent's toggles are not
    /// refreshed. The chosen item is written to EquipDataModle before the redraw.
    /// </summary>
    public void SetCurrentRefineData(ItemData itemdata, bool isFirst)
    {
        if (isFirst)
        {
            int where = -1;
            int index = -1;
            ChoseFirstOneEquip(ref currentItemdata, ref where, ref index);
            if (currentItemdata != null)
            {
                EquipDataModle.Instance.curEquipRefine = currentItemdata;
                fatherPanel.RefreshToggles();
            }
        }
        else
        {
            currentItemdata = itemdata;
            EquipDataModle.Instance.curEquipRefine = itemdata;
            fatherPanel.RefreshToggles();
        }

        UpdateRefineInfor();
    }

    public void SetCurrentGCEquipStarRet(selnero.message.GCEquipStarRet ret)
    {
        // The new level is compared with the level before this reply: lower or equal plays the
        // failure effect, higher plays the success effect.
        if (ret.StarLevel < _currentItemdata.starLevel)
            UIEffectManager.Instance.showEffect(UI_effect_Type.equipRefineFail);
        else if (ret.StarLevel == _currentItemdata.starLevel)
            UIEffectManager.Instance.showEffect(UI_effect_Type.equipRefineFail);
        else
            UIEffectManager.Instance.showEffect(UI_effect_Type.equipRefineSuccess);
       
        // Worn copies of this item with bindState 0 are set to 1, and the refined item itself is
        // set to 2, before the new level and luck are written.
        for (int i = 0; i < BagManager.Instance.Wear_EquipList.Count; i++)
        {
            if (currentItemdata.itemId == BagManager.Instance.Wear_EquipList[i].itemId && BagManager.Instance.Wear_EquipList[i].bindState == 0)
            {
                BagManager.Instance.Wear_EquipList[i].bindState = 1;
            }
        }
        currentItemdata.bindState = 2;
        currentItemdata.starLevel = ret.StarLevel;
        currentItemdata.currentLucky = ret.CurrentLucky;


        // The model and the parent get the updated item before UpdateRefineInfor redraws from it;
        // refineNow is cleared last, so clicks are refused until the redraw is done.
        EquipDataModle.Instance.UpdateRefineList(currentItemdata);
        fatherPanel.ShowRefineTip();

        fatherPanel.RefreshTogglesUI();
        UpdateRefineInfor();

        refineNow = false;
    }

    /// <summary>
    /// Coroutine that calls the parent's playRefine with true, waits 0.45 seconds and then calls it
    /// with false; it runs only when started with StartCoroutine.
    /// </summary>
    IEnumerator playAnima(bool isWin)
    {
        fatherPanel.playRefine(isWin, true);
        yield return new WaitForSeconds(0.45f);
        fatherPanel.playRefine(isWin, false);
    }

    /// <summary>
    /// Each helper from here to ChoseFirstOneEquip sets which blocks are visible and the two tip
    /// labels for one display state.
    /// </summary>
    void SetValueWhenHaveNullEquip()
    {
        NGUITools.SetActive(other.gameObject, false);
        NGUITools.SetActive(noEquip.gameObject, true);
        allTip.text = string.Empty;
        allTip2.text = string.Empty;
    }
    /// <summary>
    /// For non-refinable equipment the main content is hidden and a tip is shown; the no-equipment
    /// panel is not touched.
    /// </summary>
    void SetValueWhenRefineMaxIsZero()
    {
        NGUITools.SetActive(other.gameObject, false);
        allTip.text = Config.GetDictionary(6818)._CN;
        allTip2.text = string.Empty;
    }
    void SerValueWhenRefineMaxIsntZero()
    {
        NGUITools.SetActive(other.gameObject, true);
        NGUITools.SetActive(noEquip.gameObject, false);
        allTip.text = string.Empty;
        allTip2.text = string.Empty;
    }
    void SetValueWhenStarFull()
    {
        NGUITools.SetActive(need.gameObject, false);
        allTip.text = Config.GetDictionary(6819)._CN;
        allTip2.text = string.Empty;
    }
    void SetValueWhenUnStarFull()
    {
        NGUITools.SetActive(need.gameObject, true);
        allTip.text = string.Empty;
        allTip2.text = Config.GetDictionary(6820)._CN;
    }
    /// <summary>
    /// Scans the worn items in list order and takes the first whose config allows refining
    /// (refineMax &gt; 0), skipping items without config. data, where and index are set only on a
    /// match, so data stays unchanged when nothing matches.
    /// </summary>
    void ChoseFirstOneEquip(ref ItemData data, ref int where, ref int index)
    {
        if (EquipDataModle.Instance.bodyEquipCellItemsList.Count > 0)
        {
            for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; i++)
            {
                EquipPlay config = Config.GetEquipPlay(EquipDataModle.Instance.bodyEquipCellItemsList[i].templateId);
                if (config != null)
                {
                    if (config.refineMax <= 0)
                        continue;
                    data = EquipDataModle.Instance.bodyEquipCellItemsList[i];
                    where = (int)BagGridType.Body;
                    index = i;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Latest inventory count of the cost item, written by UpdateMyInfo and CheckMoney.
    /// </summary>
    int material;

    /// <summary>
    /// Cost item id for the acquisition panel, set by RefreshText only when the item config exists;
    /// 0 until then.
    /// </summary>
    private int urlItemId;
    void OnCostIconClick(GameObject button)
    {
        // A new ItemData initialised from the current item is passed along instead of
        // currentItemdata itself.
        ItemData item = new ItemData();
        item.Init(currentItemdata);
        OpenUIFuncUtil.Instance.OpenItemGetPanel(urlItemId, button.transform.position, item);
    }
}
