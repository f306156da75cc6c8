namespace Medical.Resident.Main
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDept = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.MessageTime = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.TimeZF = new System.Windows.Forms.Timer(this.components);
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.Messagestatu = new DevComponents.DotNetBar.PanelEx();
            this.labChangeDept = new DevComponents.DotNetBar.LabelX();
            this.CheckMsg = new System.Windows.Forms.Timer(this.components);
            this.TimeLisWJZ = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.timerPacsWjz = new System.Windows.Forms.Timer(this.components);
            this.TimeZdgb = new System.Windows.Forms.Timer(this.components);
            this.NewbrMsg = new System.Windows.Forms.Timer(this.components);
            this.borrowBackMsg = new System.Windows.Forms.Timer(this.components);
            this.NameBackMsg = new System.Windows.Forms.Timer(this.components);
            this.labNetWork = new System.Windows.Forms.Label();
            this.TimeCRB = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.Messagestatu.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusUserName,
            this.statusDept,
            this.statusTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 556);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(804, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // statusUserName
            // 
            this.statusUserName.Name = "statusUserName";
            this.statusUserName.Size = new System.Drawing.Size(104, 17);
            this.statusUserName.Text = "statusUserName";
            // 
            // statusDept
            // 
            this.statusDept.Name = "statusDept";
            this.statusDept.Size = new System.Drawing.Size(70, 17);
            this.statusDept.Text = "statusDept";
            // 
            // statusTime
            // 
            this.statusTime.Name = "statusTime";
            this.statusTime.Size = new System.Drawing.Size(70, 17);
            this.statusTime.Text = "statusTime";
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.BackColor = System.Drawing.SystemColors.Info;
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.BackColor = System.Drawing.SystemColors.Info;
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.BackColor = System.Drawing.SystemColors.Info;
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.BackColor = System.Drawing.SystemColors.Info;
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.BackColor = System.Drawing.SystemColors.Info;
            this.ContentPanel.Size = new System.Drawing.Size(1018, 33);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(23, 23);
            // 
            // mainMenu
            // 
            this.mainMenu.BackgroundImage = global::Medical.Resident.Main.Properties.Resources._111;
            this.mainMenu.Location = new System.Drawing.Point(0, 36);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(804, 24);
            this.mainMenu.TabIndex = 10;
            this.mainMenu.Text = "menuStrip1";
            // 
            // MessageTime
            // 
            this.MessageTime.Interval = 3000;
            this.MessageTime.Tick += new System.EventHandler(this.MessageTime_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "消息";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // TimeZF
            // 
            this.TimeZF.Interval = 5000;
            this.TimeZF.Tick += new System.EventHandler(this.TimeZF_Tick);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX1.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX1.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX1.Location = new System.Drawing.Point(729, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX1.Size = new System.Drawing.Size(75, 25);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "<<查看消息";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labelX1.Click += new System.EventHandler(this.Messagestatu_MouseClick);
            // 
            // Messagestatu
            // 
            this.Messagestatu.CanvasColor = System.Drawing.SystemColors.Control;
            this.Messagestatu.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.Messagestatu.Controls.Add(this.labChangeDept);
            this.Messagestatu.Controls.Add(this.labelX1);
            this.Messagestatu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Messagestatu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Messagestatu.Location = new System.Drawing.Point(0, 553);
            this.Messagestatu.Name = "Messagestatu";
            this.Messagestatu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Messagestatu.Size = new System.Drawing.Size(804, 25);
            this.Messagestatu.Style.Alignment = System.Drawing.StringAlignment.Far;
            this.Messagestatu.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Messagestatu.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Messagestatu.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.Messagestatu.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Messagestatu.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Messagestatu.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Messagestatu.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.Messagestatu.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Messagestatu.Style.ForeColor.Color = System.Drawing.Color.Red;
            this.Messagestatu.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Messagestatu.Style.GradientAngle = 90;
            this.Messagestatu.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.Messagestatu.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.Messagestatu.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.Messagestatu.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.Messagestatu.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.Messagestatu.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Messagestatu.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.Messagestatu.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Messagestatu.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.Messagestatu.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.Messagestatu.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.Messagestatu.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.Messagestatu.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.Messagestatu.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.Messagestatu.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.Messagestatu.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Messagestatu.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.Messagestatu.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.Messagestatu.TabIndex = 14;
            // 
            // labChangeDept
            // 
            // 
            // 
            // 
            this.labChangeDept.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labChangeDept.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labChangeDept.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labChangeDept.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labChangeDept.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labChangeDept.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labChangeDept.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.Class = "";
            this.labChangeDept.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labChangeDept.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labChangeDept.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labChangeDept.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labChangeDept.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labChangeDept.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labChangeDept.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labChangeDept.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labChangeDept.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labChangeDept.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labChangeDept.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labChangeDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labChangeDept.Dock = System.Windows.Forms.DockStyle.Left;
            this.labChangeDept.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labChangeDept.Location = new System.Drawing.Point(0, 0);
            this.labChangeDept.Name = "labChangeDept";
            this.labChangeDept.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labChangeDept.Size = new System.Drawing.Size(75, 25);
            this.labChangeDept.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labChangeDept.TabIndex = 1;
            this.labChangeDept.Text = "<<切换科室";
            this.labChangeDept.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labChangeDept.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labChangeDept.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labChangeDept.Visible = false;
            this.labChangeDept.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labChangeDept_MouseClick);
            // 
            // CheckMsg
            // 
            this.CheckMsg.Tick += new System.EventHandler(this.CheckMsg_Tick);
            // 
            // TimeLisWJZ
            // 
            this.TimeLisWJZ.Interval = 5000;
            this.TimeLisWJZ.Tick += new System.EventHandler(this.TimeLisWJZ_Tick);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // timerPacsWjz
            // 
            this.timerPacsWjz.Tick += new System.EventHandler(this.timerPacsWjz_Tick);
            // 
            // TimeZdgb
            // 
            this.TimeZdgb.Interval = 60000;
            this.TimeZdgb.Tick += new System.EventHandler(this.TimeZdgb_Tick);
            // 
            // NewbrMsg
            // 
            this.NewbrMsg.Tick += new System.EventHandler(this.NewbrMsg_Tick);
            // 
            // borrowBackMsg
            // 
            this.borrowBackMsg.Interval = 3000;
            this.borrowBackMsg.Tick += new System.EventHandler(this.borrowBackMsg_Tick);
            // 
            // NameBackMsg
            // 
            this.NameBackMsg.Interval = 30000;
            this.NameBackMsg.Tick += new System.EventHandler(this.NameBackMsg_Tick);
            // 
            // labNetWork
            // 
            this.labNetWork.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNetWork.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNetWork.ForeColor = System.Drawing.Color.Red;
            this.labNetWork.Location = new System.Drawing.Point(0, 0);
            this.labNetWork.Name = "labNetWork";
            this.labNetWork.Size = new System.Drawing.Size(804, 36);
            this.labNetWork.TabIndex = 16;
            this.labNetWork.Text = "网络连接超时，正在连接...";
            this.labNetWork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNetWork.Visible = false;
            // 
            // TimeCRB
            // 
            this.TimeCRB.Tick += new System.EventHandler(this.TimeCRB_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(804, 578);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.Messagestatu);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labNetWork);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "住院电子病历";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.FrmMain_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.Messagestatu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
