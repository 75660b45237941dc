/*
 * Handles the RmbBag buy-state reply. It logs a debug line and passes the reply's State to
 * RmbBagManager.SetBuyState. There is no return-code check.
 */
using SHJXCORE;
using selnero.message;

public class RmbBagHandle : BaseNetHandlel
{

    public RmbBagHandle()
    {
    }

    public static RmbBagHandle instance = new RmbBagHandle();


    public override void Init()
    {
        RegisterHandle(MessageID.GCAskRmbBagBuyStateRet, BuyStateHandle);
    }

    public void BuyStateHandle(Packet packet)
    {
        GCAskRmbBagBuyStateRet ret = packet.mObject as GCAskRmbBagBuyStateRet;
        int state = ret.State;
        UnityEngine.Debug.Log("---->BuyStateHandle...");
        RmbBagManager.Instance.SetBuyState(state);
    }



}
