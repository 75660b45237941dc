/*
 * Splits the sub-activities of the panel's activity type into groups that share their first two
 * condition targets, and shows one ChargeHaoXiaItem row per group. ReSetUI rebuilds everything
 * through InitActs, which fills myDic, orders the groups with HaoXiaCompare and creates rows named
 * by their position. Refresh updates the title and time, reorders the rows by renaming them to
 * their new positions and repositioning the grid, then refreshes each row. myDic and ItemList must
 * stay in step, because reordering finds rows by their group key.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using System;
using System.Linq;

public class ChargeHaoXiaPanel : ChargeBasePanel
{
	const string mActivityTitle = "BaseInfo/Info/Labels/ActivityInfoTitle";
	const string mActivityTime = "BaseInfo/Info/Labels/Time";
	const string mMyInfo = "BaseInfo/Info/Labels/MyInfo";
	const string mSubActGrid = "ExtroInfo/ScrollView/ScrollGrid";
	const string mActScrollView = "ExtroInfo/ScrollView";

	UILabel titleLabel;
	UILabel timeLabel;
	UIGrid subActGrid;
	UILabel myInfo;
	DateTime endTime;
 	Transform actScrollView;

	ChargeUItype uiType;

	List<ChargeHaoXiaItem> ItemList = new List<ChargeHaoXiaItem>();

	/// <summary>
	/// Maps each group key to its sub-activities; each list is also the one handed to that group's
	/// row.
	/// </summary>
	Dictionary<haoxiaType,List<Msg_SubActivity>> myDic = new Dictionary<haoxiaType, List<Msg_SubActivity>> ();
	
	public override void Init()
	{
		base.Init ();		
		endTime = new DateTime ();
		titleLabel = AddSubObject<UILabel> (mActivityTitle);
		timeLabel = AddSubObject<UILabel> (mActivityTime);
		myInfo = AddSubObject<UILabel> (mMyInfo);
		subActGrid = AddSubObject<UIGrid> (mSubActGrid);
		actScrollView = AddSubObject<Transform> (mActScrollView);
	}
	public override void Hide(bool disable)
	{
		base.Hide (disable);	
	}

	public void InitActs()
	{
		try
		{
			// Old items are destroyed, and ItemList and myDic are cleared before rebuilding.
			if (ItemList.Count > 0) {
				for (int i = 0; i < ItemList.Count; i++) {
					GameObject.Destroy (ItemList [i].gameObject);
				}
			}
			ItemList.Clear ();
			myDic.Clear ();
			GameObject itemPrefab = Resources.Load(ChargeDataModel.Instance.chargeHaoXiaItemPath) as GameObject;
			if (itemPrefab == null) {
				Logger.Log ("加载资源失败,path:" + ChargeDataModel.Instance.chargeExtroItemPath);
				return;
			}
			List<Msg_SubActivity> actList = ChargeDataModel.Instance.chargeActInfoDetialList[type];
			if (actList != null) {
				for (int i = 0; i < actList.Count; i ++) {
					Msg_SubActivity subInfo = actList[i];
					// Entries with fewer than two targets cannot form a group key and are skipped.
					if(subInfo.conditionTargetCount < 2)
						continue;
					// Finds the group by comparing target pairs with IsMe over a copy of the keys.
					// For example, entries with targets (100, 1, …) and (100, 1, …) share one
					// group, while (200, 1, …) starts another.
					List<haoxiaType> keys = new List<haoxiaType>(myDic.Keys);
					bool isHas = false;
					for(int j = 0 ;j < keys.Count ; j++ )
					{
						if(keys[j].IsMe(subInfo.conditionTargetList[0],subInfo.conditionTargetList[1])){
							isHas = true;
							myDic[keys[j]].Add(subInfo);
							break;
						}
					}
					if(!isHas){
						List<Msg_SubActivity> t = new List<Msg_SubActivity>();
						t.Add(subInfo);
						haoxiaType haoxia;
						haoxia = new haoxiaType();
						haoxia.target1 = subInfo.conditionTargetList[0];
						haoxia.target2 = subInfo.conditionTargetList[1];
						myDic.Add(haoxia,t);
					}
				}
			}

			List<haoxiaType> keys1 = new List<haoxiaType>(myDic.Keys);
			// Groups that have a collectable tier are listed first; see HaoXiaCompare.
			keys1.Sort(HaoXiaCompare);
			for (int i = 0; i < keys1.Count; i++) {
				List<Msg_SubActivity> vlaues = myDic[keys1[i]];
				// Within a group, tiers are ordered by their third target in ascending order; one
				// without a third target counts as 0.
				vlaues.Sort((Msg_SubActivity a, Msg_SubActivity b) => {return (a.conditionTargetCount > 2 ? a.conditionTargetList[2] : 0).CompareTo(b.conditionTargetCount > 2 ? b.conditionTargetList[2] : 0);});
				GameObject go = NGUITools.AddChild(subActGrid.gameObject, itemPrefab);
				if (go != null) {
					ChargeHaoXiaItem item = go.GetComponent<ChargeHaoXiaItem>();
					if(item != null){
						item.Init(vlaues,keys1[i]);
						// A row's name is its position in the sorted order; RefreshOrder renames
						// rows the same way.
						item.gameObject.name = i + "";
						ItemList.Add(item);
					}	
				}
			}
			subActGrid.repositionNow = true;
			subActGrid.Reposition();
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}

	/// <summary>
	/// A group counts as collectable when any of its sub-activities has a positive RewardState. A
	/// collectable group sorts before one that is not: a collectable and b not returns -1, and the
	/// reverse returns 1. When both or neither are collectable, the first target decides, e.g. 100
	/// before 200. target2 is not compared, so two groups with the same first target compare as
	/// equal and List.Sort may order them either way.
	/// </summary>
	public int HaoXiaCompare(haoxiaType a ,haoxiaType b)
	{
		List<Msg_SubActivity> vlaues = myDic[a];
		List<Msg_SubActivity> vlaues1 = myDic[b];
		bool isLinQu = false;
		bool isLinQu1 = false;
		for (int i = 0; i < vlaues.Count; i++) {
			if(vlaues[i].RewardState > 0 ){
				isLinQu = true;
				break;
			}
		}
		for (int i = 0; i < vlaues1.Count; i++) {
			if(vlaues1[i].RewardState > 0 ){
				isLinQu1 = true;
				break;
			}
		}
		if( (!isLinQu && !isLinQu1) || (isLinQu && isLinQu1) )
		{
			return a.target1.CompareTo(b.target1);
		}
		else
		{
			if(isLinQu1 && !isLinQu )
				return 1;
			else
				return -1;
		}
	}
	

	public override void ReSetUI()
	{
		try
		{
			InitActs ();
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}

	/// <summary>
	/// The order matters: base info first, then renaming rows to the new order, then refreshing the
	/// rows themselves.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh ();
		RefreshBaseInfo ();
		RefreshOrder ();
		RefreshExoInfo ();
	}

	/// <summary>
	/// Reorders without rebuilding: it re-sorts the groups by their current reward state, renames
	/// each row to its new index and repositions the grid. Sorting a group's list here also
	/// reorders that row's acts, because the row holds the same list.
	/// </summary>
	void RefreshOrder()
	{
		List<haoxiaType> keys1 = new List<haoxiaType>(myDic.Keys);
		keys1.Sort(HaoXiaCompare);
		for (int i = 0; i < keys1.Count; i++) {
			List<Msg_SubActivity> vlaues = myDic[keys1[i]];
			// Unlike the sort in InitActs, this comparison reads the third target directly, so
			// every tier here needs at least three targets.
			vlaues.Sort((Msg_SubActivity a, Msg_SubActivity b) => {return a.conditionTargetList[2].CompareTo(b.conditionTargetList[2]);});
			for(int j = 0 ; j < ItemList.Count ; j ++)
			{
				if(ItemList[j].type.IsMe(keys1[i]) )
				{
					ItemList[j].gameObject.name = i + "";
					break;
				}
			}
		}
		subActGrid.repositionNow = true;
		subActGrid.Reposition();
	}
	public void RefreshExoInfo()
	{
		try
		{
			if (ItemList.Count <= 0)
				return;
			for (int i=0; i<ItemList.Count; i++) 
			{
				ItemList[i].Refresh();
			}
			subActGrid.repositionNow = true;
			subActGrid.Reposition();
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}

	/// <summary>
	/// Takes the description from the chargeActInfoList entry whose Type matches curInfo and
	/// prefixes it with dictionary text 3070. Nothing changes when curInfo is unset, a label is
	/// missing, or no entry matches.
	/// </summary>
	public void RefreshBaseInfo()
	{
		try
		{
			if (curInfo == null)
				return;
			if (titleLabel != null && timeLabel != null)
			{
				for (int i = 0; i < ChargeDataModel.Instance.chargeActInfoList.Count; i++)
				{
					if (ChargeDataModel.Instance.chargeActInfoList[i].Type == curInfo.Type)
					{
						titleLabel.text = Config.GetDictionary(3070)._CN + ChargeDataModel.Instance.chargeActInfoList[i].ActDescription; ;
						ShowTime();
						break;
					}
				}
			}
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}
	
	/// <summary>
	/// StartTime and EndTime are seconds after TickCountUtil.BeginDateTime; for example, 86400 is
	/// one day later. Dictionary text 7400 is the format string, with the start as {0} and the end
	/// as {1}; an empty format clears the label.
	/// </summary>
	private void ShowTime()
	{
		try
		{
			string startTimeStr = TickCountUtil.BeginDateTime.AddSeconds(curInfo.StartTime).ToString("yyyy.MM.dd HH:mm:ss");
			
			endTime = TickCountUtil.BeginDateTime.AddSeconds(curInfo.EndTime);
			string endTimeStr = endTime.ToString("yyyy.MM.dd HH:mm:ss");
			string formatStr = Config.GetDictionary(7400)._CN;
			if (formatStr != null && formatStr.Length > 0)
			{
				timeLabel.text = string.Format(formatStr, startTimeStr, endTimeStr);
			}
			else
			{
				timeLabel.text = string.Empty;
			}
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}
}
