/*
 * Shows the critical-value alerts from examinations for the current department or the logged-in
 * doctor, and records a handling note for each one. On Load, only when system parameter
 * ZS_PTQYPACS is "Y", it queries view VW_ZS_WJZTX0_ZYDZBL, binds the rows to the grid, and closes
 * itself if there are none. Save runs SaveData, which requires a note on every row and a
 * confirmation in FrmUserConfirm. It then calls wjzqr, which writes every row inside one database
 * transaction and, when the parameter allows, sends each row to PACS through the ESB service. The
 * form's DialogResult becomes OK only when SaveData returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Resident.SystemLocked;
using com.obvivio.his.model.emr.dto;
using System.Data;
using System.Collections;

namespace Medical.Resident.Main
{
    /// <summary>
    /// 检查危急值临床处理
    /// </summary>
    public class FrmPacsCrisisValue : Form
    {
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem BtnClose;
        private DevComponents.DotNetBar.LabelItem lblShow;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvCrisisValue1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn kdrqsj;
        private System.Windows.Forms.DataGridViewTextBoxColumn brxm00;
        private System.Windows.Forms.DataGridViewTextBoxColumn zyh000;
        private System.Windows.Forms.DataGridViewTextBoxColumn zlxmjc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zy0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn kdysxm;
        /// <summary>
        /// The handling-note column has no DataPropertyName, so it is not bound to the query. Its
        /// cells start empty and hold only what the user types, and SaveData and wjzqr read them by
        /// the name clyj00.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clyj00;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_brid00;
        /// <summary>
        /// Hidden column bound to yjdjh0, the record key. wjzqr passes it through long.Parse, so an
        /// empty or non-numeric value throws and rolls back the whole save.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_yjdjh0;
        private System.Windows.Forms.DataGridViewTextBoxColumn id0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn flag00;

        #region 构造函数和析构函数

        public FrmPacsCrisisValue()
        {
            InitializeComponent();
        }

        private void FrmPacsCrisisValue_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid stays hidden unless the parameter check passes, so with the parameter
                // off the form opens showing only the toolbar.
                this.dgvCrisisValue1.Visible = false;
                // 判断是否启用先判断，直接访问数据库表
                if (SystemUtil.GetSystemParameter("ZS_PTQYPACS") == "Y")
                {
                    StringBuilder strSQL = new StringBuilder();
                    strSQL.Append("select * from VW_ZS_WJZTX0_ZYDZBL");
                    // A row matches if either its ordering department is the current department or
                    // its ordering doctor is the logged-in user. Both ids are appended to the SQL
                    // text as they are.
                    strSQL.Append(" where XMLX00='1' and (kdksbh = ").Append(SystemUtil.CurrentDeptRight.DeptId);
                    strSQL.Append(" OR kdys00 = ").Append(SystemUtil.LoginUser.UserId).Append(")");
                    this.dgvCrisisValue1.Visible = true;
                    this.dgvCrisisValue1.AutoGenerateColumns = false;
                    
                    DataTable dtbl = OracleDataAccess.ExecuteDataSet(strSQL.ToString()).Tables[0];

                    // An empty result closes the form as soon as Load has returned, so it shuts
                    // without any prompt.
                    if (dtbl.Rows.Count <= 0)
                    {
                        //如果没有危急值则退出这个窗口
                        this.BeginInvoke(new MethodInvoker(this.Close));
                    }

                    this.dgvCrisisValue1.AutoGenerateColumns = false;
                    this.dgvCrisisValue1.DataSource = dtbl;
                    if (dtbl.Rows.Count <= 0)
                    {
                        //如果没有危急值则退出这个窗口
                        this.BeginInvoke(new MethodInvoker(this.Close));
                    }
                }
            }
            catch (Exception ex)
            {
                // On a query failure the error is logged and shown, and the form stays open.
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 控件的事件处理

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveData())
                {
                    // When the form was opened with ShowDialog, setting DialogResult closes it and
                    // returns OK to the caller. A false result leaves the form open so the missing
                    // note can be filled in.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so a ShowDialog caller gets Cancel rather than OK.
            this.Close();
        }

        #endregion

        #region 私有方法（Save）
        /// <summary>
        /// 保存处理意见
        /// </summary>
        private bool SaveData()
        {
            // Commits the cell still being edited so the note just typed is in Value below.
            // Without this call, the last note typed would read as empty.
            this.dgvCrisisValue1.EndEdit();
            string clyj = "";
            string zlxmjc = "";
            bool bRet = true;
            try
            {
                foreach (DataGridViewRow dr in this.dgvCrisisValue1.Rows)
                {
                    //获得处理意见
                    clyj = Convert.ToString(dr.Cells["clyj00"].Value);
                    //获得检查项目名称  “zlxmjc”
                    zlxmjc = dr.Cells["zlxmjc"].Value.ToString();

                    // The loop stops at the first row whose note is blank or whitespace, selects
                    // that cell and returns false. For example, with three rows and row 2 blank,
                    // the message names row 2's item and nothing is written.
                    if (clyj.Trim() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("当前病人：" + zlxmjc + " 处理意见未填写！", "危急值临床确认", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dr.Cells["clyj00"].Selected = true;
                        bRet = false;
                        break;
                    }
                }

                if (bRet)
                {
                    // Writing happens only if this dialog returns OK; any other result makes
                    // SaveData return false. If wjzqr throws, the catch below also returns false.
                    FrmUserConfirm frmUserConfirm = new FrmUserConfirm();
                    DialogResult dret = frmUserConfirm.ShowDialog();
                    frmUserConfirm.Dispose();
                    if (dret == DialogResult.OK)
                    {
                        //更新危急值处理意见
                        wjzqr();
                    }
                    else
                    {
                        bRet = false;
                    }
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRet;
        }

        /// <summary>
        /// 危急值确认
        /// </summary>
        private void wjzqr()
        {
            // Every row is updated inside one transaction. Commit runs only after all rows and
            // their PACS messages have gone through; any exception rolls back the row updates and
            // passes the exception up to SaveData.
            try
            {
                OracleDataAccess.BeginTransaction();
                StringBuilder strbuilder = new StringBuilder();
                foreach (DataGridViewRow dr in this.dgvCrisisValue1.Rows)
                {
                    string clyj = "";
                    //拿到现有的记录
                    string m_yjdjh = Convert.ToString(dr.Cells["m_yjdjh0"].Value);
                    clyj = Convert.ToString(dr.Cells["clyj00"].Value);
                    Jy_wjztx0DTO info = new Jy_wjztx0DTO();
                    // Date and time are stored separately, as yyyyMMdd and HH:mm:ss, along with
                    // the current user, the note and flag "1", against key yjdjh0 in jy_wjztx0.
                    info.Qrrq00 = DateTime.Now.ToString("yyyyMMdd");
                    info.Qrsj00 = DateTime.Now.ToString("HH:mm:ss");
                    info.Qrys00 = SystemUtil.LoginUser.UserId;
                    info.Yjdjh0 = long.Parse(m_yjdjh);
                    info.Qrbz00 = clyj;
                    info.Flag00 = "1";
                    SqlUtil.Update(info, "jy_wjztx0", "yjdjh0");//更改标记
                    if (SystemUtil.GetSystemParameter("ZS_PTQYPACS", "Y") == "Y")
                    {
                        // The builder is reused for each row, so clearing it keeps each message to
                        // this row only.
                        strbuilder.Length = 0;
                        string cpms = string.Empty;
                        // The first cell returned by the database function for this key, followed
                        // by the note, forms the message body. If no row comes back, the message
                        // carries only the header.
                        string sqlPC = "select SP_ZS_PACSWJZ_ZYDZBL(" + m_yjdjh + ") from dual";
                        DataTable dtblCPMS = OracleDataAccess.ExecuteDataSet(sqlPC).Tables[0];
                        if (dtblCPMS != null && dtblCPMS.Rows.Count > 0)
                        {
                            cpms = dtblCPMS.Rows[0][0].ToString() + clyj;
                        }
                        // Builds an HL7 v2 MSH header from ZYEMR to PACS. It holds a millisecond
                        // timestamp, type PPR^PC2^PPR_PC1, a control id made of
                        // "Examine_Critical_Confirm-" plus the timestamp without its dot, and
                        // version 2.7, then a newline before the body.
                        strbuilder.Append("MSH|^~\\&|" + "ZYEMR" + "||" + "PACS" + "||");
                        strbuilder.Append(DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        strbuilder.Append("|T|PPR^PC2^PPR_PC1");
                        strbuilder.Append("|Examine_Critical_Confirm-" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        strbuilder.Append("|P|2.7\n");
                        strbuilder.Append(cpms);
                        // The endpoint address comes from system parameter ZS_JCPTURL.
                        ESBModule.EsbService.Examine_Critical_Confirm(SystemUtil.GetSystemParameter("ZS_JCPTURL", "Y"), strbuilder.ToString());
                    }
                }
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                //数据库事物回滚
                OracleDataAccess.Rollback();
                // The exception reaches SaveData, which logs it, shows it and returns false.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 创建窗体句柄，解决窗体非正常关闭问题
        /// </summary>
        protected override void CreateHandle()
        {
            // Acts only when no handle exists yet. A failure in base.CreateHandle is shown in a
            // message box rather than thrown, and if there is still no handle afterwards,
            // RecreateHandle makes another attempt.
            if (!this.IsHandleCreated)
            {
                try
                {
                    // Create the handle.
                    base.CreateHandle();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "创建新句柄");
                }
                finally
                {
                    // Confirm that the handle was created.
                    if (!this.IsHandleCreated)
                    {
                        // Handle the error.
                        this.RecreateHandle();
                    }
                }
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
        /// Grid columns are bound through DataPropertyName to the view's columns; for example
        /// kdrqsj shows bjrq00 and zyh000 shows zyhghh. The hidden columns carry the keys used when
        /// saving, and the Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.BtnClose = new DevComponents.DotNetBar.ButtonItem();
            this.lblShow = new DevComponents.DotNetBar.LabelItem();
            this.dgvCrisisValue1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.kdrqsj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brxm00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zyh000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zlxmjc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zy0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kdysxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clyj00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_brid00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_yjdjh0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flag00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSave,
            this.BtnClose,
            this.lblShow});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.ToolBar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.bar1.Size = new System.Drawing.Size(1016, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 15;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.btnSave.Image = global::Medical.Resident.Main.Properties.Resources.save;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.AlwaysVisible;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.None;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.List;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.BtnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BtnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.BtnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.BtnClose.Image = global::Medical.Resident.Main.Properties.Resources.exit;
            this.BtnClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BtnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.BtnClose.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.BtnClose.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.AlwaysVisible;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.None;
            this.BtnClose.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.BtnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.BtnClose.PopupType = DevComponents.DotNetBar.ePopupType.List;
            this.BtnClose.Text = "退出(&X)";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblShow
            // 
            this.lblShow.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.lblShow.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.lblShow.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.lblShow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.lblShow.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.lblShow.Name = "lblShow";
            this.lblShow.Text = "(请填写临床处理意见然后保存)";
            this.lblShow.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblShow.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.lblShow.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // dgvCrisisValue1
            // 
            this.dgvCrisisValue1.AllowUserToAddRows = false;
            this.dgvCrisisValue1.AllowUserToDeleteRows = false;
            this.dgvCrisisValue1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCrisisValue1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kdrqsj,
            this.brxm00,
            this.zyh000,
            this.zlxmjc,
            this.zy0000,
            this.kdysxm,
            this.clyj00,
            this.m_brid00,
            this.m_yjdjh0,
            this.id0000,
            this.flag00});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrisisValue1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCrisisValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCrisisValue1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvCrisisValue1.Location = new System.Drawing.Point(0, 26);
            this.dgvCrisisValue1.Name = "dgvCrisisValue1";
            this.dgvCrisisValue1.RowHeadersWidth = 10;
            this.dgvCrisisValue1.RowTemplate.Height = 23;
            this.dgvCrisisValue1.Size = new System.Drawing.Size(1016, 343);
            this.dgvCrisisValue1.TabIndex = 17;
            // 
            // kdrqsj
            // 
            this.kdrqsj.DataPropertyName = "bjrq00";
            this.kdrqsj.HeaderText = "报警日期";
            this.kdrqsj.Name = "kdrqsj";
            this.kdrqsj.ReadOnly = true;
            this.kdrqsj.Width = 120;
            // 
            // brxm00
            // 
            this.brxm00.DataPropertyName = "brxm00";
            this.brxm00.HeaderText = "姓名";
            this.brxm00.Name = "brxm00";
            this.brxm00.ReadOnly = true;
            this.brxm00.Width = 80;
            // 
            // zyh000
            // 
            this.zyh000.DataPropertyName = "zyhghh";
            this.zyh000.HeaderText = "住院号";
            this.zyh000.Name = "zyh000";
            this.zyh000.Width = 80;
            // 
            // zlxmjc
            // 
            this.zlxmjc.DataPropertyName = "zlxmjc";
            this.zlxmjc.HeaderText = "项目";
            this.zlxmjc.Name = "zlxmjc";
            this.zlxmjc.ReadOnly = true;
            this.zlxmjc.Width = 200;
            // 
            // zy0000
            // 
            this.zy0000.DataPropertyName = "zy0000";
            this.zy0000.HeaderText = "内容";
            this.zy0000.Name = "zy0000";
            this.zy0000.ReadOnly = true;
            this.zy0000.Width = 250;
            // 
            // kdysxm
            // 
            this.kdysxm.DataPropertyName = "kdysxm";
            this.kdysxm.HeaderText = "开单医生";
            this.kdysxm.Name = "kdysxm";
            this.kdysxm.Visible = false;
            // 
            // clyj00
            // 
            this.clyj00.HeaderText = "处理意见";
            this.clyj00.Name = "clyj00";
            this.clyj00.Width = 200;
            // 
            // m_brid00
            // 
            this.m_brid00.DataPropertyName = "brid00";
            this.m_brid00.HeaderText = "brid00";
            this.m_brid00.Name = "m_brid00";
            this.m_brid00.Visible = false;
            // 
            // m_yjdjh0
            // 
            this.m_yjdjh0.DataPropertyName = "yjdjh0";
            this.m_yjdjh0.HeaderText = "yjdjh0";
            this.m_yjdjh0.Name = "m_yjdjh0";
            this.m_yjdjh0.Visible = false;
            // 
            // id0000
            // 
            this.id0000.DataPropertyName = "id0000";
            this.id0000.HeaderText = "id0000";
            this.id0000.Name = "id0000";
            this.id0000.Visible = false;
            // 
            // flag00
            // 
            this.flag00.DataPropertyName = "flag00";
            this.flag00.HeaderText = "flag00";
            this.flag00.Name = "flag00";
            this.flag00.Visible = false;
            // 
            // FrmPacsCrisisValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 369);
            this.Controls.Add(this.dgvCrisisValue1);
            this.Controls.Add(this.bar1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimizeBox = false;
            this.Name = "FrmPacsCrisisValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查危急值临床确认";
            this.Load += new System.EventHandler(this.FrmPacsCrisisValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
