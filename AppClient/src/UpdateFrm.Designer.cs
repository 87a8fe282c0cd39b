namespace FirmwareUpdate
{
    partial class UpdateFrm
    {
        private AppControl.MyPanel pnl;
        private AppControl.MyLable lbl_File;
        private System.Windows.Forms.TextBox txt_File;
        private AppControl.MyBaseButton btn_Browse;
        private System.Windows.Forms.ProgressBar bar;
        private AppControl.MyLable lbl_State;
        private AppControl.MyBaseButton btn_Update;
        private AppControl.MyBaseButton btn_Close;
        private System.ComponentModel.BackgroundWorker worker;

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
            this.lbl_File = new AppControl.MyLable();
            this.txt_File = new System.Windows.Forms.TextBox();
            this.btn_Browse = new AppControl.MyBaseButton();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.lbl_State = new AppControl.MyLable();
            this.btn_Update = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FingerFlat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.lbl_File);
            this.pnl.Controls.Add(this.txt_File);
            this.pnl.Controls.Add(this.btn_Browse);
            this.pnl.Controls.Add(this.bar);
            this.pnl.Controls.Add(this.lbl_State);
            this.pnl.Controls.Add(this.btn_Update);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Location = new System.Drawing.Point(21, 39);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(420, 150);
            this.pnl.TabIndex = 0;
            // 
            // lbl_File
            // 
            this.lbl_File.AutoSize = true;
            this.lbl_File.Location = new System.Drawing.Point(16, 20);
            this.lbl_File.Name = "lbl_File";
            this.lbl_File.Size = new System.Drawing.Size(77, 12);
            this.lbl_File.TabIndex = 0;
            this.lbl_File.Text = "Firmware File";
            // 
            // txt_File
            // 
            this.txt_File.Location = new System.Drawing.Point(105, 16);
            this.txt_File.Name = "txt_File";
            this.txt_File.ReadOnly = true;
            this.txt_File.Size = new System.Drawing.Size(220, 21);
            this.txt_File.TabIndex = 1;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(331, 15);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Browse.ShowNice = true;
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(16, 52);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(390, 20);
            this.bar.TabIndex = 3;
            // 
            // lbl_State
            // 
            this.lbl_State.Location = new System.Drawing.Point(16, 80);
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Size = new System.Drawing.Size(390, 18);
            this.lbl_State.TabIndex = 4;
            this.lbl_State.Text = "";
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(250, 110);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Update.ShowNice = true;
            this.btn_Update.Size = new System.Drawing.Size(75, 23);
            this.btn_Update.TabIndex = 5;
            this.btn_Update.Text = "Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(331, 110);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // UpdateFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(462, 210);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateFrm_FormClosing);
            this.Load += new System.EventHandler(this.UpdateFrm_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
