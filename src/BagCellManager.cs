/*
 * Keeps the bag and compose cell widgets in step with BagManager.BagList. Each refresh walks the
 * bag slots and writes items into cells, then resets the leftover cells. The "all" bag view puts
 * slot i into cell i. The filtered views pack matching items into cells from index 0 upward.
 * CurrentShowBagInfo and CurrentShowBag_Compouse record the active tab so that RefeshBagCellList
 * and UpdateCompose redraw the same filter. The class also holds the selected compose material and
 * forwards it to the role panel. It checks whether a recipe's materials are on hand and sends cell
 * clicks to item tips or to a move-to-store request.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using SqlConfig;
using LuaInterface;

public class BagCellManager : Singleton<BagCellManager>
{
    public const int MaxPageCount = 5;
    /// <summary>
    /// The active bag tab; _RefeshBagCellList redraws only when this is BAG_ALL or equals the
    /// category of the changed item.
    /// </summary>
    public Enum_ShowBagInfo CurrentShowBagInfo;
    /// <summary>
    /// Number of cells filled by the last ShowCareerMatchEquip call.
    /// </summary>
    public int CareerMatchEquipCount;
    public Enum_showCompouseInfo CurrentShowBag_Compouse;
    public bool isOnComposing = false;
    /// <summary>
    /// BagGridPanel.Init fills this list page by page, in child order.
    /// </summary>
    public List<BagCell> BagCellList = new List<BagCell>();

    public List<CompouseCell> compouseCellList = new List<CompouseCell>();

    private ItemData curMaterialData;

    /// <summary>
    /// Cleared whenever CurMaterialData is set to null and in PickOff.
    /// </summary>
    public List<long> curNeedIdList = new List<long>();

    /// <summary>
    /// Read from game config on every access; nothing is cached.
    /// </summary>
    public static int MaxCellNum
    {
        get
        {
            int bagMaxNum = Config.GetGameConfig("player.bag.maxnum").getIntValue();
            return bagMaxNum;
        }
    }


    public static int DefaultOpenCellNum
    {
        get
        {
            int bagDefault = Config.GetGameConfig("player.bag.defaultnum").getIntValue();
            return bagDefault;
        }
    }

    /// <summary>
    /// The setter pushes every assignment, including null, to the role panel's compose view when
    /// that panel exists; only a null assignment also clears curNeedIdList.
    /// </summary>
    public ItemData CurMaterialData
    {
        get
        {
            return curMaterialData;
        }
        set
        {
            curMaterialData = value;

            if (curMaterialData == null)
            {
                curNeedIdList.Clear();
            }
            RolePanel rolePanel = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
            if (rolePanel != null)
            {
                rolePanel.roleCompouse.SetMaterial(curMaterialData);
            }
        }
    }

    public void InitBagCellList()
    {
        OnAllBtnClickHandle();
    }

    public void InitComPouseList()
    {
        OnAllBtnClick_Compouse();
    }

    /// <summary>
    /// Packs equipment usable by the current career into cells from index 0, where a profession of
    /// 0 matches any career. For example, matching items in slots 0 and 4 go to cells 0 and 1, and
    /// FillingCell(2) then resets the remaining cells.
    /// </summary>
    public int ShowCareerMatchEquip()
    {
        int nShowCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (BagCellList == null || i >= BagCellList.Count)
                continue;

            if (null == BagCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }

            if (itemTable.type == (int)Enum_ItemType.EQUIP) //equip
            {
                if (itemTable.profession == PersonControl.Instance.careerId ||
                    itemTable.profession == 0)
                {
                    // nShowCount never exceeds i, so this write stays within the bound that was
                    // checked for index i.
                    BagCellList[nShowCount].RefeshCell(itemData);
                    nShowCount += 1;
                }
            }
        }

        FillingCell(nShowCount);

        CareerMatchEquipCount = nShowCount;
        return CareerMatchEquipCount;
    }

    /// <summary>
    /// Does nothing when the role panel is absent or BagManager has not finished UI setup.
    /// Materials and consumables map to BAG_ALL, so they redraw only while the all tab is shown;
    /// unknown types are ignored.
    /// </summary>
    public void RefeshBagCellList(int itemType, int itemSubType)
    {
        RolePanel rolePanel = UIControl.GetPanel(Panels.RolePanel) as RolePanel;
        if (null != rolePanel)
        {
            BagPanel bagPanel = rolePanel.roleBag;

            if (!BagManager.Instance.BInitUIFinished)
                return;

            bagPanel.RefeshMoneyInfo(); 

            switch (itemType)
            {
                case (int)Enum_ItemType.EQUIP: //equip
                    _RefeshBagCellList(Enum_ShowBagInfo.BAG_EQUIP);
                    break;
                case (int)Enum_ItemType.OTHER: //Other
                case (int)Enum_ItemType.PACK: //Pack
                case (int)Enum_ItemType.TASK: //Task
                case (int)Enum_ItemType.BARRIER_ITEM: //Barrier
                    _RefeshBagCellList(Enum_ShowBagInfo.BAG_USE);
                    break;
                case (int)Enum_ItemType.MATERIAL: //Material
                case (int)Enum_ItemType.CONSUMABLE: //Consumable
                    _RefeshBagCellList(Enum_ShowBagInfo.BAG_ALL);
                    break;
                default:
                    break;
            }
        }
    }

    private void _RefeshBagCellList(Enum_ShowBagInfo info)
    {
        try
        {
            // Skip the redraw when the shown tab filters a different category, for example an
            // equipment change while the usable tab is open.
            if ((CurrentShowBagInfo != Enum_ShowBagInfo.BAG_ALL) && (CurrentShowBagInfo != info))
            {
                return;
            }

            switch (CurrentShowBagInfo)
            {
                case Enum_ShowBagInfo.BAG_ALL:
                    OnAllBtnClickHandle();
                    break;
                case Enum_ShowBagInfo.BAG_EQUIP:
                    OnEquipBtnClickHandle();
                    break;
                case Enum_ShowBagInfo.BAG_USE:
                    OnUsableBtnClickHandle();
                    break;
                default:
                    break;
            }

            
        }
        catch (UnityException ex)
        {
            // Only UnityException is caught here; other exception types reach the caller.
            LogManager.Log("BagCellManager: _RefeshBagCellList, " + ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Keeps slot positions, so the item in slot i goes to cell i. Reset starts at CurrentCellNum,
    /// so cells below it whose slot is empty are left as they were.
    /// </summary>
    public void OnAllBtnClickHandle()
    {
        for (int i = 0; i < BagManager.Instance.CurrentCellNum ; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (i >= BagCellList.Count)
                continue;

            if (null == BagCellList[i])
                continue;

            BagCellList[i].RefeshCell(itemData);
        }

        FillingCell(BagManager.Instance.CurrentCellNum);
    }

    /// <summary>
    /// Packs equipment of every profession into cells from index 0, then resets the cells after the
    /// last one filled.
    /// </summary>
    public void OnEquipBtnClickHandle()
    {
        int nCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum ; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (null == BagCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }

            if (itemTable.type == (int)Enum_ItemType.EQUIP) //equip
            {
                BagCellList[nCount].RefeshCell(itemData);
                nCount += 1;
            }
        }

        FillingCell(nCount);
    }

    /// <summary>
    /// The usable set is OTHER, TASK, PACK and BARRIER_ITEM, the same types that RefeshBagCellList
    /// maps to BAG_USE.
    /// </summary>
    public void OnUsableBtnClickHandle()
    {
        int nCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum ; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (null == BagCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }

            if (itemTable.type == (int)Enum_ItemType.OTHER || itemTable.type == (int)Enum_ItemType.TASK || itemTable.type == (int)Enum_ItemType.PACK || itemTable.type == (int)Enum_ItemType.BARRIER_ITEM ) //Other
            {
                BagCellList[nCount].RefeshCell(itemData);
                nCount += 1;
            }
        }

        FillingCell(nCount);
    }

    /// <summary>
    /// Resets cells from startIndex up to the smaller of the list size and PersonControl.bagNum.
    /// For example, with startIndex 3, bagNum 40 and 125 cells, cells 3 to 39 are reset and cells
    /// 40 and up are not touched.
    /// </summary>
    private void FillingCell(int startIndex)
    {
        for (int i = startIndex; i < BagCellList.Count ; ++i)
        {
            if (i >= PersonControl.Instance.bagNum)
            {
                break;
            }
            if (null == BagCellList[i])
                continue;

            BagCellList[i].SetDefaultValue();
        }
    }

    /// <summary>
    /// Unlike FillingCell, this has no bagNum bound and resets every cell to the end of the list.
    /// </summary>
    private void FillingCell_Compouse(int startIndex)
    {
        for (int i = startIndex; i < compouseCellList.Count; ++i)
        {
            if (null == compouseCellList[i])
                continue;

            compouseCellList[i].SetDefault();
        }
    }




    /// <summary>
    /// BAG_INVALID and unknown values leave the compose cells unchanged.
    /// </summary>
    public void UpdateCompose()
    {
        switch (CurrentShowBag_Compouse)
        {
            case Enum_showCompouseInfo.BAG_INVALID:
                break;
            case Enum_showCompouseInfo.BAG_ALL:
                OnAllBtnClick_Compouse();
                break;
            case Enum_showCompouseInfo.DRAGS:
                OnCosumeClickHandle();
                break;
            case Enum_showCompouseInfo.GEM:
                onGemClickHandle();
                break;
            case Enum_showCompouseInfo.OTHER:
                OnOtherClickCompouse();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Asks each compose cell to re-check its selection state through OnCheckChose.
    /// </summary>
    public void OnCurRefresh()
    {
        for (int i = 0; i < compouseCellList.Count; i++)
        {
            compouseCellList[i].OnCheckChose();
        }
    }


    /// <summary>
    /// Scans the whole BagList length rather than CurrentCellNum. It packs materials and gems that
    /// have a recipe (composeId &gt; 0) into compose cells from index 0.
    /// </summary>
    public void OnAllBtnClick_Compouse()
    {
        int j = 0;

        for (int i = 0; i < BagManager.Instance.BagList.Length; ++i)
        {

            if (null == BagManager.Instance.BagList[i])
            {
                continue;
            }

            if (null == compouseCellList[i])
            {
                continue;
            }

            Item item = Config.GetItem(BagManager.Instance.BagList[i].templateId);

            if (item != null)
            {
                if (item.type == (int)Enum_ItemType.MATERIAL || item.type == (int)Enum_ItemType.GEM)
                {
                    if (item.composeId > 0)
                    {
                        compouseCellList[j].RefeshCell(BagManager.Instance.BagList[i]);
                        j++;
                    }
                }
            }


        }
        FillingCell_Compouse(j);
    }


    /// <summary>
    /// Packs gems that have a recipe into compose cells from index 0.
    /// </summary>
    public void onGemClickHandle()
    {
        int nCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (null == compouseCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }

            if (itemTable.type == (int)Enum_ItemType.GEM && itemTable.composeId > 0)
            {
                compouseCellList[nCount].RefeshCell(itemData);
                nCount += 1;
            }
        }

        FillingCell_Compouse(nCount);
    }


    /// <summary>
    /// Packs recipe materials whose subType is 2, the DRAGS tab.
    /// </summary>
    public void OnCosumeClickHandle()
    {
        int nCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (null == compouseCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }


            if (itemTable.type == (int)Enum_ItemType.MATERIAL && itemTable.composeId > 0 && itemTable.subType == 2) //materil
            {
                compouseCellList[nCount].RefeshCell(itemData);
                nCount += 1;
            }
        }

        FillingCell_Compouse(nCount);
    }


    /// <summary>
    /// Packs recipe materials whose subType is not 2, which are the materials the DRAGS tab leaves
    /// out.
    /// </summary>
    public void OnOtherClickCompouse()
    {
        int nCount = 0;
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
        {
            ItemData itemData = BagManager.Instance.BagList[i];
            if (itemData == null)
                continue;

            if (null == compouseCellList[i])
                continue;

            Item itemTable = Config.GetItem(itemData.templateId);

            if (itemTable == null)
            {
                continue;
            }

            if (itemTable.type == (int)Enum_ItemType.MATERIAL && itemTable.composeId > 0 && itemTable.type != (int)Enum_ItemType.GEM && itemTable.subType != 2) //Other
            {
                compouseCellList[nCount].RefeshCell(itemData);
                nCount += 1;
            }
        }

        FillingCell_Compouse(nCount);
    }

    /// <summary>
    /// Finds the recipe by the item's composeId. Each composeMaterialN is read as [templateId,
    /// required count], and a slot whose id is 0 keeps the previous result. Owned counts of the
    /// material and of its replaceMaterialN are added together: with [A, 3], two A plus one
    /// replacement gives 3 &gt;= 3, so true. The result is false for an unknown item or a missing
    /// recipe. Because the flag starts false, a first slot with id 0 makes the method return false
    /// at once.
    /// </summary>
    public bool CanCompouse(int templateId)
    {
        bool isCanCompouse = false;
        Item item = Config.GetItem(templateId);
        if (item == null)
        {
            return isCanCompouse;
        }
        ItemSynthesis itemCom = Config.GetItemSynthesis(item.composeId);
        if (itemCom != null)
        {
            if (itemCom.composeMaterial1[0] != 0)
            {
                isCanCompouse =
                    ItemHelper.GetItemCount(itemCom.composeMaterial1[0], true) + ItemHelper.GetItemCount(itemCom.replaceMaterial1, true) >= itemCom.composeMaterial1[1];
            }

            if (!isCanCompouse)
            {
                return isCanCompouse;
            }

            if (itemCom.composeMaterial2[0] != 0)
            {
                isCanCompouse =
                    ItemHelper.GetItemCount(itemCom.composeMaterial2[0], true) + ItemHelper.GetItemCount(itemCom.replaceMaterial2, true) >= itemCom.composeMaterial2[1];
            }

            if (!isCanCompouse)
            {
                return isCanCompouse;
            }

            if (itemCom.composeMaterial3[0] != 0)
            {
                isCanCompouse =
                    ItemHelper.GetItemCount(itemCom.composeMaterial3[0], true) + ItemHelper.GetItemCount(itemCom.replaceMaterial3, true) >= itemCom.composeMaterial3[1];
            }

            if (!isCanCompouse)
            {
                return isCanCompouse;
            }
        }
        return isCanCompouse;

    }

    /// <summary>
    /// Clears the selection directly instead of through the CurMaterialData setter, and also
    /// requires roleCompouse to be non-null before it resets the panel.
    /// </summary>
    public void PickOff()
    {
        curMaterialData = null;
        curNeedIdList.Clear();
        RolePanel rolePanel = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel)as RolePanel;
        if (rolePanel != null&&rolePanel.roleCompouse !=null)
        {
            rolePanel.roleCompouse.SetMaterial(null);
        }
    }



    /// <summary>
    /// When itemShowType is 9, sends a move-to-store request for data.itemId. Otherwise equipment
    /// shows compare tips if a worn item with itemId &gt; 0 fills the same subType slot, or single
    /// tips if not, and other items show plain tips. The tips get a new ItemData built by Init from
    /// data. An unknown template does nothing.
    /// </summary>
    public void OnBagCellClickHandle(ItemData data,int itemShowType=0)
    {
        try
        {
            Item itemTable = Config.GetItem(data.templateId);
            if (itemTable != null)
            {
                ItemData tempItemData = new ItemData();
                tempItemData.Init(data);
                if (itemShowType == 9)
                {
                    StoreManager.Instance.SendMoveToStoreMsg(data.itemId);
                }
                else
                {
                    if (itemTable.type == (int)Enum_ItemType.EQUIP)
                    {
                        if (BagManager.Instance.Wear_EquipList.ContainsKey(itemTable.subType)
                            && (BagManager.Instance.Wear_EquipList[itemTable.subType]) != null
                            && (BagManager.Instance.Wear_EquipList[itemTable.subType].itemId > 0))
                        {
                            ItemData wearItemData = new ItemData();
                            wearItemData.Init(BagManager.Instance.Wear_EquipList[itemTable.subType]);
                            BagTipsManager.Instance.OnEquipCompareTipsShow(itemTable.subType, tempItemData, wearItemData, itemShowType);
                        }
                        else
                        {
                            BagTipsManager.Instance.OnEquipSingleTipsShow(itemTable.subType, tempItemData, itemShowType);
                        }
                    }
                    else
                    {
                        BagTipsManager.Instance.OnItemTipsShow(tempItemData, itemShowType);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            // Logs only the stack trace, at warning level.
            LogManager.Log("BagCellManager,OnBagCellClickHandle Error: " + ex.StackTrace, LogType.WARING);
        }
    }
}
