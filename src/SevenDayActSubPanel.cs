/*
 * Content of one day's tab: a list of activity rows and a fixed set of limited-purchase good
 * cells, switched by two toggles. Init must run first to collect the good cells from the Goods
 * children and wire the toggles. setInfo then builds rows from the day's activities in
 * HaoXiaCompare order, initialises the goods and sets the tip dots. Later updates arrive through
 * RefreshActs, RefreshGoods and RefreshAll, which find the affected row or good by Sort or GoodId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using selnero.message;

public class SevenDayActSubPanel : PanelBase {
	const string mGrid = "Acts/ScrollView/ScrollGrid";
	const string mTogglePerDay = "Toggles/PerDay";
	const string mTogglePerDayTips = "Toggles/PerDay/Tips";
	const string mToggleLimitBuy = "Toggles/LimitBuy";
	const string mToggleLimitBuyTips = "Toggles/LimitBuy/Tips";
	const string mActs = "Acts";
	const string mGoods = "Goods";
	Msg_SevenActInfo myInfo;
	UIGrid itemGrid;
	Transform acts;
	Transform goods;
	UISprite togglePreDayTips;
	UISprite toggleLimitBuyTips;
	UIToggle togglePerDay;
	UIToggle toggleLimit;
	List<SevenDayExoItem> itemList = new List<SevenDayExoItem>();
	List<SevenActGood> goodList = new List<SevenActGood>();
	/// <summary>
	/// Sorted copy of the day's activities; RefreshActs re-sorts it to reorder the rows.
	/// </summary>
	List<Msg_SubActivity> list = new List<Msg_SubActivity>();

	public override void Init() {
		base.Init ();
		acts = this.AddSubObject<Transform> (mActs);
		goods = this.AddSubObject<Transform> (mGoods);
		for(int i=0;i<goods.childCount;i++) {
			goodList.Add(goods.GetChild(i).GetComponent<SevenActGood>());
		}
		itemGrid = this.AddSubObject<UIGrid> (mGrid);
		togglePerDay = this.AddSubObject<UIToggle> (mTogglePerDay);
		toggleLimit = this.AddSubObject<UIToggle> (mToggleLimitBuy);
		EventDelegate.Add (togglePerDay.onChange ,OnTogglePerDayChange);
		EventDelegate.Add (toggleLimit.onChange ,OnToggleLimituyChange);
		togglePreDayTips = this.AddSubObject<UISprite> (mTogglePerDayTips);
		toggleLimitBuyTips = this.AddSubObject<UISprite> (mToggleLimitBuyTips);
	}

	public void setInfo(Msg_SevenActInfo info) {
		myInfo = info;
		// setInfo needs Init to have run, because InitActs and InitGoods use the grid and good
		// cells cached there.
		InitActs();
		InitGoods();
		SetTips ();
	}
	
	
	void InitActs() {
		GameObject res = Resources.Load(ActivityDataModle.Instance.sevenDayActExoItemPath) as GameObject;
		if (res == null) {
			Logger.LogError("七日活动资源加载出错");
			return;
		}
		for (int i=0; i < myInfo.activitysList.Count; i++) {
			list.Add(myInfo.activitysList[i]);
		}
		list.Sort(HaoXiaCompare);
		for (int i=0; i < list.Count; i++) {
			GameObject go = NGUITools.AddChild(itemGrid.gameObject,res);
			if (go != null) {
				SevenDayExoItem item = go.GetComponent<SevenDayExoItem>();
				if (item != null) {
					item.Init(myInfo.Day,list[i]);
					// Each row's object name holds its index in the sorted list.
					go.name = i+" ";
					itemList.Add(item);
				}
			}
		}
		itemGrid.repositionNow = true;
		itemGrid.Reposition();
	}

	/// <summary>
	/// Higher RewardState sorts first, so rows go 1, then 0, then -1. Equal states fall back to
	/// ascending Sort, for example Sort 2 before Sort 5.
	/// </summary>
	public int HaoXiaCompare(Msg_SubActivity a, Msg_SubActivity b) {
		if (a.RewardState < b.RewardState) {
			return 1;
		} else if (a.RewardState > b.RewardState) {
			return -1;
		}else {
			return a.Sort.CompareTo(b.Sort);
		}
	}
    
  
	
	void InitGoods() {
		for (int i=0; i < myInfo.goodsList.Count; i++) {
			// Goods beyond the number of cells are dropped; cells with no good are left
			// uninitialised.
			if (i >= goodList.Count)
				break;
			goodList[i].Init(myInfo.Day,myInfo.goodsList[i]);
		}
	}
	
	void OnTogglePerDayChange() {
		if (togglePerDay.value) {
			NGUITools.SetActive(acts.gameObject,true);
			NGUITools.SetActive(goods.gameObject,false);
		}
	}
	
	void OnToggleLimituyChange() {
		if (toggleLimit.value) {
			NGUITools.SetActive(acts.gameObject,false);
			NGUITools.SetActive(goods.gameObject,true);
			// Opening the goods tab on today's page saves the day to player storage, keyed by the
			// player's guid plus the open-time key. It then updates this tip and the global tips.
			if (myInfo.Day == ActivityDataModle.Instance.today) {
				DataStorage.GetInstance.SetPlayerInfo(PersonControl.Instance.guid+GameDefines.OpenSevenDayActTime, myInfo.Day );
				NGUITools.SetActive(toggleLimitBuyTips.gameObject,ActivityDataModle.Instance.CheckShowSevenDayTips());
				ActivityDataModle.Instance.RefreshSevenDayTips();
			}
		}
	}

	public void RefreshAll() {
		for (int i=0; i < itemList.Count; i++) {
			itemList[i].Refresh();
		}
		for (int i=0; i < goodList.Count; i++) {
			goodList[i].Refresh();
		}
	}

	public void RefreshActs(int sort) {
		list.Sort (HaoXiaCompare);
		for (int i=0; i < list.Count; i++) {
			for(int j=0;j<itemList.Count;j++) {
				// Renames each row to its new index, so the names follow the re-sorted order
				// before the grid repositions.
				if (itemList[j].isMe(list[i].Sort)) {
					itemList[j].gameObject.name = i + "";
					break;
				}
			}
		}
		itemGrid.repositionNow = true;
		itemGrid.Reposition();
		for (int i=0; i < itemList.Count; i++) {
			// Only the row whose Sort matches is refreshed; the other rows keep their display.
			if (itemList[i].isMe(sort)) {
				itemList[i].Refresh();
				break;
			}
		}
	}
	
	public void RefreshGoods(int goodId) {
		for (int i=0; i < goodList.Count; i++) {
			if (goodList[i].isMe(goodId)) {
				goodList[i].RefreshCount();
				break;
			}
		}
	}

	public void SetTips() {
		try{
			// The per-day tip comes from the tips table; the limit-buy tip is updated only on
			// today's page.
			NGUITools.SetActive(togglePreDayTips.gameObject,ActivityDataModle.Instance.sevenDayActsTips[myInfo.Day]);
			if (myInfo.Day == ActivityDataModle.Instance.today) {
				NGUITools.SetActive(toggleLimitBuyTips.gameObject,ActivityDataModle.Instance.CheckShowSevenDayTips());
			}
		}catch(Exception ee) {
			Logger.LogError(ee.ToString());
		}

	}
}
