/*
 * Edits one device's mixing setup. Input strips (InControl) are stacked in pnl_In, output strips
 * (OutControl) in pnl_Out, and one routing row (RouteControl) per output goes in pnl_Mix. The
 * tb_MixGain slider edits the active row, and pBox draws a line for each unmuted input-to-output
 * route. Values are read from the DevMess in _devRow["mess"], and limits come from the parameter
 * table in _devRow["defdt"]; each user change is written back into DevMess and then sent with
 * FrameBuild.BuildFrame. DevRow must be set before InitiForm, which runs InitiRoute (it sets
 * currRoute) and then Initi (it builds the strips); RefreshForm and the gain handlers rely on both
 * having run. Linked channel groups are parsed from DevRow's "ingains"/"outgains" text by IsLink,
 * IsNetLink and GetLinkGroupNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using System.Collections;
using System.ComponentModel;
using System.Data;
using AppControl;
using System.Drawing;
using AppClient.Properties;
namespace AppClient
{
    public partial class MixerForm : FormBase,IForm,ILangForm
    {
        /// <summary>
        /// The routing row whose mixer key tb_MixGain edits. InitiRoute sets it to the first row,
        /// and the row click handlers change it. It stays null until InitiRoute runs, and
        /// RefreshForm, btn_Reset_Click and the no-selection branch of the auto-mix handler
        /// dereference it without a check.
        /// </summary>
        private RouteControl currRoute = null;
        /// <summary>
        /// Running top coordinate while Initi stacks strips. It is recomputed for pnl_In and again
        /// for pnl_Out, so its value between calls means nothing.
        /// </summary>
        private int offset_y = 0;
        /// <summary>
        /// True only while InitiForm loads the six delay boxes from the device.
        /// txtREMOUT_ValueChanged returns at once while it is set, so loading values sends no
        /// frames and does not overwrite DevMess with half-loaded values.
        /// </summary>
        private bool isInitForm = false;
        /// <summary>
        /// Wires the handlers that InitializeComponent does not set. Two of them subscribe to
        /// static events on AutoMixInControl and FrmInputMode; those events outlive the form, so
        /// MixerForm_Disposed undoes them.
        /// </summary>
        public MixerForm()
        {
            InitializeComponent();
            autoMixControl1.MixGain_ValueChanged += new EventHandler(autoMixControl1_MixGain_ValueChanged);
            autoMixControl1.AutoMixStatusChanged += new EventHandler(autoMixControl1_AutoMixStatusChanged);
            tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            this.Disposed += new EventHandler(MixerForm_Disposed);
            // A static event, so this subscription keeps the form reachable until it is cleared on
            // dispose.
            AutoMixInControl.SelectedAutoMixInChanged += new EventHandler(AutoMixInControl_SelectedAutoMixInChanged);
            FrmInputMode.InputModeChanged += new EventHandler(FrmInputMode_InputModeChanged);
        }

        /// <summary>
        /// Removes this form's handler from the static FrmInputMode.InputModeChanged event, so a
        /// disposed form is no longer called or kept alive through it. The AutoMixInControl side is
        /// handed to AutoMixInControl.ClearEvent.
        /// </summary>
        void MixerForm_Disposed(object sender, EventArgs e)
        {
            AutoMixInControl.ClearEvent();
            FrmInputMode.InputModeChanged -= new EventHandler(FrmInputMode_InputModeChanged);
        }

        /// <summary>
        /// Rebuilds the input-mode badge on each input strip after the mode window reports a
        /// change. It reads DevMess and the table from CSysMess.CurDevRow rather than _devRow, and
        /// it assumes an IN_MODE row exists: dmnd[0] throws when the select returns nothing.
        /// RefreshForm does the same work with that case handled.
        /// </summary>
        private void FrmInputMode_InputModeChanged(object sender, EventArgs e)
        {
            DevMess myDevMess = (DevMess)CSysMess.CurDevRow["mess"];
            DataTable myDt = (DataTable)CSysMess.CurDevRow["defdt"];
            DataRow[] dmnd = myDt.Select("module='IN_MODE'");
            // fixedval has the form "names|values", two comma lists. "A,B,C|1,2" maps 1 to A, 2 to
            // B and 3 to C; when the values list is shorter, the index plus one stands in. Without
            // a '|', fixedval[1] throws.
            string[] fixedval = dmnd[0]["fixedval"].ToString().Split('|');
            string[] Modes = fixedval[0].Split(',');
            string[] vals = fixedval[1].Split(',');
            System.Collections.Hashtable tabmod = new Hashtable();
            for (int i = 0; i < Modes.Length; i++)
            {
                // Hashtable.Add throws on a repeated key, so the values list must not repeat a
                // number. Convert.ToUInt32 throws on text that is not a number.
                if (vals.Length > i) tabmod.Add(Convert.ToUInt32(vals[i]), Modes[i]);
                else tabmod.Add(Convert.ToUInt32(i + 1), Modes[i]);
            }
            // Counts the entries with a nonzero mode. Badges are enabled only when at least one
            // input is in a non-default mode.
            int modLen = 0;
            if (myDevMess.InputModeList.Count > 0)
                modLen = myDevMess.InputModeList.Count(d => d.Value.InputMode.Mode != 0);
            // Maps control names to strips so the channel names inside InputModeList keys can be
            // found quickly.
            Dictionary<string, InControl> dicInCtrl = new Dictionary<string, InControl>();
            foreach (Control ctrl in pnl_In.Controls)
            {
                InControl pin = ctrl as InControl;
                if (pin == null) continue;
                dicInCtrl[pin.Name] = pin;
            }
            int w = 0;
            foreach (var item in myDevMess.InputModeList)
            {
                // One InputModeList key can name several channels joined by '-', for example
                // "X-Y", and both strips get that entry's mode. Empty parts are dropped, and names
                // with no strip on the panel are skipped.
                var keys = item.Key.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < keys.Length; i++)
                {
                    var key = keys[i];
                    if (!dicInCtrl.ContainsKey(key)) continue;
                    InControl ctrl = dicInCtrl[key];
                    uint mode = myDevMess.InputModeList[item.Key].InputMode.Mode;
                    // Mode 5 shows an image resource with no text. Every other mode, 0 included,
                    // is looked up in tabmod, so a mode with no entry there makes ToString on the
                    // null lookup throw. The colour is blue-ish for mode 5, white for mode 0 and
                    // green-ish otherwise.
                    ctrl.InputModeText = mode != 5 ? tabmod[mode].ToString() : "";
                    ctrl.InputModeImage = mode == 5 ? Resources.Dante1 : null;
                    ctrl.InputModeVisible = mode != 0;
                    ctrl.InputModeColor = mode == 5 ? Color.FromArgb(255, 0, 161, 233) : (mode == 0 ? Color.White : Color.FromArgb(255, 114, 235, 188));
                    ctrl.InputModeEnabled = (modLen > 0);
                    // A non-default mode forces the strip to line input with phantom power off.
                    // Only the control is changed here; DevMess.PowerList is left as it is.
                    if (mode != 0)
                    {
                        ctrl.Line = 1;
                        ctrl.Power = 0;
                    }
                    ctrl.Initi();
                    w = Math.Max(ctrl.Width, w);
                }
            }
            // The panel shrinks or grows to the widest strip that was re-initialised. If no
            // InputModeList entry matches a strip, w stays 0 and the panel width becomes 0.
            pnl_In.Width = w;
        }
        /// <summary>
        /// Runs when an auto-mix input is selected or cleared. Every routing row is deactivated
        /// first. With no selection, the slider gets the MIXER Gain limits back, currRoute is
        /// reactivated and its stored gain is loaded. With a selection, the slider is disabled,
        /// because autoMixControl1's own gain event then drives the rows.
        /// </summary>
        void AutoMixInControl_SelectedAutoMixInChanged(object sender, EventArgs e)
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;
            DataTable myDt = _devRow["defdt"] as DataTable;
            foreach (Control ctrl in pnl_Mix.Controls)
            {
                RouteControl rc = ctrl as RouteControl;
                if (rc == null) continue;
                rc.Actived = false;
            }
            if (AutoMixInControl.SelectedAutoMixIn == null)
            {
                DataRow[] drs = myDt.Select("module='MIXER' and parmname='Gain'");
                // Limits are parsed with CSysMess.dbCultureInfo, as everywhere in this form, so
                // the decimal separator in the table does not depend on the user's locale. A
                // missing MIXER Gain row makes drs[0] throw.
                float Max = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                float Min = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_MixGain.MaxValue = Max;
                tb_MixGain.MinValue = Min;
                // Needs currRoute to be non-null, which holds only after InitiRoute has run.
                currRoute.Actived = true;
                tb_MixGain.Value = myDevMess.MixerList[currRoute.CurrKey].Mixer.Gain;
                tb_MixGain.Enabled = true;
            }
            else
            {
                tb_MixGain.Enabled = false;
            }
            // Row images and the route lines depend on the selection, so both are redrawn.
            RefreshRoute();
        }

        /// <summary>
        /// Carried for the form's interfaces; no code here reads it.
        /// </summary>
        public string Channel { get; set; }
        /// <summary>
        /// The device row behind the form. "mess" holds the DevMess model and "defdt" the DataTable
        /// of parameter rows (module, chntype, parmname, minvalue, maxvalue, defvalue, fixedval).
        /// "ingains"/"outgains" hold the link groups and are read through the DevRow property.
        /// </summary>
        private DataRow _devRow = null;
        public DataRow DevRow
        {
            get {return _devRow;}
            set {_devRow = value;}
        }
        /// <summary>
        /// Read only on paths where IsNetLink returns true. The input and output delay, gain and
        /// noise-gate handlers then apply the change to the DevMess of every row in this array.
        /// </summary>
        private DataRow[] _deviceRows = null;
        /// <summary>
        /// 设备信息行数据
        /// </summary>
        [Description("设备信息行数据")]
        public DataRow[] DeviceRows
        {
            get { return _deviceRows; }
            set { _deviceRows = value; }
        }
        /// <summary>
        /// Raised by ic_ValueChanged after an input's mute flag ends up different from its value
        /// before the change.
        /// </summary>
        public event Action MuteChanged = null;

        /// <summary>
        /// Starts in line mode with the power button disabled, the same state
        /// inputControl11_LineClick produces.
        /// </summary>
        private void MixerForm_Load(object sender, EventArgs e)
        {
            inputControl11.LineBtn.Selected = true;
            btn_Power.Enabled = false;
        }
        /// <summary>
        /// Off-screen bitmap and its Graphics used by pBox_Paint. They are kept between paints and
        /// replaced only when the size no longer matches.
        /// </summary>
        private Bitmap pBoxBuff = null;
        private Graphics pBoxGrp = null;
        /// <summary>
        /// Shows or hides the logo picture that covers the control panel. A logo in img\&lt;current
        /// config name&gt;\logo.png under the start-up folder wins over img\logo.png. Any
        /// exception, such as a bad image file, is swallowed; it skips the Visible assignment and
        /// leaves the logo as it was.
        /// </summary>
        private void LoadAdvImage(bool visible)
        {
            try
            {
                // A substring test against the literal, so any company name that matches part of
                // it also forces the logo off.
                if ("fentarix;".Contains(CSysMess.companyName)) visible = false;
                if (visible)
                {
                    // Sizing the picture to pnlControl lets the centred logo fill the space left
                    // by the hidden auto-mix panel.
                    pBox_Logo.Size = pnlControl.Size;
                    string ImagePath = Application.StartupPath + @"\img";
                    if (AppCfg.CurrentAppConfig != null && System.IO.File.Exists(ImagePath + @"\" + AppCfg.CurrentAppConfig.Name + @"\logo.png"))
                    {
                        ImagePath = ImagePath + @"\" + AppCfg.CurrentAppConfig.Name;
                        pBox_Logo.Load(ImagePath + @"\logo.png");
                    }
                    else if (System.IO.File.Exists(ImagePath + @"\logo.png"))
                    {
                        pBox_Logo.Load(ImagePath + @"\logo.png");
                    }
                }
                // Runs even when no logo file exists, so the picture can be shown empty.
                pBox_Logo.Visible = visible;               
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Set by SetEnable(false). While it is true, MixerForm_FormClosing cancels any close
        /// request.
        /// </summary>
        private bool _loading = false;
        /// <summary>
        /// Full load after DevRow is set. InitiRoute must run before Initi and RefreshForm because
        /// it assigns currRoute. The source combo boxes are then filled from the device switch
        /// values. Each SwitchValue is used as an index into Items, so a value beyond the list (2
        /// for the two-item CH1_6 and SPDIF lists) throws.
        /// </summary>
        public void InitiForm()
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;
            InitiRoute();
            Initi();
            cboCH1_6.Text = cboCH1_6.Items[(int)myDevMess.In_SwitchIN1_6.Switch.SwitchValue].ToString();
            cboSPDIF.Text = cboSPDIF.Items[(int)myDevMess.In_SwitchOptix_Coax.Switch.SwitchValue].ToString();
            // CH7-8 uses two switches. IN7_8 = 1 selects item 0. Otherwise Aux picks the item: 0
            // gives item 1 and anything else gives item 2. This is the reverse of
            // cboCH7_8_SelectIdChanged.
            if (myDevMess.In_SwitchIN7_8.Switch.SwitchValue == 1)
                cboCH7_8.Text = cboCH7_8.Items[0].ToString();
            else
            {
                if (myDevMess.In_SwitchAux.Switch.SwitchValue == 0)
                    cboCH7_8.Text = cboCH7_8.Items[1].ToString();
                else
                    cboCH7_8.Text = cboCH7_8.Items[2].ToString();
            }
            // Guards the six Value assignments below from sending frames through
            // txtREMOUT_ValueChanged.
            isInitForm = true;
            txtREMOUT1.Value = myDevMess.RemOut.RemOut.remout1DelayValue;
            txtREMOUT2.Value = myDevMess.RemOut.RemOut.remout2DelayValue;
            txtREMOUT3.Value = myDevMess.RemOut.RemOut.remout3DelayValue;
            txtREMOUT4.Value = myDevMess.RemOut.RemOut.remout4DelayValue;
            txtREMOUT5.Value = myDevMess.RemOut.RemOut.remout5DelayValue;
            txtREMOUT6.Value = myDevMess.RemOut.RemOut.remout6DelayValue;
            // Each slider runs from 0 to 120 in whole steps, and each text box from 0 to 60 s in
            // 0.5 s steps, so the slider position is seconds times two: 12.5 s gives 25.
            // Convert.ToInt32 rounds halves to even, so 12.25 s gives 24.5 and then 24.
            tBarREMOUT1.Value = Convert.ToInt32(txtREMOUT1.Value * 2);
            tBarREMOUT2.Value = Convert.ToInt32(txtREMOUT2.Value * 2);
            tBarREMOUT3.Value = Convert.ToInt32(txtREMOUT3.Value * 2);
            tBarREMOUT4.Value = Convert.ToInt32(txtREMOUT4.Value * 2);
            tBarREMOUT5.Value = Convert.ToInt32(txtREMOUT5.Value * 2);
            tBarREMOUT6.Value = Convert.ToInt32(txtREMOUT6.Value * 2);
            // Cleared only after all six sliders are set, because the slider handlers can call
            // txtREMOUT_ValueChanged.
            isInitForm = false;
        } 
        /// <summary>
        /// Pushes current DevMess values into the controls that already exist without rebuilding
        /// them; only input-mode strips are re-initialised. Call it after InitiForm, because it
        /// reads currRoute.CurrKey and the strips that Initi created. DevMess comes from
        /// CSysMess.CurDevRow and the table from _devRow, so both must refer to the same device.
        /// </summary>
        public void RefreshForm()
        {
            DevMess myDevMess = CSysMess.CurDevRow["mess"] as DevMess;

            // ReadVu is cleared for the whole refresh and set again on the last line.
            ReadVu = false;
            tb_MixGain.Value = myDevMess.MixerList[currRoute.CurrKey].Mixer.Gain;
            //刷新输入组
            int w = 0;
            DataTable myDt = _devRow["defdt"] as DataTable;
            DataRow[] dmnd = myDt.Select("module='IN_MODE'");
            string[] Modes = null;
            Hashtable tabmod = new Hashtable();
            Dictionary<string, InControl> dicInCtrl = new Dictionary<string, InControl>();
            // With no IN_MODE row, Modes stays null. Every strip then has its mode badge hidden
            // and is re-initialised in the loop below rather than in the mode pass.
            if (dmnd.Length != 0)
            {
                string[] fixedval = dmnd[0]["fixedval"].ToString().Split('|');
                Modes = fixedval[0].Split(',');
                string[] vals = fixedval[1].Split(',');
                // Builds the same mode-to-text map as FrmInputMode_InputModeChanged, with the same
                // rule that the index plus one stands in for missing values.
                for (int i = 0; i < Modes.Length; i ++)
                {
                    if (vals.Length > i) tabmod.Add(Convert.ToUInt32(vals[i]), Modes[i]);
                    else tabmod.Add(Convert.ToUInt32(i + 1), Modes[i]);
                }
            }

            int modLen = 0;
            if (myDevMess.InputModeList.Count > 0)
                modLen = myDevMess.InputModeList.Count(d => d.Value.InputMode.Mode != 0);
            foreach (Control ctrl in pnl_In.Controls)
            {
                if (ctrl is InControl)
                {
                    InControl pin = ctrl as InControl;
                    // GainList, NoiseGateList, NgBypassList and InputNames are expected to hold an
                    // entry for every input strip's name. An entry of another type makes the
                    // as-cast null, and reading through it then throws.
                    pin.Mute = (myDevMess.GainList[pin.Name] as GainParm).Gain.Mute;
                    pin.Phase = (myDevMess.GainList[pin.Name] as GainParm).Gain.Phase;
                    pin.Gain = (myDevMess.GainList[pin.Name] as GainParm).Gain.Value;
                    pin.NoiseGate = (myDevMess.NoiseGateList[pin.Name] as NoiseGateParm).RmsDrc.Thrd;
                    pin.NgBypass = (myDevMess.NgBypassList[pin.Name] as NgBypassParm).Bypass.BpValue;
                    // Only strips that Initi marked with ShowDelay, meaning their name is in
                    // DelayList, read delay values.
                    if (pin.ShowDelay)
                    {
                        pin.Delay = (myDevMess.DelayList[pin.Name] as DelayParm).Delay.Time;
                        pin.DelayBypass = (myDevMess.DelayList[pin.Name] as DelayParm).Delay.Bypass;
                    }
                    // A strip with a PowerList entry gets its line and phantom-power buttons
                    // enabled and loaded; one without it has both disabled.
                    if (myDevMess.PowerList != null && myDevMess.PowerList.ContainsKey(pin.Name) && myDevMess.PowerList[pin.Name] != null)
                    {
                        pin.LineEnabled = true;
                        pin.PowerEnabled = true;
                        pin.Power = myDevMess.PowerList[pin.Name].PhantomPower.Power;
                        pin.Line = myDevMess.PowerList[pin.Name].PhantomPower.Line;
                    }
                    else
                    {
                        pin.LineEnabled = false;
                        pin.PowerEnabled = false;
                    }
                    if (myDevMess.PowerList != null && myDevMess.PowerList.ContainsKey(pin.Name) && myDevMess.PowerList[pin.Name] != null)
                        pin.SensitivityLevel = myDevMess.PowerList[pin.Name].PhantomPower.SensitivityLevel;
                    
                    // The feedback switch and its level are enabled separately, each only when its
                    // own list holds the channel.
                    if (myDevMess.FeedBackList != null && myDevMess.FeedBackList.ContainsKey(pin.Name) && myDevMess.FeedBackList[pin.Name] != null)
                    {
                        pin.FeedBackEnabled = true;
                        pin.FeedBack = myDevMess.FeedBackList[pin.Name].FeedBack.On_Off;
                    }
                    else
                    {
                        pin.FeedBackEnabled = false;
                    }

                    if (myDevMess.FeedBackLevelList != null && myDevMess.FeedBackLevelList.ContainsKey(pin.Name) && myDevMess.FeedBackLevelList[pin.Name] != null)
                    {
                        pin.FeedBackLevelEnabled = true;
                        pin.FeedBackLevel = myDevMess.FeedBackLevelList[pin.Name].FeedBackLevel.Level;
                    }
                    else
                    {
                        pin.FeedBackLevelEnabled = false;
                    }
                    
                    // Returns -1 when the input is in no link group.
                    pin.LinkNo = GetLinkGroupNo("in", pin.Name);
                    pin.Text = myDevMess.InputNames[pin.Name].ToString().ToUpper();
                    dicInCtrl[pin.Name] = pin;
                    // When modes exist, Initi is deferred to the mode pass below so the badge text
                    // is set first. Strips that no InputModeList key names are then never
                    // re-initialised and do not count toward the panel width.
                    if (Modes == null)
                    {
                        pin.InputModeVisible = pin.InputModeEnabled = false;
                        pin.Initi();
                        w = Math.Max(pin.Width, w);
                    }
                    else
                        pin.InputModeEnabled = (modLen > 0);
                    // Keeps the window painting during a long refresh, but it also lets queued
                    // clicks and timer events run in the middle of the refresh.
                    Application.DoEvents();
                }
            }
            if (Modes != null)
            {
                foreach (var item in myDevMess.InputModeList)
                {
                    var keys = item.Key.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < keys.Length; i++)
                    {
                        var key = keys[i];
                        if (!dicInCtrl.ContainsKey(key)) continue;
                        InControl ctrl = dicInCtrl[key];
                        uint mode = myDevMess.InputModeList[item.Key].InputMode.Mode;
                        
                        // A stored mode above the number of defined modes is reset to 0 both here
                        // and in DevMess. With three modes, a stored 5 or 7 becomes 0.
                        if (mode > Modes.Length) mode = myDevMess.InputModeList[item.Key].InputMode.Mode = 0;
                        ctrl.InputModeText = mode != 5 ? tabmod[mode].ToString() : "";
                        ctrl.InputModeImage = mode == 5 ? Resources.Dante1 : null;
                        ctrl.InputModeVisible = mode != 0;
                        ctrl.InputModeColor = mode == 5 ? Color.FromArgb(255, 0, 161, 233) : (mode == 0 ? Color.White : Color.FromArgb(255, 114, 235, 188));
                        ctrl.InputModeEnabled = (modLen > 0);
                        ctrl.Initi();
                        w = Math.Max(ctrl.Width, w);
                        Application.DoEvents();
                    }
                }
            }
            // The width comes from whichever of the two loops re-initialised strips.
            pnl_In.Width = w;

            //刷新输出组
            foreach (Control ctrl in pnl_Out.Controls)
            {
                // ClipList, ClipBypassList, DelayList, GainList and OutputNames must all hold
                // every output strip's name.
                if (ctrl is OutControl)
                {
                    OutControl pout = ctrl as OutControl;
                    pout.Mute = (myDevMess.GainList[pout.Name] as GainParm).Gain.Mute;
                    pout.Phase = (myDevMess.GainList[pout.Name] as GainParm).Gain.Phase;
                    pout.Gain = (myDevMess.GainList[pout.Name] as GainParm).Gain.Value;
                    pout.Limit = (myDevMess.ClipList[pout.Name] as ClipParm).PeakDrc.Thrd;
                    pout.LimitBypass = (myDevMess.ClipBypassList[pout.Name] as ClipBypassParm).Bypass.BpValue;
                    pout.Delay = (myDevMess.DelayList[pout.Name] as DelayParm).Delay.Time;
                    pout.DelayBypass = (myDevMess.DelayList[pout.Name] as DelayParm).Delay.Bypass;
                    pout.LinkNo = GetLinkGroupNo("out", pout.Name);
                    pout.Text = myDevMess.OutputNames[pout.Name].ToString().ToUpper();
                    Application.DoEvents();
                }
            }

            // Each row gets the current MixerList reference and its output name again. Only rows
            // that already show input names, which after InitiRoute is just the first row, get the
            // refreshed list.
            foreach (Control ctrl in pnl_Mix.Controls)
            {
                RouteControl rc = ctrl as RouteControl;
                if (rc == null) continue;
                rc.MixerList = myDevMess.MixerList;
                rc.Text = myDevMess.OutputNames[rc.OutChannel].ToUpper();
                if (rc.ShowInChannelText != null && rc.ShowInChannelText.Count > 0)
                {
                    rc.ShowInChannelText =  myDevMess.InputNames.Values.ToList<string>();
                }
                Application.DoEvents();
            }

            // Clears the static auto-mix selection so the slider again edits the active route.
            if (AutoMixInControl.SelectedAutoMixIn != null)
            {
                AutoMixInControl.SelectedAutoMixIn.Selected = false;
                AutoMixInControl.SelectedAutoMixIn = null;
            }
            autoMixControl1.RefreshForm();
            // The auto-mix label follows autoMixControl1's visibility, and the logo fills the
            // space only when the auto-mix panel is hidden.
            lblAutoMix.Visible  = autoMixControl1.Visible;
            LoadAdvImage(!autoMixControl1.Visible);
            Invalidate();
            ReadVu = true;
        }

        /// <summary>
        /// Makes pnl_Mix hold exactly one RouteControl per output name, in OutputNames order. Rows
        /// that already exist are reused by their OutChannel, missing ones are created with click
        /// handlers, and rows for outputs that are gone are removed. The first row becomes
        /// currRoute.
        /// </summary>
        private void InitiRoute()
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;

            for (int i = 0; i < pnl_Mix.Controls.Count; i++)
            {
                RouteControl ctrl = pnl_Mix.Controls[i] as RouteControl;
                if (ctrl == null) continue;
                // Indexes the current rows by output. If two rows share an OutChannel, the later
                // one wins and the earlier one stays on the panel.
                mixList[ctrl.OutChannel] = ctrl;
            }
            int height1 = 54, height2 = 30;
            // Centres the rows in pnl_Mix below the title label, with the first row 54 px high and
            // the others 30 px. With a 274 px panel, a 20 px label and 4 outputs: 20 + (274 - 10 -
            // 54 - 3*30) / 2 = 80.
            int offset_top = lblRouteMix.Height + (pnl_Mix.Height - 10 - height1 - (myDevMess.OutputNum - 1) * height2) / 2;
            int offset_h = 0;
            int i1 = 0;
            List<string>  inlist = myDevMess.InputNames.Values.ToList<string>();
            foreach (var item in myDevMess.OutputNames.Keys)
            {
                RouteControl rc = null;
                if (mixList.ContainsKey(item))
                {
                    rc = mixList[item];
                    // Removing reused rows here leaves in mixList only those rows whose output no
                    // longer exists.
                    mixList.Remove(item);
                }
                else 
                {
                    // Handlers are attached only to new rows, so reused rows never get a second
                    // subscription.
                    rc = new RouteControl();
                    rc.ItemDoubleClick += new EventHandler(rc_ItemDoubleClick);
                    rc.ItemClick += new EventHandler(rc_ItemClick);
                }
                rc.Height = i1 == 0 ? height1 : height2;
                rc.ShowTopLine = i1 == 0 ? false : true;
                // The last row, at index OutputNum - 1, has no bottom line. If OutputNames holds a
                // different count than OutputNum, a different row loses it.
                rc.ShowBottomLine = i1 == (myDevMess.OutputNum - 1) ? false : true;
                rc.ShowInText = i1 == 0 ? true : false;
                // Only the first row shows the input channel names; other rows keep whatever list
                // they had.
                rc.ShowInChannelText = i1 == 0 ? inlist : rc.ShowInChannelText;
                rc.InputNum = myDevMess.InputNum;
                rc.OutChannel = item;
                rc.MixerList = myDevMess.MixerList;
                rc.Name = item;
                rc.Actived = i1 == 0 ? true : false;
                rc.Text = myDevMess.OutputNames[rc.OutChannel].ToUpper();
                rc.TextOffset = 60;
                rc.Initi();
                // Centred over myPanel1's width and never left of x = 1. A 300 px row over a 455
                // px panel gets Left = 77.
                rc.Left = Math.Max(1,(myPanel1.Width - rc.Width) / 2);
                rc.Top = offset_top + offset_h;
                pnl_Mix.Controls.Add(rc);
                // Keeps the rows above myPanel1, the panel docked left in pnl_Mix, so they stay
                // visible and clickable.
                rc.BringToFront();
                if (i1 == 0) currRoute = rc;
                // The first row advances the offset by 42 rather than 54, so the second row starts
                // 12 px above the first row's bottom edge. From the top of 80 above, the rows sit
                // at 80, 122, 152 and 182.
                offset_h += i1 == 0 ? height1 - 12 : height2;
                i1++;
                Application.DoEvents();
            }
            // The rows still listed belong to outputs that no longer exist. They are queued and
            // removed from the panel.
            foreach (var item in mixList)
            {
                mixQueue.Enqueue(item.Value);
            }
            mixList.Clear();
            while (0 < mixQueue.Count)
            {
                RouteControl c = mixQueue.Dequeue();
                pnl_Mix.Controls.Remove(c);
            }
        }
        /// <summary>
        /// Scratch collections used by InitiRoute and Initi. Each pass empties them before it
        /// returns.
        /// </summary>
        Dictionary<string, RouteControl> mixList = new Dictionary<string, RouteControl>();
        Queue<RouteControl> mixQueue = new Queue<RouteControl>();        
        Queue<InControl> inList = new Queue<InControl>();
        Queue<OutControl> outList = new Queue<OutControl>();

        /// <summary>
        /// 初始化矩阵控件，并显示输入输出名以及GAIN，DELAY参数
        /// </summary>
        public void Initi()
        {
            //刷新输入矩阵
            DataTable myDt = _devRow["defdt"] as DataTable;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // Row geometry for both strip panels. h1 is the gap, h2 is the height that fits eight
            // rows plus gaps, and h3 is the taller first row that carries the tip text. With
            // pnl_In at 270 px: h2 = 256/8 - 8 = 24 and h3 = 34. With 6 inputs the first top is
            // (256 - 6*32)/2 + 4 = 36; more than eight inputs make it negative.
            int h1 = 8;
            int h2 = (pnl_In.Height - 4 - 10) / 8 - h1;
            int h3 = h2 + 10;
            offset_y = (pnl_In.Height - 4 - 10 - myDevMess.InputNames.Count * (h2 + h1)) / 2 + 4;
            int i2 = 0;
            // Existing children are queued and reused in panel order rather than recreated, so
            // their ValueChanged subscriptions carry over.
            for (int i = 0; i < pnl_In.Controls.Count; i++)
            {
                inList.Enqueue(pnl_In.Controls[i] as InControl);
            }
            // Each limit query except drs3 is indexed at [0], so the parameter table must contain
            // those rows or Initi throws.
            DataRow[] drs = myDt.Select("module='GAIN' and chntype='In' and parmname='Gain'");
            DataRow[] drs1 = myDt.Select("module='Delay' and chntype='In' and parmname='Time'");
            DataRow[] drs2 = myDt.Select("module='NG' and chntype='In' and parmname='Thrd'");
            DataRow[] drs3 = myDt.Select("module='InputPower' and chntype='In' and parmname='InputSrc'");
            foreach (var item in myDevMess.InputNames.Keys)
            {
                InControl ic = null;
                if (0 < inList.Count)
                    ic = inList.Dequeue();
                else
                {
                    ic = new InControl();
                    ic.ValueChanged += new EventHandler(ic_ValueChanged);
                }
                // Localised label for the link group; SetLanguage applies it again after a
                // language change.
                string linkstr = AppCommon.GetText("C0062");
                ic.SetLableText(linkstr);
                // Delay editing appears only for inputs present in DelayList; RefreshForm uses the
                // same flag.
                ic.ShowDelay = myDevMess.DelayList.ContainsKey(item);
                ic.GainMaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                ic.GainMinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                if (ic.ShowDelay)
                {
                    ic.DelayMinValue = float.Parse(drs1[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                    ic.DelayMaxValue = float.Parse(drs1[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                }
                ic.NgMaxValue = float.Parse(drs2[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                ic.NgMinValue = float.Parse(drs2[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                ic.Name = item;
                ic.Height = i2 == 0 ? h3 : h2;
                ic.Text = myDevMess.InputNames[item].ToString().ToUpper();
                // Only the first strip shows the tip text, which is why it gets the taller h3
                // height.
                ic.ShowTipText = (i2 == 0);
                ic.Left = 0;
                // The mic-gain choices are the comma-separated InputPower fixedval. A missing or
                // blank value passes null.
                if (drs3.Length != 0 && drs3[0]["fixedval"].ToString().Trim().Length > 0)
                {
                    string strMicGain = drs3[0]["fixedval"].ToString();
                    string[] MicGainArr = strMicGain.Split(',');
                    ic.SetMicGainList(MicGainArr);
                }
                else ic.SetMicGainList(null);
               
                ic.Top = offset_y;
                // Each strip's top is the previous bottom plus h1: 36 + 34 + 8 gives 78 for the
                // second strip, then 110, and so on.
                offset_y = ic.Bottom + h1;
                ic.ShowQuestion = false;
                ic.Width = pnl_In.Width;
                ic.ShowQuestion = true;
                pnl_In.Controls.Add(ic);
                i2++;
                Application.DoEvents();
            }
            // Strips left over from a longer previous channel list are removed from the panel.
            while (0 < inList.Count)
            {
                InControl c = inList.Dequeue();
                pnl_In.Controls.Remove(c);
            }

            //刷新输出矩阵
            for (int i = 0; i < pnl_Out.Controls.Count; i++)
            {
                if (pnl_Out.Controls[i] is OutControl) outList.Enqueue(pnl_Out.Controls[i] as OutControl);
            }
            i2 = 0;
            // The output side uses the same h1, h2 and h3 derived from pnl_In's height and is
            // centred on pnl_Out's height.
            offset_y = (pnl_Out.Height - 4 - 10 - myDevMess.OutputNames.Count * (h2 + h1)) / 2 + 4;
            DataRow[] drs4 = myDt.Select("module='GAIN' and chntype='Out' and parmname='Gain'");
            DataRow[] drs5 = myDt.Select("module='Delay' and chntype='Out' and parmname='Time'");
            DataRow[] drs7 = myDt.Select("module='LIMIT' and chntype='Out' and parmname='Thrd'");
            DataRow[] drs8 = myDt.Select("module='IN_MODE' and parmname='Mode'");
            foreach (var item in myDevMess.OutputNames.Keys)
            {
                OutControl oc = null;
                if (0 < outList.Count)
                    oc = outList.Dequeue();
                else
                {
                    oc = new OutControl();
                    oc.ValueChanged += new EventHandler(oc_ValueChanged);
                }
                string linkstr = AppCommon.GetText("C0063");
                oc.SetLableText(linkstr);
                oc.GainMaxValue = float.Parse(drs4[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.GainMinValue = float.Parse(drs4[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.DelayMinValue = float.Parse(drs5[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.DelayMaxValue = float.Parse(drs5[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.ThdMinValue = float.Parse(drs7[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.ThrdMaxValue = float.Parse(drs7[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                oc.Name = item;
                oc.Height = i2 == 0 ? h3 : h2;
                oc.Text = myDevMess.OutputNames[item].ToString().ToUpper();
                oc.ShowTipText = (i2 == 0);
                oc.Left = 0;
                oc.Top = offset_y;
                offset_y = oc.Bottom + h1;
                pnl_Out.Controls.Add(oc);

                // A picture badge is shown on OUT0 to OUT3 when the IN_MODE Mode row's fixedval,
                // upper-cased, contains the tested literal. The comma appended to the name makes
                // "OUT1" match while a name such as "OUT10" does not.
                if ((drs8.Length != 0) && drs8[0]["fixedval"].ToString().ToUpper().Contains("DANTE") && "OUT0,OUT1,OUT2,OUT3,".Contains(item.ToUpper() + ","))
                {
                    // The badge is looked up by the key "picDante" plus the output name, so it is
                    // created once and afterwards only shown or hidden.
                    if (pnl_Out.Controls.ContainsKey("picDante" + item)) (pnl_Out.Controls["picDante" + item] as PictureBox).Visible  = true;
                    else
                    {
                        PictureBox pic = new PictureBox();
                        pic.Image = Resources.Dante2;
                        pic.Width = 43;
                        pic.Height = 10;
                        pic.BackColor = pnl_Out.BackColor;
                        pic.Name = "picDante" + item;
                        pic.SizeMode = PictureBoxSizeMode.StretchImage;
                        // Placed 30 px left of the strip's right edge, with its bottom 20 px above
                        // the strip's bottom (the top is bottom - 10 - 20).
                        pic.Location = new Point(oc.Location.X + oc.Width - 30, oc.Location.Y + oc.Height - pic.Height - 20);
                        pnl_Out.Controls.Add(pic);
                        pic.BringToFront();
                    }                  
                }
                else
                {
                    if (pnl_Out.Controls.ContainsKey("picDante" + item)) (pnl_Out.Controls["picDante" + item] as PictureBox).Visible = false;
                }
               
                i2++;
                Application.DoEvents();
            }
            // Output strips beyond the current output count are removed.
            while (0 < outList.Count)
            {
                OutControl c = outList.Dequeue();
                pnl_Out.Controls.Remove(c);
            }
            // The route lines depend on strip positions, so they are redrawn after the relayout.
            pBox.Invalidate();
        }
       
        /// <summary>
        /// Draws one line across pBox for every mixer entry with Mute other than 1, from the input
        /// strip's row centre at x = 0 to the output strip's row centre at pBox's right edge. The
        /// buffer is sized to the form's Width and Height and drawn at 0,0.
        /// </summary>
        private void pBox_Paint(object sender, PaintEventArgs e)
        {
            if (pBoxBuff != null)
            {
                if (pBoxBuff.Width != Width || pBoxBuff.Height != Height)
                {
                    pBoxGrp.Dispose();
                    pBoxBuff.Dispose();
                    pBoxBuff = null;
                }
            }
            if (pBoxBuff == null)
            {
                pBoxBuff = new Bitmap(Width, Height);
                pBoxGrp = Graphics.FromImage(pBoxBuff);
            }
            // Clearing every paint makes routes that were muted since the last paint disappear.
            pBoxGrp.Clear(Color.Transparent);
            pBoxGrp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.FromArgb(145, 145, 145), 1);
            // The line colour can be overridden by the style entry "Line". The style is looked up
            // by this.Name, which InitializeComponent sets to "Frm004".
            AppStyleCfg myStyle = AppStyleCfg.GetAppStyle(AppCommon.ProName, this.Name);
            if (myStyle.AttributeMap.ContainsKey("Line"))
            {
                p.Color = AppStyleCfg.ToColor(myStyle.AttributeMap["Line"]);
            }
            DevMess myDevMess = _devRow["mess"] as DevMess;
            IEnumerable<KeyValuePair<string, ProMixer>> route =
                from d in myDevMess.MixerList
                where d.Value.Mixer.Mute != 1
                select d;
            foreach (var item in route)
            {
                string key = item.Key;                
                // Route keys are "input-output" control names: indexArr[0] names the pnl_In strip
                // and indexArr[1] the pnl_Out strip.
                string[] indexArr = key.Split('-');
                if (RouteControl.CheckAutoMix(key)) continue;                
                else
                {
                    // The ControlCollection string indexer returns null for an unknown name, so
                    // routes to channels without a strip are skipped rather than throwing.
                    InControl inCtrl = pnl_In.Controls[indexArr[0]] as InControl;
                    OutControl outCtrl = pnl_Out.Controls[indexArr[1]] as OutControl;
                    if (inCtrl == null || outCtrl == null)
                    {                       
                        continue;
                    }
                    // The y coordinate is the strip's Bottom minus half its ItemHeight, measured
                    // in panel coordinates. pBox and the strips share the same vertical layout, so
                    // the line ends line up with the rows.
                    pBoxGrp.DrawLine(p, 0, inCtrl.Bottom - inCtrl.ItemHeight / 2, this.pBox.Width , outCtrl.Bottom - outCtrl.ItemHeight / 2);
                }
            }
            g.DrawImage(pBoxBuff, 0, 0);
            // Only the pen is released; the buffer and its Graphics are kept for the next paint.
            p.Dispose();
        }
        
        /// <summary>
        /// Disabling the panels also sets _loading, which keeps the form from closing until
        /// SetEnable(true) is called.
        /// </summary>
        public void SetEnable(bool enable)
        {
            pnl_In.Enabled = enable;
            pnl_Out.Enabled = enable;
            pBox.Enabled = enable;
            _loading = !enable;
        }
        #region Gain控件响应函数
        /// <summary>
        /// Stores the slider value as the gain of currRoute's mixer key and shows it on the row at
        /// once. Sending is left to tm_Elapsed, so dragging updates DevMess on every step but a
        /// frame goes out only when the timer fires, about 150 ms later as configured. Auto-mix
        /// keys are ignored here; autoMixControl1_MixGain_ValueChanged handles them.
        /// </summary>
        private void tb_MixGain_ValueChanged(object sender, EventArgs e)
        {
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            if (currRoute != null)
            {
                if (!RouteControl.CheckAutoMix(currRoute.CurrKey))
                {
                    myDevMess.MixerList[currRoute.CurrKey].Mixer.Gain = ctrl.Value;
                    currRoute.SetValue(currRoute.CurrKey, ctrl.Value);
                    // The timer carries the key, so if another route becomes current before it
                    // fires, the newer key is the one sent.
                    tm.Channel = currRoute.CurrKey;
                    tm.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Sets the pre-gain of the selected auto-mix input and sends it at once, without the
        /// timer. Every routing row is then updated for that input, using the selected control's
        /// Tag text as the key; Tag must not be null.
        /// </summary>
        private void autoMixControl1_MixGain_ValueChanged(object sender, EventArgs e)
        {
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            if (AutoMixInControl.SelectedAutoMixIn != null)
            {
                AutoMixInControl ctrl1 = AutoMixInControl.SelectedAutoMixIn;
                ctrl1.AutoMixInSet.Mixer.Pre_Gain = ctrl.Value;
                FrameBuild.BuildFrame(_devRow, ctrl1.AutoMixInSet, CFunIndex.Output_8x4, false);
                foreach (Control ctl in pnl_Mix.Controls)
                {
                    RouteControl rc = ctl as RouteControl;
                    if (rc == null) continue;
                    rc.SetValues(AutoMixInControl.SelectedAutoMixIn.Tag.ToString(), ctrl.Value);
                }
            }
        }
        private void autoMixControl1_AutoMixStatusChanged(object sender, EventArgs e)
        {
            RefreshRoute();
        }
        /// <summary>
        /// Makes every routing row rebuild its images and gain display, then redraws the route
        /// lines.
        /// </summary>
        private void RefreshRoute()
        {
            foreach (Control ctrl in pnl_Mix.Controls)
            {
                RouteControl rc = ctrl as RouteControl;
                if (rc == null) continue;
                rc.ResetImage();
                rc.ResetGain();
                rc.Invalidate(false);
            }
            pBox.Invalidate();
        }
        /// <summary>
        /// Sends the MixerList entry named by tm.Channel and disables the timer, so one arming
        /// produces one frame.
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ReadVu = false;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            FrameBuild.BuildFrame(_devRow,myDevMess.MixerList[tm.Channel] , CFunIndex.Output_8x4, false);
            tm.Enabled = false;
        }
        #endregion
        #region RouteControl事件
        /// <summary>
        /// A double-click makes the row current, loads its stored gain into the slider and sends
        /// that row's mixer entry immediately. Any auto-mix input selection is dropped so the
        /// slider again edits routes.
        /// </summary>
        private void rc_ItemDoubleClick(object sender, EventArgs e)
        {
            RouteControl rc = sender as RouteControl;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            foreach (Control ctl in pnl_Mix.Controls)
            {
                RouteControl rc1 = ctl as RouteControl;
                if (rc1 == null) continue;
                rc1.Actived = false;
            }
            currRoute = rc;
            rc.Actived = true;
            tb_MixGain.Value = myDevMess.MixerList[rc.CurrKey].Mixer.Gain;
            FrameBuild.BuildFrame(_devRow,myDevMess.MixerList[rc.CurrKey] , CFunIndex.Output_8x4, false);            
            if (autoMixControl1.Visible)
            {
                if (AutoMixInControl.SelectedAutoMixIn != null)
                {
                    AutoMixInControl.SelectedAutoMixIn.Selected = false;
                    AutoMixInControl.SelectedAutoMixIn = null;
                }
            }
            pBox.Invalidate();
        }
        private void rc_ItemClick(object sender, EventArgs e)
        {
            RouteControl ctrl = sender as RouteControl;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // The clicked row becomes current before its gain is loaded, so the slider's change
            // goes to the clicked route.
            if (currRoute != null)
                currRoute.Actived = false;
            // Unlike a double-click, nothing is sent here. For auto-mix keys the row becomes
            // current, but the slider keeps its old value and the auto-mix selection is kept.
            currRoute = ctrl;
            ctrl.Actived = true;
            if (!RouteControl.CheckAutoMix(ctrl.CurrKey) )
            {
                if (autoMixControl1.Visible)
                {
                    if (AutoMixInControl.SelectedAutoMixIn != null)
                    {
                        AutoMixInControl.SelectedAutoMixIn.Selected = false;
                        AutoMixInControl.SelectedAutoMixIn = null;
                    }
                }
                tb_MixGain.Value = myDevMess.MixerList[ctrl.CurrKey].Mixer.Gain;
                // Focus moves to the slider so keyboard changes go straight to the selected route.
                tb_MixGain.Focus();
            }
            RefreshRoute();
        }
        #endregion
        #region IN控件响应函数
        /// <summary>
        /// Applies an edit from one input strip, chosen by its ValueType. The pattern is the same
        /// for each kind: clone the stored value twice, put the control's value into one copy, call
        /// CompareAndLinkObj with the other copy and the stored object, and send the stored object.
        /// Then every other strip in the same link group gets the value copied and sent when IsLink
        /// allows that parameter.
        /// </summary>
        void ic_ValueChanged(object sender, EventArgs e)
        {
            InControl ctrl = sender as InControl;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // Starts as the channel name and is replaced by IsLink with the group's channel-name
            // field.
            string module = ctrl.Name;
            switch (ctrl.ValueType)
            {
                case InControl.ChangeType.Delay:
                    Delay orgDelay = (Delay)myDevMess.DelayList[ctrl.Name].Delay.Clone();
                    Delay curDelay = (Delay)myDevMess.DelayList[ctrl.Name].Delay.Clone();
                    curDelay.Time = ctrl.Delay;
                    // With a network edition and a matching link setting, the change is applied to
                    // the DevMess of every row in DeviceRows. myDevMess is reassigned on each
                    // pass, so after the loop it refers to the last row's model.
                    if (IsNetLink("in", ctrl.Name, "DELAY", "Bypass"))
                    {
                        for (int i = 0; i < DeviceRows.Count(); i++)
                        {
                            DataRow dr = DeviceRows[i];
                            myDevMess = dr["mess"] as DevMess;
                            curDelay.CompareAndLinkObj(orgDelay, myDevMess.DelayList[ctrl.Name].Delay);
                            FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[ctrl.Name], CFunIndex.Input_Group3, false);
                            bool isLinked = IsLink("in", ctrl.Name, "DELAY", "Time", out module);
                            foreach (Control ct in pnl_In.Controls)
                            {
                                if (ct is InControl)
                                {
                                    InControl inCtrl = ct as InControl;
                                    if (inCtrl.Name == ctrl.Name) continue;
                                    // Group membership is a case-insensitive substring test of the
                                    // strip name against the group's channel-name text. When
                                    // IsLink finds no group, module is empty and every strip is
                                    // skipped.
                                    if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                    if (isLinked)
                                    {
                                        inCtrl.Delay = myDevMess.DelayList[ctrl.Name].Delay.Time;
                                        myDevMess.DelayList[inCtrl.Name].Delay.Time = inCtrl.Delay;
                                    }
                                    if (isLinked)
                                    {
                                        inCtrl.Invalidate();
                                        FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        curDelay.CompareAndLinkObj(orgDelay, myDevMess.DelayList[ctrl.Name].Delay);
                        FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[ctrl.Name], CFunIndex.Input_Group3, false);
                        bool isLinked = IsLink("in", ctrl.Name, "DELAY", "Time", out module);
                        foreach (Control ct in pnl_In.Controls)
                        {
                            if (ct is InControl)
                            {
                                InControl inCtrl = ct as InControl;
                                if (inCtrl.Name == ctrl.Name) continue;
                                if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                if (isLinked)
                                {
                                    inCtrl.Delay = myDevMess.DelayList[ctrl.Name].Delay.Time;
                                    myDevMess.DelayList[inCtrl.Name].Delay.Time = inCtrl.Delay;
                                }
                                if (isLinked)
                                {
                                    inCtrl.Invalidate();
                                    FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                }
                            }
                        }
                    }
                    break;
                // Gain, mute and phase come from one control and are applied together. The three
                // IsLink calls search by the same channel, so they all return the same group field
                // in module.
                case InControl.ChangeType.Gain:
                    Gain orgGain = (Gain)myDevMess.GainList[ctrl.Name].Gain.Clone();
                    Gain curGain = (Gain)myDevMess.GainList[ctrl.Name].Gain.Clone();
                    curGain.Value = ctrl.Gain;
                    curGain.Mute = ctrl.Mute;
                    curGain.Phase = ctrl.Phase;
                    if (IsNetLink("in", ctrl.Name, "DELAY", "Bypass"))
                    {
                        for (int i = 0; i < DeviceRows.Count(); i++)
                        {
                            DataRow dr = DeviceRows[i];
                            myDevMess = dr["mess"] as DevMess;
                            curGain.CompareAndLinkObj(orgGain, myDevMess.GainList[ctrl.Name].Gain);
                            FrameBuild.BuildFrame(_devRow, myDevMess.GainList[ctrl.Name], CFunIndex.Input_Group3, false);
                            bool isLinkedg = IsLink("in", ctrl.Name, "GAIN", "Gain", out module);
                            bool isLinkedp = IsLink("in", ctrl.Name, "GAIN", "Phase", out module);
                            bool isLinkedm = IsLink("in", ctrl.Name, "GAIN", "Mute", out module);
                            foreach (Control ct in pnl_In.Controls)
                            {
                                if (ct is InControl)
                                {
                                    InControl inCtrl = ct as InControl;
                                    if (inCtrl.Name == ctrl.Name) continue;
                                    if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                    if (isLinkedm)
                                    {
                                        inCtrl.Mute = myDevMess.GainList[ctrl.Name].Gain.Mute;
                                        myDevMess.GainList[inCtrl.Name].Gain.Mute = inCtrl.Mute;
                                    }
                                    if (isLinkedp)
                                    {
                                        inCtrl.Phase = myDevMess.GainList[ctrl.Name].Gain.Phase;
                                        myDevMess.GainList[inCtrl.Name].Gain.Phase = inCtrl.Phase;
                                    }
                                    if (isLinkedg)
                                    {
                                        inCtrl.Gain = myDevMess.GainList[ctrl.Name].Gain.Value;
                                        myDevMess.GainList[inCtrl.Name].Gain.Value = inCtrl.Gain;
                                    }
                                    if (isLinkedm || isLinkedp || isLinkedg)
                                    {
                                        inCtrl.Invalidate();
                                        FrameBuild.BuildFrame(_devRow, myDevMess.GainList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        curGain.CompareAndLinkObj(orgGain, myDevMess.GainList[ctrl.Name].Gain);
                        FrameBuild.BuildFrame(_devRow, myDevMess.GainList[ctrl.Name], CFunIndex.Input_Group3, false);
                        bool isLinkedg = IsLink("in", ctrl.Name, "GAIN", "Gain", out module);
                        bool isLinkedp = IsLink("in", ctrl.Name, "GAIN", "Phase", out module);
                        bool isLinkedm = IsLink("in", ctrl.Name, "GAIN", "Mute", out module);
                        foreach (Control ct in pnl_In.Controls)
                        {
                            if (ct is InControl)
                            {
                                InControl inCtrl = ct as InControl;
                                if (inCtrl.Name == ctrl.Name) continue;
                                if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                if (isLinkedm)
                                {
                                    inCtrl.Mute = myDevMess.GainList[ctrl.Name].Gain.Mute;
                                    myDevMess.GainList[inCtrl.Name].Gain.Mute = inCtrl.Mute;
                                }
                                if (isLinkedp)
                                {
                                    inCtrl.Phase = myDevMess.GainList[ctrl.Name].Gain.Phase;
                                    myDevMess.GainList[inCtrl.Name].Gain.Phase = inCtrl.Phase;
                                }
                                if (isLinkedg)
                                {
                                    inCtrl.Gain = myDevMess.GainList[ctrl.Name].Gain.Value;
                                    myDevMess.GainList[inCtrl.Name].Gain.Value = inCtrl.Gain;
                                }
                                if (isLinkedm || isLinkedp || isLinkedg)
                                {
                                    inCtrl.Invalidate();
                                    FrameBuild.BuildFrame(_devRow, myDevMess.GainList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                }
                            }
                        }
                    }
                    // Compared with the value before the edit, so a gain-only change does not
                    // raise MuteChanged.
                    if (orgGain.Mute != ctrl.Mute && MuteChanged != null)
                    {
                        MuteChanged();
                    }
                    break;
                // Only the noise-gate threshold is edited here; NG bypass is sent only from the
                // Power case below.
                case InControl.ChangeType.NoiseGate:
                    RmsDrc orgRmsDrc = (RmsDrc)myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Clone();
                    RmsDrc curRmsDrc = (RmsDrc)myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Clone();
                    curRmsDrc.Thrd = ctrl.NoiseGate;

                    if (IsNetLink("in", ctrl.Name, "DELAY", "Bypass"))
                    {
                        for (int i = 0; i < DeviceRows.Count(); i++)
                        {
                            DataRow dr = DeviceRows[i];
                            myDevMess = dr["mess"] as DevMess;
                            curRmsDrc.CompareAndLinkObj(orgRmsDrc, myDevMess.NoiseGateList[ctrl.Name].RmsDrc);
                            FrameBuild.BuildFrame(_devRow, myDevMess.NoiseGateList[ctrl.Name], CFunIndex.Input_Group3, false);
                            bool isLinked = IsLink("in", ctrl.Name, "NG", "Thrd", out module);
                            foreach (Control ct in pnl_In.Controls)
                            {
                                if (ct is InControl)
                                {
                                    InControl inCtrl = ct as InControl;
                                    if (inCtrl.Name == ctrl.Name) continue;
                                    if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                    if (isLinked)
                                    {
                                        inCtrl.NoiseGate = myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Thrd;
                                        myDevMess.NoiseGateList[inCtrl.Name].RmsDrc.Thrd = inCtrl.NoiseGate;
                                        inCtrl.Invalidate();
                                        FrameBuild.BuildFrame(_devRow, myDevMess.NoiseGateList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        curRmsDrc.CompareAndLinkObj(orgRmsDrc, myDevMess.NoiseGateList[ctrl.Name].RmsDrc);
                        FrameBuild.BuildFrame(_devRow, myDevMess.NoiseGateList[ctrl.Name], CFunIndex.Input_Group3, false);
                        bool isLinked = IsLink("in", ctrl.Name, "NG", "Thrd", out module);
                        foreach (Control ct in pnl_In.Controls)
                        {
                            if (ct is InControl)
                            {
                                InControl inCtrl = ct as InControl;
                                if (inCtrl.Name == ctrl.Name) continue;
                                if (!module.ToUpper().Contains(inCtrl.Name.ToUpper())) continue;
                                if (isLinked)
                                {
                                    inCtrl.NoiseGate = myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Thrd;
                                    myDevMess.NoiseGateList[inCtrl.Name].RmsDrc.Thrd = inCtrl.NoiseGate;
                                    inCtrl.Invalidate();
                                    FrameBuild.BuildFrame(_devRow, myDevMess.NoiseGateList[inCtrl.Name], CFunIndex.Input_Group3, false);
                                }
                            }
                        }
                    }
                    break;
                case InControl.ChangeType.Power:
                    // isTemp records whether the line flag or sensitivity changed on a strip with
                    // mic gain enabled. Only then is a noise-gate preset applied further down.
                    bool isTemp = false;
                    if (ctrl.MicGainEnabled && (myDevMess.PowerList[ctrl.Name].PhantomPower.Line != ctrl.Line || myDevMess.PowerList[ctrl.Name].PhantomPower.SensitivityLevel != ctrl.SensitivityLevel))
                        isTemp = true;

                    // The old power value decides below whether a power frame is needed at all or
                    // whether the slower muted power switch runs.
                    uint temp = myDevMess.PowerList[ctrl.Name].PhantomPower.Power;
                    myDevMess.PowerList[ctrl.Name].PhantomPower.Power = ctrl.Power;
                    // Under the "ixrolix" configuration only the power flag is stored. Otherwise
                    // line and sensitivity are stored too, and line input (Line = 1) forces
                    // phantom power off.
                    if (!AppCfg.CurrentAppConfig.Name.Equals("ixrolix"))
                    {
                        myDevMess.PowerList[ctrl.Name].PhantomPower.Line = ctrl.Line;
                        myDevMess.PowerList[ctrl.Name].PhantomPower.SensitivityLevel = ctrl.SensitivityLevel;
                        if (ctrl.Line == 1)
                        {
                            ctrl.Power = 0;
                            myDevMess.PowerList[ctrl.Name].PhantomPower.Power = ctrl.Power;
                        }
                    }
                    if (myDevMess.PowerList == null || !myDevMess.PowerList.ContainsKey(ctrl.Name) || myDevMess.PowerList[ctrl.Name] == null)
                        return;
                    //幻象电源或者增益单独控制
                    if (temp == myDevMess.PowerList[ctrl.Name].PhantomPower.Power)
                    {
                        // Power is unchanged, so only line or sensitivity is sent. An unmuted
                        // input is muted around that frame with 50 ms pauses and then unmuted; an
                        // input that was already muted stays muted and gets no extra frames. These
                        // pauses block the UI thread.
                        int m = myDevMess.GainList[ctrl.Name].Gain.Mute;
                        if (m == 0)
                        {
                            myDevMess.GainList[ctrl.Name].Gain.Mute = 1;
                            FrameBuild.BuildFrame(_devRow, myDevMess.GainList[ctrl.Name], CFunIndex.Input_Group3, false);
                            System.Threading.Thread.Sleep(50);
                        }
                        FrameBuild.BuildFrame(_devRow, myDevMess.PowerList[ctrl.Name], CFunIndex.Input_Group3, false);
                        if (m == 0)
                        {
                            System.Threading.Thread.Sleep(50);
                            myDevMess.GainList[ctrl.Name].Gain.Mute = Convert.ToByte(m);
                            FrameBuild.BuildFrame(_devRow, myDevMess.GainList[ctrl.Name], CFunIndex.Input_Group3, false);
                        }
                    }
                    else
                    {
                        // A power change runs on its own thread because phantomPowerChange waits
                        // 500 ms twice. The channel name is its only argument.
                        System.Threading.ParameterizedThreadStart t = new System.Threading.ParameterizedThreadStart(phantomPowerChange);
                        System.Threading.Thread p3 = new System.Threading.Thread(t);
                        p3.Start(ctrl.Name);
                    }

                    //更改幻象电源后，自动匹配对应的降噪门限值
                    if ((isTemp && CSysMess.SystemSet.MicNG != null) && (CSysMess.SystemSet.MicNG.Count > 0))
                    {
                        // Takes the first enabled preset that fits the new state: P48 for line
                        // input, LowSensitivity for mic input at level 0, HigthSensitivity for mic
                        // input at level 1. Its threshold and attack replace the noise-gate
                        // values, and noise-gate bypass is cleared.
                        bool isMatch = false;
                        float ngThrd = 0;
                        uint ngAttack = 0;
                        foreach (var micng in CSysMess.SystemSet.MicNG)
                        {
                            if (!micng.OnSwitch) continue;
                            if (micng.MicMode == MicNoiseGateMode.P48 && myDevMess.PowerList[ctrl.Name].PhantomPower.Line == 1)
                            {
                                isMatch = true;
                            }
                            else if (micng.MicMode == MicNoiseGateMode.LowSensitivity && myDevMess.PowerList[ctrl.Name].PhantomPower.Line == 0 && myDevMess.PowerList[ctrl.Name].PhantomPower.SensitivityLevel == 0)
                            {
                                isMatch = true;
                            }
                            else if (micng.MicMode == MicNoiseGateMode.HigthSensitivity && myDevMess.PowerList[ctrl.Name].PhantomPower.Line == 0 && myDevMess.PowerList[ctrl.Name].PhantomPower.SensitivityLevel == 1)
                            {
                                isMatch = true;
                            }
                            if (isMatch)
                            {
                                ngThrd = micng.Thrd;
                                ngAttack = micng.Attack;
                                break;
                            }
                        }
                        if (isMatch)
                        {
                            myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Thrd = ngThrd;
                            myDevMess.NoiseGateList[ctrl.Name].RmsDrc.Attack = ngAttack;
                            ctrl.NoiseGate = ngThrd;
                            FrameBuild.BuildFrame(_devRow, myDevMess.NoiseGateList[ctrl.Name], CFunIndex.Input_Group3, false);
                            //更改幻象电源后，自动清空降噪按钮
                            ctrl.NgBypass = 0;
                            myDevMess.NgBypassList[ctrl.Name].Bypass.BpValue = 0;
                            FrameBuild.BuildFrame(_devRow, myDevMess.NgBypassList[ctrl.Name], CFunIndex.Input_Group3, false);
                        }
                    }
                    break;
                case InControl.ChangeType.FeedBack:
                    // The feedback level is sent only for channels that have a FeedBackLevelList
                    // entry; the on/off flag is sent for every channel that reaches this case.
                    myDevMess.FeedBackList[ctrl.Name].FeedBack.On_Off = ctrl.FeedBack;
                    FrameBuild.BuildFrame(_devRow, myDevMess.FeedBackList[ctrl.Name], CFunIndex.Input_Group3, false);
                    if (myDevMess.FeedBackLevelList.ContainsKey(ctrl.Name))
                    {
                        myDevMess.FeedBackLevelList[ctrl.Name].FeedBackLevel.Level = ctrl.FeedBackLevel;
                        FrameBuild.BuildFrame(_devRow, myDevMess.FeedBackLevelList[ctrl.Name], CFunIndex.Input_Group3, false);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Enables or disables a strip's power button from any thread. When called from the
        /// phantomPowerChange worker, it re-enters itself on the form's UI thread through Invoke.
        /// Under the "ixrolix" configuration the button is never touched.
        /// </summary>
        private void SetPowerEnable(string channelName, bool isEnable)
        {
            if ((pnl_In.Controls[channelName] as InControl).InvokeRequired)
            {
                SetPowerEnableCallBack callback = new SetPowerEnableCallBack(SetPowerEnable);
                this.Invoke(callback, new object[] { channelName, isEnable });
            }
            else
            {
                if (!AppCfg.CurrentAppConfig.Name.Equals("ixrolix"))
                    (pnl_In.Controls[channelName] as InControl).setBtnPowerEnable(isEnable);
            }
        }
        /// <summary>
        /// Signature used to marshal SetPowerEnable back onto the UI thread.
        /// </summary>
        delegate void SetPowerEnableCallBack(string channelName, bool isEnable);
        
        /// <summary>
        /// 幻象电源变化（先关闭增益，改变幻象电源后，再打开增益）
        /// </summary>
        private void phantomPowerChange(object channelName)
        {
            // Runs on a worker thread. It disables the power button, mutes an unmuted input, waits
            // 500 ms, sends the power frame, waits 500 ms again and restores the mute. The button
            // is re-enabled only for mic input (Line = 0), so it stays disabled on line input.
            // DevMess is read and written from this thread.
            SetPowerEnable(channelName.ToString(), false);
            DevMess myDevMess = _devRow["mess"] as DevMess;
            int m = myDevMess.GainList[channelName.ToString()].Gain.Mute;
            if (m == 0)
            {
                myDevMess.GainList[channelName.ToString()].Gain.Mute = 1;
                FrameBuild.BuildFrame(_devRow, myDevMess.GainList[channelName.ToString()], CFunIndex.Input_Group3, false);
                System.Threading.Thread.Sleep(500);
            }
            FrameBuild.BuildFrame(_devRow, myDevMess.PowerList[channelName.ToString()], CFunIndex.Input_Group3, false);
            if (m == 0)
            {
                System.Threading.Thread.Sleep(500);
                myDevMess.GainList[channelName.ToString()].Gain.Mute = Convert.ToByte(m);
                FrameBuild.BuildFrame(_devRow, myDevMess.GainList[channelName.ToString()], CFunIndex.Input_Group3, false);
            }
            if (myDevMess.PowerList[channelName.ToString()].PhantomPower.Line == 0)
                SetPowerEnable(channelName.ToString(), true);
        }
        #endregion
        #region OUT控件响应函数
        /// <summary>
        /// Applies an edit from one output strip and copies it to linked outputs the same way
        /// ic_ValueChanged does for inputs. Gain is written straight into DevMess without the
        /// clone-and-compare step, and only delay checks IsNetLink.
        /// </summary>
        void oc_ValueChanged(object sender, EventArgs e)
        {
            OutControl ctrl = sender as OutControl;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            string module = ctrl.Name;
            switch (ctrl.ValueType)
            {
                case OutControl.ChangeType.Delay:
                    Delay orgDelay = (Delay)myDevMess.DelayList[ctrl.Name].Delay.Clone();
                    Delay curDelay = (Delay)myDevMess.DelayList[ctrl.Name].Delay.Clone();
                    curDelay.Time = ctrl.Delay;
                    if (IsNetLink("out", ctrl.Name, "DELAY", "Bypass"))
                    {
                        for (int i = 0; i < DeviceRows.Count(); i++)
                        {
                            DataRow dr = DeviceRows[i];
                            myDevMess = dr["mess"] as DevMess;
                            curDelay.CompareAndLinkObj(orgDelay, myDevMess.DelayList[ctrl.Name].Delay);
                            FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[ctrl.Name], CFunIndex.Input_Group3, false);
                
                            bool isLinked = IsLink("out", ctrl.Name, "DELAY", "Time", out module);
                            foreach (Control ct in pnl_Out.Controls)
                            {
                                if (ct is OutControl)
                                {
                                    OutControl outCtrl = ct as OutControl;
                                    if (outCtrl.Name == ctrl.Name) continue;
                                    if (!module.ToUpper().Contains(outCtrl.Name.ToUpper())) continue;
                                    if (isLinked)
                                    {
                                        outCtrl.Delay = myDevMess.DelayList[ctrl.Name].Delay.Time;
                                        myDevMess.DelayList[outCtrl.Name].Delay.Time = outCtrl.Delay;
                                    }
                                    if (isLinked)
                                    {
                                        outCtrl.Invalidate();
                                        FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[outCtrl.Name], CFunIndex.Input_Group3, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        curDelay.CompareAndLinkObj(orgDelay, myDevMess.DelayList[ctrl.Name].Delay);
                        FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[ctrl.Name], CFunIndex.Input_Group3, false);
                        bool isLinked = IsLink("out", ctrl.Name, "DELAY", "Time", out module);
                        foreach (Control ct in pnl_Out.Controls)
                        {
                            if (ct is OutControl)
                            {
                                OutControl outCtrl = ct as OutControl;
                                if (outCtrl.Name == ctrl.Name) continue;
                                if (!module.ToUpper().Contains(outCtrl.Name.ToUpper())) continue;
                                if (isLinked)
                                {
                                    outCtrl.Delay = myDevMess.DelayList[ctrl.Name].Delay.Time;
                                    myDevMess.DelayList[outCtrl.Name].Delay.Time = outCtrl.Delay;
                                    FrameBuild.BuildFrame(_devRow, myDevMess.DelayList[outCtrl.Name], CFunIndex.Input_Group3, false);
                                }
                                // In this branch every strip in the group is repainted, whether or
                                // not the delay link applies.
                                outCtrl.Invalidate();
                            }
                        }
                    }
                    break;
                case OutControl.ChangeType.Gain:
                    myDevMess.GainList[ctrl.Name].Gain.Value = ctrl.Gain;
                    myDevMess.GainList[ctrl.Name].Gain.Mute = ctrl.Mute;
                    myDevMess.GainList[ctrl.Name].Gain.Phase = ctrl.Phase;
                    FrameBuild.BuildFrame(_devRow, myDevMess.GainList[ctrl.Name], CFunIndex.Input_Group3, false);
                    
                    bool outisLinkedg = IsLink("out", ctrl.Name, "GAIN", "Gain", out module);
                    bool outisLinkedp = IsLink("out", ctrl.Name, "GAIN", "Phase", out module);
                    bool outisLinkedm = IsLink("out", ctrl.Name, "GAIN", "Mute", out module);
                    foreach (Control ct in pnl_Out.Controls)
                    {
                        if (ct is OutControl)
                        {
                            OutControl outCtrl = ct as OutControl;
                            if (outCtrl.Name == ctrl.Name) continue;
                            if (!module.ToUpper().Contains(outCtrl.Name.ToUpper())) continue;
                            if (outisLinkedm)
                            {
                                outCtrl.Mute = myDevMess.GainList[ctrl.Name].Gain.Mute;
                                myDevMess.GainList[outCtrl.Name].Gain.Mute = outCtrl.Mute;
                            }
                            if (outisLinkedp)
                            {
                                outCtrl.Phase = myDevMess.GainList[ctrl.Name].Gain.Phase;
                                myDevMess.GainList[outCtrl.Name].Gain.Phase = outCtrl.Phase;
                            }
                            if (outisLinkedg)
                            {
                                outCtrl.Gain = myDevMess.GainList[ctrl.Name].Gain.Value;
                                myDevMess.GainList[outCtrl.Name].Gain.Value = outCtrl.Gain;
                            }
                            if (outisLinkedm || outisLinkedp || outisLinkedg)
                            {
                                outCtrl.Invalidate();
                                FrameBuild.BuildFrame(_devRow, myDevMess.GainList[outCtrl.Name], CFunIndex.Input_Group3, false);
                            }
                            outCtrl.Invalidate();
                        }
                    }
                    break;
                case OutControl.ChangeType.Limit:
                    myDevMess.ClipList[ctrl.Name].PeakDrc.Thrd = ctrl.Limit;
                    // The compressor threshold is never left above the limiter threshold. Lowering
                    // the limit to -10 with a compressor at -5 sets the compressor to -10 and
                    // sends it before the limiter frame.
                    if (myDevMess.CompList.ContainsKey(ctrl.Name) && ctrl.Limit < myDevMess.CompList[ctrl.Name].RmsDrc.Thrd)
                    {
                        myDevMess.CompList[ctrl.Name].RmsDrc.Thrd = ctrl.Limit;
                        FrameBuild.BuildFrame(_devRow, myDevMess.CompList[ctrl.Name], CFunIndex.Input_Group3, false);
                    }
                    FrameBuild.BuildFrame(_devRow, myDevMess.ClipList[ctrl.Name], CFunIndex.Input_Group3, false);
                    bool outisLinked = IsLink("out", ctrl.Name, "LIMIT", "Thrd", out module);
                    foreach (Control ct in pnl_Out.Controls)
                    {
                        if (ct is OutControl)
                        {
                            OutControl outCtrl = ct as OutControl;
                            if (outCtrl.Name == ctrl.Name) continue;
                            if (!module.ToUpper().Contains(outCtrl.Name.ToUpper())) continue;
                            if (outisLinked)
                            {
                                outCtrl.Limit = myDevMess.ClipList[ctrl.Name].PeakDrc.Thrd;
                                myDevMess.ClipList[outCtrl.Name].PeakDrc.Thrd = outCtrl.Limit;
                                // Linked outputs get the same compressor clamp, checked against
                                // their own compressor threshold.
                                if (myDevMess.CompList.ContainsKey(outCtrl.Name) && outCtrl.Limit < myDevMess.CompList[outCtrl.Name].RmsDrc.Thrd)
                                {
                                    myDevMess.CompList[outCtrl.Name].RmsDrc.Thrd = outCtrl.Limit;
                                    FrameBuild.BuildFrame(_devRow, myDevMess.CompList[outCtrl.Name], CFunIndex.Input_Group3, false);
                                }
                                outCtrl.Invalidate();
                                FrameBuild.BuildFrame(_devRow, myDevMess.ClipList[outCtrl.Name], CFunIndex.Input_Group3, false);
                            }                            
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void MixerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the form open while SetEnable(false) is in effect.
            if (_loading)
            {
                e.Cancel = true;
            }
        }
        private void MixerForm_Resize(object sender, EventArgs e)
        {
            // Maximising is undone by returning the window to normal size.
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
        }

        #region ILangForm 成员

        /// <summary>
        /// Applies the current language to the form, then to the link labels of every strip, using
        /// the same text keys as Initi, and finally to the auto-mix panel.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
            string linkstr = AppCommon.GetText("C0062");
            foreach (Control ctrl in pnl_In.Controls)
            {
                if (ctrl is InControl)
                {
                    InControl ic = ctrl as InControl;
                    ic.SetLableText(linkstr);
                }
            }
            linkstr = AppCommon.GetText("C0063");
            foreach (Control ctrl in pnl_Out.Controls)
            {
                if (ctrl is OutControl)
                {
                    OutControl oc = ctrl as OutControl;
                    oc.SetLableText(linkstr);
                }
            }
            autoMixControl1.SetLanguage();
        }

        #endregion

        /// <summary>
        /// After a yes to message M0059, mutes every mixer entry, auto-mix keys included, and sends
        /// each one. The rows get the MixerList again, and the auto-mix panel and the route lines
        /// are redrawn.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = AppCommon.ShowYesNoQuestion("M0059");
            if (dr != DialogResult.Yes) return;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            foreach (var item in myDevMess.MixerList.Keys)
            {
                myDevMess.MixerList[item].Mixer.Mute = 1;
                FrameBuild.BuildFrame(_devRow, myDevMess.MixerList[item], CFunIndex.Output_8x4, false);
            }            
            foreach (Control ctrl in pnl_Mix.Controls)
            {
                RouteControl route1 = ctrl as RouteControl;
                if (route1 == null) continue;
                route1.MixerList = myDevMess.MixerList;
            }
            autoMixControl1.RefreshForm();
            pBox.Invalidate(false);           
        }

        /// <summary>
        /// After a yes to message M0060, restores the table defaults for all non-auto-mix routes.
        /// The MIXER Mute defvalue is a comma list of route keys that start unmuted; every other
        /// key is muted. Every reset route gets the MIXER Gain default, and each entry is sent.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = AppCommon.ShowYesNoQuestion("M0060");
            if (dr != DialogResult.Yes) return;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            DataTable myDt = _devRow["defdt"] as DataTable;
            DataRow[] drs = myDt.Select(" module='MIXER' and chntype='In-Out' and parmname='Mute'");
            DataRow[] drs1 = myDt.Select(" module='MIXER' and chntype='In-Out' and parmname='Gain'");
            string[] vals = drs[0]["defvalue"].ToString().Split(',');
            foreach (var item in myDevMess.MixerList.Keys)
            {
                if (item.Contains("AutoMix")) continue;
                // An exact match against the list, so a listed key "X-Y" is unmuted and any
                // unlisted key is muted.
                if (Array.IndexOf(vals, item) < 0)
                    myDevMess.MixerList[item].Mixer.Mute = 1;
                else
                    myDevMess.MixerList[item].Mixer.Mute = 0;
                myDevMess.MixerList[item].Mixer.Gain = float.Parse(drs1[0]["defvalue"].ToString(), CSysMess.dbCultureInfo);
                FrameBuild.BuildFrame(_devRow, myDevMess.MixerList[item], CFunIndex.Output_8x4, false);
            }            
            // Reloads the slider from the current route, which needs currRoute to be set.
            tb_MixGain.Value = myDevMess.MixerList[currRoute.CurrKey].Mixer.Gain;
            foreach (Control ctrl in pnl_Mix.Controls)
            {
                RouteControl route1 = ctrl as RouteControl;
                if (route1 == null) continue;
                route1.MixerList = myDevMess.MixerList;
            }
            pBox.Invalidate(false);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended window style, so Windows paints the form and
                // its children double-buffered. This reduces flicker while strips and route lines
                // redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Checks whether a channel's link group links a parameter. The gains text holds groups
        /// split by '|'; each group reads "names-number-settings", and the settings are
        /// '.'-separated "MODULE=params" pairs. For "NAMES-2-GAIN=Gain,Mute.DELAY=Time", asking for
        /// GAIN/Mute returns true with chnname "NAMES". A group with fewer than three '-' fields,
        /// or a pair without '=', throws.
        /// </summary>
        private bool IsLink(string inout, string chntype, string module, string paraname, out string chnname)
        {
            string Gains = inout == "in" ? "ingains" : "outgains";
            if (DevRow[Gains] == null || DevRow[Gains].ToString() == "")
            {
                chnname = "";
                return false;
            }
            string ingains = DevRow[Gains].ToString();
            string[] arr = ingains.Split('|');
            string sv = "";
            foreach (var item in arr)
            {
                // The first group whose channel names include the upper-cased channel name is used.
                if (AppCommon.LinkGroupHas(item, chntype.ToUpper()))
                {
                    // Only the first matching group counts, even if the channel appears in
                    // several.
                    sv = item;
                    break;
                }
            }
            // chnname is set before the empty check, so callers always get a value; it is empty
            // when no group matched.
            chnname = sv.Split('-')[0];
            if (sv == "")
                return false;
            string[] arr2 = sv.Split('-')[2].Split('.');
            for (int i = 0; i < arr2.Count(); i++)
            {
                // The module name must match exactly and case-sensitively, while the parameter is
                // a substring test: "Gain" matches "Gain,Mute".
                if (arr2[i].Split('=')[0] == module && arr2[i].Split('=')[1].Contains(paraname))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Network-edition check across devices. Unlike IsLink it ignores groups and channels: it
        /// splits the whole gains text on '.' and accepts any "key=params" part whose key equals
        /// the module and whose params contain the parameter. The chntype argument is not read.
        /// </summary>
        public bool IsNetLink(string inout, string chntype, string module, string paraname)
        {
            if (!CSysMess.IsNetEdition) return false;
            string Gains = inout == "in" ? "ingains" : "outgains";
            if (DevRow[Gains] == null || DevRow[Gains].ToString() == "")
            {
                return false;
            }
            string ingains = DevRow[Gains].ToString();
            string[] arr = ingains.Split('.');
            for (int i = 0; i < arr.Count(); i++)
            {
                if (arr[i].Split('=')[0] == module && arr[i].Split('=')[1].Contains(paraname))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取联动组的序号
        /// </summary>
        public int GetLinkGroupNo(string inout, string chntype)
        {
            // Returns the number in the second '-' field of the first group that contains the
            // channel, or -1 when there is no gains text or no such group. Empty fields are
            // dropped before indexing here, unlike in IsLink, and a field that is not a number
            // makes int.Parse throw.
            string Gains = inout == "in" ? "ingains" : "outgains";
            if (DevRow[Gains] == null || DevRow[Gains].ToString() == "")
            {
                return -1;
            }
            string ingains = DevRow[Gains].ToString();
            string[] arr = ingains.Split('|');
            for (int i = 0; i < arr.Length; i++)
            {
                var vals = arr[i];
                if (AppCommon.LinkGroupHas(vals, chntype.ToUpper()))
                {
                    var groups = vals.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int groupNo = int.Parse(groups[1]);
                    return groupNo;
                }
            }
            return -1;
        }
        private void cboCH1_6_SelectIdChanged(object sender, EventArgs e)
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // A cleared selection gives -1 and is ignored. Otherwise the item index is the switch
            // value: 0 for the first item, 1 for the second.
            if (cboCH1_6.SelectedIndex < 0) return;
            myDevMess.In_SwitchIN1_6.Switch.SwitchValue = Convert.ToUInt32(cboCH1_6.SelectedIndex);
            FrameBuild.BuildFrame(_devRow, myDevMess.In_SwitchIN1_6.Switch, CFunIndex.Input_SwitchIN1_6, false);
        }       

        private void cboCH7_8_SelectIdChanged(object sender, EventArgs e)
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // Maps the three CH7-8 items onto two switches: item 0 sets IN7_8 = 1, item 1 sets
            // IN7_8 = 0 with Aux 0, and item 2 sets IN7_8 = 0 with Aux 1. InitiForm reads them
            // back the same way.
            if (cboCH7_8.SelectedIndex < 0) return;
            switch (cboCH7_8.SelectedIndex)
            {
                case 0:
                    myDevMess.In_SwitchIN7_8.Switch.SwitchValue = 1;
                    break;
                case 1:
                    myDevMess.In_SwitchIN7_8.Switch.SwitchValue = 0;
                    myDevMess.In_SwitchAux.Switch.SwitchValue = 0;
                    break;
                case 2:
                    myDevMess.In_SwitchIN7_8.Switch.SwitchValue = 0;
                    myDevMess.In_SwitchAux.Switch.SwitchValue = 1;
                    break;
                default:
                    break;
            }
            // Both switches are always sent, Aux first, even for item 0, which leaves Aux
            // unchanged.
            FrameBuild.BuildFrame(_devRow, myDevMess.In_SwitchAux.Switch, CFunIndex.Input_SwitchAUX,false);
            FrameBuild.BuildFrame(_devRow, myDevMess.In_SwitchIN7_8.Switch, CFunIndex.Input_SwitchIN7_8, false);
        }

        private void cboSPDIF_SelectIdChanged(object sender, EventArgs e)
        {
            DevMess myDevMess = _devRow["mess"] as DevMess;
            // A cleared selection is ignored; otherwise the index goes to the device as the SPDIF
            // source switch value.
            if (cboSPDIF.SelectedIndex < 0) return;
            myDevMess.In_SwitchOptix_Coax.Switch.SwitchValue = Convert.ToUInt32(cboSPDIF.SelectedIndex);
            FrameBuild.BuildFrame(_devRow, myDevMess.In_SwitchOptix_Coax.Switch, CFunIndex.Input_SwitchOptix_Coax,false);
        }

        /// <summary>
        /// Shared by all six delay boxes and called directly by the slider handlers. It copies all
        /// six values into DevMess, moves each slider to twice its box's value and sends the whole
        /// RemOut block in one frame, whichever box changed.
        /// </summary>
        private void txtREMOUT_ValueChanged(object sender, EventArgs e)
        {
            if (isInitForm) return;
            DevMess myDevMess = _devRow["mess"] as DevMess;
            myDevMess.RemOut.RemOut.remout1DelayValue = txtREMOUT1.Value;
            myDevMess.RemOut.RemOut.remout2DelayValue = txtREMOUT2.Value;
            myDevMess.RemOut.RemOut.remout3DelayValue = txtREMOUT3.Value;
            myDevMess.RemOut.RemOut.remout4DelayValue = txtREMOUT4.Value;
            myDevMess.RemOut.RemOut.remout5DelayValue = txtREMOUT5.Value;
            myDevMess.RemOut.RemOut.remout6DelayValue = txtREMOUT6.Value;
            tBarREMOUT1.Value = Convert.ToInt32(txtREMOUT1.Value * 2);
            tBarREMOUT2.Value = Convert.ToInt32(txtREMOUT2.Value * 2);
            tBarREMOUT3.Value = Convert.ToInt32(txtREMOUT3.Value * 2);
            tBarREMOUT4.Value = Convert.ToInt32(txtREMOUT4.Value * 2);
            tBarREMOUT5.Value = Convert.ToInt32(txtREMOUT5.Value * 2);
            tBarREMOUT6.Value = Convert.ToInt32(txtREMOUT6.Value * 2);
            FrameBuild.BuildFrame(_devRow, myDevMess.RemOut.RemOut, CFunIndex.Input_RemOut, false);
        }

        private void tBarREMOUT1_ValueChanged(object sender, decimal value)
        {
            // Slider value divided by two gives seconds, e.g. 25 gives 12.5. Halves are exact in
            // float, so when txtREMOUT_ValueChanged writes the same slider position back, the
            // equality returns early and the round trip stops.
            if ((Convert.ToSingle(tBarREMOUT1.Value) / Convert.ToSingle(2.0)) == txtREMOUT1.Value) return;
            txtREMOUT1.Value = Convert.ToSingle(tBarREMOUT1.Value) / Convert.ToSingle(2.0);    
            // The shared handler is called directly with the box as sender, so the frame goes out
            // regardless of whether setting Value raised the box's own event.
            txtREMOUT_ValueChanged(txtREMOUT1, EventArgs.Empty);
        }

        private void tBarREMOUT2_ValueChanged(object sender, decimal value)
        {
            // Same round-trip guard and seconds conversion as for the first slider, for the second
            // pair.
            if ((Convert.ToSingle(tBarREMOUT2.Value) / Convert.ToSingle(2.0)) == txtREMOUT2.Value) return;
            txtREMOUT2.Value = Convert.ToSingle(tBarREMOUT2.Value) / Convert.ToSingle(2.0);   
            txtREMOUT_ValueChanged(txtREMOUT2, EventArgs.Empty);
        }

        private void tBarREMOUT3_ValueChanged(object sender, decimal value)
        {
            // Same round-trip guard and seconds conversion as for the first slider, for the third
            // pair.
            if ((Convert.ToSingle(tBarREMOUT3.Value) / Convert.ToSingle(2.0)) ==txtREMOUT3.Value) return;
            txtREMOUT3.Value = Convert.ToSingle(tBarREMOUT3.Value) / Convert.ToSingle(2.0);   
            txtREMOUT_ValueChanged(txtREMOUT3, EventArgs.Empty);
        }

        private void tBarREMOUT4_ValueChanged(object sender, decimal value)
        {
            // Same round-trip guard and seconds conversion as for the first slider, for the fourth
            // pair.
            if ((Convert.ToSingle(tBarREMOUT4.Value) / Convert.ToSingle(2.0)) == txtREMOUT4.Value) return;
            txtREMOUT4.Value = Convert.ToSingle(tBarREMOUT4.Value) / Convert.ToSingle(2.0);    
            txtREMOUT_ValueChanged(txtREMOUT4, EventArgs.Empty);
        }

        private void tBarREMOUT5_ValueChanged(object sender, decimal value)
        {
            // Same round-trip guard and seconds conversion as for the first slider, for the fifth
            // pair.
            if ((Convert.ToSingle(tBarREMOUT5.Value) / Convert.ToSingle(2.0)) == txtREMOUT5.Value) return;
            txtREMOUT5.Value = Convert.ToSingle(tBarREMOUT5.Value) / Convert.ToSingle(2.0);    
            txtREMOUT_ValueChanged(txtREMOUT5, EventArgs.Empty);
        }

        private void tBarREMOUT6_ValueChanged(object sender, decimal value)
        {
            // Same round-trip guard and seconds conversion as for the first slider, for the sixth
            // pair.
            if ((Convert.ToSingle(tBarREMOUT6.Value) / Convert.ToSingle(2.0)) == txtREMOUT6.Value) return;
            txtREMOUT6.Value = Convert.ToSingle(tBarREMOUT6.Value) / Convert.ToSingle(2.0);   
            txtREMOUT_ValueChanged(txtREMOUT6, EventArgs.Empty);
        }

        private void inputControl11_LineClick(object sender, EventArgs e)
        {
            // The chosen mode's button is disabled so it cannot be clicked again, and the other
            // button is enabled. Line mode also disables the power button.
            inputControl11.LineBtn.Selected = true;
            inputControl11.LineBtn.Enabled = false;
            inputControl11.MicBtn.Selected = false;
            inputControl11.MicBtn.Enabled = true;
            this.Invalidate();
            changeInPutControl(true);
            btn_Power.Enabled = false;
        }

        private void inputControl11_MicClick(object sender, EventArgs e)
        {
            // Mic mode is the reverse of line mode: the line button becomes clickable and the
            // power button is enabled.
            inputControl11.LineBtn.Selected = false;
            inputControl11.LineBtn.Enabled = true;
            inputControl11.MicBtn.Selected = true;
            inputControl11.MicBtn.Enabled = false;
            this.Invalidate();
            changeInPutControl(false);
            btn_Power.Enabled = true;
        }

        /// <summary>
        /// 更改line and mic 的状态
        /// </summary>
        private void changeInPutControl(bool lineSelected)
        {
            // Switches every channel in PowerList to line (1) or mic (0) at sensitivity 1, with
            // phantom power taken from the power button. Line mode clears the button and forces
            // power off. Channels whose power is unchanged get the muted send with 50 ms pauses on
            // the UI thread, so n unmuted channels add up to n × 100 ms of waiting. Changed ones
            // get a single power frame. RefreshForm then reloads every strip.
            DevMess myDevMess = this.DevRow["mess"] as DevMess;
            if(lineSelected)
                btn_Power.Selected = false;
            foreach (string key in myDevMess.PowerList.Keys)
            {
                uint temp = myDevMess.PowerList[key].PhantomPower.Power;
                myDevMess.PowerList[key].PhantomPower.Line = Convert.ToUInt16(lineSelected);
                myDevMess.PowerList[key].PhantomPower.SensitivityLevel = 1;
                // Read before the line-mode check below, so in line mode this value is replaced by
                // 0 in the same pass.
                myDevMess.PowerList[key].PhantomPower.Power = Convert.ToUInt32(btn_Power.Selected);
                if (lineSelected)
                {
                    btn_Power.Selected = false;
                    myDevMess.PowerList[key].PhantomPower.Power = 0;
                }
                //幻象电源或者增益单独控制
                if (temp == myDevMess.PowerList[key].PhantomPower.Power)
                {
                    int m = myDevMess.GainList[key].Gain.Mute;
                    if (m == 0)
                    {
                        myDevMess.GainList[key].Gain.Mute = 1;
                        FrameBuild.BuildFrame(this.DevRow, myDevMess.GainList[key], CFunIndex.Input_Group3, false);
                        System.Threading.Thread.Sleep(50);
                    }
                    FrameBuild.BuildFrame(this.DevRow, myDevMess.PowerList[key], CFunIndex.Input_Group3, false);
                    if (m == 0)
                    {
                        System.Threading.Thread.Sleep(50);
                        myDevMess.GainList[key].Gain.Mute = Convert.ToByte(m);
                        FrameBuild.BuildFrame(this.DevRow, myDevMess.GainList[key], CFunIndex.Input_Group3, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(this.DevRow, myDevMess.PowerList[key], CFunIndex.Input_Group3, false);
                }
            }
            RefreshForm();
        }

        private void btn_Power_MouseDown(object sender, MouseEventArgs e)
        {
            // In line mode a press only keeps the button unselected, and nothing is sent.
            if (inputControl11.LineBtn.Selected) //线路状态下，不需管此按键，只需控制为未选中状态
            {
                btn_Power.Selected = false;
                return;
            }

            DevMess myDevMess = this.DevRow["mess"] as DevMess;
            if (myDevMess == null) return;
            // Both branches compute the same value: 1 when the button was not selected at the time
            // of the press and 0 when it was. The image is set from the button's current Selected
            // state.
            uint selected = 0;
            ValueButton btn = sender as ValueButton;
            if (btn.Selected)
            {
                selected = (uint)(btn.Selected ? 0 : 1);
                btn_Power.Image = btn_Power.Selected ? btn_Power.SelectedImage : btn_Power.NormalImage;
            }
            else
            {
                selected = (uint)(btn.Selected ? 0 : 1);
                btn_Power.Image = btn_Power.Selected ? btn_Power.SelectedImage : btn_Power.NormalImage;
            }
            // The new phantom-power flag goes to every channel in PowerList and each is sent.
            // Unlike the Power case of ic_ValueChanged, the input is not muted first.
            foreach (string key in myDevMess.PowerList.Keys)
            {
                myDevMess.PowerList[key].PhantomPower.Power = selected;
                FrameBuild.BuildFrame(this.DevRow, myDevMess.PowerList[key], CFunIndex.Input_Group3, false);
            }

            RefreshForm();
        }


    }

}
