/*
 * Keeps the client-side state for the player's gang and runs several timed gang activities.
 * Outside code must call OnTick and OnTickPreSecond. OnTick checks the meditation region and the
 * daily-fight gather region. OnTickPreSecond counts down the tree, bet, daily-fight, pre-fight,
 * manor and scene-activity timers. InitBaseInfo first calls Reset, which runs each feature's
 * reset, and then loads config constants into fields, scaling positions by 0.01. Message handlers
 * store server data in the lists and dictionaries here, send follow-up requests through GangModel,
 * and refresh any open panels. Everything shares the one object returned by the static Instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SHJX_CORE;
using SHJXCORE;
using selnero.message;

/// <summary>
/// A plain class, not a component, so nothing here runs on its own: every tick and handler depends
/// on an outside caller.
/// </summary>
public class GangManager
{
	/// <summary>
	/// Result of a gang daily fight group (info.result): win and lost as Enum_BattleResult numbers
	/// them; End has no value implied by the code and is numbered after them.
	/// </summary>
	public enum GangResultType
	{
		Invalid = 0,
		Win = 1,
		Lost = 2,
		End = 3
	}

	/// <summary>
	/// Passed as the scene argument when the manor-fight page of the new activity panel is opened.
	/// </summary>
	public const int GANG_HOME_SCENE_ID =43;
	public const int GANG_PRE_FIGHT_SCENE_ID = 49;
	public const int GANG_FIGHT_COPY_ID = 140;
	public const int GANG_TREE_SEQUENCE_ID = 38;
	public const int GANG_COMMONACTIVITY_ID = 27;
	public const int GANG_MANOR_SCENE_ID = 52;

	/// <summary>
	/// Config.GetConstant keys read in InitBaseInfo; each row's constant7 array (or a scalar
	/// column) fills the matching field below.
	/// </summary>
	public const string GANG_APPLY_LIMIT_INFO = "gang_apply_limit";
	public const string GANG_CREATE_LIMIT_INFO  = "gang_create_limit";
	public const string GANG_ACTIVITY_SETTINGS = "gang_activity_settings";
	public const string GANG_COLLECTION_BUFF_ID = "gang_collection_buff";
	public const string GANG_COLLECTION_ITEM_ID = "gang_collection_item_id";
	public const string GANG_COLLECTION_BASE_ID_RANGE = "gang_collection_baseid_range";
	public const string GANG_BLUE_FLAG_ID = "gang_fight_flag_blue_id";
	public const string GANG_RED_FLAG_ID = "gang_fight_flag_red_id";
	public const string GANG_MIDDLE_FLAG_ID = "gang_fight_flag_middle_id";
	public const string GANG_TASK_NPC_ID = "gang_task_npc";

	/// <summary>
	/// The row's constant7 holds the scene id, the radius, then x, y and z in hundredths of a unit.
	/// </summary>
	public const string GANG_DAZUO_POS = "gang_dazuo_pos";
	public const string GANG_TREE_ID = "gang_tree";
	public const string GANG_TREE_FRUIT_ID = "gang_tree_fruit";

	public enum Enum_BetType
	{
		GangFight = 1   // 帮派pk
	}

	public List<Msg_MatchBetInfo> MatchBetInfoList = new List<Msg_MatchBetInfo>();
	public List<Msg_BetInfo> BetInfoList = new List<Msg_BetInfo>();
	/// <summary>
	/// Counted down once per second by OnGangBetTick; a value of -1 means no countdown is running.
	/// </summary>
	public int GangScoreLeftTime;//下注剩余时间
	public int GangScoreNum;//自己下注的额度
	/// <summary>
	/// Called from OnTickPreSecond. The decrement runs only while the value is zero or more, so the
	/// bet panel closes exactly once: 2 → 1 → 0 → -1 closes it, and later ticks leave -1 untouched
	/// until the field is set again.
	/// </summary>
	void OnGangBetTick()
	{
		if(GangScoreLeftTime >= 0)
		{
			--GangScoreLeftTime;
			if(GangScoreLeftTime < 0)
			{
				// The panel may not be loaded; the cast yields null in that case and the close is
				// skipped.
				GangFightBetPanel panel2 = UIControl.GetPanel(Panels.GangFightBetPanel) as GangFightBetPanel;
				if (null != panel2)
				{
					panel2.CloseBet();
				}
			}
		}
	}

	#region 帮派做做
	#region 0-成员
	/// <summary>
	/// Progress-ball panel instance. GangDaZuoBegin creates it on demand, and OnProgressInterrupt
	/// and OnProgressStop destroy it.
	/// </summary>
	public GameObject GangDaZuoBallObj;
	/// <summary>
	/// Reduced modulo 8 just before it is sent with each gather sync request.
	/// </summary>
	public int GangDaZuoIndex;
	public int GangDaZuoExp;
	public int GangDaZuoSprite;
	//象鹿粒子
	public CNpc GangDaZuoXiangLuNpc;
	/// <summary>
	/// Session flag: while false, OnGangDaZuoTick returns at once. ResetGangDaZuo clears it.
	/// </summary>
	public bool IsGangDaZuoStart { get; set; }
	/// <summary>
	/// True only while a progress cycle is running on the ball panel. The interrupt and stop paths
	/// clear it.
	/// </summary>
	public bool IsGangDaZuoing { get; set; }
	public int GangDaZuoSceneId { get; set; }
	public Vector3 GangDaZuoPos { get; set; }
	/// <summary>
	/// Radius read from config without scaling, while the centre in GangDaZuoPos is multiplied by
	/// 0.01.
	/// </summary>
	public int GangDaZuoRidus { get; set; }
	/// <summary>
	/// Region result from the previous tick. The lower-case twin below holds the fresh result, and
	/// comparing the two finds enter and leave edges.
	/// </summary>
	public bool IsInGangDaZuoRegion { get; set; }
	bool isInGangDaZuoRegion { get; set; }
	public int GangDaZuoType { get; set; }
	public int GangDaZuoItemId { get; set; }
	/// <summary>
	/// Length of one progress cycle, handed to the ball panel on every GangDaZuoBegin.
	/// </summary>
	public float GangDaZuoInternal { get; set; }
	/// <summary>
	/// Server timestamp at which the session ends; zero or less means no deadline is checked.
	/// </summary>
	public long GangDaZuoFinishTime { get; set; }
	public int GangDaZuoLeftSec { get; set; }
	/// <summary>
	/// Prompt cell created by CreateGangDaZuoCell. It is shown while inside the region and idle,
	/// and InterruptGangDaZuo destroys it.
	/// </summary>
	public GangDaZuoCell gangDaZuoCell { get; set; }

	/// <summary>
	/// Runs the local teardown first (UI, progress, pose) and then clears the data.
	/// InterruptGangDaZuo sends no server message, so a Reset does not notify the server.
	/// </summary>
	void GangDaZuoReset()
	{
		InterruptGangDaZuo();
		ResetGangDaZuo();
	}

	/// <summary>
	/// Called every frame through OnTick and gated on IsGangDaZuoStart. Leaving the scene or dying
	/// counts as leaving the region.
	/// </summary>
	void OnGangDaZuoTick()
	{
		if (!IsGangDaZuoStart)
		{
			return; 
		}
		if (SceneManager.Instance.CurrentSceneID != GangDaZuoSceneId)
		{
			// The region flag makes the interrupt happen once: InterruptGangDaZuo clears it, so
			// later ticks in another scene just return.
			if(IsInGangDaZuoRegion)
			{
				OnProgressInterrupt();
				InterruptGangDaZuo();
			}
			return;
		}
		if(PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
		{
			if(IsInGangDaZuoRegion)
			{
                OnProgressInterrupt();
				InterruptGangDaZuo();
			}
			return;
		}
		// Fresh containment test of the player's position against the configured circle.
		isInGangDaZuoRegion = MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), GangDaZuoRidus, GangDaZuoPos);

		// Entering does not start meditation locally; it only sends a gather check for the current
		// type.
		if(!IsInGangDaZuoRegion && isInGangDaZuoRegion)
		{
			GangModel.instance.ReqCGGatherCheck(GangDaZuoType);
		}
		else if(IsInGangDaZuoRegion && !isInGangDaZuoRegion)
		{
			InterruptGangDaZuo();
		}
		// The stored flag must be updated after the edge checks, or the next tick would see the
		// same edge again.
		IsInGangDaZuoRegion = isInGangDaZuoRegion;
		// The cell is re-shown if it exists but was hidden. It stays null after InterruptGangDaZuo
		// until CreateGangDaZuoCell runs again.
		if (IsInGangDaZuoRegion  && !IsGangDaZuoing)
		{
			if( (null != gangDaZuoCell) && !gangDaZuoCell.gameObject.activeSelf)
			{
				NGUITools.SetActive(gangDaZuoCell.gameObject, true);
			}
		}

		if (GangDaZuoFinishTime <= 0)
		{
			return;
		}
		// Once the deadline passes, the server is told, the local state is torn down, and all data
		// is cleared. This clears IsGangDaZuoStart, so later ticks return at the first check.
		if (GangDaZuoFinishTime <= TimeStamp.ServerNowTimeStamp)
		{
			OnProgressInterrupt();
			InterruptGangDaZuo();
			ResetGangDaZuo();
		}
	}

	/// <summary>
	/// Returns early if a cell already exists, so repeated calls never stack cells under TipsRoot.
	/// </summary>
	public void CreateGangDaZuoCell()
	{
		if(null != gangDaZuoCell)
		{
			return;
		}
		GameObject parent = GameObject.Find(Panels.TipsRoot);
		GameObject gbPrefab = Resources.Load("UI/Main/Gang/GangDaZuoCell") as GameObject;
		GameObject gb = NGUITools.AddChild(parent, gbPrefab);
		if (null != gb)
		{
			gb.transform.localPosition = Vector3.zero;
			gangDaZuoCell = gb.GetComponent<GangDaZuoCell>();
		}
	}

	/// <summary>
	/// Local stop only: it clears both flags, destroys the prompt cell and ends the progress and
	/// pose through OnProgressStop.
	/// </summary>
	public void InterruptGangDaZuo()
	{
		IsGangDaZuoing = false;
		IsInGangDaZuoRegion = false;
		if(null != gangDaZuoCell)
		{
			GameObject.DestroyImmediate(gangDaZuoCell.gameObject);
			gangDaZuoCell = null;
		}
		OnProgressStop();
	}

	/// <summary>
	/// SetGangDaZuoEffect runs after IsGangDaZuoStart becomes false and before the NPC reference is
	/// dropped. That order is what switches the effect bone off; nulling the NPC first would leave
	/// the effect on.
	/// </summary>
	public void ResetGangDaZuo()
	{
		IsGangDaZuoStart = false;
		GangDaZuoType = 0;
		GangDaZuoItemId = 0;
		GangDaZuoInternal = 0.0f;
		GangDaZuoFinishTime = 0;
		GangDaZuoExp = 0;
		GangDaZuoSprite = 0;
		SetGangDaZuoEffect();
		GangDaZuoXiangLuNpc = null;
	}

	/// <summary>
	/// Starts one progress cycle. It dismounts first, creates the ball panel if it is missing, and
	/// hands it OnProgressFinish and OnProgressInterrupt as callbacks. OnProgressFinish calls this
	/// method again, so cycles repeat until the session ends.
	/// </summary>
	public void GangDaZuoBegin()
	{
		if (RideManager.IsRiding(PersonControl.Instance))
		{
			RideManager.UnRide(PersonControl.Instance, true);
		}

		IsGangDaZuoing = true;
		if(null == GangDaZuoBallObj)
		{
			GameObject parent = GameObject.Find(Panels.TipsRoot);
			GameObject gbPrefab = Resources.Load("UI/Main/Gang/GangDaZuoBallPanel") as GameObject;
			if (null != gbPrefab)
			{
				GangDaZuoBallObj = NGUITools.AddChild(parent, gbPrefab);
			}
		}
		if(null != GangDaZuoBallObj)
		{
			GangDaZuoBallPanel pPanel = GangDaZuoBallObj.GetComponent<GangDaZuoBallPanel>();
			if(null != pPanel) 
			{
				// If the prefab failed to load, no progress runs and no callback fires, but the
				// character still enters the pose below.
				pPanel.StartGangDaZuo(GangDaZuoInternal, OnProgressFinish, OnProgressInterrupt);
			}
		}

		PersonControl.Instance.BeginDaZuo();
	}

	/// <summary>
	/// Callback from the ball panel at the end of a cycle. While both flags hold, it syncs with the
	/// server and starts the next cycle; otherwise it only stops locally.
	/// </summary>
	public void OnProgressFinish()
	{
		if(IsGangDaZuoStart && IsGangDaZuoing)
		{
			GangDaZuoIndex %= 8;
			GangModel.instance.ReqCGGatherSync(GangDaZuoType, GangDaZuoIndex);
			GangDaZuoBegin();
		}
		else
		{
			OnProgressStop();
		}
	}
	
	/// <summary>
	/// Unlike OnProgressStop, this also tells the server about the interrupt, sending the type and
	/// item id.
	/// </summary>
	public void OnProgressInterrupt()
	{
		IsGangDaZuoing = false;
		if(null != GangDaZuoBallObj)
		{
			// After DestroyImmediate, the engine's overloaded null check treats the field as null,
			// so the next GangDaZuoBegin builds a fresh panel.
			GameObject.DestroyImmediate(GangDaZuoBallObj);
		}
		GangModel.instance.ReqCGGatherInterrpt(GangDaZuoType, GangDaZuoItemId);

		PersonControl.Instance.EndDaZuo();
	}
	
	/// <summary>
	/// Local stop with no server request. PersonControl may be gone here, for example during Reset,
	/// hence the null check.
	/// </summary>
	public void OnProgressStop()
	{
		IsGangDaZuoing = false;

		if(null != GangDaZuoBallObj)
		{
			GameObject.DestroyImmediate(GangDaZuoBallObj);
		}

		if (null != PersonControl.Instance)
		{
			PersonControl.Instance.EndDaZuo();
		}
	}
	#endregion
	#region 1-象鹿
	/// <summary>
	/// Accepts only one specific model id and a non-null NPC, remembers that NPC, and applies the
	/// current effect state to it.
	/// </summary>
	public void SetGangDaZuoEffect(CNpc friend, int modelId)
	{
		if( (modelId != 11043015) || (null == friend))
		{
			return;
		}
		GangDaZuoXiangLuNpc = friend;
		SetGangDaZuoEffect();
	}

	/// <summary>
	/// Makes the named bone on the remembered NPC visible exactly when IsGangDaZuoStart is true. It
	/// does nothing if no NPC has been stored or the bone is missing.
	/// </summary>
	public void SetGangDaZuoEffect()
	{
		if(null == GangDaZuoXiangLuNpc)
		{
			return;
		}
		Transform gam = Utility.FindBone(GangDaZuoXiangLuNpc.transform,"jiaoxiaguangquandian");
		if(null != gam)
		{
			NGUITools.SetActive(gam.gameObject, IsGangDaZuoStart);
		}
	}
	#endregion
	#endregion


	#region 帮派每日争夺
	#region 0-基础
	/// <summary>
	/// Compared against the int field GangDailyFightState, which holds -1 when no state has been
	/// received.
	/// </summary>
	public enum Enum_GangDailyFightState
	{
		Open = 5,
		Wait = 6,
		Run = 7,
		End = 8,
		Close = 9
	}

	/// <summary>
	/// One pairing entry. When leftGuid equals rightGuid, IsGangDailyFightPass reports a pass, and
	/// the attack and target checks treat the entry as having no opponent.
	/// </summary>
	public class GangDailyFightInfo
	{
		public Int64 leftGuid;
		public string leftName;
		public Int64 rightGuid;
		public string rightName;
		public int result; //0---left   1-----right  -1  win  -2   faile

	}

	/// <summary>
	/// Hour of the server day from which OnGangDailyFightTickPreSecond requests the group info, for
	/// example 20 means from 20:00.
	/// </summary>
	public int RefreshGangDailyFightGroupTime;
	public bool bInitGangDailyFightGroupInfo;
	public int GangDailyFightSceneId;
	public Vector3 GangDailyFightPos;
	public int GangDailyFightRidus;
	/// <summary>
	/// Gather sync interval, used as the GameTimer delay between SyncGather calls.
	/// </summary>
	public float GangDailyFightInternal;
	public float GangDailyFightTick;
	public bool IsInGangDailyFightRegion;
	bool isInGangDailyFightRegion;
	public bool bRemindNotInGangDailyFight;
	/// <summary>
	/// -1 means no state; OnGangDailyFightStateHandle and the tick compare it with
	/// Enum_GangDailyFightState values.
	/// </summary>
	public int GangDailyFightState = -1;
	public int GangDailyFightLeftSec;
	/// <summary>
	/// Every lookup in this class uses the player's own gangId as the key.
	/// </summary>
	public Dictionary<Int64, GangDailyFightInfo> GangDailyFightDic = new Dictionary<Int64, GangDailyFightInfo>();
	public List<GangDailyFightInfo> GangDailyFightList;

	/// <summary>
	/// Called from Reset. Clearing bInitGangDailyFightGroupInfo lets the per-second tick request
	/// group info again.
	/// </summary>
	void GangDailyFightReset()
	{
		GangDailyFightState = -1;
		GangDailyFightDic.Clear();
		bRemindNotInGangDailyFight = false;
		GangDailyFightTick = 0;
		IsInGangDailyFightRegion = false;
		isInGangDailyFightRegion = false;
		bInitGangDailyFightGroupInfo = false;
	}

	/// <summary>
	/// Gathering in the daily fight runs only in the Run state, in the configured scene, while
	/// alive and not on a pass. Each disqualifying case ends an active gather once through
	/// InterruptGather.
	/// </summary>
	void OnGangDailyFightTick()
	{
		if(GangDailyFightState != (int)Enum_GangDailyFightState.Run)
		{
			if(IsInGangDailyFightRegion){
				InterruptGather();
			}
			return;
		}
		// A pass pairing has no gathering, so the region check is skipped entirely.
		if(IsGangDailyFightPass())
		{
			return;
		}
		
		if (SceneManager.Instance.CurrentSceneID != GangDailyFightSceneId)
		{
			if (IsInGangDailyFightRegion)
			{
				InterruptGather();
			}
			return;
		}
		
		if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
		{
			if (IsInGangDailyFightRegion)
			{
				InterruptGather();
			}
			return;
		}
		
		isInGangDailyFightRegion = MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), GangDailyFightRidus, GangDailyFightPos);
		// On entering, the tick sends a begin request with fixed arguments 4 and 1, resets the
		// tick field and schedules SyncGather after one interval.
		if (isInGangDailyFightRegion && !IsInGangDailyFightRegion)
		{
			GangModel.instance.ReqCGGatherBegin(4, 1);
			ResetGangDailyFightTick();
			GameTimer.GetMe().AddTimer(SyncGather, GangDailyFightInternal, -1);
		}
		else if (!isInGangDailyFightRegion && IsInGangDailyFightRegion)
		{
			InterruptGather();
		}
		// Storing the fresh result after the edge checks is what keeps begin and interrupt from
		// repeating every frame.
		IsInGangDailyFightRegion = isInGangDailyFightRegion;
	}

	/// <summary>
	/// Each firing sends a sync and schedules itself again, so the chain continues only while the
	/// player stays in the region. InterruptGather removes the pending timer.
	/// </summary>
	void SyncGather()
	{
		if(IsInGangDailyFightRegion)
		{
			GangModel.instance.ReqCGGatherSync(4, 1);
			ResetGangDailyFightTick();
			GameTimer.GetMe().AddTimer(SyncGather, GangDailyFightInternal, -1);
		}
	}

	/// <summary>
	/// Clears the flag first so the tick does not call this again on the next frame, then tells the
	/// server and cancels the pending SyncGather.
	/// </summary>
	void InterruptGather()
	{
		IsInGangDailyFightRegion = false;
		GangModel.instance.ReqCGGatherInterrpt(4, 1);
		GameTimer.GetMe().DelTimer(SyncGather);
	}

	/// <summary>
	/// Sends the group info request once, at the first second whose server hour reaches
	/// RefreshGangDailyFightGroupTime. With a value of 20, 19:59:59 sends nothing and 20:00:00
	/// sends it. Only GangDailyFightReset clears the flag again.
	/// </summary>
	void OnGangDailyFightTickPreSecond()
	{
		//每天自动发齐逸天群的请求
		if(!instance.bInitGangDailyFightGroupInfo)
		{
			DateTime time = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
			if(time.Hour >= Instance.RefreshGangDailyFightGroupTime)
			{
				instance.bInitGangDailyFightGroupInfo = true;
				GangModel.instance.ReqCGAskDailyFightInfo();
			}
		}

		//帮派每日争夺剩余时间
		if(Instance.GangDailyFightLeftSec >= 0)
			Instance.GangDailyFightLeftSec--;
	}

	void ResetGangDailyFightTick()
	{
		GangDailyFightTick = GangDailyFightInternal;
	}

	/// <summary>
	/// Only Wait and Run trigger work; the other states are accepted without action.
	/// </summary>
	public void OnGangDailyFightStateHandle()
	{
		switch(GangDailyFightState)
		{
		case ((int)Enum_GangDailyFightState.Open):
			break;
		case ((int)Enum_GangDailyFightState.Wait):
			OnGangDailyFightWaitState();
			break;
		case ((int)Enum_GangDailyFightState.Run):
			OnGangDailyFightRunState();
			break;
		case ((int)Enum_GangDailyFightState.End):
			break;
		case ((int)Enum_GangDailyFightState.Close):
			break;
		}
	}

	void OnGangDailyFightWaitState()
	{
		JoinInGangDailyFight();
		RefeshGangDailyFightMainUI();
	}

	void OnGangDailyFightRunState()
	{
		JoinInGangDailyFight();
		RefeshGangDailyFightMainUI();
	}

	/// <summary>
	/// Returns true once the confirm checks pass, even when the pairing has no positive target and
	/// no dialog appears. Returns false on a pass or when a check fails. With bSetTipsMessage, the
	/// default text is replaced by an attack or defend message that includes the other gang's name.
	/// Confirming sends a robFight enter request with the target id.
	/// </summary>
	public bool JoinInGangDailyFight(bool bSetTipsMessage = true, bool bShowTips = false)
	{
		if (IsShowGangDailyFightConfirmTips(bShowTips))
		{
			string m_message = Config.GetDictionary(6602)._CN;
			// This id is the pairing's rightGuid whichever side the player's gang is on.
			long targetGangId = GetGangDailyFightTargetGangId();
			if (targetGangId > 0)
			{
				if (IsGangDailyFightPass())
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6603)._CN, Color.red);
					return false;
				}
				else
				{
					if (bSetTipsMessage)
					{
						if (IsGangDailyFightAttack())
						{
							m_message = string.Format(Config.GetDictionary(6604)._CN, GetGangDailyFightTargetGangName());
						}
						else
						{
							m_message = string.Format(Config.GetDictionary(6605)._CN, GetGangDailyFightTargetGangName());
						}
					}
					TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, m_message, ConfirmTipsType.Cancel_Ok_Button,
					                    () =>
					{
						GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.robFight, targetGangId);
					},
					                    null);
				}
			}
			return true;
		}
		return false;
	}

	public void OnGangDailyFightEndState(long winGangId, long loseGangId)
	{
		// The state becomes End before the check below, so later ticks stop gathering.
		GangDailyFightState = (int)Enum_GangDailyFightState.End;
		
		//是否离开场景
		if(CopySceneManager.Instance.IsGangHomeScene() && GangManager.instance.IsGangDailyFightAttack())
		{
			string message = Config.GetDictionary(6606)._CN;//恭喜你们帮派胜利
			TipsManager.SetTips(TipsSystemType.ConfirmTips, 
			                    string.Empty, 
			                    message, 
			                    ConfirmTipsType.Cancel_Ok_Button, 
			                    () =>
			                    {
				ToGSCopyFunctions.LeaveCopy();
			},
			                    null);
		}
		
		RefeshGangDailyFightMainUI();
	}

	/// <summary>
	/// Hides or shows the main panel's function buttons, refreshes the score display, and refreshes
	/// the gang-home fight button.
	/// </summary>
	public void RefeshGangDailyFightMainUI()
	{
		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if (null != panel)
		{
			panel.AdjustFuncBtns(false);
			if (null != panel.GetMissionInMain())
			{
				panel.GetMissionInMain().ShowGangDailyFightScore();
			}
		}

		GangCtrl.Instance.RefreshGangHomeDailyFightBtn();
	}

	public void RefreshGangDailyFightScore(int leftScore, int rightScore)
	{
		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if (null != panel)
		{
			if (null != panel.GetMissionInMain())
			{
				panel.GetMissionInMain().RefreshGangDailyFightScore(leftScore, rightScore);
			}
		}
	}

	/// <summary>
	/// Closes second-level UI, creates the dead panel if it is not loaded, then fetches it again so
	/// a freshly created panel receives the revive countdown and cost.
	/// </summary>
	public void OnPlayerDieInGangDailyFight(int resugenceCd, int cost)
	{
		UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
		
		GangDailyFightDeadPanel deadPanel = UIControl.GetPanel(Panels.GangDailyFightDeadPanel) as GangDailyFightDeadPanel;
		if (null == deadPanel)
		{
			UIControl.Instance.Init(UIControl.SecendLevelUIType.GangDailyFightDeadPanel);
		}
		deadPanel = UIControl.GetPanel(Panels.GangDailyFightDeadPanel) as GangDailyFightDeadPanel;
		if (null != deadPanel)
		{
			deadPanel.InitReliveData(resugenceCd, cost);
		}
	}


	/// <summary>
	/// The checks run in order: fight started (tip only when bShowTips), defending (always tips),
	/// then inside an activity scene other than gang home (always tips). The first failure returns
	/// false.
	/// </summary>
	public bool IsShowGangDailyFightConfirmTips(bool bShowTips = false) 
	{
		if (!IsGangDailyFightStart(bShowTips))
			return false;

		if (IsInGangDailyFightDefence())
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips,  Config.GetDictionary(6607)._CN, Color.red);
			return false;
		}

		//活动里面
		if (GameUtility.IsActivityTypeScene() && (!CopySceneManager.Instance.IsGangHomeScene()))
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6608)._CN, Color.red );
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// True only in Wait or Run, and only when the player's gang has a pairing entry.
	/// </summary>
	public bool IsGangDailyFightStart(bool bShowTips = false)
	{
		if(GangDailyFightState != (int)Enum_GangDailyFightState.Run && GangDailyFightState != (int)Enum_GangDailyFightState.Wait)
		{
			if (bShowTips)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6609)._CN, Color.red);
			}
			return false;
		}

		if (!GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId))
		{
			if (bShowTips)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(6610)._CN, Color.red );
			}
			return false;
		}

		return true;
	}

	/// <summary>
	/// Outside gang home this is always false. Inside gang home, a pass counts as defence. An
	/// attacker whose isEnemy(0) is false is not defending. Every other case is defence.
	/// </summary>
	public bool IsInGangDailyFightDefence()
	{
		if (!CopySceneManager.Instance.IsGangHomeScene())
			return false;

		if (IsGangDailyFightPass())
			return true;

		if (IsGangDailyFightAttack() && (!PersonControl.Instance.isEnemy(0)))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// With no pairing entry, the result is false.
	/// </summary>
	public bool IsGangDailyFightPass()
	{
		if(GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId))
		{
			return GangDailyFightDic[PersonControl.Instance.gangId].leftGuid == GangDailyFightDic[PersonControl.Instance.gangId].rightGuid;
		}
		return false;
	}

	/// <summary>
	/// True only when the player's gang is the left side of a non-pass pairing.
	/// </summary>
	public bool IsGangDailyFightAttack()
	{
		if(GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId))
		{
			if(GangDailyFightDic[PersonControl.Instance.gangId].leftGuid == GangDailyFightDic[PersonControl.Instance.gangId].rightGuid)
			{
				return false;
			}

			return GangDailyFightDic[PersonControl.Instance.gangId].leftGuid == PersonControl.Instance.gangId;
		}
		return false;
	}

	/// <summary>
	/// Returns the name of the side the player's gang is not on. With no entry, it returns the
	/// fixed fallback string.
	/// </summary>
	public string GetGangDailyFightTargetGangName()
	{
		if(GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId))
		{
			if(GangDailyFightDic[PersonControl.Instance.gangId].leftGuid == PersonControl.Instance.gangId)
			{
				return GangDailyFightDic[PersonControl.Instance.gangId].rightName;
			}
			else{
				return GangDailyFightDic[PersonControl.Instance.gangId].leftName;
			}
		}
		return "轮空";
	}

	public long GetGangDailyFightTargetGangId()
	{
		if(GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId))
		{
			return GangDailyFightDic[PersonControl.Instance.gangId].rightGuid;
		}
		return 0;
	}

	/// <summary>
	/// True in Wait or Run when the player has a gang with a pairing entry and is not in an
	/// activity-type scene.
	/// </summary>
	public bool bShowGangDailyFightRemind
	{
		get
		{
			bool bMine = PersonControl.Instance.gangId > 0 && Instance.GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId);
			return (Instance.GangDailyFightState == (int)Enum_GangDailyFightState.Run || Instance.GangDailyFightState == (int)Enum_GangDailyFightState.Wait) && bMine && (!GameUtility.IsActivityTypeScene());
		}
	}
	#endregion

	#endregion
	#region 帮派pk战
	public string KillerName = string.Empty;
	public bool isGangFightOn;
	/// <summary>
	/// NPC ids that HasGangBeastAcive looks for in gang home.
	/// </summary>
	public int[] beastNpcId = new int[] {11043010, 11043011, 11043012};
	void GangFightReset()
	{
		GangFightWinGangId = 0;
	}
	
	/// <summary>
	/// Both of the first two configured buff ids must be active; one alone is not enough.
	/// </summary>
	public bool IsHasCollectionItemBuff()
	{
		return PersonControl.Instance.BuffPool.IsOnBuffById(GangCollectionBuffID[0]) &&
				PersonControl.Instance.BuffPool.IsOnBuffById(GangCollectionBuffID[1]);
	}

	public bool IsGangFighting()
	{
		return CurGangFightStatus == 1;
	}

	/// <summary>
	/// Inclusive range check. With a range of {100, 200}, ids 100 and 200 match and 201 does not.
	/// </summary>
	public bool IsGangFightCollectionItem(int charId)
	{
		if(charId < GangCollectionBaseIDRange[0] || charId > GangCollectionBaseIDRange[1])
		{
			return false;
		}
		return true;
	}

	public bool IsGangTaskNpc(int charId)
	{
		if(charId < GangTaskNpcIDRange[0] || charId > GangTaskNpcIDRange[1])
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// One-shot handler: it unsubscribes itself before moving, so it reacts to only one soul
	/// change. TargetPos must be set before the handler is subscribed.
	/// </summary>
	public void OnSoulChangeHandle()
	{
		SoulManager.OnSoulChangeHandle -= OnSoulChangeHandle;
		PersonControl.Instance.MoveTo(TargetPos);
	}

	public Vector3 TargetPos;
	public long GangFightTime;
	public long GangFightWinGangId;
	/// <summary>
	/// Fixed five slots; entries may stay null, and HasEnoughMember skips those.
	/// </summary>
	public WinGangFightInfo[] WinGangFightData = new WinGangFightInfo[5];
	public class WinGangFightInfo
	{
		public bool bVaild;
		public int index;
		public int playerId;
		public int careerId;
		public int sexId;
		public int clothId;
		public int weaponId;
		public int starLevel;
		public int fabaoId;
		public int wingId;
		public string name;
		public int jobId;
		public int level;
	}

	/// <summary>
	/// Needs a positive gang id equal to winGangId and the master job. GangMyselfInfo must be
	/// loaded whenever the gang id is positive.
	/// </summary>
	public bool IsWinGangMaster()
	{
		if(PersonControl.Instance.gangId <= 0)
		{
			return false;
		}
		return PersonControl.Instance.gangId == winGangId
						 && Instance.GangMyselfInfo.MemberJob == (int)Enum_GangJobType.GANG_JOB_MASTER;
	}

	public long winGangId;
	public int leftWinGangMemberCount;
	/// <summary>
	/// Master maps to 0, vice master to 1 and member to 2. The attractive job maps to 3 for male
	/// and 4 otherwise. Any other job falls back to 0, the same as master.
	/// </summary>
	public int GetGangJobIndex(int jobId, int sexId)
	{
		if(jobId == (int)GANG_SCENE_GANG_MEMBER_JOB.MASTER)
		{
			return 0;
		}
		else if(jobId == (int)GANG_SCENE_GANG_MEMBER_JOB.VICE_MASTER)
		{
			return 1;
		}
		else if(jobId == (int)GANG_SCENE_GANG_MEMBER_JOB.MEMBER)
		{
			return 2;
		}
		else if(jobId == (int)GANG_SCENE_GANG_MEMBER_JOB.ATTRACTIVE)
		{
			return sexId == (int)GameDefines.CharSex.CharSex_Male ? 3 : 4;
		}
		return 0;
	}

	public bool bAskOpenGangBeastPanel;
	public int MaxGangBeastFeedTimes;
	public Vector3 GangBeastPos;

	/// <summary>
	/// Counts slots that are not flagged valid but carry a positive player id. One such slot is
	/// enough. Zero slots show a red float tip and return false.
	/// </summary>
	public bool HasEnoughMember()
	{
		int count = 0;
		for(int i=0;i<Instance.WinGangFightData.Length;i++)
		{
			if(Instance.WinGangFightData[i] == null)
			{
				continue;
			}
			if(Instance.WinGangFightData[i].bVaild == false && Instance.WinGangFightData[i].playerId > 0)
			{
				count++;
			}
		}
		if(count > 0)
		{
			return true;
		}
		else
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(7092)._CN, Color.red);
			return false;
		}
	}

	#endregion


	#region 帮派活动
	public bool OpenGangActivityPanel;
	public GCGangActivityStatusRet GangActivityStatus = null;
	#endregion

	#region 帮派属性
	private static GangManager instance = null;
	/// <summary>
	/// Created on first access. Several methods read the private static field directly, so they
	/// rely on this getter having run first.
	/// </summary>
	public static GangManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GangManager();
			}
			return instance;
		}
	}

	/// <summary>
	///  申请帮派限制信息：申请等级限制和申请帮派数量限制
	///  申请人等级限制
	///  申请帮派数量限制
	/// </summary>
	public static int[] GangApplyLimitArray { get; set; }


	/// <summary>
	/// 创建帮派限制
	/// 角色等级：constant7[0] = 15
	/// 金币：constant7[1] = 50000
	/// </summary>
	public static int[] GangCreateLimitArray { get; set; }

	/// <summary>
	/// Filled from config constant7 arrays in InitBaseInfo and null before that. Readers index
	/// fixed slots, so the config rows must supply them.
	/// </summary>
	public static int[] GangCollectionBuffID{ get; set; }
	public static int GangCollectionItemID{ get; set; }
	public static int[] GangCollectionBaseIDRange{ get; set; }
	public static int[] GangTaskNpcIDRange{ get; set; }
	public static int[] GangMiddleFlagID { get; set; }
	public static int[] GangBlueFlagID { get; set; }
	public static int[] GangRedFlagID { get; set; }

	/// <summary>
	/// 所有帮支列表
	/// </summary>
	/// <value>The gang list.</value>
	private List<Msg_GangBaseInfo> gangList = new List<Msg_GangBaseInfo>();
	public List<Msg_GangBaseInfo> GangList
	{
		get { return gangList;}
		set { gangList = value;}
	}

	/// <summary>
	/// 帮派数量
	/// </summary>
	/// <value>The gang total count.</value>
	public int GangTotalCount { get; set; }

	/// <summary>
	/// 我的帮派成员列表
	/// </summary>
	/// <value>My gang member list.</value>
	private List<Msg_GangMember> myGangMemberList = new List<Msg_GangMember>();
	public List<Msg_GangMember> MyGangMemberList
	{
		get{return myGangMemberList;}
		set{myGangMemberList = value;}
	}

	/// <summary>
	/// 我在帮派中的信息
	/// </summary>
	/// <value>The gang myself info.</value>
	public Msg_GangMember GangMyselfInfo { get; set; }

	/// <summary>
	/// 申请加入帮派的人
	/// </summary>
	/// <value>The gang my apply list.</value>
	private List<Msg_gangApplyMembers> myGangApplyList = new List<Msg_gangApplyMembers>();
	public List<Msg_gangApplyMembers> MyGangApplyList
	{
		get{ return myGangApplyList;}
		set{  myGangApplyList = value;}
	}

	/// <summary>
	/// 我的帮派详细信息
	/// </summary>
	/// <value>My gang detail.</value>
	public Msg_MyGangDetailInfo MyGangDetail { get; set; }

	/// <summary>
	/// 活动系数
	/// </summary>
	/// <value>The activity gang level ratio.</value>
	public float Activity_Gang_Level_Ratio{get;set;}

	/// <summary>
	/// 帮派活动信息
	/// </summary>
	/// <value>The gang fight detail info.</value>
	List<Msg_GangFightInfo> _fightDetailInfo = new List<Msg_GangFightInfo>();
	public List<Msg_GangFightInfo> GangFightDetailInfo
	{
		get{ return _fightDetailInfo;}
		set{ _fightDetailInfo = value;}
	}

	/// <summary>
	/// 我的帮派
	/// 我是活动的参与者
	/// </summary>
	/// <value>The can jon gang fight info.</value>
	public Msg_GangFightInfo CanJonGangFightInfo{ get; set; }
	public bool IsCanJoinGangFight { get; set; }

	/// <summary>
	/// 帮派活动是否开始了
	/// </summary>
	/// <value><c>true</c> if this instance is activity opened; otherwise, <c>false</c>.</value>
	public bool IsActivityOpened { get; set; }

	public bool IsShowEnterButton { get; set; }

	/// <summary>
	/// 当前pk状态 1-已开始 0-未开始 2-结束
	/// </summary>
	/// <value>The current pk status.</value>
	public int CurGangFightStatus{ get; set; }

	/// <summary>
	/// 计算被击杀的人物
	/// </summary>
	/// <value>The be killed count.</value>
	public int BeKilledNum { get; set; }
    #endregion

    #region 帮派捐献
    /// <summary>
    /// 允许当天最大捐献次数
    /// </summary>
    public int MaxGangDonateTimes { get; set; }

    /// <summary>
    /// 玩家当日捐献次数
    /// </summary>
    public int GangDonateTimes { get; set; }
    #endregion

    #region 帮派红包
    /// <summary>
    /// 帮主当天最大发红包次数
    /// </summary>
    public int GangRedpacketSendTimes { get; set; }

    /// <summary>
    /// 点击当天领红包次数
    /// </summary>
    public int GangRedpacketGetTimes { get; set; }


    #endregion

    #region 活动
    public bool HasGangRedpacket { get; set; }
	public bool HasGangPlayerRedpacket { get; set; }
	public int GangActivityFindTatget { get; set; }
	public bool HasReceiveGangWelfare { get; set; }
	/// <summary>
	/// Becomes true, and stays true, the first time it is read in gang home while any beast NPC
	/// exists. Only the setter, for example Reset, turns it back to false.
	/// </summary>
	public bool HasGangBeastAcive { 
		get {
			if (!hasGangBeastAcive && CopySceneManager.Instance.IsGangHomeScene())
			{
				for (int i = 0; i < beastNpcId.Length; i++)
				{
					if (SHJXCORE.Singleton<SpriteManager>.Instance.HasNpc(beastNpcId[i]))
					{
						hasGangBeastAcive = true;
						break;
					}
				}
			}
			return hasGangBeastAcive;
		} 
		set {  
			hasGangBeastAcive = value;
		}
	}
	private bool hasGangBeastAcive = false;
	#endregion

	#region 帮派捐献
	public bool HasGangDonateTimes{ get; set; }
	#endregion

	#region 帮派三岗
	public bool bCanLevelupGangHome;
	public bool bCanLevelupGangShop;
	public bool bCanLevelupGangStudy;
	#endregion

	#region 帮派果树
	public bool bGangTreePointModify;
	bool bEverAskGangTreePoint = false;
	int gangTreePoint = 0;
	public int GangTreeMaxPoint;
	public int GangTreeItem1Id;
	public int GangTreeItem2Id;
	public int GangTreeItemPoint;
	public int GangTreeMaxPrayCount;
	public int GangGongAward;
	public float ExpAwardRatio;
	public int GangTreeActivityId;
	int myGangTreePoint = 0;
	public bool bHasGangTreeFruit;
	public int GangTreePointLevel1;
	public int GangTreePointLevel2;
	public int GangTreePointLevel3;
	public int GangTreePointLevel4;

	public bool HasReceiveGangTreeFruit { get; set; }

	/// <summary>
	/// Every write raises bGangTreePointModify so UI code can spot the change.
	/// </summary>
	public int GangTreePoint
	{
		get { return gangTreePoint; }
		set{ gangTreePoint = value; 
			 bGangTreePointModify = true;}
	}

	/// <summary>
	/// Clamps at GangTreeMaxPoint and notifies when full. With a max of 100, setting 105 stores 100
	/// and calls GangTreePointFull. Every write also refreshes the point display.
	/// </summary>
	public int MyGangTreePoint
	{
		get { return myGangTreePoint; }
		set{
			if (value >= GangTreeMaxPoint)
			{
				myGangTreePoint = GangTreeMaxPoint;
				GangCtrl.Instance.GangTreePointFull();
			}
			else
			{
				myGangTreePoint = value;
			}
			GangCtrl.Instance.RefreshGangTreePoint();
		}
	}

	public int GangTreePrayCount{ get; set; }
	public int GangTreePrayCD{ get; set; }
	#region 浇水
	public bool IsGangTreePourStart { get; set; }
	#endregion

	/// <summary>
	/// Writes the backing fields directly, so the setters' modify flag and UI callbacks do not fire
	/// during reset.
	/// </summary>
	void GangTreeReset()
	{
		IsGangTreePourStart = false;
		gangTreePoint = 0;
		myGangTreePoint = 0;
		bEverAskGangTreePoint = false;
	}

	/// <summary>
	/// 帮派浇水系统
	/// </summary>
	void OnGangTreeTick()
	{
		GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
		if(null != panel && panel.IsShown)
		{
			CommonActivityReference cainfo = Config.GetCommonActivityReference(Instance.GangTreeActivityId);
			if (cainfo != null){
				if (!DateUtils.CheckCopyValidTime(cainfo.singleActCycle,cainfo.singleActTime,cainfo.singleEndTime,0)){
					panel.GangTreeTimeOut();
					return;
				}
			}
		}
		if(IsGangTreePourStart)
		{
			MyGangTreePoint ++;
			HUDTextManager.Instance.SetText(HUDTextManager.TextType.GangTree, 1, PersonControl.Instance);
		}
		// The cooldown hides its display on the second it reaches zero and then stays at zero.
		if(GangTreePrayCD > 0)
		{
			GangTreePrayCD --;
			if(GangTreePrayCD <= 0)
			{
				GangCtrl.Instance.HideGangTreePrayCD();
			}
		}
	}
	#endregion

	#region 帮派城池
	/// <summary>
	/// While Invalid, OnGangManorTick returns at once, which stops both the countdown and the flag
	/// checks.
	/// </summary>
	public Enum_ManorState CurManorState = Enum_ManorState.Invalid;
	public int ManorRemainSec = 0;
	public int NextManorStateSec = 0;
	public Dictionary<long, Msg_ManorInfo> ManorInfoList = new Dictionary<long, Msg_ManorInfo>();
	public bool IsInGangFlagRegion { get; set; }
	bool isInGangFlagRegion { get; set; }
	/// <summary>
	/// Last flag snapshot per sync slot, compared by OnManorFlagStateHandle to detect state
	/// changes.
	/// </summary>
	public Msg_ManorFlag[] manorFlagArr = new Msg_ManorFlag[6];
	public bool bHasAward = false;
	public bool bGetAward = false;
	public int LeftSpriteTimes = 0;
    /// <summary>
    /// Index 0 is used when the player is on the left manor side and index 1 otherwise. Both
    /// positions lie on the XZ plane with y set to 0.
    /// </summary>
    public Vector3[] GangFlagPos = new Vector3[2];
    public float[] GangFlagRidus = new float[2];
	public float GangFlagCommitTime = 1.0f;
	public float GangFlagCollectTime = 1.0f;
	public string leftGangName = string.Empty;
	public string rightGangName = string.Empty;
	public int OpenManorId = 1;

	public const string GANG_CONTEND_AREA_ID = "monor_contend_area";
	public GameObject manorFlagCellObj;
	/// <summary>
	/// Remaining seconds of the manor close countdown, decremented before each message.
	/// </summary>
	int leftSec = 0;
	#endregion

	#region 帮派battle
	public DateTime GangPreFightTargetTime = new DateTime();
	public int GangDefenceLeftSec = -1;
    /// <summary>
    /// Set from copy scene 141's time limit, or 600 when that row is missing.
    /// </summary>
    public float GangDefenceTotalSec = -1;
	public int GangPreFightLeftSec = -1;
	public bool GangPreFightStart = false;
	public List<int> GangDefenceNpcCharId = new List<int>(3);
	public int OpenServer = 0;
	public List<Msg_PreFightInfo> BossRankList = new List<Msg_PreFightInfo>();
	public List<Msg_PreFightInfo> LivenessRankList = new List<Msg_PreFightInfo>();
	public List<Msg_PreFightInfo> TotalRankList = new List<Msg_PreFightInfo>();
	/// <summary>
	/// Remaining seconds of the pre-fight close countdown.
	/// </summary>
	int count = 0;
	#endregion

	#region 帮战三
	public IList<Msg_GangHonor> HonorRankList = new List<Msg_GangHonor>();
	public IList<Msg_GangHonor> GangMatchList = new List<Msg_GangHonor>();

	/// <summary>
	/// Counted down once per second while positive. The last five seconds trigger the warning tip.
	/// </summary>
	int m_nGangSenceActivityRemainTimes = -1;
	public int GangSenceActivityRemainTimes
	{
		get{return m_nGangSenceActivityRemainTimes;}
		set{m_nGangSenceActivityRemainTimes = value;}
	}

	public long RecommendID;
	public int GangSenceActivityRank;
	public int GangSenceActivityGlory;
	public Constant activityTbl;

	DateTime nowDate = new DateTime();
	int Nowdate;

	/// <summary>
	/// Encodes server time as HHMMSS: 20:00:03 becomes 200003, which falls in the first window. The
	/// windows are 20:00:00–20:00:05 and 21:00:00–21:00:05, so an eligible player sends up to six
	/// requests per window. A missing config value defaults to -1, which any activeness passes.
	/// MyGangDetail must be loaded when the player has a gang.
	/// </summary>
	void OnGangSenceActivityTick()
	{
		//申请开始
		nowDate = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		Nowdate = nowDate.Hour*10000 + nowDate.Minute*100 + nowDate.Second;
		if((Nowdate >= 200000 && Nowdate <= 200005) || (Nowdate >= 210000 && Nowdate <= 210005))
		{
			if(PersonControl.Instance.gangId != 0 && Instance.MyGangDetail.DayActivity >= ConfigTool.GetInt("gang.activity.open.activeness.need",-1))
			{
				GangModel.instance.ReqCGGangActivityType();
			}
		}

		//活动流程结束
		if(GangSenceActivityRemainTimes > 0)
		{
			GangSenceActivityRemainTimes--;
		}

		if(CopySceneManager.Instance.IsGangHomeScene())
		{
			// Warns only inside a gang home whose ExtParam differs from the player's gang id, and
			// only during the last five remaining seconds.
			if(PersonControl.Instance.gangId != SceneManager.Instance.ExtParam && GangSenceActivityRemainTimes>0 && GangSenceActivityRemainTimes<=5)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips,string.Format(Config.GetDictionary(521600)._CN,GangSenceActivityRemainTimes), Color.green);
			}
		}

	}

	/// <summary>
	/// 敌方帮派排序：推荐帮派在首位，自己帮派在末位，其余按荣誉和战力排序
	/// </summary>
	public void SortEnemyStation(GCRetGangMatch GangMatch)
	{
		// Copies the list, then swaps the recommended gang to index 0 and the player's gang to the
		// last index. Positions 1 to Count-2 are then exchange-sorted by honor descending, with
		// power descending among equal honor. Lists shorter than 4 keep only the two swaps.
		GangMatchList.Clear();
		Msg_GangHonor temp;
		for(int i = 0; i < GangMatch.rankListList.Count; i++)
		{
			GangMatchList.Add(GangMatch.rankListList[i]);
		}
		RecommendID = GangMatch.RecommendGang;
		for(int i = 0; i < GangMatchList.Count; i++)
		{
			if(GangMatchList[i].GangId == GangMatch.RecommendGang)
			{
				temp = GangMatchList[0];
				GangMatchList[0] = GangMatchList[i];
				GangMatchList[i] = temp;
			}
		}
		for(int i = 0; i < GangMatchList.Count; i++)
		{
			if(GangMatchList[i].GangId == PersonControl.Instance.gangId)
			{
				temp = GangMatchList[GangMatchList.Count - 1];
				GangMatchList[GangMatchList.Count - 1] = GangMatchList[i];
				GangMatchList[i] = temp;
			}
		}
		if(GangMatchList.Count < 4)
		{
			return;
		}
		// The bounds keep the first and last slots fixed: i stops before Count-2 and j stops
		// before Count-1. With 6 entries, indices 1 to 4 are sorted.
		for(int i = 1; i < GangMatchList.Count - 2; i++)
		{
			for(int j = i + 1; j < GangMatchList.Count - 1; j++)
			{
				if(GangMatchList[i].Honor <= GangMatchList[j].Honor)
				{
					if(GangMatchList[i].Honor == GangMatchList[j].Honor)
					{
						if(GangMatchList[i].Power < GangMatchList[j].Power)
						{
							temp = GangMatchList[i];
							GangMatchList[i] = GangMatchList[j];
							GangMatchList[j] = temp;
						}
					}
					else
					{
						temp = GangMatchList[i];
						GangMatchList[i] = GangMatchList[j];
						GangMatchList[j] = temp;
					}
				}
			}
		}
	}

	/// <summary>
	/// 荣誉排行排序
	/// </summary>
	public void SortGloryRank(GCRetGangHonorRank HonorRank)
	{
		HonorRankList.Clear();
		Msg_GangHonor temp;
		for(int i = 0; i < HonorRank.rankListList.Count; i++)
		{
			HonorRankList.Add(HonorRank.rankListList[i]);
		}
		// Exchange sort over the whole list. A swap happens when the later entry has more honor,
		// or equal honor and more power. Entries equal in both keep their order.
		for(int i = 0; i < HonorRankList.Count - 1; i++)
		{
			for(int j = i + 1; j < HonorRankList.Count; j++)
			{
				if(HonorRankList[i].Honor <= HonorRankList[j].Honor)
				{
					if(HonorRankList[i].Honor == HonorRankList[j].Honor)
					{
						if(HonorRankList[i].Power < HonorRankList[j].Power)
						{
							temp = HonorRankList[i];
							HonorRankList[i] = HonorRankList[j];
							HonorRankList[j] = temp;
						}
					}
					else
					{
						temp = HonorRankList[i];
						HonorRankList[i] = HonorRankList[j];
						HonorRankList[j] = temp;
					}
				}
			}
		}
	}

	/// <summary>
	/// 获取自己帮派的排名和荣誉
	/// </summary>
	public void GetGangSenceActivityRankAndGlory(GCRetGangMatch GangMatch)
	{
		// Sorts a private copy in the same way as SortGloryRank, then records the player's gang's
		// 1-based position and honor. With the own gang third, the rank is 3. If the gang is
		// absent, both fields keep their old values.
		Msg_GangHonor temp;
		IList<Msg_GangHonor> rankList = new List<Msg_GangHonor>();
		rankList.Clear();
		for(int i = 0; i < GangMatch.rankListList.Count; i++)
		{
			rankList.Add(GangMatch.rankListList[i]);
		}
		for(int i = 0; i < rankList.Count - 1; i++)
		{
			for(int j = i + 1; j < rankList.Count; j++)
			{
				if(rankList[i].Honor <= rankList[j].Honor)
				{
					if(rankList[i].Honor == rankList[j].Honor)
					{
						if(rankList[i].Power < rankList[j].Power)
						{
							temp = rankList[i];
							rankList[i] = rankList[j];
							rankList[j] = temp;
						}
					}
					else
					{
						temp = rankList[i];
						rankList[i] = rankList[j];
						rankList[j] = temp;
					}
				}
			}
		}
		for(int i = 0; i < rankList.Count; i++)
		{
			if(rankList[i].GangId == PersonControl.Instance.gangId)
			{
				GangSenceActivityRank = i + 1;
				GangSenceActivityGlory = rankList[i].Honor;
			}
		}
	}
	#endregion

	#region 包装类
	/// <summary>
	/// The Inc comparers order ascending and the Dec comparers descending. Ties compare equal, and
	/// List.Sort is not stable, so tied gangs may land in any order.
	/// </summary>
	public class GangListSortByCampInc : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.CampId > y.CampId) return 1;
			else if(x.CampId == y.CampId) return 0;
			else return -1;
		}
	}

	public class GangListSortByCampDec : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.CampId > y.CampId) return -1;
			else if(x.CampId == y.CampId) return 0;
			else return 1;
		}
	}

	public class GangListSortByLevelInc : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.GangLevel > y.GangLevel) return 1;
			else if(x.GangLevel == y.GangLevel) return 0;
			else return -1;
		}
	}

	public class GangListSortByLevelDec : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.GangLevel > y.GangLevel) return -1;
			else if(x.GangLevel == y.GangLevel) return 0;
			else return 1;
		}
	}

	public class GangListSortByMemberNumInc : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.NowMembers > y.NowMembers) return 1;
			else if(x.NowMembers == y.NowMembers) return 0;
			else return -1;
		}
	}

	public class GangListSortByMemberNumDec : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.NowMembers > y.NowMembers) return -1;
			else if(x.NowMembers == y.NowMembers) return 0;
			else return 1;
		}
	}

	public class GangListSortByFightInc : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.GangHonor > y.GangHonor) return 1;
			else if(x.GangHonor == y.GangHonor) return 0;
			else return -1;
		}
	}

	public class GangListSortByFightDec : IComparer<Msg_GangBaseInfo>
	{
		public int Compare(Msg_GangBaseInfo x, Msg_GangBaseInfo y)
		{
			if(x.GangHonor > y.GangHonor) return -1;
			else if(x.GangHonor == y.GangHonor) return 0;
			else return 1;
		}
	}

    //所有请排序的列表
    public class GangMemberSortByJob : IComparer<Msg_GangMember>
	{
		/// <summary>
		/// Orders by IsLogin ascending first, then by MemberJob ascending.
		/// </summary>
		public int Compare(Msg_GangMember x, Msg_GangMember y)
		{
			int tempXIsLogin = x.IsLogin;
			int tempYIsLogin = y.IsLogin;

			if(tempXIsLogin > tempYIsLogin) return 1;
			else if(tempXIsLogin == tempYIsLogin)
			{
				if(x.MemberJob > y.MemberJob)
				{
					return 1;
				}
				else if(x.MemberJob == y.MemberJob)
				{
					return 0;
				}
				else
				{
					return -1;
				}
			}
			else return -1;
		}
	}

	/// <summary>
	/// All three pre-fight comparers put higher scores first.
	/// </summary>
	public class GangPreFightBossRank : IComparer<Msg_PreFightInfo>
	{
		public int Compare(Msg_PreFightInfo x, Msg_PreFightInfo y)
		{
			if(x.BossScore > y.BossScore) return -1;
			else if(x.BossScore == y.BossScore) return 0;
			else return 1;
		}
	}

	public class GangPreFightLivenessRank : IComparer<Msg_PreFightInfo>
	{
		public int Compare(Msg_PreFightInfo x, Msg_PreFightInfo y)
		{
			if(x.ActivityScore > y.ActivityScore) return -1;
			else if(x.ActivityScore == y.ActivityScore) return 0;
			else return 1;
		}
	}

	public class GangPreFightTotalRank : IComparer<Msg_PreFightInfo>
	{
		public int Compare(Msg_PreFightInfo x, Msg_PreFightInfo y)
		{
			if(x.SumScore > y.SumScore) return -1;
			else if(x.SumScore == y.SumScore) return 0;
			else return 1;
		}
	}
	#endregion

	/// <summary>
	/// Skipped until the player object exists, because both sub-ticks read its position and status.
	/// </summary>
	public void OnTick()
	{
		if(null == PersonControl.Instance)
		{
			return;
		}
		OnGangDaZuoTick();
		OnGangDailyFightTick();
	}

	/// <summary>
	/// Each sub-tick runs once per call in this order, after the same player guard.
	/// </summary>
	public void OnTickPreSecond()
	{
		if(null == PersonControl.Instance)
		{
			return;
		}
		OnGangTreeTick();
		OnGangBetTick();
		OnGangDailyFightTickPreSecond();
		OnGangPreFightTick();
		OnGangManorTick();
		OnGangSenceActivityTick();
	}

	public void InitBaseInfo()
	{
		// Reset runs first, so stale gang data is cleared before the config is read again.
		Reset();
		Constant cfg = null;
		cfg = Config.GetConstant(GANG_APPLY_LIMIT_INFO);
		if(cfg != null)
		{
			GangApplyLimitArray = cfg.constant7;
		}
        cfg = Config.GetConstant(GANG_CREATE_LIMIT_INFO);
		if(cfg != null)
		{
			GangCreateLimitArray = cfg.constant7;
		}
        cfg = Config.GetConstant(GANG_ACTIVITY_SETTINGS);
		if(cfg != null)
		{
			Activity_Gang_Level_Ratio = cfg.constant3;
		}
        cfg = Config.GetConstant(GANG_COLLECTION_BUFF_ID);
        if (cfg != null)
        {
            GangCollectionBuffID = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_COLLECTION_ITEM_ID);
        if (cfg != null)
        {
            // Only the first element of this row is used.
            GangCollectionItemID = cfg.constant7[0];
        }
        cfg = Config.GetConstant(GANG_COLLECTION_BASE_ID_RANGE);
        if (cfg != null)
        {
            GangCollectionBaseIDRange = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_TASK_NPC_ID);
        if (cfg != null)
        {
            GangTaskNpcIDRange = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_BLUE_FLAG_ID);
        if (cfg != null)
        {
            GangBlueFlagID = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_RED_FLAG_ID);
        if (cfg != null)
        {
            GangRedFlagID = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_MIDDLE_FLAG_ID);
        if (cfg != null)
        {
            GangMiddleFlagID = cfg.constant7;
        }
        cfg = Config.GetConstant(GANG_DAZUO_POS);
        if (cfg != null)
        {
            GangDaZuoSceneId = cfg.constant7[0];
            GangDaZuoRidus = cfg.constant7[1];
            // Config values in hundredths: (150, 0, 300) becomes (1.5, 0, 3).
            GangDaZuoPos = new Vector3((float)cfg.constant7[2], (float)cfg.constant7[3], (float)cfg.constant7[4])*0.01f;
        }
        cfg = Config.GetConstant(GANG_TREE_ID);
		if(cfg != null)
		{
			// The tree row's constant7 slots are 0 and 1 for the item ids, 2 for the activity id,
			// 3 for the max points, 4 for points per item and 8 for the max pray count.
			GangTreeMaxPoint = cfg.constant7[3];
			GangTreeItem1Id = cfg.constant7[0];
			GangTreeItem2Id = cfg.constant7[1];
			GangTreeItemPoint = cfg.constant7[4];
			GangTreeMaxPrayCount = cfg.constant7[8];
			GangGongAward = cfg.constant2;
			ExpAwardRatio = cfg.constant3;
			GangTreeActivityId = cfg.constant7[2];
		}
        cfg = Config.GetConstant(GANG_TREE_FRUIT_ID);
		if(cfg != null)
		{
			GangTreePointLevel1 = cfg.constant7[0];
			GangTreePointLevel2 = cfg.constant7[1];
			GangTreePointLevel3 = cfg.constant7[2];
			GangTreePointLevel4 = cfg.constant7[3];
		}
		
		cfg = Config.GetConstant("gang_donate_times");
		if(cfg != null)
		{
			MaxGangDonateTimes = cfg.constant2;
		}

		cfg = Config.GetConstant("gang_beast_conf");
		if(cfg != null)
		{
			MaxGangBeastFeedTimes = (int)cfg.constant3;
			// constant1 is a comma-separated "x,y,z" string. A part that fails to parse stays 0,
			// so "100,0,250" becomes (1, 0, 2.5).
			string[] posArr = cfg.constant1.Split(',');
			float posX = 0;float.TryParse(posArr[0], out posX);
			float posY = 0;float.TryParse(posArr[1], out posY);
			float posZ = 0;float.TryParse(posArr[2], out posZ);
			GangBeastPos = new Vector3(posX, posY, posZ) * 0.01f;
		}

		cfg = Config.GetConstant("gang_daily_fight");
		if (cfg != null)
		{
			RefreshGangDailyFightGroupTime = cfg.constant2;
			GangDailyFightInternal = cfg.constant4;
			GangDailyFightSceneId = cfg.constant7[0];
			GangDailyFightRidus = cfg.constant7[1];
			// The scene id and radius are used as-is, while the centre is scaled by 0.01.
			GangDailyFightPos = new Vector3(cfg.constant7[2], cfg.constant7[3], cfg.constant7[4])*0.01f;
		}

        cfg = Config.GetConstant(GANG_CONTEND_AREA_ID);
        if(cfg != null)
        {
            GangFlagCommitTime = cfg.constant3;
            GangFlagCollectTime = cfg.constant4;

            // Each side stores x, z and radius in three consecutive slots: 0–2 for index 0 and 3–5
            // for index 1.
            GangFlagPos[0] = new Vector3(cfg.constant7[0], 0, cfg.constant7[1]) * 0.01f;
            GangFlagPos[1] = new Vector3(cfg.constant7[3], 0, cfg.constant7[4]) * 0.01f;

            GangFlagRidus[0] = cfg.constant7[2] * 0.01f;
            GangFlagRidus[1] = cfg.constant7[5] * 0.01f;
        }

        CopyScene copyScene = Config.GetCopyScene(141);
        if (copyScene != null)
        {
            GangDefenceTotalSec = copyScene.limitTime;
        }
        else
        {
            GangDefenceTotalSec = 600;
        }

        //副本设置
        activityTbl = Config.GetConstant("gang_activity_conf");
	}

	/// <summary>
	/// 重置
	/// </summary>
	public void Reset()
	{
		// Clears the cached gang data and restores flag defaults. Note that IsShowEnterButton and
		// HasGangDonateTimes start out true.
		MyGangDetail = null;
		GangList.Clear();
		GangTotalCount = 0;
		MyGangMemberList.Clear();
		GangMyselfInfo = null;
		MyGangApplyList.Clear();
		IsCanJoinGangFight = false;
		CanJonGangFightInfo = null;
		IsActivityOpened = false;
		IsShowEnterButton = true;
		HasReceiveGangWelfare = false;
		// Goes through the property setter, which only stores the value.
		HasGangBeastAcive = false;
		HasGangDonateTimes = true;
		GangDonateTimes = 0;
        OpenGangActivityPanel = false;
		bAskOpenGangBeastPanel = false;
		GangActivityStatus = null;
		OpenServer = 0;
		isGangFightOn = false;
		
		GangDaZuoReset();
		GangDefenceReset();
		GangPreFightReset();
		GangTreeReset();
		GangFightReset();
		GangDailyFightReset();
		GangManorReset();
	}

	/// <summary>
	/// 根据职位获取职位名称
	/// </summary>
	/// <returns>The gang job name.</returns>
	/// <param name="jobType">Job type.</param>
	public string GetGangJobName(int jobType)
	{
		// Job types 1 to 5 map to dictionary text entries; any other value returns "N/A".
		string jobName = string.Empty;
		if(jobType == 1)
		{
			jobName = Config.GetDictionary(522715)._CN;
		}
		else if(jobType == 2)
		{
			jobName = Config.GetDictionary(522716)._CN;
		}
		else if(jobType == 3)
		{
			jobName = Config.GetDictionary(522717)._CN;
		}
		else if(jobType == 4)
		{
			jobName = Config.GetDictionary(522741)._CN;
		}
		else if(jobType == 5)
		{
			jobName = Config.GetDictionary(522742)._CN;
		}
		else
		{
			jobName = "N/A";
		}
		return jobName;
	}

	/// <summary>
	/// 按照index去获取帮派功能建筑id
	/// </summary>
	/// <param name="index">Index.</param>
	public UnionBuilding GetGangBuilding(int index)
	{
		// Splits the comma-separated building id list and parses the entry at index; with
		// "101,201" and index 1, it looks up building 201. Returns null when no detail is loaded
		// or the table has no row, and logs the missing id.
		UnionBuilding ut = null;
		if(Instance.MyGangDetail != null)
		{
			string str = Instance.MyGangDetail.GangBuilding;
			string[] builds = str.Split(',');
			if(builds.Length > 0)
			{
				int id = int.Parse(builds[index]);
				ut = Config.GetUnionBuilding(id);
				if(ut == null)
				{
					LogManager.Log(string.Format("建筑表为空, 表id：{0}", id));
				}
			}
		}

		return ut;
	}

	/// <summary>
	/// 根据index获取帮派技能
	/// </summary>
	/// <returns>The gang skill tbl.</returns>
	/// <param name="index">Index.</param>
	public UnionSkill GetGangSkillTbl(int index)
	{
		// Returns null when index is past the comma-separated skill list. MyGangDetail must be
		// loaded.
		string str = Instance.MyGangDetail.GangSkill;
		string[] skils = str.Split(',');
		UnionSkill us = null;
		if(index < skils.Length)
		{
			us = Config.GetUnionSkill(int.Parse(skils[index]));
		}
		return us;
	}

	/// <summary>
	/// 根据索引获取相应的技能表，如果有的话
	/// </summary>
	/// <returns>The next gang skill tbl.</returns>
	/// <param name="index">Index.</param>
	public UnionSkill GetNextGangSkillTbl(int index)
	{
		// Looks up the current skill, then its nextSkill. A nextSkill of -1 yields null.
		string str = Instance.MyGangDetail.GangSkill;
		string[] skils = str.Split(',');
		UnionSkill temp = null;
		UnionSkill us = null;
		if(index < skils.Length)
		{
			temp = Config.GetUnionSkill(int.Parse(skils[index]));
			if(temp != null && temp.nextSkill != -1)
			{
				us = Config.GetUnionSkill(temp.nextSkill);
			}
		}
		return us;
	}
	
	/// <summary>
	/// 开启帮会的等级限制
	/// </summary>
	/// <returns>The apply level limit.</returns>
	public static int GetApplyLevelLimit()
	{
		// These static getters return 0 when the array is too short. The array must already be
		// loaded, since its Length is read.
		if(GangApplyLimitArray.Length >= 1)
		{
			return GangApplyLimitArray[0];
		}
		return 0;
	}
	
	/// <summary>
	/// 申请帮派数量限制
	/// </summary>
	/// <returns>The apply gang count limit.</returns>
	public static int GetApplyGangCountLimit()
	{
		if(GangApplyLimitArray.Length >= 2)
		{
			return GangApplyLimitArray[1];
		}
		return 0;
	}
	
	/// <summary>
	/// 创建帮派等级限制
	/// </summary>
	/// <returns>The create gang level limit.</returns>
	public static int GetCreateGangLevelLimit()
	{
		if(GangCreateLimitArray.Length >= 1)
		{
			return GangCreateLimitArray[0];
		}
		return 0;
	}
	
	/// <summary>
	/// 创建帮派金币限制
	/// </summary>
	/// <returns>The create gang money limit.</returns>
	public static int GetCreateGangMoneyLimit()
	{
		if(GangCreateLimitArray.Length >= 2)
		{
			return GangCreateLimitArray[1];
		}
		return 0;
	}
	
	/// <summary>
	/// 创建帮派元宝数量限制
	/// </summary>
	/// <returns>The create gang yuan bao limit.</returns>
	public static int GetCreateGangYuanBaoLimit()
	{
		// The yuanbao limit lives in slot 5, so the array needs at least six elements.
		if(GangCreateLimitArray.Length >= 6)
		{
			return GangCreateLimitArray[5];
		}
		return 0;
	}

	public int getReplaceGangFlagID(int curMonsterID,Int64 charGangId)
	{
		// Only in a gang PK scene, and only for a character of another gang, a blue flag id maps
		// to the red id in the same slot. Every other case returns -1.
		int replaceId = -1;
		if(SceneManager.Instance.CurCreateSceneType == CreateSceneType.GANGPKSceneInstance && charGangId != PersonControl.Instance.gangId)
		{
			if(curMonsterID == GangBlueFlagID[0])
			{
				replaceId = GangRedFlagID[0];
			}
			else if(curMonsterID == GangBlueFlagID[1])
			{
				replaceId = GangRedFlagID[1];
			}
		}
		return replaceId;
	}

	public MapManager.GangFlagType getGangFlagType(int curMonsterID,Int64 charGangId)
	{
		// In a PK scene, characters with a gang show blue flag ids as Blue for the own gang and
		// Red for others. Gangless characters show middle flag ids as Middle. In a manor scene,
		// the first three configured ids are Blue and the next three Red. Anything else is
		// Invaild.
		MapManager.GangFlagType flagType = MapManager.GangFlagType.Invaild;
		if(CopySceneManager.Instance.IsGangPKScene())
		{
			if(charGangId > 0)
			{
				if(charGangId != PersonControl.Instance.gangId)
				{
					if(curMonsterID == GangBlueFlagID[0] || curMonsterID == GangBlueFlagID[1])
					{
						flagType = MapManager.GangFlagType.Red;
					}
				}
				else
				{
					if(curMonsterID == GangBlueFlagID[0] || curMonsterID == GangBlueFlagID[1])
					{
						flagType = MapManager.GangFlagType.Blue;
					}
				}
			}
			else
			{
				if(curMonsterID == GangMiddleFlagID[0] || curMonsterID == GangMiddleFlagID[1])
				{
					flagType = MapManager.GangFlagType.Middle;
				}
			}
		}
		else if (CopySceneManager.Instance.IsGangManorScene())
		{
			Constant cfg = Config.GetConstant("manor_contend_npc");
			if(cfg != null)
			{
				if(curMonsterID == cfg.constant7[0] || curMonsterID == cfg.constant7[1] || curMonsterID == cfg.constant7[2])
				{
					flagType = MapManager.GangFlagType.Blue;
				}
				else if (curMonsterID == cfg.constant7[3] || curMonsterID == cfg.constant7[4] || curMonsterID == cfg.constant7[5])
				{
					flagType = MapManager.GangFlagType.Red;
				}
			}
		}
		return flagType;
	}

	/// <summary>
	/// 帮派出帮规定
	/// </summary>
	/// <returns>The out C.</returns>
	/// <param name="times">Times.</param>
	public int GangOutCD(int times)
	{
		// Each positive config entry replaces the hours, and the walk stops at index times. With
		// {0, 2, 6, 12}, times 2 gives 6, while times 0 or 5 gives 12.
		int hour = 24;
		Constant cfg = Config.GetConstant("gang_out_cd");
		if(cfg != null)
		{
			for(int i =0; i < cfg.constant7.Length; i++)
			{
				if(cfg.constant7[i] > 0)
				{
					hour = cfg.constant7[i];
					if(i == times)
					{
						break;
					}
				}
			}
		}

		DateTime dt = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		DateTime dt1 = dt.Date.AddHours(24.0);
		// Hours left until the next server midnight, rounded up. At 22:30 that is 1.5 hours, which
		// becomes 2, so a configured 6 returns 2.
		int temp = Mathf.CeilToInt((dt1.Ticks - dt.Ticks) / 10000000L / 3600f);
		return hour > temp ? temp : hour;
	}

	/// <summary>
	/// 帮派出帮费用
	/// </summary>
	/// <returns>The out cost.</returns>
	/// <param name="times">Times.</param>
	public int GangOutCost(int times)
	{
		// Uses the same hour rule as GangOutCD, priced per hour from constant2 (default 100). At
		// 22:30 with 6 hours and price 100, the cost is 200. A negative hour count is clamped to
		// 0.
		int price = 100;
		int hour = 24;
		Constant cfg = Config.GetConstant("gang_out_cd");
		if(cfg != null)
		{
			price = cfg.constant2;

			for(int i =0; i < cfg.constant7.Length; i++)
			{
				if(cfg.constant7[i] > 0)
				{
					hour = cfg.constant7[i];
					if(i == times)
					{
						break;
					}
				}
			}
		}

		DateTime dt = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		DateTime dt1 = dt.Date.AddHours(24.0);
		int temp = Mathf.CeilToInt((dt1.Ticks - dt.Ticks) / 10000000L / 3600f);
		int fact = hour > temp ? temp : hour;
		if(fact < 0)
		{
			fact = 0;
		}
		return fact * price;
	}

	/// <summary>
	/// 阵营排序
	/// </summary>
	/// <param name="bInc">If set to <c>true</c> b inc.</param>
	public void SortGangListByCamp(bool bInc)
	{
		if(bInc)
		{
			GangList.Sort(new GangListSortByCampInc());
		}
		else
		{
			GangList.Sort(new GangListSortByCampDec());
		}
	}

	/// <summary>
	/// 等级排序
	/// </summary>
	/// <param name="bInc">If set to <c>true</c> b inc.</param>
	public void SortGangListByLevel(bool bInc)
	{
		if(bInc)
		{
			GangList.Sort(new GangListSortByLevelInc());
		}
		else
		{
			GangList.Sort(new GangListSortByLevelDec());
		}
	}

	/// <summary>
	/// 仁安数排序
	/// </summary>
	/// <param name="bInc">If set to <c>true</c> b inc.</param>
	public void SortGangListByMemberNum(bool bInc)
	{
		if(bInc)
		{
			GangList.Sort(new GangListSortByMemberNumInc());
		}
		else
		{
			GangList.Sort(new GangListSortByMemberNumDec());
		}
	}

	/// <summary>
	/// 战斗力排序
	/// </summary>
	/// <param name="bInc">If set to <c>true</c> b inc.</param>
	public void SortGangListByFight(bool bInc)
	{
		if(bInc)
		{
			GangList.Sort(new GangListSortByFightInc());
		}
		else
		{
			GangList.Sort(new GangListSortByFightDec());
		}
	}

	/// <summary>
	/// 帮派人员按型排序
	/// </summary>
	public void SortGangMemberListByJob()
	{
		// Uses GangMemberSortByJob, so members are grouped by IsLogin and then job.
		MyGangMemberList.Sort(new GangMemberSortByJob());
	}

	/// <summary>
	/// 判断是否拥有申请
	/// </summary>
	/// <returns><c>true</c>, if has gang apply was ised, <c>false</c> otherwise.</returns>
	public bool IsHasGangApply()
	{
		// True for a job number below GANG_JOB_COMMON when the detail reports pending applications
		// or the local apply list is not empty.
		bool isHasApply = false;
		if(GangMyselfInfo != null)
		{
			if(GangMyselfInfo.MemberJob < (int)Enum_GangJobType.GANG_JOB_COMMON)
			{
				if((MyGangDetail != null && MyGangDetail.GangApplyCount > 0) || MyGangApplyList.Count > 0)
				{
					isHasApply = true;
				}
             }
		}

		return isHasApply;
	}

	/// <summary>
	/// 更新帮派列表
	/// </summary>
	public void UpdateGangList()
	{
		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getGangListPanel() != null)
		{
			panel.getGangListPanel().SetGangListPage();
		}
	}

	/// <summary>
	/// 更新帮派列表中的 可申请 不可申请按钮
	/// </summary>
	public void UpdateGangListBtn()
	{
		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getGangListPanel() != null)
		{
			panel.getGangListPanel().SetGangListPageBtn();
		}
	}

	/// <summary>
	/// 刚得到帮派的时候调用
	/// </summary>
	public void OnPlayerHasOneGang()
	{
		GangPanel panel = GetGangPanel();
		if(panel != null)
		{
			panel.ShowMyGangOrAllGangPanel(false);
		}
	}

	/// <summary>
	/// 当玩家退出帮派后调用
	/// </summary>
	public void OnPlayerOutOneGang()
	{
		GangPanel panel = GetGangPanel();
		if(panel != null)
		{
			panel.ShowMyGangOrAllGangPanel(true);
		}
	}

	/// <summary>
	/// 刷新帮派 详情 信息
	/// </summary>
	public void RefreshMyGangDetailInfo()
	{
		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getMyGangDetailPanel() != null)
		{
			panel.getMyGangDetailPanel().UpdateDataHandle();
		}
	}

	/// <summary>
	/// 刷新帮派 公告
	/// </summary>
	/// <param name="notice">Notice.</param>
	public void RefreshMyGangNewNotice(string notice)
	{
		// The detail is updated before the panel so the panel reads the new notice. MyGangDetail
		// must not be null.
		MyGangDetail.SetGangNotice(notice);
		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getMyGangDetailPanel() != null)
		{
			panel.getMyGangDetailPanel().UpdateNewNotice(notice);
		}
	}

	/// <summary>
	/// 刷新帮派成员列表
	/// </summary>
	public void RefreshGangMemberGrid()
	{
		GangPanel panel = GetGangPanel();
        if(panel != null)
        {
            panel.UpdateGangMemberGrid();
        }
	}

	/// <summary>
	///刷新成员申请列表
	/// </summary>
	public void RefreshGangApplyListGrid(int targetPage = 0)
	{
		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getMyGangDetailPanel() != null)
		{
			panel.getMyGangDetailPanel().UpdateApplyItemDataHandle(targetPage);
		}
	}
	
	/// <summary>
	/// 用户申请帮派返回结果
	/// </summary>
	/// <param name="gangId">Gangid.</param>
	public void RefreshGangApplyResult(long gangId)
	{
		// Marks every entry with the id as applied. The panel is refreshed with the last match,
		// and not at all when no entry matches.
		Msg_GangBaseInfo gangBaseInfo = null;
		for(int i = 0; i < GangList.Count; i++)
		{
			if(GangList[i].GangId == gangId)
			{
				GangList[i].SetHasApply(1);
				gangBaseInfo = GangList[i];
			}
		}

		if(gangBaseInfo == null)
		{
			return;
		}

		GangPanel panel = GetGangPanel();
		if(panel != null && panel.getGangListPanel() != null)
		{
			panel.getGangListPanel().RefreshApplyResult(gangBaseInfo);
		}
	}

	/// <summary>
	/// 刷新帮派组队战信息
	/// </summary>
	/// <param name="msg">Message.</param>
	public void RefreshGangGroupFightInfo(GCGangFightDetail msg)
	{
		if(GangPkPanel.Instance != null)
		{
			GangPkPanel.Instance.RefreshPKGroupPanel(msg.NextStartTime,msg.CurStatus);
		}
		// 如果在活动中
		IsCanJoinGangFight = false;
		CanJonGangFightInfo = null;
		IsActivityOpened = msg.CurStatus != 0;

		// GangFightDetailInfo must already hold the pairings. A candidate has no winner yet, two
		// positive guids and the player's gang on either side.
		if(PersonControl.Instance.gangId > 0 && msg.CurStatus == (int)IActivityStatusType.STATUS_DOING)
		{
			Msg_GangFightInfo temp = null;
			for(int i = 0; i < GangFightDetailInfo.Count; i++)
			{
				temp = GangFightDetailInfo[i];
				if(temp.WinnerId == 0 && temp.LeftGuid > 0 && temp.RightGuid > 0)
				{
					if(temp.LeftGuid == PersonControl.Instance.gangId || temp.RightGuid == PersonControl.Instance.gangId)
					{
                        // Joining from inside an instance is not offered, so a match found
                        // elsewhere still leaves this false.
                        IsCanJoinGangFight = SceneManager.Instance.CurCreateSceneType == CreateSceneType.NormalScene;
						CanJonGangFightInfo = temp;
						break;
					}
				}
			}
		}
		
		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != panel)
		{
			panel.SetGangFightButtonStatus(IsCanJoinGangFight);
		}

		// The enter prompt appears only while the PK panel is closed, because an open panel
		// already refreshed above.
		if(IsCanJoinGangFight && IsActivityOpened && GangPkPanel.Instance == null)
		{
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(522790)._CN, 
			                    ConfirmTipsType.Cancel_Ok_Button, 
			                    () =>
			                    {
				GangModel.instance.ReqEnterGangFightScene();
			},
			                    null);
		}
	}

	/// <summary>
	/// 右侧信息提供者
	/// </summary>
	/// <returns>The gang panel.</returns>
	public GangPanel GetGangPanel()
	{
		return UIControl.Instance.PanelManager.GetPanel(Panels.GangPanel) as GangPanel;
	}

	/// <summary>
	/// 是否显示小红包
	/// </summary>
	/// <returns><c>true</c>, if little mark was shown, <c>false</c> otherwise.</returns>
	public bool ShowLittleMark()
	{
		// Returns false while the gang, its detail or the player's own entry is missing. The
		// level-up helpers below read these without their own checks.
		if(PersonControl.Instance.gangId <= 0)
		{
			return false;
		}

		if(Instance.MyGangDetail == null)
		{
			return false;
		}
		
		if(Instance.GangMyselfInfo == null)
		{
			return false;
		}

		// These calls run for their side effects: they recompute the level-up flags and may
		// request tree points before the flags are combined below.
		bShowLevelUpGangHomeTips();
		bShowLevelUpGangShopTips();
		bShowLevelUpGangStudyTips();
		bAskGangTreeAward();

		return  Instance.IsHasGangApply() || 
				(HasReceiveGangWelfare == false) || 
				(HasGangDonateTimes == true) || 
				bCanLevelupGangHome||
				bCanLevelupGangShop||
				bCanLevelupGangStudy||
				HasReceiveGangTreeFruit == false && bHasGangTreeFruit == true||
				HasGangRedpacket == true||
				HasGangPlayerRedpacket == true;
	}

	public void bAskGangTreeAward()
	{		
		// Requests tree points at most once per reset, and only when the activity window is not
		// currently open.
		if(HasReceiveGangTreeFruit)
			return;
		
		if(!bEverAskGangTreePoint)
		{
			CommonActivityReference cainfo = Config.GetCommonActivityReference(Instance.GangTreeActivityId);
			if (cainfo != null){
				if (DateUtils.CheckCopyValidTime(cainfo.singleActCycle,cainfo.singleActTime,cainfo.singleEndTime,0)){
					return;
				}
				bEverAskGangTreePoint = true;
				GangModel.instance.ReqCGAskGangTreePointInfo();
			}
		}
	}

	public void bHasGangTreeAward()
	{		
		// Picks the fruit tier from the point thresholds. With levels 100, 300 and 600, 350 points
		// selects treeappleID[1]. Below level 1 the id stays 0, and the flag becomes true only if
		// the chosen item exists in the item table.
		if(HasReceiveGangTreeFruit)
			return;

		Instance.bHasGangTreeFruit = false;
		CommonActivityReference cainfo = Config.GetCommonActivityReference(Instance.GangTreeActivityId);
		if (cainfo != null){
			if (DateUtils.CheckCopyValidTime(cainfo.singleActCycle,cainfo.singleActTime,cainfo.singleEndTime,0)){
				return;
			}
			UnionBase ubTbl = Config.GetUnionBase(Instance.MyGangDetail.GangLevel);
			if (ubTbl != null)
			{
				int treeappleID = 0;
				if(Instance.GangTreePoint >= Instance.GangTreePointLevel1 && Instance.GangTreePoint < Instance.GangTreePointLevel2)
				{
					treeappleID = ubTbl.treeappleID[0];
				}
				else if(Instance.GangTreePoint >= Instance.GangTreePointLevel2 && Instance.GangTreePoint < Instance.GangTreePointLevel3)
				{
					treeappleID = ubTbl.treeappleID[1];
				}
				else if(Instance.GangTreePoint >= Instance.GangTreePointLevel3)
				{
					treeappleID = ubTbl.treeappleID[2];
				}
				Item it = Config.GetItem(treeappleID);
				if(it != null)
				{
					Instance.bHasGangTreeFruit = true;
				}
			}
		}
	}

	public void bShowLevelUpGangHomeTips()
	{
		// Only job numbers up to sub-master qualify. An upgrade requires a next-level row, enough
		// building points and enough wealth. A level whose cost and degree are both zero or less
		// counts as having no upgrade.
		bCanLevelupGangHome = false;
		if(Instance.GangMyselfInfo.MemberJob > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER)
		{
			return;
		}

		UnionBase ubTbl = Config.GetUnionBase(Instance.MyGangDetail.GangLevel);
		if(ubTbl != null)
		{
			if(ubTbl.upgradeCost <= 0 && ubTbl.upgradeDegree <= 0)
			{
				return;
			}
			UnionBase ubTbl1 = Config.GetUnionBase(ubTbl.unionLevel + 1);
			if(ubTbl1 == null)
			{
				return;
			}
			if(Instance.MyGangDetail.GangBuildingPoint < ubTbl.upgradeDegree)
			{
				return;
			}
			if(Instance.MyGangDetail.GangWealth < ubTbl.upgradeCost)
			{
				return;
			}
			
			bCanLevelupGangHome = true;
		}
	}

	public void bShowLevelUpGangShopTips()
	{
		bCanLevelupGangShop = false;
		if(Instance.GangMyselfInfo.MemberJob > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER)
		{
			return;
		}
		
		// The shop is building index 1 and the study (below) is index 0 of the building list. A
		// nextBuilding of -1 means no further level.
		UnionBuilding ubTbl = Instance.GetGangBuilding(1);
		if(ubTbl != null)
		{
			if(ubTbl.nextBuilding == -1)
			{
				return;
			}
			if(Instance.MyGangDetail.GangBuildingPoint < ubTbl.needGangDegree)
			{
				return;
			}
			if(Instance.MyGangDetail.GangWealth < ubTbl.upgradeCost)
			{
				return;
			}
			if(Instance.MyGangDetail.GangLevel < ubTbl.needGangLevel)
			{
				return;
			}
			
			bCanLevelupGangShop = true;
		}
	}
	
	public void bShowLevelUpGangStudyTips()
	{
		bCanLevelupGangStudy = false;
		if(Instance.GangMyselfInfo.MemberJob > (int)Enum_GangJobType.GANG_JOB_SUB_MASTER)
		{
			return;
		}
		
		UnionBuilding ubTbl = Instance.GetGangBuilding(0);
		if(ubTbl != null)
		{
			if(ubTbl.nextBuilding == -1)
			{
				return;
			}
			if(Instance.MyGangDetail.GangBuildingPoint < ubTbl.needGangDegree)
			{
				return;
			}
			if(Instance.MyGangDetail.GangWealth < ubTbl.upgradeCost)
			{
				return;
			}
			if(Instance.MyGangDetail.GangLevel < ubTbl.needGangLevel)
			{
				return;
			}

			bCanLevelupGangStudy = true;
		}
	}

	/************************帮派城池*******************************/
    void GangManorReset()
	{
		ManorInfoList.Clear();
		ManorRemainSec = 0;
		NextManorStateSec = 0;
		bHasAward = false;
		bGetAward = false;
		CurManorState = Enum_ManorState.Invalid;
	}

	/// <summary>
	/// Counts down ManorRemainSec while a manor state is active. Dying or leaving the manor scene
	/// removes the flag cell. OnFlagCellDestory does not clear IsInGangFlagRegion, so those
	/// branches repeat each second, and the null check inside makes the repeats harmless.
	/// </summary>
	void OnGangManorTick()
	{
		if (CurManorState == Enum_ManorState.Invalid)
		{
			return;
		}

		if (ManorRemainSec >= 0)
		{
			--ManorRemainSec;
		}
		// 死亡的时候也要销毁
		if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
		{
			if (IsInGangFlagRegion)
			{
				OnFlagCellDestory();
			}
			return;
		}

		if (!CopySceneManager.Instance.IsGangManorScene())
		{
			if (IsInGangFlagRegion)
			{
				OnFlagCellDestory();
			}
			return;
		}

		// The hand-in region is checked only while the player carries a flag, using the circle for
		// the player's side.
		if (PersonControl.Instance.bHasManorFlag)
		{
			int idx = PersonControl.Instance.bLeftManor ? 0 : 1;
			isInGangFlagRegion = MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), GangFlagRidus[idx], GangFlagPos[idx]);
			if (!IsInGangFlagRegion && isInGangFlagRegion)
			{
				OnFlagCellShow();
			}
			else if(IsInGangFlagRegion && !isInGangFlagRegion)
			{
				OnFlagCellDestory();
			}
			IsInGangFlagRegion = isInGangFlagRegion;
		}

	}

	/// <summary>
	/// 出现旗子
	/// </summary>
	public void OnFlagCellShow()
	{
		// At most one cell exists; a second show call returns at once.
		if (null != manorFlagCellObj)
		{
			return;
		}
		
		GameObject parent = GameObject.Find(Panels.TipsRoot);
		GameObject gbPrefab = Resources.Load("UI/Main/Gang/GangManorFight/GangFlagCell") as GameObject;
		manorFlagCellObj = NGUITools.AddChild(parent, gbPrefab);
		if (null != manorFlagCellObj)
		{
			manorFlagCellObj.transform.localPosition = new Vector3(120f, 100f, 0);
			GangFlagCell pCell = manorFlagCellObj.GetComponent<GangFlagCell>();
			if(null != pCell)
			{
				pCell.Init();
			}
		}
	}

	/// <summary>
	/// 消失旗子
	/// </summary>
	public void OnFlagCellDestory()
	{
		if(null != manorFlagCellObj)
		{
			// Once destroyed, the engine's null check treats the field as null, so the next
			// OnFlagCellShow creates a new cell.
			GameObject.DestroyImmediate(manorFlagCellObj);
		}
	}

	/// <summary>
	/// 初始化列表
	/// </summary>
	public void InitManorInfoList(IList<Msg_ManorInfo> info)
	{
		// Rebuilt from scratch. Dictionary.Add throws on a repeated Manorid, so the list must hold
		// each manor once. When several manors are open, the last one sets OpenManorId.
		ManorInfoList.Clear();
		for (int i = 0; i < info.Count; i++)
		{
			ManorInfoList.Add((long)info[i].Manorid, info[i]);
			if (info[i].Leftid == PersonControl.Instance.gangId || info[i].Rightid == PersonControl.Instance.gangId)
			{
				leftGangName = info[i].LeftName;
				rightGangName = info[i].RightName;
			}
			if (info[i] != null && info[i].IsOpen > 0)
			{
				instance.OpenManorId = info[i].Manorid;
			}
		}
		// An open PK panel is simply refreshed. Otherwise, during sign-up, a gang missing from
		// every pairing gets the sign-up prompt.
		if (null != GangManorPkPanel.Instance)
		{
			GangManorPkPanel.Instance.RefreshManorPanel();
		}else if (Instance.CurManorState == Enum_ManorState.Enum_SignUp)
		{
			bool isIn = false;
			for (int i = 0; i < info.Count; i++)
			{
				if (info[i].Leftid == PersonControl.Instance.gangId || info[i].Rightid == PersonControl.Instance.gangId)
				{
					isIn = true;
				}
			}

			if (!isIn)
			{
				LetgoSignUpManorPk();
			}
		}

		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != panel)
		{
			panel.ShowGangManorFightBtn();
		}
	}

	/// <summary>
	/// 刷新列表
	/// </summary>
	public void RefreshManorInfoList(Msg_ManorInfo info)
	{
		// Replaces an existing entry or adds a new one, so updates for unknown manors are kept
		// too.
		if (ManorInfoList.ContainsKey((long)info.Manorid))
		{
			ManorInfoList[(long)info.Manorid] = info;
		}
		else
		{
			ManorInfoList.Add((long)info.Manorid, info);
		}
		
		if (null != GangManorPkPanel.Instance)
		{
			GangManorPkPanel.Instance.RefreshManorPanel();
		}
	}

	public bool IsOwnerManor(int manorId)
	{
		if (ManorInfoList.ContainsKey((long)manorId) && PersonControl.Instance.gangId>0 &&
			PersonControl.Instance.gangId == ManorInfoList[(long)manorId].Ownerid)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 帮派活动城池状态
	/// </summary>
	/// <param name="state">State.</param>
	/// <param name="remainTime">Remain time.</param>
	public void OnManorStatusHandle(int state, int remainTime)
	{
		// The three known states each request contend info. Any other value returns to Invalid,
		// which stops the manor tick and removes the flag cell. NextManorStateSec is set in every
		// case.
		switch (state)
		{
			case (int)Enum_ManorState.Enum_SignUp:
			{
				CurManorState = Enum_ManorState.Enum_SignUp;
				GangModel.instance.ReqCGAskContend();
				break;
			}
			case (int)Enum_ManorState.Enum_Sprite:
			{
				GangModel.instance.ReqCGAskContend();
				CurManorState = Enum_ManorState.Enum_Sprite;
				break;
			}
			case (int)Enum_ManorState.Enum_Fight:
			{
                GangModel.instance.ReqCGAskContend();
				CurManorState = Enum_ManorState.Enum_Fight;
				// A listed gang with an opponent gets a prompt to open the fight page. A listed
				// gang without an opponent is marked as having an unclaimed award instead.
				if (Instance.IsInGangManorFightList())
				{
					if (!Instance.IsGangManorFightEmpty())
					{
						TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6643)._CN, ConfirmTipsType.Cancel_Ok_Button,
						                    () =>
						                    {
							OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangManorFight, GANG_HOME_SCENE_ID);
						},
						                    null);
					}
					else
					{
						bHasAward = true;
						bGetAward = false;
						if (null != GangManorPkPanel.Instance)
						{
							GangManorPkPanel.Instance.RefreshManorAward();
						}
					}
				}
				break;
			}
			default:
			{
				CurManorState = Enum_ManorState.Invalid;
				OnFlagCellDestory();
				break;
			}
		}

		NextManorStateSec = remainTime;
		
		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != panel)
		{
			panel.ShowGangManorFightBtn();
		}
	}

	public void OnGangManorClose()
	{
		//倒计时离开
		OnFlagCellDestory();
		// Timer fires once per second, five times. Confirming the dialog leaves at once and
		// cancels the remaining ticks.
		leftSec = 5;
		GameTimer.GetMe().AddTimer(onGangManorClose,1f, 5);
		TipsManager.SetTips(TipsSystemType.ConfirmTips, 
		                    string.Empty,
		                    Config.GetDictionary(6644)._CN, 
		                    ConfirmTipsType.Cancel_Ok_Button,
		                    () =>
		                    {
			GameTimer.GetMe().DelTimer(onGangManorClose);
			ToGSCopyFunctions.LeaveCopy();
		},
		                    null);
	}

	void onGangManorClose()
	{
		// The pre-decrement makes the tips show 4, 3, 2, 1 and 0, and the player leaves the copy
		// on the 0 tick.
		string message = string.Format(Config.GetDictionary(522743)._CN,--leftSec);
		TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.green);
		if(leftSec <= 0)
		{
			GameTimer.GetMe().DelTimer(onGangManorClose);
			ToGSCopyFunctions.LeaveCopy();
		}
	}

	public void OnManorFlagCollectHandle()
	{
		GangModel.instance.ReqCGPickFlag(CollectManager.collectCharId);
	}

	/// <summary>
	/// Compares each slot with the stored snapshot. The first data for a slot is always applied. A
	/// Newstate of -100 is skipped without storing, so the old state stays in place. Only a changed
	/// state is applied again. manorFlagArr has six slots, so a sync must not exceed six entries.
	/// </summary>
	public void OnManorFlagStateHandle(GCContendFlagSync msg)
	{
		for (int i = 0; i < msg.syncCount; i++)
		{
			Msg_ManorFlag flag = msg.syncList[i];
			if (null != flag)
			{
				// 之前没有旗子的信息
				if (null == manorFlagArr[i])
				{
					manorFlagArr[i] = flag;
					OnManorFlagStateHandle(flag);
					continue;
				}
				// 新的 == -100
				if (flag.Newstate == -100)
				{
					continue;
				}
				// 状态改变
				if (manorFlagArr[i].Newstate != flag.Newstate)
				{
					OnManorFlagStateHandle(flag);
				}
				manorFlagArr[i] = flag;
			}
		}
	}

	public void OnManorFlagStateHandle(Msg_ManorFlag flag)
	{
		if (null != flag)
		{
			// 未搬起     放下旗子     拿起旗子     旗狮消失
			if (flag.Newstate == 0)
			{
				
			}
			else if (flag.Newstate == 1)
			{
				PutOnFlagOnNameBoard(flag.Newownerid, flag);
			}
			else if (flag.Newstate == 2)
			{
				TakeOffFlagOnNameBoard(flag.Newownerid, flag);
			}
			else if (flag.Newstate == 3)
			{
				TakeOffFlagOnNameBoard(flag.Newownerid, flag);
			}
		}
	}

	/// <summary>
	/// 进入副本时向Npc显示器同步旗子状态
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	public void CheckManorFlagState(int playerId)
	{
		// Outside the manor scene nothing happens. Inside it, every stored flag in state 1 is put
		// back on its holder's name board.
		if (CopySceneManager.Instance.IsGangManorScene())
		{
			for (int i = 0; i < manorFlagArr.Length; i++)
			{
				if ((null != manorFlagArr[i]) && (manorFlagArr[i].Newstate == 1))
				{
					PutOnFlagOnNameBoard(manorFlagArr[i].Newownerid, manorFlagArr[i]);
				}
			}
		}
	}

	/// <summary>
	/// 有人搬起旗子
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	private void PutOnFlagOnNameBoard(int playerId, Msg_ManorFlag flag)
	{
		SpritePlayer player = null;
		if (playerId == PersonControl.Instance.playerId)
		{
			player = PersonControl.Instance;
			// Setting this on the local player is what turns on the hand-in region check in
			// OnGangManorTick.
			PersonControl.Instance.bHasManorFlag = true;
		}
		else
		{
			player = SHJXCORE.Singleton<SpriteManager>.Instance.GetCharObjControl(playerId);
		}

		if(null != player)
		{
			string spriteName = GetFlagSpriteName(player.gangId);
			if(null != player.nameBoard)
			{
				player.nameBoard.ShowManorFlag(spriteName);
				PersonControl.Instance.nameBoard.HideCollectBetterIcon();
			}
		}
	}

	/// <summary>
	/// 放下旗子
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	private void TakeOffFlagOnNameBoard(int playerId, Msg_ManorFlag flag)
	{
		SpritePlayer player = null;
		if (playerId == PersonControl.Instance.playerId)
		{
			player = PersonControl.Instance;
			// Clearing this stops the hand-in region check on the next manor tick.
			PersonControl.Instance.bHasManorFlag = false;
		}
		else
		{
			player = SHJXCORE.Singleton<SpriteManager>.Instance.GetCharObjControl(playerId);
		}
		
		if(null != player && null != player.nameBoard)
		{
            player.nameBoard.HideManorFlag();
			QuestManager.Instance.PutOnCollectBetterIconOnNameBoard();
		}
	}

	/// <summary>
	/// 获取头顶显示的旗帜图片
	/// </summary>
	/// <returns>The flag sprite name.</returns>
	/// <param name="gangId">Gang identifier.</param>
	private string GetFlagSpriteName(Int64 gangId)
	{
		if (PersonControl.Instance.gangId == gangId)
		{
			// The sprite name depends on whether the holder shares the player's gang, and the
			// bLeftManor side swaps which name is used.
			return PersonControl.Instance.bLeftManor ? "dituUI03_hongqi_05" : "dituUI03_lanqi_05";
		}
		else
		{
			return PersonControl.Instance.bLeftManor ? "dituUI03_lanqi_05" : "dituUI03_hongqi_05";
		}
	}

	public MapManager.GangFlagType getManorFlagType(Int64 gangId)
	{
		// Own gang on the left side shows Blue, otherwise Red. Other gangs get the opposite.
		if (PersonControl.Instance.gangId == gangId)
		{
			return PersonControl.Instance.bLeftManor ? MapManager.GangFlagType.Blue : MapManager.GangFlagType.Red;
		}
		return PersonControl.Instance.bLeftManor ? MapManager.GangFlagType.Red : MapManager.GangFlagType.Blue;
	}

	public bool bShowGangManorFightRemind
	{
		get
		{
			return CurManorState == Enum_ManorState.Enum_Fight && PersonControl.Instance.gangId > 0 && Instance.IsInGangManorFightList() && (!GameUtility.IsActivityTypeScene());
		}
	}

	public bool IsInGangManorFightList()
	{
		// True when the player's gang is either side of any manor entry.
		if (PersonControl.Instance.gangId <= 0)
		{
			return false;
		}

		foreach (KeyValuePair<long, Msg_ManorInfo> pair in ManorInfoList)
		{
			if (null != pair.Value)
			{
				if (PersonControl.Instance.gangId == pair.Value.Leftid ||
					PersonControl.Instance.gangId == pair.Value.Rightid)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool IsGangManorFightEmpty()
	{
		// A player without a gang counts as empty. Otherwise this is true when the player's gang
		// is in some pairing whose other side id is zero or less.
		if (PersonControl.Instance.gangId <= 0)
		{
			return true;
		}

		foreach (KeyValuePair<long, Msg_ManorInfo> pair in ManorInfoList)
		{
			if (null != pair.Value)
			{
				if (PersonControl.Instance.gangId == pair.Value.Leftid &&
				    pair.Value.Rightid <= 0)
				{
					return true;
				}

				if (PersonControl.Instance.gangId == pair.Value.Rightid &&
				    pair.Value.Leftid <= 0)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool IsFlagCanPickUp(int modelId)
	{
		Constant cfg = Config.GetConstant("manor_contend_npc");
		if (null != cfg)
		{
			// A flag belonging to the player's own side cannot be picked up. The left side owns
			// the first three configured ids and the right side the last three. Without config,
			// every flag can be picked up.
			if ((PersonControl.Instance.bLeftManor) && (modelId == cfg.constant7[0] || modelId == cfg.constant7[1] || modelId == cfg.constant7[2]) ||
			    	(!PersonControl.Instance.bLeftManor) && (modelId == cfg.constant7[3] || modelId == cfg.constant7[4] || modelId == cfg.constant7[5]))
			{
				return false;
			}
			return true;
		}
		return true;
	}

	public GameDefines.CharType GetFlagCharType(int modelId)
	{
		Constant cfg = Config.GetConstant("manor_contend_npc");
		if (null != cfg)
		{
			// The first three configured ids count as friendly players and the next three as enemy
			// players. Everything else, including a missing config, is a friendly NPC.
			if (modelId == cfg.constant7[0] || modelId == cfg.constant7[1] || modelId == cfg.constant7[2])
			{
				return GameDefines.CharType.FriendPlayer;
			}
			else if (modelId == cfg.constant7[3] || modelId == cfg.constant7[4] || modelId == cfg.constant7[5])
			{
				return GameDefines.CharType.EnemyPlayer;
			}
		}

		return GameDefines.CharType.FriendNpc;
	}

	private void LetgoSignUpManorPk()
	{
		// Only a master or vice master gets the prompt to open the manor fight page.
		if (null != Instance.GangMyselfInfo && (Instance.GangMyselfInfo.MemberJob == (int)GANG_SCENE_GANG_MEMBER_JOB.MASTER ||
		   Instance.GangMyselfInfo.MemberJob == (int)GANG_SCENE_GANG_MEMBER_JOB.VICE_MASTER))
		{
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6694)._CN,
			                    ConfirmTipsType.Cancel_Ok_Button,
			                    () =>
			                    {
				        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.CopyScenePanel);
				        OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangManorFight, GANG_HOME_SCENE_ID);
			        },
			                    null);
		}
	}

	#region 帮派battle
	void GangDefenceReset()
	{
		GangDefenceLeftSec = -1;
	}

	void GangPreFightReset()
	{
		GangPreFightLeftSec = -1;
		GangPreFightStart = false;
		GangDefenceNpcCharId.Clear();
		BossRankList.Clear();
		LivenessRankList.Clear();
		TotalRankList.Clear();
	}

	void OnGangPreFightTick()
	{
        if (Instance.GangPreFightLeftSec >= 0)
        {
            Instance.GangPreFightLeftSec--;
        }
	}

	public void OnGangPreFightRemind(Int64 time)
	{
		DateTime now = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		GangPreFightTargetTime = TimeUtils.ConvertIntDateTime(time);
		// Ticks come in units of 100 ns, so dividing by 10^7 gives whole seconds. A target 90
		// seconds ahead yields 90.
		GangPreFightLeftSec = (int)((GangPreFightTargetTime.Ticks - now.Ticks) / 10000000);
	}

	public void OnGangPreFightNotice()
	{
		DateTime now = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		// Targets 21:00 of the current server day. After that time the result is negative, and the
		// per-second countdown then stays put.
		GangPreFightTargetTime = new DateTime(now.Year, now.Month, now.Day, 21, 0, 0);
		GangPreFightLeftSec = (int)((GangPreFightTargetTime.Ticks - now.Ticks) / 10000000);
	}

	public void OnGangPreFightStart(Int64 time)
	{
		GangPreFightStart = true;
		GangPreFightTargetTime = TimeUtils.ConvertIntDateTime(time);
		if (PersonControl.Instance.gangId > 0 && !GameUtility.IsActivityTypeScene())
		{
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6600)._CN,
			                    ConfirmTipsType.Cancel_Ok_Button,
			                    () =>
			                    {
				GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.preFight, 0);
			},
			                    null);
		}
	}

	public void OnGangPreFightEnd(Int64 time)
	{
		GangPreFightStart = false;
		DateTime now = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		GangPreFightTargetTime = TimeUtils.ConvertIntDateTime(time);
		// Adds 900 seconds to the time left until the end target.
		GangPreFightLeftSec = (int)((GangPreFightTargetTime.Ticks - now.Ticks) / 10000000) + 900;
	}

	public void OnGangPreFightUpdate(Int64 time)
	{
		DateTime now = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
		GangPreFightTargetTime = TimeUtils.ConvertIntDateTime(time);
		GangPreFightLeftSec = (int)((GangPreFightTargetTime.Ticks - now.Ticks) / 10000000);
	}

	public void OnGangPreFightClose()
	{
		GangPreFightStart = false;
		// Same countdown pattern as the manor close, over ten seconds: the tips show 9 down to 0,
		// and the player leaves at 0.
		count = 10;
		GameTimer.GetMe().AddTimer(onGangPreFightClose,1,  10);
		TipsManager.SetTips(TipsSystemType.ConfirmTips,string.Empty, Config.GetDictionary(6601)._CN,
		                    ConfirmTipsType.Cancel_Ok_Button,
		                    () =>
		                    {
			GameTimer.GetMe().DelTimer(onGangPreFightClose);
			ToGSCopyFunctions.LeaveCopy();
		},
		                    null);
	}

	void onGangPreFightClose()
	{
		string message = string.Format(Config.GetDictionary(522743)._CN, --count);
		TipsManager.SetTips(TipsSystemType.FloatWordTips, message, Color.green);
		if (count <= 0 )
		{
			GameTimer.GetMe().DelTimer(onGangPreFightClose);
			ToGSCopyFunctions.LeaveCopy();
		}
	}

	/// <summary>
	/// Null input leaves the lists untouched. Otherwise the same entries go into three lists, each
	/// sorted by its own score with the highest first.
	/// </summary>
	public void SortGangPreFightInfoData(IList<Msg_PreFightInfo> info, int openServer)
	{
		if (null == info)
		{
			return;
		}
		BossRankList.Clear();
		LivenessRankList.Clear();
		TotalRankList.Clear();
		for (int i = 0; i < info.Count; i++)
		{
			BossRankList.Add(info[i]);
			LivenessRankList.Add(info[i]);
			TotalRankList.Add(info[i]);
		}
		BossRankList.Sort(new GangPreFightBossRank());
		LivenessRankList.Sort(new GangPreFightLivenessRank());
		TotalRankList.Sort(new GangPreFightTotalRank());
		OpenServer = openServer;
		ActivityPanelNew panel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
		if (null != panel)
		{
			panel.RefreshGangPreFightPanel(openServer);
		}
	}


	/// <summary>
	/// Win and fail differ only in the result flag passed to the panel. Both then clear the defence
	/// countdown and NPC ids and refresh the defence time display.
	/// </summary>
	public void OnGangDefenceWin()
	{
		UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
		UIControl.Instance.Init(UIControl.SecendLevelUIType.GangDefenceResultPanel);
		GangDefenceResultPanel panel = UIControl.GetPanel(Panels.GangDefenceResultPanel) as GangDefenceResultPanel;
		if (null != panel)
		{
			panel.SetResult(true);
			panel.Show(true);
		}

		Instance.GangDefenceLeftSec = -1;
		instance.GangDefenceNpcCharId.Clear();
		GangCtrl.Instance.ShowGangDefenceTime();
	}

	public void OnGangDefenceFail()
	{
		// 如果还打开有面板，先关闭掉
		UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
		UIControl.Instance.Init(UIControl.SecendLevelUIType.GangDefenceResultPanel);
		GangDefenceResultPanel panel = UIControl.GetPanel(Panels.GangDefenceResultPanel) as GangDefenceResultPanel;
		if (null != panel)
		{
			panel.SetResult(false);
			panel.Show(true);
		}
		Instance.GangDefenceLeftSec = -1;
		instance.GangDefenceNpcCharId.Clear();
		GangCtrl.Instance.ShowGangDefenceTime();
	}
	#endregion
}
