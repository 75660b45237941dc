/*
 * Drives the rotating reward table window. Init gathers the widgets once and asks the manager for
 * table data; the manager's replies then rebuild the panel through InitUI, Refresh and
 * DealWithRotate. Button handlers check the spin state and the cost before asking the manager to
 * open, refresh or spin the table. PlayerAnim shows a spin by walking a highlight around the
 * reward slots, stopping on the manager's chosen index and then redrawing. While the panel is
 * open, a one-second timer counts down the table's remaining time.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

using selnero.message;

public class RotateTablePanel : PanelBase {
	
	private const string mAllrewards = "Table/AllRewards/Grid";
	
	private const string mBtnOpen = "Table/Btns/BtnOpen";
	private const string mBtnRefresh = "Table/RolatePage/BtnRefresh";
	private const string mBtnRotate = "Table/RolatePage/BtnRotate";
	private const string mBgs = "Table/RolatePage/RewardHighLight";
	private const string mRefreshRewards = "Table/RolatePage/RefreshRewards";
	private const string mRewardPage = "Table/RolatePage";
	private const string mRemainTims = "Table/RolatePage/RemainTimes";
	private const string mOpenIcon = "Table/IngotIcon";
	private const string mRefreshIcon = "Table/RolatePage/IngotIcon";
	private const string mRefreshIngot = "Table/RolatePage/RefreshIngot";
	private const string mOpenIngot = "Table/OpenIngot";
	
	private const string mInfos = "RotateInfo/Grid";
	private const string mScrollView = "Scroll Bar";
	
	private const string mClose = "0_TotalPart/1_BackBtn";
	
	private const string mDay = "Day";
	private const string mTime = "Time";
	
	private UIGrid rewards;
	private UIButton btnOpen;
	private UIButton btnRefresh;
	private UIButton btnRotate;
	private Transform rewardPage;
	private UIButton btnClose;
	private UILabel remainLabel;
	private UISprite openIcon;
	private UISprite refreshIcon;
	private UILabel refreshIgot;
	private UILabel openIngot;
	private Transform infos;
	private UILabel day;
	private UILabel time;
	private UIScrollBar bar;
	
	private List<RotateCell> cells = new List<RotateCell>();
	private List<RotateInfo> infoList = new List<RotateInfo>();
	private List<Transform> bgs = new List<Transform>();
	
	/// <summary>
	/// Layout of the history lines. With seven or more results, lines stack upward from y = -330;
	/// with fewer, they stack downward from y = 0. Lines are 60 units apart.
	/// </summary>
	private float bottom = -330f;
	private float ratio = 60f;
	
	private int times = 2;
	
	/// <summary>
	/// Seconds left, counted down by RefreshTime, and the whole days last shown in the day label.
	/// </summary>
	private int DayRemainSecond;
	private int lastDay;
	
	public override void Init() {
		
		base.Init();
		
		rewards = AddSubObject<UIGrid>(mAllrewards);
		btnOpen = AddSubObject<UIButton>(mBtnOpen);
		btnRefresh = AddSubObject<UIButton>(mBtnRefresh);
		btnRotate = AddSubObject<UIButton>(mBtnRotate);
		rewardPage = AddSubObject<Transform>(mRewardPage);
		remainLabel = AddSubObject<UILabel>(mRemainTims);
		openIcon =  AddSubObject<UISprite>(mOpenIcon);
		refreshIcon = AddSubObject<UISprite>(mRefreshIcon);
		refreshIgot = AddSubObject<UILabel>(mRefreshIngot);
		openIngot = AddSubObject<UILabel>(mOpenIngot);
		btnClose = AddSubObject<UIButton>(mClose);
		infos = AddSubObject<Transform>(mInfos);
		day = AddSubObject<UILabel>(mDay);
		time = AddSubObject<UILabel>(mTime);
		for(int i = 0;i < infos.transform.childCount;i ++) {
			RotateInfo info = infos.transform.GetChild(i).GetComponent<RotateInfo>();
			if(info != null) {
				info.Init();
				infoList.Add(info);
			}
		}
		
		Transform refresh = AddSubObject<Transform>(mRefreshRewards);
		// Every child here is used as a RotateCell without a null check.
		for(int i = 0;i < refresh.childCount;i ++) {
			RotateCell cell = refresh.GetChild(i).GetComponent<RotateCell>();
			cell.Init();
			cells.Add(cell);
		}
		
		Transform bf = AddSubObject<Transform>(mBgs);
		for(int i = 0;i < bf.childCount;i ++) {
			bgs.Add(bf.GetChild(i));
		}
		
		bar = AddSubObject<UIScrollBar>(mScrollView);
		
		EventDelegate.Add(btnClose.onClick,OnBtnCloseClick);
		EventDelegate.Add(btnOpen.onClick,OnBtnOpenClick);
		EventDelegate.Add(btnRefresh.onClick,OnBtnRefeshClick);
		EventDelegate.Add(btnRotate.onClick,OnBtnRotateClick);
		
		// The reply reaches DealWithGetRotateTableInfo, which calls InitUI once myInfo is set.
		RotateTableManager.Instance.GetRotateTableInfo();
	}
	
	/// <summary>
	/// Reads myInfo without a null check, so it must only run after table info has arrived.
	/// </summary>
	public void CheckOpen() {
		if(RotateTableManager.Instance.myInfo.IsTableOpen == (int)ProtoCode_Result.True) {
			NGUITools.SetActive(btnOpen.gameObject,false);
			NGUITools.SetActive(rewardPage.gameObject,true);
			NGUITools.SetActive(openIcon.gameObject,true);
			openIngot.text = RotateTableManager.Instance.myInfo.RandIngotCount + string.Empty;
			// ingot1 is used for the BINDINGOT currency type, and ingot2 for any other type.
			if(RotateTableManager.Instance.myInfo.RandIngotType == (int)ItemDef.VirtualType.BINDINGOT) {
				openIcon.spriteName = "ingot1";
			}
			else {
				openIcon.spriteName = "ingot2";
			}
			RefreshRewards();
		}
		else {
			if(RotateTableManager.Instance.myInfo.OpenIngotType == (int)ItemDef.VirtualType.BINDINGOT) {
				openIcon.spriteName = "ingot1";
			}
			else {
				openIcon.spriteName = "ingot2";
			}
			NGUITools.SetActive(btnOpen.gameObject,true);
			NGUITools.SetActive(rewardPage.gameObject,false);
			// When OpemTime is 0, the button shows text and no cost. This matches OnBtnOpenClick,
			// which then opens without asking for confirmation.
			if(RotateTableManager.Instance.myInfo.OpemTime == 0) {
				btnOpen.transform.FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(3042)._CN;
				NGUITools.SetActive(openIcon.gameObject,false);
				openIngot.text = string.Empty;
			}
			else {
				NGUITools.SetActive(openIcon.gameObject,true);
				btnOpen.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
				openIngot.text = RotateTableManager.Instance.myInfo.OpenIngotCount + string.Empty;
			}
		}
	}
	
	public void InitUI() {
		
		GameObject temp = Resources.Load("UI/Main/Activity/RotateCell_1") as GameObject;
		if(temp == null) {
			return;
		}
		
		// Creates one cell per entry in myInfo.itemListList. Each cell gets a drag forwarder for
		// the scroll view and an 80 by 80 collider so it can receive clicks.
		for(int i = 0;i < RotateTableManager.Instance.myInfo.itemListList.Count;i ++) {
			GameObject bg = NGUITools.AddChild(rewards.gameObject,temp);
			if(bg != null) {
				RotateCell rotateCell = bg.GetComponent<RotateCell>();
				if(rotateCell == null) {
					continue;
				}
				rotateCell.Init();
				bg.AddComponent<UIDragScrollView>();
				BoxCollider bc = bg.AddComponent<BoxCollider>();
				bc.size = new Vector3(80,80,0);
				ItemData data = new ItemData();
				data.templateId = RotateTableManager.Instance.myInfo.itemListList[i];
				rotateCell.SetData(data);
			}
		}
		rewards.repositionNow = true;
		rewards.Reposition();
		if(RotateTableManager.Instance.myInfo.OpenIngotType == (int)ItemDef.VirtualType.BINDINGOT) {
			refreshIcon.spriteName = "ingot1";
		}
		else {
			refreshIcon.spriteName = "ingot2";
		}
		refreshIgot.text = RotateTableManager.Instance.myInfo.RandIngotCount + string.Empty;
		
		Refresh();
		RefreshResults();
		
		// lastDay is shown as it stands. RefreshTime replaces it on the first tick if the day
		// count differs.
		day.text = lastDay + string.Empty;
		DayRemainSecond = RotateTableManager.Instance.myInfo.Time;
		// Repeats every second with no end (-1) until UnLoad asks GameTimer to delete it.
		GameTimer.GetMe().AddTimer(new OnTimeTick(RefreshTime),1f,-1);
	}
	
	public void Refresh() {
		CheckOpen();
		remainLabel.text = string.Format(Config.GetDictionary(3043)._CN,RotateTableManager.Instance.myInfo.RemainTimes);
	}
	
	public void RefreshRewards() {
		// Fills the slots in order and stops at the shorter of cells and rewardIds. rewardCounts
		// is read at the same index, so it must be at least as long as rewardIds.
		for(int i = 0;i < cells.Count;i ++) {
			
			if(i >= RotateTableManager.Instance.rewardIds.Count) {
				break;
			}
			ItemData data = new ItemData();
			data.templateId = RotateTableManager.Instance.rewardIds[i];
			data.stackCount = RotateTableManager.Instance.rewardCounts[i];
			cells[i].SetData(data);
		}
	}
	
	/// <summary>
	/// Writes results, oldest first, into the history lines, hides the lines past the end of the
	/// queue, then positions the visible lines.
	/// </summary>
	public void RefreshResults() {
		int i = 0;
		foreach(Msg_RotateResult r in RotateTableManager.Instance.result) {
			if(i >= infoList.Count) {
				break;
			}
			infoList[i].setInfo(r);
			i ++;
		}
		
		if(RotateTableManager.Instance.result.Count < infoList.Count) {
			for(int j = RotateTableManager.Instance.result.Count;j < infoList.Count;j ++) {
				infoList[j].setInfo(null);
			}
		}
		
		int index = 0;
		// With seven or more results, the last visible line sits at -330, the one before it at
		// -270, and so on upward. With fewer, the first visible line sits at 0 and the next at
		// -60.
		if(RotateTableManager.Instance.result.Count >= 7) {
			for(int j = infoList.Count - 1; j >= 0; j --) {
				if(!infoList[j].gameObject.activeSelf) {
					continue;
				}
				infoList[j].transform.localPosition = new Vector3(0,bottom + ratio * index,0);
				index ++;
			}
		}
		else {
			for(int j = 0; j < infoList.Count; j ++) {
				if(!infoList[j].gameObject.activeSelf) {
					continue;
				}
				infoList[j].transform.localPosition = new Vector3(0,0 - ratio * index,0);
				index ++;
			}
		}
	}
	
	private void OnBtnCloseClick() {
		UnLoad(Panels.RotateTablePanel);
	}
	
	private void OnBtnOpenClick() {
		if(RotateTableManager.Instance.myInfo.OpemTime > 0) {
			// A non-zero OpemTime means opening costs currency, so the player confirms first.
			// Otherwise the request goes out directly.
			string des = RotateTableManager.Instance.myInfo.OpenIngotType == (int)ItemDef.VirtualType.BINDINGOT ? Config.GetDictionary(1145)._CN : Config.GetDictionary(1146)._CN;
			TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",string.Format(Config.GetDictionary(4021)._CN,RotateTableManager.Instance.myInfo.OpenIngotCount,des),ConfirmTipsType.Cancel_Ok_Button,delegate{RotateTableManager.Instance.AskOpenRotateTable();},null);
			return;
		}
		RotateTableManager.Instance.AskOpenRotateTable();
	}
	
	private void OnBtnRotateClick() {
		if(RotateTableManager.Instance.isRotating) {
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(9558)._CN,Color.red, 0f);
			return;
		}
		// With no spins left, the click does nothing.
		if(RotateTableManager.Instance.myInfo.RemainTimes <= 0) {
			return;
		}
		// A BINDINGOT cost can be paid from both balances together, but an INGOT cost only from
		// bankMoney. For example, balances of 30 and 20 cover a cost of 50 only for BINDINGOT. Any
		// other type skips the check.
		if(RotateTableManager.Instance.myInfo.RandIngotType == (int)ItemDef.VirtualType.BINDINGOT) {
			int num = PersonControl.Instance.bankMoney + PersonControl.Instance.bindBankMoney;
			if(num < RotateTableManager.Instance.myInfo.RandIngotCount) {
				TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(300608)._CN,Color.red, 0f);
				return;
			}
		}
		else if(RotateTableManager.Instance.myInfo.RandIngotType == (int)ItemDef.VirtualType.INGOT) {
			int num = PersonControl.Instance.bankMoney;
			if(num < RotateTableManager.Instance.myInfo.RandIngotCount) {
				TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(300649)._CN,Color.red, 0f);
				return;
			}
		}
		RotateTableManager.Instance.AskRotateTable(0);
	}
	
	private void OnBtnRefeshClick() {
		if(RotateTableManager.Instance.isRotating) {
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(9558)._CN,Color.red, 0f);
			return;
		}
		// Refreshing always asks for confirmation, and the message shows the open cost and
		// currency.
		string des = RotateTableManager.Instance.myInfo.OpenIngotType == (int)ItemDef.VirtualType.BINDINGOT ? Config.GetDictionary(1145)._CN : Config.GetDictionary(1146)._CN;
		TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",string.Format(Config.GetDictionary(4021)._CN,RotateTableManager.Instance.myInfo.OpenIngotCount,des),ConfirmTipsType.Cancel_Ok_Button,delegate{RotateTableManager.Instance.AskRefrshRotateTable();},null);
	}
	
	public override void Show(bool active) {
		base.Show(active);
		// The other UI is switched off while this panel is shown; UnLoad switches it back on.
		UIUtility.SwitchUI(false);
	}
	
	public override void UnLoad(string panelName) {
		base.UnLoad(panelName);
		UIUtility.SwitchUI(true);
		RotateTableManager.Instance.GetRotateTableInfo();
		GameTimer.GetMe().DelTimer(new OnTimeTick(RefreshTime));
		
		// Closing during a spin clears the spin flag and releases any held reward at once.
		RotateTableManager.Instance.isRotating = false;
		RotateTableManager.Instance.ReForceShow();
		StopCoroutine(PlayerAnim());
		
	}
	
	/// <summary>
	/// Counts down one second per tick and shows days plus h:m:s of the remainder, without zero
	/// padding. For example, 90061 becomes 90060, shown as day 1 and 1:1:0.
	/// </summary>
	private void RefreshTime() {
		if(RotateTableManager.Instance.myInfo == null) {
			return;
		}
		--DayRemainSecond;
		int cDay = DayRemainSecond / 86400;
		if(cDay != lastDay) {
			lastDay = cDay;
			day.text = lastDay + string.Empty;
		}
		time.text = (DayRemainSecond % 86400) / 3600 + ":" + (DayRemainSecond % 86400) % 3600 / 60 + ":" + (DayRemainSecond % 86400) % 3600 % 60;
	}
	
	
	
	/// <summary>
	/// Called by the manager after a successful spin reply. isRotating stays set until PlayerAnim
	/// ends.
	/// </summary>
	public void DealWithRotate() {
		StartCoroutine(PlayerAnim());
	}
	
	
	private IEnumerator PlayerAnim() {

		float time = 0.05f;
		
		yield return null;
		
		int index = 0;
		// Each full lap lights every highlight in turn, and each step is 0.003 s slower than the
		// last. Laps repeat until one ends at 0.15 s or more. With eight highlights, laps end near
		// 0.074, 0.098, 0.122, 0.146 and 0.170 s, so five laps run.
		while(true) {
			for(index = 0;index < bgs.Count;index ++) {
				NGUITools.SetActive(bgs[index].gameObject,true);
				yield return new WaitForSeconds(time);
				time += 0.003f;
				NGUITools.SetActive(bgs[index].gameObject,false);
			}
			if(time < 0.15f) {
				continue;
			}
			break;
		}
		// After the laps, index equals bgs.Count. So for a reward index inside the slots, the else
		// branch runs and its first loop is skipped.
		if(index <= RotateTableManager.Instance.curRewardIndex) {
			
			for(int i = index;i <= RotateTableManager.Instance.curRewardIndex;i ++) {
				NGUITools.SetActive(bgs[i].gameObject,true);
				yield return new WaitForSeconds(time);
				time += 0.1f;
				if(i != RotateTableManager.Instance.curRewardIndex) {
					NGUITools.SetActive(bgs[i].gameObject,false);
				}
			}
		}
		else {
			if(index < bgs.Count) {
				for(int i = index;i < bgs.Count;i ++) {
					NGUITools.SetActive(bgs[i].gameObject,true);
					yield return new WaitForSeconds(time);
					time += 0.02f;
					NGUITools.SetActive(bgs[i].gameObject,false);
				}
			}
			// The last pass slows by 0.1 s per step from slot 0 and leaves the reward slot lit.
			for(int i = 0;i <= RotateTableManager.Instance.curRewardIndex;i ++) {
				NGUITools.SetActive(bgs[i].gameObject,true);
				yield return new WaitForSeconds(time);
				time += 0.1f;
				if(i != RotateTableManager.Instance.curRewardIndex) {
					NGUITools.SetActive(bgs[i].gameObject,false);
				}
			}
		}
		
		// Holds the lit reward for one second, then announces it, hides the highlight and redraws
		// the count and the history.
		yield return new WaitForSeconds(1f);
		
		RotateTableManager.Instance.ReForceShow();
		NGUITools.SetActive(bgs[RotateTableManager.Instance.curRewardIndex].gameObject,false);
		Refresh();
		RefreshResults();
		
		RotateTableManager.Instance.isRotating = false;
	}
	
}
