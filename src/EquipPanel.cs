/*
 * Hosts six equipment operations (strengthen, refine, inherit, resolve, wash and gem), each chosen
 * by a title button, and builds each operation's left-hand grid and right-hand sub-panel as
 * children only when that operation is first used. Init resolves the child objects, then StartInit
 * copies the static TargetOpenType into smelterType and switches the matching category button on.
 * Item lists live in the shared EquipDataModle singleton: RefreshEquipDatas and the
 * RefreshBagDatas methods fill them from BagManager, and the RefreshEquipCells methods rebuild
 * toggle children from them. UpdateLeftPanel shows only the current operation's grid and uses the
 * *_Init flags so each view is rebuilt once, until RefreshBag or RefreshWearList set those flags
 * again. OnEquipClick passes a chosen item to the sub-panel that matches smelterType.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;

// equip panel: strengthen, refine, inherit, resolve, wash and gem
public class EquipPanel : PanelBase
{
	#region Constant

	/// <summary>
	/// Prefabs loaded with Resources.Load and added under this panel by the InitXGrid methods.
	/// Strengthen and refine share the first one.
	/// </summary>
	private const string mStrengthRefineGridPath = "UI/Main/Equip/StrengthAndRefineGrid";
	private const string mInheritGridPath = "UI/Main/Equip/InheritGrid";
	private const string mResolveGridPath = "UI/Main/Equip/ResolveGrid";
	private const string mWashGridPath = "UI/Main/Equip/WashGrid";

	/// <summary>
	/// Title button paths. InitToggles reads the six from strengthen to gem in this order, and that
	/// order must match the operation enum, because the buttons are looked up by enum value minus
	/// one.
	/// </summary>
	private const string mEquipStrengthen = "TitleBtns/EquipStrengthen";
	private const string mEquipRefine = "TitleBtns/EquipRefine";
	private const string mEquipInherit = "TitleBtns/EquipInherit";
	private const string mEquipResolve = "TitleBtns/EquipResolve";
    private const string mEquipWash = "TitleBtns/EquipWash";
    private const string mEquipGem = "TitleBtns/EquipGem";
    private const string mEquipShop = "TitleBtns/EquipShop";
    private const string mCloseBtn = "BgAndTiTle/CloseBtn";

	private const string mTilTleGrid = "TitleBtns";
	/// <summary>
	/// Path inside the strengthen/refine grid prefab to the UIGrid that holds the worn-equipment
	/// toggles.
	/// </summary>
	private const string mEquipGrid = "BodyEquips/Equip";
	/// <summary>
	/// Path inside the inherit grid prefab to the UIGrid that holds the worn and bag equipment
	/// toggles.
	/// </summary>
	private const string mInheritAllEquips = "AllEquips/Equip";
	/// <summary>
	/// Paths inside the resolve grid prefab: the fixed set of bag cells, the page buttons and the
	/// "page/max" label.
	/// </summary>
	private const string mResolveBag = "ResolveBag";
	private const string mBtnLeftResolve = "Btn/BtnLeft";
	private const string mBtnRightResolve = "Btn/BtnRight";
	private const string mPageResolve = "Btn/Label";
    private const string mEquipToggle = "Equip";
    private const string mShenqiToggle = "ShenQi";
    private const string mHelpTips = "HelpTips";
    private const string mAnima = "Animation";
    /// <summary>
    /// Item prefab, instantiated once for each entry in the toggle grids.
    /// </summary>
    private const string mPrefab = "UI/Main/Equip/EquipItem";
	//tips
	private const string mStrengthTip = "TitleBtns/EquipStrengthen/Tip";
	private const string mRefineTip = "TitleBtns/EquipRefine/Tip";
    private const string mGemTip = "TitleBtns/EquipGem/Tip";
    #endregion

    #region Public variables
    /// <summary>
    /// Set in Init, so it refers to the most recently initialized panel.
    /// </summary>
    public static EquipPanel instance;
    /// <summary>
    /// Read once by StartInit as the first operation. Its value minus one indexes both
    /// categoryButtonList and subPanelPath.
    /// </summary>
    public static EquipSmelterType TargetOpenType;	// for RolePanel show equip button

    public List<EquipItem> CategoryButtonList { get { return categoryButtonList; } }
    #endregion

    #region Private variables
    GameObject equipItemPrefab = null;
	/// <summary>
	/// Current operation. Every switch in this class (grids, sub-panels, paging, clicks, help tips)
	/// branches on it.
	/// </summary>
	public EquipSmelterType smelterType;
	private UIButton closeBtn = null;
    private Transform resolveBagCells = null;
    private Transform resolve = null;
	private EquipStrengthenPanel strengthPanel = null;
	private EquipRefinePanel refinePanel = null;
	private EquipInheritPanel inheritPanel = null;
	private EquipResolvePanel resolvePanel = null;
    private EquipWashPanel washPanel = null;
    /// <summary>
    /// Static, unlike the other sub-panel references, so code can reach the gem panel without the
    /// instance.
    /// </summary>
    public static GemPanel gemPanel=null;

    /// <summary>
    /// Filled by InitToggles in title-button order, so index i is the button for enum value i + 1.
    /// </summary>
    List<EquipItem> categoryButtonList;
    List<EquipToggle> equipToggles;			// for equip current wear
    /// <summary>
    ///  for equip toggle
    /// </summary>
    List<EquipToggle> equipInheritToggles;  //for inherit
    List<GemToggle> gemToggles; // for gem

	/// <summary>
	/// Holds the temporary wash item first, when there is one, then the worn items, in the order
	/// RefreshEquipCells_Wash adds them.
	/// </summary>
	private List<EquipToggle> equipWashToggles;	//for wash

	/// <summary>
	/// Page numbers start at 1. CalculateMaxPage keeps each max at least 1 and resets a current
	/// page that is larger than its max back to 1. The inherit counters also serve strengthen and
	/// refine.
	/// </summary>
	private int currentBagPageNumForInherit = 1;
	private int maxPageNumForInherit = 1;
	private int currentBagPageNumForResolve = 1;
	private int maxPageNumForResolve = 1;
	/// <summary>
	/// Number of bag cells per page. With 25 items there are ceil(25/12) = 3 pages.
	/// </summary>
	private const int bagCellCountForInherit = 12;
	private const int bagCellCountForResolve = 12;
	private UIGrid tiltleGrid = null;
	private UIToggle equipToggle;
    private UIToggle shenqiToggle;
    private UIButton btnLeftResolve = null;
	private UIButton btnRightResolve = null;
	private UILabel pageResolve = null;
    private Transform helpTips = null;
    //动画的位置
    private Transform animat = null;
	private Transform strengthAndRefine = null;
	private UIGrid equipGrid = null;
	private UIGrid inheritEquipGrid = null;
	private Transform inherit = null;
	private UIGrid washEquipGrid = null;
	private Transform wash = null;
    private AnimaPlayManager animaManager; //动画样式
    /// <summary>
    /// When a flag is true, its view still needs its data or cells rebuilt the next time
    /// UpdateLeftPanel shows it. equipDataInit guards the worn-equipment list, which
    /// strengthen/refine, inherit and wash share.
    /// </summary>
    private bool equipDataInit = true;
	private bool Strength_Refine_Init = true;
	private bool inherit_Init = true;
	private bool resole_Init = true;
    private bool wash_Init = true;

    private Transform strengthTip = null;
	private Transform refineTip = null;
    private Transform gemTip = null;
    private Transform bodyTrans = null;
	private Transform bagTrans = null;
    #endregion

    /// <summary>
    /// While true, the next inherit click runs GuideInherit instead of a normal selection.
    /// GuideInherit and UnLoad clear it.
    /// </summary>
    public static bool isGuidInheritFirst = false;
    /// <summary>
    /// Strengthen and refine share one grid, so this keeps InitSubGrid from loading it a second
    /// time.
    /// </summary>
    private bool isStrengthRefindGridInit = false;

	/// <summary>
	/// When set, closing this panel clears it and reopens the role panel on its bag page.
	/// </summary>
	public static bool FromRolePanel = false;
    /// <summary>
    /// 显示第一件装备触发事件
    /// </summary>
    bool bShowFirst = false;

	/// <summary>
	/// Sub-panel prefabs, indexed by smelterType - 1 in InitSubPanel. The order must follow the
	/// enum, like the title buttons.
	/// </summary>
	string[] subPanelPath = new string[] {
        Panels.EquipStrengthenPanel,
        Panels.EquipRefinePanel,
        Panels.EquipInheritPanel,
        Panels.EquipResolvePanel,
        Panels.EquipWashPanel,
        Panels.EquipGemPanel
	};

    #region Init
	/// <summary>
	/// Resolves the child objects, hides help tips 1 to 3, loads the item prefab, hooks both
	/// toggles and creates the toggle lists. StartInit runs last because it uses closeBtn and
	/// tiltleGrid, which are resolved above.
	/// </summary>
	public override void Init()
	{
		base.Init();
        instance = this;
        tiltleGrid = this.AddSubObject<UIGrid>(mTilTleGrid);
		closeBtn = this.AddSubObject<UIButton>(mCloseBtn);
        helpTips = this.AddSubObject<Transform>(mHelpTips);
        animat = this.AddSubObject<Transform>(mAnima);
        animaManager = animat.GetComponent<AnimaPlayManager>();
        strengthTip = this.AddSubObject<Transform>(mStrengthTip);
		refineTip = this.AddSubObject<Transform>(mRefineTip);
        gemTip = this.AddSubObject<Transform>(mGemTip);

        // Child 0 stays visible. SethelpTips later shows only the child at smelterType - 1.
        helpTips.GetChild(1).gameObject.SetActive(false);
        helpTips.GetChild(2).gameObject.SetActive(false);
        helpTips.GetChild(3).gameObject.SetActive(false);

        // Loaded once here and reused by every RefreshEquipCells method.
        equipItemPrefab = Resources.Load(mPrefab) as GameObject;
		equipToggle = AddSubObject<UIToggle>(mEquipToggle);
        shenqiToggle = this.AddSubObject<UIToggle>(mShenqiToggle);

		EventDelegate.Add(this.equipToggle.onChange,OnEquipToggleStateChange);
        EventDelegate.Add(this.shenqiToggle.onChange,OnShenQiToggleStateChange);
        equipToggles = new List<EquipToggle>();
		equipInheritToggles = new List<EquipToggle>();
		equipWashToggles = new List<EquipToggle>();

		StartInit();
	}
    /// <summary>
    /// With true, sizes the shared animation sprite for strengthening, activates it, sets the
    /// Strength type, resets the manager and plays the "Strength" clip. With false, it fades the
    /// sprite out through AlphaChange instead of hiding it at once.
    /// </summary>
    public void playerAnima(bool isPlay)
    {
        if (isPlay)
        {
            UISprite us = animat.GetComponent<UISprite>();
            us.width = 256;
            us.height = 256;
            us.spriteName = "qianghua_00";
            NGUITools.SetActive(animat.gameObject,true);
            animaManager.setType(animType.Strength, false);
            animaManager.ReSet();
            animat.animation.Play("Strength");
        }
        else
        {
            // Started by name, so StopCoroutine("AlphaChange") can cancel it.
            StartCoroutine("AlphaChange");
        }
    }
    /// <summary>
    /// Refine uses the same sprite object and the same "Strength" clip, sized differently and typed
    /// Refine with the win flag. With false, it restores alpha and hides the sprite at once, with
    /// no fade.
    /// </summary>
    public void playRefine(bool isWin, bool isPlay)
    {
        if (isPlay)
        {
            UISprite us = animat.GetComponent<UISprite>();
            us.width = 608;
            us.height = 289;
            us.spriteName = "jinglianchenggong_01";
            NGUITools.SetActive(animat.gameObject, true);
            animaManager.ReSet();
            animaManager.setType(animType.Refine,isWin);
            animat.animation.Play("Strength");
        }
        else
        {
            UISprite us = animat.GetComponent<UISprite>();
            us.alpha = 1;
            us.spriteName = "jinglianchenggong_01";
            NGUITools.SetActive(animat.gameObject,false);
        }
    }
    /// <summary>
    /// Adds a TweenAlpha that fades to 0 over 0.2 s, waits the same time, removes the tween and
    /// puts alpha back to 1 before hiding. Without that reset, the next playerAnima or playRefine
    /// would show an invisible sprite.
    /// </summary>
    IEnumerator AlphaChange()
    {
        TweenAlpha alpha = animat.gameObject.AddComponent<TweenAlpha>();
        alpha.duration = 0.2f;
        alpha.to = 0;
        yield return new WaitForSeconds(0.2f);
       
        GameObject.Destroy(animat.gameObject.GetComponent<TweenAlpha>());
        UISprite us = animat.GetComponent<UISprite>();
        us.alpha = 1;
        NGUITools.SetActive(animat.gameObject, false);
    }

    /// <summary>
    /// Stops the clip at once and removes any TweenAlpha that an interrupted AlphaChange left
    /// behind. It then restores alpha and sets the sprite back to the first entry of its atlas
    /// before hiding it.
    /// </summary>
    public void EndAlphaChange()
    {
        animat.animation.Stop("Strength");
        if (null != animat.gameObject.GetComponent<TweenAlpha>())
        {
            GameObject.Destroy(animat.gameObject.GetComponent<TweenAlpha>());
        }
        UISprite us = animat.GetComponent<UISprite>();
        us.alpha = 1;
        us.spriteName = us.atlas.spriteList[0].name;
        NGUITools.SetActive(animat.gameObject, false);
    }

    /// <summary>
    /// Refreshes the strengthen, gem and refine markers on the title buttons each time the panel is
    /// shown.
    /// </summary>
    public override void Show(bool active)
	{
		base.Show(active);
        UIUtility.SwitchUI(false, false);
        this.ShowStrengthTip();
        SetGemTip();
        ShowRefineTip();
	}

	/// <summary>
	/// Unloads the effect panel first if it is open, then clears the guide flag and resets the
	/// shared data model, so the next open starts from empty lists.
	/// </summary>
	public override void UnLoad(string panelName)
	{
        var refinePanel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;
        if (refinePanel != null)
        {
            refinePanel.UnLoad(Panels.UIEffectPanel);
        }

        isGuidInheritFirst = false;
        EquipDataModle.Instance.Reset();
		base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }
	#endregion

	#region Init equip panel
	/// <summary>
	/// Uses = rather than += for the close handler, so this replaces any earlier click handler.
	/// Switching the category button on selects the starting operation. bShowFirst is set
	/// afterwards, which lets openTargetEquip go ahead.
	/// </summary>
	private void StartInit()
	{
		smelterType = TargetOpenType;

		UIEventListener.Get (closeBtn.gameObject).onClick = OnCloseBtnClick;

		InitToggles();
        // The button at TargetOpenType - 1 works only if the enum values run from 1 in the same
        // order as togglesArr.
        categoryButtonList[(int)TargetOpenType - 1].SetToggleState(true,true);
        bShowFirst = true;

        GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// Finds each title button by path, lets it bind itself to this panel's GameObject and stores
    /// it. The grid is then repositioned at once.
    /// </summary>
    private void InitToggles()
	{
		categoryButtonList = new List<EquipItem>();
		string[] togglesArr = new string[]{mEquipStrengthen, mEquipRefine, mEquipInherit, mEquipResolve, mEquipWash, mEquipGem};
		for (int i = 0; i < togglesArr.Length; ++i)
		{
			EquipItem toggle = this.transform.FindChild(togglesArr[i]).GetComponent<EquipItem>();
			toggle.InitEquipItem(gameObject);
			categoryButtonList.Add(toggle.GetComponent<EquipItem>());
		}

		 tiltleGrid.repositionNow = true;
		tiltleGrid.Reposition ();
	}

    /// <summary>
    /// 初始化尺寸等Grid
    /// </summary>
    public void InitSubGrid()
    {
		// Strengthen and refine share one grid, guarded by isStrengthRefindGridInit. Inherit,
		// resolve and wash have no guard here and load their prefab each time this runs, so
		// callers decide how often that happens. Gem loads nothing.
		switch (smelterType)
		{
			case EquipSmelterType.Strength:
				if (!isStrengthRefindGridInit)
				{
					InitStrengthRefineGrid();
					isStrengthRefindGridInit = true;
				}
				break;
			case EquipSmelterType.Refine:
				if (!isStrengthRefindGridInit)
				{
					InitStrengthRefineGrid();
					isStrengthRefindGridInit = true;
				}
				break;
			case EquipSmelterType.Inherit:
				InitInHeritGrid();
				break;
			case EquipSmelterType.Resolve:
				InitResoveGrid();
				break;
			case EquipSmelterType.Wash:
				InitWashGrid();
				break;
		    case EquipSmelterType.Gem:
		        InitGemGrid();
		           break;
			default:
				break;
		}
    }

	/// <summary>
	/// If the prefab is missing, strengthAndRefine stays null. UpdateLeftPanel checks for that
	/// before showing or hiding it.
	/// </summary>
	private void InitStrengthRefineGrid()
	{
		GameObject gridObj = Resources.Load(mStrengthRefineGridPath) as GameObject;
		if (gridObj == null){
			return;
		}
		strengthAndRefine = NGUITools.AddChild (gameObject, gridObj).transform;
        equipGrid = strengthAndRefine.FindChild(mEquipGrid).GetComponent<UIGrid>();

	}

	private void InitInHeritGrid()
	{
        GameObject gridObj = Resources.Load(mInheritGridPath) as GameObject;
		if (gridObj == null){
			return;
		}
		inherit = NGUITools.AddChild (gameObject, gridObj).transform;
        inheritEquipGrid = inherit.FindChild(mInheritAllEquips).GetComponent<UIGrid>();
	}

	private void InitResoveGrid()
	{
		GameObject gridObj = Resources.Load (mResolveGridPath) as GameObject;
		if (gridObj == null) {
			return;
		}
		// The resolve view reuses a fixed set of BagCell children. Each one is registered in the
		// shared bagEquipForReslove list, and RefreshResolveBagCell fills them page by page.
		resolve = NGUITools.AddChild (gameObject, gridObj).transform;
		resolveBagCells = resolve.FindChild (mResolveBag);
		for (int i = 0; i < resolveBagCells.childCount; ++i)
		{
            EquipDataModle.Instance.bagEquipForReslove.Add(resolveBagCells.GetChild(i).GetComponent<BagCell>());
		}
		btnLeftResolve = resolve.FindChild (mBtnLeftResolve).GetComponent<UIButton> ();
		btnRightResolve = resolve.FindChild (mBtnRightResolve).GetComponent<UIButton> ();
		// The page buttons only change currentBagPageNumForResolve. The cells are redrawn through
		// RefreshBagCell.
		UIEventListener.Get (btnLeftResolve.gameObject).onClick += OnLeftRosolveBtnClick;
		UIEventListener.Get (btnRightResolve.gameObject).onClick += OnRightRosolveBtnClick;
		pageResolve = resolve.FindChild (mPageResolve).GetComponent<UILabel> ();
	}

	private void InitGemGrid()
	{
	}

	private void InitWashGrid()
	{
		GameObject gridObj = Resources.Load(mWashGridPath) as GameObject;
		if (gridObj == null){
			return;
		}
		wash = NGUITools.AddChild (gameObject, gridObj).transform;
		// The wash prefab has no fixed path for its grid, so the first UIGrid found among its
		// children is used.
		washEquipGrid = wash.GetComponentInChildren<UIGrid>();
	}

	/// <summary>
	/// Loads the prefab at subPanelPath[smelterType - 1], adds it as a child and calls its Init. It
	/// then keeps a typed reference for the current operation. The out value is null if loading or
	/// adding fails. If the object has no PanelBase, the method returns early and stores no typed
	/// reference.
	/// </summary>
	public void InitSubPanel(out PanelBase panel)
    {
		GameObject prefab = Resources.Load( subPanelPath[(int)smelterType-1] ) as GameObject;
		if (prefab == null){
			LogManager.Log("EquipPanel InitSubPanel load error");
            panel = null;
            return;
        }
        GameObject obj = NGUITools.AddChild(transform.gameObject, prefab);
        if (obj == null){
			LogManager.Log("EquipPanel InitSubPanel addChild error");
            panel = null;
			return;
		}

		panel = obj.GetComponent<PanelBase>();
		if (panel == null)
			return;
       panel.Init();
        // Each cast must match the component on that operation's prefab, or an
        // InvalidCastException is thrown.
        switch (smelterType)
        {
            case EquipSmelterType.Strength:
                strengthPanel = (EquipStrengthenPanel)panel;
                break;
            case EquipSmelterType.Refine:
                refinePanel = (EquipRefinePanel)panel;
                break;
            case EquipSmelterType.Inherit:
                inheritPanel = (EquipInheritPanel)panel;
                break;
            case EquipSmelterType.Resolve:
                resolvePanel = (EquipResolvePanel)panel;
                break;
            case EquipSmelterType.Wash:
                washPanel = (EquipWashPanel)panel;
                break;
            case EquipSmelterType.Gem:
                gemPanel = (GemPanel)panel;
                gemPanel.transform.localPosition = new Vector3(0, 14.83f, 0);
                break;
        }
    }

	/// <summary>
	/// The UnityEngine.Object boolean test also treats a destroyed GameObject as false, so such
	/// objects are skipped.
	/// </summary>
	private void SetAc(GameObject go, bool ac)
	{
		if (go) {
			go.SetActive(ac);
		}
	}

    #endregion


    /// <summary>
    /// If the wash panel holds an unsaved result, a confirm dialog appears instead of closing. OK
    /// clears NeedSave and calls this method again. Cancel has no callback, so the panel stays
    /// open.
    /// </summary>
    private void OnCloseBtnClick(GameObject button)
	{
        if (washPanel != null && washPanel.NeedSave)
        {
            string content = Config.GetDictionary(522309)._CN;

            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, content, ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    washPanel.NeedSave = false;
                    OnCloseBtnClick(button);
                }, null);
            return;
        }

        else
        {
            UnLoad(Panels.EquipPanel);
        }
        
        // With an unsaved reroll, this runs only from the OK callback, which calls this method
        // again once NeedSave is cleared.
        if(FromRolePanel)
        {
            FromRolePanel = false;

            Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);

        }
	}

    #region RfreshPanel

    /// <summary>
    /// Clears the list, destroys the old children, then adds one toggle per worn item followed by
    /// one per filtered bag item. Unity destroys objects at the end of the frame, so the old
    /// children still count during this frame's Reposition. Setting repositionNow makes the grid
    /// lay itself out again on its next update.
    /// </summary>
    public void RefreshEquipCells_Inherit()
    {
        equipInheritToggles.Clear();
        for (int i = 0; i < inheritEquipGrid.transform.childCount; i++)
        {
            Destroy(inheritEquipGrid.transform.GetChild(i).gameObject);
        }
        for(int i=0;i<EquipDataModle.Instance.bodyEquipCellItemsList.Count;i++)
        {
            GameObject itemToggle = NGUITools.AddChild(inheritEquipGrid.gameObject, equipItemPrefab);
            if (itemToggle != null)
            {
                var leftItem = itemToggle.GetComponent<EquipToggle>();
                if (leftItem != null)
                {
                    leftItem.Init(EquipDataModle.Instance.bodyEquipCellItemsList[i], this);
                    leftItem.RefreshItem();
                    equipInheritToggles.Add(leftItem);
                }
            }
        }

        for (int i = 0; i < EquipDataModle.Instance.bagEquipCellItemsList.Count; i++)
        {
            GameObject itemToggle = NGUITools.AddChild(inheritEquipGrid.gameObject, equipItemPrefab);
            if (itemToggle != null)
            {
                var leftItem = itemToggle.GetComponent<EquipToggle>();
                if (leftItem != null)
                {
                    leftItem.Init(EquipDataModle.Instance.bagEquipCellItemsList[i], this);
                    leftItem.RefreshItem();
                    equipInheritToggles.Add(leftItem);
                }
            }
        }   

        inheritEquipGrid.Reposition();
        inheritEquipGrid.repositionNow = true;
    }

    /// <summary>
    /// Same rebuild as the inherit grid, using worn items only.
    /// </summary>
    public void RefreshEquipCells_SR()
    {
        equipToggles.Clear();
        for (int i = 0; i < equipGrid.transform.childCount; i++)
        {
            Destroy(equipGrid.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; i++)
        {
            GameObject itemToggle = NGUITools.AddChild(equipGrid.gameObject, equipItemPrefab);
            if (itemToggle != null)
            {
                var leftItem = itemToggle.GetComponent<EquipToggle>();
                if (leftItem != null)
                {
                    leftItem.Init(EquipDataModle.Instance.bodyEquipCellItemsList[i], this);
                    leftItem.RefreshItem();
                    equipToggles.Add(leftItem);
                }
            }
        }

        equipGrid.Reposition();
        equipGrid.repositionNow = true;
    }
    /// <summary>
    /// The temporary wash item, when present, is placed before the worn items, so it takes the
    /// first grid position.
    /// </summary>
    public void RefreshEquipCells_Wash()
	{
		equipWashToggles.Clear();

		for (int i = 0; i < washEquipGrid.transform.childCount; i++)
		{
			Destroy (washEquipGrid.transform.GetChild (i).gameObject);
		}

		if (EquipDataModle.Instance.washTempEquipItem != null) {
			GameObject itemToggle = NGUITools.AddChild (washEquipGrid.gameObject, equipItemPrefab);
			EquipToggle leftItem = itemToggle.GetComponent<EquipToggle>();
			if (leftItem != null)
			{
				leftItem.Init(EquipDataModle.Instance.washTempEquipItem, this);
				leftItem.RefreshItem();
				equipWashToggles.Add (leftItem);
			}
		}


		for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; i++)
		{
			GameObject itemToggle = NGUITools.AddChild(washEquipGrid.gameObject, equipItemPrefab);
			EquipToggle leftItem = itemToggle.GetComponent<EquipToggle>();
			if (leftItem != null)
			{
				leftItem.Init(EquipDataModle.Instance.bodyEquipCellItemsList[i], this);
				leftItem.RefreshItem();
				equipWashToggles.Add (leftItem);
			}
		}

		washEquipGrid.Reposition();
		washEquipGrid.repositionNow = true;
	}

	/// <summary>
	/// Redraws the toggles of the current view only. Resolve and gem have no toggle list and do
	/// nothing here.
	/// </summary>
	public void RefreshTogglesUI()
	{
		if (smelterType == EquipSmelterType.Strength || smelterType==EquipSmelterType.Refine)
		{
			for (int i = 0; i < equipToggles.Count; i++)
			{
				equipToggles[i].RefreshItem();
			}
		}
		else if (smelterType == EquipSmelterType.Inherit)
		{
			for (int i = 0; i < equipInheritToggles.Count; i++)
			{
				equipInheritToggles[i].RefreshItem();
			}
		}
		else if (smelterType == EquipSmelterType.Wash)
		{
			for (int i = 0; i < equipWashToggles.Count; i++)
			{
				equipWashToggles[i].RefreshItem();
			}
		}
       
    }

	/// <summary>
	/// Calls RreshFg on the toggles of the current view only. Resolve and gem do nothing here.
	/// </summary>
	public void RefreshToggles()
	{
		if (smelterType == EquipSmelterType.Strength || smelterType==EquipSmelterType.Refine)
		{
			for (int i = 0; i < equipToggles.Count; i++)
			{
				equipToggles[i].RreshFg();
			}
		}
		else if (smelterType == EquipSmelterType.Inherit)
		{
			for (int i = 0; i < equipInheritToggles.Count; i++)
			{
				equipInheritToggles[i].RreshFg();
			}
		}
		else if (smelterType == EquipSmelterType.Wash)
		{
			for (int i = 0; i < equipWashToggles.Count; i++)
			{
				equipWashToggles[i].RreshFg();
			}
		}

	}

	/// <summary>
	/// Rebuilds the shared worn list from BagManager.Wear_EquipList. Entries with templateId 0 or
	/// less are skipped. Each kept entry is placed in a new ItemData initialized from the worn
	/// entry, in the dictionary's enumeration order.
	/// </summary>
	public void RefreshEquipDatas()
	{
		EquipDataModle.Instance.bodyEquipCellItemsList.Clear();
		foreach (KeyValuePair<int, ItemData> pair in BagManager.Instance.Wear_EquipList)
		{
			if (pair.Value.templateId > 0)
			{
				ItemData tempData = new ItemData();
				tempData.Init(pair.Value);
				EquipDataModle.Instance.bodyEquipCellItemsList.Add(tempData);
			}
        }
	}

	/// <summary>
	/// Keeps bag slots that are non-null, have a config entry, are equipment and whose profession
	/// matches the player's career or is 0. The list is then sorted with CompareForInherit and the
	/// page count recalculated. UpdateLeftPanel also calls this for wash.
	/// </summary>
	public void RefreshBagDatas_Inherit()
	{
		EquipDataModle.Instance.bagEquipCellItemsList.Clear();
		for (int i = 0; i < BagManager.Instance.BagList.Length; i++)
		{
            ItemData data = BagManager.Instance.BagList[i];
            if (data == null) continue;
            Item temp = Config.GetItem(data.templateId);
            if (temp == null) continue;

            if (temp.type == (int)ItemDef.ItemType.EQUIP)
			{
                
                ItemData tempData = new ItemData();
				tempData.Init(BagManager.Instance.BagList[i]);

                // profession limit
                if (temp.profession == PersonControl.Instance.careerId || temp.profession == 0)
                {
                    EquipDataModle.Instance.bagEquipCellItemsList.Add(tempData);
                }
			}
		}
		EquipDataModle.Instance.bagEquipCellItemsList.Sort( EquipDataModle.Instance.CompareForInherit );
		CalculateMaxPage ();
	}

	/// <summary>
	/// Unlike the inherit list, there is no profession filter here, so every equipment item in the
	/// bag can be resolved.
	/// </summary>
	public void RefreshBagDatas_Resolve()
	{
		EquipDataModle.Instance.bagEquipCellItemListResolve.Clear ();
		for (int i = 0; i < BagManager.Instance.BagList.Length; i++)
		{
            ItemData data = BagManager.Instance.BagList[i];
            if (data == null) continue;
            Item temp = Config.GetItem(data.templateId);
            if (temp == null) continue;

            if (temp.type == (int)ItemDef.ItemType.EQUIP)
            {
                
                ItemData tempData = new ItemData();
                tempData.Init(BagManager.Instance.BagList[i]);
                EquipDataModle.Instance.bagEquipCellItemListResolve.Add(tempData);
            }
		}
		EquipDataModle.Instance.SortWithResolveList ();
		CalculateMaxPage ();
	}

    public void RefreshGemDatas_Resolve()
    {
        
    }

	/// <summary>
	/// Only the current operation's maximum is recomputed: 25 items / 12 per page rounds up to 3.
	/// An empty list gives 0, which becomes 1. A current page above its maximum returns to page 1,
	/// not to the last page.
	/// </summary>
	private void CalculateMaxPage()
	{
		if (smelterType == EquipSmelterType.Strength || smelterType==EquipSmelterType.Refine)
		{
			maxPageNumForInherit = Mathf.CeilToInt ((float)EquipDataModle.Instance.bagEquipCellItemsList.Count / (float)bagCellCountForInherit);
		}
		else if (smelterType == EquipSmelterType.Inherit)
		{
			maxPageNumForInherit = Mathf.CeilToInt ((float)EquipDataModle.Instance.bagEquipCellItemsList.Count / (float)bagCellCountForInherit);
		}
		else if (smelterType == EquipSmelterType.Resolve)
		{
			maxPageNumForResolve = Mathf.CeilToInt ((float)EquipDataModle.Instance.bagEquipCellItemListResolve.Count / (float)bagCellCountForResolve);
		}
		if (maxPageNumForInherit == 0)
		{
			maxPageNumForInherit = 1;
		}
		if (maxPageNumForResolve == 0)
		{
			maxPageNumForResolve = 1;
		}
		if (currentBagPageNumForInherit > maxPageNumForInherit)
		{
			currentBagPageNumForInherit = 1;
		}
		if (currentBagPageNumForResolve > maxPageNumForResolve)
		{
			currentBagPageNumForResolve = 1;
		}
	}

	/// <summary>
	/// Fills the fixed cells with the current page. With 15 items on page 2, startIndex is 12, so
	/// cells 0 to 2 get items 12 to 14, the loop stops at the end of the list, cells 3 to 11 are
	/// cleared and the label reads "2/2". RefreshBagCell calls this only for resolve, the one
	/// operation that has a label.
	/// </summary>
	public void RefreshResolveBagCell(List<BagCell> cellList, List<ItemData> itemList)
	{
		CalculateMaxPage ();
		int index = 0;
		int currentBagPageNum = smelterType == EquipSmelterType.Resolve ? currentBagPageNumForResolve : currentBagPageNumForInherit;
		int cellCount = smelterType == EquipSmelterType.Resolve ? bagCellCountForResolve : bagCellCountForInherit;
		int maxPageNum = smelterType == EquipSmelterType.Resolve ? maxPageNumForResolve : maxPageNumForInherit; 
		UILabel btnLabel = smelterType == EquipSmelterType.Resolve ? pageResolve : null;

		int startIndex = (currentBagPageNum - 1) * cellCount;
		for (int i = 0; i < cellList.Count; ++i)
		{
			if (startIndex + i>= itemList.Count)
				break;
			if (index < cellCount)
			{
				// The cell click type is taken as the operation value plus one.
				cellList [index].Init ((ItemDef.EquipCellClickShowType)((int)smelterType+1));
				ItemData tempData = null;
                tempData = itemList[i + startIndex];
				// Entries that are null or have itemId 0 or less are shown as empty cells.
				if (tempData != null && tempData.itemId > 0) {
					cellList [index].UpdateState (smelterType, tempData);
				}
				else {
					cellList [index].UpdateState (smelterType, null);
				}
				index++;
			}
		}
		if (index < cellCount)
		{
			for (int i = index; i < cellCount; ++i)
			{
				cellList [i].Init ((ItemDef.EquipCellClickShowType)((int)smelterType + 1));
				cellList [i].UpdateState (smelterType, null);
				index++;
			}
		}
		btnLabel.text = currentBagPageNum + "/" + maxPageNum;
	}
	#endregion

	/// <summary>
	/// isFirst clears the current strengthen and refine selections before dispatch. Inherit and
	/// resolve also reset their part of the data model on isFirst. Gem has no case, so clicks in
	/// gem do nothing. index is passed only to the inherit panel.
	/// </summary>
	public void OnEquipClick(ItemData itemdata, bool isFirst,int index = -1)
	{
        if (isFirst)
        {
            EquipDataModle.Instance.curEquipStrength = null;
            EquipDataModle.Instance.curEquipRefine = null;
        }
        switch (smelterType)
        {
            case EquipSmelterType.Strength:
                if (strengthPanel != null)
                {
                    strengthPanel.SetCurrentStrengthItemData(itemdata, isFirst);
                }
                break;
            case EquipSmelterType.Refine:
                if (refinePanel != null)
                {
                    refinePanel.SetCurrentRefineData(itemdata, isFirst);
                }
                break;
            case EquipSmelterType.Inherit:
			if (inheritPanel != null) {
					if (isFirst)
					{
						EquipDataModle.Instance.SetDefaultValue (1);
						inheritPanel.DelRightEquip (1);
					}
				// While the guide flag is set, the clicked item is ignored and GuideInherit
				// chooses the items instead.
				if (isGuidInheritFirst)
				{
					GuideInherit();
				}
				else
				{
					inheritPanel.SetCurrentInheritItemData (itemdata,isFirst,index);
				}
            }
                break;
            case EquipSmelterType.Resolve:
                if (resolvePanel != null)
                {
                    if (isFirst)
					{
						EquipDataModle.Instance.SetDefaultValue (2);
						RefreshBagCell ();
						resolvePanel.SetDefault();
					}
                    // Runs whether or not isFirst is set, so after a reset the resolve panel still
                    // receives itemdata, which may be null.
                    resolvePanel.SetCurrentEquipData(itemdata);
                }
                break;
			case EquipSmelterType.Wash:
				if(null != washPanel)
					washPanel.SetCurrentEquip(itemdata,isFirst);
				break;
            default:
                break;
        }
    }

    /// <summary>
    /// 选择类型的
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public PanelBase GetSubPanel(EquipSmelterType type)
    {
        // None returns the strengthen panel. Gem falls to the default and returns null, because
        // the gem panel is kept in the static gemPanel field.
        switch (type)
        {
            case EquipSmelterType.None:
                return strengthPanel;
            case EquipSmelterType.Strength:
                return strengthPanel;
            case EquipSmelterType.Refine:
                return refinePanel;
            case EquipSmelterType.Inherit:
                return inheritPanel;
            case EquipSmelterType.Resolve:
                return resolvePanel;
            case EquipSmelterType.Wash:
                return washPanel;
            default:
                return null;
        }
    }

	/// <summary>
	/// Shows the current operation's grid and hides the other three, checking each for null because
	/// grids are created only when first used. Each branch rebuilds data and cells only while its
	/// flag is true. Resolve rebuilds only its data here, and its cells are drawn by
	/// RefreshBagCell. Gem only hides the grids.
	/// </summary>
	public void UpdateLeftPanel(bool isReLoad = false)
	{
		if (smelterType == EquipSmelterType.Strength || smelterType == EquipSmelterType.Refine)
		{
			if (strengthAndRefine != null) {
				NGUITools.SetActive (strengthAndRefine.gameObject, true);
			}

			if (inherit != null) {
				NGUITools.SetActive (inherit.gameObject, false);
			}
			if (resolve != null) {
				NGUITools.SetActive (resolve.gameObject, false);
			}

			if (wash != null) {
				NGUITools.SetActive (wash.gameObject, false);
			}

			if (equipDataInit == true)
			{
				RefreshEquipDatas ();
				equipDataInit = false;
			}
			if (Strength_Refine_Init == true)
			{
				RefreshEquipCells_SR ();
				Strength_Refine_Init = false;
			}
		}
		else if (smelterType == EquipSmelterType.Inherit)
		{
			if (strengthAndRefine != null) {
				NGUITools.SetActive (strengthAndRefine.gameObject, false);
			}

			if (inherit != null) {
				NGUITools.SetActive (inherit.gameObject, true);
			}
			if (resolve != null) {
				NGUITools.SetActive (resolve.gameObject, false);
			}
			if (wash != null) {
				NGUITools.SetActive (wash.gameObject, false);
			}
			if (inherit_Init == true)
			{
				if (equipDataInit == true)
				{
					RefreshEquipDatas ();
					equipDataInit = false;
				}
				RefreshBagDatas_Inherit ();
				RefreshEquipCells_Inherit ();
				inherit_Init = false;
			}
		}
		else if (smelterType == EquipSmelterType.Resolve)
		{
			if (strengthAndRefine != null) {
				NGUITools.SetActive (strengthAndRefine.gameObject, false);
			}
			if (inherit != null) {
				NGUITools.SetActive (inherit.gameObject, false);
			}
			if (wash != null) {
				NGUITools.SetActive (wash.gameObject, false);
			}
			if (resolve != null) {
				NGUITools.SetActive (resolve.gameObject, true);
			}
			if (resole_Init == true)
			{
				RefreshBagDatas_Resolve ();
				resole_Init = false;
			}
		}
		else if (smelterType == EquipSmelterType.Wash)
		{
			if (strengthAndRefine != null) {
				NGUITools.SetActive (strengthAndRefine.gameObject, false);
			}
			if (inherit != null) {
				NGUITools.SetActive (inherit.gameObject, false);
			}
			if (resolve != null) {
				NGUITools.SetActive (resolve.gameObject, false);
			}
			if (wash != null) {
				NGUITools.SetActive (wash.gameObject, true);
			}
			if (wash_Init == true)
			{
				if (equipDataInit == true)
				{
					RefreshEquipDatas ();
					equipDataInit = false;
				}
				// Wash refreshes the inherit bag list too, even though its grid shows only the
				// temporary item and the worn items.
				RefreshBagDatas_Inherit ();
				RefreshEquipCells_Wash ();
				wash_Init = false;
			}
		}
        else if (smelterType == EquipSmelterType.Gem)
        {
            if (strengthAndRefine != null)
            {
                NGUITools.SetActive(strengthAndRefine.gameObject, false);
            }
            if (inherit != null)
            {
                NGUITools.SetActive(inherit.gameObject, false);
            }
            if (resolve != null)
            {
                NGUITools.SetActive(resolve.gameObject, false);
            }
            if (wash != null)
            {
                NGUITools.SetActive(wash.gameObject, false);
            }
           
        }
	}

    //更新BagCell的状态
    public void UpdateEquipAndBagCellsClickType()
    {
        // Only resolve does anything here: each registered resolve bag cell is re-initialized with
        // the click type smelterType + 1. Wash and gem fall through unchanged.
        if (smelterType == EquipSmelterType.Strength || smelterType == EquipSmelterType.Refine || smelterType == EquipSmelterType.Inherit)
        {
            return;
        }
        if (smelterType == EquipSmelterType.Resolve)
        {
            for (int i = 0; i < EquipDataModle.Instance.bagEquipForReslove.Count; i++)
            {
                BagCell bg = EquipDataModle.Instance.bagEquipForReslove[i];
                int iii = (int)smelterType + 1;
                bg.Init((ItemDef.EquipCellClickShowType)iii);
            }
        }
    }

    #region Event callback
    private void OnEquipToggleStateChange()
    {
        

    }
    /// <summary>
    /// Turning the ShenQi toggle on shows a green floating tip and switches the equip toggle back
    /// on. That fires OnEquipToggleStateChange, which does nothing.
    /// </summary>
    private void OnShenQiToggleStateChange()
    {
        if (this.shenqiToggle.value)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9609)._CN, Color.green,0);
            equipToggle.value = true;
        }
        
    }
	/// <summary>
	/// Inherit-side paging stays within 1 to maxPageNumForInherit, then redraws and reselects
	/// through BackToFirstBagCell.
	/// </summary>
	private void OnLeftBtnClick(GameObject button)
	{
		if (currentBagPageNumForInherit <= 1)
			return;
		currentBagPageNumForInherit--;
		RefreshBagCell ();
		BackToFirstBagCell ();
	}

	private void OnRightBtnClick(GameObject button)
	{
		if (currentBagPageNumForInherit >= maxPageNumForInherit)
			return;
		currentBagPageNumForInherit++;
		RefreshBagCell ();
		BackToFirstBagCell ();
	}

	/// <summary>
	/// Resolve paging stays within 1 to maxPageNumForResolve. Going past either end returns without
	/// redrawing.
	/// </summary>
	private void OnLeftRosolveBtnClick(GameObject button)
	{
		if (currentBagPageNumForResolve <= 1)
			return;
		currentBagPageNumForResolve--;
		RefreshBagCell ();
		BackToFirstBagCell ();
	}

	private void OnRightRosolveBtnClick(GameObject button)
	{
		if (currentBagPageNumForResolve >= maxPageNumForResolve)
			return;
		currentBagPageNumForResolve++;
		RefreshBagCell ();
		BackToFirstBagCell ();
	}

	/// <summary>
	/// Strengthen, refine and inherit redraw their toggle lists, which have no paging. Resolve
	/// redraws the current page of bag cells. Wash and gem do nothing.
	/// </summary>
	public void RefreshBagCell()
	{
		switch (smelterType)
		{
			case EquipSmelterType.Strength:
			case EquipSmelterType.Refine:
			case EquipSmelterType.Inherit:
                    RefreshTogglesUI();
                RefreshToggles();
				break;
			case EquipSmelterType.Resolve:
				RefreshResolveBagCell (EquipDataModle.Instance.bagEquipForReslove, EquipDataModle.Instance.bagEquipCellItemListResolve);
				break;


		}
	}

	/// <summary>
	/// Acts only when the current strengthen or refine selection is the same object as an entry in
	/// the bag list, found by reference comparison. In that case it moves the selection to the new
	/// page, or clears it.
	/// </summary>
	private void BackToFirstBagCell()
	{
		bool isExist = false;

		for (int i = 0; i < EquipDataModle.Instance.bagEquipCellItemsList.Count; ++i)
		{
			if (EquipDataModle.Instance.bagEquipCellItemsList [i] == EquipDataModle.Instance.curEquipStrength ||
				EquipDataModle.Instance.bagEquipCellItemsList [i] == EquipDataModle.Instance.curEquipRefine)
			{
				isExist = true;
				break;
			}
		}

		if (isExist)
		{
			if (smelterType == EquipSmelterType.Strength)
			{
				// Selects the first item of the current page: on page 3 that is index (3 - 1) * 12
				// = 24.
				OnEquipClick (EquipDataModle.Instance.bagEquipCellItemsList [(currentBagPageNumForInherit - 1) * bagCellCountForInherit], false);
			}
			else if (smelterType == EquipSmelterType.Refine)
			{
				// For refine, scans indexes startIndex to endIndex - 1 of the current page for the
				// first item whose refineMax is above 0. If none is found, the selection is
				// cleared through OnEquipClick(null, true).
				int refinIndex = -1;
				int startIndex = (currentBagPageNumForInherit - 1) * bagCellCountForInherit;
				int endIndex = (currentBagPageNumForInherit)* bagCellCountForInherit;
				if (EquipDataModle.Instance.bagEquipCellItemsList.Count > 0)
				{
					for (int i = startIndex; i < endIndex; i++)
					{
						if (i < EquipDataModle.Instance.bagEquipCellItemsList.Count)
						{
							var data = Config.GetEquipPlay(EquipDataModle.Instance.bagEquipCellItemsList[i].templateId);
							if (data.refineMax <= 0)
							{
							    continue;
							}
			               refinIndex = i;
			           break;
						}
		            }
		        }
		       if (refinIndex >= 0)
		        {
		              OnEquipClick (EquipDataModle.Instance.bagEquipCellItemsList [refinIndex], false);
		        }
		        else
		        {
		           OnEquipClick (null, true);
		        }

            }
			else if (smelterType == EquipSmelterType.Inherit)
			{
				OnEquipClick (null, true);
			}
			else if (smelterType == EquipSmelterType.Resolve)
			{
				OnEquipClick (null, true);
			}
		}
	}
    #endregion
    #region 帮助提示
    /// <summary>
    /// Shows only the help tip child at smelterType - 1 (the fourth operation shows child 3) and
    /// hides every other child.
    /// </summary>
    public void SethelpTips()
	{
		for (int i = 0; i < helpTips.childCount;i++)
		{
			if(i == (int)smelterType-1)
            {
				helpTips.GetChild(i).gameObject.SetActive(true);
            }else{
				helpTips.GetChild(i).gameObject.SetActive(false);
			}
		}
	}
	#endregion

    /// <summary>
    /// 全部刷新
    /// </summary>
	public void RefreshAll()
	{
		OnEquipClick(null, true);
	}

    #region 刷新

    /// <summary>
    /// Rebuilds only the data. The cells update when the caller sets the view flags and calls
    /// UpdateLeftPanel.
    /// </summary>
    public void ReInitBodyEquips()
	{
		RefreshEquipDatas ();
	}

	public void ReInitBagEquips()
	{
		RefreshBagDatas_Resolve ();
		RefreshBagDatas_Inherit ();
	}

	/// <summary>
	/// Rebuilds both bag lists and marks the inherit, resolve and wash views for rebuilding. Only
	/// the current view is rebuilt now; the others rebuild when next shown. Strengthen/refine is
	/// not marked because its grid shows only worn items.
	/// </summary>
	public void RefreshBag()
	{
		ReInitBagEquips ();
		inherit_Init = true;
		resole_Init = true;
        wash_Init = true;
		UpdateLeftPanel(false);
		RefreshBagCell ();
	}

	/// <summary>
	/// Rebuilds the worn list, marks the strengthen/refine, inherit and resolve views for
	/// rebuilding, redraws the current view and updates the strengthen and refine markers.
	/// </summary>
	public void RefreshWearList()
	{
		ReInitBodyEquips ();
		Strength_Refine_Init = true;
		inherit_Init = true;
		resole_Init = true;
		UpdateLeftPanel(false);
		RefreshBagCell ();
		ShowStrengthTip ();
		ShowRefineTip ();
	}

	/// <summary>
	/// The marker is shown while the data model reports at least one item that can be strengthened.
	/// The refine marker below works the same way.
	/// </summary>
	public void ShowStrengthTip()
	{
		NGUITools.SetActive (strengthTip.gameObject, EquipDataModle.Instance.HaveEquipCanStrength());
	}

    public void SetGemTip()
    {
        var isActive = GemManager.Instance.IsGemOutTipActive();
        gemTip.gameObject.SetActive(isActive);
    }

	public void ShowRefineTip()
	{
		NGUITools.SetActive (refineTip.gameObject, EquipDataModle.Instance.HaveEquipCanRefine());
	}

    #endregion

    #region 指引的进阶
    /// <summary>
    /// Selecting the target item waits until StartInit has set bShowFirst. The coroutine checks
    /// every 0.2 s and restarts itself until then.
    /// </summary>
    public void OpenTargetEquip(object param1=null, object param2=null)
    {
		StartCoroutine(openTargetEquip(param1,param2));
    }
    IEnumerator openTargetEquip(object param1 = null, object param2 = null)
    {
        yield return new WaitForSeconds(0.2f);
        if (bShowFirst)
        {
            if (param1 != null)
            {
                // The item is selected as a non-first click, so the current selections are not
                // cleared first. A null param1 selects nothing.
                OnEquipClick((ItemData)param1, false);
            }
        }
        else
        {
			StartCoroutine(openTargetEquip(param1,param2));
        }

    }
    /// <summary>
    /// 指引进阶
    /// </summary>
	public void GuideInherit()
	{
		// The flag is cleared before OnEquipClick. Otherwise the inherit branch there would call
		// GuideInherit again, recursing without end.
		isGuidInheritFirst = false;
        if (EquipDataModle.Instance.itemBefore != null && EquipDataModle.Instance.itemTarget != null)
        {
           // Only when both the source and target items are set is the source selected as the
           // inherit item and the target handed to the inherit panel.
           OnEquipClick(EquipDataModle.Instance.itemBefore,false);
            if (inheritPanel != null)
                inheritPanel.setTarget(EquipDataModle.Instance.itemTarget);
        }
	}
    #endregion
}
