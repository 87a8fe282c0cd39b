namespace AppClient
{
    partial class DelayControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btn_Bypass = new AppControl.MyBaseButton();
            this.txt_value = new AppControl.MyUpDownText();
            this.Cmenu = new AppControl.MyContextMenuStrip();
            this.SuspendLayout();
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Bypass.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bypass.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btn_Bypass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Bypass.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bypass.Location = new System.Drawing.Point(4, 31);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Bypass.ShowNice = true;
            this.btn_Bypass.Size = new System.Drawing.Size(93, 22);
            this.btn_Bypass.TabIndex = 29;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.Text = "Bypass";
            this.btn_Bypass.UseVisualStyleBackColor = false;
            // 
            // txt_value
            // 
            this.txt_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_value.BackColor = System.Drawing.Color.Transparent;
            this.txt_value.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_value.Increment = 0.1F;
            this.txt_value.Location = new System.Drawing.Point(3, 0);
            this.txt_value.MaxValue = 20F;
            this.txt_value.MinValue = 0F;
            this.txt_value.Name = "txt_value";
            this.txt_value.Places = 2;
            this.txt_value.ReadOnly = false;
            this.txt_value.ShowDownButton = true;
            this.txt_value.ShowUpDown = false;
            this.txt_value.Size = new System.Drawing.Size(95, 25);
            this.txt_value.TabIndex = 33;
            this.txt_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_value.Unit = "ms";
            this.txt_value.Value = 0F;
            this.txt_value.IconClick += new System.EventHandler(this.txt_value_IconClick);
            // 
            // Cmenu
            // 
            this.Cmenu.Arrow = System.Drawing.Color.Black;
            this.Cmenu.AutoSize = false;
            this.Cmenu.Back = System.Drawing.Color.White;
            this.Cmenu.BackRadius = 4;
            this.Cmenu.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.Cmenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.Cmenu.Fore = System.Drawing.Color.Black;
            this.Cmenu.HoverFore = System.Drawing.Color.White;
            this.Cmenu.ItemAnamorphosis = false;
            this.Cmenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemBorderShow = true;
            this.Cmenu.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemRadius = 4;
            this.Cmenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.Name = "Context";
            this.Cmenu.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.Size = new System.Drawing.Size(153, 26);
            this.Cmenu.TitleAnamorphosis = true;
            this.Cmenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.Cmenu.TitleRadius = 4;
            this.Cmenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // DelayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_value);
            this.Controls.Add(this.btn_Bypass);
            this.Name = "DelayControl";
            this.Size = new System.Drawing.Size(103, 57);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyBaseButton btn_Bypass;
        private AppControl.MyUpDownText txt_value;
        private AppControl.MyContextMenuStrip Cmenu;
    }
}
