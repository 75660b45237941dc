/*
 * Lays out a row of activity reminder buttons, where each child holds an ActRemindItem and the
 * child's GameObject name is read as the activity id. Init wires click handlers to five named
 * children and collects the ActRemindItem from every child. setInfo then matches each item to
 * ActivityReminManager's list by id, sorts and positions the items, and marks the panel ready.
 * SyncInfo and ResetPos later re-sort and re-place the items, laying visible ones out leftward by
 * xGrowth per slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityRemindButton : PanelBase
{
	private bool isInitOver;

	private const string mBtnQMLW = "6";

	private const string mBtnBOSS = "8";

	private const string mBtnPVP = "5";

	private const string mBtnExam = "7";

	private const string mBtnGangBoss = "9";

	/// <summary>
	/// Horizontal step in local units between neighbouring visible buttons; positions are negative
	/// multiples of it, so buttons stack leftward from x = 0.
	/// </summary>
	private int xGrowth = 78;

	private Transform directionBtn;

	private List<ActRemindItem> buttonList = new List<ActRemindItem>();

	public override void Init()
	{
		try
		{
			base.Init();
			// Children "8" and "9" share one handler, which picks the gang or world boss from the
			// live boss's type.
			UIEventListener.Get(AddSubObject<Transform>("8").gameObject).onClick += OnBtnBossClick;
			UIEventListener.Get(AddSubObject<Transform>("9").gameObject).onClick += OnBtnBossClick;
			UIEventListener.Get(AddSubObject<Transform>("5").gameObject).onClick += OnBtnPVPClick;
			UIEventListener.Get(AddSubObject<Transform>("7").gameObject).onClick += OnBtnExamClick;
			UIEventListener.Get(AddSubObject<Transform>("6").gameObject).onClick += OnBtnQMLWClick;
			// Items are collected in hierarchy order; the list is only reordered later by ReSort.
			for (int i = 0; i < base.transform.childCount; i++)
			{
				ActRemindItem component = base.transform.GetChild(i).GetComponent<ActRemindItem>();
				component.Init();
				buttonList.Add(component);
			}
		}
		catch (Exception ex)
		{
			// Any exception in Init is only logged, so listeners or items after the failing step
			// stay unregistered.
			Logger.LogError(ex.ToString());
		}
	}

	public void setInfo()
	{
		for (int i = 0; i < buttonList.Count; i++)
		{
			ActRemindItem item = buttonList[i];
			for (int j = 0; j < SHJXCORE.Singleton<ActivityReminManager>.Instance.actRemindList.Count; j++)
			{
				// Item names must parse as integers, and setInfo has no catch around
				// Convert.ToInt32; an item with no matching entry keeps whatever info it already
				// had.
				if (SHJXCORE.Singleton<ActivityReminManager>.Instance.actRemindList[j].Id == Convert.ToInt32(item.gameObject.name))
				{
					item.setInfo(SHJXCORE.Singleton<ActivityReminManager>.Instance.actRemindList[j]);
					break;
				}
			}
		}
		ReSort();
		ResetPos();
		// IsInitOver reports this flag so callers can wait until items hold data.
		isInitOver = true;
	}

	public bool IsInitOver()
	{
		return isInitOver;
	}

	public void SyncInfo(int id)
	{
		for (int i = 0; i < buttonList.Count; i++)
		{
			// Only the first item with that id is synced, but ResetPos runs either way so
			// visibility changes are laid out again.
			if (buttonList[i].info.Id == id)
			{
				buttonList[i].SyncInfo();
				break;
			}
		}
		ResetPos();
	}

	public void ResetPos()
	{
		try
		{
			ReSort();
			// While a gang fight reminder is shown, slot 0 stays empty; for example, two visible
			// items then sit at -78 and -156 instead of 0 and -78.
			int num = ((GangManager.Instance.bShowGangDailyFightRemind || GangManager.Instance.bShowGangManorFightRemind) ? 1 : 0);
			for (int i = 0; i < buttonList.Count; i++)
			{
				if (buttonList[i].gameObject.activeSelf)
				{
					buttonList[i].transform.localPosition = new Vector3(-xGrowth * num, 0f, 0f);
					num++;
				}
			}
		}
		catch (Exception ex)
		{
			Logger.LogError(ex.ToString());
		}
	}

	protected static int SortBySort(ActRemindItem a, ActRemindItem b)
	{
		// Descending by LastTime, so the item with the largest LastTime takes the first
		// (rightmost) slot.
		return b.info.LastTime - a.info.LastTime;
	}

	public void ReSort()
	{
		buttonList.Sort(SortBySort);
	}

	private void OnBtnQMLWClick(GameObject btn)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.PVPActivityPanel, 20);
	}

	private void OnBtnBossClick(GameObject btn)
	{
		// With no live boss, the click does nothing.
		WorldBossModel worldBossModel = WorldBossDataModel.Instance.getCurAliveBoss();
		if (worldBossModel == null)
		{
			return;
		}
		// Type 3 bosses are checked against the gang boss scene and all others against the world
		// boss scene; a player already in the matching scene gets a floating tip instead of
		// pathing.
		if (worldBossModel.BossType == 3)
		{
			if (SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == WorldBossDataModel.Instance.gangbossScene)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8506)._CN, Color.green);
				return;
			}
		}
		else if (SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == WorldBossDataModel.Instance.worldbossScene)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8506)._CN, Color.green);
			return;
		}
		// Otherwise the player paths to the NPC whose id is stored in constant2 of
		// "relive_worldboss", after any current pathing is cancelled; a missing constant or NPC
		// info means nothing happens.
		Constant constant = Config.GetConstant("relive_worldboss");
		if (constant != null)
		{
			int constant2 = constant.constant2;
			SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(constant2);
			if (sceneNpcInfo != null)
			{
				MinPathFinding.Instance.BreakFindWay();
				MinPathFinding.Instance.FindWay(SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID, sceneNpcInfo.sceneId, PathFindingType.CNpc, 0, sceneNpcInfo.id);
			}
		}
	}

	private void OnBtnPVPClick(GameObject btn)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WukuiPanel, 9);
	}

	private void OnBtnExamClick(GameObject btn)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Exam, SHJXCORE.Singleton<ExamManager>.Instance.ExamTbl);
	}

	public void RefreshItems()
	{
		for (int i = 0; i < buttonList.Count; i++)
		{
			buttonList[i].Refresh();
		}
	}
}
