/*
 * Shows a grid of alert rows read from VW_ZS_WJZTX0_ZYDZBL joined to zy_brxxb0, filtered by the
 * current department and login user, and lets the user mark the checked rows as received in
 * JY_WJZTX0. Loading the form runs QueryData, which binds the grid. The save button reads the
 * checked rows, rechecks their database state, updates and logs them, then hands the patient and
 * ID lists to FrmWJZDJ. Minimizing the form closes it. On closing, a second query decides whether
 * to pop up FrmShowWJZMSG or restart the main form's timer through the FrmMain passed to the
 * constructor.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Drawing;

using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Common.Handler;

namespace Medical.Resident.Main
{
    public class FrmWJZJSCL : System.Windows.Forms.Form
    {
        #region 变量
        /// <summary>
        /// Main form passed in by the caller; it is used only while closing, to restart its timer
        /// when nothing is left to show.
        /// </summary>
        private FrmMain _mainForm;
        private MenuHandler mh = new MenuHandler();
        /// <summary>
        /// Writes the operation log entry after the receive update in btnSave_Click.
        /// </summary>
        private DoctorHandler doctorhandler = new DoctorHandler(); 
        #endregion

        #region 构造函数
        public FrmWJZJSCL(FrmMain frm)
        {
            _mainForm = frm;
            InitializeComponent();
        } 
        #endregion

        #region 方法

        /// <summary>
        /// 查询
        /// </summary>
        private void QueryData()
        {
            try
            {
                // These columns are hidden again on every query; several are bound to fields such
                // as PATNO, UNIT or LCYJ00 that the SELECT below does not return, so they would
                // stay empty anyway.
                clmPATNO.Visible = false;
                clmSAMPLENO.Visible = false;
                clmSERIALNO.Visible = false;
                JLRQ00.Visible = false;
                clmCHECKER.Visible = false;
                单位.Visible = false;
                Column2.Visible = false;
                Jyywid.Visible = false;
                Yjdjh0.Visible = false;

                Column1.Width = 250;
                JLSJ00.Width = 120;

                clmLCYJ00.Visible = false;
                clmtel.Visible = false;
                DOCTORNAME.Width = 80;

                string sql = string.Empty;
                // With ZS_WJZDQKSXS set to "Y", rows are matched on the patient's DQKS00;
                // otherwise they are matched on KDKSBH. Both branches keep rows for the current
                // department whose Zdclr0 is the login user or is null. Rows must have sftxbq='1'
                // and either SFZZJS='0' or more than 10 rounded minutes since ANJSRQ/ANJSSJ:
                // received at 10:00 and queried at 10:11 gives 11, so the row shows. A null date
                // or time is replaced by sysdate, which gives about 0 minutes, so such a row needs
                // SFZZJS='0'. RESULTSTATUS is '未处理' when Zdclr0 is set, '未接收' when anjsr0 is also
                // null, otherwise '未转达'.
                if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                    sql = "select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.bjrq00||' '||a.bjsj00 BJRQSJ,a.yjdjh0,a.Zdclr0,a.zyghid,decode(nvl(a.Zdclr0,''),'',decode(nvl(a.anjsr0,''), '','未接收','未转达'),'未处理')RESULTSTATUS,z.xb0000,sf_xt_csrqtonl(z.csrq00) nl0000,z.rycwh0,z.sxysxm DOCTORNAME,a.ZYHGHH,a.ID0000,z.mrn000"
                    + "   from VW_ZS_WJZTX0_ZYDZBL a,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and (SFZZJS='0' or ROUND(TO_NUMBER(sysdate - to_date(nvl(ANJSRQ,to_char(sysdate,'yyyyMMdd'))||' '||nvl(ANJSSJ,to_char(sysdate,'HH24:mi:ss')),'yyyyMMdd HH24:mi:ss')) * 24 * 60)>10) and " +
                                   "  ((Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))";
                else
                    sql = "select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.bjrq00||' '||a.bjsj00 BJRQSJ,a.yjdjh0,a.Zdclr0,a.zyghid,decode(nvl(a.Zdclr0,''),'',decode(nvl(a.anjsr0,''), '','未接收','未转达'),'未处理')RESULTSTATUS,z.xb0000,sf_xt_csrqtonl(z.csrq00) nl0000,z.rycwh0,z.sxysxm DOCTORNAME,a.ZYHGHH,a.ID0000,z.mrn000"
                    + "   from VW_ZS_WJZTX0_ZYDZBL a,zy_brxxb0 z where a.Zyghid=z.zyid00 and a.sftxbq='1' and (SFZZJS='0' or ROUND(TO_NUMBER(sysdate - to_date(nvl(ANJSRQ,to_char(sysdate,'yyyyMMdd'))||' '||nvl(ANJSSJ,to_char(sysdate,'HH24:mi:ss')),'yyyyMMdd HH24:mi:ss')) * 24 * 60)>10) and " +
                                   "  ((KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))";
                
                // With AutoGenerateColumns off, only the designer columns appear, each filled
                // through its DataPropertyName. Rebinding recreates the rows, so earlier checkbox
                // ticks are lost.
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                dgvCrisisValue.AutoGenerateColumns = false;
                dgvCrisisValue.DataSource = dt;
            }
            catch (Exception error)
            {
                // On failure the error is logged and shown, and the grid keeps whatever it was
                // bound to before.
                SystemUtil.LogError(error, "");
                MessageBox.Show(error.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 转换为SQL数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToSqlNumber(object value)
        {
            // Produces the number text placed straight into SQL. Input is parsed with the
            // invariant culture and NumberStyles.Number, so "1,234.5" becomes "1234.5". Null,
            // empty or non-numeric input returns the literal NULL, and a comparison such as
            // "ID0000 = NULL" matches no row.
            decimal number;
            if (decimal.TryParse(Convert.ToString(value), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        #endregion

        #region 事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWJZJSCL_Load(object sender, EventArgs e)
        {
            QueryData();
            
        }

        /// <summary>
        ///  保存有效危急值信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode so the loop below sees its value.
            dgvCrisisValue.EndEdit();
            if (dgvCrisisValue.Rows.Count > 0)
            {
                List<string> zyghidList = new List<string>();
                List<string> idList = new List<string>();
                List<string> stateList = new List<string>();

                foreach (DataGridViewRow dr in dgvCrisisValue.Rows)
                {
                    // Only rows whose checkbox value reads "true", ignoring case, are collected;
                    // unchecked or never-touched cells are skipped.
                    if (dr.Cells["clm_check"].Value != null && Convert.ToString(dr.Cells["clm_check"].Value).ToLower() == "true")
                    { 
                        #region 组
                        // Patient IDs are collected once each, so selecting several alerts of one
                        // patient yields a single entry.
                        if (!zyghidList.Contains(Convert.ToString(dr.Cells["zyghid"].Value)))
                        {
                            zyghidList.Add(Convert.ToString(dr.Cells["zyghid"].Value));                            
                        }
                        #endregion

                        #region 危急值ID

                        // Each distinct non-null ID is checked against JY_WJZTX0 as it stands now,
                        // not as the grid shows it.
                        if (dr.Cells["ID0000"].Value != null && !idList.Contains(Convert.ToString(dr.Cells["ID0000"].Value)))
                        {
                            #region
                            DataTable dt = null;
                            string sqlCheck = "select *  from JY_WJZTX0 where SFZZJS=1 and ZDCLR0 is null and ID0000 =" + ToSqlNumber(dr.Cells["ID0000"].Value);
                            dt = OracleDataAccess.ExecuteDataSet(sqlCheck).Tables[0];
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                
                                // A row that already has SFZZJS=1, no ZDCLR0 and a non-empty
                                // JSPTBZ other than "住院医生站" is being received elsewhere. The whole
                                // save stops here, before any update, even for rows that were
                                // already checked.
                                if (dt.Rows[0]["JSPTBZ"].ToString().Length > 0 && dt.Rows[0]["JSPTBZ"].ToString() != "住院医生站")
                                {
                                    MessageBox.Show("病人【" + Convert.ToString(dr.Cells["clmCNAME"].Value) + "】的危急值【" + Convert.ToString(dr.Cells["Column1"].Value) + "】，医生正在通过" + dt.Rows[0]["JSPTBZ"].ToString() + "接收中！");
                                    return;
                                }
                                else
                                { 
                                    // Reloads the same record together with the ANJSR0 employee's
                                    // name from BM_YGBM00.
                                    string sqlJSR = "select a.*,(select ZWXM00 from BM_YGBM00 where YGBH00=a.ANJSR0) ANJSXM from JY_WJZTX0 a where a.SFZZJS=1 and a.ZDCLR0 is null and a.ID0000 =" + ToSqlNumber(dr.Cells["ID0000"].Value);
                                    dt = OracleDataAccess.ExecuteDataSet(sqlJSR).Tables[0];
                                }
                            }
                            #endregion

                            idList.Add(Convert.ToString(dr.Cells["ID0000"].Value));
                        }
#endregion
                        // Column3 holds RESULTSTATUS. "未转达" is folded into "未接收", so a mix of
                        // those two counts as one state below.
                        string state = Convert.ToString(dr.Cells["Column3"].Value).Trim();//结果状态
                        if (state == "未转达")
                        {
                            state = "未接收";
                        }
                        if (!stateList.Contains(state))
                            stateList.Add(state);
                    }
                }

                if (zyghidList.Count > 0)
                {
                    string idstr = string.Empty;
                    foreach (string str in idList)
                    {
                        // IDs are re-sanitized and joined with commas; for 101 and 102 the loop
                        // gives "101,102," and the trim below gives "101,102".
                        idstr = idstr + ToSqlNumber(str) + ",";
                    }
                    if (idstr.Length > 0)
                    {
                        idstr = idstr.Substring(0, idstr.Length - 1);
                    }

                    // Only when every selected row is unreceived, any of those IDs that now has a
                    // non-zero ZDCLR0 means the data changed since loading. The user is warned,
                    // the grid is reloaded and nothing is written.
                    if (stateList.Count == 1 && stateList[0] == "未接收")
                    {
                        string sql = string.Format("select 1 from JY_WJZTX0 where nvl(ZDCLR0,0) !=0  and ID0000 in({0})", idstr);
                        System.Data.DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            MessageBox.Show("所选危急值数据状态已更新，请重新选择操作！", "危急值接收/处理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            QueryData();
                            return;
                        }
                    }

                    // Marks the selected IDs as received by the login user and department, with
                    // JSPTBZ set to "住院医生站" and SFZZJS=1. The ZDCLR0 is null condition leaves rows
                    // that already have a handler untouched.
                    string sqlupdate = "update JY_WJZTX0 set JSPTBZ='住院医生站' ,SFZZJS=1,ANJSRQ='" + SystemUtil.BeginDate + "',ANJSSJ='" + SystemUtil.BeginTime + "',ANJSR0=" + SystemUtil.LoginUser.UserId.ToString() + ",SSKSBH=" + SystemUtil.LoginUser.Department.DeptId.ToString() + " where ZDCLR0 is null and ID0000 in(" + idstr + ")";
                    OracleDataAccess.ExecuteNoneQuery(sqlupdate);

                    //插入日志
                    string czdmc = "危急值接收/处理：危急值ID：" + idstr + ",IP地址：" + OtherTool.GetIPAddress();
                    // The log text lists the joined IDs and the local IP address.
                    doctorhandler.InsertCZRZ(1, 0, czdmc, "危急值操作", "JY_WJZTX0");



                    string zyghidstr = string.Empty;
                    foreach (string str in zyghidList)
                    {
                        zyghidstr = zyghidstr + str + ",";
                    }

                    // zyghidList is non-empty inside this branch, so the trailing comma can always
                    // be removed.
                    zyghidstr = zyghidstr.Substring(0, zyghidstr.Length - 1);

                    // With ZS_SFQYWJZCLTZYZJM set to "Y", only the first selected patient and the
                    // first ID are passed on to FrmWJZDJ. The update above still covered every
                    // selected ID.
                    if (SystemUtil.GetSystemParameter("ZS_SFQYWJZCLTZYZJM", "N") == "Y")
                    {
                        zyghidstr = zyghidList[0];
                        List<string> templist = new List<string>();
                        templist.Add(idList[0]);
                        idList = templist;
                    }

                    // TopMost is dropped so the modal dialog can appear above this form.
                    // Minimizing next raises SizeChanged, whose handler closes this form and so
                    // runs FormClosing.
                    this.TopMost = false;
                    FrmWJZDJ frmWJZDJ = new FrmWJZDJ(zyghidstr, false, idList, stateList);
                    this.WindowState = FormWindowState.Minimized;
                    frmWJZDJ.ShowDialog();
                    frmWJZDJ.Dispose();
                }
                else
                {
                    // Rows exist but none is checked.
                    MessageBox.Show("未选择数据！");
                }
            }
            else
            {
                MessageBox.Show("没有数据!");
                // An empty grid closes the form, which still runs the FormClosing query.
                this.Close();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItemWJZJS_Click(object sender, EventArgs e)
        {
            if (dgvCrisisValue.Rows.Count > 0 &&
            dgvCrisisValue.CurrentCell.RowIndex != -1)
            {
                // Uses the Yjdjh0 value of the row holding the current cell. The grid is reloaded
                // only when HandlerSelectForm returns Yes.
                string YJDJH = dgvCrisisValue.Rows[dgvCrisisValue.CurrentCell.RowIndex].Cells["Yjdjh0"].Value.ToString().Trim();
                HandlerSelectForm frm = new HandlerSelectForm(YJDJH);
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {
                    QueryData();
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// 关闭时，是否消息窗口隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWJZJSCL_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region 查询是否有未处理的消息
            // Repeats QueryData's department and user filter without the SFZZJS and 10-minute
            // condition, so this query can find rows the grid did not show.
            StringBuilder sql = new StringBuilder();
            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                sql.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0"
                  + "   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.sftxbq='1' and a.Zyghid=z.zyid00 and "
                  + "((Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");
            else
                sql.Append("select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0,a.Zdclr0"
                  + "   from VW_ZS_WJZTX0_ZYDZBL a ,zy_brxxb0 z where a.sftxbq='1' and a.Zyghid=z.zyid00 and "
                  + "((KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ") or (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null))");

            DataTable dt = OracleDataAccess.ExecuteDataSet(sql.ToString()).Tables[0];

            if (dt.Rows.Count > 0)
            {
                FrmShowWJZMSG frm = new FrmShowWJZMSG(_mainForm);

                //弹出框居右下角显示，并处于最上层
                Rectangle workingArea = Screen.GetWorkingArea(this);
                if (!frm.IsDisposed)
                {
                    // Places the pop-up 70 pixels in from the bottom-right corner of the working
                    // area: with a 1920×1040 area and a 300×150 pop-up, its top-left is at (1550,
                    // 820).
                    frm.Location = new Point(workingArea.Right - 70 - frm.Width,
                                  workingArea.Bottom - 70 - frm.Height);
                    frm.AlertAnimation = DevComponents.DotNetBar.eAlertAnimation.BottomToTop;
                    frm.TopMost = true;
                    frm.Show(false);
                }
            }
            else
            {
                // With no matching rows, the main form's timer is restarted instead of showing the
                // pop-up.
                _mainForm.SetTimerPacsWjz("start");
            }

            #endregion
        }

        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWJZJSCL_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing acts as closing, so FormClosing runs its check whether the user minimizes
            // the form or btnSave_Click does.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Close();
            }
        }

        private void dgvCrisisValue_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvCrisisValue_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The checkbox header text doubles as the toggle state: "选择" checks every row and
            // becomes "反选", and any other text unchecks every row and resets to "选择".
            if (e.ColumnIndex == clm_check.Index)
            {
                // A checkbox still being edited is committed first, so the values set below are
                // not overwritten by it.
                dgvCrisisValue.EndEdit();
                if (clm_check.HeaderText == "选择")
                {
                    foreach (DataGridViewRow dr in dgvCrisisValue.Rows)
                    {
                        dr.Cells["clm_check"].Value = true;
                    }

                    clm_check.HeaderText = "反选";
                }
                else
                {
                    foreach (DataGridViewRow dr in dgvCrisisValue.Rows)
                    {
                        dr.Cells["clm_check"].Value = false;
                    }
                    clm_check.HeaderText = "选择";
                }
            }
        }

        private void FrmWJZJSCL_Deactivate(object sender, EventArgs e)
        {
            // A minimized form gives up TopMost when it loses focus, so other windows are no
            // longer kept below it.
            if (this.WindowState == FormWindowState.Minimized)
                TopMost = false;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem buttonItemWJZJS;
        private DevComponents.DotNetBar.ButtonItem BtnClose;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvCrisisValue;
        private DevComponents.DotNetBar.LabelItem lblShow;
        /// <summary>
        /// Unbound checkbox column, so its ticks live only in the grid cells; btnSave_Click reads
        /// them through the column name "clm_check".
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn clm_check;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCNAME;
        /// <summary>
        /// Hidden column that btnSave_Click reads for the patient IDs.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn zyghid;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrn000;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_XB0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_NL0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_CH0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_ZDCLR0;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPATNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn BJRQSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSAMPLENO;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSERIALNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn JLRQ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCHECKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn JLSJ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Bound to RESULTSTATUS; its text drives the state list in btnSave_Click.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLCYJ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmtel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOCTORNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Jyywid;
        /// <summary>
        /// Hidden column that buttonItemWJZJS_Click reads and passes to HandlerSelectForm.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Yjdjh0;
        /// <summary>
        /// Hidden, read-only key column that btnSave_Click reads to pick the JY_WJZTX0 rows to
        /// check and update.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID0000;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and grid and binds each column to its query field. It starts the form
        /// as TopMost and wires the Load, SizeChanged, Deactivate and FormClosing handlers that
        /// drive the whole flow.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWJZJS = new DevComponents.DotNetBar.ButtonItem();
            this.BtnClose = new DevComponents.DotNetBar.ButtonItem();
            this.lblShow = new DevComponents.DotNetBar.LabelItem();
            this.dgvCrisisValue = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clm_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmCNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zyghid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrn000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_XB0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_NL0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_CH0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_ZDCLR0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPATNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BJRQSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSAMPLENO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JLRQ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCHECKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JLSJ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLCYJ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmtel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DOCTORNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Jyywid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Yjdjh0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSave,
            this.buttonItemWJZJS,
            this.BtnClose,
            this.lblShow});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
            this.bar1.Size = new System.Drawing.Size(1016, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 15;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSave.Image = global::Medical.Resident.Main.Properties.Resources.save;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSave.Text = "危急值接收/处理";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.buttonItemWJZJS.Name = "buttonItemWJZJS";
            this.buttonItemWJZJS.Text = "接收";
            this.buttonItemWJZJS.Click += new System.EventHandler(this.buttonItemWJZJS_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.BtnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BtnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.BtnClose.Image = global::Medical.Resident.Main.Properties.Resources.exit;
            this.BtnClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BtnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.BtnClose.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.BtnClose.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.BtnClose.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.BtnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.BtnClose.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.BtnClose.Text = "退出(&X)";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblShow
            // 
            this.lblShow.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.lblShow.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Top)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.lblShow.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.lblShow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.lblShow.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.lblShow.Name = "lblShow";
            this.lblShow.Text = "(选中多条危急值消息可进行合并接收、处理)";
            this.lblShow.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblShow.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.lblShow.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // dgvCrisisValue
            // 
            this.dgvCrisisValue.AllowUserToAddRows = false;
            this.dgvCrisisValue.AllowUserToDeleteRows = false;
            this.dgvCrisisValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCrisisValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clm_check,
            this.clmCNAME,
            this.zyghid,
            this.mrn000,
            this.clm_XB0000,
            this.clm_NL0000,
            this.clm_CH0000,
            this.clm_ZDCLR0,
            this.clmPATNO,
            this.BJRQSJ,
            this.clmSAMPLENO,
            this.clmSERIALNO,
            this.JLRQ00,
            this.clmCHECKER,
            this.JLSJ00,
            this.Column1,
            this.单位,
            this.Column2,
            this.Column3,
            this.clmLCYJ00,
            this.clmtel,
            this.DOCTORNAME,
            this.Jyywid,
            this.Yjdjh0,
            this.ID0000});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrisisValue.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCrisisValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCrisisValue.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvCrisisValue.Location = new System.Drawing.Point(0, 26);
            this.dgvCrisisValue.Name = "dgvCrisisValue";
            this.dgvCrisisValue.RowHeadersWidth = 10;
            this.dgvCrisisValue.RowTemplate.Height = 23;
            this.dgvCrisisValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCrisisValue.Size = new System.Drawing.Size(1016, 404);
            this.dgvCrisisValue.TabIndex = 16;
            this.dgvCrisisValue.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCrisisValue_RowEnter);
            this.dgvCrisisValue.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCrisisValue_ColumnHeaderMouseClick);
            // 
            // clm_check
            // 
            this.clm_check.HeaderText = "选择";
            this.clm_check.Name = "clm_check";
            this.clm_check.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clm_check.Width = 40;
            // 
            // clmCNAME
            // 
            this.clmCNAME.DataPropertyName = "cname";
            this.clmCNAME.HeaderText = "病人姓名";
            this.clmCNAME.Name = "clmCNAME";
            this.clmCNAME.ReadOnly = true;
            this.clmCNAME.Width = 80;
            // 
            // zyghid
            // 
            this.zyghid.DataPropertyName = "zyghid";
            this.zyghid.HeaderText = "住院ID";
            this.zyghid.Name = "zyghid";
            this.zyghid.Visible = false;
            this.zyghid.Width = 70;
            // 
            // mrn000
            // 
            this.mrn000.DataPropertyName = "mrn000";
            this.mrn000.HeaderText = "病案号";
            this.mrn000.Name = "mrn000";
            this.mrn000.ReadOnly = true;
            this.mrn000.Width = 90;
            // 
            // clm_XB0000
            // 
            this.clm_XB0000.DataPropertyName = "xb0000";
            this.clm_XB0000.HeaderText = "性别";
            this.clm_XB0000.Name = "clm_XB0000";
            this.clm_XB0000.ReadOnly = true;
            this.clm_XB0000.Width = 55;
            // 
            // clm_NL0000
            // 
            this.clm_NL0000.DataPropertyName = "nl0000";
            this.clm_NL0000.HeaderText = "年龄";
            this.clm_NL0000.Name = "clm_NL0000";
            this.clm_NL0000.ReadOnly = true;
            this.clm_NL0000.Width = 55;
            // 
            // clm_CH0000
            // 
            this.clm_CH0000.DataPropertyName = "rycwh0";
            this.clm_CH0000.HeaderText = "床号";
            this.clm_CH0000.Name = "clm_CH0000";
            this.clm_CH0000.ReadOnly = true;
            this.clm_CH0000.Width = 55;
            // 
            // clm_ZDCLR0
            // 
            this.clm_ZDCLR0.DataPropertyName = "ZDCLR0";
            this.clm_ZDCLR0.HeaderText = "指定处理人";
            this.clm_ZDCLR0.Name = "clm_ZDCLR0";
            this.clm_ZDCLR0.Visible = false;
            // 
            // clmPATNO
            // 
            this.clmPATNO.DataPropertyName = "PATNO";
            this.clmPATNO.HeaderText = "病历号";
            this.clmPATNO.Name = "clmPATNO";
            this.clmPATNO.ReadOnly = true;
            this.clmPATNO.Width = 80;
            // 
            // BJRQSJ
            // 
            this.BJRQSJ.DataPropertyName = "BJRQSJ";
            this.BJRQSJ.HeaderText = "报警时间";
            this.BJRQSJ.Name = "BJRQSJ";
            this.BJRQSJ.Width = 130;
            // 
            // clmSAMPLENO
            // 
            this.clmSAMPLENO.DataPropertyName = "SAMPLENO";
            this.clmSAMPLENO.HeaderText = "样本号";
            this.clmSAMPLENO.Name = "clmSAMPLENO";
            this.clmSAMPLENO.ReadOnly = true;
            this.clmSAMPLENO.Width = 80;
            // 
            // clmSERIALNO
            // 
            this.clmSERIALNO.DataPropertyName = "SERIALNO";
            this.clmSERIALNO.HeaderText = "条码号";
            this.clmSERIALNO.Name = "clmSERIALNO";
            this.clmSERIALNO.Visible = false;
            // 
            // JLRQ00
            // 
            this.JLRQ00.DataPropertyName = "CHECKDATETIME";
            this.JLRQ00.HeaderText = "核收时间";
            this.JLRQ00.Name = "JLRQ00";
            this.JLRQ00.ReadOnly = true;
            this.JLRQ00.Width = 80;
            // 
            // clmCHECKER
            // 
            this.clmCHECKER.DataPropertyName = "CHECKER";
            this.clmCHECKER.HeaderText = "报告人";
            this.clmCHECKER.Name = "clmCHECKER";
            this.clmCHECKER.Width = 80;
            // 
            // JLSJ00
            // 
            this.JLSJ00.DataPropertyName = "TESTITEMNAME";
            this.JLSJ00.HeaderText = "项目";
            this.JLSJ00.Name = "JLSJ00";
            this.JLSJ00.ReadOnly = true;
            this.JLSJ00.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "REPORTVALUEALL";
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "结果";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // 单位
            // 
            this.单位.DataPropertyName = "UNIT";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            this.单位.DefaultCellStyle = dataGridViewCellStyle3;
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "REFRANGE";
            this.Column2.HeaderText = "参考范围";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "RESULTSTATUS";
            this.Column3.HeaderText = "结果状态";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // clmLCYJ00
            // 
            this.clmLCYJ00.DataPropertyName = "LCYJ00";
            this.clmLCYJ00.HeaderText = "临床处理意见";
            this.clmLCYJ00.MaxInputLength = 50;
            this.clmLCYJ00.Name = "clmLCYJ00";
            this.clmLCYJ00.Width = 120;
            // 
            // clmtel
            // 
            this.clmtel.DataPropertyName = "LCLXDH";
            this.clmtel.HeaderText = "联系电话";
            this.clmtel.Name = "clmtel";
            // 
            // DOCTORNAME
            // 
            this.DOCTORNAME.DataPropertyName = "DOCTORNAME";
            this.DOCTORNAME.HeaderText = "经管医生";
            this.DOCTORNAME.Name = "DOCTORNAME";
            this.DOCTORNAME.ReadOnly = true;
            // 
            // Jyywid
            // 
            this.Jyywid.DataPropertyName = "Jyywid";
            this.Jyywid.HeaderText = "Jyywid";
            this.Jyywid.Name = "Jyywid";
            this.Jyywid.Visible = false;
            // 
            // Yjdjh0
            // 
            this.Yjdjh0.DataPropertyName = "Yjdjh0";
            this.Yjdjh0.HeaderText = "Yjdjh0";
            this.Yjdjh0.Name = "Yjdjh0";
            this.Yjdjh0.Visible = false;
            // 
            // ID0000
            // 
            this.ID0000.DataPropertyName = "ID0000";
            this.ID0000.HeaderText = "ID0000";
            this.ID0000.Name = "ID0000";
            this.ID0000.ReadOnly = true;
            this.ID0000.Visible = false;
            // 
            // FrmWJZJSCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 430);
            this.Controls.Add(this.dgvCrisisValue);
            this.Controls.Add(this.bar1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FrmWJZJSCL";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "危急值接收和处理";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.FrmWJZJSCL_Deactivate);
            this.Load += new System.EventHandler(this.FrmWJZJSCL_Load);
            this.SizeChanged += new System.EventHandler(this.FrmWJZJSCL_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWJZJSCL_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
