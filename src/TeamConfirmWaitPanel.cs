/*
 * A countdown shown after the player accepts a copy-scene vote. It counts down from the confirm
 * panel's start time and unloads itself when the count reaches zero.
 */
using UnityEngine;
using selnero.message;

public class TeamConfirmWaitPanel:PanelBase
{
    private const string mTextMsg = "Anchor_Center/txt_message";

    private float startTime;
    private int waitTime;

    public override void Init()
    {
        base.Init();
        AddSubObject<UILabel>(mTextMsg);
    }


    /// <summary>
    /// startTime comes from the caller rather than the current time, so the time already spent on
    /// the confirm panel counts against this wait.
    /// </summary>
    public void InitPanel(float startTime, int time)
    {
        this.startTime = startTime;
        waitTime = time;
        InvokeRepeating("updateTime", 0, 0.5f);
    }

    private void updateTime()
    {
        try
        {
            int showtime = waitTime - Mathf.CeilToInt(Time.realtimeSinceStartup - startTime);
            FindSubObject<UILabel>(mTextMsg).text = string.Format(Config.GetDictionary(7801)._CN, showtime);

            if (showtime <= 0)
            {
                CancelInvoke("updateTime");
                UnLoad(Panels.TeamConfirmWaitPanel);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("LeaderMenuPanel,updateTime Error: " + e.StackTrace, LogType.Error);
        }
    }

    void OnDisable()
    {
        // The repeat is cancelled when the panel is disabled, so a later InitPanel starts a single
        // fresh timer.
        CancelInvoke("updateTime");
    }
}
