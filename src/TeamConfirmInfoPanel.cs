/*
 * A panel that shows the local player how the other team members are answering a group request
 * (copy-scene entry, or one of the relationship requests), with a countdown. Awake allocates three
 * member rows. Init binds the title, the timer label and the row widgets and hides the rows.
 * InitPanel sets the title by type, fills one row per other member and starts a half-second timer.
 * RefreshPanel updates a member's state and can schedule the close, and the timer closes the panel
 * when the countdown reaches zero.
 */
using UnityEngine;
using selnero.message;

public class TeamConfirmInfoPanel:PanelBase
{
    public enum ShowType
    {
        CopyScene = 0,
        JianDanQinXin,//简单亲信
        JieYi,//结义金兰
        Propose, //求婚
        Divorce, //离婚
    }

    private const string mTitle = "Anchor_Center/txt_message";
    private const string mTextTime = "Anchor_Center/txt_time";
    /// <summary>
    /// Row paths become "TeamMember/0" to "TeamMember/2" by adding the slot index.
    /// </summary>
    private const string mMemberConfirmInfo = "TeamMember/";

    private UILabel titleLabel;
    /// <summary>
    /// Allocated with three slots in Awake, so Awake has to run before Init fills it.
    /// </summary>
    private MemberConfirmInfo[] memberInfoArr;

    /// <summary>
    /// Uses realtimeSinceStartup, so the countdown does not depend on Time.timeScale.
    /// </summary>
    private float startTime;
    private int waitTime;

    /// <summary>
    /// Set by InitMemberConfirmPanel and passed again in RefreshPanel, so each update goes to the
    /// same state label the row was given at first.
    /// </summary>
    private bool showSpecialItem = false;
    private ShowType currentShowType = ShowType.CopyScene;

    public override  void Init()
    {
        try
        {
            base.Init();
            titleLabel = AddSubObject<UILabel>(mTitle);
            AddSubObject<UILabel>(mTextTime);

            for (int i = 0; i < 3; i++)
            {
                memberInfoArr[i] = AddSubObject<MemberConfirmInfo>(mMemberConfirmInfo + i);
                NGUITools.SetActive(memberInfoArr[i].gameObject, false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmInfoPanel,Init Error: " + e.StackTrace, LogType.Error);
        }
    }
       void Awake()
    {
        try
        {
            memberInfoArr = new MemberConfirmInfo[3];
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmInfoPanel,Awake Error: " + e.StackTrace, LogType.Error);
        }
    }

    public void InitPanel(int time, ShowType showType= ShowType.CopyScene)
    {
        try
        {
            waitTime = time;
            currentShowType = showType;
            switch (currentShowType)
            {
                // The copy-scene type keeps the title from the prefab.
                case ShowType.CopyScene:
                    break;
                case ShowType.JianDanQinXin:
                    titleLabel.text = Config.GetDictionary(308048)._CN;
                    break;
                case ShowType.JieYi:
                    titleLabel.text = Config.GetDictionary(500241)._CN;
                    break;
                case ShowType.Propose:
                    titleLabel.text = Config.GetDictionary(500319)._CN;
                    break;
                case ShowType.Divorce:
                    titleLabel.text = Config.GetDictionary(500332)._CN;
                    break;
                default :
                    break;
            }
            InitMemberConfirmPanel();


            // Cancelled first so that calling InitPanel again restarts the timer instead of
            // running two at once.
            CancelInvoke("updateTime");
            startTime = Time.realtimeSinceStartup;
            InvokeRepeating("updateTime", 0, 0.5f);
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmInfoPanel,InitPanel Error: " + e.StackTrace, LogType.Error);
        }
    }


    public void InitMemberConfirmPanel()
    {
        showSpecialItem = false;
        if (currentShowType == ShowType.CopyScene)
        {
            // The item slot shows only for a copy scene whose current activity base id equals
            // entry [1] of the "chao_du" constant's constant7 array. With no such constant, it
            // stays hidden.
            Constant constant = Config.GetConstant("chao_du");
            if (null != constant)
            {
                showSpecialItem = constant.constant7[1] == CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId;
            }
        }

        if (null != SHJXCORE.Singleton<TeamModel>.Instance && SHJXCORE.Singleton<TeamModel>.Instance.IsInTeam)
        {
            // cell counts filled rows apart from i, because the local player is skipped. With a
            // team of [self, A, B], A goes into slot 0 and B into slot 1, and slot 2 stays hidden.
            int cell = 0;
            for (int i = 0; i < SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount; i++)
            {
                Msg_TeamMemberInfo memberInfo = SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.GetTeamMemberList(i);
                if (null != memberInfo && memberInfo.PlayerId != PersonControl.Instance.playerId)
                {
                    NGUITools.SetActive(memberInfoArr[cell].gameObject, true);
                    memberInfoArr[cell].InitPanel(memberInfo.PlayerId,memberInfo.PlayerName, memberInfo.CareerId, memberInfo.SexId, memberInfo.RoleLevel,showSpecialItem,memberInfo.ChaoDuItemId);
                    cell++;
                }
            }
        }
    }
    public void RefreshPanel(int playerId, string state, bool bClose)
    {
        try
        {
            for (int i = 0; i < 3; i++)
            {
                // Hidden rows are skipped because their playerId can be left over from an earlier
                // use or still be the default 0.
                if (memberInfoArr[i].gameObject.activeSelf && (memberInfoArr[i].playerId == playerId))
                {
                    memberInfoArr[i].RefreshPanel(state,showSpecialItem);
                }
            }
            if (bClose)
            {
                //退出组队的话，始终关闭窗口
                Invoke("ClosePanel", 1);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmInfoPanel,RefreshPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    private void updateTime()
    {
        try
        {
            // For example, with waitTime 10 and 2.3 seconds gone, the ceiling is 3 and the label
            // shows 7. The panel closes on the first tick where this reaches 0 or less.
            int showtime = waitTime - Mathf.CeilToInt(Time.realtimeSinceStartup - startTime);
            FindSubObject<UILabel>(mTextTime).text = string.Format(Config.GetDictionary(7812)._CN, showtime);

            if (showtime <= 0)
            {
                //倒计时结束最后关闭窗口
                ClosePanel();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmInfoPanel,updateTime Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Reached from the countdown or from the delayed Invoke in RefreshPanel. The timer is
    /// cancelled before the unload.
    /// </summary>
    private void ClosePanel()
    {
        CancelInvoke("updateTime");
        UnLoad(Panels.TeamConfirmInfoPanel);
    }
}
