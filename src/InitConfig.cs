/*
 * Makes sure the config database exists under persistentDataPath/AssetBundle. When it is missing,
 * the code downloads it from the resource server and decompresses it with LZMA. It then loads the
 * database through DConfig.LoadConfig and invokes the action callback. Update advances the launch
 * once _inited is set and the launcher is in the InitConfig section. A missing download path or a
 * failed download ends the coroutine without setting _inited, so the launch stays in this section.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO;

public class InitConfig : UnityEngine.MonoBehaviour
{
    private bool _inited;
    /// <summary>
    /// Runs after the config is loaded. It must be assigned before Init reaches it, or Invoke
    /// throws on null.
    /// </summary>
    public System.Action action;

    /// <summary>
    /// Holds the download only while Init runs. Every exit after the request is created resets it
    /// to null.
    /// </summary>
    private static WWW m_wwwLoadDB = null;

    void Start()
    {
        LaunchPanel.SetLaunchTips("正在加载配置文件，请稍候");
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        string path1 = Application.persistentDataPath + "/AssetBundle/config.db";


        if (!Directory.Exists(Application.persistentDataPath + "/AssetBundle/"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/AssetBundle/");
        }
        // The download happens only when config.db is absent. An existing file is loaded as it is,
        // and nothing here checks its version.
        if (!File.Exists(path1))
        {
            string szDownloadPath = TCheckResVersion.getServerPath("db/config", ".7z");
            if (string.IsNullOrEmpty(szDownloadPath))
            {
                Debug.LogError("获取config文件失败");
                yield break;
            }
            else
            {

                m_wwwLoadDB = new WWW(szDownloadPath);

                yield return m_wwwLoadDB;

                if (!string.IsNullOrEmpty(m_wwwLoadDB.error))
                {
                    Debug.LogError("HotUpdateManager-->DownLoadDB():下载失败！下载地址:" + szDownloadPath);
                    m_wwwLoadDB = null;
                    yield break;
                }

                // isDone is normally true once the yield returns. The else branch exits without
                // setting _inited.
                if (m_wwwLoadDB.isDone)
                {
                    // The archive is written next to the database and decompressed into config.db,
                    // the same path checked above.
                    File.WriteAllBytes(Application.persistentDataPath + "/AssetBundle/config.7z", m_wwwLoadDB.bytes);

                    TCheckResVersion.DecompressFileLZMA(Application.persistentDataPath + "/AssetBundle/config.7z",
                        Application.persistentDataPath + "/AssetBundle/config.db");
                    Debug.Log("持久化路径：" + Application.persistentDataPath);


                    Debug.Log(string.Format("拷贝完成!路径:{0}", path1));
                    DConfig.LoadConfig();
                    action.Invoke();
                }
                else
                {
                    m_wwwLoadDB = null;
                    yield break;
                }
            }
            m_wwwLoadDB = null;
        }
        else
        {
            DConfig.LoadConfig();
            action.Invoke();
            m_wwwLoadDB = null;
        }
        _inited = true;
    }

    void Update()
    {
        if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.InitConfig)
            {
                _inited = false;
                Debug.Log("InitConfig complate");
                LaunchMng.NextSection(this);
            }
        }
    }
}
