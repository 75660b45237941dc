/*
 * Routes the three time-limit activity replies from the game server. Each handler casts the
 * packet, updates CarnivalActivityManager, then refreshes any UI that is open. Init must run to
 * register the handlers against their message IDs.
 */
using System;
using selnero.message;
using UnityEngine;
using SHJXCORE;
/// <summary>
/// 限时活动协议处理
/// </summary>
public class TimeLimitActivityHandler : BaseNetHandlel
{
    public static TimeLimitActivityHandler instande = new TimeLimitActivityHandler();

    public override void Init()
    {

        RegisterHandle(MessageID.GCAskCrazyActivityRet, GCAskCrazyActivityHandle);
        RegisterHandle(MessageID.GCSub_TimeLimitRet, GCNoticeTimeLimitActivityHandle);
        RegisterHandle(MessageID.GCBuyTimeLimitGoodRet, GCBuyTimeLimitGoodRetHandle);
    }

    private void GCAskCrazyActivityHandle(Packet packet)
    {
        var data = packet.mObject as GCAskCrazyActivityRet;

        Singleton<CarnivalActivityManager>.Instance.UpdateCarnivalActivity(data);
        var panel = UIControl.Instance.PanelManager.GetPanel(Panels.CarnivalActivityPanel) as CarnivalActivityPanel;
        if (null != panel)
        {
            // An empty reply still rebuilds the items after the float tip.
            if (data.activitysCount == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, 
                    Config.GetDictionary(523306)._CN, Color.red, 0);
            }
            panel.InitItems();
        }

        //刷嘉年华按钮状态
        var mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        // The main panel's carnival button is refreshed even when the carnival panel is closed.
        if (mainPanel != null) {
            mainPanel.SetCarnivalActBtnStatus();
        }
    }

    private void GCNoticeTimeLimitActivityHandle(Packet packet)
    {
        var data = packet.mObject as GCSub_TimeLimitRet;
        if (null != data)
        { 
            Singleton<CarnivalActivityManager>.Instance.UpdateTimeLimitActivity(data);
            var panel = UIControl.Instance.PanelManager.GetPanel(Panels.CarnivalActivityPanel) as CarnivalActivityPanel;      
            // Both UI calls use the first entry's Type. IsFirst flips only when the panel is open
            // and the reply is non-empty, so the first such reply calls InitUI and every later one
            // calls UpdateUI.
            if (null != panel && data.activitysCount > 0)
            {
                if (!Singleton<CarnivalActivityManager>.Instance.IsFirst)
                {
                    Singleton<CarnivalActivityManager>.Instance.IsFirst = true;
                    panel.InitUI(data.activitysList[0].Type);
                }
                else
                {
                    panel.UpdateUI(data.activitysList[0].Type);
                }
            }
        }
    }

    private void GCBuyTimeLimitGoodRetHandle(Packet packet)
    {
        var data = packet.mObject as GCBuyTimeLimitGoodRet;

        // A successful buy requests activity 1 again; a non-zero RetCode is ignored.
        if (data.RetCode==0)
        {
            Singleton<CarnivalActivityManager>.Instance.AskCrazyActivity(1);
        }
    }
}
