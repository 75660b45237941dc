/*
 * Holds the client-side card state in a lazily created singleton: owned cards, card groups, shop
 * items and refresh counters, plus the resource paths the card panels load. The constructor seeds
 * the group open levels, the shop refresh cost and the copy refresh settings from config
 * constants. Each request method builds one CG message and sends it to the game server. The
 * remaining methods derive values from the lists, such as the surplus cards beyond what
 * unactivated groups need, their total resolve value, and summed group attributes.
 */
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class CardAttr{
	public int attrType;
	public int attrValue;
}

public class CardManager {
	/// <summary>
	/// Reached only through Instance. If card_group_type is missing, it returns at once, so openLv
	/// and the refresh fields keep their defaults and card_copy is never read, leaving
	/// ingotRefreshArray null.
	/// </summary>
	private CardManager(){
		Constant cons = Config.GetConstant("card_group_type");
		if(cons == null){
			return ;
		}
		openLv = cons.constant7;
		curTargetGroupType = 1;
		refreshIngotType = cons.constant2;
		refreshIngotNum = (int)cons.constant3;

		Constant consCopy = Config.GetConstant("card_copy");
		if(consCopy != null){
			freeTimes = consCopy.constant2;
			ingotRefreshArray = consCopy.constant7;
		}
	}

	public string cardInfoPanelPath = "UI/Main/Card/CardInfoPanel";
	public string cardGroupPanelPath = "UI/Main/Card/CardGroupPanel";
	public string cardShopPath = "UI/Main/Card/CardShop";
	public string cardInfoDetialPanelPath = "UI/Main/Card/CardInfoDetialPanel";
	public string groupDetailItemPath = "UI/Main/Card/GroupDetailItem";
	public string cardTypeItemPath = "UI/Main/Card/CardTypeItem";
	public string cardInfoItemPath = "UI/Main/Card/CardInfoItem";
	public string cardGroupTypeItemPath = "UI/Main/Card/CardGroupTypeItem";
	public string cardGroupExoItemPath = "UI/Main/Card/CardGroupExoItem";
	public string cardShopCellPath = "UI/Main/Card/CardShopCell";
	public string cardResolvePath = "UI/Main/Card/CardResolvePanel";

	public string[] cardTypeNames = {"tianshuUI04_zuobiao_QB_01","tianshuUI04_zuobiao_FR_01","tianshuUI04_zuobiao_YH_01",
		"tianshuUI04_zuobiao_YL_01","tianshuUI04_zuobiao_JG_01","tianshuUI04_zuobiao_SM_01"};


	public string[] cardTypeBgNames = {"tianshuUI04_zuobiao_FR_05","tianshuUI04_zuobiao_YH_05","tianshuUI04_zuobiao_YL_05",
		"tianshuUI04_zuobiao_JG_05","tianshuUI04_zuobiao_SM_05"};

	//所有已拥有的卡牌
	public List<Msg_CardItem> cardItems = new List<Msg_CardItem>();
	//所有卡组
	public List<Msg_CardGroupItem> cardGroupItems = new List<Msg_CardGroupItem>();

	public Dictionary<int,Msg_CardShopItem> shopItems = new Dictionary<int, Msg_CardShopItem>();

	//开放的卡牌组等级
	public int[] openLv;
	//卡组界面选中的类型
	public int curTargetGroupType = 1;
	//指定卡组的id
	public int curTargetGroupId = 1;

	public int openStatus;

	//刷新CD时间
	public int refreshCD;
	public int refreshIngotType;
	public int refreshIngotNum;

	public int nextTime;				//下次进入时间
	public int refreshType;				//遇到刷新时的类型
	public int freeTimes;			//免费刷新卡牌的次数
	public int[] ingotRefreshArray;		//元宝刷新的消耗相关信息

	public int curCopyId;				//当前卡牌副本id
	public int cutTimes;      		//当前已刷新次数
	private static CardManager instance = null;
	public static CardManager Instance {
        get {
            if (instance == null) {
                instance = new CardManager ();
            }
            return instance;
		}
	}	

	//tick
	public void onTick(){
		if(refreshCD > 0){
			refreshCD --;
			if(refreshCD == 0){
				var cardPanel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
				if(cardPanel != null && cardPanel.shopPanel != null){
					cardPanel.shopPanel.RefreshBtn();
				}
			}
		}
	}

	//得到当前刷新消耗
	public int getCurRefreshMoney(){
		// Refreshes are free while cutTimes is below freeTimes. After that, the paid refresh count
		// indexes ingotRefreshArray, capped at its last entry. For example, freeTimes 2 and
		// cutTimes 4 give times 2 and cost ingotRefreshArray[2], or the last entry if the array
		// has two or fewer entries.
		if (freeTimes > cutTimes) {
			return 0;
		}
		int times = cutTimes - freeTimes;
		int result = 0;
		
		if (times >= ingotRefreshArray.Length) {
			result = ingotRefreshArray [ingotRefreshArray.Length - 1];
		} else {
			result = ingotRefreshArray [times];
		}
		return result;
	}

	//发送获取信息
	public void GetCardInfo(){
		var mCG = new CGGetCardInfo();
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	//发送刷新商店
	public void RefreshCardShop(){
		var mCG = new CGRefreshCardShop();
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}
	
	//激活卡组
	public void ActiveCardGroup(int groupId){
		var mCG = new CGActiveCardGroup();
		mCG.Id = groupId;
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	//购买
	public void BuyCard(int shopId,int grid) {
		var mCG = new CGBuyCard ();
		mCG.SetId (shopId);
		mCG.SetGrid (grid);
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	public void ResolveCard(int resolveType,int cardId,int num){
		var mCG = new CGResoveCard();
		mCG.ResolveType = resolveType;
		mCG.CardId = cardId;
		mCG.CardNum = num;
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	//获得卡牌副本的信息
	public void GetCardCopyInfo(){
		var mCG = new CGGetCardCopyInfo();
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	public void RefreshCardCopy(){
		var mCG = new CGRefreshCardCopyInfo();
		SingletonObject<NetManager>.Instance.SendToGameServer(mCG);
	}

	/// <summary>
	/// Sums the attributes of active groups (Status 1 or more), keyed by attribute id; attr id 0
	/// marks an empty slot. The first group to contribute an attribute sets its attrType, and later
	/// ones only add value. For example, two active decks each granting attr 3 worth 50 give one
	/// entry worth 100.
	/// </summary>
	public Dictionary<int,CardAttr> calAttrDic(List<Msg_CardGroupItem> list){
		var dic = new Dictionary<int,CardAttr>();
		for (int i = 0;i < list.Count; i ++){
			if(list[i].Status < 1){
				continue;
			}

			var deck = Config.GetCardDeck(list[i].Id);
			if(deck == null){
				continue;
			}

			for(int j = 0;j < deck.attr.Length;j ++){
				if(deck.attr[j] == 0){
					continue;
				}
				if(dic.ContainsKey(deck.attr[j])){
					var attr = dic[deck.attr[j]];
					attr.attrValue += deck.attrValue[j];
				}
				else{
					
					var attr = new CardAttr();
					attr.attrType = deck.attrType[j];
					attr.attrValue = deck.attrValue[j];
					dic.Add(deck.attr[j],attr);
				}

			}
		}

		return dic;
	}
	/// <summary>
	/// Builds space-separated text for one group's attributes, whatever the group's status.
	/// </summary>
	public string _AddAttrByOneGroup(Msg_CardGroupItem item)
	{
		var deck = Config.GetCardDeck(item.Id);
		if(deck == null){
			return string.Empty;
		}
		string res = string.Empty;
		for(int i = 0; i < deck.attr.Length; i ++)
		{
			if(0 == deck.attr[i]) continue;
			
			res += _AddAttrPanelValue(deck.attr[i], deck.attrType[i], deck.attrValue[i]) + " ";
		}
		
		return res;
	}
	
	/// <summary>
	/// Takes the name from dictionary entry 9200 + attrName. attrType 1 appends a flat value and 0
	/// a per-mille value shown as a percent (125 becomes +12.5%); other types give the name alone.
	/// </summary>
	public string _AddAttrPanelValue(int attrName, int attrType, int attrValue)
	{
		string result = "";
		int dicNum = 9200+attrName;
		string nameStr = Config.GetDictionary(dicNum)._CN;
		result += nameStr;
		//数值
		if(attrType == 1)
			result += "+"+ attrValue;
		//百分比
		else if(attrType == 0)
			result +="+"+attrValue/10.0f +"%";
		
		return result;
	}
	//得到某张卡需要的数量
	public int getResolveNum(int cardId){
		var cb = Config.GetCardBase(cardId);
		if(cb == null){
			return 0;
		}
		int num = 0;
		var temp = cb.aimGroup.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
		for(int i = 0;i < temp.Length;i ++){
 			for(int j = 0;j < cardGroupItems.Count;j ++){
				// Each aimGroup entry must parse as an int, since int.Parse throws otherwise. The
				// break stops at the first group with that id.
				if(cardGroupItems[j].Id == int.Parse(temp[i])){
					if(cardGroupItems[j].Status != 1){
						num ++;
					}
					break;
				}
			}
		}

		int count = 0;
		for(int i = 0;i < cardItems.Count;i ++){
			if(cardItems[i].Id == cardId){
				count = cardItems[i].Num;
				break;
			}
		}

		count = count - num;
		if(count < 0){
			count = 0;
		}
		if(count > 0){
			Debug.Log(cb.name + "- need:" + num + "-" + count);
		}
		return count;
	}

	/// <summary>
	/// Uses the same need count as getResolveNum. Returns true when owned copies cover it, and also
	/// when the card has no CardBase.
	/// </summary>
	public bool CheckCardEnough(int cardId){
		var cb = Config.GetCardBase(cardId);
		if(cb == null){
			return true;
		}
		int num = 0;
		var temp = cb.aimGroup.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
		for(int i = 0;i < temp.Length;i ++){
 			for(int j = 0;j < cardGroupItems.Count;j ++){
				if(cardGroupItems[j].Id == int.Parse(temp[i])){
					if(cardGroupItems[j].Status != 1){
						num ++;
					}
					break;
				}
			}
		}

		int count = 0;
		for(int i = 0;i < cardItems.Count;i ++){
			if(cardItems[i].Id == cardId){
				count = cardItems[i].Num;
				break;
			}
		}
		return count >= num;
	}

	/// <summary>
	/// Gives the total yield if every card's surplus were resolved: the sum of CardBase.resolve
	/// times surplus. Dictionary.Add requires each card Id to appear only once in cardItems.
	/// </summary>
	public int ResolveRemainCard(){
		var dic = new Dictionary<int,int>();
		for(int i = 0;i < cardItems.Count;i ++){

			dic.Add(cardItems[i].Id,getResolveNum(cardItems[i].Id));
			
		}

		int resolveNum = 0;
		var keys = new List<int>(dic.Keys);
		for(int i =0;i < keys.Count;i ++){
			if(dic[keys[i]] == 0){
				continue;
			}

			var cb = Config.GetCardBase(keys[i]);
			if(cb == null){
				continue;
			}

			resolveNum += cb.resolve * dic[keys[i]];
		}
		return resolveNum;
	}

	/// <summary>
	/// Status -1 marks a group that can be activated; CardPanel uses this for the group tab's tip.
	/// </summary>
	public bool HaveCardGroupCanActive(){
		bool flag = false;
		for(int i = 0 ;i < cardGroupItems.Count; i ++){
			if(cardGroupItems[i].Status == -1){
				flag = true;
				break;
			}
		}
		return flag;
	}

	/// <summary>
	/// Same check, limited to groups whose deck config has the given deckType. Groups without deck
	/// config are skipped.
	/// </summary>
	public bool HaveCardGroupCanActive(int cardType){
		bool flag = false;
		for(int i = 0 ;i < cardGroupItems.Count; i ++){
			var cd = Config.GetCardDeck(cardGroupItems[i].Id);
			if(cd == null){
				continue;
			}
			if(cardGroupItems[i].Status == -1 && cd.deckType == cardType){
				flag = true;
				break;
			}
		}
		return flag;
	}
}
