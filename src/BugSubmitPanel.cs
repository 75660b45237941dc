/*
 * A form for reporting a bug. Init finds four time toggles, eight type toggles, two text inputs
 * and two buttons under the panel and wires their events. Each toggle handler writes its enum
 * value into bugTime or bugType only when its toggle becomes checked, so the last toggle checked
 * in a group wins and unchecking keeps the old value. OK checks that both choices and both texts
 * are filled, turns bugType into a text label and passes everything to
 * QianDaoManager.Instance.BugSubmit. Showing the panel calls UIUtility.SwitchUI(false), and the
 * exit button calls it with true.
 */
using System;
using UnityEngine;
using SHJXCORE;

public class BugSubmitPanel : PanelBase
{
    const string mTimeNow                   = "Infor/TimeToggles/Now";
    const string mTimeToday                 = "Infor/TimeToggles/Today";
    const string mTimeYesteday              = "Infor/TimeToggles/Yesteday";
    const string mTimeLongLongAgo           = "Infor/TimeToggles/LongLongAgo";
    
    const string mTypeTask                  = "Infor/TypeToggles/Task";
    const string mTypeSkill                 = "Infor/TypeToggles/Skill";
    const string mTypePlayer                = "Infor/TypeToggles/Player";
    const string mTypeScene                 = "Infor/TypeToggles/Scene";
    const string mTypeBag                   = "Infor/TypeToggles/Bag";
    const string mTypeWords                 = "Infor/TypeToggles/Words";
    const string mTypeNPC                   = "Infor/TypeToggles/NPC";
    const string mTypeOther                 = "Infor/TypeToggles/Other";

    const string mTitle                     = "Infor/Title";
    const string mContent                   = "Infor/Content";

    const string mBtnOK                     = "Btn/BtnOK";
    const string mBtnExit                   = "BgAndTiTle/CloseBtn";

    UIToggle toggleTimeNow;
    UIToggle toggleTimeToday;
    UIToggle toggleTimeYesterday;
    UIToggle toggleTimeLongLongAgo;

    UIToggle toggleTypeTask;
    UIToggle toggleTypeSkill;
    UIToggle toggleTypePlayer;
    UIToggle toggleTypeScene;
    UIToggle toggleTypeBag;
    UIToggle toggleTypeWords;
    UIToggle toggleTypeNPC;
    UIToggle toggleTypeOther;

    UIInput title;
    UIInput content;

    /// <summary>
    /// -1 means nothing has been chosen; OK refuses to submit while either value is below zero.
    /// </summary>
    int bugTime = -1;
    int bugType = -1;

    /// <summary>
    /// Plays the UIPlaySound component on the same object, which must be present.
    /// </summary>
    void Start()
    {
        GetComponent<UIPlaySound>().Play();
    }

    public override void Init()
    {
        base.Init();

        toggleTimeNow           = AddSubObject<UIToggle>(mTimeNow);
        toggleTimeToday         = AddSubObject<UIToggle>(mTimeToday);
        toggleTimeYesterday     = AddSubObject<UIToggle>(mTimeYesteday);
        toggleTimeLongLongAgo   = AddSubObject<UIToggle>(mTimeLongLongAgo);

        EventDelegate.Add(toggleTimeNow.onChange, OnToggleTimeNowChange);
        EventDelegate.Add(toggleTimeToday.onChange, OnToggleTimeTodayChange);
        EventDelegate.Add(toggleTimeYesterday.onChange, OnToggleTimeYesterdayChange);
        EventDelegate.Add(toggleTimeLongLongAgo.onChange, OnToggleTimeLongLongAgoChange);

        toggleTypeTask          = AddSubObject<UIToggle>(mTypeTask);
        toggleTypeSkill         = AddSubObject<UIToggle>(mTypeSkill);
        toggleTypePlayer        = AddSubObject<UIToggle>(mTypePlayer);
        toggleTypeScene         = AddSubObject<UIToggle>(mTypeScene);
        toggleTypeBag           = AddSubObject<UIToggle>(mTypeBag);
        toggleTypeWords         = AddSubObject<UIToggle>(mTypeWords);
        toggleTypeNPC           = AddSubObject<UIToggle>(mTypeNPC);
        toggleTypeOther         = AddSubObject<UIToggle>(mTypeOther);

        EventDelegate.Add(toggleTypeTask.onChange, OnToggleTypeTaskChange);
        EventDelegate.Add(toggleTypeSkill.onChange, OnToggleTypeSkillChange);
        EventDelegate.Add(toggleTypePlayer.onChange, OnToggleTypePlayerChange);
        EventDelegate.Add(toggleTypeScene.onChange, OnToggleTypeSceneChange);
        EventDelegate.Add(toggleTypeBag.onChange, OnToggleTypeBagChange);
        EventDelegate.Add(toggleTypeWords.onChange, OnToggleTypeWordsChange);
        EventDelegate.Add(toggleTypeNPC.onChange, OnToggleTypeNPCChange);
        EventDelegate.Add(toggleTypeOther.onChange, OnToggleTypeOtherChange);

        title                   = AddSubObject<UIInput>(mTitle);
        content                 = AddSubObject<UIInput>(mContent);

        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnOK).gameObject).onClick += OnBtnOKClick;
        UIEventListener.Get(AddSubObject<UIButton>(mBtnExit).gameObject).onClick += OnBtnExitClick;
    }

    /// <summary>
    /// SwitchUI(false) runs whatever active is; only OnBtnExitClick switches it back on.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    /// <summary>
    /// Fires on both check and uncheck; the value test means only a newly checked toggle records
    /// its choice.
    /// </summary>
    void OnToggleTimeNowChange()
    {
        if (toggleTimeNow.value)
        {
            bugTime = (int)BugTimeType.Now;
        }
    }

    void OnToggleTimeTodayChange()
    {
        if (toggleTimeToday.value)
        {
            bugTime = (int)BugTimeType.Today;
        }
    }

    void OnToggleTimeYesterdayChange()
    {
        if (toggleTimeYesterday.value)
        {
            bugTime = (int)BugTimeType.Yesteday;
        }
    }

    void OnToggleTimeLongLongAgoChange()
    {
        if (toggleTimeLongLongAgo.value)
        {
            bugTime = (int)BugTimeType.LongLongAgo;
        }
    }

    /// <summary>
    /// Type handlers follow the same pattern as the time handlers, writing bugType only on check.
    /// </summary>
    void OnToggleTypeTaskChange()
    {
        if (toggleTypeTask.value)
        {
            bugType = (int)BugType.Task;
        }
    }

    void OnToggleTypeSkillChange()
    {
        if (toggleTypeSkill.value)
        {
            bugType = (int)BugType.Skill;
        }
    }

    void OnToggleTypePlayerChange()
    {
        if (toggleTypePlayer.value)
        {
            bugType = (int)BugType.Player;
        }
    }

    void OnToggleTypeSceneChange()
    {
        if (toggleTypeScene.value)
        {
            bugType = (int)BugType.Scene;
        }
    }

    void OnToggleTypeBagChange()
    {
        if (toggleTypeBag.value)
        {
            bugType = (int)BugType.Bag;
        }
    }

    void OnToggleTypeWordsChange()
    {
        if (toggleTypeWords.value)
        {
            bugType = (int)BugType.Words;
        }
    }

    void OnToggleTypeNPCChange()
    {
        if (toggleTypeNPC.value)
        {
            bugType = (int)BugType.NPC;
        }
    }

    void OnToggleTypeOtherChange()
    {
        if (toggleTypeOther.value)
        {
            bugType = (int)BugType.Other;
        }
    }

    void OnBtnOKClick(GameObject button)
    {
        try
        {
            string tempTitle = title.value;
            string tempContent = content.value;
            // The choices are checked before the texts, so with both missing only the first tip is
            // shown.
            if (bugTime < 0 || bugType < 0)
            {
                //“BUG时间”和“BUG类型”不能为空
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4031)._CN, Color.red, 0f);
                return;
            }

            // Only the exact empty string is rejected; a title made of spaces passes.
            if (tempTitle == string.Empty || tempContent == string.Empty)
            {
                //“BUG标题”和“BUG描述”不能为空
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4032)._CN, Color.red, 0f);
                return;
            }

            // Stays empty if bugType matches none of the cases. The time is sent as its number,
            // but the type is sent as this label.
            string bt = string.Empty;
            switch (bugType)
            {
                case (int)BugType.Task:
                    bt = "任务";
                    break;

                case (int)BugType.Skill:
                    bt = "技能";
                    break;

                case (int)BugType.Player:
                    bt = "角色";
                    break;

                case (int)BugType.Scene:
                    bt = "场景";
                    break;

                case (int)BugType.Bag:
                    bt = "物品";
                    break;

                case (int)BugType.Words:
                    bt = "文字";
                    break;

                case (int)BugType.NPC:
                    bt = "怪物";
                    break;

                case (int)BugType.Other:
                    bt = "其他";
                    break;
            }

            // The panel stays open after submitting; only the exit button closes it.
            QianDaoManager.Instance.BugSubmit(bugTime, bt, tempTitle, tempContent);           
        }
        catch (Exception e)
        {
            Logger.Log(e.ToString());
        }
    }

    /// <summary>
    /// Unloads the panel first, then switches the other UI back on.
    /// </summary>
    void OnBtnExitClick(GameObject button)
    {
        UnLoad(Panels.BugSubmitPanel);
        UIUtility.SwitchUI(true);
    }
}
