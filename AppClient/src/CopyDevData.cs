/*
 * Copies selected DSP parameters from a master device to the other devices in a linked group and
 * sends them as frames, one per acknowledgement. Copy picks the master by a leading '*' in its
 * name, overwrites each other device's settings with clones of the master's, and queues a built
 * frame per copied item in _tempDic. A background worker sends the first frame, then polls until
 * ReadForAck finds every queue empty. Each ack from a device moves the next pending frame into
 * DataSend.DevFrameList and advances an embedded progress form. The form is removed when the
 * worker completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public class CopyDevData
    {
        /// <summary>
        /// Raised on the UI thread after a copy finishes without cancellation. Copy also raises it
        /// directly when no copy is needed.
        /// </summary>
        public event Action Finished = null;
        private BackgroundWorker bWork = new BackgroundWorker();
        /// <summary>
        /// Progress form that Copy embeds in mainForm as a child control. Its maximum is the total
        /// number of queued frames.
        /// </summary>
        private FrmProcess frmProcess = new FrmProcess();
        private Form mainForm = null;
        /// <summary>
        /// Total frames queued by Copy; used as the progress bar maximum.
        /// </summary>
        private int FrameCount = 0;
        /// <summary>
        /// True from just before the worker starts until ReadForAck finds no frames left. It gates
        /// ReadForAck and keeps bWork_DoWork polling.
        /// </summary>
        private bool _isReading = false;
        private System.Data.DataRow DevRow = null;
        /// <summary>
        /// Pending frames per slave device guid, filled by Copy and drained one frame per ack.
        /// </summary>
        private Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();
        private LinkMode linkMode;
        private bool synchronousMainDev;
        /// <summary>
        /// Comma-separated device guids, paired by index with the newline-separated names in
        /// _devnames.
        /// </summary>
        private string _guids = "";
        private string _devnames = "";
        /// <summary>
        /// 待复制参数类型，key为类型名，value为参数名称列表
        /// </summary>
        private Dictionary<string, string[]> paraDict = new Dictionary<string, string[]>();
        /// <summary>
        /// The inparam and outparam strings are '.'-separated items whose name is the part before
        /// '='. For example, "GAIN=1.PEQ=0" gives {"GAIN","PEQ"}. An empty string leaves a
        /// one-element array holding null, which matches no switch case in Copy.
        /// </summary>
        public CopyDevData(Form form, string inparam, string outparam, string guids, string devnames, LinkMode linkMode, bool synchronousMainDev)
        {
            this.synchronousMainDev = synchronousMainDev;
            this.linkMode = linkMode;
            _guids = guids;
            _devnames = devnames;

            string[] inlist = null;
            string[] outlist = null;
            // Split runs before the empty check, so x always has at least one element and the
            // array is never zero-length.
            var x = inparam.Split('.');
            inlist = new string[x.Count()];
            if (inparam != "")
                for (int i = 0; i < x.Count(); i++)
                {
                    inlist[i] = x[i].Split('=')[0];
                }
            x = outparam.Split('.');
            outlist = new string[x.Count()];
            if (outparam != "")
                for (int i = 0; i < x.Count(); i++)
                {
                    outlist[i] = x[i].Split('=')[0];
                }
            // The "In" and "Out" keys are substring-matched against the master's list keys in
            // Copy. Each parameter name is applied to input-side or output-side entries according
            // to the list it came from.
            this.paraDict["In"] = inlist;
            this.paraDict["Out"] = outlist;

            frmProcess.ProStyle = FrmProcess.Style.ProcessBar;
            frmProcess.FormBorderStyle = FormBorderStyle.None;
            frmProcess.CloseButtonVisible = false;
            mainForm = form;
            bWork.WorkerReportsProgress = true;
            bWork.DoWork += new DoWorkEventHandler(bWork_DoWork);
            bWork.ProgressChanged += new ProgressChangedEventHandler(bWork_ProgressChanged);
            bWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWork_RunWorkerCompleted);
            // Subscribes to the shared ack event for every device. Handlers ignore acks unless
            // _isReading is set.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
        }
        private void FrmProcess_CloseClick(object sender, EventArgs e)
        {
            if (bWork.IsBusy)
                bWork.CancelAsync();
            return;
        }
        /// <summary>
        /// Ack-driven pump: each reply from a device releases exactly one more frame, so frames go
        /// out one at a time. The work is marshalled to the UI thread because it touches the
        /// progress form and _tempDic.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!_isReading)
                return;
            mainForm.Invoke((MethodInvoker)(() =>
            {
                var cprocess = frmProcess;
                var guid = key;

                #region 获取当前设备信息

                // drs[0] assumes the acking guid exists in ProjectDt. The lookup throws if the
                // guid is not there.
                var drs = CSysMess.ProjectDt.Select("guid='" + guid + "'");  //当前的DataRow
                var row = drs[0];
                var keys = _tempDic.Keys.ToArray();  //获取键列表
                var lisFrame = new Queue<DataFrame>();
                // Takes the first device, in dictionary key order, that still has frames, so
                // devices are served one after another rather than interleaved. guid is switched
                // to that device so the frame goes to its send queue, not the acking one.
                foreach (string k in keys)
                {
                    if (_tempDic[k].Count > 0)
                    {
                        lisFrame = _tempDic[k];
                        guid = k;
                        break;
                    }
                }
                var mess = row["mess"] as DevMess;
                #endregion
                // No device has frames left; clearing the flag ends the polling loop in
                // bWork_DoWork, which then completes the worker.
                if (lisFrame.Count == 0)  //所有数据帧发送完毕
                {
                    _isReading = false;
                }
                else
                {
                    cprocess.BarValue += 1;
                    // The frame is handed to the shared per-device send queue. Sending it and the
                    // ack that follows happen elsewhere and call back into this method.
                    DataSend.DevFrameList[guid].Enqueue(lisFrame.Dequeue());
                }
            }));
            // Pumps pending window messages so the progress bar repaints between acks.
            Application.DoEvents();
        }
        private void bWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted can be raised on a non-UI thread, so control changes and the
            // Finished callback are invoked on mainForm's thread.
            mainForm.Invoke((Action)(() =>
            {
                mainForm.Controls.Remove(frmProcess);
                if (!e.Cancelled)
                {
                    if (Finished != null)
                        Finished();
                }
            }));
        }
        private void bWork_ProgressChanged(object sender, ProgressChangedEventArgs e) { }
        /// <summary>
        /// Seeds the pump by queuing the first frame of the first device. From then on, frames are
        /// released only by ReadForAck. The frame is dequeued here, so the progress bar advances
        /// only for frames after it.
        /// </summary>
        private void bWork_DoWork(object sender, DoWorkEventArgs e)
        {
            var dic = _tempDic.First();
            // Creates the device's send queue if absent so the Enqueue below has a target.
            if (!DataSend.DevFrameList.ContainsKey(dic.Key))
                DataSend.DevFrameList[dic.Key] = new Queue<DataFrame>();
            DataSend.DevFrameList[dic.Key].Enqueue(dic.Value.Dequeue());
            // Polls every 10 ms until ReadForAck clears _isReading or cancellation is requested.
            // With e.Cancel set, RunWorkerCompleted skips Finished.
            while (_isReading)
            {
                if (bWork.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                System.Threading.Thread.Sleep(10);
            }
            return;
        }
        /// <summary>
        /// Must run on the UI thread, since it adds the progress form to mainForm before starting
        /// the worker.
        /// </summary>
        public void Copy()
        {
            // Without a synchronized master, or in scene link mode, nothing is copied and
            // completion is reported at once.
            if (linkMode == LinkMode.LinkForScene || synchronousMainDev == false)
            {
                if (Finished != null)
                    Finished();
                return;
            }
            var guids = _guids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Names and guids are matched by index, and the loop runs over the names. A name
            // starting with '*' marks the master. If several do, the last one wins.
            var devnames = _devnames.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string mstGuid = "";
            DevMess mstmess = null;
            var drdict = new Dictionary<string, System.Data.DataRow>();
            var dmdict = new Dictionary<string, DevMess>();
            for (int i = 0; i < devnames.Length; i++)
            {
                var drs = CSysMess.ProjectDt.Select("guid='" + guids[i] + "'"); //当前的DataRow
                // Guids not present in ProjectDt are skipped, so they get no entry in drdict and
                // receive no copy.
                if (drs.Length == 0) continue;
                drdict[guids[i]] = drs[0];
                dmdict[guids[i]] = drs[0]["mess"] as DevMess;
                if (devnames[i][0] == '*')                                     //主设备标记*
                {
                    mstGuid = guids[i];
                    mstmess = dmdict[mstGuid];
                }
            }

            // FrameCount is reset here, but _tempDic is not cleared. Frames already queued are
            // kept and new ones are appended per device.
            this.FrameCount = 0;
            foreach (var pair in drdict)
            {
                var key = pair.Key;
                // The master is the copy source, so it gets no frames of its own.
                if (key == mstGuid) continue;
                foreach (var namespair in this.paraDict)
                {
                    foreach (var paraname in namespair.Value)
                    {
                        var projectRow = pair.Value;
                        var mess = projectRow["mess"] as DevMess;
                        // The device's queue is created lazily, even if none of its parameter
                        // names match a case.
                        if (!_tempDic.ContainsKey(key))
                            _tempDic[key] = new Queue<DataFrame>();
                        // Each case clones the master's object for every entry whose key contains
                        // "In" or "Out" (namespair.Key). It writes the clone into the slave's
                        // entry under the same key and queues an F_DspParaOne frame built from the
                        // slave's row. Keys are assumed to exist on the slave too.
                        switch (paraname)
                        {
                            case "GAIN":  //输出GAIN
                                foreach (var v in mstmess.GainList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.GainList[v.Key].Gain = v.Value.Gain.Clone() as Gain;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.GainList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "PEQ":  //输出PEQ
                                // PEQ entries are arrays of bands, so each band is cloned and sent
                                // as its own frame. For example, a channel with 8 bands adds 8
                                // frames to FrameCount.
                                foreach (var v in mstmess.PeqList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        for (int j = 0; j < v.Value.Length; j++)
                                        {
                                            mess.PeqList[v.Key][j].Peq = v.Value[j].Peq.Clone() as Peq;
                                            _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.PeqList[v.Key][j], CFunIndex.F_DspParaOne));
                                            this.FrameCount++;
                                        }
                                    }
                                }
                                break;
                            case "HPF":  //输出HPF
                                foreach (var v in mstmess.HpfList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.HpfList[v.Key].Hlpf = v.Value.Hlpf.Clone() as Hlpf;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.HpfList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "LPF":  //输出LPF
                                foreach (var v in mstmess.LpfList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.LpfList[v.Key].Hlpf = v.Value.Hlpf.Clone() as Hlpf;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.LpfList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "COMPRESSOR":  //输出COMP
                                foreach (var v in mstmess.CompList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.CompList[v.Key].RmsDrc = v.Value.RmsDrc.Clone() as RmsDrc;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.CompList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "LIMIT":  //输出LIMIT
                                foreach (var v in mstmess.ClipList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.ClipList[v.Key].PeakDrc = v.Value.PeakDrc.Clone() as PeakDrc;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.ClipList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            // Bypass flags are copied separately from the compressor, limiter and
                            // noise gate settings. They are only copied when their own names, such
                            // as COMP_BPS, appear in the parameter list.
                            case "COMP_BPS":  //输出COMP旁路
                                foreach (var v in mstmess.CompBypassList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.CompBypassList[v.Key].Bypass = v.Value.Bypass.Clone() as Bypass;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.CompBypassList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "LIMIT_BPS":  //输出LIMIT旁路
                                foreach (var v in mstmess.ClipBypassList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.ClipBypassList[v.Key].Bypass = v.Value.Bypass.Clone() as Bypass;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.ClipBypassList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "DELAY":  //输出DELAY
                                foreach (var v in mstmess.DelayList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.DelayList[v.Key].Delay = v.Value.Delay.Clone() as Delay;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.DelayList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "NG":  //输出NG
                                foreach (var v in mstmess.NoiseGateList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.NoiseGateList[v.Key].RmsDrc = v.Value.RmsDrc.Clone() as RmsDrc;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.NoiseGateList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            case "NG_BPS":  //输出NG旁路
                                foreach (var v in mstmess.NgBypassList)
                                {
                                    if (v.Key.Contains(namespair.Key))
                                    {
                                        mess.NgBypassList[v.Key].Bypass = v.Value.Bypass.Clone() as Bypass;
                                        _tempDic[key].Enqueue(FrameBuild.BuildFrame
                                            (projectRow, mess.NgBypassList[v.Key], CFunIndex.F_DspParaOne));
                                        this.FrameCount++;
                                    }
                                }
                                break;
                            default: break;
                        }
                    }
                }
            }
            var p = frmProcess;
            // The bar counts frames, and ReadForAck adds one per frame it releases.
            p.Maximum = FrameCount;
            p.BarValue = 0;
            // TopLevel must be false before the form can be added as a child control of mainForm.
            p.TopLevel = false;
            mainForm.Controls.Add(p);
            p.Show();                            //显示进度窗体
            // Centers the form in mainForm. For example, an 800x600 main form and a 300x100 form
            // give Top 250 and Left 250.
            p.Top = (mainForm.Height - p.Height) / 2;
            p.Left = (mainForm.Width - p.Width) / 2;
            p.BringToFront();
            // Set before the worker starts so acks for the seed frame are not ignored and the
            // polling loop does not exit at once.
            _isReading = true;
            bWork.RunWorkerAsync();              //启动线程
        }
    }
}
