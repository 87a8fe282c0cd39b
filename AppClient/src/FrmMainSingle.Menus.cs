/*
 * Handles the main window's device tree, menus and background timers for finding and keeping
 * contact with devices. A click on the tree resolves a project row by guid, stores it in
 * CSysMess.CurDevRow and opens or retargets the one DeviceWorkspaceForm MDI child. Three
 * System.Timers timers share that row and broadcastKeys: tm and tm_Broadcast send broadcast frames
 * until the device reports online, and tm_OnlineTest queues heartbeat frames into
 * DataSend.DevFrameList. When a broadcast reply arrives, InitiEvents rebuilds the device on the UI
 * thread and requests its preset info. The flags _isRead, _isUpdate and _isDisConect pause the
 * timers and the context menu. Other menu handlers export and import device settings as serialized
 * .Dev files.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Linq;

using AppHelper;
using AppControl;
using DevOperate;
using FirmwareUpdate;
namespace AppClient
{
    public partial class FrmMainSingle : Win8Base
    {
        /// <summary>
        /// 左键点击设备名称菜单 
        /// </summary>
        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click does not select a TreeView node by default, so selecting it here makes
            // SelectedNode match the clicked node for both buttons.
            tv.SelectedNode = e.Node;
            TreeNode selectNode = e.Node;

            if (e.Button == MouseButtons.Left)
            {

                // The tree is disabled while the click is handled so a second click cannot start
                // another pass, and each early return below re-enables it first.
                this.tv.Enabled = false;
                string guid = string.Empty;
                // A child node resolves to its parent's guid. Clicking a root or any of its
                // children therefore selects the same project row.
                if (selectNode.Parent == null)
                    guid = selectNode.Name;
                else
                    guid = selectNode.Parent.Name;
                // The row is found by guid, and an unknown guid ends the click with the tree
                // re-enabled.
                DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + guid + "'");
                if (drs == null || drs.Length == 0) { this.tv.Enabled = true; return; }

                DevMess dvMes = drs[0]["mess"] as DevMess;
                // A row without a DevMess counts as offline.
                bool hasConnect = dvMes == null ? false : (dvMes.Online ? true : false);

                string btnText = "";
                // The tooltip key follows the state, so an online device offers disconnect. Its
                // text is read from TextDt for this form, and drs[0] assumes that entry exists.
                string btnSelCommand = hasConnect ? "ts_DisConnect" : "ts_Connect";

                DataRow[] _dr_ = CSysMess.TextDt.Select("frm='FrmMainSingle' and cname='" + btnSelCommand + "'");
                btnText = _dr_[0]["ctext"].ToString();


                btn_Connect.ToolTipText = btnText;
                btn_Connect.Image = hasConnect ? img.Images["Online.png"] : img.Images["Offline.png"];

                // CurDevRow is set before OpenDeviceForm and the MDI loop, because the later calls
                // read it.
                CSysMess.CurDevRow = drs[0];
                // A network device node that has no DevMess yet stops here without opening a
                // workspace.
                if (e.Node.Tag is NetDev)
                {
                    if ((drs[0]["mess"] as DevOperate.DevMess) == null)
                    {
                        this.tv.Enabled = true; return;
                    }
                }


                // When OpenDeviceForm returns true it has handled the click itself, and the shared
                // workspace logic below is skipped.
                if (OpenDeviceForm(drs[0], ContextMenu)) { this.tv.Enabled = true; return; }
                bool isExist = false;
                // Only the first MDI child is looked at, because the loop ends with break. The
                // cast assumes every MDI child is a DeviceWorkspaceForm.
                foreach (Form item in this.MdiChildren)
                {
                    DeviceWorkspaceForm frm = (DeviceWorkspaceForm)item;
                    isExist = true;
                    item.Activate();
                    // When the workspace shows a row whose guid differs from the clicked node's
                    // name, it gets the new row. The open-form registry is cleared before it is
                    // rebuilt for that row, and then the state and mode form are refreshed.
                    if (frm.DevRow["guid"].ToString() != selectNode.Name)
                    {
                        frm.DevRow = CSysMess.CurDevRow;
                        AppCommon.OpenForm.Clear();
                        AppCommon.InilitiEqForm(CSysMess.CurDevRow);
                        SetState(CSysMess.CurDevRow["guid"].ToString());
                        RefrshModeFrm();
                    }

                    break;
                }

                // A new workspace is created only when none exists and a root node was clicked.
                if (!isExist && selectNode.Parent == null)
                {
                    // A click left of the node's text bounds, such as on the expand glyph, only
                    // expands or collapses the node and opens no form.
                    if (e.X < e.Node.Bounds.X)
                    {
                        this.tv.Enabled = true; return;
                    }
                    // The toolbar and menu stay disabled until the workspace raises
                    // FrmLoadComplated, so no command runs while it is loading.
                    Tsp.Enabled = menu.Enabled = false;

                    DeviceWorkspaceForm Frm001 = new DeviceWorkspaceForm();
                    Frm001.FrmLoadComplated += delegate (object sender1, EventArgs e1)
                    {
                        Tsp.Enabled = menu.Enabled = true;
                    };
                    // On close the workspace is disposed and a collection is forced.
                    Frm001.FormClosed += delegate (object sender1, FormClosedEventArgs e1)
                    {
                        Frm001.Dispose();
                        GC.Collect();
                    };
                    // DevRow, MdiParent and CMenu are set before Show, which raises the form's
                    // Load.
                    Frm001.DevRow = CSysMess.CurDevRow;
                    Frm001.MdiParent = this;
                    Frm001.BringToFront();
                    Frm001.CMenu = ContextMenu;
                    Frm001.Location = new System.Drawing.Point(0, 0);
                    Frm001.Show();
                }
                this.tv.Enabled = true;

            }
            else if (e.Button == MouseButtons.Right)
            {
                // For any other port type, a right-click shows no device context menu.
                if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType == 5)//是否网络通信
                {
                    tv.SelectedNode = e.Node;
                    ContextDev.Show(this.tv, e.X, e.Y);

                }
            }

        }


        /// <summary>
        /// 双击选择设备节点
        /// </summary>
        private void tv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // On a double-click the row is resolved the same way as on a single click, then stored
            // as CurDevRow before SetStatus runs.
            System.Windows.Forms.TreeNode selectNode = e.Node;
            if (selectNode == null) return;
            string guid = string.Empty;
            if (selectNode.Parent == null)
                guid = selectNode.Name;
            else
                guid = selectNode.Parent.Name;
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + guid + "'");
            if (drs == null || drs.Length == 0) return;
            CSysMess.CurDevRow = drs[0];
            SetStatus();

            if (e.Node.Tag is NetDev)
            {
                // The TCP connection goes to the node's NetDev IP and port. If it fails, tip M0080
                // is shown and nothing is broadcast.
                if (!TcpSend.ConnectTCP((e.Node.Tag as NetDev).IP, Convert.ToInt32((e.Node.Tag as NetDev).PortNo)))
                {
                    AppCommon.ShowTips("M0080"); return;
                }

                // An unnamed factory or a missing DevMess gets one immediate broadcast. A known
                // device that is offline is instead handed to tm_Broadcast for repeated
                // broadcasts, and an online one gets nothing.
                if (drs[0]["factoryname"].ToString() == "" || (CSysMess.CurDevRow["mess"] as DevOperate.DevMess) == null)
                {
                    DevOperate.FrameBuild.Broadcast(guid, true);
                }
                else
                {

                    if (!(CSysMess.CurDevRow["mess"] as DevOperate.DevMess).Online)
                    {
                        // _isDisConect must be cleared, or tm_Broadcast_Elapsed returns at once on
                        // every tick.
                        _isDisConect = false;
                        // The Contains check keeps each guid in broadcastKeys once, so it is
                        // broadcast once per tick.
                        if (!broadcastKeys.Contains(guid)) broadcastKeys.Add(guid);
                        tm_Broadcast.Enabled = true;
                        // AutoReset true makes the timer fire again after every interval instead
                        // of only once.
                        tm_Broadcast.AutoReset = true;
                    }

                }

            }

        }



        /// <summary>
        /// 桌面快捷方式-退出菜单
        /// </summary>
        private void ts_Quit_Click(object sender, System.EventArgs e)
        {
            // Environment.Exit ends the process at once with code 0, without the normal
            // form-closing sequence.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 系统选项菜单
        /// </summary>
        private void ts_Options_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (FrmOptions frm = new FrmOptions())
            {
                frm.ShowDialog();

            }
        }
        /// <summary>
        /// 设备搜索菜单
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            // A manual broadcast needs complete port settings and an open serial port, and tip
            // M0014 is shown when the port is closed.
            if (!CheckPortSelected()) return;
            if (!PortHelper.ComPort.IsOpen)
            {
                AppCommon.ShowTips("M0014"); return;
            }
            // The model is parsed from addr1 as uint and the address from addr as ushort. A value
            // such as "70000" is above the ushort maximum of 65535 and makes ushort.Parse throw.
            uint iModel = uint.Parse(CSysMess.CurDevRow["addr1"].ToString());
            ushort iAddres = ushort.Parse(CSysMess.CurDevRow["addr"].ToString());
            DevOperate.FrameBuild.Broadcast(CSysMess.CurDevRow, iModel, iAddres);

        }

        /// <summary>
        /// 工具栏
        /// </summary>
        private void ts_Toobar_Click(object sender, System.EventArgs e)
        {
            // Each toggle flips visibility and keeps the menu item's Checked mark in step with it.
            if (Tsp.Visible)
            {
                Tsp.Visible = false;
                ts_Toobar.Checked = false;

            }
            else
            {
                Tsp.Visible = true;
                ts_Toobar.Checked = true;
            }
        }



        /// <summary>
        /// 状态栏
        /// </summary>
        private void ts_StatusBar_Click(object sender, System.EventArgs e)
        {
            if (Status.Visible)
            {
                Status.Visible = false;
                ts_StatusBar.Checked = false;
            }
            else
            {
                Status.Visible = true;
                ts_StatusBar.Checked = true;
            }
        }
        /// <summary>
        /// 设备树
        /// </summary>
        private void ts_DeviceTree_Click(object sender, System.EventArgs e)
        {
            if (pnl_tv.Visible)
            {
                pnl_tv.Visible = false;
                ts_DeviceTree.Checked = false;
            }
            else
            {
                pnl_tv.Visible = true;
                ts_DeviceTree.Checked = true;
            }

        }

        /// <summary>
        /// 软件关于菜单
        /// </summary>
        private void btn_About_Click(object sender, EventArgs e)
        {
            using (FrmAbout frm = new FrmAbout())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 判断串口通信参数是否选择完整
        /// </summary>
        private bool CheckPortSelected()
        {

            // A null or empty port name, or a zero baud rate, counts as incomplete and shows tip
            // M0015.
            if (CSysMess.Port == null || CSysMess.Port == "" || CSysMess.BaudRate == 0)
            {
                AppCommon.ShowTips("M0015");
                return false;
            }
            else
                return true;

        }



        #region 操作模式菜单与右键菜单





        /// <summary>
        /// 初始化模式对应界面
        /// </summary>
        private void RefrshModeFrm()
        {
            // With no active MDI child nothing is refreshed, and the cast assumes the child is a
            // DeviceWorkspaceForm.
            if (ActiveMdiChild == null) return;
            DeviceWorkspaceForm frm = (ActiveMdiChild as DeviceWorkspaceForm);

            // InitiForm runs before RefreshForm, so the refresh works on the freshly initialised
            // form.
            frm.InitiForm();
            frm.RefreshForm();
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;

            char[] _devName = _mess == null ? null : _mess.DevName.DevName;
            DataRow drCur = CSysMess.CurDevRow;
            string unitName = drCur["unit"].ToString();

            // A non-empty factoryname replaces the unit column in the label.
            if (!(drCur["factoryname"] is DBNull) && drCur["factoryname"] != null
                && drCur["factoryname"].ToString() != "")
                unitName = drCur["factoryname"].ToString();

            // For example, xh "3", devname "Amp" and unit "Hall" give "<3> Amp - Hall".
            string DCText = "<" + CSysMess.CurDevRow["xh"] + "> " + CSysMess.CurDevRow["devname"] + " - " + unitName;

            // The node is found by the guid key. A network device uses its 1-based tree position
            // instead of xh and adds MAC and IP, so the third root gives "<3> Amp - Hall-|-"
            // followed by MAC and "(IP)". When devname and unit are both empty, the name part is
            // blank.
            if (this.tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].Tag is DevOperate.NetDev)
            {
                DevOperate.NetDev dev = this.tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].Tag as DevOperate.NetDev;
                int index = tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].Index + 1;
                string msg = CSysMess.CurDevRow["devname"] + " - " + unitName;
                if ((CSysMess.CurDevRow["devname"] + unitName).Length == 0) msg = "";
                DCText = "<" + index + "> " + msg + "-|-" + dev.MAC + "(" + dev.IP + ")";
            }
            this.tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].Text = DCText;
            // The communication-parameter menu is enabled only while the device is online.
            this.ts_ComParaSet.Enabled = (_mess != null && _mess.Online) ? true : false;
        }

        /// <summary>
        /// 输入按键控制菜单
        /// </summary>
        private void cm_InputMode_Click(object sender, EventArgs e)
        {
            using (FrmInputMode frm = new FrmInputMode())
            {
                frm.DevRow = CSysMess.CurDevRow;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 导出设备设置
        /// </summary>
        private void cm_Export_Click(object sender, EventArgs e)
        {
            // The preset is built from the workspace row before the dialog opens. FileMode.Create
            // overwrites an existing file, and a failure is only logged with no tip.
            if (ActiveMdiChild == null) return;
            DeviceWorkspaceForm frm = (ActiveMdiChild as DeviceWorkspaceForm);
            if (frm.DevRow == null) return;
            DevPreset _dev = AppCommon.BuildDevSet(frm.DevRow);
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Dev files(*.Dev)|*.Dev";
                saveFileDialog.FilterIndex = 2;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {

                    // An empty file name shows tip M0025 instead of writing.
                    if (saveFileDialog.FileName != "")
                    {
                        try
                        {
                            //序列化对象
                            byte[] datatmp;
                            datatmp = ObjHelper.SerializeObject(_dev);
                            using (FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create))
                            {
                                fs.Write(datatmp, 0, datatmp.Length);
                                fs.Flush();
                            }
                            AppCommon.ShowTips("M0016");
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                        }
                    }
                    else
                        AppCommon.ShowTips("M0025");

                }
            }
        }
        /// <summary>
        /// 导入设备设置
        /// </summary>
        private void cm_Import_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            DeviceWorkspaceForm frm = (ActiveMdiChild as DeviceWorkspaceForm);
            if (frm.DevRow == null) return;
            DevMess _mess = frm.DevRow["mess"] as DevMess;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Dev files(*.Dev)|*.Dev";
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    try
                    {
                        //反序列化对象
                        byte[] data = null;
                        // The whole file is read into one buffer sized to the file length, then
                        // deserialized, cast to DevPreset and turned into a row by ResolveRow.
                        using (FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                        {
                            data = new byte[fs.Length];
                            fs.Read(data, 0, (int)fs.Length);
                        }

                        object obj = ObjHelper.DeserializeObject(data);
                        DevPreset _preset = (DevPreset)obj;
                        DataRow dr = AppCommon.ResolveRow(_preset);
                        // Settings are applied only when the file's proid matches the current
                        // device, and a mismatch shows tip M0017.
                        if (dr["proid"].ToString() == frm.DevRow["proid"].ToString())
                        {
                            // The copy below can replace the "mess" column with the imported
                            // object. BaseMode, DevInf and the online flag are therefore saved
                            // first and written back onto the new DevMess afterwards.
                            BaseMode _bm = _mess.BaseMode;
                            ProDevInf _proInf = _mess.DevInf;
                            bool _online = _mess.Online;
                            // The identity columns guid, addr, xh and cpuid keep their current
                            // values. Columns that the imported table lacks are skipped as well.
                            string[] strColArry = new string[] { "guid", "addr", "xh", "cpuid" };
                            foreach (DataColumn col in frm.DevRow.Table.Columns)
                            {
                                if (!dr.Table.Columns.Contains(col.ColumnName))
                                    continue;
                                if (Array.IndexOf(strColArry, col.ColumnName) >= 0)
                                    continue;
                                frm.DevRow[col] = dr[col];
                            }

                            DevMess _mess1 = frm.DevRow["mess"] as DevMess;
                            _mess1.DevInf = _proInf;
                            _mess1.BaseMode = _bm;
                            _mess1.Online = _online;

                            RefrshModeFrm();
                        }
                        else
                            AppCommon.ShowTips("M0017");
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading, deserializing, casting or copying shows tip
                        // M0013 and is logged.
                        AppCommon.ShowTips("M0013");
                        LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                    }
                }
            }
        }



        /// <summary>
        /// 参数复制菜单
        /// </summary>
        private void cm_ChannelCopy_Click(object sender, EventArgs e)
        {
            // After the copy dialog closes, the active workspace is refreshed whatever the dialog
            // result was.
            using (FrmChannelCopyA frm = new FrmChannelCopyA())
            {
                frm.DevRow = CSysMess.CurDevRow;
                frm.ShowDialog();
            }
            DeviceWorkspaceForm frm001 = ActiveMdiChild as DeviceWorkspaceForm;

            if (frm001 != null) frm001.RefreshForm();


        }

        /// <summary>
        /// 存储菜单
        /// </summary>
        private void cm_StoreMemory_Click(object sender, EventArgs e)
        {
            // Leaving through the offline return inside the using block still disposes the dialog,
            // and the offline case shows tip M0075.
            using (FrmAarhive frm = new FrmAarhive())
            {
                var dev = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
                if (!dev.Online)
                {
                    AppCommon.ShowTips("M0075"); return;
                }
                frm.DevRow = CSysMess.CurDevRow;
                // Only an OK result refreshes the mode form.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    RefrshModeFrm();
                }
            }

        }
        /// <summary>
        /// 右键菜单>>设备菜单弹出前状态
        /// </summary>
        private void tm_Device_DropDownOpened(object sender, EventArgs e)
        {
            if (CSysMess.CurDevRow == null) return;
            DevMess _devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (_devMess == null) return;

            // The input-mode menu item is shown only when the device has at least one input mode.
            if (_devMess.InputModeList.Keys.Count == 0)
            {
                ts_InputMode.Visible = false;
            }
            else
            {
                ts_InputMode.Visible = true;
            }

        }

        /// <summary>
        /// 右键菜单>>弹出前状态
        /// </summary>
        private void CMenu_Opening(object sender, CancelEventArgs e)
        {
            // While _isRead is set the menu is cancelled, but the rest of the handler still
            // updates its items.
            if (_isRead) e.Cancel = true;

            Control sourceCtl = ContextMenu.SourceControl;
            // A row that has been removed from its table or deleted is left alone before any of
            // its fields are read.
            if (CSysMess.CurDevRow.RowState == DataRowState.Detached || CSysMess.CurDevRow.RowState == DataRowState.Deleted) return;
            AppCommon.CheckCMenu(ContextMenu, CSysMess.CurDevRow);

            DevMess _devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (_devMess == null) return;
            // The separator line1 is shown or hidden together with cm_InputMode, so no separator
            // is left on its own.
            if (_devMess.InputModeList.Keys.Count == 0)
            {
                ContextMenu.Items["cm_InputMode"].Visible = false;
                ContextMenu.Items["line1"].Visible = false;
            }
            else
            {
                ContextMenu.Items["cm_InputMode"].Visible = true;
                ContextMenu.Items["line1"].Visible = true;
            }

        }


        /// <summary>
        /// The state is set for the key first, then the retry timer for the connection type is
        /// restarted. COM uses tm, USB clears _usbConnState so tm_Broadcast reconnects, UDP and TCP
        /// clear their flag and queue the key, and WIFI does nothing.
        /// </summary>
        private void Broadcast_Event(string key)
        {
            SetState(key);
            switch (_connType)
            {
                case ConnectionType.COM:
                    this.tm.Enabled = true;
                    break;
                case ConnectionType.USB:
                    this._usbConnState = false;
                    tm_Broadcast.Enabled = true; tm_Broadcast.AutoReset = true;
                    break;
                case ConnectionType.UDP:
                    this._udpConnState = false;
                    if (!broadcastKeys.Contains(key)) broadcastKeys.Add(key);
                    tm_Broadcast.Enabled = true; tm_Broadcast.AutoReset = true;
                    break;

                case ConnectionType.TCP:

                    this._tcpConnState = false;
                    if (!broadcastKeys.Contains(key)) broadcastKeys.Add(key);
                    tm_Broadcast.Enabled = true; tm_Broadcast.AutoReset = true;
                    break;

                case ConnectionType.WIFI:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// USB使用广播计时器
        /// </summary>
        private void tm_Broadcast_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A disconnect the user asked for stops all broadcasting until _isDisConect is cleared
            // again.
            if (_isDisConect)
                return;
            if (CSysMess.CurDevRow == null) return;
            // Port type 2 first tries to reconnect USB. Success disables the timer, but the rest
            // of this tick still runs.
            if (CSysMess.SystemSet.PortType == 2 && !_usbConnState)
            {
                _usbConnState = UsbDataSend.USBConect();
                if (_usbConnState) tm_Broadcast.Enabled = false;
            }
            if (CSysMess.SystemSet.PortType == 0 || CSysMess.SystemSet.PortType == 2)
            {
                // Broadcasts use the first project row's guid, while the stop condition checks
                // CurDevRow's online flag.
                DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
                if (_mess.Online)
                {
                    tm_Broadcast.Enabled = false;
                }
                else
                {
                    string key = CSysMess.ProjectDt.Rows[0]["guid"].ToString();
                    DevOperate.FrameBuild.Broadcast(key, true);
                }

            }
            else if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType == 5)
            {
                // Because && binds tighter than ||, a key counts as busy when _tempDic has entries
                // or the key's own queue is non-empty. A busy key is skipped only if its row is
                // missing or online, and every other key is broadcast. Keys are never removed
                // here, so the timer stops only when the list is empty.
                foreach (string key in broadcastKeys)
                {
                    if (_tempDic.Count > 0 || DevOperate.DataSend.DevFrameList.ContainsKey(key) && DevOperate.DataSend.DevFrameList[key].Count > 0)
                    {
                        var drs = CSysMess.ProjectDt.Select("guid='" + key + "'");
                        if (drs == null || drs.Length == 0)
                        {
                            continue;
                        }
                        DevMess dev = drs[0]["mess"] as DevMess;
                        if (dev != null && dev.Online)
                        {
                            continue;
                        }
                    }

                    DevOperate.FrameBuild.Broadcast(key, true);
                }
                if (broadcastKeys.Count == 0) tm_Broadcast.Enabled = false;

            }
        }

        /// <summary>
        /// 检测设备状态控制广播帧
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The timer does nothing during a firmware update, a read, or a disconnect the
                // user asked for.
                if (_isUpdate) return;
                if (_isRead) return;
                if (_isDisConect) return;
                if (CSysMess.SystemSet.PortType.Equals(0) || CSysMess.SystemSet.PortType.Equals(2))
                {
                    bool _connection = PortHelper.ComPort.IsOpen;
                    if (_connection == false)
                    {
                        // A closed port is reopened with 8 data bits, but only when the configured
                        // name is among the ports present now.
                        var portNames = SerialPort.GetPortNames();
                        if (Array.IndexOf(portNames, CSysMess.Port) >= 0)
                        {
                            _connection = PortHelper.OpenComPort(CSysMess.Port, CSysMess.BaudRate, 8);
                        }

                    }
                    if (_connection)
                    {
                        DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
                        // Once online the timer turns itself off. Until then each tick broadcasts
                        // the first project row's guid.
                        if (_mess.Online)//如果已经连接则关闭计时器
                        {
                            tm.Enabled = false;
                            return;
                        }
                        string key = CSysMess.ProjectDt.Rows[0]["guid"].ToString();
                        DevOperate.FrameBuild.Broadcast(key, true);
                    }
                }

                else if (CSysMess.SystemSet.PortType.Equals(3) || CSysMess.SystemSet.PortType.Equals(5))
                {
                    // Each key is broadcast only when _tempDic is empty and the key's frame queue
                    // is empty, so retries never jump ahead of pending frames.
                    foreach (string key in broadcastKeys)
                    {
                        if (_tempDic.Count > 0 || DevOperate.DataSend.DevFrameList[key].Count > 0)
                        {
                        }
                        else
                            DevOperate.FrameBuild.Broadcast(key, true);
                    }
                    if (broadcastKeys.Count == 0) tm.Enabled = false;

                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and the tick ends, and the timer keeps its enabled state.
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }



        /// <summary>
        /// 设备心跳包
        /// </summary>
        private void tm_OnlineTest_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // For serial and USB, an offline device re-enables the matching retry timer
                // instead of sending a heartbeat.
                if (_connType == ConnectionType.COM || _connType == ConnectionType.USB)
                {
                    if (CSysMess.CurDevRow == null || CSysMess.CurDevRow["mess"] as DevMess == null) return;
                    DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;

                    if (!_mess.Online)
                    {
                        switch (_connType)
                        {
                            case ConnectionType.COM:
                                if (!tm.Enabled)
                                {
                                    tm.Enabled = true;
                                }
                                break;
                            case ConnectionType.USB:
                                if (!tm_Broadcast.Enabled)
                                {
                                    tm_Broadcast.Enabled = true;
                                }
                                break;
                            default:
                                break;
                        }
                        return;
                    }

                    string key = CSysMess.CurDevRow["guid"].ToString();
                    // A heartbeat is queued only when the queue is empty, so heartbeats never pile
                    // up behind other frames. The Enqueue below indexes DevFrameList directly, so
                    // that queue must already exist.
                    if (DevOperate.DataSend.DevFrameList.ContainsKey(key) && DevOperate.DataSend.DevFrameList[key].Count > 0) return;
                    DevOperate.DataFrame _df = DevOperate.FrameBuild.OnlineTest(CSysMess.CurDevRow);
                    DevOperate.DataSend.DevFrameList[key].Enqueue(_df);
                }
                else if (_connType == ConnectionType.UDP || _connType == ConnectionType.TCP)
                {
                    // UDP and TCP do nothing unless onlineTestKeys has entries and ProjectDt has
                    // rows.
                    if (!(onlineTestKeys.Count != 0 && CSysMess.ProjectDt != null) || CSysMess.ProjectDt.Rows.Count == 0) return;
                    foreach (DataRow dr in CSysMess.ProjectDt.Rows)
                    {
                        string key = dr["guid"].ToString();
                        // Only rows whose guid is in onlineTestKeys and already has a frame queue
                        // get a heartbeat, and a busy queue is skipped.
                        if (!onlineTestKeys.Contains(key) || !DevOperate.DataSend.DevFrameList.ContainsKey(key))
                        {
                            continue;
                        }
                        if (DevOperate.DataSend.DevFrameList.ContainsKey(key) && DevOperate.DataSend.DevFrameList[key].Count > 0) continue;
                        DevOperate.DataFrame _df = DevOperate.FrameBuild.OnlineTest(dr);
                        DevOperate.DataSend.DevFrameList[key].Enqueue(_df);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }

        }

        /// <summary>
        /// 接收到广播帧自动进入对应设备界面
        /// </summary>
        private void InitiEvents(String key, DevOperate.BaseMode bm, DevOperate.ProDevInf inf)
        {
            // Invoke needs a window handle, so nothing is done before the handle exists. Invoke
            // runs the block on the UI thread and blocks the caller until it finishes.
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(delegate ()
            {
                try
                {

                    // A product with no module or default-value data is ignored. drs[0] assumes
                    // DevListDt has a row for the proid.
                    if (!CSysMess.ModuleDt.ContainsKey(inf.ProId) || !CSysMess.DefValueDt.ContainsKey(inf.ProId)) return;
                    var drs = CSysMess.DevListDt.Select("proid=" + inf.ProId);
                    string DevName = drs[0]["devname"].ToString();

                    DataRow devRow2 = CSysMess.CurDevRow;
                    DataRow[] rss = CSysMess.ProjectDt.Select("guid='" + key + "'");
                    if (rss.Length == 0) return;
                    devRow2 = rss[0];

                    // The order matters: the device is built, other windows are closed, the form
                    // registry is cleared and rebuilt for the row, then the state and progress bar
                    // are set before the preset-info frame is sent.
                    InitiNewDev(bm, inf, DevName, true, key);

                    CloseOtherForm();
                    AppCommon.OpenForm.Clear();

                    AppCommon.InilitiEqForm(devRow2);
                    SetState(CSysMess.ProjectDt.Rows[0]["guid"].ToString());
                    SetProcess();

                    ProPresetInfoGet cmd = new ProPresetInfoGet();

                    DevOperate.FrameBuild.BuildFrame(devRow2, cmd, CFunIndex.LoadForm, false);//如果读到工程信息就新建工程信息下面事件处理
                    // _isRead set here also pauses tm, which returns while it is true.
                    _isAddFrame = true;//标志工程帧已经加载完毕;
                    _isRead = true;//防止右键菜单弹出错误

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }));
        }

        /// <summary>
        /// 关闭其他窗体
        /// </summary>
        static void CloseOtherForm()
        {
            // Closing a form changes Application.OpenForms, and changing a collection while a
            // foreach walks it throws. The forms are therefore copied into a queue first.
            Queue<System.Windows.Forms.Form> queue = new Queue<Form>();
            foreach (System.Windows.Forms.Form item in Application.OpenForms)
            {
                queue.Enqueue(item);
            }
            while (true)
            {
                if (queue.Count == 0) return;
                Form frm = queue.Dequeue();
                // The main window, workspaces, Frm002, Frm003 and MixerForm stay open. FrmAarhive
                // and FrmChannelCopy are also disposed after Close.
                if ((frm is FrmMainSingle) || (frm is DeviceWorkspaceForm) || (frm is Frm002)
                    || (frm is Frm003) || (frm is MixerForm))
                {
                    continue;
                }
                frm.Close();
                if ((frm is FrmAarhive) || (frm is FrmChannelCopy)) frm.Dispose();
            }
        }
        /// <summary>
        /// 显示进度条
        /// </summary>
        private void SetProcess()
        {
            FrmProcess _pro = new FrmProcess();
            _pro.ProStyle = FrmProcess.Style.ProcessBar;
            // A Form can be added to another control's Controls only when TopLevel is false, so
            // the bar is embedded without a border.
            _pro.TopLevel = false;
            _pro.FormBorderStyle = FormBorderStyle.None;

            if (ActiveMdiChild != null)
            {
                DeviceWorkspaceForm _frm = (ActiveMdiChild as DeviceWorkspaceForm);
                // The Name "FrmProcess" is checked so that at most one bar is hosted at a time.
                // When one already exists, the new instance is left unshown.
                if (!_frm.Controls.ContainsKey("FrmProcess"))
                {
                    _pro.Show();
                    // The bar is centred in its host, so a host 600 high and a bar 100 high give a
                    // Top of 250.
                    _pro.Top = (_frm.Height - _pro.Height) / 2;
                    _pro.Left = (_frm.Width - _pro.Width) / 2;

                    _frm.Controls.Add(_pro);
                    _pro.BringToFront();
                }
            }
            else
            {
                if (!Controls.ContainsKey("FrmProcess"))
                {
                    _pro.Show();
                    _pro.Top = (Height - _pro.Height) / 2;
                    _pro.Left = (Width - _pro.Width) / 2;

                    Controls.Add(_pro);
                    _pro.BringToFront();
                }
            }
            //禁用接收返回帧
            SetRecivEnable(false);
        }
        #endregion 操作模式





    }
}
