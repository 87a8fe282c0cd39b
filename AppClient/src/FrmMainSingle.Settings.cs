/*
 * Handles the main window's menu, toolbar and tree events for the device selected in
 * CSysMess.CurDevRow. A preset is exported to a .Parm file, or imported from one and checked
 * against the device's product ID. When the device is online, an import is sent as a queue of
 * frames. It also applies the theme colour and switches the interface language by reloading
 * CSysMess.TextDt and re-texting every open form. It runs firmware updates over COM or USB,
 * detects the connection type, draws device tree nodes that hold MAC/IP data, and opens a dialog
 * on a configurable shortcut key.
 */
using AppControl;
using AppHelper;
using DevOption;
using DevOperate;
using FirmwareUpdate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace AppClient
{
    /// <summary>
    /// 系统主窗体
    /// </summary>
    public partial class FrmMainSingle : Win8Base
    {

        /// <summary>
        /// 导出模块预设
        /// </summary>
        private void cm_ExportParm_Click(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.Filter = @"Parm files(*.Parm)|*.Parm";
                sf.FilterIndex = 1;
                sf.RestoreDirectory = true;
                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A fresh DevFactory holding exactly one preset, built from the current device
                    // row and named after its unit, is what gets written to the file.
                    _fac = new DevFactory();
                    string fileName = sf.FileName;
                    _fac.DevUint = CSysMess.CurDevRow["unit"].ToString();
                    _fac.PresetNames = new string[1];
                    _fac.Presets = new DevArchive[1];
                    // ProId is parsed from the row as an unsigned integer, so a non-numeric or
                    // negative proid throws here, before anything is saved.
                    _fac.ProId = Convert.ToUInt32(CSysMess.CurDevRow["proid"].ToString());
                    _fac.Presets[0] = AppCommon.BuildArchive(CSysMess.CurDevRow);
                    _fac.PresetNames[0] = CSysMess.CurDevRow["unit"].ToString();

                    SaveFac(_fac, fileName);
                }
            }
        }

        /// <summary>
        /// 导入模块预设
        /// </summary>
        private void cm_ImportParm_Click(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Filter = @"Parm files(*.Parm)|*.Parm";
                open.FilterIndex = 1;
                open.RestoreDirectory = true;
                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = open.FileName;
                    if (File.Exists(fileName))
                    {
                        byte[] bytObj = null;
                        //读取二进制文件
                        using (System.IO.FileStream fs = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            // The whole file is read into memory in one call; the length is cast
                            // to int, so the buffer size is bounded by int.MaxValue.
                            bytObj = new byte[fs.Length];//实例化文件长度的字节
                            fs.Read(bytObj, 0, (int)fs.Length);//读文件
                        }

                        Object o = ObjHelper.DeserializeObject(bytObj);//反序列化后包含文件内容的对象
                        // The deserialized object is cast straight to DevFactory, so a file
                        // holding any other type throws InvalidCastException here.
                        _fac = (DevFactory)o;
                        // Product IDs are compared as strings, so a preset made for another
                        // product is refused before any value reaches the page or the device.
                        if (CSysMess.CurDevRow["proid"].ToString() != _fac.ProId.ToString())
                        {
                            AppCommon.ShowTips("M0023");//产品ID不匹配
                            return;
                        }

                        // Only the first preset in the file is applied, whatever the file's preset
                        // count, and it goes to the page before the online/offline branch.
                        AppCommon.TbCurrPreset(dm, _fac.Presets[0]);//预设值设到页面
                        if (dm.Online == true)
                        {
                            SetProcess();
                            // _readMark and _isRead mark the read/ACK state as a preset download
                            // before any frame is built, as the comment below relies on.
                            _readMark = 3;
                            _isRead = true;
                            // The frames go out as they are built: built after _isRead, none of their ACKs is dropped
                            _tempDic = AppCommon.GetDevParam(CSysMess.CurDevRow, CFunIndex.funTempPreset);
                            FrmProcess pro = null;

                            if (this.ActiveMdiChild != null)
                            {
                                DeviceWorkspaceForm fm = this.ActiveMdiChild as DeviceWorkspaceForm;
                                pro = fm.Controls["FrmProcess"] as FrmProcess;
                            }
                            else
                            {
                                // Without an active MDI child the progress control is looked up on
                                // the main form itself; the lookup is by the control name
                                // "FrmProcess" in both cases.
                                pro=this.Controls["FrmProcess"] as FrmProcess;
                            }

                            // Receiving is turned off for the duration of the transfer.
                            SetRecivEnable(false);
                            // Maximum is set before the first frame is taken off the queue. With
                            // 10 frames, Maximum becomes 9 and, after the Dequeue below, 9 frames
                            // remain in _tempDic.
                            pro.Maximum = _tempDic.Count - 1;
                            string guid = CSysMess.CurDevRow["guid"].ToString();
                            // Only the first frame is queued here, on the device's send queue
                            // keyed by its guid; the remaining frames stay in _tempDic.
                            DataSend.DevFrameList[guid].Enqueue(_tempDic.Dequeue());
                        }
                        else//没在线修改路由表
                        {
                            // Offline, the imported values only rebuild the device's route table
                            // and refresh the workspace form, with nothing sent.
                            DevHelper.InitlRoute(CSysMess.CurDevRow);
                            if (this.ActiveMdiChild != null)
                            {
                                DeviceWorkspaceForm fm = this.ActiveMdiChild as DeviceWorkspaceForm;
                                fm.RefreshForm();
                            }
                        }
                        // The current preset index is reset to 0 in both the online and offline
                        // cases.
                        dm.CurrentPreset = 0;
                    }
                }//if
            }
        }//function

        /// <summary>
        /// 系统窗体关闭
        /// </summary>
        private void FrmMainSingle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When _edition is set, closing the main form restarts the application instead of just
            // ending it.
            if (_edition)
            {
                Application.Restart();//重启
            }
            _edition = false;
        }

        private void SetColor()
        {
            Color c = ControlMess.AppColor;
            ColorTable.CaptionActive = c;

            // The hover colour is derived from the chosen theme colour. It is then reused for item
            // splitters and borders on the menu, the tool strip and both context menus, so all
            // four stay in step with one base colour.
            menu.ItemHover = RenderHelper.GetColor(c, 0, -35, -24, -9);
            menu.ItemPressed = c;
            menu.TitleColor = c;
            menu.BaseItemSplitter = menu.ItemHover;
            menu.ItemBorder = menu.ItemHover;

            Tsp.ItemHover = menu.ItemHover;
            Tsp.ItemPressed = c;
            Tsp.TitleColor = c;
            Tsp.BaseItemSplitter = menu.ItemHover;
            Tsp.ItemBorder = menu.ItemHover;
            Tsp.BaseItemHover = Tsp.ItemHover;
            Tsp.BaseItemPressed = c;
            Tsp.BaseItemBorder = menu.ItemHover;
            

            ContextMenu.ItemHover = menu.ItemHover;
            ContextMenu.ItemPressed = c;
            ContextMenu.TitleColor = c;
            ContextMenu.ItemSplitter = menu.ItemHover;
            ContextMenu.ItemBorder = menu.ItemHover;

            ContextDev.ItemHover = menu.ItemHover;
            ContextDev.ItemPressed = c;
            ContextDev.TitleColor = c;
            ContextDev.ItemSplitter = menu.ItemHover;
            ContextDev.ItemBorder = menu.ItemHover;
        }

        /// <summary>
        /// 改变系统颜色
        /// </summary>
        private void ts_SystemColor_Click(object sender, EventArgs e)
        {
            using (FrmSysColor fc = new FrmSysColor())
            {
                if (fc.ShowDialog() == DialogResult.OK)
                {
                    ControlMess.AppColor = fc.SeletedCorlor;
                    // Other forms are closed before the colours are reapplied; this form and its
                    // active MDI child are then invalidated so they repaint with the new colour.
                    CloseOtherForm();
                    SetColor();

                    this.Invalidate();

                    if (this.ActiveMdiChild != null)
                        this.ActiveMdiChild.Invalidate();
                }
            }
        }

        /// <summary>
        /// 添加语言类型
        /// </summary>
        private void AddLanType()
        {
            // The language menu is rebuilt from scratch, so calling this again does not duplicate
            // entries.
            ts_Language.DropDownItems.Clear();

            string sql = "select * from LangType ";
            DataTable dt = CSysMess.DB.ExecSql(sql);
            foreach (DataRow dr in dt.Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // The item's Name holds the langid, which item_Click reads back as the new system
                // language.
                item.Name = dr["langid"].ToString();
                item.Text = dr["tpname"].ToString();
                item.Click += new EventHandler(item_Click);
                // The entry matching the current language starts checked, so the menu shows the
                // active language when first opened.
                if (CSysMess.SysLang == dr["langid"].ToString())
                {
                    item.Checked = true;
                }
                ts_Language.DropDownItems.Add(item);
            }
        }

        private void AddDevMenu()
        {
            try
            {
                // Both the menu and the toolbar drop-down are rebuilt from CSysMess.DevListDt,
                // each with its own item instances, since a ToolStripItem can belong to only one
                // owner.
                ts_New.DropDownItems.Clear();
                btn_New.DropDownItems.Clear();
                Dictionary<string, ToolStripMenuItem> dics1 = new Dictionary<string, ToolStripMenuItem>();
                Dictionary<string, ToolStripMenuItem> dics2 = new Dictionary<string, ToolStripMenuItem>();

                foreach (DataRow dr in CSysMess.DevListDt.Rows)
                {
                    string key = dr["devname"].ToString();
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Name = "ts_" + dr["devname"].ToString();
                    item.Text = key;
                    item.Tag = dr["proid"].ToString();
                    item.Click += new EventHandler(Uint_Click);
                    ts_New.DropDownItems.Add(item);

                    // Rows sharing a devname hide the earlier item, so only the last row per name
                    // stays visible. Two rows named "Amp" with proid 10 then 12 leave one visible
                    // "Amp" item tagged "12".
                    if (dics1.ContainsKey(key)) dics1[key].Visible = false;
                    dics1[key] = item;

                    ToolStripMenuItem item2 = new ToolStripMenuItem();
                    item2.Name = "ts_" + dr["devname"].ToString();
                    item2.Text = key;
                    item2.Tag = dr["proid"].ToString();
                    item2.Click += new EventHandler(Uint_Click);
                    btn_New.DropDownItems.Add(item2);

                    if (dics2.ContainsKey(key)) dics2[key].Visible = false;
                    dics2[key] = item2;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                // The exception is logged with the DB connection info and then rethrown to the
                // caller.
                throw ex;
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = sender as ToolStripMenuItem;
            // The new language is saved to the system settings before the texts are reloaded, so
            // it also applies on the next start.
            CSysMess.SysLang = itm.Name;

            //修改配置文件
            CSysMess.SystemSet.SysLang = itm.Name;
            CCommon.SaveSystemSet();

            // Doubling single quotes keeps the langid inside the SQL string literal.
            string langId = (CSysMess.SysLang ?? "").Replace("'", "''");
            CSysMess.TextDt = CSysMess.DB.ExecSql("select * from SysLang where langid='" + langId + "' order by cname", true);
            //语言要重新设置
            AppCommon.SetText(this);
            AppCommon.SetContextMenuStripText(this, ContextMenu);
            AppCommon.SetContextMenuStripText(this, ContextDev);
            SetLanguage();

            // Checks are cleared on every language entry before the clicked one is checked, so
            // exactly one stays checked.
            foreach (ToolStripMenuItem mic in ts_Language.DropDownItems)
            {
                mic.Checked = false;
            }
            itm.Checked = true;

            string cname = "ts_Connect";
            string ctext = "";
            // The tooltip key depends on connection state: ts_DisConnect when the current device
            // is online, otherwise ts_Connect, including when no device is selected.
            if (CSysMess.CurDevRow != null && CSysMess.CurDevRow["mess"] is DevMess)
            {
                DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                cname = dm.Online ? "ts_DisConnect" : "ts_Connect";
            }
            DataRow[] rows = CSysMess.TextDt.Select("frm='FrmMainSingle' and cname='" + cname + "'");
            // rows[0] assumes a SysLang row exists for this key in the new language; with none,
            // this throws IndexOutOfRangeException.
            ctext = rows[0]["ctext"].ToString();
            btn_Connect.ToolTipText = ctext;
        }

        private void SetLanguage()
        {
            SetStatus();
            
            // Open forms are copied into an array first, so the loop does not enumerate
            // Application.OpenForms directly while each form resets its texts.
            Form[] frms = Application.OpenForms.Cast<Form>().ToArray();
            foreach (Form frm in frms)
            {
                if (frm is ILangForm)
                {
                    ILangForm f = frm as ILangForm;
                    f.SetLanguage();
                }
            }

            // Device workspace children take their texts through AppCommon.SetText, separately
            // from the ILangForm pass above.
            Form[] children = MdiChildren;
            foreach (Form child in children)
            {
                if (child is DeviceWorkspaceForm)
                {
                    DeviceWorkspaceForm frm1 = child as DeviceWorkspaceForm;
                    AppCommon.SetText(frm1);
                }
            }
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        private void ts_FirUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // _isUpdate stays true for the whole update and is cleared in finally, even when
                // the dialog throws.
                _isUpdate = true;
                Dictionary<string, string> fmTextDic = AppCommon.GetTextTable("UpdateFrm");
                // Only COM and USB connections get an update dialog; for UDP or TCP this handler
                // does nothing besides toggling _isUpdate.
                if (_connType == ConnectionType.COM)
                {
                    using (UpdateFrm dlg = new UpdateFrm(fmTextDic))
                    {
                        // Before the dialog takes the port, its ConnectClose callback suspends the
                        // COM send thread, closes and disposes the port, and marks the current
                        // device offline.
                        dlg.ConnectClose += () =>
                        {
                            DataSend.SendThd.Suspend();
                            PortHelper.CloseComPort();
                            PortHelper.ComPort.Dispose();
                            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                            dm.Online = false;
                            SetState(CSysMess.CurDevRow["guid"].ToString());
                        };
                        dlg.ExitApp = true;
                        dlg.ShowDialog();
                        // Once the dialog closes, the send thread is resumed if it was left
                        // suspended.
                        if (DataSend.SendThd.ThreadState.HasFlag(ThreadState.Suspended))
                        {
                            DataSend.SendThd.Resume();//如果线程挂起重新运行
                        }
                    }
                }
                else if (_connType == ConnectionType.USB)
                {
                    using (UsbUpdateFrm dlg = new UsbUpdateFrm(fmTextDic))
                    {
                        dlg.ConnectClose += () =>
                        {
                            // The USB path mirrors the COM path: it suspends the USB send thread,
                            // closes the USB link and marks the device offline.
                            UsbDataSend.SendThd.Suspend();
                            UsbDataSend.CloseUSB();
                            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
                            dm.Online = false;
                            SetState(CSysMess.CurDevRow["guid"].ToString());
                        };
                        dlg.ExitApp = true;
                        dlg.ShowDialog();
                        if (UsbDataSend.SendThd.ThreadState.HasFlag(ThreadState.Suspended))
                        {
                            UsbDataSend.SendThd.Resume();//如果线程挂起重新运行
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                throw ex;
            }
            finally
            {
                _isUpdate = false;
            }
        }

        /// <summary>
        /// 修改设备厂家名称
        /// </summary>
        private void devToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmFactoryName dlg = new FrmFactoryName(CSysMess.CurDevRow["guid"].ToString()))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = CSysMess.CurDevRow;
                    string factoryName = dr["unit"].ToString();

                    // The factory name falls back to the unit when the row's factoryname is
                    // DBNull, null or empty.
                    if (!(dr["factoryname"] is DBNull) &&
                        dr["factoryname"] != null &&
                        dr["factoryname"].ToString() != "")
                        factoryName = dr["factoryname"].ToString();
                    string txt = "<" + dr["xh"] + "> " + dr["devname"] + " - " + factoryName;
                    // Network devices get the "<index> name-|-MAC(IP)" form that tv_DrawNode
                    // splits into three lines; here the number is the node's position plus one,
                    // not the row's xh.
                    if (tv.Nodes[dr["guid"].ToString()].Tag is DevOperate.NetDev)
                    {
                        NetDev nDev = tv.Nodes[dr["guid"].ToString()].Tag as DevOperate.NetDev;
                        int xh = tv.Nodes[dr["guid"].ToString()].Index + 1;
                        string nameorunit = dr["devname"] + " - " + factoryName;
                        // nameorunit is emptied only when devname and factoryName are both empty,
                        // which avoids a bare " - " in the node text.
                        if ((dr["devname"] + factoryName).Length == 0) nameorunit = "";
                        txt = "<" + xh + "> " + nameorunit + "-|-" + nDev.MAC + "(" + nDev.IP + ")";
                    }
                    tv.Nodes[dr["guid"].ToString()].Text = txt;
                    //刷新控件
                    if (this.ActiveMdiChild is DeviceWorkspaceForm)
                    {
                        (this.ActiveMdiChild as DeviceWorkspaceForm).RefreshText();
                    }
                }
            }
        }

        /// <summary>
        /// 串口、网络设备自动识别
        /// </summary>
        private ConnectionType GetConnectionType()
        {
            //USB优先，所以添加USB连接检测
            bool usbConnect = UsbDataSend.USBConect();//USB连接
            // Detection tries USB first, then UDP, then TCP, then the COM port, and takes the
            // first one that succeeds.
            if (usbConnect == true)
            {
                CSysMess.Port = "USB";
                // The USB and COM probes close their link after succeeding; detection only reports
                // the type.
                UsbDataSend.CloseUSB();
                return ConnectionType.USB;
            }
            bool udpConnect = UdpSend.ConnectUDP(CSysMess.SystemSet.IPAddress);
            if (udpConnect == true)
            {
                // After a successful probe, the connect call is repeated only when an IP address
                // is configured.
                if (CSysMess.SystemSet.IPAddress.Trim().Length > 0)
                    UdpSend.ConnectUDP(CSysMess.SystemSet.IPAddress);
                return ConnectionType.UDP;
            }
            bool tcpConnect = TcpSend.ConnectTCP(CSysMess.SystemSet.IPAddress);
            if (tcpConnect == true)
            {
                if (CSysMess.SystemSet.IPAddress.Trim().Length > 0)
                    TcpSend.ConnectTCP(CSysMess.SystemSet.IPAddress);
                return ConnectionType.TCP;
            }
            if (PortHelper.OpenComPort() == true)
            {
                PortHelper.CloseComPort();
                return ConnectionType.COM;
            }
            // COM is returned both when the COM port opens and when nothing connects.
            return ConnectionType.COM;//连接那个都不可以则默认为COM

        }

        private void ts_FactoryName_Click(object sender, EventArgs e)
        {
            using (FrmFactoryName dlg = new FrmFactoryName())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 相机界面
        /// </summary>
        private void ts_Camera_Click(object sender, EventArgs e)
        {
            using (FrmCamera dlg = new FrmCamera())
            {
                dlg.ShowDialog();
            }
        }

        private void ts_Camera_EnabledChanged(object sender, EventArgs e)
        {
            // The Advanced menu is shown exactly when the camera item is enabled.
            ts_Advanced.Visible = ts_Camera.Enabled;
        }

        private void ts_ComParaSet_Click(object sender, EventArgs e)
        {
            using (FrmSetComPara dlg = new FrmSetComPara())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 树控件重绘
        /// </summary>
        private void tv_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            //background
            if ((e.State & TreeNodeStates.Selected) != 0)
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.ActiveCaption), e.Bounds);

            //string
            string txt = e.Node.Text;
            if (txt.Contains("-|-"))
            {
                string txt1 = txt.Substring(0, txt.IndexOf("-|-"));
                // The MAC is the text between "-|-" and the last "(", so a "(" inside the device
                // name does not cut it short.
                string txt2 = ("   -MAC:" + txt.Substring(txt.IndexOf("-|-") + 3, txt.LastIndexOf("(") - txt.IndexOf("-|-") - 3));
                string txt3 = ("   -IP :" + txt.Substring(txt.LastIndexOf("(")).Replace("(", "").Replace(")", ""));
                e.Graphics.DrawString(
                    txt1,
                    Font,
                    new SolidBrush(ForeColor),
                    new PointF(
                        e.Bounds.Location.X + 0.2f,
                        e.Bounds.Location.Y + 0.2f
                        )
                    );
                e.Graphics.DrawString(
                    txt2,
                    Font,
                    new SolidBrush(ForeColor),
                    new PointF(
                        e.Bounds.Location.X + 0.2f,
                        e.Bounds.Location.Y + 12f + 0.2f
                        )
                    );
                e.Graphics.DrawString(
                    txt3,
                    Font,
                    new SolidBrush(ForeColor),
                    new PointF(
                        e.Bounds.Location.X + 0.2f,
                        e.Bounds.Location.Y + 24f + 0.2f
                        )
                    );
            }
            else
            {
                // Other nodes are drawn on one line at a vertical offset of 7.2.
                e.Graphics.DrawString(
                        txt,
                        Font,
                        new SolidBrush(ForeColor),
                        new PointF(
                            e.Bounds.Location.X + 0.2f,
                            e.Bounds.Location.Y + 7.2f
                            )
                        );
            }
        }

        /// <summary>
        /// 修改网络参数
        /// </summary>
        private void ModNetPara_Click(object sender, EventArgs e)
        {
            // nDev stays null when the selected node has no tag or its tag is not a NetDev; the
            // settings dialog is then given null.
            NetDev nDev = null;
            if (tv.SelectedNode != null && tv.SelectedNode.Tag != null)
                nDev = tv.SelectedNode.Tag as NetDev;
            NetWorkDevSetForm dlg = new NetWorkDevSetForm(nDev);
            dlg.ShowDialog();

            if (tv.SelectedNode == null) return;
            // The project row is matched by the tree node's Name, which holds the device guid.
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + tv.SelectedNode.Name + "'");

            if (drs.Length == 0) return;
            //最终把IP保存到ProjectDt里面才有效
            drs[0]["ip"] = nDev.IP;
            //添加到节点
            addDevToTree(drs[0], nDev);
        }

        /// <summary>
        /// 设备模块连接
        /// </summary>
        private void FrmMainSingle_Shown(object sender, EventArgs e)
        {
            // A project reopened at Load (OpenLastFile) already gave the tree its device.
            if (CSysMess.SystemSet.PortType != 3 && CSysMess.SystemSet.PortType != 5 && tv.Nodes.Count == 0)
            {
                string connectType = CCommon.BuiltNewKey();//USB，COM，TCP，UDP

                this.InitiDevice(connectType);
            }
            else//UDP (3) and TCP (5) open no device at start (the scan finds theirs, as after Port Select), nor does a reopened project
            {
                StartTimer();//窗口不重新加载
            }

        }

        private void btn_Scan_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Offline is cleared before scanning, and the tree and menu are disabled until the
                // scan's Finished callback enables them again, together with the tool strip.
                CSysMess.Offline = false; //能够建立连接
                pnl_tv.Enabled = menu.Enabled = false;
                BiultNet biuldForm = NewBiultNet();
                biuldForm.Finished += () =>
                {
                    pnl_tv.Enabled = Tsp.Enabled = menu.Enabled = true;
                };
                // Exceptions from starting the scan are logged and not rethrown, so a failed scan
                // does not close the form.
                biuldForm.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }

        }

        private void tm_ConType_Tick(object sender, EventArgs e)
        {
            try
            {
                // Labels come from the current language. For COM the port name replaces the C0004
                // text only when one is set, followed by the baud rate.
                string t1 = AppCommon.GetText("C0002");
                string t2 = AppCommon.GetText("C0003");
                string t3 = AppCommon.GetText("C0004");
                string ip = "";
                switch (_connType)
                {
                    case ConnectionType.COM:
                        if(CSysMess.Port!=null)
                        {
                            t3 = CSysMess.Port;
                        }
                        ts2.Text = t1 + t3 + "  " + t2 + CSysMess.BaudRate;
                        break;
                    case ConnectionType.USB:
                        ts2.Text = t1 + "USB" ;
                        break;
                    case ConnectionType.UDP:
                        ip = UdpSend.GetHostIP();
                        ts2.Text = t1 + "UDP  (" + ip + ")";
                        break;
                    case ConnectionType.TCP:
                        // UDP and TCP both show the host IP returned by UdpSend.GetHostIP.
                        ip = UdpSend.GetHostIP();
                        ts2.Text = t1 + "TCP  (" + ip + ")";
                        break;
                    default:
                        break;
                }
                // The status text is padded with four spaces on each side.
                ts2.Text = "    " + ts2.Text + "    ";
            }
            catch (Exception ex)
            {
               
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                // After logging, the timer's Start method is called again.
                tm_ConType.Start();
            }
           

           
        }

        /// <summary>
        /// 快捷键支持
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ShortKey is split on "+", so "Ctrl+F11" gives ["Ctrl", "F11"]. The last part is the
            // key, and any earlier parts name required modifiers.
            string[] keys = ShortKey.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);

            isCtrl = keyData.HasFlag(Keys.Control);
            isAlt = keyData.HasFlag(Keys.Alt);
            isShift = keyData.HasFlag(Keys.Shift);
            bool bl = true;

            // A modifier is only required when it is listed; unlisted ones are not checked. With
            // "Ctrl+F11", Ctrl+Shift+F11 also matches.
            bl = bl && (!keys.Contains("Ctrl") || isCtrl);
            bl = bl && (!keys.Contains("Alt") || isAlt);
            bl = bl && (!keys.Contains("Shift") || isShift);

            // The key name is parsed case-insensitively as a Keys member. A last part that names
            // no member makes Enum.Parse throw on every command key this form processes.
            Keys key = (Keys)Enum.Parse(typeof(Keys), keys.Last(), true);
            // Only the key-code bits of keyData are compared, with the modifier flags masked off.
            bl = bl && ((keyData & Keys.KeyCode) == key);

            if (bl)
            {
                // The dialog is shown modally and true is returned, so the keystroke is not passed
                // on to the base form or its controls.
                FrmMicNoiseGate dlg = new FrmMicNoiseGate();
                dlg.ShowDialog();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
