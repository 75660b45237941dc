/*
 * Turns server messages about characters into client state. Each handler casts the packet's
 * mObject to its message type, then pushes the values into SpriteManager, PersonControl, the
 * equipment and reward models, or UI panels. Init must run first so that each MessageID is bound
 * before packets are routed. New characters are sorted by type and ModelId range and spawned by
 * coroutines at one per 0.1 s. SpriteManager's temporary id marks link the add and delete
 * handlers, so a character deleted before its turn is never spawned. The static fields
 * waitForEquip, curPlayerId and waitForKillMonsterTip carry state from a request to the reply
 * handler that clears them.
 */
using selnero.message;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Singleton handler: the private constructor leaves the static instance below as the only object
/// of this class.
/// </summary>
public class PlayerNetHandle : BaseNetHandlel
{
    /// <summary>
    /// Holds the GameObject last created in BackOtherPlayerInfoTotalHandle for a viewed player that
    /// SpriteManager did not yet know; each such reply overwrites it.
    /// </summary>
    public static GameObject obj;
	private PlayerNetHandle()
	{
		
	}

	/// <summary>
	/// Created when the type loads, so Init can be called on it at any time.
	/// </summary>
	public static PlayerNetHandle instance = new PlayerNetHandle();
	//used for send kill monster tip ask
	public static int waitForKillMonsterTip = 0;

	//used for waiting for the equipment of waited player
	public static int waitForEquip = 0;
    /// <summary>
    /// Id of the player last opened through BackOtherPlayerInfoTotalHandle;
    /// GCOtherPlayerGemInfoHandle accepts gem data only for this id and then resets it to 0, so a
    /// second gem reply for the same view is ignored.
    /// </summary>
    public static int curPlayerId = 0;

	/// <summary>
	/// Binds each MessageID to one handler; the two map-cell messages go straight to
	/// MapFunction.Inst rather than to a method of this class. Registration must happen before the
	/// server sends these messages, or they reach no handler here.
	/// </summary>
	public override void Init()
	{
		RegisterHandle(MessageID.GCAskPlayerListRet, BackAskPlayerListHandle);	
		RegisterHandle(MessageID.GCDeletePlayer, BackDelPlayerHandle);	
		RegisterHandle(MessageID.GCNewChar, BackAddCharHandle);	
		RegisterHandle(MessageID.GCDeleteChar, BackDelCharHandle);	
        RegisterHandle(MessageID.GCAddCellMesh, MapFunction.Inst.CreateDynamicItem);
        RegisterHandle(MessageID.GCAddCellBrickDefine, MapFunction.Inst.AddCellBrickDefine);
        RegisterHandle(MessageID.GCAskPlayerDetailRet, BackPlayerDetailHandle);
        RegisterHandle(MessageID.GCAskRobotDetailRet, BackRobotDetailHandle);
		RegisterHandle(MessageID.GCAskPlayerBaseInfoRet, BackPlayerBaseInfoHandle);
		RegisterHandle(MessageID.GCOtherPlayerInfoRet, BackOtherPlayerInfoHandle);	
		RegisterHandle(MessageID.GCRefreshPlayerBaseInfo, BackSyncBaseInfoHandle);
		RegisterHandle(MessageID.GCUpdatePlayerCurInfo, BackSyncBaseCurInfoHandle);
		RegisterHandle(MessageID.GCSyncRTCharInfo, BackSyncRTHandle);
		RegisterHandle(MessageID.GCSyncPositionRet, BackSyncPositionHandle);

		RegisterHandle(MessageID.GCOtherPlayerInfoTotalRet, BackOtherPlayerInfoTotalHandle);
		RegisterHandle(MessageID.GCCombatPowerRet, BackCombatPowerRetHandle);
		RegisterHandle(MessageID.GCBroadcastVipLevel, GCBroadcastVipLevelHandle);
		RegisterHandle(MessageID.GCRefeshWingInfo, GCRefeshWingInfoHandle);
		RegisterHandle(MessageID.GCRefeshGangInfo, GCRefeshGangInfoHandle);
		RegisterHandle(MessageID.GCAskMonsterOwnerRet, GCAskMonsterOwnerHandle);
		RegisterHandle(MessageID.GCOtherPlayerGemInfo, GCOtherPlayerGemInfoHandle);

		RegisterHandle(MessageID.GCAskKillMonsterNumRet, BackAskKillMonsterNumHandle);
		RegisterHandle(MessageID.GCAskExpLimitRet, BackAskExpLimitRetHandle);	
		RegisterHandle(MessageID.GCGainExpTips, BackGainExpTipsHandle);
		// 采集藏宝图
		RegisterHandle(MessageID.GCCollectTreasureRet, BackCollectTreasureRetHandle);
		RegisterHandle(MessageID.Msg_PlayerBaseInfoForTick, BackPlayerBaseInfoForTickHandle);

		RegisterHandle(MessageID.GCRefeshPkMode, BackRefeshPkModeHandle);
		RegisterHandle(MessageID.GCRefeshTeamInfo, BackRefeshTeamInfoHandle);
		RegisterHandle(MessageID.GCRefeshTitleShowId, BackRefeshTitleShowIdHandle);
		RegisterHandle(MessageID.GCRefeshCharm, BackRefreshCharmHandle);
		RegisterHandle(MessageID.GCRefeshCharmFlowerCount, BackRefeshCharmFlowerCountHandle);

		RegisterHandle(MessageID.GCLoadExpDailyTip, BackGCLoadExpDailyTipHandle); //载经验奖励信息
		RegisterHandle(MessageID.GCCollectExpDailyRet, BackGCCollectExpDailyRetHandle); //收取载经验奖励返回

        RegisterHandle(MessageID.GCFightCampSync, BackGCFightCampSyncHandle);
        RegisterHandle(MessageID.GCChangeRoleNameRet, BackGCChangeRoleNameRetHandle); //改角色名返回
	}

	// 角色列表返回
	public void BackAskPlayerListHandle(Packet packet)
	{
		// The reply replaces DataManager's stored list as a whole before SpriteManager refreshes
		// from it; with "as", a packet of another type would give null here.
		GCAskPlayerListRet msg = packet.mObject as GCAskPlayerListRet;
		DataManager.Instance.PlayerList = msg;
        SpriteManager.Instance.RefreshPlayerList();
	}

	// Del Player
	public void BackDelPlayerHandle(Packet packet)
	{
		GCDeletePlayer msg = packet.mObject as GCDeletePlayer;
		// Each id is deleted in list order; an empty list does nothing.
		for(int n = 0; n < msg.playerListCount; n++)
		{
			int playerId = msg.GetPlayerList(n);
			SpriteManager.Instance.DeletePlayer(playerId);
		}
	}

	// Add Chars
	public void BackAddCharHandle(Packet packet)
	{
		// Sorts the new characters into three groups (player-model NPCs, air doors, everything
		// else), then spawns the first and last with a delay and the air doors at once.
		GCNewChar gcNewChar = packet.mObject as GCNewChar;
        List<Msg_CharInfo> playerList = new List<Msg_CharInfo>();
        List<Msg_CharInfo> objList = new List<Msg_CharInfo>();
        List<Msg_CharInfo> airDoorList = new List<Msg_CharInfo>();

        List<int> playerIdList = new List<int>();
        Dictionary<int, int> playerCountList = new Dictionary<int, int>();

		for(int i=  0; i < gcNewChar.charListCount; ++i)
		{
			Msg_CharInfo charInfo = gcNewChar.GetCharList(i);

            // A target scene counts only when its server id is above 0; then characters from any
            // other scene are dropped before they are marked, and with no target every scene
            // passes.
            int targetSceneId = -1;
            if (SceneManager.Instance.TargetEnterSceneServerId > 0)
            {
                targetSceneId = SceneManager.Instance.TargetEnterSceneServerId;
            }

            if(targetSceneId > 0 && charInfo.SceneId != targetSceneId)
            {
                LogManager.Log("current sceneID : " + targetSceneId + " and npc sceneID: " + charInfo.SceneId + " charInfo model Id: " + charInfo.ModelId, LogType.MessageHandler);
                continue;
            }

            // The temporary id marks the character as pending; AddOneChar spawns only ids still
            // marked and BackDelCharHandle clears the mark, so a delete that arrives before the
            // coroutine reaches the entry cancels the spawn.
            SpriteManager.Instance.AddTmpID(charInfo.ObjType, charInfo.CharId);

            // NPCs with ModelId strictly between 20000000 and 30000000 enter playerList once per
            // CharId; a repeated CharId is only counted in playerCountList. Example: ids 7, 7, 7
            // give one list entry and playerCountList[7] = 2.
            if (charInfo.ObjType == (int)Enum_ObjType.OBT_NPC && (charInfo.ModelId > 20000000 && charInfo.ModelId < 30000000))
            {
                if (playerIdList.Contains(charInfo.CharId))
                {
                    if (!playerCountList.ContainsKey(charInfo.CharId))
                    {
                        playerCountList.Add(charInfo.CharId, 1);
                    }
                    else
                    {
                        playerCountList[charInfo.CharId] += 1;
                    }
                }
                else
                {
                    playerIdList.Add(charInfo.CharId);
                    playerList.Add(charInfo);
                }
            }
            else if (charInfo.ObjType == (int)Enum_ObjType.OBT_NPC
                && (charInfo.ModelId >= 50000000 && charInfo.ModelId < 60000000))
{
                // ModelId from 50000000 up to but not including 60000000 is collected for
                // AddAirDoors, which runs at once without the delayed spawn.
                airDoorList.Add(charInfo);
            }
            else
            {
                // Real players, robots and NPCs outside the two ranges above all spawn through
                // this list.
                objList.Add(charInfo);
            }
		}

        // The two coroutines run side by side on SceneManager, so both groups advance at the same
        // time, each one character per 0.1 s, while the air doors are added in this same call.
        SceneManager.Instance.StartCoroutine(AddOneChar(playerList, 0.1f));
        SceneManager.Instance.StartCoroutine(AddOneChar(objList, 0.1f));
        SpriteManager.Instance.AddAirDoors(airDoorList);
	}

    /// <summary>
    /// Spawns the list one entry at a time, waiting delayTime seconds after each handled entry so a
    /// large batch spreads over many frames. Example: 30 entries at 0.1 s take about 3 s.
    /// </summary>
    System.Collections.IEnumerator AddOneChar(List<Msg_CharInfo> charList, float delayTime)
    {
        SpriteManager spriteMgr = SpriteManager.Instance;
        MainSubCtrl mainSubCtrl = MainSubCtrl.Instance;

        // mineId stays -1 when no local player exists, so then no player entry is treated as self.
        int mineId = -1;
        if (PersonControl.Instance != null)
        {
            mineId = PersonControl.Instance.playerId;
        }

        for (int i = 0; i < charList.Count; ++i)
        {
            Msg_CharInfo charInfo = charList[i];

            // Entries whose pending mark was removed after they were queued, by a delete message,
            // are skipped without waiting.
            if (spriteMgr.HasTmpID(charInfo.ObjType, charInfo.CharId) == false)
                continue;

            switch (charInfo.ObjType)
            {
                case (int)Enum_ObjType.OBT_PLAYER:
                    {
                        // The local player's own id leaves through continue, which also skips the
                        // head watch, the mark removal and the wait, so its mark stays set.
                        if (charInfo.CharId == mineId)
                            continue;

                        spriteMgr.AddPlayer(ref charInfo);
                        break;
                    }
                case (int)Enum_ObjType.OBT_NPC:
                    {
                        spriteMgr.AddNpc(ref charInfo);
                        break;
                    }
                case (int)Enum_ObjType.OBT_ROBOT:
                    {
                        spriteMgr.AddRobot(ref charInfo);
                        break;
                    }
            }

            // Reached for every type, including ones the switch does not spawn, so those still get
            // a watched head, a cleared mark and the wait.
            mainSubCtrl.AddWatchPlayerHead(charInfo);
            // Clearing the mark after spawning means a later delete no longer matches a pending
            // entry.
            spriteMgr.RemoveTmpID(charInfo.ObjType, charInfo.CharId);
            yield return new WaitForSeconds(delayTime);
        }                
    }

	// Del Chars
	public void BackDelCharHandle(Packet packet)
	{
		// Removes each listed character from the SpriteManager store for its type, choosing among
		// NPC stores by ModelId range.
		GCDeleteChar gcDeleteChar = packet.mObject as GCDeleteChar;
		for(int i = 0; i < gcDeleteChar.charListCount; ++i)
		{
			Msg_CharInfo charInfo = gcDeleteChar.GetCharList(i);
			switch (charInfo.ObjType)
			{
				case (int)Enum_ObjType.OBT_PLAYER:
				{
					SpriteManager.Instance.DeletePlayer(charInfo.CharId);
					break;
				}
				case (int)Enum_ObjType.OBT_NPC:
				{
                    // Air-door range opens the door by ModelId instead of removing anything; the
                    // 10000000–20000000 range is deleted by ModelId, the 30000000–40000000 range
                    // by CharId and ModelId, and every other NPC by CharId.
                    if (charInfo.ModelId >= 50000000 && charInfo.ModelId < 60000000)
                    {
                        SpriteManager.Instance.OpenAirDoor(charInfo.ModelId, true);
                    }
                    else if (charInfo.ModelId >= 10000000 && charInfo.ModelId < 20000000)
                    {
                        SpriteManager.Instance.DeleteCNpc(charInfo.ModelId);
                    }
                    else if (charInfo.ModelId >= 30000000 && charInfo.ModelId < 40000000)
                    {
                        SpriteManager.m_pCollectManager.DeleteCollection(charInfo.CharId, charInfo.ModelId);
                    }
                    else
                    {
                        SpriteManager.Instance.DeleteNpcEnemy(charInfo.CharId);
                    }
					break;
				}
				case (int)Enum_ObjType.OBT_ROBOT:
				{
					SpriteManager.Instance.DeleteRobot(charInfo.CharId);
                    break;                   
				}
                default:
                    break;
			}
            // The pending mark is cleared for every entry, even for types the switch ignores, so a
            // spawn still queued in AddOneChar is cancelled.
            SpriteManager.Instance.RemoveTmpID(charInfo.ObjType, charInfo.CharId);
		}
	}

	public void BackPlayerDetailHandle(Packet packet)
	{
		// A nonzero RetCode returns without logging; the log at the end runs only when the player
		// sprite is not found.
		GCAskPlayerDetailRet Msg = packet.mObject as GCAskPlayerDetailRet;
		if(Msg.RetCode != 0)
		{
			return;
		}
		GCSyncRTCharInfo charInfo = Msg.BaseInfo;
        // Only characters already held as players get the detail; a CurHp of 0 or less makes the
        // sprite die before the max values are set.
        SpritePlayer player = SpriteManager.Instance.GetCharObjControl((int)Enum_ObjType.OBT_PLAYER, charInfo.CharId);
		if(null != player)
		{
			player.curHp = charInfo.CurHp;
			if (player.curHp <= 0)
			{
                player.Die();
			}
			player.maxhp = charInfo.MaxHp;
            player.curMp = charInfo.CurMp;
            player.maxmp = charInfo.MaxMp;
			// MoveSpeed is scaled by 0.01, e.g. 350 becomes 3.5.
			player.speed = 0.01f * charInfo.MoveSpeed;

            // Worn equipment is applied before the sequence conditions are built from the player.
            BagManager.Instance.InitWearList(player, charInfo.wearedEquipsList);
            ValvaLor.SequenceManager.Instance.RTCreateCondition(player);

			//auto open player panel when the play want to watch the eqipment of other player
            if (charInfo.CharId == waitForEquip && UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) != null)
			{
                // An open gang panel is unloaded before the player panel is filled.
                if (GangManager.Instance.GetGangPanel() != null)
                {
                    GangManager.Instance.GetGangPanel().OnlyUnLoadGangPanel();
                }

                PlayerPanel panel = (PlayerPanel)UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel);
				panel.playerInfo = player;
				panel.SetPlayerInfo(player);
				panel.SetAttr();
				panel.AskBeastInfo();
				waitForEquip = 0;
			}
			
			// With no dummy player the fashion cannot be applied yet, so a repeating 0.2 s timer
			// (count -1) polls CheckRefreshFashion until one exists; only players with fashionId
			// above 0 are polled.
			if (player.dummyPlayer == null)
			{
				if(player.fashionId > 0)
                {
					GameTimer.GetMe().AddTimerEx(CheckRefreshFashion, player, 0.2f, -1);
				}
			}
			else 
			{
			    FashionManager.Instance.RefreshBodyFashion(player);
			}
		}
		else
		{
			LogManager.Log("AskPlayerDetail Failed!!! Error Code = "+Msg.RetCode, LogType.MessageHandler);
		}
	}

    /// <summary>
    /// Timer callback: once the player's dummyPlayer exists it applies the body fashion and removes
    /// its own timer for that player; until then it returns and the timer fires again.
    /// </summary>
    void CheckRefreshFashion(UnityEngine.Object obj)
    {
        SpritePlayer player = (SpritePlayer)obj;
        if (player != null)
        {
            if (player.dummyPlayer != null)
            {
                FashionManager.Instance.RefreshBodyFashion(player);
                GameTimer.GetMe().DelTimerEx(CheckRefreshFashion, player);
            }
        }
        else
        {
            GameTimer.GetMe().DelTimerEx(CheckRefreshFashion, player);
        }
    }

	public void BackRobotDetailHandle(Packet packet)
	{
		// A nonzero RetCode is logged and dropped; a success for an id without a robot in
		// SpriteManager is dropped silently.
		GCAskRobotDetailRet Msg = packet.mObject as GCAskRobotDetailRet;
		if(Msg.RetCode != 0)
		{
			LogManager.Log("AskRobotDetail Failed!!! Error Code = "+Msg.RetCode, LogType.MessageHandler);
			return;
		}
		Msg_RobotPlayerInfo BaseInfo = Msg.BaseInfo;
		if(SpriteManager.Instance.HasRobot(BaseInfo.PlayerId))
		{
            SpritePlayer player = SpriteManager.Instance.GetRobot(BaseInfo.PlayerId);
            player.careerId = BaseInfo.CareerId;
            player.sexId = BaseInfo.SexId;
            player.curHp = BaseInfo.CurHp;
            player.level = BaseInfo.Level;
            player.maxhp = BaseInfo.MaxHp;
            player.fightCamp = BaseInfo.FightCamp;
            player.titleID = BaseInfo.TitleId;
            player.gangName = BaseInfo.GangName;
            player.gangCamp = player.gangCamp;
            player.CreateFabaoObj(BaseInfo.FabaoId);
            player.jieYiName = BaseInfo.JieYiName;
            player.clothesId = BaseInfo.ClothesId;
            player.mateName = BaseInfo.MateName;
            player.weaponId = BaseInfo.WeaponId;
            player.nameBoard.RefreshPlayerTitle(player);
            player.RefeshGangInfo();
            player.CreateWingObj(-1, BaseInfo.WingId);

            // Clothes and weapon are applied only for careerId 1 to 4; a WeaponId of 0 falls back
            // to the default table entry indexed by career and sex.
            if (player.careerId >= 1 && player.careerId < 5)
            {
                Utility.ChangeCloth(BaseInfo.ClothesId, player, player.sexId);
                Utility.EquipWeapon(player.careerId, player.sexId, BaseInfo.WeaponId ==0 ? GameDefines.DefaultWeaponItemIDArr[BaseInfo.CareerId, BaseInfo.SexId] : BaseInfo.WeaponId, player.transform, false, BaseInfo.WeaponStarLevel, true);
            }
		}
	}
	
	public void BackPlayerBaseInfoHandle(Packet packet)
	{
		// On success the local player's base info is stored and PK mode rechecked; on the first
		// success only, role info is also reported to the SDK objects.
		GCAskPlayerBaseInfoRet Msg = packet.mObject as GCAskPlayerBaseInfoRet;
		if(Msg.RetCode != 0)
		{
			LogManager.Log("Ask For Player's Base Information Failed!!! Error Code = "+Msg.RetCode, LogType.MessageHandler);
            return;
		}

        try
        {
            Msg_PlayerBaseInfo BaseInfo = Msg.BaseInfo;
            SpriteManager.Instance.SetPlayerBaseInfo(BaseInfo);

            HeroPkManager.CheckPKModeValid();

            //--------------datasdk 登录进入游戏------------------------
             if (!DataSdk.HaveSubmitLoginGame)
            {
                // The flag is set before the reports, so they are skipped on every later reply
                // while it stays set, even if one of them throws.
                DataSdk.HaveSubmitLoginGame = true;
                string title = string.Empty;
                Debug.LogError("[datasdk]登录进入游戏时调用");

                string strGang = PersonControl.Instance.gangName;
                // An empty gang name is replaced by a fixed text before reporting.
                if (strGang == string.Empty)
                {
                    strGang = "无帮派";
                }

                // The server id is mapped to an index into DataManager.Serverlist to read the
                // server name.
                int curServerId = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);
                string serverName = DataManager.Instance.Serverlist[curServerId].name;

                DataSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName, 
                    PersonControl.Instance.charName, 
                    PersonControl.Instance.level.ToString(), 
                    PersonControl.Instance.guid.ToString(), 
                    PersonControl.Instance.VipLevel.ToString(), 
                    PersonControl.Instance.bankMoney.ToString(), strGang, title, false, false, PersonControl.Instance.careerId);

                hySdk.instance.UEnterGame(PersonControl.Instance.guid.ToString(), PersonControl.Instance.charName, LoginManager.Instance.serverId.ToString(), serverName);

                //pelvotro subbmit
                pelvotroSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName,
                     PersonControl.Instance.charName,
                     PersonControl.Instance.level.ToString(),
                     PersonControl.Instance.guid.ToString(),
                     PersonControl.Instance.VipLevel.ToString(),
                     PersonControl.Instance.bankMoney.ToString(), strGang, title, false, false, PersonControl.Instance.careerId);

                hySdk.instance.UEnterGame(PersonControl.Instance.guid.ToString(), PersonControl.Instance.charName, LoginManager.Instance.serverId.ToString(), serverName);
                
                
            }
        }
        catch (UnityException e)
        {
            // Only UnityException is caught; its stack trace is logged and other exception types
            // leave the handler.
            LogManager.Log("GCAskPlayerBaseInfoRet: " + e.StackTrace, LogType.MessageHandler);
        } 
	}

	// view other player's base info
	public void BackOtherPlayerInfoTotalHandle(Packet packet)
	{
		// Reply to a request to view another player; an error shows a red float tip from the gang
		// error table and stops here.
		GCOtherPlayerInfoTotalRet Msg = packet.mObject as GCOtherPlayerInfoTotalRet;
		if(Msg.RetCode != 0)
		{
			LogManager.Log("Ask For Player's Base Information Failed!!! Error Code = "+Msg.RetCode, LogType.MessageHandler);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(Msg.RetCode,NetModuleError.ErrorType.GangError),
                       Color.red, 0f);
			return;
		}
		Msg_PlayerBaseInfo BaseInfo = Msg.BaseInfo;
		// Info is stored in SpriteManager, then the matching other-player sprite is updated or, if
		// none exists, created on a new GameObject and registered under its PlayerId.
		SpriteManager.Instance.SetPlayerBaseInfo(BaseInfo);
		
		SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(BaseInfo.PlayerId);
		if(null != player)
		{
			player.SetPlayerBaseInfo(BaseInfo);
		}
		else
		{
            obj = new GameObject("Men");
            player = obj.AddComponent<SpritePlayer>();
            player.SetPlayerBaseInfo(BaseInfo);
			SpriteManager.Instance.AddOtherPlayer(BaseInfo.PlayerId, player);
		}

		// The player panel is built on demand and shown; waitForEquip and curPlayerId are set to
		// this id before the detail request so BackPlayerDetailHandle and
		// GCOtherPlayerGemInfoHandle accept the matching replies.
		if(null == UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.PlayerPanel);
        }
        PlayerPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
        {
        panel.Show(true);
		waitForEquip = BaseInfo.PlayerId;
        curPlayerId = BaseInfo.PlayerId;
		
		// The detail reply for this id is the one BackPlayerDetailHandle matches against
		// waitForEquip to fill the panel.
		SpriteManager.Instance.AskPlayerDetail(BaseInfo.PlayerId, 0);
    }
	}

	public void BackOtherPlayerInfoHandle(Packet packet)
	{
		GCOtherPlayerInfoRet Msg = packet.mObject as GCOtherPlayerInfoRet;
		if(Msg.RetCode != 0)
		{
			LogManager.Log("Ask For Player's Base Information Failed!!! Error Code = "+Msg.RetCode, LogType.MessageHandler);
			return;
		}
		Msg_OtherPlayerInfo BaseInfo = Msg.BaseInfo;

		// The object is created before its info is set, then an open team panel refreshes its
		// member list.
		SpriteManager.Instance.CreateOtherPlayerObject(BaseInfo);
		SpriteManager.Instance.SetOtherPlayerInfo(BaseInfo);
		
		TeamPanel panel = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
		if(null != panel)
		{
			panel.RefreshTeamPlayer();
		}
	}
	
	// DataMaintainForObjects
	public void BackSyncBaseInfoHandle(Packet packet)
	{
		GCRefreshPlayerBaseInfo Msg = packet.mObject as GCRefreshPlayerBaseInfo;

        // This and the next handler feed the same refresh and differ only in the list passed and
        // the flag, false here and true there.
        AttrUtility.RefreshMainPlayerData(Msg.baseInfoList, false);
	}

    public void BackSyncBaseCurInfoHandle(Packet packet)
    {
        GCUpdatePlayerCurInfo Msg = packet.mObject as GCUpdatePlayerCurInfo;

        AttrUtility.RefreshMainPlayerData(Msg.newInfoList, true);
    }

	public void BackSyncRTHandle(Packet packet)
	{
		// Real-time sync updates HP and scaled speed of the local player, another player or an NPC
		// enemy; a missing sprite is ignored and other types are only logged.
		GCSyncRTCharInfo Msg = packet.mObject as GCSyncRTCharInfo;
		switch(Msg.ObjType)
		{
			case (int)Enum_ObjType.OBT_PLAYER:
			{
				SpritePlayer player = null;
				if (PersonControl.Instance.playerId == Msg.CharId)
				{
					player = PersonControl.Instance;
				}
				else
				{
					player = SpriteManager.Instance.GetOtherPlayer(Msg.CharId);
				}

				if(player != null)
				{
					player.curHp = Msg.CurHp;
					player.speed = 0.01f * Msg.MoveSpeed;
				}
				break;
			}
			case (int)Enum_ObjType.OBT_NPC:
			{
				NpcEnemy enemy = SpriteManager.Instance.GetNpcEnemy(Msg.CharId);
				if(enemy != null)
				{
					enemy.curHp = Msg.CurHp;
					enemy.speed = 0.01f * Msg.MoveSpeed;
				}
				break;
			}
			default:
			{
				LogManager.Log("Not Exist Type Role!", LogType.Normal);
				break;
			}
		}
	}
	
	// Whether To Synchronous
	public void BackSyncPositionHandle(Packet packet)
	{
        try
        {
            GCSyncPositionRet msg = packet.mObject as GCSyncPositionRet;

            if (null != PersonControl.Instance)
		    {
                // Positions arrive as integers in hundredths of a unit, e.g. PosX 1250 becomes
                // 12.5; nothing runs when no local player exists.
                Vector3 newPos = 0.01f * new Vector3(msg.Player.Position.PosX, msg.Player.Position.PosY, msg.Player.Position.PosZ);

			    SpritePlayer player = null;
                // Other ids are looked up by PlayerType in SpriteManager; the local id uses
                // PersonControl.
                if (PersonControl.Instance.playerId != msg.Player.PlayerId)
                {
                    player = SpriteManager.Instance.GetCharObjControl(msg.Player.PlayerType, msg.Player.PlayerId);
                }
                else
                {
                    player = PersonControl.Instance;
                }

                if (null != player)
                {
                    Vector3 tarPos = Vector3.zero;
                    float distance2D = MathUtility.CalcDistance2D(newPos, player.GetPosition());

                    // For move types other than NoMove, AutoMove and JumpTo the sprite snaps to
                    // the reported start only when it is more than 20 units off in 2D, then walks
                    // to EndPos; the three listed types use the reported position itself as
                    // target.
                    if (msg.MoveType != (int)GameDefines.RunType.NoMove && msg.MoveType != (int)GameDefines.RunType.AutoMove
                        && msg.MoveType != (int)GameDefines.RunType.JumpTo)
                    {
                        if (distance2D > 20)
                        {
                            player.SetPosition(newPos);
                        }
                        tarPos = 0.01f * new Vector3(msg.EndPos.PosX, msg.EndPos.PosY, msg.EndPos.PosZ);
                    }
                    else
                    {
                        tarPos = newPos;
                    }

                    player.SetRotation(msg.Player.Direction);

                    // The target's height comes from the terrain, replacing the server's y.
                    tarPos.y = Utility.GetTerrainY(tarPos);

                    // A jump places the char at once and stops any move in progress; for the local
                    // player the path finder's arrive callback is told with false.
                    if (msg.MoveType == (int)GameDefines.RunType.JumpTo)
                    {
                        player.SetPosition(tarPos);
                        player.StopMoveCallBack();
                        player.StopMove();
                        PersonControl mainPlayer = PersonControl.Instance;
                        if (mainPlayer && player == mainPlayer)
                        {
                            MinPathFinding.Instance.ArriveCallBack(false);
                        }
                    }
                    else
                    {
                        //if跟随态,玩家自己当真实相位距离与进度条位置大于10个单位，重置其进度条 
                        if (player == PersonControl.Instance && TeamModel.Instance.IsFollow == true && distance2D >= 10)
                        {
                            // Returns before the stop range is set or a move started, so the snap
                            // stands in for this move.
                            player.SetPosition(newPos);
                            return;
                        }
                        // StopRange is scaled like positions, e.g. 150 gives 1.5.
                        player.mStopRange = 0.01f * msg.StopRange;
                        // Other characters use NavMove; the local player goes through MoveTo in
                        // NavAgent mode with the stop range.
                        if (PersonControl.Instance.playerId != msg.Player.PlayerId)
                        {
                            player.NavMove(tarPos);
                        }
                        else
                        {
                            player.MoveTo(tarPos, GameDefines.RunType.NavAgent, player.mStopRange);
                        }
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            // Only UnityException is logged; other exception types leave the handler.
            LogManager.Log(ex.ToString(), LogType.Error);
        }
	}
	
	public void BackCombatPowerRetHandle(Packet packet)
	{
		GCCombatPowerRet Msg = packet.mObject as GCCombatPowerRet;
        AttrUtility.OnCombatPowerHandle(Msg.CombatPower);
	}

	public void GCBroadcastVipLevelHandle(Packet packet)
	{
		GCBroadcastVipLevel Msg = packet.mObject as GCBroadcastVipLevel;
		// Unknown ids are ignored; the old level is kept to detect a threshold crossing.
		SpritePlayer player = SpriteManager.Instance.GetPlayerData(Msg.PlayerId);
		if (null == player)
		{
			return;
		}
        int oldVipLevel = player.VipLevel;
		player.VipLevel = Msg.VipLevel;
		player.setPlayerVipLevel();

		if(player is PersonControl)
		{
			// The record button is shown only when the level crosses the global chat threshold
			// upward, e.g. old 2 and new 3 with threshold 3; a player already at or above it sees
			// no change.
			if(oldVipLevel < SHJXCORE.Singleton<IChatManager>.Instance.GlobalChatOpenVipLevel
				 && player.VipLevel >= SHJXCORE.Singleton<IChatManager>.Instance.GlobalChatOpenVipLevel)
			{
				MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
				if(null != panel)
				{
					panel.ShowRecordBtn();
				}
			}

			MainPanel MainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
			if(null != MainPanel)
			{
				    MainPanel.RefreshVipLabel(Msg.VipLevel);
			}

			// Chat times are refreshed for the local player on every VIP broadcast, crossing or
			// not.
			SHJXCORE.Singleton<IChatManager>.Instance.RefreshGlobalChatTimes();
		}
	}
	
	public void GCRefeshGangInfoHandle(Packet packet)
	{
		GCRefeshGangInfo Msg = packet.mObject as GCRefeshGangInfo;
		SpritePlayer player = SpriteManager.Instance.GetPlayerData(Msg.PlayerId);
		if(player != null)
		{
			player.gangId = Msg.GangId;
			player.gangName = Msg.GangName;
			player.gangCamp = Msg.GangCamp;
			player.RefeshGangInfo();
		}
		// Runs even when the player was not found; a null reference is not PersonControl, so
		// nothing happens then.
		if(player is PersonControl)
		{
		   QuestManager.Instance.PutOnCollectBetterIconOnNameBoard();
		}
	}

	public void GCRefeshWingInfoHandle(Packet packet)
	{
		GCRefeshWingInfo Msg = packet.mObject as GCRefeshWingInfo;
		SpritePlayer player = SpriteManager.Instance.GetPlayerData(Msg.PlayerId);
		if(null != player)
		{
            // The old wing id is passed before the field is overwritten, so the call gets both the
            // previous and the new id.
            player.CreateWingObj(player.wingId, Msg.WingId);
			player.wingId = Msg.WingId;
		}
	}
	
	public void GCAskMonsterOwnerHandle(Packet packet)
	{
		GCAskMonsterOwnerRet Msg = packet.mObject as GCAskMonsterOwnerRet;
		SpritePlayer player = SpriteManager.Instance.GetCharObjControl(Msg.CharId);
		if(null != player)
		{
			player.OwnerType = Msg.OwnerType;
			player.OwnerId = Msg.OwnerId;
		}
	}
    //查看镶嵌宝石信息
    public void GCOtherPlayerGemInfoHandle(Packet packet)
    {
        GCOtherPlayerGemInfo Msg = packet.mObject as GCOtherPlayerGemInfo;
        // Gem data for any player other than curPlayerId is dropped.
        if (Msg.PlayerId != curPlayerId) return;
        // Every gem slot is zeroed first so slots missing from the message end up empty.
        for (int i = 0; i < EquipDataModle.Instance.gemList.Length; i++)
        {
            EquipDataModle.Instance.gemList[i].templateId = 0;
            EquipDataModle.Instance.gemList[i].itemId = 0;
            EquipDataModle.Instance.gemList[i].gemIndex = 0;
        }
        for (int i = 0; i < Msg.GemData.itemsCount; i++)
        {
            Msg_GemData gemdata = Msg.GemData.GetItems(i);

            // Entries with no item config for their TemplateId are skipped; GemIndex picks the
            // slot and must be within gemList, or indexing throws.
            Item baseItem = Config.GetItem(gemdata.TemplateId);

            if (baseItem == null)
            {
                continue;
            }

            EquipDataModle.Instance.gemList[gemdata.GemIndex].Init(gemdata);
        }
        curPlayerId = 0;
    }

	public void BackAskKillMonsterNumHandle(Packet packet)
	{
		GCAskKillMonsterNumRet Msg = packet.mObject as GCAskKillMonsterNumRet;
		// The tip panel opens only if a request set waitForKillMonsterTip; the flag is cleared on
		// every reply.
		if(waitForKillMonsterTip != 0)
		{		
			HelpTipsPanel.InitEx(Msg.KillNum, Msg.MaxNum, Msg.HalfNum, 1);
		}
		waitForKillMonsterTip = 0;
	}
	
	public void BackAskExpLimitRetHandle(Packet packet)
	{
		GCAskExpLimitRet Msg = packet.mObject as GCAskExpLimitRet;
		if(waitForKillMonsterTip != 0)
		{

		}
		// Clears the wait flag shared with the kill-count request, whatever the reply holds.
		waitForKillMonsterTip = 0;
	}
	
	public void BackGainExpTipsHandle(Packet packet)
	{
		GCGainExpTips Msg = packet.mObject as GCGainExpTips;
        // Shown only when the setting is on; offline experience above 0 appends a second formatted
        // text from dictionary entry 8202.
        if (RuntimeSettings.ShowPlayerExp)
        {
            string strGetExpMsg = string.Format(Config.GetDictionary(8201)._CN, Msg.Addexp);
            if (Msg.Offlineexp > 0)
            {
                strGetExpMsg += string.Format(Config.GetDictionary(8202)._CN, Msg.Offlineexp);
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strGetExpMsg,
		     Color.white, 0f);
        }
	}
	
	public void BackCollectTreasureRetHandle(Packet packet)
	{
		GCCollectTreasureRet Msg = packet.mObject as GCCollectTreasureRet;
		if(Msg.RetCode == 0)
		{
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7607)._CN, //"采集藏宝图成功"
                               Color.green, 0f);
		}
        else
        {
            // On failure the RetCode itself is the dictionary key for the error text.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(Msg.RetCode)._CN,
                                Color.red, 0f);
        }
	}
	
	public void BackPlayerBaseInfoForTickHandle(Packet packet)
	{
		Msg_PlayerBaseInfoForTick Msg = packet.mObject as Msg_PlayerBaseInfoForTick;
		SpriteManager.Instance.RefeshOtherPlayerInfo(Msg);
	}
	
	public void BackRefeshPkModeHandle(Packet packet)
	{
        GCRefeshPkMode recMsg = packet.mObject as GCRefeshPkMode;
    
        // Only known other players are updated; a reported peace mode is stored as free-PK before
        // the name color is set from it.
        if (SpriteManager.Instance.HasOtherPlayer(recMsg.PlayerId))
        {
            SpritePlayer remotePlayer = SpriteManager.Instance.GetOtherPlayer(recMsg.PlayerId);
            if (null != remotePlayer)
            {
                remotePlayer.pkMode = recMsg.PkMode;
                if (remotePlayer.pkMode == (int)Enum_PKModeType.PK_MODE_PEACE)
                {
                    remotePlayer.pkMode = (int)Enum_PKModeType.PK_MODE_FREEPK;
                }
                remotePlayer.SetOtherPlayerNameColor((Enum_PKModeType)remotePlayer.pkMode);
			}
		}
	}
	
	public void BackRefeshTitleShowIdHandle(Packet packet)
	{
        GCRefeshTitleShowId recMsg = packet.mObject as GCRefeshTitleShowId;

        // Title and name fields change only for known other players, then the title display is
        // rebuilt.
        if (SpriteManager.Instance.HasOtherPlayer(recMsg.PlayerId))
        {
            SpritePlayer remotePlayer = SpriteManager.Instance.GetOtherPlayer(recMsg.PlayerId);
            if (null != remotePlayer)
            {
                remotePlayer.titleID = recMsg.TitleShowId;
                remotePlayer.jieYiName = recMsg.JieYiName;
                remotePlayer.jieYiSubName = recMsg.JieYiSubName;
                remotePlayer.mateName = recMsg.MateName;
                remotePlayer.RefeshPlayerTitle();
			}
		}
	}
	
	
	public void BackRefeshTeamInfoHandle(Packet packet)
	{
		GCRefeshTeamInfo Msg = packet.mObject as GCRefeshTeamInfo;
        // The team panel refreshes only when the id belongs to a known other player.
        if (SpriteManager.Instance.HasOtherPlayer(Msg.PlayerId))
        {
            SpritePlayer remotePlayer = SpriteManager.Instance.GetOtherPlayer(Msg.PlayerId);
            if (null != remotePlayer)
			{
				remotePlayer.SetPlayerTeamIcon(Msg.TeamId, Msg.IsLeader);
			}

			TeamPanel panel = UIControl.GetPanel(Panels.TeamPanel) as TeamPanel;
			if(null != panel)
			{
				panel.RefreshTeamPlayer();
			}
		}
	}
	
	public void BackRefreshCharmHandle(Packet packet)
	{
		GCRefeshCharm Msg = packet.mObject as GCRefeshCharm;
		SpritePlayer remotePlayer = null;
		// The local player is checked first, so its own charm goes through PersonControl; ids
		// known nowhere are ignored.
		if (Msg.PlayerId == PersonControl.Instance.playerId)
		{
			remotePlayer = PersonControl.Instance;
        }
		else if (SpriteManager.Instance.HasOtherPlayer(Msg.PlayerId))
		{
			remotePlayer = SpriteManager.Instance.GetOtherPlayer(Msg.PlayerId);
        }

		if (null != remotePlayer)
		{
			remotePlayer.weekCharm = Msg.WeekCharm;
		}
	}
	
	public void BackRefeshCharmFlowerCountHandle(Packet packet)
	{
		GCRefeshCharmFlowerCount Msg = packet.mObject as GCRefeshCharmFlowerCount;
		SpritePlayer remotePlayer = null;

        // Same lookup as the charm handler; the flower icon is redrawn after the count changes.
        if (Msg.PlayerId == PersonControl.Instance.playerId)
        {
            remotePlayer = PersonControl.Instance;
        }
        else if (SpriteManager.Instance.HasOtherPlayer(Msg.PlayerId))
        {
            remotePlayer = SpriteManager.Instance.GetOtherPlayer(Msg.PlayerId);
        }

        if (null != remotePlayer)
        {
            remotePlayer.flowerCount = Msg.FlowerCount;
            remotePlayer.RefreshFlowerIcon();
        }
    }

	public void BackGCLoadExpDailyTipHandle(Packet packet)
	{
        GCLoadExpDailyTip Msg = packet.mObject as GCLoadExpDailyTip;
	    if (Msg != null)
	    {
	        // Stores the multiplier and marks the reward present; the load panel is built and
	        // shown only while RewardPanel is not open.
	        RewardDataManager.Instance.loadExp_Multy = Msg.Multiple;
            RewardDataManager.Instance.haveLoadExp = true;
            if (UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) == null)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.LoadExpPanel);
                UIControl.Instance.PanelManager.GetPanel(Panels.LoadExpPanel).Show(true);
            }
	    }
	}

    public void BackGCCollectExpDailyRetHandle(Packet packet)
    {
        GCCollectExpDailyRet Msg = packet.mObject as GCCollectExpDailyRet;
        if (Msg != null)
        {
            // A reply of the right type closes the load panel if it is open, whatever its
            // contents.
            LoadExpPanel panel = UIControl.GetPanel(Panels.LoadExpPanel) as LoadExpPanel;
            if (panel != null)
            {
                panel.UnLoad(Panels.LoadExpPanel);
            }
        }
    }

    public void BackGCFightCampSyncHandle(Packet packet)
    {
        GCFightCampSync Msg = packet.mObject as GCFightCampSync;
        // Only the fight-camp attribute type is applied, and only to the local player.
        if (Msg.Type == (int)GameDefines.PlayerStateAttrType.eAttFightCamp)
        {
            PersonControl.Instance.fightCamp = Msg.Value;
        }
    }

    public void BackGCChangeRoleNameRetHandle(Packet packet)
	{
		var Msg = packet.mObject as GCChangeRoleNameRet;
		if (Msg.RetCode == 0)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(99010)._CN, //成功
							   Color.green, 0f);
		}
		else
		{
			// As with treasure collection, a failing RetCode is used directly as the dictionary
			// key for the red tip.
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(Msg.RetCode)._CN,
								Color.red, 0f);
		}
	}
}
