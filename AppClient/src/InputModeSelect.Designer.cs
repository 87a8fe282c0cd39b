namespace AppClient
{
    partial class InputModeSelect
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_text = new System.Windows.Forms.Label();
            this.p_Line = new System.Windows.Forms.PictureBox();
            this.btn_SPDIF = new AppControl.MyBaseButton();
            this.btn_Analog = new AppControl.MyBaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_text
            // 
            this.lbl_text.BackColor = System.Drawing.Color.SkyBlue;
            this.lbl_text.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_text.ForeColor = System.Drawing.Color.White;
            this.lbl_text.Location = new System.Drawing.Point(16, 14);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(150, 21);
            this.lbl_text.TabIndex = 32;
            this.lbl_text.Text = "Input A-Input B";
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // p_Line
            // 
            this.p_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.p_Line.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.p_Line.Location = new System.Drawing.Point(75, 24);
            this.p_Line.Name = "p_Line";
            this.p_Line.Size = new System.Drawing.Size(200, 2);
            this.p_Line.TabIndex = 35;
            this.p_Line.TabStop = false;
            // 
            // btn_SPDIF
            // 
            this.btn_SPDIF.Location = new System.Drawing.Point(268, 14);
            this.btn_SPDIF.Name = "btn_SPDIF";
            this.btn_SPDIF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SPDIF.RoundStyle = AppControl.RoundStyle.None;
            this.btn_SPDIF.ShowNice = true;
            this.btn_SPDIF.Size = new System.Drawing.Size(70, 22);
            this.btn_SPDIF.TabIndex = 36;
            this.btn_SPDIF.Tag = "1";
            this.btn_SPDIF.Text = "SPDIF";
            this.btn_SPDIF.UseVisualStyleBackColor = true;
            // 
            // btn_Analog
            // 
            this.btn_Analog.Location = new System.Drawing.Point(187, 14);
            this.btn_Analog.Name = "btn_Analog";
            this.btn_Analog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Analog.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Analog.ShowNice = true;
            this.btn_Analog.Size = new System.Drawing.Size(70, 22);
            this.btn_Analog.TabIndex = 37;
            this.btn_Analog.Tag = "0";
            this.btn_Analog.Text = "Analog";
            this.btn_Analog.UseVisualStyleBackColor = true;
            // 
            // InputModeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_SPDIF);
            this.Controls.Add(this.btn_Analog);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.p_Line);
            this.Name = "InputModeSelect";
            this.Size = new System.Drawing.Size(353, 50);
            ((System.ComponentModel.ISupportInitialize)(this.p_Line)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbl_text;
        private System.Windows.Forms.PictureBox p_Line;
        private AppControl.MyBaseButton btn_SPDIF;
        private AppControl.MyBaseButton btn_Analog;
    }
}
