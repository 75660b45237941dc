/*
 * Drives a panel with an action button, an exit button, four title/value label pairs and two count
 * labels, all looked up by child path. Init registers the children, wires both clicks and asks
 * RewardDataManager for this panel's info. Show hides the main UI and the joystick, and UnLoad
 * restores them and refreshes the quest list for the MONEYMAKER mission when that mission has a
 * config entry. Clicking the action button marks a pending guide close, runs SendToServer and then
 * unloads the panel.
 */
using UnityEngine;
using selnero.message;

//field:[欢乐转盘]
public class btfuli : PanelBase
{
    private const string mDSCJBtn = "Btns/DSCJBtn";
    private const string mExitBtn = "Btns/ExitBtn";
    private const string mYuanBao = "Infor/Main/YuanBao";
    private const string mFree = "Infor/Main/Free";
    private const string mFreeCountAdd = "Infor/Main/FreeCount";
    private const string mNormalCountAdd = "Infor/Main/NormalCount";
    private const string mBgMain = "Bgs/BgMain";
    /// <summary>
    /// Loop count for mTotle and mLabel. Both arrays hold four paths, so this must not exceed their
    /// length.
    /// </summary>
    private const int mCount = 4;
    private UILabel freeAdd;
    private UISprite BgMain;
    private UILabel normalAdd;
    private GameObject coins;
    private UIImageButton DSCJBtn;
    private Exp expTbl;
    private bool bWaitingGuideClose;
    private Msg_MoneyMakerInfo moneyMakeInfoCur;
    /// <summary>
    /// Indexed in parallel with mLabel: entry i of each array forms one title/value pair.
    /// </summary>
    private string[] mTotle = new string[] { "Infor/Main/Totles/Obtain", "Infor/Main/Totles/TimesToday", "Infor/Main/Totles/Consume", "Infor/Main/Totles/TimesFree"};
    private string[] mLabel = new string[] { "Infor/Main/Labels/ObTainL", "Infor/Main/Labels/TimesTodayL", "Infor/Main/Labels/ConsumeL", "Infor/Main/Labels/TimesFreeL" };
    
    public static string MONEYMAKER_DEFAULT_TIMES = "moneymaker_default_times";


    public bool ISExit { get; set; }
    public bool isOver { get; set; }
   
    public override void Init()
    {
        // Starting true lets the first SendToServer after each Init pass its gate.
        isOver = true;
        ISExit = false;
      
        base.Init();
        //Add Subs
        for (int i = 0; i < mCount; i++)
        {
            AddSubObject<UILabel>(mTotle[i]);
            AddSubObject<UILabel>(mLabel[i]);
        }

        AddSubObject<Transform>(mYuanBao);
        AddSubObject<Transform>(mFree);

        AddSubObject<UIButton>(mExitBtn);
        DSCJBtn = AddSubObject<UIImageButton>(mDSCJBtn);

        //Set Events
        UIEventListener.Get(DSCJBtn.gameObject).onClick += OnBtnDSCJClick;
        UIEventListener.Get(FindSubObject<UIButton>(mExitBtn).gameObject).onClick += OnBtnExitClick;
        freeAdd = AddSubObject<UILabel>(mFreeCountAdd);
        normalAdd = AddSubObject<UILabel>(mNormalCountAdd);
        BgMain = AddSubObject<UISprite>(mBgMain);

        // Requested only after every child has been registered and both clicks are wired.
        RewardDataManager.Instance.getDSCJInfo();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // UnLoad reverses both of these calls, so each Show expects a matching UnLoad.
        UIUtility.SwitchUI(false, false);
        MainCameraCtrl.SetJoyStickStatus(false);

        bWaitingGuideClose = false;
    }

    private void yaogan(bool active)
    {
        GameObject yao = GameObject.Find(@"MoveStick");

        if (yao != null)
        {
            yao.SetActive(active);
        }

    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
        MainCameraCtrl.SetJoyStickStatus(true);

        MissionBase item = Config.GetMissionBase((int)GameDefines.gameDefine.missionID.MONEYMAKER);
        // Without a config entry for the mission, the quest list is left unchanged.
        if (item == null)
        {
            return;
        }

        SHJXCORE.Singleton<QuestManager>.Instance.UpdateMissionList((int)GameDefines.gameDefine.missionID.MONEYMAKER, (int)SHJXCORE.QuestMissionType.MT_feature);
    }

    /// <summary>
    /// 欢乐转盘
    /// </summary>
    /// <param name="button"></param>
    private void OnBtnDSCJClick(GameObject button)
    {
        // The flag is set, the request runs and the panel closes, in that order.
        bWaitingGuideClose = true;
        SendToServer();
        UnLoad(Panels.btfuliPanel);
    }

    private void SendToServer()
    {
        // After the first run, isOver stays false until Init sets it again, so repeated clicks
        // skip this block.
        if (isOver)
        {
            UnityEngine.Debug.LogError("sjkdfkjsfklskjf");
            isOver = false;
           
        }
    }
  
    /// <summary>
    /// 退出面板
    /// </summary>
    /// <param name="button"></param>
    private void OnBtnExitClick(GameObject button)
    {
        UnLoad(Panels.btfuliPanel);
    }




}
