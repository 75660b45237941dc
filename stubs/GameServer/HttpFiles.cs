// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// a small HTTP server (GET only, one request per connection) for the files the launch reads:
// TCheckResVersion's version answer and bundle list (.mdb), the bundles by md5 (UrlCfg, DebugInfo,
// config.7z, the scenes), FetchChannelInfo's channel file, FetchServerlist's server list and
// FetchNotice's two notice lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class HttpFiles
    {
        // The highest app version TCheckResVersion.getAppVersion accepts without a new package.
        const int AppVersion = 38;
        // The game version of UrlCfg and of the channel file: equal, so CheckVersion passes.
        public const string GameVersion = "1.0.0.0";
        const string ServerListName = "serverlist.txt";
        const string SysNoticeName = "system.txt";
        const string GameNoticeName = "game.txt";

        TcpListener m_listener;
        Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>();
        byte[] m_channel;

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public void Start(IPAddress address, int port)
        {
            m_listener = new TcpListener(address, port);
            m_listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        /// <summary>
        /// Makes the files: httpBase is this server's base URL (no trailing slash); the server list
        /// names the login server; bundles maps a bundle's name in the list to its bytes.
        /// </summary>
        public void Publish(string httpBase, int worldId, string loginHost, int loginPort, IDictionary<string, byte[]> bundles)
        {
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            // The bundle list: a dir record, then one record per bundle; the last element is "\r\n".
            StringBuilder mdb = new StringBuilder("x%2%1#AssetBundle;");
            int index = 0;
            foreach (KeyValuePair<string, byte[]> b in bundles)
            {
                string md5 = Convert.ToHexString(MD5.HashData(b.Value)).ToLowerInvariant();
                files["/MD5Files/" + md5 + ".assetbundle"] = b.Value;
                mdb.AppendFormat("x%1%{0}#1#{1}#{2}#{3};", index++, b.Key, md5, b.Value.Length);
            }
            mdb.Append("\r\n");
            byte[] mdbBytes = Encoding.UTF8.GetBytes(mdb.ToString());
            // The resource version changes with the bundles, so the client fetches the new list.
            string resVersion = GameVersion + "." + Convert.ToHexString(MD5.HashData(mdbBytes)).Substring(0, 8).ToLowerInvariant();
            files["/" + resVersion + ".mdb"] = mdbBytes;

            JObject ver = new JObject();
            ver["ver"] = resVersion;
            ver["url"] = httpBase + "/";
            ver["ver_app"] = AppVersion;
            files["/service"] = Json(new JObject(new JProperty("data", new JArray(ver))));

            JObject channel = new JObject();
            channel["serverList"] = ServerListName;
            channel["systemNotice"] = SysNoticeName;
            channel["gameNotice"] = GameNoticeName;
            channel["version"] = GameVersion;
            channel["resPath"] = "res";
            channel["payAddress"] = string.Empty;
            m_channel = Json(new JObject(new JProperty(GameVersion.Substring(0, 7), channel)));

            JObject server = new JObject();
            server["worldId"] = worldId;
            server["areaId"] = 1;
            server["serverDesc"] = "stand-in server";
            server["serverIp"] = loginHost;
            server["serverName"] = "Local " + worldId;
            server["serverPort"] = loginPort;
            server["state"] = 2;  // open (4 is maintenance)
            server["type"] = 1;   // recommended
            files["/serverlist/" + ServerListName] = Json(new JObject(new JProperty(worldId.ToString(), server)));

            files["/sysNotice/" + SysNoticeName] = Json(Notices("System notice"));
            files["/gameNotice/" + GameNoticeName] = Json(Notices("Game notice"));
            m_files = files;
        }

        static JArray Notices(string title)
        {
            JObject n = new JObject();
            n["id"] = 1;
            n["title"] = title;
            n["tag"] = "notice";
            n["content"] = "This is the local stand-in server; the game's servers are not rebuilt.";
            return new JArray(n);
        }

        static byte[] Json(JToken token)
        {
            return Encoding.UTF8.GetBytes(token.ToString(Formatting.None));
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await m_listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string[] request = ReadHead(stream).Split(' ');
                    byte[] body = request.Length >= 2 && request[0] == "GET" ? Find(request[1]) : null;
                    string status = body != null ? "200 OK" : "404 Not Found";
                    Console.WriteLine("[http] {0} {1} -> {2}", request[0], request.Length >= 2 ? request[1] : string.Empty, status);
                    if (body == null)
                        body = new byte[0];
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (IOException)
                {
                }
            }
        }

        byte[] Find(string target)
        {
            int q = target.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
            string query = q < 0 ? string.Empty : target.Substring(q + 1);
            if (path == "/service" && !(query.Contains("cmd=getmodel") && query.Contains("model=ver_yl")))
                return null;
            // One channel file for every channel id.
            if (path.StartsWith("/channel/channel_") && path.EndsWith(".txt"))
                return m_channel;
            byte[] body;
            return m_files.TryGetValue(path, out body) ? body : null;
        }

        // The request line; the rest of the head is read and dropped.
        static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while (head.Length < 8192 && (b = stream.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                    break;
            }
            string text = head.ToString();
            int end = text.IndexOf("\r\n");
            return end < 0 ? text : text.Substring(0, end);
        }
    }
}
