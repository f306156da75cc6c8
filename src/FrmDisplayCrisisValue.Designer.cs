namespace Medical.Resident.Main
{
    partial class FrmDisplayCrisisValue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.BtnClose = new DevComponents.DotNetBar.ButtonItem();
            this.lblShow = new DevComponents.DotNetBar.LabelItem();
            this.dgvCrisisValue = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmCNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPATNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCWH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSAMPLENO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JLRQ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCHECKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JLSJ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLCYJ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmtel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DOCTORNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Jyywid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Yjdjh0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue)).BeginInit();
            this.SuspendLayout();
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
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSave,
            this.BtnClose,
            this.lblShow});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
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
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSave.Image = global::Medical.Resident.Main.Properties.Resources.save;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSave.Text = "确认";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.BtnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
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
            // dgvCrisisValue
            // 
            this.dgvCrisisValue.AllowUserToAddRows = false;
            this.dgvCrisisValue.AllowUserToDeleteRows = false;
            this.dgvCrisisValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCrisisValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCNAME,
            this.clmPATNO,
            this.clmCWH,
            this.clmSAMPLENO,
            this.clmSERIALNO,
            this.JLRQ00,
            this.clmCHECKER,
            this.JLSJ00,
            this.Column1,
            this.单位,
            this.Column2,
            this.Column3,
            this.clmLCYJ00,
            this.clmtel,
            this.DOCTORNAME,
            this.Jyywid,
            this.Yjdjh0});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrisisValue.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCrisisValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCrisisValue.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvCrisisValue.Location = new System.Drawing.Point(0, 26);
            this.dgvCrisisValue.Name = "dgvCrisisValue";
            this.dgvCrisisValue.RowHeadersWidth = 10;
            this.dgvCrisisValue.RowTemplate.Height = 23;
            this.dgvCrisisValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCrisisValue.Size = new System.Drawing.Size(1016, 343);
            this.dgvCrisisValue.TabIndex = 16;
            this.dgvCrisisValue.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCrisisValue_CellValidated);
            // 
            // clmCNAME
            // 
            this.clmCNAME.DataPropertyName = "CNAME";
            this.clmCNAME.HeaderText = "病人姓名";
            this.clmCNAME.Name = "clmCNAME";
            this.clmCNAME.ReadOnly = true;
            this.clmCNAME.Width = 80;
            // 
            // clmPATNO
            // 
            this.clmPATNO.DataPropertyName = "PATNO";
            this.clmPATNO.HeaderText = "病历号";
            this.clmPATNO.Name = "clmPATNO";
            this.clmPATNO.ReadOnly = true;
            this.clmPATNO.Width = 80;
            // 
            // clmCWH
            // 
            this.clmCWH.DataPropertyName = "CWH000";
            this.clmCWH.HeaderText = "床位号";
            this.clmCWH.Name = "clmCWH";
            this.clmCWH.ReadOnly = true;
            // 
            // clmSAMPLENO
            // 
            this.clmSAMPLENO.DataPropertyName = "SAMPLENO";
            this.clmSAMPLENO.HeaderText = "样本号";
            this.clmSAMPLENO.Name = "clmSAMPLENO";
            this.clmSAMPLENO.ReadOnly = true;
            this.clmSAMPLENO.Width = 80;
            // 
            // clmSERIALNO
            // 
            this.clmSERIALNO.DataPropertyName = "SERIALNO";
            this.clmSERIALNO.HeaderText = "条码号";
            this.clmSERIALNO.Name = "clmSERIALNO";
            this.clmSERIALNO.Visible = false;
            // 
            // JLRQ00
            // 
            this.JLRQ00.DataPropertyName = "CHECKDATETIME";
            this.JLRQ00.HeaderText = "核收时间";
            this.JLRQ00.Name = "JLRQ00";
            this.JLRQ00.ReadOnly = true;
            this.JLRQ00.Width = 80;
            // 
            // clmCHECKER
            // 
            this.clmCHECKER.DataPropertyName = "CHECKER";
            this.clmCHECKER.HeaderText = "报告人";
            this.clmCHECKER.Name = "clmCHECKER";
            // 
            // JLSJ00
            // 
            this.JLSJ00.DataPropertyName = "TESTITEMNAME";
            this.JLSJ00.HeaderText = "项目";
            this.JLSJ00.Name = "JLSJ00";
            this.JLSJ00.ReadOnly = true;
            this.JLSJ00.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "REPORTVALUEALL";
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "结果";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // 单位
            // 
            this.单位.DataPropertyName = "UNIT";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            this.单位.DefaultCellStyle = dataGridViewCellStyle3;
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "REFRANGE";
            this.Column2.HeaderText = "参考范围";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "RESULTSTATUS";
            this.Column3.HeaderText = "结果状态";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // clmLCYJ00
            // 
            this.clmLCYJ00.DataPropertyName = "LCYJ00";
            this.clmLCYJ00.HeaderText = "临床处理意见";
            this.clmLCYJ00.MaxInputLength = 50;
            this.clmLCYJ00.Name = "clmLCYJ00";
            this.clmLCYJ00.Width = 120;
            // 
            // clmtel
            // 
            this.clmtel.DataPropertyName = "LCLXDH";
            this.clmtel.HeaderText = "联系电话";
            this.clmtel.Name = "clmtel";
            // 
            // DOCTORNAME
            // 
            this.DOCTORNAME.DataPropertyName = "DOCTORNAME";
            this.DOCTORNAME.HeaderText = "医生姓名";
            this.DOCTORNAME.Name = "DOCTORNAME";
            this.DOCTORNAME.ReadOnly = true;
            // 
            // Jyywid
            // 
            this.Jyywid.DataPropertyName = "Jyywid";
            this.Jyywid.HeaderText = "Jyywid";
            this.Jyywid.Name = "Jyywid";
            this.Jyywid.Visible = false;
            // 
            // Yjdjh0
            // 
            this.Yjdjh0.DataPropertyName = "Yjdjh0";
            this.Yjdjh0.HeaderText = "Yjdjh0";
            this.Yjdjh0.Name = "Yjdjh0";
            this.Yjdjh0.Visible = false;
            // 
            // FrmDisplayCrisisValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 369);
            this.Controls.Add(this.dgvCrisisValue);
            this.Controls.Add(this.bar1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimizeBox = false;
            this.Name = "FrmDisplayCrisisValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "危急值临床确认";
            this.Load += new System.EventHandler(this.FrmDisplayCrisisValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrisisValue)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem BtnClose;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvCrisisValue;
        private DevComponents.DotNetBar.LabelItem lblShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPATNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCWH;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSAMPLENO;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSERIALNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn JLRQ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCHECKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn JLSJ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLCYJ00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmtel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOCTORNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Jyywid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Yjdjh0;
    }
}
