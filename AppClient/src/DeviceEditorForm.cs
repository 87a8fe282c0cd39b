/*
 * Hosts a device's overview, input and output editing pages inside one panel and switches between
 * them from a row of tab buttons, passing the device row, grouped guids and linking parameters
 * down to each page. It also runs read-back and download sequences with the device. A queue of
 * frames per device guid is built in the static _tempDic, one frame is handed to
 * DataSend.DevFrameList, and each acknowledgement raised by DataReceive.RecAckEvents reaches
 * ReadForAck, which sends the next frame and advances a progress bar. When the queues run dry,
 * _readMark picks what happens: a plain parameter read (0), a factory file built preset by preset
 * (1), a factory file downloaded preset by preset (2), or a reload after a .Parm import (3).
 * _isRead gates the ack handler, so each starter sets the mode fields before the device can
 * answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Linq;
using System.IO;
using System.Threading;
using AppHelper;

namespace AppClient
{
    /// <summary>
    /// Owns three child pages that are created once in Load and then only hidden, shown and
    /// refreshed, plus the state machine behind ReadForAck for multi-frame exchanges with one
    /// device or a group of devices.
    /// </summary>
    public class DeviceEditorForm : Win8Form, IForm, ILangForm
    {
        #region 字段属性方法定义
        /// <summary>
        /// Raised when SetProcess, MakeFactory or LoadFactory starts a sequence; ReadEnd is raised
        /// from ReadForAck when a sequence finishes.
        /// </summary>
        public event Action ReadBegin;
        public event Action ReadEnd;
        /// <summary>
        /// Raised at the end of DeviceEditorForm_Load and again at the end of every successful
        /// Reload.
        /// </summary>
        public event EventHandler FrmLoadComplated;
        /// <summary>
        /// Static, so every editor instance shares it. Keyed by device guid, each queue holds the
        /// frames still to send to that device. SetProcess clears it, and ReadForAck always drains
        /// the first key that still has frames.
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();
        /// <summary>
        /// Gate for ReadForAck: acks that arrive while this is false are ignored. Modes 1, 2 and 3
        /// set it back to false when they finish.
        /// </summary>
        bool _isRead = false;
        /// <summary>
        /// Factory data for the current operation. ExportParm and MakeFactory build it; ImportParm
        /// and LoadFactory deserialize it from a file. Modes 1 and 2 of ReadForAck read its preset
        /// slots and fill them in.
        /// </summary>
        private DevFactory _fac;
        MyContextMenuStrip _cMenu = null;
        /// <summary>
        /// Comma-separated list. Every consumer calls Split(',') on it and compares each part with
        /// the guid column of CSysMess.ProjectDt.
        /// </summary>
        string _devNames = "";
        string _inNetPara = "";
        string _outNetPara = "";
        DataRow[] _deviceRows = null;

        string gName = "";

        /// <summary>
        /// The three pages are null until DeviceEditorForm_Load runs. Reload, InitiForm,
        /// RefreshForm and the ReadVu setter all depend on that.
        /// </summary>
        public MixerForm OverForm { get; set; }
        public Frm002 InForm { get; set; }
        public Frm003 OutForm { get; set; }
        public DataRow DevRow { get; set; }
        public string Channel { get; set; }

        /// <summary>
        /// Relays the MuteChanged event of each page. It is also raised after modes 0, 2 and 3 of
        /// ReadForAck complete.
        /// </summary>
        public event Action MuteChanged;
        [DescriptionAttribute("右击菜单")]
        public MyContextMenuStrip CMenu
        {
            // Attaching the menu to pnl rather than to the form makes it appear on right-click
            // over whichever page is shown.
            set
            {
                _cMenu = value;
                this.pnl.ContextMenuStrip = _cMenu;
            }
            get { return _cMenu; }
        }

        [DescriptionAttribute("由guid组成的设备名称")]
        public string DevNames
        {
            set
            {
                _devNames = value;
            }
            get { return _devNames; }
        }

        [DescriptionAttribute("输入组网联调参数")]
        public string InNetPara
        {
            set
            {
                _inNetPara = value;
            }
            get { return _inNetPara; }
        }
        [DescriptionAttribute("输出组网联调参数")]
        public string OutNetPara
        {
            set
            {
                _outNetPara = value;
            }
            get
            {
                return _outNetPara;
            }
        }
        [DescriptionAttribute("设备信息行数据")]
        public DataRow[] DeviceRows
        {
            set
            {
                _deviceRows = value;
            }
            get { return _deviceRows; }
        }

        [DescriptionAttribute("组网联调组合名称")]
        public string GName
        {
            set
            {
                gName = value;
            }
            get { return gName; }
        }

        /// <summary>
        /// Write-only. The value goes only to the page at index 0 of pnl.Controls. btn_ButtonClick
        /// calls BringToFront on the page it shows, which moves that page to index 0, so the
        /// visible page is the one that starts or stops VU reading.
        /// </summary>
        public bool ReadVu
        {
            set
            {
                if (pnl.Controls.Count > 0 && OverForm == pnl.Controls[0]) OverForm.ReadVu = value;
                if (pnl.Controls.Count > 0 && InForm == pnl.Controls[0]) InForm.ReadVu = value;
                if (pnl.Controls.Count > 0 && OutForm == pnl.Controls[0]) OutForm.ReadVu = value;
            }
        }
        /// <summary>
        /// Selects the branch of ReadForAck: 0 plain read, 1 MakeFactory, 2 LoadFactory, 3
        /// ImportParm. Modes 1 to 3 reset it to 0 when done.
        /// </summary>
        int _readMark = 0;
        /// <summary>
        /// A byte slot index into 32-slot preset arrays. Modes 1 and 2 move it forward to each next
        /// preset they handle, and reset it to 2 at the end.
        /// </summary>
        byte _presetIndex = 2;	//预置从索引2开始
        /// <summary>
        /// Set by MakeFactory. SaveFac writes the finished factory here once mode 1 has stored its
        /// last preset.
        /// </summary>
        string _savePath = "";

        #endregion

        /// <summary>
        /// The ack handler subscribes to a static event, so every ack from DataReceive reaches
        /// every constructed editor. ReadForAck filters them with IsHandleCreated and _isRead.
        /// </summary>
        public DeviceEditorForm()
        {
            InitializeComponent();
            this.OverFormVisible = true;
            DevOperate.DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
            this.Shown += DeviceEditorForm_Shown;
            this.FormClosing += DeviceEditorForm_FormClosing;
            this.VisibleChanged += DeviceEditorForm_VisibleChanged;
            this.Disposed += DeviceEditorForm_Disposed;
        }
        private void DeviceEditorForm_Disposed(object sender, EventArgs e)
        {
        }
		
        /// <summary>
        /// Ties VU reading of the front page to the form's visibility, so hiding the form (also
        /// done on close) stops it.
        /// </summary>
        private void DeviceEditorForm_VisibleChanged(object sender, EventArgs e)
        {
            this.ReadVu = Visible;
        }


        /// <summary>
        /// Closing is cancelled and the form is only hidden, which keeps the pages, event
        /// subscriptions and field state for the next Show.
        /// </summary>
        private void DeviceEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        void DeviceEditorForm_Shown(object sender, EventArgs e)
        {
            // Index 1 is the Input tab and index 0 the overview tab, per the item order in
            // InitializeComponent.
            if (this.OverFormVisible == false) btn_List.SelectedIndex = 1;
            else btn_List.SelectedIndex = 0;
        }

        #region 重新加载
        /// <summary>
        /// 重新加载
        /// </summary>
        public void Reload()
        {
            // InForm is null only before Load has run. Load creates OutForm and OverForm together
            // with InForm, so the later lines take them as non-null.
            if (this.InForm == null) return;
            // The tab list stays disabled while the pages get new data and is enabled again at the
            // end of this method.
            btn_List.Enabled = false;
            this.InForm.DevRow = this.DevRow;
            this.InForm.DevNames = this.DevNames;
            this.InForm.InNetPara = this.InNetPara;
            this.InForm.DeviceRows = this.DeviceRows;

            this.OutForm.DevRow = this.DevRow;
            this.OutForm.DevNames = this.DevNames;
            this.OutForm.OutNetPara = this.OutNetPara;
            this.OutForm.DeviceRows = this.DeviceRows;

            // The overview page needs only the device rows; it takes no guid list or linking
            // parameters.
            this.OverForm.DevRow = this.DevRow;
            this.OverForm.DeviceRows = this.DeviceRows;


            // With the overview hidden, its tab disappears. If that tab was selected, the Input
            // page replaces everything in the panel and the selection moves to index 1.
            if (OverFormVisible == false)
            {
                btn_List.Items[0].Visible = false;
                if (btn_List.SelectedIndex == 0)
                {
                    this.InForm.Show();
                    this.InForm.RefreshForm();
                    this.pnl.Controls.Clear();
                    this.pnl.Controls.Add(this.InForm);
                    btn_List.SelectedIndex = 1;
                }
                btn_List.Invalidate();
            }
            else
            {
                btn_List.Items[0].Visible = true;
                btn_List.Invalidate();
            }
            // The pages are re-initialised only after they have the new rows, because InitiForm
            // works from what the properties hold.
            InitiForm();
            this.RefreshText();
            btn_List.Enabled = true;
            if (FrmLoadComplated != null)
            {
                FrmLoadComplated(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 重新激活

        /// <summary>
        /// 重新激活
        /// </summary>
        public void Reactive()
        {
            // Offline devices are redrawn from stored data. Online ones are redrawn directly when
            // ProjectDt marks them read ("T", set by ReadForAck when a device's queue empties).
            // Otherwise a full read is started. When CSysMess.ProMode is 0, nothing happens for an
            // online device.
            DevMess mess = DevRow["mess"] as DevOperate.DevMess;
            if (!mess.Online)
            {
                this.RefreshForm();
            }
            else
            {
                if (CSysMess.ProMode == 0) return;
                string read = DevRow["read"].ToString();
                if (read == "T")
                {
                    this.RefreshForm();
                }
                else
                {

                    // Queues the parameter frames for every grouped guid but sends none of them.
                    // ReadForAck sends them one per ack, under the current _readMark.
                    SetProcess(CFunIndex.PRO_READPARA);
                    _isRead = true;
                    ProPresetInfoGet param = new ProPresetInfoGet();
                    // The return value is not kept here, unlike the three-argument BuildFrame
                    // calls whose frames are queued.
                    FrameBuild.BuildFrame(DevRow, param, CFunIndex.PRO_GETPRESETSTATE, false);
                }
            }
        }

        #endregion


        /// <summary>
        /// 概览界面是否出现，当该设备类型的联调只有3页界面，且均已实现时才为true
        /// </summary>
        public bool OverFormVisible { get; internal set; }

        /// <summary>
        /// Builds the pages in order Input, Output, Overview. Application.DoEvents between the
        /// steps lets the UI paint while each page initialises. Only one page is added to pnl here,
        /// chosen by OverFormVisible.
        /// </summary>
        private void DeviceEditorForm_Load(object sender, EventArgs e)
        {
            btn_List.Enabled = false;
            #region InForm

            Application.DoEvents();

            InForm = new Frm002();
            InForm.MuteChanged += () =>
            {
                if (MuteChanged != null) MuteChanged();
            };
            // TopLevel must be false before the page can be added to pnl as a child control.
            InForm.TopLevel = false;
            InForm.DevRow = this.DevRow;
            InForm.DevNames = this.DevNames;
            InForm.InNetPara = this.InNetPara;
            InForm.DeviceRows = this.DeviceRows;
            // Channel is set before InitiForm so the page starts on its first input channel;
            // InitiForm of this form sets it again the same way.
            InForm.Channel = "In0";
            InForm.InitiForm();
            // Without the overview, Input is the first page shown, and tab index 1 is selected to
            // match.
            if (OverFormVisible == false)
            {
                btn_List.Items[0].Visible = false;
                InForm.Show();
                InForm.RefreshForm();
                this.pnl.Controls.Add(InForm);
                btn_List.SelectedIndex = 1;
            }
            #endregion

            #region OutForm

            Application.DoEvents();
            OutForm = new Frm003();
            OutForm.MuteChanged += () =>
            {
                if (MuteChanged != null) MuteChanged();
            };
            OutForm.TopLevel = false;
            OutForm.DevRow = this.DevRow;
            OutForm.DevNames = this.DevNames;
            OutForm.OutNetPara = this.OutNetPara;
            OutForm.DeviceRows = this.DeviceRows;
            OutForm.Channel = "Out0";
            OutForm.InitiForm();

            #endregion

            #region OverForm
            OverForm = new MixerForm();
            OverForm.TopLevel = false;
            OverForm.MuteChanged += () =>
            {
                if (MuteChanged != null) MuteChanged();
            };
            OverForm.DevRow = this.DevRow;
            OverForm.DeviceRows = this.DeviceRows;
            // The overview is initialised, shown and added only when it is visible, matching the
            // check in InitiForm and RefreshForm.
            if (OverFormVisible)
            {
                OverForm.InitiForm();

                OverForm.Show();
                OverForm.RefreshForm();
                this.pnl.Controls.Add(OverForm);
            }
            #endregion
            btn_List.Enabled = true;
            Application.DoEvents();
            // Tab captions come from text keys by item name. SetLanguage runs the same loop when
            // the language changes.
            foreach (ButtonItem item in btn_List.Items)
            {
                switch (item.Name)
                {
                    case "OverView":
                        item.Text = AppCommon.GetText("C0064");
                        break;
                    case "Input":
                        item.Text = AppCommon.GetText("C0065");
                        break;
                    case "Output":
                        item.Text = AppCommon.GetText("C0066");
                        break;
                }
                Application.DoEvents();
            }
            RefreshText();
            if (FrmLoadComplated != null)
            {
                FrmLoadComplated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void InitiForm()
        {
            if (InForm != null)
            {
                InForm.Channel = "In0";
                InForm.InitiForm();
            }
            if (OutForm != null)
            {
                OutForm.Channel = "Out0";
                OutForm.InitiForm();
            }
            if (OverForm != null && OverFormVisible)
            {
                OverForm.InitiForm();
            }
        }
        /// <summary>
        /// 刷新窗体
        /// </summary>
        public void RefreshForm()
        {
            if (OverForm != null && OverFormVisible)
            {
                OverForm.RefreshForm();
            }
            if (InForm != null)
            {
                InForm.RefreshForm();
            }
            if (OutForm != null)
            {
                OutForm.RefreshForm();
            }
        }

        private void btn_ButtonClick(object sender, EventArgs e)
        {
            // Stops VU reading on the current front page before it is hidden; the newly shown page
            // turns it back on below.
            ReadVu = false;
            // The other pages are hidden, not removed: under Mono a page added again gets new windows, stacked in reverse.
            foreach (Control c in pnl.Controls) c.Hide();
            // The item name decides the page: "Input", "Output" or "OverView", as named in
            // InitializeComponent.
            switch (btn_List.SelectedItem.Name)
            {
                case "Input":
                    this.InForm.TopLevel = false;
                    // A page sits at the panel's corner (Mono applies CenterScreen to a child form too).
                    this.InForm.StartPosition = FormStartPosition.Manual;
                    this.pnl.Controls.Add(this.InForm);
                    InForm.Show();
                    // BringToFront puts the page at index 0 of pnl.Controls, which is where the
                    // ReadVu setter looks.
                    InForm.BringToFront();
                    InForm.RefreshForm();
                    InForm.ReadVu = true;
                    break;
                case "Output":
                    this.OutForm.TopLevel = false;
                    // A page sits at the panel's corner (Mono applies CenterScreen to a child form too).
                    this.OutForm.StartPosition = FormStartPosition.Manual;
                    this.pnl.Controls.Add(this.OutForm);
                    OutForm.Show();
                    OutForm.BringToFront();
                    // Redraws the page from current data each time it is shown, so changes made on
                    // another page or by a read-back appear.
                    OutForm.RefreshForm();
                    OutForm.ReadVu = true;
                    break;
                case "OverView":
                    this.OverForm.TopLevel = false;
                    this.pnl.Controls.Add(this.OverForm);
                    OverForm.Show();
                    OverForm.BringToFront();
                    OverForm.RefreshForm();
                    OverForm.ReadVu = true;
                    break;
            }
        }

        /// <summary>
        /// Only runs when closing goes through; the FormClosing handler otherwise cancels it. It
        /// stops VU reading and then disposes the pages.
        /// </summary>
        private void DeviceEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadVu = false;

            if (InForm != null) InForm.Dispose();
            if (OverForm != null) OverForm.Dispose();
            if (OutForm != null) OutForm.Dispose();
        }

        /// <summary>
        /// Re-applies translated texts to the context menu, the form's controls and the three tab
        /// captions, then repaints the tab list.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetContextMenuStripText(this, CMenu);
            AppCommon.SetText(this);
            foreach (ButtonItem item in btn_List.Items)
            {
                switch (item.Name)
                {
                    case "OverView":
                        item.Text = AppCommon.GetText("C0064");
                        break;
                    case "Input":
                        item.Text = AppCommon.GetText("C0065");
                        break;
                    case "Output":
                        item.Text = AppCommon.GetText("C0066");
                        break;
                }
                Application.DoEvents();
            }
            btn_List.Invalidate();
        }

        private void DeviceEditorForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs for every ack from DataReceive. key is the guid of the device that answered. The
        /// body runs on the UI thread through Invoke. When no progress form named FrmProcess is
        /// found, the ack is dropped.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!IsHandleCreated) return;
            if (!_isRead) return;

            this.Invoke(new MethodInvoker(() =>
            {
                FrmProcess fmProcess = null;

                // With an active MDI child, the progress form is looked up on that child;
                // otherwise it is the one NewProcess added to this form.
                if (this.ActiveMdiChild != null)
                {
                    DeviceEditorForm childForm = this.ActiveMdiChild as DeviceEditorForm;
                    fmProcess = childForm.Controls["FrmProcess"] as FrmProcess;
                }
                else
                {
                    fmProcess = this.Controls["FrmProcess"] as FrmProcess;
                }
                if (fmProcess == null) return;
                //ReadForAck执行之前可能改变当前的设备行（使用克隆设备行解决）
                string tempGuid = key;
                // The row of the acknowledging device, looked up by guid. Mode 1 reads its DevMess
                // to get preset flags and names.
                DataRow[] rows = CSysMess.ProjectDt.Select("guid='" + tempGuid + "'");
                DataRow row = rows[0];
                string[] keys = _tempDic.Keys.ToArray();
                Queue<DataFrame> dfQueue = new Queue<DataFrame>();
                // Walks the guids in key order. It marks each device whose queue is already empty
                // as read ("T") and stops at the first one that still has frames. Example: keys A
                // (0 frames) and B (3 frames) mark A, and B's next frame is sent. If every queue
                // is empty, dfQueue stays the fresh empty queue, which signals completion.
                foreach (string dKey in keys)
                {
                    if (_tempDic[dKey].Count == 0)
                    {
                        foreach (DataRow itemRow in CSysMess.ProjectDt.Rows)
                        {
                            if (itemRow["guid"].ToString() == dKey)
                            {
                                itemRow["read"] = "T";
                                break;
                            }
                        }
                    }

                    if (_tempDic[dKey].Count > 0)
                    {
                        dfQueue = _tempDic[dKey];
                        tempGuid = dKey;
                        break;
                    }
                }

                DevMess mess = row["mess"] as DevOperate.DevMess;
                switch (_readMark)
                {
                    case 0:	//一般的回读，读取参数
                        // Every queue is drained. The pages are redrawn from the values just read,
                        // the UI is re-enabled and the progress form is closed. Unlike modes 1 to
                        // 3, this branch leaves _isRead true.
                        if (dfQueue.Count == 0)
                        {
                            _isRead = true;
                            SetEnable(true);
                            RefreshForm();
                            fmProcess.Close();
                            fmProcess.Dispose();
                            fmProcess = null;
                            if (MuteChanged != null) MuteChanged();
                            if (ReadEnd != null) ReadEnd();
                        }
                        else
                        {
                            // Exactly one frame is outstanding at a time: the next one is queued
                            // only after the previous one has been acknowledged.
                            fmProcess.BarValue += 1;
                            DataSend.DevFrameList[tempGuid].Enqueue(dfQueue.Dequeue());
                        }
                        break;
                    case 1://一般控制下载工厂预置（每回读成功一个预置，存储一个预置，直到所有预置回读并存储成功）
                        // Checks the acknowledging device's own queue. When it is empty, every
                        // parameter of preset _presetIndex has been read into DevRow, so an
                        // archive of DevRow is stored in that factory slot.
                        if (_tempDic[key].Count == 0)
                        {
                            //存储到预置号索引为2至31的预置中
                            _fac.Presets[_presetIndex] = AppCommon.BuildArchive(DevRow);
                            _fac.PresetNames[_presetIndex] = mess.ArchiveNames[_presetIndex];

                            bool presetFind = false;
                            // Looks for the next preset flagged 1 above the one just stored.
                            // Example: flags set at 2 and 5 give a read of 2, a store, a read of
                            // 5, a store, and then no match, which saves the file.
                            for (int p = _presetIndex + 1; p < _fac.Presets.Length; p++)
                            {
                                if (mess.PresetFlag[p] != 1) continue;
                                _presetIndex = (byte)p;
                                // Replaces the queue with the read frames for the new preset and
                                // restarts the bar for that preset's frame count before sending
                                // its first frame.
                                _tempDic[key] = AppCommon.GetDevParam(DevRow, CFunIndex.PRO_READPARA, _presetIndex, false);
                                fmProcess.Maximum = _tempDic[key].Count;
                                fmProcess.BarValue = 0;
                                DataSend.DevFrameList[key].Enqueue(_tempDic[key].Dequeue());
                                presetFind = true;
                                break;
                            }
                            // No flagged preset is left. Slot 0, the parameters captured before
                            // reading started, is passed back to TbCurrPreset. The mode fields are
                            // reset, and the factory is written to the path chosen in MakeFactory.
                            if (!presetFind)
                            {
                                fmProcess.Close();

                                _readMark = 0;
                                _presetIndex = 2;
                                AppCommon.TbCurrPreset(mess, _fac.Presets[0]);
                                SetEnable(true);
                                _isRead = false;

                                SaveFac(_fac, _savePath);
                                if (ReadEnd != null) ReadEnd();
                            }
                        }
                        else
                        {
                            fmProcess.BarValue += 1;
                            DataSend.DevFrameList[tempGuid].Enqueue(dfQueue.Dequeue());
                        }
                        break;
                    case 2:	//ManageFactory中的load，加载工厂预置并下载
                        // Each time all queues empty, the next non-null preset after _presetIndex
                        // in the loaded factory is prepared for every grouped device. The last ack
                        // of that batch triggers the next preset.
                        if (dfQueue.Count == 0)
                        {
                            fmProcess.BarValue = fmProcess.Maximum;

                            //保存指定的预置到对应通道(只下载一个通道，如果需要成组，则预置会公用一个)
                            bool presetFind = false;

                            for (int f = _presetIndex + 1; f < _fac.Presets.Length; f++)
                            {
                                if (_fac.Presets[f] == null) continue;
                                // Each grouped device gets the same preset: the local flag, name
                                // and archive are set first, then a queue is built of name-read
                                // frames, a save frame, a copy frame and, for the boot preset, a
                                // load frame.
                                string[] guids = DevNames.Split(',');
                                fmProcess.BarValue = 0;
                                fmProcess.Maximum = 0;
                                foreach (var gtem in guids)
                                {
                                    DataRow[] _rows;	//这里修改之后，应该只有一条进入循环，但为防止有两条，则不影响发送
                                    _rows = CSysMess.ProjectDt.Select("guid='" + gtem + "'");
                                    DataRow drow = _rows[0];
                                    DevMess gmess = drow["mess"] as DevOperate.DevMess;
                                    _presetIndex = (byte)f;	//预置被保存到预置的索引2开始
                                    gmess.PresetFlag[_presetIndex] = 1;
                                    gmess.ArchiveNames[_presetIndex] = _fac.PresetNames[_presetIndex];
                                    gmess.Aarhive[_presetIndex] = _fac.Presets[_presetIndex];
                                    AppCommon.TbCurrPreset(gmess, _fac.Presets[_presetIndex]);
                                    _tempDic[gtem] = AppCommon.GetDevParam(drow, CFunIndex.PRO_READALLNAME, 0, false);

                                    ProPresetSave presetSave = new ProPresetSave();
                                    presetSave.PresetNo = _presetIndex;
                                    // PadRight pads the name to 20 characters but never shortens
                                    // it. Example: "Hall" becomes "Hall" plus 16 spaces; a null
                                    // name becomes 20 spaces.
                                    presetSave.PresetName = (_fac.PresetNames[f] ?? "").PadRight(20, ' ').ToCharArray();	//预置名称
                                    DataFrame presetSaveDf = FrameBuild.BuildFrame(drow, presetSave, CFunIndex.PRO_MANAGEPRESET);
                                    _tempDic[gtem].Enqueue(presetSaveDf);

                                    ProPresetCopy presetCopy = new ProPresetCopy();
                                    presetCopy.PresetNo = (uint)_presetIndex;
                                    presetCopy.SaveFlag = 2;
                                    DataFrame copyDf = FrameBuild.BuildFrame(drow, presetCopy,
                                        CFunIndex.PRO_COPYPRESET);
                                    _tempDic[gtem].Enqueue(copyDf);
                                    //开机预置，保存后设置开机预置并执行预置加载命令
                                    if (_fac.BootPreset == _presetIndex)
                                    {
                                        gmess.BootPreset = (uint)_presetIndex;
                                        ProPresetLoad presetBootLoad = new ProPresetLoad();
                                        presetBootLoad.LoadNo = gmess.BootPreset;
                                        DataFrame presetBootLoadFrm = FrameBuild.BuildFrame(drow, presetBootLoad,
                                            CFunIndex.PRO_LOADPRESET);
                                        _tempDic[gtem].Enqueue(presetBootLoadFrm);
                                    }
                                    // Maximum adds up the queue lengths of all grouped devices for
                                    // this preset, since the bar counts one step per ack across
                                    // all of them.
                                    fmProcess.Maximum += _tempDic[gtem].Count;

                                    // The same copy object is reused with SaveFlag 1 for a frame
                                    // built with the false argument. This happens only for the
                                    // first grouped device of each preset.
                                    presetCopy.SaveFlag = 1;
                                    if (!presetFind) FrameBuild.BuildFrame(drow, presetCopy, CFunIndex.PRO_COPYPRESET, false);
                                    presetFind = true;
                                }
                                break;
                            }
                            //寻找结束没有找到，则加载第一个预置
                            if (presetFind == false)
                            {
                                // Every preset has been downloaded. Each device is then told to
                                // load the factory's current preset when it is in slot range 2 to
                                // 31; otherwise slot 0 of its own archive is passed to
                                // TbCurrPreset. Example: CurrentPreset 1 goes to the else branch.
                                string[] guids = DevNames.Split(',');
                                foreach (var gtem in guids)
                                {
                                    DataRow[] _rows;	//这里修改之后，应该只有一条进入循环，但为防止有两条，则不影响发送
                                    _rows = CSysMess.ProjectDt.Select("guid='" + gtem + "'");
                                    DataRow drow = _rows[0];
                                    DevMess gmess = drow["mess"] as DevOperate.DevMess;
                                    if (_fac.CurrentPreset > 1 && _fac.CurrentPreset < 32)
                                    {
                                        AppCommon.TbCurrPreset(gmess, _fac.Presets[_fac.CurrentPreset]);
                                        gmess.CurrentPreset = _fac.CurrentPreset;
                                        ProPresetLoad presetLoad = new ProPresetLoad();
                                        presetLoad.LoadNo = gmess.CurrentPreset;
                                        FrameBuild.BuildFrame(drow, presetLoad, CFunIndex.PRO_USERLOADPRESET, false);
                                    }
                                    else
                                    {
                                        AppCommon.TbCurrPreset(gmess, gmess.Aarhive[0]);
                                    }
                                }
                                fmProcess.BarValue = fmProcess.Maximum;
                                fmProcess.Close();

                                // Reset so the next sequence starts from plain-read mode and
                                // preset slot 2.
                                _readMark = 0;
                                _presetIndex = 2;
                                SetEnable(true);
                                RefreshForm();
                                _isRead = false;

                                if (MuteChanged != null) MuteChanged();
                                if (ReadEnd != null) ReadEnd();
                            }
                        }
                        else
                        {
                            fmProcess.BarValue += 1;
                            DataSend.DevFrameList[tempGuid].Enqueue(dfQueue.Dequeue());
                        }
                        break;
                    case 3://import重新加载所有参数（所有预置）
                        // The import reload is finished. The routing is rebuilt from DevRow before
                        // the pages are redrawn, so they show the imported parameters.
                        if (dfQueue.Count == 0)
                        {
                            fmProcess.Close();
                            DevHelper.InitlRoute(DevRow);
                            SetEnable(true);
                            RefreshForm();
                            _isRead = false;
                            _readMark = 0;
                            if (MuteChanged != null) MuteChanged();
                            if (ReadEnd != null) ReadEnd();
                        }
                        else
                        {
                            fmProcess.BarValue += 1;
                            DataSend.DevFrameList[tempGuid].Enqueue(dfQueue.Dequeue());
                        }
                        break;
                }
            }));
            // Lets queued UI messages run after the invoked work, for example repainting the
            // progress bar.
            Application.DoEvents();
        }

        /// <summary>
        /// Locks or unlocks both the tab list and the page panel, so nothing can be edited while a
        /// sequence is running.
        /// </summary>
        public void SetEnable(bool enable)
        {
            btn_List.Enabled = enable;
            pnl.Enabled = enable;
        }

        /// <summary>
        /// Creates a progress form, centred on this form. It is added and shown only when no
        /// control named FrmProcess is present yet; otherwise the returned instance is not
        /// displayed. The UI is disabled in either case.
        /// </summary>
        FrmProcess NewProcess()
        {
            FrmProcess fmProcess = new FrmProcess();
            fmProcess.ProStyle = FrmProcess.Style.ProcessBar;
            fmProcess.TopLevel = false;
            fmProcess.FormBorderStyle = FormBorderStyle.None;
            if (!this.Controls.ContainsKey("FrmProcess"))
            {
                fmProcess.BarValue = 0;
                fmProcess.Top = (this.Height - fmProcess.Height) / 2;
                fmProcess.Left = (this.Width - fmProcess.Width) / 2;
                this.Controls.Add(fmProcess);
                fmProcess.Show();
                fmProcess.BringToFront();
            }
            SetEnable(false);
            return fmProcess;
        }

        private void SetProcess(CFunIndex findex = CFunIndex.PRO_READPARA
            , byte presentIndex = 0, bool getPresentNames = true)
        {
            //协议基于Mac的,但是数据发送基于Guid
            _tempDic.Clear();
            // _tempDic is static, so the clear above also drops queues another editor may have
            // built.
            FrmProcess fmProcess = NewProcess();

            if (ReadBegin != null) ReadBegin();
            int sum = 0;
            // Builds one queue per grouped guid with GetDevParam. The bar maximum is the total
            // frame count: two devices with 40 and 35 frames give 75. No frame is sent from here;
            // the caller starts the exchange.
            string[] guids = DevNames.Split(',');
            foreach (var item in guids)
            {
                foreach (DataRow row in CSysMess.ProjectDt.Rows)
                {

                    if (item == row["guid"].ToString())
                    {
                        Queue<DataFrame> df = new Queue<DataFrame>();
                        df = AppCommon.GetDevParam(row, findex, presentIndex, getPresentNames);
                        sum += df.Count;
                        _tempDic[item] = df;
                    }
                }
            }
            fmProcess.Maximum = sum;
        }

        public void RefreshText()
        {
            // Example: GName "G1", xh 3 and devname "Amp" give the title "G1  <3> Amp".
            this.Text = GName + "  <" + DevRow["xh"] + "> " + DevRow["devname"].ToString();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="fac"></param>
        /// <param name="path"></param>
        private void SaveFac(DevFactory fac, string path)
        {
            try
            {
                // FileMode.Create creates the file or truncates an existing one. Any exception
                // from serializing or writing is shown as tip text with the exception details and
                // is not rethrown.
                byte[] bytes = ObjHelper.SerializeObject(fac);
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Flush();
                }
                AppCommon.ShowTips("M0018");
            }
            catch (Exception ex)
            {
                string err = AppCommon.GetText("FrmMessBox", "M0019") + ex.ToString();
                AppCommon.ShowTips(err);
            }
        }

        /// <summary>
        /// 导入*.Parm
        /// </summary>
        internal void ImportParm()
        {
            // Applies a .Parm file to the device and to its group, but only when the file's ProId
            // matches the device's own; otherwise tip M0023 is shown.
            DevMess mess = DevRow["mess"] as DevMess;
            using (OpenFileDialog ofDialog = new OpenFileDialog())
            {
                ofDialog.Filter = "Parm files(*.Parm)|*.Parm";
                ofDialog.FilterIndex = 1;
                ofDialog.RestoreDirectory = true;
                if (ofDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = ofDialog.FileName;

                    if (File.Exists(path))
                    {
                        byte[] data = null;
                        using (var fStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            data = new byte[fStream.Length];
                            fStream.Read(data, 0, (int)fStream.Length);
                        }
                        // The whole file is read into memory and deserialized with ObjHelper, the
                        // same helper SaveFac uses to write it.
                        var obj = ObjHelper.DeserializeObject(data);
                        _fac = (DevFactory)obj;
                        //设备类型
                        if (mess.DevInf.ProId == _fac.ProId)
                        {
                            // Slot 0 of the imported factory holds the whole-device parameters
                            // written by ExportParm. It is applied to every device in the group.
                            string[] guids = DevNames.Split(',');

                            foreach (var item in guids)
                            {
                                foreach (DataRow drow1 in CSysMess.ProjectDt.Rows)
                                {
                                    if (item == drow1["guid"].ToString())
                                    {
                                        DevMess gmess = drow1["mess"] as DevOperate.DevMess;
                                        AppCommon.TbCurrPreset(gmess, _fac.Presets[0]);
                                    }
                                }
                            }
                            //在线模式情况下，重新加载所有参数，离线模式端先拓扑结构再刷新当前界面UI
                            if (mess.Online)
                            {
                                // Online, all names and parameters are read back from the device
                                // in mode 3, starting with this device's first queued frame.
                                SetEnable(false);
                                this.SetProcess(CFunIndex.PRO_READALLNAME, 0, false);
                                _readMark = 3;	//检索重新加载设备名称的标识
                                //首先设置回读类型，然后发起一次pro_readallname
                                string guid = DevRow["guid"].ToString();
                                DataSend.DevFrameList[guid].Enqueue(_tempDic[guid].Dequeue());
                                _isRead = true;
                            }
                            else //离线情况下，当前界面信息也要刷新
                            {
                                // Offline there is no device to answer, so the routing is rebuilt
                                // locally and the pages are redrawn right away.
                                DevHelper.InitlRoute(DevRow);
                                this.RefreshForm();
                            }
                            // Reset to 0 both online and offline, after the imported parameters
                            // have been applied.
                            mess.CurrentPreset = 0;
                        }
                        else
                        {
                            //设备类型错误
                            AppCommon.ShowTips("M0023");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导出*.parm（整机参数）
        /// </summary>
        internal void ExportParm()
        {
            // Writes a one-slot factory. Slot 0 holds an archive of the current device parameters
            // and is named after the unit column. ProId is stored so that ImportParm can reject
            // other device types. There is no device traffic.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Parm files(*.Parm)|*.Parm";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string path = dialog.FileName;
                    _fac = new DevFactory();
                    _fac.DevUint = DevRow["unit"].ToString();
                    _fac.PresetNames = new string[1];
                    _fac.Presets = new DevArchive[1];
                    _fac.ProId = Convert.ToUInt32(DevRow["proid"].ToString());
                    _fac.Presets[0] = AppCommon.BuildArchive(DevRow);
                    _fac.PresetNames[0] = DevRow["unit"].ToString();
                    SaveFac(_fac, path);
                }
            }
        }


        /// <summary>
        /// 下载工厂预置（更改当前预置参数）
        /// </summary>
        internal void MakeFactory()
        {
            // Reads every user preset from the device and writes them with the current parameters
            // into a .Fac file. The device must be online; otherwise tip M0075 is shown and
            // nothing happens.
            DevMess mess = DevRow["mess"] as DevMess;
            if (!mess.Online)
            {
                AppCommon.ShowTips("M0075");
                return;
            }
            using (SaveFileDialog dg = new SaveFileDialog())
            {
                dg.Filter = "Fac files(*.Fac)|*.Fac";
                dg.FilterIndex = 1;
                dg.RestoreDirectory = true;
                if (dg.ShowDialog() == DialogResult.OK)
                {
                    string g = DevRow["guid"].ToString();
                    _savePath = dg.FileName;		//存储路径
                    _fac = new DevFactory();
                    // The factory is filled from CSysMess.CurDevRow, while the frames are queued
                    // and sent under DevRow's guid g.
                    _fac.DevUint = CSysMess.CurDevRow["unit"].ToString();
                    _fac.PresetNames = new string[32];
                    _fac.Presets = new DevArchive[32];
                    _fac.ProId = Convert.ToUInt32(CSysMess.CurDevRow["proid"].ToString());
                    _fac.Presets[0] = AppCommon.BuildArchive(CSysMess.CurDevRow);
                    // Slots 0 and 1 are filled directly here. Slot 0 holds the live parameters,
                    // which mode 1 hands back to TbCurrPreset at the end. Slot 1 is copied from
                    // the local archive, since reading starts at slot 2.
                    _fac.Presets[1] = mess.Aarhive[1];
                    _fac.PresetNames[0] = mess.ArchiveNames[0];
                    _fac.PresetNames[1] = mess.ArchiveNames[1];
                    _fac.CurrentPreset = mess.CurrentPreset;
                    _fac.BootPreset = mess.BootPreset;
                    bool presetFind = false;

                    _presetIndex = 2;	//从预置2开始
                    // Starts mode 1 for the first preset flagged 1 from slot 2 on, then breaks.
                    // ReadForAck walks the remaining flagged presets and saves the file after the
                    // last one.
                    for (int i = _presetIndex; i < _fac.Presets.Length; i++)
                    {
                        if (mess.PresetFlag[i] != 1) continue;
                        presetFind = true;
                        FrmProcess fmProcess = NewProcess();

                        if (ReadBegin != null) ReadBegin();
                        if (this.ActiveMdiChild != null)
                        {
                            DeviceWorkspaceForm workspace = this.ActiveMdiChild as DeviceWorkspaceForm;
                            fmProcess = workspace.Controls["FrmProcess"] as FrmProcess;
                        }
                        else
                        {
                            fmProcess = this.Controls["FrmProcess"] as FrmProcess;
                        }

                        // The mode fields are set before the first frame is queued, because the
                        // device's ack goes straight into ReadForAck.
                        _readMark = 1;
                        _isRead = true;
                        _presetIndex = (byte)i;
                        mess.PresetIndex = _presetIndex;
                        if (!_tempDic.ContainsKey(g))
                        {
                            _tempDic[g] = new Queue<DataFrame>();
                        }
                        _tempDic[g] = AppCommon.GetDevParam(CSysMess.CurDevRow, CFunIndex.PRO_READPARA, _presetIndex,
                            false);
                        fmProcess.Maximum = _tempDic[g].Count;
                        DataSend.DevFrameList[g].Enqueue(_tempDic[g].Dequeue());
                        break;
                    }

                    // With no user preset on the device, no file is written and tip M0020 is
                    // shown.
                    if (!presetFind)
                    {
                        AppCommon.ShowTips("M0020");
                    }
                }
            }
        }

        /// <summary>
        /// 读取工厂预置
        /// </summary>
        internal void LoadFactory()
        {
            // Replaces the device's user presets with those of a .Fac file after confirmation
            // M0021. The device must be online, and the file's ProId must match; a mismatch shows
            // M0022, and read or cast errors show M0013 and are logged.
            DevMess mess = DevRow["mess"] as DevMess;
            if (!mess.Online)
            {
                AppCommon.ShowTips("M0075");
                return;
            }
            using (OpenFileDialog ofDialog = new OpenFileDialog())
            {
                ofDialog.Filter = "Fac files(*.Fac)|*.Fac";
                ofDialog.FilterIndex = 1;
                ofDialog.RestoreDirectory = true;
                if (ofDialog.ShowDialog() == DialogResult.OK)
                {
                    if (AppCommon.ShowYesNoQuestion("M0021") == DialogResult.Yes)
                    {
                        //首先保存当前预置信息到自身Dev
                        DevArchive all = AppCommon.BuildArchive(CSysMess.CurDevRow);
                        // The current parameters are first kept in local archive slot 0, so the
                        // final step of mode 2 can fall back to them.
                        mess.Aarhive[0] = all;

                        string path = ofDialog.FileName;	//文件路径

                        if (File.Exists(path))
                        {
                            try
                            {
                                byte[] data = null;
                                using (
                                    var fStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                                {
                                    data = new byte[fStream.Length];
                                    fStream.Read(data, 0, (int)fStream.Length);
                                }
                                var obj = ObjHelper.DeserializeObject(data);
                                _fac = (DevOperate.DevFactory)obj;

                                //增加判断两个设备类型是否匹配
                                if (mess.DevInf.ProId == _fac.ProId)
                                {
                                    FrmProcess fmProcess = NewProcess();
                                    if (ReadBegin != null) ReadBegin();
                                    _readMark = 2;	//读取工厂预置的标识
                                    _isRead = true;
                                    string[] guids = DevNames.Split(',');

                                    bool presetSave = false;
                                    // Handles only the first non-null preset from _presetIndex on,
                                    // for every grouped device, then breaks. ReadForAck continues
                                    // with the remaining slots in mode 2.
                                    for (int i = _presetIndex; i < _fac.Presets.Length; i++)
                                    {
                                        if (_fac.Presets[i] == null) continue;
                                        foreach (var itemRow in guids)
                                        {
                                            foreach (DataRow row in CSysMess.ProjectDt.Rows)
                                            {
                                                if (itemRow == row["guid"].ToString())
                                                {
                                                    // The local copies of presets 2 and up are cleared
                                                    // to match the delete-preset frame sent to the
                                                    // device just after.
                                                    _presetIndex = 2;	//设置回读工厂预置的时候，也要从索引2开始
                                                    DevMess gmess = row["mess"] as DevMess;
                                                    //首先发起删除预置2之后的预置命令
                                                    for (int p = 2; p < gmess.PresetFlag.Length; p++)
                                                    {
                                                        if (gmess.PresetFlag[p] == 0) continue;
                                                        gmess.Aarhive[p] = null;
                                                        gmess.ArchiveNames[p] = "";
                                                        gmess.PresetFlag[p] = 0;
                                                    }
                                                    AppCommon.TbCurrPreset(gmess, _fac.Presets[0]);
                                                    ProDelPreset delPara = new ProDelPreset();
                                                    delPara.Valid = 0xFFFFFFFC;//删除所有预置的标识是在低0、1位写0
                                                    FrameBuild.BuildFrame(row, delPara, CFunIndex.PRO_DELPRESET, false);
                                                    // Waits 100 ms after the delete before preparing
                                                    // this device's save queue.
                                                    System.Threading.Thread.Sleep(100);
                                                    //存储指定的预置
                                                    _presetIndex = (byte)i;
                                                    gmess.PresetFlag[_presetIndex] = 1;
                                                    gmess.ArchiveNames[_presetIndex] = _fac.PresetNames[_presetIndex];
                                                    gmess.Aarhive[_presetIndex] = _fac.Presets[_presetIndex];
                                                    AppCommon.TbCurrPreset(gmess, _fac.Presets[_presetIndex]);
                                                    if (!_tempDic.ContainsKey(itemRow))
                                                    {
                                                        _tempDic[itemRow] = new Queue<DataFrame>();
                                                    }
                                                    _tempDic[itemRow] = AppCommon.GetDevParam(row, CFunIndex.PRO_READALLNAME,
                                                        0, false);

                                                    ProPresetSave presetSaveParam = new ProPresetSave();
                                                    presetSaveParam.PresetNo = _presetIndex;
                                                    // Padded to 20 characters with spaces; longer names
                                                    // are passed on unshortened.
                                                    presetSaveParam.PresetName = (_fac.PresetNames[i] ?? "").PadRight(20, ' ').ToCharArray();//不足20个用空补充
                                                    DataFrame presetSaveDf = FrameBuild.BuildFrame(row, presetSaveParam,
                                                        CFunIndex.PRO_MANAGEPRESET);
                                                    _tempDic[itemRow].Enqueue(presetSaveDf);

                                                    ProPresetCopy presetCopy = new ProPresetCopy();
                                                    presetCopy.PresetNo = (uint)_presetIndex;
                                                    presetCopy.SaveFlag = 2;
                                                    DataFrame copyDf = FrameBuild.BuildFrame(row, presetCopy,
                                                        CFunIndex.PRO_COPYPRESET);
                                                    _tempDic[itemRow].Enqueue(copyDf);
                                                    if (_fac.BootPreset == _presetIndex)
                                                    {
                                                        gmess.BootPreset = (uint)_presetIndex;
                                                        ProPresetLoad presetBootLoad = new ProPresetLoad();
                                                        presetBootLoad.LoadNo = gmess.BootPreset;
                                                        _tempDic[itemRow].Enqueue(FrameBuild.BuildFrame(row, presetBootLoad,
                                                            CFunIndex.PRO_LOADPRESET));
                                                    }

                                                    // The bar maximum sums the queue lengths of all
                                                    // grouped devices for this first preset.
                                                    fmProcess.Maximum += _tempDic[itemRow].Count;

                                                    // The copy object is reused with SaveFlag 1 for a
                                                    // frame built with false, once per preset, for the
                                                    // first matching device only. Nothing here moves a
                                                    // queued frame into DataSend.DevFrameList;
                                                    // ReadForAck does that on each ack.
                                                    presetCopy.SaveFlag = 1;
                                                    if (!presetSave)
                                                    {
                                                        FrameBuild.BuildFrame(row, presetCopy,
                                                            CFunIndex.PRO_COPYPRESET, false);
                                                        presetSave = true;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    //设备类型错误
                                    AppCommon.ShowTips("M0022");
                                }
                            }
                            catch (Exception ex)
                            {
                                AppCommon.ShowTips("M0013");
                                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                            }
                        }
                    }
                }
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// pnl holds whichever page is shown, btn_List is the tab row, and myPanel1 docks the tab
        /// row at the top.
        /// </summary>
        private MyPanel pnl;
        private MyPanel myPanel1;
        private MyButtonList btn_List;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components. The pages are disposed separately in
        /// DeviceEditorForm_FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the tab items in the order OverView, Input, Output, so indices 0, 1 and 2 used in
        /// Shown, Load and Reload refer to those pages. It wires Load, FormClosed, Activated and
        /// the tab click; the constructor wires the other handlers.
        /// </summary>
        private void InitializeComponent()
        {
            AppControl.ButtonItem buttonItem1 = new AppControl.ButtonItem();
            AppControl.ButtonItem buttonItem2 = new AppControl.ButtonItem();
            AppControl.ButtonItem buttonItem3 = new AppControl.ButtonItem();
            this.pnl = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_List = new AppControl.MyButtonList();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.BorderWith = 0F;
            this.pnl.Location = new System.Drawing.Point(8, 45);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(1078, 550);
            this.pnl.TabIndex = 2;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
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
            this.btn_List.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
            buttonItem2.IsSelect = true;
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
            this.btn_List.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.btn_List.RoundStyle = AppControl.RoundStyle.None;
            this.btn_List.SelectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_List.SelectedIndex = 1;
            this.btn_List.SelectedName = "Input";
            this.btn_List.Size = new System.Drawing.Size(1077, 20);
            this.btn_List.TabIndex = 4;
            this.btn_List.Tag = "";
            this.btn_List.ButtonClick += new System.EventHandler(this.btn_ButtonClick);
            // 
            // DeviceEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(1094, 603);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm001a";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.DeviceEditorForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceEditorForm_FormClosed);
            this.Load += new System.EventHandler(this.DeviceEditorForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
