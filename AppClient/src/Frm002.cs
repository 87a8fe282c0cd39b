/*
 * Edits one input channel of a device: its PEQ bands, HPF/LPF, gain, delay, noise gate and input
 * power/mode. All device state comes from DevRow, whose "mess" column holds a DevMess, "defdt"
 * holds a DataTable of parameter definitions (module, chntype and parmname, with
 * min/max/step/fixedval), and "eqshownum" holds a List<int>. The Channel setter routes the
 * selected channel to the timers and the equalizer display, and the channel buttons change it
 * through In_Click. InitiForm needs DevRow set first; it builds the per-band EqControl rows,
 * reusing ones already in pnl, then gain, delay, noise and the channel buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppClient.Properties;
using AppHelper;

namespace AppClient
{
	#region 声明
	/// <summary>
	/// 界面002,单个输入通道均衡器控件 
	/// </summary>
	public partial class Frm002 : FormBase, IForm, ILangForm
	{
		#region 参数范围

		/// <summary>
		/// Lower and upper limits for the gain, HPF/LPF, delay and noise-gate parameters; the noise
		/// timing and knee limits are uint, the others float.
		/// </summary>
		private float gainMaxValue;
		private float gainMinValue;
		private float HPFMaxValue;
		private float HPFMinValue;
		private float LPFMaxValue;
		private float LPFMinValue;
		private float delayMinValue;
		private float delayMaxValue;
		private uint NoiseAttackMaxValue;
		private uint NoiseAttackMinValue;
		private float NoiseThrdMaxValue;
		private float NoiseThrdMinValue;
		private uint NoiseReleaseMaxValue;
		private uint NoiseReleaseMinValue;
		private float NoiseRatioMaxValue;
		private float NoiseRatioMinValue;
		private uint NoiseHoldMaxValue;
		private uint NoiseHoldMinValue;
		private uint NoiseKneeMaxValue;
		private uint NoiseKneeMinValue;

		#endregion

		#region 控件

		private System.ComponentModel.IContainer components = null;
		private MyImageButton btn_Vb1;
		private MyImageButton btn_Bp1;
		private MyImageButton btn_Rs1;
		private MyImageButton btn_Parm1;
		private MyBaseButton btn_Vb;
		private MyBaseButton btn_Bp;
		private MyBaseButton btn_Rs;
		private MyBaseButton btn_Parm;
		private MyLine Line1;
		private MyLine Line2;
		private MyPanel myPanel1;
		private MyTextBox txt_PeqCount;
		private MyLable lbl_PeqCount;
		private MyContextMenuStrip cnt_Count;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private MyPanel myPanel2;
		private MyPanel myPanel3;
		private MyPanel myPanel4;
		public MyContextMenuStrip CMenu;
		private ToolStripMenuItem cm_CopyInFilters;
		private ToolStripMenuItem cm_PasteInFilters;
		private MyTimer tmEq;
		private ToolStripMenuItem cm_ShowPhase;
		private ToolStripMenuItem cm_FiltersPreset;
		private MyEqualizer Eq;
		private MyTimer tmHlp;
		private MyLable myLable2;
		private MyLable myLable3;
		private MyLable myLable4;
		private MyLable myLable5;
		private MyLable myLable7;
		private MyLable myLable9;
		private MyPanel myPanel5;
		private MyNiceTextBar tb_Gain;
		private MyPanel myPanel6;
		private MyLable lbl_Delay;
		private MyPanel pnl;
		private System.Windows.Forms.Panel panel1;
		private MyLable myLable8;
		private MyLable myLable10;
		private MyLable myLable11;
		private MyLable myLable12;
		private MyPanel pnl_chn;
		private MyBaseButton In1;
		private MyBaseButton In0;
		private MyBaseButton In7;
		private MyBaseButton In6;
		private MyBaseButton In5;
		private MyBaseButton In4;
		private MyBaseButton In3;
		private MyBaseButton In2;
		private MyOutputLevel level;
		private MyDrcControl tb_Niose;
		private MyLable myLable6;
		private MyLable myLable13;
		private MyLable myLable14;
		private MyLable myLable15;
		private MyLable myLable16;
		private MyLable myLable17;
		private DelayControl delay;
		private MyTimer VuTm;
		private MyTimer tmGain;
		private MyTimer tmNg;
		private MyContextMenuStrip LianTiao;
		private ToolStripMenuItem Link;
		private ToolStripMenuItem DelLink;
		private ToolStripMenuItem DelLinkAll;
		private InputPower InputPower;
		private MyPanel pnl_hl;
		private MyHighLowTextBar LPF;
		private MyHighLowTextBar HPF;

		#endregion

		#region property

		/// <summary>
		/// 设备关联的数据行 
		/// </summary>
		private DataRow _dr = null;

		/// <summary>
		/// 当前编辑控件的设备数据行,用来与设备建立连接 
		/// </summary>
		[Description("设备关联的数据行")]
		public new DataRow DevRow
		{
			get { return _dr; }
			set
			{
				_dr = value;
			}
		}

		private string _devNames = "";
		/// <summary>
		/// 当前设备名称 
		/// </summary>
		[Description("由guid组成的设备名称")]
		public new string DevNames
		{
			get { return _devNames; }
			set
			{
				_devNames = value;
				// The Vb and Parm buttons, both image and base variants, are shown only when the
				// name is exactly ""; any other value, null included, hides all four.
				btn_Vb.Visible = btn_Vb1.Visible = btn_Parm.Visible = btn_Parm1.Visible = (_devNames == "");
			}
		}

		/// <summary>
		/// 非联调状态下标题栏的背景颜色 
		/// </summary>
		private Color _labelBackColor = Color.LightGray;
		[Description("非联调状态下标题栏的背景颜色")]
		public new Color LabelBackColor
		{
			get { return _labelBackColor; }
			set
			{
				_labelBackColor = value;
			}
		}

		/// <summary>
		/// 联调状态下标题栏的背景颜色 
		/// </summary>
		private Color _linkBackColor = Color.Red;
		[Description("联调状态下标题栏的背景颜色")]
		public new Color LinkBackColor
		{
			get { return _linkBackColor; }
			set
			{
				_linkBackColor = value;
			}
		}

		/// <summary>
		/// 非联调状态下标题栏的文字颜色 
		/// </summary>
		private Color _labelForeColor = Color.FromArgb(126, 126, 126);
		[Description("非联调状态下标题栏的文字颜色")]
		public new Color LabelForeColor
		{
			get { return _labelForeColor; }
			set
			{
				_labelForeColor = value;
			}
		}

		/// <summary>
		/// 联调状态下标题栏的文字颜色 
		/// </summary>
		private Color _linkForeColor = Color.White;
		[Description("联调状态下标题栏的文字颜色")]
		public new Color LinkForeColor
		{
			get { return _linkForeColor; }
			set
			{
				_linkForeColor = value;
			}
		}

		/// <summary>
		/// 组网联调参数 
		/// </summary>
		private string _inNetPara = "";
		[Description("输入组网联调参数")]
        public new string InNetPara
        {
            get { return _inNetPara; }
            set { _inNetPara = value; }
        }

		/// <summary>
		/// 设备信息行数据 
		/// </summary>
		private DataRow[] _deviceRows = null;
		[Description("设备信息行数据")]
        public new DataRow[] DeviceRows
        {
            get { return _deviceRows; }
            set { _deviceRows = value; }
        }

		/// <summary>
		/// 当前通道 
		/// </summary>
		public string Channel
		{
			get { return _chn; }
			set
			{
				// The channel is pushed to the HPF/LPF and EQ timers before the null check, so
				// they follow the selection even when no device row is bound.
				_chn = value;
				tmHlp.Channel = _chn;
				tmEq.Channel = _chn;
				// With no device row, only the channel name and the timers change and the display
				// stays as it was.
				if (_dr == null) return;
				DevMess dm = _dr["mess"] as DevMess;
				// The band count is the length of this channel's PEQ array in DevMess.
				Eq.PeqCount = dm.PeqList[_chn].Length;
				// Below 15 bands the count label and textbox are hidden; nothing here shows them
				// again when the count is 15 or more.
				if (Eq.PeqCount < 15)
				{
					lbl_PeqCount.Visible = false;
					txt_PeqCount.Visible = false;
				}
				List<int> showNums = (List<int>)_dr["eqshownum"];
				// The index is the channel name with "In" removed, e.g. "In3" gives 3, which
				// selects showNums[3].
				_showNum = showNums[int.Parse(_chn.Replace("In", ""))];
				Eq.ShowNum = _showNum;
				if (_chn != null && _chn != "")
				{
					// Both prefixes are stripped, so "Out2" also gives 2.
					int index = int.Parse(_chn.Replace("In", "").Replace("Out", ""));
					// colorlist has 13 entries, so indexes 0 to 12 get their own colour and any
					// higher index falls back to entry 0.
					if (colorlist.Length > index)
					{
						Eq.MainCurveColor = colorlist[index];
					}
					else
					{
						Eq.MainCurveColor = colorlist[0];
					}
					Eq.ShowPhase = dm.ShowPhaseList[_chn];
					Eq.AllVisible = dm.VisiblePointList[_chn];
				}
			}
		}

		private string  _chnName = "IN A" ;//当前是输入还是输出 

		/// <summary>
		/// EQ值添加到队列 
		/// </summary>
		private string _eqvalueChange = "";

		/// <summary>
		/// NG值添加到队列 
		/// </summary>
		private string _ngvalueChange = "";

		/// <summary>
		/// 当前通道名称 
		/// </summary>
		private string _chn = "In0";

		/// <summary>
		/// 各通道EQ曲线的颜色 
		/// </summary>
		private Color[] colorlist = new Color[]
		{
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(192, 0, 192),
			Color.FromArgb(232, 164, 36),
			Color.FromArgb(128, 77, 77),
			Color.FromArgb(103, 165, 216),
			Color.FromArgb(75, 220, 209),
			Color.FromArgb(185, 244, 45),
			Color.FromArgb(233, 238, 238),
			Color.FromArgb(193, 227, 247),
			Color.FromArgb(145, 230, 232),
			Color.FromArgb(255, 192, 255),
			Color.FromArgb(185, 244, 45),
			Color.FromArgb(238, 106, 167)
		};

		/// <summary>
		/// 显示的EQ数量 
		/// </summary>
		private int _showNum = 31;

		/// <summary>
		/// 可复用的EQ控件 
		/// </summary>
		private Queue<EqControl> eqQueue = new Queue<EqControl>();

		private string _hlpvalueChange = "";
		private string curChanName = "";
		private Color mChnBtnColor = Color.FromArgb(193, 193, 193);
		private Color mCurChnBtnColor = Color.FromArgb(193, 193, 193);
		private Color mChnTxtColor = SystemColors.ControlText;
		private Color mCurChnTxtColor = Color.Red;
		#endregion

		#region 控件属性

		/// <summary>
		/// 静音改变 
		/// </summary>
		public new event Action MuteChanged = null;

		/// <summary>
		/// 当前是否为读 
		/// </summary>
		private bool _isRead = false;
		#endregion

		#region 构造函数

		public Frm002()
		{
			// Builds the designer controls; it must run first because every following line uses
			// them.
			InitializeComponent();
			this.FormContextMenu = CMenu;
			SetLinkLanguage();

			/*注册菜单单击事件 */
			foreach (var item in cnt_Count.Items)
			{
				((ToolStripMenuItem)item).Click += new EventHandler(ts_Click);
			}

			SetColor();

			/*HPF LPF计时器 */
			tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
			/*EQ计时器 */
			tmEq.Elapsed += new System.Timers.ElapsedEventHandler(tmEq_Elapsed);
			/*读取VU：启动定时器 */
			VuTm.Elapsed += new System.Timers.ElapsedEventHandler(VuTm_Elapsed);
			/*绑定VU的回调 */
			DataReceive.DspVuEvents += new DataReceive.VuEvents(DspVuRefresh);
			/*Gain计时器 */
			tmGain.Elapsed += new System.Timers.ElapsedEventHandler(tmGain_Elapsed);
			/*Ng计时器 */
			tmNg.Elapsed += new System.Timers.ElapsedEventHandler(tm_Ng_Elapsed);
			/*绑定获取模式ACK的回调 */
			DataReceive.RecAckEvents += new DataReceive.AckEvents(this.ReadForAck);

			/*修正通道不可用时没有刷新界面的问题 */
			this.tb_Niose.VisibleChanged += new EventHandler(MyDrcControl_VisibleChanged);

            // With AutoReset set, each timer keeps firing at its interval until it is disabled
            // rather than firing once.
            tmNg.AutoReset = true;
            tmGain.AutoReset = true;
            tmHlp.AutoReset = true;
            tmEq.AutoReset = true;

            InputPower.ValueChanged += new EventHandler(InputPower_ValueChanged);

			// FrmInputMode.InputModeChanged is static, so the handler is removed on disposal to
			// stop a disposed form from still being called.
			this.Disposed += new EventHandler(Frm002_Disposed);
			FrmInputMode.InputModeChanged += new EventHandler(FrmInputMode_InputModeChanged);
		}

		void Frm002_Disposed(object sender, EventArgs e)
		{
			FrmInputMode.InputModeChanged -= new EventHandler(FrmInputMode_InputModeChanged);
		}
		/// <summary>
		/// Builds a mode-code-to-name table from the IN_MODE definition row, finds the DevMess
		/// input-mode entry for the current channel, and uses that entry's mode to set the text,
		/// image, colour and visibility of the InputPower mode badge.
		/// </summary>
		void FrmInputMode_InputModeChanged(object sender, EventArgs e)
		{
			DevMess dm = _dr["mess"] as DevMess;
			DataTable dt = _dr["defdt"] as DataTable;
			var dr = dt.Select("module='IN_MODE'");
			Hashtable ht = new Hashtable();
			Dictionary<string, InControl> ds = new Dictionary<string, InControl>();
			if (dr.Length > 0)
			{
				// fixedval holds "names|codes"; for example "A,B|3,4" gives {3:"A", 4:"B"}.
				string[] vals = dr[0]["fixedval"].ToString().Split('|');
				string[] names = vals[0].Split(',');
				string[] values = vals[1].Split(',');
				for (int i = 0; i < names.Length; i++)
				{
					// When there are fewer codes than names, the extra names get i+1 as their
					// code. A repeated code throws, because Hashtable.Add rejects duplicate keys.
					if (values.Length > i)
						ht.Add(Convert.ToUInt32(values[i]), names[i]);
					else
						ht.Add(Convert.ToUInt32(i + 1), names[i]);
				}
			}
			if (ht.Count > 0)
			{
				// Keys are channel names joined by '-'; splitting before Contains matches whole
				// names, so "In1" does not match inside "In10".
				var modes = dm.InputModeList.Where(d => d.Key.Split('-').Contains(_chn));
				// A channel with no mode entry gets the badge hidden and disabled.
				if (modes.Count() == 0)
				{
					InputPower.InputModeEnabled = false;
					InputPower.InputModeVisible = false;
				}
				else
				{
					// Mode 5 shows an image and no text on a blue badge, mode 0 hides the badge,
					// and any other mode shows its name from the table on a green badge.
					uint mode = modes.First().Value.InputMode.Mode;
					InputPower.InputModeText = mode == 5 ? "" : ht[mode].ToString();
					InputPower.InputModeImage = mode == 5 ? Resources.Dante3 : null;
					InputPower.InputModeVisible = mode != 0;
					InputPower.InputModeColor = mode == 0 ? Color.White : mode == 5 ? Color.FromArgb(255, 0, 161, 233) : Color.FromArgb(255, 114, 235, 188);
					InputPower.InputModeEnabled = true;
					// Any non-zero mode also forces InputPower.Line to 1 and Power to 0.
					if (mode != 0)
					{
						InputPower.Line = 1;
						InputPower.Power = 0;
					}
				}

			}
			// The refresh runs in every case, even when no IN_MODE row exists.
			InputPower.RefeshForm();
		}

		void MyDrcControl_VisibleChanged(object sender, EventArgs e)
		{
			// Initi runs only when the control becomes visible, not when it is hidden.
			if (((MyDrcControl)sender).Visible) ((MyDrcControl)sender).Initi();
		}

		//UI界面加载 
		private void Frm002_Load(object sender, EventArgs e)
		{
			/*在窗体加载时注册其子按钮的单击事件避免设计时对不同的子按钮单独注册事件*/
			foreach (var c in pnl_chn.Controls)
			{
				((MyBaseButton)c).Click += new System.EventHandler(In_Click);

				((MyBaseButton)c).MouseEnter += new EventHandler(btn_MouseEnter);
				((MyBaseButton)c).ContextMenuStrip = LianTiao;
			}

			// Runs after the channel buttons are wired above, so the link state and network link
			// colours apply to buttons that already have handlers and menus.
			LoadChanLink();
			LoadNetLinkColor();

			/*读取VU：启动定时器 */
			VuTm.Enabled = true;
			// VU reading is turned on both through the timer and the ReadVu flag.
			ReadVu = true;

			SetLanguage();
		}

		/// <summary>
		/// 通道按钮的单击事件 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void In_Click(object sender, EventArgs e)
		{
			// A button's Name is the channel id (e.g. "In0"), which the Channel setter parses.
			MyBaseButton mb = sender as MyBaseButton;
			// Channel is set before RefreshForm so the refresh reads the new channel; InputPower
			// then gets the same channel before its own refresh.
			Channel = mb.Name;
			RefreshForm();
			InputPower._chn = Channel;
			InputPower.RefeshForm();
		}

		#region 初始化窗体

		/// <summary>
		/// 初始化EQ控件 
		/// </summary>
		public void InitiEqControl()
		{
			try
			{
				DevMess dm = _dr["mess"] as DevMess;
				DataTable dt = _dr["defdt"] as DataTable;

				// Every control already in pnl is queued for reuse, so calling this again doesn't
				// stack a second set of band rows.
				for (int i = 0; i < pnl.Controls.Count; i++)
				{
					EqControl eqc = pnl.Controls[i] as EqControl;
					eqQueue.Enqueue(eqc);
				}
				// The band count here comes from dm.InPeqCount, and _showNum is reset to it
				// instead of the "eqshownum" value used by the Channel setter.
				Eq.CurrEqIndex = 0;
				Eq.PeqCount = dm.InPeqCount;
				_showNum = Eq.PeqCount;
				for (int i = 0; i < dm.InPeqCount; i++)
				{
					EqControl eqc = null;
					// Reused controls are taken first. Only newly created ones get ValueChanged
					// and Click hooked here, and reused ones keep the handlers they already had.
					if (eqQueue.Count > 0) eqc = eqQueue.Dequeue();
					else
					{
						eqc = new EqControl();
						eqc.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
						eqc.ShowUpDown = true;
						eqc.TBoxWidth = 80;
						eqc.Coefficient = 0.82f;
						eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
						eqc.Click += new EventHandler(eqc_Click);
					}
					string str = AppCommon.GetText("C0029");
					eqc.SetLableText(str);
					eqc.Name = "eqc_" + (i + 1);
					eqc.EqIndex = i;
					if (dm.InPeqCount == 31)
					{
						eqc.HLSLVStep = EqControl.SLVStep.Tow;
					}
					else
					{
						eqc.HLSLVStep = EqControl.SLVStep.One;
					}
					//设置每个eq控件的增量 
					//增益增量 
					DataRow[] drs = dt.Select("module='PEQ' and chntype='In' and parmname='Gain' ");
					eqc.GainIncrement = float.Parse(drs[0]["step"].ToString(), CSysMess.dbCultureInfo);

					DataRow[] drs2 = dt.Select("module='PEQ' and chntype='In' and parmname='Q' ");
					eqc.QIncrement = float.Parse(drs2[0]["step"].ToString(), CSysMess.dbCultureInfo);

					DataRow[] drs3 = dt.Select("module='PEQ' and chntype='In' and parmname='Type' ");
					string[] types = drs3[0]["fixedval"].ToString().Split(',');
					eqc.TypeItems = types;

					// Bands are laid out in two columns, 28 px per row: even indexes at
					// Line1.Left, odd at Line2.Left. For example, i=5 gives j=2, odd, so it goes
					// at (Line2.Left, 56) and is labelled "6.".
					int j = i / 2;
					if (i % 2 == 0)
					{
						eqc.Location = new Point(Line1.Left, j * 28);
					}
					else
					{
						eqc.Location = new Point(Line2.Left, j * 28);
					}
					eqc.Text = (i + 1) + ".";
					pnl.Controls.Add(eqc);
					// Lets the UI process messages between adds while many bands are built.
					Application.DoEvents();
				}

				/*移除多余的控件 */
				while (0 < eqQueue.Count)
				{
					EqControl eqctrl = eqQueue.Dequeue();
					pnl.Controls.Remove(eqctrl);
				}

				if (_chn != null && _chn != "")
				{
					Eq.ShowPhase = dm.ShowPhaseList[_chn];
					Eq.AllVisible = dm.VisiblePointList[_chn];
				}

				/*HPF和LPF相应参数的初始化 */
				if (dm.HpfList.ContainsKey(_chn) && dm.LpfList.ContainsKey(_chn))
				{
					DataRow[] baseHpfRows = dt.Select("module='HPF' and chntype='In' and parmname='Fc'");
					HPF.MaxValue = float.Parse(baseHpfRows[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
					HPF.MinValue = float.Parse(baseHpfRows[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
					HPF.SmallChange = float.Parse(baseHpfRows[0]["step"].ToString(), CSysMess.dbCultureInfo);

					//坡度 
					DataRow[] rows1 = dt.Select("module='HPF' and chntype='In' and parmname='Type'");
					// The Type row's fixedval holds "labels|codes"; the labels fill the slope list
					// and the codes become the byte values sent for each slope.
					string[] Slopestrs = rows1[0]["fixedval"].ToString().Split('|');
					HPF.SlopeItems = Slopestrs[0].Split(',');
					byte[] bytes = CCommon.ArrStringToArrByte(Slopestrs[1].Split(','), true);
					HPF.SlopeValues = bytes;

					DataRow[] baseLpfRows = dt.Select("module='LPF' and chntype='In' and parmname='Fc'");
					LPF.MaxValue = float.Parse(baseLpfRows[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
					LPF.MinValue = float.Parse(baseLpfRows[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
					LPF.SmallChange = float.Parse(baseHpfRows[0]["step"].ToString(), CSysMess.dbCultureInfo);

					//坡度 
					DataRow[] rows2 = dt.Select("module='LPF' and chntype='In' and parmname='Type'");
					LPF.SlopeItems = Slopestrs[0].Split(',');
					LPF.SlopeValues = bytes;

				}
			}
			catch (Exception ex)
			{
				// Failures are logged and rethrown, so InitiForm stops before the gain, delay and
				// noise setup.
				AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
				throw ex;
			}
		}

		/// <summary>
		/// 更新界面的PEQ控制器 
		/// </summary>
		/// <param name="eqc"></param>
		/// <param name="dm"></param>
		private void RefreshPeq(EqControl eqc, DevMess dm)
		{
			// Reads the band at this control's EqIndex on the current channel, fills the row
			// control from it, then draws the same values on the curve through Eq.SetEq, with Fc
			// cast to float in both places.
			eqc.FreqValue = (float)dm.PeqList[_chn][eqc.EqIndex].Peq.Fc;
			eqc.GainValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Gain;
			eqc.ByPassValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass;
			eqc.QValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Q;
			eqc.TypeValue = dm.PeqList[_chn][eqc.EqIndex].Peq.Type;

			//设置滤波器的显示 
			Eq.SetEq(eqc.EqIndex, dm.PeqList[_chn][eqc.EqIndex].Peq.Type, (float)dm.PeqList[_chn][eqc.EqIndex].Peq.Fc, dm.PeqList[_chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_chn][eqc.EqIndex].Peq.Q, dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass);

			//根据参数改变背景色 
			SetColor();
		}

		/// <summary>
		/// 初始化窗体 
		/// </summary>
		public new void InitiForm()
		{
			// Order matters: the EQ rows are built first, then gain, delay and noise, with
			// DoEvents between the steps. DevRow must already be set.
			InitiEqControl();
			Application.DoEvents();

			//初始化Gain控件
			InitiGain();
			Application.DoEvents();

			//初始化Delay控件
			InitiDelay();
			Application.DoEvents();

			//初始化Noise控件
			InitiNoise();
			Application.DoEvents();

			//初始化通道按钮

			DevMess dm = _dr["mess"] as DevMess;

			foreach (System.Windows.Forms.Control c in pnl_chn.Controls)
			{
				// A channel button is visible only when DevMess.InputNames has its name, and every
				// button, visible or not, gets ChnBtnColor as its base colour.
				c.Visible = dm.InputNames.ContainsKey(c.Name);
				Color clr = ChnBtnColor;
				var mb = c as MyBaseButton;

				mb.BaseColor = clr;

				Application.DoEvents();
			}

			var dt = _dr["defdt"] as DataTable;
			var rows = dt.Select("module='InputPower' and chntype='In' and parmname='InputSrc'");
			// A missing row or a blank InputSrc fixedval gives InputPower a null list; otherwise
			// its comma-separated entries become the mic gain choices.
			if (rows.Length > 0 && rows[0]["fixedval"].ToString().Trim().Length > 0)
			{
				string microgain = rows[0]["fixedval"].ToString();
				string[] micgains = microgain.Split(',');
				InputPower.SetMicGainList(micgains);
			}
			else
				InputPower.SetMicGainList(null);
		}

		#endregion

		#endregion
	}
	#endregion
}
