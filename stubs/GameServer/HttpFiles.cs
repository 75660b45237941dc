// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// a small HTTP server (GET only, one request per connection) for the files the launch reads:
// TCheckResVersion's version answer and bundle list (.mdb), the bundles by md5 (UrlCfg, DebugInfo,
// config.7z, the scenes), FetchChannelInfo's channel file, CheckUpdate's files of a newer version,
// FetchServerlist's server list and FetchNotice's two notice lists.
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
    /// <summary>One world of the server list: its login server's port, and when it opens (ms since 1970; 0 open).</summary>
    public class World
    {
        public int Id;
        public int Port;
        public long OpenTime;
    }

    public class HttpFiles
    {
        // The highest app version TCheckResVersion.getAppVersion accepts without a new package.
        const int AppVersion = 38;
        // The game version of UrlCfg and, unless an update is served, of the channel file: equal,
        // so CheckVersion passes.
        public const string GameVersion = "1.0.0.0";
        const string ResPath = "res";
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
        /// names the worlds' login servers; bundles maps a bundle's name in the list to its bytes.
        /// An update version (its first four characters those of GameVersion, as CheckVersion
        /// compares) goes in the channel file, and CheckUpdate's files of that version are served:
        /// UrlCfg naming it, DebugInfo, and the tables.
        /// </summary>
        public void Publish(string httpBase, string loginHost, IList<World> worlds, IDictionary<string, byte[]> bundles, string updateVersion, byte[] tables)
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

            string version = updateVersion ?? GameVersion;
            JObject channel = new JObject();
            channel["serverList"] = ServerListName;
            channel["systemNotice"] = SysNoticeName;
            channel["gameNotice"] = GameNoticeName;
            channel["version"] = version;
            channel["resPath"] = ResPath;
            channel["payAddress"] = string.Empty;
            // Where CheckVersion's tip sends the player for a new package (OpenURL): this server.
            channel["downloadPath"] = httpBase + "/download";
            m_channel = Json(new JObject(new JProperty(GameVersion.Substring(0, 7), channel)));
            if (updateVersion != null)
            {
                JObject urlCfg = JObject.Parse(Encoding.UTF8.GetString(bundles["UrlCfg.assetbundle"]));
                urlCfg["version"] = updateVersion;
                files["/" + ResPath + "/UrlCfg.assetbundle_" + version] = Json(urlCfg);
                files["/" + ResPath + "/DebugInfo.assetbundle_" + version] = bundles["DebugInfo.assetbundle"];
                files["/" + ResPath + "/table.assetbundle_" + version] = tables;
            }

            JObject list = new JObject();
            foreach (World w in worlds)
            {
                JObject server = new JObject();
                server["worldId"] = w.Id;
                server["areaId"] = 1;
                server["serverDesc"] = "stand-in server " + w.Id;
                server["serverIp"] = loginHost;
                server["serverName"] = "Local " + w.Id;
                server["serverPort"] = w.Port;
                // Open and smooth (SERVERSTATUS.GOOD); a world not yet open is new (-1).
                server["state"] = w.OpenTime > 0 ? -1 : 2;
                server["type"] = 1;   // recommended
                server["sort"] = w.Id;
                server["openTime"] = w.OpenTime;
                list[w.Id.ToString()] = server;
            }
            files["/serverlist/" + ServerListName] = Json(list);

            files["/sysNotice/" + SysNoticeName] = Json(Notices("System notice"));
            files["/gameNotice/" + GameNoticeName] = Json(Notices("Game notice"));
            m_files = files;
        }

        static JArray Notices(string title)
        {
            JArray notices = new JArray();
            string[] contents =
            {
                "This is the local stand-in server; the game's servers are not rebuilt.",
                "Roles and accounts are kept in memory until the stand-in server stops.",
            };
            for (int i = 0; i < contents.Length; i++)
            {
                JObject n = new JObject();
                n["id"] = i + 1;
                n["title"] = title + " " + (i + 1);
                n["tag"] = "notice";
                n["content"] = contents[i];
                notices.Add(n);
            }
            return notices;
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
