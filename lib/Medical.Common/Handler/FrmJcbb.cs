/*
 * Modal report window. ShowReport runs a query through OracleDataAccess, passes the first result
 * table to a new FrmJcbb and shows it as a dialog. The form binds the table to a read-only grid
 * and renames the columns from the headers array once binding finishes. It then sizes each column
 * from its longest text and shows the row count beside a close button.
 */
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Data;

namespace Medical.Common.Handler
{
    /// <summary>查询报表窗口（JcbbHandler）：标题、结果表格与条数</summary>
    public class FrmJcbb : Form
    {
        public DataGridView gridResult = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        public Label lblCount = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public FrmJcbb(string title, DataTable data, string[] headers)
        {
            Text = title;
            Size = new Size(760, 460);
            StartPosition = FormStartPosition.CenterScreen;
            Button btnClose = new Button { Text = "关闭", Dock = DockStyle.Right, Width = 90 };
            btnClose.Click += (s, e) => Close();
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(6, 3, 6, 3) };
            bottom.Controls.Add(lblCount);
            bottom.Controls.Add(btnClose);
            // The fill grid is added before the bottom strip because docking is laid out from the
            // end of the Controls collection. The strip therefore takes its height first and the
            // grid gets the rest, and the panel's label and button follow the same rule.
            Controls.Add(gridResult);
            Controls.Add(bottom);
            CancelButton = btnClose;
            gridResult.DataSource = data;
            gridResult.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < headers.Length && i < gridResult.Columns.Count; i++)
                    gridResult.Columns[i].HeaderText = headers[i];
                // 列宽按列中最长的文字分配
                for (int i = 0; i < gridResult.Columns.Count; i++)
                {
                    // Width counts characters, taking the header length (4 with no header) or the
                    // longest cell text, at 13 pixels each plus 16, capped at 420. For example, a
                    // 4-character header over cells of up to 10 characters gives 146 pixels, and
                    // 32 or more characters reach the cap.
                    int width = headers.Length > i ? headers[i].Length : 4;
                    foreach (DataRow r in data.Rows)
                        width = System.Math.Max(width, r[i].ToString().Length);
                    gridResult.Columns[i].Width = System.Math.Min(420, width * 13 + 16);
                }
            };
            lblCount.Text = "共 " + data.Rows.Count + " 条";
        }

        /// <summary>执行查询并以对话框显示结果</summary>
        public static void ShowReport(string title, string sql, string[] headers, params DbParameter[] parms)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parms).Tables[0];
            // ShowDialog blocks until the window closes, after which using disposes the form.
            using (FrmJcbb frm = new FrmJcbb(title, dt, headers))
                frm.ShowDialog();
        }
    }
}
