/*
 * Plays a looping three-dot "loading" animation on sprites named "1", "2" and "3". Show turns all
 * three off and starts LoadingShow, and Hide stops it. When the main UI is active, Show first
 * hides the other panels and the second-level UI and turns the joystick off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadOperaPanel : PanelBase
{
	int count = 0;

	public float loadingRate = 0.3333333f;

	private UIPanel panel ; 
	
	public override void Init ()
	{
		base.Init ();
        this.AddSubObject<UISprite>("1");
        this.AddSubObject<UISprite>("2");
        this.AddSubObject<UISprite>("3");

		panel = transform.GetComponent<UIPanel>();
	}

	public override void Show (bool active)
	{
		if(UIControl.Instance.mUIType == UIControl.UIType.Main)
		{
			UIControl.Instance.PanelManager.HideAllSecendLevelUI(true,Panels.LoadOperaPanel);

			UIControl.Instance.PanelManager.HideAllPanel(true);

			MainCameraCtrl.SetJoyStickStatus(false);
		}

		base.Show (active);
		
		count = 0;

		this.FindSubObject<UISprite>("1").enabled = false;
		
		this.FindSubObject<UISprite>("2").enabled = false;
		
		this.FindSubObject<UISprite>("3").enabled = false;
		StartCoroutine(LoadingShow());
	}

	public override void Hide (bool disable)
	{
		// LoadingShow never ends on its own, so it has to be stopped here.
		StopAllCoroutines();
		base.Hide(disable);
	}

	IEnumerator LoadingShow ()
	{
		while(true)
		{
			// count cycles 0, 1, 2, 3. At 0 every dot turns off, and at 1 to 3 the dot with that
			// name turns on. At the default rate one full cycle takes about 1.33 seconds.
			count = count %4;
			
			if(count==0)
			{
				this.FindSubObject<UISprite>("1").enabled = false;
				this.FindSubObject<UISprite>("2").enabled = false;
				
				this.FindSubObject<UISprite>("3").enabled = false;
			}
			else
			{
				this.FindSubObject<UISprite>(count.ToString()).enabled = true;
			}
			
			count++;
			
			yield return new WaitForSeconds(loadingRate);
		}
	}
}
