/*
 * Routes the two ranking replies from the game server into the ranking data model. Init registers
 * both handlers, packets whose payload is not the expected reply type are ignored, and a like
 * reply also shows a green floating tip before the top three are refreshed.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
public class RandListModleHandle : BaseNetHandlel
{
    public static RandListModleHandle instance = new RandListModleHandle();

    public RandListModleHandle()
    {
    }

    public override void Init()
    {
        RegisterHandle(MessageID.GCStandListRet, GCGetRandListHandle);
        RegisterHandle(MessageID.GCStandLikeRet, GCStandLikeHandle);
    }

    /// <summary>
    /// 处理榜单数据
    /// </summary>
    /// <param name="packet"></param>
    void GCGetRandListHandle(Packet packet)
    {
        GCStandListRet ret = packet.mObject as GCStandListRet;
        if (ret != null)
        {
            RandListDataModle.Instance.setRandList(ret);

        }
    }

    void GCStandLikeHandle(Packet packet)
    {
        GCStandLikeRet ret = packet.mObject as GCStandLikeRet;
        if (ret != null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4049)._CN, Color.green);
            RandListDataModle.Instance.RefreshTopThree(ret);
        }
    }
}
