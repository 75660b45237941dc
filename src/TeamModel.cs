/*
 * Keeps the client-side state of the local player's team for team story dungeons as one singleton,
 * and sends the team requests to the game server. Incoming server data enters through the TeamInfo
 * setter and the Refesh* methods. These update the stored lists, then refresh the TeamPanel when
 * it exists, or else show team tips on the MainPanel. Send* methods run local checks (already in a
 * team, leader only, team full, VIP level), show a float tip on failure, and otherwise post a CG
 * message through NetManager. OnTick keeps cached member levels in step with visible sprites and
 * counts down the auto-recruit cooldown, and Release resets the state.
 */
using UnityEngine;
using SHJXCORE;
using System.Collections;
using System.Collections.Generic;
using selnero.message;

/// <summary>
/// 组队剧情副本数据管理类
/// </summary>
public class TeamModel : Singleton<TeamModel> {
	/// <summary>
	/// 队伍最多队员数
	/// </summary>
	public const int MaxTeamMember = 4;
    /// <summary>
    /// 队伍列表最大结构数
    /// </summary>
	const int MaxListCount = 15;
	/// <summary>
	/// 组队申请结构体
	/// </summary>
	public struct ApplyStruct
	{
		/// <summary>
		/// 申请玩家ID
		/// </summary>
		public int id;		
		/// <summary>
		/// 申请信息
		/// </summary>
		public GCEnterTeamApply msg;
	}
	/// <summary>
	/// 邀请列表信息
	/// </summary>
	public struct InviteStruct
	{
		/// <summary>
		/// 邀请玩家ID
		/// </summary>
		public int id;

		/// <summary>
		/// 邀请信息
		/// </summary>
		public Msg_InviteInfo msg;
	}
	
	/// <summary>
	/// One hire entry kept in teamHireList; fightValue and hireMoney start at 0 and bSelect at
	/// false until the caller fills them in.
	/// </summary>
	public class TeamHireData{
		public string name;	// 玩家帮助名
		public int careerId;		// 玩家职业ID
		public int fightValue = 0;	// 战斗力
		public int hireMoney = 0;		// 雇佣金额
		public int lanId;			// 该雇仆ID
		public bool bSelect = false;
	}
	
	public bool autoInviteReset = false;//组队面板重开标识
	/// <summary>
	/// Read by RefeshInviteList when a new invite arrives and reset to false by Release.
	/// </summary>
	public bool autoInTeam = false;//自动开始组队
	
	/// <summary>
	/// Holds one entry per applying player id. RefeshApplyList drops repeats from the same id and
	/// trims the oldest entry once Count exceeds MaxListCount, so the list settles at 16 entries.
	/// </summary>
	public List<ApplyStruct> ApplyList = new List<ApplyStruct>();
	/// <summary>
	/// 邀请组队列表
	/// </summary>
	public List<InviteStruct> InviteList = new List<InviteStruct>();
	/// <summary>
	/// AroundPlayerList and AroundTeamList are replaced wholesale on each server refresh, but only
	/// while a TeamPanel exists.
	/// </summary>
	public List<Msg_TeamMemberInfo> AroundPlayerList = new List<Msg_TeamMemberInfo>();
	public List<Msg_WaitTeamInfo> AroundTeamList = new List<Msg_WaitTeamInfo>();

	/// <summary>
	/// 队伍信息
	/// </summary>
	Msg_TeamInfo teamInfo = null;
	/// <summary>
	/// Setting this runs the hooks that swap overhead team icons, set isInTeam and refresh the team
	/// UI and map. Setting null does not clear isInTeam; leaveTeam does that.
	/// </summary>
	public Msg_TeamInfo TeamInfo{
		get
		{
			return teamInfo;
		}
		set
		{					
            // Only UnityException is caught and logged as a warning. Other exception types
            // propagate to the caller. If BeforeSetTeamInfo throws, the assignment is skipped and
            // the old value stays.
            try
            {				
                //组队
                if (teamInfo == null && value != null && value.TeamId > 0)
                {
                }
                else if (teamInfo != null && teamInfo.TeamId == 0 && value != null && value.TeamId > 0)
                {
                }
                if (teamInfo != null && value == null)
                {
                    //离开队伍
                }

				// Order matters: BeforeSetTeamInfo must run while the old value is still stored so
				// the old members' icons are hidden, and AfterSetTeamInfo must run after the
				// assignment so it reads the new member list.
				BeforeSetTeamInfo();
                teamInfo = value;
                AfterSetTeamInfo();
            }
            catch (UnityException e)
            {
                LogManager.Log("TeamModel Error: " + e.StackTrace, LogType.Warning);
            }
		}
	}
	public bool isInCallingPerson = false;
	/// <summary>
	/// Set true by enterTeam and by AfterSetTeamInfo when TeamId &gt; 0. Cleared only by leaveTeam,
	/// and so also by Release. Gates OnTick, IsTeamMate and most Send* checks.
	/// </summary>
	private bool isInTeam = false;
	
	public bool IsInTeam
	{
		get { return isInTeam; }
	}
	public void enterTeam()
	{		
		isInTeam = true;
	}
	
	public void leaveTeam()
	{		
		// The flag is cleared before TeamInfo is nulled because the setter never clears it.
		// AfterSetTeamInfo with a null value skips the team branch but still refreshes the panels
		// and the map.
		isInTeam = false;
		Singleton<TeamModel>.Instance.TeamInfo = null;
	}
	
	public void setIsAutoTeam(int value)
	{		
		// Writes straight into the current team message, so teamInfo must be non-null here and in
		// getIsAutoTeam, or a NullReferenceException is thrown.
		teamInfo.IsAutoTeam = value;
	}
	
	public bool getIsAutoTeam()
	{	
		// Only the exact value 1 counts as auto-team; 0, 2 or any other value gives false.
		return teamInfo.IsAutoTeam == 1;
	}	

	public void Release()
	{
		// leaveTeam runs first so the icons are hidden and the UI is refreshed for the empty team.
		// The lists and flags are cleared after it. autoRecruitCD, the publish filter fields and
		// the follow and hire lists are not touched here.
		leaveTeam();
		ApplyList.Clear();
		InviteList.Clear();
		AroundPlayerList.Clear();
		AroundTeamList.Clear();
        IsFollow = false;

		isInTeamPublish = false;
		autoInTeam = false;
		autoInviteReset = false;
	}
	/// <summary>
	/// 是否是队长
	/// </summary>
	public bool isLeader
	{
		// True only when a member is flagged as leader and that member's PlayerId equals the local
		// PersonControl playerId. With no team, or no flagged member, the result is false.
		get
		{			
			Msg_TeamMemberInfo leaderData = TeamLeaderData;
			if (leaderData != null) {
				return (leaderData.PlayerId == PersonControl.Instance.playerId);
			}
			return false;
		}
	}
	/// <summary>
	/// 这个玩家是否是队长
	/// </summary>
	/// <param name="playerId"></param>
	/// <returns></returns>
	public bool IsPlayerLeader(int playerId)
	{		
		// Same test as isLeader but for any given id, for example a clicked player's id.
		Msg_TeamMemberInfo leaderData = TeamLeaderData;
		if (leaderData == null) return false;
		if (leaderData.PlayerId == playerId)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 队长数据
	/// </summary>
	public Msg_TeamMemberInfo TeamLeaderData 
	{
		// Returns the first member in list order whose IsLeader is exactly 1, or null when there
		// is no team or no such member. isLeader, IsPlayerLeader and AfterSetTeamInfo all depend
		// on this.
		get
		{
			if (teamInfo != null)
			{
				IList<Msg_TeamMemberInfo> items = teamInfo.teamMemberListList;
				for(int i = 0; i < items.Count; ++i)
				{
					Msg_TeamMemberInfo member = items[i];
					if (member.IsLeader==1)
					{
						return member;
					}
				}
			}
			return null;
		}
	}
	/// <summary>
	/// 获取队员等级
	/// </summary>
	/// <param name="playerId"></param>
	/// <returns></returns>
	public int GetMemberLevel(int playerId)
	{
		// Linear search by PlayerId. -1 means no team or no such member, so callers must treat
		// negative levels as absent.
		if (teamInfo != null)
		{
			IList<Msg_TeamMemberInfo> items = teamInfo.teamMemberListList;
			for(int i = 0; i < items.Count; ++i)
			{
				Msg_TeamMemberInfo member = items[i];
				if (member.PlayerId == playerId)
				{
					return member.RoleLevel;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// 获取队员名
	/// </summary>
	/// <param name="playerId"></param>
	/// <returns></returns>
	public string GetMemberName(int playerId)
	{
		// Returns string.Empty instead of null when the id is not found or there is no team.
		if (teamInfo != null)
		{
			IList<Msg_TeamMemberInfo> items = teamInfo.teamMemberListList;
			for(int i = 0; i < items.Count; ++i)
			{
				Msg_TeamMemberInfo member = items[i];
				if (member.PlayerId == playerId) {
					return member.PlayerName;
				}
			}
		}
		return string.Empty;
	}

	// 离开组队副本回到上一场景
	public void LeaveTeamCopyScene()
	{
		// Uses the first SceneTrigger found in the loaded scene. It sets SceneManager's
		// mTriggerEnable to true before calling TriggerEnter. If the scene has no SceneTrigger,
		// nothing happens.
		SceneTrigger st = GameObject.FindObjectOfType(typeof(SceneTrigger)) as SceneTrigger;
		if (null != st)
		{
			SHJXCORE.SingletonObject<SceneManager>.Instance.mTriggerEnable = true;
			st.TriggerEnter();
		}
	}

	#region 服务器应答处理(界面信息刷新、TIPS)
	/// <summary>
	/// Only the first entry of inviteInfoList is used, so the message must carry at least one
	/// invite. At most one older entry with the same sender or the same invite id is removed, which
	/// keeps the latest invite per sender. After the cap check the new invite goes to the end, so
	/// the list is oldest-first.
	/// </summary>
	public void RefeshInviteList(GCRespInviteList msg)
	{
		lock (InviteList)
		{
			Msg_InviteInfo info = msg.inviteInfoList[0];
			for (int i = 0; i < InviteList.Count; i++)
			{
				//记录一个玩家只能发送一条消息
				if (InviteList[i].msg.FromPlayerId == info.FromPlayerId ||
					InviteList[i].id == info.InviteId)
				{
					InviteList.RemoveAt(i);
					break;
				}
			}
            // When Count is already 16 (> 15), the oldest entry is dropped, so after the add the
            // list holds 16 at most.
            if (InviteList.Count > MaxListCount)
			{
				InviteList.RemoveAt(0);
			}
			InviteStruct invite;
			invite = new InviteStruct();
			invite.id = info.InviteId;
			invite.msg = info;
			InviteList.Add(invite);
			
			//自动组队
			if (Singleton<TeamModel>.Instance.autoInTeam)
			{
			}
		}

		// 界面主动更新邀请列表
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
		// The TeamPanel refresh and the main-screen tip are exclusive. The tip shows only when the
		// panel is missing or not on its apply/invite page. Both run outside the lock.
		if (null != tp && tp.IsInApplyOrInvitePanel)
		{
			tp.RefeshInviteList(1);
		}
		// 主界面提示
		else
		{
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>(Panels.MainPanel);
			if(mainPanel != null)
			{
				MissionInMain mission = mainPanel.GetMissionInMain();
				mission.ShowTeamTips();		
			}
		}
	}

	/// <summary>
	/// Unlike invites, a repeat application from the same PlayerId is ignored. The first message is
	/// kept, and the method returns before any UI refresh, so no second tip appears.
	/// </summary>
	public void RefeshApplyList(GCEnterTeamApply msg)
	{
		lock (ApplyList)
		{			
			for (int i = 0; i < ApplyList.Count; i++)
			{
				//相同玩家ID，不能一直发
				if (ApplyList[i].id == msg.PlayerId)
				{
					return;
				}
			}
			if (ApplyList.Count > MaxListCount)
			{
				ApplyList.RemoveAt(0);
			}
			ApplyStruct apply;
			apply = new ApplyStruct();
			apply.id = msg.PlayerId;
			apply.msg = msg;
			ApplyList.Add(apply);
		}

		// 界面主动更新邀请列表
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
		if (null != tp && tp.IsInApplyOrInvitePanel)
		{
			tp.RefeshApplyList(1);
		}
		// 主界面提示
		else
		{
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>(Panels.MainPanel);
			if(mainPanel != null)
			{
				MissionInMain mission = mainPanel.GetMissionInMain();
				mission.ShowTeamTips();		
			}
		}
	}	
	
	/// <summary>
	/// When no TeamPanel exists, the server's nearby-player list is discarded and the old contents
	/// stay. Entries are copied in server order.
	/// </summary>
	public void RefeshAroundPlayerList(GCRefreshAroundPlayersRet msg)
	{
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
		if (null != tp)
		{
			lock (AroundPlayerList)
			{
				AroundPlayerList.Clear();
				for (int i = 0; i < msg.refreshPlayersList.Count; i++)
				{
					AroundPlayerList.Add(msg.refreshPlayersList[i]);
				}
			}
			tp.RefeshAroundPlayerList(1);
		}
	}

	public void RefeshAroundTeamList(GCRefreshAroundTeamsRet msg)
	{
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
		if (null != tp)
		{
			lock (AroundTeamList)
			{
				AroundTeamList.Clear();
				for (int i = 0; i < msg.waitTeamListList.Count; i++)
				{
					AroundTeamList.Add(msg.waitTeamListList[i]);
				}
			}
			tp.RefeshAroundTeamList(1);
		}
	}
	
	public void RefeshTeamMatchCountInfo(int leaderNum, int memberNum)
	{
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
		if (null != tp)
		{
		}
	}
	#endregion
	
	/// <summary>
	/// Static helper. Returns false when not in a team. Otherwise it matches PlayerId against every
	/// member, so the local player's own id also returns true while in a team.
	/// </summary>
	public static bool IsTeamMate(int playerId)
	{
		if(TeamModel.Instance != null && TeamModel.Instance.IsInTeam )
		{		
			for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
			{
				if (TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId == playerId)
				{
					return true;
				}
			}
		}
		return false;
	}

	// 设置数据前状态清理
	void BeforeSetTeamInfo()
	{
		// 离开队伍，清除头顶队长标志
		if (teamInfo != null)
		{
			// Hides the team icon for each old member that is currently spawned as another player.
			// Members without a sprite or name board are skipped.
			for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
			{
				SpritePlayer sp = SpriteManager.Instance.GetOtherPlayer(TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId);
				if (null != sp && null != sp.nameBoard)
				{
					sp.nameBoard.HideTeamIcon();
				}
			}
		}
	}
	// 设置数据后状态处理
	void AfterSetTeamInfo()
	{	
		if (teamInfo != null && !isLeader)
		{
		}
		// 进入队伍，头顶显示队长标志
		if (teamInfo != null && teamInfo.TeamId > 0)
		{
			isInTeam = true;
			
			// 添加队长标志
			for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
			{
				SpritePlayer sp = SpriteManager.Instance.GetOtherPlayer(TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId);
				if (null != sp && null != sp.nameBoard)
				{
					// Every spawned member gets an icon, and the flag picks the leader's style.
					// This reads TeamLeaderData.PlayerId, so the list is expected to contain a
					// member with IsLeader == 1 here.
					sp.nameBoard.ShowTeamIcon(TeamLeaderData.PlayerId == sp.playerId);
				}
			}

			//自己是队长，通知其他队员自己组队中
			if (isLeader)
			{
				Singleton<TeamModel>.Instance.SendIsInTeamPublish();
			}
		}		
		// These refreshes run on every assignment, including null. The MainPanel widgets update
		// only while that panel is shown, and the map is always told the member set changed.
		TeamPanel tp = UIControl.Instance.PanelManager.GetPanel<TeamPanel>(Panels.TeamPanel);
		if (null != tp)
		{
			tp.RefeshTeamInfo();
			tp.RefreshTeamAutoReceiveBtn();
		}
		
		MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>(Panels.MainPanel);
		if(null != mainPanel && mainPanel.IsShown)
		{
			MissionInMain mission = mainPanel.GetMissionInMain();
			mission.RefeshTeamMemberInfo();
			mission.SetTeamCallBtn();
			mission.SetTeamFollowBtn();
		}

		// 地图队员箭头更新
		MapManager.Instance.SetTeamMemberModify(true);
	}

	/// <summary>
	/// Each call instantiates a fresh TeamNotifyPanel prefab under TipsRoot, so repeated calls
	/// stack panels. The scene and position are passed so the panel can offer moving to the caller.
	/// </summary>
	public void OnNotifyTeamCallHandle(string leaderName, int scene, Vector3 targetPos)
    {               
        GameObject obj = GameObject.Find(Panels.TipsRoot);
        GameObject prefab = Resources.Load("UI/Main/Team/TeamNotifyPanel") as GameObject;
        GameObject go = NGUITools.AddChild(obj, prefab);
        TeamNotifyPanel teamPanel = go.GetComponent<TeamNotifyPanel>();
        if (null != teamPanel)
        {
            teamPanel.Init(leaderName, scene, targetPos, Enum_TeamNotifyType.TeamCall);
        }
    }
	public void OnAgreeTeamCall()
	{
		// Agrees with trans set to 1; SendAgreeTeamCall also stops running auto-play AI when
		// agreeing.
		Singleton<TeamModel>.Instance.SendAgreeTeamCall(1, 1);
	}
	
	public bool isInTeamPublish = false;

    /// <summary>
    ///队长是否处于跟随状态
    /// </summary>
	public bool IsTeamLeaderFollowState()
    {		
        // Leader and member follow states split IsTeamFollowState by the isLeader result, so at
        // most one of the two is true at a time.
        if (IsTeamFollowState() && isLeader)
        {
            return true;
        }
        return false;
    }	
	/// <summary>
	///队员是否处于跟随状态
    /// </summary>
    public bool IsTeamMemberFollowState()
    {		
        if (IsTeamFollowState() && ! isLeader)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 队伍是否处于跟随状态
    /// </summary>
    public bool IsTeamFollowState()
    {		
        // All three must hold: a team message is stored, isInTeam is set, and IsFollow is on.
        if (teamInfo != null && isInTeam && IsFollow)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 收到跟随提示
    /// </summary>
    /// <param name="leaderName"></param>
    public void OnNotifyTeamFollowHandle(string leaderName)
    {        
        GameObject obj = GameObject.Find(Panels.TipsRoot);
        GameObject prefab = Resources.Load("UI/Main/Team/TeamNotifyPanel") as GameObject;
        GameObject go = NGUITools.AddChild(obj, prefab);
        TeamNotifyPanel teamPanel = go.GetComponent<TeamNotifyPanel>();
        if (null != teamPanel)
        {
            teamPanel.Init(leaderName, 0, Vector3.zero, Enum_TeamNotifyType.TeamFollow);
        }
    }
    /// <summary>
    /// 跟随队长
    /// 队长移动，队员随机移动
    /// </summary>
    public void MoveToLeader()
    {		
        // Runs only for the leader in follow state. Followers are placed in TeamFollowList order
        // at growing slot distances: the first at 1.4, the second at 2.8, the third at 4.2 units.
        if ( IsTeamLeaderFollowState() ) 
        {		
            float distance = 0.0f;
            for (int i = 0; i < TeamFollowList.Count; i++ ) 
            {
                SpritePlayer member = SpriteManager.Instance.GetOtherPlayer(TeamFollowList[i]);
                if (null != member)
                {				
                    float currentDis = MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(),member.GetPosition());
                    // A follower moves only when it lags more than 1.6 beyond its slot. Example:
                    // the second slot (distance 1.4) moves only past 3.0 units and stops at 2.8.
                    // This slack stops members from jittering near their slot.
                    if (currentDis > distance + 1.6f)
                    {					
                        member.MoveTo(PersonControl.Instance.GetPosition(), GameDefines.RunType.NavAgent, distance + 1.4f);
                        member.bInFollow = true;
                    }				
                    Utility.LookAtTargetImmediately(member, PersonControl.Instance);				
                    // The slot advances only for followers with a spawned sprite, so an absent
                    // member does not leave a gap. Every found follower is turned to face the
                    // leader on each call, even when it does not move.
                    distance += 1.4f;
                }
            }
        }
    }
    /// <summary>
    /// 是否是雇仆
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public bool IsHiredMember(int playerId)
    {
        // Checks the first member with a matching PlayerId and treats any IsLansquenet value above
        // 0 as hired. Unknown ids and no team give false.
        if (teamInfo != null)
        {
            IList<Msg_TeamMemberInfo> items = teamInfo.teamMemberListList;
            for (int i = 0; i < items.Count; ++i)
            {
                if (playerId == items[i].PlayerId)
                {
                    return (items[i].IsLansquenet > 0);
                }
            }
        }
        return false;
    }
	
	public bool IsInTeamPublish() { return isInTeamPublish; }
	
	#region 组队剧情副本相关-发送消息
	/// <summary>
	/// 请求组队信息
	/// </summary>
	public void SendAskTeamInfoMsg()
	{
		CGMyTeam teamMsg = new CGMyTeam();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(teamMsg);
	}

	/// <summary>
	/// 发送请求创建组队消息
	/// </summary>
	public void SendAskEnterTeamMsg()
	{
		// Both checks fail locally with a tip and send nothing: being in a team already, or a
		// VipLevel below 11.
		if (Singleton<TeamModel>.Instance.IsInTeam)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.AlreadyInTeam, Color.yellow, 0.0f);
			return;
		}
		//vip1可以开启组队功能
		if (PersonControl.Instance.VipLevel < 11)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, "组队功能需要至少至尊VIP1才能开启", Color.red, 0.0f);
			return;
		}
		CGCreateTeam msgCreateTeam = new CGCreateTeam();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgCreateTeam);
	}

	/// <summary>
	/// 发送请求退出队伍消息
	/// </summary>
	public void SendAskQuitTeamMsg()
	{
		if (!Singleton<TeamModel>.Instance.IsInTeam)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.HasNoTeam, Color.yellow, 0.0f);
			return;
		}
		CGQuiteTeam quitTeamMsg = new CGQuiteTeam();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(quitTeamMsg);
	}
	
	/// <summary>
	/// 发送邀请组队消息
	/// </summary>
	/// <param name="PlayerGuId">玩家ID</param>
	public void SendInviteTeamMemberMsg(long PlayerGuId)
	{
		// The leader, team-size and duplicate checks apply only while in a team; a player with no
		// team sends the invite with no local checks. The size check is >= MaxTeamMember, so 4
		// members already blocks the invite.
		if (Singleton<TeamModel>.Instance.IsInTeam)
		{
			if (!Singleton<TeamModel>.Instance.isLeader)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderCanDo, Color.yellow, 0.0f);
				return;
			}
			if (Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount >= MaxTeamMember)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.TeamIsFull, Color.yellow, 0.0f);
				return;
			}

			for (int i = 0; i < Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount; i++)
			{
				Msg_TeamMemberInfo teamMemberInfo = Singleton<TeamModel>.Instance.TeamInfo.teamMemberListList[i];
				if (teamMemberInfo.PlayerGuid == PlayerGuId)
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(TeamTips.WhoAlreadyInTeam, teamMemberInfo.PlayerName), Color.yellow, 0.0f);
					return;
				}
			}
		}
		
		// The green sent tip is shown before the message goes out and does not wait for any server
		// reply.
		TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302513)._CN, Color.green, 0.0f);
		CGSendInvite msgInvite = new CGSendInvite();
		msgInvite.InviteType = Enum_InviteType.Type_LoverTeam;
		msgInvite.ToPlayerGuId = PlayerGuId;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgInvite);
	}
	/// <summary>
	/// 发送申请组队消息
	/// </summary>
	public void SendApplyForTeamMsg(int TeamID)
	{
		// Applying by team id is refused only while already in a team.
		if (Singleton<TeamModel>.Instance.IsInTeam)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.AlreadyInTeam, Color.yellow, 0.0f);
			return;
		}
		TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302514)._CN, Color.green, 0.0f);
		CGApplyJoinSenceTeam msgApply = new CGApplyJoinSenceTeam();
		msgApply.TeamId = TeamID;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgApply);
	}
	/// <summary>
	/// 发送接受邀请消息
	/// </summary>
	public void SendAcceptInviteMsg(int opreType, int inviteId)
	{
		// opreType is passed to the server unchanged, and exactly one invite id is attached per
		// message.
		if (Singleton<TeamModel>.Instance.IsInTeam)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.AlreadyInTeam, Color.yellow, 0.0f);
			return;
		}
		CGSendOperInvite msgOpre = new CGSendOperInvite();
		msgOpre.OperType = opreType;
		msgOpre.AddInviteId(inviteId);
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgOpre);
	}
	/// <summary>
	/// 发送接受申请消息
	/// </summary>
	/// <param name="agree">是否同意</param>
	/// <param name="playerId">玩家ID</param>
	public void SendAcceptApplyMsg(int agree, int playerId)
	{
		// The leader and full-team checks apply whatever agree holds, so a full team also blocks a
		// refusal locally.
		if (Singleton<TeamModel>.Instance.IsInTeam)
		{
			if (!Singleton<TeamModel>.Instance.isLeader)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderCanDo, Color.yellow, 0.0f);
				return;
			}
			// The full check here is equality with 4, where the invite check uses >=.
			if (Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount == MaxTeamMember)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.TeamIsFull, Color.yellow, 0.0f);
				return;
			}
		}		
		CGCheckEnterTeamApply msgReply = new CGCheckEnterTeamApply();
		msgReply.Agree = agree;
		msgReply.PlayerId = playerId;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgReply);
	}
	/// <summary>
	/// 发送刷新周围玩家列表消息
	/// </summary>
	public void SendRefeshAroundPlayerMsg()
	{
		CGRefreshAroundPlayers msgRefesh = new CGRefreshAroundPlayers();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgRefesh);
	}
	
	public void SendRefeshAroundTeamMsg()
	{
		CGRefreshAroundTeams msgRefesh = new CGRefreshAroundTeams();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgRefesh);
	}
	/// <summary>
	/// 发送请求剔除组队对象消息
	/// </summary>
	/// <param name="playerId">玩家ID</param>
	public void SendKickMemberMsg(int playerId)
	{
		// Kick, leader transfer and the other Send* methods below post their message without any
		// local team or leader check.
		CGDeleteTeamMember msgKick = new CGDeleteTeamMember();
		msgKick.PlayerId = playerId;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgKick);
	}
	/// <summary>
	/// 发送转移队长消息
	/// </summary>
    public void SendChangeLeaderMsg(int playerId)
	{
		CGChangeTeamLeader msgChange = new CGChangeTeamLeader();
		msgChange.NewLeader = playerId;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msgChange);
	}

	/// <summary>
	/// 发送发出与玩家组队的消息
	/// </summary>
	/// <param name="playerGuId">玩家的ID</param>
	public void SendMakeTeamWithPlayer(long playerGuId, string playerName)
	{
		CGMakeTeamWithPlayer msg = new CGMakeTeamWithPlayer();
		msg.PlayerGuId = playerGuId;
		msg.TargetName = playerName;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
		TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302515)._CN, Color.green, 0.0f);
	}
	
	/// <summary>
	/// 发送开始召集好友消息
	/// </summary>
	public void SendBeginTeamCallMsg()
	{
		CGBeginTeamCall msg = new CGBeginTeamCall();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
	/// <summary>
	/// The message is sent first. Only when agreeing while AIControlMain is working is the main
	/// panel's auto mode stopped, if that panel can be found.
	/// </summary>
	public void SendAgreeTeamCall(int agree, int trans)
	{
		CGAgreeTeamCall msg = new CGAgreeTeamCall();
		msg.Agree = agree;
		msg.Trans = trans;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
		if (agree == 1 && AIControlMain.IsWorking)
		{
			MainPanel mp = UIControl.GetPanel("MainPanel") as MainPanel;
			if (mp != null)
			{
				mp.StopAutoStatus();//关闭AI
			}
		}
    }
    /// <summary>
    /// 队伍跟随操作 0停止 1开始
    /// </summary>
    /// <param name="follow"></param>
	public void SendOperTeamFollow(int follow)
	{
		CGOperTeamFollow msg = new CGOperTeamFollow();
		msg.Follow = follow;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
    /// <summary>
    /// 队伍跟随回复
    /// </summary>
    /// <param name="agree"></param>
	public void SendAgreeTeamFollow(int agree)
	{
		CGAgreeTeamFollow msg = new CGAgreeTeamFollow();
		msg.Agree = agree;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}

	public void SendAskMemberSceneIdMsg(int playerId)
	{
		CGAskMemberSceneId msg = new CGAskMemberSceneId();
		msg.SetPlayerId(playerId);
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
	
	public void SendIsInTeamPublish()
	{
		CGIsInTeamPublish msg = new CGIsInTeamPublish();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
	/// <summary>
	/// 发送消息-取消组队广播
	/// </summary>
	public void SendCancelTeamPublishMsg()
	{
		CGCancelTeamPublish Msg = new CGCancelTeamPublish();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	/// <summary>
	/// 发送消息-进入组队广播
	/// </summary>
	public void SendTeamPublishMsg(int copyId, int startLevel, int endLevel)
	{
		CGTeamPublish Msg = new CGTeamPublish();
		Msg.CopyId = copyId;
		Msg.StartLevel = startLevel;
		Msg.EndLevel = endLevel;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}

	/// <summary>
	/// mCopyId, mStartLevel and mEndLevel hold the last publish-list filter sent; the Ex variant
	/// reads them to choose its level range.
	/// </summary>
	public int mCopyId = 0;
	public int mStartLevel = 0;
	public int mEndLevel = 0;
	/// <summary>
	/// 发送消息-请求组队列表
	/// </summary>
	public void SendAskTeamPublishListMsg(int copyId, int startLevel, int endLevel, int pageNum)
	{
		// Stores the filter as it sends it, so the next Ex call sees these levels.
		CGAskTeamPublishList Msg = new CGAskTeamPublishList();
		Msg.CopyId = mCopyId = copyId;
		Msg.StartLevel = mStartLevel = startLevel;
		Msg.EndLevel = mEndLevel = endLevel;
		Msg.PageNum = pageNum;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	
	/// <summary>
	/// When the stored range is a single level (start == end, including the initial 0 and 0), the
	/// passed levels are ignored and both ends become the player's level. Example: a player at
	/// level 45 with stored 0 and 0 sends 45 to 45. The stored values are then equal again, so
	/// later Ex calls keep using the player's level until SendAskTeamPublishListMsg stores a wider
	/// range.
	/// </summary>
	public void SendAskTeamPublishListMsgEx(int copyId, int startLevel, int endLevel, int pageNum)
	{
		CGAskTeamPublishList Msg = new CGAskTeamPublishList();
		Msg.CopyId = mCopyId = copyId;
		if (mStartLevel == mEndLevel)
		{
			Msg.StartLevel = mStartLevel = PersonControl.Instance.level;
			Msg.EndLevel = mEndLevel = PersonControl.Instance.level;
		}
		else
		{				
			Msg.StartLevel = mStartLevel = startLevel;
			Msg.EndLevel = mEndLevel = endLevel;
		}
		Msg.PageNum = pageNum;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	
	/// <summary>
	///请求打扫副本基础信息
	/// </summary>
	public void SendAskLansquenetInfoMsg(int copyId)
	{
		// EveryIsOk is always sent as 0 from this method.
		CGAskLansquenetInfo Msg = new CGAskLansquenetInfo();
		Msg.CopySceneId = copyId;
		Msg.EveryIsOk = 0;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	/// <summary>
	///快速进入组队请求
	/// </summary>
	public void SendQuickJoinTeamInfoMsg(int copyId, int startLv, int endLv)
	{
		CGQuickJoinTeam Msg = new CGQuickJoinTeam(); 
		Msg.CopyId = copyId;
		Msg.StartLv = startLv;
		Msg.EndLv = endLv;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	/// <summary>
	///召集好友请求
	/// </summary>
	public void SendCallPersonTeamInfoMsg(int copyId, int startLv, int endLv)
	{
		CGCallPersonTeam Msg = new CGCallPersonTeam();
		Msg.CopyId = copyId;
		Msg.StartLv = startLv;
		Msg.EndLv = endLv;			
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(Msg);
	}
	#endregion

	// 获取当前选择的难度分级
	public int[] getScoreArray(CommonActivityReference mCopyActivityBase, int CurDifficultType)
	{
		// Each difficulty spans from its own flag to one below the next one, and the top tier runs
		// to the max level. Example with difficultyFlag {20,40,60}: type 0 gives [20,39], type 1
		// gives [40,59], type 2 gives [60, MaxLevel]. Any other type returns [0,0]. Types 1 and 2
		// need at least three flags.
		int[] scoreArray = new int[2];
		switch(CurDifficultType)
		{
		case 0:
			scoreArray[0] = mCopyActivityBase.difficultyFlag[0];
			scoreArray[1] = mCopyActivityBase.difficultyFlag[1] - 1;
			break;
		case 1:
			scoreArray[0] = mCopyActivityBase.difficultyFlag[1];
			scoreArray[1] = mCopyActivityBase.difficultyFlag[2] - 1;
			break;
		case 2:
			scoreArray[0] = mCopyActivityBase.difficultyFlag[2];
			scoreArray[1] = ConstValue.Instance.MaxLevel;//对应难度下的最大等级
        	break;
		default:					
			break;
		}
		return scoreArray;
	}
    /// <summary>
    /// 每秒
    /// </summary>
    public void OnTick()
    {
        // Only while in a team: for each other member whose sprite is spawned, the cached
        // RoleLevel is overwritten with the sprite's level; the local player is skipped. The
        // recruit cooldown is counted down here as well, stopping at 0, so it does not run while
        // the player has no team.
        if (isInTeam)
        {
            IList<Msg_TeamMemberInfo> items = teamInfo.teamMemberListList;
            for (int i = 0; i < items.Count; ++i)
            {
                if (PersonControl.Instance.playerId == items[i].PlayerId)
                {
                    continue;
                }
                SpritePlayer sp = SpriteManager.Instance.GetOtherPlayer(items[i].PlayerId);
                if (null != sp)
                {
                    if (sp.level != items[i].RoleLevel)
                    {
                        teamInfo.teamMemberListList[i].SetRoleLevel(sp.level);
                    }
                }
            }
			
			if (autoRecruitCD > 0) {
				autoRecruitCD --;
			}
        }
    }

	//快速组队招募
	public int copyId = 0;
	public int startLv = 0;
	public int endLv = 0;
	/// <summary>
	/// Looks up the activity by copyId and sends a one-key recruit chat with its name and id. An
	/// unknown copyId does nothing.
	/// </summary>
	public void PublishAnnonce()
	{
		CommonActivityReference act = Config.GetCommonActivityReference(copyId);
		if (null != act)
		{	
			Singleton<IChatManager>.Instance.OneKeyRecruit(act.name, act.id);
		}
	}
	
	/// <summary>
	/// Cooldown in OnTick calls; ChangeAutoRecruitStatus sets it to 5, so with one tick per second
	/// a switch is refused for about five seconds.
	/// </summary>
	public int autoRecruitCD = 0;
	
	/// <summary>
	/// With noCD false, a running cooldown shows a red tip and sends nothing. noCD skips that check
	/// but still restarts the cooldown.
	/// </summary>
	public void ChangeAutoRecruitStatus(int status, bool noCD=false)
	{
		if (!noCD && autoRecruitCD > 0)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(9558)._CN, Color.red,0.0f);
			return;
		}
		autoRecruitCD = 5;
		CGSwitchAutoTeam msg = new CGSwitchAutoTeam();
			msg.IsAutoTeam = status;
			SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
	
	/// <summary>
	/// One of the three conditions in IsTeamFollowState; Release turns it off.
	/// </summary>
	public bool IsFollow = false;	
	/// <summary>
	/// 队伍列表
	/// </summary>
	public List<int> TeamFollowList = new List<int>(MaxTeamMember-1); 

	/// <summary>
	/// The initial capacity of MaxTeamMember-1, which is 3, only presizes the list; it can still
	/// grow past three entries.
	/// </summary>
	public List<TeamHireData> teamHireList = new List<TeamHireData>(MaxTeamMember-1);	// 组队信息中的雇仆信息
}
