/*
 * Lists the EQ preset slots for one channel of a device, fills them from preset files in an
 * EQPresets folder beside the executable, and lets the user store, rename, delete or recall a
 * slot. Recall copies the preset's PEQ bands (plus high and low pass for output channels) into the
 * device's DevMess model and builds one frame per setting into the static _tempDic buffer, keyed
 * by device guid. Only the first frame is sent directly; ReadForAck releases each later frame when
 * an acknowledgement event arrives, advancing an embedded progress bar, and closes the form with
 * OK once the buffer is empty. DevRow, Channel and LinkName are read as set by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    public partial class FrmEqPreset : Win8Base
    {
        public FrmEqPreset()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the buttons it colours are created there.
            SetColor();

            // The handler is attached to a static event, so it is called for acknowledgements from
            // any device while this form exists; ReadForAck ignores them unless a recall is in
            // progress.
            DataReceive.RecAckEvents += ReadForAck;
        }

        /// <summary>
        /// 参数类型，有输入InA、输入B、输出A、输出B
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// 操作的设备
        /// </summary>
        public DataRow DevRow { get; set; }

        /// <summary>
        ///支持联调的通道名称集合
        /// </summary>
        public string LinkName { get; set; }

        /// <summary>
        /// 用于判断是否处于读操作状态
        /// </summary>
        private bool _isRead = false;

        /// <summary>
        /// 下载缓冲区
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();

        #region 窗口操作

        private void FrmEqPreset_Load(object sender, EventArgs e)
        {
            // Slots are built at Load rather than in the constructor because DevRow and Channel
            // are assigned after construction.
            InitiDt();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitiDt()
        {
            //调整列宽
            lv.Columns[0].Width = lv.Width - 25;

            // Without a device only the column width is set and the list stays empty.
            if (DevRow == null)
                return;

            DevMess dm = DevRow["mess"] as DevMess;

            // The caption is the channel's display name plus localized text; a Channel containing
            // "In" takes its name from InputNames, any other from OutputNames.
            string tilestr = AppCommon.GetText("C0014");
            if (Channel.Contains("In"))
            {
                Text = dm.InputNames[Channel] + " " + tilestr;
            }
            else
            {
                Text = dm.OutputNames[Channel] + " " + tilestr;
            }

            try
            {
                // Creates EqPresetCount empty slots: Name holds the zero-based index, Text the
                // one-based label such as "1:", and image 0 marks the slot as empty.
                for (int i = 0; i < CSysMess.EqPresetCount; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Name = i.ToString();
                    item.ImageIndex = 0;
                    item.Text = (i + 1) + ":";
                    lv.Items.Add(item);
                }
                
                //对PEQ预设文件进行处理
                string peqpath = Application.StartupPath + @"\EQPresets";
                // The folder is created on first use so GetFiles below has a directory to read.
                if (!Directory.Exists(peqpath))
                {
                    Directory.CreateDirectory(peqpath);
                }

                string[] peqFilePath = Directory.GetFiles(peqpath);
                // Files are matched by ".E" plus Channel without its last character plus the unit
                // text from its fifth character on; for example Channel "InA" and unit "UNIT05"
                // give ".EIn05". Channel must be non-empty and the unit at least four characters
                // long.
                string eqStatus = ".E" + Channel.Substring(0, Channel.Length - 1) + DevRow["unit"].ToString().Substring(4);

                foreach (string filename in peqFilePath)
                {
                    // The match is a substring test on the full path, not just the extension.
                    if (!filename.Contains(eqStatus)) continue;
                    //加载
                    DevEqPreset temppreset = CCommon.ReadEqPreset(filename);
                    //机型类相同读取
                    if (temppreset.ProId != dm.DevInf.ProId) continue;
                    // Input channels skip files with InOrOut 2 and output channels skip files with
                    // InOrOut 1.
                    if (Channel.Contains("In") && temppreset.InOrOut == 2) continue;
                    if (Channel.Contains("Out") && temppreset.InOrOut == 1) continue;

                    // The preset's stored Index picks the slot; an index outside 0 to
                    // EqPresetCount-1 throws, the catch below shows the error and later files are
                    // not loaded. A second file with the same index overwrites the first.
                    ListViewItem lvi = lv.Items[temppreset.Index];
                    lvi.Tag = filename;
                    lvi.ImageIndex = 1;
                    // The shown name is the file name up to its first dot, so "C:\p\Bass.EIn05" is
                    // shown as "Bass" and "a.b.EIn05" as "a".
                    string[] s = filename.Split('\\', '/');
                    string str = s[s.Length - 1].Split('.')[0];
                    lvi.Text = (temppreset.Index + 1) + ":" + str;
                }
            }
            catch (Exception ex)
            {
                string msg = AppCommon.GetText("FrmMessBox", "M0025") + ex.ToString();
                AppCommon.ShowTips(msg);
            }

            lv.EndUpdate();

            //默认选择第一项
            lv.Items[0].Selected = true;


        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing by button reports Cancel, while a finished recall reports OK from
            // ReadForAck.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 存储
        /// </summary>
        private void btn_Store_Click(object sender, EventArgs e)
        {
            // Every slot action acts on the single selected item; with nothing selected the click
            // does nothing.
            if (lv.SelectedItems.Count == 0) return;

            //获取当前选中的项
            ListViewItem lvi = lv.SelectedItems[0];

            FrmEqPreseta frm = new FrmEqPreseta();
            // Removes the "n:" prefix to get the current name: slot Name "2" gives prefix "3:", so
            // "3:Bass" becomes "Bass".
            frm.PresetName = lvi.Text.Replace((int.Parse(lvi.Name) + 1) + ":", "");
            frm.PresetIndex = int.Parse(lvi.Name);
            frm.Channel = Channel;
            frm.DevRow = DevRow;
            frm.ShowDialog();
            // On OK the slot is marked filled and its Tag takes the path the dialog saved to,
            // matching what InitiDt puts in Tag.
            if (frm.DialogResult == DialogResult.OK)
            {
                lvi.ImageIndex = 1;
                lvi.Tag = frm.SavePath;
                lvi.Text = (int.Parse(lvi.Name) + 1) + ":" + frm.PresetName;
                AppCommon.ShowTips("M0024");
            }
        }

        /// <summary>
        /// 重新调用
        /// </summary>
        private void btn_Recall_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv.SelectedItems.Count == 0) return;
                ListViewItem lvi = lv.SelectedItems[0];

                DevMess dm = DevRow["mess"] as DevMess;
                string guid = DevRow["guid"].ToString();

                // Count starts at one, so it ends as frames built plus one and becomes the
                // progress maximum; one input channel with InPeqCount 10 gives 11.
                int count = 1;
                // The buffer is static and shared, so clearing it drops any frames left from an
                // earlier recall.
                _tempDic.Clear();

                //处理文件
                if (lvi.Tag == null || lvi.Tag.ToString() == "")
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }

                //正常执行,序列化
                string filePath = lvi.Tag.ToString();
                // A slot with no Tag has no file and is rejected above before reading.
                DevEqPreset temppreset = CCommon.ReadEqPreset(filePath);

                //对输入进行处理
                if (Channel.Contains("In"))
                {
                    //联调
                    if (LinkName.Contains(','))
                    {
                        // A comma in LinkName means linked channels; each listed name gets the
                        // same preset bands.
                        string[] strNames = LinkName.Split(',');
                        for (int i = 0; i < strNames.Count(); i++)
                        {
                            for (int j = 0; j < dm.InPeqCount; j++)
                            {
                                //peq赋值
                                dm.PeqList[strNames[i]][j].Peq = (Peq)temppreset.EqPreset[j].Peq.Clone();
                                // Each band is cloned so the device model does not share Peq
                                // objects with the loaded preset, and a frame is built from the
                                // updated model entry.
                                DataFrame peqframe = FrameBuild.BuildFrame(DevRow, dm.PeqList[strNames[i]][j], CFunIndex.CF_SetOutPeq);
                                // Frames are buffered under the device guid, the key ReadForAck
                                // later searches.
                                BuiltFrameData(DevRow["guid"].ToString(), peqframe);
                                count++;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < dm.InPeqCount; j++)
                        {
                            //peq赋值
                            dm.PeqList[Channel][j].Peq = (Peq)temppreset.EqPreset[j].Peq.Clone();
                            DataFrame peqframe = FrameBuild.BuildFrame(DevRow, dm.PeqList[Channel][j], CFunIndex.CF_SetOutPeq);
                            BuiltFrameData(DevRow["guid"].ToString(), peqframe);
                            count++;
                        }
                    }
                }
                else
                {
                    //联调
                    if (LinkName.Contains(','))
                    {
                        // Output recall adds one high-pass and one low-pass frame per channel
                        // after its PEQ bands, so one output channel with OutPeqCount 8 gives
                        // count 1 + 8 + 2 = 11.
                        string[] strNames = LinkName.Split(',');
                        for (int i = 0; i < strNames.Count(); i++)
                        {
                            for (int j = 0; j < dm.OutPeqCount; j++)
                            {
                                //peq赋值
                                dm.PeqList[strNames[i]][j].Peq = (Peq)temppreset.EqPreset[j].Peq.Clone();
                                DataFrame peqframe = FrameBuild.BuildFrame(DevRow, dm.PeqList[strNames[i]][j], CFunIndex.CF_SetOutPeq);
                                BuiltFrameData(DevRow["guid"].ToString(), peqframe);
                                count++;
                            }

                            //高低通处理
                            dm.HpfList[strNames[i]].Hlpf = (Hlpf)temppreset.HpfPreset.Hlpf.Clone();//需要注意的是这里hpf传递没强制类型转换会报错
                            dm.LpfList[strNames[i]].Hlpf = (Hlpf)temppreset.LpfPreset.Hlpf.Clone();

                            DataFrame Hframe = FrameBuild.BuildFrame(DevRow, dm.HpfList[strNames[i]], CFunIndex.CF_SetOutPeq);
                            BuiltFrameData(DevRow["guid"].ToString(), Hframe);
                            count++;
                            DataFrame Lframe = FrameBuild.BuildFrame(DevRow, dm.LpfList[strNames[i]], CFunIndex.CF_SetOutPeq);
                            BuiltFrameData(DevRow["guid"].ToString(), Lframe);
                            count++;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < dm.OutPeqCount; j++)
                        {
                            //peq赋值
                            dm.PeqList[Channel][j].Peq = (Peq)temppreset.EqPreset[j].Peq.Clone();
                            DataFrame peqframe = FrameBuild.BuildFrame(DevRow, dm.PeqList[Channel][j], CFunIndex.CF_SetOutPeq);
                            BuiltFrameData(DevRow["guid"].ToString(), peqframe);
                            count++;
                        }

                        //高低通处理
                        dm.HpfList[Channel].Hlpf = (Hlpf)temppreset.HpfPreset.Hlpf.Clone();//需要注意的是这里hpf传递没强制类型转换会报错
                        dm.LpfList[Channel].Hlpf = (Hlpf)temppreset.LpfPreset.Hlpf.Clone();

                        DataFrame Hframe = FrameBuild.BuildFrame(DevRow, dm.HpfList[Channel], CFunIndex.CF_SetOutPeq);
                        BuiltFrameData(DevRow["guid"].ToString(), Hframe);
                        count++;
                        DataFrame Lframe = FrameBuild.BuildFrame(DevRow, dm.LpfList[Channel], CFunIndex.CF_SetOutPeq);
                        BuiltFrameData(DevRow["guid"].ToString(), Lframe);
                        count++;
                    }
                }

                //设备在线时,发送到设备
                if (dm.Online)
                {
                    // The flag is raised before the first frame is queued so the acknowledgement
                    // for it is not ignored.
                    _isRead = true;
                    SetBar(this, count);
                    // Only the first frame goes to the send queue here; each further frame is
                    // released by one acknowledgement, keeping a single frame outstanding. When
                    // the device is offline the model is still changed but nothing is sent and the
                    // form stays open.
                    DataSend.DevFrameList[guid].Enqueue(_tempDic[guid].Dequeue());
                }
            }
            catch (Exception ex)
            {
                string msg = AppCommon.GetText("FrmMessBox", "M0027") + ex.ToString();
                AppCommon.ShowTips(msg);
            }
        }

        /// <summary>
        /// 通过这一特殊处理实现ACK
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            #region 线程安全

            // Invoke needs a window handle, so acknowledgements arriving before it exists are
            // dropped.
            if (!this.IsHandleCreated)
                return;

            if (!_isRead)
                return;

            // Invoke runs the body on the form's UI thread, where the progress form and the form's
            // own state can be changed.
            this.Invoke(new MethodInvoker(delegate
            {
                // The progress form added by SetBar is found by name; without it the
                // acknowledgement is ignored.
                FrmProcess frm = this.Controls["FrmProcess"] as FrmProcess;
                if (frm == null) return;

                // The queue to advance is the first non-empty one in _tempDic; the key and err
                // passed in do not pick it.
                string tkey = key;
                var allkey = _tempDic.Keys.ToArray();
                Queue<DataFrame> send = new Queue<DataFrame>();
                foreach (var value in allkey)
                {
                    if (_tempDic[value].Count > 0)
                    {
                        send = _tempDic[value];
                        tkey = value;
                        break;
                    }
                }
                // An empty queue means the last frame was acknowledged, so the bar is filled, the
                // progress form closed, and this form closes with OK.
                if(send.Count == 0)
                {
                    _isRead = false;
                    frm.BarValue = frm.Maximum;
                    frm.Close();
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    // Otherwise the bar moves by one and the next frame goes to the send queue of
                    // the device it was buffered for.
                    frm.BarValue += 1;
                    DataSend.DevFrameList[tkey].Enqueue(send.Dequeue());
                }
            })); 
            #endregion
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        private void SetBar(Control p, int maxcount)
        {
            //使进度条显示在下面
            FrmProcess frm = new FrmProcess();
            frm.ProStyle = FrmProcess.Style.ProcessBar;
            // A Form must not be top-level to be added to another control's Controls, so this is
            // set before Controls.Add.
            frm.TopLevel = false;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // A new progress form is shown only if none is already present.
            if (!p.Controls.ContainsKey("FrmProcess"))
            {
                frm.BarValue = 0;
                frm.Show();
                // Centres the bar in the parent: a parent 475 high and a bar 75 high give Top 200.
                frm.Top = (p.Height - frm.Height) / 2;
                frm.Left = (p.Width - frm.Width) / 2;
                p.Controls.Add(frm);
                frm.BringToFront();
                
            }
            frm.Maximum = maxcount;
        }

        /// <summary>
        /// 组装数据
        /// </summary>
        private void BuiltFrameData(string key, DataFrame data)
        {
            // Frames keep the order they were built in, since ReadForAck dequeues from the front.
            if (_tempDic.ContainsKey(key))
            {
                _tempDic[key].Enqueue(data);
            }
            else
            {
                Queue<DataFrame> temp = new Queue<DataFrame>();
                temp.Enqueue(data);
                _tempDic.Add(key, temp);
            }
        }

        /// <summary>
        /// 删除预设
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;

            // The user must confirm before anything is removed.
            if (AppCommon.ShowYesNoQuestion("M0056") != System.Windows.Forms.DialogResult.Yes) return;

            //获取当前选中的项
            ListViewItem lvi = lv.SelectedItems[0];
            DevMess dm = DevRow["mess"] as DevMess;

            // ProMode 0 keeps presets as files named in Tag; other modes keep them in arrays on
            // DevMess indexed by channel and slot.
            if (CSysMess.ProMode == 0)
            {
                if (lvi.Tag == null || lvi.Tag.ToString() == "")
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }
                string filePath = lvi.Tag.ToString();
                // If the file is already gone the slot is left unchanged and no message is shown.
                if (!File.Exists(filePath)) return;
                File.Delete(filePath);
                lvi.Tag = "";
            }
            else
            {
                // In model mode a null name marks an empty slot.
                if (dm.EqPresetNames[Channel][int.Parse(lvi.Name)] == null)
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }

                // Model mode asks a second question before clearing.
                if (AppCommon.ShowYesNoQuestion("M0028") != System.Windows.Forms.DialogResult.Yes) return;

                // Inputs clear InPeqCount bands; outputs clear OutPeqCount bands and also the
                // slot's high-pass and low-pass entries.
                if (Channel.Contains("In"))
                {
                    for (int i = 0; i < dm.InPeqCount; i++)
                    {
                        dm.EqPreset[Channel][int.Parse(lvi.Name), i] = null;
                    }
                }
                else
                {
                    for (int i = 0; i < dm.OutPeqCount; i++)
                    {
                        dm.EqPreset[Channel][int.Parse(lvi.Name), i] = null;
                    }

                    //预设列表处理
                    dm.HpfPreset[Channel][int.Parse(lvi.Name)] = null;
                    dm.LpfPreset[Channel][int.Parse(lvi.Name)] = null;
                }

                dm.EqPresetNames[Channel][int.Parse(lvi.Name)] = null;
            }

            //更改显示的文字
            lvi.Text = lvi.Text.Split(':')[0] + ":";
            // Image 0 returns the slot to the empty look used at load.
            lvi.ImageIndex = 0;
            AppCommon.ShowTips("M0010");
        }

        /// <summary>
        /// 重命名
        /// </summary>
        private void btn_Rename_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;

            DevMess dm = DevRow["mess"] as DevMess;

            //获取当前选中的项
            ListViewItem lvi = lv.SelectedItems[0];
            // Emptiness is checked the same way as in delete: by Tag in file mode, by the stored
            // name in model mode.
            if (CSysMess.ProMode == 0)
            {
                if (lvi.Tag == null || lvi.Tag.ToString() == "")
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }
            }
            else
            {
                if (dm.EqPresetNames[Channel][int.Parse(lvi.Name)] == null)
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }
            }

            FrmEqPreseta frm = new FrmEqPreseta();
            frm.PresetName = lvi.Text.Replace((int.Parse(lvi.Name) + 1) + ":", "");
            frm.PresetIndex = int.Parse(lvi.Name);
            frm.Channel = Channel;
            frm.DevRow = DevRow;
            frm.IsRename = true;
            // The current path is handed to the dialog so it can act on the existing file when
            // renaming.
            frm.SavePath = lvi.Tag == null ? null : lvi.Tag.ToString();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                lvi.ImageIndex = 1;
                // File mode takes the path returned by the dialog; model mode stores the new name
                // in DevMess instead.
                if (CSysMess.ProMode == 0)
                    lvi.Tag = frm.SavePath;
                else
                    dm.EqPresetNames[Channel][int.Parse(lvi.Name)] = frm.PresetName;
                lvi.Text = (int.Parse(lvi.Name) + 1) + ":" + frm.PresetName;
            }
        }

        #endregion

        #region 渲染加载

        /// <summary>
        /// 窗体上迅速点控件赋颜色
        /// </summary>
        public void SetColor()
        {
            // All five buttons take the application colour from ControlMess.
            Color c = ControlMess.AppColor;
            btn_Close.BaseColor = c;
            btn_Delete.BaseColor = c;
            btn_Recall.BaseColor = c;
            btn_Rename.BaseColor = c;
            btn_Store.BaseColor = c;
        }
        #endregion
    }
}
