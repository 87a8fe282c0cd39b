namespace AppClient
{
    partial class FrmChannelCopyA
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Cmenu_In = new AppControl.MyContextMenuStrip();
            this.Cmenu_Out = new AppControl.MyContextMenuStrip();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_List = new AppControl.MyButtonList();
            this.pnl = new AppControl.MyPanel();
            this.SuspendLayout();
            // 
            // Cmenu_In
            // 
            this.Cmenu_In.Arrow = System.Drawing.Color.Black;
            this.Cmenu_In.AutoSize = false;
            this.Cmenu_In.Back = System.Drawing.Color.White;
            this.Cmenu_In.BackRadius = 4;
            this.Cmenu_In.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.Cmenu_In.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Cmenu_In.Fore = System.Drawing.Color.Black;
            this.Cmenu_In.HoverFore = System.Drawing.Color.White;
            this.Cmenu_In.ItemAnamorphosis = true;
            this.Cmenu_In.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_In.ItemBorderShow = true;
            this.Cmenu_In.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_In.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_In.ItemRadius = 4;
            this.Cmenu_In.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_In.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_In.Name = "Context";
            this.Cmenu_In.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_In.Size = new System.Drawing.Size(153, 26);
            this.Cmenu_In.TitleAnamorphosis = false;
            this.Cmenu_In.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.Cmenu_In.TitleRadius = 4;
            this.Cmenu_In.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // Cmenu_Out
            // 
            this.Cmenu_Out.Arrow = System.Drawing.Color.Black;
            this.Cmenu_Out.AutoSize = false;
            this.Cmenu_Out.Back = System.Drawing.Color.White;
            this.Cmenu_Out.BackRadius = 4;
            this.Cmenu_Out.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.Cmenu_Out.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Cmenu_Out.Fore = System.Drawing.Color.Black;
            this.Cmenu_Out.HoverFore = System.Drawing.Color.White;
            this.Cmenu_Out.ItemAnamorphosis = true;
            this.Cmenu_Out.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_Out.ItemBorderShow = true;
            this.Cmenu_Out.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_Out.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_Out.ItemRadius = 4;
            this.Cmenu_Out.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_Out.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Cmenu_Out.Name = "Context";
            this.Cmenu_Out.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_Out.Size = new System.Drawing.Size(153, 26);
            this.Cmenu_Out.TitleAnamorphosis = false;
            this.Cmenu_Out.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.Cmenu_Out.TitleRadius = 4;
            this.Cmenu_Out.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(120, 568);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(241, 568);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_List
            // 
            this.btn_List.BackColor = System.Drawing.Color.Transparent;
            this.btn_List.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_List.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_List.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_List.ItemBoder = true;

            AppControl.ButtonItem buttonItem1 = new AppControl.ButtonItem();
            buttonItem1.Enable = true;
            buttonItem1.Image = null;
            buttonItem1.IsSelect = true;
            buttonItem1.Name = "Input";
            buttonItem1.Tag = null;
            buttonItem1.Text = "INPUT";
            buttonItem1.Visible = true;

            AppControl.ButtonItem buttonItem2 = new AppControl.ButtonItem();
            buttonItem2.Enable = true;
            buttonItem2.Image = null;
            buttonItem2.IsSelect = false;
            buttonItem2.Name = "Output";
            buttonItem2.Tag = null;
            buttonItem2.Text = "OUTPUT";
            buttonItem2.Visible = true;

            this.btn_List.Items.Add(buttonItem1);
            this.btn_List.Items.Add(buttonItem2);
            this.btn_List.ItemSize = new System.Drawing.Size(90, 20);
            this.btn_List.ItemSpace = 1;
            this.btn_List.Location = new System.Drawing.Point(8, 25);
            this.btn_List.Name = "btn_List";
            this.btn_List.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.btn_List.RoundStyle = AppControl.RoundStyle.None;
            this.btn_List.SelectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_List.SelectedIndex = 0;
            this.btn_List.SelectedName = "Input";
            this.btn_List.Size = new System.Drawing.Size(412, 20);
            this.btn_List.TabIndex = 5;
            this.btn_List.Tag = "";
            this.btn_List.ButtonClick += new System.EventHandler(this.btn_List_ButtonClick);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Notify;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.BorderWith = 0F;
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(8, 45);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(412, 508);
            this.pnl.TabIndex = 6;
            // 
            // FrmChannelCopyA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(428, 606);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.btn_List);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelCopyA";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Parameters Copy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChannelCopyA_FormClosing);
            this.Load += new System.EventHandler(this.FrmChannelCopyA_Load);
            this.ResumeLayout(false);

        }



        #endregion

        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyContextMenuStrip Cmenu_In;
        private AppControl.MyContextMenuStrip Cmenu_Out;
        private AppControl.MyButtonList btn_List;
        private AppControl.MyPanel pnl;
    }
}
