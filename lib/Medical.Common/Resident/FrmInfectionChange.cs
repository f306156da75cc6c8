/*
 * Collects a case class and an onset date for one infectious diagnosis, then in one transaction
 * inserts a CR_CRBDJ0 row and writes its new id into the matching BQ_BRZDXX rows whose CRDJID is
 * still null. The disease name and code come fixed from the constructor, inpatientEntity only
 * fills the header label, and the reporter and dates come from SystemUtil. The checks run before
 * the transaction, and a database error rolls back both statements.
 */
using System;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Resident.Infectious
{
    /// <summary>
    /// 传染病报告卡：为病人的一个传染病诊断填卡，保存到 CR_CRBDJ0，并把卡号写回该诊断（BQ_BRZDXX.CRDJID），
    /// 此后传染病上报提醒不再列出它。
    /// </summary>
    public class FrmInfectionChange : Form
    {
        /// <summary>病人（调用方在 ShowDialog 前设置）</summary>
        public InpatientEntity inpatientEntity { get; set; }

        /// <summary>
        /// Parsed from the string argument in the constructor; non-numeric text throws there, and
        /// null gives 0.
        /// </summary>
        private readonly int inHospitalId;
        /// <summary>
        /// Name and code are shown read-only and used unchanged both in the insert and to find the
        /// diagnosis rows to update, so they must equal ZDMC00 and ZDM000 exactly.
        /// </summary>
        private readonly string diseaseName;
        private readonly string icd;
        private readonly Label lblPatient = new Label { Name = "lblPatient", Location = new Point(20, 18), AutoSize = true };
        private readonly TextBox txtJBMC00 = new TextBox { Name = "txtJBMC00", Location = new Point(100, 48), Width = 250, ReadOnly = true };
        private readonly TextBox txtICD900 = new TextBox { Name = "txtICD900", Location = new Point(100, 80), Width = 120, ReadOnly = true };
        /// <summary>
        /// DropDownList allows only the four fixed choices, and the chosen text is saved as BLFL00.
        /// </summary>
        private readonly ComboBox cmbBLFL00 = new ComboBox { Name = "cmbBLFL00", Location = new Point(100, 112), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DateTimePicker dtpFBRQ00 = new DateTimePicker { Name = "dtpFBRQ00", Location = new Point(100, 144), Width = 150, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
        private readonly Label lblReporter = new Label { Name = "lblReporter", Location = new Point(20, 182), AutoSize = true };
        private readonly Button btnSave = new Button { Text = "保存", Name = "btnSave", Location = new Point(180, 215) };
        private readonly Button btnClose = new Button { Text = "关闭", Name = "btnClose", Location = new Point(275, 215) };

        /// <param name="inHospitalId">住院 ID</param>
        /// <param name="p2">调用方传 "0"</param>
        /// <param name="diseaseName">传染病诊断名称</param>
        /// <param name="icd">诊断编码</param>
        /// <param name="p5">调用方传 false</param>
        /// <param name="p6">调用方传 true</param>
        public FrmInfectionChange(string inHospitalId, string p2, string diseaseName, string icd, bool p5, bool p6)
        {
            this.inHospitalId = Convert.ToInt32(inHospitalId);
            this.diseaseName = diseaseName;
            this.icd = icd;
            Text = "传染病报告卡";
            ClientSize = new Size(380, 255);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            cmbBLFL00.Items.AddRange(new object[] { "确诊病例", "临床诊断病例", "疑似病例", "病原携带者" });
            txtJBMC00.Text = diseaseName;
            txtICD900.Text = icd;
            Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "疾病名称：", Location = new Point(20, 51), AutoSize = true },
                new Label { Text = "ICD 编码：", Location = new Point(20, 83), AutoSize = true },
                new Label { Text = "病例分类：", Location = new Point(20, 115), AutoSize = true },
                new Label { Text = "发病日期：", Location = new Point(20, 147), AutoSize = true },
                lblPatient, txtJBMC00, txtICD900, cmbBLFL00, dtpFBRQ00, lblReporter, btnSave, btnClose });
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
            // Labels and the default onset date are set on Load, so an inpatientEntity set between
            // construction and ShowDialog is picked up.
            Load += (s, e) =>
            {
                // Without inpatientEntity the patient label stays empty; saving does not use it.
                if (inpatientEntity != null)
                    lblPatient.Text = "患者：" + inpatientEntity.Name + "  " + inpatientEntity.Sex + "  住院号：" + inpatientEntity.InHospitalNo + "  床号：" + inpatientEntity.BedNo;
                lblReporter.Text = "报告医生：" + SystemUtil.LoginUser.UserName + "    报告日期：" + SystemUtil.Now.ToString("yyyy-MM-dd");
                // Onset defaults to today, so a picker left untouched passes the date check.
                dtpFBRQ00.Value = SystemUtil.Now.Date;
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbBLFL00.SelectedIndex < 0)
            {
                MessageBox.Show("请选择病例分类！", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string today = SystemUtil.BeginDate;
            // The onset date as eight yyyyMMdd digits is compared ordinally with
            // SystemUtil.BeginDate, which is also stored as BGRQ00; for eight-digit strings of
            // this form the ordinal order matches calendar order.
            string fbrq = dtpFBRQ00.Value.ToString("yyyyMMdd");
            if (string.CompareOrdinal(fbrq, today) > 0)
            {
                MessageBox.Show("发病日期不能晚于报告日期！", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                OracleDataAccess.BeginTransaction();
                // The new card id is the current maximum plus one, or 1 when the table is empty
                // because nvl turns the null maximum into 0.
                int djid = Convert.ToInt32(OracleDataAccess.ExecuteDataSet("select nvl(max(DJID00),0)+1 from CR_CRBDJ0").Tables[0].Rows[0][0]);
                OracleDataAccess.ExecuteNoneQuery("insert into CR_CRBDJ0(DJID00,ZYID00,JBMC00,ICD900,BLFL00,FBRQ00,BGYS00,BGRQ00) values(:DJID00,:ZYID00,:JBMC00,:ICD900,:BLFL00,:FBRQ00,:BGYS00,:BGRQ00)",
                    new DbParameter[] { new OracleParameter("DJID00", djid), new OracleParameter("ZYID00", inHospitalId), new OracleParameter("JBMC00", diseaseName),
                        new OracleParameter("ICD900", icd), new OracleParameter("BLFL00", cmbBLFL00.Text), new OracleParameter("FBRQ00", fbrq),
                        new OracleParameter("BGYS00", SystemUtil.LoginUser.UserId), new OracleParameter("BGRQ00", today) });
                // Only diagnoses of this stay with the same name and code and no card yet receive
                // the id; if none match, the card is still saved.
                OracleDataAccess.ExecuteNoneQuery("update BQ_BRZDXX set CRDJID=:DJID00 where ZYID00=:ZYID00 and ZDMC00=:ZDMC00 and ZDM000=:ZDM000 and CRDJID is null",
                    new DbParameter[] { new OracleParameter("DJID00", djid), new OracleParameter("ZYID00", inHospitalId), new OracleParameter("ZDMC00", diseaseName), new OracleParameter("ZDM000", icd) });
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                // The rollback also undoes the insert, so a failed link leaves no card behind.
                OracleDataAccess.Rollback();
                SystemUtil.LogError(ex, "传染病报告卡保存");
                MessageBox.Show("报告卡保存失败：" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存成功！", Text);
            // OK tells the caller that a card was saved.
            DialogResult = DialogResult.OK;
        }
    }
}
