/*
 * Lists the sub-activities of one charge-rebate activity as rows, with a header and a buy button.
 * Init registers the widgets by path and hooks the button. ReSetUI then calls InitItems, which
 * does its work only on its first run: it loads the row prefab, creates one ChargeRebateItem per
 * sub-activity of this panel's type in the grid, and fills the header labels. Refresh shows or
 * hides the buy button from curInfo.HaveReward and refreshes every row that was created. The type,
 * curInfo and the sub-object registry come from ChargeBasePanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class ChargeRebatePanel : ChargeBasePanel
{

	
	private const string mTitle = "BaseInfo/Info/Labels/ActivityInfoTitle";
	private const string mNum = "BaseInfo/Info/Labels/PlayerNum";
	private const string mVip = "BaseInfo/Info/Labels/Vip";


	private const string mBtnBuy="Btns/BtnBuy";
	private const string mBtnLabel="Btns/BtnBuy/Label";


	private const string mGrid="ExtroInfo/ScrollView/ScrollGrid";

	private UIImageButton btnBuy;
	private UILabel label;
	private UIGrid grid;


	List<ChargeRebateItem> items=new List<ChargeRebateItem>();
	/// <summary>
	/// Cleared before the prefab load, so a failed load is not tried again on later ReSetUI calls.
	/// </summary>
	private bool isFirst=true;
	public override void Init()
	{
		base.Init();
		btnBuy=AddSubObject<UIImageButton>(mBtnBuy);
		label=AddSubObject<UILabel>(mBtnLabel);
		grid=AddSubObject<UIGrid>(mGrid);
		AddSubObject<UILabel>(mTitle);
		AddSubObject<UILabel>(mNum);
		AddSubObject<UILabel>(mVip);

		UIEventListener.Get(btnBuy.gameObject).onClick +=OnBtnBuyClick;
	}

	public void InitItems()
	{
		if(!isFirst)return;
		isFirst=false;
		GameObject go=Resources.Load(ChargeDataModel.Instance.chargeRebateItemPath) as GameObject;
					if(go==null)return ;

		// The list is looked up by this panel's type. If it is null, no rows are made, but the
		// header labels are still filled.
		List<Msg_SubActivity> list=ChargeDataModel.Instance.chargeActInfoDetialList[this.type];
		if(list!=null)
		{
					for(int i=0;i<list.Count;i++)
					{
						
						GameObject o=NGUITools.AddChild(grid.gameObject,go);
						if(o!=null)
						{
							ChargeRebateItem item=o.GetComponent<ChargeRebateItem>();
							if(item!=null)
							{
								// Every row gets the same HaveReward value as its buyState.
								item.Init(list[i],curInfo.HaveReward);
								item.Refresh();
								items.Add(item);

							}
						}
					}
		}
		
		// The grid is repositioned after all rows are added, so they are laid out in one pass.
		grid.repositionNow=true;
		grid.Reposition();
		FindSubObject<UILabel>(mTitle).text=curInfo.ActDescription;

		UILabel num=FindSubObject<UILabel>(mNum);
		// Only the two activity ids handled here change the player-count label; any other type
		// leaves its text untouched.
		if(curInfo.Type==ChargeDataModel.Instance.rebateActId)
		{
			num.text=string.Format(Config.GetDictionary(3073)._CN,ChargeDataModel.Instance.buyRebateNum);
		}
		else if(curInfo.Type==ChargeDataModel.Instance.load_reward_ActId)
		{
			num.text="";
		}



		//extlist  4为vip等级 >=vip才能领取
		if(curInfo.extList.Count>3)
		{
			// If extList has 3 or fewer entries, the VIP label keeps its text. Otherwise a
			// positive value such as 5 is formatted into dictionary entry 3074, and 0 or less
			// blanks the label.
			if(curInfo.extList[3]>0)
				FindSubObject<UILabel>(mVip).text=string.Format(Config.GetDictionary(3074)._CN,curInfo.extList[3]);
			else
				FindSubObject<UILabel>(mVip).text="";
		}
		
		
	}
	
	public override void ReSetUI()
	{
		base.ReSetUI();
		InitItems();
	}
	
	public void RefreshBtn()
	{
		label.text=Config.GetDictionary(3075)._CN;//前往购买


		//如果此时间段内没有领取奖励，显示前往购买~~~~
		NGUITools.SetActive(btnBuy.gameObject,(curInfo.HaveReward<=-1));



		// Rows keep the buyState they got in InitItems; Refresh only re-reads their RewardState.
		for(int i=0;i<items.Count;i++)
			items[i].Refresh();
	}



	public override void Refresh ()
	{
		base.Refresh ();
		RefreshBtn();
	}

	

	void OnBtnBuyClick(GameObject obj)
	{
		if(curInfo!=null)
		{
			try
			{
			// The feedback panel is unloaded before the VIP charge panel opens. Only a
			// UnityException is caught and logged.
			UnLoad(Panels.ChargeFeedbackPanel);
			ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
			}
			catch(UnityException ex)
			{
				LogManager.Log(ex.ToString(),LogType.ERROR);
			}
		}
	}
	
	
	public override void Show (bool active)
	{
		base.Show (active);
	}
	
	public override void Hide (bool disable)
	{
		base.Hide (disable);
	}
	
}
