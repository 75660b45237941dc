/*
 * First-charge reward panel. Init wires the buttons, fills the reward cells from time-reward
 * record 5001 for the player's career, and asks ChargeDataModel for the first-charge state.
 * Refresh shows exactly one of the charge, collect or collected buttons, based on the sign of
 * firstChargeInfo. A GameTimer callback counts existTime down and hides the talk tip when it
 * reaches zero. Clicking the main background adds two to the count and shows the tip again. The
 * timer is removed when the count runs out, when charge is clicked, and in OnDisable.
 */
using UnityEngine;

public class FirstChargePanel:PanelBase
{
	private const string mClose="0_Bg/CloseBtn";
	private const string mReward="3_Info/Reward";
	private const string mBtnCharge="4_Btns/BtnCharge";
	private const string mBtnCollect="4_Btns/BtnCollect";
	private const string mBtnHaveCollect="4_Btns/BtnHaveCollect";
	private const string mDenglan="0_Bg/BgMain";
	private const string mTalkTip="0_Bg/BgMain/TalkTip";
	private Transform reward;
	private UIButton btnCharge;
	private UIButton btnCollect;
	private UIButton btnHaveCollect;
	private Transform talkTip;
	/// <summary>
	/// Ticks left before the tip hides. Starting at 2, the ticks go 2→1, then 1→0, and the third
	/// tick hides the tip.
	/// </summary>
	private int existTime=2;
	
	
	
	public override void Init ()
	{
		base.Init ();
		
		reward=AddSubObject<Transform>(mReward);
		btnCharge=AddSubObject<UIButton>(mBtnCharge);
		EventDelegate.Add(btnCharge.onClick,OnBtnChargeClick);
		btnCollect=AddSubObject<UIButton>(mBtnCollect);
		EventDelegate.Add(btnCollect.onClick,OnBtnCollectClick);
		btnHaveCollect=AddSubObject<UIButton>(mBtnHaveCollect);
		talkTip=AddSubObject<Transform>(mTalkTip);
		EventDelegate.Add(AddSubObject<UIButton>(mClose).onClick,OnBtnCloseClick);
		EventDelegate.Add(AddSubObject<UIButton>(mDenglan).onClick,OnBtnDenglanClick);
		InitRewards();
		ChargeDataModel.Instance.GetFirstChargeInfo();
	}

	public override void Show (bool active)
	{
		base.Show (active);
		// The main UI is hidden here; UnLoad and Hide show it again.
		UIUtility.SwitchUI(false,false);
		// A timer is added each time Show runs.
		GameTimer.GetMe().AddTimer(DelExistTime,1,-1);
	}
	
	
	
	public override void UnLoad (string panelName)
	{
		base.UnLoad (panelName);
		UIUtility.SwitchUI(true,false);
	}
	
	public override void Hide (bool disable)
	{
		base.Hide (disable);
		UIUtility.SwitchUI(true,false);
	}
	
	private void InitRewards()
	{
		// careerId indexes the reward columns as careerId-1, so career ids start at 1.
		int[] idList=GetRewardId(PersonControl.Instance.careerId);

		int[] numList=GetRewardCount(PersonControl.Instance.careerId);
		
		if(idList!=null || numList!=null)
		{
			for(int i=0;i<reward.childCount;i++)
			{
				// Five ids exist, so slots past the fifth are hidden. An id of 0 hides its slot,
				// and an id missing from Config leaves the slot as it was.
				if(i>=idList.Length)
				{
					NGUITools.SetActive(reward.GetChild(i).gameObject,false);
					continue;
				}
				if(idList[i]==0)
				{
					NGUITools.SetActive(reward.GetChild(i).gameObject,false);
					continue;
				}
				Item tbl=Config.GetItem(idList[i]);
				if(tbl!=null)
				{
				BagCell cell=reward.GetChild(i).GetComponent<BagCell>();
				cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
				ItemData data=new ItemData();
				data.templateId=idList[i];
				// Counts are paired with ids by index.
				data.stackCount=numList[i];
				cell.RefeshCell(data);
				cell.RefrenshDataWhenShow(tbl);
				}
			}
		}
		// The effects start on every slot that has one, whether or not it was filled.
		PlayerAnim();
	}
	
	void OnBtnChargeClick()
	{
		UnLoad(Panels.FirstChargePanel);
		GameTimer.GetMe().DelTimer(DelExistTime);
		ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
	}
	
	void OnBtnCollectClick()
	{
		ChargeDataModel.Instance.AskFirstChargeReward();
	}

	void OnBtnDenglanClick()
	{
		GameTimer.GetMe().DelTimer(DelExistTime);
		// The timer is removed before it is added again, so repeated clicks keep one registration.
		// Each click adds 2 to what remains, so 1 left becomes 3.
		existTime+=2;
		NGUITools.SetActive(talkTip.gameObject,true);
		GameTimer.GetMe().AddTimer(DelExistTime,1,-1);
	}
	
	void OnBtnCloseClick()
	{
		UnLoad(Panels.FirstChargePanel);
	}

	void DelExistTime()
	{
		if(existTime>0)
		{
			existTime--;
		}
		else if(existTime<=0)
		{
			GameTimer.GetMe().DelTimer(DelExistTime);
			NGUITools.SetActive(talkTip.gameObject,false);
		}
	}


	
	
	
	private int[] GetRewardId(int careerId)
	{
		//人物职业id careerId
		int[] tmp=new int[5];
		TimeReward tbl=Config.GetTimeReward(5001);
		
		// Each column holds one entry per career.
		tmp[0]=tbl.itemId1[careerId-1];
		tmp[1]=tbl.itemId2[careerId-1];
		tmp[2]=tbl.itemId3[careerId-1];
		tmp[3]=tbl.itemId4[careerId-1];
		tmp[4]=tbl.itemId5[careerId-1];
		return tmp;
		
	}
	
	private int[] GetRewardCount(int careerId)
	{
		//人物职业id careerId
		
		
		
		TimeReward tbl=Config.GetTimeReward(5001);
		int[] tmp=new int[5];
		tmp[0]=tbl.count1[careerId-1];
		tmp[1]=tbl.count2[careerId-1];
		tmp[2]=tbl.count3[careerId-1];
		tmp[3]=tbl.count4[careerId-1];
		tmp[4]=tbl.count5[careerId-1];
		
		
		return tmp;
		
	}
	
	
	public void ReSetUI()
	{
	}
	
	public void Refresh()
	{
		// firstChargeInfo below 0 shows charge, 0 shows collect, and above 0 shows collected, so
		// exactly one button is visible.
		NGUITools.SetActive(btnCharge.gameObject,(ChargeDataModel.Instance.firstChargeInfo<0));
		NGUITools.SetActive(btnCollect.gameObject,(ChargeDataModel.Instance.firstChargeInfo==0));
		NGUITools.SetActive(btnHaveCollect.gameObject,(ChargeDataModel.Instance.firstChargeInfo>0));
	}


	void OnDisable()
	{
		// Removing the timer here stops the countdown from touching talkTip while the panel is
		// disabled.
		GameTimer.GetMe().DelTimer(DelExistTime);
	}

	private void PlayerAnim()
	{
		for(int i=0;i<reward.childCount;i++)
		{
			RewardCellEffect cell=reward.GetChild(i).GetComponent<RewardCellEffect>();
			if(cell!=null)
			{
				// Every slot with a RewardCellEffect gets the same effect id.
				cell.Init(cell.transform,1212);
			}
		}
	}
	
}
