/*
 * Appends a timestamped line to a per-day log file in a log folder beside the add-in assembly,
 * creating the folder when needed.
 */
using System;
using System.IO;

namespace talnovik
{
    /// <summary>
    /// 日志：每条记录带时间，追加到插件目录下 log 文件夹里当天的日志文件。
    /// </summary>
    public static class LogHelper
    {
        public static void WriteLog(string message)
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(LogHelper).Assembly.Location), "log");
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
