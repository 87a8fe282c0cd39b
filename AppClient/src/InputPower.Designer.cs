namespace AppHelper
{
    partial class InputPower
    {
        private AppControl.MyLable btn_InputMode;
        private AppClient.ValueButton LINE;
        private AppClient.ValueButton MIC;
        private AppControl.MyComboBox cboMicGain;
        private AppClient.ValueButton btn_Power;
        private AppClient.ValueButton btn_FeedBack;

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
            this.btn_InputMode = new AppControl.MyLable();
            this.LINE = new AppClient.ValueButton();
            this.MIC = new AppClient.ValueButton();
            this.cboMicGain = new AppControl.MyComboBox();
            this.btn_Power = new AppClient.ValueButton();
            this.btn_FeedBack = new AppClient.ValueButton();
            ((System.ComponentModel.ISupportInitialize)(this.LINE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FeedBack)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_InputMode
            // 
            this.btn_InputMode.BackColor = System.Drawing.Color.White;
            this.btn_InputMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_InputMode.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_InputMode.Location = new System.Drawing.Point(18, 4);
            this.btn_InputMode.Margin = new System.Windows.Forms.Padding(0);
            this.btn_InputMode.Name = "btn_InputMode";
            this.btn_InputMode.Size = new System.Drawing.Size(59, 19);
            this.btn_InputMode.TabIndex = 0;
            this.btn_InputMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LINE
            // 
            this.LINE.BackColor = System.Drawing.Color.Transparent;
            this.LINE.Location = new System.Drawing.Point(3, 31);
            this.LINE.Name = "LINE";
            this.LINE.NormalHoverImage = global::AppClient.Properties.Resources.btn_Line_NormalHoverImage;
            this.LINE.NormalImage = global::AppClient.Properties.Resources.btn_Line_NormalImage;
            this.LINE.SelectedImage = global::AppClient.Properties.Resources.btn_Line_SelectedImage;
            this.LINE.SelectHoverImage = global::AppClient.Properties.Resources.btn_Line_SelectHoverImage;
            this.LINE.Size = new System.Drawing.Size(44, 19);
            this.LINE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LINE.TabIndex = 1;
            this.LINE.TabStop = false;
            this.LINE.Click += new System.EventHandler(this.LINE_Click);
            // 
            // MIC
            // 
            this.MIC.BackColor = System.Drawing.Color.Transparent;
            this.MIC.Location = new System.Drawing.Point(47, 31);
            this.MIC.Name = "MIC";
            this.MIC.NormalHoverImage = global::AppClient.Properties.Resources.btn_Mic_NormalHoverImage;
            this.MIC.NormalImage = global::AppClient.Properties.Resources.btn_Mic_NormalImage;
            this.MIC.SelectedImage = global::AppClient.Properties.Resources.btn_Mic_SelectedImage;
            this.MIC.SelectHoverImage = global::AppClient.Properties.Resources.btn_Mic_SelectHoverImage;
            this.MIC.Size = new System.Drawing.Size(44, 19);
            this.MIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MIC.TabIndex = 2;
            this.MIC.TabStop = false;
            this.MIC.Click += new System.EventHandler(this.MIC_Click);
            // 
            // cboMicGain
            // 
            this.cboMicGain.BackColor = System.Drawing.Color.Transparent;
            this.cboMicGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMicGain.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.cboMicGain.ItemHeight = 21;
            this.cboMicGain.Items = null;
            this.cboMicGain.ItemWidth = 54;
            this.cboMicGain.Lines = new string[0];
            this.cboMicGain.Location = new System.Drawing.Point(20, 58);
            this.cboMicGain.MaxLength = 10;
            this.cboMicGain.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboMicGain.Name = "cboMicGain";
            this.cboMicGain.ReadOnly = true;
            this.cboMicGain.SelectedIndex = -1;
            this.cboMicGain.Size = new System.Drawing.Size(54, 24);
            this.cboMicGain.TabIndex = 3;
            this.cboMicGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboMicGain.WaterColor = System.Drawing.Color.DarkGray;
            this.cboMicGain.WaterText = "";
            this.cboMicGain.SelectIdChanged += new System.EventHandler(this.cboMicGain_SelectIdChanged);
            // 
            // btn_Power
            // 
            this.btn_Power.BackColor = System.Drawing.Color.Transparent;
            this.btn_Power.Location = new System.Drawing.Point(20, 90);
            this.btn_Power.MouseDownSelect = true;
            this.btn_Power.Name = "btn_Power";
            this.btn_Power.NormalHoverImage = global::AppClient.Properties.Resources.btn_Power_NormalHoverImage;
            this.btn_Power.NormalImage = global::AppClient.Properties.Resources.btn_Power_NormalImage;
            this.btn_Power.SelectedImage = global::AppClient.Properties.Resources.btn_Power_SelectedImage;
            this.btn_Power.SelectHoverImage = global::AppClient.Properties.Resources.btn_Power_SelectHoverImage;
            this.btn_Power.Size = new System.Drawing.Size(54, 19);
            this.btn_Power.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Power.TabIndex = 4;
            this.btn_Power.TabStop = false;
            this.btn_Power.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Power_MouseDown);
            // 
            // btn_FeedBack
            // 
            this.btn_FeedBack.BackColor = System.Drawing.Color.White;
            this.btn_FeedBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_FeedBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FeedBack.FontColor = System.Drawing.Color.Black;
            this.btn_FeedBack.Location = new System.Drawing.Point(20, 117);
            this.btn_FeedBack.Name = "btn_FeedBack";
            this.btn_FeedBack.Size = new System.Drawing.Size(54, 19);
            this.btn_FeedBack.TabIndex = 5;
            this.btn_FeedBack.TabStop = false;
            this.btn_FeedBack.Text = "OFF";
            this.btn_FeedBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_FeedBack_MouseDown);
            // 
            // InputPower
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btn_InputMode);
            this.Controls.Add(this.LINE);
            this.Controls.Add(this.MIC);
            this.Controls.Add(this.cboMicGain);
            this.Controls.Add(this.btn_Power);
            this.Controls.Add(this.btn_FeedBack);
            this.Name = "InputPower";
            this.Size = new System.Drawing.Size(95, 177);
            ((System.ComponentModel.ISupportInitialize)(this.LINE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FeedBack)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
