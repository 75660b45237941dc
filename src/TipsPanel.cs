/*
 * Confirmation dialog whose buttons report to TipsManager. SetTipsUI chooses which buttons appear
 * and fills in the title and content; a tip with no buttons closes itself after three seconds by
 * acting as an OK click. The Hide override does nothing, so the panel closes only through HideEx,
 * which also restores the default button texts. Enabling and disabling the panel switches between
 * the higher and the normal UI camera.
 */
using UnityEngine;

public class TipsPanel : PanelBase
{
    //子控件
    private const string mTitleLabel = "Anchor_Top/TitleLabel";
    private const string mContentLabel = "Anchor_Center/ContentLabel";
    private const string mOkButton = "Anchor_Bottom/0_OKButton";
    private const string mOkButtonLabel = "Anchor_Bottom/0_OKButton/Label";
    private const string mCancelButton = "Anchor_Bottom/1_CancelButton";
    private const string mCancelButtonLabel = "Anchor_Bottom/1_CancelButton/Label";
    private const string mButtonGrid = "Anchor_Bottom";

    //常量
    private const string stringConst_Ok = "确定";
    private const string stringConst_No = "取消";

    private float autoCloseTime=0f;
    private UIGrid buttonGrid;
	
    //自定义方法

    public void Awake()
    {
        // this panel showed in begining
        base.Hide(true);
    }

    // Init
    public override void Init()
    {
        base.Init();

        // add sub object
        this.AddSubObject<UILabel>(mTitleLabel);
        this.AddSubObject<UILabel>(mContentLabel);
        this.AddSubObject<UIButton>(mOkButton);
        this.AddSubObject<UILabel>(mOkButtonLabel);
        this.AddSubObject<UIButton>(mCancelButton);
        this.AddSubObject<UIButton>(mCancelButtonLabel);
        this.AddSubObject<UIGrid>(mButtonGrid);
    }

    // Show
    public override void Show(bool active)
    {
        base.Show(active);
        // The layer depends on whether MainPanel can be found: the higher layer if it can, the
        // normal layer if not.
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (mainPanel == null)
        {
            UIControl.Instance.SetNormalUILayer(gameObject, transform);
        }
        else
        {
            UIControl.Instance.SetHigherUILayer(gameObject, transform);
        }
    }

    // Hide
    public override void Hide(bool disable)
    {
        //隐藏面板，请调用HideEx
    }

    public void HideEx()
    {
        // Calls the base Hide, because this class's own Hide override does nothing.
        base.Hide(true);
        this.SetButtonsLabel(stringConst_Ok, stringConst_No);
    }

    //事件响应函数
    void Start() // 类似Awake，Init，是Init后才执行的  
    {
        // 增加点击回调
        UIButton button = this.FindSubObject<UIButton>(mOkButton);
        // The handlers are static TipsManager methods, so dialog outcomes are handled there rather
        // than in this panel.
        UIEventListener.Get(button.gameObject).onClick += TipsManager.OnOKButtonClick;

        button = this.FindSubObject<UIButton>(mCancelButton);
        UIEventListener.Get(button.gameObject).onClick += TipsManager.OnCancelButtonClick;

    }

    //界面方法
    public void SetButtonsLabel(string okButtonLabel, string cancelButtonLabel = stringConst_No)
    {
        // When only the OK text is passed, the cancel button gets the default cancel text.
        UILabel label = null;
        label = this.FindSubObject<UILabel>(mOkButtonLabel);
        label.text = okButtonLabel;

        label = this.FindSubObject<UILabel>(mCancelButtonLabel);
        label.text = cancelButtonLabel;
    }


    public void SetTipsUI(string strTitle, string strContent, ConfirmTipsType type)
    {
        UIButton cancelButton = this.FindSubObject<UIButton>(mCancelButton);
        UIButton okButton = this.FindSubObject<UIButton>(mOkButton);
        UIGrid gird = this.FindSubObject<UIGrid>(mButtonGrid);

        switch (type)
        {
            case ConfirmTipsType.Ok_Button:
                // The grid is optional; if it is missing, only its position and layout are
                // skipped, and the buttons are still toggled.
                if (gird)
                {
                    gird.transform.localPosition = new Vector3(0f, -103f, 0f);
                    gird.Reposition();
                }

                cancelButton.gameObject.SetActive(false);
                okButton.gameObject.SetActive(true);
                break;
            case ConfirmTipsType.Cancel_Ok_Button:
                if (gird)
                {
                    // The single-button and two-button layouts use the same y and differ only in
                    // x, which is 100 further left for two buttons.
                    gird.transform.localPosition = new Vector3(-100f, -103f, 0f);
                    gird.Reposition();
                }

                cancelButton.gameObject.SetActive(true);
                okButton.gameObject.SetActive(true);
                break;
            case ConfirmTipsType.No_Button:

                 //3秒自动关闭
                this.Invoke("LateAutoClose",3f);

                cancelButton.gameObject.SetActive(false);
                okButton.gameObject.SetActive(false);
                break;
            // Any other type leaves both buttons as the previous call set them.
            default:
                break;
        }

        // Title and content labels are null-checked, so a missing label just leaves that text
        // unset.
        UILabel labelTitle = this.FindSubObject<UILabel>(mTitleLabel);
        if (null != labelTitle)
        {
            labelTitle.text = strTitle;
        }

        UILabel labelContent = this.FindSubObject<UILabel>(mContentLabel);
        if (null != labelContent)
        {
            labelContent.text = strContent;
        }

        //关闭等待加载界面
        if (UIControl.GetPanel("WaitLoadingPanel") != null)
        {
            // The waiting panel is hidden whenever a tip is set up, if that panel exists.
            UIControl.GetPanel("WaitLoadingPanel").Hide(true);
        }
    }

    //更新内容区域
    public void SetContentLabel(string strContent)
    {
        UILabel contentLabel = this.FindSubObject<UILabel>(mContentLabel);
        if (null != contentLabel)
        {
            contentLabel.text = strContent;
        }
    }

    private void LateAutoClose()
    {
        // Passes null as the clicked object to the same handler the OK button uses.
        TipsManager.OnOKButtonClick(null);
    }

    void OnEnable()
    {
        // Showing the tip brings up the higher UI camera, and hiding it returns to the normal one.
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }
}
