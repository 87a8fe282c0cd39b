using AppControl;

namespace AppClient
{
    partial class MixerForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixerForm));
            this.myPanel2 = new AppControl.MyPanel();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.pnl_In = new AppControl.MyPanel();
            this.pnl_Out = new AppControl.MyPanel();
            this.pnl = new AppControl.MyPanel();
            this.pnlControl = new AppControl.MyPanel();
            this.autoMixControl1 = new AutoMixControl();
            this.lblAutoMix = new AppControl.MyLable();
            this.pBox_Logo = new System.Windows.Forms.PictureBox();
            this.grpRemOut3 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtREMOUT3 = new AppControl.MyUpDownText();
            this.txtREMOUT6 = new AppControl.MyUpDownText();
            this.tBarREMOUT3 = new AppControl.MyNewTrackBar();
            this.tBarREMOUT6 = new AppControl.MyNewTrackBar();
            this.label16 = new System.Windows.Forms.Label();
            this.grpRemOut2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtREMOUT2 = new AppControl.MyUpDownText();
            this.txtREMOUT5 = new AppControl.MyUpDownText();
            this.tBarREMOUT2 = new AppControl.MyNewTrackBar();
            this.tBarREMOUT5 = new AppControl.MyNewTrackBar();
            this.label15 = new System.Windows.Forms.Label();
            this.grpRemOut1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtREMOUT4 = new AppControl.MyUpDownText();
            this.txtREMOUT1 = new AppControl.MyUpDownText();
            this.tBarREMOUT1 = new AppControl.MyNewTrackBar();
            this.tBarREMOUT4 = new AppControl.MyNewTrackBar();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSPDIF = new AppControl.MyComboBox();
            this.cboCH7_8 = new AppControl.MyComboBox();
            this.cboCH1_6 = new AppControl.MyComboBox();
            this.myLine12 = new AppControl.MyLine();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.switchControl3 = new AppClient.自定义控件.SwitchControl();
            this.myLine1 = new AppControl.MyLine();
            this.switchControl2 = new AppClient.自定义控件.SwitchControl();
            this.myLine2 = new AppControl.MyLine();
            this.switchControl1 = new AppClient.自定义控件.SwitchControl();
            this.myLine3 = new AppControl.MyLine();
            this.switchIN1_6 = new AppClient.自定义控件.SwitchControl();
            this.myLine4 = new AppControl.MyLine();
            this.myLine5 = new AppControl.MyLine();
            this.myLine6 = new AppControl.MyLine();
            this.myLine7 = new AppControl.MyLine();
            this.label13 = new System.Windows.Forms.Label();
            this.myLine9 = new AppControl.MyLine();
            this.label11 = new System.Windows.Forms.Label();
            this.myLine10 = new AppControl.MyLine();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.myLine11 = new AppControl.MyLine();
            this.myLine8 = new AppControl.MyLine();
            this.pnl_Mix = new AppControl.MyPanel();
            this.btn_Power = new ValueButton();
            this.inputControl11 = new InputControl1();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Reset1 = new AppControl.MyImageButton();
            this.lblRouteMix = new AppControl.MyLable();
            this.tb_MixGain = new AppControl.MyNiceTextBar();
            this.btn_Clear1 = new AppControl.MyImageButton();
            this.btn_Reset = new AppControl.MyBaseButton();
            this.btn_Clear = new AppControl.MyBaseButton();
            this.tm = new AppControl.MyTimer();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.pnl.SuspendLayout();
            this.pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Logo)).BeginInit();
            this.grpRemOut3.SuspendLayout();
            this.grpRemOut2.SuspendLayout();
            this.grpRemOut1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine12)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine8)).BeginInit();
            this.pnl_Mix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedInner;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.pBox);
            this.myPanel2.Controls.Add(this.pnl_In);
            this.myPanel2.Controls.Add(this.pnl_Out);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 277);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(1078, 273);
            this.myPanel2.TabIndex = 27;
            // 
            // pBox
            // 
            this.pBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBox.Location = new System.Drawing.Point(634, 1);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(48, 270);
            this.pBox.TabIndex = 24;
            this.pBox.TabStop = false;
            this.pBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBox_Paint);
            // 
            // pnl_In
            // 
            this.pnl_In.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_In.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_In.BorderWith = 0F;
            this.pnl_In.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_In.Location = new System.Drawing.Point(1, 1);
            this.pnl_In.MouseWheelScroll = true;
            this.pnl_In.Name = "pnl_In";
            this.pnl_In.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_In.Size = new System.Drawing.Size(633, 270);
            this.pnl_In.TabIndex = 22;
            // 
            // pnl_Out
            // 
            this.pnl_Out.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Out.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Out.BorderWith = 0F;
            this.pnl_Out.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Out.Location = new System.Drawing.Point(682, 1);
            this.pnl_Out.MouseWheelScroll = true;
            this.pnl_Out.Name = "pnl_Out";
            this.pnl_Out.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Out.Size = new System.Drawing.Size(394, 270);
            this.pnl_Out.TabIndex = 23;
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.pnlControl);
            this.pnl.Controls.Add(this.pnl_Mix);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(1078, 277);
            this.pnl.TabIndex = 21;
            // 
            // pnlControl
            // 
            this.pnlControl.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedInner;
            this.pnlControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnlControl.Controls.Add(this.autoMixControl1);
            this.pnlControl.Controls.Add(this.lblAutoMix);
            this.pnlControl.Controls.Add(this.pBox_Logo);
            this.pnlControl.Controls.Add(this.grpRemOut3);
            this.pnlControl.Controls.Add(this.grpRemOut2);
            this.pnlControl.Controls.Add(this.grpRemOut1);
            this.pnlControl.Controls.Add(this.label4);
            this.pnlControl.Controls.Add(this.cboSPDIF);
            this.pnlControl.Controls.Add(this.cboCH7_8);
            this.pnlControl.Controls.Add(this.cboCH1_6);
            this.pnlControl.Controls.Add(this.myLine12);
            this.pnlControl.Controls.Add(this.groupBox1);
            this.pnlControl.Controls.Add(this.label6);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Controls.Add(this.myLine11);
            this.pnlControl.Controls.Add(this.myLine8);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(536, 1);
            this.pnlControl.MouseWheelScroll = true;
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Padding = new System.Windows.Forms.Padding(0);
            this.pnlControl.Size = new System.Drawing.Size(540, 274);
            this.pnlControl.TabIndex = 28;
            // 
            // autoMixControl1
            // 
            this.autoMixControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoMixControl1.Location = new System.Drawing.Point(1, 21);
            this.autoMixControl1.Name = "autoMixControl1";
            this.autoMixControl1.OutOffBackColor = System.Drawing.Color.Red;
            this.autoMixControl1.OutOffTextColor = System.Drawing.Color.White;
            this.autoMixControl1.OutOnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(82)))));
            this.autoMixControl1.OutOnTextColor = System.Drawing.Color.White;
            this.autoMixControl1.Size = new System.Drawing.Size(537, 251);
            this.autoMixControl1.TabIndex = 72;
            // 
            // lblAutoMix
            // 
            this.lblAutoMix.BackColor = System.Drawing.Color.LightGray;
            this.lblAutoMix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoMix.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAutoMix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lblAutoMix.Location = new System.Drawing.Point(1, 1);
            this.lblAutoMix.Name = "lblAutoMix";
            this.lblAutoMix.Size = new System.Drawing.Size(537, 20);
            this.lblAutoMix.TabIndex = 73;
            this.lblAutoMix.Text = "自动混音";
            this.lblAutoMix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAutoMix.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pBox_Logo
            // 
            this.pBox_Logo.Location = new System.Drawing.Point(0, 0);
            this.pBox_Logo.Name = "pBox_Logo";
            this.pBox_Logo.Size = new System.Drawing.Size(50, 56);
            this.pBox_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBox_Logo.TabIndex = 25;
            this.pBox_Logo.TabStop = false;
            this.pBox_Logo.Visible = false;
            // 
            // grpRemOut3
            // 
            this.grpRemOut3.Controls.Add(this.label12);
            this.grpRemOut3.Controls.Add(this.txtREMOUT3);
            this.grpRemOut3.Controls.Add(this.txtREMOUT6);
            this.grpRemOut3.Controls.Add(this.tBarREMOUT3);
            this.grpRemOut3.Controls.Add(this.tBarREMOUT6);
            this.grpRemOut3.Controls.Add(this.label16);
            this.grpRemOut3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRemOut3.Location = new System.Drawing.Point(293, 87);
            this.grpRemOut3.Name = "grpRemOut3";
            this.grpRemOut3.Size = new System.Drawing.Size(129, 164);
            this.grpRemOut3.TabIndex = 71;
            this.grpRemOut3.TabStop = false;
            this.grpRemOut3.Text = "RemOut3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(18, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 65;
            this.label12.Text = "Open";
            // 
            // txtREMOUT3
            // 
            this.txtREMOUT3.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT3.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT3.BorderImage")));
            this.txtREMOUT3.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT3.DisableBorderImage")));
            this.txtREMOUT3.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT3.EnableBorderImage")));
            this.txtREMOUT3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT3.Increment = 0.5F;
            this.txtREMOUT3.Location = new System.Drawing.Point(4, 138);
            this.txtREMOUT3.MaxValue = 60F;
            this.txtREMOUT3.MinValue = 0F;
            this.txtREMOUT3.Name = "txtREMOUT3";
            this.txtREMOUT3.Places = 1;
            this.txtREMOUT3.ReadOnly = false;
            this.txtREMOUT3.ShowDownButton = false;
            this.txtREMOUT3.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT3.TabIndex = 28;
            this.txtREMOUT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT3.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT3.Unit = "s";
            this.txtREMOUT3.Value = 0F;
            this.txtREMOUT3.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // txtREMOUT6
            // 
            this.txtREMOUT6.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT6.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT6.BorderImage")));
            this.txtREMOUT6.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT6.DisableBorderImage")));
            this.txtREMOUT6.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT6.EnableBorderImage")));
            this.txtREMOUT6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT6.Increment = 0.5F;
            this.txtREMOUT6.Location = new System.Drawing.Point(64, 138);
            this.txtREMOUT6.MaxValue = 60F;
            this.txtREMOUT6.MinValue = 0F;
            this.txtREMOUT6.Name = "txtREMOUT6";
            this.txtREMOUT6.Places = 1;
            this.txtREMOUT6.ReadOnly = false;
            this.txtREMOUT6.ShowDownButton = false;
            this.txtREMOUT6.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT6.TabIndex = 54;
            this.txtREMOUT6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT6.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT6.Unit = "s";
            this.txtREMOUT6.Value = 0F;
            this.txtREMOUT6.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // tBarREMOUT3
            // 
            this.tBarREMOUT3.Activity = false;
            this.tBarREMOUT3.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT3.ActivityImage")));
            this.tBarREMOUT3.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT3.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT3.DefaultValue = 0;
            this.tBarREMOUT3.DoubleClickDefault = false;
            this.tBarREMOUT3.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT3.EnableImage")));
            this.tBarREMOUT3.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT3.HideTrackLine = false;
            this.tBarREMOUT3.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT3.HoverImage")));
            this.tBarREMOUT3.IndentHeight = 0;
            this.tBarREMOUT3.IndentWidth = 0;
            this.tBarREMOUT3.LargeChange = 1;
            this.tBarREMOUT3.Location = new System.Drawing.Point(21, 22);
            this.tBarREMOUT3.Maximum = 120;
            this.tBarREMOUT3.Minimum = 0;
            this.tBarREMOUT3.Name = "tBarREMOUT3";
            this.tBarREMOUT3.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT3.NormalImage")));
            this.tBarREMOUT3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT3.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT3.pressedImage")));
            this.tBarREMOUT3.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT3.SmallTickFrequency = 120;
            this.tBarREMOUT3.SmallTickWidth = 1;
            this.tBarREMOUT3.TabIndex = 59;
            this.tBarREMOUT3.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT3.TickFrequency = 120;
            this.tBarREMOUT3.TickMultiple = 100;
            this.tBarREMOUT3.TrackBackImage = null;
            this.tBarREMOUT3.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT3.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT3.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT3.TrackerImage = true;
            this.tBarREMOUT3.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT3.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT3.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT3.TrackLineHeight = 5;
            this.tBarREMOUT3.Value = 0;
            this.tBarREMOUT3.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT3_ValueChanged);
            // 
            // tBarREMOUT6
            // 
            this.tBarREMOUT6.Activity = false;
            this.tBarREMOUT6.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT6.ActivityImage")));
            this.tBarREMOUT6.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT6.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT6.DefaultValue = 0;
            this.tBarREMOUT6.DoubleClickDefault = false;
            this.tBarREMOUT6.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT6.EnableImage")));
            this.tBarREMOUT6.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT6.HideTrackLine = false;
            this.tBarREMOUT6.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT6.HoverImage")));
            this.tBarREMOUT6.IndentHeight = 0;
            this.tBarREMOUT6.IndentWidth = 0;
            this.tBarREMOUT6.LargeChange = 1;
            this.tBarREMOUT6.Location = new System.Drawing.Point(82, 22);
            this.tBarREMOUT6.Maximum = 120;
            this.tBarREMOUT6.Minimum = 0;
            this.tBarREMOUT6.Name = "tBarREMOUT6";
            this.tBarREMOUT6.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT6.NormalImage")));
            this.tBarREMOUT6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT6.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT6.pressedImage")));
            this.tBarREMOUT6.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT6.SmallTickFrequency = 120;
            this.tBarREMOUT6.SmallTickWidth = 1;
            this.tBarREMOUT6.TabIndex = 62;
            this.tBarREMOUT6.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT6.TickFrequency = 120;
            this.tBarREMOUT6.TickMultiple = 100;
            this.tBarREMOUT6.TrackBackImage = null;
            this.tBarREMOUT6.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT6.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT6.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT6.TrackerImage = true;
            this.tBarREMOUT6.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT6.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT6.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT6.TrackLineHeight = 5;
            this.tBarREMOUT6.Value = 0;
            this.tBarREMOUT6.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT6_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(80, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 12);
            this.label16.TabIndex = 68;
            this.label16.Text = "Close";
            // 
            // grpRemOut2
            // 
            this.grpRemOut2.Controls.Add(this.label10);
            this.grpRemOut2.Controls.Add(this.txtREMOUT2);
            this.grpRemOut2.Controls.Add(this.txtREMOUT5);
            this.grpRemOut2.Controls.Add(this.tBarREMOUT2);
            this.grpRemOut2.Controls.Add(this.tBarREMOUT5);
            this.grpRemOut2.Controls.Add(this.label15);
            this.grpRemOut2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRemOut2.Location = new System.Drawing.Point(153, 87);
            this.grpRemOut2.Name = "grpRemOut2";
            this.grpRemOut2.Size = new System.Drawing.Size(129, 164);
            this.grpRemOut2.TabIndex = 70;
            this.grpRemOut2.TabStop = false;
            this.grpRemOut2.Text = "RemOut2";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(21, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 64;
            this.label10.Text = "Open";
            // 
            // txtREMOUT2
            // 
            this.txtREMOUT2.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT2.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT2.BorderImage")));
            this.txtREMOUT2.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT2.DisableBorderImage")));
            this.txtREMOUT2.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT2.EnableBorderImage")));
            this.txtREMOUT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT2.Increment = 0.5F;
            this.txtREMOUT2.Location = new System.Drawing.Point(3, 137);
            this.txtREMOUT2.MaxValue = 60F;
            this.txtREMOUT2.MinValue = 0F;
            this.txtREMOUT2.Name = "txtREMOUT2";
            this.txtREMOUT2.Places = 1;
            this.txtREMOUT2.ReadOnly = false;
            this.txtREMOUT2.ShowDownButton = false;
            this.txtREMOUT2.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT2.TabIndex = 28;
            this.txtREMOUT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT2.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT2.Unit = "s";
            this.txtREMOUT2.Value = 0F;
            this.txtREMOUT2.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // txtREMOUT5
            // 
            this.txtREMOUT5.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT5.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT5.BorderImage")));
            this.txtREMOUT5.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT5.DisableBorderImage")));
            this.txtREMOUT5.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT5.EnableBorderImage")));
            this.txtREMOUT5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT5.Increment = 0.5F;
            this.txtREMOUT5.Location = new System.Drawing.Point(69, 137);
            this.txtREMOUT5.MaxValue = 60F;
            this.txtREMOUT5.MinValue = 0F;
            this.txtREMOUT5.Name = "txtREMOUT5";
            this.txtREMOUT5.Places = 1;
            this.txtREMOUT5.ReadOnly = false;
            this.txtREMOUT5.ShowDownButton = false;
            this.txtREMOUT5.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT5.TabIndex = 53;
            this.txtREMOUT5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT5.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT5.Unit = "s";
            this.txtREMOUT5.Value = 0F;
            this.txtREMOUT5.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // tBarREMOUT2
            // 
            this.tBarREMOUT2.Activity = false;
            this.tBarREMOUT2.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT2.ActivityImage")));
            this.tBarREMOUT2.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT2.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT2.DefaultValue = 0;
            this.tBarREMOUT2.DoubleClickDefault = false;
            this.tBarREMOUT2.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT2.EnableImage")));
            this.tBarREMOUT2.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT2.HideTrackLine = false;
            this.tBarREMOUT2.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT2.HoverImage")));
            this.tBarREMOUT2.IndentHeight = 0;
            this.tBarREMOUT2.IndentWidth = 0;
            this.tBarREMOUT2.LargeChange = 1;
            this.tBarREMOUT2.Location = new System.Drawing.Point(23, 21);
            this.tBarREMOUT2.Maximum = 120;
            this.tBarREMOUT2.Minimum = 0;
            this.tBarREMOUT2.Name = "tBarREMOUT2";
            this.tBarREMOUT2.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT2.NormalImage")));
            this.tBarREMOUT2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT2.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT2.pressedImage")));
            this.tBarREMOUT2.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT2.SmallTickFrequency = 120;
            this.tBarREMOUT2.SmallTickWidth = 1;
            this.tBarREMOUT2.TabIndex = 58;
            this.tBarREMOUT2.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT2.TickFrequency = 120;
            this.tBarREMOUT2.TickMultiple = 100;
            this.tBarREMOUT2.TrackBackImage = null;
            this.tBarREMOUT2.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT2.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT2.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT2.TrackerImage = true;
            this.tBarREMOUT2.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT2.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT2.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT2.TrackLineHeight = 5;
            this.tBarREMOUT2.Value = 0;
            this.tBarREMOUT2.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT2_ValueChanged);
            // 
            // tBarREMOUT5
            // 
            this.tBarREMOUT5.Activity = false;
            this.tBarREMOUT5.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT5.ActivityImage")));
            this.tBarREMOUT5.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT5.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT5.DefaultValue = 0;
            this.tBarREMOUT5.DoubleClickDefault = false;
            this.tBarREMOUT5.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT5.EnableImage")));
            this.tBarREMOUT5.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT5.HideTrackLine = false;
            this.tBarREMOUT5.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT5.HoverImage")));
            this.tBarREMOUT5.IndentHeight = 0;
            this.tBarREMOUT5.IndentWidth = 0;
            this.tBarREMOUT5.LargeChange = 1;
            this.tBarREMOUT5.Location = new System.Drawing.Point(87, 21);
            this.tBarREMOUT5.Maximum = 120;
            this.tBarREMOUT5.Minimum = 0;
            this.tBarREMOUT5.Name = "tBarREMOUT5";
            this.tBarREMOUT5.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT5.NormalImage")));
            this.tBarREMOUT5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT5.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT5.pressedImage")));
            this.tBarREMOUT5.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT5.SmallTickFrequency = 120;
            this.tBarREMOUT5.SmallTickWidth = 1;
            this.tBarREMOUT5.TabIndex = 61;
            this.tBarREMOUT5.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT5.TickFrequency = 120;
            this.tBarREMOUT5.TickMultiple = 100;
            this.tBarREMOUT5.TrackBackImage = null;
            this.tBarREMOUT5.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT5.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT5.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT5.TrackerImage = true;
            this.tBarREMOUT5.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT5.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT5.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT5.TrackLineHeight = 5;
            this.tBarREMOUT5.Value = 0;
            this.tBarREMOUT5.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT5_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(85, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 67;
            this.label15.Text = "Close";
            // 
            // grpRemOut1
            // 
            this.grpRemOut1.Controls.Add(this.label8);
            this.grpRemOut1.Controls.Add(this.txtREMOUT4);
            this.grpRemOut1.Controls.Add(this.txtREMOUT1);
            this.grpRemOut1.Controls.Add(this.tBarREMOUT1);
            this.grpRemOut1.Controls.Add(this.tBarREMOUT4);
            this.grpRemOut1.Controls.Add(this.label14);
            this.grpRemOut1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRemOut1.Location = new System.Drawing.Point(11, 87);
            this.grpRemOut1.Name = "grpRemOut1";
            this.grpRemOut1.Size = new System.Drawing.Size(129, 164);
            this.grpRemOut1.TabIndex = 69;
            this.grpRemOut1.TabStop = false;
            this.grpRemOut1.Text = "RemOut1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(23, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 63;
            this.label8.Text = "Open";
            // 
            // txtREMOUT4
            // 
            this.txtREMOUT4.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT4.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT4.BorderImage")));
            this.txtREMOUT4.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT4.DisableBorderImage")));
            this.txtREMOUT4.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT4.EnableBorderImage")));
            this.txtREMOUT4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT4.Increment = 0.5F;
            this.txtREMOUT4.Location = new System.Drawing.Point(65, 137);
            this.txtREMOUT4.MaxValue = 60F;
            this.txtREMOUT4.MinValue = 0F;
            this.txtREMOUT4.Name = "txtREMOUT4";
            this.txtREMOUT4.Places = 1;
            this.txtREMOUT4.ReadOnly = false;
            this.txtREMOUT4.ShowDownButton = false;
            this.txtREMOUT4.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT4.TabIndex = 52;
            this.txtREMOUT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT4.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT4.Unit = "s";
            this.txtREMOUT4.Value = 0F;
            this.txtREMOUT4.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // txtREMOUT1
            // 
            this.txtREMOUT1.BackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT1.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT1.BorderImage")));
            this.txtREMOUT1.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT1.DisableBorderImage")));
            this.txtREMOUT1.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txtREMOUT1.EnableBorderImage")));
            this.txtREMOUT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtREMOUT1.Increment = 0.5F;
            this.txtREMOUT1.Location = new System.Drawing.Point(3, 137);
            this.txtREMOUT1.MaxValue = 60F;
            this.txtREMOUT1.MinValue = 0F;
            this.txtREMOUT1.Name = "txtREMOUT1";
            this.txtREMOUT1.Places = 1;
            this.txtREMOUT1.ReadOnly = false;
            this.txtREMOUT1.ShowDownButton = false;
            this.txtREMOUT1.Size = new System.Drawing.Size(60, 24);
            this.txtREMOUT1.TabIndex = 28;
            this.txtREMOUT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREMOUT1.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtREMOUT1.Unit = "s";
            this.txtREMOUT1.Value = 0F;
            this.txtREMOUT1.ValueChanged += new System.EventHandler(this.txtREMOUT_ValueChanged);
            // 
            // tBarREMOUT1
            // 
            this.tBarREMOUT1.Activity = false;
            this.tBarREMOUT1.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT1.ActivityImage")));
            this.tBarREMOUT1.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT1.DefaultValue = 0;
            this.tBarREMOUT1.DoubleClickDefault = false;
            this.tBarREMOUT1.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT1.EnableImage")));
            this.tBarREMOUT1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT1.HideTrackLine = false;
            this.tBarREMOUT1.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT1.HoverImage")));
            this.tBarREMOUT1.IndentHeight = 0;
            this.tBarREMOUT1.IndentWidth = 0;
            this.tBarREMOUT1.LargeChange = 1;
            this.tBarREMOUT1.Location = new System.Drawing.Point(25, 21);
            this.tBarREMOUT1.Maximum = 120;
            this.tBarREMOUT1.Minimum = 0;
            this.tBarREMOUT1.Name = "tBarREMOUT1";
            this.tBarREMOUT1.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT1.NormalImage")));
            this.tBarREMOUT1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT1.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT1.pressedImage")));
            this.tBarREMOUT1.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT1.SmallTickFrequency = 120;
            this.tBarREMOUT1.SmallTickWidth = 1;
            this.tBarREMOUT1.TabIndex = 57;
            this.tBarREMOUT1.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT1.TickFrequency = 120;
            this.tBarREMOUT1.TickMultiple = 100;
            this.tBarREMOUT1.TrackBackImage = null;
            this.tBarREMOUT1.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT1.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT1.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT1.TrackerImage = true;
            this.tBarREMOUT1.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT1.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT1.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT1.TrackLineHeight = 5;
            this.tBarREMOUT1.Value = 0;
            this.tBarREMOUT1.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT1_ValueChanged);
            // 
            // tBarREMOUT4
            // 
            this.tBarREMOUT4.Activity = false;
            this.tBarREMOUT4.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT4.ActivityImage")));
            this.tBarREMOUT4.BackColor = System.Drawing.Color.Transparent;
            this.tBarREMOUT4.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBarREMOUT4.DefaultValue = 0;
            this.tBarREMOUT4.DoubleClickDefault = false;
            this.tBarREMOUT4.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT4.EnableImage")));
            this.tBarREMOUT4.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBarREMOUT4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT4.HideTrackLine = false;
            this.tBarREMOUT4.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT4.HoverImage")));
            this.tBarREMOUT4.IndentHeight = 0;
            this.tBarREMOUT4.IndentWidth = 0;
            this.tBarREMOUT4.LargeChange = 1;
            this.tBarREMOUT4.Location = new System.Drawing.Point(81, 21);
            this.tBarREMOUT4.Maximum = 120;
            this.tBarREMOUT4.Minimum = 0;
            this.tBarREMOUT4.Name = "tBarREMOUT4";
            this.tBarREMOUT4.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT4.NormalImage")));
            this.tBarREMOUT4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarREMOUT4.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBarREMOUT4.pressedImage")));
            this.tBarREMOUT4.Size = new System.Drawing.Size(18, 112);
            this.tBarREMOUT4.SmallTickFrequency = 120;
            this.tBarREMOUT4.SmallTickWidth = 1;
            this.tBarREMOUT4.TabIndex = 60;
            this.tBarREMOUT4.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBarREMOUT4.TickFrequency = 120;
            this.tBarREMOUT4.TickMultiple = 100;
            this.tBarREMOUT4.TrackBackImage = null;
            this.tBarREMOUT4.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBarREMOUT4.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBarREMOUT4.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBarREMOUT4.TrackerImage = true;
            this.tBarREMOUT4.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBarREMOUT4.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBarREMOUT4.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBarREMOUT4.TrackLineHeight = 5;
            this.tBarREMOUT4.Value = 0;
            this.tBarREMOUT4.ValueChanged += new AppControl.ValueChangedHandler(this.tBarREMOUT4_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(79, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 66;
            this.label14.Text = "Close";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(160, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 14);
            this.label4.TabIndex = 41;
            this.label4.Text = "ING-INH";
            // 
            // cboSPDIF
            // 
            this.cboSPDIF.BackColor = System.Drawing.Color.Transparent;
            this.cboSPDIF.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboSPDIF.BorderImage")));
            this.cboSPDIF.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboSPDIF.DownButtonHoverIcon")));
            this.cboSPDIF.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboSPDIF.DownButtonIcon")));
            this.cboSPDIF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSPDIF.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.cboSPDIF.ItemHeight = 21;
            this.cboSPDIF.Items = new string[] {
        "同轴",
        "光纤"};
            this.cboSPDIF.ItemWidth = 118;
            this.cboSPDIF.Lines = new string[0];
            this.cboSPDIF.Location = new System.Drawing.Point(11, 57);
            this.cboSPDIF.MaxLength = 32767;
            this.cboSPDIF.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboSPDIF.Name = "cboSPDIF";
            this.cboSPDIF.ReadOnly = true;
            this.cboSPDIF.SelectedIndex = -1;
            this.cboSPDIF.Size = new System.Drawing.Size(91, 24);
            this.cboSPDIF.TabIndex = 51;
            this.cboSPDIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboSPDIF.WaterColor = System.Drawing.Color.DarkGray;
            this.cboSPDIF.WaterText = "";
            this.cboSPDIF.SelectIdChanged += new System.EventHandler(this.cboSPDIF_SelectIdChanged);
            // 
            // cboCH7_8
            // 
            this.cboCH7_8.BackColor = System.Drawing.Color.Transparent;
            this.cboCH7_8.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboCH7_8.BorderImage")));
            this.cboCH7_8.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboCH7_8.DownButtonHoverIcon")));
            this.cboCH7_8.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboCH7_8.DownButtonIcon")));
            this.cboCH7_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCH7_8.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.cboCH7_8.ItemHeight = 21;
            this.cboCH7_8.Items = new string[] {
        "高电平",
        "低电平",
        "蓝牙"};
            this.cboCH7_8.ItemWidth = 118;
            this.cboCH7_8.Lines = new string[0];
            this.cboCH7_8.Location = new System.Drawing.Point(11, 31);
            this.cboCH7_8.MaxLength = 32767;
            this.cboCH7_8.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboCH7_8.Name = "cboCH7_8";
            this.cboCH7_8.ReadOnly = true;
            this.cboCH7_8.SelectedIndex = -1;
            this.cboCH7_8.Size = new System.Drawing.Size(91, 24);
            this.cboCH7_8.TabIndex = 50;
            this.cboCH7_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboCH7_8.WaterColor = System.Drawing.Color.DarkGray;
            this.cboCH7_8.WaterText = "";
            this.cboCH7_8.SelectIdChanged += new System.EventHandler(this.cboCH7_8_SelectIdChanged);
            // 
            // cboCH1_6
            // 
            this.cboCH1_6.BackColor = System.Drawing.Color.Transparent;
            this.cboCH1_6.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboCH1_6.BorderImage")));
            this.cboCH1_6.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboCH1_6.DownButtonHoverIcon")));
            this.cboCH1_6.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboCH1_6.DownButtonIcon")));
            this.cboCH1_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCH1_6.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.cboCH1_6.ItemHeight = 21;
            this.cboCH1_6.Items = new string[] {
        "高电平",
        "低电平"};
            this.cboCH1_6.ItemWidth = 118;
            this.cboCH1_6.Lines = new string[0];
            this.cboCH1_6.Location = new System.Drawing.Point(11, 4);
            this.cboCH1_6.MaxLength = 32767;
            this.cboCH1_6.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboCH1_6.Name = "cboCH1_6";
            this.cboCH1_6.ReadOnly = true;
            this.cboCH1_6.SelectedIndex = -1;
            this.cboCH1_6.Size = new System.Drawing.Size(91, 24);
            this.cboCH1_6.TabIndex = 49;
            this.cboCH1_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboCH1_6.WaterColor = System.Drawing.Color.DarkGray;
            this.cboCH1_6.WaterText = "";
            this.cboCH1_6.SelectIdChanged += new System.EventHandler(this.cboCH1_6_SelectIdChanged);
            // 
            // myLine12
            // 
            this.myLine12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine12.Location = new System.Drawing.Point(101, 39);
            this.myLine12.Name = "myLine12";
            this.myLine12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine12.Size = new System.Drawing.Size(60, 10);
            this.myLine12.TabIndex = 48;
            this.myLine12.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.switchControl3);
            this.groupBox1.Controls.Add(this.myLine1);
            this.groupBox1.Controls.Add(this.switchControl2);
            this.groupBox1.Controls.Add(this.myLine2);
            this.groupBox1.Controls.Add(this.switchControl1);
            this.groupBox1.Controls.Add(this.myLine3);
            this.groupBox1.Controls.Add(this.switchIN1_6);
            this.groupBox1.Controls.Add(this.myLine4);
            this.groupBox1.Controls.Add(this.myLine5);
            this.groupBox1.Controls.Add(this.myLine6);
            this.groupBox1.Controls.Add(this.myLine7);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.myLine9);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.myLine10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(242, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(106, 55);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(7, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "CH1-CH6 HL";
            // 
            // switchControl3
            // 
            this.switchControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.switchControl3.Location = new System.Drawing.Point(174, 62);
            this.switchControl3.Name = "switchControl3";
            this.switchControl3.Size = new System.Drawing.Size(18, 27);
            this.switchControl3.TabIndex = 46;
            // 
            // myLine1
            // 
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine1.Location = new System.Drawing.Point(84, 19);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(43, 10);
            this.myLine1.TabIndex = 30;
            this.myLine1.TabStop = false;
            // 
            // switchControl2
            // 
            this.switchControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.switchControl2.Location = new System.Drawing.Point(130, 149);
            this.switchControl2.Name = "switchControl2";
            this.switchControl2.Size = new System.Drawing.Size(18, 27);
            this.switchControl2.TabIndex = 45;
            // 
            // myLine2
            // 
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine2.Location = new System.Drawing.Point(96, 40);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(31, 10);
            this.myLine2.TabIndex = 31;
            this.myLine2.TabStop = false;
            // 
            // switchControl1
            // 
            this.switchControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.switchControl1.Location = new System.Drawing.Point(130, 97);
            this.switchControl1.Name = "switchControl1";
            this.switchControl1.Size = new System.Drawing.Size(18, 27);
            this.switchControl1.TabIndex = 44;
            // 
            // myLine3
            // 
            this.myLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine3.Location = new System.Drawing.Point(84, 68);
            this.myLine3.Name = "myLine3";
            this.myLine3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine3.Size = new System.Drawing.Size(89, 10);
            this.myLine3.TabIndex = 32;
            this.myLine3.TabStop = false;
            // 
            // switchIN1_6
            // 
            this.switchIN1_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.switchIN1_6.Location = new System.Drawing.Point(132, 21);
            this.switchIN1_6.Name = "switchIN1_6";
            this.switchIN1_6.Size = new System.Drawing.Size(18, 27);
            this.switchIN1_6.TabIndex = 43;
            // 
            // myLine4
            // 
            this.myLine4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine4.Location = new System.Drawing.Point(96, 96);
            this.myLine4.Name = "myLine4";
            this.myLine4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine4.Size = new System.Drawing.Size(31, 10);
            this.myLine4.TabIndex = 33;
            this.myLine4.TabStop = false;
            // 
            // myLine5
            // 
            this.myLine5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine5.Location = new System.Drawing.Point(84, 116);
            this.myLine5.Name = "myLine5";
            this.myLine5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine5.Size = new System.Drawing.Size(43, 10);
            this.myLine5.TabIndex = 34;
            this.myLine5.TabStop = false;
            // 
            // myLine6
            // 
            this.myLine6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine6.Location = new System.Drawing.Point(97, 148);
            this.myLine6.Name = "myLine6";
            this.myLine6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine6.Size = new System.Drawing.Size(31, 10);
            this.myLine6.TabIndex = 35;
            this.myLine6.TabStop = false;
            // 
            // myLine7
            // 
            this.myLine7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine7.Location = new System.Drawing.Point(105, 167);
            this.myLine7.Name = "myLine7";
            this.myLine7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine7.Size = new System.Drawing.Size(23, 10);
            this.myLine7.TabIndex = 36;
            this.myLine7.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(7, 165);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 14);
            this.label13.TabIndex = 29;
            this.label13.Text = "OPTIX DIGITAL";
            // 
            // myLine9
            // 
            this.myLine9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine9.Location = new System.Drawing.Point(147, 105);
            this.myLine9.Name = "myLine9";
            this.myLine9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine9.Size = new System.Drawing.Size(39, 10);
            this.myLine9.TabIndex = 38;
            this.myLine9.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(7, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 14);
            this.label11.TabIndex = 29;
            this.label11.Text = "COAX DIGITAL";
            // 
            // myLine10
            // 
            this.myLine10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine10.Location = new System.Drawing.Point(180, 87);
            this.myLine10.Name = "myLine10";
            this.myLine10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine10.Size = new System.Drawing.Size(10, 23);
            this.myLine10.TabIndex = 39;
            this.myLine10.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(7, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 29;
            this.label9.Text = "BLUE TOOTH";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(8, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "CH1-CH6 LINE";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(7, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "CH7-CH8 LINE";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(7, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 29;
            this.label5.Text = "CH7-CH8 HL";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(159, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 42;
            this.label6.Text = "SPDIF_IN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(160, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 37;
            this.label2.Text = "INA-INF\r\n";
            // 
            // myLine11
            // 
            this.myLine11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine11.Location = new System.Drawing.Point(100, 65);
            this.myLine11.Name = "myLine11";
            this.myLine11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine11.Size = new System.Drawing.Size(60, 10);
            this.myLine11.TabIndex = 40;
            this.myLine11.TabStop = false;
            // 
            // myLine8
            // 
            this.myLine8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine8.Location = new System.Drawing.Point(101, 11);
            this.myLine8.Name = "myLine8";
            this.myLine8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine8.Size = new System.Drawing.Size(60, 10);
            this.myLine8.TabIndex = 38;
            this.myLine8.TabStop = false;
            // 
            // pnl_Mix
            // 
            this.pnl_Mix.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedInner;
            this.pnl_Mix.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Mix.Controls.Add(this.btn_Power);
            this.pnl_Mix.Controls.Add(this.inputControl11);
            this.pnl_Mix.Controls.Add(this.myPanel1);
            this.pnl_Mix.Controls.Add(this.btn_Reset1);
            this.pnl_Mix.Controls.Add(this.lblRouteMix);
            this.pnl_Mix.Controls.Add(this.tb_MixGain);
            this.pnl_Mix.Controls.Add(this.btn_Clear1);
            this.pnl_Mix.Controls.Add(this.btn_Reset);
            this.pnl_Mix.Controls.Add(this.btn_Clear);
            this.pnl_Mix.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Mix.Location = new System.Drawing.Point(1, 1);
            this.pnl_Mix.MouseWheelScroll = true;
            this.pnl_Mix.Name = "pnl_Mix";
            this.pnl_Mix.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Mix.Size = new System.Drawing.Size(535, 274);
            this.pnl_Mix.TabIndex = 26;
            // 
            // btn_Power
            // 
            this.btn_Power.BackColor = System.Drawing.Color.Transparent;
            this.btn_Power.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Power.EnableImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.EnableImage")));
            this.btn_Power.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Power.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Power.Location = new System.Drawing.Point(400, 2);
            this.btn_Power.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Power.MouseDownSelect = true;
            this.btn_Power.Name = "btn_Power";
            this.btn_Power.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.NormalHoverImage")));
            this.btn_Power.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.NormalImage")));
            this.btn_Power.Selected = false;
            this.btn_Power.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.SelectedImage")));
            this.btn_Power.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.SelectHoverImage")));
            this.btn_Power.Size = new System.Drawing.Size(89, 19);
            this.btn_Power.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_Power.TabIndex = 38;
            this.btn_Power.TabStop = false;
            this.btn_Power.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btn_Power.Visible = false;
            this.btn_Power.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Power_MouseDown);
            // 
            // inputControl11
            // 
            this.inputControl11.AutoSize = true;
            this.inputControl11.Location = new System.Drawing.Point(306, -1);
            this.inputControl11.Name = "inputControl11";
            this.inputControl11.Selected = false;
            this.inputControl11.Size = new System.Drawing.Size(91, 26);
            this.inputControl11.TabIndex = 0;
            this.inputControl11.Visible = false;
            this.inputControl11.LineClick += new System.EventHandler(this.inputControl11_LineClick);
            this.inputControl11.MicClick += new System.EventHandler(this.inputControl11_MicClick);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel1.Location = new System.Drawing.Point(1, 21);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(455, 251);
            this.myPanel1.TabIndex = 37;
            // 
            // btn_Reset1
            // 
            this.btn_Reset1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Reset1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Reset1.DisEnableImage = null;
            this.btn_Reset1.DownImage = null;
            this.btn_Reset1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset1.HoverImage = null;
            this.btn_Reset1.IsEnabled = true;
            this.btn_Reset1.Location = new System.Drawing.Point(460, 240);
            this.btn_Reset1.Name = "btn_Reset1";
            this.btn_Reset1.NormalImage = null;
            this.btn_Reset1.Size = new System.Drawing.Size(70, 24);
            this.btn_Reset1.TabIndex = 10;
            this.btn_Reset1.TabStop = false;
            this.btn_Reset1.Text = "Reset";
            this.btn_Reset1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Reset1.ToolTipText = null;
            this.btn_Reset1.Visible = false;
            this.btn_Reset1.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // lblRouteMix
            // 
            this.lblRouteMix.BackColor = System.Drawing.Color.LightGray;
            this.lblRouteMix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteMix.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRouteMix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lblRouteMix.Location = new System.Drawing.Point(1, 1);
            this.lblRouteMix.Name = "lblRouteMix";
            this.lblRouteMix.Size = new System.Drawing.Size(532, 20);
            this.lblRouteMix.TabIndex = 36;
            this.lblRouteMix.Text = "矩阵混音";
            this.lblRouteMix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRouteMix.TextStyle = AppControl.TextStyle.Normal;
            // 
            // tb_MixGain
            // 
            this.tb_MixGain.BackColor = System.Drawing.Color.Transparent;
            this.tb_MixGain.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_MixGain.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_MixGain.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_MixGain.ButtonImage = true;
            this.tb_MixGain.ChannelId = 0;
            this.tb_MixGain.ChannelName = "";
            this.tb_MixGain.ControlIndex = null;
            this.tb_MixGain.Location = new System.Drawing.Point(460, 27);
            this.tb_MixGain.LocationX = 18;
            this.tb_MixGain.MaxValue = 6F;
            this.tb_MixGain.MinValue = -60F;
            this.tb_MixGain.ModAddr = 0;
            this.tb_MixGain.MuteColor = System.Drawing.Color.Red;
            this.tb_MixGain.MuteValue = ((byte)(0));
            this.tb_MixGain.Name = "tb_MixGain";
            this.tb_MixGain.PhaseColor = System.Drawing.Color.Red;
            this.tb_MixGain.PhaseValue = ((byte)(0));
            this.tb_MixGain.Places = 1;
            this.tb_MixGain.ShowBtnBorder = true;
            this.tb_MixGain.ShowInvertButton = false;
            this.tb_MixGain.ShowMuteButton = false;
            this.tb_MixGain.ShowSpeak = true;
            this.tb_MixGain.ShowUpDown = true;
            this.tb_MixGain.Size = new System.Drawing.Size(72, 178);
            this.tb_MixGain.SmallChange = 0.1F;
            this.tb_MixGain.TabIndex = 1;
            this.tb_MixGain.Text = "In0-Out2";
            this.tb_MixGain.TextColor = System.Drawing.Color.DimGray;
            this.tb_MixGain.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_MixGain.TickFrequency = 15;
            this.tb_MixGain.TickLargeStep = 1;
            this.tb_MixGain.TickStep = 3;
            this.tb_MixGain.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_MixGain.TickType = AppControl.MyNiceTextBar.TickMode.Step;
            this.tb_MixGain.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_MixGain.TitleType = AppControl.MyNiceTextBar.TitleMode.Box;
            this.tb_MixGain.TitleVisible = false;
            this.tb_MixGain.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_MixGain.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_MixGain.Unit = "dB";
            this.tb_MixGain.UpDownTextWith = 71;
            this.tb_MixGain.Value = -40F;
            this.tb_MixGain.ValueChanged += new System.EventHandler(this.tb_MixGain_ValueChanged);
            // 
            // btn_Clear1
            // 
            this.btn_Clear1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Clear1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Clear1.DisEnableImage = null;
            this.btn_Clear1.DownImage = null;
            this.btn_Clear1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Clear1.HoverImage = null;
            this.btn_Clear1.IsEnabled = true;
            this.btn_Clear1.Location = new System.Drawing.Point(460, 210);
            this.btn_Clear1.Name = "btn_Clear1";
            this.btn_Clear1.NormalImage = null;
            this.btn_Clear1.Size = new System.Drawing.Size(70, 24);
            this.btn_Clear1.TabIndex = 9;
            this.btn_Clear1.TabStop = false;
            this.btn_Clear1.Text = "Clear";
            this.btn_Clear1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Clear1.ToolTipText = null;
            this.btn_Clear1.Visible = false;
            this.btn_Clear1.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Reset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.Location = new System.Drawing.Point(460, 240);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Reset.ShowNice = true;
            this.btn_Reset.Size = new System.Drawing.Size(69, 23);
            this.btn_Reset.TabIndex = 8;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Clear.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Clear.Location = new System.Drawing.Point(460, 209);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Clear.ShowNice = true;
            this.btn_Clear.Size = new System.Drawing.Size(69, 23);
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 150D;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // MixerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1078, 550);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm004";
            this.ShowInTaskbar = false;
            this.Text = "SelectMode";
            this.Load += new System.EventHandler(this.MixerForm_Load);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.pnl.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Logo)).EndInit();
            this.grpRemOut3.ResumeLayout(false);
            this.grpRemOut3.PerformLayout();
            this.grpRemOut2.ResumeLayout(false);
            this.grpRemOut2.PerformLayout();
            this.grpRemOut1.ResumeLayout(false);
            this.grpRemOut1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine12)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine8)).EndInit();
            this.pnl_Mix.ResumeLayout(false);
            this.pnl_Mix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox pBox;
        private AppControl.MyPanel pnl_Out;
        private AppControl.MyPanel pnl_In;
        private AppControl.MyPanel pnl;
        private System.Windows.Forms.PictureBox pBox_Logo;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyPanel pnl_Mix;
        private AppControl.MyNiceTextBar tb_MixGain;
        private AppControl.MyTimer tm;
        private AppControl.MyBaseButton btn_Reset;
        private AppControl.MyBaseButton btn_Clear;
        private AppControl.MyPanel pnlControl;
        private AppControl.MyUpDownText txtREMOUT3;
        private AppControl.MyUpDownText txtREMOUT2;
        private AppControl.MyUpDownText txtREMOUT1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private AppControl.MyLine myLine11;
        private AppControl.MyLine myLine10;
        private AppControl.MyLine myLine9;
        private AppControl.MyLine myLine8;
        private System.Windows.Forms.Label label2;
        private AppControl.MyLine myLine7;
        private AppControl.MyLine myLine6;
        private AppControl.MyLine myLine5;
        private AppControl.MyLine myLine4;
        private AppControl.MyLine myLine3;
        private AppControl.MyLine myLine2;
        private AppControl.MyLine myLine1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private AppClient.自定义控件.SwitchControl switchIN1_6;
        private AppClient.自定义控件.SwitchControl switchControl3;
        private AppClient.自定义控件.SwitchControl switchControl2;
        private AppClient.自定义控件.SwitchControl switchControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private AppControl.MyLine myLine12;
        private AppControl.MyComboBox cboSPDIF;
        private AppControl.MyComboBox cboCH7_8;
        private AppControl.MyComboBox cboCH1_6;
        private AppControl.MyUpDownText txtREMOUT6;
        private AppControl.MyUpDownText txtREMOUT5;
        private AppControl.MyUpDownText txtREMOUT4;
        private AppControl.MyNewTrackBar tBarREMOUT1;
        private AppControl.MyNewTrackBar tBarREMOUT6;
        private AppControl.MyNewTrackBar tBarREMOUT5;
        private AppControl.MyNewTrackBar tBarREMOUT4;
        private AppControl.MyNewTrackBar tBarREMOUT3;
        private AppControl.MyNewTrackBar tBarREMOUT2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grpRemOut3;
        private System.Windows.Forms.GroupBox grpRemOut2;
        private System.Windows.Forms.GroupBox grpRemOut1;
        private AppControl.MyImageButton btn_Clear1;
        private AppControl.MyImageButton btn_Reset1;
        private AutoMixControl autoMixControl1;
        private AppControl.MyLable lblAutoMix;
        private AppControl.MyLable lblRouteMix;
        private AppControl.MyPanel myPanel1;
        private InputControl1 inputControl11;
        private ValueButton btn_Power;
    }
}
