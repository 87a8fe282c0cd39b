namespace AppClient
{
    partial class GroupManageForm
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

        #region 窗体代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupManageForm));
            this.panelBox = new AppControl.MyPanel();
            this.btn_Close = new AppControl.MyBaseButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.myPanel1 = new AppControl.MyPanel();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.btn_OK = new AppControl.MyBaseButton();
            this.btn_Movegroup = new AppControl.MyBaseButton();
            this.btn_Addgruop = new AppControl.MyBaseButton();
            this.AddDev = new System.Windows.Forms.ToolStripMenuItem();
            this.DelDev = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextGroup = new AppControl.MyContextMenuStrip();
            this.ModMain = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBox.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.ContextGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBox
            // 
            this.panelBox.Border3DStyle = AppControl.MyPanel.BorderMode.FillInRectI;
            this.panelBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.panelBox.Controls.Add(this.btn_Close);
            this.panelBox.Controls.Add(this.myPanel2);
            this.panelBox.Controls.Add(this.myPanel1);
            this.panelBox.Controls.Add(this.btn_OK);
            this.panelBox.Controls.Add(this.btn_Movegroup);
            this.panelBox.Controls.Add(this.btn_Addgruop);
            this.panelBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBox.Location = new System.Drawing.Point(10, 27);
            this.panelBox.MouseWheelScroll = true;
            this.panelBox.Name = "panelBox";
            this.panelBox.Padding = new System.Windows.Forms.Padding(2);
            this.panelBox.Size = new System.Drawing.Size(552, 467);
            this.panelBox.TabIndex = 1;
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(285, 424);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 11;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.FillInRectI;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.panel_Right);
            this.myPanel2.Location = new System.Drawing.Point(310, 3);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(237, 407);
            this.myPanel2.TabIndex = 15;
            // 
            // panel_Right
            // 
            this.panel_Right.AutoScroll = true;
            this.panel_Right.BackColor = System.Drawing.Color.White;
            this.panel_Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Right.Location = new System.Drawing.Point(3, 3);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(230, 400);
            this.panel_Right.TabIndex = 13;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.FillInRectI;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.panel_Left);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(237, 407);
            this.myPanel1.TabIndex = 14;
            // 
            // panel_Left
            // 
            this.panel_Left.AutoScroll = true;
            this.panel_Left.BackColor = System.Drawing.Color.White;
            this.panel_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Left.Location = new System.Drawing.Point(3, 3);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Padding = new System.Windows.Forms.Padding(24, 8, 5, 5);
            this.panel_Left.Size = new System.Drawing.Size(230, 400);
            this.panel_Left.TabIndex = 12;
            // 
            // btn_OK
            // 
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(185, 424);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.RoundStyle = AppControl.RoundStyle.None;
            this.btn_OK.ShowNice = true;
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Movegroup
            // 
            this.btn_Movegroup.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Movegroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Movegroup.Location = new System.Drawing.Point(244, 205);
            this.btn_Movegroup.Name = "btn_Movegroup";
            this.btn_Movegroup.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Movegroup.ShowNice = true;
            this.btn_Movegroup.Size = new System.Drawing.Size(60, 23);
            this.btn_Movegroup.TabIndex = 7;
            this.btn_Movegroup.Text = "<<";
            this.btn_Movegroup.UseVisualStyleBackColor = true;
            this.btn_Movegroup.Click += new System.EventHandler(this.Movegroup_Click);
            // 
            // btn_Addgruop
            // 
            this.btn_Addgruop.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Addgruop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Addgruop.Location = new System.Drawing.Point(244, 176);
            this.btn_Addgruop.Name = "btn_Addgruop";
            this.btn_Addgruop.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Addgruop.ShowNice = true;
            this.btn_Addgruop.Size = new System.Drawing.Size(60, 23);
            this.btn_Addgruop.TabIndex = 6;
            this.btn_Addgruop.Text = ">>";
            this.btn_Addgruop.UseVisualStyleBackColor = true;
            this.btn_Addgruop.Click += new System.EventHandler(this.Addgruop_Click);
            // 
            // AddDev
            // 
            this.AddDev.Name = "AddDev";
            this.AddDev.Size = new System.Drawing.Size(215, 22);
            this.AddDev.Text = "Add Device";
            this.AddDev.MouseEnter += new System.EventHandler(this.AddDev_MouseEnter);
            // 
            // DelDev
            // 
            this.DelDev.Name = "DelDev";
            this.DelDev.Size = new System.Drawing.Size(215, 22);
            this.DelDev.Text = "Remove Device";
            this.DelDev.MouseEnter += new System.EventHandler(this.DelDev_MouseEnter);
            // 
            // ContextGroup
            // 
            this.ContextGroup.Arrow = System.Drawing.Color.Black;
            this.ContextGroup.Back = System.Drawing.Color.White;
            this.ContextGroup.BackRadius = 4;
            this.ContextGroup.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.ContextGroup.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ContextGroup.Fore = System.Drawing.Color.Black;
            this.ContextGroup.HoverFore = System.Drawing.Color.White;
            this.ContextGroup.ItemAnamorphosis = true;
            this.ContextGroup.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ContextGroup.ItemBorderShow = true;
            this.ContextGroup.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ContextGroup.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ContextGroup.ItemRadius = 4;
            this.ContextGroup.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.ContextGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddDev,
            this.DelDev,
            this.ModMain});
            this.ContextGroup.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ContextGroup.Name = "ContextGroup";
            this.ContextGroup.RadiusStyle = AppControl.RoundStyle.None;
            this.ContextGroup.Size = new System.Drawing.Size(216, 70);
            this.ContextGroup.TitleAnamorphosis = true;
            this.ContextGroup.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.ContextGroup.TitleRadius = 4;
            this.ContextGroup.TitleRadiusStyle = AppControl.RoundStyle.Top;
            // 
            // ModMain
            // 
            this.ModMain.Name = "ModMain";
            this.ModMain.Size = new System.Drawing.Size(215, 22);
            this.ModMain.Text = "Modify Group Message";
            this.ModMain.Click += new System.EventHandler(this.ModMain_Click);
            // 
            // GroupManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(572, 504);
            this.Controls.Add(this.panelBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupManageForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GroupManageForm";
            this.Load += new System.EventHandler(this.GroupManageForm_Load);
            this.panelBox.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ContextGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel panelBox;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyBaseButton btn_OK;
        private AppControl.MyBaseButton btn_Movegroup;
        private AppControl.MyBaseButton btn_Addgruop;
        private System.Windows.Forms.ToolStripMenuItem AddDev;
        private System.Windows.Forms.ToolStripMenuItem DelDev;
        private AppControl.MyContextMenuStrip ContextGroup;
        private System.Windows.Forms.Panel panel_Left;
        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.ToolStripMenuItem ModMain;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel myPanel2;
    }
}
