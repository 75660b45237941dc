/*
 * A selection panel with a close button and three option rows, bound to indices 1, 2 and 3.
 * Picking a row sends ReqOpenGangDaZuo with that row's index and unloads the panel. The joystick
 * is switched off while the panel is shown and switched back on in UnLoad.
 */
using UnityEngine;

public class GangDaZuoPanel : PanelBase {
	
	private const string closeButtonPath = "1_CloseBtn";
	private const string dazuoCellPanel1Path = "3_DaZuo/1_DaZuo";
	private const string dazuoCellPanel2Path = "3_DaZuo/2_DaZuo";
	private const string dazuoCellPanel3Path = "3_DaZuo/3_DaZuo";
	
	private UIButton closeButton;
	private GangDaZuoCellPanel dazuoCellPanel1;
	private GangDaZuoCellPanel dazuoCellPanel2;
	private GangDaZuoCellPanel dazuoCellPanel3;
	
	public override void Init ()
	{
		try
		{
			base.Init();
			closeButton = AddSubObject<UIButton>(closeButtonPath);
			// Assigning with = replaces any click handler already set on the close button.
			UIEventListener.Get(closeButton.gameObject).onClick = OnCancleClickHandle;
			dazuoCellPanel1 = AddSubObject<GangDaZuoCellPanel>(dazuoCellPanel1Path);
			dazuoCellPanel2 = AddSubObject<GangDaZuoCellPanel>(dazuoCellPanel2Path);
			dazuoCellPanel3 = AddSubObject<GangDaZuoCellPanel>(dazuoCellPanel3Path);
			InitDonateCell();
		}
		catch (UnityException ex)
		{
			LogManager.Log("GangDaZuoPanel, Init " + ex.StackTrace, LogType.Error);
		}
	}
	
	public override void Show(bool active)
	{
		base.Show(active);
		MainCameraCtrl.SetJoyStickStatus(false);
	}
	
	public override void UnLoad (string panelName)
	{
		base.UnLoad (panelName);
		MainCameraCtrl.SetJoyStickStatus(true);
	}
	
	void InitDonateCell()
	{
		// Indices 1 to 3 pick the constant rows gang_dazuo_1 to gang_dazuo_3 that each cell reads.
		dazuoCellPanel1.InitDonateInfo(this, 1);
		dazuoCellPanel2.InitDonateInfo(this, 2);
		dazuoCellPanel3.InitDonateInfo(this, 3);
	}
	
	void OnCancleClickHandle(GameObject button)
	{
		UnLoad(Panels.GangDaZuoPanel);
	}
	
	public void OnDaZuoBtnClickHandle(int index)
	{
		// The request goes out before UnLoad, and UnLoad also turns the joystick back on.
		GangModel.instance.ReqOpenGangDaZuo(index);
		UnLoad(Panels.GangDaZuoPanel);
	}
}
