/*
 * Keeps the client-side wedding state and turns player requests and server wedding-action messages
 * into network sends and UI. Each outgoing call builds one message and sends it to the game
 * server. Incoming couple and guest actions arrive as an action type plus up to three integers,
 * and OnWeedingCoupleAction and OnWeedingGuestAction route them to private handlers that open
 * tips, vote panels or red-packet objects. Entering a wedding takes two steps: a BeginLoading
 * method runs a progress bar, and its finish callback calls GoToMyWedding or GoToOthersWedding.
 * Several handlers read CurrentWeddingData, so it must be set before those actions arrive.
 */
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WeddingManager : Singleton<WeddingManager>
{
    /// <summary>
    /// Couple whose wedding is current. Handlers compare its ManGuid and WomanGuid with the local
    /// guid to decide whether the player is treated as part of the couple or as a guest.
    /// </summary>
    public Msg_WeddingInvationData CurrentWeddingData;

    public GCUpdateWeddingState CurrentWeddingState;

    public int CurrentStepMillSecondsLeft;

    /// <summary>
    /// Guids already invited. InvitationList returns this same instance, so callers read and can
    /// change it directly. Reset leaves it untouched.
    /// </summary>
    private readonly List<long> invitationList = new List<long>();

    /// <summary>
    /// Red-packet objects created for this guest. OnOpenHongBaoRet searches it by id to match a
    /// server reply. Reset empties the list without destroying the objects.
    /// </summary>
    private readonly List<WeddingRecvHongBao> hongBaoList = new List<WeddingRecvHongBao>();

    /// <summary>
    /// Holds the couple's guids between BeginLoadingEnterOthersWedding and the progress-bar
    /// callback, because that callback takes no arguments. Both fields go back to zero once they
    /// have been used.
    /// </summary>
    private long tempManGuid;

    private long tempWomanGuid;

    public List<long> InvitationList
    {
        get
        {
            return invitationList;
        }
    }

    /// <summary>
    /// Clears the wedding data, state, timer and red-packet list. It then removes the wedding UI
    /// from MainPanel, but only if that panel is loaded.
    /// </summary>
    public void Reset()
    {
        CurrentWeddingData = null;
        CurrentWeddingState = null;
        CurrentStepMillSecondsLeft = 0;
        hongBaoList.Clear();

        MainPanel panel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
        if (null != panel)
        {
            panel.RemoveWeddingCopyUI();
        }
    }

    public void AskWeddingGuestsData()
    {
        CGAskWeddingGuestsList msg = new CGAskWeddingGuestsList();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void AskReceivedWeddingInvitationData()
    {
        CGAskReceivedWeddingInvationList msg = new CGAskReceivedWeddingInvationList();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// checking is sent as 1 or 0. The order panel's confirm button sends false.
    /// </summary>
    public void AskWeddingOrder(bool checking)
    {
        CGOrderWedding msg = new CGOrderWedding();
        msg.SetChecking(checking ? 1 : 0);
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public bool IsAlreadyInvited(long guid)
    {
        return invitationList.Contains(guid);
    }

    /// <summary>
    /// True only when weddingState is 0 and marriageTime is positive.
    /// </summary>
    public bool CanOrder()
    {
        return PersonControl.Instance.weddingState == 0 && PersonControl.Instance.marriageTime > 0L;
    }

    /// <summary>
    /// True only inside a copy-scene instance whose cached copySceneId is 213. OnDialogClosed and
    /// OnTvClosed use this test to decide whether to report anything.
    /// </summary>
    public bool IsInWeddingCopy()
    {
        bool inCopy = SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance
            && CopySceneManager.Instance.mCopySceneCache.copySceneId == 213;
        return inCopy;
    }

    /// <summary>
    /// Adds one condition to the IsInWeddingCopy test: the local guid must equal one of the
    /// couple's guids. A null CurrentWeddingData gives false.
    /// </summary>
    public bool IsInMyWeddingCopy()
    {
        bool inCopy = SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance
                      && CopySceneManager.Instance.mCopySceneCache.copySceneId == 213;
        long guid = PersonControl.Instance.guid;
        bool inMyWeedingCopy = null != CurrentWeddingData && (CurrentWeddingData.ManGuid == guid || CurrentWeddingData.WomanGuid == guid);
        return inCopy && inMyWeedingCopy;
    }

    /// <summary>
    /// Returns without sending anything if the wedding_order constant is missing. Otherwise it
    /// first prepares the copy-scene cache, passing constant7[2] to SaveCopySceneInfo. It then ends
    /// any soul copy in progress, and only after that sends the enter request, so the cache is
    /// filled before the request goes out.
    /// </summary>
    public void GoToMyWedding()
    {
        Constant constOrder = Config.GetConstant("wedding_order");
        if (null == constOrder)
        {
            return;
        }

        CopySceneManager.Instance.BeforeEnterScene();
        CopySceneManager.Instance.SaveCopySceneInfo(constOrder.constant7[2], CopySceneType.Single_Type, -1, -1);

        if (CopySceneManager.Instance.IsSoulCopy())
        {
            Singleton<SoulCopy>.Instance.CopyOver();
        }

        CGEnterMyWedding msg = new CGEnterMyWedding();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Does the same preparation as GoToMyWedding, then adds the couple whose wedding to join to
    /// the request.
    /// </summary>
    public void GoToOthersWedding(long manGuid, long womanGuid)
    {
        Constant constOrder = Config.GetConstant("wedding_order");
        if (null == constOrder)
        {
            return;
        }

        CopySceneManager.Instance.BeforeEnterScene();
        CopySceneManager.Instance.SaveCopySceneInfo(constOrder.constant7[2], CopySceneType.Single_Type, -1, -1);

        if (CopySceneManager.Instance.IsSoulCopy())
        {
            Singleton<SoulCopy>.Instance.CopyOver();
        }

        CGEnterOthersWedding msg = new CGEnterOthersWedding();
        msg.SetManGuid(manGuid);
        msg.SetWomanGuid(womanGuid);
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Creates the progress-bar UI if it is absent, then starts a linear load with duration 2f.
    /// When the load finishes it calls OnProgressFinishMine.
    /// </summary>
    public void BeginLoadingEnterMyWedding()
    {
        if (null == UIControl.GetPanel(Panels.ProgressBar))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        }
        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2f,
            OnProgressFinishMine, null, (int)ProgressBar.ProgressType.LinearProgress, Config.GetDictionary(7605)._CN);
    }

    public void OnProgressFinishMine()
    {
        Singleton<WeddingManager>.Instance.GoToMyWedding();
    }

    /// <summary>
    /// If this is called again before the bar finishes, the newer guids overwrite the stored pair,
    /// and only the newer pair is used.
    /// </summary>
    public void BeginLoadingEnterOthersWedding(long manGuid, long womanGuid)
    {
        tempManGuid = manGuid;
        tempWomanGuid = womanGuid;

        if (null == UIControl.GetPanel(Panels.ProgressBar))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        }
        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2f,
            OnProgressFinishOthers, null, (int)ProgressBar.ProgressType.LinearProgress, Config.GetDictionary(7605)._CN);
    }

    public void OnProgressFinishOthers()
    {
        Singleton<WeddingManager>.Instance.GoToOthersWedding(tempManGuid, tempWomanGuid);
        // Cleared after the call, so a later load cannot reuse this pair.
        tempManGuid = 0;
        tempWomanGuid = 0;
    }

    /// <summary>
    /// Handles couple-side results by casting actType to Enum_WeddingAction. Enum_WedAct_Yanyu and
    /// unknown values are ignored. The meaning of each parameter depends on the action; for
    /// example, GiveMoney passes the red-packet id in param1 and the amount in param2.
    /// </summary>
    public void OnWeedingCoupleAction(int actType, long playerGuid, int param1, int param2, int param3)
    {
        Enum_WeddingAction act = (Enum_WeddingAction)actType;
        switch (act)
        {
            case Enum_WeddingAction.PlayFirework:
                OnActionCouplePlayFireworkRet(playerGuid);
                break;
            case Enum_WeddingAction.AskBaiTang:
                OnActionCoupleAskBaiTangRet(playerGuid, param1);
                break;
            case Enum_WeddingAction.ReplyBaiTang:
                OnActionCoupleReplyBaiTangRet(playerGuid, param1);
                break;
            case Enum_WeddingAction.Enum_WedAct_Yanyu:
                break;
            case Enum_WeddingAction.GiveMoney:
                OnActionCoupleGiveMoneyRet(playerGuid, param1, param2);
                break;
            case Enum_WeddingAction.VoteDongFang:
                OnActionCoupleVoteDongFangRet(playerGuid, param1, param2, param3);
                break;
            case Enum_WeddingAction.VoteGift:
                OnActionCoupleVoteGiftRet(playerGuid, param1, param2);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handles guest-side results. GiveMoney does nothing here. OpenHongBao carries the red-packet
    /// id in param1 and the money in param2.
    /// </summary>
    public void OnWeedingGuestAction(int actType, long playerGuid, int param1, int param2, int param3)
    {
        Enum_WeddingAction act = (Enum_WeddingAction)actType;
        switch (act)
        {
            case Enum_WeddingAction.PlayFirework:
                Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.weddingGuestFirework);
                break;
            case Enum_WeddingAction.GiveMoney:
                break;
            case Enum_WeddingAction.OpenHongBao:
                OnOpenHongBaoRet(param1, param2);
                break;
            case Enum_WeddingAction.VoteDongFang:
                OnActionGuestVoteDongFangRet(playerGuid, param1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Activates every collection effect id listed in constant7 of wedding_couple_firework_effect.
    /// OnStopFirework deactivates the same list.
    /// </summary>
    private void OnActionCouplePlayFireworkRet(long playerGuid)
    {
        Constant constTbl = Config.GetConstant("wedding_couple_firework_effect");
        if (null != constTbl)
        {
            for (int i = 0; i < constTbl.constant7.Length; ++i)
            {
                QuestTool.ActiveCollectionEffect(constTbl.constant7[i]);
            }
        }
    }

    /// <summary>
    /// Only members of the couple react. The member who started the action gets an OK-only tip. The
    /// other member gets a Cancel/OK choice whose buttons send SendReplyBaiTang(true) or
    /// SendReplyBaiTang(false). The text ids are chosen by the local player's sex. Requires
    /// CurrentWeddingData to be set.
    /// </summary>
    private void OnActionCoupleAskBaiTangRet(long playerGuid, int param1)
    {
        // show ui
        if (PersonControl.Instance.guid == CurrentWeddingData.ManGuid || PersonControl.Instance.guid == CurrentWeddingData.WomanGuid)
        {
            // 如果是点击一拜天地的新郎或新娘
            if (playerGuid == PersonControl.Instance.guid)
            {
                string msg;
                if (PersonControl.Instance.sexId == (int)ESexID.MALE)
                {
                    msg = Config.GetDictionary(500416)._CN;
                }
                else
                {
                    msg = Config.GetDictionary(500415)._CN;
                }
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", msg, ConfirmTipsType.Ok_Button, null, null, null, null);
            }
            else // 如果是别的玩家发起的一拜天地
            {
                string msg;
                if (PersonControl.Instance.sexId == (int)ESexID.MALE)
                {
                    msg = Config.GetDictionary(500372)._CN;
                }
                else
                {
                    msg = Config.GetDictionary(500371)._CN;
                }
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", msg, ConfirmTipsType.Cancel_Ok_Button, Config.GetDictionary(500378)._CN,
                    Config.GetDictionary(500379)._CN, () => SendReplyBaiTang(true), () => SendReplyBaiTang(false));
            }
        }
        else
        {
            // do nothing
        }
    }

    /// <summary>
    /// When the other couple member replies, this closes any WeddingTipsPanel still open on this
    /// side, such as the OK tip shown to the one who asked.
    /// </summary>
    private void OnActionCoupleReplyBaiTangRet(long playerGuid, int param1)
    {
        if (playerGuid == PersonControl.Instance.guid)
        {
            // do nothing
        }
        else if (PersonControl.Instance.guid == CurrentWeddingData.ManGuid
                 || PersonControl.Instance.guid == CurrentWeddingData.WomanGuid)
        {
            // 如果新郎或新娘面板打开，则关闭
            WeddingTipsPanel panel = UIControl.GetPanel(Panels.WeddingTipsPanel) as WeddingTipsPanel;
            if (panel != null)
            {
                panel.UnLoad(Panels.WeddingTipsPanel);
            }
        }
    }

    private void SendReplyBaiTang(bool agree)
    {
        CGWeddingCoupleAction msg = new CGWeddingCoupleAction();
        msg.ActionType = (int)Enum_WeddingAction.ReplyBaiTang;
        // The reply is sent as 1 for agree and 0 for refuse.
        msg.Param1 = agree ? 1 : 0;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnActionCoupleGiveMoneyRet(long playerGuid, int hongBaoID, int moneyCount)
    {
        // 如果是新郎或新娘撒糖，不需要弹发红包界面
        long myGuid = PersonControl.Instance.guid;
        if (CurrentWeddingData.ManGuid == myGuid || CurrentWeddingData.WomanGuid == myGuid)
        {
            return;
        }

        // Each guest gets a new red-packet object under TipsRoot. It is initialized, given the
        // sender, amount and id, and kept in hongBaoList so the later OpenHongBao reply can find
        // it.
        GameObject root = GameObject.Find(Panels.TipsRoot);
        GameObject resObj = Resources.Load("UI/Main/Wedding/WeddingRecvHongBao") as GameObject;
        GameObject panelObj = NGUITools.AddChild(root, resObj);
        if (null != panelObj)
        {
            panelObj.transform.localPosition = new Vector3(0, 0, 0);
            WeddingRecvHongBao recvHongBao = panelObj.GetComponent<WeddingRecvHongBao>();
            if (null != recvHongBao)
            {
                recvHongBao.Init();
                recvHongBao.SetNotOpenInfo(playerGuid, moneyCount, hongBaoID);
                hongBaoList.Add(recvHongBao);
            }
        }
    }

    /// <summary>
    /// Only the first entry with a matching id is updated. Destroyed entries compare equal to null
    /// in Unity and are skipped. If no entry matches, nothing changes.
    /// </summary>
    private void OnOpenHongBaoRet(int hongbaoId, int moneyCount)
    {
        for (int i = 0; i < hongBaoList.Count; ++i)
        {
            if (null != hongBaoList[i] && hongBaoList[i].HongBaoID == hongbaoId)
            {
                hongBaoList[i].SetOpenInfo(moneyCount);
                break;
            }
        }
    }

    private void OnActionCoupleVoteDongFangRet(long playerGuid, int voteID, int times, int totalTimes)
    {
        // 如果是新郎或新娘，不需要投票
        long myGuid = PersonControl.Instance.guid;
        if (CurrentWeddingData.ManGuid == myGuid || CurrentWeddingData.WomanGuid == myGuid)
        {
            return;
        }

        // Reuses the vote panel or creates it through UIControl, and shows it before calling
        // StartVoting.
        WeddingVoteDongFangPanel panel = UIControl.GetPanel(Panels.WeddingVoteDongFangPanel) as WeddingVoteDongFangPanel;
        if (panel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingVoteDongFangPanel);
            panel = UIControl.GetPanel(Panels.WeddingVoteDongFangPanel) as WeddingVoteDongFangPanel;
        }

        if (null != panel)
        {
            panel.Show(true);
            panel.StartVoting(voteID, times, totalTimes);
        }
    }

    private void OnActionCoupleVoteGiftRet(long playerGuid, int itemID, int count)
    {
        long myGuid = PersonControl.Instance.guid;
        string msg = Config.GetDictionary(500396)._CN;

        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", msg, ConfirmTipsType.Ok_Button, null, null);
    }

    private void OnActionGuestVoteDongFangRet(long playerGuid, int agree)
    {
        string msg = Config.GetDictionary(500397)._CN;
        TipsManager.SetTips(TipsSystemType.FloatWordTips, msg, Color.green);
    }

    /// <summary>
    /// Reports dialogID to the server as a DialogDone action, but only while IsInWeddingCopy is
    /// true. Elsewhere nothing is sent.
    /// </summary>
    public void OnDialogClosed(int dialogID)
    {
        if (!IsInWeddingCopy())
        {
            return;
        }
        CGWeddingCoupleAction msg = new CGWeddingCoupleAction();
        msg.ActionType = (int)Enum_WeddingAction.DialogDone;
        msg.Param1 = dialogID;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Follows the same rule as OnDialogClosed, reporting tvID as MovieDone.
    /// </summary>
    public void OnTvClosed(int tvID)
    {
        if (!IsInWeddingCopy())
        {
            return;
        }
        CGWeddingCoupleAction msg = new CGWeddingCoupleAction();
        msg.ActionType = (int)Enum_WeddingAction.MovieDone;
        msg.Param1 = tvID;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    // 播放火花结束
    public void OnStopFirework()
    {
        Constant constTbl = Config.GetConstant("wedding_couple_firework_effect");
        if (null != constTbl)
        {
            for (int i = 0; i < constTbl.constant7.Length; ++i)
            {
                QuestTool.DeactiveCollectionEffect(constTbl.constant7[i]);
            }
        }
    }

    public void StopZuoYi()
    {
        CGWeddingCoupleAction msg = new CGWeddingCoupleAction();
        msg.ActionType = (int)Enum_WeddingAction.StopZuoYi;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void StopSaTang()
    {
        CGWeddingCoupleAction msg = new CGWeddingCoupleAction();
        msg.ActionType = (int)Enum_WeddingAction.StopSaTang;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Checks the two statuses independently, so a player in both sends StopZuoYi and then
    /// StopSaTang.
    /// </summary>
    public void CheckBreakSpecialAction()
    {
        if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_ZUOYI))
        {
            StopZuoYi();
        }
        if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_SATANG))
        {
            StopSaTang();
        }
    }
}
