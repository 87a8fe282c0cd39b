namespace AppClient
{
    partial class FrmChannelCopy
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannelCopy));
            this.myPanel3 = new AppControl.MyPanel();
            this.lbl_Input = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.myPanel2 = new AppControl.MyPanel();
            this.pnl_InDevice = new AppControl.MyPanel();
            this.myLine1 = new AppControl.MyLine();
            this.lbl_InDevice = new AppControl.MyLable();
            this.pnl = new AppControl.MyPanel();
            this.pnl_InChannel = new AppControl.MyPanel();
            this.myLine2 = new AppControl.MyLine();
            this.lbl_InChannel = new AppControl.MyLable();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.myPanel1 = new AppControl.MyPanel();
            this.lbl_Output = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myPanel8 = new AppControl.MyPanel();
            this.pnl_OutDevice = new AppControl.MyPanel();
            this.myLine4 = new AppControl.MyLine();
            this.lbl_OutDevice = new AppControl.MyLable();
            this.myPanel5 = new AppControl.MyPanel();
            this.pnl_OutChannel = new AppControl.MyPanel();
            this.myLine3 = new AppControl.MyLine();
            this.lbl_OutChannel = new AppControl.MyLable();
            this.txt_SourceDevice = new AppControl.MyTextBox();
            this.lbl_SourceDevice = new AppControl.MyLable();
            this.myPanel7 = new AppControl.MyPanel();
            this.Cmenu = new AppControl.MyContextMenuStrip();
            this.myPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.myPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine4)).BeginInit();
            this.myPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).BeginInit();
            this.myPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.lbl_Input);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(210, 28);
            this.myPanel3.TabIndex = 17;
            // 
            // lbl_Input
            // 
            this.lbl_Input.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_Input.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Input.Location = new System.Drawing.Point(3, 3);
            this.lbl_Input.Name = "lbl_Input";
            this.lbl_Input.Size = new System.Drawing.Size(203, 22);
            this.lbl_Input.TabIndex = 13;
            this.lbl_Input.Text = "INPUT";
            this.lbl_Input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.myPanel2);
            this.panel3.Controls.Add(this.pnl);
            this.panel3.Controls.Add(this.myPanel3);
            this.panel3.Location = new System.Drawing.Point(8, 61);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 455);
            this.panel3.TabIndex = 2;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.pnl_InDevice);
            this.myPanel2.Controls.Add(this.myLine1);
            this.myPanel2.Controls.Add(this.lbl_InDevice);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new System.Drawing.Point(0, 209);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(210, 243);
            this.myPanel2.TabIndex = 18;
            // 
            // pnl_InDevice
            // 
            this.pnl_InDevice.AutoScroll = true;
            this.pnl_InDevice.BackColor = System.Drawing.Color.White;
            this.pnl_InDevice.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl_InDevice.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_InDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_InDevice.Location = new System.Drawing.Point(3, 25);
            this.pnl_InDevice.MouseWheelScroll = true;
            this.pnl_InDevice.Name = "pnl_InDevice";
            this.pnl_InDevice.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_InDevice.Size = new System.Drawing.Size(203, 214);
            this.pnl_InDevice.TabIndex = 9;
            // 
            // myLine1
            // 
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine1.Location = new System.Drawing.Point(3, 20);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(203, 5);
            this.myLine1.TabIndex = 8;
            this.myLine1.TabStop = false;
            // 
            // lbl_InDevice
            // 
            this.lbl_InDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_InDevice.Location = new System.Drawing.Point(3, 3);
            this.lbl_InDevice.Name = "lbl_InDevice";
            this.lbl_InDevice.Size = new System.Drawing.Size(203, 17);
            this.lbl_InDevice.TabIndex = 1;
            this.lbl_InDevice.Text = "Please select copy devices:";
            this.lbl_InDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_InDevice.TextStyle = AppControl.TextStyle.Bold;
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.pnl_InChannel);
            this.pnl.Controls.Add(this.myLine2);
            this.pnl.Controls.Add(this.lbl_InChannel);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(0, 28);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(210, 181);
            this.pnl.TabIndex = 11;
            // 
            // pnl_InChannel
            // 
            this.pnl_InChannel.BackColor = System.Drawing.Color.White;
            this.pnl_InChannel.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl_InChannel.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_InChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_InChannel.Location = new System.Drawing.Point(3, 25);
            this.pnl_InChannel.MouseWheelScroll = true;
            this.pnl_InChannel.Name = "pnl_InChannel";
            this.pnl_InChannel.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_InChannel.Size = new System.Drawing.Size(203, 152);
            this.pnl_InChannel.TabIndex = 0;
            // 
            // myLine2
            // 
            this.myLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine2.Location = new System.Drawing.Point(3, 20);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(203, 5);
            this.myLine2.TabIndex = 8;
            this.myLine2.TabStop = false;
            // 
            // lbl_InChannel
            // 
            this.lbl_InChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_InChannel.Location = new System.Drawing.Point(3, 3);
            this.lbl_InChannel.Name = "lbl_InChannel";
            this.lbl_InChannel.Size = new System.Drawing.Size(203, 17);
            this.lbl_InChannel.TabIndex = 1;
            this.lbl_InChannel.Text = "Please select copy channels:";
            this.lbl_InChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_InChannel.TextStyle = AppControl.TextStyle.Bold;
            // 
            // btn_Ok
            // 
            this.btn_Ok.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btn_Ok.Location = new System.Drawing.Point(114, 522);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 5;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btn_Close.Location = new System.Drawing.Point(249, 522);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.lbl_Output);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(210, 28);
            this.myPanel1.TabIndex = 17;
            // 
            // lbl_Output
            // 
            this.lbl_Output.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_Output.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Output.Location = new System.Drawing.Point(3, 3);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Size = new System.Drawing.Size(203, 21);
            this.lbl_Output.TabIndex = 13;
            this.lbl_Output.Text = "OUTPUT";
            this.lbl_Output.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myPanel8);
            this.panel2.Controls.Add(this.myPanel5);
            this.panel2.Controls.Add(this.myPanel1);
            this.panel2.Location = new System.Drawing.Point(218, 61);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 455);
            this.panel2.TabIndex = 7;
            // 
            // myPanel8
            // 
            this.myPanel8.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.myPanel8.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel8.Controls.Add(this.pnl_OutDevice);
            this.myPanel8.Controls.Add(this.myLine4);
            this.myPanel8.Controls.Add(this.lbl_OutDevice);
            this.myPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel8.Location = new System.Drawing.Point(0, 209);
            this.myPanel8.MouseWheelScroll = true;
            this.myPanel8.Name = "myPanel8";
            this.myPanel8.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel8.Size = new System.Drawing.Size(210, 243);
            this.myPanel8.TabIndex = 19;
            // 
            // pnl_OutDevice
            // 
            this.pnl_OutDevice.AutoScroll = true;
            this.pnl_OutDevice.BackColor = System.Drawing.Color.White;
            this.pnl_OutDevice.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl_OutDevice.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_OutDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OutDevice.Location = new System.Drawing.Point(3, 25);
            this.pnl_OutDevice.MouseWheelScroll = true;
            this.pnl_OutDevice.Name = "pnl_OutDevice";
            this.pnl_OutDevice.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_OutDevice.Size = new System.Drawing.Size(203, 214);
            this.pnl_OutDevice.TabIndex = 0;
            // 
            // myLine4
            // 
            this.myLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine4.Location = new System.Drawing.Point(3, 20);
            this.myLine4.Name = "myLine4";
            this.myLine4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine4.Size = new System.Drawing.Size(203, 5);
            this.myLine4.TabIndex = 8;
            this.myLine4.TabStop = false;
            // 
            // lbl_OutDevice
            // 
            this.lbl_OutDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_OutDevice.Location = new System.Drawing.Point(3, 3);
            this.lbl_OutDevice.Name = "lbl_OutDevice";
            this.lbl_OutDevice.Size = new System.Drawing.Size(203, 17);
            this.lbl_OutDevice.TabIndex = 1;
            this.lbl_OutDevice.Text = "Please select copy devices:";
            this.lbl_OutDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_OutDevice.TextStyle = AppControl.TextStyle.Bold;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.FlatShow;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel5.Controls.Add(this.pnl_OutChannel);
            this.myPanel5.Controls.Add(this.myLine3);
            this.myPanel5.Controls.Add(this.lbl_OutChannel);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel5.Location = new System.Drawing.Point(0, 28);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel5.Size = new System.Drawing.Size(210, 181);
            this.myPanel5.TabIndex = 12;
            // 
            // pnl_OutChannel
            // 
            this.pnl_OutChannel.BackColor = System.Drawing.Color.White;
            this.pnl_OutChannel.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl_OutChannel.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_OutChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OutChannel.Location = new System.Drawing.Point(3, 25);
            this.pnl_OutChannel.MouseWheelScroll = true;
            this.pnl_OutChannel.Name = "pnl_OutChannel";
            this.pnl_OutChannel.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_OutChannel.Size = new System.Drawing.Size(203, 152);
            this.pnl_OutChannel.TabIndex = 0;
            // 
            // myLine3
            // 
            this.myLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine3.Location = new System.Drawing.Point(3, 20);
            this.myLine3.Name = "myLine3";
            this.myLine3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine3.Size = new System.Drawing.Size(203, 5);
            this.myLine3.TabIndex = 8;
            this.myLine3.TabStop = false;
            // 
            // lbl_OutChannel
            // 
            this.lbl_OutChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_OutChannel.Location = new System.Drawing.Point(3, 3);
            this.lbl_OutChannel.Name = "lbl_OutChannel";
            this.lbl_OutChannel.Size = new System.Drawing.Size(203, 17);
            this.lbl_OutChannel.TabIndex = 1;
            this.lbl_OutChannel.Text = "Please select copy channels:";
            this.lbl_OutChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_OutChannel.TextStyle = AppControl.TextStyle.Bold;
            // 
            // txt_SourceDevice
            // 
            this.txt_SourceDevice.BackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.BorderImage")));
            this.txt_SourceDevice.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.DownButtonIcon")));
            this.txt_SourceDevice.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.empty;
            this.txt_SourceDevice.IsPasswordChat = '\0';
            this.txt_SourceDevice.IsSystemPasswordChar = false;
            this.txt_SourceDevice.Lines = new string[0];
            this.txt_SourceDevice.Location = new System.Drawing.Point(122, 6);
            this.txt_SourceDevice.MaxLength = 32767;
            this.txt_SourceDevice.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_SourceDevice.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.MouseMoveImage")));
            this.txt_SourceDevice.Multiline = false;
            this.txt_SourceDevice.Name = "txt_SourceDevice";
            this.txt_SourceDevice.ReadOnly = true;
            this.txt_SourceDevice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_SourceDevice.ShowDownButton = true;
            this.txt_SourceDevice.Size = new System.Drawing.Size(266, 24);
            this.txt_SourceDevice.TabIndex = 7;
            this.txt_SourceDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_SourceDevice.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_SourceDevice.WaterText = "";
            this.txt_SourceDevice.WordWrap = true;
            this.txt_SourceDevice.IconClick += new System.EventHandler(this.txt_SourceDevice_IconClick);
            // 
            // lbl_SourceDevice
            // 
            this.lbl_SourceDevice.Location = new System.Drawing.Point(19, 6);
            this.lbl_SourceDevice.Name = "lbl_SourceDevice";
            this.lbl_SourceDevice.Size = new System.Drawing.Size(97, 24);
            this.lbl_SourceDevice.TabIndex = 0;
            this.lbl_SourceDevice.Text = "Source Device:";
            this.lbl_SourceDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_SourceDevice.TextStyle = AppControl.TextStyle.Bold;
            // 
            // myPanel7
            // 
            this.myPanel7.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.myPanel7.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel7.Controls.Add(this.lbl_SourceDevice);
            this.myPanel7.Controls.Add(this.txt_SourceDevice);
            this.myPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel7.Location = new System.Drawing.Point(8, 25);
            this.myPanel7.MouseWheelScroll = true;
            this.myPanel7.Name = "myPanel7";
            this.myPanel7.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel7.Size = new System.Drawing.Size(422, 36);
            this.myPanel7.TabIndex = 8;
            // 
            // Cmenu
            // 
            this.Cmenu.Arrow = System.Drawing.Color.Black;
            this.Cmenu.AutoSize = false;
            this.Cmenu.Back = System.Drawing.Color.White;
            this.Cmenu.BackRadius = 4;
            this.Cmenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.Cmenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Cmenu.Fore = System.Drawing.Color.Black;
            this.Cmenu.HoverFore = System.Drawing.Color.White;
            this.Cmenu.ItemAnamorphosis = true;
            this.Cmenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemBorderShow = true;
            this.Cmenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.ItemRadius = 4;
            this.Cmenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu.Name = "Context";
            this.Cmenu.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.Size = new System.Drawing.Size(153, 26);
            this.Cmenu.TitleAnamorphosis = false;
            this.Cmenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.Cmenu.TitleRadius = 4;
            this.Cmenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // FrmChannelCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(438, 559);
            this.Controls.Add(this.myPanel7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelCopy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChannelCopy";
            this.Load += new System.EventHandler(this.FrmChannelCopy_Load);
            this.myPanel3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.myPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine4)).EndInit();
            this.myPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).EndInit();
            this.myPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel myPanel3;
        private System.Windows.Forms.Label lbl_Input;
        private System.Windows.Forms.Panel panel3;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyPanel myPanel1;
        private System.Windows.Forms.Panel panel2;
        private AppControl.MyTextBox txt_SourceDevice;
        private AppControl.MyLable lbl_SourceDevice;
        private AppControl.MyPanel pnl;
        private AppControl.MyPanel pnl_InChannel;
        private AppControl.MyLine myLine2;
        private AppControl.MyLable lbl_InChannel;
        private System.Windows.Forms.Label lbl_Output;
        private AppControl.MyPanel myPanel7;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyLine myLine1;
        private AppControl.MyLable lbl_InDevice;
        private AppControl.MyContextMenuStrip Cmenu;
        private AppControl.MyPanel myPanel5;
        private AppControl.MyPanel pnl_OutChannel;
        private AppControl.MyLine myLine3;
        private AppControl.MyLable lbl_OutChannel;
        private AppControl.MyPanel myPanel8;
        private AppControl.MyPanel pnl_OutDevice;
        private AppControl.MyLable lbl_OutDevice;
        private AppControl.MyPanel pnl_InDevice;
        private AppControl.MyLine myLine4;
    }
}
