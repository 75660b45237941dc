/*
 * Represents one activity entry in the activity list. Awake runs Init, which finds the child
 * widgets by their path names and wires the clicks on the item and on the GO button. InitCopyItem
 * then binds a CommonActivityReference and the parent ActivityPanelNew, picks up any stored
 * Msg_CopyInfo, and fills the widgets through InitItemInfo. Clicking the item opens the
 * ActivityTipPanel for this activity. GO opens the sub-activity panel through the parent, runs the
 * gang handler, or shows a float tip.
 */
using ShjxCore;
using UnityEngine;
using selnero.message;

public class ActivityItemNew : PanelBase
{
    /// <summary>
    /// 小红点提示
    /// </summary>
    const string littleMarkTipsPath = "0_Tips";

    /// <summary>
    /// 副本名称
    /// </summary>
    const string copyNameLabelPath = "1_CopyName";

    /// <summary>
    /// 副本图标
    /// </summary>
    const string iconPath = "2_TextureBg";

    /// <summary>
    /// 副本活力
    /// </summary>
    const string copyActValue = "3_act";

    /// <summary>
    /// 副本剩余次数
    /// </summary>
    const string copyTimes = "4_times";

    /// <summary>
    /// GO按钮
    /// </summary>
    const string goBtn = "5_go";

    const string reference = "?";

    const string statusPath = "8_status";

    const string stampPath = "6_Mark";

    /// <summary>
    /// 活动基础表
    /// </summary>
    private CommonActivityReference mComActivityTbl;
    
    /// <summary>
    /// 副本信息
    /// </summary>
    private Msg_CopyInfo copyInfo;

    private ActivityPanelNew parentCopyPanel;

    private UIButton itemButton;

    private UIButton goButton;
    /// <summary>
    /// 副本名称
    /// </summary>
    private UILabel copyNameLabel;
    
    /// <summary>
    /// 副本图标
    /// </summary>
    private UISprite iconSprite;

    /// <summary>
    /// 副本活力
    /// </summary>
    private UILabel copyActLabel;

    /// <summary>
    /// 小红点提示
    /// </summary>
    private UISprite littleMarkTips;

    /// <summary>
    /// 副本剩余次数
    /// </summary>
    private UILabel copyTimesLabel;

    /// <summary>
    /// 参考
    /// </summary>
    private UnityEngine.Transform refrenceTran;

    private UILabel statusLabel;

    private UISprite stampSprite;

    /// <summary>
    /// Stays null until InitCopyItem receives a non-null reference.
    /// </summary>
    public CommonActivityReference CommonActivityRef { get { return mComActivityTbl; } }

    /// <summary>
    /// Init runs from Awake, so the widgets and click handlers exist before any InitCopyItem call.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            itemButton = GetComponent<UIButton>();

            littleMarkTips = this.AddSubObject<UISprite>(littleMarkTipsPath);
            UIEventListener.Get(itemButton.gameObject).onClick += OnItemClick;
            copyNameLabel = this.AddSubObject<UILabel>(copyNameLabelPath);
            iconSprite = this.AddSubObject<UISprite>(iconPath);
            copyActLabel = this.AddSubObject<UILabel>(copyActValue);
            copyTimesLabel = this.AddSubObject<UILabel>(copyTimes);
            goButton = this.AddSubObject<UIButton>(goBtn);
            UIEventListener.Get(goButton.gameObject).onClick += OnGoClick;
            refrenceTran = this.AddSubObject<UnityEngine.Transform>(reference);
            statusLabel = this.AddSubObject<UILabel>(statusPath);
            stampSprite = this.AddSubObject<UISprite>(stampPath);
            
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }

    }
    private void Awake()
    {
        Init();
    }
    public bool CheckIsOpenPanel(int copyId)
    {
        // Returns false before binding; after that, it maps the copy id to its scene's common
        // activity id.
        if (mComActivityTbl == null)
        {
            return false;
        }
        CopyScene copyScene = Config.GetCopyScene(copyId);
        if (copyScene != null)
            return CheckIsOpenPanelByCommonId(copyScene.commonActivityID);
        return false;
    }

    public bool CheckIsOpenPanelByCommonId(int commonActivityId)
    {
        if (mComActivityTbl != null && mComActivityTbl.id == commonActivityId)
        {
            // SendMessage calls each method named OpenSubActivity on this GameObject's components,
            // which reaches the private OpenSubActivity below. DontRequireReceiver keeps it silent
            // if no such method exists.
            gameObject.SendMessage("OpenSubActivity", SendMessageOptions.DontRequireReceiver);
            return true;
        }
        return false;
    }
    
    public void InitCopyItem(CommonActivityReference commonBase, ActivityPanelNew parentPanel)
    {
        try
        {
            // A null argument leaves the item untouched, including any earlier binding.
            if (commonBase != null)
            {
                mComActivityTbl = commonBase;
                parentCopyPanel = parentPanel;
                // copyInfo is replaced only when DataManager holds an entry for this id; otherwise
                // it keeps its previous value.
                if (DataManager.Instance.CopyInfoDic.ContainsKey(commonBase.id))
                {
                    copyInfo = DataManager.Instance.CopyInfoDic[commonBase.id];
                }
                InitItemInfo();
                SetLittleMarkStatus();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    public void DisableToggleButton()
    {
    }

    private void InitItemInfo()
    {
        copyNameLabel.text = mComActivityTbl.name;

        // A liveness value of 0 shows only dictionary text 3077. Any other value shows text 3078
        // followed by the number, so 20 gives that text plus "20".
        int liveNessValue = CopySceneUtility.GetLiveNessValue(mComActivityTbl.id);
        copyActLabel.text = liveNessValue == 0 ? Config.GetDictionary(3077)._CN : Config.GetDictionary(3078)._CN + liveNessValue;

        copyTimesLabel.text = string.Empty;
        int leftTimes = CommonActivityManager.GetLeftTimes(mComActivityTbl.id);
        int total = CommonActivityManager.GetTotalTimes(mComActivityTbl.id);

        string timesString = CommonActivityManager.GetTimesString(leftTimes, total);
        // A times string of one character or less shows dictionary text 3080 instead of text 3079
        // followed by the string.
        copyTimesLabel.text = timesString.Length > 1 ? Config.GetDictionary(3079)._CN + timesString : Config.GetDictionary(3080)._CN;
        copyTimesLabel.color = UnityEngine.Color.white;
        NGUITools.SetActive(copyTimesLabel.gameObject, true);

        iconSprite.spriteName = mComActivityTbl.iconName;
        // GetChild(0) needs the "?" child to have at least one child of its own.
        refrenceTran.GetChild(0).name = "2333";

        // An activity counts as finished only when the player also meets its open level. The cases
        // are then checked in this order: finished, level too low, outside open time, available.
        bool isFinished = CommonActivityManager.IsFinished(mComActivityTbl) && CommonActivityManager.IsOpenLevel(mComActivityTbl);
        if (isFinished)
        {
            NGUITools.SetActive(goButton.gameObject, true);
            NGUITools.SetActive(statusLabel.gameObject, false);
            NGUITools.SetActive(stampSprite.gameObject, false);
            copyTimesLabel.text = Config.GetDictionary(3081)._CN;
            copyTimesLabel.color = UnityEngine.Color.green;
        }
        else
        {
            try
            {
                // When the level is too low, the GO button and times label are hidden, and the red
                // status text is formatted with the required level as its argument.
                if (mComActivityTbl.openLevel > PersonControl.Instance.level)
                {
                    NGUITools.SetActive(goButton.gameObject, false);
                    NGUITools.SetActive(statusLabel.gameObject, true);
                    NGUITools.SetActive(copyTimesLabel.gameObject, false);
                    NGUITools.SetActive(stampSprite.gameObject, false);
                    statusLabel.text = string.Format(Config.GetDictionary(7025)._CN, mComActivityTbl.openLevel);
                    statusLabel.color = UnityEngine.Color.red;
                }
                else if (!CommonActivityManager.IsInOpenTime(mComActivityTbl))
                {
                    NGUITools.SetActive(goButton.gameObject, true);
                    NGUITools.SetActive(statusLabel.gameObject, true);
                    NGUITools.SetActive(stampSprite.gameObject, false);
                    // Here the times text carries its colour as a "#Red#" prefix, while
                    // statusLabel gets its colour through the color property.
                    copyTimesLabel.text = "#Red#" + Config.GetDictionary(3044)._CN;
                    statusLabel.color = UnityEngine.Color.red;
                }
                else
                {
                    NGUITools.SetActive(goButton.gameObject, true);
                    NGUITools.SetActive(statusLabel.gameObject, false);
                    NGUITools.SetActive(copyTimesLabel.gameObject, true);
                }
            }
            catch (System.Exception)
            {
                UnityEngine.Debug.Log(mComActivityTbl.name);
            }
        }
    }
    void OpenSubActivity()
    {
        try
        {
            // Delegates to the parent panel, so parentCopyPanel must have been set by
            // InitCopyItem.
            parentCopyPanel.OpenSubActivityPanelByTbl(mComActivityTbl);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    void OnItemClick(UnityEngine.GameObject btn)
    {
        // Creates the tip panel on first use, then fetches it, shows it and fills it with this
        // activity.
        if (null == UIControl.GetPanel(Panels.ActivityTipPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ActivityTipPanel);
        }
        ActivityTipPanel panel = UIControl.GetPanel(Panels.ActivityTipPanel) as ActivityTipPanel;
        panel.Show(true);
        panel.SetInfo(mComActivityTbl);
    }

    void OnGoClick(UnityEngine.GameObject btn)
    {
        // An entry with a prefab path longer than one character opens its own sub-activity panel.
        // Otherwise a player in a gang (gangId > 0) goes through the gang handler, and any other
        // player gets a red float tip.
        if (null != mComActivityTbl && mComActivityTbl.uiPanelPrefabPath != null && mComActivityTbl.uiPanelPrefabPath.Length > 1)
        {
            OpenSubActivity();
        }
        else if(PersonControl.Instance.gangId > 0)  // 帮会面板
        {
            int[] sisa = mComActivityTbl.subActivityList;
            // The gang handler is tried only when the first sub-activity id is non-zero. The
            // activity panel is unloaded only when GoHandle returns true.
            if (sisa[0] != 0 && GangActivityCellPanel.GoHandle(mComActivityTbl, null))
            {
                UnLoad(Panels.ActivityPanelNew);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6633)._CN, UnityEngine.Color.red, 0f);
        }
    }

    public void SetLittleMarkStatus()
    {
        try
        {
            // Hides the tip unconditionally.
            NGUITools.SetActive(littleMarkTips.gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    private bool IsLittleMarkStatusShow()
    {
        // Uses the same early-stop scan as the category item: for {5, 7, 0, 9} only 5 and 7 are
        // checked. Each check is CopySceneManager's per-id test against this activity, and the
        // first true result ends the loop.
        bool isActive = false;
        int[] subAIDArray = mComActivityTbl.subActivityList;
        for (int i = 0; i < subAIDArray.Length; i++)
        {
            if (i > 0 && subAIDArray[i] <= 0) break;

            isActive |= CopySceneManager.Instance.IsLittleMarkStatusShowByID(subAIDArray[i], mComActivityTbl);
            if (isActive) break;
        }
        return isActive;
    }
}
