/**
 * 程序：HandlerSelectForm.cs
 * 作用：待处理人选择窗体类文件
 */

using System;
using System.Windows.Forms;
using System.Collections;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Medical.Resident.Main
{
	/// <summary>
	/// 标题：待处理人选择 
	/// </summary>
	public class HandlerSelectForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// A modal dialog for choosing a handler for one record. Load gives the selector the form's
		/// Hashtable, and the selector fills it when the user picks someone. OK checks that a pick
		/// was made and that the logged-in user's password is correct. It then writes the picked
		/// YGBH00 into JY_WJZTX0.ZDCLR0 for the row whose YJDJH0 was passed to the constructor.
		/// </summary>
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.ButtonX btn_CloseForm;
		private System.Windows.Forms.TextBox txtPassword;
		private Medical.Control.DictionarySelector.SelectBox EdtTKYS;
		private DevComponents.DotNetBar.ButtonX BtnOk;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
		

		#region 内部变量

		/// <summary>
		/// Filled by EdtTKYS once Load has assigned it; this form reads only its YGBH00 entry.
		/// </summary>
		private Hashtable returnObject_selysName = new Hashtable();
		/// <summary>
		/// Stays empty when the parameterless constructor is used.
		/// </summary>
		private string _Yjdjh0 = string.Empty;

		#endregion
		private System.ComponentModel.IContainer components = null;
		#region 方法

		public HandlerSelectForm()
		{
			InitializeComponent();
		}

		public HandlerSelectForm(string Yjdjh0)
		{
			this._Yjdjh0 = Yjdjh0;
			InitializeComponent();
		}
		#endregion

		#region 事件

		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			// Because || short-circuits, ReLogin runs only when a handler is picked. It checks the
			// current user's card number, not the picked handler, against the trimmed password.
			if (this.returnObject_selysName["YGBH00"] == null || !new Medical.Common.Handler.UserHandler().ReLogin(Medical.Common.Util.SystemUtil.LoginUser.CardNumber, this.txtPassword.Text.Trim()))
			{
				MessageBox.Show(this.returnObject_selysName["YGBH00"] == null ? "未选择处理人！" : "密码错误！");
				return;
			}
			Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery("update JY_WJZTX0 set ZDCLR0=:ZDCLR0 where YJDJH0=:YJDJH0", new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("ZDCLR0", this.returnObject_selysName["YGBH00"]), new System.Data.OracleClient.OracleParameter("YJDJH0", this._Yjdjh0) });
			// Yes tells the caller the update ran; closing reports No instead.
			this.DialogResult = System.Windows.Forms.DialogResult.Yes;
		}

		private void HandlerSelectForm_Load(object sender, System.EventArgs e)
		{
			// Passes the same Hashtable instance, so the selector's writes are visible to
			// BtnOk_Click.
			this.EdtTKYS.ReturnObject = this.returnObject_selysName;
		}

		private void btn_CloseForm_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.No;
			this.Close();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			Medical.Control.DictionarySelector.SelectSettingEntity selectSettingEntity3 = new Medical.Control.DictionarySelector.SelectSettingEntity();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandlerSelectForm));
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.btn_CloseForm = new DevComponents.DotNetBar.ButtonX();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.EdtTKYS = new Medical.Control.DictionarySelector.SelectBox();
			this.BtnOk = new DevComponents.DotNetBar.ButtonX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.ColorTable = DevComponents.DotNetBar.Controls.ePanelColorTable.Default;
			this.groupPanel1.Controls.Add(this.btn_CloseForm);
			this.groupPanel1.Controls.Add(this.txtPassword);
			this.groupPanel1.Controls.Add(this.EdtTKYS);
			this.groupPanel1.Controls.Add(this.BtnOk);
			this.groupPanel1.Controls.Add(this.labelX2);
			this.groupPanel1.Controls.Add(this.labelX1);
			this.groupPanel1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPanel1.Location = new System.Drawing.Point(0, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(313, 136);
			this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.Class = "";
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel1.Style.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.Style.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.Style.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.Style.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.Style.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.Style.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.groupPanel1.StyleMouseDown.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.groupPanel1.StyleMouseDown.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.groupPanel1.StyleMouseDown.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseDown.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseDown.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseDown.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseDown.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.Class = "";
			this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.StyleMouseDown.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseDown.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseDown.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseDown.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseDown.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.StyleMouseDown.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseDown.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.groupPanel1.StyleMouseOver.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.groupPanel1.StyleMouseOver.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.groupPanel1.StyleMouseOver.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseOver.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseOver.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseOver.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.groupPanel1.StyleMouseOver.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.Class = "";
			this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.StyleMouseOver.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseOver.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseOver.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseOver.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.groupPanel1.StyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseOver.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.StyleMouseOver.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.groupPanel1.StyleMouseOver.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.groupPanel1.TabIndex = 1;
			this.groupPanel1.TitleImagePosition = DevComponents.DotNetBar.eTitleImagePosition.Left;
			// 
			// btn_CloseForm
			// 
			this.btn_CloseForm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_CloseForm.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btn_CloseForm.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn_CloseForm.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
			this.btn_CloseForm.Location = new System.Drawing.Point(161, 94);
			this.btn_CloseForm.Name = "btn_CloseForm";
			this.btn_CloseForm.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
			this.btn_CloseForm.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
			this.btn_CloseForm.Size = new System.Drawing.Size(85, 23);
			this.btn_CloseForm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_CloseForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btn_CloseForm.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.btn_CloseForm.TabIndex = 198;
			this.btn_CloseForm.Text = "关闭";
			this.btn_CloseForm.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
			this.btn_CloseForm.Click += new System.EventHandler(this.btn_CloseForm_Click);
			// 
			// txtPassword
			// 
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtPassword.Location = new System.Drawing.Point(95, 52);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(176, 23);
			this.txtPassword.TabIndex = 197;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// EdtTKYS
			// 
			this.EdtTKYS.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.EdtTKYS.IsEnterShow = true;
			this.EdtTKYS.Location = new System.Drawing.Point(95, 17);
			this.EdtTKYS.Name = "EdtTKYS";
			this.EdtTKYS.ReturnObject = null;
			selectSettingEntity3.BlnTree = false;
			selectSettingEntity3.BlobField = "";
			selectSettingEntity3.ColorField = "";
			selectSettingEntity3.CTableName = null;
			selectSettingEntity3.Dcxm = false;
			selectSettingEntity3.Displayname = "";
			selectSettingEntity3.FieldList.Add(((Medical.Control.DictionarySelector.FieldEntity)(resources.GetObject("selectSettingEntity3.FieldList"))));
			selectSettingEntity3.FieldList.Add(((Medical.Control.DictionarySelector.FieldEntity)(resources.GetObject("selectSettingEntity3.FieldList1"))));
			selectSettingEntity3.FieldList.Add(((Medical.Control.DictionarySelector.FieldEntity)(resources.GetObject("selectSettingEntity3.FieldList2"))));
			selectSettingEntity3.FieldList.Add(((Medical.Control.DictionarySelector.FieldEntity)(resources.GetObject("selectSettingEntity3.FieldList3"))));
			selectSettingEntity3.FieldList.Add(((Medical.Control.DictionarySelector.FieldEntity)(resources.GetObject("selectSettingEntity3.FieldList4"))));
			selectSettingEntity3.GlobalDataSet = null;
			selectSettingEntity3.Id = 0;
			selectSettingEntity3.IdField = "YGBH00";
			selectSettingEntity3.KeepConn = true;
			selectSettingEntity3.Name = null;
			selectSettingEntity3.NameField = "ZWXM00";
			selectSettingEntity3.OrderClause = "PYSM00";
			selectSettingEntity3.PageCount = null;
			selectSettingEntity3.PageFlag = false;
			selectSettingEntity3.Remark = null;
			selectSettingEntity3.SelectFieldList.Add(((Medical.Control.DictionarySelector.SelectFieldEntity)(resources.GetObject("selectSettingEntity3.SelectFieldList"))));
			selectSettingEntity3.SelectFieldList.Add(((Medical.Control.DictionarySelector.SelectFieldEntity)(resources.GetObject("selectSettingEntity3.SelectFieldList1"))));
			selectSettingEntity3.SelectFieldList.Add(((Medical.Control.DictionarySelector.SelectFieldEntity)(resources.GetObject("selectSettingEntity3.SelectFieldList2"))));
			selectSettingEntity3.SelectFieldList.Add(((Medical.Control.DictionarySelector.SelectFieldEntity)(resources.GetObject("selectSettingEntity3.SelectFieldList3"))));
			selectSettingEntity3.SelectMatch = Medical.Control.DictionarySelector.SelectMatch.Left;
			selectSettingEntity3.SelectorSize = new System.Drawing.Size(420, 325);
			selectSettingEntity3.SmallForm = false;
			selectSettingEntity3.SortNumber = 0;
			selectSettingEntity3.TableName = "vw_zs_ysxx00";
			selectSettingEntity3.Top = "100";
			selectSettingEntity3.TreeCTableName = null;
			selectSettingEntity3.TreeLevelChildField = null;
			selectSettingEntity3.TreeLevelField = null;
			selectSettingEntity3.TreeLevelNumber = 0;
			selectSettingEntity3.TreeLevelParentField = null;
			selectSettingEntity3.TreeLevelType = null;
			selectSettingEntity3.TreeMatchField = null;
			selectSettingEntity3.TreeMatchFieldType = null;
			selectSettingEntity3.TreeMatchType = null;
			selectSettingEntity3.TreeNameField = null;
			selectSettingEntity3.TreeOrderClause = null;
			selectSettingEntity3.TreeTableName = null;
			selectSettingEntity3.TreeValueField = null;
			selectSettingEntity3.TreeWhereClause = null;
			selectSettingEntity3.WhereClause = "";
			this.EdtTKYS.Setting = selectSettingEntity3;
			this.EdtTKYS.Size = new System.Drawing.Size(176, 21);
			this.EdtTKYS.TabIndex = 196;
			// 
			// BtnOk
			// 
			this.BtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BtnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.BtnOk.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
			this.BtnOk.Location = new System.Drawing.Point(53, 94);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
			this.BtnOk.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
			this.BtnOk.Size = new System.Drawing.Size(85, 23);
			this.BtnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.BtnOk.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.BtnOk.TabIndex = 2;
			this.BtnOk.Text = "确定";
			this.BtnOk.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX2.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX2.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX2.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX2.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX2.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.Class = "";
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX2.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX2.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX2.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX2.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX2.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX2.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX2.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
			this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX2.Location = new System.Drawing.Point(22, 52);
			this.labelX2.Name = "labelX2";
			this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
			this.labelX2.Size = new System.Drawing.Size(69, 23);
			this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX2.TabIndex = 0;
			this.labelX2.Text = "用户密码：";
			this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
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
			this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX1.Location = new System.Drawing.Point(10, 16);
			this.labelX1.Name = "labelX1";
			this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
			this.labelX1.Size = new System.Drawing.Size(81, 23);
			this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "指定处理人：";
			this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// HandlerSelectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(313, 136);
			this.Controls.Add(this.groupPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HandlerSelectForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择处理人";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.HandlerSelectForm_Load);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
