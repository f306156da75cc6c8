/*
 * Checks FrmMain's reminder timers by calling their tick handlers directly and reading the
 * ShowMessage popups kept in the main window's fields. It also covers the idle auto-lock, the
 * Ctrl+L relogin and the bottom message bar. Most tests log in with MainWindowTests.Start, and the
 * two that read timer intervals use StartWithTimers. Popup rows are read from the popup's private
 * lvMessage list, and Pick selects a row and calls the list's activation handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.MessageShow;
using Medical.Common.Util;
using Medical.Resident.Main;
using Medical.Resident.QueryMessage;
using Xunit;
using Lock = Medical.Resident.SystemLocked;

namespace Medical.Resident.Tests
{
    /// <summary>FrmMain's reminder timers (run as their ticks would), the popups they open, auto-lock and Ctrl+L.</summary>
    public class RemindersTests
    {
        public RemindersTests()
        {
            Db.Reset();
        }

        private static FrmMain Start(string dept)
        {
            return MainWindowTests.Start("WJW001", dept);
        }

        private static void Tick(FrmMain frm, string handler, params Ui.Step[] steps)
        {
            Ui.Run(() => Ui.Call(frm, handler, null, EventArgs.Empty), steps);
        }

        private static ListView List(ShowMessage m)
        {
            // lvMessage is a private instance field of ShowMessage, read by reflection from that
            // type.
            return (ListView)typeof(ShowMessage).GetField("lvMessage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(m);
        }

        private static string[][] Rows(ShowMessage m)
        {
            // Each row is the item's subitem texts, the first being the item text itself.
            return Ui.Get(() => List(m).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
        }

        private static void Pick(ShowMessage m, int row, params Ui.Step[] steps)
        {
            Ui.Run(() =>
            {
                List(m).Items[row].Selected = true;
                Ui.Call(m, "lvMessage_ItemActivate", m, EventArgs.Empty);
            }, steps);
        }

        private static int Timer(FrmMain frm, string name)
        {
            // A stopped timer reads as 0, so one assertion checks both that a timer runs and at
            // what interval.
            return Ui.Get(() => { var t = Ui.Field<System.Windows.Forms.Timer>(frm, name); return t.Enabled ? t.Interval : 0; });
        }

        [Fact]
        public void Login_starts_the_timers_with_their_settings()
        {
            // The setting is stored in seconds: 120 becomes a 120000 ms NameBackMsg interval.
            Db.Exec("update XT_XTCS00 set VALUE0='120' where NAME00='ZS_SFKQJBSSMMTHTX'");
            FrmMain frm = MainWindowTests.StartWithTimers("WJW001", "外科一病区");
            Assert.Equal(30000, Timer(frm, "MessageTime"));
            Assert.Equal(15000, Timer(frm, "CheckMsg"));
            Assert.Equal(60000, Timer(frm, "NewbrMsg"));
            Assert.Equal(120000, Timer(frm, "NameBackMsg"));
            // Without a user auto-lock setting, TimeZdgb runs at 30 minutes.
            Assert.Equal(30 * 60000, Timer(frm, "TimeZdgb"));
            Assert.Equal(0, Timer(frm, "borrowBackMsg"));
            // zyh000s holds one entry per patient in department 102 whose status starts with 2.
            Assert.Equal(Db.Scalar("select count(1) from ZY_BRXXB0 where DQKS00=102 and BRZT00 like '2%'").ToString(), SystemUtil.zyh000s.Split(',').Length.ToString());
            Assert.Contains("Z10003", SystemUtil.zyh000s);
        }

        [Fact]
        public void Message_center_hides_viewed_messages_and_shows_N_messages_once()
        {
            FrmMain frm = Start("内科一病区");
            Tick(frm, "MessageTime_Tick");
            ShowMessage ms = Ui.Field<ShowMessage>(frm, "ms");
            Assert.True(Ui.Get(() => ms.Visible));
            Assert.Equal(new[] { "系统升级公告", "内科一病区本周业务学习安排", "关于开展运行病历质量专项检查的通知" }, Rows(ms).Select(r => r[0]).ToArray());

            Pick(ms, 1);
            // Viewing row 1 records its ID in NoticeIds as "2,".
            Assert.Equal("2,", ms.NoticeIds);
            Assert.Contains("示教室", Ui.Get(() => Ui.Field<TextBox>(ms, "txtContent").Text));
            Tick(frm, "MessageTime_Tick");
            // A tick while the popup is still open reuses it instead of building another.
            Assert.Same(ms, Ui.Field<ShowMessage>(frm, "ms"));

            Ui.Run(() => ms.Close());
            // Closing sets Return to "true". The next tick then builds a new popup that lists only
            // the third notice.
            Assert.Equal("true", ms.Return);
            Tick(frm, "MessageTime_Tick");
            ShowMessage again = Ui.Field<ShowMessage>(frm, "ms");
            Assert.NotSame(ms, again);
            Assert.Equal(new[] { "关于开展运行病历质量专项检查的通知" }, Rows(again).Select(r => r[0]).ToArray());
        }

        [Fact]
        public void Prescriptions_waiting_for_review_over_ten_minutes_pop_up_even_with_the_message_center_off()
        {
            // The message center is switched off, so ms stays null, but the review popup still
            // opens.
            Db.Param("ZS_SFXTZMXXSSTX", "N");
            FrmMain frm = Start("内科一病区");
            Tick(frm, "MessageTime_Tick");
            Assert.Null(Ui.Field<ShowMessage>(frm, "ms"));
            string[][] rows = Rows(Ui.Field<ShowMessage>(frm, "PreReviewMessage"));
            Assert.Single(rows);
            Assert.Equal(new[] { "01", "陈小明", "阿莫西林克拉维酸钾片 0.457g bid" }, rows[0].Take(3).ToArray());
            // The waiting minutes are allowed to be 25 or 26, in case a minute boundary falls
            // inside the test.
            Assert.InRange(int.Parse(rows[0][3]), 25, 26);
        }

        [Fact]
        public void Critical_value_popup_opens_the_response_dialog_and_drops_handled_alerts()
        {
            FrmMain frm = Start("外科一病区");
            Tick(frm, "CheckMsg_Tick");
            ShowMessage popup = Ui.Field<ShowMessage>(frm, "checkMssage");
            Assert.Equal(new[] { "血钾", "血小板计数" }, Rows(popup).Select(r => r[1]).ToArray());

            string opened = null;
            // Picking row 0 opens the response form for that alert's request number. The test
            // marks the alert handled while the form is open and then closes it.
            Pick(popup, 0, Ui.On<CriticalValueResponseForm>(f =>
            {
                opened = Ui.Field<string>(f, "_YJDJH0");
                Db.Exec("update JY_WJZTX0 set FLAG00='1' where YJDJH0=100001");
                Ui.Call(f, "btn_CloseForm_Click", null, EventArgs.Empty);
            }));
            Assert.Equal("100001", opened);
            // After the form closes, the popup drops the handled alert.
            Assert.Equal(new[] { "血小板计数" }, Rows(popup).Select(r => r[1]).ToArray());

            Ui.Run(() => popup.Close());
            Assert.Null(Ui.Field<ShowMessage>(frm, "checkMssage"));
            // An alert with a handler in ZDCLR0 no longer counts, so the next tick opens no popup.
            Db.Exec("update JY_WJZTX0 set ZDCLR0=1002 where YJDJH0=100002");
            Tick(frm, "CheckMsg_Tick");
            Assert.Null(Ui.Field<ShowMessage>(frm, "checkMssage"));
        }

        [Fact]
        public void New_patient_password_and_borrowed_record_reminders_show_their_rows()
        {
            FrmMain frm = Start("内科一病区");
            Tick(frm, "NewbrMsg_Tick");
            ShowMessage newbr = Ui.Field<ShowMessage>(frm, "newbrMssage");
            Assert.Equal(new[] { "陈小明", "林秀英" }, Rows(newbr).Select(r => r[1]).ToArray());
            Assert.True(newbr.sfxbrtx);

            Tick(frm, "NameBackMsg_Tick");
            string[] pwd = Rows(Ui.Field<ShowMessage>(frm, "nameBackMessage")).Single();
            // The password reminder shows the expiry date five days ahead and the five days left.
            Assert.Equal(new[] { DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"), "5" }, pwd);

            Tick(frm, "borrowBackMsg_Tick");
            ShowMessage borrow = Ui.Field<ShowMessage>(frm, "borrowBackMessage");
            Assert.Equal(new[] { "郑桂兰|已到期，待归还", "吴志强|授权即将到期" }, Rows(borrow).Select(r => r[0] + "|" + r[3]).ToArray());
            // Closing the borrowed-record popup clears its field and also stops borrowBackMsg.
            Ui.Run(() => borrow.Close());
            Assert.Null(Ui.Field<ShowMessage>(frm, "borrowBackMessage"));
            Assert.False(Ui.Get(() => Ui.Field<System.Windows.Forms.Timer>(frm, "borrowBackMsg").Enabled));
        }

        [Fact]
        public void Idle_time_locks_the_screen_and_only_the_users_password_unlocks_it()
        {
            // A one-minute auto-lock setting for user 1001 sets TimeZdgb to 60000 ms.
            Db.Exec("update XT_YHCS00 set VALUE0='1' where YGBH00=1001 and NAME00='XT_AUTOLOCKTIME'");
            FrmMain frm = Start("内科一病区");
            Assert.Equal(60000, Ui.Get(() => Ui.Field<System.Windows.Forms.Timer>(frm, "TimeZdgb").Interval));
            // Waits in one-second steps until SystemAutoLock reports more than 61000 since the
            // last input, past the one-minute limit.
            while (new Lock.SystemAutoLock().GetLastInputTime() <= 61000)
                Thread.Sleep(1000);

            Func<string, Ui.Step> type = pwd => Ui.On<Lock.FrmMain>(f =>
            {
                Assert.Equal("系统锁定", f.Text);
                Ui.Field<TextBox>(f, "txtPassword").Text = pwd;
                Ui.Call(f, "btnUnlock_Click", null, EventArgs.Empty);
            });
            // Closing the lock window does not unlock: another lock window is shown. The wrong
            // password is refused, and only 123 unlocks.
            Tick(frm, "TimeZdgb_Tick", Ui.On<Lock.FrmMain>(f => f.Close()), type("999"), Ui.Msg("密码错误！"), type("123"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>().ToArray(), f => f is Lock.FrmMain);
        }

        [Fact]
        public void Ctrl_L_is_refused_while_alerts_are_pending_and_otherwise_brings_the_login_back()
        {
            FrmMain frm = Start("外科一病区");
            Db.Param("ZS_ISUSEWJZCL", "Y");
            // Calls WndProc with the message the window receives for Ctrl+L, so no real key press
            // is needed.
            Action hotKey = () => Ui.Call(frm, "WndProc", Message.Create(frm.Handle, 0x0312, (IntPtr)100, IntPtr.Zero));
            // With alert handling on and alerts pending, Ctrl+L is refused and the department
            // stays the same.
            Ui.Run(hotKey, Ui.Msg("有未处理的危急值数据"));
            Assert.Contains("外科一病区", Ui.Get(() => frm.Text));

            // Marking every alert SFZZJS 1 leaves none pending, so Ctrl+L brings the login back
            // and another department can be chosen.
            Db.Exec("update JY_WJZTX0 set SFZZJS='1'");
            Ui.Run(hotKey, MainWindowTests.LoginSteps("WJW001", "123", "内科一病区"));
            Assert.Contains("科室：内科一病区", Ui.Get(() => frm.Text));
        }

        [Fact]
        public void Bottom_bar_shows_the_users_messages_and_switches_department()
        {
            FrmMain frm = Start("内科一病区");
            Assert.True(Ui.Get(() => Ui.Field<System.Windows.Forms.Control>(frm, "Messagestatu").Height) > 0);
            Ui.Run(() => Ui.Call(frm, "Messagestatu_MouseClick", null, EventArgs.Empty));
            Sysmessage sys = Application.OpenForms.OfType<Sysmessage>().Last();
            // Clicking the message bar opens Sysmessage with the user's three messages.
            Assert.Equal(3, Rows(sys).Length);

            Ui.Run(() => Ui.Call(frm, "labChangeDept_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)),
                MainWindowTests.LoginSteps("WJW001", "123", "外科一病区"));
            Assert.Contains("科室：外科一病区", Ui.Get(() => frm.Text));
        }

        [Fact]
        public void Pacs_timer_with_alert_handling_opens_the_receive_list_and_restarts_when_none_are_left()
        {
            Db.Param("ZS_ISUSEWJZCL", "Y");
            FrmMain frm = Start("外科一病区");
            // The PACS timer is started explicitly before its tick.
            Ui.Run(() => frm.SetTimerPacsWjz("start"));
            bool stopped = false;
            Tick(frm, "timerPacsWjz_Tick", Ui.On<FrmWJZJSCL>(f =>
            {
                // Records whether the timer is stopped while the receive list is open, then clears
                // SFTXBQ so no alert is left before closing.
                stopped = !Ui.Field<System.Windows.Forms.Timer>(frm, "timerPacsWjz").Enabled;
                Db.Exec("update JY_WJZTX0 set SFTXBQ='0'");
                f.Close();
            }));
            Assert.True(stopped);
            // With no alerts left, the timer runs again once the list closes.
            Assert.True(Ui.Get(() => Ui.Field<System.Windows.Forms.Timer>(frm, "timerPacsWjz").Enabled));
        }

        [Fact]
        public void Lis_mode_polls_the_lis_client_and_a_failing_poll_stops_its_timer_with_a_logged_message()
        {
            Db.Param("ZS_ZFWJZQR", "L");
            Db.Param("ZS_JYXMWWJZTSJGSJ", "3");
            FrmMain frm = MainWindowTests.StartWithTimers("WJW001", "内科一病区");
            // ZS_JYXMWWJZTSJGSJ is in minutes: 3 becomes a 180000 ms TimeLisWJZ interval.
            Assert.Equal(180000, Timer(frm, "TimeLisWJZ"));
            Tick(frm, "TimeLisWJZ_Tick");
            // The tick logs a call to the LIS client with department 101.
            Assert.EndsWith("CKJZJgFromLis_dzbl 101", File.ReadAllLines(LogHelper.LogFilePath).Last(l => l.Contains("LIS client")));

            Ui.Run(() => Ui.Field<System.Windows.Forms.Timer>(frm, "NewbrMsg").Start());
            // Dropping ZY_BRXXB0 makes the new-patient query fail. The tick then shows a message,
            // stops its own timer and logs the error under its handler name.
            Db.Exec("drop table ZY_BRXXB0");
            Tick(frm, "NewbrMsg_Tick", Ui.Msg("（NewbrMsg_Tick，详细信息已写入日志）"));
            Assert.Equal(0, Timer(frm, "NewbrMsg"));
            Assert.Contains("ERROR NewbrMsg_Tick：", File.ReadAllText(LogHelper.LogFilePath));
        }
    }
}
