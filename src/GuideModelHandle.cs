/*
 * Receives guide replies from the server. The history reply replaces GuideSystem's mHistory with
 * the server's state list, with each entry converted to uint. Init binds both reply message IDs.
 */
using UnityEngine;
using selnero;
using SHJXCORE;



/// <summary>
/// Guide system 协议处理
/// </summary>
public class GuideModelHandle : BaseNetHandlel
{
    public static GuideModelHandle instance = new GuideModelHandle();

    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.GCGuideHistory, GCGuideHistoryHandle);
        RegisterHandle(selnero.message.MessageID.GCSyncGuideStepRet, GCSyncGuideStepRetHandle);
    }

    /// <summary>
    /// 引导历史返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCGuideHistoryHandle(Packet packet)
    {
        selnero.message.GCGuideHistory cRet = (packet.mObject as selnero.message.GCGuideHistory);
        
        // The list is cleared before it is refilled, so mHistory matches exactly what the server
        // sent, with no entries left from an earlier reply.
        SingletonObject<GuideSystem>.Instance.mHistory.Clear();
        for (int i = 0;i < cRet.stateList.Count; ++i)
        {
            SingletonObject<GuideSystem>.Instance.mHistory.Add((uint)cRet.stateList[i]);
        }
        
    }

    /// <summary>
    /// 同步引导步骤返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCSyncGuideStepRetHandle(Packet packet)
    {
        selnero.message.GCSyncGuideStepRet cRet = (packet.mObject as selnero.message.GCSyncGuideStepRet);


    }
}
