/*
 * Handles the reply to an open-function award request. A zero RetCode passes CurFuncId to
 * PreFunctionManager.
 */
using SHJXCORE;
using selnero.message;

public class PreFunctionModelHandle : BaseNetHandlel
{

    public PreFunctionModelHandle( )
    {
    }

    public static PreFunctionModelHandle instance = new PreFunctionModelHandle();


    public override void Init()
    {
        RegisterHandle(MessageID.GCOpenFuncAwardRet, BackOpenFuncRewardHandle);
    }

    public void BackOpenFuncRewardHandle(Packet packet)
    {
        GCOpenFuncAwardRet ret = packet.mObject as GCOpenFuncAwardRet;
        if (ret.RetCode == 0)
        {
            PreFunctionManager.Instance.SetCurrentGottenFunctionID(ret.CurFuncId);
        }
        else
        {
            // Any nonzero RetCode is itself used as the dictionary key for the red floating tip.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }
}
