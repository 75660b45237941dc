/*
 * Dice-board panel. Init caches widgets, takes a DiceItem from each child of Rewards, and asks
 * ChargeDataModel for the board info. InitItems and RefreshUI draw from ChargeDataModel.diceInfo
 * and collectlist. A throw click requests a roll. DealWithThrowSuccess builds the list of square
 * positions from oldPos to the new Position, and a coroutine steps the icon through them, then
 * refreshes the collected marks and sets canClick. Closing the panel restores the main UI,
 * requests the info again and also sets canClick.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DicePanel:PanelBase
{

		private const string mBar="Bar";
		private const string mProgress="Bar/Progress";
		private const string mIngotIcon="IngotIcon";
		private const string mRewards="Rewards";
		private const string mIcon="Icon";
		private const string mDesc="Desc";
		private const string mTime="Time";
		private const string mLv="Lv";
		private const string mTimes="Times";
		private const string mThrow="Throw";
		private const string mClose="Bgs/Close";
		private const string mDice="Dice";
		private const string mTalkTips="TalkTip";

		private UISlider bar;
		private UILabel progress;
		private UISprite ingotIcon;
		private UISprite icon;
		private UILabel desc;
		private UILabel time;
		private UILabel lv;
		private UILabel times;
		private UISprite dice;
		private Transform throwBtn;
		private List<DiceItem> rewards=new List<DiceItem>();

		
		public override void Init()
		{
			base.Init();
			bar=AddSubObject<UISlider>(mBar);
			progress=AddSubObject<UILabel>(mProgress);
			ingotIcon=AddSubObject<UISprite>(mIngotIcon);
		    dice=AddSubObject<UISprite>(mDice);
			// A blank sprite name hides the dice face until a throw succeeds.
			dice.spriteName="";
			icon=AddSubObject<UISprite >(mIcon);
			desc=AddSubObject<UILabel>(mDesc);
			time=AddSubObject<UILabel>(mTime);
			lv=AddSubObject<UILabel>(mLv);
			times=AddSubObject<UILabel>(mTimes);
			throwBtn=AddSubObject<Transform>(mThrow);
			AddSubObject<Transform>(mTalkTips);
			UIEventListener.Get(throwBtn.gameObject).onClick +=OnBtnThrowClick;
			UIEventListener.Get(AddSubObject<Transform>(mClose).gameObject).onClick +=OnBtnCloseClick;

			Transform t=AddSubObject<Transform>(mRewards);
			for(int i=0;i<t.childCount;i++)
			{
				DiceItem item=t.GetChild(i).GetComponent<DiceItem>();
				if(item!=null)
				{
					item.Init();
					rewards.Add(item);
				}
			}
			// This only sends the request; InitItems returns early until diceInfo is set.
			ChargeDataModel.Instance.GetDiceInfo();
		}
		
		void DieTick()
	{
		NGUITools.SetActive(FindSubObject<Transform>(mTalkTips).gameObject,false);
	}
	
	
		
		public override void Show (bool active)
		{
			base.Show(active);

			UIUtility.SwitchUI(false,false);
			// The talk tip is hidden one second after showing. Invoke finds DieTick by name, so
			// renaming that method stops this from working.
			Invoke("DieTick",1);
		}
		
		public override void Hide (bool disable)
		{
			base.Hide (disable);
		}
		void OnBtnThrowClick(GameObject obj)
		{
			// When oldPos is the last square (rewards.Count-1), all collected marks are cleared
			// before the next roll.
			if(ChargeDataModel.Instance.oldPos==(rewards.Count-1))
			{
				ResetCollect();
			}

			ChargeDataModel.Instance.askThrow();
			
		}
		void OnBtnCloseClick(GameObject obj)
	{
		UnLoad(Panels.DicePanel);
	}

	
		public void InitItems()
		{
			if(ChargeDataModel.Instance.diceInfo==null)
				return;


			for(int i=0;i<rewards.Count;i++)
			{

				// At most idsCount squares are filled; squares after that keep their previous
				// data.
				if(i>=ChargeDataModel.Instance.diceInfo.idsCount)
					break;
				rewards[i].SetData(ChargeDataModel.Instance.diceInfo.idsList[i],ChargeDataModel.Instance.diceInfo.NumsList[i]);
			}

				lv.text=ChargeDataModel.Instance.diceInfo.NeedLv+"";
				// The icon jumps to Position here without animation, so Position must be a valid
				// index into rewards.
				icon.transform.position=rewards[ChargeDataModel.Instance.diceInfo.Position].transform.position;
				desc.text=ChargeDataModel.Instance.diceInfo.Desc;

			if(ChargeDataModel.Instance.diceInfo.IngotType==1)
			{
				ingotIcon.spriteName="bindGold";
			}
			else if(ChargeDataModel.Instance.diceInfo.IngotType==2)
			{
				ingotIcon.spriteName="gold";
			}
			progress.text=ChargeDataModel.Instance.diceInfo.CurCost+"/"+ChargeDataModel.Instance.diceInfo.IngotNum;
			// For example, CurCost 30 and IngotNum 120 show "30/120" and fill the bar to 0.25.
			bar.value=ChargeDataModel.Instance.diceInfo.CurCost*1.0f/ChargeDataModel.Instance.diceInfo.IngotNum;

			ShowTime();
			RefreshUI();
		}

		public void RefreshUI()
		{
			times.text=ChargeDataModel.Instance.diceInfo.RemainTime+"";
			for(int i=0;i<rewards.Count;i++){
				// collectlist needs at least rewards.Count entries; a value of 1 marks a square as
				// collected.
				rewards[i].BeCollect(ChargeDataModel.Instance.collectlist[i]==1);
			}
		}
		
		public void ResetCollect()
		{
			for(int i=0;i<rewards.Count;i++){
				rewards[i].BeCollect(false);
			}
		}
		
		private string GetPicName()
		{
			// diceNum picks the face sprite, so diceNum 4 gives "kaifuUI04_dfw4_04".
			return "kaifuUI04_dfw"+ChargeDataModel.Instance.diceNum+"_04";
		}
		
		public void DealWithThrowSuccess()
		{
			int num =0;
			dice.spriteName=GetPicName();

			Vector3[] vects;
			// When oldPos is 17, the path starts again from square 0: Position 2 gives squares 0,
			// 1 and 2. Otherwise it runs from oldPos+1 to Position: oldPos 3 and Position 7 give
			// squares 4 to 7, four entries.
			if(ChargeDataModel.Instance.oldPos==17)
			{
				vects=new Vector3[ChargeDataModel.Instance.diceInfo.Position+1];
				for(int i=0;i<=ChargeDataModel.Instance.diceInfo.Position;i++)			
				{
					// Local positions are collected because TweenPosition tweens localPosition by
					// default; InitItems placed the icon using world positions.
					Vector3 vect=new Vector3(rewards[i].transform.localPosition.x,rewards[i].transform.localPosition.y,rewards[i].transform.localPosition.z);
					vects[num++]=vect;
				}
			}
			else
			{
				vects=new Vector3[ChargeDataModel.Instance.diceInfo.Position-ChargeDataModel.Instance.oldPos];
				for(int i=(ChargeDataModel.Instance.oldPos+1);i<=ChargeDataModel.Instance.diceInfo.Position;i++)			
				{
					Vector3 vect=new Vector3(rewards[i].transform.localPosition.x,rewards[i].transform.localPosition.y,rewards[i].transform.localPosition.z);
					vects[num++]=vect;
				}
			}
			
			StartCoroutine(anim(vects));
		}
		
		
		public override  void UnLoad (string panelName)
		{
			base.UnLoad (panelName);

			// Shows the main UI again after Show hid it, requests fresh board info and sets
			// canClick.
			UIUtility.SwitchUI(true,false);
			ChargeDataModel.Instance.GetDiceInfo();
			ChargeDataModel.Instance.canClick=true;
		}
		
		IEnumerator anim(Vector3[] vects)
		{

			// There is a 0.5 s wait, then one move every 0.6 s, and each move is a 0.3 s tween.
			// For example, 4 squares take 0.5 + 4 × 0.6 = 2.9 s before RefreshUI runs.
			yield return new WaitForSeconds(0.5f);
			for(int times=vects.Length;times>0;times--)
			{
				PlayAnim(vects[vects.Length-times]);
				yield return new WaitForSeconds(0.6f);
			}
			RefreshUI();
			// A floating tip appears when the token stops at Position 17.
			if(ChargeDataModel.Instance.diceInfo.Position==17)
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(7360)._CN,Color.green);
				}
			dice.spriteName="";
			ChargeDataModel.Instance.canClick=true;
		}
		
		public void PlayAnim(Vector3 pos)
		{
			TweenPosition tp= TweenPosition.Begin(icon.gameObject,0.3f,pos);
		}

		private void ShowTime()
		{
		try
			{
		DateTime startTime;
		DateTime beginTime = TickCountUtil.BeginDateTime;
		// EndTime is a count of seconds added to TickCountUtil.BeginDateTime and shown as
		// "yyyy/MM/dd HH:mm". Any exception is logged, and the label then keeps its old text.
		startTime=beginTime.AddSeconds(ChargeDataModel.Instance.diceInfo.EndTime);
		
		string endTimeStr=string.Empty;
		endTimeStr=startTime.ToString("yyyy/MM/dd HH:mm");
		
		time.text=endTimeStr;
			}catch(Exception e) { Logger.LogError(e.ToString());}
		}
	
}
