/*
 * Seven-day activity window. Init registers the widgets and requests data through GetSevenDayActs.
 * The first call to InitItems builds one SevenDayActItem per entry of sevenDayActs and selects the
 * first one; later calls refresh instead. The other Refresh methods route updates to the tab whose
 * day matches. RefreshTime and TickForTime count down the days left and the time until the next
 * day. Showing the window hides other UI, and unloading it restores that UI.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using System;

public class SevenDayActPanel : PanelBase {
	const string mClose 			= "0_Bg/CloseBtn";
	const string mGrid = "ActSelect/ScrollView/ScrollGrid";
	const string mToday = "Today";
	const string mTime = "Time"; 

	UIGrid itemGrid;
	List<SevenDayActItem> items = new List<SevenDayActItem>();
	UILabel time;
	bool isInit;
	int remainDay;
	int remianSecond;
	/// <summary>
	/// True while no countdown timer runs; it starts true so that the first RefreshTime registers
	/// the tick.
	/// </summary>
	bool isover = true;
	
	public override void Init() {
		base.Init ();
		this.AddSubObject<UIButton> (mClose);
		itemGrid = this.AddSubObject<UIGrid> (mGrid );
		this.AddSubObject<UILabel> (mToday);
		time = this.AddSubObject<UILabel> (mTime);
		ActivityDataModle.Instance.GetSevenDayActs ();
	}
	
	public override void Show(bool active) {
		base.Show (active);
		UIUtility.SwitchUI (false);
	}
	
	public override void UnLoad(string panelName) {
		base.UnLoad (panelName);
		UIUtility.SwitchUI (true);
	}
	
	void Start() {
		EventDelegate.Add (this.FindSubObject<UIButton> (mClose).onClick, OnBtnCloseClick);
	}

	public void InitItems() {
		if(!isInit){
			RefreshTime();
			GameObject res = Resources.Load(ActivityDataModle.Instance.sevenDayActItemPath) as GameObject;
			// Tabs are created in the order the key collection enumerates.
			List<int> keys = new List<int>(ActivityDataModle.Instance.sevenDayActs.Keys);
			bool great = true;
			for (int i=0; i < keys.Count; i++) {
				GameObject go = NGUITools.AddChild(itemGrid.gameObject,res);
				if (go != null) {
					SevenDayActItem item = go.GetComponent<SevenDayActItem>();
					if (item != null) {
						item.Init(this.gameObject,ActivityDataModle.Instance.sevenDayActs[keys[i]]);
						items.Add(item);
						// Choosing the first tab fires its toggle change, which builds and shows
						// that day's sub panel.
						if (great) {
							item.Chose();
							great = false;
						}
					}
				}
			}
			itemGrid.repositionNow = true;
			itemGrid.Reposition();
			isInit = true;
		}else {
			RefreshAll();
		}

	}

	/// <summary>
	/// 刷新页签红点信息
	/// </summary>
	public void RefreshTips() {
		for (int i=0; i < items.Count; i++) {
			items[i].SetTips();
		}
	}
	
	public void RefreshActs(int day,int sort) {
		for (int i=0; i < items.Count; i++) {
			if (items[i].isMe(day)) {
				items[i].RefreshActs(sort);
				break;
			}
		}
	}
	
	public void RefreshGoods(int day,int goodId) {
		for (int i=0; i < items.Count; i++) {
			if (items[i].isMe(day)) {
				items[i].RefreshGoods(goodId);
				break;
			}
		}
	}

	public void RefreshAll() {
		RefreshTime ();
		for (int i=0; i < items.Count; i++) {
			items[i].RefreshAll();
		}
	}
	
	void OnBtnCloseClick() {
		UnLoad(Panels.SevenDayActPanel);
	}

	public void ShowLastOne() {
		for(int i=0;i<items.Count;i++) {
			if (items[i].isMe(ActivityDataModle.Instance.lastChose)) {
				items[i].Chose();
				break;
			}
		}
	}

	public void RefreshTime() {
		// Example: aimToday 7 and today 3 give 3 days left; a negative result is displayed as 0.
		remainDay = (ActivityDataModle.Instance.aimToday - ActivityDataModle.Instance.today - 1);
		this.FindSubObject<UILabel> (mToday).text = (remainDay <= 0 ? 0 : remainDay) + "";
		if (remainDay >= 0) {
			DateTime date = TimeStamp.GetNormalTime((TimeStamp.ServerNowTimeStamp / 1000).ToString());
			// Seconds left in the day from server time: at 22:30:15 this gives 3600 + 29*60 + 44 =
			// 5384.
			remianSecond = ((24 - date.Hour - 1)*60*60 + (60 -date.Minute - 1)*60 + (60 - date.Second -1));
		}
		if (isover) {
			isover = false;
			// isover keeps the tick from being added twice; TickForTime deletes it when the
			// countdown ends.
			GameTimer.GetMe().AddTimer(TickForTime,1,-1);
		}
	}

	void TickForTime () {
		if (isover)
			return;
		remianSecond --;
		if (remianSecond < 0) {
			remianSecond = 0;
		}
		// Example: 5384 is displayed as "1:29:44"; the fields are not zero-padded.
		time.text = remianSecond/3600 + ":"+remianSecond%3600/60+":"+remianSecond%3600%60;
		if (remianSecond == 0) {
			remainDay = remainDay - 1;
			if (remainDay >= 0) {
				// A new day starts, and RefreshTime then recomputes the seconds from server time.
				remianSecond = 1440*60;
				RefreshTime();
				this.FindSubObject<UILabel> (mToday).text =remainDay+"";
			}
		}
		// After the last day runs out, the timer is removed, the day label reads 0, and dictionary
		// entry 3041 is shown.
		if (remainDay < 0 && remianSecond <= 0) {
			isover = true;
			this.FindSubObject<UILabel> (mToday).text = "0";
			GameTimer.GetMe().DelTimer(TickForTime);
			time.text = Config.GetDictionary(3041)._CN;
		}
	}
}
