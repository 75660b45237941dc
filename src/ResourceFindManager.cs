/*
 * Keeps the client's copy of the resource-recovery list and the open flag, and turns server
 * replies into UI refreshes. An ask reply stores the list; when its code is 0 it also marks the
 * feature open and builds the panel's items. Single and all-entry replies then adjust RemainNum
 * locally instead of fetching the list again. The three send methods build the matching requests
 * for the game server.
 */
using System;
using SHJXCORE;
using SHJXCORE.Chat;
using UnityEngine;
using selnero.message;

public class ResourceFindManager:Singleton<ResourceFindManager>
{
    /// <summary>
    /// Last list received; the per-entry and all-entry handlers change its RemainNum values in
    /// place, so they need an earlier ask reply.
    /// </summary>
    public GCAskResourceRet resouces;
    public bool isOpen = false;

    /// <summary>
    /// True only when the server opened the feature and at least one entry still has uses left,
    /// e.g. open with every RemainNum at 0 or -1 gives false.
    /// </summary>
    public bool IsOpen()
    {
        bool have = false;
        if (resouces != null)
        {
            for (int i = 0; i < resouces.infosList.Count; i++)
            {
                if (resouces.infosList[i].RemainNum > 0)
                {
                    have = true;
                    break;
                }
            }
        }
        return isOpen && have;
    }

    /// <summary>
    /// Clears only the flag; the stored list stays.
    /// </summary>
    public void Reset()
    {
        isOpen = false;
    }

    public void DealWithAskResourceInfo(GCAskResourceRet ret)
    {
        if (ret != null)
        {
            resouces = ret;
        }
        // Code 0 opens the feature, 1 closes it, and any other code is shown as a red tip using
        // the code as a dictionary key.
        if (ret.RetCode == 0)
        {
            isOpen = true;
            MainPanel main = UIControl.GetPanel("MainPanel") as MainPanel;
            if (main != null)
            {
                main.SetResourceFindBtnStatus();
            }
            ResourceFindPanel rf = UIControl.GetPanel(Panels.ResourceFindPanel) as ResourceFindPanel;
            if(rf!=null)
            {
                rf.InitItems();
            }
        }
        else if (ret.RetCode == 1)
        {
            isOpen = false;
            MainPanel main = UIControl.GetPanel("MainPanel") as MainPanel;
            if (main != null)
            {
                main.SetResourceFindBtnStatus();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red, 0);
        }
    }

    public void DealWithResourceFind(GCResourceFindRet ret)
    {
        if (ret.RetCode == 0)
        {
            for (int i = 0; i < resouces.infosList.Count; i++)
            {
                if (resouces.infosList[i].Id==ret.Id)
                {
                    // Mirrors one successful recovery: the first entry with the reply's Id loses
                    // one use.
                    resouces.infosList[i].RemainNum--;
                    break;
                }
            }
            ResourceFindPanel rf = UIControl.GetPanel(Panels.ResourceFindPanel) as ResourceFindPanel;
            if (rf != null)
            {
                rf.RefreshOneAct(ret.Id);
            }
            
            MainPanel main = UIControl.GetPanel("MainPanel") as MainPanel;
            
            if (main != null)
            {
                main.SetResourceFindBtnStatus();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red, 0);
        }
    }

    public void DealWithResourceFindAll(GCResourceFindAllRet ret)
    {
        if (ret.RetCode == 0)
        {
            for (int i = 0; i < resouces.infosList.Count; i++)
            {
                // Only positive counts drop to 0; entries at -1 keep that value and stay locked.
                if (resouces.infosList[i].RemainNum>0)
                {
                    resouces.infosList[i].RemainNum = 0;
                }
            }
            ResourceFindPanel rf = UIControl.GetPanel(Panels.ResourceFindPanel) as ResourceFindPanel;
            if (rf != null)
            {
                rf.RefreshAll();
            }
            MainPanel main = UIControl.GetPanel("MainPanel") as MainPanel;
            if (main != null)
            {
                main.SetResourceFindBtnStatus();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, Color.red, 0);
        }
    }

    public void askResourceInfo()
    {
        CGAskResource ask = new CGAskResource();
        NetManager.Instance.SendToGameServer(ask);
    }

    /// <summary>
    /// type is passed through unchanged; the panel buttons send 2 next to the money cost and 1 next
    /// to the gold cost.
    /// </summary>
    public void resourceFind(int id,int type)
    {
        CGResourceFind ask = new CGResourceFind();
        ask.Id = id;
        ask.Type = type;
        NetManager.Instance.SendToGameServer(ask);
    }

    public void resourceFindAll(int type)
    {
        CGResourceFindAll ask = new CGResourceFindAll();
        ask.Type = type;
        NetManager.Instance.SendToGameServer(ask);
    }
}
