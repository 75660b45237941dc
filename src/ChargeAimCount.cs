/*
 * A toggle that stands for one target group of a charge activity. Init stores the parent, the
 * activity and a copy of the sub-activities, labels the toggle with the first sub-activity's first
 * target, and subscribes to toggle changes. Switching on creates a ChargeGroupInfoPanel under the
 * parent the first time, sets it up for this group and shows it; later switches only show it
 * again. Switching off hides it, and Refresh passes through once the panel exists. Exceptions in
 * Init and in the toggle handler are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class ChargeAimCount : MonoBehaviour
{
    private UIToggle toggle;
    private Msg_ActivityInfo curActivity;

    private ChargeGroupInfoPanel myPanel;

    private GameObject parent;

    private UILabel name;

    /// <summary>
    /// Init appends to this list, so a second Init would add to the existing entries.
    /// </summary>
    List<Msg_SubActivity> myActivity = new List<Msg_SubActivity>();

    public void Init(GameObject parent, Msg_ActivityInfo curActivity, List<Msg_SubActivity> SubAct)
    {
        try
        {
            this.parent = parent;
            this.curActivity = curActivity;
            toggle = transform.GetComponent<UIToggle>();
            // With an empty list the label is left unset.
            if (SubAct.Count > 0)
            {
                name = transform.FindChild("Label").GetComponent<UILabel>();
                name.text = SubAct[0].conditionTargetList[0] + "";
            }

            EventDelegate.Add(toggle.onChange, OnToggleChange);
            for (int i = 0; i < SubAct.Count; i++)
            {
                myActivity.Add(SubAct[i]);
            }
           
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    private void OnToggleChange()
    {
        try
        {
            if (toggle.value)
            {
                // The sub panel is created lazily, once, and then reused for later toggles.
                if (myPanel == null)
                {
                    GameObject subPageObj = Resources.Load(ChargeDataModel.Instance.chargeGroupSubPanelPath) as GameObject;
                    if (subPageObj != null)
                    {
                        GameObject obj = NGUITools.AddChild(parent.gameObject, subPageObj);
                        if (obj != null)
                        {
                            myPanel = obj.GetComponent<ChargeGroupInfoPanel>();
                            if (myPanel != null)
                            {
                                // The order is Init, then setInfo, then the group id, then ReSetUI
                                // and Show; ReSetUI uses what the two setters stored.
                                myPanel.Init();
                                myPanel.setInfo(curActivity);
                                // The group id is the same value shown on the label. An empty
                                // sub-activity list throws here, and the error is caught and
                                // logged.
                                myPanel.setGroupId(myActivity[0].conditionTargetList[0]);
                                myPanel.ReSetUI();
                                myPanel.Show(true);
                            }

                        }
                    }
                }
                else
                {
                    myPanel.Show(true);
                }
            }
            else
            {
                if (myPanel != null)
                {
                    myPanel.Hide(true);
                 }
            }

        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    public void Refresh()
    {
        if (myPanel != null)
        {
            myPanel.Refresh();
        }
    }

}
