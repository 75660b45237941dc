/*
 * Drives the exam screen from ExamManager's shared singleton state: curQuestionId, curCheckIndex,
 * curExamInfo, addList, isCanClick and isFindingOut. Init builds the widgets and calls StartExam,
 * which fills the header, totals, question and item counts. When ExamManager forwards an answer
 * result, DealWithCheckAnswer locks clicks, marks the result, shows the "+N" gains, and starts
 * Reset. After one second, Reset refreshes the totals and unlocks clicks, then either loads the
 * next question or shows the finish view when curQuestionId is -1. The two item buttons only send
 * requests through ExamManager; the replies come back in through DealWithRemoveAnswer or as an
 * ordinary answer result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class ExamPanel : PanelBase {

    /// <summary>
    /// Child paths under the panel root; Init looks each one up with AddSubObject, so every path
    /// must match a node in the panel's hierarchy.
    /// </summary>
    const string mClose = "BG/CloseBtn";

    const string mName = "BaseInfo/ExamInfo/Name";
    const string mAccurancyInfo = "BaseInfo/ExamInfo/AccuracyInfo";
    const string mExamTimeInfo = "BaseInfo/ExamInfo/ExamTimeInfo";

    const string mGetExp = "BaseInfo/ExamGet/Info/Exp";
    const string mGetGold = "BaseInfo/ExamGet/Info/Gold";
    const string mGetDJ = "BaseInfo/ExamGet/Info/DianJing";
    const string mGetLJZY = "BaseInfo/ExamGet/Info/LiaoZhai";
    const string mTips = "BaseInfo/ExamTips/Label";

    const string mExpAdd = "BaseInfo/ExamGet/Add/Exp";
    const string mGoldAdd = "BaseInfo/ExamGet/Add/Gold";
    const string mDJAdd = "BaseInfo/ExamGet/Add/DianJing";
    const string mLJZYAdd = "BaseInfo/ExamGet/Add/LiaoZhai";

    const string mExtroInfo = "ExtroInfo";

    const string mQuestionNum = "ExtroInfo/QuestionNum";
    const string mQuestion = "ExtroInfo/Question/Question";
    const string mAnswer = "ExtroInfo/Question/Answers";

    const string mWin = "Win";
    const string mWinLabel = "Win/Label";

    const string mRightTag = "ExtroInfo/RightTag/Right";
    const string mWrongTag = "ExtroInfo/RightTag/Wrong";

    const string mDJBtn = "ExtroInfo/Special/DianJing/Icon";
    const string mLJZYBtn = "ExtroInfo/Special/LiaoZhai/Icon";

    const string mDjCount = "ExtroInfo/Special/DianJing/Count";
    const string mLJZYCount = "ExtroInfo/Special/LiaoZhai/Count";

    UILabel name;
    UILabel accuracyInfo;
    UILabel examTimeInfo;

    UILabel expGet;
    UILabel goldGet;
    UILabel DJUse;
    UILabel LJZYUse;
    UILabel tips;
    UILabel djCount;
    UILabel ljCount;

    /// <summary>
    /// The order matches ExamManager.addList: exp, gold, Remove, Findout.
    /// </summary>
    UILabel[] Add = new UILabel[4] { null, null, null, null };
    UILabel LJZYAdd;
    UILabel goldAdd;
    UILabel DJAdd;

    UILabel questionNum;
    UILabel questionCur;
    Transform answers;
    Transform extroInfo;
    Transform win;
    UILabel winLabel;

    UISprite rightTag;
    UISprite wrongTag;

    /// <summary>
    /// Loaded in InitExamInfo from ExamManager.ExamTbl; when it is null, the time text and tips
    /// keep whatever they showed before.
    /// </summary>
    CommonActivityReference examTbl;


    /// <summary>
    /// Only UpdateExamInfo sets this, to false, the first time curExamInfo is present; nothing in
    /// this panel sets it back to true.
    /// </summary>
    bool isFirst = true;

    /// <summary>
    /// Filled once in Init; slot i is the row for answer number i + 1, which setAnswer,
    /// DealWithCheckAnswer and DealWithRemoveAnswer all index by.
    /// </summary>
    List<ExamAnswer> answerList = new List<ExamAnswer>();
    public override void Init()
    {
        base.Init();
        name = AddSubObject<UILabel>(mName);
        accuracyInfo = AddSubObject<UILabel>(mAccurancyInfo);
        examTimeInfo = AddSubObject<UILabel>(mExamTimeInfo);

        expGet = AddSubObject<UILabel>(mGetExp);
        goldGet = AddSubObject<UILabel>(mGetGold);
        DJUse= AddSubObject<UILabel>(mGetDJ);
        LJZYUse = AddSubObject<UILabel>(mGetLJZY);
        tips = AddSubObject<UILabel>(mTips);

        // Filled in the same order as addList so PlayerAddEffect can pair Add[i] with addList[i]
        // by index alone.
        Add[0] = AddSubObject<UILabel>(mExpAdd);
        Add[1] = AddSubObject<UILabel>(mGoldAdd); 
        Add[2] = AddSubObject<UILabel>(mDJAdd);
        Add[3] = AddSubObject<UILabel>(mLJZYAdd);

        questionNum = AddSubObject<UILabel>(mQuestionNum);
        questionCur = AddSubObject<UILabel>(mQuestion);
        answers = AddSubObject<Transform>(mAnswer);
        extroInfo = AddSubObject<Transform>(mExtroInfo);
        win = AddSubObject<Transform>(mWin);

        djCount = AddSubObject<UILabel>(mDjCount);
        ljCount = AddSubObject<UILabel>(mLJZYCount);

        winLabel = AddSubObject<UILabel>(mWinLabel);

        rightTag = AddSubObject<UISprite>(mRightTag);
        wrongTag = AddSubObject<UISprite>(mWrongTag);
        // Takes the answer rows in child order, so the first child is A (index 1). There must be
        // at least four.
        for (int i = 0; i < answers.childCount;i++)
        {
            ExamAnswer temp = answers.GetChild(i).GetComponent<ExamAnswer>();
            temp.Init();
            answerList.Add(temp);
        }
        UIButton Close = AddSubObject<UIButton>(mClose);
        EventDelegate.Add(Close.onClick, OnBtnCloseClick);
        UIButton DJBtn = AddSubObject<UIButton>(mDJBtn);
        EventDelegate.Add(DJBtn.onClick, OnBtnDJClick);
        UIButton LJZYBtn = AddSubObject<UIButton>(mLJZYBtn);
        EventDelegate.Add(LJZYBtn.onClick, OnBtnLJZYClick);
        // The first question is drawn here from curQuestionId, which OpenExamPanel sets before it
        // asks the PanelManager for this panel.
        StartExam();
        // isCanClick lives on the singleton and outlives any panel, so it is set true here in case
        // it was left false.
        Singleton<ExamManager>.Instance.isCanClick = true;
    }

    public override void Show(bool active)
    {
        base.Show(active); ;
        // Hides the main UI while the exam panel is up; UnLoad shows it again.
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    /// <summary>
    /// InitExamInfo fills the header, totals and question first, and RefreshRemoveAndFindOut then
    /// fills the item counts.
    /// </summary>
    void StartExam()
    {
        InitExamInfo();
        RefreshRemoveAndFindOut();
    }


    #region
    /// <summary>
    /// singleTimeDesc is split on '|', and segment 0 goes with metropolitan while segment 1 goes
    /// with final_imperial; for example "a|b" shows "a" for metropolitan and "b" for
    /// final_imperial.
    /// </summary>
    public void InitExamInfo()
    {
        examTbl = Config.GetCommonActivityReference(Singleton<ExamManager>.Instance.ExamTbl);
        string[] exTimeInfos = null;
        if (examTbl != null)
        {
            exTimeInfos = examTbl.singleTimeDesc.Split('|');
        }
        if (Singleton<ExamManager>.Instance.curExamType == Exam_Type.metropolitan)
        {
            name.text = Config.GetDictionary(7623)._CN;
            // The check needs two or more segments, and is skipped when examTbl is null,
            // because exTimeInfos stays null.
            if (exTimeInfos != null && exTimeInfos.Length > 1)
            {
                examTimeInfo.text = exTimeInfos[0];
            }
        }
        else if (Singleton<ExamManager>.Instance.curExamType == Exam_Type.final_imperial)
        {
            name.text = Config.GetDictionary(7624)._CN;
            if (exTimeInfos != null && exTimeInfos.Length > 1)
            {
                examTimeInfo.text = exTimeInfos[1];
            }
        }
        if (examTbl != null)
        {
            tips.text = examTbl.introduce;
        }
        // UpdateExamInfo runs before setQuestion, so when both write the question number, the
        // value from setQuestion is the one left on screen.
        UpdateExamInfo();
        setQuestion();
    }


    public void setQuestion()
    {
        // When GetExamQuestion returns null, the text and answers of the previous question stay on
        // screen unchanged.
        ExamQuestion tbl = Config.GetExamQuestion(Singleton<ExamManager>.Instance.curQuestionId);
        if (tbl != null)
        {
            if (Singleton<ExamManager>.Instance.curExamInfo != null)
            {
                // Sumnum appears to be the number of the question now on screen; UpdateExamInfo
                // subtracts 1 from it to count questions already answered.
                questionNum.text = string.Format(Config.GetDictionary(7625)._CN, Singleton<ExamManager>.Instance.curExamInfo.Sumnum);
            }
            questionCur.text = tbl.content;

            setAnswer(tbl);
        }
        
    }

    public void setAnswer(ExamQuestion tbl)
    {
        if (tbl != null)
        {
            // Each row is reset before it gets its new text, and it receives the 1-based number i
            // + 1 that later comes back as curCheckIndex.
            for (int i = 0; i < answerList.Count; i++)
            {
                answerList[i].Reset();
                answerList[i].setAnswerInfo(getAnswerInfo(tbl, i + 1), i + 1);
            }
        }
    }

    /// <summary>
    /// Maps 1 to 4 onto the lettered answer text; any other index gives an empty string, so a fifth
    /// row would show blank text.
    /// </summary>
    string getAnswerInfo(ExamQuestion tbl, int index)
    {
        if (tbl == null)
        {return null;}

        string res = string.Empty;
        switch (index)
        {
            case 1:
                res = "A: " + tbl.answerA;
                break;
            case 2:
                res = "B: " + tbl.answerB;
                break;
            case 3:
                res = "C: " + tbl.answerC;
                break;
            case 4:
                res = "D: " + tbl.answerD;
                break;
            default:
                break;
        }
        return res;
    }

    public void UpdateExamInfo()
    {
        // Before the first sync, every total shows zero and the question number is formatted with
        // 0.
        if (Singleton<ExamManager>.Instance.curExamInfo == null)
        {
            accuracyInfo.text = "0/0";
            expGet.text = "0";
            goldGet.text = "0";
            DJUse.text = "0";
            LJZYUse.text = "0";
            questionNum.text = string.Format(Config.GetDictionary(7625)._CN, 0);
        }
        else
        {
            // Sumnum is the number of the question on screen, so the questions answered are one less:
            // when Sumnum is 6 and Correctnum is 4, the label shows 4/5.
            accuracyInfo.text = Singleton<ExamManager>.Instance.curExamInfo.Correctnum + "/" + (Singleton<ExamManager>.Instance.curExamInfo.Sumnum - 1);
            expGet.text = Singleton<ExamManager>.Instance.curExamInfo.Exp.ToString();
            goldGet.text = Singleton<ExamManager>.Instance.curExamInfo.Money.ToString();
            DJUse.text = Singleton<ExamManager>.Instance.curExamInfo.Remove.ToString();
            LJZYUse.text = Singleton<ExamManager>.Instance.curExamInfo.Findout.ToString();
            // The question number is set here only on the first update; later ones come from
            // setQuestion.
            if (isFirst)
            {
                isFirst = false;
                questionNum.text = string.Format(Config.GetDictionary(7625)._CN, Singleton<ExamManager>.Instance.curExamInfo.Sumnum);
            }
        }
    }

    /// <summary>
    /// After this call exactly one of the two stamps is visible; Reset hides both of them.
    /// </summary>
    void setTagInfo(bool isRight)
    { 
        NGUITools.SetActive(rightTag.gameObject,isRight);
        NGUITools.SetActive(wrongTag.gameObject, !isRight);
    }

    void ShowRightAnswer()
    {
        // Uses LastQuestionId, because DealWithCheckReSult has already moved curQuestionId to the
        // next question by the time this runs.
        ExamQuestion tbl = Config.GetExamQuestion(Singleton<ExamManager>.Instance.LastQuestionId);
        if (tbl != null)
        {
            // getAnswerTitle turns rightAnswer 1 to 4 into a letter; any other value adds no
            // letter to the message.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7626)._CN + getAnswerTitle(tbl.rightAnswer), Color.green,0f);
        }
    }

    string getAnswerTitle(int index)
    {
        switch (index)
        {
            case 1:
                return "A";
            case 2:
                return "B";
            case 3:
                return "C";
            case 4:
                return "D";
            default:
                break;
        }
        return string.Empty;
    }
    #endregion

    #region DealWith
    /// <summary>
    /// A RetCode of 0 means the answer was right. Clicks are locked first so the item buttons stay
    /// blocked for the whole pause. PlayerAddEffect reads addList, which holds the deltas from the
    /// most recent GCAASynch received before this result.
    /// </summary>
    public void DealWithCheckAnswer(selnero.message.GCAAResultRet ret)
    {
        Singleton<ExamManager>.Instance.isCanClick = false;
        setTagInfo(ret.RetCode == 0);
        // curCheckIndex is 1-based, so it maps to answerList slots 0 to 3.
        answerList[Singleton<ExamManager>.Instance.curCheckIndex - 1].ChangeColor(ret.RetCode==0);
        
        //展示 经验金币变化
        PlayerAddEffect();

        //给出正确答案
        if (ret.RetCode != 0)
        {
            ShowRightAnswer();
        }
        //延时 重置 盖章，加载新问题，显示
        StartCoroutine(Reset());  

    }

    IEnumerator Reset()
    {
        // Leaves the tag, colours and "+N" gains on screen for one second before moving on.
        yield return new WaitForSeconds(1.0f);
        // The totals are updated only after the pause, at the same moment the "+N" labels are
        // cleared.
        UpdateExamInfo();
        for (int i = 0; i < Add.Length;i++)
		{
			Add[i].text = string.Empty;
		}
        NGUITools.SetActive(rightTag.gameObject, false);
        NGUITools.SetActive(wrongTag.gameObject, false);
        Singleton<ExamManager>.Instance.isCanClick = true;
        // Clearing this here lets the find-out item be used again, but only after a result has
        // come back.
        Singleton<ExamManager>.Instance.isFindingOut = false;
        // curQuestionId is the Nextqid from the result, and -1 ends the exam instead of loading
        // another question.
        if (Singleton<ExamManager>.Instance.curQuestionId == -1)
        {
            ExamOver();
        }
        else
        {
            setQuestion();
        }


    }

    /// <summary>
    /// ExamManager forwards only nonzero codes, so, for example, RetCode 3 removes answerList[2],
    /// the C row.
    /// </summary>
    public void DealWithRemoveAnswer(selnero.message.GCAARemoveRet ret)
    {
        // RetCode is the 1-based index of the wrong answer to remove.
        answerList[ret.RetCode-1].BeRemove();
    }

    public void RefreshRemoveAndFindOut()
    {
        // Shows how many of each item the player holds: 906002 pays for removal, 906003 for
        // find-out.
        djCount.text = ItemHelper.GetItemCount(GameDefines.dianJingId, true) + string.Empty;
        ljCount.text = ItemHelper.GetItemCount(GameDefines.liaoZhaiId, true) + string.Empty;
    }


    /// <summary>
    /// Swaps the question area for the win view; nothing in this panel turns extroInfo back on. The
    /// label adds the current exam type's name from GetStringType to dictionary text.
    /// </summary>
    public void ExamOver()
    {
        winLabel.text = Config.GetDictionary(7627)._CN + Singleton<ExamManager>.Instance.GetStringType(Singleton<ExamManager>.Instance.curExamType);
        NGUITools.SetActive(extroInfo.gameObject, false);
        NGUITools.SetActive(win.gameObject, true);

        // Turns off the activity panel's tip until the next status reply.
        Singleton<ExamManager>.Instance.IsHasNum = false;

    }

    /// <summary>
    /// Example: addList {30, 0, -1, 0} sets Add[0] to "+30" and leaves the other three labels
    /// blank.
    /// </summary>
    void PlayerAddEffect()
    {
        for (int i = 0; i < Add.Length; i++)
        {
            // Only gains above zero are shown; zero and negative deltas leave the label blank.
            Add[i].text = Singleton<ExamManager>.Instance.addList[i] > 0 ? "+" + Singleton<ExamManager>.Instance.addList[i] : string.Empty;
        }
    }

    #endregion
    #region MyRegion

    /// <summary>
    /// Goes through the UnLoad override, which brings the main UI back.
    /// </summary>
    void OnBtnCloseClick()
    {
        UnLoad(Panels.ExamPanel);
    }

    /// <summary>
    /// Sends a request to use the removal item. Besides this lock, RemoveOneErrorAnswer also drops
    /// the click while an earlier removal reply is still pending.
    /// </summary>
    void OnBtnDJClick()
    {
        if (!Singleton<ExamManager>.Instance.isCanClick)
        {
            return;
        }
        Singleton<ExamManager>.Instance.RemoveOneErrorAnswer(Singleton<ExamManager>.Instance.curQuestionId);
    }

    /// <summary>
    /// isFindingOut stays set until Reset, so at most one find-out request can be sent per answered
    /// question; the reply is submitted at once as the player's answer.
    /// </summary>
    void OnBtnLJZYClick()
    {
        if (!Singleton<ExamManager>.Instance.isCanClick)
        {
            return;
        }
        Singleton<ExamManager>.Instance.FindOutRightAnswer(Singleton<ExamManager>.Instance.curQuestionId);
    }

    #endregion
}
