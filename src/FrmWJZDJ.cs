/*
 * Backs a dialog for inpatient critical-value alerts, with tab pages that are built at run time.
 * The constructor keeps the caller's user text, flag and two string lists, copies one system
 * parameter into a global flag, and hooks tab changes on the alert tab strip.
 * SetTabControlPanelStyle styles a tab page and SetPanelEx styles a panel sized to fill that page.
 * AddPanelControl fills such a panel with read-only patient fields and AddPanelWJZControl with
 * read-only alert fields, each copied from one DataRow, which must carry every column name the
 * method reads. The close button ends the dialog with DialogResult.No.
 */
using Medical.Common.Util;
using Medical.Entity.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    public partial class FrmWJZDJ : Form
    {
        /// <summary>
        /// The patient of the alert being handled, set by BtnOk_Click.
        /// </summary>
        private Medical.Entity.Common.InpatientEntity inpatient = null;
        #region 字段

        /// <summary>
        /// Starts as an empty string, but the constructor overwrites it with whatever the caller
        /// passes, so it can be null if the caller passes null.
        /// </summary>
        private string _UserList = string.Empty;
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this handler and the template
        /// handler below already exist when the constructor and every later event run; each form
        /// instance gets its own pair.
        /// </summary>
        private Medical.Common.Handler.MedicalRecordWritHandler writHandler = new Medical.Common.Handler.MedicalRecordWritHandler();
        private Medical.Common.Handler.MedicalRecordTemplateHandler handler = new Medical.Common.Handler.MedicalRecordTemplateHandler();

        /// <summary>
        /// Created with the form like the other handler fields, so it is ready before the
        /// constructor body runs.
        /// </summary>
        Medical.Common.EnterpriseWeChatHandler enterhandler = new Medical.Common.EnterpriseWeChatHandler();
        /// <summary>
        /// The handler picker's ReturnObject: ["YGBH00"] holds the chosen or assigned handler.
        /// </summary>
        Hashtable returnObject_selzdclr = new Hashtable();

        /// <summary>
        /// Holds the constructor's _SFCXJM argument and stays false only until the constructor
        /// assigns it.
        /// </summary>
        bool SFCXJM = false;
        /// <summary>
        /// The empty list from this initializer is replaced in the constructor by the caller's
        /// list; only the reference is stored, so later changes the caller makes show up here, and
        /// the field is null if null was passed.
        /// </summary>
        List<string> IDList = new List<string>();
        /// <summary>
        /// Same as IDList: the constructor swaps in the caller's own list object, so no copy is
        /// made and a null argument leaves the field null.
        /// </summary>
        List<string> StateList = new List<string>();
        /// <summary>
        /// Keeps every argument in a field as given, with no checks, so empty or null values reach
        /// the rest of the form unchanged.
        /// </summary>
        public FrmWJZDJ(string UserList, bool _SFCXJM, List<string> _IDList, List<string> _StateList)
        {
            // Must run before anything touches the designer controls: it creates tab_WJZItem, and
            // the event hookup below would throw a NullReferenceException on a tab strip that is
            // still null.
            InitializeComponent();
            SFCXJM = _SFCXJM;
            this._UserList = UserList;
            IDList = _IDList;
            StateList = _StateList;
            // "N" is the default, so an unset parameter behaves like any value other than "Y"; the
            // string comparison is exact and case-sensitive, so "y" does not switch the flag on.
            if (SystemUtil.GetSystemParameter("ZS_SFQYWJZCLTZYZJM", "N") == "Y")
            {
                // The flag is only ever set to true here and nothing in this constructor resets
                // it, so once one instance of this form sets it, it stays true as far as this code
                // goes.
                SystemUtil.Is_WJZCL = true;
            }

            //绑定增加tab点击事件
            tab_WJZItem.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tab_WJZItem_SelectedTabChanged);

        }

        #region 事件

        /// <summary>
        /// Dismisses the dialog without accepting anything.
        /// </summary>
        private void btn_CloseForm_Click(object sender, EventArgs e)
        {
            // A caller using ShowDialog reads No as the outcome; setting DialogResult already ends
            // a modal form, and the Close call also covers a form that was shown modelessly.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Created at construction time, like the other handler fields, before the constructor body
        /// runs.
        /// </summary>
        Medical.Common.Handler.DoctorHandler doctorhandler = new Medical.Common.Handler.DoctorHandler();

        #region 方法        

        /// <summary>
        /// 设置TabControlPanel样式
        /// </summary>
        /// <param name="tabControlPanel"></param>
        /// <param name="i"></param>
        private void SetTabControlPanelStyle(DevComponents.DotNetBar.TabControlPanel tabControlPanel, int i)
        {
            // With Fill docking the parent tab control decides the page's real bounds, so the
            // fixed Location and Size set below only serve as starting values until layout runs.
            tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // The name is the fixed prefix followed by i with no padding: i = 3 gives
            // "tabControlPanel_003" and i = 12 gives "tabControlPanel_0012". Names stay unique
            // only as long as each call uses a different i.
            tabControlPanel.Name = "tabControlPanel_00" + i.ToString();
            tabControlPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            tabControlPanel.DialogResult = System.Windows.Forms.DialogResult.None;
            tabControlPanel.Location = new System.Drawing.Point(0, 23);
            // The 1-pixel padding is the room the inner PanelEx from SetPanelEx fits into: it sits
            // at (1, 1) with size 637 x 103, and 639 - 2 = 637, 105 - 2 = 103.
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(639, 105);
            tabControlPanel.Style.Alignment = System.Drawing.StringAlignment.Near;
            // Marking the colour scheme parts Custom makes the two fixed ARGB colours apply
            // instead of the style manager's colours; the gradient runs from BackColor1 to
            // BackColor2 at the 90 degree angle set below.
            tabControlPanel.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            tabControlPanel.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            tabControlPanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            tabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            tabControlPanel.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // Left, right and bottom sides are drawn, and the top side is left open.
            tabControlPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            tabControlPanel.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // The mouse-down and mouse-over styles repeat the normal alignment and trimming, but
            // they draw no border at all.
            tabControlPanel.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            tabControlPanel.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            tabControlPanel.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            tabControlPanel.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            tabControlPanel.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tabControlPanel.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            tabControlPanel.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            tabControlPanel.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            tabControlPanel.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            tabControlPanel.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            tabControlPanel.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            tabControlPanel.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tabControlPanel.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            tabControlPanel.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // The same i that builds the name also sets the tab order, so pages created with
            // increasing i are tabbed through in that order.
            tabControlPanel.TabIndex = i;
        }

        /// <summary>
        /// 设置PanelEx样式
        /// </summary>
        /// <param name="panelex"></param>
        /// <param name="i"></param>
        private void SetPanelEx(DevComponents.DotNetBar.PanelEx panelex, int i)
        {
            // Unlike the tab page, this panel takes its background, border and text colours from
            // the style manager's panel scheme parts instead of fixed ARGB values.
            panelex.CanvasColor = System.Drawing.SystemColors.Control;
            panelex.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelex.DialogResult = System.Windows.Forms.DialogResult.None;
            panelex.Dock = System.Windows.Forms.DockStyle.Fill;
            // These bounds match the inside of a page from SetTabControlPanelStyle, but Fill
            // docking resizes the panel to whatever parent it is added to.
            panelex.Location = new System.Drawing.Point(1, 1);
            // Uses the same unpadded naming as the tab page, so i = 3 gives "panelEx_003".
            panelex.Name = "panelEx_00" + i.ToString();
            panelex.Size = new System.Drawing.Size(637, 103);
            panelex.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelex.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelex.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelex.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            panelex.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelex.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelex.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            panelex.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            panelex.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panelex.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelex.Style.GradientAngle = 90;
            panelex.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            panelex.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            panelex.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            panelex.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            panelex.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            panelex.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            panelex.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            panelex.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panelex.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            panelex.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            panelex.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            panelex.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            panelex.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            panelex.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            panelex.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            panelex.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panelex.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            panelex.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // Both TabIndex and the name follow i, so calling both style methods with the same i
            // pairs a page and its panel by number.
            panelex.TabIndex = i;
            // With empty text the panel draws no caption behind the fields that the Add methods
            // place on it.
            panelex.Text = "";
        }
        /// <summary>
        /// 添加定制用户控件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="panel"></param>
        private void AddPanelControl(DataRow row, DevComponents.DotNetBar.PanelEx panel)
        {
            // Any exception, such as a column name the row lacks, is logged and shown in a message
            // box instead of reaching the caller; controls added before the failure stay on the
            // panel.
            try
            {
                #region
                //住院号
                DevComponents.DotNetBar.LabelX lblzyh000 = new DevComponents.DotNetBar.LabelX();
                // Fields form a three-by-three grid: labels sit at x = 34, 241 and 439 with their
                // text boxes at 105, 310 and 490, and rows sit at label y = 6, 36 and 67, each
                // text box 2 pixels lower so its text lines up with its label.
                System.Windows.Forms.TextBox txtzyh000 = new System.Windows.Forms.TextBox();

                lblzyh000.Text = "住院号：";
                lblzyh000.Location = new System.Drawing.Point(34, 6);
                lblzyh000.Size = new System.Drawing.Size(69, 23);
                panel.Controls.Add(lblzyh000);

                // Calling ToString on a DBNull value gives an empty string, so a null database
                // field shows as an empty box instead of raising an error; the indexer throws only
                // when the column is missing.
                txtzyh000.Text = row["zyh000"].ToString();
                txtzyh000.Location = new System.Drawing.Point(105, 8);
                txtzyh000.Size = new System.Drawing.Size(100, 21);
                // A read-only TextBox normally turns grey; the white back colour set next keeps it
                // looking like an ordinary field while still blocking edits.
                txtzyh000.ReadOnly = true;
                txtzyh000.BackColor = Color.White;
                panel.Controls.Add(txtzyh000);
                #endregion

                #region
                //姓名
                DevComponents.DotNetBar.LabelX lblxm0000 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtxm0000 = new System.Windows.Forms.TextBox();


                lblxm0000.Text = "姓名：";
                lblxm0000.Location = new System.Drawing.Point(34, 36);
                lblxm0000.Size = new System.Drawing.Size(69, 23);
                panel.Controls.Add(lblxm0000);

                txtxm0000.Text = row["xm0000"].ToString();
                txtxm0000.Location = new System.Drawing.Point(105, 38);
                txtxm0000.Size = new System.Drawing.Size(100, 21);
                txtxm0000.ReadOnly = true;
                txtxm0000.BackColor = Color.White;
                panel.Controls.Add(txtxm0000);
                #endregion

                #region
                //入院诊断
                DevComponents.DotNetBar.LabelX lblrydh00 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtryzdh00 = new System.Windows.Forms.TextBox();

                lblrydh00.Text = "入院诊断：";
                lblrydh00.Location = new System.Drawing.Point(34, 67);
                lblrydh00.Size = new System.Drawing.Size(69, 23);
                panel.Controls.Add(lblrydh00);

                // The diagnosis box reads the ryzdmc column, whose name differs from the control's
                // name, so a schema change has to be matched here by hand.
                txtryzdh00.Text = row["ryzdmc"].ToString();
                txtryzdh00.Location = new System.Drawing.Point(105, 69);
                txtryzdh00.Size = new System.Drawing.Size(100, 21);
                txtryzdh00.ReadOnly = true;
                txtryzdh00.BackColor = Color.White;
                panel.Controls.Add(txtryzdh00);
                #endregion

                #region
                //床号
                DevComponents.DotNetBar.LabelX lblrycwh0 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtrycwh0 = new System.Windows.Forms.TextBox();


                lblrycwh0.Text = "床号：";
                lblrycwh0.Location = new System.Drawing.Point(241, 6);
                lblrycwh0.Size = new System.Drawing.Size(66, 23);
                panel.Controls.Add(lblrycwh0);

                txtrycwh0.Text = row["RYCWH0"].ToString();
                txtrycwh0.Location = new System.Drawing.Point(310, 8);
                txtrycwh0.Size = new System.Drawing.Size(100, 21);
                txtrycwh0.ReadOnly = true;
                txtrycwh0.BackColor = Color.White;
                panel.Controls.Add(txtrycwh0);

                #endregion

                #region
                //入院日期
                DevComponents.DotNetBar.LabelX lblryrq00 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtryrq00 = new System.Windows.Forms.TextBox();


                lblryrq00.Text = "入院日期：";
                lblryrq00.Location = new System.Drawing.Point(241, 36);
                lblryrq00.Size = new System.Drawing.Size(66, 23);
                panel.Controls.Add(lblryrq00);

                txtryrq00.Text = row["ryrq00"].ToString();
                txtryrq00.Location = new System.Drawing.Point(310, 38);
                txtryrq00.Size = new System.Drawing.Size(100, 21);
                txtryrq00.ReadOnly = true;
                txtryrq00.BackColor = Color.White;
                panel.Controls.Add(txtryrq00);
                #endregion

                #region
                //经管医生
                DevComponents.DotNetBar.LabelX lblSXYSXM = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtSXYSXM = new System.Windows.Forms.TextBox();


                lblSXYSXM.Text = "经管医生：";
                lblSXYSXM.Location = new System.Drawing.Point(241, 67);
                lblSXYSXM.Size = new System.Drawing.Size(66, 23);
                panel.Controls.Add(lblSXYSXM);

                txtSXYSXM.Text = row["SXYSXM"].ToString();
                txtSXYSXM.Location = new System.Drawing.Point(310, 69);
                txtSXYSXM.Size = new System.Drawing.Size(100, 21);
                txtSXYSXM.ReadOnly = true;
                txtSXYSXM.BackColor = Color.White;
                panel.Controls.Add(txtSXYSXM);

                #endregion

                #region
                //科室
                DevComponents.DotNetBar.LabelX lblbmmc00 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtbmmc00 = new System.Windows.Forms.TextBox();


                lblbmmc00.Text = "科室：";
                // The third column uses narrower labels (48) and wider boxes (124), so its boxes
                // end at 490 + 124 = 614, inside the 637-pixel panel.
                lblbmmc00.Location = new System.Drawing.Point(439, 6);
                lblbmmc00.Size = new System.Drawing.Size(48, 23);
                panel.Controls.Add(lblbmmc00);

                txtbmmc00.Text = row["Bmmc00"].ToString();
                txtbmmc00.Location = new System.Drawing.Point(490, 8);
                txtbmmc00.Size = new System.Drawing.Size(124, 21);
                txtbmmc00.ReadOnly = true;
                txtbmmc00.BackColor = Color.White;
                panel.Controls.Add(txtbmmc00);
                #endregion

                #region
                //性别
                DevComponents.DotNetBar.LabelX lblxb0000 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtxb0000 = new System.Windows.Forms.TextBox();


                lblxb0000.Text = "性别：";
                lblxb0000.Location = new System.Drawing.Point(439, 36);
                lblxb0000.Size = new System.Drawing.Size(48, 23);
                panel.Controls.Add(lblxb0000);

                txtxb0000.Text = row["xb0000"].ToString();
                txtxb0000.Location = new System.Drawing.Point(490, 38);
                txtxb0000.Size = new System.Drawing.Size(124, 21);
                txtxb0000.ReadOnly = true;
                txtxb0000.BackColor = Color.White;
                panel.Controls.Add(txtxb0000);
                #endregion

                #region
                //年龄
                DevComponents.DotNetBar.LabelX lblnl000 = new DevComponents.DotNetBar.LabelX();
                System.Windows.Forms.TextBox txtnl0000 = new System.Windows.Forms.TextBox();


                lblnl000.Text = "年龄：";
                lblnl000.Location = new System.Drawing.Point(439, 67);
                lblnl000.Size = new System.Drawing.Size(48, 23);
                panel.Controls.Add(lblnl000);

                txtnl0000.Text = row["nl0000"].ToString();
                txtnl0000.Location = new System.Drawing.Point(490, 69);
                txtnl0000.Size = new System.Drawing.Size(124, 21);
                txtnl0000.ReadOnly = true;
                txtnl0000.BackColor = Color.White;
                panel.Controls.Add(txtnl0000);
                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged with an empty context string before the message box appears,
                // so the entry is recorded whatever the user then does with the box.
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after every call, whether all the controls were added or an exception was
                // caught above.
                GC.Collect();
            }
        }

        /// <summary>
        /// 添加危急值项目
        /// </summary>
        /// <param name="row"></param>
        /// <param name="panel"></param>
        private void AddPanelWJZControl(DataRow row, DevComponents.DotNetBar.PanelEx panel)
        {
            #region
            //危急值项目
            DevComponents.DotNetBar.LabelX lblzlxmjc = new DevComponents.DotNetBar.LabelX();
            // This method has no try block, unlike AddPanelControl, so a column the row lacks
            // throws out to the caller and leaves the panel partly filled.
            System.Windows.Forms.TextBox txtzlxmjc = new System.Windows.Forms.TextBox();

            lblzlxmjc.Text = "危急值项目：";
            // Layout: the item name and the send time share the top row, the result text spans the
            // middle row, and the sender sits on the bottom row; the boxes on every full-width row
            // end at x = 614, the same right edge AddPanelControl uses.
            lblzlxmjc.Location = new System.Drawing.Point(17, 8);
            lblzlxmjc.Size = new System.Drawing.Size(79, 23);
            panel.Controls.Add(lblzlxmjc);

            // An empty or DBNull ZLXMJC value shows as an empty box rather than failing.
            txtzlxmjc.Text = row["ZLXMJC"].ToString();
            txtzlxmjc.Location = new System.Drawing.Point(98, 10);
            txtzlxmjc.Size = new System.Drawing.Size(278, 21);
            txtzlxmjc.ReadOnly = true;
            txtzlxmjc.BackColor = Color.White;
            panel.Controls.Add(txtzlxmjc);
            #endregion

            #region
            //消息发送时间
            DevComponents.DotNetBar.LabelX lblbjrq00 = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.TextBox txtbjrq00 = new System.Windows.Forms.TextBox();

            lblbjrq00.Text = "消息发送时间：";
            lblbjrq00.Location = new System.Drawing.Point(392, 10);
            lblbjrq00.Size = new System.Drawing.Size(93, 23);
            panel.Controls.Add(lblbjrq00);

            // Date and time come from two separate columns joined by one space: a date part "D"
            // and a time part "T" give "D T". If either value is DBNull its part is empty, so the
            // box shows the other part next to a lone space.
            txtbjrq00.Text = row["bjrq00"].ToString() + " " + row["bjsj00"].ToString();
            txtbjrq00.Location = new System.Drawing.Point(486, 12);
            txtbjrq00.Size = new System.Drawing.Size(128, 21);
            txtbjrq00.ReadOnly = true;
            txtbjrq00.BackColor = Color.White;
            panel.Controls.Add(txtbjrq00);
            #endregion

            #region
            //危急值结果
            DevComponents.DotNetBar.LabelX lblzy0000 = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.TextBox txtzy0000 = new System.Windows.Forms.TextBox();

            lblzy0000.Text = "危急值结果：";
            lblzy0000.Location = new System.Drawing.Point(17, 41);
            lblzy0000.Size = new System.Drawing.Size(79, 23);
            panel.Controls.Add(lblzy0000);

            txtzy0000.Text = row["ZY0000"].ToString();
            txtzy0000.Location = new System.Drawing.Point(98, 44);
            // At 516 wide the result box ends at 98 + 516 = 614, the same right edge as the send
            // time box (486 + 128 = 614).
            txtzy0000.Size = new System.Drawing.Size(516, 21);
            txtzy0000.ReadOnly = true;
            txtzy0000.BackColor = Color.White;
            panel.Controls.Add(txtzy0000);
            #endregion

            #region
            //消息发送人
            DevComponents.DotNetBar.LabelX lbltzr000 = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.TextBox txttzr000 = new System.Windows.Forms.TextBox();

            lbltzr000.Text = "消息发送人：";
            lbltzr000.Location = new System.Drawing.Point(17, 76);
            lbltzr000.Size = new System.Drawing.Size(79, 23);
            panel.Controls.Add(lbltzr000);

            // Filled from TZR000; like the other boxes it is read-only and white.
            txttzr000.Text = row["TZR000"].ToString();
            txttzr000.Location = new System.Drawing.Point(98, 77);
            txttzr000.Size = new System.Drawing.Size(89, 21);
            txttzr000.ReadOnly = true;
            txttzr000.BackColor = Color.White;
            panel.Controls.Add(txttzr000);
            #endregion

            #region
            //电话报告人
            DevComponents.DotNetBar.LabelX lblgzlxr0 = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.TextBox txtgzlxr0 = new System.Windows.Forms.TextBox();

            lblgzlxr0.Text = "电话报告人：";
            lblgzlxr0.Location = new System.Drawing.Point(204, 76);
            lblgzlxr0.Size = new System.Drawing.Size(81, 23);
            txtgzlxr0.Text = row["GZLXR0"]?.ToString();
            txtgzlxr0.Location = new System.Drawing.Point(287, 77);
            txtgzlxr0.Size = new System.Drawing.Size(89, 21);
            txtgzlxr0.ReadOnly = true;
            txtgzlxr0.BackColor = Color.White;
            #endregion

            #region
            //电话报告时间
            DevComponents.DotNetBar.LabelX lblgzlcsj = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.TextBox txtgzlcsj = new System.Windows.Forms.TextBox();

            lblgzlcsj.Text = "电话报告时间：";
            lblgzlcsj.Location = new System.Drawing.Point(392, 76);
            lblgzlcsj.Size = new System.Drawing.Size(93, 23);
            txtgzlcsj.Text = row["GZLCSJ"]?.ToString();
            txtgzlcsj.Location = new System.Drawing.Point(486, 77);
            txtgzlcsj.Size = new System.Drawing.Size(128, 21);
            txtgzlcsj.ReadOnly = true;
            txtgzlcsj.BackColor = Color.White;
            #endregion
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_CLYJ00;
        private System.Windows.Forms.TextBox txt_bz0000;
        private System.Windows.Forms.TextBox txt_jsbgr0;
        private System.Windows.Forms.TextBox txt_jsbgsj;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dt_xztyshbsj;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btn_CloseForm;
        private DevComponents.DotNetBar.ButtonX BtnOk;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chk_brcl00;
        private DevComponents.DotNetBar.TabControl tab_user;
        /// <summary>
        /// The alert tab strip whose SelectedTabChanged event the constructor hooks, right after
        /// InitializeComponent has created it.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tab_WJZItem;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_clyj;
        private DevComponents.DotNetBar.ButtonX btn_Confirm;
        private System.Windows.Forms.TextBox txt_xyshbsj;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dt_WJZCLSJ;
        private System.Windows.Forms.TextBox txt_CLBZ00;
        private DevComponents.DotNetBar.LabelX labelX3;
        private Medical.Control.DictionarySelector.SelectBox sel_zdclr;
    }
}
