/*
 * Static helpers that look up the main panel, the top bar and the target-head display and ask them
 * to refresh. Each lookup is null-checked, so a panel that is not open is skipped. In most methods
 * only UnityException is caught and logged, so other exception types escape to the caller.
 */
using System;
using UnityEngine;
using Games;
public class MainPanelLogic
{
	private static bool bRefreshPanelForLogin = false;
	/// <summary>
	/// When onlyOfflineExp is true, nothing is refreshed.
	/// </summary>
	public static void UpdateMainPanelExp(bool onlyOfflineExp = false)
	{
		try
		{
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
			if (mainPanel != null && !onlyOfflineExp)
			{
				mainPanel.RefreshExpInfo();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}
	
	public static void UpdateMainPanelHp()
	{
		try
		{
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
			if (mainPanel != null)
			{
				mainPanel.RefreshHpInfo();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}
	
	public static void UpdateMainPanelUI()
	{
		try
		{
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
			if (mainPanel != null)
			{
				mainPanel.RefreshAttrInfo();
			}
			
			TopBarPanel topBarPanel = UIControl.Instance.PanelManager.GetPanel<TopBarPanel>(Panels.TopBarPanel);
			if (topBarPanel != null)
			{
				topBarPanel.SetAttrInfo();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}
		
    /// <summary>
    /// Runs its body at most once, because the static flag is set and never cleared in this class.
    /// </summary>
    public static void RefreshMainUIAfterLogin()
	{
		if (!bRefreshPanelForLogin)
		{
            bRefreshPanelForLogin = true;
			SkillBtnInMain.UpdateSoulBtnIcon(false);
			MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
			if (mainPanel != null)
			{
				mainPanel.UpdateFuncBtn();
			}
		}
	}
	
	/// <summary>
	/// Chooses a head display from the current target's kind. A patrol target gets the NPC head and
	/// returns early, which skips SetTarget. A Normal CNpc enemy gets the NPC head, any other CNpc
	/// enemy gets no head, and a non-CNpc enemy gets the enemy head. A player gets the other-player
	/// head. A GhostNpc robot gets the NPC head if it is a gang truck, and the player head
	/// otherwise.
	/// </summary>
	public static void ShowTargetPanel()
	{
		try{
			
			if(PersonControl.Instance.TargetObject!=null)
			{
				if (PersonControl.Instance.TargetObject.PureClientType == GameDefines.PureClientType.PATROL)
				{
					MainSubCtrl.Instance.AddCNpcHead(PersonControl.Instance.TargetObject);
					return;
				}
				DummyPlayer dPlayer = PersonControl.Instance.TargetObject.dummyPlayer;
				if(PersonControl.Instance.TargetObject.RoleType==GameDefines.RoleType_Enemy)
				{
					if (PersonControl.Instance.TargetObject is CNpc)
					{
						var target = (CNpc)PersonControl.Instance.TargetObject;
						if (target.GetNpcType() == NpcType.Normal)
						{
							MainSubCtrl.Instance.AddCNpcHead(PersonControl.Instance.TargetObject);
						}
					}
					else
					{
						MainSubCtrl.Instance.AddEnemyHead(PersonControl.Instance.TargetObject);
					}
					
				}
				else if(PersonControl.Instance.TargetObject.RoleType==GameDefines.RoleType_Player)
				{
					MainSubCtrl.Instance.AddOtherPlayerHead(PersonControl.Instance.TargetObject);
				}
				else if(PersonControl.Instance.TargetObject.RoleType==(int)GameDefines.RoleType.GhostNpc && PersonControl.Instance.TargetObject is NpcRobot)
				{
					NpcRobot robot = (NpcRobot)PersonControl.Instance.TargetObject;
					if(robot.getRobotType()==robotType.gangTruck)
					{
						MainSubCtrl.Instance.AddCNpcHead(PersonControl.Instance.TargetObject);
					}
					else
					{
						MainSubCtrl.Instance.AddOtherPlayerHead(PersonControl.Instance.TargetObject);
					}
				}
				// Runs for every non-patrol target, including targets that were given no head.
				PersonControl.Instance.TargetObject.SetTarget(true,true);
			}
			else
			{
				if(MainSubCtrl.Instance!=null)
				{
					MainSubCtrl.Instance.DelEnemyHead();
				}
			}
			
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
		catch(Exception e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}
}
