/*
 * Sets up the editor for one output channel of a DSP device. It covers PEQ bands, high and low
 * pass filters, gain, delay and the channel buttons. Its shared state is _dr, whose "mess" column
 * holds the device's DevMess and whose "defdt" column holds a DataTable of parameter limits, and
 * _chn, the key used to index the DevMess per-channel dictionaries. The Initi methods read ranges,
 * steps and list items from defdt into the controls, and the Refresh methods copy current values
 * from DevMess into the controls and the Eq curve display. The constructor wires timers and the
 * static DataReceive events, and Load wires the channel buttons.
 */
using AppControl;
using DevOperate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace AppClient
{
    public partial class Frm003 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Number of PEQ bands for the channel, kept equal to Eq.PeqCount by the DevRow setter and
        /// by InitiEqControl.
        /// </summary>
        private int _showNum = 0;
        /// <summary>
        /// Gain limits copied from the defdt row for module GAIN, parameter Gain, by InitiGain.
        /// </summary>
        private float gainMaxValue;
        private float gainMinValue;

        /// <summary>
        /// Filter frequency limits copied by InitiEqControl from the HPF and LPF Fc rows of defdt.
        /// </summary>
        private float HPFMaxValue;
        private float HPFMinValue;
        private float LPFMaxValue;
        private float LPFMinValue;
        /// <summary>
        /// Starts at 0 until InitiDelay overwrites it with the Delay Time row's minvalue.
        /// </summary>
        private float delayMinValue = 0;
        private float delayMaxValue;
        private float ClipThrdMaxValue;
        private float ClipThrdMinValue;
        private uint ClipReleaseMaxValue;
        private uint ClipReleaseMinValue;
        private float ClipRatioMaxValue;
        private float ClipRatioMinValue;
        private uint ClipHoldMaxValue;
        private uint ClipHoldMinValue;
        private uint ClipKneeMaxValue;
        private uint ClipKneeMinValue;
        private float CompThrdMaxValue;
        private float CompThrdMinValue;
        private uint CompAttackMaxValue;
        private uint CompAttackMinValue;
        private uint CompReleaseMaxValue;
        private uint CompReleaseMinValue;
        private float CompRatioMaxValue;
        private float CompRatioMinValue;
        private uint CompHoldMaxValue;
        private uint CompHoldMinValue;
        private uint CompKneeMaxValue;
        private uint CompKneeMinValue;

        private MyBaseButton btn_Vb;
        private MyBaseButton btn_Bp;
        private MyBaseButton btn_Rs;
        private MyBaseButton btn_Parm;
        private MyImageButton btn_Vb1;
        private MyImageButton btn_Bp1;
        private MyImageButton btn_Rs1;
        private MyImageButton btn_Parm1;
        private MyPanel myPanel1;
        private MyPanel pnl;
        private MyPanel pnl_hl;
        private MyPanel myPanel2;
        private MyPanel myPanel3;
        private MyPanel myPanel4;
        public MyContextMenuStrip CMenu;
        private ToolStripMenuItem cm_CopyOutFilters;
        private ToolStripMenuItem cm_PasteOutFilters;
        private MyTimer tmEq;
        private MyTimer tmHlp;
        private ToolStripMenuItem cm_ShowPhase;
        private ToolStripMenuItem cm_FiltersPreset;
        private MyEqualizer Eq;
        private MyPanel myPanel5;
        private MyOutputLevel level;
        private MyLable myLable12;
        private MyPanel pnl_chn;
        private MyBaseButton Out7;
        private MyBaseButton Out6;
        private MyBaseButton Out5;
        private MyBaseButton Out4;
        private MyBaseButton Out3;
        private MyBaseButton Out2;
        private MyBaseButton Out1;
        private MyBaseButton Out0;
        private MyLable myLable11;
        private MyLable lbl_Delay;
        private MyNiceTextBar tb_Gain;
        private System.Windows.Forms.Panel panel1;
        private MyPanel myPanel6;
        private MyLable lbl_limter;
        private MyDrcControl tb_Comp;
        private MyDrcControl tb_Clip;
        private MyLable lbl_cliper;
        private MyLable myLable8;
        private MyLable myLable6;
        private MyLable myLable2;
        private MyLable myLable14;
        private MyLable myLable15;
        private MyLable myLable16;
        private MyLable myLable17;
        private MyLable myLable9;
        private MyLable myLable3;
        private MyLable myLable4;
        private MyLable myLable5;
        private MyLable myLable7;
        private MyLable myLable18;
        private MyLine Line1;
        private MyLine Line2;
        private DelayControl delay;
        private MyTimer VuTm;
        private MyTimer tmGain;
        private MyTimer tm_Limter;
        private MyContextMenuStrip LianTiao;
        private ToolStripMenuItem Link;
        private ToolStripMenuItem DelLink;
        private ToolStripMenuItem DelLinkAll;
        private MyHighLowTextBar LPF;
        private MyHighLowTextBar HPF;
        private System.ComponentModel.IContainer components = null;

        #region 自定义属性
        /// <summary>
        /// Backing row for DevRow; every Initi method reads both its "mess" and "defdt" columns, so
        /// it must be set before InitiForm runs.
        /// </summary>
        DataRow _dr = null;
        [Description("设备关联的数据行")]
        public DataRow DevRow 
        {
            get { return _dr; }
            set 
            { 
                // A null row is stored but skips the band count update below.
                _dr = value;
                if (_dr == null) return;
                DevMess dm = _dr["mess"] as DevMess;
                // Band count comes from the PEQ array of the current _chn, so this depends on
                // Channel already holding the right key.
                this.Eq.PeqCount = dm.PeqList[_chn].Length;
                _showNum = Eq.PeqCount;
            }
        }

        Color _labelBackColor = Color.LightGray;
        [Description("非联调状态下标题栏的背景颜色")]
        public Color LabelBackColor
        {
            get { return _labelBackColor; }
            set { _labelBackColor = value; }
        }

        Color _linkBackColor = Color.Red;
        [Description("联调状态下标题栏的背景颜色")]
        public Color LinkBackColor
        {
            get { return _linkBackColor; }
            set { _linkBackColor = value; }
        }

        Color _labelForeColor = Color.FromArgb(126, 126, 126);
        [Description("非联调状态下标题栏的文字颜色")]
        public Color LabelForeColor
        {
            get { return _labelForeColor; }
            set { _labelForeColor = value; }
        }

        Color _linkForeColor = Color.White;
        [Description("联调状态下标题栏的文字颜色")]
        public Color LinkForeColor
        {
            get { return _linkForeColor; }
            set { _linkForeColor = value; }
        }

        string _devNames = "";
        [Description("由guid组成的设备名称")]
        public string DevNames
        {
            get { return _devNames; }
            set
            {
                _devNames = value;
                // These four buttons are shown only while no device names are set; any non-empty
                // string hides all four.
                this.btn_Vb.Visible = this.btn_Vb1.Visible = this.btn_Parm.Visible = this.btn_Parm1.Visible = (_devNames == "");
            }
        }

        string _outNetPara = "";
        [Description("输出组网联调参数")]
        public string OutNetPara
        {
            get { return _outNetPara; }
            set { _outNetPara = value; }
        }

        DataRow[] _deviceRows = null;
        [Description("设备信息行数据")]
        public DataRow[] DeviceRows
        {
            get { return _deviceRows; }
            set { _deviceRows = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        bool _bindThrd = true;
        [Description("压缩器启控电平是否绑定压限器启控电平")]
        public bool BindThrd
        {
            get { return _bindThrd; }
            set { _bindThrd = value; }
        }

        string _chnName = "OUT 1";       
        string _eqvalueChange = "";
        string _hlpvalueChange = "";
        string _limterChange = "";

        string dcName = "";
        /// <summary>
        /// Curve colours indexed by the channel number parsed in the Channel setter; the array
        /// holds 13 entries, indices 0 to 12.
        /// </summary>
        Color[] colorlist = new Color[]{Color.FromArgb(255, 0, 0), Color.FromArgb(192, 0, 192), Color.FromArgb(232, 164, 36), Color.FromArgb(128, 77, 77), 
        Color.FromArgb(103, 165, 216), Color.FromArgb(75, 220, 209), Color.FromArgb(185, 244, 45), Color.FromArgb(233, 238, 238), 
        Color.FromArgb(193, 227, 247), Color.FromArgb(145, 230, 232), Color.FromArgb(255, 192, 255), Color.FromArgb(185, 244, 45), Color.FromArgb(238, 106, 167)};
        string _chn = "Out0";
        public string Channel
        {
            set
            {
                // Stored and handed to both timers before the null check, so a null or empty name
                // still reaches the timers.
                _chn = value;

                this.tmEq.Channel = _chn;
                this.tmHlp.Channel = _chn;
                if (_chn != null && _chn != "")
                {
                    // Strips the "In" or "Out" prefix to get the index: "Out3" gives 3 and
                    // colorlist[3], while "Out15" gives 15, which is past the array, so
                    // colorlist[0] is used. A name with any other text left after stripping makes
                    // int.Parse throw FormatException.
                    int c = int.Parse(_chn.Replace("In", "").Replace("Out", ""));
                    if (colorlist.Length > c)
                    {
                        this.Eq.MainCurveColor = colorlist[c];
                    }
                    else
                    {
                        this.Eq.MainCurveColor = colorlist[0];
                    }

                    // With no row yet, only the colour changes; phase and point visibility are
                    // applied later by InitiEqControl.
                    if(_dr == null) return;
                    DevMess dm = _dr["mess"] as DevMess;
                    this.Eq.ShowPhase = dm.ShowPhaseList[_chn];
                    this.Eq.AllVisible = dm.VisiblePointList[_chn];
                }
            }
            get { return _chn; }
        }
        #endregion

        uint lastFc = 20;

        bool _isRead = false;

        /// <summary>
        /// Pool of EqControls taken from pnl so that InitiEqControl can reuse them before creating
        /// new ones.
        /// </summary>
        Queue<EqControl> eqQueue = new Queue<EqControl>();
        public event Action MuteChanged = null;

        #region 按钮颜色
        string curChanName = "";
        Color mChnBtnColor = Color.FromArgb(193, 193, 193);
        Color mCurChnBtnColor = Color.FromArgb(193, 193, 193);
        Color mChnTxtColor = SystemColors.ControlText;
        Color mCurChnTxtColor = Color.Red;
        #endregion

        /// <summary>
        /// Subscribes to the static DataReceive events, which keep a reference to this form for as
        /// long as the handlers stay attached. All five timers are set to AutoReset, so each fires
        /// repeatedly once enabled.
        /// </summary>
        public Frm003()
        {
            InitializeComponent();
            // Hands CMenu to the base class as the form's context menu.
            this.FormContextMenu = CMenu;
            SetLinkLanguage();

            this.tmEq.Elapsed += new ElapsedEventHandler(tmEq_Elapsed);
            this.tmHlp.Elapsed += new ElapsedEventHandler(tmHlp_Elapsed);
            this.VuTm.Elapsed += new ElapsedEventHandler(VuTm_Elapsed);

            DataReceive.DspVuEvents += DspVuRefresh;
            this.tmGain.Elapsed += new ElapsedEventHandler(tmGain_Elapsed);
            this.tm_Limter.Elapsed += new ElapsedEventHandler(tm_Limter_Elapsed);

            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);

            this.tb_Clip.VisibleChanged += new EventHandler(MyDrcControl_VisibleChanged);
            this.tb_Comp.VisibleChanged += new EventHandler(MyDrcControl_VisibleChanged);
            this.tm_Limter.AutoReset = true;
            this.tmGain.AutoReset = true;
            this.VuTm.AutoReset = true;
            this.tmEq.AutoReset = true;
            this.tmHlp.AutoReset = true;

            SetColor();
        }

        /// <summary>
        /// Re-initialises a dynamics control each time it becomes visible; hiding it does nothing.
        /// </summary>
        void MyDrcControl_VisibleChanged(object sender, EventArgs e)
        {
            if (((MyDrcControl)sender).Visible) ((MyDrcControl)sender).Initi();
        }

        private void Frm003_Load(object sender, EventArgs e)
        {
            // Every child of pnl_chn is cast to MyBaseButton, so any other control type there
            // makes this loop throw InvalidCastException.
            foreach (MyBaseButton btn in this.pnl_chn.Controls)
            {
                btn.Click += Out_Click;
                btn.MouseEnter += btn_MouseEnter;
                btn.ContextMenuStrip = this.LianTiao;
            }
            // The VU timer starts only once the form has loaded, not in the constructor.
            this.VuTm.Enabled = true;
            LoadChanLink();
            LoadNetLinkColor();
            this.ReadVu = true;
            SetLanguage();
        }
        #region 初始化
        /// <summary>
        /// Rebuilds the PEQ band editors for dm.OutPeqCount bands, reusing the controls already in
        /// pnl where it can. With 10 existing controls and 8 bands, 8 are reused and 2 are removed
        /// at the end. With 12 bands, all 10 are reused and 2 new ones are created. Requires _dr to
        /// be set with both the "mess" and "defdt" columns.
        /// </summary>
        public void InitiEqControl()
        //用于载入某个通道后初始化Eq控件
        {
            DevMess dm = _dr["mess"] as DevMess;

            DataTable dt = _dr["defdt"] as DataTable;

            this.Eq.CurrEqIndex = 0;
            this.Eq.PeqCount = dm.OutPeqCount;
            _showNum = Eq.PeqCount;

            for (int j = 0; j < this.pnl.Controls.Count; j++)
            {
                // Every current child of pnl is queued, in collection order.
                eqQueue.Enqueue(this.pnl.Controls[j] as EqControl);
            }
            bool b = true;
            for (int i = 0; i < dm.OutPeqCount; i++)
            {
                EqControl ctrl = null;
                if (eqQueue.Count > 0)
                {
                    ctrl = eqQueue.Dequeue();
                }
                else
                {
                    // Only newly created controls get handlers here, so reused controls are not
                    // subscribed a second time.
                    ctrl = new EqControl();
                    ctrl.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    ctrl.ShowUpDown = true;
                    ctrl.TBoxWidth = 80;
                    ctrl.Coefficient = 0.82F;
                    ctrl.ValueChanged += new EventHandler(eqc_ValueChanged);
                    ctrl.Click += new EventHandler(eqc_Click);
                }

                string str = AppCommon.GetText("C0029");
                ctrl.SetLableText(str);

                ctrl.Name = "eqc_" + (i + 1);
                ctrl.EqIndex = i;


                // The finer or coarser step choice depends only on whether the channel has exactly
                // 10 bands.
                if (dm.OutPeqCount == 10)
                {
                    ctrl.HLSLVStep = EqControl.SLVStep.Tow;
                }
                else
                {
                    ctrl.HLSLVStep = EqControl.SLVStep.One;
                }

                // The same three rows are queried on every pass; each query must match at least
                // one row, or dr[0] throws IndexOutOfRangeException.
                DataRow[] dr = dt.Select("module='PEQ' and chntype='Out' and parmname='Gain' ");
                ctrl.GainIncrement = float.Parse(dr[0]["step"].ToString(), CSysMess.dbCultureInfo);
                dr = dt.Select("module='PEQ' and chntype='Out' and parmname='Q' ");
                ctrl.QIncrement = float.Parse(dr[0]["step"].ToString(), CSysMess.dbCultureInfo);
                dr = dt.Select("module='PEQ' and chntype='Out' and parmname='Type' ");
                string[] val = dr[0]["fixedval"].ToString().Split(',');
                ctrl.TypeItems = val;
                // Places bands in two columns 28 pixels apart: band index 5 gives row 2 and, being
                // odd, sits under Line2 at y = 56.
                int row = i / 2;

                if (i % 2 == 0)
                {
                    ctrl.Location = new Point(this.Line1.Left, row * 28);
                }
                else
                {
                    ctrl.Location = new Point(this.Line2.Left, row * 28);
                }

                ctrl.Text = (i + 1) + ".";

                this.pnl.Controls.Add(ctrl);
                if (i == 0)
                {
                    // The first band starts as the active one.
                    ctrl.Activity = true;
                }

                // Reads the bypass state the control already holds, before any RefreshPeq, so a
                // reused control still reports its previous value here.
                if(ctrl.ByPassValue == 0)
                {
                    b= false;
                }
                // Lets the UI repaint during the loop, which also lets other queued events run
                // before it finishes.
                Application.DoEvents();
            }
            
            // Controls left in the pool after the loop are not needed for this band count and are
            // removed from the panel.
            while (0 < eqQueue.Count)
            {
                EqControl ec = eqQueue.Dequeue();
                this.pnl.Controls.Remove(ec);
            }

            if (_chn != null && _chn != "")
            {
                this.Eq.ShowPhase = dm.ShowPhaseList[_chn];
                this.Eq.AllVisible = dm.VisiblePointList[_chn];
            }

            // True only when no control reported ByPassValue 0; with zero bands, b stays true.
            this.Eq.AllByPass = b;

            //滤波器
            DataRow[] dret = dt.Select("module='HPF' and chntype='Out' and parmname='Fc'");
            HPFMaxValue = float.Parse(dret[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            HPFMinValue = float.Parse(dret[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            this.HPF.MaxValue = float.Parse( dret[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo );
            this.HPF.MinValue = float.Parse(dret[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            this.HPF.SmallChange = float.Parse(dret[0]["step"].ToString(), CSysMess.dbCultureInfo);

            DataRow[] drett = dt.Select("module='HPF' and chntype='Out' and parmname='Type'");
            // The Type fixedval holds "names|values", each part separated by commas. Part 0 gives
            // the slope labels and part 1 is converted to the matching byte codes.
            string[] slp = drett[0]["fixedval"].ToString().Split('|');

            this.HPF.SlopeItems = slp[0].Split(',');
            byte[] a = CCommon.ArrStringToArrByte(slp[1].Split(','), true);

            this.HPF.SlopeValues = a;

            DataRow[] dretl = dt.Select("module='LPF' and chntype='Out' and parmname='Fc'");
            LPFMaxValue = float.Parse(dretl[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            LPFMinValue = float.Parse(dretl[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            this.LPF.MaxValue = float.Parse(dretl[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            this.LPF.MinValue = float.Parse(dretl[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            // The LPF step is read from dret, the HPF Fc row, while its limits come from dretl.
            this.LPF.SmallChange = float.Parse(dret[0]["step"].ToString(), CSysMess.dbCultureInfo);

            // The LPF reuses the slope labels and byte codes parsed from the HPF Type row.
            this.LPF.SlopeItems = slp[0].Split(',');
            this.LPF.SlopeValues = a;
        }

        /// <summary>
        /// Copies the stored values of band eqc.EqIndex for the current channel into the band
        /// editor and into the Eq curve through SetEq, then reapplies the colours.
        /// </summary>
        public void RefreshPeq(EqControl eqc, DevMess dm)
        {
            eqc.FreqValue = (float)dm.PeqList[_chn][eqc.EqIndex].Peq.Fc;
            eqc.GainValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Gain;
            eqc.ByPassValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass;
            eqc.QValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Q;
            eqc.TypeValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Type;
            this.Eq.SetEq(eqc.EqIndex, dm.PeqList[_chn][eqc.EqIndex].Peq.Type, (float)dm.PeqList[_chn][eqc.EqIndex].Peq.Fc, dm.PeqList[_chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_chn][eqc.EqIndex].Peq.Q, dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass);
            SetColor();
        }

        /// <summary>
        /// Loads the HPF and then the LPF for the current channel into their bars and into the Eq
        /// curve. In each half, SlopeId is set before SlopeValue is read for SetHlp, so the curve
        /// gets the slope that matches the stored type.
        /// </summary>
        public void RefreshHLPF(DevMess dm)
        {
            this.HPF.BypassValue = dm.HpfList[_chn].Hlpf.Bypass;
            this.HPF.FcValue = (float)dm.HpfList[_chn].Hlpf.Fc;
            this.HPF.SlopeId = dm.HpfList[_chn].Hlpf.Type;
            this.Eq.SetHlp(0, "H", (float)dm.HpfList[_chn].Hlpf.Fc, this.HPF.SlopeValue, dm.HpfList[_chn].Hlpf.Bypass);

            this.LPF.BypassValue = dm.LpfList[_chn].Hlpf.Bypass;
            this.LPF.FcValue = (float)dm.LpfList[_chn].Hlpf.Fc;
            this.LPF.SlopeId = dm.LpfList[_chn].Hlpf.Type;
            this.Eq.SetHlp(0, "L", (float)dm.LpfList[_chn].Hlpf.Fc, this.LPF.SlopeValue, dm.LpfList[_chn].Hlpf.Bypass);
        }

        /// <summary>
        /// Runs the PEQ, gain, delay and limiter set-up in that order, with DoEvents between steps.
        /// It then shows only those channel buttons whose names are keys in dm.OutputNames.
        /// </summary>
        public void InitiForm()
        {
            this.InitiEqControl();

            this.InitiGain();
            Application.DoEvents();
            this.InitiDelay();
            Application.DoEvents();
            this.InitiLimiter();
            Application.DoEvents();
            DevMess dm = _dr["mess"] as DevMess;
            foreach (Control p in this.pnl_chn.Controls)
            {
                p.Visible = dm.OutputNames.ContainsKey(p.Name);
                // Every channel button gets the same ChnBtnColor here, whether or not it is the
                // current channel.
                Color cr = this.ChnBtnColor;
                ((MyBaseButton)p).BaseColor = cr;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets the gain bar's range and step from the GAIN row of defdt and sizes the level meter
        /// to the same range.
        /// </summary>
        void InitiGain()
        {
            //增益
            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;

            string _exp = "module='GAIN' and chntype='Out'";
            DataRow[] dr = dt.Select(_exp + " and parmname='Gain'");
            gainMaxValue = float.Parse(dr[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            gainMinValue = float.Parse(dr[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.MaxValue = float.Parse(dr[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.MinValue = float.Parse(dr[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.SmallChange = float.Parse(dr[0]["step"].ToString(), CSysMess.dbCultureInfo);
            // Tick spacing is fixed here rather than read from defdt.
            tb_Gain.TickFrequency = 15;
            tb_Gain.TickStep = 3;

            string gan = AppCommon.GetText("C0031");
            tb_Gain.SetLableText(gan);
            // The level meter is shown only when the channel has an entry in DspVuList. It is
            // given the gain bar's range and a starting value of -500.
            if (dm.DspVuList.ContainsKey(_chn))
            {
                this.level.MaxValue = tb_Gain.MaxValue;
                this.level.MinValue = tb_Gain.MinValue;
                this.level.Value = -500f;
                this.level.Visible = true;
            }
            else
            {
                this.level.Visible = false;
            }
        }

        /// <summary>
        /// Sets the delay control's step, limits and Fs from the Delay Time row of defdt, with Fs
        /// parsed from that row's fixedval as a float. It also keeps the limits in delayMinValue
        /// and delayMaxValue.
        /// </summary>
        void InitiDelay()
        {
            DataTable dt = _dr["defdt"] as DataTable;

            string _exp = "module='Delay' and chntype='Out' and parmname='Time'";
            DataRow[] dr = dt.Select(_exp);
            delay.StepValue = float.Parse(dr[0]["step"].ToString(), CSysMess.dbCultureInfo);
            delayMinValue = float.Parse(dr[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            delayMaxValue = float.Parse(dr[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            delay.MinValue = float.Parse(dr[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            delay.MaxValue = float.Parse(dr[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            delay.Fs = float.Parse(dr[0]["fixedval"].ToString(), CSysMess.dbCultureInfo);
        }
        #endregion
    }
}
