namespace Medical.Resident.Main
{
    partial class FrmShowWJZMSG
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
            this.labText = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.BackColor = System.Drawing.Color.Transparent;
            this.labText.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labText.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labText.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labText.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labText.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labText.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labText.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.Class = "";
            this.labText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labText.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labText.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labText.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labText.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labText.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labText.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labText.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labText.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labText.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Top)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.labText.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labText.ForeColor = System.Drawing.Color.Red;
            this.labText.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labText.Location = new System.Drawing.Point(11, 21);
            this.labText.Name = "labText";
            this.labText.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labText.Size = new System.Drawing.Size(118, 18);
            this.labText.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labText.TabIndex = 3;
            this.labText.Text = "有新的危急值待处理";
            this.labText.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labText.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labText.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labText.Click += new System.EventHandler(this.labText_Click);
            // 
            // FrmShowWJZMSG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(149, 63);
            this.Controls.Add(this.labText);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmShowWJZMSG";
            this.ShowCloseButton = false;
            this.ShowIcon = false;
            this.Style = DevComponents.DotNetBar.eBallonStyle.Office2007Alert;
            this.TipPosition = DevComponents.DotNetBar.eTipPosition.Bottom;
            this.TopMost = true;
            this.Click += new System.EventHandler(this.FrmShowWJZMSG_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmShowWJZMSG_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmShowWJZMSG_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX labText;
    }
}
