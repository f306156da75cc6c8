/*
 * Shows a list of patients who have a diagnosis flagged in XT_ICD900 (SFCRB0 not '0') with no
 * CRDJID link, limited to the logged-in user's doctor groups and the current department. LoadData
 * runs two queries: the first collects the user's YSZID0 values, and the second uses them to fill
 * dgvList. The two toolbar actions take the selected row's ZYID00, open another form for that
 * patient, and then call LoadData again so handled rows drop out. Closing asks for confirmation
 * while any rows remain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Resident.Infectious;
using ModuleLib;

namespace Medical.Resident.Main
{
    /// <summary>
    /// 传染病上报提醒
    /// </summary>
    public class FrmDisplayCrbReport : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Filled by LoadData. Its Rows.Count decides whether BtnClose_Click asks before closing.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvList;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnEditZD;
        private DevComponents.DotNetBar.ButtonItem btnReport;
        private DevComponents.DotNetBar.ButtonItem BtnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXM0000;
        /// <summary>
        /// Hidden column, but both action handlers read the selected row's ZYID00 from it by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colZYID00;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZYH000;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJBMC00;
        private System.Windows.Forms.DataGridViewTextBoxColumn colICD900;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYSZID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYSZMC0;
        private System.ComponentModel.IContainer components = null;

        public FrmDisplayCrbReport()

        {
            InitializeComponent();
        }

        /// <summary>
        /// Public and repeatable. It is called on Load and after each toolbar action, and each call
        /// replaces the grid's DataSource with a fresh table.
        /// </summary>
        public void LoadData()
        {
            // Returns the YSZID0 values of groups where YSBH00 equals the login user id and both
            // status columns are '2'.
            string sqlStr = string.Format(@"select a.YSZID0 from ZS_YSZ000 a
                        join ZS_YSZMX0 b on a.YSZID0 = b.YSZID0 where YSBH00 = {0} and a.YSZZT0 = '2' and b.YSZT00 = '2'", SystemUtil.LoginUser.UserId);
            DataTable dtr = OracleDataAccess.ExecuteDataSet(sqlStr).Tables[0];
            string strYszs = "";
            if (dtr != null)
            {
                foreach (DataRow dr in dtr.Rows)
                {
                    // Builds a comma list for the SQL IN clause. For example, ids 5 and 7 give
                    // "5,7,", which TrimEnd turns into "5,7".
                    strYszs = strYszs + dr["YSZID0"]?.ToString() + ",";
                }
                strYszs = strYszs.TrimEnd(',');
            }
            if (string.IsNullOrEmpty(strYszs))
            {
                // With no groups the list would be empty and "in ()" would not parse. "in (null)"
                // parses and matches no row, so the grid is simply empty.
                strYszs = "null";
            }
            // The GROUP BY over every selected column collapses identical rows that the joins can
            // produce. This leaves one grid row per patient, diagnosis and group.
            sqlStr = string.Format(@"select ZYH000,ZYID00,XM0000,JBMC00,ICD900,YSZID0,YSZMC0 from (
                        select a.ZYH000,a.ZYID00,a.XM0000,y.JBMC00,y.ICD900,a.YSZID0,z.YSZMC0 FROM  
                        ZY_BRXXB0 a
                        join BQ_BRZDXX x on  a.ZYID00 = x.ZYID00
                        join XT_ICD900 y on  x.ZDM000 = y.ICD900 and x.ZDMC00 = y.JBMC00
                        join ZS_YSZ000 z on  a.YSZID0 = z.YSZID0
                        left join CR_CRBDJ0 c on x.CRDJID = c.DJID00
                        WHERE y.SFCRB0 <> '0' and (a.BRZT00 like '1%' or a.BRZT00 like '2%' or a.BRZT00 like '3%') and x.CRDJID is null and a.YSZID0 in ({0})
                        and a.DQKS00 = {1}
                        and not exists (select 1 from CR_CRBDJ0 j where j.JBMC00 = x.ZDMC00 and j.ZYID00 = a.ZYID00 and x.CRDJID = j.DJID00)) 
						 group by 
                        ZYH000,ZYID00,XM0000,JBMC00,ICD900,YSZID0,YSZMC0", strYszs,SystemUtil.CurrentDeptRight.DeptId);
            DataTable dt = OracleDataAccess.ExecuteDataSet(sqlStr).Tables[0];
            // Grid columns pick their values by DataPropertyName, so the selected column names
            // must match those properties.
            dgvList.DataSource = dt;
        }

        private void FrmDisplayCrbReport_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnEditZD_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (dgvList.CurrentRow == null) return;
            string zyid = dgvList.CurrentRow.Cells["colZYID00"].Value?.ToString() ?? "";
            InpatientHandler inpatientHandler = new InpatientHandler();
            InpatientEntity inpatientEntity = inpatientHandler.GetBasyInpatientByInHospitalId(Convert.ToInt32(zyid));
            MessageBox.Show("如果诊断无法修改，请先退回病历或者病案提交，再进行诊断修改！");
            ResidentDiagnosesCreator.Instance.ShowFrmDiagnoses_TY(inpatientEntity, "0", "0", "N");
            // Reloads once the diagnosis call returns, so a diagnosis that no longer matches drops
            // off the list.
            LoadData();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            if (dgvList.CurrentRow == null) return;
            string zyid = dgvList.CurrentRow.Cells["colZYID00"].Value?.ToString() ?? "";
            InpatientHandler inpatientHandler = new InpatientHandler();
            InpatientEntity inpatientEntity = inpatientHandler.GetBasyInpatientByInHospitalId(Convert.ToInt32(zyid));
            string crbName = dgvList.CurrentRow.Cells["colJBMC00"].Value?.ToString() ?? "";
            string icd = dgvList.CurrentRow.Cells["colICD900"].Value?.ToString() ?? "";
            FrmInfectionChange infectionChange = new FrmInfectionChange(inpatientEntity.InHospitalId.ToString(), "0", crbName, icd, false, true);
            infectionChange.inpatientEntity = inpatientEntity;
            // ShowDialog blocks until the registration form closes. LoadData then runs against the
            // updated data.
            infectionChange.ShowDialog();
            LoadData();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so Rows.Count holds only rows loaded by the query.
            if (dgvList.Rows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("还有传染病未上报，是否退出操作？","提醒", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Setting DialogResult on a form shown with ShowDialog closes it and returns
                    // Yes to the caller. Answering No leaves the form open.
                    this.DialogResult = DialogResult.Yes;
                }
            }
            else
            {
                // Nothing left to report: the form closes without asking.
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toolbar buttons are wired to the handlers above, and each grid
        /// column is bound to a query column through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnEditZD = new DevComponents.DotNetBar.ButtonItem();
            this.btnReport = new DevComponents.DotNetBar.ButtonItem();
            this.BtnClose = new DevComponents.DotNetBar.ButtonItem();
            this.dgvList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colXM0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZYID00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZYH000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJBMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colICD900 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYSZID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYSZMC0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 27);
            this.panel1.TabIndex = 0;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditZD,
            this.btnReport,
            this.BtnClose});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
            this.bar1.Size = new System.Drawing.Size(692, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 17;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnEditZD
            // 
            this.btnEditZD.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnEditZD.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditZD.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEditZD.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnEditZD.Image = global::Medical.Resident.Main.Properties.Resources.save;
            this.btnEditZD.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnEditZD.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnEditZD.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnEditZD.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnEditZD.Name = "btnEditZD";
            this.btnEditZD.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnEditZD.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnEditZD.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnEditZD.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnEditZD.Text = "修改诊断";
            this.btnEditZD.Click += new System.EventHandler(this.btnEditZD_Click);
            // 
            // btnReport
            // 
            this.btnReport.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReport.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnReport.Image = global::Medical.Resident.Main.Properties.Resources.save;
            this.btnReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnReport.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnReport.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnReport.Name = "btnReport";
            this.btnReport.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnReport.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnReport.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnReport.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnReport.Text = "传染病登记";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.BtnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BtnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BtnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.BtnClose.Image = global::Medical.Resident.Main.Properties.Resources.exit;
            this.BtnClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BtnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.BtnClose.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.BtnClose.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.BtnClose.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.BtnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.BtnClose.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.BtnClose.Text = "退出(&X)";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXM0000,
            this.colZYID00,
            this.colZYH000,
            this.colJBMC00,
            this.colICD900,
            this.colYSZID0,
            this.colYSZMC0});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvList.Location = new System.Drawing.Point(0, 27);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersWidth = 10;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.Size = new System.Drawing.Size(692, 348);
            this.dgvList.TabIndex = 19;
            // 
            // colXM0000
            // 
            this.colXM0000.DataPropertyName = "XM0000";
            this.colXM0000.HeaderText = "患者姓名";
            this.colXM0000.Name = "colXM0000";
            this.colXM0000.ReadOnly = true;
            this.colXM0000.Width = 80;
            // 
            // colZYID00
            // 
            this.colZYID00.DataPropertyName = "ZYID00";
            this.colZYID00.HeaderText = "住院ID";
            this.colZYID00.Name = "colZYID00";
            this.colZYID00.ReadOnly = true;
            this.colZYID00.Visible = false;
            // 
            // colZYH000
            // 
            this.colZYH000.DataPropertyName = "ZYH000";
            this.colZYH000.HeaderText = "住院号";
            this.colZYH000.Name = "colZYH000";
            this.colZYH000.ReadOnly = true;
            this.colZYH000.Width = 80;
            // 
            // colJBMC00
            // 
            this.colJBMC00.DataPropertyName = "JBMC00";
            this.colJBMC00.HeaderText = "传染病诊断";
            this.colJBMC00.Name = "colJBMC00";
            this.colJBMC00.ReadOnly = true;
            this.colJBMC00.Width = 200;
            // 
            // colICD900
            // 
            this.colICD900.DataPropertyName = "ICD900";
            this.colICD900.HeaderText = "ICD9";
            this.colICD900.Name = "colICD900";
            this.colICD900.ReadOnly = true;
            // 
            // colYSZID0
            // 
            this.colYSZID0.DataPropertyName = "YSZID0";
            this.colYSZID0.HeaderText = "所在医生组ID";
            this.colYSZID0.Name = "colYSZID0";
            this.colYSZID0.ReadOnly = true;
            this.colYSZID0.Visible = false;
            // 
            // colYSZMC0
            // 
            this.colYSZMC0.DataPropertyName = "YSZMC0";
            this.colYSZMC0.HeaderText = "所在医生组";
            this.colYSZMC0.Name = "colYSZMC0";
            this.colYSZMC0.ReadOnly = true;
            // 
            // FrmDisplayCrbReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 375);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panel1);
            this.Name = "FrmDisplayCrbReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "传染病上报提醒";
            this.Load += new System.EventHandler(this.FrmDisplayCrbReport_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
