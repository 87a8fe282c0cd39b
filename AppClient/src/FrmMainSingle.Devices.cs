/*
 * Creates and rebuilds the single device's project row and its DevMess, and runs the multi-frame
 * jobs that read from or write to that device. InitiDevice builds a fresh offline device,
 * Uint_Click and InitiNewDev rebuild the row for another model, and ReadForAck advances each job
 * on every acknowledgement. The jobs share form fields: _readMark selects the job (0 general read,
 * 1 preset read for a factory file, 2 factory upload, 3 route read), _tempDic holds the frames
 * still to send, _presetIndex tracks the preset being handled, and _isRead gates the handler.
 * ts_MakeFactory_Click and ts_LoadFactory_Click start jobs 1 and 2 on the first user preset and
 * leave the later presets to ReadForAck. The last two handlers store an edition setting and then
 * restart or close the application.
 */
using AppHelper;
using DevOperate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmMainSingle : Win8Base
    {
        #region -- 单设备模式初始化 --
        /// <summary>
        /// 初始化设备参数(网络/协议转换/离线)
        /// </summary>
        /// <param name="newKey"></param>
        void InitiDevice(string newKey)
        {
            // ProjectDt is created by DevHelper.InlitTable the first time a device is initialised,
            // so NewRow below has a table to work on.
            if (CSysMess.ProjectDt == null)
            {
                DevHelper.InlitTable();
            }
            DataRow newDevRow = CSysMess.ProjectDt.NewRow();
            // newKey becomes the row's guid, which is the key used later for ProjectDt lookups,
            // for DevFrameList and for tree node names.
            newDevRow["guid"] = newKey;
            #region --- 初始化设备 -----------
            // protoId selects the module and default-value tables used below. It is parsed as
            // hexadecimal for one company name and as decimal otherwise, and for the decimal case
            // a loaded application config overrides the default.
            uint protoId;
            string devUint = "";
            if (CSysMess.companyName.Equals("Loundspeaker Management System"))
            {
                protoId = Convert.ToUInt32("1020801", 16);
            }
            else
            {
                protoId = Convert.ToUInt32("16909058", 10);
                if (AppCfg.CurrentAppConfig != null)
                    protoId = AppCfg.CurrentAppConfig.ProID;
            }
            newDevRow["proid"] = protoId;
            // xh is a sequence number that CCommon.AutoId computes over the xh column of
            // ProjectDt; the default device name reuses it, so the name is Device followed by that
            // number.
            newDevRow["xh"] = CCommon.AutoId("", 0, "xh", CSysMess.ProjectDt);
            // A new offline device starts with address, second address and CPU id all zero;
            // InitiNewDev later overwrites them from ProDevInf.
            newDevRow["addr"] = 0;
            newDevRow["addr1"] = 0;
            newDevRow["cpuid"] = 0;
            newDevRow["devname"] = "Device" + newDevRow["xh"].ToString();
            #region 设备名称
            // The model name is looked up in DevListDt in three steps: by protocol id and the
            // configured name, then by protocol id alone, and finally by the protocol id of the
            // first DevListDt row, which also replaces protoId for the rest of the method.
            string dsFilter = "proid=" + protoId;
            string addFilter = "";
            // The config's DevName is inserted into the filter expression as a quoted literal.
            if (AppCfg.CurrentAppConfig != null) addFilter = " and devname='" + AppCfg.CurrentAppConfig.DevName + "'";
            var rows = CSysMess.DevListDt.Select(dsFilter + addFilter);
            if (rows.Length == 0)
            {
                rows = CSysMess.DevListDt.Select(dsFilter);
                if (rows.Length == 0)
                {
                    protoId = Convert.ToUInt32(CSysMess.DevListDt.Rows[0]["proid"]);
                    rows = CSysMess.DevListDt.Select("proid=" + protoId);

                }
            }
            // unit holds the model name taken from the first matching DevListDt row.
            devUint = rows[0]["devname"].ToString();
            newDevRow["unit"] = devUint;
            #endregion
            // ModuleDt and DefValueDt are indexed by protocol id; InlitDevMess builds the device's
            // parameter set from both tables and from the row.
            newDevRow["dt"] = CSysMess.ModuleDt[protoId];
            newDevRow["defdt"] = CSysMess.DefValueDt[protoId];
            DevMess newDevMess = DevHelper.InlitDevMess(CSysMess.ModuleDt[protoId], CSysMess.DefValueDt[protoId], newDevRow);
            newDevRow["mess"] = newDevMess;
            // lstEqShowNum records, for each input in InputNames order, how many PEQ bands that
            // input has; it is stored in eqshownum, and InitiNewDev can carry it over when the
            // model stays the same.
            List<int> lstEqShowNum = new List<int>();
            //存储EQ值
            foreach (var inName in newDevMess.InputNames.Keys)
            {
                lstEqShowNum.Add(newDevMess.PeqList[inName].Length);
                // Each input gets EqPresetCount empty EQ preset slots, each InPeqCount bands wide,
                // plus a parallel array of preset names. Dictionary.Add throws on a repeated key,
                // so this runs only on the DevMess that was just created.
                ProPeq[,] preset = new ProPeq[CSysMess.EqPresetCount, newDevMess.InPeqCount];
                newDevMess.EqPreset.Add(inName, preset);
                string[] presetNames = new string[CSysMess.EqPresetCount];
                newDevMess.EqPresetNames.Add(inName, presetNames);
            }
            //保存EQ存储器
            newDevRow["eqshownum"] = lstEqShowNum;
            // Outputs get the same EQ preset grid, sized by OutPeqCount, plus one high-pass and
            // one low-pass filter slot per preset.
            foreach (var outName in newDevMess.OutputNames.Keys)
            {
                ProPeq[,] preset = new ProPeq[CSysMess.EqPresetCount, newDevMess.OutPeqCount];
                newDevMess.EqPreset.Add(outName, preset);
                ProHlpf[] hpPreset = new ProHlpf[CSysMess.EqPresetCount];
                newDevMess.HpfPreset.Add(outName, hpPreset);
                ProHlpf[] lpPreset = new ProHlpf[CSysMess.EqPresetCount];
                newDevMess.LpfPreset.Add(outName, lpPreset);
                string[] presetNames = new string[CSysMess.EqPresetCount];
                newDevMess.EqPresetNames.Add(outName, presetNames);

            }

            //PortType19K为192.168.X.0网段, PortType15K 为ComId去连接
            newDevRow["PortType"] = CSysMess.SystemSet.PortType;//1表示15K IP段,2表示15K串口,3表示19K IP段

            // From this point the row can be found by ProjectDt queries such as the guid lookup in
            // ReadForAck.
            CSysMess.ProjectDt.Rows.Add(newDevRow);

            //把新设备值为当前设备
            CSysMess.CurDevRow = newDevRow;
            //------加初始存储器-------
            DevArchive newDevArchive = AppCommon.BuildArchive(newDevRow);
            // Preset slot 1 is seeded with an archive of the newly initialised parameters and
            // named Default. PresetFlag marks which of the 32 slots hold a preset, and only slot 1
            // is flagged here.
            newDevMess.Aarhive[1] = newDevArchive;
            newDevMess.PresetFlag = new byte[32];
            newDevMess.PresetFlag[1] = 1;
            newDevMess.ArchiveNames[1] = "Default";
            #endregion

            SetEnable(true);

            #region ---------------- 加载树 -----------------
            //加载树
            InitiTree(newDevRow);
            // DoEvents lets the new tree paint before the EQ form setup and the workspace form
            // creation run.
            Application.DoEvents();
            #endregion

            AppCommon.InilitiEqForm(newDevRow);

            // When OpenDeviceForm handles the row, the timer and state are set at once and no
            // workspace form is created. Otherwise the timer starts only after the new workspace
            // form reports that its load is complete.
            if (OpenDeviceForm(newDevRow, ContextMenu)) { StartTimer(); SetState(newKey); return; }
            // The toolstrip and menu stay disabled while the workspace form loads; its
            // FrmLoadComplated handler enables them again.
            Tsp.Enabled = menu.Enabled = false;
            DeviceWorkspaceForm _Frm001 = null;
            _Frm001 = new DeviceWorkspaceForm();
            _Frm001.FrmLoadComplated += delegate (object sender, EventArgs e)
            {
                Tsp.Enabled = menu.Enabled = true;
                StartTimer();
            };
            // The closed form is disposed in its own FormClosed handler, and a garbage collection
            // is forced after it.
            _Frm001.FormClosed += delegate (object sender, FormClosedEventArgs e)
            {
                _Frm001.Dispose();
                GC.Collect();
            };
            //初始化信道的相关信息,设备的Eq新建后问题
            _Frm001.DevRow = newDevRow;
            // As an MDI child, this form is where ReadForAck and the factory handlers later look
            // for FrmProcess through ActiveMdiChild.
            _Frm001.MdiParent = this;
            _Frm001.BringToFront();
            _Frm001.CMenu = ContextMenu;
            _Frm001.Show();
            SetState(newKey);

        }
        #endregion

        /// <summary>
        /// 切换设备型号
        /// </summary>
        void Uint_Click(object sender, EventArgs e)
        {
            // A model switch clears the stored input and output gain strings of the current row
            // before the row is rebuilt.
            CSysMess.CurDevRow["outgains"] = "";
            CSysMess.CurDevRow["ingains"] = "";
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            BaseMode baseMode = new BaseMode();
            ProDevInf devInf = new ProDevInf();
            // The menu item's Tag holds the protocol id as a decimal string, and its Text becomes
            // the unit name; the device is rebuilt as offline with an empty guid.
            uint protoId = Convert.ToUInt32(item.Tag.ToString());
            devInf.ProId = protoId;
            InitiNewDev(baseMode, devInf, item.Text, false, "");
            // OpenForm is cleared so the EQ forms are rebuilt for the new model. State is then set
            // from the first project row, which is the row InitiNewDev reuses outside port types 3
            // and 5.
            AppCommon.OpenForm.Clear();
            AppCommon.InilitiEqForm(CSysMess.CurDevRow);
            SetState(CSysMess.ProjectDt.Rows[0]["guid"].ToString());
            RefrshModeFrm();
        }

        /// <summary>
        /// 初始化新设备
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="devInf"></param>
        /// <param name="devUint"></param>
        /// <param name="online"></param>
        /// <param name="guid"></param>
        void InitiNewDev(BaseMode bm, ProDevInf devInf, string devUint, bool online, string guid = "")
        {
            try
            {
                // The row is chosen in this order: outside port types 3 and 5 the first project
                // row is reused, so only one device row exists. For port types 3 and 5 an existing
                // row with the same guid is reused, and otherwise a new detached row is created
                // from ProjectDt.
                var found = CSysMess.ProjectDt.Select("guid='" + guid + "'");
                DataRow devRow;
                if (CSysMess.ProjectDt.Rows.Count > 0 && CSysMess.SystemSet.PortType != 3 && CSysMess.SystemSet.PortType != 5)
                {
                    devRow = CSysMess.ProjectDt.Rows[0];
                    CSysMess.CurDevRow = devRow;
                }
                else if (found.Length != 0)
                {
                    devRow = found[0];
                    CSysMess.CurDevRow = devRow;
                }
                else
                {
                    devRow = CSysMess.ProjectDt.NewRow();
                    devRow["guid"] = guid;
                }

                // && binds tighter than ||, so the device is reinitialised when the row has no
                // protocol id yet, or whenever the port type is neither 3 nor 5. For port type 3
                // or 5, an existing row that has a protocol id keeps its parameters and only the
                // tree is reloaded.
                if (devRow["proid"].ToString().Length == 0 || CSysMess.SystemSet.PortType != 3 && CSysMess.SystemSet.PortType != 5)
                {
                    devRow["proid"] = devInf.ProId;
                    // An existing sequence number is kept; only a row without one gets a new
                    // AutoId value.
                    if (devRow["xh"] is DBNull) devRow["xh"] = CCommon.AutoId("", 0, "xh", CSysMess.ProjectDt);
                    devRow["addr1"] = devInf.DevAddr1;
                    devRow["addr"] = devInf.DevAddr;
                    devRow["cpuid"] = devInf.CpuId;
                    devRow["unit"] = devUint;
                    devRow["dt"] = CSysMess.ModuleDt[devInf.ProId];
                    devRow["defdt"] = CSysMess.DefValueDt[devInf.ProId];
                    // The previous DevMess is read from CurDevRow, which is devRow in both reuse
                    // branches. When there is none, a DevMess is built for the new model so the
                    // comparisons below have one to read.
                    DevMess oldDevMess = CSysMess.CurDevRow["mess"] as DevMess;
                    if (oldDevMess == null)
                        oldDevMess = DevHelper.InlitDevMess(CSysMess.ModuleDt[devInf.ProId], CSysMess.DefValueDt[devInf.ProId], devRow);
                    Dictionary<string, string> inputNames = new Dictionary<string, string>();
                    Dictionary<string, string> outputNames = new Dictionary<string, string>();
                    List<int> oldEqShowNum = CSysMess.CurDevRow["eqshownum"] as List<int>;
                    //同型号保留通道名称
                    if (oldDevMess.DevInf.ProId == devInf.ProId)
                    {
                        foreach (string inName in oldDevMess.InputNames.Keys)
                        {
                            inputNames.Add(inName, oldDevMess.InputNames[inName]);
                        }
                        foreach (string outName in oldDevMess.OutputNames.Keys)
                        {
                            outputNames.Add(outName, oldDevMess.OutputNames[outName]);
                        }
                    }
                    // The new DevMess replaces the old one in the row; BaseMode, DevInf and the
                    // online flag come from the caller.
                    DevMess newDevMess = DevHelper.InlitDevMess(CSysMess.ModuleDt[devInf.ProId], CSysMess.DefValueDt[devInf.ProId], devRow);
                    devRow["mess"] = newDevMess;
                    newDevMess.BaseMode = bm;
                    newDevMess.DevInf = devInf;
                    newDevMess.Online = online;
                    List<int> lstEqShowNum = new List<int>();
                    //存储EQ值
                    foreach (var inName in newDevMess.InputNames.Keys)
                    {
                        lstEqShowNum.Add(newDevMess.PeqList[inName].Length);
                        ProPeq[,] preset = new ProPeq[CSysMess.EqPresetCount, newDevMess.InPeqCount];
                        newDevMess.EqPreset.Add(inName, preset);
                        string[] presetNames = new string[CSysMess.EqPresetCount];
                        newDevMess.EqPresetNames.Add(inName, presetNames);
                    }
                    devRow["eqshownum"] = lstEqShowNum;
                    // For the same model, the saved names replace the defaults, and the old
                    // eqshownum list is restored when one exists; otherwise the list just computed
                    // is kept.
                    if (oldDevMess.DevInf.ProId == devInf.ProId)
                    {
                        newDevMess.InputNames = inputNames;
                        newDevMess.OutputNames = outputNames;
                        devRow["eqshownum"] = oldEqShowNum ?? lstEqShowNum;
                    }
                    // Output presets are allocated after the names are restored, so they are keyed
                    // by whatever OutputNames holds at this point.
                    foreach (var outName in newDevMess.OutputNames.Keys)
                    {
                        ProPeq[,] preset = new ProPeq[CSysMess.EqPresetCount, newDevMess.OutPeqCount];
                        newDevMess.EqPreset.Add(outName, preset);
                        ProHlpf[] hpPreset = new ProHlpf[CSysMess.EqPresetCount];
                        newDevMess.HpfPreset.Add(outName, hpPreset);
                        ProHlpf[] lpPreset = new ProHlpf[CSysMess.EqPresetCount];
                        newDevMess.LpfPreset.Add(outName, lpPreset);
                        string[] presetNames = new string[CSysMess.EqPresetCount];
                        newDevMess.EqPresetNames.Add(outName, presetNames);
                    }
                    AppCommon.InilitiEqForm(devRow);
                    //------加初始存储器-------
                    DevArchive newDevArchive = AppCommon.BuildArchive(devRow);
                    // Slot 1 again gets a Default archive of the new parameters, and PresetFlag is
                    // reset to 32 zero entries, which clears the flag of every slot.
                    newDevMess.Aarhive[1] = newDevArchive;
                    newDevMess.PresetFlag = new byte[32];
                    newDevMess.ArchiveNames[1] = "Default";
                }

                //加载树
                if (tv.Nodes.ContainsKey(guid) && tv.Nodes[guid].Tag != null && tv.Nodes[guid].Tag is NetDev)
                    InitiTree(devRow, tv.Nodes[guid].Tag as NetDev);
                else
                    InitiTree(devRow);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers such as Uint_Click carry on
                // with whatever state had been reached.
                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        #region -------------全部读取完成-----------
        /// <summary>
        /// 全部读取完成
        /// </summary>
        void Ack()
        {

        }
        #endregion

        /// <summary>
        /// 读取参数ACK
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        void ReadForAck(string key, uint err)
        {
            // Runs for each acknowledgement from the device whose guid is key. Nothing happens
            // before the window handle exists or while no job is running; every job clears _isRead
            // when it finishes.
            if (!IsHandleCreated) return;
            if (!_isRead) return;
            // The work is marshalled to the UI thread with Invoke, which blocks the calling thread
            // until the progress form, tree and MDI children have been updated.
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    if (isTesting) Console.WriteLine("Time:{0}  , Start ReadForAck Key: {1}", DateTime.Now.ToString("HH:mm:ss fff"), key);
                    // rw starts as the current row but is replaced by the row whose guid equals
                    // key; an acknowledgement for an unknown guid is ignored.
                    DataRow rw = CSysMess.CurDevRow;
                    var dr = CSysMess.ProjectDt.Select("guid='" + key + "'");
                    if (dr.Length == 0) return;
                    rw = dr[0];
                    DevMess devMess = rw["mess"] as DevMess;
                    FrmProcess f = null;
                    // FrmProcess sits on the active workspace form when there is one, and on this
                    // form otherwise. Without it the acknowledgement is dropped and the job does
                    // not advance.
                    if (ActiveMdiChild != null)
                    {
                        DeviceWorkspaceForm frm001 = ActiveMdiChild as DeviceWorkspaceForm;
                        f = frm001.Controls["FrmProcess"] as FrmProcess;
                    }
                    else
                    {
                        f = Controls["FrmProcess"] as FrmProcess;
                    }

                    if (f == null)
                        return;
                    // Every case follows the same stop-and-wait pattern. While frames remain in
                    // _tempDic, one of them moves to the device's queue in DataSend.DevFrameList
                    // and progress advances. When _tempDic is empty, the case finishes its step or
                    // moves on to the next preset.
                    switch (_readMark)
                    {
                        //1,通用参数
                        case 0:
                            {
                                //初始化参数
                                if (_isAddFrame)
                                {
                                    //添加参数
                                    _tempDic = AppCommon.GetDevParam(rw, CFunIndex.F0106H, 0, true);//添加读取字段,读设备在线接收状态
                                    // On the first acknowledgement of a general read, _isAddFrame
                                    // causes the full list of F0106H read frames to be built, and
                                    // the progress maximum is set to their count.
                                    f.Maximum = _tempDic.Count;
                                    _isAddFrame = false;

                                    // With more than one device in the tree, the node named by the
                                    // row's guid is selected, so the tree shows which device is
                                    // being read.
                                    if (tv.Nodes.Count > 1)
                                    {
                                        foreach (TreeNode node in tv.Nodes)
                                        {
                                            if (rw["guid"].ToString() == node.Name)
                                                tv.SelectedNode = node;
                                        }
                                    }
                                }
                                if (_tempDic.Count == 0)
                                {
                                    // When its general read is complete, the device is removed
                                    // from broadcastKeys.
                                    if (broadcastKeys.Contains(key)) broadcastKeys.Remove(key);

                                    //结束,判断11H是否为未开
                                    if (devMess.AutoMixInList != null && devMess.AutoMixInList.Count > 0)
                                    {
                                        //有11H,开始,amp
                                        //判断ampControlDt是否全是关
                                        bool ampMute = false;
                                        // OutSwitch is derived from the auto-mix settings. It is
                                        // true if any auto-mix input has Auto 1; failing that, it
                                        // is true if any mixer whose name contains AutoMix has
                                        // Mute 0; otherwise it is false. Example: every input at
                                        // Auto 0 and one AutoMix mixer at Mute 0 gives true. A
                                        // device with no auto-mix inputs keeps its OutSwitch.
                                        foreach (var item in devMess.AutoMixInList.Values)
                                        {
                                            if (item.Mixer.Auto == 1)
                                            {
                                                ampMute = true;
                                                break;
                                            }
                                        }
                                        //如果前面的值是当mute置为开的情况下：
                                        if (ampMute)
                                            devMess.OutSwitch = ampMute;
                                        else
                                        {
                                            foreach (string name in devMess.MixerList.Keys)
                                            {
                                                if (!name.Contains("AutoMix")) continue;
                                                ProMixer mixer = devMess.MixerList[name];
                                                if (mixer.Mixer.Mute == 0)
                                                {
                                                    ampMute = true;
                                                    break;
                                                }
                                            }
                                            //保存开关机状态
                                            devMess.OutSwitch = ampMute;//一般为false
                                        }
                                    }

                                    f.BarValue = f.Maximum;
                                    // _isRead is cleared before the UI is rebuilt, so any further
                                    // acknowledgement is ignored from here on.
                                    _isRead = false;

                                    // Names arrive as fixed char arrays padded with NUL
                                    // characters. They are joined and trimmed, and an all-blank
                                    // name leaves the stored value unchanged.
                                    string devName = string.Concat(devMess.DevName.DevName).Trim('\0').Trim();
                                    if (devName != "")
                                        rw["devname"] = devName;
                                    string factoryName = string.Concat(devMess.FactoryName.FactoryName).Trim('\0').Trim();
                                    if (factoryName != "")
                                        rw["factoryname"] = factoryName;
                                    // the channel names read go to the names the pages show
                                    foreach (string chn in devMess.ChannelNames.Keys)
                                    {
                                        // Channel names are trimmed the same way; a key found in
                                        // neither InputNames nor OutputNames is skipped.
                                        string chnName = string.Concat(devMess.ChannelNames[chn].Chanel_Name_Set.Name).Trim('\0').Trim();
                                        if (chnName == "") continue;
                                        if (devMess.InputNames.ContainsKey(chn)) devMess.InputNames[chn] = chnName;
                                        else if (devMess.OutputNames.ContainsKey(chn)) devMess.OutputNames[chn] = chnName;
                                    }


                                    // Mode forms are refreshed, the tree and menus enabled and the
                                    // progress form closed before the workspace form is looked up.
                                    RefrshModeFrm();
                                    SetRecivEnable(true);
                                    f.Close();
                                    SetEnable(true);

                                    // When OpenDeviceForm takes over showing the device, no MDI
                                    // workspace form is touched.
                                    if (OpenDeviceForm(rw, ContextMenu)) break;
                                    bool isFind = false;
                                    //判断Mdi中是否已经存在该子窗体
                                    foreach (DeviceWorkspaceForm frm in MdiChildren)
                                    {
                                        // Only the first MDI child is used: it is activated and,
                                        // if it shows a different device, it is rebound to this
                                        // row, and its EQ forms and state are rebuilt.
                                        isFind = true;
                                        frm.Activate();
                                        if (frm.DevRow["guid"].ToString() != rw["guid"].ToString())
                                        {
                                            frm.DevRow = rw;
                                            AppCommon.OpenForm.Clear();
                                            AppCommon.InilitiEqForm(rw);
                                            SetState(rw["guid"].ToString());
                                            RefrshModeFrm();
                                        }
                                        break;
                                    }
                                    if (!isFind)
                                    {
                                        // With no MDI child, a workspace form is created as in
                                        // InitiDevice, but it is placed at the top-left corner and
                                        // the timer is not started.
                                        Tsp.Enabled = menu.Enabled = false;
                                        DeviceWorkspaceForm _Frm001 = null;
                                        _Frm001 = new DeviceWorkspaceForm();
                                        _Frm001.FrmLoadComplated += delegate (object sender1, EventArgs e1)
                                        {
                                            Tsp.Enabled = menu.Enabled = true;
                                        };
                                        _Frm001.FormClosed += delegate (object sender1, FormClosedEventArgs e1)
                                        {
                                            _Frm001.Dispose();
                                            GC.Collect();
                                        };
                                        _Frm001.DevRow = rw;
                                        _Frm001.MdiParent = this;
                                        _Frm001.BringToFront();
                                        _Frm001.CMenu = ContextMenu;
                                        _Frm001.Location = new Point(0, 0);
                                        _Frm001.Show();
                                    }
                                }
                                else
                                {
                                    // Progress counts frames sent: the maximum minus the frames
                                    // still queued. Example: 40 frames built and 15 left gives 25.
                                    f.BarValue = f.Maximum - _tempDic.Count;
                                    byte[] bt = _tempDic.Peek().Data;
                                    // Only one frame moves to the device's queue in DevFrameList
                                    // per acknowledgement, so the next frame goes out when this
                                    // method runs again.
                                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                                }
                                break;
                            }
                        //3,存储器
                        case 1:
                            {
                                // Job 1 reads presets for a factory file. When all frames for
                                // _presetIndex have been answered, the device's current parameters
                                // are archived into that slot of _fac, together with the slot's
                                // name.
                                if (_tempDic.Count == 0)
                                {
                                    _fac.Presets[_presetIndex] = AppCommon.BuildArchive(rw);
                                    _fac.PresetNames[_presetIndex] = devMess.ArchiveNames[_presetIndex];
                                    //读存储器

                                    bool reurnFlag = false;
                                    // The next preset to read is the first slot after _presetIndex
                                    // whose PresetFlag is 1. Its read frames are built, progress
                                    // restarts and the first frame is sent. Example: with slots 2
                                    // and 5 flagged, slot 2 is read first, then slot 5, and then
                                    // the job finishes.
                                    for (int i = _presetIndex + 1; i < _fac.Presets.Length; i++)
                                    {
                                        if (devMess.PresetFlag[i] != 1) continue;
                                        _presetIndex = (byte)i;
                                        _tempDic = AppCommon.GetDevParam(rw, CFunIndex.F0106H, _presetIndex);//读电位器
                                        f.Maximum = _tempDic.Count;
                                        f.BarValue = 0;
                                        DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                                        reurnFlag = true;
                                        break;
                                    }

                                    if (!reurnFlag)
                                    {
                                        // With no more flagged slots the job ends. _readMark and
                                        // _presetIndex return to 0 and 2, the working state
                                        // captured in slot 0 at the start is applied again, and
                                        // the file is written to _savePath.
                                        f.Close();
                                        _readMark = 0;
                                        _presetIndex = 2;

                                        AppCommon.TbCurrPreset(devMess, _fac.Presets[0]);

                                        SetRecivEnable(true);
                                        _isRead = false;
                                        SaveFac(_fac, _savePath);
                                    }
                                }
                                else
                                {
                                    // Here progress counts up by one per frame, starting from 0
                                    // after each preset restart.
                                    f.BarValue += 1;
                                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                                }
                                break;
                            }
                        //4,上传
                        case 2:
                            {
                                // Job 2 uploads a factory file. After one preset's frames have all
                                // been answered, the next non-null preset in _fac after
                                // _presetIndex is flagged, named, stored in Aarhive and applied to
                                // the local state with TbCurrPreset before its frames are built.
                                if (_tempDic.Count == 0)
                                {
                                    f.BarValue = f.Maximum;
                                    bool isFind = false;
                                    for (int i = _presetIndex + 1; i < _fac.Presets.Length; i++)
                                    {
                                        if (_fac.Presets[i] == null) continue;
                                        _presetIndex = (byte)i;
                                        devMess.PresetFlag[_presetIndex] = 1;
                                        devMess.ArchiveNames[_presetIndex] = _fac.PresetNames[_presetIndex];
                                        //--- 显示--
                                        devMess.Aarhive[_presetIndex] = _fac.Presets[_presetIndex];
                                        AppCommon.TbCurrPreset(devMess, _fac.Presets[_presetIndex]);

                                        //0105H
                                        _tempDic = AppCommon.GetDevParam(rw, CFunIndex.F0105H, 0);
                                        //保存预设格式
                                        ProPresetSave item = new ProPresetSave();
                                        // The queue for one preset holds, in this order: the
                                        // F0105H frames built from the applied state, F0109H with
                                        // the preset number and its name padded with spaces to at
                                        // least 20 characters, F010FH with SaveFlag 2, and F0107H
                                        // only when this slot is the file's boot preset.
                                        item.PresetNo = _presetIndex;
                                        item.PresetName = _fac.PresetNames[i].PadRight(20, ' ').ToCharArray();

                                        DataFrame df = FrameBuild.BuildFrame(rw, item, CFunIndex.F0109H);
                                        _tempDic.Enqueue(df);

                                        //保存到flash  
                                        ProPresetCopy copy = new ProPresetCopy();
                                        copy.PresetNo = _presetIndex;
                                        copy.SaveFlag = 2;
                                        DataFrame df1 = FrameBuild.BuildFrame(rw, copy, CFunIndex.F010FH);
                                        _tempDic.Enqueue(df1);

                                        #region 加载BootSector
                                        if (_fac.BootPreset == _presetIndex)
                                        {
                                            devMess.BootPreset = _presetIndex;
                                            ProPresetLoad load = new ProPresetLoad();
                                            load.LoadNo = devMess.BootPreset;
                                            DataFrame df2 = FrameBuild.BuildFrame(rw, load, CFunIndex.F0107H);
                                            _tempDic.Enqueue(df2);
                                        }
                                        #endregion

                                        // Progress restarts at 1, and the maximum is one more than
                                        // the queue length.
                                        f.BarValue = 1;
                                        f.Maximum = _tempDic.Count + 1;

                                        //1个
                                        copy.SaveFlag = 1;
                                        // A second F010FH frame, with SaveFlag 1, is built with
                                        // false as its last argument; its result is not placed in
                                        // _tempDic.
                                        FrameBuild.BuildFrame(rw, copy, CFunIndex.F010FH, false);

                                        isFind = true;
                                        break;
                                    }

                                    // With no presets left, the preset that was selected when the
                                    // file was made is restored if it lies between 2 and 31,
                                    // including an F010AH load frame. Otherwise archive 0, saved
                                    // before the import, is applied.
                                    if (!isFind)
                                    {
                                        //恢复上一次选择
                                        if (_fac.CurrentPreset > 1 && _fac.CurrentPreset < 32)
                                        {
                                            AppCommon.TbCurrPreset(devMess, _fac.Presets[_fac.CurrentPreset]);

                                            devMess.CurrentPreset = _fac.CurrentPreset;
                                            ProPresetLoad load = new ProPresetLoad();
                                            load.LoadNo = devMess.CurrentPreset;

                                            FrameBuild.BuildFrame(rw, load, CFunIndex.F010AH, false);
                                        }
                                        else
                                        {
                                            AppCommon.TbCurrPreset(devMess, devMess.Aarhive[0]);
                                        }

                                        // The job then ends like job 1 but writes no file: the
                                        // progress form closes, the markers are reset, the
                                        // controls are enabled and the mode forms are refreshed.
                                        f.BarValue = f.Maximum;
                                        f.Close();
                                        _readMark = 0;
                                        _presetIndex = 2;
                                        SetRecivEnable(true);
                                        RefrshModeFrm();
                                        _isRead = false;

                                    }
                                }
                                else
                                {
                                    // Progress counts up by one per frame sent.
                                    f.BarValue += 1;
                                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                                }
                                break;
                            }
                        //5,路由
                        case 3:
                            {
                                if (_tempDic.Count == 0)
                                {
                                    // Job 3 reads routing. Once every frame has been answered,
                                    // DevHelper.InitlRoute runs on the row and the UI is enabled
                                    // again.
                                    f.Close();
                                    //转发,
                                    DevHelper.InitlRoute(rw);
                                    SetRecivEnable(true);
                                    RefrshModeFrm();
                                    _isRead = false;

                                    _readMark = 0;
                                }
                                else
                                {
                                    // Progress is the maximum minus the frames still queued, as in
                                    // job 0.
                                    f.BarValue = f.Maximum - _tempDic.Count;
                                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                                }
                                break;
                            }
                    }

                    if (isTesting) Console.WriteLine("Time:{0}  , ReadForAck success Key: {1}", DateTime.Now.ToString("HH:mm:ss fff"), key);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, leaving _readMark, _isRead and
                    // _tempDic as they were at the point of failure.
                    AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }

            }));
        }

        #region ---出厂设置保存文件---

        /// <summary>
        /// 保存Fac文件
        /// </summary>
        /// <param name="fac"></param>
        /// <param name="path"></param>
        void SaveFac(DevFactory fac, string path)
        {
            //保存对象
            try
            {
                // The whole DevFactory, with its 32 archives and names, is serialised by ObjHelper
                // and written in one piece; FileMode.Create replaces an existing file of the same
                // name.
                byte[] buff = ObjHelper.SerializeObject(fac);
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    fs.Write(buff, 0, buff.Length);
                    fs.Flush();
                }
                //存储成功
                AppCommon.ShowTips("M0018");
            }
            catch (Exception ex)
            {
                // On failure, the M0019 text followed by the full exception text is shown instead
                // of the success tip.
                string s = AppCommon.GetText("FrmMessBox", "M0019") + ex.ToString();
                AppCommon.ShowTips(s);
            }

        }
        #endregion

        /// <summary>
        /// 设置接收返回状态
        /// </summary>
        /// <param name="enable"></param>
        void SetRecivEnable(bool enable)
        {
            if (ActiveMdiChild != null)
            {
                DeviceWorkspaceForm frm001 = ActiveMdiChild as DeviceWorkspaceForm;
            }
            // The tree, menu and toolstrip are switched together; every job calls this with true
            // when it finishes.
            tv.Enabled = enable;
            menu.Enabled = enable;
            Tsp.Enabled = enable;

        }

        /// <summary>
        /// 出产设置
        /// </summary>
        void ts_MakeFactory_Click(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // A factory file can only be made from an online device, because the user presets are
            // read back from it.
            if (dm == null || !dm.Online)
            {
                AppCommon.ShowTips("M0075");
                return;
            }
            else
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "Fac files(*.Fac)|*.Fac";
                    sf.FilterIndex = 1;
                    sf.RestoreDirectory = true;
                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        // _savePath and _fac are kept in fields because the file is written later,
                        // by ReadForAck when job 1 finishes.
                        _savePath = sf.FileName;
                        _fac = new DevFactory();
                        _fac.DevUint = CSysMess.CurDevRow["unit"].ToString();
                        // The factory object has 32 preset slots, matching the 32-entry
                        // PresetFlag; its protocol id is checked when the file is loaded again.
                        _fac.PresetNames = new string[32];
                        _fac.Presets = new DevArchive[32];
                        _fac.ProId = Convert.ToUInt32(CSysMess.CurDevRow["proid"].ToString());

                        //把当前zan2的方案和预设0、1方案保存
                        _fac.Presets[0] = AppCommon.BuildArchive(CSysMess.CurDevRow);
                        _fac.Presets[1] = dm.Aarhive[1];

                        _fac.PresetNames[0] = dm.ArchiveNames[0];
                        _fac.PresetNames[1] = dm.ArchiveNames[1];
                        _fac.CurrentPreset = dm.CurrentPreset;
                        _fac.BootPreset = dm.BootPreset;

                        //读当前预设之后的预设
                        bool isFind = false;
                        // Only the first flagged slot from 2 upward is started here; ReadForAck
                        // job 1 finds the later ones.
                        _presetIndex = 2;
                        for (int i = _presetIndex; i < _fac.Presets.Length; i++)
                        {
                            if (dm.PresetFlag[i] == 1)
                            {
                                isFind = true;
                                // After SetProcess, the FrmProcess control is looked up the same
                                // way ReadForAck does it.
                                SetProcess();
                                FrmProcess f = null;
                                if (ActiveMdiChild != null)
                                {
                                    DeviceWorkspaceForm frm001 = ActiveMdiChild as DeviceWorkspaceForm;
                                    f = frm001.Controls["FrmProcess"] as FrmProcess;
                                }
                                else
                                {
                                    f = Controls["FrmProcess"] as FrmProcess;
                                }
                                // _readMark 1 and _isRead true route the coming acknowledgements
                                // to job 1; dm.PresetIndex records the slot being read.
                                _readMark = 1;//读存储器
                                _isRead = true;
                                _presetIndex = (byte)i;
                                dm.PresetIndex = _presetIndex;
                                _tempDic = AppCommon.GetDevParam(CSysMess.CurDevRow, CFunIndex.F0106H, _presetIndex);//读电位器

                                f.Maximum = _tempDic.Count;
                                // The first read frame goes to the device's send queue; each
                                // acknowledgement then sends the next one.
                                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_tempDic.Dequeue());
                                break;
                            }
                        }
                        // With no user preset flagged, only M0020 is shown and no file is written.
                        if (!isFind)
                        {
                            //没有自定义的
                            AppCommon.ShowTips("M0020");
                        }

                    }
                }
            }
        }

        /// <summary>
        ///导入出产设置
        /// </summary>
        void ts_LoadFactory_Click(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // Loading also needs an online device, because the presets are written to it.
            if (dm == null || !dm.Online)
            {
                AppCommon.ShowTips("M0075");
                return;
            }
            using (OpenFileDialog of = new OpenFileDialog())
            {
                of.Filter = "Fac files(*.Fac)|*.Fac";
                of.FilterIndex = 1;
                of.RestoreDirectory = true;

                if (of.ShowDialog() == DialogResult.OK)
                {
                    if (AppCommon.ShowYesNoQuestion("M0021") == DialogResult.Yes)
                    {
                        //先保存座位0方案
                        DevArchive p0 = AppCommon.BuildArchive(CSysMess.CurDevRow);
                        // Before anything changes, the current working state is archived into slot
                        // 0 so job 2 can fall back to it.
                        dm.Aarhive[0] = p0;

                        string path = of.FileName;
                        if (File.Exists(path))
                        {
                            try
                            {
                                // The file is read whole into a buffer sized by its length and
                                // then deserialised; content that is not a DevFactory fails the
                                // cast and reaches the catch, which shows M0013.
                                byte[] buff = null;
                                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                                {
                                    buff = new byte[fs.Length];
                                    fs.Read(buff, 0, (int)fs.Length);
                                }
                                object objFac = ObjHelper.DeserializeObject(buff);

                                _fac = (DevFactory)objFac;
                                // Presets are uploaded only when the file was made for the same
                                // protocol id as the connected device; otherwise M0022 is shown.
                                if (dm.DevInf.ProId == _fac.ProId)
                                {
                                    SetProcess();
                                    FrmProcess f = null;
                                    if (ActiveMdiChild != null)
                                    {
                                        DeviceWorkspaceForm frm001 = ActiveMdiChild as DeviceWorkspaceForm;
                                        f = frm001.Controls["FrmProcess"] as FrmProcess;
                                    }
                                    else
                                    {
                                        f = Controls["FrmProcess"] as FrmProcess;
                                    }
                                    //删除当前设备的自定义存储器 ,等确定可以删除时候再删除。
                                    //清空列表已保存的存储器，更新后再列出
                                    for (int i = 2; i < dm.PresetFlag.Length; i++)
                                    {
                                        // Local user presets in slots 2 and up are cleared: each
                                        // flagged slot loses its archive, name and flag, while
                                        // slots 0 and 1 are kept.
                                        if (dm.PresetFlag[i] == 0) continue;
                                        dm.Aarhive[i] = null;
                                        dm.ArchiveNames[i] = "";
                                        dm.PresetFlag[i] = 0;
                                    }

                                    // An F0112H delete frame with this Valid mask is built with
                                    // false as its last argument, and the thread then sleeps 100
                                    // ms before the uploads are prepared.
                                    ProDelPreset df = new ProDelPreset();
                                    df.Valid = 4294967292;//0xFFFFFFFC
                                    FrameBuild.BuildFrame(CSysMess.CurDevRow, df, CFunIndex.F0112H, false);

                                    // This sleep runs on the UI thread, so the window does not
                                    // respond during that time.
                                    Thread.Sleep(100);

                                    // _readMark 2 and _isRead true route acknowledgements to job
                                    // 2, which continues after the first non-null preset found
                                    // below.
                                    _readMark = 2;//上传存储器
                                    _isRead = true;
                                    _presetIndex = 2;
                                    // The first preset is prepared the same way as in ReadForAck
                                    // job 2: it is flagged, named, stored and applied, then
                                    // F0105H, F0109H, F010FH and, for the boot slot, F0107H are
                                    // queued in _tempDic.
                                    for (int i = _presetIndex; i < _fac.Presets.Length; i++)
                                    {
                                        if (_fac.Presets[i] == null) continue;
                                        _presetIndex = (byte)i;
                                        dm.PresetFlag[_presetIndex] = 1;
                                        dm.ArchiveNames[_presetIndex] = _fac.PresetNames[_presetIndex];
                                        dm.Aarhive[_presetIndex] = _fac.Presets[_presetIndex];
                                        AppCommon.TbCurrPreset(dm, _fac.Presets[_presetIndex]);
                                        //0105H
                                        _tempDic = AppCommon.GetDevParam(CSysMess.CurDevRow, CFunIndex.F0105H, 0);
                                        //保存预设格式
                                        ProPresetSave item = new ProPresetSave();
                                        item.PresetNo = _presetIndex;
                                        item.PresetName = _fac.PresetNames[i].PadRight(20, ' ').ToCharArray();

                                        DataFrame df1 = FrameBuild.BuildFrame(CSysMess.CurDevRow, item, CFunIndex.F0109H);
                                        _tempDic.Enqueue(df1);

                                        //保存到flash  
                                        ProPresetCopy copy = new ProPresetCopy();
                                        copy.PresetNo = _presetIndex;
                                        copy.SaveFlag = 2;
                                        DataFrame df2 = FrameBuild.BuildFrame(CSysMess.CurDevRow, copy, CFunIndex.F010FH);
                                        _tempDic.Enqueue(df2);

                                        if (_fac.BootPreset == _presetIndex)
                                        {
                                            dm.BootPreset = _presetIndex;
                                            ProPresetLoad load = new ProPresetLoad();
                                            load.LoadNo = dm.BootPreset;
                                            DataFrame df3 = FrameBuild.BuildFrame(CSysMess.CurDevRow, load, CFunIndex.F0107H);
                                            _tempDic.Enqueue(df3);
                                        }

                                        // Here the maximum equals the queue length, while job 2
                                        // sets it one higher for the later presets.
                                        f.Maximum = _tempDic.Count;

                                        copy.SaveFlag = 1;
                                        FrameBuild.BuildFrame(CSysMess.CurDevRow, copy, CFunIndex.F010FH, false);

                                        break;
                                    }
                                }
                                else
                                {
                                    AppCommon.ShowTips("M0022");
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures in reading, deserialising or casting the file show
                                // M0013 and are logged.
                                AppCommon.ShowTips("M0013");
                                AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// 个性化Logo
        /// </summary>
        void ts_Personal_Click(object sender, EventArgs e)
        {
            // Choosing the personalised logo stores Edition 1 and restarts the application, but
            // only when the settings were saved.
            CSysMess.SystemSet.Edition = 1;
            if (CCommon.SaveSystemSet())
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// 网络监听版Logo
        /// </summary>
        void ts_Network_Click(object sender, EventArgs e)
        {
            // _edition is set before Offline runs; the device is then taken offline, Edition 2 is
            // stored, and the main window closes once the settings are saved.
            _edition = true;
            Offline(true);
            CSysMess.SystemSet.Edition = 2;
            if (CCommon.SaveSystemSet())
            {
                Close();
            }
        }
    }
}
