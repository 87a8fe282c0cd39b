using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Builds the input-channel screen: 31 EQ bands, filters, gain, delay, noise gate and
        /// channel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AppClient.Frm002));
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
            this.CMenu = new AppControl.MyContextMenuStrip();
            this.cm_CopyInFilters = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cm_PasteInFilters = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cm_ShowPhase = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cm_FiltersPreset = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cnt_Count = new AppControl.MyContextMenuStrip();
            this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.myLable6 = new AppControl.MyLable();
            this.myLable13 = new AppControl.MyLable();
            this.myLable14 = new AppControl.MyLable();
            this.myLable15 = new AppControl.MyLable();
            this.myLable16 = new AppControl.MyLable();
            this.myLable17 = new AppControl.MyLable();
            this.myLable9 = new AppControl.MyLable();
            this.myLable2 = new AppControl.MyLable();
            this.myLable3 = new AppControl.MyLable();
            this.myLable4 = new AppControl.MyLable();
            this.myLable5 = new AppControl.MyLable();
            this.myLable7 = new AppControl.MyLable();
            this.Line1 = new AppControl.MyLine();
            this.Line2 = new AppControl.MyLine();
            this.pnl_hl = new AppControl.MyPanel();
            this.LPF = new AppControl.MyHighLowTextBar();
            this.HPF = new AppControl.MyHighLowTextBar();
            this.myPanel4 = new AppControl.MyPanel();
            this.lbl_PeqCount = new AppControl.MyLable();
            this.txt_PeqCount = new AppControl.MyTextBox();
            this.btn_Parm = new AppControl.MyBaseButton();
            this.btn_Vb = new AppControl.MyBaseButton();
            this.btn_Bp = new AppControl.MyBaseButton();
            this.btn_Rs = new AppControl.MyBaseButton();
            this.btn_Parm1 = new AppControl.MyImageButton();
            this.btn_Vb1 = new AppControl.MyImageButton();
            this.btn_Bp1 = new AppControl.MyImageButton();
            this.btn_Rs1 = new AppControl.MyImageButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.Eq = new AppControl.MyEqualizer();
            this.myLable8 = new AppControl.MyLable();
            this.tmHlp = new AppControl.MyTimer();
            this.myPanel6 = new AppControl.MyPanel();
            this.InputPower = new AppHelper.InputPower();
            this.tb_Niose = new AppControl.MyDrcControl();
            this.myLable10 = new AppControl.MyLable();
            this.myPanel5 = new AppControl.MyPanel();
            this.delay = new DelayControl();
            this.pnl_chn = new AppControl.MyPanel();
            this.In7 = new AppControl.MyBaseButton();
            this.In6 = new AppControl.MyBaseButton();
            this.In5 = new AppControl.MyBaseButton();
            this.In4 = new AppControl.MyBaseButton();
            this.In3 = new AppControl.MyBaseButton();
            this.In2 = new AppControl.MyBaseButton();
            this.In1 = new AppControl.MyBaseButton();
            this.In0 = new AppControl.MyBaseButton();
            this.myLable12 = new AppControl.MyLable();
            this.level = new AppControl.MyOutputLevel();
            this.tb_Gain = new AppControl.MyNiceTextBar();
            this.myLable11 = new AppControl.MyLable();
            this.lbl_Delay = new AppControl.MyLable();
            this.tmEq = new AppControl.MyTimer();
            this.VuTm = new AppControl.MyTimer();
            this.tmGain = new AppControl.MyTimer();
            this.tmNg = new AppControl.MyTimer();
            this.LianTiao = new AppControl.MyContextMenuStrip();
            this.Link = new global::System.Windows.Forms.ToolStripMenuItem();
            this.DelLink = new global::System.Windows.Forms.ToolStripMenuItem();
            this.DelLinkAll = new global::System.Windows.Forms.ToolStripMenuItem();
            this.CMenu.SuspendLayout();
            this.cnt_Count.SuspendLayout();
            this.panel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Line2)).BeginInit();
            this.pnl_hl.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Parm1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Vb1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Bp1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Rs1)).BeginInit();
            this.myPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            this.myPanel6.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.pnl_chn.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.level)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmEq)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.VuTm)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmGain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmNg)).BeginInit();
            this.LianTiao.SuspendLayout();
            this.SuspendLayout();
            // 
            // Menu
            // 
            this.CMenu.Arrow = global::System.Drawing.Color.Black;
            this.CMenu.Back = global::System.Drawing.Color.White;
            this.CMenu.BackRadius = 4;
            this.CMenu.Base = global::System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.CMenu.DropDownImageSeparator = global::System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.CMenu.Fore = global::System.Drawing.Color.Black;
            this.CMenu.HoverFore = global::System.Drawing.Color.White;
            this.CMenu.ItemAnamorphosis = true;
            this.CMenu.ItemBorder = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemBorderShow = true;
            this.CMenu.ItemHover = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemPressed = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemRadius = 4;
            this.CMenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.cm_CopyInFilters,
            this.cm_PasteInFilters,
            this.cm_ShowPhase,
            this.cm_FiltersPreset});
            this.CMenu.ItemSplitter = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.Name = "Menu";
            this.CMenu.RadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Size = new global::System.Drawing.Size(180, 92);
            this.CMenu.TitleAnamorphosis = true;
            this.CMenu.TitleColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.CMenu.TitleRadius = 4;
            this.CMenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Opening += new global::System.ComponentModel.CancelEventHandler(this.CMenu_Opening);
            // 
            // cm_CopyInFilters
            // 
            this.cm_CopyInFilters.Name = "cm_CopyInFilters";
            this.cm_CopyInFilters.Size = new global::System.Drawing.Size(179, 22);
            this.cm_CopyInFilters.Text = "Copy Input Filters";
            this.cm_CopyInFilters.Click += new global::System.EventHandler(this.cm_CopyInFilters_Click);
            // 
            // cm_PasteInFilters
            // 
            this.cm_PasteInFilters.Enabled = false;
            this.cm_PasteInFilters.Name = "cm_PasteInFilters";
            this.cm_PasteInFilters.Size = new global::System.Drawing.Size(179, 22);
            this.cm_PasteInFilters.Text = "Paste Input Filters";
            this.cm_PasteInFilters.Click += new global::System.EventHandler(this.cm_PasteInFilters_Click);
            // 
            // cm_ShowPhase
            // 
            this.cm_ShowPhase.Name = "cm_ShowPhase";
            this.cm_ShowPhase.Size = new global::System.Drawing.Size(179, 22);
            this.cm_ShowPhase.Text = "Phase Response";
            this.cm_ShowPhase.Click += new global::System.EventHandler(this.cm_ShowPhase_Click);
            // 
            // cm_FiltersPreset
            // 
            this.cm_FiltersPreset.Name = "cm_FiltersPreset";
            this.cm_FiltersPreset.Size = new global::System.Drawing.Size(179, 22);
            this.cm_FiltersPreset.Text = "Filters Preset";
            this.cm_FiltersPreset.Click += new global::System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // Context
            // 
            this.cnt_Count.Arrow = global::System.Drawing.Color.Black;
            this.cnt_Count.AutoSize = false;
            this.cnt_Count.Back = global::System.Drawing.Color.White;
            this.cnt_Count.BackRadius = 4;
            this.cnt_Count.Base = global::System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.cnt_Count.DropDownImageSeparator = global::System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.cnt_Count.Fore = global::System.Drawing.Color.Black;
            this.cnt_Count.HoverFore = global::System.Drawing.Color.White;
            this.cnt_Count.ItemAnamorphosis = false;
            this.cnt_Count.ItemBorder = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.cnt_Count.ItemBorderShow = true;
            this.cnt_Count.ItemHover = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.cnt_Count.ItemPressed = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.cnt_Count.ItemRadius = 4;
            this.cnt_Count.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.cnt_Count.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9});
            this.cnt_Count.ItemSplitter = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.cnt_Count.Name = "Context";
            this.cnt_Count.RadiusStyle = AppControl.RoundStyle.None;
            this.cnt_Count.Size = new global::System.Drawing.Size(85, 182);
            this.cnt_Count.TitleAnamorphosis = true;
            this.cnt_Count.TitleColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.cnt_Count.TitleRadius = 4;
            this.cnt_Count.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AutoSize = false;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem2.Text = "9";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AutoSize = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem3.Text = "12";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.AutoSize = false;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem4.Text = "15";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.AutoSize = false;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem5.Text = "18";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.AutoSize = false;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem6.Text = "21";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.AutoSize = false;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem7.Text = "24";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.AutoSize = false;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem8.Text = "27";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.AutoSize = false;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new global::System.Drawing.Size(83, 22);
            this.toolStripMenuItem9.Text = "31";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myPanel3);
            this.panel1.Controls.Add(this.pnl_hl);
            this.panel1.Controls.Add(this.myPanel4);
            this.panel1.Controls.Add(this.myPanel2);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new global::System.Drawing.Point(100, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(878, 550);
            this.panel1.TabIndex = 31;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.myPanel3.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.pnl);
            this.myPanel3.Controls.Add(this.myPanel1);
            this.myPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new global::System.Drawing.Point(0, 290);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new global::System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new global::System.Drawing.Size(878, 186);
            this.myPanel3.TabIndex = 27;
            // 
            // pnl
            // 
            this.pnl.AutoScroll = true;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnl.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl.Location = new global::System.Drawing.Point(1, 34);
            this.pnl.MouseWheelScroll = false;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new global::System.Windows.Forms.Padding(1);
            this.pnl.Size = new global::System.Drawing.Size(875, 150);
            this.pnl.TabIndex = 27;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.myPanel1.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Controls.Add(this.myLable6);
            this.myPanel1.Controls.Add(this.myLable13);
            this.myPanel1.Controls.Add(this.myLable14);
            this.myPanel1.Controls.Add(this.myLable15);
            this.myPanel1.Controls.Add(this.myLable16);
            this.myPanel1.Controls.Add(this.myLable17);
            this.myPanel1.Controls.Add(this.myLable9);
            this.myPanel1.Controls.Add(this.myLable2);
            this.myPanel1.Controls.Add(this.myLable3);
            this.myPanel1.Controls.Add(this.myLable4);
            this.myPanel1.Controls.Add(this.myLable5);
            this.myPanel1.Controls.Add(this.myLable7);
            this.myPanel1.Controls.Add(this.Line1);
            this.myPanel1.Controls.Add(this.Line2);
            this.myPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Font = new global::System.Drawing.Font("宋体", 9F);
            this.myPanel1.Location = new global::System.Drawing.Point(1, 1);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new global::System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new global::System.Drawing.Size(875, 33);
            this.myPanel1.TabIndex = 26;
            // 
            // myLable6
            // 
            this.myLable6.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable6.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable6.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable6.Location = new global::System.Drawing.Point(800, 6);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new global::System.Drawing.Size(53, 14);
            this.myLable6.TabIndex = 49;
            this.myLable6.Text = "BYPASS";
            this.myLable6.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable6.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable13
            // 
            this.myLable13.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable13.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable13.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable13.Location = new global::System.Drawing.Point(516, 6);
            this.myLable13.Name = "myLable13";
            this.myLable13.Size = new global::System.Drawing.Size(39, 14);
            this.myLable13.TabIndex = 44;
            this.myLable13.Text = "TYPE";
            this.myLable13.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable13.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable14
            // 
            this.myLable14.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable14.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable14.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable14.Location = new global::System.Drawing.Point(595, 6);
            this.myLable14.Name = "myLable14";
            this.myLable14.Size = new global::System.Drawing.Size(39, 14);
            this.myLable14.TabIndex = 45;
            this.myLable14.Tag = "";
            this.myLable14.Text = "FREQ";
            this.myLable14.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable14.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable15
            // 
            this.myLable15.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable15.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable15.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable15.Location = new global::System.Drawing.Point(664, 6);
            this.myLable15.Name = "myLable15";
            this.myLable15.Size = new global::System.Drawing.Size(40, 14);
            this.myLable15.TabIndex = 46;
            this.myLable15.Text = "Q";
            this.myLable15.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable15.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable16
            // 
            this.myLable16.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable16.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable16.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable16.Location = new global::System.Drawing.Point(730, 6);
            this.myLable16.Name = "myLable16";
            this.myLable16.Size = new global::System.Drawing.Size(39, 14);
            this.myLable16.TabIndex = 47;
            this.myLable16.Text = "GAIN";
            this.myLable16.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable16.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable17
            // 
            this.myLable17.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.myLable17.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable17.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable17.Location = new global::System.Drawing.Point(467, 6);
            this.myLable17.Name = "myLable17";
            this.myLable17.Size = new global::System.Drawing.Size(40, 14);
            this.myLable17.TabIndex = 48;
            this.myLable17.Text = "No.";
            this.myLable17.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable17.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable9
            // 
            this.myLable9.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable9.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable9.Location = new global::System.Drawing.Point(336, 6);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new global::System.Drawing.Size(53, 14);
            this.myLable9.TabIndex = 43;
            this.myLable9.Text = "BYPASS";
            this.myLable9.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable9.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable2
            // 
            this.myLable2.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable2.Location = new global::System.Drawing.Point(52, 6);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new global::System.Drawing.Size(39, 14);
            this.myLable2.TabIndex = 37;
            this.myLable2.Text = "TYPE";
            this.myLable2.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable3
            // 
            this.myLable3.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable3.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable3.Location = new global::System.Drawing.Point(131, 6);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new global::System.Drawing.Size(39, 14);
            this.myLable3.TabIndex = 38;
            this.myLable3.Tag = "";
            this.myLable3.Text = "FREQ";
            this.myLable3.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable3.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable4
            // 
            this.myLable4.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable4.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable4.Location = new global::System.Drawing.Point(200, 6);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new global::System.Drawing.Size(40, 14);
            this.myLable4.TabIndex = 39;
            this.myLable4.Text = "Q";
            this.myLable4.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable4.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable5
            // 
            this.myLable5.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable5.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable5.Location = new global::System.Drawing.Point(266, 6);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new global::System.Drawing.Size(39, 14);
            this.myLable5.TabIndex = 40;
            this.myLable5.Text = "GAIN";
            this.myLable5.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable5.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable7
            // 
            this.myLable7.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable7.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.myLable7.Location = new global::System.Drawing.Point(3, 6);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new global::System.Drawing.Size(40, 14);
            this.myLable7.TabIndex = 42;
            this.myLable7.Text = "No.";
            this.myLable7.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable7.TextStyle = AppControl.TextStyle.Normal;
            // 
            // Line1
            // 
            this.Line1.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line1.Location = new global::System.Drawing.Point(4, 21);
            this.Line1.Name = "Line1";
            this.Line1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            this.Line1.Size = new global::System.Drawing.Size(382, 10);
            this.Line1.TabIndex = 12;
            this.Line1.TabStop = false;
            // 
            // Line2
            // 
            this.Line2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.Line2.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line2.Location = new global::System.Drawing.Point(474, 21);
            this.Line2.Name = "Line2";
            this.Line2.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            this.Line2.Size = new global::System.Drawing.Size(382, 10);
            this.Line2.TabIndex = 19;
            this.Line2.TabStop = false;
            // 
            // pnl_hl
            // 
            this.pnl_hl.AutoScroll = true;
            this.pnl_hl.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.pnl_hl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_hl.Controls.Add(this.LPF);
            this.pnl_hl.Controls.Add(this.HPF);
            this.pnl_hl.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnl_hl.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_hl.Location = new global::System.Drawing.Point(0, 476);
            this.pnl_hl.MouseWheelScroll = true;
            this.pnl_hl.Name = "pnl_hl";
            this.pnl_hl.Padding = new global::System.Windows.Forms.Padding(0);
            this.pnl_hl.Size = new global::System.Drawing.Size(878, 74);
            this.pnl_hl.TabIndex = 29;
            this.pnl_hl.Visible = false;
            // 
            // LPF
            // 
            this.LPF.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.LPF.BtnWidth = 65;
            this.LPF.ButtonColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.LPF.ButtonFont = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LPF.ButtonFontColor = global::System.Drawing.SystemColors.ControlText;
            this.LPF.ButtonImage = true;
            this.LPF.ByPassColor = global::System.Drawing.Color.Red;
            this.LPF.BypassValue = ((byte)(0));
            this.LPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.步进;
            this.LPF.ChannelId = 1;
            this.LPF.ChannelName = "L";
            this.LPF.ControlIndex = null;
            this.LPF.FcValue = 0F;
            this.LPF.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LPF.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.LPF.Location = new global::System.Drawing.Point(433, 2);
            this.LPF.MaxValue = 15F;
            this.LPF.MinValue = -40F;
            this.LPF.ModAddr = 0;
            this.LPF.Name = "LPF";
            this.LPF.Places = 1;
            this.LPF.ShowBtnBorder = true;
            this.LPF.ShowTracBar = false;
            this.LPF.ShowUpDown = true;
            this.LPF.Size = new global::System.Drawing.Size(351, 70);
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
            this.LPF.TabIndex = 1;
            this.LPF.Text = "LPF";
            this.LPF.TextAndControlSpace = 18;
            this.LPF.TextBackColor = global::System.Drawing.Color.Transparent;
            this.LPF.TextColor = global::System.Drawing.Color.DimGray;
            this.LPF.TextFont = new global::System.Drawing.Font("Arial", 10.5F, global::System.Drawing.FontStyle.Bold);
            this.LPF.TickFrequency = 5;
            this.LPF.TickLargeStep = 1;
            this.LPF.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.LPF.TickType = AppControl.MyHighLowTextBar.TickMode.Standard;
            this.LPF.Unit = "Hz";
            this.LPF.ValueChanged += new global::System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.LPF.UpDowClick += new global::System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // HPF
            // 
            this.HPF.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.HPF.BtnWidth = 65;
            this.HPF.ButtonColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.HPF.ButtonFont = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HPF.ButtonFontColor = global::System.Drawing.SystemColors.ControlText;
            this.HPF.ButtonImage = true;
            this.HPF.ByPassColor = global::System.Drawing.Color.Red;
            this.HPF.BypassValue = ((byte)(0));
            this.HPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.步进;
            this.HPF.ChannelId = 0;
            this.HPF.ChannelName = "H";
            this.HPF.ControlIndex = null;
            this.HPF.FcValue = 0F;
            this.HPF.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HPF.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HPF.Location = new global::System.Drawing.Point(22, 2);
            this.HPF.MaxValue = 15F;
            this.HPF.MinValue = -40F;
            this.HPF.ModAddr = 0;
            this.HPF.Name = "HPF";
            this.HPF.Places = 1;
            this.HPF.ShowBtnBorder = true;
            this.HPF.ShowTracBar = false;
            this.HPF.ShowUpDown = true;
            this.HPF.Size = new global::System.Drawing.Size(351, 70);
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
            this.HPF.TabIndex = 0;
            this.HPF.Tag = "";
            this.HPF.Text = "HPF";
            this.HPF.TextAndControlSpace = 18;
            this.HPF.TextBackColor = global::System.Drawing.Color.Transparent;
            this.HPF.TextColor = global::System.Drawing.Color.DimGray;
            this.HPF.TextFont = new global::System.Drawing.Font("Arial", 10.5F, global::System.Drawing.FontStyle.Bold);
            this.HPF.TickFrequency = 5;
            this.HPF.TickLargeStep = 1;
            this.HPF.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.HPF.TickType = AppControl.MyHighLowTextBar.TickMode.Standard;
            this.HPF.Unit = "Hz";
            this.HPF.ValueChanged += new global::System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.HPF.UpDowClick += new global::System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.myPanel4.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel4.Controls.Add(this.lbl_PeqCount);
            this.myPanel4.Controls.Add(this.txt_PeqCount);
            this.myPanel4.Controls.Add(this.btn_Parm);
            this.myPanel4.Controls.Add(this.btn_Vb);
            this.myPanel4.Controls.Add(this.btn_Bp);
            this.myPanel4.Controls.Add(this.btn_Rs);
            this.myPanel4.Controls.Add(this.btn_Parm1);
            this.myPanel4.Controls.Add(this.btn_Vb1);
            this.myPanel4.Controls.Add(this.btn_Bp1);
            this.myPanel4.Controls.Add(this.btn_Rs1);
            this.myPanel4.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myPanel4.Location = new global::System.Drawing.Point(0, 260);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new global::System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new global::System.Drawing.Size(878, 30);
            this.myPanel4.TabIndex = 28;
            // 
            // lbl_PeqCount
            // 
            this.lbl_PeqCount.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_PeqCount.AutoSize = true;
            this.lbl_PeqCount.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PeqCount.Location = new global::System.Drawing.Point(81, 9);
            this.lbl_PeqCount.Name = "lbl_PeqCount";
            this.lbl_PeqCount.Size = new global::System.Drawing.Size(73, 14);
            this.lbl_PeqCount.TabIndex = 5;
            this.lbl_PeqCount.Text = "PEQ Count：";
            this.lbl_PeqCount.TextStyle = AppControl.TextStyle.Normal;
            // 
            // txt_PeqCount
            // 
            this.txt_PeqCount.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txt_PeqCount.BackColor = global::System.Drawing.Color.Transparent;
            this.txt_PeqCount.BorderImage = ((global::System.Drawing.Image)(resources.GetObject("txt_PeqCount.BorderImage")));
            this.txt_PeqCount.DownButtonIcon = ((global::System.Drawing.Image)(resources.GetObject("txt_PeqCount.DownButtonIcon")));
            this.txt_PeqCount.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_PeqCount.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Text;
            this.txt_PeqCount.IsPasswordChat = '\0';
            this.txt_PeqCount.IsSystemPasswordChar = false;
            this.txt_PeqCount.Lines = new string[0];
            this.txt_PeqCount.Location = new global::System.Drawing.Point(154, 3);
            this.txt_PeqCount.MaxLength = 32767;
            this.txt_PeqCount.MinimumSize = new global::System.Drawing.Size(20, 24);
            this.txt_PeqCount.MouseMoveImage = ((global::System.Drawing.Image)(resources.GetObject("txt_PeqCount.MouseMoveImage")));
            this.txt_PeqCount.Multiline = false;
            this.txt_PeqCount.Name = "txt_PeqCount";
            this.txt_PeqCount.ReadOnly = true;
            this.txt_PeqCount.ScrollBars = global::System.Windows.Forms.ScrollBars.None;
            this.txt_PeqCount.ShowDownButton = true;
            this.txt_PeqCount.Size = new global::System.Drawing.Size(87, 24);
            this.txt_PeqCount.TabIndex = 6;
            this.txt_PeqCount.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_PeqCount.TextDisableBackColor = global::System.Drawing.Color.Transparent;
            this.txt_PeqCount.TextEnableBackColor = global::System.Drawing.Color.Transparent;
            this.txt_PeqCount.WaterColor = global::System.Drawing.Color.DarkGray;
            this.txt_PeqCount.WaterText = "";
            this.txt_PeqCount.WordWrap = true;
            this.txt_PeqCount.IconClick += new global::System.EventHandler(this.txt_PeqCount_IconClick);
            // 
            // btn_Parm
            // 
            this.btn_Parm.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Parm.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Parm.Location = new global::System.Drawing.Point(676, 3);
            this.btn_Parm.Name = "btn_Parm";
            this.btn_Parm.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Parm.ShowNice = true;
            this.btn_Parm.Size = new global::System.Drawing.Size(101, 23);
            this.btn_Parm.TabIndex = 7;
            this.btn_Parm.Text = "Filters Preset";
            this.btn_Parm.UseVisualStyleBackColor = true;
            this.btn_Parm.Click += new global::System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // btn_Vb
            // 
            this.btn_Vb.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Vb.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Vb.Location = new global::System.Drawing.Point(536, 3);
            this.btn_Vb.Name = "btn_Vb";
            this.btn_Vb.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Vb.ShowNice = true;
            this.btn_Vb.Size = new global::System.Drawing.Size(101, 23);
            this.btn_Vb.TabIndex = 2;
            this.btn_Vb.Text = "EQ Visible";
            this.btn_Vb.UseVisualStyleBackColor = true;
            this.btn_Vb.Click += new global::System.EventHandler(this.btn_Vb_Click);
            // 
            // btn_Bp
            // 
            this.btn_Bp.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Bp.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bp.Location = new global::System.Drawing.Point(396, 3);
            this.btn_Bp.Name = "btn_Bp";
            this.btn_Bp.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Bp.ShowNice = true;
            this.btn_Bp.Size = new global::System.Drawing.Size(101, 23);
            this.btn_Bp.TabIndex = 1;
            this.btn_Bp.Text = "EQ Bypass";
            this.btn_Bp.UseVisualStyleBackColor = true;
            this.btn_Bp.Click += new global::System.EventHandler(this.btn_Bp_Click);
            // 
            // btn_Rs
            // 
            this.btn_Rs.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Rs.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Rs.Location = new global::System.Drawing.Point(256, 3);
            this.btn_Rs.Name = "btn_Rs";
            this.btn_Rs.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Rs.ShowNice = true;
            this.btn_Rs.Size = new global::System.Drawing.Size(101, 23);
            this.btn_Rs.TabIndex = 0;
            this.btn_Rs.Text = "EQ Reset";
            this.btn_Rs.UseVisualStyleBackColor = true;
            this.btn_Rs.Click += new global::System.EventHandler(this.btn_Rs_Click);
            // 
            // btn_Parm1
            // 
            this.btn_Parm1.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_Parm1.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this.btn_Parm1.DisEnableImage = null;
            this.btn_Parm1.DownImage = null;
            this.btn_Parm1.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Parm1.FontColor = global::System.Drawing.SystemColors.ControlText;
            this.btn_Parm1.HoverImage = null;
            this.btn_Parm1.IsEnabled = true;
            this.btn_Parm1.Location = new global::System.Drawing.Point(676, 3);
            this.btn_Parm1.Name = "btn_Parm1";
            this.btn_Parm1.NormalImage = null;
            this.btn_Parm1.Size = new global::System.Drawing.Size(95, 24);
            this.btn_Parm1.TabIndex = 7;
            this.btn_Parm1.TabStop = false;
            this.btn_Parm1.Text = "Filters Preset";
            this.btn_Parm1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Parm1.ToolTipText = null;
            this.btn_Parm1.Visible = false;
            this.btn_Parm1.Click += new global::System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // btn_Vb1
            // 
            this.btn_Vb1.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_Vb1.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this.btn_Vb1.DisEnableImage = null;
            this.btn_Vb1.DownImage = null;
            this.btn_Vb1.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Vb1.FontColor = global::System.Drawing.SystemColors.ControlText;
            this.btn_Vb1.HoverImage = null;
            this.btn_Vb1.IsEnabled = true;
            this.btn_Vb1.Location = new global::System.Drawing.Point(536, 3);
            this.btn_Vb1.Name = "btn_Vb1";
            this.btn_Vb1.NormalImage = null;
            this.btn_Vb1.Size = new global::System.Drawing.Size(95, 24);
            this.btn_Vb1.TabIndex = 2;
            this.btn_Vb1.TabStop = false;
            this.btn_Vb1.Text = "EQ Visible";
            this.btn_Vb1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Vb1.ToolTipText = null;
            this.btn_Vb1.Visible = false;
            this.btn_Vb1.Click += new global::System.EventHandler(this.btn_Vb_Click);
            // 
            // btn_Bp1
            // 
            this.btn_Bp1.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_Bp1.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this.btn_Bp1.DisEnableImage = null;
            this.btn_Bp1.DownImage = null;
            this.btn_Bp1.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bp1.FontColor = global::System.Drawing.SystemColors.ControlText;
            this.btn_Bp1.HoverImage = null;
            this.btn_Bp1.IsEnabled = true;
            this.btn_Bp1.Location = new global::System.Drawing.Point(396, 3);
            this.btn_Bp1.Name = "btn_Bp1";
            this.btn_Bp1.NormalImage = null;
            this.btn_Bp1.Size = new global::System.Drawing.Size(95, 24);
            this.btn_Bp1.TabIndex = 1;
            this.btn_Bp1.TabStop = false;
            this.btn_Bp1.Text = "EQ Bypass";
            this.btn_Bp1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bp1.ToolTipText = null;
            this.btn_Bp1.Visible = false;
            this.btn_Bp1.Click += new global::System.EventHandler(this.btn_Bp_Click);
            // 
            // btn_Rs1
            // 
            this.btn_Rs1.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_Rs1.DialogResult = global::System.Windows.Forms.DialogResult.None;
            this.btn_Rs1.DisEnableImage = null;
            this.btn_Rs1.DownImage = null;
            this.btn_Rs1.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Rs1.FontColor = global::System.Drawing.SystemColors.ControlText;
            this.btn_Rs1.HoverImage = null;
            this.btn_Rs1.IsEnabled = true;
            this.btn_Rs1.Location = new global::System.Drawing.Point(256, 3);
            this.btn_Rs1.Name = "btn_Rs1";
            this.btn_Rs1.NormalImage = null;
            this.btn_Rs1.Size = new global::System.Drawing.Size(95, 24);
            this.btn_Rs1.TabIndex = 0;
            this.btn_Rs1.TabStop = false;
            this.btn_Rs1.Text = "EQ Reset";
            this.btn_Rs1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Rs1.ToolTipText = null;
            this.btn_Rs1.Visible = false;
            this.btn_Rs1.Click += new global::System.EventHandler(this.btn_Rs_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.myPanel2.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.Eq);
            this.myPanel2.Controls.Add(this.myLable8);
            this.myPanel2.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new global::System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new global::System.Windows.Forms.Padding(1);
            this.myPanel2.Size = new global::System.Drawing.Size(878, 260);
            this.myPanel2.TabIndex = 4;
            // 
            // Eq
            // 
            this.Eq.ActiveItemColor = global::System.Drawing.Color.Yellow;
            this.Eq.AllByPass = false;
            this.Eq.AllVisible = true;
            this.Eq.BackColor = global::System.Drawing.Color.Black;
            this.Eq.BrightLineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Eq.BtnTextFont = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Eq.ChnFont = new global::System.Drawing.Font("Calibri", 21.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Eq.ChnFontColor = global::System.Drawing.Color.White;
            this.Eq.ColorList = ((System.Collections.Generic.Dictionary<int, Color>)(resources.GetObject("Eq.ColorList")));
            this.Eq.CurrEqIndex = 0;
            this.Eq.DarkLineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.Eq.DecCount = 12;
            this.Eq.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            eqItem1.BackColor = global::System.Drawing.Color.Gold;
            eqItem1.Bypass = ((byte)(0));
            eqItem1.EqIndex = 0;
            eqItem1.Fc = ((uint)(0u));
            eqItem1.Gain = 0F;
            eqItem1.HoverImage = null;
            eqItem1.IsSelect = false;
            eqItem1.MouseState = AppControl.ControlState.None;
            eqItem1.Name = "0";
            eqItem1.NorImage = null;
            eqItem1.Q = 0F;
            eqItem1.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem1.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem1.Rectangle")));
            eqItem1.SelectedHoverImage = null;
            eqItem1.SelectedImage = null;
            eqItem1.Tag = null;
            eqItem1.Text = "1";
            eqItem1.Type = ((byte)(0));
            eqItem2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem2.Bypass = ((byte)(0));
            eqItem2.EqIndex = 1;
            eqItem2.Fc = ((uint)(0u));
            eqItem2.Gain = 0F;
            eqItem2.HoverImage = null;
            eqItem2.IsSelect = false;
            eqItem2.MouseState = AppControl.ControlState.None;
            eqItem2.Name = "1";
            eqItem2.NorImage = null;
            eqItem2.Q = 0F;
            eqItem2.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem2.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem2.Rectangle")));
            eqItem2.SelectedHoverImage = null;
            eqItem2.SelectedImage = null;
            eqItem2.Tag = null;
            eqItem2.Text = "2";
            eqItem2.Type = ((byte)(0));
            eqItem3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem3.Bypass = ((byte)(0));
            eqItem3.EqIndex = 2;
            eqItem3.Fc = ((uint)(0u));
            eqItem3.Gain = 0F;
            eqItem3.HoverImage = null;
            eqItem3.IsSelect = false;
            eqItem3.MouseState = AppControl.ControlState.None;
            eqItem3.Name = "2";
            eqItem3.NorImage = null;
            eqItem3.Q = 0F;
            eqItem3.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem3.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem3.Rectangle")));
            eqItem3.SelectedHoverImage = null;
            eqItem3.SelectedImage = null;
            eqItem3.Tag = null;
            eqItem3.Text = "3";
            eqItem3.Type = ((byte)(0));
            eqItem4.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem4.Bypass = ((byte)(0));
            eqItem4.EqIndex = 3;
            eqItem4.Fc = ((uint)(0u));
            eqItem4.Gain = 0F;
            eqItem4.HoverImage = null;
            eqItem4.IsSelect = false;
            eqItem4.MouseState = AppControl.ControlState.None;
            eqItem4.Name = "3";
            eqItem4.NorImage = null;
            eqItem4.Q = 0F;
            eqItem4.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem4.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem4.Rectangle")));
            eqItem4.SelectedHoverImage = null;
            eqItem4.SelectedImage = null;
            eqItem4.Tag = null;
            eqItem4.Text = "4";
            eqItem4.Type = ((byte)(0));
            eqItem5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem5.Bypass = ((byte)(0));
            eqItem5.EqIndex = 4;
            eqItem5.Fc = ((uint)(0u));
            eqItem5.Gain = 0F;
            eqItem5.HoverImage = null;
            eqItem5.IsSelect = false;
            eqItem5.MouseState = AppControl.ControlState.None;
            eqItem5.Name = "4";
            eqItem5.NorImage = null;
            eqItem5.Q = 0F;
            eqItem5.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem5.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem5.Rectangle")));
            eqItem5.SelectedHoverImage = null;
            eqItem5.SelectedImage = null;
            eqItem5.Tag = null;
            eqItem5.Text = "5";
            eqItem5.Type = ((byte)(0));
            eqItem6.Bypass = ((byte)(0));
            eqItem6.EqIndex = 5;
            eqItem6.Fc = ((uint)(0u));
            eqItem6.Gain = 0F;
            eqItem6.HoverImage = null;
            eqItem6.IsSelect = false;
            eqItem6.MouseState = AppControl.ControlState.None;
            eqItem6.Name = "5";
            eqItem6.NorImage = null;
            eqItem6.Q = 0F;
            eqItem6.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem6.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem6.Rectangle")));
            eqItem6.SelectedHoverImage = null;
            eqItem6.SelectedImage = null;
            eqItem6.Tag = null;
            eqItem6.Text = "6";
            eqItem6.Type = ((byte)(0));
            eqItem7.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem7.Bypass = ((byte)(0));
            eqItem7.EqIndex = 6;
            eqItem7.Fc = ((uint)(0u));
            eqItem7.Gain = 0F;
            eqItem7.HoverImage = null;
            eqItem7.IsSelect = false;
            eqItem7.MouseState = AppControl.ControlState.None;
            eqItem7.Name = "6";
            eqItem7.NorImage = null;
            eqItem7.Q = 0F;
            eqItem7.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem7.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem7.Rectangle")));
            eqItem7.SelectedHoverImage = null;
            eqItem7.SelectedImage = null;
            eqItem7.Tag = null;
            eqItem7.Text = "7";
            eqItem7.Type = ((byte)(0));
            eqItem8.BackColor = global::System.Drawing.Color.SpringGreen;
            eqItem8.Bypass = ((byte)(0));
            eqItem8.EqIndex = 7;
            eqItem8.Fc = ((uint)(0u));
            eqItem8.Gain = 0F;
            eqItem8.HoverImage = null;
            eqItem8.IsSelect = false;
            eqItem8.MouseState = AppControl.ControlState.None;
            eqItem8.Name = "7";
            eqItem8.NorImage = null;
            eqItem8.Q = 0F;
            eqItem8.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem8.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem8.Rectangle")));
            eqItem8.SelectedHoverImage = null;
            eqItem8.SelectedImage = null;
            eqItem8.Tag = null;
            eqItem8.Text = "8";
            eqItem8.Type = ((byte)(0));
            eqItem9.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem9.Bypass = ((byte)(0));
            eqItem9.EqIndex = 8;
            eqItem9.Fc = ((uint)(0u));
            eqItem9.Gain = 0F;
            eqItem9.HoverImage = null;
            eqItem9.IsSelect = false;
            eqItem9.MouseState = AppControl.ControlState.None;
            eqItem9.Name = "8";
            eqItem9.NorImage = null;
            eqItem9.Q = 0F;
            eqItem9.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem9.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem9.Rectangle")));
            eqItem9.SelectedHoverImage = null;
            eqItem9.SelectedImage = null;
            eqItem9.Tag = null;
            eqItem9.Text = "9";
            eqItem9.Type = ((byte)(0));
            eqItem10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem10.Bypass = ((byte)(0));
            eqItem10.EqIndex = 9;
            eqItem10.Fc = ((uint)(0u));
            eqItem10.Gain = 0F;
            eqItem10.HoverImage = null;
            eqItem10.IsSelect = false;
            eqItem10.MouseState = AppControl.ControlState.None;
            eqItem10.Name = "9";
            eqItem10.NorImage = null;
            eqItem10.Q = 0F;
            eqItem10.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem10.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem10.Rectangle")));
            eqItem10.SelectedHoverImage = null;
            eqItem10.SelectedImage = null;
            eqItem10.Tag = null;
            eqItem10.Text = "10";
            eqItem10.Type = ((byte)(0));
            eqItem11.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem11.Bypass = ((byte)(0));
            eqItem11.EqIndex = 10;
            eqItem11.Fc = ((uint)(0u));
            eqItem11.Gain = 0F;
            eqItem11.HoverImage = null;
            eqItem11.IsSelect = false;
            eqItem11.MouseState = AppControl.ControlState.None;
            eqItem11.Name = "10";
            eqItem11.NorImage = null;
            eqItem11.Q = 0F;
            eqItem11.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem11.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem11.Rectangle")));
            eqItem11.SelectedHoverImage = null;
            eqItem11.SelectedImage = null;
            eqItem11.Tag = null;
            eqItem11.Text = "11";
            eqItem11.Type = ((byte)(0));
            eqItem12.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem12.Bypass = ((byte)(0));
            eqItem12.EqIndex = 11;
            eqItem12.Fc = ((uint)(0u));
            eqItem12.Gain = 0F;
            eqItem12.HoverImage = null;
            eqItem12.IsSelect = false;
            eqItem12.MouseState = AppControl.ControlState.None;
            eqItem12.Name = "11";
            eqItem12.NorImage = null;
            eqItem12.Q = 0F;
            eqItem12.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem12.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem12.Rectangle")));
            eqItem12.SelectedHoverImage = null;
            eqItem12.SelectedImage = null;
            eqItem12.Tag = null;
            eqItem12.Text = "12";
            eqItem12.Type = ((byte)(0));
            eqItem13.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem13.Bypass = ((byte)(0));
            eqItem13.EqIndex = 12;
            eqItem13.Fc = ((uint)(0u));
            eqItem13.Gain = 0F;
            eqItem13.HoverImage = null;
            eqItem13.IsSelect = false;
            eqItem13.MouseState = AppControl.ControlState.None;
            eqItem13.Name = "12";
            eqItem13.NorImage = null;
            eqItem13.Q = 0F;
            eqItem13.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem13.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem13.Rectangle")));
            eqItem13.SelectedHoverImage = null;
            eqItem13.SelectedImage = null;
            eqItem13.Tag = null;
            eqItem13.Text = "13";
            eqItem13.Type = ((byte)(0));
            eqItem14.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem14.Bypass = ((byte)(0));
            eqItem14.EqIndex = 13;
            eqItem14.Fc = ((uint)(0u));
            eqItem14.Gain = 0F;
            eqItem14.HoverImage = null;
            eqItem14.IsSelect = false;
            eqItem14.MouseState = AppControl.ControlState.None;
            eqItem14.Name = "13";
            eqItem14.NorImage = null;
            eqItem14.Q = 0F;
            eqItem14.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem14.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem14.Rectangle")));
            eqItem14.SelectedHoverImage = null;
            eqItem14.SelectedImage = null;
            eqItem14.Tag = null;
            eqItem14.Text = "14";
            eqItem14.Type = ((byte)(0));
            eqItem15.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem15.Bypass = ((byte)(0));
            eqItem15.EqIndex = 14;
            eqItem15.Fc = ((uint)(0u));
            eqItem15.Gain = 0F;
            eqItem15.HoverImage = null;
            eqItem15.IsSelect = false;
            eqItem15.MouseState = AppControl.ControlState.None;
            eqItem15.Name = "14";
            eqItem15.NorImage = null;
            eqItem15.Q = 0F;
            eqItem15.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem15.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem15.Rectangle")));
            eqItem15.SelectedHoverImage = null;
            eqItem15.SelectedImage = null;
            eqItem15.Tag = null;
            eqItem15.Text = "15";
            eqItem15.Type = ((byte)(0));
            eqItem16.BackColor = global::System.Drawing.Color.Gold;
            eqItem16.Bypass = ((byte)(0));
            eqItem16.EqIndex = 15;
            eqItem16.Fc = ((uint)(0u));
            eqItem16.Gain = 0F;
            eqItem16.HoverImage = null;
            eqItem16.IsSelect = false;
            eqItem16.MouseState = AppControl.ControlState.None;
            eqItem16.Name = "15";
            eqItem16.NorImage = null;
            eqItem16.Q = 0F;
            eqItem16.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem16.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem16.Rectangle")));
            eqItem16.SelectedHoverImage = null;
            eqItem16.SelectedImage = null;
            eqItem16.Tag = null;
            eqItem16.Text = "16";
            eqItem16.Type = ((byte)(0));
            eqItem17.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem17.Bypass = ((byte)(0));
            eqItem17.EqIndex = 16;
            eqItem17.Fc = ((uint)(0u));
            eqItem17.Gain = 0F;
            eqItem17.HoverImage = null;
            eqItem17.IsSelect = false;
            eqItem17.MouseState = AppControl.ControlState.None;
            eqItem17.Name = "16";
            eqItem17.NorImage = null;
            eqItem17.Q = 0F;
            eqItem17.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem17.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem17.Rectangle")));
            eqItem17.SelectedHoverImage = null;
            eqItem17.SelectedImage = null;
            eqItem17.Tag = null;
            eqItem17.Text = "17";
            eqItem17.Type = ((byte)(0));
            eqItem18.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem18.Bypass = ((byte)(0));
            eqItem18.EqIndex = 17;
            eqItem18.Fc = ((uint)(0u));
            eqItem18.Gain = 0F;
            eqItem18.HoverImage = null;
            eqItem18.IsSelect = false;
            eqItem18.MouseState = AppControl.ControlState.None;
            eqItem18.Name = "17";
            eqItem18.NorImage = null;
            eqItem18.Q = 0F;
            eqItem18.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem18.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem18.Rectangle")));
            eqItem18.SelectedHoverImage = null;
            eqItem18.SelectedImage = null;
            eqItem18.Tag = null;
            eqItem18.Text = "18";
            eqItem18.Type = ((byte)(0));
            eqItem19.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem19.Bypass = ((byte)(0));
            eqItem19.EqIndex = 18;
            eqItem19.Fc = ((uint)(0u));
            eqItem19.Gain = 0F;
            eqItem19.HoverImage = null;
            eqItem19.IsSelect = false;
            eqItem19.MouseState = AppControl.ControlState.None;
            eqItem19.Name = "18";
            eqItem19.NorImage = null;
            eqItem19.Q = 0F;
            eqItem19.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem19.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem19.Rectangle")));
            eqItem19.SelectedHoverImage = null;
            eqItem19.SelectedImage = null;
            eqItem19.Tag = null;
            eqItem19.Text = "19";
            eqItem19.Type = ((byte)(0));
            eqItem20.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem20.Bypass = ((byte)(0));
            eqItem20.EqIndex = 19;
            eqItem20.Fc = ((uint)(0u));
            eqItem20.Gain = 0F;
            eqItem20.HoverImage = null;
            eqItem20.IsSelect = false;
            eqItem20.MouseState = AppControl.ControlState.None;
            eqItem20.Name = "19";
            eqItem20.NorImage = null;
            eqItem20.Q = 0F;
            eqItem20.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem20.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem20.Rectangle")));
            eqItem20.SelectedHoverImage = null;
            eqItem20.SelectedImage = null;
            eqItem20.Tag = null;
            eqItem20.Text = "20";
            eqItem20.Type = ((byte)(0));
            eqItem21.Bypass = ((byte)(0));
            eqItem21.EqIndex = 20;
            eqItem21.Fc = ((uint)(0u));
            eqItem21.Gain = 0F;
            eqItem21.HoverImage = null;
            eqItem21.IsSelect = false;
            eqItem21.MouseState = AppControl.ControlState.None;
            eqItem21.Name = "20";
            eqItem21.NorImage = null;
            eqItem21.Q = 0F;
            eqItem21.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem21.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem21.Rectangle")));
            eqItem21.SelectedHoverImage = null;
            eqItem21.SelectedImage = null;
            eqItem21.Tag = null;
            eqItem21.Text = "21";
            eqItem21.Type = ((byte)(0));
            eqItem22.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem22.Bypass = ((byte)(0));
            eqItem22.EqIndex = 21;
            eqItem22.Fc = ((uint)(0u));
            eqItem22.Gain = 0F;
            eqItem22.HoverImage = null;
            eqItem22.IsSelect = false;
            eqItem22.MouseState = AppControl.ControlState.None;
            eqItem22.Name = "21";
            eqItem22.NorImage = null;
            eqItem22.Q = 0F;
            eqItem22.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem22.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem22.Rectangle")));
            eqItem22.SelectedHoverImage = null;
            eqItem22.SelectedImage = null;
            eqItem22.Tag = null;
            eqItem22.Text = "22";
            eqItem22.Type = ((byte)(0));
            eqItem23.BackColor = global::System.Drawing.Color.SpringGreen;
            eqItem23.Bypass = ((byte)(0));
            eqItem23.EqIndex = 22;
            eqItem23.Fc = ((uint)(0u));
            eqItem23.Gain = 0F;
            eqItem23.HoverImage = null;
            eqItem23.IsSelect = false;
            eqItem23.MouseState = AppControl.ControlState.None;
            eqItem23.Name = "22";
            eqItem23.NorImage = null;
            eqItem23.Q = 0F;
            eqItem23.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem23.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem23.Rectangle")));
            eqItem23.SelectedHoverImage = null;
            eqItem23.SelectedImage = null;
            eqItem23.Tag = null;
            eqItem23.Text = "23";
            eqItem23.Type = ((byte)(0));
            eqItem24.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem24.Bypass = ((byte)(0));
            eqItem24.EqIndex = 23;
            eqItem24.Fc = ((uint)(0u));
            eqItem24.Gain = 0F;
            eqItem24.HoverImage = null;
            eqItem24.IsSelect = false;
            eqItem24.MouseState = AppControl.ControlState.None;
            eqItem24.Name = "23";
            eqItem24.NorImage = null;
            eqItem24.Q = 0F;
            eqItem24.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem24.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem24.Rectangle")));
            eqItem24.SelectedHoverImage = null;
            eqItem24.SelectedImage = null;
            eqItem24.Tag = null;
            eqItem24.Text = "24";
            eqItem24.Type = ((byte)(0));
            eqItem25.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem25.Bypass = ((byte)(0));
            eqItem25.EqIndex = 24;
            eqItem25.Fc = ((uint)(0u));
            eqItem25.Gain = 0F;
            eqItem25.HoverImage = null;
            eqItem25.IsSelect = false;
            eqItem25.MouseState = AppControl.ControlState.None;
            eqItem25.Name = "24";
            eqItem25.NorImage = null;
            eqItem25.Q = 0F;
            eqItem25.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem25.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem25.Rectangle")));
            eqItem25.SelectedHoverImage = null;
            eqItem25.SelectedImage = null;
            eqItem25.Tag = null;
            eqItem25.Text = "25";
            eqItem25.Type = ((byte)(0));
            eqItem26.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem26.Bypass = ((byte)(0));
            eqItem26.EqIndex = 25;
            eqItem26.Fc = ((uint)(0u));
            eqItem26.Gain = 0F;
            eqItem26.HoverImage = null;
            eqItem26.IsSelect = false;
            eqItem26.MouseState = AppControl.ControlState.None;
            eqItem26.Name = "25";
            eqItem26.NorImage = null;
            eqItem26.Q = 0F;
            eqItem26.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem26.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem26.Rectangle")));
            eqItem26.SelectedHoverImage = null;
            eqItem26.SelectedImage = null;
            eqItem26.Tag = null;
            eqItem26.Text = "26";
            eqItem26.Type = ((byte)(0));
            eqItem27.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem27.Bypass = ((byte)(0));
            eqItem27.EqIndex = 26;
            eqItem27.Fc = ((uint)(0u));
            eqItem27.Gain = 0F;
            eqItem27.HoverImage = null;
            eqItem27.IsSelect = false;
            eqItem27.MouseState = AppControl.ControlState.None;
            eqItem27.Name = "26";
            eqItem27.NorImage = null;
            eqItem27.Q = 0F;
            eqItem27.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem27.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem27.Rectangle")));
            eqItem27.SelectedHoverImage = null;
            eqItem27.SelectedImage = null;
            eqItem27.Tag = null;
            eqItem27.Text = "27";
            eqItem27.Type = ((byte)(0));
            eqItem28.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem28.Bypass = ((byte)(0));
            eqItem28.EqIndex = 27;
            eqItem28.Fc = ((uint)(0u));
            eqItem28.Gain = 0F;
            eqItem28.HoverImage = null;
            eqItem28.IsSelect = false;
            eqItem28.MouseState = AppControl.ControlState.None;
            eqItem28.Name = "27";
            eqItem28.NorImage = null;
            eqItem28.Q = 0F;
            eqItem28.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem28.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem28.Rectangle")));
            eqItem28.SelectedHoverImage = null;
            eqItem28.SelectedImage = null;
            eqItem28.Tag = null;
            eqItem28.Text = "28";
            eqItem28.Type = ((byte)(0));
            eqItem29.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem29.Bypass = ((byte)(0));
            eqItem29.EqIndex = 28;
            eqItem29.Fc = ((uint)(0u));
            eqItem29.Gain = 0F;
            eqItem29.HoverImage = null;
            eqItem29.IsSelect = false;
            eqItem29.MouseState = AppControl.ControlState.None;
            eqItem29.Name = "28";
            eqItem29.NorImage = null;
            eqItem29.Q = 0F;
            eqItem29.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem29.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem29.Rectangle")));
            eqItem29.SelectedHoverImage = null;
            eqItem29.SelectedImage = null;
            eqItem29.Tag = null;
            eqItem29.Text = "29";
            eqItem29.Type = ((byte)(0));
            eqItem30.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem30.Bypass = ((byte)(0));
            eqItem30.EqIndex = 29;
            eqItem30.Fc = ((uint)(0u));
            eqItem30.Gain = 0F;
            eqItem30.HoverImage = null;
            eqItem30.IsSelect = false;
            eqItem30.MouseState = AppControl.ControlState.None;
            eqItem30.Name = "29";
            eqItem30.NorImage = null;
            eqItem30.Q = 0F;
            eqItem30.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem30.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem30.Rectangle")));
            eqItem30.SelectedHoverImage = null;
            eqItem30.SelectedImage = null;
            eqItem30.Tag = null;
            eqItem30.Text = "30";
            eqItem30.Type = ((byte)(0));
            eqItem31.BackColor = global::System.Drawing.Color.Gold;
            eqItem31.Bypass = ((byte)(0));
            eqItem31.EqIndex = 30;
            eqItem31.Fc = ((uint)(0u));
            eqItem31.Gain = 0F;
            eqItem31.HoverImage = null;
            eqItem31.IsSelect = false;
            eqItem31.MouseState = AppControl.ControlState.None;
            eqItem31.Name = "30";
            eqItem31.NorImage = null;
            eqItem31.Q = 0F;
            eqItem31.Rect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem31.Rectangle = ((global::System.Drawing.RectangleF)(resources.GetObject("eqItem31.Rectangle")));
            eqItem31.SelectedHoverImage = null;
            eqItem31.SelectedImage = null;
            eqItem31.Tag = null;
            eqItem31.Text = "31";
            eqItem31.Type = ((byte)(0));
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem1);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem2);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem3);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem4);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem5);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem6);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem7);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem8);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem9);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem10);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem11);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem12);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem13);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem14);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem15);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem16);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem17);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem18);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem19);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem20);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem21);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem22);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem23);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem24);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem25);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem26);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem27);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem28);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem29);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem30);
            ((System.Collections.Generic.List<AppControl.EqItem>)(this.Eq.EqItems)).Add(eqItem31);
            this.Eq.EqItemSize = new global::System.Drawing.Size(16, 16);
            this.Eq.EqType = true;
            this.Eq.FcPlaces = ((byte)(0));
            this.Eq.Font = new global::System.Drawing.Font("宋体", 8.5F);
            this.Eq.FontColor = global::System.Drawing.SystemColors.ControlText;
            this.Eq.FormStyle = AppControl.MyEqualizer.EqStyle.Compact;
            this.Eq.HLpCount = 0;
            this.Eq.HlpItemSize = new global::System.Drawing.Size(22, 22);
            this.Eq.IsDrawText = true;
            this.Eq.ItemColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.Eq.ItemDiffColor = true;
            this.Eq.Location = new global::System.Drawing.Point(2, 23);
            this.Eq.MainCurveColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(0)))));
            this.Eq.MaxGain = 15;
            this.Eq.MaxTickGain = 18;
            this.Eq.MinGain = -15;
            this.Eq.MinTickGain = -18;
            this.Eq.Name = "Eq";
            this.Eq.PeqBtnColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("Eq.PeqBtnColorList")));
            this.Eq.SelectedHlpIndex = 0;
            this.Eq.SelectType = AppControl.MyEqualizer.Select.PEQ;
            this.Eq.ShowLockMenu = true;
            this.Eq.ShowPhase = false;
            this.Eq.Size = new global::System.Drawing.Size(873, 234);
            this.Eq.SteptGain = 3;
            this.Eq.TabIndex = 0;
            this.Eq.TableBottom = 20F;
            this.Eq.TableLeft = 35F;
            this.Eq.TableRight = 12F;
            this.Eq.TableTop = 20F;
            this.Eq.TabStop = false;
            this.Eq.Text = "IN A";
            this.Eq.TextFont = new global::System.Drawing.Font("Arial", 8F);
            this.Eq.TickColor = global::System.Drawing.Color.Yellow;
            this.Eq.TickStept = 2;
            this.Eq.PeqMoved += new global::System.EventHandler(this.Eq_PeqMoved);
            this.Eq.HlpMoved += new global::System.EventHandler(this.Eq_HlpMoved);
            this.Eq.EqPressed += new global::System.EventHandler(this.Eq_EqPressed);
            this.Eq.HlpMouseUp += new global::System.EventHandler(this.Eq_HlpMouseUp);
            this.Eq.EqMouseUp += new global::System.EventHandler(this.Eq_EqMouseUp);
            this.Eq.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.Eq_MouseUp);
            // 
            // myLable8
            // 
            this.myLable8.BackColor = global::System.Drawing.Color.LightGray;
            this.myLable8.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myLable8.Font = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold);
            this.myLable8.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable8.Location = new global::System.Drawing.Point(2, 2);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new global::System.Drawing.Size(873, 20);
            this.myLable8.TabIndex = 2;
            this.myLable8.Tag = "";
            this.myLable8.Text = "PEQ";
            this.myLable8.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable8.TextStyle = AppControl.TextStyle.Normal;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.Enabled = true;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = null;
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.myPanel6.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel6.Controls.Add(this.InputPower);
            this.myPanel6.Controls.Add(this.tb_Niose);
            this.myPanel6.Controls.Add(this.myLable10);
            this.myPanel6.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.myPanel6.Location = new global::System.Drawing.Point(978, 0);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new global::System.Windows.Forms.Padding(1);
            this.myPanel6.Size = new global::System.Drawing.Size(100, 550);
            this.myPanel6.TabIndex = 30;
            // 
            // InputPower
            // 
            this.InputPower.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.InputPower.FeedBack = ((uint)(1u));
            this.InputPower.FeedBackEnabled = true;
            this.InputPower.FeedBackLevel = ((uint)(0u));
            this.InputPower.FeedBackLevelEnabled = true;
            this.InputPower.InputModeColor = global::System.Drawing.Color.White;
            this.InputPower.InputModeEnabled = true;
            this.InputPower.InputModeImage = null;
            this.InputPower.InputModeText = "";
            this.InputPower.InputModeVisible = true;
            this.InputPower.Line = 0;
            this.InputPower.LineEnabled = true;
            this.InputPower.Location = new global::System.Drawing.Point(2, 314);
            this.InputPower.Margin = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.InputPower.MicGainEnabled = true;
            this.InputPower.Name = "InputPower";
            this.InputPower.Power = ((uint)(0u));
            this.InputPower.PowerEnabled = true;
            this.InputPower.SensitivityLevel = 0;
            this.InputPower.ShowQuestion = true;
            this.InputPower.Size = new global::System.Drawing.Size(95, 177);
            this.InputPower.TabIndex = 6;
            // 
            // tb_Niose
            // 
            this.tb_Niose.AttackMaxValue = ((uint)(8686u));
            this.tb_Niose.AttackMinValue = ((uint)(9u));
            this.tb_Niose.AttackValue = ((uint)(9u));
            this.tb_Niose.BackColor = global::System.Drawing.Color.Transparent;
            this.tb_Niose.ButtonColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.tb_Niose.ButtonFont = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Niose.ButtonFontColor = global::System.Drawing.SystemColors.WindowText;
            this.tb_Niose.ButttonImage = true;
            this.tb_Niose.ByPassColor = global::System.Drawing.Color.Red;
            this.tb_Niose.ChannelId = 0;
            this.tb_Niose.ChannelName = "";
            this.tb_Niose.ControlIndex = null;
            this.tb_Niose.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.tb_Niose.FixValues = null;
            this.tb_Niose.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.tb_Niose.HoldMaxValue = ((uint)(2000u));
            this.tb_Niose.HoldMinValue = ((uint)(0u));
            this.tb_Niose.HoldValue = ((uint)(0u));
            this.tb_Niose.KneeMaxValue = ((uint)(30u));
            this.tb_Niose.KneeMinValue = ((uint)(0u));
            this.tb_Niose.KneeValue = ((uint)(0u));
            this.tb_Niose.LabelFontColor = global::System.Drawing.SystemColors.WindowText;
            this.tb_Niose.Location = new global::System.Drawing.Point(2, 22);
            this.tb_Niose.Margin = new global::System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tb_Niose.ModAddr = 0;
            this.tb_Niose.Name = "tb_Niose";
            this.tb_Niose.Padding = new global::System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tb_Niose.RatioMaxValue = 0F;
            this.tb_Niose.RatioMinValue = -60F;
            this.tb_Niose.RatioValue = 0F;
            this.tb_Niose.ReleaseMaxValue = ((uint)(8686u));
            this.tb_Niose.ReleaseMinValue = ((uint)(9u));
            this.tb_Niose.ReleaseValue = ((uint)(9u));
            this.tb_Niose.ShowBtnBorder = true;
            this.tb_Niose.ShowHold = false;
            this.tb_Niose.ShowKnee = false;
            this.tb_Niose.ShowRatio = false;
            this.tb_Niose.Size = new global::System.Drawing.Size(95, 292);
            this.tb_Niose.SmallChange = 1;
            this.tb_Niose.TabIndex = 5;
            this.tb_Niose.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.tb_Niose.TextFont = new global::System.Drawing.Font("Calibri", 10.5F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Niose.ThrdMaxValue = -60F;
            this.tb_Niose.ThrdMinValue = -120F;
            this.tb_Niose.ThrdValue = -60F;
            this.tb_Niose.TickFrequency = 20;
            this.tb_Niose.TickStep = 2;
            this.tb_Niose.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.tb_Niose.TickType = AppControl.MyDrcControl.TickMode.None;
            this.tb_Niose.TitleBoxColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Niose.TitleType = AppControl.MyDrcControl.TitleMode.Single;
            this.tb_Niose.TitleVisible = false;
            this.tb_Niose.TrackBarBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Niose.TrackBarColor = global::System.Drawing.Color.SkyBlue;
            this.tb_Niose.UpDownTextWith = 95;
            this.tb_Niose.ValueChanged += new global::System.EventHandler(this.tb_Niose_ValueChanged);
            this.tb_Niose.UpDowClick += new global::System.EventHandler(this.tb_Niose_UpDowClick);
            this.tb_Niose.ByPassButtonClick += new global::System.EventHandler(this.tb_Niose_ByPassButtonClick);
            this.tb_Niose.BarMouseUp += new global::System.Windows.Forms.MouseEventHandler(this.tb_Niose_BarMouseUp);
            // 
            // myLable10
            // 
            this.myLable10.BackColor = global::System.Drawing.Color.LightGray;
            this.myLable10.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myLable10.Font = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold);
            this.myLable10.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable10.Location = new global::System.Drawing.Point(2, 2);
            this.myLable10.Name = "myLable10";
            this.myLable10.Size = new global::System.Drawing.Size(95, 20);
            this.myLable10.TabIndex = 2;
            this.myLable10.Tag = "";
            this.myLable10.Text = "NOISE GATE";
            this.myLable10.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable10.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.FixedDouble;
            this.myPanel5.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel5.Controls.Add(this.delay);
            this.myPanel5.Controls.Add(this.pnl_chn);
            this.myPanel5.Controls.Add(this.myLable12);
            this.myPanel5.Controls.Add(this.level);
            this.myPanel5.Controls.Add(this.tb_Gain);
            this.myPanel5.Controls.Add(this.myLable11);
            this.myPanel5.Controls.Add(this.lbl_Delay);
            this.myPanel5.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.myPanel5.Location = new global::System.Drawing.Point(0, 0);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new global::System.Windows.Forms.Padding(1);
            this.myPanel5.Size = new global::System.Drawing.Size(100, 550);
            this.myPanel5.TabIndex = 29;
            // 
            // delay
            // 
            this.delay.BackColor = global::System.Drawing.Color.Transparent;
            this.delay.ButtonColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.delay.ByPassColor = global::System.Drawing.Color.Red;
            this.delay.Fs = 48F;
            this.delay.Location = new global::System.Drawing.Point(-1, 354);
            this.delay.MaxValue = 20F;
            this.delay.MinValue = 0F;
            this.delay.Name = "delay";
            this.delay.OutputIndex = null;
            this.delay.Size = new global::System.Drawing.Size(103, 51);
            this.delay.StepValue = 0.01F;
            this.delay.TabIndex = 39;
            this.delay.UnitList = new string[] {
        "ms",
        "cm",
        "ft"};
            this.delay.Value = 0F;
            this.delay.ByPassButtonClick += new global::System.EventHandler(this.delay_ByPassButtonClick);
            this.delay.ValueChanged += new global::System.EventHandler(this.delay_ValueChanged);
            // 
            // pnl_chn
            // 
            this.pnl_chn.BackColor = global::System.Drawing.Color.Transparent;
            this.pnl_chn.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl_chn.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_chn.BorderWith = 0F;
            this.pnl_chn.Controls.Add(this.In7);
            this.pnl_chn.Controls.Add(this.In6);
            this.pnl_chn.Controls.Add(this.In5);
            this.pnl_chn.Controls.Add(this.In4);
            this.pnl_chn.Controls.Add(this.In3);
            this.pnl_chn.Controls.Add(this.In2);
            this.pnl_chn.Controls.Add(this.In1);
            this.pnl_chn.Controls.Add(this.In0);
            this.pnl_chn.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_chn.Location = new global::System.Drawing.Point(1, 437);
            this.pnl_chn.MouseWheelScroll = false;
            this.pnl_chn.Name = "pnl_chn";
            this.pnl_chn.Padding = new global::System.Windows.Forms.Padding(1);
            this.pnl_chn.Size = new global::System.Drawing.Size(97, 110);
            this.pnl_chn.TabIndex = 36;
            // 
            // In7
            // 
            this.In7.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In7.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In7.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In7.Location = new global::System.Drawing.Point(50, 85);
            this.In7.Name = "In7";
            this.In7.RoundStyle = AppControl.RoundStyle.None;
            this.In7.ShowNice = true;
            this.In7.Size = new global::System.Drawing.Size(45, 23);
            this.In7.TabIndex = 8;
            this.In7.Text = "IN H";
            this.In7.UseVisualStyleBackColor = true;
            // 
            // In6
            // 
            this.In6.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In6.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In6.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In6.Location = new global::System.Drawing.Point(2, 85);
            this.In6.Name = "In6";
            this.In6.RoundStyle = AppControl.RoundStyle.None;
            this.In6.ShowNice = true;
            this.In6.Size = new global::System.Drawing.Size(45, 23);
            this.In6.TabIndex = 7;
            this.In6.Text = "IN G";
            this.In6.UseVisualStyleBackColor = true;
            // 
            // In5
            // 
            this.In5.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In5.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In5.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In5.Location = new global::System.Drawing.Point(50, 58);
            this.In5.Name = "In5";
            this.In5.RoundStyle = AppControl.RoundStyle.None;
            this.In5.ShowNice = true;
            this.In5.Size = new global::System.Drawing.Size(45, 23);
            this.In5.TabIndex = 6;
            this.In5.Text = "IN F";
            this.In5.UseVisualStyleBackColor = true;
            // 
            // In4
            // 
            this.In4.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In4.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In4.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In4.Location = new global::System.Drawing.Point(2, 58);
            this.In4.Name = "In4";
            this.In4.RoundStyle = AppControl.RoundStyle.None;
            this.In4.ShowNice = true;
            this.In4.Size = new global::System.Drawing.Size(45, 23);
            this.In4.TabIndex = 5;
            this.In4.Text = "IN E";
            this.In4.UseVisualStyleBackColor = true;
            // 
            // In3
            // 
            this.In3.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In3.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In3.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In3.Location = new global::System.Drawing.Point(50, 31);
            this.In3.Name = "In3";
            this.In3.RoundStyle = AppControl.RoundStyle.None;
            this.In3.ShowNice = true;
            this.In3.Size = new global::System.Drawing.Size(45, 23);
            this.In3.TabIndex = 4;
            this.In3.Text = "IN D";
            this.In3.UseVisualStyleBackColor = true;
            // 
            // In2
            // 
            this.In2.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In2.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In2.Location = new global::System.Drawing.Point(2, 31);
            this.In2.Name = "In2";
            this.In2.RoundStyle = AppControl.RoundStyle.None;
            this.In2.ShowNice = true;
            this.In2.Size = new global::System.Drawing.Size(45, 23);
            this.In2.TabIndex = 3;
            this.In2.Text = "IN C";
            this.In2.UseVisualStyleBackColor = true;
            // 
            // In1
            // 
            this.In1.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In1.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.In1.Location = new global::System.Drawing.Point(50, 4);
            this.In1.Name = "In1";
            this.In1.RoundStyle = AppControl.RoundStyle.None;
            this.In1.ShowNice = true;
            this.In1.Size = new global::System.Drawing.Size(45, 23);
            this.In1.TabIndex = 2;
            this.In1.Text = "IN B";
            this.In1.UseVisualStyleBackColor = true;
            // 
            // In0
            // 
            this.In0.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.In0.Font = new global::System.Drawing.Font("Calibri", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.In0.ForeColor = global::System.Drawing.Color.Red;
            this.In0.Location = new global::System.Drawing.Point(2, 4);
            this.In0.Name = "In0";
            this.In0.RoundStyle = AppControl.RoundStyle.None;
            this.In0.ShowNice = true;
            this.In0.Size = new global::System.Drawing.Size(45, 23);
            this.In0.TabIndex = 1;
            this.In0.Text = "IN A";
            this.In0.UseVisualStyleBackColor = true;
            // 
            // myLable12
            // 
            this.myLable12.BackColor = global::System.Drawing.Color.LightGray;
            this.myLable12.Font = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold);
            this.myLable12.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable12.Location = new global::System.Drawing.Point(2, 416);
            this.myLable12.Name = "myLable12";
            this.myLable12.Size = new global::System.Drawing.Size(95, 20);
            this.myLable12.TabIndex = 37;
            this.myLable12.Text = "CHANNEL";
            this.myLable12.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable12.TextStyle = AppControl.TextStyle.Normal;
            // 
            // level
            // 
            this.level.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.level.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.level.CurState = ((uint)(0u));
            this.level.Location = new global::System.Drawing.Point(68, 30);
            this.level.MaxValue = 0F;
            this.level.MaxValueColor = global::System.Drawing.Color.Empty;
            this.level.MaxValueColorBg = global::System.Drawing.Color.Empty;
            this.level.MinValue = -80F;
            this.level.Name = "level";
            this.level.Size = new global::System.Drawing.Size(13, 199);
            this.level.StepCount = 12;
            this.level.TabIndex = 38;
            this.level.TabStop = false;
            this.level.Value = -500F;
            this.level.WarningColor = global::System.Drawing.Color.Empty;
            this.level.WarningColorBg = global::System.Drawing.Color.Empty;
            // 
            // tb_Gain
            // 
            this.tb_Gain.BackColor = global::System.Drawing.Color.Transparent;
            this.tb_Gain.ButtonColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.tb_Gain.ButtonFont = new global::System.Drawing.Font("Calibri", 9F);
            this.tb_Gain.ButtonFontColor = global::System.Drawing.SystemColors.WindowText;
            this.tb_Gain.ButtonImage = true;
            this.tb_Gain.ChannelId = 0;
            this.tb_Gain.ChannelName = "";
            this.tb_Gain.ControlIndex = null;
            this.tb_Gain.Location = new global::System.Drawing.Point(2, 22);
            this.tb_Gain.LocationX = 0;
            this.tb_Gain.MaxValue = 15F;
            this.tb_Gain.MinValue = -60F;
            this.tb_Gain.ModAddr = 0;
            this.tb_Gain.MuteColor = global::System.Drawing.Color.Red;
            this.tb_Gain.MuteValue = ((byte)(0));
            this.tb_Gain.Name = "tb_Gain";
            this.tb_Gain.PhaseColor = global::System.Drawing.Color.Red;
            this.tb_Gain.PhaseValue = ((byte)(0));
            this.tb_Gain.Places = 1;
            this.tb_Gain.ShowBtnBorder = true;
            this.tb_Gain.ShowSpeak = false;
            this.tb_Gain.ShowUpDown = true;
            this.tb_Gain.Size = new global::System.Drawing.Size(95, 302);
            this.tb_Gain.SmallChange = 1F;
            this.tb_Gain.TabIndex = 0;
            this.tb_Gain.Text = "GAIN";
            this.tb_Gain.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.tb_Gain.TextFont = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Gain.TickFrequency = 15;
            this.tb_Gain.TickLargeStep = 1;
            this.tb_Gain.TickStep = 3;
            this.tb_Gain.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.tb_Gain.TickType = AppControl.MyNiceTextBar.TickMode.None;
            this.tb_Gain.TitleBoxColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_Gain.TitleType = AppControl.MyNiceTextBar.TitleMode.Single;
            this.tb_Gain.TitleVisible = false;
            this.tb_Gain.TrackBarBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Gain.TrackBarColor = global::System.Drawing.Color.SkyBlue;
            this.tb_Gain.Unit = "dB";
            this.tb_Gain.UpDownTextWith = 95;
            this.tb_Gain.Value = -20F;
            this.tb_Gain.MuteButtonClick += new global::System.EventHandler(this.tb_Gain_MuteButtonClick);
            this.tb_Gain.PhaseButtonClick += new global::System.EventHandler(this.tb_Gain_InvertButtonClick);
            this.tb_Gain.ValueChanged += new global::System.EventHandler(this.tb_Gain_ValueChanged);
            this.tb_Gain.UpDowClick += new global::System.EventHandler(this.tb_Gain_UpDowClick);
            this.tb_Gain.BarMouseUp += new global::System.Windows.Forms.MouseEventHandler(this.tb_Gain_BarMouseUp);
            // 
            // myLable11
            // 
            this.myLable11.BackColor = global::System.Drawing.Color.LightGray;
            this.myLable11.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.myLable11.Font = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold);
            this.myLable11.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.myLable11.Location = new global::System.Drawing.Point(2, 2);
            this.myLable11.Name = "myLable11";
            this.myLable11.Size = new global::System.Drawing.Size(95, 20);
            this.myLable11.TabIndex = 35;
            this.myLable11.Tag = "";
            this.myLable11.Text = "GAIN";
            this.myLable11.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable11.TextStyle = AppControl.TextStyle.Normal;
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.BackColor = global::System.Drawing.Color.LightGray;
            this.lbl_Delay.Font = new global::System.Drawing.Font("Calibri", 9.75F, global::System.Drawing.FontStyle.Bold);
            this.lbl_Delay.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.lbl_Delay.Location = new global::System.Drawing.Point(2, 332);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new global::System.Drawing.Size(95, 20);
            this.lbl_Delay.TabIndex = 1;
            this.lbl_Delay.Text = "DELAY";
            this.lbl_Delay.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Delay.TextStyle = AppControl.TextStyle.Normal;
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
            // tmNg
            // 
            this.tmNg.Channel = null;
            this.tmNg.EqIndex = 0;
            this.tmNg.HlpfType = "0";
            this.tmNg.Interval = 150D;
            this.tmNg.SynchronizingObject = this;
            this.tmNg.Tag = null;
            // 
            // myContextMenuStrip1
            // 
            this.LianTiao.Arrow = global::System.Drawing.Color.Black;
            this.LianTiao.Back = global::System.Drawing.Color.White;
            this.LianTiao.BackRadius = 4;
            this.LianTiao.Base = global::System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.LianTiao.DropDownImageSeparator = global::System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.LianTiao.Fore = global::System.Drawing.Color.Black;
            this.LianTiao.HoverFore = global::System.Drawing.Color.White;
            this.LianTiao.ItemAnamorphosis = true;
            this.LianTiao.ItemBorder = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemBorderShow = true;
            this.LianTiao.ItemHover = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemPressed = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.ItemRadius = 4;
            this.LianTiao.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.LianTiao.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.Link,
            this.DelLink,
            this.DelLinkAll});
            this.LianTiao.ItemSplitter = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.LianTiao.Name = "myContextMenuStrip1";
            this.LianTiao.RadiusStyle = AppControl.RoundStyle.None;
            this.LianTiao.Size = new global::System.Drawing.Size(133, 70);
            this.LianTiao.TitleAnamorphosis = true;
            this.LianTiao.TitleColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.LianTiao.TitleRadius = 4;
            this.LianTiao.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // Link
            // 
            this.Link.Name = "Link";
            this.Link.Size = new global::System.Drawing.Size(132, 22);
            this.Link.Text = "Link";
            this.Link.Click += new global::System.EventHandler(this.Link_Click);
            // 
            // DelLink
            // 
            this.DelLink.Name = "DelLink";
            this.DelLink.Size = new global::System.Drawing.Size(132, 22);
            this.DelLink.Text = "DelLink";
            this.DelLink.Click += new global::System.EventHandler(this.Delink_Click);
            // 
            // DelLinkAll
            // 
            this.DelLinkAll.Name = "DelLinkAll";
            this.DelLinkAll.Size = new global::System.Drawing.Size(132, 22);
            this.DelLinkAll.Text = "DelLinkAll";
            this.DelLinkAll.Click += new global::System.EventHandler(this.DelinkAll_Click);
            // 
            // Frm002
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new global::System.Drawing.Size(1078, 550);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.myPanel6);
            this.Controls.Add(this.myPanel5);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm002";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InputEqualizer";
            this.Load += new global::System.EventHandler(this.Frm002_Load);
            this.CMenu.ResumeLayout(false);
            this.cnt_Count.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Line2)).EndInit();
            this.pnl_hl.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.myPanel4.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Parm1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Vb1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Bp1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btn_Rs1)).EndInit();
            this.myPanel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            this.myPanel6.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.pnl_chn.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.level)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmEq)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.VuTm)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmGain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tmNg)).EndInit();
            this.LianTiao.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
