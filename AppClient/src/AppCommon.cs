/*
 * Static helpers for a client that configures signal processing devices. Filter copy and paste
 * goes through the shared CopyDic: CopyFilter stores cloned high-pass, low-pass and PEQ settings,
 * CheckCMenu enables the matching paste items, and PrasteFilter writes the values back and builds
 * save frames. Project files are written by PcSave, which turns each CSysMess.ProjectDt row into a
 * DevPreset with BuildDevSet and serializes them together. ResolvePcSave reverses this through
 * ResolveRow, which looks up CSysMess.ModuleDt and DefValueDt by proid and, for a nonzero boot
 * preset, applies that archive with TbCurrPreset. The file also loads system settings, queues
 * parameter read frames, shows message dialogs, and applies texts from CSysMess.TextDt to forms
 * and menus.
 */
namespace AppClient
{
    using AppControl;
    using AppHelper;
    using DevOperate;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 系统通用类
    /// </summary>
    internal class AppCommon
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public static string ProName = ConfigurationManager.AppSettings["Name"];
        /// <summary>
        /// 中央控制器-长
        /// </summary>
        public static int CWidth = 105;
        /// <summary>
        /// 中央控制器-宽
        /// </summary>
        public static int CHeight = 405;
        /// <summary>
        /// 中央控制器-左坐标
        /// </summary>
        public static int AudioCtlLeft { get; set; }
        /// <summary>
        /// Top coordinate paired with AudioCtlLeft; as a static int auto-property it reads 0 until
        /// something assigns it.
        /// </summary>
        public static int AudioCtlTop { get; set; }
        /// <summary>
        /// 打开的窗体集合
        /// 键：窗体名称
        /// 值：窗体实例
        /// </summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();
        /// <summary>
        /// copy paste
        /// key:channelcopy/filtercopy  plus  currentproid
        /// value:List<object>  内容[0] 
        /// </summary>
        public static Dictionary<string, object> CopyDic = new Dictionary<string, object>();

        #region CopyPrase
        /// <summary>
        /// Stores clones of the channel's high-pass filter, low-pass filter and PEQ bands in
        /// CopyDic at slots 0, 1 and 2; PrasteFilter reads them back by those positions.
        /// </summary>
        public static void CopyFilter(string Ex, DataRow dr, string chn)
        {
            // A null row copies nothing and leaves CopyDic as it was. The "mess" column must hold
            // a DevMess, because the as cast gives null for anything else and the HpfList lookup
            // below would then fail.
            if (dr == null) return;
            DevMess dm = dr["mess"] as DevMess;

            // The clipboard key is the copy kind followed by the proid of the current device row,
            // not of dr, so one entry is held per kind and device type and a later copy replaces
            // the earlier one.
            string key = Ex + CSysMess.CurDevRow["proid"];
            // A new list is built on every copy, so an entry already on the clipboard is replaced
            // as a whole and never changed in place.
            List<object> copylist = new List<object>();

            ProHlpf hpf = new ProHlpf();
            // A channel without a high-pass filter copies a new ProHlpf instead, which keeps slot
            // 0 filled so the positions stay fixed.
            if (dm.HpfList.ContainsKey(chn))
            {
                // The live filter object is only referenced at this point; the snapshot is taken
                // when Clone is called as it is added to the list below.
                hpf = dm.HpfList[chn];
            }

            ProHlpf lpf = new ProHlpf();
            if (dm.LpfList.ContainsKey(chn))
            {
                lpf = dm.LpfList[chn];
            }

            // There is no fallback for the bands as there is for the two filters: chn must be a
            // key in PeqList, or the indexer throws before anything is stored.
            List<ProPeq> eqlist = new List<ProPeq>();
            // Each band is cloned, so later edits to the channel do not change what is held on the
            // clipboard.
            dm.PeqList[chn].ToList().ForEach(d => eqlist.Add((ProPeq)d.Clone()));

            copylist.Add(hpf.Clone());
            copylist.Add(lpf.Clone());
            // Slot 2 is stored as a ProPeq array rather than a list, so PrasteFilter has to cast
            // it to ProPeq[].
            copylist.Add(eqlist.ToArray());
            // Both branches have the same effect as one indexer assignment: the newest copy for a
            // key always wins.
            if (CopyDic.ContainsKey(key))
            {
                CopyDic[key] = copylist;
            }
            else
            {
                CopyDic.Add(key, copylist);
            }
        }
        /// <summary>
        /// Pastes the clipboard entry for this kind and current proid onto channel chn of dr and
        /// builds a save frame for each changed filter. The entry must already exist, since the
        /// dictionary lookup throws on a missing key.
        /// </summary>
        public static void PrasteFilter(string Ex, DataRow dr, string chn)
        {
            string key = Ex + CSysMess.CurDevRow["proid"];
            // The lookup returns the three-slot List<object> built by CopyFilter, and the casts
            // below depend on its fixed layout of high-pass, low-pass, then band array.
            object obj = CopyDic[key];
            List<object> objlist = (List<object>)obj;
            // dr is the target row. It can be a different device row from the one copied from, as
            // long as both share the current device's proid through the key.
            DevMess dm = dr["mess"] as DevMess;

            //高通滤波
            if (dm.HpfList.ContainsKey(chn))
            {
                // Only bypass, corner frequency and type are copied into the existing filter
                // object, so the target keeps its own identity and channel binding.
                ProHlpf dmhpf = (ProHlpf)objlist[0];
                // Example: if the source high-pass had Fc 80 and Bypass set, the target's
                // high-pass gets Fc 80 and Bypass set. Any other Hlpf fields of the target keep
                // their old values.
                dm.HpfList[chn].Hlpf.Bypass = dmhpf.Hlpf.Bypass;
                dm.HpfList[chn].Hlpf.Fc = dmhpf.Hlpf.Fc;
                dm.HpfList[chn].Hlpf.Type = dmhpf.Hlpf.Type;
                // The frame returned by BuildFrame is not used here. It is called once per changed
                // filter, with false as its last argument.
                FrameBuild.BuildFrame(dr, dm.HpfList[chn], CFunIndex.HLPFSAVE, false);
            }

            //低通滤波
            if (dm.LpfList.ContainsKey(chn))
            {
                // When the source channel had no low-pass filter, slot 1 holds the clone of a new
                // ProHlpf, so a target that has one receives whatever values a new ProHlpf
                // carries.
                ProHlpf dmlpf = (ProHlpf)objlist[1];
                dm.LpfList[chn].Hlpf.Bypass = dmlpf.Hlpf.Bypass;
                dm.LpfList[chn].Hlpf.Fc = dmlpf.Hlpf.Fc;
                dm.LpfList[chn].Hlpf.Type = dmlpf.Hlpf.Type;
                FrameBuild.BuildFrame(dr, dm.LpfList[chn], CFunIndex.HLPFSAVE, false);
            }
            //eqlist
            ProPeq[] objProPeqs = (ProPeq[])objlist[2];
            // The loop runs over the copied band count and indexes the target with it, so the
            // target channel needs at least as many bands as the source.
            for (int i = 0; i < objProPeqs.Length; i++)
            {
                // Example: a source with 8 bands pasted onto a target with 10 overwrites bands 0
                // to 7. Bands 8 and 9 keep their own values and get no save frame.
                dm.PeqList[chn][i].Peq.Bypass = objProPeqs[i].Peq.Bypass;
                dm.PeqList[chn][i].Peq.Fc = objProPeqs[i].Peq.Fc;
                dm.PeqList[chn][i].Peq.Gain = objProPeqs[i].Peq.Gain;
                dm.PeqList[chn][i].Peq.Q = objProPeqs[i].Peq.Q;
                dm.PeqList[chn][i].Peq.Type = objProPeqs[i].Peq.Type;
                // PEQ bands are also built with the HLPFSAVE function index.
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][i], CFunIndex.HLPFSAVE, false);
            }

        }

        #endregion

        /// <summary>
        /// check copy paste  
        /// </summary>
        public static void CheckCMenu(MyContextMenuStrip CMenu, DataRow dr)
        {
            Control sourceControl = ((ContextMenuStrip)CMenu).SourceControl;
            // Items are only ever enabled here. A paste item for a kind that is not on the
            // clipboard keeps whatever Enabled state it had before.
            foreach (var key in CopyDic.Keys)
            {
                // Copy keys are built as the copy kind joined to the device proid, for example
                // "FilterCopy_5"; swapping Copy for Paste and splitting on '_' gives the kind and
                // the proid, and only a result of exactly two parts whose proid matches this row
                // enables the menu item "cm_" plus that kind.
                string[] arrKey = key.Replace("Copy", "Paste").Split('_');
                if (arrKey == null || arrKey.Length != 2) continue;
                // Clipboard entries copied from another device type are skipped, so paste only
                // becomes available between devices with the same proid.
                if (arrKey[1] != dr["proid"].ToString())
                {
                    continue;
                }
                // CopyFilter joins Ex and the proid with nothing between them, so the '_' has to
                // come from Ex itself, as in "FilterCopy_". That key gives the item name
                // "cm_FilterPaste"; a key without the underscore splits into one part and is
                // skipped.
                string pasetKey = "cm_" + arrKey[0];
                // Items.ContainsKey and the string indexer match on the item's Name, so a kind
                // with no menu item of that name is ignored without error.
                if (((ToolStrip)CMenu).Items.ContainsKey(pasetKey))
                {
                    ((ToolStrip)CMenu).Items[pasetKey].Enabled = true;
                }

            }

        }

        /// <summary>
        /// 初始化Eq界面
        /// </summary>
        public static void InilitiEqForm(DataRow dr)
        {
            // Resets the phase and point visibility flags of every PEQ channel to phase hidden and
            // points visible; both dictionaries are cleared first because Add throws on a
            // duplicate key.
            DevMess dm = dr["mess"] as DevMess;
            dm.ShowPhaseList.Clear();
            dm.VisiblePointList.Clear();
            // Only channels that have a PEQ list get flags. BuildDevSet reads ShowPhaseList and
            // VisiblePointList for every input and output name, so each of those names needs a PEQ
            // key for the lookups there to succeed.
            foreach (string key in dm.PeqList.Keys)
            {
                dm.ShowPhaseList.Add(key, false);
                dm.VisiblePointList.Add(key, true);
            }
        }

        /// <summary>
        /// 初始化系统设置
        /// </summary>
        public static void InitiSystemSet()
        {
            // Loads SystemSet.dat from the program folder, or creates defaults and saves them when
            // the file is missing. Any failure is only logged, which can leave CSysMess.SystemSet
            // null.
            try
            {
                // The settings file sits next to the executable and has a fixed name.
                string path = Application.StartupPath + "\\SystemSet.dat";
                if (File.Exists(path))
                {
                    byte[] bytes = null;
                    // The stream is closed by the using block before the bytes are deserialized.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        bytes = new byte[fs.Length];
                        fs.Read(bytes, 0, (int)fs.Length);
                    }
                    // The object is cast with as, so content that is not a SystemSet leaves
                    // SystemSet null. The AppLanguage read then throws, and the catch below only
                    // logs it.
                    object obj = ObjHelper.DeserializeObject(bytes);
                    CSysMess.SystemSet = obj as SystemSet;
                    // AppLanguage 0 selects Chinese and any other value selects English.
                    if (CSysMess.SystemSet.AppLanguage == 0)
                        LanguageHelper.AppLanguage = LanguageHelper.Language.CN;
                    else
                        LanguageHelper.AppLanguage = LanguageHelper.Language.EN;
                    // Port, baud rate and language code are copied into separate CSysMess fields.
                    // PortType stays only on SystemSet, which is where ResolvePcSave reads it.
                    CSysMess.Port = CSysMess.SystemSet.Port;
                    CSysMess.BaudRate = CSysMess.SystemSet.BaudRate;
                    CSysMess.SysLang = CSysMess.SystemSet.SysLang;

                }
                else
                {
                    // In this branch only SysLang is copied to CSysMess. Port and BaudRate are
                    // not, and LanguageHelper.AppLanguage keeps whatever value it already had.
                    CSysMess.SystemSet = new SystemSet();
                    CSysMess.SystemSet.AutoScanDevice = true;
                    CSysMess.SystemSet.AutoSave = false;
                    CSysMess.SystemSet.OpenLastFile = false;
                    CSysMess.SystemSet.BaudRate = 115200;
                    CSysMess.SystemSet.Port = "";
                    CSysMess.SystemSet.AppLanguage = 0;
                    CSysMess.SystemSet.PersonalColor = 12;
                    CSysMess.SystemSet.NetWorkColor = 0;
                    CSysMess.SystemSet.SysLang = "L001";
                    CSysMess.SystemSet.PortType = 0;
                    CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    // The defaults are written to disk at once, so the next start reads the file
                    // instead.
                    CCommon.SaveSystemSet();
                }
            }
            catch (Exception ex)
            {
                // Errors never reach the caller. The only sign of failure is the log entry and,
                // possibly, a null or partly filled SystemSet.
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        /// <summary>
        /// 加载模块地址
        /// </summary>
        /// <returns></returns>
        public static Dictionary<uint, DataTable> LoadModuleDt()
        {
            // Maps each device type id, parsed from hex text (for example "0x01020A02" is
            // 16910850), to its module address table. Add throws if an id appears twice.
            Dictionary<uint, DataTable> moduleDt = new Dictionary<uint, DataTable>();
            // CCommon.XmlStrToDt parses each XML string into a new DataTable. All fourteen tables
            // are parsed on every call.
            DataTable dt13a = CCommon.XmlStrToDt(ModuleTable.DA3013A);
            moduleDt.Add(Convert.ToUInt32("0x01020A02", 16), dt13a);
            DataTable dt22a = CCommon.XmlStrToDt(ModuleTable.DA3022A);
            moduleDt.Add(Convert.ToUInt32("0x01020201", 16), dt22a);
            DataTable dt24a = CCommon.XmlStrToDt(ModuleTable.DA3024A);
            moduleDt.Add(Convert.ToUInt32("0x01020301", 16), dt24a);
            DataTable dt13b = CCommon.XmlStrToDt(ModuleTable.DA3013B);
            moduleDt.Add(Convert.ToUInt32("0x01020A01", 16), dt13b);
            DataTable dt22b = CCommon.XmlStrToDt(ModuleTable.DA3022B);
            moduleDt.Add(Convert.ToUInt32("0x01020202", 16), dt22b);
            DataTable dt24b = CCommon.XmlStrToDt(ModuleTable.DA3024B);
            moduleDt.Add(Convert.ToUInt32("0x01020302", 16), dt24b);
            DataTable dt44b = CCommon.XmlStrToDt(ModuleTable.DA3044);
            moduleDt.Add(Convert.ToUInt32("0x01020401", 16), dt44b);
            DataTable dt46b = CCommon.XmlStrToDt(ModuleTable.DA3046);
            moduleDt.Add(Convert.ToUInt32("0x01020501", 16), dt46b);
            DataTable dt48b = CCommon.XmlStrToDt(ModuleTable.DA3048);
            moduleDt.Add(Convert.ToUInt32("0x01020B01", 16), dt48b);
            DataTable dt88b = CCommon.XmlStrToDt(ModuleTable.DA3088);
            moduleDt.Add(Convert.ToUInt32("0x01020601", 16), dt88b);

            //Amplifiers
            DataTable dtDas122A = CCommon.XmlStrToDt(ModuleTable.DAS122A);
            moduleDt.Add(Convert.ToUInt32("0x01060101", 16), dtDas122A);
            DataTable dtDas122B = CCommon.XmlStrToDt(ModuleTable.DAS122B);
            moduleDt.Add(Convert.ToUInt32("0x01060201", 16), dtDas122B);
            DataTable dtDas124A = CCommon.XmlStrToDt(ModuleTable.DAS124A);
            moduleDt.Add(Convert.ToUInt32("0x01060301", 16), dtDas124A);
            DataTable dtDas124B = CCommon.XmlStrToDt(ModuleTable.DAS124B);
            moduleDt.Add(Convert.ToUInt32("0x01060401", 16), dtDas124B);

            // ResolveRow indexes CSysMess.ModuleDt with a saved proid, so every device type that
            // can appear in a project file needs an entry in a map of this kind.
            return moduleDt;
        }
        /// <summary>
        /// 加载默认参数数据
        /// </summary>
        /// <returns></returns>
        public static Dictionary<uint, DataTable> LoadDefValueDt()
        {
            // Uses the same type ids as LoadModuleDt, so ResolveRow can look up both tables with
            // one proid.
            Dictionary<uint, DataTable> moduleDt = new Dictionary<uint, DataTable>();
            // Entries are added in a different order than in LoadModuleDt, which makes no
            // difference for keyed lookups. Both methods must still list the same fourteen ids, so
            // that each type has both a module table and a default table.
            DataTable dt13a = CCommon.XmlStrToDt(DevDefParmTable.DA3013A);
            moduleDt.Add(Convert.ToUInt32("0x01020A02", 16), dt13a);
            DataTable dt13b = CCommon.XmlStrToDt(DevDefParmTable.DA3013B);
            moduleDt.Add(Convert.ToUInt32("0x01020A01", 16), dt13b);
            DataTable dt22a = CCommon.XmlStrToDt(DevDefParmTable.DA3022A);
            moduleDt.Add(Convert.ToUInt32("0x01020201", 16), dt22a);
            DataTable dt22b = CCommon.XmlStrToDt(DevDefParmTable.DA3022B);
            moduleDt.Add(Convert.ToUInt32("0x01020202", 16), dt22b);
            DataTable dt24a = CCommon.XmlStrToDt(DevDefParmTable.DA3024A);
            moduleDt.Add(Convert.ToUInt32("0x01020301", 16), dt24a);
            DataTable dt24b = CCommon.XmlStrToDt(DevDefParmTable.DA3024B);
            moduleDt.Add(Convert.ToUInt32("0x01020302", 16), dt24b);
            DataTable dt44b = CCommon.XmlStrToDt(DevDefParmTable.DA3044);
            moduleDt.Add(Convert.ToUInt32("0x01020401", 16), dt44b);
            DataTable dt46b = CCommon.XmlStrToDt(DevDefParmTable.DA3046);
            moduleDt.Add(Convert.ToUInt32("0x01020501", 16), dt46b);
            DataTable dt48b = CCommon.XmlStrToDt(DevDefParmTable.DA3048);
            moduleDt.Add(Convert.ToUInt32("0x01020B01", 16), dt48b);
            DataTable dt88b = CCommon.XmlStrToDt(DevDefParmTable.DA3088);
            moduleDt.Add(Convert.ToUInt32("0x01020601", 16), dt88b);
            //Amplifiers
            DataTable dtDas122A = CCommon.XmlStrToDt(DevDefParmTable.DAS122A);
            moduleDt.Add(Convert.ToUInt32("0x01060101", 16), dtDas122A);
            DataTable dtDas122B = CCommon.XmlStrToDt(DevDefParmTable.DAS122B);
            moduleDt.Add(Convert.ToUInt32("0x01060201", 16), dtDas122B);
            DataTable dtDas124A = CCommon.XmlStrToDt(DevDefParmTable.DAS124A);
            moduleDt.Add(Convert.ToUInt32("0x01060301", 16), dtDas124A);
            DataTable dtDas124B = CCommon.XmlStrToDt(DevDefParmTable.DAS124B);
            moduleDt.Add(Convert.ToUInt32("0x01060401", 16), dtDas124B);

            return moduleDt;
        }

        /// <summary>
        /// 加载Exc数据
        /// </summary>
        /// <returns></returns>
        public static DataTable LoadDataFromExcel()
        {
            try
            {
                // Stays null when the dialog is cancelled, when the chosen name has no extension,
                // or when the adapter fills no table.
                DataTable dataResult = null;
                //按OpenFileDialog控件 
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    // The Jet 4.0 provider below reads only the older .xls format, so the filter
                    // allows nothing else.
                    fileDialog.Filter = "Excel(*.xls)|*.xls";    //可视的文件类型
                    fileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);  //默认的文件目录
                    fileDialog.Multiselect = false;
                    // Any result other than Cancel lets the read go ahead.
                    if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        //获得选择的文件
                        string strFileName = fileDialog.FileName;
                        //获得文件扩展名
                        string strExtension = Path.GetExtension(strFileName);
                        // A file name without an extension skips the read entirely and returns
                        // null without showing a message.
                        if (!string.IsNullOrEmpty(strExtension))
                        {
                            //定义连接字符串
                            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFileName + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                            using (OleDbConnection conn = new OleDbConnection(connString))
                            {
                            conn.Open();
                            // Only the sheet named Sheet1 is read.
                            string strSQL = "SELECT * FROM  [Sheet1$]";
                            using (OleDbDataAdapter adapter = new OleDbDataAdapter(strSQL, conn))
                            {
                                DataSet ds = new DataSet();
                                // Fill opens the sheet and loads its rows into a table named
                                // Sheet1, which is Tables[0] of the new DataSet.
                                adapter.Fill(ds, "Sheet1");
                                if (ds != null && ds.Tables.Count > 0) dataResult = ds.Tables[0];
                            }
                            }
                        }

                    }
                }
                return dataResult;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing sheet or provider, is shown to the user and gives
                // null; cancelling the dialog also gives null.
                MessageBox.Show("数据绑定Excel失败!失败原因：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        ///<summary>
        ///将表中所有数据和设备参数存为预设中的一个存档
        ///</summary>
        public static DevArchive BuildArchive(DataRow dr)
        {
            #region 表数据存至arc

            DevMess dm = dr["mess"] as DevMess;
            DevArchive arc = new DevArchive();
            arc.DevSineWave = (ProSineWave)dm.DevSineWave.Clone();
            arc.DevPinkNoise = (ProPinkNoise)dm.DevPinkNoise.Clone();
            arc.DevWhiteNoise = (ProWhiteNoise)dm.DevWhiteNoise.Clone();
            arc.RouteMode = (ProRouteMode)dm.RouteMode.Clone();
            // InputModeNameList is set here and again below when input modes exist. Both
            // assignments take the same keys, so the result is the same array.
            arc.InputModeNameList = (string[])dm.InputModeList.Keys.ToArray().Clone();
            arc.MixerNameList = (string[])dm.MixerList.Keys.ToArray().Clone();
            arc.PresetIndex = dm.PresetIndex;
            // The channel name arrays are sized by InputNum and OutputNum but filled by the
            // position of the InputNames and OutputNames keys.
            arc.InChannelNameList = new ProChanel_Name_Set[dm.InputNum];
            arc.OutChannelNameList = new ProChanel_Name_Set[dm.OutputNum];

            // The input delay array exists only when the device has an "In0" delay key; the input
            // loop below only writes to it for inputs that have a delay.
            if (dm.DelayList.ContainsKey("In0"))
            {
                arc.InDelayList = new ProDelay[dm.InputNum];
            }
            arc.OutDelayList = new ProDelay[dm.OutputNum];
            arc.InGainList = new ProGain[dm.InputNum];
            arc.OutGainList = new ProGain[dm.OutputNum];
            arc.InPeqCount = dm.InPeqCount;
            // Rows are channel positions and columns are band indexes. TbCurrPreset reads them
            // back with the same two indices.
            arc.InPeqList = new ProPeq[dm.InputNum, dm.InPeqCount];
            arc.OutPeqList = new ProPeq[dm.OutputNum, dm.OutPeqCount];
            arc.NgBypassList = new ProBypass[dm.InputNum];
            arc.NoiseGateList = new ProRmsDrc[dm.InputNum];
            arc.ClipList = new ProPeakDrc[dm.OutputNum];
            arc.ClipBypassList = new ProBypass[dm.OutputNum];
            arc.Powerlist = new ProPhantomPower[dm.InputNum];
            arc.FeedBacklist = new ProFeedBack[dm.InputNum];
            arc.FeedBackLevelList = new ProFeedBackLevel[dm.InputNum];
            arc.AutoMixInList = new ProAutoMix_In_Set[dm.InputNum];
            arc.CameraChannelSetList = new ProCameraChannelSet[dm.InputNum];
            // Optional device-level objects are cloned only when present and otherwise stay null.
            // TbCurrPreset applies the camera settings only when they are non-null.
            if (dm.AutoMixOut != null) arc.AutoMixOut = (ProAutoMix_Out_Set)dm.AutoMixOut.Clone();
            if (dm.CameraStatusRead != null) arc.CameraStatusRead = (ProCameraStatusRead)dm.CameraStatusRead.Clone();
            if (dm.CameraFunctionSet != null) arc.CameraFunctionSet = (ProCameraFunctionSet)dm.CameraFunctionSet.Clone();
            // The compressor array exists only when the device has compressors; the output loop
            // below only fills it for channels found in CompList.
            if (dm.CompList.Keys.Count > 0)
            {
                arc.CompList = new ProRmsDrc[dm.OutputNum];
            }
            arc.HpfList = new ProHlpf[dm.OutputNum];
            arc.LpfList = new ProHlpf[dm.OutputNum];
            // Mixer entries are stored by the position of their names in MixerNameList, and
            // TbCurrPreset reads them back in the same order.
            arc.MixerList = new ProMixer[arc.MixerNameList.Length];
            if (dm.InputModeList.Keys.Count > 0)
            {
                arc.InputModeList = new ProInputMode[dm.InputModeList.Keys.Count];
                arc.InputModeNameList = (string[])dm.InputModeList.Keys.ToArray().Clone();
                for (int i = 0; i < arc.InputModeNameList.Length; i++)
                {
                    arc.InputModeList[i] = (ProInputMode)dm.InputModeList[arc.InputModeNameList[i]].Clone();
                }
            }

            #region inchannel
            // Channel position i follows the key order of InputNames and must match the order
            // TbCurrPreset walks when restoring; arrays are sized by InputNum, so the two counts
            // have to agree.
            for (int i = 0; i < dm.InputNames.Keys.Count; i++)
            {
                string strKey = dm.InputNames.Keys.ToArray()[i];
                // GainList, NgBypassList and NoiseGateList are indexed without a check, so each
                // must hold every input key.
                arc.InGainList[i] = (ProGain)dm.GainList[strKey].Clone();
                arc.NgBypassList[i] = (ProBypass)dm.NgBypassList[strKey].Clone();
                arc.NoiseGateList[i] = (ProRmsDrc)dm.NoiseGateList[strKey].Clone();
                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(strKey) && dm.ChannelNames[strKey] != null) arc.InChannelNameList[i] = (ProChanel_Name_Set)dm.ChannelNames[strKey].Clone();
                if (dm.PowerList != null && dm.PowerList.ContainsKey(strKey) && dm.PowerList[strKey] != null) arc.Powerlist[i] = (ProPhantomPower)dm.PowerList[strKey].Clone();
                if (dm.FeedBackList != null && dm.FeedBackList.ContainsKey(strKey) && dm.FeedBackList[strKey] != null) arc.FeedBacklist[i] = (ProFeedBack)dm.FeedBackList[strKey].Clone();
                if (dm.FeedBackLevelList != null && dm.FeedBackLevelList.ContainsKey(strKey) && dm.FeedBackLevelList[strKey] != null) arc.FeedBackLevelList[i] = (ProFeedBackLevel)dm.FeedBackLevelList[strKey].Clone();
                if (dm.AutoMixInList != null && dm.AutoMixInList.ContainsKey(strKey) && dm.AutoMixInList[strKey] != null) arc.AutoMixInList[i] = (ProAutoMix_In_Set)dm.AutoMixInList[strKey].Clone();
                if (dm.CameraChannelSet != null && dm.CameraChannelSet.ContainsKey(strKey) && dm.CameraChannelSet[strKey] != null) arc.CameraChannelSetList[i] = (ProCameraChannelSet)dm.CameraChannelSet[strKey].Clone();
                // Writing here needs the array created above. Any device whose inputs have delays
                // is therefore expected to have an "In0" delay key.
                if (dm.DelayList.ContainsKey(strKey))
                {
                    arc.InDelayList[i] = (ProDelay)dm.DelayList[strKey].Clone();
                }
                // Example: with InPeqCount 10, bands 0 to 9 of this input are cloned into row i of
                // InPeqList, and each input must have at least that many bands.
                for (int j = 0; j < dm.InPeqCount; j++)
                {
                    arc.InPeqList[i, j] = (ProPeq)dm.PeqList[strKey][j].Clone();
                }
            }
            #endregion
            #region outchannel
            for (int i = 0; i < dm.OutputNames.Keys.Count; i++)
            {
                string strKey = dm.OutputNames.Keys.ToArray()[i];
                // Every output must have a delay, gain, high-pass and low-pass entry, because
                // these four lookups are not guarded.
                arc.OutDelayList[i] = (ProDelay)dm.DelayList[strKey].Clone();
                arc.OutGainList[i] = (ProGain)dm.GainList[strKey].Clone();

                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(strKey) && dm.ChannelNames[strKey] != null) arc.OutChannelNameList[i] = (ProChanel_Name_Set)dm.ChannelNames[strKey].Clone();
                // An output without a clip entry leaves a null slot. TbCurrPreset reads the clip
                // and clip bypass slots for every output, so an archive applied there needs both
                // for each output.
                if (dm.ClipList.ContainsKey(strKey)) arc.ClipList[i] = (ProPeakDrc)dm.ClipList[strKey].Clone();
                if (dm.ClipBypassList.ContainsKey(strKey)) arc.ClipBypassList[i] = (ProBypass)dm.ClipBypassList[strKey].Clone();
                if (dm.CompList.ContainsKey(strKey))
                {
                    arc.CompList[i] = (ProRmsDrc)dm.CompList[strKey].Clone();
                }
                arc.HpfList[i] = (ProHlpf)dm.HpfList[strKey].Clone();
                arc.LpfList[i] = (ProHlpf)dm.LpfList[strKey].Clone();
                for (int j = 0; j < dm.OutPeqCount; j++)
                {
                    arc.OutPeqList[i, j] = (ProPeq)dm.PeqList[strKey][j].Clone();
                }
            }
            #endregion

            // Each mixer name must exist in MixerList, because the list of names was taken from
            // that same dictionary.
            for (int i = 0; i < arc.MixerNameList.Length; i++)
            {
                arc.MixerList[i] = (ProMixer)dm.MixerList[arc.MixerNameList[i]].Clone();
            }

            // The four input switches and RemOut are cloned without null checks, so the device
            // must hold all five objects.
            arc.In_SwitchIN1_6 = (ProSwitch)dm.In_SwitchIN1_6.Clone();
            arc.In_SwitchIN7_8 = (ProSwitch)dm.In_SwitchIN7_8.Clone();
            arc.In_SwitchAux = (ProSwitch)dm.In_SwitchAux.Clone();
            arc.In_SwitchOptix_Coax = (ProSwitch)dm.In_SwitchOptix_Coax.Clone();
            arc.RemOut = (ProRemOut)dm.RemOut.Clone();


            #endregion
            return arc;
        }

        ///<summary>
        ///将表中数据和设备参数存为数据库模型
        ///</summary>
        public static DevPreset BuildDevSet(DataRow dr)
        {
            DevMess dm = dr["mess"] as DevMess;
            DevPreset ps = new DevPreset();
            #region 表数据存至ps

            // Connection details come from the row, not from DevMess. ResolvePcSave replaces the
            // saved PortType with the current setting when the file is loaded.
            ps.IP = Convert.ToString(dr["ip"]);//适用于反制表月到数据库
            ps.PortType = Convert.ToInt32(dr["PortType"]);//适用于保存pcs
            // NetDev, DevInf and BaseMode are stored by reference, as they are in the row and in
            // DevMess.
            ps.NetDev = dr["NetDev"] as NetDev;
            ps.BootPreset = dm.BootPreset;
            ps.PresetFlag = dm.PresetFlag;
            ps.CurrentPreset = dm.CurrentPreset;
            ps.DevSineWave = (ProSineWave)dm.DevSineWave.Clone();
            ps.DevPinkNoise = (ProPinkNoise)dm.DevPinkNoise.Clone();
            ps.DevWhiteNoise = (ProWhiteNoise)dm.DevWhiteNoise.Clone();
            ps.RouteMode = (ProRouteMode)dm.RouteMode.Clone();
            // Names and keys are taken from the same dictionary, so index i of InChannelList and
            // of InNameList refer to the same channel.
            ps.InChannelList = dm.InputNames.Keys.ToArray();
            ps.InNameList = dm.InputNames.Values.ToArray();
            ps.OutChannelList = dm.OutputNames.Keys.ToArray();
            ps.OutNameList = dm.OutputNames.Values.ToArray();
            // The counts are taken from the name dictionaries rather than from dm.InputNum and
            // OutputNum, so the per-channel arrays below match the loops over InChannelList and
            // OutChannelList.
            ps.InputNum = ps.InChannelList.Length;
            ps.OutputNum = ps.OutChannelList.Length;
            ps.BaseMode = dm.BaseMode;
            // These arrays follow the key order of their own dictionaries, and ResolveRow pairs
            // them with OutChannelList by index, so their order must match OutputNames.
            ps.ClipBypassList = dm.ClipBypassList.Values.ToArray();
            ps.ClipList = dm.ClipList.Values.ToArray();
            ps.CompBypassList = dm.CompBypassList.Values.ToArray();
            ps.CompList = dm.CompList.Values.ToArray();
            ps.DevInf = dm.DevInf;
            ps.HpfList = dm.HpfList.Values.ToArray();
            ps.InputModeList = dm.InputModeList.Values.ToArray();
            ps.InputModeNameList = dm.InputModeList.Keys.ToArray();
            ps.LpfList = dm.LpfList.Values.ToArray();
            ps.MixerNameList = dm.MixerList.Keys.ToArray();
            ps.MixerList = dm.MixerList.Values.ToArray();
            // ToArray gives a new array, but its items are the same module objects the device
            // holds.
            ps.ModuleList = dm.ModuleList.ToArray();
            ps.NgBypassList = dm.NgBypassList.Values.ToArray();
            ps.NoiseGateList = dm.NoiseGateList.Values.ToArray();
            ps.PresetIndex = dm.PresetIndex;
            // The archives and their names are stored by reference. ResolveRow later indexes
            // Aarhive with BootPreset.
            ps.Aarhive = dm.Aarhive;
            ps.AarhiveNames = dm.ArchiveNames;
            // These are direct unboxing casts: addr must hold a ushort, addr1 and proid a uint, xh
            // an int and eqshownum a List<int>, or the cast throws.
            ps.Addr = (ushort)dr["addr"];
            ps.Addr1 = (uint)dr["addr1"];
            ps.DevName = dr["devname"].ToString();
            ps.FactName = dr["factoryname"].ToString();
            ps.Guid = dr["guid"].ToString();
            ps.InGains = dr["ingains"].ToString();
            ps.OutGains = dr["outgains"].ToString();
            ps.Proid = (uint)dr["proid"];
            ps.Unit = dr["unit"].ToString();
            ps.Xh = (int)dr["xh"];
            ps.EqShowNum = ((List<int>)dr["eqshownum"]).ToArray();
            ps.CpuId = dr["cpuid"].ToString();
            // The EQ preset arrays are indexed by channel, preset slot and band; EqPresetCount
            // sets the slot count both when saving and when loading.
            ps.InEqPreset = new ProPeq[dm.InputNames.Keys.Count, CSysMess.EqPresetCount, dm.InPeqCount];
            ps.OutEqPreset = new ProPeq[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount, dm.OutPeqCount];
            ps.HpfPreset = new ProHlpf[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];
            ps.LpfPreset = new ProHlpf[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];
            ps.InEqPresetNames = new string[dm.InputNames.Keys.Count, CSysMess.EqPresetCount];
            ps.OutEqPresetNames = new string[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];

            // Collects input delays in input order, leaving out inputs that have none. It becomes
            // InDelayList after both channel loops.
            List<ProDelay> ds = new List<ProDelay>();

            #region inchannel
            #region Restore
            ps.OutChannelNameList = new ProChanel_Name_Set[ps.OutputNum]; //added 20170519 保存channelname
            ps.InChannelNameList = new ProChanel_Name_Set[ps.InputNum];
            ps.OutDelayList = new ProDelay[ps.OutputNum];
            ps.InGainList = new ProGain[ps.InputNum];
            ps.OutGainList = new ProGain[ps.OutputNum];
            // IEqCountList and OEqCountList receive VisiblePointList flags, and the Show lists
            // receive ShowPhaseList flags, one per channel position.
            ps.IEqCountList = new bool[ps.InputNum];
            ps.OEqCountList = new bool[ps.OutputNum];
            ps.IShowPhaseList = new bool[ps.InputNum];
            ps.OShowPhaseList = new bool[ps.OutputNum];
            ps.InPeqCount = dm.InPeqCount;
            ps.InPeqList = new ProPeq[ps.InputNum, ps.InPeqCount];
            ps.OutPeqCount = dm.OutPeqCount;
            ps.OutPeqList = new ProPeq[ps.OutputNum, ps.OutPeqCount];

            // Every input key must exist in DspVuList, because the lookup in the loop has no
            // ContainsKey check. Output VU entries, by contrast, are checked and packed.
            ps.InVuList = new ProDspVu[ps.InputNum];
            ps.FeedBacklist = new ProFeedBack[ps.InputNum];
            ps.FeedBackLevelList = new ProFeedBackLevel[ps.InputNum];
            ps.Powerlist = new ProPhantomPower[ps.InputNum];
            ps.AutoMixInList = new ProAutoMix_In_Set[ps.InputNum];
            ps.CameraChannelSetList = new ProCameraChannelSet[ps.InputNum];
            ps.AutoMixOut = dm.AutoMixOut != null ? (ProAutoMix_Out_Set)dm.AutoMixOut.Clone() : null;
            ps.CameraFunctionSet = dm.CameraFunctionSet != null ? (ProCameraFunctionSet)dm.CameraFunctionSet.Clone() : null;
            ps.CameraStatusRead = dm.CameraStatusRead != null ? (ProCameraStatusRead)dm.CameraStatusRead.Clone() : null;
            #endregion
            // Packed like the input delays: only outputs with a DspVuList entry add one, in output
            // order.
            List<ProDspVu> outVus = new List<ProDspVu>();
            for (int i = 0; i < ps.InChannelList.Length; i++)
            {
                string strKey = ps.InChannelList[i];
                // Inputs without a delay are skipped, so InDelayList packs its entries together;
                // ResolveRow reads it back with an i < Length check.
                if (dm.DelayList.ContainsKey(strKey))
                {
                    ds.Add(dm.DelayList[strKey]);
                }
                // Unlike BuildArchive, the live objects are stored without cloning, so the preset
                // shares them with the device until it is serialized.
                ps.InGainList[i] = dm.GainList[strKey];

                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(strKey) && dm.ChannelNames[strKey] != null) ps.InChannelNameList[i] = (ProChanel_Name_Set)dm.ChannelNames[strKey].Clone();
                // These optional per-input objects are stored by reference when present, and the
                // slot stays null otherwise. ResolveRow skips null slots when restoring.
                if (dm.PowerList != null && dm.PowerList.Count > 0 && dm.PowerList.ContainsKey(strKey)) ps.Powerlist[i] = dm.PowerList[strKey];
                if (dm.FeedBackList != null && dm.FeedBackList.Count > 0 && dm.FeedBackList.ContainsKey(strKey)) ps.FeedBacklist[i] = dm.FeedBackList[strKey];
                if (dm.FeedBackLevelList != null && dm.FeedBackLevelList.Count > 0 && dm.FeedBackLevelList.ContainsKey(strKey)) ps.FeedBackLevelList[i] = dm.FeedBackLevelList[strKey];
                if (dm.AutoMixInList != null && dm.AutoMixInList.Count > 0 && dm.AutoMixInList.ContainsKey(strKey)) ps.AutoMixInList[i] = dm.AutoMixInList[strKey];
                if (dm.CameraChannelSet != null && dm.CameraChannelSet.Count > 0 && dm.CameraChannelSet.ContainsKey(strKey)) ps.CameraChannelSetList[i] = dm.CameraChannelSet[strKey];
                if (i < ps.InVuList.Length)
                {
                    ps.InVuList[i] = dm.DspVuList[strKey];
                }
                for (int j = 0; j < ps.InPeqCount; j++)
                {
                    ps.InPeqList[i, j] = dm.PeqList[strKey][j];
                }
                // Example: with EqPresetCount 4 and InPeqCount 10, up to 40 bands are cloned per
                // input. Empty preset slots stay null, and one name is copied per slot.
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.InPeqCount; k++)
                    {
                        // dm.EqPreset and dm.EqPresetNames need an entry for every input key with
                        // at least EqPresetCount slots, or the indexing throws.
                        if (dm.EqPreset[strKey][j, k] != null)
                        {
                            ps.InEqPreset[i, j, k] = (ProPeq)dm.EqPreset[strKey][j, k].Clone();
                        }
                    }
                    ps.InEqPresetNames[i, j] = dm.EqPresetNames[strKey][j];
                }
                // These need an entry for the key, which InilitiEqForm or ResolveRow creates for
                // each PEQ channel.
                ps.IEqCountList[i] = dm.VisiblePointList[strKey];
                ps.IShowPhaseList[i] = dm.ShowPhaseList[strKey];
            }
            #endregion
            #region outchannle
            for (int i = 0; i < ps.OutChannelList.Length; i++)
            {
                string strKey = ps.OutChannelList[i];
                // As in BuildArchive, each output must have delay, gain, visibility and phase
                // entries, because none of these lookups is guarded.
                ps.OutDelayList[i] = dm.DelayList[strKey];
                ps.OutGainList[i] = dm.GainList[strKey];
                ps.OEqCountList[i] = dm.VisiblePointList[strKey];
                ps.OShowPhaseList[i] = dm.ShowPhaseList[strKey];
                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(strKey) && dm.ChannelNames[strKey] != null) ps.OutChannelNameList[i] = (ProChanel_Name_Set)dm.ChannelNames[strKey].Clone();
                // Output VU entries are packed the same way, and ResolveRow only restores those
                // within the array length.
                if (dm.DspVuList.ContainsKey(strKey))
                {
                    outVus.Add(dm.DspVuList[strKey]);
                }
                for (int j = 0; j < ps.OutPeqCount; j++)
                {
                    ps.OutPeqList[i, j] = dm.PeqList[strKey][j];
                }
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.OutPeqCount; k++)
                    {
                        if (dm.EqPreset[strKey][j, k] != null)
                        {
                            ps.OutEqPreset[i, j, k] = (ProPeq)dm.EqPreset[strKey][j, k].Clone();
                        }
                    }
                    // The high-pass and low-pass presets are copied by reference, while the EQ
                    // preset bands above are cloned.
                    ps.HpfPreset[i, j] = dm.HpfPreset[strKey][j];
                    ps.LpfPreset[i, j] = dm.LpfPreset[strKey][j];
                    ps.OutEqPresetNames[i, j] = dm.EqPresetNames[strKey][j];
                }
            }
            #endregion
            ps.OutVuList = outVus.ToArray(); //added  20170519   记录OutVuList
            // Both packed arrays are assigned only after the loops. ResolveRow pairs entry i with
            // channel position i and ignores positions past the end of each array.
            ps.InDelayList = ds.ToArray();

            #endregion

            return ps;
        }

        /// <summary>
        /// Whether a link group, "IN0,IN1-colour-parameters", lists the channel among its names.
        /// </summary>
        public static bool LinkGroupHas(string group, string channel)
        {
            // Example: for the group "IN0,IN1-3-x", the part before the first '-' is "IN0,IN1".
            // "IN1" gives true, while "IN" gives false, because each name must match exactly.
            return group.Split('-')[0].Split(',').Contains(channel);
        }

        ///<summary>
        ///将SysPreset保存至.pcs文件
        ///</summary>
        public static bool PcSave(string path)
        {
            bool backValue = false;
            try
            {
                // Committing pending changes first means the rows read below all have a current
                // version.
                CSysMess.ProjectDt.AcceptChanges();
                // One DevPreset is built per project row, in row order. ResolvePcSave adds the
                // rows back in that same order.
                DevPreset[] dps = new DevPreset[CSysMess.ProjectDt.Rows.Count];
                for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
                {
                    DevMess dm = CSysMess.ProjectDt.Rows[i]["mess"] as DevMess;
                    dps[i] = BuildDevSet(CSysMess.ProjectDt.Rows[i]);
                }

                SysPreset pr = new SysPreset();
                // ProMode and the optional group table are saved with the device presets. When
                // GroupDt is null, NetGroup is not set.
                pr.ProMode = CSysMess.ProMode;
                pr.sPreset = dps;
                if (CSysMess.GroupDt != null)
                {
                    pr.NetGroup = CSysMess.GroupDt;
                }
                byte[] mybyte = ObjHelper.SerializeObject(pr);
                // FileMode.Create replaces any existing file at path. If opening or writing
                // throws, control goes to the catch and the method returns false.
                FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(mybyte, 0, mybyte.Length);
                fs.Flush();
                fs.Close();
                // Saved and SavePath change only after the bytes have been written and the stream
                // closed.
                CSysMess.Saved = true;
                CSysMess.SavePath = path;
                backValue = true;
            }
            catch (Exception ex)
            {
                backValue = false;
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
            return backValue;
        }

        /// <summary>
        /// pcs加载还原
        /// </summary>
        /// <param name="pcset"></param>
        public static void ResolvePcSave(SysPreset pcset)
        {
            // Called before the loop, since ResolveRow and Rows.Add below both work on
            // CSysMess.ProjectDt.
            DevHelper.InlitTable();
            CSysMess.ProMode = pcset.ProMode;
            foreach (DevPreset ps in pcset.sPreset)
            {
                DataRow dr = ResolveRow(ps);
                // The saved port type is replaced by the port type from the current system
                // settings.
                dr["PortType"] = CSysMess.SystemSet.PortType;
                // Rows are added in saved order, so the first saved device becomes CurDevRow
                // below.
                CSysMess.ProjectDt.Rows.Add(dr);
            }
            // AcceptChanges marks the restored rows unchanged, so the freshly loaded project has
            // no pending row changes.
            CSysMess.ProjectDt.AcceptChanges();
            if (CSysMess.ProjectDt.Rows.Count > 0)
            {
                CSysMess.CurDevRow = CSysMess.ProjectDt.Rows[0];
            }
            // When the file has no group table, GroupDt keeps the value it already had.
            if (pcset.NetGroup != null)
            {
                CSysMess.GroupDt = pcset.NetGroup;
                //添加新类型
                if (!CSysMess.GroupDt.Columns.Contains("linkmode"))
                {
                    CSysMess.GroupDt.Columns.Add("linkmode", typeof(LinkMode));
                    for (int i = 0; i < CSysMess.GroupDt.Rows.Count; i++)
                    {
                        CSysMess.GroupDt.Rows[i]["linkmode"] = LinkMode.RS485;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a project row and its DevMess from a saved preset. ps.Proid must be present in
        /// both ModuleDt and DefValueDt, or the lookups throw.
        /// </summary>
        public static DataRow ResolveRow(DevPreset ps)
        {
            // NewRow gives a detached row with ProjectDt's columns. ResolvePcSave adds it to the
            // table.
            DataRow dr = CSysMess.ProjectDt.NewRow();
            dr["guid"] = ps.Guid;
            dr["proid"] = ps.Proid;
            dr["addr"] = ps.Addr;
            dr["addr1"] = ps.Addr1;
            dr["xh"] = ps.Xh;
            dr["devname"] = ps.DevName;
            dr["factoryname"] = ps.FactName;
            dr["unit"] = ps.Unit;
            dr["inputnum"] = ps.InputNum;
            dr["outputnum"] = ps.OutputNum;
            dr["ingains"] = ps.InGains;
            dr["outgains"] = ps.OutGains;
            dr["ip"] = ps.IP;
            dr["NetDev"] = ps.NetDev;
            dr["PortType"] = ps.PortType;
            // dt and defdt refer to the shared tables for this type and are not copies.
            dr["dt"] = CSysMess.ModuleDt[ps.Proid];
            dr["defdt"] = CSysMess.DefValueDt[ps.Proid];
            dr["eqshownum"] = ps.EqShowNum.ToList();
            dr["cpuid"] = ps.CpuId;
            // Every restored device is marked unread ("F") and offline until it is read again.
            dr["read"] = "F";

            DevMess dm = new DevMess();
            dm.BootPreset = ps.BootPreset;
            dm.CurrentPreset = ps.CurrentPreset;
            dm.PresetFlag = ps.PresetFlag;
            // The three signal generators and the route mode are cloned. Most other saved objects
            // are handed over by reference.
            dm.DevPinkNoise = (ProPinkNoise)ps.DevPinkNoise.Clone();
            dm.DevSineWave = (ProSineWave)ps.DevSineWave.Clone();
            dm.DevWhiteNoise = (ProWhiteNoise)ps.DevWhiteNoise.Clone();
            dm.RouteMode = (ProRouteMode)ps.RouteMode.Clone();
            dm.BaseMode = ps.BaseMode;
            dm.DevInf = ps.DevInf;
            dm.InPeqCount = ps.InPeqCount;
            dm.InputNum = ps.InputNum;
            dm.ModuleList = ps.ModuleList.ToList();
            dm.Online = false;
            dm.OutPeqCount = ps.OutPeqCount;
            dm.OutputNum = ps.OutputNum;
            dm.PresetIndex = ps.PresetIndex;
            dm.Aarhive = ps.Aarhive;
            dm.ArchiveNames = ps.AarhiveNames;
            // The camera and auto-mix objects may be null, since BuildDevSet stores null for
            // devices without them.
            dm.CameraFunctionSet = ps.CameraFunctionSet;
            dm.CameraStatusRead = ps.CameraStatusRead;
            dm.AutoMixOut = ps.AutoMixOut;
            // 设备级参数（名称、波特率、REMOUT、输入切换）不在工程文件中，取型号默认值
            DevMess def = DevHelper.InlitDevMess(CSysMess.ModuleDt[ps.Proid], CSysMess.DefValueDt[ps.Proid], dr);
            // Only these eight fields are taken from the defaults built for the type; the rest of
            // def is not used.
            dm.DevName = def.DevName;
            dm.FactoryName = def.FactoryName;
            dm.Baudrate = def.Baudrate;
            dm.RemOut = def.RemOut;
            dm.In_SwitchAux = def.In_SwitchAux;
            dm.In_SwitchIN1_6 = def.In_SwitchIN1_6;
            dm.In_SwitchIN7_8 = def.In_SwitchIN7_8;
            dm.In_SwitchOptix_Coax = def.In_SwitchOptix_Coax;
            #region 归档数据
            for (int i = 0; i < ps.InputModeList.Length; i++)
            {
                // Names and objects are paired by index, as BuildDevSet wrote them. A repeated
                // name makes Add throw.
                dm.InputModeList.Add(ps.InputModeNameList[i], ps.InputModeList[i]);
            }
            for (int i = 0; i < ps.MixerNameList.Length; i++)
            {
                dm.MixerList.Add(ps.MixerNameList[i], ps.MixerList[i]);
            }
            #endregion
            #region 默认数据
            #region inchannel
            // ps.InputNum was set by BuildDevSet to the length of InChannelList, so every position
            // i has a key.
            for (int i = 0; i < ps.InputNum; i++)
            {
                string strKey = ps.InChannelList[i];
                // The input delay array can be shorter than the input count, because BuildDevSet
                // skips inputs without a delay.
                if (i < ps.InDelayList.Length)
                {
                    dm.DelayList.Add(strKey, ps.InDelayList[i]);
                }
                dm.GainList.Add(strKey, ps.InGainList[i]);
                dm.InputNames.Add(strKey, ps.InNameList[i]);
                dm.NgBypassList.Add(strKey, ps.NgBypassList[i]);
                dm.NoiseGateList.Add(strKey, ps.NoiseGateList[i]);
                // Files without the visibility arrays restore every channel with phase and points
                // hidden.
                if (ps.IShowPhaseList == null)
                {
                    dm.ShowPhaseList.Add(strKey, false);
                    dm.VisiblePointList.Add(strKey, false);
                }
                else
                {
                    dm.ShowPhaseList.Add(strKey, ps.IShowPhaseList[i]);
                    dm.VisiblePointList.Add(strKey, ps.IEqCountList[i]);
                }
                if (i < ps.InVuList.Length)
                {
                    dm.DspVuList.Add(strKey, ps.InVuList[i]);
                }
                // The band array is rebuilt from row i of the two-dimensional list. For example,
                // with InPeqCount 10 it takes InPeqList[i, 0] to InPeqList[i, 9].
                ProPeq[] proPeqs = new ProPeq[ps.InPeqCount];
                for (int j = 0; j < ps.InPeqCount; j++)
                {
                    proPeqs[j] = ps.InPeqList[i, j];
                }
                dm.PeqList.Add(strKey, proPeqs);
                // The loops use the current CSysMess.EqPresetCount, so it must not exceed the slot
                // count the file was saved with, or ps.InEqPreset is indexed past its bounds. Null
                // presets and names stay null.
                ProPeq[,] tempPeqList = new ProPeq[CSysMess.EqPresetCount, dm.InPeqCount];
                string[] strNames = new string[CSysMess.EqPresetCount];
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.InPeqCount; k++)
                    {
                        if (ps.InEqPreset[i, j, k] != null)
                        {
                            tempPeqList[j, k] = ps.InEqPreset[i, j, k];
                        }
                    }
                    if (ps.InEqPresetNames[i, j] != null)
                    {
                        strNames[j] = ps.InEqPresetNames[i, j];
                    }
                }
                dm.EqPreset.Add(strKey, tempPeqList);
                dm.EqPresetNames.Add(strKey, strNames);
                // The optional per-input items are set through the indexer, so they replace any
                // entry DevMess already has for the key instead of throwing.
                if (ps.InChannelNameList != null && ps.InChannelNameList.Length != 0 && ps.InChannelNameList[i] != null) dm.ChannelNames[strKey] = ps.InChannelNameList[i];
                if (ps.Powerlist != null && ps.Powerlist.Length != 0 && ps.Powerlist[i] != null) dm.PowerList[strKey] = ps.Powerlist[i];
                if (ps.FeedBacklist != null && ps.FeedBacklist.Length != 0 && ps.FeedBacklist[i] != null) dm.FeedBackList[strKey] = ps.FeedBacklist[i];
                if (ps.FeedBackLevelList != null && ps.FeedBackLevelList.Length != 0 && ps.FeedBackLevelList[i] != null) dm.FeedBackLevelList[strKey] = ps.FeedBackLevelList[i];
                if (ps.AutoMixInList != null && ps.AutoMixInList.Length != 0 && ps.AutoMixInList[i] != null) dm.AutoMixInList[strKey] = ps.AutoMixInList[i];
                if (ps.CameraChannelSetList != null && ps.CameraChannelSetList.Length != 0 && ps.CameraChannelSetList[i] != null) dm.CameraChannelSet[strKey] = ps.CameraChannelSetList[i];
            }
            #endregion
            #region outchannel
            for (int i = 0; i < ps.OutputNum; i++)
            {
                // Input and output keys go into the same DelayList, GainList and PeqList, so an
                // output key equal to an input key would make Add throw.
                dm.DelayList.Add(ps.OutChannelList[i], ps.OutDelayList[i]);
                dm.GainList.Add(ps.OutChannelList[i], ps.OutGainList[i]);
                dm.OutputNames.Add(ps.OutChannelList[i], ps.OutNameList[i]);
                // ClipBypassList and ClipList are indexed for every output without a length check,
                // unlike CompList and OutVuList below.
                dm.ClipBypassList.Add(ps.OutChannelList[i], ps.ClipBypassList[i]);
                dm.ClipList.Add(ps.OutChannelList[i], ps.ClipList[i]);
                if (ps.OShowPhaseList == null)
                {
                    dm.ShowPhaseList.Add(ps.OutChannelList[i], false);
                    dm.VisiblePointList.Add(ps.OutChannelList[i], false);
                }
                else
                {
                    dm.ShowPhaseList.Add(ps.OutChannelList[i], ps.OShowPhaseList[i]);
                    dm.VisiblePointList.Add(ps.OutChannelList[i], ps.OEqCountList[i]);
                }
                if (ps.OutChannelNameList != null && ps.OutChannelNameList.Length != 0 && ps.OutChannelNameList[i] != null) dm.ChannelNames[ps.OutChannelList[i]] = ps.OutChannelNameList[i];
                // The compressor array can be empty or shorter than the output count on devices
                // without compressors.
                if (i < ps.CompList.Length)
                {
                    dm.CompList.Add(ps.OutChannelList[i], ps.CompList[i]);
                }
                dm.LpfList.Add(ps.OutChannelList[i], ps.LpfList[i]);
                dm.HpfList.Add(ps.OutChannelList[i], ps.HpfList[i]);
                if (i < ps.OutVuList.Length)
                {
                    dm.DspVuList.Add(ps.OutChannelList[i], ps.OutVuList[i]);
                }
                ProPeq[] proPeqs = new ProPeq[ps.OutPeqCount];
                for (int j = 0; j < ps.OutPeqCount; j++)
                {
                    proPeqs[j] = ps.OutPeqList[i, j];
                }
                dm.PeqList.Add(ps.OutChannelList[i], proPeqs);
                ProPeq[,] tempPeqList = new ProPeq[CSysMess.EqPresetCount, dm.OutPeqCount];
                ProHlpf[] hpfList = new ProHlpf[CSysMess.EqPresetCount];
                ProHlpf[] lpfList = new ProHlpf[CSysMess.EqPresetCount];
                string[] strNames = new string[CSysMess.EqPresetCount];
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.OutPeqCount; k++)
                    {
                        if (ps.OutEqPreset[i, j, k] != null)
                        {
                            tempPeqList[j, k] = ps.OutEqPreset[i, j, k];
                        }
                    }
                    // A file with no high-pass or low-pass preset arrays leaves every slot of this
                    // output's filter presets null.
                    if (ps.HpfPreset != null && ps.HpfPreset[i, j] != null)
                    {
                        hpfList[j] = ps.HpfPreset[i, j];
                    }

                    if (ps.LpfPreset != null && ps.LpfPreset[i, j] != null)
                    {
                        lpfList[j] = ps.LpfPreset[i, j];
                    }
                    if (ps.OutEqPresetNames[i, j] != null)
                    {
                        strNames[j] = ps.OutEqPresetNames[i, j];
                    }
                }
                dm.EqPreset.Add(ps.OutChannelList[i], tempPeqList);
                dm.EqPresetNames.Add(ps.OutChannelList[i], strNames);
                dm.HpfPreset.Add(ps.OutChannelList[i], hpfList);
                dm.LpfPreset.Add(ps.OutChannelList[i], lpfList);
            }
            #endregion
            #endregion

            // A nonzero boot preset overwrites the live values with that archive; the archive
            // array is indexed directly by the boot preset number.
            if (dm.BootPreset != 0)
            {
                TbCurrPreset(dm, dm.Aarhive[(int)dm.BootPreset]);
            }

            // The DevMess is stored only after any boot preset has been applied, so the row
            // carries the final values.
            dr["mess"] = dm;
            return dr;
        }

        /// <summary>
        /// Copies an archive's parameters into the existing objects of the device, matching them by
        /// position in key order, so the archive must have been built from a device with the same
        /// channel layout. A null archive is ignored.
        /// </summary>
        public static void TbCurrPreset(DevMess dm, DevArchive arc)
        {
            if (arc == null) return;
            // Separate counters advance with each loop over the device's key order, and each
            // counter is the row used in the matching archive array.
            int outIndex = 0, inIndex = 0, mixIndex = 0, modeIndex = 0;
            foreach (string str in dm.OutputNames.Keys)
            {
                // Only the inner setting objects are replaced, and with clones, so the device
                // keeps its own wrapper objects and the archive keeps values of its own.
                dm.ClipBypassList[str].Bypass = (Bypass)arc.ClipBypassList[outIndex].Bypass.Clone();
                dm.ClipList[str].PeakDrc = (PeakDrc)arc.ClipList[outIndex].PeakDrc.Clone();
                if (dm.CompList.ContainsKey(str))
                {
                    // arc.CompList must be filled for every output that has a compressor on the
                    // device.
                    dm.CompList[str].RmsDrc = (RmsDrc)arc.CompList[outIndex].RmsDrc.Clone();
                }
                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(str) && arc.OutChannelNameList[outIndex] != null) dm.ChannelNames[str].Chanel_Name_Set = (Chanel_Name_Set)arc.OutChannelNameList[outIndex].Chanel_Name_Set.Clone();
                // Each output in dm needs delay, gain, high-pass and low-pass entries, and arc
                // needs non-null entries at the same position.
                dm.DelayList[str].Delay = (Delay)arc.OutDelayList[outIndex].Delay.Clone();
                dm.GainList[str].Gain = (Gain)arc.OutGainList[outIndex].Gain.Clone();
                dm.HpfList[str].Hlpf = (Hlpf)arc.HpfList[outIndex].Hlpf.Clone();
                dm.LpfList[str].Hlpf = (Hlpf)arc.LpfList[outIndex].Hlpf.Clone();
                // Example: with OutPeqCount 10, bands 0 to 9 of output outIndex are copied. The
                // archive must therefore have been built with at least that many output bands.
                for (int j = 0; j < dm.OutPeqCount; j++)
                {
                    dm.PeqList[str][j].Peq = (Peq)arc.OutPeqList[outIndex, j].Peq.Clone();
                }
                outIndex++;
            }
            foreach (string str in dm.InputNames.Keys)
            {
                if (dm.DelayList.ContainsKey(str))
                {
                    // BuildArchive fills InDelayList by input position, not packed, which matches
                    // inIndex here.
                    dm.DelayList[str].Delay = (Delay)arc.InDelayList[inIndex].Delay.Clone();
                }
                dm.GainList[str].Gain = (Gain)arc.InGainList[inIndex].Gain.Clone();
                dm.NgBypassList[str].Bypass = (Bypass)arc.NgBypassList[inIndex].Bypass.Clone();
                dm.NoiseGateList[str].RmsDrc = (RmsDrc)arc.NoiseGateList[inIndex].RmsDrc.Clone();
                if (dm.ChannelNames != null && dm.ChannelNames.ContainsKey(str) && arc.InChannelNameList[inIndex] != null) dm.ChannelNames[str].Chanel_Name_Set = (Chanel_Name_Set)arc.InChannelNameList[inIndex].Chanel_Name_Set.Clone();
                if (dm.PowerList != null && dm.PowerList.ContainsKey(str) && arc.Powerlist[inIndex] != null) dm.PowerList[str].PhantomPower = (PhantomPower)arc.Powerlist[inIndex].PhantomPower.Clone();
                if (dm.FeedBackList != null && dm.FeedBackList.ContainsKey(str) && arc.FeedBacklist[inIndex] != null) dm.FeedBackList[str].FeedBack = (FeedBack)arc.FeedBacklist[inIndex].FeedBack.Clone();
                if (dm.FeedBackLevelList != null && dm.FeedBackLevelList.ContainsKey(str) && arc.FeedBackLevelList[inIndex] != null) dm.FeedBackLevelList[str].FeedBackLevel = (FeedBackLevel)arc.FeedBackLevelList[inIndex].FeedBackLevel.Clone();
                // The auto-mix input object carries its settings in a member named Mixer, which is
                // replaced by a clone of the archived one.
                if (dm.AutoMixInList != null && dm.AutoMixInList.ContainsKey(str) && arc.AutoMixInList[inIndex] != null) dm.AutoMixInList[str].Mixer = (AutoMix_In_Set)arc.AutoMixInList[inIndex].Mixer.Clone();
                if (dm.CameraChannelSet != null && dm.CameraChannelSet.ContainsKey(str) && arc.CameraChannelSetList[inIndex] != null) dm.CameraChannelSet[str].CameraChannelSet = (CameraChannelSet)arc.CameraChannelSetList[inIndex].CameraChannelSet.Clone();
                for (int j = 0; j < dm.InPeqCount; j++)
                {
                    dm.PeqList[str][j].Peq = (Peq)arc.InPeqList[inIndex, j].Peq.Clone();
                }
                inIndex++;
            }
            // Mixer positions follow MixerList key order, which BuildArchive also used for
            // MixerNameList. The device must have no more mixers than the archive.
            foreach (string str in dm.MixerList.Keys)
            {
                dm.MixerList[str].Mixer = (Mixer)arc.MixerList[mixIndex].Mixer.Clone();
                mixIndex++;
            }
            // Only the mode value is copied, and the input mode object itself is kept.
            foreach (string str in dm.InputModeList.Keys)
            {
                dm.InputModeList[str].InputMode.Mode = arc.InputModeList[modeIndex].InputMode.Mode;
                modeIndex++;
            }
            // Each of these is applied only when the archive has it, and the matching object on dm
            // must already exist.
            if (arc.DevPinkNoise != null)
            {
                dm.DevPinkNoise.PinkNoise = (PinkNoise)arc.DevPinkNoise.PinkNoise.Clone();
            }
            if (arc.DevSineWave != null)
            {
                dm.DevSineWave.SineWave = (SineWave)arc.DevSineWave.SineWave.Clone();
            }
            if (arc.DevWhiteNoise != null)
            {
                dm.DevWhiteNoise.WhiteNoise = (WhiteNoise)arc.DevWhiteNoise.WhiteNoise.Clone();
            }
            if (arc.RouteMode != null)
            {
                dm.RouteMode.DevRoute = (RouteMode)arc.RouteMode.DevRoute.Clone();
            }
            if (arc.CameraStatusRead != null)
            {
                dm.CameraStatusRead.CameraStatusRead = (CameraStatusRead)arc.CameraStatusRead.CameraStatusRead.Clone();
            }
            if (arc.CameraFunctionSet != null)
            {
                dm.CameraFunctionSet.CameraFuncSet = (CameraFunctionSet)arc.CameraFunctionSet.CameraFuncSet.Clone();
            }
            if (arc.RemOut != null) dm.RemOut.RemOut = (RemOut)arc.RemOut.RemOut.Clone();
            if (arc.In_SwitchIN1_6 != null) dm.In_SwitchIN1_6.Switch = (Switch)arc.In_SwitchIN1_6.Switch.Clone();
            if (arc.In_SwitchIN7_8 != null) dm.In_SwitchIN7_8.Switch = (Switch)arc.In_SwitchIN7_8.Switch.Clone();
            if (arc.In_SwitchAux != null) dm.In_SwitchAux.Switch = (Switch)arc.In_SwitchAux.Switch.Clone();
            if (arc.In_SwitchOptix_Coax != null) dm.In_SwitchOptix_Coax.Switch = (Switch)arc.In_SwitchOptix_Coax.Switch.Clone();
        }

        /// <summary>
        /// 读反制表参数
        /// </summary>
        /// <returns>返回值是将写入串口的命令，序列</returns>
        public static Queue<DataFrame> GetDevParam(DataRow dr, CFunIndex funIndex, byte presetIndex = 0, bool getPresetNames = false)
        {
            DevMess dm = dr["mess"] as DevMess;
            Queue<DataFrame> dfqueue = new Queue<DataFrame>();
            // PresetIndex holds presetIndex while the frames below are built and is set back to 0
            // at the end.
            dm.PresetIndex = presetIndex;
            if (getPresetNames)
            {
                //获取预设名称1-8  0 指针名称
                ProPresetSave dev = new ProPresetSave();
                // Preset names are requested for numbers 1 up to PresetFlag.Length - 1; 0 is
                // skipped.
                for (int i = 1; i < dm.PresetFlag.Length; i++)
                {
                    // Example: with a PresetFlag of length 9, eight name frames are queued, for
                    // presets 1 to 8.
                    dev.PresetNo = Convert.ToUInt32(i);
                    DataFrame df = FrameBuild.BuildFrame(dr, dev, CFunIndex.PRESETSAVENAME);
                    dfqueue.Enqueue(df);
                }
            }
            // Frames are queued in a fixed order: preset names, channel names, compressor bypass,
            // clip bypass, clip, compressor, delay, gain, high-pass, low-pass, mixer, noise gate
            // bypass, noise gate, PEQ, then the optional lists.
            if (dm.ChannelNames != null)
                foreach (string key in dm.ChannelNames.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.ChannelNames[key], funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.CompBypassList != null)
                foreach (string key in dm.CompBypassList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.CompBypassList[key], funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.ClipBypassList != null)
                foreach (string key in dm.ClipBypassList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.ClipBypassList[key], funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.ClipList != null)
                foreach (string key in dm.ClipList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.ClipList[key], funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.CompList != null)
                foreach (string key in dm.CompList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.CompList[key], funIndex);
                    dfqueue.Enqueue(df);
                }
            // DelayList, GainList, HpfList, LpfList, MixerList, NgBypassList, NoiseGateList and
            // PeqList are used without null checks, unlike the optional lists around them.
            foreach (string key in dm.DelayList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.DelayList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            foreach (string key in dm.GainList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.GainList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            foreach (string key in dm.HpfList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.HpfList[key], funIndex);
                dfqueue.Enqueue(df);
            }

            foreach (string key in dm.LpfList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.LpfList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            foreach (string key in dm.MixerList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.MixerList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            foreach (string key in dm.NgBypassList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.NgBypassList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            foreach (string key in dm.NoiseGateList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.NoiseGateList[key], funIndex);
                dfqueue.Enqueue(df);
            }
            // Each band gets its own frame. For example, 12 channels with 10 bands each add 120
            // frames.
            foreach (string key in dm.PeqList.Keys)
            {
                ProPeq[] proPeqs = dm.PeqList[key];
                foreach (var item in proPeqs)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item, funIndex);
                    dfqueue.Enqueue(df);
                }
            }
            if (dm.PowerList != null)
                foreach (var item in dm.PowerList)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item.Value, funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.FeedBackLevelList != null)
                foreach (var item in dm.FeedBackLevelList)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item.Value, funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.FeedBackList != null)
                foreach (var item in dm.FeedBackList)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item.Value, funIndex);
                    dfqueue.Enqueue(df);
                }
            // The signal generator frames are only queued for devices that have input modes.
            if (dm.InputModeList.Keys.Count > 0)
            {
                foreach (string key in dm.InputModeList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.InputModeList[key], funIndex);
                    dfqueue.Enqueue(df);
                }
                DataFrame df1 = FrameBuild.BuildFrame(dr, dm.DevSineWave, funIndex);
                dfqueue.Enqueue(df1);
                DataFrame df2 = FrameBuild.BuildFrame(dr, dm.DevWhiteNoise, funIndex);
                dfqueue.Enqueue(df2);
                DataFrame df3 = FrameBuild.BuildFrame(dr, dm.DevPinkNoise, funIndex);
                dfqueue.Enqueue(df3);
            }
            if (dm.AutoMixOut != null)
            {
                DataFrame df1 = FrameBuild.BuildFrame(dr, dm.AutoMixOut, funIndex);
                dfqueue.Enqueue(df1);
            }
            if (dm.AutoMixInList != null)
                foreach (var item in dm.AutoMixInList)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item.Value, funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.CameraChannelSet != null)
                foreach (var item in dm.CameraChannelSet)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, item.Value, funIndex);
                    dfqueue.Enqueue(df);
                }
            if (dm.CameraFunctionSet != null)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.CameraFunctionSet, funIndex);
                dfqueue.Enqueue(df);
            }
            //dial,switch,aux
            DataFrame dfrout = FrameBuild.BuildFrame(dr, dm.RemOut, CFunIndex.REMOVESET);
            dfqueue.Enqueue(dfrout);
            DataFrame dfswitchIN1_6 = FrameBuild.BuildFrame(dr, dm.In_SwitchIN1_6, CFunIndex.SWITCHININ1_6);
            dfqueue.Enqueue(dfswitchIN1_6);
            DataFrame dfswitchIN7_8 = FrameBuild.BuildFrame(dr, dm.In_SwitchIN7_8, CFunIndex.SWITCHININ7_8);
            dfqueue.Enqueue(dfswitchIN7_8);
            DataFrame dfswitchAux = FrameBuild.BuildFrame(dr, dm.In_SwitchAux, CFunIndex.SWITCHINAUX);
            dfqueue.Enqueue(dfswitchAux);
            DataFrame dfswitchOpCo = FrameBuild.BuildFrame(dr, dm.In_SwitchOptix_Coax, CFunIndex.SWITCHINOPTIC_COAX);
            dfqueue.Enqueue(dfswitchOpCo);


            // The device name is queued twice with different function indexes. The baud rate frame
            // is the last one in the queue.
            DataFrame dmFName = FrameBuild.BuildFrame(dr, dm.FactoryName, CFunIndex.READENTIREFACTORYNAME);
            dfqueue.Enqueue(dmFName);
            DataFrame dmDevName = FrameBuild.BuildFrame(dr, dm.DevName, CFunIndex.READDEVICENAME);
            dfqueue.Enqueue(dmDevName);
            DataFrame dmDevNameEx = FrameBuild.BuildFrame(dr, dm.DevName, CFunIndex.READDEVNAMEEX);
            dfqueue.Enqueue(dmDevNameEx);
            DataFrame dfGetbaudrate = FrameBuild.BuildFrame(dr, dm.Baudrate, CFunIndex.BAUDRATE);
            dfqueue.Enqueue(dfGetbaudrate);
            dm.PresetIndex = 0;
            return dfqueue;

        }

        /// <summary>
        /// 弹出提示窗口
        /// </summary>
        /// <param name="textNo">传入提示语言编号</param>
        /// <returns></returns>
        public static DialogResult ShowTips(string textNo)
        {
            // All of these dialogs pass a language table number for the text and for the caption.
            FrmMessBox frmBox = new FrmMessBox(textNo, "T0001", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // ShowDialog blocks until the box closes and returns the button the user chose.
            return frmBox.ShowDialog();
        }
        /// <summary>
        /// 弹出警告窗口
        /// </summary>
        /// <param name="textNo">传入提示语言编号</param>
        /// <returns></returns>
        public static DialogResult ShowWarning(string textNo)
        {
            // Warning boxes use the T0003 caption, as ShowYesNoWarning does.
            FrmMessBox frmBox = new FrmMessBox(textNo, "T0003", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return frmBox.ShowDialog();
        }
        /// <summary>
        /// 弹出提示窗口->是、否
        /// </summary>
        /// <param name="textNo">传入提示语言编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoQuestion(string textNo)
        {
            // Question boxes share the T0002 caption with ShowYesNoCancelAndQuestion.
            FrmMessBox frmBox = new FrmMessBox(textNo, "T0002", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return frmBox.ShowDialog();
        }

        /// <summary>
        /// 弹出警告窗口
        /// </summary>
        /// <param name="textNo">传入提示语言编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoWarning(string textNo)
        {
            FrmMessBox frmBox = new FrmMessBox(textNo, "T0003", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            return frmBox.ShowDialog();
        }


        /// <summary>
        /// 保存，放弃，取消窗体
        /// </summary>
        /// <param name="textNo">传入提示语言编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoCancelAndQuestion(string textNo)
        {
            FrmMessBox frmBox = new FrmMessBox(textNo, "T0002", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return frmBox.ShowDialog();
        }

        #region 功能设定

        /// <summary>
        /// 初始化添加右键菜单
        /// </summary>
        /// <param name="f">窗体</param>
        /// <param name="cm">右键菜单</param>
        public static void InitilSystemSet(Form f, ContextMenuStrip cm)
        {
            // Only admins get the extra right-click menu for editing texts and tables; texts are
            // applied to the form for all users.
            if (CSysMess.IsAdmin)
            {
                #region 窗体或控件文字可通过右键窗体空白处或控件设置，右键进入文字设置窗体
                // This check repeats the surrounding condition, so it never returns here.
                if (!CSysMess.IsAdmin) return;
                // par holds the form at index 0 and the menu passed in at index 1. item_Click
                // reads them back by those positions.
                List<object> par = new List<object>();
                par.Add(f);
                par.Add(cm);
                MyContextMenuStrip m_Strip = new MyContextMenuStrip();
                m_Strip.RadiusStyle = RoundStyle.None;
                m_Strip.ItemRadiusStyle = RoundStyle.None;
                ToolStripMenuItem item1 = new ToolStripMenuItem();
                item1.Name = "Form";
                item1.Text = "窗体语言设置";
                item1.Tag = par;
                // All five items share one handler and the same par list, and the handler picks
                // the dialog by the item's Name.
                item1.Click += new EventHandler(item_Click);
                m_Strip.Items.Add(item1);
                ToolStripMenuItem item2 = new ToolStripMenuItem();
                item2.Name = "FrmMessBox";
                item2.Text = "提示语言设置";
                item2.Tag = par;
                item2.Click += new EventHandler(item_Click);
                m_Strip.Items.Add(item2);
                ToolStripMenuItem item3 = new ToolStripMenuItem();
                item3.Name = "Control";
                item3.Text = "控件语言设置";
                item3.Tag = par;
                item3.Click += new EventHandler(item_Click);
                m_Strip.Items.Add(item3);
                ToolStripMenuItem item4 = new ToolStripMenuItem();
                item4.Name = "ModIndex";
                item4.Text = "模块地址维护";
                item4.Tag = par;
                item4.Click += new EventHandler(item_Click);
                m_Strip.Items.Add(item4);
                ToolStripMenuItem item5 = new ToolStripMenuItem();
                item5.Name = "Param";
                item5.Text = "默认参数维护";
                item5.Tag = par;
                item5.Click += new EventHandler(item_Click);
                m_Strip.Items.Add(item5);
                // This replaces any context menu the form already had; the old one is kept in par
                // for the language dialog.
                f.ContextMenuStrip = m_Strip;
                #endregion
            }


            SetText(f);
            // This translates the items of cm, the menu passed in, and not the admin menu. A null
            // cm is skipped.
            SetContextMenuStripText(f,cm);
        }

        /// <summary>
        /// 菜单项响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void item_Click(object sender, EventArgs e)
        {
            // Which dialog opens depends on the Name set on the menu item in InitilSystemSet; any
            // name not matched earlier opens the control text dialog.
            ToolStripMenuItem temp = sender as ToolStripMenuItem;
            // Tag must be the par list set in InitilSystemSet, because par[0] is read without a
            // check.
            List<object> par = temp.Tag as List<object>;
            Form form = par[0] as Form;
            if (temp.Name == "Form")
            {
                #region 窗体设置
                FrmLanguageSet fls = new FrmLanguageSet(form);
                // par[1] is the cm passed to InitilSystemSet, which may be null. In that case
                // FormContextMenu is not set.
                if (par[1] != null)
                {
                    ContextMenuStrip que = par[1] as ContextMenuStrip;
                    fls.FormContextMenu = que;
                }
                fls.ShowDialog();
                #endregion
            }
            else if (temp.Name == "ModIndex")
            {
                #region 模块地址维护
                FrmModIndex flm = new FrmModIndex();
                flm.ShowDialog();
                #endregion
            }
            else if (temp.Name == "Param")
            {
                #region 默认参数维护
                FrmParam fp = new FrmParam();
                fp.ShowDialog();
                #endregion
            }
            else if (temp.Name == "FrmMessBox")
            {
                #region 提示窗体信息
                // The item name "FrmMessBox" is passed on, and the fallback branch below passes
                // "Control".
                FrmLanguageSetb flsb = new FrmLanguageSetb(temp.Name);
                flsb.Text = "提示语言设置";
                flsb.ShowDialog();

                #endregion
            }
            else
            {
                #region 控件维护
                FrmLanguageSetb flsb = new FrmLanguageSetb(temp.Name);
                flsb.Text = "控件语言设置";
                flsb.ShowDialog();

                #endregion
            }

        }
        #endregion

        /// <summary>
        /// 根据Xmlkey值获取语言表中的文本信息
        /// </summary>
        /// <param name="textIndex"></param>
        /// <returns></returns>
        public static string GetText(string textIndex)
        {
            // Returns an empty string when there is no text table or no matching row; only control
            // texts of type 2 are searched.
            string backValue = "";
            if (CSysMess.TextDt == null) return backValue;
            // textIndex goes straight into the filter expression, so a quote inside it breaks the
            // expression.
            DataRow[] drow = CSysMess.TextDt.Select("frm='Control' and cname='" + textIndex + "' and texttype=2");
            if (drow.Length == 0) return backValue;
            // Only the ctext column is read here. The tooltip and label columns are used by
            // SetText.
            string strLang = "ctext";
            backValue = drow[0][strLang].ToString();
            return backValue;
        }
        /// <summary>
        /// 根据Xmlkey值获取语言表中的文本信息
        /// </summary>
        /// <param name="textIndex"></param>
        /// <returns></returns>
        public static string GetText(string frm, string textIndex)
        {
            string backValue = "";
            if (CSysMess.TextDt == null) return backValue;
            // Unlike the one-argument overload, this filter has no texttype condition, and frm and
            // textIndex both go straight into the expression.
            DataRow[] drow = CSysMess.TextDt.Select("frm='" + frm + "' and cname='" + textIndex + "'");
            if (drow.Length == 0) return backValue;
            string strLang = "ctext";
            backValue = drow[0][strLang].ToString();
            return backValue;
        }

        /// <summary>
        /// Returns null, not an empty map, when nothing matches. Two rows with the same cname make
        /// Add throw.
        /// </summary>
        public static Dictionary<string, string> GetTextTable(string frm)
        {
            if (CSysMess.TextDt == null) return null;
            DataRow[] drow = CSysMess.TextDt.Select("frm='" + frm + "'");
            if (drow.Length == 0) return null;
            Dictionary<string, string> retmap = new Dictionary<string, string>();
            // Keys are control names and values are their ctext.
            drow.ToList().ForEach(d => retmap.Add(d["cname"].ToString(), d["ctext"].ToString()));
            return retmap;
        }

        /// <summary>
        /// 设置右键菜单文本
        /// </summary>
        /// <param name="frm"></param>
        public static void SetContextMenuStripText(Form frm, ContextMenuStrip cm)
        {
            // A null menu is ignored, so callers can pass a form's menu without checking it.
            if (cm == null) return;
            SetContextMenuStripText(frm, cm.Items);
        }

        /// <summary>
        /// 设置右键菜单文本
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="tsis"></param>
        public static void SetContextMenuStripText(Form frm, ToolStripItemCollection tsis)
        {
            if (tsis == null || tsis.Count == 0) return;
            foreach (ToolStripItem item in tsis)
            {
                // Separators and other items that are not menu items are skipped.
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem mitem = item as ToolStripMenuItem;
                    // TextDt is not checked for null here, unlike GetText.
                    DataRow[] drow = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + mitem.Name + "'");
                    if (drow.Length == 0)
                    {
                        continue;
                    }
                    string strLang = "ctext";
                    mitem.Text = drow[0][strLang].ToString();
                    // Submenus are handled by recursion, but only under items that have a row of
                    // their own.
                    if (mitem.HasDropDownItems) SetContextMenuStripText(frm, mitem.DropDownItems);
                }
            }
        }
        /// <summary>
        /// 设置工具栏文本
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="toolStrip"></param>
        public static void SetToolStripButtonText(Form frm, ToolStrip toolStrip)
        {
            if (toolStrip == null || toolStrip.Items.Count == 0) return;
            foreach (ToolStripItem item in toolStrip.Items)
            {
                // Only buttons and drop-down buttons get texts; the items inside a drop-down are
                // not visited.
                if (item is ToolStripButton || item is ToolStripDropDownButton)
                {
                    DataRow[] drow = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + item.Name + "'");
                    if (drow.Length == 0)
                    {
                        continue;
                    }
                    string strLang = "ctext";
                    item.Text = drow[0][strLang].ToString();
                }
            }
        }

        /// <summary>
        /// 设置窗体文本
        /// </summary>
        /// <param name="frm"></param>
        public static void SetText(Form frm)
        {
            string strLang = "ctext";
            string strTip = "tptext";
            string strLable = "lbltext";
            #region 设置菜单、提示、标签文本
            if (CSysMess.TextDt == null) return;
            // The form's caption comes from the row whose cname equals the form name.
            DataRow[] dw = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + frm.Name + "'");
            if (dw.Length != 0)
            {
                frm.Text = dw[0][strLang].ToString();
            }
            // This set includes the caption row. Controls.Find searches only child controls, so
            // that row normally finds nothing and is skipped.
            DataRow[] drows = CSysMess.TextDt.Select("frm='" + frm.Name + "'");
            foreach (DataRow item in drows)
            {
                // The control is found by name anywhere in the form, and the first match is used.
                Control[] ctls = frm.Controls.Find(item["cname"].ToString(), true);
                if (ctls.Length == 0)
                {
                    continue;
                }
                Control ctl = ctls[0];
                // The order of the checks matters: derived types such as MyImageButton, IText and
                // MyRadioButton have to be tested before the Button, Label and CheckBox they may
                // derive from, and MenuStrip before ToolStrip.
                if (ctl is Form)
                {
                    Form form = ctl as Form;
                    form.Text = item[strLang].ToString();
                }
                else if (ctl is MyImageButton)
                {
                    MyImageButton mit = ctl as MyImageButton;
                    mit.Text = item[strLang].ToString();
                    mit.ToolTipText = item[strTip].ToString();
                }
                else if (ctl is IText)
                {
                    IText mit = ctl as IText;
                    mit.Text = item[strLang].ToString();
                    mit.SetLableText(item[strLable].ToString());
                }
                else if (ctl is PictureBox)
                {
                    PictureBox pic = ctl as PictureBox;
                    pic.Text = item[strLang].ToString();
                }
                else if (ctl is Button)
                {
                    Button btn = ctl as Button;
                    btn.Text = item[strLang].ToString();
                }
                else if (ctl is Label)
                {
                    Label lb = ctl as Label;
                    lb.Text = item[strLang].ToString();
                }
                else if (ctl is MyRadioButton)
                {
                    MyRadioButton chk = ctl as MyRadioButton;
                    chk.Text = item[strLang].ToString();
                }
                else if (ctl is CheckBox)
                {
                    CheckBox chk = ctl as CheckBox;
                    chk.Text = item[strLang].ToString();
                }
                else if (ctl is MenuStrip)
                {
                    MenuStrip menu = ctl as MenuStrip;
                    // Menu bar items are looked up by name in the same way as context menu items,
                    // including submenus under items that have a row.
                    SetContextMenuStripText(frm, menu.Items);
                }
                else if (ctl is ToolStrip)
                {
                    SetToolStripButtonText(frm, ctl as ToolStrip);
                }
            }
            #endregion
        }
    }
}
