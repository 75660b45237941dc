/*
 * Drives one member slot of the team display. Awake caches the slot's child widgets and clears it,
 * SetTeamMemberInfo fills it from a player's data, and ShowInvite turns it into an invite button
 * that calls TeamPanel.ShowInvite. Clicking a filled slot that belongs to another player opens one
 * of four menu prefabs, chosen by whether the local player leads the team and whether the target
 * is a hired member. The menu becomes a child of this slot. A PlayerGuid and PlayerID of -1 mark
 * an empty slot, and LateUpdate keeps the local player's level text current every frame.
 */
using SHJXCORE;
using selnero;
using selnero.message;
using UnityEngine;


public class TeamMemberPanel : MonoBehaviour
{
	#region Private Field Defintion

    const string mheadBg = "MemberInfo/Background_head";
	const string mHead = "MemberInfo/head";
	const string mName = "MemberInfo/txt_name";
	const string mLevel = "MemberInfo/txt_level";
	const string mJob = "MemberInfo/txt_job";
    const string mTeam = "MemberInfo/Team";
    const string mInfo = "MemberInfo";
    const string mInvite = "Invite";
    private Transform headBg;
    private UISprite headIcon;
    private UILabel nameLabel;
    private UILabel levelLabel;
    private UILabel JobLabel;
    private UISprite TeamIcon;
    private Transform info;
    private UIButton inviteBtn;

    /// <summary>
    /// -1 means no player. SetDefaultTeamMemberInfo restores this value, and OnSelfClick opens no
    /// menu while either id is -1.
    /// </summary>
    private long PlayerGuid = -1;//玩家id
	private int PlayerID = -1;//玩家编号
    private string PlayerName = string.Empty;

    //队员菜单的位置
    private Vector3[] MemberMenuItemPos = new Vector3[4]
    {
        new Vector3(283,-14,0),//左边
        new Vector3(283,-14,0),//左边
        new Vector3(283,-14,0),//左边
        new Vector3(283,-14,0),//左边
    };
    //队长菜单的位置
    private Vector3[] LeaderMenuItemPos = new Vector3[4]
    {
        new Vector3(283,90,0),//左边
        new Vector3(283,90,0),//左边
        new Vector3(283,90,0),//左边
        new Vector3(283,90,0),//左边
    };
	#endregion
	
	#region Public Method Definition
	
	public TeamMemberPanel()
	{ 
	}
	void Awake()
	{
		try
		{
            this.headBg = this.transform.FindChild(TeamMemberPanel.mheadBg);
            this.headIcon = this.transform.FindChild(TeamMemberPanel.mHead).GetComponent<UISprite>();
            this.nameLabel = this.transform.FindChild(TeamMemberPanel.mName).GetComponent<UILabel>();
            this.levelLabel = this.transform.FindChild(TeamMemberPanel.mLevel).GetComponent<UILabel>();
            this.JobLabel = this.transform.FindChild(TeamMemberPanel.mJob).GetComponent<UILabel>();
            this.TeamIcon = this.transform.FindChild(TeamMemberPanel.mTeam).GetComponent<UISprite>();
            this.info = this.transform.FindChild(TeamMemberPanel.mInfo);
            this.inviteBtn = this.transform.FindChild(TeamMemberPanel.mInvite).GetComponent<UIButton>();
			// Called last so every cached widget is already found; a fresh slot starts empty.
			this.SetDefaultTeamMemberInfo();
		}
		catch(UnityException ex)
		{
			LogManager.Log("TeamMemberPanel,Awake Error: " + ex.StackTrace, LogType.ERROR);
		}
	}
	
	void Start()
	{
		if(null != this.gameObject)
		{
			UIEventListener.Get(this.gameObject).onClick += this.OnSelfClick;
		}
        if (null != this.inviteBtn)
        {
            UIEventListener.Get(this.inviteBtn.gameObject).onClick += this.OnInviteBtnClick;
        }
	}

    private void LateUpdate()
    {
        try
        {
            // Runs every frame for the slot holding the local player, overwriting whatever level
            // SetTeamMemberInfo wrote with PersonControl's current level.
            if (this.PlayerID == PersonControl.Instance.playerId)
            {//等级刷新的不及时解决方案
                this.levelLabel.text = "[FFF68C]Lv." + PersonControl.Instance.level;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamMemberPanel,LateUpdate Error: " + ex.StackTrace, LogType.ERROR);
        }
    }

	/// <summary>
	/// 设置玩家信息
	/// </summary>
    public void SetTeamMemberInfo(long playerGuid, int playerId, string strName, int level, int careerId, int sexId)
	{
		try 
		{
			// Shows the info block and head background and hides the invite button, undoing
			// ShowInvite or the default state.
			NGUITools.SetActive(this.info.gameObject,true);
            NGUITools.SetActive(this.headBg.gameObject, true);
            NGUITools.SetActive(this.inviteBtn.gameObject, false);

            this.PlayerGuid = playerGuid;
			this.PlayerID = playerId;
			this.PlayerName = strName;
            // ProfessionHeadIcon is indexed by career and sex, while ProfessionName below is
            // indexed by career alone.
            this.headIcon.spriteName = GameDefines.ProfessionHeadIcon[careerId, sexId];
            this.nameLabel.text = strName;
            //判断该玩家是否是佣兵
            bool IsHired = TeamModel.Instance.IsHiredMember(playerId);
            string fontColor = string.Empty;
            // Level text priority: hired members always get a hidden level. Otherwise a player
            // SpriteManager still tracks shows its live level. Failing that, the level passed in
            // is shown under a different color tag.
            if (IsHired)
            {//如果是佣兵，等级显示为LV.?????
                fontColor = "[FFF68C]Lv.??";
            }
            else if (null != SpriteManager.Instance.GetOtherPlayer(playerId))
            {//可视范围内的玩家从 SpriteManager缓存中取数据
                fontColor = "[FFF68C]Lv." + SpriteManager.Instance.GetOtherPlayer(playerId).level;
            }
            else
            {
                fontColor = "[808080]Lv." + level;
            }

            this.levelLabel.text = fontColor;
            this.JobLabel.text = GameDefines.ProfessionName[careerId];
            NGUITools.SetActive(this.TeamIcon.gameObject, true);

            // The leader check comes first, so a leader who is also hired gets the leader icon.
            if (TeamModel.Instance.IsPlayerLeader(playerId))
            {
                this.TeamIcon.spriteName = "qi_02_03";
            }
            else if (IsHired)
            {
                this.TeamIcon.spriteName = "huodongUI04_tmt_yong_01";
            }
            else
            {
                this.TeamIcon.spriteName = "qi_01_03";
            }
		}
		catch(UnityException ex)
		{
			LogManager.Log("TeamMemberPanel,SetTeamMemberInfo Error: " + ex.StackTrace, LogType.ERROR);
		}
	}

    public void ShowInvite()
    {
        // Hides the info block but leaves PlayerGuid and PlayerID untouched.
        NGUITools.SetActive(this.info.gameObject, false);
        NGUITools.SetActive(this.inviteBtn.gameObject, true);   
    }

    /// <summary>
    /// 设置默认的队伍成员的信息
    /// </summary>
    public void SetDefaultTeamMemberInfo()
    {
        try
        {
            // Keeps the info block visible, but hides the head background and team icon and blanks
            // every label, leaving an empty slot.
            NGUITools.SetActive(this.info.gameObject, true);
            NGUITools.SetActive(this.headBg.gameObject, false);
            NGUITools.SetActive(this.inviteBtn.gameObject, false);

            this.PlayerGuid = -1;
            this.PlayerID = -1;
            this.headIcon.spriteName = string.Empty;
            this.nameLabel.text = string.Empty;
            this.levelLabel.text = string.Empty;
            this.JobLabel.text = string.Empty;
            NGUITools.SetActive(this.TeamIcon.gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamMemberPanel,SetDefaultTeamMemberInfo Error: " + ex.StackTrace, LogType.ERROR);
        }
    }
	#endregion
	
	#region Private Method Definition
    void OnInviteBtnClick(GameObject button)
    {
        TeamPanel panel = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
        if (null != panel)
        {
            panel.ShowInvite();
        }   
    }
	/// <summary>
	/// button的事件
	/// </summary>
	/// <param name="button"></param>
	private void OnSelfClick(GameObject button)
	{
        try
        {
            // No menu opens without a team that has an id, for an empty slot, or for the local
            // player's own slot.
            if (null == TeamModel.Instance.TeamInfo || !TeamModel.Instance.TeamInfo.HasTeamId) return;

            if (PlayerID == -1 || PlayerGuid == -1 || PersonControl.Instance.playerId == PlayerID) return;

            // The slot GameObject's name picks the menu position; if the name does not parse,
            // TryParse leaves index at 0. The index selects from four-entry arrays whose entries
            // are all equal, so the position depends only on leader versus member.
            int index = 1;
            int.TryParse(gameObject.name, out index);
            //如果是雇佣队员
            bool IsHired = TeamModel.Instance.IsHiredMember(PlayerID);
            //自己是队长的时候
            if (TeamModel.Instance.isLeader)
            {
                //队长对雇佣队员进行操作
                if (IsHired)
                {
                    HireMemuPanel panel = CreateMenuItem<HireMemuPanel>(Panels.LeaderHireMenuPanel, LeaderMenuItemPos[index]);
                    if (null != panel)
                    {
                        //根据index判断打开菜单的位置
                        panel.Init(PlayerGuid, PlayerID, PlayerName, false);
                    }
                }
                //队长对正常队员进行操作
                else
                {
                    LeaderMenuPanel panel = CreateMenuItem<LeaderMenuPanel>(Panels.LeaderMenuPanel, LeaderMenuItemPos[index]);
                    if (null != panel)
                    {
                        //根据index判断打开菜单的位置
                        panel.Init(PlayerGuid, PlayerID, PlayerName, false);
                    }
                }
            }
            else//队员对其他玩家进行操作
            {
                if (TeamModel.Instance.IsHiredMember(PlayerID))
                {
                    HireMemuPanel panel = CreateMenuItem<HireMemuPanel>(Panels.MemberHireMenuPanel, MemberMenuItemPos[index]);
                    if (null != panel)
                    {
                        //根据index判断打开菜单的位置
                        panel.Init(PlayerGuid, PlayerID, PlayerName, false);
                    }
                }
                else
                {
                    MemberMenuPanel panel = CreateMenuItem<MemberMenuPanel>(Panels.MemberMenuPanel, MemberMenuItemPos[index]);
                    if (null != panel)
                    {
                        //根据index判断打开菜单的位置
                        panel.Init(PlayerGuid, PlayerID, PlayerName, false);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamMemberPanel,OnSelfClick Error: " + ex.StackTrace, LogType.ERROR);
        }
	}

    /// <summary>
    /// Loads the prefab at path and parents the clone under this slot at the given local position
    /// with scale one. It returns the clone's T component, which is null if the prefab has none.
    /// </summary>
    private T CreateMenuItem<T>(string path, Vector3 pos) where T : UnityEngine.Component
    {
        GameObject asset = Resources.Load(path) as GameObject;
        GameObject item = GameObject.Instantiate(asset) as GameObject;
        item.transform.parent = transform;
        item.transform.localPosition = pos;
        item.transform.localScale = Vector3.one;
        return item.GetComponent<T>();
    }
	#endregion
}
