/*
 * Returns format templates for arena log lines by result type, with placeholders {0} to {2} for
 * the caller to fill.
 */
using UnityEngine;

public class PKLog
{
    //0 win 1 lose 2 被挑战win 3被挑战lose
    public static string getOfflineLog(int type)
    {
        switch (type)
        {
            case 0:
                return "{0}之前，你挑战了{1}，挑战成功，排名升至{2}";                
            case 3:
                return "{0}之前，{1}挑战了你，你战败，排名降至{2}";           
            case 1:
                return "{0}之前，你挑战了{1}，挑战失败，排名不变";               
            case 2:
                return "{0}之前，{1}挑战了你，你获得胜利，排名不变";                
            default:
                // An unknown type logs an error and returns a readable fallback containing the
                // type.
                Logger.LogError(new object[] { "getLog 错误的type", type });
                return "错误的type:" + type;
        }
    }
    //0 win 1 lose
    public static string getOnlineLog(int type)
    {
        switch (type)
        {
            case 0:
               return"{0}之前，你挑战了{1}，挑战成功，获得奖励{2}";             
            case 1:
                return "{0}之前，你挑战了{1}，挑战失败，获得奖励{2}";   
            
            default:
                Logger.LogError(new object[] { "getMatchLog 错误的type", type });
                return "错误的type:" + type;
        }
    }
}
