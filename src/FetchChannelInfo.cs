/*
 * Downloads the channel JSON from LaunchMng.ChannelUrl and uses the entry for the current game
 * version to fill in the launcher's server-list, notice, resource, download and payment URLs and
 * the server version. Start sends the request through BestHTTP. Its callback parses the text and
 * sets _inited on success; otherwise it shows a confirm tip whose OK button sends the request
 * again. Update checks _inited and advances the launch while the launcher is in the
 * FetchingChannelInfo section. A WWW-based coroutine with the same parse-and-retry logic is also
 * defined.
 */
using UnityEngine;
using WWW = UnityEngine.WWW;

using BestHTTP;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Log = UnityEngine.Debug;

public class FetchChannelInfo : MonoBehaviour
{
    /// <summary>
    /// Set by the request callback when parsing succeeds. Update clears it when it advances, so
    /// NextSection runs once.
    /// </summary>
    private bool _inited;

     void Start()
    {
        LaunchPanel.SetLaunchTips("正在获取渠道信息，请稍候");
        GetChannelInfoFromUrl();
    }

    void Update()
    {
        if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.FetchingChannelInfo)
            {
                _inited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    private void GetChannelInfoFromUrl()
    {
        // The two boolean arguments are BestHTTP's isKeepAlive and disableCache, so the connection
        // is not kept alive and the response is not cached.
        var httpRequest = new HTTPRequest(new System.Uri(LaunchMng.ChannelUrl), HTTPMethods.Get, false, true,
                                          delegate(HTTPRequest req, HTTPResponse resp)
                                          {
                                              switch (req.State)
                                              {
                                                  case HTTPRequestStates.Finished:
                                                      if (resp.IsSuccess)
                                                      {
                                                          if (ParseChannelInfo(resp.DataAsText))
                                                          {
                                                              _inited = true;
                                                          }
                                                      }
                                                      // Reached both for a non-success status and for text
                                                      // that fails to parse. In both cases the retry tip
                                                      // is shown.
                                                      if (!_inited)
                                                      {
                                                          UnityEngine.Debug.LogError("渠道信息异常1");
                                                          TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                              "渠道信息错误", "请检查您的网络连接，点击确定后继续游戏",
                                                              ConfirmTipsType.Ok_Button,
                                                              GetChannelInfoFromUrl);
                                                      }

                                                      break;
                                                  // Timeouts get the same retry tip as any other state
                                                  // handled by the default branch below.
                                                  case HTTPRequestStates.ConnectionTimedOut:
                                                      UnityEngine.Debug.LogError("渠道信息异常11");
                                                      TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                          "未找到渠道信息", "请检查您的网络连接，点击确定后继续游戏",
                                                          ConfirmTipsType.Ok_Button,
                                                          GetChannelInfoFromUrl);
                                                      break;

                                                  default:
                                                      UnityEngine.Debug.LogError("渠道信息异常111");
                                                      TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                          "未找到渠道信息", "请检查您的网络连接，点击确定后继续游戏",
                                                          ConfirmTipsType.Ok_Button,
                                                          GetChannelInfoFromUrl);
                                                      break;
                                              }
                                          });
        httpRequest.Send();
    }

    private System.Collections.IEnumerator GetChannelInfo()
    {
        var www = new WWW(LaunchMng.ChannelUrl);

        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "未找到渠道信息", "请检查您的网络连接，点击确定后继续游戏",
                ConfirmTipsType.Ok_Button,
                GetChannelInfoFromUrl);
            LogManager.Log(string.Format("未找到渠道信息: address:{0}, {1}", LaunchMng.ChannelUrl, www.error),
                LogType.Error);
            yield break;
        }

        if (ParseChannelInfo(www.text))
        {
            _inited = true;
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips,
                "渠道信息错误", "请检查您的网络连接，点击确定后继续游戏",
                ConfirmTipsType.Ok_Button,
                GetChannelInfoFromUrl);

            LogManager.Log(string.Format("渠道信息错误: {0}", www.text),
                LogType.Error);
        }
    }

    /// <summary>
    /// 打开渠道站——解析相应的版本信息
    /// </summary>
    private bool ParseChannelInfo(string text)
    {
        try
        {
            if (text.Length > 0)
            {
                // Expects a top-level object keyed by the first seven characters of the local
                // version, with a 'default' entry as the fallback. Each entry holds serverList,
                // systemNotice, gameNotice, version, resPath and payAddress, and may hold
                // downloadPath.
                JObject o = JsonConvert.DeserializeObject(text) as JObject;
                // A local version shorter than seven characters throws here. The catch below turns
                // that into a false result.
                string ver = LoginManager.GameVersion.Substring(0, 7);
                JObject jobject = null;
                if (o[ver] != null)
                {
                    jobject = JsonConvert.DeserializeObject(o[ver].ToString()) as JObject;
                }
                else
                {
                    jobject = JsonConvert.DeserializeObject(o["default"].ToString()) as JObject;
                }
                // Each URL is appended to its current value. For example, a ServerlistUrl of 'H'
                // with serverList 'a.txt' becomes 'H/serverlist/a.txt'. The method therefore
                // expects the base URLs when it is called.
                LaunchMng.ServerlistUrl = string.Format("{0}/serverlist/{1}",
                    LaunchMng.ServerlistUrl, jobject["serverList"].ToString());
                LaunchMng.SysNoticeUrl = string.Format("{0}/sysNotice/{1}",
                    LaunchMng.SysNoticeUrl, jobject["systemNotice"].ToString());
                LaunchMng.GameNoticeUrl = string.Format("{0}/gameNotice/{1}",
                    LaunchMng.GameNoticeUrl, jobject["gameNotice"].ToString());
                LaunchMng.GameVersion = jobject["version"].ToString();
                LaunchMng.ResUrl = string.Format("{0}/{1}",
                    LaunchMng.ResUrl, jobject["resPath"]);
                // downloadPath is optional, and when it is absent DownloadUrl keeps its earlier
                // value. The other keys are required: a missing key makes the indexer return null
                // and ToString throw. Fields assigned before that point keep their new values.
                if (jobject["downloadPath"] != null)
                {
                    LaunchMng.DownloadUrl = jobject["downloadPath"].ToString();
                }

                LaunchMng.PayUrl = jobject["payAddress"].ToString();

                return true;
            }
        }
        catch (System.Exception ex)
        {
            // Any exception is logged and reported as false, so the caller shows the retry tip.
            // Examples are bad JSON, a top level that is not an object (o becomes null), a missing
            // key or a short version string.
            LogManager.Log(ex.ToString(), LogType.Error);
        }

        // Empty text also ends here with false.
        return false;
    }
}
