/*
 * Main MDI window that opens a device project, picks one transport and shows each device's live
 * state. On load it reads CSysMess.SystemSet.PortType, starts that transport's send thread and
 * subscribes to DataReceive and transport events. Device and factory names that arrive are written
 * into the CSysMess.ProjectDt row with the matching guid. SetState then rebuilds that device's
 * tree node icon and title, the connect button and the status bar from the row. The handlers
 * marshal onto the UI thread with Invoke before touching ProjectDt or controls, and SetEnable and
 * ClearPro switch the window between the project-open and no-project states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevOperate;
using AppHelper;
using AppControl;
using System.Threading;
using System.Timers;

namespace AppClient
{
    public partial class FrmMainSingle : AppClient.Win8Base
    {
        #region 窗体控件
        private System.Windows.Forms.ToolStripMenuItem tm_File;
        private System.Windows.Forms.ToolStripMenuItem ts_New;
        private System.Windows.Forms.ToolStripMenuItem ts_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ts_Save;
        private System.Windows.Forms.ToolStripMenuItem ts_SaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ts_Options;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ts_Quit;
        private System.Windows.Forms.ToolStripMenuItem tm_View;
        private System.Windows.Forms.ToolStripMenuItem ts_Toobar;
        private System.Windows.Forms.ToolStripMenuItem ts_StatusBar;
        private System.Windows.Forms.ToolStripMenuItem ts_DeviceTree;
        private System.Windows.Forms.ToolStripMenuItem tm_Device;
        private System.Windows.Forms.ToolStripMenuItem ts_DevModify;
        private System.Windows.Forms.ToolStripMenuItem tm_Connect;
        private System.Windows.Forms.ToolStripMenuItem ts_PortSelect;
        private System.Windows.Forms.ToolStripMenuItem tm_Help;
        private System.Windows.Forms.ToolStripMenuItem ts_Language;
        private System.Windows.Forms.ToolStripMenuItem ts_About;
        private AppControl.MyMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem ts_Connect;
        private System.Windows.Forms.ImageList img;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cm_ModDev;
        private System.Windows.Forms.ToolStripMenuItem cm_InputMode;
        /// <summary>
        /// Public so other code can reach it; the constructor also hands it to FormContextMenu.
        /// </summary>
        public AppControl.MyContextMenuStrip ContextMenu;
        private System.Windows.Forms.ToolStripMenuItem cm_DevName;
        private System.Windows.Forms.ToolStripSeparator line1;
        private System.Windows.Forms.ToolStripMenuItem cm_Export;
        private System.Windows.Forms.ToolStripMenuItem cm_Import;
        private System.Windows.Forms.ToolStripMenuItem cm_StoreMemory;
        private System.Windows.Forms.ToolStripMenuItem ts_InputMode;
        /// <summary>
        /// Its Elapsed handler is attached only when PortType is 0 (COM), so on other transports
        /// enabling it runs nothing from this form.
        /// </summary>
        private AppControl.MyTimer tm;
        private System.Windows.Forms.ToolStripMenuItem cm_ChannelCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem ts_MakeFactory;
        private System.Windows.Forms.ToolStripMenuItem ts_LoadFactory;
        private System.Windows.Forms.ToolStripMenuItem ts_DisConnect;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3013B;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3022B;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3024B;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3013A;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3022A;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3024A;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3044;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3046;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3048;
        private System.Windows.Forms.ToolStripMenuItem ts_DA3088;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem tm_Tool;
        private System.Windows.Forms.ToolStripMenuItem ts_Network;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem cm_DeleteDev;
        private System.Windows.Forms.ToolStripMenuItem cm_CopyDev;
        private System.Windows.Forms.ToolStripMenuItem cm_PasteDev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem cm_MakeFactory;
        private System.Windows.Forms.ToolStripMenuItem cm_LoadFactory;
        private System.Windows.Forms.ToolStripMenuItem cm_ExportParm;
        private System.Windows.Forms.ToolStripMenuItem cm_ImportParm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem ts_SystemColor;
        private System.Windows.Forms.ToolStripMenuItem ts_ChannelCopy;
        private System.Windows.Forms.ToolStripMenuItem ts_StoreMemory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem ts_ExportParm;
        private System.Windows.Forms.ToolStripMenuItem ts_ImportParm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        /// <summary>
        /// Its Elapsed handler is attached on every load path, whatever the transport.
        /// </summary>
        private AppControl.MyTimer tm_OnlineTest;
        private System.Windows.Forms.ToolStripMenuItem tm_Memory;
        private System.Windows.Forms.ToolStripMenuItem ts_DAS122B;
        private System.Windows.Forms.ToolStripMenuItem ts_DAS124B;
        private System.Windows.Forms.ToolStripMenuItem ts_DAS122A;
        private System.Windows.Forms.ToolStripMenuItem ts_DAS124A;
        private System.Windows.Forms.ToolStripMenuItem ts_FirUpdate;
        private System.Windows.Forms.Panel pnl_tv;
        /// <summary>
        /// Nodes are looked up by the device guid used as the node key, and a node's Tag may hold a
        /// NetDev, which changes how SetState builds the title.
        /// </summary>
        public System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.ToolStripStatusLabel ts1;
        private System.Windows.Forms.ToolStripStatusLabel ts2;
        private System.Windows.Forms.ToolStripStatusLabel ts3;
        private System.Windows.Forms.ToolStripStatusLabel ts4;
        private System.Windows.Forms.ToolStripStatusLabel ts5;
        private MyToolStrip Tsp;
        private System.Windows.Forms.ToolStripDropDownButton btn_New;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3013B;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3022B;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3024B;
        private System.Windows.Forms.ToolStripMenuItem btn_DAS122B;
        private System.Windows.Forms.ToolStripMenuItem btn_DAS124B;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3013A;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3022A;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3024A;
        private System.Windows.Forms.ToolStripMenuItem btn_DAS122A;
        private System.Windows.Forms.ToolStripMenuItem btn_DAS124A;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3044;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3046;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3048;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem btn_DA3088;
        private System.Windows.Forms.ToolStripButton btn_Open;
        private System.Windows.Forms.ToolStripButton btn_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btn_Connect;
        private System.Windows.Forms.ToolStripButton btn_Refresh;
        private System.Windows.Forms.ToolStripButton btn_DevMemory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_Options;
        private System.Windows.Forms.ToolStripButton btn_SystemColor;
        private System.Windows.Forms.ToolStripButton btn_Print;
        private System.Windows.Forms.ToolStripButton btn_About;
        /// <summary>
        /// Its Elapsed handler is attached only for PortType 2, 3 and 5 (USB, UDP, TCP).
        /// </summary>
        private AppControl.MyTimer tm_Broadcast;
        private System.Windows.Forms.ToolStripMenuItem ts_PcStoreMemory;
        private System.Windows.Forms.ToolStripMenuItem cm_PcStoreMemory;
        private System.Windows.Forms.ToolStripMenuItem ts_FactoryName;
        private System.Windows.Forms.ToolStripMenuItem ts_NameManage;
        private System.Windows.Forms.ToolStripMenuItem ts_Advanced;
        private System.Windows.Forms.ToolStripMenuItem ts_Camera;
        private System.Windows.Forms.ToolStripMenuItem ts_ComParaSet;
        private System.Windows.Forms.ToolStripButton btn_Scan;
        private AppControl.MyContextMenuStrip ContextDev;
        private System.Windows.Forms.ToolStripMenuItem AddDev;
        private System.Windows.Forms.ToolStripMenuItem DelDev;
        private System.Windows.Forms.ToolStripMenuItem ModNetPara;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem btn_ModDevName;
        private System.Windows.Forms.ToolStripMenuItem btnDelDev;
        private System.Windows.Forms.Timer tm_ConType;
        #endregion

        /// <summary>
        /// InitializeComponent has to run first, because ContextMenu and the other control fields
        /// stay null until it creates them.
        /// </summary>
        public FrmMainSingle()
        {
            InitializeComponent();
            this.FormContextMenu = this.ContextMenu;
            AddDevMenu();
            SetColor();
        }
        #region 变量
        private Queue<DataFrame> _tempDic = new Queue<DataFrame>();
        private bool _isRead =false;
        private bool _isAddFrame =false;
        private bool _isDisConect = false;
        private int _readMark=0;
        private byte _presetIndex=2;
        private string _savePath ="";
        private bool _edition = false;
        private bool _isUpdate = false;

        /// <summary>
        /// Per-transport link flags: _udpConnState and _tcpConnState are reset on load, and
        /// _usbConnState is cleared by the USB reconnect event.
        /// </summary>
        private bool _usbConnState = false;
        private bool _tcpConnState = false;
        private bool _udpConnState = false;

        /// <summary>
        /// Created once per window and kept for the window's lifetime.
        /// </summary>
        private DevFactory _fac = new DevFactory();
        //共计测试模式
        private bool isTesting = false;

        //连接类型
        private ConnectionType _connType = ConnectionType.COM;

        //在线测试线句柄容器
        private List<string> onlineTestKeys = new List<string>();
        /// <summary>
        /// onlineTestKeys receives a device guid from SetState the first time that device is seen
        /// online over UDP or TCP; the Contains check keeps each guid in the list once.
        /// </summary>
        private List<string> broadcastKeys = new List<string>();
        #endregion
        //首次加载事件
        private void FrmMainSingle_Load(object sender, EventArgs e)
        {
            // Language items are added before any text is set, so the title, menus and status bar
            // built below use the current language texts.
            AddLanType();

            // The title uses only the part of CSysMess.Ver before the first underscore, so a Ver
            // of A_B shows A; with a blank company name the designer title stays.
            if (CSysMess.companyName.Trim().Length > 0)
                this.Text = CSysMess.companyName + " " + CSysMess.Ver.Split('_')[0];

            // The chained assignment gives the separator and the network item the same visibility,
            // taken from one config flag.
            toolStripSeparator18.Visible= ts_Network.Visible = AppCfg.CurrentAppConfig.Networkedition;

            // The communication-parameter item can be shown by config, but it stays disabled until
            // SetState sees the device online.
            ts_ComParaSet.Visible = AppCfg.CurrentAppConfig.SetComPara;
            ts_ComParaSet.Enabled = false;

            AppCommon.SetContextMenuStripText(this, ContextDev);
            // The MDI workspace is its own MdiClient control inside Controls, so it has to be
            // given the form's BackColor to match.
            foreach (Control c in Controls)
            {
                if (c is MdiClient)
                {
                    c.BackColor = this.BackColor;
                }
            }
            // No project is open yet, so the project-dependent commands start disabled.
            SetEnable(false);

            // Forces PortType 2 before the switch below, so this company name always gets the USB
            // path, and port selection is hidden so the user cannot change it.
            if (CSysMess.companyName.Equals("fentarix"))
            {
                CSysMess.SystemSet.PortType = 2;
                ts_PortSelect.Visible = false;
            }

            if (CSysMess.companyName.Equals("Loundspeaker Management System"))
            {
                ts_Save.Visible = false;
                ts_SaveAs.Visible = false;
                ts_Options.Visible = false;
            }

            // The PortType values map as 0 COM, 2 USB, 3 UDP, 4 WIFI and 5 TCP. Value 1 or any
            // other value keeps _connType at its initial COM but starts no send thread and
            // attaches no timer handler.
            switch (CSysMess.SystemSet.PortType)
            {
                case 0:
                    _connType = ConnectionType.COM;
                    // SendThreadStart must run before SendThd is used. The thread is then marked
                    // as background so it does not keep the process alive after the window closes.
                    DataSend.SendThreadStart();
                    DataSend.SendThd.IsBackground = true;
                    DataSend.DevOffLine += Broadcast_Event;
                    DataSend.DevReconnect += Broadcast_Event;
                    tm.Elapsed += tm_Elapsed;
                    btn_Scan.Visible = false;
                    ts_FirUpdate.Visible = btn_New.Enabled = true;
                    tv.ContextMenuStrip = null;
                    break;
                case 2:
                    _connType = ConnectionType.USB;
                    UsbDataSend.SendThreadStart();
                    UsbDataSend.SendThd.IsBackground = true;
                    UsbDataSend.DevOffLine += Broadcast_Event;
                    // On USB a reconnect only clears _usbConnState instead of going through
                    // Broadcast_Event as the other transports do.
                    UsbDataSend.DevReconnect += (proId) => _usbConnState = false;
                    tm_Broadcast.Elapsed += tm_Broadcast_Elapsed;
                    btn_Scan.Visible = false;
                    ts_FirUpdate.Visible = btn_New.Enabled = true;
                    // Serial and USB remove the tree's context menu. The network cases below keep
                    // whatever menu the designer assigned.
                    tv.ContextMenuStrip = null;
                    break;
                case 3:
                    _connType = ConnectionType.UDP;
                    UdpSend.SendThreadStart();
                    UdpSend.SendThd.IsBackground = true;
                    _udpConnState = false;
                    UdpSend.DevOffLine += Broadcast_Event;
                    UdpSend.DevReconnect += Broadcast_Event;
                    tm_Broadcast.Elapsed += tm_Broadcast_Elapsed;
                    btn_Scan.Visible = true;
                    // Network transports show Scan but disable camera and New and hide firmware
                    // update. SetState may enable camera again once a device reports camera
                    // status.
                    ts_Camera.Enabled = ts_FirUpdate.Visible = btn_New.Enabled = false;
                    break;
                // WIFI only sets the type and hides items; it starts no send thread and attaches
                // no timer handler.
                case 4:
                    _connType = ConnectionType.WIFI;
                    btn_Scan.Visible = false;
                    ts_FirUpdate.Visible = false;
                    break;
                case 5:
                    _connType = ConnectionType.TCP;
                    TcpSend.SendThreadStart();
                    TcpSend.SendThd.IsBackground = true;
                    _tcpConnState = false;
                    TcpSend.DevOffLine += Broadcast_Event;
                    TcpSend.DevReconnect += Broadcast_Event;
                    tm_Broadcast.Elapsed += tm_Broadcast_Elapsed;
                    btn_Scan.Visible = true;
                    ts_Camera.Enabled = ts_FirUpdate.Visible = btn_New.Enabled = false;
                    break;
                default:
                    break;
            }

            
            // Must come after the switch, because the connection text in the status bar depends on
            // _connType.
            SetStatus();
            DataReceive.OnLineState += SetState;
            // InitiEvents handles both the InitiEvents and AddDeviceEvents notifications.
            DataReceive.InitiEvents += InitiEvents;

            tm_OnlineTest.Elapsed += new ElapsedEventHandler(tm_OnlineTest_Elapsed);
            DataReceive.RecAckEvents += ReadForAck;

            DataReceive.ReadNameEvent += DataReceive_ReadNameEvent;
            DataReceive.ReadFactoryNameEvent += new DataReceive.ReadFactoryNameEvents(DataReceive_ReadFactoryNameEvent);
            DataReceive.AddDeviceEvents += InitiEvents;

            // Lets pending messages such as painting run before a possibly slow project open.
            Application.DoEvents();
            // Reopens the last project only when a save path is stored and OpenLastFile is on.
            if (CSysMess.SystemSet.SavePath != null && CSysMess.SystemSet.SavePath != ""
                && CSysMess.SystemSet.OpenLastFile)
            {
                var b = OpenProSave(CSysMess.SystemSet.SavePath);
                // When the project opens, the method returns early so ProMode is left as the open
                // set it; in every other case ProMode is reset to 0.
                if (b)
                    return;
            }
            CSysMess.ProMode = 0;
        }

        /// <summary>
        /// Invoke throws when the window handle does not exist yet, so events that arrive before
        /// the handle is created, or after it is destroyed, are dropped.
        /// </summary>
        void DataReceive_ReadFactoryNameEvent(string key, ProFactoryName factName)
        {
            if (!IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                if (CSysMess.ProjectDt == null)
                    return;

                // Finds the project row whose guid equals the event key; an unknown device is
                // ignored.
                var device = CSysMess.ProjectDt.Select("guid='" + key + "'");
                if (device.Length == 0) return;
                // The fixed-size char buffer is padded with NULs, so those are trimmed first and
                // then whitespace; for example {'A','b',' ','\0','\0'} gives "Ab". An all-blank
                // name leaves the stored factoryname unchanged.
                var name = new string(factName.FactoryName).Trim('\0').Trim();
                if (name != "")
                    device[0]["factoryname"] = name;
            }));
        }

        /// <summary>
        /// Same guard and lookup as the factory-name handler, but after storing the name it also
        /// refreshes the node and the active workspace.
        /// </summary>
        void DataReceive_ReadNameEvent(string key, ProDevName devName)
        {
            if (!IsHandleCreated)
                return;
                this.Invoke(new MethodInvoker(() =>
                {
                        if (CSysMess.ProjectDt == null)
                            return;
                        var device = CSysMess.ProjectDt.Select("guid='" + key + "'");
                        if (device.Length == 0) return;
                        // NUL padding and spaces are stripped as above; an empty result keeps the
                        // previous devname.
                        var name = new string(devName.DevName).Trim('\0').Trim();
                        if (name != "")
                            device[0]["devname"] = name;
                        // SetState calls Invoke again. Since this code already runs on the UI
                        // thread, that inner call runs directly, so the node title reflects the
                        // new devname before RefreshText.
                        SetState(key);
                        if (ActiveMdiChild == null) return;
                        // Any active MDI child is assumed to be DeviceWorkspaceForm; another child type would
                        // give null here.
                        var x = ActiveMdiChild as AppClient.DeviceWorkspaceForm;
                        x.RefreshText();
                }));
        }

        /// <summary>
        /// AutoReset true makes each timer raise Elapsed repeatedly at its interval instead of
        /// once. Only the handlers attached in the load method actually run.
        /// </summary>
        private void StartTimer()
        {
            tm.AutoReset = true;
            tm.Enabled = true;
            tm_OnlineTest.AutoReset = true;
            tm_OnlineTest.Enabled = true;
            tm_Broadcast.AutoReset = true;
            tm_Broadcast.Enabled = true;
        }

        /// <summary>
        /// 根据有无创建项目设置工具栏状态
        /// </summary>
        /// <param name="b"></param>
        public void SetEnable(bool b)
        {
            // Only commands that need an open project are switched here. New, Open and Options are
            // left alone; SetState controls ts_New and btn_New from the device's online state.
            ts_Save.Enabled = b;
            ts_SaveAs.Enabled = b;
            ts_DevModify.Enabled = b;
            ts_NameManage.Enabled = b;
            ts_Connect.Enabled = b;
            ts_InputMode.Enabled = b;
            ts_MakeFactory.Enabled = b;
            ts_LoadFactory.Enabled = b;
            btn_Save.Enabled = b;
            btn_Print.Enabled = b;
            btn_Connect.Enabled = b;
            btn_Refresh.Enabled = b;
            btn_DevMemory.Enabled = b;
        }

        /// <summary>
        /// 节点状态改变
        /// </summary>
        /// <param name="key"></param>
        public void SetState(string key)
        {
            // Runs the whole update on the UI thread. Exceptions are caught inside, so Invoke does
            // not rethrow them into the code that raised the event.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // Exits quietly when there is no project, no row with this guid, or the row
                    // has no DevMess in its mess column.
                    if (CSysMess.ProjectDt == null)
                        return;
                    var d = CSysMess.ProjectDt.Select("guid='" + key + "'");
                    if (d.Length == 0)
                        return;
                    // The deleted-row check must come before any column read, because reading a
                    // field of a deleted DataRow throws.
                    if (d[0].RowState == DataRowState.Deleted || !(d[0]["mess"] is DevMess)) return;
                    DevMess devMess = d[0]["mess"] as DevMess;
                    // Image 0 is offline and image 1 is online. The node is touched only when the
                    // index changes, to avoid needless redraws.
                    int image = devMess.Online ? 1 : 0;
                    if (tv.Nodes[key].ImageIndex != image)
                    {
                        tv.Nodes[key].ImageIndex = image;
                        tv.Nodes[key].SelectedImageIndex = image;
                    }

                    // Online-test keys are collected only for UDP (3) and TCP (5).
                    if (CSysMess.SystemSet.PortType == 3 || CSysMess.SystemSet.PortType ==5)
                    {
                        if (devMess.Online && !onlineTestKeys.Contains(key))
                            onlineTestKeys.Add(key);
                    }

                    //节点标题
                    char[] devName = devMess.DevName.DevName;
                    // A non-empty factoryname replaces unit in the title. With xh 3, devname "Amp"
                    // and unit "X", the title is "<3> Amp - X".
                    string unit = d[0]["unit"].ToString();

                    if (!(d[0]["factoryname"] is DBNull) && d[0]["factoryname"] != null && d[0]["factoryname"].ToString() != "")
                        unit = d[0]["factoryname"].ToString();
                    string txt = "<" + d[0]["xh"] + "> " + d[0]["devname"] + " - " + unit;

                    // For network devices the number is the node position plus one instead of xh,
                    // followed by the MAC and IP. If devname and unit are both empty, the name
                    // part is dropped, giving "<1> -|-MAC(IP)" for the first node.
                    if (tv.Nodes[key].Tag is NetDev)
                    {
                        var dd = tv.Nodes[key].Tag as NetDev;
                        var idx = tv.Nodes[key].Index + 1;
                        var nname = d[0]["devname"].ToString() + "" + " - " + unit;
                        if ((d[0]["devname"].ToString() + "" + unit).Length == 0)
                            nname = "";
                        txt = "<" + idx + "> " + nname + "-|-" + dd.MAC + "(" + dd.IP + ")";
                    }

                    // Camera is enabled only when the device has camera status data, so this can
                    // re-enable it after load disabled it.
                    ts_Camera.Enabled = devMess.CameraStatusRead != null;

                    if (tv.Nodes[key].Text != txt)
                    {
                        tv.Nodes[key].Text = txt;
                    }

                    // New stays disabled while the device is online.
                    ts_New.Enabled =
                    btn_New.Enabled =
                        !devMess.Online ;
                    string tooltxt = "";
                    // When online the button offers disconnect, otherwise connect. The tooltip
                    // text is looked up in CSysMess.TextDt by form and control name, and the icon
                    // comes from the image list.
                    string key1 = devMess.Online ? "ts_DisConnect" : "ts_Connect";
                    var cc = CSysMess.TextDt.Select("frm='FrmMainSingle' and cname='" + key1 + "'");
                    tooltxt = cc[0]["ctext"].ToString();
                    btn_Connect.ToolTipText = tooltxt;
                    btn_Connect.Image = devMess.Online ? img.Images["Online.png"] : img.Images["Offline.png"];
                    ts_ComParaSet.Enabled =
                        devMess.Online;

                    // Refreshes the status bar for the new state; going offline also clears
                    // _isRead.
                    SetStatus();
                    if (!devMess.Online)
                        _isRead = false;
                }
                catch (Exception ex)
                {
                    // Failures are logged so that a bad row or missing node does not break event
                    // delivery.
                    LogHelper.WriteLog(DevOperate.CSysMess.DBConnecting, ex);
                }
            }));
        }

        /// <summary>
        /// 添加状态栏
        /// </summary>
        public void SetStatus()
        {
            // Four fixed widths, with ts5 taking the rest. For a 1400-pixel status strip, ts5 gets
            // 1400 - 170 - 230 - 170 - 500 - 1 = 329.
            ts1.Width = 170;
            ts1.Text = AppCommon.GetText("C0001");

            ts2.Width = 230;
            var c01 = AppCommon.GetText("C0002");
            var c02 = AppCommon.GetText("C0003");
            var c03 = AppCommon.GetText("C0004");
            string devtxt = "";
            // COM shows the port name, or the default C0004 text when no port is set, plus the
            // baud rate. USB shows a fixed label, and UDP and TCP both show the host IP from
            // UdpSend. WIFI leaves ts2 at its previous text before the padding is added.
            switch (_connType)
            {
                case ConnectionType.COM:
                    if (CSysMess.Port != null)
                        c03 = CSysMess.Port;
                    ts2.Text = c01 + c03 + "  " + c02 + CSysMess.BaudRate;
                    break;
                case ConnectionType.USB:
                    ts2.Text = c01 + "USB";
                    break;
                case ConnectionType.UDP:
                    devtxt = UdpSend.GetHostIP();
                    ts2.Text = c01 + "UDP  (" + devtxt + ")";
                    break;
                case ConnectionType.TCP:
                    devtxt = UdpSend.GetHostIP();
                    ts2.Text = c01 + "TCP  (" + devtxt + ")";
                    break;
            }
            // The padding is added on every call, around whatever text ts2 holds at that point.
            ts2.Text = "    " + ts2.Text + "    ";

            //变换时在线\离线的显示
            ts3.Width = 170;
            // This shows the global CSysMess.Connected flag, not the state of any one device.
            ts3.Text = CSysMess.Connected ? AppCommon.GetText("C0005") : AppCommon.GetText("C0006");

            ts4.Width = 500;
            ts4.Text = AppCommon.GetText("C0007");

            // The C0008 text contains a fixed placeholder that is replaced with the company name
            // in upper case.
            ts5.Text = AppCommon.GetText("C0008").Replace("MA STUDIO", CSysMess.companyName.ToUpper());
            ts5.Width = Status.Width - ts1.Width - ts2.Width - ts3.Width - ts4.Width - 1;
            ts5.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Closes the current project. It returns true when there is nothing to close or the close
        /// finished. It returns false, leaving the project open, when the autosave is cancelled or
        /// fails.
        /// </summary>
        private bool ClearPro()
        {
            if (CSysMess.ProjectDt != null)
            {
                bool fromCancel = false;
                // Autosave runs only with AutoSave on and a stored path. CSysMess.SavePath is set
                // first because PcSave works on that path, and fromCancel tells a user cancel
                // apart from a failed save.
                if (CSysMess.SystemSet.AutoSave && CSysMess.SystemSet.SavePath != null && CSysMess.SystemSet.SavePath != "")
                {
                    CSysMess.SavePath = CSysMess.SystemSet.SavePath;
                    bool saveOk = PcSave(ref fromCancel);
                    if (fromCancel)
                        return false;
                    if (!saveOk)
                    {
                        AppCommon.ShowTips("M0008");
                        return false;
                    }
                }

                // MdiChildren returns an array, so closing and disposing each child while looping
                // over it is allowed.
                foreach (Form f in MdiChildren)
                {
                    f.Close();
                    f.Dispose();
                }
                SetEnable(false);
                // The tree, frame list and open-form list are cleared, and the commands disabled,
                // so nothing still points at devices from the old project.
                tv.Nodes.Clear();
                DataSend.DevFrameList.Clear();


                CSysMess.Saved = false;
                CSysMess.SavePath = "";
                // Only the rows are removed; ProjectDt and its columns remain, so later calls
                // still go through the clearing branch.
                CSysMess.ProjectDt.Rows.Clear();
                AppCommon.OpenForm.Clear();
                return true;
            }
            else
                return true;
        }

        private bool isCtrl = false;
        private bool isAlt = false;
        private bool isShift = false;
        private System.ComponentModel.IContainer components = null;
       

    }
}
