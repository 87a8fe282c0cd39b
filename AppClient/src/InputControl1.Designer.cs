namespace AppClient
{
    partial class InputControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputControl1));
            this.MIC = new AppClient.ValueButton();
            this.LINE = new AppClient.ValueButton();
            ((System.ComponentModel.ISupportInitialize)(this.MIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LINE)).BeginInit();
            this.SuspendLayout();
            // 
            // MIC
            // 
            this.MIC.BackColor = System.Drawing.Color.Transparent;
            this.MIC.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MIC.EnableImage = null;
            this.MIC.FontColor = System.Drawing.SystemColors.ControlText;
            this.MIC.Location = new System.Drawing.Point(44, 4);
            this.MIC.MouseDownSelect = false;
            this.MIC.Name = "MIC";
            this.MIC.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("MIC.NormalHoverImage")));
            this.MIC.NormalImage = ((System.Drawing.Image)(resources.GetObject("MIC.NormalImage")));
            this.MIC.Selected = false;
            this.MIC.SelectedImage = ((System.Drawing.Image)(resources.GetObject("MIC.SelectedImage")));
            this.MIC.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("MIC.SelectHoverImage")));
            this.MIC.Size = new System.Drawing.Size(44, 19);
            this.MIC.TabIndex = 1;
            this.MIC.TabStop = false;
            this.MIC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LINE
            // 
            this.LINE.BackColor = System.Drawing.Color.Transparent;
            this.LINE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LINE.EnableImage = null;
            this.LINE.FontColor = System.Drawing.SystemColors.ControlText;
            this.LINE.Location = new System.Drawing.Point(3, 4);
            this.LINE.MouseDownSelect = false;
            this.LINE.Name = "LINE";
            this.LINE.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("LINE.NormalHoverImage")));
            this.LINE.NormalImage = ((System.Drawing.Image)(resources.GetObject("LINE.NormalImage")));
            this.LINE.Selected = false;
            this.LINE.SelectedImage = ((System.Drawing.Image)(resources.GetObject("LINE.SelectedImage")));
            this.LINE.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("LINE.SelectHoverImage")));
            this.LINE.Size = new System.Drawing.Size(44, 19);
            this.LINE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LINE.TabIndex = 0;
            this.LINE.TabStop = false;
            this.LINE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.MIC);
            this.Controls.Add(this.LINE);
            this.Name = "InputControl1";
            this.Size = new System.Drawing.Size(91, 26);
            this.Load += new System.EventHandler(this.InputControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LINE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AppClient.ValueButton LINE;
        private AppClient.ValueButton MIC;
    }
}
