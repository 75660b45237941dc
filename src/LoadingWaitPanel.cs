/*
 * Shows a wait panel with a spinning icon that closes itself after a timeout. Show sets the label
 * to dictionary text 101016, records the time and turns the check on. Update rotates waitBg and
 * hides the panel once intervalTime seconds have passed since Show. Hide turns the check off, so
 * an early Hide cancels the timeout.
 */
using UnityEngine;

public class LoadingWaitPanel : PanelBase
{
    public Transform waitBg;
    private bool isStartCheck= false;
    private float startTime = Time.time;
    public const int intervalTime = 15;

    public override void Init()
    {
        base.Init();
        this.AddSubObject<UILabel>("Label");
    }

    public override void Show(bool active)
    {

        // Other panels are cleared and the main panel re-shown only in the main UI, and only while
        // the new-player guide has not ended.
        if (UIControl.Instance.mUIType == UIControl.UIType.Main
            && !NewPlayerGuideControl.IsGuideEnd)
        {
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
            UIControl.Instance.PanelManager.HideAllPanel(true);
            
            PanelBase panel = UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel);
            if (null != panel)
            {
                panel.Show(true);
            }
        }
        
        base.Show(active);

        UILabel label = FindSubObject<UILabel>("Label");
        label.text = Config.GetDictionary(101016)._CN;
        startTime = Time.time;
        isStartCheck = true;       
    }

    public void  SetText(string text)
    {
        UILabel label = FindSubObject<UILabel>("Label");

        label.text = text;
    }

    public override void Hide(bool disable = true)
    {
        base.Hide(disable);
        isStartCheck = false;
    }


    void Update()
    {
        if (waitBg)
        {
            // 900 degrees per second is two and a half turns each second.
            waitBg.Rotate(Vector3.forward, 900 * Time.deltaTime);
        }
        // With a Show at 100 s and intervalTime 15, the panel hides on the first frame after 115
        // s, unless Hide has run first.
        if (Time.time > startTime + intervalTime && isStartCheck)
        {
            if (GameManager.Instance.logoutState == GameManager.Enum_BackLogoutState.BackLogout_SelectRole)
            {
                // A timeout while backing out to role selection is turned into the
                // role-select-failed game state before the panel hides.
                GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_SelectRoleFailed;
            }
            Hide(true);
            
        }

    }
}
