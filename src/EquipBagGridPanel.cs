/*
 * Turns one click on the equipment grid into a click on the bag cell nearest the touch. The
 * touch's screen position is converted to world space and compared with each child in order. The
 * first child closer than the threshold receives the click.
 */
using UnityEngine;

/// <summary>
/// 处理背包中装备页面子仓库九宫格点击事件
/// </summary>
public class EquipBagGridPanel : MonoBehaviour 
{
    //点击判定偏移值
    const float deviationValue = 0.1f;
    int currentPageNum;

	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
        currentPageNum = 1;
	}

    private void OnSelfClick(GameObject button)
    {
        int index = this.GetCellIndex();
        // A result of -1 means no cell was near enough, so the click is dropped.
        if (index < 0) return;

        BagCell bagCell = transform.GetChild(index).GetComponent<BagCell>();
        if (null != bagCell)
        {
            bagCell.OnEquipSelfClick();
        }
    }

    private int GetCellIndex()
    {
        Vector3 touchPos = UICamera.currentCamera.ScreenToWorldPoint((Vector3)UICamera.currentTouch.pos);
        int count = transform.childCount;
        // Children are checked in hierarchy order, so when two are in range, the earlier one wins.
        for (int i = 0; i < count; i++ )
        {
            float distance = MathUtility.CalcUIScreenDistance2D(transform.GetChild(i).position, touchPos);
            if (distance < deviationValue)
            {
                return i;
            }
        }

        return -1;
    }
		
}
