namespace AppClient
{
    partial class FrmMixGain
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
            this.tb_MixGain = new AppControl.MyNiceTextBar();
            this.tm = new AppControl.MyTimer();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_MixGain
            // 
            this.tb_MixGain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tb_MixGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_MixGain.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_MixGain.ButtonImage = true;
            this.tb_MixGain.ChannelId = 0;
            this.tb_MixGain.ChannelName = "";
            this.tb_MixGain.ControlIndex = null;
            this.tb_MixGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_MixGain.Location = new System.Drawing.Point(8, 25);
            this.tb_MixGain.MaxValue = 6F;
            this.tb_MixGain.MinValue = -40F;
            this.tb_MixGain.ModAddr = 0;
            this.tb_MixGain.MuteValue = ((byte)(0));
            this.tb_MixGain.Name = "tb_MixGain";
            this.tb_MixGain.PhaseValue = ((byte)(0));
            this.tb_MixGain.Places = 1;
            this.tb_MixGain.ShowInvertButton = false;
            this.tb_MixGain.ShowMuteButton = false;
            this.tb_MixGain.ShowUpDown = true;
            this.tb_MixGain.Size = new System.Drawing.Size(135, 338);
            this.tb_MixGain.SmallChange = 1F;
            this.tb_MixGain.TabIndex = 0;
            this.tb_MixGain.Text = "In0-Out2";
            this.tb_MixGain.TextColor = System.Drawing.Color.DimGray;
            this.tb_MixGain.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_MixGain.TickFrequency = 6;
            this.tb_MixGain.TickLargeStep = 1;
            this.tb_MixGain.TickStep = 1;
            this.tb_MixGain.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_MixGain.TickType = AppControl.MyNiceTextBar.TickMode.Top;
            this.tb_MixGain.TitleBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.tb_MixGain.TitleType = AppControl.MyNiceTextBar.TitleMode.Title;
            this.tb_MixGain.Unit = "dB";
            this.tb_MixGain.UpDownTextWith = 80;
            this.tb_MixGain.Value = -40F;
            this.tb_MixGain.PhaseButtonClick += new System.EventHandler(this.tb_MixGain_InvertButtonClick);
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 150;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // FrmMixGain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(151, 371);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.tb_MixGain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMixGain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MixGain";
            this.Load += new System.EventHandler(this.FrmMixGain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AppControl.MyNiceTextBar tb_MixGain;
        private AppControl.MyTimer tm;
    }
}
