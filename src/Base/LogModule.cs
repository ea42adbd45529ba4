/*
 * Formats each message with a millisecond timestamp and a level tag, and sends it to the Unity
 * console at the matching severity. It then appends the same line to a text file under the
 * persistent data folder. The four public level methods differ only in the tag they pass to Write.
 * The file path is built once and cached, and a shared lock serialises the file appends.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// 日志模块: 输出到控制台, 同时写入持久化目录下的日志文件
/// </summary>
public static class LogModule
{
    /// <summary>
    /// Held only around the file append, so the console calls are not serialised. Lines from
    /// different threads reach the file whole, but their order in the file can differ from the
    /// console order.
    /// </summary>
    private static readonly object s_Lock = new object();
    private static string s_LogPath;

    public static string GetLogPath()
    {
        // Built on first use and reused afterwards, so every write goes to the same file.
        if (s_LogPath == null)
        {
            s_LogPath = Path.Combine(Application.persistentDataPath, "Log", "log.txt");
        }
        return s_LogPath;
    }

    public static void LogDebug(string format, params object[] args)
    {
        Write("Debug", format, args);
    }

    public static void Info(string format, params object[] args)
    {
        Write("Info", format, args);
    }

    public static void Warn(string format, params object[] args)
    {
        Write("Warn", format, args);
    }

    public static void Error(string format, params object[] args)
    {
        Write("Error", format, args);
    }

    private static void Write(string level, string format, object[] args)
    {
        // 没有参数时原样输出, 以免文本中的花括号被当作格式
        string text = (args == null || args.Length == 0) ? format : string.Format(format, args);
        string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, text);
        if (level == "Error")
        {
            Debug.LogError(line);
        }
        else if (level == "Warn")
        {
            Debug.LogWarning(line);
        }
        else
        {
            Debug.Log(line);
        }

        lock (s_Lock)
        {
            try
            {
                string path = GetLogPath();
                // CreateDirectory does nothing when the folder already exists, so calling it
                // before every append also recreates a folder that was removed in the meantime.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.AppendAllText(path, line + Environment.NewLine);
            }
            catch (IOException)
            {
                // 日志文件不可写时只输出到控制台
            }
        }
    }
}
