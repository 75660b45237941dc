/*
 * Shows a countdown reminder before a gang fight. The label is refreshed once per second from
 * GangManager's remaining seconds, and the joystick is disabled while the panel is shown. Closing
 * the panel unloads it and restores the joystick.
 */
using UnityEngine;
using SHJXCORE;
using SHJXCORE.Utils;

public class GangPreFightRemindPanel : PanelBase
{
    const string mCloseBtn = "3_CloseBtn";
    const string mTimeLabel = "1_TimeLabel";

    UIButton closeBtn;

    UILabel timeLabel;

    public GangPreFightRemindPanel()
    {

    }

    // Use this for initialization
    public override void Init()
    {
        base.Init();

        closeBtn = AddSubObject<UIButton>(mCloseBtn);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

        timeLabel = AddSubObject<UILabel>(mTimeLabel);
    }

    public override void Show(bool active)
    {
        base.Show(active);

        MainCameraCtrl.SetJoyStickStatus(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    protected override void SelfUpdatePreSecond()
    {
        // At zero or below, the label keeps whatever text it showed last.
        if (GangManager.Instance.GangPreFightLeftSec > 0)
        {
            timeLabel.text = string.Format(Config.GetDictionary(522777)._CN, TimeStamp.GetFormatStrTime((float)GangManager.Instance.GangPreFightLeftSec, 1));
        }
    }

    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangPreFightRemindPanel);

        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        // The joystick stays disabled while the chat panel is still open over the scene.
        if (null != chatPanel && chatPanel.IsShown == true)
        {
            MainCameraCtrl.SetJoyStickStatus(false);
        }
        else
        {
            MainCameraCtrl.SetJoyStickStatus(true);
        }
    }
}
