/*
 * Death screen for the gang daily fight, showing a revive countdown, the killer's name and a
 * paid-revive button. InitReliveData stores the cost, writes the cooldown into
 * PersonControl.ReliveLeftSec and shows the panel. SelfUpdatePreSecond then redraws the countdown
 * from that shared value every second. Show hides the rest of the UI and greys the camera, and
 * UnLoad reverses both. The revive button checks gold, asks for confirmation and sends the revive
 * request only if the player is still dead.
 */
using UnityEngine;
using SHJXCORE;

public class GangDailyFightDeadPanel : PanelBase
{
    const string mCostReliveBtn = "2_CostReliveButton";
    const string costButtonLabelPath = "2_CostReliveButton/1_Label";
    const string mTimeLabel = "1_WaitPart/1_TimeLabel";
    const string mKillerName = "0_KillerName";

    int cost;
    UILabel costBtnLabel;
    UILabel timeLabel;

    public GangDailyFightDeadPanel()
    {
    }

    public override void Init()
    {
        try
        {
            base.Init();

            UIImageButton costBtn = AddSubObject<UIImageButton>(mCostReliveBtn);
            UIEventListener.Get(costBtn.gameObject).onClick = OnClickCostReliveBtn;
            costBtnLabel = AddSubObject<UILabel>(costButtonLabelPath);
            timeLabel = AddSubObject<UILabel>(mTimeLabel);
            // Registered here so that InitReliveData can later find the killer label with
            // FindSubObject.
            AddSubObject<UILabel>(mKillerName);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void InitReliveData(int reliveCd, int cost) // 复活cd
    {
        try
        {
            this.cost = cost;
            PersonControl.Instance.ReliveLeftSec = reliveCd;
            // The countdown lives in PersonControl, not in this panel, and is read back every
            // second in SelfUpdatePreSecond.
            timeLabel.text = PersonControl.Instance.ReliveLeftSec + string.Empty;

            UILabel killerNameLabel = FindSubObject<UILabel>(mKillerName);
            killerNameLabel.text = GangManager.Instance.KillerName;

            // The cost is inserted into the localized format text from dictionary entry 7054.
            costBtnLabel.text = string.Format(Config.GetDictionary(7054)._CN, cost);

            // Takes the revive type from the current scene's config; without a config, the
            // existing ReliveType is kept.
            SceneBase sceneConfig = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);                       
            if (null != sceneConfig)
            {
                PersonControl.Instance.ReliveType = sceneConfig.reliveType;                
            }
            

            Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    protected override void SelfUpdatePreSecond()
    {
        if (null != timeLabel)
        {
            // Negative values are clamped, so a remaining count of -2 displays as "0".
            timeLabel.text = (PersonControl.Instance.ReliveLeftSec >= 0 ? PersonControl.Instance.ReliveLeftSec : 0) + string.Empty;
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // Hides other UI and greys the camera whatever value active has.
        UIUtility.SwitchUI(false);
        MainCameraCtrl.Instance.Grayscale(true);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
        MainCameraCtrl.Instance.Grayscale(false);
    }

    public void OnClickCostReliveBtn(GameObject btn)
    {
        try
        {
            if (PersonControl.Instance.GetPlayerGold() >= cost)
            {

                // Gold is checked when the button is clicked; the confirm callback then sends a
                // cost revive.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7060)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate { SendReliveMsg(SceneManager.ReliveType.CostRelive); }, null);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301651)._CN, Color.red, 0);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    // 发送复活消息
    void SendReliveMsg(SceneManager.ReliveType t)
    {
        // If the player has left the dead status before confirming, nothing is sent.
        if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
        {
            SceneManager.Instance.SendResurgenceMsg(t);
        }
    }

    public void Close()
    {
        try
        {
            // Unloading through UnLoad runs the override above, which restores the UI and removes
            // the greyscale.
            UnLoad(Panels.GangDailyFightDeadPanel);            
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
}
