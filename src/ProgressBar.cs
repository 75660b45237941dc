/*
 * A timed progress bar: StartLoading fills it from 0 to 1 over the given seconds, and Update calls
 * the finish handler when it is full, or the failure handler when the player does something that
 * interrupts the chosen progress type. Every end goes through BreakLoading, which unloads the
 * panel. Starting again while a run is active reports failure for the old run first, and unloading
 * while active does the same.
 */
using System;
using UnityEngine;

public class ProgressBar : PanelBase
{
    public enum ProgressType
    {
        Default,
        Music,      //音游进度条
        Collect,    //野外采集进度条
        Treasure,   //夺宝采集进度条
        DaZuo,      //大厂打坐进度条
        /// <summary>
        /// No value implied by the code; numbered after the last.
        /// </summary>
        LinearProgress,
    }

    private UISlider uiSlider;
    private Action onFinishAction;
    private Action onFailedAction;

    private const string mUISlider = "UISlider";
    private bool isLoading = false;
    private float rateProgress = 0f;
    private float rateTime = 1f;
    /// <summary>
    /// Holds a ProgressType value as an int, set by StartLoading.
    /// </summary>
    private int progressType;
    private UILabel label;

    private void Awake()
    {
        label = transform.FindChild("Label").GetComponent<UILabel>();
        uiSlider = transform.FindChild(mUISlider).GetComponent<UISlider>();
    }

    private void Start()
    {
        uiSlider.value = 0f;
        this.transform.localPosition = new Vector3(0f, -115f, 0f);
    }

    private void Update()
    {
        // Checked before the increment, so the finish runs on the frame after the bar reaches 1.
        if (rateProgress >= 1f)
        {
            BreakLoading(false);
            onFinishAction();
        }

        if (isLoading)
        {
            // Example: a 2-second run at 0.02 seconds a frame adds 0.5*0.02 = 0.01, filling in 100
            // frames.
            rateProgress += ( 1f / rateTime * Time.deltaTime );
            uiSlider.value = rateProgress;

            // Without a player, the interruption checks and the music report are skipped, but
            // progress still advances.
            if (null == PersonControl.Instance.dummyPlayer)
            {
                return;
            }

            // LinearProgress and unknown types are never interrupted here.
            switch (progressType)
            {
                case (int)ProgressType.Default://默认
                case (int)ProgressType.Collect://野外采集进度条
                case (int)ProgressType.Treasure://夺宝采集进度条
                    if (PersonControl.Instance.dummyPlayer.Skill >= 0//攻击是否中止进度条
                        || PersonControl.Instance.dummyPlayer.Run//主角位置移动
                        || PersonControl.Instance.IsOnStatus(4)//眩晕0100（第三位1则4）
                        || PersonControl.Instance.IsOnStatus(8)//击退
                        || PersonControl.Instance.IsOnStatus(2048)//无法动作1000（第三位1则2048）
                        || (BonfirePartyManager.Instance.isOnGoing && BonfirePartyManager.Instance.isDrinking)//营火
                        )
                    {
                        BreakLoading(true);
                    }
                    break;
                case (int)ProgressType.Music://音游进度条
                case (int)ProgressType.DaZuo://大厂打坐进度条
                    // These types also stop for statuses 512 and 32, souling and riding, but not
                    // for the bonfire.
                    if (PersonControl.Instance.dummyPlayer.Skill >= 0//攻击是否中止进度条
                        || PersonControl.Instance.dummyPlayer.Run//主角位置移动
                        || PersonControl.Instance.IsOnStatus(4)//眩晕0100（第三位1则4）
                        || PersonControl.Instance.IsOnStatus(8)//击退
                        || PersonControl.Instance.IsOnStatus(2048)//无法动作1000（第三位1则2048）
                        || PersonControl.Instance.IsOnStatus(512)//雕像
                        || PersonControl.Instance.IsOnStatus(32)//無法攻擊
                        || SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling
                        || RideManager.IsRiding(PersonControl.Instance)              //坐骑
                       )
                    {
                        BreakLoading(true);
                    }
                    break;
                default:
                    break;
            }
        }

        // Rechecked because an interruption above ends the run in the same frame.
        if (isLoading)
        {
            switch (progressType)
            {
                case (int)ProgressType.Music:   //音游打歌，检测是否判定错误
                    SHJXCORE.Singleton<MultiPlayerMissionManager>.Instance.OnMusicProgress(rateProgress);
                    break;
                default:
                    break;
            }
        }
    }

    public void StartLoading(float time, Action finishHandle, Action failedHandle = null, int progressType = 0, string text = "")
    {
        try
        {
            // The run being replaced counts as failed.
            if (isLoading && onFailedAction != null)
            {
                onFailedAction();
            }

            rateProgress = 0f;
            rateTime = time;
            isLoading = true;

            label.text = text;
            this.progressType = progressType;
            onFinishAction = finishHandle;
            onFailedAction = failedHandle;
            this.Show(true);

            // Stops the player's movement, which would otherwise count as an interruption for
            // every interruptible type.
            PersonControl.Instance.StopMove();
        }
        catch (UnityException ue)
        {
            LogManager.Log("ProgressBar,StartLoading Error: " + ue.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Only a treasure run can be ended this way; other types ignore the call.
    /// </summary>
    public void CheckBreakLoading(bool bFailedAction)
    {
        if (progressType == (int)ProgressType.Treasure)
        {
            BreakLoading(bFailedAction);
        }
    }

    public void BreakLoading(bool bFailed = false)
    {
        // Cleared before unloading so that UnLoad does not also report failure.
        isLoading = false;

        if (bFailed && onFailedAction != null)
        {
            onFailedAction();
        }

        this.UnLoad(Panels.ProgressBar);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        // An unload while a run is still active reports it as failed.
        if (isLoading)
        {
            isLoading = false;

            if (onFailedAction != null)
            {
                onFailedAction();
            }
        }
    }

    /// <summary>
    /// Left empty, so base-class hide calls do not close the bar.
    /// </summary>
    public override void Hide(bool disable)
    {
    }
}
