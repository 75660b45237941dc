/*
 * One day tab of the seven-day window. Init stores the day's data and the parent object, names the
 * object after the day, and sets the lock tag and the tip dot. Selecting the toggle records the
 * day as lastChose and shows that day's SevenDayActSubPanel, which is built under parent from a
 * prefab on the first selection. Deselecting hides it. The Refresh calls forward to that sub
 * panel, so RefreshActs and RefreshGoods need the tab to have been selected once.
 */
using System;
using UnityEngine;
using selnero.message;

public class SevenDayActItem : MonoBehaviour {
	const string mTag = "TagBg";
	const string mTips = "Tips";
	const string mName = "Label";

	UIToggle toggle;
	UILabel name;
	SevenDayActSubPanel myPanel;
	GameObject parent;
	Msg_SevenActInfo act;
	GameObject tips;
	GameObject tag;

	public bool isMe(int day) {
		return day == act.Day;
	}

	public void Chose() {
		toggle.value = true;
	}

	public void Init(GameObject parent,Msg_SevenActInfo activity) {
		try{
			this.parent = parent;
			this.act = activity;
			// Names the object after its day, for example "3".
			gameObject.name = activity.Day + "";
			toggle = transform.GetComponent<UIToggle>();
			EventDelegate.Add(toggle.onChange,OnToggleValueChange);
			tips = transform.FindChild(mTips).gameObject;
			name = transform.FindChild(mName).GetComponent<UILabel>();
			// Dictionary entry 3046 is a format string that receives the day number.
			name.text = string.Format(Config.GetDictionary(3046)._CN,activity.Day);
			tag = transform.FindChild(mTag).gameObject;
			// The tag is shown only for days after today; RefreshAll re-evaluates it.
			NGUITools.SetActive(tag.gameObject, act.Day > ActivityDataModle.Instance.today);
			SetTips();
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	void OnToggleValueChange() {
		try{
			if (toggle.value) {
				ActivityDataModle.Instance.lastChose = act.Day;
				// The sub panel is built once and reused; later selections only call Show on it.
				if (myPanel == null) {
					GameObject res = Resources.Load(ActivityDataModle.Instance.sevenDaySubPanelPath) as GameObject;
					if (res == null)
					{
						// If the prefab fails to load, myPanel stays null, so the next selection
						// tries to load it again.
						LogManager.Log(" 七日活动子面板加载失败 path = " + ActivityDataModle.Instance.sevenDaySubPanelPath, LogType.Error); 
						return;
					}
					GameObject go = NGUITools.AddChild(parent,res);
					if (go != null) {
						myPanel = go.GetComponent<SevenDayActSubPanel>();
						if (myPanel != null) {
							myPanel.Init();
							myPanel.setInfo(act);
							myPanel.Show(true);
						}
					}

				}else {
					myPanel.Show(true);
				}
			}else {
				if (myPanel != null) {
					myPanel.Hide(true);
				}
			}
			
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}

	public void RefreshActs(int sort) {
		myPanel.RefreshActs(sort);
		SetTips();
	}

	public void RefreshGoods(int goodId) {
		myPanel.RefreshGoods(goodId);
	}

	public void RefreshAll() {
		NGUITools.SetActive(tag.gameObject, act.Day > ActivityDataModle.Instance.today);
		if (myPanel != null) {
			myPanel.RefreshAll();
		}
	}

	public void SetTips() {
		try{
			// The tip flag comes from the per-day tips table. For today, a false flag is rechecked
			// with CheckShowSevenDayTips. A day missing from the table throws, and the catch logs
			// it.
			bool showTip = ActivityDataModle.Instance.sevenDayActsTips[act.Day];
			if (act.Day == ActivityDataModle.Instance.today && showTip == false) {
				showTip = ActivityDataModle.Instance.CheckShowSevenDayTips();
			}
			NGUITools.SetActive(tips, showTip);
			// Also updates the tips of the first SevenDayActSubPanel that Unity finds under
			// parent.
			if (null != parent.GetComponentInChildren<SevenDayActSubPanel>()) {
				parent.GetComponentInChildren<SevenDayActSubPanel>().SetTips();
			}
		}catch(Exception ee) {
			Logger.LogError (ee.ToString());
		}

	}
}
