/// <summary>
/// 加载界面UI管理器
/// </summary>
public class LoadingPanelMng : PanelManager
{
	
	public override void Init (UIControl.SecendLevelUIType st = UIControl.SecendLevelUIType.None)
	{
		// Whatever argument is passed, the base gets no second-level UI type; then only the
		// loading panel is loaded and shown.
		base.Init (UIControl.SecendLevelUIType.None);
		LoadPanel ("UI/Loading/LoadingPanel", Panels.LoadingPanel);
		GetPanel (Panels.LoadingPanel).Show (true);
	}
}
