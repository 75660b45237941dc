/*
 * Shows the player's owned cards grouped by card type. On the first Show it sorts CardManager's
 * card list into dic by each card's configured type, then builds one tab per type plus a leading
 * tab 0 for all cards. RefreshCur stores the chosen type and rebuilds the right-hand grid, reusing
 * the pooled CardInfoItem objects in curCards. The owned-only toggle, and a refresh flag that
 * CardPanel sets while this panel is hidden, both lead back into RefreshCur. The resolve button
 * asks CardManager how much the surplus cards would yield.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class CardInfoPanel : PanelBase {
	/// <summary>
	/// Owned-only filter: when on, createCardInfos drops cards whose Num is zero or less.
	/// </summary>
	UIToggle toggleOnly;

	GameObject typePrefab;
	GameObject infoItemPrefab;

	UIProgressBar bar;
	UIScrollView scrollView;

	string leftGridPath = "Left/ScrollView/Grid";
	string rightGridPath = "Right/ScrollView/Grid";
	string scrollViewPath = "Right/ScrollView";
	string barPath = "Right/Bar";
	string btnRosolvePath = "BtnResolve";
	string toggleOnlyPath = "ToggleHave";

	bool isInitCardsFirst = true;

	Vector3 originPos = Vector3.zero;

	/// <summary>
	/// Maps a card type id to the owned cards of that type. InitItems fills it once, on the first
	/// Show, and createCardInfos reads from it.
	/// </summary>
	Dictionary<int,List<Msg_CardItem>> dic = new Dictionary<int, List<Msg_CardItem>>();

	bool isFirst = true;

	public int curChoseType{get;set;}

	/// <summary>
	/// Column spacing and second-row offset for the right grid: card i sits at column i/2 and row
	/// i%2.
	/// </summary>
	float x = 173f;
	float yDown = -195f;

	/// <summary>
	/// Pool of spawned card cells, grown on demand and reused. Cells beyond the current list are
	/// deactivated, not destroyed.
	/// </summary>
	List<CardInfoItem> curCards = new List<CardInfoItem>();

	/// <summary>
	/// Set by CardPanel when card data changes while this panel is hidden. Show consumes it and
	/// rebuilds the list.
	/// </summary>
	public bool refresh {get;set;}

	float xPos = -30f;

	/// <summary>
	/// Registers child widgets by path so that later FindSubObject calls in Start, InitItems and
	/// createCardInfos can find them. CardPanel calls this before the first Show.
	/// </summary>
	public override void Init(){
		base.Init();
		this.AddSubObject<UIGrid>(leftGridPath);
		this.AddSubObject<Transform>(rightGridPath);
		bar = this.AddSubObject<UIProgressBar>(barPath);
		scrollView = this.AddSubObject<UIScrollView>(scrollViewPath);
		toggleOnly = this.AddSubObject<UIToggle>(toggleOnlyPath);
		this.AddSubObject<UIButton>(btnRosolvePath);

		typePrefab = Resources.Load(CardManager.Instance.cardTypeItemPath) as GameObject;
		infoItemPrefab = Resources.Load(CardManager.Instance.cardInfoItemPath) as GameObject;

		refresh = false;
	}

	/// <summary>
	/// Selects type 1 as the default and hooks up the toggle and resolve-button handlers.
	/// </summary>
	void Start(){
		curChoseType = 1;

		if(toggleOnly != null){
			EventDelegate.Add(toggleOnly.onChange,OnToggleOnlyChange);
		}

		UIButton resolveButton = this.FindSubObject<UIButton>(btnRosolvePath);
		if(resolveButton != null){
			EventDelegate.Add(resolveButton.onClick,OnBtnResolveClick);
		}
	}

	/// <summary>
	/// Groups CardManager.cardItems by CardBase.cardType, skipping null items and ids with no
	/// CardBase, then spawns the type tabs. It stops early with no tabs when the card_type constant
	/// or the tab prefab is missing.
	/// </summary>
	void InitItems(){
		UIGrid mGrid = this.FindSubObject<UIGrid>(leftGridPath);

		Constant cons = Config.GetConstant("card_type");
		if(cons == null){
			return;
		}

		for(int i = 0; i < CardManager.Instance.cardItems.Count; i ++){
			Msg_CardItem item = CardManager.Instance.cardItems[i];
			if(item != null){
				CardBase cb = Config.GetCardBase(item.Id);
				if(cb == null){
					continue;
				}
				if(dic.ContainsKey(cb.cardType)){
					dic[cb.cardType].Add(item);
				}
				else{
					var list = new List<Msg_CardItem>();
					list.Add(item);
					dic.Add (cb.cardType,list);
				}
			}
		}

		var dicKeys = new List<int>(dic.Keys);

		var typePrefab = Resources.Load(CardManager.Instance.cardTypeItemPath) as GameObject;
		if(typePrefab == null){
			return;
		}
		int dicIndex = 0;
		// Makes one more tab than there are types. Tab 0 is the all-cards view, which
		// createCardInfos handles by merging every list; tabs 1..n take dicKeys in order. For
		// example, types {2,5} give tabs 0, 2 and 5.
		for(int i = 0;i < dicKeys.Count + 1;i ++){
			var child = NGUITools.AddChild(mGrid.gameObject,typePrefab);
			if(child != null){
				CardTypeItem typeItem = child.GetComponent<CardTypeItem>();
				if(typeItem != null){
					if(i == 0){
						typeItem.Init(0);
					}
					else{
						typeItem.Init(dicKeys[dicIndex]);
						dicIndex ++;
					}
				}
			}
		}
		mGrid.repositionNow = true;
		mGrid.Reposition();

	}

	/// <summary>
	/// Entry point for tab clicks, toggle changes and CardPanel refreshes. The rebuild runs as a
	/// coroutine.
	/// </summary>
	public void RefreshCur(int curType){
		curChoseType = curType;
		StartCoroutine(createCardInfos());		
	}

	/// <summary>
	/// Builds the card list for curChoseType, filters and sorts it, then maps it onto the pooled
	/// cells. All the work happens before the single yield, so the coroutine finishes in its first
	/// step.
	/// </summary>
	IEnumerator createCardInfos(){
		Transform grid = this.FindSubObject<Transform>(rightGridPath);
		
		var list = new List<Msg_CardItem>();
		if(curChoseType == 0){
			var keys = new List<int>(dic.Keys);
			for (int i = 0;i < keys.Count ; i ++){
				var childList = dic[keys[i]];
				for (int j = 0;j < childList.Count; j ++ ){
					list.Add(childList[j]);
				}
			}
		}
		else{
			// A type with no entry in dic (no tab made by InitItems) yields an empty list.
			List<Msg_CardItem> listTemp;
			if(!dic.TryGetValue(curChoseType, out listTemp)){
				listTemp = new List<Msg_CardItem>();
			}
			for(int i = 0;i < listTemp.Count;i ++){
				list.Add(listTemp[i]);

			}
		}

		if(toggleOnly.value){
			// Walks backwards so that RemoveAt does not shift entries not yet visited.
			for(int i = list.Count -1;i >= 0 ;i --){
				if(list[i].Num <= 0){
					list.RemoveAt(i);
				}
			}
		}


		list.Sort(CardCompare);

		// When there are enough pooled cells, fills the first list.Count of them and hides the
		// rest. Position example: i=5 gives x = 2*173 = 346 and y = 1*-195 = -195.
		if(list.Count <= curCards.Count){

			for(int i = 0;i < list.Count;i ++){
				NGUITools.SetActive(curCards[i].gameObject,true);
				curCards[i].SetUI(list[i]);
				curCards[i].transform.localPosition = new Vector3((i/2) * x, (i % 2) * yDown, 0);
			}

			for(int i = list.Count;i < curCards.Count;i ++){
				NGUITools.SetActive(curCards[i].gameObject,false);
			}
		}
		else{
			for(int i = 0;i < curCards.Count;i ++){
				NGUITools.SetActive(curCards[i].gameObject,true);
				curCards[i].transform.localPosition = new Vector3((i/2) * x, (i % 2) * yDown, 0);
				curCards[i].SetUI(list[i]);
			}

			// Only the shortfall is instantiated and appended to the pool, so later rebuilds reuse
			// these cells.
			for(int i = curCards.Count; i < list.Count; i ++){
				GameObject childCard = NGUITools.AddChild(grid.gameObject,infoItemPrefab);
				if(childCard != null){
					var item = childCard.GetComponent<CardInfoItem>();
					item.Init();
					item.SetUI(list[i]);
					item.transform.localPosition = new Vector3((i/2) * x, (i % 2) * yDown, 0);
					curCards.Add(item);
				}
			}
		}
		
		// Scrolls back to the start so the new list is seen from its first card.
		scrollView.ResetPosition();

		yield return null;
	}

	void setBarValue(){
		bar.value = 0.01f;
	}

	/// <summary>
	/// ResolveRemainCard sums the resolve value of every surplus card. A result of zero or less
	/// shows a red floating tip; otherwise CardPanel opens the resolve panel with type 1, id 0 and
	/// that total.
	/// </summary>
	void OnBtnResolveClick(){
		var num = CardManager.Instance.ResolveRemainCard();
		if(num <= 0){
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(301824)._CN,Color.red,0);
			return;
		}
		var panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
		if(panel != null){
			panel.ShowResolvePanel(1,0,num);
		}
	}

	void OnToggleOnlyChange(){
		RefreshCur(curChoseType);
	}


	/// <summary>
	/// Sort order is higher Num first, then lower quality, then lower Id. Pairs with a null item or
	/// with no CardBase compare as equal.
	/// </summary>
	public int CardCompare(Msg_CardItem a,Msg_CardItem b){
		if(a == null || b == null){
			return 0;
		}
		CardBase ca = Config.GetCardBase(a.Id);
		CardBase cb = Config.GetCardBase(b.Id);
		if(ca == null || cb == null){
			return 0;
		}

		if(b.Num > a.Num){
			return 1;
		}
		else if(b.Num < a.Num){
			return -1;
		}
		else{
			if(ca.quality > cb.quality){
				return 1;
			}
			else if(ca.quality < cb.quality){
				return -1;
			}
			else{
				if(a.Id > b.Id){
					return 1;
				}
				else if(a.Id < b.Id){
					return -1;
				}
				else{
					return 0;
				}
			}
		}
	}

	/// <summary>
	/// The first Show builds the tabs, and a pending refresh then rebuilds the card list.
	/// </summary>
	public override void Show(bool active){
		base.Show(active);
		if(isFirst){
			isFirst = false;
			InitItems();
		}

		if(refresh){
			RefreshCur(curChoseType);
			refresh = false;
		}
	}

	public override void Hide(bool disable){
		base.Hide(disable);
	}


}
