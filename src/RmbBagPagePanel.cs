/*
 * Lays out one page of a gift-pack list with a single RmbBagCell slot. Awake finds the cell under
 * the child named "1". InitPanel then binds the page's bag to that cell and records the pairing in
 * RmbBagManager.rmbBagCellList. The slot is hidden when nothing could be placed.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;

public class RmbBagPagePanel : MonoBehaviour 
{
    private int pageNum;
    private RmbBagCell[] rmbBagCellList;

    void Awake()
    {
        try
        {
            //取子节点
            this.rmbBagCellList = new RmbBagCell[1];

            for (int Index = 1; Index <= 1; Index++)
            {
                // Slot cells are children named "1", "2", and so on; with one slot only "1" is
                // looked up, and only a UnityException from the lookup is caught and logged.
                this.rmbBagCellList[Index-1] = this.transform.FindChild(Index + "").GetComponent<RmbBagCell>();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("RmbBagPagePanel,Awake Error:" + e.StackTrace, LogType.ERROR);
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="pageNum"></param>
    /// <param name="currentRmbBagType"></param>
    /// <param name="rmbBagList"></param>
    public void InitPanel(int pageNum, RmbBagDef.RmbBagType currentRmbBagType, List<RmbBag> rmbBagList)
    {
        try
        {
            // count is the 1-based next free slot; once one cell is filled it becomes 2 and the
            // loop stops.
            int count = 1;
            // The page object is renamed to its page number plus 100, e.g. page 2 becomes "102".
            this.gameObject.name = (pageNum + 100) + "";
            for (int i = 0; i < rmbBagList.Count; i++)
            {
                if (count > 1)
                {
                    break;
                }

                // Skips the first pageNum entries; for pageNum = 2, indices 0 and 1 are skipped
                // and index 2 is tried first.
                if (i < pageNum * 1)
                {
                    continue;
                }

                RmbBag item = rmbBagList[i];
                if (null == item)
                {
                    continue;
                }

                // A bag already bound to a cell is skipped, and the page moves on to the next
                // entry in the list.
                if (Singleton<RmbBagManager>.Instance.rmbBagCellList.ContainsKey(item.id))
                {
                    continue;
                }

                this.rmbBagCellList[count - 1].InitCell(item, pageNum);
                Singleton<RmbBagManager>.Instance.rmbBagCellList.Add(item.id, this.rmbBagCellList[count - 1]);

                ++count;
            }

            // If no bag was placed, count is still 1 and the single cell is deactivated.
            if (count <= 1)
            {
                //置为不可见
                for (int Index = count ;Index <= 1;Index ++)
                {
                    NGUITools.SetActive(this.rmbBagCellList[Index - 1].gameObject, false);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotPagePanel,InitPanel Error:" + e.StackTrace, LogType.ERROR);
        }
    }
}
