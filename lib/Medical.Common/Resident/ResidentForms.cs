using System;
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

namespace ESBModule
{
    /// <summary>集成平台（ESB）</summary>
    public static class EsbService
    {
        public static string Examine_Critical_Confirm(string url, string hl7)
        {
            throw new NotImplementedException("Lab and exam critical-value confirmation: FrmDisplayCrisisValue and FrmPacsCrisisValue");
        }

        public static object InvokeWebService(string url, string method, object[] args)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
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
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }
}
