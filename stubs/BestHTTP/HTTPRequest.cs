// Stand-in for BestHTTP's HTTPRequest (namespace BestHTTP), written from the game's calls: Send() makes the
// request through HttpClient, with the URL mapped by the same prefix setting as the engine stand-in's WWW,
// and calls the callback once, on the game's thread in a later frame, with the final State and the response.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public HTTPRequestStates State { get; private set; }

        readonly Uri uri;
        readonly bool isKeepAlive;
        readonly bool disableCache;
        readonly OnRequestFinishedDelegate callback;
        HTTPResponse response;

        public HTTPRequest(Uri uri, HTTPMethods methodType, bool isKeepAlive, bool disableCache, OnRequestFinishedDelegate callback)
        {
            // Get is the only method there is.
            this.uri = uri;
            this.isKeepAlive = isKeepAlive;
            this.disableCache = disableCache;
            this.callback = callback;
            State = HTTPRequestStates.Initial;
        }

        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Processing;
            HTTPUpdateDelegator.Ensure();
            Task.Run(Run);
            return this;
        }

        async Task Run()
        {
            try
            {
                HttpRequestMessage msg = new HttpRequestMessage(HttpMethod.Get, WWW.MapUrl(uri.OriginalString));
                msg.Headers.ConnectionClose = !isKeepAlive;
                if (disableCache)
                    msg.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
                using (HttpResponseMessage resp = await client.SendAsync(msg))
                {
                    byte[] data = await resp.Content.ReadAsByteArrayAsync();
                    response = new HTTPResponse((int)resp.StatusCode, resp.ReasonPhrase, data);
                }
                State = HTTPRequestStates.Finished;
            }
            catch (TaskCanceledException)
            {
                State = HTTPRequestStates.ConnectionTimedOut;
            }
            catch (Exception e)
            {
                Debug.LogWarning("HTTPRequest " + uri + ": " + e.Message);
                State = HTTPRequestStates.Error;
            }
            HTTPUpdateDelegator.finished.Enqueue(this);
        }

        internal void CallCallback()
        {
            if (callback != null)
                callback(this, response);
        }
    }

    // Calls the callbacks of finished requests from the game's frame loop.
    class HTTPUpdateDelegator : MonoBehaviour
    {
        internal static readonly ConcurrentQueue<HTTPRequest> finished = new ConcurrentQueue<HTTPRequest>();
        static HTTPUpdateDelegator instance;

        internal static void Ensure()
        {
            if (instance != null)
                return;
            GameObject go = new GameObject("HTTP Update Delegator");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<HTTPUpdateDelegator>();
        }

        void Update()
        {
            HTTPRequest request;
            while (finished.TryDequeue(out request))
                request.CallCallback();
        }
    }
}
