/*
 * Drives one online-reward entry. Init stores its index, finds the toggle and the Fg and
 * CollectStamp children, and subscribes to the toggle's change. Checking the toggle records the
 * index as RewardDataManager's current choice and asks the open RewardPanel's online section to
 * refresh its button. The three state methods choose which of the two children is shown.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class OnLineRewardItem : MonoBehaviour
{
    private const string mCollect = "Fg";
    private const string mCollectStamp = "CollectStamp";

    private UIToggle toggle;
    private Transform collect;
    private Transform collectStamp;
    public int index { get; set; }

    public void Init(int i)
    {
        index = i;
        toggle = this.transform.GetComponent<UIToggle>();
        collect = this.transform.FindChild(mCollect);
        collectStamp = this.transform.FindChild(mCollectStamp);
        EventDelegate.Add(toggle.onChange, OnToggleChange);
    }

    /// <summary>
    /// 切换toggle触发
    /// </summary>
    private void OnToggleChange()
    {
        if (toggle.value)
        {
            RewardDataManager.Instance.curOnLineChose = index;//当前选中
            RewardPanel panel = UIControl.GetPanel(Panels.RewardPanel) as RewardPanel;
            // If RewardPanel isn't open, the choice is still recorded but nothing is refreshed.
            if (panel != null)
            {
                panel.myRewardOnLinePanel.RefreshBtnInfo();
            }
        }
    }

    /// <summary>
    /// 赋值
    /// </summary>
    /// <param name="isActive"></param>
    public void SetToggleValue(bool isActive)
    {
        toggle.value = isActive;
    }

    /// <summary>
    /// 时间到了，可以领取
    /// </summary>
    public void couldCollect()
    {
        // Collectable shows only Fg, not yet collectable shows neither, and collected shows only
        // the stamp.
        NGUITools.SetActive(collect.gameObject, true);
        NGUITools.SetActive(collectStamp.gameObject, false);
    }

    /// <summary>
    /// 时间还未到，尚不能领取
    /// </summary>
    public void cantCollect()
    {
        NGUITools.SetActive(collect.gameObject, false);
        NGUITools.SetActive(collectStamp.gameObject, false);
    }

    /// <summary>
    /// 已领取
    /// </summary>
    public void haveCollected()
    {
        NGUITools.SetActive(collect.gameObject, false);
        NGUITools.SetActive(collectStamp.gameObject, true);
    }
}
