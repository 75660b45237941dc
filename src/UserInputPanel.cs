/*
 * Dialog with a title and a text field. SetInputPanel clears the field and the old callbacks,
 * stores the new OK and cancel callbacks and shows the panel. OK passes the typed text to its
 * callback and then hides; cancel hides first and then calls its callback with null.
 */
using UnityEngine;

public class UserInputPanel : PanelBase
{ 
    //子控件
    private const string mTitleLabel = "ActiveGameRegion/TitleLabel";
    private const string mInput = "ActiveGameRegion/ActiveCodeInput";
    private const string mOkButton = "ActiveGameRegion/Btn_OK";
    private const string mCancelButton = "ActiveGameRegion/Btn_Cancel";

    private OnClickCallback CallbackOK = null;
    private OnClickCallback CallbackCancel = null;

    // Init
    public override void Init()
    {
        base.Init();

        // add sub object
        this.AddSubObject<UILabel>(mTitleLabel);
        this.AddSubObject<UIInput>(mInput);
        this.AddSubObject<UIButton>(mOkButton);
        this.AddSubObject<UIButton>(mCancelButton);
    }


    // Show
    public override void Show(bool enable)
    {
        base.Show(enable);
    }

    // Hide
    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    //事件响应函数
    void Start() // 类似Awake，Init，是Init后才执行的
    {
        UIInput input = this.FindSubObject<UIInput>(mInput);
        // Start clears the field once; SetInputPanel clears it again for each new use.
        input.value = string.Empty;

        // 增加点击回调
        UIButton button = this.FindSubObject<UIButton>(mOkButton);
        UIEventListener.Get(button.gameObject).onClick += this.OnClickBtnOK;

        button = this.FindSubObject<UIButton>(mCancelButton);
        UIEventListener.Get(button.gameObject).onClick += this.OnClickBtnCancel;
    }

    // 设置界面内容
    public void SetInputPanel(string titleText, OnClickCallback clickOk, OnClickCallback clickCancel)
    {
		// Clearing first drops the callbacks from the previous use, so they never fire for this
		// one.
		ClearDelegate();
		this.FindSubObject<UILabel>(mTitleLabel).text = titleText;
		CallbackOK = clickOk;
		CallbackCancel = clickCancel;
		this.Show(true);
    }

    // 点击确定
    public void OnClickBtnOK(GameObject btn)
    {
        UIInput input = this.FindSubObject<UIInput>(mInput);

        // The callback receives the field's string value as its object argument.
        if (CallbackOK != null)
            CallbackOK(input.value);

        this.Hide(true);  // 上边回调函数会报错, 要放在后边调用
    }

    // 点击取消
    public void OnClickBtnCancel(GameObject btn)
    {
        this.Hide(true);

        // Cancel always passes null as the argument.
        if(CallbackCancel != null)
            CallbackCancel(null);
    }

    public void ClearDelegate()
    {
        UIInput input = this.FindSubObject<UIInput>(mInput);
        input.value = string.Empty;

        // 清空委托
        while (CallbackOK != null)
        {
            // Removing a delegate from itself leaves null, so each loop ends after one pass, even
            // for a multicast delegate.
            CallbackOK -= CallbackOK;
        }
        while (CallbackCancel != null)
        {
            CallbackCancel -= CallbackCancel;
        }
    }

    public delegate void OnClickCallback(object param);
}
