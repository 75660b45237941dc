/*
 * Fills the role attribute page from PersonControl.Instance. Init registers every label, attribute
 * row, slider and transform under its child path with AddSubObject. Later code fetches them back
 * with FindSubObject using the same path constants, so Init must run first, which Awake ensures.
 * Start fills all values once through SetLabelInfo and wires the click handlers, and the combat
 * power label alone stays live through the AttrUtility event while the object is enabled. The
 * scroll view snaps between three pages: LateUpdate caches the bar value, OnDragFinished snaps it,
 * and RefreshTabIndex lights the matching tab marker.
 */
using System;

using UnityEngine;
using LANVAFEN_CORE;

/// <summary>
/// 角色属性
/// </summary>
public class RoleAttr : PanelBase
{
    /// <summary>
    /// Path constants are relative to this panel and act as keys in both AddSubObject and
    /// FindSubObject, so a child renamed in the prefab must be renamed here too.
    /// </summary>
    const string mScrollView = "ScrollView";
    #region 基础属性
    const string mFightValueLabel = "ScrollView/Grid/BaseAttrInfo/FightValue/FCValueLabel";//战力值
    const string mMaxHp = "ScrollView/Grid/BaseAttrInfo/1";
    const string mMaxMp = "ScrollView/Grid/BaseAttrInfo/2";
    const string mPAtk = "ScrollView/Grid/BaseAttrInfo/3";
    const string mPDef = "ScrollView/Grid/BaseAttrInfo/4";
    const string mMAtk = "ScrollView/Grid/BaseAttrInfo/5";
    const string mMDef = "ScrollView/Grid/BaseAttrInfo/6";
    const string mBtnCheckSelf = "ScrollView/Grid/BaseAttrInfo/BtnCheckSelf";//自我检测
    #endregion
    #region 经验
    const string mExpBar = "ScrollView/Grid/BaseAttrInfo/ExpBar";
    const string mCurExpLabel = "ScrollView/Grid/BaseAttrInfo/ExpBar/CurExpLabel";
    const string mMaxExpLabel = "ScrollView/Grid/BaseAttrInfo/ExpBar/MaxExpLabel";
    #endregion
    #region 特殊属性
    const string mHit = "ScrollView/Grid/SpecialAttrInfo/1";
    const string mMiss = "ScrollView/Grid/SpecialAttrInfo/2";
    const string mCrit = "ScrollView/Grid/SpecialAttrInfo/3";
    const string mCrirResist = "ScrollView/Grid/SpecialAttrInfo/4";
    const string mThrough = "ScrollView/Grid/SpecialAttrInfo/5";
    const string mPatty = "ScrollView/Grid/SpecialAttrInfo/6";
    const string mSpecialAttrInfoRoot = "ScrollView/Grid/SpecialAttrInfo";
    const string mStrDefuse = "ScrollView/Grid/SpecialAttrInfo/7";
    const string mCriticalHit = "ScrollView/Grid/SpecialAttrInfo/8";
    const string mDamageInc = "ScrollView/Grid/SpecialAttrInfo/9";
    const string mDamageDec = "ScrollView/Grid/SpecialAttrInfo/10";
    #endregion
    #region 三阶属性
    const string mSuperAttr = "ScrollView/Grid/SpecialAttrInfo/FourElem";
    /// <summary>
    /// Paths with {0} are formatted with the element index 0 to 3, so the children under FourElem
    /// must be named by those digits; OnElementCloseClick parses the digit back from the object
    /// name.
    /// </summary>
    const string mSuperAttrButton = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Icon";
    const string mSuperAttrInfoRoot = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info";
    const string mSuperAttrAtk = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Atk/Label";
    const string mSuperAttrResist = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Resist/Label";
    const string mSuperAttrRedu = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Redu/Label";
    const string mSuperAttrRedu_1 = "ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Redu";
    
    Transform superAttrTransform;
    /// <summary>
    /// Root of the special attribute block; Start attaches OnSuperEleRootClick to it, so a click
    /// anywhere there is resolved to an element icon by touch position.
    /// </summary>
    Transform specialAttrInfoRoot;

    /// <summary>
    /// Foreground markers of the three page tabs; the count must match mTabIndexTransArray and
    /// valueArr, since RefreshTabIndex divides the scroll range by the number of markers.
    /// </summary>
    string[] mTabIndexForeArray = new string[]
    {
        "TabIndexs/TabIndex1/Fore",
        "TabIndexs/TabIndex2/Fore",
        "TabIndexs/TabIndex3/Fore"
    };

    /// <summary>
    /// One entry per element in the order ice, fire, ray, poison that SetLabelInfo writes. The
    /// entries are structs, so Init fills them in place through the array index; copying an entry
    /// to a local and writing to it would change only the copy.
    /// </summary>
    ElememtInfo[] fourElements = new ElememtInfo[4];
    int[] atkTypeArray = new int[] { 0, 9212, 9211, 9211, 9212 };
    int[] superAttrArray = new int[] { 0, 9802, 9803, 9801, 9800 };
    string[] superAttrValueArray = new string[] { string.Empty, "profession_attack_1", "profession_attack_2", "profession_attack_3", "profession_attack_4" };
    UILabel[] superAttrLabelArray = new UILabel[superAttrCount];
    UIButton[] superAttrButtonArray = new UIButton[superAttrCount];
    /// <summary>
    /// As a compile-time constant, superAttrCount can size the arrays declared above it; it also
    /// bounds every element loop.
    /// </summary>
    const int superAttrCount = 4;
    #endregion
    const string mScrollBar = "ScrollBar";
    const string mCareerLabel = "ScrollView/Grid/PersonalInfo/1/DetailLabel";
    const string mTitleLabel = "ScrollView/Grid/PersonalInfo/2/DetailLabel";
    const string mGangLabel = "ScrollView/Grid/PersonalInfo/3/DetailLabel";
    const string mCampLabel = "ScrollView/Grid/PersonalInfo/4/DetailLabel";
    const string mKillLvLabel = "ScrollView/Grid/PersonalInfo/5/DetailLabel";
    const string mAttraLvLabel = "ScrollView/Grid/PersonalInfo/6/DetailLabel";
    const string mFlowerLabel = "ScrollView/Grid/PersonalInfo/7/DetailLabel";
    /// <summary>
    /// Scroll bar value after the last snap; OnDragFinished compares the current value against it
    /// to judge how far and in which direction the drag went.
    /// </summary>
    float lastScrollBarValue = 0f;
    /// <summary>
    /// Scroll bar value as cached by LateUpdate; OnDragFinished reads this cache, not the live bar.
    /// </summary>
    float scrollBarValue = 0f;
    /// <summary>
    /// Snap positions of the three pages, in ascending order as the interval search in
    /// OnDragFinished requires.
    /// </summary>
    float[] valueArr = new float[] { 0f, 0.5f, 1f };
    Transform[] mTabIndexTransArray = new Transform[3];

    /// <summary>
    /// Registers each child under its path constant. Only UnityException is caught and logged, and
    /// a failure stops registration at that point, leaving every later child unregistered.
    /// </summary>
    public override void Init()
    {
        try
        {
            this.AddSubObject<UIButton>(mBtnCheckSelf);
            this.AddSubObject<UILabel>(mCareerLabel);
            this.AddSubObject<UILabel>(mTitleLabel);
            this.AddSubObject<UILabel>(mGangLabel);
            this.AddSubObject<UILabel>(mCampLabel);
            this.AddSubObject<UILabel>(mKillLvLabel);
            this.AddSubObject<UILabel>(mAttraLvLabel);
            this.AddSubObject<UILabel>(mFlowerLabel);

            this.AddSubObject<UIScrollView>(mScrollView);
            #region 基础属性
            this.AddSubObject<UILabel>(mFightValueLabel);
            this.AddSubObject<RoleBaseAttr>(mMaxHp);
            this.AddSubObject<RoleBaseAttr>(mMaxMp);
            this.AddSubObject<RoleBaseAttr>(mPAtk);
            this.AddSubObject<RoleBaseAttr>(mPDef);
            this.AddSubObject<RoleBaseAttr>(mMAtk);
            this.AddSubObject<RoleBaseAttr>(mMDef);
            #endregion
            #region 经验
            this.AddSubObject<UISlider>(mExpBar);
            this.AddSubObject<UILabel>(mCurExpLabel);
            this.AddSubObject<UILabel>(mMaxExpLabel);
            #endregion
            #region 特殊属性
            this.AddSubObject<RoleBaseAttr>(mHit);
            this.AddSubObject<RoleBaseAttr>(mMiss);
            this.AddSubObject<RoleBaseAttr>(mCrit);
            this.AddSubObject<RoleBaseAttr>(mCrirResist);
            this.AddSubObject<RoleBaseAttr>(mThrough);
            this.AddSubObject<RoleBaseAttr>(mPatty);
            this.specialAttrInfoRoot = this.AddSubObject<Transform>(mSpecialAttrInfoRoot);
            this.AddSubObject<RoleBaseAttr>(mStrDefuse);
            this.AddSubObject<RoleBaseAttr>(mCriticalHit);
            this.AddSubObject<RoleBaseAttr>(mDamageInc);
            this.AddSubObject<RoleBaseAttr>(mDamageDec);
            #endregion
            #region 三阶属性
            this.superAttrTransform = this.AddSubObject<Transform>(mSuperAttr);
            // Each element's six parts come from the same path pattern with its index filled in.
            for (int i = 0; i < superAttrCount; i++)
            {
                this.fourElements[i].iconButton = this.AddSubObject<Transform>(string.Format(mSuperAttrButton, i));
                this.fourElements[i].infoRoot = this.AddSubObject<Transform>(string.Format(mSuperAttrInfoRoot, i));
                this.fourElements[i].atkLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrAtk, i));
                this.fourElements[i].resistLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrResist, i));
                this.fourElements[i].reduLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrRedu, i));
                this.fourElements[i].reduLabel_1 = this.AddSubObject<UILabel>(string.Format(mSuperAttrRedu_1, i));
            }
            #endregion

            this.AddSubObject<UIScrollBar>(mScrollBar);
            for (int i = 0; i < mTabIndexForeArray.Length; i++)
            {
                mTabIndexTransArray[i] = this.AddSubObject<Transform>(mTabIndexForeArray[i]);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleAttr:Init, " + e.ToString(), LogType.System);
        }
    }

    /// <summary>
    /// Init runs here, before Start or any handler calls FindSubObject. The kill monster count is
    /// then requested through PlayerNetFunction and the tip wait flag is reset to 0; SetKillNum can
    /// write a count into the kill label.
    /// </summary>
    void Awake()
    {
        Init();

        PlayerNetFunction.SendAskKillMonsterNumMsg();
        PlayerNetHandle.waitForKillMonsterTip = 0;
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable means the combat power label updates only
    /// while the page is active, and the event does not keep the handler of a disabled page.
    /// </summary>
    void OnEnable()
    {
        AttrUtility.OnCombatPowerChanged += RefeshCombatPower;
    }
    void OnDisable()
    {
        AttrUtility.OnCombatPowerChanged -= RefeshCombatPower;
    }

    void Start()
    {
        try
        {
            this.SetLabelInfo();

            // The examination button shows only once the player level reaches constant2 of the
            // examination_open_level constant; when that constant is missing, the button stays
            // hidden.
            UIImageButton btnCheck = this.FindSubObject<UIImageButton>(mBtnCheckSelf);
            UIEventListener.Get(btnCheck.gameObject).onClick += OnBtnExaminationClick;

            Constant cons = Config.GetConstant("examination_open_level");
            if (null != cons)
            {
                btnCheck.gameObject.SetActive(PersonControl.Instance.level >= cons.constant2);
            }
            else
            {
                btnCheck.gameObject.SetActive(false);
            }

            // onDragFinishedEx is assigned rather than added to, so this replaces any earlier
            // handler on the scroll view.
            this.FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = this.OnDragFinished;

            // Each element's info box closes on its own click, while clicks on the surrounding
            // special attribute root open a box through OnSuperEleRootClick.
            for (int i = 0; i < superAttrCount; i++)
            {
                UIEventListener.Get(this.fourElements[i].infoRoot.gameObject).onClick = OnElementCloseClick;
            }
            UIEventListener.Get(this.specialAttrInfoRoot.gameObject).onClick = OnSuperEleRootClick;

            // Sets the markers for the starting cached value of 0, which lights the first tab.
            this.RefreshTabIndex();
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleAttr:Start, " + e.ToString(), LogType.System);
        }
    }

    /// <summary>
    /// Polls the scroll bar every frame and refreshes the tabs only when its value has changed,
    /// including changes made by OnDragFinished snapping the bar.
    /// </summary>
    void LateUpdate()
    {
        try
        {
            if (this.scrollBarValue != FindSubObject<UIScrollBar>(mScrollBar).value)
            {
                this.scrollBarValue = this.FindSubObject<UIScrollBar>(mScrollBar).value;
                this.RefreshTabIndex();
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleAttr:SetLabelInfo, " + e.StackTrace, LogType.View);
        }
    }

    public void SetLabelInfo()
    {
        // Attribute factors are keyed by career id times 1000 plus level, so career 2 at level 45
        // looks up 2045. With no entry, the method returns before touching any label and the whole
        // page keeps its previous text.
        AttrFactor fac = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);
        if (null == fac) 
        {
            return;
        }
        SpritePlayer player = PersonControl.Instance;

        #region 战力值
        this.FindSubObject<UILabel>(mFightValueLabel).text = player.combatPower.ToString();
        #endregion

        // careerId must be a valid index into ProfessionName.
        this.FindSubObject<UILabel>(mCareerLabel).text = GameDefines.ProfessionName[player.careerId];

        TitleManager.SetTitleNameStyle(player, player.careerId, player.titleID, true, this.FindSubObject<UILabel>(mTitleLabel));
        this.FindSubObject<UILabel>(mGangLabel).text = player.gangName;
        // The camp label is set only for an id inside campTypeArray; otherwise it keeps its
        // earlier text.
        if (player.campId >= 0 && player.campId < GameDefines.campTypeArray.Length)
        {
            this.FindSubObject<UILabel>(mCampLabel).text = Config.GetDictionary(GameDefines.campTypeArray[player.campId])._CN;
        }
        this.FindSubObject<UILabel>(mKillLvLabel).text = player.killPoint + "";
        this.FindSubObject<UILabel>(mAttraLvLabel).text = player.weekCharm.ToString();
        this.FindSubObject<UILabel>(mFlowerLabel).text = "" + player.flowerCount;
        // The bar shows exp as a fraction of the level's experience: 300 of 1200 gives 0.25.
        this.FindSubObject<UISlider>(mExpBar).value = ((float)PersonControl.Instance.exp) / ((float)fac.experience);
        this.FindSubObject<UILabel>(mCurExpLabel).text = PersonControl.Instance.exp.ToString();
        this.FindSubObject<UILabel>(mMaxExpLabel).text = fac.experience.ToString();
        
        //基础属性
        this.FindSubObject<RoleBaseAttr>(mMaxHp).RefeshLabel(player.maxhp);
        this.FindSubObject<RoleBaseAttr>(mMaxMp).RefeshLabel(player.maxmp);
        this.FindSubObject<RoleBaseAttr>(mPAtk).RefeshLabel(player.pAtk);
        this.FindSubObject<RoleBaseAttr>(mMAtk).RefeshLabel(player.mAtk);
        this.FindSubObject<RoleBaseAttr>(mPDef).RefeshLabel(player.pDef);
        this.FindSubObject<RoleBaseAttr>(mMDef).RefeshLabel(player.mDef);

        //特殊属性
        this.FindSubObject<RoleBaseAttr>(mHit).RefeshLabel(player.hit);
        this.FindSubObject<RoleBaseAttr>(mMiss).RefeshLabel(player.miss);
        this.FindSubObject<RoleBaseAttr>(mCrit).RefeshLabel(player.crit);
        this.FindSubObject<RoleBaseAttr>(mCrirResist).RefeshLabel(player.critResist);
        this.FindSubObject<RoleBaseAttr>(mThrough).RefeshLabel(player.through);
        this.FindSubObject<RoleBaseAttr>(mPatty).RefeshLabel(player.patty);

        this.FindSubObject<RoleBaseAttr>(mStrDefuse).RefeshLabel(player.strDefuse);
        this.FindSubObject<RoleBaseAttr>(mCriticalHit).RefeshLabel(player.criticalHit);
        // Damage increase and reduction are stored per thousand and shown as a percent: a stored
        // 250 becomes 0.25, then 25, and is shown as 25%.
        this.FindSubObject<RoleBaseAttr>(mDamageInc).RefeshLabel((player.damageInc / 1000.0f * 100) + "%");
        this.FindSubObject<RoleBaseAttr>(mDamageDec).RefeshLabel((player.damageRedu / 1000.0f * 100) + "%");

        //三阶属性
        this.fourElements[0].atkLabel.text = player.iceAtk.ToString();
        this.fourElements[0].resistLabel.text = player.iceResist.ToString();
        this.fourElements[1].atkLabel.text = player.fireAtk.ToString();
        this.fourElements[1].resistLabel.text = player.fireResist.ToString();
        this.fourElements[2].atkLabel.text = player.rayAtk.ToString();
        this.fourElements[2].resistLabel.text = player.rayResist.ToString();
        this.fourElements[3].atkLabel.text = player.poisonAtk.ToString();
        this.fourElements[3].resistLabel.text = player.poisonResist.ToString();
        
        // For careers 1 to 4, one element gets dictionary text 3118 and the other three get 3119.
        // That element is index 2 for career 1, index 3 for career 2, index 1 for career 3 and
        // index 0 for career 4. All four icons are reset to unit scale. Any other career leaves
        // the labels and scales as they were.
        switch (player.careerId)
        {
            case 1:
                this.fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;
                this.fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;

                this.fourElements[0].iconButton.localScale = Vector3.one;
                this.fourElements[1].iconButton.localScale = Vector3.one;
                this.fourElements[2].iconButton.localScale = Vector3.one;
                this.fourElements[3].iconButton.localScale = Vector3.one;

                break;
            case 2:

                this.fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;

                this.fourElements[0].iconButton.localScale = Vector3.one;
                this.fourElements[1].iconButton.localScale = Vector3.one;
                this.fourElements[2].iconButton.localScale = Vector3.one;
                this.fourElements[3].iconButton.localScale = Vector3.one;
                break;
            case 3:
                this.fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;
                this.fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;

                this.fourElements[0].iconButton.localScale = Vector3.one;
                this.fourElements[1].iconButton.localScale = Vector3.one;
                this.fourElements[2].iconButton.localScale = Vector3.one;
                this.fourElements[3].iconButton.localScale = Vector3.one;
                break;
            case 4:
                this.fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;
                this.fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                this.fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;

                this.fourElements[0].iconButton.localScale = Vector3.one;
                this.fourElements[1].iconButton.localScale = Vector3.one;
                this.fourElements[2].iconButton.localScale = Vector3.one;
                this.fourElements[3].iconButton.localScale = Vector3.one;
                break;
            default:
                break;            
        }
    }

    ///< 自我检测
    private void OnBtnExaminationClick(GameObject button)
    {
        // Sets ExaminationPanel.FromRolePanel even when the examination panel is already open.
        // Only when it is not open does it unload the role and main function panels, where
        // present, and open the examination panel on its beStrong category. Any exception is
        // caught and logged.
        try
        {
            ExaminationPanel.FromRolePanel = true;
            if (null == UIControl.GetPanel(Panels.ExaminationPanel))
            {
                RolePanel rolePanel = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
                if (rolePanel != null)
                {
                    rolePanel.UnLoad(Panels.RolePanel);
                }
                MainFuncPanel mainFuncPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
                if (mainFuncPanel != null)
                {
                    mainFuncPanel.UnLoad(Panels.MainFuncPanel);
                }

                OpenUIFuncUtil.Instance.OpenExaminationPanel(ExaminationTool.CateCoryType.beStrong);
            }
        }
        catch (System.Exception e)
        {
            LogManager.Log("RoleAttr:OnBtnExaminationClick, " + e.StackTrace, LogType.View);
        }
    }

    //刷新角色战力值
    void RefeshCombatPower()
    {
        // Handler for AttrUtility.OnCombatPowerChanged; updates only the combat power label and
        // leaves every other value until SetLabelInfo runs again.
        this.FindSubObject<UILabel>(mFightValueLabel).text = PersonControl.Instance.combatPower.ToString();
    }

    /// <summary>
    /// Lights one tab marker from ceil(value*3), minus one unless it is zero. Values 0 and 0.3 both
    /// give tab 0, 0.5 gives ceil(1.5)=2 and so tab 1, and 1 gives 3 and so tab 2, so the snap
    /// points 0, 0.5 and 1 each light their own tab.
    /// </summary>
    void RefreshTabIndex()
    {
        float curValue = Mathf.CeilToInt(scrollBarValue * mTabIndexTransArray.Length);
        if (curValue != 0)
        {
            curValue -= 1;
        }
        for (int i = 0; i < mTabIndexTransArray.Length; i++)
        {
            NGUITools.SetActive(mTabIndexTransArray[i].gameObject, i == curValue);
        }
    }

    /// <summary>
    /// Snaps the bar to a page after a drag, using the value cached by LateUpdate. A move of less
    /// than 0.03 from the last snap returns the bar there. Otherwise the value is placed in the
    /// valueArr interval that holds it, and the bar goes to the lower end when dragged back and to
    /// the upper end when dragged forward. A drag from 0 to 0.2 ends at 0.5, and a drag from 1 to
    /// 0.8 also ends at 0.5.
    /// </summary>
    void OnDragFinished()
    {
        try
        {
            if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                this.FindSubObject<UIScrollBar>(mScrollBar).value = this.lastScrollBarValue;
                return;
            }
            // Exactly 0 falls in none of the half-open intervals searched below, so it is handled
            // here; a last value of 0 was already caught by the first check.
            if (scrollBarValue == 0)
            {
                this.FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
            }
            else
            {
                for (int i = 0; i < valueArr.Length - 1; i++)
                {
                    if (scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1])
                    {
                        this.FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i + 1];
                        break;
                    }
                }
            }
            // Whatever the bar now holds becomes the reference for the next drag.
            this.lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("BagPanel:OnScrollViewDragFinshed, " + e.ToString(), LogType.System);
        }
    }

    /// <summary>
    /// Opens the info box of the element icon under the touch, if there is one; a touch on no icon
    /// does nothing.
    /// </summary>
    void OnSuperEleRootClick(GameObject btn)
    {
        try
        {
            int index = GetSuperAttrIndex();
            if (index >= 0 && index < 4)
            {
                this.fourElements[index].infoRoot.gameObject.SetActive(true);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleAttr:OnElementIconClick, " + e.StackTrace, LogType.View);
        }

    }

    ///< 点击角色的4阶属性icon后，获取当前选中的属性icon的下标(0:冰 1：火 2：雷 3：毒)
    private int GetSuperAttrIndex()
    {
        // Converts the current touch to world space with the UI camera and returns the first
        // element whose icon lies closer than 0.1 by MathUtility.CalcUIScreenDistance2D, or -1
        // when no icon does.
        Vector3 clickedPosition = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);

        for (int i = 0; i < superAttrCount; i++)
        {
            float distance = MathUtility.CalcUIScreenDistance2D(
                this.fourElements[i].iconButton.transform.position,
                clickedPosition);
            if (distance < 0.1f)
            {
                return i;
            }
        }

        return -1;
    }

    void OnElementCloseClick(GameObject btn)
    {
        try
        {
            // The clicked object is an element's Info node, whose parent under FourElem is named
            // by its index, so parsing that name gives the box to close.
            string name = btn.transform.parent.gameObject.name;
            int index = int.Parse(name);
            if (index >= 0 && index < 4)
            {
                this.fourElements[index].infoRoot.gameObject.SetActive(false);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleAttr:OnElementCloseClick, " + e.StackTrace, LogType.View);
        }
    }

    public void SetKillNum(int num)
    {
        // Writes a count into the same label that SetLabelInfo fills from killPoint; the label is
        // looked up again and skipped if it is missing.
        UILabel labels = this.FindSubObject<UILabel>(mKillLvLabel);
        if (labels != null)
        {
            labels.text = num.ToString();
        }
    }

    #region 4阶属性(冰，火，雷，毒)
    /// <summary>
    /// Parts of one element entry as Init finds them. reduLabel_1 is fetched from the Redu node
    /// itself and is the label SetLabelInfo writes per career, while reduLabel is the Label inside
    /// that node.
    /// </summary>
    struct ElememtInfo
    {
        public Transform iconButton;
        public Transform infoRoot;
        public UILabel atkLabel;
        public UILabel resistLabel;
        public UILabel reduLabel;
        public UILabel reduLabel_1;
    }
    #endregion
}
