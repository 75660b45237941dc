/// <summary>
/// 启动界面UI管理器
/// </summary>
public class LaunchPanelMng : PanelManager
{
	
	public override void Init (UIControl.SecendLevelUIType st = UIControl.SecendLevelUIType.None)
	{
		// The argument is ignored, and the base is always set up with no second-level UI type.
		base.Init (UIControl.SecendLevelUIType.None);
		//仅仅加载必须的界面
		LoadPanel ("UI/Launch/LaunchPanelPrefab", Panels.LaunchPanel);

		LoadPanel ("UI/Common/TipsPanel", Panels.TipPanel,null, -300.0f);

		// Only the launch panel and the tips panel are loaded; everything is hidden and then only
		// the launch panel is shown.
		HideAllPanel (true);
		GetPanel (Panels.LaunchPanel).Show (true);
	}
}
