// Stand-in for the Unity engine (UnityEngine.dll): Application (paths, platform, scene loading, log
// callback), Time, Debug, Screen, Input (no keys pressed), PlayerPrefs and the small settings classes.
// Settings (environment variables): UNITY_PERSISTENT_DATA_PATH, UNITY_STREAMING_ASSETS_PATH and
// UNITY_DATA_PATH; by default the folders PlayerData/persistent, PlayerData/StreamingAssets and
// PlayerData/Data under the working folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static LogCallback s_LogCallback;
        internal static bool s_QuitRequested;
        static int s_TargetFrameRate = -1;

        static string Folder(string variable, string fallback)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", fallback);
            path = Path.GetFullPath(path);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/').TrimEnd('/');
        }

        public static string persistentDataPath { get { return Folder("UNITY_PERSISTENT_DATA_PATH", "persistent"); } }
        public static string streamingAssetsPath { get { return Folder("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets"); } }
        public static string dataPath { get { return Folder("UNITY_DATA_PATH", "Data"); } }

        public static RuntimePlatform platform
        {
            get
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        public static bool isEditor { get { return false; } }

        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static int targetFrameRate { get { return s_TargetFrameRate; } set { s_TargetFrameRate = value; } }

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        public static void Quit()
        {
            if (s_QuitRequested) return;
            s_QuitRequested = true;
            EngineRuntime.Broadcast("OnApplicationQuit", null, false);
            PlayerPrefs.SaveIfLoaded();
        }

        // Loads at the end of the frame: the scene's objects not kept are destroyed, the scene's own are
        // made, then OnLevelWasLoaded(index) is sent.
        public static void LoadLevel(string name) { EngineRuntime.RequestLoad(EngineRuntime.SceneNamed(name), null); }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            EngineRuntime.RequestLoad(EngineRuntime.SceneNamed(levelName), op);
            return op;
        }

        public static int loadedLevel { get { return EngineRuntime.s_LoadedLevel; } }
        public static string loadedLevelName { get { return EngineRuntime.s_LoadedLevelName; } }
    }

    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        internal static int s_FrameCount;
        internal static float s_Time;
        internal static float s_DeltaTime;
        internal static float s_SmoothDeltaTime;
        internal static float s_LevelLoadTime;
        static float s_TimeScale = 1f;

        internal static void BeginFrame(float dt)
        {
            s_FrameCount++;
            s_DeltaTime = dt * s_TimeScale;
            s_Time += s_DeltaTime;
            s_SmoothDeltaTime = s_FrameCount == 1 ? s_DeltaTime : s_SmoothDeltaTime * 0.8f + s_DeltaTime * 0.2f;
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static float smoothDeltaTime { get { return s_SmoothDeltaTime; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
        public static int frameCount { get { return s_FrameCount; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }
    }

    public static class Debug
    {
        static readonly object s_Lock = new object();
        [ThreadStatic] static bool s_InCallback;

        public static bool isDebugBuild { get { return false; } }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }

        internal static void LogExceptionInternal(Exception e)
        {
            Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace ?? string.Empty);
        }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            if (stackTrace == null)
                stackTrace = type == LogType.Log || type == LogType.Warning ? string.Empty : new StackTrace(2, false).ToString();
            lock (s_Lock)
            {
                TextWriter w = type == LogType.Log ? Console.Out : Console.Error;
                w.WriteLine(type == LogType.Log ? text : type + ": " + text);
                if (type == LogType.Exception && stackTrace.Length > 0) w.WriteLine(stackTrace);
                // As the engine does, a message logged by the callback itself is not handed to it again.
                Application.LogCallback cb = Application.s_LogCallback;
                if (cb != null && !s_InCallback)
                {
                    s_InCallback = true;
                    try { cb(text, stackTrace, type); }
                    catch (Exception e) { Console.Error.WriteLine("log callback failed: " + e); }
                    finally { s_InCallback = false; }
                }
            }
        }
    }

    public static class Screen
    {
        static int s_SleepTimeout = SleepTimeout.SystemSetting;

        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get { return s_SleepTimeout; } set { s_SleepTimeout = value; } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        internal const int SystemSetting = -2;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        D = 100,
        I = 105,
        O = 111,
        P = 112,
        T = 116,
        U = 117,
        Y = 121,
        F10 = 291,
        RightShift = 303
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        TouchPhase m_Phase;
        Vector2 m_Position;

        public TouchPhase phase { get { return m_Phase; } set { m_Phase = value; } }
        public Vector2 position { get { return m_Position; } set { m_Position = value; } }
    }

    // No keyboard or mouse headless: nothing is pressed. A touch is one the host delivers
    // (EngineHost.Touch): it begins in the next frame, is held the seconds given, and ends.
    public static class Input
    {
        static Vector2? s_Pending;
        static float s_HoldFor, s_HeldUntil;
        static Touch[] s_Touches = new Touch[0];

        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static Vector3 mousePosition { get { return s_Touches.Length > 0 ? (Vector3)s_Touches[0].position : Vector3.zero; } }
        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_Touches.Length) throw new UnityException("Index out of bounds.");
            return s_Touches[index];
        }

        internal static void Deliver(Vector2 position, float seconds)
        {
            s_Pending = position;
            s_HoldFor = seconds;
        }

        internal static void BeginFrame()
        {
            Touch touch = new Touch();
            if (s_Pending.HasValue)
            {
                touch.position = s_Pending.Value;
                touch.phase = TouchPhase.Began;
                s_Touches = new Touch[] { touch };
                s_Pending = null;
                s_HeldUntil = Time.time + s_HoldFor;
            }
            else if (s_Touches.Length > 0 && s_Touches[0].phase != TouchPhase.Ended)
            {
                touch.position = s_Touches[0].position;
                touch.phase = Time.time < s_HeldUntil ? TouchPhase.Stationary : TouchPhase.Ended;
                s_Touches = new Touch[] { touch };
            }
            else
                s_Touches = new Touch[0];
        }
    }

    // Kept in a file in the persistent data folder (PlayerPrefs.txt: one "key<TAB>type<TAB>value" a
    // line, type i, f or s, with tab, newline and backslash escaped), written by Save.
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, KeyValuePair<char, string>> s_Values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, KeyValuePair<char, string>>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 3 && parts[1].Length == 1)
                            s_Values[Unescape(parts[0])] = new KeyValuePair<char, string>(parts[1][0], Unescape(parts[2]));
                    }
                }
                return s_Values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else b.Append(c);
            }
            return b.ToString();
        }

        static void Set(string key, char type, string value)
        {
            lock (s_Lock) Values[key] = new KeyValuePair<char, string>(type, value ?? string.Empty);
        }

        static string Get(string key, char type)
        {
            lock (s_Lock)
            {
                KeyValuePair<char, string> v;
                return Values.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
            }
        }

        public static bool HasKey(string key)
        {
            lock (s_Lock)
                return key != null && Values.ContainsKey(key);
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 's', value); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, 'i');
            return v != null ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            string v = Get(key, 'f');
            return v != null ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }

        public static void DeleteKey(string key)
        {
            lock (s_Lock) Values.Remove(key);
        }

        // The player writes the preferences when it quits.
        internal static void SaveIfLoaded()
        {
            if (s_Values != null) Save();
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, KeyValuePair<char, string>> p in Values)
                    lines.Add(Escape(p.Key) + "\t" + p.Value.Key + "\t" + Escape(p.Value.Value));
                File.WriteAllLines(FilePath, lines.ToArray());
            }
        }
    }

    public static class Caching
    {
        public static bool CleanCache() { return true; }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return false; } }
    }

    public static class QualitySettings
    {
        static int s_Level;
        static int s_MasterTextureLimit;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
        public static int masterTextureLimit { get { return s_MasterTextureLimit; } set { s_MasterTextureLimit = value; } }
    }

    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3
    }

    // No screen to play a movie on.
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return false; }
    }

    // No ICMP headless: done at once, with no time measured.
    public sealed class Ping
    {
        public Ping(string address) { }
        public bool isDone { get { return true; } }
        public int time { get { return -1; } }
    }

    public static class RenderSettings
    {
        static Color s_AmbientLight;
        public static Color ambientLight { get { return s_AmbientLight; } set { s_AmbientLight = value; } }
    }
}
