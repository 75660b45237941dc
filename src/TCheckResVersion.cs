/*
 * Startup stage that fetches a JSON version descriptor from the server, retrying every five
 * seconds until a non-empty reply arrives. If the remote app version is above the built-in one, it
 * downloads an Android package and starts its installer. Otherwise it compares ver.txt with the
 * server's resource version. On a mismatch it downloads the server's ".mdb" manifest into the
 * static bundle and directory tables and renames local bundles whose MD5 changed; on a match the
 * local manifest fills the same tables. Update then advances the launcher, and the static path
 * helpers resolve bundle names against those tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Object = UnityEngine.Object;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SevenZip.Compression.LZMA;
using UnityEngine;

public class TCheckResVersion : MonoBehaviour
{
	/// <summary>
	/// Parsed descriptor; every read uses the url, ver or ver_app field of data[0]. It stays null
	/// until LoadVersionCfg succeeds.
	/// </summary>
	public static JObject ver_server;
	static string url = "https://update.example:9879/service?cmd=getmodel&model=ver_yl";

	/// <summary>
	/// Live bundle table keyed by bundle file name including its suffix, filled from table-1
	/// manifest records and read by getServerPath and GetUsePath.
	/// </summary>
	private static Dictionary<string, BundleResInfo> list = new Dictionary<string, BundleResInfo>();
	//存储路径字段，key是路劲的索引
	private static Dictionary<int,BundleResInfo> m_dicDirPathInfo = new Dictionary<int,BundleResInfo>();	//记录远端
	/// <summary>
	/// list_local and dir_local hold the previous manifest only so CompVersion can compare MD5s
	/// against the new one.
	/// </summary>
	private static Dictionary<string, BundleResInfo> list_local= new Dictionary<string, BundleResInfo>();	//本地
	private static Dictionary<int, BundleResInfo> dir_local = new Dictionary<int, BundleResInfo>();			//记录本地


	/// <summary>
	/// Set by CheckVersionSame from ver.txt; LoadLocalVerFileList opens "&lt;this&gt;.mdb".
	/// </summary>
	public static string fileversion_local = string.Empty;//本地访问文件版本号

	private string verapp;
	private bool getinfo_suc = false;
	public bool ver_server_downloaded = false;
	private WaitForSeconds waitForSeconds = new WaitForSeconds(0.1f);

	/// <summary>
	/// Built-in app version; a server ver_app above it sends CompVersion down the reinstall path.
	/// </summary>
	public static int getAppVersion()
	{
	    return 38;
	}
	/// <summary>
	/// Any exception, such as a null descriptor or a missing field, is swallowed and yields an
	/// empty string; getVersion does the same.
	/// </summary>
	static string getDownloadUrl()//地址
	{
		string url = string.Empty;
		try
		{
            url = ver_server["data"][0]["url"].ToString();
		}
		catch (Exception e)
		{
		}

		return url;
	}

	static string getVersion()//本地版本
	{
		string ver = string.Empty;
		try
		{
			ver = ver_server["data"][0]["ver"].ToString();
		}
		catch (Exception e)
		{
		}

		return ver;
	}

	private bool getnewver = false;

	/// <summary>
	/// Output layout is 5 bytes of coder properties, then the 8-byte source length from
	/// BitConverter, then the compressed stream; DecompressFileLZMA reads back exactly this layout.
	/// </summary>
	public static void CompressFileLZMA(string inFile, string outFile)
	{
		var coder = new SevenZip.Compression.LZMA.Encoder();
		FileStream input = new FileStream(inFile, FileMode.Open);
		FileStream output = new FileStream(outFile, FileMode.Create);

		// Write the encoder properties
		coder.WriteCoderProperties(output);

		// Write the decompressed file size.
		output.Write(BitConverter.GetBytes(input.Length), 0, 8);

		// Encode the file.
		coder.Code(input, output, input.Length, -1, null);
		output.Flush();
		output.Close();
		input.Close();
	}

	public static void DecompressFileLZMA(string inFile, string outFile)
	{
		var coder = new SevenZip.Compression.LZMA.Decoder();
		FileStream input = new FileStream(inFile, FileMode.Open);
		FileStream output = new FileStream(outFile, FileMode.Create);

		// Read the decoder properties
		byte[] properties = new byte[5];
		input.Read(properties, 0, 5);

		// Read in the decompress file size.
		byte[] fileLengthBytes = new byte[8];
		input.Read(fileLengthBytes, 0, 8);
		long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

		// Decompress the file.
		coder.SetDecoderProperties(properties);
		coder.Code(input, output, input.Length, fileLength, null);
		output.Flush();
		output.Close();
		input.Close();
	}
    
	// Use this for initialization
	void Start()
	{
		LaunchPanel.SetLaunchTips("正在检测资源版本，请稍候");

		StartCoroutine(CompVersion());
	}

	private IEnumerator ReInstall()
	{
		LaunchPanel.SetLaunchTips("正在安装新版本");

		Dictionary<string, string> header = new Dictionary<string, string>();
		string userAgent =
			"Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/55.0.2883.87 Safari/537.36";
		header.Add("User-Agent", userAgent);

		// For example, ver_app 39 gives "yijian_39.apk", fetched from the descriptor url plus that
		// name and saved under persistentDataPath/data.
		verapp = "yijian_" + ver_server["data"][0]["ver_app"] + ".apk";
		string ver_s = ver_server["data"][0]["url"] + verapp;
		string savePath = Path.Combine(Application.persistentDataPath, "data");
		savePath = Path.Combine(savePath, verapp);
		savePath = savePath.Replace("\\", "/");
		Debug.Log(savePath);
		Debug.Log("newver url :" + ver_s);
		WWW www = new WWW(ver_s, null, header);

		// Polls once per frame so the tip shows integer progress, e.g. progress 0.456 shows 45%.
		while (!www.isDone)
		{
			LaunchPanel.SetLaunchTips("正在下载" + verapp + "进度:" + (int)(www.progress * 100) + "%");
			yield return null;
		}

		// Leaves without setting getnewver, so CompVersion waits five seconds and calls this
		// again.
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(www.error);
			yield break;
		}
		if (!Directory.Exists(Path.GetDirectoryName(savePath)))
		{
			Directory.CreateDirectory(Path.GetDirectoryName(savePath));
			Debug.Log("Created Dir");
		}
		try
		{
			File.WriteAllBytes(savePath, www.bytes);
		}
		catch (Exception e)
		{
			Debug.LogWarning("Failed To Save Data to: " + savePath.Replace("/", "\\"));

			Debug.LogWarning("Error: " + e.Message);
			LaunchPanel.SetLaunchTips("Error Saving Data" + e.Message);
		}

		www.Dispose();
		// This runs and getnewver is set even after a failed save, so the outer loop stops
		// retrying; installApp's result is not checked.
		installApp(savePath, this.verapp);
		getnewver = true;
	}

	/// <summary>
	/// Opens the saved file through an install intent. It builds a content URI from the
	/// "&lt;package&gt;.fileprovider" authority, sets the package-archive MIME type, and adds
	/// new-task and read-grant flags. Any Java-side exception is logged and shown, and the method
	/// returns false.
	/// </summary>
	private bool installApp(string apkPath, string ver)
	{
		bool result = true;
		LaunchPanel.SetLaunchTips("正在安装版本(" + ver + ")");
		Debug.Log("Installing App");
		try
		{
			AndroidJavaClass up = new AndroidJavaClass
				("com.unity3d.player.UnityPlayer");
			AndroidJavaObject context = up.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject packageManager = context.Call<AndroidJavaObject>("getApplicationContext");
			string packagename = packageManager.Call<string>("getPackageName");
			string providerPath = packagename + ".fileprovider";


			AndroidJavaClass intentObj = new AndroidJavaClass("android.content.Intent");
			string ACTION_VIEW = intentObj.GetStatic<string>("ACTION_VIEW");
			AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", ACTION_VIEW);

			int FLAG_ACTIVITY_NEW_TASK = intentObj.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK");
			int FLAG_GRANT_READ_URI_PERMISSION = intentObj.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION");


			AndroidJavaObject fileObj = new AndroidJavaObject("java.io.File", apkPath);
			AndroidJavaClass Uri = new AndroidJavaClass("android.support.v4.content.FileProvider");
			AndroidJavaObject temp = Uri.CallStatic<AndroidJavaObject>("getUriForFile", 
				packageManager, //context
				providerPath, //File_provider的authorities
				fileObj); //file类型的参数



			// The result type is AndroidJavaObject because setDataAndType and addFlags return the
			// Intent itself.
			intent.Call<AndroidJavaObject>("setDataAndType", temp, "application/vnd.android.package-archive");

			intent.Call<AndroidJavaObject>("addFlags", FLAG_ACTIVITY_NEW_TASK);
			intent.Call<AndroidJavaObject>("addFlags", FLAG_GRANT_READ_URI_PERMISSION);

			context.Call("startActivity", intent);
			LaunchPanel.SetLaunchTips("安装成功");
			Debug.Log("Success");
		}
		catch (Exception e)
		{
			Debug.Log("Error: " + e.Message);
			LaunchPanel.SetLaunchTips(e.Message);
			result = false;
		}

		return result;
	}
	/// <summary>
	/// 职责:
	/// 1.获取version服务器级版本号
	/// 2.比对localsave版本号
	/// 3.比对成功则直接加载localsave版本
	/// 4.比对失败下载服务器级版本
	/// 5.重新赋值list 并删除过期文件
	/// </summary>
	/// <returns></returns>
	private IEnumerator CompVersion()
	{
		int count = 0;

		// The first attempt is immediate and later ones wait five seconds; getinfo_suc is set
		// inside LoadVersionCfg.
		while (!getinfo_suc)
		{
			if (count > 0)
			{
				Debug.Log("5秒钟后重新连接");
				yield return new WaitForSeconds(5);
			}

			yield return StartCoroutine(LoadVersionCfg());
			count++;
		}

		// int.Parse throws on a non-numeric ver_app, which ends this coroutine.
		int ver_app_rem = int.Parse(ver_server["data"][0]["ver_app"].ToString());

		if (ver_app_rem > getAppVersion())
		{
			count = 0;

			while (!getnewver)
			{
				if (count > 0)
				{
					LaunchPanel.SetLaunchTips("5秒钟后重新连接");
					yield return new WaitForSeconds(5);
				}

				yield return StartCoroutine(ReInstall());
				count++;
			}
		}
		else
		{
			string path1 = UnityEngine.Application.persistentDataPath + "/ver.txt";
			string path_asset = UnityEngine.Application.persistentDataPath + "/AssetBundle";

			if (!Directory.Exists(path_asset))
			{
				Directory.CreateDirectory(path_asset);
			}

			bool same = CheckVersionSame();

			if (!same)
			{
				LaunchPanel.SetLaunchTips("正在下载版本文件...");
				Debug.Log("版本不相同，需要重新下载版本文件，并删除本地过期文件");
				// Loads the old manifest named by fileversion_local, which CheckVersionSame just
				// set, into the comparison tables.
				LoadLocalVerFileList(list_local, dir_local);

				ver_server_downloaded = false;

				// Retries at once with no delay until a download succeeds.
				while (!ver_server_downloaded)//list里面的是远端的数据
				{
					yield return StartCoroutine(DownloadVerFileList());
				}

				//根据本地里面的数据和新数据对比，删除本地与新的版本不同的文件
				foreach (KeyValuePair<string, BundleResInfo> kv in list)
				{
					// Only bundles in both manifests whose MD5 differs are renamed; new or removed
					// bundles are left alone. The renamed file makes GetUsePath's File.Exists
					// fail, so the bundle is fetched again.
					if (list_local.ContainsKey(kv.Key) && list_local[kv.Key].m_szBundleMDFive != kv.Value.m_szBundleMDFive)
					{
						string src = path_asset + "/" + kv.Value.m_szBundleName;
						string dest = src + ".tobedeleate";

						if (File.Exists(src))
						{
							// File.Move throws when the destination exists, so any earlier renamed
							// copy is removed first.
							if (File.Exists(dest))
							{
								File.Delete(dest);
							}

							File.Move(src, dest);
						}
					}
				}
			}
			else
			{	//当版本相同的情况下，使用本地的设定
				// Versions match, so the local manifest fills the live tables directly.
				LoadLocalVerFileList(list, m_dicDirPathInfo);
			}

			// Only the resource path sets this; after a reinstall Update never advances the
			// launcher.
			_inited = true;
		}
	}

	/// <summary>
	/// Clears list_local whatever tables it fills. A duplicate bundle name is logged and skipped,
	/// but Dictionary.Add throws on a duplicate directory id.
	/// </summary>
	private void LoadLocalVerFileList(Dictionary<string, BundleResInfo> fl, Dictionary<int, BundleResInfo> dirl)
	{
		string list_path = UnityEngine.Application.persistentDataPath + "/" + fileversion_local + ".mdb";
		list_local.Clear();

		if (File.Exists(list_path))
		{
			StreamReader sm = new StreamReader(list_path);
			string totalContent = sm.ReadToEnd();
			// Records end with ';', so the trailing empty piece is dropped by ParseOneLine
			// returning null.
			string[] allLines = totalContent.Split(';');

			for (int j = 0; j < allLines.Length; j++)
			{
				BundleResInfo info = ParseOneLine(allLines[j]);

				if (info != null)
				{
					if (info.m_nTableID == 1)
					{
						if (fl.ContainsKey(info.m_szBundleName))
						{
							Debug.LogError("名字重复" + info.m_szBundleName);
						}
						else
						{
							fl.Add(info.m_szBundleName, info);
						}

					}
					else if (info.m_nTableID == 2)
					{
						dirl.Add(info.m_nDirID, info);   
					}
				}
			}

			sm.Close();
		}
	}

	/// <summary>
	/// 职责:
	/// 1.下载ver_versionid.mdb文件
	/// 2.把versionid写入文件
	/// 3.解析mdb.
	/// </summary>
	/// <returns></returns>
	private IEnumerator DownloadVerFileList()
	{
		// Saves the manifest as "<ver>.mdb" and writes ver into ver.txt, so the next launch's
		// CheckVersionSame and LoadLocalVerFileList find this same file.
		string ver_s = ver_server["data"][0]["ver"].ToString();
		string path1 = UnityEngine.Application.persistentDataPath + "/" + ver_s + ".mdb";
		string verpath = UnityEngine.Application.persistentDataPath + "/ver.txt";
		string url_ver_s = ver_server["data"][0]["url"] + ver_s + ".mdb";

		WWW www = new WWW(url_ver_s);
		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(www.error);
			yield break;
		}

		File.WriteAllBytes(path1, www.bytes);

		www.Dispose();

		// Only the bundle table is cleared; m_dicDirPathInfo keeps earlier entries, and the
		// ContainsKey check below lets the first entry for an id win.
		list.Clear();
		ver_server_downloaded = true;

		File.WriteAllText(verpath, getVersion());
		StreamReader sm = new StreamReader(path1);
		string totalContent = sm.ReadToEnd();
		string[] allLines = totalContent.Split(';');

		for (int i = 0; i < allLines.Length; i++)
		{
			BundleResInfo info = ParseOneLine(allLines[i]);

			if (info != null)
			{
				if (info.m_nTableID == 1)
				{
					if (!list.ContainsKey(info.m_szBundleName))
					{
						list.Add(info.m_szBundleName, info);
					}
					else
					{
						Debug.LogError("文件重复" + info.m_szBundleName);
					}
				}
				else if (info.m_nTableID == 2)
				{
					if (!m_dicDirPathInfo.ContainsKey(info.m_nDirID))
					{
						m_dicDirPathInfo.Add(info.m_nDirID, info);
					}
				}
			}
		}

		sm.Close();
		sm.Dispose();
	}

	//解析成资源文件
	private BundleResInfo ParseOneLine(string line)
	{
		if (line == "\r\n" || line.Trim().Length == 0)
		{
			return null;
		}

		BundleResInfo info = new BundleResInfo();
		string[] tstrArray = line.Split('%');
		// Outside the try, so a missing or non-numeric table id throws to the caller.
		info.m_nTableID = int.Parse(tstrArray[1]);

		try
		{
			if (int.Parse(tstrArray[1]) == 1)
			{
				string[] tstrArray2 = tstrArray[2].Split('#');
				info.m_nTableID = 1;
				info.m_nBundleIndex = int.Parse(tstrArray2[0]);
				info.m_nDirID = int.Parse(tstrArray2[1]);
				info.m_szBundleName = tstrArray2[2];
				info.m_szBundleMDFive = tstrArray2[3];
				info.m_lBundleLength = long.Parse(tstrArray2[4]);
			}
			if (int.Parse(tstrArray[1]) == 2)
			{
				string[] tstrArray3 = tstrArray[2].Replace('\\', '/').Split('#');
				info.m_nTableID = 2;
				info.m_nDirID = int.Parse(tstrArray3[0]);
				info.m_szDirPath = tstrArray3[1];
			}
		}
		catch (Exception e)
		{
			// A field error is only logged; the partly filled info is still returned and stored.
			Debug.LogError("异常！+" + e.Message);
		}

		return info;
	}

	private bool CheckVersionSame()
	{
		bool result = false;

		string path = Application.persistentDataPath + "/ver.txt";

		// Without ver.txt the versions count as different, forcing a full manifest download.
		if (!File.Exists(path))
		{
			result = false;
		}
		else
		{
			StreamReader reader = new StreamReader(path, Encoding.Default);
			string localver = reader.ReadToEnd();
			string serverver = ver_server["data"][0]["ver"].ToString();
			Debug.Log("localver :" + localver);
            fileversion_local = localver;
			Debug.Log("serverver:" + serverver);
			// Both sides are trimmed so surrounding whitespace or a newline in ver.txt does not
			// cause a mismatch.
			result = serverver.Trim() == localver.Trim();
			reader.Close();
		}

		return result;
	}
	/// <summary>
	/// 解析version.config
	/// </summary>
	/// <returns>The version cfg.</returns>
	private IEnumerator LoadVersionCfg()
	{
		// A request error or an empty body leaves getinfo_suc false, so CompVersion retries.
		WWW www = new WWW(url);
		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(www.error);
			yield break;
		}

		string buf = www.text;

		if (buf.Length > 0)
		{
			ver_server = JsonConvert.DeserializeObject(buf) as JObject;
			getinfo_suc = true;
		}

		www.Dispose();
		www = null;
	}

	bool _inited = false;

	/// <summary>
	/// Waits until both the check is done and the launcher is at this section; clearing _inited
	/// makes NextSection fire once.
	/// </summary>
	void Update()
	{
		if (_inited)
		{
			if (LaunchMng.CurSection == LaunchMng.LaunchSection.TCheckResVersion)
			{
				_inited = false;
				Debug.Log("checkresversion complate");
				LaunchMng.NextSection(this);
			}
		}
	}

	internal static string getSavePath()
	{
		return UnityEngine.Application.persistentDataPath + "/AssetBundle/";
	}

	/// <summary>
	/// Strips directories and appends the suffix before lookup, e.g. "ui/main" becomes
	/// "main.assetbundle". The URL is always download url + "MD5Files/" + MD5 + ".assetbundle",
	/// whatever the suffix. An unknown name returns an empty string.
	/// </summary>
	public static string getServerPath(string fileName, string stufix = ".assetbundle")
	{
		fileName = Path.GetFileName(fileName);
		string serverpath = string.Empty;

		try
		{
			string findfilename = fileName + stufix;

			if (list.ContainsKey(findfilename))
			{
				BundleResInfo info = list[fileName + stufix];
				serverpath = getDownloadUrl() + "MD5Files/" + info.m_szBundleMDFive + ".assetbundle";
			}
			else
			{
				Debug.LogError("no file " + findfilename);
			}
		}
		catch (Exception e)
		{
			Debug.Log(e.ToString());
		}

		return serverpath;
	}

	internal static string GetUsePath(string fileName, out string savepath, string stufix = ".assetbundle")
	{
		fileName = Path.GetFileName(fileName);
		StringBuilder path = new StringBuilder();
		savepath = string.Empty;
		string retname = string.Empty;
		string localpath = getSavePath() + fileName + stufix;

		try
		{
			string findfilename = fileName + stufix;

			if (list.ContainsKey(findfilename))
			{
				BundleResInfo i = list[fileName + stufix];
				int dirid = i.m_nDirID;
				string dir = m_dicDirPathInfo[dirid].m_szDirPath;
				dir.Replace("/", string.Empty);

				if (File.Exists(localpath))
				{
					retname = "file://" + localpath;
                }
				else
				{
					savepath = getSavePath() + fileName + stufix;
					retname = getDownloadUrl() + "MD5Files/" + i.m_szBundleMDFive + ".assetbundle";
				}
			}
			else
			{
				Debug.LogError("no file " + findfilename);
			}
		}
		catch (Exception e)
		{
			Debug.Log(e.ToString());
		}

		return retname;
	}
}
