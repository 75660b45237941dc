/*
 * Each Update shows or hides the boss damage ranking on the main panel by distance to the nearest
 * enemy NPC, with hysteresis.
 */
using UnityEngine;
using SHJXCORE;

public class WildBossMgr
	:Singleton<WildBossMgr>
{
	public bool nearWildBoss = false;
	public bool canyu = false;
	float outdis = 8;
	public void Init()
	{

	}

	public void Update()
	{
		float disf = Singleton<SpriteManager>.Instance.GetNpcEnemyNearByPlayer();
		
		MainPanel main = UIControl.GetPanel( "MainPanel" ) as MainPanel;

		if(null != main)
		{
			WorldBossDamageList damageroot = main.GetWBDamageListRankRoot();
			
			if(damageroot.IsShown)
			{
				if(disf > outdis)
				{
					nearWildBoss = false;
					
					damageroot.Hide(true);
				}
			}
			else
			{
				// It hides above 8 and shows below 6.4, and only when canyu is set; between the
				// two, nothing changes.
				if(disf < outdis*0.8)
				{
					nearWildBoss = true;
					
					if(canyu)
					{
						damageroot.Show(true);
					}				
				}
			}
		}
	}
}
