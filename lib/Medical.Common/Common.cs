/*
 * Collects shared pieces used across the program: a loading window that survives Thread.Abort from
 * the thread showing it, a base layout for post-login reminder lists, and a global form holder. It
 * also holds a notifier that reads a critical-value alert from Oracle and pushes it as an
 * enterprise WeChat text message, and a caller that routes integration-platform messages by
 * service name. Module hook interfaces and the JSON POST helper used by the CA forms are here too.
 * The notifier and the platform caller both send through HttpRequestUtil.Send, with endpoints
 * taken from system parameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Medical.Common
{
    /// <summary>打开浏览器窗口（Inpatient 插件经主窗体打开网页）</summary>
    public delegate void EMRClientBrowserShowDialog(string url, string titleText, bool changePage);

    /// <summary>
    /// 等待窗口。调用方在另一线程上 ShowDialog，事毕以 Thread.Abort 结束该线程。Mono 下中止若落在建窗口、画窗口的半途
    /// 会卡住整个界面，窗口也不随线程结束而销毁；所以先等片刻再建窗口（调用方很快做完时，中止落在这段等待里，线程直接结束，
    /// 什么窗口也没碰），建窗口、显示和处理消息都在 finally 中做（中止推迟到做完），Mono 仍在建窗口时送来的中止也撤销；
    /// 中止到来后撤销它，稍候（再来的中止一并撤销）关闭窗口，线程随之正常结束。
    /// </summary>
    public class FrmLoading : Form
    {
        public Label lbLoadText = new LoadLabel { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "正在加载，请稍候..." };
        /// <summary>
        /// shown is set by OnShown, and aborted is set when an abort was absorbed while the window
        /// became visible. pumping keeps SetVisibleCore from starting a second message loop when it
        /// is called again while the first one runs.
        /// </summary>
        private bool shown, pumping, aborted;

        public FrmLoading()
        {
            System.Threading.Thread.Sleep(500);
            FormBorderStyle = FormBorderStyle.None;
            Size = new System.Drawing.Size(300, 80);
            Controls.Add(lbLoadText);
        }

        protected override void CreateHandle()
        {
            // Work placed in a finally block is not interrupted by Thread.Abort; the runtime holds
            // the abort until base.CreateHandle returns, so the handle is never left half built.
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

        /// <summary>
        /// The base call sits in a finally, so an abort sent during showing is raised right after
        /// it completes; it is caught here, cancelled and recorded.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                try { } finally { base.SetVisibleCore(value); }
            }
            catch (System.Threading.ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();
                aborted = true;
            }
            // Mono 在显示时同步触发 Shown：此后由本窗口处理消息，直到关闭或中止
            if (!value || !(shown || aborted) || pumping)
                return;
            pumping = true;
            // Example: with an abort absorbed above, closeAt is now plus 300 ms, so the loop makes
            // roughly six 50 ms rounds and stops. Otherwise it runs until the form is disposed or
            // the caller sets a DialogResult.
            DateTime closeAt = aborted ? DateTime.Now.AddMilliseconds(300) : DateTime.MaxValue;
            while (true)
            {
                try
                {
                    if (DateTime.Now >= closeAt || IsDisposed || DialogResult != DialogResult.None)
                        break;
                    // DoEvents dispatches pending messages inside a finally, so an abort cannot
                    // stop it halfway through a message.
                    try { } finally { Application.DoEvents(); }
                    System.Threading.Thread.Sleep(50);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // Each later abort is cancelled as well and restarts the 300 ms countdown, so
                    // the thread keeps running until aborts stop arriving.
                    System.Threading.Thread.ResetAbort();
                    closeAt = DateTime.Now.AddMilliseconds(300);
                }
            }
            // 结束模态循环；投一条消息唤醒它，否则没有消息时它会一直等在取消息上
            try { } finally { if (!IsDisposed) { if (DialogResult == DialogResult.None) DialogResult = DialogResult.Cancel; if (IsHandleCreated) BeginInvoke(new MethodInvoker(delegate { })); } }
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

    /// <summary>登录后提醒窗口的共用外观：上方说明、中间只读表格、下方“知道了”</summary>
    public class FrmLoginRemind : Form
    {
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns passed to the constructor appear;
        /// subclasses supply the rows by binding data to this grid.
        /// </summary>
        protected readonly DataGridView dgvList = new DataGridView
        {
            Name = "dgvList", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        protected readonly Label labTip = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        /// <summary>
        /// Each columns entry is { data property name, header text }, and the first element also
        /// names the grid column; an entry with fewer than two elements throws
        /// IndexOutOfRangeException.
        /// </summary>
        public FrmLoginRemind(string title, string tip, string[][] columns)
        {
            Text = title;
            labTip.Text = tip;
            ClientSize = new System.Drawing.Size(600, 300);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            Button btnOk = new Button { Text = "知道了", Dock = DockStyle.Bottom, Height = 30 };
            btnOk.Click += (s, e) => Close();
            // Docked controls are laid out starting from the last one added, so the button and the
            // label claim their bottom and top strips first, and the Fill grid takes the space
            // left between them.
            Controls.Add(dgvList);
            Controls.Add(labTip);
            Controls.Add(btnOk);
            foreach (string[] c in columns)
                dgvList.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], HeaderText = c[1], Name = c[0] });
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
        /// <summary>危急值处理后向开单医生推送企业微信消息（接口地址、企业 ID、应用密钥、应用 ID 取系统参数 ZS_QYWXURL/ZS_QYWXCORPID/ZS_QYWXSECRET/ZS_QYWXAGENTID）；返回接口应答，失败记日志并返回 null</summary>
        public string SendmessageQYWX_WJZ(string alertId)
        {
            try
            {
                // The alert row is joined to its inpatient row by ZYGHID = ZYID00. KDYSKH and
                // CLRXM come from BM_YGBM00 through scalar subqueries, and the alert id is bound
                // as :ID0000.
                DataTable dt = Data.OracleDataAccess.ExecuteDataSet("select z.XM0000,w.ZLXMJC,w.ZY0000,w.CLCS00,w.CLYJ00,w.CLRQ00,w.CLSJ00,(select KH0000 from BM_YGBM00 where YGBH00=w.KDYS00) KDYSKH,(select ZWXM00 from BM_YGBM00 where YGBH00=w.SJCLR0) CLRXM from JY_WJZTX0 w, ZY_BRXXB0 z where z.ZYID00=w.ZYGHID and w.ID0000=:ID0000",
                    new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("ID0000", alertId) }).Tables[0];
                // An unknown alert id returns null before any HTTP request is made; when several
                // rows match, only the first is used.
                if (dt.Rows.Count == 0)
                    return null;
                DataRow r = dt.Rows[0];
                string api = Util.SystemUtil.GetSystemParameter("ZS_QYWXURL", "");
                // An access token is fetched on every call, with the corp id and secret
                // URL-escaped into the query string.
                JObject token = JObject.Parse(Util.HttpRequestUtil.Send("GET", api + "/gettoken?corpid=" + Uri.EscapeDataString(Util.SystemUtil.GetSystemParameter("ZS_QYWXCORPID", ""))
                    + "&corpsecret=" + Uri.EscapeDataString(Util.SystemUtil.GetSystemParameter("ZS_QYWXSECRET", "")), null, null));
                // Casting errcode to int throws when the field is missing; that, like any failure
                // here, ends in the catch as a null return.
                if ((int)token["errcode"] != 0)
                    throw new Exception("获取 access_token 失败：" + token["errmsg"]);
                // KDYSKH becomes the recipient. The text fills placeholders {0} to {7} with
                // XM0000, ZLXMJC, ZY0000, CLRXM, CLRQ00, CLSJ00, CLCS00 and CLYJ00 in that order,
                // and database nulls print as empty text.
                JObject msg = new JObject
                {
                    { "touser", r["KDYSKH"].ToString() },
                    { "msgtype", "text" },
                    { "agentid", Util.SystemUtil.GetSystemParameter("ZS_QYWXAGENTID", "") },
                    { "text", new JObject { { "content", string.Format("【危急值处理】患者{0}的危急值【{1}：{2}】已由{3}于{4} {5}处理（{6}）：{7}", r["XM0000"], r["ZLXMJC"], r["ZY0000"], r["CLRXM"], r["CLRQ00"], r["CLSJ00"], r["CLCS00"], r["CLYJ00"]) } } }
                };
                string reply = Util.HttpRequestUtil.Send("POST", api + "/message/send?access_token=" + Uri.EscapeDataString((string)token["access_token"]), "application/json; charset=utf-8", msg.ToString());
                // The reply is logged and returned as raw text; any error code inside it is not
                // checked here.
                Data.LogHelper.Info("企业微信危急值推送：" + msg.ToString(Newtonsoft.Json.Formatting.None) + " 返回：" + reply);
                return reply;
            }
            catch (Exception ex)
            {
                Data.LogHelper.Error("企业微信危急值推送失败：" + ex.Message);
                return null;
            }
        }
    }

    /// <summary>平台服务调用</summary>
    public static class FwjhgnHandler
    {
        /// <summary>调用集成平台的服务：消息以 HTTP POST 发到该服务配置的地址（SystemUtil.fwjhgns，不分大小写；没有时为平台地址
        /// ZS_JCPTURL）；返回平台的应答</summary>
        public static string CallPtService(string message, string serviceName, string requestType, string responseType)
        {
            // Example: serviceName "abc" finds a key "ABC" in fwjhgns and uses its Fwdz00. No
            // match, or a null Fwdz00, falls back to ZS_JCPTURL. The body is always posted as
            // text/xml.
            string url = Medical.Common.Util.SystemUtil.fwjhgns.Where(f => string.Equals(f.Key, serviceName, StringComparison.OrdinalIgnoreCase))
                .Select(f => f.Value.Fwdz00).FirstOrDefault() ?? Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_JCPTURL");
            return Medical.Common.Util.HttpRequestUtil.Send("POST", url, "text/xml; charset=utf-8", message);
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
            // The 15-second limit covers both getting the request stream and waiting for the
            // response.
            request.Timeout = 15000;
            // Headers are added only when the argument is an IDictionary; null or any other object
            // adds none, and each value is converted to text.
            if (headers is System.Collections.IDictionary dict)
                foreach (System.Collections.DictionaryEntry h in dict)
                    request.Headers[h.Key.ToString()] = Convert.ToString(h.Value);
            byte[] body = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(data));
            using (System.IO.Stream s = request.GetRequestStream())
                s.Write(body, 0, body.Length);
            // GetResponse throws WebException for an HTTP error status, so only a successful
            // response body is returned.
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
