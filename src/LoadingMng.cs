/*
 * Drives a scene change behind a loading panel: a coroutine clears per-scene and shared caches,
 * switches music, preloads resources, loads the target scene's asset bundle until it succeeds, and
 * then destroys its own object. The coroutine and Update share the progress state. Each stage
 * raises sectionProgress, and Update moves progress up by 2 per frame toward it. While a scene
 * download is active, the bar instead follows the download from sectionProgress to 100. Init finds
 * the UI root and panel; if it is not called, no progress is shown and the UI root is not
 * destroyed.
 */
using UnityEngine;
using System.Collections;
using SHJXCORE;
using System.IO;

public class LoadingMng : SingletonObject<LoadingMng>
{
    private LoadingPanel loadingPanel;
    private int progress;
    private GameObject uiObj = null;
	private static WWW www_scene = null;
    private bool sceneload = false;
    private WaitForEndOfFrame wait4EndOfFrame = new WaitForEndOfFrame();


    /// <summary>
    /// Target percentage, from 0 to 100, for the gradual climb during the current stage; each stage
    /// of LoadNextScene raises it.
    /// </summary>
    private int sectionProgress = 10;    // 一段逻辑进度

    public void Init()
    {
        uiObj = GameObject.Find("/_UI Root");
        if(null != uiObj)
        {
            GameObject.DontDestroyOnLoad(uiObj);
        }
        GameObject go = GameObject.Find("/_UI Root/LoadingPanel");
        if (null != go)
        {
            loadingPanel = go.GetComponent<LoadingPanel>();
        }
    }

    void Start()
    {
        StartCoroutine(LoadNextScene());
    }

    void Update()
    {
        if (progress < sectionProgress)
        {
            // Steps of 2 can pass the target by one: with a target of 15, progress goes 10, 12,
            // 14, 16 and then stops.
            progress += 2;
        }
        if (null != www_scene)
        {
            // While downloading, the formula replaces the climb; for example sectionProgress 72
            // and download progress 0.5 give 72 + (int)(0.5 × 28) = 86.
            progress = sectionProgress + (int)(www_scene.progress * (100 - sectionProgress));
        }
        if (null != loadingPanel)
        { 
            loadingPanel.SetLoadingProgress(progress);
        }
    }

	IEnumerator LoadNextScene()
	{
        yield return StartCoroutine(CleanSceneData());      // 清楚当前场景缓存资源等处理, 10% 进度

        sectionProgress = 15;
        yield return StartCoroutine(CleanAllCache());       // 清楚公共缓存资源, 15% 进度

        sectionProgress = 59;
        yield return StartCoroutine(ChangeMusic());         // 切换场景音乐 , 59% 进度

        sectionProgress = 65;
        yield return StartCoroutine(PreLoadRes());          // 预加载服务器资源
        yield return StartCoroutine(ValvaLor.SequenceManager.Instance.Preload(SceneManager.Instance.CurrentSceneID));
        
        sectionProgress = 72;                   
        // LoadScene sets sceneload only after a successful download. After an error it returns
        // early, and every attempt after the first waits 5 seconds; retries go on until a load
        // succeeds.
        sceneload = false;
        int time = 0;
        while (!sceneload)
        {
            if (time > 0)
            {
                yield return new WaitForSeconds(5);			// 如果加载失败5秒后逐次重试，72% ~ 100%
            }
            yield return StartCoroutine(LoadScene());		
            time++;
        }
        sectionProgress = 100;
        ValvaLor.SequenceManager.Instance.OnMainSceneWasLoaded();

        yield return wait4EndOfFrame;
        // Destroying the manager's object ends its Update, so the progress bar stops changing
        // after this point.
        GameObject.Destroy(gameObject);
	}

    /// <summary>
    /// 清楚当前场景缓存资源等处理
    /// </summary>
    /// <returns></returns>
    IEnumerator CleanSceneData()
    {
        // 清楚当前场景音乐
        SceneManager.Instance.ResetMusicClipData();
        AudioManager.Instance.Reset();
        // The end-of-frame waits between steps spread the cleanup over several frames, and Update
        // keeps moving the bar during them.
        yield return wait4EndOfFrame;

        //清除帮派关卡相关数据
        GangCtrl.Instance.ResetDataWhenChangeScene();

        //隐藏帮派战积分面板
        GangFightScoreInfoPanel scorePanel = UIControl.GetPanel<GangFightScoreInfoPanel>(Panels.GangFightScorePanel);
        if (scorePanel != null)
        {
            scorePanel.Hide(true);
        }
        yield return wait4EndOfFrame;
  
        //清除掉落列表
        BagManager.Instance.ResetDropList();
        yield return wait4EndOfFrame;

        //清除地图寻路
        WorldMapPanel.Reset();
        yield return wait4EndOfFrame;

        // 清除剧情节点
        ValvaLor.SceneActionManager.Instance.Clear();

        //释放主场景Player等数据
        MainScene.bInit = false;
    }


    /// <summary>
    /// 清楚公共缓存资源
    /// </summary>
    /// <returns></returns>
    IEnumerator CleanAllCache()
    {
        #region UIPrefabPoolUtil

        // The UI prefab pool, the game object pool and the waypoint manager are cleared one frame
        // apart.
        UIPrefabPoolUtil.Instance.Clean();

        yield return wait4EndOfFrame;

        #endregion

        #region GamePool

        GamePool.GetMe().Clean();
        yield return wait4EndOfFrame;
        #endregion

        SWS.WaypointManager.Clear();
        yield return wait4EndOfFrame;
    }

    IEnumerator ChangeMusic()
    {
        //切换场景音乐
        SceneManager.Instance.LoadScnMusic(RuntimeSettings.ShowSceneBGM);
        yield return wait4EndOfFrame;
    }

    IEnumerator PreLoadRes()
    {
        yield return StartCoroutine(UIPrefabPoolUtil.Instance.PreLoadResource());
        // The pool preloads objects for the current scene ID only after the UI prefabs have
        // finished loading; the second argument is passed as 0.
        yield return StartCoroutine(GamePool.GetMe().PreLoadResource(SceneManager.Instance.CurrentSceneID, 0));
    }

    IEnumerator LoadScene()
    {
        SceneBase sceneTbl = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        string savepath = string.Empty;
        // As with the version config, a non-empty savepath makes the downloaded scene bundle bytes
        // get written to disk.
        string pathScene = TCheckResVersion.GetUsePath(sceneTbl.sceneId, out savepath, ".unity3d");
        www_scene = new WWW(pathScene);
		yield return www_scene;
		if(!string.IsNullOrEmpty(www_scene.error))
		{
            LogManager.Log(www_scene.error, LogType.Exception);
			yield break;
		}
        if (savepath.Length > 0)
        {
            File.WriteAllBytes(savepath, www_scene.bytes);
        }
        // Reading assetBundle loads the scene bundle before LoadLevelAsync is called, so the scene
        // named by sceneId can be found in it.
        AssetBundle assetbundle = www_scene.assetBundle;
		AsyncOperation async = Application.LoadLevelAsync(sceneTbl.sceneId);	//注释掉则不会触发场景中的Awake 方法
															
		yield return async;
		async.allowSceneActivation = false;

		// Unload(false) frees the bundle's data but keeps the objects already loaded from it.
		assetbundle.Unload(false);
		ResourceManager.Instance.OnMemoryWarning();
		// Clearing www_scene stops Update from following download progress; the bar then climbs
		// toward sectionProgress again.
		www_scene = null;
        sceneload = true;
        // MainScene is added to the SceneManager object, the UI root that Init kept alive is
        // destroyed, and then the new component is initialized.
        MainScene mainScene = SceneManager.Instance.gameObject.AddComponent<MainScene>();
        if (null != uiObj)
        {
            Destroy(uiObj);
        }
        mainScene.Init();
        yield return wait4EndOfFrame;
		async.allowSceneActivation = true;
	}
}
