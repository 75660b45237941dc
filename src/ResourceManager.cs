/*
 * Loads game assets by table id from the Resources folder, from downloaded AssetBundles under
 * persistentDataPath, or from a path chosen by TCheckResVersion, and hands them to callers as the
 * raw asset, a new instance or a pooled spawn. Asynchronous requests go into a FIFO queue that
 * Update drains one load at a time. bLoading blocks the loop while a LoadResourceAsync coroutine
 * runs, and the completion method stored with each request clears it and calls the caller's
 * callback. Loaded main assets are cached by res name in ResInfoPool until a scene change or
 * memory warning unloads their bundles, while audio and synchronous loads bypass both queue and
 * cache.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using SHJXCORE;
using PathologicalGames;
using ValvaLor;
using Object = UnityEngine.Object;

public class ResourceManager : SingletonObject<ResourceManager>
{
    /// <summary>
    /// Receives the table id, the loaded asset or instance (null on failure) and the caller's param
    /// passed through unchanged.
    /// </summary>
    public delegate void CreateObjectCallback(int tblId, Object obj, object param);
    /// <summary>
    /// LoadAudioResource calls this with the caller's callback object first, resId always -1, and
    /// the clip, and only when an AudioClip was actually loaded.
    /// </summary>
    public delegate void GetAudioClip(object action, int resId, AudioClip clip);
    /// <summary>
    /// Completion step stored with each queued request; the three *Done methods match it, clear
    /// bLoading and then decide whether the callback gets the raw asset, a fresh instance or a
    /// pooled wrapper.
    /// </summary>
    public delegate void CreateGameObjectOK(ResourceManager.CreateObjectCallback callback, int tblId, ResInfo info, object param);
    public enum MemType
    {
        Once = 0,     // 按需加载，用完马上释放
        Optimize = 1, // 优化   // 转场时会先卸载部分文件
        Scene = 2,    // 场景   // 转场时会卸载
        AllTime = 3,  // 一直驻留在内存
    };

    /// <summary>
    /// Values are compared against Bundles.pos to pick the load source: Resources folder, bundle
    /// file under BundlePath, or the path returned by TCheckResVersion.GetUsePath.
    /// </summary>
    public enum ResType
    {
        Resource = 0,
        Bundle,
        Raw,
    };

    /// <summary>
    /// Cache entry in ResInfoPool: the loaded main asset, the table's memType, the bundle kept open
    /// for bundle or raw loads (null for Resources loads) and the source pos.
    /// </summary>
    public class ResInfo
    {
        public Object ResAsset = null;
        public int InMemory = 0;
        public AssetBundle ResBundle = null;
        public int resType = 0;

        public ResInfo() { }
        public ResInfo(Object asset, int mem, AssetBundle bundle, int res)
        {
            ResAsset = asset;
            InMemory = mem;
            ResBundle = bundle;
            resType = res;
        }
    }

    /// <summary>
    /// True while a LoadResourceAsync started by Update is running; Update stops draining the queue
    /// until a completion method sets it back to false, so queued loads run one after another.
    /// </summary>
    private bool bLoading = false;
    /// <summary>
    /// Keyed by Bundles.res rather than table id, so two ids sharing a res name reuse one entry;
    /// emptied by OnMemoryWarning and OnSceneChanged.
    /// </summary>
    private Dictionary<string, ResInfo> ResInfoPool = new Dictionary<string, ResInfo>();

    // 资源加载队列数据信息
    public class LoadSyncData
    {
        public int ResId;
        public Transform Parent;
        /// <summary>
        /// -1 turns off Update's scene and line check for this request.
        /// </summary>
        public int SceneId = -1;
        /// <summary>
        /// 0 matches any line in Update's filter.
        /// </summary>
        public int LineId;
        /// <summary>
        /// Receives CallbackFunc and Param once the load finishes or fails.
        /// </summary>
        public CreateGameObjectOK LoadDoneFunc;
        public CreateObjectCallback CallbackFunc;
        public object Param;

        public LoadSyncData(int resId, Transform parent, int sceneId, int lineId, CreateGameObjectOK loadDone, CreateObjectCallback callback, object param)
        {
            ResId = resId;
            Parent = parent;
            SceneId = sceneId;
            LineId = lineId;
            LoadDoneFunc = loadDone;
            CallbackFunc = callback;
            Param = param;
        }
    }

    // 资源加载队列
    private Queue<LoadSyncData> mLoadSyncQueue = new Queue<LoadSyncData>();
    /// <summary>
    /// Returns the live queue itself, so outside code sees and can change pending requests.
    /// </summary>
    public Queue<LoadSyncData> MLoadSyncQueue
    {
        get { return mLoadSyncQueue; }
    }

    //加载持续化资源目录路径
    public static readonly string RawPath = "jar:file://" + Application.dataPath + "!/assets/";
    //加载AssetBundle路径（热更新）
    public static readonly string BundlePath = "file://" + Application.persistentDataPath + "/AssetBundle/";
    //检查AssetBundle路径（热更新）
    public static readonly string BundleFilePath = Application.persistentDataPath + "/AssetBundle/";

    /// <summary>
    /// Loads one clip from the source named by resType, calls action only on success, and releases
    /// any bundle used right after.
    /// </summary>
    IEnumerator LoadAudioResource(string path, int resType, GetAudioClip action, object callback)
    {
        Object clip = null;
        AssetBundle ab = null;
        switch (resType)
        {
            case (int)ResType.Resource:
                {
                    ResourceRequest request = Resources.LoadAsync(path);
                    yield return request;
                    if (request.asset != null)
                    {
                        clip = request.asset;
                    }
                    else
                    {
                        LogManager.Log(string.Format("LoadAudioResource Error, Path: {0} has not asset.", path), LogType.kLog_Error);
                    }
                    break;
                }
            case (int)ResType.Bundle:
                {
                    WWW www = new WWW(string.Format("{0}{1}.assetbundle", BundlePath, path));
                    yield return www;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        LogManager.Log(string.Format("LoadAudioResource Error, Path: {0}, error: {1}", path, www.error), LogType.kLog_Fatal);
                    }
                    else
                    {
                        ab = www.assetBundle;
                        clip = ab != null ? ab.mainAsset : null;
                    }
                    break;
                }
            case (int)ResType.Raw:
                {
                    string savepath = string.Empty;
                    // Only the file name is kept, so folder parts of path play no role in the Raw
                    // lookup.
                    path = Path.GetFileName(path);
                    // GetUsePath gives the URL to read and, through savepath, a file to write the
                    // downloaded bytes to when savepath is not empty.
                    string _path = TCheckResVersion.GetUsePath(path, out savepath, ".assetbundle");
                    if (string.IsNullOrEmpty(_path))
                    {
                        Debug.LogError("no file " + path);
                    }
                    else
                    {
                        WWW raw = new WWW(_path);
                        yield return raw;
                        if (!string.IsNullOrEmpty(raw.error))
                        {
                            LogManager.Log(string.Format("LoadAudioResource Error, path: {0}, error: {1}", path, raw.error), LogType.kLog_Fatal);
                        }
                        else
                        {
                            if (savepath.Length > 0)
                            {
                                File.WriteAllBytes(savepath, raw.bytes);
                            }
                            ab = raw.assetBundle;
                            clip = raw.assetBundle.mainAsset;
                        }
                    }
                    break;
                }
            default:
                break;
        }

        // On any failure or a non-audio main asset the action is never invoked, so the caller gets
        // no completion signal.
        if (null != clip && clip is AudioClip && action != null)
        {
            action(callback, -1, clip as AudioClip);
        }

        // Unload(false) frees the bundle's data while the clip already handed out stays usable;
        // audio bundles are never cached.
        if (null != ab)
        {
            ab.Unload(false);
        }
    }

    /// <summary>
    /// Builds "path/res" from the table row and loads from the source its pos names; an unknown id
    /// starts nothing and action never runs.
    /// </summary>
    public void CreateAudioResourceAsync(int tblId, GetAudioClip action, object callback)
    {
        Bundles config = Config.GetBundles(tblId);
        if (config != null)
        {
            StartCoroutine(LoadAudioResource(string.Format("{0}/{1}", config.path, config.res), config.pos, action, callback));
        }
    }

    /// <summary>
    /// Always uses the Raw source, so only the file name of path matters.
    /// </summary>
    public void CreateAudioResourceAsync(string path, GetAudioClip action, object callback)
    {        
		StartCoroutine(LoadAudioResource(path, (int)ResType.Raw, action, callback));
    }
	
    /// <summary>
    /// Drains queued requests in order while no load is running; each request is dropped, answered
    /// from the spawn pool, started as a coroutine, or reported as not found.
    /// </summary>
    void Update()
    {
        //loading结束后会再依次加载缓冲队列的资源
        while (!bLoading && mLoadSyncQueue.Count > 0)
        {
            LoadSyncData data = mLoadSyncQueue.Dequeue();
            // A request whose parent is null or destroyed is dropped with no callback, including
            // CreateGameObjectAsync calls made with a null parent.
            if (data.Parent == null)
            {
                continue;
            }
            //ValvaLor主体
            if (data.Parent == SequenceManager.Instance.transform)
            {
            }
            //人物
            else if (PersonControl.Instance != null && data.Parent != PersonControl.Instance.selfTransform && data.SceneId != -1)
            {
                if (data.SceneId != SceneManager.Instance.CurrentSceneID)
                {
                    continue;
                }

                if (data.LineId != SceneManager.Instance.CurrentLineId && data.LineId != 0)
                {
                    continue;
                }
            }

            Bundles config = Config.GetBundles(data.ResId);
            if (config != null)
            {
                //对需要频繁加载且创建销毁的对象，采用池缓存，且先查缓存
                if (DebugInfo.UseSpawnPool && config.poolSlotID > 0)
                {
                    SpawnPool slot = GamePool.GetMe().GetPool(config.poolSlotID);
                    if (null != slot)
                    {
                        // A pooled instance found by res name is wrapped and handed back at once,
                        // without setting bLoading.
                        Transform childTran = slot.Spawn(config.res);
                        if (null != childTran)
                        {
                            Object obj = WrapTransfrom.CreateWrapper(childTran.gameObject, config.poolSlotID);
                            if (null != obj)
                            {
                                data.CallbackFunc(config.id, obj, data.Param);
                                // return rather than continue ends this frame's draining; the rest
                                // of the queue waits for the next Update.
                                return;
                            }
                        }
                    }
                }

                // Set before the coroutine starts so this loop exits now and no second load starts
                // until the completion method clears the flag.
                bLoading = true;

                StartCoroutine(LoadResourceAsync(data.ResId, data.LoadDoneFunc, data.CallbackFunc, data.Param));
            }
            else
            {
                // Ids of 0 or below, such as the -1 used by DoSomethingInAsyncQueue, are reported
                // without an error log.
                if (data.ResId > 0)
                {
                    LogManager.Log(string.Format("CreateGameObjectSync Error, tblId: {0} not found.", data.ResId), LogType.kLog_Error);
                }

                if (data.LoadDoneFunc != null)
                {
                    // The completion gets tblId -1 and no info, so the user callback receives a
                    // null object; with a null LoadDoneFunc the callback is skipped.
                    data.LoadDoneFunc(data.CallbackFunc, -1, null, data.Param);
                }
            }
        }
    }

    // 异步方式实例化游戏物件
    // parent: 挂载的根结点
    // 执行非常快，但是是在merge线程中执行，对帧率会有消耗
    public void LoadObjectAsync(int tblId, Transform parent, CreateObjectCallback callback, object param)
    {
        // An unknown id is ignored and the callback never runs; otherwise the request is tagged
        // with the current scene and line, and LoadObjectAsyncDone hands back the loaded asset
        // itself, not an instance.
        Bundles config = Config.GetBundles(tblId);
        if (config != null)
        {
            LoadSyncData data = new LoadSyncData(tblId, parent, SceneManager.Instance.CurrentSceneID, SceneManager.Instance.CurrentLineId, LoadObjectAsyncDone, callback, param);
            InsertMLoadSyncQuene(data);
        }
    }

    //插入异步队列池中
    public void InsertMLoadSyncQuene(LoadSyncData lsd)
    {
        // Update handles requests first in, first out; nothing is deduplicated, so each queued
        // copy of an id gets its own callback.
        mLoadSyncQueue.Enqueue(lsd);
    }

    public void CreateObjectAsync(int tblId, Transform parent, CreateObjectCallback callback, object param)
    {
        // Same queueing as LoadObjectAsync, but the completion instantiates the asset, with no
        // parent, before calling back.
        Bundles config = Config.GetBundles(tblId);
        if (config != null)
        {
            LoadSyncData data = new LoadSyncData(tblId, parent, SceneManager.Instance.CurrentSceneID, SceneManager.Instance.CurrentLineId, CreateObjectAsyncDone, callback, param);
            InsertMLoadSyncQuene(data);
        }
    }

    // 异步方式实例化游戏物件
    // parent: 挂载的根结点
    // 执行非常快，但是是在merge线程中执行，对帧率会有消耗
    public void CreateGameObjectAsync(int tblId, CreateObjectCallback callback, object param, Transform parent = null)
    {
        // Unlike the other queueing methods, an unknown id still gets a callback here, and the
        // completion may return a pooled wrapper instead of a new instance.
        Bundles config = Config.GetBundles(tblId);
        if (config != null)
        {
            LoadSyncData data = new LoadSyncData(tblId, parent, SceneManager.Instance.CurrentSceneID, SceneManager.Instance.CurrentLineId, CreateGameObjectAsyncDone, callback, param);
            InsertMLoadSyncQuene(data);
            
            // The parent is registered with AsyncObjControl only when present; a null parent is
            // still queued, and Update later drops it.
            if (null != parent)
            {
                AsyncObjControl.Instance.PutIntoAsyncMap(parent);
            }
            else
            {
                Debug.LogError("[error]挂点不能为空，ResID : " + data.ResId);
            }
        }
        else
        {
            // Unknown ids are answered at once, synchronously, with a null object.
            callback(tblId, null, param);
        }
    }

    //异步加载，可以在队列里执行一些业务，callback的tblId为-1，表示通知完成
    public void DoSomethingInAsyncQueue(CreateObjectCallback callback, object param,Transform parent)
    {
        // Queues a request with ResId -1 behind all earlier ones; if Config has no row for -1,
        // Update calls LoadObjectAsyncDone with tblId -1 and a null object, giving the callback an
        // in-order completion signal.
        LoadSyncData data = new LoadSyncData(-1, parent, SceneManager.Instance.CurrentSceneID, SceneManager.Instance.CurrentLineId, LoadObjectAsyncDone, callback, param);
        InsertMLoadSyncQuene(data);
    }

    public void LoadObjectAsyncDone(CreateObjectCallback callback, int tblId, ResInfo info, object param)
    {
        // Clearing the flag first lets Update start the next queued request on its next pass; each
        // completion method does the same.
        bLoading = false;

        if (info != null)
        {
            // The shared cached asset itself is passed, not a copy.
            callback(tblId, info.ResAsset, param);
        }
        else
        {
            callback(tblId, null, param);
        }
    }

    // LoadObjectAsync方式加载游戏物件完成通知
    public void CreateObjectAsyncDone(CreateObjectCallback callback, int tblId, ResInfo info, object param)
    {
        bLoading = false;

        Object resultObj = null;
        if (info != null && null != info.ResAsset)
        {
            // Instantiated without a parent; a missing asset leaves resultObj null for the
            // callback.
            resultObj = Instantiate(info.ResAsset) as GameObject;
        }
        callback(tblId, resultObj, param);
    }

    // 第二个合并线程的完成通知
    // 需要动态加载的表信息
    public void CreateGameObjectAsyncDone(CreateObjectCallback callback, int tblId, ResInfo info, object param)
    {
        bLoading = false;

        GameObject resultObj = null;
        if (info != null && info.ResAsset != null)
        {
            Object resAsset = info.ResAsset;
            Bundles config = Config.GetBundles(tblId);
            if (config != null)
            {

                // With pooling, the prefab is registered with preload 1 and limit 2, then spawned
                // from that slot; otherwise an unparented copy is made.
                if (DebugInfo.UseSpawnPool && config.poolSlotID > 0)
                {
                    GamePool.GetMe().AddPrefabPool(config.poolSlotID, resAsset as GameObject, 1, 2);
                    Transform childTran = GamePool.GetMe().GetPool(config.poolSlotID).Spawn(resAsset as GameObject);
                    if (null != childTran)
                    {
                        resultObj = WrapTransfrom.CreateWrapper(childTran.gameObject, config.poolSlotID);
                    }
                }
                else
                {
                    resultObj = Instantiate(resAsset) as GameObject;
                }

            }

        }

        callback(tblId, resultObj, param);
    }
	
    /// <summary>
    /// Resolves the table row, reuses or fills the ResInfoPool entry, then calls action with the
    /// entry, or with null when nothing could be loaded.
    /// </summary>
    public IEnumerator LoadResourceAsync(int tblId, CreateGameObjectOK action, CreateObjectCallback callback, object param)
    {
        if (action != null)
        {
            ResInfo info = null;        
			Bundles tbl = Config.GetBundles(tblId);
			if (tbl != null)
			{
				// A cache hit skips loading and completes within the same step.
				if (ResInfoPool.ContainsKey(tbl.res))
				{
					info = ResInfoPool[tbl.res];
				}
				else
				{
					Object obj = null;
					AssetBundle ab = null;
					switch (tbl.pos)
					{
						case (int)ResType.Resource:
						{
							ResourceRequest request = Resources.LoadAsync(string.Format("{0}/{1}", tbl.path, tbl.res));
							yield return request;
							if (request.asset != null)
							{
								obj = request.asset;
							}
							else
							{
								LogManager.Log(string.Format("CreateGameObjectSync Error, tblId: {0} has not asset.", tblId), LogType.kLog_Error);
							}
							break;
						}
						case (int)ResType.Bundle:
						{
							// Example: path "UI" and res "Panel" give BundlePath +
							// "UI/Panel.assetbundle".
							string path = string.Format("{0}{1}/{2}.assetbundle", BundlePath, tbl.path, tbl.res);
							WWW www = new WWW(path);
							yield return www;
							if (!string.IsNullOrEmpty(www.error))
							{
								LogManager.Log(string.Format("CreateGameObjectSync Error, tblId: {0}, error: {1}", tblId, www.error), LogType.kLog_Fatal);
							}
							else
							{
								ab = www.assetBundle;
								obj = ab != null ? ab.mainAsset : null;
							}
							break;
						}
						case (int)ResType.Raw:
						{
                            string tblpath = tbl.path;
                            string tblres = tbl.res;

                            // Effect rows look up "<res>_effect", e.g. res "Fire" becomes
                            // "Fire_effect".
                            if (tblpath == "Effect")
                            {
                                tblres = tblres + "_effect";
                            }
							string path = string.Format("{0}{1}/{2}.assetbundle", RawPath, tblpath, tblres);
							string _path = string.Empty;
							string savepath = string.Empty;
							// Only the res name goes to GetUsePath; tbl.path does not affect which
							// file is found.
							_path = TCheckResVersion.GetUsePath(tblres, out savepath, ".assetbundle");
							if (_path.Length > 0)
							{
								WWW raw = new WWW(_path);
								 
								yield return raw;
								if (!string.IsNullOrEmpty(raw.error))
								{
									LogManager.Log(string.Format("CreateGameObjectSync Error, tblId: {0}, error: {1}", tblId, raw.error), LogType.kLog_Fatal);
								}
                                else if(raw.assetBundle == null || raw.assetBundle.mainAsset == null)
                                {
                                    // A bundle without a main asset is logged with the time and
                                    // the URL, and nothing is cached.
                                    string _err = "mainAsset不能为空！ "+ _path;
                                    Debug.LogError(string.Format("[{0}] {1}", System.DateTime.Now.ToString("h:mm:ss"), _err));
                                }
								else
								{
									// When savepath is set, the downloaded bytes are also written
									// there as a local file.
									if (savepath.Length > 0)
									{
										File.WriteAllBytes(savepath, raw.bytes);
									}
									// The bundle stays loaded inside the cache entry until
									// OnMemoryWarning or OnSceneChanged unloads it.
									ab = raw.assetBundle;
									//主资源
									obj = raw.assetBundle.mainAsset;
								}
							}
							else
							{
								Debug.LogError("no file " + tblres);
							}
							break;
						}
						default:
							break;
					}
					
					// Failed loads are not cached, so the next request for the same res tries
					// again.
					if (obj != null)
					{
						info = new ResInfo(obj, tbl.memType, ab, tbl.pos);

						ResInfoPool.Add(tbl.res, info);
						// After a fresh load, the completion call waits for the end of the frame;
						// cache hits don't wait.
						yield return new WaitForEndOfFrame();
					}
				}
			}
			else if (tblId > 0)
			{
				LogManager.Log(string.Format("CreateGameObjectSync Error, tblId: {0} not found.", tblId), LogType.kLog_Error);
			}
			
            // Reached for success, failure and unknown ids alike whenever action is set, which
            // lets the completion clear bLoading.
            action(callback, tblId, info, param);
		}
		else
		{
			LogManager.Log(string.Format("CreateGameObjectSync Error, callback functio cannot be null."), LogType.kLog_Error);
		}

	}

    /// <summary>
    /// Reassigns each material under obj to the shader Shader.Find returns for the same name;
    /// unresolved names leave the material as is, and a UnityException is logged, not thrown.
    /// Reading Renderer.materials gives per-renderer material copies.
    /// </summary>
    public static void ReBindShader(GameObject obj)
    {
        if (null != obj)
        {
            try
            {
                Transform transBonesInChildren = obj.transform;
                Renderer[] renders = transBonesInChildren.GetComponentsInChildren<Renderer>();
                foreach (Renderer render in renders)
                {
                    //重新指定shader
                    if (render.materials != null)
                    {
                        //这里加上判空，有些内置Material为空报错
                        foreach (Material mat in render.materials)
                        {
                            if (null != mat)
                            {
                                string strShaderName = mat.shader.name;
                                Shader ns = Shader.Find(strShaderName);
                                if (ns != null)
                                {
                                    mat.shader = ns;
                                }
                            }
                        }
                    }
                }
            }
            catch (UnityException ex)
            {
                LogManager.Log(ex.ToString(), LogType.kLog_Fatal);
            }
        }
    }

    /// <summary>
    /// Tries a pooled spawn first, then a synchronous Resources load; bundles and ResInfoPool are
    /// never used here. Any exception, including one from an id with no config, is logged as a
    /// warning and yields null.
    /// </summary>
    public GameObject CreateGameObjectSync(int id)
    {
        try
        {
            Bundles config = Config.GetBundles(id);

            GameObject target = null;
            // 对需要频繁加载且创建销毁的对象，采用池缓存，且先查缓存
            if (DebugInfo.UseSpawnPool && config.poolSlotID > 0)
            {
                SpawnPool slot = GamePool.GetMe().GetPool(config.poolSlotID);
                if (null != slot)
                {
                    Transform childTran = slot.Spawn(config.res);
                    if (null != childTran)
                    {
                        target = WrapTransfrom.CreateWrapper(childTran.gameObject, config.poolSlotID);
                    }
                }

                if (null != target)
                {
                    return target;
                }
            }


            // 缓存中取不到则同步加载，并且重新插入缓存
            Object objres = _LoadResourceSync(id, typeof(GameObject));
            if (null != objres)
            {
                // A freshly loaded prefab is registered with preload 1 and limit 2 so later calls
                // can hit the pool.
                if (null != objres && DebugInfo.UseSpawnPool && config.poolSlotID > 0)
                {
                    GamePool.GetMe().AddPrefabPool(config.poolSlotID, objres as GameObject, 1, 2);
                    Transform childTran = GamePool.GetMe().GetPool(config.poolSlotID).Spawn(objres as GameObject);
                    if (null != childTran)
                    {
                        target = WrapTransfrom.CreateWrapper(childTran.gameObject, config.poolSlotID);
                    }
                }
                // 创建好则返回拷贝，而非直接返回实例
                // 如果没有预加载，直接创建实例
                if (null == target)
                {
                    // Fallback when pooling is off or the spawn failed: an unparented copy of the
                    // prefab.
                    target = Instantiate(objres) as GameObject;
                }
            }
            return target;
        }
        catch (System.Exception ex)
        {
            LogManager.Log("Got Exception in GetResourceInstance() : " + ex.Message + " , ID=" + id
                , LogType.kLog_Warning);
        }
        return null;
    }
	
    /// <summary>
    /// Loads straight from Resources by the table's "path/res"; GameObject requests only log a
    /// warning and still return the prefab itself. A type mismatch or unknown id returns null.
    /// </summary>
    public T LoadResourceSync<T>(int ID) where T : Object	//on resource load
    {
        if (typeof(T) == typeof(GameObject))
        {
            LogManager.Log("Warning: GetResource<T>(" + ID + ") should be only used for assets! use GetResourceInstance() instead", LogType.kLog_Warning);
        }
        Object res = _LoadResourceSync(ID, typeof(T));
        if (null != res)
        {
            return res as T;
        }
        return null;
    }

    /// <summary>
    /// Fills a spawn pool slot with preloadNum copies, up to maxNum, of the table's prefab; does
    /// nothing when pooling is off or the id is unknown.
    /// </summary>
    public void PreLoadResource(int resId, int preloadNum, int maxNum, int slot = 0)
    {
        try
        {
            if (DebugInfo.UseSpawnPool == false)
            {
                return;
            }

            Bundles config = Config.GetBundles(resId);
            if (config == null)
            {
                return;
            }

            //缓存槽位
            int slotId = config.poolSlotID;
            if (slot > 0)
            {
                slotId = slot;
            }

            // Only slots 1 to 6 are accepted; e.g. slot 0 with table slot 3 uses 3, while slot 9
            // returns without loading.
            if (slotId <= 0 || slotId >= 7)
            {
                return;
            }

            // Resources rows load synchronously here; other sources go through the queue, so they
            // are pooled later and can be dropped if the scene or line changes before Update
            // reaches them.
            if (config.pos == (int)ResType.Resource)
            {
                GameObject res = Resources.Load<GameObject>(string.Format("{0}/{1}", config.path, config.res));
                if (null != res)
                {
                    SpawnPool slot2 = GamePool.GetMe().GetPool(slotId);
                    if (null != slot2)
                    {
                        GamePool.GetMe().AddPrefabPool(slotId, res, preloadNum, maxNum);
                    }
                }
            }
             // 异步的，调性能高
            else
            {
                LoadObjectAsync(config.id, GamePool.GetMe().transform, delegate(int tblId, Object obj, object param)
                {
                    if (null != obj)
                    {
                        SpawnPool slot2 = GamePool.GetMe().GetPool(slotId);

                        if (null != slot2)
                        {
                            // obj is the cached asset from LoadObjectAsyncDone, so the prefab
                            // itself, not an instance, is pooled.
                            GamePool.GetMe().AddPrefabPool(slotId, obj as GameObject, preloadNum, maxNum);
                        }
                    }
                }, null);
            }
        }
        catch (System.Exception ex)
        {
            // 容错了
            LogManager.Log(string.Format("{0},{1}", resId, ex.Message), LogType.kLog_Warning);
        }
    }	

	/// <summary>
	/// Synchronous Resources-only load of "path/res" with the given type; an unknown id or an
	/// exception gives null.
	/// </summary>
	Object _LoadResourceSync(int ID, System.Type restype)
	{
		try
		{
		    Object obj = null;
			Bundles tbl = Config.GetBundles(ID);
			if (tbl != null)
			{
				obj = Resources.Load(string.Format("{0}/{1}", tbl.path, tbl.res), restype);
				return obj;
			}
		}
		catch (System.Exception ex)
		{
			LogManager.Log("Got Exception in _GetResource() : " + ex.Message + " , ID=" + ID, LogType.kLog_Warning);
		}

		return null;
	}

    /// <summary>
    /// Unloads every cached bundle with Unload(false), keeping objects already loaded from it, and
    /// empties ResInfoPool whatever each entry's InMemory value. It then has Unity free
    /// unreferenced assets and runs a full GC, so assets still used by live objects survive.
    /// </summary>
    public void OnMemoryWarning()
    {
        foreach (KeyValuePair<string, ResInfo> item in ResInfoPool)
        {
            if (item.Value != null && item.Value.ResBundle != null)
            {
                item.Value.ResBundle.Unload(false);
            }
        }
        ResInfoPool.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    #region 场景相关

    /// <summary>
    /// Same release sequence as OnMemoryWarning; after it, any later request reads its bundle or
    /// resource again.
    /// </summary>
    public void OnSceneChanged()
    {
        foreach (KeyValuePair<string, ResInfo> item in ResInfoPool)
        {
            if (item.Value != null && item.Value.ResBundle != null)
            {
                item.Value.ResBundle.Unload(false);
            }
        }
        ResInfoPool.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    #endregion
}
