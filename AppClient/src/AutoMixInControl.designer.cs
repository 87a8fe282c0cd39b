namespace AppClient
{
    partial class AutoMixInControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AppControl.MyPanel mypanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private AppControl.MyLable myLable1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private AppControl.MyUpDownText myTextBox1;
        private AppControl.MyLable myLable2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private AppControl.MyBaseButton btnAuto;
        private AppControl.MyBaseButton btnMute;
    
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoMixInControl));
            this.mypanel = new AppControl.MyPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.myLable1 = new AppControl.MyLable();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.myTextBox1 = new AppControl.MyUpDownText();
            this.myLable2 = new AppControl.MyLable();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnAuto = new AppControl.MyBaseButton();
            this.btnMute = new AppControl.MyBaseButton();
            this.mypanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mypanel
            // 
            this.mypanel.AutoSize = true;
            this.mypanel.BackColor = System.Drawing.Color.Transparent;
            this.mypanel.Border3DStyle = AppControl.MyPanel.BorderMode.Left | AppControl.MyPanel.BorderMode.Top | AppControl.MyPanel.BorderMode.Right;
            this.mypanel.BorderColor = System.Drawing.SystemColors.GrayText;
            this.mypanel.BorderWith = 3F;
            this.mypanel.Controls.Add(this.splitContainer1);
            this.mypanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mypanel.Location = new System.Drawing.Point(0, 0);
            this.mypanel.Margin = new System.Windows.Forms.Padding(0);
            this.mypanel.MouseWheelScroll = true;
            this.mypanel.Name = "mypanel";
            this.mypanel.Padding = new System.Windows.Forms.Padding(0);
            this.mypanel.Size = new System.Drawing.Size(83, 92);
            this.mypanel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.myLable1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.splitContainer1.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseClick);
            this.splitContainer1.Panel1MinSize = 10;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(76, 85);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // myLable1
            // 
            this.myLable1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.myLable1.BorderColor = System.Drawing.Color.Transparent;
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLable1.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.myLable1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.myLable1.Location = new System.Drawing.Point(4, 2);
            this.myLable1.Margin = new System.Windows.Forms.Padding(0);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(68, 21);
            this.myLable1.TabIndex = 0;
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            this.myLable1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.myTextBox1);
            this.splitContainer2.Panel1.Controls.Add(this.myLable2);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitContainer2.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseClick);
            this.splitContainer2.Panel1MinSize = 10;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(76, 59);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // myTextBox1
            // 
            this.myTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.myTextBox1.BorderImage = ((System.Drawing.Image)(resources.GetObject("myTextBox1.BorderImage")));
            this.myTextBox1.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("myTextBox1.DisableBorderImage")));
            this.myTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTextBox1.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("myTextBox1.EnableBorderImage")));
            this.myTextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBox1.Increment = 0.1F;
            this.myTextBox1.Location = new System.Drawing.Point(30, 0);
            this.myTextBox1.MaxValue = 0F;
            this.myTextBox1.MinimumSize = new System.Drawing.Size(20, 24);
            this.myTextBox1.MinValue = -60F;
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.Places = 0;
            this.myTextBox1.ReadOnly = false;
            this.myTextBox1.ShowDownButton = false;
            this.myTextBox1.ShowUpDown = false;
            this.myTextBox1.Size = new System.Drawing.Size(43, 25);
            this.myTextBox1.TabIndex = 1;
            this.myTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBox1.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.myTextBox1.Unit = "";
            this.myTextBox1.Value = 0F;
            // 
            // myLable2
            // 
            this.myLable2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable2.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Bold);
            this.myLable2.Location = new System.Drawing.Point(3, 0);
            this.myLable2.Margin = new System.Windows.Forms.Padding(0);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(27, 25);
            this.myLable2.TabIndex = 0;
            this.myLable2.Text = "PR";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            this.myLable2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseClick);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.trackBar1);
            this.splitContainer3.Panel1MinSize = 10;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2MinSize = 10;
            this.splitContainer3.Size = new System.Drawing.Size(76, 33);
            this.splitContainer3.SplitterDistance = 10;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 1;
            // 
            // trackBar1
            // 
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar1.Location = new System.Drawing.Point(0, 0);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(76, 10);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnAuto);
            this.splitContainer4.Panel1.Padding = new System.Windows.Forms.Padding(1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.btnMute);
            this.splitContainer4.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this.splitContainer4.Size = new System.Drawing.Size(76, 22);
            this.splitContainer4.SplitterDistance = 37;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 0;
            // 
            // btnAuto
            // 
            this.btnAuto.BaseColor = System.Drawing.Color.Red;
            this.btnAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.Location = new System.Drawing.Point(1, 1);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Radius = 1;
            this.btnAuto.ShowNice = true;
            this.btnAuto.Size = new System.Drawing.Size(35, 20);
            this.btnAuto.TabIndex = 0;
            this.btnAuto.Text = "自动";
            this.btnAuto.UseVisualStyleBackColor = true;

            // 
            // btnMute
            // 
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.BaseColor = System.Drawing.Color.Red;
            this.btnMute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMute.ForeColor = System.Drawing.Color.White;
            this.btnMute.Location = new System.Drawing.Point(1, 1);
            this.btnMute.Name = "btnMute";
            this.btnMute.Radius = 1;
            this.btnMute.ShowNice = true;
            this.btnMute.Size = new System.Drawing.Size(36, 20);
            this.btnMute.TabIndex = 1;
            this.btnMute.Text = "静音";
            this.btnMute.UseVisualStyleBackColor = false;
          
            // 
            // AutoMixInControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mypanel);
            this.Name = "AutoMixInControl";
            this.Size = new System.Drawing.Size(83, 92);
            this.mypanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
