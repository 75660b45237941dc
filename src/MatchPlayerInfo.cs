/*
 * Drives a matchmaking card that shows a head sprite, a name and an info line. startRoll calls
 * onTimer every 0.5 seconds, which clears the head sprite and cycles curIndex through 1, 2 and 3.
 * stopRoll cancels that timer and shows "???" placeholders. Both setInfo overloads stop the roll
 * first and then fill in the player's own data or an opponent's rank entry. Activation and sleep
 * both stop the roll.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// 对战
/// </summary>
public class MatchPlayerInfo : BaseUI<object>
{      
    private UISprite sp_head;
    private UILabel txt_name;
    private UILabel txt_info;

    //头像切换效果用
    private int curIndex = 1;

    /// <summary>
    /// A format string with three placeholders: level, combat power, and a third value, which is
    /// the win percentage for the player's own card or the rank for an opponent.
    /// </summary>
    private string infoString = Config.GetDictionary(8643)._CN;

    protected override void onBindComplete()
    {
        base.onBindComplete();
    }
    protected override void onData()
    {
        base.onData();
    }

    /// <summary>
    /// 启动跳动
    /// </summary>
    public void startRoll()
    {
        // Cancelling first keeps repeated starts from stacking several timers.
        CancelInvoke();
        // Invoked by method name, so onTimer must keep this exact name.
        InvokeRepeating("onTimer",0,0.5f);
    }

    /// <summary>
    /// 停止跳动
    /// </summary>
    public void stopRoll()
    {
        CancelInvoke();

        string unkown = "???";
        sp_head.spriteName = "half_nobody";
        txt_info.text = string.Format(infoString, unkown, unkown, unkown);
        txt_name.text = unkown;
    }

    private void onTimer()
    {
        sp_head.spriteName = string.Empty;
        curIndex++;
        // Wraps 3 back to 1.
        if (curIndex > 3)
        {
            curIndex = 1;
        }
    }

    /// <summary>
    /// 设置自己的数据显示
    /// </summary>
    /// <param name="winPec"></param>
    /// <param name="combatPower"></param>
    public void setInfo(int winPec, int combatPower)
    {
        // Stops any running roll before writing real data, so the timer cannot overwrite it.
        stopRoll();
        sp_head.spriteName = string.Empty;
        txt_info.text = string.Format(infoString, PersonControl.Instance.level, combatPower, winPec);
        txt_name.text = PersonControl.Instance.charName;
    }
    /// <summary>
    /// 设置其他人数据显示
    /// </summary>
    /// <param name="data"></param>
    public void setInfo(Msg_RankItemInfo data)
    {
        stopRoll();
        sp_head.spriteName = string.Empty;
        txt_info.text = string.Format(infoString, data.Lv, data.CombatPower, data.Rank);
        txt_name.text = data.Name;
    }

    protected override void onActive()
    {
        base.onActive();
        stopRoll();
    }

    protected override void onSleep()
    {
        base.onSleep();
        stopRoll();
    }
    protected override void onDispose()
    {
        base.onDispose();
    }
}
