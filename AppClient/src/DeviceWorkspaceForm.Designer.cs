namespace AppClient
{
    partial class DeviceWorkspaceForm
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
            AppControl.ButtonItem buttonItem1 = new AppControl.ButtonItem();
            AppControl.ButtonItem buttonItem2 = new AppControl.ButtonItem();
            AppControl.ButtonItem buttonItem3 = new AppControl.ButtonItem();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_List = new AppControl.MyButtonList();
            this.pnl = new AppControl.MyPanel();
            this.myLable1 = new System.Windows.Forms.PictureBox();
            this.myPanel1.SuspendLayout();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLable1)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Controls.Add(this.btn_List);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(8, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(1078, 20);
            this.myPanel1.TabIndex = 4;
            // 
            // btn_List
            // 
            this.btn_List.BackColor = System.Drawing.Color.Transparent;
            this.btn_List.BorderColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.btn_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_List.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_List.ItemBoder = true;
            buttonItem1.Enable = true;
            buttonItem1.Image = null;
            buttonItem1.IsSelect = true;
            buttonItem1.Name = "OverView";
            buttonItem1.Tag = null;
            buttonItem1.Text = "OVERVIEW";
            buttonItem1.Visible = true;
            buttonItem2.Enable = true;
            buttonItem2.Image = null;
            buttonItem2.IsSelect = false;
            buttonItem2.Name = "Input";
            buttonItem2.Tag = null;
            buttonItem2.Text = "INPUT";
            buttonItem2.Visible = true;
            buttonItem3.Enable = true;
            buttonItem3.Image = null;
            buttonItem3.IsSelect = false;
            buttonItem3.Name = "Output";
            buttonItem3.Tag = null;
            buttonItem3.Text = "OUTPUT";
            buttonItem3.Visible = true;
            this.btn_List.Items.Add(buttonItem1);
            this.btn_List.Items.Add(buttonItem2);
            this.btn_List.Items.Add(buttonItem3);
            this.btn_List.ItemSize = new System.Drawing.Size(90, 20);
            this.btn_List.ItemSpace = 1;
            this.btn_List.Location = new System.Drawing.Point(0, 0);
            this.btn_List.Name = "btn_List";
            this.btn_List.NormalColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.btn_List.RoundStyle = AppControl.RoundStyle.None;
            this.btn_List.SelectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_List.SelectedIndex = 0;
            this.btn_List.SelectedName = "OverView";
            this.btn_List.Size = new System.Drawing.Size(1077, 20);
            this.btn_List.TabIndex = 4;
            this.btn_List.Tag = "";
            this.btn_List.ButtonClick += new System.EventHandler(this.btn_ButtonClick);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.BorderWith = 0F;
            this.pnl.Controls.Add(this.myLable1);
            this.pnl.Location = new System.Drawing.Point(8, 45);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(1078, 550);
            this.pnl.TabIndex = 2;
            // 
            // myLable1
            // 
            this.myLable1.Location = new System.Drawing.Point(0, 0);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(1078, 550);
            this.myLable1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.myLable1.TabIndex = 0;
            this.myLable1.TabStop = false;
            // 
            // DeviceWorkspaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(1094, 603);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceWorkspaceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.DeviceWorkspaceForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceWorkspaceForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceWorkspaceForm_FormClosed);
            this.Load += new System.EventHandler(this.DeviceWorkspaceForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLable1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel myPanel1;
        private AppControl.MyButtonList btn_List;
        private AppControl.MyPanel pnl;
        private System.Windows.Forms.PictureBox myLable1;
    }
}
