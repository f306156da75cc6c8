using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    /// <summary>主程序的数据与插件调用</summary>
    public class MainHandler
    {
        public static Form LoadForm(string dllName, string typeFullName)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }

        public static object InvokeMQSDK(string typeName, string method, object[] args)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }

        public DataTable GetSubDoctors(int userId, string password)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }

        /// <summary>科室在院病人的住院号，逗号分隔</summary>
        public string GetZyh000s(int deptId)
        {
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select trim(ZYH000) from ZY_BRXXB0 where DQKS00=:DQKS00 and BRZT00 like '2%' order by ZYH000",
                new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("DQKS00", deptId) }).Tables[0];
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>结束上次遗留的文档编辑器进程</summary>
        public void tryKillOfficeProcess()
        {
            foreach (Process p in Process.GetProcessesByName("NsoOffice"))
            {
                try { p.Kill(); } catch (Exception) { }
            }
        }

        public string GetQBJkbh01(int deptId)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }

        public string GetJkbh01(int deptId)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }
    }

    /// <summary>Win32 SYSTEMTIME</summary>
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }

    /// <summary>医保提示信息</summary>
    public class FrmShowYBMessage : Form
    {
        public FrmShowYBMessage()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>失效药品查询</summary>
    public class FrmFailureDrugQuery : Form
    {
        public FrmFailureDrugQuery(int deptId)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }

        public int BindData()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>入院第四日病人提醒</summary>
    public class FrmZRBRTX : Form
    {
        public FrmZRBRTX(string sql)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}

namespace Medical.Resident.Main.authoriytService
{
    /// <summary>单点登录会话验证服务（SOAP）</summary>
    public class AuthorityServerService
    {
        public string Url { get; set; }

        public string loginBySession(string sId, string cId)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}

namespace Medical.Resident.Main.LisService
{
    /// <summary>LIS 危急值回复服务（SOAP）</summary>
    public class LisWebService
    {
        public string Url { get; set; }

        public string LisServiceReceiveCrisis(string requestXml)
        {
            throw new NotImplementedException("Lab and exam critical-value confirmation: FrmDisplayCrisisValue and FrmPacsCrisisValue");
        }
    }
}
