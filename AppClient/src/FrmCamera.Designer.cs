using AppControl;

namespace AppClient
{
    partial class FrmCamera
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCamera));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.myPanel5 = new AppControl.MyPanel();
            this.lblPosition = new AppControl.MyLable();
            this.myPanel6 = new AppControl.MyPanel();
            this.myLable1 = new AppControl.MyLable();
            this.myPanel4 = new AppControl.MyPanel();
            this.lbl_In7 = new AppControl.MyLable();
            this.lbl_In6 = new AppControl.MyLable();
            this.lbl_In5 = new AppControl.MyLable();
            this.lbl_In4 = new AppControl.MyLable();
            this.lbl_In3 = new AppControl.MyLable();
            this.lbl_In2 = new AppControl.MyLable();
            this.lbl_In1 = new AppControl.MyLable();
            this.lbl_In0 = new AppControl.MyLable();
            this.btnIn7 = new AppControl.MyBaseButton();
            this.btnIn6 = new AppControl.MyBaseButton();
            this.btnIn5 = new AppControl.MyBaseButton();
            this.btnIn4 = new AppControl.MyBaseButton();
            this.btnIn3 = new AppControl.MyBaseButton();
            this.btnIn2 = new AppControl.MyBaseButton();
            this.btnIn1 = new AppControl.MyBaseButton();
            this.btnIn0 = new AppControl.MyBaseButton();
            this.btnOnOff = new AppControl.MyBaseButton();
            this.lblSelect = new AppControl.MyLable();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.myPanel3 = new AppControl.MyPanel();
            this.tb_Release = new AppControl.MyNiceTextBar();
            this.lblRelease = new AppControl.MyLable();
            this.myPanel2 = new AppControl.MyPanel();
            this.tb_Attack = new AppControl.MyNiceTextBar();
            this.lblAttack = new AppControl.MyLable();
            this.myPanel1 = new AppControl.MyPanel();
            this.tb_Thrd = new AppControl.MyNiceTextBar();
            this.lblThrd = new AppControl.MyLable();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.myPanel6.SuspendLayout();
            this.myPanel4.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(10, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.myPanel5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.myPanel6);
            this.splitContainer1.Size = new System.Drawing.Size(428, 25);
            this.splitContainer1.SplitterDistance = 211;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel5.Controls.Add(this.lblPosition);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel5.Location = new System.Drawing.Point(0, 0);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel5.Size = new System.Drawing.Size(211, 25);
            this.myPanel5.TabIndex = 30;
            // 
            // lblPosition
            // 
            this.lblPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.lblPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosition.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPosition.Location = new System.Drawing.Point(1, 1);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(208, 22);
            this.lblPosition.TabIndex = 38;
            this.lblPosition.Text = "Position";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPosition.TextStyle = AppControl.TextStyle.None;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel6.Controls.Add(this.myLable1);
            this.myPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel6.Location = new System.Drawing.Point(0, 0);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel6.Size = new System.Drawing.Size(216, 25);
            this.myPanel6.TabIndex = 31;
            // 
            // myLable1
            // 
            this.myLable1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLable1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.myLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.myLable1.Location = new System.Drawing.Point(1, 1);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(213, 22);
            this.myLable1.TabIndex = 38;
            this.myLable1.Text = "None";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.None;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel4.Controls.Add(this.lbl_In7);
            this.myPanel4.Controls.Add(this.lbl_In6);
            this.myPanel4.Controls.Add(this.lbl_In5);
            this.myPanel4.Controls.Add(this.lbl_In4);
            this.myPanel4.Controls.Add(this.lbl_In3);
            this.myPanel4.Controls.Add(this.lbl_In2);
            this.myPanel4.Controls.Add(this.lbl_In1);
            this.myPanel4.Controls.Add(this.lbl_In0);
            this.myPanel4.Controls.Add(this.btnIn7);
            this.myPanel4.Controls.Add(this.btnIn6);
            this.myPanel4.Controls.Add(this.btnIn5);
            this.myPanel4.Controls.Add(this.btnIn4);
            this.myPanel4.Controls.Add(this.btnIn3);
            this.myPanel4.Controls.Add(this.btnIn2);
            this.myPanel4.Controls.Add(this.btnIn1);
            this.myPanel4.Controls.Add(this.btnIn0);
            this.myPanel4.Controls.Add(this.btnOnOff);
            this.myPanel4.Controls.Add(this.lblSelect);
            this.myPanel4.Location = new System.Drawing.Point(320, 1);
            this.myPanel4.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(107, 271);
            this.myPanel4.TabIndex = 29;
            // 
            // lbl_In7
            // 
            this.lbl_In7.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In7.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In7.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In7.Image")));
            this.lbl_In7.Location = new System.Drawing.Point(85, 242);
            this.lbl_In7.Name = "lbl_In7";
            this.lbl_In7.Size = new System.Drawing.Size(15, 15);
            this.lbl_In7.TabIndex = 49;
            this.lbl_In7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In7.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In6
            // 
            this.lbl_In6.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In6.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In6.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In6.Image")));
            this.lbl_In6.Location = new System.Drawing.Point(85, 216);
            this.lbl_In6.Name = "lbl_In6";
            this.lbl_In6.Size = new System.Drawing.Size(15, 15);
            this.lbl_In6.TabIndex = 48;
            this.lbl_In6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In6.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In5
            // 
            this.lbl_In5.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In5.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In5.Image")));
            this.lbl_In5.Location = new System.Drawing.Point(85, 190);
            this.lbl_In5.Name = "lbl_In5";
            this.lbl_In5.Size = new System.Drawing.Size(15, 15);
            this.lbl_In5.TabIndex = 47;
            this.lbl_In5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In5.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In4
            // 
            this.lbl_In4.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In4.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In4.Image")));
            this.lbl_In4.Location = new System.Drawing.Point(85, 164);
            this.lbl_In4.Name = "lbl_In4";
            this.lbl_In4.Size = new System.Drawing.Size(15, 15);
            this.lbl_In4.TabIndex = 46;
            this.lbl_In4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In4.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In3
            // 
            this.lbl_In3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In3.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In3.Image")));
            this.lbl_In3.Location = new System.Drawing.Point(85, 138);
            this.lbl_In3.Name = "lbl_In3";
            this.lbl_In3.Size = new System.Drawing.Size(15, 15);
            this.lbl_In3.TabIndex = 45;
            this.lbl_In3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In3.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In2
            // 
            this.lbl_In2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In2.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In2.Image")));
            this.lbl_In2.Location = new System.Drawing.Point(85, 112);
            this.lbl_In2.Name = "lbl_In2";
            this.lbl_In2.Size = new System.Drawing.Size(15, 15);
            this.lbl_In2.TabIndex = 44;
            this.lbl_In2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In2.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In1
            // 
            this.lbl_In1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In1.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In1.Image")));
            this.lbl_In1.Location = new System.Drawing.Point(85, 86);
            this.lbl_In1.Name = "lbl_In1";
            this.lbl_In1.Size = new System.Drawing.Size(15, 15);
            this.lbl_In1.TabIndex = 43;
            this.lbl_In1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In1.TextStyle = AppControl.TextStyle.None;
            // 
            // lbl_In0
            // 
            this.lbl_In0.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In0.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_In0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_In0.Image = ((System.Drawing.Image)(resources.GetObject("lbl_In0.Image")));
            this.lbl_In0.Location = new System.Drawing.Point(85, 60);
            this.lbl_In0.Name = "lbl_In0";
            this.lbl_In0.Size = new System.Drawing.Size(15, 15);
            this.lbl_In0.TabIndex = 42;
            this.lbl_In0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_In0.TextStyle = AppControl.TextStyle.None;
            // 
            // btnIn7
            // 
            this.btnIn7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn7.ForeColor = System.Drawing.Color.White;
            this.btnIn7.Location = new System.Drawing.Point(23, 238);
            this.btnIn7.Name = "btnIn7";
            this.btnIn7.Radius = 1;
            this.btnIn7.ShowNice = true;
            this.btnIn7.Size = new System.Drawing.Size(59, 23);
            this.btnIn7.TabIndex = 41;
            this.btnIn7.Text = "In H";
            this.btnIn7.UseVisualStyleBackColor = true;
            // 
            // btnIn6
            // 
            this.btnIn6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn6.ForeColor = System.Drawing.Color.White;
            this.btnIn6.Location = new System.Drawing.Point(23, 212);
            this.btnIn6.Name = "btnIn6";
            this.btnIn6.Radius = 1;
            this.btnIn6.ShowNice = true;
            this.btnIn6.Size = new System.Drawing.Size(59, 23);
            this.btnIn6.TabIndex = 41;
            this.btnIn6.Text = "In G";
            this.btnIn6.UseVisualStyleBackColor = true;
            // 
            // btnIn5
            // 
            this.btnIn5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn5.ForeColor = System.Drawing.Color.White;
            this.btnIn5.Location = new System.Drawing.Point(23, 186);
            this.btnIn5.Name = "btnIn5";
            this.btnIn5.Radius = 1;
            this.btnIn5.ShowNice = true;
            this.btnIn5.Size = new System.Drawing.Size(59, 23);
            this.btnIn5.TabIndex = 41;
            this.btnIn5.Text = "In F";
            this.btnIn5.UseVisualStyleBackColor = true;
            // 
            // btnIn4
            // 
            this.btnIn4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn4.ForeColor = System.Drawing.Color.White;
            this.btnIn4.Location = new System.Drawing.Point(23, 160);
            this.btnIn4.Name = "btnIn4";
            this.btnIn4.Radius = 1;
            this.btnIn4.ShowNice = true;
            this.btnIn4.Size = new System.Drawing.Size(59, 23);
            this.btnIn4.TabIndex = 41;
            this.btnIn4.Text = "In E";
            this.btnIn4.UseVisualStyleBackColor = true;
            // 
            // btnIn3
            // 
            this.btnIn3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn3.ForeColor = System.Drawing.Color.White;
            this.btnIn3.Location = new System.Drawing.Point(23, 134);
            this.btnIn3.Name = "btnIn3";
            this.btnIn3.Radius = 1;
            this.btnIn3.ShowNice = true;
            this.btnIn3.Size = new System.Drawing.Size(59, 23);
            this.btnIn3.TabIndex = 41;
            this.btnIn3.Text = "In D";
            this.btnIn3.UseVisualStyleBackColor = true;
            // 
            // btnIn2
            // 
            this.btnIn2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn2.ForeColor = System.Drawing.Color.White;
            this.btnIn2.Location = new System.Drawing.Point(23, 108);
            this.btnIn2.Name = "btnIn2";
            this.btnIn2.Radius = 1;
            this.btnIn2.ShowNice = true;
            this.btnIn2.Size = new System.Drawing.Size(59, 23);
            this.btnIn2.TabIndex = 41;
            this.btnIn2.Text = "In C";
            this.btnIn2.UseVisualStyleBackColor = true;
            // 
            // btnIn1
            // 
            this.btnIn1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn1.ForeColor = System.Drawing.Color.White;
            this.btnIn1.Location = new System.Drawing.Point(23, 82);
            this.btnIn1.Name = "btnIn1";
            this.btnIn1.Radius = 1;
            this.btnIn1.ShowNice = true;
            this.btnIn1.Size = new System.Drawing.Size(59, 23);
            this.btnIn1.TabIndex = 41;
            this.btnIn1.Text = "In B";
            this.btnIn1.UseVisualStyleBackColor = true;
            // 
            // btnIn0
            // 
            this.btnIn0.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnIn0.ForeColor = System.Drawing.Color.White;
            this.btnIn0.Location = new System.Drawing.Point(23, 56);
            this.btnIn0.Name = "btnIn0";
            this.btnIn0.Radius = 1;
            this.btnIn0.ShowNice = true;
            this.btnIn0.Size = new System.Drawing.Size(59, 23);
            this.btnIn0.TabIndex = 41;
            this.btnIn0.Text = "In A";
            this.btnIn0.UseVisualStyleBackColor = true;
            // 
            // btnOnOff
            // 
            this.btnOnOff.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.btnOnOff.ForeColor = System.Drawing.Color.White;
            this.btnOnOff.Location = new System.Drawing.Point(23, 30);
            this.btnOnOff.Name = "btnOnOff";
            this.btnOnOff.Radius = 1;
            this.btnOnOff.ShowNice = true;
            this.btnOnOff.Size = new System.Drawing.Size(59, 23);
            this.btnOnOff.TabIndex = 41;
            this.btnOnOff.Text = "启动";
            this.btnOnOff.UseVisualStyleBackColor = true;
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.LightGray;
            this.lblSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSelect.Location = new System.Drawing.Point(1, 1);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(104, 20);
            this.lblSelect.TabIndex = 40;
            this.lblSelect.Text = "Select";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSelect.TextStyle = AppControl.TextStyle.None;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.tb_Release);
            this.myPanel3.Controls.Add(this.lblRelease);
            this.myPanel3.Location = new System.Drawing.Point(212, 1);
            this.myPanel3.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(107, 271);
            this.myPanel3.TabIndex = 29;
            // 
            // tb_Release
            // 
            this.tb_Release.BackColor = System.Drawing.Color.Transparent;
            this.tb_Release.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Release.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Release.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Release.ButtonImage = true;
            this.tb_Release.ChannelId = 0;
            this.tb_Release.ChannelName = "";
            this.tb_Release.ControlIndex = null;
            this.tb_Release.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Release.Location = new System.Drawing.Point(1, 21);
            this.tb_Release.LocationX = 18;
            this.tb_Release.MaxValue = 6F;
            this.tb_Release.MinValue = -60F;
            this.tb_Release.ModAddr = 0;
            this.tb_Release.MuteColor = System.Drawing.Color.Red;
            this.tb_Release.MuteValue = ((byte)(0));
            this.tb_Release.Name = "tb_Release";
            this.tb_Release.PhaseColor = System.Drawing.Color.Red;
            this.tb_Release.PhaseValue = ((byte)(0));
            this.tb_Release.Places = 1;
            this.tb_Release.ShowBtnBorder = true;
            this.tb_Release.ShowInvertButton = false;
            this.tb_Release.ShowMuteButton = false;
            this.tb_Release.ShowSpeak = true;
            this.tb_Release.ShowUpDown = true;
            this.tb_Release.Size = new System.Drawing.Size(104, 248);
            this.tb_Release.SmallChange = 1F;
            this.tb_Release.TabIndex = 39;
            this.tb_Release.TextColor = System.Drawing.Color.DimGray;
            this.tb_Release.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_Release.TickFrequency = 15;
            this.tb_Release.TickLargeStep = 1;
            this.tb_Release.TickStep = 3;
            this.tb_Release.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Release.TickType = AppControl.MyNiceTextBar.TickMode.Mod;
            this.tb_Release.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Release.TitleType = AppControl.MyNiceTextBar.TitleMode.Value;
            this.tb_Release.TitleVisible = false;
            this.tb_Release.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Release.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Release.Unit = "dB";
            this.tb_Release.UpDownTextWith = 90;
            this.tb_Release.Value = -40F;
            this.tb_Release.ValueChanged += new System.EventHandler(this.tb_Thrd_ValueChanged);
            // 
            // lblRelease
            // 
            this.lblRelease.BackColor = System.Drawing.Color.LightGray;
            this.lblRelease.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRelease.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRelease.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblRelease.Location = new System.Drawing.Point(1, 1);
            this.lblRelease.Name = "lblRelease";
            this.lblRelease.Size = new System.Drawing.Size(104, 20);
            this.lblRelease.TabIndex = 40;
            this.lblRelease.Text = "Release";
            this.lblRelease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRelease.TextStyle = AppControl.TextStyle.None;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.tb_Attack);
            this.myPanel2.Controls.Add(this.lblAttack);
            this.myPanel2.Location = new System.Drawing.Point(107, 1);
            this.myPanel2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(104, 271);
            this.myPanel2.TabIndex = 29;
            // 
            // tb_Attack
            // 
            this.tb_Attack.BackColor = System.Drawing.Color.Transparent;
            this.tb_Attack.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Attack.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Attack.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Attack.ButtonImage = true;
            this.tb_Attack.ChannelId = 0;
            this.tb_Attack.ChannelName = "";
            this.tb_Attack.ControlIndex = null;
            this.tb_Attack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Attack.Location = new System.Drawing.Point(1, 21);
            this.tb_Attack.LocationX = 18;
            this.tb_Attack.MaxValue = 6F;
            this.tb_Attack.MinValue = -60F;
            this.tb_Attack.ModAddr = 0;
            this.tb_Attack.MuteColor = System.Drawing.Color.Red;
            this.tb_Attack.MuteValue = ((byte)(0));
            this.tb_Attack.Name = "tb_Attack";
            this.tb_Attack.PhaseColor = System.Drawing.Color.Red;
            this.tb_Attack.PhaseValue = ((byte)(0));
            this.tb_Attack.Places = 1;
            this.tb_Attack.ShowBtnBorder = true;
            this.tb_Attack.ShowInvertButton = false;
            this.tb_Attack.ShowMuteButton = false;
            this.tb_Attack.ShowSpeak = true;
            this.tb_Attack.ShowUpDown = true;
            this.tb_Attack.Size = new System.Drawing.Size(101, 248);
            this.tb_Attack.SmallChange = 1F;
            this.tb_Attack.TabIndex = 39;
            this.tb_Attack.TextColor = System.Drawing.Color.DimGray;
            this.tb_Attack.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_Attack.TickFrequency = 15;
            this.tb_Attack.TickLargeStep = 1;
            this.tb_Attack.TickStep = 3;
            this.tb_Attack.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Attack.TickType = AppControl.MyNiceTextBar.TickMode.Mod;
            this.tb_Attack.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Attack.TitleType = AppControl.MyNiceTextBar.TitleMode.Value;
            this.tb_Attack.TitleVisible = false;
            this.tb_Attack.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Attack.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Attack.Unit = "dB";
            this.tb_Attack.UpDownTextWith = 90;
            this.tb_Attack.Value = -40F;
            this.tb_Attack.ValueChanged += new System.EventHandler(this.tb_Thrd_ValueChanged);
            // 
            // lblAttack
            // 
            this.lblAttack.BackColor = System.Drawing.Color.LightGray;
            this.lblAttack.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAttack.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAttack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblAttack.Location = new System.Drawing.Point(1, 1);
            this.lblAttack.Name = "lblAttack";
            this.lblAttack.Size = new System.Drawing.Size(101, 20);
            this.lblAttack.TabIndex = 40;
            this.lblAttack.Text = "Attack";
            this.lblAttack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAttack.TextStyle = AppControl.TextStyle.None;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedOuter;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.tb_Thrd);
            this.myPanel1.Controls.Add(this.lblThrd);
            this.myPanel1.Location = new System.Drawing.Point(1, 1);
            this.myPanel1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(105, 271);
            this.myPanel1.TabIndex = 29;
            // 
            // tb_Thrd
            // 
            this.tb_Thrd.BackColor = System.Drawing.Color.Transparent;
            this.tb_Thrd.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Thrd.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Thrd.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Thrd.ButtonImage = true;
            this.tb_Thrd.ChannelId = 0;
            this.tb_Thrd.ChannelName = "";
            this.tb_Thrd.ControlIndex = null;
            this.tb_Thrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Thrd.Location = new System.Drawing.Point(1, 21);
            this.tb_Thrd.LocationX = 18;
            this.tb_Thrd.MaxValue = 6F;
            this.tb_Thrd.MinValue = -60F;
            this.tb_Thrd.ModAddr = 0;
            this.tb_Thrd.MuteColor = System.Drawing.Color.Red;
            this.tb_Thrd.MuteValue = ((byte)(0));
            this.tb_Thrd.Name = "tb_Thrd";
            this.tb_Thrd.PhaseColor = System.Drawing.Color.Red;
            this.tb_Thrd.PhaseValue = ((byte)(0));
            this.tb_Thrd.Places = 1;
            this.tb_Thrd.ShowBtnBorder = true;
            this.tb_Thrd.ShowInvertButton = false;
            this.tb_Thrd.ShowMuteButton = false;
            this.tb_Thrd.ShowSpeak = true;
            this.tb_Thrd.ShowUpDown = true;
            this.tb_Thrd.Size = new System.Drawing.Size(102, 248);
            this.tb_Thrd.SmallChange = 0.1F;
            this.tb_Thrd.TabIndex = 37;
            this.tb_Thrd.TextColor = System.Drawing.Color.DimGray;
            this.tb_Thrd.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_Thrd.TickFrequency = 15;
            this.tb_Thrd.TickLargeStep = 1;
            this.tb_Thrd.TickStep = 3;
            this.tb_Thrd.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Thrd.TickType = AppControl.MyNiceTextBar.TickMode.Mod;
            this.tb_Thrd.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Thrd.TitleType = AppControl.MyNiceTextBar.TitleMode.Value;
            this.tb_Thrd.TitleVisible = false;
            this.tb_Thrd.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Thrd.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Thrd.Unit = "dB";
            this.tb_Thrd.UpDownTextWith = 90;
            this.tb_Thrd.Value = -40F;
            this.tb_Thrd.ValueChanged += new System.EventHandler(this.tb_Thrd_ValueChanged);
            // 
            // lblThrd
            // 
            this.lblThrd.BackColor = System.Drawing.Color.LightGray;
            this.lblThrd.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblThrd.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblThrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblThrd.Location = new System.Drawing.Point(1, 1);
            this.lblThrd.Name = "lblThrd";
            this.lblThrd.Size = new System.Drawing.Size(102, 20);
            this.lblThrd.TabIndex = 38;
            this.lblThrd.Text = "Threshold";
            this.lblThrd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThrd.TextStyle = AppControl.TextStyle.None;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.myPanel1);
            this.flowLayoutPanel1.Controls.Add(this.myPanel2);
            this.flowLayoutPanel1.Controls.Add(this.myPanel3);
            this.flowLayoutPanel1.Controls.Add(this.myPanel4);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 50);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(428, 272);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // FrmCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(448, 332);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCamera";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "摄像头";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel6.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MyPanel myPanel5;
        private MyLable lblPosition;
        private MyPanel myPanel6;
        private MyLable myLable1;
        private MyPanel myPanel4;
        private MyLable lblSelect;
        private AppControl.MyLable lbl_In7;
        private AppControl.MyLable lbl_In6;
        private AppControl.MyLable lbl_In5;
        private AppControl.MyLable lbl_In4;
        private AppControl.MyLable lbl_In3;
        private AppControl.MyLable lbl_In2;
        private AppControl.MyLable lbl_In1;
        private AppControl.MyLable lbl_In0;
        private AppControl.MyBaseButton btnOnOff;
        private System.Windows.Forms.Timer timer1;
        private AppControl.MyBaseButton btnIn7;
        private AppControl.MyBaseButton btnIn6;
        private AppControl.MyBaseButton btnIn5;
        private AppControl.MyBaseButton btnIn4;
        private AppControl.MyBaseButton btnIn3;
        private AppControl.MyBaseButton btnIn2;
        private AppControl.MyBaseButton btnIn1;
        private AppControl.MyBaseButton btnIn0;
        private MyPanel myPanel1;
        private MyNiceTextBar tb_Thrd;
        private MyLable lblThrd;
        private MyPanel myPanel2;
        private MyNiceTextBar tb_Attack;
        private MyLable lblAttack;
        private MyPanel myPanel3;
        private MyNiceTextBar tb_Release;
        private MyLable lblRelease;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
