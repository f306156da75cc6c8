/*
 * Three reminder windows shown after login. FrmShowYBMessage reads the active notices from
 * ZS_YBTZXX in its constructor and writes them as text into a read-only box. The other two windows
 * derive from FrmLoginRemind and pass it a title, a prompt and pairs of column key and header.
 * Each then binds an Oracle DataTable to the inherited dgvList. FrmFailureDrugQuery fills its grid
 * only when the caller runs BindData, while FrmZRBRTX runs the SQL it is given as soon as it is
 * constructed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Medical.Common;
using Medical.Common.Data;

namespace Medical.Resident.Main
{
    /// <summary>医保提示信息：登录后显示有效的医保通知（ZS_YBTZXX）</summary>
    public class FrmShowYBMessage : Form
    {
        /// <summary>
        /// Read-only and out of the tab order, so the button is the only control that takes focus;
        /// the vertical scroll bar keeps long notice lists readable in the fixed 520x320 client
        /// area.
        /// </summary>
        private readonly TextBox txtMessage = new TextBox { Name = "txtMessage", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, BackColor = Color.White };

        public FrmShowYBMessage()
        {
            Text = "医保提示信息";
            ClientSize = new Size(520, 320);
            MinimizeBox = false;
            Button btnOk = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 30 };
            btnOk.Click += (s, e) => Close();
            // The fill control is added before the bottom-docked button; docking lays out
            // later-added controls first, so the button takes its 30 pixels at the bottom and the
            // text box fills the rest.
            Controls.Add(txtMessage);
            Controls.Add(btnOk);
            StringBuilder sb = new StringBuilder();
            // Newest notices come first, and notices with the same publish date fall back to
            // XH0000 order; each notice becomes a bracketed title with its date, then its content
            // and a blank line.
            foreach (DataRow r in OracleDataAccess.ExecuteDataSet("select BT0000,NR0000,FBRQ00 from ZS_YBTZXX where YXBZ00='1' order by FBRQ00 desc,XH0000").Tables[0].Rows)
                sb.Append("【" + r["BT0000"] + "】" + r["FBRQ00"] + "\r\n" + r["NR0000"] + "\r\n\r\n");
            // With no active rows, the box shows a fixed no-notices text instead of staying blank.
            txtMessage.Text = sb.Length == 0 ? "暂无医保提示信息。" : sb.ToString();
        }
    }

    /// <summary>失效药品查询：本科室基数药品中已过有效期、仍有库存的（BQ_JSYPKC）</summary>
    public class FrmFailureDrugQuery : FrmLoginRemind
    {
        private readonly int deptId;

        public FrmFailureDrugQuery(int deptId)
            : base("失效药品查询", "本科室以下药品已过有效期，请停止使用并退回药房：", new[] {
                new[] { "YPMC00", "药品名称" }, new[] { "YPGG00", "规格" }, new[] { "SCPH00", "批号" }, new[] { "YXQ000", "有效期至" }, new[] { "KCSL00", "库存数量" }, new[] { "DW0000", "单位" } })
        {
            this.deptId = deptId;
        }

        /// <summary>查询并显示，返回失效药品行数</summary>
        public int BindData()
        {
            // Selects rows with positive stock whose expiry text sorts before today's date in
            // yyyymmdd form. An item that expires today is not listed yet. The comparison is on
            // text, so YXQ000 must hold the same eight-digit form.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select YPMC00,YPGG00,SCPH00,YXQ000,KCSL00,DW0000 from BQ_JSYPKC where BMBH00=:BMBH00 and KCSL00>0 and YXQ000<to_char(sysdate,'yyyymmdd') order by YXQ000,YPMC00",
                new DbParameter[] { new OracleParameter("BMBH00", deptId) }).Tables[0];
            dgvList.DataSource = dt;
            // A zero count tells the caller that the grid is empty.
            return dt.Rows.Count;
        }
    }

    /// <summary>入院满四天病人提醒：显示调用方选好的查询（自然日满四天、工作日满四天）取出的本科室在院病人</summary>
    public class FrmZRBRTX : FrmLoginRemind
    {
        public FrmZRBRTX(string sql)
            : base("入院满四天病人提醒", "以下在院病人入院已满四天：", new[] {
                new[] { "RYCWH0", "床号" }, new[] { "XM0000", "姓名" }, new[] { "XB0000", "性别" }, new[] { "RYRQ00", "入院日期" }, new[] { "BRDH00", "联系电话" }, new[] { "TXLX00", "提醒类型" } })
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            // Hides the reminder-type column when the given query has no TXLX00, so queries with
            // or without that column fit the same grid.
            dgvList.Columns["TXLX00"].Visible = dt.Columns.Contains("TXLX00");
            dgvList.DataSource = dt;
        }
    }
}
