namespace AppClient
{
    partial class FrmLogin
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.btn_Personal = new AppControl.MyBaseButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.btn_NetWorking = new AppControl.MyBaseButton();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Personal
            // 
            this.btn_Personal.Location = new System.Drawing.Point(29, 21);
            this.btn_Personal.Name = "btn_Personal";
            this.btn_Personal.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Personal.ShowNice = true;
            this.btn_Personal.Size = new System.Drawing.Size(259, 23);
            this.btn_Personal.TabIndex = 3;
            this.btn_Personal.Text = "Personal Edition";
            this.btn_Personal.UseVisualStyleBackColor = true;
            this.btn_Personal.Click += new System.EventHandler(this.btn_Personal_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = System.Drawing.Color.Transparent;
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel2.BorderColor = System.Drawing.Color.RoyalBlue;
            this.myPanel2.Controls.Add(this.btn_NetWorking);
            this.myPanel2.Controls.Add(this.btn_Personal);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(10, 30);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(312, 97);
            this.myPanel2.TabIndex = 10;
            // 
            // btn_NetWorking
            // 
            this.btn_NetWorking.Location = new System.Drawing.Point(29, 60);
            this.btn_NetWorking.Name = "btn_NetWorking";
            this.btn_NetWorking.RoundStyle = AppControl.RoundStyle.None;
            this.btn_NetWorking.ShowNice = true;
            this.btn_NetWorking.Size = new System.Drawing.Size(259, 23);
            this.btn_NetWorking.TabIndex = 4;
            this.btn_NetWorking.Text = "NetWork Edition";
            this.btn_NetWorking.UseVisualStyleBackColor = true;
            this.btn_NetWorking.Click += new System.EventHandler(this.btn_NetWorking_Click);
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(332, 137);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.myPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Studio Version Select";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.myPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyBaseButton btn_Personal;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyBaseButton btn_NetWorking;
    }
}
