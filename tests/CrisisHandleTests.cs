/*
 * Tests of receiving and handling critical values. Each test starts from a reset database that
 * keeps only alerts 7001–7004, and notes where the services log and the program log end, so that
 * assertions read only text written during the test. Receive is the common path: it starts the
 * main window for 张医生, ticks timerPacsWjz, ticks rows in the list, presses save, and then runs the
 * test's action on the registration dialog along with the answers that follow. Tests check
 * JY_WJZTX0 columns through Alert or Db.Query, plus rows in XT_CZRZ00 and ZS_YCLWJZ and the logged
 * outgoing messages. Dispose resets state that outlives a test: open main windows, their alert
 * timers, the corner popups and SystemUtil.Is_WJZCL.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Control.DictionarySelector;
using Medical.Resident.Main;
using TabControl = DevComponents.DotNetBar.TabControl;
using FrmSelectRecordTemplate = Medical.Resident.Inpatient.FrmSelectRecordTemplate;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>
    /// Critical values received and handled: the list the main window's timer opens (FrmWJZJSCL), the registration dialog
    /// (FrmWJZDJ) with its notifications, the corner popup, the handler picker and the handling-opinion dialog.
    /// Demo: 7001 血钾 / 7002 头颅CT of 陈国强 unassigned, 7003 血糖 of 林秀英 assigned to 张医生 (1001), 7004 心电图 to 李医生 (1002).
    /// </summary>
    public class CrisisHandleTests : IDisposable
    {
        /// <summary>
        /// Lengths of the services log and the program log when the test started; the Since helpers
        /// cut everything before these offsets.
        /// </summary>
        private readonly int servicesMark, logMark;

        public CrisisHandleTests()
        {
            Db.Reset();
            // Only this job's demo alerts (7001-7004): the other demo alerts belong to other jobs' lists.
            Db.Exec("delete from JY_WJZTX0 where ID0000 not between 7001 and 7004");
            servicesMark = Db.ServicesLog().Length;
            // If the program log does not exist yet, its mark is 0, so all of its later text
            // counts as new.
            logMark = File.Exists(LogHelper.LogFilePath) ? File.ReadAllText(LogHelper.LogFilePath).Length : 0;
        }

        public void Dispose()
        {
            // Main windows of this class stay open: stop their alert timers and drop the popups and shared flags.
            Ui.Run(() =>
            {
                // Stopping each main window's alert timer keeps it from ticking and opening lists
                // during later tests.
                foreach (FrmMain m in Application.OpenForms.OfType<FrmMain>().ToList()) m.SetTimerPacsWjz("stop");
                foreach (FrmShowWJZMSG b in Application.OpenForms.OfType<FrmShowWJZMSG>().ToList()) b.Close();
            });
            // Is_WJZCL lives on the static SystemUtil, so it is cleared here rather than left for
            // the next test.
            SystemUtil.Is_WJZCL = false;
        }

        /// <summary>7002 received and designated to 张医生 earlier today, not yet handled.</summary>
        private const string DesignateToMe7002 = "update JY_WJZTX0 set SFZZJS='0',JSPTBZ='住院医生站',ANJSR0=1001,ANJSRQ=to_char(sysdate,'yyyyMMdd'),ANJSSJ='00:00:00',"
            + "SSKSBH=101,ZDCLR0=1001,QRYS00=1001,QRRQ00=to_char(sysdate,'yyyyMMdd'),QRSJ00='00:00:00' where ID0000=7002";

        /// <summary>
        /// Substring from the mark only works while the log grows by appending; anything written
        /// before the test started is dropped.
        /// </summary>
        private string ServicesSince() { return Db.ServicesLog().Substring(servicesMark); }

        /// <summary>
        /// This expects the program log file to exist by the time it is called; the only caller
        /// reads it after the MQ calls have written to it.
        /// </summary>
        private string ProgramLogSince() { return File.ReadAllText(LogHelper.LogFilePath).Substring(logMark); }

        /// <summary>
        /// Convert.ToString turns a database NULL into "", so an unset column reads as "", for
        /// example Alert(7001, "ZDCLR0") before a doctor is designated.
        /// </summary>
        private static string Alert(int id, string column) { return Convert.ToString(Db.Scalar("select " + column + " from JY_WJZTX0 where ID0000=" + id)); }

        /// <summary>The list's rows ticked by alert id.</summary>
        private static DataGridView Tick(FrmWJZJSCL list, params int[] ids)
        {
            DataGridView grid = Ui.Field<DataGridView>(list, "dgvCrisisValue");
            // Only rows whose ID0000 is in ids get their check cell set; the other rows keep
            // whatever value they had.
            foreach (DataGridViewRow r in grid.Rows)
                if (ids.Contains(Convert.ToInt32(r.Cells["ID0000"].Value))) r.Cells["clm_check"].Value = true;
            return grid;
        }

        /// <summary>Logs 张医生 in to 内科一病区, runs the alert timer as it ticks, ticks <paramref name="ids"/> in the list and presses
        /// 危急值接收/处理; <paramref name="act"/> runs on the registration dialog, <paramref name="after"/> answers what it opens.</summary>
        private static FrmMain Receive(int[] ids, Action<FrmWJZDJ> act, params Ui.Step[] after)
        {
            // 张医生 (card WJW001) logs in to 内科一病区, the ward whose alerts the list shows.
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            // The steps run in this order: the list first, then act on the registration dialog
            // that saving opens, then whatever after supplies.
            Ui.Run(() => Ui.Call(frm, "timerPacsWjz_Tick", null, EventArgs.Empty), new[]
            {
                Ui.On<FrmWJZJSCL>(l =>
                {
                    Tick(l, ids);
                    Ui.Call(l, "btnSave_Click", null, EventArgs.Empty);
                    // The list closes itself when minimised; without a window manager Mono cannot minimise it, so close it as a user would.
                    if (l.DialogResult == DialogResult.None) Ui.Call(l, "BtnClose_Click", null, EventArgs.Empty);
                }),
                Ui.On<FrmWJZDJ>(act)
            }.Concat(after).ToArray());
            return frm;
        }

        /// <summary>Types into a picker and takes the first row of its list.</summary>
        private static void PickDoctor(SelectBox box, string typed)
        {
            Ui.Field<TextBox>(box, "textBox").Text = typed;
            // Pick is given index 0, the first row that the typed text brings up.
            Ui.Call(box, "Pick", 0);
        }

        [Fact]
        public void Receiving_two_alerts_stamps_them_and_opens_a_tab_per_patient_and_alert()
        {
            string[] tabs = null, patients = null;
            Receive(new[] { 7001, 7002 }, d =>
            {
                // Both ticked alerts belong to 陈国强, so the dialog shows one patient tab and one
                // tab for each alert.
                patients = Ui.Field<TabControl>(d, "tab_user").Tabs.Cast<TabItem>().Select(t => t.Text).ToArray();
                tabs = Ui.Field<TabControl>(d, "tab_WJZItem").Tabs.Cast<TabItem>().Select(t => t.Text).ToArray();
                // While the dialog is open, 7002 already has the station, the received flag 1, the
                // receiver 1001 and the department 101 stamped on it.
                Assert.Equal("住院医生站|1|1001|101", string.Join("|", Db.Query("select JSPTBZ,SFZZJS,ANJSR0,SSKSBH from JY_WJZTX0 where ID0000=7002").Rows[0].ItemArray));
                Ui.Call(d, "btn_CloseForm_Click", null, EventArgs.Empty);
            });
            Assert.Equal(new[] { "陈国强" }, patients);
            Assert.Equal(new[] { "血钾", "头颅CT平扫" }, tabs);
            // 7003 was not ticked, so its receiver stays 1002.
            Assert.Equal("1002", Alert(7003, "ANJSR0"));
            // The operation log entry for 张医生 lists both ids, separated by a comma.
            Assert.Contains("危急值ID：7001,7002", Db.Scalar("select CZNR00 from XT_CZRZ00 where CZLB00='危急值操作' and YGBH00=1001").ToString());
        }

        [Fact]
        public void An_alert_received_at_another_station_stops_the_batch()
        {
            // 7002 is marked as being received at the nurse station since yesterday, before the
            // list opens.
            Db.Exec("update JY_WJZTX0 set SFZZJS='1',JSPTBZ='护士站',ANJSRQ=to_char(sysdate-1,'yyyyMMdd'),ANJSSJ='08:00:00' where ID0000=7002");
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            Ui.Run(() => Ui.Call(frm, "timerPacsWjz_Tick", null, EventArgs.Empty),
                Ui.On<FrmWJZJSCL>(l =>
                {
                    // The list holds 7001, 7002 and 7003. Ordering the ids makes the comparison
                    // independent of how the grid sorts them.
                    Assert.Equal(new[] { 7001, 7002, 7003 }, Tick(l, 7001, 7002).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["ID0000"].Value)).OrderBy(i => i).ToArray());
                    Ui.Call(l, "btnSave_Click", null, EventArgs.Empty);
                    Ui.Call(l, "BtnClose_Click", null, EventArgs.Empty);
                }),
                Ui.Msg("病人【陈国强】的危急值【左侧基底节区出血】，医生正在通过护士站接收中！"));
            // Because the batch stops at 7002, 7001 gets no receiver either.
            Assert.Equal("", Alert(7001, "ANJSR0"));
        }

        [Fact]
        public void Designating_another_doctor_notifies_model_1_after_refusing_an_early_report_time()
        {
            Receive(new[] { 7001, 7002 }, d =>
            {
                // Typing "lys" picks 李医生, which enables the confirm button.
                PickDoctor(Ui.Field<SelectBox>(d, "sel_zdclr"), "lys");
                Assert.True(Ui.Field<ButtonX>(d, "btn_Confirm").Enabled);
                DateTimeInput reported = Ui.Field<DateTimeInput>(d, "dt_xztyshbsj");
                // A report time an hour before now is earlier than the receipt, so the first
                // confirm is refused and 7001 still has no designated handler.
                reported.Value = DateTime.Now.AddHours(-1);
                Ui.Call(d, "btn_Confirm_Click", null, EventArgs.Empty);
                Assert.Equal("", Alert(7001, "ZDCLR0"));
                // A report time one minute ahead is accepted, and both alerts are designated to
                // 李医生.
                reported.Value = DateTime.Now.AddMinutes(1);
                Ui.Call(d, "btn_Confirm_Click", null, EventArgs.Empty);
            }, Ui.Msg("向处置医师汇报时间不能早于接收时间"), Ui.Msg("指定处治医师成功！"));

            foreach (int id in new[] { 7001, 7002 })
                Assert.Equal("1002|1001|0|1001", string.Join("|", Db.Query("select ZDCLR0,QRYS00,SFZZJS,ANJSR0 from JY_WJZTX0 where ID0000=" + id).Rows[0].ItemArray));
            string log = ServicesSince();
            Assert.Contains("MSH|^~\\&|EMR||PACS||", log);
            // The count of a text is the number of parts that splitting on it leaves, minus one.
            // Two NTE lines naming 李医生 means one HL7 message for each alert.
            Assert.Equal(2, log.Split(new[] { "NTE|1||指定处置医生:李医生" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("soap Criticalconfirmation", log);
            Assert.Contains("soap SynCrisisResponseInfo", log);
        }

        [Fact]
        public void Handling_myself_notifies_model_2_and_opens_the_record_editor_after_refusing_missing_handler_measures_and_another_receiver()
        {
            string editor = null;
            Receive(new[] { 7001, 7002 }, d =>
            {
                // The dialog opens on 7001, the first of the two alerts.
                Assert.Equal("7001", ((System.Data.DataRow)Ui.Field<TabControl>(d, "tab_WJZItem").SelectedTab.Tag)["ID0000"].ToString());
                // The presses below go with the messages listed after the action, in order: no
                // handler designated, missing handling measures, another doctor receiving it, and
                // finally success.
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
                Ui.Field<CheckBoxX>(d, "chk_brcl00").Checked = true;
                Ui.Field<ComboBoxEx>(d, "cmb_clyj").SelectedIndex = 1;
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
                Ui.Field<TextBox>(d, "txt_CLYJ00").Text = "静脉补钾，复查血钾";
                // Meanwhile 李医生 received it at his station: nothing is recorded for 张医生.
                Db.Exec("update JY_WJZTX0 set ANJSR0=1002 where ID0000=7001");
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
                Assert.Equal("0|0|", Alert(7001, "FLAG00") + "|" + Db.Scalar("select count(1) from ZS_YCLWJZ where WJZID0=7001") + "|" + Alert(7001, "ZDCLR0"));
                // With the receiver back to 1001, the fourth press succeeds.
                Db.Exec("update JY_WJZTX0 set ANJSR0=1001 where ID0000=7001");
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
            }, Ui.Msg("未指定处治医师!"), Ui.Msg("未填写处理措施！"), Ui.Msg("其他医师正在接收/处理"), Ui.Msg("处理成功!"), Ui.Msg("是否创建危急值病程？", DialogResult.Yes),
                Ui.On<FrmSelectRecordTemplate>(s =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(s, "grid");
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Ui.Call(s, "btnOk_Click", null, EventArgs.Empty);
                }),
                new Ui.Step { Name = "editor", Match = f => f.Visible && f.Text == "危急值病程", Act = f => { editor = f.Controls[0].Text; f.Close(); } });

            // After handling, 7001 has flag 1, the measure 立即处理, the typed opinion, and 1001 as
            // actual handler, designated handler and confirming doctor.
            Assert.Equal("1|立即处理|静脉补钾，复查血钾|1001|1001|1001", string.Join("|", Db.Query("select FLAG00,CLCS00,CLYJ00,SJCLR0,ZDCLR0,QRYS00 from JY_WJZTX0 where ID0000=7001").Rows[0].ItemArray));
            Assert.Equal("7001", Db.Scalar("select ZYID00 from ZS_YCLWJZ where WJZID0=7001").ToString());
            Assert.Contains("病人：7001", editor);
            Assert.Contains("模板：危急值病程记录（检查）", editor);
            string log = ServicesSince();
            // The notification first fetches a token, then sends a message naming the patient, the
            // value and the doctor; a JSON feedback carries the alert id and an HL7 NTE line names
            // the handler.
            Assert.Contains("GET /qywx/cgi-bin/gettoken", log);
            Assert.Contains("患者陈国强的危急值【血钾：2.1 mmol/L】已由张医生", log);
            Assert.Contains("\"feedbackId\": \"7001\"", log);
            Assert.Contains("NTE|1||处理医生:张医生", log);
        }

        [Fact]
        public void Handling_the_last_unassigned_alert_closes_the_dialog_while_the_patient_keeps_an_assigned_one()
        {
            // 7002 of the same patient is designated to 张医生, and ZS_QYWJZBCTX "N" means no
            // progress-note question follows, so only 7001 is ticked here.
            Db.Exec(DesignateToMe7002);
            Db.Param("ZS_QYWJZBCTX", "N");
            Receive(new[] { 7001 }, d =>
            {
                Ui.Field<CheckBoxX>(d, "chk_brcl00").Checked = true;
                Ui.Field<ComboBoxEx>(d, "cmb_clyj").SelectedIndex = 1;
                Ui.Field<TextBox>(d, "txt_CLYJ00").Text = "静脉补钾";
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
                // Handling the only unassigned alert closes the dialog with OK, even though 7002
                // is still open for this patient.
                Assert.Equal(DialogResult.OK, d.DialogResult);
            }, Ui.Msg("处理成功!"));
            // 7001 is handled (flag 1) while 7002 stays unhandled (flag 0).
            Assert.Equal("1|0", Alert(7001, "FLAG00") + "|" + Alert(7002, "FLAG00"));
        }

        [Fact]
        public void An_alert_designated_to_another_doctor_cannot_be_handled_here()
        {
            Db.Exec(DesignateToMe7002);
            string shown = null;
            Receive(new[] { 7001, 7002 }, d =>
            {
                PickDoctor(Ui.Field<SelectBox>(d, "sel_zdclr"), "lys");
                Ui.Field<DateTimeInput>(d, "dt_xztyshbsj").Value = DateTime.Now.AddMinutes(1);
                // Designating 李医生 reloads the dialog.
                Ui.Call(d, "btn_Confirm_Click", null, EventArgs.Empty);
                // The reloaded dialog shows 7001, now 李医生's, first.
                shown = ((System.Data.DataRow)Ui.Field<TabControl>(d, "tab_WJZItem").SelectedTab.Tag)["ID0000"] + "|" + Ui.Field<SelectBox>(d, "sel_zdclr").Text
                    + "|" + Ui.Field<ButtonX>(d, "BtnOk").Enabled + "|" + Ui.Field<TextBox>(d, "txt_CLYJ00").Enabled;
                Ui.Call(d, "btn_CloseForm_Click", null, EventArgs.Empty);
            }, Ui.Msg("指定处治医师成功！"));
            // 7001 now belongs to 李医生, so both the OK button and the opinion box are disabled.
            Assert.Equal("7001|李医生|False|False", shown);
            Assert.Equal("1002|0", Alert(7001, "ZDCLR0") + "|" + Alert(7001, "FLAG00"));
        }

        [Fact]
        public void Closing_unconfirmed_reverts_the_receipt_the_popup_reopens_the_list_and_none_left_restarts_the_timer()
        {
            // Closing the dialog without confirming anything reverts the receipt that saving the
            // list stamped.
            FrmMain frm = Receive(new[] { 7001, 7002 }, d => Ui.Call(d, "btn_CloseForm_Click", null, EventArgs.Empty));
            // "|0|" means receiver empty, received flag 0 and station empty.
            Assert.Equal("|0|", Alert(7001, "ANJSR0") + "|" + Alert(7001, "SFZZJS") + "|" + Alert(7001, "JSPTBZ"));
            FrmShowWJZMSG popup = Ui.Get(() => Application.OpenForms.OfType<FrmShowWJZMSG>().Single(b => b.Visible));
            // While the popup is shown, the alert timer stays stopped.
            Assert.False(Ui.Get(() => Ui.Field<Timer>(frm, "timerPacsWjz").Enabled));

            Ui.Run(() => Ui.Call(popup, "FrmShowWJZMSG_Click", null, EventArgs.Empty), Ui.On<FrmWJZJSCL>(l =>
            {
                // Clicking the popup reopens the list with three alerts.
                Assert.Equal(3, Ui.Field<DataGridView>(l, "dgvCrisisValue").Rows.Count);
                // Assigning every alert to 1002 happens before the list closes. After that, the
                // popup is disposed and the timer is running again.
                Db.Exec("update JY_WJZTX0 set ZDCLR0=1002");
                Ui.Call(l, "BtnClose_Click", null, EventArgs.Empty);
            }));
            Assert.True(popup.IsDisposed);
            Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<FrmShowWJZMSG>().ToArray()));
            Assert.True(Ui.Get(() => Ui.Field<Timer>(frm, "timerPacsWjz").Enabled));
        }

        [Fact]
        public void The_receive_item_assigns_the_picked_doctor_after_the_password()
        {
            FrmMain frm = MainWindowTests.Start("WJW001", "内科一病区");
            int rows = 0;
            Ui.Run(() => Ui.Call(frm, "timerPacsWjz_Tick", null, EventArgs.Empty),
                Ui.On<FrmWJZJSCL>(l =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(l, "dgvCrisisValue");
                    // The current cell is put on 7001's row, because the receive item works on
                    // that row rather than on ticked ones.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ID0000"].Value.ToString() == "7001").Cells["clmCNAME"];
                    Bar bar = Ui.Field<Bar>(l, "bar1");
                    Assert.Contains("接收", bar.Items.Cast<BaseItem>().Select(i => i.Text));
                    Ui.Call(l, "buttonItemWJZJS_Click", null, EventArgs.Empty);
                    rows = grid.Rows.Count;
                    Ui.Call(l, "BtnClose_Click", null, EventArgs.Empty);
                }),
                Ui.On<HandlerSelectForm>(h =>
                {
                    // "LYS" in capitals picks 李医生.
                    PickDoctor(Ui.Field<SelectBox>(h, "EdtTKYS"), "LYS");
                    // Password 999 is refused with a message; 123 is then accepted.
                    Ui.Field<TextBox>(h, "txtPassword").Text = "999";
                    Ui.Call(h, "BtnOk_Click", null, EventArgs.Empty);
                    Ui.Field<TextBox>(h, "txtPassword").Text = "123";
                    Ui.Call(h, "BtnOk_Click", null, EventArgs.Empty);
                }),
                Ui.Msg("密码错误！"));
            // The picked doctor becomes 7001's designated handler. Once the receive call returns,
            // the list shows two rows.
            Assert.Equal("1002", Alert(7001, "ZDCLR0"));
            Assert.Equal(2, rows);
        }

        [Fact]
        public void The_handling_opinion_dialog_refuses_a_wrong_password_then_records()
        {
            Db.Param("ZS_Observation", "X");
            // The login user is set directly instead of starting a main window, because the
            // handling form is opened on its own.
            SystemUtil.LoginUser = new DoctorHandler().GetDoctorByCardNumber("WJW001");
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = new CriticalValueResponseForm("70011").ShowDialog(),
                Ui.On<CriticalValueResponseForm>(c =>
                {
                    Ui.Field<TextBox>(c, "txtPassword").Text = "999";
                    Ui.Call(c, "BtnOk_Click", null, EventArgs.Empty);
                    Ui.Field<TextBox>(c, "txtPassword").Text = "123";
                    Ui.Field<TextBox>(c, "txt_clyj00").Text = "已通知上级医师";
                    Ui.Call(c, "BtnOk_Click", null, EventArgs.Empty);
                }),
                Ui.Msg("密码错误！"), Ui.Msg("处理成功!"));
            // The form closes with Yes once the record is saved after the wrong password.
            Assert.Equal(DialogResult.Yes, result);
            // Handling here writes flag 1, the measure 暂不处理, the opinion, and 1001 as both
            // designated and actual handler.
            Assert.Equal("1|暂不处理|已通知上级医师|1001|1001", string.Join("|", Db.Query("select FLAG00,CLCS00,CLYJ00,ZDCLR0,SJCLR0 from JY_WJZTX0 where ID0000=7001").Rows[0].ItemArray));
        }

        [Fact]
        public void Platform_mode_D_sends_through_the_MQ_SDK_and_a_url_through_PSServer()
        {
            Db.Param("ZS_YHWJZQRURL", "D");
            // The URL used for the second pair of sends is derived from ZS_JCPTURL by swapping the
            // path "/esb/hl7" for "/yh/WS01HttpService".
            string url = Db.Scalar("select VALUE0 from XT_XTCS00 where NAME00='ZS_JCPTURL'").ToString().Replace("/esb/hl7", "/yh/WS01HttpService");
            Receive(new[] { 7001, 7002 }, d =>
            {
                // The note contains "<" and "&" to check that it is escaped in the XML that gets
                // sent.
                Ui.Field<TextBox>(d, "txt_CLBZ00").Text = "K<3.0 & 复查";
                // Under mode D, both sends for 7001 and 7004 go through the MQ SDK and are written
                // to the program log.
                Ui.Call(d, "SendMessge", "7001", 1);
                Ui.Call(d, "SendMessge", "7004", 1);
                // With a URL in the parameter, the next two sends go to the web services instead.
                Db.Param("ZS_YHWJZQRURL", url);
                Ui.Call(d, "SendMessge", "7001", 2);
                Ui.Call(d, "SendMessge", "7004", 2);
                Ui.Call(d, "btn_CloseForm_Click", null, EventArgs.Empty);
            });
            string log = ProgramLogSince();
            Assert.Contains("MQ SDK stand-in: JYmessage", log);
            Assert.Contains("<CONFIRMER_NOTE>K&lt;3.0 &amp; 复查</CONFIRMER_NOTE><CRISIS_RESULT_ID>7001</CRISIS_RESULT_ID>", log);
            Assert.Contains("MQ SDK stand-in: JCmessage", log);
            Assert.Contains("<OrderNo>PS25011S08001</OrderNo>", log);
            string services = ServicesSince();
            Assert.Contains("soap YlzSynWjztxServiceService", services);
            // PSServer must be called exactly twice, once for each send made after the URL was
            // set.
            Assert.Equal(2, services.Split(new[] { "soap PSServer" }, StringSplitOptions.None).Length - 1);
            // The Fid appears escaped in the services log, as XML carried inside another message.
            Assert.Contains("&lt;Fid&gt;PS25011&lt;/Fid&gt;", services);
        }

        [Fact]
        public void With_the_order_screen_jump_handling_opens_the_orders_on_the_patient()
        {
            // With the jump to the order screen on and the progress-note question off, handling
            // goes straight to the orders.
            Db.Param("ZS_SFQYWJZCLTZYZJM", "Y");
            Db.Param("ZS_QYWJZBCTX", "N");
            FrmMain frm = Receive(new[] { 7003 }, d =>
            {
                // 7003 is already designated to 张医生, so the picker opens showing him.
                Assert.Equal("张医生", Ui.Field<SelectBox>(d, "sel_zdclr").Text);
                Ui.Field<ComboBoxEx>(d, "cmb_clyj").SelectedIndex = 2;
                Ui.Field<TextBox>(d, "txt_CLYJ00").Text = "已予静推葡萄糖";
                Ui.Call(d, "BtnOk_Click", null, EventArgs.Empty);
            }, Ui.Msg("处理成功!"));
            // The order entry screen opens as an MDI child of the main window, for 林秀英 and with
            // the alert id in its patient label.
            Form orders = Ui.Get(() => frm.MdiChildren.Single(c => c is Medical.Resident.PageDoctorAdviceMS.FrmMain));
            Assert.Equal("医嘱录入", orders.Text);
            Assert.Contains("林秀英", Ui.Get(() => Ui.Field<Label>(orders, "lblPatient").Text));
            Assert.Contains("危急值ID：7003", Ui.Get(() => Ui.Field<Label>(orders, "lblPatient").Text));
            Assert.Equal("1", Alert(7003, "FLAG00"));
        }
    }
}
