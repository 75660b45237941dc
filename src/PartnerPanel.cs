/*
 * Runs a two-tab partner screen whose selected tab lives in currentParnerType, either PeiYang or
 * XuanZe. Init resolves the child widgets by path, selects PeiYang, attaches the tab click
 * handlers and applies the first refresh; Start then hooks the back button that Init registered. A
 * tab click changes state only when it differs from the current tab, after which
 * refreshParnerPanel sets the matching toggle and shows or hides the child transforms for that
 * tab. Show and UnLoad both call UIUtility.SwitchUI, and UnLoad also unloads any open
 * UIEffectPanel.
 */
using ShjxResLoader;
using SHJXCORE;
using UnityEngine;

public class PartnerPanel : PanelBase
{
    /// <summary>
    /// 伙伴类型
    /// </summary>
    private enum ParneType
    {
        PeiYang,
        XuanZe
    }

    /// <summary>
    /// Child paths here are registered by AddSubObject in Init and looked up again by the same
    /// string, so renaming a node in the panel hierarchy means changing the matching constant.
    /// </summary>
    private const string mBackBtn = "BeastPanel/BackBtn";
    private const string mBeastPanel = "BeastPanel";

    private UIButton peiyangBtn;
    private UIButton xuanzeBtn;
    private Transform MbgQieHuan;

    private const string bgQieHuan = "BeastPanel/GameObject";
    private const string mPeiYangBtn = "BeastPanel/peiyangBtn";
    private const string mXuanZeBtn = "BeastPanel/qiehuanBtn";
    #region 培养界面的控件
    public Transform Line;
    public Transform desc;
    public Transform Beast;
    public Transform Model;
    public Transform Raise;
    public Transform Perform;
    public Transform FightCapacity;
    public Transform RideAttr;

    private const string mLine = "BeastPanel/Line";
    private const string mdesc = "BeastPanel/desc";
    private const string mBeast = "BeastPanel/Beast";   
    private const string mModel = "BeastPanel/Model";
    private const string mRaise = "BeastPanel/Raise";
    private const string mPerform = "BeastPanel/Perform";
    private const string mFightCapacity = "BeastPanel/FightCapacity";
    private const string mRideAttr = "BeastPanel/RideAttr";
    #endregion 
    /// <summary>
    /// Starts at its default, PeiYang, and is set to PeiYang again in Init; the click handlers
    /// compare against it to skip refreshes when the tab is already selected.
    /// </summary>
    private ParneType currentParnerType;
    /// <summary>
    /// start
    /// </summary>
    void start()
    {
    }
    /// <summary>
    /// 点击培养切页按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnPeiYangBtn(GameObject go)
    {
        // Clicking the already selected tab does nothing, so the BeastPanel refresh below runs
        // only on a real switch from XuanZe.
        if (currentParnerType != ParneType.PeiYang)
        {
            currentParnerType = ParneType.PeiYang;
            refreshParnerPanel();
            // AddSubObject is called again with the same path to obtain the BeastPanel component,
            // and its tips and perform refresh runs after RefreshSkin has set the visibility of
            // the panel's children.
            BeastPanel beastPanel = AddSubObject<BeastPanel>(mBeastPanel);
            beastPanel.RefreshTipsAndPerform();
        }

    }
    /// <summary>
    /// 点击选择切页按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnXuanZeBtn(GameObject go)
    {
        if (currentParnerType != ParneType.XuanZe)
        {
            currentParnerType = ParneType.XuanZe;
            refreshParnerPanel();
        }
    }
    /// <summary>
    /// 刷新右边的页面
    /// </summary>
    void refreshParnerPanel()
    {
        // Only UnityException is caught; other exception types, such as a null reference when Init
        // did not resolve a child, pass on to the caller.
        try
        {
            //刷新按钮
            RefreshBtnToggle();
            //刷新皮肤
            RefreshSkin();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,refreshShopPanel Error: " + e.StackTrace, LogType.Error);
        }
    }
    /// <summary>
    /// 刷新切换按钮
    /// </summary>
    void RefreshBtnToggle() 
    {
        // Only the toggle of the new tab is set to true; the other toggle is not set to false
        // here.
        switch (currentParnerType)
        {
            case ParneType.PeiYang:
                peiyangBtn.GetComponent<UIToggle>().value = true;
                break;
            case ParneType.XuanZe:
                xuanzeBtn.GetComponent<UIToggle>().value = true;
                break;
        }
 
    }
    /// <summary>
    /// Order matters: the BeastPanel is initialised before the tab buttons are resolved, and
    /// refreshParnerPanel runs last because RefreshSkin dereferences every transform fetched above.
    /// If one step throws a UnityException, the fields after it stay unset and the error is only
    /// logged.
    /// </summary>
    public override void Init()
    {
        try{
            base.Init();
            AddSubObject<UIButton>(mBackBtn);
            BeastPanel beastPanel = AddSubObject<BeastPanel>(mBeastPanel);
            beastPanel.Init();
            currentParnerType = ParneType.PeiYang;
            peiyangBtn = AddSubObject<UIButton>(mPeiYangBtn);
            xuanzeBtn = AddSubObject<UIButton>(mXuanZeBtn);
            MbgQieHuan = this.AddSubObject<Transform>(bgQieHuan);
            Line = this.AddSubObject<Transform>(mLine);
            desc = this.AddSubObject<Transform>(mdesc);
            Beast = this.AddSubObject<Transform>(mBeast);       
            Model = this.AddSubObject<Transform>(mModel);
            Raise = this.AddSubObject<Transform>(mRaise);
            Perform = this.AddSubObject<Transform>(mPerform);
            FightCapacity = this.AddSubObject<Transform>(mFightCapacity);
            RideAttr = this.AddSubObject<Transform>(mRideAttr);

            // Handlers are added with +=, so running Init a second time would attach each handler
            // twice.
            UIEventListener.Get(peiyangBtn.gameObject).onClick += OnPeiYangBtn;
            UIEventListener.Get(xuanzeBtn.gameObject).onClick += OnXuanZeBtn;
            refreshParnerPanel();
        }
        catch (UnityException e)
        {
            LogManager.Log(
                e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 皮肤切换
    /// </summary>
    private void RefreshSkin()
    {
        // The PeiYang case does not touch Raise or Perform, so after a switch back from XuanZe
        // they keep whatever state they had; the PeiYang click handler calls
        // BeastPanel.RefreshTipsAndPerform right after this refresh.
        switch (currentParnerType)
        {
            case ParneType.PeiYang:
                Line.gameObject.SetActive(true);
                desc.gameObject.SetActive(true);
                Beast.gameObject.SetActive(false);
                FightCapacity.gameObject.SetActive(true);
                RideAttr.gameObject.SetActive(true);
                MbgQieHuan.gameObject.SetActive(false);
                break;
            case ParneType.XuanZe:
                {
                    Line.gameObject.SetActive(false);
                    desc.gameObject.SetActive(false);
                    Beast.gameObject.SetActive(true);
                    Raise.gameObject.SetActive(false);
                    Perform.gameObject.SetActive(false);
                    FightCapacity.gameObject.SetActive(false);// 暂时隐藏战斗力
                    RideAttr.gameObject.SetActive(false);
                    MbgQieHuan.gameObject.SetActive(true);
                }
                break;
            default:
                break;
        }
    }
 
	// Use this for initialization
	private void Start () 
    {
        // The back button was registered by AddSubObject in Init, so this lookup assumes Init ran
        // before Start. The panel object must also carry a UIPlaySound component, which is played
        // once here.
        UIButton backBtn = FindSubObject<UIButton>(mBackBtn);
        UIEventListener.Get(backBtn.gameObject).onClick += Back2FuncPanelBtn;
        GetComponent<UIPlaySound>().Play();
	}

    /// <summary>
    /// 打开关闭界面
    /// </summary>
    /// <param name="enable"></param>
    public override void Show(bool enable)
    {
        // Show calls SwitchUI with (false, false) whether opening or closing, while UnLoad calls
        // it with (false, true).
        base.Show(enable);
        this.ShowTweenScale(false);
        UIUtility.SwitchUI(false, false);
    }

    /// <summary>
    /// 打开界面动画结束后
    /// </summary>
    public override void OnFinishTweenScale()
    {
        base.OnFinishTweenScale();
    }
    /// <summary>
    /// 卸载
    /// </summary>
    /// <param name="panelName"></param>
    public override void UnLoad(string panelName)
    {
        // The base unload runs first, then any UIEffectPanel the panel manager still returns is
        // unloaded too; when there is none, that step is skipped.
        base.UnLoad(panelName);
        UIEffectPanel effPanel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;

        if (effPanel != null)
        {
            effPanel.UnLoad(Panels.UIEffectPanel);
        }
        UIUtility.SwitchUI(false, true);
    }
    /// <summary>
    /// 返回主界面
    /// </summary>
    /// <param name="btn"></param>
    public void Back2FuncPanelBtn(GameObject btn)
    {
        // Goes through this panel's own UnLoad override, so the effect panel cleanup and the
        // SwitchUI call also run.
        this.UnLoad(Panels.PartnerPanel);
    }
    /// <summary>
    /// Returns the BeastPanel registered at the same path Init used, so it depends on Init having
    /// run.
    /// </summary>
    public BeastPanel GetBeastPanel()
    {
       return this.FindSubObject<BeastPanel>(mBeastPanel);
    }

}
