using System;
using System.Data;
using System.Windows.Forms;
using Medical.Common;
using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Resident.Inpatient
{
    /// <summary>住院病人一览（Inpatient.dll 插件主窗体）</summary>
    public class FrmMain : Form
    {
        /// <summary>由主程序设置：在主窗体内打开网页</summary>
        public EMRClientBrowserShowDialog EMRClientBrowser { get; set; }

        public FrmMain()
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }
    }

    /// <summary>病人一览界面控制</summary>
    public static class InpatientHandle
    {
        public static void SetInpatientView(bool enabled, Form[] mdiChildren)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }
    }

    /// <summary>选择病历模板</summary>
    public class FrmSelectRecordTemplate : Form
    {
        public InpatientEntity currents { get; set; }
        public int templateId { get; set; }

        public FrmSelectRecordTemplate(MedicalRecordItemEntity item, string mode, object p3)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }
}
