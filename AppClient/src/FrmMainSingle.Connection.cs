/*
 * Handles the main single-window form's connection lifecycle and its project files: switching the
 * transport between COM, USB, UDP and TCP, connecting and disconnecting devices, saving and
 * opening .Pro projects, and building the device tree. Port selection first tears down the running
 * transport, then rebuilds the project for the new PortType and starts the matching send thread
 * and timer. Tearing down means closing links, stopping the timer and send thread, and detaching
 * the offline and reconnect handlers. State is shared through the static CSysMess fields
 * (ProjectDt, CurDevRow, SystemSet, Connected) and the form fields _connType, _isDisConect,
 * onlineTestKeys and broadcastKeys. Each device is one ProjectDt row: its "guid" names its tree
 * node and keys its frame queue in DataSend.DevFrameList, and its "mess" holds a DevMess whose
 * Online flag picks the node image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using AppControl;
using AppHelper;
using FirmwareUpdate;
using DevOperate;
using AppClient.Properties;


namespace AppClient
{
    /// <summary>
    /// 单窗口模式
    /// </summary>
    public partial class FrmMainSingle : AppClient.Win8Base
    {
        #region private method
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_PortSelect_Click(object sender, EventArgs e)
        {
            // Any exception anywhere in the port switch is logged with CSysMess.DBConnecting and
            // not rethrown.
            try
            {
                // onlinePro stays true only while no project row holds a DevMess marked Online; a
                // single online device is enough to require the disconnect prompt below.
                bool onlinePro = true;
                //检查项目中是否有在线设备
                if (CSysMess.ProjectDt != null)
                {
                    foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                    {
                        // Rows whose mess is null or is not a DevMess are skipped rather than
                        // failing the cast.
                        if (dr["mess"] != null && dr["mess"] is DevMess && ((DevMess)dr["mess"]).Online)
                        {
                            onlinePro = false;
                        }
                    }
                }
                //断开在线设备
                if (CSysMess.Connected || !onlinePro)
                {
                    // Declining the prompt returns before anything is torn down, so the current
                    // transport, its timer and its send thread keep running.
                    if (AppCommon.ShowYesNoQuestion("M0001") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The timer is disabled before the link closes; per the comment in
                        // Offline, the tm timer reopens a closed COM port unless disconnected. COM
                        // uses tm, while USB, UDP and TCP share tm_Broadcast.
                        switch (_connType)
                        {
                            case ConnectionType.COM:
                                tm.Enabled = false;
                                PortHelper.CloseComPort();
                                break;
                            case ConnectionType.USB:
                                tm_Broadcast.Enabled = false;
                                UsbDataSend.CloseUSB();
                                _usbConnState = false;
                                break;
                            case ConnectionType.UDP:
                                tm_Broadcast.Enabled = false;
                                // For UDP and TCP each row's queued frames are dropped and that
                                // row's own socket is closed by its ip; rows with an empty ip have
                                // no link to close.
                                foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                                {
                                    if (DataSend.DevFrameList.ContainsKey(dr["guid"].ToString()))
                                        DataSend.DevFrameList[dr["guid"].ToString()].Clear();
                                    if (dr["ip"].ToString().Length > 0)
                                        UdpSend.CloseUDP(dr["ip"].ToString());
                                }
                                _udpConnState = false;
                                // Clearing both key sets leaves no device listed as under online
                                // test or broadcast.
                                onlineTestKeys.Clear();
                                broadcastKeys.Clear();
                                break;
                            case ConnectionType.TCP:
                                tm_Broadcast.Enabled = false;
                                foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                                {
                                    if (DataSend.DevFrameList.ContainsKey(dr["guid"].ToString()))
                                        DataSend.DevFrameList[dr["guid"].ToString()].Clear();
                                    if (dr["ip"].ToString().Length > 0)
                                        TcpSend.CloseTCP(dr["ip"].ToString());
                                }
                                _tcpConnState = false;
                                onlineTestKeys.Clear();
                                broadcastKeys.Clear();
                                break;
                        }

                        //更改设备状态
                        foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                        {
                            DevMess dm = dr["mess"] as DevMess;
                            if (dm == null)
                            {
                                continue;
                            }
                            dm.Online = false;
                            _isDisConect = true;
                            SetState(dr["guid"].ToString());
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                //关闭软件发送线程
                switch (_connType)
                {
                    // The old transport's send thread is stopped and its DevOffLine, DevReconnect
                    // and timer handlers are detached even when nothing was connected, so the
                    // matching += calls below do not attach the same handlers twice.
                    case ConnectionType.COM:
                        // IsBackground is cleared before SendThreadClose and set back to true
                        // right after SendThreadStart below.
                        DataSend.SendThd.IsBackground = false;
                        DataSend.SendThreadClose();
                        DataSend.DevOffLine -= new DataSend.OffLine(Broadcast_Event);
                        DataSend.DevReconnect -= new DataSend.Reconnect(Broadcast_Event);
                        tm.Elapsed -= new System.Timers.ElapsedEventHandler(tm_Elapsed);
                        break;
                    case ConnectionType.USB:
                        UsbDataSend.SendThd.IsBackground = false;
                        UsbDataSend.SendThreadClose();
                        UsbDataSend.DevOffLine -= new UsbDataSend.OffLine(Broadcast_Event);
                        UsbDataSend.DevReconnect -= new UsbDataSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed -= new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        break;
                    case ConnectionType.UDP:
                        UdpSend.SendThd.IsBackground = false;
                        UdpSend.SendThreadClose();
                        UdpSend.DevOffLine -= new UdpSend.OffLine(Broadcast_Event);
                        UdpSend.DevReconnect -= new UdpSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed -= new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        break;
                    case ConnectionType.TCP:
                        TcpSend.SendThd.IsBackground = false;
                        TcpSend.SendThreadClose();
                        TcpSend.DevOffLine -= new TcpSend.OffLine(Broadcast_Event);
                        TcpSend.DevReconnect -= new TcpSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed -= new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        break;
                }

                //选择端口
                using (FrmPortSelect Fps = new FrmPortSelect())
                {
                    // Cancelling the dialog skips the project rebuild, but the switch below still
                    // restarts the send thread and handlers for the unchanged _connType, undoing
                    // the shutdown above.
                    if (Fps.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // A USB send thread still reported as Running is stopped here, whatever
                        // port type was chosen.
                        if (UsbDataSend.SendThd != null && UsbDataSend.SendThd.ThreadState == System.Threading.ThreadState.Running)
                            UsbDataSend.SendThreadClose();
                        //项目连接方式修改
                        if (CSysMess.ProjectDt != null)
                        {
                            foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                            {
                                // Every project row takes the newly chosen PortType.
                                dr["PortType"] = CSysMess.SystemSet.PortType;
                            }
                        }
                        // PortType maps 0 to COM, 2 to USB, 3 to UDP, 4 to WIFI and 5 to TCP; any
                        // other value, such as 1, leaves _connType as it was.
                        if (CSysMess.SystemSet.PortType == 0)
                            _connType = ConnectionType.COM;
                        else if (CSysMess.SystemSet.PortType == 2)
                            _connType = ConnectionType.USB;
                        else if (CSysMess.SystemSet.PortType == 3)
                            _connType = ConnectionType.UDP;
                        else if (CSysMess.SystemSet.PortType == 4)
                            _connType = ConnectionType.WIFI;
                        else if (CSysMess.SystemSet.PortType == 5)
                            _connType = ConnectionType.TCP;

                        _isDisConect = false;
                        SetStatus();
                        // Anything but UDP (3) and TCP (5) gets a cleared project with one fresh
                        // device built under a new key, while the network types get an empty
                        // project and tree.
                        if (CSysMess.SystemSet.PortType != 3 && CSysMess.SystemSet.PortType != 5)
                        {
                            DeviceWorkspaceForm frm = ActiveMdiChild as DeviceWorkspaceForm;
                            if (frm != null)
                            {
                                frm.Close();
                                frm.Dispose();
                            }
                            tv.Nodes.Clear();
                            if (CSysMess.ProjectDt != null)
                                CSysMess.ProjectDt.Clear();
                            CSysMess.CurDevRow = null;

                            string key = CCommon.BuiltNewKey();
                            InitiDevice(key);
                        }
                        else
                        {
                            DeviceWorkspaceForm frm = ActiveMdiChild as DeviceWorkspaceForm;
                            if (frm != null)
                            {
                                frm.Close();
                                frm.Dispose();
                            }
                            // In this branch OpenDeviceForm is called with a null row, and it runs
                            // before the tree and ProjectDt are cleared.
                            OpenDeviceForm(null, ContextMenu);
                            tv.Nodes.Clear();
                            if (CSysMess.ProjectDt != null)
                                CSysMess.ProjectDt.Clear();
                            CSysMess.CurDevRow = null;
                        }
                    }
                }

                // The new transport is started with its send thread, offline and reconnect
                // handlers and timer handler. COM enables tm and USB enables tm_Broadcast right
                // away, while UDP and TCP attach the tm_Broadcast handler but do not enable the
                // timer here.
                switch (_connType)
                {
                    case ConnectionType.COM:
                        // Starting COM closes the USB send thread, and starting USB closes the
                        // serial one, so only one of the two runs.
                        UsbDataSend.SendThreadClose();
                        DataSend.SendThreadStart();
                        DataSend.SendThd.IsBackground = true;
                        DataSend.DevOffLine += new DataSend.OffLine(Broadcast_Event);
                        DataSend.DevReconnect += new DataSend.Reconnect(Broadcast_Event);
                        tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
                        tm.Enabled = true;
                        // Serial and USB hide the scan button, show firmware update, enable New
                        // and remove the tree's context menu.
                        btn_Scan.Visible = false;
                        ts_FirUpdate.Visible = btn_New.Enabled = true;
                        tv.ContextMenuStrip = null;
                        break;
                    case ConnectionType.USB:
                        DataSend.SendThreadClose();
                        UsbDataSend.SendThreadStart();
                        UsbDataSend.SendThd.IsBackground = true;
                        UsbDataSend.DevOffLine += new UsbDataSend.OffLine(Broadcast_Event);
                        UsbDataSend.DevReconnect += new UsbDataSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed += new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        tm_Broadcast.Enabled = true;
                        btn_Scan.Visible = false;
                        ts_FirUpdate.Visible = btn_New.Enabled = true;
                        tv.ContextMenuStrip = null;
                        break;
                    case ConnectionType.UDP:
                        UdpSend.SendThreadStart();
                        UdpSend.SendThd.IsBackground = true;
                        UdpSend.DevOffLine += new UdpSend.OffLine(Broadcast_Event);
                        UdpSend.DevReconnect += new UdpSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed += new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        // Network transports show the scan button and disable the camera, firmware
                        // update and New actions.
                        btn_Scan.Visible = true;
                        ts_Camera.Enabled = ts_FirUpdate.Visible = btn_New.Enabled = false;
                        break;
                    case ConnectionType.TCP:
                        TcpSend.SendThreadStart();
                        TcpSend.SendThd.IsBackground = true;
                        TcpSend.DevOffLine += new TcpSend.OffLine(Broadcast_Event);
                        TcpSend.DevReconnect += new TcpSend.Reconnect(Broadcast_Event);
                        tm_Broadcast.Elapsed += new System.Timers.ElapsedEventHandler(tm_Broadcast_Elapsed);
                        btn_Scan.Visible = true;
                        ts_Camera.Enabled = ts_FirUpdate.Visible = btn_New.Enabled = false;
                        break;
                    // WIFI starts no send thread and attaches no handlers.
                    case ConnectionType.WIFI:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_Connect_Click(object sender, EventArgs e)
        {
            // Only COM (PortType 0) requires a port name and a non-zero baud rate; if either is
            // missing, the port dialog must end with OK or the connect is abandoned.
            if (CSysMess.SystemSet.PortType == 0 && ((CSysMess.Port == null || CSysMess.Port == "") || CSysMess.BaudRate == 0))
            {
                DialogResult dr = DialogResult.None;
                using (FrmPortSelect Fps = new FrmPortSelect())
                {
                    dr = Fps.ShowDialog();
                }

                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // When already connected this does nothing. Otherwise the timers start and the
            // disconnect flag is cleared; for UDP or TCP a synthetic left double-click on the
            // selected tree node reuses the node handler to open that device.
            if (!CSysMess.Connected)
            {
                StartTimer();
                _isDisConect = false;
                if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType == 5)
                {
                    tv_NodeMouseDoubleClick(tv.SelectedNode, new TreeNodeMouseClickEventArgs(tv.SelectedNode, MouseButtons.Left, 2, 0, 0));
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_DisConnect_Click(object sender, EventArgs e)
        {
            // Disconnects only the current device, since offLineAll defaults to false.
            Offline();
        }

        /// <summary>
        /// Closes the current device's UDP or TCP link.
        /// </summary>
        private void CloseNetLink()
        {
            // Requires CSysMess.CurDevRow to be set with an ip column. For COM, USB or WIFI it
            // does nothing; otherwise only that one device's socket is closed, and the
            // transport-wide _udpConnState or _tcpConnState is set false.
            if (_connType == ConnectionType.UDP)
            {
                UdpSend.CloseUDP(CSysMess.CurDevRow["ip"].ToString());
                _udpConnState = false;
            }
            else if (_connType == ConnectionType.TCP)
            {
                TcpSend.CloseTCP(CSysMess.CurDevRow["ip"].ToString());
                _tcpConnState = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offLineAll"></param>
        private void Offline(bool offLineAll = false)
        {
            // Nothing happens unless a project with at least one row is loaded and a current
            // device is selected.
            if (CSysMess.ProjectDt != null && CSysMess.ProjectDt.Rows.Count != 0 && CSysMess.CurDevRow != null)
            {
                if (_connType == ConnectionType.COM || _connType == ConnectionType.USB)
                {
                    // set before the port closes: the tm timer reopens a closed port unless disconnected
                    _isDisConect = true;
                    // COM is closed only if its port is open, and USB only while
                    // CSysMess.Connected is true; only the USB path clears _usbConnState.
                    if (_connType == ConnectionType.COM && PortHelper.ComPort.IsOpen)
                    {
                        PortHelper.CloseComPort();
                    }
                    else if (CSysMess.Connected && _connType == ConnectionType.USB)
                    {
                        UsbDataSend.CloseUSB();
                        _usbConnState = false;
                    }

                    // The frame queues of every device are dropped, not only the current one's.
                    DataSend.DevFrameList.Clear();
                    DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                    dm.Online = false;
                    _isDisConect = true;
                    SetState(CSysMess.CurDevRow["guid"].ToString());
                }
                else
                {
                    // For network transports only the current device's link is closed; offLineAll
                    // then decides whether every row or just the current row is marked offline.
                    CloseNetLink();

                    DataSend.DevFrameList.Clear();
                    if (offLineAll)
                    {
                        // Every row with a DevMess is set offline and redrawn. Clearing the key
                        // sets inside the loop has the same effect as clearing them once, and this
                        // path leaves _isDisConect as it was.
                        DevMess dm = null;
                        for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
                        {
                            dm = CSysMess.ProjectDt.Rows[i]["mess"] as DevMess;
                            if (dm != null)
                            {
                                dm.Online = false;
                                SetState(CSysMess.ProjectDt.Rows[i]["guid"].ToString());
                            }
                            onlineTestKeys.Clear();
                            broadcastKeys.Clear();
                        }
                    }
                    else
                    {
                        // A current row without a DevMess only sets the disconnect flag and
                        // returns, leaving both key sets untouched.
                        DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                        if (dm == null)
                        {
                            _isDisConect = true;
                            return;
                        }
                        // The device leaves the online-test set and joins the broadcast set; its
                        // frame queue is cleared only when it was newly added to broadcastKeys.
                        if (onlineTestKeys.Contains(CSysMess.CurDevRow["guid"].ToString()))
                            onlineTestKeys.Remove(CSysMess.CurDevRow["guid"].ToString());
                        if (!broadcastKeys.Contains(CSysMess.CurDevRow["guid"].ToString()))
                        {
                            broadcastKeys.Add(CSysMess.CurDevRow["guid"].ToString());
                            if (DataSend.DevFrameList.ContainsKey(CSysMess.CurDevRow["guid"].ToString()))
                                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Clear();
                        }
                        dm.Online = false;
                        _isDisConect = true;
                        SetState(CSysMess.CurDevRow["guid"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainSingle_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // If ClearPro returns false, the close is cancelled and the form stays open. Otherwise
            // the COM port and the serial send thread are closed. An exception thrown before
            // e.Cancel is set is swallowed, and the close goes ahead.
            try
            {
                bool isClear = ClearPro();
                if (!isClear)
                {
                    e.Cancel = true;
                    return;
                }
                PortHelper.CloseComPort();
                DataSend.SendThreadClose();
                // When _edition is false the whole process exits with code 0 instead of only this
                // form closing.
                if (!_edition)
                    Environment.Exit(0);
            }
            catch
            { }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_DevModify_Click(object sender, EventArgs e)
        {
            // Edits the current device row in FrmRoute; only an OK result refreshes the open
            // workspace form, and only if one is active.
            using (FrmRoute frmRoute = new FrmRoute(CSysMess.CurDevRow))
            {
                if (frmRoute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DeviceWorkspaceForm frm = ActiveMdiChild as DeviceWorkspaceForm;
                    if (frm != null)
                        frm.RefreshForm();
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_Save_Click(object sender, EventArgs e)
        {
            // PcSave reports a cancelled dialog through isUserCannel, so a cancel shows neither
            // the success tip nor the failure tip.
            bool isUserCannel = false;
            bool b = PcSave(ref isUserCannel);
            if (isUserCannel)
            {
                return;
            }
            if (b)
            {
                // After a successful save, the project path is copied into the system settings and
                // persisted with CCommon.SaveSystemSet.
                CSysMess.SystemSet.SavePath = CSysMess.SavePath;
                CCommon.SaveSystemSet();
                AppCommon.ShowTips("M0024");
            }
            else
            {
                AppCommon.ShowTips("M0008");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="IsUserCancel"></param>
        /// <returns></returns>
        private bool PcSave(ref bool IsUserCancel)
        {
            // With no project loaded there is nothing to save; this is reported as a user cancel,
            // so ts_Save_Click shows no message.
            if (CSysMess.ProjectDt == null)
            {
                IsUserCancel = true;
                return false;
            }
            string path = CSysMess.SavePath;

            // A known save path is reused without asking; only a project without a path prompts
            // for a file name.
            if (path == null || path == "")
            {
                bool isSuccess = true;
                string AppPath = Application.StartupPath;
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    saveFileDialog1.Filter = "Pro files(*.Pro)|*.Pro";
                    saveFileDialog1.FilterIndex = 2;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.InitialDirectory = AppPath;
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // An OK with an empty file name shows tip M0025 and counts as a failure,
                        // not a cancel.
                        if (saveFileDialog1.FileName == "")
                        {
                            AppCommon.ShowTips("M0025");
                            IsUserCancel = false;
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        IsUserCancel = true;
                        isSuccess = false;
                    }

                    // path is read from the dialog even after a cancel, but isSuccess is then
                    // false and the method returns before path is used.
                    path = saveFileDialog1.FileName;
                }
                if (!isSuccess)
                    return false;
                // The window title gets the bare file name. For C:\proj\demo.v1.Pro, the last
                // segment is demo.v1.Pro, and splitting it on '.' keeps demo.
                string[] p = path.Split('\\', '/');
                string name = (p[p.Length - 1].Split('.'))[0];
                this.Text = AppCommon.GetText("C0010") + "  - " + name;
            }

            // AppCommon.PcSave does the actual write, and its result is returned with IsUserCancel
            // cleared.
            bool b = AppCommon.PcSave(path);
            IsUserCancel = false;
            return b;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_SaveAs_Click(object sender, EventArgs e)
        {
            // Always prompts for a file. Unlike PcSave, it changes neither the title,
            // CSysMess.SavePath nor the settings here, and a cancelled dialog shows no message.
            string path = CSysMess.SavePath;
            string AppPath = Application.StartupPath;
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Filter = "Pro files(*.Pro)|*.Pro";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.InitialDirectory = AppPath;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (saveFileDialog1.FileName != "")
                    {
                        path = saveFileDialog1.FileName;
                        bool isSuccess = AppCommon.PcSave(path);
                        if (isSuccess)
                            AppCommon.ShowTips("M0024");
                        else
                            AppCommon.ShowTips("M0008");
                    }
                    else
                        AppCommon.ShowTips("M0025");
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_Open_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening a project is refused with tip M0011 while connected.
                if (CSysMess.Connected)
                {
                    AppCommon.ShowTips("M0011");
                    return;
                }

                // The active transport's send thread is suspended while the dialog and the project
                // load run, then resumed by the switch below; for WIFI nothing is suspended or
                // resumed.
                switch (_connType)
                {
                    case ConnectionType.COM:
                        DataSend.SendThd.Suspend();
                        break;
                    case ConnectionType.USB:
                        UsbDataSend.SendThd.Suspend();
                        break;
                    case ConnectionType.UDP:
                        UdpSend.SendThd.Suspend();
                        break;
                    case ConnectionType.TCP:
                        TcpSend.SendThd.Suspend();
                        break;
                }

                string path = Application.StartupPath;
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.Filter = "Pro files(*.Pro)|*.Pro";
                    openFileDialog1.FilterIndex = 2;
                    openFileDialog1.RestoreDirectory = true;
                    openFileDialog1.InitialDirectory = path;

                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // ClearPro must succeed before the old project is replaced; when it does,
                        // all frame queues are dropped before loading.
                        bool isCloseOld = ClearPro();
                        if (isCloseOld)
                        {
                            DataSend.DevFrameList.Clear();
                            string ProPath = openFileDialog1.FileName;
                            bool r = OpenProSave(ProPath);
                            // A failed load falls back to one fresh device under a new key. A
                            // successful load enables the camera button only when the current
                            // device has CameraStatusRead.
                            if (!r)
                            {
                                string key = CCommon.BuiltNewKey();
                                InitiDevice(key);
                            }
                            else
                            {
                                DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                                ts_Camera.Enabled = dm.CameraStatusRead != null ? true : false;
                            }
                        }
                    }
                }

                switch (_connType)
                {
                    case ConnectionType.COM:
                        DataSend.SendThd.Resume();
                        break;
                    case ConnectionType.USB:
                        UsbDataSend.SendThd.Resume();
                        break;
                    case ConnectionType.UDP:
                        UdpSend.SendThd.Resume();
                        break;
                    case ConnectionType.TCP:
                        TcpSend.SendThd.Resume();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the resume switch above is
                // skipped.
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool OpenProSave(string path)
        {
            // A missing file returns false without a tip; ts_Open_Click then treats it like any
            // failed load.
            if (!File.Exists(path))
                return false;
            try
            {
                byte[] datas = null;
                // The whole file is read in one call and deserialized by ObjHelper; content that
                // is not a SysPreset fails the cast and ends in the catch below.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    datas = new byte[fs.Length];
                    fs.Read(datas, 0, (int)fs.Length);
                }
                object obj = ObjHelper.DeserializeObject(datas);
                SysPreset CurPreset = (SysPreset)obj;
                // Only presets with ProMode 0 are accepted; any other mode shows M0012 and is
                // rejected.
                if (CurPreset.ProMode != 0)
                {
                    AppCommon.ShowTips("M0012");
                    return false;
                }
                else
                {
                    // After ResolvePcSave, the ProjectDt rows are walked in ascending xh order.
                    // Each row gets a tree node and its equipment form, and CurDevRow ends on the
                    // row with the highest xh.
                    AppCommon.ResolvePcSave(CurPreset);
                    DataView view = new DataView(CSysMess.ProjectDt);
                    view.Sort = "xh";
                    foreach (DataRowView dr in view)
                    {
                        InitiTree(dr.Row);
                        AppCommon.InilitiEqForm(dr.Row);
                        CSysMess.CurDevRow = dr.Row;
                    }

                    SetStatus();

                    SetEnable(true);

                    // The project is marked saved with this path, so a later Save in PcSave writes
                    // back here without prompting.
                    CSysMess.Saved = true;
                    CSysMess.SavePath = path;

                    //配置文件
                    CSysMess.SystemSet.SavePath = path;
                    CCommon.SaveSystemSet();
                    string[] p = path.Split('\\', '/');
                    string name = (p[p.Length - 1].Split('.'))[0];
                    this.Text = AppCommon.GetText("C0010") + " - " + name;

                    // If OpenDeviceForm reports true, loading is done. Otherwise a workspace form
                    // is built by hand for the current row, and the toolbar and menu stay disabled
                    // until its FrmLoadComplated event turns them back on.
                    if (OpenDeviceForm(CSysMess.CurDevRow, ContextMenu)) return true;
                    Tsp.Enabled = menu.Enabled = false;
                    DeviceWorkspaceForm form003 = ActiveMdiChild as DeviceWorkspaceForm;
                    if (form003 != null)
                    {
                        form003.Close();
                        form003.Dispose();
                    }

                    DeviceWorkspaceForm Frm001 = new DeviceWorkspaceForm();
                    Frm001.FrmLoadComplated += new EventHandler((object sender, EventArgs e) => { Tsp.Enabled = menu.Enabled = true; });
                    // The hand-built form disposes itself when closed and then forces a garbage
                    // collection.
                    Frm001.FormClosed += new FormClosedEventHandler((object sender, FormClosedEventArgs e) => { Frm001.Dispose(); GC.Collect(); });
                    Frm001.DevRow = CSysMess.CurDevRow;
                    Frm001.MdiParent = this;
                    Frm001.BringToFront();
                    Frm001.Location = new Point(0, 0);

                    Frm001.CMenu = ContextMenu;
                    Frm001.Show();
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading, deserializing or rebuilding shows M0013, is logged
                // and returns false; by then part of the project may already be loaded.
                AppCommon.ShowTips("M0013");
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Connect_Click(object sender, EventArgs e)
        {
            // Unlike ts_Connect_Click, the port and baud check applies to every port type, so
            // network types also need both set or a dialog confirmed with OK.
            if ((CSysMess.Port == null || CSysMess.Port == "") || CSysMess.BaudRate == 0)
            {
                DialogResult dr = DialogResult.None;
                using (FrmPortSelect Fps = new FrmPortSelect())
                {
                    dr = Fps.ShowDialog();
                }

                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // The button toggles: it connects when disconnected and otherwise closes the current
            // device's link.
            if (!CSysMess.Connected)//打开
            {
                StartTimer();
                _isDisConect = false;
                if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType == 5)
                {
                    tv_NodeMouseDoubleClick(tv.SelectedNode, new TreeNodeMouseClickEventArgs(tv.SelectedNode, MouseButtons.Left, 2, 0, 0));
                }
            }
            else//关闭
            {
                // COM is closed only when its port is open, and USB only while connected. Every
                // other case, including a COM port that is already closed, goes to CloseNetLink,
                // which does nothing for COM or USB.
                if (_connType == ConnectionType.COM && PortHelper.ComPort.IsOpen)
                {
                    PortHelper.CloseComPort();
                }
                else if (_connType == ConnectionType.USB && CSysMess.Connected)
                {
                    UsbDataSend.CloseUSB();
                }
                else
                {
                    CloseNetLink();
                }

                DataSend.DevFrameList.Clear();
                // _isDisConect is set whether or not the current row has a DevMess; only a present
                // DevMess is marked offline and redrawn.
                DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                _isDisConect = true;
                if (dm != null)
                {
                    dm.Online = false;
                    SetState(CSysMess.CurDevRow["guid"].ToString());
                }
                // For network types the device is removed from both key sets, unlike Offline,
                // which moves it into broadcastKeys.
                if (_connType == ConnectionType.UDP || _connType == ConnectionType.TCP)
                {
                    if (onlineTestKeys.Contains(CSysMess.CurDevRow["guid"].ToString()))
                        onlineTestKeys.Remove(CSysMess.CurDevRow["guid"].ToString());
                    if (broadcastKeys.Contains(CSysMess.CurDevRow["guid"].ToString()))
                        broadcastKeys.Remove(CSysMess.CurDevRow["guid"].ToString());
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dr"></param>
        public void InitiTree(DataRow dr)
        {
            // Forwards to the serial-style addDevToTree, which keeps the row's stored xh.
            addDevToTree(dr);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="netDev"></param>
        public void InitiTree(DataRow dr, NetDev netDev)
        {
            // Forwards to the network addDevToTree, which also renumbers the row's xh from its
            // tree position.
            addDevToTree(dr, netDev);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dr"></param>
        public void addDevToTree(DataRow dr)
        {
            // Nodes are keyed by the row's guid, so a second call for the same row updates the
            // existing node's text and image instead of adding a duplicate.
            DevMess dm = dr["mess"] as DevMess;
            bool isAdd = false;
            TreeNode node;
            if (tv.Nodes.ContainsKey(dr["guid"].ToString()))
            {
                node = tv.Nodes[dr["guid"].ToString()];
                isAdd = false;
            }
            else
            {
                node = new TreeNode();
                isAdd = true;
            }
            node.Name = dr["guid"].ToString();
            char[] Dev_name = dm.DevName.DevName;
            string factoryName = dr["unit"].ToString();
            // factoryname replaces unit only when it is neither DBNull nor empty. For example, xh
            // 3, devname D, unit U and an empty factoryname give the text <3> D - U.
            if (dr["factoryname"] is DBNull == false && dr["factoryname"] != null && dr["factoryname"].ToString() != "")
                factoryName = dr["factoryname"].ToString();
            node.Text = "<" + dr["xh"] + "> " + dr["devname"] + " - " + factoryName;

            // Image 1 marks an online device and image 0 an offline one; this overload needs a
            // DevMess in the row, since dm is dereferenced without a check.
            int imageIndex = dm.Online ? 1 : 0;
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            // Rows added here set a 25-pixel item height and the network overload sets 37, so the
            // most recent call sets the height for the whole tree.
            tv.ItemHeight = 25;
            if (isAdd)
                tv.Nodes.Add(node);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="netDev"></param>
        public void addDevToTree(DataRow dr, NetDev netDev)
        {
            DevMess dm = dr["mess"] as DevMess;
            bool isAdd = false;
            TreeNode node;
            if (tv.Nodes.ContainsKey(dr["guid"].ToString()))
            {
                node = tv.Nodes[dr["guid"].ToString()];
                isAdd = false;
            }
            else
            {
                node = new TreeNode();
                isAdd = true;
            }
            node.Name = dr["guid"].ToString();
            string factoryName = dr["unit"].ToString();
            if (dr["factoryname"] is DBNull == false && dr["factoryname"] != null && dr["factoryname"].ToString() != "")
                factoryName = dr["factoryname"].ToString();
            // xh is taken from tree position and written back to the row. A new node gets Count+1,
            // so with two nodes present it becomes 3, while an existing node at Index 0 gets 1.
            int xh = isAdd ? tv.Nodes.Count + 1 : node.Index + 1;
            dr["xh"] = xh;
            string profac = dr["devname"] + " - " + factoryName;
            // When devname and factoryName are both empty, the name part is dropped, giving text
            // such as <3> -|- followed by MAC(IP).
            if ((dr["devname"] + factoryName).Length == 0)
                profac = "";
            node.Text = "<" + xh + "> " + profac + "-|-" + netDev.MAC + "(" + netDev.IP + ")";

            // A row without a DevMess is shown as offline instead of failing.
            int imageIndex = dm == null ? 0 : (dm.Online ? 1 : 0);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;

            // The NetDev stays on the node's Tag, and a 37-pixel item height gives room for the
            // longer name, MAC and IP text.
            node.Tag = netDev;
            tv.ItemHeight = 37;
            if (isAdd)
                tv.Nodes.Add(node);
        }

        #endregion
    }
}
