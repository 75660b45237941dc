/*
 * A guest-side panel that pages through received wedding invitations, one at a time. Awake
 * requests the invitation data and looks up the child components, and Start wires the buttons and
 * hides the info area until data arrives. RefreshList stores a reply, resets to the first page and
 * draws it. The Previous and Next buttons clamp pageIndex into range and redraw. ShowCurrentInfo
 * converts the stored order time plus a configured number of minutes into local time for display.
 * It enables Enter only once server time has reached that moment, and Enter asks WeddingManager to
 * load the selected couple's wedding.
 */
using System;
using fastJSON;
using UnityEngine;
using selnero.message;

public class WeddingGuestEntrancePanel : PanelBase {
	
	//Components
	private UIButton closeButton;
	private UIButton enterButton;
	private UILabel enterButtonLabel;
	private UIButton previousButton;
	private UIButton nextButton;
	private UILabel noInvitationLabel;

	private Transform infoRoot;
	private UISprite manHead;
	private UISprite womanHead;
	private UILabel contentLabel;
	private UILabel dateLabel;
	private UILabel dayLabel;
	private UILabel weekLabel;
	private UILabel minuteLabel;
	private UILabel countLabel;

	//Data
	private int pageIndex = 0;
	/// <summary>
	/// Stays null until RefreshList runs, and the click handlers that check it do nothing until
	/// then.
	/// </summary>
	private GCReceivedWeddingInvationList inviteDataList = null;

	public WeddingGuestEntrancePanel() {
		
	}

	public void Awake() {
		//发请求
		WeddingManager.Instance.AskReceivedWeddingInvitationData();

		//获取组件
		infoRoot = transform.FindChild("Info");
		dateLabel = transform.FindChild("Info/Detail/Time/DateLabel").GetComponent<UILabel>();
		dayLabel = transform.FindChild("Info/Detail/Time/DayLabel").GetComponent<UILabel>();
		weekLabel = transform.FindChild("Info/Detail/Time/WeekLabel").GetComponent<UILabel>();
		minuteLabel = transform.FindChild("Info/Detail/Time/MinuteLabel").GetComponent<UILabel>();
		contentLabel = transform.FindChild("Info/Icon/Content").GetComponent<UILabel>();
		manHead = transform.FindChild("Info/Icon/1/Head").GetComponent<UISprite>();
		womanHead = transform.FindChild("Info/Icon/2/Head").GetComponent<UISprite>();
		countLabel = transform.FindChild("Info/Count/Label").GetComponent<UILabel>();
		enterButton = transform.FindChild("EnterButton").GetComponent<UIButton>();
		enterButtonLabel = transform.FindChild("EnterButton/Label").GetComponent<UILabel>();
		closeButton = transform.FindChild("CloseBtn").GetComponent<UIButton>();

		previousButton = transform.FindChild("LeftBtn").GetComponent<UIButton>();
		nextButton = transform.FindChild("RightBtn").GetComponent<UIButton>();
		noInvitationLabel = transform.FindChild("NoInvitationLabel").GetComponent<UILabel>();
	}

	private void Start() {
		UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;
		UIEventListener.Get(enterButton.gameObject).onClick = OnEnterClick;
		UIEventListener.Get(previousButton.gameObject).onClick = OnPreviousClick;
		UIEventListener.Get(nextButton.gameObject).onClick = OnNextClick;

		// Hides the info block and arrows and shows the "no invitation" label until a list
		// arrives.
		SetHaveInvitation(false);
	}

	public override void Show(bool active) {
		base.Show(active);

		UIUtility.SwitchUI(false, false);
	}

	public override void UnLoad(string panelName) {
		base.UnLoad(panelName);

		// Reverses the SwitchUI(false, false) call made in Show.
		UIUtility.SwitchUI(true, false);
	}

	public void RefreshList(GCReceivedWeddingInvationList msg) {
		// Resets to the first invitation, because an index from an earlier list may not fit the
		// new one.
		pageIndex = 0;
		this.inviteDataList = msg;
		ShowCurrentInfo();
	}

	private void ShowCurrentInfo() {
		if(inviteDataList == null) {
			return;
		}

		// With no invitations the function returns before indexing invitationList, so an empty
		// list never touches the elements.
		if(inviteDataList.invitationCount == 0) {	//没有邀请
			SetHaveInvitation(false);
			return;
		}
		else {
			SetHaveInvitation(true);
		}

		Constant constant = Config.GetConstant("wedding_order");
		if(constant == null) {
			// SetHaveInvitation has already run at this point, so a missing "wedding_order"
			// constant leaves the info area visible with whatever it last showed.
			return;
		}

		//设置内容
		Msg_WeddingInvationData data = inviteDataList.invitationList[pageIndex];
		
		contentLabel.text = data.ManName + data.WomanName;
		manHead.spriteName = GameDefines.ProfessionHeadIcon[data.ManCareer, 0];
		womanHead.spriteName = GameDefines.ProfessionHeadIcon[data.WomanCareer, 1];
		DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
		// OrderTime is in milliseconds and constant7[1] is treated as minutes. For example,
		// OrderTime 1,000,000 and constant7[1] = 30 give 1000 + 1800 = 2800 seconds after the
		// epoch.
		int startSecond = (int)(inviteDataList.invitationList[pageIndex].OrderTime / 1000  + constant.constant7[1] * 60);	//内容为婚礼开始时间
		startTime = startTime.AddSeconds(startSecond);
		startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(startTime);

		//设置时间信息
		dateLabel.text = startTime.Year + "年" + startTime.Month + "月";
		dayLabel.text = "" + startTime.Day;
		weekLabel.text = DateUtils.GetWeekDayCN(startTime.DayOfWeek);
		// Minutes are zero-padded and hours are not; 9:05 shows as "9:05" and 14:30 as "14:30".
		minuteLabel.text = startTime.Hour + ":" + ((startTime.Minute < 10) ? ("0" + startTime.Minute):("" + startTime.Minute));

		//设置计数牌
		countLabel.text = (pageIndex + 1) + "/" + inviteDataList.invitationCount;

		//设置进入按钮
		int curServerTime = (int)(TimeStamp.ServerNowTimeStamp / 1000);

		// This uses the same sum as startSecond but stays in UTC seconds, so it compares correctly
		// with server time. A positive offset means the start lies in the future.
		int offset = (int)(inviteDataList.invitationList[pageIndex].OrderTime / 1000  + constant.constant7[1] * 60 - curServerTime);
		if(offset > 0) {	//没到时间进入
			enterButton.isEnabled = false;
			enterButtonLabel.text = Config.GetDictionary(500402)._CN;	//还未开始
		}
		else {
			enterButton.isEnabled = true;
			enterButtonLabel.text = Config.GetDictionary(500401)._CN;	//进入
		}
	}

	private void OnCloseClick(GameObject button) {
		UnLoad(Panels.WeddingGuestEntrancePanel);
	}

	private void OnEnterClick(GameObject button) {
		// The panel is unloaded before the index check, so a click closes it even when no wedding
		// is entered.
		UnLoad(Panels.WeddingGuestEntrancePanel);
		
		if(pageIndex >= 0 && pageIndex < inviteDataList.invitationCount){
			long manGuid = inviteDataList.invitationList[pageIndex].ManGuid;
			long womanGuid = inviteDataList.invitationList[pageIndex].WomanGuid;

			WeddingManager.Instance.BeginLoadingEnterOthersWedding(manGuid,womanGuid);
		}

	}

	private void OnPreviousClick(GameObject button) {
		if(inviteDataList == null) {
			return;
		}

		pageIndex--;

		// With invitationCount 0 this first sets pageIndex to -1, and the next check raises it to
		// 0.
		if(pageIndex >= inviteDataList.invitationCount) {
			pageIndex = inviteDataList.invitationCount - 1;
		}
		if(pageIndex < 0) {
			pageIndex = 0;
		}
		
		ShowCurrentInfo();

	}

	private void OnNextClick(GameObject button) {
		if(inviteDataList == null) {
			return;
		}

		pageIndex++;

		if(pageIndex >= inviteDataList.invitationCount) {
			// Next on the last page stays on the last page instead of wrapping; for example, with
			// 3 invitations index 2 goes to 3 and is clamped back to 2.
			pageIndex = inviteDataList.invitationCount - 1;
		}
		if(pageIndex < 0) {
			pageIndex = 0;
		}

		ShowCurrentInfo();
	}

	private void SetHaveInvitation(bool have) {
		NGUITools.SetActive(infoRoot.gameObject, have);
		NGUITools.SetActive(enterButton.gameObject, have);
		NGUITools.SetActive(previousButton.gameObject, have);
		NGUITools.SetActive(nextButton.gameObject, have);
		NGUITools.SetActive(noInvitationLabel.gameObject, !have);
	}
}
