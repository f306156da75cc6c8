/*
 * Clicks main-window menu items by their caption path and checks what each one produces. The
 * results are rows in a FrmJcbb grid, lines written by outside programs to their own logs,
 * addresses handed to Process.Start, and browser pages docked in the main window. Started captures
 * the Process.Start record by sending standard output to a temporary file while the process trace
 * is on, and keeps only the process_create lines. Every test resets the database and logs in as
 * WJW001 to the internal medicine ward.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EMRClientBrowser;
using Medical.Common.Handler;
using Medical.Resident.Main;
using Xunit;
using InpatientList = Medical.Resident.Inpatient.FrmMain;

namespace Medical.Resident.Tests
{
    /// <summary>The menu items with their own branches in FrmMain.menuItem_Click, clicked as the menu clicks them.</summary>
    public class MenuItemsTests
    {
        public MenuItemsTests()
        {
            Db.Reset();
        }

        private static FrmMain Start()
        {
            return MainWindowTests.Start("WJW001", "内科一病区");
        }

        private static void Click(FrmMain frm, string[] path, params Ui.Step[] steps)
        {
            // path lists menu captions from the top level down. The steps act on whatever the item
            // opens.
            MainWindowTests.Click(frm, MainWindowTests.MenuItem(frm, path), steps);
        }

        private static string Md5(string text)
        {
            // Returns 32 lowercase hex digits of the MD5 of the UTF-8 bytes, the format in which
            // the signed addresses carry their tokens.
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        // What Process.Start was handed, as Mono's own process trace reports it. This Mono opens no URL (its
        // shell-execute never reaches a URL handler), so the trace is the record of the address the program gave.
        // The trace goes to standard output, which is sent to a file for the time of the action.
        [DllImport("__Internal")] private static extern void mono_trace_set_level_string(string level);
        [DllImport("__Internal")] private static extern void mono_trace_set_mask_string(string mask);
        /// <summary>
        /// The libc calls let Started point file descriptor 1 at a file and then restore it.
        /// </summary>
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int fflush(IntPtr stream);

        private static string Started(Action action)
        {
            string path = Path.GetTempFileName();
            // fflush(NULL) flushes every C output stream, so output buffered before the action
            // does not end up in the capture file.
            fflush(IntPtr.Zero);
            int saved = dup(1), file = open(path, 0x241, 420); // O_WRONLY|O_CREAT|O_TRUNC, 0644
            // From here fd 1 writes to the file, and saved keeps the old standard output for the
            // restore.
            dup2(file, 1);
            mono_trace_set_mask_string("io-layer-process");
            mono_trace_set_level_string("debug");
            try { action(); }
            finally
            {
                // Sets the trace back to MONO_LOG_LEVEL and MONO_LOG_MASK, falling back to error
                // and all when they are unset.
                mono_trace_set_level_string(Environment.GetEnvironmentVariable("MONO_LOG_LEVEL") ?? "error");
                mono_trace_set_mask_string(Environment.GetEnvironmentVariable("MONO_LOG_MASK") ?? "all");
                // Flushes again so trace lines still in buffers reach the file before fd 1 is
                // switched back.
                fflush(IntPtr.Zero);
                dup2(saved, 1);
                close(saved);
                close(file);
            }
            // An empty result means the action started no process, which some tests assert.
            string started = string.Join("\n", File.ReadAllLines(path).Where(t => t.Contains("process_create:")));
            File.Delete(path);
            return started;
        }

        private static string WaitForLine(string path, int count)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, until the file exists and has at
            // least count lines. If the wait runs out it still returns the last line, and it
            // throws if the file never appeared.
            for (int i = 0; i < 100 && (!File.Exists(path) || File.ReadAllLines(path).Length < count); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(path).Last();
        }

        [Fact]
        public void Lab_result_query_calls_the_LIS_client()
        {
            FrmMain frm = Start();
            string log = Path.Combine(Directory.GetCurrentDirectory(), "ZhifangLisIntf.log");
            // The count is taken before the click because the log is kept between runs and each
            // query appends exactly one line.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            Click(frm, new[] { "病历", "查询", "检验结果查询" });
            Assert.Equal(before + 1, File.ReadAllLines(log).Length);
            // All three patient identifiers are passed empty when the query starts from the main
            // menu.
            Assert.EndsWith("QueryJyResult brid00=\"\" zyh000=\"\" ghh000=\"\"", File.ReadAllLines(log).Last());
        }

        [Fact]
        public void Common_orders_of_the_doctor_in_the_department_in_both_menus()
        {
            FrmMain frm = Start();
            // Both menu items open a FrmJcbb titled 常用医嘱 with the same two orders and use counts.
            foreach (string item in new[] { "常用医嘱", "常用医嘱（旧版）" })
            {
                string[] orders = null;
                Click(frm, new[] { "病历", "查询", item }, Ui.On<FrmJcbb>(f =>
                {
                    orders = ((DataTable)f.gridResult.DataSource).Rows.Cast<DataRow>().Select(r => r["YZMC00"] + "/" + r["SYCS00"]).ToArray();
                    Assert.Equal("常用医嘱", f.Text);
                    f.Close();
                }));
                Assert.Equal(new[] { "0.9%氯化钠注射液 250ml/35", "阿莫西林胶囊 0.25g/12" }, orders);
            }
        }

        [Fact]
        public void System_messages_for_me_my_department_and_everyone_of_this_system()
        {
            FrmMain frm = Start();
            string[] messages = null;
            Click(frm, new[] { "病历", "查询", "系统消息" }, Ui.On<FrmJcbb>(f =>
            {
                messages = ((DataTable)f.gridResult.DataSource).Rows.Cast<DataRow>().Select(r => r["XXBT00"] + ":" + r["XXNR00"]).ToArray();
                f.Close();
            }));
            // Three messages, in the grid's order: one for the user, one for the department and
            // one for everyone.
            Assert.Equal(new[] { "病历归档提醒:您有 2 份出院病历待归档。", "科室通知:内科一病区本月病历质控结果已发布。", "系统升级通知:本周六 22:00 至 23:00 系统升级，请提前保存病历。" }, messages);
        }

        [Fact]
        public void Lab_report_print_starts_the_old_program_with_card_and_ward_then_the_new_one_with_all_wards_first()
        {
            FrmMain frm = Start();
            string folder = Path.Combine(Application.StartupPath, "LisPrint");
            string log = Path.Combine(folder, "LisPrint.log");
            File.Delete(log);
            Click(frm, new[] { "病历", "查询", "检验报告打印" });
            // The old program runs in its own folder with one argument: user, ward code, an empty
            // field and 3, separated by commas.
            Assert.EndsWith("cwd=\"" + folder + "\" argc=1 arg1=\"WJW001,NK1,,3\"", WaitForLine(log, 1));

            string ini = Path.Combine(Application.StartupPath, "LisExePath.ini");
            string shipped = File.ReadAllText(ini);
            try
            {
                File.WriteAllText(ini, shipped.Replace("NewPrintfPath=\n", "NewPrintfPath=" + folder + "\n").Replace("NewPrintfExeName=\n", "NewPrintfExeName=LisPrint.exe\n"));
                Click(frm, new[] { "病历", "查询", "检验报告打印" });
                // The new program gets a report address that lists both ward codes of the
                // department.
                Assert.EndsWith("/lis/report/print?HOSPITAL_ID=35A003&QUNIT_ID=U005_01&PATIENT_WARD=NK1,NK1-JH&LOGIN_ID=WJW001&USER_NAME=张医生\"", WaitForLine(log, 2));
            }
            finally
            {
                File.WriteAllText(ini, shipped);
            }
        }

        [Fact]
        public void Help_is_shown_from_the_help_file_path()
        {
            FrmMain frm = Start();
            // No help viewer here: Mono names the viewer and the file it was asked to show.
            Click(frm, new[] { "系统", "帮助" }, Ui.Msg("/Help/易联众电子病历医生常见问题及处理方法.chm"));
        }

        [Fact]
        public void Referral_address_is_filled_for_the_doctor_or_left_blank_and_nothing_opens_when_switched_off()
        {
            FrmMain frm = Start();
            // The per-doctor item fills the doctor's name and number. The whole-hospital item
            // leaves both empty, and the appended "\n" makes the match require doctorId= to end
            // its line.
            Assert.Contains("/referral/query?hospitalCode=H350101&doctorName=张医生&doctorId=1001", Started(() => Click(frm, new[] { "病历", "外部系统", "转院查询统计" })));
            Assert.Contains("/referral/query?hospitalCode=H350101&doctorName=&doctorId=\n", Started(() => Click(frm, new[] { "病历", "外部系统", "转院查询统计（全院）" })) + "\n");

            // With ZS_TRANSFERHOAPITALCXTJ set to N, the item starts nothing and shows no message.
            Db.Param("ZS_TRANSFERHOAPITALCXTJ", "N");
            Assert.Equal("", Started(() => Click(frm, new[] { "病历", "外部系统", "转院查询统计" })));
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Url_item_without_an_address_says_so_and_another_goes_to_the_system()
        {
            FrmMain frm = Start();
            // An item with no configured address shows a message and starts no process.
            Assert.Equal("", Started(() => Click(frm, new[] { "病历", "外部系统", "远程会诊" }, Ui.Msg("当前地址未配置！"))));
            Assert.Contains("/ybfw/index", Started(() => Click(frm, new[] { "病历", "外部系统", "医保服务平台" })));
        }

        [Fact]
        public void Prescription_review_address_is_signed_with_the_time_stamp()
        {
            FrmMain frm = Start();
            string started = Started(() => Click(frm, new[] { "病历", "外部系统", "处方点评" }));
            // The address carries a 13-digit t and a 32-hex-digit token.
            Match m = Regex.Match(started, @"/prescription/review\?userName=1001&hospitalCode=1&t=(\d{13})&token=([0-9a-f]{32})");
            Assert.True(m.Success, started);
            // The token is recomputed from the t read out of the address, so the check does not
            // depend on when the click ran. The hash covers the query fields with the secret key
            // field appended.
            Assert.Equal(Md5("userName=1001&hospitalCode=1&t=" + m.Groups[1].Value + "&secretKey=YOUR_SECRET_KEY"), m.Groups[2].Value);
        }

        [Fact]
        public void Nursing_system_page_comes_from_the_signed_request_and_its_browser_is_reused()
        {
            FrmMain frm = Start();
            // POSTs before the clicks are counted so the SSO requests of this test can be told
            // apart.
            int posts = Regex.Matches(Db.ServicesLog(), "POST /bsemr/sso").Count;
            Click(frm, new[] { "病历", "外部系统", "护理病历" });
            // The second click does not add a second browser.
            Click(frm, new[] { "病历", "外部系统", "护理病历" });

            FrmBrowser[] browsers = Ui.Get(() => frm.MdiChildren.OfType<FrmBrowser>().ToArray());
            Assert.Equal(new[] { "护理病历" }, browsers.Select(b => b.Text));
            // frm.browserShow holds that same single browser, which is how the second click finds
            // and reuses it.
            Assert.Same(browsers[0], frm.browserShow.Single());
            string address = Ui.Get(() => Ui.Field<TextBox>(browsers[0], "address").Text);
            // The page address comes from the SSO reply: department, user and a 16-hex-digit token
            // on the local services port.
            Assert.Matches(@"^http://127\.0\.0\.1:\d+/bsemr/page/nursingRecord\?deptCode=101&userId=1001&token=[0-9a-f]{16}$", address);

            string log = Db.ServicesLog();
            // Only one SSO request for two clicks, because the reused browser needs no new signed
            // request.
            Assert.Equal(posts + 1, Regex.Matches(log, "POST /bsemr/sso").Count);
            // Sign is the MD5 of the request fields in a fixed order with the key last.
            Assert.Contains("\"Sign\":\"" + Md5("AppId=his&DeptCode=101&Page=nursingRecord&UserId=1001&Param=&Key=his") + "\"", log);
        }

        [Fact]
        public void Inpatient_list_opens_record_pages_in_the_main_window_one_patient_at_a_time()
        {
            FrmMain frm = Start();
            Click(frm, new[] { "病历", "住院病人一览" });
            InpatientList list = Ui.Get(() => frm.MdiChildren.OfType<InpatientList>().Single());
            // The list shows ZY9001 and ZY9002 but not ZY9003 or ZY9004.
            string[] patients = Ui.Get(() => ((DataTable)list.gridPatients.DataSource).Rows.Cast<DataRow>().Select(r => r["ZYH000"].ToString()).ToArray());
            Assert.Contains("ZY9001", patients);
            Assert.Contains("ZY9002", patients);
            Assert.DoesNotContain("ZY9003", patients);
            Assert.DoesNotContain("ZY9004", patients);

            Func<string[]> browsers = () => Ui.Get(() => frm.MdiChildren.OfType<FrmBrowser>().Select(b => b.Text + " " + Ui.Field<TextBox>(b, "address").Text).ToArray());
            Action<string> write = zyh => Ui.Run(() =>
            {
                // Making a cell in the patient's row current selects that patient before the write
                // button's handler runs.
                list.gridPatients.CurrentCell = list.gridPatients.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ZYH000"].Value.ToString() == zyh).Cells["ZYH000"];
                Ui.Call(list, "btnWrite_Click", list.btnWrite, EventArgs.Empty);
            });
            write("ZY9001");
            write("ZY9001");
            // Writing the same patient twice leaves one browser titled for that patient. Only the
            // title part before the address is compared.
            Assert.Equal(new[] { "病历书写-陈一 " }, browsers().Select(b => b.Substring(0, b.IndexOf("http"))));
            write("ZY9002");
            Assert.Equal(1, browsers().Length);
            // Choosing another patient replaces the page rather than adding one: still one
            // browser, now at zyid 9002 for doctor 1001.
            Assert.Matches(@"^病历书写-林二 http://127\.0\.0\.1:\d+/emr/write\?zyid=9002&ygbh=1001$", browsers()[0]);

            Ui.Run(() => list.Enabled = false);
            // HidenMessage enables the inpatient list again after it was disabled.
            Ui.Run(() => Ui.Call(frm, "HidenMessage"));
            Assert.True(Ui.Get(() => list.Enabled));
        }
    }
}
