/*
 * Lets the user find network devices, read one device's parameters, edit them and write them back.
 * A scan fills the grid through addDevToDgv. Double-clicking a row sends a parameter request, and
 * the reply reaches LoadDevInfo, which fills the edit boxes and rebinds the row. Each row's Tag
 * holds its device object, and rows are matched to replies and to the MAC box by MAC address.
 * Saving edits that object, sends three frames, then waits up to one second while the reply
 * callback sets one flag per confirmation and signals the shared event once all three are in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using AppControl;
using AppHelper;
using System.Threading;

namespace AppClient
{
    /// <summary>
    /// 网口设备设置窗口
    /// </summary>
    public class NetWorkDevSetForm : Win8Base
    {
        /// <summary>
        /// Request frames are sent through this object's ScanStart, and results come back through
        /// the static ScanNetWorkDev events that the constructors subscribe to.
        /// </summary>
        private ScanNetWorkDev scanNetDev;//扫描网络设备类
        /// <summary>
        /// Set by the second constructor or by LoadDevInfo to the device shown last. btnSave_Click
        /// compares its IP with the edited IP to decide whether the new address must be pinged.
        /// </summary>
        private NetDev currentNetDev;//当前设备

        #region 控件
        /// <summary>
        /// InitializeComponent creates these controls and sets the grid and the IP type, subnet
        /// mask, port and work mode controls hidden. The code below still reads and writes all of
        /// them.
        /// </summary>
        private MyDataGrid dgvDevs;
        private MyBaseButton btnScan;
        private System.Windows.Forms.GroupBox grpParas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkMode;
        private MyLable lblWorkMode;
        private MyLable lblPortNo;
        private MyLable lblMAC;
        private MyLable lblGateway;
        private MyLable lblSubnetMask;
        private MyLable lblIP;
        private MyLable lblIPType;
        private MyTextBox txtPortNo;
        /// <summary>
        /// Read-only, with the mask AA-AA-AA-AA-AA-AA, so its text changes only when LoadDevInfo or
        /// clearControlContent writes it.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtMAC;
        private MyComboBox cboWorkMode;
        private MyComboBox cboIPType;
        private MyBaseButton btnSave;
        private MyTextBox txtGateway;
        private MyTextBox txtSubnetMask;
        private MyTextBox txtIP;
        private MyBaseButton btnCancel;
        #endregion

        /// <summary>
        /// All three flags are written by the save-reply callback and read by btnSave_Click after
        /// its wait. Each one turns true only on its own reply code.
        /// </summary>
        private bool SetStandParaSucc = false;//设置标准参数是否成功
        private bool SetPortParaSucc = false;//设置端口参数是否成功
        private bool RestartDevSucc = false;//重启设备是否成功

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public NetWorkDevSetForm()
        {
            // Runs first so the grid and edit boxes exist before any device event can reach the
            // handlers subscribed below.
            InitializeComponent();
            // Each form creates its own scanner, but the events are static, so every open form
            // that subscribed receives every result.
            scanNetDev = new ScanNetWorkDev();
            // These events are static, so they hold a reference to this form until the handlers
            // are removed in FormClosed. A new delegate with the same target and method removes
            // the one added here.
            ScanNetWorkDev.FoundNetDeviceEvents += new ScanNetWorkDev.NetDeviceEvents(addDevToDgv);
            // LoadDevInfo is reached both from a parameter reply and directly from Load for a
            // device passed in by the caller.
            ScanNetWorkDev.GetNetDeviceParaEvents += new ScanNetWorkDev.NetDeviceEvents(LoadDevInfo);
            // Save replies go to the callback, which sets the flags that btnSave_Click reads.
            ScanNetWorkDev.NetDeviceSaveParaCallBackEvents += new ScanNetWorkDev.NetDeviceSaveParaCallBack(this.ScanNetWorkDev_NetDeviceSaveParaCallBackEvents);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NetWorkDevSetForm(NetDev netDev)
        {
            // Same setup as the parameterless constructor. Only the stored device differs.
            InitializeComponent();
            scanNetDev = new ScanNetWorkDev();
            ScanNetWorkDev.FoundNetDeviceEvents += new ScanNetWorkDev.NetDeviceEvents(addDevToDgv);
            ScanNetWorkDev.GetNetDeviceParaEvents += new ScanNetWorkDev.NetDeviceEvents(LoadDevInfo);
            ScanNetWorkDev.NetDeviceSaveParaCallBackEvents += new ScanNetWorkDev.NetDeviceSaveParaCallBack(this.ScanNetWorkDev_NetDeviceSaveParaCallBackEvents); 
            // Kept until Load, which lists and shows the device once the combo boxes have their
            // items.
            currentNetDev = netDev;
        }

        /// <summary>
        /// 网口工作路数初始化
        /// </summary>
        private void NetWorkDevSetForm_Load(object sender, EventArgs e)
        {
            //初始化IP类型下拉框数据源 - 静态IP/动态IP
            cboIPType.Items = Enum.GetNames(typeof(NetDev.IPType));

            //初始化工作路数下拉框数据源- TCP SVR/UDP CLI
            cboWorkMode.Items = Enum.GetNames(typeof(NetDev.NetWorkType));

            //如果客户端传入了设备,则加载该设备
            if (currentNetDev != null)
            {
                // A device handed in by the caller is listed and shown without a scan.
                addDevToDgv(currentNetDev);
                // LoadDevInfo finds the row just added by its MAC, so addDevToDgv must run first
                // or nothing is shown.
                LoadDevInfo(currentNetDev);
            }
        }
        #endregion

        #region 扫描设备
        /// <summary>
        /// This event is static and shared by every instance of the form. The save handler resets
        /// it before sending so that a signal from an earlier save is not taken as this save's
        /// confirmation.
        /// </summary>
        private static ManualResetEvent saveDone = new ManualResetEvent(false);
        /// <summary>
        /// 扫描网络设备
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            // Rows are cleared first because adding a found device does not check for duplicates,
            // and a rescan would list each device again.
            dgvDevs.Rows.Clear();
            // The edit boxes are emptied too, so no values from a device in the old list stay
            // visible.
            clearControlContent();
            // Each device found comes back through FoundNetDeviceEvents and is added as a row by
            // addDevToDgv.
            scanNetDev.ScanStart();
        }

        /// <summary>
        /// 清空具体设置参数
        /// </summary>
        private void clearControlContent()
        {
            // Only the text fields are emptied. The combo boxes keep their current text.
            txtGateway.Text = "";
            txtIP.Text = "";
            txtMAC.Text = "";
            txtPortNo.Text = "";
            txtSubnetMask.Text = "";
        }

        /// <summary>
        /// 添加设备到Grid中
        /// </summary>
        /// <param name="netDev">设备参数</param>
        private void addDevToDgv(NetDev netDev)
        {
            // Cells are created from the grid's columns so they can be indexed by each column's
            // position.
            DataGridViewRow drv = new DataGridViewRow();//定义新行
            drv.CreateCells(dgvDevs);//创建列
            //绑定数据到行
            drv.Cells[dgvDevs.Columns["colIP"].Index].Value = netDev.IP;
            // The port and work mode cells stay empty until the device's parameters are loaded.
            drv.Cells[dgvDevs.Columns["colMAC"].Index].Value = netDev.MAC;
            // The save and load steps find a device's row through this Tag, comparing MAC
            // addresses.
            drv.Tag = netDev;//绑定网络设备类到行

            dgvDevs.Rows.Add(drv);
        }

        /// <summary>
        /// 加载设备信息
        /// </summary>
        /// <param name="netDev"></param>
        private void LoadDevInfo(NetDev netDev)
        {
            // A reply whose MAC matches no row changes nothing, including the edit boxes.
            foreach (DataGridViewRow drv in dgvDevs.Rows)
            {
                //如果MAC地址一样
                if ((drv.Tag as NetDev).MAC == netDev.MAC)
                {
                    //绑定数据到行
                    drv.Cells[dgvDevs.Columns["colPortNo"].Index].Value = netDev.PortNo;
                    drv.Cells[dgvDevs.Columns["colWorkMode"].Index].Value = netDev.workType.ToString();

                    // The combo boxes receive enum names through ToString. These are the same
                    // names Load put in their lists and btnSave_Click parses back.
                    cboIPType.Text = netDev.ipType.ToString();
                    cboWorkMode.Text = netDev.workType.ToString();
                    txtGateway.Text = netDev.Gateway;
                    txtIP.Text = netDev.IP;
                    txtMAC.Text = netDev.MAC;
                    txtPortNo.Text = netDev.PortNo.ToString();
                    txtSubnetMask.Text = netDev.SubnetMask;

                    //如果是静态IP类型
                    if (cboIPType.Text.Equals(NetDev.IPType.Static.ToString()))
                        txtIP.Enabled = txtGateway.Enabled = true;
                    else
                        txtIP.Enabled = txtGateway.Enabled = false;

                    // The row now holds the object the device reported, so a later save starts
                    // from the device's current values.
                    drv.Tag = netDev;//绑定网络设备类到行
                    // From here on, btnSave_Click compares the edited IP against this device's IP.
                    currentNetDev = netDev;
                    // Only the first row with this MAC is updated.
                    break;
                }
            }
        }
        #endregion

        #region DataGridView 双击获取网络设备参数
        /// <summary>
        /// dgv双击，获取网络设备参数
        /// </summary>
        private void dgvDevs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cleared first so that the previous device's values do not stay on screen if this
            // device does not reply.
            clearControlContent();

            // A request is sent only for a row that exists in the grid.
            if (dgvDevs.Rows.Count > e.RowIndex)
            {
                // The Tag holds the object bound by addDevToDgv or by the last LoadDevInfo for
                // this row.
                NetDev netDev = dgvDevs.Rows[e.RowIndex].Tag as NetDev;
                // The reply arrives through GetNetDeviceParaEvents and is shown by LoadDevInfo.
                byte[] b = netDev.GetParaPackageFrame();
                // The request frame built from the row's device is handed to the scanner to send.
                scanNetDev.ScanStart(b);
            }
        }
        #endregion

        #region 保存 退出
        /// <summary>
        /// 保存设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //只能是TCP Server模式
            cboWorkMode.Text = NetDev.NetWorkType.TCPServer.ToString();

            //如果是静态 IP
            if (cboIPType.Text.Equals(NetDev.IPType.Static.ToString()))
            {
                //验证输入数据
                if (!InputValidate())
                {
                    // Nothing is sent when any field fails. InputValidate has already marked the
                    // failing fields red.
                    AppCommon.ShowTips("M0079");
                    return;
                }

                //ip 地址只能不同，否则不保存
                if (!(currentNetDev.IP.Equals(txtIP.Text.Trim()))
                    && ScanNetWorkDev.PingIP(txtIP.Text.Trim()))
                {
                    // If the IP was changed and the new address answers a ping, it is taken as in
                    // use and nothing is sent. Keeping the current IP skips the ping. A dynamic IP
                    // skips both the field checks and the ping.
                    AppCommon.ShowTips("M0081");
                    return;
                }
            }

            //保存值
            foreach (DataGridViewRow dgvr in dgvDevs.Rows)
            {
                // The MAC box is read-only, so this matches the row of the device loaded last.
                if ((dgvr.Tag as NetDev).MAC == txtMAC.Text.Trim())
                {
                    // Clear the flags before sending so the result reflects only the replies to
                    // these three frames.
                    SetStandParaSucc = false;
                    SetPortParaSucc = false;
                    RestartDevSucc = false;
                    // The shared event is reset only after the flags are cleared, so nothing left
                    // over can end the wait below early.
                    saveDone.Reset();

                    // The row's object is edited in place before the frames are sent, so the grid
                    // keeps the new values whether or not the device confirms.
                    NetDev netDev = dgvr.Tag as NetDev;
                    // Enum.Parse throws unless the text is exactly an enum name. The combo boxes
                    // are filled from Enum.GetNames for this reason, and the work mode was just
                    // set to TCPServer.
                    netDev.ipType = (NetDev.IPType)Enum.Parse(typeof(NetDev.IPType), cboIPType.Text);//动静态类型
                    netDev.workType = (NetDev.NetWorkType)Enum.Parse(typeof(NetDev.NetWorkType), cboWorkMode.Text);//工作模式
                    // Gateway and IP are copied even when their boxes are disabled for a dynamic
                    // IP, taking whatever the boxes show.
                    netDev.Gateway = txtGateway.Text;
                    netDev.IP = txtIP.Text;
                    netDev.MAC = txtMAC.Text;
                    // Convert.ToUInt16 throws on non-digit text or on a value above 65535.
                    netDev.PortNo = Convert.ToUInt16(txtPortNo.Text);
                    netDev.SubnetMask = txtSubnetMask.Text;
                    // These fixed values are written on every save, whatever the device reported.
                    netDev.BaudRate = 460800;
                    netDev.ClearBuffer = 1;
                    netDev.Index = 1;
                    netDev.KickOffOldConn = 1;
                    // With the values above, the saved device gets baud rate 460800 and a TCP
                    // server count of 3, whatever it reported before.
                    netDev.TCPSvrCount = 3;

                    //修改列表参数
                    dgvr.Cells[dgvDevs.Columns["colPortNo"].Index].Value = netDev.PortNo;
                    // Only the port and work mode columns are written here. The IP cell is not
                    // changed.
                    dgvr.Cells[dgvDevs.Columns["colWorkMode"].Index].Value = netDev.workType.ToString();
                    dgvr.Tag = netDev;//绑定网络设备类到行

                    //发送设置帧
                    scanNetDev.ScanStart(netDev.SetStandParaPackageFrame());
                    // The three frames go out back to back with no wait between them, and their
                    // replies may arrive in any order. For that reason the callback keeps a
                    // separate flag for each.
                    scanNetDev.ScanStart(netDev.SetPortParaPackageFrame());
                    scanNetDev.ScanStart(netDev.RestartDevPackageFrame());

                    // Waits at most one second for the replies. The callback sets the event only
                    // once all three confirmations have arrived, so reaching the timeout leaves
                    // whichever flags were confirmed by then.
                    saveDone.WaitOne(1000);
                    // Success is judged from the flags, not from WaitOne's return value. A wait
                    // that times out with all three flags set still counts as success.
                    if (SetStandParaSucc && SetPortParaSucc && RestartDevSucc)
                        AppCommon.ShowTips("M0024");
                    else
                        AppCommon.ShowTips("M0082");
                    // Only the first row whose MAC matches is saved.
                    break;
                }
            }

            // The form closes only when all three confirmations arrived, otherwise it stays open
            // to retry.
            if (SetStandParaSucc && SetPortParaSucc && RestartDevSucc)
                this.Close();
        }

        /// <summary>
        /// 验证输入参数
        /// </summary>
        /// <returns></returns>
        private bool InputValidate()
        {
            bool bolret = false;
            bolret = ValidateIP(txtIP.Text.Trim());
            if (bolret)
                bolret = ValidateIP(txtGateway.Text.Trim());
            if (bolret)
                bolret = ValidateIP(txtSubnetMask.Text.Trim());
            if (bolret)
                bolret = ValidateMAC(txtMAC.Text.Trim());
            if (bolret)
                bolret = ValidatePortNo(txtPortNo.Text.Trim());

            // Each field is checked again here, so every invalid field turns red, not only the
            // first one the chain above stopped at.
            txtIP.BackColor = ValidateIP(txtIP.Text.Trim()) ? Color.White : Color.Red;
            txtGateway.BackColor = ValidateIP(txtGateway.Text.Trim()) ? Color.White : Color.Red;
            txtSubnetMask.BackColor = ValidateIP(txtSubnetMask.Text.Trim()) ? Color.White : Color.Red;
            txtMAC.BackColor = ValidateMAC(txtMAC.Text.Trim()) ? Color.White : Color.Red;
            txtPortNo.BackColor = ValidatePortNo(txtPortNo.Text.Trim()) ? Color.White : Color.Red;

            // The result comes from the chain, while the colours come from the separate checks
            // above. Both use the same tests, so they agree.
            return bolret;
        }

        /// <summary>
        /// 验证IP
        /// </summary>
        /// <param name="validateString"></param>
        /// <returns></returns>
        private bool ValidateIP(string validateString)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(validateString,
                @"^(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})(\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})){3}$");
        }

        /// <summary>
        /// 验证MAC
        /// </summary>
        /// <param name="validateString"></param>
        /// <returns></returns>
        private bool ValidateMAC(string validateString)
        {
            // Looks for six pairs of hex digits joined by hyphens, such as 0A-1B-2C-3D-4E-5F. This
            // is the shape the txtMAC mask produces.
            return System.Text.RegularExpressions.Regex.IsMatch(validateString,
                @"[A-Fa-f0-9]{2}-[A-Fa-f0-9]{2}-[A-Fa-f0-9]{2}-[A-Fa-f0-9]{2}-[A-Fa-f0-9]{2}-[A-Fa-f0-9]{2}");
        }

        /// <summary>
        /// 验证端口号
        /// </summary>
        /// <param name="validateString"></param>
        /// <returns></returns>
        private bool ValidatePortNo(string validateString)
        {
            // The alternatives are grouped by length: one digit, two to four digits without a
            // leading zero, five digits starting with 1 to 5, or a 6 followed by digits limited
            // per position.
            return System.Text.RegularExpressions.Regex.IsMatch(validateString,
                @"([0-9]|[1-9]\d{1,3}|[1-5]\d{4}|6[0-5]{2}[0-3][0-5])");
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which removes this form's handlers from the static
            // events.
            this.Close();
        }

        /// <summary>
        /// 保存参数回调
        /// </summary>
        /// <param name="buffer"></param>
        private void ScanNetWorkDev_NetDeviceSaveParaCallBackEvents(byte[] buffer)
        {
            // A reply is accepted only if its whole buffer, written as hex text and trimmed,
            // equals one of these codes. Any other reply is logged and leaves every flag
            // unchanged.
            string SetStandParaRet = "FF 01 05 4B";//设置标准参数返回代码
            string SetPortParaRet = "FF 01 06 4B";//设置端口参数返回代码
            string RestarDevRet = "FF 01 02 4B";//重启设备返回代码
            // A buffer that holds one of the codes followed by extra bytes makes a longer string,
            // so it counts as an unknown reply and is logged.
            string mess = CCommon.ByteToString(buffer, buffer.Length).Trim();

            //如果返回正常的值，则判定成功
            if (SetStandParaRet.Equals(mess))
                SetStandParaSucc = true;
            else if (SetPortParaRet.Equals(mess))
                SetPortParaSucc = true;
            else if (RestarDevRet.Equals(mess))
                RestartDevSucc = true;
            else
            {
                //记录日志
                LogHelper.WriteLog(CSysMess.DBConnecting, 0, "", mess, "设置网口参数时返回异常结果:" + mess);
            }

            // The event is set only after all three replies, in any order, so the save handler
            // stops waiting early only on full success.
            if (SetStandParaSucc && SetPortParaSucc && RestartDevSucc)
                saveDone.Set();
        }
        #endregion
         
        #region 关闭订阅事件
        /// <summary>
        /// 窗口关闭，取消订阅
        /// </summary>
        private void NetWorkDevSetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without these removals a closed form would keep receiving scan results and save
            // replies.
            ScanNetWorkDev.FoundNetDeviceEvents -= new ScanNetWorkDev.NetDeviceEvents(addDevToDgv);
            // Only the event handlers are released here. saveDone is static and stays for forms
            // opened later.
            ScanNetWorkDev.GetNetDeviceParaEvents -= new ScanNetWorkDev.NetDeviceEvents(LoadDevInfo);
            ScanNetWorkDev.NetDeviceSaveParaCallBackEvents -= new ScanNetWorkDev.NetDeviceSaveParaCallBack(this.ScanNetWorkDev_NetDeviceSaveParaCallBackEvents); 
        }
        #endregion

        #region 动、静态 IP 改变时
        /// <summary>
        /// 动态 静态  静态启用IP和网关编辑框
        /// </summary>
        private void cboIPType_SelectIdChanged(object sender, EventArgs e)
        {
            //如果是静态IP类型
            if (cboIPType.Text.Equals(NetDev.IPType.Static.ToString()))
                txtIP.Enabled = txtGateway.Enabled = true;
            else
                txtIP.Enabled = txtGateway.Enabled = false;
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this block is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, and releases the form and the child controls
            // it contains.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetWorkDevSetForm));
            this.dgvDevs = new AppControl.MyDataGrid();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnScan = new AppControl.MyBaseButton();
            this.grpParas = new System.Windows.Forms.GroupBox();
            this.cboIPType = new AppControl.MyComboBox();
            this.lblIPType = new AppControl.MyLable();
            this.txtGateway = new AppControl.MyTextBox();
            this.txtSubnetMask = new AppControl.MyTextBox();
            this.txtIP = new AppControl.MyTextBox();
            this.txtPortNo = new AppControl.MyTextBox();
            this.txtMAC = new System.Windows.Forms.MaskedTextBox();
            this.cboWorkMode = new AppControl.MyComboBox();
            this.lblWorkMode = new AppControl.MyLable();
            this.lblPortNo = new AppControl.MyLable();
            this.lblMAC = new AppControl.MyLable();
            this.lblGateway = new AppControl.MyLable();
            this.lblSubnetMask = new AppControl.MyLable();
            this.lblIP = new AppControl.MyLable();
            this.btnSave = new AppControl.MyBaseButton();
            this.btnCancel = new AppControl.MyBaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevs)).BeginInit();
            this.grpParas.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDevs
            // 
            this.dgvDevs.AllowUserToAddRows = false;
            this.dgvDevs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDevs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIP,
            this.colMAC,
            this.colPortNo,
            this.colWorkMode});
            this.dgvDevs.Location = new System.Drawing.Point(17, 33);
            this.dgvDevs.Name = "dgvDevs";
            this.dgvDevs.RowTemplate.Height = 23;
            this.dgvDevs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevs.Size = new System.Drawing.Size(289, 113);
            this.dgvDevs.TabIndex = 0;
            this.dgvDevs.Visible = false;
            this.dgvDevs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevs_CellDoubleClick);
            // 
            // colIP
            // 
            this.colIP.HeaderText = "IP";
            this.colIP.Name = "colIP";
            this.colIP.ReadOnly = true;
            this.colIP.Width = 120;
            // 
            // colMAC
            // 
            this.colMAC.HeaderText = "MAC";
            this.colMAC.Name = "colMAC";
            this.colMAC.ReadOnly = true;
            this.colMAC.Width = 150;
            // 
            // colPortNo
            // 
            this.colPortNo.HeaderText = "PortNo";
            this.colPortNo.Name = "colPortNo";
            this.colPortNo.ReadOnly = true;
            this.colPortNo.Width = 80;
            // 
            // colWorkMode
            // 
            this.colWorkMode.HeaderText = "Work Mode";
            this.colWorkMode.Name = "colWorkMode";
            this.colWorkMode.ReadOnly = true;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(46, 100);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(207, 30);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // grpParas
            // 
            this.grpParas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpParas.Controls.Add(this.cboIPType);
            this.grpParas.Controls.Add(this.lblIPType);
            this.grpParas.Controls.Add(this.txtGateway);
            this.grpParas.Controls.Add(this.txtSubnetMask);
            this.grpParas.Controls.Add(this.txtIP);
            this.grpParas.Controls.Add(this.txtPortNo);
            this.grpParas.Controls.Add(this.txtMAC);
            this.grpParas.Controls.Add(this.cboWorkMode);
            this.grpParas.Controls.Add(this.lblWorkMode);
            this.grpParas.Controls.Add(this.lblPortNo);
            this.grpParas.Controls.Add(this.lblMAC);
            this.grpParas.Controls.Add(this.lblGateway);
            this.grpParas.Controls.Add(this.lblSubnetMask);
            this.grpParas.Controls.Add(this.lblIP);
            this.grpParas.Location = new System.Drawing.Point(12, 33);
            this.grpParas.Name = "grpParas";
            this.grpParas.Size = new System.Drawing.Size(294, 113);
            this.grpParas.TabIndex = 2;
            this.grpParas.TabStop = false;
            // 
            // cboIPType
            // 
            this.cboIPType.BackColor = System.Drawing.Color.Transparent;
            this.cboIPType.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboIPType.BorderImage")));
            this.cboIPType.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboIPType.DownButtonHoverIcon")));
            this.cboIPType.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboIPType.DownButtonIcon")));
            this.cboIPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboIPType.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.cboIPType.ItemHeight = 21;
            this.cboIPType.Items = new string[0];
            this.cboIPType.ItemWidth = 118;
            this.cboIPType.Lines = new string[0];
            this.cboIPType.Location = new System.Drawing.Point(93, 13);
            this.cboIPType.MaxLength = 32767;
            this.cboIPType.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboIPType.Name = "cboIPType";
            this.cboIPType.ReadOnly = false;
            this.cboIPType.SelectedIndex = -1;
            this.cboIPType.Size = new System.Drawing.Size(118, 24);
            this.cboIPType.TabIndex = 1;
            this.cboIPType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboIPType.Visible = false;
            this.cboIPType.WaterColor = System.Drawing.Color.DarkGray;
            this.cboIPType.WaterText = "";
            this.cboIPType.SelectIdChanged += new System.EventHandler(this.cboIPType_SelectIdChanged);
            // 
            // lblIPType
            // 
            this.lblIPType.AutoSize = true;
            this.lblIPType.Location = new System.Drawing.Point(21, 19);
            this.lblIPType.Name = "lblIPType";
            this.lblIPType.Size = new System.Drawing.Size(47, 12);
            this.lblIPType.TabIndex = 0;
            this.lblIPType.Text = "IP Type";
            this.lblIPType.TextStyle = AppControl.TextStyle.Normal;
            this.lblIPType.Visible = false;
            // 
            // txtGateway
            // 
            this.txtGateway.BackColor = System.Drawing.Color.Transparent;
            this.txtGateway.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtGateway.BorderImage")));
            this.txtGateway.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txtGateway.DownButtonIcon")));
            this.txtGateway.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.txtGateway.IsPasswordChat = '\0';
            this.txtGateway.IsSystemPasswordChar = false;
            this.txtGateway.Lines = new string[0];
            this.txtGateway.Location = new System.Drawing.Point(93, 46);
            this.txtGateway.MaxLength = 15;
            this.txtGateway.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtGateway.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txtGateway.MouseMoveImage")));
            this.txtGateway.Multiline = false;
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.ReadOnly = false;
            this.txtGateway.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtGateway.ShowDownButton = false;
            this.txtGateway.Size = new System.Drawing.Size(118, 24);
            this.txtGateway.TabIndex = 7;
            this.txtGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGateway.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtGateway.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txtGateway.WaterColor = System.Drawing.Color.DarkGray;
            this.txtGateway.WaterText = "";
            this.txtGateway.WordWrap = true;
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.BackColor = System.Drawing.Color.Transparent;
            this.txtSubnetMask.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtSubnetMask.BorderImage")));
            this.txtSubnetMask.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txtSubnetMask.DownButtonIcon")));
            this.txtSubnetMask.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.txtSubnetMask.IsPasswordChat = '\0';
            this.txtSubnetMask.IsSystemPasswordChar = false;
            this.txtSubnetMask.Lines = new string[0];
            this.txtSubnetMask.Location = new System.Drawing.Point(300, 39);
            this.txtSubnetMask.MaxLength = 15;
            this.txtSubnetMask.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtSubnetMask.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txtSubnetMask.MouseMoveImage")));
            this.txtSubnetMask.Multiline = false;
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.ReadOnly = false;
            this.txtSubnetMask.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSubnetMask.ShowDownButton = false;
            this.txtSubnetMask.Size = new System.Drawing.Size(118, 24);
            this.txtSubnetMask.TabIndex = 5;
            this.txtSubnetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSubnetMask.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtSubnetMask.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txtSubnetMask.Visible = false;
            this.txtSubnetMask.WaterColor = System.Drawing.Color.DarkGray;
            this.txtSubnetMask.WaterText = "";
            this.txtSubnetMask.WordWrap = true;
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.Transparent;
            this.txtIP.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtIP.BorderImage")));
            this.txtIP.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txtIP.DownButtonIcon")));
            this.txtIP.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.txtIP.IsPasswordChat = '\0';
            this.txtIP.IsSystemPasswordChar = false;
            this.txtIP.Lines = new string[0];
            this.txtIP.Location = new System.Drawing.Point(93, 16);
            this.txtIP.MaxLength = 15;
            this.txtIP.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtIP.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txtIP.MouseMoveImage")));
            this.txtIP.Multiline = false;
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = false;
            this.txtIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtIP.ShowDownButton = false;
            this.txtIP.Size = new System.Drawing.Size(118, 24);
            this.txtIP.TabIndex = 3;
            this.txtIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIP.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtIP.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txtIP.WaterColor = System.Drawing.Color.DarkGray;
            this.txtIP.WaterText = "";
            this.txtIP.WordWrap = true;
            // 
            // txtPortNo
            // 
            this.txtPortNo.BackColor = System.Drawing.Color.Transparent;
            this.txtPortNo.BorderImage = ((System.Drawing.Image)(resources.GetObject("txtPortNo.BorderImage")));
            this.txtPortNo.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txtPortNo.DownButtonIcon")));
            this.txtPortNo.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.txtPortNo.IsPasswordChat = '\0';
            this.txtPortNo.IsSystemPasswordChar = false;
            this.txtPortNo.Lines = new string[0];
            this.txtPortNo.Location = new System.Drawing.Point(300, 66);
            this.txtPortNo.MaxLength = 6;
            this.txtPortNo.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtPortNo.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("txtPortNo.MouseMoveImage")));
            this.txtPortNo.Multiline = false;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.ReadOnly = false;
            this.txtPortNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPortNo.ShowDownButton = false;
            this.txtPortNo.Size = new System.Drawing.Size(88, 24);
            this.txtPortNo.TabIndex = 11;
            this.txtPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPortNo.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txtPortNo.TextEnableBackColor = System.Drawing.Color.Transparent;
            this.txtPortNo.Visible = false;
            this.txtPortNo.WaterColor = System.Drawing.Color.DarkGray;
            this.txtPortNo.WaterText = "";
            this.txtPortNo.WordWrap = true;
            // 
            // txtMAC
            // 
            this.txtMAC.Location = new System.Drawing.Point(93, 76);
            this.txtMAC.Mask = "AA-AA-AA-AA-AA-AA";
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.ReadOnly = true;
            this.txtMAC.Size = new System.Drawing.Size(118, 21);
            this.txtMAC.TabIndex = 9;
            // 
            // cboWorkMode
            // 
            this.cboWorkMode.BackColor = System.Drawing.Color.Transparent;
            this.cboWorkMode.BorderImage = ((System.Drawing.Image)(resources.GetObject("cboWorkMode.BorderImage")));
            this.cboWorkMode.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cboWorkMode.DownButtonHoverIcon")));
            this.cboWorkMode.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cboWorkMode.DownButtonIcon")));
            this.cboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboWorkMode.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Other;
            this.cboWorkMode.ItemHeight = 21;
            this.cboWorkMode.Items = new string[] {
        "TCP Server",
        "UDP Server"};
            this.cboWorkMode.ItemWidth = 118;
            this.cboWorkMode.Lines = new string[0];
            this.cboWorkMode.Location = new System.Drawing.Point(300, 96);
            this.cboWorkMode.MaxLength = 32767;
            this.cboWorkMode.MinimumSize = new System.Drawing.Size(20, 24);
            this.cboWorkMode.Name = "cboWorkMode";
            this.cboWorkMode.ReadOnly = false;
            this.cboWorkMode.SelectedIndex = -1;
            this.cboWorkMode.Size = new System.Drawing.Size(118, 24);
            this.cboWorkMode.TabIndex = 13;
            this.cboWorkMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboWorkMode.Visible = false;
            this.cboWorkMode.WaterColor = System.Drawing.Color.DarkGray;
            this.cboWorkMode.WaterText = "";
            // 
            // lblWorkMode
            // 
            this.lblWorkMode.AutoSize = true;
            this.lblWorkMode.Location = new System.Drawing.Point(228, 101);
            this.lblWorkMode.Name = "lblWorkMode";
            this.lblWorkMode.Size = new System.Drawing.Size(59, 12);
            this.lblWorkMode.TabIndex = 12;
            this.lblWorkMode.Text = "Work Mode";
            this.lblWorkMode.TextStyle = AppControl.TextStyle.Normal;
            this.lblWorkMode.Visible = false;
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(228, 72);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(41, 12);
            this.lblPortNo.TabIndex = 10;
            this.lblPortNo.Text = "PortNo";
            this.lblPortNo.TextStyle = AppControl.TextStyle.Normal;
            this.lblPortNo.Visible = false;
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Location = new System.Drawing.Point(21, 85);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(23, 12);
            this.lblMAC.TabIndex = 8;
            this.lblMAC.Text = "MAC";
            this.lblMAC.TextStyle = AppControl.TextStyle.Normal;
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(21, 53);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(47, 12);
            this.lblGateway.TabIndex = 6;
            this.lblGateway.Text = "Gateway";
            this.lblGateway.TextStyle = AppControl.TextStyle.Normal;
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(228, 45);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(71, 12);
            this.lblSubnetMask.TabIndex = 4;
            this.lblSubnetMask.Text = "Subnet mask";
            this.lblSubnetMask.TextStyle = AppControl.TextStyle.Normal;
            this.lblSubnetMask.Visible = false;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(21, 22);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(17, 12);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP";
            this.lblIP.TextStyle = AppControl.TextStyle.Normal;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 152);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(136, 36);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(170, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(136, 36);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NetWorkDevSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 204);
            this.Controls.Add(this.grpParas);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.dgvDevs);
            this.Name = "NetWorkDevSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NetWorkDevSetForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NetWorkDevSetForm_FormClosed);
            this.Load += new System.EventHandler(this.NetWorkDevSetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevs)).EndInit();
            this.grpParas.ResumeLayout(false);
            this.grpParas.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
