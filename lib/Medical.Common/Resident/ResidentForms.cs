using System;
using System.Linq;
using System.Windows.Forms;

namespace Medical.Resident.SystemLocked
{
    /// <summary>系统锁定</summary>
    public class FrmMain : Form
    {
        public FrmMain()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }
    }

    /// <summary>操作确认：当前用户重新输入密码</summary>
    public class FrmUserConfirm : Form
    {
        public FrmUserConfirm()
        {
            throw new NotImplementedException("Lab and exam critical-value confirmation: FrmDisplayCrisisValue and FrmPacsCrisisValue");
        }
    }

    /// <summary>空闲时间</summary>
    public class SystemAutoLock
    {
        public long GetLastInputTime()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }
    }
}

namespace Medical.Resident.Infectious
{
    /// <summary>传染病报告卡</summary>
    public class FrmInfectionChange : Form
    {
        public Medical.Entity.Common.InpatientEntity inpatientEntity { get; set; }

        public FrmInfectionChange(string inHospitalId, string p2, string diseaseName, string icd, bool p5, bool p6)
        {
            throw new NotImplementedException("Infectious-disease report reminder: FrmDisplayCrbReport, the diagnosis editor and the report card");
        }
    }
}

namespace Medical.Resident.QueryMessage
{
    /// <summary>状态栏消息</summary>
    public class Sysmessage : DevComponents.DotNetBar.Balloon
    {
        public Sysmessage()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }
    }
}

namespace Medical.Resident.MedicalArchiveRecord
{
    /// <summary>未归还病历提醒</summary>
    public class FrmBlghtx : Form
    {
        public FrmBlghtx()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}

namespace ESBModule
{
    /// <summary>集成平台（ESB）</summary>
    public static class EsbService
    {
        public static string Examine_Critical_Confirm(string url, string hl7)
        {
            return Medical.Common.Util.HttpRequestUtil.Send("POST", url, "application/hl7-v2; charset=utf-8", hl7);
        }

        public static object InvokeWebService(string url, string method, object[] args)
        {
            // 动态调用 Web 服务的操作：SOAP 1.1，参数依次为 arg0、arg1…
            return Medical.Common.Util.HttpRequestUtil.Soap(url, "http://tempuri.org/", method, args.Select((a, i) => "arg" + i).ToArray(), args);
        }
    }
}

namespace ESBModule.YHWebReference
{
    public class PSServer
    {
        public string input { get; set; }
    }

    public class PSServerResponse
    {
        public string output { get; set; }
    }

    /// <summary>医慧平台服务</summary>
    public class WS01HttpService
    {
        public string Url { get; set; }

        public PSServerResponse PSServer(PSServer input)
        {
            return new PSServerResponse { output = Medical.Common.Util.HttpRequestUtil.Soap(Url, "http://tempuri.org/", "PSServer", new[] { "input" }, new object[] { input.input }) };
        }
    }
}
