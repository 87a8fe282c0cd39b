/*
 * Lets the user edit a device's name and factory name, held in one project data row, and then
 * passes both to FrameBuild. The row comes from the project table by guid or from
 * CSysMess.CurDevRow, and the form's Load event copies its two names into the text boxes. OK pads
 * both names, writes them into the row's DevMess and the row itself, then builds a DEVNAME and a
 * FACNAME frame. The factory name box and its label stay hidden until the configured shortcut is
 * released on the form or any of its controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using System.Configuration;

namespace AppClient
{
    /// <summary>
    /// 发送工厂信息窗口
    /// </summary>
    public class FrmFactoryName : Win8Base
    {
        /// <summary>
        /// 短键
        /// </summary>
        public static string ShortKey = ConfigurationManager.AppSettings["FactoryNameKey"] == null ?
            "Ctrl+F12" : ConfigurationManager.AppSettings["FactoryNameKey"].ToString();
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyTextBox txt_name;
        private AppControl.MyLable lblName;
        private AppControl.MyPanel pnl;
        private AppControl.MyLable lblFact;
        private AppControl.MyTextBox txt_factName;

        /// <summary>
        /// Row being edited; it stays null when no guid matches, and then OK changes nothing but
        /// still returns OK.
        /// </summary>
        DataRow CurDevRow = null;

        /// <summary>
        /// These flags are overwritten on every key-up and read only inside txt_name_KeyUp.
        /// </summary>
        private bool isCtrl = false;
        private bool isAlt = false;
        private bool isShift = false;


        public FrmFactoryName(string key)
        {
            InitializeComponent();
            // Doubling apostrophes keeps the filter expression valid; a null key formats as
            // guid=''.
            DataRow[] rows = CSysMess.ProjectDt.Select(string.Format("guid='{0}'", key == null ? null : key.Replace("'", "''")));
            if (rows.Length > 0)
                CurDevRow = rows[0];

        }

        public FrmFactoryName()
        {
            InitializeComponent();
            CurDevRow = CSysMess.CurDevRow;
        }

        private void FrmEqPreseta_Load(object sender, EventArgs e)
        {
            if (CurDevRow != null)
            {
                txt_factName.Text = CurDevRow["factoryname"].ToString();
                txt_name.Text = CurDevRow["devname"].ToString();
            }
            SetColor();

        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (CurDevRow != null)
            {
                DevMess tmess = CurDevRow["mess"] as DevMess;
                // Padding with NUL gives fixed 24-character arrays, e.g. "Pump1" becomes 5 letters
                // plus 19 NULs, while MaxLength 20 keeps input within that width.
                string devName = txt_name.Text.PadRight(24, '\0');
                string factoryName = txt_factName.Text.PadRight(24, '\0');
                tmess.DevName.DevName = devName.ToCharArray();
                tmess.FactoryName.FactoryName = factoryName.ToCharArray();
                CurDevRow["devname"] = devName.TrimEnd('\0');
                CurDevRow["factoryname"] = factoryName.TrimEnd('\0');

                // The frames are built only after DevMess holds the new arrays, so they carry the
                // edited names.
                FrameBuild.BuildFrame(CurDevRow, tmess.DevName, CFunIndex.DEVNAME, false);
                FrameBuild.BuildFrame(CurDevRow, tmess.FactoryName, CFunIndex.FACNAME, false);
            }
            // Setting DialogResult on a modal form closes it, so no Close call is needed here.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void SetColor()
        {
            Color co = AppControl.ControlMess.AppColor;
            this.btn_Close.BaseColor = co;
            this.btn_Ok.BaseColor = co;
        }

        private void txt_name_KeyDown(object sender, KeyEventArgs e)
        {


        }

        private void txt_name_KeyUp(object sender, KeyEventArgs e)
        {
            // The last token names the key, e.g. "Ctrl+F12" requires Ctrl held and KeyCode F12;
            // modifiers not listed are not checked, and Enum.Parse throws if that token is not a
            // Keys name.
            string[] keys = ShortKey.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
            isCtrl = e.Control;
            isAlt = e.Alt;
            isShift = e.Shift;
            bool ispack = true;
            ispack = ispack && (keys.Contains("Ctrl") ? isCtrl : true);
            ispack = ispack && (keys.Contains("Alt") ? isAlt : true);
            ispack = ispack && (keys.Contains("Shift") ? isShift : true);
            Keys curKey = (Keys)Enum.Parse(typeof(Keys), keys[keys.Length - 1], true);
            ispack = ispack && curKey == e.KeyCode;
            if (ispack)
            {
                // Label and box toggle together so they never show apart.
                lblFact.Visible = txt_factName.Visible = !txt_factName.Visible;
            }
        }

        private void txt_name_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFactoryName));
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.txt_name = new AppControl.MyTextBox();
            this.lblName = new AppControl.MyLable();
            this.pnl = new AppControl.MyPanel();
            this.txt_factName = new AppControl.MyTextBox();
            this.lblFact = new AppControl.MyLable();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(105, 83);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            this.btn_Ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.btn_Ok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            this.btn_Ok.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyUp);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(213, 83);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.btn_Close.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            this.btn_Close.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyUp);
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.Transparent;
            this.txt_name.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_name.BorderImage")));
            this.txt_name.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_name.DownButtonIcon")));
            this.txt_name.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.txt_name.IsPasswordChat = '\0';
            this.txt_name.IsSystemPasswordChar = false;
            this.txt_name.Lines = new string[0];
            this.txt_name.Location = new System.Drawing.Point(105, 16);
            this.txt_name.MaxLength = 20;
            this.txt_name.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_name.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_name.MouseMoveImage")));
            this.txt_name.Multiline = false;
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = false;
            this.txt_name.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_name.ShowDownButton = false;
            this.txt_name.Size = new System.Drawing.Size(183, 24);
            this.txt_name.TabIndex = 5;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_name.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_name.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_name.WaterText = "";
            this.txt_name.WordWrap = true;
            this.txt_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.txt_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            this.txt_name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyUp);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(22, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(71, 12);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Device Name";
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FingerFlat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.lblFact);
            this.pnl.Controls.Add(this.lblName);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Controls.Add(this.txt_factName);
            this.pnl.Controls.Add(this.txt_name);
            this.pnl.Location = new System.Drawing.Point(21, 39);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(311, 121);
            this.pnl.TabIndex = 7;
            // 
            // txt_factName
            // 
            this.txt_factName.BackColor = System.Drawing.Color.Transparent;
            this.txt_factName.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_factName.BorderImage")));
            this.txt_factName.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_factName.DownButtonIcon")));
            this.txt_factName.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.All;
            this.txt_factName.IsPasswordChat = '\0';
            this.txt_factName.IsSystemPasswordChar = false;
            this.txt_factName.Lines = new string[0];
            this.txt_factName.Location = new System.Drawing.Point(105, 48);
            this.txt_factName.MaxLength = 20;
            this.txt_factName.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_factName.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txt_factName.MouseMoveImage")));
            this.txt_factName.Multiline = false;
            this.txt_factName.Name = "txt_factName";
            this.txt_factName.ReadOnly = false;
            this.txt_factName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_factName.ShowDownButton = false;
            this.txt_factName.Size = new System.Drawing.Size(183, 24);
            this.txt_factName.TabIndex = 5;
            this.txt_factName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_factName.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_factName.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txt_factName.Visible = false;
            this.txt_factName.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_factName.WaterText = "";
            this.txt_factName.WordWrap = true;
            this.txt_factName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.txt_factName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            this.txt_factName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyUp);
            // 
            // lblFact
            // 
            this.lblFact.AutoSize = true;
            this.lblFact.Location = new System.Drawing.Point(22, 54);
            this.lblFact.Name = "lblFact";
            this.lblFact.Size = new System.Drawing.Size(77, 12);
            this.lblFact.TabIndex = 6;
            this.lblFact.Text = "Factory Name";
            this.lblFact.Visible = false;
            // 
            // FrmFactoryName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(354, 183);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFactoryName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please enter the factory name";
            this.Load += new System.EventHandler(this.FrmEqPreseta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyUp);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
