namespace AppClient
{
    partial class InputModel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputModel));
            this.lbl_text = new System.Windows.Forms.Label();
            this.p_Line = new System.Windows.Forms.PictureBox();
            this.Delay = new AppControl.MyBaseButton();
            this.IPEQ = new AppControl.MyBaseButton();
            this.NoiseGate = new AppControl.MyBaseButton();
            this.IGain = new AppControl.MyBaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_text
            // 
            resources.ApplyResources(this.lbl_text, "lbl_text");
            this.lbl_text.ForeColor = System.Drawing.Color.Black;
            this.lbl_text.Name = "lbl_text";
            // 
            // p_Line
            // 
            this.p_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.p_Line, "p_Line");
            this.p_Line.Name = "p_Line";
            this.p_Line.TabStop = false;
            // 
            // Delay
            // 
            this.Delay.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.Delay, "Delay");
            this.Delay.Name = "Delay";
            this.Delay.RoundStyle = AppControl.RoundStyle.None;
            this.Delay.ShowNice = true;
            this.Delay.UseVisualStyleBackColor = true;
            // 
            // IPEQ
            // 
            this.IPEQ.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.IPEQ, "IPEQ");
            this.IPEQ.Name = "IPEQ";
            this.IPEQ.RoundStyle = AppControl.RoundStyle.None;
            this.IPEQ.ShowNice = true;
            this.IPEQ.UseVisualStyleBackColor = true;
            // 
            // NoiseGate
            // 
            this.NoiseGate.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.NoiseGate, "NoiseGate");
            this.NoiseGate.Name = "NoiseGate";
            this.NoiseGate.RoundStyle = AppControl.RoundStyle.None;
            this.NoiseGate.ShowNice = true;
            this.NoiseGate.Tag = "200dB";
            this.NoiseGate.UseVisualStyleBackColor = true;
            // 
            // IGain
            // 
            this.IGain.BaseColor = System.Drawing.Color.Red;
            this.IGain.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.IGain, "IGain");
            this.IGain.Name = "IGain";
            this.IGain.RoundStyle = AppControl.RoundStyle.None;
            this.IGain.ShowNice = true;
            this.IGain.UseVisualStyleBackColor = true;
            // 
            // InputModel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Delay);
            this.Controls.Add(this.IPEQ);
            this.Controls.Add(this.NoiseGate);
            this.Controls.Add(this.IGain);
            this.Controls.Add(this.p_Line);
            this.Controls.Add(this.lbl_text);
            this.Name = "InputModel";
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).EndInit();
            this.ResumeLayout(false);
        }

        private AppControl.MyBaseButton IGain;
        private AppControl.MyBaseButton NoiseGate;
        private System.Windows.Forms.Label lbl_text;
        private AppControl.MyBaseButton IPEQ;
        private System.Windows.Forms.PictureBox p_Line;
        private AppControl.MyBaseButton Delay;
    }
}
