/*
 * Runs the PK mode picker on the main screen. A select button toggles a list of up to six mode
 * buttons, and the scene's config decides which of them are visible on each load. Clicking a mode
 * sends a change request, subject to a 30-second client-side cooldown. ChangePKModeHandle later
 * copies the chosen mode's icon onto the select button. While the list is open, the MissionInMain
 * panel is hidden, and SwitchTargetPanel shows it again when the list closes.
 */
using UnityEngine;
using Global;
using selnero.message;
using System;
using SHJXCORE;

public class SelectModeInMain : PanelBase
{
    const string mSelectBtn = "SelectBtn";
    const string mGridPath = "SelectBtn/ModePanel/Mode";
    const string mBackgrouncPath = "SelectBtn/ModePanel/Background";
    
    /// <summary>
    /// Mode ids 1 to 6 match the button names "1" to "6" and the array index mode minus 1.
    /// </summary>
    const int PKModeCount = 6;
    const int PerPkBtnPixelSize = 40;

    /// <summary>
    /// Never assigned in this class. The Init and SwitchTargetPanel calls on it need it set from
    /// outside.
    /// </summary>
    public Transform modeTrans;
    UIButton selectBtn;
    UISprite selectBtnSpr;
    UIGrid parentGuid;
    UIButton[] pkModeBtnArray;
    UISprite[] pkModeBtnSprArray;
    UISprite[] pkModeSelectSprArray;
    //是否有各个模式是否开启 如果开启了就配1 没有开始配0
    int[] pkModeFlag;

    UISprite bgSprite;

    bool showTargtPanel = false;
    public static SelectModeInMain Instance = null;

    /// <summary>
    /// Field initializers run before Awake, so changePkModeCD is already 30000 here. Setting
    /// tickCount that far in the past lets the very first mode change pass the cooldown check.
    /// </summary>
    void Awake()
    {
        tickCount = Environment.TickCount - changePkModeCD;
    }

    public override void Init()
    {
        try
        {
            base.Init();
            selectBtn = AddSubObject<UIButton>(mSelectBtn);
            EventDelegate.Add(selectBtn.onClick, SelectBtnClick);
            selectBtnSpr = selectBtn.gameObject.GetComponent<UISprite>();
            bgSprite = AddSubObject<UISprite>(mBackgrouncPath);
            UIEventListener.Get(bgSprite.gameObject).onClick = OnModeBackgroundClick;

            pkModeBtnArray = new UIButton[PKModeCount];
            pkModeBtnSprArray = new UISprite[PKModeCount];
            pkModeSelectSprArray = new UISprite[PKModeCount];
            pkModeFlag = new int[PKModeCount];

            parentGuid = AddSubObject<UIGrid>(mGridPath);
            // Each button's name is its mode number, which OnPKModeBtnClick parses back. Its
            // "Highlight" child supplies the icon and its "Select" child marks the current mode.
            for (int i = 1; i <= PKModeCount; i++)
            {
                pkModeBtnArray[i - 1] = AddSubObject<UIButton>("SelectBtn/ModePanel/Mode/" + i);
                EventDelegate.Add(pkModeBtnArray[i - 1].onClick, OnPKModeBtnClick);
                pkModeBtnSprArray[i - 1] = pkModeBtnArray[i - 1].gameObject.transform.FindChild("Highlight").GetComponent<UISprite>();
                pkModeSelectSprArray[i - 1] = pkModeBtnArray[i - 1].gameObject.transform.FindChild("Select").GetComponent<UISprite>();
            }
            NGUITools.SetActive(modeTrans.gameObject, false);
            NGUITools.SetActive(bgSprite.gameObject, false);
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    public void OnLoadSceneReset()
    {
        try
        {
            // If the scene config is missing, or belongs to a scene other than the one cached as
            // loaded, the method returns and Instance and the flags are left unchanged.
            _scene = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            if (null == _scene)
            {
                return;
            }

            if (!_scene.sceneId.Equals(GameUtility.CachedLoadedLevelName)) return;

            Instance = this;
            // The flags are rebuilt on each scene so that modes from the previous scene do not
            // stay enabled.
            pkModeFlag = new int[PKModeCount];
            int[] tempArray = DConfig.GetIntArray(_scene.pkModeGroup);
            for (int i = 0; i < tempArray.Length; i++)
            {
                // Ids outside 1 to 6 are ignored. For example, a group of {1, 3, 7} enables
                // buttons 1 and 3 only.
                if (tempArray[i] <= 0 || tempArray[i] > PKModeCount) continue;
                pkModeFlag[tempArray[i] - 1] = 1;
            }

            int pkModeCount = 0;
            for (int i = 0; i < PKModeCount; i++)
            {
                NGUITools.SetActive(pkModeBtnArray[i].gameObject, pkModeFlag[i] == 1);
                if (pkModeFlag[i] == 1) pkModeCount++;
            }

            // The grid lays out only the buttons still active, closing the gaps left by hidden
            // ones.
            parentGuid.repositionNow = true;
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    void SelectBtnClick()
    {
        // The list cannot be opened in a PK scene instance or in the gang home.
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance || CopySceneManager.Instance.IsGangHomeScene())
        {
            return;
        }
        SwitchTargetPanel();
    }

    void OnPKModeBtnClick()
    {
        try
        {
            int mode = 0;
            // A button name that is not numeric leaves mode at 0, and the mode > 0 check below
            // then does nothing.
            int.TryParse(UIButton.current.name, out mode);
            bool changePKModeState = true;
            // Camp mode is refused with a red tip when the player's campId is 0.
            if (mode == (int)Enum_PKModeType.PK_MODE_CAMP && PersonControl.Instance.campId == 0)//阵营PK特殊处理
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7043)._CN, Color.red);
                changePKModeState = false;
            }
            if (changePKModeState && mode > 0 && mode != PersonControl.Instance.pkMode)
            {
                // Cooldown check in milliseconds. For example, after a change at tick T, a click
                // at T+12000 shows (30000-12000)/1000 = 18 in the tip.
                if (Mathf.Abs(Environment.TickCount - tickCount) >= changePkModeCD)
                {
                    tickCount = Environment.TickCount;
                    PlayerNetFunction.SendChangePKMode(mode);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8608)._CN, (changePkModeCD - Environment.TickCount + tickCount)/1000),Color.red);
                }
                // The list closes after any attempt at a different mode, whether or not the
                // cooldown allowed the send.
                SwitchTargetPanel();
            }
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    void SwitchTargetPanel()
    {
        try
        {
            showTargtPanel = !showTargtPanel;
            modeTrans.gameObject.SetActive(showTargtPanel);
            NGUITools.SetActive(bgSprite.gameObject, showTargtPanel);
            MainPanel mainPanelTemp = UIControl.GetPanel<MainPanel>("MainPanel");
            MissionInMain missionInMainTemp = mainPanelTemp.GetMissionInMain();
            // Showing the list hides the mission panel, and closing it calls Show, which also
            // refreshes team and mission data.
            if (!showTargtPanel)
            {
                missionInMainTemp.Show();
            }
            else
            {
                missionInMainTemp.Hide();
            }

            for (int i = 1; i <= PKModeCount; i++)
            {
                pkModeSelectSprArray[i - 1].gameObject.SetActive(false);
            }
            // Only the current mode's Select mark stays on. An out-of-range pkMode leaves all
            // marks off.
            int curPkMode = PersonControl.Instance.pkMode;
            if (curPkMode >= 1 && curPkMode <= PKModeCount)
            {
                pkModeSelectSprArray[curPkMode - 1].gameObject.SetActive(true);
            }
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Closes the list without showing MissionInMain again or updating the Select marks, unlike
    /// SwitchTargetPanel.
    /// </summary>
    public void HideTargetPanel()
    {
        if (showTargtPanel)
        {
            showTargtPanel = !showTargtPanel;
            modeTrans.gameObject.SetActive(showTargtPanel);
            NGUITools.SetActive(bgSprite.gameObject, showTargtPanel);
        }
    }

    void OnModeBackgroundClick(GameObject button)
    {
        SwitchTargetPanel();
    }

    #region 公共方法
    public void ChangePKModeHandle(int mode, bool bShowTips)
    {
        if (mode >= 1 && mode <= PKModeCount)
        {
            // The select button takes the icon sprite of the mode's own button.
            selectBtnSpr.spriteName = pkModeBtnSprArray[mode - 1].spriteName;
        }
        if (bShowTips)
        {
            // The mode's display name comes from dictionary key 8600 + mode. For example, mode 3
            // looks up 8603.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8607)._CN, Config.GetDictionary(8600 + mode)._CN), Color.green);
        }
    }
    #endregion

    #region 变量

    /// <summary>
    /// Static, so it is shared by every instance and keeps the last scene config that
    /// OnLoadSceneReset looked up.
    /// </summary>
    static SceneBase _scene;

    long tickCount;
    int changePkModeCD = 30 * 1000;
    #endregion
}
