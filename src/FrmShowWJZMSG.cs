/*
 * Shows a topmost balloon that, when it or its label is clicked, hides, runs FrmWJZJSCL modally
 * with the main form given to the constructor, disposes it and closes. Left-button drags hand the
 * window to the Windows move loop once the pointer is more than half the system drag size from the
 * press point.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    public partial class FrmShowWJZMSG : DevComponents.DotNetBar.Balloon
    {
        public const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Adding HTCAPTION to SC_MOVE asks Windows to move the window as if its caption were being
        /// dragged.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        FrmMain _mainForm;
        System.Drawing.Point _downPoint;
        public FrmShowWJZMSG(FrmMain _frm)
        {
            _mainForm = _frm;
            InitializeComponent();
        }

        /// <summary>
        /// Close runs only after ShowDialog returns, so the balloon stays hidden while the dialog
        /// is open.
        /// </summary>
        private void FrmShowWJZMSG_Click(object sender, EventArgs e)
        {
            this.Hide();

            Medical.Resident.Main.FrmWJZJSCL frm = new Medical.Resident.Main.FrmWJZJSCL(_mainForm);
            frm.TopMost=false;
            frm.ShowDialog();
            frm.Dispose();
            this.Close();
        }

        private void labText_Click(object sender, EventArgs e)
        {
            this.Hide();
            Medical.Resident.Main.FrmWJZJSCL frm = new Medical.Resident.Main.FrmWJZJSCL(_mainForm);
            frm.TopMost=false;
            frm.ShowDialog();
            frm.Dispose();
            this.Close();
        }

        private void FrmShowWJZMSG_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the press point is kept: the system move loop would eat the button release, so
            // the drag starts in MouseMove and a plain click still reaches Click.
            _downPoint = e.Location;
        }

        private void FrmShowWJZMSG_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: with a 4 by 4 drag size, the threshold is 2, so moving 3 pixels right of
            // the press point starts the move.
            if (e.Button == MouseButtons.Left && (Math.Abs(e.X - _downPoint.X) > SystemInformation.DragSize.Width / 2 || Math.Abs(e.Y - _downPoint.Y) > SystemInformation.DragSize.Height / 2))
            {
                // Capture is released first so the system move loop can take over the mouse.
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
         
    }
}
