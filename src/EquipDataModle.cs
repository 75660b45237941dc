/*
 * Keeps the shared state of the equipment forging screens (strengthen, refine, wash, inherit,
 * resolve, gems) in one eagerly created object reached through Instance. UI code puts selected
 * items into the cur* fields and lists. Server results come in through the Update* methods, which
 * patch the matching ItemData in these lists and in the BagManager collections. The resolve
 * helpers fill a box of at most twelve bag items and total what breaking them down yields. The
 * Can* and HaveEquipCan* checks compare config tables with owned item counts behind functionOpen's
 * level gates, and the refresh methods redraw an open EquipPanel or GemPanel afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class EquipDataModle  //装备打造
{
	/// <summary>
	/// Where an equipment is (inBagOrWareOn), as ItemDef.ItemPosType numbers it: 1 worn.
	/// </summary>
	public enum InBagOrWareOn
	{
		Ware = (int)ItemDef.ItemPosType.Wear_Type
	}

	/// <summary>
	/// Player levels that unlock each forging tab, set once in the constructor from config; if that
	/// config is missing they stay 0, so every level passes the check in functionOpen.
	/// </summary>
	private int strengthOpenLv;
	private int refineOpenLv;
	public int washOpenLv;

	public string[] equipInlay = new string[] { "武器", "头盔", "护甲", "衣服", "腰带", "鞋子", "项链", "饰品", "戒指", "护符" };


	/// <summary>
	/// Bag cells shown for the resolve tab; Reset clears this list.
	/// </summary>
	public List<BagCell> bagEquipForReslove;     //当前显示的装备
    public List<ItemData> bodyEquipCellItemsList;//身上穿的装备装备
	public List<ItemData> bagEquipCellItemsList; //按品质排序好的装备
	public ItemData curEquipStrength;			 //当前要强化的装备
	public ItemData curEquipRefine;				 //当前要洗练的装备(身上和背包)
	public ItemData curOriginItemdata;		     //当前选中的装备，被继承的那件(身上和背包)
	public Item curInheritEquip;				 //当前要被继承的装备,背包使用此方法
	public ItemData curTargetItemdata;		     //当前继承的目标装备(身上和背包)
	public ItemData curEquipWash;				 //当前要洗炼的属性装备
	public ItemData washTempEquipItem;			 //要洗练的临时装备

	/// <summary>
	/// Candidate pool for the resolve box. SortWithResolveList orders it, and GetOutTheRestEquip
	/// scans it in that order.
	/// </summary>
	public List<ItemData> bagEquipCellItemListResolve; // 未放入分解框的装备
	/// <summary>
	/// Items now in the resolve box. CalResolveResult builds resultDic from this list alone, so the
	/// order of its items does not matter.
	/// </summary>
	public List<ItemData> curResolveList;			   // 已经放入分解框的装备(不需要排序)
	public List<long> curResolveIdList;
    /// <summary>
    /// Maps a sold item template id to the total count that resolving the box yields.
    /// </summary>
    public Dictionary<int, int> resultDic;             // 结果

    /// <summary>
    /// Source and target found by GuideInherit. They are written before its checks run, so an early
    /// return can leave them holding partial lookups.
    /// </summary>
    public ItemData itemBefore;
    public ItemData itemTarget;

    public int curBagCellIndex = -1;

	/// <summary>
	/// All 51 slots are filled with empty ItemData in the constructor, so gem code can read any
	/// index without a null check.
	/// </summary>
	public ItemData[] gemList = new ItemData[51];      //处理宝石镶嵌的List


	//特效相对位置
	public Vector3 tipTop = new Vector3(161, -24);
	public Vector3 tipBottom = new Vector3(161, -180);
	//星星资源
	public string[] stars = { "rongluUI03_xing_03", "rongluUI03_xing_04", "rongluUI03_yue_03", "rongluUI03_yue_04", "rongluUI04_taiyang_03", "rongluUI04_taiyang_04", "rongluUI04_huangguan_03", "rongluUI04_huangguan_04" };



    /// <summary>
    /// Private so that only _instance is ever built. The constructor prepares every collection, so
    /// callers may Clear or iterate them at once.
    /// </summary>
    private EquipDataModle()
    {
        bodyEquipCellItemsList = new List<ItemData>();
        bagEquipCellItemsList = new List<ItemData>();
        curResolveList = new List<ItemData>();
        bagEquipForReslove = new List<BagCell>();
        bagEquipCellItemListResolve = new List<ItemData>();
        resultDic = new Dictionary<int, int>();
        curResolveIdList = new List<long>();

		for (int i = 0; i < gemList.Length; i++)
		{
			gemList[i] = new ItemData();
		}

		// Indices 0, 1 and 2 of constant7 hold the strengthen, refine and wash unlock levels, in
		// that order.
		var c = Config.GetConstant("equip_func_openLv");
		if (null != c)
		{
			strengthOpenLv = c.constant7[0];
			refineOpenLv = c.constant7[1];
			washOpenLv = c.constant7[2]; ;
		}
	}

    /// <summary>
    /// A static initializer runs before the class is first used, so Config must already be loaded
    /// when Instance is first touched, or the unlock levels stay 0.
    /// </summary>
    private static EquipDataModle _instance = new EquipDataModle();

	/// <summary>
	//获取装备星级资源
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public starInfo getStars(ItemData data)
	{
		// starInfo has its fields assigned without new, so it must be a value type, and the caller
		// gets its own copy.
		starInfo info;
		string[] res = new string[2];
		int inter = 0;

		// Stars are grouped in tiers of five. Each tier picks a pair of icon names and an offset
		// to subtract. Example: starLevel 7 falls in the second branch, giving stars[2] and
		// stars[3] with interval 5, so two icons of that tier remain. Any level above 15, with no
		// upper limit, uses the last pair.
		if (data.starLevel <= 5)
		{
			res[0] = stars[0];
			res[1] = stars[1];
			inter = 0;
		}
		else if (data.starLevel > 5 && data.starLevel <= 10)
		{
			res[0] = stars[2];
			res[1] = stars[3];
			inter = 5;
		}
		else if (data.starLevel > 10 && data.starLevel <= 15)
		{
			res[0] = stars[4];
			res[1] = stars[5];
			inter = 10;
		}
		else
		{
			res[0] = stars[6];
			res[1] = stars[7];
			inter = 15;
		}

		info.strs = res;
		info.interval = inter;
		return info;
	}

    public void SetDefaultValue(int index)
    {
        // 1 clears the inherit selection and 2 empties the resolve box and its totals; any other
        // index changes nothing.
        switch (index)
        {
            case 1: //继承
                curOriginItemdata = null;
                curInheritEquip = null;
                curTargetItemdata = null;
                break;
            case 2: //分解
                curResolveList.Clear();
                curResolveIdList.Clear();
                resultDic.Clear();
                break;
        }
    }

	public static EquipDataModle Instance
	{
		get
		{
			return _instance;
		}
	}


    /// <summary>
    /// //退出界面状态还原
    /// </summary>
    public void Reset()
    {
        // Clears only the list views and the inherit and wash-temp selections. The resolve box,
        // resultDic and the strengthen, refine and wash selections keep their values until
        // SetDefaultValue or the UI replaces them.
        bodyEquipCellItemsList.Clear();
        bagEquipCellItemsList.Clear();
        bagEquipForReslove.Clear();
        curOriginItemdata = null;
        curInheritEquip = null;
        curTargetItemdata = null;
        washTempEquipItem = null;
    }
    /// <summary>
    /// /更新身上或者背包的装备的强化等级
    /// </summary>
    /// <param name="dataOrigin"></param>
    public void UpdateStrength(Msg_StrengthData dataOrigin)
    {
        // Loops over a snapshot of the keys rather than the dictionary itself, and checks each key
        // again before reading it.
        List<int> keys = new List<int>(SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList.Keys);
        foreach (int key in keys)
        {
            if (SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList.ContainsKey(key) == false)
            {
                continue;
            }

            ItemData itemData = SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[key];
            if (itemData == null)
            {
                continue;
            }

            // Stops at the first worn item with this id. Bag lists are not touched here, so a
            // strengthen result for a bag item only reaches bodyEquipCellItemsList if the item is
            // also there.
            if (itemData.itemId == dataOrigin.ItemId)
            {
                itemData.strengthLevel = dataOrigin.StrengthLevel;
                itemData.strengthCurExp = dataOrigin.StrengthCurExp;
                break;
            }
        }


        for (int i = 0; i < bodyEquipCellItemsList.Count; i++)
        {
            if (dataOrigin.ItemId == bodyEquipCellItemsList[i].itemId)
            {
                bodyEquipCellItemsList[i].strengthLevel = dataOrigin.StrengthLevel;
                bodyEquipCellItemsList[i].strengthCurExp = dataOrigin.StrengthCurExp;
                break;
            }
        }
    }

    /// <summary>
    /// 刷新精炼等级和星级
    /// </summary>
    /// <param name="data"></param>
    public void UpdateRefineList(ItemData data)
    {
        // Same walk as UpdateStrength, but it copies the refine result (starLevel and
        // currentLucky) from a client ItemData, not from a message.
        List<int> keys = new List<int>(SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList.Keys);
        foreach (int key in keys)
        {
            if (SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList.ContainsKey(key) == false)
            {
                continue;
            }

            ItemData itemData = SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[key];
            if (itemData == null)
            {
                continue;
            }


            if (itemData.itemId == data.itemId)
            {
                itemData.starLevel = data.starLevel;
                itemData.currentLucky = data.currentLucky;
                break;
            }
        }

        for (int i = 0; i < bodyEquipCellItemsList.Count; i++)
        {
            if (data.itemId == bodyEquipCellItemsList[i].itemId)
            {
                bodyEquipCellItemsList[i].starLevel = data.starLevel;
                bodyEquipCellItemsList[i].currentLucky = data.currentLucky;
                break;
            }
        }
    }

    //更新继承的两把装备
    public void UpdateInheritList(Msg_StrengthData dataOrigin, Msg_StrengthData dataTarget)
    {
        if (dataOrigin == null || dataTarget == null)
        {
            return;
        }

        bool b1 = false;
        bool b2 = false;

        b1 = false;
        b2 = false;

        if (dataOrigin == null)
        {
            b1 = true;
        }
        if (dataTarget == null)
        {
            b2 = true;
        }

        // Each pass looks for both the source and the target item. b1 and b2 mark which of them
        // has been found, so each is written at most once per collection, and the loop stops early
        // once both are done.
        for (int i = 0; i < bodyEquipCellItemsList.Count; i++)
        {
            if (!b1 && bodyEquipCellItemsList[i].itemId == dataOrigin.ItemId)
            {
                b1 = true;

                // Strength level, star level and current experience are copied for both items,
                // since inheriting changes all three on each side.
                bodyEquipCellItemsList[i].strengthLevel = dataOrigin.StrengthLevel;
                bodyEquipCellItemsList[i].starLevel = dataOrigin.StarLevel;
                bodyEquipCellItemsList[i].strengthCurExp = dataOrigin.StrengthCurExp;
            }

            if (!b2 && bodyEquipCellItemsList[i].itemId == dataTarget.ItemId)
            {
                b2 = true;

                bodyEquipCellItemsList[i].strengthLevel = dataTarget.StrengthLevel;
                bodyEquipCellItemsList[i].starLevel = dataTarget.StarLevel;
                bodyEquipCellItemsList[i].strengthCurExp = dataTarget.StrengthCurExp;
            }

            if (b1 && b2)
            {
                break;
            }
        }

        //背包的
        b1 = false;
        b2 = false;
        // The same two items are then patched in the sorted bag list, the worn dictionary,
        // BagManager.BagList and the resolve pool in turn, so every view that holds its own
        // reference sees the new values.
        for (int i = 0; i < bagEquipCellItemsList.Count; i++)
        {
            if (!b1 && bagEquipCellItemsList[i].itemId == dataOrigin.ItemId)
            {
                b1 = true;

                bagEquipCellItemsList[i].strengthLevel = dataOrigin.StrengthLevel;
                bagEquipCellItemsList[i].starLevel = dataOrigin.StarLevel;
                bagEquipCellItemsList[i].strengthCurExp = dataOrigin.StrengthCurExp;
            }

            if (!b2 && bagEquipCellItemsList[i].itemId == dataTarget.ItemId)
            {
                b2 = true;

                bagEquipCellItemsList[i].strengthLevel = dataTarget.StrengthLevel;
                bagEquipCellItemsList[i].starLevel = dataTarget.StarLevel;
                bagEquipCellItemsList[i].strengthCurExp = dataTarget.StrengthCurExp;
            }

            if (b1 && b2)
            {
                break;
            }
        }


        b1 = false; b2 = false;
        List<int> keys = new List<int>(SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList.Keys);
        for (int i = 0; i < keys.Count; ++i)
        {
            // Like UpdateStrength, this loop skips null Wear_EquipList entries.
            if (SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]] == null)
            {
                continue;
            }
            if (!b1 && SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].itemId == dataOrigin.ItemId)
            {
                b1 = true;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].strengthLevel = dataOrigin.StrengthLevel;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].starLevel = dataOrigin.StarLevel;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].strengthCurExp = dataOrigin.StrengthCurExp;
            }

            if (!b2 && SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].itemId == dataTarget.ItemId)
            {
                b2 = true;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].strengthLevel = dataTarget.StrengthLevel;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].starLevel = dataTarget.StarLevel;
                SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[keys[i]].strengthCurExp = dataTarget.StrengthCurExp;
            }

            if (b1 && b2)
            {
                break;
            }
        }


        b1 = false; b2 = false;
        // BagList is an array, and every slot is read through itemId.
        for (int i = 0; i < SHJXCORE.Singleton<BagManager>.Instance.BagList.Length; ++i)
        {
            if (!b1 && SHJXCORE.Singleton<BagManager>.Instance.BagList[i].itemId == dataOrigin.ItemId)
            {
                b1 = true;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].strengthLevel = dataOrigin.StrengthLevel;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].starLevel = dataOrigin.StarLevel;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].strengthCurExp = dataOrigin.StrengthCurExp;
            }

            if (!b2 && SHJXCORE.Singleton<BagManager>.Instance.BagList[i].itemId == dataTarget.ItemId)
            {
                b2 = true;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].strengthLevel = dataTarget.StrengthLevel;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].starLevel = dataTarget.StarLevel;
                SHJXCORE.Singleton<BagManager>.Instance.BagList[i].strengthCurExp = dataTarget.StrengthCurExp;
            }

            if (b1 && b2)
            {
                break;
            }
        }


        b1 = false; b2 = false;
        for (int i = 0; i < bagEquipCellItemListResolve.Count; ++i)
        {
            if (!b1 && bagEquipCellItemListResolve[i].itemId == dataOrigin.ItemId)
            {
                b1 = true;
                bagEquipCellItemListResolve[i].strengthLevel = dataOrigin.StrengthLevel;
                bagEquipCellItemListResolve[i].starLevel = dataOrigin.StarLevel;
                bagEquipCellItemListResolve[i].strengthCurExp = dataOrigin.StrengthCurExp;
            }

            if (!b2 && bagEquipCellItemListResolve[i].itemId == dataTarget.ItemId)
            {
                b2 = true;
                bagEquipCellItemListResolve[i].strengthLevel = dataTarget.StrengthLevel;
                bagEquipCellItemListResolve[i].starLevel = dataTarget.StarLevel;
                bagEquipCellItemListResolve[i].strengthCurExp = dataTarget.StrengthCurExp;
            }

            if (b1 && b2)
            {
                break;
            }
        }
    }

    //计算装备强化总经验
	public int GetSumStrengthExp(ItemData itemdata)
	{
		// -1 marks missing input, apart from any real experience total.
		if (itemdata == null)
		{
			return -1;
		}

		// At level 0 no earlier levels exist, so the total is just the current experience.
		if (itemdata.strengthLevel == 0)
		{
			return itemdata.strengthCurExp;
		}

		// data is not checked for null, so a template without EquipPlay config fails here whenever
		// strengthLevel is above 0.
		EquipPlay data = Config.GetEquipPlay(itemdata.templateId);

		int exp = 0;
		// Goes through the level table in enumeration order. Each level below the item's own adds
		// its baseExp scaled by the template's strengthExpRate per mille, rounded up. The item's
		// own level adds strengthCurExp and ends the sum. Example: rate 1500 and baseExp 100 add
		// ceil(150.0) = 150 for that level.
		foreach (var item in StrengthenLevel.m_dicValues)
		{
			var tmp = item.Value;

			if (tmp.strengthLevel < itemdata.strengthLevel)
			{
				exp += Mathf.CeilToInt((float)data.strengthExpRate / 1000f * tmp.baseExp);
			}
			else if (tmp.strengthLevel == itemdata.strengthLevel)
			{
				exp += itemdata.strengthCurExp;
				break;
			}
		}

		return exp;
	}

	/// <summary>
	//根据经验计算强化等级
	/// </summary>
	/// <param name="strengthExp"></param>
	/// <returns></returns>
	public int CalculateStrengthLevel(int strengthExp)
	{
		int level = 0;
		// Returns the level of the last entry whose baseExp is strictly below strengthExp,
		// stopping at the first entry that is not. Example: base values 10, 20 and 30 for levels 1
		// to 3 and strengthExp 25 give level 2. An exp equal to a baseExp does not reach that
		// level, and 0 or an empty table gives 0.
		foreach (var item in StrengthenLevel.m_dicValues)
		{
			var tmp = item.Value;
			if (strengthExp > tmp.baseExp)
			{
				level = tmp.strengthLevel;
			}
			else
			{
				break;
			}
		}
		return level;
	}

    /// <summary>
    /// 装备分解按照规则排序
    /// </summary>
	public void SortWithResolveList()
	{
		// Sorts the pool ascending by CompareForResolve, so the lowest quality, then level, then
		// template id comes first, and GetOutTheRestEquip picks the weakest items first.
		bagEquipCellItemListResolve.Sort(CompareForResolve);
		CalResolveResult();
	}

	//计算分解正确的结果
	public void CalResolveResult()
	{
		// Rebuilt from scratch on each call. Items whose template has no config are skipped.
		// Example: two items that each sell for 3 of item X give resultDic[X] = 6.
		resultDic.Clear();
		for (int i = 0; i < curResolveList.Count; i++)
		{
			var itembag = Config.GetItem(curResolveList[i].templateId);
			if (itembag == null)
			{
				continue;
			}

			if (!resultDic.ContainsKey(itembag.soldItem))
			{
				resultDic.Add(itembag.soldItem, itembag.soldItemCount);
	  		}
	  		else
	  		{
				int value = resultDic[itembag.soldItem];
	  			value += itembag.soldItemCount;
				resultDic[itembag.soldItem] = value;
	  		}
		}
	}


    /// <summary>
    /// 点击装备分解框中移出装备
    /// </summary>
    /// <param name="data"></param>
    public void GetOutOneEquip(ItemData data)
    {
        // Matches by reference, not by itemId, and removes only the first hit. If data is not in
        // the box, nothing is removed, but the totals and panels are still refreshed.
        for (int i = 0; i < curResolveList.Count; i++)
        {
            if (data == curResolveList[i])
            {
                curResolveList.RemoveAt(i);
                break;
            }
        }

        CalResolveResult();
        // The resolve subpanel is only looked up through an open EquipPanel; if the panel is
        // closed, only the data changes.
        EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
        if (panel != null)
        {
            panel.RefreshBagCell();

            EquipResolvePanel subPanel = (EquipResolvePanel)panel.GetSubPanel(EquipSmelterType.Resolve);
            if (subPanel != null)
            {
                subPanel.RefreshUI();
            }
        }
    }

	/// <summary>
	/// 检查装备战力是否高于身上穿戴的装备
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool CheckPower(ItemData data)
	{
		//当前职业可以装备的装备，背包中跟身上的战力做比较
		Item bagItem = Config.GetItem(data.templateId);
		// Only purple or better equipment of the player's own career is compared with the worn
		// item in the same slot. All other items, and items with no config, count as passing.
		if (bagItem != null && bagItem.profession == PersonControl.Instance.careerId && bagItem.quality >= (int)GameDefines.ItemQuality.PURPLE)
		{
			var tmp = ItemHelper.GetConfigEquip(data.templateId);
			if (tmp != null)
			{
				var item = SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[tmp.postion];
				if (item != null)
				{
					if (AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, data) > AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, item))
					{
						// false means this item is stronger than what is worn.
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// 检查是否可以选择
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool CheckQuality(ItemData data)
	{
		Item bagItem = Config.GetItem(data.templateId);
		if (bagItem != null)
		{
			// Purple and above cannot be picked. An item with no config counts as selectable.
			if (bagItem.quality >= (int)GameDefines.ItemQuality.PURPLE)
			{
				return false;
			}
		}
		return true;
	}

    /// <summary>
    /// 一键添加剩下的装备到装备分解框
    /// </summary>
    public void GetOutTheRestEquip()
    {
        // The box holds 12 items. With exactly 12 already in it, the method returns before
        // refreshing anything.
        int restIndex = 12 - curResolveList.Count;  //还剩的空位
        int num = 0;  //记录已成功加入到装备分解框的装备数

        if (restIndex == 0)
        {
            return;
        }

        for (int j = 0; j < bagEquipCellItemListResolve.Count; j++)
        {
            // Capping at restIndex keeps the box at 12. If the count is already above 12,
            // restIndex is negative and the loop ends at once, but the refresh below still runs.
            if (num >= restIndex)
            {
                break;
            }

            bool flag = false;
            ItemData itemData = bagEquipCellItemListResolve[j];
            // Skips items already in the box, matched by itemId here instead of by reference.
            for (int i = 0; i < curResolveList.Count; i++)
            {
                if (curResolveList[i].itemId == itemData.itemId)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                continue;
            }

            // Items with bindState 0, or with any star, strength level or strength experience, are
            // never added automatically.
            if (itemData.bindState == 0 || itemData.starLevel > 0 || itemData.strengthCurExp > 0 || itemData.strengthLevel > 0)
            {
                continue;
            }

            Item bagItem = Config.GetItem(itemData.templateId);
            if (bagItem != null)
            {   //判断品质
                // Purple or better items are left out, and so is own-career equipment that has
                // more combat power than the item worn at its position. The same rules appear in
                // CheckQuality and CheckPower.
                if (bagItem.quality >= (int)GameDefines.ItemQuality.PURPLE)
                {
                    continue;
                }

                if (bagItem.profession == PersonControl.Instance.careerId)
                {
                    Equip equip = ItemHelper.GetConfigEquip(itemData.templateId);
                    if (equip != null)
                    {   //判断战力是否低于已穿戴
                        ItemData targetItemData = SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList[equip.postion];
                        if (targetItemData != null)
                        {
                            if (AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, itemData) > AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, targetItemData))
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            curResolveList.Add(itemData);
            num += 1;
        }

        CalResolveResult();
        EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
        if (panel != null)
        {
            panel.RefreshBagCell();
            EquipResolvePanel subPanel = (EquipResolvePanel)panel.GetSubPanel(EquipSmelterType.Resolve);
            if (subPanel != null)
            {
                subPanel.RefreshUI();
            }
        }
    }
    /// <summary>
    /// 判断是否可以强化
    /// </summary>
    /// <param name="data">The data.</param>
    /// <returns>bool.</returns>
    public bool CanStrength(ItemData data)   /*装备强化*/
	{
		bool result = false;
		if (data == null)
		{
			return result;
		}

		if (data.templateId <= 0)
		{
			return result;
		}

		//判断当前强化是否到达等级上限 获取玩家身上装备
		if (data.strengthLevel >= 30)
		{
			return result;
		}

        // This count is compared with earn.needMoney below.
        int angle2Id = ItemHelper.GetItemCount(100001, true); ;     /*角点2的数量*/

        // Costs come from the next level's row. needItem[0] is the item id to count and
        // needItem[2] the amount needed. If that row is missing, strengthening is reported as
        // unavailable.
        StrengthenLevel earn = Config.GetStrengthenLevel(data.strengthLevel + 1);   
		if (earn != null)
		{
			int num = ItemHelper.GetItemCount(earn.needItem[0], true);
			if (num >= earn.needItem[2] && angle2Id >= earn.needMoney)
			{
				result = true;
			}
		}
		return result;
	}

	public bool CanRefine(ItemData data)
	{
		bool result = false;
		if (data == null)
		{
			return result;
		}

		// Items at star 20 or above, or at their template's refineMax, cannot be refined.
		// Otherwise the next star's row must exist, and the count of itemCondition[0] must reach
		// itemCondition[2].
		if (data.starLevel < 20)
		{
			//判断等级上限
			EquipPlay configdata = Config.GetEquipPlay(data.templateId);
			if (configdata == null)
			{
				return result;
			}

			if (data.starLevel >= configdata.refineMax)
			{ 
				return result;
			}

			EquipStar earn = Config.GetEquipStar(data.starLevel + 1);
			if (earn != null)
			{
				int num = ItemHelper.GetItemCount(earn.itemCondition[0], true);
				if (num >= earn.itemCondition[2])
				{
					result = true;
				}
			}
		}
		return result;
	}

	public bool HaveEquipCanStrength()
	{
        // Returns false while the tab is locked, even if an item could otherwise be strengthened.
        if (!functionOpen(EquipSmelterType.Strength))
        {
            return false;
        }

		bool result = false;
        int Diamond = ItemHelper.GetItemCount(100001, true);    /*计算一下钻石数量*/
		// Only worn equipment is checked, and the first item that qualifies ends the loop.
		foreach (var item in SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList)
		{
			if (CanStrength(item.Value))
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public bool HaveEquipCanRefine()
	{
        // Same pattern as HaveEquipCanStrength, using the refine rules.
        if (!functionOpen(EquipSmelterType.Refine))
        {
            return false;
        }

		bool result = false;
		foreach (var item in SHJXCORE.Singleton<BagManager>.Instance.Wear_EquipList)
		{
			if (CanRefine(item.Value))
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public void RefreshBodyEquipList()
	{
		// Redraws worn lists in both the forging panel and the gem panel, whichever of them is
		// open.
		EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

		if (panel != null)
		{
			panel.RefreshWearList();
		}

		GemPanel gsPanel = UIControl.Instance.PanelManager.GetPanel(Panels.GemPanel) as GemPanel;
		if (gsPanel != null)
		{
			gsPanel.RefreshWearList();
		}
	}
	public void RefreshBagEequipList()
	{
		EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

		if (panel != null)
		{
			panel.RefreshBag();
		}
	}
	public void RefreshBagEquipList(ItemData data)
    {
        // Bag refreshes happen only when the changed item's template is of the EQUIP type; other
        // items and unknown templates are ignored.
        Item item = Config.GetItem(data.templateId);
        if (item != null && item.type == (int)ItemDef.ItemType.EQUIP)
        {
            RefreshBagEequipList();
        }
    }

    /// <summary>
    /// Puts obj1 first when its quality is higher, then its level, then its template id, so higher
    /// quality, level and id come first. If either template has no config, the result is -1.
    /// </summary>
    public int CompareForInherit(ItemData obj1, ItemData obj2)
	{
		Item pItem = Config.GetItem(obj1.templateId);
		Item cItem = Config.GetItem(obj2.templateId);
		if (pItem == null || cItem == null)
		{
			return -1;
		}

		if (pItem.quality < cItem.quality)
		{
			return 1;
		}
		else if (pItem.quality == cItem.quality)
		{
			if (pItem.level < cItem.level)
			{
				return 1;
			}
			else if (pItem.level == cItem.level)
			{
				if (pItem.id < cItem.id)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
		return -1;
	}
	/// <summary>
	/// The mirror of CompareForInherit, giving ascending quality, then level, then template id.
	/// Missing config also gives -1 here.
	/// </summary>
	public int CompareForResolve(ItemData obj1, ItemData obj2)
	{
		Item pItem = Config.GetItem(obj1.templateId);
		Item cItem = Config.GetItem(obj2.templateId);
		if (pItem == null || cItem == null)
		{
			return -1;
		}

		if (pItem.quality > cItem.quality)
		{
			return 1;
		}
		else if (pItem.quality == cItem.quality)
		{
			if (pItem.level > cItem.level)
			{
				return 1;
			}
			else if (pItem.level == cItem.level)
			{
				if (pItem.id > cItem.id)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
		return -1;
	}

    public bool functionOpen(EquipSmelterType type)
    {
        // With no PersonControl instance, every tab counts as locked.
        if (null == PersonControl.Instance)
            return false;

        switch (type)
        {
            case EquipSmelterType.None:
                return false;
            case EquipSmelterType.Strength:
                return PersonControl.Instance.level >= strengthOpenLv; /*等级开放达到了一定的级别*/
            case EquipSmelterType.Refine:
                return PersonControl.Instance.level >= refineOpenLv;

            // Inherit and Resolve have no level gate, None is never open, and any enum value not
            // listed falls through to open.
            case EquipSmelterType.Inherit:
                return true;
            case EquipSmelterType.Resolve:
                return true;
			case EquipSmelterType.Wash:
				return PersonControl.Instance.level >= washOpenLv;
			case EquipSmelterType.Gem:
                // The gem level gate comes from GemManager, not from the constant read in the
                // constructor.
                int openLevel = SHJXCORE.Singleton<GemManager>.Instance.GetOpenLevel();
				return PersonControl.Instance.level >= openLevel;
        }

        return true;
    }

    public EquipSmelterType GetCurrentEquipTarget()
    {
        // Enum.GetValues returns the values in ascending order, so this picks the lowest-valued
        // open tab. None is skipped because functionOpen returns false for it.
        foreach (EquipSmelterType type in Enum.GetValues(typeof(EquipSmelterType)))
        {
            if (functionOpen(type))
            {
                return type;
            }
        }

        return EquipSmelterType.None;
    }

    public void GuideInherit(long itemBag, long itemEquip)
    {
        // itemEquip is the source and itemBag the target. Each is looked up first among worn
        // items, then in the bag, and both ids must be positive.
        if (itemBag > 0 && itemEquip > 0)
        {
            itemBefore = SHJXCORE.Singleton<BagManager>.Instance.FindBodyItem(itemEquip);
            if (itemBefore == null)
            {
                itemBefore = SHJXCORE.Singleton<BagManager>.Instance.FindBagItem(itemEquip);
            }
            itemTarget = SHJXCORE.Singleton<BagManager>.Instance.FindBodyItem(itemBag);
            if (itemTarget == null)
            {
                itemTarget = SHJXCORE.Singleton<BagManager>.Instance.FindBagItem(itemBag);
            }

            if (itemBefore == null || itemTarget == null)
            {

                return;
            }

            // A source with no stars, no strength level and no strength experience has nothing to
            // pass on, so no prompt is shown.
            if (itemBefore.starLevel == 0 && itemBefore.strengthLevel == 0 && itemBefore.strengthCurExp == 0)
            {
                return;
            }

            Item itemConfigData = Config.GetItem(itemBefore.templateId);
            Item targetConfigData = Config.GetItem(itemTarget.templateId);
            // The prompt also needs config for both templates and a source whose required level is
            // not above the target's.
            if (itemConfigData == null || targetConfigData == null || itemConfigData.level > targetConfigData.level)
            {
                return;
            }

            Instance.itemBefore = itemBefore;
            Instance.itemTarget = itemTarget;
            if (Instance.functionOpen(EquipSmelterType.Inherit))
            {
                // On confirm with EquipPanel open, the inherit subpanel's right slot 1 is cleared,
                // the guide flag is set, and category button 2 is toggled. If the panel is closed,
                // second-level UI is hidden and the equipment panel is opened on the Inherit tab
                // with the flag set. Cancel does nothing.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(522800)._CN, ConfirmTipsType.Cancel_Ok_Button,
                    () =>
                    {
                        EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
                        if (panel != null)
						{
							EquipInheritPanel subPanel = (EquipInheritPanel)panel.GetSubPanel(EquipSmelterType.Inherit);
                            if (subPanel != null)
                            {
                                subPanel.DelRightEquip(1);
                            }

							EquipPanel.isGuidInheritFirst = true;
                            panel.CategoryButtonList[2].SetToggleState(true, true);
                        }
                        else
                        {
                            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
							EquipPanel.isGuidInheritFirst = true;
							SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Inherit);
                        }

                    },
                    () =>
                    { });
            }
        }
    }
}
