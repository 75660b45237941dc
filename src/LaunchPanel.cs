/*
 * Drives the startup screen. Init registers the progress bar, the percent label, the tip label,
 * the background texture and a stretch on the root, and the setters later look each one up again
 * by the same path strings. Show hides every other panel before it shows this one.
 * SetLoadingProgress writes both the label and the bar. The static SetLaunchTips sends a tip to
 * this panel when it exists, or to msg_init when it does not. LoadBgTex downloads an asset bundle
 * with WWW and puts its main asset on the background texture.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 启动UI界面
/// </summary>
public class LaunchPanel : PanelBase
{
	private const string mProgressBar = "loadProgress/progressBar";			//进度条
	private const string mLabel = "loadProgress/label";						//进度百分比
	private const string mTip = "tip";											//提示信息
	private const string mroot = "Root";
	private const string mBg = "Root/BgTex";

	public override void Init ()
	{
		base.Init ();
		
		AddSubObject<UIProgressBar> (mProgressBar);
		AddSubObject<UILabel> (mLabel);
		AddSubObject<UILabel> (mTip);
        AddSubObject<UITexture>(mBg);
		// The stretch sizes itself against the UI camera, so UIControl.CameraUI has to exist
		// before Init runs.
		UIStretch stretch = AddSubObject<UIStretch> (mroot);
		stretch.uiCamera = UIControl.CameraUI;
	}

    IEnumerator LoadBgTex(string path)
    {
        WWW www = new WWW(path);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            UITexture bgTex = FindSubObject<UITexture>(mBg);
            bgTex.mainTexture = www.assetBundle.mainAsset as Texture;

            // Unload(false) releases the bundle but keeps the texture already taken from it, so
            // the background stays visible.
            www.assetBundle.Unload(false);
        }
    }
	
	public override void Show (bool enable)
	{
		// Every other panel is hidden first, so the launch screen is the only one showing.
		UIControl.Instance.PanelManager.HideAllPanel (true);
		base.Show (enable);
	}
	
	public override void Hide (bool disable)
	{
		base.Hide (disable);
	}
	
	public void SetLoadingProgress (int progress)
	{
		try {
			FindSubObject<UILabel> (mLabel).text = progress.ToString () + "%";
			// Progress is a whole percentage: 45 shows "45%" and sets the bar to 0.45. Values
			// outside 0 to 100 are passed through without clamping.
			FindSubObject<UIProgressBar> (mProgressBar).value = progress / 100.0f;
		} catch (UnityException ex) {
			LogManager.Log (ex.ToString ());
		}
	}
	
	public void SetTips (string content)
	{
		try {
			UILabel label = FindSubObject<UILabel> (mTip);
			if (null != label) {
				label.text = content;
			}
		} catch (UnityException ex) {
			LogManager.Log (ex.ToString ());
		}
	}
	
	
	public static  void SetLaunchTips (string content)
	{
		try {
			// Any UnityException from the lookup or the fallback is logged and then dropped.
			LaunchPanel panel = UIControl.GetPanel<LaunchPanel> (Panels.LaunchPanel);
			if (null != panel) {
				panel.SetTips (content);
			} else {	//如果还没有起始界面。。
				msg_init.getInst ().Msg (content);
			}
		} catch (UnityException ex) {
			LogManager.Log (ex.ToString ());
		}
	}
	
	
}
