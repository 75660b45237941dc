/*
 * Keeps the shared list of EquipCell widgets and refreshes them from the worn equipment in
 * BagManager. RefeshEquipCellList puts each cell into a display mode, then fills or empties it.
 * Clicks from the cells come back through OnEquipCellClickHandle and go on to the bag tips.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
/// <summary>
/// 装备格子的管理类
/// </summary>
public class EquipCellManager : SHJXCORE.Singleton<EquipCellManager>
{
    /// <summary>
    /// 装备格子的列表 很多界面需要用到
    /// </summary>
    public List<EquipCell> EquipCellList = new List<EquipCell>();
    /// <summary>
    /// 根据装备列表刷新格子
    /// </summary>
    public void RefeshEquipCellList(ItemDef.EquipCellClickShowType showType = ItemDef.EquipCellClickShowType.Deafult)
    {
        for (int i = 0; i < EquipCellList.Count; i++)
        {
            EquipCell equipCell = EquipCellList[i];
            // Null entries in the list are skipped.
            if (null == equipCell)
            {
                continue;
            }
            //init the show
            equipCell.Init(showType);

            // Each cell's equipCellId indexes Wear_EquipList; an entry with itemId 0 or less
            // counts as empty.
            ItemData itemData = BagManager.Instance.Wear_EquipList[equipCell.equipCellId];
            //空的话打开的是空装备格子
            if (itemData != null && itemData.itemId > 0)
            {
                equipCell.OnWareOnState(itemData);
            }
            else
            {
                equipCell.OnWareOffState();
            }
        }
    }

    /// <summary>
    /// 装备格(EquipCell)被点击之后的总回调
    /// </summary>
    /// <param name="equipCellId"></param>
    /// <param name="data"></param>
    public void OnEquipCellClickHandle(int equipCellId, ItemData data,int itemShowType=0)
    {
        BagTipsManager.Instance.OnEquipSingleTipsShow(equipCellId, data, itemShowType);
    }

    //高亮第一个装备格
    public void HighLightFirstCell()
    {
        // With an empty list there is nothing to highlight.
        if (EquipCellList.Count == 0)
        {
            return;
        }
        EquipCell equipCell = EquipCellList[0];
        if (null != equipCell)
        {
            equipCell.HighLightMe();
        }
    }
}
