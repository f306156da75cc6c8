/*
 * Reminder control listing patients due for nucleic acid retesting, bound to a DataTable the
 * caller supplies. The constructor builds seven fixed columns mapped to the table's column names.
 * It sets the header text from flag and the row count. The button closes whatever form hosts the
 * control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Medical.Resident.Inpatient
{
    /// <summary>核酸检测复查提醒：列出 DoctorHandler.GetNeedHSJCInpatientList 取出的病人；flag "1" 为到期需复查的提醒</summary>
    public class CtrlHSRemind : UserControl
    {
        private readonly DataGridView dgvBr = new DataGridView
        {
            Name = "dgvBr", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public CtrlHSRemind(DataTable dt, string flag)
        {
            Button btnOk = new Button { Text = "知道了", Dock = DockStyle.Bottom, Height = 30 };
            // FindForm is null when the control is not placed on a form, and the click then does
            // nothing.
            btnOk.Click += (s, e) => { if (FindForm() != null) FindForm().Close(); };
            // The Fill grid is added before the docked label and button, so WinForms lays it out
            // last and it takes only the space they leave.
            Controls.Add(dgvBr);
            Controls.Add(new Label
            {
                Text = flag == "1" ? "以下病人已到新冠病毒核酸检测复查日期（" + dt.Rows.Count + "人），请及时开具复查：" : "新冠病毒核酸检测复查日期（" + dt.Rows.Count + "人）：",
                Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft
            });
            Controls.Add(btnOk);
            // AutoGenerateColumns is off, so only these seven columns appear. Each pair gives the
            // DataTable column name and its header text.
            foreach (string[] c in new[] { new[] { "RYCWH0", "床号" }, new[] { "XM0000", "姓名" }, new[] { "XB0000", "性别" }, new[] { "ZYH000", "住院号" }, new[] { "JCRQ00", "上次检测" }, new[] { "JCJG00", "结果" }, new[] { "XCFCRQ", "复查日期" } })
                dgvBr.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], HeaderText = c[1], Name = c[0] });
            dgvBr.DataSource = dt;
        }
    }
}
