namespace AppClient
{
    partial class InDelayControl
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
            this.lbl_text = new System.Windows.Forms.Label();
            this.p_Line = new System.Windows.Forms.PictureBox();
            this.btn_Bypass = new AppControl.MyBaseButton();
            this.txt_value = new AppControl.MyUpDownText();
            this.Cmenu = new AppControl.MyContextMenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_text
            // 
            this.lbl_text.BackColor = System.Drawing.Color.SkyBlue;
            this.lbl_text.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_text.ForeColor = System.Drawing.Color.White;
            this.lbl_text.Location = new System.Drawing.Point(8, 1);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(84, 21);
            this.lbl_text.TabIndex = 23;
            this.lbl_text.Text = "Input A";
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // p_Line
            // 
            this.p_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.p_Line.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.p_Line.Location = new System.Drawing.Point(67, 11);
            this.p_Line.Name = "p_Line";
            this.p_Line.Size = new System.Drawing.Size(177, 2);
            this.p_Line.TabIndex = 31;
            this.p_Line.TabStop = false;
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bypass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Bypass.Location = new System.Drawing.Point(113, 2);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Bypass.ShowNice = true;
            this.btn_Bypass.Size = new System.Drawing.Size(60, 22);
            this.btn_Bypass.TabIndex = 30;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.Text = "Bypass";
            this.btn_Bypass.UseVisualStyleBackColor = false;
            this.btn_Bypass.Visible = false;
            // 
            // txt_value
            // 
            this.txt_value.BackColor = System.Drawing.Color.Transparent;
            this.txt_value.Increment = 0.1F;
            this.txt_value.Location = new System.Drawing.Point(197, 1);
            this.txt_value.MaxValue = 20F;
            this.txt_value.MinValue = 0F;
            this.txt_value.Name = "txt_value";
            this.txt_value.Places = 2;
            this.txt_value.ReadOnly = false;
            this.txt_value.ShowDownButton = true;
            this.txt_value.ShowUpDown = false;
            this.txt_value.Size = new System.Drawing.Size(115, 24);
            this.txt_value.TabIndex = 27;
            this.txt_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_value.Unit = "ms";
            this.txt_value.Value = 0F;
            this.txt_value.Visible = false;
            this.txt_value.IconClick += new System.EventHandler(this.txt_value_IconClick);
            // 
            // Cmenu
            // 
            this.Cmenu.Arrow = System.Drawing.Color.Black;
            this.Cmenu.AutoSize = false;
            this.Cmenu.Back = System.Drawing.Color.White;
            this.Cmenu.BackRadius = 4;
            this.Cmenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.Cmenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Cmenu.Fore = System.Drawing.Color.Black;
            this.Cmenu.HoverFore = System.Drawing.Color.White;
            this.Cmenu.ItemAnamorphosis = false;
            this.Cmenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemBorderShow = true;
            this.Cmenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemRadius = 4;
            this.Cmenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.Name = "Context";
            this.Cmenu.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.Size = new System.Drawing.Size(153, 26);
            this.Cmenu.TitleAnamorphosis = true;
            this.Cmenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.Cmenu.TitleRadius = 4;
            this.Cmenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // InDelayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Bypass);
            this.Controls.Add(this.txt_value);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.p_Line);
            this.Name = "InDelayControl";
            this.Size = new System.Drawing.Size(311, 24);
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_text;
        private AppControl.MyUpDownText txt_value;
        private AppControl.MyBaseButton btn_Bypass;
        private System.Windows.Forms.PictureBox p_Line;
        private AppControl.MyContextMenuStrip Cmenu;
    }
}
