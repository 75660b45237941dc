/*
 * Runs a frame-driven resource updater on a Unity component: Update dispatches on currentState
 * every frame, and each On* handler does one step and then sets the next state. On a first run it
 * decompresses a bundled version manifest and the files it lists from streaming assets into
 * persistent data. It then fetches the server's latest version number, downloads and decompresses
 * the server manifest, and compares it with the local one by path, md5 and size. Changed files are
 * downloaded one at a time, checked against their MD5 and decompressed on a thread-pool worker,
 * which reports back only by writing currentState while the machine sits in WS_Waiting. Finally
 * the server manifest becomes the new local manifest and updateDoneCallback fires; the flow starts
 * when currentState is set to WS_Init.
 */
using System;
using Newtonsoft.Json;
using System.IO;
using com.talneria;
using SercurityUtils;
using System.Threading;
using SHJXCORE;
using UnityEngine;

public class UpdateMe : MonoBehaviour
{
	public static void DeleteFile (string file)
	{
		if (File.Exists (file)) 
		{
			File.Delete (file);
		}
	}
	
	public static void MakeDir (string dir)
	{
		if (!Directory.Exists (dir)) 
		{
			Directory.CreateDirectory (dir);
		}
	}
	
	/// <summary>
	/// Creates the parent directory of a file path, not the file itself.
	/// </summary>
	public static void MakeFileDir (string file)
	{
		MakeDir (Path.GetDirectoryName (file));
	}

	/// <summary>
	/// Deletes the directory recursively, contents included; does nothing if it is absent.
	/// </summary>
	public static void DeleteDir (string dir)
	{
		if (Directory.Exists (dir)) 
		{
			Directory.Delete (dir, true);
		}
	}
	
	#region UPDATE
	public const string EXT_TXT					= ".txt";
	public const string EXT_BUNDLE_OBJ			= ".assetbundle";
	public const string EXT_BUNDLE_SCENE		= ".unity3d";
	public const string EXT_SCENE				= ".unity";
	/// <summary>
	/// Path segment under each server version folder that holds the compressed manifest and files.
	/// </summary>
	public const string SUB_DIR_COMPRESSED		= "__Compressed";
	public const string SUB_DIR_NOT_COMPRESSED	= "__NotCompressed";
	public const string LOCAL_VERSION_FILE_NAME = "LocalVersion.txt";
	public const string SERVER_VERSION_FILE_NAME= "ServerVersion.txt";
	public const string FILE_VERSION_ZIP 		= "Version.txt";
	/// <summary>
	/// If local and server version numbers differ by this much or more, the flow goes to
	/// WS_NeedSetup instead of downloading. For example, local 5 and server 100005 differ by
	/// 100000, which triggers it.
	/// </summary>
	public const int    MAX_VERSION_DIFF		= 100000;
	
	public enum WorkState
	{
		WS_None = 0,
		WS_Error = 1,
		WS_Done,
		WS_Waiting,
		
		WS_CheckLocalVersion,
		WS_DecodeOriginalRes,
		
		WS_Init,
		WS_ReadLocalVersionFile,
		WS_DownLoadNewestServerVersion,
		WS_DownLoadNewestVersionFile,
		WS_ReadNewestVersionFile,
		WS_GenUpdateList,
		WS_DownFromUpdateList,
		WS_DecodeFromUpdateList,
		WS_UpdateLocalVersionFile,
		WS_NeedSetup
	}

	/// <summary>
	/// Written both by the main-thread handlers and by the thread-pool worker in Encode_MT.
	/// </summary>
	public WorkState currentState = WorkState.WS_None;
	
	/// <summary>
	/// downloadSize is hasDownloadComplete plus the bytes of the current request.
	/// hasDownloadComplete adds up the manifest sizes of finished files, and downloadSizeTotal adds
	/// up the sizes of all queued files.
	/// </summary>
	private long downloadSize = 0;
	private long downloadSizeTotal = 0;
	private long hasDownloadComplete = 0;
	
	/// <summary>
	/// Set by the worker: the 1-based index of the file being decoded and the length of its list.
	/// </summary>
	private int decodeFileCount = 0;
	private int decodeFileCountTotal = 0;

	/// <summary>
	/// Bytes per second, measured from the growth of downloadSize over one frame.
	/// </summary>
	private float downloadSpeed = 0;
	
	public string LOCAL_VERSION_FILE;
	public string SERVER_VERSION_FILE;

	/// <summary>
	/// Root for all decompressed output; GetDecodeOutputPath rejects any path that resolves outside
	/// it.
	/// </summary>
	public string DECODE_OUTPUT;
	public string STREAMING_ASSETS_PATH;
	
	public delegate void UpdateDoneCallback();
	public UpdateDoneCallback updateDoneCallback;
	
	/// <summary>
	/// One manifest entry. path is used both as the server URL suffix and as the output path, md5
	/// is compared with the hash of the downloaded compressed bytes, and size feeds the progress
	/// totals.
	/// </summary>
	public struct FileInfo
	{
		public string path;
		public string md5;
		public long size;
	}
	
	/// <summary>
	/// Shape of the JSON manifest read from and written to the version files.
	/// </summary>
	public struct VersionInfo
	{
		public int version;
		public string platform;
		public FileInfo[] fileList;
	}
	
	public struct DecodeInfo
	{
		public byte[] bytes;
		public FileInfo fileInfo;
	}
	
	/// <summary>
	/// Carries downloaded bytes held in memory, while DecodeMTParam2 carries entries whose
	/// compressed source lies in streaming assets. finishedState is the state the worker sets after
	/// every file succeeds.
	/// </summary>
	private class DecodeMTParam
	{
		public DecodeInfo[] decodeList;
		public WorkState finishedState;
	}

	private class DecodeMTParam2
	{
		public FileInfo[] decodeList;
		public WorkState finishedState;
	}
	
	private VersionInfo localVersion;
	private VersionInfo serverVersion;
	
	/// <summary>
	/// The head entry stays queued until its download passes the MD5 check, so after an error it is
	/// still at the head.
	/// </summary>
	public System.Collections.Generic.Queue<FileInfo> downLoadQueue = 
		new System.Collections.Generic.Queue<FileInfo>();
	
	public System.Collections.Generic.Queue<DecodeInfo> decodeQueue = 
		new System.Collections.Generic.Queue<DecodeInfo>();

	public static string OriginResourcesPath {
		get {
			return "jar:file://" + Application.streamingAssetsPath;
		}
	}

	/// <summary>
	/// Overwrites outFile with the LZMA-decompressed bytes, creating its directory first, and
	/// returns the decoder's result.
	/// </summary>
	private bool Decode (byte[] bytes, string outFile)
	{
		MakeDir (Path.GetDirectoryName (outFile));
		Stream inStream = new MemoryStream (bytes);
		Stream outStream = File.Create (outFile);
		bool ret = LzmaCompression.Decode (inStream, outStream);
		outStream.Close ();
		inStream.Close ();
		System.GC.Collect ();
		return ret;
	}

	private bool Decode (string from, string to)
	{
		MakeDir (Path.GetDirectoryName (to));
		bool ret = LzmaCompression.Decode (from, to);
		System.GC.Collect ();
		return ret;
	}

	/// <summary>
	/// Joins the relative path onto DECODE_OUTPUT, normalises both, and requires the result to
	/// start with the root plus a separator. With root /data/app, "a/b.assetbundle" gives
	/// /data/app/a/b.assetbundle and passes, "../x" resolves to /data/x and throws, and /data/app2
	/// cannot match thanks to the added separator. The thrown IOException becomes WS_Error in
	/// Encode_MT.
	/// </summary>
	private string GetDecodeOutputPath (string relativePath)
	{
		string target = DECODE_OUTPUT + "/" + relativePath;
		string root = Path.GetFullPath (string.IsNullOrEmpty (DECODE_OUTPUT) ? "/" : DECODE_OUTPUT);
		if (!root.EndsWith (Path.DirectorySeparatorChar.ToString ())) {
			root += Path.DirectorySeparatorChar;
		}
		string full = Path.GetFullPath (target);
		if (!full.StartsWith (root, StringComparison.Ordinal)) {
			throw new IOException ("Resource path is outside the output folder: " + relativePath);
		}
		return target;
	}

	/// <summary>
	/// The single in-flight request shared by the download states. Each state creates it when null
	/// and nulls it on completion or error, so the next state starts a fresh request.
	/// </summary>
	private WWW _WWW;
	
	/// <summary>
	/// Fixed path segment placed after resourceURL in every server URL.
	/// </summary>
	private string Platform {
		get {
			return "Android";
		}
	}
	
	private void Clear ()
	{
		_WWW = null;
		downLoadQueue.Clear ();
		decodeQueue.Clear ();
	}
	
	/// <summary>
	/// Every working path sits under persistentDataPath; whether LOCAL_VERSION_FILE exists later
	/// decides if this is a first run.
	/// </summary>
	private void Awake ()
	{
		LOCAL_VERSION_FILE = Application.persistentDataPath + "/" + LOCAL_VERSION_FILE_NAME;
		SERVER_VERSION_FILE = Application.persistentDataPath + "/" + SERVER_VERSION_FILE_NAME;
		DECODE_OUTPUT = Application.persistentDataPath;
		STREAMING_ASSETS_PATH = Application.streamingAssetsPath;
	}
	
	public void Start ()
	{
	}
	
	/// <summary>
	/// Runs one handler per frame, and since handlers only set the next state, each step runs on a
	/// later frame. WS_Waiting is left only when Encode_MT writes currentState.
	/// </summary>
	public void Update ()
	{
		switch (currentState) {
		case WorkState.WS_None:
			break;
		
		case WorkState.WS_Error:
			OnError ();
			break;

		case WorkState.WS_Done:
			OnDone ();
			break;

		case WorkState.WS_Waiting:
			break;
			
		case WorkState.WS_CheckLocalVersion:
			OnCheckLocalVersion ();
			break;
		case WorkState.WS_DecodeOriginalRes:
			OnDecodeOriginalRes ();
			break;

		case WorkState.WS_Init:
			OnInit ();
			break;
		case WorkState.WS_ReadLocalVersionFile:
			OnReadLocalVersionFile ();
			break;
		case WorkState.WS_DownLoadNewestServerVersion:
			OnDownLoadNewestServerVersion ();
			break;
		case WorkState.WS_DownLoadNewestVersionFile:
			OnDownLoadNewestVersionFile ();
			break;
		case WorkState.WS_ReadNewestVersionFile:
			OnReadNewestVersionFile ();
			break;
		case WorkState.WS_GenUpdateList:
			OnGenUpdateList ();
			break;
		case WorkState.WS_DownFromUpdateList:
			OnDownFromUpdateList ();
			break;
		case WorkState.WS_DecodeFromUpdateList:
			OnDecodeFromUpdateList ();
			break;
		case WorkState.WS_UpdateLocalVersionFile:
			OnUpdateLocalVersionFile ();
			break;
		case WorkState.WS_NeedSetup:
			OnNeedSetup ();
			break;
		default:
			break;
		}

		if (Input.GetKeyDown (KeyCode.T)) {
			currentState = WorkState.WS_Init;
		}
		if (Input.GetKeyDown (KeyCode.Y)) {
			OnDownLoadNewestVersionFile ();
		}
		if (Input.GetKeyDown (KeyCode.U)) {
			OnReadNewestVersionFile ();
		}
		if (Input.GetKeyDown (KeyCode.I)) {
			OnGenUpdateList ();
		}
		if (Input.GetKeyDown (KeyCode.O)) {
			OnGenUpdateList ();
		}
		if (Input.GetKeyDown (KeyCode.P)) {
			Caching.CleanCache ();
		}
	}
	
	/// <summary>
	/// Maps each state to the _CN text of a Config dictionary entry; unknown states give an empty
	/// string.
	/// </summary>
	private string GetStateString ()
	{
		switch (currentState) {
		case WorkState.WS_None:
			return Config.GetDictionary (101103)._CN;
		case WorkState.WS_Error:
			return Config.GetDictionary (101104)._CN;
		case WorkState.WS_Done:
			return Config.GetDictionary (101105)._CN;
		case WorkState.WS_Waiting:
			return Config.GetDictionary (101106)._CN;
		case WorkState.WS_CheckLocalVersion:
			return Config.GetDictionary (101107)._CN;
		case WorkState.WS_DecodeOriginalRes:
			return Config.GetDictionary (101108)._CN;
		case WorkState.WS_Init:
			return Config.GetDictionary (101109)._CN;
		case WorkState.WS_ReadLocalVersionFile:
			return Config.GetDictionary (101110)._CN;
		case WorkState.WS_DownLoadNewestServerVersion:
			return Config.GetDictionary (101111)._CN;
		case WorkState.WS_DownLoadNewestVersionFile:
			return Config.GetDictionary (101112)._CN;
		case WorkState.WS_ReadNewestVersionFile:
			return Config.GetDictionary (101113)._CN;
		case WorkState.WS_GenUpdateList:
			return Config.GetDictionary (101114)._CN;
		case WorkState.WS_DownFromUpdateList:
			return Config.GetDictionary (101115)._CN;
		case WorkState.WS_DecodeFromUpdateList:
			return Config.GetDictionary (101116)._CN;
		case WorkState.WS_UpdateLocalVersionFile:
			return Config.GetDictionary (101117)._CN;
		case WorkState.WS_NeedSetup:
			return Config.GetDictionary (101118)._CN;
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Byte counts show as megabytes with one decimal, so 5242880 shows as 5.0. Speed shows as
	/// whole KB/S below 1024 KB/s and as M/S above it, so 2621440 B/s becomes 2560 KB and shows as
	/// 2.5M/S.
	/// </summary>
	public void OnGUI ()
	{
		string sDownload = Config.GetDictionary (101100)._CN + string.Format ("{0:N1}", downloadSize*1.0f/1024/1024) + "/" + string.Format ("{0:N1}", downloadSizeTotal*1.0f/1024/1024) + "M";
		string sDecode = Config.GetDictionary (101101)._CN + decodeFileCount + "/" + decodeFileCountTotal;
		
		float speed = downloadSpeed/1024f;
		
		string sSpeed = string.Empty;
		
		if (speed < 1024f) {
			sSpeed = Config.GetDictionary (101102)._CN + (int)(speed) + "KB/S";
		} else {
			sSpeed = Config.GetDictionary (101102)._CN + string.Format ("{0:N1}", speed / 1024f) + "M/S";
		}
		
		GUI.Label (new Rect (400, 0, 200, 50), GetStateString ());
		GUI.Label (new Rect (400, 30, 200, 50), sDownload);
		GUI.Label (new Rect (400, 60, 200, 50), sDecode);
		GUI.Label (new Rect (400, 90, 200, 50), Config.GetDictionary (101102)._CN + sSpeed);
	}
	
	/// <summary>
	/// Returns to WS_None before invoking the callback, so a state the callback sets is kept.
	/// </summary>
	private void OnDone ()
	{
		Clear ();
		currentState = WorkState.WS_None;
		if (updateDoneCallback != null) {
			updateDoneCallback ();
		}
		Resources.UnloadUnusedAssets ();
		GC.Collect ();
	}
	
	/// <summary>
	/// No retry: the machine goes idle, and the queues stay filled until OnInit calls Clear.
	/// </summary>
	private void OnError ()
	{
		currentState = WorkState.WS_None;
	}
	
	private void OnInit ()
	{
		Clear ();
		
		MakeDir (Path.GetDirectoryName (LOCAL_VERSION_FILE));
		MakeDir (Path.GetDirectoryName (SERVER_VERSION_FILE));		
		MakeDir (DECODE_OUTPUT);
		
		currentState = WorkState.WS_CheckLocalVersion;
	}
	
	/// <summary>
	/// True when no local manifest existed at check time, which makes OnDecodeOriginalRes extract
	/// the bundled files.
	/// </summary>
	bool bFirst = false;

	/// <summary>
	/// On a first run it hands every local manifest entry to the worker, which reads from
	/// STREAMING_ASSETS_PATH and moves on to WS_DownLoadNewestServerVersion on success. Otherwise
	/// it goes there directly.
	/// </summary>
	private void OnDecodeOriginalRes ()
	{
		if (bFirst) {
			
			if (localVersion.fileList == null || localVersion.fileList.Length == 0) {
				currentState = WorkState.WS_Error;
				return;
			}
			
			DecodeMTParam2 para = new DecodeMTParam2 ();
			para.decodeList = localVersion.fileList;
			para.finishedState = WorkState.WS_DownLoadNewestServerVersion;
			
			ThreadPool.QueueUserWorkItem (new WaitCallback (Encode_MT), para);
			
			currentState = WorkState.WS_Waiting;
			
		} else {
			
			currentState = WorkState.WS_DownLoadNewestServerVersion;
			
		}
	}

	/// <summary>
	/// With no local manifest, the bundled compressed Version.txt is decompressed straight into
	/// LOCAL_VERSION_FILE. A bundled file that File.Exists cannot see leads to WS_Error.
	/// </summary>
	private void OnCheckLocalVersion ()
	{
		string localVersionFile = LOCAL_VERSION_FILE;
		
		if (File.Exists (localVersionFile)) {
			
			bFirst = false;
			
			currentState = WorkState.WS_ReadLocalVersionFile;
			
		} else {
			
			bFirst = true;
			
			string originVersionFile = Application.streamingAssetsPath + "/" + FILE_VERSION_ZIP;
			
			bool streamAssetsFileExist = File.Exists (originVersionFile);
			
			if (streamAssetsFileExist) {
				
				if (!LzmaCompression.Decode (originVersionFile, localVersionFile)) {
					
					currentState = WorkState.WS_Error;
					
				} else {
					
					currentState = WorkState.WS_ReadLocalVersionFile;
					
				}
				
			} else {
			
				currentState = WorkState.WS_Error;
			
			}
			
		}
	}

	/// <summary>
	/// A missing file returns without changing state, so the check repeats every frame. Otherwise
	/// the manifest needs a positive version and a non-empty file list.
	/// </summary>
	private void OnReadLocalVersionFile ()
	{
		if (!File.Exists (LOCAL_VERSION_FILE)) {
			return;
		}
			
		string json = File.ReadAllText (LOCAL_VERSION_FILE);
		localVersion = JsonConvert.DeserializeObject<VersionInfo> (json);
		
		if (localVersion.version <= 0) {
			currentState = WorkState.WS_Error;
		} else {
			if (localVersion.fileList == null || localVersion.fileList.Length <= 0) {
				currentState = WorkState.WS_Error;
			} else {
				currentState = WorkState.WS_DecodeOriginalRes;
			}
		}
	}
	
	/// <summary>
	/// Fetches &lt;resourceURL&gt;/Android/Latest.txt and reads its text as an integer version. An
	/// equal version finishes the run, and any other version within MAX_VERSION_DIFF moves on to
	/// that version's manifest.
	/// </summary>
	private void OnDownLoadNewestServerVersion ()
	{
		if (_WWW == null) {
			string str = "";
			str = DataManager.Instance.resourceURL + "/" + Platform + "/Latest.txt";
			
			_WWW = new WWW (str);
		}
			
		// Checked every frame before isDone, so a failed request ends the step at once.
		if (!string.IsNullOrEmpty (_WWW.error)) {
			currentState = WorkState.WS_Error;
			_WWW = null;
			return;
		}
			
		if (!_WWW.isDone) {
			return;
		}
		
		int refVersion = localVersion.version;
		
		int.TryParse (_WWW.text, out refVersion);
		
		serverVersion.version = refVersion;
		
		if (Mathf.Abs (refVersion - localVersion.version) >= MAX_VERSION_DIFF) {
			currentState = WorkState.WS_NeedSetup;
			_WWW = null;
			return;
		}
		
		if (localVersion.version == serverVersion.version) {
			currentState = WorkState.WS_Done;
		} else {
			currentState = WorkState.WS_DownLoadNewestVersionFile;
		}
		
		_WWW = null;
	}

	private void OnNeedSetup ()
	{
		currentState = WorkState.WS_Done;
	}

	/// <summary>
	/// Downloads &lt;resourceURL&gt;/Android/&lt;version&gt;/__Compressed/Version.txt and
	/// LZMA-decodes the bytes into SERVER_VERSION_FILE.
	/// </summary>
	private void OnDownLoadNewestVersionFile ()
	{
		if (_WWW == null) {
			
			string str = "";
			str = DataManager.Instance.resourceURL + "/" + Platform + "/" + serverVersion.version + "/" + SUB_DIR_COMPRESSED + "/" + FILE_VERSION_ZIP;
			
			_WWW = new WWW (str);
		}
			
		if (!string.IsNullOrEmpty (_WWW.error)) {
			currentState = WorkState.WS_Error;
			_WWW = null;
			return;
		}
			
		if (!_WWW.isDone) {
			return;
		}
			
		if (!Decode (_WWW.bytes, SERVER_VERSION_FILE)) {
			currentState = WorkState.WS_Error;
		} else {
			currentState = WorkState.WS_ReadNewestVersionFile;
		}
		
		_WWW = null;
	}

	/// <summary>
	/// The manifest's own version must equal the number from Latest.txt; only then does it replace
	/// serverVersion, bringing its file list.
	/// </summary>
	private void OnReadNewestVersionFile ()
	{
		if (!File.Exists (SERVER_VERSION_FILE)) {
			currentState = WorkState.WS_Error;
			return;
		}
			
		string json = File.ReadAllText (SERVER_VERSION_FILE);
		VersionInfo serverVer = JsonConvert.DeserializeObject<VersionInfo> (json);
		
		if (serverVer.version != serverVersion.version) {
			currentState = WorkState.WS_Error;
		} else {
			serverVersion = serverVer;
			currentState = WorkState.WS_GenUpdateList;
		}
	}
	
	/// <summary>
	/// A server entry is queued unless some local entry matches its path, md5 and size all at once.
	/// Local entries missing from the server list are left untouched. For example, local {a, X, 10}
	/// against server {a, Y, 12} and {b, Z, 5} queues both files for a total of 17.
	/// </summary>
	private void OnGenUpdateList ()
	{
		if (serverVersion.fileList.Length <= 0) {
			currentState = WorkState.WS_Error;
			return;
		}
		
		downloadSizeTotal = 0;
		downloadSize = 0;
		hasDownloadComplete = 0;
		
		foreach (FileInfo sFile in serverVersion.fileList) {
			
			
			bool bNeedUpdate = true;
			
			foreach (FileInfo cFile in localVersion.fileList) {
				
				if (sFile.path == cFile.path && sFile.md5 == cFile.md5 && sFile.size == cFile.size) {
					bNeedUpdate = false;
				}
				
			}
			
			if (bNeedUpdate == true) {
				downLoadQueue.Enqueue (sFile);
				downloadSizeTotal += sFile.size;
			}
		}

		currentState = WorkState.WS_DownFromUpdateList;
	}

	/// <summary>
	/// Downloads only the queue head, from the same versioned __Compressed folder as the manifest.
	/// </summary>
	private void OnDownFromUpdateList ()
	{
		if (downLoadQueue.Count <= 0) {
			
			currentState = WorkState.WS_DecodeFromUpdateList;
			
		} else {
			
			if (_WWW == null) {
				
				FileInfo sFile = downLoadQueue.Peek ();
				
				string str = DataManager.Instance.resourceURL + "/" + Platform + "/" + serverVersion.version + "/" + SUB_DIR_COMPRESSED + "/" + sFile.path;
				
				_WWW = new WWW (str);
			}
			
			if (!string.IsNullOrEmpty (_WWW.error)) {
				currentState = WorkState.WS_Error;
				_WWW = null;
				return;
			}
			
			// Speed is the bytes gained this frame divided by the frame time; 16384 bytes in 0.016
			// s gives 1024000 B/s.
			long backDownloadSize = downloadSize;
			
			downloadSize = hasDownloadComplete + _WWW.bytesDownloaded;
			
			downloadSpeed = (float)(downloadSize - backDownloadSize) / Time.deltaTime;
			
			if (!_WWW.isDone) {
				return;
			}
			
			DecodeInfo dInfo;
			dInfo.bytes = _WWW.bytes;
			dInfo.fileInfo = downLoadQueue.Peek ();
			
			// The hash covers the compressed bytes as downloaded, before decoding.
			if (MD5.HashBytes (dInfo.bytes) != dInfo.fileInfo.md5) {
				currentState = WorkState.WS_Error;
				_WWW = null;
				return;
			}
			
			// Progress grows by the manifest size, not by the count of bytes received.
			hasDownloadComplete += dInfo.fileInfo.size;
			
			downLoadQueue.Dequeue ();
			
			decodeQueue.Enqueue (dInfo);
			
			_WWW = null;
			
			// Moves on in the same frame the last file finishes instead of waiting for the next
			// frame's empty check.
			if (downLoadQueue.Count <= 0) {
				currentState = WorkState.WS_DecodeFromUpdateList;
			}

		}
	}

	/// <summary>
	/// Passes a snapshot of every downloaded file to the worker, which moves to
	/// WS_UpdateLocalVersionFile on success. The queue itself is emptied later by Clear.
	/// </summary>
	private void OnDecodeFromUpdateList ()
	{
		if (decodeQueue.Count <= 0) {
			
			currentState = WorkState.WS_UpdateLocalVersionFile;
			
		} else {
			
			DecodeMTParam para = new DecodeMTParam ();
			para.decodeList = decodeQueue.ToArray ();
			para.finishedState = WorkState.WS_UpdateLocalVersionFile;
			
			ThreadPool.QueueUserWorkItem (new WaitCallback (Encode_MT), para);
			
			currentState = WorkState.WS_Waiting;
			
		}
	}
	
	/// <summary>
	/// Runs on a thread-pool thread and branches on the parameter's type. It stops at the first
	/// failing file, leaving earlier outputs written, and any exception, including a rejected
	/// output path, sets WS_Error.
	/// </summary>
	private void Encode_MT (object o)
	{
		try {
			
			if (o == null) {
				return;
			}
			
			if (o is DecodeMTParam) {
				
				DecodeMTParam para = o as DecodeMTParam;
				decodeFileCountTotal = para.decodeList.Length;
				for (int i = 0; i < para.decodeList.Length; ++i) {
					decodeFileCount = i + 1;
					DecodeInfo DInfo = para.decodeList [i];
					string decodeOut = GetDecodeOutputPath (DInfo.fileInfo.path);
					if (!Decode (DInfo.bytes, decodeOut)) {
						currentState = WorkState.WS_Error;
						return;
					}
				}
				currentState = para.finishedState;
				
			} else if (o is DecodeMTParam2) {
				
				DecodeMTParam2 para = o as DecodeMTParam2;
				decodeFileCountTotal = para.decodeList.Length;
				for (int i = 0; i < para.decodeList.Length; ++i) {
					decodeFileCount = i + 1;
					FileInfo DInfo = para.decodeList [i];
					string from = STREAMING_ASSETS_PATH + "/" + DInfo.path;
					string to = GetDecodeOutputPath (DInfo.path);
					if (!Decode (from, to)) {
						currentState = WorkState.WS_Error;
						return;
					}
				}
				currentState = para.finishedState;
				
			}
			
		} catch (Exception) {
			 currentState = WorkState.WS_Error;
		}
	}

	/// <summary>
	/// Runs only after every decode succeeded, so a failed update keeps the old manifest and the
	/// next run compares against it again.
	/// </summary>
	private void OnUpdateLocalVersionFile ()
	{
		string meta = JsonConvert.SerializeObject (serverVersion);
		File.WriteAllText (LOCAL_VERSION_FILE, meta);
		currentState = WorkState.WS_Done;
	}
	
	#endregion
}
