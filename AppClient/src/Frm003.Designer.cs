namespace AppClient
{
    partial class Frm003
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm003));
            AppControl.EqItem eqItem1 = new AppControl.EqItem();
            AppControl.EqItem eqItem2 = new AppControl.EqItem();
            AppControl.EqItem eqItem3 = new AppControl.EqItem();
            AppControl.EqItem eqItem4 = new AppControl.EqItem();
            AppControl.EqItem eqItem5 = new AppControl.EqItem();
            AppControl.EqItem eqItem6 = new AppControl.EqItem();
            AppControl.EqItem eqItem7 = new AppControl.EqItem();
            AppControl.EqItem eqItem8 = new AppControl.EqItem();
            AppControl.EqItem eqItem9 = new AppControl.EqItem();
            AppControl.EqItem eqItem10 = new AppControl.EqItem();
            AppControl.EqItem eqItem11 = new AppControl.EqItem();
            AppControl.EqItem eqItem12 = new AppControl.EqItem();
            AppControl.EqItem eqItem13 = new AppControl.EqItem();
            AppControl.EqItem eqItem14 = new AppControl.EqItem();
            AppControl.EqItem eqItem15 = new AppControl.EqItem();
            AppControl.EqItem eqItem16 = new AppControl.EqItem();
            AppControl.EqItem eqItem17 = new AppControl.EqItem();
            AppControl.EqItem eqItem18 = new AppControl.EqItem();
            AppControl.EqItem eqItem19 = new AppControl.EqItem();
            AppControl.EqItem eqItem20 = new AppControl.EqItem();
            AppControl.EqItem eqItem21 = new AppControl.EqItem();
            AppControl.EqItem eqItem22 = new AppControl.EqItem();
            AppControl.EqItem eqItem23 = new AppControl.EqItem();
            AppControl.EqItem eqItem24 = new AppControl.EqItem();
            AppControl.EqItem eqItem25 = new AppControl.EqItem();
            AppControl.EqItem eqItem26 = new AppControl.EqItem();
            AppControl.EqItem eqItem27 = new AppControl.EqItem();
            AppControl.EqItem eqItem28 = new AppControl.EqItem();
            AppControl.EqItem eqItem29 = new AppControl.EqItem();
            AppControl.EqItem eqItem30 = new AppControl.EqItem();
            AppControl.EqItem eqItem31 = new AppControl.EqItem();
            AppControl.HlpItem hlpItem1 = new AppControl.HlpItem();
            AppControl.HlpItem hlpItem2 = new AppControl.HlpItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.myLable6 = new AppControl.MyLable();
            this.myLable2 = new AppControl.MyLable();
            this.myLable14 = new AppControl.MyLable();
            this.myLable15 = new AppControl.MyLable();
            this.myLable16 = new AppControl.MyLable();
            this.myLable17 = new AppControl.MyLable();
            this.myLable9 = new AppControl.MyLable();
            this.myLable3 = new AppControl.MyLable();
            this.myLable4 = new AppControl.MyLable();
            this.myLable5 = new AppControl.MyLable();
            this.myLable7 = new AppControl.MyLable();
            this.myLable18 = new AppControl.MyLable();
            this.Line1 = new AppControl.MyLine();
            this.Line2 = new AppControl.MyLine();
            this.pnl_hl = new AppControl.MyPanel();
            this.LPF = new AppControl.MyHighLowTextBar();
            this.HPF = new AppControl.MyHighLowTextBar();
            this.myPanel4 = new AppControl.MyPanel();
            this.btn_Parm1 = new AppControl.MyImageButton();
            this.btn_Bp1 = new AppControl.MyImageButton();
            this.btn_Rs1 = new AppControl.MyImageButton();
            this.btn_Parm = new AppControl.MyBaseButton();
            this.btn_Bp = new AppControl.MyBaseButton();
            this.btn_Rs = new AppControl.MyBaseButton();
            this.btn_Vb1 = new AppControl.MyImageButton();
            this.btn_Vb = new AppControl.MyBaseButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.Eq = new AppControl.MyEqualizer();
            this.myLable8 = new AppControl.MyLable();
            this.myPanel6 = new AppControl.MyPanel();
            this.tb_Clip = new AppControl.MyDrcControl();
            this.lbl_cliper = new AppControl.MyLable();
            this.tb_Comp = new AppControl.MyDrcControl();
            this.lbl_limter = new AppControl.MyLable();
            this.myPanel5 = new AppControl.MyPanel();
            this.myLable11 = new AppControl.MyLable();
            this.delay = new DelayControl();
            this.myLable12 = new AppControl.MyLable();
            this.pnl_chn = new AppControl.MyPanel();
            this.Out7 = new AppControl.MyBaseButton();
            this.Out6 = new AppControl.MyBaseButton();
            this.Out5 = new AppControl.MyBaseButton();
            this.Out4 = new AppControl.MyBaseButton();
            this.Out3 = new AppControl.MyBaseButton();
            this.Out2 = new AppControl.MyBaseButton();
            this.Out1 = new AppControl.MyBaseButton();
            this.Out0 = new AppControl.MyBaseButton();
            this.level = new AppControl.MyOutputLevel();
            this.lbl_Delay = new AppControl.MyLable();
            this.tb_Gain = new AppControl.MyNiceTextBar();
            this.CMenu = new AppControl.MyContextMenuStrip();
            this.cm_CopyOutFilters = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_PasteOutFilters = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_ShowPhase = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_FiltersPreset = new System.Windows.Forms.ToolStripMenuItem();
            this.tmEq = new AppControl.MyTimer();
            this.tmHlp = new AppControl.MyTimer();
            this.VuTm = new AppControl.MyTimer();
            this.tmGain = new AppControl.MyTimer();
            this.tm_Limter = new AppControl.MyTimer();
            this.LianTiao = new AppControl.MyContextMenuStrip();
            this.Link = new System.Windows.Forms.ToolStripMenuItem();
            this.DelLink = new System.Windows.Forms.ToolStripMenuItem();
            this.DelLinkAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).BeginInit();
            this.pnl_hl.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Parm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Rs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Vb1)).BeginInit();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
            this.myPanel6.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.pnl_chn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.level)).BeginInit();
            this.CMenu.SuspendLayout();
            this.tmEq.BeginInit();
            this.tmHlp.BeginInit();
            this.VuTm.BeginInit();
            this.tmGain.BeginInit();
            this.tm_Limter.BeginInit();
            this.LianTiao.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myPanel3);
            this.panel1.Controls.Add(this.pnl_hl);
            this.panel1.Controls.Add(this.myPanel4);
            this.panel1.Controls.Add(this.myPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(100, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 550);
            this.panel1.TabIndex = 32;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.pnl);
            this.myPanel3.Controls.Add(this.myPanel1);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(0, 290);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(878, 186);
            this.myPanel3.TabIndex = 5;
            // 
            // pnl
            // 
            this.pnl.AutoScroll = true;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl.Location = new System.Drawing.Point(1, 34);
            this.pnl.MouseWheelScroll = false;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(875, 150);
            this.pnl.TabIndex = 27;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.myLable6);
            this.myPanel1.Controls.Add(this.myLable2);
            this.myPanel1.Controls.Add(this.myLable14);
            this.myPanel1.Controls.Add(this.myLable15);
            this.myPanel1.Controls.Add(this.myLable16);
            this.myPanel1.Controls.Add(this.myLable17);
            this.myPanel1.Controls.Add(this.myLable9);
            this.myPanel1.Controls.Add(this.myLable3);
            this.myPanel1.Controls.Add(this.myLable4);
            this.myPanel1.Controls.Add(this.myLable5);
            this.myPanel1.Controls.Add(this.myLable7);
            this.myPanel1.Controls.Add(this.myLable18);
            this.myPanel1.Controls.Add(this.Line1);
            this.myPanel1.Controls.Add(this.Line2);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Font = new System.Drawing.Font("宋体", 9F);
            this.myPanel1.Location = new System.Drawing.Point(1, 1);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(875, 33);
            this.myPanel1.TabIndex = 26;
            // 
            // myLable6
            // 
            this.myLable6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable6.Location = new System.Drawing.Point(800, 6);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(50, 14);
            this.myLable6.TabIndex = 63;
            this.myLable6.Text = "BYPASS";
            this.myLable6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable6.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable2
            // 
            this.myLable2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable2.Location = new System.Drawing.Point(516, 6);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(39, 14);
            this.myLable2.TabIndex = 58;
            this.myLable2.Text = "TYPE";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable14
            // 
            this.myLable14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable14.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable14.Location = new System.Drawing.Point(595, 6);
            this.myLable14.Name = "myLable14";
            this.myLable14.Size = new System.Drawing.Size(39, 14);
            this.myLable14.TabIndex = 59;
            this.myLable14.Tag = "";
            this.myLable14.Text = "FREQ";
            this.myLable14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable14.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable15
            // 
            this.myLable15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable15.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable15.Location = new System.Drawing.Point(664, 6);
            this.myLable15.Name = "myLable15";
            this.myLable15.Size = new System.Drawing.Size(40, 14);
            this.myLable15.TabIndex = 60;
            this.myLable15.Text = "Q";
            this.myLable15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable15.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable16
            // 
            this.myLable16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable16.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable16.Location = new System.Drawing.Point(730, 6);
            this.myLable16.Name = "myLable16";
            this.myLable16.Size = new System.Drawing.Size(39, 14);
            this.myLable16.TabIndex = 61;
            this.myLable16.Text = "GAIN";
            this.myLable16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable16.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable17
            // 
            this.myLable17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable17.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable17.Location = new System.Drawing.Point(467, 6);
            this.myLable17.Name = "myLable17";
            this.myLable17.Size = new System.Drawing.Size(40, 14);
            this.myLable17.TabIndex = 62;
            this.myLable17.Text = "No.";
            this.myLable17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable17.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable9
            // 
            this.myLable9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable9.Location = new System.Drawing.Point(336, 6);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new System.Drawing.Size(53, 14);
            this.myLable9.TabIndex = 57;
            this.myLable9.Text = "BYPASS";
            this.myLable9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable9.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable3
            // 
            this.myLable3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable3.Location = new System.Drawing.Point(52, 6);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(39, 14);
            this.myLable3.TabIndex = 52;
            this.myLable3.Text = "TYPE";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable3.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable4
            // 
            this.myLable4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable4.Location = new System.Drawing.Point(131, 6);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(39, 14);
            this.myLable4.TabIndex = 53;
            this.myLable4.Tag = "";
            this.myLable4.Text = "FREQ";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable4.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable5
            // 
            this.myLable5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable5.Location = new System.Drawing.Point(200, 6);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(40, 14);
            this.myLable5.TabIndex = 54;
            this.myLable5.Text = "Q";
            this.myLable5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable5.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable7
            // 
            this.myLable7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable7.Location = new System.Drawing.Point(266, 6);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(39, 14);
            this.myLable7.TabIndex = 55;
            this.myLable7.Text = "GAIN";
            this.myLable7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable7.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myLable18
            // 
            this.myLable18.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable18.Location = new System.Drawing.Point(3, 6);
            this.myLable18.Name = "myLable18";
            this.myLable18.Size = new System.Drawing.Size(40, 14);
            this.myLable18.TabIndex = 56;
            this.myLable18.Text = "No.";
            this.myLable18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable18.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // Line1
            // 
            this.Line1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line1.Location = new System.Drawing.Point(4, 21);
            this.Line1.Name = "Line1";
            this.Line1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Line1.Size = new System.Drawing.Size(382, 10);
            this.Line1.TabIndex = 50;
            this.Line1.TabStop = false;
            // 
            // Line2
            // 
            this.Line2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Line2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line2.Location = new System.Drawing.Point(474, 21);
            this.Line2.Name = "Line2";
            this.Line2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Line2.Size = new System.Drawing.Size(382, 10);
            this.Line2.TabIndex = 51;
            this.Line2.TabStop = false;
            // 
            // pnl_hl
            // 
            this.pnl_hl.AutoScroll = true;
            this.pnl_hl.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.pnl_hl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_hl.Controls.Add(this.LPF);
            this.pnl_hl.Controls.Add(this.HPF);
            this.pnl_hl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_hl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_hl.Location = new System.Drawing.Point(0, 476);
            this.pnl_hl.MouseWheelScroll = true;
            this.pnl_hl.Name = "pnl_hl";
            this.pnl_hl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_hl.Size = new System.Drawing.Size(878, 74);
            this.pnl_hl.TabIndex = 28;
            // 
            // LPF
            // 
            this.LPF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.LPF.BtnWidth = 65;
            this.LPF.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.LPF.ButtonFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LPF.ButtonFontColor = System.Drawing.SystemColors.ControlText;
            this.LPF.ButtonImage = true;
            this.LPF.ByPassColor = System.Drawing.Color.Red;
            this.LPF.BypassValue = ((byte)(0));
            this.LPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.Bypass;
            this.LPF.ChannelId = 1;
            this.LPF.ChannelName = "L";
            this.LPF.ControlIndex = null;
            this.LPF.FcValue = 0F;
            this.LPF.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LPF.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.LPF.Location = new System.Drawing.Point(434, 2);
            this.LPF.MaxValue = 15F;
            this.LPF.MinValue = -40F;
            this.LPF.ModAddr = 0;
            this.LPF.Name = "LPF";
            this.LPF.Places = 1;
            this.LPF.ShowBtnBorder = true;
            this.LPF.ShowTracBar = false;
            this.LPF.ShowUpDown = true;
            this.LPF.Size = new System.Drawing.Size(351, 70);
            this.LPF.SlopeId = ((byte)(0));
            this.LPF.SlopeItems = new string[] {
        "Butter 12dB",
        "Bessel 12dB",
        "Linkwitz 12dB",
        "Butter 24dB",
        "Bessel 24dB",
        "Linkwitz 24dB"};
            this.LPF.SlopeValue = ((byte)(0));
            this.LPF.SlopeValues = null;
            this.LPF.SmallChange = 1F;
            this.LPF.TabIndex = 3;
            this.LPF.Text = "LPF";
            this.LPF.TextAndControlSpace = 18;
            this.LPF.TextBackColor = System.Drawing.Color.Transparent;
            this.LPF.TextColor = System.Drawing.Color.DimGray;
            this.LPF.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.LPF.TickFrequency = 5;
            this.LPF.TickLargeStep = 1;
            this.LPF.TickStyle = System.Windows.Forms.TickStyle.None;
            this.LPF.TickType = AppControl.MyHighLowTextBar.TickMode.AutoTicks;
            this.LPF.Unit = "Hz";
            this.LPF.ValueChanged += new System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.LPF.UpDowClick += new System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // HPF
            // 
            this.HPF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.HPF.BtnWidth = 65;
            this.HPF.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.HPF.ButtonFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HPF.ButtonFontColor = System.Drawing.SystemColors.ControlText;
            this.HPF.ButtonImage = true;
            this.HPF.ByPassColor = System.Drawing.Color.Red;
            this.HPF.BypassValue = ((byte)(0));
            this.HPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.Bypass;
            this.HPF.ChannelId = 0;
            this.HPF.ChannelName = "H";
            this.HPF.ControlIndex = null;
            this.HPF.FcValue = 0F;
            this.HPF.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HPF.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HPF.Location = new System.Drawing.Point(23, 2);
            this.HPF.MaxValue = 15F;
            this.HPF.MinValue = -40F;
            this.HPF.ModAddr = 0;
            this.HPF.Name = "HPF";
            this.HPF.Places = 1;
            this.HPF.ShowBtnBorder = true;
            this.HPF.ShowTracBar = false;
            this.HPF.ShowUpDown = true;
            this.HPF.Size = new System.Drawing.Size(351, 70);
            this.HPF.SlopeId = ((byte)(0));
            this.HPF.SlopeItems = new string[] {
        "Butter 12dB",
        "Bessel 12dB",
        "Linkwitz 12dB",
        "Butter 24dB",
        "Bessel 24dB",
        "Linkwitz 24dB"};
            this.HPF.SlopeValue = ((byte)(0));
            this.HPF.SlopeValues = null;
            this.HPF.SmallChange = 1F;
            this.HPF.TabIndex = 2;
            this.HPF.Tag = "";
            this.HPF.Text = "HPF";
            this.HPF.TextAndControlSpace = 18;
            this.HPF.TextBackColor = System.Drawing.Color.Transparent;
            this.HPF.TextColor = System.Drawing.Color.DimGray;
            this.HPF.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.HPF.TickFrequency = 5;
            this.HPF.TickLargeStep = 1;
            this.HPF.TickStyle = System.Windows.Forms.TickStyle.None;
            this.HPF.TickType = AppControl.MyHighLowTextBar.TickMode.AutoTicks;
            this.HPF.Unit = "Hz";
            this.HPF.ValueChanged += new System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.HPF.UpDowClick += new System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel4.Controls.Add(this.btn_Parm1);
            this.myPanel4.Controls.Add(this.btn_Bp1);
            this.myPanel4.Controls.Add(this.btn_Rs1);
            this.myPanel4.Controls.Add(this.btn_Parm);
            this.myPanel4.Controls.Add(this.btn_Bp);
            this.myPanel4.Controls.Add(this.btn_Rs);
            this.myPanel4.Controls.Add(this.btn_Vb1);
            this.myPanel4.Controls.Add(this.btn_Vb);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel4.Location = new System.Drawing.Point(0, 260);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(878, 30);
            this.myPanel4.TabIndex = 6;
            // 
            // btn_Parm1
            // 
            this.btn_Parm1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Parm1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Parm1.DisEnableImage = null;
            this.btn_Parm1.DownImage = null;
            this.btn_Parm1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Parm1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Parm1.HoverImage = null;
            this.btn_Parm1.IsEnabled = true;
            this.btn_Parm1.Location = new System.Drawing.Point(676, 3);
            this.btn_Parm1.Name = "btn_Parm1";
            this.btn_Parm1.NormalImage = null;
            this.btn_Parm1.Size = new System.Drawing.Size(95, 24);
            this.btn_Parm1.TabIndex = 6;
            this.btn_Parm1.TabStop = false;
            this.btn_Parm1.Text = "Filters Preset";
            this.btn_Parm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Parm1.ToolTipText = null;
            this.btn_Parm1.Visible = false;
            this.btn_Parm1.Click += new System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // btn_Bp1
            // 
            this.btn_Bp1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bp1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Bp1.DisEnableImage = null;
            this.btn_Bp1.DownImage = null;
            this.btn_Bp1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bp1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Bp1.HoverImage = null;
            this.btn_Bp1.IsEnabled = true;
            this.btn_Bp1.Location = new System.Drawing.Point(396, 3);
            this.btn_Bp1.Name = "btn_Bp1";
            this.btn_Bp1.NormalImage = null;
            this.btn_Bp1.Size = new System.Drawing.Size(95, 24);
            this.btn_Bp1.TabIndex = 1;
            this.btn_Bp1.TabStop = false;
            this.btn_Bp1.Text = "EQ Bypass";
            this.btn_Bp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bp1.ToolTipText = null;
            this.btn_Bp1.Visible = false;
            this.btn_Bp1.Click += new System.EventHandler(this.btn_Bp_Click);
            // 
            // btn_Rs1
            // 
            this.btn_Rs1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Rs1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Rs1.DisEnableImage = null;
            this.btn_Rs1.DownImage = null;
            this.btn_Rs1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Rs1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Rs1.HoverImage = null;
            this.btn_Rs1.IsEnabled = true;
            this.btn_Rs1.Location = new System.Drawing.Point(256, 3);
            this.btn_Rs1.Name = "btn_Rs1";
            this.btn_Rs1.NormalImage = null;
            this.btn_Rs1.Size = new System.Drawing.Size(95, 24);
            this.btn_Rs1.TabIndex = 0;
            this.btn_Rs1.TabStop = false;
            this.btn_Rs1.Text = "EQ Reset";
            this.btn_Rs1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Rs1.ToolTipText = null;
            this.btn_Rs1.Visible = false;
            this.btn_Rs1.Click += new System.EventHandler(this.btn_Rs_Click);
            // 
            // btn_Parm
            // 
            this.btn_Parm.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Parm.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Parm.Location = new System.Drawing.Point(676, 3);
            this.btn_Parm.Name = "btn_Parm";
            this.btn_Parm.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Parm.ShowNice = true;
            this.btn_Parm.Size = new System.Drawing.Size(101, 23);
            this.btn_Parm.TabIndex = 6;
            this.btn_Parm.Text = "Filters Preset";
            this.btn_Parm.UseVisualStyleBackColor = true;
            this.btn_Parm.Click += new System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // btn_Bp
            // 
            this.btn_Bp.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Bp.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bp.Location = new System.Drawing.Point(396, 3);
            this.btn_Bp.Name = "btn_Bp";
            this.btn_Bp.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Bp.ShowNice = true;
            this.btn_Bp.Size = new System.Drawing.Size(101, 23);
            this.btn_Bp.TabIndex = 1;
            this.btn_Bp.Text = "EQ Bypass";
            this.btn_Bp.UseVisualStyleBackColor = true;
            this.btn_Bp.Click += new System.EventHandler(this.btn_Bp_Click);
            // 
            // btn_Rs
            // 
            this.btn_Rs.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Rs.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Rs.Location = new System.Drawing.Point(256, 3);
            this.btn_Rs.Name = "btn_Rs";
            this.btn_Rs.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Rs.ShowNice = true;
            this.btn_Rs.Size = new System.Drawing.Size(101, 23);
            this.btn_Rs.TabIndex = 0;
            this.btn_Rs.Text = "EQ Reset";
            this.btn_Rs.UseVisualStyleBackColor = true;
            this.btn_Rs.Click += new System.EventHandler(this.btn_Rs_Click);
            // 
            // btn_Vb1
            // 
            this.btn_Vb1.BackColor = System.Drawing.Color.Transparent;
            this.btn_Vb1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Vb1.DisEnableImage = null;
            this.btn_Vb1.DownImage = null;
            this.btn_Vb1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Vb1.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Vb1.HoverImage = null;
            this.btn_Vb1.IsEnabled = true;
            this.btn_Vb1.Location = new System.Drawing.Point(536, 3);
            this.btn_Vb1.Name = "btn_Vb1";
            this.btn_Vb1.NormalImage = null;
            this.btn_Vb1.Size = new System.Drawing.Size(95, 24);
            this.btn_Vb1.TabIndex = 2;
            this.btn_Vb1.TabStop = false;
            this.btn_Vb1.Text = "EQ Visible";
            this.btn_Vb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Vb1.ToolTipText = null;
            this.btn_Vb1.Visible = false;
            this.btn_Vb1.Click += new System.EventHandler(this.btn_Vb_Click);
            // 
            // btn_Vb
            // 
            this.btn_Vb.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Vb.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Vb.Location = new System.Drawing.Point(536, 3);
            this.btn_Vb.Name = "btn_Vb";
            this.btn_Vb.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Vb.ShowNice = true;
            this.btn_Vb.Size = new System.Drawing.Size(101, 23);
            this.btn_Vb.TabIndex = 2;
            this.btn_Vb.Text = "EQ Visible";
            this.btn_Vb.UseVisualStyleBackColor = true;
            this.btn_Vb.Click += new System.EventHandler(this.btn_Vb_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.Eq);
            this.myPanel2.Controls.Add(this.myLable8);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.myPanel2.Size = new System.Drawing.Size(878, 260);
            this.myPanel2.TabIndex = 4;
            // 
            // Eq
            // 
            this.Eq.ActiveItemColor = System.Drawing.Color.Yellow;
            this.Eq.AllByPass = false;
            this.Eq.AllVisible = true;
            this.Eq.BackColor = System.Drawing.Color.Black;
            this.Eq.BrightLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Eq.BtnTextFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Eq.ChnFont = new System.Drawing.Font("Calibri", 21.75F, System.Drawing.FontStyle.Bold);
            this.Eq.ChnFontColor = System.Drawing.Color.White;
            this.Eq.ColorList = ((System.Collections.Generic.Dictionary<int, System.Drawing.Color>)(resources.GetObject("Eq.ColorList")));
            this.Eq.CurrEqIndex = 0;
            this.Eq.DarkLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.Eq.DecCount = 12;
            this.Eq.Dock = System.Windows.Forms.DockStyle.Bottom;
            eqItem1.BackColor = System.Drawing.Color.Gold;
            eqItem1.Bypass = ((byte)(0));
            eqItem1.EqIndex = ((byte)(0));
            eqItem1.Fc = ((uint)(0u));
            eqItem1.Gain = 0F;
            eqItem1.HoverImage = null;
            eqItem1.IsSelect = false;
            eqItem1.MouseState = AppControl.ControlState.Normal;
            eqItem1.Name = "0";
            eqItem1.NorImage = null;
            eqItem1.Q = 0F;
            eqItem1.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem1.Rectangle")));
            eqItem1.SelectedHoverImage = null;
            eqItem1.SelectedImage = null;
            eqItem1.Tag = null;
            eqItem1.Text = "1";
            eqItem1.Type = ((byte)(0));
            eqItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem2.Bypass = ((byte)(0));
            eqItem2.EqIndex = ((byte)(1));
            eqItem2.Fc = ((uint)(0u));
            eqItem2.Gain = 0F;
            eqItem2.HoverImage = null;
            eqItem2.IsSelect = false;
            eqItem2.MouseState = AppControl.ControlState.Normal;
            eqItem2.Name = "1";
            eqItem2.NorImage = null;
            eqItem2.Q = 0F;
            eqItem2.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem2.Rectangle")));
            eqItem2.SelectedHoverImage = null;
            eqItem2.SelectedImage = null;
            eqItem2.Tag = null;
            eqItem2.Text = "2";
            eqItem2.Type = ((byte)(0));
            eqItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem3.Bypass = ((byte)(0));
            eqItem3.EqIndex = ((byte)(2));
            eqItem3.Fc = ((uint)(0u));
            eqItem3.Gain = 0F;
            eqItem3.HoverImage = null;
            eqItem3.IsSelect = false;
            eqItem3.MouseState = AppControl.ControlState.Normal;
            eqItem3.Name = "2";
            eqItem3.NorImage = null;
            eqItem3.Q = 0F;
            eqItem3.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem3.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem3.Rectangle")));
            eqItem3.SelectedHoverImage = null;
            eqItem3.SelectedImage = null;
            eqItem3.Tag = null;
            eqItem3.Text = "3";
            eqItem3.Type = ((byte)(0));
            eqItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem4.Bypass = ((byte)(0));
            eqItem4.EqIndex = ((byte)(3));
            eqItem4.Fc = ((uint)(0u));
            eqItem4.Gain = 0F;
            eqItem4.HoverImage = null;
            eqItem4.IsSelect = false;
            eqItem4.MouseState = AppControl.ControlState.Normal;
            eqItem4.Name = "3";
            eqItem4.NorImage = null;
            eqItem4.Q = 0F;
            eqItem4.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem4.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem4.Rectangle")));
            eqItem4.SelectedHoverImage = null;
            eqItem4.SelectedImage = null;
            eqItem4.Tag = null;
            eqItem4.Text = "4";
            eqItem4.Type = ((byte)(0));
            eqItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem5.Bypass = ((byte)(0));
            eqItem5.EqIndex = ((byte)(4));
            eqItem5.Fc = ((uint)(0u));
            eqItem5.Gain = 0F;
            eqItem5.HoverImage = null;
            eqItem5.IsSelect = false;
            eqItem5.MouseState = AppControl.ControlState.Normal;
            eqItem5.Name = "4";
            eqItem5.NorImage = null;
            eqItem5.Q = 0F;
            eqItem5.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem5.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem5.Rectangle")));
            eqItem5.SelectedHoverImage = null;
            eqItem5.SelectedImage = null;
            eqItem5.Tag = null;
            eqItem5.Text = "5";
            eqItem5.Type = ((byte)(0));
            eqItem6.Bypass = ((byte)(0));
            eqItem6.EqIndex = ((byte)(5));
            eqItem6.Fc = ((uint)(0u));
            eqItem6.Gain = 0F;
            eqItem6.HoverImage = null;
            eqItem6.IsSelect = false;
            eqItem6.MouseState = AppControl.ControlState.Normal;
            eqItem6.Name = "5";
            eqItem6.NorImage = null;
            eqItem6.Q = 0F;
            eqItem6.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem6.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem6.Rectangle")));
            eqItem6.SelectedHoverImage = null;
            eqItem6.SelectedImage = null;
            eqItem6.Tag = null;
            eqItem6.Text = "6";
            eqItem6.Type = ((byte)(0));
            eqItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem7.Bypass = ((byte)(0));
            eqItem7.EqIndex = ((byte)(6));
            eqItem7.Fc = ((uint)(0u));
            eqItem7.Gain = 0F;
            eqItem7.HoverImage = null;
            eqItem7.IsSelect = false;
            eqItem7.MouseState = AppControl.ControlState.Normal;
            eqItem7.Name = "6";
            eqItem7.NorImage = null;
            eqItem7.Q = 0F;
            eqItem7.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem7.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem7.Rectangle")));
            eqItem7.SelectedHoverImage = null;
            eqItem7.SelectedImage = null;
            eqItem7.Tag = null;
            eqItem7.Text = "7";
            eqItem7.Type = ((byte)(0));
            eqItem8.BackColor = System.Drawing.Color.SpringGreen;
            eqItem8.Bypass = ((byte)(0));
            eqItem8.EqIndex = ((byte)(7));
            eqItem8.Fc = ((uint)(0u));
            eqItem8.Gain = 0F;
            eqItem8.HoverImage = null;
            eqItem8.IsSelect = false;
            eqItem8.MouseState = AppControl.ControlState.Normal;
            eqItem8.Name = "7";
            eqItem8.NorImage = null;
            eqItem8.Q = 0F;
            eqItem8.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem8.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem8.Rectangle")));
            eqItem8.SelectedHoverImage = null;
            eqItem8.SelectedImage = null;
            eqItem8.Tag = null;
            eqItem8.Text = "8";
            eqItem8.Type = ((byte)(0));
            eqItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem9.Bypass = ((byte)(0));
            eqItem9.EqIndex = ((byte)(8));
            eqItem9.Fc = ((uint)(0u));
            eqItem9.Gain = 0F;
            eqItem9.HoverImage = null;
            eqItem9.IsSelect = false;
            eqItem9.MouseState = AppControl.ControlState.Normal;
            eqItem9.Name = "8";
            eqItem9.NorImage = null;
            eqItem9.Q = 0F;
            eqItem9.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem9.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem9.Rectangle")));
            eqItem9.SelectedHoverImage = null;
            eqItem9.SelectedImage = null;
            eqItem9.Tag = null;
            eqItem9.Text = "9";
            eqItem9.Type = ((byte)(0));
            eqItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem10.Bypass = ((byte)(0));
            eqItem10.EqIndex = ((byte)(9));
            eqItem10.Fc = ((uint)(0u));
            eqItem10.Gain = 0F;
            eqItem10.HoverImage = null;
            eqItem10.IsSelect = false;
            eqItem10.MouseState = AppControl.ControlState.Normal;
            eqItem10.Name = "9";
            eqItem10.NorImage = null;
            eqItem10.Q = 0F;
            eqItem10.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem10.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem10.Rectangle")));
            eqItem10.SelectedHoverImage = null;
            eqItem10.SelectedImage = null;
            eqItem10.Tag = null;
            eqItem10.Text = "10";
            eqItem10.Type = ((byte)(0));
            eqItem11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem11.Bypass = ((byte)(0));
            eqItem11.EqIndex = ((byte)(10));
            eqItem11.Fc = ((uint)(0u));
            eqItem11.Gain = 0F;
            eqItem11.HoverImage = null;
            eqItem11.IsSelect = false;
            eqItem11.MouseState = AppControl.ControlState.Normal;
            eqItem11.Name = "10";
            eqItem11.NorImage = null;
            eqItem11.Q = 0F;
            eqItem11.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem11.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem11.Rectangle")));
            eqItem11.SelectedHoverImage = null;
            eqItem11.SelectedImage = null;
            eqItem11.Tag = null;
            eqItem11.Text = "11";
            eqItem11.Type = ((byte)(0));
            eqItem12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem12.Bypass = ((byte)(0));
            eqItem12.EqIndex = ((byte)(11));
            eqItem12.Fc = ((uint)(0u));
            eqItem12.Gain = 0F;
            eqItem12.HoverImage = null;
            eqItem12.IsSelect = false;
            eqItem12.MouseState = AppControl.ControlState.Normal;
            eqItem12.Name = "11";
            eqItem12.NorImage = null;
            eqItem12.Q = 0F;
            eqItem12.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem12.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem12.Rectangle")));
            eqItem12.SelectedHoverImage = null;
            eqItem12.SelectedImage = null;
            eqItem12.Tag = null;
            eqItem12.Text = "12";
            eqItem12.Type = ((byte)(0));
            eqItem13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem13.Bypass = ((byte)(0));
            eqItem13.EqIndex = ((byte)(12));
            eqItem13.Fc = ((uint)(0u));
            eqItem13.Gain = 0F;
            eqItem13.HoverImage = null;
            eqItem13.IsSelect = false;
            eqItem13.MouseState = AppControl.ControlState.Normal;
            eqItem13.Name = "12";
            eqItem13.NorImage = null;
            eqItem13.Q = 0F;
            eqItem13.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem13.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem13.Rectangle")));
            eqItem13.SelectedHoverImage = null;
            eqItem13.SelectedImage = null;
            eqItem13.Tag = null;
            eqItem13.Text = "13";
            eqItem13.Type = ((byte)(0));
            eqItem14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem14.Bypass = ((byte)(0));
            eqItem14.EqIndex = ((byte)(13));
            eqItem14.Fc = ((uint)(0u));
            eqItem14.Gain = 0F;
            eqItem14.HoverImage = null;
            eqItem14.IsSelect = false;
            eqItem14.MouseState = AppControl.ControlState.Normal;
            eqItem14.Name = "13";
            eqItem14.NorImage = null;
            eqItem14.Q = 0F;
            eqItem14.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem14.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem14.Rectangle")));
            eqItem14.SelectedHoverImage = null;
            eqItem14.SelectedImage = null;
            eqItem14.Tag = null;
            eqItem14.Text = "14";
            eqItem14.Type = ((byte)(0));
            eqItem15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem15.Bypass = ((byte)(0));
            eqItem15.EqIndex = ((byte)(14));
            eqItem15.Fc = ((uint)(0u));
            eqItem15.Gain = 0F;
            eqItem15.HoverImage = null;
            eqItem15.IsSelect = false;
            eqItem15.MouseState = AppControl.ControlState.Normal;
            eqItem15.Name = "14";
            eqItem15.NorImage = null;
            eqItem15.Q = 0F;
            eqItem15.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem15.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem15.Rectangle")));
            eqItem15.SelectedHoverImage = null;
            eqItem15.SelectedImage = null;
            eqItem15.Tag = null;
            eqItem15.Text = "15";
            eqItem15.Type = ((byte)(0));
            eqItem16.BackColor = System.Drawing.Color.Gold;
            eqItem16.Bypass = ((byte)(0));
            eqItem16.EqIndex = ((byte)(15));
            eqItem16.Fc = ((uint)(0u));
            eqItem16.Gain = 0F;
            eqItem16.HoverImage = null;
            eqItem16.IsSelect = false;
            eqItem16.MouseState = AppControl.ControlState.Normal;
            eqItem16.Name = "15";
            eqItem16.NorImage = null;
            eqItem16.Q = 0F;
            eqItem16.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem16.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem16.Rectangle")));
            eqItem16.SelectedHoverImage = null;
            eqItem16.SelectedImage = null;
            eqItem16.Tag = null;
            eqItem16.Text = "16";
            eqItem16.Type = ((byte)(0));
            eqItem17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem17.Bypass = ((byte)(0));
            eqItem17.EqIndex = ((byte)(16));
            eqItem17.Fc = ((uint)(0u));
            eqItem17.Gain = 0F;
            eqItem17.HoverImage = null;
            eqItem17.IsSelect = false;
            eqItem17.MouseState = AppControl.ControlState.Normal;
            eqItem17.Name = "16";
            eqItem17.NorImage = null;
            eqItem17.Q = 0F;
            eqItem17.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem17.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem17.Rectangle")));
            eqItem17.SelectedHoverImage = null;
            eqItem17.SelectedImage = null;
            eqItem17.Tag = null;
            eqItem17.Text = "17";
            eqItem17.Type = ((byte)(0));
            eqItem18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem18.Bypass = ((byte)(0));
            eqItem18.EqIndex = ((byte)(17));
            eqItem18.Fc = ((uint)(0u));
            eqItem18.Gain = 0F;
            eqItem18.HoverImage = null;
            eqItem18.IsSelect = false;
            eqItem18.MouseState = AppControl.ControlState.Normal;
            eqItem18.Name = "17";
            eqItem18.NorImage = null;
            eqItem18.Q = 0F;
            eqItem18.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem18.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem18.Rectangle")));
            eqItem18.SelectedHoverImage = null;
            eqItem18.SelectedImage = null;
            eqItem18.Tag = null;
            eqItem18.Text = "18";
            eqItem18.Type = ((byte)(0));
            eqItem19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem19.Bypass = ((byte)(0));
            eqItem19.EqIndex = ((byte)(18));
            eqItem19.Fc = ((uint)(0u));
            eqItem19.Gain = 0F;
            eqItem19.HoverImage = null;
            eqItem19.IsSelect = false;
            eqItem19.MouseState = AppControl.ControlState.Normal;
            eqItem19.Name = "18";
            eqItem19.NorImage = null;
            eqItem19.Q = 0F;
            eqItem19.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem19.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem19.Rectangle")));
            eqItem19.SelectedHoverImage = null;
            eqItem19.SelectedImage = null;
            eqItem19.Tag = null;
            eqItem19.Text = "19";
            eqItem19.Type = ((byte)(0));
            eqItem20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem20.Bypass = ((byte)(0));
            eqItem20.EqIndex = ((byte)(19));
            eqItem20.Fc = ((uint)(0u));
            eqItem20.Gain = 0F;
            eqItem20.HoverImage = null;
            eqItem20.IsSelect = false;
            eqItem20.MouseState = AppControl.ControlState.Normal;
            eqItem20.Name = "19";
            eqItem20.NorImage = null;
            eqItem20.Q = 0F;
            eqItem20.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem20.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem20.Rectangle")));
            eqItem20.SelectedHoverImage = null;
            eqItem20.SelectedImage = null;
            eqItem20.Tag = null;
            eqItem20.Text = "20";
            eqItem20.Type = ((byte)(0));
            eqItem21.Bypass = ((byte)(0));
            eqItem21.EqIndex = ((byte)(20));
            eqItem21.Fc = ((uint)(0u));
            eqItem21.Gain = 0F;
            eqItem21.HoverImage = null;
            eqItem21.IsSelect = false;
            eqItem21.MouseState = AppControl.ControlState.Normal;
            eqItem21.Name = "20";
            eqItem21.NorImage = null;
            eqItem21.Q = 0F;
            eqItem21.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem21.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem21.Rectangle")));
            eqItem21.SelectedHoverImage = null;
            eqItem21.SelectedImage = null;
            eqItem21.Tag = null;
            eqItem21.Text = "21";
            eqItem21.Type = ((byte)(0));
            eqItem22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem22.Bypass = ((byte)(0));
            eqItem22.EqIndex = ((byte)(21));
            eqItem22.Fc = ((uint)(0u));
            eqItem22.Gain = 0F;
            eqItem22.HoverImage = null;
            eqItem22.IsSelect = false;
            eqItem22.MouseState = AppControl.ControlState.Normal;
            eqItem22.Name = "21";
            eqItem22.NorImage = null;
            eqItem22.Q = 0F;
            eqItem22.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem22.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem22.Rectangle")));
            eqItem22.SelectedHoverImage = null;
            eqItem22.SelectedImage = null;
            eqItem22.Tag = null;
            eqItem22.Text = "22";
            eqItem22.Type = ((byte)(0));
            eqItem23.BackColor = System.Drawing.Color.SpringGreen;
            eqItem23.Bypass = ((byte)(0));
            eqItem23.EqIndex = ((byte)(22));
            eqItem23.Fc = ((uint)(0u));
            eqItem23.Gain = 0F;
            eqItem23.HoverImage = null;
            eqItem23.IsSelect = false;
            eqItem23.MouseState = AppControl.ControlState.Normal;
            eqItem23.Name = "22";
            eqItem23.NorImage = null;
            eqItem23.Q = 0F;
            eqItem23.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem23.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem23.Rectangle")));
            eqItem23.SelectedHoverImage = null;
            eqItem23.SelectedImage = null;
            eqItem23.Tag = null;
            eqItem23.Text = "23";
            eqItem23.Type = ((byte)(0));
            eqItem24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem24.Bypass = ((byte)(0));
            eqItem24.EqIndex = ((byte)(23));
            eqItem24.Fc = ((uint)(0u));
            eqItem24.Gain = 0F;
            eqItem24.HoverImage = null;
            eqItem24.IsSelect = false;
            eqItem24.MouseState = AppControl.ControlState.Normal;
            eqItem24.Name = "23";
            eqItem24.NorImage = null;
            eqItem24.Q = 0F;
            eqItem24.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem24.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem24.Rectangle")));
            eqItem24.SelectedHoverImage = null;
            eqItem24.SelectedImage = null;
            eqItem24.Tag = null;
            eqItem24.Text = "24";
            eqItem24.Type = ((byte)(0));
            eqItem25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem25.Bypass = ((byte)(0));
            eqItem25.EqIndex = ((byte)(24));
            eqItem25.Fc = ((uint)(0u));
            eqItem25.Gain = 0F;
            eqItem25.HoverImage = null;
            eqItem25.IsSelect = false;
            eqItem25.MouseState = AppControl.ControlState.Normal;
            eqItem25.Name = "24";
            eqItem25.NorImage = null;
            eqItem25.Q = 0F;
            eqItem25.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem25.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem25.Rectangle")));
            eqItem25.SelectedHoverImage = null;
            eqItem25.SelectedImage = null;
            eqItem25.Tag = null;
            eqItem25.Text = "25";
            eqItem25.Type = ((byte)(0));
            eqItem26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem26.Bypass = ((byte)(0));
            eqItem26.EqIndex = ((byte)(25));
            eqItem26.Fc = ((uint)(0u));
            eqItem26.Gain = 0F;
            eqItem26.HoverImage = null;
            eqItem26.IsSelect = false;
            eqItem26.MouseState = AppControl.ControlState.Normal;
            eqItem26.Name = "25";
            eqItem26.NorImage = null;
            eqItem26.Q = 0F;
            eqItem26.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem26.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem26.Rectangle")));
            eqItem26.SelectedHoverImage = null;
            eqItem26.SelectedImage = null;
            eqItem26.Tag = null;
            eqItem26.Text = "26";
            eqItem26.Type = ((byte)(0));
            eqItem27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem27.Bypass = ((byte)(0));
            eqItem27.EqIndex = ((byte)(26));
            eqItem27.Fc = ((uint)(0u));
            eqItem27.Gain = 0F;
            eqItem27.HoverImage = null;
            eqItem27.IsSelect = false;
            eqItem27.MouseState = AppControl.ControlState.Normal;
            eqItem27.Name = "26";
            eqItem27.NorImage = null;
            eqItem27.Q = 0F;
            eqItem27.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem27.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem27.Rectangle")));
            eqItem27.SelectedHoverImage = null;
            eqItem27.SelectedImage = null;
            eqItem27.Tag = null;
            eqItem27.Text = "27";
            eqItem27.Type = ((byte)(0));
            eqItem28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem28.Bypass = ((byte)(0));
            eqItem28.EqIndex = ((byte)(27));
            eqItem28.Fc = ((uint)(0u));
            eqItem28.Gain = 0F;
            eqItem28.HoverImage = null;
            eqItem28.IsSelect = false;
            eqItem28.MouseState = AppControl.ControlState.Normal;
            eqItem28.Name = "27";
            eqItem28.NorImage = null;
            eqItem28.Q = 0F;
            eqItem28.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem28.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem28.Rectangle")));
            eqItem28.SelectedHoverImage = null;
            eqItem28.SelectedImage = null;
            eqItem28.Tag = null;
            eqItem28.Text = "28";
            eqItem28.Type = ((byte)(0));
            eqItem29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem29.Bypass = ((byte)(0));
            eqItem29.EqIndex = ((byte)(28));
            eqItem29.Fc = ((uint)(0u));
            eqItem29.Gain = 0F;
            eqItem29.HoverImage = null;
            eqItem29.IsSelect = false;
            eqItem29.MouseState = AppControl.ControlState.Normal;
            eqItem29.Name = "28";
            eqItem29.NorImage = null;
            eqItem29.Q = 0F;
            eqItem29.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem29.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem29.Rectangle")));
            eqItem29.SelectedHoverImage = null;
            eqItem29.SelectedImage = null;
            eqItem29.Tag = null;
            eqItem29.Text = "29";
            eqItem29.Type = ((byte)(0));
            eqItem30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem30.Bypass = ((byte)(0));
            eqItem30.EqIndex = ((byte)(29));
            eqItem30.Fc = ((uint)(0u));
            eqItem30.Gain = 0F;
            eqItem30.HoverImage = null;
            eqItem30.IsSelect = false;
            eqItem30.MouseState = AppControl.ControlState.Normal;
            eqItem30.Name = "29";
            eqItem30.NorImage = null;
            eqItem30.Q = 0F;
            eqItem30.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem30.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem30.Rectangle")));
            eqItem30.SelectedHoverImage = null;
            eqItem30.SelectedImage = null;
            eqItem30.Tag = null;
            eqItem30.Text = "30";
            eqItem30.Type = ((byte)(0));
            eqItem31.BackColor = System.Drawing.Color.Gold;
            eqItem31.Bypass = ((byte)(0));
            eqItem31.EqIndex = ((byte)(30));
            eqItem31.Fc = ((uint)(0u));
            eqItem31.Gain = 0F;
            eqItem31.HoverImage = null;
            eqItem31.IsSelect = false;
            eqItem31.MouseState = AppControl.ControlState.Normal;
            eqItem31.Name = "30";
            eqItem31.NorImage = null;
            eqItem31.Q = 0F;
            eqItem31.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem31.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem31.Rectangle")));
            eqItem31.SelectedHoverImage = null;
            eqItem31.SelectedImage = null;
            eqItem31.Tag = null;
            eqItem31.Text = "31";
            eqItem31.Type = ((byte)(0));
            this.Eq.EqItems.Add(eqItem1);
            this.Eq.EqItems.Add(eqItem2);
            this.Eq.EqItems.Add(eqItem3);
            this.Eq.EqItems.Add(eqItem4);
            this.Eq.EqItems.Add(eqItem5);
            this.Eq.EqItems.Add(eqItem6);
            this.Eq.EqItems.Add(eqItem7);
            this.Eq.EqItems.Add(eqItem8);
            this.Eq.EqItems.Add(eqItem9);
            this.Eq.EqItems.Add(eqItem10);
            this.Eq.EqItems.Add(eqItem11);
            this.Eq.EqItems.Add(eqItem12);
            this.Eq.EqItems.Add(eqItem13);
            this.Eq.EqItems.Add(eqItem14);
            this.Eq.EqItems.Add(eqItem15);
            this.Eq.EqItems.Add(eqItem16);
            this.Eq.EqItems.Add(eqItem17);
            this.Eq.EqItems.Add(eqItem18);
            this.Eq.EqItems.Add(eqItem19);
            this.Eq.EqItems.Add(eqItem20);
            this.Eq.EqItems.Add(eqItem21);
            this.Eq.EqItems.Add(eqItem22);
            this.Eq.EqItems.Add(eqItem23);
            this.Eq.EqItems.Add(eqItem24);
            this.Eq.EqItems.Add(eqItem25);
            this.Eq.EqItems.Add(eqItem26);
            this.Eq.EqItems.Add(eqItem27);
            this.Eq.EqItems.Add(eqItem28);
            this.Eq.EqItems.Add(eqItem29);
            this.Eq.EqItems.Add(eqItem30);
            this.Eq.EqItems.Add(eqItem31);
            this.Eq.EqItemSize = new System.Drawing.Size(16, 16);
            this.Eq.EqType = true;
            this.Eq.FcPlaces = ((byte)(0));
            this.Eq.Font = new System.Drawing.Font("宋体", 8.5F);
            this.Eq.FontColor = System.Drawing.SystemColors.ControlText;
            this.Eq.FormStyle = AppControl.MyEqualizer.EqStyle.XOver;
            hlpItem1.BackColor = System.Drawing.Color.Gold;
            hlpItem1.Bypass = ((byte)(0));
            hlpItem1.Fc = ((ushort)(0));
            hlpItem1.HlpIndex = 0;
            hlpItem1.HorL = "H";
            hlpItem1.IsSelect = false;
            hlpItem1.MouseState = AppControl.ControlState.Normal;
            hlpItem1.Name = "0_H";
            hlpItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem1.Rectangle")));
            hlpItem1.Slope = ((byte)(0));
            hlpItem1.Tag = null;
            hlpItem1.Text = "H";
            hlpItem1.Type = ((byte)(0));
            hlpItem1.Visible = true;
            hlpItem2.BackColor = System.Drawing.Color.Gold;
            hlpItem2.Bypass = ((byte)(0));
            hlpItem2.Fc = ((ushort)(0));
            hlpItem2.HlpIndex = 0;
            hlpItem2.HorL = "L";
            hlpItem2.IsSelect = false;
            hlpItem2.MouseState = AppControl.ControlState.Normal;
            hlpItem2.Name = "0_L";
            hlpItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem2.Rectangle")));
            hlpItem2.Slope = ((byte)(0));
            hlpItem2.Tag = null;
            hlpItem2.Text = "L";
            hlpItem2.Type = ((byte)(0));
            hlpItem2.Visible = true;
            this.Eq.HlpItems.Add(hlpItem1);
            this.Eq.HlpItems.Add(hlpItem2);
            this.Eq.HlpItemSize = new System.Drawing.Size(20, 20);
            this.Eq.IsDrawText = true;
            this.Eq.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.Eq.ItemDiffColor = true;
            this.Eq.Location = new System.Drawing.Point(2, 23);
            this.Eq.MainCurveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(0)))));
            this.Eq.MaxGain = 15;
            this.Eq.MaxTickGain = 18;
            this.Eq.MinGain = -15;
            this.Eq.MinTickGain = -18;
            this.Eq.Name = "Eq";
            this.Eq.PeqBtnColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("Eq.PeqBtnColorList")));
            this.Eq.SelectedHlpIndex = 0;
            this.Eq.SelectType = AppControl.MyEqualizer.Select.OnlyEq;
            this.Eq.ShowLockMenu = true;
            this.Eq.ShowPhase = false;
            this.Eq.Size = new System.Drawing.Size(873, 234);
            this.Eq.SteptGain = 3;
            this.Eq.TabIndex = 0;
            this.Eq.TabStop = false;
            this.Eq.TableBottom = 20F;
            this.Eq.TableLeft = 35F;
            this.Eq.TableRight = 12F;
            this.Eq.TableTop = 20F;
            this.Eq.TextFont = new System.Drawing.Font("Arial", 8F);
            this.Eq.TickColor = System.Drawing.Color.Yellow;
            this.Eq.TickStept = 2;
            this.Eq.PeqMoved += new System.EventHandler(this.Eq_PeqMoved);
            this.Eq.HlpMoved += new System.EventHandler(this.Eq_HlpMoved);
            this.Eq.EqPressed += new System.EventHandler(this.Eq_EqPressed);
            this.Eq.HlpMouseUp += new System.EventHandler(this.Eq_HlpMouseUp);
            this.Eq.EqMouseUp += new System.EventHandler(this.Eq_EqMouseUp);
            this.Eq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Eq_MouseUp);
            // 
            // myLable8
            // 
            this.myLable8.BackColor = System.Drawing.Color.LightGray;
            this.myLable8.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable8.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.myLable8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable8.Location = new System.Drawing.Point(2, 2);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new System.Drawing.Size(873, 20);
            this.myLable8.TabIndex = 3;
            this.myLable8.Text = "X-OVER";
            this.myLable8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable8.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.myPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel6.Controls.Add(this.tb_Clip);
            this.myPanel6.Controls.Add(this.lbl_cliper);
            this.myPanel6.Controls.Add(this.tb_Comp);
            this.myPanel6.Controls.Add(this.lbl_limter);
            this.myPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel6.Location = new System.Drawing.Point(978, 0);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.myPanel6.Size = new System.Drawing.Size(100, 550);
            this.myPanel6.TabIndex = 31;
            // 
            // tb_Clip
            // 
            this.tb_Clip.AttackMaxValue = ((uint)(8686u));
            this.tb_Clip.AttackMinValue = ((uint)(9u));
            this.tb_Clip.AttackValue = ((uint)(9u));
            this.tb_Clip.AutoSize = false;
            this.tb_Clip.BackColor = System.Drawing.Color.Transparent;
            this.tb_Clip.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.tb_Clip.ButtonFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Clip.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Clip.ButttonImage = true;
            this.tb_Clip.ByPassColor = System.Drawing.Color.Red;
            this.tb_Clip.ChannelId = 0;
            this.tb_Clip.ChannelName = "";
            this.tb_Clip.ControlIndex = null;
            this.tb_Clip.Dock = System.Windows.Forms.DockStyle.Top;
            this.tb_Clip.FixValues = ((uint[])(null));
            this.tb_Clip.HoldMaxValue = ((uint)(2000u));
            this.tb_Clip.HoldMinValue = ((uint)(0u));
            this.tb_Clip.HoldValue = ((uint)(0u));
            this.tb_Clip.KneeMaxValue = ((uint)(30u));
            this.tb_Clip.KneeMinValue = ((uint)(0u));
            this.tb_Clip.KneeValue = ((uint)(0u));
            this.tb_Clip.LabelFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Clip.Location = new System.Drawing.Point(2, 429);
            this.tb_Clip.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tb_Clip.ModAddr = 0;
            this.tb_Clip.Name = "tb_Clip";
            this.tb_Clip.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tb_Clip.RatioMaxValue = 0F;
            this.tb_Clip.RatioMinValue = -60F;
            this.tb_Clip.RatioValue = 0F;
            this.tb_Clip.ReleaseMaxValue = ((uint)(8686u));
            this.tb_Clip.ReleaseMinValue = ((uint)(9u));
            this.tb_Clip.ReleaseValue = ((uint)(9u));
            this.tb_Clip.ShowAttack = false;
            this.tb_Clip.ShowBtnBorder = true;
            this.tb_Clip.ShowHold = false;
            this.tb_Clip.ShowKnee = false;
            this.tb_Clip.ShowRatio = false;
            this.tb_Clip.ShowtBar = false;
            this.tb_Clip.Size = new System.Drawing.Size(95, 111);
            this.tb_Clip.SmallChange = 1;
            this.tb_Clip.TabIndex = 3;
            this.tb_Clip.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.tb_Clip.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_Clip.ThrdMaxValue = 21F;
            this.tb_Clip.ThrdMinValue = -90F;
            this.tb_Clip.ThrdValue = 6F;
            this.tb_Clip.TickFrequency = 30;
            this.tb_Clip.TickStep = 3;
            this.tb_Clip.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Clip.TickType = AppControl.MyDrcControl.TickMode.AutoTicks;
            this.tb_Clip.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Clip.TitleType = AppControl.MyDrcControl.TitleMode.SingleLine;
            this.tb_Clip.TitleVisible = false;
            this.tb_Clip.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Clip.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Clip.UpDownTextWith = 95;
            this.tb_Clip.ValueChanged += new System.EventHandler(this.dc_ValueChanged);
            this.tb_Clip.UpDowClick += new System.EventHandler(this.dc_UpDowClick);
            this.tb_Clip.ByPassButtonClick += new System.EventHandler(this.dc_ByPassButtonClick);
            this.tb_Clip.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.dc_BarMouseUp);
            // 
            // lbl_cliper
            // 
            this.lbl_cliper.BackColor = System.Drawing.Color.LightGray;
            this.lbl_cliper.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_cliper.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_cliper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lbl_cliper.Location = new System.Drawing.Point(2, 409);
            this.lbl_cliper.Name = "lbl_cliper";
            this.lbl_cliper.Size = new System.Drawing.Size(95, 20);
            this.lbl_cliper.TabIndex = 2;
            this.lbl_cliper.Text = "CLIPPER";
            this.lbl_cliper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_cliper.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // tb_Comp
            // 
            this.tb_Comp.AttackMaxValue = ((uint)(8686u));
            this.tb_Comp.AttackMinValue = ((uint)(9u));
            this.tb_Comp.AttackValue = ((uint)(9u));
            this.tb_Comp.AutoSize = false;
            this.tb_Comp.BackColor = System.Drawing.Color.Transparent;
            this.tb_Comp.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Comp.ButtonFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Comp.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Comp.ButtonVisible = false;
            this.tb_Comp.ButttonImage = true;
            this.tb_Comp.ByPassColor = System.Drawing.Color.Red;
            this.tb_Comp.ChannelId = 0;
            this.tb_Comp.ChannelName = "";
            this.tb_Comp.ControlIndex = null;
            this.tb_Comp.Dock = System.Windows.Forms.DockStyle.Top;
            this.tb_Comp.FixValues = ((uint[])(null));
            this.tb_Comp.HoldMaxValue = ((uint)(2000u));
            this.tb_Comp.HoldMinValue = ((uint)(0u));
            this.tb_Comp.HoldValue = ((uint)(0u));
            this.tb_Comp.KneeMaxValue = ((uint)(30u));
            this.tb_Comp.KneeMinValue = ((uint)(0u));
            this.tb_Comp.KneeValue = ((uint)(0u));
            this.tb_Comp.LabelFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Comp.Location = new System.Drawing.Point(2, 22);
            this.tb_Comp.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tb_Comp.ModAddr = 0;
            this.tb_Comp.Name = "tb_Comp";
            this.tb_Comp.Padding = new System.Windows.Forms.Padding(0, 3, 0, 6);
            this.tb_Comp.RatioMaxValue = 0F;
            this.tb_Comp.RatioMinValue = -60F;
            this.tb_Comp.RatioValue = 0F;
            this.tb_Comp.ReleaseMaxValue = ((uint)(8686u));
            this.tb_Comp.ReleaseMinValue = ((uint)(9u));
            this.tb_Comp.ReleaseValue = ((uint)(9u));
            this.tb_Comp.ShowBtnBorder = true;
            this.tb_Comp.Size = new System.Drawing.Size(95, 387);
            this.tb_Comp.SmallChange = 1;
            this.tb_Comp.TabIndex = 5;
            this.tb_Comp.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.tb_Comp.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_Comp.ThrdMaxValue = 21F;
            this.tb_Comp.ThrdMinValue = -90F;
            this.tb_Comp.ThrdValue = 5F;
            this.tb_Comp.TickFrequency = 30;
            this.tb_Comp.TickStep = 3;
            this.tb_Comp.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Comp.TickType = AppControl.MyDrcControl.TickMode.AutoTicks;
            this.tb_Comp.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Comp.TitleType = AppControl.MyDrcControl.TitleMode.SingleLine;
            this.tb_Comp.TitleVisible = false;
            this.tb_Comp.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Comp.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Comp.UpDownTextWith = 95;
            this.tb_Comp.ValueChanged += new System.EventHandler(this.dc_ValueChanged);
            this.tb_Comp.UpDowClick += new System.EventHandler(this.dc_UpDowClick);
            this.tb_Comp.ByPassButtonClick += new System.EventHandler(this.comp_ByPassButtonClick);
            this.tb_Comp.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.dc_BarMouseUp);
            // 
            // lbl_limter
            // 
            this.lbl_limter.BackColor = System.Drawing.Color.LightGray;
            this.lbl_limter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_limter.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_limter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lbl_limter.Location = new System.Drawing.Point(2, 2);
            this.lbl_limter.Name = "lbl_limter";
            this.lbl_limter.Size = new System.Drawing.Size(95, 20);
            this.lbl_limter.TabIndex = 4;
            this.lbl_limter.Text = "COMPRESSOR";
            this.lbl_limter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_limter.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.BottomOut;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel5.Controls.Add(this.myLable11);
            this.myPanel5.Controls.Add(this.delay);
            this.myPanel5.Controls.Add(this.myLable12);
            this.myPanel5.Controls.Add(this.pnl_chn);
            this.myPanel5.Controls.Add(this.level);
            this.myPanel5.Controls.Add(this.lbl_Delay);
            this.myPanel5.Controls.Add(this.tb_Gain);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel5.Location = new System.Drawing.Point(0, 0);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.myPanel5.Size = new System.Drawing.Size(100, 550);
            this.myPanel5.TabIndex = 30;
            // 
            // myLable11
            // 
            this.myLable11.BackColor = System.Drawing.Color.LightGray;
            this.myLable11.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable11.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.myLable11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable11.Location = new System.Drawing.Point(2, 2);
            this.myLable11.Name = "myLable11";
            this.myLable11.Size = new System.Drawing.Size(95, 20);
            this.myLable11.TabIndex = 35;
            this.myLable11.Text = "GAIN";
            this.myLable11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable11.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // delay
            // 
            this.delay.BackColor = System.Drawing.Color.Transparent;
            this.delay.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.delay.ByPassColor = System.Drawing.Color.Red;
            this.delay.Fs = 48F;
            this.delay.Location = new System.Drawing.Point(-1, 354);
            this.delay.MaxValue = 20F;
            this.delay.MinValue = 0F;
            this.delay.Name = "delay";
            this.delay.OutputIndex = null;
            this.delay.Size = new System.Drawing.Size(103, 51);
            this.delay.StepValue = 0.01F;
            this.delay.TabIndex = 40;
            this.delay.UnitList = new string[] {
        "ms",
        "cm",
        "ft"};
            this.delay.Value = 0F;
            this.delay.ByPassButtonClick += new System.EventHandler(this.delay_ByPassButtonClick);
            this.delay.ValueChanged += new System.EventHandler(this.delay_ValueChanged);
            // 
            // myLable12
            // 
            this.myLable12.BackColor = System.Drawing.Color.LightGray;
            this.myLable12.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.myLable12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable12.Location = new System.Drawing.Point(2, 416);
            this.myLable12.Name = "myLable12";
            this.myLable12.Size = new System.Drawing.Size(95, 20);
            this.myLable12.TabIndex = 37;
            this.myLable12.Text = "CHANNEL";
            this.myLable12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable12.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // pnl_chn
            // 
            this.pnl_chn.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl_chn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_chn.BorderWith = 0F;
            this.pnl_chn.Controls.Add(this.Out7);
            this.pnl_chn.Controls.Add(this.Out6);
            this.pnl_chn.Controls.Add(this.Out5);
            this.pnl_chn.Controls.Add(this.Out4);
            this.pnl_chn.Controls.Add(this.Out3);
            this.pnl_chn.Controls.Add(this.Out2);
            this.pnl_chn.Controls.Add(this.Out1);
            this.pnl_chn.Controls.Add(this.Out0);
            this.pnl_chn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_chn.Location = new System.Drawing.Point(1, 437);
            this.pnl_chn.MouseWheelScroll = false;
            this.pnl_chn.Name = "pnl_chn";
            this.pnl_chn.Padding = new System.Windows.Forms.Padding(1);
            this.pnl_chn.Size = new System.Drawing.Size(97, 110);
            this.pnl_chn.TabIndex = 36;
            // 
            // Out7
            // 
            this.Out7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out7.Location = new System.Drawing.Point(50, 85);
            this.Out7.Name = "Out7";
            this.Out7.RoundStyle = AppControl.RoundStyle.None;
            this.Out7.ShowNice = true;
            this.Out7.Size = new System.Drawing.Size(45, 23);
            this.Out7.TabIndex = 8;
            this.Out7.Text = "OUT 8";
            this.Out7.UseVisualStyleBackColor = true;
            // 
            // Out6
            // 
            this.Out6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out6.Location = new System.Drawing.Point(2, 85);
            this.Out6.Name = "Out6";
            this.Out6.RoundStyle = AppControl.RoundStyle.None;
            this.Out6.ShowNice = true;
            this.Out6.Size = new System.Drawing.Size(45, 23);
            this.Out6.TabIndex = 7;
            this.Out6.Text = "OUT 7";
            this.Out6.UseVisualStyleBackColor = true;
            // 
            // Out5
            // 
            this.Out5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out5.Location = new System.Drawing.Point(50, 58);
            this.Out5.Name = "Out5";
            this.Out5.RoundStyle = AppControl.RoundStyle.None;
            this.Out5.ShowNice = true;
            this.Out5.Size = new System.Drawing.Size(45, 23);
            this.Out5.TabIndex = 6;
            this.Out5.Text = "OUT 6";
            this.Out5.UseVisualStyleBackColor = true;
            // 
            // Out4
            // 
            this.Out4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out4.Location = new System.Drawing.Point(2, 58);
            this.Out4.Name = "Out4";
            this.Out4.RoundStyle = AppControl.RoundStyle.None;
            this.Out4.ShowNice = true;
            this.Out4.Size = new System.Drawing.Size(45, 23);
            this.Out4.TabIndex = 5;
            this.Out4.Text = "OUT 5";
            this.Out4.UseVisualStyleBackColor = true;
            // 
            // Out3
            // 
            this.Out3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out3.Location = new System.Drawing.Point(50, 31);
            this.Out3.Name = "Out3";
            this.Out3.RoundStyle = AppControl.RoundStyle.None;
            this.Out3.ShowNice = true;
            this.Out3.Size = new System.Drawing.Size(45, 23);
            this.Out3.TabIndex = 4;
            this.Out3.Text = "OUT 4";
            this.Out3.UseVisualStyleBackColor = true;
            // 
            // Out2
            // 
            this.Out2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out2.Location = new System.Drawing.Point(2, 31);
            this.Out2.Name = "Out2";
            this.Out2.RoundStyle = AppControl.RoundStyle.None;
            this.Out2.ShowNice = true;
            this.Out2.Size = new System.Drawing.Size(45, 23);
            this.Out2.TabIndex = 3;
            this.Out2.Text = "OUT 3";
            this.Out2.UseVisualStyleBackColor = true;
            // 
            // Out1
            // 
            this.Out1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Out1.Location = new System.Drawing.Point(50, 4);
            this.Out1.Name = "Out1";
            this.Out1.RoundStyle = AppControl.RoundStyle.None;
            this.Out1.ShowNice = true;
            this.Out1.Size = new System.Drawing.Size(45, 23);
            this.Out1.TabIndex = 2;
            this.Out1.Text = "OUT 2";
            this.Out1.UseVisualStyleBackColor = true;
            // 
            // Out0
            // 
            this.Out0.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.Out0.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Out0.ForeColor = System.Drawing.Color.Red;
            this.Out0.Location = new System.Drawing.Point(2, 4);
            this.Out0.Name = "Out0";
            this.Out0.RoundStyle = AppControl.RoundStyle.None;
            this.Out0.ShowNice = true;
            this.Out0.Size = new System.Drawing.Size(45, 23);
            this.Out0.TabIndex = 1;
            this.Out0.Text = "OUT 1";
            this.Out0.UseVisualStyleBackColor = true;
            // 
            // level
            // 
            this.level.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.level.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.level.CurState = ((uint)(0u));
            this.level.Location = new System.Drawing.Point(68, 30);
            this.level.MaxValue = 0F;
            this.level.MaxValueColor = System.Drawing.Color.Empty;
            this.level.MaxValueColorBg = System.Drawing.Color.Empty;
            this.level.MinValue = -80F;
            this.level.Name = "level";
            this.level.Size = new System.Drawing.Size(13, 199);
            this.level.StepCount = 12;
            this.level.TabIndex = 38;
            this.level.TabStop = false;
            this.level.Value = -500F;
            this.level.WarningColor = System.Drawing.Color.Empty;
            this.level.WarningColorBg = System.Drawing.Color.Empty;
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.BackColor = System.Drawing.Color.LightGray;
            this.lbl_Delay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Delay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lbl_Delay.Location = new System.Drawing.Point(2, 332);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(95, 20);
            this.lbl_Delay.TabIndex = 1;
            this.lbl_Delay.Text = "DELAY";
            this.lbl_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Delay.TextStyle = AppControl.TextStyle.HorizontalReduce;
            // 
            // tb_Gain
            // 
            this.tb_Gain.BackColor = System.Drawing.Color.Transparent;
            this.tb_Gain.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.tb_Gain.ButtonFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Gain.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_Gain.ButtonImage = true;
            this.tb_Gain.ChannelId = 0;
            this.tb_Gain.ChannelName = "";
            this.tb_Gain.ControlIndex = null;
            this.tb_Gain.Location = new System.Drawing.Point(2, 22);
            this.tb_Gain.LocationX = 0;
            this.tb_Gain.MaxValue = 15F;
            this.tb_Gain.MinValue = -60F;
            this.tb_Gain.ModAddr = 0;
            this.tb_Gain.MuteColor = System.Drawing.Color.Red;
            this.tb_Gain.MuteValue = ((byte)(0));
            this.tb_Gain.Name = "tb_Gain";
            this.tb_Gain.PhaseColor = System.Drawing.Color.Red;
            this.tb_Gain.PhaseValue = ((byte)(0));
            this.tb_Gain.Places = 1;
            this.tb_Gain.ShowBtnBorder = true;
            this.tb_Gain.ShowSpeak = false;
            this.tb_Gain.ShowUpDown = true;
            this.tb_Gain.Size = new System.Drawing.Size(95, 302);
            this.tb_Gain.SmallChange = 1F;
            this.tb_Gain.TabIndex = 0;
            this.tb_Gain.Text = "GAIN";
            this.tb_Gain.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.tb_Gain.TextFont = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Gain.TickFrequency = 15;
            this.tb_Gain.TickLargeStep = 1;
            this.tb_Gain.TickStep = 3;
            this.tb_Gain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Gain.TickType = AppControl.MyNiceTextBar.TickMode.AutoTicks;
            this.tb_Gain.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Gain.TitleType = AppControl.MyNiceTextBar.TitleMode.SingleLine;
            this.tb_Gain.TitleVisible = false;
            this.tb_Gain.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Gain.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_Gain.Unit = "dB";
            this.tb_Gain.UpDownTextWith = 95;
            this.tb_Gain.Value = -20F;
            this.tb_Gain.MuteButtonClick += new System.EventHandler(this.tb_Gain_MuteButtonClick);
            this.tb_Gain.PhaseButtonClick += new System.EventHandler(this.tb_Gain_InvertButtonClick);
            this.tb_Gain.ValueChanged += new System.EventHandler(this.tb_Gain_ValueChanged);
            this.tb_Gain.UpDowClick += new System.EventHandler(this.tb_Gain_UpDowClick);
            this.tb_Gain.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.tb_Gain_BarMouseUp);
            // 
            // CMenu
            // 
            this.CMenu.Arrow = System.Drawing.Color.Black;
            this.CMenu.Back = System.Drawing.Color.White;
            this.CMenu.BackRadius = 4;
            this.CMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.CMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.CMenu.Fore = System.Drawing.Color.Black;
            this.CMenu.HoverFore = System.Drawing.Color.White;
            this.CMenu.ItemAnamorphosis = false;
            this.CMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemBorderShow = true;
            this.CMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemRadius = 4;
            this.CMenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm_CopyOutFilters,
            this.cm_PasteOutFilters,
            this.cm_ShowPhase,
            this.cm_FiltersPreset});
            this.CMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.Name = "Menu";
            this.CMenu.RadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Size = new System.Drawing.Size(190, 92);
            this.CMenu.TitleAnamorphosis = true;
            this.CMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.CMenu.TitleRadius = 4;
            this.CMenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CMenu_Opening);
            // 
            // cm_CopyOutFilters
            // 
            this.cm_CopyOutFilters.Name = "cm_CopyOutFilters";
            this.cm_CopyOutFilters.Size = new System.Drawing.Size(189, 22);
            this.cm_CopyOutFilters.Text = "Copy Output Filters";
            this.cm_CopyOutFilters.Click += new System.EventHandler(this.cm_CopyOutFilters_Click);
            // 
            // cm_PasteOutFilters
            // 
            this.cm_PasteOutFilters.Enabled = false;
            this.cm_PasteOutFilters.Name = "cm_PasteOutFilters";
            this.cm_PasteOutFilters.Size = new System.Drawing.Size(189, 22);
            this.cm_PasteOutFilters.Text = "Paste Output Filters";
            this.cm_PasteOutFilters.Click += new System.EventHandler(this.cm_PasteOutFilters_Click);
            // 
            // cm_ShowPhase
            // 
            this.cm_ShowPhase.Name = "cm_ShowPhase";
            this.cm_ShowPhase.Size = new System.Drawing.Size(189, 22);
            this.cm_ShowPhase.Text = "Phase Response";
            this.cm_ShowPhase.Click += new System.EventHandler(this.cm_ShowPhase_Click);
            // 
            // cm_FiltersPreset
            // 
            this.cm_FiltersPreset.Name = "cm_FiltersPreset";
            this.cm_FiltersPreset.Size = new System.Drawing.Size(189, 22);
            this.cm_FiltersPreset.Text = "Filters Preset";
            this.cm_FiltersPreset.Click += new System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // tmEq
            // 
            this.tmEq.Channel = null;
            this.tmEq.EqIndex = 0;
            this.tmEq.HlpfType = null;
            this.tmEq.Interval = 150D;
            this.tmEq.SynchronizingObject = this;
            this.tmEq.Tag = null;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = null;
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // VuTm
            // 
            this.VuTm.Channel = null;
            this.VuTm.EqIndex = 0;
            this.VuTm.HlpfType = "0";
            this.VuTm.Interval = 75D;
            this.VuTm.SynchronizingObject = this;
            this.VuTm.Tag = null;
            // 
            // tmGain
            // 
            this.tmGain.Channel = null;
            this.tmGain.EqIndex = 0;
            this.tmGain.HlpfType = "0";
            this.tmGain.Interval = 150D;
            this.tmGain.SynchronizingObject = this;
            this.tmGain.Tag = null;
            // 
            // tm_Limter
            // 
            this.tm_Limter.Channel = null;
            this.tm_Limter.EqIndex = 0;
            this.tm_Limter.HlpfType = "0";
            this.tm_Limter.Interval = 150D;
            this.tm_Limter.SynchronizingObject = this;
            this.tm_Limter.Tag = null;
            // 
            // LianTiao
            // 
            this.LianTiao.Arrow = System.Drawing.Color.Black;
            this.LianTiao.Back = System.Drawing.Color.White;
            this.LianTiao.BackRadius = 4;
            this.LianTiao.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.LianTiao.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.LianTiao.Fore = System.Drawing.Color.Black;
            this.LianTiao.HoverFore = System.Drawing.Color.White;
            this.LianTiao.ItemAnamorphosis = true;
            this.LianTiao.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemBorderShow = true;
            this.LianTiao.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemRadius = 4;
            this.LianTiao.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.LianTiao.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Link,
            this.DelLink,
            this.DelLinkAll});
            this.LianTiao.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.Name = "myContextMenuStrip1";
            this.LianTiao.RadiusStyle = AppControl.RoundStyle.None;
            this.LianTiao.Size = new System.Drawing.Size(133, 70);
            this.LianTiao.TitleAnamorphosis = true;
            this.LianTiao.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.LianTiao.TitleRadius = 4;
            this.LianTiao.TitleRadiusStyle = AppControl.RoundStyle.Centre;
            // 
            // Link
            // 
            this.Link.Name = "Link";
            this.Link.Size = new System.Drawing.Size(132, 22);
            this.Link.Text = "Link";
            this.Link.Click += new System.EventHandler(this.Link_Click);
            // 
            // DelLink
            // 
            this.DelLink.Name = "DelLink";
            this.DelLink.Size = new System.Drawing.Size(132, 22);
            this.DelLink.Text = "DelLink";
            this.DelLink.Click += new System.EventHandler(this.Delink_Click);
            // 
            // DelLinkAll
            // 
            this.DelLinkAll.Name = "DelLinkAll";
            this.DelLinkAll.Size = new System.Drawing.Size(132, 22);
            this.DelLinkAll.Text = "DelLinkAll";
            this.DelLinkAll.Click += new System.EventHandler(this.DelinkAll_Click);
            // 
            // Frm003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1078, 550);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.myPanel6);
            this.Controls.Add(this.myPanel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm003";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OutputEqualizer";
            this.Load += new System.EventHandler(this.Frm003_Load);
            this.panel1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).EndInit();
            this.pnl_hl.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Parm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Rs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Vb1)).EndInit();
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
            this.myPanel6.ResumeLayout(false);
            this.myPanel6.PerformLayout();
            this.myPanel5.ResumeLayout(false);
            this.pnl_chn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.level)).EndInit();
            this.CMenu.ResumeLayout(false);
            this.tmEq.EndInit();
            this.tmHlp.EndInit();
            this.VuTm.EndInit();
            this.tmGain.EndInit();
            this.tm_Limter.EndInit();
            this.LianTiao.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
