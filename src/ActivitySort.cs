/*
 * Pairs an activity type with a sub-activity sort number and derives a weight from that
 * sub-activity's RewardState. ActivityInfoPanel uses the weight to order rows from lowest to
 * highest.
 */
using selnero.message;

public class ActivitySort
{
    private int mActType = 0;
    private int mSort = 0;

    // -------------------------------
    public ActivitySort(int nActType, int tblSort)
    {
        mActType = nActType;
        mSort = tblSort;
    }

    // -------------------------------
    public int SortIndex
    {
        get
        {
            return mSort;
        }
    }

    // -------------------------------
    public int getWeight()
    {
        var activtiyCollect = ActivityDataModle.Instance.CurAcitivityCollect[mActType];

        // 获取正在开启的项
        Msg_SubActivity activity = null;
        foreach (var curAct in activtiyCollect)
        {
            if (curAct.Sort == mSort)
            {
                activity = curAct;
                break;
            }
        } 

        if (null != activity)
        {
            // Example: RewardState -5001 gives nType -1 and weight 100000, while -2 gives 200000.
            // A state of 0 gives 50000, int.MaxValue gives 12000, and a positive state such as 30
            // gives its own value. Sort is then added to separate equal weights.
            int nWeight = 0;

            // 都不足等级的，根据足差距排序
            if (activity.RewardState < 0)
            {
                int nType = activity.RewardState % 1000; 
                nWeight = (0 - nType) * 100000; 
            }
                // 都是每日签到，可以领取，不足等级的
            else if (activity.RewardState == 0)
            {
                nWeight = 50000;
            }
                // 都是每日签到，可以领取，达到领取等级的
            else if (activity.RewardState == int.MaxValue)
            {
                nWeight = 12000; 
            }
                // 都是每日签到，可以领取，满等级的。进度条在最前面
            else
            {
                nWeight = activity.RewardState;
            }

            return nWeight + activity.Sort;
        }
 
        // An entry missing from the collection sorts last.
        return int.MaxValue;
    }
}
