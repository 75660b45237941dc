/*
 * Editor-only logging helpers: each public method forwards to Log with a level and an mt flag,
 * with the MT variants passing true. The exception helpers fold the message, stack trace and
 * optional extra text into one Error entry. Each public method carries
 * Conditional("UNITY_EDITOR"), so calls to it, including evaluation of their arguments, are
 * dropped from builds where that symbol is undefined. Warpper turns a level and a format into a
 * color-tagged line with a timestamp and a frame number.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;

/// <summary>
/// Logger
/// </summary>
namespace ValvaLor
{
    [ExecuteInEditMode]
    public class Logger
    {
        // Log输出级别
        private static int logLevel;
        /// <summary>
        /// Values rise with severity, from Debug 0 to Error 2.
        /// </summary>
        public enum LogLevel
        {
            Debug   = 0,
            Warning = 1,
            Error   = 2,
        }
        /// <summary>
        /// Hex colors that Warpper inserts into Unity rich-text color tags: green, yellow and red.
        /// </summary>
        private static string debugColor   = "#00ff00";
        private static string warningColor = "#ffff00";
        private static string errorColor   = "#ff0000";
        /// <summary>
        /// Exception print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void Exception(Exception ex, string format, params object[] args)
        {
            // The caller's format and args are resolved first and passed in as a single argument,
            // so braces inside the extra text are not parsed again by the outer format.
            Log(false, LogLevel.Error, "Exception: Message: {0}, StackTrace: {1}, Extra: {2}", ex.Message, ex.StackTrace, string.Format(format, args));
        }

        /// <summary>
        /// Exception print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void ExceptionMT(Exception ex, string format, params object[] args)
        {
            Log(true, LogLevel.Error, "Exception: Message: {0}, StackTrace: {1}, Extra: {2}", ex.Message, ex.StackTrace, string.Format(format, args));
        }

        /// <summary>
        /// Exception print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void Exception(Exception ex)
        {
            Log(false, LogLevel.Error, "Exception: Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
        }

        /// <summary>
        /// Exception print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void ExceptionMT(Exception ex)
        {
            Log(true, LogLevel.Error, "Exception: Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
        }

        /// <summary>
        /// debug print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void Debug(string format, params object[] args)
        {
            Log(false, LogLevel.Debug, format, args);
        }

        /// <summary>
        /// debug print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void DebugMT(string format, params object[] args)
        {
            Log(true, LogLevel.Debug, format, args);
        }


        /// <summary>
        /// warning print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void Warning(string format, params object[] args)
        {
            Log(false, LogLevel.Warning, format, args);
        }

        /// <summary>
        /// warning print in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void WarningMT(string format, params object[] args)
        {
            Log(true, LogLevel.Warning, format, args);
        }


        /// <summary>
        /// error in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void Error(string format, params object[] args)
        {
            Log(false, LogLevel.Error, format, args);
        }

        /// <summary>
        /// error in editor
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void ErrorMT(string format, params object[] args)
        {
            Log(true, LogLevel.Error, format, args);
        }

        private static void Log(bool mt, LogLevel level, string format, params object[] args)
        {
        }

        private static string Warpper(bool mt, LogLevel level, string format, params object[] args)
        {
            string color = debugColor;
            // The default branch only catches values cast outside 0 to 2, which fall back to the
            // debug color.
            switch (level)
            {
                case LogLevel.Debug:   { color = debugColor;   break; }
                case LogLevel.Warning: { color = warningColor; break; }
                case LogLevel.Error:   { color = errorColor;   break; }
                default:               { color = debugColor;   break; }
            }

            // When mt is true the frame slot shows 0 instead of Time.frameCount; a Warning at
            // frame 120 gives "<color=#ffff00>[yyyy-MM-dd HH:mm:ss][120]</color>  " filled with
            // the current local time.
            var header = string.Format("<color={0}>[{1}][{2}]</color>  ", color, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), mt?0:Time.frameCount);
            // The color tag closes before the content, so only the timestamp and frame number are
            // colored.
            var content = string.Format(format, args);
            return header + content;
        }
    }
}
