/*
 * Shows the result screen at the end of a copy and leaves the scene after a countdown. Showing the
 * panel hides the main UI and the top bar, and unloading it brings the main UI back. Start
 * stretches the red background to fill the screen and starts a 5-second countdown that GameTimer
 * ticks once a second. At zero, a panel of type Enum_Truck_Win unloads itself and hands over to
 * the copy scene manager's own 5-second quit countdown, while any other type exits the copy scene
 * directly. SetPanelType stores that type and sets the matching sprite and money text.
 */
using UnityEngine;

public class SMZTFailPanel : PanelBase
{
    private const string redBackgroundPath = "1_RedBackground";
    private const string timeCountSpritePath = "2_TimeCount";
    private const string resultSpritePath = "ResultSprite";
    private const string moneyLabelPath = "3_Label";

    private int CopyEndReadyTime;
    private UISprite redBackground;
    private UISprite timeCountSprite;
    private UISprite resultSprite;
    private UILabel moneyLabel;

    private Enum_ResultPanelType mPanelType;

    public override void Init()
    {
        try
        {
            base.Init();
            // Stays Invaild until SetPanelType runs, which sends the end of the countdown to
            // ExitCopyScene.
            this.mPanelType = Enum_ResultPanelType.Invaild;
            this.redBackground = this.AddSubObject<UISprite>(SMZTFailPanel.redBackgroundPath);
            this.timeCountSprite = this.AddSubObject<UISprite>(SMZTFailPanel.timeCountSpritePath);
            this.resultSprite = this.AddSubObject<UISprite>(SMZTFailPanel.resultSpritePath);
            this.moneyLabel = this.AddSubObject<UILabel>(SMZTFailPanel.moneyLabelPath); 
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
        UIUtility.SetTopBarVisible(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    void Start()
    {
        UIPanel panel = GetComponentInParent<UIPanel>();
		this.redBackground.width = Screen.width;
		this.redBackground.height = Screen.height;
        BeginCopySceneQuitTime(5);
    }

    public void BeginCopySceneQuitTime(int readyTime)
    {
        // Removing the callback first keeps repeated calls from stacking timers. The first tick
        // runs at once so the starting number shows immediately, and a readyTime of 0 or less
        // starts nothing.
        GameTimer.GetMe().DelTimer(CountDownBeforeQuit);
        this.CopyEndReadyTime = readyTime;
        if (this.CopyEndReadyTime > 0)
        {
            this.CountDownBeforeQuit();
            GameTimer.GetMe().AddTimer(CountDownBeforeQuit, 1f, -1);
        }
    }

    private void CountDownBeforeQuit()
    {
        // The sprite name is the remaining seconds as text, so starting at 5 shows 5, 4, 3, 2, 1
        // and 0, and the panel acts on the tick that shows 0.
        this.timeCountSprite.spriteName = this.CopyEndReadyTime.ToString();
        if (this.CopyEndReadyTime <= 0)
        {
            GameTimer.GetMe().DelTimer(CountDownBeforeQuit);
            if (this.mPanelType == Enum_ResultPanelType.Enum_Truck_Win)
            {
                this.UnLoad(Panels.SMZTFailPanel);
                CopySceneManager.Instance.BeginCopySceneQuitTime(5);
            }
            else
            {
                CopySceneManager.Instance.ExitCopyScene();
            }
        }
        this.CopyEndReadyTime--;
    }

    public void SetPanelType(Enum_ResultPanelType panelType, int money)
    {
        this.mPanelType = panelType;
        // Only the SMZT failure shows the red background, only the truck win fills in the money
        // text, and any other type leaves the widgets as they were.
        switch (panelType)
        { 
            case Enum_ResultPanelType.Enum_SMZT_Fail:
                this.moneyLabel.text = string.Empty;
                NGUITools.SetActive(this.redBackground.gameObject, true);
                this.resultSprite.spriteName = "gfdjUI04_zyt_02";
                
                break;
            case Enum_ResultPanelType.Enum_Truck_Win:
                NGUITools.SetActive(this.redBackground.gameObject, false);
                this.moneyLabel.text = string.Format(Config.GetDictionary(3092)._CN, money);
                this.resultSprite.spriteName = "gfdjUI04_cg_02";
                break;
            case Enum_ResultPanelType.Enum_Truck_Fail:
                this.moneyLabel.text = string.Empty;
                NGUITools.SetActive(this.redBackground.gameObject, false);
                this.resultSprite.spriteName = "gfdjUI04_sb_02";
                break;
        }
    }
}
