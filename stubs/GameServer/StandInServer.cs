// Plain stand-in for the game's servers on this machine; the game's servers are not rebuilt. It runs
// an HTTP server for the files the launch reads (HttpFiles), a login server (LoginServer) and a game
// server (GameWorldServer) speaking the packet frame, over a small player state in memory (Players).
// Each request a job sends is answered with the reply its handler reads, filled from the request and
// that state; nothing else. This class is the entry a test starts in-process: Start, then Stop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharpCompress.Compressors.LZMA;

namespace GameServer
{
    /// <summary>Addresses and ports (0 picks a free port) and the config SQL to serve.</summary>
    public class Settings
    {
        public string Host = "127.0.0.1";
        public int HttpPort = 9880;
        public int LoginPort = 9881;
        public int GamePort = 9882;
        public string ConfigSql;
        // The launch's settings: a newer version for CheckUpdate (null: none), the DebugInfo
        // switches (JSON), the roles a world lets into the game at once (0: no limit).
        public string UpdateVersion;
        public string DebugInfo = "{}";
        public int WorldCapacity;

        /// <summary>
        /// GAMESERVER_HOST, GAMESERVER_HTTP_PORT, GAMESERVER_LOGIN_PORT, GAMESERVER_GAME_PORT and
        /// GAMESERVER_CONFIG_SQL; the SQL defaults to data/config.sql in this or a parent folder.
        /// GAMESERVER_UPDATE_VERSION, GAMESERVER_DEBUG_INFO and GAMESERVER_WORLD_CAPACITY.
        /// </summary>
        public static Settings FromEnvironment()
        {
            Settings s = new Settings();
            s.Host = Environment.GetEnvironmentVariable("GAMESERVER_HOST") ?? s.Host;
            s.HttpPort = Port("GAMESERVER_HTTP_PORT", s.HttpPort);
            s.LoginPort = Port("GAMESERVER_LOGIN_PORT", s.LoginPort);
            s.GamePort = Port("GAMESERVER_GAME_PORT", s.GamePort);
            s.ConfigSql = Environment.GetEnvironmentVariable("GAMESERVER_CONFIG_SQL") ?? FindConfigSql(Directory.GetCurrentDirectory());
            s.UpdateVersion = Environment.GetEnvironmentVariable("GAMESERVER_UPDATE_VERSION");
            s.DebugInfo = Environment.GetEnvironmentVariable("GAMESERVER_DEBUG_INFO") ?? s.DebugInfo;
            s.WorldCapacity = int.Parse(Environment.GetEnvironmentVariable("GAMESERVER_WORLD_CAPACITY") ?? "0");
            return s;
        }

        static int Port(string name, int port)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? port : int.Parse(value);
        }

        public static string FindConfigSql(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string path = Path.Combine(d.FullName, "data", "config.sql");
                if (File.Exists(path))
                    return path;
            }
            return null;
        }
    }

    public class StandInServer
    {
        // The worlds of the server list, each with its login server (the first on LoginPort, the
        // others on free ports) and one game server for all; the last opens a day after the start.
        const int Worlds = 3;

        readonly Settings m_settings;
        readonly Players m_players = new Players();
        readonly HttpFiles m_http = new HttpFiles();
        GameWorldServer m_game;
        readonly List<LoginServer> m_logins = new List<LoginServer>();

        public StandInServer(Settings settings)
        {
            m_settings = settings;
        }

        public int HttpPort { get { return m_http.Port; } }
        public int LoginPort { get { return m_logins[0].Port; } }
        public int GamePort { get { return m_game.Port; } }
        public GameWorldServer Game { get { return m_game; } }
        /// <summary>The login servers of the server list's worlds, world 1 first.</summary>
        public List<LoginServer> Logins { get { return m_logins; } }

        /// <summary>This server's base URL, which UrlCfg's serverIp names and the URL map points at.</summary>
        public string HttpBase { get { return "http://" + m_settings.Host + ":" + HttpPort; } }

        public void Start()
        {
            if (m_settings.ConfigSql == null || !File.Exists(m_settings.ConfigSql))
                throw new FileNotFoundException("config SQL not found (GAMESERVER_CONFIG_SQL)", m_settings.ConfigSql);
            IPAddress address = IPAddress.Parse(m_settings.Host);
            m_http.Start(address, m_settings.HttpPort);
            m_game = new GameWorldServer(m_players);
            m_game.Start(address, m_settings.GamePort);
            List<World> worlds = new List<World>();
            for (int id = 1; id <= Worlds; id++)
            {
                LoginServer login = new LoginServer(m_players, id, m_settings.Host, m_game);
                login.Capacity = m_settings.WorldCapacity;
                login.Start(address, id == 1 ? m_settings.LoginPort : 0);
                m_logins.Add(login);
                World world = new World();
                world.Id = id;
                world.Port = login.Port;
                world.OpenTime = id == Worlds ? DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds() : 0;
                worlds.Add(world);
            }

            Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();
            JObject urlCfg = new JObject();
            urlCfg["version"] = HttpFiles.GameVersion;
            urlCfg["serverIp"] = HttpBase;
            bundles["UrlCfg.assetbundle"] = Encoding.UTF8.GetBytes(urlCfg.ToString(Formatting.None));
            // The debug switches; "{}" keeps each one's client default.
            bundles["DebugInfo.assetbundle"] = Encoding.UTF8.GetBytes(m_settings.DebugInfo);
            byte[] tables = LoadConfig(bundles);
            m_http.Publish(HttpBase, m_settings.Host, worlds, bundles, m_settings.UpdateVersion, tables);
        }

        public void Stop()
        {
            m_http.Stop();
            foreach (LoginServer login in m_logins)
                login.Stop();
            m_game.Stop();
        }

        /// <summary>
        /// Builds config.db from the SQL with the game's ConfigDb, adds it LZMA-coded as config.7z
        /// (5 property bytes, the 8-byte length, the data; as InitConfig decodes it) and a scene
        /// bundle for each SceneBase row, takes the first city scene as the roles' start and each
        /// career's skills from SkillBase; loads the config tables that the areas read. Returns
        /// config.db's bytes.
        /// </summary>
        byte[] LoadConfig(Dictionary<string, byte[]> bundles)
        {
            string db = Path.Combine(Path.GetTempPath(), "gameserver-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                ConfigDb.Build(m_settings.ConfigSql, db);
                byte[] tables = File.ReadAllBytes(db);
                bundles["config.7z"] = Lzma(tables);
                // The areas read the config through the game's own tables, as the client does; a
                // client in this same process (a test) reads the same rows into them.
                if (SceneBase.m_dicValues.Count == 0)
                {
                    DBManager.Instance.LoadDb(0, db);
                    Config.LoadTabels();
                    DBManager.Instance.OnClose();
                }
                SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
                builder.DataSource = db;
                builder.Pooling = false;
                using (SqliteConnection conn = new SqliteConnection(builder.ToString()))
                {
                    conn.Open();
                    SqliteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT id, serverId, sceneId, resPoint, ruleId FROM SceneBase ORDER BY id";
                    StartPoint start = null;
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // The loading scene fetches "<sceneId>.unity3d"; its bytes are not read.
                            bundles[r.GetString(2) + ".unity3d"] = Encoding.UTF8.GetBytes(r.GetString(2));
                            if (start == null && r.GetInt32(4) == 1)
                            {
                                start = new StartPoint();
                                start.SceneId = r.GetInt32(0);
                                start.SceneServerId = r.GetInt32(1);
                                string[] p = r.GetString(3).Split(',');
                                if (p.Length == 3)
                                {
                                    start.X = int.Parse(p[0]);
                                    start.Y = int.Parse(p[1]);
                                    start.Z = int.Parse(p[2]);
                                }
                            }
                        }
                    }
                    if (start == null)
                        throw new InvalidDataException("config SQL has no city scene (SceneBase ruleId 1) for new roles");
                    m_players.Start = start;

                    // A career's skills: the SkillBase rows of its careerId that begin a chain (no
                    // preSkill), as the skill panel lists them.
                    cmd.CommandText = "SELECT id, careerId, level, isDragAble FROM SkillBase WHERE careerId > 0 AND preSkill = 0 ORDER BY careerId, idx, id";
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            List<CareerSkill> skills;
                            if (!m_players.CareerSkills.TryGetValue(r.GetInt32(1), out skills))
                            {
                                skills = new List<CareerSkill>();
                                m_players.CareerSkills[r.GetInt32(1)] = skills;
                            }
                            CareerSkill skill = new CareerSkill();
                            skill.SkillId = r.GetInt32(0);
                            skill.Level = r.GetInt32(2);
                            skill.DragAble = r.GetInt32(3) == 1;
                            skills.Add(skill);
                        }
                    }
                }
                return tables;
            }
            finally
            {
                File.Delete(db);
            }
        }

        static byte[] Lzma(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            LzmaEncoderProperties props = new LzmaEncoderProperties(false, 1 << 22, 32);
            output.Write(LzmaStream.Create(props, false, Stream.Null).Properties, 0, 5);
            output.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
            LzmaStream lzma = LzmaStream.Create(props, false, output);
            lzma.Write(data, 0, data.Length);
            lzma.Dispose();
            return output.ToArray();
        }
    }
}
