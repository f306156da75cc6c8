/*
 * Builds the inpatient list form: a toolbar with the department label and the refresh and write
 * buttons, above a grid of patients. Patients are loaded from ZY_BRXXB0 for
 * SystemUtil.CurrentDeptRight on Load and on each refresh. The header captions are reapplied after
 * every bind. The write button builds a URL from the ZS_BLSXDZ parameter and hands it to
 * EMRClientBrowser, which the host program sets.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Resident.Inpatient
{
    /// <summary>住院病人一览：当前科室的在院病人；“病历书写”经主窗体的浏览器打开所选病人的病历书写页面</summary>
    public partial class FrmMain
    {
        public DataGridView gridPatients = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        public Button btnWrite = new Button { Text = "病历书写", Width = 90, Dock = DockStyle.Left };
        public Button btnRefresh = new Button { Text = "刷新", Width = 70, Dock = DockStyle.Left };
        public Label lblDept = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>
        /// Captions are matched by position to the column order of the select in LoadPatients. The
        /// first column, the hospitalization id, is hidden after binding but still read by
        /// btnWrite_Click.
        /// </summary>
        private static readonly string[] Headers = { "住院ID", "床号", "住院号", "姓名", "性别", "入院日期", "入院诊断", "主治医生" };

        private void InitializeComponent()
        {
            Text = "住院病人一览";
            Size = new Size(900, 520);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            top.Controls.Add(lblDept);
            top.Controls.Add(btnRefresh);
            top.Controls.Add(btnWrite);
            Controls.Add(gridPatients);
            Controls.Add(top);
            btnRefresh.Click += (s, e) => LoadPatients();
            btnWrite.Click += btnWrite_Click;
            gridPatients.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < Headers.Length && i < gridPatients.Columns.Count; i++)
                    gridPatients.Columns[i].HeaderText = Headers[i];
                if (gridPatients.Columns.Count > 0) gridPatients.Columns[0].Visible = false;
            };
            Load += (s, e) => LoadPatients();
        }

        /// <summary>当前科室在院（状态 2）的病人，按床号</summary>
        private void LoadPatients()
        {
            // Requires SystemUtil.CurrentDeptRight to be set before the form loads.
            lblDept.Text = "  科室：" + SystemUtil.CurrentDeptRight.DeptName;
            // BRZT00 like '2%' matches any status code starting with 2. Rows are sorted by bed
            // number as stored.
            gridPatients.DataSource = OracleDataAccess.ExecuteDataSet(
                "select ZYID00,RYCWH0,ZYH000,XM0000,XB0000,RYRQ00,RYZDMC,SXYSXM from ZY_BRXXB0 where DQKS00=:DQKS00 and BRZT00 like '2%' order by RYCWH0",
                new DbParameter[] { new OracleParameter("DQKS00", SystemUtil.CurrentDeptRight.DeptId) }).Tables[0];
        }

        /// <summary>所选病人的病历书写页面（ZS_BLSXDZ 加住院ID与医生工号），标题“病历书写-姓名”</summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (gridPatients.CurrentRow == null)
            {
                MessageBox.Show("请先选择病人！", "住院病人一览");
                return;
            }
            string address = SystemUtil.GetSystemParameter("ZS_BLSXDZ", "N");
            if (address == "N" || address == "")
            {
                MessageBox.Show("当前地址未配置！", "住院病人一览");
                return;
            }
            DataRowView row = (DataRowView)gridPatients.CurrentRow.DataBoundItem;
            string url = address + (address.Contains("?") ? "&" : "?") + "zyid=" + row["ZYID00"] + "&ygbh=" + SystemUtil.LoginUser.UserId;
            // Nothing opens if the host has not set EMRClientBrowser.
            if (EMRClientBrowser != null)
                EMRClientBrowser(url, "病历书写-" + row["XM0000"], false);
        }
    }
}
