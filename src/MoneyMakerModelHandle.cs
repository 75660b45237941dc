/*
 * Handles the three server replies for the DSCJ panel: info, a make request and a reward claim.
 * Init registers them, and each handler finds the panel through the PanelManager and passes the
 * returned Info to UpdateMakeMoneyInfoCur when the panel is open. Failures are logged and shown in
 * a confirm dialog with one OK button.
 */
using SHJXCORE;
using UnityEngine;
using UnityEngine.UI;
using selnero.message;


public class MoneyMakerModelHandle : BaseNetHandlel
{
    private MoneyMakerModelHandle()
    { }

    /// <summary>
    /// Only instance of the class, since the constructor is private.
    /// </summary>
    public static MoneyMakerModelHandle instance = new MoneyMakerModelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCGetMoneyMakerInfoRet, GCGetMoneyMakerInfoRetHandle);
        RegisterHandle(MessageID.GCMoneyMakerRet, GCMoneyMakerRetHandle);
        RegisterHandle(MessageID.GCRewardMoneyMakerRet, GCRewardMoneyMakerRetHandle);
    }
        
    /// <summary>
    /// 得到点石成金信息回包
    /// </summary>
    /// <param name="packet"></param>
    public void GCGetMoneyMakerInfoRetHandle(Packet packet)
    {
        GCGetMoneyMakerInfoRet info = packet.mObject as GCGetMoneyMakerInfoRet;
        //使用次数
        RewardDataManager.Instance.usedFreeDjTime = info.Info.UsedTimes % 100;
        DSCJPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel) as DSCJPanel;
        if (null != panel) panel.UpdateMakeMoneyInfoCur(info.Info);
    }

    /// <summary>
    /// 续点石成金回包
    /// </summary>
    public void GCMoneyMakerRetHandle(Packet packet)
    {
        GCMoneyMakerRet info = packet.mObject as GCMoneyMakerRet;

        // The panel is looked up before RetCode is checked, and the failure branch uses the same
        // reference.
        DSCJPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel) as DSCJPanel;

        if (info.RetCode == 0)
        {
            // As in the info handler, the panel is only refreshed when it is open.
            if (null != panel) panel.UpdateMakeMoneyInfoCur(info.Info);
        }
        else
        {
            // Marks the panel as over before the error dialog is shown.
            panel.isOver = true;

            LogManager.Log("MoneyMaker Error!!! Error Code = " + info.RetCode, LogType.ERROR);
            TipsManager.SetTips( TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(info.RetCode, NetModuleError.ErrorType.GameError), ConfirmTipsType.Ok_Button);
        }
    }

    /// <summary>
    /// 领取点石成金的返回
    /// </summary>
    public void GCRewardMoneyMakerRetHandle(Packet packet)
    {
        GCRewardMoneyMakerRet info = packet.mObject as GCRewardMoneyMakerRet;       

        if (info.RetCode == 0)
        {
            DSCJPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel) as DSCJPanel;
            if (null == panel) return;

            // When the panel's ISExit flag is set, a successful claim unloads the panel instead of
            // refreshing it.
            if (panel.ISExit)
            {
                panel.UnLoad(Panels.DSCJPanel);
            }
            else
            {
                panel.UpdateMakeMoneyInfoCur(info.Info);
            }
        }
        else
        {
            LogManager.Log("RewardMoneyMaker!!! Error Code = " + info.RetCode, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(info.RetCode, NetModuleError.ErrorType.GameError), ConfirmTipsType.Ok_Button);
        }

    }

}
