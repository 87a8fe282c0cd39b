namespace AppClient
{
    partial class FrmAbout
    {
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyLable myLable1;
        private AppControl.MyPanel pnl;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyLable myLable7;
        private AppControl.MyLable lbl_ver1;
        private AppControl.MyLable myLable6;
        private AppControl.MyLable myLable5;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyPanel myPanel5;
        private AppControl.MyLable lbl_HwVer;
        private AppControl.MyLable myLable11;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.myLable1 = new AppControl.MyLable();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.myPanel5 = new AppControl.MyPanel();
            this.lbl_HwVer = new AppControl.MyLable();
            this.myLable11 = new AppControl.MyLable();
            this.myPanel3 = new AppControl.MyPanel();
            this.lbl_ver1 = new AppControl.MyLable();
            this.myLable7 = new AppControl.MyLable();
            this.myLable6 = new AppControl.MyLable();
            this.myLable5 = new AppControl.MyLable();
            this.pnl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Location = new System.Drawing.Point(14, 188);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(221, 12);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "Copyright © 2014 All Rights Reserved";
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(164, 280);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "OK";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.myPanel1);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(403, 318);
            this.pnl.TabIndex = 5;
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.White;
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.myPanel1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.myPanel1.Controls.Add(this.myPanel5);
            this.myPanel1.Controls.Add(this.myPanel3);
            this.myPanel1.Controls.Add(this.myLable6);
            this.myPanel1.Controls.Add(this.myLable5);
            this.myPanel1.Controls.Add(this.myLable1);
            this.myPanel1.Location = new System.Drawing.Point(14, 9);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(375, 257);
            this.myPanel1.TabIndex = 8;
            // 
            // myPanel5
            // 
            this.myPanel5.AutoSize = true;
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.Bottom;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel5.Controls.Add(this.lbl_HwVer);
            this.myPanel5.Controls.Add(this.myLable11);
            this.myPanel5.Location = new System.Drawing.Point(13, 100);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel5.Size = new System.Drawing.Size(348, 12);
            this.myPanel5.TabIndex = 13;
            // 
            // lbl_HwVer
            // 
            this.lbl_HwVer.AutoSize = true;
            this.lbl_HwVer.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_HwVer.Location = new System.Drawing.Point(108, 1);
            this.lbl_HwVer.Name = "lbl_HwVer";
            this.lbl_HwVer.Size = new System.Drawing.Size(35, 12);
            this.lbl_HwVer.TabIndex = 10;
            this.lbl_HwVer.Text = "1.0.1";
            this.lbl_HwVer.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable11
            // 
            this.myLable11.AutoSize = true;
            this.myLable11.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable11.Location = new System.Drawing.Point(1, 1);
            this.myLable11.Name = "myLable11";
            this.myLable11.Size = new System.Drawing.Size(107, 12);
            this.myLable11.TabIndex = 11;
            this.myLable11.Text = "Hardware Version:";
            this.myLable11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable11.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel3
            // 
            this.myPanel3.AutoSize = true;
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.Bottom;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.lbl_ver1);
            this.myPanel3.Controls.Add(this.myLable7);
            this.myPanel3.Location = new System.Drawing.Point(13, 57);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(348, 12);
            this.myPanel3.TabIndex = 12;
            // 
            // lbl_ver1
            // 
            this.lbl_ver1.AutoSize = true;
            this.lbl_ver1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ver1.Location = new System.Drawing.Point(138, 1);
            this.lbl_ver1.Name = "lbl_ver1";
            this.lbl_ver1.Size = new System.Drawing.Size(35, 12);
            this.lbl_ver1.TabIndex = 10;
            this.lbl_ver1.Text = "1.0.1";
            this.lbl_ver1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable7
            // 
            this.myLable7.AutoSize = true;
            this.myLable7.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable7.Location = new System.Drawing.Point(1, 1);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(137, 12);
            this.myLable7.TabIndex = 11;
            this.myLable7.Text = "DA Studio Pro Version:";
            this.myLable7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable7.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable6
            // 
            this.myLable6.AutoSize = true;
            this.myLable6.Location = new System.Drawing.Point(5, 139);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(365, 12);
            this.myLable6.TabIndex = 9;
            this.myLable6.Text = "============================================================";
            this.myLable6.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable5
            // 
            this.myLable5.AutoSize = true;
            this.myLable5.Location = new System.Drawing.Point(5, 19);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(365, 12);
            this.myLable5.TabIndex = 8;
            this.myLable5.Text = "============================================================";
            this.myLable5.TextStyle = AppControl.TextStyle.Normal;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(419, 351);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About DA Studio";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.pnl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
