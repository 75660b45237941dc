/*
 * Fetches the server list JSON from LaunchMng.ServerlistUrl and stores one Serverlist_T per entry
 * in DataManager.Instance.Serverlist. GetServerList and ParseServerlist are static and share the
 * static _inited flag, so other code can call them directly. Start calls GetServerList once, and
 * Update advances the launch after the flag is set while the launcher is in the FetchingServerlist
 * section. A failed request or parse shows a confirm tip whose OK button calls GetServerList
 * again.
 */
using UnityEngine;
using System;

using WWW = UnityEngine.WWW;
using BestHTTP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class FetchServerlist : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and every direct caller of GetServerList share it. Update clears
    /// it when it advances the section.
    /// </summary>
    private static bool _inited = false;

    void Start()
    {
        LaunchPanel.SetLaunchTips("正在获取服务器列表，请稍候");
        GetServerList();
    }

    void Update()
    {
        if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.FetchingServerlist)
            {
                _inited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    public static void GetServerList()
    {
        UnityEngine.Debug.Log("getserverlist url="+ LaunchMng.ServerlistUrl);
        var httpRequest = new HTTPRequest(new System.Uri(LaunchMng.ServerlistUrl), HTTPMethods.Get, false, true,
                                          delegate(HTTPRequest req, HTTPResponse resp)
                                          {
                                              switch (req.State)
                                              {
                                                  case HTTPRequestStates.Finished:
                                                      if (resp.IsSuccess)
                                                      {
                                                          if (ParseServerlist(resp.DataAsText))
                                                          {
                                                              _inited = true;
                                                          }
                                                      }

                                                      // Also reached when the status was a success but
                                                      // parsing failed. The tip shows the HTTP status code
                                                      // and message, and the body is logged.
                                                      if (!_inited)
                                                      {
                                                          TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                              "服务器信息异常",
                                                              "获取服务器信息异常" + string.Format(": {0} {1}",
                                                                  resp.StatusCode,
                                                                  resp.Message),
                                                              ConfirmTipsType.Ok_Button,
                                                              GetServerList);
                                                          UnityEngine.Debug.LogError("異常"+resp.DataAsText);
                                                      }

                                                      break;
                                                  // Timeouts, and any other state handled by the
                                                  // default branch, only offer a retry through the
                                                  // tip.
                                                  case HTTPRequestStates.ConnectionTimedOut:

                                                          TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                              "服务器信息异常",
                                                              "获取服务器列表连接超时，请检查您的网络连接，点击确定后继续游戏",
                                                              ConfirmTipsType.Ok_Button,
                                                              GetServerList);
                                                          UnityEngine.Debug.LogError("服務器連接超時");
                                                      break;

                                                  default:
                                                          TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                              "服务器信息异常",
                                                              "获取服务器列表网络错误，请检查您的网络连接，点击确定后继续游戏",
                                                              ConfirmTipsType.Ok_Button,
                                                              GetServerList);
                                                          UnityEngine.Debug.LogError("獲取服務器列表錯誤");
                                                      break;
                                              }
                                          });

        httpRequest.Send();
    }

    public static bool ParseServerlist(string text)
    {
        // An empty string returns false without parsing. A null text throws here, outside the try
        // block.
        if (text.Length > 0)
        {
            try
            {
                // Only newlines and spaces are stripped from both ends. Other characters such as
                // '\r' or tabs are left in place.
                string content = text.Trim('\n', ' ');
                // The text must be a JSON object. Anything else leaves o null, so o.Count throws;
                // the catch logs the error and the method returns false.
                var o = JsonConvert.DeserializeObject(content) as JObject;
                // The array has one slot more than there are entries, and the loop pre-increments
                // index. Servers therefore fill slots 1 to Count and slot 0 stays null; three
                // entries give an array of length 4 with servers at 1, 2 and 3. The order follows
                // the keys of the JSON object.
                DataManager.Instance.Serverlist = new DataManager.Serverlist_T[o.Count+1];
                int index = 0;
                foreach (var server in o)
                {
                    DataManager.Instance.Serverlist[++index] = new DataManager.Serverlist_T(server.Key, server.Value);
                }

                return true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e);
            }
        }
        return false;
    }
}
