/*
 * Downloads three per-version asset bundles (UrlCfg, DebugInfo and table) from LaunchMng.ResUrl
 * one after another, writes each into the local bundle cache, and then lets the launch move on.
 * Start begins the download coroutine unless the static Inited flag is already set. Update checks
 * that flag every frame and calls LaunchMng.NextSection once the launcher is in the Updating or
 * Start section. A failed download shows a confirm tip whose OK button starts the whole sequence
 * again from the first bundle. CheckVersion also writes Inited, so the two components coordinate
 * through it.
 */
using System.Collections;
using System.IO;
using SHJXCORE;
using UnityEngine;

public class CheckUpdate : MonoBehaviour
{
    /// <summary>
    /// Shared launch flag. It is set here after all three bundles are cached and also set by
    /// CheckVersion.Start. Update clears it when it advances the section.
    /// </summary>
    public static bool Inited = false;

    void Start()
    {
        LaunchPanel.SetLaunchTips("资源更新中，请稍候");
        // When Inited is already true, for example because CheckVersion set it, no download starts
        // and Update moves straight on.
        if (!Inited)
        {
            StartUpdateData();
        }
    }

    void Update()
    {
        if (Inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.Updating ||
                LaunchMng.CurSection == LaunchMng.LaunchSection.Start)
            {
                // Cleared before NextSection so the following frames do not advance the section
                // again.
                Inited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    /// <summary>
    ///     各版本相同的数据更新：地址配置、调试信息、数据表
    /// </summary>
    private void StartUpdateData()
    {
        StartCoroutine(UpdateData());
    }

    IEnumerator UpdateData()
    {
        // Each URL is ResUrl, a slash, the bundle name, an underscore and GameVersion. With ResUrl
        // 'R' and version 'V' the first one is 'R/UrlCfg.assetbundle_V'. The cached copy drops the
        // version suffix.
        var wwwVersion =
            new WWW(string.Format("{0}/UrlCfg.assetbundle_{1}", LaunchMng.ResUrl, LaunchMng.GameVersion));

        yield return wwwVersion;
        if (!string.IsNullOrEmpty(wwwVersion.error))
        {
            // The OK callback is StartUpdateData, so a retry downloads every bundle again,
            // including those already written to the cache.
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "更新失败", "请检查您的网络连接，点击确定后继续游戏",
                ConfirmTipsType.Ok_Button,
                StartUpdateData);
            LogManager.Log(string.Format("更新失败: address:{0}/UrlCfg.assetbundle_{1}", LaunchMng.ResUrl,
                              LaunchMng.GameVersion), LogType.Error);
            yield break;
        }

        Write2Cache(string.Format("{0}Data/UrlCfg.assetbundle", ResourceManager.BundleFilePath), wwwVersion.bytes);

        var wwwDebugInfo =
            new WWW(string.Format("{0}/DebugInfo.assetbundle_{1}", LaunchMng.ResUrl, LaunchMng.GameVersion));

        yield return wwwDebugInfo;
        if (!string.IsNullOrEmpty(wwwDebugInfo.error))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "更新失败", "请检查您的网络连接，点击确定后继续游戏",
                ConfirmTipsType.Ok_Button,
                StartUpdateData);
            LogManager.Log(string.Format("更新失败: address:{0}/DebugInfo.assetbundle_{1}", LaunchMng.ResUrl,
                              LaunchMng.GameVersion), LogType.Error);
            yield break;
        }

        Write2Cache(string.Format("{0}Data/DebugInfo.assetbundle", ResourceManager.BundleFilePath), wwwDebugInfo.bytes);

        var wwwTable =
            new WWW(string.Format("{0}/table.assetbundle_{1}", LaunchMng.ResUrl, LaunchMng.GameVersion));

        yield return wwwTable;
        if (!string.IsNullOrEmpty(wwwTable.error))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "更新失败", "请检查您的网络连接，点击确定后继续游戏",
                ConfirmTipsType.Ok_Button,
                StartUpdateData);
            LogManager.Log(string.Format("更新失败: address:{0}/table.assetbundle_{1}", LaunchMng.ResUrl,
                              LaunchMng.GameVersion), LogType.Error);
            yield break;
        }

        Write2Cache(string.Format("{0}Data/table.assetbundle", ResourceManager.BundleFilePath), wwwTable.bytes);

        // Reached only after all three writes succeed. LoginManager.GameVersion takes the server
        // version, which is the value CheckVersion later compares with LaunchMng.GameVersion.
        Inited = true;
        LoadLocalSetting.UseRaw = false;
        LoginManager.GameVersion = LaunchMng.GameVersion;
    }

    /// <summary>
    /// 把数据保存到本地
    /// </summary>
    private void Write2Cache(string path, byte[] content)
    {
        // Creates the parent directory when it is missing and deletes any existing file first, so
        // each call replaces the previous cached copy.
        var directoryName = Path.GetDirectoryName(path);
        if (!Directory.Exists(directoryName))
        {
            Directory.CreateDirectory(directoryName);
        }

        if (File.Exists(path))
        {
            File.Delete(path);
        }

        File.WriteAllBytes(path, content);
    }
}
