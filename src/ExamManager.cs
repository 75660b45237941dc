/*
 * Holds client-side state for the exam activity and links server messages to the exam panels.
 * Request methods build client messages and send them through NetManager. ExamModelHandle
 * registers one handler per server reply and passes each reply to the manager, which updates its
 * fields and, when an ExamPanel is loaded, forwards the reply to it. curQuestionId follows the
 * server's question ids, curExamInfo keeps the last synced totals, and IsInTime and IsHasNum drive
 * the tip on the activity panel. Release clears the per-session fields.
 */
using System;
using UnityEngine;
using SHJXCORE;
/*
 * 科举管理类
           */

public enum Exam_Type
{
    metropolitan = 1,   //乡试
    final_imperial = 2, //殿试
}

public class ExamManager : Singleton<ExamManager> {


    public selnero.message.GCAASynch curExamInfo;
    public int LastQuestionId;
    public int curQuestionId;
    public int curCheckIndex;
    public bool isRemoving = false;
    public bool isFindingOut = false;
    public Exam_Type curExamType = Exam_Type.metropolitan;
    public int ExamTbl = 23;
    /// <summary>
    /// Change in Exp, Money, Remove and Findout between the two latest syncs, filled by
    /// SynchExamInfo.
    /// </summary>
    public int[] addList = new int[4];

    public bool  IsInTime;
    public bool IsHasNum;
    public bool bEverAskExamState = false;

    public bool isCanClick = true;

    public string GetStringType(Exam_Type type)
    {
        switch (type)
        {
            case Exam_Type.metropolitan:
                // Returns the round's display name from the dictionary; values outside the enum
                // give an empty string.
                return Config.GetDictionary(7621)._CN;
            case Exam_Type.final_imperial:
                return Config.GetDictionary(7622)._CN;
            default:
                break;
        }
        return string.Empty;
    }

    public void ExamOver()
    {
        // If the exam panel is not loaded yet, it is created through Init and fetched again before
        // the end state is shown.
        ExamPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        if (panel == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.ExamPanel);
            panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        }
        if (panel != null)
        {
            panel.Show(true);
            panel.ExamOver();
        }
    }

    /// <summary>
    /// Called on a successful join. It stores the first question id, unloads the copy scene panel
    /// and shows the exam panel. A question id of -1 means the server gave no question, so the
    /// panel goes straight to its end state.
    /// </summary>
    public void OpenExamPanel(selnero.message.GCAAJoinRet ret)
    {
        curQuestionId = ret.Questionid;
        CopyScenePanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (panel != null)
        {
            panel.UnLoad(Panels.CopyScenePanel);
        }
        ExamPanel pl = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        if (pl == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.ExamPanel);
            pl = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        }
        if (pl != null)
        {
            pl.Show(true);
            if (curQuestionId == -1)
            {
                pl.ExamOver();
            }
        }
    }

    public void DealWithCheckReSult(selnero.message.GCAAResultRet ret)
    {
        // The next question id is stored before the panel handles the result, so the panel already
        // sees the new id.
        curQuestionId = ret.Nextqid;
        ExamPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        if (panel != null)
        {
            panel.DealWithCheckAnswer(ret);
        }
    }


    public void SynchExamInfo(selnero.message.GCAASynch ret)
    {
        // The first sync only stores the message and leaves addList as it was. After that, each
        // slot is the difference from the previous sync; for example, Exp 120 after 100 gives
        // addList[0] = 20.
        if (curExamInfo != null)
        {
            addList[0] = ret.Exp - curExamInfo.Exp;
            addList[1] = ret.Money - curExamInfo.Money;
            addList[2] = ret.Remove - curExamInfo.Remove;
            addList[3] = ret.Findout - curExamInfo.Findout;
        }
        curExamInfo = ret;
    }

    public void RefreshRemoveAndFindOut()
    {
        ExamPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        if (panel != null)
        {
            panel.RefreshRemoveAndFindOut();
        }

    }

    public void DealWithRemoveErrorAnswer(selnero.message.GCAARemoveRet ret)
    {
        // Only replies with a nonzero RetCode reach the panel.
        if (ret.RetCode != 0)
        {
            ExamPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
            if (panel != null)
            {
                panel.DealWithRemoveAnswer(ret);
            }
        }

    }

    public void OverTime()
    {
        ExamPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ExamPanel) as ExamPanel;
        if (panel != null)
        {
            // When the server reports that time is up, the exam panel is unloaded if it is open.
            panel.UnLoad(Panels.ExamPanel);
        }
    }
 
    #region Action & Dela;

    public void setCurExamInfo()
    {
        DateTime nowTime = TimeStamp.GetNormalTime((TimeStamp.ServerNowTimeStamp/1000).ToString());
        bool isopen;
        Constant tbl = Config.GetConstant("ExamInfo");
        if (tbl == null)
        {
            return;
        }
        // constant1 holds two '|'-separated week settings, first for the metropolitan round and
        // then for final_imperial. The first one that CopySceneManager reports as valid sets
        // curExamType.
        string[] infos = tbl.constant1.Split('|');
        // With fewer than two parts, the type falls back to metropolitan. If neither part is
        // valid, or the constant is missing, curExamType keeps its previous value.
        if (infos == null || infos.Length < 2)
        {
            Singleton<ExamManager>.Instance.curExamType = Exam_Type.metropolitan;
            return;
        }
        isopen = CopySceneManager.Instance.IsActiviteOpenWeekValid(infos[0]);
        if (isopen)
        {
            Singleton<ExamManager>.Instance.curExamType = Exam_Type.metropolitan;
            return;
        }
        isopen = CopySceneManager.Instance.IsActiviteOpenWeekValid(infos[1]);
        if (isopen)
        {
            Singleton<ExamManager>.Instance.curExamType = Exam_Type.final_imperial;
            return;
        }
    }
    //请求科举信息
    public void AskJoinExam(int type)
    {
        selnero.message.CGAAJoin cg = new selnero.message.CGAAJoin();
        cg.Phase = type;
        SingletonObject<NetManager>.Instance.SendToGameServer(cg);
    }

    //答题提交
    public void CheckAnswer(int answer)
    {
        // Records the submitted index in curCheckIndex, which Release resets to 0.
        curCheckIndex = answer;
        selnero.message.CGAAResult cg = new selnero.message.CGAAResult();
        cg.Result = answer;
        SingletonObject<NetManager>.Instance.SendToGameServer(cg);
    }

    //请求消除错误答案（道具）
    public void RemoveOneErrorAnswer(int questionId)
    {
        // isRemoving blocks further remove requests until GCAARemoveRetHandle clears it when the
        // reply arrives.
        if (isRemoving)
        {
            return;
        }
        isRemoving = true;
        selnero.message.CGAARemove cg = new selnero.message.CGAARemove();
        cg.Questionid = questionId;
        SingletonObject<NetManager>.Instance.SendToGameServer(cg);
    }
    //请求告知正确答案（道具）
    public void FindOutRightAnswer(int questionId)
    {
        // isFindingOut blocks repeat find-out requests while it is set.
        if (isFindingOut)
        {
            return;
        }
        isFindingOut = true;
        selnero.message.CGAAFindOut cg = new selnero.message.CGAAFindOut();
        cg.Questionid = questionId;
        SingletonObject<NetManager>.Instance.SendToGameServer(cg);
    }

    //请求科举状态
    public void ReqCGAskExamStatus()
    {
        selnero.message.CGAskExamStatus cg = new selnero.message.CGAskExamStatus();
        SingletonObject<NetManager>.Instance.SendToGameServer(cg);
    }

    public void CheckExamState()
    {
        CommonActivityReference reference = Config.GetCommonActivityReference(23);
        if (reference != null)
        {
            // Inside the activity's configured time window, IsInTime is set and the server status
            // is requested once; bEverAskExamState stops repeat requests until Release clears it.
            // Outside the window, IsInTime is set false and no request is sent.
            if(DateUtils.CheckCopyValidTime(reference.singleActCycle, reference.singleActTime, reference.singleEndTime, 0))
            {
                if (!bEverAskExamState)
                {
                    IsInTime = true;
                    bEverAskExamState = true;
                    ReqCGAskExamStatus();
                }
            }
            else
            {
                IsInTime = false;
            }
        }
    }
    #endregion
    #region Release

    /// <summary>
    /// Resets the per-session fields so the next CheckExamState asks the server again. curExamType,
    /// addList and the request guards keep their values.
    /// </summary>
    public void Release()
    {

        LastQuestionId = 0;
        curCheckIndex = 0;

        if(curExamInfo != null)
            curExamInfo = null;
        curQuestionId = 0;
        IsInTime = false;
        IsHasNum = false;
        bEverAskExamState = false;

    }

    #endregion

}

public class ExamModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared handler instance; Init must be called before the replies below are routed.
    /// </summary>
    public static ExamModelHandle instande = new ExamModelHandle();

    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.GCAAJoinRet, GCAAJoinRetHandle);
        RegisterHandle(selnero.message.MessageID.GCAAResultRet, GCAAResultRetHandle);
        RegisterHandle(selnero.message.MessageID.GCAASynch, GCAASynchHandle);
        RegisterHandle(selnero.message.MessageID.GCAARemoveRet, GCAARemoveRetHandle);
        RegisterHandle(selnero.message.MessageID.GCAAFindOutRet, GCAAFindOutRetHandle);

        RegisterHandle(selnero.message.MessageID.GCAAOverTime, GCAAOverTimeHandle);

        RegisterHandle(selnero.message.MessageID.GCExamFirstPrompt, GCExamFirstPromptHandle);

        RegisterHandle(selnero.message.MessageID.GCAskExamStatusRet, GCAskExamStatusRetHandle);

    }

    #region Handle
    void GCAAJoinRetHandle(Packet pakect)
    {
        selnero.message.GCAAJoinRet ret = pakect.mObject as selnero.message.GCAAJoinRet;
        if (ret != null)
        {
            // RetCode 0 opens the exam, -2 shows the end state, and other codes are ignored.
            if (ret.RetCode == 0)
            {
                Singleton<ExamManager>.Instance.OpenExamPanel(ret);
            }
            else if (ret.RetCode == -2)
            {
                //没有参加资格
                Singleton<ExamManager>.Instance.ExamOver();
            }
        }
    }

    void GCAAResultRetHandle(Packet pakect)
    {
        selnero.message.GCAAResultRet ret = pakect.mObject as selnero.message.GCAAResultRet;
        if (ret != null)
        {
            Singleton<ExamManager>.Instance.DealWithCheckReSult(ret);
        }
    }

    void GCAASynchHandle(Packet packet)
    {
        selnero.message.GCAASynch ret = packet.mObject as selnero.message.GCAASynch;
        if (ret != null)
        {
            Singleton<ExamManager>.Instance.SynchExamInfo(ret);
        }
    }

    void GCAARemoveRetHandle(Packet packet)
    {
        // The guard is cleared for every reply, before the result check, so a new remove request
        // can be sent even if the reply cannot be read.
        Singleton<ExamManager>.Instance.isRemoving = false;
        selnero.message.GCAARemoveRet ret = packet.mObject as selnero.message.GCAARemoveRet;
        if (ret != null)
        {
            if (ret.RetCode != 0)
            {
                Singleton<ExamManager>.Instance.DealWithRemoveErrorAnswer(ret);
            }
        }
    }


    void GCAAFindOutRetHandle(Packet packet)
    {
        selnero.message.GCAAFindOutRet ret = packet.mObject as selnero.message.GCAAFindOutRet;
        if (ret != null)
        {
            // A nonzero RetCode is submitted directly as the answer index, and LastQuestionId is
            // recorded first, as a click would do.
            if (ret.RetCode != 0)
            {
                Singleton<ExamManager>.Instance.LastQuestionId = Singleton<ExamManager>.Instance.curQuestionId;
                Singleton<ExamManager>.Instance.CheckAnswer(ret.RetCode);
            }
        }
    }

    void GCAAOverTimeHandle(Packet packet)
    {
        selnero.message.GCAAOverTime ret = packet.mObject as selnero.message.GCAAOverTime;
        if (ret != null)
        {
            Singleton<ExamManager>.Instance.OverTime();
        }
    }

    void GCExamFirstPromptHandle(Packet packet)
    {
        selnero.message.GCExamFirstPrompt ret = packet.mObject as selnero.message.GCExamFirstPrompt;
        if (ret != null)
        {
            // Shows a confirm dialog naming the metropolitan round. OK hides the second-level UI,
            // passing CopyScenePanel, and opens the activity panel with the Exam open type; Cancel
            // does nothing.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(7610)._CN, Singleton<ExamManager>.Instance.GetStringType(Exam_Type.metropolitan)), ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.CopyScenePanel);
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Exam, 23);
            },
            () => { 
            
            });
        }
    }

    void GCAskExamStatusRetHandle(Packet packet)
    {
        selnero.message.GCAskExamStatusRet ret = packet.mObject as selnero.message.GCAskExamStatusRet;
        // Positive values count as true.
        Singleton<ExamManager>.Instance.IsInTime = ret.IsInTime > 0;
        Singleton<ExamManager>.Instance.IsHasNum = ret.IsHasNum > 0;
    }
    #endregion

}
