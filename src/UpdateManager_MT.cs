/*
 * Brings the local resource folder up to date with a server in two stages, driven by repeated
 * DoWork calls from the main thread. With no local version file, it first copies every file listed
 * under OriginResourcesPathURL into the local root. It then downloads the server's file list and
 * fetches each file whose size or MD5 differs from the local record. Downloads run in up to three
 * WWW slots on the main thread. Finished bytes pass through a locked queue to a worker thread,
 * which writes or LZMA-decodes each file and rewrites Local.ver.txt. _LocalFileMap and
 * _WWWdoneList are shared by both threads and are only touched under their own locks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.talneria;
using System.Security.Cryptography;
using System.IO;
using System.Threading;

public class UpdateManager_MT : Iupdate, System.IDisposable
{
    /// <summary>
    /// One running download: the WWW request and the list entry it fetches.
    /// </summary>
    private class WWWdo
    {
        public WWW _www;
        public SingFileInfo SFI;
    }
    /// <summary>
    /// A finished download's bytes, handed from the main thread to the worker thread.
    /// </summary>
    private class WWWdone
    {
        public byte[] bytes;
        public SingFileInfo SFI;
    }

    /// <summary>
    /// Queue length at which DoUpdating stops starting downloads until the worker catches up.
    /// </summary>
    private const int _MaxIOthreadWait = 2;

    /// <summary>
    /// The one version-list request in flight for DoBuildReleaseList or DoBuildUpdateList; null
    /// means none has been started yet.
    /// </summary>
    private WWW _SingleWWW;

    private string _ServerRootURL;
    private string _LocalRoot;

    private string _LastErrorMSG;
    private int _ServerResVersion = 0;
    private WorkRet _WorkState = WorkRet.WR_NoInit;

    private Thread _WorkThread = null;

    /// <summary>
    /// Download slots; a null entry is free, so at most three files download at once.
    /// </summary>
    private WWWdo[] _wwwArr = new WWWdo[3];
    /// <summary>
    /// Cleared by Dispose to end both of the worker's loops.
    /// </summary>
    private bool _WorkThreadAlive = true;
    /// <summary>
    /// Set by the worker when it dies on an exception; the next DoWork then turns the state to
    /// WR_Error.
    /// </summary>
    private volatile bool _IOthreadFailed = false;
    /// <summary>
    /// Signalled once per queued file and once by Dispose; the worker sleeps on it when the queue
    /// is empty.
    /// </summary>
    private AutoResetEvent _WorkEvent = new AutoResetEvent(false);
    private Queue<WWWdone> _WWWdoneList = new Queue<WWWdone>();

    /// <summary>
    /// Path to the recorded size and MD5 of each file on disk. It is filled from Local.ver.txt and
    /// by the worker, and compared against in DoBuildUpdateList.
    /// </summary>
    private Dictionary<string, SingFileInfo> _LocalFileMap = new Dictionary<string, SingFileInfo>();
    /// <summary>
    /// Files still to fetch. They are taken from the end, so files start downloading in reverse
    /// list order.
    /// </summary>
    private List<SingFileInfo> _NeedUpdateList = new List<SingFileInfo>();

    public override string ErrorMSG
    {
        get { return _LastErrorMSG; }
    }

    public override float CurrentProgress
    {
        get { return 0f; }
    }

    public override string CurrentFile
    {
        get { return string.Empty; }
    }
    public override string CurrentFileURL
    {
        get { return string.Empty; }
    }

    private void Log(string log)
    {
        _log(log);
    }

    private void Log(string format, object arg0)
    {
        _log(string.Format(format, arg0));
    }

    private void Log(string format, object arg0, object arg1)
    {
        _log(string.Format(format, arg0, arg1));
    }

    private void Log(string format, object arg0, object arg1, object arg2)
    {
        _log(string.Format(format, arg0, arg1, arg2));
    }

    /// <summary>
    /// Every log line also becomes ErrorMSG, so ErrorMSG holds the last message of any kind.
    /// </summary>
    private void _log(string log)
    {
        _LastErrorMSG = log;
        LogManager.Log(log, LogType.System);
    }

    /// <summary>
    /// The worker starts here and waits on _WorkEvent until the first file arrives. If anything
    /// throws, the exception is logged and the state stays WR_NoInit.
    /// </summary>
    public override void Init(string ServerRootURL, string SaveRootPath, bool ForceReleaseOrigin = false)
    {
        try
        {
            _ServerRootURL = ServerRootURL + "/" + Iupdate.PlatformSubURL;
            _LocalRoot = SaveRootPath;

            _WorkState = WorkRet.WR_NoInit;
            _WorkThread = new Thread(IOthreadWork);
            _WorkThread.Start(this);
        }
        catch (System.Exception e)
        {
            Log("Got Exception in Init() , {0}", e.Message);
        }
    }

    /// <summary>
    /// Runs one step of the state machine per call and returns the state reached. WR_Error is not
    /// handled in DoFSM, so it returns false and the state stays WR_Error.
    /// </summary>
    public override WorkRet DoWork()
    {
        try
        {
            if (_IOthreadFailed)
                _WorkState = WorkRet.WR_Error;
            if (!DoFSM(_WorkState))
                _WorkState = WorkRet.WR_Error;
            return _WorkState;
        }
        catch (System.Exception e)
        {
            Log("Got Exception in DoWork() , {0}", e.Message);
            return WorkRet.WR_Error;
        }
    }

    private bool DoFSM(WorkRet WR)
    {
        bool ret = false;
        switch (WR)
        { 
            case WorkRet.WR_NoInit:
                ret = DoInit();
                break;
            case WorkRet.WR_Preparing4Releasing:
                ret = DoBuildReleaseList();
                break;
            case WorkRet.WR_ReleaseOriginRes:
                ret = DoReleaseOriginRes();
                break;
            case WorkRet.WR_Preparing4Working:
                ret = DoBuildUpdateList();
                break;
            case WorkRet.WR_Working:
                ret = DoUpdating();
                break;
            case WorkRet.WR_Done:
                ret = true;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Routing: an existing Local.ver.txt means resources were released before, so its records fill
    /// _LocalFileMap and the state skips straight to building the update list.
    /// </summary>
    private bool DoInit()
    {
        string localVerFile = _LocalRoot + "/Local.ver.txt";
        if (File.Exists(localVerFile))
        {
            this.Log("Has Local Verfile , go to updating");
            _WorkState = WorkRet.WR_Preparing4Working;
            string json = File.ReadAllText(localVerFile);
            var lvInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<LocalVersionInfo>(json);
            lock (_LocalFileMap)
            {
                if (lvInfo.FileList != null)
                {
                    foreach (var fi in lvInfo.FileList)
                    {
                        if (_LocalFileMap.ContainsKey(fi.Path))
                        {
                            _LocalFileMap[fi.Path] = fi;
                        }
                        else
                        {
                            _LocalFileMap.Add(fi.Path, fi);
                        }
                    }
                }
            }
        }
        else
        {
            this.Log("No Local Verfile , go to releasing");
            _WorkState = WorkRet.WR_Preparing4Releasing;
        }
        return true;
    }

    /// <summary>
    /// Called once per DoWork. The first call starts the request and later calls poll it. A failed
    /// request or a parse exception does not stop the update: the release stage is skipped and the
    /// state goes on to building the update list.
    /// </summary>
    private bool DoBuildReleaseList()
    {
        try
        {
            if (_SingleWWW == null)
            {
                var fullurl = OriginResourcesPathURL + "/MLDJ.ver.txt";
                _SingleWWW = new WWW(fullurl);
            }
            else
            {
                if (!_SingleWWW.isDone)
                    return true;

                if (!string.IsNullOrEmpty(_SingleWWW.error))
                {
                    this.Log("www error in DoBuildReleaseList() , url:{0} , error:{1}", _SingleWWW.url, _SingleWWW.error);
                    _WorkState = WorkRet.WR_Preparing4Working;
                    _SingleWWW = null;
                    return true;
                }

                // Every file in the origin list is copied, with no comparison against local files.
                this._NeedUpdateList.Clear();
                var json = _SingleWWW.text;
                VersionInfo verInfo =
                    Newtonsoft.Json.JsonConvert.DeserializeObject<VersionInfo>(json);
                foreach (var fi in verInfo.FileList)
                {
                    _NeedUpdateList.Add(fi);
                }
                this.Log("Build Release List done , Origin Res num:{0} , go to Releasing Origin Res", _NeedUpdateList.Count);
                _WorkState = WorkRet.WR_ReleaseOriginRes;
                _SingleWWW = null;
            }
        }
        catch (System.Exception e)
        {
            Log("Got Exception in DoBuildReleaseList() , {0}", e.Message);
            _WorkState = WorkRet.WR_Preparing4Working;
            _SingleWWW = null;
        }

        return true;
    }

    /// <summary>
    /// Each call frees finished slots, queues their bytes for the worker, and starts at most one
    /// new download. idx ends as the highest free slot. A failed file is only logged, so the
    /// release stage goes on without it.
    /// </summary>
    private bool DoReleaseOriginRes()
    {
        int idx = -1;
        for (int i = 0; i < _wwwArr.Length; ++i)
        {
            var wwwd = _wwwArr[i];
            if (wwwd != null)
            {
                var www = wwwd._www;
                var sinfo = wwwd.SFI;
                if (!www.isDone)
                {
                    continue;
                }
                else
                {
                    _wwwArr[i] = null;
                    idx = i;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Log("www got error in DoReleaseOriginRes , url:{0} , error:{1}", www.url, www.error);
                    }
                    else
                    {
                        PushWWWdone(sinfo, www);
                    }
                }
            }
            else
            {
                idx = i;
            }
        }

        if (idx < 0)
            return true;

        // The stage ends only when the list is empty and no slot is still downloading.
        if (_NeedUpdateList.Count < 1)
        {
            foreach (var w in _wwwArr)
            {
                if (w != null)
                    return true;
            }
            this.Log("Need Release Num == 0 , go to Updating");
            _WorkState = WorkRet.WR_Preparing4Working;
        }
        else
        {
            var eidx = _NeedUpdateList.Count - 1;
            var newSFI = _NeedUpdateList[eidx];
            _NeedUpdateList.RemoveAt(eidx);

            var www = new WWWdo();
            string url = OriginResourcesPathURL + "/" + newSFI.Path;
            www._www = new WWW(url);
            www.SFI = newSFI;
            _wwwArr[idx] = www;
        }
        return true;
    }

    /// <summary>
    /// Unlike the release stage, a failed request or an empty reply is fatal: returning false makes
    /// DoWork set WR_Error.
    /// </summary>
    private bool DoBuildUpdateList()
    {
        if (_SingleWWW == null)
        {
            var fullurl = _ServerRootURL + "/MLDJ.ver.txt";
            _SingleWWW = new WWW(fullurl);
        }
        else
        {
            if (!_SingleWWW.isDone)
                return true;

            if (!string.IsNullOrEmpty(_SingleWWW.error))
            {
                Log("GET Server Verfile fail! www error:{0}", _SingleWWW.error);
                return false;
            }

            if (string.IsNullOrEmpty(_SingleWWW.text))
            {
                Log("server Verfile text is NULL");
                return false;
            }

            // Waits while the worker is busy, so that files it is still storing from the release
            // stage reach _LocalFileMap before the comparison.
            if (_WorkThread.ThreadState == ThreadState.Running)
            {
                Log("Work Thread State:{0} , wait in main thread" , _WorkThread.ThreadState);
                return true;
            }
            if (_NeedUpdateList.Count != 0)
            {
                Log("Why? _NeedUpdateList.Count = {0}", _NeedUpdateList.Count);
            }

            var json = _SingleWWW.text;
            VersionInfo verInfo =
                Newtonsoft.Json.JsonConvert.DeserializeObject<VersionInfo>(json);
            // Kept for _SaveLocalVerInfo. Files saved during the release stage are written with
            // version 0.
            _ServerResVersion = verInfo.Version;
            lock (_LocalFileMap)
            {
                foreach (var fi in verInfo.FileList)
                {
                    SingFileInfo lfi;
                    // A file is skipped only when its path is known and both size and MD5 match.
                    // For example, a local entry with the same MD5 but size 100 against the
                    // server's 120 is downloaded again.
                    if (_LocalFileMap.TryGetValue(fi.Path, out lfi) &&
                        fi.Size == lfi.Size &&
                        fi.MD5 == lfi.MD5)
                    {
                        continue;
                    }
                    _NeedUpdateList.Add(fi);
                }
            }

            Log("build update list done , num:{0}" , _NeedUpdateList.Count);
            _WorkState = WorkRet.WR_Working;
        }
        return true;
    }

    /// <summary>
    /// Same slot handling as DoReleaseOriginRes, except that any failed download is fatal here.
    /// </summary>
    private bool DoUpdating()
    {
        int idx = -1;
        for (int i = 0; i < _wwwArr.Length; ++i)
        {
            var wwwd = _wwwArr[i];
            if (wwwd != null)
            {
                var www = wwwd._www;
                var sinfo = wwwd.SFI;

                if (!www.isDone)
                {
                    continue;
                }
                else
                {
                    _wwwArr[i] = null;
                    idx = i;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Log("www got error in DoReleaseOriginRes , url:{0} , error:{1}", www.url, www.error);
                        return false;
                    }
                    else
                    {
                        PushWWWdone(sinfo, www);
                    }
                }
            }
            else
            {
                idx = i;
            }
        }

        if (idx < 0)
            return true;

        if (_NeedUpdateList.Count > 0)
        {
            //wait IOthread emtpy
            bool bWait = false;
            // Throttle: with two or more files already waiting for the worker, no new download
            // starts this call.
            lock (_WWWdoneList)
            {
                if (_WWWdoneList.Count >= _MaxIOthreadWait)
                    bWait = true;
            }

            if (bWait)
                return true;

            var eidx = _NeedUpdateList.Count - 1;
            var newSFI = _NeedUpdateList[eidx];
            _NeedUpdateList.RemoveAt(eidx);

            var www = new WWWdo();
            string url = _ServerRootURL + "/" + newSFI.Path;
            www._www = new WWW(url);
            www.SFI = newSFI;
            _wwwArr[idx] = www;
        }
        else
        {
            // Done requires, in order, that no slot is downloading, that the worker is not
            // running, and that its queue is empty. Otherwise the next call checks again.
            foreach (var www in _wwwArr)
            {
                if (www != null)
                    return true;
            }

            if (_WorkThread.ThreadState == ThreadState.Running)
            {
                Log("main thread work done , wait for IOthread");
                return true;
            }

            lock (_WWWdoneList)
            {
                if (_WWWdoneList.Count == 0)
                {
                    _WorkState = WorkRet.WR_Done;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The bytes are read from the WWW here on the main thread, so the worker never touches a WWW
    /// object.
    /// </summary>
    private void PushWWWdone(SingFileInfo SFI, WWW www)
    {
        WWWdone d = new WWWdone()
        {
            bytes = www.bytes,
            SFI = SFI
        };
        lock (_WWWdoneList)
        {
            _WWWdoneList.Enqueue(d);
        }
        _WorkEvent.Set();
    }

    /// <summary>
    /// The worker loop. Each wake-up drains the queue one item at a time and takes the lock only
    /// for the dequeue. Any exception ends the thread and sets _IOthreadFailed.
    /// </summary>
    private void IOthreadWork(object param)
    {
        try
        {
            var md5 = MD5.Create();
            while (_WorkThreadAlive)
            {
                _WorkEvent.WaitOne(); // Wait for notification
                while (_WorkThreadAlive)
                {
                    WWWdone d = null;
                    lock (_WWWdoneList)
                    {
                        if(_WWWdoneList.Count > 0)
                            d = _WWWdoneList.Dequeue();
                    }
                    if (d == null)
                        break;
                    string fullpath = _LocalRoot + "/" + d.SFI.Path;
                    // Rejects list paths such as "../x" that would resolve outside the local root.
                    // The file is skipped and not recorded.
                    if (!IsInsideLocalRoot(fullpath))
                    {
                        Log("File path is outside the local root :{0}", d.SFI.Path);
                        continue;
                    }
                    MakeSureDir(fullpath);

                    if (d.SFI.Ziped)//need Extract
                    {
                        System.IO.Stream inStream = new MemoryStream(d.bytes);
                        System.IO.Stream outStream = File.Create(fullpath);
                        bool bDecode = LzmaCompression.Decode(inStream, outStream);
                        outStream.Close();
                        inStream.Close();
                        if (!bDecode)
                        {
                            Log("Decode fail :{0}", fullpath);
                            // The partly written output is removed. Because the file is not
                            // recorded in _LocalFileMap, a later update finds it missing and lists
                            // it again.
                            File.Delete(fullpath);
                            continue;
                        }
                    }
                    else
                    {
                        File.WriteAllBytes(fullpath, d.bytes);
                    }

                    SingFileInfo sfi = d.SFI;

                    // On a mismatch, the record keeps the size and MD5 of the bytes on disk. The
                    // next DoBuildUpdateList then sees them differ from the server's and fetches
                    // the file again.
                    if (DebugInfo.VerifyDownloadAssets)
                    {
                        byte[] filebytes = File.ReadAllBytes(fullpath);
                        long fbLen = filebytes.LongLength;
                        byte[] resByte = md5.ComputeHash(filebytes);
                        string strByte = Utility.Bytes2HEX(resByte);
                        if (fbLen != sfi.Size || strByte != sfi.MD5)
                        {
                            Log("Local file Bad :{0} , Size:{1} , MD5:{2}", fullpath, fbLen, strByte);
                            sfi.Size = fbLen;
                            sfi.MD5 = strByte;
                        }
                    }

                    lock (_LocalFileMap)
                    {
                        if (_LocalFileMap.ContainsKey(sfi.Path))
                        {
                            _LocalFileMap[sfi.Path] = sfi;
                        }
                        else
                        {
                            _LocalFileMap.Add(sfi.Path, sfi);
                        }
                    }

                    // Rewritten after every single file, so an interrupted run keeps records of
                    // everything already stored.
                    this._SaveLocalVerInfo(false);
                }
            }
        }
        catch (System.Exception e)
        {
            Log("Got Exception in IOthreadWork() , {0}", e.Message);
            _IOthreadFailed = true;
        }
    }

    /// <summary>
    /// The root is normalised to end in a separator before the prefix test. For example, root
    /// "/data/res" becomes "/data/res/", so "/data/resX/a" fails and "/data/res/a" passes.
    /// </summary>
    private bool IsInsideLocalRoot(string fullpath)
    {
        string rootFull = Path.GetFullPath(_LocalRoot + "/");
        if (!rootFull.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
            !rootFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            rootFull += Path.DirectorySeparatorChar;
        string fileFull = Path.GetFullPath(fullpath);
        return fileFull.StartsWith(rootFull, StringComparison.Ordinal);
    }

    /// <summary>
    /// Setting the event after clearing the flag wakes a worker blocked in WaitOne, so Join can
    /// return. Any files still queued are not written.
    /// </summary>
    public override void Dispose()
    {
        if (_WorkThread != null)
        {
            _WorkThreadAlive = false;
            _WorkEvent.Set();
            _WorkThread.Join();
            _WorkThread = null;
        }

        if (_WorkEvent != null)
        {
            _WorkEvent.Close();
            _WorkEvent = null;
        }
    }

    /// <summary>
    /// The map is copied under its lock before serialising, so the worker's I/O does not hold the
    /// lock. LocalVersionInfo is filled field by field without a constructor, which the compiler
    /// only allows for a struct.
    /// </summary>
    private void _SaveLocalVerInfo(bool bComplete)
    {
        string lvInfoPath = _LocalRoot + "/Local.ver.txt";
        string tmpPath = lvInfoPath + ".tmp";
        string bckPath = lvInfoPath + ".bk";

        LocalVersionInfo lvInfo;
        lvInfo.CompleteResources = bComplete;
        lvInfo.Version = _ServerResVersion;

        var kvArrs = new List<SingFileInfo>();
        lock (_LocalFileMap)
        {
            foreach (var fi in _LocalFileMap.Values)
            {
                kvArrs.Add(fi);
            }
        }
        lvInfo.FileList = kvArrs.ToArray();

        string json = Newtonsoft.Json.JsonConvert.SerializeObject(lvInfo);

        // An existing file is replaced through a temporary file, and the previous contents are
        // kept as Local.ver.txt.bk.
        if (File.Exists(lvInfoPath))
        {
            File.WriteAllText(tmpPath, json);
            File.Replace(tmpPath, lvInfoPath, bckPath);
        }
        else
        {
            File.WriteAllText(lvInfoPath, json);
        }
    }
}
