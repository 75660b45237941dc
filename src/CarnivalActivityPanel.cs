/*
 * Hosts the carnival activity menu. Init loads the button prefab, hooks the close button and sends
 * a request to CarnivalActivityManager. InitItems later builds one ActivityBtnItem per entry of
 * the manager's CarnivalActivityList into a grid and keys each by activity Type. After layout, the
 * button matching the static defaultType is selected a tenth of a second later. InitUI and
 * UpdateUI forward to the button for a given activity id, while Show and UnLoad switch the rest of
 * the UI off and back on.
 */
using System;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using UnityEngine;

public class CarnivalActivityPanel : PanelBase
{
    /// <summary>
    /// Static, so a value set here outlives any one panel instance and decides which button
    /// SelectDefaultItem selects.
    /// </summary>
    public static CarnivalActivityType defaultType = CarnivalActivityType.LimitGoods;

    private UIGrid chargeGrid;
    private const string mChargeGrid = "BtnSelect/ScrollView/ScrollGrid";

    private UIButton close;
    private const string mBtnClose = "0_Bg/CloseBtn";

    private const string itemResourcePath = "UI/Main/CarnivalActivity/ActivityBtnItem";
    private GameObject itemPrefab;
    public Dictionary<int, ActivityBtnItem> itemsDic = new Dictionary<int, ActivityBtnItem>();

    /// <summary>
    /// Lets InitItems build buttons only once per Init; later calls only re-layout and reselect.
    /// </summary>
    private bool isFirst = true;

    public override void Init()
    {
        base.Init();
        itemPrefab = Resources.Load(itemResourcePath) as GameObject;

        chargeGrid = this.AddSubObject<UIGrid>(mChargeGrid);

        close = this.AddSubObject<UIButton>(mBtnClose);
        EventDelegate.Add(close.onClick, OnBtnCloseClick);

        // Init builds no buttons itself; they come from InitItems, which reads the manager's
        // CarnivalActivityList.
        Singleton<CarnivalActivityManager>.Instance.AskCrazyActivity(0);
        isFirst = true;
    }
    public override void Show(bool active)
    {
        UIUtility.SwitchUI(false);
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        UIUtility.SwitchUI(true);
        base.UnLoad(panelName);
    }

    void OnBtnCloseClick()
    {
        // Clears the manager's IsFirst flag before the panel unloads.
        Singleton<CarnivalActivityManager>.Instance.IsFirst = false;
        this.UnLoad(Panels.CarnivalActivityPanel);
    }

    public void InitItems()
    {
        // Without the prefab, nothing is built, laid out or selected.
        if (itemPrefab == null)
            return;

        if (isFirst)
        {
            isFirst = false;
            for (int i = 0; i < Singleton<CarnivalActivityManager>.Instance.CarnivalActivityList.Count; i ++)
            {
                GameObject obj = NGUITools.AddChild(chargeGrid.gameObject, itemPrefab);
                if (obj != null)
                {
                    ActivityBtnItem item = obj.GetComponent<ActivityBtnItem>();
                    if (item != null)
                    {
                        obj.name = Singleton<CarnivalActivityManager>.Instance.CarnivalActivityList[i].Type + "";
                        item.Init(this.gameObject, Singleton<CarnivalActivityManager>.Instance.CarnivalActivityList[i]);
                        // Dictionary.Add throws on a duplicate Type, so two list entries with the
                        // same Type would stop the loop at the second one.
                        itemsDic.Add(Singleton<CarnivalActivityManager>.Instance.CarnivalActivityList[i].Type, item);
                    }
                }
                else
                {
                    UnityEngine.Object.Destroy(obj);
                }
            }
        }

        // Layout runs on every call, including when the buttons already exist.
        chargeGrid.repositionNow = true;
        chargeGrid.Reposition();
        // Invoke finds the method by its name string, so renaming SelectDefaultItem would quietly
        // stop the default selection.
        Invoke("SelectDefaultItem", 0.1f);
    }

    private void SelectDefaultItem()
    {
        // If defaultType has no button, nothing is selected.
        if (itemsDic.ContainsKey((int)defaultType))
        {
            ActivityBtnItem item = itemsDic[(int)defaultType];
            item.SetSelected();
        }
    }

    public void InitUI(int activityId)
    {
        // Unknown ids are ignored, as they are in UpdateUI.
        if (itemsDic.ContainsKey(activityId))
        {
            ActivityBtnItem item = itemsDic[activityId];
            if (item != null)
            {
                item.InitUI();
            }
        }
    }

    public void UpdateUI(int activityId)
    {
        if (itemsDic.ContainsKey(activityId))
        {
            ActivityBtnItem item = itemsDic[activityId];
            if (item != null)
            {
                item.RefreshUI();
            }
        }
    }

}
