/*
 * Asks the local player to accept or refuse a request, such as a copy-scene entry vote, a
 * multi-player mission invite, or a sworn-sibling, proposal or divorce request, with a countdown.
 * InitPanel sets the message and type and starts a half-second timer. The Ok and No handlers each
 * send the reply for the current type and then unload the panel. When time runs out, a copy-scene
 * vote is accepted automatically and every other type is refused. OnDisable sends a refusing
 * copy-scene vote whenever the panel goes away without bAgree set.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class TeamConfirmPanel:PanelBase
{
    public enum ShowType
    {
        CopyScene = 0,
        JianDanQinXin,
        JieYi,
        Propose,
        Divorce,
    }

    private const string mBtnOk = "btn_ok";
    private const string mBtnNo = "btn_no";
    private const string mTextMsg = "Anchor_Center/txt_message";
    private const string mTextTime = "Anchor_Center/txt_time";

    private float startTime;
    private int waitTime;

    /// <summary>
    /// Only the copy-scene branch of OnBtnOkClick sets this; OnDisable reads it to decide whether
    /// to send a refusal.
    /// </summary>
    private bool bAgree = false;
    private ShowType currentShowType = ShowType.CopyScene;

    public override  void Init()
    {
        base.Init();
        AddSubObject<UIImageButton>(mBtnOk);
        AddSubObject<UIImageButton>(mBtnNo);
        AddSubObject<UILabel>(mTextMsg);
        AddSubObject<UILabel>(mTextTime);

    }

    public override  void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    void Start()
    {
        try
        {
            UIImageButton btnOk = FindSubObject<UIImageButton>(mBtnOk);
            UIEventListener.Get(btnOk.gameObject).onClick += OnBtnOkClick;
            UIImageButton btnNo = FindSubObject<UIImageButton>(mBtnNo);
            UIEventListener.Get(btnNo.gameObject).onClick += OnBtnNoClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmPanel,Start Error: " + e.StackTrace, LogType.Error);
        }
    }
    /// <summary>
    /// Unity calls this whenever the component is disabled, including when its object is
    /// deactivated or destroyed, so an unanswered copy-scene vote still sends a "no".
    /// </summary>
    void OnDisable()
    {
        if (!bAgree && currentShowType == ShowType.CopyScene)
        {
            CGVoteEnterSence sendmsg = new CGVoteEnterSence();
            sendmsg.IsEnterSence = 0;
            NetManager.Instance.SendToGameServer(sendmsg);
        }
    }
    #region 按钮回调
    private void OnBtnOkClick(GameObject button)
    {
        try
        {
            // Stopped first so the timer cannot fire again while the reply is being sent.
            CancelInvoke("updateTime");
            switch (currentShowType)
            {
                case ShowType.CopyScene:
                    CGVoteEnterSence sendmsg = new CGVoteEnterSence();
                    sendmsg.IsEnterSence = 1;
                    NetManager.Instance.SendToGameServer(sendmsg);
                    // Set before the unload below, so that OnDisable does not follow the "yes"
                    // with a "no".
                    bAgree = true;

                    // The wait panel is created through UIControl when it does not exist yet.
                    if (null == UIControl.GetPanel(Panels.TeamConfirmWaitPanel))
                    {
                        UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamConfirmWaitPanel);
                    }
                    TeamConfirmWaitPanel panel = (UIControl.GetPanel(Panels.TeamConfirmWaitPanel) as TeamConfirmWaitPanel);
                    if (null != panel)
                    {
                        // The original startTime is passed so the wait countdown runs from the
                        // same moment. If Ok comes 3 seconds in, the wait panel starts at 10 - 3 =
                        // 7.
                        panel.InitPanel(startTime, 10);
                        panel.Show(true);
                    }
                    break;
                case ShowType.JianDanQinXin:
                    CGJDQXReplyInvate packet =new CGJDQXReplyInvate();
                    packet.Agree = 1;
                    packet.LeaderId =Singleton<MultiPlayerMissionManager>.Instance.leaderID;
                    packet.MissionId = Singleton<MultiPlayerMissionManager>.Instance.missionID;
                    NetManager.Instance.SendToGameServer(packet);
                    break;
                case ShowType.JieYi:
                    FriendManager.Instance.SendAgreeJieYiJinLan(true);
                    break;
                case ShowType.Propose:
                    FriendManager.Instance.SendAgreePropose(true);
                    break;
                case ShowType.Divorce:
                    FriendManager.Instance.SendAgreeDivorce(true);
                    break;
            }
            // Every type unloads the panel after its reply is sent.
            UnLoad(Panels.TeamConfirmPanel);
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmPanel,OnBtnOkClick Error: " + e.StackTrace, LogType.Error);
        }
    }
    private void OnBtnNoClick(GameObject button)
    {
        switch (currentShowType)
        {
            case ShowType.CopyScene:
                CGVoteEnterSence sendmsg = new CGVoteEnterSence();
                sendmsg.IsEnterSence = 0;
                NetManager.Instance.SendToGameServer(sendmsg);
                break;
            case ShowType.JianDanQinXin:
                CGJDQXReplyInvate packet = new CGJDQXReplyInvate();
                packet.Agree = 0;
                packet.LeaderId = Singleton<MultiPlayerMissionManager>.Instance.leaderID;
                packet.MissionId = Singleton<MultiPlayerMissionManager>.Instance.missionID;
                NetManager.Instance.SendToGameServer(packet);
                break;
            case ShowType.JieYi:
                FriendManager.Instance.SendAgreeJieYiJinLan(false);
                break;
            case ShowType.Propose:
                FriendManager.Instance.SendAgreePropose(false);
                break;
            case ShowType.Divorce:
                FriendManager.Instance.SendAgreeDivorce(false);
                break;
        } 
        
        CancelInvoke("updateTime");
        UnLoad(Panels.TeamConfirmPanel);
    }
    #endregion

    public void InitPanel(string msg, int time, ShowType showType= ShowType.CopyScene)
    {
        try
        {
            UILabel lb = FindSubObject<UILabel>(mTextMsg);
            lb.text = msg;
            
            waitTime = time;
            // The type has to be set here, because the click handlers, the timer and OnDisable all
            // branch on it.
            currentShowType = showType;

            CancelInvoke("updateTime");
            startTime = Time.realtimeSinceStartup;
            // The first tick runs at once and then every half second.
            InvokeRepeating("updateTime", 0, 0.5f);
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmPanel,InitPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    private void updateTime()
    {
        try
        {
            // Same countdown as the info panel: waitTime 15 with 4.1 seconds gone shows 15 - 5 =
            // 10.
            int showtime = waitTime - Mathf.CeilToInt(Time.realtimeSinceStartup - startTime);
            FindSubObject<UILabel>(mTextTime).text = string.Format(Config.GetDictionary(7802)._CN, showtime);
            if (showtime <= 0)
            {
                // Cancelled before the handler is called; the handler's own CancelInvoke then has
                // nothing left to stop.
                CancelInvoke("updateTime");
                if (currentShowType == ShowType.CopyScene)
                {
                   //倒计时时间到后，发送是否确定进组队副本
                    OnBtnOkClick(null);
                }
                else
                {
                    // Every type other than copy scene is answered "no" when it times out.
                    OnBtnNoClick(null);
                }
                
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("TeamConfirmPanel,updateTime Error: " + e.StackTrace, LogType.Error);
        }
    }
}
