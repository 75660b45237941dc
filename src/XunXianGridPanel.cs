/*
 * Builds one page of 20 treasure cells and registers them in XunXianCellManager's shared list. A
 * click on the page is hit-tested to find the touched cell, and the click is forwarded to that
 * cell.
 */
using SHJXCORE;
using UnityEngine;

public class XunXianGridPanel : MonoBehaviour
{
    const int MaxCount = 20;
    const float deviationValue = 0.15f;

    int currentPageNum;

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    public void Init(int id)
    {
        currentPageNum = id;
        GameObject obj = Resources.Load("UI/Main/XunXian/XunXianCell") as GameObject;
        for (int i = 0; i < MaxCount; i++)
        {
            GameObject mGrid = NGUITools.AddChild(this.gameObject, obj);
            XunXianCell cell = mGrid.GetComponent<XunXianCell>();
            // Cell ids run on across pages, so page 2 gets ids 21 to 40.
            cell.InitCell((currentPageNum - 1) * MaxCount + i + 1);

            XunXianCellManager.Instance.TreasureCellList.Add(cell);
        }
    }

    void OnSelfClick(GameObject button)
    {
        int cellindex= GetCellIndex();
        if (cellindex < 0)
        {
            return;
        }

        // The index (page-1)*20 + child index is right only if pages were initialised in page
        // order with nothing else in the list. Page 2, child 3 gives index 23, which is the cell
        // with id 24.
        XunXianCell clickCell = XunXianCellManager.Instance.TreasureCellList[(currentPageNum-1)*MaxCount + cellindex]
                                .GetComponent<XunXianCell>();
        if (null != clickCell)
        {
            clickCell.OnSelfClick(null);
        }
    }


    int GetCellIndex()
    {
        Vector3 wordPos = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
       
        for (int i =0; i < this.transform.childCount; i++)
        {
            // Returns the first child whose distance from the touch, as CalcUIScreenDistance2D
            // measures it, is below 0.15. If no child is that close, it returns -1.
            if (MathUtility.CalcUIScreenDistance2D(this.transform.GetChild(i).position, wordPos) < deviationValue)
            {
                return i;
            }
        }
        return -1;
    }
}
