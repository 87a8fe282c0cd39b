namespace AppClient
{
    partial class FrmSetComPara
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetComPara));
            this.pnl = new AppControl.MyPanel();
            this.cboBaudrate = new AppControl.MyComboBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.lblBaudrate = new AppControl.MyLable();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Bottom_Right;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.cboBaudrate);
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.lblBaudrate);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Location = new System.Drawing.Point(22, 42);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(311, 93);
            this.pnl.TabIndex = 0;
            // 
            // cboBaudrate
            // 
            this.cboBaudrate.BackColor = System.Drawing.Color.Transparent;
            this.cboBaudrate.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboBaudrate.BorderImage")));
            this.cboBaudrate.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboBaudrate.DownButtonHoverIcon")));
            this.cboBaudrate.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboBaudrate.DownButtonIcon")));
            this.cboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudrate.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.cboBaudrate.ItemHeight = 21;
            this.cboBaudrate.Items = new string[] {
        "2400 bps",
        "4800 bps",
        "9600 bps",
        "19200 bps",
        "38400 bps",
        "57600 bps",
        "115200 bps"};
            this.cboBaudrate.ItemWidth = 118;
            this.cboBaudrate.Lines = new string[0];
            this.cboBaudrate.Location = new System.Drawing.Point(89, 14);
            this.cboBaudrate.MaxLength = 32767;
            this.cboBaudrate.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboBaudrate.Name = "cboBaudrate";
            this.cboBaudrate.ReadOnly = true;
            this.cboBaudrate.SelectedIndex = -1;
            this.cboBaudrate.Size = new System.Drawing.Size(183, 24);
            this.cboBaudrate.TabIndex = 1;
            this.cboBaudrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboBaudrate.WaterColor = System.Drawing.Color.DarkGray;
            this.cboBaudrate.WaterText = "";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(89, 53);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(17, 20);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(71, 12);
            this.lblBaudrate.TabIndex = 0;
            this.lblBaudrate.Text = "Baud Rate：";
            this.lblBaudrate.TextStyle = AppControl.TextStyle.Normal;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(197, 53);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmSetComPara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(354, 159);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetComPara";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSetComPara";
            this.Load += new System.EventHandler(this.FrmSetComPara_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
