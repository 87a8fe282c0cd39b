/*
 * Lets the user pick a device and edit its input modes and its three test signal generators (sine
 * wave, pink noise, white noise). SetDev fills the device picker from CSysMess.ProjectDt unless a
 * caller set DevRow first, and Initi then builds one InputSource selector per key of the device's
 * InputModeList and loads the generator ranges and values. Every edit is copied into the DevMess
 * object in DevRow["mess"] and sent with FrameBuild.BuildFrame. Slider value changes only restart
 * the timer tm, and tm_Elapsed sends a single frame when it fires; mouse-up, power and up/down
 * clicks send at once with true as the last argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmInputMode : Win8Base
    {
        public FrmInputMode()
        {
            InitializeComponent();
        }

        #region 成员变量
        /// <summary>
        /// Guid strings of the listed rows, kept in the same order as RowList and as the picker
        /// items.
        /// </summary>
        List<string> KeyList = new List<string>();
        /// <summary>
        /// Rows behind the picker items; SelectedIndex of myComboBox1 indexes this list directly.
        /// </summary>
        List<DataRow> RowList = new List<DataRow>();
        /// <summary>
        /// When a caller sets this before the form loads, SetDev hides the device picker and the
        /// form edits only this row; otherwise it is chosen in the picker. Every handler reads its
        /// DevMess from DevRow["mess"].
        /// </summary>
        public DataRow DevRow
        {
            get;
            set;
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// Raised after each input-mode change, with the InputSource as sender. Being static,
        /// handlers attach to the class rather than to one form instance.
        /// </summary>
        public static event EventHandler InputModeChanged = null;
        #endregion

        #region 界面事件
        /// <summary>
        /// SetDev has to run before Initi, because Initi returns with an empty panel while DevRow
        /// is still null.
        /// </summary>
        private void FrmInputMode_Load(object sender, EventArgs e)
        {
            SetDev();
            Initi();
            // AutoReset is true, but tm_Elapsed disables the timer first, so each time a handler
            // enables it at most one frame is sent.
            this.tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            this.tm.AutoReset = true;
            // Matches the drop-down width to the combo's width on screen.
            this.myComboBox1.ItemWidth = this.myComboBox1.Width;
        }

        /// <summary>
        /// 切换设备组合框选择改变时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myComboBox1_SelectIdChanged(object sender, EventArgs e)
        {
            // Valid because SetDev adds to RowList and to the picker items in the same order.
            int index = this.myComboBox1.SelectedIndex;
            DevRow = RowList[index];
            // SetDev may have disabled both panels when no device was selected at load.
            this.pnl.Enabled = this.pnl_Noise.Enabled = true;
            Initi();
        }

        /// <summary>
        /// 主界面显示
        /// </summary>
        private void SetDev()
        {
            // The picker is built only when no device was passed in.
            if (DevRow == null)
            {
                KeyList.Clear();
                RowList.Clear();
                int index = -1;
                List<string> StrItems = new List<string>();

                for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
                {
                    DataRow curRow = CSysMess.ProjectDt.Rows[i];
                    DevMess curDev = curRow["mess"] as DevMess;
                    // Only rows whose "read" column is "T" are listed; other rows get no item.
                    if (curRow["read"] != DBNull.Value && curRow["read"].ToString() == "T")
                    {
                        string curKey = curRow["guid"].ToString();
                        // Taking the count before the add gives the item's position; for example,
                        // if the current device is the third listed row, index becomes 2.
                        if (CSysMess.CurDevRow != null && curKey == CSysMess.CurDevRow["guid"].ToString()) index = StrItems.Count;
                        KeyList.Add(curKey);
                        RowList.Add(curRow);

                        // Uses "unit" as the display name unless "factoryname" is DBNull, null or
                        // empty, giving items like "<xh> devname - name".
                        string Name = curRow["unit"].ToString();
                        if (!(curRow["factoryname"] is DBNull)
                        && curRow["factoryname"] != null
                        && curRow["factoryname"].ToString() != "")
                            Name = curRow["factoryname"].ToString();
                        string strName = "<" + curRow["xh"] + "> " +
                                        curRow["devname"] + " - " +
                                        Name;
                        StrItems.Add(strName);
                    }
                }
                if(StrItems.Count!=0)	
                {
                    this.myComboBox1.Items=StrItems.ToArray();
                    // If the current device was not among the listed rows, index stays -1, DevRow
                    // stays null and both panels are disabled until the user picks one.
                    this.myComboBox1.SelectedIndex = index;
                    if (index != -1) DevRow = RowList[index];
                    this.pnl.Enabled = this.pnl_Noise.Enabled = DevRow != null;
                }else
                {
                    this.pnl.Enabled = this.pnl_Noise.Enabled = false;
                }
            }
            else
            {
                // Shrinks the form by the picker row's height so the hidden row leaves no gap.
                this.Height -= this.myPanel1.Height;
                this.myPanel1.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Initi()
        {
            // Clearing first keeps repeated calls from stacking selectors when the device changes.
            this.pnl.Controls.Clear();
            if (DevRow == null) return;
            DevMess curDev = DevRow["mess"] as DevMess;
            // h is the height of one selector row and h2 the gap between rows. CurTop centres the
            // stack: with a panel height of 349 and three keys, (349 - 2*25 - 3*59) / 2 = 61,
            // giving tops of 61, 145 and 229.
            int h = 59;
            int h2 = 25;
            int row_CurPos = 0;
            int CurTop = (this.pnl.Height
                 - (curDev.InputModeList.Keys.Count - 1) * h2
                 - (curDev.InputModeList.Keys.Count) * h) / 2;
            DataTable MessagDt = DevRow["defdt"] as DataTable;
            // The first IN_MODE row's "fixedval" holds two '|'-separated parts: comma-separated
            // source names, then their values, paired by position.
            DataRow[] Rows = MessagDt.Select("module='IN_MODE'");
            string[] Items=Rows[0]["fixedval"].ToString().Split('|');
            string[] InputNames = Items[0].Split(',');
            string[] InputVal = Items[1].Split(',');

            Dictionary<string, uint> SourceL = new Dictionary<string, uint>();
            Dictionary<string, uint> SourceR = new Dictionary<string, uint>();
            // SPDIF goes into neither list, and Dante only into SourceL.
            for (uint i = 0; i < InputNames.Length; i++)
            {
                if (InputNames[i] != "SPDIF")
                {
                    SourceL.Add(InputNames[i], Convert.ToUInt32(InputVal[i]));
                    if(InputNames[i] != "Dante")
                    SourceR.Add(InputNames[i], Convert.ToUInt32(InputVal[i]));
                }
            }
            foreach (string curKey in curDev.InputModeList.Keys)
            {
                InputSource ctl = new InputSource();
                ctl.Name = curKey;
                // A key joins input ids with '-'; each id is mapped to its display name through
                // curDev.InputNames.
                string[] InputList = curKey.Split('-');
                string[] names = new string[InputList.Length];
                for (int i = 0; i < InputList.Length; i++)
                {
                    names[i] = curDev.InputNames[InputList[i]];
                }
                ctl.InputList = names;
                // Keys containing IN0 or IN2 (in any case) get SourceL; all other keys get
                // SourceR.
                if(curKey.ToUpper().Contains("IN0")||curKey.ToUpper().Contains("IN2"))
                   ctl.SourceList = SourceL;
                else
                   ctl.SourceList =SourceR;
                // Set before SelectChanged is subscribed below, so loading the stored mode does
                // not reach ips_SelectChanged.
                ctl.SelectValue = curDev.InputModeList[curKey].InputMode.Mode;
                ctl.Top = CurTop + row_CurPos * h + row_CurPos * h2;
                ctl.Left = (this.pnl.Width - ctl.Width) / 2;
                ctl.SelectChanged += new EventHandler(ips_SelectChanged);
                this.pnl.Controls.Add(ctl);
                row_CurPos++;
            }
            // Gain and frequency ranges come from the device's defdt rows and are parsed with
            // CSysMess.dbCultureInfo; after that the stored generator state is copied into each
            // control.
            foreach (Control ctl in this.pnl_Noise.Controls)
            {
                if (ctl is MyNoiseControl)
                {
                    MyNoiseControl curCtl = ctl as MyNoiseControl;
                    if (curCtl.Name == "PINK_NOISE")
                    {
                        DataRow[] drw = MessagDt.Select("module='PINK_NOISE' and parmname='Gain'");
                        curCtl.GainMaxValue = float.Parse(drw[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                        curCtl.GainMinValue = float.Parse(drw[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                        curCtl.OnOff = curDev.DevPinkNoise.PinkNoise.OnOff;
                        curCtl.GainValue = curDev.DevPinkNoise.PinkNoise.Gain;
                    }
                    else if (curCtl.Name == "WHITE_NOISE")
                    {
                        DataRow[] drw = MessagDt.Select("module='WHITE_NOISE' and parmname='Gain'");
                        curCtl.GainMaxValue = float.Parse(drw[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                        curCtl.GainMinValue = float.Parse(drw[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                        curCtl.OnOff = curDev.DevWhiteNoise.WhiteNoise.OnOff;
                        curCtl.GainValue = curDev.DevWhiteNoise.WhiteNoise.Gain;
                    }
                }
                else if (ctl is MySineNoise)
                {
                    MySineNoise curCtl = ctl as MySineNoise;
                    DataRow[] drw = MessagDt.Select("module='SINE_WAVE' and parmname='Freq'");
                    DataRow[] drw2 = MessagDt.Select("module='SINE_WAVE' and parmname='Gain'");
                    curCtl.FreqMaxValue = float.Parse(drw[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                    curCtl.FreqMinValue = float.Parse(drw[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                    curCtl.GainMaxValue = float.Parse(drw2[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                    curCtl.GainMinValue = float.Parse(drw2[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                    curCtl.FreqValue = curDev.DevSineWave.SineWave.Freq;
                    curCtl.GainValue = curDev.DevSineWave.SineWave.Gain;
                    curCtl.OnOff = curDev.DevSineWave.SineWave.OnOff;
                }
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Marks the dialog as cancelled before closing, so a ShowDialog caller receives
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 输入模式选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ips_SelectChanged(object sender, EventArgs e)
        {
            // The control's Name is the input-mode key that Initi gave it, so it indexes
            // InputModeList and lists the affected input ids.
            InputSource curInput = sender as InputSource;
            if (DevRow == null) return;
            DevMess curDev = DevRow["mess"] as DevMess;
            // For a non-zero mode, each input id in the key that has a PowerList entry gets Line =
            // 1 and Power = 0, and a frame is sent for it.
            if (curInput.SelectValue != 0)
            {

                string[] vals = curInput.Name.Split('-');
                for (int i = 0; i < vals.Length; i++)
                {
                    string key = vals[i];
                    if(curDev.PowerList != null&&curDev.PowerList.ContainsKey(key))
                    {
                        curDev.PowerList[key].PhantomPower.Line = 1;
                        curDev.PowerList[key].PhantomPower.Power = 0;
                        FrameBuild.BuildFrame(DevRow, curDev.PowerList[key], CFunIndex.F_Common, false);
                    }
                }
            }
            else
            {
                // Mode 0 switches all three generators off, in the device model and in the
                // controls, and sends one frame for each generator.
                curDev.DevPinkNoise.PinkNoise.OnOff = 0;
                curDev.DevWhiteNoise.WhiteNoise.OnOff = 0;
                curDev.DevSineWave.SineWave.OnOff = 0;
                this.SINE_WAVE.OnOff = 0;
                this.PINK_NOISE.OnOff = 0;
                this.WHITE_NOISE.OnOff = 0;
                FrameBuild.BuildFrame(DevRow, curDev.DevSineWave, CFunIndex.F_Common, false);
                FrameBuild.BuildFrame(DevRow, curDev.DevPinkNoise, CFunIndex.F_Common, false);
                FrameBuild.BuildFrame(DevRow, curDev.DevWhiteNoise, CFunIndex.F_Common, false);
            }
            // The new mode is stored and sent only after the frames above, then subscribers are
            // told.
            curDev.InputModeList[curInput.Name].InputMode.Mode = curInput.SelectValue;
            FrameBuild.BuildFrame(DevRow, curDev.InputModeList[curInput.Name], CFunIndex.F_Common, false);
            if (InputModeChanged != null)
            {
                InputModeChanged(sender, e);
            }
        }

        #region 噪声发射器事件
        /// <summary>
        /// Copies on/off, frequency and gain from the control and sends at once. Convert.ToUInt32
        /// rounds the float frequency to the nearest whole number, so 1000.6 becomes 1001.
        /// </summary>
        private void SINE_WAVE_BarMouseUp(object sender, MouseEventArgs e)
        {
            DevMess curDev = DevRow["mess"] as DevMess;
            curDev.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            curDev.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            curDev.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(DevRow, curDev.DevSineWave, CFunIndex.F_Common, true);
        }

        /// <summary>
        /// Same copy-and-send as on mouse-up, run when the sine generator is switched on or off.
        /// </summary>
        private void SINE_WAVE_PowerChanged(object sender, EventArgs e)
        {
            DevMess curDev = DevRow["mess"] as DevMess;
            curDev.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            curDev.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            curDev.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(DevRow, curDev.DevSineWave, CFunIndex.F_Common, true);
            
        }

        /// <summary>
        /// Same copy-and-send, run for the up/down buttons.
        /// </summary>
        private void SINE_WAVE_UpDowClick(object sender, EventArgs e)
        {
            DevMess curDev = DevRow["mess"] as DevMess;
            curDev.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            curDev.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            curDev.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(DevRow, curDev.DevSineWave, CFunIndex.F_Common, true);
        }

        /// <summary>
        /// Only updates the model and restarts the timer; tm_Elapsed sends the frame once the timer
        /// fires, so a dragged slider is not sent on every step.
        /// </summary>
        private void SINE_WAVE_ValueChanged(object sender, EventArgs e)
        {
            DevMess curDev=DevRow["mess"] as DevMess;
            curDev.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            curDev.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            curDev.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue; 
            tm.Channel = "SINE_WAVE";
            tm.Enabled = true;
        }

        /// <summary>
        /// Shared by the pink and white noise controls, told apart by the Name set in the designer.
        /// </summary>
        private void nc_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyNoiseControl curCtl = sender as MyNoiseControl;
            DevMess curDev = DevRow["mess"] as DevMess;
           if (curCtl.Name == "PINK_NOISE")
            {
                curDev.DevPinkNoise.PinkNoise.OnOff = curCtl.OnOff;
                curDev.DevPinkNoise.PinkNoise.Gain = curCtl.GainValue;
                FrameBuild.BuildFrame(DevRow, curDev.DevPinkNoise, CFunIndex.F_Common, true);
            }
            else if (curCtl.Name == "WHITE_NOISE")
            {
                curDev.DevWhiteNoise.WhiteNoise.OnOff = curCtl.OnOff;
                curDev.DevWhiteNoise.WhiteNoise.Gain = curCtl.GainValue;
                FrameBuild.BuildFrame(DevRow, curDev.DevWhiteNoise, CFunIndex.F_Common, true);
            }
        }

        /// <summary>
        /// Sends the new on/off state; gain in the model keeps its last stored value.
        /// </summary>
        private void nc_PowerChanged(object sender, EventArgs e)
        {
            MyNoiseControl curCtl = sender as MyNoiseControl;
            DevMess curDev = DevRow["mess"] as DevMess;
            if (curCtl.Name == "PINK_NOISE")
            {
                curDev.DevPinkNoise.PinkNoise.OnOff = curCtl.OnOff;
                FrameBuild.BuildFrame(DevRow, curDev.DevPinkNoise, CFunIndex.F_Common, true);
            }
            else if (curCtl.Name == "WHITE_NOISE")
            {
                curDev.DevWhiteNoise.WhiteNoise.OnOff = curCtl.OnOff;
                FrameBuild.BuildFrame(DevRow, curDev.DevWhiteNoise, CFunIndex.F_Common, true);
            }
        }
        
        /// <summary>
        /// Up/down clicks copy on/off and gain and send at once, like mouse-up.
        /// </summary>
        private void nc_UpDowClick(object sender, EventArgs e)
        {
            MyNoiseControl curCtl = sender as MyNoiseControl;
            DevMess curDev = DevRow["mess"] as DevMess;
            if (curCtl.Name == "PINK_NOISE")
            {
                curDev.DevPinkNoise.PinkNoise.OnOff = curCtl.OnOff;
                curDev.DevPinkNoise.PinkNoise.Gain = curCtl.GainValue;
                FrameBuild.BuildFrame(DevRow, curDev.DevPinkNoise, CFunIndex.F_Common, true);
            }
            else if (curCtl.Name == "WHITE_NOISE")
            {
                curDev.DevWhiteNoise.WhiteNoise.OnOff = curCtl.OnOff;
                curDev.DevWhiteNoise.WhiteNoise.Gain = curCtl.GainValue;
                FrameBuild.BuildFrame(DevRow, curDev.DevWhiteNoise, CFunIndex.F_Common, true);
            }
        }
        
        /// <summary>
        /// Same deferred pattern as SINE_WAVE_ValueChanged: the model is updated now and tm.Channel
        /// records which generator to send when the timer fires.
        /// </summary>
        private void nc_ValueChanged(object sender, EventArgs e)
        {
            MyNoiseControl curCtl = sender as MyNoiseControl;
            DevMess curDev = DevRow["mess"] as DevMess;
            if (curCtl.Name == "PINK_NOISE")
            {
                curDev.DevPinkNoise.PinkNoise.OnOff = curCtl.OnOff;
                curDev.DevPinkNoise.PinkNoise.Gain = curCtl.GainValue;
            }
            else if (curCtl.Name == "WHITE_NOISE")
            {
                curDev.DevWhiteNoise.WhiteNoise.OnOff = curCtl.OnOff;
                curDev.DevWhiteNoise.WhiteNoise.Gain = curCtl.GainValue;
            }
            tm.Channel = curCtl.Name;
            tm.Enabled = true;
        }

        /// <summary>
        /// Disabling the timer first stops AutoReset from repeating the send; tm.Channel selects
        /// which generator's frame goes out, sent with false unlike the direct handlers.
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.tm.Enabled = false;
            DevMess curDev = DevRow["mess"] as DevMess;
            if(tm.Channel=="SINE_WAVE")
            {
                 FrameBuild.BuildFrame(DevRow, curDev.DevSineWave, CFunIndex.F_Common, false);
            }
            else if(tm.Channel=="PINK_NOISE")
            {
                 FrameBuild.BuildFrame(DevRow, curDev.DevPinkNoise, CFunIndex.F_Common, false);
            }
            else if(tm.Channel=="WHITE_NOISE")
            {
                 FrameBuild.BuildFrame(DevRow, curDev.DevWhiteNoise, CFunIndex.F_Common, false);
            }
        }
        #endregion

    }
}
