namespace AppClient
{
    partial class FrmInputMode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInputMode));
            this.pnl = new AppControl.MyPanel();
            this.pnl_Noise = new AppControl.MyPanel();
            this.SINE_WAVE = new AppControl.MySineNoise();
            this.WHITE_NOISE = new AppControl.MyNoiseControl();
            this.PINK_NOISE = new AppControl.MyNoiseControl();
            this.tm = new AppControl.MyTimer();
            this.myPanel1 = new AppControl.MyPanel();
            this.myComboBox1 = new AppControl.MyComboBox();
            this.lblDevice = new AppControl.MyLable();
            this.pnl_Noise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(8, 55);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(714, 349);
            this.pnl.TabIndex = 4;
            // 
            // pnl_Noise
            // 
            this.pnl_Noise.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl_Noise.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Noise.Controls.Add(this.SINE_WAVE);
            this.pnl_Noise.Controls.Add(this.WHITE_NOISE);
            this.pnl_Noise.Controls.Add(this.PINK_NOISE);
            this.pnl_Noise.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Noise.Location = new System.Drawing.Point(8, 404);
            this.pnl_Noise.MouseWheelScroll = true;
            this.pnl_Noise.Name = "pnl_Noise";
            this.pnl_Noise.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Noise.Size = new System.Drawing.Size(714, 112);
            this.pnl_Noise.TabIndex = 5;
            // 
            // SINE_WAVE
            // 
            this.SINE_WAVE.BackColor = System.Drawing.Color.Transparent;
            this.SINE_WAVE.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.SINE_WAVE.FreqMaxValue = 22000F;
            this.SINE_WAVE.FreqMinValue = 20F;
            this.SINE_WAVE.FreqSmallChange = 1F;
            this.SINE_WAVE.FreqTickFrequency = 5;
            this.SINE_WAVE.FreqValue = 1000F;
            this.SINE_WAVE.GainMaxValue = 6F;
            this.SINE_WAVE.GainMinValue = -40F;
            this.SINE_WAVE.GainSmallChange = 0.1F;
            this.SINE_WAVE.GainTickFrequency = 5;
            this.SINE_WAVE.GainValue = -15F;
            this.SINE_WAVE.Location = new System.Drawing.Point(4, 12);
            this.SINE_WAVE.Name = "SINE_WAVE";
            this.SINE_WAVE.OnOff = ((byte)(1));
            this.SINE_WAVE.ShowUpDown = true;
            this.SINE_WAVE.Size = new System.Drawing.Size(331, 93);
            this.SINE_WAVE.TabIndex = 3;
            this.SINE_WAVE.TitilText = "SINE WAVE";
            this.SINE_WAVE.PowerChanged += new System.EventHandler(this.SINE_WAVE_PowerChanged);
            this.SINE_WAVE.ValueChanged += new System.EventHandler(this.SINE_WAVE_ValueChanged);
            this.SINE_WAVE.UpDowClick += new System.EventHandler(this.SINE_WAVE_UpDowClick);
            this.SINE_WAVE.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.SINE_WAVE_BarMouseUp);
            // 
            // WHITE_NOISE
            // 
            this.WHITE_NOISE.BackColor = System.Drawing.Color.Transparent;
            this.WHITE_NOISE.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.WHITE_NOISE.GainMaxValue = 6F;
            this.WHITE_NOISE.GainMinValue = -40F;
            this.WHITE_NOISE.GainSmallChange = 0.1F;
            this.WHITE_NOISE.GainTickFrequency = 5;
            this.WHITE_NOISE.GainValue = -15F;
            this.WHITE_NOISE.Location = new System.Drawing.Point(521, 12);
            this.WHITE_NOISE.Name = "WHITE_NOISE";
            this.WHITE_NOISE.OnOff = ((byte)(1));
            this.WHITE_NOISE.ShowUpDown = true;
            this.WHITE_NOISE.Size = new System.Drawing.Size(186, 93);
            this.WHITE_NOISE.TabIndex = 2;
            this.WHITE_NOISE.TitilText = "WHITE NOISE";
            this.WHITE_NOISE.PowerChanged += new System.EventHandler(this.nc_PowerChanged);
            this.WHITE_NOISE.ValueChanged += new System.EventHandler(this.nc_ValueChanged);
            this.WHITE_NOISE.UpDowClick += new System.EventHandler(this.nc_UpDowClick);
            this.WHITE_NOISE.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.nc_BarMouseUp);
            // 
            // PINK_NOISE
            // 
            this.PINK_NOISE.BackColor = System.Drawing.Color.Transparent;
            this.PINK_NOISE.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.PINK_NOISE.GainMaxValue = 6F;
            this.PINK_NOISE.GainMinValue = -40F;
            this.PINK_NOISE.GainSmallChange = 0.1F;
            this.PINK_NOISE.GainTickFrequency = 5;
            this.PINK_NOISE.GainValue = -15F;
            this.PINK_NOISE.Location = new System.Drawing.Point(333, 12);
            this.PINK_NOISE.Name = "PINK_NOISE";
            this.PINK_NOISE.OnOff = ((byte)(1));
            this.PINK_NOISE.ShowUpDown = true;
            this.PINK_NOISE.Size = new System.Drawing.Size(186, 93);
            this.PINK_NOISE.TabIndex = 1;
            this.PINK_NOISE.TitilText = "PINK NOISE";
            this.PINK_NOISE.PowerChanged += new System.EventHandler(this.nc_PowerChanged);
            this.PINK_NOISE.ValueChanged += new System.EventHandler(this.nc_ValueChanged);
            this.PINK_NOISE.UpDowClick += new System.EventHandler(this.nc_UpDowClick);
            this.PINK_NOISE.BarMouseUp += new System.Windows.Forms.MouseEventHandler(this.nc_BarMouseUp);
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 150D;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.myComboBox1);
            this.myPanel1.Controls.Add(this.lblDevice);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(8, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(714, 30);
            this.myPanel1.TabIndex = 6;
            // 
            // myComboBox1
            // 
            this.myComboBox1.BackColor = System.Drawing.Color.Transparent;
            this.myComboBox1.BorderImage = ((System.Drawing.Image)(resources.GetObject("myComboBox1.BorderImage")));
            this.myComboBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myComboBox1.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("myComboBox1.DownButtonHoverIcon")));
            this.myComboBox1.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("myComboBox1.DownButtonIcon")));
            this.myComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.myComboBox1.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.myComboBox1.ItemHeight = 21;
            this.myComboBox1.Items = null;
            this.myComboBox1.ItemWidth = 118;
            this.myComboBox1.Lines = new string[0];
            this.myComboBox1.Location = new System.Drawing.Point(161, 3);
            this.myComboBox1.MaxLength = 32767;
            this.myComboBox1.MinimumSize = new System.Drawing.Size(20, 24);
            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.ReadOnly = true;
            this.myComboBox1.SelectedIndex = -1;
            this.myComboBox1.Size = new System.Drawing.Size(175, 24);
            this.myComboBox1.TabIndex = 2;
            this.myComboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.myComboBox1.WaterColor = System.Drawing.Color.DarkGray;
            this.myComboBox1.WaterText = "";
            this.myComboBox1.SelectIdChanged += new System.EventHandler(this.myComboBox1_SelectIdChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDevice.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDevice.Location = new System.Drawing.Point(3, 3);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(158, 23);
            this.lblDevice.TabIndex = 1;
            this.lblDevice.Text = "Device ";
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDevice.TextStyle = AppControl.TextStyle.Normal;
            // 
            // FrmInputMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(730, 524);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.pnl_Noise);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputMode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InputMode";
            this.Load += new System.EventHandler(this.FrmInputMode_Load);
            this.pnl_Noise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel pnl;
        private AppControl.MyPanel pnl_Noise;
        private AppControl.MyNoiseControl WHITE_NOISE;
        private AppControl.MyNoiseControl PINK_NOISE;
        private AppControl.MySineNoise SINE_WAVE;
        private AppControl.MyTimer tm;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyLable lblDevice;
        private AppControl.MyComboBox myComboBox1;
    }
}
