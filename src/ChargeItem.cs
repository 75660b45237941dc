/*
 * Drives one activity tab in the charge view. Init reads the toggle, red-dot and name nodes and
 * subscribes to the toggle. The first time the tab turns on it picks a detail-panel prefab by
 * activity type, creates it under the given parent, and asks the server for the sub-activity
 * details; later selections only show the existing panel, and deselecting hides it. ReSetUI and
 * RefreshUI pass through to that panel after updating the red dot.
 */
using UnityEngine;
using System;

public class ChargeItem : MonoBehaviour
{

    /// <summary>
    /// Names of child nodes under this item, found in Init.
    /// </summary>
    private const string mTips = "Tips";
    private const string mName = "Label";

    /// <summary>
    /// 标签
    /// </summary>
    private UIToggle toggle;

    /// <summary>
    /// 名称
    /// </summary>
    private UILabel name;

    /// <summary>
    /// 面板
    /// </summary>
    private ChargeBasePanel myPanel;

    /// <summary>
    /// Container the detail panel is created under; the panel is not a child of this item.
    /// </summary>
    private GameObject parent;
    /// <summary>
    /// Activity this tab stands for; its Type picks the prefab and request, its HaveReward drives
    /// the red dot.
    /// </summary>
    private selnero.message.Msg_ActivityInfo activity;

    /// <summary>
    /// Red-dot node, on when the activity has a claimable reward.
    /// </summary>
    private GameObject tips;

    /// <summary>
	/// 初始化
	/// </summary>
    /// <param name="activity">活动信息</param>
	public void Init(GameObject parent, selnero.message.Msg_ActivityInfo activity)
    {
        try
        {
            // Both fields must be set before the toggle handler can run, since it reads them.
            this.parent = parent;
            this.activity = activity;

            toggle = transform.GetComponent<UIToggle>();
            // From here on every toggle change, on or off, calls OnToggleValueChange.
            EventDelegate.Add(toggle.onChange, OnToggleValueChange);

            // Init expects children named "Tips" and "Label"; if either is missing the exception
            // is logged and setup stops there.
            tips = transform.FindChild(mTips).gameObject;
            name = transform.FindChild(mName).GetComponent<UILabel>();

            name.text = activity.ActName;

            SetTips();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 切换标签处理
    /// </summary>
    private void OnToggleValueChange()
    {
        try
        {
            if (toggle.value)
            {
                // The detail panel is created lazily, only on the first selection.
                if (myPanel == null)
                {
                    GameObject _mPre = null;
                    // Card and the two rebate-style activities use fixed prefabs; every other type
                    // is looked up in subActPrefabPath by its Type.
                    if(activity.Type == ChargeDataModel.Instance.cardActId)
                    {
                        _mPre = Resources.Load(ChargeDataModel.Instance.chargeCardPrefavPath) as GameObject;
                    }
                    else if(activity.Type == ChargeDataModel.Instance.rebateActId || activity.Type == ChargeDataModel.Instance.load_reward_ActId)
                    {
                        _mPre = Resources.Load(ChargeDataModel.Instance.chargeRebatePath) as GameObject;
                    }
                    else
                    {
                        _mPre = Resources.Load(ChargeDataModel.Instance.subActPrefabPath[activity.Type]) as GameObject;
                    }
                    
                    if (_mPre == null)
                    {
                        LogManager.Log(" 充值反馈子面板加载失败 path = " + ChargeDataModel.Instance.subActPrefabPath[activity.Type], LogType.Log);
                        return;
                    }

                    // Created under the shared parent, so the panel is placed in that container
                    // rather than inside the tab.
                    var item = NGUITools.AddChild(parent, _mPre);
                    if (item != null)
                    {
                        myPanel = item.GetComponent<ChargeBasePanel>();
                        if (myPanel != null)
                        {
                            // Init runs before setInfo so the panel's child references exist when
                            // the activity is applied.
                            myPanel.Init();
                            myPanel.setInfo(activity);
                            // Passing true makes Show send the detail request once for the new
                            // panel.
                            Show(true);
                        }
                    }
                }
                else
                {
                    // Later selections reuse the panel and send no request.
                    Show(false);
                }
            }
            else
            {
                // Deselecting hides the panel but keeps it for the next selection.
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

    /// <summary>
    /// 显示面板，首次显示时发协议
    /// </summary>
    private void Show(bool isFirst = false)
    {
        try
        {
            if (myPanel != null)
            {
                myPanel.Show(true);
            }
            
            // Requests details for this activity with Kind 1; the reply is handled by
            // ChargeModleHandle, which resets and updates the feedback panel.
            if (isFirst)
            {
                ChargeDataModel.Instance.GetChargeSubActivityInfo(activity.Type, 1);
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    public void ReSetUI()
    {
        try
        {
            // Needs the detail panel, so the tab must have been selected at least once; before
            // that the call ends in the catch, which logs it.
            SetTips();
            myPanel.ReSetUI();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    public void RefreshUI()
    {
        try
        {
            SetTips();
            myPanel.Refresh();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    public void SetTips()
    {
        try
        {
            // Red dot on only when HaveReward is above zero.
            NGUITools.SetActive(tips, activity.HaveReward > 0);
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

}
