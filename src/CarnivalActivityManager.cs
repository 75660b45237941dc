/*
 * Singleton store for carnival activity data. It keeps the list of activity buttons and the
 * time-limited activities running now, plus the earliest start and latest end found in the last
 * time-limit reply. It also holds the prefab paths used to build the sub-panels. The update
 * methods replace their lists from server replies, and AskCrazyActivity and BuyTimeLimitGood send
 * requests whose replies TimeLimitActivityHandler handles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;
using ShjxCore.TimeStamp;

public class CarnivalActivityManager: Singleton<CarnivalActivityManager>
{	
	public List<Msg_ActivityInfo> CarnivalActivityList = new List<Msg_ActivityInfo>();
    /// <summary>
    /// TimeLimitActivityHandler sets this after the first non-empty time-limit reply that finds the
    /// carnival panel open. Release does not reset it.
    /// </summary>
    public bool IsFirst=false;
	public List<Msg_TimeLimitActivity> TimeLimitActivityList = new List<Msg_TimeLimitActivity>();
    public int Starttime=0;
    public int Endtime=0;
	#region 资源路径	
	public string TimeLimitBuyPath = "UI/Main/CarnivalActivity/LimitGoodsPanel";
    public string MonsterAffencePath = "UI/Main/CarnivalActivity/MonsterAffencePanel";
    public string LimitGoodsItemPath = "UI/Main/CarnivalActivity/LimitGoodsItem";
    public string TimeLimitChargePath = "UI/Main/CarnivalActivity/TimeLimitChargePanel";
	public string TimeLimitChargeItemPath = "UI/Main/CarnivalActivity/TimeLimitChargeExoItem";
    #endregion


    public class TimeLimitGoodsRank : IComparer<Msg_TimeLimitActivity>
    {
        public int Compare(Msg_TimeLimitActivity x, Msg_TimeLimitActivity y)
        {
						
            // Sorts by Uisort ascending, so Uisort 1 comes before 3.
            if (x.Uisort>y.Uisort)
            {
                return 1;
            }
            else if (x.Uisort==y.Uisort)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
	
	public override void Release()
	{
		base.Release();
        CarnivalActivityList.Clear();
		TimeLimitActivityList.Clear();
        
	}
	//更新嘉年华活动,前端显示活动按钮
	public void UpdateCarnivalActivity(GCAskCrazyActivityRet ret)
	{
		CarnivalActivityList.Clear ();
		for(int i=0;i<ret.activitysList.Count;i++)
		{
			// Null entries are skipped, so the list can be shorter than the reply.
			if(ret.activitysList[i]==null)
			{
				continue;
			}
			CarnivalActivityList.Add(ret.activitysList[i]);
		}

       
	}
	//更新限时活动的相关信息
	public void UpdateTimeLimitActivity(GCSub_TimeLimitRet ret)
	{
        TimeLimitActivityList.Clear();
        // The span is seeded from entry 0, so an empty list keeps the last span and a null first
        // entry throws here.
        if (ret.activitysList.Count == 0)
            return;
        Starttime = ret.activitysList[0].Starttime;
        Endtime = ret.activitysList[0].Endtime;
		for (int i = 0; i < ret.activitysList.Count; i++)
		{
			if (ret.activitysList[i] == null)
			{
				continue;
			}
            // The span widens over every non-null entry, including entries that are not running
            // now.
            if (ret.activitysList[i].Starttime < Starttime)
            {
                Starttime = ret.activitysList[i].Starttime;
            }
            if (ret.activitysList[i].Endtime > Endtime)
            {
                Endtime = ret.activitysList[i].Endtime;
            }
            // ServerNowTimeStamp is divided by 1000 to match the activity times, and both ends are
            // inclusive. Starttime 100, Endtime 200 and a timestamp of 150000 give 150, so the
            // entry is kept.
            if (ret.activitysList[i].Starttime <= TimeStamp.ServerNowTimeStamp / 1000 && ret.activitysList[i].Endtime >= TimeStamp.ServerNowTimeStamp / 1000)
            {
                TimeLimitActivityList.Add(ret.activitysList[i]);
            }
            
			
		}
        TimeLimitActivityList.Sort(new TimeLimitGoodsRank());
 
	}

	#region 发送协议
	public void AskCrazyActivity(int activityId)
	{
		CGAskCrazyActivity cg = new CGAskCrazyActivity();
		cg.Id = activityId;

		NetManager.Instance.SendToGameServer(cg);
	}

	public void BuyTimeLimitGood(int Type, int Tag, int Period)
	{
		CGBuyTimeLimitGood cg = new CGBuyTimeLimitGood();
		cg.Type = Type;
		cg.Tag = Tag;
		cg.Period = Period;
		NetManager.Instance.SendToGameServer(cg);
	}

	#endregion
}
