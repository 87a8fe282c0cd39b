namespace AppClient
{
    partial class FrmEqPreseta
    {
        private AppControl.MyPanel pnl;
        private AppControl.MyLable lblName;
        private AppControl.MyTextBox txt_name;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;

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
            this.pnl = new AppControl.MyPanel();
            this.lblName = new AppControl.MyLable();
            this.txt_name = new AppControl.MyTextBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FingerFlat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.lblName);
            this.pnl.Controls.Add(this.txt_name);
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Location = new System.Drawing.Point(21, 39);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(311, 89);
            this.pnl.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(22, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(71, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Preset Name";
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.Transparent;
            this.txt_name.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.txt_name.IsPasswordChat = '\0';
            this.txt_name.IsSystemPasswordChar = false;
            this.txt_name.Lines = new string[0];
            this.txt_name.Location = new System.Drawing.Point(105, 16);
            this.txt_name.MaxLength = 20;
            this.txt_name.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_name.Multiline = false;
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = false;
            this.txt_name.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_name.ShowDownButton = false;
            this.txt_name.Size = new System.Drawing.Size(183, 24);
            this.txt_name.TabIndex = 1;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_name.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_name.WaterText = "";
            this.txt_name.WordWrap = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(105, 53);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(213, 53);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmEqPreseta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(354, 150);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEqPreseta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please enter the preset name";
            this.Load += new System.EventHandler(this.FrmEqPreseta_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
