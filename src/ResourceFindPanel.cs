/*
 * Lists the recoverable resources and totals the cost of recovering everything. Init wires the
 * buttons and sends the info request. The manager calls InitItems when that reply succeeds, and
 * RefreshOneAct or RefreshAll after later replies. Each refresh recomputes the totals, updates the
 * affected items and lays the grid out again.
 */
using System.Collections.Generic;
using SHJXCORE;
using SHJXCORE.Chat;
using UnityEngine;
using selnero.message;

public class ResourceFindPanel : PanelBase
{
    private const string mCloseBtn="0_TotalPart/1_BackBtn";

    private const string mActs = "Acts/Grid";

    private const string mBtnAct1 = "Btns/Btn1";

    private const string mMoneyNum = "Btns/Btn1/Label";

    private const string mBtnAct2 = "Btns/Btn2";

    private const string mIngotNum = "Btns/Btn2/Label";

    private UIGrid grid;

    List<ResourceItem> resources = new List<ResourceItem>();

    public override void Init()
    {
        base.Init();

        grid = AddSubObject<UIGrid>(mActs);
        AddSubObject<UILabel>(mMoneyNum);
        AddSubObject<UILabel>(mIngotNum);
        EventDelegate.Add(AddSubObject<UIButton>(mBtnAct1).onClick, OnBtn1Click);
        EventDelegate.Add(AddSubObject<UIButton>(mBtnAct2).onClick, OnBtn2Click);
        EventDelegate.Add(AddSubObject<UIButton>(mCloseBtn).onClick, OnBtnCloseClick);

        ResourceFindManager.Instance.askResourceInfo();
    }

    /// <summary>
    /// Creates one item per entry, each holding the same Msg_ResourceInfo object the manager later
    /// changes, so RefreshUI sees the updated counts. Nothing is built when the prefab cannot be
    /// loaded.
    /// </summary>
    public void InitItems()
    {
        GameObject prefab = Resources.Load("UI/Main/Activity/ResourceItem") as GameObject;
        if(prefab==null)
        {
            return;
        }
        if (ResourceFindManager.Instance.resouces != null)
        {
            for (int i = 0; i < ResourceFindManager.Instance.resouces.infosCount; i++)
            {
                GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
                if (go != null)
                {
                    ResourceItem item = go.GetComponent<ResourceItem>();
                    if (item != null)
                    {
                        item.Init(ResourceFindManager.Instance.resouces.infosList[i]);
                        resources.Add(item);
                    }
                }
            }
        }
        grid.repositionNow = true;
        grid.Reposition();

        RefreshMoney();
    }

    /// <summary>
    /// Adds cost times remaining uses for entries with uses left; locked (-1) and finished (0) ones
    /// are skipped. E.g. CostMoney 5000 with 2 left plus 3000 with 1 left gives 13000.
    /// </summary>
    void RefreshMoney()
    {
        int money = 0;
        int ingot = 0;
        for (int i = 0; i < ResourceFindManager.Instance.resouces.infosCount; i++)
        {
            Msg_ResourceInfo temp = ResourceFindManager.Instance.resouces.infosList[i];
            if (temp.RemainNum <= 0)
            {
                continue;
            }
            money += temp.CostMoney * temp.RemainNum;
            ingot += temp.CostGold * temp.RemainNum;
        }
        // Money of 100000 or more is divided by 10000 with integer division and given a suffix, so
        // 123456 shows as 12 plus the suffix; smaller amounts are shown in full.
        FindSubObject<UILabel>(mMoneyNum).text = money >= 100000 ? money / 10000+"万" : money + string.Empty;
        FindSubObject<UILabel>(mIngotNum).text = ingot + string.Empty;
    }

    void OnBtnCloseClick()
    {
        UnLoad(Panels.ResourceFindPanel);
    }

    /// <summary>
    /// Both buttons ask to recover every entry; Btn1 shows the money total and sends 2, Btn2 shows
    /// the gold total and sends 1.
    /// </summary>
    void OnBtn1Click()
    {
        ResourceFindManager.Instance.resourceFindAll(2);
    }
    void OnBtn2Click()
    {
        ResourceFindManager.Instance.resourceFindAll(1);
    }

    public void RefreshOneAct(int id)
    {
        RefreshMoney();
        for (int i = 0; i < resources.Count; i++)
        {
            if (resources[i].isMe(id))
            {
                resources[i].RefreshUI();
                break;
            }
        }
        grid.repositionNow = true;
        grid.Reposition();
    }

    public void RefreshAll()
    {
        RefreshMoney();
        for (int i = 0; i < resources.Count; i++)
        {
            resources[i].RefreshUI();
        }
        grid.repositionNow = true;
        grid.Reposition();
    }

    /// <summary>
    /// Opening and unloading call SwitchUI with opposite first arguments, so the two overrides must
    /// stay paired.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }
}
