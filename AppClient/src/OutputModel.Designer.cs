namespace AppClient
{
    partial class OutputModel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputModel));
            this.lbl_text = new System.Windows.Forms.Label();
            this.p_Line = new System.Windows.Forms.PictureBox();
            this.Delay = new AppControl.MyBaseButton();
            this.Limiter = new AppControl.MyBaseButton();
            this.OPEQ = new AppControl.MyBaseButton();
            this.OGain = new AppControl.MyBaseButton();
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
            this.p_Line.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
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
            // Limiter
            // 
            this.Limiter.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.Limiter, "Limiter");
            this.Limiter.Name = "Limiter";
            this.Limiter.RoundStyle = AppControl.RoundStyle.None;
            this.Limiter.ShowNice = true;
            this.Limiter.UseVisualStyleBackColor = true;
            // 
            // OPEQ
            // 
            this.OPEQ.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.OPEQ, "OPEQ");
            this.OPEQ.Name = "OPEQ";
            this.OPEQ.RoundStyle = AppControl.RoundStyle.None;
            this.OPEQ.ShowNice = true;
            this.OPEQ.Tag = "200dB";
            this.OPEQ.UseVisualStyleBackColor = true;
            // 
            // OGain
            // 
            this.OGain.BaseColor = System.Drawing.Color.Red;
            this.OGain.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.OGain, "OGain");
            this.OGain.Name = "OGain";
            this.OGain.RoundStyle = AppControl.RoundStyle.None;
            this.OGain.ShowNice = true;
            this.OGain.UseVisualStyleBackColor = true;
            // 
            // OutputModel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Delay);
            this.Controls.Add(this.Limiter);
            this.Controls.Add(this.OPEQ);
            this.Controls.Add(this.OGain);
            this.Controls.Add(this.p_Line);
            this.Controls.Add(this.lbl_text);
            this.Name = "OutputModel";
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AppControl.MyBaseButton OGain;
        private AppControl.MyBaseButton OPEQ;
        private System.Windows.Forms.Label lbl_text;
        private AppControl.MyBaseButton Limiter;
        private System.Windows.Forms.PictureBox p_Line;
        private AppControl.MyBaseButton Delay;
    }
}
