/*
 * Scans for devices and adds the ones it finds to the project table and the device tree, while a
 * progress panel shows that a scan is running. Refresh sends a broadcast, shows the panel and
 * starts a BackgroundWorker. The worker loop either ticks until the scan time runs out or is
 * cancelled from the panel, re-broadcasting on non-network port types. Device replies arrive
 * through static DataReceive and ScanNetWorkDev events, are moved onto the UI thread with Invoke,
 * and become rows in CSysMess.ProjectDt. When the worker completes, Finish unsubscribes the
 * network events, commits the table, clears the CSysMess add/edit flags, removes the panel and
 * raises Finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevOperate;
using System.Threading;

namespace AppClient
{
    public class BiultNet
    {
        private FrmMain _mainFrm = null;            //设备树、指示灯所在主界面
        private FrmMainSingle _mainSingleFrm = null;//设备树、指示灯所在主界面
        private BackgroundWorker bRefreshWorker = new BackgroundWorker(); //刷新进度条线程
        /// <summary>
        /// Generated once per instance; the same key goes to Dormancy, to every broadcast this
        /// instance sends, and to the key list used by frames.
        /// </summary>
        private string _newKey = CCommon.BuiltNewKey();     //刷新时命令包中的key值
        /// <summary>
        /// Both constructors set this; the scan timeout is measured from it, not from the call to
        /// Refresh.
        /// </summary>
        private DateTime _datetime = new DateTime();       //设置刷新时间，避免设备树长时间显示刷新图标
        /// <summary>
        /// While true, the worker loop holds its counter at 1, so the bar barely moves and the
        /// periodic re-broadcast is held back.
        /// </summary>
        private bool _isFind = false;                   //是否搜索到设备
        private FrmProcess fpRefresh = null;            //刷新图标
        /// <summary>
        /// False only when the scan-settings dialog was not confirmed; Refresh then skips the scan
        /// and goes straight to Finish.
        /// </summary>
        private bool IsInit = false;
        /// <summary>
        /// Seconds to wait before a broadcast, used only when SendRefreshBroadcast is called with
        /// wait set to true.
        /// </summary>
        public int _scanInterval = 0;
        /// <summary>
        /// Seconds a scan may run; the worker loop compares elapsed TotalSeconds against it.
        /// </summary>
        public int _scanTotalTime = 0;

        /// <summary>
        /// Raised at the end of Finish, whether the scan ran, timed out, was cancelled or was
        /// skipped.
        /// </summary>
        public event Action Finished;

        /// <summary>
        /// Full-UI mode: asks for the scan settings in a modal dialog before anything else is
        /// wired.
        /// </summary>
        public BiultNet(FrmMain mainfrm)
        {
            DialogResult result = DialogResult.Cancel;
            using(FrmScanParamSetting fm = new FrmScanParamSetting())
            {
                result = fm.ShowDialog();
                _scanInterval = fm.ScanInterval;
                _scanTotalTime = fm.ScanTotalTime;
            }
            // Settings are copied even on cancel, but returning here leaves every event
            // unsubscribed, so nothing can reach this instance.
            if(result != DialogResult.OK)
            {
                IsInit = false;
                return;
            }
            IsInit = true;

            _datetime = DateTime.Now;
            _mainFrm = mainfrm;
            // Only this mode listens for name and new-device replies; the read-name frames queued
            // by AddNewDevice are answered through ReadNameEvent.
            DataReceive.ReadNameEvent += new DataReceive.ReadNameEvents(ReadNameEvent);
            DataReceive.AddDeviceEvents += new DataReceive.NewEvents(AddDeviceEvents);

            //刷新进度条线程事件
            bRefreshWorker.WorkerReportsProgress = true;
            bRefreshWorker.WorkerSupportsCancellation = true;
            bRefreshWorker.DoWork += new DoWorkEventHandler(bRefreshWorker_DoWork);
            bRefreshWorker.ProgressChanged += new ProgressChangedEventHandler(bRefreshWorker_ProgressChanged);
            bRefreshWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bRefreshWorker_RunWorkerCompleted);

            //网络设备
            ScanNetWorkDev.FoundNetDeviceEvents += new ScanNetWorkDev.NetDeviceEvents(FoundNetDevice);
            ScanNetWorkDev.GetNetDeviceParaEvents += new ScanNetWorkDev.NetDeviceEvents(AddNetDevice);
        }
        /// <summary>
        /// Single-machine mode: no dialog, and it subscribes only to the worker and the network
        /// scan events, not to DataReceive.
        /// </summary>
        public BiultNet(FrmMainSingle mainsinglefrm)
        {
            // Fixed 2-second interval and total time, so a scan runs for about ten 200 ms ticks.
            _scanInterval = 2;
            _scanTotalTime = 2;
            IsInit = true;

            _datetime = DateTime.Now;
            _mainSingleFrm = mainsinglefrm;
            //刷新进度条线程事件
            bRefreshWorker.WorkerReportsProgress = true;
            bRefreshWorker.WorkerSupportsCancellation = true;
            bRefreshWorker.DoWork += new DoWorkEventHandler(bRefreshWorker_DoWork);
            bRefreshWorker.ProgressChanged += new ProgressChangedEventHandler(bRefreshWorker_ProgressChanged);
            bRefreshWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bRefreshWorker_RunWorkerCompleted);

            //网络设备
            ScanNetWorkDev.FoundNetDeviceEvents += new ScanNetWorkDev.NetDeviceEvents(FoundNetDevice);
            ScanNetWorkDev.GetNetDeviceParaEvents += new ScanNetWorkDev.NetDeviceEvents(AddNetDevice);
        }

        /// <summary>
        /// 运行进度条线程
        /// </summary>
        private void bRefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Network port types restart the scanner with an emptied device list before the
                // loop, so earlier results are not reused.
                if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType == 5)
                {
                    if (scan == null)
                        scan = new ScanNetWorkDev();
                    ScanNetWorkDev.netDevList.Clear();
                    scan.ScanStart();
                }
                switch (CSysMess.SystemSet.PortType)
                {
                case 3:
                case 5:
                    {
                            #region 网络刷新
                            int Count = 0;
                            while(true)
                            {
                                // Example: with _scanTotalTime = 2, the loop exits after about 10
                                // ticks of 200 ms. Setting Cancel marks the run as cancelled, but
                                // RunWorkerCompleted still fires and calls Finish.
                                if((DateTime.Now - _datetime).TotalSeconds >= _scanTotalTime) //超时结束
                                {
                                    e.Cancel = true;
                                    break;
                                }
                                // Forcing Count to 1 and then incrementing it keeps the reported
                                // value at 2 for as long as the flag stays set.
                                if(_isFind)
                                {
                                    Count = 1;
                                }
                                if (bRefreshWorker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // The bar value is the tick count, not a percentage, so it grows
                                // by one every 200 ms.
                                Count++;
                                bRefreshWorker.ReportProgress(Count);
                                Thread.Sleep(200);
                            }
                            // The completed handler never reads this result; only reaching
                            // completion matters.
                            e.Result = Count;
                            #endregion
                        break;
                    }
                default:
                    {
                            #region 驻波器的刷新
                            int Count = 0;
                        while (true)
                        {
                            if ((DateTime.Now - _datetime).TotalSeconds >= _scanTotalTime)     //超时结束
                            {
                                e.Cancel = true;
                                break;
                            }
                                if(_isFind)
                                {
                                    Count = 1;
                                }
                            // Count starts at 0, so the first tick broadcasts, and then every 25
                            // ticks (about 5 s) another broadcast goes out. While _isFind holds
                            // Count at 1, no re-broadcast is sent.
                            if (0 == (Count % 25))
                            {
                                SendRefreshBroadcast(false);
                            }
                            // Set by CancelAsync from the panel's close button; returning here
                            // still leads to RunWorkerCompleted and so to Finish.
                            if (bRefreshWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            Count++;
                            bRefreshWorker.ReportProgress(Count);
                            Thread.Sleep(200);
                        }
                        e.Result = Count;
                            #endregion
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends DoWork normally, so the worker still completes and Finish
                // still runs.
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        /// <summary>
        /// 刷新进度条
        /// </summary>
        private void bRefreshWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised back through the context that was captured when RunWorkerAsync was called, so
            // touching the panel here happens on that thread.
            fpRefresh.BarValue = e.ProgressPercentage;
        }
        private void bRefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish();
        }

        private void fpRefresh_CloseClick(object sender, EventArgs e)
        {
            // Cancellation is only a request; the loop sees it on its next tick, up to 200 ms
            // later.
            if (bRefreshWorker.IsBusy)
                bRefreshWorker.CancelAsync();
        }

        /// <summary>
        /// 进度条
        /// </summary>
        public void Refresh()
        {
            try
            {
                // When IsInit is false, the else branch calls Finish so that Finished still fires
                // for the caller.
                if (IsInit)
                {
                    // A second Refresh while a scan is running is ignored, not queued.
                    if (bRefreshWorker.IsBusy)
                        return;//同时运行一个

                    // Both flags stay set for the whole scan and are cleared only in Finish.
                    CSysMess.IsAddNew = true;
                    CSysMess.IsEditAddr = true;
                    //刷新设备树
                    FrameBuild.Dormancy(_newKey);//睡眠
                    // The first broadcast goes out here, before the worker starts; the network
                    // branch of the loop sends no broadcasts itself.
                    SendRefreshBroadcast(false);
                    //进度条
                    if (fpRefresh == null)
                    {
                        // Built once and kept until Finish disposes it; TopLevel false lets it sit
                        // as a child control inside the main form.
                        fpRefresh = new FrmProcess();
                        fpRefresh.ProStyle = FrmProcess.Style.LableText;
                        fpRefresh.TopLevel = false;
                        fpRefresh.FormBorderStyle = FormBorderStyle.None;
                        fpRefresh.CloseButtonVisible = true;
                        fpRefresh.CloseClick += fpRefresh_CloseClick;
                        //固定主窗体
                        if (_mainFrm != null)
                            _mainFrm.Controls.Add(fpRefresh);
                        if (_mainSingleFrm != null)
                            _mainSingleFrm.Controls.Add(fpRefresh);
                    }
                    // The panel is shown first and then centred using the host form's current
                    // size, e.g. a 800x600 form and a 300x100 panel put it at Left 250, Top 250.
                    fpRefresh.Show();
                    if (_mainFrm != null)
                    {
                        fpRefresh.Top = (_mainFrm.Height - fpRefresh.Height) / 2;
                        fpRefresh.Left = (_mainFrm.Width - fpRefresh.Width) / 2;
                    }
                    if (_mainSingleFrm != null)
                    {
                        fpRefresh.Top = (_mainSingleFrm.Height - fpRefresh.Height) / 2;
                        fpRefresh.Left = (_mainSingleFrm.Width - fpRefresh.Width) / 2;
                    }
                    fpRefresh.BringToFront();
                    // Runs DoWork on a pool thread; ProgressChanged and RunWorkerCompleted are
                    // raised back through the captured context.
                    bRefreshWorker.RunWorkerAsync();//刷新图标
                }
                else
                    Finish();
            }
            catch (Exception ex)
            {
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        /// <summary>
        /// 搜索驻波器
        /// </summary>
        private void SendRefreshBroadcast(bool wait)
        {
            // The serial port is opened on demand only for non-network port types; if opening
            // fails, a tip is shown and no broadcast is sent.
            if (!PortHelper.ComPort.IsOpen && (CSysMess.SystemSet.PortType != 3 && CSysMess.SystemSet.PortType != 5))
            {
                bool bl = PortHelper.OpenComPort(CSysMess.Port, CSysMess.BaudRate, 8);
                if (!bl)
                {
                    AppCommon.ShowTips("M0004");
                    return;
                }
            }
            // Every call in this class passes false, so the configured interval is never slept
            // here.
            if(wait)
            {
                Thread.Sleep(_scanInterval * 1000);
            }
            // Cleared before each broadcast so the loop stops holding its counter.
            _isFind = false;
            DataTable Dt = CSysMess.ProjectDt;
            FrameBuild.Broadcast(_newKey, false);
        }

        /// <summary>
        /// QAM3401方式搜索设备
        /// </summary>
        private void AddDeviceEvents(string key, BaseMode bm, ProDevInf inf)
        {
            // The single-machine form wins when set; each constructor sets only one of the two.
            Form frmMain = _mainFrm;
            if (_mainFrm != null)
                frmMain = _mainFrm;
            if (_mainSingleFrm != null)
                frmMain = _mainSingleFrm;
            // Invoke blocks the receiving thread until the row and tree updates finish on the UI
            // thread.
            frmMain.Invoke(new MethodInvoker(() =>
            {
                #region 添加新设备

                // The two address fields are written in order into a fixed 6-byte buffer, whose
                // contents become the device key through ByteArrToStr.
                byte[] addrtmp = new byte[6];
                using (System.IO.MemoryStream sm = new System.IO.MemoryStream(addrtmp))
                {
                    using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(sm))
                    {
                        bw.Write(inf.DevAddr1);
                        bw.Write(inf.DevAddr);
                    }
                }
                // For network port types this key is replaced by the one the event supplied.
                string devkey = CCommon.ByteArrToStr(addrtmp, 6);
                //ANM-508UMK方式的搜索
                if(CSysMess.SystemSet.PortType== 3 || CSysMess.SystemSet.PortType == 5)
                    devkey = key ; //设备key为ip
                // A product id without both a module table and a default-value table cannot be
                // built into a row, so the device is dropped with a tip.
                if (!CSysMess.ModuleDt.ContainsKey(inf.ProId) || !CSysMess.DefValueDt.ContainsKey(inf.ProId))
                {
                    AppCommon.ShowTips("M0043");
                    return;
                }
                string unit = "";
                // The unit is the devname of the first matching device-list row; it stays empty
                // when there is none.
                DataRow[] drs = CSysMess.DevListDt.Select("proid=" + inf.ProId);
                if (drs.Length > 0)
                {
                    unit = drs[0]["devname"].ToString();
                }
                AddNewDevice(devkey, inf.ProId, unit, inf, bm); 
                #endregion
            }));
        }

        /// <summary>
        /// 读取设备名
        /// </summary>
        private void ReadNameEvent(string key, ProDevName devName)
        {
            //交互模式
            if (_mainFrm != null)
            {
                // The name is written on the UI thread because the tree and table are bound to it.
                _mainFrm.Invoke(new MethodInvoker(() =>
                {
                    DataRow[] drs = CSysMess.ProjectDt.Select(string.Format("guid='{0}'", key));
                    if (drs.Length == 0)
                        return;
                    // Example: "Amp\0\0" becomes "Amp", and " Amp \0" becomes "Amp" after the NULs
                    // and then the spaces are trimmed; an empty result keeps the old name.
                    string devname = new string(devName.DevName).Trim('\0').Trim();
                    if (devname != "")
                        drs[0]["devname"] = devname;
                    // The form is re-enabled and the device state set even when the name was
                    // blank.
                    _mainFrm.SetEnable(true);
                    _mainFrm.SetState(key);
                }));
            }

            //单机模式
            if (_mainSingleFrm != null)
            {
                _mainSingleFrm.Invoke(new MethodInvoker(() =>
                {
                    DataRow[] drs = CSysMess.ProjectDt.Select(string.Format("guid='{0}'", key));
                    if (drs.Length == 0)
                        return;
                    string devname = new string(devName.DevName).Trim('\0').Trim();
                    if (devname != "")
                        drs[0]["devname"] = devname;
                    _mainSingleFrm.SetEnable(true);
                    _mainSingleFrm.SetState(key);
                }));
            }
        }

        /// <summary>
        /// 添加新设备
        /// </summary>
        private DataRow AddNewDevice(string newKey, uint devId, string devUint, ProDevInf inf, BaseMode bm)
        {
            DataRow[] drs = null;
            //if not proid ==0,in project;新设备的key会有重复,根据proid和cpuid判断设备是否已添加
            if (CSysMess.ProjectDt != null)
            {
                // A row with this guid and a non-empty proid counts as already added, so null is
                // returned and nothing changes.
                drs = CSysMess.ProjectDt.Select("guid='" + newKey + "'");
                if (drs.Length != 0)
                {
                    // A matching row with an empty proid is not rejected; it is reused below and
                    // filled in.
                    if (drs[0]["proid"] != null && !string.IsNullOrEmpty(drs[0]["proid"].ToString()))
                        return null;
                }
                // Only devices with a real product id are checked by CPU id, since new keys can
                // repeat; any row with the same cpuid blocks the add.
                if (inf.ProId != 0)
                {
                    DataRow[] cpuidDrs = CSysMess.ProjectDt.Select("cpuid='" + inf.CpuId + "'");
                    if (cpuidDrs.Length != 0)
                    {
                        return null;
                    }
                } 
            }
            // If the table is still null, drs is null too, so a new row is created after
            // initialisation.
            if (CSysMess.ProjectDt == null)
            {
                DevHelper.InlitTable();
            }
            CSysMess.IsAddNew = true;
            DataRow dr = null;
            // A reused row is already in the table; only a new row is added, at the Rows.Add
            // below.
            if (drs == null || drs.Length == 0)
                dr = CSysMess.ProjectDt.NewRow();
            else
                dr = drs[0];
            dr["guid"] = newKey;
            dr["proid"] = devId;
            dr["read"] = "F";
            dr["xh"] = CCommon.AutoId("", 0, "xh", CSysMess.ProjectDt);
            dr["addr1"] = inf.DevAddr1;
            dr["addr"] = inf.DevAddr;
            // Starts at 0 and is overwritten with the real CPU id only for devices with a non-zero
            // product id, which are also marked online.
            dr["cpuid"] = 0;
            dr["unit"] = devUint;
            dr["dt"] = CSysMess.ModuleDt[devId];
            dr["defdt"] = CSysMess.DefValueDt[devId];
            dr["PortType"] = CSysMess.SystemSet.PortType;
            if (drs == null || drs.Length == 0)
                CSysMess.ProjectDt.Rows.Add(dr);
            //初始化设备数据
            DevMess basedev = DevHelper.InlitDevMess(CSysMess.ModuleDt[devId], CSysMess.DefValueDt[devId], dr);
            if (inf.ProId != 0)
            {
                basedev.Online = true;
                basedev.BaseMode = bm;
                basedev.DevInf = inf;
                dr["cpuid"] = inf.CpuId.ToString();
            }
            dr["mess"] = basedev;
            //初始化路由
            DevHelper.InitlRoute(dr);
            #region  编辑preset50 ，出厂设置等一开始就给分配内存
            //（预设）
            List<int> eqShowNum = new List<int>();    //每个输出号均衡器图显示哪些段
            // Each input gets an EqPresetCount x InPeqCount preset grid and a name array, and its
            // PEQ band count is added to eqshownum in InputNames order.
            foreach (string key in basedev.InputNames.Keys)
            {
                eqShowNum.Add(basedev.PeqList[key].Length);
                ProPeq[,] peq = new ProPeq[CSysMess.EqPresetCount, basedev.InPeqCount];
                basedev.EqPreset.Add(key, peq);
                string[] names = new string[CSysMess.EqPresetCount];
                basedev.EqPresetNames.Add(key, names);
            }

            //均衡图显示哪些段
            dr["eqshownum"] = eqShowNum;

            // Outputs additionally get per-preset high-pass and low-pass slots, so all preset
            // storage exists before any editing.
            foreach (string key in basedev.OutputNames.Keys)
            {
                ProPeq[,] peq = new ProPeq[CSysMess.EqPresetCount, basedev.OutPeqCount];
                basedev.EqPreset.Add(key, peq);
                ProHlpf[] hpf = new ProHlpf[CSysMess.EqPresetCount];
                basedev.HpfPreset.Add(key, hpf);
                ProHlpf[] lpf = new ProHlpf[CSysMess.EqPresetCount];
                basedev.LpfPreset.Add(key, lpf);
                string[] names = new string[CSysMess.EqPresetCount];
                basedev.EqPresetNames.Add(key, names);

            }
            #endregion

            // Set before building the archive and frames, because the BuildFrame calls at the end
            // read CurDevRow rather than dr.
            CSysMess.CurDevRow = dr;
            //初始化参数
            DevArchive archive = AppCommon.BuildArchive(dr);
      
            // Slot 1 is the default archive, and byte 1 of the 32-byte flag array marks it as
            // present.
            basedev.Aarhive[1] = archive;
            basedev.ArchiveNames[1] = "Default";
            basedev.PresetFlag = new byte[32];
            basedev.PresetFlag[1] = 1;
            //设置均衡器界面
            AppCommon.InilitiEqForm(dr);
            if (_mainFrm != null)
                _mainFrm.InitiTree(dr);

            if (_mainSingleFrm != null)
            {
                NetDev netDev = null;
                // In single-machine mode the tree node is linked to the scanned NetDev whose IP
                // matches the row; it stays null when there is no IP or no scan result.
                if (dr["ip"].ToString().Length > 0 && ScanNetWorkDev.netDevList.Count > 0)
                {
                    foreach (NetDev item in ScanNetWorkDev.netDevList.Values)
                    {
                        if (item.IP.Equals(dr["ip"].ToString()))
                        {
                            netDev = item;
                            break;
                        }
                    }
                }
                _mainSingleFrm.InitiTree(dr, netDev);
            }

            // A frame queue is created once per key; an existing queue, with any pending frames,
            // is kept.
            if (DataSend.DevFrameList.ContainsKey(newKey) == false)
                DataSend.DevFrameList[newKey] = new Queue<DataFrame>();
            // Single-machine mode returns without queuing commands.
            if (_mainSingleFrm != null)
                return dr;
            //下达信号源设置命令
            else
            {
                Console.WriteLine("InitDev Key:" + newKey + "   IP :  " + dr["ip"].ToString());
                // Full-UI mode queues a select-signal frame and then a read-name frame; the name
                // reply is applied by ReadNameEvent.
                DataFrame df = FrameBuild.BuildFrame(CSysMess.CurDevRow, basedev.DevName, CFunIndex.SelectSignal);
                DataSend.DevFrameList[newKey].Enqueue(df);
                //下达读取设备名命令
                DataFrame ddf = FrameBuild.BuildFrame(CSysMess.CurDevRow, basedev.DevName, CFunIndex.ReadLogicName);
                DataSend.DevFrameList[newKey].Enqueue(ddf);
                return dr;
            }
        }

        /********************************************单机使用************************************/
        #region
        #region 网络设备搜索
        public ScanNetWorkDev scan = null;

        /// <summary>
        /// 网络设备点击刷新时调用
        /// </summary>
        private void FoundNetDevice(NetDev netDev)
        {
            try
            {
                // The found device's parameter-request frame is sent back through the scanner;
                // AddNetDevice is the handler registered for GetNetDeviceParaEvents. If scan is
                // still null, the exception is logged.
                byte[] buf = netDev.GetParaPackageFrame();
                scan.ScanStart(buf);
            }
            catch (Exception ex)
            {
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }
        /// <summary>
        /// 增加网络设备
        /// </summary>
        /// <param name="netDev"></param>
        private void AddNetDevice(NetDev netDev)
        {
            try
            {
                Console.WriteLine("Broadcase IP:" + netDev.IP);
                // Whichever main form is set receives both Invoke calls.
                FrmMainSingle main = _mainSingleFrm ?? _mainFrm;
                DataRow dr = null;
                // The table is read and changed on the UI thread; because Invoke is synchronous,
                // dr is assigned before the second Invoke uses it.
                main.Invoke(new MethodInvoker(() =>
                {
                    if (CSysMess.ProjectDt == null)
                    {
                        DevHelper.InlitTable();
                    }
                    // One row per IP: a new IP gets a row with a fresh guid and the device's port
                    // number in PortType, and a known IP reuses its first row.
                    if (CSysMess.ProjectDt.Rows.Count == 0 ||
                                   CSysMess.ProjectDt.Select("ip='" + netDev.IP + "'").Length == 0)
                    {
                        dr = CSysMess.ProjectDt.NewRow();
                        dr["guid"] = CCommon.BuiltNewKey();
                        dr["ip"] = netDev.IP;
                        dr["PortType"] = netDev.PortNo;
                        CSysMess.ProjectDt.Rows.Add(dr);
                    }
                    else
                    {
                        dr = CSysMess.ProjectDt.Select("ip='" + netDev.IP + "'")[0];
                    }
                }));
                // Clears the found flag so the worker loop resumes normal counting.
                _isFind = false;
                // the tree node of either edition carries the module (Modify Net Para reads it)
                main.Invoke(new MethodInvoker(() =>
                {
                    main.addDevToTree(dr, netDev);
                }));
                // Full-UI mode follows up with a broadcast keyed by the row's guid; single-machine
                // mode does not.
                if (_mainSingleFrm == null)
                    FrameBuild.Broadcast(dr["guid"].ToString(), false);
            }
            catch (Exception ex)
            {
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 结束刷新
        /// </summary>
        private void Finish()
        {
            try
            {
                //网络设备
                ScanNetWorkDev.FoundNetDeviceEvents -= new ScanNetWorkDev.NetDeviceEvents(FoundNetDevice);
                // Removing with a new delegate of the same target and method detaches the handlers
                // added in the constructor, so a later scan does not deliver to this instance.
                ScanNetWorkDev.GetNetDeviceParaEvents -= new ScanNetWorkDev.NetDeviceEvents(AddNetDevice);
                // Commits the rows added or changed during the scan, so their RowState becomes
                // Unchanged.
                if (CSysMess.ProjectDt != null)
                    CSysMess.ProjectDt.AcceptChanges();
                CSysMess.IsAddNew = false;
                CSysMess.IsEditAddr = false;
                //关闭进度条
                if (fpRefresh != null)
                {
                    //固定主窗体
                    if (_mainFrm != null)
                        _mainFrm.Controls.Remove(fpRefresh);
                    if (_mainSingleFrm != null)
                        _mainSingleFrm.Controls.Remove(fpRefresh);
                    // The panel is closed, disposed and set to null, so the next Refresh builds a
                    // fresh one.
                    fpRefresh.Close();
                    fpRefresh.Dispose();
                    fpRefresh = null;
                }
                // Raised last, after the flags are cleared and the panel is gone.
                if (Finished != null)
                    Finished();
            }
            catch (Exception ex)
            {
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }
    }
}
