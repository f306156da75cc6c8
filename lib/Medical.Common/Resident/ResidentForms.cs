/*
 * Holds a dialog that returns OK only after UserHandler.ReLogin accepts the current user's card
 * number and the typed password, plus calls that post HL7 text or SOAP requests through
 * HttpRequestUtil. WS01HttpService wraps one SOAP operation: the string in input is sent and the
 * reply text comes back in output.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Medical.Resident.SystemLocked
{
    /// <summary>操作确认：当前用户重新输入密码</summary>
    public class FrmUserConfirm : Form
    {
        private Label lblUser = new Label { Location = new System.Drawing.Point(20, 18), AutoSize = true };
        private Label lblPassword = new Label { Location = new System.Drawing.Point(20, 52), AutoSize = true, Text = "密码：" };
        private TextBox txtPassword = new TextBox { Location = new System.Drawing.Point(70, 48), Width = 180, PasswordChar = '*' };
        private Button btnOk = new Button { Location = new System.Drawing.Point(70, 86), Text = "确定" };
        /// <summary>
        /// This button's DialogResult closes the dialog with Cancel and runs no check.
        /// </summary>
        private Button btnCancel = new Button { Location = new System.Drawing.Point(170, 86), Text = "取消", DialogResult = DialogResult.Cancel };

        public FrmUserConfirm()
        {
            Text = "身份确认";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(280, 126);
            lblUser.Text = "请 " + Medical.Common.Util.SystemUtil.LoginUser.UserName + " 输入登录密码确认";
            Controls.AddRange(new System.Windows.Forms.Control[] { lblUser, lblPassword, txtPassword, btnOk, btnCancel });
            // Enter runs the password check and Esc cancels.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += btnOk_Click;
        }

        /// <summary>当前登录用户的卡号与输入的密码相符才返回 OK；不符提示后留在本窗口</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The password is passed without trimming; a failed check keeps the dialog open with
            // the text selected for retyping.
            if (new Medical.Common.Handler.UserHandler().ReLogin(Medical.Common.Util.SystemUtil.LoginUser.CardNumber, txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("密码错误，请重新输入！", "身份确认", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtPassword.SelectAll();
            txtPassword.Focus();
        }
    }
}

namespace ESBModule
{
    /// <summary>集成平台（ESB）</summary>
    public static class EsbService
    {
        /// <summary>把危急值确认的 HL7 消息（PPR^PC2^PPR_PC1）以 HTTP POST 发给集成平台，返回平台的应答（HL7 ACK）</summary>
        public static string Examine_Critical_Confirm(string url, string hl7)
        {
            Uri uri;
            // Empty, relative or non-http addresses are rejected before any request is made;
            // StartsWith("http") lets both http and https through.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.Scheme.StartsWith("http"))
                throw new Exception("集成平台地址未配置或不正确：" + url);
            // No SOAP action is given, so an HTTP error status from the platform surfaces as a
            // WebException rather than being returned as text.
            return Medical.Common.Util.HttpRequestUtil.Send("POST", url, "application/hl7-v2; charset=utf-8", hl7);
        }

        /// <summary>
        /// Each argument becomes an element named by its position, for example two arguments are
        /// sent as arg0 and arg1 holding their Convert.ToString text; the text of the reply's first
        /// result element is returned.
        /// </summary>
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
            // Sends one element named input; a SOAP fault throws, otherwise the text of the
            // reply's first result element becomes output.
            return new PSServerResponse { output = Medical.Common.Util.HttpRequestUtil.Soap(Url, "http://tempuri.org/", "PSServer", new[] { "input" }, new object[] { input.input }) };
        }
    }
}
