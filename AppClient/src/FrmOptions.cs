/*
 * Shows a dialog of four on/off system settings backed by CSysMess.SystemSet. On Load the
 * checkboxes are filled from the stored settings. OK copies them back, stores CSysMess.SavePath
 * under the field that matches CSysMess.ProMode, and calls CCommon.SaveSystemSet. The dialog
 * closes with DialogResult.OK only when that save succeeds, while Close discards edits and returns
 * Cancel.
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
    /// 系统开关设置
    /// </summary>
    public class FrmOptions : Win8Base
    {
        private AppControl.MyGroupBox GpUints;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyCheckBox chk_LoadLast;
        private AppControl.MyCheckBox chk_SaveFile;
        private AppControl.MyCheckBox chk_ScanDevice;
        private AppControl.MyCheckBox chk_IsReadVu;

        private System.ComponentModel.IContainer components = null;

        public FrmOptions()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the theme color replaces whatever the designer
            // set, and OK copies Close's color to match.
            this.btn_Close.BaseColor = AppControl.ControlMess.AppColor;
            this.btn_Ok.BaseColor = this.btn_Close.BaseColor;
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            this.chk_ScanDevice.Checked = CSysMess.SystemSet.AutoScanDevice;
            this.chk_SaveFile.Checked = CSysMess.SystemSet.AutoSave;
            this.chk_LoadLast.Checked = CSysMess.SystemSet.OpenLastFile;
            this.chk_IsReadVu.Checked = CSysMess.SystemSet.IsReadVu;
            // The checkbox is hidden, not cleared, so OK writes its loaded value back unchanged;
            // chk_IsReadVu is hidden the same way in the designer.
            if (CSysMess.ProMode == 0)
                this.chk_ScanDevice.Visible = false;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            CSysMess.SystemSet.AutoScanDevice = this.chk_ScanDevice.Checked;
            CSysMess.SystemSet.AutoSave = this.chk_SaveFile.Checked;
            CSysMess.SystemSet.OpenLastFile = this.chk_LoadLast.Checked;
            CSysMess.SystemSet.IsReadVu = this.chk_IsReadVu.Checked;

            // Mode 0 keeps the path in SavePath and any other mode in NetSavePath, leaving the
            // other field as it was.
            if (CSysMess.ProMode == 0)
            {
                CSysMess.SystemSet.SavePath = CSysMess.SavePath;
            }
            else
            {
                CSysMess.SystemSet.NetSavePath = CSysMess.SavePath;
            }

            // If saving fails the form stays open with the edited values.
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
            this.GpUints = new AppControl.MyGroupBox();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.chk_IsReadVu = new AppControl.MyCheckBox();
            this.chk_ScanDevice = new AppControl.MyCheckBox();
            this.chk_LoadLast = new AppControl.MyCheckBox();
            this.chk_SaveFile = new AppControl.MyCheckBox();

            this.GpUints.SuspendLayout();
            this.SuspendLayout();

            //
            // GpUints
            //
            this.GpUints.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.GpUints.Controls.Add(this.chk_IsReadVu);
            this.GpUints.Controls.Add(this.chk_ScanDevice);
            this.GpUints.Controls.Add(this.chk_LoadLast);
            this.GpUints.Controls.Add(this.chk_SaveFile);
            this.GpUints.Dock = System.Windows.Forms.DockStyle.Top;
            this.GpUints.Location = new System.Drawing.Point(8, 25);
            this.GpUints.Name = "GpUints";
            this.GpUints.Size = new System.Drawing.Size(301, 233);
            this.GpUints.TabIndex = 1;
            this.GpUints.TabStop = false;
            this.GpUints.TextAlign = HorizontalAlignment.Left;
            this.GpUints.TextColor = Color.FromArgb(64, 64, 64);

            //
            // btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(58, 268);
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
            this.btn_Close.Location = new System.Drawing.Point(183, 268);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.All;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);

            ///
            // chk_IsReadVu
            ///
            this.chk_IsReadVu.AutoSize = true;
            this.chk_IsReadVu.BackColor = Color.Transparent;
            this.chk_IsReadVu.Location = new System.Drawing.Point(19, 115);
            this.chk_IsReadVu.Name = "chk_IsReadVu";
            this.chk_IsReadVu.Size = new System.Drawing.Size(222, 16);
            this.chk_IsReadVu.TabIndex = 5;
            this.chk_IsReadVu.Text = "Reads the input and output level.";
            this.chk_IsReadVu.UseVisualStyleBackColor = false;
            this.chk_IsReadVu.Visible = false;

            ///
            // chk_ScanDevice
            ///
            this.chk_ScanDevice.AutoSize = true;
            this.chk_ScanDevice.BackColor = Color.Transparent;
            this.chk_ScanDevice.Location = new System.Drawing.Point(19, 81);
            this.chk_ScanDevice.Name = "chk_ScanDevice";
            this.chk_ScanDevice.Size = new System.Drawing.Size(156, 16);
            this.chk_ScanDevice.TabIndex = 4;
            this.chk_ScanDevice.Text = "Auto Scanning Device. ";
            this.chk_ScanDevice.UseVisualStyleBackColor = false;
            ///
            // chk_LoadLast
            ///
            this.chk_LoadLast.AutoSize = true;
            this.chk_LoadLast.BackColor = Color.Transparent;
            this.chk_LoadLast.Location = new System.Drawing.Point(19, 47);
            this.chk_LoadLast.Name = "chk_LoadLast";
            this.chk_LoadLast.Size = new System.Drawing.Size(162, 16);
            this.chk_LoadLast.TabIndex = 3;
            this.chk_LoadLast.Text = "Auto Load Last Project.";
            this.chk_LoadLast.UseVisualStyleBackColor = false;

            ///
            // chk_SaveFile
            ///
            this.chk_SaveFile.AutoSize = true;
            this.chk_SaveFile.BackColor = Color.Transparent;
            this.chk_SaveFile.Location = new System.Drawing.Point(19, 13);
            this.chk_SaveFile.Name = "chk_SaveFile";
            this.chk_SaveFile.Size = new System.Drawing.Size(132, 16);
            this.chk_SaveFile.TabIndex = 2;
            this.chk_SaveFile.Text = "Auto Save Project.";
            this.chk_SaveFile.UseVisualStyleBackColor = false;
            //
            // FrmOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(317, 311);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.GpUints);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SysTemOptions";
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.GpUints.ResumeLayout(false);
            this.GpUints.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
