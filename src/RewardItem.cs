/*
 * Drives one child reward row: Init sets every item cell under "reward" to show equipment on click
 * and binds the "Btn" click, and the click asks QianDaoManager for this row's reward by track type
 * and 1-based stage.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;


public class RewardItem :MonoBehaviour
{
    private const string mBtn = "Btn";
    private const string mReward = "reward";

    private Transform reward;

    private int type;
    private int index;

    public void Init(int type, int index)
    {
        reward = transform.FindChild(mReward);
        for (int i = 0; i < reward.childCount; i++)
        {
            BagCell cell = reward.GetChild(i).GetComponent<BagCell>();
            cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
        }

        UIImageButton btn = transform.FindChild(mBtn).GetComponent<UIImageButton>();
        // The handler is assigned rather than added, so calling Init again replaces it.
        UIEventListener.Get(btn.gameObject).onClick = onBtnClick;

        this.type = type;
        this.index = index;
    }

    private void onBtnClick(GameObject button)
    {
        // Stages start at 1, so a row that was never initialised (index 0) sends nothing.
        if (index > 0)
        {
            Singleton<QianDaoManager>.Instance.AskChildReward(type, index);
        }
    }

}
