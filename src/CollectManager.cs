/*
 * Runs a timed gathering action. StartCollectGlass records the type and item, sends the
 * gather-begin request and starts a 2-second progress bar, which calls OnProgressFinish or
 * OnProgressInterrupt. On finish a sync request is sent and, while bAutoCollect is set and the
 * daily limit for type 3 allows, gathering restarts with the same type and item. All state is
 * static and is reset by OnProgressStop.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;
public class CollectManager
{
    public static int collectCharId = 0;
    public static int collectType = 0;
    public static bool bAutoCollect = false;
    public static string collectText = string.Empty;

    public static int collectItemId = 0;

    /// <summary>
    /// Day of the month of the last counted gather. 100 never matches a real day, so the first
    /// counted gather resets the count.
    /// </summary>
    private static int iCurDay = 100;
    private static int iMaxCollDayTime = 50;
    private static int iCurCollDayTime = 999;
    public static void SendCollectTreasureMsg()
    {
        CGCollectTreasure msg = new CGCollectTreasure();
        msg.CharId = CollectManager.collectCharId;
        NetManager.Instance.SendToGameServer(msg);
    }

    public static void StartCollectGlass(int type, int itemId, string text = "")
    {
        collectType = type;
        collectItemId = itemId;
        // An empty or null text keeps the previous one, so auto-restarts reuse it.
        if (text != null && text.Length > 0)
        {
            collectText = text;
        }
        GangModel.instance.ReqCGGatherBegin(collectType, collectItemId);

        // Creates the progress bar panel on first use.
        if (UIControl.GetPanel(Panels.ProgressBar) == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        }
        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2f,
            OnProgressFinish, OnProgressInterrupt, 0, collectText);
        
    }

    /// <summary>
    /// Only the day of the month is compared, and the count changes only when addTime is true. A
    /// counted call on a new day resets the count to 0 without incrementing and passes. Later calls
    /// increment it, so the 51st counted call of the day raises it to 50, shows a red tip and
    /// returns false.
    /// </summary>
    public static bool MaxCollLimit(bool addTime)
    {
        System.DateTime DateTimeNow = System.DateTime.Now;
        string today = DateTimeNow.ToString("dd");//获取以数字表示的是几号　　
        int imonthToday = int.Parse(today);
        if (iCurDay == imonthToday)
        {
            if(addTime)
            {
                iCurCollDayTime += 1;

                LogManager.Log("当前采集次数" + iCurCollDayTime, LogType.Warning);
            }
            
            if (iCurCollDayTime >= iMaxCollDayTime)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format("每日最多采集{0}次", iMaxCollDayTime), Color.red, 0f);

                return false;
            }

        } else
        {
            if (addTime)
            {
                LogManager.Log("重置采集次数", LogType.Warning);
                iCurCollDayTime = 0;
                iCurDay = imonthToday;
            }
        }
        return true;
    }
    public static void OnProgressFinish()
    {
        bool canCollectMore = true;
        if (CollectManager.collectType == 3)
        {
            canCollectMore = MaxCollLimit(true);
        }

        GangModel.instance.ReqCGGatherSync(collectType, collectItemId);
      
        // Continues only while auto-collect is on and the limit allows; otherwise gathering state
        // is reset.
        if (CollectManager.bAutoCollect && canCollectMore)
        {
            StartCollectGlass(collectType, collectItemId, string.Empty);
        }
        else
        {
            OnProgressStop(); // 中断采集
        }
    }

    /// 采集条走完前被中断
    public static void OnProgressInterrupt()
    {
        GangModel.instance.ReqCGGatherInterrpt(collectType, collectItemId);
       
        OnProgressStop();
    }


    /// <summary>
    /// Clears the gathering state and breaks the bar if it is still shown.
    /// </summary>
    private static void OnProgressStop()
    {
        collectType = 0;
        collectItemId = 0;
        collectText = string.Empty;

        ProgressBar progressUI = UIControl.GetPanel(Panels.ProgressBar) as ProgressBar;
        if (null != progressUI && progressUI.IsShown)
        {
            progressUI.BreakLoading(false);
        }
    }
}
