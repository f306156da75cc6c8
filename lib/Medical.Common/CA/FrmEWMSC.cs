/*
 * Shows a QR code that a doctor scans with a phone to authorize automatic signing. The owner sets
 * openId and then calls ShowYwqSqEWM. That method reads the service base address from a system
 * parameter, posts the openId to that address plus "sqEwm", checks the JSON reply and draws the
 * returned data.qrCode text into picEwm. Every failure path shows a message box and returns false,
 * and the picture stays empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Medical.Common.Util;
using Newtonsoft.Json.Linq;
using QRCoder;

namespace Medical.CA
{
    /// <summary>
    /// 医网签签名授权二维码：医生用手机扫码授权自动签名。主窗体按 ZS_CXQMSJSJ 轮询授权结果（YwqrwgHandler.ZdSqQmCx），
    /// 授权后关闭本窗口；关闭按钮回调主窗体的 CloseTime。
    /// </summary>
    public class FrmEWMSC : Form
    {
        public delegate void CloseTimeHandler();
        /// <summary>
        /// When set, the close button calls this instead of closing, so the owner decides when and
        /// how the window goes away.
        /// </summary>
        public CloseTimeHandler CloseTime;
        public string openId { get; set; }

        private readonly PictureBox picEwm = new PictureBox { Location = new Point(50, 45), Size = new Size(240, 240), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White, Name = "picEwm" };
        private readonly Button btnClose = new Button { Text = "关闭", Location = new Point(132, 300), Size = new Size(75, 26), Name = "btnClose" };

        public FrmEWMSC()
        {
            Text = "医网签签名授权";
            ClientSize = new Size(340, 340);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(new Label { Text = "请用手机医网签扫描二维码，授权自动签名", Location = new Point(20, 15), Size = new Size(300, 20), TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(picEwm);
            Controls.Add(btnClose);
            btnClose.Click += BtnClose_Click;
        }

        /// <summary>向医网签服务（ZS_YWQFWDZ）申请 openId 的授权二维码并显示；取得二维码返回 true</summary>
        public bool ShowYwqSqEWM()
        {
            try
            {
                // The "N" default marks an unset parameter; any other value is joined directly
                // with "sqEwm", so it must already end with the path separator.
                string url = SystemUtil.GetSystemParameter("ZS_YWQFWDZ", "N");
                if (url == "N")
                {
                    MessageBox.Show("未配置医网签服务地址（ZS_YWQFWDZ）！", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // No extra headers are sent; a network error, an HTTP error status or a non-JSON
                // reply all end in the catch below.
                JObject result = JObject.Parse(Utils.PostJson(url + "sqEwm", null, new Hashtable { { "openId", openId } }));
                string qrCode = (string)result.SelectToken("data.qrCode");
                // Success needs status "0" and a non-empty data.qrCode; a missing status reads as
                // null and counts as failure.
                if ((string)result["status"] != "0" || string.IsNullOrEmpty(qrCode))
                {
                    MessageBox.Show("获取授权二维码失败：" + (string)result["message"], Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // The payload is encoded at error-correction level M with 6 pixels per module; the
                // generator and data are disposed, and the resulting Bitmap stays with the picture
                // box.
                using (QRCodeGenerator generator = new QRCodeGenerator())
                using (QRCodeData data = generator.CreateQrCode(qrCode, QRCodeGenerator.ECCLevel.M))
                    picEwm.Image = new Bitmap(new MemoryStream(new PngByteQRCode(data).GetGraphic(6)));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取授权二维码失败：" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "获取授权二维码失败");
                return false;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (CloseTime != null)
                CloseTime();
            else
                Close();
        }
    }
}
