/*
 * Drives the real main window the way Program does, and checks what it shows and what it writes to
 * the database. Ui runs every call on one UI thread and answers the dialogs and message boxes the
 * call opens with scripted steps, in order. Db gives each test fresh demo data and reads back the
 * rows the program writes. Start chains Create, the login steps and stopping the timers. MenuItem
 * and Click then reach any menu function by its visible texts through the window's shared click
 * handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Medical.Resident.Login;
using Medical.Resident.Main;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>The start: FrmMain as Program joins it, the login plug-in, the menu from the database, plug-in forms, exit.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and each
        /// starts from the same demo rows and parameters.
        /// </summary>
        public MainWindowTests()
        {
            Db.Reset();
            // The main window's own jobs, without the demo's critical-value handling: its pending alerts block exit, and
            // its timer would open the alert list in whatever test runs when it ticks.
            Db.Param("ZS_ISUSEWJZCL", "N");
            Db.Param("ZS_PACSWJZSXJG", "0");
        }

        /// <summary>Steps that log in through the login plug-in and pick department <paramref name="dept"/> (null: the user has one).</summary>
        public static Ui.Step[] LoginSteps(string card, string password, string dept)
        {
            // Both steps are built, and the department step is dropped when dept is null, because
            // Run fails on any step its action never reached.
            return new[]
            {
                Ui.On<FrmLogin>(f =>
                {
                    Ui.Field<TextBox>(f, "txtCard").Text = card;
                    Ui.Field<TextBox>(f, "txtPassword").Text = password;
                    Ui.Call(f, "BtnLogin_Click", null, EventArgs.Empty);
                }),
                Ui.On<FrmDeptSelect>(f =>
                {
                    var combo = Ui.Field<ComboBox>(f, "CmbDept");
                    // FindStringExact gives -1 for a name not in the list, which leaves no
                    // department selected.
                    combo.SelectedIndex = combo.FindStringExact(dept);
                    Ui.Call(f, "BtnOk_Click", null, EventArgs.Empty);
                })
            }.Take(dept == null ? 1 : 2).ToArray();
        }

        /// <summary>Creates the main window as Program does.</summary>
        public static FrmMain Create(params string[] args)
        {
            // A main window closes only by ending the process, so the previous test's windows are retired instead:
            // their timers stopped, their children closed, hidden.
            foreach (FrmMain old in Application.OpenForms.OfType<FrmMain>().ToList())
            {
                // Timers are stopped first so that an old window cannot open its lists or
                // reminders while the next test is running.
                StopTimers(old);
                foreach (Form child in old.MdiChildren) child.Close();
                old.Hide();
            }
            FrmMain frm = new FrmMain();
            // args is set before Show, and Create called with nothing gives an empty array rather
            // than null.
            frm.args = args;
            return frm;
        }

        /// <summary>Starts the main window as Program does and logs in, with the timers the settings start.</summary>
        public static FrmMain StartWithTimers(string card, string dept, params Ui.Step[] before)
        {
            FrmMain frm = null;
            // The login window has to come up and be answered while Show is still running, because
            // Run waits for the action to finish and then requires every step to have been used;
            // any before steps are answered ahead of the login.
            Ui.Run(() => { frm = Create(); frm.Show(); }, before.Concat(LoginSteps(card, "123", dept)).ToArray());
            return frm;
        }

        /// <summary>Starts the main window as Program does and logs in, then stops the timers the demo settings started,
        /// so that only the test's own calls tick (a reminder popping up in the middle of a test would block it).</summary>
        public static FrmMain Start(string card, string dept, params Ui.Step[] before)
        {
            FrmMain frm = StartWithTimers(card, dept, before);
            // A second Run keeps the Forms timers on the UI thread that owns them.
            Ui.Run(() => StopTimers(frm));
            return frm;
        }

        public static void StopTimers(FrmMain frm)
        {
            // Only FrmMain's own instance fields are listed, so timers held in base-class private
            // fields or in child forms are left running.
            foreach (var field in typeof(FrmMain).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                // A null field matches neither pattern and is skipped.
                if (field.GetValue(frm) is Timer timer) timer.Stop();
                if (field.GetValue(frm) is System.Timers.Timer timer2) timer2.Stop();
            }
        }

        public static ToolStripMenuItem MenuItem(FrmMain frm, params string[] path)
        {
            ToolStripItemCollection items = Ui.Field<MenuStrip>(frm, "mainMenu").Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                // First throws when a level has no item with that text, and an empty path returns
                // null.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            return item;
        }

        public static void Click(FrmMain frm, ToolStripMenuItem item, params Ui.Step[] steps)
        {
            // The item is passed as the sender, as its Click event would pass it, because the
            // handler is shared by all menu functions.
            Ui.Run(() => Ui.Call(frm, "menuItem_Click", item, EventArgs.Empty), steps);
        }

        [Fact]
        public void Login_refuses_a_wrong_password_then_shows_title_menu_and_log_row()
        {
            Ui.Step wrong = Ui.On<FrmLogin>(f =>
            {
                Ui.Field<TextBox>(f, "txtCard").Text = "WJW001";
                Ui.Field<TextBox>(f, "txtPassword").Text = "999";
                Ui.Call(f, "BtnLogin_Click", null, EventArgs.Empty);
            });
            // The steps run in order: the wrong attempt, the error box it raises, then the login
            // steps that StartWithTimers appends.
            FrmMain frm = Start("WJW001", "内科一病区", wrong, Ui.Msg("卡号或密码错误！"));

            string title = Ui.Get(() => frm.Text);
            Assert.Contains("张医生(D01)", title);
            Assert.Contains("住院电子病历", title);
            Assert.Contains("示范人民医院(H35010100001)", title);
            Assert.Contains("科室：内科一病区", title);
            Assert.Equal(new[] { "危急值", "病历", "系统", "【窗口】" }, Ui.Get(() => Ui.Field<MenuStrip>(frm, "mainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            Assert.Equal("病历综合查询", Ui.Get(() => MenuItem(frm, "病历", "病历查询", "病历综合查询").Text));
            Assert.Equal(1001, SystemUtil.LoginUser.UserId);
            Assert.Equal("1001", Db.Scalar("select YGBH00 from XT_XTRZ00 where KSBH00=101 and TCRQ00 is null").ToString());
        }

        [Fact]
        public void Menu_rights_follow_the_user_and_the_department_nature_opens_its_function()
        {
            // This user has a single department, so no selection dialog appears, and the rights
            // leave only the system and window menus.
            FrmMain frm = Start("WJW002", null);
            Assert.Equal(new[] { "系统", "【窗口】" }, Ui.Get(() => Ui.Field<MenuStrip>(frm, "mainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            Assert.Empty(Ui.Get(() => frm.MdiChildren));

            // The second Start retires the first window through Create. Opening 外科一病区 then opens
            // the patient list by itself.
            frm = Start("WJW001", "外科一病区");
            Assert.Equal(new[] { "住院病人一览" }, Ui.Get(() => frm.MdiChildren.Select(c => c.Text).ToArray()));
        }

        [Fact]
        public void Plugin_forms_open_as_children_are_reused_listed_and_closed_and_a_missing_file_is_refused()
        {
            FrmMain frm = Start("WJW001", "内科一病区");
            Click(frm, MenuItem(frm, "病历", "住院病人一览"));
            Click(frm, MenuItem(frm, "病历", "外部系统", "护理病历"));
            Click(frm, MenuItem(frm, "病历", "住院病人一览"));
            // The second click on 住院病人一览 brings back the open child instead of adding another, so
            // there are 2 children, not 3.
            Assert.Equal(2, Ui.Get(() => frm.MdiChildren.Length));
            string[] windows = Ui.Get(() => MenuItem(frm, "【窗口】").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // The window menu holds close-all, a separator with empty text, and one numbered entry
            // for each child in the order opened.
            Assert.Equal(new[] { "关闭所有窗口", "", "1. 住院病人一览", "2. 护理病历" }, windows);

            // Entry 3 is "2. 护理病历", so clicking it makes that child active. Entry 0 then closes
            // all children.
            Ui.Run(() => Ui.Call(frm, "menuItemWindow_Click", MenuItem(frm, "【窗口】").DropDownItems[3], EventArgs.Empty));
            Assert.Equal("护理病历", Ui.Get(() => frm.ActiveMdiChild.Text));
            Ui.Run(() => Ui.Call(frm, "menuItemWindow_Click", MenuItem(frm, "【窗口】").DropDownItems[0], EventArgs.Empty));
            Assert.Empty(Ui.Get(() => frm.MdiChildren));

            // This entry's plug-in file does not exist, so the click only shows the refusal
            // message.
            Click(frm, MenuItem(frm, "病历", "病历查询", "病历综合查询"), Ui.Msg("无此功能！"));
        }

        [Fact]
        public void Switching_department_and_logging_out_bring_the_login_back()
        {
            FrmMain frm = Start("WJW001", "内科一病区");
            Click(frm, MenuItem(frm, "病历", "住院病人一览"));
            // Switching department brings the login window back, and its steps answer it while the
            // click runs.
            Click(frm, MenuItem(frm, "系统", "切换科室"), LoginSteps("WJW001", "123", "外科一病区"));
            Assert.Contains("科室：外科一病区", Ui.Get(() => frm.Text));

            // Logging out and in as WJW002 takes no department step, and the menu shrinks to that
            // user's rights.
            Click(frm, MenuItem(frm, "系统", "系统注销"), LoginSteps("WJW002", "123", null));
            string title = Ui.Get(() => frm.Text);
            Assert.Contains("李医生", title);
            Assert.Equal(new[] { "系统", "【窗口】" }, Ui.Get(() => Ui.Field<MenuStrip>(frm, "mainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
        }

        [Fact]
        public void Closing_asks_first_and_the_exit_time_goes_to_the_login_row()
        {
            FrmMain frm = Start("WJW001", "内科一病区");
            // Cancel starts false, so a true value after answering No can only come from the
            // handler.
            var keep = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Ui.Run(() => Ui.Call(frm, "FrmMain_FormClosing", frm, keep), Ui.Msg("是否要退出系统？", DialogResult.No));
            Assert.True(keep.Cancel);

            var close = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Ui.Run(() => Ui.Call(frm, "FrmMain_FormClosing", frm, close), Ui.Msg("是否要退出系统？", DialogResult.Yes));
            Assert.False(close.Cancel);
            // The window is never really closed, so RecordExit is called directly to write the
            // exit time to the login row.
            Ui.Run(() => Ui.Call(frm, "RecordExit"));
            Assert.NotNull(Db.Scalar("select TCSJ00 from XT_XTRZ00 where YGBH00=1001"));
        }
    }
}
