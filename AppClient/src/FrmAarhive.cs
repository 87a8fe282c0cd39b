/*
 * Manages the stored presets of the device in DevRow, as cached in its DevMess. The list shows
 * presets 1 and up, with their names and Current or Boot markers. Store, Delete and Clear All send
 * frames, update the cached flags and names directly and rebuild the list. Recall, Boot and Read
 * All put frames into _tempDic, and StartRead sends the first. ReadForAck is subscribed in the
 * constructor and removed on closing; it sends one more frame per ack from this device and
 * rebuilds the list when the queue runs out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 设备存储器窗口：存储、调用、删除预设及设定开机预设
    /// </summary>
    public partial class FrmAarhive : Win8Base
    {
        #region 属性
        /// <summary>
        /// 获取或设置传递来的设备行
        /// </summary>
        public DataRow DevRow { get; set; }
        /// <summary>
        /// 获取或设置操作码（最后一次执行的操作）
        /// </summary>
        public int OpreatCode { get; set; }
        /// <summary>
        /// 获取或设置预案编号（最后一次调用的预设）
        /// </summary>
        public int PresetLoadNo { get; set; }
        #endregion

        /// <summary>
        /// 操作码
        /// </summary>
        private const int OpStore = 1, OpRecall = 2, OpDelete = 3, OpBoot = 4, OpClear = 5, OpReadAll = 6;

        /// <summary>
        /// 用户预设从2号开始，1号为出厂预设，0号为当前参数
        /// </summary>
        private const int FirstUserPreset = 2;

        /// <summary>
        /// Holds the frames still to send in the current read, one dequeued per ack.
        /// LoadAndReadBack and btn_ReadAll_Click replace it.
        /// </summary>
        private Queue<DataFrame> _tempDic = new Queue<DataFrame>();
        /// <summary>
        /// 回读标记
        /// </summary>
        private bool _isRead;
        /// <summary>
        /// 是否调用过预设（关闭时返回OK，主窗口刷新界面）
        /// </summary>
        private bool _recalled;

        public FrmAarhive()
        {
            InitializeComponent();
            // FormClosing removes this handler with an equal delegate, because delegates on the
            // same target and method compare equal.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(this.ReadForAck);
        }

        #region 跳转页面
        private void FrmAarhive_Load(object sender, EventArgs e)
        {
            SetColor();
            this.InitiListView();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitiListView()
        {
            DevMess dm = DevRow["mess"] as DevMess;
            lv.BeginUpdate();
            lv.Items.Clear();
            // Row i stands for preset i, so index 0 is never listed, and the item Name holds the
            // number for SelectedPreset and SelectItem. ArchiveNames may be null or shorter than
            // PresetFlag, and a name is shown only when the flag is 1.
            for (int i = 1; i < dm.PresetFlag.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                item.Name = i.ToString();
                string name = (dm.ArchiveNames != null && i < dm.ArchiveNames.Length) ? dm.ArchiveNames[i] : "";
                item.SubItems.Add(dm.PresetFlag[i] == 1 ? (name ?? "").Trim() : "");
                string state = "";
                if (dm.CurrentPreset == i) state = "Current";
                // If preset 3 is both current and boot, its state reads "Current, Boot".
                if (dm.BootPreset == i) state = (state == "") ? "Boot" : state + ", Boot";
                item.SubItems.Add(state);
                lv.Items.Add(item);
            }
            lv.EndUpdate();
            if (lv.Items.Count > 0) lv.Items[0].Selected = true;
            // Called directly so that the buttons and the name box are also reset when the list is
            // empty and no selection event fires.
            lv_SelectedIndexChanged(lv, EventArgs.Empty);
        }

        /// <summary>
        /// 当前选择的预设号，未选择时为-1
        /// </summary>
        private int SelectedPreset
        {
            get
            {
                // The value -1 fails both the < 1 and the < FirstUserPreset guards, so no action
                // runs without a selection.
                if (lv.SelectedItems.Count == 0) return -1;
                return int.Parse(lv.SelectedItems[0].Name);
            }
        }
        #endregion

        #region 按键
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 存储当前参数到选中的预设
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int no = SelectedPreset;
            // Presets below FirstUserPreset cannot be overwritten, and an empty name cancels the
            // store.
            if (no < FirstUserPreset) return;
            string name = txt_name.Text.Trim();
            if (name == "") return;
            DevMess dm = DevRow["mess"] as DevMess;

            // Same sequence as the factory upload: open the preset, name it, save it to flash.
            ProPresetCopy copy = new ProPresetCopy();
            copy.PresetNo = (uint)no;
            copy.SaveFlag = 1;
            FrameBuild.BuildFrame(DevRow, copy, CFunIndex.F010FH, false);

            ProPresetSave item = new ProPresetSave();
            item.PresetNo = (uint)no;
            // The name is padded with spaces to 20 characters, the name box's MaxLength. For
            // example, "Live" is sent with 16 trailing spaces.
            item.PresetName = name.PadRight(20, ' ').ToCharArray();
            FrameBuild.BuildFrame(DevRow, item, CFunIndex.F0109H, false);

            copy.SaveFlag = 2;
            FrameBuild.BuildFrame(DevRow, copy, CFunIndex.F010FH, false);

            // The cache is updated directly, without a read-back, so the list shows the new name
            // at once.
            dm.PresetFlag[no] = 1;
            dm.ArchiveNames[no] = name;
            dm.Aarhive[no] = AppCommon.BuildArchive(DevRow);
            OpreatCode = OpStore;
            RefreshItem(no);
        }

        /// <summary>
        /// 调用选中的预设，并回读设备参数
        /// </summary>
        private void btn_Recall_Click(object sender, EventArgs e)
        {
            int no = SelectedPreset;
            // Preset 1 may be recalled and booted, even though it cannot be stored or deleted.
            if (no < 1) return;
            DevMess dm = DevRow["mess"] as DevMess;
            if (dm.PresetFlag[no] != 1)
            {
                AppCommon.ShowTips("M0026");
                return;
            }

            PresetLoadNo = no;
            LoadAndReadBack(no, CFunIndex.F010AH, OpRecall);
        }

        /// <summary>
        /// The device loads preset no (fun: 0x010A recall, 0x0107 boot), then its values are read
        /// back; each ack releases the next frame. The preset becomes the current one.
        /// </summary>
        private void LoadAndReadBack(int no, CFunIndex fun, int opCode)
        {
            // The frames go out as they are built; holding the device's queue until the read is
            // set up keeps their ACKs from arriving before it.
            lock (DataSend.DevFrameList[DevRow["guid"].ToString()])
            {
                ProPresetLoad load = new ProPresetLoad();
                load.LoadNo = (uint)no;
                Queue<DataFrame> frames = new Queue<DataFrame>();
                // The load frame is queued first, followed by the F0106H parameter reads, so the
                // values are read only after the preset is in effect.
                frames.Enqueue(FrameBuild.BuildFrame(DevRow, load, fun));
                foreach (DataFrame df in AppCommon.GetDevParam(DevRow, CFunIndex.F0106H, 0)) frames.Enqueue(df);
                (DevRow["mess"] as DevMess).CurrentPreset = (uint)no;
                OpreatCode = opCode;
                // Setting this flag makes closing return DialogResult.OK.
                _recalled = true;

                _tempDic = frames;
                StartRead();
            }
        }

        /// <summary>
        /// 删除选中的预设
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            int no = SelectedPreset;
            if (no < FirstUserPreset) return;
            DevMess dm = DevRow["mess"] as DevMess;
            if (dm.PresetFlag[no] != 1)
            {
                AppCommon.ShowTips("M0026");
                return;
            }
            if (AppCommon.ShowYesNoQuestion("M0056") != DialogResult.Yes) return;

            // Valid is a bit mask of the presets to delete.
            ProDelPreset del = new ProDelPreset();
            // For preset 3, the mask is 1u << 3 = 8, so only bit 3 is set.
            del.Valid = 1u << no;
            FrameBuild.BuildFrame(DevRow, del, CFunIndex.F0112H, false);

            // The cached flag, name and archive are cleared at once, as Store sets them.
            dm.PresetFlag[no] = 0;
            dm.ArchiveNames[no] = "";
            dm.Aarhive[no] = null;
            OpreatCode = OpDelete;
            RefreshItem(no);
        }

        /// <summary>
        /// 设定选中的预设为开机预设
        /// </summary>
        private void btn_Boot_Click(object sender, EventArgs e)
        {
            int no = SelectedPreset;
            if (no < 1) return;
            DevMess dm = DevRow["mess"] as DevMess;
            if (dm.PresetFlag[no] != 1)
            {
                AppCommon.ShowTips("M0026");
                return;
            }

            // The device loads the boot preset too: its values are read back as Recall does.
            dm.BootPreset = (uint)no;
            LoadAndReadBack(no, CFunIndex.F0107H, OpBoot);
        }
        #endregion

        #region 读取异步消息
        private void ReadForAck(string key, uint err)
        {
            if (!IsHandleCreated) return;
            if (!_isRead) return;
            // Acks for other devices are ignored, because the event is shared.
            if (key != DevRow["guid"].ToString()) return;

            Invoke(new MethodInvoker(() =>
            {
                FrmProcess f = Controls["FrmProcess"] as FrmProcess;
                if (f == null) return;
                if (_tempDic.Count == 0)
                {
                    _isRead = false;
                    f.BarValue = f.Maximum;
                    f.Close();
                    f.Dispose();
                    SetEnable(true);
                    // The selection is read first because InitiListView selects the first row
                    // again.
                    int no = SelectedPreset;
                    InitiListView();
                    SelectItem(no);
                }
                else
                {
                    f.BarValue += 1;
                    // The bar advances one step per ack.
                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                }
            }));
        }

        /// <summary>
        /// 显示进度条并发送第一帧
        /// </summary>
        private void StartRead()
        {
            // An empty queue starts nothing, so _isRead stays false and the controls stay enabled.
            if (_tempDic.Count == 0) return;
            FrmProcess f = Controls["FrmProcess"] as FrmProcess;
            // An existing bar is reused; otherwise a borderless child bar is centred in the form.
            if (f == null)
            {
                f = new FrmProcess();
                f.ProStyle = FrmProcess.Style.ProcessBar;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                f.Show();
                f.Top = (Height - f.Height) / 2;
                f.Left = (Width - f.Width) / 2;
                Controls.Add(f);
                f.BringToFront();
            }
            // Maximum counts the first frame too. With 5 frames, acks one to four raise the bar to
            // 4, and the fifth finds the queue empty and sets it to 5.
            f.Maximum = _tempDic.Count;
            f.BarValue = 0;
            // Controls are disabled before _isRead is set and the first frame goes out, so no
            // second read can start.
            SetEnable(false);
            _isRead = true;
            DataSend.DevFrameList[DevRow["guid"].ToString()].Enqueue(_tempDic.Dequeue());
        }
        #endregion

        #region 其他
        private void FrmAarhive_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing _isRead first stops any late ack from touching the closing form.
            _isRead = false;
            DataReceive.RecAckEvents -= new DataReceive.AckEvents(this.ReadForAck);
            // A recall changed the device's parameters, so the caller refreshes its pages.
            if (_recalled) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清除全部用户预设
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0056") != DialogResult.Yes) return;
            DevMess dm = DevRow["mess"] as DevMess;

            ProDelPreset del = new ProDelPreset();
            // 0xFFFFFFFC sets bits 2 to 31 and leaves bits 0 and 1 clear, matching FirstUserPreset
            // and the one-bit mask that Delete builds.
            del.Valid = 4294967292;//0xFFFFFFFC
            FrameBuild.BuildFrame(DevRow, del, CFunIndex.F0112H, false);

            // The cache is cleared for the same presets as the mask, from 2 upward.
            for (int i = FirstUserPreset; i < dm.PresetFlag.Length; i++)
            {
                dm.PresetFlag[i] = 0;
                dm.ArchiveNames[i] = "";
                dm.Aarhive[i] = null;
            }
            OpreatCode = OpClear;
            InitiListView();
        }

        private void SetEnable(bool enable)
        {
            // Re-enabling hands the selection-dependent buttons to lv_SelectedIndexChanged, so
            // they are not all switched on.
            lv.Enabled = txt_name.Enabled = enable;
            btn_Clear.Enabled = btn_ReadAll.Enabled = btn_Close.Enabled = enable;
            if (enable)
            {
                lv_SelectedIndexChanged(lv, EventArgs.Empty);
            }
            else
            {
                btn_Ok.Enabled = btn_Recall.Enabled = btn_Delete.Enabled = btn_Boot.Enabled = false;
            }
        }

        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            int no = SelectedPreset;
            DevMess dm = DevRow["mess"] as DevMess;
            // The no > 0 check keeps -1 from indexing PresetFlag. Store is allowed on any user
            // preset, stored or empty, while Delete, Recall and Boot need a stored one.
            bool stored = no > 0 && dm.PresetFlag[no] == 1;
            txt_name.Text = stored ? lv.SelectedItems[0].SubItems[1].Text : "";
            btn_Ok.Enabled = no >= FirstUserPreset;
            btn_Delete.Enabled = no >= FirstUserPreset && stored;
            btn_Recall.Enabled = btn_Boot.Enabled = stored;
        }

        /// <summary>
        /// 从设备重新读取全部预设名称
        /// </summary>
        private void btn_ReadAll_Click(object sender, EventArgs e)
        {
            DevMess dm = DevRow["mess"] as DevMess;
            // Locked the same way as LoadAndReadBack, while the queue is filled and the first
            // frame is sent.
            lock (DataSend.DevFrameList[DevRow["guid"].ToString()])
            {
            _tempDic = new Queue<DataFrame>();
            ProPresetSave dev = new ProPresetSave();
            // One name-read frame is queued for each listed preset, 1 up to PresetFlag.Length - 1.
            for (int i = 1; i < dm.PresetFlag.Length; i++)
            {
                dev.PresetNo = Convert.ToUInt32(i);
                _tempDic.Enqueue(FrameBuild.BuildFrame(DevRow, dev, CFunIndex.PRESETSAVENAME));
            }
            OpreatCode = OpReadAll;
            StartRead();
            }
        }

        private void RefreshItem(int no)
        {
            // Rebuilding selects the first row, so the changed preset is selected again
            // afterwards.
            InitiListView();
            SelectItem(no);
        }

        private void SelectItem(int no)
        {
            // Both -1 and numbers not in the list are ignored.
            if (no < 1 || !lv.Items.ContainsKey(no.ToString())) return;
            ListViewItem item = lv.Items[no.ToString()];
            item.Selected = true;
            item.EnsureVisible();
        }

        private void SetColor()
        {
            // Every button takes the application colour ControlMess.AppColor.
            Color co = ControlMess.AppColor;
            btn_Ok.BaseColor = btn_Recall.BaseColor = btn_Delete.BaseColor = co;
            btn_Boot.BaseColor = btn_Clear.BaseColor = btn_ReadAll.BaseColor = btn_Close.BaseColor = co;
        }
        #endregion
    }
}
