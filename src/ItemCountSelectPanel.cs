/*
 * Shows a modal panel where the player picks a quantity, either to use a bag item (type 0) or to
 * buy a shop entry (type 1). Awake caches the child widgets and Start wires the buttons; then one
 * of the Init overloads sets the mode, the upper bound maxCount and the labels. The add, reduce
 * and max buttons and the input's submit all lead to OnCountInputValueChange, which clamps
 * CurrentCount to minCount..maxCount, reprices the cost labels and refreshes the item preview. OK
 * sends the use or buy message once its checks pass and then destroys the panel; cancel, or a
 * click on the panel itself, destroys it without sending.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class ItemCountSelectPanel : MonoBehaviour {

	/// <summary>
	/// Child paths under this panel's transform, looked up once in Awake; if a prefab child is
	/// renamed, FindChild returns null and the GetComponent call on it throws.
	/// </summary>
	const string mTitle = "Title/Label";
	const string mBtnOk = "BtnOk";
	const string mBtnMax = "BtnMax";
	const string mBtnNo = "BtnNo";
	const string mBtnReduce = "BtnReduce";
	const string mBtnAdd = "BtnAdd";
	const string mCountLabel = "CountLabel";
	const string mCountInput = "CountInput";
	const string mNameLabel = "NameLabel";
	const string mDescription = "Description";

	const string mCostRoot = "CostRoot";
	const string mMoneyIcon = "CostRoot/MoneyIcon";
	const string mMoneyLabel = "CostRoot/MoneyLabel";
	const string mExMoneyIcon = "CostRoot/ExMoneyIcon";
	const string mExMoneyIconBg = "CostRoot/ExMoneyIcon/Bg";
	const string mExMoneyLabel = "CostRoot/ExMoneyLabel";

	private UILabel titleLabel;		// 标题
	private UIImageButton btnOk;	// 确认按钮
	private UIImageButton btnNo;	// 取消按钮
	private UIImageButton btnMax;	// 最大按钮
	private UIButton btnReduce;	// 减
	private UIButton btnAdd;	// 加
	private UILabel countLabel;		// 数量
	private UIInput countInput;
	
	private UILabel nameLabel;		// 名称
	private UILabel description;	// 描述

	// 商店出售的物品
	private Transform costRoot;
	private UISprite moneyIcon;		
	private UILabel moneyLabel;
	private UITexture exMoneyIcon;
	private UISprite exMoneyIconBg;
	private UILabel exMoneyLabel;

	// 当前物品id
	long itemGuid;
	
	int shopIndex;
	int type;	// 类型 (0:使用 1:购买)
	/// <summary>
	/// Upper bound for the chosen count. The Init overloads set it, InitContent may lower it
	/// further, and the add button wraps past it back to minCount.
	/// </summary>
	int maxCount = 1;
	/// <summary>
	/// Lower bound for the count; nothing in this class changes it from 1.
	/// </summary>
	int minCount = 1;
	/// <summary>
	/// The count sent on OK. The handlers reparse it from countInput, so a non-numeric entry parses
	/// to 0 before it is clamped.
	/// </summary>
	int CurrentCount = 1;
	Shop shop_tbl;
	//选择使用的物品
	ItemData itemData;

	#region MonoBehaviour functions
	void Awake() {
		titleLabel = transform.FindChild(mTitle).GetComponent<UILabel>();

		btnReduce = transform.FindChild(mBtnReduce).GetComponent<UIButton>();
		btnAdd = transform.FindChild(mBtnAdd).GetComponent<UIButton>();
		btnOk = transform.FindChild(mBtnOk).GetComponent<UIImageButton>();
		btnNo = transform.FindChild(mBtnNo).GetComponent<UIImageButton>();
		btnMax = transform.FindChild(mBtnMax).GetComponent<UIImageButton>();
		countInput = transform.FindChild(mCountInput).GetComponent<UIInput>();
		// Only submit is hooked, so typed text is clamped and repriced when the input is
		// submitted, not on each keystroke.
		if (null != countInput) {
			EventDelegate.Add(countInput.onSubmit, OnCountInputValueChange);
		}

		nameLabel = transform.FindChild(mNameLabel).GetComponent<UILabel>();
		description = transform.FindChild(mDescription).GetComponent<UILabel>();

		// 商店出售的物品
		costRoot = transform.FindChild(mCostRoot).GetComponent<Transform>();
		moneyIcon = transform.FindChild(mMoneyIcon).GetComponent<UISprite>();
		moneyLabel = transform.FindChild(mMoneyLabel).GetComponent<UILabel>();
		exMoneyIcon = transform.FindChild(mExMoneyIcon).GetComponent<UITexture>();
		exMoneyIconBg = transform.FindChild(mExMoneyIconBg).GetComponent<UISprite>();
		exMoneyLabel = transform.FindChild(mExMoneyLabel).GetComponent<UILabel>();
	}

	void Start() {
		// Handlers are attached in Start, after Awake has filled the button fields they read.
		UIEventListener.Get(btnReduce.gameObject).onClick += OnBtnReduceClick;
		UIEventListener.Get(btnAdd.gameObject).onClick += OnBtnAddClick;
		UIEventListener.Get(btnOk.gameObject).onClick += OnBtnOkClick;
		UIEventListener.Get(btnNo.gameObject).onClick += OnBtnNoClick;
		UIEventListener.Get(gameObject).onClick += OnBtnNoClick;	// 自己被按下左右也相当于点击取消
		UIEventListener.Get(btnMax.gameObject).onClick += OnBtnMaxClick;
	}
	#endregion

	public void Init(ItemData data) {
		itemData = data;
		itemGuid = data.itemId;
		// Init takes the bound from the total count held of this template, while InitEx uses only
		// this stack's stackCount; InitContent then clamps either one.
		maxCount = ItemHelper.GetItemCount(data.templateId, true);
		type = 0;
		// Use mode hides the whole cost row.
		NGUITools.SetActive(costRoot.gameObject, false);
		titleLabel.text = "使用";
		InitContent();
	}

	public void InitEx(ItemData data) {
		itemData = data;
		itemGuid = data.itemId;
		maxCount = data.stackCount;
		type = 0;
		NGUITools.SetActive(costRoot.gameObject, false);
		titleLabel.text = "使用";
		InitContent();
	}

	/// <summary>
	/// Clamps maxCount to the item's composition value, or forces it to 1 when composition is zero
	/// or negative. For example, holding 30 with composition 10 gives 10, and composition 0 gives
	/// 1. It also rebuilds the skill-exp preview, and it runs again on every count change so the
	/// preview follows CurrentCount.
	/// </summary>
	void InitContent() {
		// Init(int) never sets itemData, so a panel opened only for the shop returns here.
		if (null == itemData) {
			return;
		}

		Item item_tbl = Config.GetItem(itemData.templateId);
		if (null == item_tbl) {
			return;
		}

		if (item_tbl.composition > 0) {
			if (maxCount > item_tbl.composition) {
				maxCount = item_tbl.composition;
			}
		} else {
			maxCount = 1;
		}

		// 技能经验丹
		if (6 == item_tbl.type && 11 == item_tbl.subType) {
			nameLabel.text = "  " + item_tbl.name;
			if (null != description) {
				// A negative index leaves soulData null, so the else branch shows the text from
				// dictionary entry 3065.
				int soulIdx = SoulManager.Instance.GetSoulIndex(SoulManager.Instance.FightSoulId);
				SoulData soulData = null;
				if (soulIdx >= 0) {
					soulData = SoulManager.Instance.SoulsInfo[soulIdx];
				}
				SoulBase soulBase = Config.GetSoulBase(SoulManager.Instance.FightSoulId);
				if (null != soulBase && null != soulData) {
					int beforeExp = 0, afterExp = 0;
					bool levelUp = false;
					description.text = Config.GetDictionary(3063)._CN + soulBase.name + " (Lv." + soulData.Level + ")\n";
					// Passes CurrentCount times soulExp, so 3 pills at 100 each ask TryAddExp
					// about 300 exp. The before and after values are appended only when it returns
					// true.
					if (SoulManager.Instance.TryAddExp(SoulManager.Instance.FightSoulId, CurrentCount * item_tbl.soulExp, out beforeExp, out afterExp, out levelUp)) {
						description.text += string.Format(Config.GetDictionary(3064)._CN, soulBase.name, beforeExp, afterExp);
					}					
				} else {
					description.text = Config.GetDictionary(3065)._CN;
				}
			}			
		}
	}

	/// <summary>
	/// Shop mode picks the sold item from saleItem by careerId - 1, so careerId 1 reads index 0.
	/// maxCount comes from LimitItemList when this shop index is listed there, otherwise from
	/// composition, or 1 when composition is not positive.
	/// </summary>
	public void Init(int shopIndex) {
		this.shopIndex = shopIndex;
		type = 1;

		shop_tbl = Config.GetShop(shopIndex);
		if (null != shop_tbl) {
			// 商店出售物品
			Item persent_item_tbl = Config.GetItem(shop_tbl.saleItem[PersonControl.Instance.careerId - 1]);
			if (null != persent_item_tbl) {
				// 商店出售的物品最大数量仅由玩家可购买的数量和物品的单次购买个数交集决定
				if (ShopManager.Instance.LimitItemList.ContainsKey(shopIndex)) {
					maxCount = ShopManager.Instance.LimitItemList[shopIndex];
				} else {
					maxCount = persent_item_tbl.composition > 0 ? persent_item_tbl.composition : 1;
				}

				nameLabel.text = persent_item_tbl.name;
				nameLabel.color = UIUtility.GetQualityColor(persent_item_tbl.quality);

				// 出售物品 
				moneyLabel.text = GameUtility.GetNumberString(shop_tbl.salePrice);
				Item money_item = Config.GetItem(shop_tbl.moneyType);
				if (null != money_item) {
					moneyIcon.spriteName = money_item.icon;
					// The label turns red when the unit price exceeds the combined count of
					// moneyType and moneyPrefer, e.g. a price of 50 against 30 + 10 held.
					if (shop_tbl.salePrice > ItemHelper.GetItemCount(shop_tbl.moneyType, true) + ItemHelper.GetItemCount(shop_tbl.moneyPrefer, true)) {
						moneyLabel.color = Color.red;
					}
				}

				if (shop_tbl.exchangeItemId > 0) {
					exMoneyLabel.text = shop_tbl.exchangeCount + "";
					Item exMoney_item = Config.GetItem(shop_tbl.exchangeItemId);
					if (null != exMoney_item) {
						exMoneyIcon.mainTexture = ItemHelper.GetIconTexture(exMoney_item);
						if (shop_tbl.exchangeCount > ItemHelper.GetItemCount(shop_tbl.exchangeItemId, true) + ItemHelper.GetItemCount(shop_tbl.exchangeItemPrefer, true)) {
							exMoneyLabel.color = Color.red;
						}
					}
				} else {
					// Without an exchange cost, the second cost slot is blanked, its background is
					// hidden and the money label is shifted 60 units right.
					exMoneyLabel.text = string.Empty;
					exMoneyIcon.mainTexture = null;
					NGUITools.SetActive(exMoneyIconBg.gameObject, false);
					moneyLabel.transform.localPosition += new Vector3(60, 0, 0);
				}
			}
		}
		titleLabel.text = Config.GetDictionary(1179)._CN;
	}

	// 数量减少 
	void OnBtnReduceClick(GameObject button) {
		// A failed parse leaves CurrentCount at 0. The else branch then makes it -1, and
		// OnCountInputValueChange clamps it back to minCount.
		int.TryParse(countInput.value, out CurrentCount);

		// At the lower bound the count wraps to maxCount, so 1 becomes 5 when maxCount is 5.
		if (CurrentCount == minCount) {
			CurrentCount = maxCount;
		} else {
			CurrentCount--;
		}
		countInput.value = CurrentCount.ToString();
		OnCountInputValueChange();
	}
	
	// 数量增加
	void OnBtnAddClick(GameObject button) {
		int.TryParse(countInput.value, out CurrentCount);

		// At or above the bound the count wraps to minCount; the >= test also catches a typed
		// value larger than maxCount.
		if (CurrentCount >= maxCount) {
			CurrentCount = minCount;
		} else {
			CurrentCount++;
		}
		countInput.value = CurrentCount.ToString();
		OnCountInputValueChange();
	}

	void OnBtnMaxClick(GameObject button) {
		CurrentCount = maxCount;
		countInput.value = CurrentCount.ToString();
		OnCountInputValueChange();
	}
	
	// 确认
	void OnBtnOkClick(GameObject button) {
		// Every early return below leaves the panel open so the player can change the count; only
		// a path that completes reaches the destroy at the end.
		if (0 == type) {
			// A soul-exp item is refused while FightSoulId is not positive: the tip is shown and
			// nothing is sent.
			if (UIUtility.IsSoulExpItem(itemData.templateId) && SoulManager.Instance.FightSoulId <= 0) {
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301504)._CN, Color.red);
				return;
			}
			BagManager.Instance.SendUseItemMsg(itemGuid, CurrentCount);
			DressTipPanel dressTips = UIControl.GetPanel("DressTipPanel") as DressTipPanel;
			dressTips.OnNextEquipOrUsePanelShow();
		} else if (1 == type) {
			Shop shop_tbl = Config.GetShop(shopIndex);
			if (null != shop_tbl) {
				// 限购物品
				if (shop_tbl.limitCount[0] > 0 && shop_tbl.limitCount[0] < 5) {
					int numCanBuy = shop_tbl.limitCount[1];
					ShopManager.Instance.LimitItemList.TryGetValue(shop_tbl.id, out numCanBuy);
					if (CurrentCount > numCanBuy) { 
						TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9736)._CN, Color.red);
						return;
					}
				}
				
				// 购买数量 > 可购买数量
				if (CurrentCount > maxCount) {
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9736)._CN, Color.red);
					return;
				}
				// 货币是否足够
				int count = ItemHelper.GetItemCount(shop_tbl.moneyType, true);
				count += ItemHelper.GetItemCount(shop_tbl.moneyPrefer, true);
				if (count < shop_tbl.salePrice * CurrentCount) {
					Item tempItem = Config.GetItem(shop_tbl.moneyType);
					if (null != tempItem) {
						// The tip's dictionary entry depends on whether the currency item has the
						// VIRTUAL type.
						int dicId = tempItem.type == (int)ItemDef.ItemType.VIRTUAL ? 9734 : 9743;
						TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(dicId)._CN + tempItem.name, shop_tbl.salePrice * CurrentCount), Color.red);
						return;
					}
				}
				//兑换物品
				if(shop_tbl.exchangeItemId > 0){
					count = ItemHelper.GetItemCount(shop_tbl.exchangeItemId, true);
					count += ItemHelper.GetItemCount(shop_tbl.exchangeItemPrefer, true);
					if (count < shop_tbl.exchangeCount * CurrentCount) {
						Item tempItem = Config.GetItem(shop_tbl.exchangeItemId);
						if (null != tempItem) {
							TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9735)._CN + tempItem.name, shop_tbl.exchangeCount * CurrentCount), Color.red);
							return;
						}
					}

				}

				// 背包格子满了不能购物
				if (BagManager.Instance.CurrentCellNum >= PersonControl.Instance.bagNum) {
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9732)._CN, Color.red);
					return;
				}
	
				ShopManager.Instance.SendBuyItemMsg(shopIndex, CurrentCount);
			}
		}

		// DestroyImmediate removes the panel at once, before BagTipsManager is told to clear its
		// tips.
		DestroyImmediate(gameObject);
		BagTipsManager.Instance.OnDestoryTipsObj(true);
	}
	
	void OnBtnNoClick(GameObject button) {		
		DestroyImmediate(gameObject);
	}

	/// <summary>
	/// Clamps in two steps and writes back to the input only when a bound was hit; "0" becomes 1,
	/// and "99" becomes 10 when maxCount is 10. In shop mode it then shows the totals for both
	/// costs, red when above the combined holdings and white otherwise. Finally it reruns
	/// InitContent.
	/// </summary>
	void OnCountInputValueChange() {
		int.TryParse(countInput.value, out CurrentCount);
		if (CurrentCount < minCount) {
			CurrentCount = minCount;
			countInput.value = CurrentCount.ToString();
		}

		if (CurrentCount > maxCount) {
			CurrentCount = maxCount;
			countInput.value = CurrentCount.ToString();
		}

		if (1 == type && null != shop_tbl) {
			int curMoney = shop_tbl.salePrice * CurrentCount;
			moneyLabel.text = curMoney + "";
			if (curMoney > ItemHelper.GetItemCount(shop_tbl.moneyType, true) + ItemHelper.GetItemCount(shop_tbl.moneyPrefer, true)) {
				moneyLabel.color = Color.red;
			} else {
				moneyLabel.color = Color.white;
			}

			if (shop_tbl.exchangeItemId > 0) {
				curMoney = shop_tbl.exchangeCount * CurrentCount;
				exMoneyLabel.text = curMoney + "";
				if (curMoney > ItemHelper.GetItemCount(shop_tbl.exchangeItemId, true) + ItemHelper.GetItemCount(shop_tbl.exchangeItemPrefer, true)) {
					exMoneyLabel.color = Color.red;
				} else {
					exMoneyLabel.color = Color.white;
				}
			}
		}

		InitContent();
	}
}
