using System;
using System.Data;
using System.Windows.Forms;
using Medical.Common;
using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Resident.Inpatient
{
    /// <summary>住院病人一览（Inpatient.dll 插件主窗体）</summary>
    public partial class FrmMain : Form
    {
        /// <summary>由主程序设置：在主窗体内打开网页</summary>
        public EMRClientBrowserShowDialog EMRClientBrowser { get; set; }

        public FrmMain()
        {
            InitializeComponent();
        }
    }

    /// <summary>核酸检测复查提醒</summary>
    public class CtrlHSRemind : UserControl
    {
        public CtrlHSRemind(DataTable dt, string flag)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>病人一览界面控制</summary>
    public static class InpatientHandle
    {
        /// <summary>启用或停用打开着的病人一览窗口</summary>
        public static void SetInpatientView(bool enabled, Form[] mdiChildren)
        {
            foreach (Form child in mdiChildren)
                if (child is FrmMain)
                    child.Enabled = enabled;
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
