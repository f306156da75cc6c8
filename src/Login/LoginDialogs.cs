/*
 * Secondary login dialogs: a chooser between certificate and password login, a certificate login
 * form and a sub-doctor picker. On Load, FrmLoginByCer checks that a UKey is present and bound,
 * through BM_SZZSXX, to an active doctor. It shows the certificate holder and serial and fills the
 * department list, and cancels itself if a check fails. After a verified PIN and a chosen
 * department it sets SystemUtil's user, login type, hospital and certificate flags. FrmLogin also
 * calls CertificateUser, and FrmSubDoctors writes the chosen name to SystemUtil.SubDoctorName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using Medical.CA;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Resident.Login
{
    /// <summary>选择登录方式：证书登录 Option "1"、密码登录 Option "2"，选后返回 OK</summary>
    public class FrmRelogin : Form
    {
        /// <summary>
        /// Null until a button is clicked, and stays null when the dialog is cancelled.
        /// </summary>
        public string Option { get; set; }

        public FrmRelogin()
        {
            Text = "选择登录方式";
            ClientSize = new Size(300, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Button btnCert = new Button { Text = "证书登录", Name = "btnCert", Location = new Point(30, 25), Size = new Size(105, 40) };
            Button btnPassword = new Button { Text = "密码登录", Name = "btnPassword", Location = new Point(165, 25), Size = new Size(105, 40) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(195, 90), DialogResult = DialogResult.Cancel };
            btnCert.Click += (s, e) => Choose("1");
            btnPassword.Click += (s, e) => Choose("2");
            Controls.AddRange(new System.Windows.Forms.Control[] { btnCert, btnPassword, btnCancel });
            CancelButton = btnCancel;
        }

        private void Choose(string option)
        {
            Option = option;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>证书登录：读 CA 证书（UKey），按 BM_SZZSXX 找到绑定的医生，校验证书口令并选择科室后返回 OK</summary>
    public class FrmLoginByCer : Form
    {
        public DepartmentRightEntity selectedDept { get; set; }

        private readonly Label labOwner = new Label { Location = new Point(110, 20), AutoSize = true, Name = "labOwner" };
        private readonly Label labSerial = new Label { Location = new Point(110, 48), AutoSize = true, Name = "labSerial" };
        private readonly TextBox txtPin = new TextBox { Location = new Point(110, 74), Width = 180, UseSystemPasswordChar = true, Name = "txtPin" };
        private readonly ComboBox cmbDept = new ComboBox { Location = new Point(110, 106), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbDept" };
        private readonly Button btnLogin = new Button { Text = "登录", Location = new Point(110, 145), Name = "btnLogin" };
        private readonly string caption = "证书登录";
        /// <summary>
        /// Set in Load and used by BtnLogin_Click, so it is non-null only when Load passed both
        /// checks.
        /// </summary>
        private DoctorEntity user;

        public FrmLoginByCer()
        {
            Text = caption;
            ClientSize = new Size(330, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Button btnCancel = new Button { Text = "取消", Location = new Point(215, 145), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "证书持有人：", Location = new Point(20, 20), AutoSize = true },
                new Label { Text = "证书序列号：", Location = new Point(20, 48), AutoSize = true },
                new Label { Text = "证书口令：", Location = new Point(20, 77), AutoSize = true },
                new Label { Text = "登录科室：", Location = new Point(20, 109), AutoSize = true },
                labOwner, labSerial, txtPin, cmbDept, btnLogin, btnCancel });
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
            btnLogin.Click += BtnLogin_Click;
            Load += FrmLoginByCer_Load;
        }

        /// <summary>UKey 上证书绑定的在用医生（BM_SZZSXX.ZSZT00 = '1'）；没有 UKey 或未绑定时为 null</summary>
        public static DoctorEntity CertificateUser()
        {
            // With no serial from the key, returns null before any query.
            string serial = CALibrary.GetCertSerialNumber();
            if (string.IsNullOrEmpty(serial))
                return null;
            // Maps the certificate serial to the employee's card number. Only bindings with status
            // '1' count, and the first row wins if there are several.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select y.KH0000 from BM_SZZSXX z join BM_YGBM00 y on y.YGBH00=z.YGBH00 where z.ZSXLH0=:ZSXLH0 and z.ZSZT00='1'",
                new DbParameter[] { new OracleParameter("ZSXLH0", serial) }).Tables[0];
            // The doctor is then fetched by that card number, the same lookup FrmLogin uses after
            // a password check.
            return dt.Rows.Count == 0 ? null : new DoctorHandler().GetDoctorByCardNumber(dt.Rows[0][0].ToString());
        }

        private void FrmLoginByCer_Load(object sender, EventArgs e)
        {
            try
            {
                if (!CALibrary.IsCAKeyConnected())
                {
                    MessageBox.Show("未检测到CA证书，请插入证书UKey！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Setting DialogResult during Load closes the dialog as soon as it is shown
                    // and returns Cancel to the caller.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                user = CertificateUser();
                if (user == null)
                {
                    MessageBox.Show("此证书未绑定电子病历用户或已停用！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                labOwner.Text = CALibrary.GetCertOwner() + "（" + user.CardNumber + "）";
                // The serial is read from the key a second time, for display.
                labSerial.Text = CALibrary.GetCertSerialNumber();
                // Lists only departments the user has rights to in the resident system. An empty
                // list leaves cmbDept with no selection, which the login click then reports.
                List<DepartmentRightEntity> depts = new RoleHandler().GetUserDeptRightList(user.UserId, MedicalSystemCode.SYS_RESIDENT);
                cmbDept.DisplayMember = "DeptName";
                cmbDept.ValueMember = "DeptId";
                cmbDept.DataSource = depts;
                txtPin.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
                DialogResult = DialogResult.Cancel;
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // The PIN is checked before the department, so a wrong PIN is reported first.
            if (!CALibrary.VerifyPin(txtPin.Text))
            {
                MessageBox.Show("证书口令错误！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPin.Focus();
                return;
            }
            if (cmbDept.SelectedItem == null)
            {
                MessageBox.Show("此用户没有电子病历科室权限！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            selectedDept = (DepartmentRightEntity)cmbDept.SelectedItem;
            user.Department = selectedDept;
            SystemUtil.LoginUser = user;
            // Unlike FrmLogin, no sub-doctors are looked up on this path; the type is set to "0".
            SystemUtil.loginUserType = "0";
            SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo();
            SystemUtil.calogn = true;
            // Marks certificate mode. FrmLogin's Load reads this flag on a later relogin to lock
            // the card field.
            SystemUtil.calosj = DateTime.Now;
            DialogResult = DialogResult.OK;
        }

        /// <summary>Mono 下关闭后的消息框仍归本窗口所有且未释放，终结时会在终结器线程上重排本窗口而出错：关闭时解除</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form owned in OwnedForms)
                owned.Owner = null;
        }
    }

    /// <summary>选择医生子工号：选中的姓名记入 SystemUtil.SubDoctorName</summary>
    public class FrmSubDoctors : Form
    {
        private readonly ListBox lstDoctors = new ListBox { Location = new Point(20, 40), Size = new Size(240, 130), Name = "lstDoctors" };

        public FrmSubDoctors(DataTable subDoctors)
        {
            Text = "选择子工号";
            ClientSize = new Size(280, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Button btnOk = new Button { Text = "确定", Location = new Point(100, 182), Name = "btnOk" };
            Button btnCancel = new Button { Text = "取消", Location = new Point(185, 182), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "请选择本次使用的子工号医生：", Location = new Point(20, 15), AutoSize = true }, lstDoctors, btnOk, btnCancel });
            // Only the first column of each row is shown, and that text becomes the chosen name.
            foreach (DataRow r in subDoctors.Rows)
                lstDoctors.Items.Add(r[0].ToString());
            // The first entry is preselected, so Enter confirms at once.
            if (lstDoctors.Items.Count > 0)
                lstDoctors.SelectedIndex = 0;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += BtnOk_Click;
            lstDoctors.DoubleClick += BtnOk_Click;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // An empty list leaves nothing selected, so OK does nothing and only Cancel closes the
            // dialog.
            if (lstDoctors.SelectedItem == null)
                return;
            SystemUtil.SubDoctorName = lstDoctors.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
