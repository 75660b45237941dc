/*
 * Shows the selected soul's five attributes as sliders with labels, and runs the raise-attribute
 * exchange with the game server. Attack, HP, MP, physical defence and magic defence are always
 * handled in that order. Init registers child widgets by path and wires the click handlers, and
 * OnEnable then rebuilds the view through InitAttribute, using SoulPanel.SelectedSoulID. A raise
 * click checks item stock and sends CGSoulUpgradeAttr. A result passed to OnHandleRaiseResult
 * shows per-attribute deltas and swaps the raise button for accept and abort, and
 * OnHandleConfirmResult restores the idle layout. bCheckConfirm tracks whether a result is
 * pending, and bAdvance picks between the normal and advanced raise.
 */
using SHJXCORE;
using UnityEngine;
using System.Collections;
using System;
using selnero.message;


public class SoulAttrPanel : PanelBase
{
	#region 控件名称

	/// <summary>
	/// Paths are relative to the panel; Init registers each with AddSubObject and the other methods
	/// look the same widgets up with FindSubObject by the same path, so a renamed prefab node must
	/// be renamed here too.
	/// </summary>
	const string mTitleName = "TitleObj/Name";
	const string mElemQuality = "ElemObj/Quality";
	const string mElemPower = "ElemObj/Power";
	const string mRaiseRate = "ElemObj/RaiseRate";
	const string mAttrAttackLabel = "AttrObj/AttrAttack/Label";
	const string mAttrAttack = "AttrObj/AttrAttack/Progress";
	const string mAttrHP = "AttrObj/AttrHP/Progress";
	const string mAttrMP = "AttrObj/AttrMP/Progress";
	const string mAttrPhyDef = "AttrObj/AttrPhyDef/Progress";
	const string mAttrMagDef = "AttrObj/AttrMagDef/Progress";
	const string mAttrAttackResult = "AttrObj/AttrAttackResult/Value";
	const string mAttrHPResult = "AttrObj/AttrHPResult/Value";
	const string mAttrMPResult = "AttrObj/AttrMPResult/Value";
	const string mAttrPhyDefResult = "AttrObj/AttrPhyDefResult/Value";
	const string mAttrMagDefResult = "AttrObj/AttrMagDefResult/Value";
	const string mRaiseObj = "RaiseObj";
	const string mUnobtainObj = "UnobtainedLabel";
    const string mRedDot = "RaiseObj/RaiseBtn/RedDot";
	//按钮
	const string mRaiseBtn = "RaiseObj/RaiseBtn";
	const string mAbortBtn = "RaiseObj/AbortBtn";
	const string mAcceptBtn = "RaiseObj/AcceptBtn";
	const string mRaiseNormal = "RaiseObj/NormalRaise";
	const string mRaiseAdvanced = "RaiseObj/AdvancedRaise";
	const string mRaiseAutoMoneyValue = "RaiseObj/AutoMoney/Value";
	const string mRaiseNormalCost = "RaiseObj/NormalRaise/Value";
	const string mRaiseNormalCostBg = "RaiseObj/NormalRaise/0_Bg";
	const string mRaiseNormalCostIcon = "RaiseObj/NormalRaise/1_Icon";
	const string mRaiseAdvancedCost = "RaiseObj/AdvancedRaise/Value";
	const string mRaiseAdvancedCostBg = "RaiseObj/AdvancedRaise/0_Bg";
	const string mRaiseAdvancedCostIcon = "RaiseObj/AdvancedRaise/1_Icon";
	const string mPowerChange = "RaiseObj/PowerChange";
	#endregion

	#region 成员变量

	/// <summary>
	/// Set at the end of Init; OnEnable rebuilds the view only once this is true, so an enable
	/// before Init does nothing.
	/// </summary>
	bool bInited;
	/// <summary>
	/// False for the normal raise, true for the advanced one; read when counting required items,
	/// when sending the request and when scaling the power-change index.
	/// </summary>
	bool bAdvance;
	/// <summary>
	/// Item id of the raise cost, written by UpdateItemCost and passed to the item-get panel from
	/// the cost icons; it stays 0 until UpdateItemCost first completes.
	/// </summary>
	int urlItemId;

    #endregion

    #region 外部访问

	/*
	 * 初始化
	 */ 
	public override void Init()
	{
		// The flags after the try are set even when a UnityException is logged here, so the panel
		// counts as initialised either way.
		try
		{
			base.Init();
			
            //存储引用
            AddSubObject<UILabel>(mTitleName);
            AddSubObject<UILabel>(mElemQuality);
            AddSubObject<UILabel>(mElemPower);
			AddSubObject<UISprite>(mRaiseRate);
			AddSubObject<UISlider>(mAttrAttack);
			AddSubObject<UISlider>(mAttrHP);
			AddSubObject<UISlider>(mAttrMP);
			AddSubObject<UISlider>(mAttrPhyDef);
			AddSubObject<UISlider>(mAttrMagDef);
            UILabel result1 = AddSubObject<UILabel>(mAttrAttackResult);
            UILabel result2 = AddSubObject<UILabel>(mAttrHPResult);
            UILabel result3 = AddSubObject<UILabel>(mAttrMPResult);
            UILabel result4 = AddSubObject<UILabel>(mAttrPhyDefResult);
            UILabel result5 = AddSubObject<UILabel>(mAttrMagDefResult);
            AddSubObject<UILabel>(mAttrAttackLabel);
            AddSubObject<UISprite>(mRedDot);
            UIImageButton resultBtnRaise = AddSubObject<UIImageButton>(mRaiseBtn);
            UIImageButton resultBtnAbort = AddSubObject<UIImageButton>(mAbortBtn);
            UIImageButton resultBtnAccept = AddSubObject<UIImageButton>(mAcceptBtn);
            UIButton resultBtnNormal = AddSubObject<UIButton>(mRaiseNormal);
            UIButton resultBtnAdvanced = AddSubObject<UIButton>(mRaiseAdvanced);
            AddSubObject<UILabel>(mRaiseAutoMoneyValue);
			AddSubObject<UILabel>(mRaiseNormalCost);
			AddSubObject<UISprite>(mRaiseNormalCostBg);
            UITexture resultBtnIconNormal = AddSubObject<UITexture>(mRaiseNormalCostIcon);
            // Both cost icons share OnCostIconClick, which opens the acquisition panel for
            // urlItemId.
            UIEventListener.Get(resultBtnIconNormal.gameObject).onClick = OnCostIconClick;
			AddSubObject<UILabel>(mRaiseAdvancedCost);
			AddSubObject<UISprite>(mRaiseAdvancedCostBg);
            UITexture resultBtnIconAdvanced = AddSubObject<UITexture>(mRaiseAdvancedCostIcon);
            UIEventListener.Get(resultBtnIconAdvanced.gameObject).onClick = OnCostIconClick;
			UILabel resultPowerChange = AddSubObject<UILabel>(mPowerChange);
		
			//监听点击事件
			UIEventListener.Get(resultBtnRaise.gameObject).onClick = OnClickRaiseBtn;
			UIEventListener.Get(resultBtnAbort.gameObject).onClick = OnClickAbortBtn;
			UIEventListener.Get(resultBtnAccept.gameObject).onClick = OnClickAcceptBtn;
			UIEventListener.Get(resultBtnNormal.gameObject).onClick = OnClickNormalBtn;
			UIEventListener.Get(resultBtnAdvanced.gameObject).onClick = OnClickAdvancedBtn;

			// No raise result is pending after Init, so OnDestroy sends nothing.
			bCheckConfirm = false;
			
			//UI初始化
			NGUITools.SetActive(resultPowerChange.gameObject, false);
			NGUITools.SetActive(resultBtnRaise.gameObject, true);
			NGUITools.SetActive(resultBtnAbort.gameObject, false);
			NGUITools.SetActive(resultBtnAccept.gameObject, false);
			AddSubObject<Transform>(mRaiseObj);
			AddSubObject<Transform>(mUnobtainObj);
			// Clear the delta labels so no change value shows before the first raise.
			result1.text = string.Empty;
			result2.text = string.Empty;
			result3.text = string.Empty;
			result4.text = string.Empty;
			result5.text = string.Empty;
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Exception);
		}

		bInited = true;
		bAdvance = false;
	}

	/// <summary>
	/// Runs on every enable, so the panel is redrawn for whatever soul is selected when it is shown
	/// again.
	/// </summary>
	void OnEnable()
	{
		if (bInited)
		{
			InitAttribute();
		}
	}

	void Start()
	{

	}

	void OnDisable()
	{
		
	}

	/// <summary>
	/// A result still waiting for accept or abort is answered with 0, the same value the abort
	/// button sends.
	/// </summary>
	void OnDestroy()
	{
		if(bCheckConfirm)
		{
			SoulManager.Instance.AskSoulCheckUpgradeAttrConfirm(0);
		}
	}

    /// <summary>
    /// Picks a quality tier from the thresholds in constant7 of "soul_raise_rate": up to param[0]
    /// is tier 1, up to param[1] tier 2, up to param[2] tier 3, above that tier 4. With thresholds
    /// 30, 60, 90 a rate of 45 gets tier 2. A negative rate matches no branch and gives an empty
    /// string, as does a missing constant.
    /// </summary>
    string DecorateRaiseRate(float rate)
    {
        string strTemp = string.Empty;
		Constant slot = Config.GetConstant("soul_raise_rate");
		if(null == slot)
		{
			return string.Empty;
		}
		int[] param = slot.constant7;

        if (rate >= 0 && rate <= param[0])
        {
            strTemp = UIUtility.DecorateByQuality(1, rate.ToString());
        }
        else if (rate > param[0] && rate <= param[1])
        {
            strTemp = UIUtility.DecorateByQuality(2, rate.ToString());
        }
        else if (rate > param[1] && rate <= param[2])
        {
            strTemp = UIUtility.DecorateByQuality(3, rate.ToString());
        }
        else if (rate > param[2])
        {
            strTemp = UIUtility.DecorateByQuality(4, rate.ToString());
        }

        return strTemp;
    }

	void UpdateRaiseRate()
	{
        UILabel rateLabel = FindSubObject<UILabel>(mRaiseRate);
		
		float rate = SoulManager.Instance.CalRaiseRate(SoulPanel.SelectedSoulID);
		// The rate is cast to int before colouring, so 45.7 is shown as 45.
		rateLabel.text = DecorateRaiseRate((int)rate);
	}

    public void UpdateRedDot()
    {
        UISprite redDot = FindSubObject<UISprite>(mRedDot);
        if (redDot != null)
        {
            // SoulRedDots maps a soul id to a bit mask; the dot shows only if the selected soul
            // has an entry and its RaiseBtn bit is set. The ContainsKey test keeps the indexer
            // from throwing for souls with no entry.
            redDot.gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & (int)SoulManager.SoulRedDotPos.RaiseBtn) > 0);
        }
    }

	/*
	 * 初始化属性
	 */ 
	public void InitAttribute()
	{
		// Two modes, chosen by whether GetSoulById finds the selected soul. Owned: show level,
		// combat power, energy and raise rate, draw sliders against the level- and rank-scaled
		// maximum, then refresh cost and red dot. Not owned: hide the raise controls, show the
		// unobtained label and draw config ranges at rank 0. Only UnityException is caught; other
		// exception types propagate.
		try
		{
			SoulData data = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
			SoulBase soulData = Config.GetSoulBase(SoulPanel.SelectedSoulID);
			SoulAttr soulAttrData = Config.GetSoulAttr(soulData.attrId);
			UILabel nameLabel = FindSubObject<UILabel>(mTitleName);
			UILabel qualityLabel = FindSubObject<UILabel>(mElemQuality);
			UILabel powerLabel = FindSubObject<UILabel>(mElemPower);
			Transform unobtainLabel = FindSubObject<Transform>(mUnobtainObj);
			Transform raiseObj = FindSubObject<Transform>(mRaiseObj);
			UISlider sliderAttack = FindSubObject<UISlider>(mAttrAttack);
			UISlider sliderHp = FindSubObject<UISlider>(mAttrHP);
			UISlider sliderMp = FindSubObject<UISlider>(mAttrMP);
			UISlider sliderPhyDef = FindSubObject<UISlider>(mAttrPhyDef);
			UISlider sliderMagDef = FindSubObject<UISlider>(mAttrMagDef);
			UILabel attrName  =FindSubObject<UILabel>(mAttrAttackLabel);
			// The attack row's caption follows the career, matching the physical or magic attack
			// values used below.
			if(AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
			{
				attrName.text = Config.GetDictionary(9207)._CN;
			}
			else 
			{
				attrName.text = Config.GetDictionary(9208)._CN;
			}
			if (data != null)
			{
				NGUITools.SetActive(unobtainLabel.gameObject, false);
				NGUITools.SetActive(raiseObj.gameObject, true);
				UpdateRaiseRate();
				nameLabel.text = UIUtility.DecorateByQuality(soulData.quarlity, string.Format("{0}( Lv.{1} )", soulData.name, data.Level));
				float attrCal = AttrUtility.GetSoulAttrCombatEffectiveness(SoulPanel.SelectedSoulID, false);
				// Combat power is rounded up to a whole number.
				qualityLabel.text = Mathf.CeilToInt(attrCal * 1).ToString();	//战力
				powerLabel.text = soulData.energyMax + SoulManager.Instance.GetVipAddSoulPowerTipStr();
			
				//计算等级成长值
				SoulRank rankData = Config.GetSoulRank(data.Rank + 1);
				float rate = rankData.rate;
				//计算升级前显示的基础属性 根据角色职业决定
				bool isPhy = AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId);
				float[] minAttrs = SoulManager.Instance.GetBasicAttr(data.Level, soulAttrData, isPhy);
				if(isPhy)
				{
					// Maximum is (config max + (Level - 1) * step) * rank rate, truncated to int:
					// max 100, step 10, level 3, rate 1.5 gives (100 + 20) * 1.5 = 180. minAttrs
					// is indexed in the order attack, HP, MP, physical defence, magic defence.
					SetAttrSlider(sliderAttack, data.Attack, (int)((soulAttrData.phyAttack[1] + (data.Level - 1) * soulAttrData.phyAttackStep[0]) * rate), minAttrs[0], data.Rank);
				}
				else 
				{				
					SetAttrSlider(sliderAttack, data.Attack, (int)((soulAttrData.magAttack[1] + (data.Level - 1) * soulAttrData.magAttackStep[0]) * rate), minAttrs[0], data.Rank);
				}
				SetAttrSlider(sliderHp, data.Hp, (int)((soulAttrData.hp[1] + (data.Level - 1) * soulAttrData.hpStep[0]) * rate), minAttrs[1], data.Rank);
				SetAttrSlider(sliderMp, data.Mp, (int)((soulAttrData.mp[1] + (data.Level - 1) * soulAttrData.mpStep[0]) * rate), minAttrs[2], data.Rank);
				SetAttrSlider(sliderPhyDef, data.PhyDef, (int)((soulAttrData.phyDef[1] + (data.Level - 1) * soulAttrData.phyDefStep[0]) * rate), minAttrs[3], data.Rank);
				SetAttrSlider(sliderMagDef, data.MagDef, (int)((soulAttrData.magDef[1] + (data.Level - 1) * soulAttrData.magDefStep[0]) * rate), minAttrs[4], data.Rank);
				
				// Cost and red dot belong to an owned soul, so they are refreshed only on this
				// path.
				UpdateItemCost();
				UpdateRedDot();
			}
			else
			{
				NGUITools.SetActive(unobtainLabel.gameObject, true);
				NGUITools.SetActive(raiseObj.gameObject, false);
				// Name suffix, combat power and raise rate all show the same dictionary text for
				// an unowned soul.
				nameLabel.text = UIUtility.DecorateByQuality(soulData.quarlity, soulData.name + "( " + Config.GetDictionary(8007)._CN + " )");
				UILabel attrRate = FindSubObject<UILabel>(mRaiseRate);
				qualityLabel.text = Config.GetDictionary(8007)._CN;
				attrRate.text = Config.GetDictionary(8007)._CN;
				bool isPhy = AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId);
				if(isPhy)
				{
					// Index 0 of the config pair is used as both current and base value, index 1
					// as the maximum, at rank 0.
					SetAttrSlider(sliderAttack, soulAttrData.phyAttack[0], soulAttrData.phyAttack[1], soulAttrData.phyAttack[0],0);
				}
				else 
				{				
					SetAttrSlider(sliderAttack, soulAttrData.magAttack[0], soulAttrData.magAttack[1], soulAttrData.magAttack[0],0);
				}
                SetAttrSlider(sliderHp, soulAttrData.hp[0], soulAttrData.hp[1], soulAttrData.hp[0], 0);
				SetAttrSlider(sliderMp, soulAttrData.mp[0], soulAttrData.mp[1], soulAttrData.mp[0], 0);
				SetAttrSlider(sliderPhyDef, soulAttrData.phyDef[0], soulAttrData.phyDef[1], soulAttrData.phyDef[0], 0);
				SetAttrSlider(sliderMagDef, soulAttrData.magDef[0], soulAttrData.magDef[1], soulAttrData.magDef[0], 0);
			}	
		}
		catch(UnityException e)
		{
            LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	/*
	 *	设置属性值, baseValue 基础属性
	 */
	void SetAttrSlider(UISlider slider, int curValue, int maxValue, float baseValue, int rank)
	{
		// Fills the bar with curValue / maxValue and writes "base + prefix levelAdd suffix / max".
		// Base is baseValue times the rank rate, truncated; levelAdd is curValue above that base,
		// floored at 0. For curValue 150, baseValue 100, rate 1.2 and max 180, base is 120,
		// levelAdd 30 and the bar 0.833.
		try
		{
			// The text goes to the sibling named "Value" under the slider's parent, so each
			// Progress node needs that sibling.
			UILabel label = slider.transform.parent.FindChild("Value").GetComponent<UILabel>();
			//计算等级成长
			SoulRank rankData = Config.GetSoulRank(rank + 1);
			int baseAttr = (int)(rankData.rate * baseValue);
			// A zero maximum would divide by zero, so an empty bar and "0 / 0" are shown instead.
			if(maxValue == 0)
			{
				slider.value = 0;
				label.text ="0 / 0";
			}
			else 
			{
				int levelAdd = curValue - baseAttr;
				if(levelAdd < 0)
					levelAdd = 0;
				float value = (float)(curValue);
				slider.value = value / (float)(maxValue);
				label.text = baseAttr + " + " + Config.GetDictionary(9011)._CN + levelAdd + Config.GetDictionary(9000)._CN + " / " + maxValue;
			}
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	/// <summary>
	/// bCheckConfirm = true 表示提升结果尚待确认
	/// </summary>
	bool bCheckConfirm { get; set; }

	/*
	 * 点击升级后的更新
	 */ 
	public void OnHandleRaiseResult(int soulIndex, int[] result, int[] critiveType)
	{
		try
		{
			// Marks a result as pending, so closing the panel now sends an abort; the raise button
			// stays hidden until OnHandleConfirmResult. result and critiveType hold one entry per
			// attribute in slider order.
			bCheckConfirm = true;

			//显示升级后按钮界面
			NGUITools.SetActive(FindSubObject<UIImageButton>(mRaiseBtn).gameObject, false);
			NGUITools.SetActive(FindSubObject<UIImageButton>(mAbortBtn).gameObject, true);
			NGUITools.SetActive(FindSubObject<UIImageButton>(mAcceptBtn).gameObject, true);
			NGUITools.SetActive(FindSubObject<UILabel>(mPowerChange).gameObject, true);
			UpdateRaiseResult(soulIndex, result, critiveType);
		}
		catch(UnityException e)
		{
            LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	/*
	 * 点击确认后的更新
	 */ 
	public void OnHandleConfirmResult(int soulIndex)
	{
		try
		{
			// Back to the idle layout, then a redraw with a null result clears the deltas and, for
			// the selected soul, redraws sliders from the updated data; combat power is recomputed
			// from the accepted values.
			bCheckConfirm = false;

			NGUITools.SetActive(FindSubObject<UIImageButton>(mRaiseBtn).gameObject, true);
			NGUITools.SetActive(FindSubObject<UIImageButton>(mAbortBtn).gameObject, false);
			NGUITools.SetActive(FindSubObject<UIImageButton>(mAcceptBtn).gameObject, false);
			NGUITools.SetActive(FindSubObject<UILabel>(mPowerChange).gameObject, false);
			UpdateRaiseResult(soulIndex, null, null);
			float attrCal = AttrUtility.GetSoulAttrCombatEffectiveness(SoulPanel.SelectedSoulID, false);
			FindSubObject<UILabel>(mElemQuality).text = Mathf.CeilToInt(attrCal * 1).ToString();	//战力
		}
		catch(UnityException e)
		{
            LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	/// <summary>
	/// soulIndex indexes SoulManager.Instance.SoulsInfo directly; it is not a soul id. With a null
	/// result the sliders are redrawn and deltas cleared; otherwise only the delta labels and
	/// power-change text are written and the sliders keep their values.
	/// </summary>
	void UpdateRaiseResult(int soulIndex, IList result, IList critiveType)
	{
		try
		{
			SoulData data = SoulManager.Instance.SoulsInfo[soulIndex];
			SoulBase soulData = Config.GetSoulBase(data.SoulId);
			SoulAttr soulAttrData = Config.GetSoulAttr(soulData.attrId);
			UISlider sliderAttack = FindSubObject<UISlider>(mAttrAttack);
			UISlider sliderHp = FindSubObject<UISlider>(mAttrHP);
			UISlider sliderMp = FindSubObject<UISlider>(mAttrMP);
			UISlider sliderPhyDef = FindSubObject<UISlider>(mAttrPhyDef);
			UISlider sliderMagDef = FindSubObject<UISlider>(mAttrMagDef);
            UILabel resultAttack = FindSubObject<UILabel>(mAttrAttackResult);
            UILabel resultHp = FindSubObject<UILabel>(mAttrHPResult);
            UILabel resultMp = FindSubObject<UILabel>(mAttrMPResult);
            UILabel resultPhy = FindSubObject<UILabel>(mAttrPhyDefResult);
            UILabel resultMag = FindSubObject<UILabel>(mAttrMagDefResult);
			bool isPhy = AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId);
			float[] minAttrs = SoulManager.Instance.GetBasicAttr(data.Level, soulAttrData, isPhy);
			if (result == null)
			{
				// Sliders are redrawn only when soulIndex is the soul on display, so a
				// confirmation for another soul leaves the view alone.
				if (soulIndex == SoulManager.Instance.GetSoulIndex(SoulPanel.SelectedSoulID))
				{
					//计算等级成长值
					SoulRank rankData = Config.GetSoulRank(data.Rank + 1);
					float rate = rankData.rate;
					if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
					{
						SetAttrSlider(sliderAttack, data.Attack, (int)((soulAttrData.phyAttack[1] + (data.Level - 1) * soulAttrData.phyAttackStep[0]) * rate), minAttrs[0], data.Rank);
					}
					else
					{
						SetAttrSlider(sliderAttack, data.Attack, (int)((soulAttrData.magAttack[1] + (data.Level - 1) * soulAttrData.magAttackStep[0]) * rate), minAttrs[0], data.Rank);
					}
					SetAttrSlider(sliderHp, data.Hp, (int)((soulAttrData.hp[1] + (data.Level - 1) * soulAttrData.hpStep[0]) * rate), minAttrs[1], data.Rank);
					SetAttrSlider(sliderMp, data.Mp, (int)((soulAttrData.mp[1] + (data.Level - 1) * soulAttrData.mpStep[0]) * rate), minAttrs[2], data.Rank);
					SetAttrSlider(sliderPhyDef, data.PhyDef, (int)((soulAttrData.phyDef[1] + (data.Level - 1) * soulAttrData.phyDefStep[0]) * rate), minAttrs[3], data.Rank);
					SetAttrSlider(sliderMagDef, data.MagDef, (int)((soulAttrData.magDef[1] + (data.Level - 1) * soulAttrData.magDefStep[0]) * rate), minAttrs[4], data.Rank);
				}
				resultAttack.text = string.Empty;
				resultHp.text = string.Empty;
				resultMp.text = string.Empty;
				resultPhy.text = string.Empty;
				resultMag.text = string.Empty;
			}
			else
			{
				string resultPrefix = string.Empty;
				// Positive deltas get a colour prefix by crit type, negative ones a fixed prefix
				// with their own minus sign, and zero clears the label.
				string minusPrefix = Config.GetDictionary(9010)._CN;
				string tail = Config.GetDictionary(9000)._CN;
				// Elements are unboxed with (int), so result must hold at least five ints;
				// critiveType is read only at positions whose delta is positive.
				int r1 =(int)result[0];
				int r2 =(int)result[1];
				int r3 =(int)result[2];
				int r4 =(int)result[3];
				int r5 =(int)result[4];
				if (r1 > 0)
				{
					resultPrefix = GetCrticalColor((int)critiveType[0]);
                    resultAttack.text = resultPrefix + "+" + r1 + tail;
				}
				else if (r1 < 0)
				{
                    resultAttack.text = minusPrefix + r1 + tail;
				}
				else
				{
                    resultAttack.text = string.Empty;
				}

				if (r2 > 0)
				{
					resultPrefix = GetCrticalColor((int)critiveType[1]);
                    resultHp.text = resultPrefix + "+" + r2 + tail;
				}
				else if (r2 < 0)
				{
                    resultHp.text = minusPrefix + r2 + tail;
				}
				else
				{
                    resultHp.text = string.Empty;
				}

				if (r3 > 0)
				{
					resultPrefix = GetCrticalColor((int)critiveType[2]);
                    resultMp.text = resultPrefix + "+" + r3 + tail;
				}
				else if (r3 < 0)
				{
                    resultMp.text = minusPrefix + r3 + tail;
				}
				else
				{
                    resultMp.text = string.Empty;
				}

				if (r4 > 0)
				{
					resultPrefix = GetCrticalColor((int)critiveType[3]);
                    resultPhy.text = resultPrefix + "+" + r4 + tail;
				}
				else if (r4 < 0)
				{
                    resultPhy.text = minusPrefix + r4 + tail;
				}
				else
				{
                    resultPhy.text = string.Empty;
				}

				if (r5 > 0)
				{
					resultPrefix = GetCrticalColor((int)critiveType[4]);
                    resultMag.text = resultPrefix + "+" + r5 + tail;
				}
				else if (r5 < 0)
				{
                    resultMag.text = minusPrefix + r5 + tail;
				}
				else
				{
                    resultMag.text = string.Empty;
				}


                UILabel powerChange = FindSubObject<UILabel>(mPowerChange);
				if(null != powerChange)
				{
					// Sums the combat value of the five deltas, using the career's attack type.
					// The advanced raise divides by 8 before rounding up: a total of 20 gives
					// index 3 when advanced and 20 when normal.
					float value = 0;
					int index = 0;
					int careerId = PersonControl.Instance.careerId;
					if(AttrUtility.IsPhysicalProfession(careerId))
					{
						value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_ATTACK_PHY, r1);
					}
					else 
					{
						value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_ATTACK_MAGIC, r1);
					}
					value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_MAX_HP, r2);
					value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_MAX_MP, r3);
					value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_DEFENCE_PHY, r4);
					value += AttrUtility.CalAttrValue(careerId, AttributeDef.AttrType.ATTR_DEFENCE_MAGIC, r5);
					if(bAdvance)
					{
						index = Mathf.CeilToInt(value / 8);
					}
					else 
					{
						index = Mathf.CeilToInt(value);
					}
					
				
					Constant max = Config.GetConstant("soul_raise_describe");
					if(null == max)
					{
						return;
					}
				
					// constant1 has the form "limits;describes", each part a comma-separated list
					// of ints. Every early return here also skips the UpdateRaiseRate and
					// UpdateItemCost calls at the end, and int.Parse throws FormatException, which
					// the UnityException handler does not catch.
					string[] describesTemp = max.constant1.Split(';');
					if(describesTemp.Length < 2)
						return;
					string[] limits = describesTemp[0].Split(',');
					string[] describes = describesTemp[1].Split(',');
					if(describes.Length < (limits.Length - 1))
						return;
					int[] limitsInt = Array.ConvertAll(limits, (s => int.Parse(s)));
					int[] describesInt = Array.ConvertAll(describes, (s => int.Parse(s)));
					
					// Index at or below the first limit picks entry 0, above the last limit the
					// last entry, otherwise i where limits[i] < index <= limits[i+1]. With limits
					// 10, 20, 30: index 5 or 15 gives 0, 25 gives 1, 35 gives the last describe.
					int mark = 1;
					if(limitsInt.Length > 0)
					{
						if(index <= limitsInt[0])
						{
							mark = 0;
						}
						else if(index > limitsInt[limitsInt.Length - 1])
						{
							mark = describesInt.Length - 1;
						}
						else 
						{
							for(int i = 0; i < limitsInt.Length - 1; i++)
							{
								if(index > limitsInt[i] && index <= limitsInt[i+1])
								{
									mark = i;
									break;
								}
							}
						}
						powerChange.text = Config.GetDictionary(describesInt[mark])._CN;
					}
				}
			}
			
			// Runs after either path, so the rate and item counts shown match the current
			// SoulManager and inventory data.
			UpdateRaiseRate();
			UpdateItemCost();
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	string GetCrticalColor(int critiveType)
	{
		// Maps a crit type to its colour prefix from the dictionary; unknown types fall back to
		// the ORDINARY entry.
		switch (critiveType)
		{
			case (int)SoulManager.CrticalType.ORDINARY: return Config.GetDictionary(9013)._CN;
			case (int)SoulManager.CrticalType.CRTICAL_ONE: return Config.GetDictionary(9016)._CN;
			case (int)SoulManager.CrticalType.CRTICAL_TWO: return Config.GetDictionary(9017)._CN;
			case (int)SoulManager.CrticalType.CRTICAL_THREE: return Config.GetDictionary(9018)._CN;
		}
		return Config.GetDictionary(9013)._CN;
	}
	/*
	 * 点击提升属性按钮
	 */ 
	public void OnClickRaiseBtn(GameObject btn)
	{
		try
		{
			// Stock is checked before sending: the advanced raise needs raiseItemCost[1] *
			// advanceRate, so a cost of 5 with rate 10 needs 50. A shortfall shows a red float tip
			// and sends nothing. The request carries the soul's index, not its id, and Advance as
			// 1 or 0.
			SoulData data = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
			SoulBase soulData = Config.GetSoulBase(data.SoulId);
			SoulAttr soulAttrData = Config.GetSoulAttr(soulData.attrId);
			SoulRank rankData = Config.GetSoulRank(data.Rank + 1);
			int itemReqCount = rankData.raiseItemCost[1];
			if (bAdvance)
			{
				itemReqCount *= rankData.advanceRate;
			}

			int hasCount = ItemHelper.GetItemCount(rankData.raiseItemCost[0], true);
			if (hasCount < itemReqCount)
			{
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8013)._CN, Color.red);
				return;
			}

			CGSoulUpgradeAttr attrReq = new CGSoulUpgradeAttr();
			attrReq.SoulIndex = SoulManager.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);
			attrReq.Advance = System.Convert.ToInt32(bAdvance);
			NetManager.Instance.SendToGameServer(attrReq);
		}
		catch(UnityException e)
		{
            LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	/*
	 * 点击放弃按钮
	 */ 
	public void OnClickAbortBtn(GameObject btn)
	{
		// 0 declines the pending result; this handler changes no UI itself.
		SoulManager.Instance.AskSoulCheckUpgradeAttrConfirm(0);
	}
	
	/*
	 * 点击接受按钮
	 */ 
	public void OnClickAcceptBtn(GameObject btn)
	{
		// 1 accepts the pending result; this handler changes no UI itself.
		SoulManager.Instance.AskSoulCheckUpgradeAttrConfirm(1);
	}

	void UpdateItemCost()
	{
		// Writes "name have/need" for both raise modes, red when stock is short and green
		// otherwise, with a shared item icon and quality colour. With 30 held, cost 5 and
		// advanceRate 10, the normal line "30/5" is green and the advanced "30/50" red. A
		// UnityException is caught and nothing is logged.
		try
		{
			SoulData data = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
			SoulBase soulData = Config.GetSoulBase(data.SoulId);
			SoulAttr soulAttrData = Config.GetSoulAttr(soulData.attrId);
			//计算提升属性的消耗道具
			SoulRank rankData = Config.GetSoulRank(data.Rank + 1);
			Item item = Config.GetItem(rankData.raiseItemCost[0]);
			string name = item.name;
			int consume1 = rankData.raiseItemCost[1];
			int consume2 = consume1 * rankData.advanceRate;
			int hasCount = ItemHelper.GetItemCount(rankData.raiseItemCost[0], true);

			//单次提升消耗
			string normalCost = string.Format("{0} {1}/{2}", name, hasCount, consume1);
			//一键提升消耗
			string advancedCost = string.Format("{0} {1}/{2}", name, hasCount, consume2);

            UILabel costNormal = FindSubObject<UILabel>(mRaiseNormalCost);
            UISprite bgNormal = FindSubObject<UISprite>(mRaiseNormalCostBg);
            UITexture iconNormal = FindSubObject<UITexture>(mRaiseNormalCostIcon);
			// The bool cast uses Unity's object test, so a missing or destroyed label is skipped.
			if ((bool)costNormal)
			{
				costNormal.text = normalCost;
				if (hasCount < consume1)
				{
					costNormal.color = Color.red;
				}
				else
				{
					costNormal.color = Color.green;
				}
			}

			bgNormal.color = UIUtility.GetQualityColor(item.quality);
			iconNormal.mainTexture = ItemHelper.GetIconTexture(item);

            UILabel costAdvanced = FindSubObject<UILabel>(mRaiseAdvancedCost);
            UISprite bgAdvanced = FindSubObject<UISprite>(mRaiseAdvancedCostBg);
            UITexture iconAdvanced = FindSubObject<UITexture>(mRaiseAdvancedCostIcon);
			if ((bool)costAdvanced)
			{
				costAdvanced.text = advancedCost;
				if (hasCount < consume2)
				{
					costAdvanced.color = Color.red;
				}
				else
				{
					costAdvanced.color = Color.green;
				}
			}

			bgAdvanced.color = UIUtility.GetQualityColor(item.quality);
			iconAdvanced.mainTexture = ItemHelper.GetIconTexture(item);
			// Stored last, so the icon target changes only when everything above has run.
			urlItemId = rankData.raiseItemCost[0];
		}
		catch(UnityException)
		{
		}
	}

	/*
	 * 选择单个升级材料
	 */ 
	public void OnClickNormalBtn(GameObject btn)
	{
		// Only the flag changes; both cost lines are always shown, so the choice affects just the
		// next request, the stock check and the power-change index.
		bAdvance = false;
	}

	/*
	 * 选择一键升级材料
	 */ 
	public void OnClickAdvancedBtn(GameObject btn)
	{
		// Selects the advanced raise for the next request.
		bAdvance = true;
	}
    /*
     * 点击消耗道具图标
     */
    private void OnCostIconClick(GameObject button)
    {
        // Opens the item-get panel for the cost item at the clicked icon's position, passing the
        // selected soul id and 0.
        OpenUIFuncUtil.Instance.OpenItemGetPanel(urlItemId, button.transform.position, SoulPanel.SelectedSoulID, 0);
    }

	#endregion
}
