/*
 * Runs a polled resource updater as a state machine: Init picks the starting state and starts a
 * WWW fetch of a version list, and each DoWork call moves it one step and returns the new state.
 * If no local version file exists or ForceReleaseOrigin is set, it first copies every file in the
 * bundled origin list into the save root. It then fetches the server list, compares it with the
 * local list by path, size and MD5, and downloads only the files that differ. After each file is
 * written, the local version file is rebuilt from _LocalFileMap, so an interrupted run keeps its
 * finished files. Callers must call Init, then call DoWork repeatedly until it returns WR_Done or
 * WR_Error.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using com.talneria;
using System;
using System.Security.Cryptography;
/// <summary>
/// Version Info Schema:
/// {
///      Version:xxxx ,
///      [FileList:]
///      [
///        {'Path':xxx.xx ,'Size':xxxx ,'MD5' :xxx ,'Ziped':bool}
///      ]
/// }
/// </summary>

public class UpdateManager : Iupdate
{
    /// <summary>
    /// Current state of the machine. It starts at WR_NoInit, so a DoWork call made before Init
    /// moves straight to WR_Error.
    /// </summary>
    private WorkRet _WorkProgress = WorkRet.WR_NoInit;
    private string _ErrorMSG = null;

    private string _ServerRootURL = null;
    private string _ServerVerURL = null;
    private string _LocalRootPath = null;
    private string _LocalVerPath = null;
    /// <summary>
    /// The temp and backup paths exist for the File.Replace swap in _SaveLocalVerInfo and for the
    /// recovery step in Init.
    /// </summary>
    private string _LocaltmpVerPath = null;
    private string _LocalbckVerPath = null;
    /// <summary>
    /// The single request in flight. Null means nothing is pending, and the file-copying states
    /// take that as the signal to start the next file.
    /// </summary>
    private WWW _www = null;

    private VersionInfo _ServerVerInfo;
    private LocalVersionInfo _LocalVerInfo;
    /// <summary>
    /// Files still to fetch. Both copy loops take them from the end, so a list [A,B,C] is fetched
    /// as C, B, A.
    /// </summary>
    private List<SingFileInfo> _NeedUpdateFile = new List<SingFileInfo>();
    /// <summary>
    /// Files known to be on disk, keyed by path. It is seeded from the local version file and
    /// updated after each successful write, and _SaveLocalVerInfo serialises it.
    /// </summary>
    private Dictionary<string, SingFileInfo> _LocalFileMap = new Dictionary<string, SingFileInfo>();
    /// <summary>
    /// Set each time a file is taken from the queue. CurrentFile and CurrentFileURL read it.
    /// </summary>
    private SingFileInfo _CurrentDownloading;

    public override string ErrorMSG
    {
        get { return _ErrorMSG; }
    }

    public override float CurrentProgress
    {
        // Reports the progress of whatever request is in flight, including the version list
        // fetches, and 0 between requests.
        get { return _www != null ? _www.progress : 0f; }
    }
    public override string CurrentFile
    {
        get
        {
            return _CurrentDownloading.Path;
        }
    }
    public override string CurrentFileURL
    {
        get
        {
            // Built from the server root and PlatformSubURL, the same way WR_Working builds its
            // request.
            return GetFullDownloadURL(_CurrentDownloading.Path);
        }
    }

    public override void Init(string ServerRootURL, string SaveRootPath, bool ForceReleaseOrigin = false)
    {
        try
        {
            _ServerRootURL = ServerRootURL;
            // The server version list sits under the platform subfolder. The local one sits
            // directly under the save root.
            _ServerVerURL = ServerRootURL + "/" + PlatformSubURL + "/MLDJ.ver.txt";
            _LocalRootPath = SaveRootPath;
            _LocalVerPath = SaveRootPath + "/Local.ver.txt";
            _LocaltmpVerPath = _LocalVerPath + ".tmp";
            _LocalbckVerPath = _LocalVerPath + ".bk";

            // File.Replace leaves the previous version file at the .bk path, so when the main file
            // is missing, the backup is the newest complete copy.
            if (!File.Exists(_LocalVerPath) && File.Exists(_LocalbckVerPath))
            {
                //推测上次异常中断，存在一个bak文件，这时候它应当就是正确的
                File.Move(_LocalbckVerPath, _LocalVerPath);
            }

            // An existing local version file skips the origin release. ForceReleaseOrigin makes it
            // copy the bundled files again even when that file exists.
            if (File.Exists(_LocalVerPath) && !ForceReleaseOrigin)
            {
                _WorkProgress = WorkRet.WR_Preparing4Working;
                _www = new WWW(_ServerVerURL);
            }
            else
            {
                _WorkProgress = WorkRet.WR_Preparing4Releasing;
                _www = new WWW(OriginResourcesPathURL + "/MLDJ.ver.txt");
            }
        }
        catch (Exception e)
        {
            // Any failure here leaves the state at WR_Error, so each later DoWork just returns
            // WR_Error.
            _ErrorMSG = "Got Exception in Init() : " + e.Message + " , stack:\n" + e.StackTrace;
            _UpdateLog(_ErrorMSG);
            _WorkProgress = WorkRet.WR_Error;
        }
    }

    /// <summary>
    /// Every exception thrown inside a step, including JSON parse errors and the IOException from
    /// GetFullLocalFilePath, ends in WR_Error with its message kept in ErrorMSG.
    /// </summary>
    public override WorkRet DoWork()
    {
        try
        {
            return _DoWork();
        }
        catch (Exception e)
        {
            _ErrorMSG = "Got Exception:" + e.Message + " , stack:\n" + e.StackTrace;
            _UpdateLog(_ErrorMSG);
            _WorkProgress = WorkRet.WR_Error;
            return WorkRet.WR_Error;
        }
    }

    private WorkRet _DoWork()
    {
        switch (_WorkProgress)
        {
            case WorkRet.WR_NoInit:
                _ErrorMSG = "U must Call Init() Before use DoWork()";
                _UpdateLog(_ErrorMSG);
                _WorkProgress = WorkRet.WR_Error;
                break;
            // Failing to read the bundled origin list is not fatal. The machine falls back to a
            // normal server update.
            case WorkRet.WR_Preparing4Releasing:
                if (_www != null)
                {
                    // The error is checked before isDone. While the request is still loading,
                    // neither branch runs, the state stays the same, and the next call polls
                    // again.
                    if (!string.IsNullOrEmpty(_www.error))
                    {
                        _ErrorMSG = "www load origin ver file fail , Go to Update , error : " + _www.error;
                        _UpdateLog(_ErrorMSG);

                        _www = new WWW(_ServerVerURL);
                        _WorkProgress = WorkRet.WR_Preparing4Working;
                    }
                    else if (_www.isDone)
                    {//release origin res 
                        _ServerVerInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<VersionInfo>(_www.text);
                        foreach (var fi in _ServerVerInfo.FileList)
                        {
                            _NeedUpdateFile.Add(fi);
                        }
                        _WorkProgress = WorkRet.WR_ReleaseOriginRes;
                        // Clearing the request makes WR_ReleaseOriginRes start its first file on
                        // the next call.
                        _www = null;
                    }
                }
                else
                {
                    _ErrorMSG = "www load origin ver file is null , Go to Update";
                    _UpdateLog(_ErrorMSG);
                    _www = new WWW(_ServerVerURL);
                    _WorkProgress = WorkRet.WR_Preparing4Working;
                }
                break;
            case WorkRet.WR_ReleaseOriginRes:
                if (_ServerVerInfo.FileList == null)
                {
                    _ErrorMSG = "Parse Origin Res List Fail , Go to Update";
                    _UpdateLog(_ErrorMSG);

                    _www = new WWW(_ServerVerURL);
                    _WorkProgress = WorkRet.WR_Preparing4Working;
                }
                else
                {
                    // An empty queue means the release is finished. By then the local version file
                    // lists every released file, so the server comparison that follows only
                    // fetches files that differ from them.
                    if (_NeedUpdateFile.Count == 0)
                    {
                        _www = new WWW(_ServerVerURL);
                        _WorkProgress = WorkRet.WR_Preparing4Working;
                    }
                    else
                    {
                        // A new request starts only when none is pending, so each DoWork call
                        // handles at most one file.
                        if (_www == null)
                        {
                            var idx = _NeedUpdateFile.Count - 1;
                            _CurrentDownloading = _NeedUpdateFile[idx];
                            _NeedUpdateFile.RemoveAt(idx);
                            string url = OriginResourcesPathURL + "/" + _CurrentDownloading.Path;
                            _www = new WWW(url);
                        }
                        if (_www.isDone)
                        {
                            if (string.IsNullOrEmpty(_www.error))
                            {
                                string fileFullpath = GetFullLocalFilePath(_CurrentDownloading.Path);
                                MakeSureDir(fileFullpath);

                                // Zipped entries are LZMA-decoded from memory into the target
                                // file. Other entries are written byte for byte.
                                if (_CurrentDownloading.Ziped)//need Extract
                                {
                                    var inStream = new System.IO.MemoryStream(_www.bytes);
                                    if (inStream == null)
                                    {
                                        _ErrorMSG = "Create inStream Fail";
                                        _UpdateLog(_ErrorMSG);
                                    }
                                    else
                                    {
                                        var outStream = System.IO.File.Create(fileFullpath);
                                        if (outStream == null)
                                        {
                                            _ErrorMSG = "Create outStream Fail";
                                            _UpdateLog(_ErrorMSG);
                                        }
                                        else
                                        {
                                            bool bDecode = LzmaCompression.Decode(inStream, outStream);
                                            if (!bDecode)
                                            {
                                                _ErrorMSG = "Decode Error: " + _CurrentDownloading.Path;
                                                _UpdateLog(_ErrorMSG);
                                                inStream.Close();
                                                outStream.Close();
                                                _www = null;
                                                break;
                                            }
                                            else
                                            {
                                                inStream.Close();
                                                outStream.Close();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    File.WriteAllBytes(fileFullpath, _www.bytes);
                                }
                                _www = null;

                                // Recording the file and saving right away keeps it counted as
                                // present if the run stops before the queue is empty.
                                if (_LocalFileMap.ContainsKey(_CurrentDownloading.Path))
                                {
                                    _LocalFileMap[_CurrentDownloading.Path] = _CurrentDownloading;
                                }
                                else
                                {
                                    _LocalFileMap.Add(_CurrentDownloading.Path, _CurrentDownloading);
                                }

                                _SaveLocalVerInfo(false);
                            }
                            else
                            {
                                // A file that fails here is only logged and left out of the map.
                                // The later server comparison then sees it as missing and
                                // downloads it.
                                _ErrorMSG = "load origin res fail : " + _www.url;
                                _UpdateLog(_ErrorMSG);
                                _www = null;
                            }
                        }
                    }
                }
                break;
            case WorkRet.WR_Preparing4Working:
                if (_www != null)
                {
                    if (_www.isDone)
                    {
                        // Unlike in the origin phase, failing to get the server list is fatal.
                        if (!string.IsNullOrEmpty(_www.error))
                        {
                            _ErrorMSG = "An error occurred while downloading VerInfo file : " + _www.error;
                            _UpdateLog(_ErrorMSG);
                            _WorkProgress = WorkRet.WR_Error;
                            break;
                        }

                        string json = _www.text;
                        if (string.IsNullOrEmpty(json))
                        {
                            _ErrorMSG = "Parse ServerVerFile Json Error!";
                            _WorkProgress = WorkRet.WR_Error;
                            break;
                        }
                        _www = null;

                        _ServerVerInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<VersionInfo>(json);

                        // Without a local file, _LocalVerInfo keeps its default value, so its
                        // FileList is null. The check below then queues every server file.
                        if (File.Exists(_LocalVerPath))
                        {
                            json = File.ReadAllText(_LocalVerPath);
                            _LocalVerInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<LocalVersionInfo>(json);
                        }

                        if (_ServerVerInfo.FileList.Length == 0)
                        {
                            _ErrorMSG = "File list in ServerVer is 0! Error!";
                            _WorkProgress = WorkRet.WR_Error;
                            break;
                        }

                        // Both collections are rebuilt from the lists just read, which drops the
                        // map entries added during the origin release.
                        _NeedUpdateFile.Clear();
                        _LocalFileMap.Clear();

                        if (_LocalVerInfo.FileList == null ||
                            _LocalVerInfo.FileList.Length == 0)
                        {//no local info or no compered file
                            foreach (var fi in _ServerVerInfo.FileList)
                            {
                                _NeedUpdateFile.Add(fi);
                            }
                            _WorkProgress = WorkRet.WR_Working;
                        }
                        else
                        {
                            // Dictionary.Add throws on a duplicate path in the local list. DoWork
                            // turns that into WR_Error.
                            foreach (var fi in _LocalVerInfo.FileList)
                            {
                                _LocalFileMap.Add(fi.Path, fi);
                            }
                            foreach (var fi in _ServerVerInfo.FileList)
                            {
                                SingFileInfo localFile;
                                if (_LocalFileMap.TryGetValue(fi.Path, out localFile))
                                {
                                    // A file is skipped only when both size and MD5 match exactly.
                                    // The MD5 comparison is ordinal, so "ab" and "AB" count as
                                    // different and the file is queued. Local-only files stay in
                                    // the map and stay in the saved list.
                                    if (fi.Size == localFile.Size &&
                                        string.CompareOrdinal(fi.MD5, localFile.MD5) == 0)
                                        continue;
                                }
                                _NeedUpdateFile.Add(fi);
                            }
                            _WorkProgress = WorkRet.WR_Working;
                        }

                    }
                }
                else
                {
                    _ErrorMSG = "www is null in WR_Preparing";
                    _UpdateLog(_ErrorMSG);
                    _WorkProgress = WorkRet.WR_Error;
                }
                break;
            case WorkRet.WR_Working:
                if (_www == null)
                {
                    // The last save marks the resources complete. If every file already matched,
                    // the first call in this state goes straight to WR_Done.
                    if (_NeedUpdateFile.Count == 0)
                    {
                        _WorkProgress = WorkRet.WR_Done;
                        _SaveLocalVerInfo(true);
                    }
                    else
                    {
                        var idx = _NeedUpdateFile.Count - 1;
                        _CurrentDownloading = _NeedUpdateFile[idx];
                        _NeedUpdateFile.RemoveAt(idx);
                        _www = new WWW(GetFullDownloadURL(_CurrentDownloading.Path));
                    }
                }
                else
                {//in loading
                    // Any download error stops the whole update, unlike a failed copy during the
                    // origin release.
                    if (!string.IsNullOrEmpty(_www.error))
                    {
                        _ErrorMSG = "Download Fail! URL:" + _www.url + " , error : " + _www.error;
                        _UpdateLog(_ErrorMSG);
                        _WorkProgress = WorkRet.WR_Error;
                        _www = null;
                    }
                    else if (_www.isDone)
                    {
                        string filepath = GetFullLocalFilePath(_CurrentDownloading.Path);
                        MakeSureDir(filepath);

                        if (_CurrentDownloading.Ziped)
                        {
                            // The bytes are wrapped in a stream before the request is dropped, so
                            // the data stays available for decoding.
                            Stream inStream = new MemoryStream(_www.bytes);
                            _www = null;
                            if (inStream == null)
                            {
                                _ErrorMSG = "WWW bytes to MemoryStream Fail : " + _www.url;
                                _UpdateLog(_ErrorMSG);
                                _WorkProgress = WorkRet.WR_Error;
                                break;
                            }

                            Stream outStream = File.Create(filepath); 
                            if (outStream == null)
                            {
                                _ErrorMSG = "Create New File Fail : " + filepath;
                                _UpdateLog(_ErrorMSG);
                                _WorkProgress = WorkRet.WR_Error;
                                break;
                            }

                            bool bDecode = LzmaCompression.Decode(inStream, outStream);
                            inStream.Close();
                            outStream.Close();
                            // When decoding fails, the file is not added to the map, so the saved
                            // list does not count it as present.
                            if (!bDecode)
                            {
                                _ErrorMSG = "Extract File Fail : " + _CurrentDownloading.Path;
                                _UpdateLog(_ErrorMSG);
                                _WorkProgress = WorkRet.WR_Error;
                                break;
                            }
                            inStream = null; outStream = null;
                        }
                        else
                        {
                            File.WriteAllBytes(filepath, _www.bytes);
                            _www = null;
                        }
                        _UpdateLog("Download Suc! File:" + _CurrentDownloading.Path);

                        if (_LocalFileMap.ContainsKey(_CurrentDownloading.Path))
                        {
                            _LocalFileMap[_CurrentDownloading.Path] = _CurrentDownloading;
                        }
                        else
                        {
                            _LocalFileMap.Add(_CurrentDownloading.Path, _CurrentDownloading);
                        }

                        // Saving after each file means a restarted update only fetches what is
                        // still missing or different.
                        _SaveLocalVerInfo(false);
                    }
                }
                break;
            // Terminal states return unchanged. Only a new Init call sets a different state.
            case WorkRet.WR_Error:
            case WorkRet.WR_Done:
                break;
            // Any state value not handled above counts as an error.
            default:
                _ErrorMSG = "Bad WorkRet Value : " + (int)_WorkProgress;
                _WorkProgress = WorkRet.WR_Error;
                break;
        }

        return _WorkProgress;
    }

    /// <summary>
    /// Server file URL in the form root/PlatformSubURL/Path, the same layout as the server version
    /// list.
    /// </summary>
    private string GetFullDownloadURL(string Path)
    {
        string fullpath = _ServerRootURL + "/" + PlatformSubURL + "/" + Path;
        return fullpath;
    }

    private string GetFullLocalFilePath(string Path)
    {
        string fullpath = _LocalRootPath + "/" + Path;
        // Both paths are normalised with GetFullPath so that ".." parts are resolved before the
        // prefix check.
        string rootFull = System.IO.Path.GetFullPath(_LocalRootPath + "/");
        // A trailing separator is forced so that root "/data" does not accept "/data2/x" as a
        // prefix match.
        if (!rootFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) &&
            !rootFull.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
            rootFull += System.IO.Path.DirectorySeparatorChar;
        string fileFull = System.IO.Path.GetFullPath(fullpath);
        // For root "/data" and Path "../x", fileFull is "/x", which does not start with "/data/",
        // so the method throws. The unnormalised path is returned when the check passes.
        if (!fileFull.StartsWith(rootFull, StringComparison.Ordinal))
            throw new IOException("File path is outside the local root: " + Path);
        return fullpath;
    }

    private void _UpdateLog(string text)
    {
        LogManager.Log(text);
    }

    /// <summary>
    /// The stored Version comes from _ServerVerInfo. During the origin release that is the version
    /// of the bundled origin list.
    /// </summary>
    private void _SaveLocalVerInfo(bool bComplete)
    {
        LocalVersionInfo lvInfo;
        lvInfo.CompleteResources = bComplete;
        // Every field of the struct is assigned before it is serialised.
        lvInfo.Version = _ServerVerInfo.Version;

        var kvArrs = new List<SingFileInfo>();
        foreach (var fi in _LocalFileMap.Values)
        {
            kvArrs.Add(fi);
        }
        lvInfo.FileList = kvArrs.ToArray();

        string json = Newtonsoft.Json.JsonConvert.SerializeObject(lvInfo);
        // Once a version file exists, the new JSON goes to the temp file first. File.Replace then
        // swaps it in and moves the previous copy to the .bk path, which Init restores from.
        if (File.Exists(_LocalVerPath))
        {
            File.WriteAllText(_LocaltmpVerPath, json);
            File.Replace(_LocaltmpVerPath, _LocalVerPath, _LocalbckVerPath);
        }
        else
        {
            File.WriteAllText(_LocalVerPath, json);
        }
    }

    /// <summary>
    /// Nothing is released here. A request still in flight is left as it is.
    /// </summary>
    public override void Dispose()
    {
    }
}
