/*
 * One activity row in a day's list. Init caches the widgets, wires the collect button and calls
 * Refresh. Refresh fills the title, progress bar and reward cells through SetInfo, then shows one
 * of four states: not yet this day, collected, not reached, or collectable. A collect click sends
 * the day and Sort to ActivityDataModle, and the sub panel later finds this row with isMe and
 * calls Refresh again.
 */
using UnityEngine;
using selnero.message;
using System;

public class SevenDayExoItem : MonoBehaviour {
	const string mTitle = "Info/Title";
	const string mProgressBar = "Info/Progress";
	const string mReward = "Info/Rewards";
	const string mBtnCollect = "Btn";
	const string mNo = "No";
	const string mOver = "Over";
	const string mNotDay = "NotDay";

	UILabel title;
	UIProgressBar progress;
	Transform reward;
	UIImageButton collect;
	Transform no;
	Transform over;
	Transform notDay;
	Msg_SubActivity myActivity;
	int day;//这是第几天

	/// <summary>
	/// Rows are identified by Sort, not by their position in the list.
	/// </summary>
	public bool isMe(int sort) {
		return sort == myActivity.Sort;
	}

	public void Init(int day,Msg_SubActivity act) {
		this.day = day;
		myActivity = act;
		title = transform.FindChild(mTitle).GetComponent<UILabel>();
		progress = transform.FindChild(mProgressBar).GetComponent<UIProgressBar>();
		reward = transform.FindChild(mReward);
		collect = transform.FindChild(mBtnCollect).GetComponent<UIImageButton>();
		UIEventListener.Get(collect.gameObject).onClick += OnBtnCollectClick;
		no = transform.FindChild(mNo);
		over = transform.FindChild(mOver);
		notDay = transform.FindChild(mNotDay);
		Refresh();
	}

	void SetInfo() {
		try{
			if (myActivity == null)
				return;
			int[] targets = new int[2];
			for (int i=0; i < myActivity.conditionTypeCount; i++) {
				targets[i] = myActivity.conditionTargetList[i];
			}
			string t = "";
			int totalCount = 0;
			// With one condition, the description takes target 0, and target 0 is the goal. With
			// two conditions, both targets fill the description, and target 1 is the goal.
			if (myActivity.conditionTypeCount == 1) {
				Logger.Log(myActivity.Describe);
				t = string.Format(myActivity.Describe,myActivity.conditionTargetList[0]);
				totalCount = myActivity.conditionTargetList[0];
			}else if (myActivity.conditionTypeCount == 2) {
				t = string.Format(myActivity.Describe,myActivity.conditionTargetList[0],myActivity.conditionTargetList[1]);
				totalCount = myActivity.conditionTargetList[1];
			}
			
			// When the first condition is of type YBDAILY, the goal is forced to 1.
			if (myActivity.conditionTypeCount >= 1 && myActivity.conditionTypeList[0] == Enum_Condition.Enum_Condition_YBDAILY) {
				totalCount = 1;
			}
			

			int mydegree =  myActivity.MyInfo;
			if (myActivity.RewardState == 1 || myActivity.RewardState == -1)
			{
				// 可领取或已领取
				mydegree = totalCount;
			}
			else
			{
				mydegree = myActivity.MyInfo;
			}



			// Progress is capped at the goal: a goal of 10 with MyInfo 12 reads "(10/10)".
			title.text = t + " (" +  (mydegree >= totalCount ? totalCount : mydegree) + "/"+totalCount+")";
			RefreshProcessBar();
			// Reward slots beyond the reward list, or whose item has no config entry, are hidden.
			// Each other slot gets a BagCell showing the reward's id and count.
			for (int i=0; i < reward.childCount; i++) {
				if (i >= myActivity.rewardIdList.Count) {
					NGUITools.SetActive(reward.GetChild(i).gameObject,false);
				}else {
					Item item = Config.GetItem(myActivity.rewardIdList[i]);
					if (item == null) {
						NGUITools.SetActive(reward.GetChild(i).gameObject,false);
					}else {
						ItemData a = new ItemData();
						a.templateId = myActivity.rewardIdList[i];
						a.stackCount = myActivity.rewardCountList[i];
						BagCell cell = reward.GetChild(i).GetComponent<BagCell>();
						cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
						cell.RefeshCell(a);
						cell.RefrenshDataWhenShow(item);
					}
				}
			}
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	public void Refresh() {
		try{
			if (myActivity == null)
				return ;
			SetInfo();
			// A future day takes precedence over any reward state, although SetInfo has already
			// filled in the text.
			if (day > ActivityDataModle.Instance.today) {
				NotDay();
				return ;
			}
			// RewardState -1 means collected, 0 not reached, and 1 collectable; any other value
			// leaves the four children as they were.
			if (myActivity.RewardState == -1) {
				HaveCollected();
			} else if (myActivity.RewardState == 0) {
				canotCollect();
			} else if (myActivity.RewardState == 1) {
				canCollect();
			}
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	#region
	public void RefreshProcessBar()
	{
		try{
			if (myActivity == null)
				return ;
			int total = 0;
			int mydegree = 0;
			for (int i = 0; i < myActivity.conditionTypeCount; i++)
			{
				Enum_Condition condiType = myActivity.conditionTypeList[i];
			}
			
			// The bar is shown only when total is positive, with the label "mydegree/total" and
			// the fill mydegree/total.
			if (total > 0)
			{
				if (!progress.gameObject.activeSelf)
					progress.gameObject.SetActive(true);
				string temp = mydegree + "/" + total;
				progress.transform.FindChild("Value").GetComponent<UILabel>().text= temp;

				progress.value = mydegree * 1f / total;
			}
			else
			{
				if (progress.gameObject.activeSelf)
					progress.gameObject.SetActive(false);
			}
		}catch(Exception ee) {
			Logger.LogError(ee.ToString());
		}
	}
	#endregion



	/// <summary>
	/// Each state method activates one of the four children and hides the other three.
	/// </summary>
	void HaveCollected() {
		try{
			NGUITools.SetActive (no.gameObject, false);
			NGUITools.SetActive (collect.gameObject, false);
			NGUITools.SetActive (over.gameObject, true);
			NGUITools.SetActive (notDay.gameObject, false);
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}
	
	void canCollect() {
		try{
			NGUITools.SetActive (no.gameObject, false);
			NGUITools.SetActive (collect.gameObject, true);
			NGUITools.SetActive (over.gameObject, false);
			NGUITools.SetActive (notDay.gameObject, false);
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}
	
	void canotCollect() {
		try{
			NGUITools.SetActive (no.gameObject, true);
			NGUITools.SetActive (collect.gameObject, false);
			NGUITools.SetActive (over.gameObject, false);
			NGUITools.SetActive (notDay.gameObject, false);
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	void NotDay(){
		try{
			NGUITools.SetActive (no.gameObject, false);
			NGUITools.SetActive (collect.gameObject, false);
			NGUITools.SetActive (over.gameObject, false);
			NGUITools.SetActive (notDay.gameObject, true);
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	void OnBtnCollectClick(GameObject obj) {
		if (myActivity == null)
			return ;
		// Clicks are ignored while ChargeDataModel reports a pending request.
		if (ChargeDataModel.Instance.isAsking)
			return;
		ActivityDataModle.Instance.AskSevenDayReward(day,myActivity.Sort);
	}
}
