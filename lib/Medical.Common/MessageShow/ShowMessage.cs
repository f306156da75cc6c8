/*
 * Shows one kind of reminder at a time in a balloon list: unread notices, overdue prescription
 * reviews, critical values, new admissions, password expiry or borrowed records. Each loader
 * queries its rows and passes field names, headers and widths in triples to Fill, which rebuilds
 * the columns and keeps each DataRow in its item's Tag. A click either shows the notice text and
 * appends its XH0000 to NoticeIds or, once GetMesageByJy has set the critical flag, opens a
 * response form found by type name and then reloads. Closing sets Return to "true" and raises
 * CloseMsg after the base close handling. CustomerMessageBox writes a log line and then shows an
 * error box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;

namespace Medical.Common.MessageShow
{
    /// <summary>
    /// 右下角消息提醒：消息中心、审方、危急值、新病人、密码到期与病历借阅，每种一张列表。
    /// 消息中心单击一条即查看内容，其序号记入 NoticeIds；危急值单击打开处理意见窗口。
    /// </summary>
    public class ShowMessage : DevComponents.DotNetBar.Balloon
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent,
            ForeColor = Color.FromArgb(21, 66, 139), Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly ListView lvMessage = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false,
            HideSelection = false, Activation = ItemActivation.OneClick, HeaderStyle = ColumnHeaderStyle.Nonclickable };
        private readonly TextBox txtContent = new TextBox { Dock = DockStyle.Bottom, Height = 58, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        /// <summary>
        /// Runs only while sfxbrtx is true; its Tick calls Close after 20000 ms, and OnFormClosed
        /// stops it.
        /// </summary>
        private readonly Timer closeTimer = new Timer { Interval = 20000 };
        /// <summary>
        /// GetMesageByJy sets this and nothing clears it, so from then on every click opens the
        /// response form instead of showing notice text.
        /// </summary>
        private bool critical;

        public ShowMessage()
        {
            Size = new Size(380, 240);
            BackColor = Color.FromArgb(227, 239, 255);
            BackColor2 = Color.White;
            Padding = new Padding(6, 4, 6, 6);
            // 停靠按加入的逆序：标题在上、内容在下、列表占满其余
            Controls.Add(lvMessage);
            Controls.Add(txtContent);
            Controls.Add(lblTitle);
            lvMessage.ItemActivate += lvMessage_ItemActivate;
            // Close leads into OnFormClosed, so a timed close also sets Return and raises
            // CloseMsg.
            closeTimer.Tick += (s, e) => Close();
            // NoticeIds starts empty, so IsViewed matches no id; Return stays "false" while the
            // balloon is open.
            NoticeIds = "";
            Return = "false";
        }

        /// <summary>消息中心：列出 messages 中未查看（不在 noticeIds 中）的消息；没有则不显示（IsDisposed，Return 为 "true"）</summary>
        public ShowMessage(string noticeIds, DataTable messages) : this()
        {
            // A null id list counts as nothing viewed.
            NoticeIds = noticeIds ?? "";
            // Without an XH0000 column no row can be checked against NoticeIds, so the table is
            // treated as empty and the balloon is disposed.
            DataRow[] rows = messages == null || !messages.Columns.Contains("XH0000") ? new DataRow[0]
                : messages.Rows.Cast<DataRow>().Where(r => !IsViewed(r["XH0000"].ToString())).ToArray();
            if (rows.Length == 0)
            {
                // Return is set before Dispose, so the caller sees the same value as after a
                // normal close and can tell from it, or from IsDisposed, that there is nothing to
                // show.
                Return = "true";
                Dispose();
                return;
            }
            FillMessages("消息提醒", rows);
        }

        /// <summary>已查看的消息序号，逗号分隔</summary>
        public string NoticeIds { get; set; }
        /// <summary>"true"：窗口已关闭，可以再次弹出</summary>
        public string Return { get; set; }
        /// <summary>提醒类（新病人、病历借阅、密码到期）：显示 20 秒后自行关闭，由各自的定时器再次提醒</summary>
        public bool sfxbrtx
        {
            // Maps straight to the timer's Enabled flag: true starts the 20000 ms countdown and
            // false cancels it.
            get { return closeTimer.Enabled; }
            set { closeTimer.Enabled = value; }
        }
        public event EventHandler CloseMsg;

        private bool IsViewed(string id)
        {
            // Both sides are wrapped in commas so only whole ids match: with NoticeIds "12,5," the
            // text searched is ",12,5,,", which contains ",5," but not ",2,".
            return ("," + NoticeIds + ",").Contains("," + id + ",");
        }

        /// <summary>标题、提示与列表；columns 每三项为一列：字段名、表头、宽度</summary>
        protected void Fill(string title, string hint, DataRow[] rows, params object[] columns)
        {
            lblTitle.Text = title;
            txtContent.Text = hint;
            lvMessage.BeginUpdate();
            // Clearing items and columns first makes a reload replace the list rather than add to
            // it, for example when GetMesageByJy runs again after a response.
            lvMessage.Items.Clear();
            lvMessage.Columns.Clear();
            // Columns must hold name, header and width in that order, as string, string and int; a
            // length that is not a multiple of three makes the last read run past the end of the
            // array.
            for (int i = 0; i < columns.Length; i += 3)
                lvMessage.Columns.Add((string)columns[i + 1], (int)columns[i + 2]);
            foreach (DataRow r in rows)
            {
                string[] texts = new string[columns.Length / 3];
                for (int i = 0; i < texts.Length; i++)
                    texts[i] = r[(string)columns[i * 3]].ToString();
                // The row is kept in Tag so the click handler can read fields that are not shown,
                // such as XXNR00, FSSJ00 or YJDJH0.
                lvMessage.Items.Add(new ListViewItem(texts) { Tag = r });
            }
            lvMessage.EndUpdate();
        }

        protected void FillMessages(string title, DataRow[] rows)
        {
            // The title carries the row count, for example 3 rows give 消息提醒（3条）.
            Fill(title + "（" + rows.Length + "条）", rows.Length == 0 ? "暂无消息" : "单击消息查看内容", rows,
                "XXBT00", "标题", 190, "FSRXM0", "发送人", 70, "FSRQ00", "日期", 80);
        }

        /// <summary>本人提交审方超过 10 分钟仍未审核的处方</summary>
        public void GetMesageByCFDP(int userId)
        {
            // Select() with no filter returns every row of the result as an array.
            DataRow[] rows = new MenuHandler().getMessageCFDP(userId).Select();
            Fill("审方提醒（" + rows.Length + "张处方）", "以下处方提交审方已超过 10 分钟，尚未审核。", rows,
                "RYCWH0", "床号", 45, "BRXM00", "患者", 70, "YPMC00", "药品", 160, "DDFZ00", "已等(分)", 70);
        }

        /// <summary>本科病人未处理的检验危急值；单击打开危急值处理意见窗口</summary>
        public void GetMesageByJy()
        {
            critical = true;
            DataRow[] rows = new MenuHandler().getMessageWJZXXList().Select();
            Fill("危急值提醒（" + rows.Length + "条）", "单击危急值填写处理意见。", rows,
                "BRXM00", "患者", 70, "ZLXMJC", "项目", 110, "ZY0000", "结果", 170);
        }

        /// <summary>本科今日新入院病人</summary>
        public void GetMesageByXBR()
        {
            DataRow[] rows = new MenuHandler().getMessageXBRXXList().Select();
            Fill("新病人提醒（" + rows.Length + "人）", "今日新入院病人，请及时接诊。", rows,
                "RYCWH0", "床号", 45, "XM0000", "姓名", 70, "XB0000", "性别", 45, "RYZDMC", "入院诊断", 180);
        }

        /// <summary>本人密码即将到期</summary>
        public void GetMesageByMMTH()
        {
            DataRow[] rows = new MenuHandler().GetNameBackList(SystemUtil.LoginUser.UserId).Select();
            // Only the first row feeds the hint; with no rows the hint is blank and the list is
            // empty.
            Fill("密码到期提醒", rows.Length == 0 ? "" : "您的密码将于 " + rows[0]["DQRQ00"] + " 到期（还剩 " + rows[0]["SYTS00"] + " 天），到期后账号将被冻结，请及时修改密码。",
                rows, "DQRQ00", "到期日期", 120, "SYTS00", "剩余天数", 100);
        }

        /// <summary>借阅的病历：type 0 授权到期与待归还全部，其他只列已到期待归还的</summary>
        public void ShowBorrowBackMessage(int type, DataTable dt)
        {
            // An empty filter selects every row; any other type keeps only rows whose ZTMC00
            // starts with 已到期.
            DataRow[] rows = dt.Select(type == 0 ? "" : "ZTMC00 like '已到期%'");
            Fill("病历借阅提醒（" + rows.Length + "份）", "借阅授权到期的病历请及时归还。", rows,
                "BRXM00", "患者", 70, "ZYH000", "住院号", 80, "SQDQRQ", "授权到期", 80, "ZTMC00", "状态", 120);
        }

        private void lvMessage_ItemActivate(object sender, EventArgs e)
        {
            // Returns early when nothing is selected.
            if (lvMessage.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvMessage.SelectedItems[0];
            DataRow r = (DataRow)item.Tag;
            // In critical mode the notice fields are ignored and only the row's YJDJH0 is passed
            // on.
            if (critical)
            {
                OpenResponse(r["YJDJH0"].ToString());
                return;
            }
            // Lists from the other loaders have no XXNR00 column, so clicking their items does
            // nothing.
            if (!r.Table.Columns.Contains("XXNR00"))
                return;
            txtContent.Text = r["XXBT00"] + "（" + r["FSRXM0"] + " " + r["FSRQ00"] + " " + r["FSSJ00"] + "）\r\n" + r["XXNR00"];
            // Grey marks the item as read; the id is appended with a trailing comma only if it is
            // not already there, so repeated clicks add no duplicates.
            item.ForeColor = Color.Gray;
            if (!IsViewed(r["XH0000"].ToString()))
                NoticeIds += r["XH0000"] + ",";
        }

        /// <summary>危急值处理意见窗口（主程序的 CriticalValueResponseForm，按类名取得）；关闭后刷新，处理完则关闭提醒</summary>
        private void OpenResponse(string yjdjh0)
        {
            // Searches every assembly loaded in the current domain for the type by full name and
            // takes the first one that has it.
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Medical.Resident.Main.CriticalValueResponseForm", false)).FirstOrDefault(t => t != null);
            // The form is built with yjdjh0 as its only constructor argument and is disposed once
            // its modal dialog returns.
            using (Form frm = (Form)Activator.CreateInstance(type, yjdjh0))
                frm.ShowDialog(this);
            // The list is reloaded whatever the dialog returned; when no critical values remain,
            // the balloon closes itself.
            GetMesageByJy();
            if (lvMessage.Items.Count == 0)
                Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Return becomes "true" and the base handler runs before CloseMsg is raised, so
            // handlers already see the closed state.
            closeTimer.Stop();
            Return = "true";
            base.OnFormClosed(e);
            CloseMsg?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is a component outside Controls, so it is disposed here explicitly.
            if (disposing)
                closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>异常提示：详细信息与来源写入日志，提示异常信息</summary>
    public static class CustomerMessageBox
    {
        public static DialogResult Show(string text, string caption, Exception ex, string source)
        {
            // The log line records only source and text; the dialog shows ex.Message when an
            // exception is given, otherwise text, and adds the source.
            LogHelper.Error(source + "：" + text);
            return MessageBox.Show((ex != null ? ex.Message : text) + "\r\n（" + source + "，详细信息已写入日志）", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
