/*
 * Writes timestamped lines to the console and, once Init has opened a file, also appends them to
 * dir/name.log. A single lock guards the writer, so Init, Log and Close can run on any thread.
 * Init closes any earlier file first, so calling it again switches files.
 */
using System;
using System.IO;

/// <summary>
/// 类名：LogManager
/// 功能描述：日志输出，写到控制台；Init 之后同时追加到日志文件。可在网络线程中调用。
/// </summary>
public static class LogManager
{
    private static readonly object m_lock = new object();
    private static StreamWriter m_writer;

    /// <summary>
    /// 打开日志文件 dir/name.log（追加）。enable 为 false 时只写控制台。
    /// </summary>
    public static void Init(string dir, string name, bool enable)
    {
        lock (m_lock)
        {
            CloseWriter();
            if (!enable)
                return;
            try
            {
                Directory.CreateDirectory(dir);
                m_writer = new StreamWriter(Path.Combine(dir, name + ".log"), true);
                // Each line reaches the file as soon as it is written, with no explicit flush.
                m_writer.AutoFlush = true;
            }
            catch (Exception e)
            {
                // If the folder or file cannot be opened, logging goes on to the console only.
                m_writer = null;
                Console.Error.WriteLine("LogManager.Init: " + e.Message);
            }
        }
    }

    public static void Log(string msg)
    {
        Log(msg, LogType.Log);
    }

    public static void Log(string msg, LogType type)
    {
        string level = GetLevel(type);
        string line = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] [{1}] [{2}] {3}", DateTime.Now, level, type, msg);
        lock (m_lock)
        {
            if (level == "ERROR")
                Console.Error.WriteLine(line);
            else
                Console.WriteLine(line);
            if (m_writer != null)
                m_writer.WriteLine(line);
        }
    }

    public static void Close()
    {
        lock (m_lock)
        {
            CloseWriter();
        }
    }

    private static void CloseWriter()
    {
        if (m_writer != null)
        {
            m_writer.Dispose();
            m_writer = null;
        }
    }

    /// <summary>
    /// 级别：ERROR、WARN 或 INFO，按 LogType 中的分组。
    /// </summary>
    private static string GetLevel(LogType type)
    {
        // Depends on LogType's member order: members up to Assert count as ERROR, those up to
        // LogWarning as WARN, and the rest as INFO.
        if (type <= LogType.Assert)
            return "ERROR";
        if (type <= LogType.LogWarning)
            return "WARN";
        return "INFO";
    }
}
