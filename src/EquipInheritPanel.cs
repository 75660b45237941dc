/*
 * Drives the equipment inheritance screen. The player picks an origin item that carries
 * strengthening or stars. The player then picks a target item of equal or higher level and sees a
 * preview of the target's strength and star levels afterwards. The player also picks a normal
 * (coin) or perfect mode and sends the request. Selections are kept in the shared EquipDataModle
 * singleton (curOriginItemdata, curTargetItemdata, curInheritEquip), so the origin has to be set
 * before a target, and clearing the origin also clears the target. The parent EquipPanel is
 * refreshed after selection changes, and DealWithInherit applies the server's reply and resets
 * both slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;

public class EquipInheritPanel : PanelBase
{
    /// <summary>
    /// Widget paths are relative to the panel root and are resolved once in Init, so a change to
    /// the prefab hierarchy has to be matched here.
    /// </summary>
    private const string mInheritBeforeOrigin = "ExtroInfo/InheritBefore/Before";
    private const string mInheritBeforeTarget = "ExtroInfo/InheritBefore/After";
    private const string mInheritBeforeOriginIcon = "ExtroInfo/InheritBefore/Before/Icon";
    private const string mInheritBeforeOriginQuality = "ExtroInfo/InheritBefore/Before/Quality";
    private const string mInheritBeforeTargetIcon = "ExtroInfo/InheritBefore/After/Icon";
    private const string mInheritBeforeTargetQuality = "ExtroInfo/InheritBefore/After/Quality";

    private const string mInheritBeforeOriginChose = "ExtroInfo/InheritBefore/Before/Chose";
    private const string mInheritBeforeTargetChose = "ExtroInfo/InheritBefore/After/Chose";

    private const string mInheritTargetBefore = "ExtroInfo/InheritAfterInfo/Before";
    private const string mInheritTargetAfter = "ExtroInfo/InheritAfterInfo/After";

    private const string mInheritBeforeName = "ExtroInfo/InheritBefore/BeforeName";
    private const string mInheritAfterName = "ExtroInfo/InheritBefore/AfterName";

    private const string mToggleNormal = "ExtroInfo/Toggles/Normal";                //toggle
    private const string mTogglePerfect = "ExtroInfo/Toggles/Perfect";              //toggle

    private const string mNormalConsumeIcon = "ExtroInfo/Toggles/Normal/Infor/Icon";        //sprite
    private const string mNormalConsumeNum = "ExtroInfo/Toggles/Normal/Infor/Consume";     //label
    private const string mNormalConsumeInfo = "ExtroInfo/Toggles/Normal/Inherit";        //label

    private const string mPerfectConsumeIcon = "ExtroInfo/Toggles/Perfect/Infor/Icon";    //sprite
    private const string mPerfectConsumeNum = "ExtroInfo/Toggles/Perfect/Infor/Consume";        //label
    private const string mPerfectConsumeInfo = "ExtroInfo/Toggles/Perfect/Inherit";        //label

    private const string mAllEquips = "ExtroInfo/AllEquips";                        //Transform  全部装备panel
    private const string mEquipsGrid = "ExtroInfo/AllEquips/Record/ScrollView/Grid";                     //Grid  全部装备grid

    private const string mBtnInherit = "ExtroInfo/Btns/BtnInherit";                 //button 传承按钮
    private const string mBtnCloseAll = "ExtroInfo/AllEquips/Record/Other/Close";                   //button 关闭全部装备panel

    private const string mExotroInfo = "ExtroInfo";                 //务过本类型装备
    private const string mNoEquip = "NoEquip";                 //没有本类型装备

    private const string mStarBefore = "ExtroInfo/InheritAfterInfo/Before/StarLvl";                 //传承前星级
    private const string mStarAfter = "ExtroInfo/InheritAfterInfo/After/StarLvl";                //传承后星级

    private UITexture originIcon;
    private UITexture targetIcon;

    private UISprite originQuality;
    private UISprite targetQuality;

    private Transform targetBefore;
    private Transform targetAfter;

    private UILabel beforeName;
    private UILabel afterName;

    private UISprite normalConsumeIcon;
    private UISprite perfectConsumeIcon;

    private UILabel normalCosumeNum;
    private UILabel perfectCosumeNum;

    private UILabel normalCosumeInfo;
    private UILabel perfectCosumeInfo;

    private UIToggle toggleNormal;
    private UIToggle togglePerfect;

    private Transform allEquips;
    private UIGrid equipGrid;

    private UIImageButton btnInherit;

    private Transform extroInfo;
    private Transform noEquip;

    /// <summary>
    /// The real inventory ItemData for the chosen target, found in Bound and kept until
    /// DealWithInherit so its bind state can be updated when the server replies.
    /// </summary>
    private ItemData targetTruth;

    private EquipPanel FatherPanel;

    private Transform originChose;
    private Transform targetChose;

    /// <summary>
    /// Inheritance mode: -1 until a toggle is chosen, 0 for normal (80% of the origin's exp, coin
    /// cost), 1 for perfect (full exp, needIngot cost); OnBtnInheritClick refuses to send while it
    /// is -1.
    /// </summary>
    private int inHeritType = -1;
    /// <summary>
    /// Costs computed by SetConsume whenever the origin changes and checked by CanInherit against
    /// the player's currencies.
    /// </summary>
    private int needMoney;
    private int needIngot;

    private UILabel beforeStar;
    private UILabel afterStar;

    /// <summary>
    /// Resolves every widget by path and wires the toggle, slot and button handlers; the parent
    /// EquipPanel is looked up here, so FatherPanel stays null if the panel manager has no
    /// EquipPanel at that moment.
    /// </summary>
    public override void Init()
    {
        base.Init();

        originIcon = AddSubObject<UITexture>(mInheritBeforeOriginIcon);
        targetIcon = AddSubObject<UITexture>(mInheritBeforeTargetIcon);

        originQuality = AddSubObject<UISprite>(mInheritBeforeOriginQuality);
        targetQuality = AddSubObject<UISprite>(mInheritBeforeTargetQuality);

        normalConsumeIcon = AddSubObject<UISprite>(mNormalConsumeIcon);
        perfectConsumeIcon = AddSubObject<UISprite>(mPerfectConsumeIcon);

        targetBefore = AddSubObject<Transform>(mInheritTargetBefore);
        targetAfter = AddSubObject<Transform>(mInheritTargetAfter);

        beforeStar = AddSubObject<UILabel>(mStarBefore);
        afterStar = AddSubObject<UILabel>(mStarAfter);

	    beforeName = AddSubObject<UILabel>(mInheritBeforeName);
        afterName = AddSubObject<UILabel>(mInheritAfterName);

        originChose = AddSubObject<Transform>(mInheritBeforeOriginChose);
        targetChose = AddSubObject<Transform>(mInheritBeforeTargetChose);

        toggleNormal = AddSubObject<UIToggle>(mToggleNormal);
        EventDelegate.Add(toggleNormal.onChange, OnToggleNormalValueChange);

        togglePerfect = AddSubObject<UIToggle>(mTogglePerfect);
        EventDelegate.Add(togglePerfect.onChange, OnTogglePerfectValueChange);

        UIEventListener.Get(AddSubObject<Transform>(mInheritBeforeOrigin).gameObject).onClick += OnBtnOriginClick;
        UIEventListener.Get(AddSubObject<Transform>(mInheritBeforeTarget).gameObject).onClick += OnBtnTargetClick;

        normalCosumeNum = AddSubObject<UILabel>(mNormalConsumeNum);
        perfectCosumeNum = AddSubObject<UILabel>(mPerfectConsumeNum);

        normalCosumeInfo = AddSubObject<UILabel>(mNormalConsumeInfo);
        perfectCosumeInfo = AddSubObject<UILabel>(mPerfectConsumeInfo);

        // The two mode descriptions are fixed text read from the config dictionary once.
        normalCosumeInfo.text = Config.GetDictionary(6823)._CN;
        perfectCosumeInfo.text = Config.GetDictionary(6824)._CN;

        btnInherit = AddSubObject<UIImageButton>(mBtnInherit);

        extroInfo = AddSubObject<Transform>(mExotroInfo);
        noEquip = AddSubObject<Transform>(mNoEquip);

        allEquips = AddSubObject<Transform>(mAllEquips);

        UIEventListener.Get(AddSubObject<UIButton>(mBtnCloseAll).gameObject).onClick += OnBtnCloseAll;      //把全部装备的界面关闭

        equipGrid = AddSubObject<UIGrid>(mEquipsGrid);

        UIEventListener.Get(btnInherit.gameObject).onClick += OnBtnInheritClick;    //点击传承按钮时，去确认是否可以传承，是否符合各种条件

        FatherPanel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
    }

    void OnBtnOriginClick(GameObject obj)
    {
    }

    /// <summary>
    /// The target list only opens after an origin exists, because InitAllEquips filters candidates
    /// by the origin's item and level.
    /// </summary>
    void OnBtnTargetClick(GameObject obj)
    {
        if (EquipDataModle.Instance.curOriginItemdata == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522801)._CN, Color.red);
            return;
        }
        ChoseTargetEquips(true);
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// type 0 redraws the origin slot, type 1 redraws the target slot and the preview; any other
    /// value does nothing.
    /// </summary>
    private void Refresh(int type)
    {
        if (type == 0)    //刷新传承前的装备
        {
            if (EquipDataModle.Instance.curOriginItemdata != null)
            {
                Item i = Config.GetItem(EquipDataModle.Instance.curOriginItemdata.templateId);

                if (i != null)
                {
                    NGUITools.SetActive(originChose.gameObject, false);

                    originIcon.mainTexture = ItemHelper.GetIconTexture(i);
                    originQuality.color = UIUtility.GetQualityColor((byte)i.quality);
                    beforeName.text = UIUtility.GetEncodeColor((byte)i.quality) + i.name;
                }
                UpdateOrigin();

                // A target chosen for a previous origin is dropped (DelRightEquip case 2), because
                // its level check was made against the old origin.
                if (EquipDataModle.Instance.curTargetItemdata != null)
                {
                    DelRightEquip(2);
                }
            }
            else
            {
                // With no origin neither slot is valid, so both are reset.
                DelRightEquip(1);
            }
        }
        else if(type == 1)               //刷新传承后的装备
        {
            if (EquipDataModle.Instance.curOriginItemdata == null)
            { return; }

            if (EquipDataModle.Instance.curTargetItemdata != null)
            {
                Item i = Config.GetItem(EquipDataModle.Instance.curTargetItemdata.templateId);

                if (i != null)
                {
                    NGUITools.SetActive(targetChose.gameObject, false);

                    targetIcon.mainTexture = ItemHelper.GetIconTexture(i);
                    targetQuality.color = UIUtility.GetQualityColor((byte)i.quality);
                    afterName.text = UIUtility.GetEncodeColor((byte)i.quality) + i.name;
                }
            } 
            // The preview is recomputed even when the target's config item is missing;
            // UpdateAfterTarget itself returns when either slot is empty.
            UpdateAfterTarget();
        }
    }

    /// <summary>
    /// Fills the origin's strength and star labels; it reads curOriginItemdata directly, which
    /// Refresh(0) has already checked.
    /// </summary>
    private void UpdateOrigin()                            ////更新传承前的装备信息
    {
        targetBefore.FindChild("StrengthLvl").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(3082)._CN,EquipDataModle.Instance.curOriginItemdata.strengthLevel);
	    setEquipStar(1,EquipDataModle.Instance.curOriginItemdata);
    }
    /// <summary>
    /// Predicts the target's levels after inheritance without changing any real item, by writing
    /// them into a temporary ItemData.
    /// </summary>
    private void UpdateAfterTarget()                    ////更新传承后的装备信息
    {
        if (EquipDataModle.Instance.curOriginItemdata == null || EquipDataModle.Instance.curTargetItemdata == null)
        { return; }
		
		int originExp = 0;
		int targetExp = 0;
		
		originExp = EquipDataModle.Instance.GetSumStrengthExp(EquipDataModle.Instance.curOriginItemdata);
		targetExp = EquipDataModle.Instance.GetSumStrengthExp(EquipDataModle.Instance.curTargetItemdata);
		
		int afterExp = 0;
		// Normal mode (0) carries 80% of the origin's total strength exp; any other value,
		// including -1 before a mode is picked, carries all of it. Example: origin 1000 and target
		// 500 give 1300 in normal mode and 1500 otherwise.
		if(inHeritType == 0)
		{
			afterExp = Mathf.FloorToInt(originExp * 0.8f + targetExp);
		}
		else
		{
			afterExp = Mathf.FloorToInt(originExp + targetExp);
		}
		
		ItemData tmpData = new ItemData();
		tmpData.templateId = EquipDataModle.Instance.curTargetItemdata.templateId;
		
		int tmpTotalExp = 0;
		// setTarget accepts only targets that have an EquipPlay entry, so ep is expected to exist
		// here.
		EquipPlay ep = Config.GetEquipPlay(EquipDataModle.Instance.curTargetItemdata.templateId);
        // Walks the strengthen levels in enumeration order, adding each level's baseExp scaled by
        // strengthExpRate per thousand (rounded up) to a running total. The first level whose
        // total exceeds afterExp is the predicted level. Example: rate 1500 with baseExp 100 then
        // 200 gives totals 150 and 450, so 300 exp lands on the second entry.
        foreach (KeyValuePair<int, StrengthenLevel> pair in StrengthenLevel.m_dicValues)
        {
            StrengthenLevel conf = pair.Value;
            tmpTotalExp += Mathf.CeilToInt(ep.strengthExpRate / 1000f * (float)conf.baseExp);
            if (afterExp < tmpTotalExp)
			{
				tmpData.strengthLevel = conf.strengthLevel;
				break;
			}
            else if (conf.baseExp == -1)
            {
                tmpData.strengthLevel = conf.strengthLevel;
                break;
            }
		}
		
		tmpData.starLevel = 0;
		// Stars carry over as the higher of the two items' stars, capped by the target's
		// refineMax, and a target with refineMax 0 gets none. Example: origin 3 stars and target 1
		// star with refineMax 2 give 2.
		if(ep.refineMax == 0)
		{
			tmpData.starLevel = 0;
		}
		else
		{
			int max = EquipDataModle.Instance.curOriginItemdata.starLevel > EquipDataModle.Instance.curTargetItemdata.starLevel? 
			EquipDataModle.Instance.curOriginItemdata.starLevel : EquipDataModle.Instance.curTargetItemdata.starLevel;
			if(max < ep.refineMax)
			{
				tmpData.starLevel = max;
			}
			else
			{
				tmpData.starLevel = ep.refineMax;
			}
		}

        targetAfter.FindChild("StrengthLvl").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(3082)._CN, tmpData.strengthLevel);
	    setEquipStar(2,tmpData);	  
    }
    /// <summary>
    /// With isFirst the passed item is replaced by an automatic pick: the first worn item, then the
    /// first bag item, that has any strength level, strength exp or stars. If none exists the
    /// no-equipment view is shown instead. Without isFirst the given item must be non-null with a
    /// positive templateId.
    /// </summary>
    public void SetCurrentInheritItemData(ItemData itemdata,bool isFirst,int index)                  ////传承装备选择
    {
        if (FatherPanel == null)
        { return; }
        if (isFirst)
        {
            ItemData bodyResult = null;                           //身上的的强化装备
            for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; i++)         
            {
                if (EquipDataModle.Instance.bodyEquipCellItemsList[i].strengthLevel > 0 || EquipDataModle.Instance.bodyEquipCellItemsList[i].strengthCurExp > 0 || EquipDataModle.Instance.bodyEquipCellItemsList[i].starLevel > 0)
                {
                    bodyResult = EquipDataModle.Instance.bodyEquipCellItemsList[i];
                    break;
                }
            }
            if (bodyResult == null)
            {
                for (int i = 0; i < EquipDataModle.Instance.bagEquipCellItemsList.Count; i++)
                {
                    if (EquipDataModle.Instance.bagEquipCellItemsList[i].strengthLevel > 0 || EquipDataModle.Instance.bagEquipCellItemsList[i].strengthCurExp > 0 || EquipDataModle.Instance.bagEquipCellItemsList[i].starLevel > 0)
                    {
                        bodyResult = EquipDataModle.Instance.bagEquipCellItemsList[i];
                        break;
                    }
                }
            }
            if (bodyResult == null)
            {
                HaveNoEquipsBeOrigin(true);
                return;
            }

            itemdata = bodyResult;
        }
        else
        {
            if (itemdata == null || itemdata.templateId <= 0)
            { return; }
        }

        setOrigin(itemdata);                //设置传承前的装备
    }

    /// <summary>
    /// Swaps between the inheritance view and the no-equipment view; true shows only the
    /// no-equipment view.
    /// </summary>
    public void HaveNoEquipsBeOrigin(bool notHave)
    {
        NGUITools.SetActive(extroInfo.gameObject, !notHave);
        NGUITools.SetActive(noEquip.gameObject, notHave);
    }

    /// <summary>
    /// Requires an origin. A non-null item becomes the target only if it has EquipPlay config and
    /// its level is at least the origin's. A null item skips selection and just redraws the target
    /// slot.
    /// </summary>
    public void setTarget(ItemData itemdata)        //设置传承后的装备
    {
        if (EquipDataModle.Instance.curOriginItemdata == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522802)._CN, Color.red);
            return;
        }
        if (itemdata != null)
        {
            if (Config.GetEquipPlay(itemdata.templateId) == null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6822)._CN, Color.red);
                return;
            }
            Item origin = Config.GetItem(EquipDataModle.Instance.curOriginItemdata.templateId);
            Item target = Config.GetItem(itemdata.templateId);
            if (target.level >= origin.level)   //装备等级不得低于当前传承装备等级
            {
                EquipDataModle.Instance.curTargetItemdata = itemdata;
                FatherPanel.RefreshBagCell();
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6822)._CN, Color.red);
                return;
            }
        }
        Refresh(1);
    }

    /// <summary>
    /// Selecting the current origin again (same itemId) is ignored. The item must carry strength
    /// exp, a strength level or stars, since otherwise there is nothing to pass on.
    /// </summary>
    private void setOrigin(ItemData itemdata)       //设置传承前的装备
    {
         if (EquipDataModle.Instance.curOriginItemdata != null && itemdata.itemId == EquipDataModle.Instance.curOriginItemdata.itemId)
        { return; }
         if (itemdata != null)
         {
             if (itemdata.strengthCurExp > 0 || itemdata.strengthLevel > 0 || itemdata.starLevel > 0)
             {
                 HaveNoEquipsBeOrigin(false);
                 // Model state is written before the refreshes, because RefreshBagCell, SetConsume
                 // and Refresh(0) all read the current origin from EquipDataModle.
                 EquipDataModle.Instance.curInheritEquip = Config.GetItem(itemdata.templateId);
                 EquipDataModle.Instance.curOriginItemdata = itemdata;

                 FatherPanel.RefreshBagCell();
                 SetConsume();
                 Refresh(0);
             }
             else
             {
                 TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6821)._CN, Color.red);
                 return;
             }
         }   
    }

    #region Toggles
    /// <summary>
    /// Turning a toggle on records the mode and recomputes the preview, whose exp rule depends on
    /// it; turning it off changes nothing else.
    /// </summary>
    void OnToggleNormalValueChange()               //第一个toggle的点击响应
    {
        if (toggleNormal.value)
        {
            inHeritType = 0;
            UpdateAfterTarget();
        }
        else
        {
            toggleNormal.value = false;
        }
    }

    void OnTogglePerfectValueChange()               //第二个toggle的点击响应
    {       
        if (togglePerfect.value)
        {
            inHeritType = 1;
            UpdateAfterTarget();
        }
        else
        {
            togglePerfect.value = false;
        }
    } 

    /// <summary>
    /// Both costs depend only on the origin; the target does not affect them.
    /// </summary>
    private void SetConsume()
    {
        int i = 0;
        if (EquipDataModle.Instance.curOriginItemdata != null)
        {
            int origin = 1;
            if (VersionManager.vt == versionType.telbebex)
            {
                origin = 20;
            }
            else
            {
                origin = 1;
            }
            normalConsumeIcon.spriteName = "coin";
            // Coin cost is ceil(exp*0.25 + stars^2*1000). Example: 4000 exp and 2 stars give 5000.
            // The label shows that figure, but needMoney stores it times the version multiplier.
            i = Mathf.CeilToInt(EquipDataModle.Instance.GetSumStrengthExp(EquipDataModle.Instance.curOriginItemdata) * 0.250f + EquipDataModle.Instance.curOriginItemdata.starLevel * EquipDataModle.Instance.curOriginItemdata.starLevel * 1000);
            normalCosumeNum.text = "："+"[fcfcb9]"+ i + "[-]";
            // The multiplier comes from the version branch above.
            i *= origin;     
            needMoney = i;

            // The second cost is ceil(exp*0.2/400 + stars^2*2) times 20, and unlike the coin cost
            // its label shows the multiplied value. Example: 4000 exp and 2 stars give 2 + 8 = 10,
            // so 200.
            i = Mathf.CeilToInt(EquipDataModle.Instance.GetSumStrengthExp(EquipDataModle.Instance.curOriginItemdata) * 0.200f / 400 + EquipDataModle.Instance.curOriginItemdata.starLevel * EquipDataModle.Instance.curOriginItemdata.starLevel * 2);
            i *= 20; 
            needIngot = i;
            perfectConsumeIcon.spriteName = "bindGold";
            perfectCosumeNum.text = "："+"[fcfcb9]" + i + "[-]";
        }
        else
        {
            // Without an origin the labels are cleared, but needMoney and needIngot keep their
            // last values.
            normalCosumeNum.text = string.Empty;
            perfectCosumeNum.text = string.Empty;
        }
    }
    #endregion

    #region ButtonEvents
    /// <summary>
    /// The checks run in order: both slots set, a mode chosen, then enough currency (CanInherit
    /// shows its own tip). Only after all of them does Bound send the request.
    /// </summary>
    void OnBtnInheritClick(GameObject button)        //传承按钮点击响应
    {
        if (EquipDataModle.Instance.curOriginItemdata == null || EquipDataModle.Instance.curTargetItemdata == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6825)._CN, Color.red);
            return;
        }
        if (inHeritType == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6826)._CN, Color.red);
            return;
        }

        if (CanInherit())
        {
            Bound();
        }
    }

    void OnBtnCloseAll(GameObject obj)
    {
        ChoseTargetEquips(false);
    }

    /// <summary>
    /// Looks the target up by itemId among worn equipment first, then in the bag, and keeps the
    /// match in targetTruth for DealWithInherit. If the match's bindState equals
    /// ItemBindState.isBind, the player must confirm first; otherwise the request is sent at once.
    /// No request is sent while targetTruth is null.
    /// </summary>
    void Bound()
    {
        bool sign = false;

        foreach (KeyValuePair<int, ItemData> pair in Singleton<BagManager>.Instance.Wear_EquipList)
        {
            if (pair.Value.itemId == EquipDataModle.Instance.curTargetItemdata.itemId)
            {
                sign = true;
                targetTruth = pair.Value;
                break;
            }
        }
        if (!sign)
        {
            for (int i = 0; i < Singleton<BagManager>.Instance.BagList.Length; i++)
            {
                if (EquipDataModle.Instance.curTargetItemdata.itemId == Singleton<BagManager>.Instance.BagList[i].itemId)
                {
                    targetTruth = Singleton<BagManager>.Instance.BagList[i];
                    break;
                }
            }
        }

        if (targetTruth != null)
        {
            if (targetTruth.bindState == (int)ItemBindState.isBind || targetTruth.bindState == (int)ItemBindState.isBind)                     //判断是不是绑定
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(9587)._CN, ConfirmTipsType.Cancel_Ok_Button,
                () =>               //.............. do some thing on left button 确认
                {
                    // The lambda reads the model and inHeritType when the button is pressed, not
                    // when the dialog opened.
                    Singleton<EquipManager>.Instance.SendEquipInheritMsg(EquipDataModle.Instance.curOriginItemdata.itemId, EquipDataModle.Instance.curTargetItemdata.itemId, inHeritType);
                }, () =>               //......... do some thing on right button 撤销
                {
                }
                );
            }
            else
            {
                Singleton<EquipManager>.Instance.SendEquipInheritMsg(EquipDataModle.Instance.curOriginItemdata.itemId, EquipDataModle.Instance.curTargetItemdata.itemId, inHeritType);       //发包
            }
        }
    }

    /// <summary>
    /// Mode 0 compares needMoney with PersonControl.Instance.gold and mode 1 compares needIngot
    /// with GetPlayerGold(true). A shortfall shows a tip, and any other mode returns false with no
    /// tip.
    /// </summary>
    bool CanInherit()
    {
        if (inHeritType == 0)
        {
            if (needMoney <= PersonControl.Instance.gold)
            {
                return true;
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300605)._CN, Color.red);
                return false;
            }
        }
        else if (inHeritType == 1)
        {
            if (needIngot <= PersonControl.Instance.GetPlayerGold(true))
            {
                return true;
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300608)._CN, Color.red);
                return false;
            }
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Index 1 clears both slots and all current selections, restoring the placeholder images and
    /// clearing the labels and costs. Index 2 clears only the target slot and leaves its icon empty
    /// rather than showing the placeholder. Every index, unknown ones included, ends with the
    /// parent's RefreshToggles.
    /// </summary>
    public void DelRightEquip(int index)
    {
        switch (index)
        {
            case 1:
                NGUITools.SetActive(originChose.gameObject, true);
                NGUITools.SetActive(targetChose.gameObject, true);

                EquipDataModle.Instance.curOriginItemdata = null;
                EquipDataModle.Instance.curTargetItemdata = null;

                EquipDataModle.Instance.curInheritEquip = null;

                originIcon.mainTexture = Resources.Load("Textures/Equip/choseInherit") as Texture2D;
                targetIcon.mainTexture = Resources.Load("Textures/Equip/choseInherit") as Texture2D;

                originQuality.color = Color.white;
                targetQuality.color = Color.white;

                beforeName.text = "[FFFFFF]" + Config.GetDictionary(9584)._CN;
                afterName.text = "[FFFFFF]" + Config.GetDictionary(9585)._CN;

                targetBefore.FindChild("StrengthLvl").GetComponent<UILabel>().text = string.Empty;
                ResetStar(1);

                targetAfter.FindChild("StrengthLvl").GetComponent<UILabel>().text = string.Empty;
                ResetStar(2);
                // SetConsume runs after the model is cleared, so it takes its empty branch and
                // blanks both cost labels.
                SetConsume();
                break;
            case 2:
                NGUITools.SetActive(targetChose.gameObject, true);

                EquipDataModle.Instance.curTargetItemdata = null;

                targetIcon.mainTexture = null;
                targetQuality.color = Color.white;
                afterName.text = "[FFFFFF]" + Config.GetDictionary(9585)._CN;

                targetAfter.FindChild("StrengthLvl").GetComponent<UILabel>().text = string.Empty;

                ResetStar(2);

                break;
            default:
                break;
        }


        FatherPanel.RefreshToggles();
    }

    /// <summary>
    /// Handles the server's inheritance reply: it marks the stored target item with
    /// ItemBindState.isBand, pushes the new strength data for both items into the model, then
    /// resets the panel.
    /// </summary>
    public void DealWithInherit(selnero.message.GCEquipInheritRet ret)
    {
        if (targetTruth != null)
        {
            targetTruth.bindState = (int)ItemBindState.isBand;
            targetTruth = null;
        }

        EquipDataModle.Instance.UpdateInheritList(ret.StrengthDataOrigin, ret.StrengthDataTarget);
        DelRightEquip(1);
        FatherPanel.RefreshTogglesUI();

        EquipDataModle.Instance.curOriginItemdata = null;
        EquipDataModle.Instance.curInheritEquip = null;
        EquipDataModle.Instance.curTargetItemdata = null;
    }


    /// <summary>
    /// The list is rebuilt each time it opens; closing only hides it.
    /// </summary>
    public void ChoseTargetEquips(bool isOpen)
    {
        NGUITools.SetActive(allEquips.gameObject, isOpen);
        if (isOpen)
        {
            StartCoroutine(InitAllEquips());
        }
    }

    /// <summary>
    /// Rebuilds the list of selectable targets: worn items first, then bag items, skipping the
    /// origin itself and any item whose level is below the origin's.
    /// </summary>
    IEnumerator InitAllEquips()
    {
        GameObject cellGo = Resources.Load("UI/Main/Equip/InheritCell") as GameObject;
        if (null == cellGo)
        {
            Logger.LogError("InheritCell资源加载失败");
            StopCoroutine(InitAllEquips());
        }

        // Unity defers Destroy to the end of the frame, so childCount stays fixed while this loop
        // walks the children by index.
        for (int i = 0; i < equipGrid.transform.childCount; i++)
        {
            Object.DestroyObject(equipGrid.transform.GetChild(i).gameObject);
        }

        List<ItemData> listAll = new List<ItemData>();
        for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; i++ )
        {
            ItemData data = EquipDataModle.Instance.bodyEquipCellItemsList[i];

            // Needs curOriginItemdata and curInheritEquip, which setOrigin sets together and
            // OnBtnTargetClick checks before opening the list.
            if (data.itemId == EquipDataModle.Instance.curOriginItemdata.itemId)
            { continue; }

            Item item = Config.GetItem(data.templateId);
            if (item != null && item.level >= EquipDataModle.Instance.curInheritEquip.level)
            {
                listAll.Add(data);
            }
        }

        for (int i = 0; i < EquipDataModle.Instance.bagEquipCellItemsList.Count; i++)
        {
            ItemData data = EquipDataModle.Instance.bagEquipCellItemsList[i];

            if (data.itemId == EquipDataModle.Instance.curOriginItemdata.itemId)
            { continue; }

            Item item = Config.GetItem(data.templateId);
            if (item != null && item.level >= EquipDataModle.Instance.curInheritEquip.level)
            {
                listAll.Add(data);
            }
        }
        // Waiting one frame lets the destroyed cells leave the grid before new ones are added and
        // the grid repositions.
        yield return null;

        for (int i = 0; i < listAll.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(equipGrid.gameObject, cellGo);
            if (obj != null)
            {
                InheritCell cell = obj.GetComponent<InheritCell>();
                if (cell != null)
                {
                    cell.Init(this);
                    cell.Data = listAll[i];
                }
            }
        }
        equipGrid.repositionNow = true;
        equipGrid.Reposition();
    }

    /// <summary>
    /// type 1 writes the origin star label and type 2 the preview label; other values are ignored,
    /// and ResetStar uses the same numbering.
    /// </summary>
    private void setEquipStar(int type,ItemData data)
    {
        if(type == 1)
        {
            beforeStar.text = string.Format(Config.GetDictionary(3101)._CN,data.starLevel);    
        }
        else if(type==2)
        {
            afterStar.text = string.Format(Config.GetDictionary(3101)._CN,data.starLevel);     
        }
    }

    private void ResetStar(int type)
    {
        if (type == 1)
        {
            beforeStar.text = string.Empty;
        }
        else if(type==2)
        {
            afterStar.text = string.Empty;    
        }
    }
}
