/*
 * Lists critical lab values for the logged-in doctor or current department in a grid and records
 * the clinician's confirmation of them. On load, the ZS_Observation system parameter (or
 * ZS_PTQYLIS) picks one of several Oracle queries and which Designer columns to show; if no branch
 * matches, the grid stays unbound and the form stays open. Saving checks that each row has a
 * clinical opinion when that column is visible, asks for a password through FrmUserConfirm, then
 * writes each row's confirmation and passes it on through a stored procedure plus a LIS SQL Server
 * procedure, direct updates, or an HL7 v2.7 message to the ESB. The bound grid rows are the shared
 * state: every save path reads cells by Designer column name, and columns bind to query aliases by
 * DataPropertyName, so names on both sides must stay in step.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Util;
using System.Data.SqlClient;
using Medical.Common.Data;
using Medical.Common.Handler;

namespace Medical.Resident.Main
{
    /// <summary>
    /// 危急值临床确认
    /// </summary>
    public partial class FrmDisplayCrisisValue : Form
    {
        /// <summary>
        /// Connection string for the LIS SQL Server database. It is empty until RunProcedure first
        /// needs it, and GetConnection then builds it from configuration rows. Because it is
        /// public, a caller can set it before showing the form, and RunProcedure then skips the
        /// lookup.
        /// </summary>
        public string ConnectionString = "";

        /// <summary>
        /// Only builds the controls. Data is loaded later, in the Load handler.
        /// </summary>
        public FrmDisplayCrisisValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>       
        private void FrmDisplayCrisisValue_Load(object sender, EventArgs e)
        {
            // A failing query or parameter lookup is logged and shown in a message box. The form
            // then stays open, and the grid keeps whatever binding it had.
            try
            {
                // ZS_Observation selects the query and the visible columns. In each branch an
                // empty result closes the form once Load has returned (Mono fails on an MDI child
                // closed inside Load), so a ShowDialog caller gets DialogResult.Cancel.
                string observationMode = SystemUtil.GetSystemParameter("ZS_Observation");

                if (observationMode != null && observationMode == "M")
                {
                    // RECEIVEDATE is aliased CHECKDATETIME so it fills JLRQ00, whose
                    // DataPropertyName is CHECKDATETIME. CWH000 comes from a correlated subquery
                    // on zy_brxxb0 that matches trimmed zyh000 to PATNO; rownum=1 keeps it to a
                    // single value when several patient rows match. A row qualifies when DOCTORNO
                    // equals the login user id or KDKS00 equals the current department id.
                    string sqlSelect = @" Select a.SECTIONNAME,a.SAMPLENO,a.CNAME,a.PATNO,a.TECHNICIAN,a.CHECKER,a.RECEIVEDATE CHECKDATETIME, a.SERIALNO, a.ITEMNO,a.TESTITEMNAME,a.TESTITEMENAME,a.REPORTVALUEALL,a.REFRANGE,a.RESULTSTATUS,  a.UNIT,  a.DOCTORNAME,a.DOCTORNO,a.EXAMINENO,a.LCYJ00, a.LCLXDH, a.LCYGBH,a.LCYGXM,a.MZZYBZ,a.ZT0000,(select rycwh0 from zy_brxxb0 where trim(zyh000)=trim(a.PATNO) and rownum=1) CWH000 from VW_ZFLIS_JYWJZXX a where a.ZT0000='0' and a.MZZYBZ='1' and ( a.Doctorno=" + SystemUtil.LoginUser.UserId + " or a.KDKS00 = " + SystemUtil.CurrentDeptRight.DeptId + ")";
                    DataTable dtempInfo = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];

                    // AutoGenerateColumns must be off before DataSource is set, or the grid would
                    // add a column for every table column. With it off, only the Designer columns
                    // appear, filled by matching DataPropertyName; extra query columns stay in the
                    // table but are not shown.
                    dgvCrisisValue.AutoGenerateColumns = false;
                    dgvCrisisValue.DataSource = dtempInfo;
                    if (dtempInfo.Rows.Count <= 0)
                    {
                        BeginInvoke(new MethodInvoker(Close));
                    }
                }
                else if (observationMode != null && observationMode == "X")
                {
                    // This query returns only cname, testitemname, REPORTVALUEALL, SAMPLENO and
                    // yjdjh0, so the columns it cannot fill are hidden. Column1 (result) is
                    // widened to 450 to hold the zy0000 text. The opinion and phone columns stay
                    // editable, so the opinion check in SaveData still applies.
                    clmPATNO.Visible = false;
                    clmSAMPLENO.Visible = true;
                    clmSERIALNO.Visible = false;
                    JLRQ00.Visible = false;
                    clmCHECKER.Visible = false;
                    单位.Visible = false;
                    Column2.Visible = false;
                    Column3.Visible = false;
                    this.Jyywid.Visible = false;
                    this.Yjdjh0.Visible = false;
                    Column1.Width = 450;
                    string sqlSelect = string.Empty;
                    // With ZS_WJZDQKSXS set to 'Y', the query joins ZY_BRXXB0 on ZYID00 and
                    // filters by the patient's DQKS00. Otherwise it filters by the view's own
                    // KDKSBH. In both cases it keeps XMLX00='0' rows that match the department id
                    // or have KDYS00 equal to the login user id.
                    if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                    {
                        sqlSelect = @"select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0   from VW_ZS_WJZTX0_ZYDZBL a,ZY_BRXXB0 b where a.ZYID00=b.ZYID00 and  a.XMLX00='0' and (b.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId + " OR a.KDYS00 = " + SystemUtil.LoginUser.UserId + ")";
                    }
                    else
                    {
                        sqlSelect = @"select a.brxm00 cname,a.zlxmjc testitemname,a.zy0000 REPORTVALUEALL,a.ywid00 SAMPLENO,a.yjdjh0   from VW_ZS_WJZTX0_ZYDZBL a where  XMLX00='0' and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId + " OR KDYS00 = " + SystemUtil.LoginUser.UserId + ")";
                    }
                    DataTable dtempInfo = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
                    dgvCrisisValue.AutoGenerateColumns = false;
                    dgvCrisisValue.DataSource = dtempInfo;
                    if (dtempInfo.Rows.Count <= 0)
                    {
                        BeginInvoke(new MethodInvoker(Close));
                    }
                }
                else if (observationMode != null && observationMode == "Y")
                {
                    // This is a view-only listing. Hiding clmLCYJ00 makes SaveData skip the
                    // opinion check, because that check tests clmLCYJ00.Visible, and saving in
                    // this mode only stamps jy_yw0000. lblShow, which asks the user to fill in
                    // opinions, is hidden for the same reason.
                    clmSAMPLENO.Visible = true;
                    clmSERIALNO.Visible = false;
                    clmCHECKER.Visible = false;
                    Column3.Visible = false;
                    clmtel.Visible = false;
                    DOCTORNAME.Visible = false;
                    clmLCYJ00.Visible = false;
                    Column1.Width = 450;
                    lblShow.Visible = false;
                    // select * returns whatever columns the view has. Only those whose names match
                    // a Designer DataPropertyName are displayed. The Y save path reads the JYYWID
                    // cell of every row, so the view must supply it.
                    string sqlSelect = @"select * from VW_JY_JYJGXX_ZYDZBL  where SQKS00 = " + SystemUtil.CurrentDeptRight.DeptId;
                    DataTable dtempInfo = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
                    dgvCrisisValue.AutoGenerateColumns = false;
                    dgvCrisisValue.DataSource = dtempInfo;
                    if (dtempInfo.Rows.Count <= 0)
                    {
                        BeginInvoke(new MethodInvoker(Close));
                    }
                }
                else if (observationMode == "T" ||
                SystemUtil.GetSystemParameter("ZS_PTQYLIS", "N") == "Y")
                {
                    // Reached when ZS_Observation is T, or when it is none of M, X or Y and
                    // ZS_PTQYLIS is Y. Four tables are joined on jyywid and yjdjh0, keeping only
                    // c.FLAG00='0' and XMLX00='0'. wjzqrESB later sets FLAG00 to '1' for each
                    // yjdjh0 it confirms, which drops those rows from this list the next time it
                    // loads.
                    StringBuilder crisisSelect = new StringBuilder();
                    crisisSelect.Append(@" SELECT  d.brxm00 cname, d.zyhghh patno, a.ybh000 sampleno,");
                    // Oracle's || joins report date and time with a space to form checkdatetime
                    // for JLRQ00. jyywid and yjdjh0 fill the hidden Jyywid and Yjdjh0 columns that
                    // the save paths and CellValidated read.
                    crisisSelect.Append(@" a.cbgrq0 || ' ' || a.cbgsj0 checkdatetime, a.bgrxm0 checker,");
                    crisisSelect.Append(@" b.bgxmmc testitemname, b.bgjyjg reportvalueall, b.jgdw00 unit,");
                    crisisSelect.Append(@" b.ckfw00 refrange, b.jgzcbz resultstatus,a.sqysxm DOCTORNAME,a.jyywid,a.yjdjh0,c.id0000,c.scydr0,c.flag00");
                    crisisSelect.Append(@" FROM jy_yw0000_dzbl a,");
                    crisisSelect.Append(@" jy_jyjg00_dzbl b,");
                    crisisSelect.Append(@" jy_wjztx0 c,");
                    crisisSelect.Append(@" yj_yw0000 d");
                    crisisSelect.Append(@" WHERE a.jyywid = b.jyywid");
                    crisisSelect.Append(@" AND c.XMLX00='0' ");
                    crisisSelect.Append(@" AND a.jyywid = c.jyywid");
                    crisisSelect.Append(@" AND a.yjdjh0 = d.yjdjh0");
                    crisisSelect.Append(@" AND d.mzzybz='0' and c.FLAG00 = '0' ");
                    crisisSelect.Append(@" AND (d.kdksbh = ").Append(SystemUtil.CurrentDeptRight.DeptId).Append(@" OR d.kdys00 = ").Append(SystemUtil.LoginUser.UserId).Append(@")");
                    DataTable dtempInfo = OracleDataAccess.ExecuteDataSet(crisisSelect.ToString()).Tables[0];


                    dgvCrisisValue.AutoGenerateColumns = false;
                    dgvCrisisValue.DataSource = dtempInfo;
                    if (dtempInfo.Rows.Count <= 0)
                    {
                        BeginInvoke(new MethodInvoker(Close));
                    }

                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 确认
        /// </summary>       
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set to OK only when SaveData returns true, and for a modal
                // caller this also closes the form. On false the form stays open, so the user can
                // correct the flagged row or retry.
                if (SaveData())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 退出
        /// </summary>       
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves DialogResult as Cancel for a ShowDialog caller.
            Close();
        }

        /// <summary>
        ///保存检验危急值标记 
        /// </summary>       
        private bool SaveData()
        {
            // EndEdit commits a cell that is still being edited. Without it, an opinion typed just
            // before clicking Save would be missing from the cell values read below.
            dgvCrisisValue.EndEdit();
            string serialno = "";
            string note = "";
            string patientName = "";
            string sTel = "";

            bool iflag = true;

            try
            {
                // Convert.ToString turns a null or DBNull cell into an empty string, so blank,
                // whitespace-only and never-filled opinions are all caught. The loop stops at the
                // first such row, selects its opinion cell and leaves iflag false. No password
                // prompt or write happens in that case.
                if (clmLCYJ00.Visible)
                {
                    foreach (DataGridViewRow dgvRow in dgvCrisisValue.Rows)
                    {
                        note = Convert.ToString(dgvRow.Cells[clmLCYJ00.Name].Value);
                        patientName = dgvRow.Cells["clmCNAME"].Value.ToString();
                        if (note.Trim() == "")
                        {
                            MessageBox.Show("当前病人：" + patientName + " 处理意见未填写！", "危急值临床确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dgvRow.Cells[clmLCYJ00.Name].Selected = true;
                            iflag = false;
                            break;
                        }
                    }
                }

                //确认危急值需要输入密码
                if (iflag)
                {
                    // The confirm dialog is disposed before its result is checked. Any result
                    // other than OK returns false without writing anything.
                    Resident.SystemLocked.FrmUserConfirm fUserConfirm = new Resident.SystemLocked.FrmUserConfirm();
                    DialogResult dResult = fUserConfirm.ShowDialog();
                    fUserConfirm.Dispose();
                    if (dResult == DialogResult.OK)
                    {

                        // YS_SFXMKQYY='Y' takes precedence over ZS_Observation. Every row then
                        // goes through wjzqrESB_BRILATRO, whichever query loaded the grid.
                        if (SystemUtil.YS_SFXMKQYY == "Y")
                        {
                            wjzqrESB_BRILATRO();
                        }
                        else
                        {
                            // Rows are handled one at a time. SP_WJ_ZFJYWJZSR receives the hidden
                            // barcode, the opinion, the phone, and the user's id and name. The
                            // active 危急值确认接口调用配置 entry in BM_TYZD00 then picks the onward call:
                            // MC0000 of '2' sends the ESB message, while any other value or a
                            // missing entry runs the LIS SQL Server procedure.
                            if (SystemUtil.GetSystemParameter("ZS_Observation") == "M")
                            {
                                foreach (DataGridViewRow dgvCrisisValueRow in dgvCrisisValue.Rows)
                                {
                                    serialno = dgvCrisisValueRow.Cells["clmSERIALNO"].Value.ToString().Trim();
                                    note = dgvCrisisValueRow.Cells["clmLCYJ00"].Value.ToString().Trim();
                                    sTel = dgvCrisisValueRow.Cells["clmtel"].Value.ToString().Trim();
                                    patientName = dgvCrisisValueRow.Cells["clmCNAME"].Value.ToString();
                                    DbParameter[] parameter = new DbParameter[5];
                                    parameter[0] = new System.Data.OracleClient.OracleParameter("as_SERIALNO", serialno);
                                    parameter[1] = new System.Data.OracleClient.OracleParameter("as_LCYJ00", note);
                                    parameter[2] = new System.Data.OracleClient.OracleParameter("as_LCLXDH", sTel);
                                    parameter[3] = new System.Data.OracleClient.OracleParameter("ad_LCYGBH", SystemUtil.LoginUser.UserId);
                                    parameter[4] = new System.Data.OracleClient.OracleParameter("as_LCYGXM", SystemUtil.LoginUser.UserName);
                                    OracleDataAccess.ExecuteNoneQueryByProcedure("SP_WJ_ZFJYWJZSR", parameter);

                                    string sqlSelect = "select MC0000 from BM_TYZD00 where ZDMC00='危急值确认接口调用配置' and YXBZ00='1'";
                                    DataTable dtempInfo = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
                                    if (dtempInfo != null && dtempInfo.Rows.Count > 0)
                                    {
                                        if (dtempInfo.Rows[0][0].ToString() == "2")
                                        {
                                            //取总开关配置，调用ESB
                                            zfjywjzqrESB(serialno);
                                        }
                                        else
                                        {
                                            //调用第三方接口回传结果到LIS
                                            ExecLISproc(serialno, note, sTel, SystemUtil.LoginUser.UserName, SystemUtil.LoginUser.UserId);
                                        }
                                    }
                                    else
                                    {
                                        //调用第三方接口回传结果到LIS
                                        ExecLISproc(serialno, note, sTel, SystemUtil.LoginUser.UserName, SystemUtil.LoginUser.UserId);
                                    }

                                    // This reminder box appears once per row, after that row's
                                    // calls finish. Confirming three rows therefore shows it three
                                    // times.
                                    MessageBox.Show("请书写危急值病程记录。", "危急值临床确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else if (SystemUtil.GetSystemParameter("ZS_Observation") == "X")
                            {
                                foreach (DataGridViewRow dgvCrisisValueRow in dgvCrisisValue.Rows)
                                {
                                    // Yjdjh0 must consist only of digits, because NumericLiteral
                                    // throws otherwise; the exception is caught below and reported
                                    // as a failed save. Single quotes in the opinion are doubled
                                    // so the SQL literal stays intact, e.g. 已通知'主任' is written as
                                    // 已通知''主任''. Confirm date and time come from
                                    // SystemUtil.BeginDate and BeginTime.
                                    string sYjdjh0 = dgvCrisisValueRow.Cells["Yjdjh0"].Value.ToString().Trim();
                                    string rowNote = dgvCrisisValueRow.Cells["clmLCYJ00"].Value.ToString().Trim();
                                    string sUpdateSql = @" update jy_wjztx0 set FLAG00='1',QRRQ00='" + SystemUtil.BeginDate + "',QRSJ00='" + SystemUtil.BeginTime + "',QRYS00=" + SystemUtil.LoginUser.UserId.ToString() + ",QRBZ00='" + rowNote.Replace("'", "''") + "' where YJDJH0=" + NumericLiteral(sYjdjh0);

                                    OracleDataAccess.ExecuteNoneQuery(sUpdateSql);
                                }
                                // wjzqrESB goes through every row itself, so it runs once after the loop.
                                wjzqrESB();
                            }
                            else if (SystemUtil.GetSystemParameter("ZS_Observation") == "Y")
                            {
                                // Each row's jy_yw0000 record is stamped with the local time in
                                // yyyyMMdd HH:mm:ss form and with the user id as text. The record
                                // is keyed by the row's JYYWID, which must pass the digits-only
                                // check.
                                foreach (DataGridViewRow dgvCrisisValueRow in dgvCrisisValue.Rows)
                                {
                                    string jyywid = dgvCrisisValueRow.Cells["JYYWID"].Value.ToString().Trim();
                                    string sUpdateSql = @" update jy_yw0000 set BGCKSJ='" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "',BGCKR0='" + SystemUtil.LoginUser.UserId.ToString() + "' where JYYWID=" + NumericLiteral(jyywid);

                                    OracleDataAccess.ExecuteNoneQuery(sUpdateSql);
                                }
                            }
                            else
                            {
                                // Every other mode goes through wjzqrESB, including T, a missing
                                // ZS_Observation, and the ZS_PTQYLIS fallback used at load.
                                wjzqrESB();
                            }
                        }
                    }
                    else
                    {
                        iflag = false;
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the checks, the updates or the onward calls is logged, shown
                // and turned into a false result. btnSave_Click then leaves the form open.
                iflag = false;
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return iflag;
        }

        //调用中方LIS接口
        /// <summary>
        /// 危急值确认上传中方接口
        /// </summary>
        /// <param name="serialNo">条码号</param>
        private void zfjywjzqrESB(string serialNo)
        {
            // Builds an HL7 v2.7 message made of an MSH header line followed by the segment text
            // that SF_ZS_WJZQR0_ZYDZBL returns for the barcode. The header names ZYEMR as sender
            // and LIS as receiver, uses a millisecond timestamp, and has a control id of
            // Test_Critical_Confirm- plus a timestamp. It differs from wjzqrESB's header in the
            // sender (ZYEMR, not EMR) and in N, not T, before the message type.
            try
            {
                string sRejEsbParams = string.Empty;
                StringBuilder esbParams = new StringBuilder();
                // A barcode containing anything but digits makes NumericLiteral throw before the
                // query runs. The exception reaches SaveData, which reports the save as failed.
                string strSql = "select SF_ZS_WJZQR0_ZYDZBL(" + NumericLiteral(serialNo) + ") from dual";

                DataTable dtemp = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                // If the function returns no row, sRejEsbParams stays empty and only the MSH line
                // is sent.
                if (dtemp != null && dtemp.Rows.Count > 0)
                {
                    sRejEsbParams = dtemp.Rows[0][0].ToString();
                }

                esbParams.Append("MSH|^~\\&|ZYEMR||LIS||");
                esbParams.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                esbParams.Append("|N|PPR^PC2^PPR_PC1");
                esbParams.Append("|Test_Critical_Confirm-").Append(System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                esbParams.Append("|P|2.7\n");
                esbParams.Append(sRejEsbParams);
                Medical.Common.Data.LogHelper.Info("检验危急值确认接口入参：");
                Medical.Common.Data.LogHelper.Info(esbParams.ToString());
                // The reply is written to the log and not otherwise inspected, so this method does
                // not report a rejected message as an error.
                string result= ESBModule.EsbService.Examine_Critical_Confirm(SystemUtil.GetSystemParameter("ZS_JCPTURL", "Y"), esbParams.ToString());
                Medical.Common.Data.LogHelper.Info("检验危急值确认接口返回结果：");
                Medical.Common.Data.LogHelper.Info(result.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 校验编号只含数字
        /// </summary>
        private static string NumericLiteral(string value)
        {
            // The value is trimmed, and only ASCII digits 0-9 are accepted, so the result can be
            // spliced into SQL as a bare number. For example, " 1203 " returns "1203", while
            // "12a", "-5", "" or null throw FormatException with the input in the message. Leading
            // zeros are kept, so "007" returns "007".
            string text = value == null ? string.Empty : value.Trim();
            if (text.Length == 0)
            {
                throw new FormatException("无效的编号：" + value);
            }
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    throw new FormatException("无效的编号：" + value);
                }
            }
            return text;
        }

        /// <summary>
        /// 危急值确认
        /// </summary>       
        private void wjzqr()
        {
            // A transaction is opened first. For each distinct Jyywid, jy_wjztx0 is updated keyed
            // by jyywid and one LabCrisis element is added to the request XML. After the loop the
            // XML goes out through the platform service when ZS_SFDYPTFW is 'Y', or through the
            // LIS web service otherwise. Commit runs only if the send returns without an
            // exception; any exception triggers Rollback and is rethrown to the caller.
            try
            {
                OracleDataAccess.BeginTransaction();
                StringBuilder sbReplyCrisisParams = new StringBuilder();
                sbReplyCrisisParams.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                sbReplyCrisisParams.Append(@"<YLZEMRMessage>");
                sbReplyCrisisParams.Append(@"<!-- 服务名称  EMR处理危急值信息后反馈信息回Lis  LisServiceReceiveCrisis -->");
                sbReplyCrisisParams.Append(@"<Request>");
                sbReplyCrisisParams.Append(@"<ServiceName>").Append(@"LisServiceReceiveCrisis").Append("</ServiceName>");
                sbReplyCrisisParams.Append(@"</Request>");

                // sentJyywids skips rows whose Jyywid appeared in an earlier row, so each Jyywid
                // is updated and reported once. For example, rows with Jyywid 5, 5 and 8 produce
                // two LabCrisis elements, both using the opinion of the first row seen.
                // CellValidated keeps opinions equal across rows that share a Jyywid.
                ArrayList sentJyywids = new ArrayList();
                foreach (DataGridViewRow dgvRow in dgvCrisisValue.Rows)
                {
                    string Jyywid = Convert.ToString(dgvRow.Cells["Jyywid"].Value);
                    if (sentJyywids.Contains(Jyywid))
                    {
                        continue;
                    }
                    string Yjdjh0 = Convert.ToString(dgvRow.Cells["Yjdjh0"].Value);
                    string CrisisResult = Convert.ToString(dgvRow.Cells["clmLCYJ00"].Value);
                    com.obvivio.his.model.emr.dto.Jy_wjztx0DTO jywjztx0Dto = new com.obvivio.his.model.emr.dto.Jy_wjztx0DTO();
                    // An empty or non-numeric Jyywid makes Convert.ToInt64 throw FormatException
                    // here, which rolls back the whole batch.
                    jywjztx0Dto.Jyywid = Convert.ToInt64(Jyywid);
                    jywjztx0Dto.Qrrq00 = SystemUtil.BeginDate;
                    jywjztx0Dto.Qrsj00 = SystemUtil.BeginTime;
                    jywjztx0Dto.Qrys00 = SystemUtil.LoginUser.UserId;
                    jywjztx0Dto.Qrbz00 = CrisisResult;
                    SqlUtil.Update(jywjztx0Dto, "jy_wjztx0", "jyywid");

                    sbReplyCrisisParams.Append(@"<LabCrisis>");
                    sbReplyCrisisParams.Append(@"<ApplyNo>").Append(Yjdjh0).Append("</ApplyNo>");
                    sbReplyCrisisParams.Append(@"<LabNo>").Append(Jyywid).Append("</LabNo>");
                    sbReplyCrisisParams.Append(@"<CrisisReceiverID>").Append(SystemUtil.LoginUser.UserId).Append("</CrisisReceiverID>");
                    sbReplyCrisisParams.Append(@"<CrisisReceiverName>").Append(SystemUtil.LoginUser.UserName).Append("</CrisisReceiverName>");
                    sbReplyCrisisParams.Append(@"<CrisisReceiveTime>").Append(System.DateTime.Now.ToString("yyyyMMddHH:mm:ss")).Append("</CrisisReceiveTime>");
                    sbReplyCrisisParams.Append(@"<CrisisResult>").Append(CrisisResult).Append("</CrisisResult>");

                    sbReplyCrisisParams.Append(@"<CrisisStatus>").Append("2").Append("</CrisisStatus>");
                    sbReplyCrisisParams.Append(@"</LabCrisis>");
                    sentJyywids.Add(Jyywid);
                }

                sbReplyCrisisParams.Append(@"</YLZEMRMessage>");
                if (SystemUtil.GetSystemParameter("ZS_SFDYPTFW") == "Y")
                {
                    // The platform path passes the XML together with fixed service and
                    // message-type names. It does not parse a reply here.
                    string serviceName = "LISSERVICERECEIVECRISIS";
                    string requestMessageType = "PPR^PC2^PPR_PC1^LIS_RECV_CRITICAL";
                    string responseMessageType = "ACK^PC2^ACK^LIS_RECV_CRITICAL";
                    Medical.Common.FwjhgnHandler.CallPtService(sbReplyCrisisParams.ToString(), serviceName, requestMessageType, responseMessageType);
                }
                else
                {
                    LisService.LisWebService lisService = new Medical.Resident.Main.LisService.LisWebService();
                    lisService.Url = SystemUtil.fwjhgns["LisServiceReceiveCrisis"].Fwdz00;
                    string sResult = lisService.LisServiceReceiveCrisis(sbReplyCrisisParams.ToString());

                    System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                    // With XmlResolver set to null, the parser does not fetch any external DTD or
                    // entity the reply refers to.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(sResult);
                    // The reply must hold the text 1 at YLZEMRMessage/ResponseXML/Success.
                    // Otherwise the Description text, prefixed with LIS:, becomes the exception
                    // message and the updates are rolled back. If either node is missing,
                    // SelectSingleNode returns null and the NullReferenceException also leads to a
                    // rollback.
                    if (xmldoc.SelectSingleNode("YLZEMRMessage/ResponseXML/Success").InnerText != "1")
                    {
                        throw new Exception("LIS:" + xmldoc.SelectSingleNode("YLZEMRMessage/ResponseXML/Description").InnerText);
                    }
                }

                OracleDataAccess.Commit();

            }
            catch (Exception ex)
            {
                OracleDataAccess.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 危急值确认，检验科标识回传
        /// </summary>
        private void wjzqrESB()
        {
            try
            {
                // Inside one transaction, each row updates jy_wjztx0 keyed by yjdjh0. The update
                // sets the confirm date and time, the user id, the opinion and Flag00 '1'. When
                // ZS_PTQYLIS is Y (the default), the row's message is then built and sent to the
                // ESB. Each send happens before Commit, so a failure on a later row rolls back all
                // the updates, but messages already sent stay sent.
                OracleDataAccess.BeginTransaction();
                StringBuilder esbParams = new StringBuilder();

                foreach (DataGridViewRow dgvRow in dgvCrisisValue.Rows)
                {
                    string Yjdjh0 = Convert.ToString(dgvRow.Cells["Yjdjh0"].Value);
                    string CrisisResult = Convert.ToString(dgvRow.Cells["clmLCYJ00"].Value);
                    com.obvivio.his.model.emr.dto.Jy_wjztx0DTO jywjztx0Dto = new com.obvivio.his.model.emr.dto.Jy_wjztx0DTO();
                    jywjztx0Dto.Qrrq00 = SystemUtil.BeginDate;
                    jywjztx0Dto.Qrsj00 = SystemUtil.BeginTime;
                    jywjztx0Dto.Qrys00 = SystemUtil.LoginUser.UserId;
                    // long.Parse throws on an empty or non-numeric Yjdjh0, which aborts the batch
                    // with a rollback. Because the value has parsed as a number, only a number
                    // reaches the SQL built below.
                    jywjztx0Dto.Yjdjh0 = long.Parse(Yjdjh0);
                    jywjztx0Dto.Qrbz00 = CrisisResult;
                    jywjztx0Dto.Flag00 = "1";
                    SqlUtil.Update(jywjztx0Dto, "jy_wjztx0", "yjdjh0");

                    if (SystemUtil.GetSystemParameter("ZS_PTQYLIS", "Y") == "Y")
                    {
                        string sRejEsbParams = string.Empty;                        
                        string strSql = "select EmrReturnTestCritical(" + Yjdjh0 + ") from dual";
                                
                        DataTable dtemp = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                        if (dtemp != null && dtemp.Rows.Count >0)
                        {
                            // The opinion is appended directly after the function's text, with no
                            // separator. When the function returns no row, neither text nor
                            // opinion is added and the message is the MSH line alone.
                            sRejEsbParams = dtemp.Rows[0][0].ToString() + CrisisResult;
                        }

                        // Clear resets the shared builder, so each row sends only its own header
                        // and body rather than an accumulation of earlier rows.
                        esbParams.Clear();
                        esbParams.Append("MSH|^~\\&|EMR||LIS||");
                        esbParams.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        esbParams.Append("|T|PPR^PC2^PPR_PC1");
                        esbParams.Append("|Test_Critical_Confirm-").Append(System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        esbParams.Append("|P|2.7\n");
                        esbParams.Append(sRejEsbParams);
                        ESBModule.EsbService.Examine_Critical_Confirm(SystemUtil.GetSystemParameter("ZS_JCPTURL", "Y"), esbParams.ToString());
                    }
                }
               
                OracleDataAccess.Commit();

            }
            catch (Exception ex)
            {
                OracleDataAccess.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 危急值确认，直接走ESB回传
        /// </summary>
        private void wjzqrESB_BRILATRO()
        {
            try
            {
                // Follows the same flow as wjzqrESB. The differences are that the message body
                // comes from EmrReturnTestCriticalBRILATRO and ZS_JCPTURL is read without a
                // default value.
                OracleDataAccess.BeginTransaction();
                StringBuilder esbParams = new StringBuilder();

                foreach (DataGridViewRow dgvRow in dgvCrisisValue.Rows)
                {
                    string Yjdjh0 = Convert.ToString(dgvRow.Cells["Yjdjh0"].Value);
                    string CrisisResult = Convert.ToString(dgvRow.Cells["clmLCYJ00"].Value);
                    com.obvivio.his.model.emr.dto.Jy_wjztx0DTO jywjztx0Dto = new com.obvivio.his.model.emr.dto.Jy_wjztx0DTO();
                    jywjztx0Dto.Qrrq00 = SystemUtil.BeginDate;
                    jywjztx0Dto.Qrsj00 = SystemUtil.BeginTime;
                    jywjztx0Dto.Qrys00 = SystemUtil.LoginUser.UserId;
                    jywjztx0Dto.Yjdjh0 = long.Parse(Yjdjh0);
                    jywjztx0Dto.Qrbz00 = CrisisResult;
                    jywjztx0Dto.Flag00 = "1";
                    SqlUtil.Update(jywjztx0Dto, "jy_wjztx0", "yjdjh0");

                    if (SystemUtil.GetSystemParameter("ZS_PTQYLIS", "Y") == "Y")
                    {
                        string sRejEsbParams = string.Empty;                        
                        string strSql = "select EmrReturnTestCriticalBRILATRO(" + Yjdjh0 + ") from dual";
                                
                        DataTable dtemp = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                        if (dtemp != null && dtemp.Rows.Count >0)
                        {
                            sRejEsbParams = dtemp.Rows[0][0].ToString() + CrisisResult;
                        }

                        esbParams.Clear();
                        esbParams.Append("MSH|^~\\&|EMR||LIS||");
                        esbParams.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        esbParams.Append("|T|PPR^PC2^PPR_PC1");
                        esbParams.Append("|Test_Critical_Confirm-").Append(System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        esbParams.Append("|P|2.7\n");
                        esbParams.Append(sRejEsbParams);
                        ESBModule.EsbService.Examine_Critical_Confirm(SystemUtil.GetSystemParameter("ZS_JCPTURL"), esbParams.ToString());
                    }
                }
               
                OracleDataAccess.Commit();

            }
            catch (Exception ex)
            {
                OracleDataAccess.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 获取连接
        /// </summary>
        private void GetConnection()
        {
            // The SQL Server connection string is assembled from getAllZFWJSPZ rows by matching
            // the MC0000 labels 服务器IP, 数据库名, 用户名 and 密码 and taking each row's BZ0000. If a label
            // appears twice, the later row wins. If a label is missing, that part of the string is
            // left empty.
            string DataBase = "";
            string ServerIP = "";
            string UserName = "";
            string Password = "";

            MenuHandler menuaction = new MenuHandler();
            DataTable dtlist = menuaction.getAllZFWJSPZ();
            foreach (DataRow dr in dtlist.Rows)
            {
                if (dr["MC0000"].ToString() == "服务器IP")
                {
                    ServerIP = dr["BZ0000"].ToString();
                }
                if (dr["MC0000"].ToString() == "数据库名")
                {
                    DataBase = dr["BZ0000"].ToString();
                }
                if (dr["MC0000"].ToString() == "用户名")
                {
                    UserName = dr["BZ0000"].ToString();
                }
                if (dr["MC0000"].ToString() == "密码")
                {
                    Password = dr["BZ0000"].ToString();
                }
            }
            ConnectionString = @"User ID=" + UserName + ";Initial Catalog=" + DataBase +
                ";Data Source=" + ServerIP + "; password=" + Password;
        }

        /// <summary>
        /// 回传检验结果
        /// </summary>
        /// <param name="sSERIALNO">条码号</param>
        /// <param name="sLCYJ00">临床处理意见</param>
        /// <param name="sLCLXDH">联系电话</param>
        /// <param name="sQRRXM">确认人姓名</param>
        /// <param name="sQRRBH">确认人编号</param>
        /// <returns>成功返回true，反之false</returns>
        private Boolean ExecLISproc(string sSERIALNO, string sLCYJ00, string sLCLXDH, string sQRRXM, int sQRRBH)
        {
            // Calls the LisMessage procedure with the answer time (SystemUtil.Now), the answerer's
            // name, this machine's IP, the phone, the opinion and the barcode. It returns true
            // only when the procedure's RETURN value is exactly 1. Errors are logged and shown
            // here instead of being thrown, so the M loop in SaveData moves on to the next row.
            Boolean result = false;
            try
            {
                SqlParameter[] parameter = new SqlParameter[6];
                parameter[0] = new SqlParameter("@MsgAnswerTime", SystemUtil.Now);
                parameter[1] = new SqlParameter("@MsgAnswerBy", sQRRXM);
                parameter[2] = new SqlParameter("@MsgAnswerNode", SystemUtil.IPAddress);
                parameter[3] = new SqlParameter("@MsgAnswerContact", sLCLXDH);
                parameter[4] = new SqlParameter("@MsgAnswerContent", sLCYJ00);
                parameter[5] = new SqlParameter("@Serialno", sSERIALNO);
                if (RunProcedure("LisMessage", parameter) == 1)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }


        /// <summary>
        /// 执行LIS存储过程并返回其返回值
        /// </summary>       
        public int RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            // The connection string is built lazily on first use and then reused. Each call opens
            // its own connection, which the using block disposes even when execution throws.
            if (ConnectionString == "")
                GetConnection();
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                connection.Open();
                int result;
                SqlCommand command = BuildIntCommand(connection, storedProcName, parameters);
                // The row count from ExecuteNonQuery is overwritten straight away. The result is
                // the procedure's RETURN status, read from the parameter that BuildIntCommand
                // adds.
                result = command.ExecuteNonQuery();
                result = (int)command.Parameters["ReturnValue"].Value;
                connection.Close();
                return result;
            }

        }
        /// <summary>
        /// Adds an int parameter with ReturnValue direction. After execution it holds the value of
        /// the procedure's RETURN statement, which RunProcedure reads by the name ReturnValue.
        /// </summary>
        private SqlCommand BuildIntCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            command.Parameters.Add(new SqlParameter("ReturnValue",
            SqlDbType.Int, 4, ParameterDirection.ReturnValue,
            false, 0, 0, string.Empty, DataRowVersion.Default, null));
            return command;
        }
        private SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;

            // Each entry is cast to SqlParameter, so passing another IDataParameter type throws
            // InvalidCastException. Null array entries are skipped. A null Value is swapped for
            // DBNull.Value, because ADO.NET treats a parameter with a null Value as not supplied.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // 检查未分配值的输出参数,将其分配以DBNull.Value.

                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                    (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }

                    command.Parameters.Add(parameter);
                }

            }
            return command;
        }
        protected override void CreateHandle()
        {
            // The window handle is created only once. If base.CreateHandle throws, the message is
            // shown, and because the handle is still missing, the finally block tries
            // RecreateHandle.
            if (!this.IsHandleCreated)
            {
                try
                {
                    try
                    {
                        base.CreateHandle();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "创建新句柄");
                    }
                }
                finally
                {
                    if (!this.IsHandleCreated)
                    {
                        this.RecreateHandle();
                    }
                }
            }
        }
        /// <summary>
        /// 更新备注内容
        /// </summary>       
        private void dgvCrisisValue_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // After an opinion cell passes validation, its text is copied to every row with the
            // same non-empty Jyywid, so all rows for one Jyywid carry the same opinion, which
            // wjzqr relies on when it reports only the first. Rows with an empty Jyywid are left
            // alone; the M and X queries return no jyywid, so nothing is copied in those modes.
            if (dgvCrisisValue.Columns[e.ColumnIndex].Name == clmLCYJ00.Name)
            {
                string jyywid = Convert.ToString(dgvCrisisValue.CurrentRow.Cells["Jyywid"].Value);
                if (jyywid != "")
                {

                    string note = Convert.ToString(dgvCrisisValue.CurrentRow.Cells["clmLCYJ00"].Value);
                    foreach (DataGridViewRow row in dgvCrisisValue.Rows)
                    {
                        if (Convert.ToString(row.Cells["Jyywid"].Value) == jyywid)
                        {
                            row.Cells[clmLCYJ00.Name].Value = note;
                        }

                    }
                }


            }
        }
    }
}
