/*
 * Hosts one device's workspace window, where a button strip switches the panel between an
 * overview, an input and an output page, each a separate form embedded as a child. The first time
 * the window becomes visible, the three pages are built from DevRow and DeviceRows, and the
 * overview replaces the logo picture. When an online device not yet marked as read is activated, a
 * progress bar is shown, a queue of parameter-read frames is filled and a preset-info request is
 * built. After that, each acknowledgement from DataReceive sends the next queued frame until the
 * queue is empty, then the pages refresh and the row is flagged as read. VU polling is switched on
 * only for the page in front.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.IO;
using System.Collections.Generic;
using System.Configuration;

namespace AppClient
{
    public partial class DeviceWorkspaceForm : Win8Form, IForm,ILangForm
    {
        public DeviceWorkspaceForm()
        {
            InitializeComponent();
            // ReadForAck ignores acknowledgements until Activated sets _isRead, and it uses the
            // key only to pick the send queue for the next frame.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
            // Pages are built on VisibleChanged, not on Load; see DeviceWorkspaceForm_Shown.
            this.VisibleChanged += new EventHandler(DeviceWorkspaceForm_Shown);
            string path = Application.StartupPath + @"\img";
            // A logo under img\<config name>\logo.png is used before img\logo.png; if neither file
            // exists, the picture box stays empty.
            if (AppCfg.CurrentAppConfig != null && File.Exists(path + @"\" + AppCfg.CurrentAppConfig.Name + @"\logo.png"))
            {
                path += @"\" + AppCfg.CurrentAppConfig.Name;
                this.myLable1.Load(path + @"\logo.png");
            }
            else if (File.Exists(path + @"\logo.png"))
                this.myLable1.Load(path + @"\logo.png");

            Predicate<ButtonItem> p = (i) => { return i.Name == "Output"; };
            // OutDisplay is parsed as an unsigned number, and any non-zero value shows the Output
            // button: "0" hides it, and a missing key falls back to "1". A non-numeric value
            // throws here.
            btn_List.Items[btn_List.Items.FindIndex(p)].Visible = Convert.ToBoolean(Convert.ToUInt16(ConfigurationManager.AppSettings["OutDisplay"] ?? "1"));
        }
        /// <summary>
        /// Raised at the end of DeviceWorkspaceForm_Shown, once all three pages exist.
        /// </summary>
        public event EventHandler FrmLoadComplated = null;
        #region 	参数

        public Frm002 InForm
        {
            get;
            set;
        }
        public Frm003 OutForm
        {
            get;
            set;
        }
        public MixerForm OverForm
        {
            get;
            set;
        }
        public DataRow DevRow
        {
            get;
            set;
        }
        public string Channel
        {
            get;
            set;
        }
        /// <summary>
        /// Frames still to be sent during a full parameter read; SetProcess fills it and ReadForAck
        /// sends one per acknowledgement.
        /// </summary>
        Queue<DataFrame> _tempDic = new Queue<DataFrame>();
        /// <summary>
        /// Gate for ReadForAck, set when Activated starts a read.
        /// </summary>
        bool _isRead = false;
        MyContextMenuStrip _cMenu = null;

        public MyContextMenuStrip CMenu
        {
            get { return _cMenu; }
            // The menu is attached to the page panel. RefreshText writes its cm_DevName item, so
            // it must be set before Load runs.
            set { _cMenu = value; this.pnl.ContextMenuStrip = _cMenu; }

        }
        private string _inNetPara = "";
        [Description("输入组网联调参数")]
        public string InNetPara
        {
            get { return _inNetPara; }
            set { _inNetPara = value; }
        }
        private string _outNetPara = "";
        [Description("输出组网联调参数")]
        public string OutNetPara
        {
            get { return _outNetPara; }
            set { _outNetPara = value; }
        }
        private string gName = "";
        /// <summary>
        /// 组网联调组合名称
        /// </summary>
        [Description("组网联调组合名称")]
        public string GName
        {
            get { return gName; }
            set { gName = value; }
        }
        DataRow[] _deviceRows = null;
        [Description("设备信息行数据")]
        /// <summary>
        /// 设备信息行数据
        /// </summary>
         public DataRow[] DeviceRows
        {
            get { return _deviceRows; }
            set { _deviceRows = value; }
        }
        #endregion 属性
        #region 事件
        bool lastVisible = false;
        private void DeviceWorkspaceForm_Shown(object sender, EventArgs e)
        {
            // lastVisible makes the handler act only on a change, and only on a change to visible;
            // each such change creates fresh pages.
            if (lastVisible == this.Visible) return;
            lastVisible = this.Visible;
            if (!this.Visible) return;
            // Lets pending window messages run before the slower page setup.
            Application.DoEvents();
            if (DeviceRows == null)
                DeviceRows = new DataRow[1];
            // The first slot is always overwritten with the project table's first row, whatever
            // array was assigned.
            DeviceRows[0] = CSysMess.ProjectDt.Rows[0];
            // Disabled until all three pages exist, because btn_ButtonClick dereferences each of
            // them.
            this.btn_List.Enabled = false;
            InForm = new Frm002();
            InForm.DevRow = DevRow;
            InForm.Channel = "In0";
            InForm.InNetPara = this.InNetPara;//组网联调参数
            InForm.DeviceRows = DeviceRows;
            InForm.InitiForm();

            OutForm = new Frm003();
            OutForm.DevRow = DevRow;
            OutForm.Channel = "Out0";
            OutForm.OutNetPara = this.OutNetPara;
            OutForm.DeviceRows = DeviceRows;
            OutForm.InitiForm();

            OverForm = new MixerForm();
            OverForm.TopLevel = false;
            OverForm.DevRow = DevRow;
            OverForm.InitiForm();
            OverForm.Show();
            OverForm.RefreshForm();
            // The overview replaces the logo as the panel's only control; from here on
            // pnl.Controls[0] is the page in front.
            pnl.Controls.Add(OverForm);
            pnl.Controls.Remove(this.myLable1);
            this.btn_List.Enabled = true;
            if (this.FrmLoadComplated != null)
            {
                this.FrmLoadComplated(this, EventArgs.Empty);
            }
        }
        private void DeviceWorkspaceForm_Load(object sender, EventArgs e)
        {
            foreach (ButtonItem bi in this.btn_List.Items)
            {
                switch (bi.Name)
                {
                    case "OverView":
                        bi.Text = AppCommon.GetText("C0064");
                        break;
                    case "Input":
                        bi.Text = AppCommon.GetText("C0065");
                        break;
                    case "Output":
                        bi.Text = AppCommon.GetText("C0066");
                        break;
                }
            }

            RefreshText();
        }

        /// <summary>
        /// Pushes the current DevRow, DeviceRows and fixed channel names into whichever pages exist
        /// and re-initialises them; pages not yet built are skipped.
        /// </summary>
        public void InitiForm()
        {
            if (InForm != null)
            {
                InForm.DevRow = DevRow;
                InForm.DeviceRows = DeviceRows;
                InForm.Channel = "In0";
                InForm.InitiForm();
            }
            if (OutForm != null)
            {
                OutForm.DevRow = DevRow;
                OutForm.DeviceRows = DeviceRows;
                OutForm.Channel = "Out0";
                OutForm.InitiForm();
            }
            if (OverForm != null)
            {
                OverForm.DevRow = DevRow;
                OutForm.DeviceRows = DeviceRows;
                OverForm.InitiForm();
            }
        }
        /// <summary>
        /// Refreshes every existing page, then restarts VU reading only for the page at index 0 of
        /// the panel, which BringToFront keeps as the visible one. An empty panel returns before
        /// the title is refreshed.
        /// </summary>
        public void RefreshForm()
        {
            if (InForm != null)
            {
                InForm.InNetPara = this.InNetPara;
                InForm.RefreshForm();
            }
            if (OutForm != null)
            {
                OutForm.OutNetPara = this.OutNetPara;
                OutForm.RefreshForm();
            }
            if (OverForm != null)
            {
                OverForm.RefreshForm();
            }
            if (pnl.Controls.Count == 0) return;
            if (pnl.Controls[0] is Frm002)
                InForm.ReadVu = true;
            else if (pnl.Controls[0] is Frm003)
                OutForm.ReadVu = true;
            RefreshText();
        }
        private void btn_ButtonClick(object sender, EventArgs e)
        {
            // All VU reading stops first, so only the page shown afterwards is polled (the page
            // already shown starts again).
            InForm.ReadVu = false;
            OutForm.ReadVu = false;
            OverForm.ReadVu = false;

            // BringToFront moves a page to index 0, so the first panel control is the page
            // currently in front.
            Form f = pnl.Controls.Count > 0 ? (Form)pnl.Controls[0] : null;
            // Choosing the page already in front changes nothing more.
            if (f != null && f.Name == btn_List.SelectedItem.Name) return;

            switch (btn_List.SelectedItem.Name)
            {
                case "Input":
                    // Setup runs only when the front page is of another type.
                    if (f == null || f.GetType() != InForm.GetType())
                    {
                        // The other pages are hidden, not removed: under Mono a page added again gets new windows, stacked in reverse.
                        foreach (Control c in pnl.Controls) c.Hide();
                        InForm.TopLevel = false;
                        // A page sits at the panel's corner (Mono applies CenterScreen to a child form too).
                        InForm.StartPosition = FormStartPosition.Manual;
                        pnl.Controls.Add(InForm);
                        // Language texts are applied each time the page is brought in.
                        InForm.SetLanguage();
                        InForm.Show();
                        InForm.BringToFront();
                        InForm.RefreshForm();
                    }
                    InForm.ReadVu = true;
                    break;
                case "Output":
                    if (f == null || f.GetType() != OutForm.GetType())
                    {
                        foreach (Control c in pnl.Controls) c.Hide();
                        OutForm.TopLevel = false;
                        // A page sits at the panel's corner (Mono applies CenterScreen to a child form too).
                        OutForm.StartPosition = FormStartPosition.Manual;
                        pnl.Controls.Add(OutForm);
                        OutForm.SetLanguage();
                        OutForm.Show();
                        OutForm.BringToFront();
                        OutForm.RefreshForm();
                    }
                    OutForm.ReadVu = true;
                    break;
                case "OverView":
                    if (f == null || f.GetType() != OverForm.GetType())
                    {
                        foreach (Control c in pnl.Controls) c.Hide();
                        OverForm.TopLevel = false;
                        pnl.Controls.Add(OverForm);
                        OverForm.Show();
                        OverForm.BringToFront();
                        OverForm.RefreshForm();
                    }
                    OverForm.ReadVu = true;
                    break;
            }
        }
        /// <summary>
        /// Stops VU reading of the input and output pages before the window closes.
        /// </summary>
        private void DeviceWorkspaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (InForm != null)
                this.InForm.ReadVu = false;
            if (OutForm != null)
                this.OutForm.ReadVu = false;
        }
        #endregion 事件
        #region 方法

        /// <summary>
        /// Disposed explicitly, because the input and output pages join the panel only after their
        /// button is first clicked.
        /// </summary>
        private void DeviceWorkspaceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.InForm != null)
                InForm.Dispose();
            if (this.OutForm != null)
                OutForm.Dispose();
            if (OverForm != null)
                OverForm.Dispose();
        }

        /// <summary>
        /// Re-localises the menu and form texts through AppCommon, then the button labels with the
        /// same keys as Load. Invalidate makes the strip repaint the new labels.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetContextMenuStripText(this, CMenu);
            AppCommon.SetText(this);
            foreach (ButtonItem bi in this.btn_List.Items)
            {
                switch (bi.Name)
                {
                    case "OverView":
                        bi.Text = AppCommon.GetText("C0064");
                        break;
                    case "Input":
                        bi.Text = AppCommon.GetText("C0065");
                        break;
                    case "Output":
                        bi.Text = AppCommon.GetText("C0066");
                        break;
                }
            }
            btn_List.Invalidate();
        }

        private void DeviceWorkspaceForm_Activated(object sender, EventArgs e)
        {
            // Set on every activation, before any check, so frames built afterwards target this
            // device.
            CSysMess.CurDevRow = DevRow;

            DevMess dm = DevRow["mess"] as DevMess;
            // A read starts only when the device is online, ProMode is non-zero and the row's read
            // flag is not "T"; otherwise activation only sets the current row.
            if (!dm.Online) return;
            if (CSysMess.ProMode == 0) return;
            if (DevRow["read"].ToString() == "T") return;//已读取过。
            // Must run before the request is built: it fills _tempDic and sizes the progress bar
            // before any acknowledgement arrives.
            SetProcess();

            _isRead = true;
            ProPresetInfoGet pg = new ProPresetInfoGet();
            // Builds the preset-info request for the current row; its acknowledgement starts the
            // ReadForAck chain.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, pg, CFunIndex.F_SYSPARAM, false);
        }
        private void ReadForAck(string key, uint err)
        {
            // Invoke needs a window handle, so acknowledgements that arrive before it exists are
            // dropped.
            if (!this.IsHandleCreated) return;
            if (!_isRead) return;
            this.Invoke(new MethodInvoker(() =>
            {
                // Without the progress form no read is under way, and the acknowledgement is
                // ignored.
                FrmProcess fp = this.Controls["FrmProcess"] as FrmProcess;
                if (fp == null) return;

                // An empty queue means the last frame was acknowledged. The form is re-enabled,
                // the pages refresh with the read values, the row is flagged "T" so later
                // activations skip the read, and the progress form is removed.
                if (_tempDic.Count == 0)
                {
                    _isRead = true;
                    SetEnable(true);
                    RefreshForm();
                    DevRow["read"] = "T";
                    this.Controls.Remove(fp);
                    fp.Close();
                    fp.Dispose();
                    fp = null;
                }
                else
                {
                    // Progress counts frames already sent; for example, Maximum 10 with 7 left
                    // gives 3.
                    fp.BarValue = fp.Maximum - _tempDic.Count;
                    // Exactly one frame is sent per acknowledgement, placed on the send queue for
                    // the acknowledged key; that key must already exist in DevFrameList.
                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                }
            }));
        }

        public void SetEnable(bool enable)
        {
            this.Enabled = enable;
            this.btn_List.Enabled = enable;
            this.pnl.Enabled = enable;
        }
        /// <summary>
        /// 显示进度条
        /// </summary>
        private void SetProcess()
        {
            // Embedded as a borderless child control, not as a separate window.
            FrmProcess fp = new FrmProcess();
            fp.ProStyle = FrmProcess.Style.ProcessBar;
            fp.TopLevel = false;
            fp.FormBorderStyle = FormBorderStyle.None;
            // An existing progress form is what ReadForAck finds by name; in that case the new one
            // is never shown or added.
            if (!this.Controls.ContainsKey("FrmProcess"))
            {
                fp.Show();
                // Centred in the window; for example, height 600 and a bar 100 high give Top 250.
                fp.Top = (this.Height - fp.Height) / 2;
                fp.Left = (this.Width - fp.Width) / 2;
                this.Controls.Add(fp);
                fp.BringToFront();
            }
            SetEnable(false);


            // Its count becomes the progress maximum, so ReadForAck can derive how many frames
            // have been sent.
            _tempDic = AppCommon.GetDevParam(CSysMess.CurDevRow, CFunIndex.F_DEVPARAM, 0, true);//读取系统所有参数
            fp.Maximum = _tempDic.Count;
        }
        /// <summary>
        /// 根据载入的设备和当前类型刷新文本信息
        /// </summary>
        public void RefreshText()
        {
            // The title reads "<xh> devname - fn", where fn is factoryname when set and non-empty,
            // otherwise unit. For example, xh 3, devname Amp, unit U1 and an empty factoryname
            // give "<3> Amp - U1".
            DataRow dr = DevRow;
            string fn = dr["unit"].ToString();
            if (!(dr["factoryname"] is DBNull) && dr["factoryname"] != null && dr["factoryname"].ToString() != "") fn = dr["factoryname"].ToString();
            this.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"].ToString() + " - " + fn;
            // CMenu must be set and must contain cm_DevName, or this line throws.
            this._cMenu.Items["cm_DevName"].Text = DevRow["devname"] + " - " + fn;
        }
        #endregion			
    }
}
