/*
 * Shows one sub-activity row of a charge activity: its title and progress, its reward cells, and a
 * button state that follows the row's reward state. Init caches the child widgets and wires the
 * collect and charge buttons, so it must run first. Refresh then calls SetInfo to fill the text
 * and rewards, and picks a button state from RewardState. Every read goes through getSubActivity,
 * which looks the row up again in ChargeDataModel by activityType, kind and activitySort, so the
 * row shows the model's current entry rather than a stored one. Collect sends a reward request
 * through the model; charge closes the feedback panel and opens the VIP charge view.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using System;
using System.Linq;

public class ChargeExotroActivityItem : MonoBehaviour
{
	/// <summary>
	/// Child paths relative to this row; Init resolves each of them with FindChild.
	/// </summary>
	const string mTitle = "Info/Title";
	const string mMyInfo = "Info/MyInfo";
	const string mProgressBar = "Info/Progress";
	const string mReward = "Info/Rewards";
	const string mBtnCollect = "Btn";
	const string mYes = "Yes";
	const string mCharge = "Charge";
	const string mProcess = "Info/Process";
    const string mBtnLabel = "Btn/Label";

	UILabel title;
	UILabel info;
	UIProgressBar progress;
	Transform reward;
	UIImageButton collect;
    UIImageButton charge;
    UISprite yes;

	/// <summary>
	/// activityType and activitySort, together with kind, form the lookup key used by
	/// getSubActivity; SetInfo can replace activitySort later.
	/// </summary>
	int activityType;
	int activitySort;

	UILabel process;
    int kind;
    UILabel btnLabel;

	public void Init(int nActType,int tblSort,int kind)
	{
        this.kind = kind;
		// Names the row from its sort value as a letter followed by a space, e.g. sort 0 gives "A
		// " and sort 2 gives "C ".
		gameObject.name = (char)('A'+tblSort)+" ";
		activityType = nActType;
		activitySort = tblSort;
		title = transform.FindChild (mTitle).GetComponent<UILabel> ();
		info = transform.FindChild (mMyInfo).GetComponent<UILabel> ();
		progress = transform.FindChild (mProgressBar).GetComponent<UIProgressBar> ();
		reward = transform.FindChild (mReward);
		collect = transform.FindChild (mBtnCollect).GetComponent<UIImageButton> ();
		// Handlers are added with +=, so Init is meant to run once per row.
		UIEventListener.Get (collect.gameObject).onClick += OnBtnCollectClick;
		charge = transform.FindChild (mCharge).GetComponent<UIImageButton> ();
        UIEventListener.Get(charge.gameObject).onClick += onBtnCharge;
		yes = transform.FindChild (mYes).GetComponent<UISprite> ();

		// Unlike the other children, Info/Process may be absent, so process stays null and every
		// use of it checks for that.
		Transform processTsf = transform.FindChild (mProcess);
		if (processTsf != null) {
			process = processTsf.GetComponent<UILabel>();
		}

        btnLabel = transform.FindChild(mBtnLabel).GetComponent<UILabel>();
	}

    /// <summary>
    /// Finds this row's sub-activity. Kind 1 reads the regular charge list for activityType, kind 2
    /// reads the time-limited list, and any other kind leaves the list null and returns null. The
    /// first entry whose Sort equals activitySort is returned. A lookup that throws is logged and
    /// also yields null, so callers only need a null check.
    /// </summary>
    Msg_SubActivity getSubActivity()
    {
        try
        {
            List<Msg_SubActivity> actList = null;
            if (kind == 1) 
            {
                actList = ChargeDataModel.Instance.chargeActInfoDetialList[activityType]; 
            }
            else if (kind == 2)
            {
                actList = ChargeDataModel.Instance.timeLimitchargeActInfoDetialList[activityType];
            }
            if (actList != null)
            {
                for (int i = 0; i < actList.Count; i++)
                {
                    var subInfo = actList[i];
                    if (subInfo.Sort == activitySort)
                    {
                        return subInfo;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
        return null;
    }

	/// <summary>
	/// Fills the title, the optional process label, the progress bar and the reward cells from the
	/// current sub-activity. A tblSort of 0 or more first replaces activitySort; the default of -1
	/// keeps it.
	/// </summary>
	void SetInfo(int tblSort=-1)
	{
        try
        {
            if (tblSort >= 0)
            {
                activitySort = tblSort;
            }

            Msg_SubActivity subAct = getSubActivity();
            if (subAct == null)
                return;

            string desc = subAct.Describe;
            // Kind 1 rows of activity types 1, 2 and 3 append progress to the title, with Ext
            // capped at the first target: Ext 7 with target 5 shows "(5/5)", while Ext 3 shows
            // "(3/5)".
            if (subAct.Kind == 1)
            {  
				if(subAct.ActivityType == 2 || subAct.ActivityType == 1 || subAct.ActivityType == 3)
				{
					int ext = subAct.Ext>subAct.conditionTargetList[0]?subAct.conditionTargetList[0]:subAct.Ext;
					desc = desc+"("+ext+"/"+subAct.conditionTargetList[0]+")";
				}
            } 
            // Kind 2 rows put the same capped progress into the process label instead, and only
            // when that label exists.
            if(subAct.Kind == 2 && process != null)
            {
                int ext = subAct.Ext>subAct.conditionTargetList[0]?subAct.conditionTargetList[0]:subAct.Ext;
                string show = "("+ext +"/"+subAct.conditionTargetList[0]+")";
                process.text = show;
            }

			bool showIds = Config.GetConstant("is_gm_version").getConstant1() == "1"?true:false;
			title.text = desc;  
			RefreshProcessBar();
            info.text = string.Empty;
            // Walks the prefab's reward slots rather than the reward list. A slot past the end of
            // rewardIdList, or one whose item id has no config entry, is hidden. rewardCountList
            // is read at the same index, so it must be at least as long as rewardIdList.
            for (int i = 0; i < reward.childCount; i++)
            {
                if (i >= subAct.rewardIdList.Count)
                {
                    NGUITools.SetActive(reward.GetChild(i).gameObject, false);
                    continue;
                }
                Item item = Config.GetItem(subAct.rewardIdList[i]);
                if (item == null)
                {
                    NGUITools.SetActive(reward.GetChild(i).gameObject, false);
                    continue;
                }
                ItemData itemdata = new ItemData();
                itemdata.templateId = subAct.rewardIdList[i];
                itemdata.stackCount = subAct.rewardCountList[i];
                NGUITools.SetActive(reward.GetChild(i).gameObject, true);
                BagCell bagCell = reward.GetChild(i).GetComponent<BagCell>();
                bagCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                bagCell.RefeshCell(itemdata);
                bagCell.RefrenshDataWhenShow(item);
            }
            
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
	}

	/// <summary>
	/// SetInfo runs first, so a new tblSort is stored before the lookup; the button state is then
	/// chosen from RewardState. Kind 2 rows hide the info label and the charge button and use the
	/// time-limit states; other rows choose between charge, collect and collected.
	/// </summary>
	public void Refresh(int tblSort = -1)
	{
		try
		{
			SetInfo(tblSort);
			Msg_SubActivity subAct = getSubActivity();
			if (subAct == null)
				return;
						
			if (subAct == null)
				return;
			
			info.text = string.Empty;
				
			if (subAct.Kind == 2 ) {
				NGUITools.SetActive (info.gameObject, false);
				NGUITools.SetActive (charge.gameObject, false);
				// For repeatable rewards any negative state means the reward cannot be collected
				// yet; for one-time rewards a negative state is split by its remainder modulo
				// 1000.
				if (subAct.RepeatReceive == 1) {
					if (subAct.RewardState < 0) {
						CantCollectTimeLimit ();
					} else {
						CanCollectTimeLimit ();
					}	
				} else {
					if (subAct.RewardState < 0) {
						// C# keeps the dividend's sign in %, so -5001 % 1000 is -1, meaning the
						// condition is unmet; any other negative remainder is treated as already
						// collected.
						int conditonState = subAct.RewardState % 1000;
						if (conditonState == -1) {
							CantCollectTimeLimit ();	
						} else {
							HaveCollectTimeLimit ();	
						}												
					} else {
						CanCollectTimeLimit ();	
					}
				}			
				return;
			} else {
				if (subAct.RepeatReceive == 1) {
					if (subAct.RewardState < 0) {
						pleaseCharge ();
						// The amount still to charge is the state divided by 1000, truncated
						// toward zero, without its sign: -5001 gives 5.
						int needCharge = Math.Abs ((subAct.RewardState / 1000));
						info.text = Config.GetDictionary (3040)._CN + needCharge;	
					} else {
						canCollect ();
						// int.MaxValue leaves the info label empty. A positive state is shown
						// after dictionary text 3040; zero is shown the same way with an NGUI
						// color tag in front.
						if (subAct.RewardState != int.MaxValue) {
							if (subAct.RewardState > 0) {
								info.text = Config.GetDictionary (3040)._CN + subAct.RewardState;
							} else {
								info.text = "[C40000]" + Config.GetDictionary (3040)._CN + subAct.RewardState;	
							}
						}
					}
				} else {
					if (subAct.RewardState < 0) {
						int conditonState = subAct.RewardState % 1000;
						if (conditonState == -1) {
							pleaseCharge ();
							int needCharge = Math.Abs ((subAct.RewardState / 1000));
							info.text = Config.GetDictionary (3040)._CN + needCharge;							
						} else {
							HaveCollected ();	
						}											
					} else {
						canCollect ();
						if (subAct.RewardState != int.MaxValue) {
							if (subAct.RewardState > 0) {
								info.text = Config.GetDictionary (3040)._CN + subAct.RewardState;
							} else {
								info.text = "[C40000]" + Config.GetDictionary (3040)._CN + subAct.RewardState;	
							}
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}

	/// <summary>
	/// When maxValue is positive, the bar's Value child shows value/maxValue and the bar fills to
	/// their ratio, e.g. 3 of 10 gives 0.3. Otherwise the bar is hidden. The activeSelf checks skip
	/// toggling a bar that is already in the wanted state.
	/// </summary>
	public void RefreshProcessBar()
	{
		try
		{			
			Msg_SubActivity subAct = getSubActivity();
			if (subAct == null)
				return;
			int maxValue = 0;
			int value = 0;
			for (int i = 0; i < subAct.conditionTypeCount; i++) {
				switch (subAct.conditionTypeList[i]) {
				case Enum_Condition.CONDITION_DAILYONLINEONETIME:
				case Enum_Condition.CONDITION_ONLINEONETIME:
				case Enum_Condition.CONDITION_DAILYONLINEACCTIME:
				case Enum_Condition.CONDITION_ONLINEACCTIME:
					break;
				}
			}
			if (maxValue > 0) {
				if (!progress.gameObject.activeSelf) {
					progress.gameObject.SetActive (true);
				}
				string valueStr = value + "/" + maxValue;
				progress.transform.FindChild ("Value").GetComponent<UILabel> ().text = valueStr;
				progress.value = value * 1f / maxValue;
			} else {
				if (progress.gameObject.activeSelf) {
					progress.gameObject.SetActive (false);
				}
			}
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}
    /// <summary>
    /// The three time-limit states share the collect button: not reached shows it disabled with a
    /// label, collected hides it and shows the yes sprite, and collectable enables it.
    /// </summary>
    void  CantCollectTimeLimit()
    {
        btnLabel.text = "未达到";
        NGUITools.SetActive(collect.gameObject, true);
        NGUITools.SetActive(yes.gameObject, false);
        collect.isEnabled = false;
    }
    void HaveCollectTimeLimit()
    {
        btnLabel.text = string.Empty;
        NGUITools.SetActive(collect.gameObject, false);
        NGUITools.SetActive(yes.gameObject, true);
        collect.isEnabled = false;
    }
    void CanCollectTimeLimit()
    {
        btnLabel.text = "领  取";
        NGUITools.SetActive(collect.gameObject, true);
        NGUITools.SetActive(yes.gameObject, false);
        collect.isEnabled = true;
    }
	/// <summary>
	/// Each of the three regular states shows exactly one of the collect button, the yes sprite and
	/// the charge button; only the collect state also shows the info label.
	/// </summary>
	void HaveCollected()
	{
		try
		{
			NGUITools.SetActive (info.gameObject, false);
			NGUITools.SetActive (collect.gameObject, false);
			NGUITools.SetActive (yes.gameObject, true);
			NGUITools.SetActive (charge.gameObject, false);
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}
	void canCollect()
	{
		try
		{
			NGUITools.SetActive (info.gameObject, true);
			NGUITools.SetActive (collect.gameObject, true);
			NGUITools.SetActive (yes.gameObject, false);
			NGUITools.SetActive (charge.gameObject, false);
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}
	void pleaseCharge()
	{
		try
		{ 
			NGUITools.SetActive (info.gameObject, false);
			NGUITools.SetActive (collect.gameObject, false);
			NGUITools.SetActive (yes.gameObject, false);
			NGUITools.SetActive (charge.gameObject, true);
		}
		catch (Exception ex)
		{
			Logger.LogError (ex.ToString ());
		}
	}

    /// <summary>
    /// Sends a reward request for this row's activity type, sort and kind. While the model's shared
    /// isAsking flag is set, clicks from every row are dropped; this method sets the flag but never
    /// clears it.
    /// </summary>
    void OnBtnCollectClick(GameObject obj)
	{	
		Msg_SubActivity subAct = getSubActivity();
		if (subAct == null)
			return;
        if (ChargeDataModel.Instance.isAsking)
            return;
        ChargeDataModel.Instance.isAsking = true;
		ChargeDataModel.Instance.AskFirstChargeReward (subAct.ActivityType , subAct.Sort , subAct.Kind);
	}
    /// <summary>
    /// Closes the feedback panel before asking the model to open the VIP panel on its charge view.
    /// </summary>
    void onBtnCharge(GameObject obj)
    {
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.ChargeFeedbackPanel, true);
        ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
    }
}
