namespace AppClient
{
    partial class FrmEqPreset
    {
        private AppControl.MyPanel pnl;

        private AppControl.MyPanel myPanel1;

        private AppControl.MyBaseButton btn_Rename;

        private AppControl.MyBaseButton btn_Delete;

        private AppControl.MyBaseButton btn_Recall;

        private AppControl.MyBaseButton btn_Close;

        private AppControl.MyBaseButton btn_Store;

        private System.Windows.Forms.ListView lv;

        private System.Windows.Forms.ColumnHeader columnHeader1;

        private System.Windows.Forms.ImageList img;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEqPreset));
            this.pnl = new AppControl.MyPanel();
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Rename = new AppControl.MyBaseButton();
            this.btn_Delete = new AppControl.MyBaseButton();
            this.btn_Recall = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Store = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.NoFill;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.lv);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(287, 442);
            this.pnl.TabIndex = 7;
            // 
            // lv
            // 
            this.lv.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv.AutoArrange = false;
            this.lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv.HideSelection = false;
            this.lv.LabelWrap = false;
            this.lv.Location = new System.Drawing.Point(3, 3);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.ShowGroups = false;
            this.lv.ShowItemToolTips = true;
            this.lv.Size = new System.Drawing.Size(280, 435);
            this.lv.SmallImageList = this.img;
            this.lv.TabIndex = 1;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "1.png");
            this.img.Images.SetKeyName(1, "2.png");
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.NoFill;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.btn_Rename);
            this.myPanel1.Controls.Add(this.btn_Delete);
            this.myPanel1.Controls.Add(this.btn_Recall);
            this.myPanel1.Controls.Add(this.btn_Close);
            this.myPanel1.Controls.Add(this.btn_Store);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel1.Location = new System.Drawing.Point(295, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(95, 442);
            this.myPanel1.TabIndex = 8;
            // 
            // btn_Rename
            // 
            this.btn_Rename.Location = new System.Drawing.Point(10, 100);
            this.btn_Rename.Name = "btn_Rename";
            this.btn_Rename.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Rename.ShowNice = true;
            this.btn_Rename.Size = new System.Drawing.Size(75, 23);
            this.btn_Rename.TabIndex = 12;
            this.btn_Rename.Text = "Rename";
            this.btn_Rename.UseVisualStyleBackColor = true;
            this.btn_Rename.Click += new System.EventHandler(this.btn_Rename_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(10, 71);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Delete.ShowNice = true;
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 11;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Recall
            // 
            this.btn_Recall.Location = new System.Drawing.Point(10, 42);
            this.btn_Recall.Name = "btn_Recall";
            this.btn_Recall.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Recall.ShowNice = true;
            this.btn_Recall.Size = new System.Drawing.Size(75, 23);
            this.btn_Recall.TabIndex = 10;
            this.btn_Recall.Text = "Recall";
            this.btn_Recall.UseVisualStyleBackColor = true;
            this.btn_Recall.Click += new System.EventHandler(this.btn_Recall_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(10, 398);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Store
            // 
            this.btn_Store.Location = new System.Drawing.Point(10, 13);
            this.btn_Store.Name = "btn_Store";
            this.btn_Store.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Store.ShowNice = true;
            this.btn_Store.Size = new System.Drawing.Size(75, 23);
            this.btn_Store.TabIndex = 8;
            this.btn_Store.Text = "Store";
            this.btn_Store.UseVisualStyleBackColor = true;
            this.btn_Store.Click += new System.EventHandler(this.btn_Store_Click);
            // 
            // FrmEqPreset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(398, 475);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEqPreset";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In A Curve Preset";
            this.Load += new System.EventHandler(this.FrmEqPreset_Load);
            this.pnl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
