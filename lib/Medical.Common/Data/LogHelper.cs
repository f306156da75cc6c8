/*
 * Appends one timestamped line per call to a log file under the program directory, and Info and
 * Error differ only in the five-character level tag. A single lock serializes writers within the
 * process, and the folder is recreated on each write if it is missing. Any I/O failure is
 * swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace Medical.Common.Data
{
    /// <summary>
    /// 日志：每条一行（时间 级别 内容）追加到程序目录下的 log/Medical.log。写日志失败不影响业务。
    /// </summary>
    public static class LogHelper
    {
        private static readonly object sync = new object();

        /// <summary>日志文件：程序目录\log\Medical.log</summary>
        public static string LogFilePath
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"), "Medical.log"); }
        }

        public static void Info(string message)
        {
            Write("INFO ", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        private static void Write(string level, string message)
        {
            try
            {
                // The timestamp is local time to the millisecond, and the line is built before the
                // lock is taken.
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message + Environment.NewLine;
                lock (sync)
                {
                    string path = LogFilePath;
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, line, Encoding.UTF8);
                }
            }
            catch
            {
                // 日志写不进去时不抛出
            }
        }
    }
}
