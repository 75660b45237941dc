/*
 * Shows the death screen for a gang fight, where paid revival is the only button. Init picks the
 * revival price and the countdown start from two constant tables indexed by how many times the
 * player has been killed. ShowPanel fills the labels with those values, and Update repaints the
 * countdown each frame. A paid revival asks for confirmation and is sent only while the player
 * still has the dead status.
 */
using UnityEngine;
using SHJXCORE;

public class GangFightDeadPanel : PanelBase
{
    private const string mCostReliveBtn = "2_CostReliveButton";
    private const string costButtonLabelPath = "2_CostReliveButton/1_Label";
    private const string mTimeLabel = "1_WaitPart/1_TimeLabel";
    private const string mKillerName = "0_KillerName";


    /// <summary>
    /// Price chosen in Init and only formatted by ShowPanel; it stays 0 when the first table entry
    /// is not positive.
    /// </summary>
    private int costIngotNum = 0;
    UILabel costBtnLabel;

    public override void Init()
    {
        try
        {
            base.Init();

            UIImageButton costReliveBtn = AddSubObject<UIImageButton>(mCostReliveBtn);
            UIEventListener.Get(costReliveBtn.gameObject).onClick = OnClickCostReliveBtn;
            costBtnLabel = AddSubObject<UILabel>(costButtonLabelPath);
            AddSubObject<UILabel>(mTimeLabel);
            AddSubObject<UILabel>(mKillerName);


            // Picks the last positive entry whose index is below BeKilledNum + 1, stopping at the
            // first entry of zero or less. Example: with {10, 20, 50, 0} and BeKilledNum 1,
            // indices 0 and 1 are read and the price is 20; with BeKilledNum 5 the walk stops at
            // the 0 and the price stays 50.
            int existKilledNum = GangManager.Instance.BeKilledNum + 1;
            Constant constant = Config.GetConstant("gang_fight_relive_cost");
            int[] paramArray = constant.constant7;
            for (int i = 0; i < paramArray.Length; i++)
            {
                if (paramArray[i] <= 0)
                {
                    break;
                }
                if (i < existKilledNum)
                {
                    costIngotNum = paramArray[i];
                }
                else
                {
                    break;
                }

            }

            // The same walk over the revival-time table sets the countdown start; an empty table
            // or a non-positive first entry leaves ReliveLeftSec as it was.
            constant = Config.GetConstant("gang_fight_relive_time");
            paramArray = constant.constant7;
            for (int i = 0; i < paramArray.Length; i++)
            {
                if (paramArray[i] <= 0)
                {
                    break;
                }
                if (i < existKilledNum)
                {
                    PersonControl.Instance.ReliveLeftSec = paramArray[i];
                }
                else
                {
                    break;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void ShowPanel(string killer)
    {
        try
        {
            UILabel gui = FindSubObject<UILabel>(mKillerName);
            gui.text = killer;

            UILabel timerGUI = FindSubObject<UILabel>(mTimeLabel);
            timerGUI.text = PersonControl.Instance.ReliveLeftSec + string.Empty;

            costBtnLabel.text = string.Format(Config.GetDictionary(7054)._CN, costIngotNum);

            SceneBase sceneBase = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            // Without a scene record, PersonControl.Instance.ReliveType keeps its earlier value.
            if (sceneBase != null)
            {
                PersonControl.Instance.ReliveType = sceneBase.reliveType;
            }

            Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false);
        MainCameraCtrl.Instance.Grayscale(true);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        // While the gang-fight finish panel exists, the main UI stays hidden for it; the camera
        // grayscale is turned off either way.
        GangPkFinishPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.GangFightFinishPanel) as GangPkFinishPanel;
        if (panel == null)
        {
            UIUtility.SwitchUI(true);
        }

        
        MainCameraCtrl.Instance.Grayscale(false);
    }

    void Update()
    {
        UILabel timerGUI = FindSubObject<UILabel>(mTimeLabel);
        if (null != timerGUI)
        {
            timerGUI.text = (PersonControl.Instance.ReliveLeftSec >= 0 ? PersonControl.Instance.ReliveLeftSec : 0) + string.Empty;
        }
    }

    public void OnClickCostReliveBtn(GameObject btn)
    {
        try
        {
            if (PersonControl.Instance.GetPlayerGold(true) >= costIngotNum)
            {
                // The gold check runs before the dialog, and the request is sent only from its OK
                // callback.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7060)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    SendReliveMsg(SceneManager.ReliveType.CostRelive);

                });
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301651)._CN, Color.red);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SendReliveMsg(SceneManager.ReliveType t)
    {
        // The dead-status check covers a confirmation accepted after the player is no longer dead;
        // in that case nothing is sent.
        if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
        {
            SceneManager.Instance.SendResurgenceMsg(t);
        }
    }

    public void Close()
    {
        try
        {
            UnLoad(Panels.GangFightDeadPanel);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
