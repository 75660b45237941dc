/*
 * The host-side panel for inviting guests to a wedding, with one tab for friends and one for gang
 * members. Awake asks for gang members and the already-invited guest data. Init binds components,
 * loads the two row prefabs, records the spouse's guid, and builds the current tab through
 * RefreshAll. Each tab click rebuilds its list from the managers: already-invited people come
 * first, then the rest, and each group is sorted separately. An invite click on a row sends
 * CGInvateToWedding to the game server. RefreshOne lets a single row's invited state be updated
 * without rebuilding the list.
 */
using System;
using System.Collections.Generic;
using fastJSON;
using UnityEngine;
using selnero.message;
using ShjxCore;
using SHJXCORE;

public class WeddingInvitePanel : PanelBase {

	private const string friendItemPath = "UI/Main/Wedding/WeddingFriendItem";

	private const string gangItemPath = "UI/Main/Wedding/WeddingGangItem";

	private enum ShowType {
		None = 0,
		Friend = 1,
		Gang = 2,

	}

	//Components
	private UIButton closeButton;
	private UIButton friendButton;
	private UIButton gangButton;
	private Transform friendListRoot;
	private UIGrid friendGrid;
	private Transform gangListRoot;
	private UIGrid gangGrid;

	private GameObject friendObj;
	private GameObject gangObj;

	//Data
	private Dictionary<long, WeddingFriendItem> friendItemDic = new Dictionary<long, WeddingFriendItem>();
	/// <summary>
	/// Both dictionaries are keyed by guid and cleared on every rebuild. They let RefreshOne find
	/// the row for a player.
	/// </summary>
	private Dictionary<long, WeddingGangItem> gangItemDic = new Dictionary<long, WeddingGangItem>();
	/// <summary>
	/// Starts as Friend, so the first RefreshAll from Init shows the friend tab.
	/// </summary>
	private ShowType showType = ShowType.Friend;

	
	/// <summary>
	/// Stays 0 when MarriageList is empty; that value disables the spouse filter in
	/// RefreshGangList.
	/// </summary>
	private long mateGuid = 0;

	public WeddingInvitePanel() {
		
	}

	public void Awake() {
		//发请求
		GangModel.instance.ReqGangMembers();
		WeddingManager.Instance.AskWeddingGuestsData();		//获取已经邀请的好友和成员

		
	}

	public override void Init() {
		base.Init();
		//初始化组件
		closeButton = AddSubObject<UIButton>("CloseBtn");
		friendButton = AddSubObject<UIButton>("BtnFriend");
		gangButton = AddSubObject<UIButton>("BtnGang");
		friendListRoot = AddSubObject<Transform>("FriendList");
		friendGrid = AddSubObject<UIGrid>("FriendList/FriendScrollView/ScrollGrid");
		gangListRoot = AddSubObject<Transform>("GangList");
		gangGrid = AddSubObject<UIGrid>("GangList/GangScrollView/ScrollGrid");

		friendObj = Resources.Load(friendItemPath) as GameObject;
		gangObj = Resources.Load(gangItemPath) as GameObject;

		//获取伴侣Guid
		mateGuid = 0;
		// Only the last key visited is kept, so with several entries the final one wins.
		foreach(var mate in FriendManager.Instance.MarriageList) {
			mateGuid = mate.Key;
		}

		//默认关闭
		NGUITools.SetActive(friendListRoot.gameObject, false);
		NGUITools.SetActive(gangListRoot.gameObject, false);

		// Runs in Init, before Start wires the buttons; the tab methods are called directly with a
		// null button.
		RefreshAll();
	}

	public override void Show(bool active) {
		base.Show(active);

		UIUtility.SwitchUI(false, false);
	}

	public override void UnLoad(string panelName) {
		base.UnLoad(panelName);

		UIUtility.SwitchUI(true, false);
	}

	private void Start() {
		UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;
		UIEventListener.Get(friendButton.gameObject).onClick = OnFriendClick;
		UIEventListener.Get(gangButton.gameObject).onClick = OnGangClick;

	}

	public void RefreshAll() {
		if(showType == ShowType.Friend) {
			OnFriendClick(null);
		}
		else if(showType == ShowType.Gang) {
			OnGangClick(null);
		}
	}

	public void RefreshOne(long guid) {
		// A guid can appear in both lists, so both dictionaries are checked and updated.
		if(friendItemDic.ContainsKey(guid)) {
			WeddingFriendItem item = friendItemDic[guid];
			item.RefreshState();
		}

		if(gangItemDic.ContainsKey(guid)) {
			WeddingGangItem item = gangItemDic[guid];
			item.RefreshState();
		}
	}

	private void RefreshFriendList() {
		// The old rows are destroyed at once, so they no longer count for the grid during this
		// frame.
		friendItemDic.Clear();

		// The grid is emptied before new rows are added, so the old rows and the new rows never
		// mix.
		Utility.DeleteObjsChildrenImmediate(friendGrid.transform);

		List<Msg_FriendInfo> friendList = FriendManager.Instance.FriendList;

		IList<Msg_FriendInfo> hasInvitedFriendList = new List<Msg_FriendInfo>();
		IList<Msg_FriendInfo> hasNotInvitedFriendList = new List<Msg_FriendInfo>();

		for(int i = 0; i < friendList.Count; i ++) {
			Msg_FriendInfo friend = friendList[i];
			// Blacklisted friends are left out of both groups.
			if(friend.RelationSubType == (int)emRelationSubType.emRelationSubTypeBlackList) {
				continue;
			}
			bool isAlreadyInvited = WeddingManager.Instance.IsAlreadyInvited(friend.FriendGuid);

			if(isAlreadyInvited) {
				hasInvitedFriendList.Add(friend);
			}
			else {
				hasNotInvitedFriendList.Add(friend);
			}
		}
		// The keys are paired by index with the flags in order; all six keys sort the two groups
		// the same way.
		string[] key = new string[6] { "IsOnline", "RelationType", "RelationSubType", "RoleLevel", "CombatPower", "FriendName" };
		bool[] order = new bool[6] { false, false, false, false,false, true };
		
		IListSort<Msg_FriendInfo> sortHelper2 = new IListSort<Msg_FriendInfo>(hasInvitedFriendList, key, order);
		IListSort<Msg_FriendInfo> sortHelper3 = new IListSort<Msg_FriendInfo>(hasNotInvitedFriendList, key, order);

		hasInvitedFriendList = sortHelper2.Sort();
		hasNotInvitedFriendList = sortHelper3.Sort();

		for(int i = 0; i < hasInvitedFriendList.Count; i ++) {
			// Invited friends are added first, and the grid keeps that insertion order when it
			// repositions.
			AddFriendItem(hasInvitedFriendList[i]);
		}

		for(int i = 0; i < hasNotInvitedFriendList.Count; i ++) {
			AddFriendItem(hasNotInvitedFriendList[i]);
		}

		// repositionNow asks the grid to lay out the new children on its next update.
		friendGrid.repositionNow = true;
	}

	private void AddFriendItem(Msg_FriendInfo friend) {
		GameObject item = NGUITools.AddChild(friendGrid.gameObject, friendObj);

		WeddingFriendItem itemComponent = item.GetComponent<WeddingFriendItem>();
		itemComponent.Init();
		// Dictionary.Add throws on a duplicate guid, so a friend listed twice would stop the
		// rebuild here.
		friendItemDic.Add(friend.FriendGuid, itemComponent);
		itemComponent.SetFriendItem(friend);
		itemComponent.SetClickHanedle(FriendInviteClickHandle);
	}

	private void RefreshGangList() {
		gangItemDic.Clear();

		Utility.DeleteObjsChildrenImmediate(gangGrid.transform);

		List<Msg_GangMember> memberList = GangManager.Instance.MyGangMemberList;

		IList<Msg_GangMember> hasInvitedMemberList = new List<Msg_GangMember> ();
		IList<Msg_GangMember> hasNotInvitedMemberList = new List<Msg_GangMember> ();
		
		for(int i = 0; i < memberList.Count; i ++) {
			Msg_GangMember member = memberList[i];
			// The player's own entry and the spouse are left out, since neither is invited as a
			// guest.
			if(member.MemberGuid == PersonControl.Instance.guid) {
				continue;
			}
			if(mateGuid != 0 && member.MemberGuid == mateGuid) {
				continue;
			}

			bool isAlreadyInvited = WeddingManager.Instance.IsAlreadyInvited(member.MemberGuid);

			if(isAlreadyInvited) {
				hasInvitedMemberList.Add(member);
			}
			else {
				hasNotInvitedMemberList.Add(member);
			}
		}

		// The gang keys use the same pairing with order as the friend keys: job, then level, then
		// name.
		string[] key = new string[3] { "MemberJob", "MemberLevel", "MemberName" };
		bool[] order = new bool[3] { false, false, true };
		IListSort<Msg_GangMember> sortHelper = new IListSort<Msg_GangMember>(hasInvitedMemberList, key, order);
		IListSort<Msg_GangMember> sortHelper2 = new IListSort<Msg_GangMember>(hasNotInvitedMemberList, key, order);

		hasInvitedMemberList = sortHelper.Sort();
		hasNotInvitedMemberList = sortHelper2.Sort();

		for(int i = 0; i < hasInvitedMemberList.Count; i ++) {
			AddGangItem(hasInvitedMemberList[i]);
		}

		for(int i = 0; i < hasNotInvitedMemberList.Count; i ++) {
			AddGangItem(hasNotInvitedMemberList[i]);
		}

		gangGrid.repositionNow = true;
	}

	private void AddGangItem(Msg_GangMember member) {
		GameObject item = NGUITools.AddChild(gangGrid.gameObject, gangObj);

		WeddingGangItem itemComponent = item.GetComponent<WeddingGangItem>();
		itemComponent.Init();
		gangItemDic.Add(member.MemberGuid, itemComponent);
		itemComponent.SetGangItem(member);
		itemComponent.SetClickHanedle(GangInviteClickHandle);
	}

	private void OnCloseClick(GameObject button) {
		UnLoad(Panels.WeddingInvitePanel);
	}

	private void OnFriendClick(GameObject button) {
		showType = ShowType.Friend;
		NGUITools.SetActive(this.friendListRoot.gameObject, true);
		NGUITools.SetActive(this.gangListRoot.gameObject, false);

		//刷新好友列表
		RefreshFriendList();
	}

	private void OnGangClick(GameObject button) {
		showType = ShowType.Gang;
		NGUITools.SetActive(this.friendListRoot.gameObject, false);
		NGUITools.SetActive(this.gangListRoot.gameObject, true);

		//刷新帮会列表
		RefreshGangList();
	}

	private void FriendInviteClickHandle(WeddingFriendItem item) {
		CGInvateToWedding csMsg = new CGInvateToWedding();
		csMsg.PlayerGuid = item.GetFriendInfo().FriendGuid;
		// IsFriend is 1 here and 0 in GangInviteClickHandle, which tells the server which list the
		// invite came from. The row is not changed locally.
		csMsg.IsFriend = 1;
		NetManager.Instance.SendToGameServer(csMsg);

	}

	private void GangInviteClickHandle(WeddingGangItem item) {
		CGInvateToWedding csMsg = new CGInvateToWedding();
		csMsg.PlayerGuid = item.GetMemberInfo().MemberGuid;
		csMsg.IsFriend = 0;
		NetManager.Instance.SendToGameServer(csMsg);
	}
}
