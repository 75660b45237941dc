/*
 * Shows an activity reminder entry with a countdown label, and hides the entry when the player's
 * level is below the activity's open level or the activity is closed or out of time. Init reads
 * the open level from config, keyed by the GameObject's name. setInfo stores the server message
 * and calls SyncInfo, which decides whether to open or close the entry. Refresh only redraws the
 * countdown. Init must run first so that the label is found.
 */
using UnityEngine;
using System;
using selnero.message;
using static GameDefines;

public class ActRemindItem : MonoBehaviour
{
    private int openLv;
    private const string mTime = "Label";
    private const string mOnGoing = "OnGoing";

    private UILabel time;
    private UISprite ongoing;

    public Msg_CurActInfo info;
    private int hour, minute, second;
    private bool isFirst = true;

    public void Init()
    {
        try
        {
            time = this.transform.FindChild(mTime).GetComponent<UILabel>();
            // The GameObject's name must parse as an integer activity id. A non-numeric name
            // throws and is logged, which leaves openLv at 0, so every player passes the level
            // check.
            Activity tbl = Config.GetActivity(Convert.ToInt32(this.gameObject.name));
            if (tbl != null)
            {
                CommonActivityReference tmpCommonActTbl = Config.GetCommonActivityReference(tbl.commonActId);
                if (tmpCommonActTbl != null)
                {
                    openLv = tmpCommonActTbl.openLevel;
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public void setInfo(Msg_CurActInfo info)
    {
        this.info = info;
        SyncInfo();
    }
    
    public void SyncInfo()
    {
        try
        {
            if (PersonControl.Instance.level < openLv)
            {
                Close();
                return;
            }
            if (info.IsOpen == 1)
            {
                if (info.LastTime > 0)
                {
                    Open();
                    Refresh();
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public void Refresh()
    {
        try
        {
            if (PersonControl.Instance.level < openLv)
            {
                return;
            }
            // A null info fails the is check, so nothing is drawn. This method never hides the
            // item when time runs out; only SyncInfo does that.
            if (info is Msg_CurActInfo && info.IsOpen == 1 && info.LastTime > 0)
            {
                RefreshTime();
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public void RefreshTime()
    {
        // LastTime is split as seconds. For example, 3725 gives 1 hour, 2 minutes and 5 seconds,
        // shown as "01:02:05". Hours are not capped at 24.
        hour = info.LastTime / 3600;
        minute = (info.LastTime % 3600) / 60;
        second = (info.LastTime % 3600) % 60;

        time.text = (hour < 10 ? "0" + hour : hour + string.Empty) + ":" + (minute < 10 ? "0" + minute : minute + string.Empty) +
            ":" + (second < 10 ? "0" + second : second + string.Empty);
    }

    public void Open()
    {
        time.text = string.Empty;
        NGUITools.SetActive(this.gameObject, true);
    }

    public void Close()
    {
        time.text = string.Empty;
        NGUITools.SetActive(this.gameObject, false);
        // isFirst is cleared only here, so the first Close returns before re-sorting the remind
        // grid. Open does not reset the flag.
        if (isFirst)
        {
            isFirst = false;
            return;
        }
        MainPanel m = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != m)
        {
            m.GetRemindGrid().ReSort();
        }
    }
}
