/*
 * Drives the main window's sign-in paths against the demo database and the services log. Each test
 * sets system parameters and starts FrmMain on the shared UI thread, where scripted steps answer
 * the dialogs it opens. It then checks the window title, database rows and logged service
 * requests. Show and Login go through the normal startup, while Login3 calls the private sign-on
 * routine on a form that was never shown. Because tests share static program state, the
 * constructor resets it before each test, and Dispose hides the windows left open.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Medical.CA;
using Medical.Common.Util;
using Medical.Resident.Login;
using Medical.Resident.Main;
using Medical.Resident.MedicalArchiveRecord;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>The sign-in routes of FrmMain (single sign-on, CA, QR authorization) and the dialogs after login.</summary>
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// </summary>
        public SignInTests()
        {
            // Reloads schema and demo data and drops the cached parameters, so that a parameter
            // set by an earlier test cannot carry over.
            Db.Reset();
            // Sign-in alone: no pending critical values to block the exit, no other job's borrowed records.
            Db.Param("ZS_ISUSEWJZCL", "N");
            Db.Exec("delete from ZS_BLJYXX where JYID00 < 11");
            // SystemUtil.loginUserType is static and outlives a test in the same process, so it is
            // cleared here as well.
            SystemUtil.loginUserType = null;
        }

        /// <summary>Hides the main windows this test opened (closing one ends the process), so that they stop repainting.</summary>
        public void Dispose()
        {
            // Runs on the UI thread that owns the forms, and copies OpenForms to a list before
            // hiding them.
            Ui.Run(() => { foreach (FrmMain f in Application.OpenForms.OfType<FrmMain>().ToList()) f.Hide(); });
        }

        /// <summary>
        /// Keeps only the scheme, host and port of the URL in XT_DJDLWSURL, e.g. for a URL ending
        /// in /wnjk/ws everything up to the port. Tests append another path to send a vendor to the
        /// same server.
        /// </summary>
        private static string Stand_in
        {
            get { return new Uri(Db.Scalar("select VALUE0 from XT_XTCS00 where NAME00='XT_DJDLWSURL'").ToString()).GetLeftPart(UriPartial.Authority); }
        }

        /// <summary>
        /// Only the step at index 1 of the ordinary login script for 内科一病区 is kept. Sign-on tests
        /// that reach the main window add it after the sign-on.
        /// </summary>
        private static readonly Ui.Step Inner = MainWindowTests.LoginSteps(null, null, "内科一病区")[1];

        /// <summary>Starts the main window as Program does, with command-line <paramref name="args"/>.</summary>
        private static FrmMain Show(string[] args, params Ui.Step[] steps)
        {
            FrmMain frm = null;
            // frm is assigned in the closure on the UI thread. Ui.Run blocks until creation and
            // Show return, and it fails if any step was never reached.
            Ui.Run(() => { frm = MainWindowTests.Create(args); frm.Show(); }, steps);
            return frm;
        }

        /// <summary>Runs FrmMain's single sign-on as Load does (Load ends the program when it fails).</summary>
        private static bool Login3(string vendor, string[] args, params Ui.Step[] steps)
        {
            // The form is only created, not shown, so Load does not run and cannot end the process
            // when sign-on fails.
            FrmMain frm = Ui.Get(() => MainWindowTests.Create(args));
            // Without Load, the private dddlcj field is written here so that Login3 follows the
            // given vendor's route.
            typeof(FrmMain).GetField("dddlcj", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, vendor);
            // The initial value is never returned: if Login3 throws, Ui.Run rethrows before this
            // method returns.
            bool ok = true;
            Ui.Run(() => ok = (bool)Ui.Call(frm, "Login3"), steps);
            return ok;
        }

        private static FrmMain Login(string card, string dept, params Ui.Step[] after)
        {
            // Card, password 123 and department go through the ordinary login script, followed by
            // any steps for dialogs shown after login.
            return Show(null, MainWindowTests.LoginSteps(card, "123", dept).Concat(after).ToArray());
        }

        private static string[] Column(DataGridView grid, string name)
        {
            // Cell values of the named column, in row order, read while the dialog is still open.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray();
        }

        [Fact]
        public void Wnjk_sign_on_reaches_the_main_window_and_reports_the_exit()
        {
            // The captcha joins the login id, today's date as yyyyMMdd and the application id.
            string captcha = "WJW001" + DateTime.Now.ToString("yyyyMMdd") + "1004803";
            // Arguments are vendor, application id, user id, login id, captcha and two dashes.
            // Inner answers its step after the sign-on.
            FrmMain frm = Show(new[] { "WNJK", "1004803", "1001", "WJW001", captcha, "-", "-" }, Inner);
            Assert.Contains("操作者：张医生(D01)", Ui.Get(() => frm.Text));
            Assert.Contains("科室：内科一病区", Ui.Get(() => frm.Text));
            // The sign-on records user 1001 as online (ZXZT00 '1') in department 101, the code of
            // 内科一病区 in this data.
            Assert.Equal("101", Db.Scalar("select BMBH00 from XT_YGZT00 where YGBH00=1001 and ZXZT00='1'").ToString());
            Assert.Contains("<loginid>WJW001</loginid>", Db.ServicesLog());

            // The handler is called directly with a user close that is not cancelled. Answering
            // the confirmation Yes lets the exit report go out.
            var close = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Ui.Run(() => Ui.Call(frm, "FrmMain_FormClosing", frm, close), Ui.Msg("是否要退出系统？", DialogResult.Yes));
            Assert.Contains("soap SystemColsed\n  inputdata: <data><applicationid>1004803</applicationid><userid>1001</userid>", Db.ServicesLog());
        }

        [Fact]
        public void Wnjk_refuses_too_few_arguments_and_an_unknown_login_id()
        {
            // Three arguments are fewer than the seven the WNJK route accepted in the previous
            // test.
            Assert.False(Login3("WNJK", new[] { "WNJK", "1004803", "1001" }, Ui.Msg("单点登录传入参数个数有误，请联系管理员！")));
            // An unknown login id is sent to the service and refused, so Login3 shows the
            // invalid-parameter message and returns false.
            Assert.False(Login3("WNJK", new[] { "WNJK", "1004803", "1009", "NOBODY", "NOBODY20261213", "-", "-" }, Ui.Msg("无效的参数")));
            Assert.Contains("<loginid>NOBODY</loginid>", Db.ServicesLog());
        }

        [Fact]
        public void Hzyh_sign_on_takes_the_staff_code_of_the_token_and_refuses_others()
        {
            // Db.Param also drops the cached parameters, so the window that Show starts below
            // reads the vendor and URL fresh.
            Db.Param("XT_DJDLCJ", "HZYH");
            Db.Param("XT_DJDLWSURL", Stand_in + "/hzyh/");
            // An expired token and a token whose user lacks login rights fail with different
            // messages.
            Assert.False(Login3("HZYH", new[] { "appId:EMR01&token:EXPIRED" }, Ui.Msg("无效的参数")));
            Assert.False(Login3("HZYH", new[] { "appId:EMR01&token:TK-WJW009" }, Ui.Msg("此用户没有权限登录电子病历。")));

            // No steps are given: Ui answers any unexpected message box with Cancel, so the test
            // rests on the title and the log.
            FrmMain frm = Show(new[] { "appId:EMR01&token:TK-WJW002" });
            Assert.Contains("操作者：李医生", Ui.Get(() => frm.Text));
            Assert.Contains("POST /hzyh/userByPortal", Db.ServicesLog());
            // The token itself is sent to userByPortal, and the signed-in doctor follows from it.
            Assert.Contains("TK-WJW002", Db.ServicesLog());
        }

        [Fact]
        public void Session_sign_on_asks_the_authority_service_and_refuses_an_unknown_session()
        {
            Db.Param("XT_DJDLCJ", "N");
            Db.Param("XT_DJDLWSURL", Stand_in + "/authority/ws");
            // The argument is a client id and a session id separated by a comma; S-9999 is unknown
            // to the service.
            Assert.False(Login3("N", new[] { "EMR,S-9999" }, Ui.Msg("无效的参数")));

            FrmMain frm = Show(new[] { "EMR,S-1001" }, Inner);
            Assert.Contains("操作者：张医生", Ui.Get(() => frm.Text));
            // The second part is sent as sId and the first as cId.
            Assert.Contains("<sId xmlns=\"\">S-1001</sId><cId xmlns=\"\">EMR</cId>", Db.ServicesLog());
        }

        [Fact]
        public void Password_login_through_the_choice_of_login()
        {
            // With ZS_DLSFQYCARZ set, FrmRelogin asks for the kind of login first. Choice 2 leads
            // to the password login and leaves calogn false.
            Db.Param("ZS_DLSFQYCARZ", "Y");
            FrmMain frm = Show(null, new[] { Ui.On<FrmRelogin>(f => Ui.Call(f, "Choose", "2")) }.Concat(MainWindowTests.LoginSteps("WJW002", "123", null)).ToArray());
            Assert.Contains("操作者：李医生", Ui.Get(() => frm.Text));
            Assert.False(SystemUtil.calogn);
        }

        [Fact]
        public void Certificate_login_with_the_key_checks_its_pin_and_takes_the_chosen_department()
        {
            Db.Param("ZS_SFQYSZZS", "Y");
            // Fills in the PIN, picks the second department and presses login, as a user would.
            Action<FrmLoginByCer, string> login = (f, pin) =>
            {
                Ui.Field<TextBox>(f, "txtPin").Text = pin;
                Ui.Field<ComboBox>(f, "cmbDept").SelectedIndex = 1;
                Ui.Call(f, "BtnLogin_Click", null, EventArgs.Empty);
            };
            // The first attempt uses a wrong PIN. Ui marks only message boxes as answered, so once
            // the error is dismissed the last step can match the same FrmLoginByCer again.
            FrmMain frm = Show(null, Ui.On<FrmRelogin>(f => Ui.Call(f, "Choose", "1")),
                Ui.On<FrmLoginByCer>(f => login(f, "000000")), Ui.Msg("证书口令错误！"), Ui.On<FrmLoginByCer>(f => login(f, "123456")));
            Assert.Contains("操作者：张医生(D01) 住院电子病历", Ui.Get(() => frm.Text));
            Assert.Contains("科室：外科一病区", Ui.Get(() => frm.Text));
            Assert.True(SystemUtil.calogn);
            // The chosen department is written to XT_YGZT00: 102, not the 101 of 内科一病区.
            Assert.Equal("102", Db.Scalar("select BMBH00 from XT_YGZT00 where YGBH00=1001").ToString());
        }

        [Fact]
        public void With_ca_signing_on_the_certificate_choice_hands_the_key_to_the_login_plugin()
        {
            // With both parameters set, choice 1 opens FrmLogin with WJW001 already in the card
            // box, and only the password is typed.
            Db.Param("ZS_DLSFQYCARZ", "Y");
            Db.Param("ZS_YZSFXYCARZ", "Y");
            FrmMain frm = Show(null, Ui.On<FrmRelogin>(f => Ui.Call(f, "Choose", "1")), Ui.On<FrmLogin>(f =>
            {
                Assert.Equal("WJW001", Ui.Field<TextBox>(f, "txtCard").Text);
                Ui.Field<TextBox>(f, "txtPassword").Text = "123456";
                Ui.Call(f, "BtnLogin_Click", null, EventArgs.Empty);
            }), Inner);
            Assert.Contains("操作者：张医生", Ui.Get(() => frm.Text));
            Assert.True(SystemUtil.calogn);
        }

        [Fact]
        public void The_qr_authorization_closes_by_itself_once_the_service_grants()
        {
            // The comma-delimited value holds 101, the code of the department chosen in the login
            // below.
            Db.Param("ZS_YZSFXYCARZ", ",101,");
            Db.Param("ZS_RCASEWMZDSQ", "Y");
            Db.Param("ZS_CXQMSJSJ", "200");
            bool qr = false;
            // The step only records whether the QR image was loaded when the dialog appeared. The
            // dialog is left to close by itself.
            Login("WJW001", "内科一病区", Ui.On<FrmEWMSC>(f => qr = Ui.Field<PictureBox>(f, "picEwm").Image != null));
            Assert.True(qr);
            string log = Db.ServicesLog();
            Assert.Contains("POST /ywq/sqEwm", log);
            // Splitting on the poll path gives one more piece than there are occurrences, e.g.
            // five polls give six pieces, so Length > 5 means at least five zdSqQmCx requests.
            Assert.True(log.Split(new[] { "POST /ywq/zdSqQmCx" }, StringSplitOptions.None).Length > 5);
        }

        [Fact]
        public void The_close_button_of_the_qr_dialog_stops_the_poll()
        {
            Db.Param("ZS_YZSFXYCARZ", "Y");
            Db.Param("ZS_RCASEWMZDSQ", "Y");
            Db.Param("ZS_CXQMSJSJ", "600000");
            // After the close button, timerSq on the main window must be disabled as well, not
            // just the dialog gone.
            FrmMain frm = Login("WJW001", "内科一病区", Ui.On<FrmEWMSC>(f => Ui.Call(f, "BtnClose_Click", null, EventArgs.Empty)));
            Assert.False(Ui.Field<System.Timers.Timer>(frm, "timerSq").Enabled);
        }

        [Fact]
        public void A_doctor_with_sub_accounts_chooses_one_after_login()
        {
            // WJW004 logs in without a department. FrmSubDoctors must then list two sub-accounts,
            // and the second one is confirmed.
            FrmMain frm = Login("WJW004", null, Ui.On<FrmSubDoctors>(f =>
            {
                Assert.Equal(2, Ui.Field<ListBox>(f, "lstDoctors").Items.Count);
                Ui.Field<ListBox>(f, "lstDoctors").SelectedIndex = 1;
                Ui.Call(f, "BtnOk_Click", null, EventArgs.Empty);
            }));
            // The title joins the main name and the chosen sub-account.
            Assert.Contains("操作者：赵主任-赵二住院电子病历", Ui.Get(() => frm.Text));
        }

        [Fact]
        public void The_insurance_notice_shows_the_valid_notices()
        {
            Db.Param("ZS_SFXSYBTZXX", "Y");
            string text = null;
            // The step reads the text and then closes the dialog.
            Login("WJW001", "内科一病区", Ui.On<FrmShowYBMessage>(f => { text = Ui.Field<TextBox>(f, "txtMessage").Text; f.Close(); }));
            Assert.Contains("【关于医保目录外项目告知的通知】", text);
            // Only valid notices appear; the outdated notice in the demo data must be absent.
            Assert.DoesNotContain("旧版结算清单停用通知", text);
        }

        [Fact]
        public void Expired_drugs_of_the_department_show_after_login()
        {
            Db.Param("ZS_SFTSSXLJYP", "Y");
            string[] drugs = null;
            Login("WJW001", "内科一病区", Ui.On<FrmFailureDrugQuery>(f => { drugs = Column(Ui.Field<DataGridView>(f, "dgvList"), "YPMC00"); f.Close(); }));
            // The exact list and order of the department's expired drugs in the demo data.
            Assert.Equal(new[] { "盐酸肾上腺素注射液", "注射用头孢曲松钠" }, drugs);
        }

        [Fact]
        public void Overdue_borrowed_records_are_reminded_only_to_their_borrower()
        {
            Db.Param("ZS_DLSSFTSWGHBL", "Y");
            string[] names = null;
            Login("WJW001", "内科一病区", Ui.On<FrmBlghtx>(f => { names = Column(Ui.Field<DataGridView>(f, "dgvList"), "XM0000"); f.Close(); }));
            // Only the overdue record borrowed by WJW001 is listed.
            Assert.Equal(new[] { "李小红" }, names);
            // WJW002 logs in with no step for this reminder, so the reminder must not open for
            // another user.
            Login("WJW002", null);
        }

        [Fact]
        public void Patients_admitted_four_days_ago_are_reminded()
        {
            Db.Param("ZS_ZRBRLCTX", "Y");
            string[] names = null;
            Login("WJW001", "内科一病区", Ui.On<FrmZRBRTX>(f => { names = Column(Ui.Field<DataGridView>(f, "dgvList"), "XM0000"); f.Close(); }));
            Assert.Contains("王小明", names);
            Assert.Contains("李小红", names);
            Assert.DoesNotContain("陈大华", names);
            // Checks the database function directly: a date seven days back yields 5.
            Assert.Equal(5m, Convert.ToDecimal(Db.Scalar("select SF_ZS_GetCompareDate(to_char(sysdate-7,'yyyy-MM-dd')) from dual")));
        }

        [Fact]
        public void The_nucleic_acid_reminder_lists_the_patients_due_for_a_recheck()
        {
            Db.Param("ZS_QYXGHSJCTX", "Y");
            string[] names = null;
            // A hand-made step matches this reminder by its title, because its grid sits inside a
            // CtrlHSRemind control. Single requires exactly one such control on the form.
            var step = new Ui.Step
            {
                Name = "核酸",
                Match = f => f.Visible && f.Text == "新冠病毒核酸检测复查提醒",
                Act = f => { names = Column(Ui.Field<DataGridView>(f.Controls.OfType<Inpatient.CtrlHSRemind>().Single(), "dgvBr"), "XM0000"); f.Close(); }
            };
            Login("WJW001", "内科一病区", step);
            Assert.Equal(new[] { "王小明" }, names);
        }
    }
}
