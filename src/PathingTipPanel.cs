/// <summary>
/// 副本寻路界面
/// </summary>
public class PathingTipPanel : PanelBase
{
    public const string Path = "UI/Main/MissionSystem/PathingTipPanel";
    public const string Name = "PathingTipPanel";

    public override void Init()
    {
        base.Init();
        UIUtility.SetTopBarVisible(false);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // The top bar is hidden again on every Show, not only in Init, so re-showing the panel
        // keeps it hidden.
        UIUtility.SetTopBarVisible(false);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
}
