/*
 * A singleton that holds the equip slot cells and refreshes them from XunXianManager's worn list.
 * It opens treasure tips when a filled slot is clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class XunXianEquipCellManager : Singleton<XunXianEquipCellManager>
{
    public List<XunXianEquipCell> EquipCellList = new List<XunXianEquipCell>();
    
    /// <summary>
    /// 刷新休闲池状态
    /// </summary>
    public void RefeshCellList()
    {
        for (int i = 0; i < EquipCellList.Count; i++)
        {
            XunXianEquipCell equipCell = EquipCellList[i];
            if (null == equipCell)
            {
                continue;
            }

            // Init runs first so the slot id and widgets are set even if Awake has not run yet.
            equipCell.Init();

            // Indexed by the cell's parsed slot id, so slot 2 reads Wear_EquipList[2]. A null
            // entry or a guid of 0 counts as empty.
            TreasureData wareTreasure = XunXianManager.Instance.Wear_EquipList[equipCell.equipCellId];

            if (wareTreasure != null && wareTreasure.guid > 0)
            {
                equipCell.OnWareOnState(wareTreasure);
            }
            else
            {
                equipCell.OnWareOffState();
            }
        }
    }
    
    public void OnCellClickHandle(TreasureData data)
    {
        BagTipsManager.Instance.OnTreasureTipsShow(data, ItemDef.XunXianCellClickShowType.Deafult);
    }
    
    //第一个开启的格子
    public void HighLightFirstCell()
    {
        if (this.EquipCellList.Count == 0)
        {
            return;
        }

        // Only the list's first element is tried, and it shows tips only if that slot holds a
        // treasure.
        XunXianEquipCell cell = this.EquipCellList[0];
        if (null != cell)
        {
            cell.HighLightMe();
        }
    }
}
