/*
 * A win or lose banner shown after a defence round, with the rest of the UI switched off while it
 * is up. Timers make a close possible only after one second, then close the banner automatically
 * at 2.5 seconds.
 */
using UnityEngine;

public class GangDefenceResultPanel : PanelBase {
	private const string mLosePath = "0_Lose";
	private const string mWinPath = "1_Win";
	
	private Transform loseTrans;
	private Transform winTrans;

	private bool bOpenClick;
	
	public override void Init()
	{
		base.Init();
		loseTrans = AddSubObject<Transform>(mLosePath);
		winTrans = AddSubObject<Transform>(mWinPath);
		bOpenClick = false;
	}
	
	public override void Show (bool active)
	{
		base.Show (active);
		UIUtility.SwitchUI(false);
		// OnClick does nothing until SetOpenClick has run, so any call before one second is
		// ignored.
		GameTimer.GetMe().AddTimer(SetOpenClick, 1.0f, 1);
		GameTimer.GetMe().AddTimer(OnClick, 2.5f, 1);
	}
	
	public override void UnLoad (string panelName)
	{
		// Removing the pending auto-close timer keeps it from firing after the panel is gone.
		GameTimer.GetMe().DelTimer(OnClick);
		base.UnLoad(panelName);
		UIUtility.SwitchUI(true);
	}

	public void SetResult(bool bWin)
	{
		NGUITools.SetActive(loseTrans.gameObject, !bWin);
		NGUITools.SetActive(winTrans.gameObject, bWin);
	}

	private void SetOpenClick()
	{
		bOpenClick = true;
	}

	private void OnClick()
	{
		if(!bOpenClick)
		{
			return;
		}
		UnLoad(Panels.GangDefenceResultPanel);
	}
}
