namespace AppClient
{
    partial class FrmScan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScan));
            this.Gp = new AppControl.MyGroupBox();
            this.txt_32 = new AppControl.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_31 = new AppControl.MyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_30 = new AppControl.MyTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_29 = new AppControl.MyTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_28 = new AppControl.MyTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_27 = new AppControl.MyTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_26 = new AppControl.MyTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_25 = new AppControl.MyTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_24 = new AppControl.MyTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_23 = new AppControl.MyTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_22 = new AppControl.MyTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_21 = new AppControl.MyTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_20 = new AppControl.MyTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_19 = new AppControl.MyTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_18 = new AppControl.MyTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_17 = new AppControl.MyTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_16 = new AppControl.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_15 = new AppControl.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_14 = new AppControl.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_13 = new AppControl.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_12 = new AppControl.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_11 = new AppControl.MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_10 = new AppControl.MyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_09 = new AppControl.MyTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_08 = new AppControl.MyTextBox();
            this.lbl_InH = new System.Windows.Forms.Label();
            this.txt_07 = new AppControl.MyTextBox();
            this.lbl_InG = new System.Windows.Forms.Label();
            this.txt_06 = new AppControl.MyTextBox();
            this.lbl_InF = new System.Windows.Forms.Label();
            this.txt_05 = new AppControl.MyTextBox();
            this.lbl_InE = new System.Windows.Forms.Label();
            this.txt_04 = new AppControl.MyTextBox();
            this.lbl_InD = new System.Windows.Forms.Label();
            this.txt_03 = new AppControl.MyTextBox();
            this.lbl_InC = new System.Windows.Forms.Label();
            this.txt_02 = new AppControl.MyTextBox();
            this.lbl_InB = new System.Windows.Forms.Label();
            this.txt_01 = new AppControl.MyTextBox();
            this.lbl_Id01 = new System.Windows.Forms.Label();
            this.btn_DefId = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_AllId = new AppControl.MyBaseButton();
            this.Gp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Gp
            // 
            this.Gp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.Gp.Controls.Add(this.txt_32);
            this.Gp.Controls.Add(this.label9);
            this.Gp.Controls.Add(this.txt_31);
            this.Gp.Controls.Add(this.label10);
            this.Gp.Controls.Add(this.txt_30);
            this.Gp.Controls.Add(this.label11);
            this.Gp.Controls.Add(this.txt_29);
            this.Gp.Controls.Add(this.label12);
            this.Gp.Controls.Add(this.txt_28);
            this.Gp.Controls.Add(this.label13);
            this.Gp.Controls.Add(this.txt_27);
            this.Gp.Controls.Add(this.label14);
            this.Gp.Controls.Add(this.txt_26);
            this.Gp.Controls.Add(this.label15);
            this.Gp.Controls.Add(this.txt_25);
            this.Gp.Controls.Add(this.label16);
            this.Gp.Controls.Add(this.txt_24);
            this.Gp.Controls.Add(this.label17);
            this.Gp.Controls.Add(this.txt_23);
            this.Gp.Controls.Add(this.label18);
            this.Gp.Controls.Add(this.txt_22);
            this.Gp.Controls.Add(this.label19);
            this.Gp.Controls.Add(this.txt_21);
            this.Gp.Controls.Add(this.label20);
            this.Gp.Controls.Add(this.txt_20);
            this.Gp.Controls.Add(this.label21);
            this.Gp.Controls.Add(this.txt_19);
            this.Gp.Controls.Add(this.label22);
            this.Gp.Controls.Add(this.txt_18);
            this.Gp.Controls.Add(this.label23);
            this.Gp.Controls.Add(this.txt_17);
            this.Gp.Controls.Add(this.label24);
            this.Gp.Controls.Add(this.txt_16);
            this.Gp.Controls.Add(this.label1);
            this.Gp.Controls.Add(this.txt_15);
            this.Gp.Controls.Add(this.label2);
            this.Gp.Controls.Add(this.txt_14);
            this.Gp.Controls.Add(this.label3);
            this.Gp.Controls.Add(this.txt_13);
            this.Gp.Controls.Add(this.label4);
            this.Gp.Controls.Add(this.txt_12);
            this.Gp.Controls.Add(this.label5);
            this.Gp.Controls.Add(this.txt_11);
            this.Gp.Controls.Add(this.label6);
            this.Gp.Controls.Add(this.txt_10);
            this.Gp.Controls.Add(this.label7);
            this.Gp.Controls.Add(this.txt_09);
            this.Gp.Controls.Add(this.label8);
            this.Gp.Controls.Add(this.txt_08);
            this.Gp.Controls.Add(this.lbl_InH);
            this.Gp.Controls.Add(this.txt_07);
            this.Gp.Controls.Add(this.lbl_InG);
            this.Gp.Controls.Add(this.txt_06);
            this.Gp.Controls.Add(this.lbl_InF);
            this.Gp.Controls.Add(this.txt_05);
            this.Gp.Controls.Add(this.lbl_InE);
            this.Gp.Controls.Add(this.txt_04);
            this.Gp.Controls.Add(this.lbl_InD);
            this.Gp.Controls.Add(this.txt_03);
            this.Gp.Controls.Add(this.lbl_InC);
            this.Gp.Controls.Add(this.txt_02);
            this.Gp.Controls.Add(this.lbl_InB);
            this.Gp.Controls.Add(this.txt_01);
            this.Gp.Controls.Add(this.lbl_Id01);
            this.Gp.Dock = System.Windows.Forms.DockStyle.Top;
            this.Gp.Location = new System.Drawing.Point(8, 25);
            this.Gp.Name = "Gp";
            this.Gp.Size = new System.Drawing.Size(422, 513);
            this.Gp.TabIndex = 1;
            this.Gp.TabStop = false;
            this.Gp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Gp.TextColor = System.Drawing.Color.Blue;
            // 
            // txt_32
            // 
            this.txt_32.BackColor = System.Drawing.Color.Transparent;
            this.txt_32.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_32.DownButtonIcon")));
            this.txt_32.Enabled = false;
            this.txt_32.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_32.IsPasswordChat = '\0';
            this.txt_32.IsSystemPasswordChar = false;
            this.txt_32.Lines = new string[0];
            this.txt_32.Location = new System.Drawing.Point(285, 475);
            this.txt_32.MaxLength = 32767;
            this.txt_32.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_32.Multiline = false;
            this.txt_32.Name = "txt_32";
            this.txt_32.ReadOnly = true;
            this.txt_32.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_32.ShowDownButton = false;
            this.txt_32.Size = new System.Drawing.Size(124, 24);
            this.txt_32.TabIndex = 85;
            this.txt_32.Tag = "7";
            this.txt_32.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_32.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_32.WaterText = "";
            this.txt_32.WordWrap = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(233, 480);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 14);
            this.label9.TabIndex = 84;
            this.label9.Tag = "7";
            this.label9.Text = "ID 32：";
            // 
            // txt_31
            // 
            this.txt_31.BackColor = System.Drawing.Color.Transparent;
            this.txt_31.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_31.DownButtonIcon")));
            this.txt_31.Enabled = false;
            this.txt_31.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_31.IsPasswordChat = '\0';
            this.txt_31.IsSystemPasswordChar = false;
            this.txt_31.Lines = new string[0];
            this.txt_31.Location = new System.Drawing.Point(285, 444);
            this.txt_31.MaxLength = 32767;
            this.txt_31.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_31.Multiline = false;
            this.txt_31.Name = "txt_31";
            this.txt_31.ReadOnly = true;
            this.txt_31.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_31.ShowDownButton = false;
            this.txt_31.Size = new System.Drawing.Size(124, 24);
            this.txt_31.TabIndex = 83;
            this.txt_31.Tag = "6";
            this.txt_31.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_31.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_31.WaterText = "";
            this.txt_31.WordWrap = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(233, 449);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 14);
            this.label10.TabIndex = 82;
            this.label10.Tag = "6";
            this.label10.Text = "ID 31：";
            // 
            // txt_30
            // 
            this.txt_30.BackColor = System.Drawing.Color.Transparent;
            this.txt_30.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_30.DownButtonIcon")));
            this.txt_30.Enabled = false;
            this.txt_30.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_30.IsPasswordChat = '\0';
            this.txt_30.IsSystemPasswordChar = false;
            this.txt_30.Lines = new string[0];
            this.txt_30.Location = new System.Drawing.Point(285, 413);
            this.txt_30.MaxLength = 32767;
            this.txt_30.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_30.Multiline = false;
            this.txt_30.Name = "txt_30";
            this.txt_30.ReadOnly = true;
            this.txt_30.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_30.ShowDownButton = false;
            this.txt_30.Size = new System.Drawing.Size(124, 24);
            this.txt_30.TabIndex = 81;
            this.txt_30.Tag = "5";
            this.txt_30.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_30.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_30.WaterText = "";
            this.txt_30.WordWrap = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(233, 418);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 14);
            this.label11.TabIndex = 80;
            this.label11.Tag = "5";
            this.label11.Text = "ID 30：";
            // 
            // txt_29
            // 
            this.txt_29.BackColor = System.Drawing.Color.Transparent;
            this.txt_29.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_29.DownButtonIcon")));
            this.txt_29.Enabled = false;
            this.txt_29.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_29.IsPasswordChat = '\0';
            this.txt_29.IsSystemPasswordChar = false;
            this.txt_29.Lines = new string[0];
            this.txt_29.Location = new System.Drawing.Point(285, 382);
            this.txt_29.MaxLength = 32767;
            this.txt_29.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_29.Multiline = false;
            this.txt_29.Name = "txt_29";
            this.txt_29.ReadOnly = true;
            this.txt_29.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_29.ShowDownButton = false;
            this.txt_29.Size = new System.Drawing.Size(124, 24);
            this.txt_29.TabIndex = 79;
            this.txt_29.Tag = "4";
            this.txt_29.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_29.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_29.WaterText = "";
            this.txt_29.WordWrap = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(233, 387);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 14);
            this.label12.TabIndex = 78;
            this.label12.Tag = "4";
            this.label12.Text = "ID 29：";
            // 
            // txt_28
            // 
            this.txt_28.BackColor = System.Drawing.Color.Transparent;
            this.txt_28.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_28.DownButtonIcon")));
            this.txt_28.Enabled = false;
            this.txt_28.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_28.IsPasswordChat = '\0';
            this.txt_28.IsSystemPasswordChar = false;
            this.txt_28.Lines = new string[0];
            this.txt_28.Location = new System.Drawing.Point(285, 351);
            this.txt_28.MaxLength = 32767;
            this.txt_28.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_28.Multiline = false;
            this.txt_28.Name = "txt_28";
            this.txt_28.ReadOnly = true;
            this.txt_28.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_28.ShowDownButton = false;
            this.txt_28.Size = new System.Drawing.Size(124, 24);
            this.txt_28.TabIndex = 77;
            this.txt_28.Tag = "3";
            this.txt_28.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_28.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_28.WaterText = "";
            this.txt_28.WordWrap = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(233, 356);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 14);
            this.label13.TabIndex = 76;
            this.label13.Tag = "3";
            this.label13.Text = "ID 28：";
            // 
            // txt_27
            // 
            this.txt_27.BackColor = System.Drawing.Color.Transparent;
            this.txt_27.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_27.DownButtonIcon")));
            this.txt_27.Enabled = false;
            this.txt_27.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_27.IsPasswordChat = '\0';
            this.txt_27.IsSystemPasswordChar = false;
            this.txt_27.Lines = new string[0];
            this.txt_27.Location = new System.Drawing.Point(285, 320);
            this.txt_27.MaxLength = 32767;
            this.txt_27.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_27.Multiline = false;
            this.txt_27.Name = "txt_27";
            this.txt_27.ReadOnly = true;
            this.txt_27.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_27.ShowDownButton = false;
            this.txt_27.Size = new System.Drawing.Size(124, 24);
            this.txt_27.TabIndex = 75;
            this.txt_27.Tag = "2";
            this.txt_27.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_27.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_27.WaterText = "";
            this.txt_27.WordWrap = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(233, 325);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 14);
            this.label14.TabIndex = 74;
            this.label14.Tag = "2";
            this.label14.Text = "ID 27：";
            // 
            // txt_26
            // 
            this.txt_26.BackColor = System.Drawing.Color.Transparent;
            this.txt_26.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_26.DownButtonIcon")));
            this.txt_26.Enabled = false;
            this.txt_26.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_26.IsPasswordChat = '\0';
            this.txt_26.IsSystemPasswordChar = false;
            this.txt_26.Lines = new string[0];
            this.txt_26.Location = new System.Drawing.Point(285, 289);
            this.txt_26.MaxLength = 32767;
            this.txt_26.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_26.Multiline = false;
            this.txt_26.Name = "txt_26";
            this.txt_26.ReadOnly = true;
            this.txt_26.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_26.ShowDownButton = false;
            this.txt_26.Size = new System.Drawing.Size(124, 24);
            this.txt_26.TabIndex = 73;
            this.txt_26.Tag = "1";
            this.txt_26.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_26.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_26.WaterText = "";
            this.txt_26.WordWrap = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(233, 294);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 14);
            this.label15.TabIndex = 72;
            this.label15.Tag = "1";
            this.label15.Text = "ID 26：";
            // 
            // txt_25
            // 
            this.txt_25.BackColor = System.Drawing.Color.Transparent;
            this.txt_25.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_25.DownButtonIcon")));
            this.txt_25.Enabled = false;
            this.txt_25.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_25.IsPasswordChat = '\0';
            this.txt_25.IsSystemPasswordChar = false;
            this.txt_25.Lines = new string[0];
            this.txt_25.Location = new System.Drawing.Point(285, 258);
            this.txt_25.MaxLength = 32767;
            this.txt_25.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_25.Multiline = false;
            this.txt_25.Name = "txt_25";
            this.txt_25.ReadOnly = true;
            this.txt_25.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_25.ShowDownButton = false;
            this.txt_25.Size = new System.Drawing.Size(124, 24);
            this.txt_25.TabIndex = 71;
            this.txt_25.Tag = "0";
            this.txt_25.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_25.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_25.WaterText = "";
            this.txt_25.WordWrap = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(233, 263);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 14);
            this.label16.TabIndex = 70;
            this.label16.Tag = "0";
            this.label16.Text = "ID 25：";
            // 
            // txt_24
            // 
            this.txt_24.BackColor = System.Drawing.Color.Transparent;
            this.txt_24.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_24.DownButtonIcon")));
            this.txt_24.Enabled = false;
            this.txt_24.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_24.IsPasswordChat = '\0';
            this.txt_24.IsSystemPasswordChar = false;
            this.txt_24.Lines = new string[0];
            this.txt_24.Location = new System.Drawing.Point(285, 227);
            this.txt_24.MaxLength = 32767;
            this.txt_24.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_24.Multiline = false;
            this.txt_24.Name = "txt_24";
            this.txt_24.ReadOnly = true;
            this.txt_24.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_24.ShowDownButton = false;
            this.txt_24.Size = new System.Drawing.Size(124, 24);
            this.txt_24.TabIndex = 69;
            this.txt_24.Tag = "7";
            this.txt_24.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_24.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_24.WaterText = "";
            this.txt_24.WordWrap = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(233, 232);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 14);
            this.label17.TabIndex = 68;
            this.label17.Tag = "7";
            this.label17.Text = "ID 24：";
            // 
            // txt_23
            // 
            this.txt_23.BackColor = System.Drawing.Color.Transparent;
            this.txt_23.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_23.DownButtonIcon")));
            this.txt_23.Enabled = false;
            this.txt_23.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_23.IsPasswordChat = '\0';
            this.txt_23.IsSystemPasswordChar = false;
            this.txt_23.Lines = new string[0];
            this.txt_23.Location = new System.Drawing.Point(285, 196);
            this.txt_23.MaxLength = 32767;
            this.txt_23.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_23.Multiline = false;
            this.txt_23.Name = "txt_23";
            this.txt_23.ReadOnly = true;
            this.txt_23.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_23.ShowDownButton = false;
            this.txt_23.Size = new System.Drawing.Size(124, 24);
            this.txt_23.TabIndex = 67;
            this.txt_23.Tag = "6";
            this.txt_23.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_23.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_23.WaterText = "";
            this.txt_23.WordWrap = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(233, 201);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 14);
            this.label18.TabIndex = 66;
            this.label18.Tag = "6";
            this.label18.Text = "ID 23：";
            // 
            // txt_22
            // 
            this.txt_22.BackColor = System.Drawing.Color.Transparent;
            this.txt_22.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_22.DownButtonIcon")));
            this.txt_22.Enabled = false;
            this.txt_22.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_22.IsPasswordChat = '\0';
            this.txt_22.IsSystemPasswordChar = false;
            this.txt_22.Lines = new string[0];
            this.txt_22.Location = new System.Drawing.Point(285, 165);
            this.txt_22.MaxLength = 32767;
            this.txt_22.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_22.Multiline = false;
            this.txt_22.Name = "txt_22";
            this.txt_22.ReadOnly = true;
            this.txt_22.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_22.ShowDownButton = false;
            this.txt_22.Size = new System.Drawing.Size(124, 24);
            this.txt_22.TabIndex = 65;
            this.txt_22.Tag = "5";
            this.txt_22.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_22.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_22.WaterText = "";
            this.txt_22.WordWrap = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(233, 170);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 14);
            this.label19.TabIndex = 64;
            this.label19.Tag = "5";
            this.label19.Text = "ID 22：";
            // 
            // txt_21
            // 
            this.txt_21.BackColor = System.Drawing.Color.Transparent;
            this.txt_21.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_21.DownButtonIcon")));
            this.txt_21.Enabled = false;
            this.txt_21.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_21.IsPasswordChat = '\0';
            this.txt_21.IsSystemPasswordChar = false;
            this.txt_21.Lines = new string[0];
            this.txt_21.Location = new System.Drawing.Point(285, 134);
            this.txt_21.MaxLength = 32767;
            this.txt_21.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_21.Multiline = false;
            this.txt_21.Name = "txt_21";
            this.txt_21.ReadOnly = true;
            this.txt_21.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_21.ShowDownButton = false;
            this.txt_21.Size = new System.Drawing.Size(124, 24);
            this.txt_21.TabIndex = 63;
            this.txt_21.Tag = "4";
            this.txt_21.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_21.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_21.WaterText = "";
            this.txt_21.WordWrap = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(233, 139);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 14);
            this.label20.TabIndex = 62;
            this.label20.Tag = "4";
            this.label20.Text = "ID 21：";
            // 
            // txt_20
            // 
            this.txt_20.BackColor = System.Drawing.Color.Transparent;
            this.txt_20.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_20.DownButtonIcon")));
            this.txt_20.Enabled = false;
            this.txt_20.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_20.IsPasswordChat = '\0';
            this.txt_20.IsSystemPasswordChar = false;
            this.txt_20.Lines = new string[0];
            this.txt_20.Location = new System.Drawing.Point(285, 103);
            this.txt_20.MaxLength = 32767;
            this.txt_20.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_20.Multiline = false;
            this.txt_20.Name = "txt_20";
            this.txt_20.ReadOnly = true;
            this.txt_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_20.ShowDownButton = false;
            this.txt_20.Size = new System.Drawing.Size(124, 24);
            this.txt_20.TabIndex = 61;
            this.txt_20.Tag = "3";
            this.txt_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_20.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_20.WaterText = "";
            this.txt_20.WordWrap = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(233, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 14);
            this.label21.TabIndex = 60;
            this.label21.Tag = "3";
            this.label21.Text = "ID 20：";
            // 
            // txt_19
            // 
            this.txt_19.BackColor = System.Drawing.Color.Transparent;
            this.txt_19.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_19.DownButtonIcon")));
            this.txt_19.Enabled = false;
            this.txt_19.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_19.IsPasswordChat = '\0';
            this.txt_19.IsSystemPasswordChar = false;
            this.txt_19.Lines = new string[0];
            this.txt_19.Location = new System.Drawing.Point(285, 72);
            this.txt_19.MaxLength = 32767;
            this.txt_19.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_19.Multiline = false;
            this.txt_19.Name = "txt_19";
            this.txt_19.ReadOnly = true;
            this.txt_19.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_19.ShowDownButton = false;
            this.txt_19.Size = new System.Drawing.Size(124, 24);
            this.txt_19.TabIndex = 59;
            this.txt_19.Tag = "2";
            this.txt_19.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_19.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_19.WaterText = "";
            this.txt_19.WordWrap = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(233, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 14);
            this.label22.TabIndex = 58;
            this.label22.Tag = "2";
            this.label22.Text = "ID 19：";
            // 
            // txt_18
            // 
            this.txt_18.BackColor = System.Drawing.Color.Transparent;
            this.txt_18.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_18.DownButtonIcon")));
            this.txt_18.Enabled = false;
            this.txt_18.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_18.IsPasswordChat = '\0';
            this.txt_18.IsSystemPasswordChar = false;
            this.txt_18.Lines = new string[0];
            this.txt_18.Location = new System.Drawing.Point(285, 41);
            this.txt_18.MaxLength = 32767;
            this.txt_18.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_18.Multiline = false;
            this.txt_18.Name = "txt_18";
            this.txt_18.ReadOnly = true;
            this.txt_18.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_18.ShowDownButton = false;
            this.txt_18.Size = new System.Drawing.Size(124, 24);
            this.txt_18.TabIndex = 57;
            this.txt_18.Tag = "1";
            this.txt_18.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_18.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_18.WaterText = "";
            this.txt_18.WordWrap = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(233, 46);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 14);
            this.label23.TabIndex = 56;
            this.label23.Tag = "1";
            this.label23.Text = "ID 18：";
            // 
            // txt_17
            // 
            this.txt_17.BackColor = System.Drawing.Color.Transparent;
            this.txt_17.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_17.DownButtonIcon")));
            this.txt_17.Enabled = false;
            this.txt_17.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_17.IsPasswordChat = '\0';
            this.txt_17.IsSystemPasswordChar = false;
            this.txt_17.Lines = new string[0];
            this.txt_17.Location = new System.Drawing.Point(285, 10);
            this.txt_17.MaxLength = 32767;
            this.txt_17.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_17.Multiline = false;
            this.txt_17.Name = "txt_17";
            this.txt_17.ReadOnly = true;
            this.txt_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_17.ShowDownButton = false;
            this.txt_17.Size = new System.Drawing.Size(124, 24);
            this.txt_17.TabIndex = 55;
            this.txt_17.Tag = "0";
            this.txt_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_17.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_17.WaterText = "";
            this.txt_17.WordWrap = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(233, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 14);
            this.label24.TabIndex = 54;
            this.label24.Tag = "0";
            this.label24.Text = "ID 17：";
            // 
            // txt_16
            // 
            this.txt_16.BackColor = System.Drawing.Color.Transparent;
            this.txt_16.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_16.DownButtonIcon")));
            this.txt_16.Enabled = false;
            this.txt_16.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_16.IsPasswordChat = '\0';
            this.txt_16.IsSystemPasswordChar = false;
            this.txt_16.Lines = new string[0];
            this.txt_16.Location = new System.Drawing.Point(62, 475);
            this.txt_16.MaxLength = 32767;
            this.txt_16.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_16.Multiline = false;
            this.txt_16.Name = "txt_16";
            this.txt_16.ReadOnly = true;
            this.txt_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_16.ShowDownButton = false;
            this.txt_16.Size = new System.Drawing.Size(124, 24);
            this.txt_16.TabIndex = 53;
            this.txt_16.Tag = "7";
            this.txt_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_16.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_16.WaterText = "";
            this.txt_16.WordWrap = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(10, 480);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 52;
            this.label1.Tag = "7";
            this.label1.Text = "ID 16：";
            // 
            // txt_15
            // 
            this.txt_15.BackColor = System.Drawing.Color.Transparent;
            this.txt_15.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_15.DownButtonIcon")));
            this.txt_15.Enabled = false;
            this.txt_15.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_15.IsPasswordChat = '\0';
            this.txt_15.IsSystemPasswordChar = false;
            this.txt_15.Lines = new string[0];
            this.txt_15.Location = new System.Drawing.Point(62, 444);
            this.txt_15.MaxLength = 32767;
            this.txt_15.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_15.Multiline = false;
            this.txt_15.Name = "txt_15";
            this.txt_15.ReadOnly = true;
            this.txt_15.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_15.ShowDownButton = false;
            this.txt_15.Size = new System.Drawing.Size(124, 24);
            this.txt_15.TabIndex = 51;
            this.txt_15.Tag = "6";
            this.txt_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_15.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_15.WaterText = "";
            this.txt_15.WordWrap = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(10, 449);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 50;
            this.label2.Tag = "6";
            this.label2.Text = "ID 15：";
            // 
            // txt_14
            // 
            this.txt_14.BackColor = System.Drawing.Color.Transparent;
            this.txt_14.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_14.DownButtonIcon")));
            this.txt_14.Enabled = false;
            this.txt_14.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_14.IsPasswordChat = '\0';
            this.txt_14.IsSystemPasswordChar = false;
            this.txt_14.Lines = new string[0];
            this.txt_14.Location = new System.Drawing.Point(62, 413);
            this.txt_14.MaxLength = 32767;
            this.txt_14.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_14.Multiline = false;
            this.txt_14.Name = "txt_14";
            this.txt_14.ReadOnly = true;
            this.txt_14.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_14.ShowDownButton = false;
            this.txt_14.Size = new System.Drawing.Size(124, 24);
            this.txt_14.TabIndex = 49;
            this.txt_14.Tag = "5";
            this.txt_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_14.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_14.WaterText = "";
            this.txt_14.WordWrap = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(10, 418);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 48;
            this.label3.Tag = "5";
            this.label3.Text = "ID 14：";
            // 
            // txt_13
            // 
            this.txt_13.BackColor = System.Drawing.Color.Transparent;
            this.txt_13.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_13.DownButtonIcon")));
            this.txt_13.Enabled = false;
            this.txt_13.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_13.IsPasswordChat = '\0';
            this.txt_13.IsSystemPasswordChar = false;
            this.txt_13.Lines = new string[0];
            this.txt_13.Location = new System.Drawing.Point(62, 382);
            this.txt_13.MaxLength = 32767;
            this.txt_13.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_13.Multiline = false;
            this.txt_13.Name = "txt_13";
            this.txt_13.ReadOnly = true;
            this.txt_13.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_13.ShowDownButton = false;
            this.txt_13.Size = new System.Drawing.Size(124, 24);
            this.txt_13.TabIndex = 47;
            this.txt_13.Tag = "4";
            this.txt_13.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_13.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_13.WaterText = "";
            this.txt_13.WordWrap = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(10, 387);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 14);
            this.label4.TabIndex = 46;
            this.label4.Tag = "4";
            this.label4.Text = "ID 13：";
            // 
            // txt_12
            // 
            this.txt_12.BackColor = System.Drawing.Color.Transparent;
            this.txt_12.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_12.DownButtonIcon")));
            this.txt_12.Enabled = false;
            this.txt_12.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_12.IsPasswordChat = '\0';
            this.txt_12.IsSystemPasswordChar = false;
            this.txt_12.Lines = new string[0];
            this.txt_12.Location = new System.Drawing.Point(62, 351);
            this.txt_12.MaxLength = 32767;
            this.txt_12.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_12.Multiline = false;
            this.txt_12.Name = "txt_12";
            this.txt_12.ReadOnly = true;
            this.txt_12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_12.ShowDownButton = false;
            this.txt_12.Size = new System.Drawing.Size(124, 24);
            this.txt_12.TabIndex = 45;
            this.txt_12.Tag = "3";
            this.txt_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_12.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_12.WaterText = "";
            this.txt_12.WordWrap = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(10, 356);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 44;
            this.label5.Tag = "3";
            this.label5.Text = "ID 12：";
            // 
            // txt_11
            // 
            this.txt_11.BackColor = System.Drawing.Color.Transparent;
            this.txt_11.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_11.DownButtonIcon")));
            this.txt_11.Enabled = false;
            this.txt_11.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_11.IsPasswordChat = '\0';
            this.txt_11.IsSystemPasswordChar = false;
            this.txt_11.Lines = new string[0];
            this.txt_11.Location = new System.Drawing.Point(62, 320);
            this.txt_11.MaxLength = 32767;
            this.txt_11.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_11.Multiline = false;
            this.txt_11.Name = "txt_11";
            this.txt_11.ReadOnly = true;
            this.txt_11.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_11.ShowDownButton = false;
            this.txt_11.Size = new System.Drawing.Size(124, 24);
            this.txt_11.TabIndex = 43;
            this.txt_11.Tag = "2";
            this.txt_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_11.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_11.WaterText = "";
            this.txt_11.WordWrap = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(10, 325);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 14);
            this.label6.TabIndex = 42;
            this.label6.Tag = "2";
            this.label6.Text = "ID 11：";
            // 
            // txt_10
            // 
            this.txt_10.BackColor = System.Drawing.Color.Transparent;
            this.txt_10.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_10.DownButtonIcon")));
            this.txt_10.Enabled = false;
            this.txt_10.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_10.IsPasswordChat = '\0';
            this.txt_10.IsSystemPasswordChar = false;
            this.txt_10.Lines = new string[0];
            this.txt_10.Location = new System.Drawing.Point(62, 289);
            this.txt_10.MaxLength = 32767;
            this.txt_10.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_10.Multiline = false;
            this.txt_10.Name = "txt_10";
            this.txt_10.ReadOnly = true;
            this.txt_10.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_10.ShowDownButton = false;
            this.txt_10.Size = new System.Drawing.Size(124, 24);
            this.txt_10.TabIndex = 41;
            this.txt_10.Tag = "1";
            this.txt_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_10.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_10.WaterText = "";
            this.txt_10.WordWrap = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(10, 294);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 14);
            this.label7.TabIndex = 40;
            this.label7.Tag = "1";
            this.label7.Text = "ID 10：";
            // 
            // txt_09
            // 
            this.txt_09.BackColor = System.Drawing.Color.Transparent;
            this.txt_09.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_09.DownButtonIcon")));
            this.txt_09.Enabled = false;
            this.txt_09.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_09.IsPasswordChat = '\0';
            this.txt_09.IsSystemPasswordChar = false;
            this.txt_09.Lines = new string[0];
            this.txt_09.Location = new System.Drawing.Point(62, 258);
            this.txt_09.MaxLength = 32767;
            this.txt_09.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_09.Multiline = false;
            this.txt_09.Name = "txt_09";
            this.txt_09.ReadOnly = true;
            this.txt_09.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_09.ShowDownButton = false;
            this.txt_09.Size = new System.Drawing.Size(124, 24);
            this.txt_09.TabIndex = 39;
            this.txt_09.Tag = "0";
            this.txt_09.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_09.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_09.WaterText = "";
            this.txt_09.WordWrap = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(10, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 14);
            this.label8.TabIndex = 38;
            this.label8.Tag = "0";
            this.label8.Text = "ID 09：";
            // 
            // txt_08
            // 
            this.txt_08.BackColor = System.Drawing.Color.Transparent;
            this.txt_08.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_08.DownButtonIcon")));
            this.txt_08.Enabled = false;
            this.txt_08.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_08.IsPasswordChat = '\0';
            this.txt_08.IsSystemPasswordChar = false;
            this.txt_08.Lines = new string[0];
            this.txt_08.Location = new System.Drawing.Point(62, 227);
            this.txt_08.MaxLength = 32767;
            this.txt_08.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_08.Multiline = false;
            this.txt_08.Name = "txt_08";
            this.txt_08.ReadOnly = true;
            this.txt_08.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_08.ShowDownButton = false;
            this.txt_08.Size = new System.Drawing.Size(124, 24);
            this.txt_08.TabIndex = 37;
            this.txt_08.Tag = "7";
            this.txt_08.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_08.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_08.WaterText = "";
            this.txt_08.WordWrap = true;
            // 
            // lbl_InH
            // 
            this.lbl_InH.AutoSize = true;
            this.lbl_InH.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InH.Location = new System.Drawing.Point(10, 232);
            this.lbl_InH.Name = "lbl_InH";
            this.lbl_InH.Size = new System.Drawing.Size(56, 14);
            this.lbl_InH.TabIndex = 36;
            this.lbl_InH.Tag = "7";
            this.lbl_InH.Text = "ID 08：";
            // 
            // txt_07
            // 
            this.txt_07.BackColor = System.Drawing.Color.Transparent;
            this.txt_07.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_07.DownButtonIcon")));
            this.txt_07.Enabled = false;
            this.txt_07.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_07.IsPasswordChat = '\0';
            this.txt_07.IsSystemPasswordChar = false;
            this.txt_07.Lines = new string[0];
            this.txt_07.Location = new System.Drawing.Point(62, 196);
            this.txt_07.MaxLength = 32767;
            this.txt_07.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_07.Multiline = false;
            this.txt_07.Name = "txt_07";
            this.txt_07.ReadOnly = true;
            this.txt_07.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_07.ShowDownButton = false;
            this.txt_07.Size = new System.Drawing.Size(124, 24);
            this.txt_07.TabIndex = 35;
            this.txt_07.Tag = "6";
            this.txt_07.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_07.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_07.WaterText = "";
            this.txt_07.WordWrap = true;
            // 
            // lbl_InG
            // 
            this.lbl_InG.AutoSize = true;
            this.lbl_InG.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InG.Location = new System.Drawing.Point(10, 201);
            this.lbl_InG.Name = "lbl_InG";
            this.lbl_InG.Size = new System.Drawing.Size(56, 14);
            this.lbl_InG.TabIndex = 34;
            this.lbl_InG.Tag = "6";
            this.lbl_InG.Text = "ID 07：";
            // 
            // txt_06
            // 
            this.txt_06.BackColor = System.Drawing.Color.Transparent;
            this.txt_06.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_06.DownButtonIcon")));
            this.txt_06.Enabled = false;
            this.txt_06.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_06.IsPasswordChat = '\0';
            this.txt_06.IsSystemPasswordChar = false;
            this.txt_06.Lines = new string[0];
            this.txt_06.Location = new System.Drawing.Point(62, 165);
            this.txt_06.MaxLength = 32767;
            this.txt_06.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_06.Multiline = false;
            this.txt_06.Name = "txt_06";
            this.txt_06.ReadOnly = true;
            this.txt_06.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_06.ShowDownButton = false;
            this.txt_06.Size = new System.Drawing.Size(124, 24);
            this.txt_06.TabIndex = 33;
            this.txt_06.Tag = "5";
            this.txt_06.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_06.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_06.WaterText = "";
            this.txt_06.WordWrap = true;
            // 
            // lbl_InF
            // 
            this.lbl_InF.AutoSize = true;
            this.lbl_InF.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InF.Location = new System.Drawing.Point(10, 170);
            this.lbl_InF.Name = "lbl_InF";
            this.lbl_InF.Size = new System.Drawing.Size(56, 14);
            this.lbl_InF.TabIndex = 32;
            this.lbl_InF.Tag = "5";
            this.lbl_InF.Text = "ID 06：";
            // 
            // txt_05
            // 
            this.txt_05.BackColor = System.Drawing.Color.Transparent;
            this.txt_05.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_05.DownButtonIcon")));
            this.txt_05.Enabled = false;
            this.txt_05.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_05.IsPasswordChat = '\0';
            this.txt_05.IsSystemPasswordChar = false;
            this.txt_05.Lines = new string[0];
            this.txt_05.Location = new System.Drawing.Point(62, 134);
            this.txt_05.MaxLength = 32767;
            this.txt_05.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_05.Multiline = false;
            this.txt_05.Name = "txt_05";
            this.txt_05.ReadOnly = true;
            this.txt_05.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_05.ShowDownButton = false;
            this.txt_05.Size = new System.Drawing.Size(124, 24);
            this.txt_05.TabIndex = 31;
            this.txt_05.Tag = "4";
            this.txt_05.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_05.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_05.WaterText = "";
            this.txt_05.WordWrap = true;
            // 
            // lbl_InE
            // 
            this.lbl_InE.AutoSize = true;
            this.lbl_InE.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InE.Location = new System.Drawing.Point(10, 139);
            this.lbl_InE.Name = "lbl_InE";
            this.lbl_InE.Size = new System.Drawing.Size(56, 14);
            this.lbl_InE.TabIndex = 30;
            this.lbl_InE.Tag = "4";
            this.lbl_InE.Text = "ID 05：";
            // 
            // txt_04
            // 
            this.txt_04.BackColor = System.Drawing.Color.Transparent;
            this.txt_04.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_04.DownButtonIcon")));
            this.txt_04.Enabled = false;
            this.txt_04.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_04.IsPasswordChat = '\0';
            this.txt_04.IsSystemPasswordChar = false;
            this.txt_04.Lines = new string[0];
            this.txt_04.Location = new System.Drawing.Point(62, 103);
            this.txt_04.MaxLength = 32767;
            this.txt_04.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_04.Multiline = false;
            this.txt_04.Name = "txt_04";
            this.txt_04.ReadOnly = true;
            this.txt_04.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_04.ShowDownButton = false;
            this.txt_04.Size = new System.Drawing.Size(124, 24);
            this.txt_04.TabIndex = 29;
            this.txt_04.Tag = "3";
            this.txt_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_04.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_04.WaterText = "";
            this.txt_04.WordWrap = true;
            // 
            // lbl_InD
            // 
            this.lbl_InD.AutoSize = true;
            this.lbl_InD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InD.Location = new System.Drawing.Point(10, 108);
            this.lbl_InD.Name = "lbl_InD";
            this.lbl_InD.Size = new System.Drawing.Size(56, 14);
            this.lbl_InD.TabIndex = 28;
            this.lbl_InD.Tag = "3";
            this.lbl_InD.Text = "ID 04：";
            // 
            // txt_03
            // 
            this.txt_03.BackColor = System.Drawing.Color.Transparent;
            this.txt_03.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_03.DownButtonIcon")));
            this.txt_03.Enabled = false;
            this.txt_03.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_03.IsPasswordChat = '\0';
            this.txt_03.IsSystemPasswordChar = false;
            this.txt_03.Lines = new string[0];
            this.txt_03.Location = new System.Drawing.Point(62, 72);
            this.txt_03.MaxLength = 32767;
            this.txt_03.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_03.Multiline = false;
            this.txt_03.Name = "txt_03";
            this.txt_03.ReadOnly = true;
            this.txt_03.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_03.ShowDownButton = false;
            this.txt_03.Size = new System.Drawing.Size(124, 24);
            this.txt_03.TabIndex = 27;
            this.txt_03.Tag = "2";
            this.txt_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_03.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_03.WaterText = "";
            this.txt_03.WordWrap = true;
            // 
            // lbl_InC
            // 
            this.lbl_InC.AutoSize = true;
            this.lbl_InC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InC.Location = new System.Drawing.Point(10, 77);
            this.lbl_InC.Name = "lbl_InC";
            this.lbl_InC.Size = new System.Drawing.Size(56, 14);
            this.lbl_InC.TabIndex = 26;
            this.lbl_InC.Tag = "2";
            this.lbl_InC.Text = "ID 03：";
            // 
            // txt_02
            // 
            this.txt_02.BackColor = System.Drawing.Color.Transparent;
            this.txt_02.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_02.DownButtonIcon")));
            this.txt_02.Enabled = false;
            this.txt_02.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_02.IsPasswordChat = '\0';
            this.txt_02.IsSystemPasswordChar = false;
            this.txt_02.Lines = new string[0];
            this.txt_02.Location = new System.Drawing.Point(62, 41);
            this.txt_02.MaxLength = 32767;
            this.txt_02.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_02.Multiline = false;
            this.txt_02.Name = "txt_02";
            this.txt_02.ReadOnly = true;
            this.txt_02.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_02.ShowDownButton = false;
            this.txt_02.Size = new System.Drawing.Size(124, 24);
            this.txt_02.TabIndex = 25;
            this.txt_02.Tag = "1";
            this.txt_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_02.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_02.WaterText = "";
            this.txt_02.WordWrap = true;
            // 
            // lbl_InB
            // 
            this.lbl_InB.AutoSize = true;
            this.lbl_InB.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InB.Location = new System.Drawing.Point(10, 46);
            this.lbl_InB.Name = "lbl_InB";
            this.lbl_InB.Size = new System.Drawing.Size(56, 14);
            this.lbl_InB.TabIndex = 24;
            this.lbl_InB.Tag = "1";
            this.lbl_InB.Text = "ID 02：";
            // 
            // txt_01
            // 
            this.txt_01.BackColor = System.Drawing.Color.Transparent;
            this.txt_01.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_01.DownButtonIcon")));
            this.txt_01.Enabled = false;
            this.txt_01.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_01.IsPasswordChat = '\0';
            this.txt_01.IsSystemPasswordChar = false;
            this.txt_01.Lines = new string[0];
            this.txt_01.Location = new System.Drawing.Point(62, 10);
            this.txt_01.MaxLength = 32767;
            this.txt_01.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_01.Multiline = false;
            this.txt_01.Name = "txt_01";
            this.txt_01.ReadOnly = true;
            this.txt_01.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_01.ShowDownButton = false;
            this.txt_01.Size = new System.Drawing.Size(124, 24);
            this.txt_01.TabIndex = 23;
            this.txt_01.Tag = "0";
            this.txt_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_01.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_01.WaterText = "";
            this.txt_01.WordWrap = true;
            // 
            // lbl_Id01
            // 
            this.lbl_Id01.AutoSize = true;
            this.lbl_Id01.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Id01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Id01.Location = new System.Drawing.Point(10, 15);
            this.lbl_Id01.Name = "lbl_Id01";
            this.lbl_Id01.Size = new System.Drawing.Size(56, 14);
            this.lbl_Id01.TabIndex = 22;
            this.lbl_Id01.Tag = "0";
            this.lbl_Id01.Text = "ID 01：";
            // 
            // btn_DefId
            // 
            this.btn_DefId.Location = new System.Drawing.Point(22, 550);
            this.btn_DefId.Name = "btn_DefId";
            this.btn_DefId.RoundStyle = AppControl.RoundStyle.None;
            this.btn_DefId.ShowNice = true;
            this.btn_DefId.Size = new System.Drawing.Size(121, 23);
            this.btn_DefId.TabIndex = 2;
            this.btn_DefId.Text = "Scan Defined ID's";
            this.btn_DefId.UseVisualStyleBackColor = true;
            this.btn_DefId.Click += new System.EventHandler(this.btn_DefId_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(296, 550);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(121, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_AllId
            // 
            this.btn_AllId.Location = new System.Drawing.Point(159, 550);
            this.btn_AllId.Name = "btn_AllId";
            this.btn_AllId.RoundStyle = AppControl.RoundStyle.None;
            this.btn_AllId.ShowNice = true;
            this.btn_AllId.Size = new System.Drawing.Size(121, 23);
            this.btn_AllId.TabIndex = 4;
            this.btn_AllId.Text = "Scan All ID's";
            this.btn_AllId.UseVisualStyleBackColor = true;
            this.btn_AllId.Visible = false;
            this.btn_AllId.Click += new System.EventHandler(this.btn_AllId_Click);
            // 
            // FrmScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(438, 592);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btn_AllId);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_DefId);
            this.Controls.Add(this.Gp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Scan";
            this.Gp.ResumeLayout(false);
            this.Gp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyGroupBox Gp;
        private AppControl.MyBaseButton btn_DefId;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyTextBox txt_32;
        private System.Windows.Forms.Label label9;
        private AppControl.MyTextBox txt_31;
        private System.Windows.Forms.Label label10;
        private AppControl.MyTextBox txt_30;
        private System.Windows.Forms.Label label11;
        private AppControl.MyTextBox txt_29;
        private System.Windows.Forms.Label label12;
        private AppControl.MyTextBox txt_28;
        private System.Windows.Forms.Label label13;
        private AppControl.MyTextBox txt_27;
        private System.Windows.Forms.Label label14;
        private AppControl.MyTextBox txt_26;
        private System.Windows.Forms.Label label15;
        private AppControl.MyTextBox txt_25;
        private System.Windows.Forms.Label label16;
        private AppControl.MyTextBox txt_24;
        private System.Windows.Forms.Label label17;
        private AppControl.MyTextBox txt_23;
        private System.Windows.Forms.Label label18;
        private AppControl.MyTextBox txt_22;
        private System.Windows.Forms.Label label19;
        private AppControl.MyTextBox txt_21;
        private System.Windows.Forms.Label label20;
        private AppControl.MyTextBox txt_20;
        private System.Windows.Forms.Label label21;
        private AppControl.MyTextBox txt_19;
        private System.Windows.Forms.Label label22;
        private AppControl.MyTextBox txt_18;
        private System.Windows.Forms.Label label23;
        private AppControl.MyTextBox txt_17;
        private System.Windows.Forms.Label label24;
        private AppControl.MyTextBox txt_16;
        private System.Windows.Forms.Label label1;
        private AppControl.MyTextBox txt_15;
        private System.Windows.Forms.Label label2;
        private AppControl.MyTextBox txt_14;
        private System.Windows.Forms.Label label3;
        private AppControl.MyTextBox txt_13;
        private System.Windows.Forms.Label label4;
        private AppControl.MyTextBox txt_12;
        private System.Windows.Forms.Label label5;
        private AppControl.MyTextBox txt_11;
        private System.Windows.Forms.Label label6;
        private AppControl.MyTextBox txt_10;
        private System.Windows.Forms.Label label7;
        private AppControl.MyTextBox txt_09;
        private System.Windows.Forms.Label label8;
        private AppControl.MyTextBox txt_08;
        private System.Windows.Forms.Label lbl_InH;
        private AppControl.MyTextBox txt_07;
        private System.Windows.Forms.Label lbl_InG;
        private AppControl.MyTextBox txt_06;
        private System.Windows.Forms.Label lbl_InF;
        private AppControl.MyTextBox txt_05;
        private System.Windows.Forms.Label lbl_InE;
        private AppControl.MyTextBox txt_04;
        private System.Windows.Forms.Label lbl_InD;
        private AppControl.MyTextBox txt_03;
        private System.Windows.Forms.Label lbl_InC;
        private AppControl.MyTextBox txt_02;
        private System.Windows.Forms.Label lbl_InB;
        private AppControl.MyTextBox txt_01;
        private System.Windows.Forms.Label lbl_Id01;
        private AppControl.MyBaseButton btn_AllId;
    }
}
