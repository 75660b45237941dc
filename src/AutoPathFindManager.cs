/*
 * Shows the auto-pathfinding panel when the dummy player is running under the Map, Mission,
 * NavAgent or CNpc run type. ShowAutoFindPanel looks the panel up through UIControl and does
 * nothing if no panel is found.
 */
using SHJXCORE;

public class AutoPathFindManager : Singleton<AutoPathFindManager>
{
	public static void CheckAutoPathFinding()
    {
		if (PersonControl.Instance.dummyPlayer == null) 
		{
			return ;
		}
        // Both conditions must hold. Any other run type, or a player who is not running, leaves
        // the panel unchanged, because this method only ever shows it and never hides it.
        if (PersonControl.Instance.dummyPlayer.Run && (PersonControl.Instance.CurrRunType == GameDefines.RunType.Map || PersonControl.Instance.CurrRunType == GameDefines.RunType.Mission || PersonControl.Instance.CurrRunType == GameDefines.RunType.NavAgent || PersonControl.Instance.CurrRunType == GameDefines.RunType.CNpc))
        {
            AutoPathFindManager.Instance.ShowAutoFindPanel(true);
        }
    }

    //绑定面板
    public void ShowAutoFindPanel(bool isShow)
    {
        AutoPathFindPanel panel = UIControl.GetPanel(Panels.AutoPathFindPanel) as AutoPathFindPanel;
        if (null != panel)
        {
			
            if (isShow)
            {
				// Skipping Show on a panel that is already visible lets repeated checks run
				// without showing it again.
				if (panel.IsShown)
				{
					return ;
				}
				
                panel.Show(true);

            }
            else
            {
                panel.Hide(true);
            }
        }
    }
}
