/*
 * Drives a social window with tabs for friends, blacklist, enemies, blood relations and player
 * search. Init finds every child widget by path and wires the toggle and button handlers. Each
 * list tab calls DealWithListByType, which either asks FriendManager for the list when its cached
 * copy is empty or builds rows through RefeshGrid. Rows are FriendItem clones of one prefab, and
 * clicking a row stores it in curSelectedItem, which every action button reads. friendItemDic
 * caches friend-grid rows by guid so refreshes of the same tab reuse them, and DestroyFriends
 * clears both grids and that cache together.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using selnero.message;


public class FriendPanel : PanelBase
{
	/// <summary>
	/// Prefab loaded once in Init into friendObj; every row in both the list grid and the search
	/// grid is cloned from it.
	/// </summary>
	private const string mFriendItemPath = "UI/Main/Friend/FriendItem";
	private const string friendTogglePath = "Options/FriendListToggle";
	private const string bloodTogglePath = "Options/BloodToggle";
	private const string maskTogglePath = "Options/MaskListToggle";
	private const string enemyTogglePath = "Options/EnemyListToggle";
	private const string searchTogglePath = "Options/SearchToggle";
	private const string FriendListPanelRootPath = "RightPanel/FriendListPanel";
	private const string countLabelPath = "RightPanel/FriendListPanel/FriendCount";
	private const string mfriendListGrid = "RightPanel/FriendListPanel/ScrollView/ScrollGrid";
	private const string friendOptPath = "RightPanel/FriendListPanel/FriendPanelButtons";
	private const string infoButtonPath = "RightPanel/FriendListPanel/FriendPanelButtons/1_FriendInfoButton";
	private const string chatButtonPath = "RightPanel/FriendListPanel/FriendPanelButtons/2_ChatButton";
	private const string teamButtonPath = "RightPanel/FriendListPanel/FriendPanelButtons/3_TeamButton";
	private const string deleteButtonPath = "RightPanel/FriendListPanel/FriendPanelButtons/4_DeleteButton";
	private const string giveFlowerButtonPath = "RightPanel/FriendListPanel/FriendPanelButtons/5_FlowerButton";
	private const string maskOptPath = "RightPanel/FriendListPanel/MaskPanelButtons";
	private const string cancelMaskButtonPath = "RightPanel/FriendListPanel/MaskPanelButtons/1_CancelButton";
	private const string enemyOptPath = "RightPanel/FriendListPanel/EnemyPanelButtons";
	private const string trackingButtonPath = "RightPanel/FriendListPanel/EnemyPanelButtons/1_TrackingButton";
	private const string deleteEnemyButtonPath = "RightPanel/FriendListPanel/EnemyPanelButtons/2_DeleteButton";
	private const string mFriendFindButton = "RightPanel/FriendFindPanel/SearchPart/FindButton";
	private const string mFriendInput = "RightPanel/FriendFindPanel/SearchPart/FriendInput";
	private const string mResultListPath = "RightPanel/FriendFindPanel/ListPart/";
	private const string mfriendFindListGrid = "RightPanel/FriendFindPanel/ListPart/ScrollView/ScrollGrid";
	private const string mFriendFindListTitleStatus = "RightPanel/FriendFindPanel/ListPart/TitleLabels/StatusTitle";
	private const string mNoFindTipPath = "RightPanel/FriendFindPanel/NotFindTipPart";
	private const string findAddFriendButtonPath = "RightPanel/FriendFindPanel/Buttons/1_AddFriendButton";
	private const string findAddEnemyFriendButtonPath = "RightPanel/FriendFindPanel/Buttons/2_AddEnemyButton";

	private const string intimacyTitleObjPath = "RightPanel/FriendListPanel/TitleLabels/IntimacyTitle";
	private const string onlineTitleObjPath = "RightPanel/FriendListPanel/TitleLabels/OnlineTitle";

	private const string marriagePath = "RightPanel/RelationshipPanel/Marriage";
	private const string jieYiPath = "RightPanel/RelationshipPanel/JieYi";

	/// <summary>
	/// Maps FriendGuid to its row in friendListGrid so AddGridList updates an existing row instead
	/// of adding a duplicate; it must be emptied whenever those rows are destroyed.
	/// </summary>
	private Dictionary<long, FriendItem> friendItemDic = new Dictionary<long, FriendItem>();
	private GameObject friendObj;
	private Transform friendListPanelRoot;
	private UIGrid friendListGrid;
	private UIGrid friendFindListGrid;
	private Transform findResultPlayerListTrans;
	private Transform noFindTipTrans;
	private UILabel friendCountLabel;

	private UIInput nameInput;
	private UIToggle friendToggle;
	/// <summary>
	/// Tab type whose rows currently sit in friendListGrid; starting at ft_friend means opening the
	/// friend tab first does not destroy anything.
	/// </summary>
	private Enum_FriendType lastFriendType = Enum_FriendType.ft_friend;

	private GameObject intimacyTitleObj;
	private GameObject onlineTitleObj;

	private MarriagePanel marriagePanel;
	private JieYiPanel jieYiPanel;

	UILabel findFriendTitleStatus;

	/// <summary>
	/// Type of the tab now shown: one of the three list types, or ft_recommend while the search tab
	/// is open.
	/// </summary>
	public Enum_FriendType tabOperFlag;
	/// <summary>
	/// Row last clicked, or null when nothing is selected; the action buttons show a tip on null,
	/// and tab switches reset it because the rows it points to may be destroyed.
	/// </summary>
	private FriendItem curSelectedItem;

	/// <summary>
	/// Only UnityException is caught and logged; any other exception type leaves Init, and every
	/// field assigned after the failing line stays null.
	/// </summary>
	public override void Init()
	{
		try
		{
			base.Init();

			friendObj = Resources.Load(mFriendItemPath) as GameObject;
			friendListGrid = AddSubObject<UIGrid>(mfriendListGrid);

			UIToggle toggleTmp = null;
			toggleTmp = AddSubObject<UIToggle>(friendTogglePath);
			// Kept so Start can switch this tab on by default.
			friendToggle = toggleTmp;
			EventDelegate.Add(toggleTmp.onChange, OnFriendListToggleClick);

			toggleTmp = AddSubObject<UIToggle>(bloodTogglePath);
			EventDelegate.Add(toggleTmp.onChange, OnBloodPlayerListToggleClick);

			toggleTmp = AddSubObject<UIToggle>(maskTogglePath);
			EventDelegate.Add(toggleTmp.onChange, OnMaskPlayerListToggleClick);

			toggleTmp = AddSubObject<UIToggle>(enemyTogglePath);
			EventDelegate.Add(toggleTmp.onChange, OnEnemyPlayerListToggleClick);

			toggleTmp = AddSubObject<UIToggle>(searchTogglePath);
			EventDelegate.Add(toggleTmp.onChange, OnFindFriendToggleClick);

			friendCountLabel = AddSubObject<UILabel>(countLabelPath);

			#region 好友操作
			UIImageButton buttonTmp = null;
			buttonTmp = AddSubObject<UIImageButton>(infoButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnViewInfoButtonClick;

			buttonTmp = AddSubObject<UIImageButton>(chatButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnChatButtonClick;

			buttonTmp = AddSubObject<UIImageButton>(teamButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnTeamButtonClick;

			buttonTmp = AddSubObject<UIImageButton>(deleteButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnDeleteButtonClick;

			buttonTmp = AddSubObject<UIImageButton>(giveFlowerButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnGiveFlowerButtonClick;

			#endregion

			#region 黑名单操作
			buttonTmp = AddSubObject<UIImageButton>(cancelMaskButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnCancelMaskButtonClick;

			#endregion

			#region 仇人操作
			buttonTmp = AddSubObject<UIImageButton>(trackingButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnTrackingButtonClick;

			buttonTmp = AddSubObject<UIImageButton>(deleteEnemyButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnDeleteEnemyButtonClick;
			#endregion

			friendListPanelRoot = AddSubObject<Transform>(FriendListPanelRootPath);

			findResultPlayerListTrans = AddSubObject<Transform>(mResultListPath);
			noFindTipTrans = AddSubObject<Transform>(mNoFindTipPath);
			nameInput = AddSubObject<UIInput>(mFriendInput);
			// Placeholder text comes from dictionary entry 500267; OnFindFriendButtonClick
			// separately treats input starting with entry 500274 as an empty search.
			nameInput.defaultText = Config.GetDictionary(500267)._CN;//"角色名";
			findFriendTitleStatus = AddSubObject<UILabel>(mFriendFindListTitleStatus);
			UIImageButton findButton = AddSubObject<UIImageButton>(mFriendFindButton);
			UIEventListener.Get(findButton.gameObject).onClick = OnFindFriendButtonClick;
			friendFindListGrid = AddSubObject<UIGrid>(mfriendFindListGrid);
			buttonTmp = AddSubObject<UIImageButton>(findAddFriendButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnFindAddFriendButtonClick;
			buttonTmp = AddSubObject<UIImageButton>(findAddEnemyFriendButtonPath);
			UIEventListener.Get(buttonTmp.gameObject).onClick = OnFindAddEnemyButtonClick;

			intimacyTitleObj = this.AddSubObject<Transform>(intimacyTitleObjPath).gameObject;
			onlineTitleObj = this.AddSubObject<Transform>(onlineTitleObjPath).gameObject;

			marriagePanel = this.AddSubObject<MarriagePanel>(marriagePath);
			jieYiPanel = this.AddSubObject<JieYiPanel>(jieYiPath);

			// The relationship subpanels are initialised here and only refreshed later, when the
			// blood toggle is switched on.
			marriagePanel.Init();
			jieYiPanel.Init();
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}

	#region 点击页签

	void OnFriendListToggleClick()
	{
		// onChange fires both for the toggle being switched on and the one being switched off;
		// returning on false makes only the newly chosen tab do any work.
		if (UIToggle.current.value == false)
			return;
		NGUITools.SetActive(friendListPanelRoot.gameObject, true);
		DealWithListByType(Enum_FriendType.ft_friend);
	}

	private void OnBloodPlayerListToggleClick()
	{
		if (UIToggle.current.value == false)
			return;

		// Hides the shared list panel; this tab shows only the marriage and JieYi lists, each
		// refreshing itself.
		NGUITools.SetActive(friendListPanelRoot.gameObject, false);

		marriagePanel.RefreshMarriageList();
		jieYiPanel.RefreshJieYiList();
	}

	private void OnMaskPlayerListToggleClick()
	{
		if (UIToggle.current.value == false)
			return;
		NGUITools.SetActive(friendListPanelRoot.gameObject, true);
		DealWithListByType(Enum_FriendType.ft_mask);
	}

	private void OnEnemyPlayerListToggleClick()
	{
		if (UIToggle.current.value == false)
			return;
		NGUITools.SetActive(friendListPanelRoot.gameObject, true);
		DealWithListByType(Enum_FriendType.ft_enemyPlayer);
	}

	void OnFindFriendToggleClick()
	{
		if (UIToggle.current.value == false)
			return;
		NGUITools.SetActive(friendListPanelRoot.gameObject, false);
		// Marks the search tab as current and drops the selection, since rows in both grids are
		// destroyed just below along with the guid cache.
		tabOperFlag = Enum_FriendType.ft_recommend;
		curSelectedItem = null;
		IniFindPartUI();
		DestroyFriends();
	}

	#endregion

	#region 好友页按钮点击事件
	/// <summary>
	/// 查看信息
	/// </summary>
	void OnViewInfoButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500268)._CN, Color.red, 0);//请选择玩家
			return;
		}

		// Uses the guid held in the selected row's info; the result is handled outside this panel.
		SpriteManager.Instance.AskOtherPlayerInfoInClient(curSelectedItem.GetFriendInfo().FriendGuid);
	}

	/// <summary>
	/// 聊天
	/// </summary>
	void OnChatButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500268)._CN, Color.red, 0);//请选择玩家
			return;
		}
		SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
		// Closes the social window before opening the private chat channel for the selected
		// player.
		socialPanel.UnLoad(Panels.SocialPanel);
		IChatManager.ShowPersonChatChannel(curSelectedItem.GetFriendInfo().FriendGuid, curSelectedItem.GetFriendInfo().FriendName);
	}

	/// <summary>
	/// 组队
	/// </summary>
	void OnTeamButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500268)._CN, Color.red, 0);//请选择玩家
			return;
		}
		TeamModel.Instance.SendInviteTeamMemberMsg(curSelectedItem.GetFriendInfo().FriendGuid);
	}

	/// <summary>
	/// 删除好友
	/// </summary>
	void OnDeleteButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500268)._CN, Color.red, 0);//请选择玩家
			return;
		}
		// Deletion runs only when OK is pressed; the lambda reads curSelectedItem at that moment,
		// and the relation type is taken from the row's own info.
		TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(500270)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
		{
			FriendManager.Instance.DeleteFriend(curSelectedItem.GetFriendInfo().FriendGuid, (Enum_FriendType)curSelectedItem.GetFriendInfo().RelationType, Enum_FriendSubType.fst_normal);//删除好友
		});
	}

	/// <summary>
	/// 送礼
	/// </summary>
	void OnGiveFlowerButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500268)._CN, Color.red, 0);//请选择玩家
			return;
		}
		FriendManager.Instance.ShowGiveFlowerPanel(curSelectedItem.GetFriendInfo().FriendGuid, curSelectedItem.GetFriendInfo().FriendName, curSelectedItem.GetFriendInfo().CareerId, curSelectedItem.GetFriendInfo().SexId);
	}

	#endregion

	#region 黑名单页按钮点击事件

	void OnCancelMaskButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500269)._CN, Color.red, 0);//请选择玩家
			return;
		}
		// Removes the selected player from the blacklist, again only after confirmation.
		TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(500271)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
		{
			FriendManager.Instance.DeleteFriend(curSelectedItem.GetFriendInfo().FriendGuid, Enum_FriendType.ft_mask, Enum_FriendSubType.fst_normal);
		});
	}

	#endregion

	#region 仇人页按钮点击事件

	void OnTrackingButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500269)._CN, Color.red, 0);//请选择玩家
			return;
		}
		// Button presses always send with the confirm flag set.
		SendTrackingEnemy(true);
	}

	#region 追杀仇人

	/// <summary>
	/// 追杀仇人
	/// </summary>
	/// <param name="needConfirm"></param>
	public void SendTrackingEnemy(bool needConfirm)
	{
		// Reads curSelectedItem without a null check, so callers must make sure a row is selected;
		// the bool is sent as 1 or 0.
		CGTrackingEnemy msg = new CGTrackingEnemy();
		msg.EnemyGuid = curSelectedItem.GetFriendInfo().FriendGuid;
		msg.NeedConfirm = needConfirm ? 1 : 0;
		NetManager.Instance.SendToGameServer(msg);
	}

	#endregion

	/// <summary>
	/// 删除仇人
	/// </summary>
	void OnDeleteEnemyButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500269)._CN, Color.red, 0);//请选择玩家
			return;
		}
		TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(500272)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
		{
			// Removes the selected player from the enemy list after confirmation.
			FriendManager.Instance.DeleteFriend(curSelectedItem.GetFriendInfo().FriendGuid, Enum_FriendType.ft_enemyPlayer, Enum_FriendSubType.fst_normal);
		});
	}

	#endregion

	#region 查找玩家
	void OnFindFriendButtonClick(GameObject button)
	{
		string nickName = nameInput.value;

		// Exact string comparison with the own character name before any trimming, so the same
		// name with a leading space is not caught here.
		if (PersonControl.Instance.charName.Equals(nickName))
		{
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(500273)._CN, ConfirmTipsType.Ok_Button);//不能查找自己
			IniFindPartUI();
			return;
		}
		// Input that is null, or that starts with entry 500274 once leading spaces are removed, is
		// sent as an empty search string.
		if (nickName == null || nickName.TrimStart().StartsWith(Config.GetDictionary(500274)._CN))//角色名
			nickName = string.Empty;

		FriendManager.Instance.SearchFriendByName(nickName);

		// Clears the input and hides both the result list and the not-found tip; results are shown
		// later through the ft_recommend branch of RefeshGrid when LoadItems is called with them.
		IniFindPartUI();
	}

	void OnFindAddFriendButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500269)._CN, Color.red, 0);//请选择玩家
			return;
		}
		// RelationType is stored as an int, so it is compared against the enum cast to int.
		if (curSelectedItem.GetFriendInfo().RelationType == (int)Enum_FriendType.ft_friend)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500275)._CN, Color.red, 0);//您已经有了这个好友啦
			return;
		}
		FriendManager.Instance.AddFriend(curSelectedItem.GetFriendInfo().FriendGuid, curSelectedItem.GetFriendInfo().FriendName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, true);
	}

	void OnFindAddEnemyButtonClick(GameObject button)
	{
		if (curSelectedItem == null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500269)._CN, Color.red, 0);//请选择玩家
			return;
		}
		Msg_FriendInfo friendInfo = curSelectedItem.GetFriendInfo();
		FriendManager.Instance.ApplyEnemy(friendInfo.FriendGuid, friendInfo.FriendName, true);
	}

	#endregion

	void Start()
	{
		// Setting the value fires onChange, which runs OnFriendListToggleClick and opens the
		// friend tab; Init must have run before this, or friendToggle is null.
		friendToggle.value = true;
	}

	/// <summary>
	/// 根据好友类型来处理列表
	/// </summary>
	/// <param name="listType"></param>
	void DealWithListByType(Enum_FriendType listType)
	{
		// Every switch drops the selection and resets the search part, even when the same tab is
		// chosen again.
		curSelectedItem = null;
		IniFindPartUI();

		// Rows are destroyed only when the list type changes; re-entering the same tab keeps them
		// and AddGridList reuses them through friendItemDic.
		if (lastFriendType != listType)
		{
			DestroyFriends();
			lastFriendType = listType;
		}

		// The intimacy column header shows only for friends; the online header shows for blacklist
		// and enemies.
		NGUITools.SetActive(intimacyTitleObj, listType == Enum_FriendType.ft_friend);
		NGUITools.SetActive(onlineTitleObj, listType != Enum_FriendType.ft_friend);

		tabOperFlag = listType;

		// Any other type only gets the reset and header changes above, with no list loaded.
		switch (listType)
		{
			case Enum_FriendType.ft_friend:
				AskListOrRefreshList(Enum_FriendType.ft_friend, FriendManager.Instance.FriendList);
				break;
			case Enum_FriendType.ft_mask:
				AskListOrRefreshList(Enum_FriendType.ft_mask, FriendManager.Instance.MaskPlayerList);
				break;
			case Enum_FriendType.ft_enemyPlayer:
				AskListOrRefreshList(Enum_FriendType.ft_enemyPlayer, FriendManager.Instance.EnemyPlayerList);
				break;
		}
	}

	private void AskListOrRefreshList(Enum_FriendType listType, List<Msg_FriendInfo> list)
	{
		// An empty cached list triggers a server request and nothing is drawn now, so a list that
		// really is empty is requested again on every visit.
		if (list.Count <= 0)
		{
			AskFriendList(listType);
		}
		else
		{
			LoadItems(listType, list);
		}
	}

	/// <summary>
	/// 请求好友列表
	/// </summary>
	public void AskFriendList(Enum_FriendType ListType)
	{
		// Only the three list types are forwarded; any other value is ignored.
		switch (ListType)
		{
			case Enum_FriendType.ft_friend:	//好友
			case Enum_FriendType.ft_mask:		//黑名单
			case Enum_FriendType.ft_enemyPlayer:	//仇敌
				FriendManager.Instance.AskFriendList((int)ListType);
				break;
		}
	}

	#region 刷新显示好友列表,通用三种类型
	/// <summary>
	/// 统一加载列表
	/// </summary>
	/// <param name="ListType"></param>
	/// <param name="friendList"></param>
	public void LoadItems(Enum_FriendType ListType, IList<Msg_FriendInfo> friendList)
	{
		// A null list leaves the current rows untouched.
		if (friendList == null)
			return;
		RefeshGrid(ListType, friendList);
	}

	/// <summary>
	/// 刷新好友列表
	/// </summary>
	/// <param name="ListType"></param>
	/// <param name="friendList"></param>
	private void RefeshGrid(Enum_FriendType ListType, IList<Msg_FriendInfo> friendList)
	{
		// Sort keys in priority order; desc is a parallel array in which only the sixth flag, for
		// FriendName, is set.
		string[] orderColumn = new string[]{"IsOnline",
                                            "RelationType",
                                            "RelationSubType",
                                            "RoleLevel",
                                            "CombatPower",
                                            "FriendName" };
		bool[] desc = new bool[] { false, false, false, false, false,  true };
		IListSort<Msg_FriendInfo> teamMemReleasedt = new IListSort<Msg_FriendInfo>(friendList, orderColumn, desc);
		if (teamMemReleasedt != null)
		{
			// The sorted result replaces friendList, so the count and row order below come from
			// it.
			friendList = teamMemReleasedt.Sort();
		}
		switch (ListType)
		{
			case Enum_FriendType.ft_friend:
				// Only the friend tab updates the count label, formatting the number of sorted
				// entries into dictionary entry 500276.
				friendCountLabel.text = string.Format(Config.GetDictionary(500276)._CN, friendList.Count);
				this.AddGridList(friendList, friendListGrid.gameObject);
				break;
			case Enum_FriendType.ft_mask:
			case Enum_FriendType.ft_enemyPlayer:
				this.AddGridList(friendList, friendListGrid.gameObject);
				break;
			case Enum_FriendType.ft_recommend:			//查找
				// Exactly one of the two parts is shown: the not-found tip for zero results, the
				// result list for one or more.
				NGUITools.SetActive(noFindTipTrans.gameObject, (friendList.Count == 0));
				NGUITools.SetActive(findResultPlayerListTrans.gameObject, (friendList.Count > 0));
				FindGridList(friendList, friendFindListGrid.gameObject);
				friendFindListGrid.repositionNow = true;
				break;
		}
	}

	private void FindGridList(IList<Msg_FriendInfo> friendList, GameObject parent)
	{
		// Search results are rebuilt from scratch each time, clearing the grid at once, and are
		// not stored in friendItemDic.
		Utility.DeleteObjsChildrenImmediate(parent.transform);
		for (int i = 0; i < friendList.Count; ++i)
		{
			Msg_FriendInfo friendInfo = friendList[i];
			GameObject goFriend = NGUITools.AddChild(parent, friendObj);
			FriendItem item = goFriend.GetComponent<FriendItem>();
			item.Init();

		    // The status header is overwritten per row, so the last row decides it; results
		    // [friend, stranger] end with entry 500278.
		    if (friendInfo.RelationType == (int) Enum_FriendType.ft_friend)
		    {
		        findFriendTitleStatus.text = Config.GetDictionary(500277)._CN;
                // Copies the intimacy value from FriendManager's friend list onto the search
                // result's info, matched by guid, so the row can show it.
                for (int j = 0; j < FriendManager.Instance.FriendList.Count; j++)
                {
                    if (FriendManager.Instance.FriendList[j].FriendGuid == friendInfo.FriendGuid)
                    {
                        friendInfo.Intimacy = FriendManager.Instance.FriendList[j].Intimacy;
                        break;
                    }
                }
		    }
		    else
		    {
				findFriendTitleStatus.text = Config.GetDictionary(500278)._CN;
            }

			item.SetClickHanedle(OnFriendItemClick);
			item.SetFriendItem(friendInfo);
		}
	}

	/// <summary>
	/// 创建一个列表
	/// </summary>
	private void AddGridList(IList<Msg_FriendInfo> friendList, GameObject parent)
	{
		
		GameObject goFriend = null;
		FriendItem item = null;
		for (int i = 0; i < friendList.Count; ++i)
		{
			Msg_FriendInfo friendInfo = friendList[i];
			// A row whose guid is already cached is refreshed in place; rows whose guid is missing
			// from friendList stay until DestroyFriends or RefreshAfterDelFriend removes them.
			if (this.friendItemDic.ContainsKey(friendInfo.FriendGuid))
			{
				item = this.friendItemDic[friendInfo.FriendGuid];
			}
			else
			{
				goFriend = NGUITools.AddChild(parent, friendObj);
				item = goFriend.GetComponent<FriendItem>();
				item.Init();
				this.friendItemDic.Add(friendInfo.FriendGuid, item);
			}
			// The click handler is set again on reused rows as well as new ones.
			item.SetClickHanedle(OnFriendItemClick);
			item.SetFriendItem(friendInfo);
		}
		// Both grids are asked to lay out their children again after rows are added or refreshed.
		friendListGrid.repositionNow = true;
		friendFindListGrid.repositionNow = true;
	}
	#endregion

	private void DestroyFriends()
	{
		if (friendListGrid != null)
		{
			// Destroy takes effect at the end of the frame, so childCount does not shrink during
			// the loop and every child index is visited.
			for (int i = 0; i < friendListGrid.transform.childCount; i++)
			{
				if (friendListGrid.transform.GetChild(i))
				{
					Destroy(friendListGrid.transform.GetChild(i).gameObject);
				}
			}
		}

		if (friendFindListGrid != null)
		{
			for (int i = 0; i < friendFindListGrid.transform.childCount; i++)
			{
				if (friendFindListGrid.transform.GetChild(i))
				{
					Destroy(friendFindListGrid.transform.GetChild(i).gameObject);
				}
			}
		}

		// The cache is cleared along with the rows so AddGridList never hands back a destroyed
		// item.
		friendItemDic.Clear();
	}

	/// <summary>
	/// 删除好友后刷新列表
	/// </summary>
	public void RefreshAfterDelFriend(long friendId)
	{
		// Removes every row in the list grid with that guid; the search grid is left as it is, and
		// deferred Destroy keeps the indices stable while looping.
		for (int i = 0; i < friendListGrid.transform.childCount; i++)
		{
			FriendItem item = friendListGrid.transform.GetChild(i).GetComponent<FriendItem>();
			if (item != null && item.GetFriendInfo().FriendGuid == friendId)
			{
				Destroy(friendListGrid.transform.GetChild(i).gameObject);
			}
		}
		// Removing a guid that is not cached does nothing.
		friendItemDic.Remove(friendId);
		friendListGrid.repositionNow = true;
	}

	public void OnFriendItemClick(FriendItem item)
	{
		// Only stores the selection; the action buttons read it when pressed.
		curSelectedItem = item;
	}

	/// <summary>
	/// 初始化查找部分内容
	/// </summary>
	public void IniFindPartUI()
	{
		// nameInput is tested with Unity's null check, but the two transforms below are not, so
		// this needs Init to have found them.
		if (nameInput) nameInput.value = string.Empty; ;
		NGUITools.SetActive(noFindTipTrans.gameObject, false);
		NGUITools.SetActive(findResultPlayerListTrans.gameObject, false);
	}
}
