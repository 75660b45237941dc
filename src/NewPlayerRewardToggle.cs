/*
 * Links one stage toggle to the new-player panel: Init stores the stage index and subscribes to
 * the UIToggle's change. The panel's RefreshReward is called with that index only when the toggle
 * becomes checked, or directly through this RefreshReward.
 */
using UnityEngine;
using SHJXCORE;
using Game.UI;

public class NewPlayerRewardToggle : MonoBehaviour
{
    private UIToggle toggle;
    private NewPlayerRewardPanel newPanel;
    private int index;

    public void Init(int index, NewPlayerRewardPanel panel)
    {
        this.index = index;
        newPanel = panel;
        toggle = GetComponent<UIToggle>();
        EventDelegate.Add(toggle.onChange, OnToggleChange);
    }

    private void OnToggleChange()
    {
        if (toggle.value)
        {
            newPanel.RefreshReward(index);
        }
    }

    public void SetToggle(bool ToggleValue)
    {
        toggle.value = ToggleValue;
    }

    public void RefreshReward()
    {
        newPanel.RefreshReward(index);
    }

    public bool GetToggleValue()
    {
        return toggle.value;
    }
}
