/*
 * Gathers small helpers: ini reading, IME switching across a control tree, MD5 hex digests,
 * browser lookup and URL launching, IPv4 checks, global hotkey registration and a log
 * pass-through. The IME helper attaches itself to ControlAdded, so controls added later are
 * switched too.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Medical.Common.Util
{
    /// <summary>常用工具</summary>
    public static class OtherTool
    {
        public static bool ExistFile(string path)
        {
            return File.Exists(path);
        }

        /// <summary>读 ini 文件 [section] key= 的值，无则返回 ""</summary>
        public static string ReadValueFromIniFile(string section, string key, string path)
        {
            string current = null;
            // Encoding.Default reads the file in the system's ANSI code page.
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                // A bracketed line switches the current section; key lines before any header are
                // ignored.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current != null && current.Equals(section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    // Only the first '=' splits the line, so "a=b=c" read for key a gives "b=c";
                    // section and key match ignoring case, and the first match wins.
                    int i = line.IndexOf('=');
                    if (line.Substring(0, i).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(i + 1).Trim();
                }
            }
            // A missing section or key gives ""; a missing file throws from ReadAllLines.
            return "";
        }

        /// <summary>窗体及其子控件关闭输入法全角，新加入的控件同样处理</summary>
        public static void SetIme(System.Windows.Forms.Control ctl)
        {
            ctl.ImeMode = ImeMode.Off;
            foreach (System.Windows.Forms.Control c in ctl.Controls)
                SetIme(c);
            // Removing the handler before adding it keeps exactly one per control even when SetIme
            // runs on it again.
            ctl.ControlAdded -= OnControlAdded;
            ctl.ControlAdded += OnControlAdded;
        }

        private static void OnControlAdded(object sender, ControlEventArgs e)
        {
            // Switches the new control, its children and any controls added to them later.
            SetIme(e.Control);
        }

        /// <summary>32 位小写 MD5</summary>
        public static string MD5Encrypt32(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                // Each of the 16 hash bytes becomes two lowercase hex digits, 32 characters in
                // all.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>本机浏览器程序路径（未找到时为 null，交由系统默认方式打开）</summary>
        public static string GetBrowserPath()
        {
            // Checks three fixed paths in order and returns the first one that exists.
            foreach (string p in new[] { @"C:\Program Files\Google\Chrome\Application\chrome.exe", "/usr/bin/chromium", "/usr/bin/xdg-open" })
                if (File.Exists(p)) return p;
            return null;
        }

        public static void OpenUrl(string url, string browserPath)
        {
            // Without a browser path the URL goes straight to Process.Start, which leaves opening
            // it to the shell.
            if (string.IsNullOrEmpty(browserPath))
                Process.Start(url);
            else
                Process.Start(browserPath, url);
        }

        public static bool isIpAddress(string ip)
        {
            IPAddress address;
            // Requires four dot-separated parts before parsing, because TryParse alone also
            // accepts short forms such as "10.1"; IPv6 text fails the split test.
            return !string.IsNullOrEmpty(ip) && ip.Split('.').Length == 4 && IPAddress.TryParse(ip, out address);
        }

        public static string GetIPAddress()
        {
            return SystemUtil.getIp();
        }
    }

    /// <summary>全局热键（user32 RegisterHotKey）</summary>
    public class HotKey
    {
        /// <summary>
        /// The values are flags and combine, for example Ctrl | Shift is 6.
        /// </summary>
        [Flags]
        public enum KeyModifiers { None = 0, Alt = 1, Ctrl = 2, Shift = 4, WindowsKey = 8 }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers modifiers, Keys key)
        {
            // Returns false when the system refuses the key; because SetLastError is set, the
            // reason is available from Marshal.GetLastWin32Error.
            return NativeRegisterHotKey(hWnd, id, modifiers, key);
        }
    }

    /// <summary>日志文件</summary>
    public static class LogFile
    {
        public static void WriteLog(string text)
        {
            Medical.Common.Data.LogHelper.Info(text);
        }
    }
}
