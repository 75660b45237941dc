/*
 * Forwards arena replies to their panels and data model. The match and ready-OK packets go
 * straight to OnlinePKPanel and PKLockPanel when those panels are open. The rank list is stored on
 * PKDataModel, and its arena panel is then told to handle it.
 */
using CnControls;
using GemUi;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class PKListPanelHandle : BaseNetHandlel
{
    private PKListPanelHandle()
    { }

    /// <summary>
    /// Only instance of the class, since the constructor is private.
    /// </summary>
    public static PKListPanelHandle instance = new PKListPanelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCOnlineArenaMatchRet, BackOnlineArenaMatchHandle);
        RegisterHandle(MessageID.GCArenaReadyOK, BackArenaReadyOKHandle);
        RegisterHandle(MessageID.GCRankListRet, BackRankListHandle);
    }

    /// <summary>
    /// 匹配
    /// </summary>
    public void BackOnlineArenaMatchHandle(Packet packet)
    {
        GCOnlineArenaMatchRet gcret = packet.mObject as GCOnlineArenaMatchRet;

		OnlinePKPanel onlinePKPanel = UIControl.Instance.PanelManager.GetPanel<OnlinePKPanel>(Panels.OnlinePKPanel);
		if(null != onlinePKPanel)
        {
            onlinePKPanel.onMatchHandler(gcret);
        }
    }

    public void BackArenaReadyOKHandle(Packet packet)
    {
        GCArenaReadyOK gcret = packet.mObject as GCArenaReadyOK;

        PKLockPanel pkLockPanel = UIControl.Instance.PanelManager.GetPanel<PKLockPanel>(Panels.PKLockPanel);
        if (null != pkLockPanel)
        {
            pkLockPanel.onAllReadyHandler(gcret);
        }    
    }

    public void BackRankListHandle(Packet packet)
    {
        GCRankListRet gcret = packet.mObject as GCRankListRet;
        
        // A packet of any other type gives null and is ignored.
        if (gcret != null)
        {
            if (gcret.RetCode == 0)
            {
                // The data is stored before DealWithAskRankList is called, so that call can read
                // the new list.
                PKDataModel.Instance.rankListData = gcret;
                PKDataModel.Instance.ArenaPanel.DealWithAskRankList();
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(gcret.RetCode)._CN, Color.red, 0f);
                // On failure rankListData keeps its earlier value, but the arena panel is still
                // called after the tip.
                PKDataModel.Instance.ArenaPanel.DealWithAskRankList();
            }
        }
    }
}
