/*
 * Opens the activity panel from the main screen, creating it through UIControl first if it is not
 * loaded yet.
 */
using UnityEngine;
using Logic;

public class MainPanelButtons
{
    public void OnJCHDBtnClick()
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ActivityPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel).Show(true);
    }
}
