/*
 * Holds the session's global state as static properties that the login dialogs set and the plugins
 * read: the logged-in doctor, selected department, hospital, login mode, certificate-login flag
 * and time, main form and several shared dictionaries. Now, BeginDate and BeginTime each run their
 * own query for the database time on every access. LogLogin writes a login row to XT_XTRZ00 and
 * returns its id, which LogLogout later uses to write the exit time. LogLogin reads LoginUser and
 * CurrentDeptRight, so both must be set before it is called. The class also sets the WebBrowser
 * emulation mode and looks up the local MAC and IPv4 address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Util
{
    /// <summary>
    /// 系统全局信息：登录用户、科室、医院、主窗体，以及登录日志和数据库时间。
    /// </summary>
    public static partial class SystemUtil
    {
        public static DoctorEntity LoginUser { get; set; }
        public static DepartmentRightEntity CurrentDeptRight { get; set; }
        public static HospitalEntity HospitalInfo { get; set; }
        /// <summary>null：未登录；"0"、"1"：登录方式（"1" 有医生子工号）</summary>
        public static string loginUserType { get; set; }
        public static string SubDoctorName { get; set; }
        public static System.Windows.Forms.Control MessageStatu { get; set; }
        public static Form mainForm { get; set; }
        public static bool calogn { get; set; }
        public static DateTime calosj { get; set; }
        /// <summary>是否启用数字证书（ZS_SFQYSZZS = "Y"）：启用且插着 CA UKey 时登录先选证书登录或密码登录</summary>
        public static bool BlnDigitalCertificate { get { return GetSystemParameter("ZS_SFQYSZZS", "N") == "Y"; } }
        public static Dictionary<string, string> dictFrontFunction { get; set; } = new Dictionary<string, string>();
        public static Dictionary<string, string> dictFrontMenuFunction { get; set; } = new Dictionary<string, string>();
        public static string zyh000s { get; set; }
        public static bool Is_WJZCL { get; set; }
        public static string WJZID0 { get; set; }
        public static InpatientEntity inpatientWJZ { get; set; }
        public static string YS_SFXMKQYY { get; set; }
        public static Dictionary<string, Jc_fwjhgnDTO> fwjhgns { get; set; } = new Dictionary<string, Jc_fwjhgnDTO>();
        /// <summary>
        /// Evaluated on every read, so each access resolves the host name through DNS again.
        /// </summary>
        public static string IPAddress { get { return getIp(); } }

        /// <summary>数据库当前时间</summary>
        public static DateTime Now
        {
            get
            {
                // The database formats its own clock as text, and the .NET pattern HH:mm:ss
                // matches Oracle's HH24:mi:ss. The result is therefore the server time, not the
                // local one.
                string s = OracleDataAccess.ExecuteDataSet("select to_char(sysdate,'yyyy-MM-dd HH24:mi:ss') from dual").Tables[0].Rows[0][0].ToString();
                return DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", null);
            }
        }
        /// <summary>数据库当前日期 yyyyMMdd</summary>
        public static string BeginDate { get { return Now.ToString("yyyyMMdd"); } }
        /// <summary>数据库当前时间 HH:mm:ss</summary>
        public static string BeginTime { get { return Now.ToString("HH:mm:ss"); } }

        /// <summary>记录登录日志（XT_XTRZ00），返回日志号；JCID00 为数据库会话号，退出时按它回写</summary>
        public static int LogLogin(string subSystemId, string pluginId, string remark)
        {
            // The next id is the current maximum plus one. On an empty table nvl turns the null
            // maximum into 0, giving 1.
            int id = Convert.ToInt32(OracleDataAccess.ExecuteDataSet("select nvl(max(ID0000),0)+1 from XT_XTRZ00").Tables[0].Rows[0][0]);
            // JCID00 is filled by the database with userenv('SESSIONID'). The date and time come
            // from sysdate as yyyymmdd and HH24:MI:SS text. The user and department ids come from
            // LoginUser and CurrentDeptRight, which must already be set.
            OracleDataAccess.ExecuteNoneQuery("insert into XT_XTRZ00(ID0000,XTDM00,CJID00,YGBH00,KSBH00,JCID00,IP0000,DLRQ00,DLSJ00,BZ0000) values(:ID0000,:XTDM00,:CJID00,:YGBH00,:KSBH00,userenv('SESSIONID'),:IP0000,to_char(sysdate,'yyyymmdd'),to_char(sysdate,'HH24:MI:SS'),:BZ0000)",
                new DbParameter[] {
                    new OracleParameter("ID0000", id), new OracleParameter("XTDM00", subSystemId), new OracleParameter("CJID00", pluginId),
                    new OracleParameter("YGBH00", LoginUser.UserId), new OracleParameter("KSBH00", CurrentDeptRight.DeptId),
                    new OracleParameter("IP0000", getIp()), new OracleParameter("BZ0000", remark) });
            return id;
        }

        /// <summary>登录日志写退出时间</summary>
        public static void LogLogout(int loginId, string remark)
        {
            // Writes the exit date and time onto the row whose id LogLogin returned. An unknown id
            // updates no row.
            OracleDataAccess.ExecuteNoneQuery("update XT_XTRZ00 set TCRQ00=to_char(sysdate,'yyyymmdd'),TCSJ00=to_char(sysdate,'HH24:MI:SS') where ID0000=:ID0000",
                new DbParameter[] { new OracleParameter("ID0000", loginId) });
        }

        /// <summary>让 WebBrowser 控件按 IE11 模式显示本程序的页面</summary>
        public static void FixBrowserVersionForWebBrowserControl()
        {
            try
            {
                string exe = System.IO.Path.GetFileName(Application.ExecutablePath);
                // Writes the value per user under HKEY_CURRENT_USER, keyed by the executable's
                // file name only, so no administrator rights are needed. 11001 is the documented
                // FEATURE_BROWSER_EMULATION value for IE11 edge mode.
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                    key.SetValue(exe, 11001, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (Exception ex)
            {
                LogError(ex, "FixBrowserVersionForWebBrowserControl");
            }
        }

        public static string getMac()
        {
            // Takes the first interface that is up and not loopback, in the order the system lists
            // them. Returns "" when no interface qualifies.
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            // Example: the bytes 0x00 0x1A 0x2B become "00-1A-2B": each byte as two uppercase hex
            // digits, joined by hyphens.
            return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        public static string getIp()
        {
            var ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? "127.0.0.1" : ip.ToString();
        }
    }
}
