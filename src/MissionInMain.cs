/*
 * Drives the main screen's collapsible side panel, which has a mission tab and a team tab, plus
 * gang-home widgets that appear only when the panel is collapsed. Init looks up every child by the
 * path constants and wires the click handlers. OnLoadSceneReset and OnEnable then bring the team
 * call and follow buttons in line with TeamModel. Show rebuilds the team rows from TeamModel and
 * pushes accepted quests from QuestManager into the MissionTracing obtained from MainPanel. The
 * flags bOnShow and bInTeamState record the expand state and the selected tab, and both the click
 * handlers and the visibility checks read them.
 */
using MobileCheck;
using UnityEngine;
using Global;
using System;
using UnityEngine.SceneManagement;
using ShjxCore;
using selnero.message;
using SHJXCORE;

/// <summary>
/// 主界面任务框
/// </summary>
public class MissionInMain : MonoBehaviour
{
    //以下全为路径。
    const string mShowBtn = "ShowBtn";
    /// <summary>
    /// Every path below is resolved under this component's transform. The node at "Anim" carries
    /// the TweenPosition that slides the panel in and out.
    /// </summary>
    const string mTweenPosPath = "Anim";
    const string missionScrollViewPath = "Anim/MissionList";
    const string mMissGrid = "Anim/MissionList/MissGrid";
    const string mTeamGrid = "Anim/TeamList/TeamGrid";
    const string mBtnMission = "Anim/MissionBtn";
    const string mBtnTeam = "Anim/TeamBtn";
    const string mMissionTips = "Anim/MissionBtn/Tips";
    const string mTeamTips = "Anim/TeamBtn/Tips";
    const string mShowBtnTips = "ShowBtn/Tips";
    const string mBtnCreateTeam = "Anim/TeamList/CreateTeamBtn";
    const string mBtnJoinTeam = "Anim/TeamList/JoinTeamBtn";
    const string mBtnTeamCall = "Anim/TeamCallBtn";
    const string mBtnTeamFollow = "Anim/TeamFollowBtn";
    const string mTeamFollowSprite = "Anim/TeamFollowBtn/Bg";

    //帮会
    const string mGangDefenceTime = "GangDefenceTime";
    const string mGangDefenceTimeLabel = "GangDefenceTime/1_Label";
    const string mGangDefenceProgressBar = "GangDefenceTime/2_ProgressBar/UISlider";
    const string mGangDefenceNpcHead = "GangDefenceTime/3_NpcHead";

    const string mGangDailyFightScore = "GangDailyFightScore";
    const string mGangDailyFightTimeLabel = "GangDailyFightScore/2_TimeLabel";
    const string mGangDailyFightLeftScore = "GangDailyFightScore/3_LeftScore";
    const string mGangDailyFightRightScore = "GangDailyFightScore/4_RightScore";

    /// <summary>
    /// The same ShowBtn object also carries showBtnRot, so expanding or collapsing turns this
    /// button and moves the panel together.
    /// </summary>
    UIButton showBtn;//控制面板按钮
    TweenRotation showBtnRot;//点击按钮的转动效果
    TweenPosition animTweenPos;//上下移动效果
    UIScrollView missionScrollView;
    public UIGrid missGrid;//任务表
    public UIGrid teamGrid;//队伍表
    UIButton missionBtn;//任务按钮
    UIButton teamBtn;//队伍按钮
    Transform missionTips;//任务气泡框
    Transform teamTips;//队伍气泡框
    Transform showTips;//收缩按钮气泡框
    UIButton createTeamBtn;//创建队伍按钮
    UIButton joinTeamBtn;//加入队伍按钮
    UIButton teamCallBtn;//队伍集合按钮
    UIButton teamFollowBtn;//队伍跟随按钮
    UISprite teamFollowSprite;//队伍跟随信纸
    //帮会
    Transform gangDefenceTime;
    UILabel gangDefenceTimeLabel;
    UISlider gangDefenceSlider;
    GangDefenceNpcHead gangDefenceNpcHead;

    Transform gangDailyFightScore;
    UILabel timeLabel;
    UILabel leftScore;
    UILabel rightScore;

    /// <summary>
    /// Starts true because Init tells MainPanel the panel is expanded. ShowBtnClick flips it, and
    /// the gang widgets are shown only while it is false.
    /// </summary>
    bool bOnShow = true;//面板是否可见
    /// <summary>
    /// Records which tab was selected before the current click. The tab handlers read it before
    /// overwriting it.
    /// </summary>
    bool bInTeamState;//是否处于队伍页签

    MainPanel mainPanel; //主面板

    /// <summary>
    /// Must run before any other member is used, since every widget field is filled here. The team
    /// call and follow button setters guard on null for the case where OnEnable fires first.
    /// </summary>
    public void Init()
    {
        // Only UnityException is caught and logged. An exception of any other type leaves Init
        // partway through.
        try
        {
            gangDefenceTime = this.transform.FindChild(mGangDefenceTime).GetComponent<Transform>();
            NGUITools.SetActive(gangDefenceTime.gameObject, false);
            gangDefenceTimeLabel = this.transform.FindChild(mGangDefenceTimeLabel).GetComponent<UILabel>();
            gangDefenceSlider = this.transform.FindChild(mGangDefenceProgressBar).GetComponent<UISlider>();
            gangDefenceNpcHead = this.transform.FindChild(mGangDefenceNpcHead).GetComponent<GangDefenceNpcHead>();

            gangDailyFightScore = this.transform.FindChild(mGangDailyFightScore).GetComponent<Transform>();
            timeLabel = this.transform.FindChild(mGangDailyFightTimeLabel).GetComponent<UILabel>();
            leftScore = this.transform.FindChild(mGangDailyFightLeftScore).GetComponent<UILabel>();
            rightScore = this.transform.FindChild(mGangDailyFightRightScore).GetComponent<UILabel>();
            // The score labels start at 0 until RefreshGangDailyFightScore writes real values.
            leftScore.text = 0 + string.Empty;
            rightScore.text = 0 + string.Empty;

            animTweenPos = this.transform.FindChild(mTweenPosPath).GetComponent<TweenPosition>();
            missionScrollView = this.transform.FindChild(missionScrollViewPath).GetComponent<UIScrollView>();
            missGrid = this.transform.FindChild(mMissGrid).GetComponent<UIGrid>();
            teamGrid = this.transform.FindChild(mTeamGrid).GetComponent<UIGrid>();

            showBtnRot = this.transform.FindChild(mShowBtn).GetComponent<TweenRotation>();
            showBtn = this.transform.FindChild(mShowBtn).GetComponent<UIButton>();
            // This uses "+=" where several handlers below use "=". Plain "=" replaces whatever
            // delegate the listener already held.
            UIEventListener.Get(showBtn.gameObject).onClick += ShowBtnClick;

            missionBtn = this.transform.FindChild(mBtnMission).GetComponent<UIButton>();
            UIEventListener.Get(missionBtn.gameObject).onClick = MissionBtnClick;

            teamBtn = this.transform.FindChild(mBtnTeam).GetComponent<UIButton>();
            UIEventListener.Get(teamBtn.gameObject).onClick = TeamBtnClick;

            createTeamBtn = this.transform.FindChild(mBtnCreateTeam).GetComponent<UIButton>();
            UIEventListener.Get(createTeamBtn.gameObject).onClick += CreateTeamBtnClick;

            joinTeamBtn = this.transform.FindChild(mBtnJoinTeam).GetComponent<UIButton>();
            UIEventListener.Get(joinTeamBtn.gameObject).onClick += JoinTeamBtnClick;

            teamCallBtn = this.transform.FindChild(mBtnTeamCall).GetComponent<UIButton>();
            UIEventListener.Get(teamCallBtn.gameObject).onClick = OnTeamCallBtnClick;
            // Hidden at start. SetTeamCallBtn, run at the end of Init through OnLoadSceneReset,
            // decides the real visibility.
            NGUITools.SetActive(teamCallBtn.gameObject, false);

            teamFollowSprite = this.transform.FindChild(mTeamFollowSprite).GetComponent<UISprite>();
            // teamBtn is assigned above teamCallBtn and teamFollowBtn. Because the setters only
            // test the button fields for null, teamBtn is already set whenever they pass that
            // test.
            teamFollowBtn = this.transform.FindChild(mBtnTeamFollow).GetComponent<UIButton>();
            UIEventListener.Get(teamFollowBtn.gameObject).onClick = OnTeamFollowBtnClick;
            NGUITools.SetActive(teamFollowBtn.gameObject, false);

            missionTips = this.transform.FindChild(mMissionTips);
            teamTips = this.transform.FindChild(mTeamTips);
            showTips = this.transform.FindChild(mShowBtnTips);
            NGUITools.SetActive(missionTips.gameObject, false);
            NGUITools.SetActive(teamTips.gameObject, false);
            NGUITools.SetActive(showTips.gameObject, false);
            mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            mainPanel.SetMissionModelStatus(true);
            mainPanel.SetMissionModelExpand(true);
            // Create and join stay hidden until RefeshTeamMemberInfo finds no team and shows them.
            SetTeamBtnState(false);
            OnLoadSceneReset();
        }
        catch (UnityException exception)
        {
            LogManager.Log("MissionInMain,Init Error: " + exception.StackTrace, LogType.Error);
        }
    }
    /// <summary>
    /// Called at the end of Init and again on each scene load. It re-registers this instance with
    /// MainSubCtrl, refreshes the team buttons and lays out the team grid half a second later.
    /// </summary>
    public void OnLoadSceneReset()
    {
        MainSubCtrl.Instance.missionInMain = this;
        SetTeamCallBtn();
        SetTeamFollowBtn();
        // Invoke looks the method up by its string name, so renaming RepositionTeamGrid silently
        // stops this call.
        this.Invoke("RepositionTeamGrid", 0.5f);
    }

    #region 公共方法
    /// <summary>
    /// 清除任务项
    /// </summary>
    public void CleanMissionItems()
    {
        // Walks from the last child index down to 0, so the indices still to be visited stay valid
        // even if a destroyed child leaves the hierarchy at once.
        for (int i = missGrid.transform.childCount - 1; i >= 0; i--)
        {
            NGUITools.Destroy(missGrid.transform.GetChild(i).gameObject);
        }
    }
    #endregion
    #region 私有方法
    /// <summary>
    /// Runs each time the panel's GameObject becomes active. While the new-player guide is running,
    /// the panel switches itself straight back off.
    /// </summary>
    void OnEnable()
    {
        if (NewPlayerGuideControl.IsInPlayerGuide)
        {
            NGUITools.SetActive(this.gameObject, false);
        }
        // RestrictPanel is also invoked by string name. It is delayed 0.1 s so the scroll view is
        // clamped after the re-enabled content has settled.
        Invoke("RestrictPanel", 0.1f);
        SetTeamCallBtn();
        SetTeamFollowBtn();
    }
    /// <summary>
    /// 约束任务表面板
    /// </summary>
    void RestrictPanel()
    {
        // Guards against OnEnable running before Init has assigned the scroll view.
        if (missionScrollView != null)
        {
            missionScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// 点击收缩按钮事件
    /// </summary>
    /// <param name="button"></param>
    void ShowBtnClick(GameObject button)
    {
        // Toggling first means the tweens and the gang-widget checks below all see the new state.
        // The button argument is never read, which lets ShowGangDefenceUI call this with null.
        bOnShow = !bOnShow;
        mainPanel.SetMissionModelExpand(bOnShow);
        if (bOnShow)
        {
            animTweenPos.PlayForward();
            showBtnRot.PlayForward();
        }
        else
        {
            animTweenPos.PlayReverse();
            showBtnRot.PlayReverse();
        }
        // The gang timer and score show only when collapsed, so both are re-evaluated after every
        // toggle.
        ShowGangDefenceLeftTime();
        ShowGangDailyFightScore();
    }

    /// <summary>
    /// 任务按钮点击事件
    /// </summary>
    /// <param name="button"></param>
    void MissionBtnClick(GameObject button)
    {
        // The full mission list opens only when the mission toggle is on and the tab recorded in
        // bInTeamState was already the mission tab. In other words, a click on the current mission
        // tab opens it, while switching over from the team tab just changes tabs.
        if (missionBtn.GetComponent<UIToggle>().value && !bInTeamState)
        {
            // The second-level panel is created on demand the first time it is needed, then shown.
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MissionListPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionListPanel);
            }
            UIControl.Instance.PanelManager.GetPanel(Panels.MissionListPanel).Show(true);
        }
        bInTeamState = false;
        SetTeamCallBtn();
        SetTeamFollowBtn();
        mainPanel.SetMissionModelStatus(true);
        // Switching tabs also pushes the accepted quests into the tracing list again.
        RefeshMissionInfo();
    }

    /// <summary>
    /// 队伍按钮点击事件
    /// </summary>
    /// <param name="button"></param>
    void TeamBtnClick(GameObject button)
    {
        // Mirrors MissionBtnClick: TeamPanel opens only when the team tab was already the selected
        // one.
        if (teamBtn.GetComponent<UIToggle>().value && bInTeamState)
        {
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamPanel);
            }
            UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).Show(true);
        }
        // Set before the two setters run. Both read the team toggle rather than this flag, so they
        // still show the buttons only while the team tab is on.
        bInTeamState = true;
        SetTeamCallBtn();
        SetTeamFollowBtn();
        teamGrid.Reposition();
        mainPanel.SetMissionModelStatus(false);
    }

    /// <summary>
    /// 创建队伍按钮点击事件
    /// </summary>
    /// <param name="button"></param>
    void CreateTeamBtnClick(GameObject button)
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).Show(true);
        // Opens the team panel first and then sends the team request through TeamModel.
        TeamModel.Instance.SendAskEnterTeamMsg();
    }

    /// <summary>
    /// 加入队伍按钮点击事件
    /// </summary>
    /// <param name="button"></param>
    void JoinTeamBtnClick(GameObject button)
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).Show(true);
    }

    /// <summary>
    /// 设置大厅界面的按钮状态
    /// </summary>
    /// <param name="b"></param>
    void SetTeamBtnState(bool b)
    {
        // Used with false in Init. Afterwards, RefeshTeamMemberInfo controls these two buttons.
        createTeamBtn.gameObject.SetActive(b);
        joinTeamBtn.gameObject.SetActive(b);
    }
    #endregion

    #region 公共方法

    /// <summary>
    /// 插入任务项
    /// </summary>
    /// <returns></returns>
    public GameObject InsertMissionItem()
    {
        // Returns the new row for the caller to fill in, or null when a UnityException is logged,
        // so callers have to handle null.
        try
        {
            // The row prefab is loaded from Resources on every call and added as a child of
            // missGrid.
            GameObject missionPre = Resources.Load("UI/Main/Misc/MissItemInMain") as GameObject;
            GameObject item = NGUITools.AddChild(missGrid.gameObject, missionPre);
            RepositionGrid();
            return item;
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Log);
        }
        return null;
    }

    /// <summary>
    /// 删除任务项
    /// </summary>
    /// <param name="name"></param>
    public void DeleteMissionItem(string name)
    {
        try
        {
            // FindChild searches direct children by name. An unknown name leaves the grid
            // unchanged apart from the reposition.
            Transform itemTrans = missGrid.transform.FindChild(name);
            GameObject item = null != itemTrans ? itemTrans.gameObject : null;
            if (null != item)
            {
                // DestroyImmediate removes the row before RepositionGrid runs. With a deferred
                // destroy, the grid would still lay out the deleted row this frame.
                DestroyImmediate(item);
            }
            RepositionGrid();
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 对任务表重新排列
    /// </summary>
    public void RepositionGrid()
    {
        // Reposition first and then clamp, so the scroll view is bounded by the new content size.
        missGrid.Reposition();
        missionScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// 刷新队伍成员信息
    /// </summary>
    public void RefeshTeamMemberInfo()
    {
        try
        {
            // Without the local player's PersonControl, the own-row filter below cannot work, so
            // nothing is refreshed.
            if (null == PersonControl.Instance) return;
            if (TeamModel.Instance.TeamInfo != null && TeamModel.Instance.TeamInfo.teamMemberListCount > 0)
            {
                NGUITools.SetActive(createTeamBtn.gameObject, false);
                NGUITools.SetActive(joinTeamBtn.gameObject, false);
                // Old rows are removed immediately so that the Reposition at the end counts only
                // the rows rebuilt here.
                Utility.DeleteObjsChildrenImmediate(teamGrid.transform);
                GameObject newTeamMember = Resources.Load("UI/Main/Misc/TeamItemInMain") as GameObject;
                for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
                {
                    Msg_TeamMemberInfo reTeamInfo = TeamModel.Instance.TeamInfo.GetTeamMemberList(i);
                    if (reTeamInfo != null)
                    {
                        // The local player is skipped. For example, with three members including
                        // the player, this creates two rows.
                        if (reTeamInfo.PlayerId == PersonControl.Instance.playerId) continue;
                        GameObject tempTeamMemberPrefab = NGUITools.AddChild(teamGrid.gameObject, newTeamMember);
                        TeamItemInMain teamMemberInfo = tempTeamMemberPrefab.GetComponent<TeamItemInMain>();
                        // MaxHp is passed as both of the two hp arguments.
                        teamMemberInfo.Init(reTeamInfo.PlayerGuid, reTeamInfo.PlayerId, reTeamInfo.PlayerName, reTeamInfo.RoleLevel
                        , reTeamInfo.CareerId, reTeamInfo.SexId, reTeamInfo.MaxHp, reTeamInfo.MaxHp, reTeamInfo.IsLeader);
                    }
                }
                teamGrid.Reposition();
            }
            else
            {
                // With no team, the grid is emptied and the create and join buttons replace the
                // member rows.
                Utility.DestroyChildrenObjs(teamGrid.transform);
                NGUITools.SetActive(createTeamBtn.gameObject, true);
                NGUITools.SetActive(joinTeamBtn.gameObject, true);
            }
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Public and invoked by name from OnLoadSceneReset.
    /// </summary>
    public void RepositionTeamGrid()
    {
        teamGrid.Reposition();
    }
    /// <summary>
    /// 刷新任务信息
    /// </summary>
    public void RefeshMissionInfo()
    {
        try
        {
            // Tracing entries can only be updated while MainPanel provides a MissionTracing.
            // Otherwise the method returns before repositioning.
            MissionTracing missionTracing = MainPanel.GetMissionTracing();
            if (null == missionTracing)
                return;
            // Reads slots 0 to 9 of AcceptMissionList, so that list must hold at least ten
            // entries. Slots that are not marked valid are skipped.
            for (int i = 0; i < 10; i++)
            {
                if (!SHJXCORE.Singleton<QuestManager>.Instance.AcceptMissionList[i].m_bVaild)
                    continue;

                MissionBase missionInfo = Config.GetMissionBase(QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskId);
                // Quests without a config entry are skipped.
                if (null == missionInfo) continue;
                if (missionInfo.taskClassify == (int)MissionClassify.MainCity)
                {
                    // Each kept quest sends its id, its state and the first element of
                    // taskDataList, so that list must not be empty.
                    missionTracing.UpdateMissionTracingInfo(QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskId,
                    QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskState, QuestManager.Instance.AcceptMissionList[i].m_pInfo.taskDataList[0], true, false, false);
                }
                else
                {
                    missionTracing.UpdateMissionTracingInfo(QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskId,
                    QuestManager.Instance.AcceptMissionList[i].m_pInfo.TaskState, QuestManager.Instance.AcceptMissionList[i].m_pInfo.taskDataList[0], true, false, false);
                }
            }
            RepositionGrid();
        }
        catch (UnityException te)
        {
            LogManager.Log(te.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 打开面板
    /// </summary>
    public void Show()
    {
        // While the PVP activity rank panel is up, Show does nothing, so the panel stays hidden
        // and is not refreshed.
        if (PVPActivityRankPanel.IsShow())
        {
            return;
        }
        NGUITools.SetActive(this.gameObject, true);
        // Refreshes both the team rows and the tracing list on every Show.
        RefeshTeamMemberInfo();
        RefeshMissionInfo();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void Hide()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    /// <summary>
    /// 显示队伍气泡
    /// </summary>
    public void ShowTeamTips()
    {
        NGUITools.SetActive(teamTips.gameObject, true);
    }

    /// <summary>
    /// 隐藏队伍提示气泡
    /// </summary>
    public void HideTeamTips()
    {
        NGUITools.SetActive(teamTips.gameObject, false);
    }

    /// <summary>
    /// 设置任务提示框的状态
    /// </summary>
    /// <param name="bShow"></param>
    public void SetMissionTips(bool bShow)
    {
        // Only toggles when the state differs, which avoids repeated SetActive calls.
        if (missionTips.gameObject.activeSelf != bShow)
            NGUITools.SetActive(missionTips.gameObject, bShow);
    }


    public void OnTeamCallBtnClick(GameObject button)
    {
        // Only a team leader can start a call.
        if (TeamModel.Instance.IsInTeam && TeamModel.Instance.isLeader)
        {
            // A leader who is alone (member count 1) gets a red tip instead of a call message.
            if (TeamModel.Instance.TeamInfo.teamMemberListCount == 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7806)._CN, Color.red);
                return;
            }
            TeamModel.Instance.SendBeginTeamCallMsg();
        }
    }
    public void SetTeamCallBtn()
    {
        // Visible only when the team tab toggle is on and the player leads a team.
        if (null != teamCallBtn)
            NGUITools.SetActive(teamCallBtn.gameObject, teamBtn.GetComponent<UIToggle>().value && TeamModel.Instance.IsInTeam && TeamModel.Instance.isLeader);
    }

    public void OnTeamFollowBtnClick(GameObject button)
    {
        if (TeamModel.Instance.IsInTeam)
        {
            // A leader alone in the team gets a red tip. A non-leader always passes this check.
            if (TeamModel.Instance.TeamInfo.teamMemberListCount == 1 && TeamModel.Instance.isLeader)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7809)._CN, Color.red);
                return;
            }

            // Sends 0 while follow state is on and 1 otherwise. Only the 1 case shows a green tip.
            if (TeamModel.Instance.IsTeamFollowState())
            {
                TeamModel.Instance.SendOperTeamFollow(0);
            }
            else
            {
                TeamModel.Instance.SendOperTeamFollow(1);
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7814)._CN, Color.green);
            }
        }
    }
    public void SetTeamFollowBtn()
    {
        if (null != teamFollowBtn)
        {
            // Hidden first, then shown by at most one of the two checks below, since they differ
            // on IsTeamFollowState. A non-leader who is not following stays hidden.
            NGUITools.SetActive(teamFollowBtn.gameObject, false);
            if (TeamModel.Instance.TeamInfo != null && TeamModel.Instance.IsInTeam && TeamModel.Instance.isLeader 
                && !TeamModel.Instance.IsTeamFollowState() && teamBtn.GetComponent<UIToggle>().value)
            {
                NGUITools.SetActive(teamFollowBtn.gameObject, true);
                teamFollowSprite.spriteName = "zhujiemian02_gensui_01";
            }
            // While following, the button shows for any member on the team tab, with the second
            // sprite. This check does not require leadership.
            if (TeamModel.Instance.IsTeamFollowState() && teamBtn.GetComponent<UIToggle>().value)
            {
                NGUITools.SetActive(teamFollowBtn.gameObject, true);
                teamFollowSprite.spriteName = "zhujiemian02_gensuizhong_01";
            }
        }
    }


    /// <summary>
    /// The order matters here. ShowGangDefenceUI may collapse the panel, and the two calls after it
    /// read the resulting bOnShow.
    /// </summary>
    public void ComeInGangHome()
    {
        ShowGangDefenceUI();
        ShowGangDefenceLeftTime();
        ShowGangDailyFightScore();
    }

    #region 帮会防守
    public void ShowGangDefenceUI()
    {
        // Collapses the panel through the same handler as the show button, but only if it is
        // currently expanded and defence time remains in the gang home.
        if (CopySceneManager.Instance.IsGangHomeScene() && GangManager.Instance.GangDefenceLeftSec > 0 && bOnShow)
        {
            ShowBtnClick(null);
        }
    }

    public void ShowGangDefenceLeftTime()
    {
        // Shown only in the gang home, with defence seconds left and the panel collapsed.
        NGUITools.SetActive(gangDefenceTime.gameObject, CopySceneManager.Instance.IsGangHomeScene() && GangManager.Instance.GangDefenceLeftSec > 0 && !bOnShow);
    }

    public void RefreshGangDefenceTime()
    {
        // The pre-decrement changes GangDefenceLeftSec on the shared GangManager, so each call
        // uses up one second of the remaining time.
        gangDefenceTimeLabel.text = "剩余时间 " + TimeStamp.GetFormatStrTime(--GangManager.Instance.GangDefenceLeftSec);
        // The slider value is 1 minus the ratio of remaining to total seconds, so the bar grows as
        // the defence time runs down.
        gangDefenceSlider.value = 1 - GangManager.Instance.GangDefenceLeftSec / GangManager.Instance.GangDefenceTotalSec;
    }
    #endregion


    #region 帮会日常对战
    public void ShowGangDailyFightScore()
    {
        // As the defence's timer: in the gang home, while the fight is on (not a bye), the panel collapsed.
        NGUITools.SetActive(gangDailyFightScore.gameObject, CopySceneManager.Instance.IsGangHomeScene() && GangManager.Instance.IsGangDailyFightStart()
            && !GangManager.Instance.IsGangDailyFightPass() && !bOnShow);
    }

    public void RefreshGangDailyFightTime()
    {
        // Fight states 6 and 7 each choose their own dictionary prefix for the remaining time. Any
        // other state leaves the label unchanged.
        if (GangManager.Instance.GangDailyFightState == 6)
        {
            timeLabel.text = Config.GetDictionary(3115)._CN + " " + TimeStamp.GetFormatStrTime(GangManager.Instance.GangDailyFightLeftSec);
        }
        else if (GangManager.Instance.GangDailyFightState == 7)
        {
            timeLabel.text = Config.GetDictionary(3116)._CN + " " + TimeStamp.GetFormatStrTime(GangManager.Instance.GangDailyFightLeftSec);
        }
    }

    public void RefreshGangDailyFightScore(int leftScoreNum, int rightScoreNum)
    {
        // Each integer is turned into label text by concatenation with string.Empty.
        leftScore.text = leftScoreNum + string.Empty;
        rightScore.text = rightScoreNum + string.Empty;
    }
    #endregion
    #endregion
}
