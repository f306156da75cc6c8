/*
 * Drives the lab and exam critical-value confirmation forms with scripted UI steps, then checks
 * the alert rows they mark and the HL7 messages found in the services log. The constructor runs
 * before every test, since xUnit builds a new instance per test, so each test starts from reset
 * data with only alerts 5001-5004 left. Each test opens a form, either by calling a FrmMain timer
 * handler directly or by ShowDialog, and hands Ui.Run the steps that answer it. Each Ui.On<T> step
 * acts on a form of type T, and each Ui.Msg step names a message the program shows. The log length
 * is read before the action, so only messages sent by that action are counted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Medical.Resident.Main;
using FrmUserConfirm = Medical.Resident.SystemLocked.FrmUserConfirm;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>The lab (FrmDisplayCrisisValue) and exam (FrmPacsCrisisValue) critical-value confirmation, from FrmMain's timers.</summary>
    public class CrisisValueTests
    {
        public CrisisValueTests()
        {
            Db.Reset();
            // Only this job's demo alerts (5001-5004): the other demo alerts belong to other jobs' lists.
            Db.Exec("delete from JY_WJZTX0 where ID0000 not between 5001 and 5004");
            // Confirmation, not the receive-and-handle list that the demo turns on.
            Db.Param("ZS_ISUSEWJZCL", "N");
        }

        /// <summary>Types the notes into the grid's note column, in row order, and presses the form's save button.</summary>
        private static Ui.Step Save<T>(string grid, string column, params string[] notes) where T : Form
        {
            // Fills only rows 0 to notes.Length - 1 and leaves any later rows with the note they
            // already hold. With no notes, as in the mode Y test, only the save button is pressed.
            // Passing more notes than the grid has rows throws on dgv.Rows[i].
            return Ui.On<T>(f =>
            {
                DataGridView dgv = Ui.Field<DataGridView>(f, grid);
                for (int i = 0; i < notes.Length; i++)
                    dgv.Rows[i].Cells[column].Value = notes[i];
                Ui.Call(f, "btnSave_Click", null, EventArgs.Empty);
            });
        }

        private static Ui.Step Password(string password)
        {
            // Answers the password prompt that a save opens. In these tests 123 is the password
            // that WJW001 accepts and 999 is one it refuses.
            return Ui.On<FrmUserConfirm>(f =>
            {
                Ui.Field<TextBox>(f, "txtPassword").Text = password;
                Ui.Call(f, "btnOk_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>What the services stand-in logged after <paramref name="before"/> characters.</summary>
        private static string EsbSince(int before)
        {
            // Assumes the log only grows between the two reads: a before value larger than the
            // current length makes Substring throw.
            return Db.ServicesLog().Substring(before);
        }

        private static int Count(string text, string part)
        {
            // Counts occurrences by how much the text shrinks when every one is removed. For
            // example, two copies of "POST /esb/" (10 characters) shrink the text by 20, and 20 /
            // 10 = 2. part must not be empty.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        private static void StopTimers(FrmMain frm)
        {
            // Both confirmation timers are stopped inside Ui.Run, so a real tick cannot open a
            // second form beside the one the test opened by hand. The tests call this after
            // reading the interval and again in finally.
            Ui.Run(() => { Ui.Field<Timer>(frm, "TimeZF").Stop(); Ui.Field<Timer>(frm, "timerPacsWjz").Stop(); });
        }

        [Fact]
        public void Lab_confirmation_from_TimeZF_marks_the_alerts_and_sends_one_HL7_message_per_alert()
        {
            // With ZS_ZFWJZQR set to Y, the main window starts TimeZF at 30000 ms, which is
            // checked before the timers are stopped.
            Db.Param("ZS_ZFWJZQR", "Y");
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            try
            {
                Assert.Equal(30000, Ui.Get(() => Ui.Field<Timer>(frm, "TimeZF").Interval));
                StopTimers(frm);
                int log = Db.ServicesLog().Length;
                // Calls the tick handler directly instead of waiting 30 seconds. It opens
                // FrmDisplayCrisisValue for the two lab alerts, which get one note each, a save
                // and the password.
                Ui.Run(() => Ui.Call(frm, "TimeZF_Tick", null, EventArgs.Empty),
                    Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "已补钾，复查血钾", "输注血小板"), Password("123"));

                // XMLX00 '0' marks lab alerts and '1' marks exam alerts, as the PACS test's query
                // also shows. Each lab row should now carry FLAG00 1, confirming doctor 1001 and
                // its own note, in ID order.
                var rows = Db.Query("select FLAG00,QRYS00,QRBZ00,QRRQ00 from JY_WJZTX0 where XMLX00='0' order by ID0000");
                Assert.Equal(new[] { "1|1001|已补钾，复查血钾", "1|1001|输注血小板" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2]).ToArray());
                Assert.Equal(SystemUtil.BeginDate, rows.Rows[0]["QRRQ00"]);
                string esb = EsbSince(log);
                // Two POSTs for two confirmed alerts, which means one message per alert, sent from
                // EMR to LIS. The segments below check the patient, the observation and the note
                // that follows the doctor.
                Assert.Equal(2, Count(esb, "POST /esb/"));
                Assert.Contains("MSH|^~\\&|EMR||LIS||", esb);
                Assert.Contains("PID|1||Z5001^^^^IP||王建国", esb);
                Assert.Contains("OBX|1|ST|50001^血钾||钾 6.8 mmol/L（危急值 >6.2）", esb);
                Assert.Contains("1001^张医生\n        NTE|1||已补钾，复查血钾", esb);
                // Exam alerts stay unconfirmed, because the lab form writes only to lab rows.
                Assert.Equal("0", Db.Scalar("select count(1) from JY_WJZTX0 where XMLX00='1' and FLAG00='1'").ToString());
            }
            finally
            {
                StopTimers(frm);
            }
        }

        [Fact]
        public void Lab_save_refuses_an_empty_note_and_a_wrong_password_and_writes_nothing()
        {
            MainWindowTests.Start("WJW001", "内科一病区");
            int log = Db.ServicesLog().Length;
            DialogResult result = DialogResult.None;
            // The first save has an empty first note and is refused with a message that names that
            // row's patient. The second save types only the first note, so row two keeps the note
            // it got earlier. The wrong password is refused, the prompt is cancelled, and closing
            // the form gives Cancel.
            Ui.Run(() => result = new FrmDisplayCrisisValue().ShowDialog(),
                Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "", "输注血小板"),
                Ui.Msg("当前病人：王建国 处理意见未填写！"),
                Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "补钾"),
                Password("999"), Ui.Msg("密码错误，请重新输入！"),
                Ui.On<FrmUserConfirm>(f => Ui.Field<Button>(f, "btnCancel").PerformClick()),
                Ui.On<FrmDisplayCrisisValue>(f => Ui.Call(f, "BtnClose_Click", null, EventArgs.Empty)));

            Assert.Equal(DialogResult.Cancel, result);
            // After the refused attempts nothing is flagged or annotated, so neither the note
            // check nor the refused or cancelled password leaves partial writes.
            Assert.Equal("0", Db.Scalar("select count(1) from JY_WJZTX0 where FLAG00='1' or QRBZ00 is not null").ToString());
            // No message was posted at any point.
            Assert.DoesNotContain("/esb/", EsbSince(log));
        }

        [Fact]
        public void Lab_save_rolls_back_when_the_integration_platform_is_not_configured()
        {
            MainWindowTests.Start("WJW001", "内科一病区");
            // Removes the integration platform address, and nulls the cached parameter set so the
            // removal is not hidden by it.
            Db.Exec("delete from XT_XTCS00 where NAME00='ZS_JCPTURL'");
            SystemUtil.SystemParameters = null;
            Ui.Run(() => new FrmDisplayCrisisValue().ShowDialog(),
                Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "补钾", "输注血小板"), Password("123"),
                Ui.Msg("集成平台地址未配置"),
                Ui.On<FrmDisplayCrisisValue>(f => Ui.Call(f, "BtnClose_Click", null, EventArgs.Empty)));

            // The save fails on the missing address, and neither alert is left flagged.
            Assert.Equal("0", Db.Scalar("select count(1) from JY_WJZTX0 where FLAG00='1'").ToString());
        }

        [Fact]
        public void Mode_M_records_the_LIS_confirmation_and_posts_it_to_the_platform_when_the_dictionary_says_2()
        {
            // ZS_Observation M switches the form to its LIS variant. That variant shows a bed
            // column (clmCWH) and a phone column (clmtel), and it writes the confirmation to
            // VW_ZFLIS_JYWJZXX.
            Db.Param("ZS_Observation", "M");
            MainWindowTests.Start("WJW001", "内科一病区");
            int log = Db.ServicesLog().Length;
            // The same progress-note reminder appears twice after the save, once per confirmed
            // alert.
            Ui.Run(() => new FrmDisplayCrisisValue().ShowDialog(),
                Ui.On<FrmDisplayCrisisValue>(f =>
                {
                    DataGridView dgv = Ui.Field<DataGridView>(f, "dgvCrisisValue");
                    Assert.Equal("12", dgv.Rows[0].Cells["clmCWH"].Value);
                    dgv.Rows[0].Cells["clmtel"].Value = "8001";
                }),
                Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "补钾", "输注血小板"), Password("123"),
                Ui.Msg("请书写危急值病程记录。"), Ui.Msg("请书写危急值病程记录。"));

            // The stored row holds status 1, the first note, the phone typed into row one (8001),
            // and the doctor's number and name.
            Assert.Equal("1|补钾|8001|1001|张医生", string.Join("|", Db.Query("select ZT0000,LCYJ00,LCLXDH,LCYGBH,LCYGXM from VW_ZFLIS_JYWJZXX where SERIALNO='240512001'").Rows[0].ItemArray));
            string esb = EsbSince(log);
            // In this mode the sender field is ZYEMR rather than the EMR seen in the TimeZF test.
            Assert.Equal(2, Count(esb, "MSH|^~\\&|ZYEMR||LIS||"));
            // The NTE segment joins note, doctor number, doctor name and phone with ^, after an
            // OBX that carries value, unit, range and flag as separate fields.
            Assert.Contains("OBX|1|ST|01^钾||6.8|mmol/L|3.5-5.3|危急|||F\n        NTE|1||补钾^1001^张医生^8001", esb);
        }

        [Fact]
        public void Mode_X_from_the_menu_lists_the_alert_view_confirms_each_alert_once_through_the_platform_and_closes()
        {
            Db.Param("ZS_Observation", "X");
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            int log = Db.ServicesLog().Length;
            // The form is opened through the menu item, not ShowDialog. After the save it closes
            // itself, so no FrmDisplayCrisisValue is left open.
            MainWindowTests.Click(frm, MainWindowTests.MenuItem(frm, "危急值", "检验危急值确认"),
                Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "补钾", "输注血小板"), Password("123"));
            Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<FrmDisplayCrisisValue>().ToArray()));

            Assert.Equal("补钾|输注血小板", string.Join("|", Db.Query("select QRBZ00 from JY_WJZTX0 where XMLX00='0' and FLAG00='1' and QRYS00=1001 order by ID0000").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            Assert.Contains("NTE|1||输注血小板", EsbSince(log));
            Assert.Equal(2, Count(EsbSince(log), "POST /esb/"));
            // The alert view no longer lists any lab alert once both are confirmed.
            Assert.Equal("0", Db.Scalar("select count(1) from VW_ZS_WJZTX0_ZYDZBL where XMLX00='0'").ToString());
        }

        [Fact]
        public void Mode_Y_needs_no_note_and_stamps_the_reports_as_read()
        {
            Db.Param("ZS_Observation", "Y");
            MainWindowTests.Start("WJW001", "内科一病区");
            // Save is pressed with no notes at all: in mode Y the note check does not stop it.
            Ui.Run(() => new FrmDisplayCrisisValue().ShowDialog(), Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00"), Password("123"));

            // Both lab reports in JY_YW0000 get reader 1001 and a read time that starts with
            // BeginDate followed by a space and the time part.
            Assert.Equal("2", Db.Scalar("select count(1) from JY_YW0000 where BGCKR0='1001' and BGCKSJ like '" + SystemUtil.BeginDate + " %'").ToString());
            Assert.Equal("0", Db.Scalar("select count(1) from VW_JY_JYJGXX_ZYDZBL").ToString());
        }

        [Fact]
        public void YS_SFXMKQYY_sends_the_message_with_the_order_segment()
        {
            MainWindowTests.Start("WJW001", "内科一病区");
            int log = Db.ServicesLog().Length;
            // The static flag is set directly and cleared in finally, so later tests in the same
            // process do not inherit it.
            SystemUtil.YS_SFXMKQYY = "Y";
            try
            {
                Ui.Run(() => new FrmDisplayCrisisValue().ShowDialog(), Save<FrmDisplayCrisisValue>("dgvCrisisValue", "clmLCYJ00", "补钾", "输注血小板"), Password("123"));
            }
            finally
            {
                SystemUtil.YS_SFXMKQYY = null;
            }
            // The flag adds an ORC segment carrying the alert's order numbers.
            Assert.Contains("ORC|SC|50002|2405120002", EsbSince(log));
            Assert.Equal("2", Db.Scalar("select count(1) from JY_WJZTX0 where XMLX00='0' and FLAG00='1'").ToString());
        }

        [Fact]
        public void Exam_confirmation_from_the_PACS_timer_marks_the_alerts_and_sends_the_PACS_message()
        {
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            try
            {
                int log = Db.ServicesLog().Length;
                // The PACS tick opens FrmPacsCrisisValue. The first save fills only row one, and
                // the refusal names the second row's exam item instead of a patient. The second
                // save fills both rows.
                Ui.Run(() => Ui.Call(frm, "timerPacsWjz_Tick", null, EventArgs.Empty),
                    Save<FrmPacsCrisisValue>("dgvCrisisValue1", "clyj00", "请神经外科会诊"),
                    Ui.Msg("当前病人：胸部正位片 处理意见未填写！"),
                    Save<FrmPacsCrisisValue>("dgvCrisisValue1", "clyj00", "请神经外科会诊", "已行胸腔闭式引流"), Password("123"));

                Assert.Equal("请神经外科会诊|已行胸腔闭式引流", string.Join("|", Db.Query("select QRBZ00 from JY_WJZTX0 where XMLX00='1' and FLAG00='1' and QRYS00=1001 order by ID0000").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                string esb = EsbSince(log);
                // Two messages from ZYEMR to PACS, one per exam alert, each with an ORC segment
                // for its exam.
                Assert.Equal(2, Count(esb, "MSH|^~\\&|ZYEMR||PACS||"));
                Assert.Contains("ORC|SC|50003|CT5003", esb);
                Assert.Contains("NTE|1||已行胸腔闭式引流", esb);
            }
            finally
            {
                StopTimers(frm);
            }
        }

        [Fact]
        public void Timers_open_nothing_when_nothing_waits_and_the_forms_close_themselves_when_empty()
        {
            FrmMain frm = MainWindowTests.Start("WJW001", "外科一病区");
            try
            {
                Assert.Equal("0", Ui.Get(() => new Medical.Common.Handler.MenuHandler().getMessageJYWJZXX().Rows[0][0].ToString()));
                // Neither tick opens a form.
                Ui.Run(() => { Ui.Call(frm, "TimeZF_Tick", null, EventArgs.Empty); Ui.Call(frm, "timerPacsWjz_Tick", null, EventArgs.Empty); });
                // Shown directly with nothing to confirm, each form closes itself and returns
                // Cancel.
                Assert.Equal(DialogResult.Cancel, Ui.Get(() => new FrmDisplayCrisisValue().ShowDialog()));
                Assert.Equal(DialogResult.Cancel, Ui.Get(() => new FrmPacsCrisisValue().ShowDialog()));

                MainWindowTests.Click(frm, MainWindowTests.MenuItem(frm, "危急值", "检验危急值确认"));
                MainWindowTests.Click(frm, MainWindowTests.MenuItem(frm, "危急值", "检查危急值确认"));
                // The two menu items open nothing either, so the inpatient list is still the only
                // MDI child.
                Assert.Equal(new[] { "住院病人一览" }, Ui.Get(() => frm.MdiChildren.Select(c => c.Text).ToArray()));
            }
            finally
            {
                StopTimers(frm);
            }
        }
    }
}
