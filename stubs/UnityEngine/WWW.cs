// Stand-in for the Unity engine (UnityEngine.dll): WWW, which really reads: http(s) through HttpClient,
// file:// URLs and plain paths from disk. A bundle's main asset is a TextAsset of its bytes (or, for an
// engine-built bundle, which cannot be read here, or one of the art's bundles missing from disk, a blank
// placeholder prefab named after it).
// Setting UNITY_URL_MAP (environment variable): "from=to;from=to" URL prefixes, so that a fixed host
// (e.g. https://update.example:9879=http://127.0.0.1:9879) goes to a local server instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        readonly string m_Url;
        readonly Task m_Task;
        byte[] m_Bytes;
        string m_Error;
        AssetBundle m_AssetBundle;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            string target = MapUrl(url ?? string.Empty);
            m_Task = Task.Run(() => Fetch(target, postData, headers));
        }

        // The stand-in's own (the engine has no such member): the URL a request really goes to under
        // UNITY_URL_MAP; other stand-ins that fetch (the HTTP plug-in) use it too.
        public static string MapUrl(string url)
        {
            string map = Environment.GetEnvironmentVariable("UNITY_URL_MAP");
            if (string.IsNullOrEmpty(map)) return url;
            string bestFrom = null, bestTo = null;
            foreach (string pair in map.Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0) continue;
                string from = pair.Substring(0, eq).Trim();
                if (url.StartsWith(from, StringComparison.OrdinalIgnoreCase) && (bestFrom == null || from.Length > bestFrom.Length))
                {
                    bestFrom = from;
                    bestTo = pair.Substring(eq + 1).Trim();
                }
            }
            return bestFrom == null ? url : bestTo + url.Substring(bestFrom.Length);
        }

        async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using (HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url))
                    {
                        if (postData != null)
                            request.Content = new ByteArrayContent(postData);
                        if (headers != null)
                        {
                            foreach (KeyValuePair<string, string> h in headers)
                            {
                                if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                                {
                                    request.Content.Headers.Remove(h.Key);
                                    request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                                }
                            }
                        }
                        using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
                        {
                            m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                            if (!response.IsSuccessStatusCode)
                                m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                    return;
                }
                if (url.StartsWith("jar:", StringComparison.OrdinalIgnoreCase))
                {
                    m_Error = "Couldn't open file " + url + ": jar: URLs are only read on Android";
                    return;
                }
                string path = url;
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    path = url.Substring(7);
                    if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
                    if (!File.Exists(path)) path = Uri.UnescapeDataString(path);
                }
                // A bundle of the player's art that is not on disk is missing art: a blank engine bundle.
                if (!File.Exists(path) && path.EndsWith(".assetbundle", StringComparison.OrdinalIgnoreCase))
                {
                    // Where Unity would report that the file could not be opened, a missing
                    // ".assetbundle" path succeeds here with only an engine-bundle header. The
                    // assetBundle getter then turns this into a placeholder prefab.
                    m_Bytes = Encoding.ASCII.GetBytes("UnityFS\0");
                    return;
                }
                if (!File.Exists(path))
                {
                    m_Error = "Couldn't open file " + path;
                    return;
                }
                m_Bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
        }

        void Wait()
        {
            try { m_Task.Wait(); }
            catch (AggregateException) { }
        }

        internal static string DecodeText(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return string.Empty;
            string s = Encoding.UTF8.GetString(bytes);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Task.IsCompleted; } }
        /// <summary>
        /// This gives only 0 or 1, unlike Unity's WWW, which reports fractional progress during a
        /// download. bytesDownloaded likewise stays 0 until the request has finished.
        /// </summary>
        public float progress { get { return m_Task.IsCompleted ? 1f : 0f; } }
        public int bytesDownloaded { get { return m_Task.IsCompleted && m_Bytes != null ? m_Bytes.Length : 0; } }

        public string error
        {
            get
            {
                Wait();
                return m_Error;
            }
        }

        public byte[] bytes
        {
            get
            {
                Wait();
                return m_Bytes ?? new byte[0];
            }
        }

        public string text { get { return DecodeText(bytes); } }

        public AssetBundle assetBundle
        {
            get
            {
                Wait();
                if (m_Error != null || m_Bytes == null) return null;
                if (m_AssetBundle == null)
                {
                    string name = m_Url ?? string.Empty;
                    int query = name.IndexOf('?');
                    if (query >= 0) name = name.Substring(0, query);
                    name = Path.GetFileNameWithoutExtension(name.Substring(name.LastIndexOfAny(new[] { '/', '\\' }) + 1));
                    Object main = IsEngineBundle(m_Bytes)
                        ? Resources.Placeholder(name, typeof(GameObject))
                        : new TextAsset(name, m_Bytes);
                    m_AssetBundle = new AssetBundle(main);
                    m_AssetBundle.name = name;
                }
                return m_AssetBundle;
            }
        }

        static bool IsEngineBundle(byte[] b)
        {
            string head = b.Length >= 8 ? Encoding.ASCII.GetString(b, 0, 8) : string.Empty;
            return head.StartsWith("UnityFS") || head.StartsWith("UnityWeb") || head.StartsWith("UnityRaw");
        }

        /// <summary>
        /// Does nothing, unlike Unity, where Dispose aborts an unfinished download. Here the
        /// request keeps running in the background after disposal.
        /// </summary>
        public void Dispose() { }
    }
}
