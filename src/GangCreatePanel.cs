/*
 * Lets the player name a new gang and pick a camp, then checks level, bank money, word validity
 * and name content before sending the create request. GangCampId starts at 0, and the camp toggles
 * set it to 1 or 2 when switched on. A sent request, cancel and close all destroy the panel.
 */
using UnityEngine;

public class GangCreatePanel : PanelBase
{
    //帮派名字最大字符数限制
    private const int gangNameMaxChar = 12;
    //关闭按钮路径
    private const string closeButtonPath = "BackgroundPart/1_BackBtn";
    //输入框
    private const string inputPath = "1_GangInput";
    //蜀山阵营
    private const string shuShanTogglePath = "2_CampPart/1_ShuShanCamp";
    //昆仑阵营
    private const string kunLunTogglePath = "2_CampPart/2_KunLunCamp";
    //确定消息发送
    private const string confirmButtonPath = "3_Bottoms/0_OKButton";
    //取消消息发送
    private const string cancelButtonPath = "3_Bottoms/1_CancelButton";
    //帮派名字提示符
    private const string gangNameTipsPath = "Titles/GangNameTip";

    //帮派内容输入内容
    private UIInput input = null;
    //蜀山帮派
    private UIToggle shuShanToggle = null;
    //昆仑帮派
    private UIToggle kunLunToggle = null;
    //确定发送组件
    private UIImageButton confirmButton = null;
    //退出当前界面
    private UIImageButton cancelButton = null;
    //退出当前界面
    private UIButton closeButton = null;
    //帮派阵营
    private int GangCampId { get; set; }
    public override void Init()
    {
        try
        {
            base.Init();
            input = AddSubObject<UIInput>(inputPath);
            // Input is capped at 12 characters; the content check below can still refuse the name.
            input.characterLimit = gangNameMaxChar;
            GangCampId = 0;
            shuShanToggle = AddSubObject<UIToggle>(shuShanTogglePath);
            EventDelegate.Add(shuShanToggle.onChange, OnShuShanCampButtonClick);
            kunLunToggle = AddSubObject<UIToggle>(kunLunTogglePath);
            EventDelegate.Add(kunLunToggle.onChange, OnKunLunCampButtonClick);
            confirmButton = AddSubObject<UIImageButton>(confirmButtonPath);
            UIEventListener.Get(confirmButton.gameObject).onClick = OnConfirmClickHandle;
            cancelButton = AddSubObject<UIImageButton>(cancelButtonPath);
            UIEventListener.Get(cancelButton.gameObject).onClick = OnCancelClickHandle;
            closeButton = AddSubObject<UIButton>(closeButtonPath);
            UIEventListener.Get(closeButton.gameObject).onClick = OnCancelClickHandle;
            UILabel gangNameTipsLabel = AddSubObject<UILabel>(gangNameTipsPath);
            if (null != gangNameTipsLabel)
            {
                // Tip shows the amount from GetCreateGangYuanBaoLimit inside full-width
                // parentheses.
                gangNameTipsLabel.text = "（" + string.Format(Config.GetDictionary(522768)._CN, GangManager.GetCreateGangYuanBaoLimit()) + "）";
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }
    #region ---帮派阵营选择---
    void OnShuShanCampButtonClick()
    {
        // onChange fires when a toggle turns on and when it turns off; only turning on sets the
        // camp, so turning one off keeps the previous value.
        if (UIToggle.current.value)
        {
            GangCampId = 1;
        }
    }
    void OnKunLunCampButtonClick()
    {
        if(UIToggle.current.value)
        {
            GangCampId = 2;
        }
    }
    #endregion
    /// <summary>
    /// 发送帮派申请
    /// </summary>
    /// <param name="button"></param>
    private void OnConfirmClickHandle(GameObject button)
    {
        //建立帮派等级限制:
        if (PersonControl.Instance.level < GangManager.GetCreateGangLevelLimit())
        {
            // Players below the level limit are stopped before any input checks.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500042)._CN, Color.red);
            return;
        }
        //建立帮派元宝限制
        if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney < GangManager.GetCreateGangYuanBaoLimit() )
        {
            // Bound and unbound bank money are added together: 300 + 200 against a limit of 600
            // fails.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500111)._CN, Color.red);
            return;
        }

        if(null == input) { return; }
        UILabel inputLabel = input.GetComponentInChildren<UILabel>();
        // A failing word check clears the input without a tip.
        if (null != inputLabel && null != input &&
            !InputContentCheck.CheckWordInvaild(input.value, inputLabel.bitmapFont, true))
        {
            input.value = string.Empty;
            return;
        }
        // Succsess sends the request and destroys the panel; empty or wrong-length names get the
        // fixed 2-to-6-character tip, and any other code gets a dictionary tip.
        InputContentCheck.CheckRetCode retType = InputContentCheck.CheckInputContent(input.value, InputContentCheck.CheckSourceType.Game);
        switch (retType)
        {
            case InputContentCheck.CheckRetCode.Succsess:
                // GangCampId is the camp chosen with the toggles, 0 when none was.
				GangModel.instance.ReqCreateGang(input.value, 3, GangCampId);
                // The panel is destroyed right after sending, so nothing here waits for the
                // result.
                Destroy(this.gameObject);
                break;
            case InputContentCheck.CheckRetCode.EmptyError:
            case InputContentCheck.CheckRetCode.NameLengthError:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, "请使用2~6个汉字长度字符命名", Color.red);

                break;
            default:
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1140)._CN, Color.red);
                break;
        }
    }
    //取消发送
    private void OnCancelClickHandle(GameObject button)
    {
        // Cancel and close share this handler and destroy the panel without sending anything.
        Destroy(this.gameObject);
    }
}
