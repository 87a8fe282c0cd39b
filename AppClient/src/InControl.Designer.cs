namespace AppClient
{
    partial class InControl
    {
        private AppControl.MyUpDownText txt_Gain;
        private AppControl.MyUpDownText txt_Ng;
        private ValueButton btn_Mute;
        private ValueButton btn_Gain;
        private ValueButton btn_Ng;
        private ValueButton btn_Phase;
        private AppControl.MyUpDownText txt_Delay;
        private ValueButton btn_Delay;
        private ValueButton btn_Power;
        private InputControl1 btn_Input;
        private ValueButton btn_FeedBack;
        private AppControl.MyLable btn_InputMode;
        private AppControl.MyComboBox cboMicGain;


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InControl));
            this.txt_Gain = new AppControl.MyUpDownText();
            this.txt_Ng = new AppControl.MyUpDownText();
            this.txt_Delay = new AppControl.MyUpDownText();
            this.btn_Mute = new AppClient.ValueButton();
            this.btn_Ng = new AppClient.ValueButton();
            this.btn_Gain = new AppClient.ValueButton();
            this.btn_Phase = new AppClient.ValueButton();
            this.btn_Delay = new AppClient.ValueButton();
            this.btn_Power = new AppClient.ValueButton();
            this.btn_Input = new AppClient.InputControl1();
            this.btn_FeedBack = new AppClient.ValueButton();
            this.btn_InputMode = new AppControl.MyLable();
            this.cboMicGain = new AppControl.MyComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Ng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FeedBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Gain
            // 
            this.txt_Gain.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Gain.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.BorderImage")));
            this.txt_Gain.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.DisableBorderImage")));
            this.txt_Gain.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.EnableBorderImage")));
            this.txt_Gain.Increment = 0.1F;
            this.txt_Gain.Location = new System.Drawing.Point(183, 7);
            this.txt_Gain.MaxValue = 6F;
            this.txt_Gain.MinValue = -60F;
            this.txt_Gain.Name = "txt_Gain";
            this.txt_Gain.ReadOnly = false;
            this.txt_Gain.ShowBorder = false;
            this.txt_Gain.ShowDownButton = false;
            this.txt_Gain.Size = new System.Drawing.Size(50, 14);
            this.txt_Gain.TabIndex = 3;
            this.txt_Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Gain.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Gain.Value = 0F;
            this.txt_Gain.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txt_Ng
            // 
            this.txt_Ng.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Ng.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Ng.BorderImage")));
            this.txt_Ng.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Ng.DisableBorderImage")));
            this.txt_Ng.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Ng.EnableBorderImage")));
            this.txt_Ng.Increment = 1F;
            this.txt_Ng.Location = new System.Drawing.Point(108, 7);
            this.txt_Ng.MaxValue = -60F;
            this.txt_Ng.MinValue = -120F;
            this.txt_Ng.Name = "txt_Ng";
            this.txt_Ng.ReadOnly = false;
            this.txt_Ng.ShowBorder = false;
            this.txt_Ng.ShowDownButton = false;
            this.txt_Ng.Size = new System.Drawing.Size(50, 14);
            this.txt_Ng.TabIndex = 5;
            this.txt_Ng.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Ng.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Ng.Unit = "dBu";
            this.txt_Ng.Value = 0F;
            this.txt_Ng.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txt_Delay
            // 
            this.txt_Delay.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Delay.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Delay.BorderImage")));
            this.txt_Delay.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Delay.DisableBorderImage")));
            this.txt_Delay.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Delay.EnableBorderImage")));
            this.txt_Delay.Increment = 0.01F;
            this.txt_Delay.Location = new System.Drawing.Point(322, 7);
            this.txt_Delay.MaxValue = 25F;
            this.txt_Delay.MinValue = 0F;
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.ReadOnly = false;
            this.txt_Delay.ShowBorder = false;
            this.txt_Delay.ShowDownButton = false;
            this.txt_Delay.Size = new System.Drawing.Size(50, 14);
            this.txt_Delay.TabIndex = 8;
            this.txt_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Delay.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Delay.Unit = "ms";
            this.txt_Delay.Value = 0F;
            this.txt_Delay.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mute.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Mute.EnableImage = null;
            this.btn_Mute.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Mute.Location = new System.Drawing.Point(35, 4);
            this.btn_Mute.MouseDownSelect = true;
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.NormalHoverImage")));
            this.btn_Mute.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.NormalImage")));
            this.btn_Mute.Selected = false;
            this.btn_Mute.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.SelectedImage")));
            this.btn_Mute.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.SelectHoverImage")));
            this.btn_Mute.Size = new System.Drawing.Size(54, 19);
            this.btn_Mute.TabIndex = 0;
            this.btn_Mute.TabStop = false;
            this.btn_Mute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Mute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // btn_Ng
            // 
            this.btn_Ng.BackColor = System.Drawing.Color.Transparent;
            this.btn_Ng.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ng.EnableImage = null;
            this.btn_Ng.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ng.Location = new System.Drawing.Point(107, 4);
            this.btn_Ng.MouseDownSelect = true;
            this.btn_Ng.Name = "btn_Ng";
            this.btn_Ng.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Ng.NormalHoverImage")));
            this.btn_Ng.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Ng.NormalImage")));
            this.btn_Ng.Selected = false;
            this.btn_Ng.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Ng.SelectedImage")));
            this.btn_Ng.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Ng.SelectHoverImage")));
            this.btn_Ng.Size = new System.Drawing.Size(54, 19);
            this.btn_Ng.TabIndex = 4;
            this.btn_Ng.TabStop = false;
            this.btn_Ng.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Gain
            // 
            this.btn_Gain.BackColor = System.Drawing.Color.Transparent;
            this.btn_Gain.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Gain.EnableImage = null;
            this.btn_Gain.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Gain.Location = new System.Drawing.Point(182, 4);
            this.btn_Gain.MouseDownSelect = true;
            this.btn_Gain.Name = "btn_Gain";
            this.btn_Gain.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.NormalHoverImage")));
            this.btn_Gain.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.NormalImage")));
            this.btn_Gain.Selected = false;
            this.btn_Gain.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.SelectedImage")));
            this.btn_Gain.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.SelectHoverImage")));
            this.btn_Gain.Size = new System.Drawing.Size(54, 19);
            this.btn_Gain.TabIndex = 1;
            this.btn_Gain.TabStop = false;
            this.btn_Gain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Phase
            // 
            this.btn_Phase.BackColor = System.Drawing.Color.Transparent;
            this.btn_Phase.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Phase.EnableImage = null;
            this.btn_Phase.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Phase.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Phase.Location = new System.Drawing.Point(254, 4);
            this.btn_Phase.MouseDownSelect = true;
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Phase.NormalHoverImage")));
            this.btn_Phase.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Phase.NormalImage")));
            this.btn_Phase.Selected = false;
            this.btn_Phase.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Phase.SelectedImage")));
            this.btn_Phase.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Phase.SelectHoverImage")));
            this.btn_Phase.Size = new System.Drawing.Size(54, 19);
            this.btn_Phase.TabIndex = 6;
            this.btn_Phase.TabStop = false;
            this.btn_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Phase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // btn_Delay
            // 
            this.btn_Delay.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Delay.EnableImage = null;
            this.btn_Delay.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Delay.Location = new System.Drawing.Point(321, 4);
            this.btn_Delay.MouseDownSelect = true;
            this.btn_Delay.Name = "btn_Delay";
            this.btn_Delay.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.NormalHoverImage")));
            this.btn_Delay.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.NormalImage")));
            this.btn_Delay.Selected = false;
            this.btn_Delay.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.SelectedImage")));
            this.btn_Delay.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.SelectHoverImage")));
            this.btn_Delay.Size = new System.Drawing.Size(54, 19);
            this.btn_Delay.TabIndex = 7;
            this.btn_Delay.TabStop = false;
            this.btn_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Power
            // 
            this.btn_Power.BackColor = System.Drawing.Color.Transparent;
            this.btn_Power.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Power.EnableImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.EnableImage")));
            this.btn_Power.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Power.Location = new System.Drawing.Point(135, 4);
            this.btn_Power.MouseDownSelect = true;
            this.btn_Power.Name = "btn_Power";
            this.btn_Power.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.NormalHoverImage")));
            this.btn_Power.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.NormalImage")));
            this.btn_Power.Selected = false;
            this.btn_Power.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.SelectedImage")));
            this.btn_Power.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Power.SelectHoverImage")));
            this.btn_Power.Size = new System.Drawing.Size(54, 19);
            this.btn_Power.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Power.TabIndex = 1;
            this.btn_Power.TabStop = false;
            this.btn_Power.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Power.Visible = false;
            this.btn_Power.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Power_MouseDown);
            // 
            // btn_Input
            // 
            this.btn_Input.Location = new System.Drawing.Point(0, 0);
            this.btn_Input.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Input.Name = "btn_Input";
            this.btn_Input.Selected = false;
            this.btn_Input.Size = new System.Drawing.Size(59, 29);
            this.btn_Input.TabIndex = 0;
            this.btn_Input.Visible = false;
            // 
            // btn_FeedBack
            // 
            this.btn_FeedBack.BackColor = System.Drawing.Color.White;
            this.btn_FeedBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_FeedBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_FeedBack.EnableImage = null;
            this.btn_FeedBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FeedBack.FontColor = System.Drawing.Color.Black;
            this.btn_FeedBack.Location = new System.Drawing.Point(35, 4);
            this.btn_FeedBack.MouseDownSelect = true;
            this.btn_FeedBack.Name = "btn_FeedBack";
            this.btn_FeedBack.NormalHoverImage = null;
            this.btn_FeedBack.NormalImage = null;
            this.btn_FeedBack.Selected = false;
            this.btn_FeedBack.SelectedImage = null;
            this.btn_FeedBack.SelectHoverImage = null;
            this.btn_FeedBack.Size = new System.Drawing.Size(54, 19);
            this.btn_FeedBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_FeedBack.TabIndex = 0;
            this.btn_FeedBack.TabStop = false;
            this.btn_FeedBack.Text = "OFF";
            this.btn_FeedBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_FeedBack.Visible = false;
            this.btn_FeedBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // btn_InputMode
            // 
            this.btn_InputMode.BackColor = System.Drawing.Color.White;
            this.btn_InputMode.BorderColor = System.Drawing.Color.Black;
            this.btn_InputMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_InputMode.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_InputMode.Location = new System.Drawing.Point(0, 0);
            this.btn_InputMode.Margin = new System.Windows.Forms.Padding(0);
            this.btn_InputMode.Name = "btn_InputMode";
            this.btn_InputMode.Size = new System.Drawing.Size(59, 19);
            this.btn_InputMode.TabIndex = 0;
            this.btn_InputMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_InputMode.TextStyle = AppControl.TextStyle.Lable;
            // 
            // cboMicGain
            // 
            this.cboMicGain.BackColor = System.Drawing.Color.Transparent;
            this.cboMicGain.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboMicGain.BorderImage")));
            this.cboMicGain.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboMicGain.DownButtonHoverIcon")));
            this.cboMicGain.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboMicGain.DownButtonIcon")));
            this.cboMicGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMicGain.Enabled = false;
            this.cboMicGain.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.cboMicGain.ItemHeight = 21;
            this.cboMicGain.Items = null;
            this.cboMicGain.ItemWidth = 54;
            this.cboMicGain.Lines = new string[0];
            this.cboMicGain.Location = new System.Drawing.Point(35, 4);
            this.cboMicGain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboMicGain.MaxLength = 10;
            this.cboMicGain.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboMicGain.Name = "cboMicGain";
            this.cboMicGain.ReadOnly = true;
            this.cboMicGain.SelectedIndex = -1;
            this.cboMicGain.Size = new System.Drawing.Size(54, 24);
            this.cboMicGain.TabIndex = 0;
            this.cboMicGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboMicGain.WaterColor = System.Drawing.Color.DarkGray;
            this.cboMicGain.WaterText = "";
            this.cboMicGain.SelectIdChanged += new System.EventHandler(this.cboMicGain_SelectIdChanged);
            // 
            // InControl
            // 
            this.Controls.Add(this.btn_InputMode);
            this.Controls.Add(this.btn_Input);
            this.Controls.Add(this.cboMicGain);
            this.Controls.Add(this.btn_Power);
            this.Controls.Add(this.btn_FeedBack);
            this.Controls.Add(this.txt_Delay);
            this.Controls.Add(this.txt_Ng);
            this.Controls.Add(this.txt_Gain);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.btn_Ng);
            this.Controls.Add(this.btn_Gain);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.btn_Delay);
            this.Size = new System.Drawing.Size(384, 27);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Ng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FeedBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
