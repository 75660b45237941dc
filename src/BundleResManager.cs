/*
 * Runs a hot update of asset bundles at startup. It parses the version table bundled in
 * StreamingAssets, then downloads the newest table from the CDN and parses that too; each parse
 * fills a different dictionary because a shared flag flips after every parse. Once Update sees
 * both tables parsed, it builds CDN URLs for difference entries whose saved copy is missing or has
 * another MD5, queues them, and downloads them one after another through HttpDownLoad on a
 * background thread. When the queue empties, a flag makes Update load the launch scene, and
 * UpdatePanel shows the count meanwhile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// One instance is expected: Awake publishes it through Instance, and Init reads its callbacks from
/// Instance, so Awake must run before Start.
/// </summary>
public class BundleResManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; UpdatePanel reads progress through it, and it stays null until this component
	/// has woken.
	/// </summary>
	public static BundleResManager Instance;

	/// <summary>
	/// CDN资源服务器的地址
	/// </summary>
	public string m_szCDNRootPath;

	/// <summary>
	/// 项目资源路径上级目录
	/// </summary>
	private string m_szRootPath;

	/// <summary>
	/// 项目路径拼接之后的地址
	/// </summary>
	private string m_szCombinePath;

	/// <summary>
	/// 下载文件保存路径
	/// </summary>
	public string m_szSavePath;

	/// <summary>
	/// 本地测试地址
	/// </summary>
	private string mszLocalTestPath;

	/// <summary>
	/// 主目录下的文件信息
	/// </summary>
	private Dictionary<string, BundleResInfo> m_dicBundleInfo = new Dictionary<string, BundleResInfo>();

	/// <summary>
	/// 目录路径信息
	/// </summary>
	private Dictionary<int, BundleResInfo> m_dicDirPathInfo = new Dictionary<int, BundleResInfo>();

	/// <summary>
	/// 文件缓存表下载之后新的信息
	/// </summary>
	private Dictionary<string, BundleResInfo> m_dicNewBundleInfo = new Dictionary<string, BundleResInfo>();

	/// <summary>
	/// 下载的文件信息字典
	/// </summary>
	private Dictionary<string, BundleResInfo> m_dicDownload = new Dictionary<string, BundleResInfo>();

	/// <summary>
	/// 最终需要下载的文件字典
	/// </summary>
	private Dictionary<string, BundleResInfo> m_dicDifferInfo = new Dictionary<string, BundleResInfo>();

	/// <summary>
	/// 最后下载路径存放列表
	/// </summary>
	private List<string> downloadpath = new List<string>();

	/// <summary>
	/// 存放下载文件名队列，下载完成后推出
	/// </summary>
	public Queue<string> m_qDownload = new Queue<string>();

	/// <summary>
	/// 本地已下载文件列表
	/// </summary>
	private List<string> m_liLocalFileNames = new List<string>();

	/// <summary>
	/// 判断使用的是哪个字典
	/// </summary>
	private bool m_bSelectDic = true;

	/// <summary>
	/// 当前下载的文件名，已下载完置空
	/// </summary>
	public string m_szCurDownloadName = string.Empty;

	/// <summary>
	/// 下载完成的文件列表
	/// </summary>
	public List<string> m_listDownloadFinish = new List<string>();

	/// <summary>
	/// 下载进度
	/// </summary>
	private int nProgress = -1;

	/// <summary>
	/// 期望只跑一次分支
	/// </summary>
	private bool bOneTime = true;

	/// <summary>
	/// 回调
	/// </summary>
	private Action<string> callback;
	/// <summary>
	/// http
	/// </summary>
	private HttpDownLoad http;
	/// <summary>
	/// 更新完成
	/// </summary>
	private bool bUpdateFinish;
	/// <summary>
	/// 计算两个FileDB是否都被解析
	/// </summary>
	private int fileDBCount;
	private bool downloadFinish;
	/// <summary>
	/// 用来存放场景文件是否下载完的字典
	/// </summary>
	private Dictionary<string, bool> m_dicSceneFinished = new Dictionary<string, bool>();
	/// <summary>
	/// 场景文件的队列
	/// </summary>
	private List<string> sceneFilesList = new List<string>();
	/// <summary>
	/// 用于存储下载后的地址
	/// </summary>
	private Queue<string> m_qSceneDownload = new Queue<string>();
	private Action<string> sceneCallBack;

	private bool bDownloadScene;
	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		// Init must come first: it creates the HTTP helper and picks m_szSavePath, which the
		// parsing chain started next relies on.
		Init();
		// Starts the chain from the StreamingAssets table; the chain ends with fileDBCount at 2,
		// which Update watches.
		JudgeLocalFileDBExit();
	}

	/// <summary>
	/// 已经下载的文件个数
	/// </summary>
	public int Progress
	{
		// Starts at -1 and rises once per dequeued URL plus once when the queue is found empty, so
		// it reaches TotalNum when the queue is exhausted; for 3 files it goes -1, 0, 1, 2, then
		// 3.
		get { return nProgress; }
	}

	/// <summary>
	/// 总共需要下载的文件个数
	/// </summary>
	public int TotalNum
	{
		// Counts the URLs added by GetDownloadPath; it is 0 before that runs.
		get { return downloadpath.Count; }
	}


	/// <summary>
	/// 初始化下载地址和保存路径
	/// </summary>
	private void Init() {
		// One helper is reused for every file; HttpDownload starts the next transfer only from the
		// previous one's callback, so the chain keeps one transfer at a time.
		http = new HttpDownLoad();
		sceneCallBack = Instance.DownloadScenes;
		callback = Instance.DownloadBundleFileEx;
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"第一步：Init(初始化)");
		mszLocalTestPath = "D:/n/download/";
		m_szCDNRootPath = "http://cdn.example/game_source/";
		// Mobile builds save under persistentDataPath/AssetBundle/ and other platforms use the
		// fixed local test folder; both end with '/', which CreatFile and the path joins depend on
		// because they concatenate without a separator.
		if (Application.platform == RuntimePlatform.Android)
		{
			m_szSavePath = Application.persistentDataPath + "/AssetBundle/";
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			m_szSavePath = Application.persistentDataPath + "/AssetBundle/";
		}
		else
		{
			m_szSavePath = mszLocalTestPath;
		}

		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, string.Format("CDN:[{0}] Local:[{1}]", m_szCDNRootPath, m_szSavePath));
	}
	
	/// <summary>
	/// 在Load加载界面调用，安卓的公共路径没写入
	/// </summary>
	public void UpdateBundleRes()
	{
		//第一步放在Init()里了
		//第三步
		CompareMd5();
		//第四步
		CreatDownLoadPath();
		//第五步
		DownLoadFormCdn();
	}

	void OnGUI()
	{
	}
	#region 通过文件名反向查找目录
	/// <summary>
	/// 通过文件名反向查找目录
	/// </summary>
	/// <param name="fileName"></param>
	/// <returns></returns>
	public string GetUsePath(string fileName, string stufix = ".assetbundle")
	{
		// The key is the full bundle name as stored in the CDN table: ab0 plus .assetbundle gives
		// ab0.assetbundle.
		string tempFile = fileName + stufix;
		try {
			StringBuilder sb = new StringBuilder();
			// Looks up the CDN table, so this works only after the downloaded version.dat has been
			// parsed; a missing name or directory id throws and lands in the catch.
			int keyID = m_dicNewBundleInfo[tempFile].m_nDirID;
			string path = m_dicDirPathInfo[keyID].m_szDirPath;
			path.Replace("/", string.Empty);
			string s = null;
			// No separator is added between the StreamingAssets root and the directory entry, so
			// the directory text must start with '/'; with directory /ui the result is the
			// StreamingAssets root followed by /ui/ab0.assetbundle.
			s = sb.AppendFormat("{0}{1}/{2}{3}", Application.streamingAssetsPath, path,fileName, stufix).ToString();
			return s;
		} catch (Exception e) {
			Debug.LogError(e + " " + tempFile);
			// Callers get an empty string rather than an exception for unknown bundles.
			return string.Empty;
		}

	}
	#endregion

	/// <summary>
	/// 判断文件是否存在
	/// </summary>
	/// <param name="fullPath">文件路径</param>
	/// <returns></returns>
	private bool JudgeFileExist(string fullPath)
	{
		if (File.Exists(fullPath))
		{
			return true;
		}
		return false;
	}

	#region 解析FileDB

	/// <summary>
	/// 真正的操作
	/// </summary>
	private void ParseFileDB()
	{
		// CreatFile saved the table as m_szSavePath plus version.dat; this reads that file back
		// and, because the first parse flipped the flag, fills m_dicNewBundleInfo.
		ParseDB(m_szSavePath + "/version.dat", "version.dat");
	}
	/// <summary>
	/// 本地有version.dat文件的时候
	/// </summary>
	private void LocalExistOperate()
	{
		ParseFileDB();
		DownloadNewDB();
	}
	/// <summary>
	/// 本地没有version.dat文件
	/// </summary>
	private void LocalUnExistOperate()
	{
		// Reads through WWW because StreamingAssets can sit inside the Android package where File
		// APIs cannot reach; DownloadNewDB runs only once this parse completes.
		StartCoroutine(ParseDBInSA(Application.streamingAssetsPath + "/version.dat", "version.dat", DownloadNewDB));
	}

	/// <summary>
	/// 判断本地FileDB是否存在
	/// </summary>
	/// <returns></returns>
	private void JudgeLocalFileDBExit()
	{
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"第二步：JudgeLocalFileDBExit(判断本地fileDB是否存在，下载，解析)");
		LocalUnExistOperate();
	}
	/// <summary>
	/// 先清空mSavePath下的version文件，删掉再去下载
	/// </summary>
	private void DownloadNewDB()
	{
		//下载前要先清空目标路径下的version，否则会解析两次同名的version文件
		if (JudgeFileExist(m_szSavePath + "/version.dat"))
		{
			File.Delete(m_szSavePath + "/version.dat");
		}
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, "从CDN上下载新的fileDB");
		// CreatFile names the saved file after the last URL segment, version.dat. ParseFileDB runs
		// only after a successful download and write, so a failed download leaves fileDBCount at 1
		// and Update never starts the comparison.
		StartCoroutine(DownloadSingle(m_szCDNRootPath + "/version.dat", m_szSavePath, ParseFileDB));
	}

	/// <summary>
	/// 解析参照表,从StreamingAssets里面拿数据，已经修改测试完成
	/// </summary>
	/// <param name="configPath"></param>
	/// <returns></returns>
	IEnumerator ParseDBInSA(string fileConfigFullPath,string fileName,  Action action = null)
	{
		string url;
		if (Application.platform == RuntimePlatform.Android)
		{
			url = fileConfigFullPath;
		}
		else
		{
			url = "file://" + fileConfigFullPath;
		}
		var www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			yield return 0;
			Debug.LogError("ParseDBInSA()-->Error:" + www.error );
		}
		if (www.isDone)
		{
			var totalContent = www.text;
			// Unlike ParseDB, which reads line by line, this splits the whole text on ';'. Any
			// line break therefore stays at the start of the next record, inside the first '%'
			// field that ParseOneLine never reads.
			var allLines = totalContent.Split(';');
			for (int i = 0; i < allLines.Length; i++)
			{
				ParseOneLine(allLines[i],fileName);
			}
			// The counter and the flag move together: after this first parse fileDBCount is 1, and
			// later records go to m_dicNewBundleInfo.
			fileDBCount++;
			m_bSelectDic = !m_bSelectDic;
			if (action != null)
			{
				action();
			}
		}
	}

	/// <summary>
	/// 解析参照表
	/// </summary>
	/// <param name="configPath"></param>
	/// <returns></returns>
	private void ParseDB(string fileConfigFullPath,string fileName)
	{
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, "解析fileDB");

		StreamReader sr = new StreamReader(fileConfigFullPath, Encoding.Default);
		string line;
		while ((line = sr.ReadLine()) != null)
		{
			// Lines mentioning .dll are ignored entirely, and lines shorter than four characters
			// are skipped as blank.
			if (line.Contains(".dll"))
			{
			}
			else
			{
				if (line.Length < 4)
				{
					continue;
				}
				// Only the last semicolon is cut, so a record ending in #1024; becomes #1024 and
				// its length field parses as a number.
				int lastIndex = line.LastIndexOf(';');
				if (lastIndex > -1)
				{
					//减去最后一个分号
					line = line.Remove(lastIndex);
				}
				ParseOneLine(line,fileName);
			}
		}
		sr.Close();
		// This flip returns the flag to true after the second parse, and fileDBCount reaching 2 is
		// the signal Update waits for.
		m_bSelectDic = !m_bSelectDic;
		fileDBCount++;
	}

	private void ParseOneLine(string line,string fileName)
	{
		// Only a record that is exactly CRLF is dropped here; other malformed records fail to
		// parse below and are logged.
		if (line == "\r\n")
		{ 
			return;
		}
		// Records are accepted only when fileName is version.dat; any other name is ignored
		// without a log.
		if (fileName == "version.dat")
		{
			BundleResInfo info = new BundleResInfo();
			// Fields are '%'-separated, with the table type in the second field. A type 1 record
			// such as x%1%3#2#ab0.assetbundle#<md5>#1024 gives index 3, directory 2, name
			// ab0.assetbundle and length 1024.
			string[] strs = line.Split('%');
			try
			{
				info.m_nTableID = int.Parse(strs[1]);
				if (int.Parse(strs[1]) == 1)
				{
					string[] strs1 = strs[2].Split('#');
					info.m_nTableID = 1;//表类型，〔01.文件索引，02.地址表〕

					info.m_nBundleIndex = int.Parse(strs1[0]);
					info.m_nDirID = int.Parse(strs1[1]);
					info.m_szBundleName = strs1[2];
					info.m_szBundleMDFive = strs1[3];
					info.m_lBundleLength = long.Parse(strs1[4]);

					// m_bSelectDic picks the table: true during the StreamingAssets parse, false
					// during the CDN parse. For a duplicate name the first entry is kept and an
					// error is logged.
					if (m_bSelectDic)
					{
						if (!m_dicBundleInfo.ContainsKey(info.m_szBundleName))
						{
							m_dicBundleInfo.Add(info.m_szBundleName, info);
						}
						else
						{
							Debug.LogError("重复文件：" + info.m_szBundleName);
						}
					}
					else
					{
						if (!m_dicNewBundleInfo.ContainsKey(info.m_szBundleName))
						{
							m_dicNewBundleInfo.Add(info.m_szBundleName, info);
						}
						else
						{
							Debug.LogError("重复文件：" + info.m_szBundleName);
						}
					}
				}
				// Type 2 records map a directory id to a path, with backslashes turned into '/'.
				// Both parses write to the same dictionary, and the first mapping seen for an id
				// is kept.
				if (int.Parse(strs[1]) == 2 && bOneTime)
				{
					string[] strsPath = strs[2].Replace('\\', '/').Split('#');
					info.m_nTableID = 2;
					info.m_nDirID = int.Parse(strsPath[0]);
					info.m_szDirPath = strsPath[1];
					if (!m_dicDirPathInfo.ContainsKey(info.m_nDirID))
					{
						m_dicDirPathInfo.Add(info.m_nDirID, info);
					}
				}
			}
			catch (Exception e)
			{
				// An unparsable number or too few fields loses only this record; parsing continues
				// with the next one.
				Debug.LogError("异常！+" + e.Message);
			}
		}
		
	}
	#endregion

	#region 对比MD5

	private void CompareMd5()
	{
	}

	/// <summary>
	/// 遍历本地保存路径下的全部文件
	/// </summary>
	private void CheckLocalFiles()
	{
		// Walks the save folder and turns each saved file that also appears in the CDN table into
		// a difference entry, which CreatDownLoadPath then checks by MD5.
		Debug.LogError(DebugTool.getTime() + "开始遍历，路径：" + m_szSavePath);
		GetAllFile(m_szSavePath);
	}

	private void addDic(string fileName)
	{
		// Names absent from the CDN table and names already added are ignored, so walking twice
		// adds nothing new.
		if (!m_dicNewBundleInfo.ContainsKey(fileName))
			return;
		if (m_dicDifferInfo.ContainsKey(fileName))
			return;
		BundleResInfo info = m_dicNewBundleInfo[fileName];
		m_dicDifferInfo.Add(fileName, info);
		Debug.LogError(DebugTool.getTime() + "已添加差异文件列表：" + fileName);
	}
	/// <summary>
	/// 递归遍历全部文件
	/// </summary>
	/// <param name="path"></param>
	private void GetAllFile(string path)
	{
		// A path that names a file is accepted but does nothing; only directories are walked.
		if (File.Exists(path))
		{
		}
		else if (Directory.Exists(path))
		{
			DirectoryInfo dir = new DirectoryInfo(path);
			GetAllFile(dir);
		}
		else
		{
			Debug.LogError("路径未找到！");
		}
	}

	private void GetAllFile(DirectoryInfo dir)
	{
		// Matching uses the bare file name, so files with the same name in different subfolders
		// map to one table entry.
		FileInfo[] fis = dir.GetFiles();
		foreach (FileInfo fi in fis)
		{
			addDic(fi.Name);
		}

		DirectoryInfo[] dis = dir.GetDirectories();
		foreach (DirectoryInfo di in dis)
		{
			GetAllFile(di);
		}
	}

	#endregion

	#region 生成需要下载的文件列表

	/// <summary>
	/// 创建下载地址,这里会将本地已有文件和当前解析的文件名对比，如存在相同名称的文件则不用下载
	/// </summary>
	public void CreatDownLoadPath()
	{
        float startTime = Time.realtimeSinceStartup;
	    Debug.LogError(DebugTool.getTime() + "开始比较MD5");
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"第四步：CreatDownLoadPath(生成差异文件的下载地址)");
	    //将有差异的md5文件添加到下载字典里面
        foreach (var path in m_dicDifferInfo.Values)
		{
			// m_szSavePath ends in '/', so this is the saved copy's full path. An entry is queued
			// when the copy is missing or its MD5 differs from the table's; a matching copy is
			// left alone.
			if (JudgeFileExist(m_szSavePath + path.m_szBundleName))
			{
				string curMd5 = GetMDFive(m_szSavePath + path.m_szBundleName);
                Debug.LogError("----------------------------------------------");
                Debug.LogError("文件: " + path.m_szBundleName);
                Debug.LogError("表里的md5: " + path.m_szBundleMDFive);
                Debug.LogError("文件的md5: " + curMd5);
                Debug.LogError("----------------------------------------------");
				// GetMDFive yields lowercase hex, so the table must store MD5s in lowercase for
				// identical files to match.
				if (path.m_szBundleMDFive != curMd5)
				{
					// The directory id comes from the CDN table and needs a type 2 record;
					// otherwise the lookup throws and aborts the whole pass.
					int keyId = m_dicNewBundleInfo[path.m_szBundleName].m_nDirID;
					string dirPath = m_dicDirPathInfo[keyId].m_szDirPath;
					// Directory /ui and name ab0.assetbundle give the CDN root followed by
					// /ui/ab0.assetbundle.
					string savePath = m_szCDNRootPath + dirPath + "/" + path.m_szBundleName;
					path.m_szCDNDownloadPath = savePath;
					// This check lets a second pass run without Add throwing on duplicates.
					if (!m_dicDownload.ContainsKey(path.m_szBundleName))
					{
						m_dicDownload.Add(path.m_szBundleName, path);
					}
				}
				else
				{
				}
			}
			else
			{
				int keyId = m_dicNewBundleInfo[path.m_szBundleName].m_nDirID;
				string dirPath = m_dicDirPathInfo[keyId].m_szDirPath;
				string savePath = m_szCDNRootPath + dirPath + "/" + path.m_szBundleName;
				path.m_szCDNDownloadPath = savePath;
				if (!m_dicDownload.ContainsKey(path.m_szBundleName))
				{
					m_dicDownload.Add(path.m_szBundleName, path);
				}
			}
		}

        float endTime = Time.realtimeSinceStartup;
	    float totalTime = endTime - startTime;
        Debug.LogError(DebugTool.getTime() + "MD5比较完成，用时：" + totalTime);
	}

	/// <summary>
	/// 得到需要下载的文件的路径
	/// </summary>
	public void GetDownloadPath()
	{
	    //遍历最终需要下载的文件列表，然后下载
	    foreach (var path in m_dicDownload.Values)
		{
			// Rebuilds the URL that CreatDownLoadPath stored, again from the CDN table's directory
			// id.
			int keyId = m_dicNewBundleInfo[path.m_szBundleName].m_nDirID;
			string dirPath = m_dicDirPathInfo[keyId].m_szDirPath + "/" + path.m_szBundleName;
                // downloadpath drives TotalNum and the queue drives the transfers, so each URL
                // goes into both once per call.
                downloadpath.Add(m_szCDNRootPath + dirPath);
			m_qDownload.Enqueue(m_szCDNRootPath + dirPath);
        }
        MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, "需要更新的文件数量："+m_qDownload.Count);
	}

	/// <summary>
	/// 生成最终需要下载的CDN地址列表
	/// </summary>
	public void DownLoadFormCdn()
	{
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"第五步：DownLoadFormCND(从CDN上下载差异文件资源)");
        //生成需要下载的文件列表
        GetDownloadPath();
        //从CDN上下载对应的文件
		HttpDownload();
	}
	/// <summary>
	/// 使用2.0的Http下载
	/// </summary>
	private void HttpDownload()
	{
		// Reached on a first call with nothing to download and from the last transfer's callback;
		// the extra increment lets Progress equal TotalNum.
		if (m_qDownload.Count == 0)
		{
			nProgress ++;
			// This can run on HttpDownLoad's worker thread, so it only sets a flag and leaves the
			// scene load to Update on the main thread.
			bUpdateFinish = true;
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"资源更新完成！");
			Debug.LogError("没有需要更新的资源!/资源更新完成!");
			return;
		}
		//开始下载
		string url1 = m_qDownload.Dequeue();
		nProgress++;
		// HttpDownLoad calls back after a success and after a caught failure, so a failed file is
		// skipped rather than stopping the queue; a transfer stopped through Close does not call
		// back.
		http.DownLoad(url1, m_szSavePath, HttpDownload);
	}

	public void DownloadBundleFileEx(string savePath)
	{
		if (m_qDownload.Count == 0)
		{
			bUpdateFinish = true;
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"资源更新完成！");
			Debug.LogError("没有需要更新的资源!/资源更新完成!");
			return;
		}
		//开始下载
		string url1 = m_qDownload.Dequeue();
		// Keeps the leading slash: for a URL ending in /ui/ab0.assetbundle this stores
		// /ab0.assetbundle, and DownloadBundleFile clears it when the file arrives.
		m_szCurDownloadName = url1.Substring(url1.LastIndexOf('/'));
		// callback is this method, so each finished file starts the next one from the same queue;
		// a failed download ends the chain because no callback runs.
		StartCoroutine(DownloadBundleFile(url1, savePath, callback));
	}

	/// <summary>
	/// 下载指定url的的资源
	/// </summary>
	/// <param name="downloadPath"></param>
	public IEnumerator DownloadBundleFile(string downloadPath, string savePath, Action<string> callBack = null)
	{
		Debug.LogError(DateTime.Now.ToString("mm:ss").ToString() + "开始下载文件：" + downloadPath);
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, "下载文件："+downloadPath);
		var www = new WWW(downloadPath);
		// The saved file takes the last URL segment as its name and is written as savePath plus
		// that name.
		string name = downloadPath.Substring(downloadPath.LastIndexOf('/') + 1);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, string.Format("DownloadBundleFile()->Error:{0},文件名：{1}", www.error, downloadPath));
            Debug.LogError(string.Format("DownloadBundleFile()->Error:{0},文件名：{1}", www.error, downloadPath));
			yield break;
		}
		if (www.isDone)
		{
			m_szCurDownloadName = null;
			m_listDownloadFinish.Add(name);
			var bytes = www.bytes;
			CreatFile(bytes, name, savePath, downloadPath);
			// The callback runs only after the write and receives the save folder, not the file
			// path.
			if (callBack != null)
				callBack(savePath);
		}
	}
	
	/// <summary>
	/// 给别人调用的下载
	/// </summary>
	/// <param name="downloadPath"></param>
	public void DownloadSingleEx(string downloadPath, string savePath, Action action = null)
	{
		MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, string.Format("www下载地址：{0}", downloadPath));
		StartCoroutine(DownloadSingle(downloadPath, savePath, action));
	}

	/// <summary>
	/// 通过Coroutine下载文件
	/// </summary>
	/// <param name="downloadPath"></param>
	/// <returns></returns>
	public IEnumerator DownloadSingle(string downloadPath, string savePath, Action action = null)
	{
		Debug.LogError(DateTime.Now.ToString("mm:ss").ToString() + "开始下载文件：" + downloadPath);
		var www = new WWW(downloadPath);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, string.Format("DownSingleFile()->Error:{0},路径：{1}", www.error, downloadPath));
			Debug.LogError(string.Format("DownSingleFile()->Error:{0},文件名：{1}", www.error, downloadPath));
			yield break;
		}
		if (www.isDone)
		{
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, "下载完成！");
			var name = downloadPath.Substring(downloadPath.LastIndexOf('/') + 1);
			m_listDownloadFinish.Add(name);
			var bytes = www.bytes;
			// action runs inside CreatFile after the bytes are written, so it can read the saved
			// file, as ParseFileDB does.
			CreatFile(bytes, name, savePath, downloadPath, action);
			www.Dispose();
			www = null;
		}
	}
	/// <summary>
	/// 存储文件到本地
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="filename"></param>
	private void CreatFile(byte[] bytes, string filename, string saveDirPath, string downloadPath, Action OnDownload = null)
	{
		// saveDirPath must end with '/' because it is joined to the name directly.
		string name = saveDirPath + filename;
		if (!Directory.Exists(saveDirPath))
		{
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate,"创建文件夹：" + saveDirPath);
			Directory.CreateDirectory(saveDirPath);
		}
		Debug.LogError(DateTime.Now.ToString("mm:ss").ToString() + "下载文件成功：" +name);
		// Both branches create or overwrite the file with the whole response; only the write call
		// differs by platform.
		if (Application.platform == RuntimePlatform.Android)
		{
			File.WriteAllBytes(name, bytes);
			MyDebugger.AddLog(E_LOG_TYPE.hotUpdate, string.Format("Android:【{0}】下载、创建完成",filename));
		}
		else
		{
			var info = new FileInfo(name);
			var stream = info.Create();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();
			stream.Dispose();
		}
		if (OnDownload != null)
		{
			OnDownload();
		}
	}
	
	#endregion

	#region JudgeUesOfPath判断优先加载路径
	/// <summary>
	/// 判断优先加载路径示例：DownLoadPath/Name   ResourcesPath/FullName
	/// Name->"ab0"   FullName->"ab0.assetbundle"
	/// </summary>
	/// <param name="fileName"></param>
	/// <returns></returns>
	public string JudgeUesOfPath(string fileName)
	{
		if(m_liLocalFileNames.Contains(fileName))
		{
			return "file://" + Application.persistentDataPath + "/" + fileName;
		}
		return Application.streamingAssetsPath + "/" + fileName;
	}

	#endregion



	/// <summary>
	/// 用来寻找文件路径
	/// </summary>
	/// <param name="dir">给定文件夹名称</param>
	private void CheckFiles(string dir)
	{
		string[] files = Directory.GetFiles(dir);
		for (int i = 0; i < files.Length; i++)
		{
			// Extensions are stripped, so ab0.assetbundle is recorded as ab0, matching what
			// JudgeUesOfPath receives.
			string fileName = Path.GetFileNameWithoutExtension(files[i]);
			m_liLocalFileNames.Add(fileName);
			MyDebugger.AddLog(333, string.Format("第{0}资源，资源名{1}", i, fileName));
		}
	}

	private string GetMDFive(string fileFullName)
	{
		try
		{
			// The hash covers the whole file. Any open or read error is rethrown with this
			// method's name in the message, which aborts CreatDownLoadPath.
			FileStream file = new FileStream(fileFullName, FileMode.Open);
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] retVal = md5.ComputeHash(file);
			file.Close();
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < retVal.Length; i++)
			{
				// x2 gives two lowercase hex digits per byte, 32 characters for an MD5.
				sb.Append(retVal[i].ToString("x2"));
			}
			return sb.ToString();
		}
		catch (Exception ex)
		{
			throw new Exception("GetMDFive() fail,error:" + ex.Message);
		}
	}
	private void Update()
	{
		// Cleared after loading, so the scene switch happens once per finished update.
		if (bUpdateFinish)
		{
			Debug.LogError("更新完成，跳转场景！");
			Application.LoadLevel("LaunchScene");
			bUpdateFinish = false;
		}
		// Setting 3 afterwards makes this a one-shot trigger. It fires on the first frame after
		// the CDN table is parsed, so the comparison and queueing run on the main thread.
		if (fileDBCount == 2)
		{
			UpdateBundleRes();
			fileDBCount = 3;
		}
	}
	public void DownloadScenes(string path)
	{
		// Works through m_qSceneDownload one entry at a time; sceneCallBack points back here, so
		// each finished download starts the next.
		if (m_qSceneDownload.Count == 0)
		{
			Debug.LogError("场景文件下载完成！");
			return;
		}
		string scenePath = m_qSceneDownload.Dequeue();
		string sceneName = scenePath.Substring(scenePath.LastIndexOf('/') + 1);
		//要打开的场景路径
		string scenePathClient = m_szSavePath + sceneName; 
		// Entries missing from the CDN table are logged and skipped by recursing straight to the
		// next one.
		if (!m_dicNewBundleInfo.ContainsKey(sceneName))
		{
			Debug.LogError("不存在文件-->" + sceneName);
			DownloadScenes("");
			return;
		}
		//如果本地没有这个场景文件，直接下载
		if (!File.Exists(scenePathClient))
		{
			StartCoroutine(DownloadBundleFile(scenePath, m_szSavePath, sceneCallBack));
		}
		else if (File.Exists(scenePathClient))
		{
			//如果存在，但MD5不一样，重新下载
			if (!m_dicBundleInfo.ContainsKey(sceneName) || m_dicBundleInfo[sceneName].m_szBundleMDFive != m_dicNewBundleInfo[sceneName].m_szBundleMDFive)
			{
				StartCoroutine(DownloadBundleFile(scenePath, m_szSavePath, sceneCallBack));
			}
			else
			{
				DownloadScenes("");
			}
		}
	}

	public void GetScenePath()
	{
	}
}

/// <summary>
/// 创建fileConfig
/// </summary>
class BundleResInfo
{
	/// <summary>
	/// 表类型，〔01.文件索引，02.地址表〕
	/// </summary>
	public int m_nTableID;
	/// <summary>
	/// 文件索引
	/// </summary>
	public int m_nBundleIndex;
	/// <summary>
	/// 目录ID
	/// </summary>
	public int m_nDirID;

	/// <summary>
	/// 文件名称
	/// </summary>
	public string m_szBundleName;
	/// <summary>
	/// 文件MD5
	/// </summary>
	public string m_szBundleMDFive;
	/// <summary>
	/// 文件长度
	/// </summary>
	public long m_lBundleLength;
	/// <summary>
	/// 目录名称
	/// </summary>
	public string m_szDirPath;
	/// <summary>
	/// 路径ID
	/// </summary>
	public int m_nPathId;
	/// <summary>
	/// 文件缓存地址
	/// </summary>
	public string m_szCDNDownloadPath;
}
/// <summary>
/// 拷贝本地数据库到安卓目录(仅用于测试)
/// </summary>
public class CopyDBToPers
{
	private static WWW m_wwwLoadDB = null;

	/// <summary>
	/// Reads a file from StreamingAssets/db through WWW and writes it into
	/// persistentDataPath/AssetBundle, then calls DConfig.LoadConfig and action.
	/// </summary>
	public static IEnumerator CopyDBToPesis(string szDbName,Action action)
	{
		if (!Directory.Exists(Application.persistentDataPath + "/AssetBundle/"))
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/AssetBundle/");
		}
		string szDownloadPath1 = Application.streamingAssetsPath + "/db/" + szDbName;
		string path1 = Application.persistentDataPath + "/AssetBundle/" + szDbName;
		m_wwwLoadDB = new WWW(szDownloadPath1);
		yield return m_wwwLoadDB;
		if (!string.IsNullOrEmpty(m_wwwLoadDB.error))
		{
			Debug.LogError("HotUpdateManager-->DownLoadDB():下载失败！下载地址:" + szDownloadPath1);
			yield return null;
		}
		if (m_wwwLoadDB.isDone)
		{
			string path = Application.persistentDataPath + "/" + szDbName;
			// Writes the full bytes and replaces any earlier copy; action is invoked without a
			// null check, so callers must pass one.
			File.WriteAllBytes(path1, m_wwwLoadDB.bytes);
			Debug.LogError("持久化路径：" + Application.persistentDataPath);
			Debug.LogError(string.Format("拷贝完成!路径:{0}",path));
			DConfig.LoadConfig();
			action();
		}
	}
}

/// <summary>
/// 用来下载文件的工具类
/// </summary>
public class HttpDownLoad
{
	/// <summary>
	/// Set by Close on the caller's thread and read by the worker loop between 1 KB chunks.
	/// </summary>
	private bool isStop = false;
	private Thread thread;
	/// <summary>
	/// Shared across calls; each DownLoad recomputes it on its worker thread.
	/// </summary>
	private string szFileSuffix;
	private string szTempSuffix = ".temp";
	/// <summary>
	/// 在后台线程断点续传下载文件
	/// </summary>
	/// <param name="url">实际下载地址</param>
	/// <param name="savePath">当前文件平台下保存地址</param>
	/// <param name="callBack">回调函数</param>
	public void DownLoad(string url, string savePath, Action callBack)
	{
		// Each call starts a new thread and resets only the stop flag; progress and isDone keep
		// their last values until this transfer sets them.
		isStop = false;
		thread = new Thread(() => {
			if (!Directory.Exists(savePath))
			{
				Directory.CreateDirectory(savePath);
			}
			//只用来截取文件名含文件格式，不做判重处理，因为断点下载生成的临时文件和下载的实际文件后缀不同
			string szFileName = GetFileInfo(url)[0];
			szFileSuffix = "." + GetFileInfo(url)[1];
			//获得下载文件且未下载完时，生成的临时文件的全路径名
			string tempSaveUrl = savePath + szFileName + szTempSuffix;
			//实际下载文件的全路径名
			string saveUrl = savePath + szFileName + szFileSuffix;
			Debug.LogError(string.Format("开始下载文件：httpUrl:{0},saveUrl{1}",url, saveUrl));
			//本身不存在事先下载好的文件，在这儿留的接口虽然只是删除HotUpdate自己存储的文件
			if (File.Exists(saveUrl))
			{
				// An existing final file is removed so the finished download can be moved into
				// place; the temp file is kept, so a retry resumes from its length.
				File.Delete(saveUrl);
			}
			Debug.LogError("1");
			FileStream fs = new FileStream(tempSaveUrl, FileMode.OpenOrCreate, FileAccess.Write);
			try
			{
				// A 4096-byte temp file against a HEAD length of 10240 seeks to 4096, requests the
				// range from byte 4096 and writes the remaining 6144 bytes, ending with progress
				// 10240/10240 = 1.
				long length = fs.Length;
				long totalLength = GetLength(url);
				Debug.LogError("2");
				// A temp file already at or past the full length counts as complete, and no
				// request is made.
				if (length < totalLength)
				{
					fs.Seek(length, SeekOrigin.Begin);
					HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
					httpWebRequest.AddRange((int)length);
					Stream stream = httpWebRequest.GetResponse().GetResponseStream();
					byte[] bt = new byte[1024];
					int size = stream.Read(bt, 0, bt.Length);
					while (size > 0)
					{
						// Close stops the loop at the next chunk; progress then stays below 1, so
						// the temp file is kept and no callback is made.
						if (isStop)
						{
							break;
						}
						fs.Write(bt, 0, size);
						length += size;
						progress = (float)length / totalLength;
						size = stream.Read(bt, 0, bt.Length);
					}
					stream.Close();
					stream.Dispose();
				}
				else
				{
					progress = 1;
				}

				Debug.LogError("3");
			}
			catch (Exception e)
			{
				Debug.LogError(string.Format("下载失败：{0},{1}", url, e.Message));
				// Failures still call back so the caller's queue moves on; the partial temp file
				// stays for a later resume.
				if (callBack != null)
					callBack();
				return;
			}
			finally
			{
				fs.Close();
				fs.Dispose();
			}
			// Move needs the final name to be free, which the earlier delete ensures.
			if (progress == 1)
			{
				isDone = true;
				File.Move(tempSaveUrl, saveUrl);
				Debug.LogError("4");
				if (callBack != null)
					callBack();
			}
		});
		thread.IsBackground = true;
		thread.Start();
	}
	/// <summary>
	/// 根据URL或得到文件的大小
	/// </summary>
	private long GetLength(string url)
	{
		// A HEAD request returns Content-Length without downloading the body; network errors throw
		// to the caller, which DownLoad catches.
		HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
		httpWebRequest.Method = "HEAD";
		using (HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse)
		{
			return httpWebResponse.ContentLength;
		}
	}

	/// <summary>
	/// Reports a percentage from 0 to 100: 100 when the final .assetbundle exists, otherwise the
	/// .bmp file's size over the HEAD length, so 512 of 2048 bytes gives 25.
	/// </summary>
	public float GetCurrentProgress(string _url, string _fileDirectory, string _fileName)
	{
		string _saveurl = _fileDirectory + "/" + _fileName + ".bmp";
		string _RealFileName = _fileDirectory + "/" + _fileName + ".assetbundle";
		string _downloadUrl = _url + _fileName + ".assetbundle";

		float process = 0;
		if (File.Exists(_RealFileName))//如果文件已经存在，并不会说重新去下载文件
		{
			Debug.Log("cunzai");
			process = 100;
		}
		else
		{
			FileStream fs = new FileStream(_saveurl, FileMode.OpenOrCreate, FileAccess.Read);//使用这个格式创建一个文件
			long length = fs.Length;//获取文件的大小
			long totalLength = GetLength(_downloadUrl);//获取要下载的文件是否存在，且和文件的大小
			Debug.Log(length + "  " + totalLength);
			process = (float)length / (float)totalLength * 100;// 计算文件的大小和要下载的文件的大小的百分比
		}
		return process;
	}

	/// <summary>
	/// 关闭线程
	/// </summary>
	public void Close()
	{
		// Takes effect only inside the read loop of a transfer already running.
		isStop = true;
	}


	/// <summary>
	/// 获取自己存储的文件名及文件的格式(不区分临时还是实际下载文件)
	/// </summary>
	/// <param name="szUrl"></param>
	/// <returns>0：文件名带格式，1：文件格式</returns>
	public string[] GetFileInfo(string szUrl)
	{
		int index = szUrl.LastIndexOf("/");
		// Splits on every dot, so index 0 is the text before the first dot and index 1 the next
		// part; a name without a dot yields a one-element array.
		string[] fileInfo = szUrl.Substring(index + 1).Split('.');//主要是截取到文件长度，不用考虑是temp还是实际文件
		return fileInfo;
	}
	//查看下载进度
	public float progress { get; private set; }
	//下载完成的
	public bool isDone { get; private set; }
}
/// <summary>
/// 进度条工具
/// </summary>
public class UpdatePanel : MonoBehaviour
{
	private UILabel progressLabel;

	void Start()
	{
		// Needs a child named progress that carries a UILabel.
		progressLabel = transform.Find("progress").GetComponent<UILabel>();
	}

	void Update()
	{
		if (progressLabel == null) return;
		// Before the download list is built this shows -1/0; once the queue empties, both numbers
		// match.
		progressLabel.text = string.Format("{0}/{1}", BundleResManager.Instance.Progress, BundleResManager.Instance.TotalNum);
	}
}
