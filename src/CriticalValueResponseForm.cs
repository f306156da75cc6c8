/*
 * Shows a dialog in which the logged-in user records how the critical value keyed by YJDJH0 is
 * handled. On load the handling-method combo is bound to four fixed choices. On confirm, the
 * password is re-checked through UserHandler.ReLogin. Only then, and only when system parameter
 * ZS_Observation is "X", is the matching jy_wjztx0 row updated with the chosen method text, the
 * opinion text, the handler and the time. The caller reads the outcome from DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;


namespace Medical.Resident.Main
{
    public partial class CriticalValueResponseForm : Form
    {
        /// <summary>
        /// Key of the jy_wjztx0 row to update. It is set by the constructor and read only in
        /// BtnOk_Click, where null is treated as empty.
        /// </summary>
        private string _YJDJH0 = string.Empty;
        public CriticalValueResponseForm(string YJDJH0)
        {
            _YJDJH0 = YJDJH0;
            InitializeComponent();
        }

        private void btn_CloseForm_Click(object sender, EventArgs e)
        {
            // No tells the caller nothing was recorded; Yes is set only after a passed password
            // check.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void CriticalValueResponseForm_Load(object sender, EventArgs e)
        {
            List<NameValueEntity> nameValueEntities = new List<NameValueEntity>();
            NameValueEntity nameValueEntity = new NameValueEntity("暂不处理", "1");
            nameValueEntities.Add(nameValueEntity);
            nameValueEntity = new NameValueEntity("立即处理", "2");
            nameValueEntities.Add(nameValueEntity);
            nameValueEntity = new NameValueEntity("危急值与病情不符", "3");
            nameValueEntities.Add(nameValueEntity);
            nameValueEntity = new NameValueEntity("危急值设置不合理", "4");
            nameValueEntities.Add(nameValueEntity);
            // This replaces the designer's DisplayMember of "Text" with "Name". BtnOk_Click stores
            // the displayed name, not the code 1–4.
            this.cmb_clyj.DataSource = nameValueEntities;
            this.cmb_clyj.DisplayMember = "Name";
            this.cmb_clyj.ValueMember = "value";
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Quotes are doubled because both texts are spliced into SQL string literals, e.g.
            // it's becomes it''s.
            string strClcs = cmb_clyj.Text.Replace("'", "''");
            string strClyj = txt_clyj00.Text.Replace("'", "''");

            // This is checked before trimming, so a password of only spaces passes here and
            // reaches ReLogin as an empty string.
            if (this.txtPassword.Text.Length < 1)
            {
                MessageBox.Show("请输入密码!");
                return;
            }

            try
            {
                //验证密码
                string strUserName = SystemUtil.LoginUser.CardNumber;
                Medical.Common.Handler.UserHandler userhandler = new Medical.Common.Handler.UserHandler();
                string strPassword = this.txtPassword.Text.Trim();
                if (userhandler.ReLogin(strUserName, strPassword))
                {

                    // If the parameter is not "X", or no row matches, nothing is written, yet
                    // success and Yes are still reported.
                    if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_Observation") == "X")
                    {
                        string strYjdjh0 = (_YJDJH0 ?? string.Empty).Replace("'", "''");
                        string strSQL2 = "select * from jy_wjztx0 where YJDJH0='" + strYjdjh0 + "'";
                        DataTable dt = OracleDataAccess.ExecuteDataSet(strSQL2).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            string strSQL;
                            // A non-empty ZDCLR0 means a handler is already assigned, so only the
                            // handling fields and SJCLR0 change. Otherwise the current user is
                            // also stored as confirmer and assigned handler, with QRRQ00/QRSJ00
                            // from SystemUtil.BeginDate and BeginTime.
                            if (dt.Rows[0]["ZDCLR0"].ToString().Trim().Length > 0)
                            {
                                // CLRQ00 gets an eight-digit yyyyMMdd date and CLSJ00 a time such
                                // as 14:05:09.
                                strSQL = " update jy_wjztx0 set FLAg00='1', CLCS00='" + strClcs
                                        + "',CLYJ00='" + strClyj + "',SJCLR0=" +
                                          Common.Util.SystemUtil.LoginUser.UserId +
                                         ",CLRQ00='" + DateTime.Now.ToString("yyyyMMdd") + "',CLSJ00='" +
                                         DateTime.Now.ToString("HH:mm:ss") + "' where YJDJH0='" + strYjdjh0 + "'";
                            }
                            else
                            {
                                strSQL = " update jy_wjztx0 set FLAg00='1', CLCS00='" + strClcs
                                         + "',CLYJ00='" + strClyj + "',QRRQ00='" + Common.Util.SystemUtil.BeginDate + "',QRSJ00='" +
                                         Common.Util.SystemUtil.BeginTime + "',QRYS00=" +
                                         Common.Util.SystemUtil.LoginUser.UserId + ",ZDCLR0=" +
                                         Common.Util.SystemUtil.LoginUser.UserId + ",SJCLR0=" +
                                         Common.Util.SystemUtil.LoginUser.UserId + ",CLRQ00='" + DateTime.Now.ToString("yyyyMMdd") + "',CLSJ00='" +
                                         DateTime.Now.ToString("HH:mm:ss") + "' where YJDJH0='" + strYjdjh0 + "'";
                            }
                            OracleDataAccess.ExecuteNoneQuery(strSQL);
                        }
                    }

                    this.DialogResult = DialogResult.Yes;
                    MessageBox.Show("处理成功!");
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("密码错误！", "系统锁定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtPassword.Focus();
                    return;
                }
                
            }
            catch (Exception ex)
            {
                // Any failure in the check, query or update is shown and logged, and the dialog
                // stays open.
                MessageBox.Show(ex.Message, "指定处理人", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.Util.SystemUtil.LogError(ex, "");
                return;
            }
        }
    }
}
