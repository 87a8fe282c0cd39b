namespace AppClient
{
    partial class FrmPortSelecta
    {
        protected AppControl.MyComboBox cob_Rate;
        private AppControl.MyLable myLable2;
        protected AppControl.MyComboBox cob_Port;
        private AppControl.MyLable myLable1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPortSelecta));
            this.cob_Rate = new AppControl.MyComboBox();
            this.myLable2 = new AppControl.MyLable();
            this.cob_Port = new AppControl.MyComboBox();
            this.myLable1 = new AppControl.MyLable();
            this.SuspendLayout();
            // 
            // cob_Rate
            // 
            this.cob_Rate.BackColor = System.Drawing.Color.Transparent;
            this.cob_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Rate.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.cob_Rate.ItemHeight = 21;
            this.cob_Rate.Items = new string[] {
        "9600  bps",
        "19200 bps",
        "38400 bps",
        "57600 bps",
        "115200 bps"};
            this.cob_Rate.ItemWidth = 172;
            this.cob_Rate.Lines = new string[0];
            this.cob_Rate.Location = new System.Drawing.Point(121, 90);
            this.cob_Rate.MaxLength = 32767;
            this.cob_Rate.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Rate.Name = "cob_Rate";
            this.cob_Rate.ReadOnly = true;
            this.cob_Rate.SelectedIndex = -1;
            this.cob_Rate.Size = new System.Drawing.Size(172, 24);
            this.cob_Rate.TabIndex = 3;
            this.cob_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Rate.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Rate.WaterText = "";
            // 
            // myLable2
            // 
            this.myLable2.Location = new System.Drawing.Point(46, 96);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(71, 12);
            this.myLable2.TabIndex = 2;
            this.myLable2.Text = "Baud Rate";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // cob_Port
            // 
            this.cob_Port.BackColor = System.Drawing.Color.Transparent;
            this.cob_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Port.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.cob_Port.ItemHeight = 21;
            this.cob_Port.Items = null;
            this.cob_Port.ItemWidth = 172;
            this.cob_Port.Lines = new string[0];
            this.cob_Port.Location = new System.Drawing.Point(121, 45);
            this.cob_Port.MaxLength = 32767;
            this.cob_Port.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Port.Name = "cob_Port";
            this.cob_Port.ReadOnly = true;
            this.cob_Port.SelectedIndex = -1;
            this.cob_Port.Size = new System.Drawing.Size(172, 24);
            this.cob_Port.TabIndex = 1;
            this.cob_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Port.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Port.WaterText = "";
            // 
            // myLable1
            // 
            this.myLable1.Location = new System.Drawing.Point(46, 51);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(71, 12);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "Serial Port";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // FrmPortSelecta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(330, 159);
            this.Controls.Add(this.cob_Rate);
            this.Controls.Add(this.myLable2);
            this.Controls.Add(this.myLable1);
            this.Controls.Add(this.cob_Port);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPortSelecta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please select a serial port";
            this.Load += new System.EventHandler(this.FrmPortSelecta_Load);
            this.ResumeLayout(false);
        }
    }
}
