/*
 * Static helpers over the item config tables, the bag array held by BagManager and the player
 * values in PersonControl. They look up item names, types and counts, keep a fixed-size bag array
 * ordered by type, subType and descending templateId, and count down item cooldowns. They also lay
 * out dropped items on a square spiral, decide which nearby drops fit in the bag, apply pick-up
 * results, check synthesis materials, choose icons and route item use to the right UI or server
 * message. Each DropData moves from UnPick through FirstReadyPick and SecondReadyPick, and
 * PickUpItemsRet only acts on entries already marked FinishPick.
 */
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using UnityEngine;

public class ItemHelper
{
    /// <summary>
    /// A template id compared in IsMusicMatchSex and GetMusicIconTexture. A female player may not
    /// use this item, and it has its own icon path.
    /// </summary>
    private static int music_dizi_id = 613001;    //地底埙id
    /// <summary>
    /// A second template id with the same role. A male player may not use this item.
    /// </summary>
    private static int music_guzheng_id = 613002;    //谷筝的道具id

    //------------以下为取道具名称、类型等信息------------
    public static string GetItemName(int nItemID)
    {
        // An unknown id gives an empty string, not null, so callers can display the result
        // directly.
        Item item = Config.GetItem(nItemID);
        if (item != null)
        {
            return item.GetName();
        }
        else
        {
            return string.Empty;
        }
    }

    public static int GetItemType(int nItemID)
    {
        // An unknown id gives -1, so callers must test for it before casting the result to
        // ItemDef.ItemType.
        Item item = Config.GetItem(nItemID);
        if (item != null)
        {
            return item.GetType();
        }
        else
        {
            return -1;
        }
    }

    //获取道具表中装备的详细信息。
    public static Equip GetConfigEquip(int nItemID)
    {
        return Config.GetEquip(nItemID);
    }

    //获取装备在哪个包里
    public static int GetItemPos(int state)
    {
        // The bag position is packed into the state bitfield at the ItemDef.ItemState.ITEM_STATE_BODY
        // slot.
        return MathUtility.GetIntegerBit(state, (int)ItemDef.ItemState.ITEM_STATE_BODY);
    }

    //获取装备是以怎样的级绑定规则绑定的
    //0：标示不绑定
    //1：标识拾取
    //2：装备绑定规则
    public static int GetItemBind(int state)
    {
        // Reads the bind rule from the ITEM_STATE_BIND slot of the same state bitfield that
        // GetItemPos reads.
        return MathUtility.GetIntegerBit(state, (int)ItemDef.ItemState.ITEM_STATE_BIND);
    }

    /// <summary>
    /// 从bag_list中根据item_tbl_id，找到道具guid，如果找不到则返回0
    /// </summary>
    /// <param name="item_tbl_id"></param>
    /// <returns></returns>
    public static long GetItemGuid(int item_tbl_id)
    {
        // Only the first bag slot whose templateId matches is returned, so with several stacks of
        // one template the lowest index wins. An unknown template or no match gives 0. Only
        // UnityException is caught and logged; any other exception propagates.
        try
        {
            if (Config.GetItem(item_tbl_id) != null)
            {
                // Scans the whole BagList array, not just CurrentCellNum entries, and skips empty
                // slots.
                for (int i = 0; i < BagManager.Instance.BagList.Length; i++)
                {
                    if (BagManager.Instance.BagList[i] == null)
                    {
                        continue;
                    }
                    if (BagManager.Instance.BagList[i].templateId == item_tbl_id)
                    {
                        return BagManager.Instance.BagList[i].itemId;
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return 0;
    }

    public static int GetItemCount(int item_tbl_id, bool bIncludeBankMoneyWhenBind = true)
    {
        // Virtual items are read straight from PersonControl fields instead of the bag. Every
        // other type sums stackCount over all bag slots holding this template. Unknown ids,
        // GMINGOT and unlisted virtual subtypes give 0.
        int count = 0;
        try
        {
            Item item = Config.GetItem(item_tbl_id);
            if (item != null)
			{
                if (item.type == (int)ItemDef.ItemType.VIRTUAL)
                {
					switch (item.subType)
                    {
                        case (int)ItemDef.VirtualType.BINDINGOT:
                            // With the default flag, BINDINGOT reports GetPlayerGold(). With false
                            // it reports bindBankMoney cast to int.
                            if (bIncludeBankMoneyWhenBind)
                            {
                                count = PersonControl.Instance.GetPlayerGold();
                            }
                            else
                            {
                                count = (int)PersonControl.Instance.bindBankMoney;
                            }
                            break;
                        case (int)ItemDef.VirtualType.INGOT:
                            count = (int)PersonControl.Instance.bankMoney;
                            break;
                        case (int)ItemDef.VirtualType.COIN:
                            count = PersonControl.Instance.gold;
                            break;
                        case (int)ItemDef.VirtualType.SKILLPOINT:
                            count = PersonControl.Instance.skillPoint;
                            break;
                        case (int)ItemDef.VirtualType.STORYPOINT:
                            count = PersonControl.Instance.spirit;
                            break;
                        case (int)ItemDef.VirtualType.GMINGOT:
                            count = 0;
                            break;
                        case (int)ItemDef.VirtualType.EXP:
                            count = PersonControl.Instance.exp;
                            break;
                        case (int)ItemDef.VirtualType.EQUIPESSENCE:
                            count = PersonControl.Instance.equipEssence;
                            break;
                        case (int)ItemDef.VirtualType.GANGCONTRI:
                            count = PersonControl.Instance.GangCurContriDegree;
                            break;
                        case (int)ItemDef.VirtualType.ARENAMONEY:
                            count = PersonControl.Instance.arenaMoney;
                            break;
                        case (int)ItemDef.VirtualType.BETINTEGRAL:
                            count = PersonControl.Instance.betIntegral;
                            break;
                        case (int)ItemDef.VirtualType.SOULESSENCE:
                            count = PersonControl.Instance.soulEssence;
                            break;
                        case (int)ItemDef.VirtualType.CARDESSENCE:
                            count = PersonControl.Instance.cardEssence;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Example: two slots of the same template holding stacks of 20 and 7 give 27.
                    for (int i = 0; i < BagManager.Instance.BagList.Length; i++)
                    {
                        if (BagManager.Instance.BagList[i] == null)
                        {
                            continue;
                        }
                        if (BagManager.Instance.BagList[i].templateId == item_tbl_id)
                        {
                            count += BagManager.Instance.BagList[i].stackCount;
                        }
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return count;
    }

    public static void SortBagData(ref ItemData[] itemDataArr, int currentCellNum)
    {
        // Three bubble-sort passes order the first currentCellNum entries in place. Each pass
        // swaps only on a strict comparison, so it is stable and the last pass dominates. The
        // final order is type ascending, then subType ascending, then templateId descending, which
        // is the order InsertItemIntoBagList keeps. Entries from currentCellNum onward are not
        // touched.
        int n = currentCellNum;
        if (n == 0) return;
        //根据TemplateID排序
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < (n - i - 1); j++)
            {
                // First pass: moves larger templateIds toward the front.
                if (itemDataArr[j + 1].templateId > itemDataArr[j].templateId)
                {
                    ItemData tempData = itemDataArr[j + 1];
                    itemDataArr[j + 1] = itemDataArr[j];
                    itemDataArr[j] = tempData;
                }
            }
        }
        //根据subtype排序,同类型道具的情况下
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < (n - i - 1); j++)
            {
                Item configItem1 = Config.GetItem(itemDataArr[j + 1].templateId);
                Item configItem2 = Config.GetItem(itemDataArr[j].templateId);
                // If either config is missing, this pass leaves the pair as it is.
                if (configItem1 != null && configItem2 != null)
                {
                    if (configItem1.subType < configItem2.subType)
                    {
                        ItemData tempData = itemDataArr[j + 1];
                        itemDataArr[j + 1] = itemDataArr[j];
                        itemDataArr[j] = tempData;
                    }
                }
            }
        }
        // 道具按type优先级排序
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < (n - i - 1); j++)
            {
                Item configItem1 = Config.GetItem(itemDataArr[j + 1].templateId);
                Item configItem2 = Config.GetItem(itemDataArr[j].templateId);
                // Example: A(type 1, sub 2, id 10), B(type 1, sub 1, id 20) and C(type 0, sub 5,
                // id 30) become C,B,A after pass 1. Pass 2 turns that into B,A,C, and this pass
                // gives C,B,A.
                if (configItem1.type < configItem2.type)
                {
                    ItemData tempData = itemDataArr[j + 1];
                    itemDataArr[j + 1] = itemDataArr[j];
                    itemDataArr[j] = tempData;
                }
            }
        }
    }

    //把道具插入到背包里，按照ID大小插入，按ID从小到大排序
    public static void InsertItemIntoBagList(ItemData data, ref ItemData[] itemDataArr, ref int cellNum)
    {
        // Keeps the SortBagData order by finding the first slot that should come after data,
        // shifting the tail one slot right and writing data there. The array needs room at index
        // cellNum, and its slots must be non-null objects, because values are copied in with Init
        // rather than by replacing references. cellNum grows only when a new slot is filled.
        int n = cellNum;
        // With an empty bag, the item goes to slot 0 without any config lookup.
        if (n == 0)
        {
            itemDataArr[n].Init(data);
            cellNum++;
            return;
        }
        bool bFind = false;
        int insertIndex = 0;    //第几个单元格要插入道具
        Item configItem = Config.GetItem(data.templateId);
        // An item missing from the config is silently not inserted, and cellNum is unchanged.
        if (configItem == null)
        {
            return;
        }
        int dataSubType = configItem.subType;    //道具的小类型
        for (int i = 0; i < n; i++)
        {
            ItemData tempBagInfo = itemDataArr[i];
            // A null slot inside the used range stops the insert after logging, leaving the array
            // and cellNum untouched.
            if (tempBagInfo == null)
            {
                LogManager.Log("BagUtility: InsertItemIntoBagList, BagCell is NULL?!", LogType.Error);
                return;
            }
            Item configItemInBag = Config.GetItem(tempBagInfo.templateId);
            // Slots whose item has no config are skipped, so data may end up placed after them.
            if (configItemInBag == null)
            {
                continue;
            }
            // Lower types come first, so the scan moves past them. The first slot with a higher
            // type is where data goes.
            if (configItemInBag.type < configItem.type) //先按type排序
            {
                continue;
            }
            else if (configItemInBag.type > configItem.type)
            {
                insertIndex = i;
                bFind = true;
                break;
            }
            int bagCellSubType = configItemInBag.subType; //小类型
            if (dataSubType < bagCellSubType)   //按subType排序，subType小码靠前
            {
                insertIndex = i;
                bFind = true;
                break;
            }
            else if (dataSubType == bagCellSubType)
            {
                // Within equal type and subType, larger templateIds come first, so data goes
                // before the first slot with a smaller templateId.
                if (tempBagInfo.templateId < data.templateId) //按tmplateID排序，templateID大码靠前
                {
                    insertIndex = i;
                    bFind = true;
                    break;
                }
                else if ((tempBagInfo.templateId == data.templateId) && (tempBagInfo.itemId == data.itemId))    //道具已存在于背包里,只更新道具的数量
                {
                    tempBagInfo.stackCount = data.stackCount;
                    return;
                }
            }
        }
        // If no later slot was found, data is appended at index n.
        if (!bFind)
        {
            itemDataArr[n].Init(data);
        }
        else
        {
            // Copies from the end backwards so each slot is read before it is overwritten.
            // Example: n=3 and insertIndex=1 copies slot 2 to 3, then slot 1 to 2, then writes
            // data into slot 1.
            for (int i = n - 1; i >= insertIndex; i--)
            {
                itemDataArr[i + 1].Init(itemDataArr[i]);
            }
            itemDataArr[insertIndex].Init(data);
        }
        cellNum++;
    }

    //------------以下读取固定文本数据------------------
    public static string GetAttributeStr(int attrType)
    {
        try
        {
            // Attribute names sit in the dictionary table at an offset of 9200, so attrType 3
            // reads entry 9203. Only a UnityException is caught; it is logged at Normal level and
            // an empty string is returned.
            int tblId = attrType + 9200;
            Dictionary dict = Config.GetDictionary(tblId);
            return dict._CN;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Normal);
            return string.Empty;
        }
    }

    public static void OnTick()
    {
        // Each call subtracts Time.deltaTime from every used slot's cdTime. A timer stops once it
        // reaches 0 or below, so it can end slightly negative, by at most one frame's time.
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; i++)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
            {
                continue;
            }
            if (itemData.cdTime > 0)
            {
                itemData.cdTime -= Time.deltaTime;
            }
        }
    }

    //扔地上道具
    public static void DropItems(GCItemDrop itemDrop)
    {
        // Spawns one drop model per message entry on a square spiral around the drop point, with
        // 2-unit steps. Objects are created asynchronously, and the Rigidbody, DropItemControl and
        // DropData are attached only in the callback. Message coordinates are divided by 100 to
        // get the world position.
        Vector3 basePos = new Vector3(itemDrop.Position.PosX, itemDrop.Position.PosY, itemDrop.Position.PosZ) / 100.0f;
        int counts = 2; //已经丢道具的个数
        int i = 1;  //第几个螺旋
        // lastCurPos holds the previous spot in the x/z plane (y here stores z). Each new spot is
        // one 2-unit step away from it.
        Vector2 lastCurPos = new Vector2(basePos.x, basePos.z);
        for (int j = 0; j < itemDrop.itemsList.Count; j++)
        {
            Msg_DropItem itemData = itemDrop.itemsList[j];

            Vector2 curPos = new Vector2(0f, 0f);   //第几个的坐标
            // Ring i of the spiral ends at count (2i+1)^2. Reaching that square moves to the next
            // ring by stepping one place in -x from the previous spot.
            if (counts == (2 * i + 1) * (2 * i + 1))
            {
                i++;
                if (counts == 1)
                {
                    curPos = new Vector2(basePos.x, basePos.z);
                }
                else
                {
                    curPos = new Vector2(lastCurPos.x - 2.0f, lastCurPos.y);
                }

            }
            else
            {
                //m 区域数量 n 第几个
                int m = (counts - (2 * i - 1) * (2 * i - 1)) / (2 * i);
                // offset = counts − (2i−1)^2 is the position within ring i. m = offset / 2i picks
                // one of the ring's four sides, and n = offset % 2i picks the place on that side.
                // Example: counts 2 and i 1 give offset 1, m 0, n 1, so the step is 2 units in -x.
                int n = (counts - (2 * i - 1) * (2 * i - 1)) % (2 * i);

                // Each side mostly steps one way: side 0 in +y, side 1 in +x, side 2 in -y and
                // side 3 in -x. Its first place (n 0, or n 1 on side 0) still takes the previous
                // side's direction to turn the corner.
                switch (m)
                {
                    case 0:
                        if (n == 1)
                        {
                            curPos = new Vector2(lastCurPos.x - 2.0f, lastCurPos.y);
                        }
                        else
                        {
                            curPos = new Vector2(lastCurPos.x, lastCurPos.y + 2.0f);
                        }

                        break;
                    case 1:
                        if (n == 0)
                        {
                            curPos = new Vector2(lastCurPos.x, lastCurPos.y + 2.0f);
                        }
                        else
                        {
                            curPos = new Vector2(lastCurPos.x + 2.0f, lastCurPos.y);
                        }

                        break;
                    case 2:
                        if (n == 0)
                        {
                            curPos = new Vector2(lastCurPos.x + 2.0f, lastCurPos.y);
                        }
                        else
                        {
                            curPos = new Vector2(lastCurPos.x, lastCurPos.y - 2.0f);
                        }

                        break;
                    case 3:
                        if (n == 0)
                        {
                            curPos = new Vector2(lastCurPos.x, lastCurPos.y - 2.0f);
                        }
                        else
                        {
                            curPos = new Vector2(lastCurPos.x - 2.0f, lastCurPos.y);
                        }

                        break;
                    default:
                        break;
                }
            }
            lastCurPos = curPos;
            Item item_tbl = Config.GetItem(itemData.TemplateId);
            if (item_tbl == null)
            {
                continue;
            }
            // Virtual items use one drop model id and every other type uses another.
            int dropModelID = -1;
            if (item_tbl.type == (int)ItemDef.ItemType.VIRTUAL)
            {
                dropModelID = 1258;
            }
            else
            {
                dropModelID = 1257;
            }
            // The callback may run after the loop has moved on. It still sees its own curPos and
            // itemData, because both are declared inside the loop body and are captured per
            // iteration.
            ResourceManager.Instance.CreateGameObjectAsync(dropModelID, delegate(int tblId, Object obj, object param)
            {
                if (null != obj)
                {
                    GameObject obj_go = obj as GameObject;

                    Rigidbody rigidbody = obj_go.AddComponent<Rigidbody>();

                    DropItemControl dropItem = obj_go.AddComponent<DropItemControl>();
                    // The object starts 1.7 units above the drop height and gets an upward
                    // velocity of 11, so the added Rigidbody launches it up before it falls.
                    dropItem.SetPosition(new Vector3(curPos.x, basePos.y + 1.7f, curPos.y));
                    dropItem.SetRotation(0);
                    dropItem.SetScale(1f);
                    dropItem.SetParent(Utility.GetEffectRoot());
                    rigidbody.velocity = new Vector3(0f, 11f, 0f);
                    com.talneria.ShowBase.Create(false, (int)AnimType.RESET_NIGHT);
                    DropData dropData = new DropData();
                    dropData.itemData = itemData;
                    Item itemData1 = Config.GetItem(itemData.TemplateId);
                    // Only drops with a known config are registered in BagManager.dropItemList and
                    // linked to their DropItemControl. Otherwise the object stays in the scene
                    // without DropData and a log entry is written.
                    if (itemData1 != null)
                    {
                        dropData.Quality = itemData1.quality;
                        dropData.Level = itemData1.level;
                        dropData.Type = itemData1.type;
                        dropData.Composition = itemData1.composition;
                        dropData.itemObj = dropItem;
                        // New drops start as UnPick, and GetDropDataListCanPick moves them through
                        // the ready states.
                        dropData.pickSign = DropData.PickSign.UnPick;
                        BagManager.Instance.AddDropItemData(dropData);
                        dropItem.SetDropData(ref dropData);
                    }
                    else
                    {
                        Debugger.AddLog(E_LOG_TYPE.drop_item, "cannot find item ->" + itemData.TemplateId);
                    }
                    counts++;

                }
            }, null, SingletonObject<SceneManager>.Instance.transform);
        }
    }

    //获得可拾取的道具列表
    //1.可叠加的道具，先他化掉凑整数的道具
    //2.可放置在背包区域的道具，只能保留有限个，优先保留高质量、高Level的道具
    //3.不可叠加的道具，除去可以叠加进背包里的道具一样还能放下的道具即可，优先保留高级高质量的道具
    public static List<DropData> GetDropDataListCanPick()
    {
        //第一次去除的道具
        if (BagManager.Instance.dropItemList.Count > 0)
        {
            // Marks drop entries in stages and returns the marked list. UnPick entries in range
            // become FirstReadyPick, and those that fit become SecondReadyPick. Any still
            // FirstReadyPick at the end fall back to UnPick and trigger a bag-full tip. count is
            // the number of entries marked in the first stage.
            int count = 0;
            for (int i = 0; i < BagManager.Instance.dropItemList.Count; i++)
            {
                DropData dropData = BagManager.Instance.dropItemList[i];
                // An entry qualifies only when it is within 20 units of the player in 2D, is not
                // yet marked, and its object's totalTime has reached hideTime.
                if (MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), dropData.itemObj.GetPosition()) < 20f && dropData.pickSign == DropData.PickSign.UnPick && dropData.itemObj.totalTime >= dropData.itemObj.hideTime)  //范围20m之内
                {
                    count++;
                    dropData.pickSign = DropData.PickSign.FirstReadyPick;
                }
            }
            //第一次剔除凑整和可以叠加道具据为第二次可拾取
            if (count > 0)//捡起道具的总数大于0才进运算
            {
                // Each newly marked entry is treated as needing one bag slot.
                int remainCount = BagManager.Instance.GetRemainBagCount();
                // Example: with 3 eligible drops and 5 free slots, all three go straight to
                // SecondReadyPick.
                if (count <= remainCount)    //背包空间足够
                {
                    for (int i = BagManager.Instance.dropItemList.Count - 1; i >= 0; i--)
                    {
                        DropData dropData = BagManager.Instance.dropItemList[i];
                        if (dropData.pickSign == DropData.PickSign.FirstReadyPick)
                            dropData.pickSign = DropData.PickSign.SecondReadyPick;
                    }
                }
                else
                {
                    //第一次之后，可以叠加的道具剔除
                    int removeCount = 0;
                    for (int i = BagManager.Instance.dropItemList.Count - 1; i >= 0; i--)
                    {
                        DropData dropData = BagManager.Instance.dropItemList[i];
                        // Entries with Type 1 are passed without using a slot, and removeCount
                        // tracks them, so only the rest compete for remainCount.
                        if (dropData.pickSign == DropData.PickSign.FirstReadyPick && dropData.Type == 1)
                        {
                            dropData.pickSign = DropData.PickSign.SecondReadyPick;
                            removeCount++;
                        }
                    }
                    // Example: count 6, two of them Type 1, and remainCount 3 give 4 > 3, so the
                    // remaining entries are ranked and only some are passed.
                    if ((count - removeCount) > remainCount)  //背包空间不够
                    {
                        //按等级和质量排序
                        for (int i = 0; i < BagManager.Instance.dropItemList.Count; i++)
                        {
                            for (int j = 0; j < (BagManager.Instance.dropItemList.Count - i - 1); j++)
                            {
                                // Sorts BagManager's shared dropItemList itself, so its order
                                // changes for every later user of that list.
                                if (BagManager.Instance.dropItemList[j + 1].Level > BagManager.Instance.dropItemList[j].Level)
                                {
                                    DropData tempdropData = BagManager.Instance.dropItemList[j + 1];
                                    BagManager.Instance.dropItemList[j + 1] = BagManager.Instance.dropItemList[j];
                                    BagManager.Instance.dropItemList[j] = tempdropData;
                                }
                            }
                        }
                        for (int i = 0; i < BagManager.Instance.dropItemList.Count; i++)
                        {
                            for (int j = 0; j < (BagManager.Instance.dropItemList.Count - i - 1); j++)
                            {
                                // Each pass is stable and this one runs last, so the list ends
                                // with Quality descending and equal qualities ordered by Level
                                // descending.
                                if (BagManager.Instance.dropItemList[j + 1].Quality > BagManager.Instance.dropItemList[j].Quality)
                                {
                                    DropData tempdropData = BagManager.Instance.dropItemList[j + 1];
                                    BagManager.Instance.dropItemList[j + 1] = BagManager.Instance.dropItemList[j];
                                    BagManager.Instance.dropItemList[j] = tempdropData;
                                }
                            }
                        }

                        // pickList records the templateIds already taken in this pass. i counts
                        // the slots used, and the loop ends once remainCount slots are filled or
                        // the list runs out.
                        List<int> pickList = new List<int>();
                        for (int i = 0, j = 0; i < remainCount && j < BagManager.Instance.dropItemList.Count; j++)
                        {
                            // Entries already passed as Type 1 above are skipped without using a
                            // slot.
                            if (BagManager.Instance.dropItemList[j].pickSign == DropData.PickSign.SecondReadyPick)
                            {

                            }
                            else if (BagManager.Instance.dropItemList[j].pickSign == DropData.PickSign.FirstReadyPick)
                            {
                                // A repeat of a template already taken is passed without using a
                                // slot when its Composition is above 1; otherwise it uses one.
                                if (pickList.Contains(BagManager.Instance.dropItemList[j].itemData.TemplateId))
                                {
                                    //可叠加道具在这时都需要拾取
                                    //不可叠加
                                    if (BagManager.Instance.dropItemList[j].Composition > 1)
                                    {
                                        BagManager.Instance.dropItemList[j].pickSign = DropData.PickSign.SecondReadyPick;
                                    }
                                    else
                                    {
                                        BagManager.Instance.dropItemList[j].pickSign = DropData.PickSign.SecondReadyPick;
                                        i++;
                                    }
                                }
                                else
                                {
                                    //可叠加道具先拾取
                                    //不可叠加则为一种装备拾取一个
                                    pickList.Add(BagManager.Instance.dropItemList[j].itemData.TemplateId);
                                    // The first entry of each template in ranked order is passed
                                    // and uses one slot, whatever its Composition.
                                    BagManager.Instance.dropItemList[j].pickSign = DropData.PickSign.SecondReadyPick;
                                    i++;
                                }

                            }
                        }
                    }
                    else  //正常拾取
                    {
                        // Everything left fits once the Type 1 entries are set aside, so every
                        // remaining FirstReadyPick entry is passed.
                        for (int i = BagManager.Instance.dropItemList.Count - 1; i >= 0; i--)
                        {
                            DropData dropData = BagManager.Instance.dropItemList[i];
                            if (dropData.pickSign == DropData.PickSign.FirstReadyPick)
                                dropData.pickSign = DropData.PickSign.SecondReadyPick;
                        }
                    }
                }
            }

        }

        //冲满背包提示
        bool isShowCountOverTips = false;
        // Entries still FirstReadyPick did not fit. They are reset to UnPick so a later call can
        // consider them again, and only one tip is shown however many were reset.
        for (int i = 0; i < BagManager.Instance.dropItemList.Count; i++)
        {
            DropData dropData = BagManager.Instance.dropItemList[i];
            if (dropData.pickSign == DropData.PickSign.FirstReadyPick)
            {
                isShowCountOverTips = true;
                dropData.pickSign = DropData.PickSign.UnPick;
            }
        }
        if (isShowCountOverTips)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8825)._CN, Color.red, 0);
        }
        // Returns BagManager's own list rather than a filtered copy, so callers must check
        // pickSign themselves.
        return BagManager.Instance.dropItemList;
    }

    //拾取掉落道具
    public static void PickUpItemsRet(int nRetCode)
    {
        // Only the success code has any effect; any other code leaves every mark as it is.
        if (nRetCode == (int)ReturnCode.GS_PICKUPITEM_SUCCEED)
        {
            // Walks backwards so that removing the current entry does not skip the next one.
            for (int i = BagManager.Instance.dropItemList.Count - 1; i >= 0; i--)
            {
                DropData dropData = BagManager.Instance.dropItemList[i];
                if (dropData.pickSign == DropData.PickSign.FinishPick)
                {
                    Item configItem = Config.GetItem(dropData.itemData.TemplateId);
                    if (configItem == null)
                    {
                        // Entries whose config is missing stay in the list.
                        continue;
                    }
                    // pickItemCountDic accumulates picked StackCount per TemplateId across calls.
                    // Example: picks of 3 and then 4 of one template leave 7.
                    if (BagManager.Instance.pickItemCountDic.ContainsKey(dropData.itemData.TemplateId))
                    {
                        BagManager.Instance.pickItemCountDic[dropData.itemData.TemplateId] = BagManager.Instance.pickItemCountDic[dropData.itemData.TemplateId] + dropData.itemData.StackCount;
                    }
                    else
                    {
                        BagManager.Instance.pickItemCountDic[dropData.itemData.TemplateId] = dropData.itemData.StackCount;
                    }
                    BagManager.Instance.dropItemList.Remove(dropData);
                    // The entry leaves the list before its object is told to MoveToPlayer.
                    dropData.itemObj.MoveToPlayer();
                }
            }
        }
    }

    /// <summary>
    /// 检查道具合成所需的材料是否充足
    /// </summary>
    /// <param name="item_syn">物品合成表</param>
    /// <param name="index">要查看的材料</param>
    /// <param name="itemTips">需要物品描述</param>
    /// <param name="itemName">需要物品名称</param>
    /// <returns></returns>
    public static bool CheckComposeMaterial(ItemSynthesis item_syn, int index, out string itemTips, out string itemName)
    {
        // Both outputs start empty so they are set on every return path.
        itemTips = string.Empty;
        itemName = string.Empty;
        int[] material = GetComposeMaterial(item_syn, index);
        // material holds [templateId, required count]. A missing slot, or an id or count of 0 or
        // below, means there is no requirement, so the method returns true with empty strings.
        if (material != null && material[0] > 0 && material[1] > 0)
        {
            Item item = Config.GetItem(material[0]);
            if (item == null)
            {
                return false;
            }
            itemName = item.name;
            // The first material reads as name×count, and later ones as a comma plus name to
            // append to the same line. Example: index 1, item X, 3 needed gives X×3.
            itemTips = index > 1 ? ("," + item.name) : (item.name + "×" + material[1]);
            int count = GetItemCount(material[0]);
            // A shortfall may be covered by the replacement material. Example: need 5, have 3 and
            // replacement 2 gives 5, which passes; replacement 1 gives 4, which fails.
            if (count < material[1])
            {
                int replaceCount = GetItemCount(GetReplaceMaterial(item_syn, index));
                if ((count + replaceCount) < material[1])
                {
                    return false;
                }
            }
        }
        return true;
    }

    public static int[] GetComposeMaterial(ItemSynthesis item_syn, int index)
    {
        // Maps index 1, 2 and 3 to the table's composeMaterial fields. Any other index gives null,
        // which CheckComposeMaterial treats as no requirement.
        switch (index)
        {
            case 1:
                return item_syn.composeMaterial1;
            case 2:
                return item_syn.composeMaterial2;
            case 3:
                return item_syn.composeMaterial3;
            default:
                break;
        }
        return null;
    }

    private static int GetReplaceMaterial(ItemSynthesis item_syn, int index)
    {
        // Uses the same index mapping for the replacement template id; any other index gives 0.
        switch (index)
        {
            case 1:
                return item_syn.replaceMaterial1;
            case 2:
                return item_syn.replaceMaterial2;
            case 3:
                return item_syn.replaceMaterial3;
            default:
                break;
        }
        return 0;
    }

    public static UnityEngine.Texture2D GetIconTexture(Item item_tbl)
    {
        // Music items take their fixed textures first. Otherwise GEM and CARD icons come from
        // their own subfolders under Textures/ItemIcon, and every other type from that folder
        // itself. Returns null for a null item or when Resources.Load finds nothing.
        Texture2D t2d = null;
        if (item_tbl != null)
        {
			t2d = GetMusicIconTexture(item_tbl);
			if (null != t2d)
			{
				return t2d;
			}	
			
            switch (item_tbl.type)
            {
                case (int)ItemDef.ItemType.GEM:
                    t2d = Resources.Load<Texture2D>("Textures/ItemIcon/Gem/" + item_tbl.icon);
                    break;
                case (int)ItemDef.ItemType.CARD:
                    t2d = Resources.Load<Texture2D>("Textures/ItemIcon/Card/" + item_tbl.icon);
                    break;
                default:
                    t2d = Resources.Load<Texture2D>("Textures/ItemIcon/" + item_tbl.icon);
                    break;
            }
        }
        return t2d;
    }
    public static void UnloadItemRelatedUI()
    {
        // Item tips are destroyed unconditionally. The bag panel is unloaded and the main function
        // panel's view closed only if that panel currently exists.
        BagTipsManager.Instance.OnDestoryTipsObj();
        if (null != UIControl.GetPanel(Panels.BagPanel))
        {
            UIControl.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);
        }
        if (null != UIControl.GetPanel(Panels.MainFuncPanel))
        {
            ((MainFuncPanel)UIControl.GetPanel(Panels.MainFuncPanel)).CloseFunctionPanel();
        }
    }
    //useProgressbar: 寻龙符/寻宝符有读取条，其它道具没有
    public static void UseItem(ItemData data, bool useProgressbar)
    {
        // Some item kinds are handled on the client and return early. The rest end with a use
        // message to the server, and items whose config is missing skip every check and are sent
        // as well.
        Item item_tbl = Config.GetItem(data.templateId);
        if (item_tbl != null && item_tbl.type == (int)ItemDef.ItemType.MISSION)
        {
            // Quest items of these four subtypes can only be used while QuestTool reports the
            // player inside the item's mission trigger. Otherwise a tip is shown and nothing is
            // sent.
            if ((item_tbl.subType == (int)ItemDef.Quest.FINALPOINT_QUEST
                || item_tbl.subType == (int)ItemDef.Quest.SWORDCOMPOSE_QUEST
                || item_tbl.subType == (int)ItemDef.Quest.TURNPOINT_QUEST
                || item_tbl.subType == (int)ItemDef.Quest.BETTERMISSIONPOINT_QUEST)
                && !QuestTool.CheckIfPlayerInMissionTrigger(item_tbl.id))
            {
                BagTipsManager.Instance.OnDestoryTipsObj();
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7706)._CN, item_tbl.name),Color.red, 0);
                return;
            }
            if (item_tbl.subType == (int)ItemDef.Quest.SWORDCOMPOSE_QUEST)
            {
                if (!PersonControl.Instance.CheckCanMusic())
                {
                    return;
                }
                // The player is dismounted first: the server gets a CGActiveRide with Index -1,
                // and the ride is dropped locally.
                if (RideManager.IsRiding(PersonControl.Instance))
                {
                    CGActiveRide sendMessage = new CGActiveRide();
                    sendMessage.Index = -1;
                    NetManager.Instance.SendToGameServer(sendMessage);
                    RideManager.UnRide(PersonControl.Instance);
                }
                useProgressbar = false; //演剑符没有读取条
            }
            // Bag and main function UI are closed before either the progress bar starts or the use
            // message is sent.
            UnloadItemRelatedUI();
            // With the bar, no server message is sent here. A 2-second load runs, and its
            // completion callback, chosen by subtype, carries on.
            if (useProgressbar)
            {
                if (null == UIControl.GetPanel(Panels.ProgressBar))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                }
                if (item_tbl.subType == (int)ItemDef.Quest.BETTERMISSIONPOINT_QUEST)
                {
                    (UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>()).StartLoading(2.0f, QuestTool.OnCollectBetterMissionDone, null, 0, Config.GetDictionary(7602)._CN);
                }
                else
                {
                    (UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>()).StartLoading(2.0f, QuestTool.OnDiscoryMissionDone, null, 0, Config.GetDictionary(7602)._CN);
                }
                return;
            }
            else
            {
                // Without the bar, the mission cell is removed from the tips and control falls
                // through to the use message below.
                BagTipsManager.Instance.OnMissionCellDelete(data.templateId);
            }

        }
        else if (item_tbl != null && item_tbl.type == (int)ItemDef.ItemType.USEABLE
                && item_tbl.subType == (int)ItemDef.UseableType.ROLENAME)
        {
            // Rename items only open their panel; no use message is sent here.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ChangeRoleNamePanel);
            BagTipsManager.Instance.OnDestoryTipsObj();
            return;
        }
        else if (item_tbl != null && item_tbl.type == (int)ItemDef.ItemType.USEABLE
                && item_tbl.subType == (int)ItemDef.UseableType.SPEAKER)
        {//使用喇叭
            if (null != UIControl.GetPanel(Panels.RolePanel))
            {
                UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
            }
            // The role panel is closed first. The speaker view opens only if the chat manager
            // returns a panel, and nothing is sent to the server here.
            ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
            if (null != chatPanel)
            {
                chatPanel.Show(true);
                chatPanel.OnSpeakerPanelShow();
            }

            BagTipsManager.Instance.OnDestoryTipsObj();
            return;
        }
        else if (item_tbl != null && item_tbl.type == (int)ItemDef.ItemType.USEABLE
                && item_tbl.subType == (int)ItemDef.UseableType.MUSIC)
        {
            // Music items check the sex rule, the same play condition as the sword quest item, and
            // dismount, then fall through to the use message.
            if (!IsMusicMatchSex(item_tbl))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7705)._CN, Color.red, 0);
                return;
            }
            if (!PersonControl.Instance.CheckCanMusic())
            {
                return;
            }
            if (RideManager.IsRiding(PersonControl.Instance))
            {
                CGActiveRide sendMessage = new CGActiveRide();
                sendMessage.Index = -1;
                NetManager.Instance.SendToGameServer(sendMessage);
                RideManager.UnRide(PersonControl.Instance);
            }

        }
        else if (item_tbl != null && item_tbl.type == (int)ItemDef.ItemType.USEABLE
                && item_tbl.subType == (int)ItemDef.UseableType.ZHANKEJIAO)
        {
            // Blocked with a tip while killPoint is 0 or below.
            if (PersonControl.Instance.killPoint <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8611)._CN, Color.red, 0);
                return;
            }
        }
        // The second argument is always 1 here, whatever the item.
        BagManager.Instance.SendUseItemMsg(data.itemId, 1);
        BagTipsManager.Instance.OnDestoryTipsObj();
    }

    //播放使用道具音效
    public static void PlayUseItemSound(ItemData data)
    {
        Item item = Config.GetItem(data.templateId);
        if (item == null)
        {
            return;
        }
        // Only RED and BLUE drugs use the drug sound. Every other item, other drugs included, uses
        // the generic sound, and unknown ids play nothing.
        if (item.type == (int)ItemDef.ItemType.DRUGS)//药品
        {
            if (item.subType == (int)ItemDef.DrugsType.RED || item.subType == (int)ItemDef.DrugsType.BLUE)//小药品
            {
                AudioManager.Instance.PlaySound(GameDefines.UseDrugSoundID);
            }
            else
            {
                AudioManager.Instance.PlaySound(GameDefines.UseItemSoundID);
            }
        }
        else
        {
            AudioManager.Instance.PlaySound(GameDefines.UseItemSoundID);
        }
    }

    //是否性别符合音乐乐器
    public static bool IsMusicMatchSex(Item item_tbl)
    {
        // Returns false only for music_dizi_id with a female player or music_guzheng_id with a
        // male player. Every other item passes, including non-music ones.
        if ((item_tbl.id == music_dizi_id && PersonControl.Instance.sexId == (int)GameDefines.SexType.Female)
           || (item_tbl.id == music_guzheng_id && PersonControl.Instance.sexId == (int)GameDefines.SexType.Male))
        {
            return false;
        }
        return true;
    }

    //音乐道具贴图
    private static Texture2D GetMusicIconTexture(Item item_tbl)
    {
        // Any other id gives null, so GetIconTexture falls back to the type-based paths.
        if (item_tbl.id == music_dizi_id)
        {
            return Resources.Load<Texture2D>("Textures/ItemIcon/wuqi_dizi");
        }
        if (item_tbl.id == music_guzheng_id)
        {
            return Resources.Load<Texture2D>("Textures/ItemIcon/wuqi_guzheng");
        }
        return null;
    }
}
