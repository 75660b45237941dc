/*
 * Shows a group charge activity as one ChargeExotroActivityItem row per sub-activity of a chosen
 * group. setGroupId takes the group's sub-activities from ChargeDataModel.groupChargeList. ReSetUI
 * then destroys the rows and recreates them from that list, and Refresh asks each existing row to
 * refresh itself. Show, Hide and setInfo only forward to the base panel.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using System;
using System.Linq;
using LanvafenUnityEngine.Util;

public class ChargeGroupInfoPanel : ChargeBasePanel
{
    const string mSubActGrid = "ExtroInfo/ScrollView/ScrollGrid";
    UIGrid subActGrid;

    DateTime endTime;

    List<ChargeExotroActivityItem> ItemList = new List<ChargeExotroActivityItem>();
    List<Msg_SubActivity> subList = new List<Msg_SubActivity>();

    public override void Init()
    {
        base.Init();
        endTime = new DateTime();
        subActGrid = AddSubObject<UIGrid>(mSubActGrid);
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void setInfo(Msg_ActivityInfo info)
    {
        base.setInfo(info);
    }

    /// <summary>
    /// Looks the group up by amount. When curInfo is unset or the amount has no entry, subList
    /// keeps its previous list, so the next ReSetUI shows the old group.
    /// </summary>
    public void setGroupId(int amountAim)
    {
        try
        {
            if (curInfo != null)
            {
                if (ChargeDataModel.Instance.groupChargeList.ContainsKey(amountAim))
                {
                    subList = ChargeDataModel.Instance.groupChargeList[amountAim];
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }
    public void RefreshExoInfo()
    {
        try
        {
            // Refreshes rows in place without rebuilding them; rows exist only after ReSetUI has
            // run.
            if (ItemList.Count <= 0) return;
            for (int i = 0; i < ItemList.Count; i++)
            {
                ItemList[i].Refresh();
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }

    }

    /// <summary>
    /// Rebuilds every row from subList. Destroyed rows are removed from ItemList, so later
    /// refreshes reach only live rows.
    /// </summary>
    public override void ReSetUI()
    {
        try
        {
            base.ReSetUI();
            if (ItemList.Count > 0)
            {
                for (int i = 0; i < ItemList.Count; i++)
                {
                    GameObject.Destroy(ItemList[i].gameObject);
                }
                ItemList.Clear();
            }
            // If the prefab is missing, the old rows are already destroyed, so the grid stays
            // empty after the log message.
            GameObject itemPrefab = Resources.Load(ChargeDataModel.Instance.chargeExtroItemPath) as GameObject;
            if (itemPrefab == null)
            {
                Logger.Log("加载资源失败,path:" + ChargeDataModel.Instance.chargeExtroItemPath);
                return;
            }
            if (subList != null)
            {
                for (int i = 0; i < subList.Count; i++)
                {
                    GameObject go = NGUITools.AddChild(subActGrid.gameObject, itemPrefab);
                    if (go != null)
                    {
                        ChargeExotroActivityItem item = go.GetComponent<ChargeExotroActivityItem>();
                        if (item != null)
                        {
                            // Each row is keyed by the panel's activity type plus the
                            // sub-activity's sort and kind; Refresh receives the same sort, so
                            // SetInfo keeps it.
                            item.Init(type, subList[i].Sort, subList[i].Kind);
                            item.Refresh(subList[i].Sort);
                            ItemList.Add(item);
                        }
                    }
                }
            }
            subActGrid.repositionNow = true;
            subActGrid.Reposition();
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        RefreshExoInfo();
    }
}
