namespace AppClient
{
    partial class FrmPortSelect
    {
        private AppControl.MyLable lbl_Type;
        private AppControl.MyComboBox cob_Type;
        private AppControl.MyLable lbl_IP;
        private System.Windows.Forms.TextBox txt_IP;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Cancel;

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
            this.lbl_Type = new AppControl.MyLable();
            this.cob_Type = new AppControl.MyComboBox();
            this.lbl_IP = new AppControl.MyLable();
            this.txt_IP = new System.Windows.Forms.TextBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Cancel = new AppControl.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Type
            // 
            this.lbl_Type.Location = new System.Drawing.Point(46, 14);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(71, 12);
            this.lbl_Type.TabIndex = 4;
            this.lbl_Type.Text = "Port Type";
            this.lbl_Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Type.TextStyle = AppControl.TextStyle.Normal;
            // 
            // cob_Type
            // 
            this.cob_Type.BackColor = System.Drawing.Color.Transparent;
            this.cob_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Type.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.cob_Type.ItemHeight = 21;
            this.cob_Type.Items = new string[] {
        "COM",
        "USB",
        "UDP",
        "TCP"};
            this.cob_Type.ItemWidth = 172;
            this.cob_Type.Lines = new string[0];
            this.cob_Type.Location = new System.Drawing.Point(121, 8);
            this.cob_Type.MaxLength = 32767;
            this.cob_Type.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Type.Name = "cob_Type";
            this.cob_Type.ReadOnly = true;
            this.cob_Type.SelectedIndex = -1;
            this.cob_Type.Size = new System.Drawing.Size(172, 24);
            this.cob_Type.TabIndex = 5;
            this.cob_Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Type.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Type.WaterText = "";
            this.cob_Type.SelectIdChanged += new System.EventHandler(this.cob_Type_SelectIdChanged);
            // 
            // lbl_IP
            // 
            this.lbl_IP.Location = new System.Drawing.Point(46, 141);
            this.lbl_IP.Name = "lbl_IP";
            this.lbl_IP.Size = new System.Drawing.Size(71, 12);
            this.lbl_IP.TabIndex = 6;
            this.lbl_IP.Text = "IP Address";
            this.lbl_IP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_IP.TextStyle = AppControl.TextStyle.Normal;
            // 
            // txt_IP
            // 
            this.txt_IP.Location = new System.Drawing.Point(121, 136);
            this.txt_IP.MaxLength = 15;
            this.txt_IP.Name = "txt_IP";
            this.txt_IP.Size = new System.Drawing.Size(172, 21);
            this.txt_IP.TabIndex = 7;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(121, 180);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 8;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(218, 180);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Cancel.ShowNice = true;
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmPortSelect
            // 
            this.ClientSize = new System.Drawing.Size(330, 222);
            this.Controls.Add(this.lbl_Type);
            this.Controls.Add(this.cob_Type);
            this.Controls.Add(this.lbl_IP);
            this.Controls.Add(this.txt_IP);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.Name = "FrmPortSelect";
            this.Text = "Port Select";
            this.Load += new System.EventHandler(this.FrmPortSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
