/*
 * Copies channel processing settings from one source device to chosen target devices and sends
 * them as device frames. On load, and each time another source is picked from the dropdown menu,
 * InitChannel builds checkboxes for the source's input and output channels, and InitDevice lists
 * the other readable devices with the same proid that belong to no group. On OK, the chosen
 * settings are cloned into each target's DevMess, turned into frames by FrameBuild, and queued per
 * device guid in the static _tempDic. Only the first frame is sent directly; after that, each
 * acknowledgement raised through DataReceive.RecAckEvents runs ReadForAck, which sends the next
 * frame and advances an embedded progress form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using DevOperate;

namespace AppClient
{
    public partial class FrmChannelCopy : Win8Base
    {
        public FrmChannelCopy()
        {
            InitializeComponent();
            // Subscribes to a static event, so acknowledgements for any device reach this form.
            // ReadForAck ignores them unless a transfer started by btn_Ok_Click is running.
            DevOperate.DataReceive.RecAckEvents += new DevOperate.DataReceive.AckEvents(ReadForAck);
            btn_Close.BaseColor = AppControl.ControlMess.AppColor;
            btn_Ok.BaseColor = AppControl.ControlMess.AppColor;
        }

        /// <summary>
        /// Device Information
        /// </summary>
        public DataRow DevRow { get; set; }

        private void FrmChannelCopy_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // SetLanguage has already run, so the labels are translated even when the form is
            // opened without a device.
            if (DevRow == null)
                return;
            DataRow dr = DevRow;

            // Only rows whose "read" flag is "T" can act as a source. For any other row both
            // selection areas are disabled, and the Tag of txt_SourceDevice stays unset.
            if (dr["read"].ToString() == "T")
            {
                string unit = dr["unit"].ToString();
                // A non-empty factory name replaces the unit in the caption. The same rule is used
                // for every device label built in this class.
                if (dr["factoryname"] != DBNull.Value && dr["factoryname"] != null && dr["factoryname"].ToString() != "")
                    unit = dr["factoryname"].ToString();
                Text = Text + " " + dr["devname"] + " - " + unit;

                DevMess mess = DevRow["mess"] as DevMess;

                txt_SourceDevice.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"] + " - " + unit;
                // The guid stored in Tag is the key that every later step uses: GetDevMess,
                // GetDevProid, excluding the source from the targets, and the OK handler.
                txt_SourceDevice.Tag = DevRow["guid"];

                panel2.Enabled = panel3.Enabled = true;
            }
            else
                panel2.Enabled = panel3.Enabled = false;

            // Channels come before devices, but the two calls are independent. Both return early
            // when Tag is null.
            InitChannel(txt_SourceDevice);
            InitDevice(txt_SourceDevice);
        }

        private void txt_SourceDevice_IconClick(object sender, EventArgs e)
        {
            // The menu is only offered once a source guid exists and the project table has at
            // least one row.
            if (txt_SourceDevice.Tag == null)
                return;
            if (CSysMess.ProjectDt.Rows.Count == 0)
                return;

            Cmenu.Items.Clear();
            // The menu has AutoSize off, so its height is computed by hand: 5 plus 22 for each
            // device. For example, three readable devices give a height of 71.
            Cmenu.Height = 5;
            Cmenu.Width = txt_SourceDevice.Width - 2;

            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                // Only devices whose "read" flag is "T" are offered, matching the check in
                // FrmChannelCopy_Load.
                if (CSysMess.ProjectDt.Rows[i]["read"].ToString() != "T")
                    continue;
                ToolStripMenuItem itemCmenu = new ToolStripMenuItem();
                itemCmenu.AutoSize = false;
                itemCmenu.Size = new System.Drawing.Size(Cmenu.Width - 1, 22);

                DataRow dr = CSysMess.ProjectDt.Rows[i];

                string unit = dr["unit"].ToString();
                if (dr["factoryname"] != DBNull.Value && dr["factoryname"] != null && dr["factoryname"].ToString() != "")
                    unit = dr["factoryname"].ToString();

                itemCmenu.Text = "<" + CSysMess.ProjectDt.Rows[i]["xh"] + "> " + CSysMess.ProjectDt.Rows[i]["devname"] + " - " + unit;
                // The item's Name carries the device guid. IOSourceDeviceItem_Click copies it into
                // txt_SourceDevice.Tag.
                itemCmenu.Name = CSysMess.ProjectDt.Rows[i]["guid"].ToString();
                itemCmenu.Tag = "In";
                Cmenu.Height += 22;

                itemCmenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                itemCmenu.Click += IOSourceDeviceItem_Click;

                // Marks the device that is the current source, so the menu shows the current
                // choice.
                if (itemCmenu.Name == txt_SourceDevice.Tag.ToString())
                {
                    itemCmenu.Checked = true;
                }

                Cmenu.Items.Add(itemCmenu);
            }

            Cmenu.Show(txt_SourceDevice, 1, txt_SourceDevice.Height);
        }

        void IOSourceDeviceItem_Click(object sender, EventArgs e)
        {
            if (txt_SourceDevice.Tag == null)
                return;
            ToolStripMenuItem itemCmenu = sender as ToolStripMenuItem;
            // Choosing the same entry again leaves the current channel and device ticks as they
            // are. Otherwise both lists are rebuilt and all ticks are lost.
            if (txt_SourceDevice.Text == itemCmenu.Text)
                return;
            txt_SourceDevice.Text = itemCmenu.Text;
            txt_SourceDevice.Tag = itemCmenu.Name;

            InitChannel(txt_SourceDevice);
            InitDevice(txt_SourceDevice);
        }

        /// <summary>
        /// Rebuilds the input and output channel checkboxes from the source's DevMess. Each
        /// checkbox's Name is the channel key that btn_Ok_Click uses to index the GainList, PeqList
        /// and other setting dictionaries, so the keys must match on the target devices too.
        /// </summary>
        private void InitChannel(AppControl.MyTextBox tBox)
        {
            if (tBox.Tag == null)
                return;
            int top = 10;
            DevMess mess = GetDevMess(tBox.Tag.ToString());
            //InputFunction
            pnl_InChannel.Controls.Clear();
            string[] keys = mess.InputNames.Keys.ToArray();
            for (int i = 0; i < keys.Count(); i++)
            {
                AppControl.MyCheckBox check = new AppControl.MyCheckBox();
                check.Name = keys[i];
                check.Text = mess.InputNames[keys[i]];
                // Lays the checkboxes out in two columns. Even indexes go left at x=5 and odd
                // indexes go one checkbox width further right. The row is i/2, and each row sits
                // top+Height below the one before. For example, i=3 lands in row 1, at Top = 10 +
                // (10 + Height).
                if (i % 2 == 0)
                {
                    check.Top = top + (i / 2) * (top + check.Height);
                    check.Left = 5;
                }
                else
                {
                    check.Top = top + (i / 2) * (top + check.Height);
                    check.Left = 5 + check.Width;
                }
                pnl_InChannel.Controls.Add(check);
            }

            //Output
            pnl_OutChannel.Controls.Clear();
            // Output channels use the same two-column layout, driven by the OutputNames
            // dictionary.
            keys = mess.OutputNames.Keys.ToArray();
            for (int i = 0; i < keys.Count(); i++)
            {
                AppControl.MyCheckBox check = new AppControl.MyCheckBox();
                check.Name = keys[i];
                check.Text = mess.OutputNames[keys[i]];
                if (i % 2 == 0)
                {
                    check.Top = top + (i / 2) * (top + check.Height);
                    check.Left = 5;
                }
                else
                {
                    check.Top = top + (i / 2) * (top + check.Height);
                    check.Left = 5 + check.Width;
                }
                pnl_OutChannel.Controls.Add(check);
            }

        }

        /// <summary>
        /// Fills both target lists with the same devices, one per row. A device qualifies when it
        /// is readable, shares the source's proid, is not the source itself, and is not listed in
        /// any group row.
        /// </summary>
        private void InitDevice(AppControl.MyTextBox tBox)
        {
            if (tBox.Tag == null)
                return;
            int top = 10, index = 0;

            pnl_InDevice.Controls.Clear();
            pnl_OutDevice.Controls.Clear();

            // An empty proid is returned when the guid is not found. Then only rows whose proid
            // also converts to an empty string can match.
            string proid = GetDevProid(tBox.Tag.ToString());

            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                DataRow dr = CSysMess.ProjectDt.Rows[i];
                if (dr["read"].ToString() != "T")
                    continue;
                if (proid != dr["proid"].ToString())
                    continue;
                if (tBox.Tag == dr["guid"])
                    continue;
                if (CSysMess.GroupDt != null)
                {
                    bool isBreak = false;
                    for (int j = 0; j < CSysMess.GroupDt.Rows.Count; j++)
                    {
                        DataRow groupDr = CSysMess.GroupDt.Rows[j];
                        // devNames holds comma-separated guids, and empty entries are dropped. A
                        // device found in any group is skipped entirely.
                        string[] devGuids = groupDr["devNames"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (devGuids.Contains(dr["guid"].ToString()))
                        {
                            isBreak = true;
                            break;
                        }
                    }

                    if (isBreak)
                        continue;
                }


                string unit = dr["unit"].ToString();
                if (dr["factoryname"] != DBNull.Value && dr["factoryname"] != null && dr["factoryname"].ToString() != "")
                    unit = dr["factoryname"].ToString();
                AppControl.MyCheckBox check = new AppControl.MyCheckBox();
                check.Name = dr["guid"].ToString();
                check.Text = "<" + dr["xh"] + "> " + dr["devname"] + " - " + unit;
                // Devices are stacked in one column, and index counts only the devices actually
                // added. The second device therefore sits at Top = 10 + (10 + Height), whatever
                // rows were skipped before it.
                check.Top = top + (index) * (top + check.Height);
                check.Left = 5;
                check.Width = pnl_InDevice.Width - 25;
                pnl_InDevice.Controls.Add(check);

                // A separate checkbox with the same guid Name goes into the output list, so a
                // device can be ticked as an input target, an output target, or both.
                AppControl.MyCheckBox check2 = new AppControl.MyCheckBox();
                check2.Name = dr["guid"].ToString();
                check2.Text = "<" + dr["xh"] + "> " + dr["devname"] + " - " + unit;
                check2.Top = top + (index) * (top + check2.Height);
                check2.Left = 5;
                check2.Width = pnl_InDevice.Width - 25;
                pnl_OutDevice.Controls.Add(check2);
                index++;
            }
        }

        /// <summary>
        /// Linear search of the project table by guid string; the first match wins. Returns null
        /// when no row matches, so callers that read members of the result depend on the guid being
        /// present.
        /// </summary>
        private DevMess GetDevMess(string key)
        {
            DevMess mess = null;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guid = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guid.ToString() == key)
                {
                    mess = CSysMess.ProjectDt.Rows[i]["mess"] as DevMess;
                    break;
                }
            }

            return mess;
        }

        /// <summary>
        /// Same search as GetDevMess, but returns the row's proid as a string, or an empty string
        /// when no row matches.
        /// </summary>
        private string GetDevProid(string key)
        {
            string proid = "";
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guid = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guid.ToString() == key)
                {
                    proid = CSysMess.ProjectDt.Rows[i]["proid"].ToString();
                    break;
                }
            }

            return proid;
        }

        /// <summary>
        /// Same search again, returning the whole row, or null when no row matches. btn_Ok_Click
        /// and ReadForAck use it to reach a device's "mess" object and Online flag.
        /// </summary>
        private DataRow GetDataRow(string key)
        {
            DataRow dr = null;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guid = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guid.ToString() == key)
                {
                    dr = CSysMess.ProjectDt.Rows[i];
                    break;
                }
            }

            return dr;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Without a source there is nothing to copy, so the dialog closes with OK and sends
            // nothing.
            if (txt_SourceDevice.Tag == null)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }

            //send
            Dictionary<string, DataRow> tempDic = new Dictionary<string, DataRow>();
            DevMess SDevMess = GetDevMess(txt_SourceDevice.Tag.ToString());

            //IN - OUT
            for (int i = 0; i < this.pnl_InDevice.Controls.Count; i++)
            {
                AppControl.MyCheckBox check = this.pnl_InDevice.Controls[i] as AppControl.MyCheckBox;
                if (check.Checked)
                {
                    DataRow dr = GetDataRow(check.Name.ToString());
                    DevMess mess = dr["mess"] as DevMess;
                    tempDic.Add(check.Name.ToString(), dr);
                    for (int j = 0; j < pnl_InChannel.Controls.Count; j++)
                    {
                        AppControl.MyCheckBox check2 = this.pnl_InChannel.Controls[j] as AppControl.MyCheckBox;
                        if (check2.Checked)
                        {
                            // For each ticked input channel, the source's gain, noise gate,
                            // noise-gate bypass, each PEQ band and delay are cloned into the
                            // target's DevMess. Each change gets its own frame, queued in this
                            // order under the target guid.
                            mess.GainList[check2.Name].Gain = (Gain)SDevMess.GainList[check2.Name].Gain.Clone();
                            DataFrame frame = FrameBuild.BuildFrame(dr, mess.GainList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            mess.NoiseGateList[check2.Name].RmsDrc = (RmsDrc)SDevMess.NoiseGateList[check2.Name].RmsDrc.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.NoiseGateList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            mess.NgBypassList[check2.Name].Bypass = (Bypass)SDevMess.NgBypassList[check2.Name].Bypass.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.NgBypassList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            for (int k = 0; k < SDevMess.PeqList[check2.Name].Length; k++)
                            {
                                mess.PeqList[check2.Name][k].Peq = (Peq)SDevMess.PeqList[check2.Name][k].Peq.Clone();
                                frame = FrameBuild.BuildFrame(dr, mess.PeqList[check2.Name][k], CFunIndex.Eq);
                                BuiltFrameData(check.Name.ToString(), frame);
                            }

                            // The source may have no delay for this input channel. In that case
                            // the delay step is skipped and the loop moves on to the next channel,
                            // since delay is the last input setting.
                            if (!SDevMess.DelayList.ContainsKey(check2.Name))
                                continue;

                            mess.DelayList[check2.Name].Delay = (Delay)SDevMess.DelayList[check2.Name].Delay.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.DelayList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);
                        }
                    }
                }
            }

            for (int i = 0; i < this.pnl_OutDevice.Controls.Count; i++)
            {
                AppControl.MyCheckBox check = this.pnl_OutDevice.Controls[i] as AppControl.MyCheckBox;
                if (check.Checked)
                {
                    DataRow dr = GetDataRow(check.Name.ToString());
                    DevMess mess = dr["mess"] as DevMess;
                    // A device ticked in both lists was already recorded by the input loop. Its
                    // output frames join the same queue in _tempDic behind the input frames.
                    if (!tempDic.ContainsKey(check.Name))
                    {
                        tempDic.Add(check.Name.ToString(), dr);
                    }

                    for (int j = 0; j < pnl_OutChannel.Controls.Count; j++)
                    {
                        AppControl.MyCheckBox check2 = this.pnl_OutChannel.Controls[j] as AppControl.MyCheckBox;
                        if (check2.Checked)
                        {
                            // Output channels copy gain, clip limiter, clip bypass, PEQ bands,
                            // delay, the compressor when the source has one for the channel, then
                            // the high-pass and low-pass filters. Each setting produces one frame.
                            mess.GainList[check2.Name].Gain = (Gain)SDevMess.GainList[check2.Name].Gain.Clone();
                            DataFrame frame = FrameBuild.BuildFrame(dr, mess.GainList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            mess.ClipList[check2.Name].PeakDrc = (PeakDrc)SDevMess.ClipList[check2.Name].PeakDrc.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.ClipList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);


                            mess.ClipBypassList[check2.Name].Bypass = (Bypass)SDevMess.ClipBypassList[check2.Name].Bypass.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.ClipBypassList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            for (int k = 0; k < SDevMess.PeqList[check2.Name].Length; k++)
                            {
                                mess.PeqList[check2.Name][k].Peq = (Peq)SDevMess.PeqList[check2.Name][k].Peq.Clone();
                                frame = FrameBuild.BuildFrame(dr, mess.PeqList[check2.Name][k], CFunIndex.Eq);
                                BuiltFrameData(check.Name.ToString(), frame);
                            }

                            mess.DelayList[check2.Name].Delay = (Delay)SDevMess.DelayList[check2.Name].Delay.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.DelayList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            if (SDevMess.CompList != null)
                            {
                                if (SDevMess.CompList.ContainsKey(check2.Name))
                                {
                                    mess.CompList[check2.Name].RmsDrc = (RmsDrc)SDevMess.CompList[check2.Name].RmsDrc.Clone();
                                    frame = FrameBuild.BuildFrame(dr, mess.CompList[check2.Name], CFunIndex.Eq);
                                    BuiltFrameData(check.Name.ToString(), frame);
                                }
                            }

                            mess.HpfList[check2.Name].Hlpf = (Hlpf)SDevMess.HpfList[check2.Name].Hlpf.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.HpfList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);

                            mess.LpfList[check2.Name].Hlpf = (Hlpf)SDevMess.LpfList[check2.Name].Hlpf.Clone();
                            frame = FrameBuild.BuildFrame(dr, mess.LpfList[check2.Name], CFunIndex.Eq);
                            BuiltFrameData(check.Name.ToString(), frame);
                        }
                    }
                }
            }

            // Sending starts only from the first online target that is found. That device's first
            // queued frame is handed to DataSend, and the method returns with the dialog still
            // open. ReadForAck then drives the remaining frames.
            foreach (string proid in tempDic.Keys)
            {
                DataRow dr = tempDic[proid];
                DevMess mess = dr["mess"] as DevMess;
                if (mess.Online)
                {
                    int total = 0;

                    FrmProcess frm = new FrmProcess();
                    frm.ProStyle = FrmProcess.Style.ProcessBar;
                    frm.TopLevel = false;
                    frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    // The progress maximum is the sum of the queued frame counts of every recorded
                    // device that has a queue. For example, queues of 12 and 8 give a maximum of
                    // 20.
                    foreach (string key in tempDic.Keys)
                    {
                        if (mess.Online && _tempDic.ContainsKey(key))
                            total += _tempDic[key].Count;
                    }

                    frm.Maximum = total;
                    frm.Show();
                    frm.Top = (this.Height - frm.Height) / 2;
                    frm.Left = (this.Width - frm.Width) / 2;

                    // The progress form is hosted inside this form. ReadForAck finds it in
                    // Controls by the name "FrmProcess" and treats its absence as "no transfer
                    // running".
                    this.Controls.Add(frm);
                    frm.BringToFront();
                    // Locks both buttons, so the dialog cannot be closed or resubmitted while
                    // frames are outstanding.
                    SetEnable(false);

                    DataSend.DevFrameList[proid].Enqueue(_tempDic[proid].Dequeue());

                    return;
                }
            }

            // Reached when no recorded device is online. The target DevMess objects were still
            // updated above, but nothing is handed to DataSend.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Set to true by SetEnable(false) while a transfer runs, and back to false when it ends.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Static, so every instance of this form shares it. Maps a device guid to its FIFO queue
        /// of frames still to send. Frames are removed only when ReadForAck dequeues them.
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();

        /// <summary>
        /// Appends a frame to the device's queue and creates the queue the first time a guid is
        /// seen. This preserves the order in which btn_Ok_Click built the frames.
        /// </summary>
        private void BuiltFrameData(string key, DataFrame data)
        {
            if (_tempDic.ContainsKey(key))
            {
                _tempDic[key].Enqueue(data);
            }
            else
            {
                Queue<DataFrame> frameQueue = new Queue<DataFrame>();
                frameQueue.Enqueue(data);
                _tempDic.Add(key, frameQueue);
            }
        }

        /// <summary>
        /// Handles an acknowledgement by sending the next queued frame. It is marshalled to the UI
        /// thread through Invoke. The next frame comes from the first non-empty queue of an online
        /// unit in _tempDic, not necessarily from the unit named by key.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            // Invoke needs a window handle. Acks that arrive before the handle is created are
            // dropped.
            if (!this.IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                FrmProcess frm = this.Controls["FrmProcess"] as FrmProcess;
                if (frm == null)
                    return;

                // The ack's key is only a default; it is replaced by the guid whose queue supplies
                // the next frame.
                string proid = key;
                string[] keys = _tempDic.Keys.ToArray();
                Queue<DataFrame> tempFrames = new Queue<DataFrame>();
                foreach (string str in keys)
                {
                    DataRow row = GetDataRow(str);
                    DevMess devMess = row == null ? null : row["mess"] as DevMess;
                    // Devices without a row or DevMess, and offline devices, are passed over.
                    // Their queued frames are never sent by this loop.
                    if (devMess == null || !devMess.Online)
                        continue;
                    if (_tempDic[str].Count > 0)
                    {
                        tempFrames = _tempDic[str];
                        proid = str;
                        break;
                    }
                }

                // No online device has frames left. The bar is filled to Maximum, the controls are
                // unlocked, and the dialog closes with OK.
                if (tempFrames.Count == 0)
                {
                    frm.BarValue = frm.Maximum;
                    frm.Close();
                    SetEnable(true);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    return;
                }

                // Each ack advances the bar by one and releases exactly one more frame. For
                // example, with 3 frames in total: frame 1 goes out from btn_Ok_Click, the first
                // ack sets the bar to 1 and sends frame 2, the second sets it to 2 and sends frame
                // 3, and the third finds the queues empty and fills the bar to 3.
                frm.BarValue += 1;
                DataSend.DevFrameList[proid].Enqueue(tempFrames.Dequeue());
            }));
        }

        /// <summary>
        /// Passing false locks both buttons and marks the form busy; passing true undoes both.
        /// </summary>
        private void SetEnable(bool b)
        {
            btn_Close.Enabled = b;
            btn_Ok.Enabled = b;
            _isBusy = !b;
        }

        public void SetLanguage()
        {
            // Label texts come from AppCommon.GetText. The input and output sides share the same
            // channel and device prompt keys.
            lbl_SourceDevice.Text = AppCommon.GetText("C0090");

            lbl_Input.Text = AppCommon.GetText("C0018");
            lbl_Output.Text = AppCommon.GetText("C0019");
            lbl_InChannel.Text = AppCommon.GetText("C0091");
            lbl_InDevice.Text = AppCommon.GetText("C0092");
            lbl_OutChannel.Text = AppCommon.GetText("C0091");
            lbl_OutDevice.Text = AppCommon.GetText("C0092");
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing returns Cancel. Settings that an earlier OK already cloned into the target
            // DevMess objects are not reverted.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
