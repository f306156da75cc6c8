using System;
using System.Data;
using System.Windows.Forms;

namespace Medical.Common
{
    /// <summary>打开浏览器窗口（Inpatient 插件经主窗体打开网页）</summary>
    public delegate void EMRClientBrowserShowDialog(string url, string titleText, bool changePage);

    /// <summary>
    /// 等待窗口。调用方在另一线程上 ShowDialog，事毕以 Thread.Abort 结束该线程。Mono 下中止若落在建窗口、画窗口的半途
    /// 会卡住整个界面，窗口也不随线程结束而销毁；所以建窗口、显示和处理消息都在 finally 中做（中止推迟到做完），中止只在
    /// 等待时到来：这时撤销中止，稍候（再来的中止一并撤销）关闭窗口，线程随之正常结束。
    /// </summary>
    public class FrmLoading : Form
    {
        public Label lbLoadText = new LoadLabel { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "正在加载，请稍候..." };
        private bool shown, pumping;

        public FrmLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            Size = new System.Drawing.Size(300, 80);
            Controls.Add(lbLoadText);
        }

        protected override void CreateHandle()
        {
            try { } finally { base.CreateHandle(); }
        }

        protected override void WndProc(ref Message m)
        {
            try { } finally { base.WndProc(ref m); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            shown = true;
        }

        protected override void SetVisibleCore(bool value)
        {
            try { } finally { base.SetVisibleCore(value); }
            // Mono 在显示时同步触发 Shown：此后由本窗口处理消息，直到关闭或中止
            if (!value || !shown || pumping)
                return;
            pumping = true;
            DateTime closeAt = DateTime.MaxValue;
            while (true)
            {
                try
                {
                    if (DateTime.Now >= closeAt || IsDisposed || DialogResult != DialogResult.None)
                        break;
                    try { } finally { Application.DoEvents(); }
                    System.Threading.Thread.Sleep(50);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    System.Threading.Thread.ResetAbort();
                    closeAt = DateTime.Now.AddMilliseconds(300);
                }
            }
            // 结束模态循环；投一条消息唤醒它，否则没有消息时它会一直等在取消息上
            try { } finally { if (!IsDisposed) { if (DialogResult == DialogResult.None) DialogResult = DialogResult.Cancel; BeginInvoke(new MethodInvoker(delegate { })); } }
        }

        private class LoadLabel : Label
        {
            protected override void CreateHandle()
            {
                try { } finally { base.CreateHandle(); }
            }

            protected override void WndProc(ref Message m)
            {
                try { } finally { base.WndProc(ref m); }
            }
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

namespace Medical.Common.MessageShow
{
    /// <summary>右下角消息提醒</summary>
    public class ShowMessage : DevComponents.DotNetBar.Balloon
    {
        public ShowMessage()
        {
        }

        public ShowMessage(string noticeIds, DataTable messages)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public string NoticeIds { get; set; }
        public string Return { get; set; }
        public bool sfxbrtx { get; set; }
        public event EventHandler CloseMsg;

        public void GetMesageByCFDP(int userId)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public void GetMesageByJy()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public void GetMesageByXBR()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public void GetMesageByMMTH()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public void ShowBorrowBackMessage(int type, DataTable dt)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }
    }

    /// <summary>异常提示框</summary>
    public static class CustomerMessageBox
    {
        public static DialogResult Show(string text, string caption, Exception ex, string source)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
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
        /// <summary>以 JSON 提交 data（headers 为附加请求头，可为 null），返回应答正文</summary>
        public static string PostJson(string url, object headers, System.Collections.Hashtable data)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = 15000;
            if (headers is System.Collections.IDictionary dict)
                foreach (System.Collections.DictionaryEntry h in dict)
                    request.Headers[h.Key.ToString()] = Convert.ToString(h.Value);
            byte[] body = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(data));
            using (System.IO.Stream s = request.GetRequestStream())
                s.Write(body, 0, body.Length);
            using (System.Net.WebResponse response = request.GetResponse())
            using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }

    /// <summary>签名授权查询结果</summary>
    public class OutPutDataCA
    {
        public System.Collections.Hashtable BeanMap { get; set; } = new System.Collections.Hashtable();
    }
}
