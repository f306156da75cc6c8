/*
 * Tests of the infectious-disease report reminder. Each test resets the database, logs a doctor in
 * and stops the reminder timer that the login started, so a reminder appears only when the test
 * calls the tick handler itself. Tick answers the reminder with the handlers it is given, reads
 * its grid through Rows and then closes it. Tests check the listed rows and the CR_CRBDJ0 and
 * BQ_BRZDXX tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Medical.Resident.Infectious;
using Medical.Resident.Main;
using ModuleLib;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>传染病上报提醒: TimeCRB opens FrmDisplayCrbReport; 修改诊断, 传染病登记 and 退出 work from it.</summary>
    public class CrbReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a freshly reset
        /// database.
        /// </summary>
        public CrbReportTests()
        {
            Db.Reset();
        }

        /// <summary>Logs in to 内科一病区; the demo's ZS_CRBXXTSJG=1 has started TimeCRB, which is stopped here so that only the test ticks it.</summary>
        private static FrmMain Login(string card)
        {
            // Only WJW001 is given a ward; the other card logs in with null for it.
            FrmMain frm = MainWindowTests.StartWithTimers(card, card == "WJW001" ? "内科一病区" : null);
            Timer timer = Ui.Get(() => Ui.Field<Timer>(frm, "TimeCRB"));
            // The login must already have started TimeCRB with a one-minute interval (60000 ms);
            // stopping it afterwards keeps it from ticking during the test.
            Assert.True(Ui.Get(() => timer.Enabled));
            Assert.Equal(60000, timer.Interval);
            Ui.Run(timer.Stop);
            return frm;
        }

        private static string[] Rows(FrmDisplayCrbReport f)
        {
            // Each row becomes "name|disease|ICD code", for example "陈传一|肺结核|A15.0", so a whole
            // grid can be compared with one array.
            return Ui.Field<DataGridView>(f, "dgvList").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["colXM0000"].Value + "|" + r.Cells["colJBMC00"].Value + "|" + r.Cells["colICD900"].Value).ToArray();
        }

        /// <summary>Ticks TimeCRB as the timer would; <paramref name="onReport"/> runs in the reminder if it opens, which is then closed.</summary>
        private static bool Tick(FrmMain frm, Action<FrmDisplayCrbReport> onReport = null, params Ui.Step[] more)
        {
            bool opened = false;
            // step records that the reminder opened and runs onReport in it, then any extra steps
            // in more follow, and close shuts the reminder last.
            Ui.Step step = Ui.On<FrmDisplayCrbReport>(f => { opened = true; onReport?.Invoke(f); });
            Ui.Step close = Ui.On<FrmDisplayCrbReport>(f => f.Close());
            // Without onReport no steps are passed, so a reminder that opens is not answered, and
            // the check below then finds it still open.
            Ui.Run(() => Ui.Call(frm, "TimeCRB_Tick", null, EventArgs.Empty), onReport == null ? new Ui.Step[0] : new[] { step }.Concat(more).Concat(new[] { close }).ToArray());
            // The result is true if the step ran or if a reminder form is still open after the
            // tick.
            return opened || Application.OpenForms.OfType<FrmDisplayCrbReport>().Any();
        }

        [Fact]
        public void Timer_opens_the_reminder_with_the_unreported_infectious_diagnosis_only()
        {
            FrmMain frm = Login("WJW001");
            string[] rows = null;
            // Only the unreported infectious diagnosis, pulmonary tuberculosis with code A15.0,
            // may be listed.
            Assert.True(Tick(frm, f => rows = Rows(f)));
            Assert.Equal(new[] { "陈传一|肺结核|A15.0" }, rows);
        }

        [Fact]
        public void Registering_the_report_saves_the_card_links_the_diagnosis_and_ends_the_reminder()
        {
            FrmMain frm = Login("WJW001");
            string[] rows = null;
            // The card must open already filled with the patient and the disease name. The case
            // class is chosen before saving, because a card saved without one is refused (see the
            // last test).
            Ui.Step card = Ui.On<FrmInfectionChange>(c =>
            {
                Assert.Contains("陈传一", Ui.Field<Label>(c, "lblPatient").Text);
                Assert.Equal("肺结核", Ui.Field<TextBox>(c, "txtJBMC00").Text);
                Ui.Field<ComboBox>(c, "cmbBLFL00").SelectedItem = "确诊病例";
                Ui.Call(c, "btnSave_Click", null, EventArgs.Empty);
            });
            // Order of steps: the reminder's report button opens the card, the card is saved, and
            // then the success message is answered; the reminder's rows are read after that.
            Tick(frm, f => { Ui.Call(f, "btnReport_Click", null, EventArgs.Empty); rows = Rows(f); }, card, Ui.Msg("保存成功！"));
            Assert.Empty(rows);

            // Diagnosis 60001 is joined to the card of inpatient 60001, so that CRDJID can be
            // compared with the card's DJID00 below.
            var saved = Db.Query("select c.DJID00,c.ZYID00,c.JBMC00,c.ICD900,c.BLFL00,c.BGYS00,x.CRDJID from CR_CRBDJ0 c join BQ_BRZDXX x on x.ZDID00=60001 where c.ZYID00=60001").Rows[0];
            Assert.Equal("肺结核|A15.0|确诊病例|1001", saved["JBMC00"] + "|" + saved["ICD900"] + "|" + saved["BLFL00"] + "|" + saved["BGYS00"]);
            Assert.Equal(saved["DJID00"].ToString(), saved["CRDJID"].ToString());
            // Once the diagnosis is linked to a card, a new tick opens no reminder.
            Assert.False(Tick(frm));
        }

        [Fact]
        public void Editing_a_diagnosis_saves_it_and_the_reloaded_list_shows_it()
        {
            FrmMain frm = Login("WJW001");
            string[] rows = null;
            // Typing code A16.2 into the first row's code cell must fill in the matching diagnosis
            // name before the editor saves.
            Ui.Step edit = Ui.On<FrmDiagnoses>(d =>
            {
                DataGridView grid = Ui.Field<DataGridView>(d, "dgvZD");
                Assert.Equal(2, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells["colZDM000"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "A16.2";
                grid.EndEdit();
                Assert.Equal("肺结核，未经细菌学或组织学证实", grid.Rows[0].Cells["colZDMC00"].Value);
                Ui.Call(d, "btnSave_Click", null, EventArgs.Empty);
            });
            // The edit button first shows a message starting with "如果诊断无法修改", then the editor,
            // then the save message; the reminder reloads and shows the new name and code.
            Tick(frm, f => { Ui.Call(f, "btnEditZD_Click", null, EventArgs.Empty); rows = Rows(f); },
                Ui.Msg("如果诊断无法修改"), edit, Ui.Msg("保存成功！"));
            Assert.Equal(new[] { "陈传一|肺结核，未经细菌学或组织学证实|A16.2" }, rows);
            Assert.Equal("A16.2", Db.Scalar("select ZDM000 from BQ_BRZDXX where ZDID00=60001"));
        }

        [Fact]
        public void Exit_from_the_menu_with_rows_left_asks_and_closes_only_on_yes()
        {
            FrmMain frm = Login("WJW001");
            // exit is passed twice: the first "No" answer keeps the reminder open, so exit is
            // pressed again and the "Yes" answer closes it.
            Ui.Step exit = Ui.On<FrmDisplayCrbReport>(f => Ui.Call(f, "BtnClose_Click", null, EventArgs.Empty));
            MainWindowTests.Click(frm, MainWindowTests.MenuItem(frm, "病历", "传染病上报提醒"),
                exit, Ui.Msg("还有传染病未上报，是否退出操作？", DialogResult.No),
                exit, Ui.Msg("还有传染病未上报，是否退出操作？", DialogResult.Yes));
            Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<FrmDisplayCrbReport>().ToArray()));
        }

        [Fact]
        public void A_doctor_in_no_group_gets_no_reminder_and_an_empty_list_that_exit_closes_at_once()
        {
            // WJW002 is logged in without a ward; for this doctor a tick leaves no reminder open.
            FrmMain frm = Login("WJW002");
            Assert.False(Tick(frm));
            // The reminder is opened directly here; with an empty list, exit closes it without
            // asking, so no message step follows.
            Ui.Run(() => { using (var f = new FrmDisplayCrbReport()) f.ShowDialog(); }, Ui.On<FrmDisplayCrbReport>(f =>
            {
                Assert.Empty(Rows(f));
                Ui.Call(f, "BtnClose_Click", null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void The_card_wants_a_case_class_and_the_editor_a_diagnosis_name()
        {
            Login("WJW001");
            var patient = new Medical.Common.Handler.InpatientHandler().GetBasyInpatientByInHospitalId(60001);
            // Saving a card without a case class is refused with a message, and the card is then
            // closed.
            Ui.Run(() => { using (var c = new FrmInfectionChange("60001", "0", "肺结核", "A15.0", false, true) { inpatientEntity = patient }) c.ShowDialog(); },
                Ui.On<FrmInfectionChange>(c => Ui.Call(c, "btnSave_Click", null, EventArgs.Empty)), Ui.Msg("请选择病例分类！"),
                Ui.On<FrmInfectionChange>(c => c.Close()));
            Ui.Run(() => ResidentDiagnosesCreator.Instance.ShowFrmDiagnoses_TY(patient, "0", "0", "N"),
                Ui.On<FrmDiagnoses>(d =>
                {
                    // Clearing the first diagnosis name makes saving fail with a message.
                    Ui.Field<DataGridView>(d, "dgvZD").Rows[0].Cells["colZDMC00"].Value = "";
                    Ui.Call(d, "btnSave_Click", null, EventArgs.Empty);
                }), Ui.Msg("诊断名称不能为空！"), Ui.On<FrmDiagnoses>(d => d.Close()));
            // Neither refusal may write anything: no card exists for inpatient 60001 and the
            // diagnosis keeps its name.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(1) from CR_CRBDJ0 where ZYID00=60001")));
            Assert.Equal("肺结核", Db.Scalar("select ZDMC00 from BQ_BRZDXX where ZDID00=60001"));
        }
    }
}
