/*
 * Runs one page of the bag grid. Init registers the page's child BagCell components in
 * BagCellManager.BagCellList and numbers them. A click on the page is hit-tested against the child
 * positions and passed to the BagCell at the matching place.
 */
using UnityEngine;

public class BagGridPanel : MonoBehaviour
{
    /// <summary>
    /// Cells per page, used both for numbering cells and for mapping a click to a BagCellList
    /// index.
    /// </summary>
    private const int MaxCount = 25;
    /// <summary>
    /// A child closer than this, as measured by CalcUIScreenDistance2D, counts as hit.
    /// </summary>
    private const float deviationValue = 0.15f;
    private int currentPageNum = 0;
    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// Page ids start at 1, and cell numbers start at 1: page 2, child 3 gets (2 - 1) * 25 + 3 + 1
    /// = 29. Children without a BagCell are skipped and not added to the list.
    /// </summary>
    public void Init(int id, int showType = 0)
    {
        currentPageNum = id;

        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform tempTransform = transform.GetChild(i);
            if (null != tempTransform)
            {
                BagCell tempBagCell = null;
                tempBagCell = tempTransform.GetComponent<BagCell>();

                if (null != tempBagCell)
                {
                    tempBagCell.Init((ItemDef.EquipCellClickShowType)showType);
                    int cellIndex = (currentPageNum - 1) * MaxCount + i + 1;
                    tempBagCell.InitCell(cellIndex);
                    BagCellManager.Instance.BagCellList.Add(tempBagCell);
                }
            }
        }
    }

    void OnSelfClick(GameObject button)
    {
        int nCellIndex = GetCellIndex();
        if (nCellIndex < 0)
            return;
        // This index is 0-based, so page 2, child 3 maps to 28. It is correct only if pages were
        // initialised in ascending order, each adding 25 cells.
        int targetCellIndex = (currentPageNum - 1) * MaxCount + nCellIndex;
        BagCell tempBagCell = BagCellManager.Instance.BagCellList[targetCellIndex].GetComponent<BagCell>();
        if (null != tempBagCell)
        {
            tempBagCell.OnSelfClick();
        }
    }

    /// <summary>
    /// Returns the first child within deviationValue of the touch point, or -1 if none is.
    /// </summary>
    int GetCellIndex()
    {
        Vector3 worldPosition = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);

        int targetCount = transform.childCount;

        for (int i = 0; i < targetCount; ++i)
        {
            if (MathUtility.CalcUIScreenDistance2D(transform.GetChild(i).position, worldPosition) < deviationValue)
            {
                return i;
            }
        }

        return -1;
    }
}
