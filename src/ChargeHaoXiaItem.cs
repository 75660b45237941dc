/*
 * Shows one group of reward tiers: a title with progress taken from the first sub-activity, and
 * one HaoXiaRewardCell per sub-activity, filled in list order. Init gathers the cells under
 * Info/Rewards and then fills them; Refresh and isOver work on those cells.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using System;
using System.Linq;

public class ChargeHaoXiaItem : MonoBehaviour {

	const string mRewards = "Info/Rewards";
	const string mTitle = "Info/Title";

	UILabel title;
	List<Msg_SubActivity> acts = new List<Msg_SubActivity>();
	List<HaoXiaRewardCell> rewards = new List<HaoXiaRewardCell>();

	public List<Msg_SubActivity> Acts {
		get { return acts; }
	}

	/// <summary>
	/// The pair of targets this row was grouped by; the panel matches rows to groups through it.
	/// </summary>
	public haoxiaType type{get;set;}

	public void Init(List<Msg_SubActivity> acts,haoxiaType  type)
	{
		this.type = type;
		this.acts.Clear ();
		// The list is stored by reference, so sorting it elsewhere also reorders this row's acts.
		this.acts = acts;
		title = transform.FindChild (mTitle).GetComponent<UILabel> ();
		Transform rewardsTsf = transform.FindChild (mRewards);
		for (int i = 0; i < rewardsTsf.childCount; i++) {
			HaoXiaRewardCell cell = rewardsTsf.GetChild (i).GetComponent<HaoXiaRewardCell> ();
			if(cell != null){
				cell.Init();
				rewards.Add(cell);
			}	
		}
		SetInfo ();
	}

	public void SetInfo()
	{
		if (acts == null)
			return;
		// The title needs a second target: Ext 40 with second target 100 shows "(40/100)". Without
		// a second target the title text is not set.
		if (acts.Count > 0 && acts [0].conditionTargetCount >= 2) {
			title.text = acts [0].Describe + "("+acts[0].Ext +"/"+acts[0].conditionTargetList[1] +")";
		}
		for (int i = 0; i < acts.Count; i++) {
			// Sub-activities beyond the number of cells are not shown.
			if (i >= rewards.Count)
				break;
			rewards[i].SetInfo(acts[i]);
		}
	}

	public void Refresh()
	{
		for (int i = 0; i < rewards.Count; i++) {
			rewards[i].Refresh();
		}
	}
	/// <summary>
	/// True only when every cell reports collected; a row with no cells counts as over.
	/// </summary>
	public bool isOver()
	{
		bool s = true;
		for (int i = 0; i < rewards.Count; i++) {
			s = s && rewards[i].isCollect();
		}
		return s;
	}
}
/// <summary>
/// Value key made of two targets; both IsMe overloads compare both fields.
/// </summary>
public struct  haoxiaType
{
	public int target1; 
	public int target2;
	public bool IsMe(int a ,int b)
	{
		return target1 == a && target2 == b;
	}

	public bool IsMe(haoxiaType haoxia)
	{
		return target1 == haoxia.target1 && target2 == haoxia.target2;
	}
}
