/*
 * Provides a lock dialog that stays on top, has no control box and refuses a close by the user
 * until the login user's password passes UserHandler.ReLogin, plus an idle-time helper built on
 * two Windows calls. The unlocked flag alone decides whether OnFormClosing lets a close by the
 * user through.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Common.Util;

namespace Medical.Resident.SystemLocked
{
    /// <summary>系统锁定：只有登录用户本人的密码能解锁，此前窗口关不掉</summary>
    public class FrmMain : Form
    {
        private readonly Label lblUser = new Label { Location = new Point(24, 22), Size = new Size(330, 22) };
        private readonly TextBox txtPassword = new TextBox { Location = new Point(92, 56), Size = new Size(180, 23), PasswordChar = '*' };
        private readonly Button btnUnlock = new Button { Location = new Point(282, 55), Size = new Size(72, 25), Text = "解锁" };
        /// <summary>
        /// Set on success just before closing, so OnFormClosing lets that close through.
        /// </summary>
        private bool unlocked;

        public FrmMain()
        {
            Text = "系统锁定";
            ClientSize = new Size(380, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            lblUser.Text = "系统已锁定，请输入 " + SystemUtil.LoginUser.UserName + "（" + SystemUtil.LoginUser.CardNumber + "）的密码解锁。";
            Controls.Add(lblUser);
            Controls.Add(new Label { Location = new Point(24, 59), Size = new Size(64, 20), Text = "密码：" });
            Controls.Add(txtPassword);
            Controls.Add(btnUnlock);
            AcceptButton = btnUnlock;
            btnUnlock.Click += btnUnlock_Click;
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            // The input is trimmed before the check, so spaces around the password are ignored.
            if (new UserHandler().ReLogin(SystemUtil.LoginUser.CardNumber, txtPassword.Text.Trim()))
            {
                unlocked = true;
                DialogResult = DialogResult.OK;
                // Setting DialogResult closes the form when it is shown modally; Close also ends a
                // modeless show.
                Close();
                return;
            }
            MessageBox.Show("密码错误！", "系统锁定", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            txtPassword.Clear();
            txtPassword.Focus();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes by the user, such as Alt+F4, are blocked; closes from code, the task
            // manager or a Windows shutdown still go through.
            if (!unlocked && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }

    /// <summary>空闲时间：距最后一次键盘鼠标输入的毫秒数（user32 GetLastInputInfo、kernel32 GetTickCount）</summary>
    public class SystemAutoLock
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        [DllImport("kernel32.dll")]
        private static extern uint GetTickCount();

        public long GetLastInputTime()
        {
            LASTINPUTINFO info = new LASTINPUTINFO();
            // cbSize must hold the size of the struct, 8 bytes, for GetLastInputInfo to accept it.
            info.cbSize = (uint)Marshal.SizeOf(info);
            // If the call fails, 0 is returned, the same value as input just now.
            if (!GetLastInputInfo(ref info))
                return 0;
            // Both values are 32-bit millisecond tick counts, so unchecked uint subtraction still
            // gives the right gap after the counter wraps: 5 − 4294967290 gives 11.
            return unchecked(GetTickCount() - info.dwTime);
        }
    }
}
