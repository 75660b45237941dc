/*
 * A panel that only runs the base initialisation and logs any UnityException.
 */
using UnityEngine;

public class SoulTalentPanel : PanelBase
{
	public SoulTalentPanel()
	{
		
	}
	
	public override void Init()
	{
		try
		{
			base.Init();
			
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString());
		}
	}
}
