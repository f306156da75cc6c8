/*
 * Declares the inpatient plugin's main form with its host-supplied browser callback. It also
 * declares a helper that enables or disables open instances of that form among MDI children, and a
 * template-picking dialog. FrmSelectRecordTemplate lists the active templates for one medical
 * record item. On OK it leaves the chosen id in templateId, which the caller reads after
 * ShowDialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Medical.Common;
using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Resident.Inpatient
{
    /// <summary>住院病人一览（Inpatient.dll 插件主窗体）</summary>
    public partial class FrmMain : Form
    {
        /// <summary>由主程序设置：在主窗体内打开网页</summary>
        public EMRClientBrowserShowDialog EMRClientBrowser { get; set; }

        public FrmMain()
        {
            InitializeComponent();
        }
    }

    /// <summary>病人一览界面控制</summary>
    public static class InpatientHandle
    {
        /// <summary>启用或停用打开着的病人一览窗口</summary>
        public static void SetInpatientView(bool enabled, Form[] mdiChildren)
        {
            // Matches by type, so every open FrmMain child is switched, including subclasses.
            // Other child forms are left unchanged.
            foreach (Form child in mdiChildren)
                if (child is FrmMain)
                    child.Enabled = enabled;
        }
    }

    /// <summary>选择病历模板</summary>
    public class FrmSelectRecordTemplate : Form
    {
        public InpatientEntity currents { get; set; }
        public int templateId { get; set; }

        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        /// <summary>列出病历项目 item 的有效模板（ZS_BLMB01），确定后 templateId 为所选模板</summary>
        public FrmSelectRecordTemplate(MedicalRecordItemEntity item, string mode, object p3)
        {
            Text = "选择病历模板";
            Size = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterScreen;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "MBID00", DataPropertyName = "MBID00", HeaderText = "模板号", FillWeight = 25 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "MBMC00", HeaderText = "模板名称" });
            // Lists only templates with SFYX00='1' for the item's code. A null item binds a null
            // parameter, which under SQL equality matches no row.
            grid.DataSource = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select MBID00,MBMC00 from ZS_BLMB01 where XMBH00=:XMBH00 and SFYX00='1' order by MBID00",
                new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("XMBH00", item == null ? null : item.Code) }).Tables[0];
            // RowIndex is -1 for a double-click on the header, which is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOk_Click(s, e); };
            // Cancel closes the dialog through its own DialogResult. OK sets a result only after
            // btnOk_Click finds a current row.
            Button ok = new Button { Text = "确定" }, cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += btnOk_Click;
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new System.Windows.Forms.Control[] { cancel, ok });
            Controls.Add(grid);
            Controls.Add(bar);
            CancelButton = cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null)
            {
                MessageBox.Show("请选择模板！");
                return;
            }
            // Reads the number from the cell named MBID00. Setting DialogResult then closes the
            // modal dialog with OK.
            templateId = Convert.ToInt32(grid.CurrentRow.Cells["MBID00"].Value);
            DialogResult = DialogResult.OK;
        }
    }
}
