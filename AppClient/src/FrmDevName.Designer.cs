using System;
using System.Windows.Forms;

namespace AppClient
{
	public class FrmDevName : FormBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        System.Data.DataRow _dr = null;

        public FrmDevName()
        {
            InitializeComponent();
        }

        public System.Data.DataRow DevRow
        {
            get
            {
                return(_dr );
            }
            set
            {
                _dr = value;
            }
        }

        private void FrmDevName_Load(object sender, EventArgs e)
        {
            DevOperate.DevMess dev_mess = _dr["mess"] as DevOperate.DevMess;

            foreach (Control c in GpLabels.Controls)
            {
                if (c is AppControl.MyTextBox && c.Name != "txt_DevName")
                {
                    if (dev_mess.InputNames.ContainsKey(c.Name))
                    {
                        c.Text = dev_mess.InputNames[c.Name];
                    }
                    else if (dev_mess.OutputNames.ContainsKey(c.Name))
                    {
                        c.Text = dev_mess.OutputNames[c.Name];
                    }
                }

                if (c.Name.Contains("lbl_Out"))
                {
                    c.Text = AppCommon.GetText("C0019") + c.Name.Replace("lbl_Out", " ") + "：";
                }
                else if (c.Name.Contains("lbl_In"))
                {
                    c.Text = AppCommon.GetText("C0018") + c.Name.Replace("lbl_In", " ") + "：";
                }

                if (c.Name.Contains("In"))
                {

                    int index = int.Parse(c.Tag.ToString());
                    if (index > dev_mess.InputNum - 1)
                        c.Visible = false;
                }
                else if (c.Name.Contains("Out"))
                {
                    int index = int.Parse(c.Tag.ToString());
                    if (index > dev_mess.OutputNum - 1)
                        c.Visible = false;
                }
            }
        }

        public void SetNames()
        {
            DevOperate.DevMess dev_mess = _dr["mess"] as DevOperate.DevMess;
            DevOperate.CSysMess.Saved = false;

            foreach (Control c in GpLabels.Controls)
            {
                if (c is AppControl.MyTextBox && c.Name != "txt_DevName")
                {
                    if (dev_mess.InputNames.ContainsKey(c.Name))
                    {
                        dev_mess.InputNames[c.Name] = c.Text;
                    }
                    else if (dev_mess.OutputNames.ContainsKey(c.Name))
                    {
                        dev_mess.OutputNames[c.Name] = c.Text;
                    }
                }
            }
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevName));
            this.GpLabels = new AppControl.MyPanel();
            this.myLine2 = new AppControl.MyLine();
            this.label2 = new System.Windows.Forms.Label();
            this.myLine1 = new AppControl.MyLine();
            this.label1 = new System.Windows.Forms.Label();
            this.Out7 = new AppControl.MyTextBox();
            this.lbl_Out8 = new System.Windows.Forms.Label();
            this.Out6 = new AppControl.MyTextBox();
            this.lbl_Out7 = new System.Windows.Forms.Label();
            this.Out5 = new AppControl.MyTextBox();
            this.lbl_Out6 = new System.Windows.Forms.Label();
            this.Out4 = new AppControl.MyTextBox();
            this.lbl_Out5 = new System.Windows.Forms.Label();
            this.Out3 = new AppControl.MyTextBox();
            this.lbl_Out4 = new System.Windows.Forms.Label();
            this.Out2 = new AppControl.MyTextBox();
            this.lbl_Out3 = new System.Windows.Forms.Label();
            this.Out1 = new AppControl.MyTextBox();
            this.lbl_Out2 = new System.Windows.Forms.Label();
            this.In7 = new AppControl.MyTextBox();
            this.lbl_InH = new System.Windows.Forms.Label();
            this.In6 = new AppControl.MyTextBox();
            this.lbl_InG = new System.Windows.Forms.Label();
            this.In5 = new AppControl.MyTextBox();
            this.lbl_InF = new System.Windows.Forms.Label();
            this.In4 = new AppControl.MyTextBox();
            this.lbl_InE = new System.Windows.Forms.Label();
            this.In3 = new AppControl.MyTextBox();
            this.lbl_InD = new System.Windows.Forms.Label();
            this.In2 = new AppControl.MyTextBox();
            this.lbl_InC = new System.Windows.Forms.Label();
            this.In1 = new AppControl.MyTextBox();
            this.lbl_InB = new System.Windows.Forms.Label();
            this.Out0 = new AppControl.MyTextBox();
            this.lbl_Out1 = new System.Windows.Forms.Label();
            this.In0 = new AppControl.MyTextBox();
            this.lbl_InA = new System.Windows.Forms.Label();
            this.GpLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // GpLabels
            // 
            this.GpLabels.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.GpLabels.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.GpLabels.Controls.Add(this.myLine2);
            this.GpLabels.Controls.Add(this.label2);
            this.GpLabels.Controls.Add(this.myLine1);
            this.GpLabels.Controls.Add(this.label1);
            this.GpLabels.Controls.Add(this.Out7);
            this.GpLabels.Controls.Add(this.lbl_Out8);
            this.GpLabels.Controls.Add(this.Out6);
            this.GpLabels.Controls.Add(this.lbl_Out7);
            this.GpLabels.Controls.Add(this.Out5);
            this.GpLabels.Controls.Add(this.lbl_Out6);
            this.GpLabels.Controls.Add(this.Out4);
            this.GpLabels.Controls.Add(this.lbl_Out5);
            this.GpLabels.Controls.Add(this.Out3);
            this.GpLabels.Controls.Add(this.lbl_Out4);
            this.GpLabels.Controls.Add(this.Out2);
            this.GpLabels.Controls.Add(this.lbl_Out3);
            this.GpLabels.Controls.Add(this.Out1);
            this.GpLabels.Controls.Add(this.lbl_Out2);
            this.GpLabels.Controls.Add(this.In7);
            this.GpLabels.Controls.Add(this.lbl_InH);
            this.GpLabels.Controls.Add(this.In6);
            this.GpLabels.Controls.Add(this.lbl_InG);
            this.GpLabels.Controls.Add(this.In5);
            this.GpLabels.Controls.Add(this.lbl_InF);
            this.GpLabels.Controls.Add(this.In4);
            this.GpLabels.Controls.Add(this.lbl_InE);
            this.GpLabels.Controls.Add(this.In3);
            this.GpLabels.Controls.Add(this.lbl_InD);
            this.GpLabels.Controls.Add(this.In2);
            this.GpLabels.Controls.Add(this.lbl_InC);
            this.GpLabels.Controls.Add(this.In1);
            this.GpLabels.Controls.Add(this.lbl_InB);
            this.GpLabels.Controls.Add(this.Out0);
            this.GpLabels.Controls.Add(this.lbl_Out1);
            this.GpLabels.Controls.Add(this.In0);
            this.GpLabels.Controls.Add(this.lbl_InA);
            this.GpLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpLabels.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GpLabels.Location = new System.Drawing.Point(0, 0);
            this.GpLabels.MouseWheelScroll = true;
            this.GpLabels.Name = "GpLabels";
            this.GpLabels.Padding = new System.Windows.Forms.Padding(0);
            this.GpLabels.Size = new System.Drawing.Size(567, 360);
            this.GpLabels.TabIndex = 3;
            // 
            // myLine2
            // 
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine2.Location = new System.Drawing.Point(312, 42);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(232, 10);
            this.myLine2.TabIndex = 41;
            this.myLine2.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(312, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "Device Name：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLine1
            // 
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine1.Location = new System.Drawing.Point(25, 42);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(219, 10);
            this.myLine1.TabIndex = 39;
            this.myLine1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "Device Name：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Out7
            // 
            this.Out7.BackColor = System.Drawing.Color.Transparent;
            this.Out7.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out7.DownButtonIcon")));
            this.Out7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out7.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out7.IsPasswordChat = '\0';
            this.Out7.IsSystemPasswordChar = false;
            this.Out7.Lines = new string[0];
            this.Out7.Location = new System.Drawing.Point(390, 309);
            this.Out7.MaxLength = 32767;
            this.Out7.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out7.Multiline = false;
            this.Out7.Name = "Out7";
            this.Out7.ReadOnly = false;
            this.Out7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out7.ShowDownButton = false;
            this.Out7.Size = new System.Drawing.Size(154, 24);
            this.Out7.TabIndex = 35;
            this.Out7.Tag = "7";
            this.Out7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out7.WaterColor = System.Drawing.Color.DarkGray;
            this.Out7.WaterText = "";
            this.Out7.WordWrap = true;
            // 
            // lbl_Out8
            // 
            this.lbl_Out8.AutoSize = true;
            this.lbl_Out8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out8.Location = new System.Drawing.Point(311, 314);
            this.lbl_Out8.Name = "lbl_Out8";
            this.lbl_Out8.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out8.TabIndex = 34;
            this.lbl_Out8.Tag = "7";
            this.lbl_Out8.Text = "Output 8：";
            // 
            // Out6
            // 
            this.Out6.BackColor = System.Drawing.Color.Transparent;
            this.Out6.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out6.DownButtonIcon")));
            this.Out6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out6.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out6.IsPasswordChat = '\0';
            this.Out6.IsSystemPasswordChar = false;
            this.Out6.Lines = new string[0];
            this.Out6.Location = new System.Drawing.Point(390, 273);
            this.Out6.MaxLength = 32767;
            this.Out6.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out6.Multiline = false;
            this.Out6.Name = "Out6";
            this.Out6.ReadOnly = false;
            this.Out6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out6.ShowDownButton = false;
            this.Out6.Size = new System.Drawing.Size(154, 24);
            this.Out6.TabIndex = 33;
            this.Out6.Tag = "6";
            this.Out6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out6.WaterColor = System.Drawing.Color.DarkGray;
            this.Out6.WaterText = "";
            this.Out6.WordWrap = true;
            // 
            // lbl_Out7
            // 
            this.lbl_Out7.AutoSize = true;
            this.lbl_Out7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out7.Location = new System.Drawing.Point(311, 278);
            this.lbl_Out7.Name = "lbl_Out7";
            this.lbl_Out7.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out7.TabIndex = 32;
            this.lbl_Out7.Tag = "6";
            this.lbl_Out7.Text = "Output 7：";
            // 
            // Out5
            // 
            this.Out5.BackColor = System.Drawing.Color.Transparent;
            this.Out5.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out5.DownButtonIcon")));
            this.Out5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out5.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out5.IsPasswordChat = '\0';
            this.Out5.IsSystemPasswordChar = false;
            this.Out5.Lines = new string[0];
            this.Out5.Location = new System.Drawing.Point(390, 237);
            this.Out5.MaxLength = 32767;
            this.Out5.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out5.Multiline = false;
            this.Out5.Name = "Out5";
            this.Out5.ReadOnly = false;
            this.Out5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out5.ShowDownButton = false;
            this.Out5.Size = new System.Drawing.Size(154, 24);
            this.Out5.TabIndex = 31;
            this.Out5.Tag = "5";
            this.Out5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out5.WaterColor = System.Drawing.Color.DarkGray;
            this.Out5.WaterText = "";
            this.Out5.WordWrap = true;
            // 
            // lbl_Out6
            // 
            this.lbl_Out6.AutoSize = true;
            this.lbl_Out6.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out6.Location = new System.Drawing.Point(311, 242);
            this.lbl_Out6.Name = "lbl_Out6";
            this.lbl_Out6.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out6.TabIndex = 30;
            this.lbl_Out6.Tag = "5";
            this.lbl_Out6.Text = "Output 6：";
            // 
            // Out4
            // 
            this.Out4.BackColor = System.Drawing.Color.Transparent;
            this.Out4.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out4.DownButtonIcon")));
            this.Out4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out4.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out4.IsPasswordChat = '\0';
            this.Out4.IsSystemPasswordChar = false;
            this.Out4.Lines = new string[0];
            this.Out4.Location = new System.Drawing.Point(390, 201);
            this.Out4.MaxLength = 32767;
            this.Out4.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out4.Multiline = false;
            this.Out4.Name = "Out4";
            this.Out4.ReadOnly = false;
            this.Out4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out4.ShowDownButton = false;
            this.Out4.Size = new System.Drawing.Size(154, 24);
            this.Out4.TabIndex = 29;
            this.Out4.Tag = "4";
            this.Out4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out4.WaterColor = System.Drawing.Color.DarkGray;
            this.Out4.WaterText = "";
            this.Out4.WordWrap = true;
            // 
            // lbl_Out5
            // 
            this.lbl_Out5.AutoSize = true;
            this.lbl_Out5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out5.Location = new System.Drawing.Point(311, 206);
            this.lbl_Out5.Name = "lbl_Out5";
            this.lbl_Out5.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out5.TabIndex = 28;
            this.lbl_Out5.Tag = "4";
            this.lbl_Out5.Text = "Output 5：";
            // 
            // Out3
            // 
            this.Out3.BackColor = System.Drawing.Color.Transparent;
            this.Out3.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out3.DownButtonIcon")));
            this.Out3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out3.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out3.IsPasswordChat = '\0';
            this.Out3.IsSystemPasswordChar = false;
            this.Out3.Lines = new string[0];
            this.Out3.Location = new System.Drawing.Point(390, 168);
            this.Out3.MaxLength = 32767;
            this.Out3.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out3.Multiline = false;
            this.Out3.Name = "Out3";
            this.Out3.ReadOnly = false;
            this.Out3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out3.ShowDownButton = false;
            this.Out3.Size = new System.Drawing.Size(154, 24);
            this.Out3.TabIndex = 27;
            this.Out3.Tag = "3";
            this.Out3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out3.WaterColor = System.Drawing.Color.DarkGray;
            this.Out3.WaterText = "";
            this.Out3.WordWrap = true;
            // 
            // lbl_Out4
            // 
            this.lbl_Out4.AutoSize = true;
            this.lbl_Out4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out4.Location = new System.Drawing.Point(311, 173);
            this.lbl_Out4.Name = "lbl_Out4";
            this.lbl_Out4.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out4.TabIndex = 26;
            this.lbl_Out4.Tag = "3";
            this.lbl_Out4.Text = "Output 4：";
            // 
            // Out2
            // 
            this.Out2.BackColor = System.Drawing.Color.Transparent;
            this.Out2.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out2.DownButtonIcon")));
            this.Out2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out2.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out2.IsPasswordChat = '\0';
            this.Out2.IsSystemPasswordChar = false;
            this.Out2.Lines = new string[0];
            this.Out2.Location = new System.Drawing.Point(390, 137);
            this.Out2.MaxLength = 32767;
            this.Out2.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out2.Multiline = false;
            this.Out2.Name = "Out2";
            this.Out2.ReadOnly = false;
            this.Out2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out2.ShowDownButton = false;
            this.Out2.Size = new System.Drawing.Size(154, 24);
            this.Out2.TabIndex = 25;
            this.Out2.Tag = "2";
            this.Out2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out2.WaterColor = System.Drawing.Color.DarkGray;
            this.Out2.WaterText = "";
            this.Out2.WordWrap = true;
            // 
            // lbl_Out3
            // 
            this.lbl_Out3.AutoSize = true;
            this.lbl_Out3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out3.Location = new System.Drawing.Point(311, 142);
            this.lbl_Out3.Name = "lbl_Out3";
            this.lbl_Out3.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out3.TabIndex = 24;
            this.lbl_Out3.Tag = "2";
            this.lbl_Out3.Text = "Output 3：";
            // 
            // Out1
            // 
            this.Out1.BackColor = System.Drawing.Color.Transparent;
            this.Out1.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out1.DownButtonIcon")));
            this.Out1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out1.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out1.IsPasswordChat = '\0';
            this.Out1.IsSystemPasswordChar = false;
            this.Out1.Lines = new string[0];
            this.Out1.Location = new System.Drawing.Point(390, 106);
            this.Out1.MaxLength = 32767;
            this.Out1.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out1.Multiline = false;
            this.Out1.Name = "Out1";
            this.Out1.ReadOnly = false;
            this.Out1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out1.ShowDownButton = false;
            this.Out1.Size = new System.Drawing.Size(154, 24);
            this.Out1.TabIndex = 23;
            this.Out1.Tag = "1";
            this.Out1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out1.WaterColor = System.Drawing.Color.DarkGray;
            this.Out1.WaterText = "";
            this.Out1.WordWrap = true;
            // 
            // lbl_Out2
            // 
            this.lbl_Out2.AutoSize = true;
            this.lbl_Out2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out2.Location = new System.Drawing.Point(311, 111);
            this.lbl_Out2.Name = "lbl_Out2";
            this.lbl_Out2.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out2.TabIndex = 22;
            this.lbl_Out2.Tag = "1";
            this.lbl_Out2.Text = "Output 2：";
            // 
            // In7
            // 
            this.In7.BackColor = System.Drawing.Color.Transparent;
            this.In7.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In7.DownButtonIcon")));
            this.In7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In7.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In7.IsPasswordChat = '\0';
            this.In7.IsSystemPasswordChar = false;
            this.In7.Lines = new string[0];
            this.In7.Location = new System.Drawing.Point(91, 309);
            this.In7.MaxLength = 32767;
            this.In7.MinimumSize = new System.Drawing.Size(20, 24);
            this.In7.Multiline = false;
            this.In7.Name = "In7";
            this.In7.ReadOnly = false;
            this.In7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In7.ShowDownButton = false;
            this.In7.Size = new System.Drawing.Size(153, 24);
            this.In7.TabIndex = 21;
            this.In7.Tag = "7";
            this.In7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In7.WaterColor = System.Drawing.Color.DarkGray;
            this.In7.WaterText = "";
            this.In7.WordWrap = true;
            // 
            // lbl_InH
            // 
            this.lbl_InH.AutoSize = true;
            this.lbl_InH.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InH.Location = new System.Drawing.Point(21, 314);
            this.lbl_InH.Name = "lbl_InH";
            this.lbl_InH.Size = new System.Drawing.Size(70, 14);
            this.lbl_InH.TabIndex = 20;
            this.lbl_InH.Tag = "7";
            this.lbl_InH.Text = "Input H：";
            // 
            // In6
            // 
            this.In6.BackColor = System.Drawing.Color.Transparent;
            this.In6.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In6.DownButtonIcon")));
            this.In6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In6.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In6.IsPasswordChat = '\0';
            this.In6.IsSystemPasswordChar = false;
            this.In6.Lines = new string[0];
            this.In6.Location = new System.Drawing.Point(91, 273);
            this.In6.MaxLength = 32767;
            this.In6.MinimumSize = new System.Drawing.Size(20, 24);
            this.In6.Multiline = false;
            this.In6.Name = "In6";
            this.In6.ReadOnly = false;
            this.In6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In6.ShowDownButton = false;
            this.In6.Size = new System.Drawing.Size(153, 24);
            this.In6.TabIndex = 19;
            this.In6.Tag = "6";
            this.In6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In6.WaterColor = System.Drawing.Color.DarkGray;
            this.In6.WaterText = "";
            this.In6.WordWrap = true;
            // 
            // lbl_InG
            // 
            this.lbl_InG.AutoSize = true;
            this.lbl_InG.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InG.Location = new System.Drawing.Point(21, 278);
            this.lbl_InG.Name = "lbl_InG";
            this.lbl_InG.Size = new System.Drawing.Size(70, 14);
            this.lbl_InG.TabIndex = 18;
            this.lbl_InG.Tag = "6";
            this.lbl_InG.Text = "Input G：";
            // 
            // In5
            // 
            this.In5.BackColor = System.Drawing.Color.Transparent;
            this.In5.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In5.DownButtonIcon")));
            this.In5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In5.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In5.IsPasswordChat = '\0';
            this.In5.IsSystemPasswordChar = false;
            this.In5.Lines = new string[0];
            this.In5.Location = new System.Drawing.Point(91, 237);
            this.In5.MaxLength = 32767;
            this.In5.MinimumSize = new System.Drawing.Size(20, 24);
            this.In5.Multiline = false;
            this.In5.Name = "In5";
            this.In5.ReadOnly = false;
            this.In5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In5.ShowDownButton = false;
            this.In5.Size = new System.Drawing.Size(153, 24);
            this.In5.TabIndex = 17;
            this.In5.Tag = "5";
            this.In5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In5.WaterColor = System.Drawing.Color.DarkGray;
            this.In5.WaterText = "";
            this.In5.WordWrap = true;
            // 
            // lbl_InF
            // 
            this.lbl_InF.AutoSize = true;
            this.lbl_InF.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InF.Location = new System.Drawing.Point(21, 242);
            this.lbl_InF.Name = "lbl_InF";
            this.lbl_InF.Size = new System.Drawing.Size(70, 14);
            this.lbl_InF.TabIndex = 16;
            this.lbl_InF.Tag = "5";
            this.lbl_InF.Text = "Input F：";
            // 
            // In4
            // 
            this.In4.BackColor = System.Drawing.Color.Transparent;
            this.In4.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In4.DownButtonIcon")));
            this.In4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In4.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In4.IsPasswordChat = '\0';
            this.In4.IsSystemPasswordChar = false;
            this.In4.Lines = new string[0];
            this.In4.Location = new System.Drawing.Point(91, 201);
            this.In4.MaxLength = 32767;
            this.In4.MinimumSize = new System.Drawing.Size(20, 24);
            this.In4.Multiline = false;
            this.In4.Name = "In4";
            this.In4.ReadOnly = false;
            this.In4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In4.ShowDownButton = false;
            this.In4.Size = new System.Drawing.Size(153, 24);
            this.In4.TabIndex = 15;
            this.In4.Tag = "4";
            this.In4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In4.WaterColor = System.Drawing.Color.DarkGray;
            this.In4.WaterText = "";
            this.In4.WordWrap = true;
            // 
            // lbl_InE
            // 
            this.lbl_InE.AutoSize = true;
            this.lbl_InE.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InE.Location = new System.Drawing.Point(21, 206);
            this.lbl_InE.Name = "lbl_InE";
            this.lbl_InE.Size = new System.Drawing.Size(70, 14);
            this.lbl_InE.TabIndex = 14;
            this.lbl_InE.Tag = "4";
            this.lbl_InE.Text = "Input E：";
            // 
            // In3
            // 
            this.In3.BackColor = System.Drawing.Color.Transparent;
            this.In3.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In3.DownButtonIcon")));
            this.In3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In3.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In3.IsPasswordChat = '\0';
            this.In3.IsSystemPasswordChar = false;
            this.In3.Lines = new string[0];
            this.In3.Location = new System.Drawing.Point(91, 168);
            this.In3.MaxLength = 32767;
            this.In3.MinimumSize = new System.Drawing.Size(20, 24);
            this.In3.Multiline = false;
            this.In3.Name = "In3";
            this.In3.ReadOnly = false;
            this.In3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In3.ShowDownButton = false;
            this.In3.Size = new System.Drawing.Size(153, 24);
            this.In3.TabIndex = 12;
            this.In3.Tag = "3";
            this.In3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In3.WaterColor = System.Drawing.Color.DarkGray;
            this.In3.WaterText = "";
            this.In3.WordWrap = true;
            // 
            // lbl_InD
            // 
            this.lbl_InD.AutoSize = true;
            this.lbl_InD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InD.Location = new System.Drawing.Point(21, 173);
            this.lbl_InD.Name = "lbl_InD";
            this.lbl_InD.Size = new System.Drawing.Size(70, 14);
            this.lbl_InD.TabIndex = 11;
            this.lbl_InD.Tag = "3";
            this.lbl_InD.Text = "Input D：";
            // 
            // In2
            // 
            this.In2.BackColor = System.Drawing.Color.Transparent;
            this.In2.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In2.DownButtonIcon")));
            this.In2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In2.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In2.IsPasswordChat = '\0';
            this.In2.IsSystemPasswordChar = false;
            this.In2.Lines = new string[0];
            this.In2.Location = new System.Drawing.Point(91, 137);
            this.In2.MaxLength = 32767;
            this.In2.MinimumSize = new System.Drawing.Size(20, 24);
            this.In2.Multiline = false;
            this.In2.Name = "In2";
            this.In2.ReadOnly = false;
            this.In2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In2.ShowDownButton = false;
            this.In2.Size = new System.Drawing.Size(153, 24);
            this.In2.TabIndex = 10;
            this.In2.Tag = "2";
            this.In2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In2.WaterColor = System.Drawing.Color.DarkGray;
            this.In2.WaterText = "";
            this.In2.WordWrap = true;
            // 
            // lbl_InC
            // 
            this.lbl_InC.AutoSize = true;
            this.lbl_InC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InC.Location = new System.Drawing.Point(21, 142);
            this.lbl_InC.Name = "lbl_InC";
            this.lbl_InC.Size = new System.Drawing.Size(70, 14);
            this.lbl_InC.TabIndex = 9;
            this.lbl_InC.Tag = "2";
            this.lbl_InC.Text = "Input C：";
            // 
            // In1
            // 
            this.In1.BackColor = System.Drawing.Color.Transparent;
            this.In1.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In1.DownButtonIcon")));
            this.In1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In1.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In1.IsPasswordChat = '\0';
            this.In1.IsSystemPasswordChar = false;
            this.In1.Lines = new string[0];
            this.In1.Location = new System.Drawing.Point(91, 106);
            this.In1.MaxLength = 32767;
            this.In1.MinimumSize = new System.Drawing.Size(20, 24);
            this.In1.Multiline = false;
            this.In1.Name = "In1";
            this.In1.ReadOnly = false;
            this.In1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In1.ShowDownButton = false;
            this.In1.Size = new System.Drawing.Size(153, 24);
            this.In1.TabIndex = 8;
            this.In1.Tag = "1";
            this.In1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In1.WaterColor = System.Drawing.Color.DarkGray;
            this.In1.WaterText = "";
            this.In1.WordWrap = true;
            // 
            // lbl_InB
            // 
            this.lbl_InB.AutoSize = true;
            this.lbl_InB.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InB.Location = new System.Drawing.Point(21, 111);
            this.lbl_InB.Name = "lbl_InB";
            this.lbl_InB.Size = new System.Drawing.Size(70, 14);
            this.lbl_InB.TabIndex = 7;
            this.lbl_InB.Tag = "1";
            this.lbl_InB.Text = "Input B：";
            // 
            // Out0
            // 
            this.Out0.BackColor = System.Drawing.Color.Transparent;
            this.Out0.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out0.DownButtonIcon")));
            this.Out0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out0.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.Out0.IsPasswordChat = '\0';
            this.Out0.IsSystemPasswordChar = false;
            this.Out0.Lines = new string[0];
            this.Out0.Location = new System.Drawing.Point(390, 75);
            this.Out0.MaxLength = 32767;
            this.Out0.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out0.Multiline = false;
            this.Out0.Name = "Out0";
            this.Out0.ReadOnly = false;
            this.Out0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out0.ShowDownButton = false;
            this.Out0.Size = new System.Drawing.Size(154, 24);
            this.Out0.TabIndex = 6;
            this.Out0.Tag = "0";
            this.Out0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out0.WaterColor = System.Drawing.Color.DarkGray;
            this.Out0.WaterText = "";
            this.Out0.WordWrap = true;
            // 
            // lbl_Out1
            // 
            this.lbl_Out1.AutoSize = true;
            this.lbl_Out1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_Out1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out1.Location = new System.Drawing.Point(311, 80);
            this.lbl_Out1.Name = "lbl_Out1";
            this.lbl_Out1.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out1.TabIndex = 5;
            this.lbl_Out1.Tag = "0";
            this.lbl_Out1.Text = "Output 1：";
            // 
            // In0
            // 
            this.In0.BackColor = System.Drawing.Color.Transparent;
            this.In0.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In0.DownButtonIcon")));
            this.In0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.In0.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.AnyChar;
            this.In0.IsPasswordChat = '\0';
            this.In0.IsSystemPasswordChar = false;
            this.In0.Lines = new string[0];
            this.In0.Location = new System.Drawing.Point(91, 75);
            this.In0.MaxLength = 32767;
            this.In0.MinimumSize = new System.Drawing.Size(20, 24);
            this.In0.Multiline = false;
            this.In0.Name = "In0";
            this.In0.ReadOnly = false;
            this.In0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In0.ShowDownButton = false;
            this.In0.Size = new System.Drawing.Size(153, 24);
            this.In0.TabIndex = 4;
            this.In0.Tag = "0";
            this.In0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In0.WaterColor = System.Drawing.Color.DarkGray;
            this.In0.WaterText = "";
            this.In0.WordWrap = true;
            // 
            // lbl_InA
            // 
            this.lbl_InA.AutoSize = true;
            this.lbl_InA.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl_InA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InA.Location = new System.Drawing.Point(21, 80);
            this.lbl_InA.Name = "lbl_InA";
            this.lbl_InA.Size = new System.Drawing.Size(70, 14);
            this.lbl_InA.TabIndex = 3;
            this.lbl_InA.Tag = "0";
            this.lbl_InA.Text = "Input A：";
            // 
            // FrmDevName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(567, 360);
            this.Controls.Add(this.GpLabels);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please enter the new device names.";
            this.Load += new System.EventHandler(this.FrmDevName_Load);
            this.GpLabels.ResumeLayout(false);
            this.GpLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel GpLabels;
        private AppControl.MyTextBox Out7;
        private System.Windows.Forms.Label lbl_Out8;
        private AppControl.MyTextBox Out6;
        private System.Windows.Forms.Label lbl_Out7;
        private AppControl.MyTextBox Out5;
        private System.Windows.Forms.Label lbl_Out6;
        private AppControl.MyTextBox Out4;
        private System.Windows.Forms.Label lbl_Out5;
        private AppControl.MyTextBox Out3;
        private System.Windows.Forms.Label lbl_Out4;
        private AppControl.MyTextBox Out2;
        private System.Windows.Forms.Label lbl_Out3;
        private AppControl.MyTextBox Out1;
        private System.Windows.Forms.Label lbl_Out2;
        private AppControl.MyTextBox In7;
        private System.Windows.Forms.Label lbl_InH;
        private AppControl.MyTextBox In6;
        private System.Windows.Forms.Label lbl_InG;
        private AppControl.MyTextBox In5;
        private System.Windows.Forms.Label lbl_InF;
        private AppControl.MyTextBox In4;
        private System.Windows.Forms.Label lbl_InE;
        private AppControl.MyTextBox In3;
        private System.Windows.Forms.Label lbl_InD;
        private AppControl.MyTextBox In2;
        private System.Windows.Forms.Label lbl_InC;
        private AppControl.MyTextBox In1;
        private System.Windows.Forms.Label lbl_InB;
        private AppControl.MyTextBox Out0;
        private System.Windows.Forms.Label lbl_Out1;
        private AppControl.MyTextBox In0;
        private System.Windows.Forms.Label lbl_InA;
        private AppControl.MyLine myLine2;
        private System.Windows.Forms.Label label2;
        private AppControl.MyLine myLine1;
        private System.Windows.Forms.Label label1;
    }
}
