/*
 * Gates and drives one configured activity, with every setting read from the "chao_du" constant's
 * constant7 array. Index 1 selects the activity reference, the values at indices 2 to 7 are
 * mission ids, and indices 0 and 9 name the NPCs to walk to. The check methods combine player
 * level, the reference's time windows and mission state from QuestTool. CanAcceptMission and
 * CheckCanAccept both build on CheckAcceptedOrDone, CheckOpenTime and GetOpenLevel.
 * GoToEntranceNpc picks an NPC by mission state and starts pathfinding, while SendAskEnterCopy
 * checks the team rules, saves the copy scene and sends the enter request. Nothing is cached, so
 * every call reads the config again.
 */
using UnityEngine;

using SHJXCORE;
using selnero.message;


public class ChaoDuYouHunManager : SHJXCORE.Singleton<ChaoDuYouHunManager> {

    /// <summary>
    /// Returns true only when the constant and its activity reference both exist and the current
    /// time passes the single-player window check on singleActCycle, singleActTime and
    /// singleEndTime. The team window is checked separately in SendAskEnterCopy.
    /// </summary>
    public bool CheckOpenTime()
    {
		Constant constInfo			= Config.GetConstant("chao_du");
		if( constInfo != null)
		{
			CommonActivityReference reference	= Config.GetCommonActivityReference(constInfo.constant7[1]);
			if (reference != null
			    && DateUtils.CheckCopyValidTime(reference.singleActCycle, reference.singleActTime, reference.singleEndTime))
			{
				return true;
			}
		}

		return false;
    }

	// 检查是否能领取
	private bool CheckCanAccept()
	{
		// The checks run in a fixed order: level, then open time, then prior acceptance. Only the
		// first one that fails shows its red floating tip.
		bool canAccept              = false;
		
		Constant cons               = Config.GetConstant( "chao_du" );
		if (cons == null)
		{
            return false;
		}
		
		CommonActivityReference reference   = Config.GetCommonActivityReference(cons.constant7[1]);
		if( reference == null)
		{
			return false;
		}

		int openlevel				= GetOpenLevel();
		
		if (PersonControl.Instance.level < openlevel)
		{
			// The tip text uses reference.openLevel, which equals GetOpenLevel here because both
			// configs were found above.
			string str              = string.Format(Config.GetDictionary( 308053 )._CN, reference.openLevel);
			TipsManager.SetTips(TipsSystemType.FloatWordTips, str, Color.red);
			canAccept           = false;
		}
        else if (CheckOpenTime() == false)
        {
            
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 308116 )._CN, Color.red);
            canAccept           = false;
        }
		else if (CheckAcceptedOrDone())
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 308007 )._CN, Color.red);
			canAccept           = false;
		}
		
		return canAccept;
	}

	/// <summary>
	/// Treats the values at constant7[2] and constant7[7] as an inclusive range of mission ids and
	/// tests every id between them, not just the array entries. For example, 5001 and 5006 check
	/// six ids. Returns true on the first id that QuestTool reports by state or as received, and
	/// false when the range is empty or the constant is missing.
	/// </summary>
	public bool CheckAcceptedOrDone()
	{
		Constant cons               = Config.GetConstant( "chao_du" );
		if (cons != null)
		{

           for (int dfsid = cons.constant7[2]; dfsid <= cons.constant7[7]; dfsid++) {

                if (QuestTool.GetMissionState(dfsid) || QuestTool.HasReceiveMission(dfsid))
                {
                   return true;
                }

            }

		}
        return false;
	}

    /// <summary>
    /// 是否已接取且未完成
    /// </summary>
    /// <returns></returns>
	public bool HaveAcceptAndNotDone()
	{
		Constant cons               = Config.GetConstant( "chao_du" );
		if (cons != null)
		{
			// Indices 3, 5 and 7 are read here, while IsChaoDuMission matches indices 2, 4 and 6.
			int firstHalfDfsState				= cons.constant7[3];
			int firstHalfSphyxState				= cons.constant7[5];
			int firstHalfFinalState				= cons.constant7[7];
	
			// True when any one of the three missions has been received while its mission state is
			// still false.
			if ((!QuestTool.GetMissionState(firstHalfDfsState) && QuestTool.HasReceiveMission(firstHalfDfsState))
			    ||(!QuestTool.GetMissionState(firstHalfSphyxState) && QuestTool.HasReceiveMission(firstHalfSphyxState))
			    ||(!QuestTool.GetMissionState(firstHalfFinalState) && QuestTool.HasReceiveMission(firstHalfFinalState)))
			{
				return true;
			}	
		}
		
		return false;
	}
	
	/// <summary>
    /// 未完成
    /// </summary>
    /// <returns></returns>
	public bool HaveNotDone()
	{
		Constant cons               = Config.GetConstant( "chao_du" );
		if (cons != null)
		{
			int firstHalfDfsState				= cons.constant7[3];
			int firstHalfSphyxState				= cons.constant7[5];
			int firstHalfFinalState				= cons.constant7[7];
	
			// All three mission states must be false. A missing constant also yields false, not
			// true.
			if (!QuestTool.GetMissionState(firstHalfDfsState)
			    && !QuestTool.GetMissionState(firstHalfSphyxState)
			    && !QuestTool.GetMissionState(firstHalfFinalState))
			{
				return true;
			}	
		}
		
		return false;
	}

    /// <summary>
    /// 获取开放等级
    /// </summary>
    /// <returns></returns>
    public int GetOpenLevel()
    {
        Constant constInfo          = Config.GetConstant("chao_du");
        if (constInfo == null)
        {
            // A missing constant or reference yields 999, so any level comparison against it fails
            // for players below that level.
            return 999;
        }

        CommonActivityReference reference   = Config.GetCommonActivityReference(constInfo.constant7[1]);
        if (reference == null)
        {
            return 999;
        }
        
		return reference.openLevel;
    }


	// 判断是否可以领取超度有魂任务
	public bool CanAcceptMission()
	{
        // Requires that no mission in the range is received or done, that the single-player window
        // is open, and that the player's level is at least the open level. Unlike CheckCanAccept,
        // it shows no tips.
        return (!CheckAcceptedOrDone() && CheckOpenTime() && (!(GetOpenLevel() > PersonControl.Instance.level)));
	}

	public bool IsChaoDuMission(Constant constInfo, int missionId)
	{
		// A null constant returns false before any index is read. Only indices 2, 4 and 6 count.
		return (constInfo != null
		        && (missionId == constInfo.constant7[2]
		    ||missionId == constInfo.constant7[4]
		    ||missionId == constInfo.constant7[6]));
	}

    public void GoToEntranceNpc()
    {
        Constant constInfo          = Config.GetConstant("chao_du");
        if (constInfo != null)
        {
			int	netNpcID			= constInfo.constant7[0];
			
			// Once any mission in the range is received or done, the player is sent to the NPC at
			// constant7[9] instead of constant7[0].
			if (CheckAcceptedOrDone()) // 接过任务 去交任务
			{
				netNpcID			= constInfo.constant7[9];
			}
			else // 没接过任务去接任务
			{
				netNpcID			= constInfo.constant7[0];
			}
			

			NpcBase naNpcTbl           = Config.GetNpcBase(netNpcID);
			if (naNpcTbl != null)
            {
                // QuestManager is given the NPC id before pathfinding starts from the current
                // scene to the NPC's map.
                Singleton<QuestManager>.Instance.SetupUseXiaoFeiXie(netNpcID);
                MinPathFinding.Instance.FindWay( SingletonObject<SceneManager>.Instance.CurrentSceneID, naNpcTbl.GetMap(), PathFindingType.CNpc, 0, netNpcID );
            }
        }
    }

    public void SendAskEnterCopy()
    {
        Constant constInfo          = Config.GetConstant("chao_du");
        if (constInfo == null)
        {
            return;
        }

        CommonActivityReference reference   = Config.GetCommonActivityReference(constInfo.constant7[1]);
        if (reference == null)
        {
            return;
        }
        
        // The copy info dictionary is keyed by the activity reference id.
        Msg_CopyInfo copyInfo       = Singleton<DataManager>.Instance.CopyInfoDic[reference.id];
        if (copyInfo == null)
        {
            return;
        }

		CopyScene sceneTbl			= Config.GetCopyScene(reference.copyID);
		if(sceneTbl == null)
		{
			return;
		}


        // Uses the team window fields mulActCycle, mulActTime and mulEndTime, not the
        // single-player ones checked in CheckOpenTime.
        if (DateUtils.CheckCopyValidTime(reference.mulActCycle, reference.mulActTime, reference.mulEndTime) == false)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 300705 )._CN, Color.red);
            return;
        }

        if (Singleton<TeamModel>.Instance.IsInTeam == false)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 308106 )._CN, Color.red);
            return;
        }

        if (Singleton<TeamModel>.Instance.isLeader == false)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 500227 )._CN, Color.red);
            return;
        }

        // Shows the same tip as the not-in-team case when the team has fewer than two members.
        if (Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount < 2)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary( 308106 )._CN, Color.red);
            return;
        }

		int difficutyTyp                    = 0; // 超度有魂需要难度, 但传入0

		// The copy scene details are saved as a team copy with difficulty 0 before the request is
		// sent. LastCopyInfo is set right after sending.
		CopySceneManager.Instance.SaveCopySceneInfo(sceneTbl.id, CopySceneType.Team_Type, reference.id, difficutyTyp);

        // The request is sent with no fields set.
        CGChaoDuEnterCopy askInfo   = new CGChaoDuEnterCopy();
        SingletonObject<NetManager>.Instance.SendToGameServer(askInfo);
        CopySceneManager.Instance.LastCopyInfo = copyInfo;
    }


    public void OnUseItem(int itemId,  int npcId, int triggerId)
    {
        // Clears the collection effect on the NPC, removes the mission trigger object and drops
        // the item's mission cell from the bag, in that order.
        QuestTool.DeactiveCollectionEffect(npcId);

        QuestTool.DeleteMissionTriggerObj(triggerId);

        Singleton<BagTipsManager>.Instance.OnMissionCellDelete(itemId);
    }
}// ChaoDuManager
