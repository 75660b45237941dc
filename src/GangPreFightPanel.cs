/*
 * Shows the gang pre-fight schedule and one of three ranking views. OnEnable asks the server for
 * pre-fight data, OnBossRankShow fills the start and end labels from an open-server timestamp and
 * shows the current view, and the three buttons switch curRankType. ShowRankListPanel picks
 * between the reminder part and the rank part from GangManager's pre-fight start flag and seconds
 * left.
 */
using System;
using SHJXCORE;
using selnero;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 帮派战预赛面板
/// </summary>
public class GangPreFightPanel : CopyInfoBase
{
	/// <summary>
	/// 预设加载路径
	/// </summary>
	private const string mStartTimeLabelPath = "ExtroInfo/Labels/StartTimeValue";
	private const string mEndTimeLabelPath = "ExtroInfo/Labels/EndTimeValue";
	private const string mBossRankBtnPath = "ExtroInfo/1_Btn/1_BossRank";
	private const string mLivenessRankBtnPath = "ExtroInfo/1_Btn/2_ActivityRank";
	private const string mTotalRankBtnPath = "ExtroInfo/1_Btn/3_FightRank";
	private const string mGangPreFightRemindPath = "ExtroInfo/2_GangPreFightRemind";
	private const string mGangPreFightRankPath = "ExtroInfo/3_GangPreFightRank";

	//文本
	private UILabel startTimeLabel;
	private UILabel endTimeLabel;

	//帮豪BOSS积分排名按钮,炼体积分排名按钮,总积分,排名按钮
	private UIButton bossRankBtn;
	private UIButton livenessRankBtn;
	private UIButton totalRankBtn;

	//帮派战预赛提醒,帮派战榜
	private GangPreFightRemindPart gangPreFightRemindPart;
	private GangPreFightRankPart gangPreFightRankPart;

	//枚举
	private Enum_GangPreFightRankType curRankType;
	public GangPreFightPanel()
	{
	}
	private void OnEnable()
	{
		GangModel.instance.ReqCGGangPreFight();
	}
	/// <summary>
	/// Fills both labels from GetTime; any string GetTime did not set stays empty.
	/// </summary>
	private void InitTime(int OpenServer)
	{
		string beginTime = string.Empty;
		string endTime = string.Empty;
		GetTime(OpenServer, ref beginTime, ref endTime);
		startTimeLabel.text = beginTime;
		endTimeLabel.text = endTime;
	}
	/// <summary>
	/// 开始结束时间
	/// </summary>
	public static void GetTime(int OpenServer, ref string beginTime, ref string endTime)
	{
		// Begin is the later of target minus 93 hours and the server open time (OpenServer seconds
		// turned into milliseconds); end is target plus 900 seconds. Example: a target of the 10th
		// at 20:00 gives the 6th at 23:00, but if the server opened on the 8th at 10:00 the begin
		// text shows the 8th at 10:00, and the end shows the 10th at 20:15.
		try
		{
			DateTime time = GangManager.Instance.GangPreFightTargetTime;
			DateTime beginTime1 = TimeUtils.ConvertIntDateTime(Convert.ToDouble(OpenServer * 1000L));
			if (time.AddHours(-93).Ticks > beginTime1.Ticks)
			{
                beginTime = string.Format(Config.GetDictionary(3089)._CN, time.AddHours(-93).Month, time.AddHours(-93).Day, time.AddHours(-93).Hour.ToString("D2"), time.AddHours(-93).Minute.ToString("D2"));
			}
			else
			{
                beginTime = string.Format(Config.GetDictionary(3089)._CN, beginTime1.Month, beginTime1.Day, beginTime1.Hour.ToString("D2"), beginTime1.Minute.ToString("D2"));
			}
			endTime = string.Format(Config.GetDictionary(3089)._CN, time.AddSeconds(900).Month, time.AddSeconds(900).Day, time.AddSeconds(900).Hour.ToString("D2"), time.AddSeconds(900).Minute.ToString("D2"));
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Warning);
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public override void Init()
	{
		// Catches only UnityException; other exception types escape to the caller.
		try
		{
			base.Init();
			this.startTimeLabel = AddSubObject<UILabel>(mStartTimeLabelPath);
			this.endTimeLabel = AddSubObject<UILabel>(mEndTimeLabelPath);
			this.bossRankBtn = this.AddSubObject<UIButton>(mBossRankBtnPath);
			UIEventListener.Get(this.bossRankBtn.gameObject).onClick += OnBossRankBtnClick;
			this.livenessRankBtn = this.AddSubObject<UIButton>(mLivenessRankBtnPath);
			UIEventListener.Get(this.livenessRankBtn.gameObject).onClick += OnLivenessRankBtnClick;
			this.totalRankBtn = this.AddSubObject<UIButton>(mTotalRankBtnPath);
			UIEventListener.Get(this.totalRankBtn.gameObject).onClick += OnTotalRankBtnClick;
			this.gangPreFightRemindPart = this.AddSubObject<GangPreFightRemindPart>(mGangPreFightRemindPath);
			this.gangPreFightRemindPart.Init();
			this.gangPreFightRankPart = this.AddSubObject<GangPreFightRankPart>(mGangPreFightRankPath);
			this.gangPreFightRankPart.Init();
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Warning);
		}
	}
	public void OnBossRankShow(int OpenServer)
	{
		// Boss is the default view only when none is chosen yet; a view picked earlier is kept
		// when this runs again.
		if (curRankType == Enum_GangPreFightRankType.Invaild)
		{
			curRankType = Enum_GangPreFightRankType.Boss;
		}
		InitTime(OpenServer);
		ShowRankListPanel();
	}

	/// <summary>
	/// 帮豪BOSS积分排名按钮事件
	/// </summary>
	void OnBossRankBtnClick(GameObject button)
	{
		// Redraws only when the type changes, so clicking the active tab does nothing.
		if (curRankType != Enum_GangPreFightRankType.Boss)
		{
			curRankType = Enum_GangPreFightRankType.Boss;
			ShowRankListPanel();
		}
	}

	/// <summary>
	/// 炼体积分排名按钮事件
	/// </summary>
	void OnLivenessRankBtnClick(GameObject button)
	{
		if (curRankType != Enum_GangPreFightRankType.Liveness)
		{
			curRankType = Enum_GangPreFightRankType.Liveness;
			ShowRankListPanel();
		}
	}

	/// <summary>
	/// 排名按钮事件
	/// </summary>
	void OnTotalRankBtnClick(GameObject button)
	{
		if (curRankType != Enum_GangPreFightRankType.Total)
		{
			curRankType = Enum_GangPreFightRankType.Total;
			ShowRankListPanel();
		}
	}

	/// <summary>
	/// 显示排行榜界面
	/// </summary>
	private void ShowRankListPanel()
	{
		try
		{
			if (curRankType == Enum_GangPreFightRankType.Boss)
			{
				// For the Boss view, the reminder part replaces the list once the pre-fight has
				// started or at most 334800 seconds (93 hours) remain; otherwise the Boss view
				// falls through to the checks below like the other types.
				if (GangManager.Instance.GangPreFightStart || GangManager.Instance.GangPreFightLeftSec <= 300 || GangManager.Instance.GangPreFightLeftSec <= 334800)
				{
					NGUITools.SetActive(this.gangPreFightRemindPart.gameObject, true);
					NGUITools.SetActive(this.gangPreFightRankPart.gameObject, false);
					return;
				}
			}
			// Between 334800 and 507600 seconds left (93 to 141 hours), the rank part shows a
			// countdown of the seconds above 334800; for example, 400000 left gives 65200. Any
			// other value refreshes the list for the current type.
			if ((GangManager.Instance.GangPreFightLeftSec >= 334800) && (GangManager.Instance.GangPreFightLeftSec <= 507600))
			{
				NGUITools.SetActive(this.gangPreFightRemindPart.gameObject, false);
				NGUITools.SetActive(this.gangPreFightRankPart.gameObject, true);
				gangPreFightRankPart.SetNextGangPreFightTime(curRankType, GangManager.Instance.GangPreFightLeftSec - 334800);
			}
			else
			{
				NGUITools.SetActive(this.gangPreFightRemindPart.gameObject, false);
				NGUITools.SetActive(this.gangPreFightRankPart.gameObject, true);
				gangPreFightRankPart.RefreshRankList(curRankType);
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Warning);
		}
	}
}
