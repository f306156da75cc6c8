/*
 * Login dialog that checks a card number with a password or, in certificate mode, with the UKey
 * PIN. It then asks for a department and fills SystemUtil with the user, login type and hospital.
 * The Load handler pre-fills the card: from the current user on relogin, or from the
 * certificate-bound user when SystemUtil.calogn is set, which also locks the field. BtnLogin_Click
 * reads SystemUtil.CurrentDeptRight right after FrmDeptSelect returns OK, so that value must be
 * current by then. FrmModuleLogin inherits all of this unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Resident.Main;

namespace Medical.Resident.Login
{
    /// <summary>
    /// 病历系统登录（插件 V145）：卡号与密码校验后选择科室，成功返回 OK。
    /// </summary>
    public class FrmLogin : Form
    {
        /// <summary>主程序首次启动为 true；注销、切换科室后重新登录为 false，此时带出当前用户的卡号</summary>
        public bool startupdate = true;
        private readonly TextBox txtCard = new TextBox { Location = new Point(100, 24), Width = 180, Name = "txtCard" };
        private readonly TextBox txtPassword = new TextBox { Location = new Point(100, 60), Width = 180, Name = "txtPassword", UseSystemPasswordChar = true };
        private readonly Button btnLogin = new Button { Text = "登录", Location = new Point(100, 100), Name = "btnLogin" };
        private readonly Button btnCancel = new Button { Text = "取消", Location = new Point(205, 100), Name = "btnCancel" };
        private readonly string caption = "住院电子病历登录";

        public FrmLogin()
        {
            Text = caption;
            ClientSize = new Size(320, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "卡号：", Location = new Point(30, 27), AutoSize = true },
                new Label { Text = "密码：", Location = new Point(30, 63), AutoSize = true },
                txtCard, txtPassword, btnLogin, btnCancel });
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
            btnLogin.Click += BtnLogin_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Load += (s, e) =>
            {
                // startupdate is read in Load, so it must be set before the form is shown.
                if (!startupdate && SystemUtil.LoginUser != null)
                    txtCard.Text = SystemUtil.LoginUser.CardNumber;
                // 证书登录（SystemUtil.calogn）：卡号取自 UKey 证书绑定的用户，密码框输入证书口令
                if (SystemUtil.calogn)
                {
                    var certUser = FrmLoginByCer.CertificateUser();
                    // With no bound certificate the card stays empty, and the login click then
                    // rejects the empty card.
                    txtCard.Text = certUser == null ? "" : certUser.CardNumber;
                    txtCard.ReadOnly = true;
                    Text = caption + "（证书）";
                }
            };
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                string card = txtCard.Text.Trim();
                // In certificate mode the card must be non-empty and the PIN is checked against
                // the UKey; the card itself is not checked against a password. Otherwise ReLogin
                // checks the card and password together.
                if (SystemUtil.calogn ? card == "" || !Medical.CA.CALibrary.VerifyPin(txtPassword.Text) : !new UserHandler().ReLogin(card, txtPassword.Text))
                {
                    MessageBox.Show(SystemUtil.calogn ? "证书口令错误！" : "卡号或密码错误！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Focus();
                    return;
                }
                // The doctor record is looked up by the trimmed card number only after the check
                // above passed.
                var user = new DoctorHandler().GetDoctorByCardNumber(card);
                FrmDeptSelect dlg = new FrmDeptSelect(user.UserId);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // The department is taken from SystemUtil.CurrentDeptRight once the department
                // dialog has returned OK.
                user.Department = SystemUtil.CurrentDeptRight;
                SystemUtil.LoginUser = user;
                // 有子工号的医生（"1"）登录后由主窗体选择子工号
                SystemUtil.loginUserType = new MainHandler().GetSubDoctors(user.UserId, user.Password).Rows.Count > 0 ? "1" : "0";
                if (SystemUtil.calogn)
                    SystemUtil.calosj = DateTime.Now;
                SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On any exception the dialog stays open, shows the message and logs it with an
                // empty description.
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        /// <summary>Mono 下关闭后的消息框、科室窗口仍归本窗口所有且未释放，终结时会在终结器线程上重排本窗口而出错：关闭时解除</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form owned in OwnedForms)
                owned.Owner = null;
        }
    }

    /// <summary>病历系统登录（医保新，插件 V158）</summary>
    public class FrmModuleLogin : FrmLogin
    {
    }
}
