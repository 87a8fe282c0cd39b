namespace AppClient
{
    partial class FrmRoutea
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoutea));
            this.pnl_Route = new AppControl.MyPanel();
            this.SuspendLayout();
            // 
            // pnl_Route
            // 
            this.pnl_Route.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Route.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Route.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Route.Location = new System.Drawing.Point(0, 0);
            this.pnl_Route.MouseWheelScroll = true;
            this.pnl_Route.Name = "pnl_Route";
            this.pnl_Route.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnl_Route.Size = new System.Drawing.Size(660, 392);
            this.pnl_Route.TabIndex = 1;
            // 
            // FrmRoutea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(660, 392);
            this.Controls.Add(this.pnl_Route);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoutea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New DA3024A";
            this.Load += new System.EventHandler(this.FrmRoutea_Load);
            this.ResumeLayout(false);
        }

        private AppControl.MyPanel pnl_Route;
    }
}
