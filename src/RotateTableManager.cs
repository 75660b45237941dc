/*
 * Holds the client-side state of the rotating reward table and turns server replies into UI
 * updates. Each Ask method sends a message to the game server, and the matching Deal method stores
 * the reply in myInfo, the reward lists or the result queue. The Deal method then refreshes the
 * main panel or the table panel if either is loaded. isRotating blocks a second spin while one is
 * pending. A won reward is held in the force-show fields until ReForceShow releases it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using SHJXCORE;
using selnero;
using selnero.message;
using System.Linq;

public class RotateTableManager : Singleton<RotateTableManager> {
	
	public GCGetRotateTableInfoRet myInfo;
	
	public List<int> rewardIds = new List<int>();
	public List<int> rewardCounts = new List<int>();
	public Queue<Msg_RotateResult> result = new Queue<Msg_RotateResult>();
	
	public int curRewardIndex;
	public bool isRotating;
	
	public bool isForceShowReward;
	public int forceShowRewardId;
	public int forceShowRewardCount;
	
	public ItemData data;
	
	/// <summary>
	/// Clears every field except curRewardIndex.
	/// </summary>
	public void Reset() {
		isRotating = false;
		myInfo = null;
		rewardIds.Clear();
		rewardCounts.Clear();
		result.Clear();
		isForceShowReward = false;
		forceShowRewardId = 0;
		forceShowRewardCount = 0;
		data = null;
	}
	
	public void DealWithGetRotateTableInfo(GCGetRotateTableInfoRet ret) {
		
		this.myInfo = ret;
		
		// Clear empties the old list objects before new ones replace them, so any other holder of
		// the old lists sees them empty.
		rewardIds.Clear();
		rewardCounts.Clear();
		rewardIds = ret.itemIdsList.ToList();
		rewardCounts = ret.itemCountsList.ToList();
		
		result.Clear();
		for(int i = 0;i < ret.rotateInfosList.Count;i ++) {
			result.Enqueue(ret.rotateInfosList[i]);
		}
		
		MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
		if(panel != null) {
			panel.SetRotateBtnStatus();
		}
		
		// InitUI builds the whole panel from myInfo, which is set above.
		RotateTablePanel p = UIControl.GetPanel(Panels.RotateTablePanel) as RotateTablePanel;
		if(p != null) {
			p.InitUI();
		}
	}
	
	public void DealAskOpenRotateTable(GCOpenRotateTableRet ret) {
		if(ret.RetCode != 0) {
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(ret.RetCode)._CN,Color.red,0f);
			return;
		}
		TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(7336)._CN,Color.green,0f);
		
		if(myInfo == null) {
			return;
		}
		myInfo.IsTableOpen = ret.IsOpen;
		myInfo.RemainTimes = ret.RemainTimes;
		myInfo.OpemTime = ret.OpemTime;
		
		rewardIds.Clear();
		rewardCounts.Clear();

		rewardIds = ret.itemIdsList.ToList();
		rewardCounts = ret.itemCountsList.ToList();
		RotateTablePanel p = UIControl.GetPanel(Panels.RotateTablePanel) as RotateTablePanel;
		if(p != null) {
			p.Refresh();
		}
		
	}
	
	public void DealAskRotateTable(GCTableRotateRet ret) {
		
		// A negative code ends the spin silently. Any other non-zero code also shows its
		// dictionary text as a red tip.
		if(ret.RetCode < 0) {
			isRotating = false;
			return;
		}
		
		if(ret.RetCode != 0) {
			isRotating = false;
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(ret.RetCode)._CN,Color.red,0f);
			return;
		}
		
		if(myInfo == null) {
			return;
		}
		
		// If the reward id is not in rewardIds, curRewardIndex keeps its previous value.
		for(int i = 0;i < rewardIds.Count;i ++) {
			if(ret.Reward == rewardIds[i]) {
				curRewardIndex = i;
				break;
			}
		}
		
		// The reward is not announced here. ReForceShow announces it when the animation ends or
		// the panel closes.
		isForceShowReward = true;
		forceShowRewardId = ret.Reward;
		forceShowRewardCount = ret.RewardCount;
		
		myInfo.RemainTimes --;
		
		RotateTablePanel p = UIControl.GetPanel(Panels.RotateTablePanel) as RotateTablePanel;
		if(p != null) {
			p.DealWithRotate();
		}
	}
	
	/// <summary>
	/// Claims an incoming item as the pending reward when a spin result is waiting and the item's
	/// template id matches, and keeps the item for ReForceShow.
	/// </summary>
	public bool CheckForceShow(ItemData data) {
		if(isForceShowReward && data.templateId == forceShowRewardId) {
			this.data = data;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Announces the held reward by name and count, passes it to the bag update handler and clears
	/// the pending fields. With no item held, it only drops the pending flag.
	/// </summary>
	public void ReForceShow() {
		if(isForceShowReward) {
			isForceShowReward = false;
			if(data != null) {
				Item item = Config.GetItem(data.templateId);
				if(item != null) {
					TipsManager.SetTips(TipsSystemType.FloatWordTips,string.Format(Config.GetDictionary(7342)._CN,item.name,forceShowRewardCount),Color.green,0f);
				}
				BagManager.Instance.OnUpdateBagListHandle(data);
				data = null;
				forceShowRewardId = 0;
				forceShowRewardCount = 0;
			}
		}
	}
	
	public void DealAskRefrshRotateTable(GCRefreshTableRet ret) {
		if(ret.RetCode != 0) {
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(ret.RetCode)._CN,Color.red,0f);
			return;
		}
		if(myInfo == null) {
			return;
		}
		
		TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(301052)._CN,Color.green,0f);
		myInfo.RemainTimes = ret.RemainTimes;
		
		rewardIds.Clear();
		rewardCounts.Clear();
		
		rewardIds = ret.itemIdsList.ToList();
		rewardCounts = ret.itemCountsList.ToList();
		RotateTablePanel p = UIControl.GetPanel(Panels.RotateTablePanel) as RotateTablePanel;
		if(p != null) {
			p.Refresh();
		}
	}
	
	public void RotateTableClose(GCRotateTableClose ret) {
		if(myInfo == null) {
			return;
		}
		myInfo.RemainTimes = ret.RemainTimes;
		if(ret.RemainTimes <= 0) {
			myInfo.IsTableOpen = 0;
		}
	}
	
	/// <summary>
	/// Keeps the history at no more than 20 entries: with 20 stored, the oldest is dropped before
	/// the new one is added.
	/// </summary>
	public void AsynPlayerTableInfo(GCAsynPlayerTableInfo ret) {
		if(result.Count >= 20) {
			result.Dequeue();
		}
		result.Enqueue(ret.NewInfo);
	}
	
	public void GetRotateTableInfo() {
		CGGetRotateTableInfo msg = new CGGetRotateTableInfo();
		NetManager.Instance.SendToGameServer(msg);
	}
	
	public void AskOpenRotateTable() {
		CGOpenRotateTable msg = new CGOpenRotateTable();
		NetManager.Instance.SendToGameServer(msg);
	}
	
	public void AskRotateTable(int index) {
		CGTableRotate msg = new CGTableRotate();
		msg.Index = index;
		NetManager.Instance.SendToGameServer(msg);
		// Set after sending. It is cleared by a failed reply, by the end of PlayerAnim, or when
		// the panel closes.
		isRotating = true;
	}
	
	public void AskRefrshRotateTable() {
		CGRefreshTable msg = new CGRefreshTable();
		NetManager.Instance.SendToGameServer(msg);
	}
}
