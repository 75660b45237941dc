/*
 * Passes VIP reward replies to VipManager. The info reply always forwards its reward status list.
 * The level reward reply forwards the list only when RetCode is zero; otherwise it logs the code
 * as an error and shows a red tip from NetModuleError.
 */
using selnero.message;
using UnityEngine;

public class VipModelHandle : BaseNetHandlel
{
	public static VipModelHandle instance = new VipModelHandle();

	public override void Init()
	{
		RegisterHandle(MessageID.GCGetVipRewardInfoRet, GCGetVipRewardInfoRetHandle);
		RegisterHandle(MessageID.GCVipLevelRewardRet, GCVipLevelRewardRetHandle);
	}

	public void GCGetVipRewardInfoRetHandle(Packet packet)
	{
		GCGetVipRewardInfoRet msg = (packet.mObject as GCGetVipRewardInfoRet);
		// There is no RetCode check here, so the status list is handed over as received.
		VipManager.Instance.OnVipRewardStatusHandle(msg.rewardStatusList);
	}

	public void GCVipLevelRewardRetHandle(Packet packet)
	{
		GCVipLevelRewardRet msg = (packet.mObject as GCVipLevelRewardRet);

		if (msg.RetCode == 0)
		{
			VipManager.Instance.OnVipRewardStatusHandle(msg.rewardStatusList);
		}
		else
		{
			LogManager.Log("Get Vip Reward Error!!! Error Code = " + msg.RetCode, LogType.ERROR);
			TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(msg.RetCode, NetModuleError.ErrorType.GameError), Color.red);
		}
	}
}
