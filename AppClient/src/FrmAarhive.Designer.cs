namespace AppClient
{
    partial class FrmAarhive
    {
        private AppControl.MyPanel pnl;
        private System.Windows.Forms.ListView lv;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private AppControl.MyLable lblName;
        private AppControl.MyTextBox txt_name;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Recall;
        private AppControl.MyBaseButton btn_Delete;
        private AppControl.MyBaseButton btn_Boot;
        private AppControl.MyBaseButton btn_Clear;
        private AppControl.MyBaseButton btn_ReadAll;
        private AppControl.MyBaseButton btn_Close;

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
            this.pnl = new AppControl.MyPanel();
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblName = new AppControl.MyLable();
            this.txt_name = new AppControl.MyTextBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Recall = new AppControl.MyBaseButton();
            this.btn_Delete = new AppControl.MyBaseButton();
            this.btn_Boot = new AppControl.MyBaseButton();
            this.btn_Clear = new AppControl.MyBaseButton();
            this.btn_ReadAll = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FingerFlat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.lv);
            this.pnl.Controls.Add(this.lblName);
            this.pnl.Controls.Add(this.txt_name);
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.btn_Recall);
            this.pnl.Controls.Add(this.btn_Delete);
            this.pnl.Controls.Add(this.btn_Boot);
            this.pnl.Controls.Add(this.btn_Clear);
            this.pnl.Controls.Add(this.btn_ReadAll);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Location = new System.Drawing.Point(21, 39);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(598, 462);
            this.pnl.TabIndex = 0;
            // 
            // lv
            // 
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv.FullRowSelect = true;
            this.lv.HideSelection = false;
            this.lv.Location = new System.Drawing.Point(16, 16);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(566, 320);
            this.lv.TabIndex = 0;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 320;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "State";
            this.columnHeader3.Width = 160;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 354);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(71, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Preset Name";
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.Transparent;
            this.txt_name.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.txt_name.IsPasswordChat = '\0';
            this.txt_name.IsSystemPasswordChar = false;
            this.txt_name.Lines = new string[0];
            this.txt_name.Location = new System.Drawing.Point(97, 348);
            this.txt_name.MaxLength = 20;
            this.txt_name.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_name.Multiline = false;
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = false;
            this.txt_name.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_name.ShowDownButton = false;
            this.txt_name.Size = new System.Drawing.Size(240, 24);
            this.txt_name.TabIndex = 2;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_name.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_name.WaterText = "";
            this.txt_name.WordWrap = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(16, 388);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "Store";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Recall
            // 
            this.btn_Recall.Location = new System.Drawing.Point(97, 388);
            this.btn_Recall.Name = "btn_Recall";
            this.btn_Recall.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Recall.ShowNice = true;
            this.btn_Recall.Size = new System.Drawing.Size(75, 23);
            this.btn_Recall.TabIndex = 4;
            this.btn_Recall.Text = "Recall";
            this.btn_Recall.UseVisualStyleBackColor = true;
            this.btn_Recall.Click += new System.EventHandler(this.btn_Recall_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(178, 388);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Delete.ShowNice = true;
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Boot
            // 
            this.btn_Boot.Location = new System.Drawing.Point(259, 388);
            this.btn_Boot.Name = "btn_Boot";
            this.btn_Boot.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Boot.ShowNice = true;
            this.btn_Boot.Size = new System.Drawing.Size(75, 23);
            this.btn_Boot.TabIndex = 6;
            this.btn_Boot.Text = "Boot";
            this.btn_Boot.UseVisualStyleBackColor = true;
            this.btn_Boot.Click += new System.EventHandler(this.btn_Boot_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(340, 388);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Clear.ShowNice = true;
            this.btn_Clear.Size = new System.Drawing.Size(75, 23);
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "Clear All";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_ReadAll
            // 
            this.btn_ReadAll.Location = new System.Drawing.Point(421, 388);
            this.btn_ReadAll.Name = "btn_ReadAll";
            this.btn_ReadAll.RoundStyle = AppControl.RoundStyle.None;
            this.btn_ReadAll.ShowNice = true;
            this.btn_ReadAll.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAll.TabIndex = 8;
            this.btn_ReadAll.Text = "Read All";
            this.btn_ReadAll.UseVisualStyleBackColor = true;
            this.btn_ReadAll.Click += new System.EventHandler(this.btn_ReadAll_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(507, 424);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmAarhive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(640, 522);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAarhive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Memory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAarhive_FormClosing);
            this.Load += new System.EventHandler(this.FrmAarhive_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
