/*
 * Lets the user pick the application background color from the palette
 * AppControl.ControlMess.ColorList. On Load, Initi builds one flat button per palette entry inside
 * Gp, and btn_Current shows the current theme color. Clicking a palette button or Reset changes
 * btn_Current and SeletedCorlor together. OK turns SeletedCorlor back into a palette index and
 * stores it in PersonalColor or NetWorkColor according to CSysMess.ProMode. It closes with OK only
 * when CCommon.SaveSystemSet succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using DevOperate.MessBox;

namespace AppClient
{
    /// <summary>
    /// 系统颜色设置
    /// </summary>
    public class FrmSysColor : Win8Base
    {
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyPanel Gp;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyLable myLable1;
        private AppControl.MyBaseButton btn_Current;      
        private System.ComponentModel.IContainer components = null;
        private AppControl.MyLable myLable2;
        private AppControl.MyBaseButton btn_Reset;


        public FrmSysColor()
        {
            InitializeComponent();

            this.btn_Close.BaseColor = AppControl.ControlMess.AppColor;
            this.btn_Ok.BaseColor = this.btn_Close.BaseColor;
            this.btn_Reset.BaseColor = this.btn_Close.BaseColor;
        }
        /// <summary>
        /// Holds the color picked so far, which is kept equal to btn_Current.BackColor and read by
        /// OK to find the palette index.
        /// </summary>
        public Color SeletedCorlor
        {
            get;
            set;
        }
        private void FrmSysColor_Load(object sender, EventArgs e)
        {
            this.Initi();
            this.btn_Current.BackColor = AppControl.ControlMess.AppColor;
            this.btn_Current.FlatAppearance.BorderColor = AppControl.RenderHelper.GetColor(this.btn_Current.BackColor, 0, -35, -24, -9);
            this.SeletedCorlor = this.btn_Current.BackColor;
        }
        /// <summary>
        /// Lays the palette out in two rows, with the first eight entries in the top row and the
        /// rest in the second. With the designer size 492x126, width = (492-90)/8 = 50, height =
        /// (126-10-34)/2 = 41, CurL = (492-90-400)/2 = 1 and CurT = (126-30-82)/2 = 7. The rows
        /// therefore start at top 17 and 68, and both begin at left 11.
        /// </summary>
        private void Initi()
        {
            int space = 10;
            int width = (this.Gp.Width - space * 9) / 8;
            int height = (this.Gp.Height - space - 34) / 2;

            int CurL =(this.Gp.Width - space*9 - 8*width) /2;
            int CurT =(this.Gp.Height - space*3 - height * 2) /2;
            for (int i = 0; i < AppControl.ControlMess.ColorList.Length; i++)
            {
                AppControl.MyBaseButton btn = new AppControl.MyBaseButton();
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = AppControl.ControlMess.ColorList[i];
                btn.FlatAppearance.BorderColor = AppControl.RenderHelper.GetColor(btn.BackColor, 0, -35, -24, -9);
                // The name holds the palette index that btn_Click parses back, so it must stay a
                // plain integer.
                btn.Name = i.ToString();
                btn.Width = width;
                btn.Height = height;
                if (i < 8)
                {
                    btn.Top = CurT + space;
                    btn.Left = CurL + space * (i + 1) + width * i;   
                }
                else
                {
                    btn.Top = CurT + height + space*2;
                    // Using (i - 7) spaces for index 8 gives the same left offset, 11, as index 0
                    // in the top row, so the columns line up.
                    btn.Left = CurL + space * ((i - 7)) + width * (i - 8);
                }
                btn.Click += new EventHandler(btn_Click);
                this.Gp.Controls.Add(btn);
            }
        }
        private void btn_Click(object sender, EventArgs e)
        {
            AppControl.MyBaseButton btn = sender as AppControl.MyBaseButton;
            this.btn_Current.BackColor = AppControl.ControlMess.ColorList[Int32.Parse(btn.Name)];
            this.btn_Current.FlatAppearance.BorderColor = AppControl.RenderHelper.GetColor(this.btn_Current.BackColor,0, -35, -24, -9);
            this.SeletedCorlor = AppControl.ControlMess.ColorList[Int32.Parse(btn.Name)]; 
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (CSysMess.ProMode == 0)
            {
                // Array.IndexOf returns -1 when the chosen color is not in the palette, and the
                // fallback index then replaces it.
                CSysMess.SystemSet.PersonalColor = Array.IndexOf(AppControl.ControlMess.ColorList, this.SeletedCorlor);
                if (CSysMess.SystemSet.PersonalColor < 0)
                    CSysMess.SystemSet.PersonalColor = 14;
            }
            else
            {
                CSysMess.SystemSet.NetWorkColor = Array.IndexOf(AppControl.ControlMess.ColorList, this.SeletedCorlor);
                if (CSysMess.SystemSet.NetWorkColor < 0)
                    CSysMess.SystemSet.NetWorkColor = 0;
            }

            // A failed save leaves the dialog open.
            if (CCommon.SaveSystemSet())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }          
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // The default differs by mode, and only btn_Current and SeletedCorlor change here;
            // nothing is saved until OK.
            if (CSysMess.ProMode == 0)
            {
                this.btn_Current.BackColor = AppControl.ControlMess.ColorList[12];               
            }
            else
            {
                this.btn_Current.BackColor = AppControl.ControlMess.ColorList[0];
            }
            this.btn_Current.FlatAppearance.BorderColor = AppControl.RenderHelper.GetColor(this.btn_Current.BackColor, 0, -35, -24, -9);
            this.SeletedCorlor = this.btn_Current.BackColor;
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSysColor));
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.Gp = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Reset = new AppControl.MyBaseButton();
            this.myLable2 = new AppControl.MyLable();
            this.btn_Current = new AppControl.MyBaseButton();
            this.myLable1 = new AppControl.MyLable();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(154, 268);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.All;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(279, 268);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.All;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.Gp.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.Gp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.Gp.Dock = System.Windows.Forms.DockStyle.Top;
            this.Gp.Location = new System.Drawing.Point(8, 25);
            this.Gp.MouseWheelScroll = true;
            this.Gp.Name = "Gp";
            this.Gp.Padding = new System.Windows.Forms.Padding(0);
            this.Gp.Size = new System.Drawing.Size(492, 126);
            this.Gp.TabIndex = 4;
            //
            // myPanel1
            //
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.btn_Reset);
            this.myPanel1.Controls.Add(this.myLable2);
            this.myPanel1.Controls.Add(this.btn_Current);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(8, 171);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(492, 56);
            this.myPanel1.TabIndex = 5;
            //
            // btn_Reset
            //
            this.btn_Reset.Location = new System.Drawing.Point(353, 17);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.RoundStyle = AppControl.RoundStyle.All;
            this.btn_Reset.ShowNice = true;
            this.btn_Reset.Size = new System.Drawing.Size(130, 23);
            this.btn_Reset.TabIndex = 3;
            this.btn_Reset.Text = "Reset Default Color";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            //
            // myLable2
            //
            this.myLable2.AutoSize = true;
            this.myLable2.Location = new System.Drawing.Point(16, 22);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(149, 12);
            this.myLable2.TabIndex = 1;
            this.myLable2.Text = "Current Backgroud Color:";
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            //
            // btn_Current
            //
            this.btn_Current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), 0);
            this.btn_Current.Enabled = false;
            this.btn_Current.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Current.Location = new System.Drawing.Point(170, 17);
            this.btn_Current.Name = "btn_Current";
            this.btn_Current.Size = new System.Drawing.Size(143, 23);
            this.btn_Current.TabIndex = 0;
            this.btn_Current.UseVisualStyleBackColor = false;
            //
            // myLable1
            //
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable1.ForeColor = System.Drawing.Color.Red;
            this.myLable1.Location = new System.Drawing.Point(8, 151);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(492, 20);
            this.myLable1.TabIndex = 6;
            this.myLable1.Text = "Click above to select a new backgroud color";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            //
            // FrmSysColor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(508, 311);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLable1);
            this.Controls.Add(this.Gp);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysColor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SystemColor";
            this.Load += new System.EventHandler(this.FrmSysColor_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
