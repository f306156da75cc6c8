/*
 * Lets a user pick the department to log in under. A constructor gets the user's department rights
 * for the resident system, either from the role handler or from the caller, and binds that one
 * list to both the combo box and the list box. On load, a single department is taken at once, and
 * an empty list closes the form with a message. Confirming by button, Enter in the combo box or a
 * double-click in the list stores the selected entry in SystemUtil.CurrentDeptRight and sets
 * DialogResult to OK. Callers should read that value, or selectedDept, after the dialog returns
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Medical.Entity.Common;
using Medical.Common.Handler;
using Medical.Common.Util;

/*
* ==========================================================================
* 功能: 		选择登录科室界面
* ==========================================================================
*/
namespace Medical.Resident.Main
{
	public partial class FrmDeptSelect : System.Windows.Forms.Form
	{
        private int userId;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX BtnCancel;
        private DevComponents.DotNetBar.ButtonX BtnOk;
        private ListBox listDept;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CmbDept;

        /// <summary>
        /// Casts the combo box's current item, so it is null when nothing is selected. Because the
        /// list box shares the same data source, a pick made in the list shows up here too.
        /// </summary>
        public Medical.Entity.Common.DepartmentRightEntity selectedDept
        {
            get
            {
                return (Medical.Entity.Common.DepartmentRightEntity)CmbDept.SelectedItem;
            }
        }

        private string caption = "选择登录科室";

        /// <summary>
        /// Loads the departments by numeric user id. If the lookup throws, the error is shown and
        /// logged and the controls stay unbound, so the load handler then finds no items and closes
        /// with the no-rights message.
        /// </summary>
        public FrmDeptSelect( int userId )
        {
            InitializeComponent();

            try
            {
                this.userId = userId;
                RoleHandler roleHandler = new RoleHandler();
                List<Medical.Entity.Common.DepartmentRightEntity> deptList = roleHandler.GetUserDeptRightList(userId, MedicalSystemCode.SYS_RESIDENT);

                CmbDept.DisplayMember = "DeptName";
                CmbDept.ValueMember = "DeptId";
                // Both controls get the same list object, so in the form's binding context they
                // share one current position. Moving in either control moves the other, which is
                // what lets a double-click in the list box confirm through CmbDept.
                CmbDept.DataSource = deptList;

                listDept.DisplayMember = "DeptName";
                listDept.ValueMember = "DeptId";
                listDept.DataSource = deptList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// Works like the id constructor but looks up the rights by card number; this.userId is not
        /// set here.
        /// </summary>
        public FrmDeptSelect( string userCardNumber)
        {
            InitializeComponent();

            try
            {
                RoleHandler roleHandler = new RoleHandler();
                List<Medical.Entity.Common.DepartmentRightEntity> deptList = roleHandler.GetUserDeptRightList(userCardNumber,MedicalSystemCode.SYS_RESIDENT);

                CmbDept.DisplayMember = "DeptName";
                CmbDept.ValueMember = "DeptId";
                CmbDept.DataSource = deptList;
                listDept.DisplayMember = "DeptName";
                listDept.ValueMember = "DeptId";
                listDept.DataSource = deptList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// Binds a list the caller already fetched, with no lookup and no catch, so an exception
        /// here reaches the caller.
        /// </summary>
        public FrmDeptSelect(string userCardNumber, List<Medical.Entity.Common.DepartmentRightEntity> deptList)
        {
            InitializeComponent();

            CmbDept.DisplayMember = "DeptName";
            CmbDept.ValueMember = "DeptId";
            CmbDept.DataSource = deptList;
            listDept.DisplayMember = "DeptName";
            listDept.ValueMember = "DeptId";
            listDept.DataSource = deptList;
        }

        private void CmbDept_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter confirms; other keys, such as the arrows, just browse the departments.
                if (e.KeyCode == Keys.Enter)
                    BtnOk_Click(BtnOk,null);
            }
            catch ( Exception ex )
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
        }

		/// <summary>
		/// 确认选择科室
		/// </summary>
		private void BtnOk_Click(object sender, System.EventArgs e)
		{
            try
            {
                // SelectedIndex is -1 when the bound list is empty or nothing is selected; the
                // form then stays open.
                if (CmbDept.SelectedIndex == -1)
                {
                    MessageBox.Show("请选择科室！", caption, MessageBoxButtons.OK);
                    return;
                }

                // The global is written before DialogResult, so it is already set when a modal
                // ShowDialog call returns OK.
                SystemUtil.CurrentDeptRight = (Medical.Entity.Common.DepartmentRightEntity)CmbDept.SelectedItem;//设置登录科室信息
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
		}

		/// <summary>
		/// 取消选择，退出
		/// </summary>
		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch ( Exception ex )
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ex, "");
            }
		}


        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmDeptSelect_Load(object sender, EventArgs e)
        {
            //如果只有一个科室，则直接打开界面
            if (CmbDept.Items.Count == 1)
            {
                // With a single department, the bound combo has it selected as item 0, so it is
                // stored and the dialog ends with OK before the user sees any choice.
                SystemUtil.CurrentDeptRight = (Medical.Entity.Common.DepartmentRightEntity)CmbDept.SelectedItem;//设置登录科室信息
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (CmbDept.Items.Count == 0)
            {
                // Closing without setting DialogResult makes a modal ShowDialog caller get Cancel.
                MessageBox.Show("此用户没有电子病历科室权限！", caption, MessageBoxButtons.OK);
                this.Close();
            }
        }

        private void listDept_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // BtnOk_Click reads neither sender nor e, so nulls are passed.
            BtnOk_Click(null, null);
        }

    }
}
