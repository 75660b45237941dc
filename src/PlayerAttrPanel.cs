/*
 * Shows a player's profile and combat attributes, taken from the SpritePlayer in playerInfo. Init
 * registers every label, attribute row, element slot, tab marker and button by hierarchy path, and
 * later methods fetch them again with FindSubObject. SetLabelInfo fills them, but only on the
 * first call or when playerInfo has changed, so the caller must assign playerInfo first.
 * LateUpdate mirrors the scrollbar value in scrollBarValue and keeps one of three tab markers lit,
 * while OnDragFinished snaps the bar to 0, 0.5 or 1. Clicking the special attribute area opens an
 * element's info by hit-testing icon positions, and clicking that info closes it.
 */
using ShjxResLoader;
using SHJXCORE;
using UnityEngine;

public class PlayerAttrPanel : PanelBase
{
    /// <summary>
    /// Every path is relative to this panel and must match the child hierarchy exactly, since Init
    /// registers each one and other methods look it up with the same string.
    /// </summary>
    private const string mFightValueLabel = "Attr/ScrollView/Grid/BaseAttrInfo/FightValue/FCValueLabel";

    private const string mMaxHp = "Attr/ScrollView/Grid/BaseAttrInfo/1";
    private const string mMaxMp = "Attr/ScrollView/Grid/BaseAttrInfo/2";
    private const string mPAtk = "Attr/ScrollView/Grid/BaseAttrInfo/3";
    private const string mPDef = "Attr/ScrollView/Grid/BaseAttrInfo/4";
    private const string mMAtk = "Attr/ScrollView/Grid/BaseAttrInfo/5";
    private const string mMDef = "Attr/ScrollView/Grid/BaseAttrInfo/6";

    private const string mHit = "Attr/ScrollView/Grid/SpecialAttrInfo/1";
    private const string mMiss = "Attr/ScrollView/Grid/SpecialAttrInfo/2";
    private const string mCrit = "Attr/ScrollView/Grid/SpecialAttrInfo/3";
    private const string mCrirResist = "Attr/ScrollView/Grid/SpecialAttrInfo/4";
    private const string mThrough = "Attr/ScrollView/Grid/SpecialAttrInfo/5";
    private const string mPatty = "Attr/ScrollView/Grid/SpecialAttrInfo/6";
    private const string mSpecialAttrInfoRoot = "Attr/ScrollView/Grid/SpecialAttrInfo";
    private const string mStrDefuse = "Attr/ScrollView/Grid/SpecialAttrInfo/7";
    private const string mCriticalHit = "Attr/ScrollView/Grid/SpecialAttrInfo/8";
    private const string mDamageInc = "Attr/ScrollView/Grid/SpecialAttrInfo/9";
    private const string mDamageDec = "Attr/ScrollView/Grid/SpecialAttrInfo/10";

    /// <summary>
    /// 超级属性
    /// </summary>
    private const string mSuperAttr = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem";
    /// <summary>
    /// Paths with {0} are filled by string.Format with the element index 0 to 3; for index 2 this
    /// gives Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/2/Icon.
    /// </summary>
    private const string mSuperAttrButton = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Icon";
    private const string mSuperAttrInfoRoot = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info";
    private const string mSuperAttrAtk = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Atk/Label";
    private const string mSuperAttrResist = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Resist/Label";
    private const string mSuperAttrRedu = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Redu/Label";
    /// <summary>
    /// Points at the Redu node itself rather than its Label child, and Init reads it as a UILabel;
    /// SetLabelInfo writes the career-specific text into this one.
    /// </summary>
    private const string mSuperAttrRedu_1 = "Attr/ScrollView/Grid/SpecialAttrInfo/FourElem/{0}/Info/Redu";
    
    private const string mCareerLabel = "Attr/ScrollView/Grid/PersonalInfo/1/DetailLabel";
    private const string mTitleLabel = "Attr/ScrollView/Grid/PersonalInfo/2/DetailLabel";
    private const string mGangLabel = "Attr/ScrollView/Grid/PersonalInfo/3/DetailLabel";
    private const string mCampLabel = "Attr/ScrollView/Grid/PersonalInfo/4/DetailLabel";
    private const string mKillPointLabel = "Attr/ScrollView/Grid/PersonalInfo/5/DetailLabel";
    private const string mWeekCharmLabel = "Attr/ScrollView/Grid/PersonalInfo/6/DetailLabel";
    private const string mFlowerLabel = "Attr/ScrollView/Grid/PersonalInfo/7/DetailLabel";
    private const string mScrollView = "Attr/ScrollView";
    private const string mScrollBar = "Attr/ScrollBar";

    /// <summary>
    /// Three markers, one per scroll section; mTabIndexTransArray also has length 3, and
    /// RefreshTabIndex maps the scrollbar value onto these indices.
    /// </summary>
    private string[] mTabIndexForeArray = new string[] { "Attr/TabIndexs/TabIndex1/Fore", "Attr/TabIndexs/TabIndex2/Fore", "Attr/TabIndexs/TabIndex3/Fore" };
    private const string mBtnAddFriend = "Btns/AddFriend";
    private const string mBtnInviteTeam = "Btns/InviteTeam";
    private const string mBtnChat = "Btns/Chat";

    private const string mWing = "Wing";
    private const string mRide = "Ride";

    /// <summary>
    /// 超级属性
    /// </summary>
    private const int superAttrCount = 4;                                // 超级属性的数量      
    private Transform superAttrTransform;                                // 超级属性
    private Transform specialAttrInfoRoot;
    private UILabel[] superAttrLabelArray = new UILabel[superAttrCount];
    private UIButton[] superAttrButtonArray = new UIButton[superAttrCount];

    /// <summary>
    /// Copy of the scrollbar value as last seen by LateUpdate, starting at 1 to match the value
    /// Start sets; RefreshTabIndex and OnDragFinished read this copy rather than the bar.
    /// </summary>
    private float scrollBarValue = 1;
    /// <summary>
    /// Snap points for OnDragFinished in ascending order; the drag code treats each adjacent pair
    /// as an interval (lower, upper].
    /// </summary>
    private float[] valueArr = new float[3] { 0, 0.5f, 1f };

    /// <summary>
    /// 标签1-2-3-4
    /// </summary>
    private Transform[] mTabIndexTransArray = new Transform[3];

    /// <summary>
    /// Must be set before SetLabelInfo or any button click, because those paths dereference it
    /// without a null check.
    /// </summary>
    public SpritePlayer playerInfo { get; set; }
    /// <summary>
    /// 四个元素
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
    /// <summary>
    /// Sized with a literal 4 while the loops run up to superAttrCount; the two must stay equal or
    /// Init and Start index past the end.
    /// </summary>
    private ElememtInfo[] fourElements = new ElememtInfo[4];

    /// <summary>
    /// 分别是火、电、冰、毒 的属性
    /// </summary>
    private readonly int[] atkTypeArray = new int[] {
        0,//文字内容，没有作用
        9212,//火
        9211,//电
        9211,//冰
        9212//毒
    };

    /// <summary>
    /// Value the bar was last snapped to; it starts at 0 and is written only at the end of an
    /// OnDragFinished call that snaps.
    /// </summary>
    private float lastScrollBarValue;
    private bool isFirstTime = true;
    /// <summary>
    /// Player the labels were last filled for, so SetLabelInfo can skip a repeat fill for the same
    /// player.
    /// </summary>
    private SpritePlayer lastPlayerInfo;
    /// <summary>
    /// Registers widgets in hierarchy order and wires the three action buttons; the element and
    /// scroll handlers are attached later in Start, which relies on the objects registered here.
    /// </summary>
    public override void Init()
    {
        base.Init();
        /* 左上角菜单键 */
        base.AddSubObject<UILabel>(mCareerLabel);
        base.AddSubObject<UILabel>(mTitleLabel);
        base.AddSubObject<UILabel>(mGangLabel);
        base.AddSubObject<UILabel>(mCampLabel);
        base.AddSubObject<UILabel>(mKillPointLabel);
        base.AddSubObject<UILabel>(mWeekCharmLabel);
        base.AddSubObject<UILabel>(mFlowerLabel);
        UIScrollView scrollView = base.AddSubObject<UIScrollView>(mScrollView);

        /* 基础属性及 特殊属性及动画模型 */
        base.AddSubObject<UILabel>(mFightValueLabel);

        base.AddSubObject<RoleBaseAttr>(mMaxHp);
        base.AddSubObject<RoleBaseAttr>(mMaxMp);
        base.AddSubObject<RoleBaseAttr>(mPAtk);
        base.AddSubObject<RoleBaseAttr>(mPDef);
        base.AddSubObject<RoleBaseAttr>(mMAtk);
        base.AddSubObject<RoleBaseAttr>(mMDef);

        base.AddSubObject<RoleBaseAttr>(mHit);
        base.AddSubObject<RoleBaseAttr>(mMiss);
        base.AddSubObject<RoleBaseAttr>(mCrit);
        base.AddSubObject<RoleBaseAttr>(mCrirResist);
        base.AddSubObject<RoleBaseAttr>(mThrough);
        base.AddSubObject<RoleBaseAttr>(mPatty);
        specialAttrInfoRoot = base.AddSubObject<Transform>(mSpecialAttrInfoRoot);
        base.AddSubObject<RoleBaseAttr>(mStrDefuse);
        base.AddSubObject<RoleBaseAttr>(mCriticalHit);
        base.AddSubObject<RoleBaseAttr>(mDamageInc);
        base.AddSubObject<RoleBaseAttr>(mDamageDec);

        // 加载超级属性
        superAttrTransform = base.AddSubObject<Transform>(mSuperAttr);
        // Fills each element slot from its own subtree, for example slot 1 from FourElem/1/Icon,
        // FourElem/1/Info and the Atk, Resist and Redu nodes beneath that Info.
        for (int i = 0; i < superAttrCount; i++)
        {
            fourElements[i].iconButton = this.AddSubObject<Transform>(string.Format(mSuperAttrButton, i));
            fourElements[i].infoRoot = this.AddSubObject<Transform>(string.Format(mSuperAttrInfoRoot, i));
            fourElements[i].atkLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrAtk, i));
            fourElements[i].resistLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrResist, i));
            fourElements[i].reduLabel = this.AddSubObject<UILabel>(string.Format(mSuperAttrRedu, i));
            fourElements[i].reduLabel_1 = this.AddSubObject<UILabel>(string.Format(mSuperAttrRedu_1, i));
        }

        base.AddSubObject<UIScrollBar>(mScrollBar);

       
        // The loop bound comes from the path array, so adding a fourth path without enlarging
        // mTabIndexTransArray would overflow it.
        for (int i = 0; i < mTabIndexForeArray.Length; i++)
        {
            mTabIndexTransArray[i] = base.AddSubObject<Transform>(mTabIndexForeArray[i]);
        }
        
        

        // 按钮
      
        base.AddSubObject<UIImageButton>(mBtnAddFriend);
        base.AddSubObject<UIImageButton>(mBtnInviteTeam);
        base.AddSubObject<UIImageButton>(mBtnChat);
        
        // Buttons are looked up right after being registered, and handlers are added with +=, so a
        // second Init would attach them twice.
        UIEventListener.Get(FindSubObject<UIImageButton>(mBtnAddFriend).gameObject).onClick += OnAddFriendButtonClick;
        UIEventListener.Get(FindSubObject<UIImageButton>(mBtnInviteTeam).gameObject).onClick += OnInviteTeamButtonClick;
        UIEventListener.Get(FindSubObject<UIImageButton>(mBtnChat).gameObject).onClick += OnChatButtonClick;
    }

    // Use this for initialization
    private void Start()
    {
        // Assigning with = replaces any handler already on these listeners. Each info root closes
        // its own element, the special attribute root opens one by hit test, and the bar is reset
        // to 1 so the third marker shows at start.
        try
        {
            this.FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished;
            for (int i = 0; i < superAttrCount; i++)
            {
                UIEventListener.Get(fourElements[i].infoRoot.gameObject).onClick = OnElementCloseClick;
            }
            UIEventListener.Get(specialAttrInfoRoot.gameObject).onClick = OnSuperEleRootClick;
            this.FindSubObject<UIScrollBar>(mScrollBar).value = 1;
            RefreshTabIndex();
        }
        catch (UnityException e)
        {
            LogManager.Log("PlayerAttrPanel:Start, " + e.ToString(), LogType.UIPrefab);
        }
    }

    // Update is called once per frame
    void LateUpdate()
    {
        try
        {
            // Compares the live bar value with the cached copy each frame and refreshes the
            // markers only on a change, so RefreshTabIndex runs only in frames where the bar
            // moved.
            if (scrollBarValue != this.FindSubObject<UIScrollBar>(mScrollBar).value)
            {

                scrollBarValue = this.FindSubObject<UIScrollBar>(mScrollBar).value;
                RefreshTabIndex();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("RoleAttr:SetLabelInfo, " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Fills the labels from playerInfo; a null playerInfo raises a NullReferenceException, which
    /// the UnityException catch does not handle.
    /// </summary>
    public void SetLabelInfo()
    {
        try
        { 
            // The bar is reset to 1 on every call, even when the labels are not filled again.
            this.FindSubObject<UIScrollBar>(mScrollBar).value = 1f;

            // Labels are filled on the first call and again whenever a different playerInfo has
            // been assigned since the last fill.
            if (isFirstTime || lastPlayerInfo != this.playerInfo)
            {
                SpritePlayer playerInfo = this.playerInfo;
                lastPlayerInfo = playerInfo;

                this.FindSubObject<UILabel>(mFightValueLabel).text = playerInfo.combatPower.ToString();


                this.FindSubObject<UILabel>(mCareerLabel).text = GameDefines.ProfessionName[playerInfo.careerId];

                TitleManager.SetTitleNameStyle(playerInfo, playerInfo.careerId, playerInfo.titleID, true, this.FindSubObject<UILabel>(mTitleLabel), null);
                this.FindSubObject<UILabel>(mGangLabel).text = playerInfo.gangName;

                // An out-of-range camp id leaves the camp label with its previous text instead of
                // clearing it.
                if (playerInfo.campId >= 0 && playerInfo.campId < GameDefines.campTypeArray.Length)
                {
                    this.FindSubObject<UILabel>(mCampLabel).text = Config.GetDictionary(GameDefines.campTypeArray[playerInfo.campId])._CN;
                }

                this.FindSubObject<UILabel>(mKillPointLabel).text = playerInfo.killPoint + string.Empty;
                this.FindSubObject<UILabel>(mWeekCharmLabel).text = playerInfo.weekCharm.ToString();
                this.FindSubObject<UILabel>(mFlowerLabel).text = string.Empty + playerInfo.flowerCount;

                this.FindSubObject<RoleBaseAttr>(mMaxHp).RefeshLabel(playerInfo.maxhp);
                this.FindSubObject<RoleBaseAttr>(mMaxMp).RefeshLabel(playerInfo.maxmp);
                this.FindSubObject<RoleBaseAttr>(mPAtk).RefeshLabel(playerInfo.pAtk);
                this.FindSubObject<RoleBaseAttr>(mMAtk).RefeshLabel(playerInfo.mAtk);
                this.FindSubObject<RoleBaseAttr>(mPDef).RefeshLabel(playerInfo.pDef);
                this.FindSubObject<RoleBaseAttr>(mMDef).RefeshLabel(playerInfo.mDef);
                this.FindSubObject<RoleBaseAttr>(mHit).RefeshLabel(playerInfo.hit);
                this.FindSubObject<RoleBaseAttr>(mMiss).RefeshLabel(playerInfo.miss);
                this.FindSubObject<RoleBaseAttr>(mCrit).RefeshLabel(playerInfo.crit);
                this.FindSubObject<RoleBaseAttr>(mCrirResist).RefeshLabel(playerInfo.critResist);
                this.FindSubObject<RoleBaseAttr>(mThrough).RefeshLabel(playerInfo.through);
                this.FindSubObject<RoleBaseAttr>(mPatty).RefeshLabel(playerInfo.patty);

                this.FindSubObject<RoleBaseAttr>(mStrDefuse).RefeshLabel(playerInfo.strDefuse);
                this.FindSubObject<RoleBaseAttr>(mCriticalHit).RefeshLabel(playerInfo.criticalHit);
                // Bonus and reduction are scaled from thousandths to a percent: a damageInc of 125
                // becomes 125 / 1000 * 100 = 12.5 and shows as 12.5%.
                this.FindSubObject<RoleBaseAttr>(mDamageInc).RefeshLabel(playerInfo.damageInc / 1000.0f * 100 + "%");
                this.FindSubObject<RoleBaseAttr>(mDamageDec).RefeshLabel(playerInfo.damageRedu / 1000.0f * 100 + "%");

                // Slot order is ice at 0, fire at 1, ray at 2 and poison at 3, so the nodes under
                // FourElem/0 receive the ice values.
                fourElements[0].atkLabel.text = playerInfo.iceAtk.ToString();
                fourElements[0].resistLabel.text = playerInfo.iceResist.ToString();

                fourElements[1].atkLabel.text = playerInfo.fireAtk.ToString();
                fourElements[1].resistLabel.text = playerInfo.fireResist.ToString();

                fourElements[2].atkLabel.text = playerInfo.rayAtk.ToString();
                fourElements[2].resistLabel.text = playerInfo.rayResist.ToString();

                fourElements[3].atkLabel.text = playerInfo.poisonAtk.ToString();
                fourElements[3].resistLabel.text = playerInfo.poisonResist.ToString();

                // For careers 1 to 4 exactly one slot is marked: its Redu text comes from
                // dictionary entry 3118 and its icon is scaled to 1.25 on x and y, while the other
                // three use entry 3119 at scale one. Career 1 marks slot 2, career 2 slot 3,
                // career 3 slot 1 and career 4 slot 0; any other career keeps the text and scales
                // from the previous fill.
                float size = 1.25f;
                switch (playerInfo.careerId)
                {
                    case 1://刺客
                        fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;//"电击伤降低
                        fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                        fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;//额外增加
                        fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                        fourElements[0].iconButton.localScale = Vector3.one;
                        fourElements[1].iconButton.localScale = Vector3.one;
                        fourElements[2].iconButton.localScale = new Vector3(size, size, 1);
                        fourElements[3].iconButton.localScale = Vector3.one;

                        break;
                    case 2: //森魔
                        fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;//"电击伤降低
                        fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                        fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                        fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;//额外增加 
                        fourElements[0].iconButton.localScale = Vector3.one;
                        fourElements[1].iconButton.localScale = Vector3.one;
                        fourElements[2].iconButton.localScale = Vector3.one;
                        fourElements[3].iconButton.localScale = new Vector3(size, size, 1);

                        break;
                    case 3: //玄侠
                        fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;//"电击伤降低
                        fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;
                        fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                        fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;

                        fourElements[0].iconButton.localScale = Vector3.one;
                        fourElements[1].iconButton.localScale = new Vector3(size, size, 1);
                        fourElements[2].iconButton.localScale = Vector3.one;
                        fourElements[3].iconButton.localScale = Vector3.one;
                        break;
                    case 4: //元素师
                        {
                            fourElements[0].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3118)._CN;
                            fourElements[1].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                            fourElements[2].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;
                            fourElements[3].reduLabel_1.text = "#yellow#" + Config.GetDictionary(3119)._CN;

                            fourElements[0].iconButton.localScale = new Vector3(size, size, 1);
                            fourElements[1].iconButton.localScale = Vector3.one;
                            fourElements[2].iconButton.localScale = Vector3.one;
                            fourElements[3].iconButton.localScale = Vector3.one;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Set outside the if block, and before the catch is reached, so an exception thrown
            // partway through the fill still blocks every later retry for the same player.
            isFirstTime = false;
        }
        catch (UnityException e)
        {
            LogManager.Log("PlayerAttrPanel:Start, " + e.ToString(), LogType.UIPrefab);
        }
    }


    private void OnAddFriendButtonClick(GameObject button)
    {
        // Sends the friend request for the displayed player using its guid and character name.
        FriendManager.Instance.AddFriend(playerInfo.guid, playerInfo.GetCharName(), selnero.message.Enum_FriendType.ft_friend, selnero.message.Enum_FriendSubType.fst_normal, true);
    }

    private void OnInviteTeamButtonClick(GameObject button)
    {
        TeamModel.Instance.SendInviteTeamMemberMsg(playerInfo.guid);
    }

    private void OnChatButtonClick(GameObject button)
    {
        // PlayerPanel is closed first, its last opened subpanel and then itself, before the
        // private chat with the displayed player opens.
        PlayerPanel playerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
        if (null != playerPanel)
        {
            playerPanel.UnLoadLastPanel();
            playerPanel.UnLoad(Panels.PlayerPanel);
        }
        IChatManager.ShowPersonChatChannel(playerInfo.guid, playerInfo.charName);
    }

    /// <summary>
    /// 刷新标签
    /// </summary>
    private void RefreshTabIndex()
    {
        // Maps the bar value to a marker index as ceil(value * 3) - 1, kept at 0 when the ceiling
        // is 0: 1 gives 3 - 1 = 2, 0.4 gives ceil(1.2) - 1 = 1, 0.2 gives ceil(0.6) - 1 = 0, and 0
        // stays 0.
        float index = Mathf.CeilToInt(scrollBarValue * mTabIndexTransArray.Length);

        if (index != 0) { index--; }
        for (int i = 0; i < mTabIndexTransArray.Length; i++)
        {
            // Exactly one marker is active, the one whose position equals the float index.
            NGUITools.SetActive(mTabIndexTransArray[i].gameObject, i == index);
        }
    }

    /// <summary>
    /// Snaps the bar after a drag to a neighbouring snap point in the drag direction, reading
    /// scrollBarValue as refreshed by LateUpdate. The value set here is picked up by the next
    /// LateUpdate, which then refreshes the markers.
    /// </summary>
    private void OnDragFinished()
    {
        try
        {
            // A move of under 0.03 from the last snapped value counts as no drag: the bar is put
            // back and lastScrollBarValue stays as it is.
            if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
                return;
            }

            // Zero lies outside every (lower, upper] interval of valueArr, so it is handled
            // separately.
            if (scrollBarValue == 0)
            {
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
            }
            else
            {
                // Finds the interval containing the value and picks its lower end when the bar
                // moved down from lastScrollBarValue, else its upper end: last 1 and value 0.7
                // fall in (0.5, 1] and move down, giving 0.5; last 0.5 and value 0.6 move up,
                // giving 1.
                for (int i = 0; i < valueArr.Length - 1; i++)
                {
                    if (scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1])
                    {
                        FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i + 1];
                        break;
                    }
                }
            }
            lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
        }
        catch (UnityException e)
        {
            LogManager.Log("BagPanel:OnScrollViewDragFinshed, " + e.ToString(), LogType.UIPrefab);
        }
    }

    private void OnSuperEleRootClick(GameObject btn)
    {
        try
        {
            // One info panel is opened per click, and panels already open are not closed here.
            int index = GetSuperAttrIndex();

            if (index >= 0 && index < superAttrCount)
            {
                fourElements[index].infoRoot.gameObject.SetActive(true);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("RoleAttr:OnElementIconClick, " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 根据点击，判断点击的超级属性，不用collider
    /// </summary>
    /// <returns></returns>
    private int GetSuperAttrIndex()
    {
        // The touch point is converted to world space with the UI camera so it can be compared
        // with the icons' world positions.
        Vector3 touchScreenVector = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);

        // Returns the first icon in slot order whose CalcUIScreenDistance2D result is below 0.1,
        // or -1 when none is that close.
        for (int i = 0; i < superAttrCount; i++)
        {
            float distance = MathUtility.CalcUIScreenDistance2D(this.fourElements[i].iconButton.transform.position, touchScreenVector);
            if (distance < 0.1f)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// 超级属性图标、属性信息 的点击响应
    /// </summary>
    /// <param name="btn"></param>
    private void OnElementCloseClick(GameObject btn)
    {
        try
        {
            // The clicked object is an info root, whose parent node is named by its slot index as
            // in the FourElem/{0}/Info path; a non-numeric name makes int.Parse throw a
            // FormatException, which the UnityException catch does not handle.
            string name = btn.transform.parent.gameObject.name;
            int i = int.Parse(name);
            if (i >= 0 && i < superAttrCount)
            {
                fourElements[i].infoRoot.gameObject.SetActive(false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("RoleAttr:OnElementCloseClick, " + e.StackTrace, LogType.Error);
        }
    }
}
