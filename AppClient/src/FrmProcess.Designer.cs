namespace AppClient
{
    partial class FrmProcess
    {
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.ProgressBar bar;
        private System.Windows.Forms.Label lbl_Text;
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
            this.pnl = new System.Windows.Forms.Panel();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.lbl_Text = new System.Windows.Forms.Label();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.bar);
            this.pnl.Controls.Add(this.lbl_Text);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(320, 60);
            this.pnl.TabIndex = 0;
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(14, 19);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(290, 20);
            this.bar.TabIndex = 0;
            // 
            // lbl_Text
            // 
            this.lbl_Text.Location = new System.Drawing.Point(14, 19);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(210, 20);
            this.lbl_Text.TabIndex = 1;
            this.lbl_Text.Text = "Searching";
            this.lbl_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(229, 17);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Stop";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Visible = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 60);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProcess";
            this.ShowInTaskbar = false;
            this.Text = "FrmProcess";
            this.Load += new System.EventHandler(this.FrmProcess_Load);
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
