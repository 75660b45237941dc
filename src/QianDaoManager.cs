/*
 * Sends the client's sign-in, VIP, accumulated, online, child and liveness requests to the game
 * server, and holds reward slot data that the sign-in panel reads. GetSignInfo fills both slot
 * arrays with reset ItemData objects the first time it runs, so those slots are null before that.
 * Several claim requests share the isAsking flag, which drops a second click while it is true.
 * This class only ever sets that flag to true.
 */
using System;
using selnero.message;

public class QianDaoManager : SHJXCORE.Singleton<QianDaoManager>
{
	/// <summary>
	/// Set by the first GetSignInfo call once both arrays are filled, so later calls skip the
	/// filling.
	/// </summary>
	public bool bInit;

    public GCRetLivenessInfo livenessInfo;

    /// <summary>
    /// Thirty slots, one per sign-in grid cell, and each entry stays null until GetSignInfo runs.
    /// </summary>
    public ItemData[] rewardItemData = new ItemData[30];
    /// <summary>
    /// Two slots matching the two VIP reward cells, also null until GetSignInfo runs.
    /// </summary>
    public ItemData[] vipItemData = new ItemData[2];

    /// <summary>
    /// 防止多次点击
    /// </summary>
    public bool isAsking = false;

    #region 通知服务器
    public void GetSignInfo(bool isFirst)
    {
        CGGetSignInfo msg = new CGGetSignInfo();
        // The server receives the flag as an int: true becomes 1 and false becomes 0.
        msg.SetIsFirst(isFirst ? 1 : 0);
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);

		// The request goes out before the arrays are filled, but the filling happens in the same
		// call, so the slots exist as soon as GetSignInfo returns.
		if (!bInit )
		{
			bInit = true;
			for(int i=0;i<rewardItemData.Length;i++)
			{
				rewardItemData[i] = new ItemData();
				rewardItemData[i].Reset();
			}

			for(int i=0;i<vipItemData.Length;i++)
			{
				vipItemData[i] = new ItemData();
				vipItemData[i].Reset();
			}
		}
    }

	public void AskSign()
	{
        CGAskSign msg = new CGAskSign();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}

	public void AskSignInReward(int index)
	{
        // Sign-in, VIP, accumulated, online-now and child claims all check this same flag, so one
        // pending claim blocks all of the others.
        if (isAsking)
        {
            return;
        }
        isAsking = true;
        CGAskSignInReward msg = new CGAskSignInReward();
        msg.Index = index;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
    public void AskVipReward()
    {
        if (isAsking)
        {
            return;
        }
        isAsking = true;
        CGAskVipReward msg = new CGAskVipReward();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    public void AskAccumulateReward(int day)
    {
        if (isAsking)
        {
            return;
        }
        isAsking = true;
        CGAskAccumulateReward msg = new CGAskAccumulateReward();
        msg.Day = day;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void GetOnLineInfor()
    {
        CGGetOnLineRewardInfo msg = new CGGetOnLineRewardInfo();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 立即领取追加在线奖励
    /// </summary>
    public void AskRewardNow()
    {
        // No request is sent while no online stage is chosen (zero or negative). This check comes
        // before isAsking, so the flag is left untouched.
        if (RewardDataManager.Instance.curOnLineChose <= 0)
        {
            return;
        }
        if (isAsking)
        {
            return;
        }
        isAsking = true;
        CGAskRewardNow msg = new CGAskRewardNow();
        msg.Stage = RewardDataManager.Instance.curOnLineChose;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 问答提交
    /// </summary>
    /// <param name="time"></param>
    /// <param name="type"></param>
    /// <param name="title"></param>
    /// <param name="content"></param>
    public void BugSubmit(int time,string type,string title,string content)
    {
        CGBugSubmit msg = new CGBugSubmit();
        msg.Time = time;
        msg.Type = type;
        msg.Title = title;
        msg.Content = content;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 请求孩子列表
    /// </summary>
    /// <param name="type"></param>
    public void AskChildRewardList(int type)
    {
        CGGetChildRewardInfo msg = new CGGetChildRewardInfo();
        msg.Type = type;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 请求领取孩子奖励
    /// </summary>
    public void AskChildReward(int type,int index)
    {
        if (isAsking)
        {
            return;
        }

        isAsking = true;
        CGAskChildReward msg = new CGAskChildReward();
        msg.Type = type;
        msg.Index = index;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Unlike the claim methods, liveness claims ignore isAsking and send a request on every call.
    /// </summary>
    public void AskLivenessReward(int nIdx)
    {
        CGAskLivenessReward msg = new CGAskLivenessReward();
        msg.CurIdx = nIdx;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion
}
