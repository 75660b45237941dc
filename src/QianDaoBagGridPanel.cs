/*
 * Maps a click on the sign-in reward grid to one cell and asks the reward panel's sign-in view to
 * claim that day. The touch point is converted to world space and compared with each child cell's
 * current position, and the first child within the 0.1 offset wins.
 */
using UnityEngine;
using selnero.message;

public class QianDaoBagGridPanel  : MonoBehaviour
{
    //牌子检验偏移
    private const float deviationValue = 0.1f;
    //平台公告是第几页   
    private int currentPageNum;


    public QianDaoBagGridPanel()
    {

    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// 背包被点击，需要判断具体点击到那个cell
    /// </summary>
    /// <param name="button"></param>
    void OnSelfClick(GameObject button)
    {
        int cellIndex = GetCellIndex();

        if (cellIndex < 0)
        {
            return;
        }

        RewardPanel rp = UIControl.GetPanel(Panels.RewardPanel) as RewardPanel; ;
        // Child indices start at 0 and days start at 1, so child index 2 requests day 3.
        rp.myQianDaoPanel.AskQiandaoReward(cellIndex + 1);
    }

    private int GetCellIndex()
    {
        //获取鼠标点下的屏幕坐标
        Vector3 worldPos = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
        for (int i = 0, cellCount = transform.childCount; i < cellCount; i++)
        {
            //由于贝塞尔动画的存在，不能由于移动，需要根据实际cell已有坐标值计算
            if (MathUtility.CalcUIScreenDistance2D(transform.GetChild(i).position, worldPos) < deviationValue)
            {
                return i;
            }
         }
        return -1;

    }
}
