/*
 * Shows one row of a charge-rebate activity: a title, up to one reward cell per child slot, and a
 * button whose look follows the row's state. Init stores the activity record and a purchase state
 * and caches child widgets found by fixed paths. Init must run before Refresh, because every
 * display step reads those cached widgets. Refresh first fills the title and rewards, then chooses
 * the button state. buyState is checked first: at or below -1 the button is hidden; otherwise
 * RewardState -1, 0 or 1 picks the buy label, the collect label or the collected mark. A click
 * sends a reward request through the shared ChargeDataModel, guarded by its isAsking flag.
 */
using System;
using UnityEngine;
using selnero.message;

public class ChargeRebateItem:MonoBehaviour
{
	private const string mTitle = "Info/Title";
	private const string mReward = "Info/Rewards";
	private const string mBtnCollect = "Btn";
	private const string mBtnCollectLabel = "Btn/Label";
	private const string mYes = "Yes";
	private UILabel title;
	private Transform reward;
	private UIImageButton collect;
	private UISprite yes;
	private UILabel label;
	/// <summary>
	/// The activity record this row shows; every display step and the click handler read it.
	/// </summary>
	private Msg_SubActivity activityTbl ;
	/// <summary>
	/// Purchase state passed in by the panel. At or below -1 it overrides RewardState and hides the
	/// button.
	/// </summary>
	private int buyState;


	public Msg_SubActivity SubActivity
	{
		get
		{
			return activityTbl;
		}

	}

	public void Init(Msg_SubActivity tbl, int buyState)
	{
		activityTbl=tbl;
		this.buyState = buyState;
		// The object is named after Sort plus a space, so Sort 3 gives the name "3 ".
		gameObject.name=activityTbl.Sort+" ";
		title=transform.FindChild(mTitle).GetComponent<UILabel>();
		label=transform.FindChild(mBtnCollectLabel).GetComponent<UILabel>();
		reward=transform.FindChild(mReward);
		collect=transform.FindChild(mBtnCollect).GetComponent<UIImageButton>();
		
		UIEventListener.Get(collect.gameObject).onClick +=OnBtnCollectClick;
		yes=transform.FindChild(mYes).GetComponent<UISprite>();
	}



	void SetInfo()
	{
	try{
		if(activityTbl==null)return;

		// The title uses the first reward only. An empty rewardIdList throws here, and the catch
		// below logs the error and skips the reward cells.
		Item name=Config.GetItem(activityTbl.rewardIdList[0]);
		title.text="";
		if(name!=null)
		{
            // The activity-type description is a format string that receives Payment, then the
            // first reward count and the item name are appended. For example, "Pay {0}" with
            // Payment 100, count 2 and name "Gem" gives "Pay 1002Gem".
            title.text = string.Format(ChargeDataModel.Instance.getSubActDesc(activityTbl.ActivityType), activityTbl.Payment) + activityTbl.rewardCountList[0] + name.name;
        }
		//奖励显示
		for(int i=0;i<reward.childCount;i++)
		{
			
			// Slots past the end of the reward list are hidden, so 2 rewards in 4 slots shows
			// slots 0 and 1 only.
			if(i>=activityTbl.rewardIdList.Count)
			{
				NGUITools.SetActive(reward.GetChild(i).gameObject,false);
				continue;
			}
			name=Config.GetItem(activityTbl.rewardIdList[i]);
			// An item id missing from Config hides its slot instead of leaving an empty cell.
			if(name==null)
			{
				NGUITools.SetActive(reward.GetChild(i).gameObject,false);
				continue;
			}

			// Ids and counts are paired by index, so rewardCountList needs at least as many
			// entries as rewardIdList.
			ItemData data=new ItemData();
			data.templateId= activityTbl.rewardIdList[i];
			data.stackCount=activityTbl.rewardCountList[i];

			BagCell cell=reward.GetChild(i).GetComponent<BagCell>();
			cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
			cell.RefeshCell(data);
			cell.RefrenshDataWhenShow(name);
		}
		}catch(Exception e) { Logger.LogError(e.ToString());}
	}
	

	public void Refresh()
	{
	try
		{
		// SetInfo runs before the null check because it does its own null check and returns early.
		SetInfo();
		if(activityTbl==null)return;
		// A buyState at or below -1 wins over any RewardState.
		if(buyState<=-1)
		{
			DontShow();
		}
		else
		{

			// A RewardState other than -1, 0 or 1 leaves the button as it was.
			if(activityTbl.RewardState==-1)
				CantReach();
			else if(activityTbl.RewardState==0)
				canCollect();
			else if(activityTbl.RewardState==1)
				HaveCollected();
		}
		}catch(Exception e) { Logger.LogError(e.ToString());}
	}

	void HaveCollected()
	{
		try
		{
		NGUITools.SetActive(collect.gameObject,false);
		NGUITools.SetActive(yes.gameObject,true);
	}catch(Exception e) { Logger.LogError(e.ToString());}
	}

	void canCollect()
	{
		try
		{
		NGUITools.SetActive(collect.gameObject,true);
		collect.isEnabled=true;
		label.text=Config.GetDictionary(6851)._CN;//立即领取
		NGUITools.SetActive(yes.gameObject,false);
	}catch(Exception e) { Logger.LogError(e.ToString());}
	}
	
	void CantReach()
	{

		try
		{
		NGUITools.SetActive(collect.gameObject,true);
		collect.isEnabled=true;
		// Only the label differs from canCollect; the same click handler sends the reward request.
		label.text=Config.GetDictionary(6866)._CN;//立即购买
		NGUITools.SetActive(yes.gameObject,false);
	}catch(Exception e) { Logger.LogError(e.ToString());}
	}
	
	void DontShow()
	{

		try
		{
		NGUITools.SetActive(collect.gameObject,false);
		// The row's button is hidden and disabled, and its label is set to the same text CantReach
		// uses.
		collect.isEnabled=false;
		label.text=Config.GetDictionary(6866)._CN;
		NGUITools.SetActive(yes.gameObject,false);
		}catch(Exception e) { Logger.LogError(e.ToString());}
	}
	
	void OnBtnCollectClick(GameObject obj)
	{
		// isAsking is shared by all rows, so while it is true no row sends another request. This
		// class sets it but never clears it.
		if(activityTbl!=null && !ChargeDataModel.Instance.isAsking)
		{
			ChargeDataModel.Instance.isAsking=true;
			ChargeDataModel.Instance.AskFirstChargeReward(activityTbl.ActivityType,activityTbl.Sort,1);
		}
	}



}
