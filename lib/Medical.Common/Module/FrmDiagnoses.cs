/*
 * Opens a modal form that loads a patient's diagnosis rows from BQ_BRZDXX by ZYID00, lets the user
 * edit code and name in a grid, and writes only the modified rows back in one transaction.
 * Finishing an edit of a code looks it up in XT_ICD900 and copies the disease name into the row
 * when one is found. ResidentDiagnosesCreator opens the form and hands back its DialogResult.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace ModuleLib
{
    /// <summary>诊断维护窗体</summary>
    public class ResidentDiagnosesCreator
    {
        /// <summary>
        /// A single shared instance is enough because the class keeps no state; each call opens a
        /// new form.
        /// </summary>
        public static ResidentDiagnosesCreator Instance { get; } = new ResidentDiagnosesCreator();

        /// <summary>模态打开病人的诊断维护（BQ_BRZDXX）；保存后返回 OK。
        /// 后三个参数调用方传 "0"、"0"、"N"，本窗体不区分。</summary>
        public DialogResult ShowFrmDiagnoses_TY(InpatientEntity patient, string p2, string p3, string p4)
        {
            // The form is disposed once ShowDialog returns, so the caller learns the outcome only
            // from the DialogResult.
            using (FrmDiagnoses frm = new FrmDiagnoses(patient))
                return frm.ShowDialog();
        }
    }

    /// <summary>诊断维护：列出病人的诊断，可改诊断编码和名称，保存回 BQ_BRZDXX</summary>
    public class FrmDiagnoses : Form
    {
        private readonly InpatientEntity patient;
        /// <summary>
        /// Columns are added by hand and bound by DataPropertyName, so ZDID00 stays in dtZD without
        /// being shown and is still there for the update's where clause.
        /// </summary>
        private readonly DataGridView dgvZD = new DataGridView
        {
            Dock = DockStyle.Fill, Name = "dgvZD", AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoGenerateColumns = false, RowHeadersWidth = 10, SelectionMode = DataGridViewSelectionMode.CellSelect
        };
        private readonly Button btnSave = new Button { Text = "保存", Name = "btnSave", Location = new Point(380, 8) };
        private readonly Button btnClose = new Button { Text = "关闭", Name = "btnClose", Location = new Point(470, 8) };
        /// <summary>
        /// Filled on Load; its row states tell the save which diagnoses changed.
        /// </summary>
        private DataTable dtZD;

        public FrmDiagnoses(InpatientEntity patient)
        {
            this.patient = patient;
            Text = "诊断维护 - " + patient.Name + "  住院号：" + patient.InHospitalNo + "  床号：" + patient.BedNo;
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            dgvZD.Columns.Add(new DataGridViewTextBoxColumn { Name = "colZDM000", DataPropertyName = "ZDM000", HeaderText = "诊断编码", Width = 100 });
            dgvZD.Columns.Add(new DataGridViewTextBoxColumn { Name = "colZDMC00", DataPropertyName = "ZDMC00", HeaderText = "诊断名称", Width = 300 });
            // The report card id is displayed only; the save never writes CRDJID.
            dgvZD.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCRDJID", DataPropertyName = "CRDJID", HeaderText = "传染病报告卡", Width = 100, ReadOnly = true });
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.AddRange(new Control[] { btnSave, btnClose });
            // The Fill grid is added before the bottom panel, so the panel docks first and the
            // grid takes the space that is left.
            Controls.Add(dgvZD);
            Controls.Add(bottom);
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
            dgvZD.CellEndEdit += dgvZD_CellEndEdit;
            // The query runs only when the form is loaded.
            Load += (s, e) => LoadData();
        }

        private void LoadData()
        {
            // Rows are read in ZDID00 order, and the stay id is passed as a parameter.
            dtZD = OracleDataAccess.ExecuteDataSet("select ZDID00,ZDM000,ZDMC00,CRDJID from BQ_BRZDXX where ZYID00=:ZYID00 order by ZDID00",
                new DbParameter[] { new OracleParameter("ZYID00", patient.InHospitalId) }).Tables[0];
            dgvZD.DataSource = dtZD;
        }

        /// <summary>改了诊断编码：编码在 ICD 字典（XT_ICD900）中时带出疾病名称</summary>
        private void dgvZD_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only an edit of the code column triggers a lookup; a name typed directly is kept as
            // it is.
            if (dgvZD.Columns[e.ColumnIndex].Name != "colZDM000") return;
            // The grid row leads back to its DataTable row through the DataRowView, so the name
            // set below lands in dtZD and leaves the row Modified.
            DataRow row = ((DataRowView)dgvZD.Rows[e.RowIndex].DataBoundItem).Row;
            DataTable dt = OracleDataAccess.ExecuteDataSet("select JBMC00 from XT_ICD900 where ICD900=:ICD900",
                new DbParameter[] { new OracleParameter("ICD900", row["ZDM000"].ToString().Trim()) }).Tables[0];
            // With no dictionary match the old or typed name stays, so a code that is not in
            // XT_ICD900 can still be saved with any non-empty name.
            if (dt.Rows.Count > 0)
                row["ZDMC00"] = dt.Rows[0]["JBMC00"];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit and the pending row edit first; otherwise the last change
            // would not yet be in dtZD and GetChanges would miss it.
            dgvZD.EndEdit();
            BindingContext[dtZD].EndCurrentEdit();
            // The grid allows no adding or deleting, so Modified rows cover every change; null
            // means nothing was edited.
            DataTable changed = dtZD.GetChanges(DataRowState.Modified);
            if (changed == null)
            {
                MessageBox.Show("诊断没有修改！", "诊断维护");
                return;
            }
            foreach (DataRow r in changed.Rows)
            {
                // Every changed row is checked before any update, so one blank name stops the
                // whole save.
                if (r["ZDMC00"].ToString().Trim() == "")
                {
                    MessageBox.Show("诊断名称不能为空！", "诊断维护", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            try
            {
                // All updates share one transaction: an exception rolls back every row, and the
                // form stays open with the edits still in the grid.
                OracleDataAccess.BeginTransaction();
                foreach (DataRow r in changed.Rows)
                {
                    // Code and name are trimmed when written, and each row is matched by its
                    // ZDID00.
                    OracleDataAccess.ExecuteNoneQuery("update BQ_BRZDXX set ZDM000=:ZDM000,ZDMC00=:ZDMC00 where ZDID00=:ZDID00",
                        new DbParameter[] { new OracleParameter("ZDM000", r["ZDM000"].ToString().Trim()), new OracleParameter("ZDMC00", r["ZDMC00"].ToString().Trim()), new OracleParameter("ZDID00", r["ZDID00"]) });
                }
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                OracleDataAccess.Rollback();
                SystemUtil.LogError(ex, "诊断保存");
                MessageBox.Show("诊断保存失败：" + ex.Message, "诊断维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存成功！", "诊断维护");
            DialogResult = DialogResult.OK;
        }
    }
}
