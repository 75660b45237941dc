/*
 * Pre-fight lock screen that shows a waiting text on activation. On the server's all-ready message
 * it counts down 3, 2, 1, shows GO and closes one second later. Sleeping cancels every pending
 * invoke on this script.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class PKLockPanel : BasePopPanel<object>
{
    private UILabel txt_message;    
    public PKLockPanel()
    {

    }

    public void onAllReadyHandler(GCArenaReadyOK msg)
    {
        if (!isBindComplete)
        {
            return;
        }
        // IsInvoking() is true while any invoke is pending, including the delayed Close, so a
        // repeated ready message is ignored until the panel has closed.
        if (this.IsInvoking())
        {
            Logger.LogError(new object[] { "服务器连续发送了GCArenaReadyOK" });
            return;
        }
        Logger.Log(new object[] { "onAllReadyHandler", Time.realtimeSinceStartup });
        count = 3;
        // The first tick runs immediately: 3 at 0 s, 2 at 1 s, 1 at 2 s, GO at 3 s, and Close at 4
        // s.
        this.InvokeRepeating("doCount", 0, 1);
    }
    private int count;
    private void doCount()
    {
        Logger.Log(new object[] { "doCountdo", count });
        if (count <= 0)
        {
            // CancelInvoke() with no arguments stops everything, so it must run before the Close
            // invoke is scheduled.
            this.CancelInvoke();
            txt_message.text = "GO~~~~~~~!!";
            this.Invoke("Close", 1);
            Logger.Log(new object[] { "~~~~~~~!!", Time.realtimeSinceStartup });
        }
        else
        {
            txt_message.text = count.ToString();
            Logger.Log(new object[] { "doCount", count, txt_message.text, Time.realtimeSinceStartup });
            count--;
        }
    }
    protected override void onData()
    {
        base.onData();
    }

    protected override void onActive()
    {
        base.onActive();
        Logger.Log(new object[] { "onActiveonActiveonActive", this });
        txt_message.text = Config.GetDictionary(8655)._CN;
    }

    protected override void onSleep()
    {
        base.onSleep();
        Logger.Log(new object[] { "onSleep", this });
        this.CancelInvoke();
    }
    protected override void onDispose()
    {
        base.onDispose();
    }

}
