/*
 * Modal dialog that asks for a total scan time in seconds and returns it through ScanTotalTime,
 * alongside a fixed ScanInterval. The caller reads these properties after the dialog ends with OK,
 * either from the OK button or from pressing Enter in the time field.
 */
using AppControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    public class FrmScanParamSetting : Win8Form
    {
        private Panel pnlBottom;
        private MyBaseButton btnOK;
        private MyBaseButton btnCancel;
        private MyGroupBox myGroupBox1;
        private ImageList img;
        private MyUpDownText udScanTotalTime;
        private MyLable myLable1;

        private IContainer components = null;

        public int ScanInterval
        {
            // Constant; no control on the form sets it.
            get { return 5; }
        }

        public int ScanTotalTime
        {
            // The cast drops any fraction; the field starts at 20 with zero decimal places and a
            // 10 to 10000 range.
            get { return (int)udScanTotalTime.Value; }
        }

        public FrmScanParamSetting()
        {
            InitializeComponent();

            AppCommon.InitilSystemSet(this, null);

            SetColor();
        }

        private void SetColor()
        {
            Color color = ControlMess.AppColor;

            this.ColorTable.CaptionActive = color;
            this.ColorTable.CaptionText = Color.White;
            this.btnOK.BaseColor = color;
            this.btnCancel.BaseColor = color;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        private void udScanTotalTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms like the OK button, so the caller sees DialogResult.OK.
            if (e.KeyChar == '\r') { DialogResult = DialogResult.OK; this.Close(); }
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmScanParamSetting));
            this.pnlBottom = new Panel();
            this.btnCancel = new MyBaseButton();
            this.btnOK = new MyBaseButton();
            this.myGroupBox1 = new MyGroupBox();
            this.udScanTotalTime = new MyUpDownText();
            this.myLable1 = new MyLable();
            this.img = new ImageList(this.components);
            this.pnlBottom.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Fill;
            this.pnlBottom.Location = new Point(15, 92);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(221, 43);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(121, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundStyle = RoundStyle.None;
            this.btnCancel.ShowNice = true;
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(30, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundStyle = RoundStyle.None;
            this.btnOK.ShowNice = true;
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = SystemColors.Window;
            this.myGroupBox1.BorderColor = Color.LightSteelBlue;
            this.myGroupBox1.Controls.Add(this.udScanTotalTime);
            this.myGroupBox1.Controls.Add(this.myLable1);
            this.myGroupBox1.Dock = DockStyle.Top;
            this.myGroupBox1.Location = new Point(15, 27);
            this.myGroupBox1.Margin = new Padding(5);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Radius = 1;
            this.myGroupBox1.RoundStyle = RoundStyle.None;
            this.myGroupBox1.Size = new Size(221, 65);
            this.myGroupBox1.TabIndex = 2;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.TextAlign = HorizontalAlignment.Left;
            this.myGroupBox1.TextColor = Color.Blue;
            // 
            // udScanTotalTime
            // 
            this.udScanTotalTime.BackColor = Color.Transparent;
            this.udScanTotalTime.BorderImage = (Image)resources.GetObject("udScanTotalTime.BorderImage");
            this.udScanTotalTime.DisableBorderImage = (Image)resources.GetObject("udScanTotalTime.DisableBorderImage");
            this.udScanTotalTime.EnableBorderImage = (Image)resources.GetObject("udScanTotalTime.EnableBorderImage");
            this.udScanTotalTime.Increment = 1F;
            this.udScanTotalTime.Location = new Point(87, 17);
            this.udScanTotalTime.Margin = new Padding(3, 0, 3, 0);
            this.udScanTotalTime.MaxValue = 10000F;
            this.udScanTotalTime.MinValue = 10F;
            this.udScanTotalTime.Name = "udScanTotalTime";
            this.udScanTotalTime.Places = 0;
            this.udScanTotalTime.ReadOnly = false;
            this.udScanTotalTime.ShowDownButton = false;
            this.udScanTotalTime.Size = new Size(109, 24);
            this.udScanTotalTime.TabIndex = 0;
            this.udScanTotalTime.TextAlign = HorizontalAlignment.Center;
            this.udScanTotalTime.TextDisableBackColor = Color.Transparent;
            this.udScanTotalTime.Unit = "s";
            this.udScanTotalTime.Value = 20F;
            this.udScanTotalTime.KeyPress += new KeyPressEventHandler(this.udScanTotalTime_KeyPress);
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Location = new Point(18, 23);
            this.myLable1.Margin = new Padding(0, 3, 0, 0);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new Size(59, 12);
            this.myLable1.TabIndex = 7;
            this.myLable1.Text = "扫描时长:";
            this.myLable1.TextStyle = TextStyle.Normal;
            // 
            // img
            // 
            this.img.ImageStream = (ImageListStreamer)resources.GetObject("img.ImageStream");
            this.img.TransparentColor = Color.Transparent;
            this.img.Images.SetKeyName(0, "Information.png");
            this.img.Images.SetKeyName(1, "Question.png");
            this.img.Images.SetKeyName(2, "Warning.png");
            // 
            // FrmScanParamSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CaptionHeight = 20;
            this.ClientSize = new Size(251, 150);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.myGroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmScanParamSetting";
            this.Padding = new Padding(7);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统提示";
            this.TopMost = true;
            this.pnlBottom.ResumeLayout(false);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
