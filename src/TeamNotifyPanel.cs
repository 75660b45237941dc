/*
 * Shows a team leader's summon or follow request as a popup that counts down and refuses on its
 * own when time runs out. Awake finds the child buttons and labels, and Start attaches the click
 * handlers. Init must be called before a choice is made, because both answer handlers switch on
 * the request type it stores. Update ticks the countdown every frame. Accepting or refusing sends
 * the reply through TeamModel and then destroys the panel.
 */
using UnityEngine;



public class TeamNotifyPanel : MonoBehaviour
{
    const string mBtnYes = "btn_ok";
    const string mBtnNo = "btn_no";
    const string mTextMsg = "Anchor_Center/txt_message";
    const string mTextTime = "Anchor_Center/txt_time";

    const float maxDistance = 8.0f; //组队召唤前往的最近距离

    private UIImageButton btnYes = null;
    private UIImageButton btnNo = null;
    private UILabel textMsg = null;
    private UILabel textTime = null;

    private int sceneId = 0;
    Enum_TeamNotifyType notifyType;
    /// <summary>
    /// Seconds left before the automatic refusal; it starts at 10, Update lowers it each frame, and
    /// Init does not reset it.
    /// </summary>
    private float waitTime = 10f;
    private string leaderName = string.Empty;
    private Vector3 targetPos = new Vector3();

    void Awake()
    {
        try
        {
            // If any lookup throws a UnityException, it and the later fields stay null, which is
            // why Start checks the buttons before hooking them.
            btnYes= transform.FindChild(TeamNotifyPanel.mBtnYes).GetComponent<UIImageButton>();
            btnNo = transform.FindChild(TeamNotifyPanel.mBtnNo).GetComponent<UIImageButton>();
            textMsg = transform.FindChild(TeamNotifyPanel.mTextMsg).GetComponent<UILabel>();
            textTime = transform.FindChild(TeamNotifyPanel.mTextTime).GetComponent<UILabel>();
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamNotifyPanel,Start Error: " + ex.StackTrace);
        }
    }

    void Start()
    {
        if(null != btnYes)UIEventListener.Get(btnYes.gameObject).onClick = OnBtnYesClick;
        if(null != btnNo)UIEventListener.Get(btnNo.gameObject).onClick = OnBtnNoClick;
    }

	// Update is called once per frame
	void Update () {
        try
        {
            waitTime -= Time.deltaTime;
            // CeilToInt shows whole seconds rounded up, so 9.2 seconds left displays as 10; the
            // leading tag colours the text red.
            textTime.text = "[FF0000]" + string.Format(Config.GetDictionary(7804)._CN, Mathf.CeilToInt(waitTime));

            // Reaching zero acts exactly like pressing No: the refusal is sent and the panel is
            // destroyed, so the countdown stops.
            if (waitTime <= 0.0f)
                OnBtnNoClick(null);
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamNotifyPanel,Update Error: " + ex.StackTrace);
        }
	}

    public void Init(string leaderName, int scene, Vector3 targetPos, Enum_TeamNotifyType notifyType)
    {
        try
        {
            this.leaderName = leaderName;
            this.sceneId = scene;
            this.targetPos = targetPos;
            this.notifyType = notifyType;

            // Each request type fills its own text entry with the leader's name; any other type
            // leaves the message unchanged.
            switch (notifyType)
            {
                case Enum_TeamNotifyType.TeamCall:
                    textMsg.text = string.Format(Config.GetDictionary(7803)._CN, leaderName);
                    break;
                case Enum_TeamNotifyType.TeamFollow:
                    textMsg.text = string.Format(Config.GetDictionary(7807)._CN, leaderName);
                    break;
                default:
                    break;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamNotifyPanel,Init Error: " + ex.StackTrace);
        }
    }

    /// <summary>
    /// 同意
    /// </summary>
    void OnBtnYesClick(GameObject button)
    {
        try
        {
            // Current movement, the dummy player's attacks and the main panel's auto mode are
            // stopped first so they do not compete with the move toward the leader.
            PersonControl.Instance.StopAllAction();
            PersonControl.Instance.dummyPlayer.StopSkillAction();     //伪玩家停止普攻
            MainPanel mainPanel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
            if (null != mainPanel)
                mainPanel.StopAutoStatus();

            switch (notifyType)
            {
                case Enum_TeamNotifyType.TeamCall:
                    // 如果玩家存在就直接跑了
                    if (SpriteManager.Instance.HasOtherPlayer(TeamModel.Instance.TeamLeaderData.PlayerId))
                    {
                        TeamModel.Instance.SendAgreeTeamCall(1, 0);
                        PersonControl.Instance.MoveTo(targetPos * 0.01f, GameDefines.RunType.NavAgent, 1f);
                    }
                    else
                    {
                        // Otherwise the other second-level UI is hidden, the progress bar is
                        // created if absent, and a 2-second wait runs with
                        // TeamModel.OnAgreeTeamCall as its callback.
                        UIControl.Instance.PanelManager.HideAllSecendLevelUI();
                        if (null == UIControl.GetPanel(Panels.ProgressBar))
                        UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                        ProgressBar pb = UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>();
                        pb.StartLoading(2f, TeamModel.Instance.OnAgreeTeamCall, null, 0, Config.GetDictionary(7606)._CN); //等待对方
                    }
                    break;
                case Enum_TeamNotifyType.TeamFollow:
                    TeamModel.Instance.SendAgreeTeamFollow(1);
                    break;
                default:
                    break;
            }
            // The panel closes in every branch, after the reply is sent or the wait has started.
            Close();
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamNotifyPanel,OnBtnYesClick Error: " + ex.StackTrace);
        } 
    }

    /// <summary>
    /// 不同意
    /// </summary>
    void OnBtnNoClick(GameObject button)
    {
        switch (notifyType)
        {
            case Enum_TeamNotifyType.TeamCall:
                // A refusal sends 0 where acceptance sends 1.
                TeamModel.Instance.SendAgreeTeamCall(0, 0);
                break;
            case Enum_TeamNotifyType.TeamFollow:
                TeamModel.Instance.SendAgreeTeamFollow(0);
                break;
            default:
                break;
        }
        Close();
    }

    private void Close()
    {
        // The panel is removed immediately rather than at the end of the frame.
        DestroyImmediate(gameObject);
    }
}
