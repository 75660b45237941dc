/*
 * Shows the death screen: Init registers the buttons and labels with the panel and reads the
 * Relive_Param constant for the paid-revival price and the countdown start. ShowPanel reads the
 * current scene's reliveType bit mask to decide which revival buttons appear. Update repaints the
 * countdown from PersonControl.Instance.ReliveLeftSec every frame, clamped at zero. Button
 * handlers turn a choice into a resurgence request through SceneManager, except leaving an
 * activity scene, which starts the copy-scene quit timer and closes the panel. Show and UnLoad
 * hide and restore the main UI and the camera grayscale as a pair.
 */
using System;
using UnityEngine;
using SHJXCORE;

public class DeadPanel : PanelBase
{
    /// <summary>
    /// Bit flags combined in SceneBase.reliveType; a scene allows every revival mode whose bit is
    /// set, so for example 3 means point and paid revival.
    /// </summary>
    public static readonly int SCENE_RELIVE_TYPE_POINT = 1;
    public static readonly int SCENE_RELIVE_TYPE_COST = 2;
    public static readonly int SCENE_RELIVE_TYPE_BUFF = 4;
    public static readonly int SCENE_RELIVE_TYPE_SKILL = 8;
    public static readonly int SCENE_RELIVE_TYPE_CHANGESCENE = 16;

    private const string mChangeSceneReliveBtn = "ChangeSceneReliveButton";
    private const string mPointReliveBtn = "PointReliveButton";
    private const string mCostReliveBtn = "CostReliveButton";
    private const string costReliveBtnLabelPath = "CostReliveButton/TipLabel";
    private const string mLeaveSceneBtn = "LeaveSceneButton";
    private const string mTimeLabel = "TimeLabel";
    private const string mKillerName = "KillerName";
    private const string mChangeSceneObj = "ChangeSceneObj";
    private const string mReliveObj = "ReliveObj";
    private const string mLoseObj = "LoseObj"; 
    /// <summary>
    /// Relive_Param row kept from Init, so the paid-revival click checks gold against the same
    /// constant2 that is shown on the button label.
    /// </summary>
    private Constant reliveTbl;

    /// <summary>
    /// Copied from the scene config in ShowPanel; -1 until then.
    /// </summary>
    private int reliveType = -1;

    public override void Init()
    {
        // Only UnityException is caught and logged here; any other exception thrown during setup
        // propagates to the caller.
        try
        {
            base.Init();

            UIImageButton changeSceneReliveBtn = AddSubObject<UIImageButton>(mChangeSceneReliveBtn);
            UIEventListener.Get(changeSceneReliveBtn.gameObject).onClick = OnClickChangeSceneReliveBtn;

            UIImageButton pointReliveBtn = AddSubObject<UIImageButton>(mPointReliveBtn);
            UIEventListener.Get(pointReliveBtn.gameObject).onClick = OnClickPointReliveBtn;

            UIImageButton costReliveBtn = AddSubObject<UIImageButton>(mCostReliveBtn);
            UIEventListener.Get(costReliveBtn.gameObject).onClick = OnClickCostReliveBtn;

            UIImageButton leaveSceneBtn = AddSubObject<UIImageButton>(mLeaveSceneBtn);
            UIEventListener.Get(leaveSceneBtn.gameObject).onClick = OnClickLeaveSceneBtn;

            AddSubObject<UILabel>(mTimeLabel);

            AddSubObject<UILabel>(mKillerName);

            UILabel btnLabel = AddSubObject<UILabel>(costReliveBtnLabelPath);
            Constant constant = Config.GetConstant("Relive_Param");
            // The price text comes from dictionary entry 7067 with constant2 inserted, and it is
            // set only here, not in ShowPanel.
            btnLabel.text = string.Format(Config.GetDictionary(7067)._CN, constant.constant2);

            AddSubObject<Transform>(mReliveObj);
            AddSubObject<Transform>(mLoseObj);
            AddSubObject<Transform>(mChangeSceneObj);
            reliveTbl = Config.GetConstant("Relive_Param");
            // Seeds the countdown the panel displays; a constant5 that Convert.ToInt32 cannot
            // convert throws an exception that is not a UnityException, so the handler below does
            // not catch it.
            PersonControl.Instance.ReliveLeftSec = Convert.ToInt32(reliveTbl.constant5);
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
            SceneBase sceneBase = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            reliveType = sceneBase.reliveType;
            // The scene's mask is also published on PersonControl.Instance.
            PersonControl.Instance.ReliveType = reliveType;

            UILabel gui = FindSubObject<UILabel>(mKillerName);
            gui.text = killer;

            UILabel timerGUI = FindSubObject<UILabel>(mTimeLabel);
            timerGUI.text = PersonControl.Instance.ReliveLeftSec + string.Empty;


            Transform reliveObj = FindSubObject<Transform>(mReliveObj);
            Transform loseObj = FindSubObject<Transform>(mLoseObj);
            Transform changeSceneObj = FindSubObject<Transform>(mChangeSceneObj);

            UIImageButton changeSceneReliveBtn = FindSubObject<UIImageButton>(mChangeSceneReliveBtn);
            UIImageButton pointReliveBtn = FindSubObject<UIImageButton>(mPointReliveBtn);
            UIImageButton costReliveBtn = FindSubObject<UIImageButton>(mCostReliveBtn);
            UIImageButton leaveSceneBtn = FindSubObject<UIImageButton>(mLeaveSceneBtn);
            // A mask of 0 hides the revival views and all three revival buttons, but leaves
            // LoseObj and the leave button as they are in the prefab.
            if (reliveType == 0)
            {
                NGUITools.SetActive(reliveObj.gameObject, false);
                NGUITools.SetActive(changeSceneObj.gameObject, false);

                NGUITools.SetActive(pointReliveBtn.gameObject, false);
                NGUITools.SetActive(costReliveBtn.gameObject, false);
                NGUITools.SetActive(changeSceneReliveBtn.gameObject, false);
            }
            else
            {
                // Mask of the point, cost and change-scene bits, 1|2|16 = 19: for reliveType 4
                // (buff only), 4 & 19 is 0, so the lose view and the leave button are shown as the
                // only way out.
                bool noReliveButton = (reliveType & (SCENE_RELIVE_TYPE_POINT | SCENE_RELIVE_TYPE_COST | SCENE_RELIVE_TYPE_CHANGESCENE)) == 0;
                NGUITools.SetActive(loseObj.gameObject, noReliveButton);
                NGUITools.SetActive(leaveSceneBtn.gameObject, noReliveButton);

                // All three buttons are hidden first and then switched on per set bit, so a panel
                // shown again in another scene keeps no button from the previous mask.
                NGUITools.SetActive(pointReliveBtn.gameObject, false);
                NGUITools.SetActive(costReliveBtn.gameObject, false);
                NGUITools.SetActive(changeSceneReliveBtn.gameObject, false);

                // Point revival hides the change-scene view and change-scene revival hides the
                // relive view; with both bits set, as in 17, both views end up hidden.
                if ((reliveType & SCENE_RELIVE_TYPE_POINT) > 0)
                {
                    NGUITools.SetActive(pointReliveBtn.gameObject, true);
                    NGUITools.SetActive(changeSceneObj.gameObject, false);
                }

                if ((reliveType & SCENE_RELIVE_TYPE_COST) > 0)
                {
                    NGUITools.SetActive(costReliveBtn.gameObject, true);
                }

                if ((reliveType & SCENE_RELIVE_TYPE_CHANGESCENE) > 0)
                {
                    NGUITools.SetActive(changeSceneReliveBtn.gameObject, true);
                    NGUITools.SetActive(reliveObj.gameObject, false);

                }
            }
            Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Hides the main UI and top bar and grays the camera while the panel is up; UnLoad restores
    /// the main UI and the colour.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);

        UIUtility.SwitchUI(false);
        MainCameraCtrl.Instance.Grayscale(true);
        UIUtility.SetTopBarVisible(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        UIUtility.SwitchUI(true);
        MainCameraCtrl.Instance.Grayscale(false);
    }

    void Update()
    {
        UILabel timerGUI = FindSubObject<UILabel>(mTimeLabel);
        if (null != timerGUI)
        {
            // Negative seconds are shown as 0.
            timerGUI.text = (PersonControl.Instance.ReliveLeftSec >= 0 ? PersonControl.Instance.ReliveLeftSec : 0) + string.Empty;
        }
    }

    public void OnClickChangeSceneReliveBtn(GameObject btn)
    {
        SendReliveMsg(SceneManager.ReliveType.ChangeSceneRelive);
    }

    public void OnClickPointReliveBtn(GameObject btn)
    {
        SendReliveMsg(SceneManager.ReliveType.PointRelive);
    }

    public void OnClickCostReliveBtn(GameObject btn)
    {
        try
        {
            // Gold from GetPlayerGold(true) must reach constant2 of Relive_Param; otherwise a red
            // floating tip is shown and no request is sent.
            if (PersonControl.Instance.GetPlayerGold(true) >= reliveTbl.constant2)
            {
                SendReliveMsg(SceneManager.ReliveType.CostRelive);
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

    public void OnClickLeaveSceneBtn(GameObject btn)
    {
        try
        {
            // In an activity scene the player leaves after a 5-second quit timer; anywhere else
            // the leave button sends a point revival instead.
            if (GameUtility.IsActivityTypeScene())
            {
                SendLeaveSceneMsg();
            }
            else
            {
                SendReliveMsg(SceneManager.ReliveType.PointRelive);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SendReliveMsg(SceneManager.ReliveType t)
    {
        SceneManager.Instance.SendResurgenceMsg(t);
    }

    void SendLeaveSceneMsg()
    {
        try {           
            CopySceneManager.Instance.BeginCopySceneQuitTime(5);
            Close();
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Unloads under the Panels.DeadPanel name, which runs the UnLoad override and so restores the
    /// main UI and the camera.
    /// </summary>
    public void Close()
    {
        try
        {
            UnLoad(Panels.DeadPanel);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
