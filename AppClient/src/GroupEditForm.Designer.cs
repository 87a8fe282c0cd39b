namespace AppClient
{
    partial class GroupEditForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEditForm));
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.tv_Input = new System.Windows.Forms.TreeView();
            this.pnl = new AppControl.MyPanel();
            this.rbtAsync = new AppControl.MyRadioButton();
            this.rbtSync = new AppControl.MyRadioButton();
            this.com_MainDev = new AppControl.MyComboBox();
            this.lblLinkMode = new System.Windows.Forms.Label();
            this.lbl_MainDev = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.txt_TitName = new AppControl.MyTextBox();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.myPanel1 = new AppControl.MyPanel();
            this.tv_Output = new System.Windows.Forms.TreeView();
            this.myPanel2 = new AppControl.MyPanel();
            this.lal_output = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myPanel4 = new AppControl.MyPanel();
            this.myPanel3 = new AppControl.MyPanel();
            this.lal_input = new System.Windows.Forms.Label();
            this.cbxSync = new System.Windows.Forms.CheckBox();
            this.pnl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.myPanel4.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "normal.png");
            this.img.Images.SetKeyName(1, "move.png");
            // 
            // tv_Input
            // 
            this.tv_Input.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Input.CheckBoxes = true;
            this.tv_Input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Input.Location = new System.Drawing.Point(3, 3);
            this.tv_Input.Name = "tv_Input";
            this.tv_Input.Size = new System.Drawing.Size(203, 397);
            this.tv_Input.TabIndex = 0;
            this.tv_Input.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_Input_AfterCheck);
            this.tv_Input.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.cbxSync);
            this.pnl.Controls.Add(this.rbtAsync);
            this.pnl.Controls.Add(this.rbtSync);
            this.pnl.Controls.Add(this.com_MainDev);
            this.pnl.Controls.Add(this.lblLinkMode);
            this.pnl.Controls.Add(this.lbl_MainDev);
            this.pnl.Controls.Add(this.lbl_Title);
            this.pnl.Controls.Add(this.txt_TitName);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(420, 118);
            this.pnl.TabIndex = 2;
            // 
            // rbtAsync
            // 
            this.rbtAsync.AutoSize = true;
            this.rbtAsync.BackColor = System.Drawing.Color.Transparent;
            this.rbtAsync.Location = new System.Drawing.Point(170, 67);
            this.rbtAsync.Name = "rbtAsync";
            this.rbtAsync.Size = new System.Drawing.Size(53, 16);
            this.rbtAsync.TabIndex = 6;
            this.rbtAsync.TabStop = true;
            this.rbtAsync.Text = "Async";
            this.rbtAsync.UseVisualStyleBackColor = false;
            this.rbtAsync.CheckedChanged += new System.EventHandler(this.rbtAsync_CheckedChanged);
            // 
            // rbtSync
            // 
            this.rbtSync.AutoSize = true;
            this.rbtSync.BackColor = System.Drawing.Color.Transparent;
            this.rbtSync.Location = new System.Drawing.Point(105, 67);
            this.rbtSync.Name = "rbtSync";
            this.rbtSync.Size = new System.Drawing.Size(47, 16);
            this.rbtSync.TabIndex = 5;
            this.rbtSync.TabStop = true;
            this.rbtSync.Text = "Sync";
            this.rbtSync.UseVisualStyleBackColor = false;
            // 
            // com_MainDev
            // 
            this.com_MainDev.BackColor = System.Drawing.Color.Transparent;
            this.com_MainDev.BorderImage = ((System.Drawing.Image)(resources.GetObject("com_MainDev.BorderImage")));
            this.com_MainDev.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("com_MainDev.DownButtonHoverIcon")));
            this.com_MainDev.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("com_MainDev.DownButtonIcon")));
            this.com_MainDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_MainDev.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.com_MainDev.ItemHeight = 21;
            this.com_MainDev.Items = null;
            this.com_MainDev.ItemWidth = 172;
            this.com_MainDev.Lines = new string[0];
            this.com_MainDev.Location = new System.Drawing.Point(105, 35);
            this.com_MainDev.MaxLength = 32767;
            this.com_MainDev.MinimumSize = new System.Drawing.Size(20, 24);
            this.com_MainDev.Name = "com_MainDev";
            this.com_MainDev.ReadOnly = true;
            this.com_MainDev.SelectedIndex = 0;
            this.com_MainDev.Size = new System.Drawing.Size(308, 24);
            this.com_MainDev.TabIndex = 3;
            this.com_MainDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.com_MainDev.WaterColor = System.Drawing.Color.DarkGray;
            this.com_MainDev.WaterText = "";
            // 
            // lblLinkMode
            // 
            this.lblLinkMode.Location = new System.Drawing.Point(27, 63);
            this.lblLinkMode.Name = "lblLinkMode";
            this.lblLinkMode.Size = new System.Drawing.Size(72, 24);
            this.lblLinkMode.TabIndex = 4;
            this.lblLinkMode.Text = "LinkMode:";
            this.lblLinkMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MainDev
            // 
            this.lbl_MainDev.Location = new System.Drawing.Point(27, 35);
            this.lbl_MainDev.Name = "lbl_MainDev";
            this.lbl_MainDev.Size = new System.Drawing.Size(72, 24);
            this.lbl_MainDev.TabIndex = 2;
            this.lbl_MainDev.Text = "MainDevice:";
            this.lbl_MainDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Location = new System.Drawing.Point(27, 7);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(72, 24);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "TitleName:";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TitName
            // 
            this.txt_TitName.BackColor = System.Drawing.Color.Transparent;
            this.txt_TitName.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_TitName.BorderImage")));
            this.txt_TitName.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_TitName.DownButtonIcon")));
            this.txt_TitName.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.String;
            this.txt_TitName.IsPasswordChat = '\0';
            this.txt_TitName.IsSystemPasswordChar = false;
            this.txt_TitName.Lines = new string[0];
            this.txt_TitName.Location = new System.Drawing.Point(105, 7);
            this.txt_TitName.MaxLength = 20;
            this.txt_TitName.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_TitName.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_TitName.MouseMoveImage")));
            this.txt_TitName.Multiline = false;
            this.txt_TitName.Name = "txt_TitName";
            this.txt_TitName.ReadOnly = false;
            this.txt_TitName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_TitName.ShowDownButton = false;
            this.txt_TitName.Size = new System.Drawing.Size(308, 24);
            this.txt_TitName.TabIndex = 1;
            this.txt_TitName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_TitName.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_TitName.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_TitName.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_TitName.WaterText = "";
            this.txt_TitName.WordWrap = true;
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btn_Close.Location = new System.Drawing.Point(243, 580);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btn_Ok.Location = new System.Drawing.Point(118, 580);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(8, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 432);
            this.panel1.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.myPanel1);
            this.panel3.Controls.Add(this.myPanel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(210, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 432);
            this.panel3.TabIndex = 17;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.tv_Output);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 28);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(210, 404);
            this.myPanel1.TabIndex = 17;
            // 
            // tv_Output
            // 
            this.tv_Output.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Output.CheckBoxes = true;
            this.tv_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Output.Location = new System.Drawing.Point(3, 3);
            this.tv_Output.Name = "tv_Output";
            this.tv_Output.Size = new System.Drawing.Size(203, 397);
            this.tv_Output.TabIndex = 0;
            this.tv_Output.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_Input_AfterCheck);
            this.tv_Output.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.lal_output);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(210, 28);
            this.myPanel2.TabIndex = 16;
            // 
            // lal_output
            // 
            this.lal_output.BackColor = System.Drawing.SystemColors.Control;
            this.lal_output.Dock = System.Windows.Forms.DockStyle.Top;
            this.lal_output.Location = new System.Drawing.Point(3, 3);
            this.lal_output.Name = "lal_output";
            this.lal_output.Size = new System.Drawing.Size(203, 22);
            this.lal_output.TabIndex = 0;
            this.lal_output.Text = "输出";
            this.lal_output.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myPanel4);
            this.panel2.Controls.Add(this.myPanel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 432);
            this.panel2.TabIndex = 16;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel4.Controls.Add(this.tv_Input);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel4.Location = new System.Drawing.Point(0, 28);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel4.Size = new System.Drawing.Size(210, 404);
            this.myPanel4.TabIndex = 17;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.lal_input);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(210, 28);
            this.myPanel3.TabIndex = 16;
            // 
            // lal_input
            // 
            this.lal_input.BackColor = System.Drawing.SystemColors.Control;
            this.lal_input.Dock = System.Windows.Forms.DockStyle.Top;
            this.lal_input.Location = new System.Drawing.Point(3, 3);
            this.lal_input.Name = "lal_input";
            this.lal_input.Size = new System.Drawing.Size(203, 22);
            this.lal_input.TabIndex = 0;
            this.lal_input.Text = "输入";
            this.lal_input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxSync
            // 
            this.cbxSync.AutoSize = true;
            this.cbxSync.Checked = true;
            this.cbxSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSync.Location = new System.Drawing.Point(107, 91);
            this.cbxSync.Name = "cbxSync";
            this.cbxSync.Size = new System.Drawing.Size(192, 16);
            this.cbxSync.TabIndex = 7;
            this.cbxSync.Text = "Synchronous main device data";
            this.cbxSync.UseVisualStyleBackColor = true;
            // 
            // GroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(436, 623);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GroupEditForm";
            this.Load += new System.EventHandler(this.GroupEditForm_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList img;
        private AppControl.MyBaseButton btn_Ok;
        private System.Windows.Forms.Label lbl_Title;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyPanel pnl;
        private System.Windows.Forms.Label lbl_MainDev;
        private AppControl.MyTextBox txt_TitName;
        private AppControl.MyComboBox com_MainDev;
        private System.Windows.Forms.TreeView tv_Input;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private AppControl.MyPanel myPanel1;
        private System.Windows.Forms.TreeView tv_Output;
        private AppControl.MyPanel myPanel2;
        private System.Windows.Forms.Label lal_output;
        private System.Windows.Forms.Panel panel2;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyPanel myPanel3;
        private System.Windows.Forms.Label lal_input;
        private AppControl.MyRadioButton rbtAsync;
        private AppControl.MyRadioButton rbtSync;
        private System.Windows.Forms.Label lblLinkMode;
        private System.Windows.Forms.CheckBox cbxSync;
    }
}
