/*
 * Edits the gang notice: Show copies the current notice into the input and remembers it. The OK
 * button validates the text and asks GangModel to change the notice only when it differs, while
 * cancel and close just hide the panel.
 */
using System;
using UnityEngine;
using selnero.message;

public class GangChangeNoticePanel : PanelBase
{
    //输入框最大允许输入的字符数量
    private const int inputMaxChar = 60;
    //节点描述
    private const string notifyInputPath = "1_Input";
    //确定按钮
    private const string okButtonPath = "2_Buttons/0_OKButton";
    //取消按钮
    private const string cancelButtonPath = "2_Buttons/1_CancelButton";
    //关闭按钮
    private const string closeButtonPath = "BackgroundPart/1_BackBtn";
    //Input输入组件
    private UIInput notifyInput = null;
    //节点确认按钮
    private UIImageButton okButton = null;
    //节点取消按钮
    private UIImageButton cancelButton = null;
    //关闭界面按钮
    private UIButton closeButton = null;
    //进入面板之前帮派公告字符信息
    private string existValue = string.Empty;
    public override void Init()
    {
        try
        {
            base.Init();
            notifyInput = AddSubObject<UIInput>(notifyInputPath);
            okButton = AddSubObject<UIImageButton>(okButtonPath);
            UIEventListener.Get(okButton.gameObject).onClick = OnSureClickHandle;
            cancelButton = AddSubObject<UIImageButton>(cancelButtonPath);
            UIEventListener.Get(cancelButton.gameObject).onClick = OnCancleClickHandle;
            closeButton = AddSubObject<UIButton>(closeButtonPath);
            // Close uses the button's onClick delegate list, while OK and cancel use
            // UIEventListener.
            EventDelegate.Add(closeButton.onClick, OnCloseButtonClick);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 显示或隐藏
    /// </summary>
    /// <param name="enable">true表示显示</param>
    public override void Show(bool enable)
    {
        try
        {
            base.Show(enable);
            // Without gang details the input keeps whatever it held before.
            if (GangManager.Instance.MyGangDetail != null)
            {
                notifyInput.value = GangManager.Instance.MyGangDetail.GangNotice;
                // Remembered so that OK can skip the request when the text is unchanged.
                existValue = GangManager.Instance.MyGangDetail.GangNotice;
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 确定
    /// </summary>
    /// <param name="button"></param>
    private void OnSureClickHandle(GameObject button)
    {
        try
        {
            string notifyValue = notifyInput.value;
            // Empty text is refused by refocusing the input, with no tip.
            if (string.IsNullOrEmpty(notifyValue))
            {
                notifyInput.isSelected = true;
                return;
            }
            // Length is counted in UTF-16 chars: 61 or more shows a red tip and refocuses the
            // input, while exactly 60 passes.
            if (notifyValue.Length > inputMaxChar)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6622)._CN, Color.red);
                notifyInput.isSelected = true;
                return;
            }
            if (!notifyValue.Equals(existValue))
            {
                GangModel.instance.ReqChangeNotice(notifyValue);
            }
            // Hides whether or not a request was sent.
            Hide(true);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    //取消修改公告
    private void OnCancleClickHandle(GameObject button)
    {
        Hide(true);
    }
    //关闭当前界面显示
    private void OnCloseButtonClick()
    {
        Hide(true);
    }
}
