/*
 * Reads the full DSP parameter set from every online device not yet marked as read, showing a
 * cancellable progress form. ReadAllDevData builds each device's request frames into _tempDic. The
 * background worker sends a preset-info request to the first such device. Each ack in ReadForAck
 * releases the next queued frame and marks devices whose queues have emptied. When no frames
 * remain, or the user cancels, the worker ends and the UI-thread completion handler raises the
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevOperate;
using AppHelper;
using System.Data;

namespace AppClient
{
    public class ReadDevData
    {
        /// <summary>
        /// Raised after every run, including cancelled ones and runs with nothing to read, always
        /// after Finished when both are raised.
        /// </summary>
        public event Action Closed = null;
        public event Action Finished = null;
        /// <summary>
        /// Raised only on uncancelled completion, just before Finished.
        /// </summary>
        public event Action MuteChanged = null;
        private BackgroundWorker bWork = new BackgroundWorker();
        private FrmProcess frmProcess = new FrmProcess();
        private Form mainForm = null;
        private int FrameCount = 0;
        private bool _isReading = false;
        /// <summary>
        /// First unread online device found by ReadAllDevData; the preset-info request in
        /// bWork_DoWork is built for this row.
        /// </summary>
        private System.Data.DataRow DevRow = null;
        private Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();
        public ReadDevData(Form form)
        {
            frmProcess.ProStyle = FrmProcess.Style.ProcessBar;
            frmProcess.FormBorderStyle = FormBorderStyle.None;
            frmProcess.CloseButtonVisible = true;
            // The close button requests worker cancellation; WorkerSupportsCancellation below is
            // what allows that.
            frmProcess.CloseClick += new EventHandler(FrmProcess_CloseClick);
            mainForm = form;
            bWork.WorkerSupportsCancellation = true;
            bWork.WorkerReportsProgress = true;
            bWork.DoWork += new DoWorkEventHandler(bWork_DoWork);
            bWork.ProgressChanged += new ProgressChangedEventHandler(bWork_ProgressChanged);
            bWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWork_RunWorkerCompleted);
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
        }
        private void FrmProcess_CloseClick(object sender, EventArgs e)
        {
            if (bWork.IsBusy)
                bWork.CancelAsync();
            return;
        }
        private void ReadForAck(string key, uint err)
        {
            if (!_isReading)
                return;
            mainForm.Invoke((MethodInvoker)(() =>
            {
                var cprocess = frmProcess;
                var guid = key;

                #region 获取当前设备信息

                var drs = CSysMess.ProjectDt.Select("guid='" + guid + "'");  //当前的DataRow
                var row = drs[0];
                var keys = _tempDic.Keys.ToArray();  //获取键列表
                var lisFrame = new Queue<DataFrame>();
                foreach (string k in keys)
                {
                    // A device whose queue is empty gets its "read" column set to "T", so later
                    // ReadAllDevData calls skip it. Because the loop stops at the first non-empty
                    // queue, only devices ahead of it in key order are marked on this ack.
                    if (_tempDic[k].Count == 0)  //读取完成
                    {
                        foreach (DataRow r in CSysMess.ProjectDt.Rows)
                        {
                            if (r["guid"].ToString() == k)
                            {
                                r["read"] = "T";
                                break;
                            }
                        }
                    }
                    if (_tempDic[k].Count > 0)
                    {
                        lisFrame = _tempDic[k];
                        guid = k;
                        break;
                    }
                }
                var mess = row["mess"] as DevMess;
                #endregion
                if (lisFrame.Count == 0)  //所有数据帧发送完毕
                {
                    _isReading = false;
                }
                else
                {
                    cprocess.BarValue += 1;
                    DataSend.DevFrameList[guid].Enqueue(lisFrame.Dequeue());
                }
            }));
            Application.DoEvents();
        }
        private void bWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Marshals to the UI thread. A cancelled read skips MuteChanged and Finished, but
            // still raises Closed.
            mainForm.Invoke((Action)(() =>
            {
                mainForm.Controls.Remove(frmProcess);
                if (!e.Cancelled)
                {
                    if (MuteChanged != null)
                        MuteChanged();
                    if (Finished != null)
                        Finished();
                }
                if (Closed != null)
                    Closed();
            }));
        }
        private void bWork_ProgressChanged(object sender, ProgressChangedEventArgs e) { }
        /// <summary>
        /// Sends the initial preset-info request instead of a queued frame. Its ack triggers
        /// ReadForAck, which starts draining _tempDic.
        /// </summary>
        private void bWork_DoWork(object sender, DoWorkEventArgs e)
        {
            var dsplit = new ProPresetInfoGet();
            FrameBuild.BuildFrame(this.DevRow, dsplit, CFunIndex.F_PresetInfoGet, false);
            while (_isReading)
            {
                if (bWork.CancellationPending)
                {
                    // Clears the flag so acks still arriving after cancellation are ignored by
                    // ReadForAck.
                    _isReading = false;
                    e.Cancel = true;
                    return;
                }
                System.Threading.Thread.Sleep(10);
            }
            return;
        }
        public void ReadAllDevData()
        {
            DevRow = null;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                var row = CSysMess.ProjectDt.Rows[i];
                var mess = row["mess"] as DevMess;
                // Only online devices whose "read" column is not "T" are queued. Offline and
                // already-read rows are skipped.
                if (row["read"].ToString() != "T" &&
                    mess.Online)            //读过则直接跳过
                {
                    if (this.DevRow == null)
                        this.DevRow = row;
                    string guid = row["guid"].ToString();
                    var queue = new Queue<DataFrame>();
                    queue = AppCommon.GetDevParam(row, CFunIndex.F_DspParaAll, 0, true);
                    // FrameCount is added to and never reset, so it also carries totals from
                    // earlier calls.
                    FrameCount += queue.Count;  ////计算单帧数量
                    _tempDic[guid] = queue;
                }
            }
            if (DevRow != null)
            {
                var p = frmProcess;
                p.Maximum = FrameCount;
                p.BarValue = 0;
                p.TopLevel = false;
                mainForm.Controls.Add(p);
                p.Show();                            //显示进度窗体
                p.Top = (mainForm.Height - p.Height) / 2;
                p.Left = (mainForm.Width - p.Width) / 2;
                p.BringToFront();
                _isReading = true;
                bWork.RunWorkerAsync();              //启动线程
            }
            else
            {
                if (Finished != null)
                    Finished();
                if (Closed != null)
                    Closed();
            }
        }
    }
}
