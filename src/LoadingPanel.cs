using UnityEngine;
using System.Collections;

/// <summary>
/// 加载界面
/// </summary>
public class LoadingPanel : PanelBase
{
	private const string mLoadingBg = "Root/Background";				//加载界面背景
	private const string mProgressBar = "ProgressBar";					//进度条
	private const string mLabel = "PercentPanel/PercentLabel";						//进度百分比
	private const string mTips = "Tips";									//提示信息
	
	private UILabel progressLabel;
	private UIProgressBar progressBar;
	private UILabel tipsLabel;
	private UITexture loadingBgTexture;
	private AsyncOperation async;
	private WaitForSeconds waitSecond = new WaitForSeconds (0.004f);

    private string[] loadingBgPath = new string[] { 
        "Texture/Loading_01.assetbundle",
        "Texture/Loading_02.assetbundle"
    };
	
	public override void Init ()
	{
		base.Init ();
		
		loadingBgTexture = AddSubObject<UITexture> (mLoadingBg);
		AddSubObject<UIProgressBar> (mProgressBar);
		AddSubObject<UILabel> (mLabel);
		AddSubObject<UILabel> (mTips);
	}
	
	void Awake ()
	{
        AutoPathFindManager.Instance.ShowAutoFindPanel(false);

		Init ();
	}

	IEnumerator LoadBgTex()
	{
        // The integer form of Random.Range excludes the upper bound, so with two paths the index
        // is 0 or 1.
        int index = Random.Range(0, loadingBgPath.Length);
        string path = loadingBgPath[index];

        WWW www = new WWW(ResourceManager.RawPath + path);
		
		yield return www;
		
		if (string.IsNullOrEmpty(www.error))
		{
            loadingBgTexture.mainTexture = www.assetBundle.mainAsset as Texture2D;
			
			www.assetBundle.Unload (false);
		}
	}
	
	void RandomTips ()
	{
		try {
			if (tipsLabel == null) {
				tipsLabel = FindSubObject<UILabel> (mTips);
			}
			string tips = string.Empty;
			// Tip ids are taken as 1 through the table count; with 5 entries the id is 1 to 5,
			// because the upper bound is exclusive.
			int randomID = Random.Range (1, LoadingTips.m_dicValues.Count + 1);
			LoadingTips loadingTips = Config.GetLoadingTips (randomID);
			if (loadingTips != null) {
				Dictionary dictionary = Config.GetDictionary (loadingTips.dicId);
				if (dictionary != null) {
					tips = dictionary._CN;
				}
			}
            // When the tip row or its dictionary entry is missing, the label is set to an empty
            // string.
            tipsLabel.text = tips;
		} catch (System.Exception ex) {
			LogManager.Log (ex.ToString ());
		}
	}
	
	void Start ()
	{
        SceneManager.bEnterScene = false;

		progressLabel = FindSubObject<UILabel> (mLabel);
		progressBar = FindSubObject<UIProgressBar> (mProgressBar);
		RandomTips ();
		if (progressBar) {
			progressBar.value = 0;
		}
		
		//如果切换到 传送界面，回到城镇的按钮显示
		UITool.EnterSceneReady (false);
		
		if(SceneManager.Instance.bInstanceCanOut)
		{
			// The flag is cleared first, so only the check below can set it again.
			SceneManager.Instance.bInstanceCanOut = false;	
		}
		
		// Outside the login scene, leaving an instance is allowed again and triggers are turned
		// off. In the login scene the flag stays false.
		if(SceneManager.Instance.mSceneType!= GameDefines.SceneType.ST_LOGIN)
		{
			SceneManager.Instance.bInstanceCanOut = true;
			
			SceneManager.Instance.mTriggerEnable = false;
		}
	}
	
	public override void Show (bool enable)
	{
		UIControl.Instance.PanelManager.HideAllPanel (true);
		base.Show (enable);
	}
	
	public override void Hide (bool disable)
	{
		base.Hide (disable);
	}
	
	public void SetLoadingProgress (int progress)
	{
		if (progressLabel) {
			progressLabel.text = progress.ToString () + "%";
		}
		if (progressBar) {
			// 37 sets the bar to 0.37.
			progressBar.value = progress / 100.0f;
		}
	}
}
