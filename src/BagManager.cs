/*
 * Keeps the player's bag and worn equipment in step with the game server. The Send methods build
 * request messages. The server answers arrive in the On...Handle methods, which change BagList and
 * Wear_EquipList and then redraw the bag cells, the equipment cells, the role and store panels and
 * the character model. BagList is kept packed: occupied entries sit in the first CurrentCellNum
 * slots. The three BInit flags record whether the UI and the bag and body answers are ready, so
 * panels are only filled once both sides exist. New items also feed the get-item tip queue and the
 * quick equip or use list.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public partial class BagManager : Singleton<BagManager> {
	private const string mOjectBoxItem = "UI/Main/Bag/ObjectBoxItem";

	/// <summary>
	/// Set from outside this class; while false, the bag and body answers fill data only and leave
	/// the panels alone.
	/// </summary>
	public bool BInitUIFinished;

	/// <summary>
	/// Cleared by InitBagList and SendAskBagMsg, and set again by InitBagData once the server's bag
	/// answer has been sorted.
	/// </summary>
	public bool BInitBagMsgFinished;

	/// <summary>
	/// Cleared by InitBodyList and SendAskBodyMsg, and set by OnAskBodyRetHandle.
	/// </summary>
	public bool BInitBodyMsgFinished;

	/// <summary>
	/// Packed array: RemoveItemFromBagList shifts entries down so that slots 0 to CurrentCellNum -
	/// 1 hold items and the rest are reset.
	/// </summary>
	public ItemData[] BagList;

	/// <summary>
	/// Number of occupied leading slots of BagList, passed by ref to ItemHelper so inserts can bump
	/// it.
	/// </summary>
	public int CurrentCellNum;

	public List<DropData> dropItemList = new List<DropData>();

	/// <summary>
	/// Remembers the compose id of the last compose request.
	/// </summary>
	public int composeId;

	public Dictionary<int, int> pickItemCountDic = new Dictionary<int, int>();

	public List<GameObject> curBestItemList = new List<GameObject>();

	/// <summary>
	/// Worn items keyed by item subType; InitBodyList fills keys 0 to 9. Key 0 drives the weapon
	/// and key 3 the clothes.
	/// </summary>
	public Dictionary<int, ItemData> Wear_EquipList = new Dictionary<int, ItemData>();

	/// <summary>
	/// Holds copies of bag items, not the bag's own entries, so later bag edits don't change them.
	/// </summary>
	public List<ItemData> QuickEquipOrUseList = new List<ItemData>();

	/// <summary>
	/// Copies of newly gained items, each holding only the gained amount, waiting to be shown by
	/// the get-item tips panel.
	/// </summary>
	public Queue<ItemData> GetItemList = new Queue<ItemData>();

	public void InitWearList(SpritePlayer player, IList<Msg_ItemData> wearList) {
		// The player's own list is filled first, so RefeshEquip reads the new weapon and clothes
		// from it.
		player.InitWearList(wearList);
		this.RefeshEquip(player, player.Wear_EquipList, true, -1, null);
	}

	public void InitBagList() {
		// The array is newly allocated, so every slot starts null and gets an empty ItemData;
		// afterwards FindBagItem and RemoveItemFromBagList can work on ItemData objects in place.
		this.BagList = new ItemData[BagCellManager.MaxCellNum];
		this.BInitBagMsgFinished = false;
		for (int i = 0; i < this.BagList.Length; i++) {
			if (this.BagList[i] == null) {
				this.BagList[i] = new ItemData();
			}
			else {
				this.BagList[i].Reset();
			}
		}
	}

	public void InitBodyList() {
		this.BInitBodyMsgFinished = false;
		// Resets slots in place rather than replacing them, so any ItemData reference already held
		// for a slot stays valid.
		for (int i = 0; i < 10; i++) {
			if (!this.Wear_EquipList.ContainsKey(i)) {
				this.Wear_EquipList.Add(i, new ItemData());
			}
			else {
				this.Wear_EquipList[i].Reset();
			}
		}
	}

	public void InitBagData() {
		// Only the first CurrentCellNum entries are passed on for sorting, which matches the
		// packed layout.
		ItemHelper.SortBagData(ref this.BagList, this.CurrentCellNum);
		this.BInitBagMsgFinished = true;
		// Both panel refreshes wait for BInitUIFinished; otherwise the panels build from the data
		// later.
		if (this.BInitUIFinished) {
			PanelBase panel = UIControl.GetPanel(Panels.RolePanel);
			RolePanel rolePanel = panel as RolePanel;
			if (null != rolePanel && null != rolePanel.roleBag) {
				rolePanel.roleBag.InitBagInfo();
			}
		}
		if (this.BInitUIFinished) {
			PanelBase panel = UIControl.GetPanel(Panels.StorePanel);
			StorePanel storePanel = panel as StorePanel;
			if (null != storePanel) {
				storePanel.InitBagInfo();
			}
		}
	}

	public void ResetBagList() {
		// The model panel is unloaded before the cell lists of the other managers are cleared.
		if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel)) {
			PanelBase panel = UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel);
			ModelPanel modelPanel = panel as ModelPanel;
			modelPanel.UnLoad(Panels.ModelPanel);
		}
		Singleton<BagCellManager>.Instance.BagCellList.Clear();
		Singleton<EquipCellManager>.Instance.EquipCellList.Clear();
	}

	public void ResetDropList() {
		this.dropItemList.Clear();
	}

	public void SendAskBagMsg() {
		CGAskBag cGAskBag = new CGAskBag();
		SingletonObject<NetManager>.Instance.SendToGameServer(cGAskBag);
		// The flag is cleared as soon as the request goes out, so until the answer arrives readers
		// see the bag as not yet loaded.
		Singleton<BagManager>.Instance.BInitBagMsgFinished = false;
	}

	public void SendAskBodyMsg() {
		CGAskBody cGAskBody = new CGAskBody();
		SingletonObject<NetManager>.Instance.SendToGameServer(cGAskBody);
		Singleton<BagManager>.Instance.BInitBodyMsgFinished = false;
	}

	public void SendWareOnEquipMsg(long itemId, int bindState) {
		// Any bindState other than 1 first asks the player to confirm, and the dress request is
		// sent only from the confirm callback.
		if (bindState != 1) {
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4026)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate() {
				CGDressEquip cGDressEquip = new CGDressEquip();
				cGDressEquip.SetItemId(itemId);
				SingletonObject<NetManager>.Instance.SendToGameServer(cGDressEquip);
			}, null);
		}
		else {
			CGDressEquip cGDressEquip = new CGDressEquip();
			cGDressEquip.SetItemId(itemId);
			SingletonObject<NetManager>.Instance.SendToGameServer(cGDressEquip);
		}
	}

	public void SendTakeOffEquipMsg(long itemId) {
		CGTakeOffEquip cGTakeOffEquip = new CGTakeOffEquip();
		cGTakeOffEquip.SetItemId(itemId);
		SingletonObject<NetManager>.Instance.SendToGameServer(cGTakeOffEquip);
	}

	public void SendUseItemMsg(long itemId, int count) {
		CGUseItem cGUseItem = new CGUseItem();
		cGUseItem.SetItemId(itemId);
		cGUseItem.SetCount(count);
		SingletonObject<NetManager>.Instance.SendToGameServer(cGUseItem);
	}

	public void SendSaleItemMsg(long itemId, int count) {
		CGSaleItem cGSaleItem = new CGSaleItem();
		cGSaleItem.ItemId = itemId;
		SingletonObject<NetManager>.Instance.SendToGameServer(cGSaleItem);
	}

	public void SendItemComposeMsg(long itemId, int composeId, int isAll) {
		// The composing flag and composeId are set before the request goes out, so the server's
		// answer can be matched to them.
		Singleton<BagCellManager>.Instance.isOnComposing = true;
		this.composeId = composeId;
		CGComposeItem cGComposeItem = new CGComposeItem();
		cGComposeItem.ItemId = itemId;
		cGComposeItem.IsAll = isAll;
		SingletonObject<NetManager>.Instance.SendToGameServer(cGComposeItem);
	}

	public void SendExpandBagMsg(int nCellId) {
		CGExpandBag cGExpandBag = new CGExpandBag();
		cGExpandBag.SetOpenBag(nCellId);
		SingletonObject<NetManager>.Instance.SendToGameServer(cGExpandBag);
	}

	public void OnAskBagRetHandle() {
		this.InitBagData();
	}

	public void OnAskBodyRetHandle() {
		this.BInitBodyMsgFinished = true;
		if (this.BInitUIFinished) {
			PanelBase panel = UIControl.GetPanel(Panels.RolePanel);
			RolePanel rolePanel = panel as RolePanel;
			if (null != rolePanel && null != rolePanel.roleBag) {
				rolePanel.roleBag.InitBodyInfo();
			}
		}
	}

	/// <summary>
	/// Handles a swap. The bag item goes into the slot for its subType, and the item that was worn
	/// there goes back into the bag.
	/// </summary>
	public void OnExchangeItemHandle(long ItemIdBag, long ItemIdEquip) {
		ItemData itemData = this.FindBagItem(ItemIdBag);
		if (itemData == null) {
			LogManager.Log("OnExchangeItemHandle, newEquip Obj is NULL!?", LogType.Error);
			return;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("OnExchangeItemHandle, newEquip Item is NULL!?", LogType.Error);
			return;
		}
		int subType = item.subType;
		// An item config with bound 2 makes the item bound as soon as it is worn.
		itemData.inBagOrWareOn = 1;
		if (item.bound == 2) {
			itemData.bindState = 1;
		}
		ItemData itemData2 = new ItemData();
		if (this.Wear_EquipList.ContainsKey(subType)) {
			// The old worn item is copied out before the slot is overwritten. Reversing these two
			// lines would put the new item into the bag twice.
			itemData2.Init(this.Wear_EquipList[subType]);
			this.Wear_EquipList[subType].Init(itemData);
			Singleton<EquipCellManager>.Instance.RefeshEquipCellList(ItemDef.EquipCellClickShowType.Deafult);
			if (subType == 0) {
				PersonControl.Instance.weaponStarLevel = itemData.starLevel;
			}
			else if (subType == 3) {
				PersonControl.Instance.clothesId = itemData.templateId;
			}
		}
		this.RemoveItemFromBagList(itemData.itemId);
		// When the slot was empty, itemData2 keeps itemId 0 and nothing goes back into the bag.
		if (itemData2 != null && itemData2.itemId > 0L) {
			itemData2.inBagOrWareOn = 0;
			ItemHelper.InsertItemIntoBagList(itemData2, ref this.BagList, ref this.CurrentCellNum);
		}
		Singleton<BagCellManager>.Instance.RefeshBagCellList(item.type, item.subType);
		// The old item is passed as oldEquip, so the weapon or clothes refresh can skip a re-equip
		// of the same item id.
		this.RefeshEquip(PersonControl.Instance, this.Wear_EquipList, false, subType, itemData2);
		if (subType == 0) {
			SingletonObject<AudioManager>.Instance.PlaySound(GameDefines.ChangeWeaponSoundID);
		}
		else if (subType > 0 && subType < 10) {
			SingletonObject<AudioManager>.Instance.PlaySound(GameDefines.ChangeEquipSoundID);
		}
		EquipDataModle.Instance.RefreshBodyEquipList();
		EquipDataModle.Instance.GuideInherit(ItemIdBag, ItemIdEquip);
	}

	/// <summary>
	/// Takes a worn item off: it works on a copy of the body item, clears the slot only if it still
	/// holds that id, and inserts the copy into the bag.
	/// </summary>
	public void OnMoveItemHandle(long nItemId, int nMoveDir) {
		ItemData itemData = new ItemData();
		itemData.Init(this.FindBodyItem(nItemId));
		if (itemData == null) {
			LogManager.Log("OnTakeOffEquipHandle, newEquip Obj is NULL!?", LogType.Error);
			return;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("OnTakeOffEquipHandle, newEquip Item is NULL!?", LogType.Error);
			return;
		}
		int subType = item.subType;
		itemData.inBagOrWareOn = 0;
		if (this.Wear_EquipList.ContainsKey(subType) && this.Wear_EquipList[subType].itemId == itemData.itemId) {
			if (subType == 0) {
				PersonControl.Instance.weaponStarLevel = 0;
			}
			this.Wear_EquipList[subType].Reset();
			Singleton<EquipCellManager>.Instance.RefeshEquipCellList(ItemDef.EquipCellClickShowType.Deafult);
		}
		ItemHelper.InsertItemIntoBagList(itemData, ref this.BagList, ref this.CurrentCellNum);
		Singleton<BagCellManager>.Instance.RefeshBagCellList(item.type, item.subType);
		this.RefeshEquip(PersonControl.Instance, this.Wear_EquipList, false, subType, null);
	}

	public void OnUseItemHandle(long itemId, int count, IList<GCUseItemCDVO> cdList) {
		// Each check returns early and leaves the stack untouched. The accept-mission check also
		// opens the mission detail panel as a side effect.
		if (this.CheckAcceptMissionItem(itemId)) {
			return;
		}
		if (this.CheckMusicItem(itemId)) {
			return;
		}
		if (this.CheckSpecialMissionItem(itemId)) {
			return;
		}
		int num = -1;
		int num2 = -1;
		// type and subType stay -1 when the item can't be found, and that pair is then passed to
		// RefeshBagCellList.
		this.UpdateItem(itemId, count, out num, out num2, false);
		// Cooldowns are applied only to items still in the bag, so a stack that was just used up
		// is skipped.
		if (cdList != null) {
			for (int i = 0; i < cdList.Count; i++) {
				ItemData itemData = this.FindBagItem(cdList[i].ItemId);
				if (itemData != null) {
					itemData.cdTime = cdList[i].ItemCD;
				}
			}
		}
		Singleton<BagCellManager>.Instance.RefeshBagCellList(num, num2);
	}

	public void OnUpdateBagListHandle(ItemData data) {
		ItemData itemData = this.FindBagItem(data.itemId);
		ItemData itemData2 = new ItemData();
		itemData2.Init(data);
		if (itemData != null) {
			// The quick list receives the gained amount. Example: 5 in the bag and an update to 8
			// gives a candidate with stackCount 3. This must run before UpdateItem overwrites the
			// bag entry.
			itemData2.stackCount -= itemData.stackCount;
		}
		this.AddItemIntoQuickEquipOrUseList(itemData2, true);
		DressTipPanel dressTipPanel = UIControl.GetPanel("DressTipPanel") as DressTipPanel;
		dressTipPanel.OnQuickEquipOrUsePanelShow();
		int num = -1;
		int num2 = -1;
		this.UpdateItem(data, out num, out num2);
		StorePanel storePanel = UIControl.GetPanel(Panels.StorePanel) as StorePanel;
		// When the store panel exists it rebuilds the bag itself, and the method returns before
		// the cell refresh, the equipment, soul and exam refreshes, the compose update and the
		// get-item event.
		if (null != storePanel) {
			storePanel.InitBagInfo();
			return;
		}
		Singleton<BagCellManager>.Instance.RefeshBagCellList(num, num2);
		EquipDataModle.Instance.RefreshBagEquipList(data);
		Singleton<SoulManager>.Instance.CalSoulRedDotsPos();
		Singleton<ExamManager>.Instance.RefreshRemoveAndFindOut();
		Singleton<BagCellManager>.Instance.UpdateCompose();
		IEvent e = Singleton<EventFactory>.Instance.CreateEventEventGetItem(data.templateId);
		Singleton<EventSystem>.Instance.PushEvent(e);
	}

	public void OnDropItemHandle(long itemId) {
		int num = -1;
		int num2 = -1;
		// With bAllStackCount set the count argument is replaced by the whole stack, so the item
		// always leaves the bag.
		this.UpdateItem(itemId, 0, out num, out num2, true);
		Singleton<BagCellManager>.Instance.RefeshBagCellList(num, num2);
	}

	public void OnExpandBagHandle(int bagNum) {
		TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9554)._CN, Color.green, 0f);
		PersonControl.Instance.bagNum = bagNum;
		// The cell list is rebuilt after bagNum changes, so it picks up the new capacity.
		Singleton<BagCellManager>.Instance.InitBagCellList();
		PanelBase panel = UIControl.GetPanel(Panels.RolePanel);
		RolePanel rolePanel = panel as RolePanel;
		if (null != rolePanel && null != rolePanel.roleBag) {
			rolePanel.roleBag.RefeshMoneyInfo();
		}
	}

	/// <summary>
	/// Linear scan over all slots, including the unused tail; returns the first match or null.
	/// </summary>
	public ItemData FindBagItem(long itemId) {
		ItemData result = null;
		for (int i = 0; i < this.BagList.Length; i++) {
			if (this.BagList[i] != null) {
				if (this.BagList[i].itemId == itemId) {
					result = this.BagList[i];
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Only keys 0 to 9 are searched, the same range InitBodyList creates.
	/// </summary>
	public ItemData FindBodyItem(long itemId) {
		ItemData result = null;
		for (int i = 0; i < 10; i++) {
			if (this.Wear_EquipList.ContainsKey(i)) {
				if (this.Wear_EquipList[i] != null) {
					if (this.Wear_EquipList[i].itemId == itemId) {
						result = this.Wear_EquipList[i];
						break;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// A slot counts as used when it has a template, a positive stack and is not marked worn.
	/// Example: bagNum 40 with 12 such slots returns 28.
	/// </summary>
	public int GetRemainBagCount() {
		int num = 0;
		for (int i = 0; i < this.BagList.Length; i++) {
			if (this.BagList[i] != null) {
				if (this.BagList[i].templateId > 0 && this.BagList[i].stackCount > 0) {
					if (this.BagList[i].inBagOrWareOn != 1) {
						num++;
					}
				}
			}
		}
		return PersonControl.Instance.bagNum - num;
	}

	public GameObject AddOjectBoxItem(Transform parentRoot, int id, int count = 0) {
		// The prefab is loaded from Resources on each call, and the copy is placed at the parent's
		// origin with unit scale.
		GameObject original = Resources.Load("UI/Main/Bag/ObjectBoxItem") as GameObject;
		GameObject result = UnityEngine.Object.Instantiate(original) as GameObject;
		result.transform.parent = parentRoot;
		result.transform.localPosition = Vector3.zero;
		result.transform.localScale = Vector3.one;
		if (null != result) {
			ObjectBoxItem component = result.GetComponent<ObjectBoxItem>();
			component.SetItem(id, count, false, true);
		}
		return result;
	}

	private bool CheckSpecialMissionItem(long itemId) {
		ItemData itemData = this.FindBagItem(itemId);
		if (itemData == null) {
			LogManager.Log("BagManager: CheckMissionItem, ItemData is NULL!?", LogType.Error);
			return false;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("BagManager: CheckMissionItem, Item_tbl is NULL!?", LogType.Error);
			return false;
		}
		if (item.type == (int)ItemDef.ItemType.MISSION) {
			// Mission items of subType 4, 5 or 7 are held back, so OnUseItemHandle doesn't consume
			// them.
			if (item.subType == 4 || item.subType == 5 || item.subType == 7) {
				return true;
			}
		}
		return false;
	}

	private bool CheckMusicItem(long itemId) {
		ItemData itemData = this.FindBagItem(itemId);
		if (itemData == null) {
			LogManager.Log("BagManager: CheckMissionItem, ItemData is NULL!?", LogType.Error);
			return false;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("BagManager: CheckMissionItem, Item_tbl is NULL!?", LogType.Error);
			return false;
		}
		if (item.type == (int)ItemDef.ItemType.USEABLE && item.subType == 13) {
			return true;
		}
		return false;
	}

	private bool CheckAcceptMissionItem(long itemId) {
		ItemData itemData = this.FindBagItem(itemId);
		if (itemData == null) {
			LogManager.Log("BagManager: CheckMissionItem, ItemData is NULL!?", LogType.Error);
			return false;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("BagManager: CheckMissionItem, Item_tbl is NULL!?", LogType.Error);
			return false;
		}
		if (item.type == (int)ItemDef.ItemType.USEABLE && item.subType == 14 && item.missionId > 0) {
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(item.missionId, 1);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes count off a bag stack, or removes the stack when count reaches or exceeds it. Example:
	/// 5 minus 2 leaves 3, and 5 minus 5 removes the entry.
	/// </summary>
	private void UpdateItem(long itemId, int count, out int itemType, out int itemSubType, bool bAllStackCount = false) {
		itemType = -1;
		itemSubType = -1;
		ItemData itemData = this.FindBagItem(itemId);
		if (itemData == null) {
			LogManager.Log("BagManager: UpdateItem, ItemData is NULL!?", LogType.Error);
			return;
		}
		Item item = Config.GetItem(itemData.templateId);
		if (item == null) {
			LogManager.Log("BagManager: UpdateItem, Item_tbl is NULL!?", LogType.Error);
			return;
		}
		if (bAllStackCount) {
			count = itemData.stackCount;
		}
		if (itemData.stackCount > count) {
			itemType = item.type;
			itemSubType = item.subType;
			itemData.stackCount -= count;
		}
		else {
			this.RemoveItemFromBagList(itemId);
			itemType = item.type;
			itemSubType = item.subType;
		}
		// For drugs, the first value of the buff's typePar1 is shown as HUD text: subType 1 uses
		// the red style and 2 the blue; other subtypes show nothing.
		if (item.type == (int)ItemDef.ItemType.DRUGS) {
			SkillBuff skillBuff = Config.GetSkillBuff(item.useResult);
			if (skillBuff != null) {
				int[] typePar = skillBuff.typePar1;
				switch (item.subType) {
				case 1:
					Singleton<HUDTextManager>.Instance.SetText(HUDTextManager.TextType.RedDrug, typePar[0], PersonControl.Instance);
					break;
				case 2:
					Singleton<HUDTextManager>.Instance.SetText(HUDTextManager.TextType.BlueDrug, typePar[0], PersonControl.Instance);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Applies a full server snapshot of one item through UpdateItemEx and reports its type and
	/// subType for the cell refresh; -1 when the item or its config is missing.
	/// </summary>
	private void UpdateItem(ItemData data, out int itemType, out int itemSubType) {
		itemType = -1;
		itemSubType = -1;
		if (data != null) {
			Item item = Config.GetItem(data.templateId);
			if (item != null) {
				this.UpdateItemEx(data, item.name);
				itemType = item.type;
				itemSubType = item.subType;
			}
		}
	}

	private void UpdateItemEx(ItemData itemData, string itemName) {
		ItemData itemData2 = this.FindBagItem(itemData.itemId);
		ItemData itemData3 = new ItemData();
		itemData3.Init(itemData);
		Item item = Config.GetItem(itemData.templateId);
		if (itemData2 != null) {
			// A snapshot with stackCount 0 means the item is gone.
			if (itemData.stackCount == 0) {
				this.RemoveItemFromBagList(itemData.itemId);
			}
			else {
				// A tip is queued only for growth, with just the difference. Example: 5 becoming 8
				// queues 3, while 8 becoming 5 queues nothing and only overwrites.
				if (itemData.stackCount - itemData2.stackCount > 0) {
					itemData3.stackCount -= itemData2.stackCount;
					this.GetItemList.Enqueue(itemData3);
					GetItemTipsPanel getItemTipsPanel = UIControl.GetPanel(Panels.GetItemTipsPanel) as GetItemTipsPanel;
					if (null != getItemTipsPanel) {
						// SetInfo is called only while the panel is hidden; a panel already
						// showing can read the queue itself.
						if (!getItemTipsPanel.IsShown) {
							getItemTipsPanel.SetInfo();
						}
					}
				}
				itemData2.Init(itemData);
			}
		}
		else {
			if (itemData.stackCount > 0) {
				this.GetItemList.Enqueue(itemData3);
				GetItemTipsPanel getItemTipsPanel2 = UIControl.GetPanel(Panels.GetItemTipsPanel) as GetItemTipsPanel;
				if (null != getItemTipsPanel2) {
					if (!getItemTipsPanel2.IsShown) {
						getItemTipsPanel2.SetInfo();
					}
				}
			}
			// An item not yet in the bag is inserted even when its stackCount is 0.
			ItemHelper.InsertItemIntoBagList(itemData, ref this.BagList, ref this.CurrentCellNum);
		}
	}

	private void RemoveItemFromBagList(long itemId) {
		int currentCellNum = this.CurrentCellNum;
		// When the id is not found, currentCellNum stays equal to CurrentCellNum and the next
		// block does nothing.
		for (int i = 0; i < this.CurrentCellNum; i++) {
			if (this.BagList[i].itemId == itemId) {
				currentCellNum = i;
				break;
			}
		}
		if (currentCellNum < this.CurrentCellNum) {
			// Example: CurrentCellNum 5 and a match at 2 copies slots 3 and 4 down to 2 and 3,
			// resets slot 4 and leaves 4 occupied slots.
			for (int j = currentCellNum; j < this.CurrentCellNum - 1; j++) {
				Singleton<BagManager>.Instance.BagList[j].Init(Singleton<BagManager>.Instance.BagList[j + 1]);
			}
			Singleton<BagManager>.Instance.BagList[this.CurrentCellNum - 1].Reset();
			this.CurrentCellNum--;
		}
	}

	/// <summary>
	/// Gathers every bag item with a nonzero id as quick-equip candidates, skipping the one the
	/// main quick-dress widget already shows. bUseAbleItem is false, so only equipment gets in.
	/// </summary>
	public void AddIntoQuickEquipWhenLevelUp() {
		DressTipPanel dressTipPanel = UIControl.GetPanel("DressTipPanel") as DressTipPanel;
		for (int i = 0; i < this.BagList.Length; i++) {
			if (this.BagList[i] != null) {
				if (this.BagList[i].itemId != 0L) {
					if (!(null != dressTipPanel.quickDressInMain) || dressTipPanel.quickDressInMain.GetItemGuidId() != this.BagList[i].itemId) {
						this.AddItemIntoQuickEquipOrUseList(this.BagList[i], false);
						continue;
					}
				}
			}
		}
		dressTipPanel.OnQuickEquipOrUsePanelShow();
	}

	private void AddItemIntoQuickEquipOrUseList(ItemData data, bool bUseAbleItem = false) {
		if (data == null) {
			LogManager.Log("QuickEquipOrUse, Item Obj is NULL!?", LogType.Error);
			return;
		}
		if (data.itemId == 0L) {
			return;
		}
		Item item = Config.GetItem(data.templateId);
		if (item == null) {
			LogManager.Log("QuickEquipOrUse, Item Obj is NULL!?", LogType.Error);
			return;
		}
		// Equipment is added when the player can wear it, it beats the worn piece and it beats any
		// queued piece for the same position. Useable items are added only when the caller asks
		// for them.
		if (item.type == (int)ItemDef.ItemType.EQUIP && data.stackCount > 0) {
			Equip configEquip = ItemHelper.GetConfigEquip(data.templateId);
			if (configEquip == null) {
				LogManager.Log("QuickEquipOrUse, Equip Obj is NULL!?", LogType.Error);
				return;
			}
			if (this.IsAbleToQucikEquip(item, configEquip, data) && this.IsAbleAddToQuickEquipList(configEquip, data)) {
				ItemData itemData = new ItemData();
				itemData.Init(data);
				this.QuickEquipOrUseList.Add(itemData);
			}
		}
		if (item.type == (int)ItemDef.ItemType.USEABLE && data.stackCount > 0 && bUseAbleItem && this.IsAbleToQucikUse(item)) {
			ItemData itemData2 = new ItemData();
			itemData2.Init(data);
			this.QuickEquipOrUseList.Add(itemData2);
		}
	}

	private bool IsAbleToQucikEquip(Item item_tbl, Equip Equip, ItemData data) {
		// A profession of 0 means any career can use the item.
		if (item_tbl.profession != 0 && item_tbl.profession != PersonControl.Instance.careerId) {
			return false;
		}
		if (item_tbl.level > PersonControl.Instance.level) {
			return false;
		}
		// Equal or lower combat power than the piece worn in the same subType slot rejects the
		// candidate.
		if (this.Wear_EquipList[item_tbl.subType] != null) {
			Equip configEquip = ItemHelper.GetConfigEquip(this.Wear_EquipList[item_tbl.subType].templateId);
			if (configEquip != null) {
				int num = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, this.Wear_EquipList[item_tbl.subType], configEquip);
				int num2 = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, data, Equip);
				if (num >= num2) {
					return false;
				}
			}
		}
		return true;
	}

	private bool IsAbleAddToQuickEquipList(Equip Equip, ItemData data) {
		// At most one queued piece per equip position is compared. Example: a queued 100 and a new
		// 120 removes the queued piece and returns true; a new 100 or 90 returns false.
		for (int i = 0; i < this.QuickEquipOrUseList.Count; i++) {
			ItemData itemData = this.QuickEquipOrUseList[i];
			if (itemData != null) {
				Item item = Config.GetItem(itemData.templateId);
				if (item != null) {
					if (item.type == (int)ItemDef.ItemType.EQUIP) {
						Equip configEquip = ItemHelper.GetConfigEquip(itemData.templateId);
						if (configEquip != null) {
							if (configEquip.postion == Equip.postion) {
								int num = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, itemData, configEquip);
								int num2 = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, data, Equip);
								if (num < num2) {
									this.QuickEquipOrUseList.Remove(itemData);
									break;
								}
								return false;
							}
						}
					}
				}
			}
		}
		return true;
	}

	private bool IsAbleToQucikUse(Item item_tbl) {
		// Items with isQuickUse 0 never enter the quick-use list.
		if (item_tbl.isQuickUse == 0) {
			return false;
		}
		if (item_tbl.profession != 0 && item_tbl.profession != PersonControl.Instance.careerId) {
			return false;
		}
		if (item_tbl.level > PersonControl.Instance.level) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Redraws the weapon and the clothes from wearList. With bRefeshAll both are redrawn;
	/// otherwise only equipPos 0 (weapon) or 3 (clothes) does anything.
	/// </summary>
	public void RefeshEquip(SpritePlayer playerObj, Dictionary<int, ItemData> wearList, bool bRefeshAll = false, int equipPos = -1, ItemData oldEquip = null) {
		if (null == playerObj) {
			LogManager.Log("RefeshEquip Failed, PlayerObj is NULL!?", LogType.Warning);
			return;
		}
		PanelBase panel = UIControl.GetPanel(Panels.ModelPanel);
		ModelPanel modelPanel = panel as ModelPanel;
		// The preview model is only updated for the local player, and only while its panel is
		// active.
		if (playerObj.playerId == PersonControl.Instance.playerId) {
			if (null != modelPanel && !modelPanel.gameObject.activeSelf) {
				modelPanel = null;
			}
		}
		else {
			modelPanel = null;
		}
		if (!bRefeshAll) {
			if (equipPos != 0) {
				if (equipPos == 3) {
					this.RefreshClothes(playerObj.careerId, playerObj.sexId, playerObj, wearList[3], oldEquip, modelPanel);
				}
			}
			else {
				this.RefeshWeapon(playerObj.careerId, playerObj.sexId, playerObj, wearList[0], oldEquip, modelPanel);
			}
		}
		else {
			this.RefreshClothes(playerObj.careerId, playerObj.sexId, playerObj, wearList[3], oldEquip, modelPanel);
			this.RefeshWeapon(playerObj.careerId, playerObj.sexId, playerObj, wearList[0], oldEquip, modelPanel);
		}
	}

	/// <summary>
	/// For a DummyBeast the wrapped player dummy is returned, so effects attach to the rider.
	/// </summary>
	private DummyPlayer GetRealDp(SpritePlayer playerObj) {
		DummyPlayer dummyPlayer = playerObj.dummyPlayer;
		if (dummyPlayer is DummyBeast) {
			dummyPlayer = ((DummyBeast)dummyPlayer).PlayerDummy;
		}
		return dummyPlayer;
	}

	private void RefeshWeapon(int careerId, int sexId, SpritePlayer player, ItemData newEquip, ItemData oldEquip, ModelPanel modelPanel) {
		try {
			// An empty slot falls back to the default weapon for this career and sex, with star
			// level 0.
			int num = GameDefines.DefaultWeaponItemIDArr[careerId, sexId];
			int num2 = 0;
			if (newEquip != null && newEquip.itemId > 0L) {
				// Re-equipping the same item id returns before any model change.
				if (oldEquip != null && oldEquip.itemId > 0L && newEquip.itemId == oldEquip.itemId) {
					return;
				}
				Equip configEquip = ItemHelper.GetConfigEquip(newEquip.templateId);
				if (configEquip == null) {
					LogManager.Log("RefeshWeapon Failed, Equip is NULL!?", LogType.Warning);
					return;
				}
				num = configEquip.id;
				num2 = newEquip.starLevel;
				if (player is PersonControl) {
					PersonControl.Instance.weaponStarLevel = newEquip.starLevel;
				}
			}
			// The in-world weapon is not swapped while the dummy is in its music, dazuo or drink
			// state; the preview still updates.
			if (player.dummyPlayer == null || (!player.dummyPlayer.music && !player.dummyPlayer.dazuo && !player.dummyPlayer.drink)) {
				Utility.EquipWeapon(careerId, sexId, num, player.transform, false, num2, player is PersonControl);
			}
			if (null != modelPanel) {
				modelPanel.ChangeWeapon((GameDefines.ProfessionType)careerId, sexId, num, num2);
			}
		}
		catch (UnityException ex) {
			LogManager.Log("RefeshWeapon Failed " + ex.StackTrace, LogType.Warning);
		}
	}

	/// <summary>
	/// Dresses the player in the clothes of slot 3, the career and sex default when it is empty. An
	/// active fashion overrides clothes, so the in-world model keeps it; the preview decides alone.
	/// </summary>
	private void RefreshClothes(int careerId, int sexId, SpritePlayer player, ItemData newEquip, ItemData oldEquip, ModelPanel modelPanel) {
		try {
			int num = 0;
			if (newEquip != null && newEquip.itemId > 0L) {
				// Re-equipping the same item id is a no-op, as for the weapon.
				if (oldEquip != null && oldEquip.itemId > 0L && newEquip.itemId == oldEquip.itemId) {
					return;
				}
				num = newEquip.templateId;
			}
			if (player.fashionId <= 0) {
				Utility.ChangeCloth(num, player, sexId);
			}
			if (null != modelPanel) {
				int texId = 0;
				int meshId = 0;
				Equip configEquip = num > 0 ? ItemHelper.GetConfigEquip(num) : null;
				if (configEquip != null) {
					// Texture and mesh ids are picked by sexId from config arrays, and fall back
					// to 0 when the index is out of range.
					int[] resIds = DConfig.GetIntArray2(configEquip.resid);
					int[] meshResIds = DConfig.GetIntArray2(configEquip.meshResId);
					texId = resIds != null && sexId < resIds.Length ? resIds[sexId] : 0;
					// A mesh id is used only when clothesResourceMode is 1.
					meshId = configEquip.clothesResourceMode == 1 && meshResIds != null && sexId < meshResIds.Length ? meshResIds[sexId] : 0;
				}
				modelPanel.ChangeClothesMesh((GameDefines.ProfessionType)careerId, sexId, texId, meshId, player.playerId);
			}
		}
		catch (UnityException ex) {
			LogManager.Log("RefreshClothes Failed " + ex.StackTrace, LogType.Warning);
		}
	}

	/// <summary>
	/// Re-attaches the given weapon using the stored weaponStarLevel. The in-world model is skipped
	/// only for the music and dazuo states.
	/// </summary>
	public void RefeshWeaponEffect(int equipId) {
		DummyPlayer realDp = this.GetRealDp(PersonControl.Instance);
		if (null == realDp) {
			LogManager.Log("RefeshWeaponEffect Failed, PlayerObj is NULL!?", LogType.Warning);
			return;
		}
		if (!realDp.music && !realDp.dazuo) {
			Utility.EquipWeapon(PersonControl.Instance.careerId, PersonControl.Instance.sexId, equipId, realDp.transform, false, PersonControl.Instance.weaponStarLevel, true);
		}
		PanelBase panel = UIControl.GetPanel(Panels.ModelPanel);
		ModelPanel modelPanel = panel as ModelPanel;
		if (null != modelPanel) {
			modelPanel.ChangeWeapon((GameDefines.ProfessionType)PersonControl.Instance.careerId, PersonControl.Instance.sexId, equipId, PersonControl.Instance.weaponStarLevel);
		}
	}

	public bool AddDropItemData(DropData dropData) {
		if (dropData == null) {
			return false;
		}
		// Duplicates are allowed; only null is rejected.
		this.dropItemList.Add(dropData);
		return true;
	}

	public bool DelDropItemData(DropData dropData) {
		if (dropData == null || !this.dropItemList.Contains(dropData)) {
			return false;
		}
		// Removes the first matching entry only.
		this.dropItemList.Remove(dropData);
		return true;
	}
}
