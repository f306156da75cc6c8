using System;
using System.Data;
using System.Windows.Forms;

namespace Medical.Common
{
    /// <summary>打开浏览器窗口（Inpatient 插件经主窗体打开网页）</summary>
    public delegate void EMRClientBrowserShowDialog(string url, string titleText, bool changePage);

    /// <summary>等待窗口</summary>
    public class FrmLoading : Form
    {
        public Label lbLoadText = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "正在加载，请稍候..." };

        public FrmLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            Size = new System.Drawing.Size(300, 80);
            Controls.Add(lbLoadText);
        }
    }

    /// <summary>全局共享的窗体</summary>
    public static class PubInfo
    {
        public static FrmDiagnoses_Category frmDiagnoses_Category { get; set; }
    }

    /// <summary>诊断分类窗体</summary>
    public class FrmDiagnoses_Category : Form
    {
        public FrmDiagnoses_Category()
        {
            Text = "诊断分类";
        }
    }

    /// <summary>企业微信消息</summary>
    public class EnterpriseWeChatHandler
    {
        public string SendmessageQYWX_WJZ(string alertId)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }

    /// <summary>平台服务调用</summary>
    public static class FwjhgnHandler
    {
        public static string CallPtService(string message, string serviceName, string requestType, string responseType)
        {
            throw new NotImplementedException("Lab and exam critical-value confirmation: FrmDisplayCrisisValue and FrmPacsCrisisValue");
        }
    }
}

namespace ModuleLib
{
    /// <summary>模块加载后由主程序调用（由其他模块实现）</summary>
    public interface IModuleLoadedHandler
    {
        void ModuleLoaded();
    }

    /// <summary>按名称识别的菜单点击模块标记</summary>
    public interface IModuleMenuItemClick
    {
    }

    /// <summary>自行处理菜单点击的模块（由其他模块实现）</summary>
    public interface IModuleMenuItemClickHandler : IModuleMenuItemClick
    {
        void MenuItemClick(object sender, EventArgs e);
    }

    /// <summary>程序退出时由主程序调用（由其他模块实现）</summary>
    public interface IModuleDisposedHandler
    {
        void ModuleDisposed();
    }

    /// <summary>诊断维护窗体</summary>
    public class ResidentDiagnosesCreator
    {
        public static ResidentDiagnosesCreator Instance { get; } = new ResidentDiagnosesCreator();

        public DialogResult ShowFrmDiagnoses_TY(Medical.Entity.Common.InpatientEntity patient, string p2, string p3, string p4)
        {
            throw new NotImplementedException("Infectious-disease report reminder: FrmDisplayCrbReport, the diagnosis editor and the report card");
        }
    }
}

namespace Medical.CA
{
    /// <summary>CA 接口 JSON 调用</summary>
    public static class Utils
    {
        public static string PostJson(string url, object headers, System.Collections.Hashtable data)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>签名授权查询结果</summary>
    public class OutPutDataCA
    {
        public System.Collections.Hashtable BeanMap { get; set; } = new System.Collections.Hashtable();
    }

    /// <summary>签名授权二维码</summary>
    public class FrmEWMSC : Form
    {
        public delegate void CloseTimeHandler();
        public CloseTimeHandler CloseTime;
        public string openId { get; set; }

        public bool ShowYwqSqEWM()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}
