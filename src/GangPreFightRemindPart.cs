/*
 * Shows how long remains until the guild battle, plus an enter button for guild members once the
 * battle has started. Init sets the starting label and button state, and each SelfUpdatePreSecond
 * call rewrites both from GangManager and PersonControl. Clicking the button opens a confirm tip,
 * and only its confirm callback sends the scene-entry request.
 */
using UnityEngine;
using selnero.message;

/** 
* 帮战通知页, 在主界面上显示剩余时间
* 
*/
public class GangPreFightRemindPart : PanelBase {

    private const string mTimeLabelPath = "1_TimeLabel";
    private const string mComeInBtnPath = "2_Btn";

    private UILabel timeLabel;
    private UIImageButton comeInBtn;

    public override void Init()
    {
        timeLabel = this.AddSubObject<UILabel>(mTimeLabelPath);
        if (PersonControl.Instance.gangId <= 0)
        {
            // This text stays only until an update reaches one of its three label branches.
            timeLabel.text = Config.GetDictionary(6633)._CN;
        }
        comeInBtn = this.AddSubObject<UIImageButton>(mComeInBtnPath);

        UIEventListener.Get(comeInBtn.gameObject).onClick += OnComeInBtnClick;
        
        // 隐藏进入区域帮战的按钮
        NGUITools.SetActive(comeInBtn.gameObject,
            PersonControl.Instance.gangId > 0 && GangManager.Instance.GangPreFightStart);
    }

    /// <summary>
    /// The checks run in order: in progress, then 5 minutes (300 s) or less, then remaining times
    /// between 0 and 334800 s. Larger values keep the previous text.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        // 帮会战中
        if (GangManager.Instance.GangPreFightStart)
        {
            timeLabel.text = Config.GetDictionary(522700)._CN;
        }
        // 剩余时间小于5分钟
        else if (GangManager.Instance.GangPreFightLeftSec <= 300)
        {
            // Zero and negative remaining times also land here, because this test runs before the
            // range check.
            timeLabel.text = Config.GetDictionary(522701)._CN;
        }
        // 显示剩余时间
        else if (
        GangManager.Instance.GangPreFightLeftSec < 334800
        && GangManager.Instance.GangPreFightLeftSec > 0)
        {
            // The remaining seconds are formatted by GetFormatStrTime and passed in as {0}.
            timeLabel.text = string.Format(Config.GetDictionary(522702)._CN,
                TimeStamp.GetFormatStrTime((float)GangManager.Instance.GangPreFightLeftSec, 1));
        }
        
        // 隐藏进入区域帮战的按钮
        bool btnEnabled = null != PersonControl.Instance;
        // Short-circuiting means gangId is read only when PersonControl.Instance is non-null.
        btnEnabled = btnEnabled && PersonControl.Instance.gangId > 0;
        btnEnabled = btnEnabled && GangManager.Instance.GangPreFightStart;
        NGUITools.SetActive(comeInBtn.gameObject, btnEnabled);
    }

    private void OnComeInBtnClick(GameObject button)
    {
        // State is checked again on click because it may have changed since the last tick.
        if (PersonControl.Instance.gangId > 0 && GangManager.Instance.GangPreFightStart)
        {
            // Nothing is sent from here; the entry request waits for the player to confirm in this
            // tip.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6600)._CN,
                ConfirmTipsType.Cancel_Ok_Button,
                delegate()
                {
                    GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.preFight, 0);
                }, null);
        }
    }
}
