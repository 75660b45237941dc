/*
 * Hosts the card screens as three tabs. On first selection, each toggle's change handler
 * instantiates its sub-panel prefab from CardManager's resource path as a child at subPos, then
 * shows or hides it as the toggle turns on or off. The static openType picks which toggle Show
 * switches on. The Refresh methods pass data updates to the sub-panels: a visible panel is redrawn
 * at once, and a hidden one gets its refresh flag set so it redraws on its next Show. The detail
 * and resolve popups are created the same lazy way and reused.
 */
using UnityEngine;
using selnero.message;

public enum cardOpenType{
	info,group,shop,
}

public class CardPanel : PanelBase {

	public static cardOpenType openType = cardOpenType.info;

	public CardInfoPanel infoPanel{get;set;}
	public CardGroupPanel groupPanel{get;set;}
	public CardShopPanel shopPanel{get;set;}
	public CardDetailInfo detailPanel {get;set;}
	public CardResolvePanel resolvePanel{get;set;}

	UIToggle toggleInfo;
	UIToggle toggleGroup;
	UIToggle toggleShop;
	UISprite groupTips;

	string mBtnClose = "0_Bg/2_BtnClose";
	string mTitleBtnInfo = "TitleBtns/Btn1";
	string mTitleBtnGroup = "TitleBtns/Btn2";
	string mTitleBtnShop = "TitleBtns/Btn3";

	string mBtnGroupTips = "TitleBtns/Btn2/Tip";

	Vector3 subPos = new Vector3 (-14.77f, 15.28f, 0);

	/// <summary>
	/// Adds the toggle handlers here so they are in place before Show calls choseToggle.
	/// RefreshGroupTips runs once to set the group tab badge.
	/// </summary>
	public override void Init(){
		base.Init();

		this.AddSubObject<UIButton> (mBtnClose);
		toggleInfo = this.AddSubObject<UIToggle> (mTitleBtnInfo);
		EventDelegate.Add(toggleInfo.onChange,OnToggleInfoChange);
		toggleGroup = this.AddSubObject<UIToggle> (mTitleBtnGroup);
		EventDelegate.Add(toggleGroup.onChange,OnToggleGroupChange);
		toggleShop = this.AddSubObject<UIToggle> (mTitleBtnShop);
		EventDelegate.Add(toggleShop.onChange,OnToggleShopChange);

		groupTips = this.AddSubObject<UISprite> (mBtnGroupTips);

		RefreshGroupTips();
	}

	/// <summary>
	/// Setting the toggle from openType fires that tab's change handler, which builds or shows its
	/// sub-panel.
	/// </summary>
	public override void Show(bool active){
		UIUtility.SwitchUI(false, false);
		base.Show (active);
		choseToggle();
		
	}

	public override void Hide(bool disable){
		base.Hide (disable);
		
	}

	public override void UnLoad(string panelName){
		base.UnLoad (panelName);
	}

	void Start(){
		var closeBtn = this.FindSubObject<UIButton>(mBtnClose);
		if(closeBtn != null){
			EventDelegate.Add(closeBtn.onClick,OnBtnCloseClick);
		}
	}

	public void choseToggle(){
		switch(openType){
			case cardOpenType.info:
				toggleInfo.value = true;
				break;
			case cardOpenType.group:
				toggleGroup.value = true;
				break;
			case cardOpenType.shop:
				toggleShop.value = true;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// A missing info panel means the tab was never opened, so there is nothing to refresh; it
	/// reads the current card list when first shown.
	/// </summary>
	public void RefreshCardInfo(){
		if(infoPanel == null){
			return;
		}
		if(!infoPanel.IsShown){
			infoPanel.refresh = true;
			return;
		}
		infoPanel.RefreshCur(infoPanel.curChoseType);
	}

	/// <summary>
	/// A group refresh redraws both the left list and the currently targeted group type.
	/// </summary>
	public void RefreshCardGroup(){
		if(groupPanel == null){
			return;
		}
		if(!groupPanel.IsShown){
			groupPanel.refresh = true;
			return;
		}
		groupPanel.RefreshLeftItems();
		groupPanel.RefreshCur(CardManager.Instance.curTargetGroupType);
	}

	/// <summary>
	/// The detail panel refreshes only while visible; it has no deferred refresh flag.
	/// </summary>
	public void RefreshDetialPanel(){
		if(detailPanel != null && detailPanel.IsShown){
			detailPanel.RefreshNum();
		}
	}

	public void RefreshCardShop(){
		if(shopPanel == null){
			return;
		}
		if(!shopPanel.IsShown){
			shopPanel.refresh = true;
			return;
		}
		shopPanel.Refresh();
	}

	/// <summary>
	/// Unloads this whole panel, then calls SwitchUI with (false, true), the counterpart of the
	/// call in Show.
	/// </summary>
	void OnBtnCloseClick(){
		UnLoad(Panels.CardPanel);
		UIUtility.SwitchUI(false, true);
	}

	/// <summary>
	/// Runs on both on and off changes: on builds the info panel once and shows it, and off hides
	/// it. Init runs before the first Show so the sub-panel's widgets are registered.
	/// </summary>
	void OnToggleInfoChange(){
		if(toggleInfo.value){
			if(infoPanel != null){
				infoPanel.Show(true);
			}
			else{
				var cardInfo = Resources.Load(CardManager.Instance.cardInfoPanelPath) as GameObject;
				if (cardInfo != null) {
					var child = NGUITools.AddChild (gameObject, cardInfo);
					if(child != null){
						child.transform.localPosition = subPos;
						infoPanel = child.GetComponent<CardInfoPanel>();
						infoPanel.Init();
						infoPanel.Show(true);
					}
				}
			}
		}
		else{
			if(infoPanel != null){
				infoPanel.Hide(true);
			}
		}
	}

	/// <summary>
	/// Same lazy build and show/hide pattern as the info tab, for the group panel.
	/// </summary>
	void OnToggleGroupChange(){
		if(toggleGroup.value){
			if(groupPanel != null){
				groupPanel.Show(true);
			}
			else{
				var cardInfo = Resources.Load(CardManager.Instance.cardGroupPanelPath) as GameObject;
				if (cardInfo != null) {
					var child = NGUITools.AddChild (gameObject, cardInfo);
					if(child != null){
						child.transform.localPosition = subPos;
						groupPanel = child.GetComponent<CardGroupPanel>();
						groupPanel.Init();
						groupPanel.Show(true);
					}
				}
			}
		}
		else{
			if(groupPanel != null){
				groupPanel.Hide(true);
			}
		}
	}

	/// <summary>
	/// Same pattern again, for the shop panel that CardManager.onTick and RefreshCardShop reach.
	/// </summary>
	void OnToggleShopChange(){
		if(toggleShop.value){
			if(shopPanel != null){
				shopPanel.Show(true);
			}
			else{
				var cardInfo = Resources.Load(CardManager.Instance.cardShopPath) as GameObject;
				if (cardInfo != null) {
					var child = NGUITools.AddChild (gameObject, cardInfo);
					if(child != null){
						child.transform.localPosition = subPos;
						shopPanel = child.GetComponent<CardShopPanel>();
						shopPanel.Init();
						shopPanel.Show(true);
					}
				}
			}
		}
		else{
			if(shopPanel != null){
				shopPanel.Hide(true);
			}
		}
	}

	/// <summary>
	/// Creates the detail popup on first use, then shows it and fills it with the item.
	/// </summary>
	public void ShowDetail(Msg_CardItem item){
		if(detailPanel == null){
			var prefab = Resources.Load(CardManager.Instance.cardInfoDetialPanelPath) as GameObject;
			if(prefab != null){
				var child = NGUITools.AddChild(gameObject,prefab);
				child.transform.localPosition = subPos;
				if(child != null){
					detailPanel = child.GetComponent<CardDetailInfo>();
					detailPanel.Init();
				}
			}
		}
		detailPanel.Show(true);
		detailPanel.SetInfo(item);
	}

	/// <summary>
	/// SetInfo runs before Show in both branches. CardInfoPanel's resolve button calls this with
	/// type 1, id 0 and the total in onceNum.
	/// </summary>
	public void ShowResolvePanel(int type,int id,int onceNum = 0){
		if(resolvePanel != null){
			resolvePanel.SetInfo(type,id,onceNum);
			resolvePanel.Show(true);
		}
		else{
			var prefab = Resources.Load(CardManager.Instance.cardResolvePath) as GameObject;
			if(prefab != null){
				var child = NGUITools.AddChild(gameObject,prefab);
				child.transform.localPosition = subPos;
				resolvePanel = child.GetComponent<CardResolvePanel>();
				resolvePanel.Init();
				resolvePanel.SetInfo(type,id,onceNum);
				resolvePanel.Show(true);
			}
		}
	}

	/// <summary>
	/// The badge on the group tab shows when any group has Status -1. The group panel's own item
	/// tips are refreshed too once that panel exists.
	/// </summary>
	public void RefreshGroupTips(){
		var flag = CardManager.Instance.HaveCardGroupCanActive();
		if(null != groupTips){
			groupTips.gameObject.SetActive(flag);
		}

		if(groupPanel != null){
			groupPanel.RefreshGroupItemTip();
		}
	}
}
