/*
 * Shows the bag page of the role panel. Awake caches its child components and registers the scroll
 * bar and five tab markers. Start wires three buttons, each of which unloads the role panel before
 * opening another panel, then builds five BagGridPanel pages over five frames. The count label
 * follows CareerMatchEquipCount, which OnEnable and the end of page building set from
 * BagCellManager. LateUpdate caches the scroll bar value, OnDragFinished snaps it to one of five
 * points, and RefeshTabIndex lights the matching marker.
 */
using System.Collections;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// 角色背包
/// </summary>
public class RoleBag : PanelBase
{
    const string mBag = "1_Bag";

    const string mScrollView = "0_ScrollView";
    const string mGrid = "0_ScrollView/ScrollGrid";
    const string mCountLabel = "1_Bag/CountLabel";
    const string mBtnExchange = "1_Bag/BtnExchange";
    const string mBtnStrengthen = "1_Bag/BtnStrengthen";
    const string mViewBag = "1_Bag/BtnViewBag";

    const string mScrollBar = "1_Bag/ScrollBar";
    string[] mTabIndexForeArray = new string[]
    {
        "1_Bag/TabIndexs/TabIndex1/Fore",
        "1_Bag/TabIndexs/TabIndex2/Fore",
        "1_Bag/TabIndexs/TabIndex3/Fore",
        "1_Bag/TabIndexs/TabIndex4/Fore",
        "1_Bag/TabIndexs/TabIndex5/Fore"
    };

    float lastScrollBarValue = 0f;
    float scrollBarValue = 0f;
    /// <summary>
    /// Five evenly spaced snap points, one per grid page, in ascending order for the interval
    /// search in OnDragFinished.
    /// </summary>
    float[] valueArr = new float[] { 0f, 0.25f, 0.5f, 0.75f, 1f };
    Transform[] mTabIndexTransArray = new Transform[5];

    Transform bagTrans;
    UIScrollView scrollView;
    UIGrid scrllGrid;
    UILabel countLabel;
    UIImageButton btnExchange;
    UIImageButton btnStrengthen;
    UIImageButton btnViewBag;

    int _CareerMatchEquipCount;

    /// <summary>
    /// Setting this property always rewrites the count label, even when the value is unchanged.
    /// </summary>
    public int CareerMatchEquipCount
    {
        get
        {
            return _CareerMatchEquipCount;
        }

        set
        {
            _CareerMatchEquipCount = value;
            RefeshCareerMatchEquip();
        }
    }

    void Awake()
    {
        try
        {
            // Child lookups use paths relative to this object; Init then registers the scroll bar
            // and markers before Start and LateUpdate need them.
            this.bagTrans = this.transform.FindChild(mBag).GetComponent<Transform>();
            this.scrollView = this.transform.FindChild(mScrollView).GetComponent<UIScrollView>();
            this.scrllGrid = this.transform.FindChild(mGrid).GetComponent<UIGrid>();
            this.countLabel = this.transform.FindChild(mCountLabel).GetComponent<UILabel>();
            this.btnExchange = this.transform.FindChild(mBtnExchange).GetComponent<UIImageButton>();
            this.btnStrengthen = this.transform.FindChild(mBtnStrengthen).GetComponent<UIImageButton>();
            this.btnViewBag = this.transform.FindChild(mViewBag).GetComponent<UIImageButton>();
            
            Init();
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleBag,Awake Error: " + e.StackTrace, LogType.View);
        }
    }

    public override void Init()
    {
        this.AddSubObject<UIScrollBar>(mScrollBar);
        for (int i = 0; i < 5; i++)
        {
            mTabIndexTransArray[i] = this.AddSubObject<Transform>(mTabIndexForeArray[i]);
        }
    }

    void OnEnable()
    {
        CareerMatchEquipCount = BagCellManager.Instance.CareerMatchEquipCount;
    }

    void Start()
    {
        try
        {
            UIEventListener.Get(this.btnExchange.gameObject).onClick += OnExchangeBtnClick;
            UIEventListener.Get(this.btnStrengthen.gameObject).onClick += OnStrengthenBtnClick;
            UIEventListener.Get(this.btnViewBag.gameObject).onClick += OnViewBagBtnClick;

            this.scrollView.onDragFinishedEx = this.OnDragFinished;

            StartCoroutine(this.AddBagGridPanel());
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleBag,Start Error: " + e.StackTrace, LogType.View);
        }
    }

    void LateUpdate()
    {
        try
        {
            if (this.scrollBarValue != FindSubObject<UIScrollBar>(mScrollBar).value)
            {
                this.scrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
                this.RefeshTabIndex();
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleBag,LateUpdate Error: " + e.StackTrace, LogType.View);
        }
    }

    /// <summary>
    /// Loads the page prefab once, then yields a frame before each of the five instances, spreading
    /// the work over five frames. Pages are numbered 1 to 5 through Init. Only after all five are
    /// parented does Reposition lay out the grid and ResetPosition return the view to its start;
    /// the count then comes from ShowCareerMatchEquip.
    /// </summary>
    IEnumerator AddBagGridPanel()
    {
        GameObject obj = Resources.Load("UI/Main/Bag/BagGridPanel") as GameObject;
        for (int i = 0; i < 5; i++)
        {
            yield return null;
            GameObject bagGridPanel = Instantiate(obj) as GameObject;
            // Assigning a parent keeps the world transform, so the local position and scale are
            // reset afterwards to place each page at the grid origin with unit scale.
            bagGridPanel.transform.parent = scrllGrid.transform;
            bagGridPanel.transform.localPosition = Vector3.zero;
            bagGridPanel.transform.localScale = Vector3.one;

            BagGridPanel panel = bagGridPanel.GetComponent<BagGridPanel>();
            panel.Init(i + 1);
        }
        scrllGrid.Reposition();
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
        CareerMatchEquipCount = BagCellManager.Instance.ShowCareerMatchEquip();
    }

    private void RefeshCareerMatchEquip()
    {
        if (null != countLabel)
        {
            // Dictionary entry 522821 is used as a format string, so the count appears only where
            // that text has a {0} placeholder.
            countLabel.text = string.Format(Config.GetDictionary(522821)._CN, CareerMatchEquipCount);
        }
    }

    void OnExchangeBtnClick(GameObject button)
    {
        // Each of the three button handlers first unloads the role panel when it exists; this one
        // then opens the shop and shows its page at index 2.
        if (null != UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        }
        UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
        ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
        if (null != shopPanel)
        {
            shopPanel.Show(true);
            shopPanel.ShowPanel(2);
        }
    }

    void OnStrengthenBtnClick(GameObject button)
    {
        if (null != UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        }
        OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Strength);
    }

    void OnViewBagBtnClick(GameObject button)
    {
        if (null != UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        }
        // Sets up the full bag panel as a second-level UI and shows it.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.BagPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.BagPanel).Show(true);
    }

    void RefeshTabIndex()
    {
        try
        {
            // The markers come from ceil(value*5), minus one unless it is zero. The snap points 0,
            // 0.25, 0.5, 0.75 and 1 give 0, 2-1=1, 3-1=2, 4-1=3 and 5-1=4, so each page lights its
            // own marker.
            float curValue = Mathf.CeilToInt(scrollBarValue * 5);
            if (curValue != 0)
            {
                curValue -= 1;
            }
            for (int i = 0; i < 5; i++)
            {
                NGUITools.SetActive(this.mTabIndexTransArray[i].gameObject, i == curValue);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleBag:RefeshTabIndex, " + e.ToString(), LogType.System);
        }
    }

    void OnDragFinished()
    {
        try
        {
            // Snapping works as on the attribute page, over five points. From a last snap of 0.25,
            // a drag to 0.6 lies in (0.5, 0.75] and moves forward, so the bar goes to 0.75. A drag
            // of less than 0.03 returns to 0.25.
            if (Mathf.Abs(this.lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                this.FindSubObject<UIScrollBar>(mScrollBar).value = this.lastScrollBarValue;
                return;
            }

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
            this.lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log("RoleBag:OnScrollViewDragFinshed, " + e.ToString(), LogType.System);
        }
    }

    public void HideRoleBag(bool active)
    {
        // True hides the bag section and disables the scroll view's UIPanel; false shows and
        // enables them again.
        if (active)
        {
            NGUITools.SetActive(bagTrans.gameObject, false);
            scrollView.GetComponent<UIPanel>().enabled = false;
        }
        else
        {
            NGUITools.SetActive(bagTrans.gameObject, true);
            scrollView.GetComponent<UIPanel>().enabled = true;
        }
    }
}
