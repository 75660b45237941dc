/*
 * A button for one VIP level in the VIP panel. SetVipLevel stores the panel and level, picks the
 * icon sprite and refreshes the reward marker from VipManager's status list. Selecting the toggle
 * asks the panel to show that level.
 */
using UnityEngine;
using SHJXCORE;

public class VipButtonItem : PanelBase
{
    private const string buttonSpritePath = "VipIcon";
    private const string buttonTipsPath = "Tips";

    private VipPanel vipPanel;
    private UISprite vipIconSprite;
    private UIToggle buttonToggle;
    private Transform buttonTips;

    private int curVipLevel { get; set; }

    public override void Init()
    {
        try
        {
            base.Init();
            vipIconSprite = AddSubObject<UISprite>(buttonSpritePath);
            buttonToggle = GetComponent<UIToggle>();
            EventDelegate.Add(buttonToggle.onChange, OnCurVipItemClick);
            buttonTips = AddSubObject<Transform>(buttonTipsPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void SetVipLevel(VipPanel vipPanel, int vipLevel)
    {
        this.vipPanel = vipPanel;
        curVipLevel = vipLevel;
        // The sprite name is the prefix plus the level, so level 3 uses "lVIP3".
        vipIconSprite.spriteName = "lVIP" + vipLevel;
        if(vipLevel >=0)
        {
            vipIconSprite.transform.localPosition = new Vector3(1.5f, 0, 0);
        }
        RefreshStatus();
    }

    public void RefreshStatus()
    {
        // Statuses are indexed by level minus one, so level 1 reads slot 0. An empty list leaves
        // the marker as it is; level 0, or a level past the list end, throws. Status 1 shows the
        // tips marker.
        if (VipManager.Instance.RewardStutasList.Count == 0)
        {
            return;
        }
        NGUITools.SetActive(buttonTips.gameObject, VipManager.Instance.RewardStutasList[curVipLevel -1] == 1);
    }

    public void OnCurVipItemClick()
    {
        // UIToggle.current is the toggle raising this change. Only switching on forwards the
        // level, so the item being unselected does nothing.
        if (UIToggle.current.value)
        {
            if (vipPanel)
            {
                vipPanel.OnOneVipButtonClick(curVipLevel);
            }
            else
            {
                // vipPanel is only assigned in SetVipLevel; the object's path is logged so the
                // item can be found in the hierarchy.
                string path = DebugTool.GetGameObjectPath(gameObject);
                Debug.LogError("vippanel is null! " + path);
            }
        }
    }
}
