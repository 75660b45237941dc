/*
 * Shows the PK ranking list. When the panel gets its data, it asks PKManager for the rank list and
 * clears the view. The reply arrives later through updateList, which builds a fresh container of
 * PKRankItem rows and resets the scroll view. PKRankItem is one row, copying rank, name and level
 * from its Msg_RankItemInfo into its labels.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class PKRankItem:BaseUI<selnero.message.Msg_RankItemInfo>{
	private UILabel txt_rank;
	private UILabel txt_name;
	private UILabel txt_level;

	protected override void onBindComplete ()
	{
		base.onBindComplete ();

	}
	
	protected override void onData ()
	{
		base.onData ();
		// Runs when Data is assigned in updateList; the rank and level numbers are turned into
		// text.
		txt_rank.text=Data.Rank.ToString();
		txt_name.text=Data.Name;
		txt_level.text=Data.Lv.ToString();

	}

	protected override void onActive ()
	{
		base.onActive ();
	}

	protected override void onSleep ()
	{
		base.onSleep ();
	}

	protected override void onDispose ()
	{
		base.onDispose ();
	}
}

public class PKRankPanel:BasePopPanel<int>{
	public GameObject prefab_item;
	private UnityEngine.GameObject list_Container;
	private UnityEngine.GameObject list_item;
	private GameObject itemComtainer;
	private UILabel txt_myRank;
	/// <summary>
	/// Vertical gap between rows: row i sits at y = -i * 55, so the fourth row (i = 3) is at -165.
	/// </summary>
	private const int cellSpacing=55;

	protected override void onBindComplete ()
	{
		base.onBindComplete ();
	}

	protected override void onData ()
	{
		base.onData ();
		PKManager.Instance.AskRankList (1);//总是获取pk第一区
		reset ();
	}

	/// <summary>
	/// Clears the player's own rank text and drops the previous rows in one call by destroying
	/// their shared container.
	/// </summary>
	void reset(){
		txt_myRank.text = string.Empty;
		if(itemComtainer != null){
			UnityEngine.Object.Destroy(itemComtainer);
		}
	}


	public void updateList(GCRankListRet msg){

		// A reply that arrives before binding finishes is dropped, since the labels and containers
		// are not yet assigned.
		if(!isBindComplete){
			return;
		}
		reset ();
		// The player's own rank is shown after a caption from the Config dictionary.
		txt_myRank.text=Config.GetDictionary(8616)._CN+msg.Rank;
		IList<Msg_RankItemInfo> pkItemInfoList= msg.playersList;
	
		// Every update gets a new container, so the next reset can remove all old rows with a
		// single Destroy.
		itemComtainer=new GameObject("itemComtainer");
		UITool.AddChild (list_Container, itemComtainer,true);
		for (int i=0; i<pkItemInfoList.Count; i++) {
			GameObject item=UnityEngine.Object.Instantiate(prefab_item) as GameObject;
			UITool.AddChild(itemComtainer,item,true);
			item.transform.localPosition=new Vector3(0,-i*cellSpacing);
			PKRankItem script=item.GetComponent("PKRankItem") as PKRankItem;
			script.Data=pkItemInfoList[i];
		}
		// Moves the scroll view back to its start after the rows change.
		list_item.GetComponent<UIScrollView>().ResetPosition();
	}
	
	protected override void onActive ()
	{
		base.onActive ();
	}
	
	protected override void onSleep ()
	{
		base.onSleep ();
	}
	
	protected override void onDispose ()
	{
		base.onDispose ();
	}

	public override void Close ()
	{
		UnLoad(Panels.PKRankPanel);
	}
	
	public override void UnLoad(string panelName)
	{
		base.UnLoad(panelName);
	}
}
