/*
 * Loads the bundled URL configuration at launch, records its game version and server address, then
 * builds debug info, loads runtime settings and starts the login music. Start launches the
 * LoadLocalData coroutine, which sets _inited only after every step has finished. Update polls
 * that flag and advances the launch sequence only while it is in the local-data section. The
 * config's version string becomes an integer by removing its dots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LoadLocalSetting : MonoBehaviour
{
    public static bool UseRaw = true;

    private bool _inited = false;
    private int _bundleVersion;
    /// <summary>
    /// Reset to this same value at the start of LoadRawVersionCfg and kept when that load fails or
    /// its text is empty.
    /// </summary>
    private int _rawVersion = 99999;
    private Newtonsoft.Json.Linq.JObject _rawJson;
    private Newtonsoft.Json.Linq.JObject _bundleJson;

    /// <summary>
    /// Cached so the 0.1-second pause in LoadLocalData reuses one wait object instead of creating a
    /// new one.
    /// </summary>
    WaitForSeconds waitForSeconds = new WaitForSeconds(0.1f);

    // Use this for initialization
    void Start()
    {
        LaunchPanel.SetLaunchTips("正在加载本地数据，请稍候");
        StartCoroutine(LoadLocalData());
    }

    // Update is called once per frame
    void Update()
    {
        if (_inited && LaunchMng.CurSection == LaunchMng.LaunchSection.LoadingLocalData)
        {
            // Clearing the flag before NextSection makes the section advance happen once, even
            // though Update runs every frame.
            _inited = false;
            LaunchMng.NextSection(this);
        }
    }

    System.Collections.IEnumerator LoadLocalData()
    {
        // The steps run strictly in order, because each yield waits for the nested coroutine to
        // finish before the next line runs.
        yield return StartCoroutine(LoadVersionCfg());
        yield return StartCoroutine(DebugInfo.Build(false));
        RuntimeSettings.Load();
        yield return waitForSeconds;
        SHJXCORE.SingletonObject<AudioManager>.Instance.PlayBgm("Sounds/LoginScene");
        _inited = true;
    }

    //实际版本
    System.Collections.IEnumerator LoadRawVersionCfg()
    {
        _rawVersion = 99999;
        string loadPath = string.Format("{0}Data/{1}.assetbundle", ResourceManager.RawPath, "UrlCfg");
        WWW www = new WWW(loadPath);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }
        TextAsset textAsset = www.assetBundle.mainAsset as TextAsset;
        string buf = textAsset.text;
        if (buf.Length != 0)
        {
            _rawJson = Newtonsoft.Json.JsonConvert.DeserializeObject(buf) as Newtonsoft.Json.Linq.JObject;
            string version = _rawJson["version"].ToString();
            version = version.Replace(".", string.Empty);
            // For example "1.2.3" becomes "123" and then the integer 123; text that is not numeric
            // after the dots are removed makes Convert.ToInt32 throw.
            _rawVersion = Convert.ToInt32(version);
        }

        // Unload(true) also destroys the TextAsset, whose text has already been read into buf and
        // parsed by this point.
        www.assetBundle.Unload(true);
    }

    //梆定版本
    System.Collections.IEnumerator LoadBundleVersionCfg()
    {
        // Reset to 0 so that a failed or empty load leaves no version from an earlier call behind.
        _bundleVersion = 0;
        string savepath = string.Empty;
        // GetUsePath returns the path to load from and, through savepath, where to write the
        // loaded bytes; an empty savepath skips the write.
        string loadPath = TCheckResVersion.GetUsePath("UrlCfg", out savepath, ".assetbundle");
        WWW www = new WWW(loadPath);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            yield break;
        }

        if (savepath.Length > 0)
        {
            // The raw bytes are written to disk before the bundle is opened and unloaded.
            File.WriteAllBytes(savepath, www.bytes);
        }

        AssetBundle ab = www.assetBundle;
        if(null != ab)
        {
            TextAsset textAsset = ab.mainAsset as TextAsset;
            if (null != textAsset)
            {
                string buf = textAsset.text;
                if (buf.Length != 0)
                {
                    _bundleJson = Newtonsoft.Json.JsonConvert.DeserializeObject(buf) as Newtonsoft.Json.Linq.JObject;
                    string version = _bundleJson["version"].ToString();
                    version = version.Replace(".", string.Empty);
                    _bundleVersion = Convert.ToInt32(version);
                }
            }
            ab.Unload(true);
        }
    }

    System.Collections.IEnumerator LoadVersionCfg()
    {
        Newtonsoft.Json.Linq.JObject jObj = null;
        
        yield return StartCoroutine(LoadBundleVersionCfg());
        jObj = _bundleJson;

        // Reads only the bundle config, and its single serverIp value becomes the URL for the
        // channel, server list, both notices and resources alike.
        LoginManager.GameVersion = jObj["version"].ToString();
        string urlPath = jObj["serverIp"].ToString();

        LaunchMng.ChannelUrl = urlPath;
        LaunchMng.ServerlistUrl = urlPath;
        LaunchMng.SysNoticeUrl = urlPath;
        LaunchMng.GameNoticeUrl = urlPath;
        LaunchMng.ResUrl = urlPath;
    }

}
