/*
 * Loads debug and feature switches from a JSON text asset inside the "DebugInfo" asset bundle and
 * exposes them as static properties. Build is a coroutine: it resolves the bundle path, downloads
 * it with WWW, optionally caches the raw bytes locally, then reads the main TextAsset. Each key
 * present in the JSON overrides its flag. If no asset is found, every flag resets to false. If the
 * download reports an error, nothing changes.
 */
using System.Collections;

using UnityEngine;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class DebugInfo
{
    /// <summary>
    /// Defaults apply until Build finishes; Build then either overrides them key by key or resets
    /// them all.
    /// </summary>
    static bool showFPS = false;

    static bool showRTL = false;
    static bool networkLog = false;
    static bool uploadCrash = false;
    static bool usebundleineditor = false;
    static bool useStrFilter = false;
    static bool settingUpdate = false;

    public static IEnumerator Build(bool raw)
    {
        TextAsset asset = null;
        string savedpath = string.Empty;

        // savedpath receives a local cache path, or stays empty when the bytes should not be
        // saved.
        string path = TCheckResVersion.GetUsePath("DebugInfo", out savedpath, ".assetbundle");
        var www = new WWW(path);

        yield return www;

        // On a download error the coroutine ends and every flag keeps its previous value.
        if (!string.IsNullOrEmpty(www.error))
            yield break;

        if (null != www.assetBundle)
        {
            if (savedpath.Length > 0)
            {
                System.IO.File.WriteAllBytes(savedpath, www.bytes);
            }
            asset = www.assetBundle.mainAsset as TextAsset;
            // Unload(false) frees the bundle but keeps the loaded TextAsset alive, so asset.text
            // can still be read below.
            www.assetBundle.Unload(false);
        }

        if (null != asset)
        {
            // The text must be a JSON object; otherwise the cast throws.
            JObject jObj = (JObject)JsonConvert.DeserializeObject(asset.text);

            // A flag changes only when its key is present; missing keys keep the current value.
            // The JSON key ShowRTT maps to the showRTL field.
            if (null != jObj["ShowFPS"])
                showFPS = jObj["ShowFPS"].ToObject<bool>();

            if (null != jObj["ShowRTT"])
                showRTL = jObj["ShowRTT"].ToObject<bool>();

            if (null != jObj["NetWorkLog"])
                networkLog = jObj["NetWorkLog"].ToObject<bool>();

            if (null != jObj["UploadCrash"])
                uploadCrash = jObj["UploadCrash"].ToObject<bool>();

            if (null != jObj["UseBundleinEditor"])
                usebundleineditor = jObj["UseBundleinEditor"].ToObject<bool>();

            if (null != jObj["UseStrFilter"])
                useStrFilter = jObj["UseStrFilter"].ToObject<bool>();
            if (null != jObj["VerifyDownloadAssets"])
                VerifyDownloadAssets = jObj["VerifyDownloadAssets"].ToObject<bool>();
            if (null != jObj["UseNav4Joystick"])
                UseNav4Joystick = jObj["UseNav4Joystick"].ToObject<bool>();
            if (null != jObj["UseSpawnPool"])
                UseSpawnPool = jObj["UseSpawnPool"].ToObject<bool>();
            if (null != jObj["DisableLog"])
                DisableLog = jObj["DisableLog"].ToObject<bool>();

            if (null != jObj["SettingUpdate"])
                SettingUpdate = jObj["SettingUpdate"].ToObject<bool>();
        }
        else
        {
            // With no bundle or no TextAsset, all eleven flags reset to false.
            showFPS = false;
            showRTL = false;
            networkLog = false;
            uploadCrash = false;
            usebundleineditor = false;
            useStrFilter = false;
            VerifyDownloadAssets = false;
            UseNav4Joystick = false;
            UseSpawnPool = false;
            DisableLog = false;
            SettingUpdate = false;
        }
    }

    public static bool ShowFPS
    {
        get { return showFPS; }
        set { showFPS = value; }
    }

    public static bool ShowRTT
    {
        get { return showRTL; }
        set { showRTL = value; }
    }

    public static bool NetworkLog
    {
        get { return networkLog; }
        set { networkLog = value; }
    }

    public static bool UploadCrash
    {
        get { return uploadCrash; }
        set { uploadCrash = value; }
    }

    /// <summary>
    /// Read-only, so only Build can change this and UseStrFilter.
    /// </summary>
    public static bool UseBundleInEditor
    {
        get { return usebundleineditor; }
    }

    public static bool UseStrFilter
    {
        get { return useStrFilter; }
    }

    public static bool VerifyDownloadAssets
    {
        get;
        private set;
    }
    public static bool UseNav4Joystick
    {
        get;
        private set;
    }
    public static bool UseSpawnPool
    {
        get;
        private set;
    }
    public static bool DisableLog
    {
        get;
        private set;
    }
    public static bool SettingUpdate
    {
        get { return settingUpdate; }
        set { settingUpdate = value; }
    }
}
