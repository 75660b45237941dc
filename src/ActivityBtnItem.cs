/*
 * Builds one activity tab and creates the sub-panel for its activity the first time the tab's
 * toggle turns on. Init must run first: it stores the parent and activity, subscribes
 * OnToggleValueChange to the toggle and writes the activity name into the child label. The prefab
 * is chosen by activity.Type, added under the stored parent and kept in myPanel. Later toggles
 * only show or hide that panel, and InitUI and RefreshUI forward to the same panel. Every public
 * method except SetSelected catches exceptions and logs them instead of throwing.
 */
using System;
using selnero.message;
using UnityEngine;
using SHJXCORE;
/// <summary>
/// 活动下的小按钮
/// </summary>
public class ActivityBtnItem : MonoBehaviour {

    private const string mTips = "Tips";
    private const string mName = "Label";

    private UIToggle toggle;
    private UILabel Actname;
    /// <summary>
    /// Set on the first toggle-on that finds a ChargeBasePanel on the added child. While it stays
    /// null, every toggle-on tries to build the panel again.
    /// </summary>
    private ChargeBasePanel myPanel;
    private GameObject parent;
    private Msg_ActivityInfo activity;

    private GameObject tips;
    /// <summary>
    /// 加载子面板，并设置数据
    /// </summary>
    public void Init(GameObject parent, Msg_ActivityInfo activity)
    {
        try
        {
            this.parent = parent;
            this.activity = activity;
            toggle = transform.GetComponent<UIToggle>();
            // The handler runs on both on and off changes, so it reads toggle.value to tell them
            // apart.
            EventDelegate.Add(toggle.onChange, OnToggleValueChange);
            tips = transform.FindChild(mTips).gameObject;
            Actname = transform.FindChild(mName).GetComponent<UILabel>();

            Actname.text = activity.ActName;
           
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }     
    }
    
    /// <summary>
    /// 小按钮值改变
    /// </summary>
    private void OnToggleValueChange()
    {
        try
        {
            if (toggle.value)
            {
                if (myPanel == null)
                {
                    GameObject go = null;
                    //加载不同子面板
                    if (activity.Type == 1)
                    {  
                        // Type 1: after building the panel, it asks the server for activity 1's
                        // data, and TimeLimitActivityHandler then updates the manager and the open
                        // carnival panel.
                        go = Resources.Load(Singleton<CarnivalActivityManager>.Instance.TimeLimitBuyPath) as GameObject;
                      
                        GameObject gb = NGUITools.AddChild(parent, go);
                        if (gb != null)
                        {
                            myPanel = gb.GetComponent<ChargeBasePanel>();
                           
                            if (myPanel != null)
                            {
                                myPanel.Init();
                                myPanel.setInfo(activity);
                                myPanel.Show(true);
                                
                                Singleton<CarnivalActivityManager>.Instance.AskCrazyActivity(activity.Type);
                            }
                        }
                       
                    }
                    else if (activity.Type == 2)
                    {
                        go = Resources.Load(Singleton<CarnivalActivityManager>.Instance.MonsterAffencePath) as GameObject;
                        GameObject gb = NGUITools.AddChild(parent, go);
                        if (gb != null)
                        {
                            // Type 2 stores a MonsterAffencePanel in the ChargeBasePanel field and
                            // calls setInfo before Init, the reverse of the other two branches. It
                            // sends no server request.
                            myPanel = gb.GetComponent<MonsterAffencePanel>();
                            if (myPanel != null)
                            {
                                myPanel.setInfo(activity);
                                myPanel.Init();
                                myPanel.Show(true);
                            }
                        }
                    }
                    else if (activity.Type == 7)
                    {
                        go = Resources.Load(Singleton<CarnivalActivityManager>.Instance.TimeLimitChargePath) as GameObject;
                        GameObject gb = NGUITools.AddChild(parent, go);
                        if (gb != null)
                        {
                            myPanel = gb.GetComponent<ChargeInfoPanel>();
                            if (myPanel != null)
                            {
                                myPanel.Init();
                                myPanel.setInfo(activity);
                                myPanel.Show(true);
                                // Type 7 asks ChargeDataModel for this activity's sub-activity
                                // data after showing the panel.
                                ChargeDataModel.Instance.GetChargeSubActivityInfo(activity.Type,2);
                            }
                        }
                    }                    

                    // go is null for any Type other than 1, 2 or 7, so such activities only log
                    // and leave myPanel null.
                    if (go == null)
                    {
                        LogManager.Log(" 限时活动子面板加载失败");
                        return;
                    }
                }
                else
                {
                    // The panel already exists, so it is shown again without reloading or
                    // re-sending requests.
                    myPanel.Show(true);
                }
                
            }
            else
            {
                if (myPanel != null)
                {
                    // Turning the toggle off only hides the panel, which is kept for reuse.
                    myPanel.Hide(true);
                }
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }     
    }
    /// <summary>
    /// 活动面板显示时，初始化小活动的UI数据
    /// </summary>
    public void InitUI()
    {
        try
        {
            // If the tab was never toggled on, myPanel is still null, and the resulting exception
            // is caught and logged.
            myPanel.ReSetUI();
        }
        catch(Exception e)
        {
            Logger.LogError(e.ToString());
        }
       
    }

    /// <summary>
    /// 刷新子面板数据
    /// </summary>
    public void RefreshUI()
    {
        try
        {
            myPanel.Refresh();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
        
    }
    /// <summary>
    /// 设置第一个Toggle选中状态
    /// </summary>
    public void SetSelected()
    {
        // When this changes the value, onChange runs OnToggleValueChange, so selecting the first
        // tab also builds and shows its panel.
        toggle.value = true;
       
    }
}
