/*
 * Loads the system notice list and then the game notice list into DataManager during launch. Start
 * requests the system notices twice, once through a WWW coroutine and once through a BestHTTP
 * request to the same URL, and either path can set _sysInited. While the launcher is in
 * FetchingNotice, Update clears _sysInited and starts the same pair of requests for the game
 * notices. It advances the launch once _gameInited is set. Most failures end either in a set flag
 * or in a tip whose OK button calls SkipNotice, so the launch goes on without notices.
 */
using System;
using System.Collections;
using Debug = UnityEngine.Debug;
using WWW = UnityEngine.WWW;

using BestHTTP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class FetchNotice : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// _sysInited controls when the game-notice requests start. _gameInited controls when the
    /// launch advances to the next section.
    /// </summary>
    private bool _sysInited;
    private bool _gameInited;

    void Start()
    {
        LaunchPanel.SetLaunchTips("正在获取公告信息，请稍候");
        StartCoroutine(GetSysNoticelist());
        var httpRequest = new HTTPRequest(new System.Uri(LaunchMng.SysNoticeUrl), HTTPMethods.Get, false, true,
                                          delegate(HTTPRequest req, HTTPResponse resp)
                                          {
                                              switch (req.State)
                                              {
                                                  case HTTPRequestStates.Finished:
                                                      if (resp.IsSuccess)
                                                      {
                                                          ParseSysNoticelist(resp.DataAsText);
                                                      }

                                                      // Set even when the response was not a success, so a
                                                      // bad system-notice response does not hold up the
                                                      // launch. ParseSysNoticelist already sets the flag
                                                      // after it parses.
                                                      if (!_sysInited)
                                                      {
                                                          _sysInited = true;
                                                      }

                                                      break;
                                                  // Timeouts and other states leave _sysInited
                                                  // unchanged here. The WWW coroutine started above
                                                  // can still set it.
                                                  case HTTPRequestStates.ConnectionTimedOut:
                                                      break;

                                                  default:
                                                      break;
                                              }
                                          });
        httpRequest.Send();
    }

    void Update()
    {
        if (_sysInited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.FetchingNotice)
            {
                // Cleared first so the game-notice requests start once for each time the flag
                // becomes true.
                _sysInited = false;
                StartCoroutine(GetGameNoticelist());

                var httpRequest = new HTTPRequest(new System.Uri(LaunchMng.GameNoticeUrl), HTTPMethods.Get, false,
                                                  true,
                                                  delegate(HTTPRequest req, HTTPResponse resp)
                                                  {
                                                      switch (req.State)
                                                      {
                                                          case HTTPRequestStates.Finished:
                                                              if (resp.IsSuccess)
                                                              {
                                                                  ParseGameNoticelist(resp.DataAsText);
                                                              }

                                                              // Usually false here only when the response was not
                                                              // a success, because ParseGameNoticelist always sets
                                                              // the flag. The WWW coroutine may already have set
                                                              // it. The tip is shown and the flag set, so the
                                                              // launch goes on either way.
                                                              if (!_gameInited)
                                                              {
                                                                  UnityEngine.Debug.LogError("跳过了公告2");
                                                                  TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                                      "获取游戏公告", "公告信息异常" + string.Format(": {0} {1}", resp.StatusCode, resp.Message),
                                                                      ConfirmTipsType.Ok_Button,
                                                                      SkipNotice);
                                                                  _gameInited = true;
                                                              }

                                                              break;
                                                          // On a timeout or any other error, only a tip is
                                                          // shown. The launch waits until its OK button calls
                                                          // SkipNotice or until the WWW coroutine sets
                                                          // _gameInited.
                                                          case HTTPRequestStates.ConnectionTimedOut:
                                                              TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                                  "获取游戏公告", "获取游戏公告连接超时，点击确定忽略",
                                                                  ConfirmTipsType.Ok_Button,
                                                                  SkipNotice);
                                                              break;

                                                          default:
                                                              TipsManager.SetTips(TipsSystemType.ConfirmTips,
                                                                  "获取游戏公告", "获取游戏公告网络错误，点击确定忽略",
                                                                  ConfirmTipsType.Ok_Button,
                                                                  SkipNotice);
                                                              break;
                                                      }
                                                  });
                httpRequest.Send();
            }
        }

        if (_gameInited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.FetchingNotice)
            {
                _gameInited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    /// <summary>
    /// 获取渠道号对应的公告———系统公告
    /// </summary>
    /// <returns></returns>
    private IEnumerator GetSysNoticelist()
    {
        var www = new WWW(LaunchMng.SysNoticeUrl);

        yield return www;
        // The flag is still set on a WWW error, so an unreachable notice URL only logs and the
        // launch continues.
        if (!string.IsNullOrEmpty(www.error))
        {
            LogManager.Log("打不开链接：" + LaunchMng.SysNoticeUrl, LogType.Error);
            _sysInited = true;
            yield break;
        }
        ParseSysNoticelist(www.text);

    }
    /// <summary>
    /// 获取计划公告——游戏公告
    /// </summary>
    /// <returns></returns>
    private IEnumerator GetGameNoticelist()
    {
        var www = new WWW(LaunchMng.GameNoticeUrl);

        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            LogManager.Log("打不开链接：" + LaunchMng.GameNoticeUrl, LogType.Error);
            _gameInited = true;
            yield break;
        }

        ParseGameNoticelist(www.text);

    }

    /// <summary>
    /// 收到公告————系统
    /// </summary>
    /// <param name="text"></param>
    private void ParseSysNoticelist(string text)
    {
        try
        {
            if (text.Length > 0)
            {
                // The text must be a JSON array; any other shape makes the cast throw, and the
                // catch logs it. An empty array leaves the previous SystemNoticeList in place.
                JArray jarrays = (JArray)JsonConvert.DeserializeObject(text);
                if (jarrays.Count > 0)
                {
                    // A new array sized to the response replaces the old list. Each element is
                    // converted to Noticelist_T with Json.NET's ToObject.
                    DataManager.Instance.SystemNoticeList = new DataManager.Noticelist_T[jarrays.Count];
                    for (int i = 0; i < jarrays.Count; i++)
                    {
                        JObject o = (JObject)jarrays[i];
                        DataManager.Instance.SystemNoticeList[i] = jarrays[i].ToObject<DataManager.Noticelist_T>();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
        // Set after the try block, so success, empty text and parse failure all let the launch
        // continue.
        _sysInited = true;
    }

    /// <summary>
    /// 接受到公告————游戏公告
    /// </summary>
    /// <param name="text"></param>
    private void ParseGameNoticelist(string text)
    {
        try
        {
            if (text.Length > 0)
            {
                JArray jarrays = (JArray)JsonConvert.DeserializeObject(text);
                if (jarrays.Count > 0)
                {
                    // Same replacement rule as the system list: this happens only for a non-empty
                    // array, and each element is converted with ToObject.
                    DataManager.Instance.GameNoticeList= new DataManager.Noticelist_T[jarrays.Count];
                    for (int i = 0; i < jarrays.Count; i++)
                    {
                        JObject o = (JObject)jarrays[i];
                        DataManager.Instance.GameNoticeList[i] = jarrays[i].ToObject<DataManager.Noticelist_T>();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
        // Set regardless of the parse outcome, which is what lets Update advance out of
        // FetchingNotice.
        _gameInited = true;
    }

    /// <summary>
    /// OK callback of the game-notice tips. Update checks _sysInited first, so in the same frame it
    /// sends the game-notice requests once more and then calls NextSection because _gameInited is
    /// set.
    /// </summary>
    private void SkipNotice()
    {
        _sysInited = true;
        _gameInited = true;
    }
}
