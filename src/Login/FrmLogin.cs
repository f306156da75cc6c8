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
                if (!startupdate && SystemUtil.LoginUser != null)
                    txtCard.Text = SystemUtil.LoginUser.CardNumber;
            };
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                string card = txtCard.Text.Trim();
                if (!new UserHandler().ReLogin(card, txtPassword.Text))
                {
                    MessageBox.Show("卡号或密码错误！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Focus();
                    return;
                }
                var user = new DoctorHandler().GetDoctorByCardNumber(card);
                FrmDeptSelect dlg = new FrmDeptSelect(user.UserId);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user.Department = SystemUtil.CurrentDeptRight;
                SystemUtil.LoginUser = user;
                SystemUtil.loginUserType = "0";
                SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }
    }

    /// <summary>病历系统登录（医保新，插件 V158）</summary>
    public class FrmModuleLogin : FrmLogin
    {
    }

    /// <summary>选择登录方式：证书登录 "1"、密码登录 "2"</summary>
    public class FrmRelogin : Form
    {
        public string Option { get; set; }

        public FrmRelogin()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>证书登录</summary>
    public class FrmLoginByCer : Form
    {
        public Medical.Entity.Common.DepartmentRightEntity selectedDept { get; set; }

        public FrmLoginByCer()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>选择医生子工号</summary>
    public class FrmSubDoctors : Form
    {
        public FrmSubDoctors(System.Data.DataTable subDoctors)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}
