/*
 * Drives a head frame for another character, the SpritePlayer held in bc. One of three setters
 * (player, robot, or enemy/NPC) picks the icon, name and level. After that, Update refreshes HP
 * and name styling from bc every frame. When bc is gone the frame deactivates itself, and a
 * non-robot target at zero HP is dropped one second later. HP changes are animated by an iTween
 * value tween that calls UpdateHpBar, and the bar's foreground turns gray for monsters owned by
 * another player or team.
 */
using UnityEngine;
using SHJXCORE;

public class OtherHeadInMain : MonoBehaviour 
{
    UISlider hpBar;
    UISprite fg;
	UILabel nameLabel;
	UILabel hpLabel;
	UILabel levelLabel;
	UISprite playerIconSprite;
	UISprite npcIconSprite;
	
	bool bInited = false;
	float hpPercent = 1f;
	float lastHpPercent = -1f;
	bool bFriend = true;	//该头像是否为朋友(仲裁参加者审讯现场)
	/// <summary>
	/// Serves both as the iTween tween name and as the name of the method the tween calls on each
	/// update, so StopByName finds the tween that drives UpdateHpBar.
	/// </summary>
	string updateFuncName = "UpdateHpBar";
	
	private SpritePlayer bc;
	
	private UIToggle iconToggle;
	private UIToggle npcToggle;
	
	void Awake()
	{
		// A UnityException from any lookup is logged rather than thrown, and the fields after the
		// failing lookup stay unassigned.
		try
		{
			hpBar = this.transform.FindChild("1_HPBar").GetComponent<UISlider>();
            fg = this.transform.FindChild("1_HPBar/0_Fg").GetComponent<UISprite>();
			levelLabel = this.transform.FindChild("2_LevelLabel").GetComponent<UILabel>();
			nameLabel = this.transform.FindChild("3_NameLabel").GetComponent<UILabel>();
			hpLabel = this.transform.FindChild("4_HpLabel").GetComponent<UILabel>();
			playerIconSprite = this.transform.FindChild("5_PlayerIcon").GetComponent<UISprite>();
			npcIconSprite = this.transform.FindChild("6_NpcIcon").GetComponent<UISprite>();
			iconToggle = playerIconSprite.GetComponent<UIToggle>();
			npcToggle = npcIconSprite.GetComponent<UIToggle>();
			// Clicks on the background of either button group close both toggles.
			Transform tr = transform.Find("Buttons/Background");
			UIEventListener.Get(tr.gameObject).onClick += OnBackgroundClick;
			tr = transform.Find("NpcButton/Background");
			UIEventListener.Get(tr.gameObject).onClick += OnBackgroundClick;
			
			UIButton button = this.transform.FindChild("Buttons/PK").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnPkButtonClick);
			button = this.transform.FindChild("Buttons/Chat").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnChatButtonClick);
			button = this.transform.FindChild("Buttons/ViewAttr").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnViewAttrButtonClick);
			button = this.transform.FindChild("Buttons/TeamButton").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnTeamButtonClick);
			button = this.transform.FindChild("Buttons/AddFriend").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnAddFriendButtonClick);
			button = this.transform.FindChild("Buttons/MaskFriend").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnMaskFriendButtonClick);
			button = this.transform.FindChild("NpcButton/Bug").GetComponent<UIButton>();
			EventDelegate.Add(button.onClick, OnBugSubmitButtonClick);
            button = this.transform.FindChild("Buttons/GiveFlower").GetComponent<UIButton>();
	        EventDelegate.Add(button.onClick, OnGiveFlowerButtonClick);
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
	}
	
	void Update()
	{
		// Tests bc through its bool conversion; when that test fails, the frame is hidden and bc
		// is cleared.
		if(bc)
		{
			RefreshHeadInfo(bc);
		}
		else
		{
			Destory();
		}
		
		//这里NPC应该是不会死的
		if(hpPercent <= 0f)
		{
            if (bc is NpcRobot)
            {
                return;
            }
            Invoke("Destory", 1f);
		}
	}
	
	public void SetOtherPlayerHead(SpritePlayer playerControl)
	{
		CancelInvoke("Destory");
		bc = playerControl;
		NGUITools.SetActive(playerIconSprite.gameObject, true);
		NGUITools.SetActive(npcIconSprite.gameObject, false);
		
		InitOwner();
		
		if(null != playerControl)
		{
			// The icon sprite is looked up by career and sex.
			playerIconSprite.spriteName = GameDefines.ProfessionHeadIcon[playerControl.careerId, playerControl.sexId];
			nameLabel.text = playerControl.GetCharName();
			levelLabel.text = bc.level.ToString();
			RefreshHeadInfo(playerControl);
            // The icon's toggle is disabled for enemy players.
            iconToggle.enabled = !(playerControl.CharacterType == GameDefines.CharType.EnemyPlayer);
		}
		
	}
	
	public void setRobotHead(SpritePlayer robotNpc)
	{
		CancelInvoke("Destory");
        // Anything that is not an NpcRobot, null included, is ignored once the pending Destory
        // calls are cancelled.
        if (!(robotNpc is NpcRobot))
        {
            return;
        }
        NpcRobot robot = ((NpcRobot)robotNpc);
		bc = robotNpc;
		InitOwner();
		
		if(null != robotNpc)
		{
			// Player-like robots use the career-and-sex icon, and other robots take the icon from
			// their NPC table entry; both go in the player icon slot.
			if(robot.getRobotType() == robotType.player || robot.getRobotType() == robotType.hirePlayer || robot.getRobotType() == robotType.sculpture_Player)
			{
				NGUITools.SetActive(playerIconSprite.gameObject, true);
				NGUITools.SetActive(npcIconSprite.gameObject, false);
				
				playerIconSprite.spriteName = GameDefines.ProfessionHeadIcon[robotNpc.careerId, robotNpc.sexId];
			}
			else
			{
				NGUITools.SetActive(playerIconSprite.gameObject, true);
				NGUITools.SetActive(npcIconSprite.gameObject, false);
				NpcBase npcTbl = robot.GetNpcTbl();
				if (null != npcTbl)
				{
				    playerIconSprite.spriteName = npcTbl.iconResID;
				}
			}
			nameLabel.text = robotNpc.charName;
			levelLabel.text = bc.level.ToString();
			// HP and name styling are refreshed here only for player and gang truck robots; Update
			// refreshes them on the next frame for the rest.
			if(robot.getRobotType() == robotType.player || robot.getRobotType() == robotType.gangTruck)
			{
				RefreshHeadInfo(robotNpc);
			}
			if(robot.getRobotType() == robotType.gangTruck)
			{
				iconToggle.enabled = false;
			}else{
                // Besides gang trucks, the toggle is disabled for robots whose character type is
                // enemy player or robot NPC.
                iconToggle.enabled = robotNpc.CharacterType == GameDefines.CharType.EnemyPlayer || robotNpc.CharacterType == GameDefines.CharType.RobotNpc ? false : true;
            }
		}
	}
	
	//设置NPC的血条气泡
	public void SetEnemyHead(SpritePlayer playerControl)
	{
		CancelInvoke("Destory");
		bc = playerControl;
		
		NGUITools.SetActive(playerIconSprite.gameObject, false);
		NGUITools.SetActive(npcIconSprite.gameObject, true);
		
		InitOwner();
		
		if(null != playerControl)
		{
			// The NPC icon comes from the monster table for an NpcEnemy, from the NPC data for a
			// CNpc (which also enables its menu toggle), or from Config's NPC entry for a
			// client-only patrol object.
			if (playerControl is NpcEnemy)
			{
				MonsterBase monsterBase = ((NpcEnemy)playerControl).monsterBaseTbl;
				if (null != monsterBase)
				{
					npcIconSprite.spriteName = monsterBase.iconResID;
				}
			}
			else if (playerControl is CNpc)
			{
				NpcBase npcBase = ((CNpc)playerControl).m_pNpcData;
				if (null != npcBase)
				{
					npcIconSprite.spriteName = npcBase.iconResID;
				}
				npcToggle.enabled = true;
			}
			else if (playerControl.IsPureClientObject && playerControl.PureClientEvent is ValvaLor.SAPatrol)
			{
				ValvaLor.SAPatrol cc = (ValvaLor.SAPatrol)playerControl.PureClientEvent;
				int id = cc.npcId;
				NpcBase nBase = Config.GetNpcBase(id);
				if (null != nBase)
				{
					npcIconSprite.spriteName = nBase.iconResID;
				}
			}

			nameLabel.text = bc.name;
			levelLabel.text = bc.level.ToString();
			RefreshHeadInfo(playerControl);
		}
	}
	
	void InitOwner()
	{
        // Clears any gray left from the previous target; RefeshMonsterOwner may gray it again.
        fg.color = Color.white;
        fg.grayDegree = 0;
	}
	
	public SpritePlayer GetBroadcastControl()
	{
		return bc;
	}
	
	void RefreshHeadInfo(SpritePlayer playerControl)
	{
		if(null != bc)
		{
			// A zero maximum counts as full HP, which avoids a division by zero.
			if (bc.maxhp == 0)
			    hpPercent = 1f;
			else
				hpPercent = (float)bc.curHp / (float)bc.maxhp;
			
			float curHpValue= hpBar.value;
			SetHpBar(curHpValue, hpPercent);
			
			// Truncates to a whole percent. For example, 0.004 gives 0, which is raised to 1 so a
			// target with any HP left never reads 0%.
			int intHpValue = (int)(hpPercent * 100);
			if(intHpValue == 0 && hpPercent > 0f) //显示bug2966修改bug   
				intHpValue = 1;			
			hpLabel.text = intHpValue + "%";
			
			// Picks the name style index: 0 by default, the character type when a dummyPlayer
			// exists, or the patrol event's dummyType for a client-only patrol.
			int dummyType = 0;
			if (playerControl.dummyPlayer != null)
			    dummyType = (int)playerControl.CharacterType;
            else if (playerControl.IsPureClientObject && playerControl.PureClientEvent is ValvaLor.SAPatrol)
            {
                ValvaLor.SAPatrol cc = ((ValvaLor.SAPatrol)playerControl.PureClientEvent);
                dummyType = cc.dummyType;
            }
		    LabelData labelData = GameDefines.NameLabelArr[dummyType];
	        nameLabel.color = labelData.innerColor;
	        nameLabel.effectStyle = UILabel.Effect.None;
	        if (labelData.useOutLineColor)
	        {
		        nameLabel.effectStyle = UILabel.Effect.Outline;
		        nameLabel.effectColor = labelData.outLineColor;
	        }
    
	        nameLabel.applyGradient = labelData.useGradient;
	        if (labelData.useGradient)
	        {
		        nameLabel.gradientTop = labelData.graUpColor;
				nameLabel.gradientBottom = labelData.graDownColor;
	        }

            RefeshMonsterOwner(playerControl);
        }
	}
	
	void SetHpBar(float curHpValue, float toHpValue)
	{
		// The first value after construction or Reset snaps the bar into place with no tween.
		if(!bInited)
		{
			bInited = true;
			hpBar.value = toHpValue;
			lastHpPercent = toHpValue;
		}
		else
		{
			// A new target value stops the previous tween and starts a new one from the bar's
			// current value; otherwise the bar is set straight to the target.
			if(curHpValue != toHpValue && toHpValue != lastHpPercent)
			{
				lastHpPercent = toHpValue;
				//先停掉之前的tween
				iTween.StopByName(gameObject, updateFuncName);
				
				// Tween speed is 0.4 × 3 = 1.2 normally, and 0.8 × 3 = 2.4 when HP drops to zero.
				float speed = 0.4f;
				if(toHpValue <= 0f)
				    speed = 0.8f;
			    speed *= 3f;
			    iTween.ValueTo(gameObject, iTween.Hash("from", curHpValue, "to", toHpValue, "speed", speed, "onupdate", updateFuncName, "name", updateFuncName));	
			}
			else
			{
				curHpValue = toHpValue;
				UpdateHpBar(curHpValue);
			}
		}	
	}
	

	
	void UpdateHpBar(float value)
	{
		hpBar.value = value;
	}
	
	void Destory()
	{
		// Stops the HP tween first so it does not keep writing to the bar after the frame is
		// hidden.
		iTween.StopByName(gameObject, updateFuncName);
		gameObject.SetActive(false);
		bc = null;
	}
	
	void RefeshMonsterOwner(SpritePlayer playerControl)
	{
		if(null == playerControl)
		{
			return;
		}
		// The owner graying is skipped in the gang pre-fight scene.
		if (CopySceneManager.Instance.IsGangPreFightScene())
		{
			return;
		}
        // Only NPC-type NpcEnemy monsters of another fight camp are checked; any other target
        // keeps the look that InitOwner set.
        if (playerControl.RoleType == (int)selnero.message.Enum_ObjType.OBT_NPC && playerControl is NpcEnemy)
        {
            if (playerControl.fightCamp != PersonControl.Instance.fightCamp)
            {
                // Without a positive owner id, the bar stays normal.
                if (playerControl.OwnerId > 0)
                {
                    switch (playerControl.OwnerType)
                    {
                        // A character owner other than this player grays the bar. A team owner
                        // grays it unless this player is in that team.
                        case (int)Message.MonsterOwner.MONSTER_OWNER_CHAR:
                            if (playerControl.OwnerId != PersonControl.Instance.playerId)
                            {
                                fg.grayDegree = 1;
                            }
                            else
                            {
                                fg.color = Color.white;
                                fg.grayDegree = 0;
                            }
                            break;
                        case (int)Message.MonsterOwner.MONSTER_OWNER_TEAM:
                            if (Singleton<TeamModel>.Instance != null && Singleton<TeamModel>.Instance.IsInTeam)
                            {
                                if (Singleton<TeamModel>.Instance.TeamInfo.TeamId != playerControl.OwnerId)
                                {
                                    fg.grayDegree = 1;
                                }
                                else
                                {
                                    fg.color = Color.white;
                                    fg.grayDegree = 0;
                                }
                            }
                            else
                            {
                                fg.grayDegree = 1;
                            }
                            break;
                        default:
                            fg.color = Color.white;
                            fg.grayDegree = 0;
                            break;
                    }
                }
                else
                {
                    fg.color = Color.white;
                    fg.grayDegree = 0;
                }
            }
        }
	}
	
	public void Reset()
	{
		// Clears the target and HP state so the next SetHpBar snaps instead of tweening.
		bc = null;
		bInited = false;
		hpPercent = 1f;;
		lastHpPercent = -1f;
	}
	
	void OnBackgroundClick(GameObject button)
	{
		iconToggle.value = false;
        npcToggle.value = false;
	}
	
	void OnPkButtonClick()
	{
	}
	
	void OnViewAttrButtonClick()
	{
		// Each menu action works on bc's guid and then closes the icon toggle.
		Singleton<SpriteManager>.Instance.AskOtherPlayerInfoInClient(bc.guid);
		iconToggle.value = false;
	}
	
	void OnTeamButtonClick()
	{
		if(Singleton<TeamModel>.Instance.IsInTeam)
		{
			Singleton<TeamModel>.Instance.SendInviteTeamMemberMsg(bc.guid);
		}
		else
		{
			Singleton<TeamModel>.Instance.SendMakeTeamWithPlayer(bc.guid, bc.GetCharName());
		}
		iconToggle.value = false;
	}
	
	void OnAddFriendButtonClick()
	{
		FriendManager.Instance.AddFriend(bc.guid, bc.GetCharName(), selnero.message.Enum_FriendType.ft_friend, selnero.message.Enum_FriendSubType.fst_normal, true);
		iconToggle.value = false;
	}
	
	void OnMaskFriendButtonClick()
	{
		FriendManager.Instance.AddFriend(bc.guid, bc.GetCharName(), selnero.message.Enum_FriendType.ft_mask, selnero.message.Enum_FriendSubType.fst_normal, true);
		iconToggle.value = false;
	}

    void OnChatButtonClick()
    {
        IChatManager.ShowPersonChatChannel(bc.guid, bc.charName);
        iconToggle.value = false;
    }

    void OnBugSubmitButtonClick()
	{
		BugSubmitPanel tempPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
		if(null == tempPanel)
		{
			// Creates the bug panel on first use, then fetches it again so it can be shown.
			UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.BugSubmit);
		}
		tempPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
		tempPanel.Show(true);
		npcToggle.value = false;
	}

    void OnGiveFlowerButtonClick()
    {
        FriendManager.Instance.ShowGiveFlowerPanel(bc.guid, bc.name, bc.careerId, bc.sexId);
		iconToggle.value = false;
    }
}
