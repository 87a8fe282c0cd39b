/*
 * Combines a track bar, a numeric up-down text box, a slope combo box and a bypass button into one
 * control that edits a single frequency value, FcValue, kept within MinValue..MaxValue. Every
 * change to the value or its limits goes through SyncRange, which maps the value onto track bar
 * positions and the text box. User input from the track bar, spin buttons, mouse wheel or typed
 * text comes back through the FcValue setter and raises ValueChanged. ChangeValue decides whether
 * Text and painting present the frequency or the combo's slope choice. While ReadOnly is set, the
 * handlers ignore input and forward no events. SetControlSize lays the children out and runs again
 * whenever size, visibility or button settings change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace AppControl
{
	/// <summary>
	/// 拉杆控件
	/// </summary>
	public class MyHighLowTextBar : UserControl, IText
	{
		public enum TickMode
		{
			/// <summary>
			/// 标准
			/// </summary>
			Standard,
			/// <summary>
			/// 精度
			/// </summary>
			Precision,
			AutoTicks,
		}

		/// <summary>
		/// 改变的类型
		/// </summary>
		public enum ChangeType
		{
			/// <summary>
			/// 频率发生改变，其它必然发生改变
			/// </summary>
			Fc,
			/// <summary>
			/// 坡度改变，其它可能发生改变
			/// </summary>
			Type,
			/// <summary>
			/// 坡度改变，其它可能发生改变
			/// </summary>
			Bypass,
			/// <summary>
			/// In this mode neither GetLableText nor OnPaint treat the value as a frequency, and
			/// SetLableText uses none of its pieces.
			/// </summary>
			步进,
		}

		#region ==========成员变量============	

		private float _maxValue;
		private float _minValue;
		/// <summary>
		/// Current frequency. The FcValue setter keeps it inside MinValue..MaxValue, while
		/// SetLableText writes it directly without that check.
		/// </summary>
		private float _fcValue;
		private TickStyle _tickStyle;
		private int _tickFrequency;
		private float _smallChange;
		private int _places;
		private bool _titleVisible;
		private int _tickLargeStep;
		private Color _textColor;
		private Color _textBackColor;
		private byte _bypassValue;
		private bool _showBypassButton;
		private TickMode _tickType;
		private Color _tickColor;
		/// <summary>
		/// One slope value per combo item, looked up by the combo's SelectedIndex in SlopeValue.
		/// </summary>
		private byte[] _slopeValues;
		private byte _slopeId;
		private int _textAndControlSpace;
		private RoundStyle _btnRoundStyle;
		private int _btnRadius;
		private Font _textFont;
		private bool _readonly;
		private string _controlIndex;
		private int _channelId;
		private string _channelName;
		private int _modAddr;
		private BorderStyle _borderStyle;
		private Color _btnColor;
		private bool _showTracBar;
		/// <summary>
		/// Chooses what Text returns and whether OnPaint manages the text box; btn_Bypass_Click_1
		/// switches it to Bypass.
		/// </summary>
		private ChangeType _changeValue;
		private Color _lineColor;
		private bool _activity;
		/// <summary>
		/// Set by OnLostFocus and cleared by the next OnPaint, which then moves the text box and
		/// combo out of view.
		/// </summary>
		private bool _lostfocus;
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public MyHighLowTextBar()
		{
			// The defaults below are set after the children exist and before SetControlSize, which
			// reads _showTracBar and _showBypassButton.
			InitializeComponent();
			_titleVisible = true;
			_showBypassButton = true;
			_showTracBar = true;
			_tickLargeStep = 100;
			_textAndControlSpace = 1;
			_btnRadius = 4;
			_textColor = Color.Black;
			_textBackColor = Color.White;
			_lineColor = Color.Orange;
			_textFont = new Font("Microsoft Sans Serif", 9F);
			SetControlSize();
		}


		#region ========属性==========
		/// <summary>
		/// 获取或设置与该控件关联的文本
		/// </summary>
		[Description("文本")]
		[Category("附加属性")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{

				// Text is not stored. Reading formats it from FcValue or the combo, and writing
				// parses it through SetLableText.
				return GetLableText();
			}
			set
			{
				SetLableText(value);
			}
		}

		/// <summary>
		/// 刻度样式
		/// </summary>
		[Description("刻度样式")]
		[Category("附加属性")]
		[DefaultValue(typeof(TickMode), "0")]
		public TickMode TickType
		{
			get
			{
				return _tickType;
			}
			set
			{
				_tickType = value;
			}
		}

		/// <summary>
		/// 显示文本区域的背景颜色
		/// </summary>
		[Category("附加属性")]
		[Description("文本背景颜色")]
		[DefaultValue(typeof(Color), "255,255,255")]
		public Color TextBackColor
		{
			get
			{
				return _textBackColor;
			}
			set
			{
				_textBackColor = value;
			}
		}

		/// <summary>
		/// 显示文本区域的文本颜色
		/// </summary>
		[Description("文本颜色")]
		[DefaultValue(typeof(Color), "0,0,0")]
		[Category("附加属性")]
		public Color TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				_textColor = value;
			}
		}
		/// <summary>  
		/// 标题字体
		/// </summary>  
		[Description("标题字体")]
		[DefaultValue(typeof(Font), "Microsoft Sans Serif, 9pt")]
		[Category("附加属性")]
		public Font TextFont
		{
			get
			{
				return _textFont;
			}
			set
			{
				_textFont = value;
			}
		}

		/// <summary>
		/// 单位
		/// </summary>
		[Category("附加属性")]
		[DefaultValue("")]
		[Description("单位")]
		public string Unit
		{
			get;
			set;
		}

		/// <summary>
		/// 只读
		/// </summary>
		[DefaultValue(false)]
		[Description("只读")]
		[Category("附加属性")]
		public bool ReadOnly
		{
			get
			{
				return _readonly;
			}
			set
			{
				_readonly = value;
				// _readonly gates every event handler; the text box is also made read-only so
				// typing stops too.
				upDowTxt.ReadOnly = value;
			}
		}

		/// <summary>
		/// 最大值
		/// </summary>
		[Description("频率最大值")]
		[Category("附加属性")]
		public float MaxValue
		{
			get
			{
				return _maxValue;
			}
			set
			{
				// Zero and negative limits are ignored without error.
				if (value > 0)
				{
					_maxValue = value;
					SyncRange();
				}
			}
		}

		/// <summary>
		/// 最小值
		/// </summary>
		[Description("频率最小值")]
		[Category("附加属性")]
		public float MinValue
		{
			get
			{
				return _minValue;
			}
			set
			{
				// Negative limits are ignored. A MinValue above MaxValue is accepted, but
				// SyncRange then leaves the text box range unchanged.
				if (value >= 0)
				{
					_minValue = value;
					SyncRange();
				}
			}
		}

		/// <summary>
		/// 频率值
		/// </summary>
		[Category("附加属性")]
		[Description("频率值")]
		public float FcValue
		{
			get
			{
				return _fcValue;
			}
			set
			{
				// Values outside the limits are dropped silently. With both limits at their
				// default 0 only 0 is accepted, so set MaxValue and MinValue before FcValue.
				if (value < MinValue || value > MaxValue)
				{
					return;
				}
				_fcValue = value;
				SyncRange();
			}
		}

		/// <summary>
		/// Gives the numeric box MinValue..MaxValue and the track bar one position per unit of
		/// that range (position 1 is MinValue, see tBar_Scroll), and shows FcValue in both.
		/// </summary>
		private void SyncRange()
		{
			// Returns while the child controls do not exist yet.
			if (tBar == null || upDowTxt == null)
				return;
			if (_maxValue >= _minValue)
			{
				upDowTxt.MaxValue = _maxValue;
				upDowTxt.MinValue = _minValue;
			}
			// Example: MinValue 20 and MaxValue 20000 give 19981 positions, and FcValue 1000 puts
			// the thumb at 1000 - 20 + 1 = 981. The limits are truncated to int first, and an
			// inverted range still yields one position.
			int positions = Math.Max(1, (int)_maxValue - (int)_minValue + 1);
			tBar.MinValue = (int)_minValue;
			tBar.SetRange(1, positions);
			// The thumb is clamped into 1..positions even when _fcValue lies outside the limits.
			tBar.Value = Math.Max(1, Math.Min(positions, (int)_fcValue - (int)_minValue + 1));
			upDowTxt.Value = _fcValue;
		}

		/// <summary>
		/// 坡度值
		/// </summary>
		[Description("坡度值")]
		[Category("附加属性")]
		public byte SlopeValue
		{
			get
			{
				try
				{
					// A missing array, no selection or an index past the array's end all end in
					// the catch and read as 0.
					return _slopeValues[cob_Slope.SelectedIndex];
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					// Writes into the slot of the current selection; if this throws, the layout
					// update is skipped and nothing changes.
					_slopeValues[cob_Slope.SelectedIndex] = value;
					SetControlSize();
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// 坡度Id
		/// </summary>
		[Description("坡度Id")]
		[Category("附加属性")]
		public byte SlopeId
		{
			get
			{
				// Without a slope array the id reads 0, whatever the combo shows.
				if (_slopeValues == null)
					return 0;
				return (byte)cob_Slope.SelectedIndex;
			}
			set
			{
				try
				{
					// If setting the index throws, the layout update is skipped.
					cob_Slope.SelectedIndex = value;
					SetControlSize();
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// 坡度值列表
		/// </summary>
		[Category("附加属性")]
		[Description("坡度值列表")]
		public byte[] SlopeValues
		{
			get
			{
				// A null or empty array is replaced on read by a single default entry of 6, which
				// is then kept.
				if (_slopeValues == null || _slopeValues.Count() == 0)
				{
					_slopeValues = new byte[1];
					_slopeValues[0] = 6;
				}
				return _slopeValues;
			}
			set
			{
				// Null becomes the one-entry default here, while an empty array is kept until the
				// getter replaces it.
				if (value == null)
				{
					value = new byte[1];
					value[0] = 6;
				}
				_slopeValues = value;
			}
		}

		/// <summary>
		/// 指示在TrackBar哪些位置显示刻度
		/// </summary>
		[Description("指示在TrackBar哪些位置显示刻度")]
		[Category("附加属性")]
		public TickStyle TickStyle
		{
			get
			{
				return _tickStyle;
			}
			set
			{
				_tickStyle = value;
			}
		}

		/// <summary>
		/// 指示在TrackBar刻度线间的位置数
		/// </summary>
		[Description("指示在TrackBar刻度线间的位置数")]
		[Category("附加属性")]
		public int TickFrequency
		{
			get
			{
				return _tickFrequency;
			}
			set
			{
				_tickFrequency = value;
			}
		}

		/// <summary>
		/// 滑块为响应键盘输入（箭头键）而移动的位置数
		/// </summary>
		[Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
		[Category("附加属性")]
		public float SmallChange
		{
			get
			{
				return _smallChange;
			}
			set
			{
				_smallChange = value;
			}
		}
		/// <summary>   
		/// 指定显示的小数位
		/// </summary> 
		[Description("指定显示的小数位")]
		[DefaultValue(0)]
		[Category("附加属性")]
		public virtual int Places
		{
			get
			{
				return _places;
			}
			set
			{
				// Negative places are stored as 0.
				if (value < 0)
					_places = 0;
				else _places = value;
			}
		}

		/// <summary>  
		/// 指示是否隐藏标题
		/// </summary>  
		[DefaultValue(true)]
		[Category("附加属性")]
		[Description("指示是否隐藏标题")]
		public bool TitleVisible
		{
			get
			{
				return _titleVisible;
			}
			set
			{
				_titleVisible = value;
			}
		}

		/// <summary>
		/// 表示该控件的身份标识
		/// </summary>
		[Description("表示该控件的身份标识")]
		[Category("附加属性")]
		public string ControlIndex
		{
			get
			{
				return _controlIndex;
			}
			set
			{
				_controlIndex = value;
			}
		}

		/// <summary>
		/// 通道序号
		/// </summary>
		[Description("通道序号")]
		[Category("附加属性")]
		public int ChannelId
		{
			get
			{
				return _channelId;
			}
			set
			{
				_channelId = value;
			}
		}

		/// <summary>
		/// 通道名称
		/// </summary>
		[Description("通道名称")]
		[Category("附加属性")]
		public string ChannelName
		{
			get
			{
				return _channelName;
			}
			set
			{
				_channelName = value;
			}
		}

		/// <summary>
		/// 模块地址
		/// </summary>
		[Description("模块地址")]
		[Category("附加属性")]
		public int ModAddr
		{
			get
			{
				return _modAddr;
			}
			set
			{
				_modAddr = value;
			}
		}

		/// <summary>
		/// 控件中的边框样式
		/// </summary>
		[Category("附加属性")]
		[Description("控件中的边框样式")]
		public BorderStyle BorderStyle
		{
			get
			{
				return _borderStyle;
			}
			set
			{
				_borderStyle = value;
				SetControlSize();
			}
		}

		/// <summary>
		/// Declared with new, so this setter runs only through a MyHighLowTextBar-typed reference;
		/// through a Control reference only the outer background changes.
		/// </summary>
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				pnl_Control.BackColor = value;
				tBar.BackColor = value;
				upDowTxt.BackColor = value;
				btn_Bypass.BackColor = value;
			}
		}



		/// <summary>
		/// 控件中的TrackBar
		/// </summary>
		[Description("控件中的TrackBar")]
		[Category("附加属性")]
		public MyTrackBar TkBar
		{
			get
			{
				return tBar;
			}
		}
		/// <summary>
		/// 控件中的MyUpDownText
		/// </summary>
		[Category("附加属性")]
		[Description("控件中的MyUpDownText")]
		public MyUpDownText UpDownText
		{
			get
			{
				return upDowTxt;
			}
		}
		/// <summary>
		/// 是否显示文本的上下微调按钮
		/// </summary>
		[Description("是否显示文本的上下微调按钮")]
		[Category("附加属性")]
		public bool ShowUpDown
		{
			get
			{
				// OnPaint can set the text box visible again in Fc and Bypass modes, so hiding it
				// may last only until the next paint there.
				return upDowTxt.Visible;
			}
			set
			{
				upDowTxt.Visible = value;
				SetControlSize();
			}
		}

		/// <summary>
		/// 原本的显示文本，显示指定值时用这个文本替换
		/// </summary>
		[Category("附加属性")]
		[DefaultValue("")]
		[Description("显示最小值时用来替换原文本的字符串")]
		public string MinValueText
		{
			get;
			set;
		}

		/// <summary>
		/// 最大格的刻度
		/// </summary>
		[Description("刻度最大格步进值")]
		[DefaultValue(100)]
		[Category("附加属性")]
		public int TickLargeStep
		{
			get
			{
				return _tickLargeStep;
			}
			set
			{
				_tickLargeStep = value;
			}
		}

		/// <summary>
		/// 显示时间的文本框右边的旁通按钮显示状态
		/// </summary>
		[DefaultValue(true)]
		[Description("是否显示旁通(BYPASS)按钮")]
		[Category("附加属性")]
		public bool ShowBypassButton
		{
			get
			{
				return _showBypassButton;
			}
			set
			{
				_showBypassButton = value;
				SetControlSize();
			}
		}

		/// <summary>
		/// 当前显示是否旁通模式
		/// </summary>
		[DefaultValue(typeof(byte), "0")]
		[Description("指示当前是否旁通模式")]
		[Category("附加属性")]
		public byte BypassValue
		{
			get
			{
				return _bypassValue;
			}
			set
			{
				_bypassValue = value;
			}
		}

		/// <summary>
		/// 旁通按钮宽
		/// </summary>
		[Description("旁通按钮宽度")]
		[Category("附加属性")]
		public int BtnWidth
		{
			get
			{
				return btn_Bypass.Width;
			}
			set
			{
				btn_Bypass.Width = value;
				SetControlSize();
			}
		}

		/// <summary>
		/// 频段列表
		/// </summary>
		[Description("频段类型")]
		[Category("附加属性")]
		public string[] SlopeItems
		{
			set
			{
				cob_Slope.Items = value;
			}
			get
			{
				// Items that are not strings are left out of the returned array.
				return cob_Slope.Items.OfType<string>().ToArray();
			}
		}

		/// <summary>
		/// 按钮背景色
		/// </summary>
		[Description("旁通按钮背景色")]
		[Category("附加属性")]
		[DefaultValue(typeof(Color), "253,255,255")]
		public Color ButtonColor
		{
			get
			{
				// Reads base.BackColor, which the setter also writes, so a later BackColor
				// assignment changes what this returns.
				return
					base.BackColor;
			}
			set
			{
				base.BackColor = value;
				btn_Bypass.BackColor = value;
				_btnColor = value;
				cob_Slope.BackColor = value;
				upDowTxt.BackColor = value;
				this.pnl_Control.BackColor = value;
			}
		}

		/// <summary>
		/// 是否显示TracBar
		/// </summary>
		[Description("指示是否显示TracBar")]
		[Category("附加属性")]
		[DefaultValue(true)]
		public bool ShowTracBar
		{
			get
			{
				return _showTracBar;
			}
			set
			{
				_showTracBar = value;
				SetControlSize();
			}
		}

		/// <summary>
		/// 改变的类型
		/// </summary>
		[Description("指示最后一次改变的是哪个值")]
		[Category("附加属性")]
		[DefaultValue(typeof(ChangeType), "0")]
		public ChangeType ChangeValue
		{
			get
			{
				return _changeValue;
			}
			set
			{
				_changeValue = value;
			}
		}

		/// <summary>
		/// 指示拉杆控件按钮是否显示图片样式
		/// </summary>
		[Description("指示拉杆控件按钮是否显示图片样式")]
		[Category("附加属性")]
		public bool ButtonImage
		{
			get
			{
				return tBar.BarButtonImage;
			}
			set
			{
				tBar.BarButtonImage = value;
			}
		}

		/// <summary>
		/// 线条颜色
		/// </summary>
		[Category("附加属性")]
		[Description("线条颜色")]
		[DefaultValue(typeof(Color), "Orange")]
		public Color LineColor
		{
			get
			{
				return _lineColor;
			}
			set
			{
				_lineColor = value;
			}
		}

		/// <summary>
		/// 按钮文本颜色
		/// </summary>
		[Description("按钮的字体颜色")]
		[Category("附加属性")]
		[DefaultValue(typeof(Color), "Black")]
		public Color ButtonFontColor
		{
			get
			{
				return btn_Bypass.ForeColor;
			}
			set
			{
				btn_Bypass.ForeColor = value;
			}
		}

		/// <summary>
		/// 按钮文本字体
		/// </summary>
		[Description("按钮的字体")]
		[Category("附加属性")]
		[DefaultValue(typeof(Color), "Black")]
		public Font ButtonFont
		{
			get
			{
				return btn_Bypass.Font;
			}
			set
			{
				btn_Bypass.Font = value;
			}
		}

		/// <summary>
		/// 指示拉杆控件按钮是否显示图片样式
		/// </summary>
		[Category("附加属性")]
		[Description("指示拉杆控件按钮是否显示图片样式")]
		public bool ShowBtnBorder
		{
			get
			{
				return btn_Bypass.BorderVisible;
			}
			set
			{
				btn_Bypass.BorderVisible = value;
			}
		}

		/// <summary>
		/// 标题与空间间隔高度
		/// </summary>
		[DefaultValue(typeof(int), "1")]
		[Category("附加属性")]
		[Description("标题与空间间隔高度")]
		public int TextAndControlSpace
		{
			get
			{
				return _textAndControlSpace;
			}
			set
			{
				// Negative spacing is stored as 0.
				if (value < 0)
					_textAndControlSpace = 0;
				else
					_textAndControlSpace = value;
				SetControlSize();
			}
		}


		/// <summary>
		/// 指示控件是否当前的活动控件
		/// </summary>
		[Category("附加属性")]
		[DefaultValue(false)]
		[Description("指示控件是否当前的活动控件")]
		public bool Activity
		{
			get
			{
				return this._activity;
			}
			set
			{
				if (_activity == value) return;
				_activity = value;
			}
		}


		#region 圆角样式

		/// <summary>
		/// 圆角路径样式
		/// </summary> 
		[DefaultValue(typeof(RoundStyle), "1")]
		[Description("圆角路径样式")]
		[Category("附加属性")]
		public RoundStyle BtnRoundStyle
		{
			get
			{
				return _btnRoundStyle;
			}
			set
			{
				_btnRoundStyle = value;
			}
		}
		/// <summary>
		/// 圆弧大小
		/// </summary>
		[Category("附加属性")]
		[Description("圆弧大小")]
		[DefaultValue(4)]
		public int BtnRadius
		{
			get
			{
				return _btnRadius;
			}
			set
			{
				_btnRadius = value;
				SetControlSize();
			}
		}

		#endregion

		#region 旁通显示颜色
		private Color _byPassColor;

		/// <summary>
		/// 旁通时显示的颜色
		/// </summary>
		[Description("旁通时显示的颜色")]
		[Category("附加属性")]
		public Color ByPassColor
		{
			get
			{
				return _byPassColor;
			}
			set
			{
				_byPassColor = value;
			}
		}

		#endregion

		#endregion


		#region ==========公共方法========
		/// <summary>
		/// 获取标题
		/// </summary>
		/// <returns></returns>
		public string GetLableText()
		{
			// In Fc and Bypass modes the title is the frequency followed by H, e.g. 1000 gives
			// "1000H"; otherwise it is the combo's text.
			if (ChangeValue == ChangeType.Fc || ChangeValue == ChangeType.Bypass)
				return string.Format("{0}H", FcValue);
			return string.Format("{0}", cob_Slope.Text);
		}

		/// <summary>
		/// 设置标题
		/// </summary>
		/// <param name="NameAndTexts"></param>
		public void SetLableText(string NameAndTexts)
		{
			// Null is treated as empty so Split can run; an empty input only clears the combo
			// list.
			string[] strs = (NameAndTexts ?? string.Empty).Split(',');
			if (string.IsNullOrEmpty(NameAndTexts) || strs.Length <= 0)
			{
				cob_Slope.Items = new string[0];
				return;
			}

			cob_Slope.Items = new string[0];

			// Each comma-separated piece is applied in turn, so the last piece that parses wins,
			// e.g. "100,200" in Fc mode leaves 200. Pieces that do not parse are skipped.
			foreach (string str in strs)
			{
				if (ChangeValue == ChangeType.Type)
				{
					try
					{
						cob_Slope.SelectedIndex = Convert.ToInt32(str);
					}
					catch
					{


					}
				}

				if (ChangeValue == ChangeType.Fc || ChangeValue == ChangeType.Bypass)
				{
					try
					{
						// Writes the field directly, bypassing the range check and SyncRange, so
						// the track bar position is not updated.
						_fcValue = Convert.ToSingle(str);
						upDowTxt.Value = FcValue;
					}
					catch
					{

					}
				}
			}
		}

		/// <summary>
		/// 设置控件的大小
		/// </summary>
		private void SetControlSize()
		{
			tBar.TitleVisible = false;
			// 40 pixels are kept free for the bypass button only when it is both visible and
			// enabled by ShowBypassButton.
			// Without the track bar (ShowTracBar false) the text box takes its place.
			tBar.Visible = _showTracBar;
			tBar.SizeWidth = _showTracBar ? Width - ((btn_Bypass.Visible && _showBypassButton) ? 40 : 0) : 0;
			tBar.Height = tBar.BarButtonImage ? 35 : 30;
			// Mod rounds an odd height up to even: 35 / 2 leaves .5, so 35 becomes 36, while 30
			// stays 30.
			tBar.Height = Mod(tBar.Height, 2) ? tBar.Height + 1 : tBar.Height;
			upDowTxt.Left = _showTracBar ? tBar.Width + 10 : 0;
			// Example with Width 420, the track bar shown and a visible 50-pixel bypass button: if
			// the bar ends up 380 wide, the text box starts at 390 and is 420 - 380 - 10 - 20 = 10
			// wide. Without the track bar it gets 420 - 60 = 360.
			upDowTxt.Width = _showTracBar ? Width - tBar.Width - 10 - (btn_Bypass.Visible && _showBypassButton ? (btn_Bypass.Width + 10 - 40) : 0)
				: Width - (btn_Bypass.Visible && _showBypassButton ? btn_Bypass.Width + 10 : 0);
			upDowTxt.Top = Height / 2 - upDowTxt.Height / 2;
			// The button sits against the panel's right edge and is centred vertically.
			btn_Bypass.Left = pnl_Control.Width - btn_Bypass.Width;
			btn_Bypass.Top = Height / 2 - btn_Bypass.Height / 2;
			// The combo shares the text box's slot; OnPaint decides which of the two is visible.
			cob_Slope.Left = upDowTxt.Left;
			cob_Slope.Width = upDowTxt.Width;
			cob_Slope.Top = upDowTxt.Top;

		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Every resize redoes the layout.
			SetControlSize();
		}
		#endregion


		#region ==========事件处理变量==========
		private int x_txtstar;

		#endregion

		#region 公共事件

		/// <summary>
		/// 单击该控件上的旁通按钮时触发
		/// </summary>
		[Category("附加属性")]
		[Description("旁通(BYPASS)按钮事件")]
		public event EventHandler BypassButtonClick;

		/// <summary>
		/// 旁通(BYPASS)按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Bypass_Click(object sender, EventArgs e)
		{
			// This handler runs before btn_Bypass_Click_1, which is subscribed second to the same
			// Click event.
			if (!_readonly)
			{
				if (BypassButtonClick != null)
					BypassButtonClick(sender, e);
			}
		}

		/// <summary>
		/// 控件的任何一个值改变时触发在
		/// </summary>
		[Description("控件的任何一个值改变时触发")]
		[Category("附加属性")]
		public event EventHandler ValueChanged;

		/// <summary>
		/// 控件的位置发生变化时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tBar_Scroll(object sender, EventArgs e)
		{
			if (!_readonly)
			{
				// Position p maps back to MinValue + p - 1, the inverse of SyncRange: with
				// MinValue 20, position 981 gives 1000.
				FcValue = tBar.MinValue + tBar.Value - 1;
				if (ValueChanged != null)
				{
					ValueChanged(this, e);
				}

			}
		}

		/// <summary>
		/// Text的上下选择按钮被点击时触发
		/// </summary>
		[Category("附加属性")]
		[Description("点击文本框右边的上下按钮时触发")]
		public event EventHandler UpDowClick;

		/// <summary>
		/// 文本框的按钮被点击了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void upDowTxt_Click(object sender, EventArgs e)
		{
			if (!_readonly)
			{
				// Each spin click moves the value by SmallChange in the direction UpValue reports,
				// e.g. 1000 with SmallChange 10 becomes 1010 on up. The setter drops any step that
				// would leave the limits.
				FcValue = (float)(upDowTxt.UpValue ? (FcValue + _smallChange) : (FcValue - _smallChange));
				if (FcValue < MinValue)
				{
					FcValue = MaxValue;
				}
				if (FcValue > MaxValue)
				{
					FcValue = MinValue;
				}
				upDowTxt.Value = FcValue;
				if (UpDowClick != null)
					UpDowClick(this, e);
				// Focus returns to the inner text box so keyboard entry can continue.
				upDowTxt.FocusTxt();
				upDowTxt.txt_value.Select();
			}
		}

		/// <summary>
		/// 文本框的值改变了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void upDowTxt_ValueChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// 在类型列表中选择另一个选项时触发该事件
		/// </summary>
		[Description("类型文本改变时触发")]
		[Category("附加属性")]
		public event EventHandler TypeValueChanged;

		private void cob_Slope_SelectIdChanged(object sender, EventArgs e)
		{
			if (!_readonly)
			{
				// The layout is redone, then the change is forwarded with the combo as sender.
				SetControlSize();
				if (TypeValueChanged != null)
					TypeValueChanged(sender, e);
			}
		}

		private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A key is marked handled, and so blocked, when PublicControl.IsNumber says it cannot
			// be part of a number.
			if (!PublicControl.IsNumber(e.KeyChar))
				e.Handled = true;
		}

		private void upDowTxt_LostFocus(object sender, EventArgs e)
		{
			if (!_readonly)
			{
				// Commits the typed value through the range-checked setter. An out-of-range entry
				// leaves FcValue as it was, yet ValueChanged is still raised.
				FcValue = upDowTxt.Value;
				upDowTxt.SetArea.SelectChar();
				if (ValueChanged != null)
				{
					ValueChanged(this, e);
				}
			}
		}

		private void cob_Slope_LostFocus(object sender, EventArgs e)
		{
			if (!_readonly)
			{
				if (ValueChanged != null)
				{
					ValueChanged(this, e);
				}
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			// Only records the loss; OnPaint acts on it.
			_lostfocus = true;
		}
		/// <summary>
		/// 当点击 TrackBar上的滑片并松开鼠标时发生
		/// </summary>
		[Category("附加属性")]
		[Description("点击TrackBar上的画片松开鼠标时触发")]
		public event MouseEventHandler BarMouseUp;


		private void tBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_readonly)
			{
				// Mouse up and move are forwarded with the track bar as sender, and suppressed
				// while read-only.
				if (BarMouseUp != null)
				{
					BarMouseUp(sender, e);
				}
			}
		}
		/// <summary>
		/// TrackBar上的滑片被滑动时发生
		/// </summary>
		[Category("附加属性")]
		[Description("在TrackBar的滑片上滑动鼠标时触发")]
		public event MouseEventHandler BarMouseMove;

		private void tBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (!_readonly)
			{
				if (BarMouseMove != null)
				{
					BarMouseMove(sender, e);
				}
			}
		}


		/// <summary>
		/// 鼠标滚轮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tBar_MouseWheel(object sender, MouseEventArgs e)
		{

			if (!_readonly)
			{
				// One wheel notch is a Delta of 120 and moves the value by SmallChange against the
				// wheel direction: FcValue 500, SmallChange 10 and Delta 120 give 490, and rolling
				// the other way gives 510.
				FcValue -= (Single)(e.Delta / 120.0) * SmallChange;


				if (FcValue > MaxValue)
				{
					FcValue = MaxValue;
				}
				if (FcValue < MinValue)
				{
					FcValue = MinValue;
				}

				((HandledMouseEventArgs)e).Handled = true;
				// The thumb is placed by the same mapping as SyncRange, e.g. MinValue 20 and
				// FcValue 490 give position 471.
				tBar.Value = (int)FcValue - (int)MinValue + 1;
				if (ValueChanged != null) ValueChanged(this, e);
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Only in Fc and Bypass modes does painting manage the text box and combo.
			if (_changeValue == ChangeType.Fc || _changeValue == ChangeType.Bypass)
			{
				if (e.ClipRectangle.IntersectsWith(Bounds))
				{
					if (_lostfocus)
					{
						// After focus left the control, both are moved to (1000, 1000), out of
						// view at the default 420 x 72 size. The flag is cleared, so the following
						// paint puts them back.
						cob_Slope.Location = upDowTxt.Location = new Point(1000, 1000);
						_lostfocus = false;
					}
					else
					{
						// The place SetControlSize gives the text box.
						cob_Slope.Location = upDowTxt.Location = new Point(_showTracBar ? tBar.Width + 10 : 0, Height / 2 - upDowTxt.Height / 2);
					}


					// The frequency text box is shown and the slope combo hidden, whichever
					// location was chosen.
					upDowTxt.Visible = true;
					cob_Slope.Visible = false;

				}


			}
		}
		#endregion

		#region ==========公共方法==============
		/// <summary>
		/// 判断相除的余数是否过半
		/// </summary>
		private bool Mod(int a, int b)
		{
			if (a == 0 || b == 0)
				return false;

			// True when a / b has a fractional part of at least one half: Mod(35, 2) gives 17.5 -
			// 17 = 0.5, times 10 is 5, so true; Mod(30, 2) gives 0. A zero b returns false before
			// dividing.
			return (a * 1.0 / b * 1.0 - a / b) * 10 >= 5;
		}


		/// <summary>
		/// 刷新控件
		/// </summary>
		public override void Refresh()
		{
			// Layout is redone before the repaint.
			SetControlSize();
			base.Refresh();
		}

		/// <summary>
		/// 取色
		/// </summary>
		/// <param name="colorBase">基准颜色</param>
		/// <param name="a"></param>
		/// <param name="r"></param>
		/// <param name="g"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		internal static Color GetColor(Color colorBase, int a, int r, int g, int b)
		{
			// Offsets are added per channel and capped at 255, e.g. base (255, 100, 100, 100) with
			// (0, 200, 10, -20) gives (255, 255, 110, 80). Results below 0 are not raised, and
			// Color.FromArgb throws ArgumentException for them.
			int A = colorBase.A + a, R = colorBase.R + r, G = colorBase.G + g, B = colorBase.B + b;
			A = A > 255 ? 255 : A; R = R > 255 ? 255 : R; G = G > 255 ? 255 : G; B = B > 255 ? 255 : B;
			return Color.FromArgb(A, R, G, B);
		}
		#endregion

		private void pnl_Control_Click(object sender, EventArgs e)
		{
			// Clicks on bare panel space send focus to the text box.
			upDowTxt.Focus();
		}

		/// <summary>
		/// 旁通按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Bypass_Click_1(object sender, EventArgs e)
		{
			if (_readonly)
			{
				return;
			}

			// Runs after btn_Bypass_Click on the same click. It switches the display to Bypass
			// mode, where the title shows the frequency, and reports this as a value change.
			this.ChangeValue = ChangeType.Bypass;
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region ==========组件设计器生成的代码
		/// <summary>
		/// 设计器构建函数
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_Bypass = new MyBaseButton();
			this.tBar = new MyTrackBar();
			this.cob_Slope = new MyComboBox();
			this.upDowTxt = new MyUpDownText();
			this.pnl_Control = new MyPanel();
			this.pnl_Control.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl_Control
			// 
			this.pnl_Control.Controls.Add(this.tBar);
			this.pnl_Control.Controls.Add(this.upDowTxt);
			this.pnl_Control.Controls.Add(this.cob_Slope);
			this.pnl_Control.Controls.Add(this.btn_Bypass);
			this.pnl_Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Control.Location = new System.Drawing.Point(0, 0);
			this.pnl_Control.Name = "pnl_Control";
			this.pnl_Control.Size = new System.Drawing.Size(420, 72);
			this.pnl_Control.Click += new System.EventHandler(this.pnl_Control_Click);
			// 
			// tBar
			// 
			this.tBar.Location = new System.Drawing.Point(0, 0);
			this.tBar.Name = "tBar";
			this.tBar.Scroll += new System.EventHandler(this.tBar_Scroll);
			this.tBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseUp);
			this.tBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseMove);
			this.tBar.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseWheel);
			// 
			// upDowTxt
			// 
			this.upDowTxt.Name = "upDowTxt";
			// The spin buttons and the arrow keys step the value; a click into the text only puts the caret there.
			this.upDowTxt.UpDownClick += new System.EventHandler(this.upDowTxt_Click);
			this.upDowTxt.ValueChanged += new System.EventHandler(this.upDowTxt_ValueChanged);
			this.upDowTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.upDowTxt_KeyPress);
			this.upDowTxt.LostFocus += new System.EventHandler(this.upDowTxt_LostFocus);
			// 
			// cob_Slope
			// 
			this.cob_Slope.Name = "cob_Slope";
			this.cob_Slope.Visible = false;
			this.cob_Slope.SelectIdChanged += new System.EventHandler(this.cob_Slope_SelectIdChanged);
			this.cob_Slope.LostFocus += new System.EventHandler(this.cob_Slope_LostFocus);
			// 
			// btn_Bypass
			// 
			this.btn_Bypass.Name = "btn_Bypass";
			this.btn_Bypass.Size = new System.Drawing.Size(50, 25);
			this.btn_Bypass.Text = "BYPASS";
			this.btn_Bypass.Click += new System.EventHandler(this.btn_Bypass_Click);
			this.btn_Bypass.Click += new System.EventHandler(this.btn_Bypass_Click_1);
			// 
			// MyHighLowTextBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnl_Control);
			this.Name = "MyHighLowTextBar";
			this.Size = new System.Drawing.Size(420, 72);
			this.pnl_Control.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion


		#region==========组件成员
		/// <summary>
		/// mycotnrol에 들어가는 button
		/// </summary>
		private MyBaseButton btn_Bypass;
		/// <summary>
		/// mycontrol에 들어가는 track bar
		/// </summary>
		private MyTrackBar tBar;
		private IContainer components;
		/// <summary>
		/// mycontrol에 들어가는 combo box
		/// </summary>
		private MyComboBox cob_Slope;
		/// <summary>
		/// mycotnrol에 들어가는 text box
		/// </summary>
		private MyUpDownText upDowTxt;
		#endregion
		#region==========myHighLowTextBar resource 객체 forward
		private MyPanel pnl_Control;
		#endregion


	}
}
