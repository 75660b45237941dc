/*
 * Handles server messages for the Wukui contest: notices, the top-three sync, contest info,
 * registration replies and entry into the final scene. Most of the work goes to the WukuiPKManage
 * singleton. The notice handler switches on the numeric notice ID. The scene reply sets
 * SceneManager flags and the PK cooldown before it tells the camera that the PK scene is ready.
 * Failed registration and scene replies show error text and change no contest data, except that a
 * failed scene reply clears bWukuiFinal.
 */
using UnityEngine;
using selnero.message;

public class WukuiPKModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared handler object; Init registers its five handlers on it.
    /// </summary>
    public static WukuiPKModelHandle instance = new WukuiPKModelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCWuKuiFinalInit, BackInitWukuiFinalHandle);
        RegisterHandle(MessageID.GCGetWuKuiInfo, GCGetWuKuiInfoHandle);
        RegisterHandle(MessageID.GCWuKuiRegisterRet, GCWuKuiRegisterRetHandle);
        RegisterHandle(MessageID.GCCreateWuKuiFinalScene, BackEnterFinalSceneHandle);
        RegisterHandle(MessageID.GCWukuiNotice, ReceiveFinalNoticeHandle);
    }

    //消息处理
    public void ReceiveFinalNoticeHandle(Packet packet)
    {
        GCWukuiNotice msg = packet.mObject as GCWukuiNotice;
        // The notice Id is cast straight to NoticeType; IDs without a case, and WukuiFinalEight,
        // do nothing.
        NoticeType type = (NoticeType) msg.Id;
        switch (type)
        {
            case NoticeType.WukuiMatchEmpty:
                {
                    // The flag is set even when the activity panel is closed; the Wukui panel is
                    // re-initialized only when it is found under an open ActivityPanelNew.
                    SHJXCORE.Singleton<WukuiPKManage>.Instance.bMatchEmpty = true;
                    PanelBase paneItem = UIControl.GetPanel(Panels.ActivityPanelNew);
                    if (null != paneItem)
                    {
                        WukuiPanel wuki = paneItem.GetComponentInChildren<WukuiPanel>();
                        if (null != wuki)
                        {
                            wuki.InitWukuiUIInfo();
                        }
                    }
                }
                break;
            case NoticeType.WukuiFinalEight:
                break;
            case NoticeType.WukuiFinalEnter:
                NoticeInterface.ScrollMSGShow(Config.GetDictionary(7220)._CN, 1);
                break;
            case NoticeType.NOTICE_WUKUIPRE_REGISTER:
                {
                    // Reset runs first, then a fresh info request, then CheckTipsOpenWukuiPanel,
                    // so the request and check start from cleared manager data.
                    SHJXCORE.Singleton<WukuiPKManage>.Instance.Reset();
                    SHJXCORE.Singleton<WukuiPKManage>.Instance.AskWuKuiInfo();//报名成功发请求获取信息，更新活动界面功能图标。
                    SHJXCORE.Singleton<WukuiPKManage>.Instance.CheckTipsOpenWukuiPanel();
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// 同步武魁前3信息
    /// </summary>
    public void BackInitWukuiFinalHandle(Packet packet)
    {
        GCWuKuiFinalInit msg = packet.mObject as GCWuKuiFinalInit;
        SHJXCORE.Singleton<WukuiPKManage>.Instance.WukuiFinalInit(msg);
    }

    public void GCGetWuKuiInfoHandle(Packet packet)
    {
        GCGetWuKuiInfo msg = packet.mObject as GCGetWuKuiInfo;


        // A SportStatus of 4 or 0 also runs InitWukuiFinal before the info is applied; any other
        // status only applies the info.
        if (msg.Info.SportStatus == 4 || msg.Info.SportStatus == 0)
        {
            SHJXCORE.Singleton<WukuiPKManage>.Instance.InitWukuiFinal();
        }
        SHJXCORE.Singleton<WukuiPKManage>.Instance.InitWuKuiInfo(msg.Info);
    }

    /// <summary>
    /// 报名回包
    /// </summary>
    public void GCWuKuiRegisterRetHandle(Packet packet)
    {
        GCWuKuiRegisterRet msg = packet.mObject as GCWuKuiRegisterRet;
        if (msg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7221)._CN, Color.green);
            // On success a green tip is shown and the reply's Info is applied, the same as a
            // GCGetWuKuiInfo message without the SportStatus check.
            SHJXCORE.Singleton<WukuiPKManage>.Instance.InitWuKuiInfo(msg.Info);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                NetModuleError.Instance.GetErrorInfo(msg.RetCode, NetModuleError.ErrorType.GameError),
                                Color.red);
        }
    }

    public void BackEnterFinalSceneHandle(Packet packet)
    {
        GCCreateWuKuiFinalScene msg = packet.mObject as GCCreateWuKuiFinalScene;
        if (msg.RetCode == 0)
        {
            // All flags and the cooldown are set before PKSceneReadyTime, so the camera step runs
            // with a PK instance, bInstanceCanOut false and bWukuiFinal true.
            SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType = CreateSceneType.PKSceneInstance;
            SHJXCORE.SingletonObject<SceneManager>.Instance.bInstanceCanOut = false;
            SHJXCORE.SingletonObject<SceneManager>.Instance.bWukuiFinal = true;
            PKDataModel.Instance.WukuiFinalPKCD = msg.Cd;
            MainCameraCtrl.Instance.PKSceneReadyTime();
        }
        else
        {
            // On failure only bWukuiFinal is cleared; the scene type and bInstanceCanOut keep
            // their earlier values, and dictionary text 101017 is shown with the code.
            SHJXCORE.SingletonObject<SceneManager>.Instance.bWukuiFinal = false;
            NetModuleError.ShowNetworkError(Config.GetDictionary(101017)._CN, msg.RetCode);
        }
    }
}
