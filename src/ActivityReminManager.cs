/*
 * Holds the current activity reminders. DealWithGetActInfo replaces the list from a server reply,
 * DealWithSyncActInfo updates one entry by Id, and a timer tick counts down LastTime for open
 * entries. After each change, if the main panel is loaded, it is asked to redraw its reminder
 * grid. Init registers the tick and Reset removes it, so the two calls pair.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;

public class ActivityReminManager : Singleton<ActivityReminManager>
{
    public List<Msg_CurActInfo> actRemindList = new List<Msg_CurActInfo>();

    public void Init()
    {
        GameTimer.GetMe().AddTimer(OnTick, 1f, -1);
    }

    public void Reset()
    {
        GameTimer.GetMe().DelTimer(OnTick);
    }

    public void GetActCurInfo()
    {
        var msg = new CGGetCurActInfo();
        NetManager.Instance.SendToGameServer(msg);
    }

    public void DealWithGetActInfo(GCGetCurActInfo info)
    {
        try
        {
            actRemindList.Clear();
            // The field now points to a new list, so any reference to the old list no longer sees
            // updates.
            actRemindList = info.actListList.ToList();
            var panel = UIControl.GetPanel(Panels.MainPanel) as MainPanel; 
            if (null != panel)
            {
                panel.GetRemindGrid().setInfo();
            } 
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public void DealWithSyncActInfo(GCSyncActInfo info)
    {
        try
        {
            for (int i = 0; i < actRemindList.Count; i++)
            {
                // Only the first entry with a matching Id is updated; an unknown Id leaves the
                // list unchanged but is still passed to the grid.
                if (actRemindList[i].Id == info.ActInfo.Id)
                {
                    actRemindList[i].IsOpen = info.ActInfo.IsOpen;
                    actRemindList[i].LastTime = info.ActInfo.LastTime;
                    actRemindList[i].StartTime = info.ActInfo.StartTime;
                    actRemindList[i].EndTime = info.ActInfo.EndTime;
                    break;
                }
            }

            var panel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
            if (null != panel)
            { 
                panel.GetRemindGrid().SyncInfo(info.ActInfo.Id);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }


    private void OnTick()
    {
        for (int i = 0; i < actRemindList.Count; i++)
        {
            if (actRemindList[i].IsOpen == 1)
            {
                // Runs once per tick of the timer registered at 1f. LastTime stops at 0, and
                // entries whose IsOpen is not 1 keep their value. Example: an open entry at 3
                // reads 2 after one tick.
                if (actRemindList[i].LastTime > 0)
                {
                    actRemindList[i].LastTime--;
                }
            }
        }

        MainPanel mainPanel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
        if (mainPanel != null)
            mainPanel.RefreshActivityRemind();
    }
}
