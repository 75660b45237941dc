/*
 * Lets a gang member change another member's job, chosen from five toggles worth 1 to 5.
 * SetPlayerData must be called before confirming, because it stores the target's guid and original
 * job, which the confirm check and the request use. Each toggle's onChange handler records its
 * value in TargetJobValue and remembers the toggle in lastSelToggle. The first two toggles also go
 * through CheckJobPower, which lets only MemberJob 1 pick them and otherwise switches back to the
 * last chosen toggle. Confirm sends ReqChangeJob only for a real change and then closes, while
 * cancel and back just hide the panel.
 */
using UnityEngine;

public class GangMemChangJobPanel : PanelBase
{
    private const string closeButtonPath = "1_BackBtn";

    private const string targetNameLabelPath = "1_TargetName";
    private const string masterTogglePath = "2_TogglePart/1_Master";
    private const string subMasterTogglePath = "2_TogglePart/2_SubMaster";
    private const string presbyterTogglePath = "2_TogglePart/3_Presbyter";
    private const string eliteTogglePath = "2_TogglePart/4_Elite";
    private const string commonTogglePath = "2_TogglePart/5_Common";

    private const string okButtonPath = "3_Buttons/1_OKButton";
    private const string cancelButtonPath = "3_Buttons/2_CancelButton";

    private UIToggle lastSelToggle;//帮主只是能转让，不允许释放。只能点击确定.当未点击确定时候取消，则界面需要回退。

    //记录原始的职位
    private int OriJobValue
    {
        set;
        get;
    }

    //记录要转移的职位
    private int TargetJobValue
    {
        set;
        get;
    }

    /// <summary>
    /// Guid of the member whose job is being changed, sent with ReqChangeJob.
    /// </summary>
    private long TargetPlayerGuid
    {
        set;
        get;
    }

    private UILabel targetNameLabel;
    private UIToggle masterToggle;
    private UIToggle subMasterToggle;
    private UIToggle presbyterToggle;
    private UIToggle eliteToggle;
    private UIToggle commonToggle;

    private UIImageButton okButton;
    private UIImageButton cancelButton;

    public override void Init()
    {
        try
        {
            base.Init();
            // -1 marks that no job has been chosen yet, and OnConfirmButtonClick ignores any value
            // not above 0.
            TargetJobValue = -1;
            targetNameLabel = AddSubObject<UILabel>(targetNameLabelPath);

            masterToggle = AddSubObject<UIToggle>(masterTogglePath);
            EventDelegate.Add(masterToggle.onChange, OnMasterToggleClick);

            subMasterToggle = AddSubObject<UIToggle>(subMasterTogglePath);
            EventDelegate.Add(subMasterToggle.onChange, OnSubMasterToggleClick);

            presbyterToggle = AddSubObject<UIToggle>(presbyterTogglePath);
            EventDelegate.Add(presbyterToggle.onChange, OnPresbyterToggleClick);

            eliteToggle = AddSubObject<UIToggle>(eliteTogglePath);
            EventDelegate.Add(eliteToggle.onChange, OnEliteToggleClick);

            commonToggle = AddSubObject<UIToggle>(commonTogglePath);
            EventDelegate.Add(commonToggle.onChange, OnCommonToggleClick);

            okButton = AddSubObject<UIImageButton>(okButtonPath);
            UIEventListener.Get(okButton.gameObject).onClick = OnConfirmButtonClick;

            cancelButton = AddSubObject<UIImageButton>(cancelButtonPath);
            UIEventListener.Get(cancelButton.gameObject).onClick = OnCancelButtonClick;

            // The back button shares the cancel handler, so both close the panel without sending a
            // request.
            UIButton closebtn = AddSubObject<UIButton>(closeButtonPath);
            UIEventListener.Get(closebtn.gameObject).onClick = OnCancelButtonClick;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// 设置对应职位成员信息
    /// </summary>
    /// <param name="playerGuid">成员playerGuid</param>
    /// <param name="oriJob">原有职位</param>
    /// <param name="playeName">成员姓名</param>
    public void SetPlayerData(long playerGuid, int oriJob, string playeName)
    {
        try
        {
            TargetPlayerGuid = playerGuid;
            OriJobValue = oriJob;
            targetNameLabel.text = playeName;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public override void Show(bool active)
    {
        try
        {
            base.Show(active);
            // Each opening starts with the common toggle selected, whatever was chosen the last
            // time.
            commonToggle.value = true;//界面打开的时候将被选中的置为常规
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// Returns true only when the viewer's own MemberJob is 1. Otherwise it turns the last accepted
    /// toggle back on, shows tip 500036 and returns false. It also returns false when a
    /// UnityException is caught.
    /// </summary>
    bool CheckJobPower()
    {
        try
        {
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1)
            {
                if (lastSelToggle != null)
                {
                    // With no earlier choice, lastSelToggle is null and nothing is switched back.
                    lastSelToggle.value = true;
                }

                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500036)._CN, Color.red);
                return false;
            }

            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }

        return false;
    }

    private void CloseCurPanel()
    {
        Hide(true);
    }

    void OnMasterToggleClick()
    {
        try
        {
            // onChange also fires when a toggle turns off, and the value check keeps that from
            // changing the target. The power check runs only when the toggle turns on.
            if (UIToggle.current.value && CheckJobPower())
            {
                TargetJobValue = 1;
                lastSelToggle = masterToggle;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnSubMasterToggleClick()
    {
        try
        {
            if (UIToggle.current.value && CheckJobPower())
            {
                TargetJobValue = 2;
                lastSelToggle = subMasterToggle;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnPresbyterToggleClick()
    {
        try
        {
            // Jobs 3 to 5 can be picked without CheckJobPower. The confirm step still limits whom
            // a viewer with a lower job may change.
            if (UIToggle.current.value)
            {
                TargetJobValue = 3;
                lastSelToggle = presbyterToggle;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnEliteToggleClick()
    {
        try
        {
            if (UIToggle.current.value)
            {
                TargetJobValue = 4;
                lastSelToggle = eliteToggle;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnCommonToggleClick()
    {
        try
        {
            if (UIToggle.current.value)
            {
                TargetJobValue = 5;
                lastSelToggle = commonToggle;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    private void OnConfirmButtonClick(GameObject button)
    {
        try
        {
            // A viewer whose own MemberJob is not 1 cannot change a member whose original job is 1
            // or 2. For example, a viewer with job 3 acting on a target with OriJobValue 2 gets
            // tip 500038, and the panel stays open.
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1 && OriJobValue <= 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500038)._CN, Color.red);
                return;
            }

            // With no choice made, TargetJobValue is still -1, so the click does nothing and the
            // panel stays open.
            if (TargetJobValue > 0)
            {
                // Picking the member's current job shows a tip and closes without a request. Any
                // other job sends ReqChangeJob with the stored guid before closing.
                if (TargetJobValue == OriJobValue)//与原来职位相同
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7028)._CN, Color.green);
                }
                else
                {
                    GangModel.instance.ReqChangeJob(TargetPlayerGuid, TargetJobValue);
                }

                CloseCurPanel();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    private void OnCancelButtonClick(GameObject button)
    {
        try
        {
            CloseCurPanel();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }
}
