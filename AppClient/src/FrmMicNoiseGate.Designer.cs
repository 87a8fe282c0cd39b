namespace AppClient {
    partial class FrmMicNoiseGate {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMicNoiseGate));
            this.pnl = new AppControl.MyPanel();
            this.txt_AttackMicMode2 = new AppControl.MyUpDownText();
            this.txt_AttackMicMode1 = new AppControl.MyUpDownText();
            this.txt_AttackLine = new AppControl.MyUpDownText();
            this.txt_ThrdMicMode2 = new AppControl.MyUpDownText();
            this.txt_ThrdMicMode1 = new AppControl.MyUpDownText();
            this.txt_ThrdLine = new AppControl.MyUpDownText();
            this.chkMicMode2On = new AppControl.MyCheckBox();
            this.chkMicMode1On = new AppControl.MyCheckBox();
            this.chkLineOn = new AppControl.MyCheckBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.lblMicMode2 = new AppControl.MyLable();
            this.lblMicMode1 = new AppControl.MyLable();
            this.lblAttack = new AppControl.MyLable();
            this.lblOn = new AppControl.MyLable();
            this.lblThrd = new AppControl.MyLable();
            this.lblLine = new AppControl.MyLable();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FlatBorder;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.txt_AttackMicMode2);
            this.pnl.Controls.Add(this.txt_AttackMicMode1);
            this.pnl.Controls.Add(this.txt_AttackLine);
            this.pnl.Controls.Add(this.txt_ThrdMicMode2);
            this.pnl.Controls.Add(this.txt_ThrdMicMode1);
            this.pnl.Controls.Add(this.txt_ThrdLine);
            this.pnl.Controls.Add(this.chkMicMode2On);
            this.pnl.Controls.Add(this.chkMicMode1On);
            this.pnl.Controls.Add(this.chkLineOn);
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.lblMicMode2);
            this.pnl.Controls.Add(this.lblMicMode1);
            this.pnl.Controls.Add(this.lblAttack);
            this.pnl.Controls.Add(this.lblOn);
            this.pnl.Controls.Add(this.lblThrd);
            this.pnl.Controls.Add(this.lblLine);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Location = new System.Drawing.Point(23, 43);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(319, 176);
            this.pnl.TabIndex = 8;
            // 
            // txt_AttackMicMode2
            // 
            this.txt_AttackMicMode2.BackColor = System.Drawing.Color.Transparent;
            this.txt_AttackMicMode2.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode2.BorderImage")));
            this.txt_AttackMicMode2.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode2.DisableBorderImage")));
            this.txt_AttackMicMode2.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode2.EnableBorderImage")));
            this.txt_AttackMicMode2.Increment = 1F;
            this.txt_AttackMicMode2.Location = new System.Drawing.Point(224, 107);
            this.txt_AttackMicMode2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txt_AttackMicMode2.MaxValue = 8686F;
            this.txt_AttackMicMode2.MinValue = 9F;
            this.txt_AttackMicMode2.Name = "txt_AttackMicMode2";
            this.txt_AttackMicMode2.Places = 0;
            this.txt_AttackMicMode2.ReadOnly = false;
            this.txt_AttackMicMode2.ShowDownButton = false;
            this.txt_AttackMicMode2.Size = new System.Drawing.Size(77, 24);
            this.txt_AttackMicMode2.TabIndex = 9;
            this.txt_AttackMicMode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_AttackMicMode2.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_AttackMicMode2.Unit = "ms";
            this.txt_AttackMicMode2.Value = 1F;
            // 
            // txt_AttackMicMode1
            // 
            this.txt_AttackMicMode1.BackColor = System.Drawing.Color.Transparent;
            this.txt_AttackMicMode1.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode1.BorderImage")));
            this.txt_AttackMicMode1.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode1.DisableBorderImage")));
            this.txt_AttackMicMode1.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackMicMode1.EnableBorderImage")));
            this.txt_AttackMicMode1.Increment = 1F;
            this.txt_AttackMicMode1.Location = new System.Drawing.Point(224, 73);
            this.txt_AttackMicMode1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txt_AttackMicMode1.MaxValue = 8686F;
            this.txt_AttackMicMode1.MinValue = 9F;
            this.txt_AttackMicMode1.Name = "txt_AttackMicMode1";
            this.txt_AttackMicMode1.Places = 0;
            this.txt_AttackMicMode1.ReadOnly = false;
            this.txt_AttackMicMode1.ShowDownButton = false;
            this.txt_AttackMicMode1.Size = new System.Drawing.Size(77, 24);
            this.txt_AttackMicMode1.TabIndex = 9;
            this.txt_AttackMicMode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_AttackMicMode1.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_AttackMicMode1.Unit = "ms";
            this.txt_AttackMicMode1.Value = 1F;
            // 
            // txt_AttackLine
            // 
            this.txt_AttackLine.BackColor = System.Drawing.Color.Transparent;
            this.txt_AttackLine.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackLine.BorderImage")));
            this.txt_AttackLine.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackLine.DisableBorderImage")));
            this.txt_AttackLine.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_AttackLine.EnableBorderImage")));
            this.txt_AttackLine.Increment = 1F;
            this.txt_AttackLine.Location = new System.Drawing.Point(224, 41);
            this.txt_AttackLine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txt_AttackLine.MaxValue = 8686F;
            this.txt_AttackLine.MinValue = 9F;
            this.txt_AttackLine.Name = "txt_AttackLine";
            this.txt_AttackLine.Places = 0;
            this.txt_AttackLine.ReadOnly = false;
            this.txt_AttackLine.ShowDownButton = false;
            this.txt_AttackLine.Size = new System.Drawing.Size(77, 24);
            this.txt_AttackLine.TabIndex = 9;
            this.txt_AttackLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_AttackLine.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_AttackLine.Unit = "ms";
            this.txt_AttackLine.Value = 1F;
            // 
            // txt_ThrdMicMode2
            // 
            this.txt_ThrdMicMode2.BackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdMicMode2.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode2.BorderImage")));
            this.txt_ThrdMicMode2.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode2.DisableBorderImage")));
            this.txt_ThrdMicMode2.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode2.EnableBorderImage")));
            this.txt_ThrdMicMode2.Increment = 1F;
            this.txt_ThrdMicMode2.Location = new System.Drawing.Point(132, 107);
            this.txt_ThrdMicMode2.MaxValue = 0F;
            this.txt_ThrdMicMode2.MinValue = -60F;
            this.txt_ThrdMicMode2.Name = "txt_ThrdMicMode2";
            this.txt_ThrdMicMode2.Places = 0;
            this.txt_ThrdMicMode2.ReadOnly = false;
            this.txt_ThrdMicMode2.ShowDownButton = false;
            this.txt_ThrdMicMode2.Size = new System.Drawing.Size(77, 24);
            this.txt_ThrdMicMode2.TabIndex = 8;
            this.txt_ThrdMicMode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_ThrdMicMode2.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdMicMode2.Unit = "dBu";
            this.txt_ThrdMicMode2.Value = 0F;
            // 
            // txt_ThrdMicMode1
            // 
            this.txt_ThrdMicMode1.BackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdMicMode1.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode1.BorderImage")));
            this.txt_ThrdMicMode1.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode1.DisableBorderImage")));
            this.txt_ThrdMicMode1.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdMicMode1.EnableBorderImage")));
            this.txt_ThrdMicMode1.Increment = 1F;
            this.txt_ThrdMicMode1.Location = new System.Drawing.Point(132, 73);
            this.txt_ThrdMicMode1.MaxValue = 0F;
            this.txt_ThrdMicMode1.MinValue = -60F;
            this.txt_ThrdMicMode1.Name = "txt_ThrdMicMode1";
            this.txt_ThrdMicMode1.Places = 0;
            this.txt_ThrdMicMode1.ReadOnly = false;
            this.txt_ThrdMicMode1.ShowDownButton = false;
            this.txt_ThrdMicMode1.Size = new System.Drawing.Size(77, 24);
            this.txt_ThrdMicMode1.TabIndex = 8;
            this.txt_ThrdMicMode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_ThrdMicMode1.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdMicMode1.Unit = "dBu";
            this.txt_ThrdMicMode1.Value = 0F;
            // 
            // txt_ThrdLine
            // 
            this.txt_ThrdLine.BackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdLine.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdLine.BorderImage")));
            this.txt_ThrdLine.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdLine.DisableBorderImage")));
            this.txt_ThrdLine.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_ThrdLine.EnableBorderImage")));
            this.txt_ThrdLine.Increment = 1F;
            this.txt_ThrdLine.Location = new System.Drawing.Point(132, 41);
            this.txt_ThrdLine.MaxValue = 0F;
            this.txt_ThrdLine.MinValue = -60F;
            this.txt_ThrdLine.Name = "txt_ThrdLine";
            this.txt_ThrdLine.Places = 0;
            this.txt_ThrdLine.ReadOnly = false;
            this.txt_ThrdLine.ShowDownButton = false;
            this.txt_ThrdLine.Size = new System.Drawing.Size(77, 24);
            this.txt_ThrdLine.TabIndex = 8;
            this.txt_ThrdLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_ThrdLine.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_ThrdLine.Unit = "dBu";
            this.txt_ThrdLine.Value = 0F;
            // 
            // chkMicMode2On
            // 
            this.chkMicMode2On.AutoSize = true;
            this.chkMicMode2On.BackColor = System.Drawing.Color.Transparent;
            this.chkMicMode2On.Location = new System.Drawing.Point(91, 111);
            this.chkMicMode2On.Name = "chkMicMode2On";
            this.chkMicMode2On.Size = new System.Drawing.Size(15, 14);
            this.chkMicMode2On.TabIndex = 7;
            this.chkMicMode2On.Text = "";
            this.chkMicMode2On.UseVisualStyleBackColor = false;
            this.chkMicMode2On.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            // 
            // chkMicMode1On
            // 
            this.chkMicMode1On.AutoSize = true;
            this.chkMicMode1On.BackColor = System.Drawing.Color.Transparent;
            this.chkMicMode1On.Location = new System.Drawing.Point(91, 79);
            this.chkMicMode1On.Name = "chkMicMode1On";
            this.chkMicMode1On.Size = new System.Drawing.Size(15, 14);
            this.chkMicMode1On.TabIndex = 7;
            this.chkMicMode1On.Text = "";
            this.chkMicMode1On.UseVisualStyleBackColor = false;
            this.chkMicMode1On.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            // 
            // chkLineOn
            // 
            this.chkLineOn.AutoSize = true;
            this.chkLineOn.BackColor = System.Drawing.Color.Transparent;
            this.chkLineOn.Location = new System.Drawing.Point(91, 47);
            this.chkLineOn.Name = "chkLineOn";
            this.chkLineOn.Size = new System.Drawing.Size(15, 14);
            this.chkLineOn.TabIndex = 7;
            this.chkLineOn.Text = "";
            this.chkLineOn.UseVisualStyleBackColor = false;
            this.chkLineOn.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(68, 146);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // lblMicMode2
            // 
            this.lblMicMode2.AutoSize = true;
            this.lblMicMode2.Location = new System.Drawing.Point(19, 113);
            this.lblMicMode2.Name = "lblMicMode2";
            this.lblMicMode2.Size = new System.Drawing.Size(53, 12);
            this.lblMicMode2.TabIndex = 6;
            this.lblMicMode2.Text = "MIC/20dB";
            this.lblMicMode2.TextStyle = AppControl.TextStyle.None;
            // 
            // lblMicMode1
            // 
            this.lblMicMode1.AutoSize = true;
            this.lblMicMode1.Location = new System.Drawing.Point(19, 81);
            this.lblMicMode1.Name = "lblMicMode1";
            this.lblMicMode1.Size = new System.Drawing.Size(47, 12);
            this.lblMicMode1.TabIndex = 6;
            this.lblMicMode1.Text = "MIC/0dB";
            this.lblMicMode1.TextStyle = AppControl.TextStyle.None;
            // 
            // lblAttack
            // 
            this.lblAttack.AutoSize = true;
            this.lblAttack.Location = new System.Drawing.Point(241, 19);
            this.lblAttack.Name = "lblAttack";
            this.lblAttack.Size = new System.Drawing.Size(41, 12);
            this.lblAttack.TabIndex = 6;
            this.lblAttack.Text = "Attack";
            this.lblAttack.TextStyle = AppControl.TextStyle.None;
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = true;
            this.lblOn.Location = new System.Drawing.Point(84, 19);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(29, 12);
            this.lblOn.TabIndex = 6;
            this.lblOn.Text = "Open";
            this.lblOn.TextStyle = AppControl.TextStyle.None;
            // 
            // lblThrd
            // 
            this.lblThrd.AutoSize = true;
            this.lblThrd.Location = new System.Drawing.Point(152, 19);
            this.lblThrd.Name = "lblThrd";
            this.lblThrd.Size = new System.Drawing.Size(29, 12);
            this.lblThrd.TabIndex = 6;
            this.lblThrd.Text = "Thrd";
            this.lblThrd.TextStyle = AppControl.TextStyle.None;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Location = new System.Drawing.Point(19, 49);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(29, 12);
            this.lblLine.TabIndex = 6;
            this.lblLine.Text = "LINE";
            this.lblLine.TextStyle = AppControl.TextStyle.None;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(176, 146);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmMicNoiseGate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 243);
            this.Controls.Add(this.pnl);
            this.Name = "FrmMicNoiseGate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMicNoiseGate";
            this.Load += new System.EventHandler(this.FrmMicNoiseGate_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel pnl;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyLable lblMicMode1;
        private AppControl.MyLable lblLine;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyCheckBox chkLineOn;
        private AppControl.MyLable lblMicMode2;
        private AppControl.MyLable lblThrd;
        private AppControl.MyLable lblAttack;
        private AppControl.MyLable lblOn;
        private AppControl.MyCheckBox chkMicMode2On;
        private AppControl.MyCheckBox chkMicMode1On;
        private AppControl.MyUpDownText txt_ThrdLine;
        private AppControl.MyUpDownText txt_ThrdMicMode2;
        private AppControl.MyUpDownText txt_ThrdMicMode1;
        private AppControl.MyUpDownText txt_AttackMicMode2;
        private AppControl.MyUpDownText txt_AttackMicMode1;
        private AppControl.MyUpDownText txt_AttackLine;
    }
}
