/*
 * Exercises FrmDeptSelect by calling its event handlers while the dialog is shown. Each test
 * checks the dialog result and the department stored in SystemUtil.CurrentDeptRight. The dialog is
 * built from an employee number (1001, 1002 or 1003), from a login name, or from a login name plus
 * a ready-made department list. Tests that read the stored department set it to null first, so
 * only this dialog's choice can fill it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Resident.Main;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>The department picker, through its own handlers.</summary>
    public class DeptSelectTests
    {
        /// <summary>
        /// result stays None unless ShowDialog returns. The steps act on the dialog while it is
        /// open.
        /// </summary>
        private static DialogResult Show(FrmDeptSelect dlg, params Ui.Step[] steps)
        {
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = dlg.ShowDialog(), steps);
            return result;
        }

        [Fact]
        public void A_user_with_several_departments_picks_one_with_the_login_button()
        {
            SystemUtil.CurrentDeptRight = null;
            FrmDeptSelect dlg = Ui.Get(() => new FrmDeptSelect(1001));
            DialogResult result = Show(dlg, Ui.On<FrmDeptSelect>(f =>
            {
                // User 1001 has two departments. Choosing index 1 in CmbDept and pressing OK takes
                // the second one.
                Assert.Equal(2, Ui.Field<ListBox>(f, "listDept").Items.Count);
                Ui.Field<ComboBoxEx>(f, "CmbDept").SelectedIndex = 1;
                Ui.Call(f, "BtnOk_Click", null, null);
            }));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("外科一病区", SystemUtil.CurrentDeptRight.DeptName);
            // The stored entry carries the name and Bmxz00 of the chosen department, not just its
            // ID.
            Assert.Equal("0", SystemUtil.CurrentDeptRight.Bmxz00);
        }

        [Fact]
        public void Double_click_and_Enter_in_the_combo_also_choose_but_other_keys_do_not()
        {
            SystemUtil.CurrentDeptRight = null;
            FrmDeptSelect dlg = Ui.Get(() => new FrmDeptSelect("WJW001"));
            // A double-click on the list accepts the current choice, which for WJW001 is
            // department 101.
            Assert.Equal(DialogResult.OK, Show(dlg, Ui.On<FrmDeptSelect>(f => Ui.Call(f, "listDept_MouseDoubleClick", null, null))));
            Assert.Equal(101, SystemUtil.CurrentDeptRight.DeptId);

            SystemUtil.CurrentDeptRight = null;
            var list = new List<DepartmentRightEntity> { new DepartmentRightEntity { DeptId = 101, DeptName = "内科一病区" }, new DepartmentRightEntity { DeptId = 102, DeptName = "外科一病区" } };
            // Here the two departments are passed in, and the combo choice decides which of them
            // is taken.
            dlg = Ui.Get(() => new FrmDeptSelect("WJW001", list));
            Assert.Equal(DialogResult.OK, Show(dlg, Ui.On<FrmDeptSelect>(f =>
            {
                // Browsing with an arrow key only moves the choice; Enter takes it.
                Ui.Field<ComboBoxEx>(f, "CmbDept").SelectedIndex = 1;
                Ui.Call(f, "CmbDept_KeyDown", null, new KeyEventArgs(Keys.Down));
                Assert.Equal(DialogResult.None, f.DialogResult);
                Ui.Call(f, "CmbDept_KeyDown", null, new KeyEventArgs(Keys.Enter));
            })));
            Assert.Equal(102, SystemUtil.CurrentDeptRight.DeptId);
        }

        [Fact]
        public void Close_cancels_and_nothing_chosen_is_refused()
        {
            FrmDeptSelect dlg = Ui.Get(() => new FrmDeptSelect(1001));
            DialogResult result = Show(dlg, Ui.On<FrmDeptSelect>(f =>
            {
                // SelectedIndex -1 leaves nothing chosen, so OK shows the choose-department
                // message and the dialog stays open for Cancel.
                Ui.Field<ComboBoxEx>(f, "CmbDept").SelectedIndex = -1;
                Ui.Call(f, "BtnOk_Click", null, null);
            }), Ui.Msg("请选择科室！"), Ui.On<FrmDeptSelect>(f => Ui.Call(f, "BtnCancel_Click", null, null)));
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void One_department_is_taken_at_once_and_none_is_refused()
        {
            SystemUtil.CurrentDeptRight = null;
            // User 1002 has a single department, so with no steps at all the dialog returns OK
            // with department 101.
            Assert.Equal(DialogResult.OK, Show(Ui.Get(() => new FrmDeptSelect(1002))));
            Assert.Equal(101, SystemUtil.CurrentDeptRight.DeptId);

            // User 1003 has no department, so the dialog shows the no-permission message and
            // returns Cancel.
            Assert.Equal(DialogResult.Cancel, Show(Ui.Get(() => new FrmDeptSelect(1003)), Ui.Msg("此用户没有电子病历科室权限！")));
        }
    }
}
