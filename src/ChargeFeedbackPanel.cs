/*
 * Lists one ChargeItem row per regular (kind 1) charge activity in a scroll grid and keeps the
 * rows in itemsDic by activity type. Init loads the row prefab, wires the close button and asks
 * the model for feedback info. InitItems then builds the rows, and ResetUI and UpdateUI forward
 * changes to the row whose id matches.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using selnero.message;
using LanvafenCore.Utils;

public class ChargeFeedbackPanel:PanelBase
{
	const string mChargeGrid = "RechargeSelect/ScrollView/ScrollGrid";
	const string mBtnClose = "0_Bg/CloseBtn";

	const string itemResourcePath = "UI/Main/Charge/ChargeItem";
    UIGrid chargeGrid;
	UIButton close;
	GameObject itemPrefab;

    public Dictionary<int, ChargeItem> itemsDic = new Dictionary<int, ChargeItem>();

    public override void Init()
    {
		itemPrefab = Resources.Load (itemResourcePath) as GameObject;
		chargeGrid = AddSubObject<UIGrid>(mChargeGrid);
		close = AddSubObject<UIButton>(mBtnClose);
		EventDelegate.Add (close.onClick, OnBtnCloseClick);
        base.Init();
		ChargeDataModel.Instance.GetChargeFeedbackInfo (1);
    }

	/// <summary>
	/// Showing the panel switches the other UI off, and UnLoad switches it back on.
	/// </summary>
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
    
	/// <summary>
	/// Returns early when the prefab failed to load. Dictionary.Add throws on a repeated activity
	/// type, so the types must be unique and InitItems must run on an empty itemsDic.
	/// </summary>
	public void InitItems()
	{
        if(itemPrefab == null)
            return;
        for (int i = 0; i < ChargeDataModel.Instance.chargeActInfoList.Count; i++)
        {
            if (ChargeDataModel.Instance.chargeActInfoList[i].Kind != 1)
                continue;
            GameObject itemGO = NGUITools.AddChild(chargeGrid.gameObject, itemPrefab);
            if (itemGO != null)
            {
                ChargeItem item = itemGO.GetComponent<ChargeItem>();
                if (item != null)
                {
					itemGO.name = ChargeDataModel.Instance.chargeActInfoList[i].Type + "";
                    item.Init(gameObject, ChargeDataModel.Instance.chargeActInfoList[i]);
                    itemsDic.Add(ChargeDataModel.Instance.chargeActInfoList[i].Type, item);
                }

            }
            else
            {
                GameObject.Destroy(itemGO);
            }
        }
		// Repositions once, after every row has been added, so the grid lays them out together.
		chargeGrid.repositionNow = true;
		chargeGrid.Reposition ();
	}
   
	void OnBtnCloseClick()  
    {
        UnLoad(Panels.ChargeFeedbackPanel);
    }

    /// <summary>
    /// Ids without a row are ignored by this method and by UpdateUI.
    /// </summary>
    public void ResetUI(int activityId)
    {
        if (itemsDic.ContainsKey(activityId))
        {
            ChargeItem item = itemsDic[activityId];
            if (item != null)
            {
                item.ReSetUI();
            }
        }
    }

    public void UpdateUI(int activityId)
    {
        if (itemsDic.ContainsKey(activityId))
        {
            ChargeItem item = itemsDic[activityId];
            if (item != null)
            {
                item.RefreshUI();
            }
        }
    }
}
