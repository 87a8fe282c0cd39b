namespace AppClient
{
    public class ChannelCopyPage : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

       

        public AppControl.MyPanel myPanel8;
        public AppControl.MyTextBox txt_TargetDevice;
        public AppControl.MyLable myLable9;
        public AppControl.MyPanel myPanel3;
        public AppControl.MyTextBox txt_SourceChannel;
        public AppControl.MyLable myLable3;
        public AppControl.MyPanel myPanel6;
        public AppControl.MyTextBox txt_SourceDevice;
        public AppControl.MyLable myLable7;
        public AppControl.MyPanel myPanel4;
        public AppControl.MyPanel pnl_Target;
        public AppControl.MyLine myLine1;
        public AppControl.MyLable myLable4;
        public AppControl.MyPanel pnl_tv;
        public System.Windows.Forms.TreeView tv;

        public ChannelCopyPage()
        {
            InitializeComponent();
        }

        internal void SetLanguage()
        {
            this.myLable3.Text = AppCommon.GetText("C0041");
            this.myLable4.Text = AppCommon.GetText("C0042");
            this.myLable7.Text = AppCommon.GetText("C0087");
            this.myLable9.Text = AppCommon.GetText("C0088");
            this.Invalidate();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelCopyPage));
            this.myPanel8 = new AppControl.MyPanel();
            this.txt_TargetDevice = new AppControl.MyTextBox();
            this.myLable9 = new AppControl.MyLable();
            this.myPanel3 = new AppControl.MyPanel();
            this.txt_SourceChannel = new AppControl.MyTextBox();
            this.myLable3 = new AppControl.MyLable();
            this.myPanel6 = new AppControl.MyPanel();
            this.txt_SourceDevice = new AppControl.MyTextBox();
            this.myLable7 = new AppControl.MyLable();
            this.myPanel4 = new AppControl.MyPanel();
            this.pnl_Target = new AppControl.MyPanel();
            this.myLine1 = new AppControl.MyLine();
            this.myLable4 = new AppControl.MyLable();
            this.pnl_tv = new AppControl.MyPanel();
            this.tv = new System.Windows.Forms.TreeView();
            this.myPanel8.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel6.SuspendLayout();
            this.myPanel4.SuspendLayout();
            this.pnl_Target.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.pnl_tv.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel8
            // 
            this.myPanel8.Border3DStyle = AppControl.MyPanel.BorderMode.FlatInRectangle;
            this.myPanel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel8.Controls.Add(this.txt_TargetDevice);
            this.myPanel8.Controls.Add(this.myLable9);
            this.myPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel8.Location = new System.Drawing.Point(1, 340);
            this.myPanel8.MouseWheelScroll = true;
            this.myPanel8.Name = "myPanel8";
            this.myPanel8.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel8.Size = new System.Drawing.Size(199, 62);
            this.myPanel8.TabIndex = 19;
            this.myPanel8.Visible = false;
            // 
            // txt_TargetDevice
            // 
            this.txt_TargetDevice.BackColor = System.Drawing.Color.Transparent;
            this.txt_TargetDevice.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_TargetDevice.BorderImage")));
            this.txt_TargetDevice.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_TargetDevice.DownButtonIcon")));
            this.txt_TargetDevice.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.None;
            this.txt_TargetDevice.IsPasswordChat = '\0';
            this.txt_TargetDevice.IsSystemPasswordChar = false;
            this.txt_TargetDevice.Lines = new string[0];
            this.txt_TargetDevice.Location = new System.Drawing.Point(7, 28);
            this.txt_TargetDevice.MaxLength = 32767;
            this.txt_TargetDevice.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_TargetDevice.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_TargetDevice.MouseMoveImage")));
            this.txt_TargetDevice.Multiline = false;
            this.txt_TargetDevice.Name = "txt_TargetDevice";
            this.txt_TargetDevice.ReadOnly = false;
            this.txt_TargetDevice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_TargetDevice.ShowDownButton = true;
            this.txt_TargetDevice.Size = new System.Drawing.Size(186, 24);
            this.txt_TargetDevice.TabIndex = 7;
            this.txt_TargetDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_TargetDevice.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_TargetDevice.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_TargetDevice.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_TargetDevice.WaterText = "";
            this.txt_TargetDevice.WordWrap = true;
            // 
            // myLable9
            // 
            this.myLable9.Location = new System.Drawing.Point(3, 7);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new System.Drawing.Size(196, 12);
            this.myLable9.TabIndex = 0;
            this.myLable9.Text = "Please select a target device:";
            this.myLable9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable9.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.FlatInRectangle;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.txt_SourceChannel);
            this.myPanel3.Controls.Add(this.myLable3);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(209, 62);
            this.myPanel3.TabIndex = 16;
            // 
            // txt_SourceChannel
            // 
            this.txt_SourceChannel.BackColor = System.Drawing.Color.Transparent;
            this.txt_SourceChannel.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceChannel.BorderImage")));
            this.txt_SourceChannel.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_SourceChannel.DownButtonIcon")));
            this.txt_SourceChannel.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.None;
            this.txt_SourceChannel.IsPasswordChat = '\0';
            this.txt_SourceChannel.IsSystemPasswordChar = false;
            this.txt_SourceChannel.Lines = new string[0];
            this.txt_SourceChannel.Location = new System.Drawing.Point(7, 28);
            this.txt_SourceChannel.MaxLength = 32767;
            this.txt_SourceChannel.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_SourceChannel.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceChannel.MouseMoveImage")));
            this.txt_SourceChannel.Multiline = false;
            this.txt_SourceChannel.Name = "txt_SourceChannel";
            this.txt_SourceChannel.ReadOnly = false;
            this.txt_SourceChannel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_SourceChannel.ShowDownButton = true;
            this.txt_SourceChannel.Size = new System.Drawing.Size(186, 24);
            this.txt_SourceChannel.TabIndex = 7;
            this.txt_SourceChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_SourceChannel.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceChannel.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceChannel.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_SourceChannel.WaterText = "";
            this.txt_SourceChannel.WordWrap = true;
            // 
            // myLable3
            // 
            this.myLable3.Location = new System.Drawing.Point(3, 7);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(197, 14);
            this.myLable3.TabIndex = 0;
            this.myLable3.Text = "Please select a source channel:";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable3.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = AppControl.MyPanel.BorderMode.FlatInRectangle;
            this.myPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel6.Controls.Add(this.txt_SourceDevice);
            this.myPanel6.Controls.Add(this.myLable7);
            this.myPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel6.Location = new System.Drawing.Point(1, 278);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel6.Size = new System.Drawing.Size(199, 62);
            this.myPanel6.TabIndex = 18;
            this.myPanel6.Visible = false;
            // 
            // txt_SourceDevice
            // 
            this.txt_SourceDevice.BackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.BorderImage")));
            this.txt_SourceDevice.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.DownButtonIcon")));
            this.txt_SourceDevice.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.None;
            this.txt_SourceDevice.IsPasswordChat = '\0';
            this.txt_SourceDevice.IsSystemPasswordChar = false;
            this.txt_SourceDevice.Lines = new string[0];
            this.txt_SourceDevice.Location = new System.Drawing.Point(7, 28);
            this.txt_SourceDevice.MaxLength = 32767;
            this.txt_SourceDevice.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_SourceDevice.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_SourceDevice.MouseMoveImage")));
            this.txt_SourceDevice.Multiline = false;
            this.txt_SourceDevice.Name = "txt_SourceDevice";
            this.txt_SourceDevice.ReadOnly = false;
            this.txt_SourceDevice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_SourceDevice.ShowDownButton = true;
            this.txt_SourceDevice.Size = new System.Drawing.Size(186, 24);
            this.txt_SourceDevice.TabIndex = 7;
            this.txt_SourceDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_SourceDevice.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_SourceDevice.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_SourceDevice.WaterText = "";
            this.txt_SourceDevice.WordWrap = true;
            // 
            // myLable7
            // 
            this.myLable7.Location = new System.Drawing.Point(3, 7);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(196, 12);
            this.myLable7.TabIndex = 0;
            this.myLable7.Text = "Please select a source device:";
            this.myLable7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable7.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.FlatInRectangle;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel4.Controls.Add(this.pnl_Target);
            this.myPanel4.Controls.Add(this.myLine1);
            this.myPanel4.Controls.Add(this.myLable4);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel4.Location = new System.Drawing.Point(0, 62);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel4.Size = new System.Drawing.Size(209, 445);
            this.myPanel4.TabIndex = 17;
            // 
            // pnl_Target
            // 
            this.pnl_Target.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Target.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Target.Controls.Add(this.myPanel6);
            this.pnl_Target.Controls.Add(this.myPanel8);
            this.pnl_Target.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Target.Location = new System.Drawing.Point(3, 37);
            this.pnl_Target.MouseWheelScroll = true;
            this.pnl_Target.Name = "pnl_Target";
            this.pnl_Target.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Target.Size = new System.Drawing.Size(202, 404);
            this.pnl_Target.TabIndex = 0;
            // 
            // myLine1
            // 
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine1.Location = new System.Drawing.Point(3, 32);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(202, 5);
            this.myLine1.TabIndex = 7;
            this.myLine1.TabStop = false;
            // 
            // myLable4
            // 
            this.myLable4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable4.Location = new System.Drawing.Point(3, 3);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(202, 29);
            this.myLable4.TabIndex = 1;
            this.myLable4.Text = "Please select target channels:";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable4.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pnl_tv
            // 
            this.pnl_tv.Border3DStyle = AppControl.MyPanel.BorderMode.FlatInRectangle;
            this.pnl_tv.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_tv.Controls.Add(this.tv);
            this.pnl_tv.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_tv.Location = new System.Drawing.Point(209, 0);
            this.pnl_tv.MouseWheelScroll = true;
            this.pnl_tv.Name = "pnl_tv";
            this.pnl_tv.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_tv.Size = new System.Drawing.Size(195, 507);
            this.pnl_tv.TabIndex = 20;
            // 
            // tv
            // 
            this.tv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv.CheckBoxes = true;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Location = new System.Drawing.Point(3, 3);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(188, 500);
            this.tv.TabIndex = 6;
            // 
            // ChannelCopyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // The page scales with the dialog that hosts it: scaled on its own by a wider font (Mono's),
            // its tree grew over the source channel's drop-down button.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.myPanel4);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.pnl_tv);
            this.Name = "ChannelCopyPage";
            this.Size = new System.Drawing.Size(404, 507);
            this.myPanel8.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel6.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.pnl_Target.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.pnl_tv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
