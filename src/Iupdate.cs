/*
 * Declares the contract for a resource updater. A caller obtains an instance from Create, calls
 * Init with a server root URL, a local save root path and a flag for forcing the origin-resource
 * release, and then calls DoWork, which reports the current stage as a WorkRet value. ErrorMSG,
 * CurrentProgress, CurrentFile and CurrentFileURL expose state while work runs, and Dispose ends
 * use of the instance. The static members give fixed file names and path helpers that
 * implementations share.
 */
using UnityEngine;
using System;

public abstract class Iupdate:IDisposable
{
    public enum WorkRet
    {
        WR_NoInit,
        WR_Preparing4Releasing,
        WR_ReleaseOriginRes,
        WR_Preparing4Working,
        WR_Working,
        WR_Error,
        WR_Done,
    };
    public abstract string ErrorMSG { get; } 
    public abstract float CurrentProgress { get; } //返回-1表示不能取得值
    public abstract string CurrentFile { get; }
    public abstract string CurrentFileURL { get; }

    public abstract void Init(string ServerRootURL, string SaveRootPath,bool ForceReleaseOrigin = false);
    public abstract WorkRet DoWork();
    public abstract void Dispose();
    
    protected Iupdate()
    {
    }

    public static string PlatformSubURL { get { return  "android"; } }
    /// <summary>
    /// OriginResourceVerFile and ServerVerFile hold the same file name, so the origin copy and the
    /// server copy of the version list are told apart only by the folder or URL they are read from.
    /// </summary>
    public const string OriginResourceVerFile = "MLDJ.ver.txt"; //原始资源文件
    public const string ServerVerFile = "MLDJ.ver.txt"; //服务端版本文件
    public const string LocalVerFile = "Local.ver.txt"; //已有资源文件

    #region Helper functions and url/path defines
    //here this use url cause of jar: and use path in persistent
    public static string OriginResourcesPathURL { get { return Application.streamingAssetsPath + "/OriginRes"; } }

    /// <summary>
    /// Takes a file path, not a directory path, and ensures that the file's parent directory
    /// exists. CreateDirectory also creates any missing intermediate folders.
    /// </summary>
    public static void MakeSureDir(string FilePath)
    {
        string path = System.IO.Path.GetDirectoryName(FilePath);
        if (!System.IO.Directory.Exists(path))
            System.IO.Directory.CreateDirectory(path);
    }
    public static Iupdate Create()
    {
        // Every instance comes from UpdateManager_MT, so callers depend only on the abstract
        // members.
        return new UpdateManager_MT();
    }

    #endregion

}
