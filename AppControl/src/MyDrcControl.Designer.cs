namespace AppControl
{
    partial class MyDrcControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.txt_Thrd = new AppControl.MyUpDownText();
            this.txt_Ratio = new AppControl.MyUpDownText();
            this.lbl_Thrd = new AppControl.MyLable();
            this.lbl_Ratio = new AppControl.MyLable();
            this.lbl_Hold = new AppControl.MyLable();
            this.txt_Hold = new AppControl.MyUpDownText();
            this.lbl_Attack = new AppControl.MyLable();
            this.txt_Attack = new AppControl.MyUpDownText();
            this.lbl_Release = new AppControl.MyLable();
            this.txt_Release = new AppControl.MyUpDownText();
            this.lbl_Knee = new AppControl.MyLable();
            this.txt_Knee = new AppControl.MyUpDownText();
            this.btn_ByPass = new AppControl.MyBaseButton();
            this.flpnl = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.Panel();
            this.pLeft = new System.Windows.Forms.PictureBox();
            this.tBar = new AppControl.MyNewTrackBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
            this.flpnl.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Thrd
            // 
            this.txt_Thrd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Thrd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Thrd.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Thrd.DownText = "-";
            this.txt_Thrd.Location = new System.Drawing.Point(3, 3);
            this.txt_Thrd.MaxValue = ((short)(50));
            this.txt_Thrd.MinValue = ((short)(-50));
            this.txt_Thrd.Name = "txt_Thrd";
            this.txt_Thrd.Radix = 10;
            this.txt_Thrd.Size = new System.Drawing.Size(100, 25);
            this.txt_Thrd.TabIndex = 0;
            this.txt_Thrd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Thrd.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Thrd.UpText = "+";
            this.txt_Thrd.UpAndDownButtonWidth = 25;
            this.txt_Thrd.Value = ((short)(40));
            this.txt_Thrd.Click += new System.EventHandler(this.txt_Thrd_Click);
            this.txt_Thrd.ValueChanged += new System.EventHandler(this.txt_Thrd_ValueChanged);
            this.txt_Thrd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Thrd_KeyPress);
            // 
            // txt_Ratio
            // 
            this.txt_Ratio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Ratio.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Ratio.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Ratio.DownText = "-";
            this.txt_Ratio.Location = new System.Drawing.Point(3, 3);
            this.txt_Ratio.MaxValue = ((short)(50));
            this.txt_Ratio.MinValue = ((short)(-50));
            this.txt_Ratio.Name = "txt_Ratio";
            this.txt_Ratio.Radix = 10;
            this.txt_Ratio.Size = new System.Drawing.Size(166, 25);
            this.txt_Ratio.TabIndex = 0;
            this.txt_Ratio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Ratio.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Ratio.UpText = "+";
            this.txt_Ratio.UpAndDownButtonWidth = 25;
            this.txt_Ratio.Value = ((short)(10));
            this.txt_Ratio.Click += new System.EventHandler(this.txt_Ratio_Click);
            this.txt_Ratio.ValueChanged += new System.EventHandler(this.txt_Ratio_ValueChanged);
            this.txt_Ratio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Ratio_KeyPress);
            // 
            // lbl_Thrd
            // 
            this.lbl_Thrd.AutoSize = true;
            this.lbl_Thrd.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Thrd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Thrd.Location = new System.Drawing.Point(3, 33);
            this.lbl_Thrd.Name = "lbl_Thrd";
            this.lbl_Thrd.Size = new System.Drawing.Size(138, 30);
            this.lbl_Thrd.TabIndex = 0;
            this.lbl_Thrd.Text = "Thrd";
            this.lbl_Thrd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Ratio
            // 
            this.lbl_Ratio.AutoSize = true;
            this.lbl_Ratio.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Ratio.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Ratio.Location = new System.Drawing.Point(3, 3);
            this.lbl_Ratio.Name = "lbl_Ratio";
            this.lbl_Ratio.Size = new System.Drawing.Size(20, 30);
            this.lbl_Ratio.TabIndex = 0;
            this.lbl_Ratio.Text = "Ratio";
            this.lbl_Ratio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Hold
            // 
            this.lbl_Hold.AutoSize = true;
            this.lbl_Hold.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Hold.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Hold.Location = new System.Drawing.Point(3, 3);
            this.lbl_Hold.Name = "lbl_Hold";
            this.lbl_Hold.Size = new System.Drawing.Size(20, 30);
            this.lbl_Hold.TabIndex = 0;
            this.lbl_Hold.Text = "Hold";
            this.lbl_Hold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Hold
            // 
            this.txt_Hold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Hold.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Hold.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Hold.DownText = "-";
            this.txt_Hold.Location = new System.Drawing.Point(3, 3);
            this.txt_Hold.MaxValue = ((short)(50));
            this.txt_Hold.MinValue = ((short)(0));
            this.txt_Hold.Name = "txt_Hold";
            this.txt_Hold.Radix = 10;
            this.txt_Hold.Size = new System.Drawing.Size(166, 25);
            this.txt_Hold.TabIndex = 0;
            this.txt_Hold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Hold.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Hold.UpText = "+";
            this.txt_Hold.UpAndDownButtonWidth = 25;
            this.txt_Hold.Value = ((short)(10));
            this.txt_Hold.Click += new System.EventHandler(this.txt_Hold_Click);
            this.txt_Hold.ValueChanged += new System.EventHandler(this.txt_Hold_ValueChanged);
            this.txt_Hold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Hold_KeyPress);
            // 
            // lbl_Attack
            // 
            this.lbl_Attack.AutoSize = true;
            this.lbl_Attack.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Attack.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Attack.Location = new System.Drawing.Point(3, 33);
            this.lbl_Attack.Name = "lbl_Attack";
            this.lbl_Attack.Size = new System.Drawing.Size(138, 30);
            this.lbl_Attack.TabIndex = 0;
            this.lbl_Attack.Text = "Attack";
            this.lbl_Attack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Attack
            // 
            this.txt_Attack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Attack.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Attack.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Attack.DownText = "-";
            this.txt_Attack.Location = new System.Drawing.Point(3, 3);
            this.txt_Attack.MaxValue = ((short)(500));
            this.txt_Attack.MinValue = ((short)(0));
            this.txt_Attack.Name = "txt_Attack";
            this.txt_Attack.Radix = 10;
            this.txt_Attack.Size = new System.Drawing.Size(100, 25);
            this.txt_Attack.TabIndex = 0;
            this.txt_Attack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Attack.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Attack.UpText = "+";
            this.txt_Attack.UpAndDownButtonWidth = 25;
            this.txt_Attack.Value = ((short)(100));
            this.txt_Attack.Click += new System.EventHandler(this.txt_Attack_Click);
            this.txt_Attack.ValueChanged += new System.EventHandler(this.txt_Attack_ValueChanged);
            this.txt_Attack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Attack_KeyPress);
            // 
            // lbl_Release
            // 
            this.lbl_Release.AutoSize = true;
            this.lbl_Release.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Release.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Release.Location = new System.Drawing.Point(3, 3);
            this.lbl_Release.Name = "lbl_Release";
            this.lbl_Release.Size = new System.Drawing.Size(54, 30);
            this.lbl_Release.TabIndex = 0;
            this.lbl_Release.Text = "Release";
            this.lbl_Release.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Release
            // 
            this.txt_Release.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Release.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Release.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Release.DownText = "-";
            this.txt_Release.Location = new System.Drawing.Point(3, 3);
            this.txt_Release.MaxValue = ((short)(500));
            this.txt_Release.MinValue = ((short)(0));
            this.txt_Release.Name = "txt_Release";
            this.txt_Release.Radix = 10;
            this.txt_Release.Size = new System.Drawing.Size(166, 25);
            this.txt_Release.TabIndex = 0;
            this.txt_Release.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Release.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Release.UpText = "+";
            this.txt_Release.UpAndDownButtonWidth = 25;
            this.txt_Release.Value = ((short)(65));
            this.txt_Release.Click += new System.EventHandler(this.txt_Release_Click);
            this.txt_Release.ValueChanged += new System.EventHandler(this.txt_Release_ValueChanged);
            this.txt_Release.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Release_KeyPress);
            // 
            // lbl_Knee
            // 
            this.lbl_Knee.AutoSize = true;
            this.lbl_Knee.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this, "ShowLable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lbl_Knee.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Knee.Location = new System.Drawing.Point(3, 33);
            this.lbl_Knee.Name = "lbl_Knee";
            this.lbl_Knee.Size = new System.Drawing.Size(138, 30);
            this.lbl_Knee.TabIndex = 0;
            this.lbl_Knee.Text = "Knee";
            this.lbl_Knee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Knee
            // 
            this.txt_Knee.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.txt_Knee.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Knee.DownBackColor = System.Drawing.Color.MintCream;
            this.txt_Knee.DownText = "-";
            this.txt_Knee.Location = new System.Drawing.Point(3, 3);
            this.txt_Knee.MaxValue = ((short)(50));
            this.txt_Knee.MinValue = ((short)(0));
            this.txt_Knee.Name = "txt_Knee";
            this.txt_Knee.Radix = 10;
            this.txt_Knee.Size = new System.Drawing.Size(100, 25);
            this.txt_Knee.TabIndex = 0;
            this.txt_Knee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Knee.UpBackColor = System.Drawing.Color.LightBlue;
            this.txt_Knee.UpText = "+";
            this.txt_Knee.UpAndDownButtonWidth = 25;
            this.txt_Knee.Value = ((short)(0));
            this.txt_Knee.Click += new System.EventHandler(this.txt_Knee_Click);
            this.txt_Knee.ValueChanged += new System.EventHandler(this.txt_Knee_ValueChanged);
            this.txt_Knee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Knee_KeyPress);
            // 
            // btn_ByPass
            // 
            this.btn_ByPass.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_ByPass.ByPassColor = System.Drawing.Color.Gray;
            this.btn_ByPass.ButtonColor = System.Drawing.Color.Green;
            this.btn_ByPass.ButtonDownColor = System.Drawing.Color.YellowGreen;
            this.btn_ByPass.ButtonDownText = "Normal";
            this.btn_ByPass.ButtonStyle = AppControl.MyBaseButton.ButtonMode.Pictrue;
            this.btn_ByPass.ButtonText = "ByPass";
            this.btn_ByPass.ImageMode = AppControl.MyBaseButton.ImageShowMode.Adjust;
            this.btn_ByPass.Location = new System.Drawing.Point(106, 5);
            this.btn_ByPass.Margin = new System.Windows.Forms.Padding(1);
            this.btn_ByPass.Name = "btn_ByPass";
            this.btn_ByPass.Padding = new System.Windows.Forms.Padding(3);
            this.btn_ByPass.Size = new System.Drawing.Size(48, 20);
            this.btn_ByPass.TabIndex = 0;
            this.btn_ByPass.Text = "TurnOnOrOff";
            this.btn_ByPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ByPass.Click += new System.EventHandler(this.btn_ByPass_Click);
            // 
            // flpnl
            // 
            this.flpnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flpnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.flpnl.Controls.Add(this.flowLayoutPanel1);
            this.flpnl.Controls.Add(this.flowLayoutPanel2);
            this.flpnl.Location = new System.Drawing.Point(159, 5);
            this.flpnl.Margin = new System.Windows.Forms.Padding(1);
            this.flpnl.Name = "flpnl";
            this.flpnl.Padding = new System.Windows.Forms.Padding(2);
            this.flpnl.Size = new System.Drawing.Size(538, 65);
            this.flpnl.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.pLeft);
            this.flowLayoutPanel2.Controls.Add(this.tBar);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 27);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(529, 34);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // pLeft
            // 
            this.pLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.pLeft.Location = new System.Drawing.Point(1, 1);
            this.pLeft.Margin = new System.Windows.Forms.Padding(1);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(261, 32);
            this.pLeft.TabIndex = 0;
            this.pLeft.TabStop = false;
            this.pLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pLeft_Paint);
            // 
            // tBar
            // 
            this.tBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.tBar.Location = new System.Drawing.Point(264, 1);
            this.tBar.Margin = new System.Windows.Forms.Padding(1);
            this.tBar.Name = "tBar";
            this.tBar.Size = new System.Drawing.Size(265, 32);
            this.tBar.TabIndex = 0;
            this.tBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBar.Value = 10;
            this.tBar.Scroll += new System.EventHandler(this.tBar_Scroll);
            this.tBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseUp);
            this.tBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseMove);
            this.tBar.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseWheel);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(233)))));
            this.flowLayoutPanel1.Controls.Add(this.txt_Knee);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Knee);
            this.flowLayoutPanel1.Controls.Add(this.txt_Release);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Release);
            this.flowLayoutPanel1.Controls.Add(this.txt_Attack);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Attack);
            this.flowLayoutPanel1.Controls.Add(this.txt_Hold);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Hold);
            this.flowLayoutPanel1.Controls.Add(this.txt_Ratio);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Ratio);
            this.flowLayoutPanel1.Controls.Add(this.txt_Thrd);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Thrd);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(529, 25);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // MyDrcControl
            // 
            this.Controls.Add(this.flpnl);
            this.Controls.Add(this.btn_ByPass);
            this.Name = "MyDrcControl";
            this.Size = new System.Drawing.Size(700, 75);
            this.VisibleChanged += new System.EventHandler(this.MyDrcControl_VisibleChanged);
            this.flpnl.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region UpAndDownText控件

        /// <summary>
        /// 调整电平上下按键
        /// </summary>
        private MyUpDownText txt_Thrd;
        /// <summary>
        /// 调整压缩比上下按键
        /// </summary>
        private MyUpDownText txt_Ratio;

        #endregion

        #region Lable控件

        /// <summary>
        /// 电平lable
        /// </summary>
        private MyLable lbl_Thrd;
        /// <summary>
        /// 压缩比lable
        /// </summary>
        private MyLable lbl_Ratio;
        /// <summary>
        /// 保持时间lable
        /// </summary>
        private MyLable lbl_Hold;
        /// <summary>
        /// 保持时间上下按键
        /// </summary>
        private MyUpDownText txt_Hold;
        /// <summary>
        /// 启控时间lable
        /// </summary>
        private MyLable lbl_Attack;
        /// <summary>
        /// 启控时间上下按键
        /// </summary>
        private MyUpDownText txt_Attack;
        /// <summary>
        /// 释放时间lable
        /// </summary>
        private MyLable lbl_Release;
        /// <summary>
        /// 释放时间上下按键
        /// </summary>
        private MyUpDownText txt_Release;
        /// <summary>
        /// 拐点lable
        /// </summary>
        private MyLable lbl_Knee;
        /// <summary>
        /// 拐点上下按键
        /// </summary>
        private MyUpDownText txt_Knee;

        #endregion

        #region  MyBaseButton 反相按钮

        private MyBaseButton btn_ByPass;

        #endregion
        /// <summary>
        /// 属性面板
        /// </summary>
        private System.Windows.Forms.Panel flpnl;
        /// <summary>
        /// 滑动条的面板
        /// </summary>
        private System.Windows.Forms.Panel flowLayoutPanel2;
        /// <summary>
        /// 左边刻度
        /// </summary>
        private System.Windows.Forms.PictureBox pLeft;
        /// <summary>
        /// 滑动条
        /// </summary>
        private MyNewTrackBar tBar;
        /// <summary>
        /// 标签和输入框的面板
        /// </summary>
        private System.Windows.Forms.Panel flowLayoutPanel1;
    }
}
